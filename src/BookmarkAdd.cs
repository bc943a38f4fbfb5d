/*
 * Collects a bookmark's name, url, category and comment in a dialog and hands them to the shared
 * handler webBrowser.bookhandler. The name and url arrive through the constructor. On Load,
 * ExportCombobox fills the category box. Ok passes the four texts to AddSite and then closes,
 * while Cancel closes without storing. Every handler sends exceptions to Program.errorreporting
 * instead of letting them escape.
 */
using System;
using System.Windows.Forms;

namespace Tracker_Dog
{
    /// <summary>
    /// Tools > Bookmarks > Add bookmark: name and url come from the page; the category is picked
    /// from the stored ones or typed anew.
    /// </summary>
    public class BookmarkAdd : Form
    {
        public BookmarkAdd(string name, string url)
        {
            // Must come first: it creates txtName and txtUrl, which are null before it runs.
            InitializeComponent();
            txtName.Text = name;
            txtUrl.Text = url;
        }

        private void BookmarkAdd_Load(object sender, EventArgs e)
        {
            try
            {
                webBrowser.bookhandler.ExportCombobox(cmbCategory);
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // cmbCategory.Text is whatever stands in the box's edit field, so a category typed
                // there rather than picked from the list is passed on as typed.
                webBrowser.bookhandler.AddSite(txtName.Text, txtUrl.Text, txtComment.Text, cmbCategory.Text);
                // Reached only when AddSite returned; if it throws, the dialog stays open with the
                // entered values and the error is reported.
                this.Close();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Size = new System.Drawing.Size(70, 20);
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(90, 12);
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(12, 41);
            this.lblUrl.Size = new System.Drawing.Size(70, 20);
            this.lblUrl.Text = "Url";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(90, 38);
            this.txtUrl.Size = new System.Drawing.Size(300, 20);
            this.txtUrl.TabIndex = 1;
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(12, 67);
            this.lblCategory.Size = new System.Drawing.Size(70, 20);
            this.lblCategory.Text = "Category";
            // 
            // cmbCategory
            // 
            this.cmbCategory.Location = new System.Drawing.Point(90, 64);
            this.cmbCategory.Size = new System.Drawing.Size(300, 21);
            this.cmbCategory.TabIndex = 2;
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(12, 94);
            this.lblComment.Size = new System.Drawing.Size(70, 20);
            this.lblComment.Text = "Comment";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(90, 91);
            this.txtComment.Size = new System.Drawing.Size(300, 20);
            this.txtComment.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(234, 122);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Ok";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(315, 122);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BookmarkAdd
            // 
            this.ClientSize = new System.Drawing.Size(404, 157);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblName, this.txtName, this.lblUrl, this.txtUrl,
                this.lblCategory, this.cmbCategory, this.lblComment, this.txtComment, this.btnOK, this.btnCancel });
            this.Name = "BookmarkAdd";
            this.Text = "Add Bookmark";
            this.Load += new System.EventHandler(this.BookmarkAdd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

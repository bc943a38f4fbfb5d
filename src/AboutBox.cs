/*
 * Shows the product name and version that Application reads from the assembly's attributes, with
 * one button that closes the window and passes any error from closing to Program.errorreporting.
 */
using System;
using System.Windows.Forms;

namespace Tracker_Dog
{
    /// <summary>
    /// Help > About: the product's name and version.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            // Must run before the labels are set, since it creates them; until then lblProduct and
            // lblVersion are null.
            InitializeComponent();
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void btnOK_Click(object sender, EventArgs e)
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
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(12, 15);
            this.lblProduct.Size = new System.Drawing.Size(260, 20);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 41);
            this.lblVersion.Size = new System.Drawing.Size(260, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(197, 72);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Ok";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AboutBox
            // 
            this.ClientSize = new System.Drawing.Size(284, 107);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.Name = "AboutBox";
            this.Text = "About";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnOK;
    }
}

/*
 * Shows the allowed-sites table in an editable grid and writes it back when the user confirms. On
 * load, options_Load passes Grid, the form's DataSet and the path of allowedSites.hbt in the
 * database folder to hbado.SendtoDataGrid. The context-menu handlers write True or False text into
 * the selected cell. btnOK either saves table 0 of that DataSet to the same file or, when the
 * table has no rows, replaces the file with a newly created list through siteBlocking. Every
 * handler sends exceptions to Program.errorreporting instead of letting them escape.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using Scrabler;
using Hydrobase;
using pigeon;
using System.IO;

namespace Tracker_Dog
{
    public class AllowedSitesEditor : Form
    {
        public AllowedSitesEditor()
        {
            InitializeComponent();
        }

        #region Components

        private Hydrobase.hydrobaseADO hbado = new Hydrobase.hydrobaseADO();
        /// <summary>
        /// set is filled on load and read again in btnOK_Click, so both handlers must work on this
        /// same DataSet instance.
        /// </summary>
        private DataSet set = new DataSet();
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        private void options_Load(object sender, EventArgs e)
        {
            try
            {
                this.hbado.SendtoDataGrid(this.Grid, this.set, HydrobaseSDK.SDKBase.DataBasePath + "\\allowedSites.hbt", 0);
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty table is not saved as it is. The file is deleted first because
                // CreateAllowedSiteList only creates the file when it is missing, so without the
                // delete the old file would stay in place.
                if (this.set.Tables[0].Rows.Count == 0)
                {
                    siteBlocking sitechecker = new siteBlocking();
                    File.Delete(HydrobaseSDK.SDKBase.DataBasePath + "\\allowedSites.hbt");
                    sitechecker.CreateAllowedSiteList();
                    this.Close();
                }
                else
                {
                    // Table index 0 and a "ProductName - ProductVersion" label are passed along
                    // with the same path used on load.
                    this.hbado.SaveTable(this.set, HydrobaseSDK.SDKBase.DataBasePath + "\\allowedSites.hbt", 0, System.Windows.Forms.Application.ProductName + " - " + System.Windows.Forms.Application.ProductVersion);
                    this.Close();
                }
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        /// <summary>
        /// Builds an array with one slot per column of table 0. A column whose name starts with
        /// "enabled" gets its own index, and every other slot stays 0. Example: columns Name,
        /// enabledFlag, Url give {0, 1, 0}. Returns null when set is null or when table 0 cannot be
        /// read.
        /// </summary>
        private int[] findindexofboolcollumns()
        {
            try
            {
                int[] result = null;

                if (set != null && set.Tables[0] != null)
                {
                    result = new int[this.set.Tables[0].Columns.Count] ;
                    for (int i = 0; i < set.Tables[0].Columns.Count ; i++)
                    {
                        if (this.set.Tables[0].Columns[i].ColumnName.StartsWith("enabled"))
                        {
                            result[i] = i;
                        }
                    }

                }
                return result;
            }
            catch (Exception) { return null; }
        }

        private void cmsGridContentMenu_Opened(object sender, EventArgs e)
        {
            
        }

        private void trueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Grid.CurrentCell != null)
                {

                    // bool.ToString gives the text "True", so the cell receives a string rather
                    // than a boolean value.
                    Grid.CurrentCell.Value = true.ToString();
                }

            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        private void falseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Grid.CurrentCell != null)
                {
                    Grid.CurrentCell.Value = false.ToString();
                }
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 266);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 104);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(402, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 104);
            this.panel2.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(23, 21);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(23, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Grid
            // 
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(522, 266);
            this.Grid.TabIndex = 1;
            // 
            // AllowedSitesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 370);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.panel1);
            this.Name = "AllowedSitesEditor";
            this.Text = "Edit Allowed Sites";
            this.Load += new System.EventHandler(this.options_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView Grid;
    }
}

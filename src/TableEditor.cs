/*
 * Shows table 0 of one .hbt file in a grid and writes it back on Ok. The subclasses differ only in
 * title, path and the optional action that rebuilds an empty file. On Load, SendtoDataGrid reads
 * the file into set and fills Grid, and edits in the grid reach set, which Ok then writes. When Ok
 * finds no rows and an action was given, it deletes the file and lets the action make it again
 * instead of saving. Exceptions are passed to Program.errorreporting.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Hydrobase;

namespace Tracker_Dog
{
    /// <summary>
    /// The shape that the table editors share: table 0 of one .hbt file is shown in the grid, Ok
    /// writes it back and Cancel closes. When every row was removed and the editor is given the
    /// method that makes its list, the file is deleted and made again empty, as AllowedSitesEditor
    /// does.
    /// </summary>
    public class TableEditor : Form
    {
        private hydrobaseADO hbado = new hydrobaseADO();
        private DataSet set = new DataSet();
        private string tablePath;
        /// <summary>
        /// Null for editors with no maker, such as optionsForm; an emptied table is then saved by
        /// SaveTable like any other.
        /// </summary>
        private Action createEmptyTable;

        public TableEditor(string title, string tablePath, Action createEmptyTable)
        {
            InitializeComponent();
            this.Text = title;
            this.tablePath = tablePath;
            this.createEmptyTable = createEmptyTable;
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

        private void TableEditor_Load(object sender, EventArgs e)
        {
            try
            {
                hbado.SendtoDataGrid(Grid, set, tablePath, 0);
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
                // Example: a HistoryEditor emptied of rows deletes history.hbt and calls
                // CreateHistoryList, which writes the columns again with no rows. An emptied
                // options table is written with zero rows, because its action is null.
                if (set.Tables[0].Rows.Count == 0 && createEmptyTable != null)
                {
                    File.Delete(tablePath);
                    createEmptyTable();
                }
                else
                {
                    hbado.SaveTable(set, tablePath, 0, Application.ProductName + " - " + Application.ProductVersion);
                }
                // Runs only after the write or rebuild succeeded; a failed write leaves the editor
                // open and reports the error.
                this.Close();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 326);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 44);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(425, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(344, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Ok";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Grid
            // 
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Name = "Grid";
            this.Grid.TabIndex = 1;
            // 
            // TableEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 370);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.panel1);
            this.Name = "TableEditor";
            this.Load += new System.EventHandler(this.TableEditor_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView Grid;
    }
}

/*
 * Lets the user edit the bookmarks table in a grid. On load, the table file under
 * HydrobaseSDK.SDKBase.DataBasePath is read into the shared DataSet set and shown in Grid, and OK
 * writes set back to the same file. When OK finds no rows left, it deletes the file and has
 * bookmarksHandler create a new empty one instead of saving. Cancel only closes the form, so grid
 * edits are dropped. Errors in each handler go to Program.errorreporting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hydrobase;
using System.IO;

namespace Tracker_Dog
{
    public partial class BookmarksEditor : Form
    {       
        hydrobaseADO hbado = new hydrobaseADO();
        /// <summary>
        /// Shared between options_Load, which fills it, and btnOK_Click, which reads table 0 back.
        /// btnOK_Click therefore depends on the load having created that table.
        /// </summary>
        DataSet set = new DataSet();
        
        public BookmarksEditor()
        {
            InitializeComponent();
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

        private void options_Load(object sender, EventArgs e)
        {
            try
            {
                // The path is DataBasePath plus "\bookmarks.hbt", the same file that
                // bookmarksHandler reads and writes. Table index 0 is the one bound to Grid.
                hbado.SendtoDataGrid(Grid, set, HydrobaseSDK.SDKBase.DataBasePath + @"\" + bookmarksHandler.bookmarkdatafile + ".hbt", 0);
              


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

                // An emptied grid is not saved as it is. The file is deleted first, so
                // CreateBookmarkList, which only creates the table when the file is missing,
                // builds a fresh one with the Name, Category, Url and Comment columns.
                if (set.Tables[0].Rows.Count == 0)
                {
                    bookmarksHandler hd = new bookmarksHandler();
                    System.IO.File.Delete(HydrobaseSDK.SDKBase.DataBasePath + @"\" + bookmarksHandler.bookmarkdatafile + ".hbt");
                    hd.CreateBookmarkList();
                    this.Close();
                }
                else
                {
                    // Table 0 is written back under the same path it was loaded from, tagged with
                    // the product name and version.
                    hbado.SaveTable(set, HydrobaseSDK.SDKBase.DataBasePath + @"\" + bookmarksHandler.bookmarkdatafile + ".hbt", 0, Application.ProductName + " - " + Application.ProductVersion);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                
                 Program.errorreporting(ex);
            }


        }
        /// <summary>
        /// Returns an array as long as the column count. Each column whose name starts with
        /// "enabled" holds its own index, and every other slot stays 0. For example, columns Name,
        /// enabled, Url and enabledX give [0, 1, 0, 3]. Any exception, such as a DataSet with no
        /// tables, yields null.
        /// </summary>
        int[] findindexofboolcollumns()
        {
            try
            {
                int[] returnvalue = null;
                if (set != null && set.Tables[0] != null)
                {
                    returnvalue = new int[set.Tables[0].Columns.Count];
                    for (int i = 0; i < set.Tables[0].Columns.Count; i++)
                    {
                        if (set.Tables[0].Columns[i].ColumnName.StartsWith("enabled") == true)
                        {
                            returnvalue[i] = i;
                        }
                    }
                }

                return returnvalue;
            }
            catch (Exception)
            {
                return null;
            }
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
                    // Stores the string "True", not a bool, in the selected cell;
                    // falseToolStripMenuItem_Click likewise stores "False".
                    Grid.CurrentCell.Value = true.ToString();
                }

            }
            catch (Exception ex)
            {

                Program.errorreporting(ex);
            }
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
            catch (Exception ex)
            {
                
                Program.errorreporting(ex);
            }
        }

       
        
    }
}

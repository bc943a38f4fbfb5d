/*
 * Keeps the bookmarks table from the bookmarks.hbt file in a DataSet and lets the UI add, check
 * and look up sites in it. CreateBookmarkList creates the file when it is missing, and LoadList or
 * ReLoadList fill set from it. AddSite and CheckExistanceofUrl rely on a table having been loaded:
 * without one, they add nothing and report no match. Each call to AddSite writes the whole table
 * back to the file. Exceptions are passed to Program.errorreporting.
 */
using System;
using System.Data;
using Hydrobase;
using System.IO;
using System.Windows.Forms;

namespace Tracker_Dog
{
    public class bookmarksHandler
    {
        DataSet set = new DataSet();
        hydrobaseADO ado = new hydrobaseADO();
        /// <summary>
        /// Column order of the table. AddSite fills its object arrays by these positions: 0 Name, 1
        /// Category, 2 Url, 3 Comment.
        /// </summary>
        public static string[] BookmarksTags = { "Name", "Category", "Url", "Comment" };
        public const string bookmarksfile = "bookmarks.xml";
        /// <summary>
        /// Base name of the table file. With ".hbt" appended under DataBasePath, it gives the same
        /// path that CreateBookmarkList checks.
        /// </summary>
        public const string bookmarkdatafile = "bookmarks";
       

        public void CreateBookmarkList()
        {
            try
            {
                // Only a missing file triggers creation, so an existing bookmarks table is never
                // overwritten here.
                if (System.IO.File.Exists(HydrobaseSDK.SDKBase.DataBasePath + "\\bookmarks.hbt") == false)
                {
                    ado.TableCreation(HydrobaseSDK.SDKBase.DataBasePath + "\\bookmarks.hbt",
                        BookmarksTags, Application.ProductName + " - " + Application.ProductVersion);
                }
            }
            catch (Exception ex)
            {
                
                Program.errorreporting(ex);
            }
        }
        public void LoadList()
        {
            try
            {
               
                ado.AttachDataBaseinDataSet(set, HydrobaseSDK.SDKBase.DataBasePath + @"\" + bookmarkdatafile + ".hbt");
                            
            }
            catch (Exception ex)
            {
                
                Program.errorreporting(ex);
            }
        }
        public void ReLoadList()
        {
            try
            {
                ado.CloseDataBase(set);
                // A fresh DataSet replaces the closed one, so no rows from the old load remain
                // before the file is read again.
                set = new DataSet();
                ado.AttachDataBaseinDataSet(set, HydrobaseSDK.SDKBase.DataBasePath + @"\" + bookmarkdatafile + ".hbt");                
            }
            catch (Exception ex)
            {
                
                Program.errorreporting(ex);
            }
        }

        public void AddSite(string name, string url, string comment)
        {
            try
            {
                object[] objs = new object[BookmarksTags.Length];

                // The site is added only when name and url are non-null, a table is loaded, and
                // url is not already present; Category is left null. SaveList still runs when
                // nothing was added.
                if (name != null && url != null && set.Tables.Count > 0 &&
                     CheckExistanceofUrl(url) == false)
                {
                    objs[0] = name;
                    objs[2] = url;
                    objs[3] = comment;
                    set.Tables[0].Rows.Add(objs);

                }
                SaveList();
            }
            catch (Exception ex)
            {
                
                Program.errorreporting(ex);
            }
        }
        public void AddSite(string name, string url, string comment,string category)
        {
            try
            {
                object[] objs = new object[BookmarksTags.Length];

                if (name != null && url != null && category !=null && set.Tables.Count > 0 &&
                     CheckExistanceofUrl(url)==false)
                {
                   
                    // Reloading discards unsaved in-memory rows, so the new row is added to the
                    // file's current content. The duplicate check above ran against the table as
                    // it was before the reload.
                    ReLoadList();
                    
                    objs[0] = name;
                    objs[2] = url;
                    objs[3] = comment;
                    objs[1] = category;
                    set.Tables[0].Rows.Add(objs);

                }
                SaveList();
            }
            catch (Exception ex)
            {

                Program.errorreporting(ex);
            }
        }
      
        public void SaveList()
        {
            try
            {
                ado.SaveTable(set, HydrobaseSDK.SDKBase.DataBasePath + @"\" + bookmarkdatafile + ".hbt", 0, Application.ProductName + " - " + Application.ProductVersion);
            }
            catch (Exception ex)
            {
                
                 Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Returns true when Search2 finds at least one row whose Url matches. A null url, no
        /// loaded table, or an exception all give false.
        /// </summary>
        public bool CheckExistanceofUrl(string url)
        {
            try
            {
                bool returnValue = false;
                DataRowCollection rows;
                if (url != null && set.Tables.Count > 0)
                {

                    rows = ado.Search2(set, BookmarksTags[2], url, bookmarkdatafile + ".hbt", 0);
                    if (rows != null && rows.Count > 0)
                    {
                        returnValue = true;
                    }
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                
                Program.errorreporting(ex);
                return false;
            }
        }

        public void ExportCombobox(ComboBox cmbBox)
        {
            try
            {
                if (cmbBox != null)
                {
                    foreach (DataRow row in set.Tables[0].Rows)
                    {
                        // ItemArray[1] is the Category column. Each row adds its own category, so
                        // two bookmarks in the same category add it twice.
                        cmbBox.Items.Add(row.ItemArray[1]);
                    }


                }
            }

            catch (Exception ex)
            {
                
                Program.errorreporting(ex);
            }
        }
        public void SearchList(ListBox lstbox, ComboBox cmbBox)
        {
            try
            {
                DataRowCollection rows;
                if (lstbox != null && cmbBox != null && cmbBox.Text != null)
                {
                    lstbox.Items.Clear();
                    ReLoadList();
                    // Rows whose Category matches the combo box text are taken from the freshly
                    // reloaded table, and the Url (index 2) of each one is listed.
                    rows = ado.Search2(set, BookmarksTags[1], cmbBox.Text, bookmarkdatafile, 0);
                    if (rows != null)
                    {
                        foreach (DataRow row in rows)
                        {
                            lstbox.Items.Add(row.ItemArray[2]);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                
                Program.errorreporting(ex);
            }
        }
    }
}

using System;
using System.Data;
using Hydrobase;
using System.Windows.Forms;

namespace Tracker_Dog
{
    /// <summary>
    /// Keeps the visited sites in history.hbt under DataBasePath, one row per visit.
    /// </summary>
    public class HistoryHundler
    {
        DataSet set = new DataSet();
        hydrobaseADO ado = new hydrobaseADO();
        /// <summary>
        /// Column order follows AddSite's arguments: 0 Name, 1 Url, 2 Date, 3 Time.
        /// </summary>
        public static string[] HistoryTags = { "Name", "Url", "Date", "Time" };
        public const string historydatafile = "history";

        /// <summary>
        /// Creates an empty table only when the file is missing.
        /// </summary>
        public void CreateHistoryList()
        {
            try
            {
                if (System.IO.File.Exists(HydrobaseSDK.SDKBase.DataBasePath + @"\" + historydatafile + ".hbt") == false)
                {
                    ado.TableCreation(HydrobaseSDK.SDKBase.DataBasePath + @"\" + historydatafile + ".hbt",
                        HistoryTags, Application.ProductName + " - " + Application.ProductVersion);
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
                ado.AttachDataBaseinDataSet(set, HydrobaseSDK.SDKBase.DataBasePath + @"\" + historydatafile + ".hbt");
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Reloads, so that visits stored by other windows stay, then adds the row and saves. A
        /// null name or url adds nothing.
        /// </summary>
        public void AddSite(string name, string url, string date, string time)
        {
            try
            {
                if (name != null && url != null)
                {
                    LoadList();
                    set.Tables[0].Rows.Add(new object[] { name, url, date, time });
                    ado.SaveTable(set, HydrobaseSDK.SDKBase.DataBasePath + @"\" + historydatafile + ".hbt", 0, Application.ProductName + " - " + Application.ProductVersion);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Adds each stored Date once.
        /// </summary>
        public void ExportCombobox(ComboBox cmbBox)
        {
            try
            {
                if (cmbBox != null)
                {
                    foreach (DataRow row in set.Tables[0].Rows)
                    {
                        if (!cmbBox.Items.Contains(row.ItemArray[2]))
                        {
                            cmbBox.Items.Add(row.ItemArray[2]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Reloads from disk, then lists the Url of each row whose Date is the combo box text.
        /// </summary>
        public void SearchList(ListBox lstbox, ComboBox cmbBox)
        {
            try
            {
                if (lstbox != null && cmbBox != null && cmbBox.Text != null)
                {
                    lstbox.Items.Clear();
                    LoadList();
                    foreach (DataRow row in ado.Search2(set, HistoryTags[2], cmbBox.Text, historydatafile, 0))
                    {
                        lstbox.Items.Add(row.ItemArray[1]);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Deletes the file and makes the table again with no rows.
        /// </summary>
        public void Clear()
        {
            try
            {
                System.IO.File.Delete(HydrobaseSDK.SDKBase.DataBasePath + @"\" + historydatafile + ".hbt");
                CreateHistoryList();
                LoadList();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
    }
}

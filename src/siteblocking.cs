/*
 * Keeps two site lists, blocked and allowed, each stored as a Name, Url, comment table in an .hbt
 * file under SDKBase.DataBasePath, and decides whether a URL may be loaded. The Create methods
 * make the files when they are missing. LoadList attaches both files into setblocked and
 * stAllowed. BlockSite and RemoveSite change setblocked and save it straight away. A URL matches a
 * list entry when it contains that entry's Url, and an allowed match takes precedence over a
 * blocked one. ReplaceAdds applies this test to the src of each JavaScript script tag in the
 * selected page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Hydrobase;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using HydrobaseSDK;
using pigeon;
using System.IO;
namespace Tracker_Dog
{
    public class siteBlocking
    {
        /// <summary>
        /// Each DataSet holds its file's table at index 0. The methods test Tables.Count before
        /// use, so before LoadList they skip the list work.
        /// </summary>
        private DataSet setblocked = new DataSet();
        private hydrobaseADO ado = new hydrobaseADO();
        private DataSet stAllowed = new DataSet();
        public const string BlockedSitesListFile = "blockedSites";
        public const string AllowedSitesListFile = "allowedSites";


        public static string[] BlockedSiteTags = new string[3] { "Name", "Url", "comment" }; 
        public static string[] AllowedSiteTags = new string[3] { "Name", "Url", "comment" };



        public void CreateBlockedList()
        {
            try
            {

                if (!File.Exists(SDKBase.DataBasePath + "\\" + siteBlocking.BlockedSitesListFile + ".hbt"))
                {
                    ado.TableCreation(SDKBase.DataBasePath + "\\" + siteBlocking.BlockedSitesListFile + ".hbt", BlockedSiteTags, Application.ProductName + " - " + Application.ProductVersion);

                }
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        public void LoadList()
        {
            try
            {
                this.ado.AttachDataBaseinDataSet(this.setblocked, HydrobaseSDK.SDKBase.DataBasePath + "\\" + siteBlocking.BlockedSitesListFile + ".hbt");
                this.ado.AttachDataBaseinDataSet(this.stAllowed, HydrobaseSDK.SDKBase.DataBasePath + "\\" + siteBlocking.AllowedSitesListFile + ".hbt");
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        public void LoadAllowList()
        {
            try
            {
                this.ado.AttachDataBaseinDataSet(this.stAllowed, HydrobaseSDK.SDKBase.DataBasePath + "\\" + siteBlocking.AllowedSitesListFile + ".hbt");
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        public void BlockSite(string name, string url, string comment)
        {
            try
            {
                object[] o = new object[siteBlocking.BlockedSiteTags.Length];

                // A row is added only when name and url are set, the blocked list is loaded, and
                // url matches neither list. The blocked list is saved afterwards even when no row
                // was added.
                if (name != null && url != null && setblocked.Tables.Count > 0 && !CheckExistanceofUrlinBlockedList(url) && !CheckExistanceofUrlInAllowedList(url))
                {
                    o[0] = name;
                    o[1] = url;
                    o[2] = comment;
                    this.setblocked.Tables[0].Rows.Add(o);
                }
                SaveBlockedList();
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        public void SaveAllowedList()
        {
            try
            {
                ado.SaveTable(stAllowed, HydrobaseSDK.SDKBase.DataBasePath + "\\" + siteBlocking.AllowedSitesListFile + ".hbt", 0, Application.ProductName + " - " + Application.ProductVersion);
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        public void SaveBlockedList()
        {
            try
            {
                this.ado.SaveTable(setblocked, HydrobaseSDK.SDKBase.DataBasePath + "\\" + siteBlocking.BlockedSitesListFile + ".hbt", 0, Application.ProductName + " - " + Application.ProductVersion);
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        public void RemoveSite(string name, string url, string comment)
        {
            try
            {
                object[] o = new object[] { name, url, comment };
               
                if (name != null && url != null && setblocked.Tables.Count > 0 )
                {
                    DataRow result = null;
                    foreach (DataRow row in setblocked.Tables[0].Rows)
                    {
                        // Rows are compared by joining their fields with newlines, so name, url
                        // and comment must all match. When several rows match, only the last one
                        // found is removed; two identical rows leave one after a call.
                        if (String.Join("\n", row.ItemArray) == String.Join("\n", o))
                        {
                            result = row;
                        }
                    }
                    if (result != null)
                    {
                        setblocked.Tables[0].Rows.Remove(result);
                    }
                    
                    SaveBlockedList();
                }
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }
        public bool CheckSiteIfallowed(string url)
        {
            try
            {
                // The result starts as true, so a null url or an unloaded list counts as allowed,
                // while an exception returns false.
                bool result = true;

                if (url != null && setblocked.Tables.Count > 0 && stAllowed.Tables.Count > 0)
                {
                    // The allowed list is checked first, so an allowed entry overrides any blocked
                    // entry for the same url.
                    if (CheckExistanceofUrlInAllowedList(url))
                    {
                        return result;
                    }


                    foreach (DataRow row in setblocked.Tables[0].Rows)
                    {
                        object[] o = row.ItemArray;
                        if (url.Contains(Convert.ToString(o[1])) || url.Equals(Convert.ToString(o[1])))
                        {
                            result = false;
                            break;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); return false; }
        }
        public bool CheckExistanceofUrlinBlockedList(string url)
        {
            try
            {
                bool result = false;

                if (url != null && setblocked.Tables.Count > 0)
                {
                    // The rows returned by Search2 for the Url column and this url are then
                    // checked with the same substring test used by the other lookups.
                    DataRowCollection c = ado.Search2(setblocked, BlockedSiteTags[1], url, BlockedSitesListFile, 0);

                    foreach (DataRow row in c)
                    {
                        object[] o = row.ItemArray;
                        if (url.Contains(Convert.ToString(o[1])) || url.Equals(Convert.ToString(o[1])))
                        {
                            result = true;
                            break;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); return false; }
        }
        
        public bool CheckExistanceofUrlInAllowedList(string url)
        {
            try
            {
                bool result = false;
                // LoadAllowList runs on each call, so changes saved to the allowed file are picked
                // up here. It also means each url checked through CheckSiteIfallowed triggers one
                // more attach.
                this.LoadAllowList();
                if (url != null && stAllowed.Tables.Count > 0)
                {
                    foreach (DataRow row in stAllowed.Tables[0].Rows)
                    {
                        object[] o = row.ItemArray;
                        if (url.Contains(Convert.ToString(o[1])) || url.Equals(Convert.ToString(o[1])))
                        {
                            result = true;
                            break;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); return false; }
        }


        

        public void CreateAllowedSiteList()
        {
            try
            {

                // The file is created only when it is missing, which is why the editor deletes it
                // before calling this to get an empty list.
                if (!File.Exists(SDKBase.DataBasePath + "\\" + siteBlocking.AllowedSitesListFile + ".hbt"))
                {
                    ado.TableCreation(SDKBase.DataBasePath + "\\" + siteBlocking.AllowedSitesListFile + ".hbt", AllowedSiteTags, Application.ProductName + " - " + Application.ProductVersion);

                }
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        /// <summary>
        /// Only script elements whose type attribute is exactly "text/javascript" are examined in
        /// the selected browser's document. A script whose src fails CheckSiteIfallowed gets src
        /// "about:blank", including the case where that check throws and returns false.
        /// </summary>
        public void ReplaceAdds(webBrowser borws)
        {
            try
            {
                if (borws != null && borws.Selectedbrowser != null)
                {
                    System.Windows.Forms.HtmlDocument doc = (System.Windows.Forms.HtmlDocument)borws.Selectedbrowser.Document;

                    if (doc != null)
                    {
                        System.Windows.Forms.HtmlElementCollection elements = doc.All;
                        if (elements != null)
                        {
                            System.Windows.Forms.HtmlElementCollection scripts = doc.GetElementsByTagName("script");
                            if (scripts != null)
                            {
                                for (int i = 0; i < scripts.Count; i++)
                                {
                                    System.Windows.Forms.HtmlElement script = scripts[i];
                                    if (script != null && script.GetAttribute("type").Equals("text/javascript"))
                                    {

                                        if (!CheckSiteIfallowed(script.GetAttribute("src")))
                                        {
                                            script.SetAttribute("src", "about:blank");
                                        }
                                    }

                                }
                            }

                        }

                    }
                }
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }
    }
}

/*
 * Records the pages open in a browser window's tabs as rows of title and URL, keeps them in a
 * session file in the Mozilla control profile folder, and reopens the stored pages as tabs. All
 * instances share the static sessions DataSet. AddSite and AddSiteRange first call LoadSession,
 * which creates the session file when it is missing and attaches it, then append rows; SaveSession
 * writes table 0 back; VisitsPrevSession and VisitsCurSession read the rows and navigate one tab
 * per row. The overloads taking a filename work on that name inside the profile folder instead of
 * prevsession.session.
 */
using System;
using System.Windows.Forms;
using Hydrobase;
using System.Data;
using System.IO;
using HydrobaseSDK;
using AxSHDocVw;
namespace Tracker_Dog
{
    public class SessionManager
    {
        public const string sessionfilename = "prevsession.session";
        public const string sessionExtension = ".session";
        /// <summary>
        /// Column names of each session row. AddSite and AddSiteRange size their row arrays from
        /// this, put the page title at index 0 and the URL at index 1, so the order here must match
        /// those assignments.
        /// </summary>
        public static string[] SessionsTag = new string[2] { "Title", "url" };
        /// <summary>
        /// Static, so every SessionManager works on the same data set: a row added through one
        /// instance is seen and saved by any other.
        /// </summary>
        public static System.Data.DataSet sessions = new System.Data.DataSet();
        private hydrobaseADO hbado = new hydrobaseADO();
        public void AddSite(webBrowser win)
        {
            try
            {
                // The default session file is attached into sessions before the row is added, so
                // the row goes into the table loaded from that file.
                this.LoadSession();
                if (win != null && win.tabControl1.TabCount > 0 && sessions.Tables[0] != null)
                {
                    // Only the selected tab is recorded. Its first child control is cast to
                    // AxWebBrowser; any other control makes the cast throw, and the exception goes
                    // to the catch.
                    TabPage p = win.tabControl1.SelectedTab;
                    object[] o = new object[SessionManager.SessionsTag.Length];

                    AxWebBrowser b = (AxWebBrowser)p.Controls[0];
                    o[0] = b.LocationName;
                    o[1] = b.LocationURL;

                    sessions.Tables[0].Rows.Add(o);
                }
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }
        public void AddSiteRange(webBrowser win)
        {
            try
            {
                this.LoadSession();
                if (win != null && win.tabControl1.TabCount > 0 && sessions.Tables[0] != null)
                {
                    // One row is added per tab, in tab order, so row i matches tab i when the
                    // session is reopened later.
                    foreach (TabPage p in win.tabControl1.TabPages)
                    {
                        object[] o = new object[SessionManager.SessionsTag.Length];

                        AxWebBrowser b = (AxWebBrowser)p.Controls[0];
                        o[0] = b.LocationName;
                        o[1] = b.LocationURL;

                        sessions.Tables[0].Rows.Add(o);

                    }
                }
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }


        public void CreateSessionFile()
        {
            try
            {

                if (Program.MozillaControlProfileFolder != null)
                {
                    // The file is created with the two SessionsTag columns and a
                    // ProductName-ProductVersion label.
                    this.hbado.TableCreation(Program.MozillaControlProfileFolder + "\\" + SessionManager.sessionfilename, SessionManager.SessionsTag, (Application.ProductName + "-" + Application.ProductVersion));

                }
                else
                {
                    // The folder is looked up first so that the path is built from the found
                    // folder and not from null; when none is found, no file is made.
                    Program.FindMozillaControlProfileFolder();
                    if (Program.MozillaControlProfileFolder != null)
                        this.hbado.TableCreation(Program.MozillaControlProfileFolder + "\\" + SessionManager.sessionfilename, SessionManager.SessionsTag, (Application.ProductName + "-" + Application.ProductVersion));

                }

            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        public void CreateSessionFile(String filename)
        {
            try
            {
                if (filename != null)
                {
                    if (Program.MozillaControlProfileFolder != null)
                    {
                        this.hbado.TableCreation(Program.MozillaControlProfileFolder + "\\" + filename, SessionManager.SessionsTag, (Application.ProductName + "-" + Application.ProductVersion));

                    }
                    else
                    {
                        // When no folder is known yet, it is looked up before the file path is
                        // built.
                        Program.FindMozillaControlProfileFolder();
                        this.hbado.TableCreation(Program.MozillaControlProfileFolder + "\\" + filename, SessionManager.SessionsTag, (Application.ProductName + "-" + Application.ProductVersion));

                    }
                }
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        public void LoadSession(String filename)
        {
            try
            {
                if (sessions != null && filename != null)
                {
                    // When the profile folder is unknown, nothing is loaded; unlike
                    // CreateSessionFile, this method does not look the folder up.
                    if (Program.MozillaControlProfileFolder != null)
                    {
                        if (File.Exists(Program.MozillaControlProfileFolder + "\\" + filename))
                        {
                            this.hbado.AttachDataBaseinDataSet(sessions, Program.MozillaControlProfileFolder + "\\" + filename);

                        }
                        else
                        {
                            // A missing file is created first, and then the method calls itself,
                            // so the second pass finds the file and attaches it.
                            CreateSessionFile(filename);
                            this.LoadSession(filename);

                        }
                    }
                }
            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        public void LoadSession()
        {
            try
            {
                if (sessions != null)
                {
                    if (Program.MozillaControlProfileFolder != null)
                    {
                        if (File.Exists(Program.MozillaControlProfileFolder + "\\" + SessionManager.sessionfilename))
                        {
                            this.hbado.AttachDataBaseinDataSet(sessions, Program.MozillaControlProfileFolder + "\\" + SessionManager.sessionfilename);

                        }
                        else
                        {
                            // Uses the same create-then-retry step as the overload above, with
                            // prevsession.session as the file name.
                            CreateSessionFile();
                            this.LoadSession();

                        }

                    }
                    

                }

            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        public void SaveSession()
        {
            try
            {
                if (sessions != null)
                {
                    if (Program.MozillaControlProfileFolder != null)
                    {
                        
                        // An existing file is overwritten with table 0 of sessions. A missing file
                        // is created first and then saved to, so the save goes to a file made with
                        // the session columns.
                        if (File.Exists(Program.MozillaControlProfileFolder + "\\" + SessionManager.sessionfilename))
                        {
                            if (sessions.Tables[0] != null)
                            {
                                this.hbado.SaveTable(sessions, Program.MozillaControlProfileFolder + "\\" + SessionManager.sessionfilename, 0, Application.ProductName + " - " + Application.ProductVersion);
                            }

                        }
                        else
                        {
                            this.CreateSessionFile();
                            this.hbado.SaveTable(sessions, Program.MozillaControlProfileFolder + "\\" + SessionManager.sessionfilename, 0, Application.ProductName + " - " + Application.ProductVersion);

                        }
                    }

                }

            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }
        /// <summary>
        /// Follows the same steps as SaveSession but uses the given filename inside the profile
        /// folder; a null filename saves nothing.
        /// </summary>
        public void SaveSession(String filename)
        {
            try
            {
                if (sessions != null && filename != null)
                {
                    if (Program.MozillaControlProfileFolder != null)
                    {

                        if (File.Exists(Program.MozillaControlProfileFolder + "\\" + filename))
                        {
                            if (sessions.Tables[0] != null)
                            {
                                this.hbado.SaveTable(sessions, Program.MozillaControlProfileFolder + "\\" + filename, 0, Application.ProductName + " - " + Application.ProductVersion);
                            }

                        }
                        else
                        {
                            this.CreateSessionFile(filename);
                            this.hbado.SaveTable(sessions, Program.MozillaControlProfileFolder + "\\" + filename, 0, Application.ProductName + " - " + Application.ProductVersion);

                        }
                    }

                }

            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }

        /// <summary>
        /// Reopens the stored pages. It adds one tab per row after the first, then navigates tab 0
        /// to the URL in row 0 and tab i to the URL in row i. Example: with three rows and one tab
        /// open at the start, two tabs are added, and tabs 0, 1 and 2 get the URLs of rows 0, 1 and
        /// 2. An empty table makes Rows[0] throw; the exception is reported and no tab is opened.
        /// </summary>
        public void VisitsPrevSession(webBrowser win)
        {
            try
            {
                if (win != null && win.tabControl1.TabCount > 0 && sessions.Tables[0] != null)
                {
                    // The first browser is taken before any tab is added. Index 1 of each row is
                    // the url column.
                    AxWebBrowser firstbrowser = (AxWebBrowser)win.tabControl1.TabPages[0].Controls[0];
                    object[] o = sessions.Tables[0].Rows[0].ItemArray;
                    if (Convert.ToString(o[1]) != null)
                    {
                        for (int i = 1; i < sessions.Tables[0].Rows.Count; i++)
                        {
                            win.addNewTab();
                        }
                    }
                    firstbrowser.Navigate(Convert.ToString(o[1]));
                    // Tabs are read by index, so the tabs added above must sit at positions 1
                    // onward for each row to reach its own tab.
                    for (int i = 1; i < sessions.Tables[0].Rows.Count; i++)
                    {
                        object[] o2 = sessions.Tables[0].Rows[i].ItemArray;

                        AxWebBrowser visit = (AxWebBrowser)win.tabControl1.TabPages[i].Controls[0];
                        visit.Navigate(Convert.ToString(o2[1]));


                    }

                }

            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }



        /// <summary>
        /// Runs the same steps as VisitsPrevSession on the same shared sessions table, so it opens
        /// whatever rows are loaded at the time of the call.
        /// </summary>
        public void VisitsCurSession(webBrowser win)
        {
            try
            {
                if (win != null && win.tabControl1.TabCount > 0 && sessions.Tables[0] != null)
                {
                    AxWebBrowser firstbrowser = (AxWebBrowser)win.tabControl1.TabPages[0].Controls[0];
                    object[] o = sessions.Tables[0].Rows[0].ItemArray;
                    if (Convert.ToString(o[1]) != null)
                    {
                        for (int i = 1; i < sessions.Tables[0].Rows.Count; i++)
                        {
                            win.addNewTab();
                        }
                    }
                    firstbrowser.Navigate(Convert.ToString(o[1]));
                    for (int i = 1; i < sessions.Tables[0].Rows.Count;i++)
                    {
                        object[] o2 = sessions.Tables[0].Rows[i].ItemArray;

                        AxWebBrowser visit = (AxWebBrowser)win.tabControl1.TabPages[i].Controls[0];
                        visit.Navigate(Convert.ToString(o2[1]));


                    }
                    
                }

            }
            catch (Exception ex) { Tracker_Dog.Program.errorreporting(ex); }
        }
    
        
    }
}

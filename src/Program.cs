/*
 * Starts the application with a webBrowser as the main form and holds static state shared by the
 * other classes: the active window, the profile folder path and the editor forms. Its
 * errorreporting overloads are the common error sink for the rest of the program. Each hands the
 * exception to HydroBugger and, when previous-session loading is enabled, saves the open tabs of
 * Activewin to a session file. FindMozillaControlProfileFolder sets the SDK paths from Activewin
 * and then takes DataBasePath as the profile folder, which the session code and TrackerDogCore
 * build on.
 */
using System;
using System.Windows.Forms;
using HydroBugger;
using Hydrobase;
using System.IO;

namespace Tracker_Dog
{
    public class Program
    {
        public const string bookmarksfile = "bookmarks";
        
        public static string MozillaControlProfileFolder;
        public static webBrowser Activewin;
        public static HydroBugger.HydroBugger bugger = new HydroBugger.HydroBugger();
        public static BookmarksEditor BookMarksEditor;
        public static HistoryEditor HistoryEditor;
        /// <summary>
        /// Shared by both errorreporting overloads, so a store started by one overload also blocks
        /// the other until it finishes.
        /// </summary>
        private static bool storingsession = false;

        [STAThread]
        static void Main()
        {
          
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The message loop runs until this webBrowser form closes.
            Application.Run(new webBrowser());
        }

        /// <summary>
        /// Reports the exception. If previous-session loading is enabled, it then stores the open
        /// tabs of Activewin as the session. Any old prevsession.session is deleted first, so the
        /// session file is created afresh. An error met while storing is only reported, so the
        /// storing does not start over.
        /// </summary>
        public static void errorreporting(Exception ex)
        {
            bugger.TakeTheException2(ex, Application.ProductName, Application.ProductVersion);
            if (webBrowser.enable_loadind_previous_session == true && !storingsession)
            {
                storingsession = true;
                if (System.IO.File.Exists(Program.MozillaControlProfileFolder + @"\" + "prevsession.session") == true)
                {
                    System.IO.File.Delete(Program.MozillaControlProfileFolder + @"\" + "prevsession.session");
                    webBrowser.SessionMgr.CreateSessionFile();
                    webBrowser.SessionMgr.LoadSession();
                    webBrowser.SessionMgr.AddSiteRange(Activewin);
                    webBrowser.SessionMgr.SaveSession();
                }
                else
                {
                    webBrowser.SessionMgr.CreateSessionFile();
                    webBrowser.SessionMgr.LoadSession();
                    webBrowser.SessionMgr.AddSiteRange(Activewin);
                    webBrowser.SessionMgr.SaveSession();
                }
                storingsession = false;
            }

        }
        /// <summary>
        /// Performs the same session storing as the one-argument overload. The only difference is
        /// that hideanddonothing and delbugtrackfile are passed on to TakeTheException2.
        /// </summary>
        public static void errorreporting(Exception ex, bool hideanddonothing, bool delbugtrackfile)
        {
            bugger.TakeTheException2(ex, Application.ProductName, Application.ProductVersion, hideanddonothing, delbugtrackfile);
            if (webBrowser.enable_loadind_previous_session == true && !storingsession)
            {
                storingsession = true;
                if (System.IO.File.Exists(Program.MozillaControlProfileFolder + @"\" + "prevsession.session") == true)
                {
                    System.IO.File.Delete(Program.MozillaControlProfileFolder + @"\" + "prevsession.session");
                    webBrowser.SessionMgr.CreateSessionFile();
                    webBrowser.SessionMgr.LoadSession();
                    webBrowser.SessionMgr.AddSiteRange(Activewin);
                    webBrowser.SessionMgr.SaveSession();
                }
                else
                {
                    webBrowser.SessionMgr.CreateSessionFile();
                    webBrowser.SessionMgr.LoadSession();
                    webBrowser.SessionMgr.AddSiteRange(Activewin);
                    webBrowser.SessionMgr.SaveSession();
                }
                storingsession = false;
            }
        }
        /// <summary>
        /// Returns null for null input and otherwise Convert.ToString of the value, so 42 gives
        /// "42". If the conversion throws, the error is reported and null is returned.
        /// </summary>
        public static string convertValueToString(Object value)
        {
            try
            {
                string result = null;
                if (value != null)
                {
                    result = Convert.ToString(value);
                }
                return result;
            }
            catch (Exception ex)
            {
                
                Program.errorreporting(ex);
                return null;
            }
        }
        public static void FindMozillaControlProfileFolder()
        {
            try
            {
                TrackerDogCore cr = new TrackerDogCore();
                // If Activewin is null, SetHydrobaseSDksettings changes nothing and DataBasePath
                // keeps whatever value it already had.
                cr.SetHydrobaseSDksettings(Activewin);
                
                // The result is discarded; the call only makes a missing or null DataBasePath
                // throw. MozillaControlProfileFolder is therefore assigned only when that
                // directory exists. Otherwise it keeps its previous value (null at start) after
                // the error is reported.
                System.IO.Directory.GetDirectories(HydrobaseSDK.SDKBase.DataBasePath);
                MozillaControlProfileFolder = HydrobaseSDK.SDKBase.DataBasePath;
                
            }
            catch (Exception ex)
            {

                errorreporting(ex);
            }
        }     
      
    }
}

/*
 * Sets up the storage and scripting environment for a webBrowser window. SetHydrobaseSDksettings
 * derives the Hydrobase SDK paths from the window's ApplicationFolder. createScriptsDirectory uses
 * these paths, through Program.FindMozillaControlProfileFolder, to create a Scripts folder and
 * publish it as webBrowser.ScriptPath. Autoexecutescripts then reads that folder and runs each
 * script file with a table of names bound to members of Program.Activewin. TableCreation and
 * upgradeTables create the search-engine and options tables and bring an existing options table up
 * to the current column set, while ReplaceKeyword builds a search URL from a template.
 */
using System;
using Hydrobase;
using System.Data;
using System.Windows.Forms;
using Scrabler;
using HydroMultyUser;

namespace Tracker_Dog
{
    public class TrackerDogCore
    {
        HydroMultyUserCore MulyUser = new HydroMultyUserCore();
        hydrobaseADO hbado = new hydrobaseADO();
        /// <summary>
        /// Parallel with definedValues: the name at index i pairs with the expression at the same
        /// index, for example "StatusBar" with "Program.Activewin.stbStatusBar". Both arrays hold
        /// 12 entries and must stay in the same order.
        /// </summary>
        string[] definedConstants = { "browserGui", "StatusBar", "Browser", "MainMenu"
                                         ,"ToolBar","TabControl","BookMarksPanel","HistoryPanel","BookMarkHandler",
                                          "HistoryHandler","SiteBlocker","SessionManager"};
        string[] definedValues = { "Program.Activewin", "Program.Activewin.stbStatusBar", "Program.Activewin.Selectedbrowser"
                                         ,"Program.Activewin.mstrpMainMenu","Program.Activewin.tlbMain",
                                          "Program.Activewin.tabControl1","Program.Activewin.grpBoxBookMarks",
                                          "Program.Activewin.grpHistory","Program.Activewin.bookhandler",
                                          "Program.Activewin.historyhundl","Program.Activewin.sitechecker",
                                          "Program.Activewin.SessionMgr"};
        /// <summary>
        /// Placeholder text that ReplaceKeyword looks for in a search URL template.
        /// </summary>
        public const string keyword = "keyword";

        public void createScriptsDirectory(webBrowser form)
        {
            try
            {
                if (form != null)
                {
                    // Only slot 1 (product name and version) and slot 4 (the search-engine table
                    // name) are filled; the other four stay null.
                    string[] myCommandLine = new string[6];
                    myCommandLine[1] = Application.ProductName + " - " + Application.ProductVersion;
                    myCommandLine[4] = "SeachEngines.hbt";
                    MulyUser.initialiseMultyUserInterface(form, false, myCommandLine);
                    SetHydrobaseSDksettings(form);
                    // FindMozillaControlProfileFolder sets the SDK paths again, this time from
                    // Program.Activewin rather than from form, before it reads DataBasePath.
                    Program.FindMozillaControlProfileFolder();
                }
                else
                {
                    Program.FindMozillaControlProfileFolder();
                }
                // When the profile folder is still null, no directory is created and ScriptPath
                // becomes null, which makes Autoexecutescripts do nothing.
                if (Program.MozillaControlProfileFolder != null)
                {
                    if (System.IO.Directory.Exists(Program.MozillaControlProfileFolder + @"\Scripts") == false)
                    {
                        System.IO.Directory.CreateDirectory(Program.MozillaControlProfileFolder + @"\Scripts");
                    }
                }

                webBrowser.ScriptPath = Program.MozillaControlProfileFolder != null ? Program.MozillaControlProfileFolder + @"\Scripts" : null;
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        ScrablerCore scarabler = new ScrablerCore();
        public void Autoexecutescripts(webBrowser form)
        {
            try
            {
                // Scripts run only when a form is given, createScriptsDirectory has set
                // ScriptPath, and the form's enable_scripts flag is on.
                if (form != null && webBrowser.ScriptPath != null)
                {
                    if (form.enable_scripts == true)
                    {
                        // If the Scripts folder is missing, GetFiles throws and the error is
                        // reported through errorreporting.
                        string[] files = System.IO.Directory.GetFiles(webBrowser.ScriptPath);
                        if (files != null)
                        {
                            // The running executable is added as a reference, and the static name
                            // and value tables are set before any file is read. This way every
                            // script sees the same bindings.
                            ScrablerCore.cp.ReferencedAssemblies.Add(Application.ExecutablePath);
                            ScrablerCore.definedConstants = definedConstants;
                            ScrablerCore.definedValues = definedValues;
                          
                            foreach (String file in files)
                            {                                
                                // Every file in the folder is passed to ReadScript, whatever its
                                // extension.
                                scarabler.ReadScript(file, form);
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        public void SetHydrobaseSDksettings(webBrowser form)
        {
            try
            {
                // A null form leaves every SDK setting as it was. Any exception in this method is
                // swallowed without being reported.
                if (form != null)
                {
                    // With ApplicationFolder C:\App, DataBasePath becomes C:\App\DataBases\Tracker
                    // Dog and ActiveTablePath becomes C:\App\DataBases\Tracker
                    // Dog\SeachEngines.hbt. The backup, report and bases folders sit directly
                    // under C:\App.
                    HydrobaseSDK.SDKBase.DataBasePath = form.ApplicationFolder + "\\DataBases\\" + "Tracker Dog";
                    HydrobaseSDK.SDKBase.DataBasesName = "Tracker Dog";
                    HydrobaseSDK.SDKBase.UserBackupFolder = form.ApplicationFolder + "\\Backup";
                    HydrobaseSDK.SDKBase.UserMainPath = form.ApplicationFolder;
                    HydrobaseSDK.SDKBase.UserReportFolder = form.ApplicationFolder + "\\Reports";
                    HydrobaseSDK.SDKBase.UserBasesPath = form.ApplicationFolder + "\\DataBases";
                    HydrobaseSDK.SDKBase.ActiveTablePath = HydrobaseSDK.SDKBase.DataBasePath + "\\"
                                 + "SeachEngines.hbt";
                }
                
            }
            catch (Exception)
            {
            }
        }
        public void TableCreation()
        {
            try
            {
                hbado.CreateFolder(HydrobaseSDK.SDKBase.DataBasePath);
                // The two tables are created only when both files are missing; if either file
                // exists, neither one is created.
                if (System.IO.File.Exists(HydrobaseSDK.SDKBase.DataBasePath + "\\"
                                               + "SeachEngines.hbt") == false && System.IO.File.Exists(HydrobaseSDK.SDKBase.DataBasePath + "\\"
                                              + "options.hbt") == false)
                {

                    hbado.TableCreation(HydrobaseSDK.SDKBase.DataBasePath + "\\"
                                                                      + "SeachEngines.hbt",
                            webBrowser.SerachEngines, Application.ProductName + " - " + Application.ProductVersion);
                    hbado.TableCreation(HydrobaseSDK.SDKBase.DataBasePath + "\\"
                                                                      + "options.hbt",
                              webBrowser.optionsTag, Application.ProductName + " - " + Application.ProductVersion);
                }


            }
            catch (Exception ex)
            {

                Program.errorreporting(ex);
            }

        }
        public void upgradeTables(webBrowser form)
        {
            try
            {
                DataSet newOptionsTables = new DataSet();
                // A new, empty options table with the current optionsTag columns is written beside
                // the real one as options.hbt.hdgr, so the loaded options can be set against the
                // current column set.
                hbado.TableCreation(HydrobaseSDK.SDKBase.DataBasePath + "\\" + "options.hbt" + "." + "hdgr",
                    webBrowser.optionsTag, " ");
                hbado.AttachDataBaseinDataSet(newOptionsTables,
                    HydrobaseSDK.SDKBase.DataBasePath + "\\" + "options.hbt" + "." + "hdgr");
                hbado.AttachDataBaseinDataSet(form.options, HydrobaseSDK.SDKBase.DataBasePath + "\\" + "options.hbt");
                // UpgradeDataBase receives the new table first and the loaded user options second.
                // The result is saved before the temporary set is closed.
                hbado.UpgradeDataBase(newOptionsTables.Tables[0], form.options.Tables[0]);
                hbado.SaveTable(form.options, HydrobaseSDK.SDKBase.DataBasePath + "\\" + "options.hbt", 0, Application.ProductName + " - " + Application.ProductVersion);
                hbado.CloseDataBase(newOptionsTables);
                DataRow row;
                // An options table with no rows makes Rows[0] throw here. The error is reported,
                // and the upgrade ends before the temporary file is deleted.
                row = form.options.Tables[0].Rows[0];
                // Counts down to index 1 so that removing a row never shifts a row still to be
                // visited. With 3 rows, it removes index 2 and then index 1, keeping row 0.
                for (int i = form.options.Tables[0].Rows.Count - 1; i >= 1; i--)
                {
                    form.options.Tables[0].Rows.RemoveAt(i);
                }              
                hbado.SaveTable(form.options, HydrobaseSDK.SDKBase.DataBasePath + "\\" + "options.hbt", 0, Application.ProductName + " - " + Application.ProductVersion);
                // The trimmed table is saved and then loaded again into form.options, so the form
                // continues with the file's content. After that, the temporary .hdgr file is
                // removed.
                hbado.AttachDataBaseinDataSet(form.options, HydrobaseSDK.SDKBase.DataBasePath + "\\" + "options.hbt");
                System.IO.File.Delete(HydrobaseSDK.SDKBase.DataBasePath + "\\" + "options.hbt" + "." + "hdgr");
            }
            catch (Exception ex)
            {

                Program.errorreporting(ex);
            }
        }
        /// <summary>
        /// Replaces every occurrence of the placeholder "keyword" in url with Keyword, or appends
        /// Keyword when url has none. For example, "find?q=keyword" with "cats" gives
        /// "find?q=cats", and "find?q=" gives the same. The match is case-sensitive, and a null url
        /// or Keyword returns null.
        /// </summary>
        public string ReplaceKeyword(string url, string Keyword)
        {
            try
            {
                string searchUrl=null;
                if (url != null && Keyword != null)
                {
                    
                        if (url.Contains(keyword))
                        {
                            searchUrl = url.Replace(keyword, Keyword);

                        }
                        else
                        {
                            searchUrl = url + Keyword;
                        }
                    
                }
                return searchUrl;
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);

                return null;
            }
        }
        
    }
}

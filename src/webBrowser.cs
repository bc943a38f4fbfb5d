/*
 * Runs a tabbed browser window in which every tab page holds one ActiveX WebBrowser control, and
 * the shared Selectedbrowser field points at the control that buttons, menus and keys act on.
 * OnLoad runs the multi-user and script-folder setup, then base.OnLoad raises Load, whose handler
 * creates and loads the engine and option tables, the site, bookmark and history lists, and the
 * options flags, in that order. Browser events drive the status bar, title, progress bar, load
 * timer, history and session records. Pop-ups go to a new window or to a new tab, depending on the
 * tab option and the site-blocking check. Failures in every handler are caught and sent to
 * Program.errorreporting rather than thrown.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AxSHDocVw;
using Hydrobase;
using HydroBugger;
using HydroMultyUser;
using HydrobaseSDK;
using pigeon;
using Microsoft.Win32;

using WareForms;
namespace Tracker_Dog
{
    public partial class webBrowser:WareForm
    {
        //------ Constants ---------
        public const string dbname = "Tracker Dog";
        /// <summary>
        /// Folder names under the executable's directory. The two "Install Included" handlers read
        /// engines and scripts from them.
        /// </summary>
        public const string includedengines = "Included Engines";
        public const string includedscripts = "Included Scripts";
        /// <summary>
        /// With ".hbt" appended, this gives the same file name as serchenginetablename. The engine
        /// install handlers save the merged table to that path.
        /// </summary>
        public const string enginesdbsname = "SeachEngines";
        public const string serchenginetablename = "SeachEngines.hbt";
        /// <summary>
        /// LoadTables attaches the options file only when it exists alongside the engines file, and
        /// readoptions reads its first row.
        /// </summary>
        public const string optionstablename = "options.hbt";

        //----------- Variables -----------
        private HydroMultyUserCore MulyUser = new HydroMultyUserCore();
        /// <summary>
        /// Loads, searches, merges and saves every engine and options table that this form touches.
        /// </summary>
        private hydrobaseADO hbado = new hydrobaseADO(); 
        public TrackerDogCore core = new TrackerDogCore();
        /// <summary>
        /// The browser that navigation, stop, refresh, print and edit commands act on. Load sets it
        /// to the designer's Browser. The back, forward, home and go buttons, tab selection and
        /// setFocustoNewTab then repoint it at the selected tab's Controls[0].
        /// </summary>
        public AxWebBrowser Selectedbrowser;
        private WareInputBox inputbox = new WareInputBox();
        public HistoryHundler historyhundl = new HistoryHundler();
        /// <summary>
        /// Copied from the timer on every tick and shown in the status bar when a document
        /// completes.
        /// </summary>
        public int LoadedTime=0;
        /// <summary>
        /// Holds the control made by the last addNewTab call.
        /// </summary>
        private AxWebBrowser LastBrowserAdded = null;
        /// <summary>
        /// Static, so every webBrowser window shares one session manager and its session data.
        /// </summary>
        public static SessionManager SessionMgr = new SessionManager();  
        /// <summary>
        /// Engine table column names. Index 0 is the column that SearchintheDatabase matches the
        /// combo text against, and a matched row's item 1 is taken as the search URL.
        /// </summary>
        public static string[] SerachEngines = new string[]{"Name","Searching_Url","Engine_Description"};
        /// <summary>
        /// Option column names, in the same order as the item indexes that readoptions reads: 0 tab
        /// opening, 1 default engine, 2 site blocker, 3 scripts, 4 previous session.
        /// </summary>
        public static string[] optionsTag = new string[] { "enable_opening_pages_in_tab", "Default_Search_Eninge", "enable_Site_blocker", "enable_scripts","enable_load_previous_session" };
        /// <summary>
        /// Replaced with a fresh DataSet each time SearchintheDatabase runs. The install and export
        /// handlers therefore work on whatever that method loaded last.
        /// </summary>
        public DataSet engines = new DataSet();
        public DataSet options = new DataSet();
        private string tmpNewtaburl = null;
        /// <summary>
        /// Holds the blocked and allowed site lists used by actorstoppopups and ReplaceAdds.
        /// </summary>
        public siteBlocking sitechecker = new siteBlocking();
        /// <summary>
        /// Static, so all windows share one bookmark list. The panel, the Ctrl+D key and the
        /// add-bookmark menu all go through it.
        /// </summary>
        public static bookmarksHandler bookhandler = new bookmarksHandler();
        /// <summary>
        /// Destination folder for installed scripts and source folder for backups. The script
        /// handlers do nothing while it is null or does not exist.
        /// </summary>
        public static string ScriptPath;

        /// <summary>
        /// Read from options column 0. When false, NewWindow2 opens each pop-up in a new form; when
        /// true, it opens it in a new tab.
        /// </summary>
        public bool openinfNewTab = false;
        /// <summary>
        /// Read from options column 2. While false, actorstoppopups returns false without checking
        /// or prompting, and DocumentComplete skips ReplaceAdds.
        /// </summary>
        public bool enabledsiteblocker = false;
        public bool tDisbledblocker = false;
        /// <summary>
        /// Set true whenever a site that is not allowed makes the blocker stop a browser.
        /// </summary>
        public bool hBrowStopped = false;
        public bool enable_scripts = false;
        /// <summary>
        /// Read from options column 4. Load replays the previous session only when this is true and
        /// the session file exists.
        /// </summary>
        public static bool enable_loadind_previous_session=false;

        /// <summary>
        /// Read from options column 1 and written into the engine combo, which then selects the
        /// engine used for searches.
        /// </summary>
        public static string DefaultSearchEngine;
        public static string DefaultSearchengineURL;

        /// <summary>
        /// The URL template of the engine named in the combo, or null when no engine row matches.
        /// Both search handlers do nothing while it is null.
        /// </summary>
        public static string SelectedSearchEngineURL;

        //------------- End -----------------

        #region "Interface"

        //----- Menus -------
        private ToolStripProgressBar stbProgressBar;
        private TabPage tabPage1;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripTextBox txtSearch;
        private ToolStripTextBox txtUrl;
        private ToolStripMenuItem sendFeedbackToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem newTabToolStripMenuItem;
        private ToolStripMenuItem newTabToolStripMenuItem1;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem newWindowToolStripMenuItem;
        private ToolStripMenuItem newWndowToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripButton brnRemoveTab;
        private ToolStripButton btnBack;
        private ToolStripButton btnForward;
        private ToolStripButton btnGo;
        private ToolStripButton btnHome;
        private ToolStripButton btnRefresh;
        private ToolStripButton btnSearch;
        private ToolStripButton btnStop;
        private ToolStripMenuItem closeWindowToolStripMenuItem;
        private ToolStripComboBox cmboSearchEngines;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private Button btnClosebookmarks;
        private ListBox lstBookmarks;
        private ComboBox cmboCategories;
        private ToolStripMenuItem visitTrackerDogsHomeToolStripMenuItem;
        public ToolStripStatusLabel StbLblStatusBarText;
        public TabControl tabControl1;
        public ToolStrip tlbMain;
        public GroupBox grpBoxBookMarks;
        public StatusStrip stbStatusBar;
        public MenuStrip mstrpMainMenu;
        public OpenFileDialog openFileDialog;
        public SaveFileDialog DialogSave;
        #endregion
        #region "Interface2"
        private ToolStripMenuItem searchEnginesToolStripMenuItem;
        private ToolStripMenuItem installSearchEningrToolStripMenuItem;
        private ToolStripMenuItem installIncludedToolStripMenuItem;
        private ToolStripMenuItem installANewToolStripMenuItem;
        private ToolStripMenuItem exportSearchEnginesToolStripMenuItem;
        private ToolStripMenuItem editSearchEnginesToolStripMenuItem;
        private ToolStripMenuItem scriptsToolStripMenuItem;
        private ToolStripMenuItem installIncludedToolStripMenuItem1;
        private ToolStripMenuItem installNewToolStripMenuItem;
        private ToolStripMenuItem backupScriptsToolStripMenuItem;
        public FolderBrowserDialog fbdFolders;
        public OpenFileDialog openScriptFileDialog;
        private ToolStripMenuItem sessionManagerToolStripMenuItem;
        private ToolStripMenuItem navigatePreviousSassionToolStripMenuItem;
        private ToolStripMenuItem saveSessionAsToolStripMenuItem;
        private OpenFileDialog openSessionDilog;
        private SaveFileDialog saveSessionDialog;
        private ToolStripMenuItem loadASessionToolStripMenuItem;
        private ToolStripMenuItem showHistoryToolStripMenuItem;
        private ToolStripMenuItem siteBlockingToolStripMenuItem;
        private ToolStripMenuItem editBlockedSitesListToolStripMenuItem;
        private ToolStripMenuItem editAllowedSitesListToolStripMenuItem;
        public GroupBox grpHistory;
        private Button button1;
        private ListBox lstVisitedSites;
        private ComboBox cmbDateTime;
        private ToolStripMenuItem panelsToolStripMenuItem;
        private ToolStripMenuItem showBookmarksToolStripMenuItem;
        private ToolStripMenuItem showHistoryPanelToolStripMenuItem;
        private Button btnClear;
        /// <summary>
        /// A hidden browser (Visible is false in the designer). When it finishes a navigation, its
        /// URL may be reopened in a new tab.
        /// </summary>
        private AxWebBrowser HBrowser;
        public ToolStripStatusLabel tlbLoadedTime;
        /// <summary>
        /// Ticks every 1000 ms, per the designer. BeforeNavigate2 starts it, NavigateComplete2
        /// stops it, and its CurrentValue is shown as the load time.
        /// </summary>
        public WareTimer tmrLoadingTime;
        /// <summary>
        /// The first tab's browser, made by the designer. Unlike tabs added later, it also has
        /// BeforeNavigate2, DocumentComplete and UpdatePageStatus wired.
        /// </summary>
        public AxSHDocVw.AxWebBrowser Browser;
        private ToolStripMenuItem bookmarksToolStripMenuItem;
        private ToolStripMenuItem addBookmarkToolStripMenuItem;
        private ToolStripMenuItem editBookMarksToolStripMenuItem;
        private ToolStripMenuItem printPreviewToolStripMenuItem;
        #endregion
        #region "Functions"
        /// <summary>
        /// Hands the whole form to the site checker, which works on the loaded page.
        /// DocumentComplete calls this only while the blocker is enabled.
        /// </summary>
        public void ReplaceAdds()
        {
            try
            {
                sitechecker.ReplaceAdds(this);
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        /// <summary>
        /// Everything in the try runs before base.OnLoad raises the Load event, so it comes before
        /// webBrowser_Load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // Slot 1 of the array carries product name and version, and slot 4 carries the
                // engine table file name. The other slots are null.
                MulyUser.initialiseMultyUserInterface(this, false, new string[] { null, Application.ProductName + " - " + Application.ProductVersion, null, null, serchenginetablename, null });
                core.createScriptsDirectory(this);
                this.MainMenuStrip = mstrpMainMenu;
                // If either call above throws, this line is skipped, so Load is never raised and
                // webBrowser_Load does not run.
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Attaches both tables only when both files exist. Otherwise engines and options stay
        /// empty, and readoptions then fails on Tables[0] and reports the error, leaving every
        /// option flag false.
        /// </summary>
        private void LoadTables()
        {
            try
            {
                if ((System.IO.File.Exists(SDKBase.DataBasePath + "\\" + serchenginetablename) && System.IO.File.Exists(SDKBase.DataBasePath + "\\" + optionstablename))) 
                {
                    hbado.AttachDataBaseinDataSet(engines, SDKBase.DataBasePath + "\\" + serchenginetablename);
                    hbado.AttachDataBaseinDataSet(options, SDKBase.DataBasePath + "\\" + optionstablename);

                    // Appends the first column, the engine name, of every row to the combo. The
                    // combo is not cleared first, so a second call would list each engine twice.
                    foreach (DataRow row in engines.Tables[0].Rows)
                    {
                        object[] items = row.ItemArray;
                        cmboSearchEngines.Items.Add(items[0]);
                    }
                }

            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }

        }

        /// <summary>
        /// Replays the previous session into this window and then, if the session file is present,
        /// discards it.
        /// </summary>
        private void navigatepreSession()
        {
            try
            {
                SessionMgr.VisitsPrevSession(this);
                if (File.Exists(Program.MozillaControlProfileFolder + "\\prevsession.session"))
                {
                    // The shared sessions DataSet is closed and replaced with an empty one before
                    // the file is deleted.
                    hbado.CloseDataBase(SessionManager.sessions);
                    SessionManager.sessions = new DataSet();
                    File.Delete(Program.MozillaControlProfileFolder + "\\prevsession.session");
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Order matters here. TableCreation runs before LoadTables, which loads only files that
        /// exist. readoptions runs after LoadTables because it reads options.Tables[0]. The session
        /// replay and autoexec scripts run after readoptions because they depend on its flags.
        /// </summary>
        private void webBrowser_Load(object sender, EventArgs e)
        {
            Text = Application.ProductName;
            core.SetHydrobaseSDksettings(this);
            Program.FindMozillaControlProfileFolder();
            core.TableCreation();
            LoadTables();
            core.upgradeTables(this);
            sitechecker.CreateBlockedList();
            sitechecker.CreateAllowedSiteList();
            sitechecker.LoadList();
            bookhandler.CreateBookmarkList();
            bookhandler.LoadList();
            bookhandler.ExportCombobox(cmboCategories);
            historyhundl.CreateHistoryList();
            historyhundl.LoadList();
            historyhundl.ExportCombobox(cmbDateTime);
            // Gives the handlers a target before any tab has been selected. Every handler that
            // checks Selectedbrowser for null works from here on.
            Selectedbrowser = Browser;
            
            // Marks this window as active. The Activated handler sets the same field again
            // whenever the user switches windows.
            Program.Activewin = this;

            readoptions();
            // The single & evaluates both operands, so File.Exists is checked even when the option
            // is off. The outcome is the same as with &&.
            if (enable_loadind_previous_session & File.Exists(Program.MozillaControlProfileFolder + "\\prevsession.session"))
            {
                SessionMgr.LoadSession();
                SessionMgr.VisitsPrevSession(this);
            }
            core.Autoexecutescripts(this);
            DialogSave.Filter = "Hydrobase Tables  ( *.hbt)|*.hbt";
            openFileDialog.Filter = "Hydrobase Tables  ( *.hbt)|*.hbt";
            openScriptFileDialog.InitialDirectory = ScriptPath;
            saveSessionDialog.Filter = "Session File  ( *.session)|*.session";
            openSessionDilog.Filter = "Session File  ( *.session)|*.session";
            // The chained assignment starts both session dialogs in the profile folder.
            openSessionDilog.InitialDirectory = saveSessionDialog.InitialDirectory = Program.MozillaControlProfileFolder;
            stbProgressBar.Visible = true;

        }
        /// <summary>
        /// Only row 0 of the first options table is read. Each flag column that is null or DBNull
        /// becomes false, and any other value goes through Convert.ToBoolean; for example, "True"
        /// gives true. If the table has no rows, Rows[0] throws, the error is reported, and every
        /// flag keeps its earlier value.
        /// </summary>
        private void readoptions()
        {
            try
            {
                DataTable tbl = options.Tables[0];
                object[] itemarray;
                if (tbl!=null)
                {
                    itemarray = tbl.Rows[0].ItemArray;
                    if (itemarray[0] != null && !(itemarray[0].Equals(System.DBNull.Value)))//enable_opening pages in tab
                    {
                        openinfNewTab = Convert.ToBoolean(itemarray[0]);
                    }
                    else
                    {
                        openinfNewTab = false;
                    }
                    // The engine's URL is looked up once the combo shows it.
                    DefaultSearchEngine = Convert.ToString(itemarray[1]);

                    cmboSearchEngines.Text = DefaultSearchEngine;
                    // SearchintheDatabase matches against cmboSearchEngines.Text, so the Text must
                    // be set first. Swapping these two lines would look up the previous engine
                    // name.
                    SearchintheDatabase();

                    if (itemarray[2] != null && !(itemarray[2].Equals(System.DBNull.Value)))//enable_site_blocker
                    {
                        enabledsiteblocker = Convert.ToBoolean(itemarray[2]);
                    }
                    else
                    {
                        enabledsiteblocker = false;
                    }

                    if (itemarray[3] != null && !(itemarray[3].Equals(System.DBNull.Value)))//enable_script
                    {
                        enable_scripts = Convert.ToBoolean(itemarray[3]);
                    }
                    else
                    {
                        enable_scripts = false;
                    }
                    // Column 4 feeds a static field, so the last window that runs this decides the
                    // flag for every window.
                    if (itemarray[4] != null && !(itemarray[4].Equals(System.DBNull.Value)))//enable_loading previous session
                    {
                        enable_loadind_previous_session = Convert.ToBoolean(itemarray[4]);
                    }
                    else
                    {
                        enable_loadind_previous_session = false;
                    }

                }
            }

            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        /// <summary>
        /// Appends a tab page and docks a new browser into it as Controls[0], which is where every
        /// other handler looks for a tab's browser. The page text counts from the current number of
        /// pages: with two pages, the new one is titled "tabpage3".
        /// </summary>
        public void addNewTab()
        {
            try
            {

                // The count is read before the Add, so the page is numbered one past the existing
                // pages.
                tabControl1.TabPages.Add("tabpage" + Convert.ToString(tabControl1.TabPages.Count + 1));

                if (tabControl1.TabPages.Count > 0)
                {
                    tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(new AxSHDocVw.AxWebBrowser());
                    tabControl1.TabPages[(tabControl1.TabPages.Count - 1)].Controls[0].Dock = DockStyle.Fill;
                    AxWebBrowser addedBrows = (AxWebBrowser)tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls[0];
                    // These are the same handler methods the designer's Browser uses, so every tab
                    // feeds one status label, one progress bar and one window title.
                    addedBrows.StatusTextChange += new DWebBrowserEvents2_StatusTextChangeEventHandler(Browser_StatusTextChange);
                    addedBrows.TitleChange += new DWebBrowserEvents2_TitleChangeEventHandler(Browser_TitleChange);
                    addedBrows.NewWindow2 += new DWebBrowserEvents2_NewWindow2EventHandler(Browser_NewWindow2);
                    addedBrows.ProgressChange += new DWebBrowserEvents2_ProgressChangeEventHandler(Browser_ProgressChange);
                    addedBrows.NavigateComplete2 += new DWebBrowserEvents2_NavigateComplete2EventHandler(Browser_NavigateComplete2);
                    addedBrows.PreviewKeyDown+=new PreviewKeyDownEventHandler(Browser_PreviewKeyDown);
                    LastBrowserAdded = addedBrows;
                }
                else
                {
                    tabControl1.TabPages[0].Controls.Add(new AxSHDocVw.AxWebBrowser());
                    tabControl1.TabPages[0].Controls[0].Dock = DockStyle.Fill;
                    AxWebBrowser addedBrows = (AxWebBrowser)tabControl1.TabPages[0].Controls[0];
                    addedBrows.StatusTextChange += new DWebBrowserEvents2_StatusTextChangeEventHandler(Browser_StatusTextChange);
                    addedBrows.TitleChange += new DWebBrowserEvents2_TitleChangeEventHandler(Browser_TitleChange);
                    addedBrows.NewWindow2 += new DWebBrowserEvents2_NewWindow2EventHandler(Browser_NewWindow2);
                    addedBrows.ProgressChange += new DWebBrowserEvents2_ProgressChangeEventHandler(Browser_ProgressChange);
                    addedBrows.NavigateComplete2 += new DWebBrowserEvents2_NavigateComplete2EventHandler(Browser_NavigateComplete2);
                    addedBrows.PreviewKeyDown += new PreviewKeyDownEventHandler(Browser_PreviewKeyDown);
                    LastBrowserAdded = addedBrows;

                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }


        /// <summary>
        /// Does nothing for a null url. setFocustoNewTab must run before Navigate, because it is
        /// what points Selectedbrowser at the new tab's control.
        /// </summary>
        public void addNewTab(string url)
        {
            try
            {
                if (url != null)
                {
                    addNewTab();
                    setFocustoNewTab();
                    Selectedbrowser.Navigate(url);

                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Back, home, go and forward each re-read Selectedbrowser from the selected tab before
        /// acting. That keeps the field in step if another path changed it.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab != null)
                {
                    Selectedbrowser = (AxWebBrowser)tabControl1.SelectedTab.Controls[0];
                    Selectedbrowser.GoBack();
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab != null)
                {
                    Selectedbrowser = (AxWebBrowser)tabControl1.SelectedTab.Controls[0];
                    Selectedbrowser.GoHome();
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Both operands of the single &amp; are evaluated, and the typed text goes to Navigate
        /// unchanged.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab != null & txtUrl.Text!=null)
                {
                    Selectedbrowser = (AxWebBrowser)tabControl1.SelectedTab.Controls[0];
                    Selectedbrowser.Navigate(txtUrl.Text);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab != null)
                {
                    Selectedbrowser = (AxWebBrowser)tabControl1.SelectedTab.Controls[0];
                    Selectedbrowser.GoForward();
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Disposes the selected tab's browser, empties the page, then disposes the page, which
        /// takes it out of the tab control. With no pages it does nothing. updateTabTextandformText
        /// then repoints Selectedbrowser and the URL box at whichever tab is selected next.
        /// </summary>
        private void RemoveTab()
        {

            try
            {
                if (tabControl1.TabPages.Count > 0)
                {
                    // The ActiveX control is disposed on its own before the controls collection is
                    // cleared and the page goes.
                    tabControl1.SelectedTab.Controls[0].Dispose();
                    tabControl1.SelectedTab.Controls.Clear();
                    tabControl1.SelectedTab.Dispose();
                    // Mono neither shows nor announces the page selected in its place.
                    tabControl1.SelectedTab?.Show();
                    updateTabTextandformText();
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        /// <summary>
        /// Repoints Selectedbrowser at the selected tab's control. It copies URL and page name into
        /// the URL box and title only when both are non-empty. For a blank new tab, the URL box and
        /// title therefore keep the previous page's values.
        /// </summary>
        private void updateTabTextandformText()
        {
            
            try
            {
                if (tabControl1.SelectedTab != null && tabControl1.SelectedTab.Controls[0] != null && tabControl1.SelectedTab.Controls.Count > 0)
                {
                    Selectedbrowser = (AxWebBrowser)tabControl1.SelectedTab.Controls[0];
                    if (Selectedbrowser.LocationURL != null && Selectedbrowser.LocationURL != "" && !Selectedbrowser.LocationName.Equals(string.Empty) && !Selectedbrowser.LocationURL.Equals(string.Empty))
                    {
                        txtUrl.Text = Selectedbrowser.LocationURL;
                        // The title takes the form "<product> - <page name>".
                        Text = Application.ProductName + " - " + Selectedbrowser.LocationName;
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors whose message matches the "not in a valid state" COM message, or the
                // LocationURL message, go through the other errorreporting
                // overload with (true, true). All other errors are reported normally.
                if (!ex.Message.Equals("Property get of 'LocationURL' cannot be invoked at this time.") && !ex.Message.Equals("Browser is not in a valid state"))
                {
                    Program.errorreporting(ex);
                }
                else
                {
                    Program.errorreporting(ex,true,true);
                }
            }
        }
        /// <summary>
        /// Runs on each tab switch, so it is the path that retargets Selectedbrowser when the user
        /// clicks a tab.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            try
            {
                updateTabTextandformText();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        private void newTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                addNewTab();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        #region "Browser events"
        /// <summary>
        /// Name and text come from Selectedbrowser's LocationName rather than from e.text. So
        /// whichever browser raises the event, the title and the selected tab's text show the
        /// selected browser's page name.
        /// </summary>
        private void Browser_TitleChange(object sender, DWebBrowserEvents2_TitleChangeEvent e)
        {
            try
            {
                if (Selectedbrowser!= null)
                {
                    this.Text = Application.ProductName+" - "+Selectedbrowser.LocationName;
                    tabControl1.SelectedTab.Text = Selectedbrowser.LocationName;
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Shows e.text from whichever browser raised the event, as long as some browser has been
        /// selected.
        /// </summary>
        private void Browser_StatusTextChange(object sender, DWebBrowserEvents2_StatusTextChangeEvent e)
        {
            try
            {
                if (Selectedbrowser != null)
                {
                    StbLblStatusBarText.Text  = e.text;
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        #endregion

        /// <summary>
        /// Stop and Refresh act on Selectedbrowser as it stands, without re-reading it from the
        /// selected tab.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null)
                {
                    Selectedbrowser.Stop();
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null)
                {
                    Selectedbrowser.Refresh();
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        /// <summary>
        /// Selects the last page, which is the one addNewTab just appended, and points
        /// Selectedbrowser at its browser. Changing SelectedTab also raises the Selected event,
        /// which runs updateTabTextandformText.
        /// </summary>
        public void setFocustoNewTab()
        {
            try
            {
                if (tabControl1.TabPages.Count > 0)
                {
                    tabControl1.SelectedTab = tabControl1.TabPages[tabControl1.TabPages.Count - 1];
                    Selectedbrowser = (AxWebBrowser)tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls[0];

                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Assigning a browser's Application object to e.ppDisp makes the pop-up load in that
        /// browser. With the tab option off, each pop-up gets a new, separate webBrowser form. With
        /// it on, the pop-up gets a new tab, unless actorstoppopups, given the URL of the page now
        /// shown, reports the site as blocked; e.ppDisp is then left unset.
        /// </summary>
        private void Browser_NewWindow2(object sender, DWebBrowserEvents2_NewWindow2Event e)
        {
            try
            {
                if (!openinfNewTab)
                {
                    webBrowser addedwin = new webBrowser();
                    // Must be set before the handler returns, since the control reads ppDisp only
                    // once the event is over.
                    e.ppDisp = addedwin.Browser.Application;
                    addedwin.Show();
                }
                else if (!actorstoppopups(Selectedbrowser.LocationURL, Selectedbrowser))//prevents pop ups to from being open in the ne tabs
                {
                    addNewTab();
                    setFocustoNewTab();
                    // setFocustoNewTab has just made Selectedbrowser the new tab's control, so the
                    // pop-up lands in that tab.
                    e.ppDisp = Selectedbrowser.Application;
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Sets the bar's Maximum to the absolute value of progressMax. The bar shows the progress
        /// only when 0 &lt;= progress &lt;= progressMax, and otherwise 0. For example, 250 of 1000
        /// fills a quarter of the bar, while progressMax -1 gives Maximum 1 and Value 0, which
        /// keeps Value in range.
        /// </summary>
        private void Browser_ProgressChange(object sender, DWebBrowserEvents2_ProgressChangeEvent e)
        {
            try
            {
                if (Selectedbrowser!=null)
                {
                    if (e.progressMax > 0)
                    {
                        stbProgressBar.Maximum = e.progressMax;
                    }
                    else
                    {
                        stbProgressBar.Maximum = -e.progressMax;
                    }

                    if (e.progress >= 0 & e.progress <= e.progressMax)
                    {

                        stbProgressBar.Value = e.progress;
                    }
                    else
                    {
                        stbProgressBar.Value = 0;
                    }
                    // Writes only the raw timer value. The "Loaded in ... Seconds" wording is
                    // restored when DocumentComplete runs.
                    tlbLoadedTime.Text = Convert.ToString(tmrLoadingTime.CurrentValue);
                    
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void brnRemoveTab_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveTab();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Reloads the engine table from SDKBase.ActiveTablePath and searches column 0 for the
        /// combo text. Item 1 of the first matching row becomes SelectedSearchEngineURL. It is
        /// reset to null first, so no match, or any failure after that line, leaves searching off.
        /// </summary>
        private void SearchintheDatabase()
        {
            try
            {
                DataRowCollection rows = null;
                // The previous DataSet is closed before engines is replaced, and other handlers
                // then use the new one.
                hbado.CloseDataBase(engines);
                engines = new DataSet();

                hbado.AttachDataBaseinDataSet(engines, SDKBase.ActiveTablePath);
                // The search value is the combo's current text. The trailing 0 is passed through
                // to Search2 as given.
                rows = hbado.Search2(engines, SerachEngines[0], cmboSearchEngines.Text, engines.Tables[0].TableName, 0);
                DataRow row = null;
                SelectedSearchEngineURL = null;

                if (rows != null && rows.Count > 0)
                {
                    row = rows[0];
                    if (row != null)
                    {
                        object[] item = row.ItemArray;
                        SelectedSearchEngineURL = Convert.ToString(item[1]);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        /// <summary>
        /// Builds the search URL from the selected engine's template and the search text. Nothing
        /// is navigated when ReplaceKeyword returns null.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null && SelectedSearchEngineURL != null & txtSearch.Text!=null)
                {
                    string url = core.ReplaceKeyword(SelectedSearchEngineURL, txtSearch.Text);
                    if (url != null)
                    {
                        Selectedbrowser.Navigate(url);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void cmboSearchEngines_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SearchintheDatabase();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void cmboSearchEngines_Click(object sender, EventArgs e)
        {

        }
        #region "File sub Menu Events"

        /// <summary>
        /// Opens an independent browser form that has no MDI parent and its own tabs. The menu item
        /// at 1656 does the same.
        /// </summary>
        private void newWndowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                webBrowser addedwin = new webBrowser();
                addedwin.Show();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void newTabToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                addNewTab();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void newWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                webBrowser addedwin = new webBrowser();
                addedwin.Show();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        #endregion
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AboutBox about = new AboutBox();
                about.Show();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void sendFeedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                pigMessageForm pg = new pigMessageForm();
                pg.Show();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Exits the whole application and closes every webBrowser window, not only this
                // one.
                Application.Exit();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        #region "Edit Submenu Events"
        /// <summary>
        /// Each ExecWB call in this group sends one command to the selected browser. DODEFAULT
        /// leaves it to the control whether to show its own dialog.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null)
                {
                    Selectedbrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT2, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null)
                {
                    Selectedbrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_SAVEAS, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null)
                {
                    Selectedbrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_CUT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null)
                {
                    Selectedbrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_COPY, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null)
                {
                    Selectedbrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PASTE, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null)
                {
                    Selectedbrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_SELECTALL, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        #endregion
        #region "Search Engines submenu"
        /// <summary>
        /// Merges the engines table shipped in the "Included Engines" folder into the loaded
        /// engines table, then saves the result over the engine table file. Nothing happens when
        /// that folder is missing.
        /// </summary>
        private void installIncludedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string appPath = Path.GetDirectoryName(Application.ExecutablePath);
                if (Directory.Exists(appPath + @"\"+ includedengines))
                {
                    DataSet dset = new DataSet();
                    hbado.AttachDataBaseinDataSet(dset, appPath + @"\"+ includedengines + @"\SeachEngines.hbt");
                    // The source is table 0 of the shipped file and the target is the engines
                    // table now in memory, which SearchintheDatabase last reloaded.
                    hbado.UpgradeDataBase(dset.Tables[0], engines.Tables[0]);
                    hbado.SaveTable(engines, SDKBase.DataBasePath + "\\" + enginesdbsname + ".hbt", 0, Application.ProductName + " - " + Application.ProductVersion);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Merges an engines table picked by the user into the loaded one and saves it under the
        /// same engine file name as the included install.
        /// </summary>
        private void installANewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing FileName stops the dialog from offering the file picked last time.
                openFileDialog.FileName = null;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (openFileDialog.FileName != null)
                    {
                        DataSet dset = new DataSet();
                        hbado.AttachDataBaseinDataSet(dset, openFileDialog.FileName);
                        hbado.UpgradeDataBase(dset.Tables[0], engines.Tables[0]);
                        hbado.SaveTable(engines, SDKBase.DataBasePath + "\\" + enginesdbsname + ".hbt", 0, Application.ProductName + " - " + Application.ProductVersion);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Writes the engines table now in memory to the path chosen in the save dialog, which is
        /// filtered to .hbt files.
        /// </summary>
        private void exportSearchEnginesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogSave.FileName = null;
                if (DialogSave.ShowDialog() == DialogResult.OK)
                {
                    if (DialogSave.FileName != null)
                    {
                        hbado.SaveTable(engines, DialogSave.FileName, 0, Application.ProductName + " - " + Application.ProductVersion);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        private void editSearchEnginesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                EditSearchEngines showtable = new EditSearchEngines();
                showtable.Show();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        #endregion
        /// <summary>
        /// Close raises FormClosed, which stops the form's browsers.
        /// </summary>
        private void closeWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            { 
              Close();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void stbStatusBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Only direct children of the form are scanned. Each browser found is stopped. A caught
        /// error with the COM message "Browser is not in a valid state" goes through the other
        /// errorreporting overload.
        /// </summary>
        private void webBrowser_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                foreach (Control ctrl in Controls)
                {
                    if (ctrl.GetType().Equals(Browser.GetType()))
                    {
                        AxWebBrowser brows = (AxWebBrowser)ctrl;
                        brows.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                if (!ex.Message.Equals("Browser is not in a valid state"))
                {
                    Program.errorreporting(ex);
                }
                else
                {
                    Program.errorreporting(ex, true, true);
                }
            }
        } 

        /// <summary>
        /// TextChanged, TextUpdate and DropDownClosed on the engine combo all reload the table and
        /// look up the engine again.
        /// </summary>
        private void cmboSearchEngines_TextUpdate(object sender, EventArgs e)
        {
            try
            {
                SearchintheDatabase();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void cmboSearchEngines_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                SearchintheDatabase();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                optionsForm of = new optionsForm();
                of.Show();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Order matters. The title update runs first, so Selectedbrowser names the selected tab's
        /// browser before history records its name and URL. Then the timer stops, the progress bar
        /// resets and hides, and the page is added to the session and the history.
        /// </summary>
        private void Browser_NavigateComplete2(object sender, DWebBrowserEvents2_NavigateComplete2Event e)
        {
            try
            {
                updateTabTextandformText();
                tmrLoadingTime.Stop();
                stbProgressBar.Value = 0;
                stbProgressBar.Visible = false;
                SessionMgr.AddSite(this);
                // Now is read once, so the stored date and time strings come from the same
                // instant. Their format follows the current culture's short patterns.
                DateTime dt = DateTime.Now;
                historyhundl.AddSite(Selectedbrowser.LocationName,Selectedbrowser.LocationURL,dt.ToShortDateString(),dt.ToShortTimeString());


            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Returns true when the site counts as blocked. That happens either when the site list
        /// does not allow it, in which case the browser is also stopped, or when the user answers
        /// Yes to blocking it. With the blocker off or a null argument, it returns false with no
        /// check and no prompt. Every allowed URL brings up the Yes/No prompt.
        /// </summary>
        private bool actorstoppopups(string url, AxWebBrowser brows)
        {
            try
            {
                bool br=false;
                // && binds looser than &, so this reads as url != null && (brows != null &
                // enabledsiteblocker).
                if (url != null && brows != null & enabledsiteblocker)
                {
                    if (!sitechecker.CheckSiteIfallowed(url))
                    {
                        brows.Stop();
                        hBrowStopped = true;
                        br = true;
                    }
                    else
                    {
                        if (MessageBox.Show("Do you want the" + url + "\n site to be blocked ?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // The blocked entry is stored with " " and "" in its other two fields.
                            // The list is then saved and reloaded, so later checks see it.
                            sitechecker.BlockSite(" ", url, "");
                            sitechecker.SaveBlockedList();
                            sitechecker.LoadList();
                            br = true;
                        }
                    }
                }
                return br;
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
                // A failure counts as not blocked, so NewWindow2 goes on to open the tab.
                return false;
            }

        }
        private void actorstoppopups2(string url, AxWebBrowser brows)
        {
            try
            {
                if (url != null && brows != null & enabledsiteblocker)
                {
                    if (!sitechecker.CheckExistanceofUrlInAllowedList(url) && !tDisbledblocker)
                    {
                        if (!sitechecker.CheckSiteIfallowed(url))
                        {
                            brows.Stop();
                            hBrowStopped = true;
                        }
                        else
                        {
                            if (MessageBox.Show("Do you want the" + url + "\n site to be blocked ?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                sitechecker.LoadList();
                                sitechecker.BlockSite(" ", url, "");
                                sitechecker.LoadList();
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

        /// <summary>
        /// Shows the progress bar and starts the load timer for each navigation, then runs the
        /// blocking check on the target URL. The check's result is not used here, so a blocked site
        /// is handled only through the Stop call inside it.
        /// </summary>
        private void Browser_BeforeNavigate2(object sender, DWebBrowserEvents2_BeforeNavigate2Event e)
        {
            try
            {
                stbProgressBar.Visible = true;
                tmrLoadingTime.Start();
                // e.uRL arrives as an object, so it is converted to a string before the check.
                actorstoppopups(Convert.ToString(e.uRL), Selectedbrowser);
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void editBlockedSitesListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                BlockedSitesEditor blockededitor = new BlockedSitesEditor();
                blockededitor.Show();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void Browser_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ctrl+D bookmarks the selected page with an empty category and saves the list at once.
        /// Unlike the Add bookmark menu, it neither checks for an existing entry nor opens a
        /// dialog.
        /// </summary>
        private void Browser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.D && Selectedbrowser != null)
                {
                    bookhandler.AddSite(Selectedbrowser.LocationName, Selectedbrowser.LocationURL, "");
                    bookhandler.SaveList();
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void editAllowedSitesListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                AllowedSitesEditor allowededitor = new AllowedSitesEditor();
                allowededitor.Show();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void editBookMarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                BookmarksEditor bookeditor = new BookmarksEditor();
                bookeditor.Show();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Navigates the selected browser to the clicked bookmark's text. A new tab is opened only
        /// when no browser is selected yet.
        /// </summary>
        private void lstBookmarks_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null && lstBookmarks.Text != null)
                {
                    Selectedbrowser.Navigate(lstBookmarks.Text);
                }
                else if (lstBookmarks.Text != null)
                {
                    addNewTab();
                    setFocustoNewTab();
                    Selectedbrowser.Navigate(lstBookmarks.Text);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Wired to the category combo's TextChanged in the designer. It reloads the stored
        /// bookmarks and then fills the list with the ones for the shown category.
        /// </summary>
        private void cmboCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                bookhandler.LoadList();
                bookhandler.SearchList(lstBookmarks, cmboCategories);
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Works only while the panel is hidden, so repeated clicks do not shrink the tabs twice.
        /// The tab control loses the panel's width and is docked right: with the designer size, 694
        /// becomes 494.
        /// </summary>
        private void showBookmarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!grpBoxBookMarks.Visible)
                {
                    bookhandler.LoadList();
                    // Items are cleared before the export so the categories are not listed twice.
                    cmboCategories.Items.Clear();
                    bookhandler.ExportCombobox(cmboCategories);
                    grpBoxBookMarks.Visible = true;
                    tabControl1.Width -= grpBoxBookMarks.Width;
                    tabControl1.Dock = DockStyle.Right;
                    tabControl1.Location = new Point(tabControl1.Location.X, grpBoxBookMarks.Width);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Docking back to Fill makes the tab control take up the freed width again.
        /// </summary>
        private void btnClosebookmarks_Click(object sender, EventArgs e)
        {
            try
            {
                grpBoxBookMarks.Visible = false;
                tabControl1.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Keeps Program.Activewin pointing at whichever browser window was activated last.
        /// </summary>
        private void webBrowser_Activated(object sender, EventArgs e)
        {
            try
            {
                Program.Activewin = this;
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Opens the project's home page in the selected browser. Nothing happens when no browser
        /// is selected.
        /// </summary>
        private void visitTrackerDogsHomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null)
                {
                    Selectedbrowser.Navigate("http://browser-home.example/");
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        #region"Sctips Menu"

        /// <summary>
        /// Copies each file from the "Included Scripts" folder into ScriptPath. File.Copy does not
        /// overwrite, so a script that is already there throws IOException. That ends the loop, and
        /// only the files copied before it remain.
        /// </summary>
        private void installIncludedToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + includedscripts) && ScriptPath != null && Directory.Exists(ScriptPath))
                {
                    string[] files = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + includedscripts);
                    int c = 0;
                    while (c < files.Length)
                    {
                        string currfile = files[c];
                        FileInfo fo = new FileInfo(currfile);
                        File.Copy(currfile, ScriptPath + "\\" + fo.Name);
                        c++;
                    }
                }
           }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Copies the chosen script into ScriptPath under its own file name. It fails, and the
        /// error is reported, if a file of that name exists.
        /// </summary>
        private void installNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (openScriptFileDialog.ShowDialog() == DialogResult.OK && openScriptFileDialog.FileName != null && ScriptPath != null && Directory.Exists(ScriptPath))
                {
                    File.Copy(openScriptFileDialog.FileName, ScriptPath + "\\" + Path.GetFileName(openScriptFileDialog.FileName));
                }

            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Copies every file in ScriptPath into the chosen folder under the same names. As in the
        /// install loop, an existing file stops the copy part way.
        /// </summary>
        private void backupScriptsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (fbdFolders.ShowDialog() == DialogResult.OK && ScriptPath != null && Directory.Exists(ScriptPath))
                {
                    string[] paths = Directory.GetFiles(ScriptPath);
                    int i = 0;
                    while (i < paths.Length)
                    {
                        string currpath = paths[i];
                        File.Copy(currpath, fbdFolders.SelectedPath + "\\" + Path.GetFileName(currpath));
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        #endregion
        #region "session manager"
        /// <summary>
        /// Runs navigatepreSession on demand, so the previous session can be replayed even when the
        /// option to load it is off.
        /// </summary>
        private void navigatePreviousSassionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                navigatepreSession();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void saveSessionAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The session name is read from the input box when its OK button is clicked. A new
                // box is made each time, since Ok closes (and so disposes) the last one.
                inputbox = new WareInputBox();
                inputbox.Text = Application.ProductName + "Give a name for the session";
                inputbox.Show();
                // The Ok handler is attached to the button of the box just shown. A box from an
                // earlier call has already closed, so only one handler listens to this button.
                inputbox.btnOk.Click += new System.EventHandler(inputboxbtnok_clicked);
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Gathers the sites of this window into the shared session manager and saves them under
        /// the typed name with ".session" added, so "work" becomes "work.session". It closes the
        /// box last.
        /// </summary>
        private void inputboxbtnok_clicked(object sender, EventArgs e)
        {
            try
            {
                SessionMgr.AddSiteRange(this);
                SessionMgr.SaveSession(inputbox.TextInput+".session");
                inputbox.Close();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Loads the chosen session, then opens its sites in this window.
        /// </summary>
        private void loadASessionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (openSessionDilog.ShowDialog() == DialogResult.OK & openSessionDilog.FileName!=null)
                {
                    
                    // Only the file name is passed on. For a pick of "C:\x\a.session", SessionMgr
                    // receives "a.session".
                    FileInfo file = new FileInfo(openSessionDilog.FileName);
                    SessionMgr.LoadSession(file.Name);
                    SessionMgr.VisitsCurSession(this);

                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        #endregion

        private void showHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryEditor historyeditor = new HistoryEditor();
                historyeditor.Show();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Fills the visited-sites list with the entries for the date shown in the combo.
        /// </summary>
        private void cmbDateTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbDateTime.Text != null)
                {
                    historyhundl.SearchList(lstVisitedSites, cmbDateTime);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Navigates the selected browser to the clicked history entry's text. Unlike the bookmark
        /// list, nothing happens when no browser is selected.
        /// </summary>
        private void lstVisitedSites_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null && lstVisitedSites.Text != null)
                {
                    Selectedbrowser.Navigate(lstVisitedSites.Text);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Close button of the history panel: hides it and lets the tabs fill the window again.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                grpHistory.Visible = false;
                tabControl1.Dock = DockStyle.Fill;

            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Works only while the history panel is hidden. If the bookmark panel is open too, the tab
        /// control loses both widths: 694 - 200 - 200 gives 294.
        /// </summary>
        private void showHistoryPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!grpHistory.Visible)
                {
                    grpHistory.Visible = true;
                    tabControl1.Width -= grpHistory.Width;
                    tabControl1.Dock = DockStyle.Right;
                    tabControl1.Location=new Point(tabControl1.Location.X,grpHistory.Width);

                }

            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Refills the date combo each time the panel is shown. It clears the combo first, so the
        /// dates are not listed twice.
        /// </summary>
        private void grpHistory_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (grpHistory.Visible)
                {
                    cmbDateTime.Items.Clear();
                    historyhundl.ExportCombobox(cmbDateTime);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                historyhundl.Clear();
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void Browser_UpdatePageStatus(object sender, DWebBrowserEvents2_UpdatePageStatusEvent e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Builds the status text from LoadedTime, the value copied at the last tick. For example,
        /// a value of 3 gives "Loaded in 3Seconds", with no space before the unit.
        /// </summary>
        private void Browser_DocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            try
            {
                tlbLoadedTime.Text = "Loaded in " + Convert.ToString(LoadedTime) + "Seconds";
                if (enabledsiteblocker)
                {
                    ReplaceAdds();
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        private void HBrowser_NewWindow2(object sender, DWebBrowserEvents2_NewWindow2Event e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// When the tab option is on and both URLs are set, the page that the hidden browser
        /// reached is reopened in a new tab, unless the blocking check rejects it.
        /// </summary>
        private void HBrowser_NavigateComplete2(object sender, DWebBrowserEvents2_NavigateComplete2Event e)
        {
            try
            {
                if (HBrowser.LocationURL != null && e.uRL != null)
                {
                    if (openinfNewTab)
                    {
                        if(!actorstoppopups(HBrowser.LocationURL,Selectedbrowser))
                        {
                            addNewTab();
                            setFocustoNewTab();
                            // setFocustoNewTab has just pointed Selectedbrowser at the new tab, so
                            // the URL opens there and not in the tab that was open before.
                            Selectedbrowser.Navigate(HBrowser.LocationURL);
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
        /// Runs every 1000 ms while a page loads and copies the timer's value into LoadedTime.
        /// </summary>
        private void tmrLoadingTime_Tick(object sender, EventArgs e)
        {
            try
            {
                LoadedTime = tmrLoadingTime.CurrentValue;
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Reloads the bookmark list first, so the duplicate check sees what is stored now. For a
        /// URL already bookmarked, no dialog opens.
        /// </summary>
        private void addBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null && Selectedbrowser.LocationName != null && Selectedbrowser.LocationURL != null)
                {
                    bookhandler.LoadList();
                    if (!bookhandler.CheckExistanceofUrl(Selectedbrowser.LocationURL))
                    {
                        BookmarkAdd bkadd = new BookmarkAdd(Selectedbrowser.LocationName, Selectedbrowser.LocationURL);
                        bkadd.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        private void cmboCategories_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }
        #region"Toolbar Events"
        /// <summary>
        /// Enter navigates Selectedbrowser to the typed text as it stands, without re-reading the
        /// browser from the selected tab.
        /// </summary>
        private void txtUrl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Selectedbrowser != null & txtUrl.Text != null)
                    {
                        Selectedbrowser.Navigate(txtUrl.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }

        /// <summary>
        /// Enter runs the same search as btnSearch_Click, filling the engine template with the
        /// search box text.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Selectedbrowser != null && txtUrl.Text!=null && SelectedSearchEngineURL != null)
                    {

                        string url = core.ReplaceKeyword(SelectedSearchEngineURL, txtSearch.Text);
                        if (url != null)
                        {
                            Selectedbrowser.Navigate(url);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }

        }
        #endregion

        /// <summary>
        /// Sends the print-preview command to the selected browser, which shows its own preview
        /// window.
        /// </summary>
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Selectedbrowser != null)
                {
                    Selectedbrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINTPREVIEW, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT);
                }
            }
            catch (Exception ex)
            {
                Program.errorreporting(ex);
            }
        }


        #endregion
    }
}

namespace Tracker_Dog
{
    partial class webBrowser : WareForms.WareForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region "Constructor"
        public webBrowser()
        {
            InitializeComponent();


        }
        public webBrowser(string url)
        {
            InitializeComponent();
            if (url != null)
            {
                Browser.Navigate(url);

            }

        }
        public webBrowser(WareForms.WareForm parent)
        {
            InitializeComponent();
            if (parent != null)
            {
                this.MdiParent = parent;

            }
        }
        #endregion



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(webBrowser));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.Browser = new AxSHDocVw.AxWebBrowser();
            this.tlbMain = new System.Windows.Forms.ToolStrip();
            this.btnBack = new System.Windows.Forms.ToolStripButton();
            this.btnForward = new System.Windows.Forms.ToolStripButton();
            this.btnHome = new System.Windows.Forms.ToolStripButton();
            this.btnStop = new System.Windows.Forms.ToolStripButton();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.newTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brnRemoveTab = new System.Windows.Forms.ToolStripButton();
            this.txtUrl = new System.Windows.Forms.ToolStripTextBox();
            this.btnGo = new System.Windows.Forms.ToolStripButton();
            this.txtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.cmboSearchEngines = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.stbStatusBar = new System.Windows.Forms.StatusStrip();
            this.StbLblStatusBarText = new System.Windows.Forms.ToolStripStatusLabel();
            this.stbProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tlbLoadedTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.mstrpMainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTabToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newWndowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchEnginesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installSearchEningrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installIncludedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installANewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSearchEnginesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSearchEnginesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scriptsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installIncludedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.installNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupScriptsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sessionManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navigatePreviousSassionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSessionAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadASessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siteBlockingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editBlockedSitesListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editAllowedSitesListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showBookmarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHistoryPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bookmarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addBookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editBookMarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visitTrackerDogsHomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendFeedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.DialogSave = new System.Windows.Forms.SaveFileDialog();
            this.grpBoxBookMarks = new System.Windows.Forms.GroupBox();
            this.btnClosebookmarks = new System.Windows.Forms.Button();
            this.lstBookmarks = new System.Windows.Forms.ListBox();
            this.cmboCategories = new System.Windows.Forms.ComboBox();
            this.openScriptFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.fbdFolders = new System.Windows.Forms.FolderBrowserDialog();
            this.openSessionDilog = new System.Windows.Forms.OpenFileDialog();
            this.saveSessionDialog = new System.Windows.Forms.SaveFileDialog();
            this.grpHistory = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lstVisitedSites = new System.Windows.Forms.ListBox();
            this.cmbDateTime = new System.Windows.Forms.ComboBox();
            this.HBrowser = new AxSHDocVw.AxWebBrowser();
            this.tmrLoadingTime = new WareForms.WareTimer(this.components);
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            this.tlbMain.SuspendLayout();
            this.stbStatusBar.SuspendLayout();
            this.mstrpMainMenu.SuspendLayout();
            this.grpBoxBookMarks.SuspendLayout();
            this.grpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(694, 256);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.Browser);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(686, 230);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // Browser
            // 
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Enabled = true;
            this.Browser.Location = new System.Drawing.Point(3, 3);
            this.Browser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("Browser.OcxState")));
            this.Browser.Size = new System.Drawing.Size(680, 224);
            this.Browser.TabIndex = 0;
            this.Browser.UseWaitCursor = true;
            this.Browser.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Browser_PreviewKeyDown);
            this.Browser.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(this.Browser_NewWindow2);
            this.Browser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.Browser_BeforeNavigate2);
            this.Browser.ProgressChange += new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(this.Browser_ProgressChange);
            this.Browser.StatusTextChange += new AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEventHandler(this.Browser_StatusTextChange);
            this.Browser.TitleChange += new AxSHDocVw.DWebBrowserEvents2_TitleChangeEventHandler(this.Browser_TitleChange);
            this.Browser.UpdatePageStatus += new AxSHDocVw.DWebBrowserEvents2_UpdatePageStatusEventHandler(this.Browser_UpdatePageStatus);
            this.Browser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.Browser_DocumentComplete);
            this.Browser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.Browser_NavigateComplete2);
            // 
            // tlbMain
            // 
            this.tlbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBack,
            this.btnForward,
            this.btnHome,
            this.btnStop,
            this.btnRefresh,
            this.toolStripDropDownButton1,
            this.brnRemoveTab,
            this.txtUrl,
            this.btnGo,
            this.txtSearch,
            this.cmboSearchEngines,
            this.btnSearch});
            this.tlbMain.Location = new System.Drawing.Point(0, 24);
            this.tlbMain.Name = "tlbMain";
            this.tlbMain.Size = new System.Drawing.Size(694, 25);
            this.tlbMain.TabIndex = 2;
            // 
            // btnBack
            // 
            this.btnBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(23, 22);
            this.btnBack.Text = "toolStripButton1";
            this.btnBack.ToolTipText = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnForward
            // 
            this.btnForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnForward.Image = ((System.Drawing.Image)(resources.GetObject("btnForward.Image")));
            this.btnForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(23, 22);
            this.btnForward.ToolTipText = "Forward";
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // btnHome
            // 
            this.btnHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHome.Image = ((System.Drawing.Image)(resources.GetObject("btnHome.Image")));
            this.btnHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(23, 22);
            this.btnHome.ToolTipText = "Home";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnStop
            // 
            this.btnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(23, 22);
            this.btnStop.ToolTipText = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 22);
            this.btnRefresh.ToolTipText = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTabToolStripMenuItem,
            this.newWindowToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownButton1.ToolTipText = "Open New Tab or Window";
            // 
            // newTabToolStripMenuItem
            // 
            this.newTabToolStripMenuItem.Name = "newTabToolStripMenuItem";
            this.newTabToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.newTabToolStripMenuItem.Text = "New Tab";
            this.newTabToolStripMenuItem.Click += new System.EventHandler(this.newTabToolStripMenuItem_Click);
            // 
            // newWindowToolStripMenuItem
            // 
            this.newWindowToolStripMenuItem.Name = "newWindowToolStripMenuItem";
            this.newWindowToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.newWindowToolStripMenuItem.Text = "New Window";
            this.newWindowToolStripMenuItem.Click += new System.EventHandler(this.newWindowToolStripMenuItem_Click);
            // 
            // brnRemoveTab
            // 
            this.brnRemoveTab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.brnRemoveTab.Image = ((System.Drawing.Image)(resources.GetObject("brnRemoveTab.Image")));
            this.brnRemoveTab.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.brnRemoveTab.Name = "brnRemoveTab";
            this.brnRemoveTab.Size = new System.Drawing.Size(23, 22);
            this.brnRemoveTab.ToolTipText = "Remove Selected Tab";
            this.brnRemoveTab.Click += new System.EventHandler(this.brnRemoveTab_Click);
            // 
            // txtUrl
            // 
            this.txtUrl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(200, 25);
            this.txtUrl.TextBox.MinimumSize = this.txtUrl.Size;
            this.txtUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUrl_KeyDown);
            // 
            // btnGo
            // 
            this.btnGo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGo.Image = ((System.Drawing.Image)(resources.GetObject("btnGo.Image")));
            this.btnGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(23, 22);
            this.btnGo.ToolTipText = "Go";
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(100, 25);
            this.txtSearch.TextBox.MinimumSize = this.txtSearch.Size;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // cmboSearchEngines
            // 
            this.cmboSearchEngines.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboSearchEngines.Name = "cmboSearchEngines";
            this.cmboSearchEngines.Size = new System.Drawing.Size(121, 25);
            this.cmboSearchEngines.TextUpdate += new System.EventHandler(this.cmboSearchEngines_TextUpdate);
            this.cmboSearchEngines.DropDownClosed += new System.EventHandler(this.cmboSearchEngines_DropDownClosed);
            this.cmboSearchEngines.TextChanged += new System.EventHandler(this.cmboSearchEngines_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(23, 22);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // stbStatusBar
            // 
            this.stbStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StbLblStatusBarText,
            this.stbProgressBar,
            this.tlbLoadedTime});
            this.stbStatusBar.Location = new System.Drawing.Point(0, 305);
            this.stbStatusBar.Name = "stbStatusBar";
            this.stbStatusBar.Size = new System.Drawing.Size(694, 22);
            this.stbStatusBar.TabIndex = 3;
            this.stbStatusBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.stbStatusBar_ItemClicked);
            // 
            // StbLblStatusBarText
            // 
            this.StbLblStatusBarText.Name = "StbLblStatusBarText";
            this.StbLblStatusBarText.Size = new System.Drawing.Size(580, 17);
            this.StbLblStatusBarText.Spring = true;
            this.StbLblStatusBarText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stbProgressBar
            // 
            this.stbProgressBar.Name = "stbProgressBar";
            this.stbProgressBar.Size = new System.Drawing.Size(100, 16);
            this.stbProgressBar.Visible = false;
            // 
            // tlbLoadedTime
            // 
            this.tlbLoadedTime.Name = "tlbLoadedTime";
            this.tlbLoadedTime.Size = new System.Drawing.Size(99, 17);
            this.tlbLoadedTime.Text = "Loaded in  Seconds";
            // 
            // mstrpMainMenu
            // 
            this.mstrpMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mstrpMainMenu.Location = new System.Drawing.Point(0, 0);
            this.mstrpMainMenu.Name = "mstrpMainMenu";
            this.mstrpMainMenu.Size = new System.Drawing.Size(694, 24);
            this.mstrpMainMenu.TabIndex = 4;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.printToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.closeWindowToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTabToolStripMenuItem1,
            this.newWndowToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newToolStripMenuItem.Text = "New";
            // 
            // newTabToolStripMenuItem1
            // 
            this.newTabToolStripMenuItem1.Name = "newTabToolStripMenuItem1";
            this.newTabToolStripMenuItem1.Size = new System.Drawing.Size(147, 22);
            this.newTabToolStripMenuItem1.Text = "New Tab";
            this.newTabToolStripMenuItem1.Click += new System.EventHandler(this.newTabToolStripMenuItem1_Click);
            // 
            // newWndowToolStripMenuItem
            // 
            this.newWndowToolStripMenuItem.Name = "newWndowToolStripMenuItem";
            this.newWndowToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.newWndowToolStripMenuItem.Text = "New Window";
            this.newWndowToolStripMenuItem.Click += new System.EventHandler(this.newWndowToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // closeWindowToolStripMenuItem
            // 
            this.closeWindowToolStripMenuItem.Name = "closeWindowToolStripMenuItem";
            this.closeWindowToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.closeWindowToolStripMenuItem.Text = "Close Window";
            this.closeWindowToolStripMenuItem.Click += new System.EventHandler(this.closeWindowToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchEnginesToolStripMenuItem,
            this.scriptsToolStripMenuItem,
            this.sessionManagerToolStripMenuItem,
            this.siteBlockingToolStripMenuItem,
            this.panelsToolStripMenuItem,
            this.bookmarksToolStripMenuItem,
            this.showHistoryToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // searchEnginesToolStripMenuItem
            // 
            this.searchEnginesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installSearchEningrToolStripMenuItem,
            this.exportSearchEnginesToolStripMenuItem,
            this.editSearchEnginesToolStripMenuItem});
            this.searchEnginesToolStripMenuItem.Name = "searchEnginesToolStripMenuItem";
            this.searchEnginesToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.searchEnginesToolStripMenuItem.Text = "Search Engines";
            // 
            // installSearchEningrToolStripMenuItem
            // 
            this.installSearchEningrToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installIncludedToolStripMenuItem,
            this.installANewToolStripMenuItem});
            this.installSearchEningrToolStripMenuItem.Name = "installSearchEningrToolStripMenuItem";
            this.installSearchEningrToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.installSearchEningrToolStripMenuItem.Text = "Install Search Eninge";
            // 
            // installIncludedToolStripMenuItem
            // 
            this.installIncludedToolStripMenuItem.Name = "installIncludedToolStripMenuItem";
            this.installIncludedToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.installIncludedToolStripMenuItem.Text = "Install included";
            this.installIncludedToolStripMenuItem.Click += new System.EventHandler(this.installIncludedToolStripMenuItem_Click);
            // 
            // installANewToolStripMenuItem
            // 
            this.installANewToolStripMenuItem.Name = "installANewToolStripMenuItem";
            this.installANewToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.installANewToolStripMenuItem.Text = "Install a new";
            this.installANewToolStripMenuItem.Click += new System.EventHandler(this.installANewToolStripMenuItem_Click);
            // 
            // exportSearchEnginesToolStripMenuItem
            // 
            this.exportSearchEnginesToolStripMenuItem.Name = "exportSearchEnginesToolStripMenuItem";
            this.exportSearchEnginesToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.exportSearchEnginesToolStripMenuItem.Text = "Export Search Engines";
            this.exportSearchEnginesToolStripMenuItem.Click += new System.EventHandler(this.exportSearchEnginesToolStripMenuItem_Click);
            // 
            // editSearchEnginesToolStripMenuItem
            // 
            this.editSearchEnginesToolStripMenuItem.Name = "editSearchEnginesToolStripMenuItem";
            this.editSearchEnginesToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.editSearchEnginesToolStripMenuItem.Text = "Edit Search Engines";
            this.editSearchEnginesToolStripMenuItem.Click += new System.EventHandler(this.editSearchEnginesToolStripMenuItem_Click);
            // 
            // scriptsToolStripMenuItem
            // 
            this.scriptsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installIncludedToolStripMenuItem1,
            this.installNewToolStripMenuItem,
            this.backupScriptsToolStripMenuItem});
            this.scriptsToolStripMenuItem.Name = "scriptsToolStripMenuItem";
            this.scriptsToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.scriptsToolStripMenuItem.Text = "Scripts";
            // 
            // installIncludedToolStripMenuItem1
            // 
            this.installIncludedToolStripMenuItem1.Name = "installIncludedToolStripMenuItem1";
            this.installIncludedToolStripMenuItem1.Size = new System.Drawing.Size(158, 22);
            this.installIncludedToolStripMenuItem1.Text = "Install Included";
            this.installIncludedToolStripMenuItem1.Click += new System.EventHandler(this.installIncludedToolStripMenuItem1_Click);
            // 
            // installNewToolStripMenuItem
            // 
            this.installNewToolStripMenuItem.Name = "installNewToolStripMenuItem";
            this.installNewToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.installNewToolStripMenuItem.Text = "Install New";
            this.installNewToolStripMenuItem.Click += new System.EventHandler(this.installNewToolStripMenuItem_Click);
            // 
            // backupScriptsToolStripMenuItem
            // 
            this.backupScriptsToolStripMenuItem.Name = "backupScriptsToolStripMenuItem";
            this.backupScriptsToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.backupScriptsToolStripMenuItem.Text = "Backup Scripts";
            this.backupScriptsToolStripMenuItem.Click += new System.EventHandler(this.backupScriptsToolStripMenuItem_Click);
            // 
            // sessionManagerToolStripMenuItem
            // 
            this.sessionManagerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.navigatePreviousSassionToolStripMenuItem,
            this.saveSessionAsToolStripMenuItem,
            this.loadASessionToolStripMenuItem});
            this.sessionManagerToolStripMenuItem.Name = "sessionManagerToolStripMenuItem";
            this.sessionManagerToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.sessionManagerToolStripMenuItem.Text = "Session manager";
            // 
            // navigatePreviousSassionToolStripMenuItem
            // 
            this.navigatePreviousSassionToolStripMenuItem.Name = "navigatePreviousSassionToolStripMenuItem";
            this.navigatePreviousSassionToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.navigatePreviousSassionToolStripMenuItem.Text = "Navigate Previous Session";
            this.navigatePreviousSassionToolStripMenuItem.Click += new System.EventHandler(this.navigatePreviousSassionToolStripMenuItem_Click);
            // 
            // saveSessionAsToolStripMenuItem
            // 
            this.saveSessionAsToolStripMenuItem.Name = "saveSessionAsToolStripMenuItem";
            this.saveSessionAsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.saveSessionAsToolStripMenuItem.Text = "Save Session As";
            this.saveSessionAsToolStripMenuItem.Click += new System.EventHandler(this.saveSessionAsToolStripMenuItem_Click);
            // 
            // loadASessionToolStripMenuItem
            // 
            this.loadASessionToolStripMenuItem.Name = "loadASessionToolStripMenuItem";
            this.loadASessionToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.loadASessionToolStripMenuItem.Text = "Load a Session";
            this.loadASessionToolStripMenuItem.Click += new System.EventHandler(this.loadASessionToolStripMenuItem_Click);
            // 
            // siteBlockingToolStripMenuItem
            // 
            this.siteBlockingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editBlockedSitesListToolStripMenuItem,
            this.editAllowedSitesListToolStripMenuItem});
            this.siteBlockingToolStripMenuItem.Name = "siteBlockingToolStripMenuItem";
            this.siteBlockingToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.siteBlockingToolStripMenuItem.Text = "Site Blocking";
            // 
            // editBlockedSitesListToolStripMenuItem
            // 
            this.editBlockedSitesListToolStripMenuItem.Name = "editBlockedSitesListToolStripMenuItem";
            this.editBlockedSitesListToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.editBlockedSitesListToolStripMenuItem.Text = "Edit Blocked Sites List";
            this.editBlockedSitesListToolStripMenuItem.Click += new System.EventHandler(this.editBlockedSitesListToolStripMenuItem_Click);
            // 
            // editAllowedSitesListToolStripMenuItem
            // 
            this.editAllowedSitesListToolStripMenuItem.Name = "editAllowedSitesListToolStripMenuItem";
            this.editAllowedSitesListToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.editAllowedSitesListToolStripMenuItem.Text = "Edit Allowed Sites List";
            this.editAllowedSitesListToolStripMenuItem.Click += new System.EventHandler(this.editAllowedSitesListToolStripMenuItem_Click);
            // 
            // panelsToolStripMenuItem
            // 
            this.panelsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showBookmarksToolStripMenuItem,
            this.showHistoryPanelToolStripMenuItem});
            this.panelsToolStripMenuItem.Name = "panelsToolStripMenuItem";
            this.panelsToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.panelsToolStripMenuItem.Text = " Panels";
            // 
            // showBookmarksToolStripMenuItem
            // 
            this.showBookmarksToolStripMenuItem.Name = "showBookmarksToolStripMenuItem";
            this.showBookmarksToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.showBookmarksToolStripMenuItem.Text = "Show Bookmarks";
            this.showBookmarksToolStripMenuItem.Click += new System.EventHandler(this.showBookmarksToolStripMenuItem_Click);
            // 
            // showHistoryPanelToolStripMenuItem
            // 
            this.showHistoryPanelToolStripMenuItem.Name = "showHistoryPanelToolStripMenuItem";
            this.showHistoryPanelToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.showHistoryPanelToolStripMenuItem.Text = "Show History Panel";
            this.showHistoryPanelToolStripMenuItem.Click += new System.EventHandler(this.showHistoryPanelToolStripMenuItem_Click);
            // 
            // bookmarksToolStripMenuItem
            // 
            this.bookmarksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBookmarkToolStripMenuItem,
            this.editBookMarksToolStripMenuItem});
            this.bookmarksToolStripMenuItem.Name = "bookmarksToolStripMenuItem";
            this.bookmarksToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.bookmarksToolStripMenuItem.Text = "Bookmarks";
            // 
            // addBookmarkToolStripMenuItem
            // 
            this.addBookmarkToolStripMenuItem.Name = "addBookmarkToolStripMenuItem";
            this.addBookmarkToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.addBookmarkToolStripMenuItem.Text = "Add bookmark";
            this.addBookmarkToolStripMenuItem.Click += new System.EventHandler(this.addBookmarkToolStripMenuItem_Click);
            // 
            // editBookMarksToolStripMenuItem
            // 
            this.editBookMarksToolStripMenuItem.Name = "editBookMarksToolStripMenuItem";
            this.editBookMarksToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.editBookMarksToolStripMenuItem.Text = "Edit BookMarks";
            this.editBookMarksToolStripMenuItem.Click += new System.EventHandler(this.editBookMarksToolStripMenuItem_Click);
            // 
            // showHistoryToolStripMenuItem
            // 
            this.showHistoryToolStripMenuItem.Name = "showHistoryToolStripMenuItem";
            this.showHistoryToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.showHistoryToolStripMenuItem.Text = "Show History";
            this.showHistoryToolStripMenuItem.Click += new System.EventHandler(this.showHistoryToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visitTrackerDogsHomeToolStripMenuItem,
            this.sendFeedbackToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // visitTrackerDogsHomeToolStripMenuItem
            // 
            this.visitTrackerDogsHomeToolStripMenuItem.Name = "visitTrackerDogsHomeToolStripMenuItem";
            this.visitTrackerDogsHomeToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.visitTrackerDogsHomeToolStripMenuItem.Text = "Visit Tracker Dog\'s Home";
            this.visitTrackerDogsHomeToolStripMenuItem.Click += new System.EventHandler(this.visitTrackerDogsHomeToolStripMenuItem_Click);
            // 
            // sendFeedbackToolStripMenuItem
            // 
            this.sendFeedbackToolStripMenuItem.Name = "sendFeedbackToolStripMenuItem";
            this.sendFeedbackToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.sendFeedbackToolStripMenuItem.Text = "Send Feedback";
            this.sendFeedbackToolStripMenuItem.Click += new System.EventHandler(this.sendFeedbackToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // grpBoxBookMarks
            // 
            this.grpBoxBookMarks.Controls.Add(this.btnClosebookmarks);
            this.grpBoxBookMarks.Controls.Add(this.lstBookmarks);
            this.grpBoxBookMarks.Controls.Add(this.cmboCategories);
            this.grpBoxBookMarks.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpBoxBookMarks.Location = new System.Drawing.Point(0, 49);
            this.grpBoxBookMarks.Name = "grpBoxBookMarks";
            this.grpBoxBookMarks.Size = new System.Drawing.Size(200, 256);
            this.grpBoxBookMarks.TabIndex = 6;
            this.grpBoxBookMarks.TabStop = false;
            this.grpBoxBookMarks.Visible = false;
            // 
            // btnClosebookmarks
            // 
            this.btnClosebookmarks.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClosebookmarks.Location = new System.Drawing.Point(3, 230);
            this.btnClosebookmarks.Name = "btnClosebookmarks";
            this.btnClosebookmarks.Size = new System.Drawing.Size(194, 23);
            this.btnClosebookmarks.TabIndex = 2;
            this.btnClosebookmarks.Text = "Close";
            this.btnClosebookmarks.UseVisualStyleBackColor = true;
            this.btnClosebookmarks.Click += new System.EventHandler(this.btnClosebookmarks_Click);
            // 
            // lstBookmarks
            // 
            this.lstBookmarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstBookmarks.FormattingEnabled = true;
            this.lstBookmarks.Location = new System.Drawing.Point(3, 37);
            this.lstBookmarks.Name = "lstBookmarks";
            this.lstBookmarks.Size = new System.Drawing.Size(194, 212);
            this.lstBookmarks.TabIndex = 1;
            this.lstBookmarks.Click += new System.EventHandler(this.lstBookmarks_Click);
            // 
            // cmboCategories
            // 
            this.cmboCategories.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmboCategories.FormattingEnabled = true;
            this.cmboCategories.Location = new System.Drawing.Point(3, 16);
            this.cmboCategories.Name = "cmboCategories";
            this.cmboCategories.Size = new System.Drawing.Size(194, 21);
            this.cmboCategories.TabIndex = 0;
            this.cmboCategories.TextChanged += new System.EventHandler(this.cmboCategories_SelectedIndexChanged);
            this.cmboCategories.DropDownClosed += new System.EventHandler(this.cmboCategories_DropDownClosed);
            // 
            // openScriptFileDialog
            // 
            this.openScriptFileDialog.FileName = "openFileDialog1";
            // 
            // openSessionDilog
            // 
            this.openSessionDilog.FileName = "openFileDialog1";
            // 
            // grpHistory
            // 
            this.grpHistory.Controls.Add(this.btnClear);
            this.grpHistory.Controls.Add(this.button1);
            this.grpHistory.Controls.Add(this.lstVisitedSites);
            this.grpHistory.Controls.Add(this.cmbDateTime);
            this.grpHistory.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpHistory.Location = new System.Drawing.Point(200, 49);
            this.grpHistory.Name = "grpHistory";
            this.grpHistory.Size = new System.Drawing.Size(200, 256);
            this.grpHistory.TabIndex = 7;
            this.grpHistory.TabStop = false;
            this.grpHistory.Visible = false;
            this.grpHistory.VisibleChanged += new System.EventHandler(this.grpHistory_VisibleChanged);
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClear.Location = new System.Drawing.Point(3, 207);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(194, 23);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Location = new System.Drawing.Point(3, 230);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(194, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lstVisitedSites
            // 
            this.lstVisitedSites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVisitedSites.FormattingEnabled = true;
            this.lstVisitedSites.Location = new System.Drawing.Point(3, 37);
            this.lstVisitedSites.Name = "lstVisitedSites";
            this.lstVisitedSites.Size = new System.Drawing.Size(194, 212);
            this.lstVisitedSites.TabIndex = 1;
            this.lstVisitedSites.Click += new System.EventHandler(this.lstVisitedSites_Click);
            // 
            // cmbDateTime
            // 
            this.cmbDateTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbDateTime.FormattingEnabled = true;
            this.cmbDateTime.Location = new System.Drawing.Point(3, 16);
            this.cmbDateTime.Name = "cmbDateTime";
            this.cmbDateTime.Size = new System.Drawing.Size(194, 21);
            this.cmbDateTime.TabIndex = 0;
            this.cmbDateTime.TextChanged += new System.EventHandler(this.cmbDateTime_TextChanged);
            // 
            // HBrowser
            // 
            this.HBrowser.Enabled = true;
            this.HBrowser.Location = new System.Drawing.Point(503, 4);
            this.HBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("HBrowser.OcxState")));
            this.HBrowser.Size = new System.Drawing.Size(300, 150);
            this.HBrowser.TabIndex = 8;
            this.HBrowser.Visible = false;
            this.HBrowser.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(this.HBrowser_NewWindow2);
            this.HBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.HBrowser_NavigateComplete2);
            // 
            // tmrLoadingTime
            // 
            this.tmrLoadingTime.Interval = 1000;
            this.tmrLoadingTime.Tick += new System.EventHandler(this.tmrLoadingTime_Tick);
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printPreviewToolStripMenuItem.Text = "Print Preview";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // webBrowser
            // 
            this.ClientSize = new System.Drawing.Size(694, 327);
            this.Controls.Add(this.grpHistory);
            this.Controls.Add(this.grpBoxBookMarks);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tlbMain);
            this.Controls.Add(this.stbStatusBar);
            this.Controls.Add(this.mstrpMainMenu);
            this.Controls.Add(this.HBrowser);
            this.MainMenuStrip = this.mstrpMainMenu;
            this.Name = "webBrowser";
            this.Text = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.webBrowser_FormClosed);
            this.Activated += new System.EventHandler(this.webBrowser_Activated);
            this.Load += new System.EventHandler(this.webBrowser_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            this.tlbMain.ResumeLayout(false);
            this.tlbMain.PerformLayout();
            this.stbStatusBar.ResumeLayout(false);
            this.stbStatusBar.PerformLayout();
            this.mstrpMainMenu.ResumeLayout(false);
            this.mstrpMainMenu.PerformLayout();
            this.grpBoxBookMarks.ResumeLayout(false);
            this.grpHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HBrowser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * Checks the main window's basic behaviour: the tables made at a first start, typed addresses with
 * Back and Forward, tabs, second windows, edit commands, help and About, the progress display and
 * pop-ups. Each test drives the window through its fields and handlers by name and uses WaitFor to
 * wait on the selected browser's address.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxSHDocVw;
using HydrobaseSDK;
using Xunit;

namespace Tracker_Dog.Tests
{
    public class WindowTests : BrowserTest
    {
        [Fact]
        public void Start_opens_the_window_and_makes_the_tables_in_the_data_folder()
        {
            webBrowser window = Start();

            Assert.True(window.Visible);
            // The database path must lie under the test's XDG_CONFIG_HOME folder, which shows that
            // the data folder is chosen from that variable.
            Assert.StartsWith(dataHome, SDKBase.DataBasePath);
            foreach (string table in new[] { "SeachEngines.hbt", "options.hbt", "blockedSites.hbt", "allowedSites.hbt", "bookmarks.hbt", "history.hbt" })
            {
                Assert.True(File.Exists(Table(table)), table);
            }
            // The columns are expected in the order of webBrowser.optionsTag, the same order in
            // which SetOptions and the options editor write a row.
            Assert.Equal(webBrowser.optionsTag, Read(Table("options.hbt")).Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
        }

        [Fact]
        public void Typed_address_navigates_and_Back_Forward_return()
        {
            webBrowser window = Start();
            Visit(window, "http://first.example/");
            Visit(window, "http://second.example/");

            // After a visit, the title is expected to be the program name, a dash and the address,
            // and the tab caption is expected to be the address.
            Assert.Equal(webBrowser.dbname + " - http://second.example/", window.Text);
            Assert.Equal("http://second.example/", window.tabControl1.SelectedTab.Text);
            Assert.Equal("Done", window.StbLblStatusBarText.Text);
            Click(window, "btnBack");
            WaitFor(() => window.Selectedbrowser.LocationURL == "http://first.example/");
            Assert.Equal("http://first.example/", Field<ToolStripTextBox>(window, "txtUrl").Text);
            Click(window, "btnForward");
            WaitFor(() => window.Selectedbrowser.LocationURL == "http://second.example/");
        }

        [Fact]
        public void New_tab_navigates_on_its_own_and_the_address_box_follows_the_selected_tab()
        {
            webBrowser window = Start();
            Visit(window, "http://first.example/");
            Click(window, "newTabToolStripMenuItem1");
            Assert.Equal(2, window.tabControl1.TabCount);

            // Selecting tab 1 before Visit makes the address box and Enter act on the new tab's
            // browser, while tab 0 keeps its own address.
            window.tabControl1.SelectedIndex = 1;
            Visit(window, "http://second.example/");
            Assert.Equal("http://first.example/", ((AxWebBrowser)window.tabControl1.TabPages[0].Controls[0]).LocationURL);
            window.tabControl1.SelectedIndex = 0;
            // DoEvents lets the tab change be handled before the address box is read for the first
            // tab's address.
            Application.DoEvents();
            Assert.Equal("http://first.example/", Field<ToolStripTextBox>(window, "txtUrl").Text);

            // The browser is kept before the tab is removed so that its disposal can be checked.
            // The tab that remains must stay visible and still navigate.
            Control removed = window.tabControl1.SelectedTab.Controls[0];
            Click(window, "brnRemoveTab");
            Assert.Equal(1, window.tabControl1.TabCount);
            Assert.True(removed.IsDisposed);
            Assert.True(window.tabControl1.SelectedTab.Visible);
            Visit(window, "http://third.example/");
            Assert.Equal("http://third.example/", ((AxWebBrowser)window.tabControl1.SelectedTab.Controls[0]).LocationURL);
        }

        [Fact]
        public void New_Window_opens_a_second_main_window_that_Close_Window_closes()
        {
            webBrowser window = Start();
            Click(window, "newWndowToolStripMenuItem");
            // Opened returns the last webBrowser in OpenForms, which is the window just opened by
            // the click.
            webBrowser second = Opened<webBrowser>();
            Assert.NotSame(window, second);
            Assert.True(second.Visible);

            Click(second, "closeWindowToolStripMenuItem");
            Assert.Single(Application.OpenForms.OfType<webBrowser>());
        }

        [Fact]
        public void Edit_commands_go_to_the_renderer()
        {
            webBrowser window = Start();
            Click(window, "copyToolStripMenuItem");
            // The status bar is expected to name the command that Copy sent.
            Assert.Equal("OLECMDID_COPY", window.StbLblStatusBarText.Text);
        }

        [Fact]
        public void Help_visits_home_and_About_shows_name_and_version()
        {
            webBrowser window = Start();
            Click(window, "visitTrackerDogsHomeToolStripMenuItem");
            WaitFor(() => window.Selectedbrowser.LocationURL == "http://browser-home.example/");

            Click(window, "aboutToolStripMenuItem");
            AboutBox about = Opened<AboutBox>();
            Assert.Equal(webBrowser.dbname, Field<Label>(about, "lblProduct").Text);
            // The version label only has to contain the number, so the rest of its wording may
            // differ.
            Assert.Contains("1.0.0", Field<Label>(about, "lblVersion").Text);
        }

        [Fact]
        public void A_completed_page_hides_the_progress_bar_and_shows_the_loading_time()
        {
            webBrowser window = Start();
            Visit(window, "http://first.example/");

            Assert.False(Field<ToolStripProgressBar>(window, "stbProgressBar").Visible);
            // The expected text has no space before Seconds and a whole count of zero for this
            // quick load.
            Assert.Equal("Loaded in 0Seconds", window.tlbLoadedTime.Text);
        }

        [Fact]
        public void A_pop_up_opens_a_new_window_or_with_open_in_tab_a_new_tab()
        {
            webBrowser window = Start();
            // A pop-up event is built with a null target. After the handler runs, ppDisp must hold
            // the new window's browser, or, with openinfNewTab on, the browser of the tab that was
            // added.
            DWebBrowserEvents2_NewWindow2Event popup = new DWebBrowserEvents2_NewWindow2Event(null);
            Call(window, "Browser_NewWindow2", window.Browser, popup);
            webBrowser second = Opened<webBrowser>();
            Assert.NotSame(window, second);
            Assert.Same(second.Browser, popup.ppDisp);

            window.openinfNewTab = true;
            popup = new DWebBrowserEvents2_NewWindow2Event(null);
            Call(window, "Browser_NewWindow2", window.Browser, popup);
            Assert.Equal(2, window.tabControl1.TabCount);
            Assert.Same(window.tabControl1.TabPages[1].Controls[0], popup.ppDisp);
        }
    }
}

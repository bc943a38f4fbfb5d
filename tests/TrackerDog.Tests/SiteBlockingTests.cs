/*
 * Checks the site blocker. A blocked address is expected to be stopped in the visible browser and
 * in the hidden HBrowser, with no tab opened for it. Removing the entry allows the address again,
 * and an allowed entry is expected to win over a wider blocked one.
 */
using AxSHDocVw;
using Xunit;

namespace Tracker_Dog.Tests
{
    public class SiteBlockingTests : BrowserTest
    {
        [Fact]
        public void With_the_blocker_on_a_blocked_site_is_not_reached()
        {
            Start().Dispose();
            SetOptions(false, "", true, false, false);
            webBrowser window = Start();
            window.sitechecker.BlockSite("ads", "ads.example", "");

            // Navigate is called directly rather than through Visit, because this page must never
            // load. Settle then waits a fixed time, after which the empty address and hBrowStopped
            // show that the navigation was cancelled.
            window.Selectedbrowser.Navigate("http://ads.example/banner");
            Settle();
            Assert.Equal("", window.Selectedbrowser.LocationURL);
            Assert.True(window.hBrowStopped);

            window.sitechecker.RemoveSite("ads", "ads.example", "");
            Assert.True(window.sitechecker.CheckSiteIfallowed("http://ads.example/banner"));
            Assert.Empty(Read(Table("blockedSites.hbt")).Rows);
        }

        [Fact]
        public void With_tabs_on_a_blocked_address_of_the_hidden_browser_opens_in_no_tab()
        {
            Start().Dispose();
            SetOptions(true, "", true, false, false);
            webBrowser window = Start();
            window.sitechecker.BlockSite("ads", "ads.example", "");
            window.addNewTab();

            AxWebBrowser hidden = Field<AxWebBrowser>(window, "HBrowser");
            hidden.Navigate("http://ads.example/popup");
            WaitFor(() => hidden.LocationURL == "http://ads.example/popup");
            Settle();
            // The tab count stays at the two tabs made above, and the new tab's browser keeps an
            // empty address, so the blocked address opened nowhere.
            Assert.Equal(2, window.tabControl1.TabCount);
            Assert.Equal("", ((AxWebBrowser)window.tabControl1.TabPages[1].Controls[0]).LocationURL);
        }

        [Fact]
        public void The_allowed_list_wins_over_the_blocked_list()
        {
            Start().Dispose();
            siteBlocking blocker = new siteBlocking();
            blocker.LoadList();
            // The blocked entry "example" also matches the allowed address. Seeing that address
            // pass while the other one is refused shows that the allowed list wins.
            blocker.BlockSite("all", "example", "");
            System.Data.DataTable allowed = Read(Table("allowedSites.hbt"));
            allowed.Rows.Add("good", "good.example", "");
            allowed.DataSet.WriteXml(Table("allowedSites.hbt"), System.Data.XmlWriteMode.WriteSchema);

            Assert.True(blocker.CheckSiteIfallowed("http://good.example/page"));
            Assert.False(blocker.CheckSiteIfallowed("http://bad.example/"));
        }
    }
}

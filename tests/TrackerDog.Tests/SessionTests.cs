/*
 * Checks saving the open tabs as a named session, loading it into another window, and reopening
 * the previous session at start. Addresses takes each tab's first control as its browser, so every
 * tab must hold one. The tests start twice because the profile folder where sessions are kept is
 * found only from the second start.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxSHDocVw;
using WareForms;
using Xunit;

namespace Tracker_Dog.Tests
{
    public class SessionTests : BrowserTest
    {
        static readonly string[] pages = { "http://one.example/", "http://two.example/", "http://three.example/" };

        static string[] Addresses(webBrowser window)
        {
            return window.tabControl1.TabPages.Cast<TabPage>().Select(p => ((AxWebBrowser)p.Controls[0]).LocationURL).ToArray();
        }

        static void OpenPages(webBrowser window, int count)
        {
            Visit(window, pages[0]);
            for (int i = 1; i < count; i++)
            {
                window.addNewTab(pages[i]);
                // The lambda captures the loop variable i. The wait ends before the next pass
                // changes i, so each pass waits for its own page.
                WaitFor(() => window.Selectedbrowser.LocationURL == pages[i]);
            }
        }

        [Fact]
        public void A_saved_session_of_three_tabs_loads_into_three_tabs()
        {
            webBrowser window = StartAgain();
            OpenPages(window, 3);
            Click(window, "saveSessionAsToolStripMenuItem");
            WareInputBox input = Field<WareInputBox>(window, "inputbox");
            input.Controls.OfType<TextBox>().Single().Text = "work";
            input.btnOk.PerformClick();
            Assert.True(File.Exists(Program.MozillaControlProfileFolder + "\\work.session"));
            // A second save under another name is expected to hold all three tabs as three rows.
            Click(window, "saveSessionAsToolStripMenuItem");
            input = Field<WareInputBox>(window, "inputbox");
            input.Controls.OfType<TextBox>().Single().Text = "more";
            input.btnOk.PerformClick();
            Assert.Equal(3, Read(Program.MozillaControlProfileFolder + "\\more.session").Rows.Count);

            Click(window, "newWindowToolStripMenuItem");
            webBrowser second = Opened<webBrowser>();
            AnswerNextDialog(Program.MozillaControlProfileFolder + "/work.session");
            Click(second, "loadASessionToolStripMenuItem");
            WaitFor(() => Addresses(second).SequenceEqual(pages));
        }

        [Fact]
        public void With_the_option_on_the_previous_session_reopens_at_start()
        {
            StartAgain().Dispose();
            SetOptions(false, "", false, false, true);
            webBrowser window = Start();
            OpenPages(window, 2);
            // The session is stored by hand before the window is disposed, so the next start can
            // find the two addresses.
            webBrowser.SessionMgr.AddSiteRange(window);
            webBrowser.SessionMgr.SaveSession();
            window.Dispose();

            webBrowser next = Start();
            WaitFor(() => Addresses(next).SequenceEqual(pages.Take(2)));
        }
    }
}

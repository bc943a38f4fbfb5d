/*
 * Checks Program.errorreporting: each report is expected in the bug-track file. With the
 * previous-session option on, the open tabs are also expected to be stored as the session. Each
 * test starts twice first, because the profile folder that holds the session file is found only
 * from the second start.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using HydrobaseSDK;
using Xunit;

namespace Tracker_Dog.Tests
{
    public class ErrorReportingTests : BrowserTest
    {
        [Fact]
        public void A_report_is_recorded_and_with_the_option_on_the_open_tabs_become_the_previous_session()
        {
            StartAgain().Dispose();
            // Only the last argument, previousSession, is on. Open in tab, blocker and scripts are
            // off, and the engine is left empty.
            SetOptions(false, "", false, false, true);
            webBrowser window = Start();
            Visit(window, "http://one.example/");
            window.addNewTab("http://two.example/");
            WaitFor(() => window.Selectedbrowser.LocationURL == "http://two.example/");

            Program.errorreporting(new InvalidOperationException("reported on purpose"));

            Assert.Contains("reported on purpose", File.ReadAllText(HydroBugger.HydroBugger.BugTrackFile));
            Assert.Equal(new[] { "http://one.example/", "http://two.example/" },
                Read(Program.MozillaControlProfileFolder + "\\" + SessionManager.sessionfilename).Rows.Cast<DataRow>().Select(r => r["url"]));
        }

        [Fact]
        public void A_fault_met_while_storing_the_session_is_reported_without_storing_again()
        {
            StartAgain().Dispose();
            SetOptions(false, "", false, false, true);
            webBrowser window = Start();
            Visit(window, "http://one.example/");
            // This tab holds a label where a browser would be, which makes storing the session
            // meet a fault. Only the first tab's address is then expected in the session file.
            window.tabControl1.TabPages.Add("notes");
            window.tabControl1.TabPages[1].Controls.Add(new Label());

            Program.errorreporting(new InvalidOperationException("reported on purpose"));
            Assert.Equal(new[] { "http://one.example/" },
                Read(Program.MozillaControlProfileFolder + "\\" + SessionManager.sessionfilename).Rows.Cast<DataRow>().Select(r => r["url"]));

            // With the data folder deleted and the profile folder cleared, the second report has
            // nowhere to store a session. The last check looks for a session file built from the
            // empty profile path.
            Directory.Delete(SDKBase.DataBasePath, true);
            Program.MozillaControlProfileFolder = null;
            Program.errorreporting(new InvalidOperationException("reported with no data folder"));
            Assert.Contains("reported with no data folder", File.ReadAllText(HydroBugger.HydroBugger.BugTrackFile));
            Assert.False(File.Exists("\\" + SessionManager.sessionfilename));
        }
    }
}

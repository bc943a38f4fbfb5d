/*
 * Checks that a script placed in the Scripts folder is compiled by ScrablerCore and run at start.
 * It also checks that a script that does not compile is reported while the window still opens.
 */
using System.IO;
using Scrabler;
using Xunit;

namespace Tracker_Dog.Tests
{
    public class ScriptTests : BrowserTest
    {
        static webBrowser StartWithScript(string script)
        {
            StartAgain().Dispose();
            SetOptions(false, "", false, true, false);
            File.WriteAllText(webBrowser.ScriptPath + "\\test.script", script);
            // ScrablerCore.cp is static and shared by every test, so this guard adds the program's
            // assembly to its references only once.
            if (!ScrablerCore.cp.ReferencedAssemblies.Contains(typeof(webBrowser).Assembly.Location))
            {
                ScrablerCore.cp.ReferencedAssemblies.Add(typeof(webBrowser).Assembly.Location);
            }
            return Start();
        }

        [Fact]
        public void A_script_in_the_Scripts_folder_runs_at_start_with_the_named_parts()
        {
            // StatusBar, browserGui and Browser are expected to be defined constants, which
            // ReadScript replaces with the window's own parts before compiling.
            webBrowser window = StartWithScript("StatusBar.Items[0].Text = \"from a script\"; browserGui.Tag = Browser;");

            Assert.Equal("from a script", window.StbLblStatusBarText.Text);
            Assert.Same(window.Browser, window.Tag);
        }

        [Fact]
        public void A_script_that_does_not_compile_is_reported_and_the_window_starts()
        {
            // The bug-track file is deleted first, so the later check can only find this test's
            // report naming the script.
            File.Delete(HydroBugger.HydroBugger.BugTrackFile);
            webBrowser window = StartWithScript("this is not a statement");

            Assert.True(window.Visible);
            Assert.Contains("test.script", File.ReadAllText(HydroBugger.HydroBugger.BugTrackFile));
        }
    }
}

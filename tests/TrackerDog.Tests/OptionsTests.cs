/*
 * Checks that the options editor writes options.hbt so that a window opened later reads those
 * values. It also checks that a start cuts a table of several option rows down to its first row.
 */
using System.Windows.Forms;
using Xunit;

namespace Tracker_Dog.Tests
{
    public class OptionsTests : BrowserTest
    {
        [Fact]
        public void Options_saved_in_the_editor_are_read_by_a_new_window()
        {
            webBrowser window = StartWithAnEngine();
            Click(window, "optionsToolStripMenuItem");
            optionsForm editor = Opened<optionsForm>();
            // The five cells follow webBrowser.optionsTag: open in new tab, engine name, blocker,
            // scripts, previous session. Finder is the engine row added by StartWithAnEngine.
            Field<DataGridView>(editor, "Grid").Rows.Add("True", "Finder", "False", "False", "False");
            Click(editor, "btnOK");

            Click(window, "newWindowToolStripMenuItem");
            webBrowser second = Opened<webBrowser>();
            Assert.True(second.openinfNewTab);
            Assert.False(second.enabledsiteblocker);
            Assert.False(second.enable_scripts);
            Field<ToolStripTextBox>(second, "txtSearch").Text = "cats";
            Call(second, "txtSearch_KeyDown", second, new KeyEventArgs(Keys.Enter));
            WaitFor(() => second.Selectedbrowser.LocationURL == "http://find.example/?q=cats");
        }

        [Fact]
        public void A_start_keeps_only_the_first_options_row()
        {
            Start().Dispose();
            foreach (string engine in new[] { "First", "Second", "Third", "Fourth" })
            {
                // Each SetOptions call appends a row, so the table holds four rows before the next
                // start.
                SetOptions(false, engine, false, false, false);
            }
            Start();

            System.Data.DataTable options = Read(Table(webBrowser.optionstablename));
            Assert.Single(options.Rows);
            Assert.Equal("First", options.Rows[0][1]);
        }
    }
}

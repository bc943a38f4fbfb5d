/*
 * Checks a search with a stored engine, the keyword substitution that builds search addresses, and
 * exporting the engines table to a file and installing it back.
 */
using System.IO;
using System.Windows.Forms;
using HydrobaseSDK;
using Xunit;

namespace Tracker_Dog.Tests
{
    public class SearchTests : BrowserTest
    {
        [Fact]
        public void Search_with_the_picked_engine_navigates_to_its_address_with_the_words()
        {
            webBrowser window = StartWithAnEngine();

            Field<ToolStripComboBox>(window, "cmboSearchEngines").SelectedIndex = 0;
            Field<ToolStripTextBox>(window, "txtSearch").Text = "cats";
            Click(window, "btnSearch");
            WaitFor(() => window.Selectedbrowser.LocationURL == "http://find.example/?q=cats");
        }

        [Fact]
        public void ReplaceKeyword_puts_the_words_for_keyword_or_after_the_address()
        {
            TrackerDogCore core = new TrackerDogCore();
            // Each "keyword" in the template is replaced by the words. A template without it gets
            // the words appended, and a null template gives null.
            Assert.Equal("find?q=cats&also=cats", core.ReplaceKeyword("find?q=keyword&also=keyword", "cats"));
            Assert.Equal("find?q=cats", core.ReplaceKeyword("find?q=", "cats"));
            Assert.Null(core.ReplaceKeyword(null, "cats"));
        }

        [Fact]
        public void Exported_engines_are_installed_back_with_Install_a_new()
        {
            webBrowser window = StartWithAnEngine();
            string exported = Path.Combine(dataHome, "engines.hbt");
            // Both dialogs open in the test's data folder. AnswerNextDialog's timer types the full
            // path into the dialog once it finds one open.
            window.DialogSave.InitialDirectory = window.openFileDialog.InitialDirectory = dataHome;
            AnswerNextDialog(exported);
            Click(window, "exportSearchEnginesToolStripMenuItem");
            Assert.Equal("Finder", Read(exported).Rows[0]["Name"]);

            // The in-memory engines are cleared before the install, so the row read back from the
            // active table can only come from the exported file.
            window.engines.Tables[0].Rows.Clear();
            AnswerNextDialog(exported);
            Click(window, "installANewToolStripMenuItem");
            Assert.Equal("http://find.example/?q=keyword", Read(SDKBase.ActiveTablePath).Rows[0]["Searching_Url"]);
        }
    }
}

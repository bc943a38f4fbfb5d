using System.Windows.Forms;
using Xunit;

namespace Tracker_Dog.Tests
{
    public class OptionsTests : BrowserTest
    {
        [Fact]
        public void Options_saved_in_the_editor_are_read_by_a_new_window()
        {
            webBrowser window = Start();
            Click(window, "optionsToolStripMenuItem");
            optionsForm editor = Opened<optionsForm>();
            Field<DataGridView>(editor, "Grid").Rows.Add("True", "", "True", "False", "False");
            Click(editor, "btnOK");

            Click(window, "newWindowToolStripMenuItem");
            webBrowser second = Opened<webBrowser>();
            Assert.True(second.openinfNewTab);
            Assert.True(second.enabledsiteblocker);
            Assert.False(second.enable_scripts);
        }
    }
}

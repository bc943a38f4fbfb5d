/*
 * Drives the bookmark features through the main window's own menu items, controls and private
 * handlers, which the BrowserTest helpers reach by name. It checks the results both in the window
 * and in the stored bookmarks table.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tracker_Dog.Tests
{
    public class BookmarkTests : BrowserTest
    {
        [Fact]
        public void Added_bookmark_is_listed_under_its_new_category_and_opens()
        {
            webBrowser window = Start();
            Visit(window, "http://news.example/");
            Click(window, "addBookmarkToolStripMenuItem");
            BookmarkAdd add = Opened<BookmarkAdd>();
            Field<ComboBox>(add, "cmbCategory").Text = "News";
            Field<TextBox>(add, "txtComment").Text = "daily";
            Click(add, "btnOK");
            // The stored row is expected to hold the address, the category, the address again and
            // the comment, in that column order. Rows[0] is this bookmark because each test runs
            // in a data folder of its own.
            Assert.Equal(new object[] { "http://news.example/", "News", "http://news.example/", "daily" }, Read(Table("bookmarks.hbt")).Rows[0].ItemArray);

            // Going to another address first shows that the click on the list, and not the page
            // already open, is what brings the bookmarked address back.
            Visit(window, "http://elsewhere.example/");
            Click(window, "showBookmarksToolStripMenuItem");
            Field<ComboBox>(window, "cmboCategories").Text = "News";
            ListBox list = Field<ListBox>(window, "lstBookmarks");
            Assert.Equal(new object[] { "http://news.example/" }, list.Items.Cast<object>());
            list.SelectedIndex = 0;
            Call(window, "lstBookmarks_Click", list, System.EventArgs.Empty);
            WaitFor(() => window.Selectedbrowser.LocationURL == "http://news.example/");
        }

        [Fact]
        public void Ctrl_D_stores_the_page_at_once_but_not_twice()
        {
            webBrowser window = Start();
            Visit(window, "http://news.example/");
            PreviewKeyDownEventArgs ctrlD = new PreviewKeyDownEventArgs(Keys.Control | Keys.D);
            // The same key press goes twice through the private handler, and a single stored row
            // is expected, so the second press must add nothing.
            Call(window, "Browser_PreviewKeyDown", window.Browser, ctrlD);
            Call(window, "Browser_PreviewKeyDown", window.Browser, ctrlD);

            Assert.Single(Read(Table("bookmarks.hbt")).Rows);
        }
    }
}

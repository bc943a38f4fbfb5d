/*
 * Checks that visits are stored in the history grouped by the day of the visit. They are also
 * expected to reopen from the history panel and to be removed by Clear.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tracker_Dog.Tests
{
    public class HistoryTests : BrowserTest
    {
        [Fact]
        public void Visits_are_listed_by_date_open_from_the_panel_and_Clear_empties_the_history()
        {
            webBrowser window = Start();
            Visit(window, "http://first.example/");
            Visit(window, "http://second.example/");
            Click(window, "showHistoryPanelToolStripMenuItem");
            ComboBox dates = Field<ComboBox>(window, "cmbDateTime");
            Assert.Equal(new object[] { DateTime.Now.ToShortDateString() }, dates.Items.Cast<object>());

            // Setting the combo to today's date is what fills the visited list with that day's
            // addresses, in the order they were visited.
            dates.Text = DateTime.Now.ToShortDateString();
            ListBox list = Field<ListBox>(window, "lstVisitedSites");
            Assert.Equal(new object[] { "http://first.example/", "http://second.example/" }, list.Items.Cast<object>());
            list.SelectedIndex = 0;
            Call(window, "lstVisitedSites_Click", list, EventArgs.Empty);
            WaitFor(() => window.Selectedbrowser.LocationURL == "http://first.example/");

            // Clear is expected to empty the history table on disk, not only the list shown.
            Click(window, "btnClear");
            Assert.Empty(Read(Table("history.hbt")).Rows);
        }
    }
}

/*
 * Opens charts as tabs on a shown form and checks three things. Opening a chart again selects its
 * tab and adds none. A move or press off the close marks reaches the handlers once. A press on the
 * first tab's close mark removes that tab and announces the next chart through Selected.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DREAMATLib.ChartData;
using Xunit;

namespace DREAMAT.Tests
{
    public class ChartTabControlTests
    {
        [Fact]
        public void OpensOneTabAChartAndItsCloseMarkRemovesIt()
        {
            Chart first = new Chart("First", new List<Node> { new Node("Timing", new Point(10, 10)) });
            Chart second = new Chart("Second", new List<Node> { new Node("Speed", new Point(10, 10)) });
            using (Form form = new Form())
            {
                ChartTabControl tabs = new ChartTabControl { Dock = DockStyle.Fill };
                form.Controls.Add(tabs);
                form.Show();

                tabs.OpenTab(first);
                tabs.OpenTab(second);
                Assert.Same(second, tabs.GetSelectedChart());
                // First already has a tab, so this only selects it; the tab order stays First,
                // Second.
                tabs.OpenTab(first);
                Assert.Equal(new[] { "First", "Second" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
                Assert.Same(first, tabs.GetSelectedChart());

                // A move or click off the close marks raises its own event once, whatever the number of tabs.
                int mouseMoves = 0, mouseHovers = 0, mouseDowns = 0;
                tabs.MouseMove += (sender, e) => mouseMoves++;
                tabs.MouseHover += (sender, e) => mouseHovers++;
                tabs.MouseDown += (sender, e) => mouseDowns++;
                // Four pixels inside the tab's top-left corner, away from the close mark; Raise
                // calls the protected handler as a real mouse would.
                ChartTests.Raise(tabs, "OnMouseMove", tabs.GetTabRect(0).X + 4, tabs.GetTabRect(0).Y + 4);
                ChartTests.Raise(tabs, "OnMouseDown", tabs.GetTabRect(0).X + 4, tabs.GetTabRect(0).Y + 4);
                // Hover stays 0 because only a move and a press were raised.
                Assert.Equal(new[] { 1, 0, 1 }, new[] { mouseMoves, mouseHovers, mouseDowns });

                // Closing the selected tab shows and announces the one selected next.
                object announcedChart = null;
                tabs.Selected += (sender, e) => announcedChart = tabs.GetSelectedChart();
                Rectangle firstTab = tabs.GetTabRect(0);
                // Twelve pixels left of the tab's right edge, at half its height, is where the
                // test expects the close mark.
                ChartTests.Raise(tabs, "OnMouseDown", firstTab.Right - 12, firstTab.Y + firstTab.Height / 2);
                Assert.Equal(new[] { "Second" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
                // The Selected handler read the chart after the close, so it saw Second.
                Assert.Same(second, announcedChart);
                Assert.True(tabs.SelectedTab.Visible);
            }
        }
    }
}

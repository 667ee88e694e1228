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
                tabs.OpenTab(first);
                Assert.Equal(new[] { "First", "Second" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
                Assert.Same(first, tabs.GetSelectedChart());

                // Closing the selected tab shows and announces the one selected next.
                object announcedChart = null;
                tabs.Selected += (sender, e) => announcedChart = tabs.GetSelectedChart();
                Rectangle firstTab = tabs.GetTabRect(0);
                ChartTests.Raise(tabs, "OnMouseDown", firstTab.Right - 12, firstTab.Y + firstTab.Height / 2);
                Assert.Equal(new[] { "Second" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
                Assert.Same(second, announcedChart);
                Assert.True(tabs.SelectedTab.Visible);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DREAMATLib.ChartData;

namespace DREAMAT
{
    /// <summary>
    /// Starts DREAM AT: a list of DREAM charts, the tabs that show them and the aggregated chart dialog.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The DREAM categories of the charts; each stands at the same place in every chart.
        /// </summary>
        private static readonly string[] Categories =
        {
            "Timing", "Speed", "Late observation",
            "Misjudgement of situation", "Distraction", "Fatigue",
            "Inadequate plan", "Expectance of certain behaviour", "Reduced visibility"
        };

        /// <summary>
        /// Opens the main window with the example charts.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Each chart lists pairs of indices into Categories, from then to: in "Case 1", 0, 2
            // links Timing to Late observation and 2, 8 links Late observation to Reduced
            // visibility.
            List<Chart> charts = new List<Chart>
            {
                CreateChart("Case 1", 0, 2, 2, 4, 2, 8, 4, 6),
                CreateChart("Case 2", 0, 2, 2, 4, 2, 5),
                CreateChart("Case 3", 1, 3, 3, 7, 1, 2, 2, 4, 7, 6)
            };
            Form mainForm = new Form { Text = "DREAM AT", Size = new Size(900, 600) };
            ChartTabControl chartTabControl = new ChartTabControl { Dock = DockStyle.Fill };
            ListBox chartListBox = new ListBox { Dock = DockStyle.Left, Width = 150 };
            chartListBox.Items.AddRange(charts.ToArray());
            Button aggregateButton = new Button { Text = "Aggregated Chart...", Dock = DockStyle.Bottom };
            chartListBox.DoubleClick += (sender, e) =>
            {
                // A double click can come with no item selected, and then no tab is opened.
                if (chartListBox.SelectedItem != null)
                    chartTabControl.OpenTab((Chart)chartListBox.SelectedItem);
            };
            // The title names the chart of the selected tab, or stays plain when GetSelectedChart
            // returns null.
            chartTabControl.Selected += (sender, e) => mainForm.Text = chartTabControl.GetSelectedChart() == null
                ? "DREAM AT" : "DREAM AT - " + chartTabControl.GetSelectedChart();
            aggregateButton.Click += (sender, e) =>
            {
                // The tab is opened inside the using block, so AggregatedChart is read before the
                // form is disposed.
                using (AggregatedChartCompositionForm form = new AggregatedChartCompositionForm(charts))
                    if (form.ShowDialog(mainForm) == DialogResult.OK)
                        chartTabControl.OpenTab(form.AggregatedChart);
            };
            // WinForms docks controls from the end of the collection, so the Fill control must
            // come first to get only the space the list and button leave.
            mainForm.Controls.AddRange(new Control[] { chartTabControl, chartListBox, aggregateButton });
            Application.Run(mainForm);
        }

        /// <summary>
        /// Builds a chart from pairs of category indices, each pair a link from the first to the second.
        /// </summary>
        private static Chart CreateChart(string name, params int[] links)
        {
            Dictionary<int, Node> nodes = new Dictionary<int, Node>();
            // Where runs lazily, so a category that comes back later in links already has its node
            // and is skipped. An index outside 0 to 8 throws.
            foreach (int category in links.Where(category => !nodes.ContainsKey(category)))
                nodes[category] = new Node(Categories[category], new Point(20 + category % 3 * 260, 20 + category / 3 * 110));
            // An odd number of indices makes links[i + 1] throw for the last one.
            for (int i = 0; i < links.Length; i += 2)
                nodes[links[i]].Links.Add(nodes[links[i + 1]]);
            return new Chart(name, nodes.Values.ToList());
        }
    }
}

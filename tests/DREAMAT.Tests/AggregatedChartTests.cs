/*
 * Checks that AggregatedChart merges two charts into nodes and links weighted by how many charts
 * hold them, and that drawing with a minimum weight of 2 leaves out the weight-1 parts. It then
 * drives the composition dialog through its named controls and expects the same weights back.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DREAMATLib.ChartData;
using Xunit;

namespace DREAMAT.Tests
{
    public class AggregatedChartTests
    {
        /// <summary>
        /// Two charts: Timing - Late observation in both, Late observation - Distraction in the first only.
        /// </summary>
        private static List<Chart> Charts()
        {
            // Case 1's nodes stand at other places than Case 2's, so the test can tell whose
            // position a merged node keeps.
            Node timing = new Node("Timing", new Point(10, 10));
            Node late = new Node("Late observation", new Point(200, 10));
            Node distraction = new Node("Distraction", new Point(200, 200));
            timing.Links.Add(late);
            late.Links.Add(distraction);
            Node otherTiming = new Node("Timing", new Point(50, 50));
            Node otherLate = new Node("Late observation", new Point(300, 50));
            otherTiming.Links.Add(otherLate);
            return new List<Chart>
            {
                new Chart("Case 1", new List<Node> { timing, late, distraction }),
                new Chart("Case 2", new List<Node> { otherTiming, otherLate })
            };
        }

        [Fact]
        public void MergesNodesAndLinksWeightedAndHidesTheLightOnes()
        {
            AggregatedChart chart = new AggregatedChart(Charts(), "All");
            // Merged nodes follow first appearance, so Case 1 gives this order and Case 2 adds
            // none.
            Node timing = chart.Nodes[0], late = chart.Nodes[1], distraction = chart.Nodes[2];

            Assert.Equal(new[] { "Timing", "Late observation", "Distraction" }, chart.Nodes.Select(node => node.NodeId));
            // (10,10) comes from Case 1, the first chart holding Timing, not (50,50) from Case 2.
            Assert.Equal(new Point(10, 10), timing.Position);
            // Timing and Late observation are in both charts and weigh 2; Distraction is only in
            // Case 1 and weighs 1.
            Assert.Equal(new[] { 2, 2, 1 }, chart.Nodes.Select(chart.NodeWeight));
            Assert.Equal(2, chart.LinkWeight(timing, late));
            Assert.Equal(1, chart.LinkWeight(late, distraction));

            using (Bitmap bitmap = new Bitmap(400, 300))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font("Arial", 10))
            {
                graphics.Clear(Color.White);
                // With a minimum of 2, Distraction and the Late observation to Distraction link,
                // both weighing 1, are skipped.
                chart.RenderChart(graphics, font, bitmap.Size, 2);
                // (10,10) is the top-left corner of Timing's box, which DrawNode outlines in
                // black.
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
                // Distraction's box would start at (200,200); the pixel stays white because the
                // node is not drawn.
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(200, 200).ToArgb());
                // A point between the Late observation and Distraction boxes also stays white, so
                // nothing of the weight-1 parts shows there.
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(240, 120).ToArgb());
            }
        }

        [Fact]
        public void GenerateAggregatesTheCheckedCharts()
        {
            using (AggregatedChartCompositionForm form = new AggregatedChartCompositionForm(Charts()))
            {
                form.Show();
                // Controls are looked up by name among the form's own controls and set as a user
                // would.
                form.Controls["m_tbName"].Text = "All";
                ((CheckBox)form.Controls["m_cbSelectAll"]).Checked = true;
                ((Button)form.Controls["m_bGenerateChart"]).PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("All", form.AggregatedChart.ToString());
                // The weights match the direct aggregation, so select-all fed both charts to the
                // generated chart.
                Assert.Equal(new[] { 2, 2, 1 }, form.AggregatedChart.Nodes.Select(form.AggregatedChart.NodeWeight));
            }
        }
    }
}

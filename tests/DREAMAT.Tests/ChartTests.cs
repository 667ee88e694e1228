/*
 * Checks that Chart hit-tests node boxes with and without a scroll offset, bounds its nodes and
 * draws their outlines. It also checks that dragging a node in the view of a ChartTabPage moves it
 * only while the button is down. Raise and Mouse let the tests feed mouse events without a real
 * mouse.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DREAMATLib.ChartData;
using Xunit;

// The controls share one display; run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DREAMAT.Tests
{
    public class ChartTests
    {
        /// <summary>
        /// Raises a mouse event on a control as the user's mouse does.
        /// </summary>
        internal static void Raise(Control control, string method, int x, int y)
        {
            // The On-methods are protected on Control, so reflection invokes them; overrides in
            // the control's own class run as for real input.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { Mouse(x, y) });
        }

        internal static MouseEventArgs Mouse(int x, int y)
        {
            // A left button, one click and no wheel delta.
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        [Fact]
        public void DrawsAndFindsNodesAlsoScrolled()
        {
            Node timing = new Node("Timing", new Point(10, 10));
            Node distraction = new Node("Distraction", new Point(300, 200));
            timing.Links.Add(distraction);
            Chart chart = new Chart("Case", new List<Node> { timing, distraction });
            using (Bitmap bitmap = new Bitmap(500, 300))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font("Arial", 10))
            {
                // (305,205) is five pixels inside Distraction's box at (300,200).
                Assert.Same(distraction, chart.ChartMouseDownFindNode(graphics, font, Mouse(305, 205), Point.Empty));
                // With the chart drawn at offset (-200,-150), control point (105,55) maps to chart
                // point (305,205).
                Assert.Same(distraction, chart.ChartMouseDownFindNode(graphics, font, Mouse(105, 55), new Point(-200, -150)));
                // The same control point now maps to (505,355), outside both boxes.
                Assert.Null(chart.ChartMouseDownFindNode(graphics, font, Mouse(305, 205), new Point(-200, -150)));
                // (5,5) lies above and left of Timing's box at (10,10), so no node is hit.
                Assert.Null(chart.ChartMouseDownFindNode(graphics, font, Mouse(5, 5), Point.Empty));

                Rectangle chartRectangle = chart.GetChartRectangle(graphics, font, Size.Empty);
                Assert.Equal(new Point(10, 10), chartRectangle.Location);
                // Assumes that Distraction's box, text plus padding, is at least 60 by 10 with
                // this font.
                Assert.True(chartRectangle.Contains(new Rectangle(300, 200, 60, 10)));

                chart.RenderChart(graphics, font, bitmap.Size, 1);
                // (300,200) is the top-left corner of Distraction's box outline.
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(300, 200).ToArgb());
            }
        }

        [Fact]
        public void DraggingANodeMovesIt()
        {
            Node timing = new Node("Timing", new Point(10, 10));
            ChartTabPage page = new ChartTabPage("Case", new Chart("Case", new List<Node> { timing }));
            ChartViewControl view = (ChartViewControl)page.Controls[0];

            // (15,15) falls inside Timing's box at (10,10), so the press picks that node.
            Raise(view, "OnMouseDown", 15, 15);
            // The mouse moves by (30,20), which is expected to carry the node from (10,10) to
            // (40,30).
            Raise(view, "OnMouseMove", 45, 35);
            Raise(view, "OnMouseUp", 45, 35);
            // After the button is up, this move must not shift the node any further.
            Raise(view, "OnMouseMove", 95, 95);

            Assert.Equal(new Point(40, 30), timing.Position);
        }
    }
}

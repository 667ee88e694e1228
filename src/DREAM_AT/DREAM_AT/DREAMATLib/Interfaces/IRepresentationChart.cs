using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DREAMATLib.ChartData;

namespace DREAMATLib.Interfaces
{
    /// <summary>
    /// A chart that a ChartViewControl can show, scroll and let the user drag its nodes.
    /// </summary>
    public interface IRepresentationChart
    {
        /// <summary>
        /// The nodes of the chart.
        /// </summary>
        List<Node> Nodes { get; }

        /// <summary>
        /// Finds the node under the mouse.
        /// </summary>
        /// <param name="graphics">Graphics used to measure the node texts.</param>
        /// <param name="font">Font the node texts are drawn with.</param>
        /// <param name="e">The mouse event, in control coordinates.</param>
        /// <param name="autoScrollPosition">The scroll offset the chart is drawn with.</param>
        /// <returns>The node whose box holds the mouse point; null if none.</returns>
        Node ChartMouseDownFindNode(Graphics graphics, Font font, MouseEventArgs e, Point autoScrollPosition);

        /// <summary>
        /// Gets the rectangle that holds the whole chart, in chart coordinates.
        /// </summary>
        Rectangle GetChartRectangle(Graphics graphics, Font font, Size clientSize);

        /// <summary>
        /// Draws the chart, leaving out what weighs less than minWeightDisplay.
        /// </summary>
        void RenderChart(Graphics graphics, Font font, Size clientSize, int minWeightDisplay);
    }
}

using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DREAMATLib.Interfaces;

namespace DREAMATLib.ChartData
{
    /// <summary>
    /// A DREAM chart: named nodes, each drawn as a box, and the links between them.
    /// </summary>
    public class Chart : IRepresentationChart
    {
        /// <summary>
        /// Space between a node's text and its box.
        /// </summary>
        private const int Padding = 4;

        /// <summary>
        /// ToString returns this, so FilterData matches on it and the list box shows it.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// The nodes of the chart.
        /// </summary>
        public List<Node> Nodes { get; private set; }

        /// <summary>
        /// Constructor for the Chart.
        /// </summary>
        /// <param name="name">Name of the chart.</param>
        /// <param name="nodes">Nodes of the chart, linked through their Links.</param>
        public Chart(string name, List<Node> nodes)
        {
            this.name = name;
            // The list itself is kept, not copied, which lets AggregatedChart fill it through
            // Nodes after this constructor runs.
            Nodes = nodes;
        }

        /// <summary>
        /// Returns the name of the chart.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// The text shown in a node's box.
        /// </summary>
        protected virtual string NodeText(Node node)
        {
            return node.NodeId;
        }

        /// <summary>
        /// Gets the box of a node: its text measured with the font, at its Position.
        /// </summary>
        protected Rectangle NodeRectangle(Graphics graphics, Font font, Node node)
        {
            // Ceiling rounds the measured size up so the box never cuts the text: 57.3 by 15.1
            // becomes 58 by 16, and with Padding 4 the box is 66 by 24.
            Size textSize = Size.Ceiling(graphics.MeasureString(NodeText(node), font));
            return new Rectangle(node.Position, textSize + new Size(2 * Padding, 2 * Padding));
        }

        /// <inheritdoc />
        public Node ChartMouseDownFindNode(Graphics graphics, Font font, MouseEventArgs e, Point autoScrollPosition)
        {
            // AutoScrollPosition is negative when scrolled: mouse (105, 55) with offset (-200,
            // -150) is chart point (305, 205).
            Point chartPoint = new Point(e.X - autoScrollPosition.X, e.Y - autoScrollPosition.Y);
            // The last node is drawn on top, so it is hit first.
            return Nodes.LastOrDefault(node => NodeRectangle(graphics, font, node).Contains(chartPoint));
        }

        /// <inheritdoc />
        public Rectangle GetChartRectangle(Graphics graphics, Font font, Size clientSize)
        {
            // With no seed, Aggregate throws InvalidOperationException on a chart without nodes.
            // The union starts at the nearest node, not at the origin.
            return Nodes.Select(node => NodeRectangle(graphics, font, node)).Aggregate(Rectangle.Union);
        }

        /// <inheritdoc />
        public virtual void RenderChart(Graphics graphics, Font font, Size clientSize, int minWeightDisplay)
        {
            // Links go first so the node boxes drawn next cover their ends.
            foreach (Node node in Nodes)
                foreach (Node linkedNode in node.Links)
                    DrawLink(graphics, font, node, linkedNode, null);
            foreach (Node node in Nodes)
                DrawNode(graphics, font, node);
        }

        /// <summary>
        /// Draws a link as a line between the centres of two node boxes, with an optional text at its middle.
        /// </summary>
        protected void DrawLink(Graphics graphics, Font font, Node from, Node to, string text)
        {
            Rectangle fromBox = NodeRectangle(graphics, font, from);
            Rectangle toBox = NodeRectangle(graphics, font, to);
            // Integer halves round down, so a box 65 wide has its centre 32 in.
            Point fromCentre = new Point(fromBox.X + fromBox.Width / 2, fromBox.Y + fromBox.Height / 2);
            Point toCentre = new Point(toBox.X + toBox.Width / 2, toBox.Y + toBox.Height / 2);
            graphics.DrawLine(Pens.Black, fromCentre, toCentre);
            if (text != null)
                graphics.DrawString(text, font, Brushes.Blue, (fromCentre.X + toCentre.X) / 2, (fromCentre.Y + toCentre.Y) / 2);
        }

        /// <summary>
        /// Draws a node as a box around its text.
        /// </summary>
        protected void DrawNode(Graphics graphics, Font font, Node node)
        {
            Rectangle box = NodeRectangle(graphics, font, node);
            // Filling first keeps the border and text on top.
            graphics.FillRectangle(Brushes.LightYellow, box);
            graphics.DrawRectangle(Pens.Black, box);
            // The Padding offset matches the space NodeRectangle adds on each side.
            graphics.DrawString(NodeText(node), font, Brushes.Black, box.X + Padding, box.Y + Padding);
        }
    }
}

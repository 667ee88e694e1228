/*
 * Draws an IRepresentationChart on a scrollable, double-buffered surface and lets the user drag
 * its nodes with the mouse. MouseDown asks the chart which node lies under the pointer, passing a
 * bold Arial font at the configured size and the scroll offset. MouseMove then shifts that node by
 * the pointer's movement since the previous event and repaints, and MouseUp drops the node and
 * repaints. The handlers share clickedNode and lastMouseEventArgs, so dragging depends on that
 * down, move, up order. Paint sizes the scroll area from the chart's rectangle while no node is
 * dragged, renders with the scroll offset applied, and draws a red cross if anything throws.
 */
using System.Windows.Forms;
using DREAMATLib.ChartData;
using DREAMATLib.Interfaces;
using System.Drawing;
using System;
using DREAMATLib.ConfigurationSettings;

namespace DREAMAT
{
    public partial class ChartViewControl : UserControl
    {
        /// <summary>
        /// Node under the pointer, set by MouseDown or DoubleClick when the hit test finds one, and
        /// cleared by MouseUp; while it is set, MouseMove moves it.
        /// </summary>
        private Node clickedNode = null;
        /// <summary>
        /// Previous mouse event; MouseMove measures the drag distance from its position.
        /// </summary>
        private MouseEventArgs lastMouseEventArgs = null;
        /// <summary>
        /// Graphics created once in the constructor and handed to the chart for hit testing, which
        /// happens outside any Paint call.
        /// </summary>
        private Graphics graphicsObj;

        public IRepresentationChart DreamChartRepresentationChart;

        public ChartViewControl()
        {
            InitializeComponent();
            this.Paint += ChartViewControl_Paint;
            this.MouseDown += ChartViewControl_MouseDown;
            this.MouseMove += ChartViewControl_MouseMove;
            this.MouseUp += ChartViewControl_MouseUp;
            this.DoubleClick += ChartViewControl_DoubleClick;
            this.ResizeRedraw = true;
            this.AutoScroll = true;
            graphicsObj = this.CreateGraphics();
            this.DoubleBuffered = true;
        }

        private void ChartViewControl_DoubleClick(object sender, EventArgs e) {
            if (DreamChartRepresentationChart != null)
            {
                using (Font arial = new Font("Arial", ChartConfigurationSettings.FontSize, FontStyle.Bold))
                {
                    // EventArgs carries no coordinates, so the hit test uses the stored position
                    // of the previous mouse event.
                    clickedNode = DreamChartRepresentationChart.ChartMouseDownFindNode(graphicsObj, arial, this.lastMouseEventArgs, this.AutoScrollPosition);
                    if (clickedNode != null)
                    {
                        Console.WriteLine("nodeclicked: " + clickedNode.NodeId);
                        if (DreamChartRepresentationChart is AggregatedChart)
                        {
                            Console.WriteLine("nodeclijhkjhjkcked: ");
                        }
                    }
                }
            }
        }

        private void ChartViewControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (clickedNode != null)
            {
                clickedNode = null;
                lastMouseEventArgs = null;
                this.Refresh();
            }
        }

        private void ChartViewControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (clickedNode != null)
            {
                // The node moves by the pointer's change since the previous event, e.g. last at
                // (100,50) and now at (104,47) moves the node by (4,-3).
                if (lastMouseEventArgs != null)
                {
                    // get the amount of pixels that the mouse has moved.
                    Point change = new Point(e.X - lastMouseEventArgs.X, e.Y - lastMouseEventArgs.Y);
                    // Get the position of of the current node.
                    Point nodePositionAfterChanging = clickedNode.Position;
                    // Update the position of the node.
                    nodePositionAfterChanging.X += change.X;
                    nodePositionAfterChanging.Y += change.Y;
                    // Update the position of the node.
                    clickedNode.Position = nodePositionAfterChanging;
                }
                // update the mouse position.
                lastMouseEventArgs = e;
            }
            this.Refresh();
        }

        /// <summary>
        /// Update the clicked node to the one that got clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChartViewControl_MouseDown(object sender,MouseEventArgs e)
        {
            if (DreamChartRepresentationChart != null)
            {
                using(Font arial = new Font("Arial", ChartConfigurationSettings.FontSize, FontStyle.Bold))
                {
                    clickedNode = DreamChartRepresentationChart.ChartMouseDownFindNode(graphicsObj, arial, e, this.AutoScrollPosition);
                }
            }
            // Stored even when no node was hit, so a following double click has a position to
            // test.
            lastMouseEventArgs = e;
        }

      

        private void ChartViewControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Make sure we have something to draw.
                if (DreamChartRepresentationChart != null
                    && DreamChartRepresentationChart.Nodes.Count > 0)
                {
                    using(Font arial = new Font("Arial", ChartConfigurationSettings.FontSize, FontStyle.Bold))
                    {
                        // While a node is being dragged the scroll range is left as it was;
                        // otherwise it is set to reach the chart rectangle's far corner, e.g. a
                        // rectangle at (20,10) of size 300x200 gives a minimum of 320x210.
                        if (clickedNode == null)
                        {
                            Rectangle chartRectangle = DreamChartRepresentationChart.GetChartRectangle(e.Graphics, arial, this.ClientSize);
                            this.AutoScrollMinSize = new Size(chartRectangle.Width + chartRectangle.X, chartRectangle.Height + chartRectangle.Y);
                        }
                        // AutoScrollPosition is zero or negative, so translating by it shifts the
                        // drawing up and left by the amount scrolled.
                        e.Graphics.TranslateTransform(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);

                        DreamChartRepresentationChart.RenderChart(e.Graphics, arial, this.ClientSize, ChartConfigurationSettings.MinWeightDisplay);
                    }
                    
                }
            }
            catch (Exception)
            {
                // Any failure while sizing or rendering is shown as a red cross over the client
                // area and is not rethrown from the paint handler.
                using(Pen redPen = new Pen(Color.Red))
                {
                    e.Graphics.DrawLine(redPen, new Point(0, 0), new Point(this.ClientSize.Width, this.ClientSize.Height));
                    e.Graphics.DrawLine(redPen, new Point(this.ClientSize.Width, 0), new Point(0, this.ClientSize.Height));
                }
                
            }
        }
    }
}

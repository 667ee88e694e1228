/*
 * Wraps a chart in a tab page whose only child is a ChartViewControl filling the page and drawing
 * that chart. The chart is also kept in Chart so ChartTabControl can find the page that holds a
 * given chart.
 */
using System.Windows.Forms;
using DREAMATLib.Interfaces;

namespace DREAMAT
{
    public class ChartTabPage : TabPage
    {
        public IRepresentationChart Chart { get; private set; }

        public ChartTabPage(IRepresentationChart chart) : this("",chart)
        {
            
        }

        public ChartTabPage(string text, IRepresentationChart chart) : base(text)
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            ImageIndex = 0;
            ChartViewControl chartViewControl = new ChartViewControl();
            chartViewControl.Dock = DockStyle.Fill;
            chartViewControl.DreamChartRepresentationChart = chart;
            Chart = chart;
            this.Controls.Add(chartViewControl);
            this.Padding = new Padding(0);
        }
    }

}

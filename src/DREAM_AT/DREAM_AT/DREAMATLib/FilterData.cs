using System.Collections.Generic;
using System.Linq;
using DREAMATLib.ChartData;

namespace DREAMATLib
{
    /// <summary>
    /// One row of a filter table: the name of a chart to aggregate.
    /// </summary>
    public class FilterData
    {
        /// <summary>
        /// The name of the chart.
        /// </summary>
        public string ChartName { get; set; }

        /// <summary>
        /// Gets the charts, in their own order, whose name one of the filters holds.
        /// </summary>
        public List<Chart> getFilteredCharts(List<Chart> charts, List<FilterData> filters)
        {
            // The match is exact and case-sensitive against ToString. Filter order has no effect,
            // and a repeated name picks its chart only once.
            return charts.Where(chart => filters.Any(filter => filter.ChartName == chart.ToString())).ToList();
        }
    }
}

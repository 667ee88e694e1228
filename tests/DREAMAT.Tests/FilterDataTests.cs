/*
 * Writes temporary filter files, reads them with CSVReader and keeps the charts they name through
 * FilterData, checking both the kept charts and the failure on a file with no row.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DREAMATLib;
using DREAMATLib.ChartData;
using Xunit;

namespace DREAMAT.Tests
{
    public class FilterDataTests
    {
        [Fact]
        public void ReadsTheFilterFileAndKeepsTheNamedCharts()
        {
            string fileName = Path.GetTempFileName();
            // Rows are "Case 3" and "Case 1": the extra field after the comma and the blank line
            // are ignored.
            File.WriteAllText(fileName, "Case 3,third\n\nCase 1\n");
            List<Chart> charts = new[] { "Case 1", "Case 2", "Case 3" }.Select(name => new Chart(name, new List<Node>())).ToList();

            List<Chart> filtered = new FilterData().getFilteredCharts(charts, new CSVReader().storeFilterTable(fileName));

            // Charts come back in their own list order, not file order, and Case 2 is dropped.
            Assert.Equal(new[] { "Case 1", "Case 3" }, filtered.Select(chart => chart.ToString()));
        }

        [Fact]
        public void AFileWithNoRowIsInvalid()
        {
            string fileName = Path.GetTempFileName();
            // Only blank or whitespace lines, so no row is read and storeFilterTable throws with
            // the file name in its message.
            File.WriteAllText(fileName, "\n \n");

            InvalidFileException exception = Assert.Throws<InvalidFileException>(() => new CSVReader().storeFilterTable(fileName));
            Assert.Contains(fileName, exception.Message);
        }
    }
}

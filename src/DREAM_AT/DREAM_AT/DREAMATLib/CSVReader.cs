using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DREAMATLib
{
    /// <summary>
    /// Reads a filter table from a CSV file.
    /// </summary>
    public class CSVReader
    {
        /// <summary>
        /// Reads the filter table: each non-empty line is one row, whose first field is the name of a chart.
        /// </summary>
        /// <param name="fileName">The CSV file to read.</param>
        /// <returns>One FilterData a row.</returns>
        /// <exception cref="InvalidFileException">The file holds no row.</exception>
        public List<FilterData> storeFilterTable(string fileName)
        {
            // Blank and whitespace-only lines are dropped, and only the trimmed first field is
            // kept: "Case 3,third" gives "Case 3".
            List<FilterData> filters = File.ReadAllLines(fileName)
                .Where(line => line.Trim() != "")
                .Select(line => new FilterData { ChartName = line.Split(',')[0].Trim() })
                .ToList();
            // An empty file, or one with only blank lines, is refused here rather than returning
            // an empty list.
            if (filters.Count == 0)
                throw new InvalidFileException("The file " + fileName + " holds no chart names.");
            return filters;
        }
    }
}

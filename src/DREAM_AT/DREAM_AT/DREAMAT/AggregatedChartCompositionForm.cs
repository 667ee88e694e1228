using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DREAMATLib.ChartData;
using DREAMATLib;

namespace DREAMAT
{
    /// <summary>
    /// Allow the user to select which charts should be aggregated.
    /// </summary>
    public partial class AggregatedChartCompositionForm : Form
    {
        /// <summary>
        /// Stores the AggregatedChart that was generated.
        /// </summary>
        public AggregatedChart AggregatedChart { get; private set; }

        /// <summary>
        /// The full list is kept because the file path filters from all charts, not from the
        /// checked ones.
        /// </summary>
        private readonly List<Chart> chartList;

        /// <summary>
        /// Constructor for the AggregatedChartCompositionForm.
        /// </summary>
        /// <param name="chartList">List of charts that were aggregated.</param>
        public AggregatedChartCompositionForm(List<Chart> chartList)
        {
            InitializeComponent();
            this.m_cbSelectAll.CheckedChanged += new System.EventHandler(this.m_cbSelectAll_CheckedChanged);
            // Fill the CheckedListBox according to the list passed in.
            foreach (Chart chart in chartList) this.m_clbCharts.Items.Add(chart);
            // Items hold the Chart objects themselves. The list shows their ToString(), and
            // CheckedItems read back as Chart.
            this.chartList = chartList;
        }

        /// <summary>
        /// Check all of the charts if "Select All" was checked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Set all the checks in the control to the state of the check box.
            for (int i = 0; i < this.m_clbCharts.Items.Count; i++)
                this.m_clbCharts.SetItemChecked(i, this.m_cbSelectAll.Checked);
        }

        /// <summary>
        /// Verifies that the user is inputting valid data.
        /// </summary>
        /// <returns>true is form contains valid data. false if form does not contain valid data.</returns>
        private bool ValidInput()
        {
            // There must be a chart name
            if (this.m_tbName.Text == "")
            {
                // Stops at the first problem, so only one warning is shown per click.
                MessageBox.Show(this, "Chart Name is missing.", "Missing Chart Name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Make sure at least one chart is selected.
            if (this.m_clbCharts.CheckedItems.Count <= 0)
            {
                MessageBox.Show(this, "No Charts were selected.", "No Charts selected.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// OnClick event listener for the Generate Chart button. Generates an aggregated chart from the
        /// selected charts in the CheckedListBox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_bGenerateChart_Click(object sender, EventArgs e)
        {
            // On invalid input DialogResult is left unset, so the dialog stays open for
            // correction.
            if (ValidInput())
            {
                List<Chart> charts = new List<Chart>();
                // Get all the selected charts.
                foreach (object item in this.m_clbCharts.CheckedItems)
                {
                    // Only Chart items are taken. Anything else in the checked items is skipped.
                    if (item is Chart chart)
                    {
                        charts.Add(chart);
                    }
                }
                // Make sure we got some charts.
                if (charts.Count > 0)
                {
                    // Generate the AggregatedChart.
                    AggregatedChart = new AggregatedChart(charts, this.m_tbName.Text);
                    // Setting DialogResult closes a modal dialog. The caller then reads
                    // AggregatedChart.
                    DialogResult = DialogResult.OK;
                }
                else
                    DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// OnClick event listener for Filter from file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_bFromFile_Click(object sender, EventArgs e)
        {
            // Only the name is required here. The checked items are ignored because the charts
            // come from the filter file.
            if (this.m_tbName.Text == "")
            {
                MessageBox.Show(this, "Chart Name is missing.", "Missing Chart Name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                try
                {
                    List<Chart> charts = new List<Chart>();
                    // Get all the selected charts.
                    FilterData fd = new FilterData();
                    List<FilterData> filters = new List<FilterData>();
                    CSVReader csvr = new CSVReader();
                    
                    OpenFileDialog open_dialog = new OpenFileDialog();
                    open_dialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
                    open_dialog.Title = "Select file to filter with";
                    // Cancelling the file dialog leaves this form open with no result.
                    if (open_dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        filters = csvr.storeFilterTable(open_dialog.FileName);
                        charts = fd.getFilteredCharts(this.chartList, filters);

                        // Generate the AggregatedChart.
                        AggregatedChart = new AggregatedChart(charts, this.m_tbName.Text);
                        DialogResult = DialogResult.OK;
                    }
                }
                catch (InvalidFileException iffe)
                {
                    // An invalid file shows its own message and keeps the form open so another
                    // file can be chosen. Any other error closes the form with Cancel.
                    MessageBox.Show(null, iffe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception)
                {
                    MessageBox.Show(this, "An error occured", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.Cancel;
                }
            }
        }
    }
}

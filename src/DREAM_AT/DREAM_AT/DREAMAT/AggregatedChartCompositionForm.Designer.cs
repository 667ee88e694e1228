namespace DREAMAT
{
    partial class AggregatedChartCompositionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_bGenerateChart = new System.Windows.Forms.Button();
            this.m_clbCharts = new System.Windows.Forms.CheckedListBox();
            this.m_cbSelectAll = new System.Windows.Forms.CheckBox();
            this.m_tbName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_bFromFile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_bGenerateChart
            // 
            this.m_bGenerateChart.Location = new System.Drawing.Point(12, 249);
            this.m_bGenerateChart.Name = "m_bGenerateChart";
            this.m_bGenerateChart.Size = new System.Drawing.Size(268, 23);
            this.m_bGenerateChart.TabIndex = 4;
            this.m_bGenerateChart.Text = "Generate Aggregated Chart";
            this.m_bGenerateChart.UseVisualStyleBackColor = true;
            this.m_bGenerateChart.Click += new System.EventHandler(this.m_bGenerateChart_Click);
            // 
            // m_clbCharts
            // 
            this.m_clbCharts.FormattingEnabled = true;
            this.m_clbCharts.Location = new System.Drawing.Point(12, 33);
            this.m_clbCharts.Name = "m_clbCharts";
            this.m_clbCharts.Size = new System.Drawing.Size(268, 184);
            this.m_clbCharts.TabIndex = 2;
            // 
            // m_cbSelectAll
            // 
            this.m_cbSelectAll.AutoSize = true;
            this.m_cbSelectAll.Location = new System.Drawing.Point(12, 10);
            this.m_cbSelectAll.Name = "m_cbSelectAll";
            this.m_cbSelectAll.Size = new System.Drawing.Size(70, 17);
            this.m_cbSelectAll.TabIndex = 1;
            this.m_cbSelectAll.Text = "Select All";
            this.m_cbSelectAll.UseVisualStyleBackColor = true;
            // 
            // m_tbName
            // 
            this.m_tbName.Location = new System.Drawing.Point(52, 223);
            this.m_tbName.Name = "m_tbName";
            this.m_tbName.Size = new System.Drawing.Size(228, 20);
            this.m_tbName.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 226);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Name:";
            // 
            // m_bFromFile
            // 
            this.m_bFromFile.Location = new System.Drawing.Point(205, 6);
            this.m_bFromFile.Name = "m_bFromFile";
            this.m_bFromFile.Size = new System.Drawing.Size(75, 23);
            this.m_bFromFile.TabIndex = 5;
            this.m_bFromFile.Text = "From file...";
            this.m_bFromFile.UseVisualStyleBackColor = true;
            this.m_bFromFile.Click += new System.EventHandler(this.m_bFromFile_Click);
            // 
            // AggregatedChartCompositionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 282);
            this.Controls.Add(this.m_bFromFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_tbName);
            this.Controls.Add(this.m_cbSelectAll);
            this.Controls.Add(this.m_clbCharts);
            this.Controls.Add(this.m_bGenerateChart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AggregatedChartCompositionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aggregated DREAM Chart";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_bGenerateChart;
        private System.Windows.Forms.CheckedListBox m_clbCharts;
        private System.Windows.Forms.CheckBox m_cbSelectAll;
        private System.Windows.Forms.TextBox m_tbName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_bFromFile;
    }
}

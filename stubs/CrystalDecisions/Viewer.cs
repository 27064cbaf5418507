// Stand-in for the Crystal Reports viewer control (a renderer, not rebuilt): once visible it
// shows the report's name, its parameter values and the rows of its data source in plain grids.
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        public object ReportSource { get; set; }
        public int ActiveViewIndex { get; set; }
        public int ToolPanelWidth { get; set; }

        /// <summary>The report shown: ReportSource itself, or the report a cached wrapper creates.</summary>
        public ReportDocument Report
        {
            get
            {
                if (ReportSource is ICachedReport cached && !(ReportSource is ReportDocument))
                    ReportSource = cached.CreateReport();
                return ReportSource as ReportDocument;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) ShowReport();
        }

        /// <summary>Lays out the report's name, parameters and data rows.</summary>
        public void ShowReport()
        {
            Controls.Clear();
            ReportDocument report = Report;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            if (report == null) { Controls.Add(panel); return; }
            panel.Controls.Add(new Label { Text = report.ResourceName, AutoSize = true, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) });
            DataTable parameters = new DataTable("Parameters");
            parameters.Columns.Add("Parameter");
            parameters.Columns.Add("Value");
            foreach (IParameterField p in report.Parameters) parameters.Rows.Add(p.Name, Convert.ToString(p.CurrentValue));
            panel.Controls.Add(Grid(parameters));
            foreach (DataTable t in report.Tables)
            {
                panel.Controls.Add(new Label { Text = t.TableName, AutoSize = true });
                panel.Controls.Add(Grid(t));
            }
            Controls.Add(panel);
        }

        DataGridView Grid(DataTable table)
        {
            return new DataGridView
            {
                DataSource = table,
                ReadOnly = true,
                AllowUserToAddRows = false,
                Width = Math.Max(300, ClientSize.Width - 30),
                Height = Math.Min(400, 60 + 24 * table.Rows.Count),
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
        }
    }
}

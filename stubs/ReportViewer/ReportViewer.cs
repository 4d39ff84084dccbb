// Stand-in for the Microsoft Report Viewer control, which no package registry serves here.
// It holds only what the program calls, and shows the rows of the report's data source in a
// read-only grid instead of rendering the report definition.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        public string ReportPath { get; set; }
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
    }

    public class ReportViewer : Control
    {
        private readonly DataGridView siatka = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
            AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells
        };

        public ReportViewer()
        {
            siatka.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Controls.Add(siatka);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport()
        {
            siatka.DataSource = LocalReport.DataSources.Count > 0 ? LocalReport.DataSources[0].Value : null;
        }
    }
}

// Stand-in for Microsoft's RDLC report viewer (Microsoft.Reporting.WinForms), which has no build for
// Mono. It keeps only the members FormReportViewer uses and does not render the .rdlc layout: on
// RefreshReport it lays out the rows of each data source it was given, one grid per data source,
// with a column for every public property of the rows.
using System.Collections;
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
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
    }

    public class ReportViewer : UserControl
    {
        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport()
        {
            Controls.Clear();
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            foreach (ReportDataSource source in LocalReport.DataSources)
            {
                panel.Controls.Add(new Label { Text = source.Name, AutoSize = true });
                DataGridView grid = new DataGridView { Name = source.Name, Width = Width - 30, Height = 60 + 25 * ((IList)source.Value).Count, ReadOnly = true, AllowUserToAddRows = false };
                grid.DataSource = source.Value;
                panel.Controls.Add(grid);
            }
            Controls.Add(panel);
        }
    }
}

/*
 * Shows a local report file in a maximized viewer. The caller builds the form with the report
 * path, adds each data source by name, and then calls RefreshReport so the report renders with
 * that data. When the form closes, the form that opened it is shown again.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Nastavnicki.Classes;

namespace Nastavnicki.Forms
{
    public partial class FormReportViewer : Form
    {
        private Form previousForm;

        public FormReportViewer(Form previousForm, string reportPath)
        {
            this.previousForm = previousForm;
            InitializeComponent();
            this.Text = Helper.SetStringValue(
                "Наставнички-модул-ос 3.1.2",      //Serbian
                "Nastavnički-modul-os 3.1.2",      //Latin-serbian
                "Професорски-модул-ос 3.1.2");     //Bosnian
            this.reportViewer.LocalReport.ReportPath = reportPath;
        }

        /// <summary>
        /// The name must match a dataset name in the report definition, or that dataset will have
        /// no data when the report renders.
        /// </summary>
        public void AddDataSource(string name, object value)
        {
            this.reportViewer.LocalReport.DataSources.Add(new ReportDataSource(name, value));
        }

        public void RefreshReport()
        {
            this.reportViewer.RefreshReport();
        }

        private void FormReportViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The opener hid itself before showing the report, so closing the report brings it back.
            previousForm.Show();
        }
    }
}

using System.Windows.Forms;

namespace Nastavnicki.Forms
{
    /// <summary>
    /// Skeleton only, so that FormBehaviorGrading compiles: the constructor and the members its
    /// call sites use. The term grade report belongs to issue 8.
    /// </summary>
    public class FormReportViewer : Form
    {
        public FormReportViewer(Form previousForm, string reportPath)
        {
        }

        public void AddDataSource(string name, object value)
        {
        }

        public void RefreshReport()
        {
        }
    }
}

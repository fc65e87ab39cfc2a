using System.Windows.Forms;
using DataLogic;

namespace Nastavnicki.Forms
{
    /// <summary>
    /// Skeleton only, so that FormBehaviorGrading compiles: the constructor its call site uses.
    /// Absence management belongs to issue 8.
    /// </summary>
    public class FormAbsenceManagement : Form
    {
        public FormAbsenceManagement(string studentJMBG, string teachersJMBG, string classId, Form logForm, Form previousForm, Form subjectForm, Form classesForm, DBConnection dbConnection)
        {
        }
    }
}

using System.Windows.Forms;

namespace Nastavnicki.Forms
{
    /// <summary>
    /// Skeleton only, so that FormDescriptiveValues compiles: the member it calls. Descriptive
    /// subject grading belongs to issue 10.
    /// </summary>
    public class FormDescriptiveSubjectGrading : Form
    {
        public void setGradeDescriptionId(string gradeDescriptionId)
        {
        }
    }
}

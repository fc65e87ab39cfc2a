using System.Windows.Forms;

namespace Nastavnicki.Forms
{
    /// <summary>
    /// Skeleton only, so that FormBehaviorGrading compiles: the constructor its call sites use.
    /// The behaviour grade and remark dialog itself belongs to issue 8.
    /// </summary>
    public class FormGradeAsk : Form
    {
        public FormGradeAsk(Button gradeField, Form gradingForm)
        {
        }
    }
}

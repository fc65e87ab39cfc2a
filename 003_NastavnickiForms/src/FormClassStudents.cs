/*
 * The constructor stores the navigation forms and ids, writes the class and term headings, and
 * builds one button per student in makeButtons. For a subject teacher, only students of that
 * subject are listed. Clicking a student highlights it and enables the behaviour and grade-print
 * buttons. For a subject teacher whose subject is descriptive for that student, the click also
 * opens descriptive grading at once. The chosen button's Tag carries the student's JMBG, and every
 * follow-up form receives it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataLogic;
using DataLogic.DBQueries;
using static DataLogic.Types;
using Nastavnicki.Classes;

namespace Nastavnicki.Forms
{
    /// <summary>
    /// The students of one class, in order. A chosen student opens behaviour grading or the grade
    /// sheet; this form is hidden meanwhile and shown again when they go back.
    /// </summary>
    public partial class FormClassStudents : Form
    {
        private DBConnection dbConnection;
        private int term;
        private string classId;
        private Form logForm;
        private Form previousForm;
        private Form subjectForm;
        private Form classesForm;
        private string teachersJMBG;
        /// <summary>
        /// The subject teacher's case: the flag is set and the subject id names the teacher's subject.
        /// </summary>
        private bool subjectTeacher;
        private string subjectId;
        /// <summary>
        /// Stays null until the first student click; the two action buttons start disabled, so
        /// their handlers only run after a student is chosen.
        /// </summary>
        private Button chosenStudent;

        public FormClassStudents(DBConnection dbConnection, int term, string classId, Form logForm, Form previousForm, Form subjectForm, Form classesForm, LogedPerson logedPerson, string teachersJMBG, bool subjectTeacher, string subjectId)
        {
            this.dbConnection = dbConnection;
            this.term = term;
            this.classId = classId;
            this.logForm = logForm;
            this.previousForm = previousForm;
            this.subjectForm = subjectForm;
            this.classesForm = classesForm;
            this.teachersJMBG = teachersJMBG;
            this.subjectTeacher = subjectTeacher;
            this.subjectId = subjectId;
            InitializeComponent();
            this.Text = Helper.SetStringValue("Наставнички-модул-ос 3.1.2", "Nastavnički-modul-os 3.1.2", "Професорски-модул-ос 3.1.2");
            this.lblClass.Text = Helper.SetStringValue("ОДЕЉЕЊЕ ", "ODELJENJE ", "ОДЈЕЉЕЊЕ ") + DBSelect.getClassLabel(classId, dbConnection.GetConnection());
            // Term 1 gives "I ", and any other value gives "II ".
            this.lblTerm.Text = (term == 1 ? "I " : "II ") + Helper.SetStringValue("ПОЛУГОДИШТЕ", "POLUGODIŠTE", "ПОЛУГОДИШТЕ");
            makeButtons();
        }

        private void makeButtons()
        {
            // Subject teachers see the students returned for the class and subject; everyone else
            // sees the whole class.
            foreach (string studentJMBG in subjectTeacher ? DBSelect.getStudentsByClassIdAndSubjectId(classId, subjectId, dbConnection.GetConnection()) : DBSelect.getStudentsByClassId(classId, dbConnection.GetConnection()))
            {
                Button btn = new Button();
                btn.FlatAppearance.BorderSize = 0;
                btn.Image = Properties.Resources.btnStudentBack;
                // The JMBG also goes into Tag below, which the click handlers read back.
                btn.Name = "btn" + studentJMBG;
                btn.Text = DBSelect.GetStudentOrderNumber(studentJMBG, dbConnection.GetConnection()) + ". "
                           + DBSelect.getStudentLastName(studentJMBG, dbConnection.GetConnection()) + " " + DBSelect.getStudentName(studentJMBG, dbConnection.GetConnection());
                btn.TextAlign = ContentAlignment.MiddleLeft;
                btn.FlatStyle = FlatStyle.Flat;
                btn.BackColor = Color.White;
                // Every student button has the fixed size 440x55, and the flow panel lays the
                // buttons out in sequence.
                btn.Height = 55;
                btn.Width = 440;
                btn.Font = new Font("Arial", 14, FontStyle.Bold);
                btn.Click += btnStudent_Click;
                btn.Tag = studentJMBG;
                this.panelStudents.Controls.Add(btn);
            }
        }

        private void btnStudent_Click(object sender, EventArgs e)
        {
            // The previous button is reset to white before the new one turns yellow, so only one
            // student is highlighted at a time.
            if (chosenStudent != null)
                chosenStudent.BackColor = Color.White;
            chosenStudent = (Button)sender;
            chosenStudent.BackColor = Color.Yellow;
            btnBehaviour.Enabled = true;
            btnGradesPrint.Enabled = true;
            // The check runs only for subject teachers; this form hides itself and is passed along
            // so descriptive grading can return here.
            if (subjectTeacher && DBSelect.IsDescriptiveSubject(chosenStudent.Tag.ToString(), subjectId, dbConnection.GetConnection()))
            {
                FormDescriptiveSubjectGrading formDescriptiveSubjectGrading = new FormDescriptiveSubjectGrading(chosenStudent.Tag.ToString(), subjectId, classId, this, dbConnection);
                this.Hide();
                formDescriptiveSubjectGrading.Show();
            }
        }

        private void btnBehaviour_Click(object sender, EventArgs e)
        {
            // This form is passed as the previous form, while the login, subject and classes forms
            // are passed through for further navigation.
            FormBehaviorGrading formBehaviorGrading = new FormBehaviorGrading(chosenStudent.Tag.ToString(), teachersJMBG, classId, logForm, this, subjectForm, classesForm, dbConnection);
            this.Hide();
            formBehaviorGrading.Show();
        }

        private void btnGradesPrint_Click(object sender, EventArgs e)
        {
            // The current term is passed on along with this form as the return target.
            FormStudentGradesPrint formStudentGradesPrint = new FormStudentGradesPrint(chosenStudent.Tag.ToString(), classId, term, dbConnection, this);
            this.Hide();
            formStudentGradesPrint.Show();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.Close();
            previousForm.Show();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Exit closes this form and shows the login form instead of the previous one.
            this.Close();
            logForm.Show();
        }
    }
}

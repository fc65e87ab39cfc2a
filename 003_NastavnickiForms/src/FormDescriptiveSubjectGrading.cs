using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataLogic;
using DataLogic.DBQueries;
using static DataLogic.Types;
using Nastavnicki.Classes;

namespace Nastavnicki.Forms
{
    /// <summary>
    /// A subject teacher's descriptive grades of one student in one descriptive subject: one field
    /// per period. A field opens FormDescriptiveValues, which hands the picked value back through
    /// setGradeDescriptionId; an empty field gets a new grade, a filled one has its grade replaced.
    /// </summary>
    public partial class FormDescriptiveSubjectGrading : Form
    {
        private DBConnection dbConnection;
        private string studentJMBG;
        private string subjectId;
        private string classId;
        private Form previousForm;
        private List<Button> gradeFields;
        private Button activeButton;

        public FormDescriptiveSubjectGrading(string studentJMBG, string subjectId, string classId, Form previousForm, DBConnection dbConnection)
        {
            this.studentJMBG = studentJMBG;
            this.subjectId = subjectId;
            this.classId = classId;
            this.previousForm = previousForm;
            this.dbConnection = dbConnection;
            InitializeComponent();
            this.Text = Helper.SetStringValue("Наставнички-модул-ос 3.1.2", "Nastavnički-modul-os 3.1.2", "Професорски-модул-ос 3.1.2");
            // A field's place in the list plus one is its period (rbr_kvalifikacionogp): 1 and 2
            // in the first half-year, 3 and 4 in the second, as in FormBehaviorGrading.
            this.gradeFields = new List<Button>(new Button[] { btnFirstHalfTermField, btnFirstTermField, btnSecondHalfTermField, btnSecondTermField });
            lblStudentValue.Text = DBSelect.GetStudentOrderNumber(studentJMBG, dbConnection.GetConnection()) + ". "
                                   + DBSelect.getStudentLastName(studentJMBG, dbConnection.GetConnection()) + " " + DBSelect.getStudentName(studentJMBG, dbConnection.GetConnection());
            lblSubject.Text = DBSelect.getSubjectName(subjectId, dbConnection.GetConnection());
            fillGrades();
        }

        private void fillGrades()
        {
            foreach (StudentGrade grade in DBSelect.GetStudentDescriptiveGrades(studentJMBG, subjectId, dbConnection.GetConnection()))
                if (grade.GetSemester() >= 1 && grade.GetSemester() <= gradeFields.Count)
                    setGrade(gradeFields[grade.GetSemester() - 1], grade.GetGradeId(), grade.GetDate(), grade.GetDescriptiveValue());
        }

        private void setGrade(Button button, int gradeId, DateTime date, string description)
        {
            button.Tag = gradeId;
            button.Text = date.ToShortDateString() + "  " + description;
        }

        private void gradeField_Click(object sender, EventArgs e)
        {
            activeButton = (Button)sender;
            activeButton.BackColor = Color.Yellow;
            Size size = new Size(580, 690);
            FormDescriptiveValues formDescriptiveValues = new FormDescriptiveValues(dbConnection, this, subjectId, classId, size,
                new Point(this.Left + (this.Width - size.Width) / 2, this.Top + (this.Height - size.Height) / 2));
            formDescriptiveValues.ShowDialog(this);
            activeButton.BackColor = Color.White;
            activeButton = null;
        }

        /// <summary>
        /// Called by FormDescriptiveValues with the picked value (vrednost_ocena.vrednost).
        /// </summary>
        public void setGradeDescriptionId(string gradeDescriptionId)
        {
            int grade = int.Parse(gradeDescriptionId);
            if (activeButton.Tag == null)
            {
                DBInsert.InsertGrade(studentJMBG, subjectId, grade, 3, 1, DateTime.Now, 0, 0, gradeFields.IndexOf(activeButton) + 1, dbConnection.GetConnection());
                // GetLastInsertId must follow the insert directly on the same connection.
                setGrade(activeButton, DBSelect.GetLastInsertId(dbConnection.GetConnection()), DateTime.Now, DBSelect.GetDescriptionOfGrade(dbConnection.GetConnection(), grade));
            }
            else
            {
                DBInsert.UpdateGrade((int)activeButton.Tag, grade, 3, DateTime.Now, dbConnection.GetConnection());
                setGrade(activeButton, (int)activeButton.Tag, DateTime.Now, DBSelect.GetDescriptionOfGrade(dbConnection.GetConnection(), grade));
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.Close();
            previousForm.Show();
        }
    }
}

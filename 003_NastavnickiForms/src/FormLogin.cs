/*
 * Reads a PIN from the on-screen digit buttons and sends the user to a screen chosen by it. The
 * principal's PIN is checked first, so a PIN that also belonged to a teacher would open the
 * principal's screen. A teacher PIN leads to the class student list, either as class teacher or as
 * subject teacher; any other PIN shows a warning. The next screen gets this form as its return
 * target, and the form hides itself instead of closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataLogic;
using DataLogic.DBQueries;
using static DataLogic.Types;
using Nastavnicki.Classes;

namespace Nastavnicki.Forms
{
    /// <summary>
    /// The main form and the logForm every screen returns to: it is hidden, never closed, while
    /// another screen is open. The PIN decides who is logged in.
    /// </summary>
    public partial class FormLogin : Form
    {
        private DBConnection dbConnection;
        /// <summary>
        /// Grades of the lower generations (ClassTeacherLG); any other grade is a higher one.
        /// </summary>
        private static readonly List<string> lowerGenerations = new List<string> { "I", "II", "III", "IV" };

        public FormLogin(DBConnection dbConnection)
        {
            this.dbConnection = dbConnection;
            InitializeComponent();
            this.Text = Helper.SetStringValue("Наставнички-модул-ос 3.1.2", "Nastavnički-modul-os 3.1.2", "Професорски-модул-ос 3.1.2");
            this.lblSchoolName.Text = DBSelect.GetSchoolName(dbConnection.GetConnection());
        }

        private void btnNumber_Click(object sender, EventArgs e)
        {
            // Each digit button carries its digit in Tag, so pressing 1 and then 7 gives the text
            // "17".
            txtPin.Text += ((Button)sender).Tag.ToString();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Without this guard, Substring on an empty box would get a length of -1 and throw.
            if (txtPin.Text.Length > 0)
                txtPin.Text = txtPin.Text.Substring(0, txtPin.Text.Length - 1);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string pin = txtPin.Text;
            // The box is cleared before the PIN is checked, so every attempt, right or wrong,
            // leaves an empty box for the next one.
            txtPin.Text = string.Empty;
            // An empty entry never matches here or in the teacher branch, so it falls through to
            // the wrong-PIN warning.
            if (pin != string.Empty && pin == DBSelect.GetPrincipalPin(dbConnection.GetConnection()))
            {
                FormPrincipalClasses formPrincipalClasses = new FormPrincipalClasses(dbConnection, LogedPerson.Principal, this);
                this.Hide();
                formPrincipalClasses.Show();
            }
            else if (pin != string.Empty && DBSelect.GetTeachersPins(dbConnection.GetConnection()).Contains(pin))
            {
                if (DBSelect.isClassTeacher(dbConnection.GetConnection(), pin))
                {
                    string teachersJMBG = DBSelect.getTeacherJMBG(dbConnection.GetConnection(), pin);
                    string classId = DBSelect.getTeachersClass(teachersJMBG, dbConnection.GetConnection());
                    // The generation is compared as an exact string: a class in generation "III"
                    // gives ClassTeacherLG, while "V", or any value not among the four listed,
                    // gives ClassTeacherHG.
                    LogedPerson logedPerson = lowerGenerations.Contains(DBSelect.getGeneration(classId, dbConnection.GetConnection())) ? LogedPerson.ClassTeacherLG : LogedPerson.ClassTeacherHG;
                    FormClassStudents formClassStudents = new FormClassStudents(dbConnection, DBSelect.GetTermFromDate(dbConnection.GetConnection()), classId, this, this, null, null, logedPerson, teachersJMBG, false, string.Empty);
                    this.Hide();
                    formClassStudents.Show();
                }
                else
                {
                    // A subject teacher is served only for a single subject in a single class:
                    // there is no chooser of subject or class.
                    string teachersJMBG = DBSelect.getTeacherJMBG(dbConnection.GetConnection(), pin);
                    List<string> subjects = DBSelect.getAllTeacherSubjects(teachersJMBG, dbConnection.GetConnection());
                    // The count check comes first and && short-circuits, so subjects[0] is read
                    // only when the teacher has exactly one subject.
                    if (DBSelect.GetNumberOfTeacherSubjects(dbConnection.GetConnection(), pin) == 1 && !DBSelect.isTeacherSubjectInMoreClasses(dbConnection.GetConnection(), teachersJMBG, subjects[0]))
                    {
                        string classId = DBSelect.getTeacherSubjectClass(dbConnection.GetConnection(), teachersJMBG, subjects[0]);
                        FormClassStudents formClassStudents = new FormClassStudents(dbConnection, DBSelect.GetTermFromDate(dbConnection.GetConnection()), classId, this, this, null, null, LogedPerson.Teacher, teachersJMBG, true, subjects[0]);
                        this.Hide();
                        formClassStudents.Show();
                    }
                    else
                    {
                        // Reached when the teacher has two or more subjects, or has one subject
                        // taught in more than one class.
                        FormWarning formWarning = new FormWarning(Helper.SetStringValue("ПОДРЖАН ЈЕ САМО ЈЕДАН ПРЕДМЕТ У ЈЕДНОМ ОДЕЉЕЊУ!", "PODRŽAN JE SAMO JEDAN PREDMET U JEDNOM ODELJENJU!", "ПОДРЖАН ЈЕ САМО ЈЕДАН ПРЕДМЕТ У ЈЕДНОМ ОДЈЕЉЕЊУ!"));
                        formWarning.ShowDialog(this);
                    }
                }
            }
            else
            {
                // Reached for an empty PIN and for any PIN that is neither the principal's nor a
                // teacher's.
                FormWarning formWarning = new FormWarning(Helper.SetStringValue("ПОГРЕШАН ПИН!", "POGREŠAN PIN!", "ПОГРЕШАН ПИН!"));
                formWarning.ShowDialog(this);
            }
        }
    }
}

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
            txtPin.Text += ((Button)sender).Tag.ToString();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtPin.Text.Length > 0)
                txtPin.Text = txtPin.Text.Substring(0, txtPin.Text.Length - 1);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string pin = txtPin.Text;
            txtPin.Text = string.Empty;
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
                    LogedPerson logedPerson = lowerGenerations.Contains(DBSelect.getGeneration(classId, dbConnection.GetConnection())) ? LogedPerson.ClassTeacherLG : LogedPerson.ClassTeacherHG;
                    FormClassStudents formClassStudents = new FormClassStudents(dbConnection, DBSelect.GetTermFromDate(dbConnection.GetConnection()), classId, this, this, null, null, logedPerson, teachersJMBG, false, string.Empty);
                    this.Hide();
                    formClassStudents.Show();
                }
                else
                {
                    // Subject teacher (LogedPerson.Teacher): the subject screens come with the
                    // descriptive grading issue (10).
                }
            }
            else
            {
                FormWarning formWarning = new FormWarning(Helper.SetStringValue("ПОГРЕШАН ПИН!", "POGREŠAN PIN!", "ПОГРЕШАН ПИН!"));
                formWarning.ShowDialog(this);
            }
        }
    }
}

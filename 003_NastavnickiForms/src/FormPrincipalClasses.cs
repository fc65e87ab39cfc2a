/*
 * Lists the classes from the database as buttons, lets the user pick a term, and opens the chosen
 * class's student list. Class labels are loaded before the controls exist and then become buttons
 * whose Tag holds the class id. The term starts from the database's date-based value and is
 * toggled by the term button. Its current value is passed to FormClassStudents when a class is
 * clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataLogic;
using DataLogic.DBQueries;
using static DataLogic.Types;
using System.Collections.Generic;

namespace Nastavnicki.Forms
{

    public partial class FormPrincipalClasses : Form
    {

        private DBConnection dbConnection;
        private Form logForm;
        private List<ClassLabel> classes;
        private LogedPerson logedPerson;
        /// <summary>
        /// Only ever 1 or 2; SetTerm overwrites this default from the database during construction.
        /// </summary>
        private int term = 1; //početna vrednost
        public FormPrincipalClasses(DBConnection dbConnection, LogedPerson logedPerson, Form logForm)
        {
            this.dbConnection = dbConnection;
            this.logedPerson = logedPerson;
            this.logForm = logForm;
            // Both filters are null; the list must be loaded here because makeButtons iterates it
            // below.
            classes = DBSelect.getClassesLabels(null, null, dbConnection.GetConnection());
            InitializeComponent();
            this.Text = Classes.Helper.SetStringValue("Наставнички-модул-ос 3.1.2", "Nastavnički-modul-os 3.1.2", "Професорски-модул-ос 3.1.2");
            makeButtons();
            setPrincipalName();
            SetTerm();
        }

        private void SetTerm()
        {
            // Any result other than 2 falls back to the first term.
            if (DBSelect.GetTermFromDate(dbConnection.GetConnection()) == 2)
            {
                this.term = 2;
                this.btnSemester.Text = Classes.Helper.SetStringValue("II ПОЛУГОДИШТЕ", "II POLUGODIŠTE", "II ПОЛУГОДИШТЕ");
            }
            else
            {
                this.term = 1;
                this.btnSemester.Text = Classes.Helper.SetStringValue("I ПОЛУГОДИШТЕ", "I POLUGODIŠTE", "I ПОЛУГОДИШТЕ");
            }
        }

        private void setPrincipalName()
        {
            lblPrincipalName.Text = DBSelect.getPrincipalName(dbConnection.GetConnection());
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
            this.logForm.Show();
        }

        private void btnSemester_Click(object sender, EventArgs e)
        {
            // The toggled value matters only when a class button is next clicked.
            if (term == 1)
            {
                this.term = 2;
                this.btnSemester.Text = Classes.Helper.SetStringValue("II ПОЛУГОДИШТЕ", "II POLUGODIŠTE", "II ПОЛУГОДИШТЕ");
            }
            else
            {
                this.term = 1;
                this.btnSemester.Text = Classes.Helper.SetStringValue("I ПОЛУГОДИШТЕ", "I POLUGODIŠTE", "I ПОЛУГОДИШТЕ");
            }
        }

        private void btnClass_Click(object sender, EventArgs e)
        {
            // Tag holds the class id from makeButtons; this form is hidden rather than closed and
            // is passed in together with logForm.
            FormClassStudents formClassStudents = new FormClassStudents(dbConnection, this.term, ((Button)sender).Tag.ToString(), this.logForm, this, null, null, logedPerson, string.Empty, false, string.Empty);
            this.Hide();
            formClassStudents.Show();
        }

        private void makeButtons()
        {
            foreach (ClassLabel cLabel in this.classes)
            {
                Button btn = new Button();
                btn.FlatAppearance.BorderSize = 0;
                btn.Image = Properties.Resources.btnClassBack;
                // The name joins grade and index with no separator, while the text puts a dash
                // between them: grade 5, index 2 gives btn52 and 5-2.
                btn.Name = "btn" + cLabel.getGrade() + cLabel.getIndex();
                btn.Text = cLabel.getGrade() + "-" + cLabel.getIndex();
                btn.FlatStyle = FlatStyle.Flat;
                btn.Height = 70;
                btn.Width = 135;
                btn.Font = new Font("Arial", 18, FontStyle.Bold);
                btn.Click += btnClass_Click;
                btn.Tag = cLabel.getClassId();
                this.panelClasses.Controls.Add(btn);
            }
        }
    }
}

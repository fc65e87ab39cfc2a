/*
 * Shows a borderless picker that lists a subject's descriptive grade values as one button each and
 * returns the chosen value's id to the calling form. The constructor loads the values from the
 * database and builds the buttons. Clicking a value hands its Tag id to the owning
 * FormDescriptiveSubjectGrading and closes the picker. The arrow buttons move a nine-button window
 * through the list by tracking its first and last positions and scrolling the matching named
 * button into view.
 */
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
    public partial class FormDescriptiveValues : Form
    {

        private DBConnection dbConnection;
        private string classId;
        private string subjectId;
        /// <summary>
        /// First and last 1-based positions of the window; makeButtons sets them to 1 and 9, and
        /// the arrow handlers always shift both together by one.
        /// </summary>
        private int firstValues = 0;
        private int lastValues = 0;
        private int numberOfGrades = 0;
        private Form form;
        private Size formSize;
        private Point formLocation;
        public FormDescriptiveValues(DBConnection dbConnection, Form form, string subjectId, string classId, Size formSize, Point formLocation)
        {
            this.dbConnection = dbConnection;
            this.classId = classId;
            this.subjectId = subjectId;
            this.form = form;
            this.formSize = formSize;
            this.formLocation = formLocation;
            InitializeComponent();
            this.Text = Classes.Helper.SetStringValue("Наставнички-модул-сс 3.1.2", "Nastavnički-modul-ss 3.1.2", "Професорски-модул-сс 3.1.2");
            this.makeButtons();
            panelValues.VerticalScroll.Maximum = 0;
            panelValues.AutoScroll = true;
        }

        private void btnValues_Click(object sender, EventArgs e)
        {

            // Tag holds the grade value id set in makeButtons; if the owner is some other form
            // type, nothing is handed back and the picker just closes.
            string id = ((Button)sender).Tag.ToString();
            if (form is FormDescriptiveSubjectGrading)
            {
                ((FormDescriptiveSubjectGrading)form).setGradeDescriptionId(id);


            }

            this.Close();
        }

        private void makeButtons()
        {

            List<GradeValues> listOfGradeValues = DBSelect.GetGradeValuesByClassIdAndSubjectId(subjectId, dbConnection.GetConnection());

            int count = 1;
            firstValues = 1; // za pozicije u listi
            lastValues = MAX_GRADES_FOR_SCROLL;


            numberOfGrades = listOfGradeValues.Count;
            foreach (GradeValues gradeValues in listOfGradeValues)
            {
                Button btn = new Button();
                btn.FlatAppearance.BorderSize = 0;
                btn.Image = Properties.Resources.btnDescriptiveGradeBack;
                // Names run btn1, btn2 and so on in list order, and the scroll handlers find
                // buttons by these names, so the numbering must match the positions they track.
                btn.Name = "btn" + count.ToString();
                btn.Text = gradeValues.GetGradeValuesDescription();
                btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btn.FlatStyle = FlatStyle.Flat;
                btn.Height = 55;
                btn.Width = 440;
                btn.Font = new Font("Arial", 12, FontStyle.Bold);
                btn.Click += btnValues_Click;
                btn.Tag = gradeValues.GetGradeValuesId();
                this.panelValues.Controls.Add(btn);
                count++;

            }

            // With exactly nine values the arrows stay visible, but scroll down does nothing,
            // because lastValues 9 is not below 9.
            if (numberOfGrades < MAX_GRADES_FOR_SCROLL) //za prikazivanje dugmica strelicica
            {

                this.btnScrollDown.Hide();
                this.btnScrollUp.Hide();
            }

        }

        private void btnScrollUp_Click(object sender, EventArgs e)
        {

            if (firstValues > 1)
            {

                firstValues--;
                lastValues--;
                panelValues.ScrollControlIntoView(panelValues.Controls.Find("btn" + firstValues.ToString(), true)[0]);

            }



        }

        private void btnScrollDown_Click(object sender, EventArgs e)
        {
            // For example, with 12 values the window starts at 1–9, three presses move it to 4–12,
            // and a fourth press is ignored.
            if (lastValues < numberOfGrades)
            {

                lastValues++;
                firstValues++;
                panelValues.ScrollControlIntoView(panelValues.Controls.Find("btn" + lastValues.ToString(), true)[0]);



            }


        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

            this.Close();

        }

        private void onFormLoad(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Applies the size and location supplied by the caller.
            this.Location = formLocation;
            this.Size = formSize;
            this.ResumeLayout(false);
        }

    }
}

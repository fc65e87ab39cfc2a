/*
 * Lets the user pick a remark for one student from a list of buttons, or type a custom one, and
 * hands the choice back to the behaviour-grading form that opened it. makeButtons loads the
 * student's remarks from the database, drops those whose ids appear in existingRemarks, and builds
 * one button per remaining remark. Either click path then calls back into formBehaviourGrading
 * with an id and a text, and closes this form. firstRemark and lastRemark track a twelve-button
 * window that the scroll buttons move one step at a time.
 */
using DataLogic;
using DataLogic.DBQueries;
using static DataLogic.Types;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nastavnicki.Classes;

namespace Nastavnicki.Forms
{
    public partial class FormRemarks : Form
    {
        private DBConnection dbConnection;
        private string classId;
        private string studentJMBG;
        /// <summary>
        /// Count of remarks left after filtering; scrolling down stops once lastRemark reaches it.
        /// </summary>
        private int numberOfRemarks = 0;
        private FormBehaviorGrading formBehaviourGrading;
        /// <summary>
        /// 1-based numbers of the first and last buttons in the twelve-button window; they match
        /// the "btn" + number names given in makeButtons.
        /// </summary>
        private int firstRemark;
        private int lastRemark;
        /// <summary>
        /// The filtered list the buttons were built from; existingRemarks holds the remarks the
        /// caller already has.
        /// </summary>
        private List<GradeValues> remarks;
        private List<GradeValues> existingRemarks;

        public FormRemarks(string studentJMBG, List<GradeValues> existingRemarks, string classId, Button remarkFieldButton, Form formBehaviourGrading, DBConnection dbConnection)
        {
            this.studentJMBG = studentJMBG;
            this.existingRemarks = existingRemarks;
            this.classId = classId;
            this.remarkFieldButton = remarkFieldButton;
            // The caller passes a plain Form, but it must be a FormBehaviorGrading, because both
            // click handlers call its setRemark methods.
            this.formBehaviourGrading = (FormBehaviorGrading)formBehaviourGrading;
            this.dbConnection = dbConnection;
            InitializeComponent();
            //Change window name
            this.Text = Helper.SetStringValue(
                "Наставнички-модул-ос 3.1.2",      //Serbian
                "Nastavnički-modul-os 3.1.2",      //Latin-serbian
                "Професорски-модул-ос 3.1.2");     //Bosnian
            // Must run after InitializeComponent, since it adds buttons to panelValues and fills
            // remarks, which the next check reads.
            makeButtons();

            // This check runs after makeButtons and sets the final state: with fewer than 12
            // remarks both scroll buttons are hidden, and with 12 or more they are shown.
            if (remarks.Count < 12)
            {
                btnScrollDown.Hide();
                btnScrollUp.Hide();
            }
            else
            {
                btnScrollDown.Show();
                btnScrollUp.Show();
            }

            //Disables vertical scrolling for panelValues
            panelValues.VerticalScroll.Maximum = 0;
            panelValues.AutoScroll = true;
        }
        /// <summary>
        /// Removes remarks with the given id
        /// </summary>
        private void removeRemark(List<GradeValues> remarks, int remarkToRemoveId)
        {
            // Compares each remark's id with remarkToRemoveId and removes matches from the list
            // passed in, so the caller's list changes in place.
            for (int i = 0; i < remarks.Count; i++)
            {
                GradeValues remarkOverview = remarks[i];
                if (remarkOverview.GetGradeValuesId() == remarkToRemoveId)
                {
                    remarks.Remove(remarks[i]);
                }
            }
        }
        /// <summary>
        /// Removes remarks that already exist and returns the remaining ones
        /// </summary>
        private List<GradeValues> removeExistingRemarks(List<GradeValues> remarks, List<GradeValues> existingRemarks)
        {
            // Returns the same list object it was given, after the removals; an empty
            // existingRemarks leaves it unchanged.
            foreach (GradeValues gradeValue in existingRemarks)
            {
                removeRemark(remarks, gradeValue.GetGradeValuesId());
            }
            return remarks;
        }
        private void makeButtons()
        {
            remarks = removeExistingRemarks(DBSelect.GetAllRemarks(studentJMBG, dbConnection.GetConnection()), existingRemarks);
            // i numbers the buttons btn1, btn2, ... in list order; the scroll handlers find them
            // by these names.
            int i = 1;
            firstRemark = 1;
            lastRemark = 12;
            numberOfRemarks = remarks.Count;
            foreach (GradeValues gradeValue in remarks)
            {
                Button remarkButton = new Button();               
                remarkButton.Name = "btn" + i.ToString();
                remarkButton.FlatAppearance.BorderSize = 0;
                remarkButton.Image = Properties.Resources.btnDescriptiveGradeBack;
                remarkButton.Text = gradeValue.GetGradeValuesDescription();
                remarkButton.TextAlign = ContentAlignment.MiddleLeft;
                remarkButton.FlatStyle = FlatStyle.Flat;
                remarkButton.Height = 55;
                remarkButton.Width = 440;
                remarkButton.Font = new Font("Arial", 12, FontStyle.Bold);
                remarkButton.Click += new EventHandler(btnRemark_Click);
                // The id is stored in Tag as a boxed int, so btnRemark_Click can unbox it with a
                // cast to int.
                remarkButton.Tag = gradeValue.GetGradeValuesId();
                //Add new button
                panelValues.Controls.Add(remarkButton);
                i++;
            }
            if (numberOfRemarks > 12)
            {
                btnScrollDown.Show();
                btnScrollUp.Show();
            }
        }
        /// <summary>
        /// Passes remarks selected in this form to the opening form
        /// </summary>
        private void btnRemark_Click(object sender, EventArgs e)
        {
            int descriptionId = (int)((Button)sender).Tag;
            string description = ((Button)sender).Text;
            // A Tag on the caller's remark field button means that field already holds a remark,
            // so it is updated; otherwise a new one is inserted.
            if (remarkFieldButton.Tag != null)
            {
                formBehaviourGrading.setRemarkAndUpdate(descriptionId, description, remarkFieldButton);
            }
            else
            {
                formBehaviourGrading.setRemarkAndInsert(descriptionId, description, remarkFieldButton);

            }
            this.Close();
        }
        private void btnCustomRemark_Click(object sender, EventArgs e)
        {
            // An empty text is no remark. Otherwise the custom text is stored first, so it has an
            // id to hand back like a stock remark.
            if (String.IsNullOrWhiteSpace(txtCustomRemark.Text))
                return;
            int remarkId = DBInsert.InsertCustomRemark(txtCustomRemark.Text, dbConnection.GetConnection());            
            string description = txtCustomRemark.Text;
            // Same update-or-insert choice as btnRemark_Click, but with the id returned by the
            // insert above.
            if (remarkFieldButton.Tag != null)
            {
                formBehaviourGrading.setRemarkAndUpdate(remarkId, description, remarkFieldButton);
            }
            else
            {
                formBehaviourGrading.setRemarkAndInsert(remarkId, description, remarkFieldButton);

            }
            this.Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnScrollUp_Click(object sender, EventArgs e)
        {
            // Moves the window up by one and scrolls its new first button into view; at
            // firstRemark 1 nothing happens.
            if (firstRemark > 1)
            {
                firstRemark--;
                lastRemark--;
                panelValues.ScrollControlIntoView(panelValues.Controls.Find("btn" + this.firstRemark.ToString(), true)[0]);
            }
        }
        private void btnScrollDown_Click(object sender, EventArgs e)
        {
            // Example: with 15 remarks, the window 1–12 moves to 2–13 and btn13 is scrolled into
            // view; after three clicks lastRemark is 15 and further clicks do nothing.
            if (lastRemark < numberOfRemarks)
            {
                lastRemark++;
                firstRemark++;
                panelValues.ScrollControlIntoView(panelValues.Controls.Find("btn" + this.lastRemark.ToString(), true)[0]);
            }
        }
    }
}

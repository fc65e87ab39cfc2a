/*
 * Lists one student's absences of one kind, justified or unjustified, and lets the user add,
 * change or delete them. The constructor looks up the term and semester, fills the student header
 * and loads the list through fillAbsences. The absences field holds the loaded records in the same
 * order as the list items, so a selected index maps straight to a record. Every add, update or
 * delete writes the record first and then calls updateTotal, which stores the recounted total and
 * reloads the list.
 */
using DataLogic;
using DataLogic.DBQueries;
using DataLogic.Model;
using Nastavnicki.Classes;
using Nastavnicki.Properties;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Nastavnicki.Forms
{
    public partial class FormAbsenceManagement : Form
    {
        private string studentJMBG;
        private Form previousForm;
        private DBConnection dbConnection;
        /// <summary>
        /// The term is used for the stored totals, while the semester derived from it is used for
        /// the absence records themselves.
        /// </summary>
        private int term;
        private int semester;
        /// <summary>
        /// The form opens on justified absences; this value picks the listed records, the button
        /// images and which total is written.
        /// </summary>
        private AbsenceType absenceType = AbsenceType.Justified;
        /// <summary>
        /// Each reload replaces this list, so a list index stays valid only until the next
        /// fillAbsences.
        /// </summary>
        private List<Absence> absences;

        public FormAbsenceManagement(string studentJMBG, string teachersJMBG, string classId, Form logForm, Form previousForm, Form subjectForm, Form classesForm, DBConnection dbConnection)
        {
            this.studentJMBG = studentJMBG;
            this.previousForm = previousForm;
            this.dbConnection = dbConnection;
            InitializeComponent();
            this.Text = Helper.SetStringValue(
                "Наставнички-модул-ос 3.1.2",      //Serbian
                "Nastavnički-modul-os 3.1.2",      //Latin-serbian
                "Професорски-модул-ос 3.1.2");     //Bosnian
            // Absences are kept under the term's closing period: 2 for the first term, 4 for the second.
            this.term = DBSelect.GetTermFromDate(dbConnection.GetConnection());
            // Term and semester must be set before fillAbsences runs below, because it reads both.
            this.semester = Helper.TermToSemester(term);
            // The count box cannot go above Constants.absenceMax.
            numClassesCount.Maximum = Constants.absenceMax;
            // The header reads as order number, last name, then first name, e.g. "12. Lastname
            // Firstname".
            lblStudentValue.Text = DBSelect.GetStudentOrderNumber(studentJMBG, dbConnection.GetConnection()) + ". "
                                    + DBSelect.getStudentLastName(studentJMBG, dbConnection.GetConnection()) + " " + DBSelect.getStudentName(studentJMBG, dbConnection.GetConnection());
            fillAbsences();
        }

        /// <summary>
        /// Lists the student's absences of the chosen kind in this term and their total of lessons.
        /// </summary>
        private void fillAbsences()
        {
            // The active kind's button shows its normal image and the other button shows its
            // disabled image.
            btnJustified.Image = absenceType == AbsenceType.Justified ? Resources.btnJustified : Resources.btnJustifiedDisabled;
            btnNonJustified.Image = absenceType == AbsenceType.Unjustified ? Resources.btnNonJustified : Resources.btnNonJustifiedDisabled;
            absences = DBSelect.GetStudentAbsenceClasses(studentJMBG, semester, absenceType, dbConnection.GetConnection());
            lstAbsences.Items.Clear();
            foreach (Absence absence in absences)
                lstAbsences.Items.Add(absence.DateFrom.ToShortDateString() + "   " + absence.DistinctClasses + "   (" + absence.AbsenceClassesCount + ")");
            // The total comes from a separate database count for the term, not from adding up the
            // listed items.
            lblTotal.Text = Helper.SetStringValue("УКУПНО ЧАСОВА: ", "UKUPNO ČASOVA: ", "УКУПНО ЧАСОВА: ")
                            + DBSelect.GetNumberOfAbsent(studentJMBG, term, absenceType == AbsenceType.Justified, dbConnection.GetConnection());
        }

        /// <summary>
        /// Writes the new total of the chosen kind into the student's rows of this term and shows the list again.
        /// </summary>
        private void updateTotal()
        {
            bool justified = absenceType == AbsenceType.Justified;
            // The recount happens after the insert, update or delete has been written, so the
            // stored total already includes that change.
            DBInsert.UpdateStudentAbsent(studentJMBG, DBSelect.GetNumberOfAbsent(studentJMBG, term, justified, dbConnection.GetConnection()), term, justified, dbConnection.GetConnection());
            fillAbsences();
        }

        /// <summary>
        /// Both date fields of the new record take the picker's day, and the count is cast from
        /// decimal to int.
        /// </summary>
        private Absence absenceFromFields()
        {
            // Mono's NumericUpDown can miss a typed count until validated; .NET validates it when Value is read.
            typeof(UpDownBase).GetMethod("ValidateEditText", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(numClassesCount, null);
            return new Absence(studentJMBG, semester, dtpDate.Value.Date, dtpDate.Value.Date, txtClasses.Text, absenceType, (int)numClassesCount.Value);
        }

        /// <summary>
        /// Returns true after showing a modal warning when the same student, semester and kind
        /// already has an absence on the picked date; callers then write nothing.
        /// </summary>
        private bool dateTaken()
        {
            if (DBSelect.CheckIfAbsentDateExist(studentJMBG, semester, absenceType, dtpDate.Value, dbConnection.GetConnection()))
            {
                FormWarning formWarning = new FormWarning(Helper.SetStringValue("ЗА ТАЈ ДАТУМ ИЗОСТАНАК ВЕЋ ПОСТОЈИ", "ZA TAJ DATUM IZOSTANAK VEĆ POSTOJI", "ЗА ТАЈ ДАТУМ ИЗОСТАНАК ВЕЋ ПОСТОЈИ"));
                formWarning.ShowDialog(this);
                return true;
            }
            return false;
        }

        private void btnJustified_Click(object sender, EventArgs e)
        {
            absenceType = AbsenceType.Justified;
            fillAbsences();
        }

        private void btnNonJustified_Click(object sender, EventArgs e)
        {
            absenceType = AbsenceType.Unjustified;
            fillAbsences();
        }

        private void lstAbsences_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items also raises this event with index -1, which is ignored here.
            if (lstAbsences.SelectedIndex >= 0)
            {
                Absence absence = absences[lstAbsences.SelectedIndex];
                dtpDate.Value = absence.DateFrom;
                txtClasses.Text = absence.DistinctClasses;
                numClassesCount.Value = absence.AbsenceClassesCount;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!dateTaken())
            {
                DBInsert.InsertAbsence(absenceFromFields(), dbConnection.GetConnection());
                updateTotal();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lstAbsences.SelectedIndex >= 0)
            {
                Absence oldAbsence = absences[lstAbsences.SelectedIndex];
                // If the date is unchanged, the duplicate check is skipped because the record
                // would match itself; a changed date must be free.
                if (oldAbsence.DateFrom == dtpDate.Value.Date || !dateTaken())
                {
                    // The old record identifies the row to change and the new one carries the
                    // edited values.
                    DBInsert.UpdateAbsence(oldAbsence, absenceFromFields(), dbConnection.GetConnection());
                    updateTotal();
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstAbsences.SelectedIndex >= 0)
            {
                // The selected record is deleted without confirmation, and the total is then
                // recounted.
                DBInsert.DeleteAbsence(absences[lstAbsences.SelectedIndex], dbConnection.GetConnection());
                updateTotal();
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // The form closes itself and brings back the form it was opened from.
            this.Close();
            previousForm.Show();
        }
    }
}

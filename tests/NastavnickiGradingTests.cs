/*
 * Opens FormBehaviorGrading directly on the nastavnicki.sql seed, with grading.sql added for the
 * report. The helpers share one pattern: Click presses a named button and pumps messages, and
 * Shown finds the only visible form of a type. OnDialog starts a timer that answers a modal dialog
 * once it appears, and it must be called before the click that opens that dialog. Each test checks
 * both the database through TestDb and the on-screen text. N3 grades behaviour, N4 links remarks,
 * N5 reads the report grids and N6 edits absences. N5 and N6 also check that a child screen hides
 * the grading form and reopens at the same location.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataLogic;
using Nastavnicki.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Jobs N3..N6: FormBehaviorGrading as FormClassStudents opens it for the class teacher of I-1
    /// (Милена Јовановић), with FormGradeAsk, FormRemarks, FormReportViewer and
    /// FormAbsenceManagement behind it. Modal dialogs are answered from a timer, as a user would.
    /// </summary>
    public class NastavnickiGradingTests
    {
        /// <summary>
        /// Identifiers from the nastavnicki.sql seed: two students and the class teacher passed to
        /// every form.
        /// </summary>
        const string Ana = "1111111111111", Vesna = "3333333333333", ClassTeacher = "0101970710001";

        static FormBehaviorGrading Open(DBConnection conn, string student, Form previous)
        {
            // The fourth argument is a throwaway Form. previous is the form that btnPrevious must
            // show again, as N3 checks.
            var form = new FormBehaviorGrading(student, ClassTeacher, "1", new Form(), previous, null, null, conn);
            form.Show();
            // Pumps messages once, so work queued while the form was shown is done before the test
            // reads its controls.
            Application.DoEvents();
            return form;
        }

        static T Get<T>(Control parent, string name) where T : Control
        {
            // Takes the first match at any depth. Unlike the login tests' Find, it does not check
            // that the name is unique.
            return (T)parent.Controls.Find(name, true)[0];
        }

        static void Click(Control parent, string name)
        {
            Get<Button>(parent, name).PerformClick();
            // Pumping after each click lets messages posted by the click be handled before the
            // next assertion.
            Application.DoEvents();
        }

        static T Shown<T>() where T : Form
        {
            // Throws unless exactly one form of type T is visible, so a leftover visible copy
            // fails the test.
            return Application.OpenForms.OfType<T>().Single(f => f.Visible);
        }

        /// <summary>Answers the next dialog of type T once it is on screen.</summary>
        static void OnDialog<T>(Action<T> answer) where T : Form
        {
            // No using here, because the click that opens the dialog comes after this method
            // returns. The timer disposes itself on the tick that finds the dialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // Keeps ticking until a visible dialog of type T exists.
                if (dialog == null) return;
                timer.Stop();
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>Opens the remarks dialog from the empty field 12 and enters a text of one's own.</summary>
        static void EnterCustomRemark(Form form, string text)
        {
            // Armed before the click on btnRemarkField12, which blocks until FormRemarks closes.
            OnDialog<FormRemarks>(remarks =>
            {
                Get<RichTextBox>(remarks, "txtCustomRemark").Text = text;
                Click(remarks, "btnCustomRemarkEnter");
            });
            Click(form, "btnRemarkField12");
        }

        static object Behaviour(TestDb db, int period)
        {
            // vrednost of Vesna's id_predmeta 1 row for the given rbr_kvalifikacionogp, where the
            // behaviour fields write. The result is null when no such row exists, as N3 expects
            // after a delete.
            return db.Scalar("select vrednost from ocena where id_predmeta = 1 and jmbg_ucenik = '" + Vesna + "' and rbr_kvalifikacionogp = " + period);
        }

        [Fact]
        public void N3_BehaviourGradeForEachPeriod_EnteredChangedDeleted()
        {
            using (var db = new TestDb("nastavnicki.sql"))
            {
                var conn = new DBConnection(db.Name);
                var previous = new Form();
                var form = Open(conn, Vesna, previous);
                // fields and grades pair by index: field i gets grade i + 2 in
                // rbr_kvalifikacionogp i + 1. For example, i = 0 writes 2 from btnBlueTwo for 1.
                string[] fields = { "btnFirstHalfTermBehaviourField", "btnFirstTermBehaviourField", "btnSecondHalfTermBehaviourField", "btnSecondTermBehaviourField" };
                string[] grades = { "btnBlueTwo", "btnBlueThree", "btnBlueFour", "btnBlueFive" };
                for (int i = 0; i < 4; i++)
                {
                    Click(form, fields[i]);
                    Click(form, grades[i]);
                    Assert.Equal(i + 2, Convert.ToInt32(Behaviour(db, i + 1)));
                    // A graded field shows the date the grade was given, which here is today.
                    Assert.Equal(DateTime.Now.ToShortDateString(), Get<Button>(form, fields[i]).Text);
                }

                // A field that already has a grade asks first. Cancel leaves the stored 2
                // unchanged.
                OnDialog<FormGradeAsk>(ask => Click(ask, "btnCancel"));
                Click(form, fields[0]);
                Click(form, "btnBlueOne");
                Assert.Equal(2, Convert.ToInt32(Behaviour(db, 1)));

                // Update overwrites the value in place, so Vesna still has 4 rows for id_predmeta
                // 1.
                OnDialog<FormGradeAsk>(ask => Click(ask, "btnUpdate"));
                Click(form, fields[0]);
                Click(form, "btnBlueOne");
                Assert.Equal(1, Convert.ToInt32(Behaviour(db, 1)));
                Assert.Equal(4, db.Count("ocena", "id_predmeta = 1 and jmbg_ucenik = '" + Vesna + "'"));

                // Answering Delete removes the row as soon as the field is clicked, with no grade
                // button pressed. The field then loses both its text and its image.
                OnDialog<FormGradeAsk>(ask => Click(ask, "btnDelete"));
                Click(form, fields[3]);
                Assert.Null(Behaviour(db, 4));
                Assert.Equal("", Get<Button>(form, fields[3]).Text);
                Assert.Null(Get<Button>(form, fields[3]).Image);

                // btnPrevious brings back the form passed as previous.
                Click(form, "btnPrevious");
                Assert.True(previous.Visible);
                previous.Close();
                conn.CloseConnection();
            }
        }

        [Fact]
        public void N4_Remarks_FromListAndCustom_ChangedDeleted()
        {
            using (var db = new TestDb("nastavnicki.sql"))
            {
                var conn = new DBConnection(db.Name);
                var form = Open(conn, Vesna, new Form());
                // Completed with a remark id to count one ucenik_napomena link of Vesna's.
                string links = "jmbg_ucenik = '" + Vesna + "' and id_napomene = ";

                // btn1 is the first remark offered, here remark 1.
                OnDialog<FormRemarks>(remarks => Click(remarks, "btn1"));
                Click(form, "btnRemarkField11");
                Assert.Equal(1, db.Count("ucenik_napomena", links + "1"));
                Assert.EndsWith("Похваљен за успех на такмичењу", Get<Button>(form, "btnRemarkField11").Text);

                // The custom text is stored in napomena as a new remark, id 4 here, and linked to
                // Vesna.
                EnterCustomRemark(form, "Помаже другима");
                Assert.Equal("Помаже другима", db.Scalar("select opis_napomene from napomena where id_napomene = 4"));
                Assert.Equal(1, db.Count("ucenik_napomena", links + "4"));
                Assert.EndsWith("Помаже другима", Get<Button>(form, "btnRemarkField12").Text);

                // Changed: the list now leaves out remark 1, so its first entry is remark 2.
                OnDialog<FormGradeAsk>(ask => Click(ask, "btnUpdate"));
                OnDialog<FormRemarks>(remarks => Click(remarks, "btn1"));
                Click(form, "btnRemarkField11");
                // The link to remark 1 is replaced by a link to remark 2, not added beside it.
                Assert.Equal(0, db.Count("ucenik_napomena", links + "1"));
                Assert.Equal(1, db.Count("ucenik_napomena", links + "2"));
                Assert.EndsWith("Опоменут због кашњења", Get<Button>(form, "btnRemarkField11").Text);

                // Delete removes the link for field 12, and the field is left empty.
                OnDialog<FormGradeAsk>(ask => Click(ask, "btnDelete"));
                Click(form, "btnRemarkField12");
                Assert.Equal(0, db.Count("ucenik_napomena", links + "4"));
                Assert.Equal("", Get<Button>(form, "btnRemarkField12").Text);

                // The first custom remark of an empty remark table gets id 1.
                db.Scalar("delete from ucenik_napomena; delete from napomena");
                // With napomena emptied, the new remark's id starts again at 1.
                EnterCustomRemark(form, "Прва напомена");
                Assert.Equal("Прва напомена", db.Scalar("select opis_napomene from napomena where id_napomene = 1"));
                Assert.Equal(1, db.Count("ucenik_napomena", links + "1"));

                form.Close();
                conn.CloseConnection();
            }
        }

        /// <summary>
        /// Reads a cell by column name, which is the name of the row type's public property in the
        /// viewer's grids.
        /// </summary>
        static object Cell(DataGridView grid, int row, string column)
        {
            return grid.Rows[row].Cells[column].Value;
        }

        static DataGridViewRow SubjectRow(FormReportViewer viewer, string subject)
        {
            // ReportViewer names each grid after its data source, so "Subjects" is the grid of the
            // Subjects source. Single requires exactly one row per subject name.
            return Get<DataGridView>(viewer, "Subjects").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["SubjectName"].Value == subject);
        }

        [Fact]
        public void N5_TermReport_ShowsTheStudentsData_WithEightRemarks()
        {
            using (var db = new TestDb("nastavnicki.sql", "grading.sql"))
            {
                var conn = new DBConnection(db.Name);
                var form = Open(conn, Ana, new Form());

                // Opening the report hides the grading form until the viewer closes.
                Click(form, "btnFirstTermGradesPrint");
                var viewer = Shown<FormReportViewer>();
                Point place = viewer.Location;
                Assert.False(form.Visible);
                var students = Get<DataGridView>(viewer, "Students");
                Assert.Equal("АНТИЋ АНА", Cell(students, 0, "Name"));
                // Term is compared as an int, while the grades and absence counts are compared as
                // strings.
                Assert.Equal(1, Cell(students, 0, "Term"));
                Assert.Equal("5", Cell(students, 0, "ConludedBehaviourGrade"));
                Assert.Equal("3", Cell(students, 0, "NumberOfJustifiedAbsents"));
                Assert.Equal("1", Cell(students, 0, "NumberOfUnjustifiedAbsents"));
                Assert.Equal("Похваљен за успех на такмичењу", Cell(students, 0, "RemarkValue1"));
                Assert.Equal("Уредан", Cell(students, 0, "RemarkValue7"));
                var serbian = SubjectRow(viewer, "Српски језик");
                Assert.Equal("5", serbian.Cells["ConcludedGrade"].Value);
                Assert.Equal("одличан", serbian.Cells["ConcludedGradeDescription"].Value);
                Assert.Equal("5", serbian.Cells["GradeValue11"].Value);
                Assert.Equal("4", serbian.Cells["GradeValue12"].Value);
                Assert.Equal("4", serbian.Cells["GradeValue21"].Value);
                // Математика has nine first-term grades; the eight slots hold the first eight.
                Assert.Equal("3", SubjectRow(viewer, "Математика").Cells["GradeValue11"].Value);
                // GradeValue18 is the eighth and last first-term slot. The ninth grade has no
                // slot.
                Assert.Equal("5", SubjectRow(viewer, "Математика").Cells["GradeValue18"].Value);
                Assert.Equal("Ликовно се изражава маштовито и уредно", SubjectRow(viewer, "Ликовна култура").Cells["GradeDescription11"].Value);
                viewer.Close();
                // Pumping lets the viewer's close bring the grading form back before the check.
                Application.DoEvents();
                Assert.True(form.Visible);

                Click(form, "btnFirstTermGradesPrint");
                viewer = Shown<FormReportViewer>();
                // The viewer reopens where it was first shown.
                Assert.Equal(place, viewer.Location);
                viewer.Close();
                form.Close();
                conn.CloseConnection();
            }
        }

        [Fact]
        public void N6_Absence_AddedCountedChangedDeleted_TakenDateRefused()
        {
            using (var db = new TestDb("nastavnicki.sql"))
            {
                var conn = new DBConnection(db.Name);
                var form = Open(conn, Vesna, new Form());
                Click(form, "btnAbsences");
                var absences = Shown<FormAbsenceManagement>();
                Point place = absences.Location;
                Assert.False(form.Visible);
                // The one ucenik_izostanci row that adding on this date should create.
                string row = "jmbg_ucenik = '" + Vesna + "' and rbr_kvalifikacionogp = 2 and tip_izostanka = 1 and datum_od = '2025-11-20'";

                Get<DateTimePicker>(absences, "dtpDate").Value = new DateTime(2025, 11, 20);
                Get<TextBox>(absences, "txtClasses").Text = "1,2";
                // The count typed into the field on the freshly opened screen, as a user does.
                Get<NumericUpDown>(absences, "numClassesCount").Controls.OfType<TextBox>().Single().Text = "2";
                Click(absences, "btnAdd");
                Assert.Equal(1, db.Count("ucenik_izostanci", row + " and rbr_casova = '1,2' and broj_casova = 2 and opravdani = 2"));
                // lblTotal ends with the total number of classes, here 2.
                Assert.EndsWith(" 2", Get<Label>(absences, "lblTotal").Text);

                bool warned = false;
                OnDialog<FormWarning>(warning => { warned = true; Click(warning, "btnOK"); });
                // The same date again is refused with a warning, and no second row is stored.
                Click(absences, "btnAdd");
                Assert.True(warned);
                Assert.Equal(1, db.Count("ucenik_izostanci", "jmbg_ucenik = '" + Vesna + "'"));

                var list = Get<ListBox>(absences, "lstAbsences");
                // Selecting the entry lets Update change it. A count of 3 overwrites broj_casova,
                // and the total follows.
                list.SelectedIndex = 0;
                Get<NumericUpDown>(absences, "numClassesCount").Value = 3;
                Click(absences, "btnUpdate");
                Assert.Equal(1, db.Count("ucenik_izostanci", row + " and broj_casova = 3"));
                Assert.EndsWith(" 3", Get<Label>(absences, "lblTotal").Text);

                list.SelectedIndex = 0;
                // Delete removes both the row and the list entry.
                Click(absences, "btnDelete");
                Assert.Equal(0, db.Count("ucenik_izostanci", "jmbg_ucenik = '" + Vesna + "'"));
                Assert.Equal(0, list.Items.Count);

                Click(absences, "btnPrevious");
                Assert.True(form.Visible);
                Click(form, "btnAbsences");
                // FormAbsenceManagement reopens at the location it had first.
                Assert.Equal(place, Shown<FormAbsenceManagement>().Location);
                form.Close();
                conn.CloseConnection();
            }
        }
    }
}

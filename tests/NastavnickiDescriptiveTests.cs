/*
 * Drives the Nastavnicki screens from the PIN login, pressing buttons by name as a user would.
 * Modal dialogs are answered from a WinForms Timer started just before the click that opens them.
 * Its ticks then run inside the dialog's message loop while PerformClick is still blocked. The
 * first test grades through FormDescriptiveValues and checks the ocena rows, the field text and
 * that the grading screen reopens where it was. The second test checks that a teacher with two
 * subjects is stopped with a warning.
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
    /// <summary>Job N8: a subject teacher's descriptive grading, started from the PIN login.</summary>
    public class NastavnickiDescriptiveTests
    {
        static Button Find(Control form, string name)
        {
            // Single throws if the name matches no control or more than one, so a renamed or
            // duplicated control fails the test at once.
            return (Button)form.Controls.Find(name, true).Single();
        }

        /// <summary>Types the PIN on the login's keypad and returns its confirm button.</summary>
        static Button TypePin(FormLogin login, string pin)
        {
            // Each PIN character names its key: '5' clicks btn5.
            foreach (char digit in pin)
                Find(login, "btn" + digit).PerformClick();
            return Find(login, "btnConfirm");
        }

        /// <summary>Clicks opener and, once the modal dialog T it opens is up, hands it to act.</summary>
        static void OnDialog<T>(Button opener, Action<T> act) where T : Form
        {
            // Started before the click, because the click does not return until the dialog closes.
            // The using disposes the timer once it does.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only a visible form counts, so a hidden form of the same type is not taken.
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog != null)
                    {
                        // Stopped before act runs, so a later tick cannot act on the same dialog a
                        // second time.
                        timer.Stop();
                        act(dialog);
                    }
                };
                timer.Start();
                opener.PerformClick();
            }
        }

        static void Pick(Button field, int value)
        {
            // The value buttons carry their value in Tag, and Equals against the boxed int matches
            // only when Tag holds that int.
            OnDialog<FormDescriptiveValues>(field, values =>
                values.Controls.Find("panelValues", true)[0].Controls.OfType<Button>().Single(b => b.Tag.Equals(value)).PerformClick());
        }

        [Fact]
        public void SubjectTeacherPicksAndReplacesDescriptiveGrade()
        {
            using (var db = new TestDb("nastavnicki.sql", "nastavnicki_descriptive.sql"))
            {
                FormLogin login = new FormLogin(new DBConnection(db.Name));
                login.Show();
                // This PIN leads straight to FormClassStudents, which the next line requires to be
                // the only one open.
                TypePin(login, "5858").PerformClick();
                FormClassStudents students = Application.OpenForms.OfType<FormClassStudents>().Single();
                // A student's button is named btn followed by the student's identifier.
                Find(students, "btn1111111111111").PerformClick();
                FormDescriptiveSubjectGrading grading = Application.OpenForms.OfType<FormDescriptiveSubjectGrading>().Single();
                Point place = grading.Location;
                Assert.EndsWith("Ликовно се изражава маштовито и уредно", Find(grading, "btnFirstHalfTermField").Text);

                Button field = Find(grading, "btnFirstTermField");
                // Filters ocena for this student, id_predmeta 4 and rbr_kvalifikacionogp 2, the
                // row the btnFirstTermField picks write.
                string ana = "jmbg_ucenik = '1111111111111' and id_predmeta = 4 and rbr_kvalifikacionogp = 2";
                Pick(field, 102);
                Assert.Equal(1L, db.Count("ocena", ana + " and vrednost = 102 and opisna = 1"));
                Assert.EndsWith("Уредно користи прибор за рад", field.Text);
                // A second pick on the same field replaces the first: the row count stays at 1,
                // and only the value and the text change.
                Pick(field, 103);
                Assert.Equal(1L, db.Count("ocena", ana));
                Assert.Equal(1L, db.Count("ocena", ana + " and vrednost = 103 and opisna = 1"));
                Assert.EndsWith("Потребна му је подршка при раду", field.Text);

                // btnPrevious shows the student list again. Reopening the same student must put
                // the grading screen back at the saved location.
                Find(grading, "btnPrevious").PerformClick();
                Assert.True(students.Visible);
                Find(students, "btn1111111111111").PerformClick();
                Assert.Equal(place, Application.OpenForms.OfType<FormDescriptiveSubjectGrading>().Single().Location);
                students.Close();
                login.Close();
            }
        }

        [Fact]
        public void TeacherOfTwoSubjectsIsWarned()
        {
            using (var db = new TestDb("nastavnicki.sql"))
            {
                FormLogin login = new FormLogin(new DBConnection(db.Name));
                login.Show();
                string message = null;
                // TypePin returns the confirm button, which serves as the opener of the warning
                // dialog.
                OnDialog<FormWarning>(TypePin(login, "3333"), warning =>
                {
                    message = warning.Controls.Find("lblMessage", true)[0].Text;
                    Find(warning, "btnOK").PerformClick();
                });
                Assert.Equal("ПОДРЖАН ЈЕ САМО ЈЕДАН ПРЕДМЕТ У ЈЕДНОМ ОДЕЉЕЊУ!", message);
                // After the warning no student list is open, so login did not go on.
                Assert.Empty(Application.OpenForms.OfType<FormClassStudents>());
                login.Close();
            }
        }
    }
}

/*
 * Drives the teacher's program end to end: each test builds a fresh database from nastavnicki.sql,
 * opens the login form on it, enters a PIN by clicking digit buttons, then follows whichever form
 * becomes visible. Get, Click and Shown find controls and forms by name or type and fail unless
 * exactly one matches, so a renamed or duplicated control stops a test at once. Click pumps
 * pending messages after each press so that hides and shows settle before the next assertion. Wait
 * and CompletedJobs cover results that arrive later: the rendered page count and the print queue.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DataLogic;
using Nastavnicki.Classes;
using Nastavnicki.Forms;
using Xunit;
using static DataLogic.Types;

namespace Tests
{
    /// <summary>
    /// Jobs N0, N1, N2, N7 and N9 of the teacher's program, through its own forms on
    /// Data/nastavnicki.sql, clicking the buttons a user clicks.
    /// </summary>
    public class NastavnickiTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so the database already exists when
        /// the connection below opens on its name.
        /// </summary>
        private readonly TestDb db = new TestDb("nastavnicki.sql");
        private readonly DBConnection conn;
        private readonly FormLogin login;

        public NastavnickiTests()
        {
            // Runs before any form is built, so every form is created after whatever it sets.
            Helper.SetLanguage();
            conn = new DBConnection(db.Name);
            login = new FormLogin(conn);
            login.Show();
        }

        public void Dispose()
        {
            // The forms are copied into a list first, because disposing a form removes it from
            // Application.OpenForms, which must not change while it is being enumerated. Forms are
            // disposed before the connection and the database they may still be using.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            conn.CloseConnection();
            db.Dispose();
        }

        private static T Get<T>(Form form, string name) where T : Control
        {
            // Find searches nested containers too. Single throws when the name is missing or used
            // twice, so a changed designer name gives a clear failure here.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Click(Form form, string name)
        {
            Get<Button>(form, name).PerformClick();
            // PerformClick only raises Click. DoEvents then handles the messages the handler
            // queued, such as a form being shown or hidden, before the test reads Visible.
            Application.DoEvents();
        }

        private static T Shown<T>() where T : Form
        {
            // Only visible forms count, because hidden ones stay in OpenForms. Two visible forms
            // of one type make Single throw.
            return Application.OpenForms.OfType<T>().Single(f => f.Visible);
        }

        private void EnterPin(string pin)
        {
            // Each digit maps to a button named btn plus that character, so "1111" presses btn1
            // four times before confirming.
            foreach (char digit in pin)
                Click(login, "btn" + digit);
            Click(login, "btnConfirm");
        }

        private static string[] Texts(Control panel)
        {
            // Returns the children in control order, which is the order the form lays them out, so
            // the assertions check ordering as well as content.
            return panel.Controls.Cast<Control>().Select(c => c.Text).ToArray();
        }

        [Fact]
        public void N0_PinOpensPrincipalOrClassTeacherAndWrongPinWarns()
        {
            string warning = null;
            // A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
            // while the confirm handler is still showing the warning. It can therefore read the
            // message and press OK, and it stops on the first tick that finds a warning.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                FormWarning w = Application.OpenForms.OfType<FormWarning>().FirstOrDefault();
                if (w == null) return;
                timer.Stop();
                warning = Get<Label>(w, "lblMessage").Text;
                Click(w, "btnOK");
            };
            timer.Start();
            // A two-digit PIN is wrong, and the login must still be visible after the warning is
            // dismissed.
            EnterPin("99");
            Assert.Equal("ПОГРЕШАН ПИН!", warning);
            Assert.True(login.Visible);

            EnterPin("1111");
            Assert.False(login.Visible);
            // Exit on the principal's screen returns to the login, which the next PIN entry needs.
            Click(Shown<FormPrincipalClasses>(), "btnExit");
            Assert.True(login.Visible);

            EnterPin("2222");
            Assert.False(login.Visible);
            Assert.Equal("ОДЕЉЕЊЕ I-1", Get<Label>(Shown<FormClassStudents>(), "lblClass").Text);
        }

        [Fact]
        public void N1_PrincipalSeesClassesAndTermSwitchGoesToTheStudents()
        {
            EnterPin("1111");
            FormPrincipalClasses classes = Shown<FormPrincipalClasses>();
            Assert.Equal(new[] { "I-1", "II-1" }, Texts(Get<FlowLayoutPanel>(classes, "panelClasses")));
            Assert.Equal("Петар Петровић", Get<Label>(classes, "lblPrincipalName").Text);
            Assert.Equal("I ПОЛУГОДИШТЕ", Get<Button>(classes, "btnSemester").Text);
            // The term button toggles its own caption, and the chosen term is carried into the
            // class screen opened next.
            Click(classes, "btnSemester");
            Assert.Equal("II ПОЛУГОДИШТЕ", Get<Button>(classes, "btnSemester").Text);

            Click(classes, "btnI1");
            Assert.False(classes.Visible);
            Assert.Equal("II ПОЛУГОДИШТЕ", Get<Label>(Shown<FormClassStudents>(), "lblTerm").Text);
        }

        [Fact]
        public void N2_ClassStudentsInOrderOpenBehaviourAndGradeSheet()
        {
            EnterPin("2222");
            FormClassStudents students = Shown<FormClassStudents>();
            FlowLayoutPanel panel = Get<FlowLayoutPanel>(students, "panelStudents");
            Assert.Equal(new[] { "1. Антић Ана", "2. Божић Борис", "3. Вуковић Весна" }, Texts(panel));

            ((Button)panel.Controls[1]).PerformClick();
            Click(students, "btnBehaviour");
            Assert.False(students.Visible);
            FormBehaviorGrading grading = Shown<FormBehaviorGrading>();
            Assert.Equal("2. Божић Борис", Get<Label>(grading, "lblStudentValue").Text);
            Click(grading, "btnPrevious");
            Assert.True(students.Visible);

            Click(students, "btnGradesPrint");
            Assert.False(students.Visible);
            Assert.NotNull(Shown<FormStudentGradesPrint>());
        }

        [Fact]
        public void N7_GradeSheetPagesAndPrintToThePrinterStandIn()
        {
            // Twelve more subjects for Борис do not fit on one page.
            db.Scalar("insert into dnevnik select '2222222222222', 0, 0, 0, seq from seq_5_to_16");
            EnterPin("2222");
            FormClassStudents students = Shown<FormClassStudents>();
            ((Button)Get<FlowLayoutPanel>(students, "panelStudents").Controls[1]).PerformClick();
            Click(students, "btnGradesPrint");
            FormStudentGradesPrint sheet = Shown<FormStudentGradesPrint>();
            Label pages = Get<Label>(sheet, "lblNumberOfPages");
            Label page = Get<Label>(sheet, "lblPageNumber");
            // The page count is filled in only after the sheet renders, so it is polled instead of
            // read at once.
            Wait(() => pages.Text == "2");

            Click(sheet, "btnScrollDown");
            Assert.Equal("2", page.Text);
            // A second scroll down leaves the page at 2: scrolling stops at the last page.
            Click(sheet, "btnScrollDown");
            Assert.Equal("2", page.Text);
            Click(sheet, "btnScrollUp");
            Assert.Equal("1", page.Text);
            // One preview renders the sheet: the designer's and the scrolled-away ones leave the panel.
            Assert.Single(Get<Panel>(sheet, "reportViewerPanel").Controls);

            // Counting the completed jobs before printing lets the wait below detect the job this
            // print adds, whatever the queue already held.
            int jobs = CompletedJobs();
            sheet.printGrades(false);
            Wait(() => CompletedJobs() > jobs);

            Click(sheet, "btnExit");
            Assert.True(students.Visible);

            // Ана's descriptive subject, third on her sheet at y = 270, with 22 more two-line
            // descriptions needs 20 + 15 + 22 * 30 + 3 * 20 = 755 of height: past y = 1000.
            db.Scalar("insert into vrednost_ocena values (104, repeat('Пева уз инструмент ', 8), 1, 4)");
            // seq_1_to_22 yields the 22 grade rows that the comment above counts, each using the
            // descriptive value 104 just inserted.
            db.Scalar("insert into ocena (jmbg_ucenik, id_predmeta, vrednost, id_oblasti, opisna, zakljucna, opomena, rbr_kvalifikacionogp, datum) select '1111111111111', 4, 104, 3, 1, 0, 0, 1, '2025-10-13' from seq_1_to_22");
            ((Button)Get<FlowLayoutPanel>(students, "panelStudents").Controls[0]).PerformClick();
            Click(students, "btnGradesPrint");
            // The first sheet was closed with Exit, so the page label is looked up again on the
            // newly shown sheet.
            pages = Get<Label>(Shown<FormStudentGradesPrint>(), "lblNumberOfPages");
            Wait(() => pages.Text == "2");
        }

        [Fact]
        public void N9_MoveThroughTheClassAndBackClassesExit()
        {
            EnterPin("1111");
            FormPrincipalClasses classes = Shown<FormPrincipalClasses>();
            Click(classes, "btnI1");
            FormClassStudents students = Shown<FormClassStudents>();
            ((Button)Get<FlowLayoutPanel>(students, "panelStudents").Controls[0]).PerformClick();
            Click(students, "btnBehaviour");
            FormBehaviorGrading grading = Shown<FormBehaviorGrading>();
            Label student = Get<Label>(grading, "lblStudentValue");
            // On the first pupil the previous-student button is disabled, and on the last the
            // next-student button is disabled, as checked below.
            Assert.False(Get<Button>(grading, "btnPreviousStudent").Enabled);

            Click(grading, "btnNextStudent");
            Assert.Equal("2. Божић Борис", student.Text);
            Click(grading, "btnLastStudent");
            Assert.Equal("3. Вуковић Весна", student.Text);
            Assert.False(Get<Button>(grading, "btnNextStudent").Enabled);
            Click(grading, "btnPreviousStudent");
            Assert.Equal("2. Божић Борис", student.Text);
            Click(grading, "btnFirstStudent");
            Assert.Equal("1. Антић Ана", student.Text);

            // Opened from the principal's classes with no classes or subject form: no classes button.
            Assert.False(Get<Button>(grading, "btnClasses").Visible);
            Click(grading, "btnPrevious");
            Assert.True(students.Visible);
            Click(students, "btnBehaviour");
            Click(Shown<FormBehaviorGrading>(), "btnExit");
            // Exit from the grading screen goes straight back to the login, and no other form may
            // remain visible.
            Assert.True(login.Visible);
            Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != login));
        }

        private static void Wait(Func<bool> done)
        {
            // Polls every 50 ms and pumps messages between checks so the forms keep working. It
            // fails after 30 seconds instead of hanging.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 30000, "timed out");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static int CompletedJobs()
        {
            // CUPS lpstat lists the completed jobs of the PDF destination, one per line. The
            // output is read to the end before waiting for exit, so the process cannot block on a
            // full pipe.
            Process lpstat = Process.Start(new ProcessStartInfo("lpstat", "-W completed -o PDF") { RedirectStandardOutput = true, UseShellExecute = false });
            string output = lpstat.StandardOutput.ReadToEnd();
            lpstat.WaitForExit();
            // Empty entries are dropped, so an empty listing counts as zero jobs.
            return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }
    }
}

/*
 * Drives the Statistika forms in-process, the way a user would. Each test builds a TestDb, logs in
 * through Login, opens a screen through Menu, then sets controls and clicks buttons. Because the
 * reports are drawn rather than shown in controls, the figures are read by reflection through
 * Field and Call. After every click, Open runs pending messages and then looks up the form, so a
 * click must come before the Open that expects its result. AcceptModal and Print answer dialogs
 * from a polling timer while the call that opened them blocks. CloseAll disposes every open form
 * so the next test's lookups see only its own forms.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Statistika;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Jobs S0, S2, S3, S10, S11 and S13 of Statistika, each started from the login (Form2) as a
    /// user does, on tests/Data/statistika.sql. The reports are drawn, not held in controls, so
    /// their figures are read from the forms' fields.
    /// </summary>
    public class StatistikaTests
    {
        /// <summary>
        /// Reads a non-public instance field. If the name is wrong, or the field is public or
        /// static, GetField returns null and GetValue throws NullReferenceException.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Finds a public or non-public instance method by name and invokes it with args. An
        /// overloaded name makes GetMethod throw AmbiguousMatchException.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            // The search goes through nested containers. With no match, [0] throws
            // IndexOutOfRangeException; with several, the first one found wins.
            return (T)form.Controls.Find(name, true)[0];
        }

        static T Open<T>() where T : Form
        {
            // Lets the Show and Hide calls queued by the last click take effect before the open
            // forms are searched.
            Application.DoEvents();
            // OpenForms keeps the order in which forms opened, so Last returns the newest visible
            // form of that type. If none is visible, it throws InvalidOperationException.
            return Application.OpenForms.OfType<T>().Last(f => f.Visible);
        }

        /// <summary>Logs in with the PIN on a new login form and returns the menu it opens, or null.</summary>
        static welcomeForm Login(string db, string pin)
        {
            var login = new Form2(db);
            login.Show();
            Find<TextBox>(login, "pinTextBox").Text = pin;
            Find<Button>(login, "loginButton").PerformClick();
            Application.DoEvents();
            // A refused PIN leaves the login form visible, and this returns null. An accepted PIN
            // hides the login and opens the menu.
            return login.Visible ? null : Open<welcomeForm>();
        }

        static T Menu<T>(welcomeForm menu, string item) where T : Form
        {
            ((ToolStripMenuItem)Field(menu, item)).PerformClick();
            return Open<T>();
        }

        /// <summary>Runs open and, when a modal window (message box, print dialog) opens, accepts it.</summary>
        static void AcceptModal(Action open, Action<Form> seen = null)
        {
            // A Windows Forms timer ticks on the UI thread, and only while a message loop runs.
            // The loop of a modal dialog opened inside open() supplies that, so the tick can reach
            // the dialog while open() is still blocked.
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
                if (f == null) return;
                // Stopping first means a tick raised while the dialog is being answered cannot
                // handle the same dialog a second time.
                timer.Stop();
                seen?.Invoke(f);
                if (f.AcceptButton != null) f.AcceptButton.PerformClick(); else f.Close();
            };
            timer.Start();
            open();
            // If no modal window ever opened, the timer is simply discarded unfired.
            timer.Dispose();
        }

        /// <summary>Prints through the print dialog and the default printer; returns the pages printed.</summary>
        static int Print(Form form, string document)
        {
            int pages = 0;
            var doc = (PrintDocument)Field(form, document);
            Application.DoEvents();   // the preview is drawn before the user prints
            // The printer gets the pages drawn once more after the dialog's OK.
            PrintPageEventHandler count = (s, e) => pages++;
            // The handler is attached only after the preview has drawn, so each PrintPage counted
            // here is one page sent to the printer.
            doc.PrintPage += count;
            AcceptModal(() => Find<Button>(form, "printButton").PerformClick());
            // Detached so that later preview redraws on this document do not add to any count.
            doc.PrintPage -= count;
            return pages;
        }

        static string[] Row(DataGridView table, int i)
        {
            // The cast requires each cell to hold a string. Callers therefore compare averages as
            // decimal.ToString(), in the current culture, just as the form stores them.
            return table.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray();
        }

        static void CloseAll()
        {
            // ToList takes a copy, because disposing a form removes it from OpenForms during the
            // loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
        }

        [Fact]
        public void S0_PinOpensFullMenuOrClassMenuOrIsRefused()
        {
            using (var db = new TestDb("statistika.sql"))
            {
                welcomeForm principal = Login(db.Name, "1111");
                // PIN 1111 gets the full menu, checked through menuItemVIII. PIN 2222 gets a class
                // teacher's menu, whose title adds the class and the teacher's name.
                Assert.True(((ToolStripMenuItem)Field(principal, "menuItemVIII")).Available);
                Assert.Equal("Стат-модул-сс 2.3.2", principal.Text);

                welcomeForm teacher = Login(db.Name, "2222");
                Assert.True(((ToolStripMenuItem)Field(teacher, "menuItemI4")).Available);
                Assert.False(((ToolStripMenuItem)Field(teacher, "menuItemII_1")).Available);
                Assert.Equal("Стат-модул-сс 2.3.2   II-1 Петровић Ана", teacher.Text);

                bool warned = false;
                // refused starts non-null, so Assert.Null shows that Login really returned null.
                // warned is set only if a modal window appeared during the refused login.
                welcomeForm refused = principal;
                AcceptModal(() => refused = Login(db.Name, "5555"), f => warned = true);
                Assert.Null(refused);
                Assert.True(warned);
                CloseAll();
            }
        }

        [Fact]
        public void S2_ClassTeacherShowsPupilsGradesAndAveragesPagesAndPrints()
        {
            using (var db = new TestDb("statistika.sql"))
            {
                // 29 more pupils make II-1 run to a second page.
                db.Scalar("insert into ucenik (jmbg_ucenik,id_odeljenja,prezime,redni_broj,ime,sifra_obr_prof,sifra_pod_rada) " +
                          "select concat('X',seq),1,'Нови',seq+3,'Ученик',1,1 from seq_1_to_29");
                // Quarter grades: Аца's 5 is no failed notice, Вук's 1 is.
                db.Scalar("insert into ocena (jmbg_ucenik,id_predmeta,vrednost,zakljucna,rbr_kvalifikacionogp,id_oblasti,opisna,opomena,datum) " +
                          "values ('U1',2,5,1,1,0,0,0,'2024-11-15'),('U3',2,1,1,1,0,0,1,'2024-11-15')");
                // A class teacher's screen has its class preset, so the class combo box is
                // disabled.
                var form = Menu<classStatForm2>(Login(db.Name, "2222"), "menuItemI2");
                Assert.False(Find<ComboBox>(form, "classComboBox").Enabled);
                Find<RadioButton>(form, "mgRadioButton").Checked = true;
                var page = new System.Drawing.Rectangle();
                ((PrintDocument)Field(form, "printDocument")).PrintPage += (s, e) => page = e.PageBounds;
                Find<Button>(form, "goButton").PerformClick();
                Application.DoEvents();
                // A landscape page holds the averages column, drawn from x = 1040.
                Assert.Equal(new System.Drawing.Rectangle(0, 0, 1169, 827), page);

                var pupils = (Array)Field(form, "allStudentsComplete");
                // The pupil array follows the class order. Index 2 is the pupil whose final grade
                // of 1 in subject 2 counts as a failed notice.
                Assert.Equal(4.5m, Field(pupils.GetValue(0), "avg"));
                Assert.Equal("1", Call(pupils.GetValue(2), "GetStudentSubjectFinalGrade", 2));
                Assert.Equal(false, Field(pupils.GetValue(0), "hasFailedNotice"));
                Assert.Equal(true, Field(pupils.GetValue(2), "hasFailedNotice"));
                Assert.Equal(3.5m, Field(form, "classAvg"));
                var subjects = (Array)Field(form, "allSubjectsComplete");
                Assert.Equal(4.2m, Call(subjects.GetValue(0), "getAverage"));   // Српски: 21 / 5 grades
                // The average is rounded to two places: 17 / 6 = 2.8333… becomes 2.83.
                Assert.Equal(2.83m, Call(subjects.GetValue(1), "getAverage"));  // Математика: 17 / 6

                // pageNumber counts from 1, while the preview's StartPage counts from 0. Next
                // moves StartPage to 1, and previous takes it back to 0.
                Assert.Equal(3, Field(form, "pageNumber"));
                Call(form, "nextPage_Click", null, EventArgs.Empty);
                Assert.Equal(1, ((PrintPreviewControl)Field(form, "printPreview")).StartPage);
                Call(form, "previousPage_Click", null, EventArgs.Empty);
                Find<ComboBox>(form, "cmbZoom").SelectedItem = "150 %";
                Assert.Equal(1.5, ((PrintPreviewControl)Field(form, "printPreview")).Zoom);
                // Changing the zoom leaves the preview on the page it was showing.
                Assert.Equal(0, ((PrintPreviewControl)Field(form, "printPreview")).StartPage);

                Find<RadioButton>(form, "blankoRadioButton").Checked = true;
                Find<Button>(form, "goButton").PerformClick();
                // The blank-form mode prints two pages through the print dialog.
                Assert.Equal(2, Print(form, "printDocument"));
                CloseAll();
            }
        }

        [Fact]
        public void S3_CountsOfEachGradePerSubjectPrintAndZoom()
        {
            using (var db = new TestDb("statistika.sql"))
            {
                var form = Menu<classStatForm3>(Login(db.Name, "1111"), "menuItemI3");
                Find<ComboBox>(form, "classComboBox").SelectedIndex = 0;
                Find<RadioButton>(form, "mgRadioButton").Checked = true;
                Find<Button>(form, "goButton").PerformClick();
                Application.DoEvents();

                var subjects = (Array)Field(form, "allSubjectsComplete");
                Assert.Equal(2, Field(form, "numberOfSubjects"));
                Assert.Equal("Српски језик", Call(subjects.GetValue(0), "getName"));
                // Each subject has six grade counts. The counts for Српски (0+0+0+0+2+1) and
                // Математика (0+1+1+0+0+1) each sum to 3, which matches getNumberOfStudents.
                Assert.Equal(new[] { 0, 0, 0, 0, 2, 1 }, Call(subjects.GetValue(0), "getGradeStats"));
                Assert.Equal(new[] { 0, 1, 1, 0, 0, 1 }, Call(subjects.GetValue(1), "getGradeStats"));
                Assert.Equal(3, Call(subjects.GetValue(1), "getNumberOfStudents"));

                Find<ComboBox>(form, "cmbZoom").SelectedItem = "50 %";
                var zoomed = (PrintPreviewControl)Field(form, "printPreview");
                Assert.Equal(0.5, zoomed.Zoom);
                // The zoomed preview draws the white page, not an empty grey one.
                Application.DoEvents();
                using (var shot = new System.Drawing.Bitmap(zoomed.Width, zoomed.Height))
                {
                    zoomed.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, shot.Width, shot.Height));
                    // The centre pixel of the zoomed preview must be page white.
                    Assert.Equal(System.Drawing.Color.White.ToArgb(), shot.GetPixel(shot.Width / 2, shot.Height / 2).ToArgb());
                }
                Assert.Equal(1, Print(form, "printDocument"));
                CloseAll();
            }
        }

        [Fact]
        public void S10_SubjectAcrossAllGenerationsGivesTableChartsAndPrint()
        {
            using (var db = new TestDb("statistika.sql"))
            {
                var form = Menu<generationClassCompareBySubjectAllTeachers>(Login(db.Name, "1111"), "menuItemVI");
                Find<ComboBox>(form, "generationComboBox").SelectedItem = "Све генерације";
                Find<ComboBox>(form, "subjectComboBox").SelectedItem = "Математика";
                Find<Button>(form, "goButton").PerformClick();

                var table = Find<DataGridView>(form, "table");
                // Columns are subject, teacher, class and average. The class name keeps its
                // trailing space.
                Assert.Equal(new[] { "Математика", "Јовановић Марко", "II-1 ", 2.67m.ToString() }, Row(table, 0));
                Assert.Equal("III-1 ", Row(table, 2)[2]);
                Assert.Equal(3.50m.ToString(), Row(table, 2)[3]);
                Assert.True(Find<PictureBox>(form, "pictureBox1").Visible);
                // For this choice only the first chart box is shown.
                Assert.False(Find<PictureBox>(form, "pictureBox2").Visible);
                Assert.Equal(2, Print(form, "printStatisticsDocument"));
                CloseAll();
            }
        }

        [Fact]
        public void S11_TeachersSubjectAcrossTheSchoolGivesTableChartAndPrint()
        {
            using (var db = new TestDb("statistika.sql"))
            {
                var form = Menu<schoolClassCompareByTeacherOneSubject>(Login(db.Name, "1111"), "menuItemVII");
                Find<ComboBox>(form, "generationComboBox").SelectedItem = "Све генерације";
                // The teacher's entry is selected exactly as the combo box lists it, with two
                // spaces.
                Find<ComboBox>(form, "teacherComboBox").SelectedItem = "Јовановић  Марко";
                Find<ComboBox>(form, "subjectComboBox").SelectedItem = "Математика";
                Find<Button>(form, "goButton").PerformClick();

                var table = Find<DataGridView>(form, "table");
                Assert.Equal(new[] { "Математика", "II-2 ", 4.50m.ToString() }, Row(table, 1));
                // IsNewRow excludes the grid's empty entry row, leaving three data rows.
                Assert.Equal(3, table.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.NotNull(Find<PictureBox>(form, "graphBox").Image);
                Assert.Equal(1, Print(form, "printStatisticsDocument"));
                CloseAll();
            }
        }

        [Fact]
        public void S13_EachScreensExitReturnsToTheMenuAndTheMenuExitEnds()
        {
            using (var db = new TestDb("statistika.sql"))
            {
                welcomeForm menu = Login(db.Name, "1111");
                // Each of the eight screens must hide the menu while it is open and bring the menu
                // back through its backButton.
                foreach (string item in new[] { "menuItemI1", "menuItemI2", "menuItemI3", "menuItemI4", "menuItemV", "menuItemVI", "menuItemVII", "menuItemVIII" })
                {
                    ((ToolStripMenuItem)Field(menu, item)).PerformClick();
                    Form screen = Open<Form>();
                    Assert.False(menu.Visible);
                    Find<Button>(screen, "backButton").PerformClick();
                    // The menu is looked up again, because whichever welcomeForm is visible after
                    // going back becomes the menu for the next item.
                    menu = Open<welcomeForm>();
                    Assert.False(screen.Visible);
                }
                ((ToolStripMenuItem)Field(menu, "напустиПрограмToolStripMenuItem1")).PerformClick();
                // The exit item of the menu must close every form, the menu included.
                Assert.Empty(Application.OpenForms);
            }
        }
    }
}

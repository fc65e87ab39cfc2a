/*
 * Checks the class statistics screens of Statistika against the fixed figures in stat_class.sql.
 * Each test opens a screen the way the welcome menu does, sets its private controls through
 * reflection and clicks the go button. It then reads the private fields the screen computed, so
 * the figures are checked directly and not through what is drawn. Printing goes to a preview
 * controller, which draws the pages in memory.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataLogic;
using MySql.Data.MySqlClient;
using Statistika;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Jobs S1 (I-1 analytical class statistics) and S4 (I-4 class absences) on
    /// Data/stat_class.sql, whose figures are listed at its top.
    /// </summary>
    public class StatistikaClassTests
    {
        static T Field<T>(object o, string name)
        {
            // Reads private instance fields only. GetField returns null for a missing name, so a
            // renamed field fails here with a NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Opens the screen from the welcome menu as the program does after a PIN login.</summary>
        static T FromMenu<T>(MySqlConnection conn, string pin, bool isTeachersPin, string menuItem) where T : Form
        {
            // The welcome form is built but never shown. Clicking its menu item opens the
            // statistics screen, and Last takes the newest one in case earlier screens are still
            // open.
            var welcome = new welcomeForm(conn, pin, isTeachersPin);
            Field<ToolStripMenuItem>(welcome, menuItem).PerformClick();
            return Application.OpenForms.OfType<T>().Last();
        }

        static void Show(Form form, string classItem, string term, string gradeKind)
        {
            Field<ComboBox>(form, "classComboBox").SelectedItem = classItem;
            Field<RadioButton>(form, term).Checked = true;
            // A null grade kind skips that choice, for screens such as the absences one, which
            // have none.
            if (gradeKind != null)
                Field<RadioButton>(form, gradeKind).Checked = true;
            Field<Button>(form, "goButton").PerformClick();
            // The printed page, drawn without a printer.
            var doc = Field<PrintDocument>(form, "printDocument");
            // PreviewPrintController renders each page into an image instead of sending it to a
            // printer, so the page-drawing code runs without any print dialog.
            doc.PrintController = new PreviewPrintController();
            doc.Print();
        }

        [Fact]
        public void S1_BandCountsSharesAndClassAverage()
        {
            using (var db = new TestDb("stat_class.sql"))
            {
                MySqlConnection conn = new DBConnection(db.Name).GetConnection();
                var form = FromMenu<classStatForm>(conn, "1111", false, "menuItemI1");
                Assert.Equal(2, Field<ComboBox>(form, "classComboBox").Items.Count);

                Show(form, "II-1 Петровић Ана", "firstRadioButton", "fgRadioButton");

                // There are seven grades in all: 2 of 7 is 28.57% and 1 of 7 is 14.29%, rounded to
                // two places.
                Assert.Equal(new[] { 2, 1, 1, 1, 1, 1 }, Field<int[]>(form, "bandCounts"));
                Assert.Equal(new[] { 28.57m, 14.29m, 14.29m, 14.29m, 14.29m, 14.29m }.Select(d => d.ToString()),
                    Field<string[]>(form, "bandShares"));
                Assert.Equal(3.00m, Field<decimal>(form, "classAvg"));
                Assert.True(Field<Button>(form, "printButton").Visible);
                form.Dispose();
                conn.Close();
            }
        }

        [Fact]
        public void S1_ClassTeacherGetsOnlyTheirClass()
        {
            using (var db = new TestDb("stat_class.sql"))
            {
                MySqlConnection conn = new DBConnection(db.Name).GetConnection();
                // With a teacher's PIN (true), the choice is limited to that teacher's own class
                // and cannot be changed.
                var form = FromMenu<classStatForm>(conn, "3333", true, "menuItemI1");
                var combo = Field<ComboBox>(form, "classComboBox");
                Assert.Equal(new object[] { "II-2 Јовић Марко" }, combo.Items.Cast<object>());
                Assert.Equal("II-2 Јовић Марко", combo.Text);
                Assert.False(combo.Enabled);
                form.Dispose();
                conn.Close();
            }
        }

        [Fact]
        public void S4_AbsencesPerPupilAndInTotal()
        {
            using (var db = new TestDb("stat_class.sql"))
            {
                MySqlConnection conn = new DBConnection(db.Name).GetConnection();
                var form = FromMenu<classStatForm4>(conn, "1111", false, "menuItemI4");

                Show(form, "II-1 Петровић Ана", "secondRadioButton", null);

                var absences = Field<int[][]>(form, "absences");
                // Each row holds two figures and their sum for the first term, then the same for
                // the second term, then the sum of both terms: 3 + 1 = 4, 4 + 2 = 6, 4 + 6 = 10.
                Assert.Equal(new[] { 3, 1, 4, 4, 2, 6, 10 }, absences[0]);
                Assert.Equal(new[] { 0, 2, 2, 0, 0, 0, 2 }, absences[1]);
                Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0 }, absences[6]);
                Assert.Equal(new[] { 3, 3, 6, 4, 2, 6, 12 }, Field<int[]>(form, "classTotals"));
                // Each class average is the total divided by 7, the number of pupil rows: 3 / 7 =
                // 0.43, 6 / 7 = 0.86, 12 / 7 = 1.71.
                Assert.Equal(new[] { 0.43m, 0.43m, 0.86m, 0.57m, 0.29m, 0.86m, 1.71m }.Select(d => d.ToString()),
                    Field<string[]>(form, "classAverages"));

                // In the first term the second term's absences are not counted.
                Show(form, "II-1 Петровић Ана", "firstRadioButton", null);
                Assert.Equal(new[] { 3, 1, 4, 0, 0, 0, 4 }, Field<int[][]>(form, "absences")[0]);
                form.Dispose();
                conn.Close();
            }
        }
    }
}

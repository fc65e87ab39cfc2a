/*
 * Checks the three generation screens of Statistika on stat_generation.sql, with the thread
 * culture set to Serbian Cyrillic for each test and restored afterwards, so averages come out with
 * a decimal comma. Open builds a welcome menu for the principal and clicks one menu item. Show
 * picks the term, the grade kind and optionally the generation, then returns the grid as strings.
 * PrintAndExit prints through the real dialog and leaves the screen. Together they check the
 * table, the chart image, the page count and the return to the menu.
 */
using System;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Statistika;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Jobs S5, S6, S7: the generation screens of Statistika, opened from the principal's welcome
    /// menu on stat_generation.sql (figures in its header), first term, concluded grades. Averages
    /// are read in the Serbian culture the program is written for ("3,50").
    /// </summary>
    public class StatistikaGenerationTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor body changes it. xUnit makes a new instance for each
        /// test, so each test sets and restores the culture once.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public StatistikaGenerationTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("sr-Cyrl-RS");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }

        private static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Logs in as Form2 does for the principal, clicks the menu item and returns the screen it
        /// shows.
        /// </summary>
        private static T Open<T>(MySqlConnection conn, string menuItem) where T : Form
        {
            Get<ToolStripMenuItem>(new welcomeForm(conn, "1111", false), menuItem).PerformClick();
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Chooses first term and concluded grades (and the generation, if given) and clicks
        /// Прикажи; returns the table's rows.
        /// </summary>
        private static string[][] Show(Form form, string generation)
        {
            if (generation != null)
                Get<ComboBox>(form, "generationComboBox").SelectedItem = generation;
            Get<RadioButton>(form, "firstRadioButton").Checked = true;
            Get<RadioButton>(form, "fgRadioButton").Checked = true;
            Get<Button>(form, "goButton").PerformClick();
            // The chart's picture box holds an image only after the statistics were drawn, so a
            // screen that failed to compute stops here.
            Assert.NotNull(Get<PictureBox>(form, "pictureBox0").Image);
            return Get<DataGridView>(form, "table").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
        }

        /// <summary>
        /// Clicks Штампај and counts the pages printed once the print dialog is accepted; then
        /// clicks Изађи, which must show a new welcome menu.
        /// </summary>
        private static int PrintAndExit(Form form)
        {
            var document = Get<PrintDocument>(form, "printStatisticsDocument");
            int pages = 0;
            // Counts PrintPage events, so the result is the number of pages drawn for the accepted
            // print.
            document.PrintPage += (s, e) => pages++;
            // The print button's handler waits on the print dialog. This timer ticks on the UI
            // thread while the dialog pumps messages, finds the first modal form and presses its
            // accept button, so PerformClick can return.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            Get<Button>(form, "printButton").PerformClick();
            // PerformClick has returned by now, so the dialog was accepted and the timer is no
            // longer needed.
            timer.Dispose();

            // Visible menus are counted before going back, so finding exactly one more afterwards
            // shows that the back button opened a new menu.
            int menus = Application.OpenForms.OfType<welcomeForm>().Count(w => w.Visible);
            Get<Button>(form, "backButton").PerformClick();
            Assert.False(form.Visible);
            Assert.Equal(menus + 1, Application.OpenForms.OfType<welcomeForm>().Count(w => w.Visible));
            // Last is the menu just opened. Hiding it restores the visible-menu count to what it
            // was before this call.
            Application.OpenForms.OfType<welcomeForm>().Last().Hide();
            return pages;
        }

        [Fact]
        public void S5_GenerationStatistics()
        {
            using (var db = new TestDb("stat_generation.sql"))
            using (var conn = new DataLogic.DBConnection(db.Name).GetConnection())
            {
                var form = Open<generationStatForm>(conn, "menuItemII_1");
                var rows = Show(form, "I");
                Assert.Equal(new[] { "I-1", "2", "1 (50%)", "1 (50%)", "0 (0%)", "0 (0%)", "0 (0%)", "0 (0%)", "4,25" }, rows[0]);
                Assert.Equal(new[] { "I-2", "2", "0 (0%)", "0 (0%)", "0 (0%)", "1 (50%)", "0 (0%)", "1 (50%)", "2,00" }, rows[1]);
                // With 4 pupils, 1 pupil in a band is 1 of 4, which shows as 25%.
                Assert.Equal(new[] { "Укупно", "4", "1 (25%)", "1 (25%)", "0 (0%)", "1 (25%)", "0 (0%)", "1 (25%)", "3,50" }, rows[2]);
                Assert.Equal(3, rows.Length);
                Assert.Equal(1, PrintAndExit(form));
            }
        }

        [Fact]
        public void S6_GenerationsCompared()
        {
            using (var db = new TestDb("stat_generation.sql"))
            using (var conn = new DataLogic.DBConnection(db.Name).GetConnection())
            {
                var form = Open<Statistika.Forms.generationStatForm2>(conn, "menuItemII_2");
                var rows = Show(form, null);
                Assert.Equal(new[] { "I", "4", "3,50" }, rows[0]);
                Assert.Equal(new[] { "II", "2", "3,75" }, rows[1]);
                // A generation with no pupils shows "/" in place of an average.
                Assert.Equal(new[] { "III", "0", "/" }, rows[2]);
                Assert.Equal(new[] { "IV", "0", "/" }, rows[3]);
                Assert.Equal(1, PrintAndExit(form));
            }
        }

        [Fact]
        public void S7_ClassesOfAGenerationCompared()
        {
            using (var db = new TestDb("stat_generation.sql"))
            using (var conn = new DataLogic.DBConnection(db.Name).GetConnection())
            {
                var form = Open<generationClassCompareForm>(conn, "menuItemIII");
                var rows = Show(form, "I");
                Assert.Equal(new[] { "I-1", "Анић Ана", "4,25" }, rows[0]);
                Assert.Equal(new[] { "I-2", "Борић Бора", "2,00" }, rows[1]);
                Assert.Equal(2, rows.Length);
                Assert.Equal(1, PrintAndExit(form));
            }
        }
    }
}

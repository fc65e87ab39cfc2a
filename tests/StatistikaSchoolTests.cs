/*
 * Checks three school-wide comparison screens of Statistika on stat_school.sql. OpenFromMenu finds
 * a screen by the text of its entry in the welcome menu's first drop-down and by the title of the
 * form that opens. Row reads a table row with commas turned into points, and PrintPages accepts
 * the print dialog from a timer while counting the pages. Each test disposes every open form and
 * closes the connection at the end.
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
    /// Jobs S8, S9 and S12: Statistika's IV, V and VIII, each opened from the principal's menu
    /// on tests/Data/stat_school.sql, whose figures are listed at its top.
    /// </summary>
    public class StatistikaSchoolTests
    {
        static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls and takes the first match. A missing name throws
            // IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Logs in as welcomeForm is started for the principal and clicks the menu item; returns
        /// the form it shows, with the first term chosen.
        /// </summary>
        static Form OpenFromMenu(MySqlConnection conn, string item)
        {
            welcomeForm welcome = new welcomeForm(conn, "1111", false);
            // Items[0] is the first top-level menu, and the screens are entries in its drop-down.
            ToolStripMenuItem menu = (ToolStripMenuItem)Find<MenuStrip>(welcome, "menuStrip2").Items[0];
            menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
            // The screen is found by its title, which must equal the menu text. Last takes the
            // newest if an earlier screen with that title is open.
            Form form = Application.OpenForms.Cast<Form>().Last(f => f.Text == item);
            Find<RadioButton>(form, "firstRadioButton").Checked = true;
            return form;
        }

        static string[] Row(Form form, int row)
        {
            DataGridViewRow r = Find<DataGridView>(form, "table").Rows[row];
            // The averages go through Helper.addZeros, which pads with a comma whatever the culture.
            return r.Cells.Cast<DataGridViewCell>().Select(c => ((string)c.Value).Replace(',', '.')).ToArray();
        }

        /// <summary>
        /// Clicks Штампај and, once the print dialog is open, accepts it; returns the pages printed.
        /// </summary>
        static int PrintPages(Form form)
        {
            int pages = 0;
            PrintDocument document = (PrintDocument)form.GetType().GetField("printStatisticsDocument", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            document.PrintPage += (s, e) => pages++;
            // This is the Windows Forms timer, so its ticks run on the UI thread while the print
            // dialog pumps messages. It can therefore press the dialog's accept button while the
            // printButton click is still running.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Stop();
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            Find<Button>(form, "printButton").PerformClick();
            // Disposed only after PerformClick returns, by which time the dialog was accepted and
            // the pages counted.
            timer.Dispose();
            return pages;
        }

        static void CloseAll(MySqlConnection conn)
        {
            // The forms are copied into a list first, because disposing a form removes it from
            // OpenForms during the loop. The connection closes only after every form is gone.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            conn.Close();
        }

        [Fact]
        public void S8_ClassesComparedSchoolWide()
        {
            using (var db = new TestDb("stat_school.sql"))
            {
                MySqlConnection conn = new DBConnection(db.Name).GetConnection();
                Form form = OpenFromMenu(conn, "IV Поређење одељења на нивоу школе");
                // The all-generations entry compares every class in the school, giving one row per
                // class.
                Find<ComboBox>(form, "generationComboBox").SelectedItem = "Све генерације";
                Find<Button>(form, "goButton").PerformClick();

                Assert.Equal(2, Find<DataGridView>(form, "table").Rows.Count);
                Assert.Equal(new[] { "I-1 ", "Петровић Ана", "3.50" }, Row(form, 0));
                Assert.Equal(new[] { "II-1 ", "Јовановић Марко", "4.50" }, Row(form, 1));
                Assert.NotNull(Find<PictureBox>(form, "pictureBox0").Image);
                Assert.Equal(1, PrintPages(form));

                // Going back must leave a welcome menu visible.
                Find<Button>(form, "backButton").PerformClick();
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is welcomeForm && f.Visible);
                CloseAll(conn);
            }
        }

        [Fact]
        public void S9_TwoSubjectsComparedInClassesHavingBoth()
        {
            using (var db = new TestDb("stat_school.sql"))
            {
                MySqlConnection conn = new DBConnection(db.Name).GetConnection();
                Form form = OpenFromMenu(conn, "V Поређење два предмета на нивоу школе");
                ComboBox first = Find<ComboBox>(form, "firstSubjectComboBox");
                ComboBox second = Find<ComboBox>(form, "secondSubjectComboBox");
                // Subjects are listed in the order the screen loads them, and that order is fixed
                // by the expected array.
                Assert.Equal(new[] { "Физика", "Математика", "Српски језик" }, first.Items.Cast<string>());
                first.SelectedItem = "Српски језик";
                second.SelectedItem = "Математика";
                Find<Button>(form, "goButton").PerformClick();

                Assert.Equal(new[] { "I-1 ", "4.00", "3.00" }, Row(form, 0));
                Assert.Equal(new[] { "II-1 ", "4.00", "4.50" }, Row(form, 1));
                Assert.NotNull(Find<PictureBox>(form, "pictureBox2").Image);
                Assert.Equal(1, PrintPages(form));

                // Физика is taught in II only, so I-1 drops out.
                second.SelectedItem = "Физика";
                // Clicking go again rebuilds the table for the new pair of subjects and replaces
                // the earlier rows.
                Find<Button>(form, "goButton").PerformClick();
                Assert.Single(Find<DataGridView>(form, "table").Rows.Cast<DataGridViewRow>());
                Assert.Equal(new[] { "II-1 ", "4.00", "5.00" }, Row(form, 0));
                CloseAll(conn);
            }
        }

        [Fact]
        public void S12_TeachersComparedSchoolWide()
        {
            using (var db = new TestDb("stat_school.sql"))
            {
                MySqlConnection conn = new DBConnection(db.Name).GetConnection();
                Form form = OpenFromMenu(conn, "VIII Поређење наставника на нивоу школе");
                // All generations are chosen so that every teacher in the school is ranked.
                Find<ComboBox>(form, "generationComboBox").SelectedItem = "Све генерације";
                Find<Button>(form, "goButton").PerformClick();

                // The database's collation puts Ј (U+0408) before И (U+0418).
                Assert.Equal(new[] { "Јовановић Марко", "4.00" }, Row(form, 0));
                Assert.Equal(new[] { "Илић Зоран", "5.00" }, Row(form, 1));
                Assert.Equal(new[] { "Петровић Ана", "3.75" }, Row(form, 2));
                Assert.NotNull(Find<PictureBox>(form, "pictureBox0").Image);
                Assert.Equal(1, PrintPages(form));
                CloseAll(conn);
            }
        }
    }
}

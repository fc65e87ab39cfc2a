/*
 * Loads the absences of one school class and draws them as a printable table with a preview. The
 * constructor fills the class list, sets the term and adds an empty, hidden preview.
 * goButton_Click reads the pupils through getStudents, builds a seven-value row per pupil and sums
 * the rows into class totals and averages. printDocument_PrintPage draws only from those fields,
 * so the table has data only after goButton_Click has run. A zoom change replaces the preview
 * control, and closing the form or pressing Back opens the welcome form with the same connection
 * and PIN.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Statistika.Classes;
using Font = System.Drawing.Font;

namespace Statistika
{
    /// <summary>
    /// I-4: each pupil's justified and unjustified absences of the chosen class in the first and
    /// second term with the pupil's total, then the class totals and the average per pupil.
    /// </summary>
    public partial class classStatForm4 : Form
    {
        private MySqlConnection conn = null;
        private string pin;
        private bool isTeachersPin;

        /// <summary>
        /// Set by getStudents; it bounds the pupil loops in goButton_Click and
        /// printDocument_PrintPage, and rows 0 to numberOfStudents-1 of names, rbrs and absences
        /// belong to the class shown.
        /// </summary>
        private int numberOfStudents;
        private string[] names = new string[100];
        private int[] rbrs = new int[100];
        // Per pupil and for the class: justified, unjustified and total of the first term, the
        // same of the second term, and the total of both.
        private int[][] absences = new int[100][];
        /// <summary>
        /// Column sums of absences, built in goButton_Click and drawn as the "Укупно" row.
        /// </summary>
        private int[] classTotals = new int[7];
        /// <summary>
        /// Per-column averages as text from Helper.Divide, drawn as the last row.
        /// </summary>
        private string[] classAverages = new string[7];

        public classStatForm4(MySqlConnection conn, string pin, bool isTeachersPin)
        {
            this.conn = conn;
            this.pin = pin;
            this.isTeachersPin = isTeachersPin;
            InitializeComponent();
            // InitializeComponent must run first, because fillComboBoxes and setupReport use its
            // controls.
            fillComboBoxes();
            Helper.setHalfTerm(firstRadioButton, secondRadioButton);
            setupReport();
        }

        private void exitForm(object sender, FormClosedEventArgs e)
        {
            Hide();
            // Closing the form also returns to the welcome form, like the Back button.
            welcomeForm form = new welcomeForm(conn, pin, isTeachersPin);
            form.Show();
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            Hide();
            welcomeForm form = new welcomeForm(conn, pin, isTeachersPin);
            form.Show();
        }

        /// <summary>
        /// A teacher PIN limits the list to that teacher's class and locks the combo box; any other
        /// PIN lists every class. Each item reads "razred-indeks surname name".
        /// </summary>
        private void fillComboBoxes()
        {
            MySqlCommand comm;
            if (isTeachersPin)
            {
                // The PIN is matched on the teacher table, and the join on JMBG_NASTAVNIK keeps
                // only the classes led by that teacher.
                comm = new MySqlCommand("select razred,indeks,prezime,ime from odeljenje o,nastavnik n where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK and pin=@pin order by razred,indeks", conn);
                comm.Parameters.AddWithValue("@pin", pin);
            }
            else
                comm = new MySqlCommand("select razred,indeks,prezime,ime from odeljenje o,nastavnik n where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK order by razred,indeks", conn);

            MySqlDataReader reader = comm.ExecuteReader();
            while (reader.Read())
            {
                // The "razred-indeks " prefix is parsed back by getStudents, so this format and
                // that parsing must change together.
                classComboBox.Items.Add(reader.GetString(0) + "-" + reader.GetString(1) + " " + reader.GetString(2) + " " + reader.GetString(3));
            }
            reader.Close();

            if (isTeachersPin)
            {
                // The first class of the teacher is chosen and the box is locked, so the teacher
                // cannot pick another class; its text is appended to the window title.
                classComboBox.SelectedIndex = 0;
                classComboBox.Enabled = false;
                Text = Text + "   " + classComboBox.Text;
            }
        }

        /// <summary>
        /// Student IDs of the chosen class in redni_broj order; sets numberOfStudents.
        /// </summary>
        private string[] getStudents()
        {
            string[] students = new string[100];
            numberOfStudents = 0;
            MySqlCommand comm = new MySqlCommand("select jmbg_ucenik from ucenik u,odeljenje o where u.id_odeljenja=o.id_odeljenja and o.razred=@razred and o.indeks=@indeks order by redni_broj", conn);
            // Razred is the text before the first '-'; for "2-3 Surname Name", IndexOf("-") is 1,
            // so razred is "2".
            comm.Parameters.AddWithValue("@razred", classComboBox.Text.Substring(0, classComboBox.Text.IndexOf("-")));
            // Indeks lies between the '-' and the first space: with '-' at 1 and the space at 3,
            // Substring(2, 1) gives "3".
            comm.Parameters.AddWithValue("@indeks", classComboBox.Text.Substring(classComboBox.Text.IndexOf("-") + 1, classComboBox.Text.IndexOf(" ") - classComboBox.Text.IndexOf("-") - 1));
            MySqlDataReader reader = comm.ExecuteReader();
            while (reader.Read())
            {
                students[numberOfStudents] = reader.GetString(0);
                numberOfStudents++;
            }
            reader.Close();
            return students;
        }

        private void goButton_Click(object sender, EventArgs e)
        {
            // With no class chosen, the click does nothing.
            if (classComboBox.Text != "")
            {
                // The old preview is hidden and removed, and a fresh one is made before the data
                // is rebuilt, so no stale pages show during the rebuild.
                printPreview.Hide();
                cmbZoom.Visible = false;
                zoomLabel.Visible = false;
                printButton.Visible = false;
                panel1.Controls.Remove(printPreview);
                setupReport();

                string[] students = getStudents();
                // Fresh arrays and zeroed totals keep the rows and sums of a previously shown
                // class from leaking into this one.
                names = new string[100];
                rbrs = new int[100];
                absences = new int[100][];
                classTotals = new int[7];
                for (int i = 0; i < numberOfStudents; i++)
                {
                    // Student counts the second term's absences only when the second term is
                    // chosen; the grade kind does not matter here.
                    Classes.Student student = new Classes.Student(students[i], conn, classComboBox.Text, GradeType.MomentGrade, firstRadioButton.Checked);
                    names[i] = student.getLastName() + " " + student.getName();
                    rbrs[i] = student.getRbr();
                    int justifiedI = student.getabsenceJustifiedI(), notJustifiedI = student.getabsenceNotJustifiedI();
                    int justifiedII = student.getabsenceJustifiedII(), notJustifiedII = student.getabsenceNotJustifiedII();
                    absences[i] = new int[] { justifiedI, notJustifiedI, justifiedI + notJustifiedI,
                        justifiedII, notJustifiedII, justifiedII + notJustifiedII,
                        justifiedI + notJustifiedI + justifiedII + notJustifiedII };
                    // Each pupil's seven values add into the matching column of classTotals.
                    for (int j = 0; j < 7; j++)
                        classTotals[j] += absences[i][j];
                }

                // Every column is divided by the same pupil count, so the average of a total
                // column equals the sum of the averages of its parts.
                for (int j = 0; j < 7; j++)
                    classAverages[j] = Helper.Divide(classTotals[j], numberOfStudents);

                printButton.Show();
                // Making the preview visible only now means the pages are drawn from the finished
                // arrays.
                printPreview.Visible = true;
                cmbZoom.Visible = true;
                zoomLabel.Visible = true;
            }
        }

        private void setupReport()
        {
            // The preview is created anew on every call, and callers remove the previous one from
            // panel1 first.
            printPreview = new PrintPreviewControl();
            printPreview.Document = printDocument;
            printPreview.Dock = DockStyle.Fill;
            printDocument.OriginAtMargins = false;
            // Mono's preview control leaves the document on the print controller of the preview
            // that drew it first; a fresh controller lets this preview get pages.
            printDocument.PrintController = new StandardPrintController();
            printPreview.Visible = false;

            // The zoom is read from the combo box text, and any other text, including the empty
            // text at construction, gives 0.57.
            if (cmbZoom.Text == "50 %") printPreview.Zoom = 0.5;
            else if (cmbZoom.Text == "100 %") printPreview.Zoom = 1;
            else if (cmbZoom.Text == "150 %") printPreview.Zoom = 1.5;
            else if (cmbZoom.Text == "200 %") printPreview.Zoom = 2;
            else printPreview.Zoom = 0.57;

            panel1.Controls.Add(printPreview);
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            printStatisticsDialog.Document = printDocument;
            DialogResult result = printStatisticsDialog.ShowDialog();
            // Printing happens only when the dialog is confirmed with OK.
            if (result == DialogResult.OK)
            {
                Helper.PrintAsPreviewed(printDocument);
            }
        }

        /// <summary>
        /// Draws the whole table on one page with fixed coordinates: a two-level header from y 110
        /// to 150, then 18-pixel rows, with the seven value columns 70 pixels wide starting at x
        /// 265.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font bold = new Font("Arial", 8, FontStyle.Bold);
            Font regular = new Font("Arial", 9, FontStyle.Regular);
            Pen pen = new Pen(Brushes.Black);
            string[] columns = { "Оправдани", "Неоправдани", "Укупно", "Оправдани", "Неоправдани", "Укупно", "Укупно" };

            e.Graphics.DrawString("СТАТИСТИКА ОДЕЉЕЊА (ИЗОСТАНЦИ)", new Font("Arial", 12, FontStyle.Bold), Brushes.Black, new PointF(40, 40));
            e.Graphics.DrawString(classComboBox.Text, new Font("Arial", 11, FontStyle.Bold), Brushes.Black, new PointF(40, 62));
            e.Graphics.DrawString(firstRadioButton.Checked ? "Прво полугодиште" : "Друго полугодиште", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(40, 82));
            e.Graphics.DrawString("Датум штампања : " + DateTime.Now.ToLocalTime().ToString(), bold, Brushes.Black, new PointF(460, 40));

            e.Graphics.DrawRectangle(pen, 40, 110, 35, 40);
            e.Graphics.DrawRectangle(pen, 75, 110, 190, 40);
            e.Graphics.DrawString("Р.бр.", bold, Brushes.Black, new PointF(42, 123));
            e.Graphics.DrawString("Презиме и име", bold, Brushes.Black, new PointF(80, 123));
            e.Graphics.DrawRectangle(pen, 265, 110, 210, 20);
            e.Graphics.DrawRectangle(pen, 475, 110, 210, 20);
            e.Graphics.DrawString("Прво полугодиште", bold, Brushes.Black, new PointF(310, 113));
            e.Graphics.DrawString("Друго полугодиште", bold, Brushes.Black, new PointF(520, 113));
            e.Graphics.DrawRectangle(pen, 685, 110, 70, 40);
            // Columns 0 to 5 get a lower header cell under their term heading; column 6 has no
            // lower cell and shares the tall box at 685.
            for (int j = 0; j < 7; j++)
            {
                if (j < 6)
                    e.Graphics.DrawRectangle(pen, 265 + 70 * j, 130, 70, 20);
                // Term columns place their text in the lower cell at y 134; the grand total column
                // places it at y 124, mid-height in its 40-pixel box.
                e.Graphics.DrawString(columns[j], new Font("Arial", 7, FontStyle.Bold), Brushes.Black, new PointF(267 + 70 * j, j < 6 ? 134 : 124));
            }

            // Two rows follow the pupils, the totals and then the averages; with 25 pupils there
            // are 27 rows, and the last starts at y 150 + 18 * 26 = 618.
            for (int i = 0; i < numberOfStudents + 2; i++)
            {
                int y = 150 + 18 * i;
                e.Graphics.DrawRectangle(pen, 40, y, 35, 18);
                e.Graphics.DrawRectangle(pen, 75, y, 190, 18);
                if (i < numberOfStudents)
                {
                    e.Graphics.DrawString(rbrs[i].ToString(), regular, Brushes.Black, new PointF(45, y + 2));
                    // Names are shortened with Helper.cutString to 27 so they fit the 190-pixel
                    // name cell.
                    e.Graphics.DrawString(Helper.cutString(names[i], 27), regular, Brushes.Black, new PointF(80, y + 2));
                }
                else
                    e.Graphics.DrawString(i == numberOfStudents ? "Укупно" : "Просек по ученику", bold, Brushes.Black, new PointF(80, y + 3));

                for (int j = 0; j < 7; j++)
                {
                    e.Graphics.DrawRectangle(pen, 265 + 70 * j, y, 70, 18);
                    string value;
                    // Pupil rows read absences, row numberOfStudents reads classTotals and the row
                    // after it reads classAverages.
                    if (i < numberOfStudents)
                        value = absences[i][j].ToString();
                    else if (i == numberOfStudents)
                        value = classTotals[j].ToString();
                    else
                        value = classAverages[j];
                    e.Graphics.DrawString(value, regular, Brushes.Black, new PointF(270 + 70 * j, y + 2));
                }
            }
        }

        private void zooming(object sender, EventArgs e)
        {
            // A zoom change rebuilds the preview with the new zoom and shows it at once, even
            // before any class has been loaded.
            printPreview.Hide();
            panel1.Controls.Remove(printPreview);
            setupReport();
            printPreview.Visible = true;
            printButton.Focus();
        }
    }
}

/*
 * Lets the user pick a class, half-term and grade criterion, then builds a one-page report in a
 * print preview. The constructor fills the class list and places a hidden preview in panel1.
 * goButton_Click loads each pupil's average through Student, derives the class average and the
 * band counts, and stores them in fields. printDocument_PrintPage reads those fields whenever the
 * preview or the printer draws the page. Zoom changes and new queries swap in a fresh preview
 * control through setupReport. Leaving the form reopens welcomeForm with the same connection and
 * PIN.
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
    /// I-1: each pupil's average of the chosen class, the number and share of pupils in each band
    /// of the pie chart, the class average and the pie chart itself, on one printable page.
    /// </summary>
    public partial class classStatForm : Form
    {
        /// <summary>
        /// Every query here runs on this connection, and it is handed on unchanged to welcomeForm
        /// when the form is left.
        /// </summary>
        private MySqlConnection conn = null;
        private string pin;
        private bool isTeachersPin;

        /// <summary>
        /// Set by getStudents. It bounds the pupil loops in goButton_Click and
        /// printDocument_PrintPage, and it is the divisor for the band shares.
        /// </summary>
        private int numberOfStudents;
        /// <summary>
        /// Index i in names, rbrs and finalGrades is the same pupil. Capacity is fixed at 100, and
        /// slots past numberOfStudents are never drawn.
        /// </summary>
        private string[] names = new string[100];
        private int[] rbrs = new int[100];
        private decimal[] finalGrades = new decimal[100];
        private decimal classAvg;

        // Bands in the order of the pie chart legend: excellent, very good, good, sufficient,
        // insufficient, ungraded.
        private string[] bandNames = { "Одличан", "Врло добар", "Добар", "Довољан", "Недовољан", "Неоцењен" };
        /// <summary>
        /// Filled in bandNames order from the PieChart counts. bandShares stays null until the
        /// first query, so PrintPage passes each entry through Helper.checkNull.
        /// </summary>
        private int[] bandCounts = new int[6];
        private string[] bandShares = new string[6];

        /// <summary>
        /// InitializeComponent must run first because the later calls use its controls. cmbZoom has
        /// no selection yet, so setupReport falls back to zoom 0.57.
        /// </summary>
        public classStatForm(MySqlConnection conn, string pin, bool isTeachersPin)
        {
            this.conn = conn;
            this.pin = pin;
            this.isTeachersPin = isTeachersPin;
            InitializeComponent();
            fillComboBoxes();
            Helper.setHalfTerm(firstRadioButton, secondRadioButton);
            setupReport();
        }

        /// <summary>
        /// Runs on FormClosed and opens a new welcomeForm with the same connection and PIN.
        /// </summary>
        private void exitForm(object sender, FormClosedEventArgs e)
        {
            Hide();
            welcomeForm form = new welcomeForm(conn, pin, isTeachersPin);
            form.Show();
        }

        /// <summary>
        /// Hide does not raise FormClosed, so exitForm is not also run and only one welcomeForm is
        /// opened here.
        /// </summary>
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
                comm = new MySqlCommand("select razred,indeks,prezime,ime from odeljenje o,nastavnik n where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK and pin=@pin order by razred,indeks", conn);
                comm.Parameters.AddWithValue("@pin", pin);
            }
            else
                comm = new MySqlCommand("select razred,indeks,prezime,ime from odeljenje o,nastavnik n where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK order by razred,indeks", conn);

            // The reader is closed before any other command uses the connection, because a
            // MySqlConnection allows only one open reader at a time.
            MySqlDataReader reader = comm.ExecuteReader();
            while (reader.Read())
            {
                // getStudents parses the class back out of this text, so the "razred-indeks "
                // prefix must keep this shape.
                classComboBox.Items.Add(reader.GetString(0) + "-" + reader.GetString(1) + " " + reader.GetString(2) + " " + reader.GetString(3));
            }
            reader.Close();

            // Index 0 requires at least one row for the teacher's PIN. The selected class is also
            // appended to the window title.
            if (isTeachersPin)
            {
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
            // Reset so a second query does not count on from the previous class.
            numberOfStudents = 0;
            MySqlCommand comm = new MySqlCommand("select jmbg_ucenik from ucenik u,odeljenje o where u.id_odeljenja=o.id_odeljenja and o.razred=@razred and o.indeks=@indeks order by redni_broj", conn);
            // For "7-3 Surname Name", IndexOf("-") is 1, so razred is Substring(0, 1), which is
            // "7".
            comm.Parameters.AddWithValue("@razred", classComboBox.Text.Substring(0, classComboBox.Text.IndexOf("-")));
            // The length is IndexOf(" ") - IndexOf("-") - 1 = 3 - 1 - 1 = 1, starting at index 2,
            // so indeks is "3".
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
            // With a DropDownList, empty text means no class is chosen, and the click does
            // nothing.
            if (classComboBox.Text != "")
            {
                // The old preview is hidden and removed before setupReport adds a new one, so
                // panel1 shows only the control built for this query.
                printPreview.Hide();
                cmbZoom.Visible = false;
                zoomLabel.Visible = false;
                printButton.Visible = false;
                panel1.Controls.Remove(printPreview);
                setupReport();

                string[] students = getStudents();
                // The arrays are reallocated so that values from a previously shown, larger class
                // do not linger in the higher slots.
                names = new string[100];
                rbrs = new int[100];
                finalGrades = new decimal[100];
                decimal classSum = 0;
                int numberOfAvgs = 0;
                for (int i = 0; i < numberOfStudents; i++)
                {
                    // The grade type comes from the three criterion buttons, and the half-term
                    // from firstRadioButton.
                    Classes.Student student = new Classes.Student(students[i], conn, classComboBox.Text,
                        Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, tgRadioButton.Checked), firstRadioButton.Checked);
                    names[i] = student.getLastName() + " " + student.getName();
                    rbrs[i] = student.getRbr();
                    finalGrades[i] = student.GetAverage();
                    // As on I-2, pupils whose average is 0 do not count toward the class average.
                    if (student.GetAverage() != 0)
                    {
                        // For averages 4.50, 0 and 3.50, classSum is 8.00 and numberOfAvgs is 2,
                        // so classAvg is 4.00 while numberOfStudents stays 3.
                        classSum += student.GetAverage();
                        numberOfAvgs++;
                    }
                }

                // If every average is 0, this avoids dividing by zero and the class average shows
                // 0.
                if (numberOfAvgs != 0)
                    classAvg = decimal.Round(classSum / numberOfAvgs, 2);
                else
                    classAvg = decimal.Round(0, 2);

                // This instance, built with false, is used only for its counts. PrintPage builds a
                // second one with true to get the image.
                PieChart pie = new PieChart(classComboBox.Text, finalGrades, numberOfStudents, false);
                // num5 down to num0 are reordered to match bandNames, from excellent to ungraded.
                bandCounts = new int[] { (int)pie.num5, (int)pie.num4, (int)pie.num3, (int)pie.num2, (int)pie.num1, (int)pie.num0 };
                // The count is scaled by 100 before the division. For example, 5 of 20 pupils
                // passes 500 and 20 to Helper.Divide.
                for (int i = 0; i < 6; i++)
                    bandShares[i] = Helper.Divide(100 * bandCounts[i], numberOfStudents);

                // The preview, zoom and print controls are revealed only after every field
                // PrintPage reads has been filled.
                printButton.Show();
                printPreview.Visible = true;
                cmbZoom.Visible = true;
                zoomLabel.Visible = true;
            }
        }

        private void setupReport()
        {
            // Callers remove the previous control from panel1 before calling this, since a new one
            // is added each time.
            printPreview = new PrintPreviewControl();
            printPreview.Document = printDocument;
            printPreview.Dock = DockStyle.Fill;
            // With OriginAtMargins false, PrintPage coordinates are not shifted by the page
            // margins.
            printDocument.OriginAtMargins = false;
            // Mono's preview control leaves the document on the print controller of the preview
            // that drew it first; a fresh controller lets this preview get pages.
            printDocument.PrintController = new StandardPrintController();
            printPreview.Visible = false;

            // "Цела страна" and an empty selection both fall through to 0.57, the designer's
            // starting zoom.
            if (cmbZoom.Text == "50 %") printPreview.Zoom = 0.5;
            else if (cmbZoom.Text == "100 %") printPreview.Zoom = 1;
            else if (cmbZoom.Text == "150 %") printPreview.Zoom = 1.5;
            else if (cmbZoom.Text == "200 %") printPreview.Zoom = 2;
            else printPreview.Zoom = 0.57;

            panel1.Controls.Add(printPreview);
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            // The dialog's settings apply to the same document the preview draws, and printing
            // happens only when the user confirms.
            printStatisticsDialog.Document = printDocument;
            DialogResult result = printStatisticsDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                Helper.PrintAsPreviewed(printDocument);
            }
        }

        /// <summary>
        /// One page: the pupils and their averages on the left, the bands, the class average and
        /// the pie chart on the right.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Left table: columns start at x 40, 80 and 300, and pupil i sits at y = 130 + 18·i,
            // so pupil 10 is at 310.
            Font bold = new Font("Arial", 9, FontStyle.Bold);
            Font regular = new Font("Arial", 9, FontStyle.Regular);
            Pen pen = new Pen(Brushes.Black);

            e.Graphics.DrawString("СТАТИСТИКА ОДЕЉЕЊА (АНАЛИТИЧКА)", new Font("Arial", 12, FontStyle.Bold), Brushes.Black, new PointF(40, 40));
            e.Graphics.DrawString(classComboBox.Text, new Font("Arial", 11, FontStyle.Bold), Brushes.Black, new PointF(40, 62));
            // The subtitle depends on the half-term and on whether final grades are chosen.
            e.Graphics.DrawString(Helper.GetTitle(firstRadioButton.Checked, fgRadioButton.Checked), new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(40, 82));
            e.Graphics.DrawString("Датум штампања : " + DateTime.Now.ToLocalTime().ToString(), bold, Brushes.Black, new PointF(460, 40));

            e.Graphics.DrawRectangle(pen, 40, 110, 40, 20);
            e.Graphics.DrawRectangle(pen, 80, 110, 220, 20);
            e.Graphics.DrawRectangle(pen, 300, 110, 70, 20);
            e.Graphics.DrawString("Р.бр.", bold, Brushes.Black, new PointF(43, 113));
            e.Graphics.DrawString("Презиме и име", bold, Brushes.Black, new PointF(85, 113));
            e.Graphics.DrawString("Просек", bold, Brushes.Black, new PointF(305, 113));
            for (int i = 0; i < numberOfStudents; i++)
            {
                int y = 130 + 18 * i;
                e.Graphics.DrawRectangle(pen, 40, y, 40, 18);
                e.Graphics.DrawRectangle(pen, 80, y, 220, 18);
                e.Graphics.DrawRectangle(pen, 300, y, 70, 18);
                e.Graphics.DrawString(rbrs[i].ToString(), regular, Brushes.Black, new PointF(45, y + 2));
                // Names are cut to 30 characters to fit the 220-wide cell.
                e.Graphics.DrawString(Helper.cutString(names[i], 30), regular, Brushes.Black, new PointF(85, y + 2));
                e.Graphics.DrawString(Helper.addZeros(finalGrades[i].ToString()), regular, Brushes.Black, new PointF(305, y + 2));
            }

            e.Graphics.DrawRectangle(pen, 410, 110, 140, 20);
            e.Graphics.DrawRectangle(pen, 550, 110, 110, 20);
            e.Graphics.DrawRectangle(pen, 660, 110, 110, 20);
            e.Graphics.DrawString("Успех", bold, Brushes.Black, new PointF(415, 113));
            e.Graphics.DrawString("Број ученика", bold, Brushes.Black, new PointF(555, 113));
            e.Graphics.DrawString("%", bold, Brushes.Black, new PointF(665, 113));
            // Band rows are 20 high starting at y 130, so the six bands end at 250, where the
            // totals row begins.
            for (int i = 0; i < 6; i++)
            {
                int y = 130 + 20 * i;
                e.Graphics.DrawRectangle(pen, 410, y, 140, 20);
                e.Graphics.DrawRectangle(pen, 550, y, 110, 20);
                e.Graphics.DrawRectangle(pen, 660, y, 110, 20);
                e.Graphics.DrawString(bandNames[i], bold, Brushes.Black, new PointF(415, y + 3));
                e.Graphics.DrawString(bandCounts[i].ToString(), regular, Brushes.Black, new PointF(555, y + 3));
                // checkNull covers a page drawn before any query has filled bandShares.
                e.Graphics.DrawString(Helper.checkNull(bandShares[i]), regular, Brushes.Black, new PointF(665, y + 3));
            }
            e.Graphics.DrawRectangle(pen, 410, 250, 140, 20);
            e.Graphics.DrawRectangle(pen, 550, 250, 110, 20);
            e.Graphics.DrawString("Укупно", bold, Brushes.Black, new PointF(415, 253));
            e.Graphics.DrawString(numberOfStudents.ToString(), regular, Brushes.Black, new PointF(555, 253));

            e.Graphics.DrawString("Средња оцена одељења : " + Helper.addZeros(classAvg.ToString()), bold, Brushes.Black, new PointF(410, 285));

            // The chart is drawn at (410, 320), below the class average line at y 285.
            e.Graphics.DrawImage(new PieChart(classComboBox.Text, finalGrades, numberOfStudents, true).getPieChart(), 410, 320);
        }

        /// <summary>
        /// setupReport reads cmbZoom.Text, so rebuilding the control is how the new zoom takes
        /// effect. Unlike goButton_Click, it recomputes no data.
        /// </summary>
        private void zooming(object sender, EventArgs e)
        {
            printPreview.Hide();
            panel1.Controls.Remove(printPreview);
            setupReport();
            printPreview.Visible = true;
            printButton.Focus();
        }
    }
}

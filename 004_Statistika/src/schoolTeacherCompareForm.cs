using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Statistika.Classes;

namespace Statistika
{
    /// <summary>
    /// VIII: every teacher of the school, or of one chosen generation, with the average of the
    /// grades in the subjects and classes the teacher teaches, in a table and a bar chart.
    /// </summary>
    public partial class schoolTeacherCompareForm : Form
    {
        /// <summary>
        /// The connection is passed in by the caller and shared by every query in this form; each
        /// reader is closed before the next query runs.
        /// </summary>
        private MySqlConnection conn;
        private int numberOfTeachers = 0;
        private string[] generations = new string[] { "Све генерације", "I", "II", "III", "IV" };
        private string[] jmbgs = new string[200];
        private string[] teachers = new string[200];
        /// <summary>
        /// Surnames only, the chart's labels.
        /// </summary>
        private string[] surnames = new string[200];
        private decimal[] allAvgs = new decimal[200];
        private BarChart chart0 = null;
        private BarChart chart0Print = null;
        /// <summary>
        /// The generation shown by the last Прикажи, so the print title matches the table.
        /// </summary>
        private string comboString = "";
        /// <summary>
        /// Kept between PrintPage calls: the page being drawn and the table rows already drawn.
        /// Both restart in beginPrint.
        /// </summary>
        private int pageNumber = 1;
        private int printedRows = 0;

        public schoolTeacherCompareForm(MySqlConnection conn)
        {
            InitializeComponent();
            this.conn = conn;
            for (int i = 0; i < 5; ++i)
                generationComboBox.Items.Add(generations[i]);
            Helper.setHalfTerm(firstRadioButton, secondRadioButton);
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            welcomeForm welcome = new welcomeForm(conn);
            this.Hide();
            welcome.Show();
        }

        /// <summary>
        /// The teachers who teach in the chosen generation (or anywhere), ordered by surname and
        /// name; sets numberOfTeachers.
        /// </summary>
        private void getTeachers()
        {
            numberOfTeachers = 0;
            MySqlCommand command;
            if (generationComboBox.Text == "Све генерације")
                command = new MySqlCommand("select DISTINCT n.jmbg_nastavnik,prezime,ime from nastavnik n,"
                                            + "nastavnik_predmet_odeljenje npo,odeljenje o where "
                                            + "n.JMBG_NASTAVNIK=npo.JMBG_NASTAVNIK and npo.ID_ODELJENJA=o.ID_ODELJENJA ORDER by prezime,ime", conn);
            else
            {
                command = new MySqlCommand("select DISTINCT n.jmbg_nastavnik,prezime,ime from nastavnik n,"
                                           + "nastavnik_predmet_odeljenje npo,odeljenje o where "
                                           + "n.JMBG_NASTAVNIK=npo.JMBG_NASTAVNIK and npo.ID_ODELJENJA=o.ID_ODELJENJA and "
                                           + "o.razred=@razred ORDER by prezime,ime", conn);
                command.Parameters.AddWithValue("@razred", generationComboBox.Text);
            }
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                jmbgs[numberOfTeachers] = reader.GetString(0);
                teachers[numberOfTeachers] = reader.GetString(1) + " " + reader.GetString(2);
                surnames[numberOfTeachers] = reader.GetString(1);
                numberOfTeachers++;
            }
            reader.Close();
        }

        /// <summary>
        /// The mean of the teacher's subject averages (Subject) over every subject and class in
        /// nastavnik_predmet_odeljenje, within the chosen generation; classes without grades
        /// (average 0) are left out, and 0 comes back when none has grades.
        /// </summary>
        private decimal getTeacherAverage(string jmbg)
        {
            List<int> subjectIDs = new List<int>();
            List<string> classes = new List<string>();
            MySqlCommand command;
            if (comboString == "Све генерације")
                command = new MySqlCommand("select npo.id_predmeta,razred,indeks from nastavnik_predmet_odeljenje npo,"
                                           + "odeljenje o where npo.jmbg_nastavnik=@jmbg"
                                           + " and o.id_odeljenja=npo.id_odeljenja order by razred,indeks", conn);
            else
            {
                command = new MySqlCommand("select npo.id_predmeta,razred,indeks from nastavnik_predmet_odeljenje npo,"
                                           + "odeljenje o where npo.jmbg_nastavnik=@jmbg"
                                           + " and o.id_odeljenja=npo.id_odeljenja and o.razred=@razred order by razred,indeks", conn);
                command.Parameters.AddWithValue("@razred", comboString);
            }
            command.Parameters.AddWithValue("@jmbg", jmbg);
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                subjectIDs.Add(reader.GetInt32(0));
                classes.Add(reader.GetString(1) + "-" + reader.GetString(2) + " ");
            }
            reader.Close();

            decimal sum = 0;
            int counter = 0;
            for (int i = 0; i < subjectIDs.Count; i++)
            {
                Subject subject = new Subject(subjectIDs[i], conn, classes[i],
                    Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, false), firstRadioButton.Checked);
                if (subject.getAverage() != 0)
                {
                    sum += subject.getAverage();
                    counter++;
                }
            }
            if (counter != 0)
                return decimal.Round(sum / counter, 2);
            return 0;
        }

        private void goButton_Click(object sender, EventArgs e)
        {
            pictureBox0.Hide(); table.Hide(); printButton.Hide();
            table.Rows.Clear();
            numberOfTeachers = 0;
            // A generation must be chosen; otherwise the results stay hidden.
            if (generationComboBox.Text != "")
            {
                introLabel.Hide(); introLabel1.Hide(); introLabel2.Hide();
                comboString = generationComboBox.Text;
                getTeachers();
                for (int i = 0; i < numberOfTeachers; i++)
                {
                    allAvgs[i] = getTeacherAverage(jmbgs[i]);
                    table.Rows.Add(new string[] { teachers[i], Helper.addZeros(allAvgs[i].ToString()) });
                }
                chart0 = new BarChart("Просеци наставника - " + comboString, surnames, allAvgs, numberOfTeachers, false);
                chart0Print = new BarChart("Просеци наставника - " + comboString, surnames, allAvgs, numberOfTeachers, true);
                pictureBox0.Image = chart0.getBarChart();
                pictureBox0.Show();
                table.Show();
                printButton.Show();
            }
        }

        /// <summary>
        /// Prints printStatisticsDocument on the printer the print dialog chose.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            printStatisticsDialog.Document = printStatisticsDocument;
            DialogResult result = printStatisticsDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                Helper.PrintAsPreviewed(printStatisticsDocument);
            }
        }

        private void beginPrint(object sender, PrintEventArgs e)
        {
            pageNumber = 1;
            printedRows = 0;
        }

        /// <summary>
        /// Page 1 has the title and the table header; table rows, 13 units high, run on over as
        /// many pages as they need, and the chart follows the last row or starts a new page when it
        /// does not fit below it.
        /// </summary>
        private void printPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("Arial", 8, FontStyle.Bold);
            int bottom = e.PageBounds.Bottom - 50;
            int y = 100;
            if (pageNumber == 1)
            {
                e.Graphics.DrawString("Поређење наставника на нивоу школе - генерација " + comboString, new Font("Arial", 12, FontStyle.Bold),
                                      Brushes.Black, new PointF(100, 50));
                e.Graphics.DrawString(Helper.GetTitle(firstRadioButton.Checked, fgRadioButton.Checked), font, Brushes.Black, new Point(300, 70));
                e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(140, 100, 250, 13));
                e.Graphics.DrawString("Наставник", font, Brushes.Black, new PointF(170, 100));
                e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(390, 100, 80, 13));
                e.Graphics.DrawString("Просек", font, Brushes.Black, new PointF(400, 100));
                y = 113;
            }
            while (printedRows < numberOfTeachers && y + 13 <= bottom)
            {
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(140, y, 250, 13));
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(390, y, 80, 13));
                e.Graphics.DrawString(Helper.cutString(teachers[printedRows], 35), font, Brushes.Black, new PointF(141, y));
                e.Graphics.DrawString(Helper.addZeros(allAvgs[printedRows].ToString()), font, Brushes.Black, new PointF(410, y));
                y += 13;
                printedRows++;
            }
            pageNumber++;
            // The chart is 229 pixels high, about 240 units on paper.
            if (printedRows < numberOfTeachers || y + 30 + 240 > bottom)
            {
                e.HasMorePages = true;
                return;
            }
            e.Graphics.DrawImage(chart0Print.getBarChart(), new Point(35, y + 30));
        }

        /// <summary>
        /// Closing the form returns to a new welcome window, as the back button does.
        /// </summary>
        private void exitForm(object sender, FormClosedEventArgs e)
        {
            welcomeForm welcome = new welcomeForm(conn);
            this.Hide();
            welcome.Show();
        }
    }
}

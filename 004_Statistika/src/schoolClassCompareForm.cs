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
    /// IV: every class of the school, or of one chosen generation, with its class teacher and the
    /// class average, in a table and a bar chart.
    /// </summary>
    public partial class schoolClassCompareForm : Form
    {
        /// <summary>
        /// The connection is passed in by the caller and shared by every query in this form; each
        /// reader is closed before the next query runs.
        /// </summary>
        private MySqlConnection conn;
        private int numberOfClasses = 0;
        private string[] generations = new string[] { "Све генерације", "I", "II", "III", "IV" };
        private string[] classes = new string[100];
        private string[] teachers = new string[100];
        private decimal[] allAvgs = new decimal[100];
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

        public schoolClassCompareForm(MySqlConnection conn)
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
        /// Fills classes ("razred-indeks ", the label Student and BarChart use) and their class
        /// teachers, ordered by razred and indeks, and sets numberOfClasses.
        /// </summary>
        private void getClasses()
        {
            numberOfClasses = 0;
            MySqlCommand command;
            if (generationComboBox.Text == "Све генерације")
                command = new MySqlCommand("select razred,indeks,prezime,ime from odeljenje o,nastavnik n where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK order by razred,indeks", conn);
            else
            {
                command = new MySqlCommand("select razred,indeks,prezime,ime from odeljenje o,nastavnik n where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK and o.razred=@razred order by razred,indeks", conn);
                command.Parameters.AddWithValue("@razred", generationComboBox.Text);
            }
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                classes[numberOfClasses] = reader.GetString(0) + "-" + reader.GetString(1) + " ";
                teachers[numberOfClasses] = reader.GetString(2) + " " + reader.GetString(3);
                numberOfClasses++;
            }
            reader.Close();
        }

        /// <summary>
        /// The class average as classStatForm2 takes it: the mean of the pupils' non-zero
        /// averages, rounded to two places; 0 when no pupil has one.
        /// </summary>
        private decimal getClassAverage(string classs)
        {
            List<string> students = new List<string>();
            MySqlCommand command = new MySqlCommand("select jmbg_ucenik from ucenik u,odeljenje o where u.id_odeljenja=o.id_odeljenja and o.razred=@razred" +
                                                    " and o.indeks=@indeks order by redni_broj", conn);
            command.Parameters.AddWithValue("@razred", classs.Substring(0, classs.IndexOf("-")));
            command.Parameters.AddWithValue("@indeks", classs.Substring(classs.IndexOf("-") + 1, classs.IndexOf(" ") - classs.IndexOf("-") - 1));
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
                students.Add(reader.GetString(0));
            reader.Close();

            decimal classSum = 0;
            int numberOfPositiveStudents = 0;
            foreach (string jmbg in students)
            {
                Classes.Student student = new Classes.Student(jmbg, conn, classs,
                    Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, false), firstRadioButton.Checked);
                if (student.GetAverage() != 0)
                {
                    classSum += student.GetAverage();
                    numberOfPositiveStudents++;
                }
            }
            if (numberOfPositiveStudents != 0)
                return decimal.Round(classSum / numberOfPositiveStudents, 2);
            return 0;
        }

        private void goButton_Click(object sender, EventArgs e)
        {
            pictureBox0.Hide(); table.Hide(); printButton.Hide();
            table.Rows.Clear();
            numberOfClasses = 0;
            // A generation must be chosen; otherwise the results stay hidden.
            if (generationComboBox.Text != "")
            {
                introLabel.Hide(); introLabel1.Hide(); introLabel2.Hide();
                comboString = generationComboBox.Text;
                getClasses();
                for (int i = 0; i < numberOfClasses; i++)
                {
                    allAvgs[i] = getClassAverage(classes[i]);
                    table.Rows.Add(new string[] { classes[i], teachers[i], Helper.addZeros(allAvgs[i].ToString()) });
                }
                chart0 = new BarChart("Просеци одељења - " + comboString, classes, allAvgs, numberOfClasses, false);
                chart0Print = new BarChart("Просеци одељења - " + comboString, classes, allAvgs, numberOfClasses, true);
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
                e.Graphics.DrawString("Поређење одељења на нивоу школе - генерација " + comboString, new Font("Arial", 12, FontStyle.Bold),
                                      Brushes.Black, new PointF(100, 50));
                e.Graphics.DrawString(Helper.GetTitle(firstRadioButton.Checked, fgRadioButton.Checked), font, Brushes.Black, new Point(300, 70));
                e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(140, 100, 80, 13));
                e.Graphics.DrawString("Разред", font, Brushes.Black, new PointF(150, 100));
                e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(220, 100, 250, 13));
                e.Graphics.DrawString("Одељењски старешина", font, Brushes.Black, new PointF(250, 100));
                e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(470, 100, 80, 13));
                e.Graphics.DrawString("Просек", font, Brushes.Black, new PointF(480, 100));
                y = 113;
            }
            while (printedRows < numberOfClasses && y + 13 <= bottom)
            {
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(140, y, 80, 13));
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(220, y, 250, 13));
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(470, y, 80, 13));
                e.Graphics.DrawString(classes[printedRows], font, Brushes.Black, new PointF(150, y));
                e.Graphics.DrawString(Helper.cutString(teachers[printedRows], 35), font, Brushes.Black, new PointF(221, y));
                e.Graphics.DrawString(Helper.addZeros(allAvgs[printedRows].ToString()), font, Brushes.Black, new PointF(490, y));
                y += 13;
                printedRows++;
            }
            pageNumber++;
            // The chart is 229 pixels high, about 240 units on paper.
            if (printedRows < numberOfClasses || y + 30 + 240 > bottom)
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

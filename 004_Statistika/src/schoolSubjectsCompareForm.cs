using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Statistika.Classes;

namespace Statistika
{
    /// <summary>
    /// V: two subjects chosen from the school's subjects; for every class of a generation that has
    /// both, its average in each, in a table and one bar chart per subject.
    /// </summary>
    public partial class schoolSubjectsCompareForm : Form
    {
        /// <summary>
        /// The connection is passed in by the caller and shared by every query in this form; each
        /// reader is closed before the next query runs.
        /// </summary>
        private MySqlConnection conn;
        private int numberOfClasses = 0;
        private int numberOfGenerations = 0;
        private string[] classes = new string[100];
        private decimal[] firstAvgs = new decimal[100];
        private decimal[] secondAvgs = new decimal[100];
        private string firstSubject = "";
        private string secondSubject = "";
        private BarChart chart1 = null;
        private BarChart chart2 = null;
        private BarChart chart1Print = null;
        private BarChart chart2Print = null;
        /// <summary>
        /// Kept between PrintPage calls: the page being drawn, the table rows and the charts
        /// already drawn. All restart in beginPrint.
        /// </summary>
        private int pageNumber = 1;
        private int printedRows = 0;
        private int printedCharts = 0;

        public schoolSubjectsCompareForm(MySqlConnection conn)
        {
            InitializeComponent();
            this.conn = conn;
            fillSubjectsComboBoxes();
            Helper.setHalfTerm(firstRadioButton, secondRadioButton);
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            welcomeForm welcome = new welcomeForm(conn);
            this.Hide();
            welcome.Show();
        }

        /// <summary>
        /// Both combo boxes list every subject taught in some generation, highest id first.
        /// </summary>
        private void fillSubjectsComboBoxes()
        {
            MySqlCommand command = new MySqlCommand("select distinct p.naziv,p.id_predmeta from predmet p, razred_predmet rp where rp.id_predmeta = p.id_predmeta order by p.id_predmeta desc", conn);
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                firstSubjectComboBox.Items.Add(reader.GetString(0));
                secondSubjectComboBox.Items.Add(reader.GetString(0));
            }
            reader.Close();
        }

        /// <summary>
        /// If several subjects share the name, the last row read wins; 0 when none matches.
        /// </summary>
        private int getSubjectID(string name)
        {
            int id = 0;
            MySqlCommand command = new MySqlCommand("select id_predmeta from predmet where naziv=@name", conn);
            command.Parameters.AddWithValue("@name", name);
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
                id = reader.GetInt32(0);
            reader.Close();
            return id;
        }

        /// <summary>
        /// The generations that have the subject, as razred_predmet lists them; sets
        /// numberOfGenerations.
        /// </summary>
        private string[] getGenerations(int subjectID)
        {
            numberOfGenerations = 0;
            string[] generations = new string[8];
            MySqlCommand command = new MySqlCommand("select distinct razred from razred_predmet where id_predmeta=@subjectID", conn);
            command.Parameters.AddWithValue("@subjectID", subjectID);
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                generations[numberOfGenerations] = reader.GetString(0);
                numberOfGenerations++;
            }
            reader.Close();
            return generations;
        }

        /// <summary>
        /// Adds the classes of the generation to classes, labelled "razred-indeks " as Subject
        /// reads them, and advances numberOfClasses.
        /// </summary>
        private void getClasses(string generation)
        {
            MySqlCommand command = new MySqlCommand("select indeks from odeljenje where razred=@generation", conn);
            command.Parameters.AddWithValue("@generation", generation);
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                classes[numberOfClasses] = generation + "-" + reader.GetString(0) + " ";
                numberOfClasses++;
            }
            reader.Close();
        }

        private void goButton_Click(object sender, EventArgs e)
        {
            pictureBox1.Hide(); pictureBox2.Hide(); table.Hide(); printButton.Hide();
            table.Rows.Clear();
            numberOfClasses = 0;
            // Both subjects must be chosen; otherwise the results stay hidden.
            if (firstSubjectComboBox.Text != "" & secondSubjectComboBox.Text != "")
            {
                introLabel.Hide(); introLabel1.Hide(); introLabel2.Hide();
                firstSubject = firstSubjectComboBox.Text;
                secondSubject = secondSubjectComboBox.Text;
                int firstID = getSubjectID(firstSubject);
                int secondID = getSubjectID(secondSubject);
                // A class has both subjects when its generation has both.
                string[] secondGenerations = getGenerations(secondID);
                int numberOfSecondGenerations = numberOfGenerations;
                string[] firstGenerations = getGenerations(firstID);
                for (int i = 0; i < numberOfGenerations; i++)
                    if (Array.IndexOf(secondGenerations, firstGenerations[i], 0, numberOfSecondGenerations) >= 0)
                        getClasses(firstGenerations[i]);
                GradeType gradeType = Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, false);
                for (int i = 0; i < numberOfClasses; i++)
                {
                    firstAvgs[i] = new Subject(firstID, conn, classes[i], gradeType, firstRadioButton.Checked).getAverage();
                    secondAvgs[i] = new Subject(secondID, conn, classes[i], gradeType, firstRadioButton.Checked).getAverage();
                    table.Rows.Add(new string[] { classes[i], Helper.addZeros(firstAvgs[i].ToString()), Helper.addZeros(secondAvgs[i].ToString()) });
                }
                Column3.HeaderText = firstSubject;
                Column2.HeaderText = secondSubject;
                chart1 = new BarChart(firstSubject, classes, firstAvgs, numberOfClasses, false);
                chart2 = new BarChart(secondSubject, classes, secondAvgs, numberOfClasses, false);
                chart1Print = new BarChart(firstSubject, classes, firstAvgs, numberOfClasses, true);
                chart2Print = new BarChart(secondSubject, classes, secondAvgs, numberOfClasses, true);
                pictureBox1.Image = chart1.getBarChart();
                pictureBox2.Image = chart2.getBarChart();
                pictureBox1.Show(); pictureBox2.Show();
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
            printedCharts = 0;
        }

        /// <summary>
        /// Page 1 has the title and the table header; table rows, 13 units high, run on over as
        /// many pages as they need, then the two charts follow, each on a new page when it does not
        /// fit below what is drawn.
        /// </summary>
        private void printPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("Arial", 8, FontStyle.Bold);
            int bottom = e.PageBounds.Bottom - 50;
            int y = 100;
            if (pageNumber == 1)
            {
                e.Graphics.DrawString("Поређење предмета " + firstSubject + " и " + secondSubject + " на нивоу школе", new Font("Arial", 12, FontStyle.Bold),
                                      Brushes.Black, new PointF(100, 50));
                e.Graphics.DrawString(Helper.GetTitle(firstRadioButton.Checked, fgRadioButton.Checked), font, Brushes.Black, new Point(300, 70));
                e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(140, 100, 80, 13));
                e.Graphics.DrawString("Разред", font, Brushes.Black, new PointF(150, 100));
                e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(220, 100, 170, 13));
                e.Graphics.DrawString(Helper.cutString(firstSubject, 25), font, Brushes.Black, new PointF(221, 100));
                e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(390, 100, 170, 13));
                e.Graphics.DrawString(Helper.cutString(secondSubject, 25), font, Brushes.Black, new PointF(391, 100));
                y = 113;
            }
            while (printedRows < numberOfClasses && y + 13 <= bottom)
            {
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(140, y, 80, 13));
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(220, y, 170, 13));
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(390, y, 170, 13));
                e.Graphics.DrawString(classes[printedRows], font, Brushes.Black, new PointF(150, y));
                e.Graphics.DrawString(Helper.addZeros(firstAvgs[printedRows].ToString()), font, Brushes.Black, new PointF(290, y));
                e.Graphics.DrawString(Helper.addZeros(secondAvgs[printedRows].ToString()), font, Brushes.Black, new PointF(460, y));
                y += 13;
                printedRows++;
            }
            pageNumber++;
            if (printedRows < numberOfClasses)
            {
                e.HasMorePages = true;
                return;
            }
            BarChart[] charts = { chart1Print, chart2Print };
            // Each chart is 229 pixels high, about 240 units on paper.
            while (printedCharts < 2 && y + 30 + 240 <= bottom)
            {
                e.Graphics.DrawImage(charts[printedCharts].getBarChart(), new Point(35, y + 30));
                y += 270;
                printedCharts++;
            }
            e.HasMorePages = printedCharts < 2;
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

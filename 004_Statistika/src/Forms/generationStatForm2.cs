/*
 * Compares the four generations for the chosen term and grade kind: goButton_Click walks each
 * generation's classes and their pupils, averages the pupils' averages, and shows the counts and
 * averages in a table and a bar chart. getClasses and getStudents return fixed-size arrays and
 * report how many entries they filled through the numberOfClasses and numberOfStudents fields, so
 * each array is read right after its call. Two charts are drawn from the same averages, a
 * transparent one for the screen and a white one for printing. The print button stays hidden until
 * a chart exists, and Back or closing the form opens a new welcome form on the same connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Statistika.Classes;

namespace Statistika.Forms
{
    /// <summary>
    /// II-2 generations compared: for the chosen term and grade kind, the generations I to IV side
    /// by side, each with its number of pupils and its average, in a table and a bar chart.
    /// </summary>
    public partial class generationStatForm2 : Form
    {
        /// <summary>
        /// The connection is passed in by the caller and is shared by every query in this form.
        /// </summary>
        private MySqlConnection conn;
        /// <summary>
        /// Written by getClasses and reset on each call, so goButton_Click loops over it before the
        /// next generation's query.
        /// </summary>
        private int numberOfClasses = 0;
        /// <summary>
        /// Written by getStudents and reset on each call, like numberOfClasses.
        /// </summary>
        private int numberOfStudents = 0;
        /// <summary>
        /// The razred values queried for each generation and the labels of the bars; index g
        /// matches generationAvgs[g].
        /// </summary>
        private string[] generations = new string[] { "I", "II", "III", "IV" };
        /// <summary>
        /// BarChart draws from this array once, in its constructor, so the next Show can overwrite
        /// it without changing charts already drawn.
        /// </summary>
        private decimal[] generationAvgs = new decimal[4];
        /// <summary>
        /// Both charts stay null until the first Show, and printPage reads chartPrint.
        /// </summary>
        private BarChart chart = null;
        private BarChart chartPrint = null;

        public generationStatForm2(MySqlConnection conn)
        {
            InitializeComponent();
            this.conn = conn;

            Helper.setHalfTerm(firstRadioButton, secondRadioButton);
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            welcomeForm welcome = new welcomeForm(conn);
            this.Hide();
            welcome.Show();
        }

        /// <summary>
        /// The indexes of the generation's classes, and numberOfClasses.
        /// </summary>
        private string[] getClasses(string generation)
        {
            // At most 30 class indexes fit in this array.
            string[] classes = new string[30];
            numberOfClasses = 0;
            MySqlCommand command = new MySqlCommand("select indeks from odeljenje where razred=@generation", conn);
            command.Parameters.AddWithValue("@generation", generation);
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                classes[numberOfClasses] = reader.GetString(0);
                numberOfClasses++;
            }
            // The reader is closed before returning because a MySqlConnection allows only one open
            // reader at a time, and the Student queries that follow use the same connection.
            reader.Close();
            return classes;
        }

        /// <summary>
        /// The pupils of one class in redni_broj order, and numberOfStudents.
        /// </summary>
        private string[] getStudents(string generation, string index)
        {
            // At most 100 pupils per class fit in this array.
            string[] students = new string[100];
            numberOfStudents = 0;
            MySqlCommand comm = new MySqlCommand("select jmbg_ucenik from ucenik u,odeljenje o where u.id_odeljenja=o.id_odeljenja and o.razred=@razred" +
                                                 " and o.indeks=@indeks order by redni_broj", conn);
            comm.Parameters.AddWithValue("@razred", generation);
            comm.Parameters.AddWithValue("@indeks", index);
            MySqlDataReader reader = comm.ExecuteReader();
            while (reader.Read())
            {
                students[numberOfStudents] = reader.GetString(0);
                numberOfStudents++;
            }
            reader.Close();
            return students;
        }

        /// <summary>
        /// Each generation's average is taken as the class average of I-2: over all its pupils,
        /// leaving out those whose average is 0.
        /// </summary>
        private void goButton_Click(object sender, EventArgs e)
        {
            introLabel.Hide(); introLabel1.Hide();
            table.Rows.Clear();
            for (int g = 0; g < 4; g++)
            {
                // This counts every pupil in the generation, while numberOfPositiveStudents counts
                // only the pupils whose average is not 0, so the table's pupil count can be larger
                // than the number averaged.
                int numberOfGenerationStudents = 0;
                int numberOfPositiveStudents = 0;
                decimal sum = 0;
                string[] classes = getClasses(generations[g]);
                for (int i = 0; i < numberOfClasses; i++)
                {
                    string[] students = getStudents(generations[g], classes[i]);
                    // Read here, before the next getStudents call resets it.
                    numberOfGenerationStudents += numberOfStudents;
                    for (int j = 0; j < numberOfStudents; j++)
                    {
                        // The class name is built as generation-index, for example "II" and "3"
                        // give "II-3".
                        Classes.Student student = new Classes.Student(students[j], conn, generations[g] + "-" + classes[i],
                            Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, false), firstRadioButton.Checked);
                        if (student.GetAverage() != 0)
                        {
                            sum += student.GetAverage();
                            numberOfPositiveStudents++;
                        }
                    }
                }
                // For example, pupils with 4.50, 3.25 and 0 give a sum of 7.75 over 2 pupils, and
                // 3.875 is rounded to 3.88. A generation with no pupil above 0 shows 0.
                if (numberOfPositiveStudents != 0)
                    generationAvgs[g] = decimal.Round(sum / numberOfPositiveStudents, 2);
                else
                    generationAvgs[g] = 0;
                table.Rows.Add(new string[] { generations[g], numberOfGenerationStudents.ToString(), Helper.addZeros(generationAvgs[g].ToString()) });
            }
            // The screen chart is drawn on a transparent background and the print chart on white.
            chart = new BarChart("Поређење генерација", generations, generationAvgs, 4, false);
            chartPrint = new BarChart("Поређење генерација", generations, generationAvgs, 4, true);
            pictureBox0.Image = chart.getBarChart();
            pictureBox0.Show();
            table.Show();
            printButton.Show();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            printStatisticsDialog.Document = printStatisticsDocument;
            DialogResult result = printStatisticsDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                Helper.PrintAsPreviewed(printStatisticsDocument);
            }
        }

        /// <summary>
        /// One page: the title, the term and grade kind, the table as shown and the bar chart.
        /// </summary>
        private void printPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Font font = new Font("Arial", 8, FontStyle.Bold);
            e.Graphics.DrawString("II-2 Поређење генерација", new Font("Arial", 12, FontStyle.Bold),
                                  Brushes.Black, new PointF(100, 50));
            e.Graphics.DrawString(Helper.GetTitle(firstRadioButton.Checked, fgRadioButton.Checked), font, Brushes.Black,
                                  new Point(300, 70));
            for (int j = 0; j < table.Columns.Count; j++)
            {
                // Each column is 120 px wide from x = 200, with text set 10 px in, so column j
                // starts at 200 + 120j.
                e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(200 + (j * 120), 100, 120, 13));
                e.Graphics.DrawString(table.Columns[j].HeaderText, font, Brushes.Black, new PointF(210 + (j * 120), 100));
            }
            for (int i = 0; i < table.Rows.Count; i++)
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    // Row i is 13 px high at y = 113 + 13i, so four rows end at y = 165, well
                    // above the chart at y = 300.
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(200 + (j * 120), 113 + (i * 13), 120, 13));
                    e.Graphics.DrawString(Helper.checkNull(table.Rows[i].Cells[j].Value), font, Brushes.Black, new PointF(210 + (j * 120), 113 + (i * 13)));
                }
            // chartPrint exists here because the print button is only shown after goButton_Click
            // has drawn it.
            e.Graphics.DrawImage(chartPrint.getBarChart(), new Point(35, 300));
        }

        /// <summary>
        /// Closing the form goes back to a new welcome form, just as the Back button does.
        /// </summary>
        private void exitForm(object sender, FormClosedEventArgs e)
        {
            welcomeForm welcome = new welcomeForm(conn);
            this.Hide();
            welcome.Show();
        }
    }
}

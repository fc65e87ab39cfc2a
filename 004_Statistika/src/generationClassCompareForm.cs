/*
 * Builds a comparison of the classes in one generation. goButton_Click looks up that generation's
 * classes with getClasses. For each class it loads the pupils with getStudents and averages their
 * grades through Student. It then fills one table row per class, with the teacher from
 * getClassTeacher, and draws a bar chart. The helper queries report how many rows they read
 * through the numberOfClasses and numberOfStudents fields, so each count must be read right after
 * its call. printPage redraws the same table and a second chart for the printer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Statistika.Classes;

namespace Statistika
{
    /// <summary>
    /// III all classes of one generation compared: for the chosen generation, term and grade kind,
    /// each class with its class teacher and average, in a table and a bar chart.
    /// </summary>
    public partial class generationClassCompareForm : Form
    {
        /// <summary>
        /// The connection is passed in by the caller and is shared by every query in this form.
        /// </summary>
        private MySqlConnection conn;
        /// <summary>
        /// Set by getClasses and read by goButton_Click to size its arrays and bound its loop.
        /// </summary>
        private int numberOfClasses = 0;
        /// <summary>
        /// Reset and set by each getStudents call, so it only describes the class most recently
        /// queried.
        /// </summary>
        private int numberOfStudents = 0;
        private string[] generations = new string[] { "I", "II", "III", "IV" };
        private BarChart chart = null;
        /// <summary>
        /// Built with the same data as chart but with the last BarChart argument set to true; this
        /// is the chart printPage draws.
        /// </summary>
        private BarChart chartPrint = null;

        public generationClassCompareForm(MySqlConnection conn)
        {
            InitializeComponent();
            this.conn = conn;

            // Adds the four generation labels; the chosen text is passed unchanged as the razred
            // parameter.
            this.fillGenerationComboBox();
            // Gives Helper the two term radio buttons.
            Helper.setHalfTerm(firstRadioButton, secondRadioButton);
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            // Leaving opens a new welcome form on the same connection and only hides this form.
            welcomeForm welcome = new welcomeForm(conn);
            this.Hide();
            welcome.Show();
        }

        private void fillGenerationComboBox()
        {
            for (int i = 0; i < 4; ++i)
                generationComboBox.Items.Add(generations[i]);
        }

        /// <summary>
        /// The indexes of the generation's classes, and numberOfClasses.
        /// </summary>
        private string[] getClasses(string generation)
        {
            // Has room for 30 indexes; slots past numberOfClasses stay null, so callers must loop
            // only to that count.
            string[] classes = new string[30];
            numberOfClasses = 0;
            MySqlCommand command = new MySqlCommand("select indeks from odeljenje where razred=@generation", conn);
            command.Parameters.AddWithValue("@generation", generation);
            // The reader is closed before returning because later commands use the same
            // connection.
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                classes[numberOfClasses] = reader.GetString(0);
                numberOfClasses++;
            }
            reader.Close();
            return classes;
        }

        /// <summary>
        /// The class teacher's surname and name; empty for a class without one.
        /// </summary>
        private string getClassTeacher(string generation, string index)
        {
            string teacher = "";
            // The inner join drops a class whose teacher key matches no nastavnik row, so no row
            // is read and the result stays empty.
            MySqlCommand command = new MySqlCommand("select prezime,ime from odeljenje o,nastavnik n where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK" +
                                                    " and o.razred=@generation and o.indeks=@index", conn);
            command.Parameters.AddWithValue("@generation", generation);
            command.Parameters.AddWithValue("@index", index);
            MySqlDataReader reader = command.ExecuteReader();
            // If several rows came back, only the last one would be kept.
            while (reader.Read())
                teacher = reader.GetString(0) + " " + reader.GetString(1);
            reader.Close();
            return teacher;
        }

        /// <summary>
        /// The pupils of one class in redni_broj order, and numberOfStudents.
        /// </summary>
        private string[] getStudents(string generation, string index)
        {
            // Has room for 100 pupils; only the first numberOfStudents entries are filled.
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
        /// Each class average is taken as in I-2: pupils whose average is 0 are left out.
        /// </summary>
        private void goButton_Click(object sender, EventArgs e)
        {
            // Cleared before the check, so an empty generation choice also leaves the table empty.
            table.Rows.Clear();
            if (generationComboBox.Text != "")
            {
                introLabel.Hide(); introLabel1.Hide();
                string generation = generationComboBox.Text;
                // The call sets numberOfClasses, which the array sizes on the next lines depend
                // on.
                string[] classes = getClasses(generation);
                string[] labels = new string[numberOfClasses];
                decimal[] classAvgs = new decimal[numberOfClasses];
                for (int i = 0; i < numberOfClasses; i++)
                {
                    // Reset for each class. Pupils whose average is 0 add nothing to either the
                    // sum or this count.
                    int numberOfPositiveStudents = 0;
                    decimal sum = 0;
                    labels[i] = generation + "-" + classes[i];
                    // Overwrites numberOfStudents, which the inner loop uses as its bound.
                    string[] students = getStudents(generation, classes[i]);
                    for (int j = 0; j < numberOfStudents; j++)
                    {
                        Classes.Student student = new Classes.Student(students[j], conn, labels[i],
                            Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, false), firstRadioButton.Checked);
                        if (student.GetAverage() != 0)
                        {
                            sum += student.GetAverage();
                            numberOfPositiveStudents++;
                        }
                    }
                    if (numberOfPositiveStudents != 0)
                        classAvgs[i] = decimal.Round(sum / numberOfPositiveStudents, 2);
                    table.Rows.Add(new string[] { labels[i], getClassTeacher(generation, classes[i]), Helper.addZeros(classAvgs[i].ToString()) });
                }
                // Both charts receive the same labels and averages; only the one on the next line
                // is shown on screen.
                chart = new BarChart("Поређење одељења - " + generation, labels, classAvgs, numberOfClasses, false);
                chartPrint = new BarChart("Поређење одељења - " + generation, labels, classAvgs, numberOfClasses, true);
                pictureBox0.Image = chart.getBarChart();
                pictureBox0.Show();
                table.Show();
                printButton.Show();
            }
            else
            {
                pictureBox0.Hide(); table.Hide(); printButton.Hide();
            }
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
        /// One page: the title, the term and grade kind, the table as shown and the bar chart below
        /// it.
        /// </summary>
        private void printPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Font font = new Font("Arial", 8, FontStyle.Bold);
            // Four x positions bound the three columns: 140–250, 250–500 and 500–580. The loops
            // read xs[j + 1], so xs needs one more entry than the table has columns.
            int[] xs = { 140, 250, 500, 580 };
            e.Graphics.DrawString("Поређење свих одељења " + generationComboBox.Text + " генерације", new Font("Arial", 12, FontStyle.Bold),
                                  Brushes.Black, new PointF(100, 50));
            e.Graphics.DrawString(Helper.GetTitle(firstRadioButton.Checked, fgRadioButton.Checked), font, Brushes.Black,
                                  new Point(300, 70));
            for (int j = 0; j < table.Columns.Count; j++)
            {
                // Header cells are 13 units tall starting at y = 100. Data rows therefore begin at
                // 113, and row i sits at 113 + i·13 (row 2 at 139).
                e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(xs[j], 100, xs[j + 1] - xs[j], 13));
                e.Graphics.DrawString(table.Columns[j].HeaderText, font, Brushes.Black, new PointF(xs[j] + 5, 100));
            }
            for (int i = 0; i < table.Rows.Count; i++)
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(xs[j], 113 + (i * 13), xs[j + 1] - xs[j], 13));
                    e.Graphics.DrawString(Helper.checkNull(table.Rows[i].Cells[j].Value), font, Brushes.Black, new PointF(xs[j] + 1, 113 + (i * 13)));
                }
            // The last row ends at 113 + rows·13, so the chart starts 37 units below it. With 4
            // rows it is placed at y = 202.
            e.Graphics.DrawImage(chartPrint.getBarChart(), new Point(35, 150 + (table.Rows.Count * 13)));
        }

        private void exitForm(object sender, FormClosedEventArgs e)
        {
            // Closing the window does the same as the back button: it opens a new welcome form on
            // the shared connection.
            welcomeForm welcome = new welcomeForm(conn);
            this.Hide();
            welcome.Show();
        }
    }
}

/*
 * Builds a report for one generation. The chosen generation's classes are read from odeljenje and
 * each class's pupils from ucenik, and a Student object gives each pupil's average for the
 * selected grade kind and half-term. goButton_Click drives the flow, calling getClasses and
 * getStudents, which also set the shared counters numberOfClasses and numberOfStudents that the
 * loops right after them read. Each class and the whole generation become one table row through
 * addRow, and the generation's averages feed two PieChart objects, one shown and one kept for
 * printing. printPage redraws the table and chartPrint, so it depends on goButton_Click having run
 * first; the print button only becomes visible after that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Statistika.Classes;

namespace Statistika
{
    /// <summary>
    /// II-1 generation statistics: the I-1 analysis over all pupils of one generation. Each pupil's
    /// average puts the pupil into one PieChart band; the table gives the number and share of pupils
    /// per band for every class and in total, with the averages, and the pie chart shows the total.
    /// </summary>
    public partial class generationStatForm : Form
    {
        /// <summary>
        /// The connection is passed in by the caller and is shared by every query in this form.
        /// </summary>
        private MySqlConnection conn;
        /// <summary>
        /// Set by getClasses and read by goButton_Click as the number of filled entries in the
        /// classes array it returns.
        /// </summary>
        private int numberOfClasses = 0;
        /// <summary>
        /// Set by getStudents; goButton_Click sizes each class's average array from it right after
        /// the call.
        /// </summary>
        private int numberOfStudents = 0;
        private string[] generations = new string[] { "I", "II", "III", "IV" };
        /// <summary>
        /// chart is shown in pictureBox0, while chartPrint is built with the flag set to true and
        /// is drawn only by printPage.
        /// </summary>
        private PieChart chart = null;
        private PieChart chartPrint = null;

        public generationStatForm(MySqlConnection conn)
        {
            InitializeComponent();
            this.conn = conn;

            this.fillGenerationComboBox();
            Helper.setHalfTerm(firstRadioButton, secondRadioButton);
        }

        /// <summary>
        /// The welcome form gets the same connection, and this form is hidden rather than closed.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            welcomeForm welcome = new welcomeForm(conn);
            this.Hide();
            welcome.Show();
        }

        private void fillGenerationComboBox()
        {
            // The bound 4 matches the length of generations.
            for (int i = 0; i < 4; ++i)
                generationComboBox.Items.Add(generations[i]);
        }

        /// <summary>
        /// The classes of the generation, each as "razred-indeks", and numberOfClasses.
        /// </summary>
        private string[] getClasses(string generation)
        {
            string[] classes = new string[30];
            numberOfClasses = 0;
            MySqlCommand command = new MySqlCommand("select indeks from odeljenje where razred=@generation", conn);
            command.Parameters.AddWithValue("@generation", generation);
            // The reader is closed before returning, because the loop in goButton_Click runs
            // further queries on the same shared connection.
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // For example, generation "II" with indeks "3" gives "II-3". goButton_Click later
                // splits this at the dash to get the index back.
                classes[numberOfClasses] = generation + "-" + reader.GetString(0);
                numberOfClasses++;
            }
            reader.Close();
            return classes;
        }

        /// <summary>
        /// The pupils of one class in redni_broj order, and numberOfStudents.
        /// </summary>
        private string[] getStudents(string generation, string index)
        {
            List<string> students = new List<string>();
            MySqlCommand comm = new MySqlCommand("select jmbg_ucenik from ucenik u,odeljenje o where u.id_odeljenja=o.id_odeljenja and o.razred=@razred" +
                                                 " and o.indeks=@indeks order by redni_broj", conn);
            comm.Parameters.AddWithValue("@razred", generation);
            comm.Parameters.AddWithValue("@indeks", index);
            MySqlDataReader reader = comm.ExecuteReader();
            while (reader.Read())
                students.Add(reader.GetString(0));
            reader.Close();
            // Must be read right after this call, since the next call overwrites it.
            numberOfStudents = students.Count;
            return students.ToArray();
        }

        /// <summary>
        /// As the class average of I-2: pupils whose average is 0 are not counted.
        /// </summary>
        private decimal getAverage(decimal[] avgs, int count)
        {
            decimal sum = 0;
            int positive = 0;
            // Only the first count entries are read. For example, {4.50, 0, 3.00} gives sum 7.50
            // over 2 pupils, so the average is 3.75.
            for (int i = 0; i < count; i++)
                if (avgs[i] != 0)
                {
                    sum += avgs[i];
                    positive++;
                }
            if (positive == 0)
                return 0;
            return decimal.Round(sum / positive, 2);
        }

        /// <summary>
        /// One table row: the pupils are counted into the bands by PieChart itself, and each
        /// share is rounded as PieChart rounds its percentages.
        /// </summary>
        private void addRow(string label, decimal[] avgs, int count)
        {
            // Only the band counts of this PieChart are used here.
            PieChart bands = new PieChart(label, avgs, count, false);
            // Bands go from num5 down to num0, filling table columns 2 to 7 in that order.
            float[] nums = { bands.num5, bands.num4, bands.num3, bands.num2, bands.num1, bands.num0 };
            string[] row = new string[9];
            row[0] = label;
            row[1] = count.ToString();
            for (int i = 0; i < 6; i++)
            {
                decimal share = 0;
                // A class with no pupils keeps a share of 0 instead of dividing by zero. Otherwise
                // 1 pupil of 3 gives 33.333f, which rounds to 33.33.
                if (count != 0)
                    share = decimal.Round((decimal)(100 * nums[i] / count), 2);
                row[2 + i] = nums[i] + " (" + share + "%)";
            }
            row[8] = Helper.addZeros(getAverage(avgs, count).ToString());
            table.Rows.Add(row);
        }

        private void goButton_Click(object sender, EventArgs e)
        {
            // Rows from a previous run are removed first, so the table always shows only the
            // current selection.
            table.Rows.Clear();
            if (generationComboBox.Text != "")
            {
                introLabel.Hide(); introLabel1.Hide();
                List<decimal> generationAvgs = new List<decimal>();
                string[] classes = getClasses(generationComboBox.Text);
                for (int i = 0; i < numberOfClasses; i++)
                {
                    // Passes only the part after the dash, e.g. "3" from "II-3", because
                    // getStudents filters on razred and indeks separately.
                    string[] students = getStudents(generationComboBox.Text, classes[i].Substring(classes[i].IndexOf("-") + 1));
                    decimal[] classAvgs = new decimal[numberOfStudents];
                    for (int j = 0; j < numberOfStudents; j++)
                    {
                        Classes.Student student = new Classes.Student(students[j], conn, classes[i],
                            Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, false), firstRadioButton.Checked);
                        classAvgs[j] = student.GetAverage();
                        // Each pupil's average is added once, so the total row and the pie chart
                        // cover every pupil of every class.
                        generationAvgs.Add(classAvgs[j]);
                    }
                    addRow(classes[i], classAvgs, numberOfStudents);
                }
                addRow("Укупно", generationAvgs.ToArray(), generationAvgs.Count);

                // Both charts get the same averages and differ only in the flag.
                chart = new PieChart(generationComboBox.Text + " генерација", generationAvgs.ToArray(), generationAvgs.Count, false);
                chartPrint = new PieChart(generationComboBox.Text + " генерација", generationAvgs.ToArray(), generationAvgs.Count, true);
                pictureBox0.Image = chart.getPieChart();
                pictureBox0.Show();
                table.Show();
                printButton.Show();
            }
            else
            {
                // With no generation chosen, the previous results and the print button are hidden.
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
        /// One page: the title, the term and grade kind, the table as shown and the pie chart.
        /// </summary>
        private void printPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Font font = new Font("Arial", 8, FontStyle.Bold);
            // There is one width per table column, matching the nine cells addRow fills. The
            // columns span from x=50 to x=785.
            int[] widths = { 60, 50, 95, 95, 95, 95, 95, 95, 55 };
            e.Graphics.DrawString("II-1 Статистика генерације " + generationComboBox.Text, new Font("Arial", 12, FontStyle.Bold),
                                  Brushes.Black, new PointF(100, 50));
            e.Graphics.DrawString(Helper.GetTitle(firstRadioButton.Checked, fgRadioButton.Checked), font, Brushes.Black,
                                  new Point(300, 70));
            int x = 50;
            for (int j = 0; j < table.Columns.Count; j++)
            {
                // The header row sits at y=100 with height 13, and data rows start just below it.
                e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(x, 100, widths[j], 13));
                e.Graphics.DrawString(table.Columns[j].HeaderText, font, Brushes.Black, new PointF(x + 1, 100));
                x += widths[j];
            }
            for (int i = 0; i < table.Rows.Count; i++)
            {
                x = 50;
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    // Row i is drawn at y = 113 + 13·i, so row 0 is at 113 and row 2 at 139.
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(x, 113 + (i * 13), widths[j], 13));
                    e.Graphics.DrawString(Helper.checkNull(table.Rows[i].Cells[j].Value), font, Brushes.Black, new PointF(x + 1, 113 + (i * 13)));
                    x += widths[j];
                }
            }
            // The chart is placed below the last row. For example, 5 rows put it at y = 150 + 65 =
            // 215.
            e.Graphics.DrawImage(chartPrint.getPieChart(), new Point(230, 150 + (table.Rows.Count * 13)));
        }

        /// <summary>
        /// Closing the form also opens a new welcome form on the same connection, just as the back
        /// button does.
        /// </summary>
        private void exitForm(object sender, FormClosedEventArgs e)
        {
            welcomeForm welcome = new welcomeForm(conn);
            this.Hide();
            welcome.Show();
        }
    }
}

/*
 * Windows form that compares average grades in one chosen subject across the classes of one year
 * group, or of every year group that has that subject. The constructor fills the generation combo.
 * Picking a generation fires fillSubjectsComboBox, which loads the matching subjects.
 * goButton_Click then gets the class list from getClasses (and, for all generations, from
 * getGenerations). For each class it looks up IDs and the teacher, asks Subject for the average,
 * and fills the grid, the parallel row arrays and paired screen and print BarCharts. printPage
 * reads only that stored state (arrays, counts, comboString, chartsPrint, chart0Print), so
 * printing depends on an earlier Show click. Both the back button and closing the form open a new
 * welcomeForm on the same connection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Statistika.Classes;

namespace Statistika
{
    /// <summary>
    /// Class that contains the meaning of the operations for comparing all classes of a generation by subject (All Teachers)
    /// </summary>
    public partial class generationClassCompareBySubjectAllTeachers : Form
    {  
        /// <summary>
        /// Every query in this form runs on this one connection. Each reader is closed before the
        /// next command runs, because MySql.Data allows only one open reader per connection.
        /// </summary>
        private MySqlConnection conn;
        /// <summary>
        /// numberOfClasses and numberOfGenerations are set as side effects of getClasses and
        /// getGenerations, so callers must read them right after the matching call and before the
        /// next one.
        /// </summary>
        private int numberOfClasses = 0;
        private int numberOfGenerations = 0;
        /// <summary>
        /// Total number of rows across the last shown result. printPage loops exactly this many
        /// times over the parallel arrays, so it must match what goButton_Click wrote.
        /// </summary>
        private int numberOfAllClasses = 0;
        /// <summary>
        /// Page index within one print run of the all-generations layout. Page 1 holds the table
        /// and the first chart, page 2 charts 2 to 4, and page 3 charts 5 to 7.
        /// </summary>
        private int pageNumber = 1;
        /// <summary>
        /// Generation text copied on the last Show click. printPage picks its layout from this copy
        /// rather than from the combo's current text.
        /// </summary>
        private string comboString = "";
        /// <summary>
        /// Replaced by the array getClasses returns. Entries look like "II-3 ", and getClassID
        /// depends on that format, trailing space included.
        /// </summary>
        private string[] classes = new string[20];
        private string[] subjects = new string[100];
        /// <summary>
        /// Indexed by the class position within the current generation and overwritten for each
        /// generation. The all* arrays below use a running index instead.
        /// </summary>
        private string[] teachers = new string[20];
        /// <summary>
        /// subjects, allTeachers, allAvgs and allClasses are parallel arrays. Index k holds one
        /// grid row, and printPage redraws the rows from them. Each holds up to 100 rows.
        /// </summary>
        private string[] allTeachers = new string[100];
        private Decimal[] allAvgs = new Decimal[100];
        private string[] allClasses = new string[100];
        /// <summary>
        /// Starts out as the five combo entries. The first entry is the literal that
        /// fillSubjectsComboBox, goButton_Click and printPage compare against. goButton_Click later
        /// replaces this field with getGenerations' result; the combo was filled from it only once,
        /// in the constructor.
        /// </summary>
        private string[] generations = new string[] {"Све генерације","I", "II", "III", "IV"};
        /// <summary>
        /// chart0 and chart0Print are the screen and print charts for the single-generation mode.
        /// </summary>
        private BarChart chart0 = null;
        private BarChart chart0Print = null;
        private BarChart chart1 = null;
        private BarChart chart2 = null;
        private BarChart chart3 = null;
        private BarChart chart4 = null;
        private BarChart chart5 = null;
        private BarChart chart6 = null;
        /// <summary>
        /// Print versions of the per-generation charts, indexed by position in generations.
        /// printPage draws indexes 0 to 6 over up to three pages.
        /// </summary>
        private BarChart[] chartsPrint = new BarChart[7];  
       
        /// <summary>
        /// The initialization method that determines the essential elements of the window
        /// </summary>
        /// <param name="conn"></param>
        public generationClassCompareBySubjectAllTeachers(MySqlConnection conn)
        {           
            // Must run first, since fillGenerationComboBox and the later code use the controls it
            // creates.
            InitializeComponent();
            this.conn = conn;
          
            // Adding items selects none of them, so the subject combo stays empty until the user
            // picks a generation and fillSubjectsComboBox fires.
            this.fillGenerationComboBox();
            Helper.setHalfTerm(firstRadioButton, secondRadioButton);          
        }
     
         /// <summary>
         /// A method for directing the user to the welcome page when pressing the return button
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        private void backButton_Click(object sender, EventArgs e)
        {
            // Hands on the same connection. This form is hidden, not closed, before the welcome
            // window is shown.
            welcomeForm welcome = new welcomeForm(conn);
            this.Hide();
            welcome.Show();
        }
        /// <summary>
        /// A method that fills the generation combo box with the predefined generations
        /// </summary>

        private void fillGenerationComboBox()
        {
            // The bound of 5 matches the five entries the generations field holds at construction,
            // before goButton_Click replaces it.
            for (int i = 0; i < 5; ++i )
                generationComboBox.Items.Add(generations[i]);
        }

        /// <summary>
        /// A method that is used to read the subjects from the database and filling them into a combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fillSubjectsComboBox(object sender, EventArgs e)
        {
            // Clears both the list and the shown text, so a subject chosen under the previous
            // generation cannot stay selected.
            subjectComboBox.Items.Clear();
            subjectComboBox.Text = "";
            // The literal equals the first item fillGenerationComboBox adds.
            if (generationComboBox.Text == "Све генерације")
            {
                // Lists every subject linked to at least one year group in razred_predmet,
                // de-duplicated over name and id, highest id first. Only the name (column 0) goes
                // into the combo, and getSubjectID maps it back later.
                MySqlCommand command=new MySqlCommand("select distinct p.naziv,p.id_predmeta from predmet p, razred_predmet rp where rp.id_predmeta = p.id_predmeta order by p.id_predmeta desc", conn);
                MySqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                    subjectComboBox.Items.Add(reader.GetString(0));             
                reader.Close();
            }
            else
            {
                // Same query, limited to rows whose razred equals the selected combo text, which
                // is passed as a parameter.
                MySqlCommand command = new MySqlCommand("select distinct p.naziv,p.id_predmeta from predmet p, razred_predmet rp where rp.id_predmeta = p.id_predmeta and rp.razred = @generation order by p.id_predmeta desc", conn);
                command.Parameters.AddWithValue("@generation", generationComboBox.Text);
                MySqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                    subjectComboBox.Items.Add(reader.GetString(0));
                reader.Close();
            }
        }

        /// <summary>
        /// Retrieves the ID of the subject from the database
        /// </summary>
        /// <param name="name"></param>


        private int getSubjectID(string name)
        {
            // Returns 0 when no subject has this name. If several rows match, the last one read
            // wins.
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
        /// Retrieves the ID of the class
        /// </summary>
        /// <param name="classs"></param>
        /// <returns></returns>

        private int getClassID(string classs)
        {
            // Returns 0 when no class matches. If several rows match, the last one read wins.
            int id = 0;
            // Splits strings built by getClasses: "II-3 " yields razred "II" (before the dash) and
            // indeks "3" (between the dash and the first space). The input must contain a dash
            // followed later by a space, or Substring throws ArgumentOutOfRangeException.
            MySqlCommand command = new MySqlCommand("select id_odeljenja from odeljenje where razred=@generation and indeks=@index", conn);
            command.Parameters.AddWithValue("@generation", classs.Substring(0, classs.IndexOf("-")));
            command.Parameters.AddWithValue("@index", classs.Substring(classs.IndexOf("-") + 1, classs.IndexOf(" ") - classs.IndexOf("-") - 1));
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
                id = reader.GetInt32(0);            
            reader.Close();
            return id;
        }
        /// <summary>
        /// Returns the name of the teacher who taught a specific subject to a particular class
        /// </summary>
        /// <param name="subjectID"></param>
        /// <param name="classID"></param>
        /// <returns></returns> 

        private string getTeacher(int subjectID, int classID)
        {
            // Returns an empty string when no teacher is linked to this subject and class pair. If
            // several are linked, the last row read wins. The name is the two selected columns
            // joined by a space.
            string teacher = "";
            MySqlCommand command = new MySqlCommand("select prezime,ime from nastavnik n,nastavnik_predmet_odeljenje npo where " +
                                                     "n.JMBG_NASTAVNIK=npo.JMBG_NASTAVNIK and npo.ID_PREDMETA=@subjectID" +
                                                     " and npo.ID_ODELJENJA=@classID", conn);
            command.Parameters.AddWithValue("@subjectID", subjectID);
            command.Parameters.AddWithValue("@classID", classID);
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
                teacher = reader.GetString(0) + " " + reader.GetString(1);
            reader.Close();
            return teacher;
        }

        /// <summary>
        /// A method that gets the classes of that generation from the database according to the selected generation
        /// </summary>
        /// <param name="generation"></param>
        /// <returns></returns>

        private string[] getClasses(string generation)
        {
            // Builds a fresh 30-slot array on every call, and resets numberOfClasses so the count
            // covers only this call.
            string[] classes = new string[30];
            numberOfClasses = 0;
            MySqlCommand command = new MySqlCommand("select indeks from odeljenje where razred=@generation", conn);
            command.Parameters.AddWithValue("@generation", generation);
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // The trailing space is part of the format, because getClassID reads the index up
                // to it. Generation "III" with indeks "2" gives "III-2 ".
                classes[numberOfClasses] = generation + "-" + reader.GetString(0) + " ";
                numberOfClasses++;
            }
            reader.Close();
            return classes;
        }
        /// <summary>
        /// Gets the generations of that subject from the database
        /// </summary>
        /// <param name="subjectID"></param>
        /// <returns></returns> 
        private string[] getGenerations(int subjectID)
        {
            // Resets the count before reading. The result has room for 8 year groups.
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
        /// The main method that does the work, in it the comparison of all classes of a generation by subject is processed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void goButton_Click(object sender, EventArgs e)
        {
            // Hides every output first, so nothing from an earlier result stays visible if the
            // inputs are now incomplete.
            pictureBox0.Hide(); pictureBox1.Hide(); pictureBox2.Hide();
            pictureBox3.Hide(); pictureBox4.Hide(); pictureBox5.Hide();
            pictureBox6.Hide(); table.Hide(); printButton.Hide();
            // Snapshot for printPage, so printing follows the result on screen.
            this.comboString = generationComboBox.Text;
            // Inputs for one generation's chart, rewritten from index 0 for each generation. The
            // count numberOfClasses is passed alongside them.
            string[] rowClasses = new string[50];
            Decimal[] rowAvgs = new Decimal[50];
            PictureBox[] pictureBoxes = { pictureBox0, pictureBox1, pictureBox2, pictureBox3, pictureBox4, pictureBox5, pictureBox6 };
            BarChart[] classChart = { chart0, chart1, chart2, chart3, chart4, chart5, chart6 };
            // Running row index into the parallel arrays. It restarts at 0 on every click,
            // together with numberOfAllClasses and the grid rows.
            int k = 0;         
            numberOfAllClasses = 0;
            table.Rows.Clear();
            // Both combos must have a value; otherwise the else branch leaves all outputs hidden.
            if (subjectComboBox.Text!=""&generationComboBox.Text!="")
            {
                introLabel.Hide(); introLabel1.Hide(); introLabel2.Hide();
                if (generationComboBox.Text=="Све генерације")
                {
                    // Sets numberOfGenerations and replaces this.generations. The loop index i
                    // also selects the picture box and the chartsPrint slot, and there are seven
                    // of each.
                    this.generations = getGenerations(getSubjectID(subjectComboBox.Text));
                    for (int i = 0; i < numberOfGenerations; i++)
                    {
                        // getClasses sets numberOfClasses, which is read immediately for the
                        // running total and the inner loop bound.
                        this.classes = getClasses(generations[i]);
                        numberOfAllClasses += numberOfClasses;
                        for (int j = 0; j < numberOfClasses; j++)
                        {
                            // The subject ID is looked up again for each class, and the teacher is
                            // found for this class and subject pair.
                            teachers[j] = getTeacher(getSubjectID(subjectComboBox.Text), getClassID(classes[j]));
                            // Built from the subject ID, the connection, the class string, the
                            // grade type from the two criterion radio buttons, and the half-term
                            // flag. Its average and name fill this row.
                            Subject subject = new Subject(getSubjectID(subjectComboBox.Text), conn,
                                                    classes[j], Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, false), firstRadioButton.Checked);
                            allAvgs[k] = subject.getAverage();
                            subjects[k] = subject.getName();
                            allClasses[k] = classes[j];
                            allTeachers[k] = teachers[j];
                            // teachers[j] and classes[j] are the same values just stored at
                            // allTeachers[k] and allClasses[k], so the grid and the print arrays
                            // agree.
                            this.table.Rows.Add(new string[] { subjects[k], teachers[j], classes[j],Helper.addZeros(allAvgs[k].ToString()) });
                            k++;
                            rowClasses[j] = classes[j];
                            rowAvgs[j] = (subject.getAverage());                           
                           
                        }
                        // Two charts are built from the same data. The one with false is shown in
                        // picture box i, and the one with true goes to chartsPrint for printPage.
                        classChart[i] = new BarChart(subjectComboBox.Text + " - " + generations[i], rowClasses, rowAvgs,
                            numberOfClasses, false);
                        chartsPrint[i] = new BarChart(subjectComboBox.Text + " - " + generations[i], rowClasses, rowAvgs,
                            numberOfClasses, true);
                        pictureBoxes[i].Image = classChart[i].getBarChart();
                        pictureBoxes[i].Show();                      
                    }
                    table.Show();
                    printButton.Show();
                }
                else
                {
                    // Single-generation mode passes the combo text straight in as the generation.
                    this.classes = getClasses(generationComboBox.Text);
                    // The total equals this one generation's class count.
                    numberOfAllClasses = numberOfClasses;
                    for (int k1 = 0; k1 < numberOfClasses; k1++)
                    {
                        teachers[k1] = getTeacher(getSubjectID(subjectComboBox.Text), getClassID(classes[k1]));
                        Subject subject = new Subject(getSubjectID(subjectComboBox.Text), conn,
                                                   classes[k1], Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, false), firstRadioButton.Checked);
                        allAvgs[k] = subject.getAverage();                        
                        subjects[k] = subject.getName();
                        allClasses[k] = classes[k1];
                        allTeachers[k] = teachers[k1];
                        k++;
                        // k and k1 start at 0 and step together, and k++ has already run. So index
                        // k1 points at the entries written just above.
                        this.table.Rows.Add(new string[] { subjects[k1], teachers[k1], classes[k1],Helper.addZeros(allAvgs[k1].ToString()) });
                    }
                    // Charts straight from the parallel all* arrays, using their first
                    // numberOfAllClasses entries.
                    chart0 = new BarChart(subjectComboBox.Text + " - " + generationComboBox.Text,
                                    allClasses, allAvgs, numberOfAllClasses,false);
                    chart0Print = new BarChart(subjectComboBox.Text + " - " + generationComboBox.Text,
                                    allClasses, allAvgs, numberOfAllClasses, true);
                      
                    pictureBox0.Image = chart0.getBarChart();
                    pictureBox0.Show();
                    table.Show();
                    printButton.Show();
                    // Only pictureBox0 is used in this mode.
                    pictureBox1.Hide(); pictureBox2.Hide(); pictureBox3.Hide();
                    pictureBox4.Hide(); pictureBox5.Hide(); pictureBox6.Hide();
                }
            }
            else
            {
                pictureBox0.Hide(); pictureBox1.Hide(); pictureBox2.Hide();
                pictureBox3.Hide(); pictureBox4.Hide(); pictureBox5.Hide();
                pictureBox6.Hide(); table.Hide(); printButton.Hide();
            }                       
        }

        /// <summary>
        /// A method that specifies bringing up the dialog box in which one will specify the options for printing and carrying out the printing itself
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printButton_Click(object sender, EventArgs e)
        {
            // PrintPage is raised once per page, and pageNumber advances after each page. It
            // must restart at 1 on every print or pages would be skipped.
            this.pageNumber = 1;
            // Ties the dialog to the document, so the printer settings chosen in it apply to this
            // document.
            printStatisticsDialog.Document = this.printStatisticsDocument;
            DialogResult result = printStatisticsDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Printing starts only when the dialog returns OK.
                Helper.PrintAsPreviewed(printStatisticsDocument);
            }

        }

        /// <summary>
        /// A method that determines what will happen with the printing event by printing by pages and according to the selected generation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void printPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The title reads the combo's current text, while the layout below is chosen by
            // comboString from the last Show click.
            e.Graphics.DrawString("Поређење свих одељења " + generationComboBox.Text + " генерације по предмету " + subjectComboBox.Text, new System.Drawing.Font("Arial", 12, FontStyle.Bold),
                                    Brushes.Black,new PointF(100,50));
            e.Graphics.DrawString(Helper.GetTitle(firstRadioButton.Checked, fgRadioButton.Checked), new System.Drawing.Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                  new Point(300, 70));
            // This layout can span up to three pages, and pageNumber selects what goes on this
            // one.
            if (comboString=="Све генерације")
            {                
                if (pageNumber==1)
                {
                    // Header band at y 100, 13 high, with columns at x 140, 310, 480 and 560,
                    // widths 170, 170, 80 and 80, ending at x 640.
                    e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(140, 100, 170, 13));
                    e.Graphics.DrawString("Предмет", new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(170, 100));
                    e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(310, 100, 170, 13));
                    e.Graphics.DrawString("Професор", new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(340, 100));
                    e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(480, 100, 80, 13));
                    e.Graphics.DrawString("Разред", new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(490, 100));
                    e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(560, 100, 80, 13));
                    e.Graphics.DrawString("Просек", new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(570, 100));
                    String tempSubjects = "";
                    // Row i is drawn at y 113 + 13·i, so row 4 lands at 165. Every row goes on
                    // page 1.
                    for (int i = 0; i < numberOfAllClasses; i++)
                    {
                        // Subject names longer than 25 characters are cut to their first 25 to fit
                        // the 170-wide cell.
                        if (subjects[i].Length > 25)
                            tempSubjects = subjects[i].Substring(0, 25);
                        else tempSubjects = subjects[i];
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(140, 113 + (i * 13), 170, 13));
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(310, 113 + (i * 13), 170, 13));
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(480, 113 + (i * 13), 80, 13));
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(560, 113 + (i * 13), 80, 13));
                        e.Graphics.DrawString(tempSubjects, new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(141, 113 + (i * 13)));
                        e.Graphics.DrawString(allTeachers[i], new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(311, 113 + (i * 13)));
                        e.Graphics.DrawString(allClasses[i], new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(500, 113 + (i * 13)));
                        e.Graphics.DrawString(Helper.addZeros(allAvgs[i].ToString()), new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(580, 113 + (i * 13)));
                      
                    }                                  
                    // The first year group's chart goes under the table at y 700. Another page is
                    // requested for the remaining charts, if there are any.
                    e.Graphics.DrawImage(chartsPrint[0].getBarChart(), new System.Drawing.Point(35, 700));
                    e.HasMorePages = numberOfGenerations > 1;
                }               
                else
                    if (pageNumber==2)
                    {
                        // Page 2 places charts at y 100, 400 and 700: chart 1 alone for two
                        // generations, charts 1 and 2 for three, charts 1 to 3 for four.
                        if (numberOfGenerations == 2)
                        {
                            e.Graphics.DrawImage(chartsPrint[1].getBarChart(), new System.Drawing.Point(35, 100));
                            e.HasMorePages = false;
                        }
                        else 
                        if (numberOfGenerations == 3)
                        {
                            e.Graphics.DrawImage(chartsPrint[1].getBarChart(), new System.Drawing.Point(35, 100));
                            e.Graphics.DrawImage(chartsPrint[2].getBarChart(), new System.Drawing.Point(35, 400));
                            e.HasMorePages = false;
                        }
                        else
                        if (numberOfGenerations == 4)
                        {
                            e.Graphics.DrawImage(chartsPrint[1].getBarChart(), new System.Drawing.Point(35, 100));
                            e.Graphics.DrawImage(chartsPrint[2].getBarChart(), new System.Drawing.Point(35, 400));
                            e.Graphics.DrawImage(chartsPrint[3].getBarChart(), new System.Drawing.Point(35, 700));
                            e.HasMorePages = false;
                        }
                        else
                        if (numberOfGenerations >= 4)
                        {
                            e.Graphics.DrawImage(chartsPrint[1].getBarChart(), new System.Drawing.Point(35, 100));
                            e.Graphics.DrawImage(chartsPrint[2].getBarChart(), new System.Drawing.Point(35, 400));
                            e.Graphics.DrawImage(chartsPrint[3].getBarChart(), new System.Drawing.Point(35, 700));
                            e.HasMorePages = true;
                        }
                    }
                    else
                        if (pageNumber==3)
                        {
                            // Page 3 holds charts 4 to 6 for five, six or seven generations. If no
                            // branch matches, HasMorePages keeps its default of false and printing
                            // ends.
                            if (numberOfGenerations == 5)
                            {
                                e.Graphics.DrawImage(chartsPrint[4].getBarChart(), new System.Drawing.Point(35, 100));
                                e.HasMorePages = false;
                            }
                            else
                            if (numberOfGenerations == 6)
                            {
                                e.Graphics.DrawImage(chartsPrint[4].getBarChart(), new System.Drawing.Point(35, 100));
                                e.Graphics.DrawImage(chartsPrint[5].getBarChart(), new System.Drawing.Point(35, 400));
                                e.HasMorePages = false;
                            }
                            else
                            if (numberOfGenerations == 7)
                            {
                                e.Graphics.DrawImage(chartsPrint[4].getBarChart(), new System.Drawing.Point(35, 100));
                                e.Graphics.DrawImage(chartsPrint[5].getBarChart(), new System.Drawing.Point(35, 400));
                                e.Graphics.DrawImage(chartsPrint[6].getBarChart(), new System.Drawing.Point(35, 700));
                                e.HasMorePages = false;
                            }

                        }
                
                // Advances only in this layout. printButton_Click sets it back to 1 before each
                // print.
                pageNumber++;

            }
            else
                {
                    // Single-generation layout on one page. HasMorePages is never set here, so
                    // printing stops after this page.
                    e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(140, 100, 170, 13));
                    e.Graphics.DrawString("Предмет", new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(170, 100));
                    e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(310, 100, 170, 13));
                    e.Graphics.DrawString("Професор", new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(340, 100));
                    e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(480, 100, 80, 13));
                    e.Graphics.DrawString("Разред", new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(490, 100));
                    e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(560, 100, 80, 13));
                    e.Graphics.DrawString("Просек", new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(570, 100));
                    String tempSubjects = "";
                    // Same grid geometry as page 1 above: a 13-point row height starting at y 113.
                    for (int i = 0; i < numberOfAllClasses; i++)
                    {
                        if (subjects[i].Length > 25)
                            tempSubjects = subjects[i].Substring(0, 25);
                        else tempSubjects = subjects[i];
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(140, 113 + (i * 13), 170, 13));
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(310, 113 + (i * 13), 170, 13));
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(480, 113 + (i * 13), 80, 13));
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(560, 113 + (i * 13), 80, 13));
                        e.Graphics.DrawString(tempSubjects, new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(141, 113 + (i * 13)));
                        e.Graphics.DrawString(allTeachers[i], new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(311, 113 + (i * 13)));
                        e.Graphics.DrawString(allClasses[i], new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(500, 113 + (i * 13)));
                        e.Graphics.DrawString(Helper.addZeros(allAvgs[i].ToString()), new System.Drawing.Font("Arial", 8, FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.PointF(580, 113 + (i * 13)));

                    }
                    // Rows end at 113 + 13 × numberOfAllClasses, for example 243 for ten classes,
                    // and the chart is drawn at a fixed y of 300.
                    e.Graphics.DrawImage(chart0Print.getBarChart(), new System.Drawing.Point(35, 300));
                }
            
            
        }      
      
       /// <summary>
       /// Returns to the welcome window when the form is closed
       /// </summary>   
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void exitForm(object sender, FormClosedEventArgs e)
        {
             // Runs on FormClosed and, like the back button, opens a new welcome window on the
             // same connection.
             welcomeForm welcome = new welcomeForm(conn);
             this.Hide();
             welcome.Show();
        }
    }
}

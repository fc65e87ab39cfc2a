/*
 * Builds a landscape class statistics sheet that shows, for each student of the chosen class, a
 * grade in every subject, the student's average, and a bottom row of subject averages with the
 * class average. It displays the sheet in an embedded print preview and can also print it.
 * goButton_Click loads student ids, subject ids and then Classes.Student and Subject objects for
 * the chosen half-term and criterion into arrays that printDocument_PrintPage reads. The print
 * handler draws one page per call and uses the pageNumber field to choose the next of up to four
 * pages, so pageNumber must be 1 before every preview or print run. The paging links and the zoom
 * box rebuild the preview control through setupReport.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Statistika.Classes;
using Font = System.Drawing.Font;

namespace Statistika
{
    public partial class classStatForm2 : Form
    {
        /// <summary>
        /// The pin is passed back unchanged to welcomeForm. When isTeachersPin is true,
        /// fillComboBoxes also uses the pin to limit the class list to the classes of the teacher
        /// with that pin.
        /// </summary>
        private string pin;
        private bool isTeachersPin;

        /// <summary>
        /// This is the caller's connection. Every query in this class and every Classes.Student and
        /// Subject load runs on it, and it is handed back to welcomeForm. Nothing here opens or
        /// closes it.
        /// </summary>
        private MySqlConnection conn = null;
        /// <summary>
        /// Set by getStudents and used as the bound of every student loop. A value over 30 adds the
        /// pages labelled 3 and 4, which hold the students from index 30 onward.
        /// </summary>
        private int numberOfStudents;
        /// <summary>
        /// Set by getSubjects. A value over 12 adds a second subject page (label 2, and label 4
        /// when students also run over), whose columns show subjects 12 to 23.
        /// </summary>
        private int numberOfSubjects;
        /// <summary>
        /// goButton_Click replaces this array with the 100-slot array from getStudents. Only the
        /// first numberOfStudents entries hold student ids.
        /// </summary>
        private string[] students = new string[40];
        /// <summary>
        /// goButton_Click replaces this array with the 40-slot array from getSubjects. Entries past
        /// numberOfSubjects keep their default 0.
        /// </summary>
        private int[] subjects = new int[300];

        /// <summary>
        /// Holds one snapshot per student, in redni_broj order. Indices 0 to 29 fill pages 1 and 2,
        /// and indices from 30 fill pages 3 and 4. goButton_Click reallocates the array, so a
        /// smaller class leaves no entries behind from a larger one.
        /// </summary>
        private Students[] allStudentsComplete = new Students[100];
        /// <summary>
        /// Holds Subject objects in the order getSubjects found their ids, which sets the column
        /// order. Indices 0 to 11 fill pages 1 and 3, and indices 12 to 23 fill pages 2 and 4.
        /// </summary>
        private Subject[] allSubjectsComplete = new Subject[100];
        private Subject[] allSubjectsCompleteAfter12 = new Subject[100];
        /// <summary>
        /// The class average: classSum divided by numberOfPositiveStudents and rounded to two
        /// places. It is drawn under the student average column on every page.
        /// </summary>
        private decimal classAvg;
        /// <summary>
        /// The running total of every nonzero student average, added up in goButton_Click.
        /// </summary>
        private decimal classSum;
        /// <summary>
        /// Counts students whose average is not zero. Students with a zero average therefore
        /// neither add to the sum nor enlarge the divisor.
        /// </summary>
        private int numberOfPositiveStudents;
        private int numberOfNegative;
        /// <summary>
        /// The label (1 to 4) of the page that the next PrintPage call will draw. Each call sets it
        /// for the following call, so it carries state through a preview or print run and must be
        /// reset to 1 before a new run.
        /// </summary>
        private int pageNumber;
        /// <summary>
        /// The zero-based page the preview opens at. The paging links change it, and goButton_Click
        /// resets it to 0 for a new report.
        /// </summary>
        private int showPage = 0;

        /// <summary>
        /// Created and wired in InitializeComponent. printButton starts hidden and is shown only
        /// after a report has been loaded.
        /// </summary>
        private Button printButton;
        private Button backButton;

        /// <summary>
        /// Holds one student's values, taken from a Classes.Student in goButton_Click. All page
        /// drawing reads the student from here. Every value is fixed at construction; apart from
        /// the placeholder case in GetStudentSubjects, the subject list is the same list object
        /// that Classes.Student returned.
        /// </summary>
        private class Students
        {
            /// <summary>
            /// The per-subject entries that GetStudentSubjectFinalGrade searches by subject id to
            /// fill one grid cell.
            /// </summary>
            private List<Classes.Student.StudentSubjectData> allStudentSubjects;
            private string name;
            private int rbr;
            private decimal avg;
            private int numberOfNegative;
            /// <summary>
            /// Read only outside the fgRadioButton criterion. It chooses between the (О) and (Н,О)
            /// suffixes after the average.
            /// </summary>
            private bool hasFailedNotice;
            /// <summary>
            /// Stored as given and returned by GetNumberOfSubjects. The page drawing does not read
            /// it.
            /// </summary>
            private int numberOfSubjects;
            /// <summary>
            /// When true, the name is drawn in italics with a ** prefix and the page gets the
            /// footnote. Under fgRadioButton the average cell shows X instead of a number.
            /// </summary>
            private bool isNotGraded;

            /// <summary>
            /// Stores each argument as given. The list is kept by reference, not copied.
            /// </summary>
            public Students(List<Classes.Student.StudentSubjectData> allStudentSubjects, int numberOfSubjects, string name,
                int rbr
                , decimal avg, int numberOfNegative, bool hasFailedNotice, bool isNotGraded)
            {
                this.allStudentSubjects = allStudentSubjects;
                this.numberOfSubjects = numberOfSubjects;
                this.name = name;
                this.rbr = rbr;
                this.avg = avg;
                this.numberOfNegative = numberOfNegative;
                this.hasFailedNotice = hasFailedNotice;
                this.isNotGraded = isNotGraded;
            }

            /// <summary>
            /// Returns the stored list when it has entries. An empty list is replaced by 25
            /// placeholder entries, and that padded list is kept, so later calls return the same 25
            /// entries.
            /// </summary>
            public List<Classes.Student.StudentSubjectData> GetStudentSubjects()
            {
                if (allStudentSubjects.Count > 0)
                {
                    return allStudentSubjects;
                }

                allStudentSubjects = new List<Classes.Student.StudentSubjectData>();
                for (int i = 0; i < 25; i++)
                {
                    allStudentSubjects.Add(new Classes.Student.StudentSubjectData(0, "", 0));
                }

                return allStudentSubjects;
            }

            /// <summary>
            /// Scans every entry and keeps the grade of the last one whose subject id matches. With
            /// no match it returns an empty string, which leaves that grid cell blank.
            /// </summary>
            public string GetStudentSubjectFinalGrade(int subjectID)
            {
                string retVal = "";
                foreach (Classes.Student.StudentSubjectData studentSubject in this.allStudentSubjects)
                {
                    if (studentSubject.GetSubjectID() == subjectID)
                    {
                        retVal = studentSubject.getFinalGrade();
                    }
                }

                return retVal;
            }

            public string getName()
            {
                return name;
            }

            /// <summary>
            /// Formats the stored average through Helper.addZeros. decimal.ToString uses the
            /// current culture's decimal separator.
            /// </summary>
            public string getAverage()
            {
                return Helper.addZeros(avg.ToString());
            }

            /// <summary>
            /// A nonzero count adds the (Н) marker after the average in the student average column.
            /// </summary>
            public int getNumberOfNegative()
            {
                return numberOfNegative;
            }

            public bool HasFailedNotice()
            {
                return hasFailedNotice;
            }

            /// <summary>
            /// The rbr value given to the constructor. It is printed in the first, narrow column of
            /// each row.
            /// </summary>
            public int GetRbr()
            {
                return rbr;
            }

            public int GetNumberOfSubjects()
            {
                return numberOfSubjects;
            }

            public bool IsNotGraded()
            {
                return isNotGraded;
            }
        }

        /// <summary>
        /// The order of calls matters. InitializeComponent creates the controls that fillComboBoxes
        /// fills and that Helper.setHalfTerm receives. setupReport(0) then adds a hidden preview
        /// bound to printDocument before any class is loaded.
        /// </summary>
        public classStatForm2(MySqlConnection conn, string pin, bool isTeachersPin)
        {
            this.conn = conn;
            this.isTeachersPin = isTeachersPin;
            this.pin = pin;
            this.InitializeComponent();
            this.fillComboBoxes();
            Helper.setHalfTerm(firstRadioButton, secondRadioButton);
            this.setupReport(showPage);
        }

        /// <summary>
        /// Runs after the form has closed. It hides the form and opens a new welcomeForm with the
        /// same connection, pin and isTeachersPin.
        /// </summary>
        private void exitForm(object sender, FormClosedEventArgs e)
        {
            Hide();
            welcomeForm form = new welcomeForm(conn, pin, isTeachersPin);
            form.Show();
        }

        /// <summary>
        /// Fills classComboBox with one entry per class, written as razred-indeks followed by the
        /// teacher's surname and name and ordered by razred then indeks. getStudents and
        /// getSubjects parse this text back at the first '-' and the first space, so the format
        /// here must stay in step with them.
        /// </summary>
        private void fillComboBoxes()
        {
            // With a teacher pin, the list holds only the classes joined to the teacher row with
            // that pin. The first entry is selected, the combo is locked, and the class is
            // appended to the window title.
            if (isTeachersPin)
            {
                MySqlCommand comm =
                    new MySqlCommand(
                        "select razred,indeks,prezime,ime from odeljenje o,nastavnik n " +
                        "where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK and pin=@pin" +
                        " order by razred,indeks", conn);
                // The pin is passed as a parameter rather than built into the SQL text.
                comm.Parameters.AddWithValue("@pin", pin);
                var reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    classComboBox.Items.Add(reader.GetString(0) + "-" + reader.GetString(1) + " " + reader.GetString(2) +
                                            " " + reader.GetString(3));
                }

                // This pre-selection gives goButton_Click a non-empty class text even though the
                // user cannot change the locked combo.
                this.classComboBox.SelectedIndex = 0;
                classComboBox.Enabled = false;
                // Appends three spaces and the class text to the title, for example '   3-2
                // Surname Name'.
                Text = Text + "   " + classComboBox.Text;
                // Every reader is closed before the next command runs on the same MySqlConnection,
                // because such a connection allows only one open reader at a time.
                reader.Close();
            }
            else
            {
                // Without a teacher pin, every class is listed and the combo stays enabled with no
                // selection. Its Text is then empty, so goButton_Click does nothing until the user
                // picks a class.
                MySqlCommand comm =
                    new MySqlCommand(
                        "select razred,indeks,prezime,ime from odeljenje o,nastavnik n where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK order by razred,indeks",
                        conn);
                var reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    classComboBox.Items.Add(reader.GetString(0) + "-" + reader.GetString(1) + " " + reader.GetString(2) +
                                            " " + reader.GetString(3));
                }

                reader.Close();
            }
        }

        /// <summary>
        /// Reads the student ids (jmbg_ucenik) of the chosen class in redni_broj order into a new
        /// 100-slot array and sets numberOfStudents. razred is the text before the first '-', and
        /// indeks is the text between that '-' and the first space. For '3-2 Surname Name',
        /// IndexOf('-') is 1 and IndexOf(' ') is 3, giving razred '3' and indeks Substring(2, 1) =
        /// '2'.
        /// </summary>
        private string[] getStudents()
        {
            var students = new string[100];
            numberOfStudents = 0;
            int i = 0;
            // With no class chosen, no query runs, and the empty array comes back with
            // numberOfStudents at 0.
            if (classComboBox.Text != "")
            {
                MySqlCommand comm =
                    new MySqlCommand(
                        "select jmbg_ucenik from ucenik u,odeljenje o where u.id_odeljenja=o.id_odeljenja and o.razred=@razred" +
                        " and o.indeks=@indeks order by redni_broj", conn);
                comm.Parameters.AddWithValue("@razred",
                    classComboBox.Text.Substring(0, classComboBox.Text.IndexOf("-")));
                comm.Parameters.AddWithValue("@indeks",
                    classComboBox.Text.Substring(classComboBox.Text.IndexOf("-") + 1,
                        classComboBox.Text.IndexOf(" ") - classComboBox.Text.IndexOf("-") - 1));
                var reader = comm.ExecuteReader();

                // i and numberOfStudents advance together. i serves only as the write index.
                while (reader.Read())
                {
                    students[i] = reader.GetString(0);
                    i++;
                    numberOfStudents++;
                }

                reader.Close();
            }

            return students;
        }

        /// <summary>
        /// Collects the subject ids across all students of the chosen class. It first reads the
        /// class's student ids, then asks dnevnik, for each student, for the distinct subjects
        /// whose razred_predmet row matches the student's sifra_obr_prof, sifra_pod_rada and class
        /// razred and has rp.prosek = 1, ordered by rp.redosled. The ids are merged into one array
        /// in first-seen order, and numberOfSubjects is set.
        /// </summary>
        private int[] getSubjects()
        {
            var retVal = new int[40];
            string[] students = new string[60];
            numberOfSubjects = 0;
            int i = 0;

            // This query has no ORDER BY. Row order here only changes which student's subjects are
            // merged first, and so can shift the column order.
            MySqlCommand comm =
                new MySqlCommand(
                    "select u.jmbg_ucenik from ucenik u, odeljenje o where o.razred = @razred" +
                    " and o.indeks = @indeks" +
                    " and o.id_odeljenja = u.id_odeljenja ", this.conn);
            comm.Parameters.AddWithValue("@razred",
                this.classComboBox.Text.Substring(0, this.classComboBox.Text.IndexOf("-")));
            comm.Parameters.AddWithValue("@indeks",
                this.classComboBox.Text.Substring(this.classComboBox.Text.IndexOf("-") + 1,
                    this.classComboBox.Text.IndexOf(" ") - this.classComboBox.Text.IndexOf("-") - 1));
            var reader = comm.ExecuteReader();

            while (reader.Read())
            {
                students[i] = reader.GetString(0);
                i++;
            }

            reader.Close();

            // The id list is read in full and its reader closed before the per-student queries
            // start, so only one reader is open at a time. Example: if student A yields 5, 7, 9
            // and student B yields 5, 8, the result is 5, 7, 9, 8 with numberOfSubjects 4.
            for (int j = 0; j < i; j++)
            {
                comm = new MySqlCommand(
                    "select distinct d.id_predmeta from dnevnik d, razred_predmet rp,ucenik u, odeljenje o where d.jmbg_ucenik=@jmbg" +
                    " and u.jmbg_ucenik = d.jmbg_ucenik and rp.id_predmeta=d.id_predmeta and rp.sifra_obr_prof = u.sifra_obr_prof and rp.sifra_pod_rada = u.sifra_pod_rada and o.id_odeljenja=u.id_odeljenja and o.razred=rp.razred and rp.prosek = 1 order by rp.redosled",
                    this.conn);
                comm.Parameters.AddWithValue("@jmbg", students[j]);
                reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    // An id is appended only when Helper.ContainsInArray reports it absent from
                    // the first numberOfSubjects entries. This way each subject gets one column,
                    // even though every student repeats it.
                    if (!Helper.ContainsInArray(reader.GetInt32(0), retVal, numberOfSubjects))
                    {
                        retVal[numberOfSubjects] = reader.GetInt32(0);
                        numberOfSubjects++;
                    }
                }

                reader.Close();
            }

            return retVal;
        }

        /// <summary>
        /// Finds the index of the last non-null entry whose id matches and maps it to a column
        /// within its 12-subject page. Index 14 gives 2, and index 5 gives 5. An id that is not
        /// found gives 0, the same as the first column.
        /// </summary>
        private int GetSubjectPosition(int subjectID, Subject[] subjects)
        {
            int position = 0;
            int i = 0;
            foreach (Subject subject in subjects)
            {
                if (subject != null)
                {
                    if (subjectID == subject.GetID())
                    {
                        position = i;
                    }
                }

                i++;
            }

            if (position < 12)
            {
                return position;
            }

            return position - 12;
        }

        /// <summary>
        /// Makes the same hand-off as exitForm, but it only hides this form. Hiding does not raise
        /// FormClosed, so exitForm does not run as well.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            Hide();
            welcomeForm form = new welcomeForm(this.conn, this.pin, isTeachersPin);
            form.Show();
        }

        /// <summary>
        /// Rebuilds the whole report for the selected class, half-term and criterion. It resets the
        /// totals, hides every report control, swaps in a fresh hidden preview through
        /// setupReport(0), loads students and then subjects, and only at the end shows the preview
        /// and its controls.
        /// </summary>
        private void goButton_Click(object sender, EventArgs e)
        {
            if (classComboBox.Text != "")
            {
                // The totals must be zeroed here, because the loop below only adds to them.
                // Without this reset, a second Show would add to the previous class's figures.
                showPage = 0;
                classAvg = new decimal(0);
                classSum = new decimal(0);
                numberOfPositiveStudents = 0;
                printPreview.Hide();
                cmbZoom.Visible = false;
                zoomLabel.Visible = false;
                printButton.Visible = false;
                previousPage.Visible = false;
                nextPage.Visible = false;
                // The old preview is taken out of panel1 before setupReport adds the new one, so
                // this path leaves a single preview in the panel.
                this.panel1.Controls.Remove(this.printPreview);
                setupReport(showPage);
                pageNumber = 1;
                // New arrays drop any students or subjects left over from a larger, earlier class.
                this.allSubjectsComplete = new Subject[100];
                this.allStudentsComplete = new Students[100];

                // getStudents must run first, because it sets numberOfStudents, which bounds the
                // loop below. getSubjects sets numberOfSubjects for the subject loop.
                students = getStudents();
                subjects = getSubjects();
                Classes.Student student;
                for (int i = 0; i < numberOfStudents; i++)
                {
                    // Each student is loaded with the grade type that Helper.GetGradeType derives
                    // from the mg, fg and tg radio buttons, and with the half-term from
                    // firstRadioButton. blankoRadioButton is not passed, so a blank report still
                    // loads the data.
                    student = new Classes.Student(students[i], conn,
                        classComboBox.Text, Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked,
                            tgRadioButton.Checked), firstRadioButton.Checked);
                    allStudentsComplete[i] = new Students(student.GetStudentSubjects(), student.GetNumberOfSubjects(),
                        student.getLastName() + " " + student.getName(), student.getRbr(),
                        student.GetAverage(), student.getNumberOfNegativeGrades(), student.HasFailedNotice(),
                        student.IsNotGraded());
                    // This field ends up holding the last student's count. Printing reads each
                    // student's own count from the Students entry.
                    numberOfNegative = student.getNumberOfNegativeGrades();
                    // A zero average leaves the student out of both the sum and the count, so it
                    // does not pull the class average down.
                    if (student.GetAverage() != 0)
                    {
                        classSum += student.GetAverage();
                        numberOfPositiveStudents++;
                    }
                }


                // Example: averages 4.50, 3.75 and 0 give a sum of 8.25 over 2 students, which is
                // 4.125. decimal.Round with two places uses banker's rounding by default, so the
                // result is 4.12.
                if (numberOfPositiveStudents != 0)
                {
                    classAvg = decimal.Round(classSum / numberOfPositiveStudents, 2);
                }
                else
                {
                    // When no student has a nonzero average, the class average is 0, and the
                    // division by zero is avoided.
                    classAvg = decimal.Round(0, 2);
                }

                // Subjects are built in getSubjects' order, which fixes the column order on every
                // page. Each subject gets the same grade type and half-term as the students.
                for (int i = 0; i < numberOfSubjects; i++)
                {
                    allSubjectsComplete[i] = new Subject(subjects[i], conn, classComboBox.Text,
                        Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, tgRadioButton.Checked), firstRadioButton.Checked);
                }

                // Controls hidden at the start are shown again only after all data has been
                // loaded.
                printButton.Show();
                previousPage.Visible = true;
                nextPage.Visible = true;
                printPreview.Visible = true;
                cmbZoom.Visible = true;
                zoomLabel.Visible = true;
                // setupReport already set these on the same printDocument. Both places set the
                // same values.
                printDocument.DefaultPageSettings.Landscape = true;
                // Mono leaves a landscape page portrait; a landscape A4 paper size turns it.
                printDocument.DefaultPageSettings.PaperSize = new PaperSize("A4", 1169, 827);
            }
        }

        /// <summary>
        /// Resets pageNumber, because the preview's run left it at the label of the last page
        /// drawn. Without the reset, printing would start from that page.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            pageNumber = 1;
            // With Document set, the dialog edits printDocument's own PrinterSettings. The chosen
            // printer and page range therefore travel with the document.
            printStatisticsDialog.Document = printDocument;
            DialogResult result = this.printStatisticsDialog.ShowDialog();
            // Only OK passes the document to Helper.PrintAsPreviewed. Cancel leaves everything as
            // it is.
            if (result == DialogResult.OK)
            {
                Helper.PrintAsPreviewed(printDocument);
            }
        }

        /// <summary>
        /// Builds a new PrintPreviewControl for printDocument on each call, sets the page to
        /// landscape A4, takes the zoom from cmbZoom, and adds the control to panel1 hidden,
        /// opening at the given page. The Show, zoom and paging handlers remove the previous
        /// control before the call and make the new one visible after it.
        /// </summary>
        private void setupReport(int page)
        {
            // The preview renders the document from its first page, so pageNumber must start at 1.
            // PrintPage advances it from there.
            pageNumber = 1;
            this.printPreview = new PrintPreviewControl();
            this.printPreview.Document = printDocument;
            this.printPreview.Dock = DockStyle.Fill;
            // OriginAtMargins false measures drawing from the page's top-left corner rather than
            // from the margins, overriding the designer's true. The fixed positions in
            // printDocument_PrintPage, up to x 1110 and y 770, fit inside the 1169 by 827 page,
            // which PaperSize measures in hundredths of an inch.
            this.printDocument.OriginAtMargins = false;
            this.printDocument.DefaultPageSettings.Landscape = true;
            // Mono leaves a landscape page portrait; a landscape A4 paper size turns it.
            this.printDocument.DefaultPageSettings.PaperSize = new PaperSize("A4", 1169, 827);
            // Mono's preview control keeps a document's earlier preview controller and then shows no
            // page; a fresh controller lets each new preview draw.
            printDocument.PrintController = new StandardPrintController();
            // The control is added hidden. The caller shows it once it has been placed.
            printPreview.Visible = false;
            // The zoom comes from the text of cmbZoom. 'Цела страна' or no selection gives 0.73,
            // because the new control does not carry over the designer control's zoom.
            if (cmbZoom.Text == "50 %")
                this.printPreview.Zoom = 0.5F;
            else if (cmbZoom.Text == "100 %")
                this.printPreview.Zoom = 1F;
            else if (cmbZoom.Text == "150 %")
                this.printPreview.Zoom = 1.5F;
            else if (cmbZoom.Text == "200 %")
                this.printPreview.Zoom = 2F;
            else
                this.printPreview.Zoom = 0.73F;
            // StartPage is zero-based over the pages the run actually produced. With 10 subjects
            // and 35 students the pages are labelled 1 and 3, so showPage 1 opens the page
            // labelled 3.
            this.printPreview.StartPage = page;
            this.panel1.Controls.Add(this.printPreview);
        }

        /// <summary>
        /// Draws one landscape page per call. The header with class, print date and title, and the
        /// name columns are drawn the same way on every page. pageNumber chooses which 12 subjects
        /// (0 to 11 or 12 to 23) and which students (0 to 29 or from 30) fill the grid, then sets
        /// pageNumber and HasMorePages for the next call. Example: 14 subjects and 35 students give
        /// pages 1, 2, 3 and 4 in that order.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            int numberOfRows;

            // The class text is drawn as the page title at the top left.
            e.Graphics.DrawString(classComboBox.Text, new Font("Arial", 15, FontStyle.Bold), Brushes.Black,
                new PointF(20, 40));
            e.Graphics.DrawString("Датум штампања :", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                new PointF(800, 40));
            // The print date is the time at which the page is drawn, in the current culture's
            // default format, so a preview and a later print can show different times.
            e.Graphics.DrawString(DateTime.Now.ToLocalTime().ToString(), new Font("Arial", 10, FontStyle.Bold),
                Brushes.Black, new PointF(940, 40));
            // The title text comes from Helper.GetTitle, which is given the half-term and the
            // fgRadioButton choice.
            e.Graphics.DrawString(Helper.GetTitle(firstRadioButton.Checked, fgRadioButton.Checked), new Font("Arial",
                10, FontStyle.Bold), Brushes.Black, new Point(20, 60));

            // The header cells for the row number (x 30 to 50) and the name (x 50 to 200) sit at y
            // 90 to 120. The subject columns start at x 200.
            e.Graphics.DrawString("Р.", new Font("Arial", 9, FontStyle.Bold), Brushes.Black, new PointF(30, 90));
            e.Graphics.DrawString("Бр.", new Font("Arial", 9, FontStyle.Bold), Brushes.Black, new PointF(30, 105));
            e.Graphics.DrawRectangle(new Pen(Brushes.Black), 30, 90, 20, 30);
            e.Graphics.DrawString("ИМЕ И", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(55, 90));
            e.Graphics.DrawString("ПРЕЗИМЕ", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(55, 105));
            e.Graphics.DrawRectangle(new Pen(Brushes.Black), 50, 90, 150, 30);

            // Records whether any student on this page is ungraded. When one is, the page gets the
            // ** footnote.
            bool hasStar = false;
            switch (pageNumber)
            {
                // Page 1 shows subjects 0 to 11 for students 0 to 29.
                case 1:
                    hasStar = false;
                    // Twelve header cells are always drawn, but names only for subjects that
                    // exist. Column i spans x 200 + 70*i, so column 11 ends at 1040, where the
                    // average column starts.
                    for (int i = 0; i < 12; i++)
                    {
                        if (i < this.numberOfSubjects)
                        {
                            // A name with no space is drawn once, at y 100. Otherwise the part
                            // before the first space goes at y 90, and the rest, starting with
                            // that space, goes at y 105. Each part is cut to 9 by
                            // Helper.cutString, so 'A B' becomes 'A' and ' B'.
                            if (allSubjectsComplete[i].getName().IndexOf(" ") < 0)
                            {
                                e.Graphics.DrawString(Helper.cutString(allSubjectsComplete[i].getName(), 9),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(205 + (70 * i), 100));
                            }
                            else
                            {
                                e.Graphics.DrawString(
                                    Helper.cutString(
                                        allSubjectsComplete[i].getName().Substring(0,
                                            allSubjectsComplete[i].getName().IndexOf(" ")), 9), new Font("Arial", 8,
                                        FontStyle.Bold),
                                    Brushes.Black,
                                    new PointF(205 + (70 * i), 90));
                                e.Graphics.DrawString(
                                    Helper.cutString(
                                        allSubjectsComplete[i].getName().Substring(
                                            allSubjectsComplete[i].getName().IndexOf(" ")), 9), new Font("Arial", 8,
                                        FontStyle.Bold),
                                    Brushes.Black,
                                    new PointF(205 + (70 * i), 105));
                            }
                        }

                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i), 90, 70, 30);
                    }


                    // The header of the student average column spans x 1040 to 1110.
                    e.Graphics.DrawString("ПРОСЕК", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(1040, 90));
                    e.Graphics.DrawString("УЧЕНИКА", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(1040, 105));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040, 90, 70, 30);

                    // At most 30 rows fit on a page. Rows are 20 high from y 120, so row 29 ends
                    // at y 720 and the 30-high subject average row ends at 750, above the footer
                    // at 770.
                    if (numberOfStudents > 30)
                        numberOfRows = 30;
                    else numberOfRows = numberOfStudents;

                    for (int i = 0; i < numberOfRows; i++)
                    {
                        // The row number sits 5 below its cell's top edge, which is at 120 + 20*i.
                        // Row 2, for example, draws its text at y 165 in the cell starting at 160.
                        e.Graphics.DrawString(this.allStudentsComplete[i].GetRbr().ToString(),
                            new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(30, 125 + (20 * i)));
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 30, 120 + (20 * i), 20, 20);
                        // An ungraded student's name is cut to 22 instead of 24, which leaves room
                        // for the '** ' prefix. hasStar then adds the footnote to this page.
                        if (allStudentsComplete[i].IsNotGraded())
                        {
                            e.Graphics.DrawString("** " + Helper.cutString(allStudentsComplete[i].getName(), 22),
                                new Font("Arial", 8, FontStyle.Italic), Brushes.Black,
                                new PointF(50, 125 + (20 * i)));
                            hasStar = true;
                        }
                        else
                        {
                            e.Graphics.DrawString(Helper.cutString(this.allStudentsComplete[i].getName(), 24),
                                new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(50, 125 + (20 * i)));
                        }

                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 50, 120 + (20 * i), 150, 20);

                        // All 12 cells are drawn even past numberOfSubjects, so every row keeps
                        // the full width of the grid. Grade text is drawn only in real subject
                        // columns.
                        for (int j = 0; j < 12; j++)
                        {
                            e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * j), 120 + (20 * i), 70, 20);
                            if (j < numberOfSubjects)
                            {
                                // A blank report draws the empty grid with no grades and no
                                // averages.
                                if (blankoRadioButton.Checked == false)
                                {
                                    // Each grade cell is looked up by subject id, not by position,
                                    // so a student's own subject order does not matter. The text
                                    // starts at x 230 + 70*j, near the middle of the cell.
                                    e.Graphics.DrawString(
                                        allStudentsComplete[i]
                                            .GetStudentSubjectFinalGrade(this.allSubjectsComplete[j].GetID()),
                                        new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                        new PointF(230 + (70 * j), 125 + (20 * i)));
                                }
                            }

                            if (j < 12)
                            {
                                e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * j), 120 + (20 * i), 70,
                                    20);
                            }
                        }

                        // The student average column depends on the criterion. Under
                        // fgRadioButton, an ungraded student shows X, and anyone else shows the
                        // average, plus (Н) when their negative count is nonzero. Under the other
                        // criteria, the average gets (Н,О) when a failed notice and negatives are
                        // both present, (О) for a failed notice alone, and (Н) for negatives
                        // alone.
                        if (blankoRadioButton.Checked == false)
                        {
                            if (fgRadioButton.Checked == true)
                            {
                                if (allStudentsComplete[i].IsNotGraded())
                                {
                                    e.Graphics.DrawString("X", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                        new PointF(1050, 125 + (20 * i)));
                                }
                                else
                                {
                                    if (allStudentsComplete[i].getNumberOfNegative() != 0)
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage() + "(Н)",
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage(),
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                }
                            }
                            else
                            {
                                // Outside fgRadioButton, an ungraded student still shows a number,
                                // because only the fg branch tests IsNotGraded.
                                if (allStudentsComplete[i].HasFailedNotice())
                                {
                                    if (allStudentsComplete[i].getNumberOfNegative() != 0)
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage() + "(Н,О)",
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage() + "(О)",
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                }
                                else
                                {
                                    if (allStudentsComplete[i].getNumberOfNegative() != 0)
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage() + "(Н)",
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage(),
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                }
                            }
                        }

                        // The average cell frame is drawn in every mode, including a blank report.
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040, 120 + (20 * i), 70, 20);
                    }

                    // The subject average row sits directly below the last row drawn. With 25
                    // students it starts at y 120 + 20*25 = 620.
                    e.Graphics.DrawString("ПРОСЕК", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(35, 120 + (20 * numberOfRows)));
                    e.Graphics.DrawString("ПРЕДМЕТА", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(35, 135 + (20 * numberOfRows)));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 30, 120 + (20 * numberOfRows), 170, 30);

                    for (int i = 0; i < 12; i++)
                    {
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i), 120 + (20 * numberOfRows), 70,
                            30);
                        if (i < numberOfSubjects)
                        {
                            if (blankoRadioButton.Checked == false)
                            {
                                // Each subject's average comes from its Subject object and is
                                // formatted through Helper.addZeros, the same way as the student
                                // averages.
                                e.Graphics.DrawString(Helper.addZeros(this.allSubjectsComplete[i].getAverage().ToString()),
                                    new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                    new PointF(210 + (70 * i), 135 + (20 * numberOfRows)));
                            }
                        }

                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i), 120 + (20 * numberOfRows), 70,
                            30);
                    }

                    // The class average from goButton_Click is repeated at the foot of the student
                    // average column on every page.
                    if (blankoRadioButton.Checked == false)
                        e.Graphics.DrawString(Helper.addZeros(classAvg.ToString()), new Font("Arial", 10, FontStyle.Bold),
                            Brushes.Black, new PointF(1050, 135 + (20 * numberOfRows)));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040, 120 + (20 * numberOfRows), 70, 30);

                    // The footnote is drawn at y 770, below the 750 limit of a full grid, so it
                    // never overlaps the table.
                    if (hasStar == true)
                    {
                        e.Graphics.DrawString(
                            "**Ако је ученик неоцењен из било ког предмета не рачуна му се просек нити његове остале " +
                            "закључене оцене улазе у просек предмета!", new Font("Arial", 10, FontStyle.Italic),
                            Brushes.Black,
                            new Point(50, 770));
                    }

                    // The page label is printed, not the preview's page index. The two differ when
                    // pages 2 or 3 are skipped.
                    e.Graphics.DrawString("стр. 1", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new Point(1050, 770));
                    // The subject overflow is printed first. Page 1 goes on to page 2 when there
                    // are more than 12 subjects, otherwise to page 3 when there are more than 30
                    // students, and otherwise the run ends.
                    if (this.numberOfSubjects > 12)
                    {
                        this.pageNumber = 2;
                        e.HasMorePages = true;
                    }
                    else if (numberOfStudents > 30)
                    {
                        this.pageNumber = 3;
                        e.HasMorePages = true;
                    }
                    else
                    {
                        e.HasMorePages = false;
                    }

                    break;

                // Page 2 shows the same students as page 1 (0 to 29) with subjects 12 to 23, so
                // every subject index here is offset by 12.
                case 2:
                    hasStar = false;
                    for (int i = 0; i < 12; i++)
                    {
                        if (i + 12 < this.numberOfSubjects)
                        {
                            // The header is split the same way as on page 1, but uses subject i +
                            // 12.
                            if (allSubjectsComplete[i + 12].getName().IndexOf(" ") < 0)
                            {
                                e.Graphics.DrawString(Helper.cutString(allSubjectsComplete[i + 12].getName(), 9),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(205 + (70 * i), 100));
                            }
                            else
                            {
                                e.Graphics.DrawString(
                                    Helper.cutString(
                                        allSubjectsComplete[i + 12].getName().Substring(0,
                                            allSubjectsComplete[i + 12].getName().IndexOf(" ")), 9),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(205 + (70 * i), 90));
                                e.Graphics.DrawString(
                                    Helper.cutString(
                                        allSubjectsComplete[i + 12].getName().Substring(
                                            allSubjectsComplete[i + 12].getName().IndexOf(" ")), 9),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(205 + (70 * i), 105));
                            }
                        }

                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i), 90, 70, 30);
                    }

                    e.Graphics.DrawString("ПРОСЕК", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(1040, 90));
                    e.Graphics.DrawString("УЧЕНИКА", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(1040, 105));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040, 90, 70, 30);

                    // The row count is capped at 30 as on page 1. Students from index 30 wait for
                    // pages 3 and 4.
                    if (numberOfStudents > 30)
                        numberOfRows = 30;
                    else numberOfRows = numberOfStudents;

                    for (int i = 0; i < numberOfRows; i++)
                    {
                        e.Graphics.DrawString(this.allStudentsComplete[i].GetRbr().ToString(),
                            new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(30, 125 + (20 * i)));
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 30, 120 + (20 * i), 20, 20);
                        if (allStudentsComplete[i].IsNotGraded())
                        {
                            e.Graphics.DrawString("** " + Helper.cutString(allStudentsComplete[i].getName(), 22),
                                new Font("Arial", 8, FontStyle.Italic), Brushes.Black,
                                new PointF(50, 125 + (20 * i)));
                            hasStar = true;
                        }
                        else
                        {
                            e.Graphics.DrawString(Helper.cutString(this.allStudentsComplete[i].getName(), 24),
                                new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(50, 125 + (20 * i)));
                        }

                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 50, 120 + (20 * i), 150, 20);

                        for (int j = 0; j < 12; j++)
                        {
                            {
                                e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * j), 120 + (20 * i), 70,
                                    20);
                                // Columns past the last subject stay empty. With 14 subjects, only
                                // j 0 and 1 (subjects 12 and 13) get grades.
                                if (j + 12 < numberOfSubjects)
                                {
                                    if (blankoRadioButton.Checked == false)
                                    {
                                        e.Graphics.DrawString(
                                            allStudentsComplete[i].GetStudentSubjectFinalGrade(
                                                this.allSubjectsComplete[j + 12].GetID()),
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(230 + (70 * j), 125 + (20 * i)));
                                    }
                                }

                                e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * j), 120 + (20 * i), 70,
                                    20);
                            }
                        }

                        // Same average column rules as page 1. The student average is shown again
                        // on this page, next to the second set of subjects.
                        if (blankoRadioButton.Checked == false)
                        {
                            if (fgRadioButton.Checked == true)
                            {
                                if (allStudentsComplete[i].IsNotGraded())
                                {
                                    e.Graphics.DrawString("X", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                        new PointF(1050, 125 + (20 * i)));
                                }
                                else
                                {
                                    if (allStudentsComplete[i].getNumberOfNegative() != 0)
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage() + "(Н)",
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage(),
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                }
                            }
                            else
                            {
                                if (allStudentsComplete[i].HasFailedNotice())
                                {
                                    if (allStudentsComplete[i].getNumberOfNegative() != 0)
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage() + "(Н,О)",
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage() + "(О)",
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                }
                                else
                                {
                                    if (allStudentsComplete[i].getNumberOfNegative() != 0)
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage() + "(Н)",
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(allStudentsComplete[i].getAverage(),
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(1050, 125 + (20 * i)));
                                    }
                                }
                            }
                        }

                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040, 120 + (20 * i), 70, 20);
                    }

                    e.Graphics.DrawString("ПРОСЕК", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(35, 120 + (20 * numberOfRows)));
                    e.Graphics.DrawString("ПРЕДМЕТА", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(35, 135 + (20 * numberOfRows)));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 30, 120 + (20 * numberOfRows), 170, 30);

                    // The subject averages row shows subjects 12 to 23. The class average beside
                    // it is the same value printed on page 1.
                    for (int i = 0; i < 12; i++)
                    {
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i), 120 + (20 * numberOfRows), 70,
                            30);
                        if (i + 12 < numberOfSubjects)
                        {
                            if (blankoRadioButton.Checked == false)
                            {
                                e.Graphics.DrawString(
                                    Helper.addZeros(this.allSubjectsComplete[i + 12].getAverage().ToString()),
                                    new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                    new PointF(210 + (70 * i), 135 + (20 * numberOfRows)));
                            }
                        }

                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i), 120 + (20 * numberOfRows), 70,
                            30);
                    }

                    if (blankoRadioButton.Checked == false)
                        e.Graphics.DrawString(Helper.addZeros(classAvg.ToString()), new Font("Arial", 10, FontStyle.Bold),
                            Brushes.Black, new PointF(1050, 135 + (20 * numberOfRows)));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040, 120 + (20 * numberOfRows), 70, 30);

                    if (hasStar == true)
                    {
                        e.Graphics.DrawString("**Ако је ученик неоцењен из било ког предмета не рачуна му се просек нити " +
                                              "његове остале закључене оцене улазе у просек предмета!",
                            new Font("Arial", 10, FontStyle.Italic), Brushes.Black,
                            new Point(50, 770));
                    }

                    e.Graphics.DrawString("стр. 2", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new Point(1050, 770));
                    // After page 2, only the student overflow can continue the run. More than 30
                    // students lead to page 3.
                    if (numberOfStudents > 30)
                    {
                        this.pageNumber = 3;
                        e.HasMorePages = true;
                    }
                    else
                    {
                        e.HasMorePages = false;
                    }

                    break;

                // Page 3 shows subjects 0 to 11 again for the students from index 30.
                case 3:
                    hasStar = false;
                    for (int i = 0; i < 12; i++)
                    {
                        if (i < this.numberOfSubjects)
                        {
                            if (allSubjectsComplete[i].getName().IndexOf(" ") < 0)
                            {
                                e.Graphics.DrawString(Helper.cutString(allSubjectsComplete[i].getName(), 9),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(205 + (70 * i), 100));
                            }
                            else
                            {
                                e.Graphics.DrawString(
                                    Helper.cutString(
                                        allSubjectsComplete[i].getName().Substring(0,
                                            allSubjectsComplete[i].getName().IndexOf(" ")), 9),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(205 + (70 * i), 90));
                                e.Graphics.DrawString(
                                    Helper.cutString(
                                        allSubjectsComplete[i].getName().Substring(
                                            allSubjectsComplete[i].getName().IndexOf(" ")), 9),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(205 + (70 * i), 105));
                            }
                        }

                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i), 90, 70, 30);
                    }

                    e.Graphics.DrawString("ПРОСЕК", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(1040, 90));
                    e.Graphics.DrawString("УЧЕНИКА", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(1040, 105));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040, 90, 70, 30);
                    
                    // numberOfRows is 30 here whenever page 3 exists. It is used only as the loop
                    // bound and to work out the page's row count below.
                    if (numberOfStudents > 30)
                        numberOfRows = 30;
                    else numberOfRows = numberOfStudents;

                    for (int i = 0; i < numberOfRows; i++)
                    {
                        // Rows past the end of the class are skipped, so with 35 students only i 0
                        // to 4 are drawn, which are students 30 to 34.
                        if (i + 30 < numberOfStudents)
                        {
                            e.Graphics.DrawString(this.allStudentsComplete[i + 30].GetRbr().ToString(),
                                new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(30, 125 + (20 * i)));
                            e.Graphics.DrawRectangle(new Pen(Brushes.Black), 30, 120 + (20 * i), 20, 20);
                            if (allStudentsComplete[i + 30].IsNotGraded())
                            {
                                e.Graphics.DrawString(
                                    "** " + Helper.cutString(allStudentsComplete[i + 30].getName(), 22),
                                    new Font("Arial", 8, FontStyle.Italic), Brushes.Black,
                                    new PointF(50, 125 + (20 * i)));
                                hasStar = true;
                            }
                            else
                            {
                                e.Graphics.DrawString(Helper.cutString(this.allStudentsComplete[i + 30].getName(), 24),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(50, 125 + (20 * i)));
                            }

                            e.Graphics.DrawRectangle(new Pen(Brushes.Black), 50, 120 + (20 * i), 150, 20);

                            for (int j = 0; j < 12; j++)
                            {
                                e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * j), 120 + (20 * i), 70,
                                    20);
                                if (j < numberOfSubjects)
                                {
                                    if (blankoRadioButton.Checked == false)
                                    {
                                        // Grades are looked up by student i + 30 and subject j, so
                                        // this page lines up with page 1's columns.
                                        e.Graphics.DrawString(
                                            allStudentsComplete[i + 30]
                                                .GetStudentSubjectFinalGrade(this.allSubjectsComplete[j].GetID()),
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(230 + (70 * j), 125 + (20 * i)));
                                    }
                                }

                                if (j < 12)
                                {
                                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * j), 120 + (20 * i), 70,
                                        20);
                                }
                            }

                            if (blankoRadioButton.Checked == false)
                            {
                                if (fgRadioButton.Checked == true)
                                {
                                    if (allStudentsComplete[i + 30].IsNotGraded())
                                    {
                                        e.Graphics.DrawString("X", new Font("Arial", 10, FontStyle.Bold),
                                            Brushes.Black, new PointF(1050, 125 + (20 * i)));
                                    }
                                    else
                                    {
                                        if (allStudentsComplete[i + 30].getNumberOfNegative() != 0)
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage() + "(Н)",
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage(),
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                    }
                                }
                                else
                                {
                                    if (allStudentsComplete[i + 30].HasFailedNotice())
                                    {
                                        if (allStudentsComplete[i + 30].getNumberOfNegative() != 0)
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage() + "(Н,О)",
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage() + "(О)",
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                    }
                                    else
                                    {
                                        if (allStudentsComplete[i + 30].getNumberOfNegative() != 0)
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage() + "(Н)",
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage(),
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                    }
                                }
                            }

                            e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040, 120 + (20 * i), 70, 20);
                        }
                    }

                    // numberOfStudents - numberOfRows is the number of students on this page. With
                    // 35 students it is 35 - 30 = 5, so the summary row starts at y 120 + 100 =
                    // 220.
                    e.Graphics.DrawString("ПРОСЕК", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(35, 120 + (20 * (numberOfStudents - numberOfRows))));
                    e.Graphics.DrawString("ПРЕДМЕТА", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(35, 135 + (20 * (numberOfStudents - numberOfRows))));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 30, 120 + (20 * (numberOfStudents - numberOfRows)),
                        170, 30);

                    // The subject averages repeat page 1's subjects 0 to 11. They are averages for
                    // the whole class, not for the students on this page.
                    for (int i = 0; i < 12; i++)
                    {
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i),
                            120 + (20 * (numberOfStudents - numberOfRows)), 70, 30);
                        if (i < numberOfSubjects)
                        {
                            if (blankoRadioButton.Checked == false)
                            {
                                e.Graphics.DrawString(
                                    Helper.addZeros(this.allSubjectsComplete[i].getAverage().ToString()),
                                    new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                    new PointF(210 + (70 * i), 135 + (20 * (numberOfStudents - numberOfRows))));
                            }
                        }

                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i),
                            120 + (20 * (numberOfStudents - numberOfRows)), 70, 30);
                    }

                    if (blankoRadioButton.Checked == false)
                        e.Graphics.DrawString(Helper.addZeros(classAvg.ToString()), new Font("Arial", 10, FontStyle.Bold),
                            Brushes.Black, new PointF(1050, 135 + (20 * (numberOfStudents - numberOfRows))));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040,
                        120 + (20 * (numberOfStudents - numberOfRows)), 70, 30);

                    if (hasStar == true)
                    {
                        e.Graphics.DrawString("**Ако је ученик неоцењен из било ког предмета не рачуна му се просек нити " +
                                              "његове остале закључене оцене улазе у просек предмета!",
                            new Font("Arial", 10, FontStyle.Italic), Brushes.Black,
                            new Point(50, 770));
                    }

                    e.Graphics.DrawString("стр. 3", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new Point(1050, 770));
                    // With 12 or fewer subjects, HasMorePages is not set here. A new
                    // PrintPageEventArgs starts with it false, so the run ends after page 3.
                    if (numberOfSubjects > 12)
                    {
                        this.pageNumber = 4;
                        e.HasMorePages = true;
                    }

                    break;

                // Page 4 shows subjects 12 to 23 for the students from index 30. It is always the
                // last page of the run.
                case 4:
                    hasStar = false;
                    for (int i = 0; i < 12; i++)
                    {
                        if (i + 12 < this.numberOfSubjects)
                        {
                            if (allSubjectsComplete[i + 12].getName().IndexOf(" ") < 0)
                            {
                                e.Graphics.DrawString(Helper.cutString(allSubjectsComplete[i + 12].getName(), 9),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(205 + (70 * i), 100));
                            }
                            else
                            {
                                e.Graphics.DrawString(
                                    Helper.cutString(
                                        allSubjectsComplete[i + 12].getName().Substring(0,
                                            allSubjectsComplete[i + 12].getName().IndexOf(" ")), 9),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(205 + (70 * i), 90));
                                e.Graphics.DrawString(
                                    Helper.cutString(
                                        allSubjectsComplete[i + 12].getName().Substring(
                                            allSubjectsComplete[i + 12].getName().IndexOf(" ")), 9),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(205 + (70 * i), 105));
                            }
                        }

                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i), 90, 70, 30);
                    }

                    e.Graphics.DrawString("ПРОСЕК", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(1040, 90));
                    e.Graphics.DrawString("УЧЕНИКА", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(1040, 105));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040, 90, 70, 30);

                    if (numberOfStudents > 30)
                        numberOfRows = 30;
                    else numberOfRows = numberOfStudents;

                    for (int i = 0; i < numberOfRows; i++)
                    {
                        // As on page 3, only rows with i + 30 below numberOfStudents are drawn.
                        if (i + 30 < numberOfStudents)
                        {
                            e.Graphics.DrawString(this.allStudentsComplete[i + 30].GetRbr().ToString(),
                                new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(30, 125 + (20 * i)));
                            e.Graphics.DrawRectangle(new Pen(Brushes.Black), 30, 120 + (20 * i), 20, 20);
                            if (allStudentsComplete[i + 30].IsNotGraded())
                            {
                                e.Graphics.DrawString(
                                    "** " + Helper.cutString(allStudentsComplete[i + 30].getName(), 22),
                                    new Font("Arial", 8, FontStyle.Italic), Brushes.Black,
                                    new PointF(50, 125 + (20 * i)));
                                hasStar = true;
                            }
                            else
                            {
                                e.Graphics.DrawString(Helper.cutString(this.allStudentsComplete[i + 30].getName(), 24),
                                    new Font("Arial", 8, FontStyle.Bold), Brushes.Black,
                                    new PointF(50, 125 + (20 * i)));
                            }

                            e.Graphics.DrawRectangle(new Pen(Brushes.Black), 50, 120 + (20 * i), 150, 20);

                            for (int j = 0; j < 12; j++)
                            {
                                e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * j), 120 + (20 * i), 70,
                                    20);
                                // Both offsets apply here: student i + 30 and subject j + 12. With
                                // 14 subjects and 35 students, this page fills two columns for
                                // five students.
                                if (j + 12 < numberOfSubjects)
                                {
                                    if (blankoRadioButton.Checked == false)
                                    {
                                        e.Graphics.DrawString(
                                            allStudentsComplete[i + 30]
                                                .GetStudentSubjectFinalGrade(this.allSubjectsComplete[j + 12].GetID()),
                                            new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                            new PointF(230 + (70 * j), 125 + (20 * i)));
                                    }
                                }

                                e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * j), 120 + (20 * i), 70,
                                    20);
                            }

                            if (blankoRadioButton.Checked == false)
                            {
                                if (fgRadioButton.Checked == true)
                                {
                                    if (allStudentsComplete[i + 30].IsNotGraded())
                                    {
                                        e.Graphics.DrawString("X", new Font("Arial", 10, FontStyle.Bold),
                                            Brushes.Black, new PointF(1050, 125 + (20 * i)));
                                    }
                                    else
                                    {
                                        if (allStudentsComplete[i + 30].getNumberOfNegative() != 0)
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage() + "(Н)",
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage(),
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                    }
                                }
                                else
                                {
                                    if (allStudentsComplete[i + 30].HasFailedNotice())
                                    {
                                        if (allStudentsComplete[i + 30].getNumberOfNegative() != 0)
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage() + "(Н,О)",
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage() + "(О)",
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                    }
                                    else
                                    {
                                        if (allStudentsComplete[i + 30].getNumberOfNegative() != 0)
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage() + "(Н)",
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(allStudentsComplete[i + 30].getAverage(),
                                                new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                                new PointF(1050, 125 + (20 * i)));
                                        }
                                    }
                                }
                            }


                            e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040, 120 + (20 * i), 70, 20);
                        }
                    }

                    // This summary row uses the same row-count offset as page 3, so it sits right
                    // below the last student on this page.
                    e.Graphics.DrawString("ПРОСЕК", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(35, 120 + (20 * (numberOfStudents - numberOfRows))));
                    e.Graphics.DrawString("ПРЕДМЕТА", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new PointF(35, 135 + (20 * (numberOfStudents - numberOfRows))));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 30, 120 + (20 * (numberOfStudents - numberOfRows)),
                        170, 30);

                    for (int i = 0; i < 12; i++)
                    {
                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i),
                            120 + (20 * (numberOfStudents - numberOfRows)), 70, 30);
                        if (i + 12 < numberOfSubjects)
                        {
                            if (blankoRadioButton.Checked == false)
                            {
                                e.Graphics.DrawString(
                                    Helper.addZeros(this.allSubjectsComplete[i + 12].getAverage().ToString()),
                                    new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                                    new PointF(210 + (70 * i), 135 + (20 * (numberOfStudents - numberOfRows))));
                            }
                        }

                        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 200 + (70 * i),
                            120 + (20 * (numberOfStudents - numberOfRows)), 70, 30);
                    }

                    if (blankoRadioButton.Checked == false)
                        e.Graphics.DrawString(Helper.addZeros(classAvg.ToString()), new Font("Arial", 10, FontStyle.Bold),
                            Brushes.Black, new PointF(1050, 135 + (20 * (numberOfStudents - numberOfRows))));
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black), 1040,
                        120 + (20 * (numberOfStudents - numberOfRows)), 70, 30);

                    if (hasStar == true)
                    {
                        e.Graphics.DrawString("**Ако је ученик неоцењен из било ког предмета не рачуна му се просек нити " +
                                              "његове остале закључене оцене улазе у просек предмета!",
                            new Font("Arial", 10, FontStyle.Italic), Brushes.Black,
                            new Point(50, 770));
                    }

                    e.Graphics.DrawString("стр. 4", new Font("Arial", 10, FontStyle.Bold), Brushes.Black,
                        new Point(1050, 770));
                    // Page 4 always ends the run. pageNumber stays 4 until setupReport or
                    // printButton_Click resets it.
                    e.HasMorePages = false;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the preview at the chosen zoom on the same showPage. setupReport reads
        /// cmbZoom.Text, so the new control takes the new choice. Afterwards, focus moves to
        /// printButton.
        /// </summary>
        private void zooming(object sender, EventArgs e)
        {
            printPreview.Hide();
            // The old control must leave panel1 before setupReport adds its replacement, so the
            // panel keeps a single preview.
            this.panel1.Controls.Remove(this.printPreview);
            setupReport(showPage);
            printPreview.Visible = true;
            printButton.Focus();
        }

        /// <summary>
        /// The preview has a page for each half of the subjects (12 to a page) and of the students
        /// (30 to a page), so showPage stops at the last of them. pageNumber holds the last page
        /// label, which is 3 when only the students run over.
        /// </summary>
        private void nextPage_Click(object sender, EventArgs e)
        {
            // Example: 14 subjects and 35 students give 2 * 2 - 1 = 3, so showPage runs from 0 to
            // 3. With 10 subjects and 35 students the limit is 1 * 2 - 1 = 1.
            if (showPage < (numberOfSubjects > 12 ? 2 : 1) * (numberOfStudents > 30 ? 2 : 1) - 1)
            {
                showPage++;
                // Moving forward uses the same rebuild as zooming: the old control is removed, and
                // a fresh one opens at the new StartPage with the current zoom.
                printPreview.Hide();
                this.panel1.Controls.Remove(this.printPreview);
                setupReport(showPage);
                printPreview.Visible = true;
            }
        }

        /// <summary>
        /// Moves back one preview page and stops at 0. Each step rebuilds the preview the same way
        /// nextPage_Click does.
        /// </summary>
        private void previousPage_Click(object sender, EventArgs e)
        {
            if (showPage > 0)
            {
                showPage--;
                printPreview.Hide();
                this.panel1.Controls.Remove(this.printPreview);
                setupReport(showPage);
                printPreview.Visible = true;
            }
        }
    }
}

/*
 * Builds, previews and prints a report of one student's grades for one term: a header, one row per
 * subject, and a footer with absences, remarks, behaviour and three averages. The constructor
 * loads the student's subject ids. The PrintPreviewControl and the print button both make
 * printDocument raise PrintPage, and its handler draws one page per call through printHeader,
 * printSection and, on the last page, printFooter. Between those calls the form keeps its place in
 * pageNumber and currentSubjectPosition, and printSection fills the lists that printFooter
 * averages, so a rendering must begin with pageNumber at 1 and currentSubjectPosition at 0.
 * Printing first renders the pages as preview images, then sends those images to the chosen
 * printer.
 */
using DataLogic;
using DataLogic.DBQueries;
using static DataLogic.Types;
using Nastavnicki.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Nastavnicki.Forms
{
    /// <summary>
    /// Draws at fixed positions in the page Graphics' units, counted from the top-left of the
    /// printable area once setupReport turns OriginAtMargins off. Columns lie between x 50 and 770,
    /// header rows at y 50 to 90, subject rows from 150, and the footer from 960 to 1130.
    /// </summary>
    public class FormStudentGradesPrint : Form
    {
        /// <summary>
        /// Zero-based index of the page the preview control starts at; the scroll buttons move it
        /// one page at a time.
        /// </summary>
        private int showPage = 0;
        /// <summary>
        /// Page count of the last finished rendering, written when the final page is drawn and
        /// shown in lblNumberOfPages.
        /// </summary>
        private int numberOfPages = 1;
        private string studentJMBG;
        private string classId;
        private int term;
        private DBConnection dbConnection;
        private Form lastForm;
        /// <summary>
        /// The student's subject ids in the order their rows are drawn, loaded once in the
        /// constructor.
        /// </summary>
        private List<int> subjects;
        private int numberOfSubjects;
        /// <summary>
        /// Index into subjects of the next subject to draw. It carries over from one PrintPage call
        /// to the next, so each page continues where the previous one stopped.
        /// </summary>
        private int currentSubjectPosition;
        /// <summary>
        /// Number of the page the next PrintPage call draws, from 1 to 10; after the last page is
        /// drawn it holds that page's number.
        /// </summary>
        private int pageNumber;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnScrollDown;
        private System.Windows.Forms.Button btnScrollUp;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintPreviewControl reportViewer;
        private System.Windows.Forms.Panel reportViewerPanel;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Label lblPageNumber;
        private System.Windows.Forms.Label lblNumberOfPages;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// grades holds only the current subject's grades for its row average; the next three lists
        /// collect, across all pages, the values that printFooter averages.
        /// </summary>
        private List<int> grades = new List<int>();
        private List<int> gradesSemester = new List<int>();
        private List<int> gradesFinal = new List<int>();
        private List<decimal> subjectAvgs = new List<decimal>();
        /// <summary>
        /// Per-row values, overwritten for each subject that printSection draws.
        /// </summary>
        private decimal subjectAvg = 0;
        private int semesterGrade = 0;
        private int finalGrade = 0;
        private System.ComponentModel.IContainer components = null;

        public FormStudentGradesPrint(string studentJMBG, string classId, int term, DBConnection dbConnection, Form lastForm)
        {
            this.studentJMBG = studentJMBG;
            this.classId = classId;
            this.term = term;
            this.dbConnection = dbConnection;
            this.lastForm = lastForm;
            this.InitializeComponent();
            this.Text = Helper.SetStringValue("Наставнички-модул-ос 3.1.2", "Nastavnički-modul-os 3.1.2", "Професорски-модул-ос 3.1.2");
            // Loaded once, so subjects added later for this student show only in a newly opened
            // form.
            subjects = DBSelect.GetStudentSubjectsWithoutBehaviour(classId, studentJMBG, dbConnection.GetConnection());
            // With no subjects, printSection draws nothing and the first page goes straight to the
            // footer.
            numberOfSubjects = subjects.Count;
            currentSubjectPosition = 0;
            // setupReport adds its own preview, so the designer's one leaves the panel.
            reportViewerPanel.Controls.Remove(reportViewer);
            // showPage is still 0, so the preview opens on the first page; the new control gets
            // its pages by raising PrintPage on printDocument.
            setupReport(showPage);
            reportViewer.Visible = true;
            reportViewerPanel.VerticalScroll.Maximum = 0;
            reportViewerPanel.AutoScroll = true;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing this form and then showing lastForm returns to the form that opened the
            // report, so lastForm must still be undisposed here.
            Close();
            lastForm.Show();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            printGrades(true);
        }

        /// <summary>
        /// Starts a real print run. With withDialog the user first picks a printer, and Cancel
        /// prints nothing; without it the document's current printer settings are used.
        /// </summary>
        public void printGrades(bool withDialog)
        {
            // Resets every list and counter that the page handler updates, so the footer averages
            // count each subject once for this run and the first printed page starts at the first
            // subject.
            grades = new List<int>();
            gradesSemester = new List<int>();
            gradesFinal = new List<int>();
            subjectAvgs = new List<decimal>();
            subjectAvg = 0;
            semesterGrade = 0;
            finalGrade = 0;
            currentSubjectPosition = 0;
            pageNumber = 1;
            // Linking the dialog to printDocument makes the user's choices land in
            // printDocument.PrinterSettings, which printAsPreviewed copies to the document that
            // actually prints.
            printDialog.Document = printDocument;
            if (withDialog)
            {
                DialogResult result = printDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The resets above have to come first, because this renders the pages anew
                    // through the same page handler.
                    printAsPreviewed(printDocument);
                }
            }
            else
            {
                printAsPreviewed(printDocument);
            }
        }

        /// <summary>
        /// Prints the document as its preview shows it, on the printer and settings that the print
        /// dialog chose. Under Mono's printing, text lands in points and lines in 1/100 inch, while
        /// the preview draws both right: so the preview's page images are what goes to the printer.
        /// </summary>
        private static void printAsPreviewed(PrintDocument document)
        {
            var preview = new PreviewPrintController();
            // With the preview controller assigned, Print runs the PrintPage handler but keeps
            // each page as an image instead of sending it to a printer. The controller stays
            // assigned after this method returns.
            document.PrintController = preview;
            document.Print();
            // One image per page the handler produced, in page order.
            PreviewPageInfo[] pages = preview.GetPreviewPageInfo();
            int page = 0;
            // This second document prints nothing of its own; its only drawing is the image copy
            // below, on the printer the dialog chose.
            var printer = new PrintDocument { PrinterSettings = document.PrinterSettings };
            // Mono's printing turns a landscape page once more; the paper size alone gives the page its shape.
            printer.DefaultPageSettings.PaperSize = document.DefaultPageSettings.PaperSize;
            printer.PrintPage += (sender, e) =>
            {
                // Each image is stretched over the whole page bounds, so the layout keeps the
                // positions it had in the preview.
                e.Graphics.DrawImage(pages[page].Image, e.PageBounds);
                // page counts the images already sent. With 3 images, HasMorePages is true after
                // images 0 and 1, and false after image 2, when page reaches 3.
                e.HasMorePages = ++page < pages.Length;
            };
            printer.Print();
        }

        //PrintPreviewControl
        private void setupReport(int page)
        {
            // Builds a fresh preview control starting at page. Resetting pageNumber lets that
            // control's rendering run the page handler from page 1 again; callers remove the old
            // control first, so the panel holds only one.
            pageNumber = 1;
            reportViewer = new PrintPreviewControl();
            reportViewer.Document = printDocument;
            reportViewer.Dock = DockStyle.Fill;
            // Overrides the designer's true, so drawing coordinates count from the printable
            // area's corner rather than from inside the margins.
            printDocument.OriginAtMargins = false;
            // Kept hidden until the caller sets Visible after the control is in the panel.
            reportViewer.Visible = false;
            reportViewer.StartPage = page;
            reportViewerPanel.Controls.Add(reportViewer);

            // StartPage is zero-based while the label is one-based; page 0 shows as "1".
            lblPageNumber.Text = (page + 1).ToString();
        }

        private string GetSemesterString()
        {
            // Term 1 gives the first half-year heading, prefixed I; any other term gives the
            // second, prefixed II.
            if (term == 1)
            {
                return ("I " + Helper.SetStringValue("ПОЛУГОДИШТЕ", "POLUGODIŠTE", "ПОЛУГОДИШТЕ"));
            }
            else
            {
                return ("II " + Helper.SetStringValue("ПОЛУГОДИШТЕ", "POLUGODIŠTE", "ПОЛУГОДИШТЕ"));
            }
        }

        private string GetSemester(int term, bool endTerm)
        {

            // Maps term and endTerm to the period code used for remarks and behaviour lookups.
            // Term 1 gives 1 or 2 and term 2 gives 3 or 4, with endTerm choosing the higher code;
            // any other term gives an empty string.
            if (term == 1 && !endTerm)
            {
                return "1";
            }
            else if (term == 1 && endTerm)
            {
                return "2";
            }
            else if (term == 2 && !endTerm)
            {
                return "3";
            }
            else if (term == 2 && endTerm)
            {
                return "4";
            }
            else
            {
                return "";
            }
        }

        private Brush GetGradeColor(int gradeType)
        {
            // Picks the ink for a grade by its type: 1 red, 2 blue, 3 black, and any other type
            // stays black.
            Brush color = Brushes.Black;
            switch (gradeType)
            {
                case 1:
                    color = Brushes.Red;
                    break;
                case 2:
                    color = Brushes.Blue;
                    break;
                case 3:
                    color = Brushes.Black;
                    break;
            }
            return color;
        }

        private string SetBehaviourGrade(int grade)
        {
            // Turns a behaviour grade of 1 to 5 into its label with the number in brackets, in the
            // language Helper.SetStringValue picks. Any other value gives an empty string, so
            // nothing shows.
            string l = string.Empty;
            switch (grade)
            {
                case 1:
                    l = (Helper.SetStringValue("Незадовољавајуће(1)", "Nezadovoljavajuće(1)", "Незадовољавајуће(1)"));
                    break;
                case 2:
                    l = (Helper.SetStringValue("Довољно(2)", "Dovoljno(2)", "Довољно(2)"));
                    break;
                case 3:
                    l = (Helper.SetStringValue("Добро(3)", "Dobro(3)", "Добро(3)"));
                    break;
                case 4:
                    l = (Helper.SetStringValue("Врло добро(4)", "Vrlo dobro(4)", "Врло добро(4)"));
                    break;
                case 5:
                    l = (Helper.SetStringValue("Примерно(5)", "Primerno(5)", "Примјерно(5)"));
                    break;
                default:
                    l = string.Empty;
                    break;
            }
            return l;
        }

        /// <summary>
        /// Draws one page per call and tells the print system whether another follows. Every
        /// pageNumber branch below does the same work and differs only in its page label and the
        /// numbers it writes.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The body starts at 150, below the header rows at 50, 70 and 90.
            int positionY = 150;
            int nextSectionPositionY = 150;

            // The header is repeated on every page.
            printHeader(e);
            if (pageNumber == 1)
            {
                // printSection continues from currentSubjectPosition and returns the y below its
                // last drawn row.
                nextSectionPositionY = printSection(e, positionY);

                // Page label near the top right corner, at x 740.
                e.Graphics.DrawString(Helper.SetStringValue("страна 1", "strana 1", "страна 1"), new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new PointF(740, 20));
                // Subjects remain only when canFit refused a row, so the next call takes the
                // following branch and continues with that subject.
                if (currentSubjectPosition < numberOfSubjects)
                {
                    e.HasMorePages = true;
                    pageNumber = 2;
                }
                else if (printBehaviour(e, nextSectionPositionY))
                {
                    // Only the page on which the subject list ran out gets the footer, and it ends
                    // the document.
                    printFooter(e);
                    e.HasMorePages = false;
                    // Resetting the position lets the next rendering, such as a rebuilt preview,
                    // start at the first subject again.
                    currentSubjectPosition = 0;
                    // The branch's own number becomes the page count, so with three pages the
                    // label reads 3.
                    numberOfPages = 1;
                    lblNumberOfPages.Text = numberOfPages.ToString();
                }
                else
                {
                    e.HasMorePages = true;
                    pageNumber = 2;
                }
            }
            else if (pageNumber == 2)
            {
                nextSectionPositionY = printSection(e, positionY);

                e.Graphics.DrawString(Helper.SetStringValue("страна 2", "strana 2", "страна 2"), new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new PointF(740, 20));
                if (currentSubjectPosition < numberOfSubjects)
                {
                    e.HasMorePages = true;
                    pageNumber = 3;
                }
                else if (printBehaviour(e, nextSectionPositionY))
                {
                    printFooter(e);
                    e.HasMorePages = false;
                    currentSubjectPosition = 0;
                    numberOfPages = 2;
                    lblNumberOfPages.Text = numberOfPages.ToString();
                }
                else
                {
                    e.HasMorePages = true;
                    pageNumber = 3;
                }
            }
            else if (pageNumber == 3)
            {
                nextSectionPositionY = printSection(e, positionY);

                e.Graphics.DrawString(Helper.SetStringValue("страна 3", "strana 3", "страна 3"), new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new PointF(740, 20));
                if (currentSubjectPosition < numberOfSubjects)
                {
                    e.HasMorePages = true;
                    pageNumber = 4;
                }
                else if (printBehaviour(e, nextSectionPositionY))
                {
                    printFooter(e);
                    e.HasMorePages = false;
                    currentSubjectPosition = 0;
                    numberOfPages = 3;
                    lblNumberOfPages.Text = numberOfPages.ToString();
                }
                else
                {
                    e.HasMorePages = true;
                    pageNumber = 4;
                }
            }
            else if (pageNumber == 4)
            {
                nextSectionPositionY = printSection(e, positionY);

                e.Graphics.DrawString(Helper.SetStringValue("страна 4", "strana 4", "страна 4"), new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new PointF(740, 20));
                if (currentSubjectPosition < numberOfSubjects)
                {
                    e.HasMorePages = true;
                    pageNumber = 5;
                }
                else if (printBehaviour(e, nextSectionPositionY))
                {
                    printFooter(e);
                    e.HasMorePages = false;
                    currentSubjectPosition = 0;
                    numberOfPages = 4;
                    lblNumberOfPages.Text = numberOfPages.ToString();
                }
                else
                {
                    e.HasMorePages = true;
                    pageNumber = 5;
                }
            }
            else if (pageNumber == 5)
            {
                nextSectionPositionY = printSection(e, positionY);

                e.Graphics.DrawString(Helper.SetStringValue("страна 5", "strana 5", "страна 5"), new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new PointF(740, 20));
                if (currentSubjectPosition < numberOfSubjects)
                {
                    e.HasMorePages = true;
                    pageNumber = 6;
                }
                else if (printBehaviour(e, nextSectionPositionY))
                {
                    printFooter(e);
                    e.HasMorePages = false;
                    currentSubjectPosition = 0;
                    numberOfPages = 5;
                    lblNumberOfPages.Text = numberOfPages.ToString();
                }
                else
                {
                    e.HasMorePages = true;
                    pageNumber = 6;
                }
            }
            else if (pageNumber == 6)
            {
                nextSectionPositionY = printSection(e, positionY);

                e.Graphics.DrawString(Helper.SetStringValue("страна 6", "strana 6", "страна 6"), new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new PointF(740, 20));
                if (currentSubjectPosition < numberOfSubjects)
                {
                    e.HasMorePages = true;
                    pageNumber = 7;
                }
                else if (printBehaviour(e, nextSectionPositionY))
                {
                    printFooter(e);
                    e.HasMorePages = false;
                    currentSubjectPosition = 0;
                    numberOfPages = 6;
                    lblNumberOfPages.Text = numberOfPages.ToString();
                }
                else
                {
                    e.HasMorePages = true;
                    pageNumber = 7;
                }
            }
            else if (pageNumber == 7)
            {
                nextSectionPositionY = printSection(e, positionY);

                e.Graphics.DrawString(Helper.SetStringValue("страна 7", "strana 7", "страна 7"), new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new PointF(740, 20));
                if (currentSubjectPosition < numberOfSubjects)
                {
                    e.HasMorePages = true;
                    pageNumber = 8;
                }
                else if (printBehaviour(e, nextSectionPositionY))
                {
                    printFooter(e);
                    e.HasMorePages = false;
                    currentSubjectPosition = 0;
                    numberOfPages = 7;
                    lblNumberOfPages.Text = numberOfPages.ToString();
                }
                else
                {
                    e.HasMorePages = true;
                    pageNumber = 8;
                }
            }
            else if (pageNumber == 8)
            {
                nextSectionPositionY = printSection(e, positionY);

                e.Graphics.DrawString(Helper.SetStringValue("страна 8", "strana 8", "страна 8"), new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new PointF(740, 20));
                if (currentSubjectPosition < numberOfSubjects)
                {
                    e.HasMorePages = true;
                    pageNumber = 9;
                }
                else if (printBehaviour(e, nextSectionPositionY))
                {
                    printFooter(e);
                    e.HasMorePages = false;
                    currentSubjectPosition = 0;
                    numberOfPages = 8;
                    lblNumberOfPages.Text = numberOfPages.ToString();
                }
                else
                {
                    e.HasMorePages = true;
                    pageNumber = 9;
                }
            }
            else if (pageNumber == 9)
            {
                nextSectionPositionY = printSection(e, positionY);

                e.Graphics.DrawString(Helper.SetStringValue("страна 9", "strana 9", "страна 9"), new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new PointF(740, 20));
                if (currentSubjectPosition < numberOfSubjects)
                {
                    e.HasMorePages = true;
                    pageNumber = 10;
                }
                else if (printBehaviour(e, nextSectionPositionY))
                {
                    printFooter(e);
                    e.HasMorePages = false;
                    currentSubjectPosition = 0;
                    numberOfPages = 9;
                    lblNumberOfPages.Text = numberOfPages.ToString();
                }
                else
                {
                    e.HasMorePages = true;
                    pageNumber = 10;
                }
            }
            else if (pageNumber == 10)
            {
                nextSectionPositionY = printSection(e, positionY);

                e.Graphics.DrawString(Helper.SetStringValue("страна 10", "strana 10", "страна 10"), new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new PointF(740, 20));
                // The tenth branch does not advance pageNumber, so any page after it runs this
                // branch again.
                if (currentSubjectPosition < numberOfSubjects)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    printBehaviour(e, nextSectionPositionY);
                    printFooter(e);
                    e.HasMorePages = false;
                    currentSubjectPosition = 0;
                    numberOfPages = 10;
                    lblNumberOfPages.Text = numberOfPages.ToString();
                }
            }
        }

        /// <summary>
        /// Draws the header rows: student and half-year, class teacher and report date, class and
        /// report time. Every value is queried from the database again on each page.
        /// </summary>
        private void printHeader(PrintPageEventArgs e)
        {
            //Student + broj
            e.Graphics.DrawString(Helper.SetStringValue("УЧЕНИК:", "UČENIK", "УЧЕНИК:"), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(100, 50));
            // Order number, a dot, then surname and first name, each fetched by the student's id.
            e.Graphics.DrawString(DBSelect.GetStudentOrderNumber(studentJMBG, dbConnection.GetConnection()) + ". " + DBSelect.getStudentLastName(studentJMBG, dbConnection.GetConnection()) + " " + DBSelect.getStudentName(studentJMBG, dbConnection.GetConnection()), new Font("Arial", 12, FontStyle.Bold), Brushes.Black, new PointF(300, 50));

            //Semestar i broj
            e.Graphics.DrawString(GetSemesterString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(550, 50));

            //Odeljenski starešina + izveštaj datum
            e.Graphics.DrawString(Helper.SetStringValue("РАЗРЕДНИ СТАРЕШИНА:", "RAZREDNI STAREŠINA:", "РАЗРЕДНИ СТАРЈЕШИНА:"), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(100, 70));
            // The class teacher's id is fetched twice, once for the surname and once for the first
            // name.
            e.Graphics.DrawString(DBSelect.getTeachersLastName(DBSelect.getClassTeacher(classId, dbConnection.GetConnection()), dbConnection.GetConnection()) + " " + DBSelect.getTeachersName(DBSelect.getClassTeacher(classId, dbConnection.GetConnection()), dbConnection.GetConnection()), new Font("Arial", 12, FontStyle.Bold), Brushes.Black, new PointF(300, 70));
            // Date and time are read when each page is drawn, so pages drawn in different minutes
            // can show different times.
            e.Graphics.DrawString(Helper.SetStringValue("ДАТУМ ИЗВЕШТАЈА: ", "DATUM IZVEŠTAJA:", "ДАТУМ ИЗВЈЕШТАЈА: ") + DateTime.Now.ToShortDateString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(550, 70));

            //Odeljenje
            e.Graphics.DrawString(Helper.SetStringValue("ОДЕЉЕЊЕ:", "ODELJENJE:", "ОДЈЕЉЕЊЕ:"), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(100, 90));
            // The class label starts at x 350, not at 300 like the other header values.
            e.Graphics.DrawString(DBSelect.getClassLabel(classId, dbConnection.GetConnection()), new Font("Arial", 12, FontStyle.Bold), Brushes.Black, new PointF(350, 90));

            //Vreme izvestaja
            e.Graphics.DrawString(Helper.SetStringValue("ВРЕМЕ ИЗВЕШТАЈА: ", "VREME IZVEŠTAJA:", "ВРИЈЕМЕ ИЗВЈЕШТАЈА: ") + DateTime.Now.ToShortTimeString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(550, 90));
        }

        /// <summary>
        /// Draws subject rows starting at subjects[currentSubjectPosition] until the list ends or
        /// canFit refuses the next row. It returns the y below the last row drawn. Each drawn row
        /// uses 10 + 50 = 60 units of height, and a descriptive subject's row what canFit counts.
        /// </summary>
        private int printSection(PrintPageEventArgs e, int positionY)
        {

            // Starts at the saved position, so a later page carries on with the subject the
            // previous page refused.
            for (int i = currentSubjectPosition; i < numberOfSubjects; i++)
            {
                int currentSubjectId = subjects[i];
                // Cleared per subject so that the row average uses only this subject's grades.
                grades.Clear();
                // Whether a subject is descriptive depends on both student and subject, and it
                // decides the row layout as well as the height canFit reserves.
                bool descriptiveSubject = DBSelect.IsDescriptiveSubject(studentJMBG, currentSubjectId.ToString(), dbConnection.GetConnection());
                // The fit is checked at the current y before anything is drawn, so a refused
                // subject leaves no partial row on this page.
                if (canFit(currentSubjectId, positionY, term, descriptiveSubject))
                {
                    // Subject id 27 gets no row and takes no height, but the counter below still
                    // moves past it.
                    if (currentSubjectId.CompareTo(27) != 0 && canFit(currentSubjectId, positionY, term, descriptiveSubject))
                    {
                        //Predmet + linija
                        e.Graphics.DrawLine(new Pen(Brushes.Black), new System.Drawing.Point(50, positionY), new System.Drawing.Point(770, positionY));

                        // Subjects that count toward averages get a bold name; the same test gates
                        // every addition to the footer lists below.
                        if (DBSelect.IsAvgSubject(classId, currentSubjectId.ToString(), dbConnection.GetConnection()))
                        {
                            e.Graphics.DrawString(DBSelect.getSubjectName(currentSubjectId.ToString(), dbConnection.GetConnection()), new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(50, positionY));
                        }
                        else
                        {
                            e.Graphics.DrawString(DBSelect.getSubjectName(currentSubjectId.ToString(), dbConnection.GetConnection()), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(50, positionY));
                        }
                        if (descriptiveSubject)
                        {
                            // The steps canFit counts: 20 before the term's first semester, its
                            // second semester and the concluded grades (from all of the subject's
                            // grades), 20 after them, and 15, 30 or 45 for each description by its
                            // length. A descriptive subject has no average, term or final grade.
                            positionY += 20;
                            // The same three sections canFit measures, in the same order, so the
                            // drawn height equals the reserved one.
                            foreach (List<StudentGrade> section in new List<StudentGrade>[] {
                                DBSelect.GetStudentGradesWithoutConcluded(studentJMBG, currentSubjectId.ToString(), term == 1 ? 1 : 3, dbConnection.GetConnection()),
                                DBSelect.GetStudentGradesWithoutConcluded(studentJMBG, currentSubjectId.ToString(), term == 1 ? 2 : 4, dbConnection.GetConnection()),
                                DBSelect.GetStudentGrades(studentJMBG, currentSubjectId.ToString(), dbConnection.GetConnection()).FindAll(grade => grade.IsConcluded()) })
                            {
                                foreach (StudentGrade grade in section)
                                {
                                    // Its return value is not used; the y step comes from
                                    // descriptionHeight, which canFit also uses.
                                    printGradeInMoreLines(grade, e, positionY);
                                    positionY += descriptionHeight(grade);
                                }
                                positionY += 20;
                            }
                        }
                        else
                        {
                            // Numeric rows have the grade rows, the three labelled values and
                            // their labels within the next 50 units.
                            positionY += 10;

                            //Semestar
                            if (term == 1)
                            {
                                //INSTANTANEOUS
                                int x = 290;
                                // Term 1 reads semesters 1 and 2, and any other term reads 3 and 4,
                                // matching the codes in GetSemester and canFit. Grades are laid out 40
                                // apart from x = 290, so the eighth grade lands at 290 + 7*40 = 570.
                                // Each date goes 15 below its grade in 5pt text, shifted 10 to the
                                // left so it sits under the digit.
                                List<StudentGrade> studentSemesterGrades = DBSelect.GetStudentGradesWithoutConcluded(studentJMBG, currentSubjectId.ToString(), 1, dbConnection.GetConnection());
                                foreach (StudentGrade grade in studentSemesterGrades)
                                {
                                    // Grades from both rows go into the same list for this
                                    // subject's average.
                                    grades.Add(grade.GetGrade());
                                    e.Graphics.DrawString(grade.GetGrade().ToString(), new Font("Arial", 9, FontStyle.Regular), GetGradeColor(grade.GetGradeType()), new PointF(x, positionY));
                                    e.Graphics.DrawString(grade.GetDate().ToShortDateString(), new Font("Arial", 5, FontStyle.Regular), Brushes.Black, new PointF(x - 10, positionY + 15));
                                    x += 40;
                                }
                                //NOTICE
                                x = 290;
                                List<StudentGrade> studentSemesterNotices = DBSelect.GetStudentGradesWithoutConcluded(studentJMBG, currentSubjectId.ToString(), 2, dbConnection.GetConnection());
                                foreach (StudentGrade grade in studentSemesterNotices)
                                {
                                    grades.Add(grade.GetGrade());
                                    // The second row sits 25 below the first, its dates 40 below
                                    // the row top.
                                    e.Graphics.DrawString(grade.GetGrade().ToString(), new Font("Arial", 9, FontStyle.Regular), GetGradeColor(grade.GetGradeType()), new PointF(x, positionY + 25));
                                    e.Graphics.DrawString(grade.GetDate().ToShortDateString(), new Font("Arial", 5, FontStyle.Regular), Brushes.Black, new PointF(x - 10, positionY + 40));
                                    x += 40;
                                }
                            }
                            else
                            {
                                //INSTANTANEOUS
                                int x = 290;
                                // Other terms read codes 3 and 4 and lay them out exactly as term
                                // 1 does.
                                List<StudentGrade> studentFinalGrades = DBSelect.GetStudentGradesWithoutConcluded(studentJMBG, currentSubjectId.ToString(), 3, dbConnection.GetConnection());
                                foreach (StudentGrade grade in studentFinalGrades)
                                {
                                    grades.Add(grade.GetGrade());
                                    e.Graphics.DrawString(grade.GetGrade().ToString(), new Font("Arial", 9, FontStyle.Regular), GetGradeColor(grade.GetGradeType()), new PointF(x, positionY));
                                    e.Graphics.DrawString(grade.GetDate().ToShortDateString(), new Font("Arial", 5, FontStyle.Regular), Brushes.Black, new PointF(x - 10, positionY + 15));
                                    x += 40;
                                }
                                //NOTICE
                                x = 290;
                                List<StudentGrade> studentFinalNotices = DBSelect.GetStudentGradesWithoutConcluded(studentJMBG, currentSubjectId.ToString(), 4, dbConnection.GetConnection());
                                foreach (StudentGrade grade in studentFinalNotices)
                                {
                                    grades.Add(grade.GetGrade());
                                    e.Graphics.DrawString(grade.GetGrade().ToString(), new Font("Arial", 9, FontStyle.Regular), GetGradeColor(grade.GetGradeType()), new PointF(x, positionY + 25));
                                    e.Graphics.DrawString(grade.GetDate().ToShortDateString(), new Font("Arial", 5, FontStyle.Regular), Brushes.Black, new PointF(x - 10, positionY + 40));
                                    x += 40;
                                }
                            }

                            //Prosek
                            e.Graphics.DrawString(Helper.SetStringValue("ПРОСЕК", "PROSEK", "ПРОСЈЕК"), new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(600, positionY));
                            // The average covers every grade added in both loops above.
                            subjectAvg = Helper.CalculateAvg(grades);
                            e.Graphics.DrawString(Helper.AddZeros(subjectAvg.ToString()), new Font("Arial", 10, FontStyle.Bold), Brushes.DarkRed, new PointF(610, positionY + 20));
                            // Only a nonzero average of a subject that counts toward averages goes
                            // into subjectAvgs, which the footer averages as the arithmetic mean
                            // of subjects.
                            if (subjectAvg != 0 && DBSelect.IsAvgSubject(classId, currentSubjectId.ToString(), dbConnection.GetConnection()))
                            {
                                subjectAvgs.Add(Helper.CalculateAvg(grades));
                            }

                            //Tromesecje
                            e.Graphics.DrawString(Helper.SetStringValue("ТРОМЕСЕЧЈЕ", "TROMESEČJE", "ТРОМЈЕСЕЧЈЕ"), new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(645, positionY));
                            // The half-year value comes from its own lookup by subject, student
                            // and term, not from the grades drawn above; a zero is left out of
                            // gradesSemester.
                            semesterGrade = DBSelect.GetStudentNoticeForSubject(currentSubjectId, studentJMBG, term, dbConnection.GetConnection());
                            e.Graphics.DrawString(Helper.IntToString(semesterGrade), new Font("Arial", 10, FontStyle.Bold), Brushes.DarkRed, new PointF(675, positionY + 20));
                            if (semesterGrade != 0 && DBSelect.IsAvgSubject(classId, currentSubjectId.ToString(), dbConnection.GetConnection()))
                            {
                                gradesSemester.Add(semesterGrade);
                            }

                            //Zakljucna
                            e.Graphics.DrawString(Helper.SetStringValue("ЗАКЉУЧНА", "ZAKLJUČNA", "ЗАКЉУЧНА"), new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(715, positionY));
                            // The concluded grade also comes from its own lookup; a nonzero one
                            // for an averaged subject is read once more and added to gradesFinal.
                            finalGrade = DBSelect.GetConcluded(studentJMBG, currentSubjectId, term, dbConnection.GetConnection());
                            e.Graphics.DrawString(Helper.IntToString(finalGrade), new Font("Arial", 12, FontStyle.Bold), Brushes.DarkRed, new PointF(735, positionY + 20));
                            if (finalGrade != 0 && DBSelect.IsAvgSubject(classId, currentSubjectId.ToString(), dbConnection.GetConnection()))
                            {
                                gradesFinal.Add(DBSelect.GetConcluded(studentJMBG, currentSubjectId, term, dbConnection.GetConnection()));
                            }

                            // Values sit 20 below the row top, so 10 + 50 = 60 leaves room for
                            // them and the labels above.
                            positionY += 50;
                        }
                        // Together with the increment below, a drawn subject at index i leaves the
                        // counter at i + 2, one ahead of the next index. From 0, with subjects 0
                        // and 1 drawn, the counter goes 1, 2, then 2, 3.
                        currentSubjectPosition = i + 1;
                    }
                }
                else
                {
                    // Because the counter ran one ahead, this brings it back to the refused
                    // subject: in the trace above, refusing subject 2 turns 3 into 2, and the next
                    // page starts there.
                    currentSubjectPosition--;
                    i--;
                    break;
                }

                currentSubjectPosition++;
            }
            // When the list is finished the counter ends at or past numberOfSubjects; three drawn
            // subjects leave it at 4, which the page handler reads as no subjects left.
            return positionY;
        }

        private bool printBehaviour(PrintPageEventArgs e, int positionY)
        {
            return true;
        }

        /// <summary>
        /// Draws the footer block, split by vertical rules at x 230 and 580 into absences and
        /// behaviour on the left, remarks in the middle, and averages with the colour legend on the
        /// right.
        /// </summary>
        private void printFooter(PrintPageEventArgs e)
        {
            e.Graphics.DrawLine(new Pen(Brushes.Black), new System.Drawing.Point(50, 980), new System.Drawing.Point(770, 980));
            e.Graphics.DrawLine(new Pen(Brushes.Black), new System.Drawing.Point(230, 980), new System.Drawing.Point(230, 1130));
            e.Graphics.DrawLine(new Pen(Brushes.Black), new System.Drawing.Point(580, 980), new System.Drawing.Point(580, 1130));

            e.Graphics.DrawString(Helper.SetStringValue("ИЗOСТАНЦИ", "IZOSTANCI", "ИЗOСТАНЦИ"), new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(50, 960));
            e.Graphics.DrawString(Helper.SetStringValue("НАПОМЕНЕ", "NAPOMENE", "НАПОМЕНЕ"), new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(235, 960));

            //Remarks
            int y = 990;
            // Remarks are read for the term's end code from GetSemester, 2 or 4; for any term
            // other than 1 or 2 that code is empty and int.Parse throws a FormatException.
            foreach (GradeValues remark in DBSelect.GetStudentRemarks(studentJMBG, int.Parse(GetSemester(term, true)), dbConnection.GetConnection()))
            {
                e.Graphics.DrawString(remark.GetGradeDate().ToShortDateString() + " " + Helper.CutString(remark.GetGradeValuesDescription(), 45), new Font("Arial", 8, FontStyle.Regular), Brushes.Black, new PointF(255, y));
                // One remark line per 15 units, starting at 990, each passed through
                // Helper.CutString with 45.
                y += 15;
            }

            //Proseci
            e.Graphics.DrawString(Helper.SetStringValue("ПРОСЕК (АРИТМЕТИЧКИ):", "PROSEK (ARITMETIČKI):", "ПРОСЈЕК (АРИТМЕТИЧКИ):"), new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(590, 990));
            // The three averages use the lists printSection filled across all pages, so they cover
            // the subjects drawn since those lists were last cleared.
            e.Graphics.DrawString(Helper.AddZeros(Helper.CalculateAvg(subjectAvgs).ToString()), new Font("Arial", 10, FontStyle.Bold), Brushes.DarkRed, new PointF(745, 987));

            e.Graphics.DrawString(Helper.SetStringValue("ПРОСЕК (ТРОМЕСЕЧЈЕ):", "PROSEK (TROMESEČJE):", "ПРОСЈЕК (ТРОМЈЕСЕЧЈЕ):"), new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(590, 1010));
            e.Graphics.DrawString(Helper.AddZeros(Helper.CalculateAvg(gradesSemester).ToString()), new Font("Arial", 10, FontStyle.Bold), Brushes.DarkRed, new PointF(745, 1007));

            e.Graphics.DrawString(Helper.SetStringValue("ПРОСЕК (ЗАКЉ. ОЦЕНЕ):", "PROSEK (ZAKLJ. OCENE):", "ПРОСЈЕК (ЗАКЉ. ОЦЈЕНЕ):"), new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(590, 1030));
            e.Graphics.DrawString(Helper.AddZeros(Helper.CalculateAvg(gradesFinal).ToString()), new Font("Arial", 10, FontStyle.Bold), Brushes.DarkRed, new PointF(745, 1027));

            //Legend
            e.Graphics.FillRectangle(Brushes.Red, new Rectangle(590, 1050, 20, 20));
            // With the red key above, these match GetGradeColor: red for type 1, blue for 2 and
            // black for 3, beside the legend's three labels.
            e.Graphics.FillRectangle(Brushes.Blue, new Rectangle(590, 1075, 20, 20));
            e.Graphics.FillRectangle(Brushes.Black, new Rectangle(590, 1100, 20, 20));

            e.Graphics.DrawString(Helper.SetStringValue("ПИСМЕНИ ЗАДАТАК", "PISMENI ZADATAK", "ПИСМЕНИ ЗАДАТАК"), new Font("Arial", 10), Brushes.Black, new PointF(610, 1050));
            e.Graphics.DrawString(Helper.SetStringValue("КОНТРОЛНИ ЗАДАТАК", "KONTROLNI ZADATAK", "КОНТРОЛНИ ЗАДАТАК"), new Font("Arial", 10), Brushes.Black, new PointF(610, 1075));
            e.Graphics.DrawString(Helper.SetStringValue("ОСТАЛО", "OSTALO", "ОСТАЛО"), new Font("Arial", 10), Brushes.Black, new PointF(610, 1100));

            //Absences
            e.Graphics.DrawString(Helper.SetStringValue("ОПРАВДАНИ: ", "OPRAVDANI: ", "ОПРАВДАНИ: ") + DBSelect.GetNumberOfAbsent(studentJMBG, term, true, dbConnection.GetConnection()).ToString(), new Font("Arial", 10), Brushes.Black, new PointF(50, 990));
            // Both absence counts come from the same lookup, with true for the count above and
            // false for this one.
            e.Graphics.DrawString(Helper.SetStringValue("НЕОПРАВДАНИ: ", "NEOPRAVDANI: ", "НЕОПРАВДАНИ: ") + DBSelect.GetNumberOfAbsent(studentJMBG, term, false, dbConnection.GetConnection()).ToString(), new Font("Arial", 10), Brushes.Black, new PointF(50, 1010));

            //Behaviour
            e.Graphics.DrawString(Helper.SetStringValue("ВЛАДАЊЕ", "VLADANJE", "ВЛАДАЊЕ"), new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(50, 1040));
            e.Graphics.DrawLine(new Pen(Brushes.Black), new System.Drawing.Point(50, 1060), new System.Drawing.Point(230, 1060));
            // The behaviour grade is looked up with the term's end code, "2" or "4", passed as a
            // string.
            e.Graphics.DrawString(SetBehaviourGrade(DBSelect.GetBehaviourGrade(studentJMBG, GetSemester(term, true), dbConnection.GetConnection())), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(60, 1065));

            if (IniFileMethods.GetValue("Jezik", "IniSkola.ini").Equals("2"))
            {
                string t = string.Empty;
                if (term == 1)
                {
                    t = "I";
                }
                else
                {
                    t = "III";
                }

                e.Graphics.DrawString(Helper.SetStringValue("ТРОМЕСЕЧЈЕ ", "TROMESEČJE ", t + " КЛАСИФ. ПЕРИОД: "), new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(50, 1090));
                e.Graphics.DrawLine(new Pen(Brushes.Black), new System.Drawing.Point(50, 1110), new System.Drawing.Point(230, 1110));
                e.Graphics.DrawString(SetBehaviourGrade(DBSelect.GetBehaviourGrade(studentJMBG, GetSemester(term, false), dbConnection.GetConnection())), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(60, 1115));
            }
        }

        /// <summary>
        /// Measures, without drawing, the y a subject's row would reach if it started at
        /// currentPositionY, and accepts it only when that stays below 1000. A numeric row reserves
        /// 100: at 880 it reaches 980 and fits, while at 900 it reaches 1000 and is refused.
        /// </summary>
        private bool canFit(int subjectId, int currentPositionY, int term, bool descriptiveSubject)
        {
            int firstSemester;
            int secondSemester;

            // Term 1 uses semesters 1 and 2 and other terms use 3 and 4, the same split
            // printSection reads.
            if (term == 1)
            {
                firstSemester = 1;
                secondSemester = 2;
            }
            else
            {
                firstSemester = 3;
                secondSemester = 4;
            }

            // Descriptive example: from 150, two short descriptions under the first code, one of
            // 150 characters under the second and none concluded give 150 + 20 + 30 + 20 + 30 + 20
            // + 0 + 20 = 290, which fits.
            if (descriptiveSubject)
            {
                currentPositionY += 20;

                foreach (StudentGrade grade in DBSelect.GetStudentGradesWithoutConcluded(studentJMBG, subjectId.ToString(), firstSemester, dbConnection.GetConnection()))
                {
                    currentPositionY += descriptionHeight(grade);
                }
                currentPositionY += 20;

                foreach (StudentGrade grade in DBSelect.GetStudentGradesWithoutConcluded(studentJMBG, subjectId.ToString(), secondSemester, dbConnection.GetConnection()))
                {
                    currentPositionY += descriptionHeight(grade);
                }
                currentPositionY += 20;

                foreach (StudentGrade grade in DBSelect.GetStudentGrades(studentJMBG, subjectId.ToString(), dbConnection.GetConnection()))
                {
                    if (grade.IsConcluded())
                    {
                        currentPositionY += descriptionHeight(grade);
                    }
                }
                currentPositionY += 20;

            }
            else
            {
                // 100 is more than the 60 printSection actually uses for a numeric row, so a
                // numeric row is never drawn past 960.
                currentPositionY += 100;
            }

            if (currentPositionY < 1000)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The height canFit and printSection give a grade's description: 15, 30 or 45 for up to
        /// 100, up to 200 or over 200 characters.
        /// </summary>
        private int descriptionHeight(StudentGrade grade)
        {
            // The description is looked up by the grade's value, so two grades with the same value
            // get the same height.
            int length = DBSelect.GetGradeDescription(grade.GetGrade().ToString(), dbConnection.GetConnection()).Length;
            if (length <= 100)
            {
                return 15;
            }
            else if (length <= 200)
            {
                return 30;
            }
            else
            {
                return 45;
            }
        }

        private bool printGradeInMoreLines(StudentGrade grade, PrintPageEventArgs e, int positionY)
        {
            // The appended space makes the searches from index 100 and 200 find a space even when
            // the text has none after those points, since its last character then lies past them.
            string description = DBSelect.GetGradeDescription(grade.GetGrade().ToString(), dbConnection.GetConnection()) + " ";

            e.Graphics.DrawString(grade.GetDate().ToShortDateString(), new Font("Arial", 8, FontStyle.Regular), GetGradeColor(grade.GetGradeType()), new PointF(60, positionY));
            if (description.Length <= 100)
            {
                e.Graphics.DrawString(description, new Font("Arial", 8, FontStyle.Regular), GetGradeColor(grade.GetGradeType()), new PointF(115, positionY));
                return false;
            }
            else if (description.Length > 100 && description.Length <= 200)
            {
                // Example: a 150-character description becomes 151 characters; if its first space
                // from index 100 is at 104, the first line holds characters 0 to 103 and the
                // second line the rest, starting with that space.
                e.Graphics.DrawString(description.Substring(0, description.IndexOf(" ", 100)), new Font("Arial", 8, FontStyle.Regular), GetGradeColor(grade.GetGradeType()), new PointF(115, positionY));
                e.Graphics.DrawString(description.Substring(description.IndexOf(" ", 100)), new Font("Arial", 8, FontStyle.Regular), GetGradeColor(grade.GetGradeType()), new PointF(115, positionY + 15));
                return true;
            }
            else
            {
                e.Graphics.DrawString(description.Substring(0, description.IndexOf(" ", 100)), new Font("Arial", 8, FontStyle.Regular), GetGradeColor(grade.GetGradeType()), new PointF(115, positionY));
                e.Graphics.DrawString(description.Substring(description.IndexOf(" ", 100), description.IndexOf(" ", 200) - description.IndexOf(" ", 100)), new Font("Arial", 8, FontStyle.Regular), GetGradeColor(grade.GetGradeType()), new PointF(115, positionY + 15));
                e.Graphics.DrawString(description.Substring(description.IndexOf(" ", 200)), new Font("Arial", 8, FontStyle.Regular), GetGradeColor(grade.GetGradeType()), new PointF(115, positionY + 30));
                return true;
            }
        }

        //Move up preview window
        private void btnScrollUp_Click(object sender, EventArgs e)
        {
            // Rebuilds the preview one page earlier; page 0 is the lower bound, so the button does
            // nothing there.
            if (showPage > 0)
            {
                showPage--;
                reportViewer.Hide();
                reportViewerPanel.Controls.Remove(reportViewer);
                setupReport(showPage);
                reportViewer.Visible = true;
            }
        }

        //Move down preview window
        private void btnScrollDown_Click(object sender, EventArgs e)
        {
            // Once a rendering has finished, pageNumber holds the last page's number, so showPage
            // stops at the last zero-based index; with 3 pages it can reach 2.
            if (showPage < pageNumber - 1)
            {
                showPage++;
                reportViewer.Hide();
                reportViewerPanel.Controls.Remove(reportViewer);
                setupReport(showPage);
                reportViewer.Visible = true;
            }
        }

        /// <summary>
        /// Form.Dispose also disposes the controls in Controls; components holds only designer
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: texts and positions come from the form's resources, PrintPage is
        /// wired to the page handler, and the preview starts at zoom 0.79 without auto zoom.
        /// setupReport later replaces this preview control and sets OriginAtMargins to false.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStudentGradesPrint));
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.reportViewer = new System.Windows.Forms.PrintPreviewControl();
            this.btnScrollDown = new System.Windows.Forms.Button();
            this.btnScrollUp = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.reportViewerPanel = new System.Windows.Forms.Panel();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.lblPage = new System.Windows.Forms.Label();
            this.lblPageNumber = new System.Windows.Forms.Label();
            this.lblNumberOfPages = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.reportViewerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // printDocument
            // 
            this.printDocument.OriginAtMargins = true;
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // reportViewer
            // 
            resources.ApplyResources(this.reportViewer, "reportViewer");
            this.reportViewer.AutoZoom = false;
            this.reportViewer.Document = this.printDocument;
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Zoom = 0.79D;
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnScrollDown, "btnScrollDown");
            this.btnScrollDown.Image = global::Nastavnicki.Properties.Resources.btnScrollDown;
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.UseVisualStyleBackColor = true;
            this.btnScrollDown.Click += new System.EventHandler(this.btnScrollDown_Click);
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnScrollUp, "btnScrollUp");
            this.btnScrollUp.Image = global::Nastavnicki.Properties.Resources.btnScrollUp;
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.UseVisualStyleBackColor = true;
            this.btnScrollUp.Click += new System.EventHandler(this.btnScrollUp_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Image = global::Nastavnicki.Properties.Resources.btnExit;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // reportViewerPanel
            // 
            this.reportViewerPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.reportViewerPanel.Controls.Add(this.reportViewer);
            resources.ApplyResources(this.reportViewerPanel, "reportViewerPanel");
            this.reportViewerPanel.Name = "reportViewerPanel";
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // lblPage
            // 
            resources.ApplyResources(this.lblPage, "lblPage");
            this.lblPage.Name = "lblPage";
            // 
            // lblPageNumber
            // 
            resources.ApplyResources(this.lblPageNumber, "lblPageNumber");
            this.lblPageNumber.Name = "lblPageNumber";
            // 
            // lblNumberOfPages
            // 
            resources.ApplyResources(this.lblNumberOfPages, "lblNumberOfPages");
            this.lblNumberOfPages.Name = "lblNumberOfPages";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // FormStudentGradesPrint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblNumberOfPages);
            this.Controls.Add(this.lblPageNumber);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.reportViewerPanel);
            this.Controls.Add(this.btnScrollDown);
            this.Controls.Add(this.btnScrollUp);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormStudentGradesPrint";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.reportViewerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

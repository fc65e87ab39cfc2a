/*
 * Builds and prints a one-page statistics report for one school class from a MySQL database:
 * per-subject student counts, grade distributions, pass, fail and unassessed percentages, and
 * averages. The constructor fills the class list and prepares an empty preview. goButton_Click
 * collects the class's distinct averaged subjects through getSubjects, builds one Subject object
 * per subject, and only then shows the preview. Showing the preview runs printDocument_PrintPage,
 * which reads the shared fields numberOfSubjects and allSubjectsComplete, so those must be filled
 * first. Zoom changes and new queries both replace the preview control through setupReport, so the
 * page is drawn again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Statistika.Classes;

namespace Statistika {
  public partial class classStatForm3 : Form {
    private MySqlConnection conn = null;
    private string pin;
    private bool isTeachersPin;
    /// <summary>
    /// Count of valid leading entries in subjects and allSubjectsComplete. getSubjects sets it, and
    /// printDocument_PrintPage uses it as the number of table rows.
    /// </summary>
    private int numberOfSubjects;
    private int numberOfSubjectAvgs;
    private decimal classAvg;
    private decimal classSum;
    /// <summary>
    /// Subject ids in report order; replaced by the array that getSubjects returns.
    /// </summary>
    private int[] subjects = new int[30];
    /// <summary>
    /// Subject objects at the same indexes as subjects. Entries past numberOfSubjects may be left
    /// over from an earlier query and are not read.
    /// </summary>
    private Subject[] allSubjectsComplete = new Subject[60];
    /// <summary>
    /// Stays empty if the school-year table has no rows; printed in the report heading.
    /// </summary>
    private string schoolYear = "";

    /// <summary>
    /// The connection is shared with the welcome form opened on exit, and it must already be open,
    /// since queries run here without opening it. InitializeComponent must run first because
    /// fillComboBoxes and setupReport use the designer's controls.
    /// </summary>
    public classStatForm3(MySqlConnection conn, string pin, bool isTeachersPin) {
      this.conn = conn;
      this.isTeachersPin = isTeachersPin;
      this.pin = pin;

      InitializeComponent();
      fillComboBoxes();
      Helper.setHalfTerm(firstRadioButton, secondRadioButton);
      setupReport();
      setSchoolYear();
    }

    /// <summary>
    /// Runs after the form has closed and reopens the welcome form with the same connection and
    /// pin, so the session continues.
    /// </summary>
    private void exitForm(object sender, FormClosedEventArgs e) {
      this.Hide();
      welcomeForm welcomeform = new welcomeForm(conn, pin, isTeachersPin);
      welcomeform.Show();
    }

    /// <summary>
    /// Same hand-off as exitForm, but this form is only hidden, not closed.
    /// </summary>
    private void backButton_Click(object sender, EventArgs e) {
      this.Hide();
      welcomeForm welcomeform = new welcomeForm(conn, pin, isTeachersPin);
      welcomeform.Show();
    }

    private void setSchoolYear() {
      // With several rows, the last one read wins.
      MySqlCommand command = new MySqlCommand("select skolska_god from skolska_godina", conn);
      MySqlDataReader dataRd = command.ExecuteReader();
      while (dataRd.Read()) {
        schoolYear = dataRd.GetString(0);
      }

      dataRd.Close();
    }

    /// <summary>
    /// Builds the third heading line from the half-year and grade-type choices. Any grade type
    /// other than fgRadioButton gets the current-grades wording, and that includes the blank
    /// report.
    /// </summary>
    private string getTitle() {
      string title = "";
      if (firstRadioButton.Checked) {
        title += "Прво полугодиште - ";
      }
      else {
        title += "Друго полугодиште - ";
      }

      if (fgRadioButton.Checked) {
        title += "Закључне оцене";
      }
      else {
        title += "Тренутне оцене";
      }

      return title;
    }

    /// <summary>
    /// Each item has the form "grade-index surname name", e.g. "3-2 Surname Name". getSubjects and
    /// printDocument_PrintPage parse the class back out of this text, so the format must stay in
    /// step with them.
    /// </summary>
    private void fillComboBoxes() {
      // A teacher's pin limits the list to classes linked to the teacher with that pin. The first
      // one is preselected and the box locked, so the teacher can report only on it.
      if (isTeachersPin) {
        MySqlCommand classesCmd = new MySqlCommand("select razred,indeks,prezime,ime from odeljenje o,nastavnik n where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK and pin=@pin order by razred,indeks", conn);
        classesCmd.Parameters.AddWithValue("@pin", pin);
        MySqlDataReader classesRd = classesCmd.ExecuteReader();
        while (classesRd.Read()) {
          classComboBox.Items.Add(classesRd.GetString(0) + "-" + classesRd.GetString(1) + " " + classesRd.GetString(2) + " " + classesRd.GetString(3));
        }

        classComboBox.SelectedIndex = 0;
        classComboBox.Enabled = false;
        this.Text = this.Text + "   " + classComboBox.Text;
        classesRd.Close();
      }
      else {
        // Other users see every class and must pick one before goButton_Click does anything.
        MySqlCommand classesCmd = new MySqlCommand("select razred,indeks,prezime,ime from odeljenje o,nastavnik n where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK order by razred,indeks", conn);
        MySqlDataReader classesRd = classesCmd.ExecuteReader();
        while (classesRd.Read()) {
          classComboBox.Items.Add(classesRd.GetString(0) + "-" + classesRd.GetString(1) + " " + classesRd.GetString(2) + " " + classesRd.GetString(3));
        }

        classesRd.Close();
      }
    }

    /// <summary>
    /// Returns subject ids in first-seen order. Students come in database order, and each student's
    /// subjects come sorted by rp.redosled, so a subject takes the position where the first student
    /// who has it places it. Also sets numberOfSubjects as a side effect.
    /// </summary>
    private int[] getSubjects() {
      int[] subjects = new int[40];
      string[] students = new string[60];
      numberOfSubjects = 0;
      int numberOfStudents = 0;

      MySqlCommand command = new MySqlCommand("select u.jmbg_ucenik from ucenik u, odeljenje o where o.razred = @razred and o.indeks = @indeks and o.id_odeljenja = u.id_odeljenja ", conn);
      // For "3-2 Surname Name", the grade is the text before the dash, "3", and the index is the
      // text between the dash and the first space, "2".
      command.Parameters.AddWithValue("@razred", classComboBox.Text.Substring(0, classComboBox.Text.IndexOf("-")));
      command.Parameters.AddWithValue("@indeks", classComboBox.Text.Substring(classComboBox.Text.IndexOf("-") + 1, classComboBox.Text.IndexOf(" ") - classComboBox.Text.IndexOf("-") - 1));
      MySqlDataReader reader = command.ExecuteReader();
      // Student ids are gathered first and the reader is closed before the per-student queries,
      // since the same connection runs each later command.
      while (reader.Read()) {
        students[numberOfStudents] = reader.GetString(0);
        numberOfStudents++;
      }

      reader.Close();
      for (int i = 0; i < numberOfStudents; i++) {
        // Takes only subjects whose razred_predmet row has prosek = 1 and matches the student's
        // profile, work mode and class grade.
        command = new MySqlCommand("select distinct d.id_predmeta from dnevnik d, razred_predmet rp,ucenik u, odeljenje o where d.jmbg_ucenik=@jmbg and u.jmbg_ucenik = d.jmbg_ucenik and rp.id_predmeta=d.id_predmeta and rp.sifra_obr_prof = u.sifra_obr_prof and rp.sifra_pod_rada = u.sifra_pod_rada and o.id_odeljenja=u.id_odeljenja and o.razred=rp.razred and rp.prosek = 1 order by rp.redosled", conn);
        command.Parameters.AddWithValue("@jmbg", students[i]);
        reader = command.ExecuteReader();

        while (reader.Read()) {
          // Duplicates across students are skipped, so each subject gets one row however many
          // students take it.
          if (!Helper.ContainsInArray(reader.GetInt32(0), subjects, numberOfSubjects)) {
            subjects[numberOfSubjects] = reader.GetInt32(0);
            numberOfSubjects++;
          }
        }

        reader.Close();
      }

      return subjects;
    }

    /// <summary>
    /// Does nothing until a class is selected. The old preview is removed and a fresh one built
    /// before the data is gathered, so the preview redraws from the new data instead of showing a
    /// cached page.
    /// </summary>
    private void goButton_Click(object sender, EventArgs e) {
      if (classComboBox.Text != "") {
        printPreview.Hide();
        cmbZoom.Visible = false;
        zoomLabel.Visible = false;
        printButton.Visible = false;
        panel1.Controls.Remove(printPreview);
        setupReport();
        classSum = 0;
        numberOfSubjectAvgs = 0;

        subjects = getSubjects();

        for (int i = 0; i < numberOfSubjects; i++) {
          // Each Subject is built from the selected class text, grade type and half-year flag. Its
          // grade counts and student count feed the printed rows.
          Subject s = new Subject(subjects[i], conn, classComboBox.Text, Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, tgRadioButton.Checked), firstRadioButton.Checked);
          allSubjectsComplete[i] = s;

          if (s.getAverage() != 0) {
            classSum += s.getAverage();
            numberOfSubjectAvgs++;
          }
        }

        if (numberOfSubjectAvgs > 0)
          classAvg = decimal.Round(classSum / numberOfSubjectAvgs, 2);
        else
          classAvg = decimal.Round(0, 2);

        // The preview and its controls are shown only now, after allSubjectsComplete is filled,
        // because drawing the preview calls printDocument_PrintPage.
        printButton.Show();
        printPreview.Visible = true;
        cmbZoom.Visible = true;
        zoomLabel.Visible = true;
      }
    }

    /// <summary>
    /// Creates a new preview control for printDocument and adds it to panel1; callers remove the
    /// previous one first. The zoom comes from cmbZoom's text: "150 %" gives 1.5, while no choice
    /// or "Цела страна" gives 0.57.
    /// </summary>
    private void setupReport() {
      printPreview = new PrintPreviewControl();
      printPreview.Document = printDocument;
      printPreview.Dock = DockStyle.Fill;
      printDocument.OriginAtMargins = false;
      // Mono's preview control keeps a document's earlier preview controller and then shows no
      // page; a fresh controller lets each new preview draw.
      printDocument.PrintController = new StandardPrintController();
      printPreview.Visible = false;

      if (cmbZoom.Text == "50 %") printPreview.Zoom = 0.5;
      else if (cmbZoom.Text == "100 %") printPreview.Zoom = 1;
      else if (cmbZoom.Text == "150 %") printPreview.Zoom = 1.5;
      else if (cmbZoom.Text == "200 %") printPreview.Zoom = 2;
      else printPreview.Zoom = 0.57;

      panel1.Controls.Add(printPreview);
    }

    /// <summary>
    /// Roman-numeral half-year text for the main heading.
    /// </summary>
    private string getTerm() {
      if (firstRadioButton.Checked) return "I(ПРВОГ)";
      return "II(ДРУГОГ)";
    }

    /// <summary>
    /// Printing happens only when the user confirms the dialog. Helper.PrintAsPreviewed then prints
    /// the same document used for the preview.
    /// </summary>
    private void printButton_Click(object sender, EventArgs e) {
      printStatisticsDialog.Document = printDocument;
      DialogResult result = printStatisticsDialog.ShowDialog();
      if (result == DialogResult.OK) {
        Helper.PrintAsPreviewed(printDocument);
      }
    }

    /// <summary>
    /// Draws the whole report on one page, as HasMorePages is never set. Section 1 draws only an
    /// empty grid. Section 2 has one row per subject at y = 350 + 30 * i, plus a totals row below.
    /// Column j of its twelve 50-wide columns starts at x = 184 + 50 * j, and values are drawn 10
    /// points to the right.
    /// </summary>
    private void printDocument_PrintPage(object sender, PrintPageEventArgs e) {
      int totalNumberOfPositiveStudents = 0,
        totalNumberOfInsufficientStudents = 0,
          totalNumberOfUngradedStudents = 0;
      decimal positiveStudents = 0,
        insufficientStudents = 0,
        ungradedStudents = 0,
        tempAvg = 0,
        subjectSum = 0;

      int subjectsWithStudents = 0;

      // Sums of grade counts over all subjects, indexed like the grade columns: index 2 is the
      // leftmost grade column and index 5 the rightmost. Indexes 0 and 1 stay zero.
      int[] statTotal = new int[6];
      e.Graphics.DrawString("СТАТИСТИЧКИ ПОДАЦИ НА КРАЈУ " + getTerm() + " ПОЛУГОДИШТА ШКОЛСКЕ " + schoolYear, new Font("Arial", 11, FontStyle.Bold), Brushes.Black, new PointF(90, 50));
      // Splits the class text at its first space, so "3-2 Surname Name" prints class "3-2" and
      // head teacher " Surname Name".
      e.Graphics.DrawString("ОДЕЉЕЊЕ " + classComboBox.Text.Substring(0, classComboBox.Text.IndexOf(" ")) + " , ОДЕЉЕНСКИ СТАРЕШИНА " + classComboBox.Text.Substring(classComboBox.Text.IndexOf(" ")), new Font("Arial", 11, FontStyle.Bold), Brushes.Black, new PointF(140, 70));

      e.Graphics.DrawString(getTitle(), new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new Point(260, 90));

      e.Graphics.DrawString("1.КРЕТАЊЕ УЧЕНИКА У ТОКУ ШКОЛСКЕ ГОДИНЕ", new Font("Arial", 11, FontStyle.Bold), Brushes.Black, new PointF(40, 130));

      // Four header cells 186 wide, each spanning three 62-wide cells of the rows below.
      for (int i = 0; i < 4; i++) {
        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 40 + 186 * i, 160, 186, 30);

        switch (i) {
          case 0:
            e.Graphics.DrawString("Уписано на почетку", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(65 + 186 * i, 160));
            e.Graphics.DrawString("школске године", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(75 + 186 * i, 175));
            break;
          case 1:
            e.Graphics.DrawString("Уписано у току", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(75 + 186 * i, 160));
            e.Graphics.DrawString("школске године", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(75 + 186 * i, 175));
            break;
          case 2:
            e.Graphics.DrawString("Отишло у току", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(75 + 186 * i, 160));
            e.Graphics.DrawString("школске године", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(75 + 186 * i, 175));
            break;
          case 3:
            e.Graphics.DrawString("Стање на крају", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(75 + 186 * i, 160));
            e.Graphics.DrawString("школске године", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(75 + 186 * i, 175));
            break;
        }
      }

      // Two rows of twelve cells. The first row labels each header's three cells М, Ж and Свега;
      // the second is left blank.
      for (int i = 0; i < 2; i++) {
        for (int j = 0; j < 12; j++) {
          e.Graphics.DrawRectangle(new Pen(Brushes.Black), 40 + 62 * j, 190 + 30 * i, 62, 30);

          if (i == 0) {
            switch (j) {
              case 0:
              case 3:
              case 6:
              case 9:
                e.Graphics.DrawString("М", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(60 + 62 * j, 195 + 30 * i));
                break;
              case 1:
              case 4:
              case 7:
              case 10:
                e.Graphics.DrawString("Ж", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(60 + 62 * j, 195 + 30 * i));
                break;
              case 2:
              case 5:
              case 8:
              case 11:
                e.Graphics.DrawString("Свега", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(50 + 62 * j, 195 + 30 * i));
                break;
            }
          }
        }
      }

      e.Graphics.DrawString("2.УСПЕХ УЧЕНИКА", new Font("Arial", 11, FontStyle.Bold), Brushes.Black, new PointF(40, 280));

      e.Graphics.DrawRectangle(new Pen(Brushes.Black), 40, 310, 144, 40);

      e.Graphics.DrawString("ПРЕДМЕТИ", new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(80, 320));

      // Columns 5 to 10 pair up under a 100-wide top cell (positive, insufficient, unassessed),
      // and each pair splits into a count cell and a percent cell. The other columns are
      // full-height single cells.
      for (int i = 0; i < 12; i++) {
        if (i > 4 && i < 11) {
          if (i == 5 || i == 7 || i == 9)
            e.Graphics.DrawRectangle(new Pen(Brushes.Black), 184 + i * 50, 310, 100, 20);

          e.Graphics.DrawRectangle(new Pen(Brushes.Black), 184 + i * 50, 330, 50, 20);
        }
        else
          e.Graphics.DrawRectangle(new Pen(Brushes.Black), 184 + i * 50, 310, 50, 40);

        switch (i) {
          case 0:
            e.Graphics.DrawString("БРОЈ", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(194 + i * 50, 315));
            e.Graphics.DrawString("УЧЕНИКА", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(189 + i * 50, 330));
            break;
          case 1:
            e.Graphics.DrawString("ОДЛИЧНИ", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(184 + i * 50, 325));
            break;
          case 2:
            e.Graphics.DrawString("ВРЛО", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(194 + i * 50, 315));
            e.Graphics.DrawString("ДОБРИ", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(189 + i * 50, 330));
            break;
          case 3:
            e.Graphics.DrawString("ДОБРИ", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(189 + i * 50, 325));
            break;
          case 4:
            e.Graphics.DrawString("ДОВОЉНИ", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(184 + i * 50, 325));
            break;
          case 5:
            e.Graphics.DrawString("СВЕГА", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(214 + i * 50, 310));
            e.Graphics.DrawString("ПОЗИТИВНИХ", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(209 + i * 50, 320));
            e.Graphics.DrawString("БРОЈ", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(194 + i * 50, 335));
            break;
          case 6:
            e.Graphics.DrawString("%", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(199 + i * 50, 335));
            break;
          case 7:
            e.Graphics.DrawString("НЕДОВОЉНИ", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(209 + i * 50, 315));
            e.Graphics.DrawString("БРОЈ", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(194 + i * 50, 335));
            break;
          case 8:
            e.Graphics.DrawString("%", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(199 + i * 50, 335));
            break;
          case 9:
            e.Graphics.DrawString("НЕОЦЕЊЕНИ", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(209 + i * 50, 315));
            e.Graphics.DrawString("БРОЈ", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(194 + i * 50, 335));
            break;
          case 10:
            e.Graphics.DrawString("%", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(199 + i * 50, 335));
            break;
          case 11:
            e.Graphics.DrawString("СРЕДЊА", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(189 + i * 50, 315));
            e.Graphics.DrawString("ОЦЕНА", new Font("Arial", 6, FontStyle.Bold), Brushes.Black, new PointF(189 + i * 50, 330));
            break;
        }
      }

      // Per-subject counters are reset at the start of each row, while subjectSum and
      // subjectsWithStudents carry across rows for the totals.
      for (int i = 0; i < numberOfSubjects; i++) {
        positiveStudents = 0;
        totalNumberOfPositiveStudents = 0;
        totalNumberOfInsufficientStudents = 0;
        insufficientStudents = 0;
        ungradedStudents = 0;
        tempAvg = 0;
        totalNumberOfUngradedStudents = 0;

        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 40, 350 + i * 30, 144, 30);
        e.Graphics.DrawString((i + 1).ToString() + ". " + Helper.cutString(allSubjectsComplete[i].getName(), 14), new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(40, 350 + i * 30));

        for (int j = 0; j < 12; j++) {
          e.Graphics.DrawRectangle(new Pen(Brushes.Black), 184 + j * 50, 350 + i * 30, 50, 30);
          // The student count goes in column 0, even on a blank report.
          e.Graphics.DrawString(allSubjectsComplete[i].getNumberOfStudents().ToString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(194, 355 + i * 30));

          if (!blankoRadioButton.Checked) {
            // With k = 2..5 this prints getGradeStats()[7 - k], so index 5 lands in column 1 (x =
            // 244) and index 2 in column 4 (x = 394), matching the header order from ОДЛИЧНИ to
            // ДОВОЉНИ.
            for (int k = 2; k < 6; k++) {
              e.Graphics.DrawString(allSubjectsComplete[i].getGradeStats()[7 - k].ToString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(194 + 50 * (k - 1), 355 + i * 30));
            }
          }
        }

        if (!blankoRadioButton.Checked) {
          for (int j = 2; j < 6; j++) {
            // Uses the same index mapping as the row cells, so statTotal[2] collects index 5
            // across subjects and prints under column 1.
            statTotal[j] = statTotal[j] + allSubjectsComplete[i].getGradeStats()[7 - j];
          }

          // Index 1 holds the grade 1 count and index 0 the unassessed count. The "positive"
          // column therefore sums grades 2 to 5. The labels are read from the header layout and
          // the column positions.
          totalNumberOfPositiveStudents = allSubjectsComplete[i].getGradeStats()[2] + allSubjectsComplete[i].getGradeStats()[3] +
                                          allSubjectsComplete[i].getGradeStats()[4] + allSubjectsComplete[i].getGradeStats()[5];
          totalNumberOfInsufficientStudents = allSubjectsComplete[i].getGradeStats()[1];
          totalNumberOfUngradedStudents = allSubjectsComplete[i].getGradeStats()[0];

          // A subject with no students prints 0 for all three percentages instead of dividing by
          // zero.
          if (allSubjectsComplete[i].getNumberOfStudents() == 0) {
            positiveStudents = decimal.Round(0, 2);
            insufficientStudents = decimal.Round(0, 2);
            ungradedStudents = decimal.Round(0, 2);
          }
          else {
            // Example: 7 positive out of 30 students gives 100 * 7 / 30 = 23.333..., rounded to
            // 23.33.
            positiveStudents = decimal.Round(100 * (decimal)totalNumberOfPositiveStudents / allSubjectsComplete[i].getNumberOfStudents(), 2);
            insufficientStudents = decimal.Round(100 * (decimal)totalNumberOfInsufficientStudents / allSubjectsComplete[i].getNumberOfStudents(), 2);
            ungradedStudents = decimal.Round(100 * (decimal)totalNumberOfUngradedStudents / allSubjectsComplete[i].getNumberOfStudents(), 2);
          }

          e.Graphics.DrawString(totalNumberOfPositiveStudents.ToString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(444, 355 + i * 30));
          e.Graphics.DrawString(totalNumberOfInsufficientStudents.ToString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(544, 355 + i * 30));
          e.Graphics.DrawString(totalNumberOfUngradedStudents.ToString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(644, 355 + i * 30));

          e.Graphics.DrawString(positiveStudents.ToString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(494, 355 + i * 30));
          e.Graphics.DrawString(insufficientStudents.ToString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(594, 355 + i * 30));
          e.Graphics.DrawString(ungradedStudents.ToString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(694, 355 + i * 30));

          // The average covers only graded students, so unassessed students are left out of both
          // the sum and the divisor. A subject with no graded students gets 0 and does not count
          // toward the overall average.
          if ((allSubjectsComplete[i].getGradeStats()[1] > 0 || allSubjectsComplete[i].getGradeStats()[2] > 0 || allSubjectsComplete[i].getGradeStats()[3] > 0 ||
                                                                allSubjectsComplete[i].getGradeStats()[4] > 0 || allSubjectsComplete[i].getGradeStats()[5] > 0) && (totalNumberOfPositiveStudents + totalNumberOfInsufficientStudents > 0)) {

            // Example: counts 1, 2, 3, 2, 2 for grades 1 to 5 give (1 + 4 + 9 + 8 + 10) / 10 =
            // 3.2.
            tempAvg = (decimal)(allSubjectsComplete[i].getGradeStats()[1] + allSubjectsComplete[i].getGradeStats()[2] * 2 + allSubjectsComplete[i].getGradeStats()[3] * 3 +
                                allSubjectsComplete[i].getGradeStats()[4] * 4 + allSubjectsComplete[i].getGradeStats()[5] * 5) / (totalNumberOfPositiveStudents + totalNumberOfInsufficientStudents);

            subjectSum = subjectSum + tempAvg;
            subjectsWithStudents++;
          }
          else {
            tempAvg = 0;
          }

          // The average is rounded to two places and passed through Helper.addZeros before it is
          // drawn in column 11.
          e.Graphics.DrawString(Helper.addZeros(decimal.Round(tempAvg, 2).ToString()), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(744, 355 + i * 30));
        }
      }

      e.Graphics.DrawRectangle(new Pen(Brushes.Black), 40, 350 + numberOfSubjects * 30, 144, 30);
      e.Graphics.DrawString("Укупно", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new PointF(40, 350 + numberOfSubjects * 30));
      decimal total;
      // The overall average is the plain mean of the subject averages, not weighted by students:
      // subjects at 3.2 and 4.0 give 3.6.
      if (subjectsWithStudents > 0)
        total = subjectSum / subjectsWithStudents;
      else
        total = 0;

      // The totals row fills only the four grade columns and the average cell; the other cells
      // stay empty.
      for (int i = 0; i < 12; i++) {
        e.Graphics.DrawRectangle(new Pen(Brushes.Black), 184 + i * 50, 350 + numberOfSubjects * 30, 50, 30);

        for (int j = 2; j < 6; j++) {
          if (!blankoRadioButton.Checked) {
            e.Graphics.DrawString(statTotal[j].ToString(), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(194 + 50 * (j - 1), 355 + numberOfSubjects * 30));
          }
        }
      }

      if (!blankoRadioButton.Checked) {
        e.Graphics.DrawString(Helper.addZeros(decimal.Round(total, 2).ToString()), new Font("Arial", 10, FontStyle.Regular), Brushes.Black, new PointF(744, 355 + numberOfSubjects * 30));
      }
    }

    /// <summary>
    /// Rebuilds the preview at the newly chosen zoom. setupReport reads cmbZoom.Text, so the new
    /// control shows the selected scale and redraws the page from the current data.
    /// </summary>
    private void zooming(object sender, EventArgs e) {
      printPreview.Hide();
      panel1.Controls.Remove(printPreview);

      setupReport();

      printPreview.Visible = true;

      printButton.Focus();
    }
  }
}

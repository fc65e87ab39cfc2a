/*
 * A Windows Forms screen that compares, class by class, the average grade a chosen teacher's
 * pupils have in one chosen subject, shown as a table and a bar chart that can be printed. The
 * constructor fills the generation list. Choosing a generation runs fillTeachersComboBox, and
 * choosing a teacher runs fillSubjectsComboBox, so the three combo boxes are filled in that order.
 * goButton_Click turns the teacher's name and the subject into a JMBG and an id, lists the
 * matching classes, and builds a Subject for each class to get its name and average. The fields
 * numberOfClasses, classes, subjects and allAvgs are written by goButton_Click and read back by
 * printPage, so printing shows whatever the last Show run produced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Drawing.Printing;
using Statistika.Classes;
namespace Statistika
{
    /// <summary>
    /// All queries run on the connection passed to the constructor, and this form never opens or
    /// closes it; Dispose releases only the designer components.
    /// </summary>
    public class schoolClassCompareByTeacherOneSubject : Form
    {
        private Panel generationClassComparePanel;
        private GroupBox groupBox3;
        private RadioButton secondRadioButton;
        private RadioButton firstRadioButton;
        private GroupBox groupBox2;
        private RadioButton fgRadioButton;
        private RadioButton mgRadioButton;
        private Button backButton;
        private Button goButton;
        private Button printButton;
        private GroupBox groupBox1;
        private ComboBox teacherComboBox;
        private ComboBox subjectComboBox;
        private PictureBox graphBox;
        private DataGridView table;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private PrintDialog printStatisticsDialog;
        private PrintDocument printStatisticsDocument;
        private Label label2;
        private Label label1;
        private Label label3;
        private ComboBox generationComboBox;
        private Label introLabel2;
        private Label introLabel1;
        private Label introLabel;
        /// <summary>
        /// Each method closes its reader before the next command runs, because a MySqlConnection
        /// allows only one open data reader at a time.
        /// </summary>
        private MySqlConnection conn;
        /// <summary>
        /// bar is drawn into graphBox and barPrint onto the printed page; goButton_Click builds
        /// both from the same title and arrays, and they differ only in the last constructor
        /// argument.
        /// </summary>
        private BarChart bar;
        private BarChart barPrint;
        private IContainer components = null;

        /// <summary>
        /// Gives the number of valid leading entries in classes, subjects and allAvgs; the two
        /// class-query methods reset and count it, and the show and print code loop up to it.
        /// </summary>
        int numberOfClasses = 0;
        /// <summary>
        /// Index 0 is the all-generations entry, which other methods detect by comparing text; the
        /// other four are sent as the razred query parameter.
        /// </summary>
        string[] generations = { "Све генерације", "I", "II", "III", "IV" };
        /// <summary>
        /// Holds at most 20 entries; goButton_Click replaces it with the array returned by a class
        /// query, and a 21st returned row would throw IndexOutOfRangeException there.
        /// </summary>
        string[] classes = new string[20];
        /// <summary>
        /// Entries past numberOfClasses keep values from earlier runs, so BarChart also receives
        /// the count.
        /// </summary>
        decimal[] allAvgs = new decimal[20];
        string[] subjects = new string[20];

        /// <summary>
        /// The generation list can only be filled after InitializeComponent has created the combo
        /// box; the teacher list stays empty until a generation is picked.
        /// </summary>
        public schoolClassCompareByTeacherOneSubject(MySqlConnection conn)
        {
            InitializeComponent();
            this.conn = conn;
            fillGenerationComboBox();
            Helper.setHalfTerm(firstRadioButton, secondRadioButton);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Table, chart and print button start hidden and the subject box starts disabled; the
        /// SelectedValueChanged handlers wired here chain generation to teacher to subject.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(schoolClassCompareByTeacherOneSubject));
            this.generationClassComparePanel = new Panel();
            this.introLabel2 = new Label();
            this.introLabel1 = new Label();
            this.introLabel = new Label();
            this.graphBox = new PictureBox();
            this.table = new DataGridView();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.groupBox3 = new GroupBox();
            this.secondRadioButton = new RadioButton();
            this.firstRadioButton = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.fgRadioButton = new RadioButton();
            this.mgRadioButton = new RadioButton();
            this.backButton = new Button();
            this.goButton = new Button();
            this.printButton = new Button();
            this.groupBox1 = new GroupBox();
            this.generationComboBox = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.teacherComboBox = new ComboBox();
            this.subjectComboBox = new ComboBox();
            this.printStatisticsDialog = new PrintDialog();
            this.printStatisticsDocument = new PrintDocument();
            this.generationClassComparePanel.SuspendLayout();
            ((ISupportInitialize)(this.graphBox)).BeginInit();
            ((ISupportInitialize)(this.table)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // generationClassComparePanel
            // 
            this.generationClassComparePanel.AutoScroll = true;
            this.generationClassComparePanel.BackColor = Color.Gainsboro;
            this.generationClassComparePanel.BorderStyle = BorderStyle.Fixed3D;
            this.generationClassComparePanel.Controls.Add(this.introLabel2);
            this.generationClassComparePanel.Controls.Add(this.introLabel1);
            this.generationClassComparePanel.Controls.Add(this.introLabel);
            this.generationClassComparePanel.Controls.Add(this.graphBox);
            this.generationClassComparePanel.Controls.Add(this.table);
            this.generationClassComparePanel.Location = new Point(10, 134);
            this.generationClassComparePanel.Name = "generationClassComparePanel";
            this.generationClassComparePanel.Size = new Size(995, 568);
            this.generationClassComparePanel.TabIndex = 37;
            // 
            // introLabel2
            // 
            this.introLabel2.AutoSize = true;
            this.introLabel2.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.introLabel2.Location = new Point(280, 292);
            this.introLabel2.Name = "introLabel2";
            this.introLabel2.Size = new Size(473, 19);
            this.introLabel2.TabIndex = 31;
            this.introLabel2.Text = "у свим одељењима изабране генерације  у којима предаје";
            // 
            // introLabel1
            // 
            this.introLabel1.AutoSize = true;
            this.introLabel1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.introLabel1.Location = new Point(280, 273);
            this.introLabel1.Name = "introLabel1";
            this.introLabel1.Size = new Size(357, 19);
            this.introLabel1.TabIndex = 30;
            this.introLabel1.Text = "добити средњу оцену за изабрани предмет";
            // 
            // introLabel
            // 
            this.introLabel.AutoSize = true;
            this.introLabel.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.introLabel.Location = new Point(280, 254);
            this.introLabel.Name = "introLabel";
            this.introLabel.Size = new Size(411, 19);
            this.introLabel.TabIndex = 29;
            this.introLabel.Text = "Са овом опцијом можете за изабраног наставника";
            // 
            // graphBox
            // 
            this.graphBox.Location = new Point(122, 278);
            this.graphBox.Name = "graphBox";
            this.graphBox.Size = new Size(722, 229);
            this.graphBox.TabIndex = 7;
            this.graphBox.TabStop = false;
            this.graphBox.Visible = false;
            // 
            // table
            // 
            this.table.AllowUserToAddRows = false;
            this.table.AllowUserToDeleteRows = false;
            this.table.AllowUserToResizeColumns = false;
            this.table.AllowUserToResizeRows = false;
            this.table.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.table.Columns.AddRange(new DataGridViewColumn[] {
            this.Column5,
            this.Column1,
            this.Column2});
            this.table.Location = new Point(276, 58);
            this.table.Name = "table";
            this.table.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.table.RowTemplate.ReadOnly = true;
            this.table.ScrollBars = ScrollBars.Vertical;
            this.table.Size = new Size(415, 158);
            this.table.TabIndex = 6;
            this.table.Visible = false;
            // 
            // Column5
            // 
            dataGridViewCellStyle1.BackColor = Color.FromArgb(128, 255, 255);
            this.Column5.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column5.HeaderText = "Предмет";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 150;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(128, 255, 255);
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.HeaderText = "Разред";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(255, 255, 128);
            this.Column2.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column2.HeaderText = "Просек";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 73;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.secondRadioButton);
            this.groupBox3.Controls.Add(this.firstRadioButton);
            this.groupBox3.Location = new Point(622, 36);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(156, 59);
            this.groupBox3.TabIndex = 45;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Изаберите полугодиште";
            // 
            // secondRadioButton
            // 
            this.secondRadioButton.AutoSize = true;
            this.secondRadioButton.Location = new Point(6, 35);
            this.secondRadioButton.Name = "secondRadioButton";
            this.secondRadioButton.Size = new Size(135, 18);
            this.secondRadioButton.TabIndex = 1;
            this.secondRadioButton.Text = "Друго полугодиште";
            this.secondRadioButton.UseVisualStyleBackColor = true;
            // 
            // firstRadioButton
            // 
            this.firstRadioButton.AutoSize = true;
            this.firstRadioButton.Checked = true;
            this.firstRadioButton.Location = new Point(6, 17);
            this.firstRadioButton.Name = "firstRadioButton";
            this.firstRadioButton.Size = new Size(131, 18);
            this.firstRadioButton.TabIndex = 0;
            this.firstRadioButton.TabStop = true;
            this.firstRadioButton.Text = "Прво полугодиште";
            this.firstRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fgRadioButton);
            this.groupBox2.Controls.Add(this.mgRadioButton);
            this.groupBox2.Location = new Point(471, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(145, 59);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Изаберите критеријум";
            // 
            // fgRadioButton
            // 
            this.fgRadioButton.AutoSize = true;
            this.fgRadioButton.Checked = true;
            this.fgRadioButton.Location = new Point(7, 35);
            this.fgRadioButton.Name = "fgRadioButton";
            this.fgRadioButton.Size = new Size(126, 18);
            this.fgRadioButton.TabIndex = 24;
            this.fgRadioButton.TabStop = true;
            this.fgRadioButton.Text = "Закључене оцене";
            this.fgRadioButton.UseVisualStyleBackColor = true;
            // 
            // mgRadioButton
            // 
            this.mgRadioButton.AutoSize = true;
            this.mgRadioButton.Location = new Point(7, 17);
            this.mgRadioButton.Name = "mgRadioButton";
            this.mgRadioButton.Size = new Size(116, 18);
            this.mgRadioButton.TabIndex = 23;
            this.mgRadioButton.Text = "Тренутне оцене";
            this.mgRadioButton.UseVisualStyleBackColor = true;
            // 
            // backButton
            // 
            this.backButton.Location = new Point(861, 46);
            this.backButton.Name = "backButton";
            this.backButton.Size = new Size(71, 43);
            this.backButton.TabIndex = 48;
            this.backButton.Text = "Изађи";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new EventHandler(this.backButton_Click);
            // 
            // goButton
            // 
            this.goButton.Location = new Point(784, 46);
            this.goButton.Name = "goButton";
            this.goButton.Size = new Size(71, 43);
            this.goButton.TabIndex = 46;
            this.goButton.Text = "Прикажи";
            this.goButton.UseVisualStyleBackColor = true;
            this.goButton.Click += new EventHandler(this.goButton_Click);
            // 
            // printButton
            // 
            this.printButton.Location = new Point(938, 46);
            this.printButton.Name = "printButton";
            this.printButton.Size = new Size(71, 43);
            this.printButton.TabIndex = 47;
            this.printButton.Text = "Штампај";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Visible = false;
            this.printButton.Click += new EventHandler(this.printButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.generationComboBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.teacherComboBox);
            this.groupBox1.Controls.Add(this.subjectComboBox);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(453, 98);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Изаберите генерацију, наставника и један његов предмет";
            // 
            // generationComboBox
            // 
            this.generationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.generationComboBox.FormattingEnabled = true;
            this.generationComboBox.Location = new Point(186, 21);
            this.generationComboBox.Name = "generationComboBox";
            this.generationComboBox.Size = new Size(102, 22);
            this.generationComboBox.TabIndex = 5;
            this.generationComboBox.SelectedValueChanged += new EventHandler(this.fillTeachersComboBox);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(110, 24);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "Генерација";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(217, 57);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "Предмет";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(64, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Наставник";
            // 
            // teacherComboBox
            // 
            this.teacherComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.teacherComboBox.FormattingEnabled = true;
            this.teacherComboBox.Location = new Point(67, 54);
            this.teacherComboBox.Name = "teacherComboBox";
            this.teacherComboBox.Size = new Size(148, 22);
            this.teacherComboBox.Sorted = true;
            this.teacherComboBox.TabIndex = 1;
            this.teacherComboBox.SelectedValueChanged += new EventHandler(this.fillSubjectsComboBox);
            // 
            // subjectComboBox
            // 
            this.subjectComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.subjectComboBox.Enabled = false;
            this.subjectComboBox.FormattingEnabled = true;
            this.subjectComboBox.Location = new Point(275, 54);
            this.subjectComboBox.Name = "subjectComboBox";
            this.subjectComboBox.Size = new Size(175, 22);
            this.subjectComboBox.Sorted = true;
            this.subjectComboBox.TabIndex = 0;
            // 
            // printStatisticsDialog
            // 
            this.printStatisticsDialog.AllowCurrentPage = true;
            this.printStatisticsDialog.AllowSelection = true;
            this.printStatisticsDialog.AllowSomePages = true;
            this.printStatisticsDialog.Document = this.printStatisticsDocument;
            this.printStatisticsDialog.UseEXDialog = true;
            // 
            // printStatisticsDocument
            // 
            this.printStatisticsDocument.PrintPage += new PrintPageEventHandler(this.printPage);
            // 
            // schoolClassCompareByTeacherOneSubject
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightGray;
            this.ClientSize = new Size(1014, 732);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.goButton);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.generationClassComparePanel);
            this.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "schoolClassCompareByTeacherOneSubject";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VII Поређење свих одељења на нивоу школе по изабраном наставнику (један предмет)";
            this.FormClosed += new FormClosedEventHandler(this.formExit);
            this.generationClassComparePanel.ResumeLayout(false);
            this.generationClassComparePanel.PerformLayout();
            ((ISupportInitialize)(this.graphBox)).EndInit();
            ((ISupportInitialize)(this.table)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The bound of 5 matches the length of generations.
        /// </summary>
        private void fillGenerationComboBox()
        {
            for (int i = 0; i < 5; i++)
            {
                generationComboBox.Items.Add(generations[i]);
            }
        }

        /// <summary>
        /// Both lists are cleared first so entries from the previous generation never mix with the
        /// new ones.
        /// </summary>
        private void fillTeachersComboBox(object sender, EventArgs e)
        {
            teacherComboBox.Text = "";
            subjectComboBox.Text = "";
            teacherComboBox.Items.Clear();
            subjectComboBox.Items.Clear();
            MySqlDataReader reader;
            MySqlCommand command;

            // For all generations the razred condition is dropped, so teachers of any class are
            // listed.
            if (generationComboBox.Text == "Све генерације")
            {
                command = new MySqlCommand("select DISTINCT prezime,ime from nastavnik n,"
                                            + "nastavnik_predmet_odeljenje npo,odeljenje o where "
                                            + "n.JMBG_NASTAVNIK=npo.JMBG_NASTAVNIK and npo.ID_ODELJENJA=o.ID_ODELJENJA ORDER by prezime,ime", conn);
                reader = command.ExecuteReader();
            }
            else
            {
                command = new MySqlCommand("select DISTINCT prezime,ime from nastavnik n,"
                                           + "nastavnik_predmet_odeljenje npo,odeljenje o where "
                                           + "n.JMBG_NASTAVNIK=npo.JMBG_NASTAVNIK and npo.ID_ODELJENJA=o.ID_ODELJENJA and "
                                           + "o.razred=@razred ORDER by prezime,ime", conn);
                command.Parameters.AddWithValue("@razred", generationComboBox.Text);
                reader = command.ExecuteReader();
            }
            // Each teacher entry is stored as surname, two spaces, first name; every later name
            // split looks for that double space.
            while (reader.Read())
                teacherComboBox.Items.Add(reader.GetString(0) + "  " +
                                          reader.GetString(1));
            reader.Close();
        }

        /// <summary>
        /// The subject box is disabled up front and re-enabled only once a subject row is read, so
        /// it stays disabled for a teacher with no subjects.
        /// </summary>
        private void fillSubjectsComboBox(object sender, EventArgs e)
        {
            subjectComboBox.Enabled = false;
            subjectComboBox.Text = "";
            subjectComboBox.Items.Clear();
            subjectComboBox.Text = "";
            subjectComboBox.Items.Clear();
            // Emptying the teacher list, when the year group changes, leaves no teacher and no
            // subjects.
            if (teacherComboBox.SelectedIndex < 0)
                return;
            MySqlDataReader reader;
            MySqlCommand command;

            // Both branches run the same join; the second one also restricts the class to the
            // chosen razred.
            if (generationComboBox.Text == "Све генерације")
            {
                command = new MySqlCommand("select distinct naziv from predmet p,nastavnik n,"
                                            + "nastavnik_predmet_odeljenje npo, odeljenje o "
                                            + "where n.prezime=@prezime"
                                            + " and n.ime=@ime"
                                            + " and n.JMBG_NASTAVNIK=npo.JMBG_NASTAVNIK and "
                                            + "p.ID_PREDMETA=npo.ID_PREDMETA and  npo.ID_ODELJENJA=o.ID_ODELJENJA", conn);
                // Splits at the first double space: for "A  B", surname is "A" and first name is
                // "B".
                command.Parameters.AddWithValue("@prezime", teacherComboBox.Text.Substring(0, teacherComboBox.Text.IndexOf("  ")));
                command.Parameters.AddWithValue("@ime", teacherComboBox.Text.Substring(teacherComboBox.Text.IndexOf("  ") + 2));
                reader = command.ExecuteReader();
            }
            else
            {
                command = new MySqlCommand("select distinct naziv from predmet p,nastavnik n,"
                                            + "nastavnik_predmet_odeljenje npo, odeljenje o "
                                            + "where n.prezime=@prezime"
                                            + " and n.ime=@ime"
                                            + " and n.JMBG_NASTAVNIK=npo.JMBG_NASTAVNIK and "
                                            + "p.ID_PREDMETA=npo.ID_PREDMETA and  npo.ID_ODELJENJA=o.ID_ODELJENJA and o.razred=@razred", conn);
                command.Parameters.AddWithValue("@prezime", teacherComboBox.Text.Substring(0, teacherComboBox.Text.IndexOf("  ")));
                command.Parameters.AddWithValue("@ime", teacherComboBox.Text.Substring(teacherComboBox.Text.IndexOf("  ") + 2));
                command.Parameters.AddWithValue("@razred", generationComboBox.Text);
                reader = command.ExecuteReader();

            }
            // Enabling inside the loop means zero rows leave the box disabled.
            while (reader.Read())
            {
                subjectComboBox.Enabled = true;
                subjectComboBox.Items.Add(reader.GetString(0));
            }
            reader.Close();
        }

        /// <summary>
        /// Returns the JMBG for a "surname  first name" string; with no match it returns an empty
        /// string, and if several teachers share the name the last row read wins.
        /// </summary>
        private string getTeachersJMBG(string name)
        {
            string jmbg = "";
            MySqlCommand command = new MySqlCommand("select jmbg_nastavnik from nastavnik "
                                                    + "where prezime=@prezime and ime=@ime", conn);
            command.Parameters.AddWithValue("@prezime", name.Substring(0, name.IndexOf("  ")));
            command.Parameters.AddWithValue("@ime", name.Substring(name.IndexOf("  ") + 2));
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
                jmbg = reader.GetString(0);
            reader.Close();
            return jmbg;

        }

        /// <summary>
        /// Closing the form opens a new welcome form on the same connection.
        /// </summary>
        private void formExit(object sender, FormClosedEventArgs e)
        {
            welcomeForm newWelcome = new welcomeForm(conn);
            this.Hide();
            newWelcome.Show();
        }

        /// <summary>
        /// The form is hidden rather than closed, so formExit does not run and only one welcome
        /// form is opened.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            welcomeForm newWelcome = new welcomeForm(conn);
            this.Hide();
            newWelcome.Show();
        }

        /// <summary>
        /// Builds labels as razred, a dash, indeks and a trailing space, sorted by razred then
        /// indeks; for razred "II" and indeks "3" the label is "II-3 ". It also sets
        /// numberOfClasses as a side effect, which the caller reads right after.
        /// </summary>
        private string[] getTeachersClasses(string jmbg, int id)
        {
            string[] classes = new string[20];
            numberOfClasses = 0;
            MySqlCommand command = new MySqlCommand("select razred,indeks from nastavnik_predmet_odeljenje npo,"
                                                    + "odeljenje o where npo.jmbg_nastavnik=@jmbg and npo.id_predmeta=@id"
                                                    + " and o.id_odeljenja=npo.id_odeljenja order by razred,indeks", conn);
            command.Parameters.AddWithValue("@jmbg", jmbg);
            command.Parameters.AddWithValue("@id", id);
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                classes[numberOfClasses] = reader.GetString(0) + "-" + reader.GetString(1) + " ";
                numberOfClasses++;
            }
            reader.Close();
            return classes;

        }

        /// <summary>
        /// Same as getTeachersClasses, with the classes limited to the given razred.
        /// </summary>
        private string[] getTeachersClassesInGeneration(string jmbg, int id, string generation)
        {
            string[] classes = new string[20];
            numberOfClasses = 0;
            MySqlCommand command = new MySqlCommand("select razred,indeks from nastavnik_predmet_odeljenje npo,"
                                                    + "odeljenje o where npo.jmbg_nastavnik=@jmbg and npo.id_predmeta=@id"
                                                    + " and o.id_odeljenja=npo.id_odeljenja and o.razred=@razred "
                                                    + "order by razred,indeks", conn);
            command.Parameters.AddWithValue("@jmbg", jmbg);
            command.Parameters.AddWithValue("@id", id);
            command.Parameters.AddWithValue("@razred", generation);
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                classes[numberOfClasses] = reader.GetString(0) + "-" + reader.GetString(1) + " ";
                numberOfClasses++;
            }
            reader.Close();
            return classes;

        }

        /// <summary>
        /// Returns 0 when no subject has the name, and the last row read when several do; the id is
        /// read as a 16-bit value.
        /// </summary>
        private int getSubjectID(string name)
        {
            int id = 0;
            MySqlCommand command = new MySqlCommand("select id_predmeta from predmet where naziv=@naziv", conn);
            command.Parameters.AddWithValue("@naziv", name);
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
                id = reader.GetInt16(0);
            reader.Close();
            return id;
        }

        /// <summary>
        /// Pads an average string to two decimals based on its length: "4,25" is returned as is,
        /// "4,5" becomes "4,50", "0" becomes "/", and any other length gets ",00" added, so "5"
        /// becomes "5,00".
        /// </summary>
        private string addZeros(string avg)
        {
            if (avg.Length == 4)
                return avg;
            else if (avg.Length == 3)
                return avg + "0";
            else if (avg.Length == 1 && avg == "0")
                return "/";
            else
                return avg + ",00";
        }

        /// <summary>
        /// Results are hidden and cleared first, so a run without both a teacher and a subject
        /// leaves the panel empty.
        /// </summary>
        private void goButton_Click(object sender, EventArgs e)
        {
            table.Hide();
            graphBox.Hide();
            numberOfClasses = 0;
            table.Rows.Clear();
            Subject subject;
            int i;
            if (teacherComboBox.Text != "" & subjectComboBox.Text != "")
            {
                introLabel.Hide();
                introLabel1.Hide();
                introLabel2.Hide();
                if (generationComboBox.Text == "Све генерације")
                {
                    // The teacher's JMBG and the subject id are looked up again from the combo box
                    // text on every run, and getSubjectID runs once more for each class in the
                    // loop.
                    classes = getTeachersClasses(getTeachersJMBG(teacherComboBox.Text), getSubjectID(subjectComboBox.Text));
                    for (i = 0; i < numberOfClasses; i++)
                    {

                        // The grade type comes from the current/final radio buttons and the
                        // half-term from firstRadioButton, so changing them only takes effect on
                        // the next Show.
                        subject = new Subject(getSubjectID(subjectComboBox.Text), conn,
                                                                       classes[i],
                                              Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, false),
                                                                        firstRadioButton.Checked);
                        subjects[i] = subject.getName();
                        allAvgs[i] = subject.getAverage();
                        // In this branch the subject name is capitalised and the average padded
                        // through addZeros before it goes into the table.
                        table.Rows.Add(Helper.capitalizeFirst(subjects[i]), classes[i], addZeros(allAvgs[i].ToString()));
                    }




                }
                else
                {
                    classes = getTeachersClassesInGeneration(getTeachersJMBG(teacherComboBox.Text), getSubjectID(subjectComboBox.Text), generationComboBox.Text);
                    for (i = 0; i < numberOfClasses; i++)
                    {
                        subject = new Subject(getSubjectID(subjectComboBox.Text), conn,
                                                                       classes[i],
                                              Helper.GetGradeType(mgRadioButton.Checked, fgRadioButton.Checked, false),
                                                                        firstRadioButton.Checked);
                        subjects[i] = subject.getName();
                        allAvgs[i] = subject.getAverage();
                        // In this branch the table gets the subject name and the decimal average
                        // without that formatting.
                        table.Rows.Add(subjects[i], classes[i], allAvgs[i].ToString());
                    }

                }

                // The charts receive the full 20-slot arrays; numberOfClasses tells them how many
                // entries to use.
                bar = new BarChart(teacherComboBox.Text + " - " + subjectComboBox.Text,
                                   classes, allAvgs, numberOfClasses, false);

                barPrint = new BarChart(teacherComboBox.Text + " - " + subjectComboBox.Text,
                                        classes, allAvgs, numberOfClasses, true);
                graphBox.Image = bar.getBarChart();
                graphBox.Show();
                table.Show();
                printButton.Show();
            }
        }

        /// <summary>
        /// The print button becomes visible only after goButton_Click has built barPrint, which
        /// printPage needs.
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

        /// <summary>
        /// Draws a heading, three aqua header cells at y=100, and one 13-pixel row per class
        /// starting at y=113; row j sits at 113+13j, so j=2 is at 139 and twenty rows end at 373,
        /// above the chart drawn at y=400.
        /// </summary>
        private void printPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            g.DrawString("Упоредна статистика професора " + teacherComboBox.Text +
                         " за предмет " + subjectComboBox.Text +
                         " и генерацију " + generationComboBox.Text + "",
                new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(20, 50));
            e.Graphics.DrawString(Helper.GetTitle(firstRadioButton.Checked, fgRadioButton.Checked), new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new Point(320, 70));

            e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(190, 100, 170, 13));
            e.Graphics.DrawString("Предмет", new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(220, 100));

            e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(360, 100, 80, 13));
            e.Graphics.DrawString("Разред", new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(365, 100));

            e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(440, 100, 130, 13));
            e.Graphics.DrawString("Просек", new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(441, 100));

            for (int j = 0; j < numberOfClasses; j++)
            {
                e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(190, 113 + (j * 13), 170, 13));
                e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(360, 113 + (j * 13), 80, 13));
                e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(440, 113 + (j * 13), 130, 13));
                // Subject names are cut to 18 characters to fit the 170-pixel column.
                e.Graphics.DrawString(Helper.cutString(subjects[j], 18), new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(191, (113 + j * 13)));
                e.Graphics.DrawString(classes[j], new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(370, (113 + j * 13)));
                // Printed averages always pass through addZeros, whichever branch filled the
                // table.
                e.Graphics.DrawString(addZeros(allAvgs[j].ToString()), new Font("Arial", 8, FontStyle.Bold), Brushes.Black, new PointF(500, (113 + j * 13)));



            }


            e.Graphics.DrawImage(barPrint.getBarChart(), new Point(35, 400));
        }





    }
}

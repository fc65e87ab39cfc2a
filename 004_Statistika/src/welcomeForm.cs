/*
 * A main menu form that opens the statistics screens, all sharing one MySQL connection. The
 * constructor that takes a PIN can flag it as a teacher's PIN. In that case it hides every group
 * except class statistics I-1 to I-4 and appends that teacher's classes to the window title. Each
 * menu handler builds the chosen form and passes it the connection, plus the PIN and flag for
 * class forms. It then hides this form and shows the new one. Closing this form exits the whole
 * application, and the title is rebuilt again when the form is first shown.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Statistika
{
    public partial class welcomeForm : Form
    {
        /// <summary>
        /// Fields for the controls InitializeComponent creates and wires; menuStrip2 is the strip
        /// set as MainMenuStrip and added to the form.
        /// </summary>
        System.Windows.Forms.ToolStripMenuItem мениToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem статистикаОдељењаToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem статистикаГенерацијеToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem помоћToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem оПрограмуToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem поређење25ОдељењаЦелеШколеToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem напустиПрограмToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem поређењеСвихToolStripMenuItem;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        System.Windows.Forms.ToolStripMenuItem поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem поређењеНаставникаНаНивоуШколњToolStripMenuItem;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.PictureBox pictureBox1;
        System.Windows.Forms.MenuStrip menuStrip2;
        System.Windows.Forms.ToolStripMenuItem мениToolStripMenuItem1;
        System.Windows.Forms.ToolStripMenuItem menuItemI1;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        System.Windows.Forms.ToolStripMenuItem напустиПрограмToolStripMenuItem1;
        System.Windows.Forms.ToolStripMenuItem menuItemII_1;
        System.Windows.Forms.ToolStripMenuItem menuItemIII;
        System.Windows.Forms.ToolStripMenuItem menuItemIV;
        System.Windows.Forms.ToolStripMenuItem menuItemV;
        System.Windows.Forms.ToolStripMenuItem menuItemVI;
        System.Windows.Forms.ToolStripMenuItem menuItemVII;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        System.Windows.Forms.ToolStripMenuItem menuItemVIII;
        System.Windows.Forms.ToolStripMenuItem menuItemI2;
        System.Windows.Forms.ToolStripMenuItem menuItemI3;
        System.Windows.Forms.ToolStripMenuItem menuItemI4;
        System.Windows.Forms.ToolStripMenuItem menuItemII_2;

        /// <summary>
        /// Supplied by the caller; this form never opens or closes it, only checks its state and
        /// hands the same instance to every form it opens.
        /// </summary>
        MySqlConnection conn;

        string pin;
        bool isTeachersPin = false;

        /// <summary>
        /// InitializeComponent must run first because disableMenuItems, setTitle and label1 use the
        /// controls it creates; the title and label set here replace the designer text.
        /// </summary>
        public welcomeForm(MySqlConnection conn, string pin, bool isTeachersPin)
        {
            InitializeComponent();
            this.conn = conn;
            this.pin = pin;
            this.isTeachersPin = isTeachersPin;
            disableMenuItems(isTeachersPin);
            Text = "Стат-модул-сс 2.3.2";
            setTitle();
            label1.Text = "СТАТ МОДУЛ 2.3.2";
        }

        /// <summary>
        /// Hides groups II to VIII and both separators for a teacher PIN, leaving I-1 to I-4 and
        /// the exit item; with false, all items keep their designer visibility.
        /// </summary>
        private void disableMenuItems(bool isTP)
        {
            if (isTP)
            {
                menuItemII_1.Visible = false;
                menuItemII_2.Visible = false;
                menuItemIII.Visible = false;
                menuItemIV.Visible = false;
                menuItemV.Visible = false;
                menuItemVI.Visible = false;
                menuItemVII.Visible = false;
                menuItemVIII.Visible = false;
                toolStripSeparator3.Visible = false;
                toolStripSeparator4.Visible = false;
            }
        }

        /// <summary>
        /// Appends one segment per matching class to the current Text, so callers reset Text first;
        /// otherwise each call would repeat the list.
        /// </summary>
        private void setTitle()
        {
            // Skipped unless a teacher PIN was given and the connection is already open; otherwise
            // the title keeps only the base text.
            if (isTeachersPin && conn.State == System.Data.ConnectionState.Open)
            {
                // Joins classes to teachers on JMBG_NASTAVNIK, keeps the teacher with this pin,
                // drops razred 'I' and orders by razred then indeks.
                MySqlCommand myCommand = new MySqlCommand("select razred,indeks,prezime,ime from odeljenje o,nastavnik n where o.JMBG_NASTAVNIK=n.JMBG_NASTAVNIK  and razred<>'I'  and pin=@pin order by razred,indeks", conn);
                myCommand.Parameters.AddWithValue("@pin", pin);
                // The reader occupies the shared connection until Close below, so no other command
                // can run on conn meanwhile.
                MySqlDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    // A row with razred II, indeks 3 adds "   II-3 " followed by prezime and ime
                    // to the title.
                    Text = Text + "   " + myReader.GetString(0) + "-" + myReader.GetString(1) + " " + myReader.GetString(2) + " " + myReader.GetString(3);
                }
                myReader.Close();
            }
        }

        /// <summary>
        /// Without a PIN, pin stays null and the flag false, so all items stay visible and class
        /// forms receive a null pin.
        /// </summary>
        public welcomeForm(MySqlConnection conn)
        {
            InitializeComponent();
            this.conn = conn;
        }

        /// <summary>
        /// Wired to both the class statistics item and menuItemI1; the form is hidden, not closed,
        /// because closing would trigger exitForm and end the application.
        /// </summary>
        private void статистикаОдељењаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            classStatForm clf=new classStatForm(conn, pin, isTeachersPin);
            this.Hide();
            clf.Show();
        }

        /// <summary>
        /// Runs on FormClosed, so closing this window ends every form opened from it.
        /// </summary>
        private void exitForm(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Opens the same form as menuItemII1_Click; generation forms get only the connection.
        /// </summary>
        private void статистикаГенерацијToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generationStatForm gsf=new generationStatForm(conn);
            this.Hide();
            gsf.Show();
        }

        private void поређењеСвихОдељењаЈеднеГенерацијеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generationClassCompareForm gcc=new generationClassCompareForm(conn);
            this.Hide();
            gcc.Show();
        }

        private void поређење25ОдељењаЦелеШколеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            schoolClassCompareForm sc=new schoolClassCompareForm(conn);
            this.Hide();
            sc.Show();
        }

        /// <summary>
        /// Wired to both exit items.
        /// </summary>
        private void напустиПрограмToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Also wired to menuItemV.
        /// </summary>
        private void поређењеОдељењаНаНивоуШколеОдИзабраногПрофесораToolStripMenuItem_Click(object sender, EventArgs e)
        {
            schoolSubjectsCompareForm scp= new schoolSubjectsCompareForm(conn);
            this.Hide();
            scp.Show();
        }

        /// <summary>
        /// Also wired to menuItemVI.
        /// </summary>
        private void поређењеСвихToolStripMenuItem_Click(object sender, EventArgs e)
        {
            generationClassCompareBySubjectAllTeachers gcat= new generationClassCompareBySubjectAllTeachers(conn);
            this.Hide();
            gcat.Show();
        }

        /// <summary>
        /// Also wired to menuItemVII.
        /// </summary>
        private void поређењеСвихОдељењаНаНивоуШколеПоИзабраномПрофесоруједанПредметToolStripMenuItem_Click(object sender, EventArgs e)
        {
            schoolClassCompareByTeacherOneSubject sct= new schoolClassCompareByTeacherOneSubject(conn);
            this.Hide();
            sct.Show();
        }

        /// <summary>
        /// Also wired to menuItemVIII.
        /// </summary>
        private void поређењеНаставникаНаНивоуШколњToolStripMenuItem_Click(object sender, EventArgs e)
        {
            schoolTeacherCompareForm str = new schoolTeacherCompareForm(conn);
            this.Hide();
            str.Show();
        }

        /// <summary>
        /// Like I-1, forms I-2 to I-4 receive the PIN and teacher flag.
        /// </summary>
        private void menuItemI2_Click(object sender, EventArgs e)
        {
            classStatForm2 clf = new classStatForm2(conn, pin,isTeachersPin);
            this.Hide();
            clf.Show();
        }

        private void menuItemI3_Click(object sender, EventArgs e)
        {
            classStatForm3 clf = new classStatForm3(conn, pin, isTeachersPin);
            this.Hide();
            clf.Show();
        }

        private void menuItemI4_Click(object sender, EventArgs e)
        {
            classStatForm4 clf = new classStatForm4(conn, pin, isTeachersPin);
            this.Hide();
            clf.Show();
        }

        /// <summary>
        /// This form lives in Statistika.Forms, hence the qualified name.
        /// </summary>
        private void menuItemII2_Click(object sender, EventArgs e)
        {
            Statistika.Forms.generationStatForm2 gsf = new Statistika.Forms.generationStatForm2(conn);
            this.Hide();
            gsf.Show();
        }

        private void menuItemII1_Click(object sender, EventArgs e)
        {
            generationStatForm gsf = new generationStatForm(conn);
            this.Hide();
            gsf.Show();
        }

        /// <summary>
        /// Shown fires only on first display, so hiding and re-showing doesn't rerun this;
        /// resetting Text before setTitle keeps the class list from appearing twice after the
        /// constructor's pass.
        /// </summary>
        private void onShown(object sender, EventArgs e)
        {
            Text = "Стат-модул-сс 2.3.2";
            setTitle();
            label1.Text = "СТАТ МОДУЛ 2.3.2";
        }
    }
}

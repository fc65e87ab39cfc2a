using System;
using System.Windows.Forms;
using DataLogic;
using DataLogic.DBQueries;
using MySql.Data.MySqlClient;

namespace Statistika
{
    /// <summary>
    /// Start and PIN login. Opens the school database named as the first command-line argument and
    /// hands its connection, which stays open, to the welcome form.
    /// </summary>
    public partial class Form2 : Form
    {
        MySqlConnection conn;

        public Form2() : this(Environment.GetCommandLineArgs()[1])
        {
        }

        public Form2(string dbName)
        {
            InitializeComponent();
            conn = new DBConnection(dbName).GetConnection();
        }

        /// <summary>
        /// The principal's PIN opens the full menu, a class teacher's PIN the class menu; any
        /// other PIN, or none, is refused and the login stays.
        /// </summary>
        private void loginButton_Click(object sender, EventArgs e)
        {
            string pin = pinTextBox.Text;
            welcomeForm form;
            if (pin != "" && pin == DBSelect.GetPrincipalPin(conn))
                form = new welcomeForm(conn, pin, false);
            else if (pin != "" && DBSelect.isClassTeacher(conn, pin))
                form = new welcomeForm(conn, pin, true);
            else
            {
                MessageBox.Show("Погрешан ПИН!", "Стат-модул-сс", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                pinTextBox.Clear();
                return;
            }
            // This is the main form: closing it would end the application, so it is hidden.
            pinTextBox.Clear();
            this.Hide();
            form.Show();
        }
    }
}

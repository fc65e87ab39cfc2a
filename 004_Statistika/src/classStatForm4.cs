using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Statistika
{
    /// <summary>
    /// Placeholder so the menu compiles: this screen is written by issue 7, which replaces this
    /// file. Until then it is an empty window whose closing returns to the menu.
    /// </summary>
    public class classStatForm4 : Form
    {
        public classStatForm4(MySqlConnection conn, string pin, bool isTeachersPin)
        {
            FormClosed += delegate { new Statistika.welcomeForm(conn, pin, isTeachersPin).Show(); };
        }
    }
}

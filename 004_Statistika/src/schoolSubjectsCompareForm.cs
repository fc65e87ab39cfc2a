using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Statistika
{
    /// <summary>
    /// Placeholder so the menu compiles: this screen is written by issue 11, which replaces this
    /// file. Until then it is an empty window whose closing returns to the menu.
    /// </summary>
    public class schoolSubjectsCompareForm : Form
    {
        public schoolSubjectsCompareForm(MySqlConnection conn)
        {
            FormClosed += delegate { new Statistika.welcomeForm(conn).Show(); };
        }
    }
}

using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Statistika.Forms
{
    /// <summary>
    /// Placeholder so the menu compiles: this screen is written by issue 9, which replaces this
    /// file. Until then it is an empty window whose closing returns to the menu.
    /// </summary>
    public class generationStatForm2 : Form
    {
        public generationStatForm2(MySqlConnection conn)
        {
            FormClosed += delegate { new Statistika.welcomeForm(conn).Show(); };
        }
    }
}

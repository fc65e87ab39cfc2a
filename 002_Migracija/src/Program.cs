using System;
using System.Windows.Forms;

namespace Migracija
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // args[0] is required: starting without an argument throws IndexOutOfRangeException.
            Application.Run(new MigrateForm(args[0]));
        }
    }
}

using System;
using System.Windows.Forms;
using DataLogic;
using Nastavnicki.Classes;
using Nastavnicki.Forms;

namespace Nastavnicki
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
            // The language must be set before any form applies its resources.
            Helper.SetLanguage();
            // args[0] is the school database, as Migracija takes it.
            Application.Run(new FormLogin(new DBConnection(args[0])));
        }
    }
}

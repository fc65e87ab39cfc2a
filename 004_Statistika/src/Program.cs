/*
 * Entry point: enables visual styles and GDI text rendering, then runs Form2 as the main form
 * until it closes.
 */
using System;
using System.Windows.Forms;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace Statistika
{
    static class Program
    {
        /// <summary>
        /// Главна тачка за улаз у програм.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form2());
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

// The forms and DataLogic.DBQueries share static readers and one database server: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A database of its own for one test: made from db/schema.sql and the named seed files under
    /// tests/Data, dropped on Dispose. The programs reach it as a user's would, through
    /// IniSkola.ini in the working directory and the database name.
    /// </summary>
    public sealed class TestDb : IDisposable
    {
        public readonly string Name = "t_" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public TestDb(params string[] seeds)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Exec("create database " + Name, null);
            Run(Name, "schema.sql");
            foreach (string seed in seeds)
                Run(Name, Path.Combine("Data", seed));
        }

        public static MySqlConnection Open(string db)
        {
            var conn = new MySqlConnection("Server=localhost;User Id=root;charset=utf8mb4;Database=" + db);
            conn.Open();
            return conn;
        }

        public static void Run(string db, string file)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            using (var conn = Open(db))
                new MySqlScript(conn, File.ReadAllText(path)).Execute();
        }

        public static object Exec(string sql, string db)
        {
            using (var conn = Open(db ?? "mysql"))
                return new MySqlCommand(sql, conn).ExecuteScalar();
        }

        public object Scalar(string sql)
        {
            return Exec(sql, Name);
        }

        public long Count(string table, string where = "1")
        {
            return Convert.ToInt64(Scalar("select count(*) from " + table + " where " + where));
        }

        public void Dispose()
        {
            // Forms a test left open would answer the next test's lookups of open forms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            MySqlConnection.ClearAllPools();
            Exec("drop database if exists " + Name, null);
        }
    }
}

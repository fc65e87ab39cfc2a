/*
 * Runs MigrateForm the way Program.Main creates it. Migrate rebuilds ssskolatemp from schema.sql
 * and the given seeds, and appends a slash to the domain base so the form finds IniSkola.ini. It
 * then shows the form on a separate STA thread and pumps messages until the private OK button
 * appears. The result is the private label's text, prefixed when OK never showed and suffixed when
 * pressing OK requested an application exit. M1 checks the school database after a successful run,
 * and M2 checks that a failing seed leaves it as it was. Both tests drop ssskolatemp in finally so
 * the next run starts clean.
 */
extern alias Migracija;
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Migracija::Migracija;
using Xunit;

namespace Tests
{
    /// <summary>Jobs M1 and M2: MigrateForm as Program.Main creates it, on a school database and its copy ssskolatemp.</summary>
    public class MigracijaTests
    {
        /// <summary>
        /// The copy database that MigrateForm works from. Migrate creates it, and each test drops
        /// it when done.
        /// </summary>
        private const string Temp = "ssskolatemp";

        /// <summary>
        /// Reads a private instance field of MigrateForm by reflection, since btnOk and lblMessage
        /// are not public.
        /// </summary>
        private static T Field<T>(Form form, string name)
        {
            return (T)typeof(MigrateForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Makes ssskolatemp from the school's seeds, runs MigrateForm on a thread of its own until OK
        /// shows, presses it if asked. Returns the label text, and whether OK exits the program.
        /// </summary>
        private static string Migrate(TestDb db, bool pressOk, params string[] seeds)
        {
            // Dropped first, so a copy left behind by an earlier failed run cannot make the create
            // below fail.
            TestDb.Exec("drop database if exists " + Temp, null);
            TestDb.Exec("create database " + Temp, null);
            TestDb.Run(Temp, "schema.sql");
            // Seeds run in the order given, after the schema. M2 adds migracija_greska.sql on top
            // of migracija.sql.
            foreach (string seed in seeds)
                TestDb.Run(Temp, "Data/" + seed);
            // Migracija reads BaseDirectory + "IniSkola.ini"; the test domain's base lacks the final "/" an exe's has.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            // The check appends at most one slash, so repeated calls in one test run do not stack
            // slashes.
            if (!setup.ApplicationBase.EndsWith("/"))
                setup.ApplicationBase += "/";

            string result = null;
            Exception error = null;
            // The form is created, pumped and disposed all on this one thread, so its controls are
            // touched only from the thread that made them.
            var thread = new Thread(() =>
            {
                try
                {
                    var form = new MigrateForm(db.Name);
                    form.Show();
                    Button ok = Field<Button>(form, "btnOk");
                    // Pumps messages for at most 400 × 50 ms, about 20 seconds, so the form's work
                    // can progress and show OK. After that the method reads the label anyway.
                    for (int i = 0; i < 400 && !ok.Visible; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    // Shown on the form's own thread, or Mono never draws it.
                    result = (ok.Visible && !ok.InvokeRequired ? "" : "no OK ") + Field<Label>(form, "lblMessage").Text;
                    // OK asks the application to exit; the test host stays, so the exit is seen and refused.
                    CloseReason reason = CloseReason.None;
                    // Attached only after the label is read and before the click, so it records
                    // just the close that OK causes. Cancelling keeps the form alive for the
                    // Dispose below.
                    form.FormClosing += (s, e) => { reason = e.CloseReason; e.Cancel = true; };
                    if (pressOk)
                        ok.PerformClick();
                    // " exits" is appended only when the close came from an Application.Exit call,
                    // which M1 expects after a successful migration.
                    result += reason == CloseReason.ApplicationExitCall ? " exits" : "";
                    form.Dispose();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            // WinForms controls need a single-threaded apartment, and a new thread does not have
            // one by default.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join blocks until the form is disposed. Any exception from the thread is rethrown
            // here with its original stack trace, so xUnit reports it as this test's failure.
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        private static bool TempExists()
        {
            // A non-null result means the show databases query matched a name, taken as the
            // database existing.
            return TestDb.Exec("show databases like '" + Temp + "'", null) != null;
        }

        [Fact]
        public void M1_MigratesToNextYear()
        {
            using (var db = new TestDb("migracija.sql"))
            {
                try
                {
                    // The success label and the exit request both show that the migration ran
                    // through.
                    Assert.Equal("Миграција успешно завршена! exits", Migrate(db, true, "migracija.sql"));
                    // After a successful run the copy database no longer exists.
                    Assert.False(TempExists());
                    // Each expected string is a concat_ws or group_concat rendering: fields joined
                    // by spaces, rows joined by commas in the stated order. One comparison
                    // therefore pins every row of the table.
                    Assert.Equal("2024/2025 2024-09-01 2024-12-29 2025-01-15 2025-06-20",
                        db.Scalar("select concat_ws(' ', skolska_god, prvo_pocetak, prvo_kraj, drugo_poc, drugo_kraj) from skolska_godina"));
                    Assert.Equal("1 I 1 -,2 II 1 -,3 III 1 -,4 IV 1 n3",
                        db.Scalar("select group_concat(concat_ws(' ', id_odeljenja, razred, indeks, ifnull(jmbg_nastavnik, '-')) order by id_odeljenja) from odeljenje"));
                    Assert.Equal("u1 2,u2 3,u3 4,u6 -",
                        db.Scalar("select group_concat(concat_ws(' ', jmbg_ucenik, ifnull(id_odeljenja, '-')) order by jmbg_ucenik) from ucenik"));
                    Assert.Equal("Д'Амико", db.Scalar("select prezime from ucenik where jmbg_ucenik = 'u3'"));
                    Assert.Equal("1 2 n1", db.Scalar("select group_concat(concat_ws(' ', id_predmeta, id_odeljenja, jmbg_nastavnik)) from nastavnik_predmet_odeljenje"));
                    Assert.Equal("u1 0 1,u1 1 5,u2 0 1,u2 0 2,u2 0 7,u3 0 1",
                        db.Scalar("select group_concat(concat_ws(' ', jmbg_ucenik, izborni, id_predmeta) order by jmbg_ucenik, id_predmeta) from dnevnik"));
                    // After migration all three tables must hold no rows, so their counts sum to
                    // zero.
                    Assert.Equal(0, db.Count("ocena") + db.Count("ucenik_izostanci") + db.Count("ucenik_napomena"));
                }
                finally
                {
                    // Runs even when an assertion fails, so ssskolatemp never outlives the test.
                    TestDb.Exec("drop database if exists " + Temp, null);
                }
            }
        }

        [Fact]
        public void M2_FailedMigrationRollsBack()
        {
            // The school database also gets the failing seed, so it holds the data the migration
            // trips on.
            using (var db = new TestDb("migracija.sql", "migracija_greska.sql"))
            {
                try
                {
                    // OK is not pressed, because only the failure message is checked.
                    Assert.Equal("Миграција није успела!", Migrate(db, false, "migracija.sql", "migracija_greska.sql"));
                    // Unlike M1, a failed run leaves ssskolatemp in place.
                    Assert.True(TempExists());
                    // These are the seeded values, so no change from the failed migration survived
                    // in the school database.
                    Assert.Equal("2023/2024 5 7 3 3 1 1 1", db.Scalar("select concat_ws(' ', (select skolska_god from skolska_godina), " +
                        "(select count(*) from odeljenje), (select count(*) from ucenik), (select count(*) from nastavnik_predmet_odeljenje), " +
                        "(select count(*) from dnevnik), (select count(*) from ocena), (select count(*) from ucenik_izostanci), (select count(*) from ucenik_napomena))"));
                }
                finally
                {
                    TestDb.Exec("drop database if exists " + Temp, null);
                }
            }
        }
    }
}

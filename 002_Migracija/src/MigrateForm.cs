/*
 * Copies one school's data from a temporary MySQL database named ssskolatemp into the school's own
 * database, moving each class on by one generation, while a small form shows progress. The
 * constructor opens three connections, then starts a worker thread running DoMigration, a thread
 * that flashes the label, and a timer that creeps the progress bar forward. DoMigration runs its
 * steps in a fixed order inside one transaction on connNew, commits, drops the temporary database
 * and calls FinishUp, which closes the connections and shows the OK button. All steps share the
 * mySqlCommand and mySqlReader fields, and background threads touch controls only through the
 * Invoke wrappers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Drawing2D;
using MySql.Data.MySqlClient;
using Migracija.DataObjects;

namespace Migracija
{
    public partial class MigrateForm : Form
    {
        /// <summary>
        /// Delegate types for the Invoke wrappers below; each wrapper re-calls itself through one
        /// of these on the UI thread when it is reached from the worker or flashing thread.
        /// </summary>
        private delegate void SetProgresBarValueDelegate(int value);
        private delegate void ShowOkButtonDelegate();
        private delegate void UpdateLabelTextDelegate(string newText);
        private delegate void SetLabelColorDelegate(Color color);
        /// <summary>
        /// Database name of the migration source; connOld and connOldPom are opened on it, and
        /// DropTempDataBase removes the database of this name once the transaction has been
        /// committed.
        /// </summary>
        private const string SCHOOL_TEMP_NAME = "ssskolatemp";

        /// <summary>
        /// Filled by GetGenerations with "I" to "IV"; the last entry is the generation that
        /// MigrateClasses does not carry forward, and it is passed to Helper.GetNextClassId.
        /// </summary>
        private string[] generations;
        /// <summary>
        /// Connection to the school's own database; every insert and delete of the migration goes
        /// through it, inside the transaction.
        /// </summary>
        private MySqlConnection connNew;
        /// <summary>
        /// Main reading connection on the temporary database; each step keeps its outer reader open
        /// on it while looping.
        /// </summary>
        private MySqlConnection connOld;
        /// <summary>
        /// Second connection to the same temporary database, so that a lookup can run there while
        /// connOld still has an open reader, as in SetTeacherSubjectClass and the GetNextClassId
        /// calls.
        /// </summary>
        private MySqlConnection connOldPom;
        /// <summary>
        /// Shared by every step; each step reassigns them, so a reader must be closed before
        /// another reader is opened on the same connection.
        /// </summary>
        private MySqlCommand mySqlCommand;
        private MySqlDataReader mySqlReader;
        private string schoolName;
        private Thread migrateThread;
        private Thread labelFlashing;
        /// <summary>
        /// Begun on connNew at the start of DoMigration; committed after the last step, or rolled
        /// back if any step throws.
        /// </summary>
        private MySqlTransaction transaction;


        /// <summary>
        /// Plain pair of two int values exposed through read-write properties with no checks.
        /// </summary>
        private struct PredmetOdeljenje
        {
            private int predmet;
            private int odeljenje;

            public int Predmet
            {
                get { return predmet; }
                set { predmet = value; }
            }

            public int Odeljenje
            {
                get { return odeljenje; }
                set { odeljenje = value; }
            }

            public PredmetOdeljenje(int predmet, int odeljenje)
            {
                this.predmet = predmet;
                this.odeljenje = odeljenje;
            }

        }


        /// <summary>
        /// Connections are opened before the controls are built, so a failure to open any of them
        /// throws out of the constructor before the form exists. generations is set before
        /// migrateThread starts because DoMigration reads it from the first class step on.
        /// </summary>
        public MigrateForm(string schoolName)
        {
            Logger.ClearLog();
            Logger.LogInfo("database name=" + schoolName);
            this.schoolName = schoolName;
            CreateandOpenConnections();

            InitializeComponent();

            generations = GetGenerations();

            Text = Helper.SetStringValue("Миграција 1.2", "Migracija 1.2", "Миграција 1.2");
            lblMessage.Text = Helper.SetStringValue("Миграција је у току!", "Migracija je u toku!", "Миграција је у току!");

            // Migration runs off the UI thread so the form stays responsive; it reports back only
            // through UpdateLabelText, SetProgressBarValue and ShowOkButton.
            migrateThread = new Thread(new ThreadStart(DoMigration));
            migrateThread.Start();

            labelFlashing = new Thread(new ThreadStart(LabelFlashing));
            labelFlashing.Start();

            progressBarTimer.Start();
        }

        /// <summary>
        /// Never returns by itself: it alternates two shades of red every 200 ms, one full cycle
        /// every 400 ms, until FinishUp aborts the thread. Each SetLabelColor call waits for the UI
        /// thread to apply the colour.
        /// </summary>
        private void LabelFlashing()
        {
            while (true)
            {
                SetLabelColor(Color.DarkRed);
                Thread.Sleep(200);
                SetLabelColor(Color.Red);
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// From a background thread InvokeRequired is true, so the same method is queued on the UI
        /// thread with Invoke, which blocks until the colour is set; on the UI thread the colour is
        /// set directly.
        /// </summary>
        private void SetLabelColor(Color color)
        {
            if (this.lblMessage.InvokeRequired)
            {
                SetLabelColorDelegate d = new SetLabelColorDelegate(SetLabelColor);
                this.lblMessage.Invoke(d, new object[] { color });
            }
            else
            {
                this.lblMessage.ForeColor = color;
            }
        }

        /// <summary>
        /// Same marshalling pattern as SetLabelColor; DoMigration uses it for the final success or
        /// failure message.
        /// </summary>
        private void UpdateLabelText(string newText)
        {
            if (this.lblMessage.InvokeRequired)
            {
                UpdateLabelTextDelegate d = new UpdateLabelTextDelegate(UpdateLabelText);
                this.lblMessage.Invoke(d, new object[] { newText });
            }
            else
            {
                this.lblMessage.Text = newText;
            }
        }

        /// <summary>
        /// Marshals through the form's own Invoke and makes the OK button visible, which is the
        /// only way offered to close this borderless form before the countdown ends.
        /// </summary>
        private void ShowOkButton()
        {
            if (this.InvokeRequired)
            {
                ShowOkButtonDelegate d = new ShowOkButtonDelegate(ShowOkButton);
                this.Invoke(d);
            }
            else
            {
                this.btnOk.Visible = true;
            }
        }

        /// <summary>
        /// Stopping progressBarTimer before writing the value keeps the creeping timer from moving
        /// the bar again after an explicit value has been set.
        /// </summary>
        private void SetProgressBarValue(int value)
        {
            if (this.progressBar.InvokeRequired)
            {
                SetProgresBarValueDelegate d = new SetProgresBarValueDelegate(SetProgressBarValue);
                this.progressBar.Invoke(d, new object[] { value });
            }
            else
            {
                this.progressBarTimer.Stop();
                this.progressBar.Value = value;
            }
        }

        /// <summary>
        /// Seconds left before the form closes itself; timerTick lowers it by one per tick of
        /// timer, whose interval is 1000 ms.
        /// </summary>
        private int countdownNumber = 10;

        /// <summary>
        /// Trace from 10: the first tick shows "OK 9", the tenth shows "OK 0" and calls
        /// buttonOK_Click with null arguments, which that handler never reads.
        /// </summary>
        private void timerTick(object sender, EventArgs e)
        {
            countdownNumber--;
            btnOk.Text = "OK " + countdownNumber.ToString();
            if (countdownNumber == 0)
            {
                buttonOK_Click(null, null);
            }
        }

        /// <summary>
        /// Adds 1 per tick. On the tick where the value reads 10000 the timer is stopped, but the
        /// Increment below still runs, so the bar rests at 10001 of its 12000 maximum until
        /// FinishUp reports success and sets 12000.
        /// </summary>
        private void progressBarTimerTick(object sender, EventArgs e)
        {
            if (progressBar.Value == 10000)
                progressBarTimer.Stop();
            progressBar.Increment(1);
        }

        /// <summary>
        /// Aborts the worker thread before leaving; reached both from the OK button and from the
        /// countdown in timerTick.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            migrateThread.Abort();
            Application.Exit();
        }

        /// <summary>
        /// Called from DoMigration only after Commit or Rollback, so closing connNew here never
        /// cuts off an open transaction. On failure the bar is left wherever the timer stopped it.
        /// </summary>
        private void FinishUp(bool successfullyMigrated)
        {
            if (successfullyMigrated)
            {
                SetProgressBarValue(12000);
            }

            connNew.Close();
            connOld.Close();
            connOldPom.Close();
            // Ends the endless loop in LabelFlashing; the label then keeps whichever red it last
            // received.
            labelFlashing.Abort();
            ShowOkButton();
        }

        /// <summary>
        /// Order matters: DeleteTableValues empties target tables before anything is inserted,
        /// MigrateClasses runs before the student steps, and SetTeacherSubjectClass and
        /// MigrateDiary both read ucenik joined with odeljenje on connNew, so they need the rows
        /// the earlier steps inserted.
        /// </summary>
        private void DoMigration()
        {
            Logger.LogInfo("Migration started!");
            transaction = connNew.BeginTransaction();
            try
            {
                DeleteTableValues();
                Logger.LogInfo("DeleteTableValues finished successfully!");

                UpdateSchoolYear();
                Logger.LogInfo("UpdateSchoolYear finished successfully!");

                MigrateClasses();
                Logger.LogInfo("MigrateClasses finished successfully!");

                MigrateStudents();
                Logger.LogInfo("MigrateStudents finished successfully!");

                MigrateStudentsWithoutClass();
                Logger.LogInfo("MigrateStudentsWithoutClass finished successfully!");

                SetTeacherSubjectClass();
                Logger.LogInfo("SetTeacherSubjectClass finished successfully!");

                MigrateDiary();
                Logger.LogInfo("MigrateDiary finished successfully!");

                // Commit comes before DropTempDataBase, so the source database is only removed
                // after the migrated data has been saved.
                transaction.Commit();

                DropTempDataBase();
                UpdateLabelText(Helper.SetStringValue("Миграција успешно завршена!", "Migracija uspešno završena!", "Миграција успешно завршена!"));
                FinishUp(true);
                Logger.LogInfo("Connections closed.");
            }
            catch (Exception ex)
            {
                // Any exception from a step lands here; most steps log their own message and stack
                // trace before rethrowing, so only the stack trace is logged at this level.
                UpdateLabelText(Helper.SetStringValue("Миграција није успела!", "Migracija nije uspela!", "Миграција није успела!"));
                Logger.LogInfo("Migration aborted due to following error!");
                Logger.LogError(ex.StackTrace);
                // Undoes every delete and insert made through connNew since BeginTransaction;
                // FinishUp(false) then leaves the progress bar short of its maximum.
                transaction.Rollback();
                FinishUp(false); 
            }
        }

        /// <summary>
        /// Helper.CreateConnection builds a connection for the given database name; connOld and
        /// connOldPom are two distinct connections to the same temporary database.
        /// </summary>
        private void CreateandOpenConnections()
        {
            connNew = Helper.CreateConnection(schoolName);
            connOld = Helper.CreateConnection(SCHOOL_TEMP_NAME);
            connOldPom = Helper.CreateConnection(SCHOOL_TEMP_NAME);
            connOld.Open();
            connOldPom.Open();
            connNew.Open();
            Logger.LogInfo("Connections opened.");
        }

        /// <summary>
        /// Empties the target tables that the later steps refill, all through connNew inside the
        /// transaction. A failure is logged with the method name and rethrown so DoMigration rolls
        /// everything back.
        /// </summary>
        private void DeleteTableValues()
        {
            try
            {
                mySqlCommand = new MySqlCommand("delete from ocena", connNew);
                mySqlCommand.ExecuteNonQuery();

                mySqlCommand = new MySqlCommand("delete from dnevnik", connNew);
                mySqlCommand.ExecuteNonQuery();

                mySqlCommand = new MySqlCommand("delete from ucenik_izostanci", connNew);
                mySqlCommand.ExecuteNonQuery();

                mySqlCommand = new MySqlCommand("delete from ucenik", connNew);
                mySqlCommand.ExecuteNonQuery();

                mySqlCommand = new MySqlCommand("delete from odeljenje", connNew);
                mySqlCommand.ExecuteNonQuery();

                mySqlCommand = new MySqlCommand("delete from nastavnik_predmet_odeljenje", connNew);
                mySqlCommand.ExecuteNonQuery();

                mySqlCommand = new MySqlCommand("delete from ucenik_napomena", connNew);
                mySqlCommand.ExecuteNonQuery();

                // vrednost_ocena is only partly cleared: rows with a null opis_ocene, and rows
                // with opisna=1 and id_predmeta=0. All other rows survive the migration.
                mySqlCommand = new MySqlCommand("delete from vrednost_ocena where opis_ocene is null", connNew);
                mySqlCommand.ExecuteNonQuery();

                mySqlCommand = new MySqlCommand("delete from vrednost_ocena where opisna=1 and id_predmeta=0", connNew);
                mySqlCommand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                Logger.LogError("Error occured in 'DeleteTableValues()'");
                Logger.LogError(ex.Message);
                Logger.LogError(ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Reads the first skolska_godina row from the temporary database and writes it into the
        /// school database moved forward one year.
        /// </summary>
        private void UpdateSchoolYear()
        {
            mySqlCommand = new MySqlCommand("select skolska_god,prvo_pocetak,prvo_kraj,drugo_poc,drugo_kraj from skolska_godina", connOld);
            mySqlReader = mySqlCommand.ExecuteReader();

            try
            {
                string skolskaGod = string.Empty;
                DateTime prvoPocetak = DateTime.Now;
                DateTime prvoKraj = DateTime.Now;
                DateTime drugoPoc = DateTime.Now;
                DateTime drugoKraj = DateTime.Now;

                // With no row, the defaults stay: an empty year string and the current time for
                // all four dates.
                if (mySqlReader.Read())
                {
                    skolskaGod = mySqlReader.GetString(0);
                    prvoPocetak = mySqlReader.GetDateTime(1);
                    prvoKraj = mySqlReader.GetDateTime(2);
                    drugoPoc = mySqlReader.GetDateTime(3);
                    drugoKraj = mySqlReader.GetDateTime(4);
                }

                // The year string is split on '/' and both parts are raised by one; for "5/6" god1
                // becomes 6, god2 becomes 7, and "6/7" is stored. A part that fails TryParse
                // becomes 0, then 1. An empty string splits into one element, so index 1 throws
                // and the catch logs and rethrows.
                int god1, god2;
                int.TryParse(skolskaGod.Split('/')[0], out god1);
                int.TryParse(skolskaGod.Split('/')[1], out god2);
                god1++;
                god2++;
                // The update has no WHERE clause, so every skolska_godina row on connNew receives
                // these values; each date is moved forward with AddYears(1) and formatted by
                // Helper.ReturnDate.
                mySqlCommand = new MySqlCommand("update skolska_godina set skolska_god='" + god1 + "/" + god2 + "',prvo_pocetak='" + Helper.ReturnDate(prvoPocetak.AddYears(1)) + "',prvo_kraj='" + Helper.ReturnDate(prvoKraj.AddYears(1)) + "',drugo_poc='" + Helper.ReturnDate(drugoPoc.AddYears(1)) + "',drugo_kraj='" + Helper.ReturnDate(drugoKraj.AddYears(1)) + "'", connNew);
                mySqlCommand.ExecuteNonQuery();

                // The reader is closed only after the update, which is fine because the update
                // runs on connNew while the reader is on connOld.
                mySqlReader.Close();
            }
            catch (Exception ex)
            {
                Logger.LogError("Error occured in 'UpdateSchoolYear()'");
                Logger.LogError(ex.Message);
                Logger.LogError(ex.StackTrace);
                mySqlReader.Close();
                throw;
            }
        }

        private void AddColumnParameters(MySqlCommand command, params int[] columns)
        {
            foreach (int column in columns)
                command.Parameters.AddWithValue("@col" + column, mySqlReader.GetString(column));
        }

        /// <summary>
        /// Copies old odeljenje rows into connNew with ids numbered from 1 in insertion order, so
        /// ids depend only on read order. Column 1 is the generation compared with "I" and with the
        /// last entry of generations.
        /// </summary>
        private void MigrateClasses()
        {
            int id = 1;
            MySqlCommand mySqlCommand2;
            mySqlCommand = new MySqlCommand("select * from odeljenje", connOld);
            mySqlReader = mySqlCommand.ExecuteReader();
            while (mySqlReader.Read())
            {
                if (String.Equals(mySqlReader.GetString(1), "I"))
                {
                    mySqlCommand2 = new MySqlCommand("insert into odeljenje values (" + id + ",'I',@col2,null,null,@col5,@col6,@col7,@col8)", connNew);
                    AddColumnParameters(mySqlCommand2, 2, 5, 6, 7, 8);
                    mySqlCommand2.ExecuteNonQuery();
                    id++;
                    // The command is created with no text first because Helper.ReturnNull takes
                    // the command as an argument while the text is still being built.
                    mySqlCommand2 = new MySqlCommand(null, connNew);
                    mySqlCommand2.CommandText = "insert into odeljenje values (" + id + ",'II',@col2," + Helper.ReturnNull(mySqlCommand2, mySqlReader.IsDBNull(3) ? null : mySqlReader.GetString(3)) + ",null,@col5,@col6,@col7,@col8)";
                    AddColumnParameters(mySqlCommand2, 2, 5, 6, 7, 8);
                    mySqlCommand2.ExecuteNonQuery();
                    id++;
                }
                else if (!String.Equals(mySqlReader.GetString(1), generations[generations.Length - 1]))
                {
                    if (Helper.needMigrate(mySqlReader.GetString(1), mySqlReader.GetString(5)))
                    {
                        // The two branches differ only in the fourth value: null when old column 3
                        // is null, otherwise column 3 passed as @col3. The fifth value is always
                        // null and columns 5 to 8 are copied unchanged.
                        if (mySqlReader.IsDBNull(3))
                        {
                            mySqlCommand2 = new MySqlCommand(null, connNew);
                            mySqlCommand2.CommandText = "insert into odeljenje values (" + id + ",@razred," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(2)) + ",null,null,@col5,@col6,@col7,@col8)";
                            mySqlCommand2.Parameters.AddWithValue("@razred", Helper.NextClass(mySqlReader.GetString(1)));
                            AddColumnParameters(mySqlCommand2, 5, 6, 7, 8);
                            mySqlCommand2.ExecuteNonQuery();
                            id++;
                        }
                        else
                        {
                            mySqlCommand2 = new MySqlCommand(null, connNew);
                            mySqlCommand2.CommandText = "insert into odeljenje values (" + id + ",@razred," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(2)) + ",@col3,null,@col5,@col6,@col7,@col8)";
                            mySqlCommand2.Parameters.AddWithValue("@razred", Helper.NextClass(mySqlReader.GetString(1)));
                            AddColumnParameters(mySqlCommand2, 3, 5, 6, 7, 8);
                            mySqlCommand2.ExecuteNonQuery();
                            id++;
                        }
                    }
                }
            }
            mySqlReader.Close();
        }

        /// <summary>
        /// Copies old ucenik rows that have a class, pointing each at that class's id in the school
        /// database.
        /// </summary>
        private void MigrateStudents()
        {
            MySqlCommand mySqlCommand2;
            mySqlCommand = new MySqlCommand("select * from ucenik where id_odeljenja is not null", connOld);
            mySqlReader = mySqlCommand.ExecuteReader();

            while (mySqlReader.Read())
            {
                int id;
                try
                {
                    // Helper.GetNextClassId maps the old class id in column 3 to a new id; a
                    // result of 0 skips the student entirely.
                    id = Helper.GetNextClassId(mySqlReader.GetInt32(3), generations[generations.Length - 1], connNew, connOldPom);
                }
                catch (Exception)
                {
                    throw;
                }

                if (id != 0)
                {
                    try
                    {
                        // The two branches differ only in column 13: it is written as null when it
                        // is null or not a valid MySQL datetime, such as a zero date, and
                        // otherwise formatted through Helper.ReturnDate.
                        if (mySqlReader.IsDBNull(13) || !mySqlReader.GetMySqlDateTime(13).IsValidDateTime)
                        {
                            mySqlCommand2 = new MySqlCommand(null, connNew);
                            // Positional insert that depends on the column order of ucenik on
                            // connNew: the second and third values are null, the fourth is the new
                            // class id, column 10 is lower-cased, columns 5, 15 and 16 are inlined
                            // as integers, and the last value repeats column 7.
                            mySqlCommand2.CommandText = "insert into ucenik values (" + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(0)) + ",null,null," + id + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(4)) + "," + mySqlReader.GetInt32(5) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(6)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(7)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(8)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(9)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(10).ToLower()) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(11)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(12)) + ",null," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(14)) + "," + mySqlReader.GetInt32(15) + "," + mySqlReader.GetInt32(16) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(17)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(18)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(19)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(20)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(21)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(22)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(23)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(7)) + ")";
                            mySqlCommand2.ExecuteNonQuery();
                        }
                        else
                        {
                            mySqlCommand2 = new MySqlCommand(null, connNew);
                            mySqlCommand2.CommandText = "insert into ucenik values (" + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(0)) + ",null,null," + id + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(4)) + "," + mySqlReader.GetInt32(5) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(6)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(7)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(8)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(9)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(10).ToLower()) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(11)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(12)) + ",'" + Helper.ReturnDate(mySqlReader.GetDateTime(13)) + "'," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(14)) + "," + mySqlReader.GetInt32(15) + "," + mySqlReader.GetInt32(16) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(17)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(18)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(19)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(20)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(21)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(22)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(23)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(7)) + ")";
                            mySqlCommand2.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError("Error occured in 'MigrateStudents()'");
                        Logger.LogError(ex.Message);
                        Logger.LogError(ex.StackTrace);
                        // The shared reader is closed before rethrowing so connOld has no open
                        // reader when DoMigration rolls back.
                        mySqlReader.Close();
                        throw;
                    }

                }
            }
            mySqlReader.Close();
        }

        /// <summary>
        /// Same copy as MigrateStudents for old ucenik rows with no class: the class value is
        /// written as null and no id lookup is made, so every such row is inserted.
        /// </summary>
        private void MigrateStudentsWithoutClass()
        {
            MySqlCommand mySqlCommand2;
            mySqlCommand = new MySqlCommand("select * from ucenik where id_odeljenja is null", connOld);
            mySqlReader = mySqlCommand.ExecuteReader();

            while (mySqlReader.Read())
            {
                try
                {

                    if (mySqlReader.IsDBNull(13) || !mySqlReader.GetMySqlDateTime(13).IsValidDateTime)
                    {
                        mySqlCommand2 = new MySqlCommand(null, connNew);
                        mySqlCommand2.CommandText = "insert into ucenik values (" + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(0)) + ",null,null,null," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(4)) + "," + mySqlReader.GetInt32(5) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(6)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(7)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(8)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(9)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(10).ToLower()) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(11)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(12)) + ",null," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(14)) + "," + mySqlReader.GetInt32(15) + "," + mySqlReader.GetInt32(16) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(17)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(18)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(19)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(20)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(21)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(22)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(23)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(7)) + ")";
                        mySqlCommand2.ExecuteNonQuery();
                    }
                    else
                    {
                        mySqlCommand2 = new MySqlCommand(null, connNew);
                        mySqlCommand2.CommandText = "insert into ucenik values (" + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(0)) + ",null,null,null," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(4)) + "," + mySqlReader.GetInt32(5) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(6)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(7)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(8)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(9)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(10).ToLower()) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(11)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(12)) + ",'" + Helper.ReturnDate(mySqlReader.GetDateTime(13)) + "'," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(14)) + "," + mySqlReader.GetInt32(15) + "," + mySqlReader.GetInt32(16) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(17)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(18)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(19)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(20)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(21)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(22)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(23)) + "," + Helper.ReturnNull(mySqlCommand2, mySqlReader.GetString(7)) + ")";
                        mySqlCommand2.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError("Error occured in 'MigrateStudentsWithoutClass()'");
                    Logger.LogError(ex.Message);
                    Logger.LogError(ex.StackTrace);
                    mySqlReader.Close();
                    throw;
                }
            }
            mySqlReader.Close();
        }

        /// <summary>
        /// Rebuilds teacher, subject and class links for the new classes from the old
        /// nastavnik_predmet_odeljenje rows, keeping a link only where the subject fits the class's
        /// students.
        /// </summary>
        private void SetTeacherSubjectClass()
        {
            int id;
            List<ObrazovniProfil> obrProf = new List<ObrazovniProfil>();
            mySqlCommand = new MySqlCommand("select * from nastavnik_predmet_odeljenje", connOld);
            mySqlReader = mySqlCommand.ExecuteReader();
            while (mySqlReader.Read())
            {
                // Old class id in column 1 is mapped to its new id; 0 means the class was not
                // carried forward and the row is skipped.
                id = Helper.GetNextClassId(mySqlReader.GetInt32(1), generations[generations.Length - 1], connNew, connOldPom);

                if (id != 0)
                {
                    // Reads the distinct sifra_pod_rada and sifra_obr_prof pairs of the students
                    // now in the new class, plus its razred; every row has the same razred, and
                    // razred stays "I" when the class has no students.
                    mySqlCommand = new MySqlCommand("select distinct u.sifra_pod_rada,u.sifra_obr_prof,o.razred from ucenik u,odeljenje o where o.id_odeljenja=u.id_odeljenja and u.id_odeljenja=" + id, connNew);
                    MySqlDataReader profileReader = mySqlCommand.ExecuteReader();
                    string razred = "I";
                    obrProf.Clear();
                    while (profileReader.Read())
                    {
                        obrProf.Add(new ObrazovniProfil(profileReader.GetInt32(0), profileReader.GetInt32(1)));
                        razred = profileReader.GetString(2);
                    }
                    profileReader.Close();
                    
                    string sqlNas = "";
                    int obrCnt = obrProf.Count;
                    int cnt = 1;
                    string odAndList = "";
                    string odList = "";
                    // Builds an OR filter over the pairs. With pairs A and B the first pass gives
                    // " and (  (A)" and the last gives " or  (B))", so sqlNas becomes " and (  (A)
                    // or  (B))". One pair gives " and (  (A))"; no pairs leave sqlNas empty. The
                    // middle and final branches set the same values.
                    foreach (ObrazovniProfil obrPr in obrProf)
                    {
                        if (cnt == 1)
                        {
                            odAndList = "and (";
                            odList = "";
                        }
                        else if (cnt != obrCnt - 1)
                        {
                            odAndList = "or";
                            odList = "";
                        }
                        else
                        {
                            odAndList = "or";
                            odList = "";
                        }

                        if (cnt == obrCnt)
                            odList = ")";

                        sqlNas = sqlNas + " " + odAndList + "  (sifra_pod_rada=" + obrPr.SifraPodRada + " and sifra_obr_prof=" + obrPr.SifraObrProf + " and razred=@razred)" + odList;
                        cnt++;
                    }

                    Logger.LogInfo("sqlNas=select distinct id_predmeta from razred_predmet where id_predmeta=" + mySqlReader.GetInt32(0) + sqlNas);
                    // Runs on connOldPom because mySqlReader is still open on connOld. The query
                    // fixes id_predmeta to column 0 of the current row and selects distinct, so at
                    // most one row returns and at most one link is inserted per old row.
                    mySqlCommand = new MySqlCommand("select distinct id_predmeta from razred_predmet where id_predmeta=" + mySqlReader.GetInt32(0) + sqlNas, connOldPom);
                    mySqlCommand.Parameters.AddWithValue("@razred", razred);
                    MySqlDataReader subjectReader = mySqlCommand.ExecuteReader();
                    while (subjectReader.Read())
                    {
                        if (subjectReader.GetInt32(0) > 0)
                        {
                            try
                            {
                                // The link keeps the old subject id and the old column 2 value,
                                // takes the new class id, and sets the last value to 0.
                                mySqlCommand = new MySqlCommand("insert into nastavnik_predmet_odeljenje values (" + mySqlReader.GetInt32(0) + "," + id + ",@col2,0)", connNew);
                                mySqlCommand.Parameters.AddWithValue("@col2", mySqlReader.GetString(2));
                                mySqlCommand.ExecuteNonQuery();
                            }
                            catch (MySqlException ex)
                            {
                                Logger.LogError("Error occured in 'SetTeacherSubjectClass()'");
                                Logger.LogError(ex.Message);
                                Logger.LogError(ex.StackTrace);
                                throw;
                            }
                        }
                    }
                    subjectReader.Close();                    
                }
            }
            mySqlReader.Close();
        }

        /// <summary>
        /// Gives every student now in a class a dnevnik row per subject of their profile and grade,
        /// then adds rows taken from the temporary database's dnevnik and ucenik_strani_jezik.
        /// </summary>
        private void MigrateDiary()
        {
            mySqlCommand = new MySqlCommand("select jmbg_ucenik,ucenik.id_odeljenja,sifra_obr_prof,sifra_pod_rada,ucenik.sifra_stepena,razred from ucenik,odeljenje where ucenik.id_odeljenja=odeljenje.id_odeljenja", connNew);
            // The students are buffered into a list and this reader closed before the loop,
            // because the loop inserts on connNew and the connection cannot execute while its
            // reader is open.
            mySqlReader = mySqlCommand.ExecuteReader();
            List<Ucenik> ucenici = new List<Ucenik>();
            List<int> predmeti = new List<int>();
            // The same hashtable is passed to every Helper.GetPredmetiOfUcenik call, so whatever
            // that helper stores in it is kept from one student to the next.
            Hashtable listaIzbornih = new Hashtable();
            ucenici.Clear();
            while (mySqlReader.Read())
            {
                ucenici.Add(new Ucenik(mySqlReader.GetString(0), mySqlReader.GetInt32(1), mySqlReader.GetInt32(2), mySqlReader.GetInt32(3), mySqlReader.GetString(4), mySqlReader.GetString(5)));
            }
            mySqlReader.Close();

            foreach (Ucenik ucenik in ucenici)
            {
                // Selects razred_predmet rows with IZBORNI=0 matching the student's profile, pod
                // rada, stepen and razred, leaving out the listed subject ids.
                string sqlSelectPredmet = "select ID_PREDMETA, IZBORNI from razred_predmet  WHERE SIFRA_OBR_PROF = "
                                            + ucenik.SifraObrProf
                                            + " AND SIFRA_POD_RADA ="
                                            + ucenik.SifraPodRada
                                            + " AND SIFRA_STEPENA ='"
                                            + ucenik.SifraStepena
                                            + "' AND RAZRED ='"
                                            + ucenik.Razred
                                            + "' and  ID_PREDMETA<>9911 AND ID_PREDMETA<>1045 AND ID_PREDMETA<>9912  and ID_PREDMETA<>1042 and ID_PREDMETA<>1043 and ID_PREDMETA<>1044  and ID_PREDMETA<>9921 and ID_PREDMETA<>9922 and ID_PREDMETA<>9931 and ID_PREDMETA<>9932 and  ID_PREDMETA<>9941 and ID_PREDMETA<>9942 and  ID_PREDMETA<>9951 and ID_PREDMETA<>9952 and  ID_PREDMETA<>9913 and ID_PREDMETA<>9923 and  ID_PREDMETA<>9933 and ID_PREDMETA<>9943 and  ID_PREDMETA<>9953 and  ID_PREDMETA<>1291  and IZBORNI=0";
                // Key in the form podRada-obrProf-stepen-razred; values 10, 20, 3 and II give
                // "10-20-3-II".
                string classString = ucenik.SifraPodRada + "-" + ucenik.SifraObrProf + "-" + ucenik.SifraStepena + "-" + ucenik.Razred;
                List<int> predmetiUcenika = Helper.GetPredmetiOfUcenik(classString, sqlSelectPredmet, connOld, listaIzbornih);
                // Collects the subject ids inserted below as an SQL list; seeding it with 88888
                // keeps the list valid when nothing is inserted. No subjects give "(88888)";
                // subjects 5 and 7 give "(88888,5,7)".
                string nepohadjanje = "(88888";

                foreach (int idPred in predmetiUcenika)
                {
                    try
                    {
                        // Dnevnik row for a subject from the list, with 0 in the three middle
                        // values.
                        mySqlCommand = new MySqlCommand("insert into dnevnik values(@jmbg,0,0,0," + idPred + ")", connNew);
                        mySqlCommand.Parameters.AddWithValue("@jmbg", ucenik.JmbgUcenik);
                        mySqlCommand.ExecuteNonQuery();
                        nepohadjanje += "," + idPred;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError("Error occured in 'MigrateDiary()'");
                        Logger.LogError(ex.Message);
                        Logger.LogError(ex.StackTrace);
                        throw;
                    }
                }

                nepohadjanje += ")";


                // Rows with izborni=1 in the old dnevnik for this student whose subject was not
                // inserted above; each is re-inserted with 1 as the second value.
                mySqlCommand = new MySqlCommand("select id_predmeta from dnevnik where izborni=1 and jmbg_ucenik=@jmbg and id_predmeta not in " + nepohadjanje, connOld);
                mySqlCommand.Parameters.AddWithValue("@jmbg", ucenik.JmbgUcenik);
                mySqlReader = mySqlCommand.ExecuteReader();
                predmeti.Clear();
                while (mySqlReader.Read())
                {
                    predmeti.Add(mySqlReader.GetInt32(0));
                }
                mySqlReader.Close();

                foreach (int idPred in predmeti)
                {
                    string nepo = "0";
                    // The fourth value is 1 only for subject ids 4 and 1127, and 0 for all others.
                    if (idPred == 4 || idPred == 1127)
                    {
                        nepo = "1";
                    }
                    try
                    {
                        mySqlCommand = new MySqlCommand("insert into dnevnik values(@jmbg,1,0," + nepo + "," + idPred + ")", connNew);
                        mySqlCommand.Parameters.AddWithValue("@jmbg", ucenik.JmbgUcenik);
                        mySqlCommand.ExecuteNonQuery();
                    }
                    catch (MySqlException ex)
                    {
                        Logger.LogError("Error occured in 'MigrateDiary()'");
                        Logger.LogError(ex.Message);
                        Logger.LogError(ex.StackTrace);
                        throw;
                    }
                }

                // The exclusion list holds only the subjects from the first loop, not the izborni
                // rows just added.
                mySqlCommand = new MySqlCommand("select id_predmeta from ucenik_strani_jezik where jmbg_ucenik=@jmbg and id_predmeta not in " + nepohadjanje, connOld);
                mySqlCommand.Parameters.AddWithValue("@jmbg", ucenik.JmbgUcenik);
                mySqlReader = mySqlCommand.ExecuteReader();
                predmeti.Clear();
                while (mySqlReader.Read())
                {
                    predmeti.Add(mySqlReader.GetInt32(0));
                }
                mySqlReader.Close();

                // Each foreign language row is copied into ucenik_strani_jezik with a final 1, and
                // the student also gets a dnevnik row for it with zeros in the three middle
                // values.
                foreach (int idPred in predmeti)
                {
                    try
                    {
                        mySqlCommand = new MySqlCommand("insert into ucenik_strani_jezik values(@jmbg," + idPred + ",1)", connNew);
                        mySqlCommand.Parameters.AddWithValue("@jmbg", ucenik.JmbgUcenik);
                        mySqlCommand.ExecuteNonQuery();

                        mySqlCommand = new MySqlCommand("insert into dnevnik values(@jmbg,0,0,0," + idPred + ")", connNew);
                        mySqlCommand.Parameters.AddWithValue("@jmbg", ucenik.JmbgUcenik);
                        mySqlCommand.ExecuteNonQuery();
                    }
                    catch (MySqlException ex)
                    {
                        Logger.LogError("Error occured in 'MigrateDiary()'");
                        Logger.LogError(ex.Message);
                        Logger.LogError(ex.StackTrace);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// For each generation from "I" to "IV", gives every class of that razred on connNew one
        /// odeljenje_predmet row per razred_predmet row of the same razred. Errors are logged and
        /// rethrown.
        /// </summary>
        private void FillOdeljenjePredmet()
        {
            try
            {
                foreach (string generation in generations)
                {
                    mySqlCommand = new MySqlCommand("select id_odeljenja from odeljenje where razred = '" + generation + "'", connNew);
                    mySqlReader = mySqlCommand.ExecuteReader();
                    List<int> odeljenjaIDs = new List<int>();
                    List<RazredPredmet> razredPredmetLista = new List<RazredPredmet>();

                    odeljenjaIDs.Clear();
                    while (mySqlReader.Read())
                        odeljenjaIDs.Add(mySqlReader.GetInt32(0));
                    mySqlReader.Close();

                    foreach (int odeljenjeID in odeljenjaIDs)
                    {
                        // The razred_predmet rows are read again for each class of the generation,
                        // all from connNew.
                        mySqlCommand = new MySqlCommand("select id_predmeta, izborni, prosek from razred_predmet where razred = '" + generation + "'", connNew);
                        mySqlReader = mySqlCommand.ExecuteReader();

                        razredPredmetLista.Clear();
                        while (mySqlReader.Read())
                            razredPredmetLista.Add(new RazredPredmet(mySqlReader.GetInt32(0), mySqlReader.GetInt32(1), mySqlReader.GetInt32(2)));
                        mySqlReader.Close();

                        foreach (RazredPredmet razredPredmet in razredPredmetLista)
                        {
                            // The last value is 1 when the subject id is 17 or 22, or when
                            // Helper.GetClassGeneration returns "I" for the class; otherwise it is
                            // 0. The fourth value is always null.
                            if (razredPredmet.IdPredmeta.Equals(17) || razredPredmet.IdPredmeta.Equals(22) || Helper.GetClassGeneration(odeljenjeID.ToString(), connNew).Equals("I"))
                                mySqlCommand = new MySqlCommand("insert into odeljenje_predmet values (" + odeljenjeID + ", " + razredPredmet.IdPredmeta + ", " + razredPredmet.Izborni + ", " + razredPredmet.Prosek + ", null, 1, 1)", connNew);
                            else
                                mySqlCommand = new MySqlCommand("insert into odeljenje_predmet values (" + odeljenjeID + ", " + razredPredmet.IdPredmeta + ", " + razredPredmet.Izborni + ", " + razredPredmet.Prosek + ", null, 1, 0)", connNew);
                            mySqlCommand.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("Error occured in 'FillOdeljenjePredmet()'");
                Logger.LogError(ex.Message);
                Logger.LogError(ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Runs through connOld, which is connected to that same database; a failure is logged and
        /// rethrown to DoMigration's catch.
        /// </summary>
        private void DropTempDataBase()
        {
            try
            {
                mySqlCommand = new MySqlCommand("drop database ssskolatemp", connOld);
                mySqlCommand.ExecuteNonQuery();
                Logger.LogInfo("Temp database droped.");
            }
            catch (Exception ex)
            {
                Logger.LogError("Error occured in 'DropTempDataBase()'");
                Logger.LogError(ex.Message);
                Logger.LogError(ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Fixed list in ascending order; callers rely on the last element being "IV".
        /// </summary>
        private string[] GetGenerations()
        {
            string[] newGenerations = new string[4];
            newGenerations[0] = "I";
            newGenerations[1] = "II";
            newGenerations[2] = "III";
            newGenerations[3] = "IV";
            return newGenerations;
        }

        /// <summary>
        /// Disposes the designer container that owns both timers when disposing is true, then lets
        /// the base Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

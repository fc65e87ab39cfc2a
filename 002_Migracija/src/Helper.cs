using System;
using System.Collections;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Nastavnicki;
namespace Migracija  
{
    public static class Helper
    {
        /// <summary>
        /// Reads the ini file once per comparison: "0" returns the first argument, "1" the second,
        /// "2" the third, and any other value returns an empty string.
        /// </summary>
        public static string SetStringValue(string cyrilicString, string latinString, string mnString)
        {
            if (IniFileMethods.GetValue("Jezik", "IniSkola.ini") == "0") return cyrilicString;
            if (IniFileMethods.GetValue("Jezik", "IniSkola.ini") == "1") return latinString;
            if (IniFileMethods.GetValue("Jezik", "IniSkola.ini") == "2") return mnString;
            return "";
        }

        /// <summary>
        /// Setting "0" gives cp1251 with zero datetimes allowed, "1" gives cp1250 and "2" gives
        /// cp1251. Any other value leaves the connection string empty. The connection is only
        /// constructed, not opened; if construction throws, the error is logged and null is
        /// returned.
        /// </summary>
        public static MySqlConnection CreateConnection(string dbName)
        {

            string connectionString = string.Empty;
            MySqlConnection connection = null;

            if (IniFileMethods.GetValue("Jezik", "IniSkola.ini").Equals("0"))
                connectionString = "Database=" + dbName + ";Data Source=localhost;User Id=root;charset=cp1251;Allow Zero Datetime=True;";
            else if (IniFileMethods.GetValue("Jezik", "IniSkola.ini").Equals("1"))
                connectionString = "Database=" + dbName + ";Data Source=localhost;User Id=root;charset=cp1250;";
            else if (IniFileMethods.GetValue("Jezik", "IniSkola.ini").Equals("2"))
                connectionString = "Database=" + dbName + ";Data Source=localhost;User Id=root;charset=cp1251;";

            try
            {
                connection = new MySqlConnection(connectionString);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.Message);
            }
            return connection;
        }

        /// <summary>
        /// Steps a razred one year forward; "IV" and any unknown value give an empty string.
        /// </summary>
        public static String NextClass(String clas)
        {
            switch (clas)
            {
                case "I":
                    return "II";
                case "II":
                    return "III";
                case "III":
                    return "IV";
            }
            return "";
        }

        /// <summary>
        /// Adds a value to the command as a parameter and returns the parameter's name for the SQL
        /// text; null or empty gives the bare word null.
        /// </summary>
        public static string ReturnNull(MySqlCommand command, string s)
        {
            if (String.IsNullOrEmpty(s))
                return "null";
            // Names come from the current parameter count, so with two parameters already present
            // the new one is "@p2".
            string name = "@p" + command.Parameters.Count;
            command.Parameters.AddWithValue(name, s);
            return name;
        }

        public static string ReturnDate(DateTime date)
        {
            // Month and day are not zero-padded, so month 3 gives "3", not "03".
            return date.Year + "-" + date.Month + "-" + date.Day;
        }

        /// <summary>
        /// Reads the class's razred and indeks from the old database. Unless razred equals
        /// lastGeneration, it finds the new-database class with the next razred and the same
        /// indeks. For example, "II" with indeks "3" is matched to "III"/"3". If several rows
        /// match, the last one wins; the result is 0 when nothing matches or the class is in the
        /// last generation.
        /// </summary>
        public static int GetNextClassId(int id, string lastGeneration, MySqlConnection connNew, MySqlConnection connOld)
        {
            int result = 0;
            MySqlCommand myCommand = new MySqlCommand("select razred,indeks from odeljenje where id_odeljenja=" + id, connOld);
            MySqlDataReader myReader = myCommand.ExecuteReader();

            try
            {
                while (myReader.Read())
                {
                    if (myReader.GetString(0) != lastGeneration)
                    {
                        MySqlCommand generationIdCommand = new MySqlCommand("select id_odeljenja from odeljenje where razred=@razred and indeks=@indeks", connNew);
                        generationIdCommand.Parameters.AddWithValue("@razred", NextClass(myReader.GetString(0)));
                        generationIdCommand.Parameters.AddWithValue("@indeks", myReader.GetString(1));

                        MySqlDataReader generationIdReader = generationIdCommand.ExecuteReader();

                        while (generationIdReader.Read())
                        {
                            result = generationIdReader.GetInt32(0);
                        }
                        generationIdReader.Close();
                    }
                }
                myReader.Close();

            }
            catch (Exception e)
            {
                // Closes the reader before rethrowing, so the old connection can run another query
                // afterwards.
                Logger.LogError(e.StackTrace);
                myReader.Close();
                throw;
            }
            return result;
        }

        /// <summary>
        /// Starts from the supplied level and raises it to any higher-ranked distinct sifra_stepena
        /// among the class's pupils. For example, a start of "II" with pupils at "II" and "III"
        /// returns "III". A lower pupil level never lowers the result.
        /// </summary>
        public static string GetStepenOfOdeljenje(int id, string odeljenje_stepen, MySqlConnection connOld)
        {
            string stepen = odeljenje_stepen;

            MySqlCommand myCommand = new MySqlCommand("select distinct sifra_stepena from ucenik where id_odeljenja=" + id, connOld);
            MySqlDataReader myReader = myCommand.ExecuteReader();

            try
            {
                while (myReader.Read())
                {
                    if (myReader.GetString(0) != odeljenje_stepen)
                    {
                        if (getNumberOfStepen(stepen) < getNumberOfStepen(myReader.GetString(0)))
                        {
                            stepen = myReader.GetString(0);
                        }
                    }
                }
                myReader.Close();
            }
            catch (Exception e)
            {
                Logger.LogError(e.StackTrace);
                myReader.Close();
                throw;
            }
            return stepen;
        }

        public static int ReturnNumber(string s)
        {
            // Uses integer division: "4" and "5" both give 3, and "0" gives 1. A non-numeric
            // string makes int.Parse throw.
            return int.Parse(s) / 2 + 1;
        }

        /// <summary>
        /// Ranks "IV" to "I" as 4 to 1; any other non-null string, including the empty string, also
        /// ranks 1. A null argument throws on CompareTo.
        /// </summary>
        public static int getNumberOfStepen(string s)
        {
            if (s.CompareTo("IV") == 0)
            {
                return 4;
            }
            if (s.CompareTo("III") == 0)
            {
                return 3;
            }
            if (s.CompareTo("II") == 0)
            {
                return 2;
            }
            else
                return 1;
        }

        /// <summary>
        /// True only when razred ranks strictly below stepen; for example, ("II","IV") gives true
        /// and equal ranks give false.
        /// </summary>
        public static bool needMigrate(string razred, string stepen)
        {
            if (getNumberOfStepen(razred) < getNumberOfStepen(stepen))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the class's razred, or an empty string when no row has that id.
        /// </summary>
        public static string GetClassGeneration(string classId, MySqlConnection connection)
        {
            string generation = string.Empty;

            MySqlCommand classCommand = new MySqlCommand("select razred from odeljenje where id_odeljenja=@idOdeljenja", connection);
            classCommand.Parameters.AddWithValue("@idOdeljenja", classId);

            MySqlDataReader classReader = classCommand.ExecuteReader();

            if (classReader.Read())
            {
                generation = classReader.GetString(0);
            }

            classReader.Close();

            return generation;
        }

        /// <summary>
        /// Results are cached by key: a later call with the same key returns the same List instance
        /// without running sql, even if sql differs, so changing the returned list also changes the
        /// cached one.
        /// </summary>
        public static List<int> GetPredmetiOfUcenik(string key, string sql, MySqlConnection connection, Hashtable mapaPredmeta)
        {
            if (mapaPredmeta.ContainsKey(key))
                return (List<int>)mapaPredmeta[key];

            List<int> tempSubjectsIds = new List<int>();
            Logger.LogInfo("sql=" + sql);

            MySqlCommand subjectCommand = new MySqlCommand(sql, connection);

            MySqlDataReader subjectReader = subjectCommand.ExecuteReader();

            tempSubjectsIds.Clear();
            while (subjectReader.Read())
            {
                tempSubjectsIds.Add(subjectReader.GetInt32(0));
            }
            subjectReader.Close();
            mapaPredmeta.Add(key, tempSubjectsIds);
            return tempSubjectsIds;
        }

        /// <summary>
        /// Returns true only when a matching razred_predmet row exists and its izborni column is 0;
        /// a missing row counts as not obligatory.
        /// </summary>
        public static bool SubjectIsObligatory(string subjectId, string generation, MySqlConnection connection)
        {
            bool isObligatory = false;

            MySqlCommand razredPredmetCommand = new MySqlCommand("select izborni from razred_predmet where razred = @razred and id_predmeta = @idPredmeta", connection);
            razredPredmetCommand.Parameters.AddWithValue("@razred", generation);
            razredPredmetCommand.Parameters.AddWithValue("@idPredmeta", subjectId);

            MySqlDataReader razredPredmetReader = razredPredmetCommand.ExecuteReader();

            if (razredPredmetReader.Read())
            {
                if (razredPredmetReader.GetInt16(0) == 0)
                {
                    isObligatory = true;
                }
            }
            razredPredmetReader.Close();

            return isObligatory;
        }
    }
}

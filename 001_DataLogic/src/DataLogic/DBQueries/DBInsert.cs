/*
 * Writes grades, remarks, absence totals and absence records to the MySQL tables ocena, napomena,
 * ucenik_napomena and ucenik_izostanci, using a connection the caller passes in, which must
 * already be open. Each method builds one command and stores it in the shared static insertCommand
 * field. Text values such as the student JMBG are bound as parameters. Numbers and ToMyDate date
 * text are written straight into the SQL. Each command runs at once. InsertCustomRemark returns a
 * new napomena id, which InsertRemark can link to a student. Absence records are found for update
 * and delete by student, semester, start date and absence type.
 */
using System;
using System.Linq;
using MySql.Data.MySqlClient;
using DataLogic.Model;
using Nastavnicki.Classes;
using System.Windows.Forms;
using System.Data.Common;

namespace DataLogic.DBQueries
{
    public static class DBInsert
    {
        /// <summary>
        /// Every method overwrites this field, so it only ever holds the most recently built
        /// command.
        /// </summary>
        static MySqlCommand insertCommand;
           

        /// <summary>
        /// Adds one grade row. The integers are written exactly as given, with no range check. A
        /// date of 5 March 2021 becomes '2021-3-5' through Helper.ToMyDate.
        /// </summary>
        public static void InsertGrade(string studentJMBG, string subjectId, int grade, int gradeType, int descriptive, DateTime date, int concluded, int noticeGrade, int semester, MySqlConnection conn)
        {
            // Values follow the column order, not the parameter order: gradeType goes to
            // id_oblasti, descriptive to opisna, grade to vrednost, concluded to zakljucna,
            // semester to rbr_kvalifikacionogp and noticeGrade to opomena.
            insertCommand = new MySqlCommand("insert into ocena(" +
                                                   "id_oblasti, " +
                                                   "opisna, " +
                                                   "vrednost, " +
                                                   "datum, " +
                                                   "zakljucna, " +
                                                   "rbr_kvalifikacionogp, " +
                                                   "jmbg_ucenik, " +
                                                   "opomena, " +
                                                   "id_predmeta" +
                                                   ") " +
                                                   "values (" +
                                                        gradeType + ", " +
                                                        descriptive + ", " +
                                                        grade + ", " +
                                                        "'" + Helper.ToMyDate(date) + "'" + ", " +
                                                        concluded + ", " +
                                                        semester + ", " +
                                                        "@studentJMBG" + ", " +
                                                        noticeGrade + ", " +
                                                        "@subjectId" + ")", conn);
            // Only these two text values are bound as parameters; the numeric values are already
            // part of the SQL text above.
            insertCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            insertCommand.Parameters.AddWithValue("@subjectId", subjectId);

            insertCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Changes only the value, type and date of the grade whose id_ocene equals gradeId.
        /// Semester, student and subject keep their stored values, and an unknown id updates no
        /// rows.
        /// </summary>
        public static void UpdateGrade(int gradeId, int grade, int gradeType, DateTime date, MySqlConnection conn)
        {
            insertCommand = new MySqlCommand("update ocena" +
                                                   " set" +
                                                   " vrednost=" + grade +
                                                   ",id_oblasti=" + gradeType +
                                                   ", datum='" + Helper.ToMyDate(date) +
                                                   "' where id_ocene=" + gradeId, conn);
            insertCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes the grade row with this id. A missing id deletes nothing and raises no error
        /// here.
        /// </summary>
        public static void DeleteGrade(int gradeId, MySqlConnection conn)
        {
            insertCommand = new MySqlCommand("delete" + 
                                                   " from ocena where id_ocene=" + gradeId, conn);

            insertCommand.ExecuteNonQuery();
        }


        public static int InsertCustomRemark(String remarkText, MySqlConnection conn)
        {
            int lastId = 0, id=0;
            // Reads the current highest remark id so that the new row can take the next number.
            MySqlCommand cmd = new MySqlCommand("select max(id_napomene) from napomena", conn);
            MySqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                // On an empty table MAX returns NULL, and the first remark gets id 1.
                if (!reader.IsDBNull(0))
                    lastId = reader.GetInt32(0);
            }
            // The reader must be closed before the insert below runs, because a MySqlConnection
            // allows only one open reader and the next command on it would fail.
            reader.Close();

            // For example, a highest existing id of 41 gives the new remark id 42.
            id = lastId + 1;

            // Remarks added here always get pol = 'C'.
            insertCommand = new MySqlCommand("insert into napomena(" +
                                                   "id_napomene, " +
                                                   "opis_napomene, " +
                                                   "pol" +
                                                   ") " +
                                                   "values (" +
                                                        id + ", " +
                                                        "@remarkText" + ", " +
                                                        "'" + "C" + "'" +
                                                        ")", conn);
            insertCommand.Parameters.AddWithValue("@remarkText", remarkText);

            insertCommand.ExecuteNonQuery();
            return id;
        }

        /// <summary>
        /// Links an existing napomena id to a student with the given date. The id is not checked to
        /// exist before the insert.
        /// </summary>
        public static void InsertRemark(string studentJMBG, int remarkId, DateTime date, MySqlConnection conn)
        {
            insertCommand = new MySqlCommand("insert into ucenik_napomena(" +
                                                   "id_napomene, " +
                                                   "jmbg_ucenik, " +
                                                   "datum" +
                                                   ") " +
                                                   "values (" +
                                                        remarkId + ", " +
                                                        "@studentJMBG" + ", " +
                                                        "'" + Helper.ToMyDate(date) + "'" +
                                                        ")", conn);
            insertCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);

            insertCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Moves the student's link from oldRemarkId to newRemarkId. Other students linked to
        /// oldRemarkId are untouched, because the WHERE clause also matches jmbg_ucenik.
        /// </summary>
        public static void UpdateRemark(string studentJMBG, int newRemarkId, int oldRemarkId, MySqlConnection conn)
        {
            insertCommand = new MySqlCommand("update ucenik_napomena" +
                            " set" + " id_napomene=" + newRemarkId.ToString() +
                              "  where id_napomene = " + oldRemarkId + " and jmbg_ucenik=@studentJMBG", conn);
            insertCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);

            insertCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Unlike the other methods, this takes remarkId as a string and binds it as a parameter.
        /// Every ucenik_napomena row for this student and remark id is removed.
        /// </summary>
        public static void DeleteRemark(string remarkId,string studentJMBG,  MySqlConnection conn)
        {
            insertCommand = new MySqlCommand("delete" +
                                                   " from ucenik_napomena where id_napomene=@remarkId and jmbg_ucenik=@studentJMBG", conn);
            insertCommand.Parameters.AddWithValue("@remarkId", remarkId);
            insertCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);

            insertCommand.ExecuteNonQuery();
        }

        public static void UpdateStudentAbsent(string studentJMBG, int numberOfAbsent, int term, bool justifiedAbsent, MySqlConnection conn)
        {
            string semester;

            // Term 1 maps to semester 2 and any other term maps to 4, the same mapping as
            // Helper.TermToSemester. For example, term 2 updates rows with rbr_kvalifikacionogp =
            // 4.
            if (term == 1) {
                semester = "2";
            }
            else {
                semester = "4";
            }

            // The flag chooses which total is overwritten, opravdani or neopravdani, and the other
            // column keeps its value. Every row for this student and semester receives the same
            // number.
            if (justifiedAbsent)
            {
                insertCommand = new MySqlCommand("update ucenik_izostanci" +
                                                       " set" + " opravdani=" + numberOfAbsent.ToString() +
                                                            "  where jmbg_ucenik = @studentJMBG and rbr_kvalifikacionogp = " + semester, conn);
                insertCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
                insertCommand.ExecuteNonQuery();
            }
            else
            {
                insertCommand = new MySqlCommand("update ucenik_izostanci" +
                                    " set" + " neopravdani=" + numberOfAbsent.ToString() +
                                      "  where jmbg_ucenik = @studentJMBG and rbr_kvalifikacionogp = " + semester, conn);
                insertCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
                insertCommand.ExecuteNonQuery();
            }
        }
    
        /// <summary>
        /// Adds one absence record. sifra_tipa is always written as 1 and sifra_pravdanja as 0.
        /// AbsenceType is stored as its enum number: 1 for Justified, 2 for Unjustified.
        /// </summary>
        public static void InsertAbsence(Absence absence, MySqlConnection conn) {
            insertCommand = new MySqlCommand("insert into ucenik_izostanci" + 
                "(jmbg_ucenik, rbr_kvalifikacionogp, datum_od, tip_izostanka, rbr_casova, sifra_tipa, sifra_pravdanja, datum_do, broj_casova) " + 
                "values (@studentJMBG, " + absence.Semester + ", '" + Helper.ToMyDate(absence.DateFrom) + "', "
                + (int)absence.AbsenceType + ", " + "@distinctClasses" + ", " + 1 + ", " + 0 + ", " 
                + "'" + Helper.ToMyDate(absence.DateTo) + "'" + ", " + absence.AbsenceClassesCount + ")", conn);
            insertCommand.Parameters.AddWithValue("@studentJMBG", absence.StudentJMBG);
            // DistinctClasses is bound as a parameter and goes to rbr_casova, while
            // AbsenceClassesCount is written into the SQL as broj_casova.
            insertCommand.Parameters.AddWithValue("@distinctClasses", absence.DistinctClasses);
            insertCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Matches only on student, semester, start date and type, not on end date or classes, so
        /// every record sharing those four values is deleted.
        /// </summary>
        public static void DeleteAbsence(Absence absence, MySqlConnection conn)
        {
            insertCommand = new MySqlCommand("delete from ucenik_izostanci" +
                                                   " where jmbg_ucenik=" + "@studentJMBG"
                                                   + " and " + "rbr_kvalifikacionogp=" + absence.Semester 
                                                   + " and " + "datum_od=" + "'" + Helper.ToMyDate(absence.DateFrom) +  "'"
                                                   + " and " + "tip_izostanka=" + (int)absence.AbsenceType, conn);
            insertCommand.Parameters.AddWithValue("@studentJMBG", absence.StudentJMBG);
            insertCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// oldAbsence must still carry the stored semester, start date and type, because these find
        /// the row. The new values replace those key columns and the other fields. The student JMBG
        /// comes from oldAbsence and is never changed.
        /// </summary>
        public static void UpdateAbsence(Absence oldAbsence, Absence newAbsence, MySqlConnection conn)
        {
            insertCommand = new MySqlCommand("update ucenik_izostanci" +
                                                   " set" + " rbr_kvalifikacionogp = " + newAbsence.Semester +
                                                   ", datum_od = " + "'" + Helper.ToMyDate(newAbsence.DateFrom) + "'" +
                                                   ", tip_izostanka = " + (int)newAbsence.AbsenceType +
                                                   ", rbr_casova" + " = " + "@distinctClasses" +
                                                   ", datum_do = " + "'" + Helper.ToMyDate(newAbsence.DateTo) + "'" +
                                                   ", broj_casova" + " = " + newAbsence.AbsenceClassesCount +
                                                   " where jmbg_ucenik=" + "@studentJMBG"
                                                   + " and " + "rbr_kvalifikacionogp=" + oldAbsence.Semester
                                                   + " and " + "datum_od=" + "'" + Helper.ToMyDate(oldAbsence.DateFrom) + "'"
                                                   + " and " + "tip_izostanka=" + (int)oldAbsence.AbsenceType, conn);
            insertCommand.Parameters.AddWithValue("@distinctClasses", newAbsence.DistinctClasses);
            insertCommand.Parameters.AddWithValue("@studentJMBG", oldAbsence.StudentJMBG);
            insertCommand.ExecuteNonQuery();
        }
    }
}

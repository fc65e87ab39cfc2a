/*
 * Reads school, teacher, class, student, grade, remark and absence data from a MySQL database
 * through static methods that each take an open MySqlConnection from the caller. Each querying
 * method builds a command into the shared selectCommand field and runs it into the shared reader
 * field. It then copies columns into strings, ints, lists or model objects and closes the reader
 * before returning. Single-value lookups fall back to a default such as an empty string, 0, false
 * or 2 when no row matches, and list lookups return an empty list. GetStudentSubjectAndGrades
 * combines many of the other queries into one Student object, running them one after another on
 * the same connection so that only one reader is open at a time.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using static DataLogic.Types;
using Nastavnicki.Classes;

namespace DataLogic.DBQueries
{
    public static class DBSelect
    {
        /// <summary>
        /// Shared by every query method. Each call replaces it with a new command bound to the
        /// caller's connection, so its value only describes the most recent query.
        /// </summary>
        static MySqlCommand selectCommand;
        /// <summary>
        /// Also shared across all methods. Each method closes it before returning because MySQL
        /// Connector/NET allows only one open data reader per connection, and the next query on
        /// that connection would fail while this one stayed open.
        /// </summary>
        static MySqlDataReader reader;
                
        /// <summary>
        /// Reads direktor_pin from every skolska_godina row and keeps the last one read. With one
        /// row the result is that row's value, and with no rows it is an empty string.
        /// </summary>
        public static string GetPrincipalPin(MySqlConnection conn) 
        {
            String pin = string.Empty;
            selectCommand = new MySqlCommand("select direktor_pin from skolska_godina", conn);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                pin = reader.GetString(0);
            }
            reader.Close();
            return pin;
        }

        /// <summary>
        /// Returns the pin column of every nastavnik row in the order the server sends them. An
        /// empty table gives an empty list.
        /// </summary>
        public static List<string> GetTeachersPins(MySqlConnection conn)
        {
            List<string> pins = new List<string>();
            selectCommand = new MySqlCommand("select pin from nastavnik", conn);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                pins.Add(reader.GetString(0));
            }
            reader.Close();
            return pins;
        }

        /// <summary>
        /// True when the teacher with this pin is linked through jmbg_nastavnik to at least one
        /// odeljenje row. Only the existence of a first row is checked, not how many there are, and
        /// an unknown pin gives false.
        /// </summary>
        public static bool isClassTeacher(MySqlConnection conn, string pin)
        {
            selectCommand = new MySqlCommand("select o.id_odeljenja from nastavnik n, odeljenje o where n.jmbg_nastavnik = o.jmbg_nastavnik and n.pin = @pin", conn);
            selectCommand.Parameters.AddWithValue("@pin", pin);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                reader.Close();
                return true;
            }
            else
            {
                reader.Close();
                return false;
            }
        }

        /// <summary>
        /// True when the odeljenje row with this id has this teacher's JMBG in jmbg_nastavnik. Both
        /// values are bound as parameters.
        /// </summary>
        public static bool isThisClassTeacher(MySqlConnection conn, string teacherJMBG, string classId)
        {
            selectCommand = new MySqlCommand("select * from odeljenje where jmbg_nastavnik = @teacherJMBG and id_odeljenja = @classId", conn);
            selectCommand.Parameters.AddWithValue("@teacherJMBG", teacherJMBG);
            selectCommand.Parameters.AddWithValue("@classId", classId);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                reader.Close();
                return true;
            }
            else
            {
                reader.Close();
                return false;
            }
        }

        /// <summary>
        /// Uses the same last-row-wins loop as GetPrincipalPin, over naziv_skole, and returns an
        /// empty string when the table has no rows.
        /// </summary>
        public static string GetSchoolName(MySqlConnection conn)
        {
            String name = string.Empty;
            selectCommand = new MySqlCommand("select naziv_skole from skolska_godina", conn);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                name = reader.GetString(0);
            }
            reader.Close();
            return name;
        }

        /// <summary>
        /// Given both a teacher JMBG and a subject id, lists the classes the teacher teaches that
        /// subject to through nastavnik_predmet_odeljenje. If either value is null, it lists every
        /// class. Both branches sort by razred then indeks and select the same three columns in the
        /// same order, so the shared read loop below works for either.
        /// </summary>
        public static List<ClassLabel> getClassesLabels(string teachersJMBG, string subjectId, MySqlConnection conn)
        {
            List<ClassLabel> classLabels = new List<ClassLabel>();
            if (teachersJMBG != null && subjectId != null)
            {
                // distinct collapses duplicate link rows for the same class, so each class appears
                // once in the result.
                selectCommand = new MySqlCommand("select distinct o.razred, o.indeks, o.id_odeljenja from nastavnik_predmet_odeljenje npo, odeljenje o where o.id_odeljenja = npo.id_odeljenja and npo.jmbg_nastavnik = @teachersJMBG and npo.id_predmeta = @subjectId order by razred, indeks", conn);
                selectCommand.Parameters.AddWithValue("@teachersJMBG", teachersJMBG);
                selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            }
            else
            {
                selectCommand = new MySqlCommand("select razred, indeks, id_odeljenja from odeljenje order by razred, indeks", conn);
            }
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                // id_odeljenja is read as an integer and turned into text, so ClassLabel receives
                // all three values as strings.
                classLabels.Add(new ClassLabel(reader.GetString(0), reader.GetString(1), reader.GetInt32(2).ToString()));
            }
            reader.Close();
            return classLabels;
        }

        /// <summary>
        /// Takes direktor from the first skolska_godina row only and passes it through
        /// Helper.ProperCase. With no row, ProperCase receives an empty string.
        /// </summary>
        public static string getPrincipalName(MySqlConnection conn)
        {
            string name = string.Empty;
            selectCommand = new MySqlCommand("select direktor from skolska_godina", conn);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                name = reader.GetString(0);
            }
            reader.Close();
            return Nastavnicki.Classes.Helper.ProperCase(name);
        }

        /// <summary>
        /// Lists the JMBGs of the class's students ordered by redni_broj. An unknown class id gives
        /// an empty list.
        /// </summary>
        public static List<string> getStudentsByClassId(string classId, MySqlConnection conn)
        {
            List<string> jmbgArr = new List<string>();
            selectCommand = new MySqlCommand("select jmbg_ucenik from ucenik where id_odeljenja=@classId order by redni_broj", conn);
            selectCommand.Parameters.AddWithValue("@classId", classId);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                jmbgArr.Add(reader.GetString(0));
            }
            reader.Close();
            return jmbgArr;
        }

        /// <summary>
        /// Reads ime for one student. When no row matches, an empty string goes through
        /// Helper.ProperCase.
        /// </summary>
        public static string getStudentName(string jmbg, MySqlConnection conn)
        {
            String name = string.Empty;
            selectCommand = new MySqlCommand("select ime from ucenik where jmbg_ucenik=@jmbg", conn);
            selectCommand.Parameters.AddWithValue("@jmbg", jmbg);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                name = reader.GetString(0);
            }
            reader.Close();
            return Nastavnicki.Classes.Helper.ProperCase(name);
        }

        /// <summary>
        /// Reads prezime for one student. When no row matches, an empty string goes through
        /// Helper.ProperCase.
        /// </summary>
        public static string getStudentLastName(string jmbg, MySqlConnection conn)
        {
            String lastName = string.Empty;
            selectCommand = new MySqlCommand("select prezime from ucenik where jmbg_ucenik=@jmbg", conn);
            selectCommand.Parameters.AddWithValue("@jmbg", jmbg);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                lastName = reader.GetString(0);
            }
            reader.Close();
            return Nastavnicki.Classes.Helper.ProperCase(lastName);
        }

        /// <summary>
        /// Returns the jmbg_nastavnik stored on the class, not a readable name. Pass it to
        /// getTeachersName and getTeachersLastName for display. The result is empty when the class
        /// id is unknown.
        /// </summary>
        public static string getClassTeacher(string classId, MySqlConnection conn)
        {
            String name = string.Empty;
            selectCommand = new MySqlCommand("select jmbg_nastavnik from odeljenje where id_odeljenja=@classId", conn);
            selectCommand.Parameters.AddWithValue("@classId", classId);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                name = reader.GetString(0);
            }
            reader.Close();
            return name;
        }

        /// <summary>
        /// Reads ime for the teacher with this JMBG through Helper.ProperCase. An unknown JMBG
        /// passes an empty string through.
        /// </summary>
        public static string getTeachersName(string jmbg, MySqlConnection conn)
        {
            String name = string.Empty;
            selectCommand = new MySqlCommand("select ime from nastavnik where jmbg_nastavnik=@jmbg", conn);
            selectCommand.Parameters.AddWithValue("@jmbg", jmbg);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                name = reader.GetString(0);
            }
            reader.Close();
            return Nastavnicki.Classes.Helper.ProperCase(name);
        }

        /// <summary>
        /// Reads prezime for the teacher with this JMBG through Helper.ProperCase. An unknown JMBG
        /// passes an empty string through.
        /// </summary>
        public static string getTeachersLastName(string jmbg, MySqlConnection conn)
        {
            String teacher = string.Empty;
            selectCommand = new MySqlCommand("select prezime from nastavnik where jmbg_nastavnik=@jmbg", conn);
            selectCommand.Parameters.AddWithValue("@jmbg", jmbg);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                teacher = reader.GetString(0);
            }
            reader.Close();
            return Nastavnicki.Classes.Helper.ProperCase(teacher);
        }
       
        /// <summary>
        /// Builds the label as razred, a hyphen, then indeks; for example razred "3" and indeks "2"
        /// give "3-2". The result is empty when the id matches no class.
        /// </summary>
        public static string getClassLabel(string classId, MySqlConnection conn)
        {
            String name = string.Empty;
            selectCommand = new MySqlCommand("select razred, indeks from odeljenje where id_odeljenja=@classId", conn);
            selectCommand.Parameters.AddWithValue("@classId", classId);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                name = reader.GetString(0) + "-" + reader.GetString(1);
            }
            reader.Close();
            return name;
        }

        /// <summary>
        /// Counts the nastavnik_predmet rows of the teacher found by pin, reading the count with
        /// GetInt16. The -1 result is returned only when the query yields no row at all.
        /// </summary>
        public static int GetNumberOfTeacherSubjects(MySqlConnection conn, string pin)
        {
            selectCommand = new MySqlCommand("select count(*) from nastavnik_predmet np, nastavnik n where n.JMBG_NASTAVNIK = np.jmbg_nastavnik and n.pin = @pin", conn);
            selectCommand.Parameters.AddWithValue("@pin", pin);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                int count = reader.GetInt16(0);
                reader.Close();
                return count;
            }
            else
            {
                reader.Close();
                return -1;
            }
        }

        /// <summary>
        /// Returns naziv of the subject, or an empty string when the id is unknown.
        /// </summary>
        public static string getSubjectName(String subjectId, MySqlConnection conn)
        {
            String name = string.Empty;
            selectCommand = new MySqlCommand("select naziv from predmet where id_predmeta=@subjectId", conn);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                name = reader.GetString(0);
            }
            reader.Close();
            return name;
        }

        /// <summary>
        /// Maps a pin to the teacher's JMBG, which is the key that the JMBG-based teacher queries
        /// in this class take. Returns an empty string when no teacher has the pin.
        /// </summary>
        public static string getTeacherJMBG(MySqlConnection conn, string pin)
        {
            String teacher = string.Empty;
            selectCommand = new MySqlCommand("select jmbg_nastavnik from nastavnik where pin = @pin", conn);
            selectCommand.Parameters.AddWithValue("@pin", pin);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                teacher = reader.GetString(0);
            }
            reader.Close();
            return teacher;
        }

        /// <summary>
        /// Lists every subject id assigned to the teacher in nastavnik_predmet, regardless of
        /// class.
        /// </summary>
        public static List<string> getAllTeacherSubjects(string teachersJMBG, MySqlConnection conn)
        {
            List<String> subjects = new List<string>();
            selectCommand = new MySqlCommand("select id_predmeta from nastavnik_predmet where jmbg_nastavnik = @teachersJMBG", conn);
            selectCommand.Parameters.AddWithValue("@teachersJMBG", teachersJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                subjects.Add(reader.GetString(0));
            }
            reader.Close();
            return subjects;
        }

        /// <summary>
        /// Lists the subject ids the teacher has in one class, taken from
        /// nastavnik_predmet_odeljenje.
        /// </summary>
        public static List<string> GetTeacherSubjectsForClass(string teachersJMBG, string classId, MySqlConnection conn)
        {
            List<String> subjects = new List<string>();
            selectCommand = new MySqlCommand("select id_predmeta from nastavnik_predmet_odeljenje where jmbg_nastavnik = @teachersJMBG and id_odeljenja = @classId", conn);
            selectCommand.Parameters.AddWithValue("@teachersJMBG", teachersJMBG);
            selectCommand.Parameters.AddWithValue("@classId", classId);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                subjects.Add(reader.GetString(0));
            }
            reader.Close();
            return subjects;

        }

        /// <summary>
        /// Joins the teacher's subjects in the class with the student's dnevnik rows. A subject is
        /// kept only if the student has a dnevnik row for it with opisna = 0, so subjects the
        /// student lacks, or has marked opisna, are left out.
        /// </summary>
        public static List<string> getTeacherNonDescriptiveSubjectsForStudent(string teachersJMBG, string studentJMBG, string classId, MySqlConnection conn)
        {
            List<String> subjects = new List<string>();
            selectCommand = new MySqlCommand("select npo.id_predmeta from nastavnik_predmet_odeljenje npo, dnevnik d where npo.id_odeljenja= @classId and npo.jmbg_nastavnik = @teachersJMBG and d.jmbg_ucenik=@studentJMBG and d.id_predmeta=npo.id_predmeta and d.opisna=0", conn);
            selectCommand.Parameters.AddWithValue("@classId", classId);
            selectCommand.Parameters.AddWithValue("@teachersJMBG", teachersJMBG);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                subjects.Add(reader.GetString(0));
            }
            reader.Close();
            return subjects;
        }

        /// <summary>
        /// Returns the first odeljenje row whose jmbg_nastavnik matches, as the class id in text
        /// form. If the teacher is set on several classes, only the first row the server returns
        /// counts.
        /// </summary>
        public static string getTeachersClass(string teachersJMBG, MySqlConnection conn)
        {
            String classId=string.Empty;
            selectCommand = new MySqlCommand("select id_odeljenja from odeljenje where jmbg_nastavnik = @teachersJMBG", conn);
            selectCommand.Parameters.AddWithValue("@teachersJMBG", teachersJMBG);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                classId = reader.GetInt32(0).ToString();
            }
            reader.Close();
            return classId;
        }

        /// <summary>
        /// Uses the same lookup as getTeachersClass but yields razred and indeks joined by a
        /// hyphen, for example "1-4". The result is empty when the teacher has no class.
        /// </summary>
        public static string getTeachersClassLabel(string teachersJMBG, MySqlConnection conn)
        {
            String label = string.Empty;
            selectCommand = new MySqlCommand("select razred, indeks from odeljenje where jmbg_nastavnik = @teachersJMBG", conn);
            selectCommand.Parameters.AddWithValue("@teachersJMBG", teachersJMBG);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                label = reader.GetString(0)+"-"+reader.GetString(1);
            }
            reader.Close();
            return label;
        }

        /// <summary>
        /// Counts the teacher's classes for one subject. A count of 0 or 1 gives false, and 2 or
        /// more gives true.
        /// </summary>
        public static bool isTeacherSubjectInMoreClasses(MySqlConnection conn, string teachersJMBG, String subjectId)
        {
            int classCount = 0;
            selectCommand = new MySqlCommand("select count(*) from nastavnik_predmet_odeljenje where id_predmeta = @subjectId and jmbg_nastavnik = @teachersJMBG", conn);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            selectCommand.Parameters.AddWithValue("@teachersJMBG", teachersJMBG);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                classCount = reader.GetInt32(0);
            }
            reader.Close();
            if (classCount > 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        
        /// <summary>
        /// Returns the first class id the teacher has for the subject. When
        /// isTeacherSubjectInMoreClasses is false, this is the only such class, or an empty string
        /// if there is none.
        /// </summary>
        public static string getTeacherSubjectClass(MySqlConnection conn, string teachersJMBG, string subjectId)
        {
            string classId = string.Empty;
            selectCommand = new MySqlCommand("select id_odeljenja from nastavnik_predmet_odeljenje where id_predmeta = @subjectId and jmbg_nastavnik = @teachersJMBG", conn);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            selectCommand.Parameters.AddWithValue("@teachersJMBG", teachersJMBG);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                classId = reader.GetInt32(0).ToString();
            }
            reader.Close();
            return classId;
        }

        /// <summary>
        /// Returns every ocena row for the student and subject, across all rbr_kvalifikacionogp
        /// values and both zakljucna values, in server order. The description argument is null
        /// because this query does not join vrednost_ocena.
        /// </summary>
        public static List<StudentGrade> GetStudentGrades(string studentJMBG, string subjectId, MySqlConnection conn)
        {
            List<StudentGrade> studentGrades = new List<StudentGrade>();
            selectCommand = new MySqlCommand("select id_ocene, vrednost, id_oblasti, rbr_kvalifikacionogp, opisna, zakljucna, datum from ocena where id_predmeta = @subjectId and jmbg_ucenik = @studentJMBG", conn);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                // Constructor arguments follow the select order: id_ocene, vrednost, id_oblasti,
                // rbr_kvalifikacionogp, opisna, zakljucna, datum.
                StudentGrade studentGrade = new StudentGrade(
                    reader.GetInt32(0), 
                    reader.GetInt32(1), 
                    reader.GetInt32(2), 
                    reader.GetInt32(3), 
                    reader.GetInt32(4), 
                    reader.GetInt32(5), 
                    reader.GetDateTime(6), 
                    null
                    );
                studentGrades.Add(studentGrade);
            }
            reader.Close();
            return studentGrades;
        }

        /// <summary>
        /// Like GetStudentGrades, but keeps only zakljucna = 0 rows for one rbr_kvalifikacionogp
        /// value.
        /// </summary>
        public static List<StudentGrade> GetStudentGradesWithoutConcluded(string studentJMBG, string subjectId, int semester, MySqlConnection conn)
        {
            List<StudentGrade> studentGrades = new List<StudentGrade>();
            // semester is appended to the SQL text as its decimal digits, so 3 becomes
            // "rbr_kvalifikacionogp = 3". The two string inputs are bound as parameters.
            selectCommand = new MySqlCommand("select id_ocene, vrednost, id_oblasti, rbr_kvalifikacionogp, opisna, zakljucna, datum from ocena where id_predmeta = @subjectId and zakljucna = 0 and jmbg_ucenik = @studentJMBG and rbr_kvalifikacionogp = " + semester.ToString(), conn);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                StudentGrade studentGrade = new StudentGrade(
                    reader.GetInt32(0),
                    reader.GetInt32(1),
                    reader.GetInt32(2),
                    reader.GetInt32(3),
                    reader.GetInt32(4),
                    reader.GetInt32(5),
                    reader.GetDateTime(6),
                    null
                    );
                studentGrades.Add(studentGrade);
            }
            reader.Close();
            return studentGrades;
        }

        /// <summary>
        /// Counterpart of GetStudentGradesWithoutConcluded for zakljucna = 1 rows. The semester is
        /// appended to the SQL the same way, through string concatenation.
        /// </summary>
        public static List<StudentGrade> GetStudentConcludedGradesBySemester(string studentJMBG, string subjectId, int semester, MySqlConnection conn)
        {
            List<StudentGrade> studentGrades = new List<StudentGrade>();
            selectCommand = new MySqlCommand("select id_ocene, vrednost, id_oblasti, rbr_kvalifikacionogp, opisna, zakljucna, datum from ocena where id_predmeta = @subjectId and zakljucna = 1 and jmbg_ucenik = @studentJMBG and rbr_kvalifikacionogp = " + semester, conn);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                StudentGrade concludedGrade = new StudentGrade(
                    reader.GetInt32(0),
                    reader.GetInt32(1),
                    reader.GetInt32(2),
                    reader.GetInt32(3),
                    reader.GetInt32(4),
                    reader.GetInt32(5),
                    reader.GetDateTime(6),
                    null
                    );
                studentGrades.Add(concludedGrade);
            }
            reader.Close();
            return studentGrades;
        }

        public static int GetLastInsertId(MySqlConnection conn)
        {
            int id = 0;
            selectCommand = new MySqlCommand("select @@IDENTITY AS 'LastID'", conn);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                id = reader.GetInt32(0);
            }
            reader.Close();
            return id;
        }

        /// <summary>
        /// True only when the razred_predmet row matching the class's razred and oznaka_smera for
        /// this subject has prosek = 1. No match, or any other value, gives false. Only the first
        /// distinct prosek value read decides the result.
        /// </summary>
        public static bool IsAvgSubject(string classId, string subjectId, MySqlConnection conn)
        {
            bool flag = false;
            selectCommand = new MySqlCommand("select distinct rp.prosek from razred_predmet rp, odeljenje o where o.id_odeljenja = @classId and rp.id_predmeta = @subjectId  and rp.razred = o.razred and rp.sifra_obr_prof = o.oznaka_smera", conn);
            selectCommand.Parameters.AddWithValue("@classId", classId);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                if (reader.GetInt32(0) == 1)
                {
                    flag = true;
                }
            }
            reader.Close();
            return flag;
        }

        /// <summary>
        /// Lists every dnevnik subject id for the student, filtering by the student's JMBG.
        /// </summary>
        public static List<int> GetStudentSubjects(string classId, String studentJMBG, MySqlConnection conn)
        {
            List<int> subjects = new List<int>();
            selectCommand = new MySqlCommand("select id_predmeta from dnevnik where jmbg_ucenik = @studentJMBG", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                subjects.Add(reader.GetInt32(0));
            }
            reader.Close();
            return subjects;
        }

        /// <summary>
        /// Same as GetStudentSubjects but leaves out subject id 1, which is the id that
        /// GetBehaviourGrade and GetStudentSubjectAndGrades read the behaviour grade from.
        /// </summary>
        public static List<int> GetStudentSubjectsWithoutBehaviour(string classId, string studentJMBG, MySqlConnection conn)
        {
            List<int> subjects = new List<int>();
            selectCommand = new MySqlCommand("select id_predmeta from dnevnik where jmbg_ucenik = @studentJMBG and id_predmeta <> 1", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                subjects.Add(reader.GetInt32(0));
            }
            reader.Close();
            return subjects;
        }

        /// <summary>
        /// Maps term to an rbr_kvalifikacionogp value before querying: term 1 gives 2, and every
        /// other term, for example 0 or 3, gives 4. Returns the first concluded vrednost found for
        /// that period, or 0 when there is none.
        /// </summary>
        public static int GetConcluded(string studentJMBG, int subjectId, int term, MySqlConnection conn)
        {
            int grade = 0;
            string semester = string.Empty;
            if (term == 1)
            {
                semester = "2";
            }
            else
            {
                semester = "4";
            }
            // subjectId is an int concatenated into the SQL text, while the student JMBG is bound
            // as a parameter.
            selectCommand = new MySqlCommand("select vrednost from ocena where jmbg_ucenik=@studentJMBG and id_predmeta="+subjectId+" and zakljucna = 1 and rbr_kvalifikacionogp="+semester, conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                grade = reader.GetInt32(0);
            }
            reader.Close();
            return grade;
        }

        /// <summary>
        /// Sums broj_casova over the student's ucenik_izostanci rows for one period. It uses the
        /// same term mapping as GetConcluded (1 gives 2, anything else gives 4). tip_izostanka is 1
        /// when justified is true and 2 otherwise.
        /// </summary>
        public static int GetNumberOfAbsent(string studentJMBG, int term, bool justified, MySqlConnection conn)
        {
            int numberOfAbsents = 0;
            string semester = string.Empty;
            if (term == 1)
            {
                semester = "2";
            }
            else
            {
                semester = "4";
            }
            if (justified)
            {
                selectCommand = new MySqlCommand("select sum(broj_casova) from ucenik_izostanci where jmbg_ucenik = @studentJMBG and rbr_kvalifikacionogp = " + semester + " and tip_izostanka = 1", conn);
            }
            else
            {
                selectCommand = new MySqlCommand("select sum(broj_casova) from ucenik_izostanci where jmbg_ucenik = @studentJMBG and rbr_kvalifikacionogp = " + semester + " and tip_izostanka = 2", conn);

            }
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            // SUM over no matching rows yields NULL rather than 0. The IsDBNull check keeps a
            // student without absences at 0 instead of reading a NULL.
            if (reader.Read() && !reader.IsDBNull(0))
            {
                numberOfAbsents = reader.GetInt32(0);
            }
            reader.Close();
            return numberOfAbsents;
        }
        
        /// <summary>
        /// Lists the students of the class who have a dnevnik row for the subject, in redni_broj
        /// order. The join returns one JMBG per matching dnevnik row.
        /// </summary>
        public static List<string> getStudentsByClassIdAndSubjectId(string classId, string subjectId, MySqlConnection conn)
        {
            List<string> jmbgArr = new List<string>();
            selectCommand = new MySqlCommand("select u.jmbg_ucenik from dnevnik d, ucenik u where u.id_odeljenja=@classId and d.id_predmeta=@subjectId and u.jmbg_ucenik=d.jmbg_ucenik order by u.redni_broj", conn);
            selectCommand.Parameters.AddWithValue("@classId", classId);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                jmbgArr.Add(reader.GetString(0));
            }
            reader.Close();
            return jmbgArr;
        }

        /// <summary>
        /// Returns redni_broj, the field the student lists in this class are ordered by, or 0 when
        /// the student is unknown.
        /// </summary>
        public static int GetStudentOrderNumber(string studentJMBG, MySqlConnection conn)
        {
            int orderNumber = 0;
            selectCommand = new MySqlCommand("select redni_broj from ucenik where jmbg_ucenik = @studentJMBG", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                orderNumber = reader.GetInt32(0);
            }
            reader.Close();
            return orderNumber;
        }

        /// <summary>
        /// Lists the remarks offered for the student: napomena rows whose pol matches the student's
        /// pol, plus those whose pol equals the value from Helper.SetStringValue. Because the
        /// student row is part of the join, an unknown JMBG yields no remarks at all.
        /// </summary>
        public static List<GradeValues> GetAllRemarks(string studentJMBG, MySqlConnection conn)
        {
            List<GradeValues> remarks = new List<GradeValues>();
            selectCommand = new MySqlCommand("select n.id_napomene, n.opis_napomene from napomena n, ucenik u where (n.pol = u.pol or n.pol = @gender) and u.jmbg_ucenik = @studentJMBG", conn);
            selectCommand.Parameters.AddWithValue("@gender", Nastavnicki.Classes.Helper.SetStringValue("У", "U", "У"));
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                GradeValues remark = new GradeValues(reader.GetInt32(0), reader.GetString(1));
                remarks.Add(remark);
            }
            reader.Close();
            return remarks;
        }

        /// <summary>
        /// Returns the remarks attached to the student through ucenik_napomena, each with the date
        /// stored on the link row, in server order.
        /// </summary>
        public static List<GradeValues> GetStudentRemarks(string studentJMBG, int semester, MySqlConnection conn)
        {
            List<GradeValues> remarks = new List<GradeValues>();
            selectCommand = new MySqlCommand("select un.id_napomene, n.opis_napomene, un.datum from napomena n, ucenik_napomena un where un.jmbg_ucenik = @studentJMBG and un.id_napomene = n.id_napomene", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                GradeValues remark = new GradeValues(reader.GetInt32(0), reader.GetString(1), reader.GetDateTime(2));
                remarks.Add(remark);
            }
            reader.Close();
            return remarks;
        }

        /// <summary>
        /// count(*) always returns exactly one row, so the loop runs once. Any count above zero
        /// means the student has the subject in dnevnik.
        /// </summary>
        public static bool isSubjectAvailableByStudentJMBG(MySqlConnection conn, string jmbg, string subjectId)
        {
            int count = 0;
            selectCommand = new MySqlCommand("select count(*) from dnevnik where jmbg_ucenik = @jmbg and id_predmeta=@subjectId", conn);
            selectCommand.Parameters.AddWithValue("@jmbg", jmbg);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                count = reader.GetInt32(0);
            }
            reader.Close();
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads vrednost for subject 1 in the given period, with semester bound as a string
        /// parameter. zakljucna is not filtered, so the first matching row decides the result; 0
        /// when none matches.
        /// </summary>
        public static int GetBehaviourGrade(string studentJMBG, string semester, MySqlConnection conn)
        {
            int grade = 0;
            selectCommand = new MySqlCommand("select vrednost from ocena where jmbg_ucenik = @studentJMBG and id_predmeta = 1 and rbr_kvalifikacionogp = @semester", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            selectCommand.Parameters.AddWithValue("@semester", semester);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                grade = reader.GetInt32(0);
            }
            reader.Close();
            return grade;
        }

        /// <summary>
        /// An empty gradeId skips the query and returns an empty string. GetStudentSubjectAndGrades
        /// passes an empty string when a subject has no concluded grade. A null gradeId would throw
        /// at CompareTo.
        /// </summary>
        public static string GetGradeDescription(string gradeId, MySqlConnection conn)
        {
            string description = string.Empty;
            if (gradeId.CompareTo(string.Empty) != 0)
            {
                selectCommand = new MySqlCommand("select opis_ocene from vrednost_ocena where vrednost = @gradeId", conn);
                selectCommand.Parameters.AddWithValue("@gradeId", gradeId);
                reader = selectCommand.ExecuteReader();
                if (reader.Read())
                {
                    description = reader.GetString(0);
                }
                reader.Close();
            }
            return description;
        }

        /// <summary>
        /// Uses strict comparisons on ticks, so a date exactly equal to either bound counts as
        /// outside the range and gives false.
        /// </summary>
        private static bool IsBetween(DateTime date, DateTime dateStart, DateTime dateEnd)
        {
            if (date.Ticks > dateStart.Ticks && date.Ticks < dateEnd.Ticks)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Starts at term 2 and switches to 1 only when the current local time lies strictly
        /// between prvo_pocetak and prvo_kraj of the first skolska_godina row. No row also leaves
        /// the result at 2.
        /// </summary>
        public static int GetTermFromDate(MySqlConnection conn)
        {
            int term = 2;
            selectCommand = new MySqlCommand("select prvo_pocetak, prvo_kraj from skolska_godina", conn);
            reader = selectCommand.ExecuteReader();
            if(reader.Read())  // Samo ima resitati jedan slog tabele
            {
                // If prvo_kraj holds a date without a time part, it reads as that day's midnight,
                // so any later time on that day already gives term 2.
                if (IsBetween(System.DateTime.Now, reader.GetDateTime(0), reader.GetDateTime(1)))
                    term = 1;
            }
            reader.Close();
            return term;
        }   

        /// <summary>
        /// Counts every ocena row, concluded or not, for all students and subjects.
        /// </summary>
        public static int GetTotalNumberOfGrades(MySqlConnection conn)
        {
            int numberOfGrades = 0;
            selectCommand = new MySqlCommand("select count(*) from ocena", conn);
            reader = selectCommand.ExecuteReader();
            if(reader.Read())
            {
                numberOfGrades = reader.GetInt32(0);
            }
            reader.Close();
            return numberOfGrades;
        }
        
        
        
        /// <summary>
        /// Unlike GetConcluded, this maps term 1 to rbr_kvalifikacionogp 1 and term 2 to 3. It then
        /// returns the first concluded vrednost for that subject and period, or 0.
        /// </summary>
        public static int GetStudentNoticeForSubject(int subjectId, String studentJMBG, int term, MySqlConnection conn)
        {
            int grade = 0;
            string semester = string.Empty;
            if (term == 1)
            {
                semester = "1";
            }
            else
                if (term == 2)
                {
                    semester = "3";
                }
            selectCommand = new MySqlCommand("select vrednost from ocena where jmbg_ucenik = @studentJMBG and id_predmeta = " + subjectId + " and rbr_kvalifikacionogp = " + semester + " and zakljucna = 1", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                grade = reader.GetInt32(0);
            }
            reader.Close();
            return grade;
        }
        
        
        
        /// <summary>
        /// Returns only the razred of the class as text, or an empty string when the id is unknown.
        /// </summary>
        public static string getGeneration(string classId, MySqlConnection conn)
        {
            String label = "";
            selectCommand = new MySqlCommand("select razred from odeljenje where id_odeljenja = @classId", conn);
            selectCommand.Parameters.AddWithValue("@classId", classId);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                label = reader.GetString(0);
            }
            reader.Close();
            return label;
        }

        
        
        
        /// <summary>
        /// Reads the student's ucenik_izostanci rows for one period and type, with the enum's
        /// integer value appended to the SQL. Columns are read by position from select *, so the
        /// Absence arguments depend on the table's column order: 0, 1, 2, 7, 4, then 3 cast back to
        /// AbsenceType, then 8.
        /// </summary>
        public static List<DataLogic.Model.Absence> GetStudentAbsenceClasses(String studentJMBG, int semester,DataLogic.Model.AbsenceType absenceType, MySqlConnection conn)
        {
            List<DataLogic.Model.Absence> absent = new List<DataLogic.Model.Absence>();
            selectCommand = new MySqlCommand("select * from ucenik_izostanci where jmbg_ucenik = @studentJMBG and rbr_kvalifikacionogp = " + semester + " and tip_izostanka = " + (int)absenceType, conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                absent.Add(new DataLogic.Model.Absence(reader.GetString(0), reader.GetInt32(1), reader.GetDateTime(2),reader.GetDateTime(7),reader.GetString(4), (DataLogic.Model.AbsenceType)reader.GetInt32(3), reader.GetInt32(8)));
            }
            reader.Close();
            return absent;
        }
        
        
        
        /// <summary>
        /// True when the student already has an absence row of this type and period whose datum_od
        /// equals dateFrom. The date is bound after Helper.ToMyDate converts it, so matching
        /// follows that conversion.
        /// </summary>
        public static bool CheckIfAbsentDateExist(string studentJMBG, int semester,DataLogic.Model.AbsenceType absenceType, DateTime dateFrom, MySqlConnection conn)
        {
            selectCommand = new MySqlCommand("select * from ucenik_izostanci where jmbg_ucenik = @studentJMBG and rbr_kvalifikacionogp = " + semester + " and tip_izostanka = " + (int)absenceType + " and datum_od = @dateFrom" ,conn);  
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            selectCommand.Parameters.AddWithValue("@dateFrom", Nastavnicki.Classes.Helper.ToMyDate(dateFrom));
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                reader.Close();
                return true;
            }
            else
            {
                reader.Close();
                return false;
            }
        }

        /// <summary>
        /// Builds a Student for a report from several sequential queries on the same connection.
        /// Each reader is closed before the next query or helper call opens another. Fields whose
        /// query finds nothing stay as the Student constructor left them.
        /// </summary>
        public static DataLogic.Model.Student GetStudentSubjectAndGrades(string studentJMBG, int semester, MySqlConnection conn)
        {
            List<DataLogic.Model.Subject> subjects = new List<DataLogic.Model.Subject>();
            DataLogic.Model.Student student = new DataLogic.Model.Student();

            // This single row supplies identity, class and class-teacher data. Because of the
            // inner joins, a student without a class, or a class without a matching teacher,
            // yields no row and leaves those fields unset.
            selectCommand = new MySqlCommand("select u.ime, u.prezime, u.redni_broj, o.razred, o.indeks, n.ime, n.prezime from ucenik u, odeljenje o, nastavnik n where u.id_odeljenja = o.id_odeljenja and o.jmbg_nastavnik = n.jmbg_nastavnik and jmbg_ucenik = @studentJMBG", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader(); 
            if (reader.Read())
            {
                // Name puts prezime before ime, so ime X and prezime Y give "Y X".
                // ClassTeacherName keeps ime first.
                student.Name = reader.GetString(1) + " " + reader.GetString(0);
                student.OrderNumber = reader.GetInt32(2);
                student.ClassLabel = reader.GetString(3) + "-" + reader.GetString(4);
                student.ClassTeacherName = reader.GetString(5) + " " + reader.GetString(6);
            }
            reader.Close();
            // The concluded vrednost of subject 1 for this exact semester value becomes
            // ConludedBehaviourGrade as text.
            selectCommand = new MySqlCommand("select vrednost from ocena where zakljucna=1 and id_predmeta=1 and rbr_kvalifikacionogp=" + semester + " and jmbg_ucenik=@studentJMBG", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                student.ConludedBehaviourGrade = reader.GetInt32(0).ToString();
            }
            reader.Close();
            
            // GetNumberOfAbsent expects a term, so the semester goes through Helper.SemesterToTerm
            // and is mapped again inside to rbr_kvalifikacionogp 2 or 4. GetStudentAbsenceClasses
            // below takes the semester directly.
            student.NumberOfJustifiedAbsents = GetNumberOfAbsent(studentJMBG, Nastavnicki.Classes.Helper.SemesterToTerm(semester), true, conn).ToString();
            student.NumberOfUnjustifiedAbsents = GetNumberOfAbsent(studentJMBG, Nastavnicki.Classes.Helper.SemesterToTerm(semester), false, conn).ToString();

            student.AbsentsJustified = GetStudentAbsenceClasses(studentJMBG, semester, DataLogic.Model.AbsenceType.Justified, conn);
            student.AbsentsUnjustified = GetStudentAbsenceClasses(studentJMBG, semester, DataLogic.Model.AbsenceType.Unjustified, conn);

            // Subject 1 is left out of the subject list because its grade is already held in
            // ConludedBehaviourGrade. Each subject's d.opisna value sets its descriptive flag
            // through IsDescriptive.
            selectCommand = new MySqlCommand("select p.id_predmeta, p.naziv, d.opisna from dnevnik d, predmet p where d.jmbg_ucenik = @studentJMBG and d.id_predmeta <> 1 and d.id_predmeta = p.id_predmeta", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                subjects.Add(new DataLogic.Model.Subject(reader.GetInt32(0).ToString(), reader.GetString(1), IsDescriptive(reader.GetInt32(2))));
            }
            reader.Close();
        
            // Index into student.Remarks. It advances once per remark row, so remarks fill the
            // slots from 0 in the order the server returns them.
            int i=0;

  
            selectCommand = new MySqlCommand("select n.opis_napomene, un.datum from ucenik_napomena un, napomena n where un.id_napomene = n.id_napomene and un.jmbg_ucenik = @studentJMBG", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                student.Remarks[i] = new DataLogic.Model.Remark(reader.GetString(0), reader.GetDateTime(1).ToShortDateString());
                i++;
            }
            reader.Close();
            

            // Runs only after the subject and remark readers are closed, because each call below
            // opens its own reader on the same connection.
            foreach (DataLogic.Model.Subject subject in subjects)
            {
                // The concluded grade is looked up by the exact semester value. An empty result
                // makes GetGradeDescription return an empty string too.
                subject.ConcludedGrade = GetStudentConcludedGradeForSubject(studentJMBG, subject.SubjectId, semester.ToString(), conn);
                subject.ConcludedGradeDescription = GetGradeDescription(subject.ConcludedGrade, conn);
                // These four-argument calls resolve to the private overload that returns a Grade
                // array of 8, not to the public three-argument one that returns a list.
                // First-semester grades use Helper.GetFirstSemester(semester), and second-semester
                // grades use semester itself.
                subject.GradesFirstSemester = GetStudentGrades(studentJMBG, subject.SubjectId, Nastavnicki.Classes.Helper.GetFirstSemester(semester).ToString(), conn);
                subject.GradesSecondSemester = GetStudentGrades(studentJMBG, subject.SubjectId, semester.ToString(), conn);
            }
            student.Subjects = subjects;
            return student;
        }

        /// <summary>
        /// Returns true for 1, and false for every other value, including 0.
        /// </summary>
        static bool IsDescriptive(int flag)
        {
            if (flag == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Binds all three values and returns the first concluded vrednost as text. It returns an
        /// empty string when none exists, and callers treat that as no grade.
        /// </summary>
        static string GetStudentConcludedGradeForSubject(string studentJMBG, string subjectId, string semester, MySqlConnection conn)
        {
            string grade = string.Empty;
            selectCommand = new MySqlCommand("select vrednost from ocena where jmbg_ucenik = @studentJMBG and id_predmeta=@subjectId and zakljucna=1 and rbr_kvalifikacionogp=@semester", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            selectCommand.Parameters.AddWithValue("@semester", semester);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                grade = reader.GetInt32(0).ToString() ;
            }
            reader.Close();
            return grade;
        }

        /// <summary>
        /// Fills a fixed array of 8 Grade slots in date order. Grades after the eighth non-concluded
        /// one in a subject and semester have no slot and are left out, and unused slots stay at
        /// their default value. Assigning through grades[i] only works if Grade is a struct. If it
        /// were a class, the elements would be null.
        /// </summary>
        static DataLogic.Model.Grade[] GetStudentGrades(string studentJMBG, string subjectId, string semester, MySqlConnection conn)
        {
            DataLogic.Model.Grade[] grades = new DataLogic.Model.Grade[8];
            int i = 0;

            // The inner join with vrednost_ocena leaves out any grade whose vrednost has no row
            // there. Ordering by datum makes the filled slots hold the earliest grades.
            selectCommand = new MySqlCommand("select ocena.vrednost, ocena.datum, ocena.id_oblasti, vrednost_ocena.opis_ocene from ocena inner join vrednost_ocena on vrednost_ocena.vrednost = ocena.vrednost where jmbg_ucenik = @studentJMBG and ocena.id_predmeta=@subjectId and ocena.zakljucna=0 and ocena.rbr_kvalifikacionogp=@semester order by ocena.datum", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            selectCommand.Parameters.AddWithValue("@semester", semester);
            reader = selectCommand.ExecuteReader();
            try
            {
                // Checking i before Read stops fetching as soon as the eighth slot is filled, and
                // the reader is then closed without reading the remaining rows.
                while(i < grades.Length && reader.Read())
                {
                    grades[i].GradeValue = reader.GetInt32(0).ToString();
                    grades[i].GradeDate = reader.GetDateTime(1).ToShortDateString();
                    grades[i].GradeType = reader.GetInt32(2).ToString();
                    grades[i].GradeDescription = reader.GetString(3);
                    i++;
                }
            }
            finally
            {
                // finally closes the reader even if a column read throws, so the connection is not
                // left with an open reader for the next query.
                reader.Close();
            }
            return grades;
        }

        /// <summary>
        /// True only when the student's dnevnik row for the subject has opisna = 1. No row gives
        /// false.
        /// </summary>
        public static bool IsDescriptiveSubject(string studentJMBG, string subjectId, MySqlConnection conn)
        {
            bool flag = false;
            selectCommand = new MySqlCommand("select opisna from dnevnik where jmbg_ucenik=@studentJMBG and id_predmeta=@subjectId", conn);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            reader = selectCommand.ExecuteReader();
            if (reader.Read())
            {
                if (reader.GetInt32(0) == 1)
                {
                    flag = true;
                }
            }
            reader.Close();
            return flag;
        }

        /// <summary>
        /// Lists the vrednost and opis_ocene pairs defined in vrednost_ocena for the subject,
        /// filtering by subjectId only.
        /// </summary>
        public static List<GradeValues> GetGradeValuesByClassIdAndSubjectId(string subjectId, MySqlConnection conn)
        {
            List<GradeValues> gradeValues = new List<GradeValues>();
            selectCommand = new MySqlCommand("select vrednost, opis_ocene from vrednost_ocena where id_predmeta=@subjectId", conn);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            reader = selectCommand.ExecuteReader();
            while(reader.Read())
            {
                GradeValues description = new GradeValues(reader.GetInt32(0), reader.GetString(1));
                gradeValues.Add(description);
            }
            reader.Close();
            return gradeValues;
        }

        /// <summary>
        /// Returns the student's grades in the subject whose vrednost maps to a vrednost_ocena row
        /// with opisna = 1. opis_ocene is passed as the eighth constructor argument, which the
        /// other grade queries leave null.
        /// </summary>
        public static List<StudentGrade> GetStudentDescriptiveGrades(string studentJMBG, string subjectId, MySqlConnection conn)
        {
            List<StudentGrade> studentGrades = new List<StudentGrade>();
            selectCommand = new MySqlCommand("select o.id_ocene, o.vrednost, o.id_oblasti, o.rbr_kvalifikacionogp, o.opisna, o.zakljucna, o.datum, vo.opis_ocene from ocena o,vrednost_ocena vo where o.vrednost=vo.vrednost and vo.opisna=1 and o.id_predmeta = @subjectId and o.jmbg_ucenik = @studentJMBG", conn);
            selectCommand.Parameters.AddWithValue("@subjectId", subjectId);
            selectCommand.Parameters.AddWithValue("@studentJMBG", studentJMBG);
            reader = selectCommand.ExecuteReader();
            while (reader.Read())
            {
                StudentGrade studentGrade = new StudentGrade(
                    reader.GetInt32(0),
                    reader.GetInt32(1),
                    reader.GetInt32(2),
                    reader.GetInt32(3),
                    reader.GetInt32(4),
                    reader.GetInt32(5),
                    reader.GetDateTime(6),
                    reader.GetString(7)
                    );
                studentGrades.Add(studentGrade);
            }
            reader.Close();
            return studentGrades;
        }
        
        /// <summary>
        /// Reads every vrednost_ocena row with this vrednost and keeps the last opis_ocene read.
        /// The int id is concatenated into the SQL. Unlike GetGradeDescription, it takes an int and
        /// always runs the query.
        /// </summary>
        public static string GetDescriptionOfGrade(MySqlConnection conn, int gradeId)
        {
            String description = string.Empty;
            selectCommand = new MySqlCommand("select opis_ocene from vrednost_ocena where vrednost=" + Convert.ToString(gradeId), conn);
            reader = selectCommand.ExecuteReader();
            while (reader.Read()) 
            {
                description = reader.GetString(0);
            }
            reader.Close();
            return description;
        } 
    }
}

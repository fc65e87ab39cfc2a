/*
 * Loads one student's data from a MySQL database over a connection passed in and computes
 * statistics: name, ordinal number, absence sums, per-subject grades and a rounded average. The
 * constructor turns a bool into a pair of period numbers (2 and 1, or 4 and 3) and then runs
 * doStatistics, which fills the subject list first because the grade loaders iterate it. GradeType
 * picks which grades feed the average. These are concluded grades of the higher period, grades
 * averaged from ordinary marks over both periods, or concluded grades of the lower period. Each
 * query opens a reader on the shared connection and closes it before the next one starts. All work
 * happens in the constructor; the getters only return stored results.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Statistika.Classes
{
    class Student
    {
        private String comboString;
        private String name;
        private String lastName;
        private MySqlConnection conn;
        private GradeType gradeType;
        /// <summary>
        /// Subject ids from getSubjects in descending id order; setConcludedGrades,
        /// setTrisemesterGrades and finalizeAllGrades iterate this list.
        /// </summary>
        private List<int> subjects = new List<int>();
        /// <summary>
        /// Of these three grade lists, doStatistics fills only the one matching gradeType, and
        /// setAverage reads only that one.
        /// </summary>
        private List<int> finalGrades = new List<int>();
        private List<int> concludedGrades = new List<int>();
        private List<int> trisemesterGrades = new List<int>();

        private int numberOfSubjects;
        private int numberOfNegativeGrades;

        private decimal average;

        private string jmbg;
        private int rbr;

        /// <summary>
        /// semester is 2 or 4 and alsosemester is 1 or 3, set by the constructor; they are the
        /// RBR_KVALIFIKACIONOGP values passed to the grade queries.
        /// </summary>
        private int semester;
        private int alsosemester;

        /// <summary>
        /// Count of grades equal to 0 in the selected list, recomputed by setAverage; any nonzero
        /// count forces the concluded or moment average to 0.
        /// </summary>
        private int numberOfNotGraded;

        /// <summary>
        /// Absence sums start at 0 and keep that value when the SUM query yields NULL or when
        /// doStatistics does not call the matching counter.
        /// </summary>
        private int absenceJustifiedI = 0;
        private int absenceJustifiedII = 0;
        private int absenceNotJustifiedI = 0;
        private int absenceNotJustifiedII = 0;

        /// <summary>
        /// One entry per grade row read, plus a placeholder (0, " ", 0) for each subject with no
        /// concluded grade row; setAverage also scans it to adjust the negative count.
        /// </summary>
        private List<StudentSubjectData> studentsSubjects = new List<StudentSubjectData>();

        private bool hasFailedNotice = false;

        /// <summary>
        /// Passing true selects periods 2 and 1, false selects 4 and 3. The constructor runs every
        /// query, so conn must already be open and have no other open reader.
        /// </summary>
        public Student(String jmbg, MySqlConnection conn, String comboString, GradeType gradeType, bool semester) {

            this.gradeType = gradeType;

            this.jmbg = jmbg;
            this.conn = conn;
            this.comboString = comboString;

            if (semester) {
                this.semester = 2;
                this.alsosemester = 1;
            } else {
                this.semester = 4;
                this.alsosemester = 3;
            }

            doStatistics();
        }

        /// <summary>
        /// If several rows match, the last one's values stay; with no match, name and lastName
        /// remain null.
        /// </summary>
        private void setNameAndLastName() {

            MySqlCommand cmd = new MySqlCommand("select ime,prezime from ucenik where jmbg_ucenik=@jmbg", conn);
            cmd.Parameters.AddWithValue("@jmbg", jmbg);
            MySqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read()) {
                name = reader.GetString(0);
                lastName = reader.GetString(1);
            }

            reader.Close();

        }

        /// <summary>
        /// With no matching row rbr keeps its default 0; with several, the last value wins.
        /// </summary>
        private void setRbrs() {

            MySqlCommand cmd = new MySqlCommand("select redni_broj from ucenik where jmbg_ucenik=@jmbg", conn);
            cmd.Parameters.AddWithValue("@jmbg", jmbg);
            MySqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read()) {
                rbr = reader.GetInt32(0);
            }

            reader.Close();
        }

        public int GetNumberOfSubjects() {
            return numberOfSubjects;
        }

        public string getJMBG() {
            return jmbg;
        }
        public int getRbr() {
            return rbr;
        }

        public string getName() {
            return name;
        }

        public string getLastName() {
            return lastName;
        }

        public int getabsenceJustifiedI() {
            return absenceJustifiedI;
        }

        public int getabsenceNotJustifiedI() {
            return absenceNotJustifiedI;
        }

        public int getabsenceJustifiedII() {
            return absenceJustifiedII;
        }

        public int getabsenceNotJustifiedII() {
            return absenceNotJustifiedII;
        }

        public int getNumberOfNegativeGrades() {
            return numberOfNegativeGrades;
        }

        public int getNumberOfNotGraded() {
            return numberOfNotGraded;
        }

        /// <summary>
        /// In the GradeType branch that skips zeros without counting them, numberOfNotGraded stays
        /// 0, so this returns false there.
        /// </summary>
        public bool IsNotGraded() {
            return numberOfNotGraded > 0;
        }

        /// <summary>
        /// Counters are reset first, so repeated calls do not accumulate. For concluded and moment
        /// grades, any 0 grade makes the average 0. Example: 5, 4, 0 gives one not-graded and
        /// average 0, while 5, 4, 4 gives 13/3 = 4.333…, stored as 4.33.
        /// </summary>
        private void setAverage() {

            decimal sum = 0;
            decimal avg;
            int counter = 0;
            numberOfNegativeGrades = 0;
            numberOfNotGraded = 0;

            if (gradeType.Equals(GradeType.ConcludedGrade)) {

                foreach (int grade in concludedGrades) {

                    if (grade == 0) {
                        numberOfNotGraded++;
                    } else {
                        sum += grade;
                        counter++;

                        if (grade == 1) {
                            numberOfNegativeGrades++;
                        }
                    }

                }

                if (numberOfNotGraded == 0 && counter > 0) {
                    avg = sum / counter;
                } else {
                    avg = 0;
                }

                // Decimal.Round without a MidpointRounding argument rounds halves to even. For
                // example, 33/8 = 4.125 becomes 4.12, not 4.13.
                average = Decimal.Round(avg, 2);

            } else if (gradeType.Equals(GradeType.MomentGrade)) {

                // finalizeAllGrades adds only grades above 0, so in this branch numberOfNotGraded
                // stays 0 and the average covers every finalised subject.
                foreach (int grade in finalGrades) {

                    if (grade == 0) {
                        numberOfNotGraded++;
                    } else {
                        sum += grade;
                        counter++;

                        if (grade == 1) {
                            numberOfNegativeGrades++;
                        }
                    }

                }

                if (numberOfNotGraded == 0 && counter > 0) {
                    avg = sum / counter;
                } else {
                    avg = 0;
                }

                average = Decimal.Round(avg, 2);

            } else {

                // Here zeros are skipped and not counted, so the average covers only nonzero
                // grades. If every grade is 0, counter stays 0 and the average is 0.
                foreach (int grade in trisemesterGrades) {

                    if (grade == 0) {
                        // grades of 0 are not counted
                    } else {
                        sum += grade;
                        counter++;

                        if (grade == 1) {
                            numberOfNegativeGrades++;
                        }
                    }
                }

                if (numberOfNotGraded == 0 && counter > 0) {
                    avg = sum / counter;
                } else {
                    avg = 0;
                }

                average = Decimal.Round(avg, 2);
            }

            // Each entry for subject id 1 whose grade string is "1" takes one off the negative
            // count made above, so a failing grade in that subject does not count. Placeholder
            // entries have id 0 and never match.
            foreach (StudentSubjectData data in studentsSubjects) {
                if (data != null && data.GetSubjectID() == 1 && data.getFinalGrade() == "1") {
                    numberOfNegativeGrades--;
                }
            }

        }

        /// <summary>
        /// For each subject, reads concluded (zakljucna=1), non-descriptive (opisna=0) grades for
        /// period semester, joined with predmet to get the subject name. Each row adds its value to
        /// concludedGrades and a matching entry to studentsSubjects.
        /// </summary>
        private void setConcludedGrades(List<int> subjects) {

            foreach (int subject in subjects) {

                MySqlCommand cmd = new MySqlCommand("select  p.id_predmeta,p.naziv,o.vrednost from ocena o,predmet p where o.jmbg_ucenik=@jmbg" +
                                                                                                    " and o.id_predmeta=@subject" +
                                                                                                    " and p.id_predmeta = o.id_predmeta" +
                                                                                                    " and o.zakljucna=1" +
                                                                                                    " and o.opisna=0 and o.RBR_KVALIFIKACIONOGP=@semester", conn);
                cmd.Parameters.AddWithValue("@jmbg", jmbg);
                cmd.Parameters.AddWithValue("@subject", subject);
                cmd.Parameters.AddWithValue("@semester", semester);
                MySqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read()) {
                    concludedGrades.Add(reader.GetInt32(2));
                    studentsSubjects.Add(new StudentSubjectData(reader.GetInt32(0), reader.GetString(1), reader.GetInt32(2)));
                }
                // A subject with no matching row adds only the placeholder, which getFinalGrade
                // shows as "X". It adds nothing to concludedGrades, so it does not lower the
                // average.
                if (!reader.HasRows) {
                    studentsSubjects.Add(new StudentSubjectData(0, " ", 0));
                }
                reader.Close();
            }

        }

        /// <summary>
        /// Uses the same query and placeholder rule as setConcludedGrades, but with period
        /// alsosemester (1 or 3) and filling trisemesterGrades.
        /// </summary>
        private void setTrisemesterGrades(List<int> subjects) {

            foreach (int subject in subjects) {

                MySqlCommand cmd = new MySqlCommand("select  p.id_predmeta,p.naziv,o.vrednost from ocena o,predmet p where o.jmbg_ucenik=@jmbg" +
                                                                                                   " and o.id_predmeta=@subject" +
                                                                                                   " and p.id_predmeta = o.id_predmeta" +
                                                                                                   " and o.zakljucna=1" +
                                                                                                   " and o.opisna=0 and o.RBR_KVALIFIKACIONOGP=@semester", conn);
                cmd.Parameters.AddWithValue("@jmbg", jmbg);
                cmd.Parameters.AddWithValue("@subject", subject.ToString());
                cmd.Parameters.AddWithValue("@semester", alsosemester);
                MySqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read()) {
                    trisemesterGrades.Add(reader.GetInt32(2));
                    studentsSubjects.Add(new StudentSubjectData(reader.GetInt32(0), reader.GetString(1), reader.GetInt32(2)));
                }
                if (!reader.HasRows) {
                    studentsSubjects.Add(new StudentSubjectData(0, " ", 0));
                }
                reader.Close();
            }
        }

        public List<StudentSubjectData> GetStudentSubjects() {
            return studentsSubjects;
        }

        public decimal GetAverage() {
            return average;
        }

        /// <summary>
        /// Averages the first length entries and rounds half up via Floor(avg + 0.5). Example: 5
        /// and 4 give 4.5, then floor(5.0) = 5; 4, 3, 3 give 3.333, then floor(3.833) = 3. If
        /// length is 0 the result is 0, and length must not exceed grades.Length.
        /// </summary>
        private static int FinaliseGrade(int[] grades, int length) {
            decimal num = 0;
            decimal avg;
            int counter = 0;

            while (counter < length) {
                num += grades[counter];
                counter++;
            }

            if (length == 0) {
                avg = 0;
            } else {
                avg = num / length;
            }

            return (int)Decimal.Floor(avg + 0.5m);
        }

        /// <summary>
        /// Reads the distinct subject ids in dnevnik for this student. It keeps only those with a
        /// razred_predmet row where prosek = 1 that matches the student's class razred,
        /// sifra_pod_rada and sifra_obr_prof. The method appends to subjects, so it relies on being
        /// called once on an empty list.
        /// </summary>
        private void getSubjects() {

            numberOfSubjects = 0;
            MySqlCommand cmd = new MySqlCommand("select distinct d.id_predmeta from dnevnik d, razred_predmet rp,ucenik u, odeljenje o where d.jmbg_ucenik=@jmbg and u.jmbg_ucenik = d.jmbg_ucenik and rp.id_predmeta=d.id_predmeta and o.id_odeljenja=u.id_odeljenja and o.razred=rp.razred and rp.prosek = 1 and rp.sifra_pod_rada = u.sifra_pod_rada and rp.sifra_obr_prof = u.sifra_obr_prof order by d.id_predmeta desc", conn);
            cmd.Parameters.AddWithValue("@jmbg", jmbg);

            MySqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read()) {
                subjects.Add(reader.GetInt32(0));
            }

            reader.Close();

            numberOfSubjects = subjects.Count;

        }

        /// <summary>
        /// Collects ordinary (zakljucna=0), non-descriptive grades from both periods. The array
        /// starts with 20 slots and doubles when full. Example: 25 grades grow it to 40 at the
        /// 21st, leaving slots 25–39 at 0. The caller therefore needs getNumberOfGrades to know how
        /// many slots are real.
        /// </summary>
        private int[] getGrades(int subject) {

            int[] grades = new int[20];
            int counter = 0;

            MySqlCommand cmd = new MySqlCommand("select vrednost from ocena where jmbg_ucenik=@jmbg and id_predmeta=@subject and opisna='0' and zakljucna=0 and (RBR_KVALIFIKACIONOGP=@semester or RBR_KVALIFIKACIONOGP=@alsosemester)", conn);
            cmd.Parameters.AddWithValue("@jmbg", jmbg);
            cmd.Parameters.AddWithValue("@subject", subject.ToString());
            cmd.Parameters.AddWithValue("@semester", semester);
            cmd.Parameters.AddWithValue("@alsosemester", alsosemester);
            MySqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read()) {
                if (counter == grades.Length)
                    Array.Resize(ref grades, counter * 2);
                grades[counter] = reader.GetInt32(0);
                counter++;
            }

            reader.Close();

            return grades;

        }
        /// <summary>
        /// Counts with the same filters as getGrades, so FinaliseGrade averages exactly the filled
        /// slots and ignores the zero padding; COUNT returns 0 rather than NULL for no rows.
        /// </summary>
        private int getNumberOfGrades(int subject) {

            int grades = 0;

            MySqlCommand cmd = new MySqlCommand("select count(vrednost) from ocena where jmbg_ucenik=@jmbg and id_predmeta=@subject and opisna='0' and zakljucna=0 and (RBR_KVALIFIKACIONOGP=@semester or RBR_KVALIFIKACIONOGP=@alsosemester)", conn);
            cmd.Parameters.AddWithValue("@jmbg", jmbg);
            cmd.Parameters.AddWithValue("@subject", subject.ToString());
            cmd.Parameters.AddWithValue("@semester", semester);
            cmd.Parameters.AddWithValue("@alsosemester", alsosemester);

            MySqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read()) {
                grades = reader.GetInt32(0);
            }

            reader.Close();

            return grades;

        }

        /// <summary>
        /// Sums justified (tip_izostanka '1') absence hours over periods 1 and 2. SUM returns NULL
        /// when no row matches, which the IsDBNull check turns into keeping 0.
        /// </summary>
        private void countJustifiedClassesI(string jmbgSt) {

            MySqlCommand cmd = new MySqlCommand("select sum(broj_casova) from ucenik_izostanci WHERE tip_izostanka='1' " +
                                                                                                "and jmbg_ucenik=@jmbg " +
                                                                                                "and (RBR_KVALIFIKACIONOGP=2 or RBR_KVALIFIKACIONOGP=1)", conn);
            cmd.Parameters.AddWithValue("@jmbg", jmbgSt);

            MySqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read()) {
                if (!reader.IsDBNull(0)) {
                    this.absenceJustifiedI = reader.GetInt32(0);
                }
            }


            reader.Close();

        }
        /// <summary>
        /// Same as countJustifiedClassesI, but for periods 3 and 4.
        /// </summary>
        private void countJustifiedClassesII(string jmbgSt) {

            MySqlCommand cmd = new MySqlCommand("select sum(broj_casova) from ucenik_izostanci WHERE tip_izostanka='1' " +
                                                                                                "and jmbg_ucenik=@jmbg " +
                                                                                                "and (RBR_KVALIFIKACIONOGP=4 or RBR_KVALIFIKACIONOGP=3)", conn);
            cmd.Parameters.AddWithValue("@jmbg", jmbgSt);

            MySqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read()) {
                if (!reader.IsDBNull(0)) {
                    this.absenceJustifiedII = reader.GetInt32(0);
                }
            }

            reader.Close();

        }
        /// <summary>
        /// Sums tip_izostanka '2' hours over periods 1 and 2, with the same NULL handling.
        /// </summary>
        private void countNotJustifiedClassesI(string jmbgSt) {

            MySqlCommand cmd = new MySqlCommand("select sum(broj_casova) from ucenik_izostanci WHERE tip_izostanka='2' " +
                                                                                                "and jmbg_ucenik=@jmbg " +
                                                                                                "and (RBR_KVALIFIKACIONOGP=2 or RBR_KVALIFIKACIONOGP=1)", conn);
            cmd.Parameters.AddWithValue("@jmbg", jmbgSt);

            MySqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read()) {
                if (!reader.IsDBNull(0)) {
                    this.absenceNotJustifiedI = reader.GetInt32(0);
                }
            }

            reader.Close();

        }
        /// <summary>
        /// Sums tip_izostanka '2' hours over periods 3 and 4, with the same NULL handling.
        /// </summary>
        private void countNotJustifiedClassesII(string jmbgSt) {

            MySqlCommand cmd = new MySqlCommand("select sum(broj_casova) from ucenik_izostanci WHERE tip_izostanka='2' " +
                                                                                                "and jmbg_ucenik=@jmbg " +
                                                                                                "and (RBR_KVALIFIKACIONOGP=4 or RBR_KVALIFIKACIONOGP=3)", conn);
            cmd.Parameters.AddWithValue("@jmbg", jmbgSt);

            MySqlDataReader reader = cmd.ExecuteReader();

            while (reader.Read()) {
                if (!reader.IsDBNull(0)) {
                    this.absenceNotJustifiedII = reader.GetInt32(0);
                }
            }

            reader.Close();

        }

        /// <summary>
        /// Averages each subject's ordinary grades into one rounded grade. Example: 5, 5, 4 average
        /// 4.67, which rounds to 5. A result of 0 (no grades) is dropped, so that subject gets
        /// neither a list entry nor a studentsSubjects entry.
        /// </summary>
        private void finalizeAllGrades() {

            int grade;

            foreach (int subject in subjects) {

                grade = FinaliseGrade(getGrades(subject), getNumberOfGrades(subject));

                if (grade > 0) {

                    finalGrades.Add(grade);
                    // The subject name is left empty here, unlike the concluded-grade loaders,
                    // which read it from predmet.
                    studentsSubjects.Add(new StudentSubjectData(subject, "", grade));

                }

            }


        }

        private void setFailedNotice() {

            // This query is not limited to the subjects list, so a concluded grade in a subject
            // that getSubjects excluded can still set the flag.
            MySqlCommand cmd = new MySqlCommand("select vrednost " +
                                        "from ocena " +

                                        "where jmbg_ucenik=@jmbg " +
                                        "and opisna='0' " +
                                        "and zakljucna=1 " +
                                        "and RBR_KVALIFIKACIONOGP=@semester", conn);
            cmd.Parameters.AddWithValue("@jmbg", jmbg);
            cmd.Parameters.AddWithValue("@semester", alsosemester);
            MySqlDataReader reader = cmd.ExecuteReader();

            // A failing concluded grade (1) in the earlier period, in any subject, sets the flag.
            hasFailedNotice = false;
            while (reader.Read()) {
                if (reader.GetInt32(0) == 1) {
                    hasFailedNotice = true;
                }
            }

            reader.Close();
        }


        /// <summary>
        /// Only the MomentGrade path calls setFailedNotice, so for the other grade types this stays
        /// false.
        /// </summary>
        public bool HasFailedNotice() {
            return hasFailedNotice;
        }

        /// <summary>
        /// The order matters: getSubjects must run before any grade loader, because they iterate
        /// subjects, and setAverage must run last, because it reads the filled lists and
        /// studentsSubjects.
        /// </summary>
        private void doStatistics() {
           
            getSubjects();
            setNameAndLastName();
            setRbrs();

            // For semester 4 all four absence sums are read; for semester 2 only the periods 1–2
            // sums are read, so the II counters stay 0.
            if (semester == 4) {
                countJustifiedClassesI(jmbg);
                countJustifiedClassesII(jmbg);
                countNotJustifiedClassesI(jmbg);
                countNotJustifiedClassesII(jmbg);
            } else if (semester == 2) {
                countJustifiedClassesI(jmbg);
                countNotJustifiedClassesI(jmbg);
            }

            if (gradeType.Equals(GradeType.ConcludedGrade)) {
                setConcludedGrades(subjects);
            } else if (gradeType.Equals(GradeType.MomentGrade)) {
                finalizeAllGrades();
                setFailedNotice();
            } else {
                setTrisemesterGrades(subjects);
            }
            
            setAverage();
        }

        /// <summary>
        /// One subject's row for display: the id, the name (empty or a single space when not read)
        /// and an integer grade.
        /// </summary>
        public class StudentSubjectData
        {
            private int subjectID;
            private string subject;
            private int finalGrade;

            public StudentSubjectData(int subjectID, string subject, int finalGrade) {
                this.subjectID = subjectID;
                this.subject = subject;
                this.finalGrade = finalGrade;
            }

            /// <summary>
            /// A positive grade is returned as its digits, 0 as "X" (the placeholder case), and a
            /// negative grade as an empty string. setAverage compares against these strings.
            /// </summary>
            public string getFinalGrade() {

                if (finalGrade > 0) {
                    return finalGrade.ToString();
                } else if (finalGrade == 0) {
                    return "X";
                } else return "";
            }

            public string getSubjectName() {
                return subject;
            }

            public int GetSubjectID() {
                return subjectID;
            }
        }
    }
}

/*
 * Loads one student's data through a shared MySqlConnection and derives report figures from it:
 * name, rbr, absence sums, per-subject grades, an average with a count of grades equal to 1, and a
 * failure flag. The constructor maps its bool to a pair of RBR_KVALIFIKACIONOGP values (true gives
 * 2 and 1, false gives 4 and 3) and then runs doStatistics, so every getter returns values
 * computed during construction. With byConcluded the grades are stored rows with zakljucna=1;
 * otherwise each subject's grades are averaged and rounded here.
 */
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;

namespace Statistika
{
    class Student
    {
        private string comboString;

        private MySqlConnection conn;

        /// <summary>
        /// Subject ids filled by getSubjects; only the first numberOfSubjects slots are set and the
        /// rest stay 0. finalGrades shares this indexing, concludedGrades does not (see
        /// setConcludedGrades).
        /// </summary>
        private int[] subjects = new int[60];
        private int numberOfSubjects;

        private int[] finalGrades = new int[60];
        private int[] concludedGrades = new int[60]; 
        private decimal average;

        private string jmbg;
        private int rbr;

        private string name;
        private string lastName;

        private bool byConcluded;

        /// <summary>
        /// semester is the later period of the selected pair and alsosemester the earlier;
        /// doStatistics also checks semester for 2 or 4 to choose which absence sums to load.
        /// </summary>
        private int semester;
        private int alsosemester;

        private int absenceJustifiedI = 0;
        private int absenceJustifiedII = 0;
        private int absenceNotJustifiedI = 0;
        private int absenceNotJustifiedII = 0;

        private int numberOfNegativeGrades;

        private StudentSubjectData[] studentsSubjects = new StudentSubjectData[100];

        private bool hasFailedNotice = false;

        /// <summary>
        /// The connection must already be open; all queries run synchronously in here, so any
        /// database exception surfaces from this constructor.
        /// </summary>
        public Student(string jmbg, MySqlConnection conn, string comboString, bool byConcluded, bool semester)
        {
            this.byConcluded = byConcluded;
            this.jmbg = jmbg;
            this.conn = conn;
            this.comboString = comboString;
            if (semester)
            {
                this.semester = 2;
                alsosemester = 1;
            }
            else
            {
                this.semester = 4;
                alsosemester = 3;
            }
            doStatistics();
        }

        private void setNameAndLastName()
        {
             string myQuery1 = "select ime,prezime from ucenik where jmbg_ucenik=@jmbg";
             MySqlCommand command1 = new MySqlCommand(myQuery1, conn);
             command1.Parameters.AddWithValue("@jmbg", this.jmbg);
             MySqlDataReader reader1 = command1.ExecuteReader();

             // If several rows match, the last one read wins; with none, name and lastName stay
             // null.
             while (reader1.Read())
             {
                 name = reader1.GetString(0);
                 lastName = reader1.GetString(1);
             }
             // Each reader is closed before the next command runs because a MySqlConnection allows
             // only one open data reader at a time.
             reader1.Close();
        }

        private void setRbrs()
        {
            //get rbr from ucenik
            string myQuery1 = "select redni_broj from ucenik where jmbg_ucenik=@jmbg";
            MySqlCommand command1 = new MySqlCommand(myQuery1, conn);
            command1.Parameters.AddWithValue("@jmbg", this.jmbg);
            MySqlDataReader reader1 = command1.ExecuteReader();

            // With no matching row rbr stays 0.
            while (reader1.Read())
            {
                rbr = reader1.GetInt32(0);
            }
            reader1.Close();
        }

        public int GetNumberOfSubjects()
        {
            return numberOfSubjects;
        }

        public int getRbr()
        {
            return rbr;
        }

        public string getName()
        {
            return name;
        }

        public string getLastName()
        {
            return lastName;
        }

        public int getabsenceJustifiedI()
        {
            return absenceJustifiedI;
        }

        public int getabsenceNotJustifiedI()
        {
            return absenceNotJustifiedI;
        }

        public int getabsenceJustifiedII()
        {
            return absenceJustifiedII;
        }

        public int getabsenceNotJustifiedII()
        {
            return absenceNotJustifiedII;
        }

        public int getNumberOfNegativeGrades()
        {
            return numberOfNegativeGrades;
        }

        /// <summary>
        /// Averages the nonzero grades of whichever array the mode selects, counting grades equal
        /// to 1 along the way; zeros mean no grade and are skipped. Example: concluded grades 5, 4,
        /// 1, 0 give count 3, sum 10, average 3.3333 rounded to 3.33, and one negative grade.
        /// </summary>
        private void setAverage()
        {
            decimal sum = 0;
            decimal avgOfA;
            int count = 0;
            numberOfNegativeGrades = 0;
            if (byConcluded)
            {
                for (int i = 0; i < numberOfSubjects; ++i)
                {
                    if (concludedGrades[i] != 0)
                    {
                        sum = sum + concludedGrades[i];
                        ++count;
                        if (concludedGrades[i] == 1)
                            numberOfNegativeGrades++;
                    }
                }

                // No graded subject yields 0 instead of a division by zero.
                if (count == 0)
                    avgOfA = 0;
                else
                    avgOfA = sum / count;

                average = decimal.Round(avgOfA, 2);
            }
            else
            {
                for (int i = 0; i < numberOfSubjects; ++i)
                {
                    if (finalGrades[i] != 0)
                    {
                        sum = sum + finalGrades[i];
                        ++count;
                        if (finalGrades[i] == 1)
                            numberOfNegativeGrades++;
                    }
                }

                if (count == 0)
                    avgOfA = 0;
                else
                    avgOfA = sum / count;

                average = decimal.Round(avgOfA, 2);
            }
        }

        /// <summary>
        /// Two cursors run here: counter advances once per returned row and fills concludedGrades
        /// densely, while d advances once per iterated slot and indexes studentsSubjects. A subject
        /// with no concluded row gets a placeholder with id 0 and grade 0 but no slot in
        /// concludedGrades, so the two arrays can drift out of step; setAverage only needs the
        /// dense values.
        /// </summary>
        private void setConcludedGrades(int[] subjects)
        {
            int counter = 0;
            int d = 0;
            // foreach walks all 60 slots of the array, including those still holding 0, so d runs
            // to 60 and studentsSubjects gets an entry for each slot.
            foreach (int s in subjects)
            {
                MySqlCommand command1 = new MySqlCommand("select  p.id_predmeta,p.naziv,o.vrednost from ocena o,predmet p where o.jmbg_ucenik=@jmbg and o.id_predmeta=" + s + " and p.id_predmeta = o.id_predmeta and o.zakljucna=1 and o.opisna=0 and o.RBR_KVALIFIKACIONOGP=" + semester, conn);
                command1.Parameters.AddWithValue("@jmbg", jmbg);

                MySqlDataReader reader = command1.ExecuteReader();

                while (reader.Read())
                {
                    concludedGrades[counter] = reader.GetInt32(2);

                    // If one subject returns several rows, each takes a concludedGrades slot but
                    // this entry is overwritten, keeping the last row's subject and value.
                    studentsSubjects[d] = new StudentSubjectData(reader.GetInt32(0), reader.GetString(1), reader.GetInt32(2));
                    ++counter;
                }
                // The placeholder's grade 0 makes getFinalGrade return an empty string.
                if (!reader.HasRows)
                    studentsSubjects[d] = new StudentSubjectData(0, " ", 0);
                reader.Close();
                d++;
            }
        }

        public StudentSubjectData[] getStudentSubjects()
        {
            return studentsSubjects;
        }

        public decimal getAverage()
        {
            return average;
        }

        /// <summary>
        /// Rounds the mean of the first length entries half up by adding 0.5 and flooring. Example:
        /// 4, 5, 5 give 14/3 = 4.667, plus 0.5 floors to 5; 3 and 4 give 3.5, which becomes 4. With
        /// length 0 the result is floor(0.5) = 0, which setAverage treats as ungraded.
        /// </summary>
        private int finaliseGrade(int[] grades, int length)
        {
            decimal sum = 0;
            decimal avgOfA;

            for (int j = 0; j < length; ++j)
            {
                sum = sum + grades[j];
            }

            if (length == 0)
                avgOfA = 0;
            else
                avgOfA = sum / length;
            
            return (int)decimal.Floor((avgOfA + 0.5m));
        }

        /// <summary>
        /// Fills subjects with the distinct id_predmeta values that the join over dnevnik,
        /// razred_predmet, ucenik and odeljenje finds for this student with izborni = 0, in
        /// descending id order; both grade steps depend on it.
        /// </summary>
        private void getSubjects()
        {
            MySqlCommand command2;

            numberOfSubjects = 0;
            int counter = 0;
            
            command2 = new MySqlCommand("select distinct d.id_predmeta from dnevnik d, razred_predmet rp,ucenik u, odeljenje o where d.jmbg_ucenik=@jmbg and u.jmbg_ucenik = d.jmbg_ucenik and rp.id_predmeta=d.id_predmeta and o.id_odeljenja=u.id_odeljenja and o.razred=rp.razred and d.izborni = 0 and rp.sifra_obr_prof = u.sifra_obr_prof order by d.id_predmeta desc", conn);
            command2.Parameters.AddWithValue("@jmbg", this.jmbg);

            MySqlDataReader reader2 = command2.ExecuteReader();

            while (reader2.Read())
            {
                subjects[counter] = reader2.GetInt32(0);
                ++counter;
                ++numberOfSubjects;
            }
            reader2.Close();
        }

        /// <summary>
        /// Returns a fixed 20-slot array with matching values packed from index 0; the count is not
        /// returned, so callers pair it with getNumberOfGrades, whose query uses the same filter.
        /// </summary>
        private int[] getGrades(int subject)
        {
            int[] grades = new int[20];
            int j = 0;
            MySqlCommand command3 = new MySqlCommand("select vrednost from ocena where jmbg_ucenik=@jmbg and id_predmeta=" + subject.ToString() + " and opisna='0' and zakljucna=0 and (RBR_KVALIFIKACIONOGP=" + this.semester + " or RBR_KVALIFIKACIONOGP=" + this.alsosemester + ")", conn);
            command3.Parameters.AddWithValue("@jmbg", this.jmbg);

            MySqlDataReader reader3 = command3.ExecuteReader();
            while (reader3.Read())
            {
                grades[j] = reader3.GetInt32(0);
                ++j;
            }
            reader3.Close();

            return grades;
        }

        /// <summary>
        /// count() yields exactly one row, so num is that count, 0 when nothing matches.
        /// </summary>
        private int getNumberOfGrades(int subject)
        {
            int num = 0;
            MySqlCommand command4 = new MySqlCommand("select count(vrednost) from ocena where jmbg_ucenik=@jmbg and id_predmeta=" + subject.ToString() + " and opisna='0' and zakljucna=0 and (RBR_KVALIFIKACIONOGP=" + this.semester + " or RBR_KVALIFIKACIONOGP=" + this.alsosemester + ")", conn);
            command4.Parameters.AddWithValue("@jmbg", this.jmbg);

            MySqlDataReader reader4 = command4.ExecuteReader();
            while (reader4.Read())
            {
                num = reader4.GetInt32(0);
            }
            reader4.Close();

            return num;
        }

        /// <summary>
        /// sum() returns a single NULL row when nothing matches, so the IsDBNull check leaves the
        /// counter at 0. The four absence methods differ only in tip_izostanka ('1' or '2') and the
        /// period pair (1 and 2, or 3 and 4).
        /// </summary>
        private void countJustifiedClassesI(string jmbgSt)
        {
            MySqlCommand command5 = new MySqlCommand("select sum(broj_casova) from ucenik_izostanci WHERE tip_izostanka='1' and jmbg_ucenik=@jmbg and (RBR_KVALIFIKACIONOGP=2 or RBR_KVALIFIKACIONOGP=1)", conn);
            command5.Parameters.AddWithValue("@jmbg", jmbgSt);

            MySqlDataReader reader5 = command5.ExecuteReader();

            while (reader5.Read())
            {
                if (!reader5.IsDBNull(0))
                    absenceJustifiedI = reader5.GetInt32(0);
            }
            reader5.Close();
        }

        private void countJustifiedClassesII(string jmbgSt)
        {
            MySqlCommand command6 = new MySqlCommand("select sum(broj_casova) from ucenik_izostanci WHERE tip_izostanka='1' and jmbg_ucenik=@jmbg and (RBR_KVALIFIKACIONOGP=4 or RBR_KVALIFIKACIONOGP=3)", conn);
            command6.Parameters.AddWithValue("@jmbg", jmbgSt);

            MySqlDataReader reader6 = command6.ExecuteReader();

            while (reader6.Read())
            {
                if (!reader6.IsDBNull(0))
                    absenceJustifiedII = reader6.GetInt32(0);
            }
            reader6.Close();
        }

        private void countNotJustifiedClassesI(string jmbgSt)
        {
            MySqlCommand command7 = new MySqlCommand("select sum(broj_casova) from ucenik_izostanci WHERE tip_izostanka='2' and jmbg_ucenik=@jmbg and (RBR_KVALIFIKACIONOGP=2 or RBR_KVALIFIKACIONOGP=1)", conn);
            command7.Parameters.AddWithValue("@jmbg", jmbgSt);

            MySqlDataReader reader7 = command7.ExecuteReader();

            while (reader7.Read())
            {
                if (!reader7.IsDBNull(0))
                    absenceNotJustifiedI = reader7.GetInt32(0);
            }
            reader7.Close();
        }

        private void countNotJustifiedClassesII(string jmbgSt)
        {
            MySqlCommand command8 = new MySqlCommand("select sum(broj_casova) from ucenik_izostanci WHERE tip_izostanka='2' and jmbg_ucenik=@jmbg and (RBR_KVALIFIKACIONOGP=4 or RBR_KVALIFIKACIONOGP=3)", conn);
            command8.Parameters.AddWithValue("@jmbg", jmbgSt);

            MySqlDataReader reader8 = command8.ExecuteReader();

            while (reader8.Read())
            {
                if (!reader8.IsDBNull(0))
                    absenceNotJustifiedII = reader8.GetInt32(0);
            }
            reader8.Close();

            
        }

        /// <summary>
        /// Each subject costs two queries, one for the values and one for their count; the entry's
        /// name is left empty here, unlike in concluded mode, and its index matches finalGrades.
        /// </summary>
        private void finalizeAllGrades()
        {
            for (int j = 0; j < numberOfSubjects; ++j)
            {
                finalGrades[j] = finaliseGrade(getGrades(subjects[j]), getNumberOfGrades(subjects[j]));
                studentsSubjects[j] = new StudentSubjectData(subjects[j], "", finalGrades[j]);
            }
        }

        /// <summary>
        /// Runs only when byConcluded is false, yet reads stored concluded values (zakljucna=1)
        /// from the alsosemester period across all subjects, not the grades averaged by
        /// finaliseGrade.
        /// </summary>
        private void setFailedNotice()
        {
            //get failed notice
            MySqlCommand command10 = new MySqlCommand("select vrednost from ocena where jmbg_ucenik=@jmbg and opisna='0' and zakljucna=1 and RBR_KVALIFIKACIONOGP=" + this.alsosemester, conn);
            command10.Parameters.AddWithValue("@jmbg", this.jmbg);

            MySqlDataReader reader10 = command10.ExecuteReader();
            // A failing concluded grade (1) in the earlier period of the term, in any subject,
            // sets the flag.
            hasFailedNotice = false;
            while (reader10.Read())
                if (reader10.GetInt32(0) == 1)
                    hasFailedNotice = true;
            reader10.Close();
        }

        public bool HasFailedNotice()
        {
            return hasFailedNotice;
        }

        /// <summary>
        /// getSubjects must fill subjects before either grade step reads it, and setAverage runs
        /// last because it reads the arrays those steps fill. With semester 2 only the period 1 and
        /// 2 absence sums are loaded, so the II getters return 0.
        /// </summary>
        private void doStatistics()
        {
            getSubjects();

            setNameAndLastName();

            setRbrs();
            
            if (semester == 4)
            {
                countJustifiedClassesI(this.jmbg);

                countJustifiedClassesII(this.jmbg);

                countNotJustifiedClassesI(this.jmbg);

                countNotJustifiedClassesII(this.jmbg);
            }
            else if (semester == 2)
            {
                countJustifiedClassesI(this.jmbg);

                countNotJustifiedClassesI(this.jmbg);
            }

            if (byConcluded)
            {
                setConcludedGrades(subjects);
            }
            else
            {
                finalizeAllGrades();

                setFailedNotice();               
            }

            setAverage();
        }

        /// <summary>
        /// Holds one subject's id, name and grade; getFinalGrade turns a stored 0 into an empty
        /// string so ungraded and placeholder entries print blank.
        /// </summary>
        public class StudentSubjectData
        {
            private int subjectID;
            private string subject;
            private int finalGrade;

            public StudentSubjectData(int subjectID, string subject, int finalGrade)
            {
                this.subjectID = subjectID;
                this.subject = subject;
                this.finalGrade = finalGrade;
            }

            public string getFinalGrade()
            {
                if (finalGrade != 0)
                    return finalGrade.ToString();
                else
                    return "";
            }

            public string getSubjectName()
            {
                return subject;
            }

            public int GetSubjectID()
            {
                return subjectID;
            }
        }
    }
}

/*
 * Computes grade statistics for one subject in one class of a school database over MySQL: a grade
 * average and, for each grade value 0 to 5, a count and a percentage. The constructor picks a pair
 * of period numbers from its semester flag and runs doStatistics at once, so the name, average and
 * statistics getters return finished results right after construction. Depending on gradeType,
 * doStatistics fills one of three lists: whole marks per pupil rounded from raw grades, concluded
 * grades read through Student objects, or concluded grades of the earlier period of the pair.
 * doGradeStats and setAverage then read the first numberOfGrades entries of that list. Each query
 * opens a reader on the shared connection and closes it before the next command runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;

namespace Statistika.Classes
{
    class Subject
    {
        int id;
        String name;
        /// <summary>
        /// Connection passed in by the caller; every query in this class runs on it, and each
        /// reader is closed before the next command so only one is open at a time.
        /// </summary>
        MySqlConnection conn;
        /// <summary>
        /// Class label: the text before the first '-' becomes the razred value and the text between
        /// that '-' and the first space becomes the indeks value, so "3-2 x" yields "3" and "2".
        /// </summary>
        String comboString;
        /// <summary>
        /// Raw grade values from setGrades, filled from index 0; only the first numberOfGrades
        /// entries are meaningful.
        /// </summary>
        int[] grades = new int[20000];
        /// <summary>
        /// Concluded grades of graded pupils, packed from index 0 in reading order.
        /// </summary>
        int[] concludedGrades = new int[20000];
        /// <summary>
        /// Concluded grade of the alsosemester period for each pupil, with 0 where none is stored.
        /// </summary>
        int[] trisemesterGrades = new int[20000];
        /// <summary>
        /// Whole mark per pupil derived in FinalizeGrades, in the same order as the pupil list; 0
        /// means the pupil has no grades.
        /// </summary>
        int[] finalizedGrades = new int[20000];
        decimal average;
        /// <summary>
        /// Number of valid entries in whichever list the most recent fill method built; each fill
        /// method resets it, so what it counts changes from step to step.
        /// </summary>
        int numberOfGrades;
        /// <summary>
        /// Set by SetFlags from the prikaz and prosek columns, where a value of 1 means true.
        /// </summary>
        bool forShow = false;
        bool forAvg = false;
        bool byConcluded;

        /// <summary>
        /// Period used for concluded and moment grades: 2 when the constructor flag is true, else
        /// 4; alsosemester is the period before it (1 or 3).
        /// </summary>
        int semester;
        int alsosemester;

        /// <summary>
        /// Counts per grade value, accumulated by doGradeStats; in the concluded path numberOf0
        /// also includes pupils counted in setConcludedGrades.
        /// </summary>
        int numberOf0;
        int numberOf1;
        int numberOf2;
        int numberOf3;
        int numberOf4;
        int numberOf5;
        decimal procentageOf0;
        decimal procentageOf1;
        decimal procentageOf2;
        decimal procentageOf3;
        decimal procentageOf4;
        decimal procentageOf5;
        /// <summary>
        /// Counts and percentages in grade order, index 0 to 5, built at the end of doGradeStats.
        /// </summary>
        int[] gradeStats;
        decimal[] gradeProcentages;
        int numberOfStudents;
        GradeType gradeType;

        /// <summary>
        /// All the work happens here: doStatistics runs its queries synchronously, so the
        /// connection must already be open, and a query failure surfaces as an exception from the
        /// constructor.
        /// </summary>
        public Subject(int id, MySqlConnection conn, String comboString, GradeType gradeType, bool semester) {
            this.gradeType = gradeType;
            this.id = id;
            this.conn = conn;
            this.comboString = comboString;
            // True selects periods 2 and 1, false selects 4 and 3; moment grades use both periods,
            // concluded grades the first and trisemester grades the second.
            if(semester) {
                this.semester = 2;
                alsosemester = 1;
            } else {
                this.semester = 4;
                alsosemester = 3;
            }
            doStatistics();
        }
        /// <summary>
        /// Reads the subject's title by id; if several rows match, the last one wins, and if none
        /// match, name stays null.
        /// </summary>
        private void setName() {
            MySqlCommand mySqlCommand = new MySqlCommand("select naziv from predmet where id_predmeta=@id", conn);
            mySqlCommand.Parameters.AddWithValue("@id", id);
            MySqlDataReader dataReader = mySqlCommand.ExecuteReader();
            while (dataReader.Read()) {
                name = dataReader.GetString(0);
            }
            dataReader.Close();
        }

        /// <summary>
        /// Pupil count from the fill method that ran; for concluded grades it also includes pupils
        /// that have no concluded row.
        /// </summary>
        public int getNumberOfStudents() {
            return numberOfStudents;
        }

        public String getName() {
            return name;
        }

        /// <summary>
        /// Loads every raw grade (not concluded, not descriptive) given in this subject to pupils
        /// of the class in either period of the pair; for moment grades, setAverage works on this
        /// list.
        /// </summary>
        private void setGrades() {
            numberOfGrades = 0;
            MySqlCommand mySqlCommand = new MySqlCommand("select oc.vrednost from ocena oc,odeljenje od, ucenik u where oc.id_predmeta=@id"
                + " and od.razred=@razred"
                + " and od.indeks=@indeks"
                + " and oc.jmbg_ucenik=u.jmbg_ucenik and u.id_odeljenja=od.id_odeljenja and oc.opisna=0 and oc.zakljucna=0 and (RBR_KVALIFIKACIONOGP="
                + "@semester or RBR_KVALIFIKACIONOGP=@alsosemester)"
                , conn);
            mySqlCommand.Parameters.AddWithValue("@id", id);
            // The Substring length is the distance from '-' to the first space minus one: for "3-2
            // x" the start is 2 and the length is 3 - 1 - 1 = 1, giving "2".
            mySqlCommand.Parameters.AddWithValue("@razred", comboString.Substring(0, comboString.IndexOf("-")));
            mySqlCommand.Parameters.AddWithValue("@indeks", comboString.Substring(comboString.IndexOf("-") + 1, comboString.IndexOf(" ") - comboString.IndexOf("-") - 1));
            mySqlCommand.Parameters.AddWithValue("@semester", semester);
            mySqlCommand.Parameters.AddWithValue("@alsosemester", alsosemester);
            MySqlDataReader dataReader = mySqlCommand.ExecuteReader();

            // Rows are stored from index 0, so numberOfGrades ends equal to the row count.
            while (dataReader.Read()) {
                grades[numberOfGrades] = dataReader.GetInt32(0);
                numberOfGrades++;
            }
            dataReader.Close();
        }

        /// <summary>
        /// Reads the class-subject settings; when several rows match, the last row's values are
        /// kept, and when none match, both flags keep their previous values.
        /// </summary>
        private void SetFlags() {
            MySqlCommand mySqlCommand = new MySqlCommand("select op.prosek, op.prikaz from odeljenje_predmet op, odeljenje o where op.id_predmeta = @id"
                + " and o.id_odeljenja = op.id_odeljenja and o.razred = @razred"
                + " and o.indeks = @indeks"
                , conn);
            mySqlCommand.Parameters.AddWithValue("@id", id);
            mySqlCommand.Parameters.AddWithValue("@razred", comboString.Substring(0,comboString.IndexOf("-")));
            mySqlCommand.Parameters.AddWithValue("@indeks", comboString.Substring(comboString.IndexOf("-") + 1, comboString.IndexOf(" ") - comboString.IndexOf("-") - 1));
            MySqlDataReader dataReader = mySqlCommand.ExecuteReader();
            while(dataReader.Read()) {
                if(dataReader.GetInt32(0) == 1) {
                    forAvg = true;
                }else
                    forAvg = false;
                if (dataReader.GetInt32(1) == 1) {
                    forShow = true;
                } else
                    forShow = false;
            }
            dataReader.Close();
        }

        /// <summary>
        /// Returns the value set by SetFlags, or false if it has not run.
        /// </summary>
        public bool IfForShow() {
            return forShow;
        }

        public bool IfForAvg() {
            return forAvg;
        }

        public int GetID() {
            return id;
        }

        /// <summary>
        /// Turns each pupil's raw grades from both periods into one whole mark by cutting the mean
        /// at .5 steps: 4.5 and above gives 5, 3.5 up to 4.5 gives 4, and so on down to below 1.5,
        /// which gives 1. For example, grades 4, 4, 3 average 3.67 and give 4. A pupil with no
        /// grades gets 0, so numberOfGrades ends equal to numberOfStudents.
        /// </summary>
        private void FinalizeGrades() {
            numberOfGrades = 0;
            numberOfStudents = 0;
            // Pupils of the class for this subject, taken from dnevnik; the array has room for 50
            // ids.
            String[] students = new String[50];
            MySqlCommand mySqlCommand = new MySqlCommand("select d.jmbg_ucenik from dnevnik d,odeljenje o, ucenik u where d.id_predmeta=@id"
                + " and d.jmbg_ucenik=u.jmbg_ucenik and o.id_odeljenja = u.id_odeljenja and o.razred=@razred"
                + " and o.indeks=@indeks"
                , conn);
            mySqlCommand.Parameters.AddWithValue("@id", id);
            mySqlCommand.Parameters.AddWithValue("@razred", comboString.Substring(0, comboString.IndexOf("-")));
            mySqlCommand.Parameters.AddWithValue("@indeks", comboString.Substring(comboString.IndexOf("-") + 1, comboString.IndexOf(" ") - comboString.IndexOf("-") - 1));
            MySqlDataReader dataReader = mySqlCommand.ExecuteReader();
            while (dataReader.Read()) {
                students[numberOfStudents] = dataReader.GetString(0);
                numberOfStudents++;
            }
            dataReader.Close();            
            // Runs one query per pupil, and finalizedGrades[i] belongs to students[i].
            for (int i = 0; i < numberOfStudents; i++) {
                int counter = 0;
                int gradeSum = 0;
                decimal avg;
                mySqlCommand = new MySqlCommand("select vrednost from ocena where id_predmeta = @id" +
                    " and jmbg_ucenik = @jmbg and zakljucna = 0 and opisna = 0 and (RBR_KVALIFIKACIONOGP="
                    + "@semester or RBR_KVALIFIKACIONOGP=@alsosemester)"
                    , conn);
                mySqlCommand.Parameters.AddWithValue("@id", id);
                mySqlCommand.Parameters.AddWithValue("@jmbg", students[i]);
                mySqlCommand.Parameters.AddWithValue("@semester", semester);
                mySqlCommand.Parameters.AddWithValue("@alsosemester", alsosemester);
                dataReader = mySqlCommand.ExecuteReader();
                while (dataReader.Read()) {
                    gradeSum += dataReader.GetInt16(0);
                    counter++;
                }
                dataReader.Close();
                if (counter != 0) {
                    // Casting to decimal keeps the fraction, so 11 / 3 gives 3.666… rather than
                    // the integer 3.
                    avg = (decimal)gradeSum / counter;
                    if (avg >= 4.5M) finalizedGrades[i] = 5;
                    else if (avg >= 3.5M) finalizedGrades[i] = 4;
                    else if (avg >= 2.5M) finalizedGrades[i] = 3;
                    else if (avg >= 1.5M) finalizedGrades[i] = 2;
                    else finalizedGrades[i] = 1;                                       
                    numberOfGrades++;
                } else {
                    finalizedGrades[i] = 0;
                    numberOfGrades++;
                }
            }
        }

        /// <summary>
        /// Builds the concluded-grade list for the semester period. Each pupil from dnevnik is
        /// wrapped in a Student built for concluded grades. For a pupil whose IsNotGraded is false,
        /// the first concluded row is appended to concludedGrades. For the other pupils, a stored 0
        /// only raises numberOf0 and never enters the list. As a result, numberOfGrades counts
        /// graded pupils that have a concluded row, while numberOfStudents counts all pupils.
        /// </summary>
        private void setConcludedGrades() {
            numberOfGrades = 0;
            numberOfStudents = 0;
            // Reset here because doGradeStats adds to this counter afterwards without resetting
            // it.
            numberOf0 = 0;
            List<String> jmbgs = new List<String>();
            List<Student> students = new List<Student>();
            // True for periods 1 and 2, which with the constructor's values means whenever the
            // semester flag was true; it is passed on to Student.
            bool countZero = false;
            if(semester == 1 || semester == 2)
            {
                countZero = true;
            }
             MySqlCommand mySqlCommand = new MySqlCommand("select d.jmbg_ucenik from dnevnik d,odeljenje o, ucenik u where d.id_predmeta=@id"
                + " and d.jmbg_ucenik=u.jmbg_ucenik and o.id_odeljenja = u.id_odeljenja and o.razred=@razred"
                + " and o.indeks=@indeks"
                , conn);
            mySqlCommand.Parameters.AddWithValue("@id", id);
            mySqlCommand.Parameters.AddWithValue("@razred", comboString.Substring(0, comboString.IndexOf("-")));
            mySqlCommand.Parameters.AddWithValue("@indeks", comboString.Substring(comboString.IndexOf("-") + 1, comboString.IndexOf(" ") - comboString.IndexOf("-") - 1));
            MySqlDataReader dataReader = mySqlCommand.ExecuteReader();
            while (dataReader.Read()) {
                jmbgs.Add(dataReader.GetString(0));
            }
            dataReader.Close();
            foreach (String jmbg in jmbgs) {
                students.Add(new Student(jmbg, conn, comboString, GradeType.ConcludedGrade,countZero));
            }
            numberOfStudents = students.Count;
            foreach (Student s in students) {
                if (!s.IsNotGraded()) {
                    mySqlCommand = new MySqlCommand("select vrednost from ocena where id_predmeta = @id" +
                    " and jmbg_ucenik = @jmbg and zakljucna = 1 and opisna = 0 and RBR_KVALIFIKACIONOGP=@semester"
                    , conn);
                    mySqlCommand.Parameters.AddWithValue("@id", id);
                    mySqlCommand.Parameters.AddWithValue("@jmbg", s.getJMBG());
                    mySqlCommand.Parameters.AddWithValue("@semester", semester);
                    dataReader = mySqlCommand.ExecuteReader();
                    // Only the first row is used; a pupil without a concluded row adds nothing and
                    // leaves no gap in the list.
                    if (dataReader.Read()) {
                        concludedGrades[numberOfGrades] = dataReader.GetInt16(0);
                        numberOfGrades++;
                    }
                    dataReader.Close();
                } else {
                    mySqlCommand = new MySqlCommand("select vrednost from ocena where id_predmeta = @id" +
                    " and jmbg_ucenik = @jmbg and zakljucna = 1 and opisna = 0 and RBR_KVALIFIKACIONOGP=@semester"
                    , conn);
                    mySqlCommand.Parameters.AddWithValue("@id", id);
                    mySqlCommand.Parameters.AddWithValue("@jmbg", s.getJMBG());
                    mySqlCommand.Parameters.AddWithValue("@semester", semester);
                    dataReader = mySqlCommand.ExecuteReader();
                    // A missing row or a nonzero value is ignored for pupils that are not graded.
                    if (dataReader.Read()) {
                        if (dataReader.GetInt16(0) == 0) {
                            numberOf0++;                            
                        }
                    }
                    dataReader.Close();
                }
            }
        }

        /// <summary>
        /// Reads each pupil's concluded grade for the alsosemester period (1 or 3). A pupil without
        /// such a row gets 0, so numberOfGrades equals numberOfStudents; these zeros fall into
        /// bucket 0 in doGradeStats and are skipped by setAverage.
        /// </summary>
        private void setTrisemesterGrades() {
            numberOfGrades = 0;
            numberOfStudents = 0;
            String[] students = new String[50];
            MySqlCommand mySqlCommand = new MySqlCommand("select d.jmbg_ucenik from dnevnik d,odeljenje o, ucenik u where d.id_predmeta=@id"
                + " and d.jmbg_ucenik=u.jmbg_ucenik and o.id_odeljenja = u.id_odeljenja and o.razred=@razred"
                + " and o.indeks=@indeks"
                , conn);
            mySqlCommand.Parameters.AddWithValue("@id", id);
            mySqlCommand.Parameters.AddWithValue("@razred", comboString.Substring(0, comboString.IndexOf("-")));
            mySqlCommand.Parameters.AddWithValue("@indeks", comboString.Substring(comboString.IndexOf("-") + 1, comboString.IndexOf(" ") - comboString.IndexOf("-") - 1));
            MySqlDataReader dataReader = mySqlCommand.ExecuteReader();
            while (dataReader.Read()) {
                students[numberOfStudents] = dataReader.GetString(0);
                numberOfStudents++;
            }
            dataReader.Close();
            for (int i = 0; i < numberOfStudents; i++) {
                mySqlCommand = new MySqlCommand("select vrednost from ocena where id_predmeta = @id" +
                    " and jmbg_ucenik = @jmbg and zakljucna = 1 and opisna = 0 and RBR_KVALIFIKACIONOGP="
                    + "@alsosemester"
                    , conn);
                mySqlCommand.Parameters.AddWithValue("@id", id);
                mySqlCommand.Parameters.AddWithValue("@jmbg", students[i]);
                mySqlCommand.Parameters.AddWithValue("@alsosemester", alsosemester);
                dataReader = mySqlCommand.ExecuteReader();
                if (dataReader.Read()) {
                    trisemesterGrades[numberOfGrades] = dataReader.GetInt16(0);
                    numberOfGrades++;
                } else {
                    trisemesterGrades[numberOfGrades] = 0;
                    numberOfGrades++;
                }
                dataReader.Close();
            }
        }

        /// <summary>
        /// Averages the nonzero entries among the first numberOfGrades places of the list that
        /// matches gradeType. Zeros are left out of both the sum and the count, and an empty or
        /// all-zero list gives 0. For example, 5, 4, 4 gives 13 / 3 = 4.333…, reported as 4.33. For
        /// moment grades the raw grades list is used, not the whole marks per pupil.
        /// </summary>
        private void setAverage() {
            decimal sum = 0;
            decimal avg;
            int counter=0;
            if(gradeType.Equals(GradeType.ConcludedGrade)) {
                for(int i = 0; i <numberOfGrades;i++) {
                    if(concludedGrades[i] != 0) {
                        sum += concludedGrades[i];
                        counter++;
                    }
                }
                if(counter > 0) {
                    avg = sum / counter;
                } else {
                    avg = 0;
                }
            } else if(gradeType.Equals(GradeType.MomentGrade)) {
                for (int i = 0; i < numberOfGrades; i++) {
                    if (grades[i] != 0) {
                        sum += grades[i];
                        counter++;
                    }
                }
                if (counter > 0) {
                    avg = sum / counter;
                } else {
                    avg = 0;
                }
            } else {
                for (int i = 0; i < numberOfGrades; i++) {
                    if (trisemesterGrades[i] != 0) {
                        sum += trisemesterGrades[i];
                        counter++;
                    }
                }
                if (counter > 0) {
                    avg = sum / counter;
                } else {
                    avg = 0;
                }
            }
            // Decimal.Round with two places rounds a midpoint to even, so 4.125 becomes 4.12.
            average = Decimal.Round(avg, 2);
        }

        /// <summary>
        /// Sorts the first numberOfGrades entries of the chosen list into buckets 1 to 5, with
        /// every other value (including 0) going to bucket 0. Each count then becomes a percentage
        /// of numberOfGrades rounded to two places; for example, 3 fives among 8 entries give 37.5.
        /// The counters are not reset here, so this relies on running once per object.
        /// </summary>
        private void doGradeStats() {
            if(gradeType.Equals(GradeType.ConcludedGrade)) {
                for(int i = 0; i < numberOfGrades; i++) {
                    if(concludedGrades[i] == 5) {
                        numberOf5++;
                    } else if(concludedGrades[i] == 4) {
                        numberOf4++;
                    } else if(concludedGrades[i] == 3) {
                        numberOf3++;
                    } else if(concludedGrades[i] == 2) {
                        numberOf2++;
                    } else if(concludedGrades[i] == 1) {
                        numberOf1++;
                    } else {
                        numberOf0++;
                    }
                }
                // With no entries the division is skipped and all six counts and percentages are
                // reported as 0, even if numberOf0 was raised earlier.
                if(numberOfGrades != 0) {
                    procentageOf0 = Decimal.Round(100 * (decimal)numberOf0 / numberOfGrades, 2);
                    procentageOf1 = Decimal.Round(100 * (decimal)numberOf1 / numberOfGrades, 2);
                    procentageOf2 = Decimal.Round(100 * (decimal)numberOf2 / numberOfGrades, 2);
                    procentageOf3 = Decimal.Round(100 * (decimal)numberOf3 / numberOfGrades, 2);
                    procentageOf4 = Decimal.Round(100 * (decimal)numberOf4 / numberOfGrades, 2);
                    procentageOf5 = Decimal.Round(100 * (decimal)numberOf5 / numberOfGrades, 2);
                    gradeStats = new int[] { numberOf0, numberOf1, numberOf2, numberOf3, numberOf4, numberOf5 };
                    gradeProcentages = new decimal[] { procentageOf0, procentageOf1, procentageOf2, procentageOf3, procentageOf4, procentageOf5 };
                } else {
                    gradeStats = new int[] { 0, 0, 0, 0, 0, 0 };
                    gradeProcentages = new decimal[] { 0, 0, 0, 0, 0, 0 };
                }
            } else if(gradeType.Equals(GradeType.MomentGrade)) {
                // For moment grades the whole marks from FinalizeGrades are counted, so each pupil
                // adds exactly one entry.
                for (int i = 0; i < numberOfGrades; i++) {
                    if (finalizedGrades[i] == 5) {
                        numberOf5++;
                    } else if (finalizedGrades[i] == 4) {
                        numberOf4++;
                    } else if (finalizedGrades[i] == 3) {
                        numberOf3++;
                    } else if (finalizedGrades[i] == 2) {
                        numberOf2++;
                    } else if (finalizedGrades[i] == 1) {
                        numberOf1++;
                    } else {
                        numberOf0++;
                    }
                }
                if (numberOfGrades != 0) {
                    procentageOf0 = Decimal.Round(100 * (decimal)numberOf0 / numberOfGrades, 2);
                    procentageOf1 = Decimal.Round(100 * (decimal)numberOf1 / numberOfGrades, 2);
                    procentageOf2 = Decimal.Round(100 * (decimal)numberOf2 / numberOfGrades, 2);
                    procentageOf3 = Decimal.Round(100 * (decimal)numberOf3 / numberOfGrades, 2);
                    procentageOf4 = Decimal.Round(100 * (decimal)numberOf4 / numberOfGrades, 2);
                    procentageOf5 = Decimal.Round(100 * (decimal)numberOf5 / numberOfGrades, 2);
                    gradeStats = new int[] { numberOf0, numberOf1, numberOf2, numberOf3, numberOf4, numberOf5 };
                    gradeProcentages = new decimal[] { procentageOf0, procentageOf1, procentageOf2, procentageOf3, procentageOf4, procentageOf5 };
                } else {
                    gradeStats = new int[] { 0, 0, 0, 0, 0, 0 };
                    gradeProcentages = new decimal[] { 0, 0, 0, 0, 0, 0 };
                }
            } else {
                // Any other gradeType counts the trisemester list, where 0 marks a pupil without a
                // concluded grade.
                for(int i = 0; i < numberOfGrades; i++) {
                    if(trisemesterGrades[i] == 5) {
                        numberOf5++;
                    } else if(trisemesterGrades[i] == 4) {
                        numberOf4++;
                    } else if(trisemesterGrades[i] == 3) {
                        numberOf3++;
                    } else if(trisemesterGrades[i] == 2) {
                        numberOf2++;
                    } else if(trisemesterGrades[i] == 1) {
                        numberOf1++;
                    } else {
                        numberOf0++;
                    }
                }
                if(numberOfGrades != 0) {
                    procentageOf0 = Decimal.Round(100 * (decimal)numberOf0 / numberOfGrades, 2);
                    procentageOf1 = Decimal.Round(100 * (decimal)numberOf1 / numberOfGrades, 2);
                    procentageOf2 = Decimal.Round(100 * (decimal)numberOf2 / numberOfGrades, 2);
                    procentageOf3 = Decimal.Round(100 * (decimal)numberOf3 / numberOfGrades, 2);
                    procentageOf4 = Decimal.Round(100 * (decimal)numberOf4 / numberOfGrades, 2);
                    procentageOf5 = Decimal.Round(100 * (decimal)numberOf5 / numberOfGrades, 2);
                    gradeStats = new int[] { numberOf0, numberOf1, numberOf2, numberOf3, numberOf4, numberOf5 };
                    gradeProcentages = new decimal[] { procentageOf0, procentageOf1, procentageOf2, procentageOf3, procentageOf4, procentageOf5 };
                } else {
                    gradeStats = new int[] { 0, 0, 0, 0, 0, 0 };
                    gradeProcentages = new decimal[] { 0, 0, 0, 0, 0, 0 };
                }
            }
        }

        /// <summary>
        /// Average rounded to two places by setAverage, or 0 when there was nothing to average.
        /// </summary>
        public decimal getAverage() {
            return average;
        }

        /// <summary>
        /// The index equals the grade value: element 0 counts zeros and any other values, and
        /// element 5 counts fives.
        /// </summary>
        public int[] getGradeStats() {
            return gradeStats;
        }

        /// <summary>
        /// Percentages in the same order as getGradeStats, each rounded to two places, so their sum
        /// may differ slightly from 100.
        /// </summary>
        public decimal[] getGradeProcentages() {
            return gradeProcentages;
        }

        /// <summary>
        /// The steps run in a fixed order. The grade arrays and numberOfGrades have to be filled
        /// before doGradeStats and setAverage read them. setAverage comes last, so its numberOfGrades
        /// counts every grade of the subject (for moment grades, setGrades runs after doGradeStats).
        /// </summary>
        private void doStatistics() {
            // The name is read first and does not depend on gradeType.
            setName();
            if(gradeType.Equals(GradeType.ConcludedGrade)) {
                setConcludedGrades();
                doGradeStats();
            }else if(gradeType.Equals(GradeType.MomentGrade)) {
                FinalizeGrades();
                doGradeStats();
                // After the per-pupil statistics, so that numberOfGrades counts every grade row
                // for setAverage.
                setGrades();
            } else {
                setTrisemesterGrades();
                doGradeStats();
            }
            setAverage();
        }
    }
}

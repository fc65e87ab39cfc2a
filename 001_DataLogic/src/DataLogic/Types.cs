/*
 * Groups small value types for class labels, student grades and grade values, plus the enum of
 * logged-in roles. The structs keep private fields behind Get and Set methods. Because they are
 * structs, calling a Set method on a copy, such as one returned by a list indexer or a property,
 * leaves the stored value unchanged. StudentGrade holds its descriptive and concluded flags as
 * integers and reports them as booleans.
 */
using System;

namespace DataLogic
{
    public static class Types
    {
        /// <summary>
        /// Holds three strings for a class. The constructor sets all three at once, and each setter
        /// changes one field of this instance only.
        /// </summary>
        public struct ClassLabel
        {
            private String grade;
            private String index;
            private String classId;

            public ClassLabel(String grade, String index, String classId)
            {
                this.grade = grade;
                this.index = index;
                this.classId = classId;

            }

            public void setGrade(String grade)
            {
                this.grade = grade;
            }

            public void setIndex(String index)
            {
                this.index = index;
            }

            public void setClassId(String classId)
            {
                this.classId = classId;
            }

            public String getGrade()
            {
                return grade;
            }

            public String getIndex()
            {
                return index;
            }

            public String getClassId()
            {
                return classId;
            }
        }

        public struct StudentGrade
        {
            private int gradeId, grade, semester, descriptive, concluded, gradeType;
            private String descriptiveValue;
            private DateTime date;



            /// <summary>
            /// The argument order differs from the field order: gradeType comes before semester,
            /// and date and descriptiveValue come last.
            /// </summary>
            public StudentGrade(int gradeId, int grade, int gradeType, int semester, int descriptive, int concluded, DateTime date, String descriptiveValue)
            {
                this.gradeId = gradeId;
                this.grade = grade;
                this.gradeType = gradeType;
                this.semester = semester;
                this.descriptive = descriptive;
                this.concluded = concluded;
                this.date = date;
                this.descriptiveValue = descriptiveValue;
            }

            public void SetGrade(int grade)
            {
                this.grade = grade;
            }

            public void SetGradeId(int gradeId)
            {
                this.gradeId = gradeId;
            }

            public void SetGradeType(int gradeType)
            {
                this.gradeType = gradeType;
            }

            public void SetDescriptive(int descriptive)
            {
                this.descriptive = descriptive;
            }

            public void SetSemester(int semester)
            {
                this.semester = semester;
            }

            public void SetConcluded(int concluded)
            {
                this.concluded = concluded;
            }

            public void SetDate(DateTime date)
            {
                this.date = date;
            }

            public void SetDescriptiveValue(string descriptiveValue)
            {
                this.descriptiveValue = descriptiveValue;
            }
            public DateTime GetDate()
            {
                return date;
            }

            public int GetGradeId()
            {
                return gradeId;
            }

            public int GetGrade()
            {
                return grade;
            }

            public int GetGradeType()
            {
                return gradeType;
            }

            /// <summary>
            /// Only the exact value 1 counts as descriptive; 0, 2 or any other number gives false.
            /// </summary>
            public bool IsDescriptive()
            {
                if (descriptive == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            public int GetSemester()
            {
                return semester;
            }

            /// <summary>
            /// As with IsDescriptive, only 1 means concluded and every other integer gives false.
            /// </summary>
            public bool IsConcluded()
            {
                if (concluded == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// Returns null for a default StudentGrade or when the constructor received null.
            /// </summary>
            public string GetDescriptiveValue()
            {
                return descriptiveValue;
            }
        }

        /// <summary>
        /// Pairs an id with a description and an optional date.
        /// </summary>
        public struct GradeValues
        {
            private int gradeValuesId;
            private string gradeValuesDescription;
            private DateTime gradeDate;

            public GradeValues(int gradeValuesId, string gradeValuesDescription, DateTime gradeDate)
            {
                this.gradeValuesId = gradeValuesId;
                this.gradeValuesDescription = gradeValuesDescription;
                this.gradeDate = gradeDate;
            }

            /// <summary>
            /// Without a date, gradeDate becomes new DateTime(), which is DateTime.MinValue
            /// (0001-01-01), so GetGradeDate returns that value.
            /// </summary>
            public GradeValues(int gradeValuesId, string gradeValuesDescription)
            {
                this.gradeValuesId = gradeValuesId;
                this.gradeValuesDescription = gradeValuesDescription;
                this.gradeDate = new DateTime();
            }

            public void SetGradeValuesId(int gradeValuesId)
            {
                this.gradeValuesId = gradeValuesId;
            }

            public void SetGradeValuesDescription(string gradeValuesDescription)
            {
                this.gradeValuesDescription = gradeValuesDescription;
            }

            public void SetGradeDate(DateTime gradeDate)
            {
                this.gradeDate = gradeDate;
            }
            public int GetGradeValuesId()
            {
                return this.gradeValuesId;
            }

            public string GetGradeValuesDescription()
            {
                return this.gradeValuesDescription;
            }

            public DateTime GetGradeDate()
            {
                return this.gradeDate;
            }
        }
        
        /// <summary>
        /// The members take the values 0 through 3 in the order declared, so reordering them
        /// changes any stored or cast numbers.
        /// </summary>
        public enum LogedPerson
        {
            Teacher, ClassTeacherHG, ClassTeacherLG, Principal
        }
    }
}

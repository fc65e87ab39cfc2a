/*
 * Holds one subject's identity, its concluded grade and up to eight grades for each of two
 * semesters, all as strings. Grade is a small value type with four string fields. Subject keeps
 * two fixed eight-slot Grade arrays that start filled with empty-string grades and can only be
 * replaced whole, through write-only setters. Reading goes through flat read-only properties named
 * GradeValue, GradeDate, GradeType or GradeDescription plus a semester digit and a slot digit, so
 * GradeType14 is the type of the fourth first-semester grade.
 */
using System;

namespace DataLogic.Model
{
    /// <summary>
    /// Value type, so copying a Grade copies its four strings, and changing a copy leaves the grade
    /// stored in a Subject array untouched. The default parameterless value has all four fields
    /// null, unlike the empty-string grades Subject builds.
    /// </summary>
    public struct Grade
    {
        private String gradeValue;
        private String gradeDate;
        private String gradeType;
        private String gradeDescription;

        /// <summary>
        /// Stores the four strings as given, with no parsing or checks, so a grade value or date
        /// can be any text, including empty.
        /// </summary>
        public Grade(String gradeValue, String gradeDate, String gradeType, String gradeDescription)
        {
            this.gradeValue = gradeValue;
            this.gradeDate = gradeDate;
            this.gradeType = gradeType;
            this.gradeDescription = gradeDescription;
        }

        public String GradeValue
        {
            get { return gradeValue; }
            set { gradeValue = value; }
        }

        public String GradeDate
        {
            get { return gradeDate; }
            set { gradeDate = value; }
        }

        public String GradeType
        {
            get { return gradeType; }
            set { gradeType = value; }
        }

        public String GradeDescription
        {
            get { return gradeDescription; }
            set { gradeDescription = value; }
        }
    }

    /// <summary>
    /// Neither the constructor nor the setters check IsDescriptive against the grades; the class
    /// only stores what it is given.
    /// </summary>
    public class Subject
    {
        private String subjectId;
        private String subjectName;
        private bool isDescriptive;

        /// <summary>
        /// The constructor does not set the concluded grade or its description, so both stay null
        /// until assigned, while every unset slot in the grade arrays reads as an empty string.
        /// </summary>
        private String concludedGrade;
        private String concludedGradeDescription;

        /// <summary>
        /// Eight explicit empty-string grades fill the first-semester slots, so on a fresh Subject
        /// GradeValue11 through GradeDescription18 return "" rather than null and never index past
        /// the end.
        /// </summary>
        private Grade[] gradesFirstSemester = new Grade[] { new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", "") };
        /// <summary>
        /// Same eight-slot layout for the second semester, backing the properties numbered 21 to
        /// 28.
        /// </summary>
        private Grade[] gradesSecondSemester = new Grade[] { new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", ""), new Grade("", "", "", "") };

        /// <summary>
        /// Only the identity and the descriptive flag are set here; grades arrive later through the
        /// array setters.
        /// </summary>
        public Subject(String subjectId, String subjectName, bool isDescriptive)
        {
            this.subjectId = subjectId;
            this.subjectName = subjectName;
            this.isDescriptive = isDescriptive;

        }



        public String SubjectName
        {
            get { return subjectName; }
            set { subjectName = value; }
        }

        public String SubjectId
        {
            get { return subjectId; }
            set { subjectId = value; }
        }

        public bool IsDescriptive
        {
            get { return isDescriptive; }
            set { isDescriptive = value; }
        }

        #region  Polja

        public String ConcludedGrade
        {
            get { return concludedGrade; }
            set { concludedGrade = value; }
        }

        public String ConcludedGradeDescription
        {
            get { return concludedGradeDescription; }
            set { concludedGradeDescription = value; }
        }

        /// <summary>
        /// Write-only: stores the caller's array reference, not a copy, so later changes to its
        /// elements show up through the numbered getters. The getters index slots 0 to 7 without
        /// checks, so an array with fewer than eight elements makes the higher-numbered properties
        /// throw IndexOutOfRangeException, and a null array makes every first-semester getter throw
        /// NullReferenceException.
        /// </summary>
        public Grade[] GradesFirstSemester
        {
            set { gradesFirstSemester = value; }
        }

        /// <summary>
        /// Same rules as the first-semester setter, applied to the properties numbered 21 to 28.
        /// </summary>
        public Grade[] GradesSecondSemester
        {
            set { gradesSecondSemester = value; }
        }
        
        /// <summary>
        /// Numbering rule: the first digit picks the semester array (1 first, 2 second), and the
        /// second digit is the slot, one higher than the array index, so GradeValue11 reads
        /// gradesFirstSemester[0].
        /// </summary>
        public String GradeValue11
        {
            get { return gradesFirstSemester[0].GradeValue; }
        }

        public String GradeDate11
        {
            get { return gradesFirstSemester[0].GradeDate; }
        }

        public String GradeType11
        {
            get { return gradesFirstSemester[0].GradeType; }
        }

        public String GradeDescription11
        {
            get { return gradesFirstSemester[0].GradeDescription; }
        }

        /// <summary>
        /// Traced: GradeValue12 reads gradesFirstSemester[1].GradeValue, the second slot of the
        /// first semester.
        /// </summary>
        public String GradeValue12
        {
            get { return gradesFirstSemester[1].GradeValue; }
        }

        public String GradeDate12
        {
            get { return gradesFirstSemester[1].GradeDate; }
        }

        public String GradeType12
        {
            get { return gradesFirstSemester[1].GradeType; }
        }

        public String GradeDescription12
        {
            get { return gradesFirstSemester[1].GradeDescription; }
        }

        /// <summary>
        /// Index 2, so a replacement array needs at least three elements before this group of four
        /// properties works.
        /// </summary>
        public String GradeValue13
        {
            get { return gradesFirstSemester[2].GradeValue; }
        }

        public String GradeDate13
        {
            get { return gradesFirstSemester[2].GradeDate; }
        }

        public String GradeType13
        {
            get { return gradesFirstSemester[2].GradeType; }
        }

        public String GradeDescription13
        {
            get { return gradesFirstSemester[2].GradeDescription; }
        }

        public String GradeValue14
        {
            get { return gradesFirstSemester[3].GradeValue; }
        }

        public String GradeDate14
        {
            get { return gradesFirstSemester[3].GradeDate; }
        }

        public String GradeType14
        {
            get { return gradesFirstSemester[3].GradeType; }
        }

        public String GradeDescription14
        {
            get { return gradesFirstSemester[3].GradeDescription; }
        }

        /// <summary>
        /// The pattern repeats unchanged up to GradeDescription18 at index 7; a ninth slot would
        /// need both a larger initializer array and a new group of four properties.
        /// </summary>
        public String GradeValue15
        {
            get { return gradesFirstSemester[4].GradeValue; }
        }

        public String GradeDate15
        {
            get { return gradesFirstSemester[4].GradeDate; }
        }

        public String GradeType15
        {
            get { return gradesFirstSemester[4].GradeType; }
        }

        public String GradeDescription15
        {
            get { return gradesFirstSemester[4].GradeDescription; }
        }

        public String GradeValue16
        {
            get { return gradesFirstSemester[5].GradeValue; }
        }

        public String GradeDate16
        {
            get { return gradesFirstSemester[5].GradeDate; }
        }

        public String GradeType16
        {
            get { return gradesFirstSemester[5].GradeType; }
        }

        public String GradeDescription16
        {
            get { return gradesFirstSemester[5].GradeDescription; }
        }

        public String GradeValue17
        {
            get { return gradesFirstSemester[6].GradeValue; }
        }

        public String GradeDate17
        {
            get { return gradesFirstSemester[6].GradeDate; }
        }

        public String GradeType17
        {
            get { return gradesFirstSemester[6].GradeType; }
        }

        public String GradeDescription17
        {
            get { return gradesFirstSemester[6].GradeDescription; }
        }

        /// <summary>
        /// Index 7 is the last slot, so an array of exactly eight elements is the smallest that
        /// keeps every first-semester getter from throwing.
        /// </summary>
        public String GradeValue18
        {
            get { return gradesFirstSemester[7].GradeValue; }
        }

        public String GradeDate18
        {
            get { return gradesFirstSemester[7].GradeDate; }
        }

        public String GradeType18
        {
            get { return gradesFirstSemester[7].GradeType; }
        }

        public String GradeDescription18
        {
            get { return gradesFirstSemester[7].GradeDescription; }
        }


        /// <summary>
        /// The second-semester group starts here: GradeValue21 reads gradesSecondSemester[0], so
        /// GradeDate23 reads gradesSecondSemester[2].GradeDate.
        /// </summary>
        public String GradeValue21
        {
            get { return gradesSecondSemester[0].GradeValue; }
        }

        public String GradeDate21
        {
            get { return gradesSecondSemester[0].GradeDate; }
        }

        public String GradeType21
        {
            get { return gradesSecondSemester[0].GradeType; }
        }

        public String GradeDescription21
        {
            get { return gradesSecondSemester[0].GradeDescription; }
        }

        public String GradeValue22
        {
            get { return gradesSecondSemester[1].GradeValue; }
        }

        public String GradeDate22
        {
            get { return gradesSecondSemester[1].GradeDate; }
        }

        public String GradeType22
        {
            get { return gradesSecondSemester[1].GradeType; }
        }

        public String GradeDescription22
        {
            get { return gradesSecondSemester[1].GradeDescription; }
        }

        public String GradeValue23
        {
            get { return gradesSecondSemester[2].GradeValue; }
        }

        public String GradeDate23
        {
            get { return gradesSecondSemester[2].GradeDate; }
        }

        public String GradeType23
        {
            get { return gradesSecondSemester[2].GradeType; }
        }

        public String GradeDescription23
        {
            get { return gradesSecondSemester[2].GradeDescription; }
        }

        public String GradeValue24
        {
            get { return gradesSecondSemester[3].GradeValue; }
        }

        public String GradeDate24
        {
            get { return gradesSecondSemester[3].GradeDate; }
        }

        public String GradeType24
        {
            get { return gradesSecondSemester[3].GradeType; }
        }

        public String GradeDescription24
        {
            get { return gradesSecondSemester[3].GradeDescription; }
        }

        /// <summary>
        /// These getters read whatever array was last given to GradesSecondSemester, or the
        /// empty-string defaults if none was set.
        /// </summary>
        public String GradeValue25
        {
            get { return gradesSecondSemester[4].GradeValue; }
        }

        public String GradeDate25
        {
            get { return gradesSecondSemester[4].GradeDate; }
        }

        public String GradeType25
        {
            get { return gradesSecondSemester[4].GradeType; }
        }

        public String GradeDescription25
        {
            get { return gradesSecondSemester[4].GradeDescription; }
        }

        public String GradeValue26
        {
            get { return gradesSecondSemester[5].GradeValue; }
        }

        public String GradeDate26
        {
            get { return gradesSecondSemester[5].GradeDate; }
        }

        public String GradeType26
        {
            get { return gradesSecondSemester[5].GradeType; }
        }

        public String GradeDescription26
        {
            get { return gradesSecondSemester[5].GradeDescription; }
        }

        public String GradeValue27
        {
            get { return gradesSecondSemester[6].GradeValue; }
        }

        public String GradeDate27
        {
            get { return gradesSecondSemester[6].GradeDate; }
        }

        public String GradeType27
        {
            get { return gradesSecondSemester[6].GradeType; }
        }

        public String GradeDescription27
        {
            get { return gradesSecondSemester[6].GradeDescription; }
        }

        /// <summary>
        /// Index 7 is the last second-semester slot; no property reads past it, so any extra
        /// elements in a longer array are ignored.
        /// </summary>
        public String GradeValue28
        {
            get { return gradesSecondSemester[7].GradeValue; }
        }
   
        public String GradeDate28
        {
            get { return gradesSecondSemester[7].GradeDate; }
        }
  
        public String GradeType28
        {
            get { return gradesSecondSemester[7].GradeType; }
        }
   
        /// <summary>
        /// Final accessor: together with the 63 before it, 64 read-only properties cover 2
        /// semesters times 8 slots times 4 fields.
        /// </summary>
        public String GradeDescription28
        {
            get { return gradesSecondSemester[7].GradeDescription; }
        }


        #endregion

    }
}

/*
 * Holds one absence record for a student: the student identifier, the semester, a date range, a
 * class list kept as a single string, the absence type and a count of missed classes. The
 * constructor sets all seven fields, and each field has a matching read-write property. No values
 * are checked, so a range that ends before it starts, or a count that disagrees with
 * DistinctClasses, is stored as given.
 */
using System;

namespace DataLogic.Model
{
    public class Absence
    {
        private String studentJMBG;
        private int semester;
        
        private DateTime dateFrom;
        private DateTime dateTo;

        private String distinctClasses;

        private AbsenceType absenceType;
        private int absenceClassesCount;

        


        public Absence(String studentJMBG, int semester, DateTime dateFrom, DateTime dateTo, String distinctClasses, AbsenceType absenceType, int absenceClassesCount)
        {
            this.studentJMBG = studentJMBG;
            this.semester = semester;
            
            this.dateFrom = dateFrom;
            this.dateTo = dateTo;

            this.distinctClasses = distinctClasses;

            this.absenceType = absenceType;
            this.absenceClassesCount = absenceClassesCount;
        }
        
        /// <summary>
        /// The count is stored separately from DistinctClasses and is never derived from it, so
        /// code that changes one must keep the other in step itself.
        /// </summary>
        public int AbsenceClassesCount
        {
            get { return absenceClassesCount; }
            set { absenceClassesCount = value; }
        }

        public AbsenceType AbsenceType
        {
            get { return absenceType; }
            set { absenceType = value; }
        }
              
        public String DistinctClasses
        {
            get { return distinctClasses; }
            set { distinctClasses = value; }
        }

        public DateTime DateTo
        {
            get { return dateTo; }
            set { dateTo = value; }
        }

        public DateTime DateFrom
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }

        public int Semester
        {
            get { return semester; }
            set { semester = value; }
        }

        public String StudentJMBG
        {
            get { return studentJMBG; }
            set { studentJMBG = value; }
        }
    }
}

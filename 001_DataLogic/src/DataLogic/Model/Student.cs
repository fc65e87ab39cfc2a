/*
 * Carries one student's data: name, order number, class label, class teacher, term, subjects,
 * concluded behaviour grade and absence totals held as text. It also keeps separate justified and
 * unjustified absence lists and a fixed array of remarks. Every property is a plain get/set
 * wrapper except the numbered remark accessors. Those are read-only and each reads one fixed slot
 * of the remarks array, exposing the remarks as flat properties.
 */
using System.Collections.Generic;

namespace DataLogic.Model
{
    public class Student
    {

        #region Fields

        private string name;
        private int orderNumber;
        private string classLabel,classTeacherName;
        private int term;
        /// <summary>
        /// Starts null; nothing in this class creates the list, so a caller must assign one before
        /// adding subjects.
        /// </summary>
        private List<Subject> subjects;
        /// <summary>
        /// The concluded behaviour grade is kept as text, not as a number.
        /// </summary>
        private string conludedBehaviourGrade;
        /// <summary>
        /// The absence totals are held as strings; nothing here converts or validates them.
        /// </summary>
        private string numberOfJustifiedAbsents;
        private string numberOfUnjustifiedAbsents;

        /// <summary>
        /// Both absence lists start null until a caller assigns them.
        /// </summary>
        private List<Absence> absentsJustified;
        private List<Absence> absentsUnjustified;
        

        
        #endregion

        #region Properties

        public List<Subject> Subjects
        {
            get { return subjects; }
            set { subjects = value; }
        }

        public List<Absence> AbsentsUnjustified
        {
            get { return absentsUnjustified; }
            set { absentsUnjustified = value; }
        }

        public List<Absence> AbsentsJustified
        {
            get { return absentsJustified; }
            set { absentsJustified = value; }
        }

        public string NumberOfUnjustifiedAbsents
        {
            get { return numberOfUnjustifiedAbsents; }
            set { numberOfUnjustifiedAbsents = value; }
        }

        public string NumberOfJustifiedAbsents
        {
            get { return numberOfJustifiedAbsents; }
            set { numberOfJustifiedAbsents = value; }
        }

        public string ConludedBehaviourGrade
        {
            get { return conludedBehaviourGrade; }
            set { conludedBehaviourGrade = value; }
        }
                
        public int Term
        {
            get { return term; }
            set { term = value; }
        }

        public string ClassLabel
        {
            get { return classLabel; }
            set { classLabel = value; }
        }

        public string ClassTeacherName
        {
            get { return classTeacherName; }
            set { classTeacherName = value; }
        }

        public int OrderNumber
        {
            get { return orderNumber; }
            set { orderNumber = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Replacing the array changes what every numbered accessor reads. An array shorter than
        /// seven elements makes the higher-numbered accessors throw IndexOutOfRangeException, and a
        /// null array makes all of them throw NullReferenceException.
        /// </summary>
        public Remark[] Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        

        /// <summary>
        /// Reads slot 0 of the array directly. Each accessor returns whatever Remark was last
        /// stored at its index, null text for a slot never filled.
        /// </summary>
        public string RemarkValue1
        {
            get { return remarks[0].RemarkValue; }
        }

        public string RemarkDate1
        {
            get { return remarks[0].RemarkDate; }
        }

        public string RemarkValue2
        {
            get { return remarks[1].RemarkValue; }
        }

        public string RemarkDate2
        {
            get { return remarks[1].RemarkDate; }
        }

        public string RemarkValue3
        {
            get { return remarks[2].RemarkValue; }
        }

        public string RemarkDate3
        {
            get { return remarks[2].RemarkDate; }
        }

        public string RemarkValue4
        {
            get { return remarks[3].RemarkValue; }
        }

        public string RemarkDate4
        {
            get { return remarks[3].RemarkDate; }
        }

        public string RemarkValue5
        {
            get { return remarks[4].RemarkValue; }
        }
        public string RemarkDate5
        {
            get { return remarks[4].RemarkDate; }
        }

        public string RemarkValue6
        {
            get { return remarks[5].RemarkValue; }
        }
        public string RemarkDate6
        {
            get { return remarks[5].RemarkDate; }
        }

        public string RemarkValue7
        {
            get { return remarks[6].RemarkValue; }
        }
        public string RemarkDate7
        {
            get { return remarks[6].RemarkDate; }
        }


        /// <summary>
        /// Starts with eight default Remark values, whose text and date are null. The numbered
        /// accessors read slots 0 through 6.
        /// </summary>
        private Remark[] remarks = new Remark[8];
        #endregion
    }
}

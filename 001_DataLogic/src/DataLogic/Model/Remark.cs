/*
 * Pairs a remark's text with its date, both held as strings. Because Remark is a struct, an
 * element in an array is changed in place, while a Remark copied into a variable is a separate
 * value.
 */
namespace DataLogic.Model
{
    public struct Remark
    {
        private string remarkValue;
        private string remarkDate;

        public Remark(string remarkValue, string remarkDate)
        {

            this.remarkValue = remarkValue;
            this.remarkDate = remarkDate;

        }
        #region Properties

        public string RemarkValue
        {
            get { return remarkValue; }
            set { remarkValue = value; }
        }
        public string RemarkDate
        {
            get { return remarkDate; }
            set { remarkDate = value; }
        }
        
        
        #endregion
    }
}

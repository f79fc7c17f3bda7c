/*
 * Label spec record with its store, spec type, name, code and count, plus a row number and an
 * object state. Each property wraps a private field without checks except objectState, which is an
 * auto-property.
 */
namespace DrasaRia.CustManage.Entity
{
    public class CustLabelJson
    {
        private string _id;
        private string _storeid;
        private string _storename;
        private string _specstype;
        private string _specsname;
        /// <summary>
        /// This field has no leading underscore unlike the others, and it backs specsCode.
        /// </summary>
        private string specscode;
        /// <summary>
        /// _count is a string, so the count must be parsed before any arithmetic.
        /// </summary>
        private string _count;
        /// <summary>
        /// _lineno is a non-nullable int and reads 0 until set.
        /// </summary>
        private int _lineno;

        public string id
        {
            get { return _id; }
            set {_id=value; }
        }
        
        public string storeId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }

        public string storeName
        {
            get { return _storename; }
            set { _storename = value; }
        }
        public string specsType
        {
            get { return _specstype; }
            set { _specstype = value; }
        }
        public string specsName
        {
            get { return _specsname; }
            set { _specsname = value; }
        }
        public string specsCode
        {
            get { return specscode; }
            set { specscode = value; }
        }
        public string count
        {
            get { return _count; }
            set { _count = value; }
        }
        public int lineNo
        {
            get { return _lineno; }
            set { _lineno = value; }
        } 

        /// <summary>
        /// Holds a DataState value. Nothing in the class assigns it, so it keeps the type's default
        /// until a caller sets it.
        /// </summary>
        public DataState objectState { get; set; }
    }
}

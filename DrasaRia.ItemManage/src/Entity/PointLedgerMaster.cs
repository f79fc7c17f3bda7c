/*
 * Carries one point-ledger row for a customer at a store, tied to a transaction by transId and
 * transCode, with the amount in pointValue and a second decimal in beforePointValue. Every member
 * is a plain stored value behind a get/set property, and nothing is computed or validated. Dates
 * such as transDate and createdTime are kept as strings, in whatever format the caller supplies.
 */
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    public class PointLedgerMaster
    {
        private string _id;
        private string _storeId;
        private string _storecode;
        private string _transid;
        private string _transcode;
        private string _transdate;
        private decimal _pointvalue;
        private string _custid;
        private string _custcode;
        private string _custname;
        private string _pointtype;
        private int _isupload;
        private int _isdelete;
        private string _createdtime;
        private string _createdby;
        private string _define1;
        private string _define2;
        private string _pointtypename;
        private string _storename;
        private string _storesyscode;
        /// <summary>
        /// Property names here start lower-case, apart from PointTypeName, StoreName, ObjectState
        /// and Status, so callers that bind by name must use this exact casing.
        /// </summary>
        public string id { get { return _id; } set { _id = value; } }
        public string storeId { get { return _storeId; } set { _storeId = value; } }
        public string storeCode { get { return _storecode; } set { _storecode = value; } }
        public string transId { get { return _transid; } set { _transid = value; } }
        public string transCode { get { return _transcode; } set { _transcode = value; } }
        public string transDate { get { return _transdate; } set { _transdate = value; } }
        public decimal pointValue { get { return _pointvalue; } set { _pointvalue = value; } }
        public string custId { get { return _custid; } set { _custid = value; } }
        public string custCode { get { return _custcode; } set { _custcode = value; } }
        public string custName { get { return _custname; } set { _custname = value; } }
        public string pointType { get { return _pointtype; } set { _pointtype = value; } }       
        public int isUpload { get { return _isupload; } set { _isupload = value; } }
        public int isDelete { get { return _isdelete; } set { _isdelete = value; } }
        public string createdTime { get { return _createdtime; } set { _createdtime = value; } }
        public string createdBy { get { return _createdby; } set { _createdby = value; } }
        public string define1 { get { return _define1; } set { _define1 = value; } }
        public string define2 { get { return _define2; } set { _define2 = value; } }
        /// <summary>
        /// PointTypeName and StoreName are set on their own. Neither is looked up from pointType or
        /// storeId, so each stays null unless something assigns it.
        /// </summary>
        public string PointTypeName { get { return _pointtypename; } set { _pointtypename = value; } }
        public string StoreName { get { return _storename; } set { _storename = value; } }
        /// <summary>
        /// isSyn is a string flag, kept apart from the int isUpload above.
        /// </summary>
        public string isSyn { get; set; }
        public DataState ObjectState { get; set; }
        public string storeSysCode { get { return _storesyscode; } set { _storesyscode = value; } }

        public string Status { get; set; }

        /// <summary>
        /// Reads 0 when unset, like pointValue, and nothing here checks the two values against each
        /// other.
        /// </summary>
        public decimal beforePointValue { get; set; }
    }
}

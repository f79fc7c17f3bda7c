/*
 * Holds one dining table record as plain properties: identity and store links, codes and names,
 * money and headcount values, flags, audit text, an address and an attached sales object. Every
 * property except the last is a direct get/set over a private field with no checks. Whatever a
 * caller assigns, including null, comes back unchanged.
 */
using DrasaRia.ResultModel;
using DrasaRia.TData;

namespace DrasaRia.API
{
    public class APIStoreTable
    {
        private string _id;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _storeid;
        public string storeId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }

        private string _areaId;
        public string areaId
        {
            get { return _areaId; }
            set { _areaId = value; }
        }

        private string _tableCode;
        public string tableCode
        {
            get { return _tableCode; }
            set { _tableCode = value; }
        }

        private string _tableName;
        public string tableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        /// <summary>
        /// teaAmt, personNum and preAmt are nullable decimals that start as null, so an unset
        /// amount reads as null rather than 0. Arithmetic on it also yields null: null plus 5 gives
        /// null.
        /// </summary>
        private decimal? _teaAmt;
        public decimal? teaAmt
        {
            get { return _teaAmt; }
            set { _teaAmt = value; }
        }


        private decimal? _personNum;
        public decimal? personNum
        {
            get { return _personNum; }
            set { _personNum = value; }
        }

        private decimal? _preAmt;
        public decimal? preAmt
        {
            get { return _preAmt; }
            set { _preAmt = value; }
        }

        private string _preAmtPayName;
        public string preAmtPayName
        {
            get { return _preAmtPayName; }
            set { _preAmtPayName = value; }
        }

        private int? _lineNo;
        public int? lineNo
        {
            get { return _lineNo; }
            set { _lineNo = value; }
        }

        private int? _status;
        public int? status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// isDisable is a string while isDelete below is an int?, so the two flags must be compared
        /// in different ways; nothing here limits either to particular values.
        /// </summary>
        private string _isDisable;
        public string isDisable
        {
            get { return _isDisable; }
            set { _isDisable = value; }
        }



        private string _remark;
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        private int? _isDelete;
        public int? isDelete
        {
            get { return _isDelete; }
            set { _isDelete = value; }
        }

        private string _storeSysCode;
        public string StoreSysCode
        {
            get { return _storeSysCode; }
            set { _storeSysCode = value; }
        }

        /// <summary>
        /// CreatedTime is kept as text, not DateTime, so any parsing or ordering by time is left to
        /// the caller.
        /// </summary>
        private string _createdtime;
        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }

        private string _createdby;
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        /// <summary>
        /// 餐位地址
        /// </summary>
        private string _address;
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// Auto-property with no backing field; it stays null until assigned.
        /// </summary>
        public TableSalesHMaster preSaleshDto { get; set; }
    }
}

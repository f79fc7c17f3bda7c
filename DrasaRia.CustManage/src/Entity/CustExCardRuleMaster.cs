/*
 * Holds one rule record: a store, a point value and an amount value, plus audit fields for who
 * created and last changed it. Every property except printTickerNum reads and writes its own
 * private backing field with no checks or conversion. The class is therefore a pure data carrier,
 * and any relation between its values must be enforced by the code that uses it.
 */
namespace DrasaRia.CustManage.Entity
{
    public class CustExCardRuleMaster
    {
        private string _id;
        private string _storeid;
        private string _storesyscode;
        private decimal _pointvalue;
        private decimal _amtvalue;
        private string _remark;
        private int _isdelete;
        private string _createdtime;
        private string _createdbyid;
        private string _createdbyname;
        private string _lastupdatetime;
        private string _lastupdatebyid;
        private string _lastupdatebyname;
        /// <summary>
        /// _lineno is nullable, so an unset row number reads as null. The int field _isdelete
        /// instead defaults to 0.
        /// </summary>
        private int? _lineno;

        #region 构造实体
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string StoreId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }

        /// <summary>
        /// Property names mix Pascal case (Id, StoreId, IsDelete) and camel case (storeSysCode,
        /// pointValue). Renaming any of them changes the name seen by any name-based mapping of
        /// this class.
        /// </summary>
        public string storeSysCode
        {
            get { return _storesyscode; }
            set { _storesyscode = value; }
        }

        /// <summary>
        /// pointValue and amtValue are plain decimals that default to 0. No ratio between them is
        /// computed or enforced here.
        /// </summary>
        public decimal pointValue
        {
            get { return _pointvalue; }
            set { _pointvalue = value; }
        }

        public decimal amtValue
        {
            get { return _amtvalue; }
            set { _amtvalue = value; }
        }

        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }

        public string createdTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }

        public string createdById
        {
            get { return _createdbyid; }
            set { _createdbyid = value; }
        }

        public string createdByName
        {
            get { return _createdbyname; }
            set { _createdbyname = value; }
        }

        public string lastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }

        public string lastUpdateById
        {
            get { return _lastupdatebyid; }
            set { _lastupdatebyid = value; }
        }

        public string lastUpdateByName
        {
            get { return _lastupdatebyname; }
            set { _lastupdatebyname = value; }
        }

        public int? lineNo
        {
            get { return _lineno; }
            set { _lineno = value; }
        }

        #endregion

        /// <summary>
        /// The ticket count is kept as a string, so a reader must parse it before using it as a
        /// number.
        /// </summary>
        public string printTickerNum { get; set; }

    }

}

/*
 * Represents one dining table of a store, with its area details, fee and minimum-spend settings,
 * pre-order data, coordinates, device and audit values. Private fields are declared in the first
 * Model region and exposed one-to-one by properties in the second. Every accessor passes the value
 * through with no conversion or checks. Most numeric members are nullable, so null stands for not
 * set, which is different from zero.
 */
using System;
using DrasaRia.Common;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// [Serializable] runtime serialization works on the private fields. Renaming or retyping a
    /// field therefore changes the serialized form, even when the property name stays the same.
    /// </summary>
    [Serializable]
	public class StoreTable
	{
	    #region Model
		private string _id;
		private string _storeid;
		private string _areaId;
		private string _tableCode;
		private string _tableName;
		/// <summary>
		/// Money amounts such as teaAmt and preAmt are decimal?. A null amount is different from 0,
		/// and this class never turns null into 0.
		/// </summary>
		private decimal? _teaAmt;
		/// <summary>
		/// personNum and realPersonNum are decimal? here, while TableExt keeps personNum as int?,
		/// so copying a value between the two needs an explicit conversion.
		/// </summary>
		private decimal? _personNum;
		private decimal? _realPersonNum;
		private decimal? _preAmt;
		private int? _sortno;
		private int? _lineNo;
		private int? _status;
		private int? _isupload;
		/// <summary>
		/// isDisable is a nullable int flag, and disablename holds related text; the two are set
		/// independently.
		/// </summary>
		private int? _isDisable;
		private string _disablename;
		private string _remark;
		private int? _isDelete;
		private string _storeSysCode;
		private string _createdtime;
		private string _createdby;
		private string _address;
		/// <summary>
		/// realsalesamt and the area fields below sit next to areaId. Nothing in this class keeps
		/// areacode, areaname or linenoarea in step with the area that areaId refers to.
		/// </summary>
		private decimal? _realsalesamt;
		private string _areacode;
		private string _areaname;
		/// <summary>
		/// linenoarea is an ordering value separate from _lineNo and _sortno.
		/// </summary>
		private int? _linenoarea;
        /// <summary>
        /// 预点菜标识(可为null)
        /// </summary>
        private string _preSalesId;
        /// <summary>
        /// 时段ID
        /// </summary>
        private string _timeId;
        /// <summary>
        /// 服务费(按桌收取)
        /// </summary>
        private decimal? _serverFeeAmt;

        /// <summary>
        /// 低消类型(1：按桌 2:按用餐人数)
        /// </summary>
        private string _serverFeeType;
		/// <summary>
        /// 收费类型
        /// </summary>
        private string _minConsumeType;
        /// <summary>
        /// 低消额
        /// </summary>
        private decimal? _minConsumeAmt;
        /// <summary>
        /// 纬度
        /// </summary>
        private decimal? _latitude;
        /// <summary>
        /// 经度
        /// </summary>
        private decimal? _longitude;
        /// <summary>
        /// 预点菜收钱对象
        /// </summary>
        private string _preAmtPayName;
        /// <summary>
        /// 设备Id
        /// </summary>
        private string _posId;
        /// <summary>
        /// 业务内容
        /// </summary>
        private string _businesscontent;
        /// <summary>
        /// 是否为新增数据
        /// </summary>
        private string _isnew;
		#endregion
		#region Model

		/// <summary>
		/// id, storeId and areaId are plain strings; nothing here checks that areaId belongs to
		/// storeId.
		/// </summary>
		public  string id
		{
			get{ return _id; }
			set{ _id = value; }
		}
		 
		public  string storeId
		{
			get{ return _storeid; }
			set{ _storeid = value; }
		}
		
		public  string areaId
		{
			get{ return _areaId; }
			set{ _areaId = value; }
		}
		 
		public  string tableCode
		{
			get{ return _tableCode; }
			set{ _tableCode = value; }
		}
		
		public  string tableName
		{
			get{ return _tableName; }
			set{ _tableName = value; }
		}
		 
		public  decimal? teaAmt
		{
			get{ return _teaAmt; }
			set{ _teaAmt = value; }
		}
		 
		public  decimal? personNum
		{
			get{ return _personNum; }
			set{ _personNum = value; }
		}

		 
		/// <summary>
		/// Uses expression-bodied accessors but behaves like the other properties.
		/// </summary>
		public decimal? realPersonNum {get => _realPersonNum; set => _realPersonNum = value; }
		 
		public  decimal? preAmt
		{
			get{ return _preAmt; }
			set{ _preAmt = value; }
		}
		 
		public  int? sortNo
		{
			get{ return _sortno; }
			set{ _sortno = value; }
		}
		 
		public  int? lineNo
		{
			get{ return _lineNo; }
			set{ _lineNo = value; }
		}
		 
		public  int? status
		{
			get{ return _status; }
			set{ _status = value; }
		}
		 
		public  int? isUpload
		{
			get{ return _isupload; }
			set{ _isupload = value; }
		}
		 
		public  int? isDisable
		{
			get{ return _isDisable; }
			set{ _isDisable = value; }
		}
		 
		public  string disableName
		{
			get{ return _disablename; }
			set{ _disablename = value; }
		}
		 
		public  string remark
		{
			get{ return _remark; }
			set{ _remark = value; }
		}
		 
		public  int? isDelete
		{
			get{ return _isDelete; }
			set{ _isDelete = value; }
		}

		 
		public  string storeSysCode
		{
			get{ return _storeSysCode; }
			set{ _storeSysCode = value; }
		}
		 
		public  string createdTime
		{
			get{ return _createdtime; }
			set{ _createdtime = value; }
		}
		 
		public  string createdBy
		{
			get{ return _createdby; }
			set{ _createdby = value; }
		}
		 
		public  string address
		{
			get{ return _address; }
			set{ _address = value; }
		}
		 
		public  decimal? realSalesAmt
		{
			get{ return _realsalesamt; }
			set{ _realsalesamt = value; }
		}
		 
		public  string areaCode
		{
			get{ return _areacode; }
			set{ _areacode = value; }
		}
		 
		public  string areaName
		{
			get{ return _areaname; }
			set{ _areaname = value; }
		}
		 
		public  int? lineNoArea
		{
			get{ return _linenoarea; }
			set{ _linenoarea = value; }
		}
        /// <summary>
        /// 预点菜标识(可为null)
        /// </summary>
        public string PreSalesId
        {
            get { return _preSalesId; }
            set { _preSalesId = value; }
        }

        /// <summary>
        /// 时段ID
        /// </summary>
        public string TimeId
        {
            get { return _timeId; }
            set { _timeId = value; }
        }
        /// <summary>
        /// 服务费(按桌收取)
        /// </summary>
        public decimal? ServerFeeAmt
        {
            get { return _serverFeeAmt; }
            set { _serverFeeAmt = value; }
        }

        /// <summary>
        /// 低消类型(1：按桌 2:按用餐人数)
        /// </summary>
        public string ServerFeeType
        {
            // ServerFeeType and MinConsumeType are free strings. Codes such as "1" or "2" from the
            // field comments are neither checked nor mapped to an enum here.
            get { return _serverFeeType; }
            set { _serverFeeType = value; }
        }
         /// <summary>
        /// 收费类型
        /// </summary>
        public string MinConsumeType
        {
            get { return _minConsumeType; }
            set { _minConsumeType = value; }
        }
        /// <summary>
        /// 低消额
        /// </summary>
        public decimal? MinConsumeAmt
        {
            // MinConsumeAmt is nullable, so null means no minimum was set, which is not the same
            // as an amount of 0.
            get { return _minConsumeAmt; }
            set { _minConsumeAmt = value; }
        }
        /// <summary>
        /// 纬度
        /// </summary>
        public decimal? Latitude
        {
            // Latitude and Longitude are PascalCase while most other properties are camelCase, so
            // anything that maps members by name sees these exact spellings.
            get { return _latitude; }
            set { _latitude = value; }
        }
        /// <summary>
        /// 经度
        /// </summary>
        public decimal? Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
        /// <summary>
        /// 预点菜收钱对象
        /// </summary>
        public string preAmtPayName
        {
            get { return _preAmtPayName; }
            set { _preAmtPayName = value; }
        }
        /// <summary>
        /// 设备Id
        /// </summary>
        public string POSId
        {
            get { return _posId; }
            set { _posId = value; }
        }

        /// <summary>
        /// 业务内容
        /// </summary>
        public string businessContent
        {
            get { return _businesscontent; }
            set { _businesscontent = value; }
        }
        /// <summary>
        /// 是否为新增数据
        /// </summary>
        public string isNew
        {
            // isNew is a string, not a bool, so readers compare text values instead of testing a
            // flag.
            get { return _isnew; }
            set { _isnew = value; }
        }
        #endregion
    }
}

/*
 * Carries extra per-table values for a store: print count and time, table and area codes and
 * names, person count, tea amount, status, flags and audit values. Each property is a pass-through
 * to its private field. The setter is written before the getter, which does not change behavior.
 * Several table and area values repeat ones that StoreTable also has, but nothing links the two
 * classes.
 */
using System;
using DrasaRia.Common;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// With [Serializable], runtime serialization uses these private fields, so renaming one
    /// changes the serialized form.
    /// </summary>
    [Serializable]
	public class TableExt
	{
	    #region Model
		private string _id;
        private string _storeid;
        private string _storesyscode;
        /// <summary>
        /// printnum is int? and printtime is a string. Incrementing the count or stamping the time
        /// does not happen in this class.
        /// </summary>
        private int? _printnum;
        private string _printtime;
        private string _tablecode;
        private string _tablename;
        private string _areaid;
        private string _areacode;
        private string _areaname;
        /// <summary>
        /// personnum is int? here, unlike the decimal? person counts in StoreTable.
        /// </summary>
        private int? _personnum;
        private decimal? _teaamt;
        private int? _isupload;
        private string _businesscontent;
        /// <summary>
        /// tablestatus is a bare nullable int whose meaning is not defined in this class.
        /// </summary>
        private int? _tablestatus;
        private int? _isdelete;
        private string _createdby;
        private string _createdtime;
        private string _lastupdateby;
        private string _lastupdatetime;
        /// <summary>
        /// sysupdatetime is a non-nullable DateTime, so until it is set it holds DateTime.MinValue,
        /// unlike the string audit times above it.
        /// </summary>
        private DateTime _sysupdatetime;

        #endregion
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string storeId
        {
            set { _storeid = value; }
            get { return _storeid; }
        }
        public string storeSysCode
        {
            set { _storesyscode = value; }
            get { return _storesyscode; }
        }
        public int? printNum
        {
            set { _printnum = value; }
            get { return _printnum; }
        }
        public string printTime
        {
            set { _printtime = value; }
            get { return _printtime; }
        }
        public string tableCode
        {
            set { _tablecode = value; }
            get { return _tablecode; }
        }
        public string tableName
        {
            set { _tablename = value; }
            get { return _tablename; }
        }
        public string areaId
        {
            set { _areaid = value; }
            get { return _areaid; }
        }
        public string areaCode
        {
            set { _areacode = value; }
            get { return _areacode; }
        }
        public string areaName
        {
            set { _areaname = value; }
            get { return _areaname; }
        }
        public int? personNum
        {
            set { _personnum = value; }
            get { return _personnum; }
        }
        public decimal? teaAmt
        {
            set { _teaamt = value; }
            get { return _teaamt; }
        }
        /// <summary>
        /// isUpload and isDelete are nullable, so null and 0 are distinct states to whatever reads
        /// them.
        /// </summary>
        public int? isUpload
        {
            set { _isupload = value; }
            get { return _isupload; }
        }
        public string businessContent
        {
            set { _businesscontent = value; }
            get { return _businesscontent; }
        }
        public int? tableStatus
        {
            set { _tablestatus = value; }
            get { return _tablestatus; }
        }
        public int? isDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        public string createdBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        public string createdTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }
        public string lastUpdateBy
        {
            set { _lastupdateby = value; }
            get { return _lastupdateby; }
        }
        public string lastUpdateTime
        {
            set { _lastupdatetime = value; }
            get { return _lastupdatetime; }
        }
        /// <summary>
        /// No value is derived from lastUpdateTime here; sysUpdateTime keeps only what was last
        /// assigned.
        /// </summary>
        public DateTime sysUpdateTime
        {
            set
            {
                _sysupdatetime = value;
            }
            get
            {
                return _sysupdatetime;
            }
        }
	}
}

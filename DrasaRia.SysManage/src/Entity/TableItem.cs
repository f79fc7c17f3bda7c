/*
 * Links one item to one table of a store, with a quantity, an isCapita flag, delete data and audit
 * values. Every property is a plain pass-through to its private field. Nothing here checks that
 * tableId or itemId refer to existing records.
 */
using System;
using DrasaRia.Common;

namespace DrasaRia.SysManage.Entity
{
    [Serializable]
    public class TableItem
	{
	    #region Model
		private string _id;
        private string _storeid;
        private string _tableid;
        private string _itemid;
        /// <summary>
        /// itemqty is decimal?, so a fractional quantity such as 1.5 is kept, and null means no
        /// quantity was set rather than 0.
        /// </summary>
        private decimal? _itemqty;
        private int? _iscapita;
        /// <summary>
        /// isdelete and deletetime are set separately; setting isDelete does not fill deleteTime.
        /// </summary>
        private int? _isdelete;
        private string _deletetime;
        private string _createdby;
        private string _createdtime;
        private string _lastupdateby;
        private string _lastupdatetime;
        /// <summary>
        /// sysupdatetime is a non-nullable DateTime that stays at DateTime.MinValue until assigned,
        /// while the other time values are strings.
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
        public string tableId
        {
            set { _tableid = value; }
            get { return _tableid; }
        }
        public string itemId
        {
            set { _itemid = value; }
            get { return _itemid; }
        }
        public decimal? itemQty
        {
            set { _itemqty = value; }
            get { return _itemqty; }
        }
        /// <summary>
        /// isCapita is a nullable int, and this class gives its values no meaning.
        /// </summary>
        public int? isCapita
        {
            set { _iscapita = value; }
            get { return _iscapita; }
        }
        public int? isDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        public string deleteTime
        {
            set { _deletetime = value; }
            get { return _deletetime; }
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

/*
 * Models an exchange rule as a header with detail rows. CustExRuleMaster carries the store, a
 * point value and audit fields. Its CustExRuleDetailMasterList holds CustExRuleDetailMaster rows,
 * each naming one item with its retail price and the rule key in ExRuleId. Both classes expose
 * their values through properties over private fields, except ObjectState and the list, which are
 * auto-properties. Nothing here validates values or links rows to their header.
 */
using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// One item row of an exchange rule. ItemId, ItemCode and ItemName sit side by side, with no
    /// check that they describe the same item.
    /// </summary>
    public class CustExRuleDetailMaster
    {
        private string _id;
        private string _storeid;
        private string _storecode;
        private string _itemid;
        private string _itemcode;
        private string _itemname;
        /// <summary>
        /// _retailprice is a non-nullable decimal, so an unset price reads as 0, not null.
        /// </summary>
        private decimal _retailprice;
        private string _exruleid;
        private string _remark;
        /// <summary>
        /// _isdelete and _isupload are ints that default to 0. Per the IsUpload comment, 0 means
        /// not synced, so a newly built row starts as not synced.
        /// </summary>
        private int _isdelete;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private string _define1;
        private string _define2;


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
        public string StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
        }
        public string ItemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }
        public string ItemName
        {
            get { return _itemname; }
            set { _itemname = value; }
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal RetailPrice
        {
            get { return _retailprice; }
            set { _retailprice = value; }
        }
        /// <summary>
        /// 规则主键
        /// </summary>
        public string ExRuleId
        {
            // ExRuleId and the header's list are set independently; neither class copies the
            // header Id into its rows. Code that builds a rule must fill this value for every row
            // itself.
            get { return _exruleid; }
            set { _exruleid = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 删除状态
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        /// <summary>
        /// 是否同步标识 0：表示不同步 1：表示同步
        /// </summary>
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        /// <summary>
        /// 修改人
        /// </summary>
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string Define1
        {
            get { return _define1; }
            set { _define1 = value; }
        }
        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string Define2
        {
            get { return _define2; }
            set { _define2 = value; }
        }
        /// <summary>
        /// Each detail row has its own ObjectState, separate from the header's, so the rows of one
        /// rule can carry different states.
        /// </summary>
        public DataState ObjectState { get; set; }
    }

    /// <summary>
    /// Header of an exchange rule. CustExRuleMaster has no initializer, so it is null until
    /// assigned, and code that iterates the detail rows must handle null.
    /// </summary>
    public class CustExRuleMaster
    {
        #region 构造实体
        private string _id;
        private string _storeid;
        /// <summary>
        /// _pointvalue is a non-nullable decimal and reads 0 until set.
        /// </summary>
        private decimal _pointvalue;
        private string _remark;
        private int _isupload;
        private int _isdelete;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private string _define1;
        private string _define2;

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
        public decimal PointValue
        {
            get { return _pointvalue; }
            set { _pointvalue = value; }
        }
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        public string Define1
        {
            get { return _define1; }
            set { _define1 = value; }
        }
        public string Define2
        {
            get { return _define2; }
            set { _define2 = value; }
        }
        #endregion

        /// <summary>
        /// 兑换规则明细
        /// </summary>
        public List<CustExRuleDetailMaster> CustExRuleDetailMasterList { get; set; }

        /// <summary>
        /// The header's ObjectState is independent of the ObjectState values of its detail rows.
        /// </summary>
        public DataState ObjectState { get; set; }


    }
}

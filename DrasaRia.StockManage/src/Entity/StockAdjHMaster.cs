/*
 * Holds the header of a loss-adjustment document as a mutable record whose properties read and
 * write private fields without checks. Status is an int documented with 0, 1 and 2, and StatusType
 * turns it into a display label on each read by reading the backing field directly. The adjustment
 * type is referenced twice, by StockAdjTypeId and StockAdjTypeCode, and its name is copied into
 * AdjTypeName; the class keeps none of these in step. TTLLossAmt is a stored total, not a sum over
 * item lines.
 */
using System;
using System.Xml.Serialization;

namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 报损调整单主表
    /// </summary>
    [Serializable]
    public class StockAdjHMaster
    {
        /// <summary>
        /// The property is lowercase 'id', unlike Id on the in/out and stock-take headers, so
        /// name-based mapping or reflection must use this exact casing.
        /// </summary>
        private string _id;
        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _sellerid;
        /// <summary>
        /// 门店编号
        /// </summary>
        public string StoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }

        private string _storecode;
        /// <summary>
        /// 门店编码
        /// </summary>
        public string StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
        }

        /// <summary>
        /// Submission date is held as a string, so no date validation happens here.
        /// </summary>
        private string _stockdate;
        /// <summary>
        /// 提交日期
        /// </summary>
        public string StockDate
        {
            get { return _stockdate; }
            set { _stockdate = value; }
        }

        private string _docno;
        /// <summary>
        /// 报损单号
        /// </summary>
        public string DocNo
        {
            get { return _docno; }
            set { _docno = value; }
        }

        /// <summary>
        /// The documented values are 0 unaudited, 1 audited and 2 cancelled, but StatusType labels
        /// only the first two.
        /// </summary>
        private int _status;
        /// <summary>
        /// 状态 0未审核 1已审核 2已取消
        /// </summary>
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Nullable line number; null is a valid state here.
        /// </summary>
        public int? LineNo { get; set; }

        /// <summary>
        /// Reads _status rather than Status, which gives the same result because Status adds no
        /// logic. 0 gives 未审核, 1 gives 已审核, and 2 (cancelled) or any other value gives an empty
        /// string.
        /// </summary>
        public string StatusType
        {
            get
            {
                if (_status == 0)
                {
                    return "未审核";
                }
                else if (_status == 1)
                {
                    return "已审核";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The id and code of the adjustment type are two independent strings; changing one does
        /// not update the other or AdjTypeName.
        /// </summary>
        private string _stockadjtypeid;
        /// <summary>
        /// 报损类型编号
        /// </summary>
        public string StockAdjTypeId
        {
            get { return _stockadjtypeid; }
            set { _stockadjtypeid = value; }
        }

        private string _stockadjtypecode;
        /// <summary>
        /// 报损类型编码
        /// </summary>
        public string StockAdjTypeCode
        {
            get { return _stockadjtypecode; }
            set { _stockadjtypecode = value; }
        }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        private int _isdelete;
        /// <summary>
        /// 是否已删除 0:未删除 1:已删除
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }

        private int _isupload;
        /// <summary>
        /// 是否已上传
        /// </summary>
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }

        private string _createdtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }

        private string _createdby;
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        private string _lastupdatetime;
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }

        private string _lastupdateby;
        /// <summary>
        /// 最后更新人
        /// </summary>
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }

        private string _aprrovedtime;
        /// <summary>
        /// 审核时间
        /// </summary>
        public string AprrovedTime
        {
            get { return _aprrovedtime; }
            set { _aprrovedtime = value; }
        }

        private string _aprrovedby;
        /// <summary>
        /// 审核人
        /// </summary>
        public string AprrovedBy
        {
            get { return _aprrovedby; }
            set { _aprrovedby = value; }
        }

        /// <summary>
        /// Store-side identifier kept separately from StoreId and StoreCode.
        /// </summary>
        private string _tid;
        /// <summary>
        /// 门店tid
        /// </summary>
        public string Tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        private string _adjTypeName;
        /// <summary>
        /// 类型名称
        /// </summary>
        public string AdjTypeName
        {
            get { return _adjTypeName; }
            set { _adjTypeName = value; }
        }

        /// <summary>
        /// Display name of the handling staff member; no staff id property sits beside it in this
        /// class.
        /// </summary>
        private string _staffName;
        /// <summary>
        /// 经办人姓名
        /// </summary>
        public string StaffName
        {
            get { return _staffName; }
            set { _staffName = value; }
        }

        /// <summary>
        /// Approver name field; AprrovedByName below is a separate auto-property, and the class
        /// keeps no link between them.
        /// </summary>
        private string _aprrovedName;
        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string AprrovedName
        {
            get { return _aprrovedName; }
            set { _aprrovedName = value; }
        }

        /// <summary>
        /// 创建者名字
        /// </summary>
        public string CreatedByName { get; set; }
        /// <summary>
        /// 审核者名子
        /// </summary>
        public string AprrovedByName { get; set; }

        /// <summary>
        /// 损耗总和
        /// </summary>
        public decimal TTLLossAmt { get; set; }
        /// <summary>
        /// 对象状态
        /// </summary>
        public DataState ObjectState { get; set; }
    }
}

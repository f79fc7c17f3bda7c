/*
 * Holds a stock-take header as a mutable record, with most properties backed by private fields and
 * read and written without checks. STKStatus drives the statusname label, which treats 0 as
 * unaudited and every other value as audited. Besides the header data, it carries display fields
 * such as item and unit names, plus a nullable profit quantity and amount that the class neither
 * fills nor checks. Dates and audit times are strings in whatever format callers supply.
 */
using System;
using System.Xml.Serialization;

namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 库存盘点表
    /// </summary>
    [Serializable]
    public class STKTakeMaster
    {
        /// <summary>
        /// Key with no doc comment; as a string it accepts null or empty values.
        /// </summary>
        private string _id;
        public string Id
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

        /// <summary>
        /// Stock-take number shown to users, distinct from Id.
        /// </summary>
        private string _stkno;
        /// <summary>
        /// 盘点单号
        /// </summary>
        public string STKNo
        {
            get { return _stkno; }
            set { _stkno = value; }
        }

        private string _stkdate;
        /// <summary>
        /// 盘点日期
        /// </summary>
        public string STKDate
        {
            get { return _stkdate; }
            set { _stkdate = value; }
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
        /// The lowercase initial means XML output and reflection see the name 'handlerBy' exactly.
        /// </summary>
        private string _handlerby;
        /// <summary>
        /// 经办人
        /// </summary>
        public string handlerBy
        {
            get { return _handlerby; }
            set { _handlerby = value; }
        }

        private string _stkremark;
        /// <summary>
        /// 备注
        /// </summary>
        public string STKRemark
        {
            get { return _stkremark; }
            set { _stkremark = value; }
        }

        /// <summary>
        /// statusname treats only 0 as unaudited; 1, 2, negative values and any other int all read
        /// as audited.
        /// </summary>
        private int _stkstatus;
        /// <summary>
        /// 状态 0:未审核 1:已审核
        /// </summary>
        public int STKStatus
        {
            get { return _stkstatus; }
            set { _stkstatus = value; }
        }

        /// <summary>
        /// Two-way label computed on each read: STKStatus 0 gives 未审核, and every other value, for
        /// example 2, gives 已审核. Unlike StatusName on the in/out header, there is no empty-string
        /// fallback.
        /// </summary>
        public string statusname
        {
            get
            {
                if (STKStatus == 0)
                {
                    return "未审核";
                }
                return "已审核";
            }
        }

        /// <summary>
        /// Stock-take kind is stored as the string codes '1' (by item type) and '2' (by item
        /// category); other strings are accepted unchanged.
        /// </summary>
        private string _stktype;
        /// <summary>
        /// 盘点类型1:按商品类型 2:按商品分类
        /// </summary>
        public string STKType
        {
            get { return _stktype; }
            set { _stktype = value; }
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

        /// <summary>
        /// Approval time and approver are filled in by callers; setting STKStatus to 1 does not set
        /// them.
        /// </summary>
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

        private string _define1;
        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string Define1
        {
            get { return _define1; }
            set { _define1 = value; }
        }

        private string _define2;
        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string Define2
        {
            get { return _define2; }
            set { _define2 = value; }
        }

        /// <summary>
        /// Display name of the creator, stored apart from the CreatedBy id.
        /// </summary>
        private string _createdName;
        public string CreatedName
        {
            get { return _createdName; }
            set { _createdName = value; }
        }
        /// <summary>
        /// 审批人姓名
        /// </summary>
        private string _aprrovedName;
        public string AprrovedName
        {
            get { return _aprrovedName; }
            set { _aprrovedName = value; }
        }

        /// <summary>
        /// Item and unit names are display text carried on the header itself.
        /// </summary>
        private string _itemName;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        private string _unitName;
        public string UnitName
        {
            get { return _unitName; }
            set { _unitName = value; }
        }

        /// <summary>
        /// 报损数量
        /// </summary>
        private decimal? _profitQty;
        /// <summary>
        /// Nullable, so a missing quantity (null) stays distinct from a zero quantity.
        /// </summary>
        public decimal? ProfitQty
        {
            get { return _profitQty; }
            set { _profitQty = value; }
        }

        /// <summary>
        /// 报损金额
        /// </summary>
        private decimal? _profitPrice;
        /// <summary>
        /// Also nullable and stored independently of ProfitQty, so no amount is computed from the
        /// quantity here.
        /// </summary>
        public decimal? ProfitPrice
        {
            get { return _profitPrice; }
            set { _profitPrice = value; }
        }

        /// <summary>
        /// As a private auto-property, only this class can reach it, and XML serialization skips
        /// it.
        /// </summary>
        private string CreatedByName { get; set; }
        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string AprrovedByName { get; set; }
        /// <summary>
        /// 树结构父类编号
        /// </summary>
        public int LineNo { get; set; }
        /// <summary>
        /// 对象状态
        /// </summary>
        public DataState ObjectState { get; set; }
    }
}

/*
 * Holds the header of a stock in/out document as a mutable record whose properties mostly read and
 * write private fields directly. Direction is a string code in OutInType. Two read-only
 * properties, OutType and StatusName, turn OutInType and Status into Chinese display labels on
 * each read, with an empty string for any unrecognised code. OutInTTLAmt is stored rather than
 * summed from detail lines. Serializable lets field-based serializers copy the private state,
 * while XML serialization sees only the public read/write members.
 */
using System;
using System.Web;
using System.Xml.Serialization;

namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 出入库单主表
    /// </summary>
    [Serializable]
    public class STKOutInHMaster
    {
        private string _id;
        /// <summary>
        /// 编号
        /// </summary>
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
        /// Document number shown to users, kept separate from the Id key.
        /// </summary>
        private string _outincode;
        /// <summary>
        /// 出入库单号
        /// </summary>
        public string OutInCode
        {
            get { return _outincode; }
            set { _outincode = value; }
        }

        /// <summary>
        /// OutType recognises only the exact, case-sensitive codes 'IN' and 'OUT'; values such as
        /// 'in' or ' IN' map to an empty label.
        /// </summary>
        private string _outintype;
        /// <summary>
        /// IN入库 OUT出库
        /// </summary>
        public string OutInType
        {
            get { return _outintype; }
            set { _outintype = value; }
        }

        /// <summary>
        /// Computed on every read from OutInType, with no setter and no backing field: 'IN' gives
        /// 入库, 'OUT' gives 出库, and null or any other value gives an empty string. Because it is
        /// read-only, XmlSerializer leaves it out of its output.
        /// </summary>
        public string OutType
        {
            get
            {
                if (OutInType == "IN")
                {
                    return "入库";
                }
                else if (OutInType == "OUT")
                {
                    return "出库";
                }
                // Null also lands here, since == on strings compares a null value without
                // throwing.
                return "";
            }
        }

        private string _outindate;
        /// <summary>
        /// 出入库日期
        /// </summary>
        public string OutInDate
        {
            get { return _outindate; }
            set { _outindate = value; }
        }

        /// <summary>
        /// Stored total amount; nothing in this class adds up detail-line TTLAmt values into it.
        /// </summary>
        private decimal _outinttlamt;
        /// <summary>
        /// 出入库金额
        /// </summary>
        public decimal OutInTTLAmt
        {
            get { return _outinttlamt; }
            set { _outinttlamt = value; }
        }

        /// <summary>
        /// The property name starts lowercase, so XML output and name-based reflection see
        /// 'handlerBy' exactly.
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

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// StatusName labels only 0 and 1, so any other number shows as blank.
        /// </summary>
        private int _status;
        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Nullable line number, so a row can carry no number at all; STKTakeMaster and
        /// StockAdjTypeMaster use a non-nullable int instead.
        /// </summary>
        public int? LineNo { get; set; }

        public string _statusName;

        /// <summary>
        /// Label derived from Status on each read: 0 gives 未审核, 1 gives 已审核, and anything else
        /// gives an empty string. It has no setter.
        /// </summary>
        public string StatusName
        {
            get
            {
                if (Status == 0)
                {
                    return "未审核";
                }
                else if (Status == 1)
                {
                    return "已审核";
                }
                return "";
            }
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
        /// Approval time and approver are plain strings set by callers; changing Status does not
        /// fill them in.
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

        /// <summary>
        /// Define1 to Define4 are four free-form extension slots with no meaning assigned here.
        /// </summary>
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

        private string _define3;
        /// <summary>
        /// 扩展字段3
        /// </summary>
        public string Define3
        {
            get { return _define3; }
            set { _define3 = value; }
        }

        private string _define4;
        /// <summary>
        /// 扩展字段4
        /// </summary>
        public string Define4
        {
            get { return _define4; }
            set { _define4 = value; }
        }

        /// <summary>
        /// Display names for the creator and approver are held beside the ids in CreatedBy and
        /// AprrovedBy, with no link kept between them.
        /// </summary>
        private string _createdName;
        public string CreatedName
        {
            get { return _createdName; }
            set { _createdName = value; }
        }

        private string _aprrovedName;
        public string AprrovedName
        {
            get { return _aprrovedName; }
            set { _aprrovedName = value; }
        }
        /// <summary>
        /// As a private auto-property, only code inside this class can get or set it, and
        /// XmlSerializer does not include it.
        /// </summary>
        private string CreatedByName { get; set; }
        /// <summary>
        /// Public auto-property separate from AprrovedName; the class does not keep the two in
        /// step.
        /// </summary>
        public string AprrovedByName { get; set; }

        /// <summary>
        /// 对象状态
        /// </summary>
        public DataState ObjectState { get; set; }
    }
}

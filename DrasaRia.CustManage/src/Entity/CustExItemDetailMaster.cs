/*
 * Defines the types for the point exchange of items. CustExItemReturnJson and CustExItemReturnData
 * describe a reply as text fields, and CustExItemDetailMaster is the typed record of one exchange.
 * The detail class wraps private fields in properties with no checks, then adds auto-properties
 * for printing, channel and cashier data. Values move between the reply shape and the detail
 * record only through code that copies and converts them.
 */
namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// The envelope holds code, msg and a single CustExItemReturnData rather than a list. A reply
    /// carrying several records does not fit this shape.
    /// </summary>
    public class CustExItemReturnJson
    {
        public string code { get; set; }
        public string msg { get; set; }

        public CustExItemReturnData data { get; set; }
        
    }


    public class CustExItemReturnData
    {
        /// <summary>
        /// Every member here is a string, including pointValue, createdTime and isDelete, so
        /// numbers and dates arrive as text and must be parsed. By contrast, CustExItemDetailMaster
        /// keeps pointValue as decimal? and isDelete as int.
        /// </summary>
        public string status { get; set; }
        public string define1 { get; set; }
        public string define2 { get; set; }
        public string createdBy { get; set; }
        public string isDelete { get; set; }
        public string storeId { get; set; }
        public string createdTime { get; set; }
        public string sysUpdateTime { get; set; }
        public string pointValue { get; set; }
        public string custId { get; set; }

        public string custCode { get; set; }

        public string custName { get; set; }
        public string transDate { get; set; }
        public string pointType { get; set; }
        public string transCode { get; set; }
        public string transId { get; set; }
        public string id { get; set; }

        public string shardingDB { get; set; }
        
    }

    /// <summary>
    /// Typed record of one exchange: the customer, the item and quantity, the points, the POS and
    /// store, and audit fields. The properties inside the region use private backing fields; those
    /// after it are auto-properties.
    /// </summary>
    public class CustExItemDetailMaster
    {
        #region 构造实体
        private string _id;
        private string _posid;
        private string _exchangedate;
        private string _exchangetype;
        /// <summary>
        /// _pointvalue and _exChangeQty are nullable, so an unset value (null) can be told apart
        /// from zero. _isdelete and _isupload are plain ints and read 0 until set, which the
        /// isUpload comment gives as not synced.
        /// </summary>
        private decimal? _pointvalue;
        private string _custId;
        private string _itemid;
        private string _pointruleid;
        private string _remark;
        private int _isdelete;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private string _define1;
        private string _define2;
        /// <summary>
        /// _sellerid is the backing field of the public storeId property. No property is named
        /// after the field.
        /// </summary>
        private string _sellerid;
        /// <summary>
        /// 客户编码
        /// </summary>
        private string _custCode;
        /// <summary>
        /// 客户名称
        /// </summary>
        private string _custName;
        private string _transCode;
        private int _isupload;
        private decimal? _exChangeQty;
        private string _itemCode;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        //POS终端主键
        public string posId
        {
            get { return _posid; }
            set { _posid = value; }
        }
        //兑换日期
        public string exchangeDate
        {
            get { return _exchangedate; }
            set { _exchangedate = value; }
        }
        //兑换类型
        public string exchangeType
        {
            get { return _exchangetype; }
            set { _exchangetype = value; }
        }

        //积分值
        public decimal? pointValue
        {
            get { return _pointvalue; }
            set { _pointvalue = value; }
        }

        public string custId
        {
            get { return _custId; }
            set { _custId = value; }
        }
        /// <summary>
        ///  商品主键
        /// </summary>
        public string itemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }

        /// <summary>
        /// 规则Id
        /// </summary>
        public string pointRuleId
        {
            get { return _pointruleid; }
            set { _pointruleid = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 删除状态
        /// </summary>
        public int isDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string lastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        /// <summary>
        /// 修改人
        /// </summary>
        public string lastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string define1
        {
            get { return _define1; }
            set { _define1 = value; }
        }
        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string define2
        {
            get { return _define2; }
            set { _define2 = value; }
        }
        /// <summary>
        /// 门店主键
        /// </summary>
        public string storeId
        {
            // storeId reads and writes _sellerid, so the property and its field have different
            // names; search for _sellerid when tracing where the store is stored.
            get { return _sellerid; }
            set { _sellerid = value; }
        }

        /// <summary>
        /// 客户编码
        /// </summary>
        public string custCode
        {
            get { return _custCode; }
            set { _custCode = value; }
        }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string custName
        {
            get { return _custName; }
            set { _custName = value; }
        }
        /// <summary>
        ///  兑换单号
        /// </summary>
        public string transCode
        {
            get { return _transCode; }
            set { _transCode = value; }
        }
        /// <summary>
        ///  商品编码
        /// </summary>
        public string itemCode
        {
            get { return _itemCode; }
            set { _itemCode = value; }
        }
        /// <summary>
        /// 是否同步标识 0：表示不同步 1：表示同步
        /// </summary>
        public int isUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }

        /// <summary>
        /// 兑换商品数量
        /// </summary>
        public decimal? exChangeQty
        {
            get { return _exChangeQty; }
            set { _exChangeQty = value; }
        }

        #endregion


        /// <summary>
        /// ObjectState holds a DataState value next to the data. Nothing in this class assigns it,
        /// so it keeps the type's default until a caller sets it.
        /// </summary>
        public DataState ObjectState { get; set; }
        /// <summary>
        /// 小票打印张数
        /// </summary>
        public string printTickerNum { get; set; }
        /// <summary>
        /// 是否重印单据
        /// </summary>
        public bool ExtReprint { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { get; set; }

        /// <summary>
        /// exChannel and exType are separate from exchangeType in the region above. The class does
        /// not relate or copy between them.
        /// </summary>
        public string exChannel { get; set; }

        public string exType { get; set; }


        /// <summary>
        /// Cashier identity is held as three independent strings (id, code, name), and nothing
        /// keeps them consistent. The same applies to custPhone next to custId, custCode and
        /// custName.
        /// </summary>
        public string cashierId { get; set; }

        public string cashierCode { get; set; }

        public string cashierName { get; set; }

        public string custPhone { get; set; }

    }
}

/*
 * Carries one point-return record between the data layer and the UI: transaction, store, customer,
 * point value and point type, plus display-only store and type names. Every property in the Model
 * region is a plain wrapper over a private field, with no validation or derived logic. isUpload
 * and beforePointValue are auto-properties outside that region.
 */
namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 返积分记录
    /// </summary>
    public class PointLedgerReturnMaster
    {

        #region Model

        /// <summary>
        /// Each field is private and is reached only through the property with the matching name;
        /// string fields start as null.
        /// </summary>
        private string _id;
        private string _storeId;
        private string _storecode;
        private string _transid;
        private string _transcode;
        private string _transdate;
        /// <summary>
        /// Non-nullable, so pointValue reads 0 until set.
        /// </summary>
        private decimal _pointvalue;
        private string _custid;
        private string _custcode;
        private string _custname;
        private string _pointtype;
        private string _createdtime;
        private string _createdby;
        private string _define1;
        private string _define2;
        private string _pointtypename;
        private string _storename;
        private string _storesyscode;
        /// <summary>
        /// 主鍵
        /// </summary>
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// 组织ID
        /// </summary>
        public string storeId
        {
            set { _storeId = value; }
            get { return _storeId; }
        }

        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeCode
        {
            set { _storecode = value; }
            get { return _storecode; }
        }

        /// <summary>
        /// 交易ID
        /// </summary>
        public string transId
        {
            set { _transid = value; }
            get { return _transid; }
        }

        /// <summary>
        /// 交易单号
        /// </summary>
        public string transCode
        {
            set { _transcode = value; }
            get { return _transcode; }
        }

        /// <summary>
        /// 交易时间
        /// </summary>
        public string transDate
        {
            set { _transdate = value; }
            get { return _transdate; }
        }

        /// <summary>
        /// 积分值
        /// </summary>
        public decimal pointValue
        {
            set { _pointvalue = value; }
            get { return _pointvalue; }
        }

        /// <summary>
        /// 客户ID
        /// </summary>
        public string custId
        {
            set { _custid = value; }
            get { return _custid; }
        }

        /// <summary>
        /// 客户编码
        /// </summary>
        public string custCode
        {
            set { _custcode = value; }
            get { return _custcode; }
        }

        /// <summary>
        /// 客户姓名
        /// </summary>
        public string custName
        {
            set { _custname = value; }
            get { return _custname; }
        }

        /// <summary>
        /// 积分类型 C:消费积分 P:活动积分
        /// </summary>
        public string pointType
        {
            set { _pointtype = value; }
            get { return _pointtype; }
        }

        /// <summary>
        /// 积分时间
        /// </summary>
        public string createdTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }

        /// <summary>
        /// vip卡号
        /// </summary>
        public string define1
        {
            set { _define1 = value; }
            get { return _define1; }
        }

        /// <summary>
        /// 会员种类
        /// </summary>
        public string define2
        {
            set { _define2 = value; }
            get { return _define2; }
        }

        /// <summary>
        /// Stored on its own, not derived from pointType; changing pointType leaves this name as it
        /// was.
        /// </summary>
        public string PointTypeName
        {
            get { return _pointtypename; }
            set { _pointtypename = value; }
        }

        /// <summary>
        /// Like PointTypeName, StoreName and storeSysCode are kept apart from storeId and storeCode
        /// and must be filled separately.
        /// </summary>
        public string StoreName
        {
            get { return _storename; }
            set { _storename = value; }
        }

        public string storeSysCode
        {
            get { return _storesyscode; }
            set { _storesyscode = value; }
        }

        #endregion Model
        /// <summary>
        /// 是否上传
        /// </summary>
        public int? isUpload { get; set; }

        /// <summary>
        /// Non-nullable, so it reads 0 until set, while isUpload above stays null until assigned.
        /// </summary>
        public decimal beforePointValue { get; set; }
    }


}

/*
 * Records one print of a sales document: the store, POS and sale it belongs to, the item name,
 * title, settings, template and content that were printed, who did it, plus spare define fields
 * and a remark. Each property is a string read and written through its own private field with no
 * checks or conversion, so null and empty values pass straight through.
 */
namespace DrasaRia.ItemManage.Entity
{
    public class PrintLog
    {
        /// <summary>
        /// No constructor or initializer sets any backing field, so every property reads null until
        /// a caller assigns it.
        /// </summary>
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _storeid;
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }
        private string _posid;
        /// <summary>
        /// POS机编码ID
        /// </summary>
        public string posId
        {
            get { return _posid; }
            set { _posid = value; }
        }
        /// <summary>
        /// salesId and the following salesNo both identify the sale, but they are stored
        /// independently and nothing here keeps them consistent.
        /// </summary>
        private string _salesid;
        /// <summary>
        /// 销售单ID
        /// </summary>
        public string salesId
        {
            get { return _salesid; }
            set { _salesid = value; }
        }
        private string _salesno;
        /// <summary>
        /// 销售单号
        /// </summary>
        public string salesNo
        {
            get { return _salesno; }
            set { _salesno = value; }
        }
        /// <summary>
        /// Sale time and date are separate strings; no format is parsed or enforced, so callers
        /// must agree on one.
        /// </summary>
        private string _salestime;
        /// <summary>
        /// 销售时间
        /// </summary>
        public string salesTime
        {
            get { return _salestime; }
            set { _salestime = value; }
        }
        private string _salesdate;
        /// <summary>
        /// 销售日期
        /// </summary>
        public string salesDate
        {
            get { return _salesdate; }
            set { _salesdate = value; }
        }
        private string _printitemname;
        /// <summary>
        /// 打印项目名称
        /// </summary>
        public string printItemName
        {
            get { return _printitemname; }
            set { _printitemname = value; }
        }
        private string _printtitle;
        /// <summary>
        /// 打印标题
        /// </summary>
        public string printTitle
        {
            get { return _printtitle; }
            set { _printtitle = value; }
        }
        /// <summary>
        /// Settings, template and rendered content are kept as raw strings; this class does not
        /// interpret or combine them.
        /// </summary>
        private string _printsetting;
        /// <summary>
        /// 打印参数设置
        /// </summary>
        public string printSetting
        {
            get { return _printsetting; }
            set { _printsetting = value; }
        }
        private string _printtemplate;
        /// <summary>
        /// 打印的模板
        /// </summary>
        public string printTemplate
        {
            get { return _printtemplate; }
            set { _printtemplate = value; }
        }
        private string _printsalescontent;
        /// <summary>
        /// 打印的销售单据内容
        /// </summary>
        public string printSalesContent
        {
            get { return _printsalescontent; }
            set { _printsalescontent = value; }
        }
        /// <summary>
        /// Stored as text only; no link to a staff record is enforced here.
        /// </summary>
        private string _operateby;
        /// <summary>
        /// 操作人
        /// </summary>
        public string operateBy
        {
            get { return _operateby; }
            set { _operateby = value; }
        }
        /// <summary>
        /// define1 to define3 have no fixed meaning in this class; what they hold is up to the code
        /// that fills them.
        /// </summary>
        private string _define1;
        /// <summary>
        /// 自定义1
        /// </summary>
        public string define1
        {
            get { return _define1; }
            set { _define1 = value; }
        }
        private string _define2;
        /// <summary>
        /// 自定义2
        /// </summary>
        public string define2
        {
            get { return _define2; }
            set { _define2 = value; }
        }
        private string _define3;
        /// <summary>
        /// 自定义3
        /// </summary>
        public string define3
        {
            get { return _define3; }
            set { _define3 = value; }
        }
        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}

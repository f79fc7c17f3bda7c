/*
 * Holds one extra code linked to an item: ItemId ties the record to its item, OtherCode carries
 * the alternative code, and the rest are store, delete, upload, audit and state values. Every
 * member is a direct get/set over its field or an auto-property, with no validation or defaults.
 */
namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 商品多条码
    /// </summary>
    public class ItemMultiCodeMaster
    {
        private string _id;
        private string _storeId;
        /// <summary>
        /// The only link to an item; nothing in the class checks that it is set.
        /// </summary>
        private string _itemid;
        private string _otherCode;
        /// <summary>
        /// Both flags are ints that read 0 on a new object; nothing here limits them to 0 or 1.
        /// </summary>
        private int _isdelete;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        /// <summary>
        /// Separate from IsDelete; setting one leaves the other as it was.
        /// </summary>
        private string _deletetime;
        private string _define1;
        private string _define2;
        /// <summary>
        /// 商品编码记录Id（MainId+LineNo）
        /// </summary>
        public string Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        public string StoreId
        {
            get { return this._storeId; }
            set { this._storeId = value; }
        }
        public string ItemId
        {
            get { return this._itemid; }
            set { this._itemid = value; }
        }
        public string OtherCode
        {
            get { return this._otherCode; }
            set { this._otherCode = value; }
        }
        public int IsDelete
        {
            get { return this._isdelete; }
            set { this._isdelete = value; }
        }
        public int IsUpload
        {
            get { return this._isupload; }
            set { this._isupload = value; }
        }
        public string CreatedTime
        {
            get { return this._createdtime; }
            set { this._createdtime = value; }
        }
        public string CreatedBy
        {
            get { return this._createdby; }
            set { this._createdby = value; }
        }
        public string LastUpdateTime
        {
            get { return this._lastupdatetime; }
            set { this._lastupdatetime = value; }
        }
        public string LastUpdateBy
        {
            get { return this._lastupdateby; }
            set { this._lastupdateby = value; }
        }
        public string Deletetime
        {
            get { return this._deletetime; }
            set { this._deletetime = value; }
        }
        public string Define1
        {
            get { return this._define1; }
            set { this._define1 = value; }
        }
        public string Define2
        {
            get { return this._define2; }
            set { this._define2 = value; }
        }
        /// <summary>
        /// 用于排序
        /// </summary>
        public int Linq { get; set; }
        /// <summary>
        /// 数据状态
        /// </summary>
        public DataState ObjectState { get; set; }
    }
}

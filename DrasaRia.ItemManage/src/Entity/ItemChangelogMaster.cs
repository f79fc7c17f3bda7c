namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One change-log row per item edit. changeType holds one of the names listed in the field
    /// comment as plain text, and nothing here checks it.
    /// </summary>
    public class ItemChangelogMaster
    {
        /// <summary>
        /// 主键
        /// </summary>
        private string _id;
        /// <summary>
        /// 门店ID
        /// </summary>
        private string _storeid;
        /// <summary>
        /// 商品code
        /// </summary>
        private string _itemcode;
        /// <summary>
        /// 商品Id
        /// </summary>
        private string _itemid;
        /// <summary>
        ///AddItem,
        ///BatchModifyItem,
        ///ChangeItemCategory,
        ///ChangeItemRetailPrice,
        ///BatchChangeSalesPrice,
        ///BatchChangeItemRetailPrice,
        ///BatchChangeCostPrice,
        ///RevokeItemQues,
        ///UpdateItem,
        ///UpdateSpecs,
        ///AddSpecsGroup,
        ///UpdateSpecsGroup,
        ///AddSpecs,
        ///DeleteSpecs,
        ///UpdateSpecsOptions,
        ///DeleteSpecsOptions,
        ///DelSpecs   
        /// UpdateItemRetailPrice,
        /// </summary>
        private string _changetype;
        /// <summary>
        /// 修改前内容
        /// </summary>
        private string _beforechange;
        /// <summary>
        /// 修改后内容
        /// </summary>
        private string _afterchange;
        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
        /// <summary>
        /// 变更人Id
        /// </summary>
        private string _lastupdateby;
        /// <summary>
        /// 变更人名称
        /// </summary>
        private string _lastupdatebyname;
        /// <summary>
        /// 是否删除
        /// </summary>
        private int _isdelete;
        /// <summary>
        /// 是否上传0:否，1：是
        /// </summary>
        private int _isupload;

        /// <summary>
        /// 主键
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }
        /// <summary>
        /// 商品code
        /// </summary>
        public string itemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }
        /// <summary>
        /// 商品Id
        /// </summary>
        public string itemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
        /// <summary>
        ///AddItem,
        ///BatchModifyItem,
        ///ChangeItemCategory,
        ///ChangeItemRetailPrice,
        ///BatchChangeSalesPrice,
        ///BatchChangeItemRetailPrice,
        ///BatchChangeCostPrice,
        ///RevokeItemQues,
        ///UpdateItem,
        ///UpdateSpecs,
        ///AddSpecsGroup,
        ///UpdateSpecsGroup,
        ///AddSpecs,
        ///DeleteSpecs,
        ///UpdateSpecsOptions,
        ///DeleteSpecsOptions,
        ///DelSpecs   
        /// UpdateItemRetailPrice,
        /// </summary>
        public string changeType
        {
            get { return _changetype; }
            set { _changetype = value; }
        }
        /// <summary>
        /// 修改前内容
        /// </summary>
        public string beforeChange
        {
            get { return _beforechange; }
            set { _beforechange = value; }
        }
        /// <summary>
        /// 修改后内容
        /// </summary>
        public string afterChange
        {
            get { return _afterchange; }
            set { _afterchange = value; }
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
        /// 变更人Id
        /// </summary>
        public string lastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        /// <summary>
        /// 变更人名称
        /// </summary>
        public string lastUpdateByName
        {
            get { return _lastupdatebyname; }
            set { _lastupdatebyname = value; }
        }
        /// <summary>
        /// 变更日期
        /// </summary>
        public string lastUpdateTime
        {
            // An auto-property with no backing field, unlike its neighbours. It is not touched by
            // any of the private fields above.
            get;
            set;
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        /// <summary>
        /// 是否上传0:否，1：是
        /// </summary>
        public int IsUpload
        {
            // Plain int, so it starts at 0 (not uploaded) on a new instance.
            get { return _isupload; }
            set { _isupload = value; }
        }
        /// <summary>
        /// 标记状态
        /// </summary>
        public DataState ObjectState
        {
            get;
            set;
        }
    }
    
}

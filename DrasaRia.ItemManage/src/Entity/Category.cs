/*
 * Item category record with display helpers. CategoryMaster stores a category's code, name, parent
 * id, sort orders and flags, and turns IsShowFront, IsOnlineShow and aiStatus into 是/否 labels on
 * each read. IsShowFront and IsOnlineShow start at 1 and aiStatus at "0", so a new object shows at
 * the front desk and online but is not AI-enabled until a caller changes these. AiItemCate is a
 * four-member record holding only an id, aiStatus and the last-update pair.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 商品分类
    /// </summary>
    [Serializable]
    public class CategoryMaster
    {
        #region Private Members

        private string _id;
        private string _storeId;
        private string _catecode;
        private string _catename;
        /// <summary>
        /// Holds the parent category's id. Nothing here checks that the parent exists or that the
        /// parent chain has no loops.
        /// </summary>
        private string _pid;
        private int _sortno;
        private int _issys;
        private int _isdelete;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        /// <summary>
        /// Backs OnlineSortNo, an order kept separate from SortNo. Both default to 0.
        /// </summary>
        private int _onlineSortNo;
        #endregion

        #region 属性
        /// <summary>
        /// 编号
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string StoreId
        {
            get { return _storeId; }
            set { _storeId = value; }
        }
        /// <summary>
        /// 编码
        /// </summary>
        public string CateCode
        {
            get { return _catecode; }
            set { _catecode = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string CateName
        {
            get { return _catename; }
            set { _catename = value; }
        }
        /// <summary>
        /// 父级ID
        /// </summary>
        public string PId
        {
            get { return _pid; }
            set { _pid = value; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        public int SortNo
        {
            get { return _sortno; }
            set { _sortno = value; }
        }
        /// <summary>
        /// 是否系统默认
        /// </summary>
        public int IsSys
        {
            get { return _issys; }
            set { _issys = value; }
        }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        /// <summary>
        /// 上传标记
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
        /// 最后修改时间
        /// </summary>
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        public int LineNo { set; get; }
        /// <summary>
        /// Initialised to 1 rather than left at 0, so IsShowFrontName reads 是 until the value is
        /// set to 0.
        /// </summary>
        private int _isShowfront=1;
        /// <summary>
        /// 是否显示在前台 1是 0否
        /// </summary>
        public int IsShowFront
        {
            get { return _isShowfront; }
            set { _isShowfront = value; }
        }
        /// <summary>
        /// Only exactly 1 gives 是; 0 or any other number, e.g. 2, gives 否.
        /// </summary>
        public string IsShowFrontName
        {
            get
            {
                if (this.IsShowFront==1)
                {
                    return "是";
                }
                return "否";
            }
        }
        /// <summary>
        /// Also starts at 1, so IsOnlineShowName reads 是 on a new object.
        /// </summary>
        private int _isOnlineShow = 1;
        /// <summary>
        /// 是否线上显示 1是 0否
        /// </summary>
        public int IsOnlineShow
        {
            get { return _isOnlineShow; }
            set { _isOnlineShow = value; }
        }
        public string IsOnlineShowName
        {
            get
            {
                if (this.IsOnlineShow == 1)
                {
                    return "是";
                }
                return "否";
            }
        }
        /// <summary>
        /// 线上排序
        /// </summary>
        public int OnlineSortNo
        {
            get { return _onlineSortNo; }
            set { _onlineSortNo = value; }
        }
        /// <summary>
        /// Starts as "0", so aiStatusName reads 否 on a new object.
        /// </summary>
        private string _aistatus = "0";
        /// <summary>
        /// AI_STATUS
        /// </summary>
        public string aiStatus
        {
            get { return _aistatus; }
            set { _aistatus = value; }
        }
        /// <summary>
        /// A string comparison: only "1" gives 是. Null, "0" or any other text gives 否, and a null
        /// value does not throw.
        /// </summary>
        public string aiStatusName
        {
            get
            {
                if (this.aiStatus == "1")
                {
                    return "是";
                }
                return "否";
            }
        }

        /// <summary>
        /// These auto-properties have no tie to the fields above. qty and price are decimals that
        /// default to 0.
        /// </summary>
        public string businessCode { set; get; }
        public string favoriteId { get; set; }
        public decimal qty { get; set; }
        public decimal price { get; set; }
        public string autoDisable { get; set; }
        #endregion

    }
    /// <summary>
    /// Carries only the id, AI status and last-update fields of a category.
    /// </summary>
    public class AiItemCate
    {
        public string id { set; get; }
        public string aiStatus { set; get; }
        public string lastUpdateBy { set; get; }
        public string lastUpdateTime { set; get; }
    }
}

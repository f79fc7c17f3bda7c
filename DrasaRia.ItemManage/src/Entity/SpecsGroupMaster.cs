/*
 * Carries one specification group record for a store: its id, specification type, name, remark,
 * delete and upload flags, and audit fields. Every public property only reads or writes its
 * private field, so nothing is validated or derived. isCheck and ObjectState are carried alongside
 * the stored columns, and ObjectState holds whatever DataState value a caller assigns.
 */
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    public class SpecsGroupMaster
    {
        #region 构造函数
        /// <summary>
        /// The constructor is empty, so every string starts null and IsDelete and IsUpload start at
        /// 0.
        /// </summary>
        public SpecsGroupMaster()
        { }
        #endregion

        #region 私有成员
        /// <summary>
        /// n_SpecsGroupMaster
        /// </summary>
        private string _id;
        private string _storeid;
        private string _specstype;
        private string _groupname;
        private string _remark;
        private int _isdelete;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        #endregion

        #region 公共属性
        /// <summary>
        /// 规格组ID
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string StoreId
        {
            set { _storeid = value; }
            get { return _storeid; }
        }

        /// <summary>
        /// 规格类型
        /// </summary>
        public string SpecsType
        {
            set { _specstype = value; }
            get { return _specstype; }
        }

        /// <summary>
        /// 规格组名称
        /// </summary>
        public string GroupName
        {
            set { _groupname = value; }
            get { return _groupname; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 删除标志
        /// </summary>
        public int IsDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        /// <summary>
        /// 上传标志
        /// </summary>
        public int IsUpload
        {
            set { _isupload = value; }
            get { return _isupload; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }
        /// <summary>
        /// 创建人员
        /// </summary>
        public string CreatedBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        /// <summary>
        /// 最后更新日期
        /// </summary>
        public string LastUpdateTime
        {
            set { _lastupdatetime = value; }
            get { return _lastupdatetime; }
        }
        /// <summary>
        /// 最后更新人员
        /// </summary>
        public string LastUpdateBy
        {
            set { _lastupdateby = value; }
            get { return _lastupdateby; }
        }
        /// <summary>
        /// An auto-property with no field in the private region above; it is false until set.
        /// </summary>
        public bool isCheck { set; get; }

        /// <summary>
        /// The backing field for ObjectState; it holds the default of DataState until assigned.
        /// </summary>
        private DataState _objectState;
        public DataState ObjectState
        {
            get { return _objectState; }
            set { _objectState = value; }
        }
        #endregion
    }
}

/*
 * Carries one row that ties a specification group, by SpecsGroupId, to a specification given both
 * as SpecsCode and as SpecsId, scoped to a store. The properties only pass values to and from
 * private fields, so keeping SpecsCode and SpecsId consistent is left to whoever fills the object.
 * ObjectState carries a DataState value beside the stored columns.
 */
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
	/// <summary>
	/// SpecsGroupRefMaster:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class SpecsGroupRefMaster
	{
		#region 构造函数
		/// <summary>
		/// The constructor is empty: strings start null, and IsDelete and IsUpload start at 0.
		/// </summary>
		public SpecsGroupRefMaster()
		{}
		#endregion

		#region 私有成员
		/// <summary>
		/// n_SpecsGroupRefMaster
		/// </summary>
		private string _id;
		private string _storeid;
		private string _specsgroupid;
		private string _specscode;
		private int _isdelete;
		private int _isupload;
		private string _createdtime;
		private string _createdby;
		private string _lastupdatetime;
		private string _lastupdateby;
        /// <summary>
        /// Declared after the audit fields, but it backs SpecsId in the same way the other fields
        /// back their properties.
        /// </summary>
        private string _specsId;
		#endregion

		#region 公共属性
        /// <summary>
        /// 规格组关联规格ID
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
		public string StoreId
		{
			set{ _storeid=value;}
			get{return _storeid;}
		}
        /// <summary>
        /// 规格组ID
        /// </summary>
        public string SpecsGroupId
        {
            set { _specsgroupid = value; }
            get { return _specsgroupid; }
        }
        /// <summary>
        /// 规格编码
        /// </summary>
        public string SpecsCode
        {
            set { _specscode = value; }
            get { return _specscode; }
        }
		/// <summary>
		/// 删除标志
		/// </summary>
		public int IsDelete
		{
			set{ _isdelete=value;}
			get{return _isdelete;}
		}
		/// <summary>
		/// 上传标志
		/// </summary>
		public int IsUpload
		{
			set{ _isupload=value;}
			get{return _isupload;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public string CreatedTime
		{
			set{ _createdtime=value;}
			get{return _createdtime;}
		}
		/// <summary>
		/// 创建人员
		/// </summary>
		public string CreatedBy
		{
			set{ _createdby=value;}
			get{return _createdby;}
		}
		/// <summary>
		/// 最后更新日期
		/// </summary>
		public string LastUpdateTime
		{
			set{ _lastupdatetime=value;}
			get{return _lastupdatetime;}
		}
		/// <summary>
		/// 最后更新人员
		/// </summary>
		public string LastUpdateBy
		{
			set{ _lastupdateby=value;}
			get{return _lastupdateby;}
		}
        /// <summary>
        /// 规格ID
        /// </summary>
        public string SpecsId
        {
            set { _specsId = value; }
            get { return _specsId; }
        }

        /// <summary>
        /// 对象状态
        /// </summary>	 
        private DataState _objectState;
        /// <summary>
        /// 对象状态
        /// </summary>
        public DataState ObjectState
        {
            // Returns whatever DataState was last assigned; nothing in this class sets it.
            get { return _objectState; }
            set { _objectState = value; }
        }
		#endregion
	}
}

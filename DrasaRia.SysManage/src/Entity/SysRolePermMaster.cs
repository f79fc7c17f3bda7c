/*
 * Grants one permission item under one menu to a role of a store, keyed by RoleId, MenuCode and
 * PermItemCode. The Model region holds these values with delete and upload flags and an
 * ObjectState. A separate region adds names and a main menu code next to them. All members are
 * plain pass-through properties.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 角色菜单功能点权限
    /// </summary>
    public class SysRolePermMaster
    {
        #region Model
        private string _id;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// StoreId is backed by _sellerid, as in SysRoleMaster.
        /// </summary>
        private string _sellerid;

        public string StoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }
        private string _roleid;

        public string RoleId
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private string _menucode;

        /// <summary>
        /// Nothing here checks that MenuCode and PermItemCode form a valid pair, or that
        /// MainMenuCode matches MenuCode.
        /// </summary>
        public string MenuCode
        {
            get { return _menucode; }
            set { _menucode = value; }
        }
        private string _permitemcode;

        public string PermItemCode
        {
            get { return _permitemcode; }
            set { _permitemcode = value; }
        }
        /// <summary>
        /// IsDelete and IsUpload are non-nullable ints, so a new instance starts with both at 0.
        /// </summary>
        private int _isdelete;

        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        private int _isupload;

        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        private string _createdtime;

        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        private string _createdby;

        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        /// <summary>
        /// 操作状态
        /// </summary>
        public DataState ObjectState { get; set; }
        #endregion

        #region:附加字段
        /// <summary>
        /// PermItemName and MenuName are display text set independently of the codes; changing a
        /// code does not update its name.
        /// </summary>
        private string _permItemName;
        /// <summary>
        /// 权限功能名称
        /// </summary>
        public string PermItemName
        {
            get { return _permItemName; }
            set { _permItemName = value; }
        }
        private string _menuName;
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string MenuName
        {
            get { return _menuName; }
            set { _menuName = value; }
        }

        private string _mainMenuCode;

        public string MainMenuCode
        {
            get { return _mainMenuCode; }
            set { _mainMenuCode = value; }
        }
        #endregion
    }
}

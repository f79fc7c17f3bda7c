/*
 * Holds one role of a store: id, store id and code, role code, name and type, audit strings, an
 * ObjectState and a LineNo value. Most members are pass-through properties. RoleTypeName is the
 * only derived, read-only one.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 角色表
    /// </summary>
    public class SysRoleMaster
    {
        private string _id;

        /// <summary>
        /// 主键Id
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// StoreId reads and writes _sellerid, so the field name and the property name differ.
        /// </summary>
        private string _sellerid;

        /// <summary>
        /// 门店Id
        /// </summary>
        public string StoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }
        private string _storecode;

        /// <summary>
        /// 门店号
        /// </summary>
        public string StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
        }
        private string _rolecode;

        /// <summary>
        /// 角色编码
        /// </summary>
        public string RoleCode
        {
            get { return _rolecode; }
            set { _rolecode = value; }
        }
        private string _rolename;

        /// <summary>
        /// 角色名称
        /// </summary>
        public string RoleName
        {
            get { return _rolename; }
            set { _rolename = value; }
        }
        /// <summary>
        /// RoleType is stored as given. RoleTypeName reads it on every get, so changing RoleType
        /// changes the label at once.
        /// </summary>
        private string _roletype;

        /// <summary>
        /// 角色类型
        /// </summary>
        public string RoleType
        {
            get { return _roletype; }
            set { _roletype = value; }
        }
        /// <summary>
        /// 角色类型名称
        /// </summary>
        public string RoleTypeName
        {
            // Only an exact, case-sensitive "C" yields the custom-role label. "c", null, empty or
            // any other code gives the system-role label; for example, RoleType "S" returns the
            // system-role text.
            get { return _roletype == "C" ? "自定义角色" : "系统角色"; }
        }
        /// <summary>
        /// 操作状态
        /// </summary>
        public DataState ObjectState { get; set; }

        /// <summary>
        /// Audit times are strings, so their format is set by whatever code assigns them.
        /// </summary>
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
        private string _lastupdatetime;

        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        private string _lastupdateby;
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        /// <summary>
        /// 新增所需(当前节点的最大值)
        /// </summary>
        public int LineNo { get; set; }

    }
}

/*
 * Passes role models to a private SysRoleDAL and returns the DBSQLCommand it builds for an insert
 * or update, adding no checks of its own.
 */
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 角色业务逻辑
    /// </summary>
    public class SysRoleBLL
    {
        private readonly SysRoleDAL dal = new SysRoleDAL();

        /// <summary>
        /// 新增角色命令
        /// </summary>
        public DBSQLCommand Add(SysRoleMaster model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新角色命令
        /// </summary>
        public DBSQLCommand Update(SysRoleMaster model)
        {
            return dal.Update(model);
        }
    }
}

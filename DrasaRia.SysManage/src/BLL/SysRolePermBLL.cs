/*
 * Forwards role-permission inserts, and deletes keyed by role id, to a private SysRolePermDAL and
 * returns its DBSQLCommand unchanged.
 */
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 角色功能权限业务逻辑
    /// </summary>
    public class SysRolePermBLL
    {
        private readonly SysRolePermDAL dal = new SysRolePermDAL();

        /// <summary>
        /// 新增角色功能权限命令
        /// </summary>
        public DBSQLCommand Add(SysRolePermMaster model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 删除角色全部功能权限命令
        /// </summary>
        public DBSQLCommand Delete(string roleId)
        {
            // Only a role id is passed, so the delete is not limited to a single permission row.
            return dal.Delete(roleId);
        }
    }
}

/*
 * Saves a role and its permission rows as one batch: SaveRolePerm asks SysRoleBLL and
 * SysRolePermBLL for SQL commands, collects them in order, and runs them in a single
 * ExecuteSqlTran call. The role's ObjectState chooses between insert-only handling and
 * update-and-replace handling. The role Id is copied onto each permission row before that row's
 * command is built.
 */
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System.Collections.Generic;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 角色功能权限组合对象插入取得逻辑类
    /// </summary>
    public class RolePermCommBLL
    {
        /// <summary>
        /// Shared instance handed out by GetInstance; it is created on the first request and reused
        /// afterwards.
        /// </summary>
        private static RolePermCommBLL instance;

        private readonly SysRoleBLL sysRoleBLL = new SysRoleBLL();

        private readonly SysRolePermBLL sysRolePermBLL = new SysRolePermBLL();

        private RolePermCommBLL()
        {
        }

        /// <summary>
        /// 单例模式的实现
        /// </summary>
        /// <returns>返回RolePermCommBLL</returns>
        public static RolePermCommBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new RolePermCommBLL();
            }

            return instance;
        }

        /// <summary>
        /// 插入角色功能权限
        /// </summary>
        /// <param name="rolePermCommMaster"></param>
        /// <returns></returns>
        public ResultModel<string> SaveRolePerm(RolePermCommMaster  rolePermCommMaster)
        {
            ResultModel<string> rstMdl = new ResultModel<string>();

            List<DBSQLCommand> lstDBCommod = new List<DBSQLCommand>();

            // If the state is neither Added nor Updated, no commands are queued, so the
            // transaction call gets an empty list and Data still carries the role Id.
            if (rolePermCommMaster.sysRoleMaster.ObjectState == DataState.Added)
            {
                // 角色
                lstDBCommod.Add(this.sysRoleBLL.Add(rolePermCommMaster.sysRoleMaster));

                // 角色功能权限
                foreach (SysRolePermMaster item in rolePermCommMaster.SysRolePermList)
                {
                    // The role Id must already be set on sysRoleMaster, because it is copied onto
                    // each permission row here and never generated.
                    item.RoleId = rolePermCommMaster.sysRoleMaster.Id;
                    lstDBCommod.Add(this.sysRolePermBLL.Add(item));
                }
            }
            else if (rolePermCommMaster.sysRoleMaster.ObjectState == DataState.Updated)
            {
                // 角色
                lstDBCommod.Add(this.sysRoleBLL.Update(rolePermCommMaster.sysRoleMaster));
                // 角色对应功能全部删除
                lstDBCommod.Add(this.sysRolePermBLL.Delete(rolePermCommMaster.sysRoleMaster.Id));

                // 角色功能权限
                foreach (SysRolePermMaster item in rolePermCommMaster.SysRolePermList)
                {
                    item.RoleId = rolePermCommMaster.sysRoleMaster.Id;
                    lstDBCommod.Add(this.sysRolePermBLL.Add(item));
                }
            }

            rstMdl.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstDBCommod);
            // The role Id is returned even when the transaction fails, so callers must check
            // IsSuccess.
            rstMdl.Data = rolePermCommMaster.sysRoleMaster.Id;
            return rstMdl;
        }
    }
}

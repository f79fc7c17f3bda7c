/*
 * Bundles one role with its permission rows; the list is null until assigned, so check it before
 * iterating.
 */
using System.Collections.Generic;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 角色及其功能权限组合对象
    /// </summary>
    public class RolePermCommMaster
    {
        public SysRoleMaster sysRoleMaster { get; set; }
        public List<SysRolePermMaster> SysRolePermList { get; set; }
    }
}

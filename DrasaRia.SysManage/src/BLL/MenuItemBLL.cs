/*
 * Loads menu rows through MenuItemDAL with an empty filter and converts the first table of the
 * returned DataSet into MenuItemMaster objects. The single instance is created on the first
 * GetInstance call.
 */
using System.Collections.Generic;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 菜单业务逻辑（后台菜单 FrmSys 按 POS_MenuItem 建立菜单）
    /// </summary>
    public class MenuItemBLL
    {
        private static MenuItemBLL instance;
        private readonly MenuItemDAL dal = new MenuItemDAL();

        public static MenuItemBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new MenuItemBLL();
            }
            return instance;
        }

        /// <summary>
        /// 全部启用的菜单
        /// </summary>
        public List<MenuItemMaster> GetAllModelList()
        {
            return dal.DataTableToList(dal.GetList(string.Empty, null).Tables[0]);
        }
    }
}

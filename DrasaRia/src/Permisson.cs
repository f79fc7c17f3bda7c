/*
 * Loads a staff member's role permissions and menus from the local SQLite database, answers
 * permission checks against a cached list, and picks a layout for a second display. PermFunction
 * and PermMenu run the same staff, role, permission and menu join and turn the rows into entity
 * lists through DataTableToList and DataTableToListMenu. GetPermFunction searches the static
 * RolePermList, which the caller must fill beforehand. Secondary and IsDoubleScreen read attached
 * displays through Screen.AllScreens, and Secondary also reloads the second-screen settings into
 * SysConfig.
 */
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.Common;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia
{
    public class Permisson
    {

        /// <summary>
        /// Cached permission rows that GetPermFunction searches; nothing in this class assigns it.
        /// </summary>
        public static List<SysRolePermMaster> RolePermList { get; set; }

        public static List<MenuItemMaster> MenuItemList { get; set; }

        /// <summary>
        /// Returns one row per distinct staff, menu and permission item for staffId, or an empty
        /// list when no table comes back. Only staff and staff-role links with IsDelete 0 count.
        /// The LEFT JOINs keep a role that has no permissions, and its menu and permission fields
        /// then come back as empty strings.
        /// </summary>
        public static List<SysRolePermMaster> PermFunction(string staffId)
        {
            List<SysRolePermMaster> m = new List<SysRolePermMaster>();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(@"SELECT * FROM (SELECT DISTINCT ST.Id,ST.StaffCode,pm.MenuCode,RP.PermItemCode,pm.MenuName FROM POS_Staff ST ");
            // DISTINCT runs in the inner query; the outer query then matches the parameter against
            // the staff Id column, not StaffCode.
            sbSql.Append(@" LEFT JOIN POS_StaffRole SR ON ST.Id=SR.StaffId LEFT JOIN POS_SysRolePerm RP ON SR.RoleId=RP.RoleId  LEFT JOIN POS_MenuItem pm  ON RP.MenuCode=pm.MenuCode Where ST.IsDelete=0 AND SR.IsDelete=0 ) Where Id=@staffId");
            SQLiteParameter[] prams = new SQLiteParameter[]{
                new SQLiteParameter("@staffId", DbType.String,50)};
            prams[0].Value = staffId;
            DataSet ds = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sbSql.ToString(), prams);
            if (ds != null && ds.Tables.Count > 0)
            {
                m = DataTableToList(ds.Tables[0]);
            }
            return m;
        }

        /// <summary>
        /// Same join as PermFunction, but it selects only staff Id and menu fields, so DISTINCT
        /// gives one row per reachable menu however many permission items point to it.
        /// </summary>
        public static List<MenuItemMaster> PermMenu(string staffId)
        {
            List<MenuItemMaster> m = new List<MenuItemMaster>();
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(@"SELECT * FROM (SELECT DISTINCT ST.Id,pm.MenuCode,pm.MenuName FROM POS_Staff ST ");
            sbSql.Append(@" LEFT JOIN POS_StaffRole SR ON ST.Id=SR.StaffId LEFT JOIN POS_SysRolePerm RP ON SR.RoleId=RP.RoleId  LEFT JOIN POS_MenuItem pm  ON RP.MenuCode=pm.MenuCode Where ST.IsDelete=0 AND SR.IsDelete=0 ) Where Id=@staffId");
            SQLiteParameter[] prams = new SQLiteParameter[]{
                new SQLiteParameter("@staffId", DbType.String,50)};
            prams[0].Value = staffId;
            DataSet ds = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sbSql.ToString(), prams);
            if (ds != null && ds.Tables.Count > 0)
            {
                m = DataTableToListMenu(ds.Tables[0]);
            }
            return m;
        }

        /// <summary>
        /// Precondition: RolePermList is set. Returns true when a cached row has this menu code and
        /// a PermItemCode equal to the enum member's name, so a member named Add matches the text
        /// Add. A null or empty menu code returns false without searching.
        /// </summary>
        public static bool GetPermFunction(string MenuCode, EnumPerm enumPerm)
        {
            List<SysRolePermMaster> m = new List<SysRolePermMaster>();
            if (!string.IsNullOrEmpty(MenuCode))
            {
                m = RolePermList.FindAll(delegate (SysRolePermMaster p)
                {
                    return p.MenuCode == MenuCode && p.PermItemCode == enumPerm.ToString();
                });

                if (m != null && m.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Copies only the columns the table has, so with PermFunction's query just Id, MenuCode,
        /// PermItemCode and MenuName are filled. Id then holds the staff Id, and StaffCode is
        /// dropped. Null cells become empty strings through ToString.
        /// </summary>
        public static List<SysRolePermMaster> DataTableToList(DataTable dt)
        {
            List<SysRolePermMaster> m = new List<SysRolePermMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    SysRolePermMaster t = new SysRolePermMaster();
                    if (dt.Columns.Contains("Id"))
                    {
                        t.Id = dr["Id"].ToString();
                    }
                    if (dt.Columns.Contains("StoreId"))
                    {
                        t.StoreId = dr["StoreId"].ToString();
                    }
                    if (dt.Columns.Contains("RoleId"))
                    {
                        t.RoleId = dr["RoleId"].ToString();
                    }

                    if (dt.Columns.Contains("MenuCode"))
                    {
                        t.MenuCode = dr["MenuCode"].ToString();
                    }


                    if (dt.Columns.Contains("PermItemCode"))
                    {
                        t.PermItemCode = dr["PermItemCode"].ToString();
                    }


                    if (dt.Columns.Contains("IsDelete"))
                    {
                        t.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }

                    if (dt.Columns.Contains("IsUpload"))
                    {
                        t.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    }

                    if (dt.Columns.Contains("CreatedTime"))
                    {
                        t.CreatedTime = dr["CreatedTime"].ToString();
                    }

                    if (dt.Columns.Contains("CreatedBy"))
                    {
                        t.CreatedBy = dr["CreatedBy"].ToString();
                    }

                    if (dt.Columns.Contains("PermItemName"))
                    {
                        t.PermItemName = dr["PermItemName"].ToString();
                    }

                    if (dt.Columns.Contains("MenuName"))
                    {
                        t.MenuName = dr["MenuName"].ToString();
                    }

                    if (dt.Columns.Contains("MainMenuCode"))
                    {
                        t.MainMenuCode = dr["MainMenuCode"].ToString();
                    }
                    

                    m.Add(t);
                }
            }
            return m;
        }

        /// <summary>
        /// Columns.Contains and the row indexer ignore case, so the Id column from PermMenu fills
        /// id with the staff Id.
        /// </summary>
        public static List<MenuItemMaster> DataTableToListMenu(DataTable dt)
        {
            List<MenuItemMaster> m = new List<MenuItemMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    MenuItemMaster t = new MenuItemMaster();
                    if (dt.Columns.Contains("id"))
                    {
                        t.id = dr["id"].ToString();
                    }
                    if (dt.Columns.Contains("MenuCode"))
                    {
                        t.MenuCode = dr["MenuCode"].ToString();
                    }
                    if (dt.Columns.Contains("MenuName"))
                    {
                        t.MenuName = dr["MenuName"].ToString();
                    }
                    if (dt.Columns.Contains("MainMenuCode"))
                    {
                        t.MainMenuCode = dr["MainMenuCode"].ToString();
                    }

                    if (dt.Columns.Contains("SortNo"))
                    {
                        t.SortNo = DataParse.GetInt(dr["SortNo"].ToString());
                    }


                    if (dt.Columns.Contains("MenuClass"))
                    {
                        t.MenuClass = dr["MenuClass"].ToString();
                    }
                    if (dt.Columns.Contains("MenuAssembly"))
                    {
                        t.MenuAssembly = dr["MenuAssembly"].ToString();
                    }

                    if (dt.Columns.Contains("Disabled"))
                    {
                        t.Disabled = DataParse.GetInt(dr["Disabled"].ToString());
                    }


                    m.Add(t);
                }
            }
            return m;
        }

        /// <summary>
        /// Returns Close unless the reloaded second-screen setting is on and more than one display
        /// is attached. The second entry of AllScreens then decides the layout: 800x1280, or any
        /// width up to 786, gives _800x1280, and any other size gives _1280x1024. For example,
        /// 768x1366 gives _800x1280 and 1920x1080 gives _1280x1024.
        /// </summary>
        public static ScreenType Secondary()
        {
            string sWidth = string.Empty;
            SysConfig.G_SecondScreenConfig = DrasaRia.SysManage.BLL.SecondaryScreenBLL.GetInstance().GetSecondaryScreenModel();
            if (SysConfig.G_SecondScreenConfig != null)
            {
                if (SysConfig.G_SecondScreenConfig.IsOenScreen)
                {
                    System.Windows.Forms.Screen[] sc;
                    sc = System.Windows.Forms.Screen.AllScreens;
                    if (sc.Length > 1)
                    {
                        sWidth = sc[1].Bounds.Width.ToString();
                        // && binds tighter than ||, so a width of 786 or less is enough on its
                        // own; the width text is parsed back with Convert.ToInt16.
                        if (sc[1].Bounds.Width == 800 && sc[1].Bounds.Height == 1280 || Convert.ToInt16(sWidth) <= 786)
                        {
                            return ScreenType._800x1280;
                        }
                        else
                        {
                            return ScreenType._1280x1024;
                        }
                    }
                }
            }
            return ScreenType.Close;
        }

        /// <summary>
        /// 判断是否开启双屏
        /// </summary>
        /// <returns></returns>
        public static bool IsDoubleScreen()
        {
            // Counts attached displays only; unlike Secondary, it ignores the second-screen
            // setting.
            bool blnDouble = false;
            System.Windows.Forms.Screen[] sc;
            sc = System.Windows.Forms.Screen.AllScreens;
            if (sc.Length > 1)
            {
                blnDouble = true;
            }
            return blnDouble;
        }
    }
}

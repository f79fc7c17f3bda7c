/*
 * Gives the program one lazily created instance for reading the account row and for updating its
 * password and store images. Both reads go through GetFirst. GetFirst asks the data layer for the
 * rows that match a condition, converts the first returned table into models, and keeps only the
 * first of them.
 */
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 云账号(POS_User)业务逻辑
    /// </summary>
    public class UserBLL
    {
        private static UserBLL instance;
        private readonly UserDAL dal = new UserDAL();

        private UserBLL()
        {
        }

        public static UserBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new UserBLL();
            }
            return instance;
        }

        private UserMaster GetFirst(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere, null);
            List<UserMaster> list = dal.DataTableToList(ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null);
            // An empty list gives null. With several rows, the first one in the order the query
            // returns them is used.
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 本机的账号; 没有时返回 null.
        /// </summary>
        public UserMaster GetModel()
        {
            return GetFirst(null);
        }

        /// <summary>
        /// 未解除绑定的账号: 解绑(ClearYunStoreInfo)把 isDelete 置为 '1'.
        /// </summary>
        public UserMaster GetModelActive()
        {
            // The condition is passed on as written. Because of ifnull, a row whose isDelete is
            // null counts as '0' and is treated as active.
            return GetFirst(" AND ifnull(isDelete,'0')<>'1' ");
        }

        public bool UpdatePass(string strUserName, string strPassword)
        {
            return dal.UpdatePass(strUserName, strPassword);
        }

        public bool UpdateStoreImg(string LoginImg, string LogoImg, string UserName)
        {
            return dal.UpdateStoreImg(LoginImg, LogoImg, UserName);
        }
    }
}

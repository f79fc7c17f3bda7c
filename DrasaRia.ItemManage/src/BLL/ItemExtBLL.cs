/*
 * Lazily creates one shared object that wraps an ItemExtDAL and passes item-extension requests to
 * it. Add and GetRecordCount forward their arguments unchanged. GetItemExt and GetItemExtList
 * build an " and Id..." filter with bound SQLite parameters, call dal.GetItemExt, and turn the
 * first returned table into entities with DataTableToList. Both lookups return null when no
 * DataSet, no table or no rows come back.
 */
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Data.Common;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.ResultModel;
using System;
namespace DrasaRia.ItemManage.BLL
{
    public class ItemExtBLL
    {

        /// <summary>
        /// Set on the first getInstance call and reused afterwards; the private constructor leaves
        /// getInstance as the only way to get an instance.
        /// </summary>
        private static ItemExtBLL instance;
        private readonly DrasaRia.ItemManage.DAL.ItemExtDAL dal = new DrasaRia.ItemManage.DAL.ItemExtDAL();

        private ItemExtBLL()
        { 

        }
        /// <summary>
        /// 获取方法
        /// </summary>
        /// <returns></returns>
        public static ItemExtBLL getInstance()
        {
               
               if (instance == null)
               {
                   instance = new ItemExtBLL();
               }
               return instance; 
        }

        public DBSQLCommand Add(DrasaRia.ItemManage.Entity.ItemExtMaster model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 根据id查询记录数
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetRecordCount(string id)
        {
            return dal.GetRecordCount(id);
        }

        public DrasaRia.ItemManage.Entity.ItemExtMaster GetItemExt(string Itemid)
        {
            string strWhere = string.Empty;
           SQLiteParameter[] parameters = null;

            strWhere = " and Id=@Itemid";
            parameters = new SQLiteParameter[]{
				new SQLiteParameter("@Itemid", DbType.String,50)};
            // The id goes through Utils.ReplaceSQLiteCharacters before it is bound as the
            // parameter value.
            parameters[0].Value = Utils.ReplaceSQLiteCharacters(Itemid);
            DataSet ds = dal.GetItemExt(strWhere, parameters);
            if (ds != null &&ds.Tables.Count>0)
            {
                List<DrasaRia.ItemManage.Entity.ItemExtMaster> ls = dal.DataTableToList(ds.Tables[0]);
                if (ls!=null&&ls.Count>0)
	            {
                    // Only the first converted row is returned, so any further rows with the same
                    // Id are ignored.
                    return ls[0];
	            }
                return null;

            }
            return null;
        }

        public List<DrasaRia.ItemManage.Entity.ItemExtMaster> GetItemExtList(string strId)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameters = null;

            // Example: "a, b" splits into "a" and " b", which are trimmed and bound as @Itemid0
            // and @Itemid1, giving " and Id in(@Itemid0,@Itemid1)". An empty strId still yields
            // one parameter with an empty value, and a null strId throws at Split.
            string[] ids = strId.Split(',');
            string[] names = new string[ids.Length];
            parameters = new SQLiteParameter[ids.Length];
            // Each comma-separated id in strId is bound as its own parameter value.
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@Itemid" + i;
                parameters[i] = new SQLiteParameter(names[i], DbType.String, 50);
                parameters[i].Value = Utils.ReplaceSQLiteCharacters(ids[i].Trim());
            }
            strWhere = " and Id in(" + string.Join(",", names) + ")";
            DataSet ds = dal.GetItemExt(strWhere, parameters);
            if (ds != null && ds.Tables.Count > 0)
            {
                List<DrasaRia.ItemManage.Entity.ItemExtMaster> ls = dal.DataTableToList(ds.Tables[0]);
                if (ls != null && ls.Count > 0)
                {
                    return ls;
                }
                // No matches give null, not an empty list, so callers must check for null.
                return null;

            }
            return null;
        }
    }
}

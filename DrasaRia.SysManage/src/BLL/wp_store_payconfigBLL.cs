/*
 * Wraps one wp_store_payconfigDAL behind a single lazily created instance and turns its DataSet
 * results into lists of wp_store_payconfigMaster rows, mostly payment configurations found by
 * store id and an optional pay type. Lookups build SQLiteParameter arrays whose names match the
 * condition fragments passed to the DAL, each starting with AND as the GetList comment requires.
 * GetModel, GetModelExend and GetCustFaceModel return null rather than an empty list when nothing
 * matches. GetSWwhiteList reads process names through the same DAL and falls back to a fixed list
 * when none are found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using Newtonsoft.Json;
using DrasaRia.ResultModel;
using DrasaRia.Common;
using Newtonsoft.Json.Linq;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 支付配置信息
    /// </summary>
    public class wp_store_payconfigBLL
    {
        /// <summary>
        /// Stays null until GetInstance is first called.
        /// </summary>
        private static wp_store_payconfigBLL instance;

        /// <summary>
        /// Each instance owns one DAL object, so every caller of GetInstance shares it.
        /// </summary>
        readonly wp_store_payconfigDAL dal = new wp_store_payconfigDAL();

        private wp_store_payconfigBLL()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards; the
        /// private constructor leaves this as the only way to get one.
        /// </summary>
        public static wp_store_payconfigBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new wp_store_payconfigBLL();
            }
            return instance;
        }

        /// <summary>
        /// 新增
        /// </summary>
        public ResultModel<string> Add(wp_store_payconfigMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            // Only IsSuccess is set from the DAL's boolean; nothing else on the result is filled
            // in here.
            bool value = dal.Add(model);
            result.IsSuccess = value;

            return result;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public ResultModel<string> Update(wp_store_payconfigMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            bool value = dal.Update(model);
            result.IsSuccess = value;

            return result;
        }

        /// <summary>
        ///根据支付类型获得支付配置信息
        /// </summary>
        public List<wp_store_payconfigMaster> GetModel(string storeId, string payType)
        {
            // The store-id parameter is built first because both branches below reuse it.
            var parameter = new SQLiteParameter[]
                {
                   new SQLiteParameter("@storeId",DbType.String,50)
                };
            parameter[0].Value = storeId;
            DataSet ds = null;
            // A null or empty payType widens the query to every pay type of the store: payType ""
            // gives only " AND storeId=@storeId".
            if (!string.IsNullOrEmpty(payType))
            {
                var strWhere = " AND storeId=@storeId AND payType=@payType";
                var payParameter = new SQLiteParameter("@payType", DbType.String, 50);
                payParameter.Value = payType;
                // The array must carry a parameter for each placeholder in strWhere, here both
                // @storeId and @payType.
                ds = dal.GetList(strWhere, new SQLiteParameter[] { parameter[0], payParameter });
            }
            else
            {
                ds = dal.GetList(" AND storeId=@storeId", parameter);
            }
            List<wp_store_payconfigMaster> model = null;
            // A missing DataSet or a table with no rows yields null rather than an empty list, so
            // callers must check for null.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                model = dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    return model;
                }
                else return null;
            }
            else return null;
        }

        /// <summary>
        ///根据支付类型获得支付配置信息
        /// </summary>
        public List<wp_store_payconfigMaster> GetModelExend(string storeId, string payType)
        {
            // Follows the same flow as GetModel, but the rows come from the DAL's GetListExend
            // query instead of GetList.
            var parameter = new SQLiteParameter[]
                {
                   new SQLiteParameter("@storeId",DbType.String,50)
                };
            parameter[0].Value = storeId;
            DataSet ds = null;
            if (!string.IsNullOrEmpty(payType))
            {
                var strWhere = " AND storeId=@storeId AND payType=@payType";
                var payParameter = new SQLiteParameter("@payType", DbType.String, 50);
                payParameter.Value = payType;
                ds = dal.GetListExend(strWhere, new SQLiteParameter[] { parameter[0], payParameter });
            }
            else
            {
                ds = dal.GetListExend(" AND storeId=@storeId ", parameter);
            }
            List<wp_store_payconfigMaster> model = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                model = dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    return model;
                }
                else return null;
            }
            else return null;
        }

        /// <summary>
        /// 根据支付类型获得多个商户配置信息
        /// </summary>
        public List<wp_store_payconfigMaster> GetCustFaceModel(string payType)
        {
            // Filters on payType alone with no store condition, so matching rows for every store
            // are returned.
            var parameter = new SQLiteParameter[]
                {
                   new SQLiteParameter("@payType",DbType.String,50)
                };
            parameter[0].Value = payType;
            DataSet ds = null;
            var strWhere = " AND payType=@payType";
            ds = dal.GetCustFaceList(strWhere, parameter);
            List<wp_store_payconfigMaster> model = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                model = dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    return model;
                }
                else return null;
            }
            else return null;
        }

        /// <summary>
        /// 获得表所有字段信息
        /// </summary>
        /// <param name="strWhere">条件，需要用and 打头</param>
        /// <param name="parameter">参数</param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// 根据一定的规则获取根据一定的规则获取【户名模型】集合
        /// </summary>
        /// <param name="strWhere">条件，需要用and 打头</param>
        /// <param name="parameter">参数</param>
        /// <returns></returns>
        public List<wp_store_payconfigMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns the DAL's conversion of the first table as is, without the null-on-empty
            // rule that GetModel applies.
            DataSet _ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(_ds.Tables[0]);
        }

        /// <summary>
        /// 根据一定的规则分页获取【户名模型】集合
        /// </summary>
        /// <param name="strWhere">条件，需要用and 打头</param>
        /// <param name="parameter">参数</param>
        /// <param name="pageSize">页容量</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public List<wp_store_payconfigMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet _ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Goes through this class's DataTableToList, so a page with no rows gives an empty
            // list.
            return DataTableToList(_ds.Tables[0]);
        }

        /// <summary>
        /// 将一个DataTable【填充到模型】集合
        /// </summary>
        /// <param name="dt">数据集</param>
        /// <returns>List<wp_store_payconfigMaster></returns>
        public List<wp_store_payconfigMaster> DataTableToList(DataTable dt)
        {
            // Starting from an empty list means a null or row-less table returns an empty list;
            // only tables with rows reach the DAL conversion.
            List<wp_store_payconfigMaster> modelList = new List<wp_store_payconfigMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }


        /// <summary>
        /// Returns lower-cased process names from the DAL's table, or a fixed fallback list when
        /// the DataSet has no rows or converts to no entries.
        /// </summary>
        public string[] GetSWwhiteList()
        {
            DataSet ds;
            ds = dal.GetListSWwhiteList();

            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                List<wp_SWwhiteListMaster> result = dal.DataTableToListSW(ds.Tables[0]);
                if (result != null && result.Count > 0)
                {
                    // Each processname is lower-cased, e.g. "WeChat" becomes "wechat", so input
                    // compared against this array must also be lower case.
                    return result.Select(SW => SW.processname.ToLower().ToString()).ToArray();
                }
                else
                {
                    // Used when rows exist but convert to no entries; it matches the list in the
                    // else branch below, so both need the same edits.
                    string[] sw = new string[] { "drasaria", "devenv", "qq", "softkeyboard", "softkeyboardtsf", "wechat", "sfscaleplugin", "catacard", "yutooai", "explorer" ,"todesk"};
                    return sw;

                }

            }
            else
            {
                // Same fallback, for a missing DataSet or an empty table.
                string[] sw = new string[] { "drasaria", "devenv", "qq", "softkeyboard", "softkeyboardtsf", "wechat", "sfscaleplugin", "catacard", "yutooai",  "explorer","todesk"};
                return sw;

            }
        }
    }
}

/*
 * Wraps StockAdjItemDAL for adjustment lines behind a private constructor and a lazily created
 * shared instance. Add, Update, Delete and DeleteStockAdjItem hand back DBSQLCommand objects for a
 * caller to execute. The read methods run an "and"-prefixed where fragment with SQLiteParameter
 * values and map the rows to StockAdjItemMaster. GetStockAdjItem loads all lines of one adjustment
 * and forwards its qtynumber values to the DAL mapper.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.DAL;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.Common;

namespace DrasaRia.StockManage.BLL
{
    public class StockAdjItemBLL
    {
        private static StockAdjItemBLL instance;
        private readonly StockAdjItemDAL dal = new StockAdjItemDAL();

        private StockAdjItemBLL()
        {

        }

        public static StockAdjItemBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new StockAdjItemBLL();
            }
            return instance;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(StockAdjItemMaster model)
        {
            // Returns the insert command unexecuted; the adjustment save logic batches such
            // commands into one transaction.
            return dal.Add(model);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(StockAdjItemMaster model)
        {
            return dal.Update(model);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string id)
        {

            return dal.Delete(id);
        }
        /// <summary>
        /// Takes the adjustment header id, not a line id, and returns the DAL command built for it.
        /// </summary>
        public DBSQLCommand DeleteStockAdjItem(string StockAdjId)
        {
            return dal.DeleteStockAdjItem(StockAdjId);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public StockAdjItemMaster GetModel(string id)
        {
            // Looks up one line by its id, using a size-50 string parameter.
            SQLiteParameter[] parameter = {
					new SQLiteParameter("@Id", DbType.String,50)         
              };
            parameter[0].Value = id;


            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<StockAdjItemMaster> modelList = null;
            // Null comes back for a null DataSet, a rowless first table or an empty mapping;
            // otherwise the first mapped line.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                modelList = dal.DataTableToList(ds.Tables[0]);

                if (modelList != null && modelList.Count > 0)
                {
                    return modelList[0];
                }
                else
                {

                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        /// <summary>
        /// 获得总行数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {

            return dal.GetRecordCount(strWhere, parameter);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<StockAdjItemMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // Maps the table directly, without the empty-table guard in DataTableToList.
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<StockAdjItemMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }


        public List<StockAdjItemMaster> DataTableToList(DataTable dt)
        {
            // A null or rowless table yields an empty list, never null.
            List<StockAdjItemMaster> modelList = new List<StockAdjItemMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }

        /// <summary>
        /// qtynumber is a params array, so callers may pass no values at all; whatever is given
        /// goes unchanged to the DAL's DataTableToList overload.
        /// </summary>
        public List<StockAdjItemMaster> GetStockAdjItem(string StockID, params int[] qtynumber)
        {

            SQLiteParameter[] parameter = {
					new SQLiteParameter("@StockID", DbType.String,50)         
              };
            parameter[0].Value = StockID;


            // Filters on StockAdjId, so every line of that adjustment is returned.
            DataSet ds = dal.GetStockAdjItem(" and StockAdjId=@StockID", parameter);

            return dal.DataTableToList(ds.Tables[0], qtynumber);

        }



    }
}

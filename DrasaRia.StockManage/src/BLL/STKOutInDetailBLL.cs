/*
 * Wraps STKOutInDetailDAL for the detail lines of stock in/out documents. Add, Update and Delete
 * return DBSQLCommand objects, which STKOutInCommBLL collects and runs in a single transaction
 * with the header and ledger commands. The read methods bind single lookup values as SQLite
 * parameters and map the DAL's tables to STKOutInDetailMaster lists.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.DAL;
using DrasaRia.TData;

namespace DrasaRia.StockManage.BLL
{
    public class STKOutInDetailBLL
    {
        private readonly STKOutInDetailDAL dal = new STKOutInDetailDAL();
        public STKOutInDetailBLL() { }
        /// <summary>
        /// Set on the first GetInstance call; the public constructor and public field let other
        /// instances exist alongside it.
        /// </summary>
        public static STKOutInDetailBLL instance;
        public static STKOutInDetailBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new STKOutInDetailBLL();
            }
            return instance;
        }

        #region 公共方法

        #region Add
        public DBSQLCommand Add(STKOutInDetailMaster model)
        {
            return dal.Add(model);
        }
        #endregion

        #region Update
        public DBSQLCommand Update(STKOutInDetailMaster model)
        {
            return dal.Update(model);
        }
        #endregion

        #region Delete
        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }
        #endregion

        /// <summary>
        /// Deletes all lines of a document by its OutInCode rather than by line Id; DeleteSTKOutIn
        /// pairs it with the header delete.
        /// </summary>
        public DBSQLCommand DeleteOutInDet(string OutInCode)
        {
            return dal.DeleteOutInDet(OutInCode);
        }
        #region GetModel
        /// <summary>
        /// Returns null when nothing matches the Id, otherwise the first mapped line.
        /// </summary>
        public STKOutInDetailMaster GetModel(string Id)
        {
            SQLiteParameter[] STKOutIns = { new SQLiteParameter("@Id", DbType.String, 50) };
            STKOutIns[0].Value = Id;
            DataSet ds = dal.GetList(" AND Id=@Id", STKOutIns);
            List<STKOutInDetailMaster> STKOutInList = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                STKOutInList = dal.DataTableToList(ds.Tables[0]);
                if (STKOutInList != null && STKOutInList.Count > 0)
                {
                    return STKOutInList[0];
                }
                return null;
            }
            return null;
        }
        #endregion

        #region GetList
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        #endregion

        #region GetRecordCount
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }
        #endregion

        #region GetModelList
        /// <summary>
        /// Maps the table without the empty-table check that DataTableToList below applies.
        /// </summary>
        public List<STKOutInDetailMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
        #endregion

        #region GetListByPage
        /// <summary>
        ///  分页条件查询
        /// </summary>

        /// <returns></returns>
        public List<STKOutInDetailMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }
        #endregion

        #region DataTableToList
        /// <summary>
        /// Always returns a list: an empty one for a null table or a table with no rows.
        /// </summary>
        public List<STKOutInDetailMaster> DataTableToList(DataTable dt)
        {
            List<STKOutInDetailMaster> modelList = new List<STKOutInDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }

        #endregion
        #endregion

        #region 订单明细获取
        /// <summary>
        /// 订单明细获取
        /// </summary>
        /// <param name="StkID"></param>
        /// <param name="qtynumber"></param>
        /// <returns></returns>
        public List<STKOutInDetailMaster> GetSTKOutInItem(string StkID, params int[] qtynumber)
        {
            SQLiteParameter[] STKOutIns ={
                    new SQLiteParameter("@StkID", DbType.String, 50),
            };//定义参数
            STKOutIns[0].Value = StkID;


            DataSet ds = dal.GetSTKOutInItem(" and STKOutInId=@StkID", STKOutIns);//查询订单明细


            return dal.DataTableToList(ds.Tables[0], qtynumber);
        }
        #endregion
    }
}

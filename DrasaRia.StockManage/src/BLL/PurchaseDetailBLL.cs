/*
 * Thin layer over PurchaseDetailDAL for purchase detail rows. Add, update and delete methods
 * return DBSQLCommand objects for callers to batch and run, as PurchaseCommBLL does. Queries wrap
 * the DAL's DataSet results, pass SQLite parameters and clauses starting with "AND", and turn rows
 * into PurchaseDetailMaster lists.
 */
using System;
using System.Data;
using System.Collections.Generic;

using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.DAL;
using DrasaRia.TData;
using System.Data.SQLite;

namespace DrasaRia.StockManage.BLL
{
    /// <summary>
    /// 收货订单详情表
    /// </summary>
    public class PurchaseDetailBLL
    {
        /// <summary>
        /// Shared instance built on first GetInstance call. The constructor is public too, so other
        /// instances can still be created with new.
        /// </summary>
        private static PurchaseDetailBLL instance;

        public PurchaseDetailBLL() { }

        /// <summary>
        /// Each PurchaseDetailBLL instance owns its own DAL object.
        /// </summary>
        private readonly PurchaseDetailDAL dal = new PurchaseDetailDAL();

        public static PurchaseDetailBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PurchaseDetailBLL();
            }

            return instance;
        }

        #region  BasicMethod

        #region 增删改

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(DrasaRia.StockManage.Entity.PurchaseDetailMaster model)
        {
            // Returns the insert command without running it. The caller must put it in a batch for
            // execution.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(DrasaRia.StockManage.Entity.PurchaseDetailMaster model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand UpdateS(DrasaRia.StockManage.Entity.PurchaseDetailMaster model)
        {
            return dal.UpdateS(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {

            // Delete removes by row Id, DeleteOne is called with a header Id when saving with
            // TransId, and DeletePurchase removes by PurchaseCode.
            return dal.Delete(Id);
        }



        public DBSQLCommand DeleteOne(string Id)
        {

            return dal.DeleteOne(Id);
        }

        public DBSQLCommand DeletePurchase(string PurchaseCode)
        {
            return dal.DeletePurchase(PurchaseCode);


        }


        #endregion

        #region 查询

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DrasaRia.StockManage.Entity.PurchaseDetailMaster GetModel(string Id)
        {
            // Id is bound as a 50-character string parameter instead of being written into the SQL
            // text.
            SQLiteParameter[] parameter = new SQLiteParameter[] {
					new SQLiteParameter("@Id",DbType.String,50)			};
            parameter[0].Value = Id;

            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<PurchaseDetailMaster> dataList = null;
            // Returns null when there is no DataSet, no rows, or no converted rows; otherwise it
            // returns the first row only.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                dataList = dal.DataTableToList(ds.Tables[0]);
                if (dataList != null && dataList.Count > 0)
                {
                    return dataList[0];
                }

                return null;
            }
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DrasaRia.StockManage.Entity.PurchaseDetailMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // Converts whatever table the DAL returns without the row check that the local
            // DataTableToList applies.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<DrasaRia.StockManage.Entity.PurchaseDetailMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Goes through the local converter, so an empty page gives an empty list instead of
            // null.
            return DataTableToList(ds.Tables[0]);
        }


        public List<DrasaRia.StockManage.Entity.PurchaseDetailMaster> DataTableToList(DataTable dt)
        {
            List<DrasaRia.StockManage.Entity.PurchaseDetailMaster> modelList = new List<PurchaseDetailMaster>();
            // A null table or one with no rows gives an empty list, and the DAL converter is
            // skipped.
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }

            return modelList;
        }

        /// <summary>
        /// Looks up the lines of one purchase by PurchaseId. Any qtynumber values are passed
        /// unchanged to the DAL converter.
        /// </summary>
        public List<PurchaseDetailMaster> GetPurchaseItem(string PurchaseId, params int[] qtynumber)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[] {
					new SQLiteParameter("@PurchaseId",DbType.String,50)			};
            parameter[0].Value = PurchaseId;

            DataSet ds = dal.GetPurchaseItem(" and PurchaseId=@PurchaseId", parameter);
            return dal.DataTableToList(ds.Tables[0], qtynumber);
        }

        #endregion



        #endregion  BasicMethod
    }
}

/*
 * Business layer for the stock ledger of in and out movements and the reports drawn from it, built
 * on StockLedgerDAL. The insert methods return DBSQLCommand objects for the caller to run, with a
 * flag telling the DAL whether to change the stock quantity as well. UpStockByLedger returns the
 * commands that bring stock into line with a batch of ledger rows. GetList and GetProfitList build
 * an AND-prefixed WHERE fragment with SQLite parameters from optional filters. Each then gets a
 * total count, fetches a totals table only when the requested page reaches the end of the data,
 * loads one page and hands the result to Utils.SetCountRow.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.ItemManage.BLL
{
    public class StockLedgerBLL
    {
        /// <summary>
        /// This field is set lazily by GetInstance. The constructor is public as well, so
        /// separately created instances, each with its own dal, can also exist.
        /// </summary>
        public static StockLedgerBLL instance;
        private readonly StockLedgerDAL dal = new StockLedgerDAL();
        public StockLedgerBLL() { }
        public static StockLedgerBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new StockLedgerBLL();
            }
            return instance;
        }
        /// <summary>
        /// 出入库表插入
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(StockLedgerMaster model)
        {
            // This does the same as AddStockOne: both pass true as the InsertStock flag.
            return dal.Add(model, true);
        }
        /// <summary>
        /// 出入库表插入(单条插入时修改库存 一次修改一条)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand AddStockOne(StockLedgerMaster model)
        {
            return dal.Add(model, true);
        }
        /// <summary>
        /// 出入库表插入(批量插入时不会修改库存，需调用UpStockByLedger接口批量同步)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(StockLedgerMaster model, bool InsertStock)
        {
            // InsertStock is passed unchanged to dal.Add; the one-argument Add is this call with
            // true.
            return dal.Add(model, InsertStock);
        }
        /// <summary>
        /// 出入库退货表插入(单条插入时修改库存 一次修改一条)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand AddReturn(StockLedgerMaster model, bool InsertStock)
        {
            // This goes to the DAL's AddReturn instead of Add, with the same InsertStock flag.
            return dal.AddReturn(model, InsertStock);
        }
        public bool Delete(string Id)
        {
            // Unlike the insert methods, this returns the DAL's bool rather than a DBSQLCommand,
            // so it cannot be added to a caller's command list.
            return dal.Delete(Id);
        }

        public StockLedgerMaster GetModel(string Id)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;
            // Only the first converted row is returned, and the method returns null when no row
            // has this Id.
            DataSet ds = dal.GetList(" AND Id=@Id", parameters);
            List<StockLedgerMaster> modelList = null;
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
            return null;
        }




        #region  BasicMethod
        /// <summary>
        /// 出入库表查询
        /// </summary>
        public ResultModel<DataSet> GetList(string item, string transNo, string startTime, string endTime, string TransType, int pageSize, int pageIndex, string VendorId)
        {
            ResultModel<DataSet> res = new ResultModel<DataSet>();
            StringBuilder strWhere = new StringBuilder();
            List<SQLiteParameter> paramLis = new List<SQLiteParameter>();
            // Each filter is appended only when its argument is non-empty. The item text is
            // matched through one parameter against item code, name, PYCode and SelfNum.
            if (!String.IsNullOrEmpty(item))
            {
                strWhere.Append(" AND (A.ItemCode Like @item OR B.ItemName Like @item OR B.PYCode Like @item OR B.SelfNum Like @item) ");
                paramLis.Add(new SQLiteParameter("@item", "%" + Utils.ReplaceSQLiteCharacters(item) + "%"));
            }
            if (!String.IsNullOrEmpty(transNo))
            {
                strWhere.Append(" AND A.transNo Like @transNo ");
                paramLis.Add(new SQLiteParameter("@transNo", "%" + Utils.ReplaceSQLiteCharacters(transNo) + "%"));
            }
            if (!String.IsNullOrEmpty(TransType))
            {
                strWhere.Append(" AND A.TransType = @TransType ");
                paramLis.Add(new SQLiteParameter("@TransType", TransType));
            }
            if (!String.IsNullOrEmpty(VendorId))
            {
                strWhere.Append(" AND V.Id = @VendorId ");
                paramLis.Add(new SQLiteParameter("@VendorId", VendorId));
            }
            if (!String.IsNullOrEmpty(startTime))
            {
                // No date() is applied here, unlike in GetProfitList. Both bounds are compared
                // with transDate as stored, and both are inclusive.
                strWhere.Append(" AND A.transDate >= @startTime ");
                paramLis.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!String.IsNullOrEmpty(endTime))
            {
                strWhere.Append(" AND A.transDate <= @endTime ");
                paramLis.Add(new SQLiteParameter("@endTime", endTime));
            }
            // The count is taken on the bare filter, before the ORDER BY and LIMIT text is
            // appended below.
            res.TTLCount = dal.GetLedgeCount(strWhere.ToString(), paramLis.ToArray());
            DataTable totalDt = null;
            // The totals table is loaded only when the requested page reaches or passes the last
            // record and is not the first page. Example: with pageSize 20 and TTLCount 45,
            // pageIndex 3 gives 60 >= 45, so totals are fetched; pageIndex 2 gives 40 < 45, so
            // totalDt stays null.
            if((pageSize*pageIndex) >= res.TTLCount && pageIndex > 1)
            {
                totalDt = dal.GetTTLCountDT(strWhere.ToString(), paramLis.ToArray());
            }
            // Paging is written into the SQL text, with pageIndex counting from 1: pageSize 20 and
            // pageIndex 3 give "limit 20 offset 40". Rows come newest TransTime first, then newest
            // createdTime.
            strWhere.Append(" order by TransTime desc,createdTime desc "+string.Format("limit {0} offset {1} ", pageSize , (pageIndex - 1) * pageSize)+"");
            res.Data = dal.GetLedgerList(strWhere.ToString(), paramLis.ToArray());
            // SetCountRow receives the paging values, the loaded page table, the totals table
            // (which may be null) and the column names TransNo and Qty.
            Utils.SetCountRow(pageSize, pageIndex, res.TTLCount, res.Data.Tables[0], totalDt,"TransNo", "Qty");
            res.IsSuccess = true;
            return res;
        }
        /// <summary>
        /// P利润统计
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetProfitList(string nameOrCode, string startTime, string endTime, int pageSize, int pageIndex,string dbStr=null)
        {
            ResultModel<DataSet> res = new ResultModel<DataSet>();
            StringBuilder strWhere = new StringBuilder();
            List<SQLiteParameter> paramLis = new List<SQLiteParameter>();
            if (!String.IsNullOrEmpty(nameOrCode))
            {
                strWhere.Append(" AND (A.ItemCode Like @nameOrCode OR A.ItemName Like @nameOrCode OR B.PYCode Like @nameOrCode OR B.SelfNum Like @nameOrCode ) ");
                paramLis.Add(new SQLiteParameter("@nameOrCode", "%" + Utils.ReplaceSQLiteCharacters(nameOrCode) + "%"));
            }
            if (!String.IsNullOrEmpty(startTime))
            {
                // date() reduces SalesDate to its YYYY-MM-DD day part, so bounds given in that
                // form cover whole days inclusively.
                strWhere.Append(" AND date(A.SalesDate) >= @startTime ");
                paramLis.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!String.IsNullOrEmpty(endTime))
            {
                strWhere.Append(" AND date(A.SalesDate) <= @endTime ");
                paramLis.Add(new SQLiteParameter("@endTime", endTime));
            }
            // dbStr goes to each of the DAL calls here. When the caller leaves it out, null is
            // passed.
            res.TTLCount = dal.GetProfitCount(strWhere.ToString(), paramLis.ToArray(),dbStr);
            DataTable totalDt = null;
            if ((pageSize * pageIndex) >= res.TTLCount && pageIndex > 1)
            {
                // A totals table is fetched under the same last-page rule as in GetList.
                totalDt = dal.GetProfitTTLCount(strWhere.ToString(), paramLis.ToArray(), dbStr);
            }
            // Here the DAL does the paging from pageSize and pageIndex, instead of a LIMIT being
            // appended to the filter.
            res.Data = dal.GetProfitList(strWhere.ToString(), paramLis.ToArray(), pageSize, pageIndex, dbStr);
            // This report passes the column names ItemCode, profitAmt, SalesQty, costAmt and
            // SalesAmt.
            Utils.SetCountRow(pageSize, pageIndex, res.TTLCount, res.Data.Tables[0], totalDt, "ItemCode", "profitAmt", "SalesQty", "costAmt", "SalesAmt");
            res.IsSuccess = true;
            return res;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// 分页数据条数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        private List<StockLedgerMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // This method is private; the two lookups below use it with fixed filters.
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public List<StockLedgerMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Because this goes through the wrapper below, an empty page gives an empty list.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将DataTable转List<model>
        /// </summary>
        public List<StockLedgerMaster> DataTableToList(DataTable dt)
        {
            // The list starts empty, so a null table or a table with no rows never gives null.
            List<StockLedgerMaster> modelList = new List<StockLedgerMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }

        #endregion  BasicMethod

        public List<StockLedgerMaster> GetModelListBySalesItemId(string SalesId,string SalesItemId) {
            // The filter limits rows to one sale line and to TransType S, R or W. The filter text
            // is fixed, and only the two Ids are bound as parameters.
            string strWhere = " AND TransId=@TransId AND TransItemId=@TransItemId AND  (TransType='S' or TransType='R' or TransType='W') ";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@TransId", DbType.String,50),
                    new SQLiteParameter("@TransItemId", DbType.String,50)
            };
            parameters[0].Value = SalesId;
            parameters[1].Value = SalesItemId;
            return GetModelList(strWhere, parameters);
        }
        public List<StockLedgerMaster> GetModelListBySalesNo(string salesNo)
        {
            // The transaction number is matched exactly, with no condition on TransType.
            string strWhere = " AND TransNo=@TransNo ";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@TransNo", DbType.String,50)
            };
            parameters[0].Value = salesNo;
            return GetModelList(strWhere, parameters);
        }

        /// <summary>
        /// 根据出入库信息计算库存插入（盘点）
        /// </summary>
        /// <returns></returns>
        public List<DBSQLCommand> UpStockByLedger(List<StockLedgerMaster> model)
        {
            // The commands are returned without being run, so the caller decides when and with
            // what else they are executed.
            return dal.UpStockByLedger(model);
        }
        public bool UpdateStcockByFixData()
        {
          return  dal.UpdateStcockByFixData();
        }

        /// <summary>
        /// 出入库子模块获得总单据类型
        /// </summary>
        /// <returns></returns>
        public DataSet GetListTransType()
        {
            // The DataSet from the DAL is returned as it is.
            return dal.GetListTransType();

        }
    }
}

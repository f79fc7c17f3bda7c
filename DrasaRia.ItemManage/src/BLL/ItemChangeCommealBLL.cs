/*
 * Handles item code changes and their change log. ChangeItemCode builds three update commands from
 * ItemChangeCommealDAL (item, stock and commeal tables) and passes them to the shared SQLHelper's
 * ExecuteSqlTran in one call; that call's boolean becomes ResultModel.IsSuccess. Add writes a
 * change-log entry the same way. The read methods build a WHERE fragment and a matching
 * SQLiteParameter list here, and leave the SQL text and paging to the DAL. One lazily created
 * instance, reached through GetInstance, owns the DAL object.
 */
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;


namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 条码变更记录
    /// </summary>
    public class ItemChangeCommealBLL
    {
        /// <summary>
        /// Created on the first GetInstance call and reused after that; the private constructor
        /// makes GetInstance the only way to get an object.
        /// </summary>
        private static ItemChangeCommealBLL instance;
        private readonly ItemChangeCommealDAL itemChangeCommealDAL = new ItemChangeCommealDAL();

        private ItemChangeCommealBLL() { }

        /// <summary>
        /// 生成单例
        /// </summary>
        public static ItemChangeCommealBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new ItemChangeCommealBLL();
            }

            return instance;
        }

        /// <summary>
        /// 更新商品条码
        /// </summary>
        /// <param name="ItemId"></param>
        /// <param name="NewItemCode"></param>
        /// <param name="LastTime"></param>
        /// <returns></returns>
        public ResultModel<string> ChangeItemCode(string ItemId, string NewItemCode, string LastTime)
        {
            // Only IsSuccess is set on this result; ErrorMessage and Data stay at their defaults
            // whatever ExecuteSqlTran returns.
            ResultModel<string> resultModel = new ResultModel<string>();
            List<DBSQLCommand> cmdList = new List<DBSQLCommand>();
            // LastTime goes only to the item-table command; the stock and commeal commands get
            // just the id and the new code.
            cmdList.Add(itemChangeCommealDAL.UpdateItemCode(ItemId, NewItemCode, LastTime));
            cmdList.Add(itemChangeCommealDAL.UpdateStockItemCode(ItemId, NewItemCode));
            cmdList.Add(itemChangeCommealDAL.UpdateItemCommealItemCode(ItemId, NewItemCode));
            // All three commands are collected before anything runs and are handed over in one
            // ExecuteSqlTran call rather than run one by one.
            resultModel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmdList);

            return resultModel;
        }

        /// <summary>
        /// 判断条码是否存在
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public bool IsItemCode(string ItemCode)
        {
            // ChangeItemCode does not call this check itself, so a caller that must not reuse a
            // code has to ask first.
            return itemChangeCommealDAL.IsItemCode(ItemCode);
        }

        /// <summary>
        /// 添加条码变更记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Add(ItemChangelogMaster model)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            List<DBSQLCommand> cmdList = new List<DBSQLCommand>();
            // A single command still goes through ExecuteSqlTran, so adding a record reports
            // success the same way ChangeItemCode does.
            cmdList.Add(itemChangeCommealDAL.Add(model));
            resultModel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmdList);

            return resultModel;
        }

        /// <summary>
        /// 查询获取条码变更列表
        /// </summary>
        /// <param name="StarDate">开始日期</param>
        ///  <param name="EndDate">结束日期</param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="ItemCode">条码搜索</param>
        /// <returns></returns>
        public ResultModel<DataSet> SysChangeItemList(string StarDate, string EndDate, int pageSize, int pageIndex, string ItemCode)
        {
            // With no dates and no search text, the DAL gets an empty fragment and an empty
            // parameter array.
            string strWhere = string.Empty;
            List<SQLiteParameter> spc = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(StarDate))
            {
                // Each fragment starts with AND so fragments can be joined in any combination.
                // Date() cuts lastUpdateTime down to its day, so with bounds given as YYYY-MM-DD
                // both ends cover whole days: a record late on the EndDate day still passes <=
                // @EndDate.
                strWhere += "  AND Date(lastUpdateTime)>=@StarDate";
                spc.Add(new SQLiteParameter("@StarDate", StarDate));
            }
            if (!string.IsNullOrEmpty(EndDate))
            {
                strWhere += "  AND Date(lastUpdateTime)<=@EndDate";
                spc.Add(new SQLiteParameter("@EndDate", EndDate));
            }
            if (!string.IsNullOrEmpty(ItemCode))
            {
                // One parameter is matched against three columns. Its value is bound unchanged, so
                // any % or _ wildcards must come from the caller.
                strWhere += "  AND (itemCode like @itemCode or changeType like @itemCode or lastUpdateByName like @itemCode)";
                spc.Add(new SQLiteParameter("@itemCode", ItemCode));
            }
            // The count takes the same date and search filters as the list.
            return new ResultModel<DataSet>
            {
                TTLCount = itemChangeCommealDAL.SysChangeItemCount(strWhere, spc.ToArray()),
                Data = itemChangeCommealDAL.SysChangeItemList(strWhere, spc.ToArray(), pageSize, pageIndex)
            };
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="StarDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public int SysChangeItemCount(string StarDate, string EndDate)
        {
            // Only the date filters apply here. With search text in use, this total can be larger
            // than the TTLCount that SysChangeItemList returns for the same dates.
            string strWhere = string.Empty;
            List<SQLiteParameter> spc = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(StarDate))
            {
                strWhere += "  AND Date(lastUpdateTime)>=@StarDate";
                spc.Add(new SQLiteParameter("@StarDate", StarDate));
            }
            if (!string.IsNullOrEmpty(EndDate))
            {
                strWhere += "  AND Date(lastUpdateTime)<=@EndDate";
                spc.Add(new SQLiteParameter("@EndDate", EndDate));
            }
            return itemChangeCommealDAL.SysChangeItemCount(strWhere, spc.ToArray());
        }
    }
}

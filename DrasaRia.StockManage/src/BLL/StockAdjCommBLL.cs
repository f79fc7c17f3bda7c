/*
 * Saves, approves and deletes stock adjustments, each a header (StockAdjHMaster) with item lines
 * (StockAdjItemMaster), by working directly with the DAL classes. As in the stocktake save logic,
 * each method gathers DBSQLCommand objects, runs them in a single ExecuteSqlTran call and reports
 * the outcome in IsSuccess. Approval writes ledger entries that the caller has already built.
 * GetListByIdQty reads an item's current quantity through ItemBLL.
 */
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.DAL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Data;
using DrasaRia.ResultModel;
using DrasaRia.ItemManage.BLL;
using System.Data.SQLite;

namespace DrasaRia.StockManage.BLL
{
    public class StockAdjCommBLL
    {
        /// <summary>
        /// Created lazily by GetInstance; the private constructor makes that the only way to get an
        /// instance.
        /// </summary>
        private static StockAdjCommBLL instance;

        private StockAdjHDAL StockAdjHDAL = new StockAdjHDAL();

        private StockAdjItemDAL StockAdjItemDAL = new StockAdjItemDAL();

        private StockLedgerDAL StockLedgerDAL = new StockLedgerDAL();

        private StockAdjCommBLL()
        {

        }

        public static StockAdjCommBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new StockAdjCommBLL();
            }
            return instance;
        }


        public ResultModel<string> SaveStockAdj(StockAdjCommMaster stockAdjCommMaster)
        {
            ResultModel<string> model = new ResultModel<string>();
            List<DBSQLCommand> SqlCommandCauseList = new List<DBSQLCommand>();


            // A new adjustment inserts the header first, then each line linked to it by
            // StockAdjId. A header state other than Add or Update adds no commands.
            if (stockAdjCommMaster.StockAdjHMaster.ObjectState == DataState.Add)
            {
                //主表
                SqlCommandCauseList.Add(StockAdjHDAL.Add(stockAdjCommMaster.StockAdjHMaster));

                foreach (var item in stockAdjCommMaster.StockAdjItemList)
                {
                    item.StockAdjId = stockAdjCommMaster.StockAdjHMaster.id;
                    SqlCommandCauseList.Add(StockAdjItemDAL.Add(item));
                }

            }
            else if (stockAdjCommMaster.StockAdjHMaster.ObjectState == DataState.Update)
            {
                SqlCommandCauseList.Add(StockAdjHDAL.Update(stockAdjCommMaster.StockAdjHMaster));

                foreach (var item in stockAdjCommMaster.StockAdjItemList)
                {
                    if (item.ObjectState == DataState.Add)
                    {
                        // Lines added while editing copy creator, creation time, header id and
                        // store from the header. Unlike the stocktake version, they keep the id
                        // they already carry.
                        item.CreatedBy = stockAdjCommMaster.StockAdjHMaster.CreatedBy;
                        item.CreatedTime = stockAdjCommMaster.StockAdjHMaster.CreatedTime;
                        item.StockAdjId = stockAdjCommMaster.StockAdjHMaster.id;
                        item.StoreId = stockAdjCommMaster.StockAdjHMaster.StoreId;
                        item.StoreCode = stockAdjCommMaster.StockAdjHMaster.StoreCode;
                        SqlCommandCauseList.Add(StockAdjItemDAL.Add(item));
                    }
                    else if (item.ObjectState == DataState.Normal)
                    {
                        // Unchanged lines issue no command: OldQty 5 with Qty 5 skips the update,
                        // while Qty 7 produces one.
                        if (item.OldQty != item.Qty)
                        {

                            SqlCommandCauseList.Add(StockAdjItemDAL.Update(item));
                        }
                    }

                    else if (item.ObjectState == DataState.Delete)
                    {

                        SqlCommandCauseList.Add(StockAdjItemDAL.Delete(item.id));

                    }
                }
            }

            model.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(SqlCommandCauseList);
            // The header id is returned even when the transaction fails.
            model.Data = stockAdjCommMaster.StockAdjHMaster.id;
            return model;
        }


        public ResultModel<string> SaveAprroved(StockAdjCommMaster stockAdjCommMaster,
            string id,
            DateTime AprrovedTime,
            string AprrovedBy,
            string status, string AprrovedByName, bool isBsStock)
        {
            ResultModel<string> model = new ResultModel<string>();
            List<DBSQLCommand> SqlCommandCauseList = new List<DBSQLCommand>();

            //写进库存台账
            SqlCommandCauseList.Add(StockAdjHDAL.Aprroved(id, AprrovedTime, AprrovedBy, status, AprrovedByName));

            // After the approval command comes one insert per ledger row already prepared in
            // StockLedgerList; nothing is derived from the item lines here.
            foreach (var item in stockAdjCommMaster.StockLedgerList)
            {

                SqlCommandCauseList.Add(StockLedgerDAL.Add(item));
            }

            model.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(SqlCommandCauseList);

            return model;
        }

        public decimal GetListByIdQty(string ItemId)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;


            // A bare ItemId condition with no leading "and", passed to ItemBLL rather than to a
            // stock DAL; the parameter is a size-30 string.
            strWhere = " ItemId=@ItemId";
            parameter = new SQLiteParameter[]{
					new SQLiteParameter("@ItemId", DbType.String,30)         
              };
            parameter[0].Value = Utils.ReplaceSQLiteCharacters(ItemId);


            ResultModel<List<ItemMaster>> model = new ResultModel<List<ItemMaster>>();
            model.Data = ItemBLL.getInstance().GetListByIdQty(strWhere, parameter);
            // Only the first matching item counts; with no match the quantity is 0.
            if (model.Data.Count > 0)
            {
                return DataParse.GetDecimal(model.Data[0].Qty);
            }
            else
            {
                return 0;
            }
        }

        public ResultModel<string> DeleteStockAdj(string DocNo)
        {
            ResultModel<string> model = new ResultModel<string>();
            List<DBSQLCommand> SqlCommandCauseList = new List<DBSQLCommand>();
            // The header and all its lines are deleted using the same DocNo value in one
            // transaction.
            SqlCommandCauseList.Add(StockAdjHDAL.Delete(DocNo));
            SqlCommandCauseList.Add(StockAdjItemDAL.DeleteStockAdjItem(DocNo));
            model.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(SqlCommandCauseList);
            return model;
        }
    }
}

/*
 * Saves, approves and deletes a stocktake as one unit: a header (STKTakeMaster) with its detail
 * lines (STKDetailMaster). Each method collects DBSQLCommand objects from STKTakeBLL, STKDetailBLL
 * and StockLedgerBLL into a list and runs them with one ExecuteSqlTran call, whose result becomes
 * IsSuccess. SaveSTKTake chooses an insert, update or delete from each object's ObjectState.
 * SaveAprroved marks the header approved and writes a stock ledger entry for each remaining line
 * with a nonzero ProfitQty.
 */
using System;
using System.Collections.Generic;
using DrasaRia.StockManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.ResultModel;
namespace DrasaRia.StockManage.BLL
{
    public class STKTakeCommBLL
    {
        private static STKTakeCommBLL instance;

        /// <summary>
        /// These are this class's own instances rather than the shared GetInstance objects; here
        /// they are used only for the commands they return.
        /// </summary>
        private readonly STKTakeBLL sTKTakeBLL = new STKTakeBLL();
        private readonly STKDetailBLL sTKDetailBLL = new STKDetailBLL();
        private readonly StockLedgerBLL StockLedgerBLL = new StockLedgerBLL();

        public STKTakeCommBLL()
        { 
        
        }
        public static STKTakeCommBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new STKTakeCommBLL();
            }
            return instance;
        }


        public ResultModel<string> SaveSTKTake(STKTakeCommMaster sTKTakeCommMaster)
        {
            ResultModel<string> model = new ResultModel<string>();
            List<DBSQLCommand> SqlCommandCauseList = new List<DBSQLCommand>();


            // New stocktake: the header insert goes first, then one insert per line. Each line is
            // tied to the header through STKId and STKCode and carries its item name in Define1.
            if (sTKTakeCommMaster.STKTakeMaster.ObjectState == DataState.Add)
            {
                //主表
                SqlCommandCauseList.Add(sTKTakeBLL.Add(sTKTakeCommMaster.STKTakeMaster));

                foreach (var item in sTKTakeCommMaster.STKDetailList)
                {
                    item.STKId = sTKTakeCommMaster.STKTakeMaster.Id;
                    item.STKCode = sTKTakeCommMaster.STKTakeMaster.STKNo;
                    item.Define1 = item.ItemName;
                    SqlCommandCauseList.Add(sTKDetailBLL.Add(item));
                }
               
            }
            else if (sTKTakeCommMaster.STKTakeMaster.ObjectState == DataState.Update)
            {
                // Existing stocktake: the header is updated and each line is handled according to
                // its own ObjectState.
                SqlCommandCauseList.Add(sTKTakeBLL.Update(sTKTakeCommMaster.STKTakeMaster));

                foreach (var item in sTKTakeCommMaster.STKDetailList)
                {
                    if (item.ObjectState == DataState.Add)
                    {
                        // A line added during an edit gets a fresh Id and copies store, creator
                        // and creation time from the header before the insert.
                        item.Id = Utils.GuidToStringID();
                        item.StoreId = sTKTakeCommMaster.STKTakeMaster.StoreId;
                        item.StoreCode = sTKTakeCommMaster.STKTakeMaster.StoreCode;
                        item.CreatedBy = sTKTakeCommMaster.STKTakeMaster.CreatedBy;
                        item.CreatedTime = sTKTakeCommMaster.STKTakeMaster.CreatedTime;
                        item.STKId = sTKTakeCommMaster.STKTakeMaster.Id;
                        item.STKCode = sTKTakeCommMaster.STKTakeMaster.STKNo;
                        item.Define1 = item.ItemName;
                        SqlCommandCauseList.Add(sTKDetailBLL.Add(item));
                    }
                    else if (item.ObjectState == DataState.Normal)
                    {

                        // Every line in Normal state is rewritten, whether or not it changed.
                        SqlCommandCauseList.Add(sTKDetailBLL.Update(item));

                    }

                    else if (item.ObjectState == DataState.Delete)
                    {

                        SqlCommandCauseList.Add(sTKDetailBLL.Delete(item.Id));

                    }
                }
            }

            // When the header state is neither Add nor Update, no command is collected and the
            // list passed here is empty. Data is the header Id whether or not the transaction
            // succeeded.
            model.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(SqlCommandCauseList);
            model.Data = sTKTakeCommMaster.STKTakeMaster.Id;
            return model;
        }


        public ResultModel<string> SaveAprroved(STKTakeCommMaster sTKTakeCommMaster)
        {
            ResultModel<string> model = new ResultModel<string>();
            List<DBSQLCommand> SqlCommandCauseList = new List<DBSQLCommand>();

            //写进库存台账
            SqlCommandCauseList.Add(sTKTakeBLL.Aprroved(sTKTakeCommMaster.STKTakeMaster));

            //盘点结果等于0的不用写入台账
            List<STKDetailMaster> AddList = sTKTakeCommMaster.STKDetailList.FindAll(p => p.ObjectState != DataState.Delete);
            // Lines marked Delete are already excluded; of the rest, a ProfitQty of 0 is skipped
            // and any other value, positive or negative, becomes one ledger row. Example: lines
            // with 4, 0 and -2 give two rows, Qty 4 and Qty -2.
            for (int i = 0; i < AddList.Count; i++)
            {
                STKDetailMaster item = AddList[i];
                if (item.ProfitQty == 0)
                {
                    continue;
                }
                StockLedgerMaster StockLedgerMaster = new StockLedgerMaster();
                // Each ledger row gets a new id. It points back to the stocktake through TransId
                // and TransNo, and to its own line through TransItemId.
                StockLedgerMaster.Id = Utils.GuidToStringID();
                StockLedgerMaster.ItemCode = item.ItemCode;
                StockLedgerMaster.ItemId = item.ItemId;

                StockLedgerMaster.StoreId = item.StoreId;
                // TransDate is the stocktake date, while TransTime is the current time from
                // SysConfig.
                StockLedgerMaster.TransDate = sTKTakeCommMaster.STKTakeMaster.STKDate;
                StockLedgerMaster.CreatedBy = item.CreatedBy;
                StockLedgerMaster.CreatedTime = item.CreatedTime;
                StockLedgerMaster.GitQty = Decimal.Zero;
                // The quantity is passed through DataParse.GetDecimal with the configured
                // QtyNumber, so the stored Qty follows that setting.
                StockLedgerMaster.Qty = DataParse.GetDecimal((item.ProfitQty).ToString(), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                StockLedgerMaster.TransId = sTKTakeCommMaster.STKTakeMaster.Id;
                StockLedgerMaster.TransNo = sTKTakeCommMaster.STKTakeMaster.STKNo;
                StockLedgerMaster.TransType = "PD";//盘点
                StockLedgerMaster.TransTime = SysConfig.CurrentDateTimeString;
                StockLedgerMaster.TransItemId = item.Id;
                // StoreName comes from the running store's configuration, not from the line.
                StockLedgerMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                // ItemName comes from Define1, which SaveSTKTake fills for every line it adds.
                StockLedgerMaster.ItemName = item.Define1;
                StockLedgerMaster.UnitName = item.UnitName;
                StockLedgerMaster.CateName = item.CateName;
                StockLedgerMaster.BrandName = item.BrandName;
                // Cost price is taken from RetailPrice and sales price from RealRetailPrice.
                StockLedgerMaster.ItemCostPrice = item.RetailPrice;
                StockLedgerMaster.ItemSalesPrice = item.RealRetailPrice;
                StockLedgerMaster.CateName = item.CateName;
                StockLedgerMaster.Remark = item.Remark;
                SqlCommandCauseList.Add(StockLedgerBLL.Add(StockLedgerMaster));
            }
            // Data is left unset here; only IsSuccess reports the outcome.
            model.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(SqlCommandCauseList);
            
            return model;
        }

        public ResultModel<string> DeleteSTKTake(string STKno)
        {
            ResultModel<string> model = new ResultModel<string>();
            List<DBSQLCommand> SqlCommandCauseList = new List<DBSQLCommand>();
            // The same value goes to the header Delete and to the detail DeleteOne, so the header
            // and its lines are removed in one transaction.
            SqlCommandCauseList.Add(sTKTakeBLL.Delete(STKno));
            SqlCommandCauseList.Add(sTKDetailBLL.DeleteOne(STKno));
            model.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(SqlCommandCauseList);
            return model;
        }


    }
}

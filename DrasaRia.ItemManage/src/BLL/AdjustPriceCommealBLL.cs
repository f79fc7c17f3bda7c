/*
 * Builds batches of database commands for price-adjustment documents and runs each batch in one
 * transaction through the shared SQL helper. SaveAdjust writes the header and its detail rows,
 * plus the store row for a new document. Take writes each detail's new price into item records,
 * using the SKU and SPU price commands when TradeType is "3" and one price command otherwise.
 * TakeChain writes the chosen price columns into chain records. Each method returns a ResultModel
 * whose IsSuccess is the transaction result, and all of them share the lazily created instance and
 * its three DAL objects.
 */
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace DrasaRia.ItemManage.BLL
{
    public class AdjustPriceCommealBLL
    {
        /// <summary>
        /// Set on the first GetInstance call and returned by every later call.
        /// </summary>
        private static AdjustPriceCommealBLL instance;
        private readonly AdjustPriceDAL Adjustdal = new AdjustPriceDAL();
        private readonly AdjustPriceDetailDAL adjustPriceDetailDAL = new AdjustPriceDetailDAL();
        private readonly AdjustPriceStoreDAL adjustPriceStoreDAL = new AdjustPriceStoreDAL();

        private AdjustPriceCommealBLL()
        { }

        /// <summary>
        /// The constructor is private, so this is the only way to get an instance; the first call
        /// creates it.
        /// </summary>
        public static AdjustPriceCommealBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new AdjustPriceCommealBLL();
            }
            return instance;
        }

        #region ajdust
        /// <summary>
        /// 保存调价单、调价明细单
        /// </summary>
        /// <param name="adjustPriceCommealMaster"></param>
        /// <returns></returns>
        public ResultModel<string> SaveAdjust(AdjustPriceCommealMaster adjustPriceCommealMaster)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            List<DBSQLCommand> sqlCommands = new List<DBSQLCommand>();
            // The header's ObjectState picks the path; any state other than New or Update adds no
            // commands, and the empty list still goes to ExecuteSqlTran.
            if (adjustPriceCommealMaster.AdjustPriceHMaster.ObjectState == DataState.New)
            {
                sqlCommands.Add(Adjustdal.Add(adjustPriceCommealMaster.AdjustPriceHMaster));
                foreach (var item in adjustPriceCommealMaster.listAdjustPriceDetail)
                {
                    // Each detail takes the header's Id and AdjPNo before its command is built,
                    // which links the details to the header written in the same batch.
                    item.AdjPId = adjustPriceCommealMaster.AdjustPriceHMaster.Id;
                    item.AdjPNo = adjustPriceCommealMaster.AdjustPriceHMaster.AdjPNo;
                    sqlCommands.Add(this.adjustPriceDetailDAL.Add(item));
                }
                // The store row is written only for a new document; the Update branch adds no
                // store command.
                sqlCommands.Add(this.adjustPriceStoreDAL.Add(adjustPriceCommealMaster.AdjustPriceStoreMaster));
            }
            else if (adjustPriceCommealMaster.AdjustPriceHMaster.ObjectState == DataState.Update)
            {
                // On update the header gets an Update command, but the details are still built
                // with Add, the same as for a new document.
                sqlCommands.Add(Adjustdal.Update(adjustPriceCommealMaster.AdjustPriceHMaster));
                foreach (var item in adjustPriceCommealMaster.listAdjustPriceDetail)
                {
                    item.AdjPId = adjustPriceCommealMaster.AdjustPriceHMaster.Id;
                    item.AdjPNo = adjustPriceCommealMaster.AdjustPriceHMaster.AdjPNo;
                    sqlCommands.Add(this.adjustPriceDetailDAL.Add(item));
                }
            }
            // All collected commands run as one transaction; only IsSuccess is set, and
            // ErrorMessage stays unset.
            resultModel.IsSuccess = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCommands);
            return resultModel;
        }
        /// <summary>
        /// 审核调价单
        /// </summary>
        /// <param name="adjustPriceCommealMaster"></param>
        /// <returns></returns>
        public ResultModel<string> Take(AdjustPriceCommealMaster adjustPriceCommealMaster,string TradeType)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            List<DBSQLCommand> sqlCommands = new List<DBSQLCommand>();
            // The header command is added only when a header is present.
            if (adjustPriceCommealMaster.AdjustPriceHMaster != null)
            {
                sqlCommands.Add(Adjustdal.Take(adjustPriceCommealMaster.AdjustPriceHMaster));
            }
            // Details marked Delete are skipped, so their prices are not applied.
            foreach (var item in adjustPriceCommealMaster.listAdjustPriceDetail.FindAll(p => p.ObjectState != DataState.Delete))
            {
               // Case-insensitive match on "3"; a null TradeType compares as less than "3" and
               // takes the else branch.
               if (string.Compare(TradeType,"3",true)==0)
	            {
                    // Each detail adds two commands, SKU and then SPU, both using the header's
                    // Fields, NewPrice1 as text and the detail's CreatedTime.
                    sqlCommands.Add(Adjustdal.UpdateclothingSKUPrice(item.ItemId, adjustPriceCommealMaster.AdjustPriceHMaster.Fields, item.NewPrice1.ToString(), item.CreatedTime));
                    sqlCommands.Add(Adjustdal.UpdateclothingSPUPrice(item.ItemId, adjustPriceCommealMaster.AdjustPriceHMaster.Fields, item.NewPrice1.ToString(), item.CreatedTime));
	            }
               else
               {
                   // For other trade types each detail adds one price command, which takes the
                   // same arguments as the SKU and SPU pair.
                   sqlCommands.Add(Adjustdal.UpdatePrice(item.ItemId, adjustPriceCommealMaster.AdjustPriceHMaster.Fields, item.NewPrice1.ToString(), item.CreatedTime));
               }
            }
            resultModel.IsSuccess = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCommands);
            return resultModel;
        }
        /// <summary>
        /// 审核调价单
        /// </summary>
        /// <param name="listAdjustPriceDetail"></param>
        /// <returns></returns>
        public ResultModel<string> TakeChain(List<AdjustPriceDetailMaster> listAdjustPriceDetail, string AdjPType,string TradeType)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            List<DBSQLCommand> sqlCommands = new List<DBSQLCommand>();
            string Sqlstr = string.Empty;
            // AdjPType selects a format string of column assignments. An unmatched type leaves
            // Sqlstr empty, so every priceFields string built below is empty.
            switch (AdjPType)
            {
                case ("RP"):
                    Sqlstr = "RetailPrice={0}";
                    break;
                case ("PP"):
                    Sqlstr = "PurchasePrice={0}";
                    break;
                case ("VIPP"):
                    Sqlstr = "VipPrice1={0}";
                    break;
                case ("WSP"):
                    Sqlstr = "WholePrice1={0}";
                    break;
                case ("ALL"):
                    // Placeholders 0 to 3 are filled by NewPrice1 to NewPrice4 in that order; the
                    // single-column types use only NewPrice1, and string.Format ignores the extra
                    // arguments.
                    Sqlstr = "RetailPrice={0},PurchasePrice={1},VipPrice1={2},WholePrice1={3}";
                    break;
            }
            foreach (var item in listAdjustPriceDetail.FindAll(p => p.ObjectState != DataState.Delete))
            {
                // No command is added for TradeType "3", so if every item has that type the
                // transaction runs with an empty list.
                if (string.Compare(TradeType,"3",true)==0)
                {
                    //服装更新连锁不作操作
                }
                else
                {
                    // For example, AdjPType "PP" with NewPrice1 = 12.5 gives "PurchasePrice=12.5",
                    // which is passed with the ItemId to UpdateChainPrice.
                    string priceFields = string.Format(Sqlstr, item.NewPrice1, item.NewPrice2, item.NewPrice3, item.NewPrice4);
                    sqlCommands.Add(Adjustdal.UpdateChainPrice(item.ItemId, priceFields));
                }
                
            }
            resultModel.IsSuccess = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCommands);
            return resultModel;
        }
        #endregion
   }
}

/*
 * Writes a settlement header and its detail rows together. Each method collects DBSQLCommand
 * objects from a VendorSettleHDAL and a VendorSettleDetailDAL, with the header command first. It
 * then passes the whole list in one ExecuteSqlTran call, whose result becomes IsSuccess. Take and
 * SaveVendorSettle also recompute each detail's paid and free totals and its settle status, then
 * build the update through UpdatePurchas.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.DAL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.StockManage.BLL
{
    public class VendorSettleHCommBLL
    {
        /// <summary>
        /// Shared by every caller once created by the first GetInstance call; both DAL fields live
        /// as long as it does.
        /// </summary>
        private static VendorSettleHCommBLL instance;
        private readonly VendorSettleHDAL vendorSettleHDAL = new VendorSettleHDAL();
        private readonly VendorSettleDetailDAL vendorSettleDetailDAL = new VendorSettleDetailDAL();
        private VendorSettleHCommBLL()
        {

        }
        public static VendorSettleHCommBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new VendorSettleHCommBLL();
            }
            return instance;
        }
        /// <summary>
        /// 保存结款单
        /// </summary>
        /// <param name="vendorSettleCommMaster"></param>
        /// <returns></returns>
        public ResultModel<string> SaveVendorSettleH(VendorSettleCommMaster vendorSettleCommMaster)
        {
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            // A header in Create state is inserted and a header in any other state is updated; in
            // both branches the details are added with the header's Id as their SettleId.
            if (vendorSettleCommMaster.VendorSettleHMaster.ObjectState == DataState.Create)
            {
                list.Add(vendorSettleHDAL.Add(vendorSettleCommMaster.VendorSettleHMaster));
                foreach (var VendorSettleDetailMaster in vendorSettleCommMaster.listVendorSettle)
                {
                    // SettleId is set before the detail command is built, so the detail row
                    // carries the header's Id.
                    VendorSettleDetailMaster.SettleId = vendorSettleCommMaster.VendorSettleHMaster.Id;
                    list.Add(vendorSettleDetailDAL.Add(VendorSettleDetailMaster));
                }
            }
            else
            {
                list.Add(vendorSettleHDAL.Update(vendorSettleCommMaster.VendorSettleHMaster));
                foreach (var VendorSettleDetailMaster in vendorSettleCommMaster.listVendorSettle)
                {
                    VendorSettleDetailMaster.SettleId = vendorSettleCommMaster.VendorSettleHMaster.Id;
                    list.Add(vendorSettleDetailDAL.Add(VendorSettleDetailMaster));
                }
            }
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            return result;
        }
        public ResultModel<string> Take(VendorSettleCommMaster vendorSettleCommMaster) 
        {
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            //更改结款单状态
            if (vendorSettleCommMaster.VendorSettleHMaster != null) 
            {
                // The header status command is added only when a header is supplied; the detail
                // updates are built either way.
                list.Add(vendorSettleHDAL.Take(vendorSettleCommMaster.VendorSettleHMaster));
            }

            //同步采购单金额
            foreach (var item in vendorSettleCommMaster.listVendorSettle)
            {
                // SettleTtlPayAmt is replaced by AlreadyPayAmt plus the current payment, whereas
                // SettleTtlFreeAmt grows by CurrentFreeAmt from its previous value. Example:
                // PurchaseTTLAmt 100, AlreadyPayAmt 30 and CurrentPayAmt 50 give a pay total of
                // 80; a free total of 5 plus CurrentFreeAmt 10 gives 15; with AlreadyFreeAmt 5 the
                // sum is 100, so the status is 1. With CurrentPayAmt 40, the sum is 90 and the
                // status is 2.
                item.SettleTtlPayAmt = item.AlreadyPayAmt + item.CurrentPayAmt;//已结款单
                item.SettleTtlFreeAmt = item.SettleTtlFreeAmt + item.CurrentFreeAmt;//免付额
                //比较结款与采购的 状态
                if (item.PurchaseTTLAmt == item.SettleTtlPayAmt + item.SettleTtlFreeAmt + item.AlreadyFreeAmt)
                {
                    // Only exact equality gives 1; a sum either above or below PurchaseTTLAmt
                    // gives 2.
                    item.SettleStatus = 1;//已结款
                }
                else
                {
                    item.SettleStatus = 2;//部分结款
                }
                list.Add(vendorSettleDetailDAL.UpdatePurchas(item));
            }
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            return result;
        }
        /// <summary>
        /// 删除供应商结款
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> DeleteVendor(string Id)
        {
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            // Both commands receive the same Id, the header's, and they are run in one
            // ExecuteSqlTran call.
            list.Add(vendorSettleHDAL.Delete(Id));
            list.Add(vendorSettleDetailDAL.Delete(Id));
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            return result;
        }

        /// <summary>
        /// 保存供应商结款明细
        /// </summary>
        /// <param name="vendorSettleCommMaster"></param>
        /// <returns></returns>
        public ResultModel<string> SaveVendorSettle(VendorSettleCommMaster vendorSettleCommMaster)
        {
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            // Unlike SaveVendorSettleH, this always inserts the header, whatever its ObjectState.
            list.Add(vendorSettleHDAL.Add(vendorSettleCommMaster.VendorSettleHMaster));
            foreach (var item in vendorSettleCommMaster.listVendorSettle)
            {
                item.SettleId = vendorSettleCommMaster.VendorSettleHMaster.Id;
                // The detail insert command is built before the totals below are changed, and the
                // UpdatePurchas command is built after, both for the same item.
                list.Add(vendorSettleDetailDAL.Add(item));
                //同步采购单金额
                item.SettleTtlPayAmt = item.AlreadyPayAmt + item.CurrentPayAmt;//已结款单
                item.SettleTtlFreeAmt = item.SettleTtlFreeAmt + item.CurrentFreeAmt;//免付额
                //比较结款与采购的 状态
                if (item.PurchaseTTLAmt == item.SettleTtlPayAmt + item.SettleTtlFreeAmt + item.AlreadyFreeAmt)
                {
                    item.SettleStatus = 1;//已结款
                }
                else
                {
                    item.SettleStatus = 2;//部分结款
                }
                list.Add(vendorSettleDetailDAL.UpdatePurchas(item));
            }
            // IsSuccess carries the result of ExecuteSqlTran; no other field of the result is set
            // here.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            return result;
        }
    }
}

/*
 * Fetches a store's stock-ledger records for a sales number through ItemBLL.PosStockledger and
 * returns them oldest first, or null if anything goes wrong. It also builds one SalesPayMaster
 * payment line for a return document from the sales header, the chosen payment method, the
 * handover and the cashier. The two methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.TLog;

namespace DrasaRia.ItemManage.BLL
{
    public partial class SalesCommonBLL
    {
        #region 查询流水
        /// <summary>
        /// 查询流水
        /// </summary>
        /// <param name="salesNo"></param>
        /// <param name="storeId"></param>
        /// <param name="storeCode"></param>
        /// <returns></returns>
        public List<StockLedgerMaster> SelectStockLedger(string salesNo, string storeId, string storeCode)
        {
            // Every failure path ends in null, including exceptions from the remote call or from
            // parsing, so callers cannot tell an error apart from a ledger with no records.
            try
            {
                List<StockLedgerMaster> objStockLedgerList = new List<StockLedgerMaster>();
                ResultModel<ResultItemBatchData> couponprintdata = null;
                couponprintdata = ItemBLL.PosStockledger(salesNo, storeId, storeCode);
                // There are three outcomes: no response at all, a response flagged as failed, or a
                // successful response whose payload is then unpacked.
                if (couponprintdata == null)
                {
                    Log.SaveLogByAPI(("查询库存流水信息失败:云端返回数据为空!"));
                    return null;
                }
                else if (!couponprintdata.IsSuccess)
                {
                    // On failure, the transport error and the message inside the payload are each
                    // shown if present, so the user may see two message boxes.
                    if (!string.IsNullOrEmpty(couponprintdata.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(couponprintdata.ErrorMessage);
                    }
                    if (!string.IsNullOrEmpty(couponprintdata.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(couponprintdata.Data.msg);
                    }
                    return null;
                }
                else if (couponprintdata.Data != null)
                {
                    if (couponprintdata.Data.data == null)
                    {
                        Log.SaveLogByAPI(("查询库存流水信息失败:云端返回数据为空!"));
                        return null;
                    }
                    //将字符串反序列化为数据集
                    JsonFile<List<StockLedgerMaster>> jsonFileResult = new JsonFile<List<StockLedgerMaster>>();
                    // The payload's data field holds the ledger as a JSON string, which is turned
                    // into a list here.
                    objStockLedgerList = jsonFileResult.GetInstanceByStr(couponprintdata.Data.data).ToList();

                    // An empty list is logged and treated the same as missing data.
                    if (objStockLedgerList == null || objStockLedgerList.Count <= 0)
                    {
                        Log.SaveLogByAPI(("查询库存流水信息失败:云端返回数据为空!"));
                        return null;
                    }
                    // Records are returned sorted ascending by CreatedTime.
                    objStockLedgerList = objStockLedgerList.OrderBy(p => p.CreatedTime).ToList();
                    return objStockLedgerList;
                }
                // This line is reached when the call succeeded but carried no payload.
                return null;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 设置支付
        /// <summary>
        /// 设置支付
        /// </summary>
        /// <param name="objReturnSalesH"></param>
        /// <param name="payment"></param>
        /// <param name="HandoverId"></param>
        /// <param name="staffMaster"></param>
        /// <param name="type"></param>
        /// <param name="payAmt"></param>
        /// <param name="strPayTransId"></param>
        /// <returns></returns>
        private SalesPayMaster SetSalesPay(SalesHMaster objReturnSalesH, PaymentMaster payment, string HandoverId, SysManage.Entity.StaffMaster staffMaster, int type, decimal payAmt, string strPayTransId, bool isYHHPay, decimal yhjPayAmt)
        {
            // A new Id and CreatedTime are produced on each call, so calling this twice gives two
            // distinct payment rows for the same sale.
            SalesPayMaster objReturnSalesP = new SalesPayMaster();
            // With no payment method, the pay code, id, name, sales type and point flag keep their
            // defaults.
            if (payment != null)
            {
                objReturnSalesP.PayCode = payment.PayCode;
                objReturnSalesP.PayId = payment.Id;
                objReturnSalesP.PayName = payment.PayName;
                objReturnSalesP.SalesType = objReturnSalesH.SalesType;//退货
                objReturnSalesP.AllowPoint = payment.AllowPoint;
            }
            objReturnSalesP.ChangeFlag = 0;
            objReturnSalesP.SalesNo = objReturnSalesH.SalesNo;
            objReturnSalesP.SalesId = objReturnSalesH.Id;
            objReturnSalesP.StoreId = objReturnSalesH.StoreId;
            objReturnSalesP.StoreCode = objReturnSalesH.StoreCode;
            objReturnSalesP.storeSysCode = objReturnSalesH.storeSysCode;
            objReturnSalesP.CreatedBy = objReturnSalesH.CreatedBy;
            objReturnSalesP.CreatedTime = Utils.CurrentDateTimeToString;
            objReturnSalesP.Id = Utils.GuidToStringID();
            objReturnSalesP.IsUpload = 0;
            // When type is 1, the caller's amount is used exactly as given. Otherwise the amount
            // comes from the header. For example, with SalesAmt 80 and a coupon amount of 20, the
            // amount is 100 when isYHHPay is set and 80 when it is not.
            if (type == 1)
            {
                //负
                objReturnSalesP.PayAmt = payAmt;
            }
            else {
                if (isYHHPay && yhjPayAmt > 0)
                {
                    //优惠劵+支付总金额
                    objReturnSalesP.PayAmt = objReturnSalesH.SalesAmt + yhjPayAmt;
                }
                else {
                    //正
                    objReturnSalesP.PayAmt = objReturnSalesH.SalesAmt;
                }
            }
            objReturnSalesP.PayDate = objReturnSalesH.SalesDate;
            objReturnSalesP.POSId = objReturnSalesH.POSId;
            // The line number is fixed at 1, so this builds the sole payment line of the document.
            objReturnSalesP.LineNo = 1;
            objReturnSalesP.StoreName = objReturnSalesH.StoreName;
            objReturnSalesP.HandoverId = HandoverId;
            // staffMaster must not be null, because its fields are read without a check.
            objReturnSalesP.CashierId = staffMaster.Id;
            objReturnSalesP.CashierCode = staffMaster.StaffCode;
            objReturnSalesP.CashierName = staffMaster.StaffName;
            objReturnSalesP.SalesTypeName = "退货单据";
            objReturnSalesP.PayTransId = strPayTransId;
            objReturnSalesP.IsUpload = 1;
            return objReturnSalesP;
        }
        #endregion
    }
}

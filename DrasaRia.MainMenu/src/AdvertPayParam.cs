using System;
using System.Collections.Generic;
using System.Threading;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    // State of one stored-value card payment run by CommonSales.OnLineAdPay inside a waiting
    // dialog: elt does the payment, the caller reads resultType, objCust and strMsg afterwards.
    public class AdvertPayParam
    {
        public decimal nFreePayAmt;
        public decimal nAdPayAmt;
        public decimal nGwkPayAmt;
        public SalesPayMaster salesPay;
        public ReturnType resultType;
        public CustRechargeLedgerMaster queryCrl;
        public CustRechargeLedgerMaster model;
        public CustMaster objCust;
        public decimal currentRecharge;
        public ResultModel<CustResultJosnToData> rm;
        public string strMsg;
        // 多会员卡支付: the other members' cards (id, amount) that pay part of the sale; the cloud charges the main card the rest.
        public List<OtherRcuCustfeeDto> otherCustPays;
        // Cleared by the caller when the waiting dialog closes; stops the ledger query below.
        public bool queryResult;

        public void elt(object sender, EventArgs e)
        {
            try
            {
                // The card is debited with a negative amount, gift part included.
                decimal payAmt = nFreePayAmt > decimal.Zero ? -(Math.Abs(nAdPayAmt) + nFreePayAmt) : -nAdPayAmt;
                decimal balance;
                rm = CustomerBLL.GetInstance().PosCustSalesRecharge(objCust, payAmt, decimal.Zero, out balance, salesPay.SalesId, salesPay.POSId, salesPay.PayId, salesPay.SalesId, model, salesPay.StoreId, salesPay.PayName, otherCustPays);
                if (rm.IsSuccess && rm.Data != null && rm.Data.code == "0" && rm.Data.data != null)
                {
                    objCust = rm.Data.data;
                    salesPay.PayTransId = rm.Data.data.rechargeNo;
                    resultType = ReturnType.Success;
                    return;
                }
                if (rm.IsSuccess && rm.Data != null && rm.Data.code == "1")
                {
                    strMsg = rm.Data.msg;
                    resultType = ReturnType.Exception;
                    return;
                }
                // Outcome unknown: the ledger is queried by sales id rather than charging again.
                while (queryResult)
                {
                    Thread.Sleep(3000);
                    CustRechargeLedgerMaster crl = null;
                    ResultModel<CustReturnData> rmd = CustomerBLL.GetInstance().GetCustrechargeledger(salesPay.StoreId, salesPay.SalesId, ref crl);
                    if (rmd.IsSuccess && rmd.Data != null && rmd.Data.code == "0" && crl != null)
                    {
                        queryCrl = crl;
                        objCust.ttlRecharge = currentRecharge - nAdPayAmt;
                        salesPay.PayTransId = crl.rechargeNo;
                        resultType = ReturnType.Success;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("会员卡付款异常:" + ex.Message);
                strMsg = ex.Message;
                resultType = ReturnType.Exception;
            }
        }
    }
}

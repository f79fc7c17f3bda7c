using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    // Stored-value card payment of a sale and the ledger lookup of an unclear payment, through
    // CustomerBLL as AdvertPayParam does.
    public static class SalesCtr
    {
        /// <summary>
        /// 储值卡支付(本金赠金比例在model.rcuCzFreeAmtVo)
        /// </summary>
        public static ReturnType RechargePayByRatio(CustRechargeLedgerMaster model, CustMaster cust, PaymentMaster payment, SalesPayMaster salesPay, out string strMsg)
        {
            strMsg = "";
            // The card is debited with a negative amount, gift part included.
            decimal payAmt = model.rcuCzFreeAmtVo != null ? model.rcuCzFreeAmtVo.czAmt + model.rcuCzFreeAmtVo.freeAmt : -salesPay.PayAmt;
            decimal balance;
            ResultModel<CustResultJosnToData> rm = CustomerBLL.GetInstance().PosCustSalesRecharge(cust, payAmt, decimal.Zero, out balance, salesPay.SalesId, salesPay.POSId, salesPay.PayId, salesPay.SalesId, model, salesPay.StoreId, salesPay.PayName, null);
            if (rm.IsSuccess && rm.Data != null && rm.Data.code == "0" && rm.Data.data != null)
            {
                cust.ttlRecharge = rm.Data.data.ttlRecharge;
                payment.Balance = rm.Data.data.ttlRecharge;
                salesPay.PayTransId = rm.Data.data.rechargeNo;
                return ReturnType.ExecSuccess;
            }
            if (rm.IsSuccess && rm.Data != null && rm.Data.code == "1")
            {
                strMsg = rm.Data.msg;
                return ReturnType.ExecNetException;
            }
            // Outcome unknown: the caller looks the sale up in the ledger.
            return ReturnType.Fail;
        }

        /// <summary>
        /// 按销售单查询储值卡付款台账,查询不到返回null
        /// </summary>
        public static CustRechargeLedgerMaster SelQuerySalesPayState(string salesId, string handoverHId)
        {
            CustRechargeLedgerMaster crl = null;
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().GetCustrechargeledger(SysConfig.GetInstance().G_StoreInfo.Id, salesId, ref crl);
            if (rm.IsSuccess && rm.Data != null && rm.Data.code == "0" && crl != null)
            {
                crl.cardleList = crl.custCardPays ?? crl.cardleList;
            }
            return crl;
        }
    }
}

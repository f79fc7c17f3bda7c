/*
 * Builds SalesPayMaster payment-detail lines for a sale. One method makes the line for the surplus
 * of a table's prepaid amount over the sale amount. The other makes a line from a chosen payment
 * method and amount. Both stamp the POS and store ids and the store name from the SysConfig
 * singleton.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Report;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using FrmHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Task = System.Threading.Tasks.Task;

namespace DrasaRia.MainMenu
{
    public partial class FrmPay : BaseForm
    {

        /// <summary>
        /// 组建赠送点数的支付明细行
        /// </summary>
        /// <param name="salesH"></param>
        /// <param name="TableParam"></param>
        /// <returns></returns>
        private SalesPayMaster GetZLPreAmtBigSalesAmt(SalesHMaster salesH, TableTransferParam TableParam)
        {
            SalesPayMaster salesPay = new SalesPayMaster();
            salesPay.Id = DrasaRia.Common.Utils.GuidToStringID();
            // ChangeFlag 1 marks this as the change line; AddSalesPay sets 0 for ordinary payment
            // lines.
            salesPay.ChangeFlag = 1;
            salesPay.SalesId = salesH.Id;
            salesPay.SalesNo = salesH.SalesNo;
            salesPay.PayCode = base.ChangePayCode;

            PaymentMaster pm = null;
            if (lstPayment != null)
            {
                // Takes the first payment whose PayCode equals "RB", ignoring case. If the list is
                // null or has no match, PayId, PayName and AllowBonus stay unset while PayCode
                // still comes from ChangePayCode.
                pm = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, "RB", true) == 0);
                if (pm != null)
                {
                    salesPay.PayId = pm.Id;
                    salesPay.PayName = pm.PayName;
                    salesPay.AllowBonus = pm.AllowBonus;
                }
            }

            salesPay.POSId = base.POSId;
            salesPay.StoreId = base.StoreId;
            salesPay.StoreCode = base.StoreId;

            salesPay.PayDate = DrasaRia.Common.Utils.CurrentDateToString;

            // The surplus is recorded only when the prepaid amount is positive and exceeds the
            // sale amount. For example, preAmt 100 and SalesAmt 80 give PayAmt 20. preAmt 50
            // against SalesAmt 80, or any missing table data, gives 0.
            if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preAmt > 0 && TableParam.apiStoreTable.preAmt > salesH.SalesAmt)
            {
                salesPay.PayAmt = DrasaRia.TData.DataParse.GetDecimal(TableParam.apiStoreTable.preAmt) - salesH.SalesAmt;
            }
            else
            {
                salesPay.PayAmt = decimal.Zero;
            }
            // Creator and creation time are copied from the sale header, unlike AddSalesPay, which
            // uses StaffId and the current time.
            salesPay.CreatedBy = salesH.CreatedBy;
            salesPay.CreatedTime = salesH.CreatedTime;
            salesPay.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            return salesPay;
        }


        /// <summary>
        /// 添加支付明细
        /// </summary>
        /// <param name="strTransId"></param>
        /// <param name="LklRemark"></param>
        /// <param name="strRemark"></param>
        /// <param name="PayType"></param>
        /// <param name="payValue"></param>
        /// <param name="payment"></param>
        /// <param name="strPayActAmt">实付金额</param>
        /// <param name="payOrderId"></param>
        /// <returns></returns>
        private SalesPayMaster AddSalesPay(string strTransId, string LklRemark, string strRemark, string PayType,
            decimal payValue, PaymentMaster payment, string strPayActAmt = null,string payOrderId=null)
        {
            SalesPayMaster payMaster = new SalesPayMaster();
            // A supplied payOrderId becomes the line Id, so repeating it reuses that Id; otherwise
            // a new GUID string is generated.
            payMaster.Id = string.IsNullOrEmpty(payOrderId) ? DrasaRia.Common.Utils.GuidToStringID() : payOrderId;
            payMaster.ChangeFlag = 0;
            payMaster.PayCode = payment.PayCode;
            payMaster.PayId = payment.Id;
            payMaster.POSId = POSId;
            payMaster.StoreId = StoreId;
            payMaster.PayName = payment.PayName;
            payMaster.StoreCode = StoreId;
            payMaster.PayDate = Utils.CurrentDateToString;
            payMaster.PayAmt = payValue;
            payMaster.PayTransId = strTransId;
            // Only an AllowChange value of exactly 1 makes the line allow change.
            payMaster.IsAllowChange = payment.AllowChange == 1 ? true : false;
            payMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            payMaster.LklRemark = LklRemark;
            payMaster.Remark = strRemark;
            // Define1 carries the caller's PayType and Define2 the form's merchantId.
            payMaster.Define1 = PayType;
            payMaster.OnlinePay = payment.OnlinePay;
            payMaster.CreatedTime = Utils.CurrentDateTimeToString;
            payMaster.CreatedBy = StaffId;
            payMaster.Define2 = merchantId;
            //储值卡支付扣的是本金，所以赠送金额同样需要计算
            payMaster.AllowPoint = payment.AllowPoint;
            payMaster.AllowBonus = payment.AllowBonus;
            // The actual paid amount defaults to payValue when no string is given. For example,
            // payValue 50 with strPayActAmt "45" stores 45, and with null it stores 50.
            payMaster.payActAmt = !string.IsNullOrEmpty(strPayActAmt) ? DrasaRia.TData.DataParse.GetDecimal(strPayActAmt) : payValue;
            return payMaster;
        }
    }
}

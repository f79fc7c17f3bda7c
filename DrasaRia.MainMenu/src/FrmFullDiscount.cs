/*
 * Applies a whole-order discount and settles the sale in cash when the dialog closes with OK. The
 * total, sales lines and customer given to the constructor feed CashSettle, which works out the
 * amount to pay, builds the sale, attaches one cash payment and saves it. If settling fails, the
 * form stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 折扣速结: 整单折扣后直接以现金结账, OK 时销售已保存.
    /// </summary>
    public class FrmFullDiscount : FrmDiscount
    {
        private readonly decimal ttlAmt;
        private readonly List<SalesDetailMaster> lstSales;
        private readonly CustMaster objCust;

        public FrmFullDiscount(decimal amount, bool wholeOrder, int authority, List<SalesDetailMaster> lstSalesDetail, CustMaster customer)
            : base("折扣速结", amount, wholeOrder, authority)
        {
            ttlAmt = amount;
            lstSales = lstSalesDetail;
            objCust = customer;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Settlement runs on close, so a failure cancels the close and clears DialogResult;
            // callers then never see OK for an unsaved sale.
            if (DialogResult == DialogResult.OK && !CashSettle())
            {
                e.Cancel = true;
                DialogResult = DialogResult.None;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// 折后金额同 FrmPay 整单折扣, 折扣额由 GetSalesData 分摊到各行
        /// </summary>
        private bool CashSettle()
        {
            decimal payAmt = ReturnValue;
            // When IsDiscountAmt is neither 0 nor 2, ReturnValue is a percentage applied only to
            // the discountable part: total 200, non-discountable 20, rate 90 gives 180×0.9+20 =
            // 182.
            if (IsDiscountAmt != 0 && IsDiscountAmt != 2)
            {
                payAmt = decimal.Round((Math.Abs(ttlAmt) - TTLNoDiscountValue) * (ReturnValue / 100) + TTLNoDiscountValue, 2);
                if (DisRoundType == RoundType.四舍五入)
                {
                    decimal whole = decimal.Truncate(payAmt);
                    // Rounds down to the nearest half, so 182.7 becomes 182.5 and 182.3 becomes
                    // 182.
                    payAmt = payAmt - whole >= 0.5M ? whole + 0.5M : whole;
                }
                else if (DisRoundType == RoundType.整数)
                {
                    payAmt = decimal.Truncate(payAmt);
                }
                else if (DisRoundType == RoundType.一位)
                {
                    payAmt = decimal.Truncate(payAmt * 10) / 10;
                }
            }
            // The calculation uses the absolute total, so the sign of a negative total is restored
            // here.
            if (ttlAmt < 0)
            {
                payAmt = -payAmt;
            }
            PaymentMaster cash = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == SysConfig.RBPayCode);
            if (cash == null)
            {
                DrasaRiaMessageBox.ShowMsg("未开启现金支付方式!");
                return false;
            }
            SalesCommonMaster salesCommon;
            // The discount passed is the difference from the original total, for example 200 − 182
            // = 18.
            if (!CommonSales.GetInstance().GetSalesData(lstSales, cash, objCust, payAmt, ttlAmt - payAmt, "折扣速结", out salesCommon, false, true, false))
            {
                return false;
            }
            salesCommon.lstSalesPay = new List<SalesPayMaster> { CommonSales.GetInstance().GetSalePay(salesCommon.objSalesH, cash, "折扣速结") };
            salesCommon.lstSalesPay[0].POSId = POSId;
            CommonSales.SaveBusinessOrder(cash, salesCommon, salesCommon.lstSalesPay[0]);
            // The business order is saved before the sale, and only the sale save decides whether
            // the form may close.
            return CommonSales.GetInstance().SaveSalesData(salesCommon, AllowPrint, objCust);
        }
    }
}

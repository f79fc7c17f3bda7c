/*
 * Shows a payment QR code for a fixed amount and waits for the order to be paid. When shown, the
 * form generates the code from queryPay, records the pending order through ReplaceOrder when a
 * sale is given, and starts a 3000 ms timer. Each tick calls QueryPaid. On the first paid answer,
 * QueryPaid fills the Return properties and closes with OK. Cancel or Escape asks once more before
 * closing with Cancel.
 */
using System;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.FBBLL;
using DrasaRia.Pay.FBPOS;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 付呗POS支付: shows the order QR code for the amount and polls the order until it is paid.
    /// </summary>
    public partial class FrmFBPosPay : BaseForm
    {
        private readonly decimal payValue;
        /// <summary>
        /// Built once from TransId and the amount. Both the QR code and every query use this same
        /// object.
        /// </summary>
        private readonly QueryPayMaster queryPay;
        private readonly SalesCommonMaster salesCommmon;

        public FrmFBPosPay(decimal payValue, string TransId, SalesCommonMaster currentSalesCommmon)
        {
            InitializeComponent();
            this.payValue = payValue;
            this.salesCommmon = currentSalesCommmon;
            this.pnlTitle.BackColor = GetColor();
            this.lblAmt.Text = payValue.ToString("N2");
            queryPay = new QueryPayMaster { PayOrder = TransId, Amt = payValue };
        }

        /// <summary>
        /// Set only on a paid answer, to the requested amount.
        /// </summary>
        public decimal ReturnPayValue { get; set; }

        /// <summary> 付呗订单号, the order the refund is sent for </summary>
        public string ReturnTransId { get; set; }

        /// <summary>
        /// On a paid answer this holds the returned trade_no, and PayType holds the returned type.
        /// </summary>
        public string LklRemark { get; set; }

        public string PayType { get; set; }

        /// <summary>
        /// A millisecond timestamp name handed to ReplaceSavePutOrder.
        /// </summary>
        public string orderFileName { get; set; }

        private void FrmFBPosPay_Shown(object sender, EventArgs e)
        {
            ptbQrCode.Image = FBPOSPayBLL.FBOrderCode(queryPay);
            // Without an image the timer never starts, and cancel closes without querying.
            if (ptbQrCode.Image == null)
            {
                lblText.Text = "生成支付二维码失败,请重试.";
                return;
            }
            if (salesCommmon != null)
            {
                try
                {
                    orderFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    salesCommmon.tableName = queryPay.PayOrder;
                    ReplaceOrder.ReplaceSavePutOrder(salesCommmon, SysConfig.FBPOSPayCode, payValue, orderFileName, string.Empty);
                }
                catch (Exception ex)
                {
                    Log.SaveLogOnlinePay(string.Format("保存异常单失败:{0}", ex.ToString()));
                }
            }
            tmQuery.Start();
        }

        /// <summary>
        /// True once the order is paid; the dialog then closes with OK.
        /// </summary>
        private bool QueryPaid()
        {
            returnFBPayMaster ret = FBPOSPayBLL.FBquery(queryPay);
            // All comparisons ignore case. Any miss returns false and changes no state.
            if (ret == null || string.Compare(ret.result_code, FBCode.FBresult_code, true) != 0 || ret.data == null
                || string.Compare(ret.data.trade_state, FBCode.FBorderSUCCESS, true) != 0)
            {
                return false;
            }
            ReturnPayValue = payValue;
            ReturnTransId = ret.data.order_sn;
            LklRemark = ret.data.trade_no;
            PayType = ret.data.type;
            Log.SaveLogOnlinePay(string.Format("付呗POS支付成功,支付金额:{0},订单号:{1},付呗订单号:{2}", payValue, queryPay.PayOrder, ret.data.order_sn));
            DialogResult = DialogResult.OK;
            return true;
        }

        private void tmQuery_Tick(object sender, EventArgs e)
        {
            // Stopped during the query and restarted only when unpaid, so each 3000 ms wait counts
            // from the end of the previous query.
            tmQuery.Stop();
            if (!QueryPaid())
            {
                tmQuery.Start();
            }
        }

        /// <summary>
        /// The order is asked once more before closing, so a payment made just now is kept.
        /// </summary>
        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            tmQuery.Stop();
            // The || stops early: with no QR code, no query is made.
            if (ptbQrCode.Image == null || !QueryPaid())
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void FrmFBPosPay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_BtnClick(null, null);
            }
        }
    }
}

using System;
using System.Windows.Forms;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;

namespace DrasaRia.MainMenu
{
    // 储值卡订单确认: the card payment of this sale ended without a clear answer. The cashier asks
    // the server whether its ledger holds the payment; found closes with OK and the transaction
    // number, cancel lets the sale drop the card payment.
    public partial class FrmOrderSheet : BaseForm
    {
        private readonly string salesId;
        private readonly CustMaster cust;

        public string ReturnTransId { get; private set; }

        public FrmOrderSheet(decimal adPayAmt, string salesId, CustMaster cust, decimal gwkPayAmt)
        {
            InitializeComponent();
            this.salesId = salesId;
            this.cust = cust;
            lblInfo.Text = string.Format("会员:{0} {1}\r\n储值支付:{2}  购物卡支付:{3}\r\n单号:{4}", cust.custCode, cust.custName, adPayAmt.ToString("N2"), gwkPayAmt.ToString("N2"), salesId);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            CustRechargeLedgerMaster crl = null;
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().GetCustrechargeledger(StoreId, salesId, ref crl);
            if (rm.IsSuccess && rm.Data != null && rm.Data.code == "0" && crl != null)
            {
                cust.posCustrechargeledger = crl;
                ReturnTransId = crl.rechargeNo;
                DialogResult = DialogResult.OK;
                return;
            }
            lblResult.Text = "未查询到该单的储值支付记录,请稍后再试或取消.";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

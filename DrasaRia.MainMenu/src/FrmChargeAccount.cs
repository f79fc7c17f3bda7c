using System;
using System.Windows.Forms;
using DrasaRia.CustManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 记账(赊账)付款前让收银员确认会员和赊账金额: OK 继续赊账, Cancel 放弃
    /// </summary>
    public partial class FrmChargeAccount : BaseForm
    {
        private readonly CustMaster cust;
        private readonly string chargeAmt;

        public FrmChargeAccount(CustMaster custMaster, string amt)
        {
            InitializeComponent();
            cust = custMaster;
            chargeAmt = amt;
        }

        private void FrmChargeAccount_Load(object sender, EventArgs e)
        {
            lblCust.Text = cust == null ? "会员:" : string.Format("会员: {0} ({1})", cust.custName, cust.custCode);
            lblMobile.Text = "手机号: " + (cust == null ? "" : cust.custMobile);
            lblAmt.Text = "赊账金额: " + SysConfig.GetInstance().paySymbol + chargeAmt;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cust == null)
            {
                Common.DrasaRiaMessageBox.ShowMsg("赊账必须先选择会员.");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

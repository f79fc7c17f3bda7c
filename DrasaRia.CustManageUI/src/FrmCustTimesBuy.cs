/*
 * Sells a chosen timed card to the member passed in, in a chosen quantity, paid with one chosen
 * method. Load filters and binds the payment list, then runs the first search. QueryTimes fetches
 * cards matching the search text into timesList, which backs the grid. On OK, the selected row's
 * ItemTimesMaster is validated, priced, confirmed, paid online when the method needs it, filled
 * with customer, payment, cashier and ledger fields, and sent as a one-element list to the buy
 * call. Only a successful response logs the sale and closes with OK.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 购买次卡: sells a timed card (a number of visits) to the member.
    /// </summary>
    public partial class FrmCustTimesBuy : BaseForm
    {
        private FrmKeyboard frmKeyborad;
        private readonly CustMaster custMaster;
        private List<ItemTimesMaster> timesList = new List<ItemTimesMaster>();
        /// <summary>
        /// Payment methods left after the filter; btnOK_Click reads the chosen one back from
        /// SelectedItem as a PaymentMaster.
        /// </summary>
        private List<PaymentMaster> lstPayment;

        public FrmCustTimesBuy(CustMaster custMaster, FrmKeyboard keyborad)
        {
            InitializeComponent();
            this.custMaster = custMaster;
            this.frmKeyborad = keyborad;
        }

        private void FrmCustTimesBuy_Load(object sender, EventArgs e)
        {
            lblCust.Text = string.Format("会员:{0}({1})", custMaster.custName, custMaster.custCode);
            dgvTimes.AutoGenerateColumns = false;
            // Stored-value payments cannot buy a timed card here.
            lstPayment = PaymentBLL.GetInstance().GetModelListEnable().FindAll(p =>
                !p.PayCode.Equals("YHJ") && !p.PayCode.Equals("GWK") && !p.PayCode.Equals("SZHK")
                && !p.PayCode.Equals("YFK") && !p.PayCode.Equals(SysConfig.SZPayCode));
            cmbPayment.DisplayMember = "PayName";
            // ValueMember is Id, but btnOK_Click uses the whole item from SelectedItem, so Id,
            // PayCode and PayName are all at hand.
            cmbPayment.ValueMember = "Id";
            cmbPayment.DataSource = lstPayment;
            txtQty.Text = "1";
            QueryTimes();
        }

        private void QueryTimes()
        {
            ResultModel<ResultComData> rm = CustomerBLL.GetInstance().GetPRuleItemtimesPage(StoreId, "100", "1", txtSearch.Text.Trim());
            // A transport failure, a missing body or any code other than "0" counts as failure;
            // the grid then keeps its previous rows.
            if (!rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                // The server's msg is shown if present; otherwise a fixed text plus the transport
                // error.
                DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "次卡查询失败" + rm.ErrorMessage, "提示");
                return;
            }
            // A records string that gives null becomes an empty list, so timesList stays non-null
            // for btnOK_Click's Count check.
            timesList = new JsonFile<List<ItemTimesMaster>>().GetInstanceByStr(rm.Data.records) ?? new List<ItemTimesMaster>();
            dgvTimes.DataSource = timesList;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            QueryTimes();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                QueryTimes();
            }
        }

        private void lklblSalesman_Click(object sender, EventArgs e)
        {
            using (FrmSelectSalesman dlg = new FrmSelectSalesman())
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.OK)
                {
                    // The staff id goes in Tag and is read later as salesManId; cancelling the
                    // picker keeps any earlier choice.
                    lklblSalesman.Tag = dlg.ReturnStaffId;
                    lklblSalesman.Text = dlg.ReturnStaffName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both checks guard the lookup of timesList by row index below.
            if (dgvTimes.CurrentRow == null || timesList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择次卡！");
                return;
            }
            int qty;
            if (!int.TryParse(txtQty.Text.Trim(), out qty) || qty <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入大于0的购买数量！");
                txtQty.Focus();
                return;
            }
            PaymentMaster payment = cmbPayment.SelectedItem as PaymentMaster;
            if (payment == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择支付方式！");
                return;
            }
            // The grid is bound to timesList, so the row index is used directly as the list index.
            ItemTimesMaster item = timesList[dgvTimes.CurrentRow.Index];
            // A price of 99.00 with quantity 2 gives 198.00 for the confirmation prompt.
            decimal payAmt = item.timesRetailPrice * qty;
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("确认购买[{0}]x{1},金额{2}?", item.timesName, qty, payAmt.ToString("N2")), "购买次卡") != DialogResult.Yes)
            {
                return;
            }
            string payTransId = string.Empty;
            // Online methods open the pay dialog with a fresh id; cancelling it aborts before
            // anything is sent, and on success its returned value replaces payAmt, so the recorded
            // amount is the one actually paid.
            if (payment.IsOnlinePay)
            {
                using (FrmLinePay frm = new FrmLinePay(payment.PayCode, payAmt, Utils.GuidToStringID(), null, string.Empty, false))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    payAmt = frm.ReturnPayValue;
                    payTransId = frm.ReturnTransId;
                }
            }
            item.custId = custMaster.id;
            item.posId = POSId;
            // Concatenating with "" turns an unset Tag into an empty string instead of null.
            item.salesManId = lklblSalesman.Tag + "";
            item.payId = payment.Id;
            item.payCode = payment.PayCode;
            item.payName = payment.PayName;
            // Amount and actual amount are both payAmt, with zero change and zero discount.
            item.payAmt = payAmt.ToString();
            item.payActAmt = payAmt.ToString();
            item.payChangeAmt = "0";
            item.discountAmt = "0";
            item.transPayNo = payTransId;
            // A new ledger id is made on each attempt, so a retry after failure sends a different
            // one.
            item.custItemTimesLedgerId = Utils.GuidToStringID();
            // The same object carries both the catalog entry and the purchase fields, so its own
            // id is copied into itemTimesId.
            item.itemTimesId = item.id;
            item.purchNmber = qty.ToString();
            item.remark = txtRemark.Text.Trim();
            item.cashierId = StaffId;
            item.cashierCode = StaffCode;
            item.cashierName = StaffName;
            item.handoverId = SysConfig.GetInstance().HandoverHId;
            // The list element itself is filled and sent, so these fields stay set on that entry
            // even if the call fails.
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().DoCustomerBuyItemTimes(new List<ItemTimesMaster> { item });
            // Same success test as QueryTimes; on failure the form stays open for another try.
            if (!rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "购买次卡失败", "提示");
                return;
            }
            // Logged only after success, with member code, card name, quantity, payment name and
            // final amount.
            Log.SaveLogByBusiness(string.Format("会员{0}购买次卡[{1}]x{2},{3}:{4}", custMaster.custCode, item.timesName, qty, payment.PayName, payAmt));
            DrasaRiaMessageBox.ShowMsg("购买次卡成功！", "提示");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}

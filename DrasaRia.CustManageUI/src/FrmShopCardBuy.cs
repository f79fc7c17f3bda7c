/*
 * Sells one of the store's stored-value card types to a member. On load, the form fills the
 * payment list, dropping the listed payment codes, and runs a card query. The user then picks a
 * card, a payment method and an optional salesman. Online payment methods first go through
 * FrmLinePay, which can change the amount and supplies a transaction id. The chosen card object is
 * filled with member, payment, cashier and handover fields and sent as the purchase request. On
 * success the form logs the sale, reads the member again and closes with OK.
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
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 储值卡购买: sells one of the store's stored-value card types to the member. On success
    /// the member is read again, so curCustMaster carries the new card.
    /// </summary>
    public partial class FrmShopCardBuy : BaseForm
    {
        private FrmKeyboard frmKeyborad;
        /// <summary>
        /// Starts empty so the Count check in btnOK_Click works before any query. Each successful
        /// query replaces it, and the grid is bound to it.
        /// </summary>
        private List<ShopCard> cardList = new List<ShopCard>();
        private List<PaymentMaster> lstPayment;

        /// <summary>
        /// The member, read again after a purchase.
        /// </summary>
        public CustMaster curCustMaster { get; private set; }

        /// <summary>
        /// custMaster must not be null, because the Load handler reads its name and code.
        /// </summary>
        public FrmShopCardBuy(CustMaster custMaster, FrmKeyboard keyborad)
        {
            InitializeComponent();
            this.curCustMaster = custMaster;
            this.frmKeyborad = keyborad;
        }

        private void FrmShopCardBuy_Load(object sender, EventArgs e)
        {
            lblCust.Text = string.Format("会员:{0}({1})", curCustMaster.custName, curCustMaster.custCode);
            // With generation off, only the columns defined on the grid itself are shown.
            dgvCard.AutoGenerateColumns = false;
            // Stored-value payments cannot buy a stored-value card.
            lstPayment = PaymentBLL.GetInstance().GetModelListEnable().FindAll(p =>
                !p.PayCode.Equals("AD") && !p.PayCode.Equals("YHJ") && !p.PayCode.Equals("GWK")
                && !p.PayCode.Equals("SZHK") && !p.PayCode.Equals("YFK") && !p.PayCode.Equals(SysConfig.SZPayCode));
            cmbPayment.DisplayMember = "PayName";
            cmbPayment.ValueMember = "Id";
            // DisplayMember and ValueMember are set before DataSource, so the combo binds with the
            // right members from the start.
            cmbPayment.DataSource = lstPayment;
            QueryCards();
        }

        private void QueryCards()
        {
            // Queries page "1" with size "100", so at most the first 100 matching cards are
            // listed. The search text is trimmed before it is sent.
            ResultModel<ResultComData> rm = CustomerBLL.GetInstance().GetShopCardQuery(txtSearch.Text.Trim(), StoreId, "1", "100");
            // A query succeeds only with IsSuccess, non-null Data and code "0". On failure the
            // grid keeps whatever list it showed before.
            if (!rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "储值卡查询失败" + rm.ErrorMessage, "提示");
                return;
            }
            // A null deserialisation result becomes an empty list, so neither the binding nor the
            // Count check sees null.
            cardList = new JsonFile<List<ShopCard>>().GetInstanceByStr(rm.Data.records) ?? new List<ShopCard>();
            dgvCard.DataSource = cardList;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            QueryCards();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                QueryCards();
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
                    // The staff id is kept in Tag and read back when the purchase is built.
                    lklblSalesman.Tag = dlg.ReturnStaffId;
                    lklblSalesman.Text = dlg.ReturnStaffName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvCard.CurrentRow == null || cardList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择储值卡！");
                return;
            }
            PaymentMaster payment = cmbPayment.SelectedItem as PaymentMaster;
            if (payment == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择支付方式！");
                return;
            }
            // The grid's current row index is used directly as the index into cardList, the list
            // the grid is bound to.
            ShopCard card = cardList[dgvCard.CurrentRow.Index];
            // A card with no retail price is charged 0.
            decimal payAmt = card.scRetailPrice.GetValueOrDefault();
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("确认购买[{0}],金额{1}?", card.cardName, payAmt.ToString("N2")), "储值卡购买") != DialogResult.Yes)
            {
                return;
            }
            string payTransId = string.Empty;
            if (payment.IsOnlinePay)
            {
                // A new id is generated for each online payment attempt. Cancelling the payment
                // form aborts the purchase with nothing sent.
                using (FrmLinePay frm = new FrmLinePay(payment.PayCode, payAmt, Utils.GuidToStringID(), null, string.Empty, false))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    // The amount actually paid online replaces the card's retail price.
                    payAmt = frm.ReturnPayValue;
                    payTransId = frm.ReturnTransId;
                }
            }
            // The request fields are written onto the selected ShopCard inside cardList itself.
            // They stay on that item after a failed purchase until the next query replaces the
            // list.
            card.custId = curCustMaster.id;
            card.custCode = curCustMaster.custCode;
            card.posId = POSId;
            // An empty Tag gives an empty id, and the salesman name is then left blank rather than
            // taking the link's text.
            card.salesManId = lklblSalesman.Tag + "";
            card.salesManName = string.IsNullOrEmpty(card.salesManId) ? "" : lklblSalesman.Text;
            card.payId = payment.Id;
            card.payCode = payment.PayCode;
            card.payName = payment.PayName;
            card.payAmt = payAmt;
            card.payChangeAmt = 0;
            card.transPayNo = payTransId;
            // Each purchase attempt gets a fresh ledger id.
            card.custShoppingcardLedgerId = Utils.GuidToStringID();
            card.shoppingcardId = card.id;
            card.remark = txtRemark.Text.Trim();
            card.cashierId = StaffId;
            card.cashierCode = StaffCode;
            card.cashierName = StaffName;
            card.handoverId = SysConfig.GetInstance().HandoverHId;
            card.buyStoreId = StoreId;
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().DoCustomerBuyShopCard(card);
            if (!rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "购买储值卡失败:" + rm.ErrorMessage, "提示");
                return;
            }
            // The sale is logged only after the server accepts it.
            Log.SaveLogByBusiness(string.Format("会员{0}购买储值卡[{1}],{2}:{3}", curCustMaster.custCode, card.cardName, payment.PayName, payAmt));
            string strMsg = "";
            CommonCust comCust = new CommonCust();
            comCust.BaseOwner = this;
            // If the member cannot be read again, curCustMaster keeps the old object, and the form
            // still closes with OK.
            List<CustMaster> lstCust = comCust.GetLstCustByIds(curCustMaster.id, ref strMsg);
            if (lstCust != null && lstCust.Count > 0)
            {
                curCustMaster = lstCust[0];
            }
            DrasaRiaMessageBox.ShowMsg("购买储值卡成功！", "提示");
            // OK tells the caller the purchase went through and curCustMaster can be read.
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
            // 0xA1 is WM_NCLBUTTONDOWN and 2 is HTCAPTION, so pressing on the title label drags
            // the borderless form like a caption bar.
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}

/*
 * Collects or refunds the difference of a goods exchange with one payment method and saves the
 * exchange as a single sale. The constructor fixes the amount, sign label and payment list. On
 * confirm, btnOk_BtnClick builds a header, stamps the exchange rows, adds one payment row, bundles
 * them with the original sale and saves them through SalesCommonBLL.SaveSalesNo. Only a successful
 * save fills CurrentSalesCommmon, lstSalesPay and IsPrint and closes the dialog with OK. A failed
 * save leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 换货支付: 以所选支付方式收取(差额为正)或退还(差额为负)换货差额,并保存换货单.
    /// </summary>
    public partial class FrmExchangePay : BaseForm
    {
        /// <summary>
        /// The caller's own rows: the confirm step writes header fields onto these objects before
        /// saving them as the exchange details.
        /// </summary>
        private readonly List<SalesDetailMaster> lstSales;
        /// <summary>
        /// Sent to the save only when orgSalesH is set; otherwise the save receives null for the
        /// original details.
        /// </summary>
        private readonly List<SalesDetailMaster> lstOrgDetail;
        /// <summary>
        /// The sign picks refund or payment. For example, -35.50 shows 35.50 under 应退金额, saves type
        /// "R", and puts -35.50 on both the header and the payment row.
        /// </summary>
        private readonly decimal salesAmt;
        private readonly CustMaster cust;
        private readonly SalesHMaster orgSalesH;

        /// <summary>
        /// lstSales 为换货明细(退回行数量为负),lstOrgDetail 为要更新已退数量的原单明细,orgSalesH 仅有单换货时传入.
        /// </summary>
        public FrmExchangePay(List<SalesDetailMaster> lstSales, List<SalesDetailMaster> lstOrgDetail, decimal salesAmt, CustMaster cust, SalesHMaster orgSalesH)
        {
            InitializeComponent();
            this.lstSales = lstSales;
            this.lstOrgDetail = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstOrgDetail);
            this.salesAmt = salesAmt;
            this.cust = cust;
            this.orgSalesH = orgSalesH;
            this.pnlTitle.BackColor = GetColor();
            this.lblAmtName.Text = salesAmt < 0 ? "应退金额:" : "应付金额:";
            this.lblAmt.Text = Math.Abs(salesAmt).ToString("N2");
            // Keeps enabled, offline methods that are either non-system or carry ChangePayCode. A
            // null configured list gives an empty combo.
            List<PaymentMaster> lstPayment = (SysConfig.GetInstance().G_LstPayment ?? new List<PaymentMaster>())
                .FindAll(p => p.Disabled == "0" && !p.IsOnlinePay && (p.IsSys == 0 || p.PayCode == ChangePayCode));
            cmbPayment.DisplayMember = "PayName";
            cmbPayment.DataSource = lstPayment;
            // Preselects the ChangePayCode method when it is offered; otherwise the combo keeps
            // its default selection.
            PaymentMaster cashPayment = lstPayment.Find(p => p.PayCode == ChangePayCode);
            if (cashPayment != null)
            {
                cmbPayment.SelectedItem = cashPayment;
            }
        }

        /// <summary> 是否打印小票 </summary>
        public bool IsPrint { get; private set; }

        /// <summary> 保存成功的换货单 </summary>
        public SalesCommonMaster CurrentSalesCommmon { get; private set; }

        /// <summary> 换货单的支付明细 </summary>
        public List<SalesPayMaster> lstSalesPay { get; private set; }

        private void btnOk_BtnClick(object sender, EventArgs e)
        {
            PaymentMaster payment = cmbPayment.SelectedItem as PaymentMaster;
            // SelectedItem is null when the filtered list is empty.
            if (payment == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择支付方式", "换货支付");
                return;
            }
            // One timestamp is shared by the header, every row and the payment row, so all records
            // carry the same time.
            string now = Utils.CurrentDateTimeToString;
            SalesHMaster salesH = new SalesHMaster();
            salesH.Id = Utils.GuidToStringID();
            salesH.SalesType = salesAmt < 0 ? "R" : "S";
            // The "R" or "S" prefix plus the next number for this POS. The rows and the payment
            // row copy this number later, so it must be set first.
            salesH.SalesNo = salesH.SalesType + SalesHBLL.GetInstance().GetMaxSalesNo(POSId, SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1");
            salesH.StoreId = StoreId;
            salesH.StoreCode = StoreCode;
            salesH.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            salesH.POSId = POSId;
            salesH.POSType = "S";
            salesH.SalesDate = Utils.CurrentDateToString;
            salesH.SalesTime = now;
            salesH.CreatedBy = StaffId;
            salesH.CreatedTime = now;
            salesH.CashierId = StaffId;
            salesH.CashierName = StaffName;
            salesH.CashierCode = StaffCode;
            salesH.HandoverId = SysConfig.GetInstance().HandoverHId;
            salesH.IsUpload = 0;
            // Sums signed quantities: returning 2 and taking 3 gives 1.
            salesH.SalesQty = lstSales.Sum(p => p.SalesQty);
            salesH.SalesAmt = salesAmt;
            salesH.PayAmt = salesAmt;
            // PayAmt equals SalesAmt, so no change is ever given.
            salesH.ChangeAmt = 0;
            salesH.Remark = salesAmt < 0 ? "换货退款" : "换货";
            if (orgSalesH != null)
            {
                salesH.ReturnSalesId = orgSalesH.Id;
                salesH.ReturnSalesNo = orgSalesH.SalesNo;
            }
            if (cust != null)
            {
                salesH.CustId = cust.id;
                salesH.CustCode = cust.custCode;
                salesH.CustName = cust.custName;
                salesH.CustPhone = cust.custMobile;
                salesH.CustGradeId = cust.gradeId;
                salesH.CustGradeName = cust.gradeName;
                salesH.BirthDay = cust.birthDay;
            }
            // Runs after the header is complete because each row copies its SalesNo, date and
            // store.
            lstSales.ForEach(p =>
            {
                p.StoreId = salesH.StoreId;
                p.StoreCode = salesH.StoreCode;
                p.SalesNo = salesH.SalesNo;
                p.SalesDate = salesH.SalesDate;
                p.CreatedBy = salesH.CreatedBy;
                p.CreatedTime = now;
                p.IsUpload = 0;
            });

            SalesPayMaster pay = new SalesPayMaster();
            pay.Id = Utils.GuidToStringID();
            pay.ChangeFlag = 0;
            pay.LineNo = 1;
            pay.PayId = payment.Id;
            pay.PayCode = payment.PayCode;
            pay.PayName = payment.PayName;
            pay.PayAmt = salesAmt;
            pay.AllowBonus = payment.AllowBonus;
            pay.IsAllowChange = payment.AllowChange == 1;
            pay.POSId = POSId;
            pay.StoreId = salesH.StoreId;
            pay.StoreCode = salesH.StoreCode;
            pay.StoreName = salesH.StoreName;
            pay.PayDate = salesH.SalesDate;
            pay.SalesId = salesH.Id;
            pay.SalesNo = salesH.SalesNo;
            pay.CreatedBy = salesH.CreatedBy;
            pay.CreatedTime = now;
            pay.CashierId = salesH.CashierId;
            pay.CashierCode = salesH.CashierCode;
            pay.CashierName = salesH.CashierName;

            SalesCommonMaster salesCommon = new SalesCommonMaster();
            salesCommon.objSalesH = salesH;
            salesCommon.lstSalesDetail = lstSales;
            salesCommon.lstSalesPay = new List<SalesPayMaster> { pay };
            salesCommon.SalesType = ServiceType.SaveExchange;
            salesCommon.objOrgSalesH = orgSalesH;
            salesCommon.lstOrgSalesDetail = orgSalesH != null ? lstOrgDetail : null;
            salesCommon.GroupSalesCost = SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1";
            // Stores with a parent organisation save without writing stock, as in the other save paths.
            bool isHeadOrg = string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId);
            var result = SalesCommonBLL.GetInstance().SaveSalesNo(salesCommon, isHeadOrg, SysConfig.GetInstance().StoreSysCodeIsNull);
            // On failure nothing is published. A retry builds a new header with a fresh Id and a
            // fresh sales number, and stamps the rows again.
            if (!result.IsSuccess)
            {
                Log.SaveLogByBusiness(string.Format("换货单{0}保存失败:{1}", salesH.SalesNo, result.ErrorMessage));
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(result.ErrorMessage) ? "换货单保存失败" : result.ErrorMessage, "换货支付");
                return;
            }
            // Outputs are set before DialogResult, because setting it ends the modal dialog.
            CurrentSalesCommmon = salesCommon;
            lstSalesPay = salesCommon.lstSalesPay;
            IsPrint = chkPrint.Checked;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FrmExchangePay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_BtnClick(null, null);
            }
        }
    }
}

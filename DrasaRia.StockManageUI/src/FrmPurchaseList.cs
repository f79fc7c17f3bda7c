/*
 * Shows purchase documents matching the code and date range in a paged grid, and opens
 * FrmPurchaseEdit to add, edit or receive. LoadData is the single refresh path: it queries a page,
 * binds it to the grid and redraws the pager. It runs on load, on query, on page change and after
 * every edit dialog closes. GetCurrent maps the grid's current row back to the bound list.
 * Receiving either reopens a pending receipt or first saves a new PR header with copied lines.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    /// 商品采购列表：按单号和日期查询采购订单与收货单，新增、编辑（FrmPurchaseEdit），把已审核的采购订单收货为收货单（PR）
    /// </summary>
    public partial class FrmPurchaseList : BaseForm
    {
        public FrmPurchaseList()
        {
            InitializeComponent();
            // Set before Load fires, so the first LoadData already requests pages of the
            // configured size.
            pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            // Both pickers start at today, so the first load shows only documents from the current
            // day.
            dtpStart.Value = DateTime.Now.Date;
            dtpEnd.Value = DateTime.Now.Date;
        }

        private void FrmPurchaseList_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            // Only the date part of each picker is sent. PageIndex comes from the pager, which
            // btnQuery resets to 1 before calling here.
            var result = PurchaseHBLL.GetInstance().GetResultMoudle(txtCode.Text.Trim(), dtpStart.Value.Date, dtpEnd.Value.Date, string.Empty, string.Empty, pagerControl1.PageSize, pagerControl1.PageIndex, 2, 3);
            dgvPurchase.DataSource = result.Data;
            // The pager gets the total row count rather than the page's row count, so it can work
            // out how many pages there are.
            pagerControl1.DrawControl(result.TTLCount);
        }

        private PurchaseHMaster GetCurrent()
        {
            // The as-cast gives null when nothing of this type is bound, so GetCurrent returns
            // null. The row index is used directly as the list index, which relies on the grid
            // keeping the list's order.
            List<PurchaseHMaster> list = dgvPurchase.DataSource as List<PurchaseHMaster>;
            // Status 3 marks the totals rows GetResultMoudle appends.
            PurchaseHMaster model = list != null && dgvPurchase.CurrentRow != null ? list[dgvPurchase.CurrentRow.Index] : null;
            return model != null && model.Status != 3 ? model : null;
        }

        private void ShowEdit(FrmPurchaseEdit frm)
        {
            frm.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the editor closes, and the list is then reloaded whatever
            // the dialog's result.
            frm.ShowDialog();
            LoadData();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Going back to page 1 keeps a narrower filter from asking for a page past its end.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ShowEdit(new FrmPurchaseEdit());
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            PurchaseHMaster model = GetCurrent();
            if (model == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择单据", this.Text);
                return;
            }
            ShowEdit(new FrmPurchaseEdit(model) { actionType = "修改" });
        }

        /// <summary>
        /// 收货：an approved order not yet fully received becomes a receipt (PR) holding its lines, TransId/TransCode naming
        /// the order; an unapproved receipt already made from it (GetReceivig) is opened again instead.
        /// </summary>
        private void btnReceive_Click(object sender, EventArgs e)
        {
            PurchaseHMaster order = GetCurrent();
            // If any one of these checks fails, the same message is shown and nothing is created.
            if (order == null || order.PurchaseType != EnumOrder.PO.ToString() || order.Status != 1 || order.DocType == "2")
            {
                DrasaRiaMessageBox.ShowMsg("请选择已审核且未全部收货的采购订单", this.Text);
                return;
            }
            // A null result means no pending receipt exists yet, so one is built and saved below.
            string receiptCode = PurchaseHBLL.GetInstance().GetReceivig(order.PurchaseCode);
            if (receiptCode == null)
            {
                PurchaseHMaster receipt = new PurchaseHMaster
                {
                    Id = Utils.GuidToStringID(), PurchaseCode = "PR" + DateTime.Now.ToString("yyMMddHHssmmfff"), PurchaseType = EnumOrder.PR.ToString(),
                    TransId = order.Id, TransCode = order.PurchaseCode, VendorId = order.VendorId, VendorCode = order.VendorCode,
                    StoreId = StoreId, StoreCode = StoreId, StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName, Status = 0, DocType = "0", Define1 = "0",
                    CreatedBy = StaffId, CreatedTime = Utils.CurrentDateTimeToString, PurchaseDate = Utils.CurrentDateToString,
                    PurchaseTTLAmt = order.PurchaseTTLAmt, Remark = order.Remark, ObjectState = DataState.Add
                };
                List<PurchaseDetailMaster> lines = PurchaseDetailBLL.GetInstance().GetPurchaseItem(order.Id, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                // Each line gets a fresh Id and the Add state, so it is saved as a new receipt
                // line instead of overwriting the order's line.
                lines.ForEach(p => { p.Id = Utils.GuidToStringID(); p.CreatedBy = StaffId; p.CreatedTime = SysConfig.CurrentDateTimeString; p.ObjectState = DataState.Add; });
                // Header and lines are saved in one call. On failure the method returns without
                // opening any editor.
                if (!PurchaseCommBLL.GetInstance().SavePurchase(new PurchaseCommMaster { PurchaseHMaster = receipt, PurchaseDetailList = lines }).IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("收货单保存失败", this.Text);
                    return;
                }
                receiptCode = receipt.PurchaseCode;
            }
            // The receipt is reloaded by its code so the editor gets the stored record, and
            // found[0] expects exactly one match.
            List<PurchaseHMaster> found = PurchaseHBLL.GetInstance().GetModelList(" AND PurchaseCode=@Code", new SQLiteParameter[] { new SQLiteParameter("@Code", receiptCode) });
            ShowEdit(new FrmPurchaseEdit(found[0]) { actionType = "修改" });
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

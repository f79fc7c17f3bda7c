/*
 * Builds a breakage slip of type GD in memory and lets the user pick a reason and goods for it. On
 * submit it saves the slip through GoodsTrafficBLL, requests approval and can print it. Every
 * handler works on the single stockadjh object: AddItem, delete and grid edits change its
 * reimburseDetails, and DataBind must follow each change to refresh the grid, reimbPrice and the
 * totals label. A slip that was not submitted is written to the Breakage JSON file when the form
 * closes, unless it is empty or came from the weighing screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 商品报损：选择报损原因和商品，提交报损单(GD)并审核、打印凭证；未提交的单据关闭时存为草稿 Breakage
    /// </summary>
    public partial class FrmGoodsStockadjh : BaseForm
    {
        /// <summary>
        /// The slip being edited. After the constructor it always has a docNo and a non-null
        /// reimburseDetails list, and every other method relies on both.
        /// </summary>
        private Stockadjh stockadjh;

        /// <summary>
        /// 报损单提交成功后不再存草稿
        /// </summary>
        private bool isSubmitted;

        /// <summary>
        /// 由称重商品界面带入的单据不存草稿（商品仍留在该界面）
        /// </summary>
        private bool saveDraft = true;

        public FrmGoodsStockadjh(Stockadjh draft)
        {
            InitializeComponent();
            // The More menu hands on an empty slip (no number) when no draft was kept.
            stockadjh = draft ?? new Stockadjh();
            // A restored draft keeps its number. A new slip gets "BS" plus a 15-digit timestamp
            // running from the two-digit year down to milliseconds.
            if (string.IsNullOrEmpty(stockadjh.docNo))
            {
                stockadjh.docNo = "BS" + DateTime.Now.ToString("yyMMddHHmmssfff");
            }
            if (stockadjh.reimburseDetails == null)
            {
                stockadjh.reimburseDetails = new List<reimburseDetails>();
            }
            txtRemark.Text = stockadjh.remark;
        }

        public FrmGoodsStockadjh(List<SalesDetailMaster> objSales, string objtye) : this(null)
        {
            // Chaining to this(null) means the slip is always new here, so this flag only blocks
            // the draft save on close.
            saveDraft = false;
            if (objSales != null)
            {
                foreach (SalesDetailMaster objItem in objSales)
                {
                    // Each sales line goes through AddItem, so repeated item codes merge into one
                    // row with the summed quantity at the first line's price.
                    AddItem(objItem.ItemId, objItem.ItemCode, objItem.ItemName, objItem.SalesPrice, objItem.SalesQty);
                }
            }
        }

        private void FrmGoodsStockadjh_Load(object sender, EventArgs e)
        {
            // Reasons are fetched for type GD. A null result or null list falls back to an empty
            // list, which leaves no reason selectable, so btnOK refuses to submit.
            ReturnStockadjtype types = GoodsTrafficBLL.getStockadjtype(StoreId, "GD").Data;
            cmbReason.DisplayMember = "AdjTypeName";
            cmbReason.ValueMember = "Id";
            cmbReason.DataSource = types != null && types.data != null ? types.data : new List<typedata>();
            if (!string.IsNullOrEmpty(stockadjh.reimbTypeId))
            {
                // This is set after DataSource so that the draft's reason can match one of the
                // bound Ids.
                cmbReason.SelectedValue = stockadjh.reimbTypeId;
            }
            DataBind();
        }

        /// <summary>
        /// 同一商品累加数量，否则新增一行
        /// </summary>
        private void AddItem(string itemId, string itemCode, string itemName, decimal price, decimal qty)
        {
            // Rows are keyed by itemCode, so an existing row keeps its first price and only gains
            // quantity.
            reimburseDetails detail = stockadjh.reimburseDetails.Find(p => p.itemCode == itemCode);
            if (detail == null)
            {
                // The price is stored as a "0.00" string and sortNo as Count+1, which keeps the
                // numbering at 1..n.
                detail = new reimburseDetails { itemId = itemId, itemCode = itemCode, itemName = itemName, price = price.ToString("0.00"), storeId = StoreId, sortNo = stockadjh.reimburseDetails.Count + 1 };
                stockadjh.reimburseDetails.Add(detail);
            }
            detail.qty += qty;
            // The loss amount comes from the rounded price text. For example, price 3.456 is
            // stored as "3.46", and qty 2 then gives 6.92.
            detail.lossAmt = decimal.Round(detail.qty * DataParse.GetDecimal(detail.price), 2);
        }

        private void DataBind()
        {
            // Clearing DataSource and binding a fresh ToList copy makes the grid rebuild. The copy
            // still holds the same detail objects, so cell edits reach them.
            dgvItem.DataSource = null;
            dgvItem.DataSource = stockadjh.reimburseDetails.ToList();
            // reimbPrice is only updated here, so the amount sent on submit is the one from the
            // last DataBind.
            stockadjh.reimbPrice = stockadjh.reimburseDetails.Sum(p => p.lossAmt);
            lblTotal.Text = string.Format("总数量:{0}  总金额:{1}", stockadjh.reimburseDetails.Sum(p => p.qty), stockadjh.reimbPrice.ToString("0.00"));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (FrmSearchItem frm = new FrmSearchItem(txtCode.Text.Trim(), "S", "BS", string.Empty, this))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                if (frm.ShowDialog() == DialogResult.OK && frm.ReturnItemList != null)
                {
                    foreach (ItemMaster item in frm.ReturnItemList)
                    {
                        // Picked items start at their purchase price with quantity 1. Picking an
                        // item already listed adds 1 to its row.
                        AddItem(item.Id, item.ItemCode, item.ItemName, item.PurchasePrice, 1);
                    }
                    txtCode.Text = string.Empty;
                    DataBind();
                }
            }
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter in the code box runs the same search-and-add path as the button.
                btnAdd_Click(sender, e);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvItem.CurrentRow == null)
            {
                return;
            }
            string itemCode = dgvItem.CurrentRow.Cells["itemCode"].Value + "";
            // AddItem keeps one row per code, so this removes exactly that row. The loop then
            // renumbers: deleting row 2 of 3 leaves sortNo 1 and 2.
            stockadjh.reimburseDetails.RemoveAll(p => p.itemCode == itemCode);
            for (int i = 0; i < stockadjh.reimburseDetails.Count; i++)
            {
                stockadjh.reimburseDetails[i].sortNo = i + 1;
            }
            DataBind();
        }

        private void dgvItem_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string itemCode = dgvItem.Rows[e.RowIndex].Cells["itemCode"].Value + "";
            reimburseDetails detail = stockadjh.reimburseDetails.Find(p => p.itemCode == itemCode);
            if (detail != null)
            {
                // Reads the quantity back from the edited cell and recomputes the loss amount at
                // the row's stored price.
                detail.qty = DataParse.GetDecimal(dgvItem.Rows[e.RowIndex].Cells["qty"].Value);
                detail.lossAmt = decimal.Round(detail.qty * DataParse.GetDecimal(detail.price), 2);
            }
            // Rebinding is deferred because replacing the DataSource inside CellEndEdit would
            // re-enter the grid's current-cell handling.
            BeginInvoke(new Action(DataBind));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Rejects an empty slip, and any row with zero or negative quantity, before the reason
            // is checked.
            if (stockadjh.reimburseDetails.Count == 0 || stockadjh.reimburseDetails.Exists(p => p.qty <= 0))
            {
                DrasaRiaMessageBox.ShowMsg("请选择报损商品并输入大于0的数量");
                return;
            }
            if (cmbReason.SelectedValue == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择报损原因");
                return;
            }
            stockadjh.storeId = StoreId;
            stockadjh.createdBy = StaffId;
            stockadjh.createdByName = StaffName;
            stockadjh.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            stockadjh.reimbTypeId = cmbReason.SelectedValue + "";
            // The reason's display text is stored in vendorName.
            stockadjh.vendorName = cmbReason.Text;
            stockadjh.transType = "GD";
            stockadjh.remark = txtRemark.Text.Trim();
            // Each attempt gets a new id, and the approval request below uses the same id.
            stockadjh.id = Utils.GuidToStringID();
            var add = GoodsTrafficBLL.AddStockadjh(stockadjh);
            if (add == null || add.Data == null || add.Data.code != "0")
            {
                DrasaRiaMessageBox.ShowMsg("报损单保存失败" + (add != null && add.Data != null ? ":" + add.Data.msg : ""));
                // If the save fails, the form stays open and isSubmitted stays false, so closing
                // still keeps a draft.
                return;
            }
            // The approval body is built by hand as JSON; the doubled braces in the format string
            // produce literal { and }.
            var approve = GoodsTrafficBLL.StockadjhApprove(string.Format("{{\"id\":\"{0}\",\"storeId\":\"{1}\"}}", stockadjh.id, StoreId));
            // This is set once the save succeeds, before approval is checked, so a slip whose
            // approval failed is not kept as a draft either.
            isSubmitted = true;
            // Printing runs whatever the approval outcome, and before the result message.
            if (chkPrint.Checked)
            {
                using (new FrmCommonPrint(stockadjh)) { }
            }
            bool approved = approve != null && approve.Data != null && approve.Data.code == "0";
            DrasaRiaMessageBox.ShowMsg(approved ? "报损单提交成功" : "报损单已保存，审核失败" + (approve != null && approve.Data != null ? ":" + approve.Data.msg : ""));
            DialogResult = DialogResult.OK;
            // Close raises FormClosing, which returns at once because isSubmitted is true.
            Close();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmGoodsStockadjh_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isSubmitted || !saveDraft || stockadjh.reimburseDetails.Count == 0)
            {
                return;
            }
            try
            {
                // Copies the current remark and reason, since only btnOK otherwise writes them.
                // With no selection, reimbTypeId becomes an empty string, so Load leaves the
                // reason unselected next time.
                stockadjh.remark = txtRemark.Text.Trim();
                stockadjh.reimbTypeId = cmbReason.SelectedValue + "";
                new JsonFile<Stockadjh>().Save2Exists(stockadjh, Utils.GetGoodFilePath("Breakage"));
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the close goes ahead.
                Log.SaveLogByError("报损草稿保存失败:" + ex.Message);
            }
        }
    }
}

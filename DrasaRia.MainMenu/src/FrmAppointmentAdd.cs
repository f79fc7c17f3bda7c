/*
 * Collects an appointment (customer phone, name, remark, date, start and end times, and item lines
 * found by code) and saves it to the server as a new or updated order. In "update" mode with
 * recordAdvanceOrderH set, the load handler copies its header fields and detail lines into the
 * controls and into lstDetail. Any other mode starts empty with a one-hour slot from the current
 * time. Adding, editing a quantity and deleting all change lstDetail, and BindItem then rebinds it
 * to the grid. OK validates the input, builds a SalesAdvanceOrderH, calls the add or update API
 * inside a waiting dialog, and returns DialogResult.OK only when the server's code is "0".
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 新增/修改预约单（"add" 新增，"update" 修改 recordAdvanceOrderH）
    /// </summary>
    public partial class FrmAppointmentAdd : BaseForm
    {
        /// <summary>
        /// Must be set before the form loads for update mode to take effect; if it is null,
        /// "update" acts as add both on load and on save.
        /// </summary>
        public recordAdvanceOrderH recordAdvanceOrderH { get; set; }

        public CashType CashTypes { get; set; }

        /// <summary>
        /// Only the exact value "update" is checked; any other string means add.
        /// </summary>
        private readonly string operType;

        /// <summary>
        /// The working list behind the grid. Grid row index equals list index because BindItem
        /// binds the rows in list order.
        /// </summary>
        private readonly List<SalesAdvanceOrderDetail> lstDetail = new List<SalesAdvanceOrderDetail>();

        public FrmAppointmentAdd(string type)
        {
            InitializeComponent();
            operType = type;
            dgvItem.AutoGenerateColumns = false;
            dtpStartTime.Value = SysConfig.CurrentDateTime;
            // Only the time of day of the start and end pickers is used on save; the calendar day
            // comes from dtpAppointDate.
            dtpEndTime.Value = SysConfig.CurrentDateTime.AddHours(1);
        }

        public FrmAppointmentAdd(string type, FrmMain frmMain, FrmKeyboard keyboard) : this(type)
        {
        }

        public FrmAppointmentAdd(string type, FrmGridMain frmGridMain, FrmKeyboard keyboard) : this(type)
        {
        }

        private void FrmAppointmentAdd_Load(object sender, EventArgs e)
        {
            palTitle.BackColor = GetColor();
            if (operType == "update" && recordAdvanceOrderH != null)
            {
                lblTitle.Text = "修改预约";
                txtCustPhone.Text = recordAdvanceOrderH.custPhone;
                txtCustName.Text = recordAdvanceOrderH.custName;
                txtRemark.Text = recordAdvanceOrderH.remark;
                DateTime date;
                // An empty or unparsable string leaves the picker at its current value instead of
                // failing.
                if (DateTime.TryParse(recordAdvanceOrderH.appointDate, out date))
                {
                    dtpAppointDate.Value = date;
                }
                if (DateTime.TryParse(recordAdvanceOrderH.startTime, out date))
                {
                    dtpStartTime.Value = date;
                }
                if (DateTime.TryParse(recordAdvanceOrderH.endTime, out date))
                {
                    dtpEndTime.Value = date;
                }
                // A null details list is treated as having no lines.
                foreach (recordAdvanceOrderDetail detail in recordAdvanceOrderH.details ?? new List<recordAdvanceOrderDetail>())
                {
                    lstDetail.Add(new SalesAdvanceOrderDetail()
                    {
                        id = detail.id,
                        advanceOrderId = detail.advanceOrderId,
                        storeId = detail.storeId,
                        storeName = detail.storeName,
                        itemId = detail.itemId,
                        itemCode = detail.itemCode,
                        itemName = detail.itemName,
                        itemQty = detail.itemQty,
                        itemRetailPrice = detail.itemRetailPrice,
                        sortNo = detail.sortNo
                    });
                }
                BindItem();
            }
            txtCustPhone.Focus();
        }

        private void BindItem()
        {
            int sortNo = 1;
            lstDetail.ForEach(p => p.sortNo = sortNo++);
            // Clearing the source first forces the grid to rebind, and ToList gives it a new list
            // holding the same objects, so added or removed lines appear.
            dgvItem.DataSource = null;
            dgvItem.DataSource = lstDetail.ToList();
            // Mono's link column draws no column text (UseColumnTextForLinkValue), so each row carries it.
            foreach (DataGridViewRow row in dgvItem.Rows)
            {
                row.Cells[colDelete.Index].Value = colDelete.Text;
            }
            // Total is the sum of qty × price, for example 2 × 15.5 + 1 × 3 = 34. The 0.## format
            // drops trailing zeros, so 34.50 shows as 34.5.
            lblTotal.Text = string.Format("合计：{0:0.##}", lstDetail.Sum(p => p.itemQty * p.itemRetailPrice));
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            string code = txtItemCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return;
            }
            // Only the first matching item is used.
            List<ItemMaster> models = ItemBLL.getInstance().GetModelList(" And ItemCode=@ItemCode", new SQLiteParameter[] { new SQLiteParameter("@ItemCode", code) });
            if (models == null || models.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("未找到商品[{0}]", code));
                txtItemCode.SelectAll();
                return;
            }
            ItemMaster item = models[0];
            // Scanning the same item again adds 1 to its existing line instead of creating a new
            // line.
            SalesAdvanceOrderDetail exist = lstDetail.Find(p => p.itemId == item.Id);
            if (exist != null)
            {
                exist.itemQty += 1;
            }
            else
            {
                lstDetail.Add(new SalesAdvanceOrderDetail()
                {
                    storeId = StoreId,
                    storeName = SysConfig.GetInstance().G_StoreInfo.StoreName,
                    itemId = item.Id,
                    itemCode = item.ItemCode,
                    itemName = item.ItemName,
                    itemSpec = item.Specification,
                    itemQty = 1,
                    itemRetailPrice = item.RetailPrice
                });
            }
            txtItemCode.Text = string.Empty;
            BindItem();
        }

        private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter reuses the button handler, which ignores its arguments.
                btnAddItem_Click(null, null);
            }
        }

        private void dgvItem_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != colItemQty.Index)
            {
                return;
            }
            decimal qty;
            // Appending "" turns a null cell value into an empty string, so TryParse fails instead
            // of throwing. Text that isn't a number, or a value of zero or less, falls back to the
            // stored quantity.
            if (!decimal.TryParse(dgvItem.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "", out qty) || qty <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("预约数量必须大于0");
                qty = lstDetail[e.RowIndex].itemQty;
            }
            lstDetail[e.RowIndex].itemQty = qty;
            // Posts BindItem to run after this handler returns, so the grid's data source is not
            // replaced while the grid is still ending the edit.
            BeginInvoke(new Action(BindItem));
        }

        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != colDelete.Index)
            {
                return;
            }
            // The row index addresses lstDetail directly because the grid shows the rows in list
            // order.
            lstDetail.RemoveAt(e.RowIndex);
            BindItem();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCustPhone.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("请输入顾客电话");
                txtCustPhone.Focus();
                return;
            }
            if (lstDetail.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请添加预约项目");
                txtItemCode.Focus();
                return;
            }
            // Both ends use the appointment day, so a slot cannot cross midnight. For example,
            // start 14:00 and end 13:30 is rejected, and so is an end time equal to the start.
            DateTime start = dtpAppointDate.Value.Date + dtpStartTime.Value.TimeOfDay;
            DateTime end = dtpAppointDate.Value.Date + dtpEndTime.Value.TimeOfDay;
            if (end <= start)
            {
                DrasaRiaMessageBox.ShowMsg("结束时间必须晚于开始时间");
                return;
            }
            bool isUpdate = operType == "update" && recordAdvanceOrderH != null;
            decimal totalAmt = lstDetail.Sum(p => p.itemQty * p.itemRetailPrice);
            // An update keeps the amount already paid and the pay status. unPayAmt is the new
            // total minus that amount, for example 100 − 30 = 70; a new order starts at 0 paid.
            decimal payAmt = isUpdate ? recordAdvanceOrderH.payAmt : 0M;
            // An add sends null id and advanceNo, and an update sends the existing ones. details
            // refers to lstDetail itself.
            SalesAdvanceOrderH orderH = new SalesAdvanceOrderH()
            {
                id = isUpdate ? recordAdvanceOrderH.id : null,
                advanceNo = isUpdate ? recordAdvanceOrderH.advanceNo : null,
                storeId = StoreId,
                storeName = SysConfig.GetInstance().G_StoreInfo.StoreName,
                posId = POSId,
                custPhone = txtCustPhone.Text.Trim(),
                custName = txtCustName.Text.Trim(),
                appointDate = start.ToString("yyyy-MM-dd"),
                appointTime = start.ToString("HH:mm"),
                startTime = start.ToString("yyyy-MM-dd HH:mm:ss"),
                endTime = end.ToString("yyyy-MM-dd HH:mm:ss"),
                remark = txtRemark.Text.Trim(),
                totalAmt = totalAmt,
                payAmt = payAmt,
                unPayAmt = totalAmt - payAmt,
                payStatus = isUpdate ? recordAdvanceOrderH.payStatus : 0,
                cashierId = StaffId,
                cashierCode = StaffCode,
                cashierName = StaffName,
                createdById = StaffId,
                createdByName = StaffName,
                transDate = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                details = lstDetail
            };
            ResultModel<WaimaiReturnData> rt = null;
            // The API call runs inside the waiting dialog. rt is captured by the delegate and read
            // only after ShowDialog returns.
            FrmWaiting frmWaiting = new FrmWaiting(delegate
            {
                rt = isUpdate ? ItemBLL.getInstance().PosAppointmentUpdate(orderH, HttpOperate.POST) : ItemBLL.getInstance().PosAppointmentAdd(orderH, HttpOperate.POST);
            }, 30, "正在保存预约信息,请稍后...");
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // A non-empty Message from the waiting dialog counts as failure and is shown before rt
            // is checked.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                return;
            }
            // Success needs IsSuccess, a non-null Data and code "0". The error text prefers the
            // server's msg, then ErrorMessage, and is empty when rt is null.
            if (rt == null || !rt.IsSuccess || rt.Data == null || rt.Data.code != "0")
            {
                string msg = rt == null ? "" : (rt.Data != null && !string.IsNullOrEmpty(rt.Data.msg) ? rt.Data.msg : rt.ErrorMessage);
                Log.SaveLogByError(string.Format("操作员:{0},保存预约订单失败，失败信息：[{1}].", StoreId + "-" + StaffCode, msg));
                DrasaRiaMessageBox.ShowMsg("保存预约失败:" + msg);
                return;
            }
            Log.SaveLogByBusiness(string.Format("操作员:{0},保存预约订单成功，顾客电话：[{1}].", StoreId + "-" + StaffCode, orderH.custPhone));
            // Setting DialogResult on a modal form closes it, and the caller sees OK only after a
            // successful save.
            this.DialogResult = DialogResult.OK;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // Closes the dialog as Cancel without saving anything.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

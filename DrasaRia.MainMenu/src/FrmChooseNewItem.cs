/*
 * Lets the user pick recently created items for label printing. The constructor sets the date
 * range to the seven days up to SysConfig.CurrentDateTime, and Load runs a search at once. Each
 * search asks ItemBLL.GetNewItem for items in that range that match the keyword. It rebuilds the
 * grid so that row i always comes from lstItem[i]. OK turns the checked rows back into ItemMaster
 * objects through that shared index and publishes them in returnPrintItemList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 选择新品打印标签：按建档时间查询商品，勾选的商品由 returnPrintItemList 返回
    /// </summary>
    public partial class FrmChooseNewItem : BaseForm
    {
        public List<ItemMaster> returnPrintItemList { get; set; }

        /// <summary>
        /// Holds the last search result in grid order, because btnOK_Click maps row indexes
        /// straight into this list.
        /// </summary>
        private List<ItemMaster> lstItem = new List<ItemMaster>();

        public FrmChooseNewItem()
        {
            InitializeComponent();
            dgvItem.AutoGenerateColumns = false;
            dtpStart.Value = SysConfig.CurrentDateTime.Date.AddDays(-7);
            dtpEnd.Value = SysConfig.CurrentDateTime.Date;
        }

        private void FrmChooseNewItem_Load(object sender, EventArgs e)
        {
            palTitle.BackColor = GetColor();
            btnSearch_Click(null, null);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (dtpEnd.Value.Date < dtpStart.Value.Date)
            {
                DrasaRiaMessageBox.ShowMsg("结束日期不能小于开始日期");
                return;
            }
            // Widens the picked dates to whole days, e.g. 3 to 5 March becomes "…-03 00:00:00"
            // through "…-05 23:59:59".
            string staDate = dtpStart.Value.ToString("yyyy-MM-dd 00:00:00");
            string endDate = dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59");
            // Asks for page 1 with a page size of 1000, so one search loads no more than that
            // page.
            var result = ItemBLL.getInstance().GetNewItem(staDate, endDate, txtKeyword.Text.Trim(), "", "", "", "", 1000, 1, "1");
            // A null result or null data becomes an empty list, so the grid is cleared and OK
            // finds nothing checked.
            lstItem = result != null && result.Data != null ? result.Data : new List<ItemMaster>();
            dgvItem.Rows.Clear();
            foreach (ItemMaster item in lstItem)
            {
                dgvItem.Rows.Add(false, item.ItemCode, item.ItemName, item.Specification, item.UnitName, item.RetailPrice);
            }
            // New rows start unchecked, so the select-all box is reset to match them.
            chkAll.Checked = false;
            // Shows the service's TTLCount rather than lstItem.Count.
            lblCount.Text = string.Format("共 {0} 条记录", result != null ? result.TTLCount : 0);
        }

        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch_Click(null, null);
            }
        }

        private void chkAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvItem.Rows)
            {
                // Runs after the click has already toggled chkAll, so every row copies the box's
                // new state.
                row.Cells[colCheck.Index].Value = chkAll.Checked;
            }
        }

        private void dgvItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == colCheck.Index)
            {
                DataGridViewCell cell = dgvItem.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Flips the stored value; Convert.ToBoolean turns a null value into false, so an
                // empty cell becomes checked.
                cell.Value = !Convert.ToBoolean(cell.Value);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            returnPrintItemList = dgvItem.Rows.Cast<DataGridViewRow>()
                .Where(r => Convert.ToBoolean(r.Cells[colCheck.Index].Value))
                .Select(r => lstItem[r.Index]).ToList();
            // With nothing checked, the dialog stays open and DialogResult is not set.
            if (returnPrintItemList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品");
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

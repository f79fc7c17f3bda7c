/*
 * Lists stock-take sheets filtered by sheet number, date range and status, one page at a time
 * through pagerControl1, and shows the detail lines of whichever row is current. Approve and
 * delete each re-read the sheet's status from the database, ask the user to confirm, call
 * STKTakeCommBLL, report the outcome and reload the list. Add opens FrmSTKTakeEdit as a modal
 * dialog and reloads only when it returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    /// 本地盘点单列表：按单号、日期、状态查询，查看明细，新增（FrmSTKTakeEdit），审核（写库存台账）或删除未审核的盘点单
    /// </summary>
    public partial class FrmSTKTakeList : BaseForm
    {
        public FrmSTKTakeList()
        {
            InitializeComponent();
            pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            comboStatus.DisplayMember = "Value";
            comboStatus.ValueMember = "Key";
            // In the status list, "-1" means all statuses. The selected key is later passed to the
            // query as a string.
            comboStatus.DataSource = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("-1", "全部"),
                new KeyValuePair<string, string>("0", "未审核"),
                new KeyValuePair<string, string>("1", "已审核")
            };
            // Both pickers start at today's date, so the first load shows only today's sheets.
            dtpStart.Value = DateTime.Now.Date;
            dtpEnd.Value = DateTime.Now.Date;
        }

        private void FrmSTKTakeList_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            // Appending "" turns a null SelectedValue into an empty string. Both dates are cut to
            // midnight with .Date before they are passed on.
            var result = STKTakeBLL.GetInstance().GetResultMoudle(txtSTKNo.Text.Trim(), dtpStart.Value.Date, dtpEnd.Value.Date, comboStatus.SelectedValue + "", pagerControl1.PageSize, pagerControl1.PageIndex);
            dgvTake.DataSource = result.Data;
            pagerControl1.DrawControl(result.TTLCount);
            // Called after rebinding so the detail grid follows the new current row, or is cleared
            // when the page is empty.
            ShowDetail();
        }

        private STKTakeMaster GetCurrentTake()
        {
            List<STKTakeMaster> list = dgvTake.DataSource as List<STKTakeMaster>;
            // The grid row index is used directly as the position in the bound list. The method
            // returns null when the data source is not a List<STKTakeMaster> or no row is current.
            return list != null && dgvTake.CurrentRow != null ? list[dgvTake.CurrentRow.Index] : null;
        }

        private void ShowDetail()
        {
            STKTakeMaster take = GetCurrentTake();
            // The detail grid is cleared when no sheet is selected. Otherwise it receives the
            // lines for the sheet's Id, read with the configured QtyNumber setting.
            dgvDetail.DataSource = take != null ? STKDetailBLL.GetInstance().GetSTKDetailItem(take.Id, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) : null;
        }

        private void dgvTake_SelectionChanged(object sender, EventArgs e)
        {
            ShowDetail();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Resets to page 1 so a new filter does not open on a page past the end of its
            // results.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (FrmSTKTakeEdit frm = new FrmSTKTakeEdit { StartPosition = FormStartPosition.CenterParent })
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            STKTakeMaster take = GetCurrentTake();
            if (take == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要审核的盘点单", this.Text);
                return;
            }
            // The status is read fresh by STKNo rather than from the row object, so a sheet
            // approved since the last load is still caught.
            if (STKTakeBLL.GetInstance().CurrentStatus(take.STKNo) == 1)
            {
                DrasaRiaMessageBox.ShowMsg("盘点单[" + take.STKNo + "]已审核", this.Text);
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认审核盘点单[" + take.STKNo + "]", "确认") != DialogResult.Yes)
            {
                return;
            }
            // These approval fields are set on the row object in memory before saving. LoadData
            // below replaces the list whether the save succeeds or fails.
            take.STKStatus = 1;
            take.AprrovedTime = SysConfig.CurrentDateTimeString;
            take.AprrovedBy = StaffId;
            take.AprrovedByName = StaffName;
            // The detail lines are read again here and sent with the master record as one approval
            // package.
            STKTakeCommMaster comm = new STKTakeCommMaster { STKTakeMaster = take, STKDetailList = STKDetailBLL.GetInstance().GetSTKDetailItem(take.Id, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) };
            DrasaRiaMessageBox.ShowMsg(STKTakeCommBLL.GetInstance().SaveAprroved(comm).IsSuccess ? "审核成功" : "审核失败", this.Text);
            LoadData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            STKTakeMaster take = GetCurrentTake();
            if (take == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的盘点单", this.Text);
                return;
            }
            // Same fresh status check as approval. Sheets with status 1 cannot be deleted.
            if (STKTakeBLL.GetInstance().CurrentStatus(take.STKNo) == 1)
            {
                DrasaRiaMessageBox.ShowMsg("已审核的盘点单不能删除", this.Text);
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认删除盘点单[" + take.STKNo + "]", "确认") != DialogResult.Yes)
            {
                return;
            }
            DrasaRiaMessageBox.ShowMsg(STKTakeCommBLL.GetInstance().DeleteSTKTake(take.STKNo).IsSuccess ? "删除成功" : "删除失败", this.Text);
            LoadData();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

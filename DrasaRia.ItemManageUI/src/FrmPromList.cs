/*
 * Lists promotion plans in a paged grid and opens the add, edit, copy, stop and delete actions on
 * them. LoadData is the single refresh path: it reads the search text, both date pickers and the
 * pager's page, queries PromHBLL, numbers the rows and binds them, and every action reloads
 * through it on success. Binding fires dgvProm_DataSourceChanged, which locks some rows; the
 * cell-click handler then skips edits on those rows. Stopping a promotion, and closing the form,
 * reset the shared promotion state held by SysConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.ItemManageUI {
    public partial class FrmPromList : BaseForm {
        /// <summary>
        /// Hides the add and delete buttons and the grid column at index 3, which is dgvCopy in the
        /// designer's column order, when the store is a yunVersionData store or a standard-version
        /// store that is not the main POS client.
        /// </summary>
        public FrmPromList() {
            InitializeComponent();

            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData) {
                this.btnAdd.Visible = false;
                this.btndel.Visible = false;
                dgvProm.Columns[3].Visible = false;

            }
            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.StandVersion && !SysConfig.GetInstance().MainPOSClient) {
                this.btnAdd.Visible = false;
                this.btndel.Visible = false;
                dgvProm.Columns[3].Visible = false;
            }
            pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            txtSeach.EmptyTextTip = "促销单号/名称搜索";

        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e) {
            // The two locals take their values from the opposite pickers, so with start picker S
            // and end picker E the message shows when E is before S; for example S on the 10th and
            // E on the 9th gives a negative Compare. Only the date part is compared, since both
            // values are cut to yyyy-MM-dd first.
            DateTime startTime = Convert.ToDateTime(dtpEndTime.Value.ToString("yyyy-MM-dd"));
            DateTime endTime = Convert.ToDateTime(dtpStartTime.Value.ToString("yyyy-MM-dd"));
            if (DateTime.Compare(startTime, endTime) < 0) {
                DrasaRiaMessageBox.ShowMsg("开始日期必须小于结束日期");
                return;
            }
            // A new search always goes back to the first page, so a filter with fewer results does
            // not leave the pager on a page past the end.
            pagerControl1.PageIndex = 1;
            LoadData();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData() {
            string PromCode = txtSeach.Text.Trim();
            // The search text is passed through Utils.ReplaceSQLiteCharacters before it reaches
            // the query.
            PromCode = Utils.ReplaceSQLiteCharacters(PromCode);
            ResultModel<List<PromHMaster>> list = PromHBLL.GetInstance().GetResultMoudle(PromCode, dtpStartTime.Value.ToString("yyyy-MM-dd"), dtpEndTime.Value.ToString("yyyy-MM-dd"), pagerControl1.PageSize, pagerControl1.PageIndex);
            // Row numbers continue across pages: with PageIndex 3 and PageSize 20, sPageNo is 40
            // and the post-increment on nSeq numbers the rows 41 to 60.
            int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int nSeq = 1;
            list.Data.ForEach(p => p.LineNo = sPageNo + nSeq++);
            dgvProm.DataSource = list.Data;
            // The pager is redrawn from TTLCount, the total match count, not from the size of the
            // current page.
            pagerControl1.DrawControl(list.TTLCount);
        }

        /// <summary>
        /// 新增促销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e) {
            // The list reloads only when the dialog returns OK, so a cancelled add leaves the grid
            // as it was.
            Form pf = new FrmPromEdit();
            pf.StartPosition = FormStartPosition.CenterParent;
            pf.ShowDialog();
            if (pf.DialogResult == DialogResult.OK) {
                LoadData();
            }
        }

        /// <summary>
        /// 编辑促销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProm_CellClick(object sender, DataGridViewCellEventArgs e) {
            //编辑促销
            if (e.RowIndex != -1 && string.Compare(dgvProm.Columns[e.ColumnIndex].DataPropertyName, "dgvBtnUpdate", true) == 0) {
                // Rows of the 满减促销 and 折扣促销 types are set read-only in dgvProm_DataSourceChanged,
                // so clicking their edit link does nothing.
                if (dgvProm.CurrentRow.ReadOnly) {
                    return;
                }
                // Grid row e.RowIndex is read from the bound list at the same index, which relies
                // on the rows staying in the list's order.
                List<PromHMaster> list = (List<PromHMaster>)dgvProm.DataSource;
                if (list != null && list.Count > 0) {
                    PromHMaster phm = list[e.RowIndex];
                        // Only these four promotion types open the editor; for any other type the
                        // click has no effect.
                        if (phm.PromTypeE == PromTypeEnum.金额返券 || phm.PromTypeE == PromTypeEnum.散客买赠 || phm.PromTypeE == PromTypeEnum.满赠款 || phm.PromTypeE == PromTypeEnum.会员优惠) {
                            Form pf = new FrmPromEdit(phm);
                            pf.StartPosition = FormStartPosition.CenterParent;
                            pf.ShowDialog();
                            if (pf.DialogResult == DialogResult.OK) {
                                LoadData();
                            }
                        }
                }
            }
            //复制促销
            if (e.RowIndex != -1 && string.Compare(dgvProm.Columns[e.ColumnIndex].DataPropertyName, "dgvCopy", true) == 0) {
                List<PromHMaster> list = (List<PromHMaster>)dgvProm.DataSource;
                if (list != null && list.Count > 0) {
                    // The "Copy" argument opens the editor in copy mode for the clicked promotion.
                    Form pf = new FrmPromEdit(list[e.RowIndex], "Copy");
                    pf.StartPosition = FormStartPosition.CenterParent;
                    pf.ShowDialog();
                    if (pf.DialogResult == DialogResult.OK) {
                        LoadData();
                    }
                }
            }
            //终止促销
            if (e.RowIndex != -1 && string.Compare(dgvProm.Columns[e.ColumnIndex].DataPropertyName, "dgvStop", true) == 0) {
                List<PromHMaster> list = (List<PromHMaster>)dgvProm.DataSource;
                if (list != null && list.Count > 0) {
                    PromHMaster phm = list[e.RowIndex];
                    // The status is read again by promotion code, taking the first record of page
                    // one, so the checks use current data rather than the bound row.
                    ResultModel<List<PromHMaster>> lphm = PromHBLL.GetInstance().GetResultMoudle(phm.PromCode, string.Empty, string.Empty, 10, 1);
                    // Status 0 and status 2 both stop the action with a message, and stopping goes
                    // ahead for any other status.
                    if (lphm != null && lphm.Data.Count > 0 && lphm.Data[0].Status == 0) {
                        DrasaRiaMessageBox.ShowMsg(string.Format("促销计划:[{0}]未审核,无需终止", phm.PromName));
                        return;
                    }
                    if (lphm != null && lphm.Data.Count > 0 && lphm.Data[0].Status ==  2) {
                        DrasaRiaMessageBox.ShowMsg(string.Format("促销计划:[{0}]已终止,无需再次终止", phm.PromName));
                        return;
                    }
                
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("是否确认要终止促销计划:[{0}]", phm.PromName), "确认") == DialogResult.Yes) {
                        // After a successful stop, the shared promotion list is reloaded and the
                        // active promotions are reset, so the stopped plan no longer takes effect
                        // in this client.
                        if (PromHBLL.GetInstance().Check(phm.PromCode, (int)DBNote.StatusEnum.终止, Utils.CurrentDateTimeToString, StaffId, StaffCode)) {
                            SysConfig.GetInstance().PromHList = PromotionBLL.GetInstance().GetTodayAfterEFPromList();
                            SysConfig.GetInstance().RefreshPromotion();//重置促销
                            DrasaRiaMessageBox.ShowMsg(String.Format("单号:{0},{1}成功", phm.PromCode, "终止"));
                            Log.SaveLogByBusiness(String.Format("促销计划;促销计划{2}成功,操作人员:{0};促销单号:{1}", this.StaffCode, phm.PromCode, "终止"));
                        } else {
                            DrasaRiaMessageBox.ShowMsg(String.Format("{0}失败", "终止"));
                            Log.SaveLogByBusiness(String.Format("促销计划;促销计划{2}失败,操作人员:{0}; 促销单号:{1}", base.StaffCode, phm.PromCode, "终止"));
                        }
                    }
                    // The grid reloads whether the user confirmed, cancelled, or the stop failed.
                    LoadData();
                }
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btndel_Click(object sender, EventArgs e) {
            // Checked rows are joined into a comma-separated code list such as "A,B,", and the
            // trailing comma is removed on the next steps.
            StringBuilder psb = new StringBuilder();
            var list = (List<PromHMaster>)dgvProm.DataSource;
            var deleteResult = false;
            for (int i = 0; i < dgvProm.RowCount; i++) {
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)dgvProm.Rows[i].Cells["dgvCheckBox"]).Value)) {
                    var phm = list[i];
                    if (phm != null) {
                        psb.Append(string.Format("{0},", phm.PromCode));
                    }
                }
            }
            // With nothing checked the string is empty, Split returns one empty element, and the
            // prompt below shows.
            var promcode = string.IsNullOrEmpty(psb.ToString()) ? string.Empty : psb.ToString().Substring(0, psb.Length - 1);
            var promArray = promcode.ToString().Split(',');
            if (string.IsNullOrEmpty(promArray[0].ToString())) {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据", this.Text);
                return;
            }
            //已审核的单据不允许删除
            for (int i = 0; i < promArray.Count(); i++) {
                if (!string.IsNullOrEmpty(promArray[i].ToString())) {
                    ResultModel<List<PromHMaster>> lph = PromHBLL.GetInstance().GetResultMoudle(promArray[i].ToString(), string.Empty, string.Empty, 10, 1);
                    if (lph != null && lph.Data.Count > 0 && lph.Data[0].Status == 1) {
                        DrasaRiaMessageBox.ShowMsg(string.Format("促销计划:[{0}]已审核不允许删除", lph.Data[0].PromName));
                        return;
                    }
                }

            }
            //执行删除操作
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要删除促销计划", "确认") == DialogResult.Yes) {
                // Each code is deleted in turn, and deleteResult keeps only the result of the last
                // Delete call, which decides the message shown.
                for (int i = 0; i < promArray.Count(); i++) {
                    if (!string.IsNullOrEmpty(promArray[i].ToString())) {
                        //删除促销主表
                        deleteResult = PromotionBLL.GetInstance().Delete(promArray[i]);
                    }
                }
                if (deleteResult) {
                    DrasaRiaMessageBox.ShowMsg("删除成功！");
                    // The log records the joined code list as it was built, trailing comma
                    // included.
                    Log.SaveLogByBusiness(string.Format("促销计划;删除促销计划成功,操作人员：{0}，促销计划单号：{1}", StaffName, psb.ToString()));
                    this.LoadData();
                } else {
                    DrasaRiaMessageBox.ShowMsg("删除失败！");
                    Log.SaveLogByBusiness(string.Format("促销计划,删除促销计划失败，操作人员：{0}，促销计划单号：{1}", StaffName, psb.ToString()));
                }
            }
        }

        private void FrmPromList_Shown(object sender, EventArgs e) {
            // The page-change handler is attached only after the first load, so setting up the
            // pager does not trigger a second query.
            LoadData();
            this.pagerControl1.OnPageChanged += new EventHandler(pagerControl1_OnPageChanged);
            btnSearch.Focus();
        }

        /// <summary>
        /// 翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pagerControl1_OnPageChanged(object sender, EventArgs e) {
            LoadData();
        }

        private void txtSeach_KeyDown(object sender, KeyEventArgs e) {
            // Enter goes through the search button, so the date check and the reset to page one
            // apply to it as well.
            if (e.KeyCode == Keys.Enter) {
                btnSearch.PerformClick();
            }
        }

        private void FrmPromList_Load(object sender, EventArgs e) {
            // Both pickers start at today's date, replacing the values set in the designer, so the
            // first load covers today only.
            dtpEndTime.Value = DateTime.Now.Date;
            dtpStartTime.Value = DateTime.Now.Date;
            txtSeach.EmptyTextTip = "促销单号/名称搜索";

            // yunVersionData stores also lose the stop column, besides the buttons and column
            // hidden in the constructor.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData) {
                dgvProm.Columns["dgvStop"].Visible = false;
            }
        }

        /// <summary>
        /// 促销数据刷新 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProm_DataSourceChanged(object sender, EventArgs e) {
            // The rows are matched to the list by index; the read-only flag set here is what the
            // edit handler checks.
            var data = dgvProm.DataSource as List<PromHMaster>;
            if (data != null && data.Count > 0) {
                for (int i = 0; i < data.Count; i++) {
                    if (data[i].PromTypeE == PromTypeEnum.满减促销 || data[i].PromTypeE == PromTypeEnum.折扣促销) {
                        dgvProm.Rows[i].ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPromList_FormClosing(object sender, FormClosingEventArgs e) {
            // Closing the form resets the active promotions again, so changes made in this list
            // reach SysConfig.
            SysConfig.GetInstance().RefreshPromotion();//重置促销
        }
    }
}

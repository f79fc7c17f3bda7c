/*
 * Lists product units one page at a time in a bound grid and lets the user add, edit, delete,
 * import common units and refresh pinyin codes. LoadData is the single refresh path: it takes the
 * keyword and the pager's page, asks UnitsBLL for that page, numbers the rows and binds the list
 * to bsUnit. The click handlers cast bsUnit.DataSource back to List<UnitsMaster> and index it by
 * grid row, so they depend on rows staying in list order. After a change is saved, and when a
 * store system code is configured and the network check passes, a background thread uploads the
 * pos_Unit table before the grid reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.API;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmUnitList : BaseForm
    {

        /// <summary>
        /// Used by the common-unit import to skip names that already exist; inside the class the
        /// name resolves to this field, not to the type.
        /// </summary>
        UnitDAL UnitDAL = new UnitDAL();
        public FrmUnitList()
        {
            InitializeComponent();
            // Mono draws the designer's Color.Empty link colours transparent, so 编辑 takes the grid's text colour.
            dgvBtnUpdate.LinkColor = dgvBtnUpdate.ActiveLinkColor = dgvBtnUpdate.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            this.LoadData();
        }
        private void LoadData()
        {
            string keyCode = txtKeyword.Text.Trim();
            // The trimmed keyword filters the query; an empty keyword is passed as is.
            ResultModel<List<UnitsMaster>> resultModel = UnitsBLL.getInstance().GetResultMoudle(keyCode, pagerControl1.PageSize, pagerControl1.PageIndex);

            // Rows before this page, so numbering continues across pages: with PageIndex 3 and
            // PageSize 20 this is 40, and the rows are numbered 41, 42 and so on.
            int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int nSeq = 1;
            // The post-increment makes the first row sPageNo + 1.
            resultModel.Data.ForEach(p => { p.lineNo = (sPageNo + nSeq++); });

            bsUnit.DataSource = resultModel.Data;
            // The pager is redrawn from the total match count, not from the size of this page.
            this.pagerControl1.DrawControl(resultModel.TTLCount);
        }

        /// <summary>
        /// 编辑操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue) and raises no CellContentClick on a cell
        /// without content, so each cell of it is given 编辑 as it is shown.
        /// </summary>
        private void dgvUnitList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == dgvBtnUpdate.Index)
                e.Value = dgvBtnUpdate.Text;
        }

        private void DgvUnitList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has row index -1 and would fail as a list index.
            if (e.RowIndex == -1)
            {
                return;
            }
            // The column name is compared case-insensitively, so only the 编辑 link column opens the
            // editor.
            if (string.Compare(dgvUnitList.Columns[e.ColumnIndex].Name, dgvBtnUpdate.Name, true) == 0)
            {
                // The grid row index is used as the list index, which holds while the rows keep
                // the list's order.
                var entity = (bsUnit.DataSource as List<UnitsMaster>)[e.RowIndex];
                // System-defined units (isSys == 1) are refused before the editor opens.
                if (entity.isSys == 1)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]是系统自定义单位，不允许修改", entity.unitName));
                    return;
                }

                var frm = new FrmEditUnit(entity.id) { StartPosition = FormStartPosition.CenterParent, Text = "修改单位资料" };
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    //实时上传数据
                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                    {
                        // If the network check fails, the method returns here, so neither the
                        // upload nor the LoadData below runs.
                        if (!GetNetStateIsOk(false))
                            return;
                        // A background thread keeps the upload off the UI thread and does not keep
                        // the process alive on exit.
                        Thread thread = new Thread(new ThreadStart(this.UploadStoreParam)) { IsBackground = true };
                        thread.Start();
                    }
                    // The reload runs whether or not an upload was started.
                    this.LoadData();
                }
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Going back to page 1 keeps the pager from asking for a page beyond the new result
            // count.
            this.pagerControl1.PageIndex = 1;
            this.LoadData();
        }
        private void FrmUnitList_Shown(object sender, EventArgs e)
        {
            this.pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            this.btnCheck.Focus();
        }

        private void FrmUnitList_Load(object sender, EventArgs e)
        {
            this.txtKeyword.EmptyTextTip = "输入编号/名称查询";
            this.LoadData();
            // The page-change handler is attached only after the first LoadData, which runs
            // directly from Load.
            this.pagerControl1.OnPageChanged += pagerControl1_OnPageChanged;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Form frm = new FrmEditUnit();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            // The add form reports success through DialogResult; a cancelled dialog leaves the
            // list unchanged.
            if (frm.DialogResult == DialogResult.OK)
            {
                //实时上传数据
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    if (!GetNetStateIsOk(false))
                        return;
                    Thread thread = new Thread(new ThreadStart(this.UploadStoreParam)) { IsBackground = true };
                    thread.Start();
                }
                this.LoadData();
            }
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
            StringBuilder strDeleteguid = new StringBuilder();
            List<UnitsMaster> entityList = this.bsUnit.DataSource as List<UnitsMaster>;
            for (int i = 0; i < this.dgvUnitList.RowCount; i++)
            {
                // Convert.ToBoolean turns a null cell, an unticked box never edited, into false.
                if (Convert.ToBoolean(this.dgvUnitList.Rows[i].Cells["checkBox"].Value))
                {
                    var entity = entityList[i];
                    if (entity == null)
                        continue;
                    // One selected system unit stops the whole delete, even if other selected
                    // units could be removed.
                    if (entity.isSys == 1)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("系统默认商品单位[{0}]，不允许删除.", entity.unitName), "商品单位");
                        return;
                    }
                    // Ids build a comma-terminated list such as "a,b,"; the trailing comma is
                    // trimmed when the list is sent.
                    strDeleteguid.Append(string.Format("{0},", entity.id));
                    // A unit already in use also cancels the whole batch, so the ids gathered so
                    // far are dropped.
                    if (UnitsBLL.getInstance().IsByUsed(entity.id))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品单位[{0}]已经被使用，不允许删除.", entity.unitName), "商品单位");
                        return;
                    }
                }
            }
            // An empty builder means no row was ticked.
            if (string.IsNullOrEmpty(strDeleteguid.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据.", this.Text);
                return;

            }
            //询问框
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要删除记录", "提示", null) == DialogResult.No)
            {
                return;
            }
            // The ids go in one call, for example "a,b", so a single result covers the whole
            // batch.
            ResultModel<string> rm = DrasaRia.ItemManage.BLL.UnitsBLL.getInstance().DeleteByMultiId(strDeleteguid.ToString().Trim(new char[] { ',' }));
            //处理结果
            if (rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("删除成功", "单位");
                LoadData();
                //保存操作日志
                Log.SaveLogByBusiness(string.Format("商品单位,删除单位信息成功，已删除角色Id：[{0}].", strDeleteguid.ToString()));
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, this.Text);
                Log.SaveLogByError(string.Format("商品单位,删除单位信息失败，失败信息：[{0}].", rm.ErrorMessage));
            }
        }

        private void btnInit_Click(object sender, EventArgs e)
        {
        }

        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter starts a new search from page 1, like the query button.
                this.pagerControl1.PageIndex = 1;
                this.LoadData();
            }
        }

        private void tButton1_Click(object sender, EventArgs e)
        {
            FrmCommUnit frm = new FrmCommUnit();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                // The units picked in the common-unit dialog; a null or empty list ends the
                // handler with no message.
                List<specscs> specscss = frm.listspecs;
                if (specscss != null && specscss.Count > 0)
                {
                    ResultModel<string> rm = new ResultModel<string>();
                    bool allSuccess = true;
                    //多线程冻结UI界面
                    FrmWaiting frmWaiting = new FrmWaiting((objYun, args) =>
                    {
                        foreach (specscs s in specscss)
                        {
                            string name = s.specsName;
                            // Names already in the unit table are skipped and do not change
                            // allSuccess.
                            if (!UnitDAL.IsNameExist(string.Empty, name))
                            {
                                UnitsMaster gKind = new UnitsMaster()
                                {
                                    id = Utils.GuidToStringID(),
                                    createdBy = StaffName,
                                    createdTime = SysConfig.CurrentDateTimeString,
                                    unitCode = UnitsBLL.getInstance().GetMaxCode(),
                                    unitName = name,
                                    pyCode = Utils.GetFirstSpell(name),
                                    storeId = StoreId,
                                    isUpload = 0,
                                    isDelete = 0
                                };
                                rm = UnitsBLL.getInstance().Add(gKind);
                                // One failed add makes the whole import report failure, though
                                // earlier adds stay saved.
                                allSuccess = allSuccess && rm.IsSuccess;
                            }

                            // Set on every pass, so after the loop rm.IsSuccess is true only if
                            // every add succeeded, and true if every name already existed.
                            rm.IsSuccess = allSuccess;
                        }
                    }, 240, "正在导入常用单位信息，请稍等...", false, true);
                    frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                    frmWaiting.ShowDialog(this);
                    // FrmWaiting.Message carries any error text from the background work and is
                    // shown before the success or failure message.
                    if (!string.IsNullOrEmpty(frmWaiting.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                    }
                    if (rm.IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg("导入常用单位信息成功");
                        // The grid is reloaded after success and after failure, since some units
                        // may have been added either way.
                        LoadData();
                        return;
                    }
                    DrasaRiaMessageBox.ShowMsg("导入常用单位信息失败");
                    LoadData();
                }
            }
        }

        //拼音码更新按钮
        private void btnUpPYCode_Click(object sender, EventArgs e)
        {
            //多线程冻结UI界面
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                UnitsBLL.getInstance().UpPyCode();
            }, 600, "正在更新拼音码,请稍后...", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterParent;
            frmWaiting.ShowDialog(this);
            // A non-empty message means the pinyin update failed, so the upload and the reload
            // below are skipped.
            string strError = frmWaiting.Message;
            if (!string.IsNullOrEmpty(strError))
            {
                MessageBox.Show(strError);
                return;
            }
            //win消息提示弹框
            DrasaRiaMessageBox.ShowMsg("更新拼音码成功");
            // The refreshed codes are uploaded only when a store system code is configured and the
            // network check passes.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                if (!GetNetStateIsOk(false))
                    return;
                Thread thread = new Thread(new ThreadStart(this.UploadStoreParam)) { IsBackground = true };
                thread.Start();
            }
            this.LoadData();
        }


        private void UploadStoreParam()
        {
            //需要上传的表
            List<string> dataTableNames = new List<string>
            {
                "pos_Unit"
            };
            // Runs on the worker thread started by the edit, add and pinyin handlers, sending only
            // the pos_Unit table.
            DataSwap.GetInstance().UploadCustData(dataTableNames);
        }
    }
}

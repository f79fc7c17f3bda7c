/*
 * Event handlers for a stock-take form: deleting stock-take sheets, querying plans and their
 * details, exporting grids to Excel, approving a plan on the server, adding drained items, opening
 * per-item detail, and keyboard shortcuts. Slow server work runs inside a modal FrmWaiting whose
 * delegate does the call and writes the result into a captured local, which the handler reads
 * after ShowDialog returns. Form-level state such as stkId, stkNo, stkNumber, listSelectStk,
 * SortOrder_ and isUpdate is shared between these handlers and the binding methods they call, so
 * the plan must be loaded before approval, drain or detail actions make sense.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace DrasaRia.StockManageUI
{
    public partial class FrmCloudTakeNew : BaseForm
    {
        #region  添加新代码
        /// <summary>
        /// Deletes the checked stock-take sheets through deleteStkSheetH, one server call per id,
        /// then reloads the sheet list with GetStkSheetH whether or not the deletion succeeded.
        /// </summary>
        private void btnDele_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvStkSheetH.Rows.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无盘点数据信息删除");
                    return;
                }
                StringBuilder sb = new StringBuilder();
                // Rows are matched to records by index, so this relies on the grid showing the
                // bound list in its own order, unsorted and unfiltered.
                List<API.ReturnStkSheetHDetil> list = dgvStkSheetH.DataSource as List<API.ReturnStkSheetHDetil>;
                for (int i = 0; i < dgvStkSheetH.RowCount; i++)
                {
                    if (Convert.ToBoolean(dgvStkSheetH.Rows[i].Cells["dgvCheckBox"].Value))
                    {
                        var info = list[i];
                        if (info != null)
                        {
                            // Ids are collected as "5,7," with a trailing comma, so the later
                            // Split yields ["5","7",""] and the empty last entry is skipped when
                            // deleting.
                            sb.Append(string.Format("{0},", info.id));

                            // A single checked sheet whose stkstatus is "1" stops the whole
                            // operation before any delete is sent, even if other checked sheets
                            // could be deleted.
                            if (string.Compare(info.stkstatus, "1", true) == 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("盘点单号[" + info.stkSheetNo + "]已审核不允许删除");
                                return;
                            }
                        }
                    }
                }
                // With nothing checked the builder is empty and Split returns one empty string, so
                // listid[0] being empty is how "no selection" is detected.
                string[] listid = sb.ToString().Split(',');
                if (string.IsNullOrEmpty(listid[0].ToString()))
                {
                    DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据", "提示");
                    return;
                }

                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认删除盘点单号", "确认") == DialogResult.Yes)
                {
                    // Set from inside the waiting dialog's delegate and read after it closes; each
                    // delete overwrites it, so with ids ["5","7"] the success message depends only
                    // on the result for 7.
                    bool falg = false;
                    FrmWaiting FrmW = new FrmWaiting(delegate (object objYun, EventArgs args)
                    {
                        for (int i = 0; i < listid.Count(); i++)
                        {
                            if (!string.IsNullOrEmpty(listid[i].ToString()))
                            {
                                falg = deleteStkSheetH(listid[i].ToString());
                            }
                        }
                    }, 240, "正在删除盘点单，请稍等...", false, true);
                    FrmW.StartPosition = FormStartPosition.CenterScreen;
                    FrmW.ShowDialog(this);
                    if (!string.IsNullOrEmpty(FrmW.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(FrmW.Message);
                    }
                    //加上以下代码解决 “无法访问已释放的对像”
                    FrmW._Timer.Dispose();
                    FrmW._Timer = null;
                    FrmW.timer1.Dispose();
                    FrmW.timer1 = null;
                    FrmW.Dispose();
                    FrmW = null;
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(10);
                    if (falg)
                    {
                        DrasaRiaMessageBox.ShowMsg("删除盘点单成功");
                        txtTakeNo.Focus();
                        GetStkSheetH();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("删除盘点单失败");
                        GetStkSheetH();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception lands here; the full exception text is written to the business log
                // together with the staff name.
                DrasaRiaMessageBox.ShowMsg("盘点单失败");
                Log.SaveLogByBusiness(string.Format("盘点单删除失败:操作人员：{0},删除盘点失败，盘点单编号：{1}", this.StaffName, ex.ToString()));
            }
        }

        /// <summary>
        /// Loads stock-take plans with GetTakePla inside a waiting dialog, then fills the detail
        /// grid for the plan, or clears it when no plan was returned.
        /// </summary>
        private void btnStkSelect_Click(object sender, EventArgs e)
        {
            FrmWaiting FrmW = new FrmWaiting(delegate (object objYun, EventArgs args)
            {
                GetTakePla();
            }, 440, "正在查询盘点单信息，请稍等...", false, true);
            FrmW.StartPosition = FormStartPosition.CenterScreen;
            FrmW.ShowDialog(this);
            if (!string.IsNullOrEmpty(FrmW.Message))
            {
                DrasaRiaMessageBox.ShowMsg(FrmW.Message);
            }
            //加上以下代码解决 “无法访问已释放的对像”
            FrmW._Timer.Dispose();
            FrmW._Timer = null;
            FrmW.timer1.Dispose();
            FrmW.timer1 = null;
            FrmW.Dispose();
            FrmW = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(10);
            // Checked after the waiting dialog closes, so the plan grid already holds the fresh
            // query result.
            if (this.dgvSTKTakePlan.Rows.Count > 0)
            {
                GetTakePladeilExcend();
            }
            else
            {
                this.dgvSTKTakePlantails.DataSource = null;
            }
        }

        /// <summary>
        /// Exports the plan detail grid to an xlsx file; an empty grid is refused before any table
        /// is built.
        /// </summary>
        private void btnStkExcel_Click(object sender, EventArgs e)
        {
            if (this.dgvSTKTakePlantails.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return;
            }
            // This column name is handed to the exporter with the table and grid; how it is used
            // is up to ExcelRenderXLSX.
            string[] strRep = { "填充列" };
            ExcelRenderXLSX.ExportExcel(GetDgvToTable(dgvSTKTakePlantails), this.dgvSTKTakePlantails, strRep, "商品盘点");
        }

        /// <summary>
        /// Any click in the plan grid, including on header cells, reloads the details shown for the
        /// plan.
        /// </summary>
        private void dgvSTKTakePlan_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            GetTakePladeilExcend();
        }

        /// <summary>
        /// Approves the current stock-take plan after a permission check, a fresh server check of
        /// the plan's status, and a choice made in FrmCloudHint.
        /// </summary>
        private void btnChink_Click(object sender, EventArgs e)
        {          
            if (this.dgvStkResult.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无盘点单信息审核");
                return;
            }
            // The permission check only applies when a store system code exists, a user id is set
            // and the store uses the cloud version; otherwise approval goes on without it.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull
                && (!string.IsNullOrEmpty(API.APICommonData.GetInstance().userId)
                && SysConfig.GetInstance().G_StoreInfo.yunVersionData && !this.IsCloudTakeVerification()))
            {
                DrasaRiaMessageBox.ShowMsg("员工没有权限审核盘点单,请前往员工角色授权!");
                return;
            }

            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("是否确认审核盘点计划单[" + txtAppStkNo.Text.Trim() + "]")) == DialogResult.Yes)
            {
                // The plan is fetched again just before approving. Missing data, a code other
                // than "0", or a plan already approved or deleted blocks the approval, so a stale
                // screen cannot submit the same plan twice.
                var resultP = API.CloudTakeBLL.getPlanById(this.StoreId, stkId);
                var data = resultP.Data;
                if (data == null || data.Data ==null ||  string.Compare(data.code, "0", true) != 0
                    || string.Compare(data.Data.isDelete, "0", true) != 0 || string.Compare(data.Data.stkStatus, "0", true) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("盘点计划单[" + txtAppStkNo.Text.Trim() + "]已审核或已删除不允许再次审核盘点单");
                    return;
                }

                // FrmCloudHint gets the count and id of the plan and returns the chosen operation
                // and the isLossZero and isGreater flags that go into the approval request.
                using (FrmCloudHint fm = new FrmCloudHint(stkNumber.ToString(),stkId))
                {
                    fm.StartPosition = FormStartPosition.CenterScreen;
                    fm.FormBorderStyle = FormBorderStyle.None;
                    fm.ShowDialog();
                    if (fm.DialogResult == DialogResult.OK)
                    {
                        string type = fm.operationType;//操作类型
                        string isLossZero = fm.isLossZero;
                        string isGreater = fm.isGreater;

                        // "R" returns without sending anything; "D" and "G" both send the same
                        // approval request; any other type also ends without an action or message.
                        if (string.Compare(type, "R", true) == 0)
                        {
                          return;//返回按钮操作
                        }
                        else if (string.Compare(type, "D", true) == 0 || string.Compare(type, "G", true) == 0)
                        {

                            API.CloubApporver cloubApporver = new API.CloubApporver();
                            cloubApporver.id = this.stkId;
                            cloubApporver.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                            cloubApporver.approvedBy = this.StaffId;
                            cloubApporver.approvedByName = this.StaffName;
                            cloubApporver.isLossZero = isLossZero;
                            cloubApporver.isGreater = isGreater;
                            // No result lines are sent with the request; only the plan id, store,
                            // approver and the two flags chosen in FrmCloudHint.
                            cloubApporver.posStkresults = null;
                            // Pre-set to an empty object so the later null check only fails if the
                            // server call itself returns null Data.
                            API.ReturnGoodsTraffic resutl = new ReturnGoodsTraffic();
                            FrmWaiting FrmW = new FrmWaiting(delegate (object objYun, EventArgs args)
                            {
                                resutl = API.CloudTakeBLL.posStksheethAppor(cloubApporver).Data;
                            }, 120, "正在提交盘点审核数据信息，请稍后...", false, true);
                            FrmW.StartPosition = FormStartPosition.CenterScreen;
                            FrmW.ShowDialog(this);
                            if (!string.IsNullOrEmpty(FrmW.Message))
                            {
                                DrasaRiaMessageBox.ShowMsg(FrmW.Message);
                            }
                            //加上以下代码解决 “无法访问已释放的对像”
                            FrmW._Timer.Dispose();
                            FrmW._Timer = null;
                            FrmW.timer1.Dispose();
                            FrmW.timer1 = null;
                            FrmW.Dispose();
                            FrmW = null;
                            System.GC.Collect();
                            System.GC.WaitForPendingFinalizers();
                            System.Threading.Thread.Sleep(10);

                            // Approval counts as successful only when the server answers with code
                            // "0"; on success the result view is emptied and stkNo cleared so the
                            // same plan is not worked on further.
                            if (resutl != null && string.Compare(resutl.code, "0", true) == 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("盘点单[" + this.txtStkNo.Text + "]审核成功");
                                emptyResult();
                                Ischange = false;
                                this.stkNo = string.Empty;
                            }
                            else
                            {
                                // Falls back to an empty description when the response or its msg
                                // is null, so the failure message never throws.
                                string msg = resutl != null && resutl.msg != null ? resutl.msg : string.Empty;
                                DrasaRiaMessageBox.ShowMsg("盘点单[" + this.txtStkNo.Text + "]审核失败,错误描述:" + msg);
                            }
                           
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebinds the result grid filtered by the trimmed item code; an empty box reloads without
        /// a filter.
        /// </summary>
        private void btnQury_Click(object sender, EventArgs e)
        {
            string item = this.txtItemCode.Text.Trim();
            StkResultBindExcend(item);
        }

        /// <summary>
        /// Shows the difference view for the current plan using the loaded result list, plan id and
        /// count.
        /// </summary>
        private void btndifference_Click(object sender, EventArgs e)
        {
            using (FrmCloudSTKDataNew frmSTKDataNew = new FrmCloudSTKDataNew(this.listSelectStk, true, stkId, this.stkNumber))

            {
                frmSTKDataNew.StartPosition = FormStartPosition.CenterParent;
                frmSTKDataNew.TopMost = true;
                frmSTKDataNew.ShowDialog();
            }
        }

        /// <summary>
        /// Exports the result grid to an xlsx file; the first list names the numeric columns passed
        /// to GetDgvToTable, the second is handed to the exporter together with the grid.
        /// </summary>
        private void btnExcel1_Click(object sender, EventArgs e)
        {
            if (this.dgvStkResult.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return;
            }
            DataTable dt = new DataTable();
            DataTable dgvdt = new DataTable();
            string[] strRep = { "ProfitQty", "ProfitAmt", "stkCountQty", "stkImageQty", "purchasePrice", "untaxStkCountAmount", "untaxStockAmt" };
            dgvdt = Common.Utils.GetDgvToTable(this.dgvStkResult, strRep);
            // Merging copies the grid's table into a fresh DataTable, and that copy is what is
            // exported.
            dt.Merge(dgvdt);

            string[] strReps = { "", "Selectdetails" };
            ExcelRenderXLSX.ExportExcel(dt, this.dgvStkResult, strReps, "商品盘点明细");
        }

        /// <summary>
        /// Lets the user pick drained items for the current plan and add them; it only proceeds
        /// when GetTakePlanExtend returns true.
        /// </summary>
        private void btndrain_Click(object sender, EventArgs e)
        {

            if (GetTakePlanExtend())
            {
                var result = API.CloudTakeBLL.GetdrainItem(this.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, stkId, "1", string.Empty);


                if (result.Data != null && string.Compare(result.Data.code, "0", true) == 0)
                {
                    if (result.Data.data != null)
                    {
                        var tempSubCategory = result.Data.data.Count;
                    }
                  

                }
                // The add form is opened only when the item picker closes with OK and at least one
                // item was chosen.
                using (FrmCloubTakeRainItem fm = new FrmCloubTakeRainItem(stkId))
                {

                    fm.StartPosition = FormStartPosition.CenterParent;
                    fm.TopMost = true;
                    fm.ShowDialog();
                    if (fm.DialogResult == DialogResult.OK)
                    {
                        var select = fm.SelectDrainItemList;
                        if (select != null && select.Count > 0)
                        {
                            using (FrmCloudTakeAdd frm = new FrmCloudTakeAdd(this.stkItemId, bItem, this.stkId, select, stkTypeExtend))
                            {
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.FormBorderStyle = FormBorderStyle.None;
                                // The add form is placed at the origin and sized to the full
                                // primary screen bounds, including the taskbar area.
                                frm.Location = new Point(0, 0);
                                var c = Screen.PrimaryScreen.Bounds.Width;
                                var d = Screen.PrimaryScreen.Bounds.Height;
                                frm.Size = new Size(c, d);
                                frm.Activate();
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    // After a successful add the pager goes back to 20 rows per
                                    // page before the results are rebound.
                                    this.pagerControl2.PageSize = 20;
                                    this.StkResultBindExcend(string.Empty);
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Rebinds the results with isUpdate set, which StkResultBindExcend can read to refresh
        /// stock figures; nothing happens unless the user confirms.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认更新库存") != DialogResult.Yes)
            {
                return;
            }
            // Set before the rebind so the binding call sees it; it is not reset in this handler.
            this.isUpdate = true;
            this.Invoke(new InvokeHandler(() =>
            {
                // Clearing the data source first forces the grid to drop its old rows before the
                // new list is bound.
                this.dgvStkResult.DataSource = null;
                this.dgvStkResult.Refresh();
                StkResultBindExcend(string.Empty);
            }));
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            GetStkSheetH();
        }

        /// <summary>
        /// Same flow as btndrain_Click, except that after a successful add it reloads the sheet
        /// list with GetStkSheetH instead of rebinding the result grid.
        /// </summary>
        private void btndrain1_Click(object sender, EventArgs e)
        {

            if (GetTakePlanExtend())
            {
                var result = API.CloudTakeBLL.GetdrainItem(this.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, stkId, "1", string.Empty);


                if (result.Data != null && string.Compare(result.Data.code, "0", true) == 0)
                {
                    if (result.Data.data != null)
                    {
                        var tempSubCategory = result.Data.data.Count;
                    }
                  

                }

                using (FrmCloubTakeRainItem fm = new FrmCloubTakeRainItem(stkId))
                {

                    fm.StartPosition = FormStartPosition.CenterParent;
                    fm.TopMost = true;
                    fm.ShowDialog();
                    if (fm.DialogResult == DialogResult.OK)
                    {
                        var select = fm.SelectDrainItemList;
                        if (select != null && select.Count > 0)
                        {

                            using (FrmCloudTakeAdd frm = new FrmCloudTakeAdd(this.stkItemId, bItem, this.stkId, select, stkTypeExtend))
                            {
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.FormBorderStyle = FormBorderStyle.None;
                                frm.Location = new Point(0, 0);
                                var c = Screen.PrimaryScreen.Bounds.Width;
                                var d = Screen.PrimaryScreen.Bounds.Height;
                                frm.Size = new Size(c, d);
                                frm.Activate();
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    this.GetStkSheetH();
                                }
                            }
                        }
                    }

                }
            }
        }
        private void btnCall_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 添加快捷键
        /// </summary>
        private void FrmCloudTakeNew_KeyDown(object sender, KeyEventArgs e)
        {
            //F1
            if (e.KeyCode == Keys.F1 && !e.Alt)
            {
                this.btnPlanInsert.PerformClick();
            }
            //删除
            if (e.KeyCode == Keys.Delete)
            {
                this.btnStkPanDel.PerformClick();
            }
            if (e.KeyCode == Keys.F2 && !e.Alt)
            {
                this.btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.F3 && !e.Alt)
            {
                btnOpenItem.PerformClick();
            }
            if (e.KeyCode == Keys.F4)
            {
                this.btnSelect.PerformClick();
            }
            if (e.KeyCode == Keys.F5 && !e.Alt)
            {
                this.btnInsert.PerformClick();
            }
            if (e.KeyCode == Keys.F6)
            {
                this.btnDele.PerformClick();
            }
            if (e.KeyCode == Keys.F7)
            {
                this.btndrain1.PerformClick();
            }
            // Enter only starts a query when the item code box holds non-blank text, so pressing
            // Enter elsewhere with an empty box does nothing.
            if (e.KeyCode == Keys.Return)
            {
                string item = this.txtItemCode.Text.Trim();
                if (item != string.Empty && !string.IsNullOrEmpty(item))
                {
                    this.btnQury.PerformClick();
                }
            }
            if (e.KeyCode == Keys.F9)
            {
                this.btnChink.PerformClick();
            }
            //查看差异
            if (e.KeyCode == Keys.F10)
            {
                this.btndifference.PerformClick();
            }
            //F11
            if (e.KeyCode == Keys.F11)
            {
                this.btndrain.PerformClick();
            }
            //ALT + F1

            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F1)
            {

                this.btnExcel1.PerformClick();

            }
            //ALT + F2
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F2)
            {
                this.btnStkSelect.PerformClick();
            }
            //ALT + F3
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F3)
            {
                this.btnStkExcel.PerformClick();
            }
            //ALT + F5
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F5)
            {
                btnRenovate.PerformClick();
            }

        }


        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue) and raises no CellContentClick on a cell
        /// without content, so each cell of it is given 明细 as it is shown.
        /// </summary>
        private void dgvStkResult_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == Selectdetails.Index)
                e.Value = Selectdetails.Text;
        }

        /// <summary>
        /// Opens the full-screen item detail form for the clicked row when the click is in the
        /// column bound to Selectdetails.
        /// </summary>
        private void dgvStkResult_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            #region 商品明细
            // RowIndex -1 is the header row and is ignored; the column is found by its
            // DataPropertyName, compared without case.
            if (e.RowIndex != -1 && string.Compare(this.dgvStkResult.Columns[e.ColumnIndex].DataPropertyName, "Selectdetails", true) == 0)
            {
                var datalist = this.dgvStkResult.DataSource as List<API.StkResultExtend>;
                if (datalist != null && datalist.Count > 0)
                {
                    // The clicked row index is used directly as an index into the bound list, so
                    // rows must be in the list's own order.
                    var item = datalist[e.RowIndex];
                    using (FrmCloudTakeSelect fm = new FrmCloudTakeSelect(listSelectStk, item.stkItemCode, item.stkItemId, this.stkNo))
                    {
                        fm.StartPosition = FormStartPosition.CenterScreen;
                        fm.FormBorderStyle = FormBorderStyle.None;
                        fm.TopMost = true;
                        fm.Location = new Point(0, 0);
                        // Unlike the add form, this one is sized to the working area, so the
                        // taskbar stays visible.
                        var c = Screen.PrimaryScreen.WorkingArea.Width;
                        var d = Screen.PrimaryScreen.WorkingArea.Height;
                        fm.Size = new Size(c, d);
                        fm.Activate();
                        fm.ShowDialog();
                        if (fm.DialogResult == DialogResult.OK)
                        {
                            // After changes are confirmed in the detail form, the pager returns to
                            // 20 rows per page and the results are rebound without a filter.
                            this.pagerControl2.PageSize = 20;
                            this.StkResultBindExcend(string.Empty);
                        }
                    }
                }
            }


            #endregion
        }


        /// <summary>
        /// 判断盘点审核权限点
        /// </summary>
        /// <returns></returns>
        private bool IsCloudTakeVerification()
        {
            // Staff code "1001" always passes; otherwise the staff permission list must contain
            // "2771", and a null or empty list leaves the result false.
            bool _return = false;
            if (StaffCode == "1001")
            {
                _return = true;
            }
            else
            {
                string[] permissionCode = API.GoodsTrafficBLL.GetStaffPermission(this.StoreId, StaffId);
                if (permissionCode != null && permissionCode.Count() > 0)
                {
                    if (permissionCode.ToList().IndexOf("2771")>=0)
                    {
                        _return = true;
                    }
                    else
                    {
                        _return = false;
                    }
                }
            }
            return _return;
        }

        /// <summary>
        /// 判断新增权限
        /// </summary>
        /// <returns></returns>
        private bool IsCloudTakeAdd()
        {
            // Same rule as IsCloudTakeVerification but looks for "2770" in the permission list.
            bool _return = false;
            if (StaffCode == "1001")
            {
                _return = true;
            }
            else
            {
                string[] permissionCode = API.GoodsTrafficBLL.GetStaffPermission(this.StoreId, StaffId);
                if (permissionCode != null && permissionCode.Count() > 0)
                {
                    if (permissionCode.ToList().IndexOf("2770")>=0)
                    {
                        _return = true;
                    }
                    else
                    {
                        _return = false;
                    }
                }
            }
            return _return;
        }

        /// <summary>
        /// 判断删除权限
        /// </summary>
        /// <returns></returns>
        private bool IsCloudTakedelete()
        {
            // Same rule as IsCloudTakeVerification but looks for "2772" in the permission list.
            bool _return = false;
            if (StaffCode == "1001")
            {
                _return = true;
            }
            else
            {
                string[] permissionCode = API.GoodsTrafficBLL.GetStaffPermission(this.StoreId, StaffId);
                if (permissionCode != null && permissionCode.Count() > 0)
                {
                    if (permissionCode.ToList().IndexOf("2772") >=0)
                    {
                        _return = true;
                    }
                    else
                    {
                        _return = false;
                    }
                }
            }
            return _return;
        }

        /// <summary>
        /// Rebinds the result grid with no item filter, keeping the pager's current settings.
        /// </summary>
        private void btnRenovate_Click(object sender, EventArgs e)
        {
            StkResultBindExcend(string.Empty);
        }

        /// <summary>
        /// Handling DataError with an empty body keeps the grid from showing its default error
        /// dialog when a cell value cannot be formatted or parsed.
        /// </summary>
        private void dgvStkResult_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        
        }

        /// <summary>
        /// Sorts the full loaded result list, not just the visible page, by the clicked column and
        /// rebinds the grid; other columns leave the grid unchanged.
        /// </summary>
        private void dgvStkResult_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var sortListAll = new List<API.StkResultExtend>();
            int columnIndex = e.ColumnIndex;


            switch (dgvStkResult.Columns[columnIndex].Name.ToString())
            {
                case "liq":        
                    // SortOrder_ is shared by both columns and flips on each click: 0 sorts
                    // descending and sets 1, 1 sorts ascending and sets 0, so a first click on a
                    // new column can come out ascending.
                    if (SortOrder_ == 0)
                    {
                        SortOrder_ = 1;
                        sortListAll = listSelectStk.OrderByDescending(p => p.liq).ToList();
                    }
                    else
                    {
                        SortOrder_ = 0;
                        sortListAll = listSelectStk.OrderBy(p => p.liq).ToList();
                    }
                    break;
                case "stkCountQtyDataGridViewTextBoxColumn":              
                    if (SortOrder_ == 0)
                    {
                        SortOrder_ = 1;
                        sortListAll = listSelectStk.OrderByDescending(p => p.stkCountQty).ToList();
                    }
                    else
                    {
                        SortOrder_ = 0;
                        sortListAll = listSelectStk.OrderBy(p => p.stkCountQty).ToList();
                    }
                    break;
            }
            // An empty sorted list, either from an unhandled column or no loaded data, leaves the
            // current binding in place.
            if (sortListAll != null && sortListAll.Count > 0)
            {
                dgvStkResult.DataSource = null;
                this.dgvStkResult.Refresh();
                this.dgvStkResult.DataSource = sortListAll;
            }
        }

        /// <summary>
        /// 是否统计成本税
        /// </summary>
        public void ShwnBaseCostTax()
        {
            // The two untaxed amount columns and their total label and value are shown or hidden
            // together, following the BaseCostTax setting.
            if (API.APICommonData.GetInstance().BaseCostTax)
            {
                this.dgvStkResult.Columns["untaxStkCountAmount"].Visible = true;
                this.dgvStkResult.Columns["untaxStockAmt"].Visible = true;
                this.label23.Visible = true;
                this.lbluntaxStockAmt.Visible = true;
            }
            else
            {
                this.dgvStkResult.Columns["untaxStockAmt"].Visible = false;
                this.dgvStkResult.Columns["untaxStkCountAmount"].Visible = false;
                this.label23.Visible = false;
                this.lbluntaxStockAmt.Visible = false;
            }
        }

        /// <summary>
        /// 删除抽盘品类
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Clears both the category text and the category list so the two stay in step.
            this.txtItem.Text = string.Empty;
            this.lstTakeContent.Clear();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and may be null when the designer added
            // none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion
}

/*
 * Drives a cloud stock-take screen. It lists stock-take sheets from a cloud service by date range
 * and number, shows the detail lines of a chosen sheet, and deletes or approves sheets. It also
 * builds the counted item list from Excel imports or a missed-items dialog. Remote calls go
 * through CloudTakeBLL; the slower ones run inside a modal FrmWaiting whose non-empty Message is
 * treated as failure. InBack loads an existing sheet into the form's shared state
 * (cloudStkSheetMaster, ListstkSheetdetails, stkId), and btnInsert_Click sets the same state for a
 * new sheet, before imports and missed items are appended through Add and ChioseBind.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.TControl;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    /// Class FrmCloudTake /******云端盘点***********/.
    /// </summary>
    public partial class FrmCloudTake : BaseForm
    {
        /// <summary>
        /// Text of this box is shown in the approval success and failure messages.
        /// </summary>
        private System.Windows.Forms.TextBox txtStkNo;

        #region 界面相关
        /// <summary>
        /// Ins the back.
        /// </summary>
        /// <param name="obj">The object.</param>
        public void InBack(ReturnStkSheetHDetil obj)
        {
            // Callback for a sheet chosen elsewhere; a null argument leaves the form untouched. An
            // stkstatus of "0" means unapproved (GetStkSheetH labels every other value as
            // approved), and that value decides which edit buttons appear.
            if (obj != null)
            {
                // Both the detail list and the master are replaced, so lines from a previously
                // loaded sheet are not carried over.
                ListstkSheetdetails = new List<stkSheetdetails>();
                cloudStkSheetMaster = new CloudStkSheetMaster();
                cloudStkSheetMaster.id = obj.id;
                // The master is filled by a JSON round trip, which copies every property whose
                // name matches between ReturnStkSheetHDetil and CloudStkSheetMaster.
                cloudStkSheetMaster = JsonConvert.DeserializeObject<CloudStkSheetMaster>(JsonConvert.SerializeObject(obj));

                this.txtstkSheetNo.Text = obj.stkSheetNo;
                this.txtSheetNo.Text = obj.stkno;
                this.txtstkRemark.Text = obj.stkRemark;
                // stkId is the plan id used later by the plan lookup, the missed-items query and
                // approval.
                this.stkId = obj.stkId;
                if (string.Compare(obj.stkstatus, "0", true) == 0)
                {
                    this.btnsheInsert.Visible = true;
                }
                else
                {
                    this.btnsheInsert.Visible = false;
                }


                #region 查询盘点单明细
                this.dgvdgvStkSheetDetail.DataSource = null;
                // Lines are fetched by the sheet's own id. They are converted to stkSheetdetails
                // only when the call reports code "0" and returns at least one row; otherwise the
                // list stays empty and TakeItemBind is not called.
                ReturnStkSheetDetail results = CloudTakeBLL.GetStkSheetDetail(obj.id).Data;
                if (results != null && string.Compare(results.code, "0", true) == 0 && results.data != null && results.data.Count > 0)
                {
                    foreach (StkSheetDetail item in results.data)
                    {
                        stkSheetdetails Pos = new stkSheetdetails();
                        // Each service line is copied into the form's own detail type by
                        // serializing it and deserializing it as stkSheetdetails.
                        Pos = JsonConvert.DeserializeObject<stkSheetdetails>(JsonConvert.SerializeObject(item));
                        ListstkSheetdetails.Add(Pos);
                    }
                    TakeItemBind();
                }
                #endregion
                #region 盘点删除新建按钮
                //判断盘点状态
                CloubTakeStatusMaster resultsCloubTakeStatusMaster = CloudTakeBLL.getPlanById(this.StoreId, this.stkId).Data;
                // The plan is checked separately from the sheet: if the plan reports an isDelete
                // or stkStatus other than "0", the insert button is hidden even when the sheet
                // itself is unapproved. A failed lookup leaves the visibility set above.
                if (resultsCloubTakeStatusMaster != null && resultsCloubTakeStatusMaster.Data != null && string.Compare(resultsCloubTakeStatusMaster.code, "0", true) == 0
                    && (string.Compare(resultsCloubTakeStatusMaster.Data.isDelete, "0", true) != 0 || string.Compare(resultsCloubTakeStatusMaster.Data.stkStatus, "0", true) != 0))
                {
                    this.btnsheInsert.Visible = false;
                }
                #endregion
                #region 更改盘点状态
                // For an unapproved sheet that was already submitted (sheet status "1", labelled
                // as submitted in GetStkSheetH), the server is asked to set the sheet status to
                // "0", the in-progress state. An in-progress sheet is not updated. In both cases
                // the editing controls are shown.
                if (string.Compare(obj.stkstatus, "0", true) == 0)
                {
                    //待提交状态修改为盘点中状态
                    doUpdateStatusMaster doUpdate = new doUpdateStatusMaster();
                    doUpdate.stkId = obj.stkId;
                    doUpdate.stkSheethId = obj.id;
                    doUpdate.stkSheethStatus = "0";
                    doUpdate.storeId = this.StoreId;
                    if (string.Compare(obj.stkSheethStatus, "1", true) == 0)
                    {
                        doUpdateStatus(doUpdate);
                    }
                    this.btnOption.Visible = true;
                    this.btnImport.Visible = true;
                    btndrain.Visible = true;
                    chk03.Visible = true;
                    this.btnAddStk.Visible = true;
                }
                // Approved sheets get all editing controls hidden; a status other than "0" or "1"
                // leaves them as they were.
                if (string.Compare(obj.stkstatus, "1", true) == 0)
                {
                    this.btnOption.Visible = false;
                    this.btnImport.Visible = false;
                    btndrain.Visible = false;
                    chk03.Visible = false;
                    this.btnAddStk.Visible = false;
                }

                #endregion

            }
        }

        /// <summary>
        /// Does the update status.
        /// </summary>
        /// <param name="doUpdate">The do update.</param>
        public void doUpdateStatus(doUpdateStatusMaster doUpdate)
        {
            // The call is synchronous on the UI thread, and no value is returned to the caller.
            ReturnGoodsTraffic results = CloudTakeBLL.posStkdoUpdateStatus(doUpdate).Data;
        }
        /// <summary>
        /// Handles the Click event of the btnTakeCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnTakeCancel_Click(object sender, EventArgs e)
        {
            // Exports the counted-item grid. The grid is turned into a DataTable by
            // Utils.GetDgvToTable and merged into an empty table before export, and the names ""
            // and "Operation1" are passed to ExportExcel.
            if (dgvSheetItem.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return;
            }
            DataTable ExcelResults = new DataTable();
            DataTable results = new DataTable();
            results = Utils.GetDgvToTable(dgvSheetItem);
            ExcelResults.Merge(results);
            DrasaRia.Common.ExcelRenderXLSX.ExportExcel(ExcelResults, this.dgvSheetItem, new string[] { "", "Operation1" }, "商品盘点明细");
        }

        /// <summary>
        /// 查询盘点单数据
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The detail grid is reloaded only when the header query produced rows; otherwise it
            // is cleared so that lines of an earlier sheet do not remain.
            this.GetStkSheetH();
            if (dgvStkSheetH.Rows.Count > 0)
            {
                this.GetStkSheetDetil();
            }
            else
            {
                this.dgvdgvStkSheetDetail.DataSource = null;
                this.dgvdgvStkSheetDetail.Refresh();
            }
        }
        /// <summary>
        /// Gets the stk sheet h.
        /// </summary>
        public void GetStkSheetH()
        {
            try
            {
                this.dgvStkSheetH.DataSource = null;
                // Only the dates are used, because the format overwrites the time of day. The
                // minute shift can still move the date: a start of 00:03 minus 5 minutes is the
                // previous day at 23:58, so that day's 00:00:00 becomes the start. An end of 23:55
                // plus 7 minutes rolls into the next day.
                string stime = this.dateSdate.Value.AddMinutes(-5).ToString("yyyy-MM-dd 00:00:00");
                string etime = this.dateEdate.Value.AddMinutes(7).ToString("yyyy-MM-dd 23:59:59");
                ReturnStkSheetH result = new ReturnStkSheetH();
                string sheetNo = this.txtTakeNo.Text.Trim();
                // The query runs in the waiting dialog's delegate while the dialog is shown
                // modally, and it writes into the captured local result. Paging comes from
                // pagerControl1.
                FrmWaiting waiting = new FrmWaiting(delegate (object objYun, System.EventArgs args)
                {
                    result = CloudTakeBLL.GetStkSheetH(this.pagerControl1.PageIndex, this.pagerControl1.PageSize, this.StoreId, sheetNo, stime, etime, string.Empty, string.Empty).Data;
                }, 120, "正在获取盘点单数据信息，请稍后...", false, true);
                waiting.StartPosition = FormStartPosition.CenterScreen;
                waiting.ShowDialog(this);
                // A non-empty waiting message is shown and the grid is left empty.
                if (!string.IsNullOrEmpty(waiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(waiting.Message);
                    return;
                }

                if (result != null && result.records != null && result.records.Count > 0)
                {
                    // Sequence numbers continue across pages: page 3 with size 20 gives an offset
                    // of 40, so the rows are numbered 41, 42 and so on.
                    int sPageNo = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize;
                    int nSeq = 1;
                    result.records.ForEach(p =>
                        {
                            // Each record gets display text from its codes. An stkstatus of "0"
                            // becomes the unapproved label and any other value the approved label;
                            // an stkSheethStatus of "1" becomes submitted and any other value in
                            // progress.
                            p.stkStatusName = string.Compare(p.stkstatus, "0", true) == 0 ? "未审核" : "已审核";
                            p.stkSheethStatusName = string.Compare(p.stkSheethStatus, "1", true) == 0 ? "已提交" : "盘点中";
                            p.Sequence1 = sPageNo + nSeq++;
                        });
                    this.dgvStkSheetH.DataSource = null;
                    this.dgvStkSheetH.Refresh();
                    this.dgvStkSheetH.DataSource = result.records;
                    // The pager is redrawn from the server's total count, not from the number of
                    // rows on this page.
                    this.pagerControl1.DrawControl(result.total);
                }
                else
                {
                    // An empty page returns silently; other outcomes fall through to showing the
                    // result's error message.
                    if (result != null && result.records != null && result.records.Count <= 0)
                    {
                        return;
                    }
                    DrasaRiaMessageBox.ShowMsg(result.ErrorMessage ?? "");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged through the API log, with no message shown to the
                // user.
                Log.SaveLogByAPI("调用云端API查询盘点区域信息失败,错误码:" + ex.ToString());
            }
        }

        /// <summary>
        /// Gets the stk sheet detil.
        /// </summary>
        public void GetStkSheetDetil()
        {
            try
            {
                // The selected header row's id column gives the sheet id. With no current cell the
                // id stays empty, and the empty id is still sent to the service.
                string sheetId = string.Empty;
                if (this.dgvStkSheetH.CurrentCell != null && this.dgvStkSheetH.CurrentCell.RowIndex > -1)
                {
                    int rNo = this.dgvStkSheetH.CurrentCell.RowIndex;
                    sheetId = this.dgvStkSheetH.Rows[rNo].Cells["id"].Value.ToString();
                }


                this.dgvdgvStkSheetDetail.DataSource = null;
                ReturnStkSheetDetail results = CloudTakeBLL.GetStkSheetDetail(sheetId).Data;
                if (results != null && string.Compare(results.code, "0", true) == 0 && results.data != null && results.data.Count > 0)
                {
                    // Rows are numbered 1, 2, 3 in the order the service returned them, and the
                    // numbers are stored as strings in sortNo. On a failed call or an empty result
                    // the grid stays cleared.
                    int nSeq = 0;
                    results.data.ForEach(p => p.sortNo = (++nSeq).ToString());
                    this.dgvdgvStkSheetDetail.DataSource = null;
                    this.dgvdgvStkSheetDetail.DataSource = results.data;
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the API log.
                Log.SaveLogByAPI("调用云端API查询盘点区域明细信息失败,错误码:" + ex.ToString());
            }
        }

        /// <summary>
        /// 删除盘点单
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnDele_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion gathers the ids of every checked row. The row index picks the same
                // position from the bound list, so this relies on the grid rows keeping the order
                // of the List<ReturnStkSheetHDetil> data source.
                if (dgvStkSheetH.Rows.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无盘点数据信息删除");
                    return;
                }
                StringBuilder sb = new StringBuilder();
                List<ReturnStkSheetHDetil> model = new List<ReturnStkSheetHDetil>(this.dgvStkSheetH.DataSource as List<ReturnStkSheetHDetil>);
                for (int i = 0; i < dgvStkSheetH.RowCount; i++)
                {
                    if (Convert.ToBoolean(dgvStkSheetH.Rows[i].Cells["dgvCheckBox"].Value))
                    {
                        ReturnStkSheetHDetil detil = model[i];
                        if (detil != null)
                        {
                            sb.Append(string.Format("{0},", detil.id));
                            // The first checked sheet whose stkstatus is "1" aborts the whole
                            // deletion before any request is sent, so no sheets are deleted in
                            // that case.
                            if (string.Compare(detil.stkstatus, "1", true) == 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("盘点单号[" + detil.stkSheetNo + "]已审核不允许删除");
                                return;
                            }
                        }
                    }
                }
                // Ids are joined with a trailing comma, so checking ids 7 and 9 gives "7,9," and
                // splits into "7", "9" and an empty last element. With nothing checked the builder
                // is empty, the only element is empty, and the prompt below is shown.
                string[] listid = sb.ToString().Split(',');
                if (string.IsNullOrEmpty(listid[0].ToString()))
                {
                    DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据", "提示");
                    return;
                }

                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认删除盘点单号") == DialogResult.Yes)
                {
                    bool falg = false;
                    FrmWaiting waiting = new FrmWaiting(delegate (object objYun, System.EventArgs args)
                    {
                        // Each non-empty id is deleted with its own call, and the empty trailing
                        // element is skipped; falg holds the result of the last call made.
                        for (int i = 0; i < listid.Count(); i++)
                        {
                            if (!string.IsNullOrEmpty(listid[i].ToString()))
                            {
                                falg = deleteStkSheetH(listid[i].ToString());
                            }

                        }
                    }, 240, "正在删除盘点单，请稍等...", false, true);
                    waiting.StartPosition = FormStartPosition.CenterScreen;
                    waiting.ShowDialog(this);
                    // A waiting message is shown, but the outcome message and the reload below
                    // still follow.
                    if (!string.IsNullOrEmpty(waiting.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(waiting.Message);
                    }

                    // Both branches reload the header list and then the detail lines of whichever
                    // row becomes current.
                    if (falg)
                    {
                        DrasaRiaMessageBox.ShowMsg("删除盘点单成功");
                        this.txtTakeNo.Focus();
                        GetStkSheetH();
                        GetStkSheetDetil();

                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("删除盘点单失败");
                        GetStkSheetH();
                        GetStkSheetDetil();
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception during selection or deletion is reported generically and logged
                // with the staff name and the exception text.
                DrasaRiaMessageBox.ShowMsg("盘点单失败");
                Log.SaveLogByBusiness(string.Format("盘点单删除失败:操作人员：{0},删除盘点失败，盘点单编号：{1}", this.StaffName, ex.ToString()));
            }
        }

        /// <summary>
        /// Deletes the STK sheet h.
        /// </summary>
        /// <param name="stkId">The STK identifier.</param>
        /// <returns>true if deleted, false otherwise.</returns>
        public bool deleteStkSheetH(string stkId)
        {
            try
            {
                // Success means the service returned a response with code "0". A null response,
                // another code or any exception all yield false.
                ReturnDeleteAprrove results = CloudTakeBLL.DeleteStk(stkId).Data;
                if (results != null && string.Compare(results.code, "0", true) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// 查询订单明细信息商品
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void dgvStkSheetH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking any cell of a header row reloads its detail lines, including clicks on the
            // checkbox column.
            this.GetStkSheetDetil();
        }
        #endregion

        #region 导入

        /// <summary>
        /// 导入excel商品信息
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // listItem is filled only when the import dialog returns OK; otherwise Add, ChioseBind
            // and compute below still run, with an empty list.
            List<ItemMaster> listItem = new List<ItemMaster>();
            // The import dialog receives the literal "D", the current stkItemId and bItem, which
            // btnInsert_Click sets from the create dialog.
            FrmCloudTakeImport frmStkResultIMport = new FrmCloudTakeImport("D", this.stkItemId, bItem);
            frmStkResultIMport.StartPosition = FormStartPosition.CenterParent;
            frmStkResultIMport.ShowDialog();
            if (frmStkResultIMport.DialogResult == DialogResult.OK)
            {
                FrmWaiting frmWait = new FrmWaiting((object obj, EventArgs args) =>
                {
                    var vaildModelList = frmStkResultIMport.validRmList;
                    if (vaildModelList != null)
                    {
                        for (int i = 0; i < vaildModelList.Count; i++)
                        {
                            ItemMaster oItem = new ItemMaster();
                            StockCheckImportRM<ItemMaster> model = vaildModelList[i];
                            // MeasureFlag is set to "P" on the imported source item before it is
                            // copied, so every imported item carries that flag. The JSON round
                            // trip then replaces oItem entirely, and the imported number overrides
                            // StkQty.
                            model.Data.MeasureFlag = "P";
                            oItem.ItemType = model.Data.ItemType;
                            oItem = JsonConvert.DeserializeObject<ItemMaster>(JsonConvert.SerializeObject(model.Data));
                            oItem.StkQty = model.number;
                            listItem.Add(oItem);
                        }
                    }
                }, 120, "正在导入商品信息,请稍等...", true, true);
                frmWait.StartPosition = FormStartPosition.CenterParent;
                frmWait.ShowDialog(this);
                // An error message from the waiting dialog returns before anything is added to the
                // sheet.
                string msg = frmWait.Message;
                if (!string.IsNullOrEmpty(msg))
                {
                    DrasaRiaMessageBox.ShowMsg(msg);
                    return;
                }
            }
            // Imported items are merged into ListstkSheetdetails with false as the third argument,
            // while the missed-items path passes true.
            this.Add(listItem, ListstkSheetdetails, false);
            ChioseBind(listItem, true, true);
            compute();
            this.txtcode.Focus();

        }
        #endregion

        #region 导出

        /// <summary>
        /// Handles the Click event of the btnExcel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Exports the sheet-detail grid through this class's own GetDgvToTable, passing the
            // filler column name to ExportExcel.
            if (this.dgvdgvStkSheetDetail.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出", "提示");
                return;
            }
            DrasaRia.Common.ExcelRenderXLSX.ExportExcel(GetDgvToTable(this.dgvdgvStkSheetDetail), this.dgvdgvStkSheetDetail, new string[] { "填充列" }, "商品盘点");
        }
        #endregion

        #region 自定义函数
        /// <summary>
        /// Gets the DGV to table.
        /// </summary>
        /// <param name="dgv">The DGV.</param>
        /// <returns>DataTable.</returns>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            // Column names come from each grid column's DataPropertyName. Columns keep the grid's
            // order, so the values below can be copied by index.
            DataTable dt = new DataTable();
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].DataPropertyName.ToString());
                dt.Columns.Add(dc);
            }

            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    // Decimal-typed columns are read through DataParse.GetDecimal and rounded to
                    // two places away from zero, so a parsed 2.345 becomes 2.35 and 2.344 becomes
                    // 2.34. Every other cell becomes its string form, with null turned into an
                    // empty string.
                    if (string.Compare(dgv.Columns[countsub].ValueType.Name, "Decimal", true) == 0)
                    {
                        dr[countsub] = Math.Round(DataParse.GetDecimal(dgv.Rows[count].Cells[countsub].Value, 3), 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        dr[countsub] = dgv.Rows[count].Cells[countsub].Value == null ? string.Empty : dgv.Rows[count].Cells[countsub].Value.ToString();
                    }
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
        #endregion

        #region 漏盘商品
        /// <summary>
        /// Ondrains the item.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btndrain_Click(object sender, EventArgs e)
        {
            // Asks the service for missed items of the current plan (stkId) and store. When the
            // call fails or returns no rows, the user is warned that a sheet must be counted
            // first, but can still continue by answering Yes.
            ReturnDrainItem result = CloudTakeBLL.GetdrainItem(this.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, this.stkId,"1").Data;
            if (result == null || string.Compare(result.code, "0", true) != 0 || result.data == null || result.data.Count <= 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("请先盘点一张单据才能查看漏盘商品", "确认") != DialogResult.Yes)
                {
                    return;
                }
            }


            // The missed-items dialog is keyed by stkId only.
            FrmCloubTakeRainItem frmItemDrain = new FrmCloubTakeRainItem(this.stkId);
            frmItemDrain.StartPosition = FormStartPosition.CenterParent;
            frmItemDrain.ShowDialog();
            if (frmItemDrain.DialogResult == DialogResult.OK)
            {
                List<stkSheetdetails> list = frmItemDrain.SelectDrainItemList;
                List<ItemMaster> listItem = new List<ItemMaster>();
                // Each selected line is mapped back to an ItemMaster by hand. The counted quantity
                // goes into StkQty, and both prices pass through DataParse.GetDecimal.
                foreach (stkSheetdetails item in list)
                {
                    ItemMaster oItem = new ItemMaster();
                    oItem.Id = item.itemId;
                    oItem.ItemCode = item.itemCode;
                    oItem.ItemName = item.itemName;
                    oItem.ItemType = item.ItemType;
                    oItem.PurchasePrice = DataParse.GetDecimal(item.PurchasePrice);
                    oItem.RetailPrice = DataParse.GetDecimal(item.RetailPrice);
                    oItem.StkQty = item.countQty;
                    oItem.SelfNum = item.selfNum;
                    listItem.Add(oItem);
                }
                // Unlike the import path, this path does not call compute after binding.
                this.Add(listItem, ListstkSheetdetails,true);
                this.ChioseBind(listItem,true,true);
            }
        }
        #endregion

        #region datagridview

        /// <summary>
        /// 盘点数据数量验证
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellValidatingEventArgs"/> instance containing the event data.</param>
        private void dgvSheetItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Before validating, the input language is switched to the first installed layout
                // whose name equals the given string, if there is one.
                foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
                {
                    if (lang.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = lang;
                        break;
                    }
                }
                // Header cells (index -1) are skipped, and the row's error text is cleared on
                // every validation.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    DataGridView tempDataGridView = (DataGridView)sender;
                    tempDataGridView.Rows[e.RowIndex].ErrorText = "";
                    // Only the countQty column is checked; edits in any other column go straight
                    // to compute.
                    if (string.Compare(tempDataGridView.Columns[e.ColumnIndex].DataPropertyName, "countQty", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("盘点数量不允许为空", new object[0]), "盘点数量");
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                            {
                                string strEditValue = e.FormattedValue.ToString();
                                decimal dCountQty = 0.00m;
                                // The text passes through DataParse.ToDBC before parsing. Accepted
                                // values run from 0 up to, but not including, 1,000,000: "-1" and
                                // "1000000" are rejected and "999999.99" is accepted. Setting
                                // e.Cancel keeps the cell in edit mode.
                                if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out dCountQty))
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量是无效数字(检查是否为中文数字)", strEditValue), "盘点数量");
                                    e.Cancel = true;
                                    return;
                                }
                                if (dCountQty < 0m)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量不能小于0.", strEditValue), "盘点数量");
                                    e.Cancel = true;
                                    return;
                                }
                                if (dCountQty >= 1000000m)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量不能大于100万.", strEditValue), "盘点数量");
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            // The accepted text, not the parsed decimal, is written back into the
                            // cell.
                            this.dgvSheetItem.Rows[e.RowIndex].Cells["countQty"].Value = e.FormattedValue.ToString();
                        }
                    }
                    // compute runs after every validated cell, including cells outside the
                    // quantity column. Any exception in this handler is swallowed and the cell is
                    // accepted.
                    compute();
                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        /// <summary>
        /// Ins the click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Opens the create dialog. On OK the form is cleared with emptyResult before the new
            // sheet's ids, names and numbers are copied in, so state from a loaded sheet is
            // dropped.
            FrmCloudTakeCreate frm = new FrmCloudTakeCreate();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                emptyResult();

                this.stkItemName = frm.strstkItemName;
                this.stkItemId = frm.strstkItemId;
                this.stkId = frm.strstkId;
                this.bItem = frm.isbItem;
                this.btnPlanInsert.Visible = false;
                this.btnsheInsert.Visible = true;
                this.txtstkSheetNo.Text = frm.strStkNo;
                this.txtSheetNo.Text = frm.strSheetNo;
                this.btnOption.Visible = true;
                this.btnImport.Visible = true;
                this.btndrain.Visible = true;
                chk03.Visible = true;
                this.btnsheInsert.Visible = true;
                this.txtcode.Focus();
                // The master is replaced with one that holds only the new sheet's id from the
                // dialog.
                this.cloudStkSheetMaster = new CloudStkSheetMaster();
                this.cloudStkSheetMaster.id = frm.strSheetId;
                // The first tab page is selected and focus returns to the code box for scanning.
                this.tabControl2.SelectedTab = tabControl2.TabPages[0];
                this.txtcode.Focus();
                
             
            }
        }

        private void dgvSheetItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing 'r' moves to the countQty cell of the next row and opens it for editing; on
            // the last row focus returns to the code box instead.
            if (e.KeyChar == 'r')
            {
                int nIndex = (sender as DataGridView).CurrentRow.Index;
                int nTotalCount = this.dgvSheetItem.Rows.Count;
                if (nIndex + 1 >= 0 && nIndex + 1 < nTotalCount)
                {
                    this.dgvSheetItem.CurrentCell = this.dgvSheetItem.Rows[nIndex + 1].Cells["countQty"];
                    this.dgvSheetItem.BeginEdit(true);
                }
                else if (nIndex + 1 == nTotalCount)
                {
                    this.txtcode.Focus();
                }
                else
                {
                    this.txtcode.Focus();
                }
            }
        }

        /// <summary>
        /// 盘点审核
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnChink_Click(object sender, EventArgs e)
        {
            // Approval requires at least one row in the result grid.
            if (dgvStkResult.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无盘点单信息审核");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认审核盘点计划单[" + this.txtAppStkNo.Text.Trim() + "]", "确认") == DialogResult.Yes)
            {
                // The plan is looked up again right before approval; a failed lookup, or a plan
                // that is already approved or deleted, blocks the approval with a message.
                CloubTakeStatusMaster resultsMaster = CloudTakeBLL.getPlanById(this.StoreId, this.stkId).Data;
                if (resultsMaster == null || resultsMaster.Data == null || string.Compare(resultsMaster.code, "0", true) != 0
                    || string.Compare(resultsMaster.Data.isDelete, "0", true) != 0 || string.Compare(resultsMaster.Data.stkStatus, "0", true) != 0)
                {
                    //盘点已删除
                    DrasaRiaMessageBox.ShowMsg("盘点计划单[" + this.txtAppStkNo.Text.Trim() + "]已审核或已删除不允许再次审核盘点单");
                    return;
                }
                //审核盘点：盘盈--盘亏
                CloubApporver c = new CloubApporver();
                c.id = this.stkId;
                c.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                c.approvedBy = this.StaffId;
                c.approvedByName = this.StaffName;
                c.posStkresults = null;
                ReturnGoodsTraffic results = new ReturnGoodsTraffic();
                // The approval call runs inside the waiting dialog. A waiting message is shown,
                // but the response is still evaluated afterwards.
                FrmWaiting waiting = new FrmWaiting(delegate (object objYun, System.EventArgs args)
                {
                    results = CloudTakeBLL.posStksheethAppor(c).Data;
                }, 120, "正在提交盘点审核数据信息，请稍后...", false, true);
                waiting.StartPosition = FormStartPosition.CenterScreen;
                waiting.ShowDialog(this);
                if (!string.IsNullOrEmpty(waiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(waiting.Message);
                }
                // Code "0" counts as success: the form is cleared and the second tab page is
                // selected. Otherwise the service message, or an empty string when there is none,
                // is appended to the failure text.
                if (results != null && string.Compare(results.code, "0", true) == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("盘点单[" + this.txtStkNo.Text + "]审核成功");

                    this.emptyResult();
                    this.tabControl3.SelectedTab = tabControl3.TabPages[1];
                    return;
                }
                else
                {
                    string errorCount = results != null && results.msg != null ? results.msg : string.Empty;
                    DrasaRiaMessageBox.ShowMsg("盘点单[" + this.txtStkNo.Text + "]审核失败,错误描述:" + errorCount);
                }
            }
        }
    }
}

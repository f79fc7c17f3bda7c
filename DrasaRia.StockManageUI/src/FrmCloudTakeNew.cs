/*
 * Drives a stocktake screen that reads and updates a cloud stocktake service through CloudTakeBLL.
 * Long calls run inside a FrmWaiting dialog whose callback writes the reply into a captured local.
 * The code reads that local after ShowDialog returns, then disposes the dialog and its timers.
 * GetTakePlanExtend stores the active plan's id, item id, item name and bItem on the form, and
 * StkResultBind and StkResultBindExcend later send that stkId to fetch summary results.
 * StkResultBindExcend fills listStkResult, StkResultdeilBind turns it into grid rows with
 * profit/loss figures, and emptyResult clears this shared state again. Two pagers drive reloads of
 * the sheet list and of the summary grid.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.TControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace DrasaRia.StockManageUI
{
    public partial class FrmCloudTakeNew : BaseForm
    {
        /// <summary>
        /// 获取盘点单数据
        /// </summary>
        public void GetStkSheetH()
        {
            try
            {
                // The grid is cleared first, so an error, an empty reply or an exception leaves it
                // empty rather than showing the previous page.
                dgvStkSheetH.DataSource = null;
                // The range spans whole days: from midnight of the start picker's day to 23:59:59
                // of the end picker's day, whatever time of day the pickers hold.
                string stime = dateSdate.Value.ToString("yyyy-MM-dd 00:00:00");
                string etime = dateEdate.Value.ToString("yyyy-MM-dd 23:59:59");
                string sheetNo = txtTakeNo.Text.Trim();
                string itemCode = txtstrText.Text.Trim();
                string strkNo = this.stkNo;
                ReturnStkSheetH returnStkPan = new ReturnStkSheetH();
                // The callback sends the pager's current page index and size with the store, sheet
                // number, item text, date range and stkNo, and stores the reply's Data in
                // returnStkPan.
                FrmWaiting frmWait = new FrmWaiting((objYun, args) =>
                {
                    returnStkPan = CloudTakeBLL.GetStkSheetH(this.pagerControl1.PageIndex, this.pagerControl1.PageSize, this.StoreId, sheetNo, stime, etime, itemCode, strkNo).Data;
                }, 120, "正在获取盘点单数据信息，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                frmWait.ShowDialog(this);
                // The message is read from the dialog before it is disposed, and a null message
                // becomes an empty string so the check below is a plain emptiness test.
                string errorMessage = frmWait.Message ?? "";
                // Both timers are disposed and set to null, then the dialog is disposed. A full
                // collection is forced and waited on, and the thread sleeps 10 ms before the reply
                // is used.
                frmWait._Timer.Dispose();
                frmWait._Timer = null;
                frmWait.timer1.Dispose();
                frmWait.timer1 = null;
                frmWait.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(10);
                // A message from the waiting dialog ends the call here, so the grid stays empty
                // and the pager is not redrawn.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(errorMessage);
                    return;
                }
                if (returnStkPan != null && returnStkPan.records != null && returnStkPan.records.Count > 0)
                {
                    // PageIndex counts from 1, so this is the number of rows on earlier pages;
                    // page 3 with size 20 gives 40, and the rows are numbered 41, 42 and so on.
                    int sPageNo = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize;
                    int nSeq = 1;
                    returnStkPan.records.ForEach(p =>
                    {
                        // Only a status of "0" (case-insensitive) reads as unaudited; any other
                        // value, null included, reads as audited. The next line likewise maps only
                        // "1" to submitted and anything else to in progress.
                        p.stkStatusName = string.Compare(p.stkstatus, "0", true) == 0 ? "未审核" : "已审核";
                        p.stkSheethStatusName = string.Compare(p.stkSheethStatus, "1", true) == 0 ? "已提交" : "盘点中";
                        p.Sequence1 = sPageNo + nSeq++;
                    });
                    dgvStkSheetH.DataSource = null;//此处解决刷新慢
                    dgvStkSheetH.Refresh();
                    dgvStkSheetH.DataSource = returnStkPan.records;
                    // The pager is drawn from the server's total count, not from the number of
                    // records on this page.
                    pagerControl1.DrawControl(returnStkPan.total);
                    return;
                }
                else
                {
                    // An empty record list returns quietly with the grid cleared; no message is
                    // shown.
                    if (returnStkPan != null && returnStkPan.records != null && returnStkPan.records.Count <= 0)
                    {
                        return;
                    }
                    // This is reached when records is null. The reply's ErrorMessage is shown if
                    // present; a null reply ends the method with nothing shown.
                    if (returnStkPan != null && !string.IsNullOrEmpty(returnStkPan.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(returnStkPan.ErrorMessage ?? "");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged through the API logger only; the user sees no message.
                DrasaRia.TLog.Log.SaveLogByAPI("调用云端API查询盘点区域信息失败,错误码:" + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue), so each row carries it, after every
        /// binding (the grid binds again when its tab is shown).
        /// </summary>
        private void dgvStkSheetH_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgvStkSheetH.Rows)
                foreach (DataGridViewLinkColumn link in dgvStkSheetH.Columns.OfType<DataGridViewLinkColumn>())
                    row.Cells[link.Index].Value = link.Text;
        }

        /// <summary>
        /// //删除盘点单信息
        /// </summary>
        /// <param name="stkId"></param>
        /// <returns></returns>
        public bool deleteStkSheetH(string stkId)
        {
            try
            {
                // Deletion counts as successful only when a reply comes back with code "0"
                // (case-insensitive). A null reply, any other code and any exception all return
                // false, so callers cannot tell these cases apart.
                ReturnDeleteAprrove returnDeleteAprrove = CloudTakeBLL.DeleteStk(stkId).Data;
                if (returnDeleteAprrove != null && string.Compare(returnDeleteAprrove.code, "0", true) == 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 获取盘点计划单
        /// </summary>
        public bool GetTakePlanExtend()
        {
            try
            {
                ReturnStkPan returnGoodsTraffic = new ReturnStkPan();
                FrmWaiting frmWait = new FrmWaiting((objYun, args) =>
                {
                    // The plan is looked up by the form's StoreId together with the store system
                    // code from the SysConfig singleton.
                    returnGoodsTraffic = CloudTakeBLL.GetStktakeplan(this.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode).Data;
                }, 60, "正在获取盘点计划单信息，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                frmWait.ShowDialog(this);
                string errorMessage = frmWait.Message ?? "";
                frmWait._Timer.Dispose();
                frmWait._Timer = null;
                frmWait.timer1.Dispose();
                frmWait.timer1 = null;
                frmWait.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(10);
                // A message from the waiting dialog is shown and the method returns false without
                // touching the stored plan fields.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(errorMessage);
                    return false;
                }
                if (returnGoodsTraffic != null && string.Compare(returnGoodsTraffic.code, "0", true) == 0)
                {
                    if (returnGoodsTraffic.data != null)
                    {
                        // These fields hold the plan for later calls: stkId is the key that the
                        // summary and detail requests send.
                        this.stkId = returnGoodsTraffic.data.id;
                        this.stkItemName = returnGoodsTraffic.data.stkItemName;
                        // For stkType "0" the plan's stkItemId is kept as it is; for any other
                        // type it is passed through strItemId first.
                        this.stkItemId = string.Compare(returnGoodsTraffic.data.stkType, "0", true) == 0 ? returnGoodsTraffic.data.stkItemId : strItemId(returnGoodsTraffic.data.stkItemId);
                        // bItem is false only for stkType "4"; every other value, null included,
                        // sets it to true.
                        this.bItem = string.Compare(returnGoodsTraffic.data.stkType, "4", true) == 0 ? false : true;
                        return true;
                    }
                    // Code "0" with no data means the server has no plan for this store, so the
                    // user is told to create one first.
                    DrasaRiaMessageBox.ShowMsg("未获取盘点计划单,请先新建盘点计划");
                    return false;
                }
                else
                {
                    // A non-"0" code is both logged with its code and description and shown to the
                    // user, and the method returns false.
                    DrasaRia.TLog.Log.SaveLogByAPI("新增盘点单,获取盘点计划失败,错误码:" + returnGoodsTraffic.code + "错误描述:" + returnGoodsTraffic.ErrorMessage);
                    DrasaRiaMessageBox.ShowMsg("获取盘点计划单失败,错误描述:" + returnGoodsTraffic.ErrorMessage);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and also shown with the full exception text, and the
                // method returns false.
                DrasaRia.TLog.Log.SaveLogByAPI("调用云端API获取盘点计划单信息接口失败,错误码:" + ex.ToString());
                DrasaRiaMessageBox.ShowMsg("获取盘点计划单失败,错误描述:" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            // Reloads the sheet list with the same filters; GetStkSheetH reads the pager's new
            // PageIndex.
            this.GetStkSheetH();
        }
        #region 盘点单汇总
        /// <summary>
        /// 获取盘点汇总信息
        /// </summary>
        public void StkResultBind()
        {
            try
            {
                // One request object built from the current stkId and store info serves both the
                // first fetch and the retry further down.
                CloubApproverMaster doApprove = new CloubApproverMaster();
                doApprove.id = this.stkId;
                doApprove.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                doApprove.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                ReturenStkResult returnGoodsTraffic = new ReturenStkResult();
                FrmWaiting frmWait = new FrmWaiting((objYun, args) =>
                {
                    returnGoodsTraffic = CloudTakeBLL.GetposStksheeth(doApprove).Data;

                }, 280, "正在获取盘点汇总数据信息，请稍后...", false, true)
                { StartPosition = FormStartPosition.CenterScreen  };
                frmWait.ShowDialog(this);
                // Unlike GetStkSheetH, a waiting-dialog message here is only shown; the reply is
                // still checked afterwards.
                if (!string.IsNullOrEmpty(frmWait.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWait.Message);
                }
                frmWait._Timer.Dispose();
                frmWait._Timer = null;
                frmWait.timer1.Dispose();
                frmWait.timer1 = null;
                frmWait.Dispose();
                frmWait = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(10);
                // Success needs code "0" and at least one row. The first row supplies the sheet
                // number, and the approver and time fields are filled from the current staff and
                // system time.
                if (returnGoodsTraffic != null && string.Compare(returnGoodsTraffic.code, "0", true) == 0 && returnGoodsTraffic.data != null
                    && returnGoodsTraffic.data.Count > 0)
                {
                    this.listStkResult = returnGoodsTraffic.data;
                    this.txtAppStkNo.Text = returnGoodsTraffic.data[0].stkno;
                    this.txtAppName.Text = StaffName;
                    this.txtAppStkTime.Text = SysConfig.CurrentDateTimeString;
                    btnChink.Visible = true;
                    btnExcel1.Visible = true;
                    btndifference.Visible = true;
                    btndrain.Visible = true;
                }
                else
                {
                    // A missing reply or msg gives an empty explanation, which is still shown and
                    // logged.
                    string returnMess = returnGoodsTraffic != null && returnGoodsTraffic.msg != null ? returnGoodsTraffic.msg : string.Empty;
                    // Only btnChink and btndrain are hidden on failure; btnExcel1 and
                    // btndifference keep whatever visibility they had.
                    btnChink.Visible = false;
                    btndrain.Visible = false;

                    DrasaRiaMessageBox.ShowMsg(string.Format("说明:{0}", returnMess));
                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("说明;{0}", returnMess));


                    // DelStkInvalidItem is called only when stkId is null or empty, and its reply
                    // is not read.
                    if (this.stkId == null || string.IsNullOrEmpty(stkId))
                    {
                        ReturnGoodsTraffic returnStkResult = CloudTakeBLL.DelStkInvalidItem(this.StoreId, stkId).Data;
                    }

                    // A second fetch with the same request object follows. On success it fills the
                    // same fields as the first path; on failure nothing beyond the waiting-dialog
                    // message is shown.
                    ReturenStkResult returnGoodsTraffics = new ReturenStkResult();
                    FrmWaiting frmWaits = new FrmWaiting((objYun, args) =>
                    {
                        returnGoodsTraffics = CloudTakeBLL.GetposStksheeth(doApprove).Data;

                    }, 580, "正在重新获取盘点汇总数据信息，请稍后...", false, true)
                    { StartPosition = FormStartPosition.CenterScreen };
                    frmWaits.ShowDialog(this);
                    if (!string.IsNullOrEmpty(frmWaits.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(frmWaits.Message);
                    }
                    if (returnGoodsTraffics != null && string.Compare(returnGoodsTraffics.code, "0", true) == 0 && returnGoodsTraffics.data != null
                    && returnGoodsTraffics.data.Count > 0)
                    {
                        this.listStkResult = returnGoodsTraffics.data;
                        this.txtAppStkNo.Text = returnGoodsTraffics.data[0].stkno;
                        this.txtAppName.Text = StaffName;
                        this.txtAppStkTime.Text = SysConfig.CurrentDateTimeString;
                        btnChink.Visible = true;
                        btnExcel1.Visible = true;
                        btndifference.Visible = true;
                        btndrain.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception hides btnChink and btnExcel1 and logs the staff name with the
                // exception text.
                btnChink.Visible = false;
                btnExcel1.Visible = false;
                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("调API获取汇总盘点信息失败:操作人员：{0},错误码:{1}", StaffName, ex.ToString()));
            }
        }
        //根据商品名称和编码查询
        public void StkResultBindExcend(string nameOrCode)
        {
            try
            {
                // stkNumber and the grid are reset first, so a failed query leaves zero and an
                // empty grid.
                stkNumber = 0;
                this.dgvStkResult.DataSource = null;
                ReturenStkResultExend returnGoodsTraffic = new ReturenStkResultExend();
                FrmWaiting frmWait = new FrmWaiting((objYun, args) =>
                {
                    // The query is paged by pagerControl2 and filtered by nameOrCode; an empty
                    // string asks for the whole summary of stkId.
                    returnGoodsTraffic = CloudTakeBLL.GetposStksheethNew(this.pagerControl2.PageIndex, this.pagerControl2.PageSize, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, SysConfig.GetInstance().G_StoreInfo.StoreName, this.stkId, nameOrCode).Data;
                }, 280, "正在获取盘点汇总数据信息，请稍后...", false, true)
                { StartPosition = FormStartPosition.CenterScreen };
                frmWait.ShowDialog(this);
                if (!string.IsNullOrEmpty(frmWait.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWait.Message);
                }
                frmWait._Timer.Dispose();
                frmWait._Timer = null;
                frmWait.timer1.Dispose();
                frmWait.timer1 = null;
                frmWait.Dispose();
                frmWait = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(10);
                // Success needs code "0" and at least one record on the returned page.
                if (returnGoodsTraffic != null && string.Compare(returnGoodsTraffic.code, "0", true) == 0 && returnGoodsTraffic.data != null && returnGoodsTraffic.data.records.Count > 0)
                {
                    this.listStkResult = returnGoodsTraffic.data.records;
                    // stkNumber holds the server's total match count, not the size of this page.
                    this.stkNumber = returnGoodsTraffic.data.total;
                    this.txtAppStkNo.Text = returnGoodsTraffic.data.records[0].stkno;
                    this.txtAppName.Text = StaffName;
                    this.txtAppStkTime.Text = SysConfig.CurrentDateTimeString;
                    btnChink.Visible = true;
                    btnExcel1.Visible = true;
                    btndifference.Visible = true;
                    btndrain.Visible = true;
                    // With chb3 checked, a non-empty search and exactly one match, the selection
                    // form opens instead of the grid being rebuilt. It receives listSelectStk as
                    // left by the previous StkResultdeilBind call.
                    if (chb3.Checked && nameOrCode != null && nameOrCode.Length > 0 && returnGoodsTraffic.data.total == 1)
                    {

                        StkResultData stkResutlSnap = returnGoodsTraffic.data;
                        Form frm = new FrmCloudTakeSelect(listSelectStk, stkResutlSnap.records[0].stkItemCode, stkResutlSnap.records[0].stkItemId, this.stkNo);
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.FormBorderStyle = FormBorderStyle.None;
                        frm.Location = new System.Drawing.Point(0, 0);
                        // The selection form is sized to the primary screen's working area, with
                        // no border.
                        int width = Screen.PrimaryScreen.WorkingArea.Width;
                        int heigth = Screen.PrimaryScreen.WorkingArea.Height;
                        frm.Size = new System.Drawing.Size(width, heigth);
                        frm.Activate();
                        frm.ShowDialog();
                        // After OK, the page size is set to 20 and the method calls itself with an
                        // empty filter, reloading the full summary from the current page index.
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            this.pagerControl2.PageSize = 20;
                            StkResultBindExcend(string.Empty);
                        }

                    }
                    else
                    {
                        // Otherwise the rows and totals are rebuilt from listStkResult, and the
                        // pager is drawn from the server total.
                        StkResultdeilBind(returnGoodsTraffic.data.total, returnGoodsTraffic.data.summary);
                        this.pagerControl2.DrawControl(returnGoodsTraffic.data.total);
                    }

                    // The search box is emptied and focused after each successful search so the
                    // next code can be typed or scanned at once.
                    this.txtItemCode.Text = string.Empty;
                    this.txtItemCode.Focus();
                }
                else
                {
                    string returnMess = returnGoodsTraffic != null && returnGoodsTraffic.msg != null ? returnGoodsTraffic.msg : string.Empty;
                    btnChink.Visible = false;
                    btndrain.Visible = false;
                    // With search text the message names the text that found nothing; without it
                    // the server's msg is shown.
                    if (nameOrCode != null && nameOrCode.Length > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该商品:{0}", nameOrCode));
                        this.txtItemCode.Text = string.Empty;
                        this.txtItemCode.Focus();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("说明:{0}", returnMess));
                    }

                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("说明;{0}", returnMess));

                    // As in StkResultBind, DelStkInvalidItem runs only when stkId is null or
                    // empty, and its reply is ignored.
                    if (this.stkId == null || string.IsNullOrEmpty(stkId))
                    {
                        ReturnGoodsTraffic returnStkResult = CloudTakeBLL.DelStkInvalidItem(this.StoreId, stkId).Data;
                    }
                }
                this.txtItemCode.Focus();
            }
            catch (Exception ex)
            {
                btnChink.Visible = false;
                btnExcel1.Visible = false;
                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("调API获取汇总盘点信息失败:操作人员：{0},错误码:{1}", StaffName, ex.ToString()));
            }
        }
        //分页
        private void pagerControl2_OnPageChanged(object sender, EventArgs e)
        {
            // Paging always reloads with an empty filter, so a name or code search does not carry
            // over to other pages.
            this.StkResultBindExcend(string.Empty);
        }
        public void StkResultdeilBind(int total, StkResultSum resultSum)
        {
            this.dgvStkResult.Refresh();
            // Same page offset as the sheet list: page 2 with size 20 numbers the rows from 21.
            int sPageNo = (this.pagerControl2.PageIndex - 1) * this.pagerControl2.PageSize;
            int number = 1;
            List<StkResultExtend> lstExtend = new List<StkResultExtend>();

            listSelectStk = new List<StkResultExtend>();
            listSelectStk.Clear();
            lstExtend.Clear();
            // listStkResult must already hold the current page; StkResultBindExcend sets it just
            // before calling here.
            foreach (StkResult ac in listStkResult)
            {
                StkResultExtend extend = new StkResultExtend();
                // A JSON round trip copies each StkResult into a new StkResultExtend, carrying
                // over properties whose names match.
                extend = (JsonConvert.DeserializeObject<StkResultExtend>(JsonConvert.SerializeObject(ac)));
                extend.liq = sPageNo + number++;
                // Profit quantity is counted minus book quantity, rounded to 4 places; counted 12
                // against book 10.5 gives 1.5.
                extend.ProfitQty = decimal.Round(Convert.ToDecimal(extend.stkCountQty - extend.stkImageQty), 4);
                // Profit amount is that difference times purchasePrice; 1.5 at price 3.2 gives
                // 4.8, rounded to 4 places.
                extend.ProfitAmt = decimal.Round((extend.stkCountQty - Convert.ToDecimal(extend.stkImageQty)) * extend.purchasePrice, 4);
                extend.selfNum = ac.selfNum;
                extend.untaxStkCountAmount = ac.untaxStkCountAmount;
                extend.untaxStockAmt = ac.untaxStockAmt;
                lstExtend.Add(extend);
            }
            this.dgvStkResult.DataSource = lstExtend;
            // listSelectStk refers to the same list the grid is bound to, and the selection form
            // later receives this list.
            listSelectStk = lstExtend;
            // The total labels come from the server's summary for the whole result, not from the
            // rows on this page.
            SummaryExcend(resultSum);
        }
        /// <summary>
        /// //合计
        /// </summary>
        /// <param name="listStk"></param>
        public void Summary(List<StkResultExtend> listStk)
        {
            decimal salesQty = 0;
            decimal stkQty = 0;
            decimal profitQty = 0;
            decimal profitAmt = 0;
            decimal stkAmt = 0;
            decimal stkCostAmt = 0;
            // A null or empty list leaves every total at zero, and the labels show "0".
            if (listStk != null && listStk.Count > 0)
            {
                foreach (StkResultExtend item in listStk)
                {
                    // The cost of each item is recomputed on each pass and added to stkAmt;
                    // counted 2 at price 5 plus counted 3 at price 1 gives 13.
                    stkCostAmt = item.stkCountQty * item.purchasePrice;
                    //默认为零
                    salesQty = salesQty + Convert.ToDecimal(item.stkImageQty);
                    stkQty = stkQty + item.stkCountQty;
                    profitQty = profitQty + item.ProfitQty;
                    profitAmt = profitAmt + item.ProfitAmt;
                    stkAmt = stkAmt + stkCostAmt;

                }
            }
            // salesQty holds the summed book quantity (stkImageQty). This method leaves
            // lblStockAmt and lbluntaxStockAmt unchanged.
            this.lblstkImageQty.Text = salesQty.ToString();
            this.lblstkCountQty.Text = stkQty.ToString();
            this.lblProfitQty.Text = profitQty.ToString();
            this.lblProfitAmt.Text = profitAmt.ToString();
            this.lblStkAmt.Text = stkAmt.ToString();
        }
        /// <summary>
        /// 改后接口数据返回统计数据的总金额合计
        /// </summary>
        public void SummaryExcend(StkResultSum resultSum)
        {
            // The server sends the totals as strings, and they go into the labels unchanged; the
            // profit labels take subStockQty and sumSubStockAmt.
            this.lblstkImageQty.Text = resultSum.sumStockQty;
            this.lblstkCountQty.Text = resultSum.sumCountQty;
            this.lblProfitQty.Text = resultSum.subStockQty;
            this.lblProfitAmt.Text = resultSum.sumSubStockAmt;
            this.lblStkAmt.Text = resultSum.sumCountAmount;//累计进价金额
            this.lblStockAmt.Text = resultSum.sumImageAmount;//帐面进价金额
            this.lbluntaxStockAmt.Text = resultSum.sumUntaxStockAmt;//共计未税金额
        }
        #endregion

        /// <summary>
        /// 盘点单
        /// </summary>
        ////获取盘点单数据
        public void GetTakePla()
        {
            dgvSTKTakePlan.DataSource = null;
            string strStimer = this.dateStkStatime.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEtimer = this.dateStkEndtime.Value.ToString("yyyy-MM-dd 23:59:59");
            string strInRO = this.txtPlanSTKNo.Text.Trim();
            // Runs on the UI thread without a waiting dialog, and always asks for page 1 with 7
            // records, so at most that many plans are listed.
            ReturnSTKTake returnGoodsTraffic = CloudTakeBLL.GetSTKTakePlant(1, 7, strInRO, strStimer, strEtimer, this.StoreId).Data;
            if (returnGoodsTraffic != null && returnGoodsTraffic.records != null && returnGoodsTraffic.records.Count > 0)
            {
                int index = 0;
                returnGoodsTraffic.records.ForEach(p =>
                {
                    // Numbering restarts at 1 on each load.
                    p.number = ++index;
                    p.stkStatusName = string.Compare(p.stkStatus, "0", true) == 0 ? "未审核" : "已审核";
                    // Types "0" to "3" map to whole-store, category, brand and supplier counts.
                    // Any other value, "4" or null included, is shown as a per-item count.
                    if (string.Compare(p.stkType, "0", true) == 0)
                    {
                        p.stkTypeName = "全场盘点";
                    }
                    else if (string.Compare(p.stkType, "1", true) == 0)
                    {
                        p.stkTypeName = "按类别盘点";
                    }
                    else if (string.Compare(p.stkType, "2", true) == 0)
                    {
                        p.stkTypeName = "按品牌盘点";
                    }
                    else if (string.Compare(p.stkType, "3", true) == 0)
                    {
                        p.stkTypeName = "按供应商盘点";
                    }
                    else
                    {
                        p.stkTypeName = "按单品盘点";
                    }
                });
                this.dgvSTKTakePlan.DataSource = returnGoodsTraffic.records;
                return;
            }
            // An empty record list gives a fixed "no plan" message rather than the server's text.
            if (returnGoodsTraffic != null && returnGoodsTraffic.records != null && returnGoodsTraffic.records.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无盘点计划信息");
                return;
            }
            // This line is reached only when the reply or its records are null. A null reply
            // shows an empty message.
            DrasaRiaMessageBox.ShowMsg(returnGoodsTraffic != null ? returnGoodsTraffic.ErrorMessage ?? "" : "");
        }
        //获取盘点计划单明细数据
        public void GetTakePladeilExcend()
        {
            // Created before the try block so the waiting-dialog callback has a local to assign
            // the reply to.
            ReturnSTKTaketails returnStkPan = new ReturnSTKTaketails();
            try
            {
                this.dgvSTKTakePlantails.DataSource = null;
                string sheetId = string.Empty;
                string sheetStatus = string.Empty;
                // With no plan rows there is nothing to select, so the detail grid is left
                // cleared.
                if (this.dgvSTKTakePlan.Rows.Count <= 0)
                {
                    return;
                }
                // The selected row's id1 and stkStatusName1 cells supply the plan id and its
                // status text; without a current cell both stay empty.
                if (this.dgvSTKTakePlan.CurrentCell != null && this.dgvSTKTakePlan.CurrentCell.RowIndex > -1)
                {
                    int index = this.dgvSTKTakePlan.CurrentCell.RowIndex;
                    sheetId = this.dgvSTKTakePlan.Rows[index].Cells["id1"].Value.ToString();
                    sheetStatus = this.dgvSTKTakePlan.Rows[index].Cells["stkStatusName1"].Value.ToString().Trim();
                }
                // Details are fetched for every status except unaudited. With no current cell, the
                // empty status passes this test and the request goes out with an empty sheetId.
                if (string.Compare(sheetStatus, "未审核", true) != 0)
                {
                    FrmWaiting frmWait = new FrmWaiting((objYun, args) =>
                    {
                        returnStkPan = CloudTakeBLL.GetposStkresultDetail(sheetId).Data;
                    }, 660, "正在盘点明细信息，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                    frmWait.ShowDialog(this);
                    if (!string.IsNullOrEmpty(frmWait.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(frmWait.Message);
                    }
                    frmWait._Timer.Dispose();
                    frmWait._Timer = null;
                    frmWait.timer1.Dispose();
                    frmWait.timer1 = null;
                    frmWait.Dispose();
                    frmWait = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(10);
                    if (returnStkPan != null && string.Compare(returnStkPan.code, "0", true) == 0 && returnStkPan.data != null
                        && returnStkPan.data.Count > 0)
                    {
                        int index = 0;
                        // Rows are numbered from "1". Profit fields are counted minus book
                        // quantity and that difference times purchasePrice; counted 8, book 10 at
                        // price 2.5 gives -2 and -5.
                        returnStkPan.data.ForEach(p =>
                        {
                            p.sorNo = (++index).ToString();
                            p.stkProftQty = p.stkCountQty - p.stkImageQty;
                            p.stkProftAmt = (p.stkCountQty - p.stkImageQty) * p.purchasePrice;
                            p.purchasePriceShow = p.purchasePrice;
                        });
                        this.dgvSTKTakePlantails.DataSource = returnStkPan.data;
                        this.dgvSTKTakePlantails.Refresh();
                    }
                    else
                    {
                        // A failed or empty reply leaves the detail grid empty.
                        this.dgvSTKTakePlantails.DataSource = null;
                        this.dgvSTKTakePlantails.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions end the method silently, and the detail grid may stay cleared.
                return;
            }
        }
        /// <summary>
        /// 设置DataTable
        /// </summary>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            // Columns bound to these property names get a decimal DataType, so numeric columns
            // stay numeric in the table.
            var fildterArr = new string[] { "retailPrice", "stkProftAmt", "stkProftQty", "stkCountQty", "stkImageQty", "purchasePrice" };
            int index = -1;
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                // Table columns are named after each grid column's DataPropertyName, so the
                // table's column order matches the grid's.
                DataColumn dc = new DataColumn(dgv.Columns[count].DataPropertyName.ToString());
                string cellStyleSum = dgv.Columns[count].DataPropertyName.ToString();
                if (fildterArr != null && fildterArr.Count() > 0)
                {
                    // IndexOf returns -1 for names not in the list, and it runs for every column,
                    // so each column's test starts afresh.
                    index = fildterArr.ToList().IndexOf(cellStyleSum);
                }
                if (index >= 0)
                {
                    dc.DataType = Type.GetType("System.Decimal");//解决Excel转datable中的数字列不能合计的问题
                }
                dt.Columns.Add(dc);
            }
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    // Whether a cell is treated as a number depends on the grid column's
                    // ValueType, not on the name list. Such values go through DataParse.GetDecimal
                    // with 3 and are then rounded to 2 places away from zero, so 2.345 becomes
                    // 2.35.
                    if (string.Compare(dgv.Columns[countsub].ValueType.Name, "Decimal", true) == 0)
                    {
                        dr[countsub] = Math.Round(DataParse.GetDecimal(dgv.Rows[count].Cells[countsub].Value, 3), 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // Other cells are stored as text, and a null cell becomes an empty string.
                        dr[countsub] = dgv.Rows[count].Cells[countsub].Value != null ? dgv.Rows[count].Cells[countsub].Value.ToString() : string.Empty;
                    }
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        ///查询count后置空
        /// </summary>
        public void emptyResult()
        {
            try
            {
                // Resets the summary header and total labels to empty and "0", the state shown
                // before any summary is loaded.
                this.txtAppStkNo.Text = string.Empty;
                this.txtAppName.Text = string.Empty;
                this.txtAppStkTime.Text = string.Empty;
                this.lblstkImageQty.Text = "0";
                this.lblstkCountQty.Text = "0";
                this.lblProfitQty.Text = "0";
                this.lblProfitAmt.Text = "0";
                this.lblStkAmt.Text = "0";
                this.dgvStkResult.DataSource = null;
                // listStkResult may still be null before the first load, hence the check;
                // listSelectStk has no such check.
                if (this.listStkResult != null)
                {
                    this.listStkResult.Clear();
                }
                // Any exception in this block, such as listSelectStk being null here, ends the
                // reset early and leaves the remaining fields as they were.
                listSelectStk.Clear();
                this.btnChink.Visible = false;
                this.btnExcel1.Visible = false;
                // Clearing the plan fields means GetTakePlanExtend must run again before the
                // summary methods have a stkId to send.
                this.stkId = string.Empty;
                this.stkItemId = string.Empty;
                this.stkItemName = string.Empty;
                this.btnStkPanDel.Visible = false;
                dgvStkSheetH.DataSource = null;
                dgvStkSheetH.Refresh();
                this.lblStockAmt.Text = "0";
                this.lbluntaxStockAmt.Text = "0";

            }
            catch
            {
                return;
            }
        }

        public void doUpdateStatus(doUpdateStatusMaster doUpdate)
        {
            // The status update is sent and its reply is dropped, so callers get no sign of
            // success or failure.
            var d = CloudTakeBLL.posStkdoUpdateStatus(doUpdate).Data;
        }
    }
}

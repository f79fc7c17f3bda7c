/*
 * Timing, reminder and line-edit logic for the main ordering form's table view. timeTable_Tick
 * recomputes the open table's elapsed time and each timed line's duration and grid price.
 * RemindTimeForm scans every cached table's lines and raises a one-time warning when a timed item
 * nears the end of its rule. autoSalesRemindTimer_Tick pops up any message SysConfig returns, and
 * StartEndTimeRemind copies a line's start or end timestamp into the cached table lists, so the
 * scans see a timer change only after it runs. BtnChange_BtnClick edits a selected line's quantity
 * or price and passes the result to UpdateCurrentSales, which either saves the table order in one
 * SQL transaction or updates the quick-sale cart in memory.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using DrasaRia.API;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.ItemManage.BLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Timers;
using DrasaRia.SysManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : DrasaRia.BaseForm
    {
        /// <summary>
        /// 更新桌台相关的点菜单支付计时的提醒状态
        /// </summary>
        /// <param name="tableParam"></param>
        private void UpdateDetailRemindStatus(TableTransferParam tableParam)
        {
            try
            {
                // Every level from the parameter down to the detail list is checked, so a table
                // with no order or an empty order does nothing.
                if (tableParam != null && tableParam.apiStoreTable != null && tableParam.apiStoreTable.preSaleshDto != null
                    && tableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null
                    && tableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
                {
                    // The reminder status is updated per sales order rather than per line, so only
                    // the first line that carries a non-empty salesId is used and the loop stops
                    // there.
                    string strSalesId = string.Empty;
                    for (int i = 0; i < tableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(tableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList[i].salesId))
                        {
                            strSalesId = tableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList[i].salesId;
                            break;
                        }
                    }
                    // If no line has a salesId, the database is not touched. Any exception in the
                    // update is swallowed by the empty catch, and the caller gets no signal.
                    if (!string.IsNullOrEmpty(strSalesId))
                    {
                        DrasaRia.ItemManage.BLL.PreSalesDetailBLL.GetInstance().PLUpdateRemindStatus(strSalesId);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 启动关闭商品计时器
        /// </summary>
        private void StartEndTimeRemind(PreSalesDetailMaster preSalesDetail, string optType)
        {
            try
            {
                // Walks every cached table and every line. A line is matched by salesId, not by
                // line id, so every line that shares the passed detail's salesId gets the same
                // timestamp.
                if (lstTableSales != null && lstTableSales.Count > 0 && preSalesDetail != null)
                {
                    for (int i = 0; i < lstTableSales.Count; i++)
                    {
                        TableSalesHMaster tableSalesH = lstTableSales[i];
                        if (tableSalesH.posPreSalesdetailList != null && tableSalesH.posPreSalesdetailList.Count > 0)
                        {
                            List<TableSalesDetailMaster> preToTableSalesDetailList = tableSalesH.posPreSalesdetailList;
                            if (preToTableSalesDetailList != null && preToTableSalesDetailList.Count > 0)
                            {
                                for (int j = 0; j < preToTableSalesDetailList.Count; j++)
                                {
                                    if (preToTableSalesDetailList[j].salesId == preSalesDetail.salesId)
                                    {
                                        // optType "1" or "2" copies define2, the timestamp that
                                        // the tick and reminder code parse as the start time. Any
                                        // other value, including null, copies define3, which they
                                        // treat as the end time.
                                        if (optType == "1" || optType == "2")
                                        {
                                            preToTableSalesDetailList[j].define2 = preSalesDetail.define2;
                                        }
                                        else
                                        {
                                            preToTableSalesDetailList[j].define3 = preSalesDetail.define3;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 商品计时提醒
        /// </summary>
        private void RemindTimeForm()
        {
            try
            {
                // lockRemindForm keeps two overlapping reminder passes from both seeing
                // isRemindClock unset and sending the same warning twice.
                lock (lockRemindForm)
                {
                    // Timing programs, timing rules and the cached table list must all be
                    // non-empty. If any is missing, no reminder can be computed and the pass ends.
                    if (TimeProgrameList != null && TimeProgrameList.Count > 0 &&
                    TimeruleList != null && TimeruleList.Count > 0 &&
                    lstTableSales != null && lstTableSales.Count > 0)
                    {
                        for (int i = 0; i < lstTableSales.Count; i++)
                        {
                            TableSalesHMaster tableSalesH = lstTableSales[i];
                            if (tableSalesH.posPreSalesdetailList != null && tableSalesH.posPreSalesdetailList.Count > 0)
                            {
                                List<TableSalesDetailMaster> preToTableSalesDetailList = tableSalesH.posPreSalesdetailList;
                                if (preToTableSalesDetailList != null && preToTableSalesDetailList.Count > 0)
                                {
                                    for (int j = 0; j < preToTableSalesDetailList.Count; j++)
                                    {
                                        TableSalesDetailMaster tableSalesDetail = preToTableSalesDetailList[j];
                                        // Only lines whose timer has started (define2 set) but not
                                        // stopped (define3 empty) are candidates. Stopped lines
                                        // and never-started lines are skipped.
                                        if (!string.IsNullOrEmpty(tableSalesDetail.define2) && string.IsNullOrEmpty(tableSalesDetail.define3))
                                        {
                                            // Find returns the first enabled program for the item
                                            // (isDisabled == 0), so if several enabled programs
                                            // share an item, only the first decides the rule.
                                            TimeprogrameMaster Programe = this.TimeProgrameList.Find(p => p.itemId == tableSalesDetail.itemId && p.isDisabled == 0);
                                            if (Programe != null)
                                            {
                                                TimeruleMaster ruleinfo = this.TimeruleList.Find(t => t.id == Programe.ruleId);
                                                // remindTime is how many minutes before the end the
                                                // warning should fire. It goes through
                                                // DataParse.GetInt, so it is treated as whole
                                                // minutes.
                                                double dRemindTime = DataParse.GetInt(ruleinfo.remindTime);
                                                double dTimeMinutes = 0;
                                                // ruleType "0" reads zsTime in the unit given by
                                                // stageUnit: "M" means minutes and anything else is
                                                // multiplied by 60. For example, zsTime 2 with
                                                // stageUnit "H" gives 120 minutes. Any other
                                                // ruleType takes zsTime as minutes directly.
                                                if (ruleinfo.ruleType == "0")
                                                {
                                                    dTimeMinutes = DataParse.GetInt(ruleinfo.stageUnit == "M" ? ruleinfo.zsTime : ruleinfo.zsTime * 60);
                                                }
                                                else
                                                {
                                                    dTimeMinutes = DataParse.GetInt(ruleinfo.zsTime);
                                                }

                                                #region 计时
                                                DateTime startTime = DataParse.GetDateTime(tableSalesDetail.define2);
                                                DateTime endTime = DateTime.Now;
                                                TimeSpan ts = endTime.Subtract(startTime);
                                                // The warning fires once elapsed minutes reach the
                                                // total minus the lead time. For example, a
                                                // 120-minute rule with remindTime 10 fires at 110
                                                // minutes or later. A line already flagged with
                                                // isRemindClock "1" never fires again.
                                                if (ts.TotalMinutes >= dTimeMinutes - dRemindTime && tableSalesDetail.isRemindClock != "1")
                                                {
                                                    //桌台：小桌001;商品：XXX菜，快到钟
                                                    DrasaRia.WebSocketMessage webSocketMessage = new DrasaRia.WebSocketMessage();
                                                    webSocketMessage.MsgType = DrasaRia.WebSocketMsgType.MsgTypeWarning;
                                                    
                                                    string strMsg = "桌台:" + tableSalesH.tableName + ";商品:'" + tableSalesDetail.itemName + "'快到钟";
                                                    webSocketMessage.MsgContent = strMsg;
                                                    // StrTableInfo is a comma-joined string of six
                                                    // fields in fixed order: area id, area code, area
                                                    // name, table id, table code, table name. Whoever
                                                    // reads the message must split it in this order.
                                                    webSocketMessage.StrTableInfo = tableSalesH.areaId + ",";
                                                    webSocketMessage.StrTableInfo += tableSalesH.areaCode + ",";
                                                    webSocketMessage.StrTableInfo += tableSalesH.areaName + ",";
                                                    webSocketMessage.StrTableInfo += tableSalesH.tableId + ",";
                                                    webSocketMessage.StrTableInfo += tableSalesH.tableCode + ",";
                                                    webSocketMessage.StrTableInfo += tableSalesH.tableName;
                                                    webSocketMessage.frmXxMain = this;
                                                    // When OpenNoMessage is "1", the message is not
                                                    // queued, but the line is still flagged below. The
                                                    // warning is then silenced for good, not delayed.
                                                    if (SysConfig.GetInstance().SysINIData.OpenNoMessage != "1")
                                                    {
                                                        SysConfig.GetInstance().WebSocketMsgBySet(webSocketMessage);
                                                        SysConfig.GetInstance().SocketMessageStr = webSocketMessage.MsgType.ToString();
                                                    }
                                                    // The flag is set in memory and saved through
                                                    // UpdateRemindStatus, so later passes and reloads of
                                                    // the table data both skip this line.
                                                    tableSalesDetail.isRemindClock = "1";
                                                    DrasaRia.ItemManage.BLL.PreSalesDetailBLL.GetInstance().UpdateRemindStatus(tableSalesDetail.id, "1");
                                                }
                                                #endregion
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        private void timeTable_Tick(object sender, EventArgs e)
        {
            try
            {
                // lockTimeTableTick keeps overlapping ticks from rebinding the grid at the same
                // time. The whole refresh is skipped while IsBillOrder is true.
                lock (lockTimeTableTick)
                {
                    if (!IsBillOrder)
                    {
                        if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                        {
                            #region 桌台下单计时
                            DateTime currentTime = DateTime.Now;
                            // The table's running time is measured from the order's createdTime to
                            // now. An empty formatted result is shown as "0分钟".
                            DateTime createTime = DataParse.GetDateTime(TableParam.apiStoreTable.preSaleshDto.createdTime);
                            string billTime = JsonFile<string>.HoursMinutesSeconds(currentTime.Subtract(createTime));
                            lblTableTimespent.Text = string.IsNullOrEmpty(billTime) ? "0分钟" : billTime;
                            #endregion

                            #region 菜单明细计时
                            if (TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null
                                && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
                            {
                                foreach (TableSalesDetailMaster detail in TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList)
                                {
                                    if (!string.IsNullOrEmpty(detail.define2))
                                    {
                                        // A line with both start and end timestamps is stopped.
                                        // Its duration is fixed as end minus start, and its rule
                                        // price is 0 when isFree is "1", otherwise salesPrice.
                                        if (!string.IsNullOrEmpty(detail.define3))
                                        {
                                            DateTime startTime = DataParse.GetDateTime(detail.define2);
                                            DateTime endTime = DataParse.GetDateTime(detail.define3);
                                            string itemTime = JsonFile<string>.HoursMinutesSeconds(endTime.Subtract(startTime));
                                            detail.define4 = string.IsNullOrEmpty(itemTime) ? "0分钟" : itemTime;
                                            if (detail.isFree == "1")
                                            {
                                                detail.rulePrice = 0;
                                            }
                                            else
                                            {
                                                detail.rulePrice = detail.salesPrice;
                                            }
                                        }
                                        else
                                        {
                                            // A line that has started but not stopped shows live
                                            // elapsed time against a fresh DateTime.Now. Its
                                            // rulePrice stays 0 until the timer is stopped.
                                            DateTime startTime = DataParse.GetDateTime(detail.define2);
                                            currentTime = DateTime.Now;
                                            string itemTime = JsonFile<string>.HoursMinutesSeconds(currentTime.Subtract(startTime));
                                            detail.define4 = string.IsNullOrEmpty(itemTime) ? "0分钟" : itemTime;
                                            detail.rulePrice = 0;
                                        }
                                    }
                                    else if (detail.isFree == "1")
                                    {
                                        // Untimed lines get their rule price straight from the
                                        // free flag: 0 when isFree is "1", otherwise salesPrice.
                                        detail.rulePrice = 0;
                                    }
                                    else
                                    {
                                        detail.rulePrice = detail.salesPrice;
                                    }
                                }
                                // The same list object is reassigned as the grid's DataSource on
                                // each tick, and Refresh then repaints the recomputed define4 and
                                // rulePrice values.
                                dgvTableDetailInfo.DataSource = TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList;
                                dgvTableDetailInfo.Refresh();
                            }
                            #endregion
                        }
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// When this empty handler is attached to the grid's DataError event, WinForms does not
        /// show its default error dialog for bad cell values. Such errors are dropped silently.
        /// </summary>
        private void dgvTableDetailInfo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void GetYunTime()
        {
            try
            {
                ResultModel<ResultInfoData> resultM = null;
                ResultInfoData para = null;
                // Cloud time is stored only when the HTTP call succeeds and the returned code is
                // "0". On any other result or exception, SysConfig keeps its previous YunTime.
                resultM = HttpPostBLL.GetInvokInfo(APICommonData.GetInstance().HttpURLYunExchange);
                if (resultM != null && resultM.IsSuccess && resultM.Data != null && resultM.Data.code.Equals("0"))
                {
                    para = resultM.Data;
                    if (para != null)
                    {
                        DateTime getYunTime = Utils.GetDateTime(para.data);
                        SysConfig.GetInstance().YunTime = getYunTime;
                    }
                }
            }
            catch { }
        }

        public void Voice()
        {
            try
            {
                string filePath = "";
                // An empty configured path falls back to the bundled default audio file. Any other
                // value is used as given.
                if (DrasaRia.SysConfig.GetInstance().wmVopath == "")
                {
                    filePath = Utils.GetFilePath("icon/Audio/apple.mp3");
                }
                else
                {
                    filePath = DrasaRia.SysConfig.GetInstance().wmVopath;
                }
                if (filePath != null && !string.IsNullOrEmpty(filePath.ToString()))
                {
                    // "close all" first releases any device still open under the "song" alias, so
                    // the following open with that alias does not clash with an earlier playback.
                    mciSendString("close all", null, 0, 0);
                    mciSendString("open \"" + filePath + "\" alias song", null, 0, 0);
                    mciSendString("play song", null, 0, 0);
                }
            }
            catch (Exception FL)
            {
                Log.SaveLogByError("Voice()-" + FL.Message);
            }
        }

        private void ShowForm(Form from)
        {
            // The form is forced to be centered and maximized, then shown modally. The caller is
            // blocked until the user closes it.
            from.Location = new Point(0, 0);
            from.StartPosition = FormStartPosition.CenterScreen;
            from.WindowState = FormWindowState.Maximized;
            from.Activate();
            from.ShowDialog();
        }

        private void GetTalbeByStatus(string strStatus)
        {
            // Filtering always starts again from the full search result, so switching between
            // status labels does not narrow an already filtered list.
            SelectTableList = this.SearchSelectTableList;
            if (SelectTableList!=null && SelectTableList.Count > 0)
            {
                // The status string is converted with DataParse.GetInt and compared with each
                // table's numeric status. An empty source list is left as it is.
                SelectTableList = SelectTableList.Where(p => p.status == DataParse.GetInt(strStatus)).ToList();
            }
            int nSeq = 1;
            // lineNo is rewritten as 1, 2, 3… on the table objects themselves; the ToList copy
            // shares those objects, so the new numbers stick.
            SelectTableList.ToList().ForEach(p => { p.lineNo = nSeq++; });
            SelectTableList.OrderBy(p => p.lineNo);
            // The page count rounds up. For example, 23 tables with a page size of 10 give
            // Math.Ceiling(2.3) = 3 pages. The view then resets to page 1.
            nRightTTLPage = (int)Math.Ceiling(SelectTableList.Count * 1.0 / nRightPageSize);
            nRightPageIndex = 1;
            BindRightTable(1);
        }


        /// <summary>
        /// 消息进入提醒
        /// </summary>
        private void autoSalesRemindTimer_Tick(object sender, EventArgs e)
        {
            lock (lockRemind)
            {
                // lockRemind keeps ticks from overlapping. Each tick shows at most one message, so
                // a backlog of messages appears one per tick.
                DrasaRia.WebSocketMessage objMsg = SysConfig.GetInstance().WebSocketMsgByGet();
                if (objMsg != null)
                {
                    new FrmWebSocketBox() { G_objMsg = objMsg, TopMost = true }.Show();
                    //解决：聚焦时跳出消息，没办法捕获关闭事件（.ShowDialog());
                }
            }
        }

        private void lblZeroTable_Click(object sender, EventArgs e)
        {
            // Each status label passes its own status code to GetTalbeByStatus: "0", "1", "2" and,
            // for label16, "5".
            GetTalbeByStatus("0");
        }

        private void lblOneTable_Click(object sender, EventArgs e)
        {
            GetTalbeByStatus("1");
        }

        private void lblTwoTalbe_Click(object sender, EventArgs e)
        {
            GetTalbeByStatus("2");
        }

        private void label16_Click(object sender, EventArgs e)
        {
            GetTalbeByStatus("5");
        }

        private void BtnChange_BtnClick(object sender, EventArgs e)
        {
            try
            {
                HiddenFrmKeyword();
                this.txtKeyWord.Focus();

                // Outside "BtnPos" mode, the current table must be open and not yet settled.
                // TableStatus 5 and 0 are rejected with a message before any line is touched.
                if (this.JsMode != "BtnPos")
                {
                    if (this.TableParam != null && this.TableParam.TableStatus == 5)
                    {
                        DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                        return;
                    }

                    if (TableParam != null && TableParam.TableStatus == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开台的桌不允许操作!");
                        return;
                    }
                }

                // The edit works on selectSalesDetail. Without a selected line, the user is only
                // prompted to choose one.
                if (selectSalesDetail != null)
                {
                    bool _isCombo = false;
                    SalesDetailMaster salesIteminfo = selectSalesDetail;

                    // A set-type item ("S") is passed to the edit dialog as a combo, but only
                    // outside "BtnPos" mode.
                    if (JsMode != "BtnPos" && salesIteminfo.ItemType == "S")
                    {
                        _isCombo = true;
                    }
                    // The VIP-price flag is refreshed from the item master. The old quantity and
                    // shop price are captured before any edit so the operation log can record the
                    // before and after values.
                    salesIteminfo.IsEnjoyVIPPrice = ItemBLL.getInstance().GetIsEnjoyVIPPrice(salesIteminfo.ItemId);
                    decimal _oldSalesQty = salesIteminfo.SalesQty;
                    decimal _oldShopSalesPrice = salesIteminfo.ShopSalesPrice;
                    // Price-measured items skip the dialog. The method only checks that the item
                    // still exists and that stock allows the current quantity, then logs the
                    // change.
                    if (salesIteminfo.FlagType == DrasaRia.Common.MeasureFlagType.Price)
                    {
                        decimal fqty = salesIteminfo.SalesQty;
                        List<ItemMaster> item = ItemBLL.getInstance().GetModelByKeywordOther(salesIteminfo.ItemCode, "", string.Empty);
                        if (item == null || item.Count <= 0)
                        {
                            return;
                        }
                        if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                        {
                            string msg = "";
                            // This stock check runs only when selling below zero stock is
                            // disallowed. On failure the quantity is reset to the value captured
                            // above, which leaves it unchanged, any message is shown, and the edit
                            // stops.
                            if (!CommonSales.CompareQty(salesIteminfo.SalesQty, salesIteminfo.ItemId, salesIteminfo.ItemType, salesIteminfo.ItemCode,salesIteminfo.isSaleDicount, ref msg))
                            {
                                salesIteminfo.SalesQty = fqty;
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    DrasaRiaMessageBox.ShowMsg(msg);
                                }
                                return;
                            }
                        }
                        //更改数量时删除特殊折扣
                        //由于餐厅点菜模块，更改数量/单价，需要删除特殊折扣
                        salesIteminfo.SpecialLimit = false;

                        #region
                        DailyOperateLog.SaveOpeLog("3",
                            string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}", salesIteminfo.ItemName,
                            salesIteminfo.ItemCode, _oldShopSalesPrice, salesIteminfo.ShopSalesPrice, _oldSalesQty, salesIteminfo.SalesQty, salesIteminfo.LineNo), null, BaseForm.strauthorizer);
                        // strauthorizer is cleared right after logging, so an authorizer recorded
                        // for this change is not carried over to the next logged operation.
                        BaseForm.strauthorizer = string.Empty;
                        #endregion
                    }
                    else
                    {
                        // Electronic-scale barcode lines can be edited only when MeasureFlag is
                        // "Z" or "S". Any other such line returns with no message.
                        if (salesIteminfo.ElecBar && !salesIteminfo.MeasureFlag.Equals("Z") && !salesIteminfo.MeasureFlag.Equals("S")) //电子秤条码及条码子商品
                        {
                            return;
                        }
                        // The staff member needs a "Qty" authority entry. With none, the method
                        // returns without opening the dialog and without a message.
                        List<System.Collections.DictionaryEntry> authority = CommonSales.GetAuthority(this.StaffCode, "Qty", false, "");
                        if (authority == null || authority.Count <= 0)
                        {
                            return;
                        }
                        //根据商品权限修改商品数量
                        string dr = "修改商品数量，单价-" + salesIteminfo.ItemName;
                        // The starting amount is 0.00 with scale 2. A scale-barcode item with a
                        // recorded original amount uses that amount. Otherwise the amount is price
                        // times quantity, for example 12.50 × 2 = 25.00.
                        decimal dec_Amount = new Decimal(0, 0, 0, false, 2);
                        if (salesIteminfo.ElecBarItem && salesIteminfo.OrgSalesAmt != Decimal.Zero)
                        {
                            dec_Amount = salesIteminfo.OrgSalesAmt;
                        }
                        else
                        {
                            dec_Amount = salesIteminfo.SalesPrice * salesIteminfo.SalesQty;
                        }
                        decimal oldPrice = salesIteminfo.SalesPrice;
                        decimal oldQty = salesIteminfo.SalesQty;
                        using (FrmDiscountDetail frm = new FrmDiscountDetail(dr, salesIteminfo.RetailPrice, salesIteminfo.SalesPrice, dec_Amount, salesIteminfo.SalesQty, true, salesIteminfo, authority, _isCombo))
                        {
                            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            frm.ShowInTaskbar = false;
                            // The dialog returns the new price, quantity, remark, salesperson,
                            // dynamic attributes and the update-retail-price flag. Nothing changes
                            // unless the user confirms with OK.
                            frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                decimal price = frm.ReturnPrice;
                                decimal qty = frm.ReturnQty;
                                string remark = frm.ReturnReMark;
                                string spid = frm.ReturnSalesmanId;
                                string spc = frm.ReturnSalesmanCode;
                                string spn = frm.ReturnSalesmanName;
                                bool isUpdateprice = frm.ReturnUpdatePrice;//是否修改零售价
                                #region 标准库存判断
                                if (DrasaRia.BaseForm.SalesMode && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                                {
                                    if (salesIteminfo.IsStock == 1 || salesIteminfo.ItemType.Equals("G"))//判断标准库存
                                    {
                                        // The stock check uses the whole cart. The requested total
                                        // is every cart line with this item code (compared
                                        // case-insensitively) plus the change on this line. For
                                        // example, 3 in the cart with this line going from 2 to 5
                                        // checks 3 + 5 − 2 = 6.
                                        decimal hasSaleQty = ShopSalesDetailList.FindAll(p => string.Compare(p.ItemCode, salesIteminfo.ItemCode, true) == 0).Sum(p => DataParse.GetDecimal(p.SalesQty));
                                        string msg = "";
                                        if (!CommonSales.CompareQty(hasSaleQty + qty - oldQty, salesIteminfo.ItemId, salesIteminfo.ItemType, salesIteminfo.ItemCode,salesIteminfo.isSaleDicount,ref msg))
                                        {
                                            if (!string.IsNullOrEmpty(msg))
                                            {
                                                DrasaRiaMessageBox.ShowMsg(msg);
                                            }
                                            this.txtKeyWord.Focus();
                                            return;
                                        }
                                    }
                                }
                                #endregion
                                // In return mode (SalesMode false) the quantity is negated, so the
                                // stored line quantity is negative.
                                if (!DrasaRia.BaseForm.SalesMode)
                                {
                                    qty = -qty;
                                }
                                salesIteminfo.Define1 = remark;
                                salesIteminfo.SalespersonId = spid;
                                salesIteminfo.SalespersonCode = spc;
                                salesIteminfo.SalespersonName = spn;
                                salesIteminfo.DynamicAttrList = frm.ReturnDynamicAttrList;
                                // Define5 is rebuilt from the newly chosen dynamic attributes, so
                                // it matches DynamicAttrList before the line is saved.
                                salesIteminfo.Define5 = CommonSales.GetSalesDynamicAttr(salesIteminfo);
                                #region 当前点菜改变
                                // UpdateCurrentSales receives both old and new price and quantity.
                                // Callers must pass the values captured before the dialog so that
                                // a price change can be detected.
                                UpdateCurrentSales(salesIteminfo,oldPrice,oldQty,price, qty,isUpdateprice);
                                #endregion
                                this.txtKeyWord.Focus();

                                #region
                                DailyOperateLog.SaveOpeLog("3",
                                    string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}", salesIteminfo.ItemName,
                                   salesIteminfo.ItemCode, _oldShopSalesPrice, salesIteminfo.ShopSalesPrice, _oldSalesQty, salesIteminfo.SalesQty, salesIteminfo.LineNo), null, BaseForm.strauthorizer);
                                BaseForm.strauthorizer = string.Empty;
                                #endregion
                            }
                        }
                    }
                    this.txtKeyWord.Focus();
                }
                else
                {
                    // Any exception is written to the business log, and its message is shown to
                    // the user.
                    DrasaRiaMessageBox.ShowMsg("请选中需要改数量的商品!");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByBusiness(ex.ToString());
                DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
        }

        /// <summary>
        /// 改变当前点菜单
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="isupdateprice">是否修改零售价</param>
        /// <param name="newqty"></param>
        /// <param name="newprice"></param>
        private void UpdateCurrentSales(SalesDetailMaster obj,decimal oldPrice, decimal oldQty, decimal newPrice, decimal newQty,bool isupdateprice)
        {
            //桌台
            if (JsMode == "BtnBill" && !IsBillOrder)
            {
                // Table billing ("BtnBill" with IsBillOrder false) edits the table's saved order.
                // Every other mode edits the in-memory cart in the else branch.
                if (tableSalesH != null && tableSalesH.posPreSalesdetailList != null && tableSalesH.posPreSalesdetailList.Count > 0)
                {
                    foreach (var item in tableSalesH.posPreSalesdetailList)
                    {
                        // Lines are matched by id, and only the first match is changed because of
                        // the break.
                        if (item.id == obj.id)
                        {
                            //修改价格
                            if (newPrice != oldPrice)
                            {
                                // The discount fields are recalculated only when the price
                                // changed. For example, retail 20, new price 15 and quantity 3
                                // give a unit discount of 5.00 and a discount amount of 15.00.
                                item.shopSalesPrice = newPrice;
                                item.singleDiscPrice = decimal.Round((obj.RetailPrice - newPrice), 2);
                                item.singleDiscAmt = decimal.Round(Convert.ToDecimal(item.singleDiscPrice) * newQty, 2);
                            }
                            // Only when the dialog asked to update the retail price does the
                            // retail price follow the new price. Otherwise the retail price is
                            // kept, so the discount stays measured against it.
                            if (isupdateprice)
                            {
                                item.retailPrice = newPrice;
                            }
                            item.salesPrice = newPrice;
                            item.salesQty = newQty;
                            item.define1 = obj.Define1;
                            item.define5 = obj.Define5;
                            item.salespersonId = obj.SalespersonId;
                            item.salespersonCode = obj.SalespersonCode;
                            item.salespersonName = obj.SalespersonName;
                            // The line amount is new price times new quantity, rounded to 2
                            // places. With the example above it is 15 × 3 = 45.00.
                            item.salesAmt = decimal.Round(newPrice * newQty, 2);

                            break;
                        }
                    }
                    // The header's sales and retail amounts are both reset to the sum of all line
                    // amounts, so the header always matches its lines after an edit.
                    decimal totalamt = Convert.ToDecimal(tableSalesH.posPreSalesdetailList.Sum(p => p.salesAmt));
                    tableSalesH.salesAmt = totalamt;
                    tableSalesH.retailAmt = totalamt;

                    //序列化对象
                    string result = new JsonFile<TableSalesHMaster>().GetJsonString(tableSalesH);
                    // A JSON round trip converts the table-view header and lines into the
                    // persistence types that the BLL Update and Replace calls take. Fields are
                    // carried over by matching JSON names.
                    PreSalesHMaster preTopreModel = new JsonFile<PreSalesHMaster>().GetInstanceByStr(result);

                    string detailResult = new JsonFile<List<TableSalesDetailMaster>>().GetJsonString(tableSalesH.posPreSalesdetailList);
                    List<PreSalesDetailMaster> preToTableSalesDetailList = new JsonFile<List<PreSalesDetailMaster>>().GetInstanceByStr(detailResult);

                    // One header update plus one replace per line are run in a single transaction,
                    // so either all of them are saved or none are.
                    List<DBSQLCommand> dicSQL = new List<DBSQLCommand>();
                    dicSQL.Add(DrasaRia.ItemManage.BLL.PreSalesHBLL.GetInstance().Update(preTopreModel));
                    foreach (var item in preToTableSalesDetailList)
                    {
                        dicSQL.Add(DrasaRia.ItemManage.BLL.PreSalesDetailBLL.GetInstance().Replace(item));
                    }
                    string strSalesConnect;
                    Utils.GetDefaultSalesConnect(out strSalesConnect);
                    // The in-memory table parameter is replaced and the table list reloaded only
                    // after the commit succeeds. A failed transaction leaves the screen showing
                    // the old data.
                    if (SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dicSQL))
                    {
                        if(TableParam.apiStoreTable != null)
                        {
                            TableParam.apiStoreTable.preSaleshDto = tableSalesH;
                            // The table list is rebuilt, the first area is clicked again so the
                            // current table is reselected, and the view is refreshed.
                            this.RightTableList = this.GetTableList("");
                            //反选，当前桌选中
                            FirstAreaClick();
                            this.RefreshTable();
                        }
                    }
                }
            }
            //快餐&餐厅&酒楼
            else
            {
                // In cart mode nothing is written to the database. Only the matching cart line
                // changes, and the cart is redrawn.
                if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
                {
                    foreach (var item in ShopSalesDetailList)
                    {
                        if (item.id == obj.id)
                        {
                            //修改价格
                            if (isupdateprice)
                            {
                                item.RetailPrice = newPrice;
                            }
                            item.SalesPrice = newPrice;

                            // The quantity is rounded to the configured decimal places by
                            // formatting with "N" and parsing back. For example, 1.234 with
                            // QtyNumber 2 becomes 1.23.
                            item.SalesQty = DataParse.GetDecimal(newQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

                            item.Define1 = obj.Define1;
                            item.Define5 = obj.Define5;
                            item.SalespersonId = obj.SalespersonId;
                            item.SalespersonCode = obj.SalespersonCode;
                            item.SalespersonName = obj.SalespersonName;
                            // The amount uses the unrounded newQty, so it can differ slightly from
                            // price times the stored, rounded quantity.
                            item.SalesAmt = decimal.Round(newPrice * newQty, 2);
                            // A price above the retail price is written to the business log with
                            // the staff code, then passed to ChangeOverRetailPrice.
                            if (newPrice > obj.RetailPrice)
                            {
                                Log.SaveLogByBusiness(string.Format("用户:{0}更改商品{1}价格大于零售价,原价{2},改价后{3}.", SysConfig.GetInstance().G_LoginStaff.StaffCode, obj.ItemName, obj.RetailPrice, newPrice));
                                CommonFormSet.ChangeOverRetailPrice(obj, newPrice);
                            }
                            item.ShopSalesPrice = newPrice;
                            // The unit discount is retail minus the new price, so a price above
                            // retail gives a negative discount.
                            item.SingleDiscPrice = decimal.Round((obj.RetailPrice - newPrice), 2);
                            item.SingleDiscAmt = decimal.Round((obj.SingleDiscPrice * newQty), 2);

                            // The promotion rebuild runs on obj, the selected line that was passed
                            // in, and then the loop stops at the first id match.
                            RecalculationSales(obj);
                            break;
                        }
                    }
                    RefreshShopCart();
                } 
            }
        }

        /// <summary>
        /// 重新计算单品特价的金额
        /// </summary>
        /// <param name="obj"></param>
        public static void RecalculationSales(DrasaRia.ItemManage.Entity.SalesDetailMaster obj)
        {
            // Only lines with a non-zero unit discount are rebuilt. A null line or a zero discount
            // leaves the line as it is.
            if (obj == null)
            {
                return;
            }
            if (obj.SingleDiscPrice != 0)
            {
                // When the shop price is already 0, the sales, selling and original prices are
                // zeroed too, so all price fields agree on a free line.
                if (obj.ShopSalesPrice == 0)
                {
                    obj.ShopSalesPrice = 0;
                    obj.SalesPrice = 0;
                    obj.SellingPrice = 0;
                    obj.OrgSalesPrice = 0;
                }
                obj.MarkOfPrice = true;
                // MarkOfPrice flags the line as specially priced. The discount amount is the unit
                // discount times quantity, for example 5 × 3 = 15.00.
                obj.SingleDiscAmt = decimal.Round(obj.SingleDiscPrice * obj.SalesQty, 2);
                if (obj.SalesPromList != null)
                {
                    // Existing promotions are cleared first, so the line ends up with exactly one
                    // single-item discount entry. Its lineNo is therefore 1.
                    obj.SalesPromList.Clear();
                }
                // A fresh GUID is used for both the campaign id and the campaign code suffix, so
                // each rebuild creates a new, unique campaign identity.
                string G_NewGuid = Guid.NewGuid().ToString();
                SalesPromMaster salesprom = new SalesPromMaster()
                {
                    campaignId = G_NewGuid,
                    campaignCode = "SingleDisAmt" + G_NewGuid,
                    campaignName = "单品优惠",
                    limitDateRange = 0,
                    limitCustQty = 0,
                    campaignType = "",
                    salesDate = obj.SalesDate,
                    salesQty = obj.SalesQty,
                    itemId = obj.ItemId,
                    itemCode = obj.ItemCode,
                    itemName = obj.ItemName,
                    discountAmt = obj.SingleDiscPrice,
                    lineNo = obj.SalesPromList.Count + 1
                };
                // The synthetic promotion records the line's date, quantity, item and unit
                // discount, so later totals can treat the single-item discount as an ordinary
                // promotion.
                obj.SalesPromList.Add(salesprom);
            }
        }
    }
}

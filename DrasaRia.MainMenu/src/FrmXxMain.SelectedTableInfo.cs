/*
 * Refreshes the selected table's detail panel on the main form from the detail that
 * GetTableDetailByTId returns. It copies the status, area, salesman and customer into TableParam
 * and binds the sale's detail lines to dgvTableDetailInfo. When the table carries a sale header,
 * each line gets a duration text and a rulePrice derived from define2, define3 and isFree; lines
 * missing a number are numbered, and the list is sorted before binding. timeTable_Tick later
 * repeats the same duration and price pass on the list held in TableParam, so it shows nothing
 * until RefreshSelectedTableInfo has stored a table there. A table change recorded in changeTable
 * is sent through IsChangeTable only when the newly selected table has no sale header. The
 * remaining helpers handle merge requests, the cloud time fetch, sound playback, filtering the
 * right-hand table list by status, and popping up socket messages on a timer.
 */
using DrasaRia.API;
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.ReportUI;
using DrasaRia.ResultModel;
using DrasaRia.Sockets;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Pay;
using DrasaRia.GoodTraffic;
using Newtonsoft.Json;
using FrmHelper;
using DrasaRia.AiManage;
using System.Drawing;
using DrasaRia.Device;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : BaseForm
    {
        /// <summary>
        /// 刷新当前桌台信息
        /// </summary>
        public void RefreshSelectedTableInfo()
        {
           
            try
            {
                // Fetches the detail of the currently selected table. A null result falls through
                // to the final else branch, which clears the panel but refills the code and name
                // labels from TableParam.
                APIStoreTable apiStoreTable = GetTableDetailByTId();


                if (apiStoreTable != null)
                {
                    
                    Image order = null;
                    // Statuses 1, 2 and 5 put ResourceMain.order_w on BtnOrder; every other status
                    // puts ResourceMain.xx_kaitai_w there instead.
                    if (apiStoreTable.status == 1 || apiStoreTable.status == 2 || apiStoreTable.status == 5) {
                        // Only for status 2, the tile in tablePanel whose lblTableId text equals
                        // the table id is recoloured with openOrderColor and fontColor, and only
                        // if its background is not Transparent.
                        if (apiStoreTable.status == 2) {
                            foreach (var item in tablePanel.Controls) {
                                if (item is UCXxTable && (item as UCXxTable).lblTableId.Text == apiStoreTable.Id &&
                                    (item as UCXxTable).BackColor != Color.Transparent)
                                {
                                    (item as UCXxTable).BackColor = openOrderColor;
                                    (item as UCXxTable).ForeColor = fontColor;
                                }
                            }
                        }
                        order = ResourceMain.order_w;
                        BtnOrder.BackgroundImage = order;
                        BtnOrder.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                    else {
                        order = ResourceMain.xx_kaitai_w;
                        BtnOrder.BackgroundImage = order;
                        BtnOrder.BackgroundImageLayout = ImageLayout.Stretch;
                    }

                    // SelectedCustomer is read from TableParam before the new table data is
                    // written, so the earlier customer stays current until ShowCustInfo or one of
                    // the clearing branches below replaces it.
                    SelectedCustomer = TableParam.SelectedCustomer;
                    TableParam.apiStoreTable = apiStoreTable;
                    TableParam.TableStatus = apiStoreTable.status;
                    TableParam.PersonNum = apiStoreTable.personNum;
                    // Area code and name are replaced only when the table has an areaId and
                    // RightAreaList holds an entry with that id; otherwise TableParam keeps the
                    // area values it already had.
                    if (!string.IsNullOrEmpty(apiStoreTable.areaId))
                    {
                        if (RightAreaList != null && RightAreaList.Count > 0)
                        {
                            // Takes the first area whose id equals the table's areaId, or null
                            // when none matches.
                            StoreArea storeArea = RightAreaList.FirstOrDefault(p => p.id == apiStoreTable.areaId) == null ? null : RightAreaList.FirstOrDefault(p => p.id == apiStoreTable.areaId);
                            if (storeArea != null)
                            {
                                TableParam.AreaCode = storeArea.areaCode;
                                TableParam.AreaName = storeArea.areaName;
                            }
                        }
                    }

                    lblTableCode.Text = apiStoreTable.tableCode;
                    lblTableName.Text = apiStoreTable.tableName;

                    // A non-null preSaleshDto is the sale header for this table: its fields fill
                    // the labels and its posPreSalesdetailList fills the grid.
                    if (apiStoreTable.preSaleshDto != null)
                    {

                        // The header is kept in tableSalesH, and the table's personNum is replaced
                        // with the header's personNum after TableParam.PersonNum was already
                        // copied from the table above.
                        tableSalesH = apiStoreTable.preSaleshDto;
                        apiStoreTable.personNum = tableSalesH.personNum;

                        lklSalesNo.Text = apiStoreTable.preSaleshDto.salesNo;

                        lblTableCreatedTime.Text = apiStoreTable.preSaleshDto.salesTime;

                        // A null salesQty is displayed as 0.
                        lblTableQty.Text = apiStoreTable.preSaleshDto.salesQty == null ?
                                            "0" : apiStoreTable.preSaleshDto.salesQty.ToString();

                        lblTableAmt.Text = apiStoreTable.preSaleshDto.salesAmt.ToString();

                        lblTableSalesman.Text = apiStoreTable.preSaleshDto.salesmanName1;

                        lblPersonNum.Text = apiStoreTable.preSaleshDto.personNum.ToString();

                        lblRemark.Text = apiStoreTable.preSaleshDto.remark;

                        // Salesman fields and the deduct rate in TableParam are replaced only when
                        // the header has a salesmanId1; otherwise the values from the previously
                        // selected table remain.
                        if (!string.IsNullOrEmpty(apiStoreTable.preSaleshDto.salesmanId1))
                        {
                            TableParam.salesmanId1 = apiStoreTable.preSaleshDto.salesmanId1;
                            TableParam.salesmanCode1 = apiStoreTable.preSaleshDto.salesmanCode1;
                            TableParam.salesmanName1 = apiStoreTable.preSaleshDto.salesmanName1;
                            TableParam.SalesDeductRate = apiStoreTable.preSaleshDto.salesDeductRate;
                        }

                        // Elapsed time runs from the header's createdTime to the local clock,
                        // formatted by JsonFile<string>.HoursMinutesSeconds; an empty result is
                        // shown as 0分钟. timeTable_Tick recomputes this same label on every tick.
                        DateTime clientStartTime = DateTime.Now;
                        DateTime serverStartTime = DataParse.GetDateTime(TableParam.apiStoreTable.preSaleshDto.createdTime);
                        string timeSpent = JsonFile<string>.HoursMinutesSeconds(clientStartTime.Subtract(serverStartTime));
                        lblTableTimespent.Text = string.IsNullOrEmpty(timeSpent) ? "0分钟" : timeSpent;



                        // Each detail line first gets isEnjoyVIPPrice from ItemBLL for its itemId,
                        // then its duration text and rulePrice by the rules below, which
                        // timeTable_Tick repeats without the VIP lookup.
                        if (apiStoreTable.preSaleshDto.posPreSalesdetailList != null)
                        {
                            foreach (var item in apiStoreTable.preSaleshDto.posPreSalesdetailList)
                            {
                                item.isEnjoyVIPPrice = ItemBLL.getInstance().GetIsEnjoyVIPPrice(item.itemId);
                                // A line with define2 is timed. With define3 as well, the span
                                // from define2 to define3 goes into define4, and rulePrice is 0
                                // when isFree is "1", else salesPrice. Without define3, the span
                                // runs to now and rulePrice is set to 0. Example: define2 10:00,
                                // define3 11:15, isFree "0" and salesPrice 30 give a 1h15m span
                                // and a rulePrice of 30.
                                if (!string.IsNullOrEmpty(item.define2))
                                {
                                    if (!string.IsNullOrEmpty(item.define3))
                                    {
                                        DateTime clientStartTime1 = DataParse.GetDateTime(item.define2);
                                        DateTime clientEndTime1 = DataParse.GetDateTime(item.define3);
                                        string timeSpent1 = JsonFile<string>.HoursMinutesSeconds(clientEndTime1.Subtract(clientStartTime1));
                                        item.define4 = string.IsNullOrEmpty(timeSpent1) ? "0分钟" : timeSpent1;

                                        if (item.isFree == "1") {
                                            item.rulePrice = 0;
                                        }
                                        else {
                                            item.rulePrice = item.salesPrice;
                                        }
                                    }
                                    else
                                    {
                                        // An open-ended line measures up to the current local
                                        // time, so its define4 grows on each later tick while its
                                        // rulePrice stays 0.
                                        DateTime clientStartTime1 = DataParse.GetDateTime(item.define2);
                                        DateTime clientEndTime1 = DateTime.Now;
                                        string timeSpent1 = JsonFile<string>.HoursMinutesSeconds(clientEndTime1.Subtract(clientStartTime1));
                                        item.define4 = string.IsNullOrEmpty(timeSpent1) ? "0分钟" : timeSpent1;
                                        item.rulePrice = 0;
                                    }


                                }
                                else if (item.isFree == "1")
                                {
                                    // An untimed line is priced at 0 when isFree is "1", and at
                                    // salesPrice otherwise.
                                    item.rulePrice = 0;
                                }
                                else
                                {
                                    item.rulePrice = item.salesPrice;
                                }

                                // When G_SecondScreenConfig is present and IsOenScreen is set, the
                                // customer display is updated inside this loop once per detail
                                // line, each time with the whole list rebuilt by
                                // CommonSales.SetSalesDetailList.
                                if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
                                {
                                    var salesDetailMaster = SetSalesDetail(item);
                                    var salesDetailMasterList = CommonSales.SetSalesDetailList(apiStoreTable.preSaleshDto.posPreSalesdetailList);
                                    AddSecondary(salesDetailMaster, salesDetailMasterList, "bill");

                                    string tQty = string.Empty;
                                    if (salesDetailMasterList != null && salesDetailMasterList.Count > 0)
                                    {
                                        // The quantity sent is the line's salesQty to three
                                        // decimals only when flagType is MeasureFlagType.散装物品;
                                        // other lines send 0.000, and an empty rebuilt list leaves
                                        // it as an empty string.
                                        tQty = item == null || item.flagType != MeasureFlagType.散装物品 ? "0.000" : DataParse.GetDecimal(item.salesQty).ToString("N3");
                                    }
                                    ShowSecondary(CommonSales.GetTransferData(0.00m, 0.00m, ShopOrPay.会员价, decimal.Zero, SelectedCustomer, tQty),
                                        salesDetailMasterList, "bill", apiStoreTable.preSaleshDto);
                                }
                            }

                            // Each salesQty is rounded to G_BaseParamConfig.QtyNumber decimals by
                            // formatting with N plus that digit count and parsing the text back.
                            // With QtyNumber 2, 1.456 becomes "1.46" and then 1.46.
                            if (apiStoreTable.preSaleshDto.posPreSalesdetailList != null && apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0) {
                                apiStoreTable.preSaleshDto.posPreSalesdetailList.ForEach(p => {
                                    p.salesQty = DataParse.GetDecimal(DataParse.GetDecimal(p.salesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber); 
                                });
                            }

                            // Lines without a salespersonName get the text 选择> in that field, so
                            // the grid column is never blank.
                            foreach (var item in apiStoreTable.preSaleshDto.posPreSalesdetailList)
                            {
                                if (string.IsNullOrEmpty(item.salespersonName))
                                {
                                    item.salespersonName = "选择>";
                                }
                            }
                            // lineNoCount starts at the number of lines with a positive lineNo.
                            // Each line whose lineNo is null or 0 then takes the next number in
                            // list order. Example: lineNo values 1, 0, 2, null become 1, 3, 2, 4,
                            // and the sort below orders them 1, 2, 3, 4.
                            int lineNoCount = apiStoreTable.preSaleshDto.posPreSalesdetailList.Where(p => p.lineNo > 0).ToList().Count;
                            for (int i = 0; i < apiStoreTable.preSaleshDto.posPreSalesdetailList.Count; i++)
                            {
                                if (apiStoreTable.preSaleshDto.posPreSalesdetailList[i].lineNo != null && apiStoreTable.preSaleshDto.posPreSalesdetailList[i].lineNo != 0)
                                {
                                    continue;
                                }

                                apiStoreTable.preSaleshDto.posPreSalesdetailList[i].lineNo = lineNoCount + 1;
                                lineNoCount++;
                            }

                            // The sorted list replaces the header's list, so the grid,
                            // lstTableSalesDetail and TableParam.apiStoreTable, which was assigned
                            // this same table object above, all see the sorted order that
                            // timeTable_Tick later walks.
                            apiStoreTable.preSaleshDto.posPreSalesdetailList = apiStoreTable.preSaleshDto.posPreSalesdetailList.OrderBy(p => p.lineNo).ToList();
                            dgvTableDetailInfo.DataSource = apiStoreTable.preSaleshDto.posPreSalesdetailList;
                            dgvTableDetailInfo.Refresh();

                            lstTableSalesDetail = apiStoreTable.preSaleshDto.posPreSalesdetailList;
                            if (apiStoreTable.preSaleshDto.posPreSalesdetailList != null && apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0) {
                                // The first line becomes the default selectSalesDetail; an empty
                                // list clears the selection.
                                selectSalesDetail = GetSalesDetailMaster(apiStoreTable.preSaleshDto.posPreSalesdetailList[0]);
                            }
                            else {
                                selectSalesDetail = null;
                            }

                            // Totals are redrawn after the grid is bound, and SelectedImg then
                            // shows the selection mark on the tile matching the header's table
                            // name and id.
                            ShowTTLSales();
                            SelectedImg(apiStoreTable.preSaleshDto.tableName, apiStoreTable.preSaleshDto.tableId);
                            // With no detail lines the loop above never updated the second screen,
                            // so it is reset here with zero amounts and a quantity of "0".
                            if (apiStoreTable.preSaleshDto.posPreSalesdetailList.Count <= 0)
                            {
                                ShowSecondary(CommonSales.GetTransferData(0.00m, 0.00m, ShopOrPay.会员价, decimal.Zero, SelectedCustomer, "0"), null, "bill", apiStoreTable.preSaleshDto);
                            }
                        }
                        else
                        {
                            ShowSecondary(CommonSales.GetTransferData(0.00m, 0.00m, ShopOrPay.会员价, decimal.Zero, SelectedCustomer, "0"), null, "bill", apiStoreTable.preSaleshDto);
                        }

                        // A customer code on the header reloads that customer from the cloud.
                        // Without one, only the customer panel is cleared, and SelectedCustomer
                        // keeps the value read from TableParam earlier.
                        if (!string.IsNullOrEmpty(apiStoreTable.preSaleshDto.custCode))
                        {
                            ShowCustInfo(apiStoreTable.preSaleshDto.custCode);
                        }
                        else
                        {
                            UcCustomer.SetCustData(null);
                        }
                    }
                    else
                    {
                        // With no sale header, the sale labels, the grid and the selected detail
                        // are cleared and the customer is reset, while the table code and name set
                        // above stay filled.
                        selectSalesDetail = null;
                        lblTableCreatedTime.Text = string.Empty;
                        lblTableTimespent.Text = string.Empty;
                        lblTableQty.Text = string.Empty;
                        lblTableAmt.Text = string.Empty;
                        lblTableSalesman.Text = string.Empty;
                        lblPersonNum.Text = string.Empty;
                        lblRemark.Text = string.Empty;
                        dgvTableDetailInfo.DataSource = null;
                        dgvTableDetailInfo.Refresh();

                        ShowTTLSales();
                        TableParam.SelectedCustomer = null;
                        UcCustomer.SetCustData(null);

                        // A pending table change is sent only here, when isChangeTable is set and
                        // the newly selected table has no sale header. The target is
                        // TableParam.TableId, the board is reloaded only on success, and the flag
                        // is cleared either way, so a failed change is not retried automatically.
                        if (isChangeTable)
                        {
                            changeTable.newTableId = TableParam.TableId;
                            changeTable.storeId = StoreId;
                            changeTable.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                            if (IsChangeTable(changeTable))
                            {
                                RefreshTable();
                            }
                            isChangeTable = false;
                        }

                        // The second screen is reset with zero totals and no header.
                        ShowSecondary(CommonSales.GetTransferData(0.00m, 0.00m, ShopOrPay.会员价, decimal.Zero, SelectedCustomer, "0"), null, "bill", null);
                    }
                }
                else
                {
                    // No table detail came back: the labels fall back to TableParam's code and
                    // name, and everything else, including the customer and second screen, is
                    // cleared.
                    selectSalesDetail = null;

                    lblTableCode.Text = TableParam.TableCode;
                    lblTableName.Text = TableParam.TableName;

                    lklSalesNo.Text = "";
                    lblTableCreatedTime.Text = "";
                    lblTableTimespent.Text = "";
                    lblTableQty.Text = "";
                    lblTableAmt.Text = "";
                    lblTableSalesman.Text = "";
                    lblPersonNum.Text = string.Empty;
                    lblRemark.Text = "";
                    dgvTableDetailInfo.DataSource = null;
                    dgvTableDetailInfo.Refresh();

                    ShowTTLSales();
                    TableParam.SelectedCustomer = null;
                    UcCustomer.SetCustData(null);
                    ShowSecondary(CommonSales.GetTransferData(0.00m, 0.00m, ShopOrPay.会员价, decimal.Zero, SelectedCustomer, "0"), null, "bill", null);
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Sends a table-change request through APITableBLL.PosChangeTable inside a modal
        /// FrmWaiting. It returns true when the wait reports no message, the result succeeds and
        /// the response code is "0". A wait message or a non-zero code is logged, shown and returns
        /// false. A failed result shows the fixed text 换桌失败, logs ErrorMessage and Data.msg when
        /// present, and returns false.
        /// </summary>
        private bool IsChangeTable(APIChangeTable changeTable)
        {
            // Seeded with a new result object so the checks after the dialog have an instance to
            // read even if the callback never assigns one.
            ResultModel<TableReturnData> tableReturnData = new ResultModel<TableReturnData>();
            // The request runs in the callback passed to FrmWaiting, and tableReturnData is
            // captured by the lambda, so its value is only read after ShowDialog below returns.
            var waiting = new FrmWaiting((obj, args) =>
            {
                tableReturnData = APITableBLL.PosChangeTable(changeTable);
            }, 30, "正在换桌,请稍后...", false,true);
            waiting.StartPosition = FormStartPosition.CenterScreen;
            waiting.ShowDialog(this);
            // A non-empty waiting.Message is checked before the result: it is logged, shown under
            // the 提示 caption, and the method returns false.
            if (!string.IsNullOrEmpty(waiting.Message))
            {
                Log.SaveLogByBusiness(waiting.Message);
                DrasaRiaMessageBox.ShowMsg(waiting.Message, "提示");
                return false;
            }
            if (!tableReturnData.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("换桌失败");
                if (tableReturnData != null && !string.IsNullOrEmpty(tableReturnData.ErrorMessage))
                {
                    Log.SaveLogByBusiness(tableReturnData.ErrorMessage);
                }
                if (tableReturnData != null && tableReturnData.Data != null && !string.IsNullOrEmpty(tableReturnData.Data.msg))
                {
                    Log.SaveLogByBusiness(tableReturnData.Data.msg);
                }
                return false;
            }
            if (tableReturnData.IsSuccess)
            {
                // A successful result alone is not enough; the response code must also equal "0".
                if (tableReturnData.Data.code.Equals("0"))
                {
                    return true;
                }
                else
                {
                    Log.SaveLogByBusiness(tableReturnData.Data.msg);
                    DrasaRiaMessageBox.ShowMsg(tableReturnData.Data.msg);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends a merge request through APITableBLL.PosMergerTable with the same waiting dialog,
        /// checks and return rules as IsChangeTable; a failed result shows 并桌失败 instead.
        /// </summary>
        private bool IsMergerTable(APIMergerTable mergerTable)
        {
            ResultModel<TableReturnData> tableReturnData = new ResultModel<TableReturnData>();
            var waiting = new FrmWaiting((obj, args) =>
            {
                tableReturnData = APITableBLL.PosMergerTable(mergerTable);
            }, 30, "正在并桌,请稍后...", false,true);
            waiting.StartPosition = FormStartPosition.CenterScreen;
            waiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(waiting.Message))
            {
                Log.SaveLogByBusiness(waiting.Message);
                DrasaRiaMessageBox.ShowMsg(waiting.Message, "提示");
                return false;
            }
            if (!tableReturnData.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("并桌失败");
                if (tableReturnData != null && !string.IsNullOrEmpty(tableReturnData.ErrorMessage))
                {
                    Log.SaveLogByBusiness(tableReturnData.ErrorMessage);
                }
                if (tableReturnData != null && tableReturnData.Data != null && !string.IsNullOrEmpty(tableReturnData.Data.msg))
                {
                    Log.SaveLogByBusiness(tableReturnData.Data.msg);
                }
                return false;
            }
            if (tableReturnData.IsSuccess)
            {
                // As in IsChangeTable, only a response code of "0" counts as a completed merge;
                // any other code logs and shows Data.msg.
                if (tableReturnData.Data.code.Equals("0"))
                {
                    return true;
                }
                else
                {
                    Log.SaveLogByBusiness(tableReturnData.Data.msg);
                    DrasaRiaMessageBox.ShowMsg(tableReturnData.Data.msg);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Makes picSelectImg visible on the first tile in tablePanel whose name and id labels both
        /// match, then stops. Every control in the panel is cast to UCXxTable, and marks on other
        /// tiles are left as they are.
        /// </summary>
        private void SelectedImg(string tableName, string tableId)
        {
            for (int i = 0; i < tablePanel.Controls.Count; i++)
            {
                UCXxTable uCTable = (UCXxTable)tablePanel.Controls[i];
                if (uCTable.lblTableName.Text == tableName && uCTable.lblTableId.Text == tableId)
                {
                    uCTable.picSelectImg.Visible = true;
                    break;
                }
            }
        }


        /// <summary>
        /// Loads a customer by code from the cloud through comCust.GetCustomerForCloud after
        /// setting _AccessType to CloudSide, passing errMsg and _accessType by reference. The
        /// result goes into SelectedCustomer and TableParam and is shown in UcCustomer.
        /// </summary>
        private void ShowCustInfo(string custCode)
        {
            string errMsg = "";
            _AccessType = AccessType.CloudSide;
            SelectedCustomer = comCust.GetCustomerForCloud(custCode, "1", "", ref errMsg, ref _accessType);
            if (TableParam != null)
            {
                TableParam.SelectedCustomer = SelectedCustomer;
            }
            UcCustomer.SetCustData(SelectedCustomer);
        }

        /// <summary>
        /// 每一个桌台的计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeTable_Tick(object sender, EventArgs e)
        {
            // On each tick, under lockTimeTableTick and only while IsBillOrder is false,
            // recomputes the elapsed-time label from the header's createdTime, then recomputes
            // every detail line's define4 and rulePrice by the same rules as
            // RefreshSelectedTableInfo.
            try
            {
                lock (lockTimeTableTick)
                {
                    if (!IsBillOrder)
                    {
                        if (TableParam != null && TableParam.apiStoreTable != null)
                        {
                            if (TableParam.apiStoreTable.preSaleshDto != null)
                            {
                                DateTime clientStartTime = DateTime.Now;
                                DateTime serverStartTime = DataParse.GetDateTime(TableParam.apiStoreTable.preSaleshDto.createdTime);
                                string timeSpent = JsonFile<string>.HoursMinutesSeconds(clientStartTime.Subtract(serverStartTime));
                                lblTableTimespent.Text = string.IsNullOrEmpty(timeSpent) ? "0分钟" : timeSpent;


                                // The lines are only reworked and the grid rebound when the list
                                // has at least one line; otherwise the tick updates the
                                // elapsed-time label alone.
                                if (TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
                                {
                                    foreach (var item in TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList)
                                    {
                                        // Lines with both define2 and define3 recompute the same
                                        // fixed span each tick. Lines with only define2 measure to
                                        // now, so a line started at 10:00 shows about 30 minutes
                                        // at 10:30 and about 45 minutes at 10:45.
                                        if (!string.IsNullOrEmpty(item.define2))
                                        {
                                            if (!string.IsNullOrEmpty(item.define3))
                                            {
                                                DateTime clientStartTime1 = DataParse.GetDateTime(item.define2);
                                                DateTime clientEndTime1 = DataParse.GetDateTime(item.define3);
                                                string timeSpent1 = JsonFile<string>.HoursMinutesSeconds(clientEndTime1.Subtract(clientStartTime1));
                                                item.define4 = string.IsNullOrEmpty(timeSpent1) ? "0分钟" : timeSpent1;

                                                if (item.isFree == "1")
                                                {
                                                    item.rulePrice = 0;
                                                }
                                                else
                                                {
                                                    item.rulePrice = item.salesPrice;
                                                }
                                            }
                                            else
                                            {
                                                DateTime clientStartTime1 = DataParse.GetDateTime(item.define2);
                                                DateTime clientEndTime1 = DateTime.Now;
                                                string timeSpent1 = JsonFile<string>.HoursMinutesSeconds(clientEndTime1.Subtract(clientStartTime1));
                                                item.define4 = string.IsNullOrEmpty(timeSpent1) ? "0分钟" : timeSpent1;
                                                item.rulePrice = 0;
                                            }


                                        }
                                        else if (item.isFree == "1")
                                        {
                                            item.rulePrice = 0;
                                        }
                                        else
                                        {
                                            item.rulePrice = item.salesPrice;
                                        }

                                    }

                                    // The grid is pointed at the list held in TableParam and
                                    // refreshed so the new define4 and rulePrice values are drawn.
                                    dgvTableDetailInfo.DataSource = TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList;
                                    dgvTableDetailInfo.Refresh();
                                }
                            }

                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any handler on this event, even an empty one, stops DataGridView from showing its
        /// default error dialog when a cell value cannot be formatted or parsed.
        /// </summary>
        private void dgvTableDetailInfo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }


        /// <summary>
        /// 获取云端时间
        /// </summary>
        private void GetYunTime()
        {
            // Requests HttpURLYunExchange through HttpPostBLL.GetInvokInfo. SysConfig.YunTime is
            // replaced with the parsed data only when the call succeeds and the response code is
            // "0"; any other outcome, or an exception, leaves YunTime unchanged.
            try
            {
                ResultModel<ResultInfoData> resultCDD = null;
                ResultInfoData resultInfoData = null;
                resultCDD = HttpPostBLL.GetInvokInfo(APICommonData.GetInstance().HttpURLYunExchange);
                if (resultCDD != null && resultCDD.IsSuccess)
                {
                    if (resultCDD.Data != null && resultCDD.Data.code.Equals("0"))
                    {
                        resultInfoData = resultCDD.Data;
                        if (resultInfoData != null)
                        {
                            DateTime time = Utils.GetDateTime(resultInfoData.data);
                            SysConfig.GetInstance().YunTime = time;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 播放语音
        /// </summary>
        public void Voice()
        {
            try
            {
                // The sound file is SysConfig.wmVopath, or icon/Audio/apple.mp3 resolved through
                // Utils.GetFilePath when wmVopath is an empty string.
                string wavPath = "";
                if (SysConfig.GetInstance().wmVopath == "")
                {
                    wavPath = Utils.GetFilePath(@"icon/Audio/apple.mp3");
                }
                else
                {
                    wavPath = SysConfig.GetInstance().wmVopath;
                }

                // The play count is WMVoicePlayNum plus one, so a setting of 2 plays three times.
                // A result of 0 or less takes the single-play branch.
                int intPlayNum = DataParse.GetInt(SysConfig.GetInstance().SysINIData.WMVoicePlayNum) + 1;

                if (intPlayNum <= 0)
                {
                    if (wavPath != null && !string.IsNullOrEmpty(wavPath.ToString()))
                    {
                        // MCI sequence: close every open device, open the file under the alias
                        // song with any double quotes removed from the path so it stays inside the
                        // quoted argument, then play it.
                        mciSendString("close all", null, 0, 0);
                        mciSendString("open \"" + wavPath.ToString().Replace("\"", "") + "\" alias song", null, 0, 0);
                        mciSendString("play song", null, 0, 0);
                    }
                }
                else
                {
                    // Each repeat reopens and plays the file, then blocks the calling thread for
                    // 4000 ms before the next one. A play happens only while voiceStatus is false.
                    for (int i = 0; i < intPlayNum; i++)
                    {
                        if (!voiceStatus && wavPath != null && !string.IsNullOrEmpty(wavPath.ToString()))
                        {
                            mciSendString("close all", null, 0, 0);
                            mciSendString("open \"" + wavPath.ToString().Replace("\"", "") + "\" alias song", null, 0, 0);
                            mciSendString("play song", null, 0, 0);
                            voiceStatus = false;
                            System.Threading.Thread.Sleep(4000);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the Voice()- prefix and are not rethrown.
                Log.SaveLogByError("Voice()-" + ex.Message);
            }

        }

        /// <summary>
        /// 打开指定窗体
        /// </summary>
        /// <param name="from">指定窗体</param>
        private void ShowForm(Form from)
        {
            // Opens the given form as a maximised modal dialog, blocking until it closes. The
            // location and centring are set before the window state changes.
            from.Location = new Point(0, 0);
            from.StartPosition = FormStartPosition.CenterScreen;
            from.WindowState = FormWindowState.Maximized;
            from.Activate();
            from.ShowDialog();
        }

        /// <summary>
        /// 按状态筛选桌台
        /// </summary>
        private void GetTalbeByStatus(string strStatus)
        {
            // Starts from the full search result in SearchSelectTableList and, when it has
            // entries, keeps only the tables whose status equals strStatus parsed by
            // DataParse.GetInt.
            SelectTableList = SearchSelectTableList;
            if(SelectTableList!=null && SelectTableList.Count > 0)
            {
                SelectTableList = SelectTableList.Where(p => p.status == DataParse.GetInt(strStatus)).ToList();
            }
            int nSeq = 1;
            // The remaining tables get lineNo values 1, 2, 3 and so on in list order.
            SelectTableList.ToList().ForEach(p => p.lineNo= nSeq++);

            // The page count rounds up: 23 tables with an nRightPageSize of 10 give 3 pages. The
            // view then resets to page 1 and BindRightTable(1) draws it.
            nRightTTLPage = (int)Math.Ceiling(SelectTableList.Count * 1.0 / nRightPageSize);
            nRightPageIndex = 1;
            BindRightTable(1);
        }

        private void autoSalesRemindTimer_Tick(object sender, EventArgs e)
        {
            // Under lockRemind, each tick takes one message from SysConfig.WebSocketMsgByGet and,
            // if there is one, opens it in a topmost FrmWebSocketBox without blocking, so several
            // boxes can be open at once.
            lock (lockRemind)
            {
                WebSocketMessage message = SysConfig.GetInstance().WebSocketMsgByGet();
                if (message != null)
                {
                    FrmWebSocketBox frmWebSocket = new FrmWebSocketBox()
                    {
                        G_objMsg = message,
                        TopMost = true
                    };
                    frmWebSocket.Show();
                }
            }
        }




        #region 左下角查看类型桌台
        /// <summary>
        /// The four labels in this region filter the right-hand list by status 0, 1, 2 and 5; each
        /// handler only passes its code to GetTalbeByStatus.
        /// </summary>
        private void lblZeroTable_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// label16 is the status 5 filter.
        /// </summary>
        private void label16_Click(object sender, EventArgs e)
        {
            GetTalbeByStatus("5");
        }
        #endregion
    }
}

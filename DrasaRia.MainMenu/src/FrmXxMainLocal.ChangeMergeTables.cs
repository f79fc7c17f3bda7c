/*
 * Refreshes the table-service screen for the currently selected table, and moves or merges open
 * pre-sale orders between tables. RefreshSelectedTableInfo loads the selected table and copies its
 * status, area and open order into TableParam and the form's fields. It then fills the labels, the
 * detail grid and the second screen. When isChangeTable is set and the selected table has no open
 * order, it runs IsChangeTable to move the pending order there. IsChangeTable and IsMergerTable
 * update pre-sale headers, detail rows and table state through several separate transactions, show
 * a message box on a failure they catch and report the outcome as a bool. SelectedImg,
 * ShowCustInfo and GetAllTableSalesList handle tile highlighting, customer display and collecting
 * the open orders of occupied tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.API;
using DrasaRia.TData;
using FrmHelper;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManageUI;
using DrasaRia.CustManage.BLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : BaseForm
    {
        /// <summary>
        /// 选择当前桌台信息
        /// </summary>
        public void RefreshSelectedTableInfo()
        {
            // Any exception below is swallowed by the empty catch and no message is shown. The
            // refresh just stops, and labels and TableParam fields set before the failing step
            // keep their new values.
            try
            {
                // GetTableDetailByTId supplies the table together with its open pre-sale header
                // (preSaleshDto) and detail rows. A null result takes the last else branch, which
                // fills the code and name labels from TableParam and blanks everything else.
                APIStoreTable apiStoreTable = GetTableDetailByTId();
                if (apiStoreTable != null)
                {
                    Image img = null;
                    // The order button gets one image when the status is free, non-free or other,
                    // and a second image for any other status value.
                    if (apiStoreTable.status == (int)TableType.FreeTable || apiStoreTable.status == (int)TableType.NonFreeTable || apiStoreTable.status == (int)TableType.OtherTable)
                    {
                        img = ResourceMain.order_w;
                        BtnOrder.BackgroundImage = img;
                        BtnOrder.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                    else
                    {
                        img = ResourceMain.xx_kaitai_w;
                        BtnOrder.BackgroundImage = img;
                        BtnOrder.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                    // SelectedCustomer is copied from TableParam before TableParam is updated. The
                    // second-screen calls in this method pass SelectedCustomer as it stands after
                    // this line, because ShowCustInfo only runs after them and the clearing
                    // branches reset TableParam.SelectedCustomer but not this field.
                    SelectedCustomer = TableParam.SelectedCustomer;
                    TableParam.apiStoreTable = apiStoreTable;
                    TableParam.TableStatus = apiStoreTable.status;
                    TableParam.PersonNum = apiStoreTable.personNum;
                    // Area code and name are copied only when the table has an area id that
                    // matches an entry in RightAreaList. Otherwise TableParam keeps the area
                    // values it already held.
                    if (!string.IsNullOrEmpty(apiStoreTable.areaId) && RightAreaList != null && RightAreaList.Count > 0 && RightAreaList.FirstOrDefault(p => p.id == apiStoreTable.areaId) != null)
                    {
                        var storeArea = RightAreaList.FirstOrDefault(p => p.id == apiStoreTable.areaId);
                        if (storeArea != null)
                        {
                            TableParam.AreaCode = storeArea.areaCode;
                            TableParam.AreaName = storeArea.areaName;
                        }
                    }
                    lblTableCode.Text = apiStoreTable.tableCode;
                    lblTableName.Text = apiStoreTable.tableName;
                    // A non-null preSaleshDto means the table has an open order. Its header fills
                    // the labels, and its detail list drives the grid, the totals and the second
                    // screen.
                    if (apiStoreTable.preSaleshDto != null)
                    {
                        this.tableSalesH = apiStoreTable.preSaleshDto;
                        // The table's person count is overwritten with the order header's count,
                        // so the header value wins over the table record for the rest of the
                        // refresh.
                        apiStoreTable.personNum = tableSalesH.personNum;
                        lblTableCreatedTime.Text = apiStoreTable.preSaleshDto.salesTime;
                        lblTableQty.Text = apiStoreTable.preSaleshDto.salesQty == null ? "0" : apiStoreTable.preSaleshDto.salesQty.ToString();
                        lblTableAmt.Text = apiStoreTable.preSaleshDto.salesAmt.ToString();
                        lblTableSalesman.Text = apiStoreTable.preSaleshDto.salesmanName1;
                        lblRemark.Text = apiStoreTable.preSaleshDto.remark;
                        lblPersonNum.Text = apiStoreTable.preSaleshDto.personNum.ToString();
                        // Salesman fields and the deduct rate are copied only when the header
                        // carries a salesman id. An order without one leaves TableParam's existing
                        // salesman values unchanged.
                        if (!string.IsNullOrEmpty(apiStoreTable.preSaleshDto.salesmanId1))
                        {
                            TableParam.salesmanId1 = apiStoreTable.preSaleshDto.salesmanId1;
                            TableParam.salesmanCode1 = apiStoreTable.preSaleshDto.salesmanCode1;
                            TableParam.salesmanName1 = apiStoreTable.preSaleshDto.salesmanName1;
                            TableParam.SalesDeductRate = apiStoreTable.preSaleshDto.salesDeductRate;
                        }
                        // Elapsed time runs from the header's createdTime to now. It is read
                        // through TableParam.apiStoreTable, which was set to this same object
                        // above. An empty formatted result shows the zero-minutes text, while the
                        // created-time label shows salesTime instead.
                        DateTime endtime = DateTime.Now;
                        DateTime datestart = DataParse.GetDateTime(TableParam.apiStoreTable.preSaleshDto.createdTime);
                        string strTime = JsonFile<string>.HoursMinutesSeconds(endtime.Subtract(datestart));
                        lblTableTimespent.Text = string.IsNullOrEmpty(strTime) ? "0分钟" : strTime;
                        //如果取有值那么就表心显示的金额  赋值到副屏信息里面去//
                        if (apiStoreTable.preSaleshDto.posPreSalesdetailList != null)
                        {
                            // Each detail row is annotated in place before binding: VIP-price
                            // eligibility looked up per itemId, a duration text in define4, and
                            // rulePrice. define2 and define3 are parsed as the row's start and end
                            // times.
                            foreach (TableSalesDetailMaster details in apiStoreTable.preSaleshDto.posPreSalesdetailList)
                            {
                                details.isEnjoyVIPPrice = ItemBLL.getInstance().GetIsEnjoyVIPPrice(details.itemId);
                                // A row with both define2 and define3 gets salesPrice, or 0 when
                                // isFree is "1". A row with define2 but no define3 is timed up to
                                // now and gets rulePrice 0 whatever isFree says. A row without
                                // define2 gets salesPrice or 0 by isFree alone. Example: define2
                                // set, define3 empty and salesPrice 30 give rulePrice 0.
                                if (!string.IsNullOrEmpty(details.define2))
                                {
                                    if (!string.IsNullOrEmpty(details.define3))
                                    {
                                        DateTime startTime = DataParse.GetDateTime(details.define2);
                                        DateTime endTime = DataParse.GetDateTime(details.define3);
                                        string strorder = JsonFile<string>.HoursMinutesSeconds(endTime.Subtract(startTime));
                                        details.define4 = string.IsNullOrEmpty(strorder) ? "0分钟" : strorder;
                                        if (details.isFree == "1")
                                        {
                                            details.rulePrice = 0;
                                        }
                                        else
                                        {
                                            details.rulePrice = details.salesPrice;
                                        }
                                    }
                                    else
                                    {
                                        DateTime startTime = DataParse.GetDateTime(details.define2);
                                        endtime = DateTime.Now;
                                        string strorder = JsonFile<string>.HoursMinutesSeconds(endtime.Subtract(startTime));
                                        details.define4 = string.IsNullOrEmpty(strorder) ? "0分钟" : strorder;
                                        details.rulePrice = 0;
                                    }
                                }
                                else
                                {
                                    if (details.isFree == "1")
                                    {
                                        details.rulePrice = 0;
                                    }
                                    else
                                    {
                                        details.rulePrice = details.salesPrice;
                                    }
                                }
                                // With the second screen enabled, the whole detail list is
                                // converted and pushed again on every loop pass. A list of n rows
                                // therefore calls ShowSecondary n times, and the last call carries
                                // the last row. These values are sent before the quantity rounding
                                // below.
                                if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen==true)
                                {
                                    SalesDetailMaster SelectSalDetail = SetSalesDetail(details);
                                    List<SalesDetailMaster> SaleListDetail = CommonSales.SetSalesDetailList(apiStoreTable.preSaleshDto.posPreSalesdetailList);
                                    AddSecondary(SelectSalDetail, SaleListDetail, "bill");
                                    string strQty = string.Empty;
                                    if (SaleListDetail != null && SaleListDetail.Count > 0)
                                    {
                                        // The quantity text is the row's salesQty to three
                                        // decimals only for XGBPLuoZi rows and "0.000" for other
                                        // rows. It stays empty when the converted list is null or
                                        // empty.
                                        strQty =details != null && details.flagType == MeasureFlagType.XGBPLuoZi ? DataParse.GetDecimal(details.salesQty).ToString("N3") : "0.000";
                                    }
                                    ShowSecondary(CommonSales.GetTransferData(0.00M, 0.00M, ShopOrPay.IsShop, 0M, SelectedCustomer, strQty), SaleListDetail, "bill", apiStoreTable.preSaleshDto);
                                }
                            }
                            if (apiStoreTable.preSaleshDto.posPreSalesdetailList != null && apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
                            {
                                // Rounds each salesQty to QtyNumber decimal places by formatting
                                // it with an N format and parsing it back through
                                // DataParse.GetDecimal with the same digit count. Example:
                                // QtyNumber 2 turns 1.256 into the text "1.26" and then into 1.26.
                                apiStoreTable.preSaleshDto.posPreSalesdetailList.ForEach(p => p.salesQty = DataParse.GetDecimal(DataParse.GetDecimal(p.salesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                            }
                            // In bill-order mode the grid is not rebound here, but
                            // lstTableSalesDetail and selectSalesDetail below are still updated.
                            // Rows with no salesperson get a placeholder prompt text written into
                            // the shared detail objects, so it also appears in
                            // lstTableSalesDetail.
                            if (!IsBillOrder)
                            {
                                foreach (TableSalesDetailMaster td in apiStoreTable.preSaleshDto.posPreSalesdetailList)
                                {
                                    if (string.IsNullOrEmpty(td.salespersonName))
                                    {
                                        td.salespersonName = "选择>";
                                    }
                                }
                                dgvTableDetailInfo.DataSource = apiStoreTable.preSaleshDto.posPreSalesdetailList;
                                dgvTableDetailInfo.Refresh();
                            }
                            // lstTableSalesDetail is the same list object bound to the grid, so a
                            // change made through either one is seen by both.
                            lstTableSalesDetail = apiStoreTable.preSaleshDto.posPreSalesdetailList;
                            if (apiStoreTable.preSaleshDto.posPreSalesdetailList != null && apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
                            {
                                // The first detail row, converted through GetSalesDetailMaster,
                                // becomes the current selection. An empty list clears it.
                                selectSalesDetail = GetSalesDetailMaster(apiStoreTable.preSaleshDto.posPreSalesdetailList[0]);
                            }
                            else
                            {
                                selectSalesDetail = null;
                            }
                            ShowTTLSales();
                            // The tile to highlight is matched on both the table name and the
                            // table id taken from the order header.
                            SelectedImg(apiStoreTable.preSaleshDto.tableName, apiStoreTable.preSaleshDto.tableId);

                            // posPreSalesdetailList is non-null inside this block. An empty list
                            // sends a frame with zero totals and quantity "0" to the second
                            // screen.
                            if (apiStoreTable.preSaleshDto.posPreSalesdetailList.Count <= 0)
                            {
                                ShowSecondary(CommonSales.GetTransferData(0.00M, 0.00M, ShopOrPay.IsShop, 0M, SelectedCustomer, "0"), null, "bill", apiStoreTable.preSaleshDto);
                            }
                        }
                        else
                        {
                            // A null detail list gets a fresh empty list in lstTableSalesDetail,
                            // but the grid binding and selectSalesDetail are left as they were.
                            lstTableSalesDetail = new List<TableSalesDetailMaster>();
                            ShowSecondary(CommonSales.GetTransferData(0.00M, 0.00M, ShopOrPay.IsShop, 0M, SelectedCustomer, "0"), null, "bill", apiStoreTable.preSaleshDto);
                        }
                        // A customer code on the header triggers a lookup through ShowCustInfo.
                        // Without one only the customer panel is cleared, and SelectedCustomer and
                        // TableParam.SelectedCustomer keep their values.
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
                        // No open order on this table: the order labels, the grid and the
                        // selection are cleared, and TableParam's customer is dropped.
                        lstTableSalesDetail = new List<TableSalesDetailMaster>();
                        selectSalesDetail = null;
                        lblTableCreatedTime.Text = string.Empty;
                        lblTableTimespent.Text = string.Empty;
                        lblTableQty.Text = string.Empty;
                        lblTableAmt.Text = string.Empty;
                        lblTableSalesman.Text = string.Empty;
                        lblRemark.Text = string.Empty;
                        lblPersonNum.Text = string.Empty;
                        dgvTableDetailInfo.DataSource = null;
                        dgvTableDetailInfo.Refresh();
                        ShowTTLSales();
                        TableParam.SelectedCustomer = null;
                        UcCustomer.SetCustData(null);
                        // A pending table change completes here, when the newly selected table has
                        // no open order. Only the destination id and store identifiers are filled
                        // at this point, so changeTable.tableId, oldStatus and preSalesId must
                        // already hold the source table's values. On success the flag is cleared
                        // and RefreshTable runs. On failure isChangeTable stays set, so the next
                        // refresh of a table without an open order tries again.
                        if (isChangeTable)
                        {
                            changeTable.newTableId = TableParam.TableId;
                            changeTable.storeId = StoreId;
                            changeTable.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;

                            if (IsChangeTable(changeTable))
                            {
                                isChangeTable = false;
                                RefreshTable();
                            }
                        }
                        // preSaleshDto is null in this branch, so the second screen receives a
                        // zero frame with a null header.
                        ShowSecondary(CommonSales.GetTransferData(0.00M, 0.00M, ShopOrPay.IsShop, 0M, SelectedCustomer, "0"), null, "bill", apiStoreTable.preSaleshDto);
                    }
                }
                else
                {
                    // No table detail at all: code and name come from TableParam, every other
                    // label and the grid are blanked, and the second screen gets a zero frame with
                    // no header.
                    selectSalesDetail = null;
                    lblTableCode.Text = TableParam.TableCode;
                    lblTableName.Text = TableParam.TableName;
                    lblTableCreatedTime.Text = "";
                    lblTableTimespent.Text = "";
                    lblTableQty.Text = "";
                    lblTableAmt.Text = "";
                    lblTableSalesman.Text = "";
                    lblRemark.Text = "";
                    lblPersonNum.Text = string.Empty;
                    dgvTableDetailInfo.DataSource = null;
                    dgvTableDetailInfo.Refresh();
                    ShowTTLSales();
                    TableParam.SelectedCustomer = null;
                    UcCustomer.SetCustData(null);
                    ShowSecondary(CommonSales.GetTransferData(0.00M, 0.00M, ShopOrPay.IsShop, 0M, SelectedCustomer, "0"), null, "bill", null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the open pre-sale order named by changeTable.preSalesId from changeTable.tableId
        /// to changeTable.newTableId. First the order header is repointed at the new table's id,
        /// code, name and area in one transaction. Then a second transaction resets the old table
        /// and gives the new table the old table's prepaid amount, pay name, person count, pre-sale
        /// id and POS id, and updates the matching extension rows.
        /// </summary>
        private bool IsChangeTable(APIChangeTable changeTable)
        {
            try
            {

                int newTableStatus = 0;
                // oldStatus sets the status written to the new table: "1" gives 1, "2" gives 2,
                // and any other value, null included, leaves 0. Example: oldStatus "2" marks the
                // new table and its extension rows with status 2.
                if (changeTable.oldStatus == "1")
                {
                    newTableStatus = 1;
                }
                else if (changeTable.oldStatus == "2")
                {
                    newTableStatus = 2;
                }
                string strWhere = string.Format(" where a.id='{0}' ", changeTable.newTableId);
                // The destination table must be found by id. When the lookup returns no rows
                // nothing is written.
                List<StoreTable> newTableList = StoreTabelBLL.GetInstance().GetList(strWhere, 10, 1);
                if (newTableList != null && newTableList.Count > 0)
                {
                    List<DBSQLCommand> tran = new List<DBSQLCommand>();
                    UpdateTableArea updateTableAreaModel = new UpdateTableArea();
                    updateTableAreaModel.tableId = newTableList[0].id;
                    updateTableAreaModel.tableCode = newTableList[0].tableCode;
                    updateTableAreaModel.tableName = newTableList[0].tableName;
                    updateTableAreaModel.areaId = newTableList[0].areaId;
                    updateTableAreaModel.areaCode = newTableList[0].areaCode;
                    updateTableAreaModel.areaName = newTableList[0].areaName;
                    updateTableAreaModel.preSalesId = changeTable.preSalesId;
                    tran.Add(PreSalesHBLL.GetInstance().UpdatePreSalesInfo(updateTableAreaModel));
                    string strErr = "";
                    // Utils.GetDefaultSalesConnect is called before the header transaction runs
                    // through SalesHelper. strErr is not read afterwards.
                    Utils.GetDefaultSalesConnect(out strErr);
                    // The table-state transaction only runs if the header move succeeded. A failed
                    // header move shows a message and returns false, with nothing else written.
                    if (SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(tran))
                    {
                        strWhere = string.Format(" where a.id='{0}' ", changeTable.tableId);
                        // The old table is read after the header move but before its reset. Its
                        // preAmt, preAmtPayName, realPersonNum, PreSalesId and POSId therefore
                        // still hold their values when they are copied to the new table. If the
                        // old table is not found, the second transaction is skipped.
                        List<StoreTable> oldTableList = StoreTabelBLL.GetInstance().GetList(strWhere, 10, 1);
                        if (oldTableList != null && oldTableList.Count > 0)
                        {
                            tran = new List<DBSQLCommand>();
                            StoreTable oldModel = oldTableList[0];
                            // Order inside this transaction: reset the old table to status 0 with
                            // empty ids, give the new table the old table's values, then clear and
                            // set the extension rows the same way. The new table's extension rows
                            // get changeTable.preSalesId rather than oldModel.PreSalesId.
                            tran.Add(StoreTabelBLL.GetInstance().UpdateTabelStates(changeTable.tableId, 0, 0, "", 0, "", ""));
                            tran.Add(StoreTabelBLL.GetInstance().UpdateTabelStates(changeTable.newTableId, newTableStatus, DataParse.GetDecimal(oldModel.preAmt), oldModel.preAmtPayName, DataParse.GetInt(oldModel.realPersonNum), oldModel.PreSalesId, oldModel.POSId));
                            tran.Add(TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(changeTable.tableId, 0, "", 0));
                            tran.Add(TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(changeTable.newTableId, newTableStatus, changeTable.preSalesId, DataParse.GetInt(oldModel.realPersonNum)));
                            // This transaction runs through SQLHelper, separately from the
                            // SalesHelper transaction above. By the time it can fail, the header
                            // update has already been executed.
                            if (!SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(tran))
                            {
                                // A failure of this second transaction shows a message and
                                // returns false.
                                DrasaRiaMessageBox.ShowMsg("换桌失败!");
                                return false;
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("换桌失败!");
                        return false;
                    }
                }

            }
            catch
            {
                DrasaRiaMessageBox.ShowMsg("换桌失败!");
                return false;
            }
            // Every other path reports success.
            return true;
        }
        /// <summary>
        /// Merges the open order of mergerTable.sourceTableId into the open order of
        /// mergerTable.targetTableId. Both branches mark the source header with status "2", reset
        /// the source table and its extension rows, and then update the target header and target
        /// table. When the source table is FreeTable only header fields and person counts are
        /// merged. Otherwise amounts and quantities are summed as well, and each source detail row
        /// is copied under the target header.
        /// </summary>
        private bool IsMergerTable(APIMergerTable mergerTable)
        {
            try
            {
                string strWhere = string.Empty;
                if (mergerTable != null)
                {
                    strWhere = string.Format(" where a.id='{0}' ", mergerTable.sourceTableId);
                    List<StoreTable> sourceList = StoreTabelBLL.GetInstance().GetList(strWhere, 10, 1);
                    if (sourceList != null && sourceList.Count > 0)
                    {
                        StoreTable sourceModel = sourceList[0];
                        StoreTable targetSalesM = null;
                        if (sourceModel != null)
                        {
                            // Free-table branch: merges remark, salesman, customer and person
                            // count, but copies no detail rows or amounts. Both headers are read
                            // with Status = 0, so a source order in another status ends the method
                            // with nothing written.
                            if (sourceModel.status == (int)TableType.FreeTable)
                            {
                                decimal realPersonSum = DataParse.GetDecimal(sourceModel.realPersonNum);
                                strWhere = string.Format(" and Status = 0 and Id='{0}'", sourceModel.PreSalesId);
                                List<PreSalesHMaster> preList = PreSalesHBLL.GetInstance().GetList(strWhere, 10, 1);
                                if (preList != null && preList.Count > 0)
                                {
                                    string sourceRemark = preList[0].remark;
                                    string sourceSalesmanId1 = preList[0].salesmanId1;
                                    string sourceSalesmanCode1 = preList[0].salesmanCode1;
                                    string sourceSalesmanName1 = preList[0].salesmanName1;
                                    string sourceCustId = preList[0].custId;
                                    string sourceCustCode = preList[0].custCode;
                                    string sourceCustName = preList[0].custName;

                                    List<DBSQLCommand> tran = new List<DBSQLCommand>();
                                    // The source header is marked "2" outside the transaction
                                    // list, and the source table reset follows as its own
                                    // transaction. Both happen before the target is looked up. A
                                    // missing target table or target header therefore leaves the
                                    // source closed and freed.
                                    if (PreSalesHBLL.GetInstance().UpdateSalesStatus(preList[0].id, "2"))//转单后删除源预售主表数据(暂不删除)
                                    {
                                        tran.Add(StoreTabelBLL.GetInstance().UpdateTabelStates(mergerTable.sourceTableId, 0, 0, "", 0, "", ""));
                                        tran.Add(TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(mergerTable.sourceTableId, 0, "", 0));
                                        if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(tran))
                                        {
                                            strWhere = string.Format(" where a.id='{0}' ", mergerTable.targetTableId);
                                            List<StoreTable> targetList = StoreTabelBLL.GetInstance().GetList(strWhere, 10, 1);
                                            if (targetList != null && targetList.Count > 0)
                                            {
                                                targetSalesM = targetList[0];
                                                if (targetSalesM != null)
                                                {
                                                    decimal targetRealPersonSum = DataParse.GetDecimal(targetSalesM.realPersonNum);
                                                    strWhere = string.Format(" and Status = 0 and Id='{0}'", targetSalesM.PreSalesId);
                                                    preList = PreSalesHBLL.GetInstance().GetList(strWhere, 10, 1);
                                                    if (preList != null && preList.Count > 0)
                                                    {
                                                        string targetRemark = preList[0].remark;
                                                        string targetSalesmanId1 = preList[0].salesmanId1;
                                                        string targetSalesmanCode1 = preList[0].salesmanCode1;
                                                        string targetSalesmanName1 = preList[0].salesmanName1;
                                                        string targetCustId = preList[0].custId;
                                                        string targetCustCode = preList[0].custCode;
                                                        string targetCustName = preList[0].custName;
                                                        string remark = string.Empty;
                                                        string salesmanId1 = string.Empty;
                                                        string salesmanCode1 = string.Empty;
                                                        string salesmanName1 = string.Empty;
                                                        string custId = string.Empty;
                                                        string custCode = string.Empty;
                                                        string custName = string.Empty;
                                                        // Remark rule: the source remark when the target has
                                                        // none; both joined as target,source when both are
                                                        // set; otherwise the target remark, which may be
                                                        // empty. Example: target "no ice" and source "window
                                                        // seat" give "no ice,window seat".
                                                        if (string.IsNullOrEmpty(targetRemark) && !string.IsNullOrEmpty(sourceRemark))
                                                        {
                                                            remark = sourceRemark;
                                                        }
                                                        else if (!string.IsNullOrEmpty(targetRemark) && !string.IsNullOrEmpty(sourceRemark))
                                                        {
                                                            remark = targetRemark + "," + sourceRemark;
                                                        }
                                                        else
                                                        {
                                                            remark = targetRemark;
                                                        }
                                                        // Salesman and customer fields take the source
                                                        // values only when the target has no id and the
                                                        // source has one. Otherwise the target's values
                                                        // stay, even when both are empty.
                                                        if (string.IsNullOrEmpty(targetSalesmanId1) && !string.IsNullOrEmpty(sourceSalesmanId1))
                                                        {
                                                            salesmanId1 = sourceSalesmanId1;
                                                            salesmanCode1 = sourceSalesmanCode1;
                                                            salesmanName1 = sourceSalesmanName1;
                                                        }
                                                        else
                                                        {
                                                            salesmanId1 = targetSalesmanId1;
                                                            salesmanCode1 = targetSalesmanCode1;
                                                            salesmanName1 = targetSalesmanName1;
                                                        }
                                                        if (string.IsNullOrEmpty(targetCustId) && !string.IsNullOrEmpty(sourceCustId))
                                                        {
                                                            custId = sourceCustId;
                                                            custCode = sourceCustCode;
                                                            custName = sourceCustName;
                                                        }
                                                        else
                                                        {
                                                            custId = targetCustId;
                                                            custCode = targetCustCode;
                                                            custName = targetCustName;
                                                        }
                                                        // Person counts add up. Example: 2 people on the
                                                        // source and 4 on the target store 6 on the target
                                                        // header and, through DataParse.GetInt, on the
                                                        // target table and its extension rows.
                                                        decimal targetPersonSum = realPersonSum + targetRealPersonSum;
                                                        if (PreSalesHBLL.GetInstance().UpdateSalesInfo(preList[0].id, remark, salesmanId1, salesmanCode1, salesmanName1, targetPersonSum, custId, custCode, custName))
                                                        {
                                                            tran = new List<DBSQLCommand>();
                                                            // The target table keeps its own status, pre-sale id
                                                            // and POS id, and only its person count changes. If
                                                            // UpdateSalesInfo returns false, this step is
                                                            // skipped with no message.
                                                            tran.Add(StoreTabelBLL.GetInstance().UpdateTabelStatesPreSales(targetSalesM.id, DataParse.GetInt(targetSalesM.status), DataParse.GetInt(targetPersonSum), targetSalesM.PreSalesId, targetSalesM.POSId));
                                                            tran.Add(TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(targetSalesM.id, DataParse.GetInt(targetSalesM.status), targetSalesM.PreSalesId, DataParse.GetInt(targetPersonSum)));
                                                            if (!SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(tran))
                                                            {
                                                                DrasaRiaMessageBox.ShowMsg("并单失败!");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else//当桌（非空桌）
                            {
                                // Non-free branch: besides remark and salesman, it sums retail
                                // amount, sales amount, quantity and pay amount, and copies the
                                // detail rows. Customer fields are neither read nor merged here.
                                decimal realPersonSum = DataParse.GetDecimal(sourceModel.realPersonNum);
                                strWhere = string.Format(" and Status = 0 and Id='{0}'", sourceModel.PreSalesId);
                                List<PreSalesHMaster> sourceList_PreSave = PreSalesHBLL.GetInstance().GetList(strWhere, 10, 1);
                                if (sourceList_PreSave != null && sourceList_PreSave.Count > 0)
                                {
                                    string sourceRemark = sourceList_PreSave[0].remark;
                                    string sourceSalesmanId1 = sourceList_PreSave[0].salesmanId1;
                                    string sourceSalesmanCode1 = sourceList_PreSave[0].salesmanCode1;
                                    string sourceSalesmanName1 = sourceList_PreSave[0].salesmanName1;
                                    decimal sourceRetailAmt = DataParse.GetDecimal(sourceList_PreSave[0].retailAmt);
                                    decimal sourceSalesAmt = DataParse.GetDecimal(sourceList_PreSave[0].salesAmt);
                                    decimal sourceSalesQty = DataParse.GetDecimal(sourceList_PreSave[0].salesQty);
                                    decimal sourcePayAmt = DataParse.GetDecimal(sourceList_PreSave[0].payAmt);
                                    strWhere = string.Format(" where SalesId='{0}'", sourceModel.PreSalesId);
                                    // Source detail rows are fetched before the source header is
                                    // closed, up to 9999 rows in one page. These same objects are
                                    // later rewritten and written under the target header.
                                    List<PreSalesDetailMaster> sourceDList = PreSalesDetailBLL.GetInstance().GetList(strWhere, 9999, 1);
                                    List<DBSQLCommand> tran = new List<DBSQLCommand>();
                                    if (PreSalesHBLL.GetInstance().UpdateSalesStatus(sourceList_PreSave[0].id, "2"))
                                    {
                                        tran.Add(StoreTabelBLL.GetInstance().UpdateTabelStates(mergerTable.sourceTableId, 0, 0, "", 0, "", ""));
                                        tran.Add(TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(mergerTable.sourceTableId, 0, "", 0));
                                        if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(tran))
                                        {
                                            strWhere = string.Format(" where a.id='{0}' ", mergerTable.targetTableId);
                                            List<StoreTable> targetList = StoreTabelBLL.GetInstance().GetList(strWhere, 10, 1);
                                            if (targetList != null && targetList.Count > 0)
                                            {
                                                StoreTable targetModel = targetList[0];
                                                if (targetModel != null)
                                                {
                                                    decimal targetRealPersonSum = DataParse.GetDecimal(targetModel.realPersonNum);
                                                    strWhere = string.Format(" and Status = 0 and Id='{0}'", targetModel.PreSalesId);
                                                    // sourceList_PreSave is reused for the target
                                                    // header. From here on its first element is the
                                                    // target order, whose id receives the merged totals
                                                    // and the copied rows.
                                                    sourceList_PreSave = PreSalesHBLL.GetInstance().GetList(strWhere, 10, 1);
                                                    if (sourceList_PreSave != null && sourceList_PreSave.Count > 0)
                                                    {
                                                        strWhere = string.Format(" where SalesId ='{0}'", targetModel.PreSalesId);
                                                        // recordCount, counted through PreSalesHBLL over
                                                        // rows whose SalesId is the target's pre-sale id, is
                                                        // the base for the new line numbers.
                                                        int recordCount = PreSalesHBLL.GetInstance().GetRecordCount(strWhere, null);
                                                        string targetRemark = sourceList_PreSave[0].remark;
                                                        string targetSalesmanId1 = sourceList_PreSave[0].salesmanId1;
                                                        string targetSalesmanCode1 = sourceList_PreSave[0].salesmanCode1;
                                                        string targetSalesmanName1 = sourceList_PreSave[0].salesmanName1;
                                                        decimal targetRetailAmt = DataParse.GetDecimal(sourceList_PreSave[0].retailAmt);
                                                        decimal targetSalesAmt = DataParse.GetDecimal(sourceList_PreSave[0].salesAmt);
                                                        decimal targetSalesQty = DataParse.GetDecimal(sourceList_PreSave[0].salesQty);
                                                        decimal targetPayAmt = DataParse.GetDecimal(sourceList_PreSave[0].payAmt);
                                                        string remark = string.Empty;
                                                        string salesmanId1 = string.Empty;
                                                        string salesmanCode1 = string.Empty;
                                                        string salesmanName1 = string.Empty;
                                                        if (string.IsNullOrEmpty(targetRemark) && !string.IsNullOrEmpty(sourceRemark))
                                                        {
                                                            remark = sourceRemark;
                                                        }
                                                        else if (!string.IsNullOrEmpty(targetRemark) && !string.IsNullOrEmpty(sourceRemark))
                                                        {
                                                            remark = targetRemark + "," + sourceRemark;
                                                        }
                                                        else
                                                        {
                                                            remark = targetRemark;
                                                        }
                                                        if (string.IsNullOrEmpty(targetSalesmanId1) && !string.IsNullOrEmpty(sourceSalesmanId1))
                                                        {
                                                            salesmanId1 = sourceSalesmanId1;
                                                            salesmanCode1 = sourceSalesmanCode1;
                                                            salesmanName1 = sourceSalesmanName1;
                                                        }
                                                        else
                                                        {
                                                            salesmanId1 = targetSalesmanId1;
                                                            salesmanCode1 = targetSalesmanCode1;
                                                            salesmanName1 = targetSalesmanName1;
                                                        }
                                                        // Totals are plain sums of the two headers. Example:
                                                        // source salesAmt 120 and target 80 store 200;
                                                        // source salesQty 3 and target 5 store 8.
                                                        decimal personSum = realPersonSum + targetRealPersonSum;
                                                        decimal retailAmt = sourceRetailAmt + targetRetailAmt;
                                                        decimal salesAmt = sourceSalesAmt + targetSalesAmt;
                                                        decimal salesQty = sourceSalesQty + targetSalesQty;
                                                        decimal payAmt = sourcePayAmt + targetPayAmt;
                                                        if (PreSalesHBLL.GetInstance().UpdateSalesInfoKD(sourceList_PreSave[0].id, remark, salesmanId1, salesmanCode1, salesmanName1, personSum, retailAmt, salesAmt, salesQty, payAmt))
                                                        {
                                                            if (sourceDList != null && sourceDList.Count > 0)
                                                            {
                                                                tran = new List<DBSQLCommand>();
                                                                // Each copied row gets a fresh id, the target header
                                                                // id and a line number after the target's count.
                                                                // Example: recordCount 4 and three source rows give
                                                                // lineNo 5, 6 and 7. All copies go in one
                                                                // SalesHelper transaction, and this method does not
                                                                // delete the source rows.
                                                                for (int i = 0; i < sourceDList.Count; i++)
                                                                {
                                                                    PreSalesDetailMaster model = sourceDList[i];
                                                                    model.id = Utils.GuidToStringID();
                                                                    model.salesId = sourceList_PreSave[0].id;
                                                                    model.lineNo = recordCount + (i + 1);
                                                                    tran.Add(PreSalesDetailBLL.GetInstance().Replace(model));
                                                                }
                                                                if (!SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(tran))
                                                                {
                                                                    DrasaRiaMessageBox.ShowMsg("并单插入目标桌台预售明细失败!");
                                                                    return false;
                                                                }
                                                            }
                                                            tran = new List<DBSQLCommand>();
                                                            // Unlike the free-table branch, the target table is
                                                            // set to NonFreeTable status with the summed person
                                                            // count, keeping its own pre-sale id and POS id.
                                                            tran.Add(StoreTabelBLL.GetInstance().UpdateTabelStatesPreSales(targetModel.id, (int)TableType.NonFreeTable, DataParse.GetInt(personSum), targetModel.PreSalesId, targetModel.POSId));
                                                            tran.Add(TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(targetModel.id, (int)TableType.NonFreeTable, targetModel.PreSalesId, DataParse.GetInt(personSum)));
                                                            if (!SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(tran))
                                                            {
                                                                DrasaRiaMessageBox.ShowMsg("并单更改目标桌台信息失败!");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                DrasaRiaMessageBox.ShowMsg("并单失败!");
                return false;
            }
            // Paths that stop early without a failed transaction also return true.
            return true;
        }
        /// <summary>
        /// Shows the selection marker on the first tile in tablePanel whose name label and id label
        /// both match, then stops. Markers on other tiles are left as they are, and no match
        /// changes nothing.
        /// </summary>
        private void SelectedImg(string tableName, string tableId)
        {
            for (int i = 0; i < tablePanel.Controls.Count; i++)
            {
                UCXxTable uc = (UCXxTable)tablePanel.Controls[i];
                if (uc.lblTableName.Text == tableName && uc.lblTableId.Text == tableId)
                {
                    uc.picSelectImg.Visible = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets _AccessType to Sever, then loads the customer for custCode through
        /// comCust.GetCustomerForCloud. The result goes into SelectedCustomer and, when TableParam
        /// exists, into TableParam.SelectedCustomer before the panel shows it. A null result is
        /// passed to the panel just as the clearing branches pass null.
        /// </summary>
        private void ShowCustInfo(string custCode)
        {
            string isMemOrCoupon = "";
            _AccessType = AccessType.Sever;
            SelectedCustomer = comCust.GetCustomerForCloud(custCode, "1", "", ref isMemOrCoupon, ref _accessType);
            if (TableParam != null)
            {
                TableParam.SelectedCustomer = SelectedCustomer;
            }
            UcCustomer.SetCustData(SelectedCustomer);
        }

        /// <summary>
        /// Rebuilds lstTableSales from the open-order headers of each NonFreeTable table in
        /// RightTableList, calling GetTableByTId once per table. A table whose call returns null is
        /// skipped, but a null preSaleshDto is still added, so the list can hold null entries. With
        /// a null or empty RightTableList the existing lstTableSales is kept, and an exception
        /// leaves whatever was collected up to that point.
        /// </summary>
        private void GetAllTableSalesList()
        {
            try
            {
                if (RightTableList != null && RightTableList.Count > 0)
                {
                    List<StoreTable> TableList = RightTableList.Where(p => p.status == (int)TableType.NonFreeTable).ToList();
                    lstTableSales = new List<TableSalesHMaster>();
                    for (int i = 0; i < TableList.Count; i++)
                    {
                        TableSalesHMaster model = new TableSalesHMaster();
                        APIStoreTable apiModel = GetTableByTId(TableList[i].id);
                        if (apiModel != null)
                        {
                            model = apiModel.preSaleshDto;
                            lstTableSales.Add(model);
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}

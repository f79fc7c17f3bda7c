/*
 * Saves the items in the table-detail grid onto pending (pre-sales) bills and then updates the
 * status of the tables they belong to. BtnBillSave takes one of two paths, chosen by
 * TableParam.isPBilling. The batch path writes the same grid lines onto the open pending bill of
 * each listed table. The single-table path merges the lines already saved on the table's bill
 * (lstTableSalesDetail) with the new grid lines. Both paths build TableSalesDetailMaster lines,
 * add their quantity, sales, retail and cost totals to the header, convert them to pending-bill
 * rows, and write header and lines in one transaction through SalesHelper, then set the table
 * status in a second transaction through SQLHelper. Timed items of type "S" are priced from
 * TimeProgrameList and TimeruleList, which must be set before the call.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.TLog;
using DrasaRia.ReportUI;
using DrasaRia.ResultModel;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TData;
using FrmHelper;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : BaseForm
    {
        #region **************** 提交订单信息，为桌台添加预售单 ****************

        /// <summary>
        /// Handles the bill-save action of this form. It reads the grid bound to dgvTableDetailInfo
        /// and the TableParam state set up before the call, and returns nothing. The outcome shows
        /// only through saved rows, message boxes, log entries and, in the empty-bill case,
        /// DialogResult.
        /// </summary>
        private void BtnBillSave()
        {
            // Everything, including the database calls and the pricing lookups, runs inside this
            // try. A thrown exception skips the rest of the work but leaves any transaction that
            // has already committed in place.
            try {
                // Batch billing skips SaveVerification. Only the single-table path is checked
                // before saving.
                if (!TableParam.isPBilling && !SaveVerification())
                    return;
                // Batch billing applies the same grid lines to every listed table that has an open
                // pending bill.
                if (TableParam.isPBilling)
                {
                    // When areaTableList is null or empty this block is skipped. The method then
                    // returns with no message and nothing saved, because the failure check on isok
                    // sits inside this block.
                    if(TableParam!=null&& TableParam.areaTableList!=null &&TableParam.areaTableList.Count>0)
                    {
                        // isok holds only the outcome of the last table handled. If no listed
                        // table has an id, a matching StoreTable and an open pending bill, isok
                        // stays false and the general failure message is shown.
                        bool isok = false;
                        // Declared outside the loop but replaced for each table, so it only ever
                        // holds the lines of the table being processed.
                        List<TableSalesDetailMaster> tableSalesDetails = null;
                        // Tables are handled one at a time in list order. Each one gets its own
                        // pair of transactions before the next entry is read.
                        foreach (AreaTableBillingP item in TableParam.areaTableList)
                        {
                            // Entries with a null or empty tableId are skipped without a message.
                            if(!string.IsNullOrEmpty(item.tableId))
                            {                             
                                // The id of each listed table is looked up first, to get the
                                // pending bill id and person count stored on the table row.
                                var _where = string.Format(" where a.id='{0}' ", item.tableId);
                                // If no row comes back for the id, this table is skipped and
                                // nothing is written for it.
                                List<StoreTable> _StoreTabels = StoreTabelBLL.GetInstance().GetList(_where, 10, 1);
                                if (_StoreTabels != null && _StoreTabels.Count > 0)
                                {
                                    // Only the first row is used. It supplies PreSalesId for the
                                    // bill lookup, and realPersonNum and POSId for the status
                                    // update at the end.
                                    var info = _StoreTabels[0];

                                    // Only a pending bill with Status 0 is updated. A table whose
                                    // bill is in any other state is passed over.
                                    _where = string.Format(" and Status = 0 and Id='{0}'", info.PreSalesId);
                                    // If no open bill matches, the table is skipped and isok keeps
                                    // whatever value the previous table left.
                                    List<PreSalesHMaster> _SalesH = PreSalesHBLL.GetInstance().GetList(_where, 10, 1);
                                    if (_SalesH != null && _SalesH.Count > 0)
                                    {
                                        // The loaded header supplies store, creator, sales number,
                                        // handover and sales type to every line built below. The
                                        // lines therefore follow the bill rather than the current
                                        // session.
                                        PreSalesHMaster PresaleH=_SalesH[0];                                        
                                        // These four totals start at zero for each table, and all
                                        // four are written onto that table's header after the line
                                        // loop.
                                        decimal SalesQty = 0;
                                        decimal SalesAmt = 0;
                                        decimal fullOrderTTLDiscAmt = 0;
                                        decimal costAmt = 0;

                                        List<DBSQLCommand> cmdList = null;
                                        // The detail list is rebuilt for each table, so line
                                        // numbers restart at 1 for every bill.
                                        tableSalesDetails = new List<TableSalesDetailMaster>();
                                        // If the grid is not bound to a List<SalesDetailMaster>,
                                        // the cast gives null and the loop runs zero times. The
                                        // header is then saved with every total at 0.
                                        List<SalesDetailMaster> detailList = this.dgvTableDetailInfo.DataSource as List<SalesDetailMaster>;
                                        for (int i = 0; detailList != null && i < detailList.Count; i++)
                                        {
                                            TableSalesDetailMaster tableSalesDetail = new TableSalesDetailMaster();
                                            // A new id is made for each line on each table, so the
                                            // same grid line becomes a separate detail row on
                                            // every bill it is applied to.
                                            tableSalesDetail.id = Utils.GuidToStringID();
                                            // Store fields come from the loaded header, and
                                            // storeCode takes the header's storeSysCode value.
                                            tableSalesDetail.storeId = PresaleH.storeId;
                                            tableSalesDetail.storeCode = PresaleH.storeSysCode;
                                            tableSalesDetail.itemId = detailList[i].ItemId;
                                            tableSalesDetail.itemCode = detailList[i].ItemCode;
                                            tableSalesDetail.itemName = detailList[i].ItemName;
                                            // This takes the first ten characters of the current
                                            // date-time string as the sales date. The string must
                                            // be at least ten characters long, or Substring
                                            // throws.
                                            tableSalesDetail.salesDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                                            tableSalesDetail.spuCode = detailList[i].spuCode;
                                            // Creator and creation time are copied from the
                                            // header. They are not taken from the logged-in staff
                                            // or the current clock.
                                            tableSalesDetail.createdBy = PresaleH.createdBy;
                                            tableSalesDetail.createdTime = PresaleH.createdTime;
                                            tableSalesDetail.itemType = detailList[i].ItemType;
                                            tableSalesDetail.salesNo = PresaleH.salesNo;
                                            tableSalesDetail.salesId = PresaleH.id;
                                            tableSalesDetail.handoverId = PresaleH.handoverId;
                                            tableSalesDetail.salesType = PresaleH.salesType;
                                            tableSalesDetail.storeName = PresaleH.storeName;
                                            tableSalesDetail.categoryId = detailList[i].CategoryId;
                                            tableSalesDetail.categoryCode = detailList[i].cateCode;
                                            tableSalesDetail.categoryName = detailList[i].CategoryName;
                                            tableSalesDetail.salespersonId = detailList[i].SalespersonId;
                                            tableSalesDetail.salespersonCode = detailList[i].SalespersonCode;
                                            tableSalesDetail.salespersonName = detailList[i].SalespersonName;
                                            tableSalesDetail.salesDeductRate = detailList[i].SalesDeductRate;
                                            tableSalesDetail.deductType = detailList[i].DeductType;
                                            tableSalesDetail.deductValue = detailList[i].DeductValue;
                                            // A null VIP flag is stored as an empty string, so the
                                            // saved field is never null.
                                            tableSalesDetail.isEnjoyVIPPrice = string.IsNullOrEmpty(detailList[i].IsEnjoyVIPPrice)?"": detailList[i].IsEnjoyVIPPrice;

                                            //序号
                                            if (tableSalesDetails != null && tableSalesDetails.Count > 0)
                                            {
                                                // Once the list holds a line, the next line number
                                                // is its count + 1, so numbering follows the list
                                                // rather than i. Only the very first line uses i +
                                                // 1, which is 1.
                                                tableSalesDetail.lineNo = tableSalesDetails.Count + 1;
                                            }
                                            else
                                            {
                                                // One line is added on every pass, so the count
                                                // before pass i equals i. Both branches therefore
                                                // give the same number: 1, 2, 3 for a three-line
                                                // grid.
                                                tableSalesDetail.lineNo = i + 1;
                                            }
                                            // The define1 to define3 slots and measureFlag are
                                            // copied unchanged from the grid line. define2 may be
                                            // overwritten below for a timed line.
                                            tableSalesDetail.define1 = detailList[i].Define1;
                                            tableSalesDetail.define2 = detailList[i].Define2;
                                            tableSalesDetail.define3 = detailList[i].Define3;
                                            tableSalesDetail.measureFlag = detailList[i].MeasureFlag;
                                            // Every discount field starts at zero. The only one
                                            // that can change afterwards is fullOrderTTLDiscAmt,
                                            // which is set from the retail gap after pricing.
                                            tableSalesDetail.singleTTLDiscAmt = 0.00M;////*******单项折总扣*********
                                            tableSalesDetail.singleDiscPrice = 0.00M;////*******单品折扣后金额或单品组台特价金额*********
                                            tableSalesDetail.singleDiscAmt = 0.00M;//////*******单品折扣额*********
                                            tableSalesDetail.discountAmt = 0.00M;////*********实退金额折扣额*************
                                            tableSalesDetail.discountAmount = 0.00M;//*********实退金额*****************
                                            tableSalesDetail.vIPDiscAmt = 0.00M;////**********会员折扣额**************
                                            tableSalesDetail.singleDiscAmt = 0.00M;////*****单品促销折扣额，单品折扣额，经过促销方案计算出的折扣额*******
                                            tableSalesDetail.groupDiscountAmt = 0.00M;////组合优惠金额*******
                                            tableSalesDetail.tdDiscountAmt = 0.00M;////********时段折扣额
                                            tableSalesDetail.tTLDiscAmt = 0.00M;////*********单项折总折扣额*************
                                            tableSalesDetail.fullOrderTTLDiscAmt = 0.00M;////*********整单折扣额*************
                                            // isFree is stored as given. The pricing below
                                            // compares it with the string "1" exactly, so any
                                            // other value, null included, is charged.
                                            tableSalesDetail.isFree = detailList[i].IsFree;
                                            // Quantity and all five VIP prices are carried over as
                                            // they are. Only the sales amount, and the prices of
                                            // timed lines, are worked out again below.
                                            tableSalesDetail.salesQty = detailList[i].SalesQty;
                                            tableSalesDetail.costPrice = detailList[i].CostPrice;
                                            tableSalesDetail.vipprice = detailList[i].VIPPrice;
                                            tableSalesDetail.vipprice2 = detailList[i].VIPPrice2;
                                            tableSalesDetail.vipprice3 = detailList[i].VIPPrice3;
                                            tableSalesDetail.vipprice4 = detailList[i].VIPPrice4;
                                            tableSalesDetail.vipprice5 = detailList[i].VIPPrice5;
                                            tableSalesDetail.IsNewItem = detailList[i].IsNewItem;
                                            tableSalesDetail.isLabelPrint = detailList[i].IsLabelPrint;
                                            tableSalesDetail.printKitSeting = detailList[i].PrintKitSeting;
                                            tableSalesDetail.printLabSeting = detailList[i].PrintLabSeting;
                                            // The test is an exact, case-sensitive string compare,
                                            // so only "S" takes the timed-item branch. Every other
                                            // type, null included, is priced from the grid.
                                            if (detailList[i].ItemType != "S")
                                            {
                                                if (detailList[i].IsFree == "1")
                                                {
                                                    // No rounding is needed here, because the amount is
                                                    // fixed at zero.
                                                    tableSalesDetail.salesAmt = 0.00M;
                                                }
                                                else
                                                {
                                                    // Each amount is rounded to two places before it is
                                                    // added to any total, and decimal.Round rounds
                                                    // halves to even, so 3 × 3.335 = 10.005 gives 10.00,
                                                    // not 10.01. A free line (IsFree "1") always carries
                                                    // an amount of 0 but keeps its real price.
                                                    tableSalesDetail.salesAmt = decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].SalesPrice), 2);
                                                }
                                                // Prices are copied from the grid even for free
                                                // lines, so a free line still shows its normal
                                                // price.
                                                tableSalesDetail.retailPrice = detailList[i].RetailPrice;
                                                tableSalesDetail.salesPrice = detailList[i].SalesPrice;
                                            }
                                            else
                                            {
                                                // A type "S" line is priced through the timed
                                                // programme matched by item id. The first match is
                                                // used.
                                                var TimePrograme = TimeProgrameList.Find(p => p.itemId == tableSalesDetail.itemId);

                                                // With no programme for the item, the line falls to
                                                // the else branch and is priced from the grid like
                                                // an ordinary item.
                                                if (TimePrograme != null)
                                                {

                                                    // The rule is looked up by the programme's ruleId.
                                                    // If none matches, Timerule is null and the next
                                                    // line throws, which ends the whole method in the
                                                    // catch. Tables saved before this one stay saved.
                                                    var Timerule = TimeruleList.Find(t => t.id == TimePrograme.ruleId);

                                                    // A timed service has a fixed price only when
                                                    // ruleType is "0" and isOpenLadder is "0". The
                                                    // amount is then qty × fixPrice, and both retail and
                                                    // sales price become fixPrice.
                                                    if (Timerule.ruleType == "0" && Timerule.isOpenLadder == "0")
                                                    {

                                                        // fixPrice goes through Convert.ToDecimal. A value
                                                        // that cannot be converted throws and ends the
                                                        // method in the catch.
                                                        var SalesPrice = Convert.ToDecimal(Timerule.fixPrice);
                                                        if (detailList[i].IsFree == "1")
                                                        {
                                                            tableSalesDetail.salesAmt = 0.00M;
                                                        }
                                                        else
                                                        {
                                                            // For example, qty 1.5 at a fixPrice of 20 gives
                                                            // 30.00. The grid's own SalesPrice is not used on
                                                            // this path.
                                                            tableSalesDetail.salesAmt = decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * SalesPrice), 2);
                                                        }

                                                        // Both saved prices become fixPrice. The retail
                                                        // total and the line's gap, worked out after the
                                                        // branch, still use the grid RetailPrice.
                                                        tableSalesDetail.retailPrice = SalesPrice;
                                                        tableSalesDetail.salesPrice = SalesPrice;
                                                    }
                                                    else
                                                    {
                                                        // For any other timed rule, price and amount are
                                                        // saved as 0 here. When isStartClock is 0, define2
                                                        // is stamped with the current local time in
                                                        // "yyyy-MM-dd HH:mm:ss" form.
                                                        tableSalesDetail.retailPrice = 0;
                                                        // With price and amount at 0, this line adds nothing
                                                        // to the sales total. Qty × grid RetailPrice still
                                                        // goes into the retail total and into the line's
                                                        // gap.
                                                        tableSalesDetail.salesPrice = 0;
                                                        tableSalesDetail.salesAmt = 0;
                                                        if (TimePrograme.isStartClock == 0)
                                                        {
                                                            // The stamp comes from DateTime.Now, the machine
                                                            // clock, while the line's salesDate comes from
                                                            // SysConfig.CurrentDateTimeString. When isStartClock
                                                            // is not 0, define2 keeps the grid's Define2 value
                                                            // copied above.
                                                            tableSalesDetail.define2 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // define5 is read from the newly created line here,
                                                    // before the dynamic attributes fill it further
                                                    // down. Both branches then price the line the same
                                                    // way: 0 when free, otherwise qty × grid SalesPrice
                                                    // rounded to two places.
                                                    if (tableSalesDetail.define5 == "0")
                                                    {
                                                        if (detailList[i].IsFree == "1")
                                                        {
                                                            tableSalesDetail.salesAmt = 0.00M;
                                                        }
                                                        else
                                                        {
                                                            tableSalesDetail.salesAmt = decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].SalesPrice), 2);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (detailList[i].IsFree == "1")
                                                        {
                                                            tableSalesDetail.salesAmt = 0.00M;
                                                        }
                                                        else
                                                        {
                                                            tableSalesDetail.salesAmt = decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].SalesPrice), 2);
                                                        }
                                                    }
                                                    // These two copies run whichever define5 branch was
                                                    // taken.
                                                    tableSalesDetail.retailPrice = detailList[i].RetailPrice;
                                                    tableSalesDetail.salesPrice = detailList[i].SalesPrice;
                                                }


                                            }
                                            // Totals add the line as built. A free line adds its
                                            // quantity but 0 to the sales total.
                                            SalesQty += DataParse.GetDecimal(tableSalesDetail.salesQty);
                                            SalesAmt += DataParse.GetDecimal(tableSalesDetail.salesAmt);
                                            // Retail total uses qty × RetailPrice, rounded per
                                            // line like the sales amount. The header stores it as
                                            // retailAmt.
                                            fullOrderTTLDiscAmt += decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].RetailPrice), 2);
                                            // Cost is qty × grid CostPrice, rounded per line, and
                                            // free lines still add their full cost.
                                            costAmt += decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].CostPrice), 2);

                                            // Each line gets its own gap between qty × retail and
                                            // its sales amount. For example, a first line of 2 × 10
                                            // retail sold at 8 gives 20 − 16 = 4; a second line of
                                            // 1 × 5 at 5 gives 0. A line gets a value only when the
                                            // gap is positive; otherwise it keeps the 0 set above.
                                            decimal lineDiscAmt = decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].RetailPrice), 2) - DataParse.GetDecimal(tableSalesDetail.salesAmt);
                                            // The gap is kept only when it is positive. A line
                                            // sold above retail keeps 0 rather than a negative
                                            // value.
                                            if (lineDiscAmt > 0)
                                                tableSalesDetail.fullOrderTTLDiscAmt = lineDiscAmt;
                                            // CommonSales.GetSalesDynamicAttr turns the dynamic
                                            // attributes into a string, which is saved in define5.
                                            // A line without attributes leaves define5 as the new
                                            // object holds it.
                                            if (detailList[i].DynamicAttrList != null && detailList[i].DynamicAttrList.Count > 0)
                                            {
                                                var define5 = CommonSales.GetSalesDynamicAttr(detailList[i]);
                                                tableSalesDetail.define5 = define5;
                                            }
                                            // Lines are added in grid order, which is also the
                                            // order of their line numbers.
                                            tableSalesDetails.Add(tableSalesDetail);

                                        }

                                        // The header totals are replaced by the sums of these grid
                                        // lines. payAmt is set equal to salesAmt, so no header
                                        // discount is carried here.
                                        PresaleH.salesQty = SalesQty;
                                        PresaleH.retailAmt = fullOrderTTLDiscAmt;
                                        PresaleH.salesAmt = SalesAmt;
                                        PresaleH.payAmt = SalesAmt;
                                        PresaleH.costAmt = costAmt;

                                        // A temporary header holding only the line list is built
                                        // so that PreSalesDetailBLL.ConvertDataToTabel can turn
                                        // the lines into pending-bill detail rows. No other field
                                        // is set on it.
                                        TableSalesHMaster tableSalesHMaster = new TableSalesHMaster();
                                        tableSalesHMaster.posPreSalesdetailList = tableSalesDetails;
                                        List<PreSalesDetailMaster> list = PreSalesDetailBLL.GetInstance().ConvertDataToTabel(tableSalesHMaster);
                                        // The converted rows replace the header's line list, and
                                        // both the salesperson fill-in and the Replace loop below
                                        // read them from there.
                                        PresaleH.posPreSalesdetailList = list;
                                        // The salesperson fill-in below runs only when the
                                        // conversion produced at least one row.
                                        if (PresaleH != null && PresaleH.posPreSalesdetailList != null && PresaleH.posPreSalesdetailList.Count > 0)
                                        {
                                            // Lines without their own salesperson take salesman 1
                                            // from the header. Lines that already name one keep
                                            // it.
                                            if (!string.IsNullOrEmpty(PresaleH.salesmanId1))
                                                foreach (PreSalesDetailMaster sellDetail in PresaleH.posPreSalesdetailList)
                                                {
                                                    if (string.IsNullOrEmpty(sellDetail.salespersonId))
                                                    {
                                                        // Unlike the single-table path, salesDeductRate is
                                                        // not copied here, so a filled-in line keeps the
                                                        // rate taken from the grid.
                                                        sellDetail.salespersonId = PresaleH.salesmanId1;
                                                        sellDetail.salespersonCode = PresaleH.salesmanCode1;
                                                        sellDetail.salespersonName = PresaleH.salesmanName1;
                                                    }
                                                }
                                        }

                                        // The header Update and every detail Replace go into one
                                        // transaction, so either all of them are saved or none
                                        // are.
                                        cmdList = new List<DBSQLCommand>();

                                        // The header update is the first command in the
                                        // transaction, and one Replace per converted line follows
                                        // it in line order.
                                        cmdList.Add(PreSalesHBLL.GetInstance().Update(PresaleH));

                                        foreach (PreSalesDetailMaster sellDetail in PresaleH.posPreSalesdetailList)
                                        {

                                            cmdList.Add(PreSalesDetailBLL.GetInstance().Replace(sellDetail));
                                        }

                                        string mesConnect;
                                        Utils.GetDefaultSalesConnect(out mesConnect);
                                        // The transaction result goes into isok, which the check
                                        // after the loop reads.
                                        isok = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmdList);
                                        if (!isok)
                                        {
                                            // The batch ends at this message, and the general
                                            // failure message below is not shown.
                                            DrasaRiaMessageBox.ShowMsg("批量开单插入预售明细失败!");
                                            // The first failing table ends the whole batch. Tables
                                            // handled before it stay saved.
                                            return;
                                        }

                                        // The table is marked with status 2 only after its bill
                                        // has been saved. This runs as a second transaction on a
                                        // different helper, keeping realPersonNum, the pending
                                        // bill id and the POS id.
                                        cmdList = new List<DBSQLCommand>();
                                        // The table row gets status 2 together with the person
                                        // count, read through DataParse.GetInt, and the pending
                                        // bill id and POS id read from the table row at the start.
                                        cmdList.Add(StoreTabelBLL.GetInstance().UpdateTabelStatesPreSales(info.id, 2, DataParse.GetInt(info.realPersonNum), info.PreSalesId,info.POSId));
                                        // The extension table gets the same status, bill id and
                                        // person count, so both updates sit in one transaction.
                                        cmdList.Add(TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(info.id, 2, info.PreSalesId, DataParse.GetInt(info.realPersonNum)));
                                        // This result overwrites isok, so for a table that gets
                                        // this far, it is this status update that the check after
                                        // the loop sees.
                                        isok = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmdList);
                                        if (!isok)
                                        {
                                            // As with a bill failure, the batch ends here without
                                            // the general failure message.
                                            DrasaRiaMessageBox.ShowMsg("批量开单更新桌台状态失败!");
                                            // Returning here leaves this table's bill saved with
                                            // its old table status. Earlier tables keep both of
                                            // their updates.
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        // Reached after every listed table has been tried. When isok is true, the
                        // method ends with no success message and no dialog result.
                        if (!isok)
                        {
                            DrasaRiaMessageBox.ShowMsg("批量开单失败!");
                            return;
                        }
                    }
                    
                }
                else
                {
                    // The single-table path needs the pending bill loaded for the table. Without
                    // it, nothing is saved and the dialog result is No.
                    if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                    {
                        #region **************** 组织数据 ****************
                        // The header keeps the id of the existing pending bill, so the Update
                        // below overwrites that bill rather than creating one.
                        TableSalesHMaster tableSalesHMaster = new TableSalesHMaster();
                        // The header id comes from the loaded bill, and every line built below
                        // uses it as salesId.
                        tableSalesHMaster.id = TableParam.apiStoreTable.preSaleshDto.id;
                        // storeCode and storeId both take this.StoreId.
                        tableSalesHMaster.storeCode = this.StoreId;
                        tableSalesHMaster.storeId = this.StoreId;
                        // Store name and system code come from the global store settings.
                        // storeSysCode is assigned again further down with the same source.
                        tableSalesHMaster.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                        tableSalesHMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                        // Area and table identity are taken from TableParam as the caller set it
                        // up.
                        tableSalesHMaster.areaId = TableParam.AreaId;
                        tableSalesHMaster.areaCode = TableParam.AreaCode;
                        tableSalesHMaster.areaName = TableParam.AreaName;
                        tableSalesHMaster.tableId = TableParam.TableId;
                        tableSalesHMaster.tableCode = TableParam.TableCode;
                        tableSalesHMaster.tableName = TableParam.TableName;
                        // This person count is replaced further down by the table's own count.
                        tableSalesHMaster.personNum = TableParam.PersonNum;
                        tableSalesHMaster.preAmt = TableParam.PreAmt;
                        // salesType is set to "S" here and again below.
                        tableSalesHMaster.salesType = "S";
                        // salesTime and createdTime both come from
                        // SysConfig.CurrentDateTimeString, read separately.
                        tableSalesHMaster.salesTime = SysConfig.CurrentDateTimeString;
                        // Customer fields are filled only when a customer is selected and the
                        // loaded bill already has a customer code. Otherwise they are saved as
                        // empty strings.
                        if (TableParam != null && TableParam.SelectedCustomer != null && !string.IsNullOrEmpty(TableParam.apiStoreTable.preSaleshDto.custCode))
                        {
                            // The customer values come from SelectedCustomer, not from the loaded
                            // bill. custPhone takes custMobile and custAddr takes addr.
                            tableSalesHMaster.custId = TableParam.SelectedCustomer.id;
                            tableSalesHMaster.custCode = TableParam.SelectedCustomer.custCode;
                            tableSalesHMaster.custName = TableParam.SelectedCustomer.custName;
                            tableSalesHMaster.custPhone = TableParam.SelectedCustomer.custMobile;
                            tableSalesHMaster.custAddr = TableParam.SelectedCustomer.addr;
                        }
                        else
                        {
                            tableSalesHMaster.custId = string.Empty;
                            tableSalesHMaster.custCode = string.Empty;
                            tableSalesHMaster.custName = string.Empty;
                            tableSalesHMaster.custPhone = string.Empty;
                            tableSalesHMaster.custAddr = string.Empty;
                        }

                        // The salesman check reads TableParam.salesmanId1, but the values are
                        // copied from the loaded pending bill. With no match, the salesman fields
                        // are empty and the rate is 0.
                        if (TableParam != null && !string.IsNullOrEmpty(TableParam.salesmanId1) && !string.IsNullOrEmpty(TableParam.apiStoreTable.preSaleshDto.salesmanName1))
                        {
                            tableSalesHMaster.salesmanId1 = TableParam.apiStoreTable.preSaleshDto.salesmanId1;
                            tableSalesHMaster.salesmanCode1 = TableParam.apiStoreTable.preSaleshDto.salesmanCode1;
                            tableSalesHMaster.salesmanName1 = TableParam.apiStoreTable.preSaleshDto.salesmanName1;
                            tableSalesHMaster.salesDeductRate = TableParam.apiStoreTable.preSaleshDto.salesDeductRate;
                        }
                        else
                        {
                            tableSalesHMaster.salesmanId1 = string.Empty;
                            tableSalesHMaster.salesmanCode1 = string.Empty;
                            tableSalesHMaster.salesmanName1 = string.Empty;
                            // With no salesman, the rate is 0. The later fill-in for lines without
                            // a salesperson is then skipped, because it checks salesmanId1 on this
                            // header.
                            tableSalesHMaster.salesDeductRate = 0.00m;
                        }
                        // The cashier is the logged-in staff member from SysConfig, while
                        // createdBy takes this.StaffId.
                        tableSalesHMaster.cashierId = SysConfig.GetInstance().G_LoginStaff.Id;
                        tableSalesHMaster.cashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                        tableSalesHMaster.cashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                        tableSalesHMaster.createdBy = this.StaffId;
                        tableSalesHMaster.createdTime = SysConfig.CurrentDateTimeString;
                        // The remark of the loaded bill is kept as it was.
                        tableSalesHMaster.remark = TableParam.apiStoreTable.preSaleshDto.remark;

                        // The handover id comes from the current SysConfig handover, and each line
                        // copies it from this header.
                        tableSalesHMaster.handoverId = SysConfig.GetInstance().HandoverHId;
                        tableSalesHMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                        // posId is this form's POSId.
                        tableSalesHMaster.posId = this.POSId;
                        // The header date comes from Utils.CurrentDateToString, while each line
                        // takes the first ten characters of SysConfig.CurrentDateTimeString.
                        tableSalesHMaster.salesDate = Utils.CurrentDateToString;
                        tableSalesHMaster.salesType = "S";
                        // salesType is set again to the same "S" and paired with its display name.
                        tableSalesHMaster.salesTypeName = "销售单据";
                        // personNum is set a second time here, so the table's person count wins
                        // over TableParam.PersonNum.
                        tableSalesHMaster.personNum = DataParse.GetDecimal(TableParam.apiStoreTable.personNum);

                        // Status "0" matches the Status = 0 filter used by the batch path, so the
                        // saved bill stays open for a later batch save.
                        tableSalesHMaster.status = "0";
                        // These totals cover the existing lines and the grid lines, each added
                        // once as its loop runs.
                        List<TableSalesDetailMaster> tableSalesDetails = new List<TableSalesDetailMaster>();
                        decimal sumItemCount = 0;
                        decimal sumItemAmount = 0;
                        decimal retailAmt = 0;
                        decimal costAmt = 0;
                        // Lines already on the pending bill come first and keep their ids, so the
                        // Replace calls overwrite them. New grid lines follow them.
                        List<TableSalesDetailMaster> detailList1 = this.lstTableSalesDetail;

                        // If lstTableSalesDetail is null the loop is skipped and only grid lines
                        // are saved.
                        for (int i = 0; detailList1 != null && i < detailList1.Count; i++)
                        {
                            TableSalesDetailMaster tableSalesDetail = new TableSalesDetailMaster();
                            tableSalesDetail.id = detailList1[i].id;
                            // Store, creator, handover and sales fields come from the header being
                            // built. Existing lines are therefore stamped again with the current
                            // session's creator and time.
                            tableSalesDetail.storeId = tableSalesHMaster.storeId;
                            tableSalesDetail.storeCode = tableSalesHMaster.storeCode;
                            tableSalesDetail.itemId = detailList1[i].itemId;
                            tableSalesDetail.itemCode = detailList1[i].itemCode;
                            tableSalesDetail.itemName = detailList1[i].itemName;
                            tableSalesDetail.categoryId = detailList1[i].categoryId;
                            tableSalesDetail.categoryCode =detailList1[i].categoryCode;
                            tableSalesDetail.categoryName =detailList1[i].categoryName;
                            // Existing lines also get today's sales date, not the date they were
                            // first saved.
                            tableSalesDetail.salesDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                            tableSalesDetail.spuCode = detailList1[i].spuCode;
                            tableSalesDetail.itemType = detailList1[i].itemType;
                            tableSalesDetail.createdBy = tableSalesHMaster.createdBy;
                            tableSalesDetail.createdTime = tableSalesHMaster.createdTime;
                            tableSalesDetail.salesNo = tableSalesHMaster.salesNo;
                            tableSalesDetail.salesId = tableSalesHMaster.id;
                            tableSalesDetail.handoverId = tableSalesHMaster.handoverId;
                            tableSalesDetail.salesType = tableSalesHMaster.salesType;
                            tableSalesDetail.storeName = tableSalesHMaster.storeName;
                            tableSalesDetail.salespersonId = detailList1[i].salespersonId;
                            tableSalesDetail.salespersonCode = detailList1[i].salespersonCode;
                            tableSalesDetail.salespersonName = detailList1[i].salespersonName;
                            tableSalesDetail.salesDeductRate = detailList1[i].salesDeductRate;
                            tableSalesDetail.deductType = detailList1[i].deductType;
                            tableSalesDetail.deductValue = detailList1[i].deductValue;
                            tableSalesDetail.define1 = detailList1[i].define1;
                            tableSalesDetail.define2 = detailList1[i].define2;
                            tableSalesDetail.define3 = detailList1[i].define3;
                            tableSalesDetail.measureFlag = detailList1[i].measureFlag;
                            // isEnjoyVIPPrice is copied as stored, without the empty-string
                            // substitution used for grid lines, so a null stays null.
                            tableSalesDetail.isEnjoyVIPPrice = detailList1[i].isEnjoyVIPPrice;

                            //序号
                            tableSalesDetail.lineNo = i + 1;
                            tableSalesDetail.isFree = detailList1[i].isFree;
                            tableSalesDetail.salesQty = detailList1[i].salesQty;
                            // Each branch below copies the stored retail and sales prices. The
                            // amounts they work out are replaced right after the branch.
                            if (detailList1[i].itemType != "S")
                            {
                                   tableSalesDetail.salesAmt = decimal.Round(DataParse.GetDecimal(detailList1[i].salesQty* detailList1[i].salesPrice), 2);

                                tableSalesDetail.retailPrice = detailList1[i].retailPrice;
                                tableSalesDetail.salesPrice = detailList1[i].salesPrice;


                            }
                            else
                            {
                                // For existing lines, finding a programme only decides between
                                // copying the stored amount and the define5 check. The rule itself
                                // is not looked up.
                                var TimePrograme = TimeProgrameList.Find(p => p.itemId == tableSalesDetail.itemId);

                                if (TimePrograme != null)
                                {
                                        tableSalesDetail.retailPrice = detailList1[i].retailPrice;
                                        tableSalesDetail.salesPrice = detailList1[i].salesPrice;
                                        tableSalesDetail.salesAmt = detailList1[i].salesAmt;                                    
                                }
                                else
                                {
                                    // define5 is read from the new line object, and this loop
                                    // never sets it.
                                    if (tableSalesDetail.define5 == "0")
                                    {
                                            tableSalesDetail.salesAmt = decimal.Round(DataParse.GetDecimal(detailList1[i].salesQty* detailList1[i].salesPrice), 2);
                                    }
                                    else
                                    {
                                            tableSalesDetail.salesAmt = detailList1[i].salesAmt; 
                                    }
                                    tableSalesDetail.retailPrice = detailList1[i].retailPrice;
                                    tableSalesDetail.salesPrice = detailList1[i].salesPrice;
                                }
                            }
                            // This sets salesAmt to the stored amount on every path, so an
                            // existing line is saved with the amount it already had, free or not.
                            tableSalesDetail.salesAmt = detailList1[i].salesAmt;                           
                            // Cost price and the VIP prices are copied from the stored line.
                            tableSalesDetail.costPrice = detailList1[i].costPrice;
                            tableSalesDetail.vipprice = detailList1[i].vipprice;
                            tableSalesDetail.vipprice2 = detailList1[i].vipprice2;
                            tableSalesDetail.vipprice3 = detailList1[i].vipprice3;
                            tableSalesDetail.vipprice4 = detailList1[i].vipprice4;
                            tableSalesDetail.vipprice5 = detailList1[i].vipprice5;
                            tableSalesDetail.isLabelPrint = detailList1[i].isLabelPrint;
                            tableSalesDetail.printKitSeting = detailList1[i].printKitSeting;
                            tableSalesDetail.printLabSeting = detailList1[i].printLabSeting;

                            // All discount fields on existing lines are reset to zero, so any
                            // discount they held is replaced. fullOrderTTLDiscAmt may be set again
                            // from the retail gap below.
                            tableSalesDetail.singleTTLDiscAmt = 0.00M;////*******单项折总扣*********
                            tableSalesDetail.fullOrderTTLDiscAmt = 0.00M;/////整单折总扣额*************
                            tableSalesDetail.singleDiscPrice = 0.00M;////*******单品折扣后金额或单品组台特价金额*********
                            tableSalesDetail.singleDiscAmt = 0.00M;//////*******单品折扣额*********
                            tableSalesDetail.discountAmt = 0.00M;////*********实退金额折扣额*************
                            tableSalesDetail.discountAmount = 0.00M;//*********实退金额*****************
                            tableSalesDetail.vIPDiscAmt = 0.00M;////**********会员折扣额**************
                            tableSalesDetail.singleDiscAmt = 0.00M;////*****单品促销折扣额，单品折扣额，经过促销方案计算出的折扣额*******
                            tableSalesDetail.groupDiscountAmt = 0.00M;////组合优惠金额*******
                            tableSalesDetail.tdDiscountAmt = 0.00M;////********时段折扣额
                            tableSalesDetail.tTLDiscAmt = 0.00M;////*********单项折总折扣额*************


                            // Totals for existing lines add the stored amount and qty × retail
                            // and cost price, rounded per line as for the grid lines below.
                            sumItemCount += DataParse.GetDecimal(detailList1[i].salesQty);
                            // The sales total takes the stored amount, the same value just given
                            // to the line.
                            sumItemAmount += DataParse.GetDecimal(detailList1[i].salesAmt);
                            retailAmt += decimal.Round(DataParse.GetDecimal(detailList1[i].salesQty * detailList1[i].retailPrice), 2);
                            costAmt += decimal.Round(DataParse.GetDecimal(detailList1[i].salesQty * detailList1[i].costPrice), 2);
                            // For example, a stored line of 3 × 12 retail with a stored amount of
                            // 30 gives 36 − 30 = 6.
                            decimal lineDiscAmt = decimal.Round(DataParse.GetDecimal(detailList1[i].salesQty * detailList1[i].retailPrice), 2) - DataParse.GetDecimal(tableSalesDetail.salesAmt);
                            if (lineDiscAmt > 0)
                                tableSalesDetail.fullOrderTTLDiscAmt = lineDiscAmt;

                            // Existing lines are added first, so the grid lines that follow are
                            // numbered from their count + 1.
                            tableSalesDetails.Add(tableSalesDetail);
                        }


                        // These are the lines newly entered in the grid. They are priced and
                        // totalled the same way as the batch path above.
                        List<SalesDetailMaster> detailList = this.dgvTableDetailInfo.DataSource as List<SalesDetailMaster>;
                        // If the grid is not bound to a List<SalesDetailMaster>, only the existing
                        // lines are saved.
                        for (int i = 0; detailList != null && i < detailList.Count; i++)
                        {
                            TableSalesDetailMaster tableSalesDetail = new TableSalesDetailMaster();
                            // Grid lines keep the id of the grid row, unlike the batch path, which
                            // makes a new id for each line.
                            tableSalesDetail.id = detailList[i].id;
                            tableSalesDetail.storeId = tableSalesHMaster.storeId;
                            tableSalesDetail.storeCode = tableSalesHMaster.storeCode;
                            tableSalesDetail.itemId = detailList[i].ItemId;
                            tableSalesDetail.itemCode = detailList[i].ItemCode;
                            tableSalesDetail.itemName = detailList[i].ItemName;
                            tableSalesDetail.categoryId = detailList[i].CategoryId;
                            tableSalesDetail.categoryCode = detailList[i].cateCode;
                            tableSalesDetail.categoryName = detailList[i].CategoryName;
                            // The sales date is cut to ten characters in the same way as for the
                            // existing lines.
                            tableSalesDetail.salesDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                            tableSalesDetail.spuCode = detailList[i].spuCode;
                            tableSalesDetail.createdBy = tableSalesHMaster.createdBy;
                            tableSalesDetail.createdTime = tableSalesHMaster.createdTime;
                            tableSalesDetail.itemType = detailList[i].ItemType;
                            tableSalesDetail.salesNo = tableSalesHMaster.salesNo;
                            tableSalesDetail.salesId = tableSalesHMaster.id;
                            tableSalesDetail.handoverId = tableSalesHMaster.handoverId;
                            tableSalesDetail.salesType = tableSalesHMaster.salesType;
                            tableSalesDetail.storeName = tableSalesHMaster.storeName;
                            tableSalesDetail.salespersonId = detailList[i].SalespersonId;
                            tableSalesDetail.salespersonCode = detailList[i].SalespersonCode;
                            tableSalesDetail.salespersonName = detailList[i].SalespersonName;
                            tableSalesDetail.salesDeductRate = detailList[i].SalesDeductRate;
                            tableSalesDetail.deductType = detailList[i].DeductType;
                            tableSalesDetail.deductValue = detailList[i].DeductValue;
                            // A null or empty VIP flag becomes "".
                            tableSalesDetail.isEnjoyVIPPrice = string.IsNullOrEmpty(detailList[i].IsEnjoyVIPPrice) ? "" : detailList[i].IsEnjoyVIPPrice;

                            //序号
                            if (tableSalesDetails != null && tableSalesDetails.Count > 0)
                            {
                                // For example, with 3 existing lines, the grid lines are numbered
                                // 4, 5 and so on.
                                tableSalesDetail.lineNo = tableSalesDetails.Count + 1;
                            }
                            else
                            {
                                // This branch runs only when there are no existing lines and this
                                // is the first grid line, which gives 1.
                                tableSalesDetail.lineNo = i + 1;
                            }
                            // define5 is not copied from the grid. It is set only from the dynamic
                            // attributes below.
                            tableSalesDetail.define1 = detailList[i].Define1;
                            tableSalesDetail.define2 = detailList[i].Define2;
                            tableSalesDetail.define3 = detailList[i].Define3;
                            tableSalesDetail.measureFlag = detailList[i].MeasureFlag;




                            // Grid lines start with every discount at zero, as in the batch path.
                            tableSalesDetail.singleTTLDiscAmt = 0.00M;////*******单项折总扣*********
                            tableSalesDetail.singleDiscPrice = 0.00M;////*******单品折扣后金额或单品组台特价金额*********
                            tableSalesDetail.singleDiscAmt = 0.00M;//////*******单品折扣额*********
                            tableSalesDetail.discountAmt = 0.00M;////*********实退金额折扣额*************
                            tableSalesDetail.discountAmount = 0.00M;//*********实退金额*****************
                            tableSalesDetail.vIPDiscAmt = 0.00M;////**********会员折扣额**************
                            tableSalesDetail.singleDiscAmt = 0.00M;////*****单品促销折扣额，单品折扣额，经过促销方案计算出的折扣额*******
                            tableSalesDetail.groupDiscountAmt = 0.00M;////组合优惠金额*******
                            tableSalesDetail.tdDiscountAmt = 0.00M;////********时段折扣额
                            tableSalesDetail.tTLDiscAmt = 0.00M;////*********单项折总折扣额*************
                            tableSalesDetail.fullOrderTTLDiscAmt = 0.00M;////*********整单折扣额*************


                            // IsNewItem is copied for grid lines only. The existing-line loop
                            // above does not set it.
                            tableSalesDetail.isFree = detailList[i].IsFree;
                            tableSalesDetail.salesQty = detailList[i].SalesQty;
                            tableSalesDetail.costPrice = detailList[i].CostPrice;
                            tableSalesDetail.vipprice = detailList[i].VIPPrice;
                            tableSalesDetail.vipprice2 = detailList[i].VIPPrice2;
                            tableSalesDetail.vipprice3 = detailList[i].VIPPrice3;
                            tableSalesDetail.vipprice4 = detailList[i].VIPPrice4;
                            tableSalesDetail.vipprice5 = detailList[i].VIPPrice5;
                            tableSalesDetail.IsNewItem = detailList[i].IsNewItem;
                            tableSalesDetail.isLabelPrint = detailList[i].IsLabelPrint;
                            tableSalesDetail.printKitSeting = detailList[i].PrintKitSeting;
                            tableSalesDetail.printLabSeting = detailList[i].PrintLabSeting;
                            // As above, only an exact "S" is treated as a timed item.
                            if (detailList[i].ItemType != "S")
                            {
                                if (detailList[i].IsFree == "1")
                                {
                                    tableSalesDetail.salesAmt = 0.00M;
                                }
                                else
                                {
                                    // Rounding is half to even, so for example 3 × 1.115 = 3.345
                                    // is saved as 3.34.
                                    tableSalesDetail.salesAmt = decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].SalesPrice), 2);
                                }

                                tableSalesDetail.retailPrice = detailList[i].RetailPrice;
                                tableSalesDetail.salesPrice = detailList[i].SalesPrice;


                            }
                            else
                            {
                                var TimePrograme = TimeProgrameList.Find(p => p.itemId == tableSalesDetail.itemId);

                                if (TimePrograme != null)
                                {
                                    // Same fixed-price rule as the batch path: ruleType "0" and
                                    // isOpenLadder "0" use fixPrice. Any other rule saves price 0
                                    // and may stamp the start time into define2.
                                    var Timerule = TimeruleList.Find(t => t.id == TimePrograme.ruleId);

                                    // If no rule matches, Timerule is null here and the next line
                                    // throws into the catch at the end. On this path nothing has
                                    // been saved by then.
                                    if (Timerule.ruleType == "0" && Timerule.isOpenLadder == "0")
                                    {

                                        var SalesPrice = Convert.ToDecimal(Timerule.fixPrice);
                                        if (detailList[i].IsFree == "1")
                                        {
                                            tableSalesDetail.salesAmt = 0.00M;
                                        }
                                        else
                                        {
                                            // Free timed lines still get fixPrice as their prices
                                            // but an amount of 0.
                                            tableSalesDetail.salesAmt = decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * SalesPrice), 2);
                                        }

                                        tableSalesDetail.retailPrice = SalesPrice;
                                        tableSalesDetail.salesPrice = SalesPrice;
                                    }
                                    else
                                    {
                                        tableSalesDetail.retailPrice = 0;
                                        tableSalesDetail.salesPrice = 0;
                                        tableSalesDetail.salesAmt = 0;
                                        // The start time is stamped into define2 only when
                                        // isStartClock is 0. Otherwise the grid's Define2 stays.
                                        if(TimePrograme.isStartClock==0)
                                        {
                                            tableSalesDetail.define2 =DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                    }
                                }
                                else
                                {
                                    // As in the batch path, define5 has not been filled yet at
                                    // this point, and both branches give the same amount.
                                    if (tableSalesDetail.define5 == "0")
                                    {
                                        if (detailList[i].IsFree == "1")
                                        {
                                            tableSalesDetail.salesAmt = 0.00M;
                                        }
                                        else
                                        {
                                            tableSalesDetail.salesAmt = decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].SalesPrice), 2);
                                        }
                                    }
                                    else
                                    {
                                        if (detailList[i].IsFree == "1")
                                        {
                                            tableSalesDetail.salesAmt = 0.00M;
                                        }
                                        else
                                        {
                                            tableSalesDetail.salesAmt = decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].SalesPrice), 2);
                                        }
                                    }
                                    // Prices are taken from the grid on both define5 branches.
                                    tableSalesDetail.retailPrice = detailList[i].RetailPrice;
                                    tableSalesDetail.salesPrice = detailList[i].SalesPrice;
                                }
                            }
                            // Quantity and amount are added as built, so free lines count in
                            // quantity but add 0.
                            sumItemCount += DataParse.GetDecimal(tableSalesDetail.salesQty);
                            sumItemAmount += DataParse.GetDecimal(tableSalesDetail.salesAmt);
                            // retailAmt adds qty × retail, as for the existing lines above. The
                            // discount gap below is this line's own.
                            retailAmt += decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].RetailPrice), 2);
                            // Cost uses the grid CostPrice for every line, free or not.
                            costAmt += decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].CostPrice), 2);

                            decimal lineDiscAmt = decimal.Round(DataParse.GetDecimal(detailList[i].SalesQty * detailList[i].RetailPrice), 2) - DataParse.GetDecimal(tableSalesDetail.salesAmt);
                            if (lineDiscAmt > 0)
                                tableSalesDetail.fullOrderTTLDiscAmt = lineDiscAmt;

                            // Dynamic attributes are written into define5 only after pricing and
                            // totals are done.
                            if (detailList[i].DynamicAttrList != null && detailList[i].DynamicAttrList.Count > 0)
                            {
                                string dynamicAttrStr = CommonSales.GetSalesDynamicAttr(detailList[i]);
                                tableSalesDetail.define5 = dynamicAttrStr;
                            }
                            // Grid lines are appended after the existing lines, in grid order.
                            tableSalesDetails.Add(tableSalesDetail);
                        }

                        // The header totals cover existing and new lines together. payAmt equals
                        // salesAmt.
                        tableSalesHMaster.salesQty = sumItemCount;
                        // retailAmt and costAmt each sum their per-line rounded values over both
                        // loops.
                        tableSalesHMaster.retailAmt = retailAmt;
                        tableSalesHMaster.salesAmt = sumItemAmount;
                        tableSalesHMaster.payAmt = sumItemAmount;
                        tableSalesHMaster.costAmt = costAmt;
                        // The header now holds the combined list, which the delegate below
                        // converts.
                        tableSalesHMaster.posPreSalesdetailList = tableSalesDetails;

                        // The fill-in runs only when there is at least one line.
                        if (tableSalesHMaster != null && tableSalesHMaster.posPreSalesdetailList != null && tableSalesHMaster.posPreSalesdetailList.Count > 0)
                        {
                            // This is gated on the salesman of the header being built, but the
                            // filled-in values are read from tableSalesH.
                            if (!string.IsNullOrEmpty(tableSalesHMaster.salesmanId1))
                                foreach (TableSalesDetailMaster sellDetail in tableSalesHMaster.posPreSalesdetailList)
                                {
                                    if (string.IsNullOrEmpty(sellDetail.salespersonId))
                                    {
                                        sellDetail.salespersonId = tableSalesH.salesmanId1;
                                        sellDetail.salespersonCode = tableSalesH.salesmanCode1;
                                        sellDetail.salespersonName = tableSalesH.salesmanName1;
                                        // The deduct rate is filled in here too, which the batch
                                        // path does not do.
                                        sellDetail.salesDeductRate = tableSalesH.salesDeductRate;
                                    }
                                }
                        }


                        #endregion
                        // rm is created here so that the delegate can record the transaction
                        // result in it.
                        ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                        // The save runs inside the waiting form, and rm.IsSuccess records only the
                        // outcome of the bill transaction.
                        FrmWaiting mes = new FrmWaiting((obj, args) =>
                        {
                            // The delegate runs while the waiting form is open. It captures
                            // tableSalesHMaster and TableParam from this method.
                            List<DBSQLCommand> cmdList = null;
                            // The header and lines are converted to pending-bill rows only inside
                            // the delegate, from the fully built header.
                            PreSalesHMaster pHMaster = PreSalesHBLL.GetInstance().ConvertDataToTabel(tableSalesHMaster);
                            List<PreSalesDetailMaster> pListDetail = PreSalesDetailBLL.GetInstance().ConvertDataToTabel(tableSalesHMaster);
                            cmdList = new List<DBSQLCommand>();
                            // The header update comes first, then one Replace for each line, all
                            // in one command list.
                            cmdList.Add(PreSalesHBLL.GetInstance().Update(pHMaster));
                            foreach (PreSalesDetailMaster sellDetail in pListDetail)
                            {
                                cmdList.Add(PreSalesDetailBLL.GetInstance().Replace(sellDetail));
                            }
                            string mesConnect;
                            Utils.GetDefaultSalesConnect(out mesConnect);
                            // IsSuccess is false when the transaction reports failure. This
                            // delegate shows no message for that case.
                            rm.IsSuccess = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmdList);
                            if (rm.IsSuccess)
                            {
                                // For example, a bill with lines gives 2. A bill with no lines on
                                // a table already at 2 also gives 2. A bill with no lines on a
                                // table at 1 gives 1.
                                int status = 0;
                                // The table is occupied (2) when the bill has lines or the table
                                // already had status 2. Otherwise it is set to 1.
                                if (pListDetail.Count > 0)
                                {
                                    status = 2;
                                }
                                else if (TableParam.TableStatus == 2)
                                {
                                    status = 2;
                                }
                                else
                                {
                                    status = 1;
                                }
                                // The table status is written only after the bill transaction
                                // succeeds. It is a separate transaction, so its result is not
                                // checked.
                                cmdList = new List<DBSQLCommand>();
                                // The table row and the extension table both get the same status
                                // for TableParam.TableId.
                                DBSQLCommand cmd = StoreTabelBLL.GetInstance().UpdateTabelState(TableParam.TableId, status);
                                cmdList.Add(cmd);
                                DBSQLCommand c = TableExtBLL.GetInstance().BatchAddUpdateProTabel(TableParam.TableId, status);
                                cmdList.Add(c);
                                // Unlike the batch path, the result of this transaction is not
                                // used.
                                SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmdList);
                                // A kitchen ticket is printed only when BaseXdKitPrint is "1", and
                                // only after a successful save. Printing does not reprint the
                                // existing lines differently from new ones.
                                if(SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint=="1")
                                {
                                    // The print data is built from the header, including every
                                    // line, both existing and new.
                                    SalesCommonMaster sales = CommonSales.GetSalesCommonHByTab(tableSalesHMaster);
                                    using (FrmCommonPrint frm = new FrmCommonPrint())
                                    {
                                        // The print form is disposed when the using block ends,
                                        // after the kitchen print call returns.
                                        frm.doPrintKitchen(sales, false);
                                    }
                                }
                                
                            }
                        }, 30, "正在保存消费信息,请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                        // ShowDialog blocks until the save delegate ends. The form's timer is then
                        // disposed and cleared before the form itself.
                        mes.ShowDialog(this);
                        mes._Timer.Dispose();
                        mes._Timer = null;
                        mes.Dispose();
                        // A full garbage collection is forced, and the thread waits for pending
                        // finalizers before going on to the upload step.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        // Table status is uploaded only when online. A log entry is written only
                        // when the returned message is exactly "上传成功".
                        if (SysConfig.IsNetworkOnline)
                        {
                            // UploadStoreTable runs after the waiting form closes, whether or not
                            // the save succeeded.
                            var Message = UploadStoreTable();
                            // Any other message, an error text included, is neither shown nor
                            // logged here.
                            if (!string.IsNullOrEmpty(Message) && Message.Equals("上传成功"))
                            {
                                // The log entry names the staff member from this.StaffName.
                                Log.SaveLogByBusiness(String.Format("操作人员：{0},上传桌台成功", this.StaffName));
                            }
                        }
                    }
                    else
                    {
                        // Reached when no pending bill is loaded for the table. The form reports
                        // No to its caller.
                        Log.SaveLogByBusiness("销售数据为空!");
                        // Setting DialogResult on a form shown with ShowDialog closes it and
                        // returns No to the caller.
                        this.DialogResult = DialogResult.No;
                    }

                }

            } catch (Exception ex)
            {
                // Only the exception message is logged, without its stack trace.
                Log.SaveLogByBusiness(ex.Message);
                // The same message is then shown to the user in a message box.
                DrasaRiaMessageBox.ShowMsg(ex.Message, "提示");
            }
        }
        #endregion
    }
}

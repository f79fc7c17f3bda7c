/*
 * Rebuilds the allocation form's item grid from a stock-flow document, and suspends or recalls
 * orders. GetOrder copies header fields, looks up each detail line's item record by code, and
 * merges document quantities, prices and batches with that record's prices into rows appended to
 * ItemCommealList. It then optionally adds cloud stock, binds the grid and totals it.
 * btncacheOrder_Click recalls a suspended order through GetOrder when the grid is empty; otherwise
 * it saves the current order and clears the form through empty.
 */
namespace DrasaRia.GoodTraffic
{
    using DrasaRia.API;
    using DrasaRia.Common;
    using DrasaRia.ItemManage;
    using DrasaRia.ItemManage.BLL;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.ResultModel;
    using DrasaRia.TControl;
    using DrasaRia.TData;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Timers;
    using System.Windows.Forms;
    using TextBoxWatermark;

    public partial class FrmAllocating : BaseForm
    {
        /// <summary>
        /// 加载作废，反审核单据
        /// </summary>
        /// <param name="doStockFlow"></param>
        public void GetOrder(DrasaRia.API.DoStockFlowMgrMaster doStockFlow)
        {
            // Any exception ends the load with a message, and the lines added before it are
            // cleared, so Bind and compute are skipped.
            try
            {
                // A null document or null detail list does nothing, leaving the grid as it was.
                // Rows are appended to ItemCommealList without clearing it first.
                if (doStockFlow != null && doStockFlow.stockFlowDetails != null)
                {
                    remark = doStockFlow.remark;
                    vendor = doStockFlow?.inStoreId;
                    strTransHPriceType = doStockFlow.transHPriceType;
                    // Collects the record ids of kept lines only, for the stock query after the
                    // loop.
                    List<string> lstItemIds = new List<string>();
                    foreach (var item in doStockFlow.stockFlowDetails)
                    {
                        var detail = item;
                        // Queries the item service by the line's code; only the first returned
                        // record is used.
                        var rms = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetAPIItem(item.itemCode, "S", "No", 10, 1, string.Empty);
                        DrasaRia.ItemManage.Entity.ItemMaster objRmsItemMaster = rms != null && rms.Data.Count > 0 ? rms.Data[0] : null;
                        // Lines whose code finds no record are dropped silently, so they are
                        // missing from the grid, the totals and lstItemIds.
                        if (objRmsItemMaster == null)
                        {
                            continue;
                        }

                        DrasaRia.ItemManage.Entity.ItemCommealMaster objItemMaster = new DrasaRia.ItemManage.Entity.ItemCommealMaster();
                        objItemMaster.ObjectState = DataState.Add;
                        objItemMaster.ItemCode = detail.itemCode;
                        objItemMaster.ItemName = detail.itemName;
                        objItemMaster.PurchasePrice = objRmsItemMaster.PurchasePrice;
                        objItemMaster.RetailPrice = objRmsItemMaster.RetailPrice;
                        // ItemQty is the document's transfer quantity, while Qty below comes from
                        // the item record; these are separate fields.
                        objItemMaster.ItemQty = DataParse.GetDecimal(detail.transQty);
                        objItemMaster.Qty = objRmsItemMaster.Qty;
                        objItemMaster.UnitName = objRmsItemMaster.UnitName != null ? objRmsItemMaster.UnitName : string.Empty;
                        objItemMaster.ItemId = objRmsItemMaster.Id;
                        objItemMaster.VendorName = objRmsItemMaster.VendorName;
                        // A zero VIP price is shown as an empty string rather than "0".
                        objItemMaster.vipPrice = objRmsItemMaster.VipPrice1 == 0 ? "" : objRmsItemMaster.VipPrice1.ToString();
                        objItemMaster.ProductionDate = detail.productionDate;
                        objItemMaster.SelfNum = objRmsItemMaster.SelfNum;
                        objItemMaster.Specification = objRmsItemMaster.Specification;
                        objItemMaster.isBatchCtl =  objRmsItemMaster.isBatchCtl.ToString();
                        objItemMaster.remark = detail.remark;
                        objItemMaster.ItemType = objRmsItemMaster.ItemType;
                        objItemMaster.vipPrice2 = objRmsItemMaster.VipPrice2;
                        objItemMaster.vipPrice3 = objRmsItemMaster.VipPrice3;
                        objItemMaster.vipPrice4 = objRmsItemMaster.VipPrice4;
                        objItemMaster.vipPrice5 = objRmsItemMaster.VipPrice5;
                        objItemMaster.wholePrice1 = objRmsItemMaster.WholePrice1;
                        objItemMaster.wholePrice2 = DataParse.GetDecimal(objRmsItemMaster.WholePrice2);
                        objItemMaster.wholePrice3 = DataParse.GetDecimal(objRmsItemMaster.WholePrice3);
                        objItemMaster.wholePrice4 = DataParse.GetDecimal(objRmsItemMaster.WholePrice4);
                        objItemMaster.wholePrice5 = DataParse.GetDecimal(objRmsItemMaster.WholePrice5);
                        // The batch cost price and transPrice below both take the document line's
                        // transPrice.
                        objItemMaster.batchNoCostPrice = DataParse.GetDecimal(detail.transPrice);

                        // Batches come from the document-level list, matched by item code. Two
                        // detail lines with the same code would each receive all batches for that
                        // code.
                        List<batchStockInfoList> lstManyBatch = doStockFlow.batchStockInfoList != null && doStockFlow.batchStockInfoList.Count > 0 ? doStockFlow.batchStockInfoList.FindAll(p => p.itemCode == objItemMaster.ItemCode) : null;
                        string strBatchNO = string.Empty;
                        if (lstManyBatch != null && lstManyBatch.Count > 0)
                        {
                            List<ItemBatchMaster> lstBatch = new List<ItemBatchMaster>();
                            foreach (var batch in lstManyBatch)
                            {
                                DrasaRia.ItemManage.Entity.ItemBatchMaster objItemBatch = new DrasaRia.ItemManage.Entity.ItemBatchMaster();
                                // Each batch number is prepended, so batches A then B build
                                // "B,A,", and the trim later gives "B,A", which is the reverse of
                                // list order.
                                strBatchNO = batch.batchNo + "," + strBatchNO;
                                objItemBatch.batchNo = batch.batchNo;
                                objItemBatch.curQty = DataParse.GetDecimal(batch.curQty);
                                objItemBatch.id = batch.id;
                                objItemBatch.itemCode = batch.itemCode;
                                objItemBatch.itemId = batch.itemId;
                                objItemBatch.itemName = batch.itemName;
                                objItemBatch.productionDate = batch.productionDate;
                                objItemBatch.validityDays = DataParse.GetDecimal(batch.validityDays);
                                // The per-batch quantity for this transfer is held in salesNum.
                                objItemBatch.salesNum = DataParse.GetDecimal(batch.transQty);
                                lstBatch.Add(objItemBatch);
                            }
                            objItemMaster.lstItemBatch = lstBatch;
                            // Removes the trailing comma left by prepending.
                            strBatchNO = strBatchNO.Trim(',');
                        }
                        objItemMaster.transPrice = DataParse.GetDecimal(detail.transPrice);
                        // The line total is transPrice times ItemQty, rounded to PriceNumber decimals;
                        // for example, 2.5 × 4 gives 10.
                        objItemMaster.TotalAmt = DataParse.GetDecimal(objItemMaster.transPrice * objItemMaster.ItemQty, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                        lstItemIds.Add(objRmsItemMaster.Id);
                        // Lines without matching batches keep an empty batch number.
                        objItemMaster.batchNo = strBatchNO;
                        ItemCommealList.Add(objItemMaster);
                    }

                    // Stock figures are fetched only when stock display is enabled and the system
                    // is online.
                    if (IsShowStkQty && SysConfig.IsNetworkOnline)
                    {
                        SelectYunStockExcend(lstItemIds, ItemCommealList);
                    }
                    // The grid is bound before compute runs, so the totals reflect the full list.
                    this.Bind();
                    this.compute(ItemCommealList);
                }
            }
            catch (Exception ex)
            {
                // Clears everything loaded so far before showing the error, so no partial order
                // remains.
                this.empty();
                DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
        }


        /// <summary>
        /// 清空数据
        /// </summary>
        public void empty()
        {
            // Resets the list, grid, count and amount labels and vendor; remark and the price type
            // are left unchanged.
            this.ItemCommealList.Clear();
            this.dgvItem.DataSource = null;
            this.dgvItem.Refresh();
            this.lblNumbr.Text = "0";
            this.lblttlAmt.Text = "0";
            this.vendor = string.Empty;            
        }

        /// <summary>
        /// 挂单功能
        /// </summary>
        private void btncacheOrder_Click(object sender, EventArgs e)
        {
            // An empty grid means recall a suspended order, and a grid with rows means suspend the
            // current one.
            if (this.dgvItem.Rows.Count <= 0)
            {
                FrmGoodsPut frm = new FrmGoodsPut("Allocating");
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    DrasaRia.API.DoStockFlowMgrMaster returnStockFlow = frm.returnStockFlow;
                    // Vendor is cleared first; GetOrder sets it again from the recalled document.
                    vendor = string.Empty;
                    // A recalled document with no detail lines loads nothing, and its suspend file
                    // is not deleted.
                    if (returnStockFlow != null && returnStockFlow.stockFlowDetails != null && returnStockFlow.stockFlowDetails.Count > 0)
                    {
                        GetOrder(returnStockFlow);
                        // The price-type combo is set after loading, from the document's
                        // transHPriceType.
                        this.cmbPrice.SelectedValue = returnStockFlow.transHPriceType;
                        // The suspend file name is "Allocating" followed by expressCompany parsed
                        // as a date-time and formatted as yyyyMMddHHmmss. That field must hold a
                        // parseable date, or Convert.ToDateTime throws here after the order has
                        // already loaded.
                        string suspendName = string.Format("{0}{1}", "Allocating", Convert.ToDateTime(returnStockFlow.expressCompany).ToString("yyyyMMddHHmmss"));
                        string filePath = Utils.GetGoodFilePath(suspendName);
                        string fileName = suspendName + ".bat";
                        // Deletes the ".bat" suspend file for this order once it has been loaded
                        // into the form.
                        Utils.DeleteSuspendByFileName(filePath, fileName);
                    }
                }
            }
            else
            {
                // Declining the confirmation returns at once, leaving the order in place and
                // skipping the focus call.
                if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("是否确认挂单", "确认", null) != DialogResult.Yes)
                {
                    return;
                }
                // Save must run before empty, because empty clears ItemCommealList and the grid.
                this.Save();
                this.empty();
            }
            // Returns input focus to the item-code box after either branch.
            this.txtCode.Focus();
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only during explicit disposal, then lets
            // the base form dispose itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

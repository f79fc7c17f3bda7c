/*
 * Lets a label-printing form collect the items to print, set how many copies each gets, and choose
 * between label and tag templates, with these choices saved to the POS section of the INI file.
 * Items come from the item grid (dataGridView1), a new-item picker, or an imported document picked
 * in FrmChooseOrder: purchase, stock-flow, adjust-price, outbound, promotion or print orders.
 * Every import path builds a temporary ItemMaster list, passes it to Add together with the shared
 * ListItem, then passes the same list to SelectBind. PrintCount on each item is either 1 or taken
 * from the document quantity, depending on the chooser's flag. The label/tag mode and the current
 * template name are read back from the INI file and bound to cbBoxDefaultTemplate through
 * SetPrintType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
 
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using System.Linq;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.Device.Printer;
using Newtonsoft.Json;
using MessageBox = System.Windows.Forms.MessageBox;
using DrasaRia.API;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmPrintItem : DrasaRia.BaseForm
    {

        /// <summary>
        /// Asks for confirmation, then empties the selection list and unticks every row of the item
        /// grid. Before clearing, it resets PrintCount on the grid's items. The two lines after the
        /// confirmation block run even when the user answers No.
        /// </summary>
        private void btnempty_Click(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认清空打印商品信息", "确认") == DialogResult.Yes)
            {
                #region 清空需要打印的商品列表
                BindingCollection<ItemMaster> dataSource = (BindingCollection<ItemMaster>)dataGridView1.DataSource;
                if (dataSource != null && dataSource.Count > 0)
                {
                    if (ListItem != null && ListItem.Count > 0)
                    {
                        for (int j = 0; j < ListItem.Count; j++)
                        {
                            ItemMaster itemPrint = ListItem[j];

                            for (int i = 0; i < dataSource.Count; i++)
                            {
                                ItemMaster itemMaster = dataSource[i];
                                // When IsStockSetPrintNum is "1", only grid items whose code is in
                                // ListItem and whose PrintCount differs from a positive quantity
                                // are reset to that quantity. Otherwise every grid item is set to
                                // 1 on each pass of the outer loop. The whole reset runs only when
                                // both the grid source and ListItem are non-empty.
                                if (SysConfig.GetInstance().SysINIData.IsStockSetPrintNum == "1")
                                {
                                    if (itemPrint.ItemCode == itemMaster.ItemCode
                                        && itemMaster.PrintCount != itemMaster.Qty.GetInt()
                                        && itemMaster.Qty.GetInt() > 0)
                                    {
                                        // Keeps only the whole-number part of the quantity's text,
                                        // so a Qty of 3.50 gives "3" and PrintCount 3. A quantity
                                        // without a point is parsed as is.
                                        if (itemMaster.Qty.ToString().Contains('.'))
                                        {
                                            itemMaster.PrintCount = int.Parse(itemMaster.Qty.ToString().Substring(0, itemMaster.Qty.ToString().IndexOf('.')));
                                        }
                                        else
                                        {
                                            itemMaster.PrintCount = int.Parse(itemMaster.Qty.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    itemMaster.PrintCount = 1;
                                }
                            }
                        }
                        // Repaints the grid so the reset counts show before the selection list is
                        // emptied below.
                        dataGridView1.Refresh();
                    }
                }
                #endregion
                ListItem.Clear();
                // Rebinds the selection grid to the now empty ListItem and zeroes the total label.
                dgvSelectItem.DataSource = ListItem;
                lblItemTotal.Text = "0";
                for (int i = 0; i < this.dataGridView1.RowCount; i++)
                {
                    this.dataGridView1.Rows[i].Cells["dgvCheckBox"].Value = false;
                }
            }
            chkChoice.Checked = false;
            txtSeach.Focus();
        }

        /// <summary>
        /// Double-clicking a data row adds that single item through Add and SelectBind. Header
        /// clicks arrive with RowIndex -1 and are ignored.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            ItemMaster itemMaster = ((BindingCollection<ItemMaster>)dataGridView1.DataSource)[e.RowIndex];
            List<ItemMaster> lstItem = new List<ItemMaster>();
            lstItem.Add(itemMaster);
            Add(lstItem, ListItem);
            SelectBind(lstItem);

        }

        private void dgvSelectItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                //设置打印详情天机单元格时自动转换为英文输入法
                foreach (InputLanguage v in InputLanguage.InstalledInputLanguages)
                {
                    // Switches the input language to the installed layout with this exact name,
                    // which the comment above ties to English input. If no layout matches, the
                    // current one is kept.
                    if (v.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = v;
                        break;
                    }
                }

                #region 数据有效性验证

                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {

                    DataGridView dataGridView = (DataGridView)sender;
                    // Clears any earlier row error before this cell is checked again.
                    dataGridView.Rows[e.RowIndex].ErrorText = "";

                    if (String.Compare(dataGridView.Columns[e.ColumnIndex].Name, "PrintCount", true) == 0)
                    {
                        // An empty copy count is rejected and the cell stays in edit mode, because
                        // e.Cancel is set.
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("{0}", "请输入打印张数"), "打印张数");
                            e.Cancel = true;
                            return;
                        }

                        if (e.FormattedValue != null && !String.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            var chineseText = e.FormattedValue.ToString();

                            int count = 0;
                            // Text that is not an integer is not rejected here. It is passed
                            // through ToDBC, written into the row's first cell, and the edit is
                            // refreshed, so the converted text is validated on the next pass.
                            if (!int.TryParse(e.FormattedValue.ToString(), out count))
                            {
                                var convertchinese = ToDBC(e.FormattedValue.ToString());
                                dgvSelectItem.Rows[e.RowIndex].Cells[0].Value = convertchinese;
                                dgvSelectItem.RefreshEdit();
                            }
                            else if (count <= 0 || count >= 1000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]{1}", chineseText, "打印张数必须大于0小于1000"), "打印张数");
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    // An edited item name is copied into the same row index of dataGridView1, not
                    // of the selection grid.
                    if (String.Compare(dataGridView.Columns[e.ColumnIndex].Name, "itemNameDataGridViewTextBoxColumn", true) == 0)
                    {
                        var itemName = e.FormattedValue.ToString();
                        var readOnly = dataGridView1.Rows[e.RowIndex].Cells["itemNameDataGridViewTextBoxColumn"].ReadOnly;
                        dataGridView1.Rows[e.RowIndex].Cells["itemNameDataGridViewTextBoxColumn"].Value = itemName;
                    }
              
                }
                #endregion
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the new-item chooser modally and collects what it returned. If it was cancelled or
        /// returned nothing, Add and SelectBind are still called, with an empty list.
        /// </summary>
        private void btnNewItem_Click(object sender, EventArgs e)
        {
            List<ItemMaster> tempPrintItemList = new List<ItemMaster>();
            FrmChooseNewItem formNewItem = new FrmChooseNewItem();
            formNewItem.StartPosition = FormStartPosition.CenterParent;
            formNewItem.ShowDialog();
            if (formNewItem.DialogResult == DialogResult.OK && formNewItem.returnPrintItemList != null && formNewItem.returnPrintItemList.Count > 0)
            {
                foreach (ItemMaster item in formNewItem.returnPrintItemList)
                {
                    tempPrintItemList.Add(item);
                }
            }
            Add(tempPrintItemList, ListItem);
            SelectBind(tempPrintItemList);
        }

         

        /// <summary>
        /// Adds every row of the item grid. It reads the bound collection by grid row position, so
        /// it relies on one row per element in the collection's own order.
        /// </summary>
        private void btnPromH_Click(object sender, EventArgs e)
        {
            if(dataGridView1.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无商品信息");
                return;
            }

            List<ItemMaster> tempPrintItemList = new List<ItemMaster>();
             
            BindingCollection<ItemMaster> drItems = (BindingCollection<ItemMaster>)dataGridView1.DataSource;

            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                ItemMaster item = drItems[i];

                tempPrintItemList.Add(item);
            }
            Add(tempPrintItemList, ListItem);
            SelectBind(tempPrintItemList);
        }

        /// <summary>
        /// Applies the copy count typed in txtNuber to every row of the selection grid and
        /// recomputes the total. Empty text means 1. Accepted values run from 1 to 1000 inclusive,
        /// one more than the per-cell limit in dgvSelectItem_CellValidating.
        /// </summary>
        private void txtNuber_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(txtNuber.Text.Trim()))
                {
                    printNumber = 1;
                }
                else if (!string.IsNullOrEmpty(txtNuber.Text.Trim()))
                {
                    int number = 0;
                    // Rejects text that is not an integer, and negative integers, keeping focus in
                    // the box. Zero and values above 1000 are caught by the next check.
                    if ((!string.IsNullOrEmpty(txtNuber.Text.Trim())
                        && !int.TryParse(txtNuber.Text.Trim(), out number))
                        || number < 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("打印张数格式错误");
                        txtNuber.Focus();
                        return;
                    }
                    else if (DataParse.GetInt(txtNuber.Text) <= 0 || DataParse.GetInt(txtNuber.Text) > 1000)
                    {
                        DrasaRiaMessageBox.ShowMsg("打印张数必须大于0小于等于1000");
                        txtNuber.Focus();
                        return;
                    }
                }
                int Sum = 0;
                // Worked example: three selected rows with "5" typed give PrintCount 5 on each row
                // and a total of 15. Clearing the box gives 1 per row and a total equal to the row
                // count.
                printNumber = !String.IsNullOrEmpty(txtNuber.Text.Trim()) ? DataParse.GetInt(txtNuber.Text.Trim()) : 1;
                for (int i = 0; i < dgvSelectItem.Rows.Count; i++)
                {
                    dgvSelectItem.Rows[i].Cells["PrintCount"].Value = printNumber;
                    Sum += printNumber;
                }

                lblItemTotal.Text = Sum.ToString();
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Dispatches an order picked in FrmChooseOrder to a loader, checking in this order: a
        /// "PRT" type, then a non-empty stock-flow detail list, then a non-empty adjust-price list,
        /// then "OutPut", then "YPR", and finally LoadItem for any other type. IsYes decides
        /// whether print counts follow document quantities. isbig only matters to Loads.
        /// </summary>
        private void btnInvoices_Click(object sender, EventArgs e)
        {
                FrmChooseOrder frm = new FrmChooseOrder();
                
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    bool isYes = frm.IsYes;
                    bool isbig = frm.isbig;
                    string orderType = frm.strOrderType;
                    if (String.Compare(orderType, "PRT", true) == 0)
                    {
                        getPrintList(frm.OrderId);
                    }
                    else if (frm.posStockflowdetailList != null && frm.posStockflowdetailList.Count > 0)
                    { 
                        // Keeps the stock-flow details in the form's field before loading them.
                        posStockflowdetailList = frm.posStockflowdetailList;
                        Loads(posStockflowdetailList, isYes, isbig);
                    }
                    else if (frm.adjustPriceDetailList != null && frm.adjustPriceDetailList.Count > 0)
                    {
                        LoadAdj(frm.adjustPriceDetailList);
                    }
                    else
                    {
                        //导入出库单
                        if (String.Compare(orderType, "OutPut", true) == 0)
                        {
                            // An outbound order is loaded only when the chooser's StorckBuMap has
                            // entries. Otherwise nothing is imported.
                            if (frm.StorckBuMap != null && frm.StorckBuMap.Count > 0)
                            {
                                LoadMap(frm.OrderCode, isYes);
                            }

                        }
                        else
                        {
                            var orderId = frm.OrderId != null ? frm.OrderId.ToString() : string.Empty;
                            var orderNo = frm.OrderCode != null ? frm.OrderCode.ToString() : string.Empty;
                            var orderType1 = frm.strOrderType != null ? frm.strOrderType.ToString() : string.Empty;
                            //导入 入库单
                            if (String.Compare(orderType1, "YPR", true) == 0)
                            {
                                LoadYPurchase(orderId, isYes);
                            }
                            else
                            {
                                LoadItem(orderType1, orderId, orderNo, isYes);
                            }
                        }
                    }
                }
        }
        /// <summary>
        /// Fetches the purchase details of one order inside a FrmWaiting dialog, then turns each
        /// detail into an item with a print count.
        /// </summary>
        public void LoadYPurchase(string orderId, bool isYes)
        {
            List<PurchaseDetail> lstPurcase = new List<PurchaseDetail>();
            FrmWaiting frm = new FrmWaiting(delegate (Object obj, EventArgs args)
            {

                lstPurcase = GoodsTrafficBLL.GetselectPurchaseDetail(this.StoreId, orderId);

            }, 30, "正在获取商品明细,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // The dialog's Message is read before disposal. A non-empty message means the fetch
            // failed, so it is shown and nothing is imported.
            string msg = frm.Message;
            // Both timers of the waiting dialog are disposed and cleared before the dialog itself
            // is disposed, and a full collection is forced afterwards.
            frm.timer1.Dispose();
            frm.timer1 = null;
            frm._Timer.Dispose();
            frm._Timer = null;
            frm.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (!string.IsNullOrEmpty(msg))
            {
                DrasaRiaMessageBox.ShowMsg(msg);
                return;
            }

            if (lstPurcase != null && lstPurcase.Count > 0)
            {
                List<ItemMaster> tempPrintItemList = new List<ItemMaster>();
                foreach (var item in lstPurcase)
                {
                    // Details whose item code finds no item are skipped silently.
                    ItemMaster itemMaster = ItemBLL.getInstance().GetModelTakeByKeywordExtend(item.itemCode);
                    if (itemMaster != null)
                    {
                        // Paid and free quantities are added first, then rounded to an int. For
                        // example, 2.5 + 1 gives 3.5, which Convert.ToInt32 rounds to 4.
                        Decimal qty = (item.rqQty.GetDecimal() + item.rqFreeQty.GetDecimal());
                        itemMaster.PrintCount = isYes ? Convert.ToInt32(qty) : 1;
                        tempPrintItemList.Add(itemMaster);
                    }
                }
                Add(tempPrintItemList, ListItem);
                SelectBind(tempPrintItemList);
            }
        }
        /// <summary>
        /// Loads the lines of an outbound order found by its code. It produces nothing when the
        /// code is empty, the fetch reports a message, or no records come back.
        /// </summary>
        public void LoadMap(string OrderCode, bool falg)
        {
            if (!String.IsNullOrEmpty(OrderCode))
            {
                ReturnStorckByMapDetailMaster returnStockMapMaster = null;
             
                // The query window runs from 1900-01-01 to now, with page 1 and page size 9999.
                // Going through DateTime.Now.ToString drops the fractional seconds of the end
                // time.
                DateTime startTime = Convert.ToDateTime("1900-01-01 00:00:00");
                long lStart = Utils.ConvertDataTimeToLong(startTime);
                DateTime endTime = Convert.ToDateTime(DateTime.Now.ToString());
                long lEnd = Utils.ConvertDataTimeToLong(endTime);
                FrmWaiting frm = new FrmWaiting(delegate (Object obj, EventArgs args)
                {
                    returnStockMapMaster = GoodsTrafficBLL.GetStockByMapDetailList(1, 9999, this.StoreId, lStart, lEnd, OrderCode).Data;
                }, 30, "正在查询出入库单明细信息,请稍后...", false, true);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                string msg = frm.Message;
                frm.timer1.Dispose();
                frm.timer1 = null;
                frm._Timer.Dispose();
                frm._Timer = null;
                frm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();

                if (!string.IsNullOrEmpty(msg))
                {
                    DrasaRiaMessageBox.ShowMsg(msg);
                    return;
                }

                if (returnStockMapMaster != null && returnStockMapMaster.records != null && returnStockMapMaster.records.Count > 0)
                {
                    List<ItemMaster> tempPrintItemList = new List<ItemMaster>();
                    foreach (var item in returnStockMapMaster.records)
                    {
                        ItemMaster itemMaster = ItemBLL.getInstance().GetModelTakeByKeywordExtend(item.itemCode);
                        if (itemMaster != null)
                        {
                            ItemMaster itemMasterTemp = new ItemMaster();
                            // The JSON round trip makes a separate ItemMaster, so the record's
                            // fields set below land on the copy rather than on the object the
                            // lookup returned.
                            itemMasterTemp = JsonConvert.DeserializeObject<ItemMaster>(JsonConvert.SerializeObject(itemMaster));
                            // A quantity below 1, or falg being false, gives 1 copy. For example,
                            // qty 4 with falg true prints 4, and qty 0.5 prints 1.
                            itemMasterTemp.PrintCount = falg == true && DataParse.GetDecimal(item.qty) >= 1 ? Convert.ToInt32(DataParse.GetDecimal(item.qty, 1)) : 1;
                            itemMasterTemp.ItemCode = item.itemCode;
                            itemMasterTemp.ItemName = item.itemName;
                            itemMasterTemp.UnitName = item.unitName;
                            itemMasterTemp.RetailPrice = DataParse.GetDecimal(item.retailPrice);
                            itemMasterTemp.CateName = item.cateName;
                            itemMasterTemp.SelfNum = item.selfNum;
                            itemMasterTemp.Color = item.color;
                            itemMasterTemp.Size = item.size;
                            tempPrintItemList.Add(itemMasterTemp);
                        }
                    }
                    Add(tempPrintItemList, ListItem);
                    SelectBind(tempPrintItemList);
                }
            }
        }
        /// <summary>
        /// Loads the lines of a stored order chosen by type. An empty orderId imports nothing, and
        /// Add and SelectBind are not called.
        /// </summary>
        public void LoadItem(string orderType, string orderId, string orderNo, bool isYes)
        {
            if (!String.IsNullOrEmpty(orderId))
            {
                List<ItemMaster> printItemlist = new List<ItemMaster>();
                // Three order types share the purchase-detail path. QtyNumber from the base config
                // is passed through to the detail query.
                if (String.Compare(orderType, EnumOrder.ORDER_In.ToString(), true) == 0
                    || String.Compare(orderType, EnumOrder.ORDER_YIn.ToString(), true) == 0
                    || String.Compare(orderType, EnumOrder.ORDER_ShopIn.ToString(), true) == 0)
                {
                    List<PurchaseDetailMaster> lstPurcase = PurchaseDetailBLL.GetInstance().GetPurchaseItem(orderId, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    if (lstPurcase != null && lstPurcase.Count > 0)
                    {
                        foreach (PurchaseDetailMaster purDetail in lstPurcase)
                        {
                            ItemMaster item = ItemBLL.getInstance().GetTagModeById(purDetail.ItemId);
                            if (item != null)
                            {
                                // Paid and free quantities are rounded to int separately before
                                // adding. For example, 2.5 and 1.5 become 2 and 2, giving a count
                                // of 4.
                                int count = Convert.ToInt32(purDetail.Qty) + Convert.ToInt32(purDetail.FreeQty);
                                item.PrintCount = isYes ? count : 1;
                                printItemlist.Add(item);
                            }
                        }
                    }
                }
                else if (String.Compare(orderType, EnumOrder.ORDER_Prom.ToString(), true) == 0)
                {
                    // Promotion lines always print one copy, carrying the promotion price (0 when
                    // ItemValue is null) and the promotion dates.
                    List<PromItemMaster> lstPromDetail = PromItemBLL.GetInstance().GetPromItemDetail(orderId, SysConfig.GetInstance().G_StoreInfo.TradeType);
                    if (lstPromDetail != null && lstPromDetail.Count > 0)
                    {
                        foreach (PromItemMaster promDetail in lstPromDetail)
                        {
                            ItemMaster item = ItemBLL.getInstance().GetTagModeById(promDetail.ItemId);
                            if (item != null)
                            {
                                item.PromDiscPrice = promDetail.ItemValue.GetValueOrDefault();
                                item.PrintCount = 1;
                                item.PromStartDate = promDetail.PromStartDate;
                                item.PromEndDate = promDetail.PromEndDate;
                                printItemlist.Add(item);
                            }
                        }
                    }
                }
                else
                {
                    // Any other type is treated as an adjust-price order. Each item is built by
                    // JSON-mapping the detail's matching properties onto a new ItemMaster, with
                    // RetailPrice copied into PromDiscPrice.
                    List<AdjustPriceDetailMaster> lstAdjustDetail = AdjustPriceDetailBLL.GetInstance().GetAdjustPriceDetail(orderId, SysConfig.GetInstance().G_StoreInfo.TradeType);
                    if (lstAdjustDetail != null && lstAdjustDetail.Count > 0)
                    {
                        foreach (AdjustPriceDetailMaster adjustDetail in lstAdjustDetail)
                        {
                            ItemMaster itemMaster = new ItemMaster();
                            itemMaster = JsonConvert.DeserializeObject<ItemMaster>(JsonConvert.SerializeObject(adjustDetail));
                            itemMaster.PrintCount = 1;
                            itemMaster.PromDiscPrice = adjustDetail.RetailPrice;
                            printItemlist.Add(itemMaster);
                        }
                    }
                }
                Add(printItemlist, ListItem);
                SelectBind(printItemlist);
            }
        }

        /// <summary>
        /// Turns stock-flow detail lines into items. In big mode, both the multi-package and the
        /// single-package branch set falg to true, so every count follows the quantities. Outside
        /// big mode, falg is used as passed.
        /// </summary>
        public void Loads(List<recordAllocatingDetail> posStockflowdetailList, bool falg, bool isBig)
        {
            List<ItemMaster> printItemlist = new List<ItemMaster>();
            foreach (var item in posStockflowdetailList)
            {
                ItemMaster client = new ItemMaster();
                if (isBig)
                {
                    // For a multi-package item, the variant is picked by how many rows
                    // ItemInfoExend returns: more than two picks type "N", exactly one takes it,
                    // and exactly two picks type "G". Zero rows or a null list leave client null,
                    // and the line is skipped.
                    if (item.isMultiPackage.Equals("1"))//是否多包装
                    {
                        client = null;
                        falg= true;
                        List<ItemMaster> itemList = ItemBLL.getInstance().ItemInfoExend(item.itemCode);
                        if (itemList != null && itemList.Count > 2)//商品不是多包装 则包装只有少数几个
                        {
                            client = itemList.Find(p => p.ItemType == "N");
                        }
                        else if (itemList != null && itemList.Count == 1)
                        {
                            client = itemList[0];           
                        }
                        else if (itemList != null && itemList.Count == 2) //商品是多包装 是多包装的则一共有2个
                        {
                            client = itemList.Find(p => p.ItemType == "G");

                            // Converts the transferred unit quantity into whole packages using the
                            // package's Qty (1 when missing or zero). For example, 25 units with
                            // 12 per package gives v ≈ 2.083, which becomes ≈ 3.083 and is rounded
                            // to 3 copies below. A result under 1 becomes 1.
                            var qty = ((client != null) && (client.Qty.GetDecimal() > 0)) ? client.Qty.GetDecimal() : 1;
                            var v = ((item.transQty > 0 ? item.transQty : 1) / qty);

                            item.transQty = ((v > 1 && Convert.ToInt32(v) < v) ? v + 1 : (v < 1 ? 1 : v));
                        }
                        

                    }
                    else   //单包装
                    {
                        // Single-package lines in big mode use the unit item found by code.
                        falg = true;
                        //获取单位包装
                        client = ItemBLL.getInstance().GetModelTakeByKeywordExtend(item.itemCode);

                    }
                }
                else
                {
                    client = ItemBLL.getInstance().GetModelTakeByKeywordExtend(item.itemCode);
                   
                }
                
                if (client != null)
                {
                    // Transferred and free quantities are each rounded to int and then added.
                    // Lines with no matching item are not added.
                    int count = Convert.ToInt32(item.transQty) + Convert.ToInt32(item.freeQty);
                    client.PrintCount = falg ? count : 1;
                    printItemlist.Add(client);
                }
            }
            Add(printItemlist, ListItem);
            SelectBind(printItemlist);
        }
        /// <summary>
        /// Turns adjust-price lines into items, each printed once. Each is a JSON copy of the
        /// catalogue item overwritten with the line's id, names, prices and attributes, with the
        /// retail price also placed in PromDiscPrice.
        /// </summary>
        public void LoadAdj(List<adjustDetailList> adjustPriceDetailList)
        {
            List<ItemMaster> printItemlist = new List<ItemMaster>();
            foreach (var item in adjustPriceDetailList)
            {
                ItemMaster itemMaster = ItemBLL.getInstance().GetModelTakeByKeywordExtend(item.itemCode);
                if (itemMaster != null)
                {
                    ItemMaster itemMasterTemp = new ItemMaster();
                    itemMasterTemp = JsonConvert.DeserializeObject<ItemMaster>(JsonConvert.SerializeObject(itemMaster));
                    itemMasterTemp.Id = item.itemId;
                    itemMasterTemp.PrintCount = 1;
                    itemMasterTemp.ItemCode = item.itemCode;
                    itemMasterTemp.ItemName = item.itemName;
                    itemMasterTemp.UnitName = item.unitName;
                    itemMasterTemp.RetailPrice = DataParse.GetDecimal(item.retailPrice);
                    itemMasterTemp.VipPrice1 = DataParse.GetDecimal(item.vipPrice1);
                    itemMasterTemp.CateName = item.cateName;
                    itemMasterTemp.SelfNum = item.selfNum;
                    itemMasterTemp.Color = item.color;
                    itemMasterTemp.Size = item.size;
                    itemMasterTemp.PromDiscPrice = DataParse.GetDecimal(item.retailPrice);
                    printItemlist.Add(itemMasterTemp);
                }
            }
            Add(printItemlist, ListItem);
            SelectBind(printItemlist);
        }

        /// <summary>
        /// 按快捷键//标签打印、商品打印互转
        /// </summary>
        private void SetPrintShortcut()
        {
            // The saved label-or-tag flag follows the clicked radio button, which is already
            // checked when its Click event runs, and is then read back.
            isTagLablePrint = rdoLabel.Checked;
            // The flag is stored as the text "true" or "false", which SetIsTagLablePrintState
            // reads back.
            string isTrueFalse = isTagLablePrint ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.Print_LabelOrTag, isTrueFalse);
            SetIsTagLablePrintState();
        }
        /// <summary>
        /// Reads the saved mode back. A missing value means label mode. It checks the matching
        /// radio button and rebuilds the template list for that mode.
        /// </summary>
        private void SetIsTagLablePrintState()
        {
            isTagLablePrint = (string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.Print_LabelOrTag.ToString())) ?
                         true : ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.Print_LabelOrTag.ToString())));
            if (isTagLablePrint)
            {
                rdoLabel.Checked = true;
                SetPrintType(true);
            }
            else
            {
                rdoTag.Checked = true;
                SetPrintType(false);
            }
        }

        /// <summary>
        /// SetPrintShortcut already calls SetPrintType through SetIsTagLablePrintState, so the tag
        /// template list is bound a second time here.
        /// </summary>
        private void rdoTag_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
            SetPrintType(false);
        }

        private void rdoLabel_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
            SetPrintType(true);
        }

        /// <summary>
        /// Fills the template combo for the chosen mode, selects the template saved in the INI
        /// file, hands built-in names to the template manager, and writes the selection back to the
        /// INI file.
        /// </summary>
        private void SetPrintType(bool isPrintType)
        {
            string strTemplate = "", strFileName = "";
            if (isPrintType)
            {
                //获取灌入模板
                List<DictionaryEntry> entryLabelPar = Utility.GetFileNameList("Item");
                List<DictionaryEntry> entryLabel = new List<DictionaryEntry>();
                // Each template file entry is rebuilt with its key and value swapped and "RL-" put
                // before the new key, then appended after the built-in label templates.
                foreach (DictionaryEntry entry in entryLabelPar)
                {
                    DictionaryEntry newEntry = new DictionaryEntry("RL-" + entry.Value, entry.Key);
                    entryLabel.Add(newEntry);
                }
                List<DictionaryEntry> lstDictionaryEntry = listDictLabelTemplate.Concat(entryLabel).ToList();
                cbBoxDefaultTemplate.DataSource = lstDictionaryEntry;
            }
            else
            {
                cbBoxDefaultTemplate.DataSource = listDictTagTemplate;
            }
            cbBoxDefaultTemplate.DisplayMember = "key";
            cbBoxDefaultTemplate.ValueMember = "value";
            //绑定当前打印模板
            if (isPrintType)
            {
                strTemplate = INIFile.GetInstance().IniReadValue("POS", INIType.Print_Template.ToString());
                // With nothing saved, label mode falls back to L0. Because an empty saved value is
                // not a built-in name, L0 is then written back at the end.
                if (string.IsNullOrEmpty(strTemplate))
                {
                    strTemplate = "L0";
                    cbBoxDefaultTemplate.SelectedValue = strTemplate;
                    strFileName = strTemplate;
                }
                else
                {
                    cbBoxDefaultTemplate.SelectedValue = strTemplate;
                    if (strTemplate == "L0")
                    {
                        strFileName = "L0";
                    }
                    else if (strTemplate == "L99")
                    {
                        strFileName = "L99";
                    }
                    else if (strTemplate == "L99_1")
                    {
                        strFileName = "L99_1";
                    }
                    else if (strTemplate == "L99_2")
                    {
                        strFileName = "L99_2";
                    }
                    else if (strTemplate == "L99_3")
                    {
                        strFileName = "L99_3";
                    }
                    else if (strTemplate == "L99_4")
                    {
                        strFileName = "L99_4";
                    }
                    else if (strTemplate.Contains(".grf"))
                    {
                        strFileName = strTemplate;//保留文件名
                    }
                }
            }
            else
            {
                strTemplate = INIFile.GetInstance().IniReadValue("POS", INIType.Print_TagTemplate.ToString());
                // With nothing saved, tag mode falls back to T0, which is then written back at the
                // end in the same way.
                if (string.IsNullOrEmpty(strTemplate))
                {
                    strTemplate = "T0";
                    cbBoxDefaultTemplate.SelectedValue = strTemplate;
                    strFileName = strTemplate;
                }
                else
                {
                    cbBoxDefaultTemplate.SelectedValue = strTemplate;
                    if (strTemplate == "T0")
                    {
                        strFileName = "T0";
                    }
                    else if (strTemplate == "T1")
                    {
                        strFileName = "T1";
                    }
                    else if (strTemplate == "T2")
                    {
                        strFileName = "T2";
                    }
                    else if (strTemplate == "T99")
                    {
                        strFileName = "T99";
                    }
                }
            }
            // Only built-in names, or an empty name, go to the template manager.
            if (strFileName != null && !strFileName.Contains(".grf"))
            {
                InitSelectTemplate(isPrintType, strFileName);
            }
            if (isPrintType)
            {
                string printTemplate = INIFile.GetInstance().IniReadValue("POS", INIType.Print_Template.ToString());
                // The saved label template is rewritten only when it is not a built-in name, so an
                // empty value becomes "L0" and a .grf name is written back unchanged.
                if (printTemplate != "L0" && printTemplate != "L99" && printTemplate != "L99_1" && printTemplate != "L99_2" && printTemplate != "L99_3" && printTemplate != "L99_4")
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.Print_Template, strTemplate);
                }
            }
            else
            {
                string printTemplate = INIFile.GetInstance().IniReadValue("POS", INIType.Print_TagTemplate.ToString());
                if (printTemplate != "T0" && printTemplate != "T1" && printTemplate != "T2" && printTemplate != "T99")
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.Print_TagTemplate, strTemplate);
                }
            }
        }
        /// <summary>
        /// Both modes pass the name unchanged to PTemplateManager's SetTemplate.
        /// </summary>
        private void InitSelectTemplate(bool isPrintType, string strTemplate)
        {
            if (isPrintType)
            {
                PTemplateManager.GetInstance().SetTemplate(strTemplate);
            }
            else
            {
                PTemplateManager.GetInstance().SetTemplate(strTemplate);
            }
        }
        /// <summary>
        /// Handling DataError with an empty body keeps the DataGridView from showing its default
        /// error dialog for bad cell values.
        /// </summary>
        private void dgvSelectItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// Saves the weigh-price flag as "1" or "0" both to the INI file and to the in-memory
        /// SysINIData. While it is on, the unit text box and its label are hidden.
        /// </summary>
        private void chkKG_CheckedChanged(object sender, EventArgs e)
        {
            string isKGPrice = chkKG.Checked == true ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ISWEIGH_SALE, isKGPrice);
            SysConfig.GetInstance().SysINIData.KGPrice = isKGPrice;

            if (chkKG.Checked)
            {
                txtPrintCompany.Visible = false;
                lblPrintCompany.Visible = false;
            }
            else
            {
                txtPrintCompany.Visible = true;
                lblPrintCompany.Visible = true;
            }
        }
        private void txtPrintCompany_TextChanged(object sender, EventArgs e)
        {
            SetTxtPrintCompanyShortcut();

        }
        /// <summary>
        /// Saves the unit text on every change to the INI file and to SysINIData. A blank box is
        /// stored as the default unit text, not as empty.
        /// </summary>
        private void SetTxtPrintCompanyShortcut()
        {
            string txtPrintCompany = this.txtPrintCompany.Text.Trim();
            if (string.IsNullOrEmpty(txtPrintCompany))
            {
                txtPrintCompany = "斤";
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.PRINT_UNITTXT, txtPrintCompany);
            SysConfig.GetInstance().SysINIData.TxtPrintCompany = txtPrintCompany;
        }
        private void SetTxtPrintCompany()
        {
            // Shows the configured unit text, or the default when none is set. Assigning Text
            // raises TextChanged when the value differs, which saves it again through
            // SetTxtPrintCompanyShortcut.
            string txtPrintCompany = (String.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TxtPrintCompany) ? "斤" : SysConfig.GetInstance().SysINIData.TxtPrintCompany);
            this.txtPrintCompany.Text = txtPrintCompany;
        }

        private void btnHW_Click(object sender, EventArgs e)
        {
            // Opens FrmParamUI with argument 1, maximized and modal. The using block disposes the
            // form when it closes.
            using (FrmParamUI formHW = new FrmParamUI(1))
            {
                formHW.StartPosition = FormStartPosition.Manual;
                formHW.WindowState = FormWindowState.Maximized;
                formHW.ShowDialog();
            }
        }
    }
}

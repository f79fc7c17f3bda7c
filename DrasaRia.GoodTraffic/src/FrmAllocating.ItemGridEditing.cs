/*
 * Handles item-grid editing for the stock transfer form. Items enter ItemCommealList from the
 * search dialog, the import dialog or sales detail lines, are de-duplicated by Add, and are then
 * bound to dgvItem. Cell clicks delete rows or pick batches, and cell validation checks each typed
 * quantity or transfer price and recomputes the row total. After each change, compute runs over
 * the list. The index field carries the row of a duplicate item from Add to btnOption_Click, which
 * then puts that row's quantity cell into edit mode.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.BLL;
using DrasaRia.SysManage;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.GoodTraffic
{
    public partial class FrmAllocating : BaseForm
    {
        /// <summary>
        /// Responds to clicks in two columns, chosen by DataPropertyName compared
        /// case-insensitively. The "operation" column removes or marks the row. The "batchNo"
        /// column opens a batch picker for batch-controlled items. Header clicks (RowIndex -1) are
        /// ignored.
        /// </summary>
        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && string.Compare(dgvItem.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
            {
                List<ItemCommealMaster> list = (List<ItemCommealMaster>)dgvItem.DataSource;
                if (list != null)
                {
                    // Clearing index means a later btnOption_Click will not jump back to a stale
                    // row.
                    index = -1;
                    ItemCommealMaster objItem = list[e.RowIndex];
                    // A row that was never saved is taken out of ItemCommealList and only flagged
                    // Deleted. Any other row stays in the list, is flagged Edited, and keeps being
                    // shown after Bind.
                    if (objItem != null && objItem.ObjectState == DataState.New)
                    {
                        ItemCommealList.Remove(objItem);
                        objItem.ObjectState = DataState.Deleted;
                    }
                    else
                    {
                        objItem.ObjectState = DataState.Edited;
                    }
                    this.Bind();
                }
                // Totals are recomputed and focus goes back to the code box even when the grid has
                // no list bound.
                compute(this.ItemCommealList);
                txtCode.Focus();
                return;
            }
            if (e.RowIndex != -1 && string.Compare(dgvItem.Columns[e.ColumnIndex].DataPropertyName, "batchNo", true) == 0)
            {
                List<ItemCommealMaster> list = (List<ItemCommealMaster>)dgvItem.DataSource;
                if (list != null)
                {
                    ItemCommealMaster objItem = list[e.RowIndex];

                    // Only items whose isBatchCtl text is "1" open the batch dialog. Clicks on
                    // other items change nothing.
                    if (objItem != null && string.Compare(objItem.isBatchCtl, "1", true) == 0)
                    {
                        FrmSearchBatch frm = new FrmSearchBatch(objItem.ItemId, objItem);
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            List<ItemBatchMaster> lstBatchItem = frm.lstCurrentBatchItem;

                            string strBatchNos = string.Empty;

                            // The row object from the grid's DataSource is looked up in
                            // ItemCommealList so that the edits below land on the form's own list.
                            int Index = this.ItemCommealList.IndexOf(objItem);

                            if (lstBatchItem != null && lstBatchItem.Count > 0)
                            {
                                if (ItemCommealList[Index].lstItemBatch != null)
                                {
                                    ItemCommealList[Index].lstItemBatch.Clear();
                                }

                                List<ItemBatchMaster> listBatch = new List<ItemBatchMaster>();

                                foreach (var item in lstBatchItem)
                                {
                                    ItemBatchMaster objItemBatch = new ItemBatchMaster();
                                    objItemBatch = item;

                                    // Each batch number is put in front of the string built so
                                    // far. For batches A, B and C this gives "C,B,A,", and the
                                    // Trim below turns it into "C,B,A".
                                    strBatchNos = item.batchNo + "," + strBatchNos;

                                    listBatch.Add(objItemBatch);
                                }

                                // With the purchasePrice pricing mode, the transfer price becomes
                                // the cost average weighted by the quantity of each batch. For
                                // example, 2 units at 10 and 1 unit at 13 give (20+13)/3 = 11.
                                // GetDecimal then applies the PriceNumber setting. In other modes
                                // the existing transPrice is kept.
                                if (string.Compare(strTransHPriceType, "purchasePrice", true) == 0)
                                {
                                    decimal Price = (lstBatchItem.Sum(p => p.costPrice * p.salesNum) / lstBatchItem.Sum(p => p.salesNum)).GetDecimal(SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                                    ItemCommealList[Index].transPrice = Price;
                                    ItemCommealList[Index].batchNoCostPrice = Price;
                                }

                                ItemCommealList[Index].lstItemBatch = listBatch;//ItemBatchMaster数据赋值

                                // The row quantity is replaced by the total across the picked
                                // batches. dgvItem_CellValidating then refuses manual edits to the
                                // quantity while a batch is shown.
                                ItemCommealList[Index].ItemQty = lstBatchItem.Sum(p => p.salesNum);

                                ItemCommealList[Index].batchNo = strBatchNos.Trim(',');

                                // For example, 3 units at a transfer price of 11 give a total of
                                // 33. This total is written before dgvItem.Refresh, so the grid
                                // shows it at once.
                                ItemCommealList[Index].TotalAmt = lstBatchItem.Sum(p => p.salesNum) * ItemCommealList[Index].transPrice;

                                dgvItem.Refresh();
                            }
                            else
                            {
                                // If the dialog returns no batches, the row is reset to the
                                // placeholder batch text, which unlocks the quantity and price
                                // cells again. ItemQty and TotalAmt keep their last values.
                                if (ItemCommealList[Index].lstItemBatch != null)
                                {
                                    ItemCommealList[Index].lstItemBatch.Clear();
                                }
                                ItemCommealList[Index].batchNo = "出货批次";
                                dgvItem.Refresh();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks each edit to the ItemQty or transPrice cell before it is committed, then writes
        /// the rounded value and the row total back to the grid. Cancelling e keeps the user in the
        /// cell.
        /// </summary>
        private void dgvItem_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                //切换输入法结构
                foreach (InputLanguage lan in InputLanguage.InstalledInputLanguages)
                {
                    if (lan.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = lan;
                        break;
                    }
                }

                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    decimal nQty = 0;

                    decimal nTransPrice = new decimal(0.00);

                    List<ItemCommealMaster> list = (List<ItemCommealMaster>)dgvItem.DataSource;

                    ItemCommealMaster objItem = list[e.RowIndex];

                    DataGridView dataGridView = (DataGridView)sender;

                    dataGridView.Rows[e.RowIndex].ErrorText = "";

                    if (string.Compare(dataGridView.Columns[e.ColumnIndex].Name, "ItemQty", true) == 0)
                    {
                        string strBatchNo = this.dgvItem.Rows[e.RowIndex].Cells["batchNo"].Value.ToString();
                        string strItemQty = this.dgvItem.Rows[e.RowIndex].Cells["ItemQty"].Value.ToString();

                        // A real batch number, meaning neither empty nor the placeholder text,
                        // locks the quantity to the batch sum. The old value is written back and
                        // the method returns without calling compute.
                        if (!string.IsNullOrEmpty(strBatchNo) && string.Compare(strBatchNo, "出货批次", true) != 0)
                        {
                            this.dgvItem.Rows[e.RowIndex].Cells["ItemQty"].Value = strItemQty;//如果选择过批次，不可以编辑数量：以批次数量为准
                            dgvItem.RefreshEdit();
                            return;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("出货数量不允许为空"), "出货数量");
                                e.Cancel = true;
                            }
                            else
                            {
                                if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                                {
                                    string barcode = e.FormattedValue.ToString();

                                    decimal inputQty = 0.00m;

                                    decimal stockQty = list[e.RowIndex].Qty.GetDecimal(null);

                                    // ToDBC runs on the text before parsing. Text that still does
                                    // not parse as a decimal cancels the edit.
                                    if (!decimal.TryParse(e.FormattedValue.ToString().ToDBC(), out inputQty))
                                    {
                                        DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]出货数量是无效数字(检查是否为中文数字).", barcode), "出货数量");

                                        e.Cancel = true;

                                        return;
                                    }

                                    // Zero counts as invalid too, so the quantity must be strictly
                                    // positive.
                                    if (inputQty <= 0.00m)
                                    {
                                        DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]出货数量不能小于0.", barcode), "出货数量");

                                        e.Cancel = true;

                                        return;
                                    }

                                    // The stock limit applies only when the recorded stock is
                                    // positive. It also requires the POS StoreManagement INI value
                                    // to be empty or read as true by GetBoolValue. For example,
                                    // with stock 5, an input of 6 is refused when the value is
                                    // empty and accepted when it reads as false.
                                    if (inputQty > stockQty && stockQty > 0.00m)
                                    {
                                        if (string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.StoreManagement.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.StoreManagement.ToString())))
                                        {
                                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]出货数量不能大于库存量[{1}].", barcode, stockQty), "出货数量");

                                            e.Cancel = true;

                                            return;
                                        }
                                    }
                                }

                                // The quantity is rounded with QtyNumber and the price is read
                                // from the row with 4 decimals. For example, 3 × 2.5 gives a
                                // totalAmt of 7.5 under the PriceNumber setting.
                                nQty = (e.FormattedValue.ToString().ToDBC()).GetDecimal(SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

                                nTransPrice = dgvItem.Rows[e.RowIndex].Cells["transPrice"].Value.ToString().GetDecimal(4);

                                this.dgvItem.Rows[e.RowIndex].Cells["ItemQty"].Value = nQty;

                                this.dgvItem.RefreshEdit();

                                this.dgvItem.Rows[e.RowIndex].Cells["totalAmt"].Value = (nQty * nTransPrice).GetDecimal(SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            }
                        }
                    }

                    if (string.Compare(dataGridView.Columns[e.ColumnIndex].Name, "transPrice", true) == 0)
                    {
                        string strBatchNo = this.dgvItem.Rows[e.RowIndex].Cells["batchNo"].Value.ToString();
                        string strTransPrice = this.dgvItem.Rows[e.RowIndex].Cells["transPrice"].Value.ToString();

                        // The price cell is locked only when a batch is chosen and the mode is
                        // purchasePrice. In other modes the price of a batched row can still be
                        // edited.
                        if (!string.IsNullOrEmpty(strBatchNo) && string.Compare(strBatchNo, "出货批次", true) != 0)
                        {
                            if (string.Compare(strTransHPriceType, "purchasePrice", true) == 0)
                            {
                                this.dgvItem.Rows[e.RowIndex].Cells["transPrice"].Value = strTransPrice;//如果选择过批次，不可以编辑调货价：以批次调货价为准
                                dgvItem.RefreshEdit();
                                return;
                            }
                        }

                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("调货价不允许为空"), "调货价");
                            e.Cancel = true;
                            return;
                        }

                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string barcode = e.FormattedValue.ToString();

                            decimal sweepNo = 0.00m;

                            if (!decimal.TryParse(e.FormattedValue.ToString().ToDBC(), out sweepNo))
                            {

                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]调货价是无效数字(检查是否为中文数字).", barcode), "调货价");

                                e.Cancel = true;

                                return;
                            }

                            // Unlike the quantity, a transfer price of 0 is accepted. Only
                            // negative values are refused.
                            if (sweepNo < 0.00m)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]调货价不能小于0.", barcode), "调货价");
                                e.Cancel = true;
                                return;
                            }
                        }

                        nTransPrice = (e.FormattedValue.ToString().ToDBC()).GetDecimal(SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);

                        nQty = dgvItem.Rows[e.RowIndex].Cells["ItemQty"].Value.ToString().GetDecimal(4);

                        this.dgvItem.Rows[e.RowIndex].Cells["transPrice"].Value = nTransPrice;
                        dgvItem.RefreshEdit();

                        this.dgvItem.Rows[e.RowIndex].Cells["totalAmt"].Value = (nQty * nTransPrice).GetDecimal(SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    }

                    // compute runs for edits in any column that reach this point, not only the two
                    // checked above.
                    compute(list);
                }
            }
            catch (Exception)
            {

                ;
            }
        }

        /// <summary>
        /// Checks the form before an operation. It returns false with a message when the grid has
        /// no rows or when no target store has been put in vendor.
        /// </summary>
        public bool verify()
        {
            if (dgvItem.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择出货商品");
                return false;
            }

            if (vendor == null || string.IsNullOrEmpty(vendor))
            {
                DrasaRiaMessageBox.ShowMsg("请选择调入门店");
                return false;
            }

            return true;
        }

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released first, and then the message is sent to this form's own
            // handle rather than to the panel.
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 0x2, 0);
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            txtCode.Focus();
        }

        /// <summary>
        /// Maps function keys to actions on the form. Escape goes to the pictureBox3 handler, F1 to
        /// OK, F3 to search, F8 to import, and F9 toggles continuous scanning. Each key is tested
        /// on its own.
        /// </summary>
        private void FrmAllocating_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.pictureBox3_Click(null, e);
            }

            if (e.KeyCode == Keys.F1)
            {
                this.btnOK_Click(null, e);
            }

            if (e.KeyCode == Keys.F3)
            {
                this.btnOption.PerformClick();
            }

            if (e.KeyCode == Keys.F8)
            {
                this.btnImport.PerformClick();
            }

            if (e.KeyCode == Keys.F9)
            {
                if (continuousSweepCheckBox.Checked)
                {
                    this.continuousSweepCheckBox.Checked = false;
                }
                else
                {
                    this.continuousSweepCheckBox.Checked = true;
                }
            }
        }

        /// <summary>
        /// Takes the incoming items that are already in ItemCommealList (matched by ItemCode,
        /// case-insensitively) out of listItem. The remaining items are the new ones for the caller
        /// to bind.
        /// </summary>
        public void Add(List<ItemMaster> listItem, List<ItemCommealMaster> ItemCommealList)
        {
            // The loop walks backwards so that RemoveAt(i) never shifts an item that has not been
            // checked yet.
            for (int i = listItem.Count - 1; i >= 0; i--)
            {
                ItemMaster objItem = listItem[i];

                for (int j = 0; j < ItemCommealList.Count; j++)
                {
                    ItemCommealMaster item = ItemCommealList[j];

                    // With stockflowItemCode "0", a duplicate is reported and dropped. With any
                    // other value, the existing row's quantity goes up by 1. In both cases index
                    // points at that row.
                    if (string.Compare(this.stockflowItemCode, "0", true) == 0)
                    {
                        if (string.Compare(objItem.ItemCode, item.ItemCode, true) == 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}],已存在调货列表中", item.ItemCode));

                            // Because of the backward loop, after several duplicates index holds
                            // the row of the earliest one in listItem. For example, with [A, B]
                            // both present, B is handled first and then A, so index ends on A's
                            // row.
                            index = ItemCommealList.IndexOf(item);

                            listItem.RemoveAt(i);

                            break;
                        }
                    }
                    else
                    {
                        if (string.Compare(objItem.ItemCode, item.ItemCode, true) == 0)
                        {
                            index = ItemCommealList.IndexOf(item);

                            // The search uses the parameter, but the increment goes through the
                            // form's field. The callers shown pass the field itself, so both refer
                            // to the same list.
                            this.ItemCommealList[j].ItemQty = this.ItemCommealList[j].ItemQty + 1;

                            listItem.RemoveAt(i);

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A lowercase 'r' moves the editor along the grid. From column index 9 it goes to the same
        /// row's transPrice. From column index 11 it goes to the next row's ItemQty. From anywhere
        /// else, focus goes back to the code box.
        /// </summary>
        private void dgvItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'r')
            {
                DataGridView dataGridView = sender as DataGridView;
                int currentRow = dataGridView.CurrentRow.Index;
                int rowsCount = dgvItem.Rows.Count;
                int currentCell = dataGridView.CurrentCell.ColumnIndex;

                if (currentCell > 0 && currentCell == 9 && currentRow >= 0 && currentRow < rowsCount)
                {
                    dgvItem.CurrentCell = dgvItem.Rows[currentRow].Cells["transPrice"];
                    dgvItem.BeginEdit(true);
                }
                else if (currentCell > 0 && currentCell == 11 && (currentRow + 1) >= 0 && (currentRow + 1) < rowsCount)
                {
                    dgvItem.CurrentCell = dgvItem.Rows[currentRow + 1].Cells["ItemQty"];
                    dgvItem.BeginEdit(true);
                }
                else
                {
                    txtCode.Focus();
                }
            }
        }

        /// <summary>
        /// Handling DataError with an empty body stops the DataGridView from showing its default
        /// error dialog for formatting or parsing failures.
        /// </summary>
        private void dgvItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Merges sales detail lines into ItemCommealList by exact, case-sensitive ItemCode. An
        /// existing row gets the line's return and sales quantities added. An unknown code gets a
        /// new row built from the line.
        /// </summary>
        public void GetOrderExent(List<SalesDetailMaster> objSales)
        {
            try
            {
                List<string> itemidlist = new List<string>();
                if (objSales != null && objSales.Count > 0)
                {
                    foreach (SalesDetailMaster objSale in objSales)
                    {
                        SalesDetailMaster objItem = objSale;

                        ItemCommealMaster item = ItemCommealList.Find(p => p.ItemCode == objItem.ItemCode);

                        if (item != null)
                        {
                            // Merged rows keep their transPrice and TotalAmt. Only FreeQty and
                            // ItemQty grow, and GetDecimal is used here without the QtyNumber
                            // setting.
                            item.FreeQty = item.FreeQty + objItem.ReturnQty.GetDecimal();
                            item.ItemQty = item.ItemQty + objItem.SalesQty.GetDecimal();
                        }
                        else
                        {
                            ItemCommealMaster itemMaster = new ItemCommealMaster();
                            itemMaster.ObjectState = DataState.New;
                            itemMaster.ItemCode = objItem.ItemCode;
                            itemMaster.ItemName = objItem.ItemName;
                            itemMaster.PurchasePrice = objItem.SalesPrice.GetDecimal();
                            itemMaster.RetailPrice = objItem.RetailPrice;
                            itemMaster.ItemQty = objItem.SalesQty.GetDecimal(SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            itemMaster.FreeQty = objItem.ReturnQty.GetDecimal(SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            itemMaster.UnitName = objItem.UnitName;
                            itemMaster.ItemId = objItem.ItemId;
                            itemMaster.Price = itemMaster.ItemQty * itemMaster.PurchasePrice;
                            itemMaster.Qty = objItem.Subtotal;
                            itemMaster.SelfNum = objItem.SelfNum;
                            itemMaster.Specification = objItem.Specificateion;
                            itemMaster.VendorName = objItem.VendorName;
                            // Adding an empty string turns BatchCtl into text, with null giving an
                            // empty string. The result can then be compared with "1" like the
                            // other rows.
                            itemMaster.isBatchCtl = objSale.BatchCtl + "";
                            itemMaster.ItemType = objSale.ItemType;
                            itemMaster.vipPrice = objItem.VIPPrice.ToString();
                            itemMaster.vipPrice2 = objItem.VIPPrice2.GetDecimal();
                            itemMaster.vipPrice3 = objItem.VIPPrice3.GetDecimal();
                            itemMaster.vipPrice4 = objItem.VIPPrice4.GetDecimal();
                            itemMaster.wholePrice1= objItem.WholePrice1.GetDecimal();
                            itemMaster.wholePrice2 = objItem.WholePrice2.GetDecimal();
                            itemMaster.wholePrice3 = objItem.WholePrice3.GetDecimal();
                            itemMaster.wholePrice4 = objItem.WholePrice4.GetDecimal();
                            // The transfer price is derived from the row's own price fields
                            // according to strTransHPriceType, so those fields must be set before
                            // this call.
                            itemMaster.transPrice = getTransPriceExtend(strTransHPriceType, itemMaster);
                            // The total is rounded with PriceNumber, so its decimals follow the
                            // price setting.
                            itemMaster.TotalAmt = (itemMaster.transPrice * itemMaster.ItemQty).GetDecimal(SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            // The placeholder batch text is shown only when batch handling is on
                            // and the item is batch-controlled. Otherwise the cell is left empty,
                            // so the batch lock in validation stays off.
                            itemMaster.batchNo = isBach && string.Compare(itemMaster.isBatchCtl, "1", true) == 0 ? "出货批次" : string.Empty;
                            // Only the ids of newly created rows are collected, so merged rows are
                            // not sent for the stock lookup.
                            itemidlist.Add(objItem.ItemId);
                            this.ItemCommealList.Add(itemMaster);
                        }
                    }
                    // The stock lookup runs only when stock display is allowed and the system
                    // reports it is online.
                    if (IsShowStkQty && SysConfig.IsNetworkOnline)
                    {
                        SelectYunStockExcend(itemidlist, this.ItemCommealList);
                    }
                    this.Bind();
                    compute(this.ItemCommealList);
                }
            }
            catch
            {

                ;
            }
        }

        /// <summary>
        /// Opens the item search with the scanned code, adds the chosen items, and then decides
        /// where focus goes.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            index = -1;
            dgvItem.RowTemplate.Height = 42;
            FrmSearchItem frmSearchItem = new FrmSearchItem(txtCode.Text.Trim(), "S", "AL", string.Empty, this);
            frmSearchItem.StartPosition = FormStartPosition.CenterParent;
            frmSearchItem.ShowDialog();

            if (frmSearchItem.DialogResult == DialogResult.OK)
            {
                List<ItemMaster> listItem = frmSearchItem.ReturnItemList;
                if (listItem != null && listItem.Count > 0)
                {
                    // With addToListCheckBox unchecked, Add is skipped, so items already in the
                    // list reach ChioseBind as well.
                    if (addToListCheckBox.Checked)
                    {
                        Add(listItem, ItemCommealList);
                    }

                    if (IsShowStkQty && SysConfig.IsNetworkOnline)
                    {
                        List<string> itemidlist = new List<string>();
                        foreach (ItemMaster item in listItem)
                        {
                            itemidlist.Add(item.Id);
                        }
                        // The ids come from listItem after Add has run, so only the remaining
                        // items are looked up.
                        SelectYunStock(itemidlist, listItem);
                    }
                    this.ChioseBind(listItem);
                    txtCode.Text = "";
                }
            }

            if (this.continuousSweepCheckBox.Checked)
            {
                txtCode.Focus();
            }
            else
            {
                // When continuous scanning is off and index was set by Add or by the binding step,
                // that row's quantity cell opens for editing.
                if (dgvItem.Rows.Count > 0 && index > -1 && index != -1)
                {
                    dgvItem.CurrentCell = dgvItem.Rows[index].Cells["ItemQty"];
                    dgvItem.BeginEdit(true);
                }
            }
        }

        /// <summary>
        /// Imports items from a file dialog. Each valid record is copied into a new ItemMaster,
        /// duplicates go through Add, and the rest are bound. Focus always returns to txtCode.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            FrmGoodImport frmSearchItem = new FrmGoodImport("TH", string.Empty);
            frmSearchItem.StartPosition = FormStartPosition.CenterParent;
            frmSearchItem.ShowDialog();

            if (frmSearchItem.DialogResult == DialogResult.OK)
            {
                List<StockCheckImportRM<ItemMaster>> Items = frmSearchItem.validRmList;
                if (Items != null)
                {
                    List<string> itemidlist = new List<string>();
                    List<ItemMaster> listItem = new List<ItemMaster>();
                   
                    for (int i = 0; i < Items.Count; i++)
                    {
                        StockCheckImportRM<ItemMaster> stockCheckImportRM =
                          Items[i];

                        ItemMaster itemMaster = new ItemMaster();
                        itemMaster.ItemCode = stockCheckImportRM.Data.ItemCode;
                        itemMaster.ItemName = stockCheckImportRM.Data.ItemName;
                        // StkQty takes the imported count (number), not a stock figure from the
                        // item data.
                        itemMaster.StkQty = stockCheckImportRM.number;
                        itemMaster.PurchasePrice = stockCheckImportRM.Data.PurchasePrice;
                        itemMaster.UnitName = stockCheckImportRM.Data.UnitName;
                        itemMaster.Id = stockCheckImportRM.Data.Id;
                        itemMaster.RetailPrice = stockCheckImportRM.Data.RetailPrice;
                        itemMaster.SelfNum = stockCheckImportRM.Data.SelfNum;
                        itemMaster.isBatchCtl = stockCheckImportRM.Data.isBatchCtl;
                        itemMaster.ItemType = stockCheckImportRM.Data.ItemType;
                        itemMaster.VipPrice1 = stockCheckImportRM.Data.VipPrice1;
                        itemMaster.VipPrice2 = stockCheckImportRM.Data.VipPrice2;
                        itemMaster.VipPrice3 = stockCheckImportRM.Data.VipPrice3;
                        itemMaster.VipPrice4 = stockCheckImportRM.Data.VipPrice4;
                        itemMaster.VipPrice5 = stockCheckImportRM.Data.VipPrice5;
                        itemMaster.WholePrice1 = stockCheckImportRM.Data.WholePrice1;
                        itemMaster.WholePrice2 = stockCheckImportRM.Data.WholePrice2;
                        itemMaster.WholePrice3 = stockCheckImportRM.Data.WholePrice3;
                        itemMaster.WholePrice4 = stockCheckImportRM.Data.WholePrice4;
                        itemMaster.WholePrice5 = stockCheckImportRM.Data.WholePrice5;
                        itemMaster.Specification = stockCheckImportRM.Data.Specification;
                        // itemidlist is filled before Add runs, so it still holds ids of items
                        // that Add removes from listItem.
                        itemidlist.Add(stockCheckImportRM.Data.Id);
                        listItem.Add(itemMaster);
                    }
                    // Unlike btnOption_Click, imports always go through Add, whatever
                    // addToListCheckBox says.
                    Add(listItem, ItemCommealList);

                    if (IsShowStkQty && SysConfig.IsNetworkOnline)
                    {
                        SelectYunStock(itemidlist, listItem);
                    }
                    this.ChioseBind(listItem);
                }
            }

            txtCode.Focus();
        }

        /// <summary>
        /// Sets up column visibility and layout, fills the device combo box with three entries
        /// keyed by model code, and selects the first entry. The transfer price setting is loaded
        /// last.
        /// </summary>
        private void FrmAllocating_Load(object sender, EventArgs e)
        {
            this.SetDisplayCloumn();

            this.SetColumn();

            this.comPringType.DropDownStyle = ComboBoxStyle.DropDownList;

            List<DictionaryEntry> invs = new List<DictionaryEntry>();

            invs.Add(new DictionaryEntry("8800", "8800盘点机"));           
            invs.Add(new DictionaryEntry("9800", "9800盘点机"));
            invs.Add(new DictionaryEntry("AB-890", "AB-890盘点机"));

            this.comInventory.DataSource = invs;
            this.comInventory.ValueMember = "key";
            this.comInventory.DisplayMember = "value";
            this.comInventory.SelectedIndex = 0;

            label8.Text = "该盘点机操作步骤:1.盘点操作中点击数据上传";
            label9.Text = "                                 2.点击读取盘点机数据按钮";
            this.getAllocatingPrice();
        }

        /// <summary>
        /// Decides from the login staff's permission codes whether the PurchasePrice and Qty
        /// columns are shown. It also sets bPurchase and IsShowStkQty, which control the stock
        /// lookups elsewhere in this form.
        /// </summary>
        private void SetDisplayCloumn()
        {
            bool isSPriceVisable = false;

            bool isHKQtyVisable = false;

            // The continuous scanning box starts checked only when the INI value is exactly "1".
            continuousSweepCheckBox.Checked = SysConfig.GetInstance().SysINIData.ConntinuousSweep == "1";

            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] strArray = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (string str in strArray)
                {
                    if (str == "9000")//显示成本价/进价
                    {
                        dgvItem.Columns["PurchasePrice"].Visible = true;
                        isSPriceVisable = true;
                        bPurchase = true;
                    }

                    if (str == "9001")//显示是否显示库存
                    {
                        dgvItem.Columns["Qty"].Visible = true;

                        IsShowStkQty = true;

                        isHKQtyVisable = true;
                    }

                    // These checks run on each loop pass, but once a code sets a flag it stays
                    // set. For "9001,9000", the first pass shows Qty and hides PurchasePrice, and
                    // the second pass shows PurchasePrice again, so both end up visible.
                    if (!isSPriceVisable)
                    {
                        dgvItem.Columns["PurchasePrice"].Visible = false;
                        bPurchase = false;
                    }

                    if (!isHKQtyVisable)
                    {
                        IsShowStkQty = false;
                        dgvItem.Columns["Qty"].Visible = false;
                    }
                }
            }
            else
            {
                dgvItem.Columns["PurchasePrice"].Visible = false;
                dgvItem.Columns["Qty"].Visible = false;
                bPurchase = false;
            }

            //超级码
            if (SysConfig.GetInstance().G_LoginStaff.StaffCode == "1001")
            {
                dgvItem.Columns["PurchasePrice"].Visible = true;
                dgvItem.Columns["Qty"].Visible = true;
                bPurchase = true;
            }

            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                // For stores that include the main store, a sub-store entry of "9000" with any
                // value other than "1" hides the purchase price. This overrides the earlier steps
                // and ends the method.
                if (SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                {
                    foreach (string perm in SysConfig.GetInstance().SubstorePermmgrList)
                    {
                        string[] subp = perm.Split(':');
                        if (subp[0] == "9000" && subp[1] != "1")
                        {
                            dgvItem.Columns["PurchasePrice"].Visible = false;
                            bPurchase = false;
                            return;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Opens the transfer order list modally, with action type "dh".
        /// </summary>
        private void lklblAllocatingList_Click(object sender, EventArgs e)
        {
            FrmAllocatingList objfrmSaleOrderList = new FrmAllocatingList("dh") { StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false,acctionType="dh" };
            objfrmSaleOrderList.ShowDialog();
        }

        /// <summary>
        /// Toggles isoutqty and stores it as "true" or "false" under the POS StoreManagement INI
        /// key. dgvItem_CellValidating reads that same key before refusing a quantity above stock,
        /// so the toggle governs that check for later edits.
        /// </summary>
        private void SetQtyShortcut()
        {
            isoutqty = !isoutqty;
            string isoutqty1 = isoutqty ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.StoreManagement, isoutqty1);
            SetIsQtyPic();

            // The value is read back after writing, so strVeryNumber holds what the INI file now
            // contains.
            strVeryNumber = INIFile.GetInstance().IniReadValue("POS", INIType.StoreManagement.ToString());
        }
    }
}

/*
 * Keeps the list of items chosen for label or tag printing in step with a source grid
 * (dataGridView1, backed by a BindingCollection) and a selection grid (dgvSelectItem), and saves
 * the label-or-tag choice to the INI file. Every way of picking items follows the same path:
 * clicking or double-clicking a row, taking every row for a promotion, choosing new items, or
 * importing a purchase, promotion, adjustment or allocation document. Each builds a candidate
 * list, passes it through Add to drop or merge item codes already in ListItem, then through
 * SelectBind to append the rest, rebind and total. Shared state is ListItem, printNumber (from
 * txtNuber), chbadd and the IsStockSetPrintNum setting. Imported documents set each print count
 * either from a document quantity or to 1.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI.BLL;
using DrasaRia.SysManageUI.Utils;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class FrmPrintItem : BaseForm
    {
        #region 处理
        /// <summary>
        /// 选中的数据
        /// </summary>
        /// <param name="list"></param>
        public void SelectBind(List<ItemMaster> list)
        {
            #region
            // When txtNuber has text, printNumber overwrites whatever count the caller set,
            // including counts taken from imported document quantities. The object itself is
            // appended to ListItem, so an item taken from dataGridView1 is the same object in both
            // grids.
            foreach (ItemMaster e in list)
            {
                if (!string.IsNullOrEmpty(this.txtNuber.Text.Trim()))//设置打印张数
                {
                    e.PrintCount = this.printNumber;
                }
                ListItem.Add(e);
            }
            // FindAll returns a new list, so the grid shows a snapshot, and every change to
            // ListItem has to be followed by a rebind like this one.
            this.dgvSelectItem.DataSource = ListItem.FindAll(p => p.ObjectState != DataState.Deleted);
            if (ListItem != null && ListItem.Count >= 0)
            {
                // The total sums PrintCount over ListItem. For example, entries with counts 2 and
                // 3 show "5".
                lblItemTotal.Text = ListItem.Sum(p => p.PrintCount).ToString();
            }
            if (this.chkfocus.Checked)
            {
                // The last row holds the most recently appended entry, so the cursor lands in its
                // second cell, ready to type a count.
                if (this.dgvSelectItem.Rows.Count > 0)
                {
                    this.dgvSelectItem.CurrentCell = dgvSelectItem.Rows[this.dgvSelectItem.Rows.Count - 1].Cells[1];
                    this.dgvSelectItem.BeginEdit(true);
                }
            }
            else
            {
                this.txtSeach.Focus();
            }
            // The search box is cleared after every call, even when the candidate list was empty.
            this.txtSeach.Text = string.Empty;
            #endregion
        }

        #endregion

        #region 方法
        /// <summary>
        /// Only Enter pressed while the current cell is being edited moves focus to the search box.
        /// Other keys, and Enter outside edit mode, are left to the grid.
        /// </summary>
        private void dgvSelectItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            //如果数量编辑状态下按回车键确认编辑
            if (e.KeyChar == '\r' && ((DataGridView)sender).CurrentCell.IsInEditMode == true)
            {
                txtSeach.Focus();
            }

        }

        #endregion

        #region 已打印商品列表
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the first column's content act, and the header row (index -1) is
            // ignored. The row index is used directly as the index into the BindingCollection.
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                BindingCollection<ItemMaster> list = (BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
                ItemMaster item = list[e.RowIndex];
                List<ItemMaster> itList = new List<ItemMaster>();
                itList.Add(item);
                // Add has to run before SelectBind. It removes codes already selected, or raises
                // their count, so SelectBind only appends items that are new.
                Add(itList, this.ListItem);
                SelectBind(itList);
            }
        }
        /// <summary>
        /// Filters SelectList in place against list, matching ItemCode without regard to case. A
        /// match is removed from SelectList, and when chbadd is checked the existing entry's
        /// PrintCount is also raised by one.
        /// </summary>
        public void Add(List<ItemMaster> SelectList, List<ItemMaster> list)
        {
            // The loop runs from the end so that RemoveAt(i) never shifts an entry that has not
            // been visited yet.
            for (int i = SelectList.Count - 1; i >= 0; i--)
            {
                ItemMaster s = SelectList[i];

                // When list is null nothing is removed. Entries inside SelectList are only
                // compared with list, not with each other.
                for (int j = 0; list != null && j < list.Count; j++)
                {
                    //是否需要添加打印张数
                    ItemMaster it = list[j];
                    if (chbadd.Checked)
                    {
                        if (string.Compare(s.ItemCode, it.ItemCode, true) == 0)
                        {
                            // Example: ListItem holds code "a01" with count 2, and "A01" is picked
                            // again with chbadd checked. The existing entry becomes 3 and nothing
                            // new is appended.
                            it.PrintCount = it.PrintCount + 1;
                            SelectList.RemoveAt(i);
                            break;
                        }
                    }
                    else
                    {
                        if (string.Compare(s.ItemCode, it.ItemCode, true) == 0)
                        {
                            SelectList.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region  选择商品
        private void dgvSelectItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on a data row whose column is bound to "operation". Any other click just
            // refreshes the total, which picks up counts typed into the grid.
            if (e.RowIndex != -1 && string.Compare(this.dgvSelectItem.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
            {

                List<ItemMaster> list = (List<ItemMaster>)this.dgvSelectItem.DataSource;
                if (list != null)
                {
                    ItemMaster model = list[e.RowIndex];
                    // An entry in the New state is only removed and marked Modified. The source
                    // grid is left untouched.
                    if (model != null && model.ObjectState == DataState.New) //删除对象
                    {
                        this.ListItem.Remove(model);
                        model.ObjectState = DataState.Modified;
                    }
                    else
                    {
                        this.ListItem.Remove(model);
                        BindingCollection<ItemMaster> items = (BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
                        if (items != null && items.Count > 0)
                        {
                            foreach (ItemMaster item in items)
                            {
                                // With IsStockSetPrintNum "1", only source rows with the removed
                                // item's code get their count restored to the whole-number Qty
                                // (for example 6), and only when Qty is above 0 and differs from
                                // the count. Otherwise every source row is reset to 1.
                                if (SysConfig.GetInstance().SysINIData.IsStockSetPrintNum == "1")
                                {
                                    int qty = DataParse.GetInt(item.Qty);
                                    if (item.ItemCode == model.ItemCode && item.PrintCount != qty && qty > 0)
                                    {
                                        item.PrintCount = qty;
                                    }
                                }
                                else
                                {
                                    item.PrintCount = 1;
                                }
                            }
                            this.dataGridView1.Refresh();
                        }
                    }
                    // Rebinds and re-totals after the removal, then opens the first cell of the
                    // last remaining row for editing.
                    this.dgvSelectItem.DataSource = ListItem.FindAll(p => p.ObjectState != DataState.Deleted);
                    if (ListItem != null && ListItem.Count >= 0)
                    {
                        lblItemTotal.Text = ListItem.Sum(p => p.PrintCount).ToString();
                    }
                    if (this.dgvSelectItem.Rows.Count > 0)
                    {
                        this.dgvSelectItem.CurrentCell = dgvSelectItem.Rows[this.dgvSelectItem.Rows.Count - 1].Cells[0];
                        this.dgvSelectItem.BeginEdit(true);
                    }
                }
            }
            else
            {
                if (ListItem != null && ListItem.Count >= 0)
                {
                    lblItemTotal.Text = ListItem.Sum(p => p.PrintCount).ToString();
                }
            }
        }


        #endregion

        #region 清空事件
        private void btnempty_Click(object sender, EventArgs e)
        {
            // Runs only after the user confirms. Either way, chkChoice is then cleared and focus
            // returns to the search box.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认清空打印商品信息", "确认") == System.Windows.Forms.DialogResult.Yes)
            {
                BindingCollection<ItemMaster> lst = (BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
                if (lst != null && lst.Count > 0 && ListItem != null && ListItem.Count > 0)
                {

                    for (int i = 0; i < this.ListItem.Count; i++)
                    {
                        ItemMaster s = this.ListItem[i];
                        for (int j = 0; j < lst.Count; j++)
                        {
                            ItemMaster it = lst[j];
                            // This is checked for each pair of selected entry and source row, so
                            // the reset to 1 in the else branch hits every source row once for
                            // each selected entry.
                            if (SysConfig.GetInstance().SysINIData.IsStockSetPrintNum == "1")
                            {
                                if (s.ItemCode == it.ItemCode && it.PrintCount != DataParse.GetInt(it.Qty) && DataParse.GetInt(it.Qty) > 0)
                                {
                                    // Takes the text before the decimal point as the count. For
                                    // example, a Qty shown as "12.50" gives 12.
                                    if (it.Qty.ToString().Contains('.'))
                                    {
                                        it.PrintCount = int.Parse(it.Qty.ToString().Substring(0, it.Qty.ToString().IndexOf('.')));
                                    }
                                    else
                                    {
                                        it.PrintCount = int.Parse(it.Qty.ToString());
                                    }

                                }
                            }

                            else
                            {
                                it.PrintCount = 1;
                            }
                        }
                    }
                    this.dataGridView1.Refresh();
                }
                ListItem.Clear();
                // After the clear, the grid is bound to ListItem itself instead of a FindAll copy.
                // The next SelectBind rebinds it to a copy again.
                this.dgvSelectItem.DataSource = ListItem;
                lblItemTotal.Text = "0";
                // Unticks the dgvCheckBox cell on every source row.
                for (int i = 0; i < this.dataGridView1.RowCount; i++)
                {
                    this.dataGridView1.Rows[i].Cells["dgvCheckBox"].Value = false;
                }
            }
            chkChoice.Checked = false;
            this.txtSeach.Focus();
        }
        #endregion

        #region 双击选择添加
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same path as the first-column click, but for any column. The header row is skipped.
            if (e.RowIndex < 0)
            {
                return;
            }
            BindingCollection<ItemMaster> lst = (BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
            ItemMaster itemMaster = lst[e.RowIndex];
            List<ItemMaster> list = new List<ItemMaster>();
            list.Add(itemMaster);
            Add(list, this.ListItem);
            SelectBind(list);
        }
        #endregion

        #region 已打印列表编辑时判断是否保存
        private void dgvSelectItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Any exception in this handler is swallowed, so the edit is then accepted as it
            // stands.
            try
            {
                #region 修改中英文切换

                // Before validating, switches to the first installed input language whose layout
                // name matches this exact string, if any.
                foreach (InputLanguage item in InputLanguage.InstalledInputLanguages)
                {

                    //获取当前系统中 输入法列表  进行循环

                    if (item.LayoutName == "中文(简体) - 美式键盘")
                    {

                        InputLanguage.CurrentInputLanguage = item;

                        break;

                    }

                }

                #endregion

                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    // The row object is taken from dataGridView1 by the same row index as this
                    // grid when that row exists. The name edit below matches rows by item code.
                    BindingCollection<ItemMaster> list = (BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
                    ItemMaster tags = list != null && e.RowIndex < list.Count ? list[e.RowIndex] : null;
                    DataGridView dgv = (DataGridView)sender;

                    // Clears the row's error text before this edit is checked.
                    dgv.Rows[e.RowIndex].ErrorText = "";

                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "PrintCount", true) == 0)
                    {
                        // An empty count cancels validation, so the user stays in the cell.
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("请输入打印张数"), "打印张数");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string strPrintCount = e.FormattedValue.ToString();
                            int tempCount = 0;
                            // Text that does not parse as an int goes through ToDBC and is written
                            // to the row's first cell without cancelling. A parsed value must be
                            // from 1 to 999, so 1000 is rejected.
                            if (!int.TryParse(e.FormattedValue.ToString(), out tempCount))
                            {
                                string dgvValue = ToDBC(e.FormattedValue.ToString());
                                this.dgvSelectItem.Rows[e.RowIndex].Cells[0].Value = dgvValue;
                                this.dgvSelectItem.RefreshEdit();
                            }
                            else if (tempCount <= 0 || tempCount >= 1000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]打印张数必须大于0小于1000", strPrintCount), "打印张数");
                                e.Cancel = true;
                                return;
                            }
                        }


                    }

                    // A name edited here is copied into the source grid row with the same item code.
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "itemNameDataGridViewTextBoxColumn", true) == 0) //商品名称
                    {
                        string itemName = e.FormattedValue.ToString();
                        List<ItemMaster> selectList = dgv.DataSource as List<ItemMaster>;
                        // The edited row comes from this grid's own List data source. The copy
                        // only reaches source rows that fall within both the BindingCollection
                        // count and the grid's row count.
                        ItemMaster selected = selectList != null && e.RowIndex < selectList.Count ? selectList[e.RowIndex] : null;
                        for (int i = 0; selected != null && list != null && i < list.Count && i < this.dataGridView1.Rows.Count; i++)
                        {
                            if (string.Compare(list[i].ItemCode, selected.ItemCode, true) == 0)
                            {
                                this.dataGridView1.Rows[i].Cells["itemNameDataGridViewTextBoxColumn"].Value = itemName;
                            }
                        }


                    }

                }


            }
            catch (Exception)
            {
            }

        }


        #endregion

        #region  选择新品价格

        /// <summary>
        /// Opens FrmChooseNewItem modally and copies its returned items only when it closes with
        /// OK.
        /// </summary>
        private void btnNewItem_Click(object sender, EventArgs e)
        {
            List<ItemMaster> list = new List<ItemMaster>();
            FrmChooseNewItem f3 = new FrmChooseNewItem();
            f3.StartPosition = FormStartPosition.CenterParent;
            f3.ShowDialog();
            if (f3.DialogResult == DialogResult.OK)
            {
                if (f3.returnPrintItemList != null && f3.returnPrintItemList.Count > 0)
                {
                    foreach (ItemMaster item in f3.returnPrintItemList)
                    {
                        list.Add(item);
                    }
                }
            }
            // Add and SelectBind run even after a cancel. With an empty list they still rebind,
            // re-total, move focus and clear the search box.
            Add(list, this.ListItem);
            SelectBind(list);
        }

        #endregion


        #region 促销换价
        private void btnPromH_Click(object sender, EventArgs e)
        {
            // Stops with a message when the source grid has no rows.
            if (this.dataGridView1.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无商品信息");
                return;
            }
            List<ItemMaster> list = new List<ItemMaster>();
            BindingCollection<ItemMaster> items = (BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
            for (int i = 0; i < this.dataGridView1.RowCount; i++)
            {
                ItemMaster item = items[i];
                list.Add(item);
            }
            // Every source row goes through Add. With chbadd checked, rows already selected get
            // one more print each, and the rest are appended.
            Add(list, this.ListItem);
            SelectBind(list);
        }

        #endregion

        private void txtNuber_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty text means one print per item.
                if (string.IsNullOrEmpty(txtNuber.Text.Trim()))
                {
                    this.printNumber = 1;
                }
                else if (!string.IsNullOrEmpty(txtNuber.Text.Trim()))
                {
                    int numberSd = 0;
                    // The && binds before ||, so the message shows for text that does not parse or
                    // for a negative number.
                    if (!string.IsNullOrEmpty(this.txtNuber.Text.Trim()) && !int.TryParse(this.txtNuber.Text.Trim(), out numberSd) || numberSd < 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("打印张数格式错误");
                        this.txtNuber.Focus();
                        return;
                    }
                    // Counts must be from 1 to 1000. On an error, printNumber keeps its previous
                    // value and the rows are not changed.
                    if (DataParse.GetInt(txtNuber.Text) <= 0 || DataParse.GetInt(txtNuber.Text) > 1000)
                    {
                        DrasaRiaMessageBox.ShowMsg("打印张数必须大于0小于等于1000");
                        this.txtNuber.Focus();
                        return;
                    }
                }
                int sumCount = 0;
                // Writes printNumber into every selection row and sets the total to rows times
                // printNumber. For example, 3 rows with "5" show "15".
                this.printNumber = !string.IsNullOrEmpty(txtNuber.Text.Trim()) ? DataParse.GetInt(txtNuber.Text.Trim()) : 1;
                for (int j = 0; j < this.dgvSelectItem.Rows.Count; j++)
                {
                    this.dgvSelectItem.Rows[j].Cells["PrintCount"].Value = printNumber;
                    sumCount += printNumber;
                }
                lblItemTotal.Text = sumCount.ToString();
            }
            catch (Exception)
            {



            }
         }

        #region 单据导入
        private void btnInvoices_Click(object sender, EventArgs e)
        {
            FrmChooseOrder orderfrm = new FrmChooseOrder();
            orderfrm.StartPosition = FormStartPosition.CenterParent;
            orderfrm.ShowDialog();
            // Only an OK result imports anything. The allocation detail list wins first, then the
            // adjustment list, and otherwise the order type chooses the loader.
            if (orderfrm.DialogResult == DialogResult.OK)
            {
                bool isYes = orderfrm.IsYes;
                bool isbig = orderfrm.isbig;
                #region
                if (orderfrm.posStockflowdetailList != null && orderfrm.posStockflowdetailList.Count > 0)
                {
                    // Keeps the allocation list in the posStockflowdetailList field. Loads then
                    // works on that same list.
                    posStockflowdetailList = orderfrm.posStockflowdetailList;
                    Loads(posStockflowdetailList, isYes, isbig);
                }
                else
                {
                    if (orderfrm.adjustPriceDetailList != null && orderfrm.adjustPriceDetailList.Count > 0)
                    {
                        LoadAdj(orderfrm.adjustPriceDetailList);
                    }
                    else
                    {
                        // Null order values become empty strings, and an empty id makes LoadItem
                        // do nothing.
                        string selectOrderId = orderfrm.OrderId != null ? orderfrm.OrderId.ToString() : string.Empty;
                        string selectOrderNo = orderfrm.OrderCode != null ? orderfrm.OrderCode.ToString() : string.Empty;
                        string OrderType = orderfrm.strOrderType != null ? orderfrm.strOrderType.ToString() : string.Empty;
                        // The "YPR" type (case-insensitive) is loaded by LoadYPurchase. Every
                        // other type goes to LoadItem.
                        if (string.Compare(OrderType, "YPR", true) == 0)
                        {
                            LoadYPurchase(selectOrderId, isYes);
                        }
                        else
                        {
                            LoadItem(OrderType, selectOrderId, selectOrderNo, isYes);
                        }
                    }
                }
                #endregion
            }
        }

        public void LoadYPurchase(string orderId, bool isYes)
        {
            List<PurchaseDetail> lstPurcase = new List<PurchaseDetail>();
            // The detail fetch runs inside FrmWaiting, and the lambda stores its result in
            // lstPurcase, which is read once the dialog closes.
            FrmWaiting frmWaiting = new FrmWaiting((object obj, EventArgs args) =>
            {
                lstPurcase = GoodsTrafficBLL.GetselectPurchaseDetail(StoreId, orderId);

            }, 30, "正在获取商品明细,请稍后...", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);

            // A non-empty Message from the waiting form is shown and the import stops.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                return;
            }

            if (lstPurcase != null && lstPurcase.Count > 0)
            {
                List<ItemMaster> list = new List<ItemMaster>();

                foreach (PurchaseDetail item in lstPurcase)
                {
                    // Details whose code finds no item are skipped.
                    ItemMaster Model = ItemBLL.getInstance().GetModelTakeByKeywordExtend(item.itemCode);//获取商品

                    if (Model != null)
                    {
                        decimal qty = DataParse.GetDecimal(item.rqQty, 0);
                        // Convert.ToInt32 on a decimal rounds to the nearest even number at .5.
                        // For example, 2.5 gives 2 and 3.5 gives 4.
                        Model.PrintCount = isYes ? Convert.ToInt32(qty) : 1;
                        list.Add(Model);
                    }
                }
                Add(list, this.ListItem);
                SelectBind(list);

            }

        }
        public void LoadItem(string orderType, string orderId, string orderNo, bool isYes)
        {

            // Does nothing without an order id.
            if (!string.IsNullOrEmpty(orderId))
            {
                List<ItemMaster> list = new List<ItemMaster>();
                // Order types P, RQ and XTJH are matched by their enum names, ignoring case, and
                // read purchase items, taking counts from item quantities when isYes is set.
                if (string.Compare(orderType, EnumOrder.P.ToString(), true) == 0 || string.Compare(orderType, EnumOrder.RQ.ToString(), true) == 0 || string.Compare(orderType, EnumOrder.XTJH.ToString(), true) == 0)
                {
                    List<StockManage.Entity.PurchaseDetailMaster> itemList = StockManage.BLL.PurchaseDetailBLL.GetInstance().GetPurchaseItem(orderId, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    if (itemList != null && itemList.Count > 0)
                    {
                        foreach (StockManage.Entity.PurchaseDetailMaster item in itemList)
                        {
                            ItemMaster Model = ItemBLL.getInstance().GetTagModeById(item.ItemId);
                            if (Model != null)
                            {
                                Model.PrintCount = isYes ? Convert.ToInt32(item.Qty) : 1;
                                list.Add(Model);
                            }

                        }
                    }
                }
                else if (string.Compare(orderType, EnumOrder.MJ.ToString(), true) == 0) //促销DM
                {
                    // Promotion details carry the discount price and start and end dates onto each
                    // item, with one print each.
                    List<PromItemMaster> itemList = PromItemBLL.GetInstance().GetPromItemDetail(orderId, SysConfig.GetInstance().G_StoreInfo.TradeType);
                    if (itemList != null && itemList.Count > 0)
                    {
                        foreach (PromItemMaster item in itemList)
                        {
                            ItemMaster Model = ItemBLL.getInstance().GetTagModeById(item.ItemId);    //获取商品详情
                            if (Model != null)
                            {
                                // When ItemValue has no value, GetValueOrDefault supplies the
                                // type's default.
                                Model.PromDiscPrice = item.ItemValue.GetValueOrDefault();
                                Model.PrintCount = 1;
                                Model.PromStartDate= item.PromStartDate;
                                Model.PromEndDate = item.PromEndDate;
                                list.Add(Model);
                            }

                        }
                    }
                }
                else
                {
                    // Any other order type is read as a price-adjustment order.
                    List<AdjustPriceDetailMaster> itemlist = AdjustPriceDetailBLL.GetInstance().GetAdjustPriceDetail(orderId, SysConfig.GetInstance().G_StoreInfo.TradeType);
                    if (itemlist != null && itemlist.Count > 0)
                    {
                        foreach (AdjustPriceDetailMaster item in itemlist)
                        {
                            ItemMaster model = new ItemMaster();
                            // The JSON round trip copies the adjustment detail's properties into a
                            // new ItemMaster by matching property names.
                            model = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemMaster>(Newtonsoft.Json.JsonConvert.SerializeObject(item));
                            model.PrintCount = 1;
                            // The retail price from the adjustment becomes the price shown as
                            // discount price.
                            model.PromDiscPrice = item.RetailPrice;
                            list.Add(model);


                        }
                    }
                }
                Add(list, this.ListItem);
                SelectBind(list);
            }

        }
        /// <summary>
        /// Builds print items from allocation details. falg chooses between the detail's transQty
        /// and a count of 1, and isBig turns on the large-unit handling.
        /// </summary>
        public void Loads(List<DrasaRia.API.recordAllocatingDetail> posStockflowdetailList, bool falg, bool isBig)
        {
            #region
            List<ItemMaster> list = new List<ItemMaster>();

            foreach (DrasaRia.API.recordAllocatingDetail item in posStockflowdetailList)
            {
                ItemMaster Model = new ItemMaster();
                // With isBig, both branches set falg to true, so every item's count then comes
                // from transQty, whatever falg was passed in.
                if (isBig)//大小单位
                {
                    //商品是否有大单位
                    if (item.isMultiPackage.Equals("1"))
                    {
                        Model = null;
                        falg = true;
                        List<ItemMaster> itemInfo = ItemBLL.getInstance().ItemInfoExend(item.itemCode);
                        // From the item's unit variants: more than two picks the "N" type, one is
                        // used as is, two picks "G" and converts transQty into that unit. None
                        // found means the detail is skipped.
                        if (itemInfo != null && itemInfo.Count > 2) { Model = itemInfo.Find(p => p.ItemType == "N"); }
                        else if (itemInfo != null && itemInfo.Count == 1) { Model = itemInfo[0]; }
                        else if (itemInfo != null && itemInfo.Count == 2)
                        {
                            Model = itemInfo.Find(p => p.ItemType == "G");
                            // The "G" variant's Qty is the units per package, or 1 if missing or
                            // not positive.
                            decimal iqty = Model != null && DataParse.GetDecimal(Model.Qty) > 0 ? DataParse.GetDecimal(Model.Qty) : 1;
                            decimal qty = (item.transQty > 0 ? item.transQty : 1) / iqty;
                            // Rounds the package count up. Example: transQty 25 with Qty 12 gives
                            // 2.083. Convert.ToInt32 gives 2, which is below that, so 3.083 is
                            // stored and becomes 3 prints. A result below 1 becomes 1.
                            item.transQty = qty > 1 && Convert.ToInt32(qty) < qty ? qty + 1 : (qty < 1 ? 1 : qty);
                        }
                    }
                    else
                    {
                        falg = true;
                        Model = ItemBLL.getInstance().GetModelTakeByKeywordExtend(item.itemCode);
                    }
                }
                else
                {
                    Model = ItemBLL.getInstance().GetModelTakeByKeywordExtend(item.itemCode);
                }
                //获取商品详情
                if (Model != null)
                {
                    // transQty may have been changed by the conversion above, and it is written
                    // back into the detail object.
                    Model.PrintCount = falg ? Convert.ToInt32(item.transQty) : 1;
                    list.Add(Model);
                }

            }
            Add(list, this.ListItem);
            SelectBind(list);
            #endregion
        }

        /// <summary>
        /// 加载调价单数据信
        /// </summary>
        public void LoadAdj(List<DrasaRia.API.adjustDetailList> adjustPriceDetailList)
        {

            #region
            List<ItemMaster> list = new List<ItemMaster>();

            foreach (DrasaRia.API.adjustDetailList item in adjustPriceDetailList)
            {
                // Adjustment lines whose code finds no item are skipped.
                ItemMaster Model = ItemBLL.getInstance().GetModelTakeByKeywordExtend(item.itemCode);
                if (Model != null)
                {
                    ItemMaster m = new ItemMaster();
                    // Works on a JSON copy of the looked-up item, so the fields set below go to a
                    // separate object.
                    m = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemMaster>(Newtonsoft.Json.JsonConvert.SerializeObject(Model));

                    m.Id = item.itemId;
                    m.PrintCount = 1;
                    m.ItemCode = item.itemCode;
                    m.ItemName = item.itemName;
                    m.UnitName = item.unitName;
                    m.RetailPrice = DataParse.GetDecimal(item.retailPrice);
                    m.VipPrice1 = DataParse.GetDecimal(item.vipPrice1);
                    m.CateName = item.cateName;
                    m.SelfNum = item.selfNum;
                    m.Color = item.color;
                    m.Size = item.size;
                    // The adjusted retail price is also used as the discount price, and each line
                    // prints once.
                    m.PromDiscPrice = DataParse.GetDecimal(item.retailPrice);
                    list.Add(m);
                }
            }
            Add(list, this.ListItem);
            SelectBind(list);
            #endregion
        }
        #endregion
        #region  快捷
        /// <summary>
        /// Saves the choice under the POS section of the INI file, then reloads it through
        /// SetIsTagLablePrintState, so the radio buttons and print type follow the value read back.
        /// </summary>
        private void SetPrintShortcut()
        {
            // Takes the saved choice from the label radio button, which is already checked when
            // its Click event runs, so the stored value follows the clicked button.
            isTagLablePrint = rdoLabel.Checked;
            string printState = this.isTagLablePrint ? "true" : "false";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.IsTagLablePrint, printState);
            SetIsTagLablePrintState();
        }

        private void SetIsTagLablePrintState()
        {
            // A missing or empty setting counts as label printing. Otherwise GetBoolValue decides.
            bool isTagLablePrint_ = (string.IsNullOrEmpty(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.IsTagLablePrint.ToString())) ||
                      DrasaRia.Common.ConvertData.GetBoolValue(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.IsTagLablePrint.ToString())));
            this.isTagLablePrint = isTagLablePrint_;
            // Sets the matching radio button and applies the same print type.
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

        private void rdoTag_Click(object sender, EventArgs e)
        {
            // Saves the choice, then applies tag mode directly, so the tag mode holds even if the
            // value read back differs.
            SetPrintShortcut();
            SetPrintType(false);
        }

        private void rdoLabel_Click(object sender, EventArgs e)
        {
            // Saves the choice, then applies label mode directly, so the label mode holds even if
            // the value read back differs.
            SetPrintShortcut();
            SetPrintType(true);
        }
        #endregion
    }
}

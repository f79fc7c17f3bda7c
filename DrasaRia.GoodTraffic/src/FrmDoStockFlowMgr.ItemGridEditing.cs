/*
 * Turns selected or imported item records into editable stock-flow rows, shows them in the dgvItem
 * grid, checks each cell edit and keeps three summary labels current. Rows live in
 * ItemCommealList: ChioseBind appends to it, Bind renumbers it and binds a filtered copy without
 * Deleted rows to the grid, and compute totals it into the labels. Because the grid's DataSource
 * is that copy, row indexes in the click and validation handlers point into the copy, not into
 * ItemCommealList. Quantity, purchase price, line total, markup percentage and sale price are
 * recalculated from one another as each is edited, and validation normally finishes by calling
 * compute.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace DrasaRia.GoodTraffic
{
    public partial class FrmDoStockFlowMgr : DrasaRia.BaseForm
    {
        /// <summary>
        /// 添加商品
        /// </summary>
        public void ChioseBind(List<ItemMaster> listItem, bool isImprot)
        {
            // A null list adds no rows, but Bind and compute below still run, so the grid and
            // totals are refreshed either way.
            if (listItem != null)
            {
                for (int i = 0; i < listItem.Count; i++)
                {
                    ItemMaster item = listItem[i];
                    ItemCommealMaster it = new ItemCommealMaster();
                    // New rows are marked Created, which lets the delete handler remove them from
                    // ItemCommealList outright instead of flagging them Deleted.
                    it.ObjectState = DataState.Created;
                    it.ItemCode = item.ItemCode;
                    it.ItemName = item.ItemName;
                    it.PurchasePrice = item.PurchasePrice;
                    // itemSource holds the markup percentage as a string rounded to 2 places, or
                    // empty when the source is null; orgitemSource keeps the unrounded source
                    // text.
                    it.itemSource = item.itemSource == null ? string.Empty : DataParse.GetDecimal(item.itemSource, 2).ToString();
                    it.orgitemSource = item.itemSource;
                    // With isDoRPriceRate on and both markup and purchase price above zero, sale
                    // price is derived from cost: purchase 10 and itemSource "25" give 10 + 10 ×
                    // 0.25 = 12.5, rounded to 4 places; otherwise the item's own RetailPrice is
                    // used.
                    it.RetailPrice = isDoRPriceRate && item.itemSource != null && DataParse.GetDecimal(item.itemSource, 2) > 0 && it.PurchasePrice > 0 ? Math.Round(item.PurchasePrice + item.PurchasePrice * (DataParse.GetDecimal(item.itemSource) / 100), 4) : item.RetailPrice;
                    // Falls back to the item's RetailPrice, not the derived price from the line
                    // above, when orgSalesPrice is empty.
                    it.OrgSalesPrice = (item.orgSalesPrice != null && !string.IsNullOrEmpty(item.orgSalesPrice)) ? DataParse.GetDecimal(item.orgSalesPrice, 4) : item.RetailPrice;
                    // Import with Qty 5 gives 5; Qty 0 with StkQty 3 gives 0, so only the free
                    // quantity below is filled; any other case starts at 1.
                    it.ItemQty = (isImprot && item.Qty > 0) ? DataParse.GetDecimal(item.Qty, 4) : ((item.Qty == 0 && item.StkQty > 0) ? 0 : 1);
                    // StkQty is taken as the free quantity when positive; zero or negative gives
                    // 0.
                    it.FreeQty = item.StkQty > 0 ? item.StkQty : 0;
                    // Line total is quantity × the item's purchase price, rounded to the
                    // configured PriceNumber places: quantity 2 at 3.5 gives 7.
                    it.TotalAmt = DataParse.GetDecimal(it.ItemQty * item.PurchasePrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                    it.UnitName = item.UnitName != null ? item.UnitName : string.Empty;
                    it.ItemId = item.Id;
                    // For imports the row's Qty takes lyRate, which is separate from the quantity
                    // placed in ItemQty above.
                    it.Qty = isImprot ? item.lyRate : item.Qty;
                    it.SelfNum = item.SelfNum;
                    it.Specification = item.Specification;
                    it.VendorName = item.VendorName;
                    it.vipPrice = item.VipPrice1.ToString();
                    // These two form fields are overwritten for each item, so after the loop they
                    // hold the last item's retail and VIP prices.
                    olgRetailPrice = item.RetailPrice.ToString();
                    olgVipPrice = item.VipPrice1.ToString();
                    it.orgVipPrice1 =  (item.orgVipPrice1 == null || string.IsNullOrEmpty(item.orgVipPrice1)) ? item.VipPrice1.ToString() : item.orgVipPrice1;
                    it.isBatchCtl = item.isBatchCtl.ToString();
                    // A batch number is kept or made only when isBach is on and the item's
                    // isBatchCtl is "1": an existing batchNo is kept, else one is built from the
                    // current time as yyMMddHHmmssf (two-digit year down to tenths of a second);
                    // in every other case it is empty.
                    it.batchNo = (isBach && string.Compare(it.isBatchCtl, "1", true) == 0 && item.batchNo != null && !string.IsNullOrEmpty(item.batchNo)) ? item.batchNo : ((isBach && string.Compare(it.isBatchCtl, "1", true) == 0) ? DateTime.Now.ToString("yyMMddHHmmssf") : string.Empty);
                    it.ProductionDate = item.ProductionDate;
                    it.validityDays = item.ValidityDays;
                    it.remark = item.Remark;
                    // Purchase unit falls back to the item's UnitName and purchase quantity falls
                    // back to "1" when the item's values are empty.
                    it.purStsUnitName  =  (item.purStsUnitName != null && !string.IsNullOrEmpty(item.purStsUnitName)) ? item.purStsUnitName : item.UnitName;
                    it.purStsQty = (item.purStsQty != null && !string.IsNullOrEmpty(item.purStsQty)) ? item.purStsQty : "1";
                    ItemCommealList.Add(it);
                }
            }
            // Bind must run before compute so the grid shows the new rows; compute then reads
            // ItemCommealList, including the rows just added.
            this.Bind();
            compute(this.ItemCommealList);
        }
        /// <summary>
        /// Renumbers all rows, optionally fills the vendor box, and binds the visible rows to the
        /// grid, selecting the row at index or the last row when index is negative.
        /// </summary>
        public void Bind()
        {
            try
            {
                if (ItemCommealList != null)
                {
                    int seq = 1;
                    // sortNo is assigned across the whole list, including Deleted rows, so
                    // numbering counts hidden rows too.
                    ItemCommealList.ForEach(p => { p.sortNo = seq; seq++; });
                    // Together with the inner check, the vendor box is filled only when
                    // IsStockflowDefaultVendor is true and NotShowVender is false.
                    if ((!SysConfig.GetInstance().G_LoginStaff.NotShowVender || !this.IsStockflowDefaultVendor))
                    {
                        if ((this.IsStockflowDefaultVendor))
                        {
                            // Row sortNo 1 is the first entry in ItemCommealList, which may be a
                            // Deleted row not shown in the grid.
                            ItemCommealMaster it = this.ItemCommealList != null ? ItemCommealList.Find(p => p.sortNo == 1) : null;
                            this.comboBox1.Text = it != null ? it.VendorName : string.Empty;
                        }

                    }
                    dgvItem.RowTemplate.Height = 40;
                    dgvItem.AutoGenerateColumns = false;
                    // FindAll builds a new list on each call, so the grid is bound to a copy that
                    // excludes Deleted rows; removing from it does not change ItemCommealList.
                    dgvItem.DataSource = ItemCommealList.FindAll(p => p.ObjectState != DataState.Deleted);
                    // A negative index selects the last row. With no rows, Rows[-1] throws and the
                    // empty catch ends Bind with no cell selected; an index past the last row ends
                    // the same way.
                    index = index < 0 ? dgvItem.Rows.Count - 1 : index;
                    this.dgvItem.CurrentCell = this.dgvItem.Rows[index].Cells[0];
                }
            }
            catch (System.Exception sysWy)
            {
            }
        }
        /// <summary>
        /// One click handler serves three columns: the operation column deletes the row, a
        /// VendorName combo column opens its drop-down at once, and productionDate places the dtp
        /// date picker over the cell.
        /// </summary>
        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The header row (index -1) is ignored; column checks use DataPropertyName,
                // compared without regard to case.
                if (e.RowIndex != -1 && string.Compare(dgvItem.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
                {
                    // The DataSource list is the filtered copy made in Bind, so e.RowIndex points
                    // into it directly.
                    List<ItemCommealMaster> list = (List<ItemCommealMaster>)dgvItem.DataSource;
                    if (list != null)
                    {
                        // Resetting index makes the following Bind select the last remaining row.
                        index = -1;
                        ItemCommealMaster model = list[e.RowIndex];
                        // Rows never saved are taken out of ItemCommealList and left marked
                        // Incalid; other rows stay in the list marked Deleted, which hides them
                        // from the grid and from the totals.
                        if (model != null && model.ObjectState == DataState.Created)
                        {
                            ItemCommealList.Remove(model);
                            model.ObjectState = DataState.Incalid;
                        }
                        else
                        {
                            model.ObjectState = DataState.Deleted;
                        }
                        this.Bind();
                    }
                    // compute runs even when the DataSource list is null, so the labels still
                    // reflect ItemCommealList.
                    this.compute(this.ItemCommealList);
                    this.txtCode.Focus();

                }

                // Starting the edit and dropping the list down lets a single click open the vendor
                // choices instead of needing a second click.
                if (e.RowIndex != -1 && string.Compare(dgvItem.Columns[e.ColumnIndex].DataPropertyName, "VendorName", true) == 0 && dgvItem.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                {
                    dgvItem.CurrentCell = dgvItem[e.ColumnIndex, e.RowIndex];
                    dgvItem.BeginEdit(true);
                    DataGridViewComboBoxEditingControl comboBox = dgvItem.EditingControl as DataGridViewComboBoxEditingControl;
                    if (comboBox != null)
                    {
                        comboBox.DroppedDown = true;
                    }
                }
                // The picker is cleared and sized to the cell's displayed rectangle, which is kept
                // in _Rectangle, so it covers the cell exactly.
                if (e.RowIndex != -1 && string.Compare(dgvItem.Columns[e.ColumnIndex].DataPropertyName, "productionDate", true) == 0)
                {
                    this.dtp.Text = string.Empty;
                    dtp.Refresh();
                    dtp.Visible = true;
                    dtp.Height = 40;
                    _Rectangle = dgvItem.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    dtp.Size = new Size(_Rectangle.Width, _Rectangle.Height);
                    dtp.Location = new Point(_Rectangle.X, _Rectangle.Y);
                }
                else
                {
                    // Clicking any other cell hides the picker.
                    dtp.Visible = false;
                }

            }
            catch (System.AccessViolationException awy)
            {
            }
        }
        /// <summary>
        /// Checks the typed value for each editable numeric column, cancels the edit with a message
        /// when it is empty, not a number, or out of range, then writes rounded values back and
        /// updates dependent cells before recomputing totals.
        /// </summary>
        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Switches the input language to the installed layout with exactly this name, if
                // there is one, before checking the value; if none matches, the language is left
                // unchanged.
                foreach (System.Windows.Forms.InputLanguage inputLanguage in System.Windows.Forms.InputLanguage.InstalledInputLanguages)
                {
                    if (inputLanguage.LayoutName == "中文(简体) - 美式键盘")
                    {
                        System.Windows.Forms.InputLanguage.CurrentInputLanguage = inputLanguage;
                        break;
                    }
                }
                decimal doubleQy = (decimal)0.00;
                decimal doublePurc = (decimal)0.00;
                // Only real cells are checked; header cells have index -1.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    List<ItemCommealMaster> itemList = (List<ItemCommealMaster>)dgvItem.DataSource;
                    // Row lookup uses the filtered DataSource copy, matching the grid's rows.
                    ItemCommealMaster model = itemList[e.RowIndex];
                    DataGridView dv = (DataGridView)sender;
                    dv.Rows[e.RowIndex].ErrorText = "";
                    if (string.Compare(dv.Columns[e.ColumnIndex].Name, "ItemQty", true) == 0)
                    {
                        // Setting e.Cancel keeps the cell in edit mode until a valid value is
                        // entered.
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("进货数量不允许为空"), "进货数量");
                            e.Cancel = true;
                            return;
                        }
                        else if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string tipe = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString())).ToString();
                            decimal n = 0.0m;
                            // Quantity must parse after ToDBC and lie from 0 to 10,000,000
                            // inclusive.
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out n))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货数量是无效数字(检查是否为中文数字).", tipe), "进货数量");
                                e.Cancel = true;
                                return;
                            }
                            else if (n > 10000000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货数量不能大于1000万.", tipe), "进货数量");
                                e.Cancel = true;
                                return;
                            }
                            else if (n < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货数量不能小于0.", tipe), "进货数量");
                                e.Cancel = true;
                                return;
                            }
                            // Quantity is rounded to PriceNumber places and price to 4; with
                            // quantity 3 and price 2.5 the line total becomes 7.5.
                            doubleQy = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            doublePurc = DataParse.GetDecimal(dgvItem.Rows[e.RowIndex].Cells["PurchasePrice"].Value.ToString(), 4);
                            dgvItem.Rows[e.RowIndex].Cells["ItemQty"].Value = doubleQy;
                            dgvItem.Rows[e.RowIndex].Cells["totalAmt"].Value = DataParse.GetDecimal((doubleQy * doublePurc), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                        }

                    }
                    // Purchase price must parse and lie from 0 to 1,000,000 inclusive.
                    if (string.Compare(dv.Columns[e.ColumnIndex].Name, "PurchasePrice", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("进货价不允许为空"), "进货价");
                            e.Cancel = true;
                            return;
                        }
                        else if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string n = e.FormattedValue.ToString();
                            decimal t = 0.00m;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out t))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价格式错误(检查是否为中文数字).", n), "进货价");
                                e.Cancel = true;
                                return;
                            }
                            else if (t < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价不能小于0.", n), "进货价");
                                e.Cancel = true;
                                return;
                            }
                            else if (t > 1000000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价不能大于100万.", n), "进货价");
                                e.Cancel = true;
                                return;
                            }
                            // The new price is rounded to 4 places and the line total is rebuilt
                            // from it and the row's current quantity.
                            doublePurc = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), 4);
                            doubleQy = DataParse.GetDecimal(dgvItem.Rows[e.RowIndex].Cells["ItemQty"].Value.ToString(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            dgvItem.Rows[e.RowIndex].Cells["PurchasePrice"].Value = doublePurc;
                            dgvItem.Rows[e.RowIndex].Cells["totalAmt"].Value = DataParse.GetDecimal((doubleQy * doublePurc), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber); //金额小计
                            // When markup pricing is on and both markup and price are positive,
                            // sale price follows cost: price 8 with itemSource 25 gives 8 × 1.25 =
                            // 10, rounded to 4 places.
                            if (isDoRPriceRate)
                            {
                                decimal fptX = DataParse.GetDecimal(dgvItem.Rows[e.RowIndex].Cells["itemSource"].Value.ToString(), 4) / 100m;
                                if (fptX > 0 && doublePurc > 0)
                                {
                                    dgvItem.Rows[e.RowIndex].Cells["RetailPrice"].Value = DataParse.GetDecimal(doublePurc + (doublePurc * fptX), 4);
                                }
                            }
                            dgvItem.Refresh();
                        }
                    }
                    // Free quantity must parse and lie from 0 to 1,000,000; it is rounded and
                    // stored but changes no other cell.
                    if (string.Compare(dv.Columns[e.ColumnIndex].Name, "FreeQty", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("赠送数量不允许为空"), "赠送数量");
                            e.Cancel = true;
                            return;
                        }
                        else if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string tipe = DataParse.ToDBC(e.FormattedValue.ToString());
                            decimal n = 0.0m;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out n))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]赠送数量格式错误(检查是否为中文数字).", tipe), "赠送数量");
                                e.Cancel = true;
                                return;
                            }
                            else if (n < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]赠送数量不能小于0.", tipe), "赠送数量");
                                e.Cancel = true;
                                return;
                            }
                            else if (n > 1000000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]赠送数量不能大于100万.", tipe), "赠送数量");
                                e.Cancel = true;
                                return;
                            }
                            dgvItem.BeginEdit(true);
                            dgvItem.Rows[e.RowIndex].Cells["FreeQty"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                        }
                    }
                    // Line total must parse and lie from 0 to 1,000,000 inclusive.
                    if (string.Compare(dv.Columns[e.ColumnIndex].Name, "totalAmt", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("金额小计不允许为空"), "金额小计");
                            e.Cancel = true;
                            return;
                        }
                        else if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string tipe = DataParse.ToDBC(e.FormattedValue.ToString());
                            decimal n = 0.0m;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out n))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]金额小计格式错误(检查是否为中文数字).", tipe), "金额小计");
                                e.Cancel = true;
                                return;
                            }
                            else if (n < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]金额小计不能小于0.", tipe), "金额小计");
                                e.Cancel = true;
                                return;
                            }
                            else if (n > 1000000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]金额小计不能大于100万.", tipe), "金额小计");
                                e.Cancel = true;
                                return;
                            }
                            dgvItem.BeginEdit(true);
                            // Purchase price is derived backwards as total ÷ quantity, rounded to
                            // PriceNumber places: total 30 with quantity 4 gives 7.5. With
                            // quantity 0 the division throws, the outer catch swallows it, and
                            // compute is not reached.
                            doubleQy = DataParse.GetDecimal(dgvItem.Rows[e.RowIndex].Cells["ItemQty"].Value.ToString(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            decimal totalNumber = DataParse.GetDecimal(e.FormattedValue.ToString(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            decimal totalQ = DataParse.GetDecimal((totalNumber / doubleQy), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);

                            dgvItem.Rows[e.RowIndex].Cells["PurchasePrice"].Value = totalQ;
                            dgvItem.Rows[e.RowIndex].Cells["totalAmt"].Value = totalNumber;
                            if (isDoRPriceRate)
                            {
                                decimal fptX = DataParse.GetDecimal(dgvItem.Rows[e.RowIndex].Cells["itemSource"].Value.ToString(), 4) / 100m;
                                if (fptX > 0 && totalQ > 0)
                                {
                                    // Sale price here is total-derived price × (1 + markup/100)
                                    // with no rounding: 7.5 at 20% gives 9.
                                    dgvItem.Rows[e.RowIndex].Cells["RetailPrice"].Value = (totalQ + (totalQ * fptX));
                                }
                            }
                            dgvItem.Refresh();
                        }
                    }
                    // An empty VIP price is accepted without a message; a value given must parse
                    // and lie from 0 to 1,000,000.
                    if (string.Compare(dv.Columns[e.ColumnIndex].Name, "vipPrice", true) == 0)
                    {
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string tipe = DataParse.ToDBC(e.FormattedValue.ToString());
                            decimal n = 0.0m;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out n))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]会员价格式错误(检查是否为中文数字).", tipe), "会员价");
                                e.Cancel = true;
                                return;
                            }
                            else if (n < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]会员价不能小于0.", tipe), "会员价");
                                e.Cancel = true;
                                return;
                            }
                            else if (n > 1000000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]会员价不能大于100万.", tipe), "会员价");
                                e.Cancel = true;
                                return;
                            }
                            dgvItem.BeginEdit(true);
                            // Rounds the vipPrice cell's current Value to 4 places and writes it
                            // back.
                            decimal valmem = DataParse.GetDecimal(dgvItem.Rows[e.RowIndex].Cells["vipPrice"].Value.ToString(), 4);
                            dgvItem.Rows[e.RowIndex].Cells["vipPrice"].Value = valmem;
                        }
                    }
                    // Markup only needs to parse and be non-negative; there is no upper bound.
                    if (string.Compare(dv.Columns[e.ColumnIndex].Name, "itemSource", true) == 0)
                    {
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string tipe = DataParse.ToDBC(e.FormattedValue.ToString());
                            decimal n = 0.0m;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out n))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]调价比例格式错误(检查是否为中文数字).", tipe), "调价比例");
                                e.Cancel = true;
                                return;
                            }
                            else if (n < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]调价比例不能小于0.", tipe), "调价比例");
                                e.Cancel = true;
                                return;
                            }
                            dgvItem.BeginEdit(true);
                            // The percentage is rounded to 2 places, stored back as a percentage,
                            // and used as a fraction: 30 with purchase price 10 gives a sale price
                            // of 13. This path does not check isDoRPriceRate.
                            decimal valmem = DataParse.GetDecimal(tipe, 2) / 100;
                            dgvItem.Rows[e.RowIndex].Cells["itemSource"].Value = valmem * 100;
                            decimal valmem45 = DataParse.GetDecimal(dgvItem.Rows[e.RowIndex].Cells["PurchasePrice"].Value.ToString(), 4);
                            if (valmem > 0 && valmem45 > 0)
                            {
                                dgvItem.Rows[e.RowIndex].Cells["RetailPrice"].Value = DataParse.GetDecimal(valmem45 + (valmem45 * valmem), 4); //销售价
                            }
                            dgvItem.Refresh();
                        }
                    }
                    // Sale price must parse and lie from 0 to 1,000,000; it is stored rounded to 4
                    // places.
                    if (string.Compare(dv.Columns[e.ColumnIndex].Name, "RetailPrice", true) == 0)
                    {
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string tipe = DataParse.ToDBC(e.FormattedValue.ToString());
                            decimal n = 0.0m;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out n))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售格式错误(检查是否为中文数字).", tipe), "销售价");
                                e.Cancel = true;
                                return;
                            }
                            else if (n < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价不能小于0.", tipe), "销售价");
                                e.Cancel = true;
                                return;
                            }
                            else if (n > 1000000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价不能大于100万.", tipe), "销售价");
                                e.Cancel = true;
                                return;
                            }
                            dgvItem.BeginEdit(true);
                            decimal valmem = DataParse.GetDecimal(tipe, 4);
                            dgvItem.Rows[e.RowIndex].Cells["RetailPrice"].Value = valmem;
                            if (isDoRPriceRate)
                            {
                                decimal valmem45 = DataParse.GetDecimal(dgvItem.Rows[e.RowIndex].Cells["PurchasePrice"].Value.ToString(), 4);
                                // With markup pricing on, the markup is derived from sale and
                                // cost: sale 12.5 on cost 10 gives 0.25, stored as 25. A sale
                                // price at or below cost yields 0, which is not written, so the
                                // old markup remains.
                                decimal valmem3 = (valmem - valmem45) > 0 && valmem45 > 0 ? Math.Round((valmem - valmem45) / valmem45, 4) * 100 : 0;
                                if (valmem3 > 0 && valmem45 > 0)
                                {
                                    dgvItem.Rows[e.RowIndex].Cells["itemSource"].Value = valmem3;
                                }
                            }

                            dgvItem.Refresh();
                        }
                    }
                    // Totals are recalculated from the DataSource copy, which already excludes
                    // Deleted rows.
                    compute(itemList);
                }
            }
            catch (Exception ep)
            {
            }
        }

        /// <summary>
        /// 计数
        /// </summary>
        public void compute(List<ItemCommealMaster> list)
        {
            // A null list throws and the empty catch leaves the labels showing their previous
            // values.
            try
            {
                decimal ItemQty = 0.00m;
                decimal ttlAmt = 0.00m;
                decimal totalX = 0.00m;
                // The three totals are quantity, line-total cost, and quantity × sale price. Free
                // quantity and rows marked Deleted are not counted in any of them. An empty list
                // shows zeros.
                foreach (ItemCommealMaster item in list.FindAll(p => p.ObjectState != DataState.Deleted))
                {
                    ItemQty = ItemQty + item.ItemQty;
                    ttlAmt = ttlAmt + item.TotalAmt;
                    totalX = totalX + (item.ItemQty * item.RetailPrice);
                }
                // The quantity total uses plain ToString, while the two money totals use the "n"
                // format, which adds group separators and two decimal places for the current
                // culture.
                this.lblNumbr.Text = ItemQty.ToString();
                this.lblttlAmt.Text = ttlAmt.ToString("n");
                this.lblSalesPrice.Text = totalX.ToString("n");
            }
            catch { }
        }
    }
}

/*
 * Implements a goods-exchange screen with two grids. The upper grid holds returned items as rows
 * with negative quantity and amount. The lower grid holds replacement items as rows with positive
 * quantity and amount. Both grids are bound straight to List<SalesDetailMaster> instances, and
 * every change reassigns DataSource so the grid redraws. BindPay adds both lists' SalesAmt into
 * the net amount shown on the pay button. BtnPayClick deep-clones both lists, checks them, assigns
 * salespeople, spreads a positive balance over the new rows and hands everything to
 * FrmExchangePay. DocType.Document locks original quantities and prices; other modes let them be
 * edited.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using CommonHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{ 
   public partial class FrmExchangeGoods : BaseForm
    {
        /// <summary>
        /// One-shot guard for the price-approval prompt in DgvOriginalGoodsCellValidating. It is
        /// set once approval has been asked, so later validations skip the prompt. In non-document
        /// mode it is cleared again each time an original-grid cell is clicked.
        /// </summary>
        private bool edit;

        /// <summary>
        /// Used only by GetCurrentCust, when the online login check succeeds, to load the member by
        /// id.
        /// </summary>
        private CommonCust comCust = new CommonCust();

        /// <summary>
        /// Original sale lines passed in by the caller; FrmExchangeGoodsLoad binds them to the
        /// upper grid when the list is non-empty.
        /// </summary>
        public List<SalesDetailMaster> LstSales { get; set; }

        public OnlineType OnlineTypes { get; set; }

        /// <summary>
        /// Document selects the "有单" mode: originals may not be added twice or have quantity or
        /// price edited, and SalesH is passed on to the payment form.
        /// </summary>
        public DocType DocTypes { get; set; }

        /// <summary>
        /// Header of the original sale. BtnPayClick reads its CustId to load the member, and passes
        /// it to FrmExchangePay only in document mode.
        /// </summary>
        public SalesHMaster SalesH { get; set; }

        /// <summary>
        /// Member for the exchange. It stays null until GetCurrentCust finds one, and it is passed
        /// to FrmExchangePay as is.
        /// </summary>
        public CustMaster CurrentCust { get; set; }

        /// <summary>
        /// When true, BindPay clamps a negative net total to zero, so the customer is never shown a
        /// refund amount.
        /// </summary>
        private bool IsExGoodPC { get; set; }

        /// <summary>
        /// Only stores the arguments and wires events; binding is left to the Load handler, which
        /// runs after the designer columns exist.
        /// </summary>
        public FrmExchangeGoods(List<SalesDetailMaster> lstSales, OnlineType onlineType, DocType docType,SalesHMaster salesHM,bool isExGoodPc)
        {
            InitializeComponent();
            // An empty DataError handler stops the grid from showing its default error dialog when
            // a typed cell gets a value it cannot parse.
            DgvOriginalGoods.DataError += DgvOriginalGoodsDataError;
            DgvNewGoods.DataError += DgvNewGoodsDataError;
            // Without this the grid would add one column per public property of SalesDetailMaster,
            // next to the designer columns bound by DataPropertyName.
            DgvOriginalGoods.AutoGenerateColumns = false;
            DgvOriginalGoods.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DgvNewGoods.AutoGenerateColumns = false;
            DgvNewGoods.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvOriginalGoods.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
            this.DgvOriginalGoods.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");
            this.DgvNewGoods.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
            this.DgvNewGoods.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");
            // Load binds data and totals; Shown adjusts the title and checkbox after the form has
            // its final size, so the centring math uses real widths.
            this.Load += FrmExchangeGoodsLoad;
            this.Shown += FrmExchangeGoodsShown;
            LstSales = lstSales;
            OnlineTypes = onlineType;
            DocTypes = docType;
            SalesH = salesHM;
            IsExGoodPC = isExGoodPc;
        }

        /// <summary>
        /// Intentionally empty; bad cell input is left to the CellValidating handlers.
        /// </summary>
        private void DgvOriginalGoodsDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void DgvNewGoodsDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Binds the passed-in originals and computes the first pay total. With a null or empty
        /// list the upper grid stays unbound, and BindPay then treats it as zero.
        /// </summary>
        private void FrmExchangeGoodsLoad(object sender, EventArgs e)
        {
            if (LstSales != null && LstSales.Count > 0)
            {
                DgvOriginalGoods.DataSource = LstSales;
            }
            BindPay();
        }

        private void FrmExchangeGoodsShown(object sender, EventArgs e)
        {
            // Prefixes the designer title with "有单" for DocType.Document and "无单" otherwise, and
            // mirrors it into the window caption.
            LblTitl.Text = string.Format("{0}{1}", DocTypes == DocType.Document ? "有单" : "无单", LblTitl.Text);
            this.Text = LblTitl.Text;
            // Centres the label inside PanelTitle. For example, a 1366 wide panel and a 150 wide
            // label put it at x = 608.
            LblTitl.Location = new System.Drawing.Point((PanelTitle.Width - LblTitl.Width) / 2, (PanelTitle.Height - LblTitl.Height) / 2);
            PanelTitle.BackColor = GetColor();
            // The handler is detached while the box is loaded from the config, so this initial
            // sync is not written back to the INI file.
            ckbExSelectMan.CheckedChanged -= CkbExSelectManCheckedChanged;
            ckbExSelectMan.Checked = SysConfig.GetInstance().SysINIData.IsSelectMan;
            ckbExSelectMan.CheckedChanged += CkbExSelectManCheckedChanged;
        }

        private void PanelCliseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds returned items to the upper grid. Each matched item either makes an existing row's
        /// quantity one more negative or becomes a new row with quantity one below its default.
        /// When CbExchangeOriginal is ticked, the same item is also added to or incremented in the
        /// new-goods grid.
        /// </summary>
        private void BtnOriginalQueryClick(object sender, EventArgs e)
        {
            string optText = TxtOriginalQuery.Text;
            if (!string.IsNullOrEmpty(optText))
            {
                List<ItemMaster> lstItems = QueryItem(optText, TxtOriginalQuery);
                if (lstItems != null && lstItems.Count > 0)
                {
                    for (int i = 0; i < lstItems.Count; i++)
                    {
                        if (lstItems[i] != null)
                        {
                            // Looks for a row with the same ItemCode in the original grid; only
                            // the first match is used.
                            SalesDetailMaster saleData = GetPaySale(lstItems[i].ItemCode, false);
                            // In document mode a repeat scan is refused, and the return also skips
                            // any later items from the same query.
                            if (saleData != null && DocTypes == DocType.Document)
                            {
                                TxtOriginalQuery.Text = string.Empty;
                                TxtOriginalQuery.Focus();
                                DrasaRiaMessageBox.ShowMsg("已经存在相同商品！");
                                return;
                            }
                            // The grid's DataSource is the list itself, so adding to
                            // lstSalesMaster changes the bound data directly.
                            List<SalesDetailMaster> lstSalesMaster = DgvOriginalGoods.DataSource as List<SalesDetailMaster>;
                            if (lstSalesMaster == null)
                            {
                                lstSalesMaster = new List<SalesDetailMaster>();
                            }
                            if (saleData != null)
                            {
                                // The quantity grows by one in magnitude and stays negative. For
                                // example, -2 becomes -(2 + 1) = -3, and with price 12.00 the
                                // amount becomes -36.00.
                                saleData.SalesQty = -(Math.Abs(saleData.SalesQty) + 1);
                                saleData.SalesAmt = decimal.Round(saleData.SalesQty * saleData.SalesPrice, 2);
                            }
                            else
                            {
                                saleData = CommonSales.GetSaleDataByItem(lstItems[i], new TransferParam());
                                // Both branches of the conditional give Count + 1, so the first
                                // row is 1 and each new row takes the next number.
                                saleData.LineNo = lstSalesMaster.Count == 0 ? 1 : lstSalesMaster.Count + 1;//序号
                                // Starts the row one below the default quantity from
                                // GetSaleDataByItem, so it counts as a returned line.
                                // OriginalSetQty of -1 is the limit later read in
                                // DgvOriginalGoodsCellValidating.
                                saleData.SalesQty = saleData.SalesQty - 1;//数量
                                saleData.OriginalSetQty = -1;
                                saleData.SalesAmt = decimal.Round(saleData.SalesQty * saleData.SalesPrice, 2);
                                lstSalesMaster.Add(saleData);
                            }
                            // A plain List<T> raises no change events, so the DataSource is
                            // cleared and reassigned to make the grid pick up added rows and new
                            // values.
                            DgvOriginalGoods.DataSource = null;
                            DgvOriginalGoods.DataSource = lstSalesMaster;
                            DgvOriginalGoods.Refresh();

                            // Mirrors the returned item into the new-goods grid: an existing row
                            // there gets one more unit, otherwise BindNewGoods adds a fresh row.
                            if (CbExchangeOriginal.Checked)//勾选更换原商品
                            {
                                SalesDetailMaster saleDataNew = GetPaySale(saleData.ItemCode, true);
                                if (saleDataNew != null)
                                {
                                    List<SalesDetailMaster> lstSalesMasterNew = DgvNewGoods.DataSource as List<SalesDetailMaster>;
                                    // Changes the existing new-goods row in place. It is positive,
                                    // so one more unit adds one SalesPrice to its amount, for
                                    // example 2 × 15.00 becomes 3 × 15.00 = 45.00.
                                    saleDataNew.SalesQty = saleDataNew.SalesQty + 1;
                                    saleDataNew.SalesAmt = decimal.Round(saleDataNew.SalesQty * saleDataNew.SalesPrice, 2);
                                    DgvNewGoods.DataSource = null;
                                    DgvNewGoods.DataSource = lstSalesMasterNew;
                                    DgvNewGoods.Refresh();
                                    BindPay();
                                }
                                else
                                {
                                    BindNewGoods(lstItems[i], null);
                                }

                            }

                            TxtOriginalQuery.Text = string.Empty;
                            TxtOriginalQuery.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds replacement items to the lower grid. An item already listed is refused with a
        /// message, and that also stops the loop over the rest of the query result.
        /// </summary>
        private void BtnNewQueryClick(object sender, EventArgs e)
        {
            string optText = TxtNewQuery.Text;
            if (!string.IsNullOrEmpty(optText))
            {
                List<ItemMaster> lstItems = QueryItem(optText, TxtNewQuery);
                if (lstItems != null && lstItems.Count > 0)
                {
                    for (int i = 0; i < lstItems.Count; i++)
                    {
                        SalesDetailMaster saleData = GetPaySale(lstItems[i].ItemCode, true);
                        if (saleData != null)
                        {
                            TxtNewQuery.Text = "";
                            TxtNewQuery.Focus();
                            DrasaRiaMessageBox.ShowMsg("已经存在相同商品！");
                            return;
                        }

                        // Builds a fresh positive row from the item; BindNewGoods also renumbers
                        // the row and refreshes the pay total.
                        BindNewGoods(lstItems[i], null);
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row to the new-goods grid. With an item, the row is built from the item at
        /// default quantity plus one. With only obj, that ready-made row is appended unchanged.
        /// With neither, nothing happens. The pay total is recalculated afterwards.
        /// </summary>
        private void BindNewGoods(ItemMaster item, SalesDetailMaster obj)
        {
            SalesDetailMaster saleData = obj;

            List<SalesDetailMaster> lstSalesMaster = DgvNewGoods.DataSource as List<SalesDetailMaster>;
            if (lstSalesMaster == null)
            {
                lstSalesMaster = new List<SalesDetailMaster>();
            }
            // item takes precedence over obj when both are passed.
            if (item != null)
            {
                saleData = CommonSales.GetSaleDataByItem(item, new TransferParam());
                saleData.SalesQty = saleData.SalesQty + 1;//数量
                saleData.SalesAmt = decimal.Round(saleData.SalesQty * saleData.SalesPrice, 2);
            }
            else
            {
                if (saleData == null)
                {
                    return;
                }
            }
            // LineNo is always Count + 1, so a row passed in as obj is renumbered to fit this
            // grid.
            saleData.LineNo = lstSalesMaster.Count == 0 ? 1 : lstSalesMaster.Count + 1;//序号
            lstSalesMaster.Add(saleData);
            // Clearing then reassigning the DataSource forces the grid to show the appended row.
            DgvNewGoods.DataSource = null;
            DgvNewGoods.DataSource = lstSalesMaster;
            this.BindPay();
        }

        /// <summary>
        /// Resolves a barcode or name keyword to items. A single hit is returned directly unless
        /// its Status is "1", in which case the user gets a message, the box is cleared and null is
        /// returned. No hit or several hits open the picker dialog.
        /// </summary>
        private List<ItemMaster> QueryItem(string strWhere, Control activeControl)
        {
            List<ItemMaster> lstItem = ItemBLL.getInstance().GetModelByKeywordOther(strWhere);
            List<ItemMaster> lstResultItem = new List<ItemMaster>();
            if (lstItem != null && lstItem.Count > 0)
            {
                // A single hit skips the picker, so a scanned barcode adds its item straight away.
                if (lstItem.Count == 1)
                {
                    ItemMaster item = lstItem[0];

                    if (item.Status == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", item.ItemCode, item.ItemName), "商品");
                        activeControl.Text = string.Empty;
                        activeControl.Focus();
                        return null;
                    }
                    lstResultItem.Add(item);
                    return lstResultItem;
                }
                else
                {
                    // Several matches let the user choose, and so does no match (in the else
                    // branch below); both go through the picker with the same keyword.
                    return GetItemByFrom(strWhere);
                }
            }
            else
            {
                return GetItemByFrom(strWhere);
            }

        }

        /// <summary>
        /// Shows FrmSelectItem with the keyword and returns the items the user confirmed. Items
        /// with Status "1" are reported and dropped, so an empty list can come back. Cancelling the
        /// dialog returns null.
        /// </summary>
        private List<ItemMaster> GetItemByFrom(string strWhere)
        {
            ItemMaster item = null;
            List<ItemMaster> lstItem = null;
            using (FrmSelectItem frm = new FrmSelectItem(null, strWhere))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    lstItem = frm.ReturnItemList;
                    // Iterates over a copy made by ToList, so removing a discontinued item from
                    // lstItem does not break the running foreach.
                    foreach (var itemone in lstItem.ToList())
                    {
                        item = itemone;
                        if (item != null && item.Status == "1")
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", item.ItemCode, item.ItemName), "商品");
                            if (lstItem != null && lstItem.Count > 0)
                            {
                                lstItem.Remove(item);
                            }
                        }
                    }
                }
                else
                {
                    return null;
                }
            }
            return lstItem;
        }



        /// <summary>
        /// Enter in the query box runs the same logic as the query button. The handler ignores
        /// sender and e, so nulls are passed.
        /// </summary>
        private void TxtOriginalQueryKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BtnOriginalQueryClick(null, null);
                TxtOriginalQuery.Text = "";
                TxtOriginalQuery.Focus();
            }
        }
        private void TxtNewQueryKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BtnNewQueryClick(null, null);
                TxtNewQuery.Text = "";
                TxtNewQuery.Focus();
            }
        }

        /// <summary>
        /// Handles clicks in the new-goods grid by designer column index. 1 is the delete link. 4,
        /// 6 and 8 are the editable quantity, amount and remark columns. 7 picks a salesperson.
        /// Header clicks (index -1) are ignored.
        /// </summary>
        private void DgvNewGoodsCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1 && DgvNewGoods.DataSource != null)
            {
                List<SalesDetailMaster> lstSales = DgvNewGoods.DataSource as List<SalesDetailMaster>;
                // Deletes after confirmation, then renumbers the remaining rows from 1. For
                // example, removing row 2 of 3 turns the old row 3 into row 2. The pay total is
                // then refreshed.
                if (e.ColumnIndex == 1)//删除
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除当前行?", "删除提示") == DialogResult.No) return;
                    lstSales.RemoveAt(e.RowIndex);
                    this.DgvNewGoods.DataSource = null;
                    //刷新序号
                    int lineNo = 0;
                    lstSales.ForEach(p =>
                    {
                        p.LineNo = lineNo + 1;
                        lineNo++;
                    });
                    this.DgvNewGoods.DataSource = lstSales;
                    BindPay();
                }
                else
                    if (e.ColumnIndex == 4 || e.ColumnIndex == 6 || e.ColumnIndex == 8)
                {
                    // Column 6 is SalesAmtColumn. Before it becomes editable, head-office
                    // StoreDisc must be off, and the staff member must hold ExchangePrice or get
                    // approval through GetApproveStaffByRule. Otherwise the cell is made
                    // read-only.
                    if (e.ColumnIndex == 6 && !DgvNewGoods.CurrentCell.IsInEditMode)
                    {
                        if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
                        {
                            DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                            DgvNewGoods.CurrentCell.ReadOnly = true;
                            return;
                        }

                        if (!SysConfig.GetInstance().G_LoginStaff.ExchangePrice)
                        {
                            if (GetApproveStaffByRule(Authorize.ExchangePrice, base.StaffCode) == null)
                            {
                                DgvNewGoods.CurrentCell.ReadOnly = true;
                                return;
                            }
                        }

                        DgvNewGoods.CurrentCell.ReadOnly = false;
                    }

                    // Begins editing with the whole content selected, so typing replaces the
                    // value.
                    DgvNewGoods.BeginEdit(true);
                    if (e.ColumnIndex == 4)
                    {
                        // For weighed items the quantity cell is pre-filled with the last reading
                        // in LstWeight, but only if it parses as a decimal above zero.
                        if (lstSales[e.RowIndex].FlagType == MeasureFlagType.Weight && CommonFormSet.GetInstance().LstWeight != null && CommonFormSet.GetInstance().LstWeight.Count > 0)
                        {
                            decimal resultQty;
                            if (decimal.TryParse(CommonFormSet.GetInstance().LstWeight.Last() ?? "", out resultQty) && resultQty > 0)
                            {
                                DgvNewGoods.CurrentCell.Value = resultQty;
                            }
                        }
                    }
                }
                else
                        if (e.ColumnIndex == 7)
                {
                    // Column 7: the chosen staff member's id, code, name and deduct rate are
                    // written into the bound row. Cancelling the picker leaves the row unchanged.
                    StaffMaster man = CommonFormSet.GetStaffSalesMan();
                    if (man != null)
                    {
                        var model = lstSales[e.RowIndex];
                        model.SalespersonId = man.Id;//导购员Id
                        model.SalespersonCode = man.StaffCode;//导购员编号
                        model.SalespersonName = man.StaffName;//导购员姓名
                        model.SalesDeductRate = man.SalesDeductRate;//导购员提点
                    }
                }
            }
        }

        /// <summary>
        /// Handles clicks in the original grid. In document mode only the delete link (1) and the
        /// copy-to-new image (2) do anything. Clicks elsewhere make price and quantity cells
        /// read-only, cancel the edit and return early, so BindPay is skipped. In other modes any
        /// cell starts editing.
        /// </summary>
        private void DgvOriginalGoodsCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1 && DgvOriginalGoods.DataSource != null)
            {
                DataGridView dgv = sender as DataGridView;
                if (this.DocTypes == DocType.Document)
                {
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                    {
                        DgvOriginalGoods.BeginEdit(true);
                    }
                    else
                    {
                        // The column names here are the designer Names of the original grid, so
                        // "SalesPrice" and "SalesQty" refer to its price and quantity columns.
                        DataGridViewCell oneCell = dgv[e.ColumnIndex, e.RowIndex];
                        if (oneCell.OwningColumn.Name.Equals("SalesPrice") || oneCell.OwningColumn.Name.Equals("SalesQty"))
                        {
                            oneCell.ReadOnly = true;
                        }
                        dgv.CancelEdit();
                        return;
                    }
                }
                else
                {
                    DgvOriginalGoods.BeginEdit(true);
                    // Clears the one-shot approval guard, so the next price edit asks for approval
                    // again if the staff lacks ExchangePrice.
                    edit = false;
                }
              
                // Same delete-and-renumber steps as the new grid. Declining the confirmation
                // returns before BindPay.
                if (e.ColumnIndex == 1)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除当前行?", "删除提示") == DialogResult.No) return;
                    List<SalesDetailMaster> lstSales = DgvOriginalGoods.DataSource as List<SalesDetailMaster>;
                    lstSales.RemoveAt(e.RowIndex);
                    this.DgvOriginalGoods.DataSource = null;
                    //刷新序号
                    int lineNo = 0;
                    lstSales.ForEach(p =>
                    {
                        p.LineNo = lineNo + 1;
                        lineNo++;
                    });
                    this.DgvOriginalGoods.DataSource = lstSales;
                }
                // Column 2 copies the returned line into the new-goods grid as a replacement of
                // the same item, unless that item is already there.
                if (e.ColumnIndex == 2)
                {
                    SalesDetailMaster saleData = this.DgvOriginalGoods.Rows[e.RowIndex].DataBoundItem as SalesDetailMaster;
                    if (saleData != null)
                    {
                        SalesDetailMaster saleDataNew = GetPaySale(saleData.ItemCode, true);
                        if (saleDataNew != null)
                        {
                            DrasaRiaMessageBox.ShowMsg("已经存在相同商品！");
                            return;
                        }
                        // The copy is a deep clone, so later edits to either row do not affect the
                        // other.
                        SalesDetailMaster saleData1 = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(saleData);

                        // The copy gets a fresh id and empty remark (Define3), SalesNo and
                        // SalesId. BtnPayClick matches rows by id, so the copy must not share the
                        // original's.
                        saleData1.id = Utils.GuidToStringID();
                        saleData1.Define3 = "";
                        saleData1.SalesNo = "";
                        saleData1.SalesId = "";
                        // Flips the sign so the replacement is a positive line. For example,
                        // quantity -2 and amount -50.00 become 2 and 50.00.
                        saleData1.SalesQty = Math.Abs(saleData.SalesQty);
                        saleData1.SalesAmt = Math.Abs(saleData.SalesAmt);
                        BindNewGoods(null, saleData1);
                    }
                }
                BindPay();
            }
        }

        /// <summary>
        /// Computes the net amount: the sum of original SalesAmt (negative) plus new SalesAmt
        /// (positive), rounded to 2 places. For example, -50.00 + 80.00 = 30.00. An unbound grid
        /// counts as zero. The result is written to the pay button and returned.
        /// </summary>
        private decimal BindPay()
        {
            decimal sumPayBefore = 0.00m;
            decimal sumPayAfter = 0.00m;
            List<SalesDetailMaster> lstSales = DgvOriginalGoods.DataSource as List<SalesDetailMaster>;
            if (lstSales != null)
            {
                sumPayBefore = lstSales.Sum(p => p.SalesAmt);
            }
            List<SalesDetailMaster> lstNewSales = DgvNewGoods.DataSource as List<SalesDetailMaster>;
            if (lstNewSales != null)
            {
                sumPayAfter = lstNewSales.Sum(p => p.SalesAmt);
            }

            decimal sumPay = decimal.Round(sumPayBefore + sumPayAfter, 2);
            // With IsExGoodPC a negative net is clamped, so -20.00 is shown and returned as 0.00.
            if (IsExGoodPC)
            {
                sumPay = sumPay < 0 ? 0 : sumPay;
            }

            BtnPay.BtnText = $"支付    {sumPay.ToString("N2")}";
            return sumPay;
        }

        /// <summary>
        /// Validates quantity and amount edits in the new grid. Negative or unparseable input
        /// reopens the editor without recalculating. Otherwise the value must pass the
        /// decimal-place check, and CalcNewGoods then refreshes the row amount.
        /// </summary>
        private void DgvNewGoodsCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            DataGridViewCell oneCell = dgv[e.ColumnIndex, e.RowIndex];//单元格
            if (oneCell.OwningColumn.Name.Equals("SalesAmtColumn") || oneCell.OwningColumn.Name.Equals("SalesQtyColumn"))
            {
                if (oneCell.EditedFormattedValue != null)
                {
                    if (oneCell.EditedFormattedValue.GetDecimal() < 0 || oneCell.EditedFormattedValue.GetDecimal() == null)
                    {
                        dgv.BeginEdit(true);
                        return;
                    }
                }

                // The first test uses the column Name and the second the bound property, and
                // between them they cover both the quantity and the amount columns.
                if (oneCell.OwningColumn.Name.Equals("SalesQtyColumn") || oneCell.OwningColumn.DataPropertyName.Equals("SalesAmt"))
                {
                    if (!GridVolidating(dgv, oneCell))
                    {
                        return;
                    }
                }

                CalcNewGoods(oneCell);

            }
        }

        /// <summary>
        /// Checks the number of decimal places of the edited value. Quantity columns are limited by
        /// QtyNumber, and price and amount columns by PriceNumber. When the limit is exceeded the
        /// edit is cancelled, a message is shown and false is returned. Cells bound to other
        /// properties always pass.
        /// </summary>
        bool GridVolidating(DataGridView dgv, DataGridViewCell cell)
        {
            // A decimal keeps the scale it was parsed with, so "1.500" counts as three decimal
            // places even though the trailing zeros add no value.
            decimal ResultQty = Math.Abs(Convert.ToDecimal(cell.EditedFormattedValue));
            if (ResultQty.ToString().Contains("."))
            {
                // Counts the digits after the last dot. For example, with QtyNumber 2 the value
                // 1.234 gives "234", which is 3 > 2 and is rejected.
                string sub = ResultQty.ToString().Substring(ResultQty.ToString().LastIndexOf(".") + 1);
                string name = cell.OwningColumn.DataPropertyName.ToString();
                int length = 2;
                if (name.Equals("SalesQty") || name.Equals("SalesPrice") || name.Equals("SalesAmt"))
                {
                    length = name.Equals("SalesQty") ? SysConfig.GetInstance().G_BaseParamConfig.QtyNumber : SysConfig.GetInstance().G_BaseParamConfig.PriceNumber;
                    if (sub.Length > length)
                    {
                        dgv.CancelEdit();
                        DrasaRiaMessageBox.ShowMsg($"小数位不能超过{length}位");
                        return false;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// Validates quantity and price edits in the original grid. Document mode cancels any edit
        /// to them. Otherwise quantity must be negative and price non-negative, both must pass the
        /// decimal check, and the amount is rewritten as a negative product.
        /// </summary>
        private void DgvOriginalGoodsCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            DataGridViewCell oneCell = dgv[e.ColumnIndex, e.RowIndex];//单元格
            if (oneCell.OwningColumn.Name.Equals("SalesQty"))
            {
                if (this.DocTypes == DocType.Document)
                {
                    dgv.CancelEdit();
                    return;
                }
                if (oneCell.EditedFormattedValue != null)
                {
                    // Returned quantities must stay below zero, so 0, positive or unparseable
                    // input is cancelled and the editor reopened.
                    if (oneCell.EditedFormattedValue.GetDecimal() >= 0 || oneCell.EditedFormattedValue.GetDecimal() == null)
                    {
                        dgv.CancelEdit();
                        dgv.BeginEdit(true);
                        return;
                    }
                }
                if (oneCell.EditedFormattedValue != null)
                {
                    SalesDetailMaster model = oneCell.OwningRow.DataBoundItem as SalesDetailMaster;
                    // OriginalSetQty is the return limit, and it is compared in magnitude with the
                    // typed quantity.
                    decimal sourceQty = Math.Abs(model.OriginalSetQty);
                    decimal enterQty = Math.Abs(Convert.ToDecimal(oneCell.EditedFormattedValue));

                    if (!GridVolidating(dgv, oneCell))
                    {
                        return;
                    }

                    if (enterQty > sourceQty && this.DocTypes == DocType.Document)
                    {
                        dgv.CancelEdit();
                        return;
                    }
                    else
                    {
                        // Uses the typed quantity before it is committed, forcing the amount
                        // negative. For example, -3 at 12.50 gives -37.50 in both the cell and the
                        // bound row.
                        dgv["SalesAmt", e.RowIndex].Value = -decimal.Round((enterQty * model.SalesPrice), 2);
                        model.SalesAmt = -decimal.Round((enterQty * model.SalesPrice), 2);
                    }
                }
            }
            // Price branch: the typed price is checked and then used with the row's current
            // quantity to set the negative amount.
            if (oneCell.OwningColumn.Name.Equals("SalesPrice"))
            {
                if (this.DocTypes == DocType.Document)
                {
                    dgv.CancelEdit();
                    return;
                }
                if (oneCell.EditedFormattedValue != null)
                {
                    if (oneCell.EditedFormattedValue.GetDecimal() < 0 || oneCell.EditedFormattedValue.GetDecimal() == null)
                    {
                        dgv.CancelEdit();
                        dgv.BeginEdit(true);
                        return;
                    }
                }
                if (oneCell.EditedFormattedValue != null)
                {
                    SalesDetailMaster model = oneCell.OwningRow.DataBoundItem as SalesDetailMaster;
                    decimal sourcePrice = Math.Abs(model.SalesPrice);
                    decimal enterPrice = Math.Abs(Convert.ToDecimal(oneCell.EditedFormattedValue));

                    if (!GridVolidating(dgv, oneCell))
                    {
                        return;
                    }

                    // Staff without the ExchangePrice right must get approval. After the first
                    // request, edit is true and later validations return here without recomputing,
                    // until DgvOriginalGoodsCellClick clears it.
                    if (!SysConfig.GetInstance().G_LoginStaff.ExchangePrice)
                    {
                        if (edit) return;
                        edit = true;

                        if (GetApproveStaffByRule(Authorize.ExchangePrice, base.StaffCode) == null)
                        {
                            dgv.CancelEdit();
                            return;
                        }
                    }

                    // Quantity is taken in magnitude and the result negated. For example, quantity
                    // -2 at a new price of 9.99 gives -19.98.
                    dgv["SalesAmt", e.RowIndex].Value = -decimal.Round((Math.Abs(model.SalesQty) * enterPrice), 2);
                    model.SalesAmt = -decimal.Round((Math.Abs(model.SalesQty) * enterPrice), 2);
                }
            }
        }

        /// <summary>
        /// After any edit in the original grid, every row's amount is recomputed as SalesQty ×
        /// SalesPrice, rounded to 2 places. The sign follows the negative quantity, for example -2
        /// × 19.99 = -39.98. The pay total is then refreshed.
        /// </summary>
        private void DgvOriginalGoodsCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            List<SalesDetailMaster> lstSales = DgvOriginalGoods.DataSource as List<SalesDetailMaster>;
            if (lstSales != null && lstSales.Count > 0)
            {
                lstSales.ForEach(p =>
                {
                    p.SalesAmt = decimal.Round(p.SalesQty * p.SalesPrice, 2);
                });
            }
            DgvOriginalGoods.EndEdit();

            BindPay();
        }

        /// <summary>
        /// Recomputes the edited row through CalcNewGoods, commits the edit and refreshes the pay
        /// total.
        /// </summary>
        private void DgvNewGoodsCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                DataGridViewCell oneCell = (sender as DataGridView)[e.ColumnIndex, e.RowIndex];//单元格
                this.CalcNewGoods(oneCell);
            }
            DgvNewGoods.EndEdit();
            BindPay();
        }

        /// <summary>
        /// Re-enables the pay button, and for the quantity column sets the row amount from the
        /// edited value times SalesPrice. For example, 1.5 × 10.00 gives 15.00. Amount edits are
        /// left to data binding.
        /// </summary>
        private void CalcNewGoods(DataGridViewCell cell)
        {
            BtnPay.Enabled = true;
            if (cell.OwningColumn.Name.Equals("SalesQtyColumn"))
            {

                SalesDetailMaster model = cell.OwningRow.DataBoundItem as SalesDetailMaster;
                decimal sumPay = decimal.Round((Convert.ToDecimal(cell.EditedFormattedValue) * model.SalesPrice), 2);
                model.SalesAmt = sumPay;

            }
        }

        /// <summary>
        /// Builds the payment request. Open edits are committed, the total is recomputed, the lines
        /// are cloned and checked, salespeople are filled in, a positive balance is spread over the
        /// new lines, and FrmExchangePay is opened. This form closes with OK only when that payment
        /// succeeds.
        /// </summary>
        private void BtnPayClick(object sender, EventArgs e)
        {
            // Committing the current cell first lets the total and the cloned lists include a
            // value the user is still typing.
            DgvOriginalGoods.EndEdit();
            DgvNewGoods.EndEdit();
            decimal salesAmt = BindPay();//总支付金额

            List<SalesDetailMaster> lstSalesOrg = DgvOriginalGoods.DataSource as List<SalesDetailMaster>;
            List<SalesDetailMaster> lstSalesNew = DgvNewGoods.DataSource as List<SalesDetailMaster>;

            //用于保存支付明细
            List<SalesDetailMaster> lstSales = new List<SalesDetailMaster>();
            //用于跟新原销售明细
            List<SalesDetailMaster> lstSalesDetail = new List<SalesDetailMaster>();

            if (lstSalesOrg != null && lstSalesOrg.Count > 0)
            {
                // A single clone is added to both lists, so lstSales and lstSalesDetail share the
                // same original-line objects. The ReturnQty set later therefore shows up in
                // lstSales too, while the grid's own rows stay untouched.
                var lstSalesOrgClone = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSalesOrg);
                //商品
                lstSales.AddRange(lstSalesOrgClone);
                //原销售明细
                lstSalesDetail.AddRange(lstSalesOrgClone);
            }
            if (lstSalesNew != null && lstSalesNew.Count > 0)
            {
                lstSales.AddRange(CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSalesNew));
            }

            // Every cloned line, original and new, is flagged as part of an exchange.
            lstSales.ForEach(p =>
            {
                p.IsExchangeGoods = true;
            });
            if (lstSales != null && lstSales.Count > 0)
            {
                // An exchange needs at least one returned line (quantity < 0) and at least one new
                // line (quantity > 0). Either missing aborts with the same message.
                if (lstSales.Find(p => p.SalesQty < 0) == null)
                {
                    DrasaRiaMessageBox.ShowMsg("换货商品不允许为空！");
                    return;
                }
                if (lstSales.Find(p => p.SalesQty > 0) == null)
                {
                    DrasaRiaMessageBox.ShowMsg("换货商品不允许为空！");
                    return;
                }
                // Renumbers the combined list from 1: originals come first, then new lines. For
                // example, 2 originals and 3 new lines give 1 to 5.
                int lineno = 0;
                lstSales.ForEach(p => { p.LineNo = lineno + 1; lineno++; });

                string selectSalesman = SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman;
                // Salesperson rules apply only when the select-man option is on and SelectSalesman
                // is not "0". They apply only if some original line has a salesperson and some new
                // line has none.
                if (SysConfig.GetInstance().SysINIData.IsSelectMan && selectSalesman != "0")
                {
                    List<SalesDetailMaster> lstOrg = lstSalesOrg.FindAll(p => !string.IsNullOrEmpty(p.SalespersonName));
                    if (lstOrg != null && lstOrg.Count > 0)
                    {
                        List<SalesDetailMaster> lstNew = lstSalesNew.FindAll(p => string.IsNullOrEmpty(p.SalespersonName));
                        if (lstNew != null && lstNew.Count > 0)
                        {
                            // Mode "1" asks whether to choose a salesperson, and declining
                            // continues without one. Mode "2" opens the picker without asking, and
                            // there cancelling aborts the payment.
                            if (selectSalesman == "1" && DrasaRiaMessageBox.ShowConfirmMsg("换货商品还未选择导购员,是否选择?", "导购员") == DialogResult.Yes)
                            {
                                StaffMaster staffSalesMan = CommonFormSet.GetStaffSalesMan();
                                if (staffSalesMan != null)
                                {
                                    lstNew.ForEach(p =>
                                    {
                                        // Clones keep the grid row's id, so the id links the grid
                                        // row p to its copy in lstSales. Both are updated so the
                                        // grid and the payment data agree.
                                        var sale = lstSales.Find(s => s.id.Equals(p.id));
                                        if (sale != null)
                                        {
                                            sale.SalespersonId = staffSalesMan.Id;
                                            sale.SalespersonCode = staffSalesMan.StaffCode;
                                            sale.SalespersonName = staffSalesMan.StaffName;
                                            sale.SalesDeductRate = staffSalesMan.SalesDeductRate;
                                            p.SalespersonId = staffSalesMan.Id;
                                            p.SalespersonCode = staffSalesMan.StaffCode;
                                            p.SalespersonName = staffSalesMan.StaffName;
                                            p.SalesDeductRate = staffSalesMan.SalesDeductRate;
                                        }
                                    });
                                    this.DgvNewGoods.Refresh();
                                }

                            }
                            if (selectSalesman == "2")
                            {
                                StaffMaster staffSalesMan = CommonFormSet.GetStaffSalesMan();
                                if (staffSalesMan != null)
                                {
                                    lstNew.ForEach(p =>
                                    {
                                        var sale = lstSales.Find(s => s.id.Equals(p.id));
                                        if (sale != null)
                                        {
                                            sale.SalespersonId = staffSalesMan.Id;
                                            sale.SalespersonCode = staffSalesMan.StaffCode;
                                            sale.SalespersonName = staffSalesMan.StaffName;
                                            sale.SalesDeductRate = staffSalesMan.SalesDeductRate;
                                            p.SalespersonId = staffSalesMan.Id;
                                            p.SalespersonCode = staffSalesMan.StaffCode;
                                            p.SalespersonName = staffSalesMan.StaffName;
                                            p.SalesDeductRate = staffSalesMan.SalesDeductRate;
                                        }
                                    });
                                    this.DgvNewGoods.Refresh();
                                }
                                else
                                {

                                    DrasaRiaMessageBox.ShowMsg("换货商品还未选择导购员", "参数设置开启了必选导购员提示");
                                    return;
                                }
                            }
                        }

                    }

                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("换货商品不允许为空！");
                return;
            }
            // Loads the member only when the original sale has a customer id and none is loaded
            // yet; the payment goes on even if none is found.
            if (SalesH != null && !string.IsNullOrEmpty(SalesH.CustId) && CurrentCust == null)
            {
                GetCurrentCust();
            }

            // Sets the returned quantity on each original line to the magnitude of its (negative)
            // SalesQty, for example -3 gives ReturnQty 3.
            lstSalesDetail.ForEach(s => { s.ReturnQty = Math.Abs(s.SalesQty); });

            // When the customer owes money, the net amount is spread over the new lines in
            // proportion to their SalesAmt. It is stored in EcMoreAmt, and the last line takes the
            // remainder so the parts add up exactly to salesAmt.
            if (salesAmt > 0)
            {
                List<string> lstId = lstSalesNew.Select(p => p.id).ToList();
                List<SalesDetailMaster> lstMore = new List<SalesDetailMaster>();
                lstId.ForEach(id =>
                {
                    var oneSaleM = lstSales.Find(p =>
                            p.id.Equals(id));
                    if (oneSaleM != null)
                    {
                        lstMore.Add(oneSaleM);
                    }

                });
                decimal sumMore = default(decimal);
                decimal sumPay = lstMore.Sum(p => p.SalesAmt);

                for (int i = 0; i < lstMore.Count; i++)
                {
                    decimal oneMore = default(decimal);
                    decimal payAmt = lstMore[i].SalesAmt;
                    // Example: salesAmt 10.00 with new amounts 30 and 60 (sumPay 90). The first
                    // line gets round(10 × 30/90) = 3.33, and the last gets 10.00 - 3.33 = 6.67.
                    if (i == (lstMore.Count - 1))
                    {
                        oneMore = salesAmt - sumMore;
                    }
                    else
                    {
                        oneMore = decimal.Round(salesAmt * (payAmt / sumPay), 2);
                    }
                    lstMore[i].EcMoreAmt = oneMore;
                    sumMore = sumMore + oneMore;
                }
            }

            // The original header is passed only in document mode; other modes pass null.
            FrmExchangePay frm = new FrmExchangePay(lstSales, lstSalesDetail, salesAmt, CurrentCust, DocTypes == DocType.Document ? SalesH : null);
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                TLog.Log.SaveLogByBusiness(string.Format("{0}换货成功,操作人{1},时间{2},机台{3},支付金额{4}元", OnlineTypes == OnlineType.Offline ? "本地" : "在线", StaffCode, Utils.CurrentDateTimeToString, POSId, salesAmt));

                // Prints only when the form allows printing and the user asked for it in the
                // payment form, using the saved sale's header id.
                if (AllowPrint && frm.IsPrint)//是否打印
                {
                    CommonBasePrint.PrintSalesById(frm.CurrentSalesCommmon.objSalesH.Id, SalesStatus);
                }

                CommonSales.PlayVoice(frm.lstSalesPay);//语音播报
                // Upload runs on a background thread only when uploading is enabled, the network
                // is up, no data swap is running and the store code is set. Being a background
                // thread, it will not keep the process alive.
                if (SysConfig.GetInstance().IsUploadSalesData && SysConfig.GetInstance().NetWorkState
                    && !API.DataSwap.GetInstance().Isswapdata && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    ExecuteInfo executeInfo = new ExecuteInfo
                    {
                        Flag = true,
                        ExecuteTime = Utils.CDTToStringByMillisecond,
                        Remark = "收银后台线程自动上传销售数据",
                    };
                    Thread slthread = new Thread(CommonSales.GetInstance().AutoUploadSaleData) { IsBackground = true };
                    slthread.Start(executeInfo);
                }
                DrasaRiaMessageBox.ShowMsg("支付成功！", "支付");
                // Setting DialogResult closes this modal form and reports success to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 按商品条码获取原商品或换货商品明细
        /// </summary>
        private SalesDetailMaster GetPaySale(string itemCode, bool isNew)
        {
            // Returns the first row whose ItemCode matches, from the original grid when isNew is
            // false and from the new grid otherwise. It returns null for an empty code, an unbound
            // or empty grid, or no match.
            if (string.IsNullOrEmpty(itemCode))
            {
                return null;
            }
            SalesDetailMaster result = null;
            List<SalesDetailMaster> sales = null;
            if (!isNew)
            {
                sales = DgvOriginalGoods.DataSource as List<SalesDetailMaster>;
            }
            else
            {
                sales = DgvNewGoods.DataSource as List<SalesDetailMaster>;
            }
            if (sales != null && sales.Count > 0)
            {
                result = sales.Find(p => p.ItemCode.Equals(itemCode));
            }
            return result;
        }

        #region 会员运算
        /// <summary>
        /// Loads CurrentCust from SalesH when a customer id and code exist and none is loaded yet.
        /// It uses the local CustBLL store offline or when VerifyLogin fails, and comCust when the
        /// login check succeeds. If nothing is found a message is shown.
        /// </summary>
        public void GetCurrentCust()
        {
            if (this.SalesH.CustId != null && this.CurrentCust == null && !string.IsNullOrWhiteSpace(SalesH.CustCode))
            {
                // A missing API user id or store code means no online source is available, so the
                // member is read locally.
                if (string.IsNullOrEmpty(API.APICommonData.GetInstance().userId) || SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    CurrentCust = CustBLL.GetInstance().GetModel(SalesH.CustId);
                    if (CurrentCust == null)
                    {
                        Common.DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                        return;
                    }
                }
                else
                {
                    string hint = "";

                    if (!VerifyLogin(ref hint))
                    {
                        CurrentCust = CustBLL.GetInstance().GetModel(SalesH.CustId);
                    }
                    else
                    {
                        CurrentCust = comCust.GetLstCustById(SalesH.CustId);
                    }

                    if (CurrentCust == null)
                    {
                        Common.DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                    }
                }

            }
        }

        #endregion

        /// <summary>
        /// Opens the business-order dialog with type "S" as a normal-sized modal window; the using
        /// block disposes it on return.
        /// </summary>
        private void PicBusinessOrderClick(object sender, EventArgs e)
        {
            using (FrmBusinessOrder frm = new FrmBusinessOrder())
            {
                frm.BusinessType = "S";
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.WindowState = FormWindowState.Normal;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Persists the "follow sales salesperson" choice as "1" or "0", both in the in-memory
        /// settings and in the POS section of the INI file.
        /// </summary>
        private void CkbExSelectManCheckedChanged(object sender, EventArgs e)
        {
            string selectMan = ckbExSelectMan.Checked ? "1" : "0";
            SysConfig.GetInstance().SysINIData.ExSelectMan = selectMan;
            INIFile.GetInstance().IniWriteValue("POS", INIType.ExSelectMan, selectMan);
        }
    }
}

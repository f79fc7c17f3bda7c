/*
 * Adds items to a table's order on the table-detail form and keeps the quantity and amount totals
 * up to date. Items come from a keyword lookup, or from a picker dialog when the lookup does not
 * give exactly one match. A discontinued item (Status "1") stops the whole add. Each chosen item
 * becomes a SalesDetailMaster line appended to the list bound to dgvItemDetail, which may then be
 * repriced for the table's customer. Adding, editing, deleting and picking a salesman all rebuild
 * line amounts and pass the new lines' totals plus those of lines already on the table's pre-sale
 * order to ShowTTLSales.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.API;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using FrmHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmTableDetailEdit : BaseForm
    {
        /// <summary>
        /// Gives the buttons a skin when the form is first shown. Each of three images is looked
        /// up, and only when a path comes back do its buttons get white text, no border, the
        /// stretched image and transparent press and hover colors, so only the image shows. If an
        /// image is missing, its buttons keep their designer look.
        /// </summary>
        private void FrmItemAccurateSelect_Shown(object sender, EventArgs e)
        {
            string url = string.Empty;
            url = Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(url))
            {
                this.btnCancel.ForeColor = Color.White;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(url);
                this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            // The blue image is loaded separately for each of the six clock buttons, so each
            // button holds its own Image instance from the same path.
            url = Utils.GetFilePath("icon/SalesPic/cust_blue.png");
            if (!string.IsNullOrEmpty(url))
            {
                this.btnStartClock.ForeColor = Color.White;
                this.btnStartClock.FlatAppearance.BorderSize = 0;
                this.btnStartClock.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnStartClock.BackgroundImage = Image.FromFile(url);
                this.btnStartClock.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnStartClock.FlatAppearance.MouseOverBackColor = Color.Transparent;

                this.btnEndClock.ForeColor = Color.White;
                this.btnEndClock.FlatAppearance.BorderSize = 0;
                this.btnEndClock.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnEndClock.BackgroundImage = Image.FromFile(url);
                this.btnEndClock.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnEndClock.FlatAppearance.MouseOverBackColor = Color.Transparent;

                this.btnResetClock.ForeColor = Color.White;
                this.btnResetClock.FlatAppearance.BorderSize = 0;
                this.btnResetClock.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnResetClock.BackgroundImage = Image.FromFile(url);
                this.btnResetClock.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnResetClock.FlatAppearance.MouseOverBackColor = Color.Transparent;

                this.btnStartClockNew.ForeColor = Color.White;
                this.btnStartClockNew.FlatAppearance.BorderSize = 0;
                this.btnStartClockNew.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnStartClockNew.BackgroundImage = Image.FromFile(url);
                this.btnStartClockNew.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnStartClockNew.FlatAppearance.MouseOverBackColor = Color.Transparent;

                this.btnEndClockNew.ForeColor = Color.White;
                this.btnEndClockNew.FlatAppearance.BorderSize = 0;
                this.btnEndClockNew.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnEndClockNew.BackgroundImage = Image.FromFile(url);
                this.btnEndClockNew.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnEndClockNew.FlatAppearance.MouseOverBackColor = Color.Transparent;

                this.btnResetClockNew.ForeColor = Color.White;
                this.btnResetClockNew.FlatAppearance.BorderSize = 0;
                this.btnResetClockNew.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnResetClockNew.BackgroundImage = Image.FromFile(url);
                this.btnResetClockNew.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnResetClockNew.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            // The orange image is used for the OK, add and check-out buttons.
            url = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(url))
            {
                this.btnOK.ForeColor = Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(url);
                this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;

                this.btnShopAdd.ForeColor = Color.White;
                this.btnShopAdd.FlatAppearance.BorderSize = 0;
                this.btnShopAdd.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnShopAdd.BackgroundImage = Image.FromFile(url);
                this.btnShopAdd.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnShopAdd.FlatAppearance.MouseOverBackColor = Color.Transparent;

                this.btnThisCheckOut.ForeColor = Color.White;
                this.btnThisCheckOut.FlatAppearance.BorderSize = 0;
                this.btnThisCheckOut.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnThisCheckOut.BackgroundImage = Image.FromFile(url);
                this.btnThisCheckOut.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnThisCheckOut.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            // Custom header colors only take effect with header visual styles off. Rows alternate
            // between two shades, and turning off auto-generation means only designer-defined
            // columns show bound data.
            this.dgvSalesDetail.EnableHeadersVisualStyles = false;
            this.dgvSalesDetail.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgvSalesDetail.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            this.dgvSalesDetail.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 通过窗体添加商品
        /// </summary>
        /// <returns></returns>
        private List<ItemMaster> GetItemByFrom()
        {
            List<ItemMaster> list = null;

            // The picker opens modally and the list stays null unless the user closes it with OK.
            using (FrmYunSelectItem from = new FrmYunSelectItem(null, null, "1"))
            {
                from.StartPosition = FormStartPosition.CenterScreen;
                from.ShowDialog();
                if (from.DialogResult == DialogResult.OK)
                {
                    list = from.ReturnItemList;
                }
            }

            // One discontinued item rejects the whole selection: the first one found is reported
            // and null is returned, so the caller adds nothing. Example: of three picked items, if
            // the second has Status "1", the message names it and no line is added.
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Status == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", list[i].ItemCode, list[i].ItemName), "商品");
                        list = null;
                        return list;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 查询商品信息
        /// </summary>
        /// <returns></returns>
        private List<ItemMaster> QueryItem()
        {
            // The lookup uses three empty keywords. Only a single match is used directly; a null
            // result, no match or several matches all go to the picker dialog.
            List<ItemMaster> models = ItemBLL.getInstance().GetModelByKeywordOther("", "", "");
            List<ItemMaster> lst = new List<ItemMaster>();

            if (models != null && models.Count > 0)
            {
                if (models.Count == 1)
                {
                    ItemMaster item = models[0];

                    // A single discontinued match is refused with a message and null, with no
                    // fallback to the picker.
                    if (item.Status == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", item.ItemCode, item.ItemName), "商品");
                        return null;
                    }

                    lst.Add(item);
                    return lst;
                }
                else
                {
                    return GetItemByFrom();
                }
            }
            else
            {
                return GetItemByFrom();
            }
        }

        /// <summary>
        /// 添加商品
        /// </summary>
        private void BtnItemAddClick()
        {
            // These hold the totals of the lines in the grid; the shown totals add the lines
            // already ordered on the table.
            decimal qty = new decimal(0.00);
            decimal Amt = new decimal(0.00);

            // Null means the picker was cancelled or an item is discontinued. An empty list still
            // goes on and just recomputes the totals.
            List<ItemMaster> lstItem = QueryItem();
            if (lstItem == null)
                return;

            // New lines go onto the same list the grid is bound to, so unsent lines and their
            // edits stay. Without a binding, a fresh list is started.
            List<SalesDetailMaster> itemArry = this.dgvItemDetail.DataSource as List<SalesDetailMaster>;
            if (itemArry == null)
                itemArry = new List<SalesDetailMaster>();

            if (lstItem.Count > 0)
            {
                for (int i = 0; i < lstItem.Count; i++)
                {
                    SalesDetailMaster salesDetail = new SalesDetailMaster();

                    salesDetail.id = Utils.GuidToStringID();
                    // Both branches of the ternary give Count + 1, and Count grows inside this
                    // loop. Example: with 2 lines bound, three picked items get LineNo 3, 4 and 5.
                    salesDetail.LineNo = itemArry.Count == 0 ? 1 : (itemArry.Count + 1);
                    salesDetail.ItemId = lstItem[i].Id;
                    salesDetail.ItemCode = lstItem[i].ItemCode;
                    salesDetail.ItemName = lstItem[i].ItemName;
                    salesDetail.SalesPrice = lstItem[i].RetailPrice; //零售价
                    salesDetail.RetailPrice = lstItem[i].RetailPrice; //零售价
                    salesDetail.CostPrice = lstItem[i].PurchasePrice; //成本价
                    // Each member and wholesale price tier falls back to the retail price when the
                    // item's tier is 0. Example: retail 20.00 with VipPrice1 0 gives VIPPrice
                    // 20.00, while VipPrice1 18.00 keeps 18.00.
                    salesDetail.VIPPrice = lstItem[i].VipPrice1 == 0.00m ? lstItem[i].RetailPrice : lstItem[i].VipPrice1; //会员1价
                    salesDetail.VIPPrice2 = lstItem[i].VipPrice2 == 0.00m ? lstItem[i].RetailPrice : lstItem[i].VipPrice2;//会员2价
                    salesDetail.VIPPrice3 = lstItem[i].VipPrice3 == 0.00m ? lstItem[i].RetailPrice : lstItem[i].VipPrice3;//会员3价
                    salesDetail.VIPPrice4 = lstItem[i].VipPrice4 == 0.00m ? lstItem[i].RetailPrice : lstItem[i].VipPrice4;//会员4价
                    salesDetail.VIPPrice5 = lstItem[i].VipPrice5 == 0.00m ? lstItem[i].RetailPrice : lstItem[i].VipPrice5;//会员5价
                    salesDetail.WholePrice1 = lstItem[i].WholePrice1 == 0.00m ? lstItem[i].RetailPrice : lstItem[i].WholePrice1;//批发价1
                    salesDetail.WholePrice2 = lstItem[i].WholePrice2 == 0.00m ? lstItem[i].RetailPrice : lstItem[i].WholePrice2;//批发价2
                    salesDetail.WholePrice3 = lstItem[i].WholePrice3 == 0.00m ? lstItem[i].RetailPrice : lstItem[i].WholePrice3;//批发价3
                    salesDetail.WholePrice4 = lstItem[i].WholePrice4 == 0.00m ? lstItem[i].RetailPrice : lstItem[i].WholePrice4;//批发价4
                    salesDetail.WholePrice5 = lstItem[i].WholePrice5 == 0.00m ? lstItem[i].RetailPrice : lstItem[i].WholePrice5;//批发价5
                    salesDetail.serviceItemType = lstItem[i].serviceItemType;
                    salesDetail.spuCode = lstItem[i].SpuCode;
                    salesDetail.ItemType = lstItem[i].ItemType;
                    salesDetail.MeasureFlag = lstItem[i].MeasureFlag;
                    salesDetail.IsEnjoyVIPPrice = lstItem[i].IsEnjoyVIPPrice;
                    // New lines take the salesperson of the table's pre-sale order when there is
                    // one; otherwise these fields stay unset until chosen per line through
                    // btnSelect.
                    if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                    {
                        salesDetail.SalespersonId = TableParam.apiStoreTable.preSaleshDto.salesmanId1;
                        salesDetail.SalespersonCode = TableParam.apiStoreTable.preSaleshDto.salesmanCode1;
                        salesDetail.SalespersonName = TableParam.apiStoreTable.preSaleshDto.salesmanName1;
                    }
                    // Every added line starts at quantity 1 and is flagged as new.
                    salesDetail.SalesQty = 1;
                    salesDetail.IsNewItem = true;
                    salesDetail.PrintKitSeting = lstItem[i].printKitSeting;
                    salesDetail.PrintLabSeting = lstItem[i].printLabSeting;
                    salesDetail.DynamicAttrList = lstItem[i].ReturnDynamicAttrList;

                    itemArry.Add(salesDetail);
                }
            }

            //存在客户需要计算折扣金额
            if (TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
            {
                // Customer pricing runs when the order has a customer id or a customer was already
                // selected. It covers the whole list, so lines added earlier are repriced too.
                if (!string.IsNullOrEmpty(TableParam.apiStoreTable.preSaleshDto.custId) || TableParam.SelectedCustomer != null)
                    itemArry = GetCustInfoByCustCode(itemArry, true);
            }

            // Amounts are rebuilt for every line, older ones included, as price times quantity. An
            // "S" item is charged only when its serviceItemType is "0". SalesAmt stays unrounded;
            // each line is rounded to 2 places only as it is added to Amt. Example: a 12.50 item
            // plus an "S" item at 30.00 with serviceItemType "1" gives amounts 12.50 and 0, so Amt
            // is 12.50 and qty is 2.
            foreach (SalesDetailMaster model in itemArry)
            {
                if (model.ItemType != "S")
                    model.SalesAmt = model.SalesPrice * model.SalesQty;
                else
                {
                    if (model.serviceItemType == "0")
                        model.SalesAmt = model.SalesPrice * model.SalesQty;
                    else
                        model.SalesAmt = 0.00m;
                }
                Amt += Math.Round(model.SalesAmt, 2); //计算总金额
                qty += Math.Round(model.SalesQty, 2);//计算总数量
            }

            // A List raises no change events, so the binding is cleared and set again to make the
            // grid reread the list and show the new rows.
            this.dgvItemDetail.DataSource = null;
            this.dgvItemDetail.DataSource = itemArry;
            this.dgvItemDetail.Refresh();
            if (itemArry != null && itemArry.Count > 0)
            {
                // After each add, the first line becomes the selected line, not the line just
                // added.
                this.selectTableItemDetail = itemArry[0];
            }
            //显示总数量、金额
            //获取已经点过餐的数量
            decimal TtlSalesQty = new decimal(0.00);
            decimal TtlSalesAmt = new decimal(0.00);

            // Lines already ordered on the table are added to the shown totals. Example: existing
            // quantity 3 and amount 45.00 plus the 2 and 12.50 above show 5 and 57.50.
            if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null)
            {
                List<TableSalesDetailMaster> existsArry = TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList;
                if (existsArry != null && existsArry.Count > 0)
                {
                    TtlSalesQty += DataParse.GetDecimal(existsArry.Sum(p => p.salesQty));

                    TtlSalesAmt += Math.Round(existsArry.Sum(p => DataParse.GetDecimal(p.salesAmt)), 2);
                }
            }
            ShowTTLSales(TtlSalesQty + qty, TtlSalesAmt + Amt);
        }

        /// <summary>
        /// Reprices the given lines in place for the customer and returns the same list. With
        /// isSelect, the customer is fetched again from the cloud by the code of
        /// TableParam.SelectedCustomer, or by an empty code when there is none. SelectedCustomer
        /// takes the result either way, but TableParam.SelectedCustomer is replaced only by a found
        /// customer. The message filled by the lookup is not read here.
        /// </summary>
        private List<SalesDetailMaster> GetCustInfoByCustCode(List<SalesDetailMaster> lstItem, bool isSelect)
        {
            string message = "";
            _accessType = AccessType.NoUse;
            if (isSelect)
            {
                SelectedCustomer = comCust.GetCustomerForCloud(TableParam.SelectedCustomer == null ? "" : TableParam.SelectedCustomer.custCode, "1", "", ref message, ref _accessType, false);
                if (SelectedCustomer != null)
                    TableParam.SelectedCustomer = SelectedCustomer;
            }
            GetPriceByCondition(SelectedCustomer, lstItem);
            return lstItem;
        }
        /// <summary>
        /// Does the same repricing for the API line type, using the current SelectedCustomer with
        /// no cloud lookup. The list is changed in place and returned.
        /// </summary>
        private List<DrasaRia.API.TableSalesDetailMaster> GetCustInfoByCustCodeAPI(List<DrasaRia.API.TableSalesDetailMaster> lstItem)
        {
            _accessType = AccessType.NoUse;
            GetPriceByConditionAPI(SelectedCustomer, lstItem);
            return lstItem;
        }
        /// <summary>
        /// The add button runs the whole add flow.
        /// </summary>
        private void btnShopAdd_Click(object sender, EventArgs e)
        {
            this.BtnItemAddClick();
        }

        /// <summary>
        /// Checks only the column named dataGridViewTextBoxColumn11. A typed value that converts to
        /// a negative number, or to no value, cancels validation and reopens the editor with its
        /// text selected. Zero and positive values pass, and a null edited value is not checked.
        /// </summary>
        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dg = sender as DataGridView;

            DataGridViewCell cell = dg[e.ColumnIndex, e.RowIndex];
            if (cell.OwningColumn.Name.Equals("dataGridViewTextBoxColumn11"))
            {
                if (cell.EditedFormattedValue != null)
                {
                    decimal? new_val = Common.ConvertData.GetDecimal(cell.EditedFormattedValue);
                    // With a null new_val, the lifted comparison is false, so the HasValue test is
                    // what catches input that does not convert.
                    if (new_val < 0.0m || !new_val.HasValue)
                    {
                        e.Cancel = true;
                        dg.BeginEdit(true);
                    }
                }
            }
        }

        /// <summary>
        ///  数量或单价修改后，处理相关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvItem_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after any cell edit and rebuilds every line amount, rounded to 2 places per
            // line. Here an "S" item counts only when its serviceItemType is "0"; any other is set to 0.
            decimal TtlSalesQty = 0;//总数量
            decimal TtlSalesAmt = 0;//总金额
            // Unlike the add and delete paths, SalesAmt is stored already rounded to 2 places
            // here.
            List<SalesDetailMaster> itemDetailList = this.dgvItemDetail.DataSource as List<SalesDetailMaster>;
            if (itemDetailList != null && itemDetailList.Count > 0)
            {
                foreach (SalesDetailMaster md in itemDetailList)
                {
                    if (md.ItemType != "S" || md.serviceItemType == "0")
                        md.SalesAmt = Math.Round((md.SalesQty * md.SalesPrice), 2);
                    else
                        md.SalesAmt = 0;
                }
            }
            if (itemDetailList != null && itemDetailList.Count > 0)
            {
                // Quantities are summed as they are. The amount total is rounded again after
                // summing the lines, which are already rounded.
                TtlSalesQty += itemDetailList.Sum(p => p.SalesQty);
                TtlSalesAmt += Math.Round(DataParse.GetDecimal(itemDetailList.Sum(p => p.SalesAmt)), 2);
            }

            //获取已经点过餐的数量
            decimal LTtlSalesQty = new decimal(0.00);
            decimal LTtlSalesAmt = new decimal(0.00);

            if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null)
            {
                List<TableSalesDetailMaster> existsArry = TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList;
                if (existsArry != null && existsArry.Count > 0)
                {
                    // Here the existing amounts are summed first and converted once, while the add
                    // and delete paths convert each line before summing.
                    LTtlSalesQty += DataParse.GetDecimal(existsArry.Sum(p => p.salesQty));

                    LTtlSalesAmt += Math.Round(DataParse.GetDecimal(existsArry.Sum(p => p.salesAmt)), 2);
                }
            }

            ShowTTLSales(LTtlSalesQty + TtlSalesQty, LTtlSalesAmt + TtlSalesAmt);
        }

        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue) and raises no CellContentClick on a cell
        /// without content, so each cell of the new lines' 选择 and 删除 is given its column's text as it is shown.
        /// </summary>
        private void dgvItemDetail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only link columns are overwritten; values in every other column pass through
            // unchanged.
            DataGridViewLinkColumn link = ((DataGridView)sender).Columns[e.ColumnIndex] as DataGridViewLinkColumn;
            if (link != null)
                e.Value = link.Text;
        }

        private void dgvItemDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) are ignored, and the column name is compared without regard
            // to case.
            if (e.RowIndex != -1 && string.Compare(this.dgvItemDetail.Columns[e.ColumnIndex].Name, "btnDelete", true) == 0)
            {
                int rowIndex = e.RowIndex;
                List<SalesDetailMaster> itemArry = this.dgvItemDetail.DataSource as List<SalesDetailMaster>;
                itemArry.RemoveAt(rowIndex);
                this.dgvItemDetail.DataSource = null;
                if (itemArry != null && itemArry.Count > 0)
                {
                    int seq = 1;
                    itemArry.ToList().ForEach(p => p.LineNo = seq++);
                }
                this.dgvItemDetail.DataSource = itemArry;
                this.dgvItemDetail.Refresh();

                // The selection falls back to the first line, or to null once the grid is empty.
                if (itemArry != null && itemArry.Count > 0)
                {
                    this.selectTableItemDetail = itemArry[0];
                }
                else
                {
                    this.selectTableItemDetail = null;
                }

                decimal TtlSalesQty = new decimal(0.00);
                decimal TtlSalesAmt = new decimal(0.00);

                // After a delete, amounts are rebuilt with each "S" item at 0 unless its
                // serviceItemType is "0", and each line
                // rounded when added to the total. Quantities are summed without rounding.
                if (itemArry != null && itemArry.Count > 0)
                {
                    for (int i = 0; i < itemArry.Count; i++)
                    {
                        if (itemArry[i].ItemType != "S" || itemArry[i].serviceItemType == "0")
                        {
                            itemArry[i].SalesAmt = itemArry[i].SalesPrice * itemArry[i].SalesQty;
                        }
                        else
                        {
                            itemArry[i].SalesAmt = 0.00m;
                        }

                        TtlSalesAmt += Math.Round(itemArry[i].SalesAmt, 2); //计算总金额
                        TtlSalesQty += itemArry[i].SalesQty;//计算总数量
                    }
                }

                //获取已经点过餐的数量
                decimal LTtlSalesQty = new decimal(0.00);
                decimal LTtlSalesAmt = new decimal(0.00);

                // Lines already ordered on the table are added so the totals cover the table's
                // whole order.
                if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null)
                {
                    List<TableSalesDetailMaster> existsArry = TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList;
                    if (existsArry != null && existsArry.Count > 0)
                    {
                        LTtlSalesQty += DataParse.GetDecimal(existsArry.Sum(p => p.salesQty));

                        LTtlSalesAmt += Math.Round(existsArry.Sum(p => DataParse.GetDecimal(p.salesAmt)), 2);
                    }
                }

                ShowTTLSales(LTtlSalesQty + TtlSalesQty, LTtlSalesAmt + TtlSalesAmt);
            }

            // Sets the salesman for one line. On OK, the picked staff is always written to
            // TableParam, even when empty. It is copied to the clicked row, and the grid rebound,
            // only when both code and name are present.
            if (e.RowIndex != -1 && string.Compare(this.dgvItemDetail.Columns[e.ColumnIndex].Name, "btnSelect", true) == 0)
            {
                int rowIndex = e.RowIndex;
                List<SalesDetailMaster> itemArry = this.dgvItemDetail.DataSource as List<SalesDetailMaster>;
                using (FrmSelectSalesman from = new FrmSelectSalesman())
                {
                    from.StartPosition = FormStartPosition.CenterParent;
                    from.ShowDialog();
                    if (from.DialogResult == DialogResult.OK)
                    {
                        TableParam.salesmanCode1 = from.ReturnStaffCode;
                        TableParam.salesmanId1 = from.ReturnStaffId;
                        TableParam.salesmanName1 = from.ReturnStaffName;
                        TableParam.SalesDeductRate = from.ReturnSalesDeductRate;
                        if (!string.IsNullOrEmpty(TableParam.salesmanCode1) && !string.IsNullOrEmpty(TableParam.salesmanName1))
                        {
                            itemArry[rowIndex].SalespersonName = TableParam.salesmanName1;
                            itemArry[rowIndex].SalespersonCode = TableParam.salesmanCode1;
                            itemArry[rowIndex].SalespersonId = TableParam.salesmanId1;
                            // The picked deduct rate is converted with DataParse.GetDecimal before
                            // it is stored on the line.
                            itemArry[rowIndex].SalesDeductRate = DataParse.GetDecimal(TableParam.SalesDeductRate);

                            // Rebinding the same list makes the grid show the new salesperson
                            // fields, since the list raises no change events.
                            this.dgvItemDetail.DataSource = null;
                            this.dgvItemDetail.DataSource = itemArry;
                            this.dgvItemDetail.Refresh();
                        }
                    }
                }
            }
        }
    }
}

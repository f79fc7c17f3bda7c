using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : DrasaRia.BaseForm
    {
        #region 改数量

        /// <summary>
        /// 改数量
        /// </summary>
        private void BtnChange_BtnClick(object sender, EventArgs e)
        {
            // The catch below logs any exception from this handler and shows its message. An edit
            // that fails partway leaves the line as far as it got.
            try
            {
                // Closing the keyword popup and returning focus to the input box comes first, so
                // it happens even when a check below stops the edit.
                HiddenFrmKeyword();
                txtKeyWord.Focus();
                // Outside "BtnPos" mode the line belongs to a table, so edits are refused when the
                // table is settled or not yet opened; a null TableParam skips both checks.
                if (JsMode != "BtnPos")
                {
                    if (TableParam != null && TableParam.TableStatus == (int)TableStatusEnum.已结账)
                    {
                        DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                        return;
                    }
                    if (TableParam != null && TableParam.TableStatus == (int)TableStatusEnum.未开台)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开台的桌不允许操作!");
                        return;
                    }
                }
                if (selectSalesDetail != null)
                {
                    // isService is passed on to FrmDiscountDetail; it is true only for ItemType
                    // "S" outside "BtnPos" mode.
                    bool isService = false;
                    var selectedDetail = selectSalesDetail;
                    if (JsMode != "BtnPos" && selectedDetail.ItemType == "S")
                    {
                        isService = true;
                    }
                    // The VIP-price flag is reloaded from the item record before editing, so the
                    // line passed to the dialog carries the item's current flag rather than the
                    // one stored on the line.
                    selectedDetail.IsEnjoyVIPPrice = ItemBLL.getInstance().GetIsEnjoyVIPPrice(selectedDetail.ItemId);
                    // OldQty and OldPrice capture the values before any change, for the operation
                    // log written at the end.
                    var OldQty = selectedDetail.SalesQty;
                    var OldPrice = selectedDetail.ShopSalesPrice;
                    // Lines with FlagType PackG do not open the edit dialog: the handler only
                    // checks stock for the current quantity, clears SpecialLimit and writes the
                    // log.
                    if (selectedDetail.FlagType == MeasureFlagType.PackG)
                    {
                        var Oldqty = selectedDetail.SalesQty;
                        List<ItemMaster> lstItemMaster =
                            ItemBLL.getInstance().GetModelByKeywordOther(selectedDetail.ItemCode);
                        // If the item code finds no item record, the edit stops without a message.
                        if (lstItemMaster == null || lstItemMaster.Count <= 0) return;
                        // Unless selling with insufficient stock is allowed, CompareQty must
                        // accept the quantity; on refusal its message, if any, is shown and the
                        // edit stops.
                        if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                        {
                            string msg = "";
                            if (!CommonSales.CompareQty(selectedDetail.SalesQty, selectedDetail.ItemId, selectedDetail.ItemType, selectedDetail.ItemCode, selectedDetail.isSaleDicount, ref msg))
                            {
                                selectedDetail.SalesQty = Oldqty;
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    DrasaRiaMessageBox.ShowMsg(msg);
                                }
                                return;
                            }
                        }
                        selectedDetail.SpecialLimit = false;
                        // Operation log type "3" records name, code, old and new price, old and
                        // new quantity and line number together with the authorizer; strauthorizer
                        // is then cleared so a later log does not reuse it.
                        DailyOperateLog.SaveOpeLog("3",
                                 string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4},修改后数量:{5},行号:{6}",
                                                      selectedDetail.ItemName, selectedDetail.ItemCode, OldPrice, selectedDetail.ShopSalesPrice, OldQty, selectedDetail.SalesQty, selectedDetail.LineNo), null, strauthorizer);
                        strauthorizer = string.Empty;
                    }
                    else
                    {
                        // Electronic-scale barcode lines may only be edited when MeasureFlag is
                        // "Z" or "S"; any other flag ends the edit silently.
                        if (selectedDetail.ElecBar && (!selectedDetail.MeasureFlag.Equals("Z") && !selectedDetail.MeasureFlag.Equals("S")))
                        {
                            return;
                        }
                        // The staff member needs the "Qty" permission; a null or empty permission
                        // list ends the edit without a message.
                        List<DictionaryEntry> authority = CommonSales.GetAuthority(StaffCode, "Qty", false);
                        if (authority == null || authority.Count <= 0) return;
                        string dialogTitle = "修改商品数量，单价-" + selectedDetail.ItemName;

                        decimal discAmt = 0.00m;
                        // The amount shown in the dialog is the original sale amount for
                        // scale-barcode items that have one, otherwise price times quantity, e.g.
                        // 12.50 x 2 = 25.00.
                        if (selectedDetail.ElecBarItem && selectedDetail.OrgSalesAmt != 0.00m)
                        {
                            discAmt = selectedDetail.OrgSalesAmt;
                        }
                        else
                        {
                            discAmt = selectedDetail.SalesPrice * selectedDetail.SalesQty;
                        }

                        // SalePrice and SaleQty keep the pre-edit values; SaleQty is subtracted in
                        // the stock check and both are passed to UpdateCurrentSales.
                        var SalePrice = selectedDetail.SalesPrice;
                        var SaleQty = selectedDetail.SalesQty;
                        // The sixth argument is true here and false in the price-change handler;
                        // that is the only difference in how the two handlers open this dialog.
                        using (FrmDiscountDetail fdd = new FrmDiscountDetail(dialogTitle, selectedDetail.RetailPrice,
                                                       selectedDetail.SalesPrice, discAmt, selectedDetail.SalesQty,
                                                          true, selectedDetail, authority, isService))
                        {
                            fdd.StartPosition = FormStartPosition.CenterParent;
                            fdd.ShowInTaskbar = false;
                            fdd.ShowDialog();
                            // Any dialog result other than OK leaves the line unchanged.
                            if (fdd.DialogResult == DialogResult.OK)
                            {
                                decimal resPrice = fdd.ReturnPrice;
                                decimal resQty = fdd.ReturnQty;
                                string resremark = fdd.ReturnReMark;
                                string salesManId = fdd.ReturnSalesmanId;
                                string staffcode = fdd.ReturnSalesmanCode;
                                string salespersonName = fdd.ReturnSalesmanName;
                                bool updatePrice = fdd.ReturnUpdatePrice;
                                // The stock check applies only in sales mode when negative stock
                                // is not allowed, and only to stocked lines or goods (ItemType
                                // "G").
                                if (SalesMode && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                                {
                                    if (selectedDetail.IsStock == 1 || selectedDetail.ItemType.Equals("G"))
                                    {
                                        decimal goodsQty = 0.0m;
                                        if (JsMode != "BtnPos")
                                        {
                                            // The quantity to check is the total over every line
                                            // with the same item code, compared
                                            // case-insensitively, taken from the table lines or
                                            // from the cart depending on mode.
                                            goodsQty =
                                          lstTableSalesDetail.FindAll(
                                              p => string.Compare(p.itemCode, selectedDetail.ItemCode, true) == 0).Sum(
                                              p => DataParse.GetDecimal(p.salesQty));
                                        }
                                        else
                                        {
                                            goodsQty =
                                            ShopSalesDetailList.FindAll(
                                                p => string.Compare(p.ItemCode, selectedDetail.ItemCode, true) == 0).Sum(
                                                p => DataParse.GetDecimal(p.SalesQty));
                                        }
                                        string msg = "";
                                        //原库存加上选择退的库存
                                        goodsQty += resQty;
                                        //减掉现在选择的数量
                                        goodsQty -= SaleQty;
                                        // The edited line's old quantity is swapped for the new
                                        // one: with lines of 2 and 3 for one item and the 3
                                        // changed to 4, goodsQty = 5 + 4 - 3 = 6 is what
                                        // CompareQty judges.
                                        if (!CommonSales.CompareQty(goodsQty, selectedDetail.ItemId, selectedDetail.ItemType, selectedDetail.ItemCode, selectedDetail.isSaleDicount, ref msg))
                                        {
                                            if (!string.IsNullOrEmpty(msg))
                                            {
                                                DrasaRiaMessageBox.ShowMsg(msg);
                                            }
                                            txtKeyWord.Focus();
                                            return;
                                        }
                                    }
                                }
                                // In return mode (SalesMode false) the dialog's quantity is stored
                                // with the opposite sign, so 2 becomes -2.
                                if (!SalesMode)
                                {
                                    resQty = -resQty;
                                }
                                // Remark, salesperson and dynamic attributes from the dialog are
                                // written onto the selected line before UpdateCurrentSales, which
                                // copies them from it into the stored line.
                                selectedDetail.Define1 = resremark;
                                selectedDetail.SalespersonId = salesManId;
                                selectedDetail.SalespersonCode = staffcode;
                                selectedDetail.SalespersonName = salespersonName;
                                selectedDetail.DynamicAttrList = fdd.ReturnDynamicAttrList;
                                //修正获取商品当前选择规格数据赋值给动态属性描述属性,以免修改商品数据后未回显
                                selectedDetail.Define5 = CommonSales.GetSalesDynamicAttr(selectedDetail);
                                UpdateCurrentSales(selectedDetail, SalePrice, SaleQty, resPrice, resQty, updatePrice);
                                txtKeyWord.Focus();
                                // The log is written once UpdateCurrentSales returns, in either of
                                // its paths.
                                DailyOperateLog.SaveOpeLog("3", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4}," +
                                                        "修改后数量:{5},行号:{6}", selectedDetail.ItemName, selectedDetail.ItemCode, OldPrice, selectedDetail.ShopSalesPrice, OldQty, selectedDetail.SalesQty, selectedDetail.LineNo), null, strauthorizer);
                                strauthorizer = string.Empty;
                            }
                        }
                    }
                    txtKeyWord.Focus();
                }
                else
                {
                    // With no selected line, only a prompt to select one is shown.
                    DrasaRiaMessageBox.ShowMsg("请选中需要改数量的商品!");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByBusiness(ex.ToString());
                DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
        }
        /// <summary>
        /// Applies an edited price and quantity to the stored line whose id matches editedDetail.
        /// In table-billing mode ("BtnBill" without IsBillOrder) it changes the matching entry of
        /// tableSalesH.posPreSalesdetailList, sends the whole order to the billing API and
        /// refreshes the table views when the server accepts it. Otherwise it changes the matching
        /// entry of ShopSalesDetailList, rounds quantity and amounts, recomputes the per-item
        /// discount and refreshes the cart.
        /// </summary>
        private void UpdateCurrentSales(SalesDetailMaster editedDetail, decimal oldPrice, decimal oldQty, decimal newPrice, decimal newQty, bool isupdateprice)
        {
            // The table path only acts when the order has at least one line; with an empty or null
            // list nothing is changed or sent, and the cart path is not tried.
            if (JsMode == "BtnBill" && !IsBillOrder)
            {
                if (tableSalesH != null && tableSalesH.posPreSalesdetailList != null && tableSalesH.posPreSalesdetailList.Count > 0)
                {
                    foreach (var salesDetail in tableSalesH.posPreSalesdetailList)
                    {
                        if (salesDetail.id == editedDetail.id)
                        {
                            // RetailPrice is overwritten only when the dialog asked for it; sales
                            // price, quantity, remark, attributes and salesperson are always
                            // copied, and the amount is price times quantity rounded to 2 places,
                            // e.g. 3.33 x 3 = 9.99.
                            if (isupdateprice)
                            {
                                salesDetail.retailPrice = newPrice;
                            }
                            salesDetail.salesPrice = newPrice;
                            salesDetail.salesQty = newQty;
                            salesDetail.define1 = editedDetail.Define1;
                            salesDetail.define5 = editedDetail.Define5;
                            salesDetail.salespersonId = editedDetail.SalespersonId;
                            salesDetail.salespersonCode = editedDetail.SalespersonCode;
                            salesDetail.salespersonName = editedDetail.SalespersonName;
                            salesDetail.salesAmt = Math.Round(newPrice * newQty, 2);
                            break;
                        }
                    }
                    //此处需要调用改数量接口获取后端返回的最新消费数据
                    ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                    // PosBillingEdit runs inside the FrmWaiting dialog, shown modally over this
                    // form; rm starts as a new result object so it has a value even when the
                    // delegate does not assign it.
                    FrmWaiting frmWai = new FrmWaiting(delegate
                    {
                        rm = APITableRuleBLL.PosBillingEdit(tableSalesH);
                    }, 30, "正在保存消费信息,请稍后...", false, true);
                    frmWai.StartPosition = FormStartPosition.CenterScreen;
                    frmWai.ShowDialog(this);
                    // A message on the waiting form is treated as a failure of the call itself:
                    // VerifyPayAmt is cleared and the message logged and shown; the changes made
                    // above stay in tableSalesH.
                    if (!string.IsNullOrEmpty(frmWai.Message))
                    {
                        VerifyPayAmt = false;
                        Log.SaveLogByBusiness(frmWai.Message);
                        DrasaRiaMessageBox.ShowMsg(frmWai.Message, "提示");
                        return;
                    }
                    // When the call reports failure, both the error text and the server's own msg
                    // are shown, each only if not empty.
                    if (!rm.IsSuccess)//如果接口调用发生异常则将弹框提示
                    {
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                        }
                        if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                        {
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        }
                        return;
                    }
                    //处理后端返回数据
                    if (rm.IsSuccess)
                    {
                        // Only code "0" counts as accepted; the edited order then becomes the
                        // table's pre-sale data and the table list, area and table views are
                        // reloaded, unless apiStoreTable is null. Any other code is logged and
                        // shown.
                        if (rm.Data.code.Equals("0"))
                        {
                            if (TableParam.apiStoreTable != null)
                            {
                                TableParam.apiStoreTable.preSaleshDto = tableSalesH;
                                RightTableList = GetTableList("");
                                FirstAreaClick();
                                RefreshTable();
                            }
                        }
                        else
                        {
                            Log.SaveLogByBusiness(rm.Data.msg);
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                            return;
                        }
                    }
                }
            }
            else if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
            {
                // Retail path: the first cart line with the same id is updated and the loop stops
                // there.
                foreach (var salesDetail in ShopSalesDetailList)
                {
                    if (salesDetail.id == editedDetail.id)
                    {
                        if (isupdateprice)
                        {
                            salesDetail.RetailPrice = newPrice;
                        }
                        salesDetail.SalesPrice = newPrice;
                        // Quantity is rounded to QtyNumber decimals by formatting and parsing it
                        // back, e.g. 1.23456 with QtyNumber 3 becomes 1.235.
                        salesDetail.SalesQty = DataParse.GetDecimal(newQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        salesDetail.Define1 = editedDetail.Define1;
                        salesDetail.Define5 = editedDetail.Define5;
                        salesDetail.SalespersonId = editedDetail.SalespersonId;
                        salesDetail.SalespersonCode = editedDetail.SalespersonCode;
                        salesDetail.SalespersonName = editedDetail.SalespersonName;
                        salesDetail.SalesAmt = Math.Round(newPrice * newQty, 2);

                        // A price above the line's retail price is logged with the staff code and
                        // passed to CommonFormSet.ChangeOverRetailPrice.
                        if (newPrice > editedDetail.RetailPrice)
                        {
                            Log.SaveLogByBusiness($"用户:{SysConfig.GetInstance().G_LoginStaff.StaffCode}更改商品{editedDetail.ItemName}价格大于零售价,原价{editedDetail.RetailPrice},改价后{newPrice}.");
                            CommonFormSet.ChangeOverRetailPrice(editedDetail, newPrice);
                        }
                        salesDetail.ShopSalesPrice = newPrice;
                        // SingleDiscPrice is the per-unit gap to the retail price on editedDetail,
                        // rounded to 2 places: retail 10.00 and new price 8.00 give 2.00, and a
                        // price above retail gives a negative value.
                        salesDetail.SingleDiscPrice = Math.Round(editedDetail.RetailPrice - newPrice, 2);
                        salesDetail.SingleDiscAmt = Math.Round((editedDetail.SingleDiscPrice) * newQty, 2);
                        // RecalculationSales then rebuilds SingleDiscAmt and the per-item
                        // promotion entry from editedDetail.
                        RecalculationSales(editedDetail);
                        break;
                    }
                }
                // The cart is refreshed even when no line matched the id.
                RefreshShopCart();
            }
        }

        /// <summary>
        /// 优惠折扣计算
        /// </summary>
        /// <param name="obj"></param>
        public static void RecalculationSales(SalesDetailMaster obj)
        {
            // Turns a line's per-unit difference SingleDiscPrice into a single promotion entry; a
            // null line, or a difference of zero, leaves everything, including existing
            // promotions, as it was.
            if (obj == null)
            {
                return;
            }
            #region 差额部分
            if ((obj.SingleDiscPrice) != 0)//判断是否存在总差额
            {
                //该商品数量价格是否为0
                if (obj.ShopSalesPrice == 0)
                {
                    // A zero ShopSalesPrice also zeroes the sales, selling and original prices.
                    obj.ShopSalesPrice = 0.00m;
                    obj.SalesPrice = 0.00m;
                    obj.SellingPrice = 0.00m;
                    obj.OrgSalesPrice = 0.00m;
                }
                // MarkOfPrice is set and SingleDiscAmt becomes the difference times quantity,
                // rounded to 2 places: 2.00 x 3 = 6.00.
                obj.MarkOfPrice = true;
                obj.SingleDiscAmt = Math.Round((obj.SingleDiscPrice) * obj.SalesQty, 2);
                // Existing promotions are cleared, so the entry built below replaces them rather
                // than adding to them.
                if (obj.SalesPromList != null) obj.SalesPromList.Clear();
                // A new GUID gives each entry a unique campaign id and code; discountAmt holds the
                // per-unit difference, and lineNo is Count + 1, which is 1 after the clear.
                string campaignGuid = Guid.NewGuid().ToString();
                SalesPromMaster spm = new SalesPromMaster()
                {
                    campaignId = campaignGuid,
                    campaignCode = "SingleDisAmt" + campaignGuid,
                    campaignName = "单品优惠",
                    limitDateRange = 0,
                    limitCustQty = 0.00m,
                    campaignType = "",
                    salesDate = obj.SalesDate,
                    salesQty = obj.SalesQty,
                    itemId = obj.ItemId,
                    itemCode = obj.ItemCode,
                    itemName = obj.ItemName,
                    discountAmt = ((obj.SingleDiscPrice)),
                    lineNo = obj.SalesPromList.Count + 1,
                };
                obj.SalesPromList.Add(spm);
            }
            #endregion
        }

        #endregion

        #region 改价

        /// <summary>
        /// 改价
        /// </summary>
        private void BtnChangePrice_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // When the linkage configuration enables StoreDisc, price changes are refused
                // before any other check.
                if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
                {
                    DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                    return;
                }
                HiddenFrmKeyword();
                txtKeyWord.Focus();
                if (JsMode != "BtnPos")
                {
                    if (TableParam != null && TableParam.TableStatus == (int)TableStatusEnum.已结账)
                    {
                        DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                        return;
                    }
                    if (TableParam != null && TableParam.TableStatus == (int)TableStatusEnum.未开台)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开台的桌不允许操作!");
                        return;
                    }
                }
                var selectedDetail = selectSalesDetail;
                if (selectedDetail != null)
                {
                    bool isService = false;
                    if (JsMode != "BtnPos" && selectedDetail.ItemType == "S")
                    {
                        isService = true;
                    }
                    selectedDetail.IsEnjoyVIPPrice = ItemBLL.getInstance().GetIsEnjoyVIPPrice(selectedDetail.ItemId);
                    // Only items whose VIP-price flag, reloaded just above from the item record,
                    // is "1" may have their price changed.
                    if (selectedDetail.IsEnjoyVIPPrice != "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("商品不可打折.");
                        return;
                    }
                    // Scale-barcode lines with a MeasureFlag other than "Z" or "S" end the edit
                    // silently, as in the quantity handler.
                    if (selectedDetail.ElecBar && (!selectedDetail.MeasureFlag.Equals("Z") && !selectedDetail.MeasureFlag.Equals("S")))
                    {
                        return;
                    }
                    string msg = "";
                    // CheckCurrentItem must accept the line for a price update; on refusal its
                    // message, if any, is shown.
                    if (!CommonSales.CheckCurrentItem(out msg, selectedDetail, "价格", BtnOperateType.update))
                    {
                        if (!string.IsNullOrEmpty(msg))
                        {
                            DrasaRiaMessageBox.ShowMsg(msg);
                        }
                        return;
                    }
                    // Free goods that belong to a group (non-empty GroupId) end the edit silently.
                    if (selectedDetail.FreeGoods && !string.IsNullOrEmpty(selectedDetail.GroupId))//免费商品不允许打折
                    {
                        return;
                    }
                    // The "Price" permission is needed here, in place of "Qty" in the quantity
                    // handler; an empty list ends the edit without a message.
                    List<DictionaryEntry> authority = CommonSales.GetAuthority(StaffCode, "Price", false);
                    if (authority == null || authority.Count <= 0) return;
                    string dialogTitle = "修改商品数量，单价-" + selectedDetail.ItemName;

                    decimal discAmt = 0.00m;
                    if (selectedDetail.ElecBarItem && selectedDetail.OrgSalesAmt != 0.00m)
                    {
                        discAmt = selectedDetail.OrgSalesAmt;
                    }
                    else
                    {
                        discAmt = selectedDetail.SalesPrice * selectedDetail.SalesQty;
                    }

                    var SalePrice = selectedDetail.SalesPrice;
                    var SaleQty = selectedDetail.SalesQty;
                    // OldQty and OldPrice feed the log; SalePrice and SaleQty feed the stock check
                    // and UpdateCurrentSales, as in the quantity handler.
                    var OldQty = selectedDetail.SalesQty;
                    var OldPrice = selectedDetail.ShopSalesPrice;

                    // Same dialog as the quantity handler but with the sixth argument false;
                    // everything after OK mirrors that handler, including the stock check and the
                    // sign change in return mode.
                    using (FrmDiscountDetail fdd = new FrmDiscountDetail(dialogTitle, selectedDetail.RetailPrice,
                                                   selectedDetail.SalesPrice, discAmt, selectedDetail.SalesQty,
                                                      false, selectedDetail, authority, isService))
                    {
                        fdd.StartPosition = FormStartPosition.CenterParent;
                        fdd.ShowInTaskbar = false;
                        fdd.ShowDialog();
                        if (fdd.DialogResult == DialogResult.OK)
                        {
                            decimal resPrice = fdd.ReturnPrice;
                            decimal resQty = fdd.ReturnQty;
                            string resremark = fdd.ReturnReMark;
                            string salesManId = fdd.ReturnSalesmanId;
                            string staffcode = fdd.ReturnSalesmanCode;
                            string salespersonName = fdd.ReturnSalesmanName;
                            bool updatePrice = fdd.ReturnUpdatePrice;
                            if (SalesMode && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                            {
                                if (selectedDetail.IsStock == 1 || selectedDetail.ItemType.Equals("G"))
                                {
                                    decimal goodsQty = 0.0m;
                                    if (JsMode != "BtnPos")
                                    {
                                        goodsQty =
                                      lstTableSalesDetail.FindAll(
                                          p => string.Compare(p.itemCode, selectedDetail.ItemCode, true) == 0).Sum(
                                          p => DataParse.GetDecimal(p.salesQty));
                                    }
                                    else
                                    {
                                        goodsQty =
                                        ShopSalesDetailList.FindAll(
                                            p => string.Compare(p.ItemCode, selectedDetail.ItemCode, true) == 0).Sum(
                                            p => DataParse.GetDecimal(p.SalesQty));
                                    }
                                    string msgs = "";
                                    //原库存加上选择退的库存
                                    goodsQty += resQty;
                                    //减掉现在选择的数量
                                    goodsQty -= SaleQty;
                                    if (!CommonSales.CompareQty(goodsQty, selectedDetail.ItemId, selectedDetail.ItemType, selectedDetail.ItemCode, selectedDetail.isSaleDicount, ref msgs))
                                    {
                                        if (!string.IsNullOrEmpty(msgs))
                                        {
                                            DrasaRiaMessageBox.ShowMsg(msgs);
                                        }
                                        txtKeyWord.Focus();
                                        return;
                                    }
                                }
                            }
                            if (!SalesMode)
                            {
                                resQty = -resQty;
                            }
                            selectedDetail.Define1 = resremark;
                            selectedDetail.SalespersonId = salesManId;
                            selectedDetail.SalespersonCode = staffcode;
                            selectedDetail.SalespersonName = salespersonName;
                            selectedDetail.DynamicAttrList = fdd.ReturnDynamicAttrList;
                            //修正获取商品当前选择规格数据赋值给动态属性描述属性,以免修改商品数据后未回显
                            selectedDetail.Define5 = CommonSales.GetSalesDynamicAttr(selectedDetail);
                            UpdateCurrentSales(selectedDetail, SalePrice, SaleQty, resPrice, resQty, updatePrice);
                            // Logged as type "2" instead of "3", with the same fields and the
                            // authorizer, which is then cleared.
                            DailyOperateLog.SaveOpeLog("2", string.Format("商品:{0}[{1}],原价格:{2},修改后价格:{3},原数量:{4}," +
                                                "修改后数量:{5},行号:{6}", selectedDetail.ItemName, selectedDetail.ItemCode, OldPrice, selectedDetail.ShopSalesPrice, OldQty, selectedDetail.SalesQty, selectedDetail.LineNo), null, strauthorizer);
                            strauthorizer = string.Empty;
                            txtKeyWord.Focus();
                        }
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("请选中需要改价的商品!");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByBusiness(ex.ToString());
                DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
        }

        #endregion

        #region 人工绑定

        /// <summary>
        /// Selecting a grid row sets selectSalesDetail: in table-billing mode the grid holds
        /// TableSalesDetailMaster rows, which are converted into a new SalesDetailMaster, otherwise
        /// the row object itself is used. A click on the header row (index -1) keeps the earlier
        /// selection.
        /// </summary>
        private void dgvTableDetailInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception in this handler is discarded without a log or a message.
            try
            {
                if (JsMode == "BtnBill" && !IsBillOrder)
                {
                    var List = dgvTableDetailInfo.DataSource as List<TableSalesDetailMaster>;
                    if (e.RowIndex != -1)
                    {
                        int rowIndex = e.RowIndex;
                        TableSalesDetailMaster detail = List[rowIndex];
                        this.selectSalesDetail = GetSalesDetailMaster(detail);
                    }
                }
                else
                {
                    var List = dgvTableDetailInfo.DataSource as List<SalesDetailMaster>;
                    if (e.RowIndex != -1)
                    {
                        int rowIndex = e.RowIndex;
                        SalesDetailMaster detail = List[rowIndex];
                        this.selectSalesDetail = detail;
                    }
                }
                // Only a click in the salespersonName column opens the salesman picker; the column
                // is read from CurrentCell rather than from the event arguments.
                if (dgvTableDetailInfo.CurrentCell.OwningColumn.Name.Equals("salespersonName"))//人工列
                {
                    using (FrmSelectSalesman frmSal = new FrmSelectSalesman())
                    {
                        frmSal.StartPosition = FormStartPosition.CenterParent;
                        frmSal.ShowDialog();
                        if (frmSal.DialogResult == DialogResult.OK)
                        {
                            string salesStaffId = frmSal.ReturnStaffId;
                            string salesStaffName = frmSal.ReturnStaffName;
                            string salesStaffCode = frmSal.ReturnStaffCode;
                            decimal salesDeductRate = frmSal.ReturnSalesDeductRate;
                            // The chosen salesman and deduction rate are first stored on
                            // selectSalesDetail.
                            selectSalesDetail.SalespersonId = salesStaffId;
                            selectSalesDetail.SalespersonCode = salesStaffCode;
                            selectSalesDetail.SalespersonName = salesStaffName;
                            selectSalesDetail.SalesDeductRate = salesDeductRate;
                            // In table-billing mode selectSalesDetail is a converted copy, so the
                            // choice is copied into the lstTableSalesDetail entries with the same
                            // id, the order is saved with BtnBillSave and reloaded with
                            // BtnBillClick, and the table buttons are shown again with isPBilling
                            // cleared.
                            if (JsMode == "BtnBill" && !IsBillOrder)
                            {
                                // If ShopSalesDetailList exists but is empty, the order is only
                                // reloaded with BtnBillClick and IsBillOrder reset; nothing is
                                // saved.
                                if (ShopSalesDetailList != null && ShopSalesDetailList.Count <= 0)
                                {
                                    BtnBillClick(null, null);
                                    IsBillOrder = false;
                                }
                                else
                                {
                                    if (lstTableSalesDetail != null && lstTableSalesDetail.Count > 0)
                                    {
                                        foreach (TableSalesDetailMaster salesDetail in lstTableSalesDetail)
                                        {
                                            if (salesDetail.id == selectSalesDetail.id)
                                            {
                                                salesDetail.salespersonId = selectSalesDetail.SalespersonId;
                                                salesDetail.salespersonCode = selectSalesDetail.SalespersonCode;
                                                salesDetail.salespersonName = selectSalesDetail.SalespersonName;
                                                salesDetail.salesDeductRate = selectSalesDetail.SalesDeductRate;
                                            }
                                        }
                                    }
                                    BtnBillSave();
                                    BtnBillClick(null, null);
                                    this.BtnOrder.Visible = true;
                                    this.BtnBillingP.Visible = true;
                                    this.BtnHzTable.Visible = true;
                                    this.BtnMerger.Visible = true;
                                    this.BtnClearTable.Visible = true;
                                    TableParam.isPBilling = false;
                                }
                            }
                            else if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
                            {
                                // In the cart, every line with the same id takes the salesperson
                                // and rate; the loop does not stop at the first match.
                                foreach (SalesDetailMaster salesDetail in ShopSalesDetailList)
                                {
                                    if (salesDetail.id == selectSalesDetail.id)
                                    {
                                        salesDetail.SalespersonId = selectSalesDetail.SalespersonId;
                                        salesDetail.SalespersonCode = selectSalesDetail.SalespersonCode;
                                        salesDetail.SalespersonName = selectSalesDetail.SalespersonName;
                                        salesDetail.SalesDeductRate = selectSalesDetail.SalesDeductRate;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch
            { }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 桌台消费实体转化为零售升级实体
        /// </summary>
        /// <param name="selectTableItemDetail"></param>
        /// <returns></returns>
        private SalesDetailMaster GetSalesDetailMaster(TableSalesDetailMaster selectTableItemDetail)
        {
            // Builds a new SalesDetailMaster from a table line, or returns null for null input.
            // Numeric fields go through DataParse.GetDecimal or GetInt, HandoverId comes from the
            // current configuration rather than the table line, and any field not set here keeps
            // its default value.
            if (selectTableItemDetail != null)
            {
                SalesDetailMaster salesDetail = new SalesDetailMaster();
                salesDetail.id = selectTableItemDetail.id;
                salesDetail.SalesNo = selectTableItemDetail.salesNo;
                salesDetail.ItemName = selectTableItemDetail.itemName;
                salesDetail.CreatedTime = selectTableItemDetail.createdTime;
                salesDetail.RetailPrice = DataParse.GetDecimal(selectTableItemDetail.retailPrice);
                salesDetail.VIPPrice = DataParse.GetDecimal(selectTableItemDetail.vipprice);
                salesDetail.SalesPrice = DataParse.GetDecimal(selectTableItemDetail.salesPrice);
                salesDetail.SalesQty = DataParse.GetDecimal(selectTableItemDetail.salesQty);
                salesDetail.SalesAmt = DataParse.GetDecimal(selectTableItemDetail.salesAmt);
                salesDetail.LineNo = DataParse.GetInt(selectTableItemDetail.lineNo);
                salesDetail.ItemCode = selectTableItemDetail.itemCode;
                salesDetail.ItemId = selectTableItemDetail.itemId;
                salesDetail.ReturnQty = selectTableItemDetail.returnQty;
                salesDetail.ItemType = selectTableItemDetail.itemType;
                salesDetail.allReturnQty = selectTableItemDetail.allReturnQty;
                salesDetail.CostPrice = DataParse.GetDecimal(selectTableItemDetail.costPrice);
                salesDetail.CategoryId = selectTableItemDetail.categoryId;
                salesDetail.CategoryName = selectTableItemDetail.categoryName;
                salesDetail.BrandId = selectTableItemDetail.brandId;
                salesDetail.BrandName = selectTableItemDetail.brandName;
                salesDetail.VendorId = selectTableItemDetail.vendorId;
                salesDetail.VendorName = selectTableItemDetail.vendorName;
                salesDetail.UnitName = selectTableItemDetail.unitName;
                salesDetail.SelfNum = selectTableItemDetail.selfNum;
                salesDetail.Define1 = selectTableItemDetail.define1;
                salesDetail.Define2 = selectTableItemDetail.define2;
                salesDetail.Define3 = selectTableItemDetail.define3;
                salesDetail.Define4 = selectTableItemDetail.define4;
                salesDetail.Define5 = selectTableItemDetail.define5;
                salesDetail.SalespersonId = selectTableItemDetail.salespersonId;
                salesDetail.SalespersonCode = selectTableItemDetail.salespersonCode;
                salesDetail.SalespersonName = selectTableItemDetail.salespersonName;
                salesDetail.MeasureFlag = selectTableItemDetail.measureFlag;
                salesDetail.HandoverId = SysConfig.GetInstance().HandoverHId;
                salesDetail.IsEnjoyVIPPrice = selectTableItemDetail.isEnjoyVIPPrice;
                salesDetail.IsFree = selectTableItemDetail.isFree;
                return salesDetail;
            }
            return null;
        }
        /// <summary>
        /// Disables this form while the lock dialog is shown modally, then enables it again and
        /// returns focus to the keyword box once the dialog closes.
        /// </summary>
        private void picLockScreenClick(object sender, EventArgs e)
        {
            this.Enabled = false;
            Form frmXjLock = new FrmLockSys();
            frmXjLock.StartPosition = FormStartPosition.CenterScreen;
            frmXjLock.ShowDialog();
            this.Enabled = true;
            txtKeyWord.Focus();
        }

        #endregion

        #region 唱收
        /// <summary>
        /// 唱收条码录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnItemClick(object sender, EventArgs e)
        {
            // Highlights BtnItem and switches the panels before opening FrmYunSelectItem modally
            // with null, null and "2" as its arguments.
            CommonSales.SetMsBtnStyle(tableLeft, BtnItem);
            SetPanelBeginToEnd(false, true);
            HiddenFrmKeyword();
            Form frmSelectItem = new DrasaRia.CustManageUI.FrmYunSelectItem(null,null,"2");
            frmSelectItem.StartPosition = FormStartPosition.CenterScreen;
            frmSelectItem.ShowDialog();
            // After the dialog closes, the highlight returns to BtnBill or BtnPos according to
            // JsMode.
            if (JsMode == "BtnBill")
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
            }
            else
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
            }
            // SetPanelBeginToEnd(false, true) is called again after the dialog, then focus returns
            // to the keyword box.
            SetPanelBeginToEnd(false, true);
            txtKeyWord.Focus();
        }
        #endregion

    }
}

/*
 * Adds a chosen or scanned product to the current sale and handles several main-window setup and
 * timer jobs. A product comes in through QueryLstItem, which picks one of several flows. Text-box
 * hits and weighed products go to AddShopSales. Combo products go to a free-choice dialog or a
 * fixed group, then through ScanCombo. Multi-SKU products go to ScanSku. AddShopSales itself reads
 * the weight, checks stock, applies promotions, appends the row, can print a label, and ends with
 * a full promotion refresh. The other methods set up the version label, fade-in, order reminders,
 * search keyboard, notification icon and item grid, and they read shared state from SysConfig and
 * INI settings.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Timers;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.Pay;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.Device.Printer;
using DrasaRia.GoodTraffic;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : DrasaRia.BaseForm
    {
        /// <summary>
        /// 销售流水加入销售明细
        /// </summary>
        private void AddShopSales(ItemMaster objItem)
        {
            // Records whether the price check fell back to a custom price, so later pricing code
            // can tell through param.PriceIsZero.
            bool isAddPriceIsZero = false;
            //判断商品的零售价和选中客户的会员价是不是0
            if (!CommonFormSet.PriceIsZero(objItem, SelectedCustomer, out bool customPrice))
            {
                // A false result from the price check means the product is not added at all, and
                // nothing else in this method runs.
                return;
            }

            // The out flag is true only when the retail or member price is zero and a custom price
            // was asked for; the log records RetailPrice as it stands after that step.
            if (customPrice)
            {
                isAddPriceIsZero = true;
                Log.SaveLogByBusiness($"商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:{objItem.RetailPrice}");
            }

            // The same param feeds both the weighed path (GetDataBaseByDetail) and the non-weighed
            // path (ScanSKUByBase at the end), so these flags reach either flow.
            TransferParam param = CommonSales.GetItemParam(null, null, objItem);
            param.IsAddItem = true;
            param.SelectedCustomer = SelectedCustomer;
            param.PriceIsZero = isAddPriceIsZero;

            //判断如果是记重的商品。需要取重
            if (objItem.FlagType == MeasureFlagType.MeasureWeight)
            {
                // Hardware config is needed only for weighed products; without it the user is told
                // and the product is not added.
                var objConfigHardware = SysConfig.GetInstance().G_hardwareConfig;
                if (objConfigHardware == null)
                {
                    DrasaRiaMessageBox.ShowMsg("取重商品，硬件没有初始化，请先设置！");
                    return;
                }

                //如果售出模式窗口  或者  关联电子秤
                SalesDetailMaster objDetail = CommonSales.GetDataBaseByDetail(objItem, param);
                // The weight is taken in one of two ways. A dialog is used when the open-window
                // mode is the sales window or no scale is linked. Otherwise the weight is read
                // straight into objDetail. If the dialog is cancelled or fails, the keyword box is
                // cleared and refocused and nothing is added.
                if (objConfigHardware.OpenWin == ElecOpenWin.SalesWin
                    || !objConfigHardware.LinkElecScale)
                {
                    if (!CommonSales.OpenWinWeight(objItem, objDetail, this.UcMsSalesRowList.SalesItemList, false))
                    {
                        txtKeyWord.Text = string.Empty;
                        txtKeyWord.Focus();
                        return;
                    }
                }
                else
                {
                    CommonFormSet.ReturnWeight(objDetail, this.UcMsSalesRowList.SalesItemList, false, 0);
                }

                // A zero weight leaves nothing to sell, so the method stops here and leaves the
                // keyword box as it is.
                if (objDetail.SalesQty == 0)
                {
                    return;
                }

                //退货处理为负
                if (SalesMode == false)
                {
                    // In return mode the weight becomes negative, for example 1.25 becomes -1.25.
                    // The stock checks below run only in sales mode, so they always see a positive
                    // quantity.
                    objDetail.SalesQty = -objDetail.SalesQty;
                }

                // The stock limits apply only to sales and never to returns.
                if (SalesMode)
                {
                    //不允许超库存销售
                    if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                    {
                        //零售校验库存
                        string message = "";
                        // The check uses the total already in the cart for this ItemCode plus the
                        // new weight. For example, 2.0 already in the list plus 0.5 new means 2.5
                        // is checked. If the check fails with an empty message, the product is
                        // refused without a popup.
                        if (!CommonSales.CompareQty(CommonSales.GetSumSalesQty(this.UcMsSalesRowList.SalesItemList, objItem.ItemCode) + objDetail.SalesQty, objDetail.ItemId, objDetail.ItemType, objDetail.ItemCode, objItem.IsDiscount, ref message))
                        {
                            txtKeyWord.Text = string.Empty;
                            txtKeyWord.Focus();
                            if (!string.IsNullOrEmpty(message))
                            {
                                DrasaRiaMessageBox.ShowMsg(message);
                            }
                            return;
                        }
                    }

                    //判断当前商品所在的大单位下看看是不是设置为倒扣，或者禁用，如果是倒扣就扣件仓库对应的库存
                    if (!CommonSales.CompareGuQingQty(param))
                    {
                        // When the sell-out check fails, only the focus is reset; the keyword text
                        // is kept, unlike after the stock check above.
                        txtKeyWord.Focus();
                        return;
                    }

                }

                // Promotions are worked out only while the sale is in Add status; in other states
                // the row is priced and appended as read.
                if (SalesStatus == SalesStatusEnum.Add)
                {
                    #region 进行单品促销判断

                    // RefreshSingleSkuProm fills ResultSales by ref. isSameSku records that it
                    // produced rows, which later keeps the member-price refresh from running on
                    // this product.
                    List<SalesDetailMaster> ResultSales = null;
                    bool isSameSku = false;
                    if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0)
                    {
                        // A product qualifies only with a positive retail price, EnjoyVIPPrice set
                        // and FreeGoods not set; the same test guards the promotion blocks below.
                        if (objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods)
                        {
                            CommonSales.RefreshSingleSkuProm(SelectedCustomer, this.UcMsSalesRowList.SalesItemList, null, ref ResultSales, objDetail);
                            if (ResultSales != null && ResultSales.Count > 0)
                            {
                                isSameSku = true;
                                // Without SKU merging, each promotion row is appended on its own.
                                // LineNo is computed before each add, so the rows get consecutive
                                // numbers.
                                if (SysConfig.GetInstance().SysINIData.MergeSales != MergeType.MergeSku)
                                {
                                    ResultSales.ForEach(p =>
                                    {
                                        p.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                                        AddUCSalesRow(p);
                                    });
                                }
                                else
                                {
                                    // With SKU merging, rows are grouped by ItemCode and
                                    // SalesPrice; anonymous types compare by value, so Distinct
                                    // yields one entry per pair. Each group's quantity is summed.
                                    // For example, rows of code A at 5.00 with 0.3 and 0.2 make
                                    // 0.5, and an existing cart row A at 5.00 with quantity 1
                                    // becomes 1.5. Pairs not yet in the cart get a new row.
                                    ResultSales.Select(p => new
                                    {
                                        p.ItemCode,
                                        p.SalesPrice
                                    }).Distinct().ToList().ForEach(item =>
                                    {
                                        List<SalesDetailMaster> sales = ResultSales.FindAll(p => p.ItemCode == item.ItemCode && p.SalesPrice == item.SalesPrice);
                                        decimal sumQty = sales.Sum(sale => sale.SalesQty);
                                        SalesDetailMaster me = UcMsSalesRowList.SalesItemList.Find(p => p.ItemCode == item.ItemCode && p.SalesPrice == item.SalesPrice);
                                        if (me != null)
                                        {
                                            me.SalesQty += sumQty;
                                            if (me.SalesPromList != null && me.SalesPromList.Count > 0)
                                            {
                                                // The first promotion entry's salesQty and itemQty
                                                // are reset to the row's new total, so the promotion
                                                // figures match the merged quantity.
                                                me.SalesPromList[0].salesQty = me.SalesPromList[0].itemQty = me.SalesQty;
                                            }
                                        }
                                        else
                                        {
                                            // The first row of the group is deep-cloned, so the
                                            // new cart row shares no references with the
                                            // ResultSales entries.
                                            SalesDetailMaster newSales = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(sales[0]);
                                            newSales.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                                            newSales.SalesQty = sumQty;
                                            if (newSales.SalesPromList != null && newSales.SalesPromList.Count > 0)
                                            {
                                                newSales.SalesPromList[0].salesQty = newSales.SalesPromList[0].itemQty = newSales.SalesQty;
                                            }
                                            // objDetail itself is still appended further down,
                                            // whatever rows were added here.
                                            AddNewUCSalesRow(newSales, true);
                                        }
                                    });
                                }
                            }
                        }
                    }

                    //进行会员价的促销
                    if (SalesMode)
                    {
                        // Discount-amount promotions are applied only in sales mode. The
                        // customer's verified promotions of that type are fetched and applied to
                        // the cart together with the new detail.
                        if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0)
                        {
                            if (objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods)
                            {
                                List<PromHMaster> promList = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.PromDiscountAmount);
                                CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, this.UcMsSalesRowList.SalesItemList, promList, objDetail);
                            }
                        }
                    }

                    // SalesMode is the same for every row, so in return mode this list is empty.
                    // Rows that do not allow quantity or amount changes are left out.
                    List<SalesDetailMaster> lstMemberPrice = this.UcMsSalesRowList.SalesItemList.FindAll(p => SalesMode && !p.IsDiscount && p.AllowChangeQtyAmt && p.PromType != PromTypeEnum.PromMedicineMemeber);

                    // The member price is refreshed only when the row also allows quantity and
                    // amount changes, is not a medicine-member promotion, is not IsDiscount, and
                    // got no single-SKU promotion above.
                    if (SalesMode)
                    {
                        if (objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods && !objDetail.IsDiscount)
                        {
                            if (objDetail.AllowChangeQtyAmt && objDetail.PromType != PromTypeEnum.PromMedicineMemeber && !isSameSku)
                            {
                                CommonSales.RefreshCustPrice(lstMemberPrice, SelectedCustomer, objDetail);
                            }
                        }
                    }

                    #endregion
                }

                // The final SalesPrice after promotions is copied into the three price fields, so
                // the new row starts with all of them equal.
                objDetail.SellingPrice = objDetail.SalesPrice;
                objDetail.OrgSalesPrice = objDetail.SalesPrice;
                objDetail.ShopSalesPrice = objDetail.SalesPrice;
                //解决首行滚动问题
                CheckSalesLastRow();
                // LineNo is 1-based: a list of 3 rows gives 4, and a null list gives 1.
                if (this.UcMsSalesRowList.SalesItemList != null)
                {
                    objDetail.LineNo = this.UcMsSalesRowList.SalesItemList.Count + 1;
                }
                else
                {
                    objDetail.LineNo = 1;
                }

                AddUCSalesRow(objDetail);

                // A label is printed only when pre-packaging printing is set to "1", the product
                // is weighed and the quantity is positive, so returns (which have negative
                // quantities) never print.
                if (SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1" && objDetail.FlagType == MeasureFlagType.MeasureWeight && objDetail.SalesQty > 0)
                {
                    // A disabled label-print setting is logged and no label is printed.
                    if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                    {
                        Log.SaveLogByError("请在参数设置中开放打印标签功能!");
                    }
                    else
                    using (PrintDocument pd = new PrintDocument())
                    {
                        // Only when PrintZhiLing is "0" is a printer chosen and checked. PreLabel
                        // is used unless it is empty or 无, then TagPrinter, then the system
                        // default when that is empty too. A failed status check returns at once:
                        // the row stays added, but the promotion refresh and keyword reset below
                        // do not run.
                        if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")
                        {
                            string prname = (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) || SysConfig.GetInstance().SysINIData.PreLabel == "无") ?
                                 SysConfig.GetInstance().SysINIData.TagPrinter : SysConfig.GetInstance().SysINIData.PreLabel;
                            pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(prname) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : prname;//默认收银机打印
                            if (!DrasaRia.Device.Printer.Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                            {
                                Log.SaveLogByError("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                                return;
                            }
                        }
                        // DoPrintWeight runs after a passing check or when PrintZhiLing is not
                        // "0"; the PrintDocument is disposed when the using block ends.
                        DoPrintWeight(objItem, objDetail);
                    }
                }


                //刷新所有商品
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, false, BtnOperateType.Default, true);
                // The keyword box is cleared and refocused only after a weighed product has gone
                // all the way through.
                txtKeyWord.Text = string.Empty;
                txtKeyWord.Focus();
            }
            else
            {
                // Non-weighed products skip weighing, stock and promotion steps here and go to
                // ScanSKUByBase with the prepared param.
                ScanSKUByBase(objItem, param);
            }
        }

        /// <summary>
        /// 查询数据来源  0 文本框   1英点击
        /// </summary>
        /// <param name="spuId"></param>
        /// <param name="strQueryType"></param>
        /// <param name="flagType"></param>
        private void QueryLstItem(string spuId, string strQueryType, MeasureFlagType flagType, object sender, SelectSpuIemsEventArgs e, ItemMaster queryItem)
        {
            // itemInfo is never assigned in this method and reaches ScanSku as null.
            List<ItemMaster> itemList = null;
            ItemSpuMaster spuItem = null;
            ItemMaster itemInfo = null;
            // This param is shared by the present-item step, the free-choice combo path and
            // ScanSku; the fixed combo path builds its own.
            TransferParam param = new TransferParam();

            //搜索等于 弹出套餐we
            if (strQueryType == "0" && queryItem != null && queryItem.ItemsType != ItemsType.COMBOITEM)
            {
                // A text-box hit on a product that is not a combo skips the SPU lookup and is
                // added at once. Combo hits fall through to the SPU flow below.
                Log.SaveLogByBusiness($"文本框查询出商品:条码{queryItem.ItemCode},名称{queryItem.ItemName},准备加入购物车");
                //无规格商品直接进行商品销售
                AddShopSales(queryItem);

                //pos如果是自动陈列销售商品那么就进行自动陈列销售
                if (SalesMode)
                {
                    // strPresentItem must be set before PosFSItemJoinShop runs, because the JSON
                    // reaches it through shared config and not as an argument.
                    SysConfig.GetInstance().strPresentItem = queryItem.presentItemJson;
                    PosFSItemJoinShop(queryItem, param);
                }
                txtKeyWord.Focus();
                return;
            }

            //条码查询  和  点击商品
            List<ItemSpuMaster> spuLists = lstSpuItems.FindAll(p => p.Id == spuId).ToList();
            // The first SPU with this Id is used. A click (type "1") also loads it into the
            // selection panel. When no SPU matches, an error is shown and nothing is added.
            if (spuLists != null && spuLists.Count > 0)
            {
                spuItem = spuLists[0];
                if (strQueryType == "1")
                {
                    SelectUcMsItem.LoadData(spuItem);
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("当前商品存在异常,请联系管理员!");
                return;
            }

            //根据SpuId查询itemId 好处理只购买一件商品的时候
            List<ItemMaster> itemLists;
            // Every SKU of the SPU is collected. An empty result stops the flow with the same
            // error. The deep clone after this lets later changes, such as ScanCombo raising
            // RetailPrice, leave SpulstItems untouched.
            itemLists = SpulstItems.Where(p => p.SpuId == spuId).ToList();
            if (itemLists == null || itemLists.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("当前商品存在异常,请联系管理员!");
                return;
            }

            //必须进行克隆免得修改了
            itemList = CommonClone.ObjClone<List<ItemMaster>>.DeepClone(itemLists);

            //点击商品的时候判断改商品是不是记重商品，是记重商品的话那么进行取重销售
            if (flagType == MeasureFlagType.MeasureWeight)
            {
                // A weighed product sells the SKU whose StyleId is "1", or the first SKU when none
                // matches. It then goes through AddShopSales for weighing. The choice rests on the
                // flagType argument, not on the item's own flag.
                ItemMaster item = itemList.Find(p => p.StyleId.Equals("1"));
                if (item == null)
                {
                    item = itemList[0];
                }
                Log.SaveLogByBusiness($"当前商品:条码{item.ItemCode},名称{item.ItemName}为记重商品,准备加入购物车");
                AddShopSales(item);
                return;
            }

            #region 处理套餐商品
            // Combo SPUs are handled here unless the store's TradeType is "3". The method always
            // returns after this block, whether or not a combo was added.
            if (spuItem.ItemTypes == ItemsType.COMBOITEM && SysConfig.GetInstance().G_StoreInfo.TradeType != "3")
            {
                //判断该SPU是否为 自由组合套餐 是   查询可自由列表   组合完  结束    否   刷 固定搭配 
                List<ItemComBoGroup> lstComBoGroup = SysConfig.GetInstance().G_ComboGroup.FindAll(p => p.refSpuId.Equals(spuItem.Id));

                // 固   套餐搭配 流程结束  or 非常规套餐 
                // 自    套餐搭配 自由组合流程结束 or 非常规套餐

                if (lstComBoGroup != null)
                {
                    // If any group has FixedNum false, the user picks items in a dialog; otherwise
                    // the fixed items come from GetItemCombo.
                    ItemComBoGroup group = lstComBoGroup.Find(p => p.FixedNum == false);
                    if (group != null)
                    {
                        //判断是否含有自由选择的
                        FrmItemComboGroup combo = new FrmItemComboGroup(new TransferParam()
                        {
                            //title1 为套餐名称+价格
                            Title = spuItem.SpuName + ":" + spuItem.RetailPrice,
                            SpuId = spuItem.Id
                        });

                        // The dialog is modal. A combo is added only on OK with all three returned
                        // lists present, and the dialog is disposed on both outcomes.
                        combo.StartPosition = FormStartPosition.CenterScreen;
                        combo.ShowDialog();
                        if (combo.DialogResult == DialogResult.OK)
                        {
                            if (combo.ReturnLstGroup != null && combo.ReturnLstCombo != null && combo.ReturnLstItems != null)
                            {
                                //此处为自由搭配流程结束 
                                string detail = "套餐明细:";

                                combo.ReturnLstItems.ForEach(p =>
                                {
                                    // Builds a log-only string by joining each chosen item's code
                                    // and name.
                                    detail = detail + p.ItemCode + "," + p.ItemName;
                                });
                                Log.SaveLogByBusiness($"弹出框,套餐商品:主条码{itemList[0].ItemCode},名称{itemList[0].ItemName},{detail},准备加入购物车");
                                // Flavor and addition choices from the dialog ride along in param;
                                // the fixed path below passes a fresh param without them.
                                param.DynamicAttrList = combo.LstFlaor;
                                param.LstAddition = combo.LstAddition;
                                param.LstAdditionGroup = combo.LstAdditionGroup;
                                ScanCombo(itemList[0], param, spuItem, combo.ReturnLstGroup, combo.ReturnLstCombo, combo.ReturnLstItems, combo.CreasePrice);
                            }
                            DisposeControl(combo);
                        }
                        else
                        {
                            DisposeControl(combo);
                        }
                    }
                    else
                    {
                        TransferParam comboParam = new TransferParam();
                        List<ItemComBo> lstCombo;
                        List<ItemMaster> lstItem;
                        decimal creasePrice;
                        // GetItemCombo fills the combo rows, items and extra price through out
                        // parameters. Unless both lists are non-empty, nothing is added.
                        CommonSales.GetInstance().GetItemCombo(lstComBoGroup, out lstCombo, out lstItem, out creasePrice);
                        if (lstCombo != null && lstCombo.Count > 0 && lstItem != null && lstItem.Count > 0)
                        {
                            string detail = "套餐明细:";
                            lstItem.ForEach(p =>
                            {
                                detail = detail + p.ItemCode + "," + p.ItemName;
                            });
                            Log.SaveLogByBusiness($"固定套餐商品:主条码{itemList[0].ItemCode},名称{itemList[0].ItemName},{detail},准备加入购物车");
                            ScanCombo(itemList[0], comboParam, spuItem, lstComBoGroup, lstCombo, lstItem, creasePrice);
                        }
                    }
                }
                return;
            }
            #endregion

            //商品有多个SKU
            Panel imgPanel = null;
            // A Panel sender sets imgPanel only when MsIsShowUpdateQty is "1" and the panel is
            // named PanelImage; every other case passes null to ScanSku.
            if (sender != null && sender is Panel)
            {
                Panel panel = sender as Panel;
                Log.SaveLogByBusiness($"点击商品图片区域,当前商品:条码{e.Item.SpuCode},名称{e.Item.SpuName}");
                if (SysConfig.GetInstance().SysINIData.MsIsShowUpdateQty == "1" && panel.Name.Equals("PanelImage"))
                {
                    //设置显示图片区域
                    imgPanel = panel;
                }
            }
            else
            {
                // This branch only logs which kind of item control raised the event.
                if (e.UCItem is UCMsItem)
                {
                    Log.SaveLogByBusiness($"中图模式:当前商品:条码{e.Item.SpuCode},名称{e.Item.SpuName}");
                }
                else
                {
                    Log.SaveLogByBusiness($"当前商品非图片区域:当前商品:条码{e.Item.SpuCode},名称{e.Item.SpuName}");
                }
            }
            // Multi-SKU products finish in ScanSku with the cloned SKU list, the event data and
            // the original query item.
            ScanSku(param, e, itemList, itemInfo, imgPanel, queryItem);
        }

        /// <summary>
        /// 套餐专用加购物车
        /// </summary>
        /// <param name="item">主商品信息</param>
        /// <param name="param">参数</param>
        /// <param name="spuItem">套餐的spu信息</param>
        /// <param name="lstGroup">组合了那些组合组</param>
        /// <param name="lstCombo">组合细节</param>
        /// <param name="lstItem">组合组中选中的商品信息</param>
        private void ScanCombo(ItemMaster item, TransferParam param, ItemSpuMaster spuItem, List<ItemComBoGroup> lstGroup, List<ItemComBo> lstCombo, List<ItemMaster> lstItem,decimal creasePrice)
        {
            //1、拆分套餐
            param.LstCombo = lstCombo;
            //2、拆分套餐组
            param.LstComboGroup = lstGroup;
            //3、组合细节
            param.LstItems = lstItem;
            //4、数量
            param.SalesQty = 1;
            //5、加价
            param.SalesPrice = item.RetailPrice;

            // The extra price is added only when the combo is not same-price. For example, a
            // retail price of 20 with 3 extra makes both item.RetailPrice and param.SalesPrice 23,
            // and CreasePrice is 3. item is an entry of the cloned list, so SpulstItems keeps 20.
            if (!spuItem.SamePrice)
            {
                param.CreasePrice = creasePrice;
                item.RetailPrice += creasePrice;
                param.SalesPrice += creasePrice;
            }
          

            //6、加入销售
            ScanSKUByBase(item, param);

            //pos如果是自动陈列销售商品那么就进行自动陈列销售
            if (SalesMode && lstItem!=null && lstItem.Count>0)
            {
                // In sales mode, each chosen component with present-item JSON triggers
                // PosFSItemJoinShop. strPresentItem is overwritten just before each call, so each
                // call sees its own component's JSON.
                foreach (var comboItem in lstItem)
                {
                    if (!string.IsNullOrEmpty(comboItem.presentItemJson))
                    {
                        SysConfig.GetInstance().strPresentItem = comboItem.presentItemJson;
                        PosFSItemJoinShop(comboItem, param);
                    }
                }
            }
        }


        /// <summary>
        /// Raised by a System.Timers timer off the UI thread. The label is updated through
        /// BeginInvoke and only once a handle exists, and any error from the call is ignored. The
        /// time is shown to the minute.
        /// </summary>
        private void SysTimerShow(object sender, ElapsedEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    BeginInvoke(new Action(() =>
                    {
                        lblDayTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    }));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Errors from closing the downloader's socket are ignored. The finally block still closes
        /// the application unless handover-restart is turned on.
        /// </summary>
        private void CloseSoft()
        {
            try
            {
                if (comDataDown != null)
                {
                    comDataDown.CloseScoket();
                }
            }
            catch
            {
            }
            finally
            {
                if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                {
                    CommonFormSet.CloseSoft();
                }
            }
        }

        /// <summary>
        /// 绑定版本号信息
        /// </summary>
        private void VerLocation()
        {
            string[] versionArr = Utils.GetPOSVersion().Split('.');
            lblVersionTile.Text = $"v{versionArr[2]}-{SysConfig.GetInstance().StoreVersionByName}";
            //当设置了地点功能才显示地点字段信息
            if (!SysConfig.GetInstance().StoreSysCodeIsNull &&!string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {
                //通过用户去判断com的业务功能数据
                lblVersionTile.Text += $"-{APICommonData.GetInstance().userId}";
            }
            lblVersionTile.Text += $"-收银 {StaffCode}";

            // The text is measured so that the label's right edge sits 15 pixels left of the
            // data-swap icon, whatever the text length.
            using (Graphics g = lblVersionTile.CreateGraphics())
            {
                int width = (int)g.MeasureString(lblVersionTile.Text, lblVersionTile.Font).Width;
                lblVersionTile.Location = new Point(picDataSwap.Location.X - width - 15, lblVersionTile.Location.Y);
            }
        }

        /// <summary>
        /// ui渲染
        /// </summary>
        private void FormTimerTick(object sender, EventArgs e)
        {
            // Fades the form in by 0.2 per tick: starting at 0, it is fully opaque after five
            // ticks and the timer stops on the next one.
            if (Opacity >= 1)
            {
                formTimer.Stop();
            }
            else
            {
                base.Opacity += 0.2;
            }
        }

        /// <summary>
        /// 设置订单提醒信息
        /// </summary>
        private void SetShopOrder()
        {
            // With orders on, the button shows and row 4 gets 66 pixels; with orders off, the row
            // height is set to 0 so the layout closes up.
            if (SysConfig.GetInstance().SysINIData.IsOrder)
            {
                BtnShopOrder.Visible = true;

                this.tableLeft.RowStyles[4] = new RowStyle(SizeType.Absolute, 66);
            }
            else
            {
                BtnShopOrder.Visible = false;
                this.tableLeft.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
            }

            // The badge is hidden while the timer is reset. The timer is stopped before its
            // interval changes and runs only for the cloud version with orders on. The badge ends
            // visible exactly when orders are enabled.
            BtnShopOrder.IsShowTips = false;
            if (IsCloudVer(false) && SysConfig.GetInstance().SysINIData.IsOrder)
            {
                TimerShopOrder.Stop();
                TimerShopOrder.Interval = ShopOrderInterval;
                TimerShopOrder.Enabled = true;
                TimerShopOrder.Start();
            }
            else
            {
                TimerShopOrder.Stop();
            }
            BtnShopOrder.IsShowTips = SysConfig.GetInstance().SysINIData.IsOrder;
        }

        /// <summary>
        /// Copies the shared wmCount into the badge, marshalling to the UI thread when the timer
        /// fires elsewhere; any error is ignored.
        /// </summary>
        private void TimerShopOrderElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (BtnShopOrder.InvokeRequired)
                {
                    BtnShopOrder.BeginInvoke((MethodInvoker)delegate
                    {
                        BtnShopOrder.TipsText = SysConfig.GetInstance().wmCount.ToString();
                    });
                }
                else
                {
                    BtnShopOrder.TipsText = SysConfig.GetInstance().wmCount.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 改变业务主题
        /// </summary>
        /// <param name="color"></param>
        private void ChangeThemeByColor(Color color)
        {
            // Only these four containers take the theme color.
            panelHeader.BackColor = color;
            tableLeft.BackColor = color;
            PanelCenter.BackColor = color;
            tableRightMenu.BackColor = color;
        }

        /// <summary>
        /// 设置图片与主页切换逻辑
        /// </summary>
        private void SetPanelBeginToEnd(bool webVisible, bool tabVisible)
        {
            // Switches between the web browser panel and the right-hand table as the caller
            // chooses.
            this.panelWebBrowser.Visible = webVisible;
            this.tableRight.Visible = tabVisible;
        }

        /// <summary>
        /// 初始化查询快捷键
        /// </summary>
        private void InitKeyBorard()
        {
            // The keyboard starts shown only when the INI value is exactly "true"; any other or
            // missing value hides it.
            KeyBoard.LowerBackGroundImage();
            KeyBoard.BackColor = Color.Transparent;
            KeyBoard.Dock = DockStyle.Fill;
            KeyBoard.Margin = new Padding(3, 2, 3, 0);
            IsShowSearchKeyboard = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.ShowSearchKeyboard.ToString()) == "true";
            SetKeyBoardStyles();
        }

        /// <summary>
        /// 设置展开收缩快捷键
        /// </summary>
        private void SetKeyBoardStyles()
        {
            // Showing puts the keyboard in row 3 at 162 pixels high; hiding removes it and sets
            // the row height to 0.
            if (IsShowSearchKeyboard)
            {
                this.tableRightMenu.Controls.Add(KeyBoard, 0, 3);
                this.tableRightMenu.RowStyles[3] = new RowStyle(SizeType.Absolute, 162);
            }
            else
            {
                this.tableRightMenu.Controls.Remove(KeyBoard);
                this.tableRightMenu.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
            }
        }

        private void KeyBoardClick(object sender, EventArgs e)
        {
            // The new state is saved to the INI file as "true" or "false", the same strings
            // InitKeyBorard reads at the next start.
            IsShowSearchKeyboard = !IsShowSearchKeyboard;
            string IsShowKeyBoard = IsShowSearchKeyboard ? "true" : "false";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.ShowSearchKeyboard, IsShowKeyBoard);

            SetKeyBoardStyles();
        }

        /// <summary>
        /// Any home-key event from the keyboard sends focus back to the search box.
        /// </summary>
        private void KeyBoardHome(object sender, UCkeyboardHome.KeyboardhomeEventHandlears e)
        {
            txtKeyWord.Focus();
        }

        /// <summary>
        /// 隐藏输入按键
        /// </summary>
        private void HiddenFrmKeyword()
        {
            // The input keyboard is hidden only if it exists and is visible; it is not disposed.
            if (frmKeyborad != null && frmKeyborad.Visible)
            {
                frmKeyborad.Hide();
            }
        }

        /// <summary>
        /// 设置通知中心是否显示
        /// </summary>
        private void SetNotificCenter()
        {
            // The notification icon appears only when a store system code is configured.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                this.PicNotificCenter.Visible = false;
            }
            else
            {
                this.PicNotificCenter.Visible = true;
            }
        }

        private void SetCateGoryStyle()
        {
            // Hiding child categories removes the second-category table and sets row 1 to 0
            // height; nothing here adds it back.
            if (!SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                this.tableRightMenu.Controls.Remove(this.tableSecondCategory);
                this.tableRightMenu.RowStyles[1] = new RowStyle(SizeType.Absolute, 0f);
            }
        }

        /// <summary>
        /// Static, so every form instance shares one lock and reminder ticks run one at a time.
        /// </summary>
        private static readonly object lockRemind = new object();

        /// <summary>
        /// 导购是否推送了提醒
        /// </summary>
        private void AutoSalesRemindTimerTick(object sender, EventArgs e)
        {
            lock (lockRemind)
            {
                // Takes at most one message per tick and shows it in a new topmost window without
                // blocking the tick.
                WebSocketMessage objMsg = SysConfig.GetInstance().WebSocketMsgByGet();
                if (objMsg != null)
                {
                    FrmWebSocketBox frmBox = new FrmWebSocketBox();             
                    frmBox.G_objMsg = objMsg;
                    frmBox.TopMost = true;
                    frmBox.Show();
                }
            }
        }

        /// <summary>
        /// 数据更新按钮
        /// </summary>
        public void DataSwaps()
        {
            // Does nothing without a store system code; otherwise it creates the downloader once
            // and keeps it, and CloseSoft later closes its socket.
            if ( SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                return;
            }
            if (this.comDataDown == null)
            {
                this.comDataDown = new CommonDataDown();
            }

        }

        /// <summary>
        /// 数据实时下载
        /// </summary>
        private void PicDataSwapClick(object sender, EventArgs e)
        {
            // Starts a full data download on each click.
            CommonFormSet.DownloadAllDataByLink();
        }


        /// <summary>
        /// 刷新商品列表
        /// </summary>
        private void RefreshCateItem()
        {
            //加载菜单
            this.nCatPageIndex = 1;
            // The category page index is reset to 1 first, so the top menu and the first category
            // load from the start.
            ShowTopMenuList();

            //展示分类的
            FirstCateClick();
        }

        /// <summary>
        /// 显示UcItemZoom
        /// </summary>
        private void ShowItemList()
        {
            // A 4 by 5 grid is the default until GetScreenSize changes it for the chosen item
            // style.
            int columNum = 4;
            int rowNum = 5;
            UcItemStyle itemStyle = CommonFormSet.GetUcItemStyle();
            CommonFormSet.GetScreenSize(ref columNum, ref rowNum, itemStyle);

            // A new grid panel goes into row 2 of the right menu each time this runs.
            tableItemPanel = new TablePanelEx();
            tableItemPanel.Margin = new Padding(0, 0, 0, 0);
            this.tableRightMenu.Controls.Add(this.tableItemPanel, 0, 2);

            //列生成
            tableItemPanel.ColumnCount = columNum;
            // Columns and rows share space equally: 4 columns give 25 percent each, and 5 rows
            // give 20 percent each.
            for (int col = 1; col <= columNum; col++)
            {
                float per = 100f / columNum;
                tableItemPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, per));
            }

            //行生成
            tableItemPanel.Dock = DockStyle.Fill;
            tableItemPanel.Location = new System.Drawing.Point(1, 103);
            tableItemPanel.Name = "tableItemPanel";
            tableItemPanel.RowCount = rowNum;
            for (int row = 1; row <= rowNum; row++)
            {
                float per = 100f / rowNum;
                tableItemPanel.RowStyles.Add(new RowStyle(SizeType.Percent, per));
            }
            tableItemPanel.TabIndex = 1;

            int fontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
            // One page holds columns times rows items, for example 20 for 4 by 5.
            nRightPageSize = columNum * rowNum;
            //填充UcItem
            for (int i = 0; i < nRightPageSize; i++)
            {
                // When the factory returns null, no control is added for that slot, so the page
                // shows fewer controls.
                IUCMsItem UcItemRuleZoom = UcItemFactory.GetUcMsControl(itemStyle);
                if (UcItemRuleZoom != null)
                {
                    UserControl uc = (UserControl)UcItemRuleZoom;
                    if (itemStyle == UcItemStyle.UCMsItemMid)
                    {
                        // On screens narrower than 1360 pixels, the first column of the mid-size
                        // item is set to 60.
                        if (Screen.PrimaryScreen.Bounds.Width < 1360)
                        {
                            (UcItemRuleZoom as UCMsItemMid).TableMsMidPanel.ColumnStyles[0].Width = 60;
                        }
                    }

                    // Margins come from one spacing value s. For s of 1 or more, the left is s
                    // minus 1 and the bottom 0, and the right is s minus 1 only when s is above 1.
                    // So s=3 gives (2,3,2,0), s=1 gives (0,1,1,0), and s=0 gives all zeros.
                    int uLeft = SysConfig.GetInstance().G_uiConfig.UIItemSpace;
                    int uTop = SysConfig.GetInstance().G_uiConfig.UIItemSpace;
                    int uRight = SysConfig.GetInstance().G_uiConfig.UIItemSpace;
                    int uBottom = SysConfig.GetInstance().G_uiConfig.UIItemSpace;
                    if (SysConfig.GetInstance().G_uiConfig.UIItemSpace >= 1)
                    {
                        uLeft--;
                        uBottom = 0;
                        if (SysConfig.GetInstance().G_uiConfig.UIItemSpace > 1)
                        {
                            uRight = uRight - 1;
                        }
                    }

                    uc.Margin = new Padding(uLeft, uTop, uRight, uBottom);
                    tableItemPanel.Controls.Add(uc);

                    // The cell is known only after the control is added; controls in the last row
                    // get a bottom margin of s, so the grid has spacing under its bottom edge.
                    TableLayoutPanelCellPosition pos = tableItemPanel.GetPositionFromControl(uc);
                    if (pos.Row == rowNum - 1)
                    {
                        uc.Margin = new Padding(uLeft, uTop, uRight, DrasaRia.SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                    }
                }
            }                     
        }

    }
}

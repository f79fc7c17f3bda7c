/*
 * Adds a scanned or picked item to the current order on the sales form and keeps the order rows,
 * totals and customer display in step. ScanSKUByBase is the main path: it checks stock, builds a
 * SalesDetailMaster from the item and the TransferParam, and settles quantity and sign. It may
 * open the attribute dialog (UpdateItemdynamicAttr) and, at the cashier station, applies
 * promotions and customer prices. It then hands the line to AddUCSalesRow, which either merges it
 * into an existing row or calls AddNewUCSalesRow to add it and page the row list, and finally
 * reruns promotions. GetWeightDataEvent, RunWeightTaking and OpenWinWeight supply weights for
 * weighed items, and the arrow buttons page the right-hand item list.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.Entity;
using CommonHelper;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using DrasaRia.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace DrasaRia.MainMenu
{
    public partial class FrmAndroidMsMain : BaseForm
    {
        #region 窗口改变时刷新商品列表 右侧商品
        /// <summary>
        /// 刷新活动 面板刷新
        /// </summary>
        /// <param name="calcAgin">是否重新计算单品活动</param>
        private void RefreshProm(bool calcAgin)
        {
            //刷新促销
            RefreshByProm(calcAgin);
            //刷新总统计
            ReturnBindTTLSales(ucAndroidSalesRowList1);
        }

        /// <summary>
        /// Only rebinds the order totals; unlike RefreshProm it does not rerun promotions first.
        /// </summary>
        private void FrmDataSwapMyEvent()
        {
            BindTTLSales();
        }
        #endregion

        #region 初始化左侧类别右侧商品菜单
        /// <summary>
        /// The first top menu is clicked only after ShowTopMenuList has built the menu it clicks,
        /// so the order of these calls matters.
        /// </summary>
        private void InitItemMenu()
        {
            //广告
            ShowDynamicImg();

            ShowItemList();

            ShowTopMenuList();

            ClickFirstTopMenu();
        }
        #region 右侧商品列表左右移动
        /// <summary>
        /// Moves back one page only while the current page is above 1; for example page 3 becomes
        /// page 2 and is rebound, while on page 1 nothing happens.
        /// </summary>
        private void btnLeftItem_Click(object sender, EventArgs e)
        {
            if ((nRightPageIndex > 1) && ((nRightPageIndex - 1) >= 1))
            {
                nRightPageIndex--;
                BindRightItem(nRightPageIndex);
            }
        }

        /// <summary>
        /// Moves forward only while the current page is below nRightTTLPage; for example page 4 of
        /// 4 stays put, and page 2 of 4 becomes page 3.
        /// </summary>
        private void btnRightItem_Click(object sender, EventArgs e)
        {
            if ((nRightPageIndex < nRightTTLPage) && ((nRightPageIndex + 1) <= nRightTTLPage))
            {
                nRightPageIndex++;
                BindRightItem(nRightPageIndex);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 当前选择的UCAndroidSalesRow of Grid
        /// </summary>
        public UCAndroidSalesRow CurrentUCAndroidSalesRow { get; set; }

        /// <summary>
        /// Number of decimal places that GetWeightDataEvent rounds a scale reading to.
        /// </summary>
        private int QtyNumber { get; set; }

        #region 扫描商品
        /// <summary>
        /// Builds one order line from the scanned item. Any failed check (stock, zero weight or
        /// price, zero quantity, a cancelled dialog) returns before a row is added. On success the
        /// line, plus any promotion lines, goes into the row list and promotions are recalculated.
        /// </summary>
        private void ScanSKUByBase(ItemMaster obj, TransferParam param)
        {
            //打开消磁器
            CommonSales.OpenDemagnetizing();

            //不允许负库存销售时检查库存
            if (BaseForm.SalesMode && !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
            {
                string stockMsg = "";
                decimal checkQty = 0;
                // For items that are not weighed, the stock check uses the quantity of this item
                // code already in the order plus the one being scanned, matched
                // case-insensitively. For example, 2 already in the list gives a check of 3.
                // Weighed items are checked with 0.
                if (obj.FlagType != DrasaRia.Common.MeasureFlagType.称重商品)
                {
                    List<SalesDetailMaster> salesItems = ucAndroidSalesRowList1.SalesItemList;
                    if (salesItems != null && salesItems.Count > 0)
                    {
                        checkQty = salesItems.FindAll(p => string.Compare(p.ItemCode, obj.ItemCode, true) == 0).Sum(p => p.SalesQty);
                        checkQty += 1;
                    }
                    else
                    {
                        checkQty = 1;
                    }
                }
                // When CompareQty refuses, the message is shown only if one came back, and the
                // scan stops before any line is built.
                if (!CommonSales.CompareQty(checkQty, obj.Id, obj.ItemType, obj.ItemCode, obj.IsDiscount, ref stockMsg))
                {
                    if (!string.IsNullOrEmpty(stockMsg))
                    {
                        DrasaRiaMessageBox.ShowMsg(stockMsg);
                    }
                    return;
                }
            }

            CheckSalesLastRow();

            // Scale-barcode lines keep the quantity worked out when the detail was built; every
            // other line takes param.SalesQty.
            SalesDetailMaster objDetail = CommonSales.GetDataBaseByDetail(obj, param);
            objDetail.SalesQty = objDetail.ElecBar ? objDetail.SalesQty : param.SalesQty;
            // A scale-barcode line whose computed weight is zero or negative is rejected here.
            if (objDetail.ElecBar && objDetail.SalesQty <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("条码秤商品计算重量不能小于零,\r\n请前往参数设置中预留合理数量小数位!\r\n或者重新打印合理条码秤商品标签!");
                return;
            }
            // In sales mode a scale-barcode line with a zero selling or shop price is logged and
            // refused.
            if (BaseForm.SalesMode && objDetail.ElecBar)
            {
                if (objDetail.SalesPrice <= 0 || objDetail.ShopSalesPrice <= 0)
                {
                    TLog.Log.SaveLogByBusiness(string.Format("条码秤商品{0}({1})零售价格为零,请更新价格后再次尝试", obj.ItemName, obj.ItemCode));
                    DrasaRiaMessageBox.ShowMsg("商品零售价格为零,请更新价格后再次尝试!");
                    return;
                }
            }
            objDetail.isSaleDicount = obj.IsDiscount;

            //非条码秤商品的数量
            if (!param.ElecBar && !objDetail.FreeGoods)
            {
                // For ordinary, non-free items an explicit total quantity wins, with its sign
                // dropped; for example TtlQty -3 gives 3. With no total and a zero quantity, the
                // line defaults to 1.
                decimal ttlQty = Math.Abs(param.TtlQty.GetValueOrDefault());
                if (ttlQty > 0)
                {
                    objDetail.SalesQty = ttlQty;
                }
                else if (objDetail.SalesQty == 0)
                {
                    objDetail.SalesQty = 1;
                }
            }

            // 获取商品属性
            List<ItemAdditionGroupMaster> tempLstAdditionGroup = SysConfig.GetInstance().ItemLstAdditionGroup != null ? SysConfig.GetInstance().ItemLstAdditionGroup.FindAll(p => p.refSpuId == objDetail.SpuId) : null;
            // The additions for this SPU, together with the cached items that share its SpuId,
            // decide below whether the attribute dialog is needed.
            List<ItemAdditionMaster> tempLstAddition = SysConfig.GetInstance().ItemLstAddition != null ? SysConfig.GetInstance().ItemLstAddition.FindAll(p => p.refSpuId == objDetail.SpuId) : null;

            // 获取商品缓存
            List<ItemMaster> lstItem = SpulstItems != null ? SpulstItems.FindAll(p => p.SpuId == objDetail.SpuId).ToList() : null;
            // The attribute dialog is considered when the line has dynamic attributes, when the
            // SPU has additions, or when more than one cached item shares the SpuId.
            if ((objDetail.DynamicAttrList != null && objDetail.DynamicAttrList.Count > 0) || (tempLstAdditionGroup != null && tempLstAddition.Count > 0) || (lstItem != null && lstItem.Count > 1))
            {
                // The dialog opens only for the kc trade type when no combo lists were passed, or
                // when CenterPic is set, and never when param.AlreadyOpen says it was already
                // shown.
                if ((SysConfig.GetInstance().G_StoreInfo.TradeType == TradeTypeEnum.kc.ToString() && (param.LstComboGroup == null || param.LstCombo == null)) || param.CenterPic)
                {
                    // 动态属性已经打开过了就不在打开了
                    if (!param.AlreadyOpen)
                    {
                        objDetail = UpdateItemdynamicAttr(objDetail);
                        // A null result means the attribute dialog was cancelled, so the whole
                        // scan is dropped.
                        if (objDetail == null)
                        {
                            return;
                        }
                    }
                }
                
            }

            //退货负数
            if (!BaseForm.SalesMode)
            {
                // Return mode forces the quantity negative whatever its sign, for example 1.5
                // becomes -1.5; scale-barcode lines also get a negative original amount.
                objDetail.SalesQty = -(Math.Abs(objDetail.SalesQty));
                if (param.ElecBar)
                {
                    objDetail.OrgSalesAmt = -(Math.Abs(objDetail.OrgSalesAmt));
                }
            }
            //赠品
            if (objDetail.FreeGoods)
            {
                // This step runs after the return-mode negation, so a positive TtlQty on a free
                // item replaces the quantity that was set above.
                if (param.TtlQty > 0)
                {
                    objDetail.SalesQty = (decimal)param.TtlQty;
                }
            }
            //数量加减为零的不加入订单明细
            if (objDetail.SalesQty == 0)
            {
                // A line whose quantity ended at zero is silently left out of the order.
                return;
            }
            //通过数量计算条码秤商品重量n位小数后为零的不加入订单明细
            if (!objDetail.FreeGoods && string.IsNullOrEmpty(obj.returnCancel) && (decimal.Round(objDetail.SalesQty,SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0))
            {
                // The quantity is rounded to the configured quantity decimals before this check.
                // For example, 0.004 with 2 decimals rounds to 0.00 and is rejected with this
                // message. Free items and lines with a returnCancel value skip the check.
                String errorMsg = $"当前商品名:{objDetail.ItemName}条码:{objDetail.ItemCode}数量不允许为零\r\n请检查参数设置中数量小数位数";
                TLog.Log.SaveLogByBusiness(errorMsg);

                DrasaRiaMessageBox.ShowMsg(errorMsg);
                return;
            }
            //是否收银站位扫描商品
            if (base.SalesStatus == SalesStatusEnum.收银)
            {
                //促销活动第一层层级 取到促销对集合
                List<SalesDetailMaster> ResultSales = null;

                // 是否启动了捆绑促销
                bool isProm = false;

                #region 综合特价处理
                //综合特价计算 第一层次 计算出来的明细集合 ResultSales
                if ((SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0) && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods)
                {
                    // 检查活动
                    CommonSales.RefreshSingleSkuProm(SelectedCustomer, ucAndroidSalesRowList1.SalesItemList, null, ref ResultSales, objDetail, true);
                }
                // Lines produced by RefreshSingleSkuProm mark the scan as a bundle (isProm). They
                // are added to the order ahead of the scanned line itself.
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    // 记录是否有捆绑明细
                    isProm = true;

                    //遍历活动明细赠品放入订单明细
                    if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.按商品合并2)
                    {
                        //需要销售的商品合并到单页上已经存在的行
                        ResultSales.ToList().Select(p => new Tuple<string, decimal>(p.ItemCode, p.SalesPrice)).ToList().Distinct().
                            ToList().ForEach(item =>
                            {
                                // Promotion lines are grouped by item code and price; Distinct
                                // compares the tuples by value. Each group's quantities are
                                // summed, so two lines of one code at 5.00 with quantities 1 and 2
                                // give 3.
                                var skuSales = ResultSales.FindAll(p =>
                                    string.Compare(p.ItemCode, item.Item1, true) == 0 && p.SalesPrice == item.Item2);

                                var findSalesQty = skuSales.Sum(sale => sale.SalesQty);

                                SalesDetailMaster sales = ucAndroidSalesRowList1.SalesItemList.Find(p =>
                                {
                                    return (string.Compare(p.ItemCode, item.Item1, true) == 0 &&
                                            p.SalesPrice == item.Item2);
                                });

                                // An order row with the same code and price absorbs the summed
                                // quantity, and its first promotion entry is set to the row's new
                                // total.
                                if (sales != null)
                                {
                                    sales.SalesQty = sales.SalesQty + findSalesQty;
                                    if (sales.SalesPromList != null && sales.SalesPromList.Count > 0)
                                    {
                                        sales.SalesPromList[0].salesQty = sales.SalesPromList[0].itemQty = sales.SalesQty;
                                    }
                                } else
                                {
                                    // With no matching row, the group's first promotion line is
                                    // deep-cloned so the row does not share the object held in
                                    // ResultSales. The clone is numbered after the last row and
                                    // carries the group total.
                                    var cp = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(skuSales[0]);

                                    cp.LineNo = ucAndroidSalesRowList1.SalesItemList.Count + 1;
                                    cp.SalesQty = findSalesQty;

                                    if (cp.SalesPromList != null && cp.SalesPromList.Count > 0)
                                    {
                                        cp.SalesPromList[0].salesQty = cp.SalesPromList[0].itemQty = cp.SalesQty;
                                    }

                                    AddNewUCSalesRow(cp, true);
                                }
                                

                            });
                    }
                    else
                    {
                        // Outside that merge mode, each promotion line is added in turn. LineNo is
                        // read just before each add, so with 4 rows the lines become 5, 6 and so
                        // on.
                        ResultSales.ForEach(p =>
                        {
                            p.LineNo = ucAndroidSalesRowList1.SalesItemList.Count + 1;
                            AddUCSalesRow(p, true, false);
                        });
                    }
                }
                #endregion

                #region 汇总搭售处理
                // 满搭价单位面值折扣:活动明细转化为订单明细
                // 1.捆绑商品 2.搭售商品
                //活动优先级层级 单位面值折扣、满搭价
                if (BaseForm.SalesMode && (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0) && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods && !objDetail.IsDiscount)
                {
                    // 此方法为核心 满搭价活动计算明细制作
                    CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, ucAndroidSalesRowList1.SalesItemList, CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.TotalBindProm), objDetail);
                }

                #endregion

                #region 考虑客户等级价根据商品数量动态改变价格
                //考虑客户等级价根据商品数量动态改变价格
                List<SalesDetailMaster> tempLst = ucAndroidSalesRowList1.SalesItemList.FindAll(p =>
                    {
                        // The conditions on objDetail are the same for every row, so the filter
                        // yields either no rows or all rows that are not discounted and not bundle
                        // components.
                        return (BaseForm.SalesMode &&
                                  !p.IsDiscount &&
                                  // 扫描当前的商品允许修改数量金额
                                  objDetail.AllowChangeQtyAmt &&
                                // 排除捆绑明细
                                  (p.PromType != PromTypeEnum.ComponentProm));
                    }
                );

                // Customer-level pricing is skipped when the scan produced bundle lines, and also
                // for free, discounted, fixed-quantity or component-promotion items.
                if (BaseForm.SalesMode && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods && !objDetail.IsDiscount && objDetail.AllowChangeQtyAmt 
                    && objDetail.PromType != PromTypeEnum.ComponentProm && !isProm)
                {
                    CommonSales.RefreshCustPrice(tempLst, SelectedCustomer, objDetail);
                }
                #endregion
            }

            // 正常情况都执行这里
            objDetail.SellingPrice = objDetail.SalesPrice;
            // After promotions and customer pricing, the selling, original and shop prices all
            // equal the final SalesPrice.
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;
            if (ucAndroidSalesRowList1.SalesItemList != null)
            {
                objDetail.LineNo = ucAndroidSalesRowList1.SalesItemList.Count + 1;
            }
            else
            {
                objDetail.LineNo = 1;
            }
            // Production date, validity, creation time and initial stock are copied from the item
            // master onto the line.
            objDetail.ProductionDate = obj.ProductionDate;
            objDetail.ValidityDays = obj.ValidityDays;
            objDetail.ItemCreatedTime = obj.CreatedTime;
            objDetail.ItemInitStock = obj.InitStock;
            String[] arrValue = null;
            if (obj.FlagType == DrasaRia.Common.MeasureFlagType.质保自定义)
            {
                // Items flagged 质保自定义 need codes entered in this dialog. Cancelling it drops the
                // scan, and a non-empty ReturnValue is kept in Define5.
                using (FrmSuperviseCode frm = new FrmSuperviseCode())
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowInTaskbar = false;
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        arrValue = frm.arrReturnValue;
                        //备注 区分不同件数的比对码的个数
                        string QuantityTypeRemark = frm.ReturnValue;
                        if (!string.IsNullOrEmpty(QuantityTypeRemark))
                        {
                            objDetail.Define5 = QuantityTypeRemark;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // 首先判断是否需要打印参数
            if (SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint == "1")
            {
                // Kitchen and label print settings are copied only when BaseXdKitPrint is "1".
                objDetail.PrintKitSeting = obj.printKitSeting;
                objDetail.PrintLabSeting = obj.printLabSeting;
            }
            #region 根据D5字段 拆分订单明细（质保比对使用）
            if (arrValue != null && arrValue.Length > 1)
            {
                for (int i = 0; i < arrValue.Length; i++)
                {
                    if (i > 0)
                    {
                        SalesDetailMaster temp = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                        temp.Define5 = arrValue[i];
                        temp.id = Utils.GuidToStringID();
                        // Copies are numbered after the original line, so they do not repeat
                        // line numbers already in the list.
                        temp.LineNo = objDetail.LineNo + i;
                        AddUCSalesRow(temp, true, true);
                    }
                    else
                    {
                        objDetail.Define5 = arrValue[i];
                        AddUCSalesRow(objDetail, true, true);
                    }
                }
            }
            #endregion
            else
            {
                //添加新的订单记录
                AddUCSalesRow(objDetail, true, false);
            }

            //刷新促销 单个商品扫码 完成后计算促销
            RefreshProm(true);
        }

        /// <summary>
        /// 修改商品动态属性
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public SalesDetailMaster UpdateItemdynamicAttr(SalesDetailMaster obj)
        {
            // Looks up the staff member's "Qty" authority; with none, the line is returned
            // unchanged and the scan goes on without the dialog.
            List<DictionaryEntry> dicData = CommonSales.GetAuthority(StaffCode,"Qty",false,"");
            if (dicData == null || dicData.Count <= 0)
            {
                return obj;
            }
            // The dialog's parameters carry the authority list, the remark (Define3) and the
            // salesperson, so these show up prefilled.
            TransferParam param = CommonSales.GetItemParam(obj, null, null);
            param.UpdateType = true;
            param.DicAuthority = dicData;
            param.Define3 = obj.Define3;
            param.SalespersonId = obj.SalespersonId;
            param.SalespersonCode = obj.SalespersonCode;
            param.SalespersonName = obj.SalespersonName;

            // The quantity and shop price from before the dialog are kept so ChangeCurrentSales
            // can compare old against new values.
            decimal SalesQty = obj.SalesQty;
            decimal shopSalesPrice = obj.ShopSalesPrice;
            using (DrasaRia.FrmAutoDiscountDetailMore frm = new DrasaRia.FrmAutoDiscountDetailMore(param, true))
            {
                frm.SalesItem = obj;
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = new Point(0, 0);
                frm.ShowDialog();

                // Cancelling returns null, which ScanSKUByBase treats as dropping the scan.
                if (frm.DialogResult == DialogResult.OK)
                {
                    obj.SpecialLimit = false;
                    ItemMaster SelectItem = frm.ReturnItemSelect;
                    List<ItemAdditionMaster> tempLstAddition = frm.ReturnLstAddition;
                    List<ItemAdditionGroupMaster> tempLstAdditionGroup = frm.ReturnLstAdditionGroup;
                    // Choosing a different item rebuilds the line with AgainCalcSales, keeping the
                    // original line number. If the rebuild fails, the original line is returned as
                    // it was.
                    if (SelectItem.Id != obj.ItemId)
                    {
                        TransferParam tempparam = new TransferParam()
                        {
                            SalesPrice = frm.ReturnPrice,
                            SalesQty = frm.ReturnQty,
                            SalespersonCode = param.SalespersonCode,
                            SalespersonName = param.SalespersonName,
                            SalespersonId = param.SalespersonId,
                            SalesDeductRate = param.SalesDeductRate,
                            Define3 = frm.ReturnReMark
                        };
                        SalesDetailMaster newSale = CommonSales.AgainCalcSales(SelectItem, tempparam, ucAndroidSalesRowList1.SalesItemList);
                        if (newSale == null)
                        {
                            DisposeControl(frm);
                            return obj;
                        }

                        newSale.LineNo = obj.LineNo;
                        obj = newSale;
                        // The chosen attributes are stored on the line and turned into the Define5
                        // text. Having additions sets AginCalcAddition.
                        obj.DynamicAttrList = SelectItem.ReturnDynamicAttrList;
                        obj.Define5 = CommonSales.GetDynamicAttr(null, obj.DynamicAttrList);
                        obj.LstAdditionGroup = tempLstAdditionGroup;
                        obj.LstAddition = tempLstAddition;
                        if (tempLstAddition != null && tempLstAddition.Count > 0)
                        {
                            obj.AginCalcAddition = true;
                        }

                    }
                    else
                    {
                        obj.DynamicAttrList = SelectItem.ReturnDynamicAttrList;
                        obj.Define5 = CommonSales.GetDynamicAttr(null, obj.DynamicAttrList);

                        obj.LstAdditionGroup = tempLstAdditionGroup;
                        obj.LstAddition = tempLstAddition;

                        if (tempLstAddition != null && tempLstAddition.Count > 0)
                        {
                            obj.AginCalcAddition = true;
                        }

                        decimal salesPrice = frm.ReturnPrice;
                        decimal salesQty = frm.ReturnQty;
                        bool autoUpdate = frm.ReturnUpdatePrice;
                        if (!BaseForm.SalesMode)
                        {
                            // In return mode the quantity from the dialog is negated, so it
                            // matches the sign used in ScanSKUByBase.
                            salesQty = -salesQty;
                        }
                        // Both outcomes copy the remark and salesperson from the dialog. The false
                        // branch just returns earlier, after disposing the form itself.
                        if (!CommonSales.ChangeCurrentSales(obj, shopSalesPrice, SalesQty, salesPrice, salesQty, autoUpdate))
                        {
                            obj.Define3 = frm.ReturnReMark;
                            obj.SalespersonId = frm.Params.SalespersonId;
                            obj.SalespersonCode = frm.Params.SalespersonCode;
                            obj.SalespersonName = frm.Params.SalespersonName;
                            DisposeControl(frm);
                            return obj;

                        }
                        else
                        {
                            obj.Define3 = frm.ReturnReMark;
                            obj.SalespersonId = frm.Params.SalespersonId;
                            obj.SalespersonCode = frm.Params.SalespersonCode;
                            obj.SalespersonName = frm.Params.SalespersonName;
                        }
                    }
                    // Reached when the same item was kept and ChangeCurrentSales succeeded, or
                    // when the item changed and the rebuild succeeded.
                    DisposeControl(frm);
                }
                else
                {
                    DisposeControl(frm);
                    return null;
                }
            }

            return obj;
        }
        #endregion
        /// <summary>
        /// 添加订单单行
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="AddValue"></param>
        public void AddUCSalesRow(SalesDetailMaster objDetail, bool AddValue, bool IgnoreMerge)
        {
            //由外围控制合并条件
            //称重、计件商品或带加料的商品直接新增单行
            if ((SysConfig.GetInstance().SysINIData.MergeSales == 0) | IgnoreMerge || String.Compare(objDetail.MeasureFlag, "Z", true) == 0 || (String.Compare(objDetail.MeasureFlag, "J", true) == 0) || (objDetail.LstAddition != null && objDetail.LstAddition.Count > 0))
            {
                // A fresh row is always used when merging is off (MergeSales 0), when the caller
                // asks to ignore merging, for measure flags Z or J, or when the line has
                // additions.
                AddNewUCSalesRow(objDetail, AddValue);
            }
            else
            {
                //增加当前选中行按商品合并
                if (CurrentUCAndroidSalesRow == null)
                {
                    //新增订单行
                    AddNewUCSalesRow(objDetail, AddValue);
                }
                else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.按商品合并2)
                {
                    //全部遍历
                    if (CurrentUCAndroidSalesRow != null && ucAndroidSalesRowList1.SalesItemList.Count > 0)
                    {
                        // Merge-by-item scans every row, and the first row with the same code
                        // (case-insensitive) and price takes the incoming quantity. For example, 2
                        // plus 3 gives 5; in return mode, 2 plus 3 gives -1.
                        foreach (SalesDetailMaster obj in ucAndroidSalesRowList1.SalesItemList)
                        {
                            if ((String.Compare(obj.ItemCode, objDetail.ItemCode, true) == 0) && (obj.SalesPrice == objDetail.SalesPrice))
                            {
                                if (BaseForm.SalesMode)
                                {
                                    // A merge adds the quantity on the incoming line, or takes it
                                    // away in return mode.
                                    obj.SalesQty += Math.Abs(objDetail.SalesQty);
                                }
                                else
                                {
                                    obj.SalesQty += -Math.Abs(objDetail.SalesQty);
                                }
                                // This path returns here, so the BindTTLSales call at the end of
                                // the method is not reached.
                                ucAndroidSalesRowList1.RefreashAllData();
                                return;
                            }
                        }
                    }
                    //新增订单行
                    AddNewUCSalesRow(objDetail, AddValue);
                }
                else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.连续商品合并1)
                {
                    //与最后一行对比
                    UCAndroidSalesRow saleRow = (UCAndroidSalesRow)ucAndroidSalesRowList1.Controls[ucAndroidSalesRowList1.Controls.Count - 1];
                    // Consecutive merging compares only with the last row and adds exactly 1 (or
                    // -1 in return mode), whatever the incoming quantity. Scanning the same item
                    // twice in a row gives one row with quantity 2.
                    if (saleRow != null)
                    {
                        SalesDetailMaster obj = saleRow.salesItem;
                        if ((String.Compare(obj.ItemCode, objDetail.ItemCode, true) == 0) && (obj.SalesPrice == objDetail.SalesPrice))
                        {
                            if (BaseForm.SalesMode)
                            {
                                obj.SalesQty += 1;
                            }
                            else
                            {
                                obj.SalesQty += -1;
                            }
                            ucAndroidSalesRowList1.RefreashAllData();
                        }
                        else
                        {
                            //新增订单行
                            AddNewUCSalesRow(objDetail, AddValue);
                        }
                    }
                }
            }
            // Totals are rebound after a new row or a consecutive merge.
            BindTTLSales();
        }

        /// <summary>
        /// Sums the quantities of weighed (Z) lines and returns the total as a positive number. For
        /// example, return lines of -0.5 and -0.3 give 0.8. GetWeightDataEvent subtracts this total
        /// in accumulate mode.
        /// </summary>
        private decimal GetSalesItemsWeight()
        {
            decimal Tempa = 0.000M;
            if(ucAndroidSalesRowList1.SalesItemList != null)
            {
                ucAndroidSalesRowList1.SalesItemList.ForEach(p =>
                {
                    if (p.MeasureFlag.Equals("Z"))
                    {
                        Tempa = Tempa + p.SalesQty;
                    }
                });
            }
            if (Tempa < 0)
            {
                Tempa = -Tempa;
            }
            return Tempa;
        }

        /// <summary>
        /// 新增订单行
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="AddValue"></param>
        private void AddNewUCSalesRow(SalesDetailMaster objDetail, bool AddValue)
        {
            if (AddValue)
            {
                //取得商品列数
                List<SalesDetailMaster> lstSalesItem = ucAndroidSalesRowList1.SalesItemList;
                int nTTL = lstSalesItem.Count;
                //If the new line is not at the bottom of the line, the line currently selected is different from the current record line,
                //and the distance of the current line to the end of the line is greater than the page size of the UCSalesGrid control
                if ((CurrentUCAndroidSalesRow != null) && (CurrentUCAndroidSalesRow.salesItem.LineNo != nTTL))
                {
                    int nCurrentLineNo = CurrentUCAndroidSalesRow.salesItem.LineNo;
                    //取得shop-l控件 UCSalesRow 分页大小
                    int nPageSize = GetPageSize();
                    ////取得当前UCAndroidSalesRow 控件的行序号
                    int nPageIndex = ucAndroidSalesRowList1.Controls.IndexOf(CurrentUCAndroidSalesRow);
                    if ((nTTL - nCurrentLineNo) > (nPageSize - nPageIndex - 1))
                    {
                        ucAndroidSalesRowList1.Controls.Clear();
                        //获取当前的订单 预留超出页大小的数量
                        //条件 p.LineNo > nTTL - nPageSize 避免显示多余的订单商品
                        List<SalesDetailMaster> tempLst = lstSalesItem.FindAll(p => p.LineNo > nTTL - nPageSize);
                        if (tempLst != null)
                        {
                            //Add the remaining current page size
                            foreach (SalesDetailMaster obj in tempLst.OrderBy(p => p.LineNo))
                            {
                                // Rows re-added here skip merging and pass AddValue false, so they
                                // do not page again or update the customer display.
                                AddUCSalesRow(obj, false, true);
                            }
                        }
                    }
                }
            }
            // The new line is added only after any rebuild, so it lands after the last page's
            // rows.
            ucAndroidSalesRowList1.AddSalesItem(objDetail, AddValue);
            //准备启动发送行信息到客户显示屏
            if (AddValue && SysConfig.GetInstance().G_hardwareConfig.LinkCustScreen)
            {
                string strCustomValue = "";
                // In price mode, weighed lines show quantity times price rounded to 3 decimals,
                // then formatted to 2. For example, 0.456 kg at 12.50 shows 5.70. Other lines show
                // the unit price.
                if (!SysConfig.GetInstance().IsPriceOrTotal)
                {
                    //称重计重
                    strCustomValue = objDetail.MeasureFlag.Equals("Z") 
                        ? decimal.Round(objDetail.SalesQty * objDetail.SellingPrice,3).ToString("N2") 
                             : objDetail.SellingPrice.ToString("N2");

                    // Scale-barcode lines with a positive original amount and no discount or
                    // markdown show that amount instead.
                    if (objDetail.ElecBarItem && objDetail.OrgSalesAmt >0 && !objDetail.IsDiscount && !objDetail.IsVIPDiscount && objDetail.FullMarkdownAmt == 0)
                    {
                        strCustomValue = objDetail.OrgSalesAmt.ToString("N2");
                    }

                    CustomerDisplayUtil.Show(SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenPort,
                        SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenBaudRate, ShowType.Prices, strCustomValue);
                }
                else
                {
                    // Total mode shows the order total, read after the new line was added.
                    strCustomValue = (ucAndroidSalesRowList1.ShopTTLSalesAmt).ToString("N2");
                    CustomerDisplayUtil.Show(SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenPort, SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenBaudRate,
                            ShowType.Total, strCustomValue);
                }
            }
            // The selection follows the row that the list now marks as current.
            CurrentUCAndroidSalesRow = ucAndroidSalesRowList1.CurrentUCAndroidSales;
        }

        #region 连接电子秤获取重量数据
        /// <summary>
        /// Turns a scale reading into the weighed line's quantity. It returns false for an empty or
        /// non-numeric reading, or for a weight that is not above zero. On success the quantity is
        /// written to the line and shown on the second screen.
        /// </summary>
        private bool GetWeightDataEvent(ItemElecWeight.GetWeightDataArgs args) {
            // 获取重量
            ItemElecWeight itemWeight = args.ItemWeight;
            var rVal = args.WeightData;
            if (!string.IsNullOrEmpty(rVal))
            {
                decimal backValue = 0.000M;
                decimal tempa = 0.000M;
                if (decimal.TryParse(rVal, out backValue))  //判断是否是数字：连接到通常情况返回的格式是==kg:0.345678,此时不返回数据，因为不是数字
                {
                    // In accumulate mode ("Y"), the weight already on the scale is subtracted: the
                    // running total passed in when changing a quantity, otherwise the order's
                    // weighed total.
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkElecAccum.Equals("Y"))
                    {
                        if (_changeQty)
                        {
                            tempa = this._currentSumWeight;
                        }
                        else
                        {
                            tempa = GetSalesItemsWeight();
                        }
                    }
                    // The reading is scaled, truncated to 3 decimals, then rounded to QtyNumber
                    // places. Example: factor 1, reading 1.23456, gives 1.234, and with 2 decimals
                    // 1.23. With 0.80 already accumulated, the line gets 0.43.
                    backValue = decimal.Round(Math.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * backValue * 1000) * 0.001M, QtyNumber);
                    backValue = backValue - tempa;

                    if (backValue <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("商品重量不允许等于或者小于零.", "商品取重");
                        return false;
                    }

                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        SysConfig.GetInstance().G_frmSecondScreen.SetWeight(backValue.ToString());
                    }
                    itemWeight.salesDetailMaster.SalesQty = backValue;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 称重商品
        /// <summary>
        /// 取重商品
        /// </summary>
        /// <param name="obj"></param>
        private bool RunWeightTaking(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal totalWeight)
        {
            // Without a hardware configuration the weighing window is not opened and the caller
            // gets false.
            if (SysConfig.GetInstance().G_hardwareConfig != null)
            {
                return OpenWinWeight(obj, objDetail, changeQty, totalWeight);
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("取重商品，硬件没有初始化，请先设置！");
                return false;
            }
        }
        /// <summary>
        /// 开启称重窗口
        /// </summary>
        /// <param name="salesAmt"></param>
        private bool OpenWinWeight(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal currentSumWeight)
        {
            // The dialog receives the price, the line, the current order rows, the change flag and
            // the running weight. Only OK writes the weight back to the line and logs it;
            // otherwise the line's quantity is untouched.
            FrmTakeWeight frmWeight = new FrmTakeWeight(objDetail.SalesPrice,objDetail,ucAndroidSalesRowList1.SalesItemList,changeQty,currentSumWeight, obj);
            frmWeight.StartPosition = FormStartPosition.CenterScreen;
            frmWeight.ShowDialog();
            if (frmWeight.DialogResult == DialogResult.OK)
            {
                objDetail.SalesQty = frmWeight.SalesQty;
                TLog.Log.SaveLogByBusiness($"商品取重:{obj.ItemCode}-{obj.ItemName},金额:{objDetail.SalesPrice.ToString("N2")},重量:{objDetail.SalesQty}");
                return true;
            }
            else
            {
                return false;
            }
        }


        #endregion


        /// <summary>
        /// Shows both the sales-list panel and the row list inside it.
        /// </summary>
        private void Shop_Click(object sender, EventArgs e)
        {
            //动态显示 ucAndroidSalesRowList1 控件
            this.palSalesList.Visible = true;
            this.ucAndroidSalesRowList1.Visible = true;
        }
    }
}

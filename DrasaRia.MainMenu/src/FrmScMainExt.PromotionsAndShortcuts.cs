/*
 * Recomputes shop promotions over the sales row list, sets up the pay buttons and the customer
 * dialog, prints weighed-item labels, and maps custom shortcut keys onto the screen's buttons and
 * captions. The promotion refresh first splits rows that carry several batch entries. It then
 * re-prices the rows for the selected customer and runs a fixed series of CommonSales promotion
 * steps, appending any rows they return to the end of the list. Most methods share
 * UcSalesRowList.SalesItemList, SelectedCustomer and the SysConfig singleton, which holds both the
 * INI switches and the custom key list. Shortcut keys are dispatched by reusing the same click
 * handlers as the on-screen buttons, sometimes with a SysConfig or form flag set only for the
 * length of the call.
 */
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.ManageUI;
using DrasaRia.Pay;
using DrasaRia.Report;
using DrasaRia.StockManage;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZXing;
using System.Data;
using DrasaRia.SysManageUI;
using DrasaRia.StockManage.DAL;
using DrasaRia.ResultModel;
using FrmHelper;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.ItemManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : BaseForm
    {
        #region 我的方法
        /// <summary>
        /// 刷新按商场批量管理促销的方法
        /// </summary>
        /// <param name="calcAgain">反算标识 true：是 false：否</param>
        private void RefreshShopSalesByProm(Boolean calcAgain)
        {
            //取得经过现将过滤的结果集
            List<PromHMaster> lstFilterProms = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.ShopPromotion);

            // 判断是否有部分重复的完整条码
            List<SalesDetailMaster> lstSales = UcSalesRowList.SalesItemList;
            // Keeps only rows with more than one batch entry and AginCalcBatch set; these are the
            // rows that need to be split into one sales line per batch entry.
            lstSales = lstSales.FindAll(p => p.LstBatchs != null && p.LstBatchs.Count > 1 && p.AginCalcBatch == true);
            if (lstSales != null && lstSales.Count > 0)
            {
                // Each p is a deep copy, so it keeps the pre-split values and can serve as a
                // template for the extra rows even after the live row has been recalculated for
                // its first batch entry.
                DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSales).ForEach(p =>
                {
                    // The batch list and batch dictionary are copied once per row and then passed
                    // to every recalculation of that row.
                    List<DictionaryEntry> lstBatchs = DrasaRia.Common.CommonClone.ObjClone<List<DictionaryEntry>>.DeepClone(p.LstBatchs);
                    Dictionary<string, string> dicBatchs = DrasaRia.Common.CommonClone.ObjClone<Dictionary<string, string>>.DeepClone(p.DicBatchs);

                    // pNum is 0 only for the first batch entry, which selects the in-place branch.
                    int pNum = 0;
                    lstBatchs.ForEach(b =>
                    {
                        // The live row is found in lstSales by id because p is a copy; FindAll
                        // returns references to the same objects held in SalesItemList, so the
                        // displayed row itself is updated.
                        if (pNum == 0)
                        {
                            // 第一拆分数据在原来上计算促销
                            CommonSales.AgainCalcSalesByBatch(lstSales.Find(s => s.id.Equals(p.id)), pNum, b, dicBatchs);

                            // Moving pNum off zero sends every remaining batch entry to the else
                            // branch.
                            pNum += 1;
                        }
                        else
                        {
                            //其余增加商品销售行
                            SalesDetailMaster itemp = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(p);
                            // Each further batch entry becomes a new row cloned from the pre-split
                            // copy and appended at the end. For example, with 3 rows already
                            // listed, the new row gets LineNo 4.
                            CommonSales.AgainCalcSalesByBatch(itemp, pNum, b, dicBatchs);
                            itemp.LineNo = UcSalesRowList.SalesItemList.Count + 1; //销售行顺序
                            AddUCSalesRow(itemp, true, true, false);
                        }
                    });
                });
            }

           //顾客按折扣表刷新零售价格
            if (calcAgain)
            {
                // Customer prices are refreshed only when recalculation is requested, and this
                // happens after batch splitting so that the split rows are re-priced too.
                CommonSales.RefreshCustPrice(UcSalesRowList.SalesItemList, SelectedCustomer, null);
            }

            // ResultSales collects the extra rows returned by each promotion step and is reset to
            // null before each step, so rows from one step are never appended twice. The promotion
            // steps run only in sales mode with Normal status; otherwise only the batch split, the
            // price refresh and the closing DeassignSalesQty call take effect. The steps run in a
            // fixed order, and each receives the list as the earlier ones left it.
            List<SalesDetailMaster> ResultSales = null;
            //判断当前窗口是否是商场销售模式
            //零售模式计算促销
            if (BaseForm.SalesMode && SalesStatus == SalesStatusEnum.Normal)
            {
                //商场品类促销买赠促销计算
                CommonSales.RefreshSingleSkuProm(SelectedCustomer, UcSalesRowList.SalesItemList, CommonSales.GetLstPromByCondition(lstFilterProms, PromTypeEnum.GiftPromotion), ref ResultSales, null, calcAgain);
                // Gift-promotion result rows are either merged into matching rows or appended one
                // by one, depending on the MergeSales setting.
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    //商场小票合并
                    if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.ItemNomanageMerge)
                    {
                        //条码价格都相同
                        ResultSales.Select(p => new { p.ItemCode, p.SalesPrice }).ToList().Distinct().ToList().ForEach(item =>
                        {
                            // Distinct on the anonymous type compares ItemCode and SalesPrice by
                            // value, so each code and price pair is handled once. For example, two
                            // result rows of one item at 5.00 with quantities 1 and 2 give
                            // decSalesQty 3.
                            List<SalesDetailMaster> lstItemSales = ResultSales.FindAll(p => p.ItemCode == item.ItemCode && p.SalesPrice == item.SalesPrice);
                            decimal decSalesQty = lstItemSales.Sum(sale => sale.SalesQty);
                            // A row that is already listed with the same code and price absorbs
                            // the quantity. For example, 2 + 3 gives 5, and the first promotion
                            // entry's salesQty and itemQty are also set to 5, because only index 0
                            // is updated.
                            SalesDetailMaster existingSale = UcSalesRowList.SalesItemList.Find(p => p.ItemCode == item.ItemCode && p.SalesPrice == item.SalesPrice);
                            if (existingSale != null)
                            {
                                existingSale.SalesQty += decSalesQty;  //更新销售物品数量
                                //更新对应的促销方案数量
                                if (existingSale.SalesPromList != null && existingSale.SalesPromList.Count > 0)
                                {
                                    //推广方案只有一项
                                    existingSale.SalesPromList[0].salesQty = existingSale.SalesPromList[0].itemQty = existingSale.SalesQty;
                                }
                            }
                            else
                            {
                                // When no row matches, a copy of the first result row for that
                                // pair is added with the summed quantity instead.
                                SalesDetailMaster newSale = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(lstItemSales[0]);
                                newSale.LineNo = UcSalesRowList.SalesItemList.Count + 1; //销售行顺序
                                newSale.SalesQty = decSalesQty;
                                //更新对应的促销方案数量
                                if (newSale.SalesPromList != null && newSale.SalesPromList.Count > 0)
                                {
                                    //推广方案只有一项
                                    newSale.SalesPromList[0].salesQty = newSale.SalesPromList[0].itemQty = newSale.SalesQty;
                                }
                                AddNewUCSalesRow(newSale, true);
                            }
                        });

                    }
                    else
                    {
                        // Without merging, every result row becomes its own line, numbered after
                        // the current last row.
                        ResultSales.ForEach(p =>
                        {
                            p.LineNo = UcSalesRowList.SalesItemList.Count + 1; //销售行顺序
                            AddUCSalesRow(p, true, false, false);
                        });
                    }

                }

                //商场只对金额折扣促销方案计算
                CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, UcSalesRowList.SalesItemList, CommonSales.GetLstPromByCondition(lstFilterProms, PromTypeEnum.DiscountAmtPromotion), null);

                //赠送电子券计算，二步互斥
                //商场电子券计算（满额）
                ResultSales = null;
                // The full-amount e-coupon step comes straight after the discount-amount step,
                // which adds no rows.
                CommonSales.RefreshShopByDzProm(SelectedCustomer, UcSalesRowList.SalesItemList, ref ResultSales, CommonSales.GetLstPromByCondition(lstFilterProms, PromTypeEnum.PromotiongGetDz), CashType.FullCash);
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        p.LineNo = UcSalesRowList.SalesItemList.Count + 1; //销售行顺序
                        AddUCSalesRow(p, true, false, false);
                    });
                }

                //商场滞后消费组合方案计算
                ResultSales = null;
                // Group-promotion rows are appended the same way, with LineNo equal to the current
                // count + 1.
                CommonSales.RefreshShopByGroupProm(SelectedCustomer, UcSalesRowList.SalesItemList, ref ResultSales, CommonSales.GetLstPromByCondition(lstFilterProms, PromTypeEnum.PromotionGroup));
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        p.LineNo = UcSalesRowList.SalesItemList.Count + 1; //销售行顺序
                        AddUCSalesRow(p, true, false, false);
                    });
                }

                //电子提货券打印
                ResultSales = null;
                // Pickup-coupon rows are appended with a different third argument to AddUCSalesRow
                // than the other promotion steps use.
                CommonSales.RefreshShopByTdProm(SelectedCustomer, UcSalesRowList.SalesItemList, CommonSales.GetLstPromByCondition(lstFilterProms, PromTypeEnum.PromotiongGetPickup), ref ResultSales);
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        p.LineNo = UcSalesRowList.SalesItemList.Count + 1; //销售行顺序
                        AddUCSalesRow(p, true, true, false);
                    });
                }

                //商场滞后消费满后换购计算
                ResultSales = null;
                // Barter rows are added after the coupon and group steps, so the later
                // full-markdown step sees them in the list.
                CommonSales.RefreshShopByHgProm(SelectedCustomer, UcSalesRowList.SalesItemList, ref ResultSales, CommonSales.GetLstPromByCondition(lstFilterProms, PromTypeEnum.PromotionBarter));
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    ResultSales.ForEach(p =>
                    {
                        p.LineNo = UcSalesRowList.SalesItemList.Count + 1; //销售行顺序
                        AddUCSalesRow(p, true, false, false);
                    });
                }

                //满减减价
                CommonSales.RefreshByFullMarkdownProm(SelectedCustomer, UcSalesRowList.SalesItemList, CommonSales.GetLstPromByCondition(lstFilterProms, PromTypeEnum.FullMarkdown));

            }
            //清除第二行列的销售数量为0
            CommonSales.DeassignSalesQty(UcSalesRowList.SalesItemList);
        }

        /// <summary>
        /// 参数设置
        /// </summary>
        /// <param name="transfer"></param>
        private void ParamSet(TransferParam transfer)
        {
            //称带确定显示哪个item支付 
            ShowYdPay();

            //20190130 add 连接电子秤是否是热敏称重
            LoadWeight();
        }

        /// <summary>
        /// Shows or hides the extra pay buttons from the INI switches and collapses their table
        /// columns, so hidden buttons take no width.
        /// </summary>
        public void ShowYdPay()
        {
            var isShowCustPay = SysConfig.GetInstance().SysINIData.IsShowCustPay;
            var isShowYdPay = SysConfig.GetInstance().SysINIData.IsShowYdPay;   //true 显示速结
            // Column 1 holds the customer pay button at 132 pixels and column 2 the YdPay button
            // at 107 pixels; a width of 0 hides the column.
            TableLayoutPay.ColumnStyles[1] = !isShowCustPay ? new ColumnStyle(SizeType.Absolute, 0F) : new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F);
            TableLayoutPay.ColumnStyles[2] = !isShowYdPay ? new ColumnStyle(SizeType.Absolute, 0F) : new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F);


            BtnYdPay.Visible = isShowYdPay;
            BtnCustPay.Visible = isShowCustPay;
            // The main pay button uses an 18 pt font, or 24 pt when both extra buttons are hidden.
            btnPay.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            if (!isShowYdPay && !isShowCustPay)
            {
                btnPay.Font = new System.Drawing.Font("Microsoft JhengHei", 24F, System.Drawing.FontStyle.Bold);
            }
            // The totals are rebound after the layout change.
            BindTTLSales();
        }

        /// <summary>
        /// 顾客事件
        /// </summary>
        private void UCustomerClick()
        {
            //设置可拉选顾客（将不符合条件的顾客清空）
            if (SelectedCustomer == null)
            {
                // The selection dialog opens only when no customer is set yet; with a customer
                // already chosen, that customer is shown through GetCustMaster instead.
                using (var form = new FrmCustSelect(this.frmKeyborad))
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog();
                    if (form.DialogResult == DialogResult.OK)
                    {
                        isKbdInput = form.isKbdInput;
                        // On OK, the chosen customer is stored both on the form and in
                        // SysConfig.CurCustMaster, then all sales are recalculated for it.
                        // SelectCustomer can still be null here, which is why the log call below
                        // checks it.
                        SelectedCustomer = form.SelectCustomer;
                        SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Customer);

                        //记录门店向后台系统反馈的顾客日志
                        if (form.SelectCustomer != null)
                        {
                            Log.SaveLogByBusiness(string.Format("选择顾客 操作人员:{0},顾客编号:{1}.", StaffCode, form.SelectCustomer.custCode));
                        }
                    }
                }
                // Focus returns to the keyword box whatever the dialog result was.
                txtKeyword.Focus();
            }
            else
            {
                GetCustMaster(UChandler.View);

            }
        }
        #endregion

        #region  重印单据按钮 显示判断
        /// <summary>
        /// 重印按钮显示 
        /// </summary>
        private void ShowReprintSalesdocBtn()
        {
            // The reprint button shows only when OpenReprintSalesdoc is not "0" and the primary
            // screen is at least 1280 pixels wide. For example, at a width of 1024 it stays
            // hidden.
            int widthMax = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            var openReprintSalesdoc = SysConfig.GetInstance().SysINIData.OpenReprintSalesdoc;
            btnOpenReprintSalesdoc.Visible = (openReprintSalesdoc == "0" ? false : (widthMax < 1280 ? false : true)) ? true : false;
            // The low-resolution log line is written on every call below 1280, whatever the
            // setting.
            if (widthMax < 1280)
            {
                Log.SaveLogByBusiness("重印单据按钮显示，不支持较低分辨率，但是支持Insert快捷键！");
            }
        }
        #endregion

        /// <summary>
        /// 数值判断
        /// </summary>
        /// <param name="obj">object类型</param>
        /// <returns>返回判断</returns>
        protected bool isNumberic(object obj)
        {
            // Returns true only for text that long.TryParse accepts. Null, "" and "12.5" all give
            // false, and values beyond the long range also fail.
            if (obj == null) return false;
            long result = 0;
            if (long.TryParse(obj.ToString(), out result))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 打印称
        /// </summary>
        /// <param name="itemMaster">itemMaster数据类</param>
        /// <param name="objDetail">销售数据</param>
        private void DoPrintWeight(ItemMaster itemMaster, SalesDetailMaster objDetail)
        {
            // Any exception inside ends the method silently, and the caller gets no result either
            // way.
            try
            {
                if (itemMaster != null && objDetail != null)
                {
                    var item = itemMaster;
                    // LinkElecZLPlace is mapped to a decimal-place count: 10→1, 100→2, 1000→3,
                    // 10000→4, 100000→5. Any other value leaves pow at 10.
                    int point = SysConfig.LinkElecZLPlace;
                    int pow = 10;
                    if (point == 10) pow = 1;
                    else if (point == 100) pow = 2;
                    else if (point == 1000) pow = 3;
                    else if (point == 10000) pow = 4;
                    else if (point == 100000) pow = 5;
                    //该行标签金额
                    decimal salesLabelAmt = objDetail.ShopSalesAmt;
                    //该行标签数量
                    decimal salesLabelQty = objDetail.SalesQty;

                    // The row quantity is converted through DataParse.ToDBC and
                    // DataParse.GetDecimal with pow. A result of zero or less shows a message and
                    // prints nothing.
                    decimal dealLabelQty = DataParse.GetDecimal(DataParse.ToDBC(salesLabelQty.ToString()), pow);
                    if (dealLabelQty <= decimal.Zero)
                    {
                        DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                        return;
                    }
                    decimal? confirmLabelQty;    //确认数量
                    // When LinkElecIsRGW is "1", the item's grossWeight (null counts as 0) is
                    // subtracted. For example, 1.250 − 0.050 = 1.200. A result of zero or less
                    // aborts, and otherwise the net weight is converted again with pow.
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("1"))
                    {
                        confirmLabelQty = dealLabelQty - (item.grossWeight ?? 0m);
                        if (confirmLabelQty <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                            return;
                        }
                        // 减去皮重按商品的有效小数值舍掉
                        dealLabelQty = DataParse.GetDecimal(DataParse.ToDBC(confirmLabelQty.ToString()), pow);
                    }
                    //小计
                    decimal ttlAmount = objDetail.SalesPrice * dealLabelQty;
                    //判断是否是整数
                    String _Mathtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                    // The amount is price × weight, passed through the configured label rounding
                    // type and mode, then rounded to 2 places. For example, 12.50 × 1.200 = 15.000
                    // before the label rounding.
                    SRoundType _RoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;

                    salesLabelAmt = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(ttlAmount, _Mathtype, _RoundType), 2);
                    // item is the caller's itemMaster object, so these fields are changed for the
                    // caller too. RetailPrice takes the sale price, OrgPrice1 the weight and Price
                    // the label amount, and the label printers read these values.
                    item.RetailPrice = ConvertData.GetDecimal(objDetail.SalesPrice).GetValueOrDefault();
                    item.OrgPrice1 = dealLabelQty;     //保存原始重量用于后续的打印标签打印
                    item.Price = salesLabelAmt;

                    //20191225 整合2.40.2.181之前的掌法标签打印
                    if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
                    {
                        //grf格式的打印可以附带预览打印，样式与保存的格式一样
                        List<ItemMaster> lstItems = new List<ItemMaster>();
                        // For a .grf template, a FrmCommonPrint is built with the one item and pow
                        // and disposed at once; nothing else is called on it.
                        lstItems.Add(item);
                        using (FrmCommonPrint form = new FrmCommonPrint(lstItems, new int[] { pow }))
                        {
                        }
                    }
                    //2019-12-13 整合芯烨 -----start
                    else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "1")
                    {
                        // PrintZhiLing "1" sends a command print, "2" uses doYKPrintItemLabel, and
                        // any other value uses doWeightPrint. Each receives a one-item list and
                        // pow in a one-element array.
                        DrasaRia.SysManageUI.CommonPrintItem.doWeightPrintCmd(new List<ItemMaster>() { item }, SysManageUI.CommonPrintItem.OperationType.页面打印, new int[] { pow });
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "2")
                    { //------end
                        //打印
                        DrasaRia.SysManageUI.CommonPrintItem.doYKPrintItemLabel(new List<ItemMaster>() { item }, SysManageUI.CommonPrintItem.OperationType.页面打印, new int[] { pow });
                    }
                    else
                    {
                        DrasaRia.SysManageUI.CommonPrintItem.doWeightPrint(new List<ItemMaster>() { item }, SysManageUI.CommonPrintItem.OperationType.页面打印, new int[] { pow });
                    }
                }
            }
            catch { }
        }

        #region 辅助方法

        /// <summary>
        /// 自定义快捷键执行功能
        /// </summary>
        /// <param name="commonFunct">功能标记</param>
        public void SetCustomKeys(CommonFunctEnum commonFunct)
        {
            // Each shortcut function is routed to the same handler or PerformClick as its
            // on-screen button, so both paths behave alike.
            switch (commonFunct)
            {
                case CommonFunctEnum.NoCode:
                    //无码, 
                    btnNoCode.PerformClick();
                    break;
                case CommonFunctEnum.YdPay:
                    // YdpShortcut is true only while BtnYdPayClick runs, which lets the handler
                    // tell a shortcut apart from a click.
                    YdpShortcut = true;
                    BtnYdPayClick(null, null);
                    YdpShortcut = false;
                    break;
                case CommonFunctEnum.Customer:
                    //键值顾客选择按钮事件
                    this.btnCustomer_Click(null, null);
                    break;
                case CommonFunctEnum.CancelSales:
                    //键值删除销售按钮事件
                    this.btnCancelSales_Click(null, null);
                    break;
                case CommonFunctEnum.DataSwap:
                    //数据交换
                    DataSwaps(true);
                    break;
                case CommonFunctEnum.ReprintTicket:
                    // The voice prompt plays only when IsOpenMainBtnVoice is "1".
                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        DrasaRia.Common.Voice.ReprintSalesdocVoice();
                    }
                    //重印单据 快捷键
                    SysConfig.GetInstance().homeReprint = true;
                    // homeReprint is set around the reprint handler in the same way and cleared
                    // afterwards.
                    this.btnSalesInvoice_Click(null, null);
                    SysConfig.GetInstance().homeReprint = false;
                    break;
                case CommonFunctEnum.AddQty:    //加量
                    this.btnAddQty_Click(null, null);
                    break;
                case CommonFunctEnum.ReduceQty://减数量
                    this.btnReduceQty_Click(null, null);
                    break;
                case CommonFunctEnum.ChangeQty://数量变更
                    this.btnChangeQtyClick(null, null);
                    break;
                case CommonFunctEnum.Discount://商品折扣
                    this.btnDiscount_Click(null, null);
                    break;
                case CommonFunctEnum.ChangePrice://商品价格变更
                    this.btnChangePriceClick(null, null);
                    break;
                case CommonFunctEnum.Return: //商品退货
                    this.btnReturn.PerformClick();
                    break;
                case CommonFunctEnum.SalesStatusEnum: //零售模式变更
                    SaleTypeClick();
                    break;
                case CommonFunctEnum.Suspend://挂单
                    this.btnSuspend_Click(null, null);
                    break;
                case CommonFunctEnum.OpenMoney://开钱箱
                    this.btnItemOpenBox_Click(null, null);
                    break;
                case CommonFunctEnum.Handover:   //交班
                    // When handover is switched off, a message is shown and the button is not
                    // clicked.
                    if (SysConfig.GetInstance().NeedHandover == false)
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("未开启交班功能，需要在其它-参数设置-基础设置里面开启交班 .", 10);
                        return;
                    }
                    //交班
                    this.btnHandover.PerformClick();
                    break;
                case CommonFunctEnum.Shortcut://常用功能
                    this.btnShortcut_Click(null, null);
                    break;
                case CommonFunctEnum.ComeExpenditure://进账出账
                    this.btnInOut_Click(null, null);
                    break;
                case CommonFunctEnum.Print:
                    this.picPrint_Click(null, null);
                    break;
                case CommonFunctEnum.PageUp:
                    // true pages the sales rows up and false pages them down.
                    this.ucSalesRowList_UpDown(true);
                    break;
                case CommonFunctEnum.PageDown:
                    this.ucSalesRowList_UpDown(false);
                    break;
                case CommonFunctEnum.Delete:
                    this.btnDelete_Click(null, null);
                    break;
                case CommonFunctEnum.LockSys:
                    this.picLockScreen_Click(null, null);
                    break;
                case CommonFunctEnum.Other:
                    this.btnOther.PerformClick();
                    break;
                case CommonFunctEnum.ModifyPricel://4.修改价签
                    this.btnModifyPricel_Click(null, null);
                    break;
                case CommonFunctEnum.Zengsong://赠送
                    btnZengsong_Click(null, null);
                    break;
                // AllOrders and Help do nothing here.
                case CommonFunctEnum.AllOrders:
                    break;
                case CommonFunctEnum.Help:
                    break;
            }
        }
        /// <summary>
        /// 显示自定义快捷键
        /// </summary>
        public void ShowCustomKeys()
        {
            //获取文件中的数据
            CommonFormSet.GetSetCustomKeys();
            // Captions and key codes change only when the custom key list holds at least one
            // entry; otherwise the buttons keep their defaults.
            if (SysConfig.GetInstance().lstCustomKeys != null && SysConfig.GetInstance().lstCustomKeys.Count > 0)
            {
                // These buttons get KeyCode Keys.None before their captions are changed to the
                // custom keys.
                btnPageUp.KeyCode = Keys.None;
                btnCancelSales.KeyCode = Keys.None;
                btnPageUp.KeyCode = Keys.None;
                btnCustomer.KeyCode = Keys.None;
                btnReturn.KeyCode = Keys.None;
                btnDelete.KeyCode = Keys.None;
                btnNoCode.KeyCode = Keys.None;

                // Each Tag is the KeyFunction string used to find that button's entry in
                // lstCustomKeys.
                btnReduceQty.Tag = "ReduceQty";
                btnAddQty.Tag = "AddQty";
                btnDelete.Tag = "Delete";
                btnChangeQty.Tag = "ChangeQty";
                btnChangePrice.Tag = "ChangePrice";
                btnDiscount.Tag = "Discount";
                btnReturn.Tag = "Return";
                btnHandover.Tag = "Handover";
                btnCustomer.Tag = "Customer";
                btnZengsong.Tag = "Zengsong";
                btnOther.Tag = "Other";
                btnPageUp.Tag = "PageUp";
                btnPageDown.Tag = "PageDown";
                btnCancelSales.Tag = "CancelSales";
                BtnYdPay.Tag = "YdPay";
                btnNoCode.Tag = "NoCode";
                btnOpenReprintSalesdoc.Tag = "ReprintTicket";
                // Buttons in the centre panel show the function name and the key on two lines.
                // Controls that are not TButton, have no Tag or have no matching entry keep their
                // text.
                foreach (var control in flowLCenterPanel.Controls)
                {
                    if (control is TButton)
                    {
                        TButton cButton = (TButton)control;
                        if (cButton.Tag != null)
                        {
                            var item = SysConfig.GetInstance().lstCustomKeys.Find(p => p.KeyFunction == cButton.Tag.ToString());
                            if (item != null)
                            {
                                cButton.Text = item.KeyFunctionName.Trim() + "\r\n" + item.CustomKey.Trim();
                            }
                        }
                    }
                }

                // Buttons in tableLayoutPanel2 show the name and key on one line. Buttons
                // captioned 上一页 or 下一页 keep their text.
                foreach (var control in tableLayoutPanel2.Controls)
                {
                    if (control is TButton)
                    {
                        TButton cButton = (TButton)control;
                        if (cButton.Tag != null)
                        {
                            var item = SysConfig.GetInstance().lstCustomKeys.Find(p => p.KeyFunction == cButton.Tag.ToString());
                            if (item != null && cButton.Text != "上一页" && cButton.Text != "下一页")
                            {
                                cButton.Text = item.KeyFunctionName.Trim() + item.CustomKey.Trim();
                            }
                        }
                    }
                }
                // A custom key list that lacks YdPay, NoCode or ReprintTicket leaves that caption
                // without a key.
                BtnYdPay.Text = "速结\r\n" + SysConfig.GetInstance().lstCustomKeys.Find(p => p.KeyFunction == BtnYdPay.Tag.ToString())?.CustomKey;
                // These three captions are set after both loops, so they replace anything the
                // loops wrote for those buttons.
                btnNoCode.Text = "无码" + SysConfig.GetInstance().lstCustomKeys.Find(p => p.KeyFunction == btnNoCode.Tag.ToString())?.CustomKey;
                btnOpenReprintSalesdoc.Text = "重印\r\n" + SysConfig.GetInstance().lstCustomKeys.Find(p => p.KeyFunction == btnOpenReprintSalesdoc.Tag.ToString())?.CustomKey;
            }
        }
        /// <summary>
        /// 更新Logo图片
        /// </summary>
        public void UpdateLogoImg()
        {
            // Without a logged-in user, the logo is left as it is.
            if (SysConfig.GetInstance().G_User == null) return;
            string url = SysConfig.GetInstance().G_User.logoImgUrl;
            if (!string.IsNullOrEmpty(url))
            {
                //线上URL： ossUrl + G_User.logoImgUrl
                string[] tt = url.Split('/');
                // Only the part after the last '/' of logoImgUrl is used and looked up in the
                // local image folder. For example, "a/b/logo.png" becomes "logo.png".
                var filePath = DrasaRia.Common.Utils.GetYunLoginImgPath() + "\\" + tt[tt.Length - 1];
                if (System.IO.File.Exists(filePath))
                {
                    // A missing file leaves the current logo. Image.FromFile keeps the file open
                    // while the image is in use.
                    picLogo.BackgroundImage = System.Drawing.Image.FromFile(filePath);
                }
            }
        }
        #endregion
        #region 其他按钮事件

        /// <summary>
        /// 数据交换
        /// </summary>
        private void BtnDataSwapClick(object sender, EventArgs e)
        {
            // The data swap dialog is modal and top-most; Close is called before the using block
            // disposes it.
            using (FrmDataSwap formData = new FrmDataSwap())
            {
                formData.StartPosition = FormStartPosition.CenterScreen;
                formData.TopMost = true;
                formData.ShowDialog();
                formData.Close();
            }
        }

        #region 全部订单
        /// <summary>
        /// 全部订单
        /// </summary>
        private void BtnAllOrdersClick(object sender, EventArgs e)
        {
            // Staff permission is checked only when the staff's AllOrders flag is set; if the flag
            // is false, the order form opens without a check.
            if (SysConfig.GetInstance().G_LoginStaff.AllOrders && !GetStaffRule(Authorize.AllOrdersQuery, StaffCode))
            {
                return;
            }

            using (FrmOrder form = new FrmOrder())
            {
                form.StartPosition = FormStartPosition.Manual;
                form.ShowInTaskbar = false;
                form.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                form.Location = new Point(0, 0);
                form.StartPosition = FormStartPosition.Manual;
                // The order form is placed at the origin and sized to the primary screen's bounds,
                // as well as being maximized.
                int widthMax = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                int heightMax = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                form.Size = new Size(widthMax, heightMax);
                form.Activate();
                form.ShowDialog();
            }
        }
        #endregion
        #endregion
    }
}

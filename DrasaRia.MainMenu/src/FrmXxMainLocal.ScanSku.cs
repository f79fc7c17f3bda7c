/*
 * Builds a cart line from a product master record on the local sales screen, adds it to the shared
 * cart list, then refreshes the cart, promotions and log; it also lays out the right-hand product
 * tile grid. ScanSKUByBase copies prices and attributes and applies wholesale, unit-price and
 * member pricing. It then settles the quantity from a scale barcode, from weighing through
 * RunWeightTaking and OpenWinWeight, or from a quantity dialog, and stops early on any cancel or
 * rejected quantity. Outside sales mode the quantity is negated, and after the line is stored a
 * weighed item can print a prepackaged label through DoPrintWeight. ShopSalesDetailList and
 * selectSalesDetail are form state shared with the rest of the screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.SysManageUI;
using DrasaRia.TLog;
using DrasaRia.GoodTraffic;
using DrasaRia.TBLog;
using DrasaRia.AiManage;
using DrasaRia.API;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.Device.Printer;
using DrasaRia.Device;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : DrasaRia.BaseForm
    {
        #region 右侧商品选择添加
        /// <summary>
        /// 添加商品到购物车
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="ttlAmt">秤显示的总金额</param>
        /// <param name="ttlQty">秤显示的总重量</param>
        private void ScanSKUByBase(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty, params int[] zengsong)
        {
            // In sales mode the line is only built when CommonSales.SalesPriceIsLowCostPrice
            // returns true for the retail and purchase price; a false result returns with nothing
            // added and no message from this method.
            if (SalesMode)
            {
                if (!CommonSales.SalesPriceIsLowCostPrice(obj.RetailPrice, obj.PurchasePrice))
                {
                    return;
                }
            }

            SalesDetailMaster objDetail = new SalesDetailMaster();
            // The optional zengsong argument acts as two flags. A first value of 1 marks the line
            // as free here, and a first value of 0 later selects the scan-barcode operation type
            // for the promotion refresh. With no argument, neither applies.
            if (zengsong.Length > 0 && zengsong[0] == 1)
                objDetail.IsFree = "1";
            objDetail.IsStock = obj.IsStock;
            objDetail.ItemCode = obj.ItemCode;
            objDetail.barCode = obj.BarCode;
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.五金建材)
                objDetail.ItemName = obj.ItemName;
            objDetail.ItemId = obj.Id;
            // This copies whatever ItemName holds at this point (set above for this sv screen's trade).
            objDetail.OrgItemName = objDetail.ItemName;
            objDetail.PrimalRetailPrice = obj.RetailPrice;
            objDetail.PriceIsZero = obj.PriceIsZero;
            // The custom price from GetPriceCustom seeds every price field of the line, so retail,
            // original, sales and shop price all start equal; the wholesale and member steps below
            // may move some of them.
            decimal price = CommonSales.GetPriceCustom(obj);
            objDetail.RetailPrice = price;
            objDetail.OrgRetailPrice = objDetail.RetailPrice;
            objDetail.SalesPrice = objDetail.RetailPrice;
            objDetail.ShopSalesPrice = objDetail.RetailPrice;
            objDetail.CostPrice = obj.PurchasePrice;
            // Each member price tier falls back to the plain retail price when the master holds
            // zero. For example, VipPrice1 0 with RetailPrice 12.50 gives VIPPrice 12.50, so a
            // tier is only zero on the line when the retail price is.
            objDetail.VIPPrice = obj.VipPrice1 == decimal.Zero ? obj.RetailPrice : obj.VipPrice1;
            objDetail.VIPPrice2 = obj.VipPrice2 == decimal.Zero ? obj.RetailPrice : obj.VipPrice2;
            objDetail.VIPPrice3 = obj.VipPrice3 == decimal.Zero ? obj.RetailPrice : obj.VipPrice3;
            objDetail.VIPPrice4 = obj.VipPrice4 == decimal.Zero ? obj.RetailPrice : obj.VipPrice4;
            objDetail.VIPPrice5 = obj.VipPrice5 == decimal.Zero ? obj.RetailPrice : obj.VipPrice5;
            // Gross weight is rounded to the configured quantity decimals; a missing value becomes
            // 0.
            objDetail.grossWeight = decimal.Round(obj.grossWeight.GetValueOrDefault(), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            // Any setting other than "0" turns gross-weight deduction on for this line.
            objDetail.IsLinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("0") ? false : true;
            objDetail.cateCode = obj.CateCode;
            // Wholesale mode replaces the price seeded from GetPriceCustom with WholePrice1, or
            // with RetailPrice when WholePrice1 is zero. Tiers 2 to 5 use the same zero fallback,
            // and a null tier counts as zero.
            if (SalesStatus == SalesStatusEnum.批发销售)
            {

                objDetail.RetailPrice = (obj.WholePrice1 == decimal.Zero ? obj.RetailPrice : obj.WholePrice1);
                objDetail.OrgRetailPrice = objDetail.RetailPrice;
                objDetail.SalesPrice = objDetail.RetailPrice;
                objDetail.WholePrice1 = objDetail.RetailPrice;
                objDetail.ShopSalesPrice = objDetail.RetailPrice;
                objDetail.WholePrice2 = (obj.WholePrice2.GetValueOrDefault() == decimal.Zero ? obj.RetailPrice : obj.WholePrice2.GetValueOrDefault());
                objDetail.WholePrice3 = (obj.WholePrice3.GetValueOrDefault() == decimal.Zero ? obj.RetailPrice : obj.WholePrice3.GetValueOrDefault());
                objDetail.WholePrice4 = (obj.WholePrice4.GetValueOrDefault() == decimal.Zero ? obj.RetailPrice : obj.WholePrice4.GetValueOrDefault());
                objDetail.WholePrice5 = (obj.WholePrice5.GetValueOrDefault() == decimal.Zero ? obj.RetailPrice : obj.WholePrice5.GetValueOrDefault());
            }
            // Each line gets a fresh id, which lets the clones made for extra supervise codes be
            // told apart later.
            objDetail.id = DrasaRia.Common.Utils.GuidToStringID();
            objDetail.ItemType = obj.ItemType;
            objDetail.MeasureFlag = obj.MeasureFlag;
            objDetail.BrandId = obj.BrandId;
            objDetail.CategoryId = obj.CategoryId;
            objDetail.CategoryCode = obj.CateCode;
            objDetail.PicPath = obj.ImageName;
            objDetail.UnPrice = obj.UnPrice;
            objDetail.UnQuantity = obj.UnQuantity;
            objDetail.IsLabelPrint = obj.IsLabelPrint;
            objDetail.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;
            objDetail.PYCode = obj.PYCode;
            objDetail.ItemCreatedTime = obj.CreatedTime;
            objDetail.ItemInitStock = obj.InitStock;
            objDetail.DeductType = obj.DeductType;
            objDetail.DeductValue = obj.DeductValue;
            objDetail.IsPoint = obj.IsPoint;
            objDetail.PointValue = obj.PointValue;
            objDetail.IsSys = obj.IsSys;
            objDetail.CategoryName = obj.CateName;
            objDetail.BrandName = obj.BrandName;
            objDetail.VendorId = obj.VendorId;
            objDetail.VendorName = obj.VendorName;
            objDetail.Specificateion = obj.Specification;
            objDetail.Define1 = obj.Color;
            // Define2 carries the size for every store trade type except "sv", compared ignoring
            // case.
            if (string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) != 0)
            {
                objDetail.Define2 = obj.Size;
            }
            objDetail.SelfNum = obj.SelfNum;
            objDetail.SourceGoodsId = obj.SourceGoodsId;
            objDetail.IsInventory = obj.IsInventory;
            objDetail.ItemRemark = obj.Remark;
            objDetail.isSaleDicount = obj.IsDiscount;
            objDetail.SoldoutNum = obj.SoldoutNum;
            // The four shoppe fields are copied together only when the master has a shoppe id;
            // otherwise they keep their defaults.
            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                objDetail.shoppeId = obj.shoppeId;
                objDetail.shoppeNo = obj.shoppeNo;
                objDetail.shoppeName = obj.shoppeName;
                objDetail.lyRate = obj.lyRate;
            }
            // PrintRemark1 packs five master fields into one comma-separated string in a fixed
            // order; a null field leaves an empty slot between its commas.
            objDetail.PrintRemark1 = string.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode);
            objDetail.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            objDetail.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            objDetail.LabelRoundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
            objDetail.spuCode = obj.SpuCode;
            // A scale barcode line takes its amount and quantity from the barcode totals through
            // CalcScanSKUByElecBar, using the selected customer, and skips the quantity prompts
            // below.
            if (elecBar)
            {
                objDetail.ElecBar = true;

                CommonSales.CalcScanSKUByElecBar(obj, objDetail, ttlAmt, ttlQty,this.SelectedCustomer);
            }
            else if (objDetail.PriceQtyType == DrasaRia.Common.UnPriceQtyType.QTY_PRICE
                || objDetail.PriceQtyType == DrasaRia.Common.UnPriceQtyType.ONLY_PRICE)
            {
                if (SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                {
                    objDetail.IsUseUnPrice = SysConfig.GetInstance().SysINIData.IsUseUnPrice;
                    objDetail.VIPPrice2 = objDetail.VIPPrice3 = objDetail.VIPPrice4 = objDetail.VIPPrice5 = objDetail.VIPPrice = objDetail.RetailPrice;
                    objDetail.WholePrice1 = objDetail.WholePrice2 = objDetail.WholePrice3 = objDetail.WholePrice4 = objDetail.WholePrice5 = objDetail.RetailPrice;
                }
            }
            // Member pricing runs for ordinary scans, and for scale barcodes only when
            // ElecIsDiscount is set. It also needs sales mode, normal sales status, a selected
            // customer and the unit-price option off. The line itself must not be discounted, must
            // be eligible for member price and must not be free.
            if ((elecBar && SysConfig.ElecIsDiscount) || !elecBar)
            {
                if (SalesMode == true && this.SalesStatus == SalesStatusEnum.正常销售)
                {
                    //计算会员价
                    if ((!objDetail.IsDiscount) && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods)
                    {
                        if (this.SelectedCustomer != null && !SysConfig.GetInstance().SysINIData.IsUseUnPrice)//不定价不定量的时候 不计算会员价
                        {
                            objDetail.SalesPrice = CommonSales.GetVipPrice(SelectedCustomer, objDetail, null);
                        }
                    }
                }
            }
            objDetail.UnitName = obj.UnitName;

            // These three prices snapshot SalesPrice after member pricing, so a member price
            // becomes the shop price that is shown and logged later.
            objDetail.SellingPrice = objDetail.SalesPrice;
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;
            // With BaseXdKitPrint set to "1", the line takes the item's printKitSeting and
            // printLabSeting and is flagged as new.
            if (SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint == "1")
            {
                objDetail.PrintKitSeting = obj.printKitSeting;
                objDetail.PrintLabSeting = obj.printLabSeting;
                objDetail.IsNewItem = true;
            }
            // Quantity is settled here only for lines that are neither scale barcodes nor free.
            // Items with an empty returnCancel go through interactive weighing or entry; otherwise
            // the quantity comes from ttlQty as a positive value.
            if (!elecBar && !objDetail.FreeGoods)
            {
                if (string.IsNullOrEmpty(obj.returnCancel))
                {
                    if (obj.FlagType == MeasureFlagType.称重)
                    {
                        // Weighed items get their quantity from RunWeightTaking. A false result,
                        // such as a cancelled weighing window or missing hardware settings, ends
                        // the add and puts focus back on the keyword box.
                        if (!RunWeightTaking(obj, objDetail, false, 0))
                        {
                            txtKeyWord.Focus();
                            return;

                        }
                        // When negative stock is not allowed, the check covers the whole cart.
                        // Existing lines with the same item code (ignoring case) are summed and
                        // the new weight is added; for example, 1.2 already in the cart plus 0.8
                        // weighed checks 2.0 against stock. A failed check shows its message if
                        // one was given and adds nothing.
                        if (!DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                        {
                            decimal qty = this.ShopSalesDetailList.FindAll(p => string.Compare(p.ItemCode, obj.ItemCode, true) == 0).Sum(p => p.SalesQty);
                            string errMsg = "";
                            if (!CommonSales.CompareQty(qty + objDetail.SalesQty, obj.Id, obj.ItemType, obj.ItemCode, obj.IsDiscount, ref errMsg))
                            {
                                if (!string.IsNullOrEmpty(errMsg))
                                {
                                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(errMsg);
                                }
                                txtKeyWord.Focus();
                                return;
                            }
                        }

                    }
                    else
                    {
                        // For these price/quantity types a quantity dialog opens unless
                        // PriceIsZero is set, in which case the quantity is 1; all other types
                        // also default to 1. Cancelling the dialog adds nothing.
                        if (obj.PriceQtyType == UnPriceQtyType.ONLY_PRICE || obj.PriceQtyType == UnPriceQtyType.NONE_PRICE_QTY || obj.PriceQtyType == UnPriceQtyType.QTY_PRICE)
                        {
                            if (!obj.PriceIsZero)
                            {
                                string strMessage = string.Format("商品:{0} 销售价格:{1}/{2} ", obj.ItemName, objDetail.SalesPrice.ToString("N2"), obj.UnitName);
                                var u_FrmUnPriceQuantity = new FrmUnPriceQuantity(objDetail.SalesPrice, strMessage, objDetail, obj);
                                u_FrmUnPriceQuantity.StartPosition = FormStartPosition.CenterScreen;
                                u_FrmUnPriceQuantity.ShowDialog();
                                if (u_FrmUnPriceQuantity.DialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    objDetail.SalesQty = u_FrmUnPriceQuantity.SalesQty;
                                    // The log places the quantity at index 2 and the price at
                                    // index 3.
                                    TLog.Log.SaveLogByBusiness(string.Format("不定价|不定量商品:{0}-{1},金额:{3},重量:{2}", new object[] { obj.ItemCode, obj.ItemName, objDetail.SalesQty, objDetail.SalesPrice.ToString("N2") }));
                                }
                                else
                                {
                                    txtKeyWord.Focus();
                                    return;
                                }
                            }
                            else
                                objDetail.SalesQty = 1;
                        }
                        else
                            objDetail.SalesQty = 1;
                    }
                }
                else
                {
                    // Lines with returnCancel set take the absolute value of ttlQty, so -2.5
                    // becomes 2.5. They fall back to 1 when ttlQty is null or zero.
                    decimal qtyValue = System.Math.Abs(ttlQty.GetValueOrDefault());
                    if (qtyValue > 0)
                    {
                        objDetail.SalesQty = qtyValue;
                    }
                    else
                    {
                        objDetail.SalesQty = 1;
                    }
                }
            }
            // Outside sales mode the quantity is negated, so 1.5 becomes -1.5, and a scale barcode
            // line also negates its original amount.
            if (!SalesMode)
            {
                objDetail.SalesQty = -objDetail.SalesQty;
                if (elecBar)
                {
                    objDetail.OrgSalesAmt = -objDetail.OrgSalesAmt;
                }
            }
            // Free lines skipped the quantity steps above; a positive ttlQty sets their quantity,
            // otherwise it stays as already set on the line.
            if (objDetail.FreeGoods)
            {
                if (ttlQty > decimal.Zero)
                {
                    objDetail.SalesQty = ttlQty.GetValueOrDefault();
                }
            }
            //电子秤条码输入时0件商品不允许销售
            if (objDetail.SalesQty == 0)
            {
                // A zero quantity returns quietly with focus restored and no message.
                this.txtKeyWord.Focus();
                return;
            }
            //非赠品的情况下输入后的数量被四舍五入之后为0不允许添加购物车
            if (!objDetail.FreeGoods && string.IsNullOrEmpty(obj.returnCancel) && decimal.Round(objDetail.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == decimal.Zero)
            {
                string msg = string.Format("当前商品名:{0}条码:{1}数量不允许为零\r\n请检查参数设置中数量小数位数", objDetail.ItemName, objDetail.ItemCode);

                TLog.Log.SaveLogByBusiness(msg);
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(msg);
                return;
            }
            if (this.ShopSalesDetailList != null)
            {
                // The new line number is the cart size plus one, so a cart of 3 lines gives 4; the
                // descending sort below uses it to put the newest line first.
                objDetail.LineNo = this.ShopSalesDetailList.Count + 1;
            }else
            {
                objDetail.LineNo = 1;
            }
            string[] arrReturnValue = null;
            //录入监管码
            if (obj.FlagType == DrasaRia.Common.MeasureFlagType.件件录入)
            {
                using (FrmSuperviseCode frm = new FrmSuperviseCode())
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowInTaskbar = false;
                    frm.ShowDialog();
                    if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        arrReturnValue = frm.arrReturnValue;
                        string superviseCode = frm.ReturnValue;
                        if (!string.IsNullOrEmpty(superviseCode))
                        {
                            objDetail.Define5 = string.Format("监管码:{0}", superviseCode);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // The list is created here, after every early return, so a cancelled add never leaves
            // a new empty list behind.
            if (ShopSalesDetailList == null)
            {
                ShopSalesDetailList = new List<SalesDetailMaster>();
            }
            // Quantity is rounded by formatting it with "N" and the decimal count and parsing it
            // back; for example, 1.23456 with three decimals becomes 1.235.
            objDetail.SalesQty = TData.DataParse.GetDecimal(objDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            // The salesperson name starts as the literal prompt text "选择>".
            objDetail.SalespersonName = "选择>";
            // When several codes are scanned, each one becomes its own line. The extra lines are
            // deep clones with a new id and the LineNo after the one before.
            if (arrReturnValue != null && arrReturnValue.Length > 1)
            {
                for (int i = 0; i < arrReturnValue.Length; i++)
                {
                    if (i > 0)
                    {
                        var detail = DrasaRia.Common.CommonClone.ObjClone<DrasaRia.ItemManage.Entity.SalesDetailMaster>.DeepClone(objDetail);
                        detail.Define5 = arrReturnValue[i];
                        detail.id = DrasaRia.Common.Utils.GuidToStringID();
                        detail.LineNo = objDetail.LineNo + i;
                        ShopSalesDetailList.Add(detail);
                    }
                    else
                    {
                        // The first code replaces the labelled Define5 set from the dialog with
                        // the raw code, and the original object becomes the first stored line.
                        objDetail.Define5 = arrReturnValue[i];
                        ShopSalesDetailList.Add(objDetail);
                    }
                }
            }
            else
            {
                ShopSalesDetailList.Add(objDetail);
            }
            // Sorting by LineNo descending puts the newest line at index 0, which becomes the
            // selected line. With several supervise codes that is the last clone, while
            // AddSecondary still receives the first line object.
            ShopSalesDetailList = ShopSalesDetailList.OrderByDescending(p => p.LineNo).ToList();
            if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0) selectSalesDetail = ShopSalesDetailList[0];
            AddSecondary(objDetail, ShopSalesDetailList, "pos");
            RefreshShopCart();

            // Label printing runs only after the line is in the cart, so a printer problem never
            // undoes the add.
            if (SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1")
            {//鲜品秤实时取重后打印预包装标签
                if (objDetail.FlagType == MeasureFlagType.称重
                    && objDetail.SalesQty > decimal.Zero)
                {
                    // With tag printing switched off, the label is skipped and only an error is
                    // logged.
                    if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                    {
                        TLog.Log.SaveLogByError("请在参数设置中开放打印标签功能!");
                    }
                    else
                    using (PrintDocument pd = new PrintDocument())
                    {
                        bool printerReady = true;
                        // Only driver printing (PrintZhiLing "0") picks and checks a printer.
                        // PreLabel is used unless it is empty or "无", then TagPrinter, then the
                        // system default printer; other print modes skip the status check.
                        if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")
                        {
                            string labelPrint = (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) || SysConfig.GetInstance().SysINIData.PreLabel == "无") ? SysConfig.GetInstance().SysINIData.TagPrinter : SysConfig.GetInstance().SysINIData.PreLabel;
                            pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(labelPrint) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : labelPrint;
                            if (!DrasaRia.Device.Printer.Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                            {
                                DrasaRia.TLog.Log.SaveLogByError("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                                // A printer that is not ready skips the label. The line stays
                                // in the cart, and the promotion refresh and the add log below
                                // still run.
                                printerReady = false;
                            }
                        }
                        // DoPrintWeight receives the master record itself and writes print values
                        // into it.
                        if (printerReady)
                            this.DoPrintWeight(obj, objDetail);
                    }
                }
            }
            // The operation type passed to the promotion refresh is the weighed-item type unless
            // zengsong starts with 0.
            BtnOperateType btnOpearteType = BtnOperateType.取重商品;
            if (zengsong.Length > 0 && zengsong[0] == 0)
            {
                btnOpearteType = BtnOperateType.扫描条码;
            }
            // Promotions are recalculated for the whole cart and the selected customer, with the
            // time-limited flag taken from the new line's date range type.
            CommonSales.RefreshAllSalesByProm(SelectedCustomer, objDetail.DateRangeType == LimitDateRangeType.限时折扣 ? true : false, btnOpearteType, true);
            TLog.Log.SaveLogByBusiness(string.Format("用户{0}添加商品{1}条码{2}数量{3}价格{4}到购物车.", this.StaffCode, objDetail.ItemName, objDetail.ItemCode,
                objDetail.SalesQty,objDetail.ShopSalesPrice));
            // A successful add ends with focus back on the keyword box, as do several of the early
            // returns above.
            txtKeyWord.Focus();
        }


        /// <summary>
        /// 取重商品打印
        /// </summary>
        /// <param name="itemMaster"></param>
        /// <param name="objDetail"></param>
        private void DoPrintWeight(ItemMaster itemMaster, SalesDetailMaster objDetail)
        {
            // Any exception in label preparation or printing is swallowed, so the cart line added
            // by the caller stays in place.
            try
            {
                if (itemMaster != null && objDetail != null)
                {
                    DrasaRia.ItemManage.Entity.ItemMaster item = itemMaster;
                    // The scale precision setting maps to a decimal count, from 10→1 up to
                    // 100000→5; any other value leaves baseValue at 10. This count is used to
                    // parse the weights and is passed to every print path.
                    int placeValue = SysConfig.LinkElecZLPlace;
                    int baseValue = 10;
                    if (placeValue == 10)
                    {
                        baseValue = 1;
                    }
                    else if (placeValue == 100)
                    {
                        baseValue = 2;
                    }
                    else if (placeValue == 1000)
                    {
                        baseValue = 3;
                    }
                    else if (placeValue == 10000)
                    {
                        baseValue = 4;
                    }
                    else if (placeValue == 100000)
                    {
                        baseValue = 5;
                    }
                    decimal amt = objDetail.ShopSalesAmt;
                    // The weight is parsed from the SalesQty text, passed through ToDBC, at
                    // baseValue decimals. A weight of zero or less, such as a negated quantity,
                    // shows a message and prints nothing.
                    decimal qty = TData.DataParse.GetDecimal(TData.DataParse.ToDBC(objDetail.SalesQty.ToString()), baseValue);
                    if (qty <= 0)
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                        return;
                    }
                    // With deduction setting "1" the gross weight is subtracted, so 1.20 weighed
                    // with 0.05 gross prints 1.15; a result of zero or less is refused.
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("1"))
                    {
                        // Net weight is the quantity minus the item's gross weight; no gross
                        // weight is taken as zero.
                        decimal? netWeight = qty - (item.grossWeight ?? 0m); //扣重之后的重量
                        if (netWeight <= 0)
                        {
                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                            return;
                        }
                        qty = TData.DataParse.GetDecimal(TData.DataParse.ToDBC(netWeight.ToString()), baseValue);
                    }
                    // The label amount is weight times the line's sales price, rounded by the
                    // label rounding rule and then to two decimals. For example, 1.15 at 20.00
                    // gives 23.00 before label rounding.
                    decimal itemAmt = qty * objDetail.SalesPrice;
                    string roundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                    DrasaRia.Common.SRoundType singleRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                    amt = Math.Round(SysManage.BLL.ParamBLL.GetInstance().GetLabelRoundValue(itemAmt, roundType, singleRoundType), 2);

                    // item refers to the same object as itemMaster, so these writes change the
                    // caller's master record. OrgPrice1 and Price carry the weight and amount to
                    // the printing code.
                    item.RetailPrice = DrasaRia.Common.ConvertData.GetDecimal(objDetail.SalesPrice).GetValueOrDefault();
                    item.OrgPrice1 = qty; //只为传重量到打印处理
                    item.Price = amt;  //只为传金额到打印处理
                    // A .grf template constructs FrmCommonPrint with the single item and the
                    // decimal count, then disposes it. Other templates follow PrintZhiLing: "1"
                    // uses doWeightPrintCmd, "2" uses doYKPrintItemLabel, and anything else uses
                    // doWeightPrint.
                    if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
                    {
                        List<ItemMaster> lstr = new List<ItemMaster>();
                        lstr.Add(item);
                        using (FrmCommonPrint pf = new FrmCommonPrint(lstr, new int[] { baseValue }))
                        {
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "1")
                            DrasaRia.SysManageUI.CommonPrintItem.doWeightPrintCmd(new List<ItemMaster>() { item }, CommonPrintItem.OperationType.取重打印鲜品秤, new int[] { baseValue });//指令标签机打印
                        else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "2")
                            DrasaRia.SysManageUI.CommonPrintItem.doYKPrintItemLabel(new List<ItemMaster>() { item }, CommonPrintItem.OperationType.取重打印鲜品秤, new int[] { baseValue });//益康条码标签机打印
                        else
                            DrasaRia.SysManageUI.CommonPrintItem.doWeightPrint(new List<ItemMaster>() { item }, CommonPrintItem.OperationType.取重打印鲜品秤, new int[] { baseValue });
                    }

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 取重
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="objDetail"></param>
        /// <param name="changeQty"></param>
        /// <param name="totalWeight"></param>
        /// <returns></returns>
        private bool RunWeightTaking(DrasaRia.ItemManage.Entity.ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal totalWeight)
        {
            // Without hardware settings, a message is shown and false is returned, so the scan
            // stops.
            HardwareSettingMaster hardwareConfig = SysConfig.GetInstance().G_hardwareConfig;
            if (hardwareConfig != null)
            {
                // The weighing window is used when configured or when no scale is linked.
                // Otherwise CommonFormSet.ReturnWeight fills the line from the scale using the
                // cart and the totals, and true is returned after it.
                if (hardwareConfig.OpenWin == ElecOpenWin.开启新窗口 || !hardwareConfig.LinkElecScale)//打开新窗口方式
                {
                    if (!OpenWinWeight(obj, objDetail, changeQty, totalWeight))
                    {
                        return false;
                    }
                }
                else
                {
                    CommonFormSet.ReturnWeight(objDetail, this.ShopSalesDetailList, changeQty, totalWeight);
                }
                return true;
            }
            else
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("取重商品，硬件没有初始化，请先设置！");
            }
            return false;
        }
        private bool OpenWinWeight(DrasaRia.ItemManage.Entity.ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal currentSumWeight)
        {
            // The weighing window gets the line, its price, the cart, the change flag, the running
            // total weight and the master record; only an OK result writes the weight back.
            FrmTakeWeight frm = new FrmTakeWeight(objDetail.SalesPrice, objDetail, ShopSalesDetailList, changeQty, currentSumWeight, obj);

            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // A second customer display, when present, shows the weight with three decimals.
                if (SysConfig.GetInstance().G_frmSecondScreen != null)
                {
                    SysConfig.GetInstance().G_frmSecondScreen.SetWeight(frm.SalesQty.ToString("N3"));
                }
                objDetail.SalesQty = frm.SalesQty;
                TLog.Log.SaveLogByBusiness(string.Format("商品取重:{0}-{1},价格:{2},重量:{3}", obj.ItemCode, obj.ItemName, objDetail.SalesPrice.ToString("N2"), objDetail.SalesQty));
                return true;
            }
            else
            {
                // Any other dialog result returns false and leaves SalesQty unchanged.
                return false;
            }
        }
        private void AddRightItemMenu()
        {
            // Builds a 5 by 4 grid of product tiles, with each column taking 20% and each row 25%
            // of the panel.
            int ColumnCount = 5;//列数
            int RowCount = 4;//行数
            // Each call replaces the itemPanel field with a new panel.
            itemPanel = new System.Windows.Forms.TableLayoutPanel();
            itemPanel.ColumnCount = ColumnCount;
            for (int i = 1; i <= ColumnCount; i++)
            {
                float percent = 100f / ColumnCount;
                itemPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, percent));
            }
            // With Dock set to Fill, the docked layout decides the final bounds once the panel has
            // a parent, so the location and size below are only initial values.
            itemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            itemPanel.Location = new System.Drawing.Point(4, 106);
            itemPanel.Name = "tableTablePane2";
            itemPanel.RowCount = RowCount;
            for (int i = 1; i <= RowCount; i++)
            {
                float percent = 100f / RowCount;
                itemPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, percent));
            }
            itemPanel.Size = new System.Drawing.Size(600, 662);
            itemPanel.TabIndex = 1;
            int itemFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
            // The page size equals the tile count, 20, so one page of items fills exactly the
            // tiles created below.
            nRightItemPageSize = ColumnCount * RowCount;
            for (int i = 0; i < nRightItemPageSize; i++)
            {
                // Each tile gets the configured font size and item code and image display options,
                // and the configured tile spacing becomes its margin.
                UCItem item = new UCItem(itemFontSize, G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                item.BackColor = System.Drawing.Color.White;
                item.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                item.Dock = System.Windows.Forms.DockStyle.Fill;
                itemPanel.Controls.Add(item);
            }
        }
        #endregion
    }
}

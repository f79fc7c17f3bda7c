/*
 * Builds one cart line from a scanned or selected item and adds it to the main form's sales list,
 * running pricing, quantity, promotion, printing and voice steps in a fixed order. ScanSKUByBase
 * copies the item's fields into a new SalesDetailMaster and sets its prices by sales status and by
 * whether the input came from a barcode-scale label (elecBar with ttlAmt/ttlQty). It then settles
 * the quantity from the scale barcode, a weighing or entry dialog, the passed ttlQty or a default
 * of one, and makes it negative outside sales mode. In normal status, single-item gift, item
 * discount and member price promotions run before the line is added, and the whole cart is
 * recalculated afterwards. It reads shared state from SysConfig, SalesMode, SalesStatus,
 * SelectedCustomer and ucSalesRowList1, and many cancellations or invalid quantities end it before
 * the scanned line itself is added.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        #region 单扫描流程
        /// <summary>
        /// 扫描商品并加入到商品列表控件中
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="zs">是否赠送 1.则赠送 0-不是赠送 两个数据不能为空</param>
        private void ScanSKUByBase(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty, params int[] zengsong)
        {
            //销售模式下限价商品不允许正价销售
            if (SalesMode && !CommonSales.SalesPriceIsLowCostPrice(obj.RetailPrice, obj.PurchasePrice))
            {
                // The scan is dropped with no message and nothing is added to the cart.
                return;
            }

            CheckSalesLastRow(); //这里判断是否连续两次扫描,如果是就滚到最后一条
            SalesDetailMaster objDetail = new SalesDetailMaster();
            // Only the first element of zengsong is read: 1 marks the line as a gift, while 0 or
            // an empty array leaves IsFree unset; a 0 is read again near the end to pick the
            // promotion refresh mode.
            if (zengsong.Length != 0)
            {
                if (zengsong[0] == 1)
                {
                    objDetail.IsFree = "1";//赠送商品
                }
            }
            objDetail.IsStock = obj.IsStock;
            objDetail.ItemCode = obj.ItemCode;
            objDetail.barCode = obj.BarCode;
            objDetail.ItemName = obj.ItemName;

            //服装进销存显示规则:货号+颜色+尺码
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.CLOTHING)
            {
                // OrgItemName below copies whichever name was chosen here, so for clothing it
                // keeps the combined name.
                objDetail.ItemName = obj.ItemNameColorSize;
            }

            objDetail.ItemId = obj.Id; //尺码对应的子表ID;
            objDetail.OrgItemName = objDetail.ItemName;
            objDetail.PrimalRetailPrice = obj.RetailPrice; //零售价
            objDetail.PriceIsZero = obj.PriceIsZero;
            objDetail.lowestPrice = obj.lowestPrice;//扫码商品最低允许售价

            objDetail.externCode = obj.externCode; //在线平台标识

            //单体拉扎斯平台标识
            objDetail.mapCode = obj.mapCode;
            //单体拉扎斯平台标识--库存计量换算比
            objDetail.stkmapCode = obj.stkmapCode;
            // A missing mapCodeQty becomes 0, and the following check also forces 0 when
            // stkmapCode is empty or "0".
            objDetail.mapCodeQty = obj.mapCodeQty.GetValueOrDefault();
            if (string.IsNullOrEmpty(obj.stkmapCode) || obj.stkmapCode.Equals("0"))
            {
                objDetail.mapCodeQty = 0;
                // The caller's ItemMaster is changed too, so the mapCodeQty checks further down
                // see the zeroed value.
                obj.mapCodeQty = 0;
            }

            objDetail.minPgItemId = obj.Id;//最小计量ID
            objDetail.minPgItemCode = obj.ItemCode;//最小计量编码
            objDetail.minPgItemName = obj.ItemName;//最小计量名称

            objDetail.lstCommeal = obj.lstCommeal;
            // Every price copy (retail, original, sales, shop) starts from this one value, and
            // later steps override them in turn.
            decimal price = CommonSales.GetPriceCustom(obj);
            objDetail.RetailPrice = price;
            objDetail.OrgRetailPrice = objDetail.RetailPrice;
            objDetail.SalesPrice = objDetail.RetailPrice;
            objDetail.ShopSalesPrice = objDetail.RetailPrice;
            objDetail.CostPrice = obj.PurchasePrice; //成本价
            objDetail.PurchasePrice = obj.PurchasePrice; //标准采购价格
            // A zero member price falls back to the retail price; for example VipPrice1 = 0 with
            // retail 12.50 gives VIPPrice 12.50, while VipPrice1 = 11.00 keeps 11.00.
            objDetail.VIPPrice = obj.VipPrice1 == 0 ? objDetail.RetailPrice : obj.VipPrice1;
            objDetail.VIPPrice2 = obj.VipPrice2 == 0 ? objDetail.RetailPrice : obj.VipPrice2;
            objDetail.VIPPrice3 = obj.VipPrice3 == 0 ? objDetail.RetailPrice : obj.VipPrice3;
            objDetail.VIPPrice4 = obj.VipPrice4 == 0 ? objDetail.RetailPrice : obj.VipPrice4;
            objDetail.VIPPrice5 = obj.VipPrice5 == 0 ? objDetail.RetailPrice : obj.VipPrice5;
            // A missing gross weight counts as 0, and the value is rounded to the configured
            // quantity decimals; with QtyNumber 3, 1.23456 becomes 1.235.
            objDetail.grossWeight = Math.Round(obj.grossWeight ?? 0, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);//计重商品毛重;
            objDetail.LinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW;
            // Any setting other than exactly "0" turns the flag on.
            objDetail.IsLinkElecIsRGW = (SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("0")) ? false : true;
            // In vip status the first wholesale price replaces retail as the base for every price
            // copy, falling back to retail when it is 0; the other four wholesale tiers use the
            // same zero fallback.
            if (SalesStatus == SalesStatusEnum.vipStatus)
            {
                //会员编辑折扣 --批发价
                objDetail.RetailPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                objDetail.PrimalRetailPrice = objDetail.RetailPrice;
                objDetail.OrgRetailPrice = objDetail.RetailPrice;
                objDetail.SalesPrice = objDetail.RetailPrice;
                objDetail.WholePrice1 = objDetail.RetailPrice;
                objDetail.ShopSalesPrice = objDetail.RetailPrice;
                objDetail.WholePrice2 = obj.WholePrice2.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice2.GetValueOrDefault();
                objDetail.WholePrice3 = obj.WholePrice3.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice3.GetValueOrDefault();
                objDetail.WholePrice4 = obj.WholePrice4.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice4.GetValueOrDefault();
                objDetail.WholePrice5 = obj.WholePrice5.GetValueOrDefault() == 0 ? obj.RetailPrice : obj.WholePrice5.GetValueOrDefault();
            }
            // This assignment runs for every status, so WholePrice1 ends as the item's own value
            // even when the vip branch stored a fallback, and SingleDiscByName is its text form.
            objDetail.WholePrice1 = obj.WholePrice1;
            objDetail.SingleDiscByName = obj.WholePrice1 + "";
            // Each line gets its own string ID; lines cloned later for extra real-name codes get a
            // fresh one.
            objDetail.id = Utils.GuidToStringID(); //GUID
            objDetail.StoreId = StoreId;//门店标识
            objDetail.ItemType = obj.ItemType;//商品类型
            objDetail.MultiPackage = obj.IsMultiPackage; //是否多包装商品
            objDetail.BatchCtl = obj.isBatchCtl; //是否批次商品
            objDetail.MeasureFlag = obj.MeasureFlag;
            objDetail.BrandId = obj.BrandId; //品牌编码
            objDetail.CategoryId = obj.CategoryId; //门店小类(一级类别用品牌)
            objDetail.CategoryCode = obj.CateCode; //门店小类(一级类别用品牌)
            objDetail.PicPath = obj.ImageName; //商品图片
            objDetail.UnPrice = obj.UnPrice; //是否定价
            objDetail.UnQuantity = obj.UnQuantity; //是否定重
            objDetail.IsLabelPrint = obj.IsLabelPrint;
            objDetail.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice; //是否参与打折
            objDetail.PYCode = obj.PYCode; //商品拼音码
            objDetail.StrBatchCode = ""; //批次编码
            objDetail.cateCode = obj.CateCode; //门店小类
            objDetail.DeductType = obj.DeductType; //积分抵扣类型
            objDetail.DeductValue = obj.DeductValue; //积分抵扣金额
            objDetail.IsPoint = obj.IsPoint; //是否计算积分
            objDetail.PointValue = obj.PointValue; //积分比率
            objDetail.IsSys = obj.IsSys; //是否系统商品
            objDetail.CategoryName = obj.CateName; //类别名称
            objDetail.BrandName = obj.BrandName; //品牌名称
            objDetail.VendorId = obj.VendorId; //供应商标识
            objDetail.VendorName = obj.VendorName; //供应商名称
            objDetail.Specificateion = obj.Specification; //规格、款式
            objDetail.Define1 = obj.Color; //颜色
            objDetail.Define2 = obj.Size; //尺码
            objDetail.SelfNum = obj.SelfNum; //商品自编号
            objDetail.SourceGoodsId = obj.SourceGoodsId; //原产地
            objDetail.IsInventory = obj.IsInventory; //商品可售卖库存状态
            objDetail.ItemRemark = obj.Remark; //商品备注
            objDetail.SoldoutNum = obj.SoldoutNum;//可销售剩余量
            // Counter fields are copied only when the item carries a counter ID; otherwise they
            // keep their defaults.
            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                objDetail.shoppeId = obj.shoppeId;
                objDetail.shoppeNo = obj.shoppeNo;
                objDetail.shoppeName = obj.shoppeName;
                objDetail.lyRate = obj.lyRate;
                objDetail.OrglyRate = obj.lyRate;
            }

            // The five values are joined with commas in fixed order; a null value leaves an empty
            // slot between commas.
            objDetail.PrintRemark1 = string.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode);
            objDetail.ProductionDate = obj.ProductionDate;
            objDetail.PlaceOrigin = obj.PlaceOrigin;
            objDetail.ValidityDays = obj.ValidityDays;
            objDetail.Component = obj.component;
            objDetail.Grade = obj.grade;
            objDetail.PlusMaterial = obj.plusMaterial;
            // The rounding rules are copied onto each line so later amount calculations on the
            // line use the configuration in force at scan time.
            objDetail.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            objDetail.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            objDetail.LabelRoundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
            objDetail.spuCode = obj.SpuCode;
            objDetail.isSaleDicount = obj.IsDiscount; //true不允许正价销售,false允许正价销售;
            objDetail.PrintKitSeting = obj.printKitSeting;
            objDetail.PrintLabSeting = obj.printLabSeting;
            objDetail.strIsDiscount = obj.IsDiscount; //2的时候不参与促销活动
            objDetail.costTaxPercent = obj.inputTaxPercent;
            objDetail.untaxPurchasePrice = obj.untaxPurchasePrice;
            objDetail.salesTaxPercent = obj.salesTaxPercent;//商品销售扣率;

            // For a barcode-scale label, ttlAmt and ttlQty from the label are handed to
            // CalcScanSKUByElecBar with the current customer, and the line's quantity is checked
            // right after that call.
            if (elecBar)
            {
                objDetail.ElecBar = true;
                CommonSales.CalcScanSKUByElecBar(obj, objDetail, ttlAmt, ttlQty, SelectedCustomer);
                // A zero or negative quantity after the label calculation stops the scan with a
                // message, before anything is added.
                if (objDetail.SalesQty <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("条码秤商品计算重量不能小于零,\r\n请前往参数设置中预留合理数量小数位!\r\n或者重新打印合理条码秤商品标签!");
                    return;
                }
                // In sales mode a label with a zero price is rejected for weighed items; for other
                // measure types the label total ttlAmt becomes the unit price, for example ttlAmt
                // 15.00 gives SalesPrice 15.00.
                if (SalesMode && objDetail.ElecBar && (objDetail.SalesPrice <= 0 || objDetail.ShopSalesPrice <= 0))
                {
                    if (objDetail.FlagType == MeasureFlagType.WeightFlag)
                    {
                        Log.SaveLogByBusiness(string.Format("条码秤商品{0})零售价格为零,请更新价格后再次尝试", obj.ItemName + "(" + obj.ItemCode));
                        DrasaRiaMessageBox.ShowMsg("商品零售价格为零,请更新价格后再次尝试!");
                        return;
                    }
                    else
                    {
                        objDetail.SalesPrice = ttlAmt.GetValueOrDefault();
                        objDetail.ShopSalesPrice = objDetail.SalesPrice;
                        objDetail.SellingPrice = objDetail.SalesPrice;
                    }
                }
            }
            else
            {
                //非称重商品

                if (objDetail.PriceQtyType == UnPriceQtyType.UnPriceQty || objDetail.PriceQtyType == UnPriceQtyType.UnPriceQtyOnly)
                {
                    // With unpriced entry enabled, every member and wholesale tier is set to the
                    // retail price, so later tier pricing cannot change the price the cashier will
                    // type.
                    if (SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                    {
                        objDetail.IsUseUnPrice = SysConfig.GetInstance().SysINIData.IsUseUnPrice;
                        objDetail.VIPPrice2 = objDetail.VIPPrice3 = objDetail.VIPPrice4 = objDetail.VIPPrice5 = objDetail.VIPPrice = objDetail.RetailPrice;
                        objDetail.WholePrice1 = objDetail.WholePrice2 = objDetail.WholePrice3 = objDetail.WholePrice4 = objDetail.WholePrice5 = objDetail.RetailPrice;
                    }
                }
            }

            // Member wholesale pricing runs for every non-scale scan, and for scale labels only
            // when ElecIsDiscount is on.
            if ((elecBar && SysConfig.ElecIsDiscount) || (!elecBar))
            {
                if (SalesMode && SalesStatus == SalesStatusEnum.vipStatus)
                {
                    if (objDetail.EnjoyVIPPrice && !objDetail.FreeGoods)
                    {
                        // Skipped without a selected customer or when unpriced entry is enabled;
                        // otherwise the customer's wholesale price becomes the sales price and is
                        // mirrored into WholePrice1 and its text.
                        if (SelectedCustomer != null && !SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                        {
                            objDetail.SalesPrice = CommonSales.GetWholePrice(SelectedCustomer, objDetail);
                            objDetail.WholePrice1 = objDetail.SalesPrice; //批发价设置
                            objDetail.SingleDiscByName = objDetail.SalesPrice + "";
                        }
                    }
                }
            }

            objDetail.UnitName = obj.UnitName; //单位
            // The selling, original and shop copies are synced to whatever sales price the member
            // pricing step left.
            objDetail.SellingPrice = objDetail.SalesPrice;
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;
            objDetail.ItemCreatedTime = obj.CreatedTime; //商贸企业零售价变动记账使用
            objDetail.ItemInitStock = obj.InitStock; //申请建立库存
            //传过来的是称重商品 或者商品数量不为零
            if (!elecBar && !objDetail.FreeGoods)
            {
                // A non-empty returnCancel skips the dialogs and takes the absolute value of
                // ttlQty, or 1 when that is 0 or null; for example ttlQty -3 gives 3.
                if (string.IsNullOrEmpty(obj.returnCancel))
                {
                    // Weighed items without a platform mapping, or items with a real stock
                    // conversion code, go down the weighing or conversion path.
                    if ((obj.FlagType == MeasureFlagType.WeightFlag && string.IsNullOrEmpty(obj.mapCode)) || (!string.IsNullOrEmpty(obj.stkmapCode) && !obj.stkmapCode.Equals("0")))
                    {
                        // mapCodeQty is 0 whenever stkmapCode was empty or "0" (it was forced
                        // above), so such items always reach the weighing flow; a false result
                        // from RunWeightTaking ends the scan.
                        if (objDetail.mapCodeQty == 0)
                        {
                            //单品拉扎斯平台同步回来的茶饮商品(未设置换算比)走计重流程
                            if (!RunWeightTaking(obj, objDetail, false, 0))
                            {
                                txtKeyword.Focus();
                                return;
                            }
                        }
                        else
                        {
                            objDetail.SalesQty = 1;
                            // With a conversion ratio the quantity is fixed at 1 and the
                            // smallest-unit quantity is 1 × ratio; for a ratio of 500 that gives
                            // 500.
                            objDetail.minPgQty = objDetail.SalesQty * obj.mapCodeQty.GetValueOrDefault();//最小计量数量
                        }
                    }
                    else
                    {
                        // Items with unfixed price, quantity or both open the entry dialog at the
                        // current sales price; cancelling returns focus to the keyword box and
                        // adds nothing.
                        if (obj.PriceQtyType == UnPriceQtyType.UnPriceQty || obj.PriceQtyType == UnPriceQtyType.UnQtyPrice || obj.PriceQtyType == UnPriceQtyType.UnPriceQtyOnly)
                        {
                            string title = string.Format("商品:{0} 销售价格:{1}/{2} ", obj.ItemName, objDetail.SalesPrice.ToString("N2"), obj.UnitName);
                            using (FrmUnPriceQuantity frm = new FrmUnPriceQuantity(objDetail.SalesPrice, title, objDetail, obj))
                            {
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    // The entered quantity is rounded to the configured decimals
                                    // before the zero check; with QtyNumber 2, an entry of 0.004
                                    // rounds to 0.00 and is refused.
                                    if (Math.Round(frm.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0)
                                    {
                                        DrasaRiaMessageBox.ShowMsg("数量不允许为零,请检查参数设置中数量小数位数!");
                                        return;
                                    }
                                    objDetail.SalesQty = frm.SalesQty;
                                    Log.SaveLogByBusiness(string.Format("不定价|不定量商品:{0}-{1},金额:{3},重量:{2}", obj.ItemCode, obj.ItemName, objDetail.SalesQty, objDetail.SalesPrice.ToString("N2")));
                                }
                                else
                                {
                                    txtKeyword.Focus();
                                    return;//取消输入则返回
                                }
                            }
                        }
                        else if (obj.FlagType == MeasureFlagType.ActualWeightUnFlag
                                && obj.grossWeight.GetValueOrDefault() != 0)
                        {
                            using (FrmTransWeight frm = new FrmTransWeight(objDetail, ucSalesRowList1.SalesItemList, false, 0, obj))
                            {
                                frm.WindowState = FormWindowState.Normal;
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                                if (frm.DialogResult != DialogResult.OK || frm.SalesQty <= 0)
                                {
                                    return;
                                }
                                objDetail.SalesQty = Math.Abs(frm.SalesQty);
                            }
                        }
                        else
                        {
                            // All remaining items default to a quantity of one.
                            objDetail.SalesQty = 1;
                        }
                    }
                }
                else
                {
                    decimal qty = System.Math.Abs(ttlQty.GetValueOrDefault());
                    if (qty > 0)
                    {
                        objDetail.SalesQty = qty;
                    }
                    else
                    {
                        objDetail.SalesQty = 1;
                    }
                }
            }

            // Outside sales mode the line is a return: the quantity is made negative whatever its
            // sign, so 2 and -2 both become -2, and scale labels also negate their original
            // amount.
            if (!SalesMode)
            {
                objDetail.SalesQty = -System.Math.Abs(objDetail.SalesQty);
                if (elecBar)
                {
                    objDetail.OrgSalesAmt = -System.Math.Abs(objDetail.OrgSalesAmt);
                }
            }

            // Gift lines skip the quantity block above, so a positive ttlQty is taken as given
            // here; this runs after the return sign change.
            if (objDetail.FreeGoods)
            {
                if (ttlQty > 0)
                {
                    objDetail.SalesQty = ttlQty.GetValueOrDefault();
                }
            }

            // A zero quantity at this point ends the scan silently, with the keyword box focused
            // again.
            if (objDetail.SalesQty == 0)
            {
                txtKeyword.Focus();
                return;
            }

            // A quantity that rounds to zero at the configured decimals is logged and shown, for
            // example 0.003 with QtyNumber 2, except for gift lines and returnCancel scans.
            if (!objDetail.FreeGoods && string.IsNullOrEmpty(obj.returnCancel) && Math.Round(objDetail.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0)
            {
                var s = string.Format("当前商品名:{0}条码:{1}数量不允许为零\r\n请检查参数设置中数量小数位数", objDetail.ItemName, objDetail.ItemCode);
                Log.SaveLogByBusiness(s);
                DrasaRiaMessageBox.ShowMsg(s);
                return;
            }


            //称重商品输入数量
            if (SysConfig.GetInstance().SysINIData.CountItemFrame == "1"
                && objDetail.FlagType == MeasureFlagType.ActualWeightUnFlag
                && obj.strTouch != "1")
            {
                //是否预打印标签
                if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                {
                    // A disabled label print option is only logged; the dialog still opens.
                    Log.SaveLogByError("请在参数设置中开放打印标签功能!");
                }

                using (FrmWeightSetCount frm = new FrmWeightSetCount(obj, OtherType.YunCloud))
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.NumkeyType = 1; //与称重商品选择界面保持一致;

                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        objDetail.RetailPrice = frm.ReturnRetailPrice;
                        objDetail.SalesPrice = objDetail.RetailPrice;
                        objDetail.ShopPrice = objDetail.RetailPrice;
                        objDetail.SellingPrice = objDetail.RetailPrice;
                        objDetail.ShopSalesPrice = objDetail.RetailPrice;
                        obj.printNum = frm.PrintNum.ToString();
                        if (SalesMode)
                        {
                            objDetail.SalesQty = frm.ReturnQty;
                        }
                        else
                        {
                            // Return mode stores the dialog quantity as a negative value
                            // regardless of its sign.
                            objDetail.SalesQty = -Math.Abs(frm.ReturnQty);
                        }
                        // When fresh items join prepackaging, the label is printed right away,
                        // before the line is added to the cart.
                        if (SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1")
                        {
                            //生产称重商品立即打印标签
                            DoPrintWeight(obj, objDetail);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // Stock is looked up onto the line only when stock display is switched on.
            if (SysConfig.GetInstance().SysINIData.IsShowStock)
            {
                //检测商品库存
                CommonSales.GetStockByItem(objDetail);
            }

            // Promotions are applied only in normal sales status; vip status relies on the
            // wholesale pricing set earlier.
            if (SalesStatus == SalesStatusEnum.normalStatus)
            {
                List<SalesDetailMaster> ResultSales = null;
                bool giftLinesAdded = false;

                #region 单品满赠
                // Single-item gift promotions are checked only for priced, non-gift lines and only
                // when promotion headers are loaded; any gift lines come back in ResultSales.
                if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0
                    && objDetail.RetailPrice > 0 && !objDetail.FreeGoods)
                {
                    //单品满赠
                    CommonSales.RefreshSingleSkuProm(SelectedCustomer, ucSalesRowList1.SalesItemList, null, ref ResultSales, objDetail, true);
                    // Once gift lines are produced, the member price refresh further down is
                    // skipped for this scan.
                    if (ResultSales != null && ResultSales.Count > 0)
                    {
                        // giftLinesAdded records that gift lines were produced. Member price refresh below
                        // is then skipped for this scan.
                        giftLinesAdded = true;
                        // With merged sales, gift lines are grouped by item code and sales price;
                        // an existing cart row with the same pair takes the summed quantity, for
                        // example two gift lines of qty 1 add 2 to that row.
                        if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.Merge)
                        {
                            ResultSales.Select(p => new { p.ItemCode, p.SalesPrice }).ToList().Distinct().ToList().ForEach(item =>
                            {
                                List<SalesDetailMaster> slist = ResultSales.FindAll(sale => sale.ItemCode == item.ItemCode && sale.SalesPrice == item.SalesPrice);

                                var qty = slist.Sum(sale => sale.SalesQty);
                                SalesDetailMaster slistdm = ucSalesRowList1.SalesItemList.Find(p => p.ItemCode == item.ItemCode && p.SalesPrice == item.SalesPrice);
                                if (slistdm != null)
                                {
                                    slistdm.SalesQty += qty;
                                    if (slistdm.SalesPromList != null && slistdm.SalesPromList.Count > 0)
                                    {
                                        // The first promotion entry's sales and item quantities
                                        // are kept equal to the row's new quantity.
                                        slistdm.SalesPromList[0].salesQty = slistdm.SalesPromList[0].itemQty = slistdm.SalesQty;
                                    }
                                }
                                else
                                {
                                    // The first line of the group is deep-cloned, so the new row
                                    // does not share objects with ResultSales.
                                    SalesDetailMaster newsdm = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(slist[0]);
                                    // LineNo is taken as list count + 1 before adding, giving
                                    // 1-based numbers in order of insertion.
                                    newsdm.LineNo = ucSalesRowList1.SalesItemList.Count + 1;
                                    newsdm.SalesQty = qty;
                                    if (newsdm.SalesPromList != null && newsdm.SalesPromList.Count > 0)
                                    {
                                        newsdm.SalesPromList[0].salesQty = newsdm.SalesPromList[0].itemQty = newsdm.SalesQty;
                                    }

                                    AddNewUCSalesRow(newsdm, true);
                                }
                            });
                        }
                        else
                        {
                            // Without merging, each gift line is appended as its own row, numbered
                            // from the current list count.
                            ResultSales.ForEach(p =>
                            {
                                p.LineNo = ucSalesRowList1.SalesItemList.Count + 1;
                                AddUCSalesRow(p, true);
                            });
                        }
                    }
                }
                #endregion

                #region 商品折扣活动
                // Item discount promotions apply in sales mode only, to priced, discount-eligible,
                // non-gift lines not flagged IsDiscount, using the customer's verified single-item
                // promotions.
                if (SalesMode && SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0
                    && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods && !objDetail.IsDiscount)
                {
                    //单品折扣
                    CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, ucSalesRowList1.SalesItemList, CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.sProm), objDetail);
                }
                #endregion

                #region 会员正常折扣
                // SalesMode sits inside the filter, so outside sales mode this list is always
                // empty.
                List<SalesDetailMaster> lst = ucSalesRowList1.SalesItemList.FindAll(p => SalesMode && !p.IsDiscount && p.AllowChangeQtyAmt && p.PromType != PromTypeEnum.norProm);

                // The member price refresh covers the cart rows gathered above plus this line, and
                // is skipped when gift lines were just added.
                if (SalesMode && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods && !objDetail.IsDiscount && objDetail.AllowChangeQtyAmt && objDetail.PromType != PromTypeEnum.norProm && !giftLinesAdded)
                {
                    //刷新会员价
                    CommonSales.RefreshCustPrice(lst, SelectedCustomer, objDetail);
                }
                #endregion
            }

            // Promotions may have changed the sales price, so the selling, original and shop
            // copies are synced once more.
            objDetail.SellingPrice = objDetail.SalesPrice;
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;
            if (ucSalesRowList1.SalesItemList != null)
            {
                // The new line takes the next 1-based number; an absent list starts numbering at
                // 1.
                objDetail.LineNo = ucSalesRowList1.SalesItemList.Count + 1; //设置序号
                Log.SaveLogByBusiness(string.Format("购物车商品:{0}({1}),序号:{2},加入之前购物车商品总行数:{3}", objDetail.ItemName, objDetail.ItemCode, objDetail.LineNo, ucSalesRowList1.SalesItemList.Count));
            }
            else
            {
                objDetail.LineNo = 1;
            }//设置序号

            // Clothing package items get one component line per package member, carrying that
            // member's quantity as both the set quantity and the sales quantity.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.CLOTHING && obj.ItemsType == DrasaRia.Common.ItemsType.Package)
            {
                List<ItemCommealMaster> commealList = ItemCommealBLL.GetInstance().ItemCommeal(obj.Id);
                if (commealList != null && commealList.Count > 0)
                {
                    objDetail.LstPackageSales = new List<SalesDetailMaster>();
                    commealList.ForEach(p =>
                    {
                        objDetail.LstPackageSales.Add(new SalesDetailMaster()
                        {
                            ItemCode = p.ItemCode,
                            ItemName = p.ItemName,
                            OriginalSetQty = p.ItemQty,
                            SalesQty = p.ItemQty,
                            UnitName = p.UnitName
                        });
                    });
                }
            }


            #region 实名码、防伪查询、记录没有编码逻辑
            // Holds the codes returned by the real-name code dialog; with more than one code, one
            // cart row is created per code.
            string[] arrReturnValue = null;
            //弹出扫描基功能界面
            if (obj.FlagType == MeasureFlagType.ActualCountUnFlag)
            {
                //是否实名制码
                using (FrmSuperviseCode superviseCode = new FrmSuperviseCode())
                {
                    // The dialog opens for each count-type item; cancelling recalculates
                    // promotions across the cart and returns without adding this line, while gift
                    // rows added above stay.
                    superviseCode.StartPosition = FormStartPosition.CenterParent;
                    superviseCode.ShowInTaskbar = false;
                    superviseCode.ShowDialog();
                    if (superviseCode.DialogResult == DialogResult.OK)
                    {
                        arrReturnValue = superviseCode.arrReturnValue;
                        var s = superviseCode.ReturnValue;
                        if (!string.IsNullOrEmpty(s))
                        {
                            objDetail.Define5 = s; //实名制码
                        }
                    }
                    else
                    {
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, objDetail.DateRangeType == LimitDateRangeType.NoLimitCust ? true : false, BtnOperateType.Qty);
                        return;
                    }
                }
            }
            #endregion

            // A manual gift line is zero-priced and carries a promotion entry whose discount is
            // the retail price, with a new GUID as campaign ID and "M" plus that GUID as its code.
            if (objDetail.FreeGoods)
            {
                objDetail.SellingPrice = 0;
                objDetail.SalesPrice = 0;
                objDetail.OrgSalesPrice = 0;
                objDetail.ShopSalesPrice = 0;
                objDetail.SellingAmt = 0;
                objDetail.OrgSalesAmt = 0;
                objDetail.Define4 = freeRemark;
                string campaignId = Guid.NewGuid().ToString();
                SalesPromMaster promItem = new SalesPromMaster()
                {
                    campaignCode = "M" + campaignId,//活动编码
                    campaignId = campaignId,//活动编码
                    campaignName = "手动赠送" + freeRemark,//活动名称
                    salesDate = objDetail.SalesDate,//活动日期
                    discountAmt = objDetail.RetailPrice,
                    limitDateRange = 0,
                    limitCustQty = 0,
                    lineNo = objDetail.SalesPromList.Count + 1
                };
                // lineNo was computed from the list's count before this add, so the entry is
                // numbered after any existing ones.
                objDetail.SalesPromList.Add(promItem);
                // For several codes, the first code goes on objDetail and each later code on a
                // deep clone with a new ID and a LineNo read from the current list count; three
                // codes give three rows with the same quantity.
                if (arrReturnValue != null && arrReturnValue.Length > 1)
                {
                    for (int i = 0; i < arrReturnValue.Length; i++)
                    {
                        if (i > 0)
                        {
                            SalesDetailMaster dr = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                            dr.Define5 = arrReturnValue[i];
                            dr.id = Utils.GuidToStringID();
                            dr.LineNo = ucSalesRowList1.SalesItemList.Count + 1;
                            AddUCSalesRow(dr, true, true);
                        }
                        else
                        {
                            objDetail.Define5 = arrReturnValue[i];
                            AddUCSalesRow(objDetail, true, true);
                        }
                    }
                }
                else
                {
                    AddUCSalesRow(objDetail, true, true);
                }
            }
            else
            {
                // Non-gift lines follow the same one-row-per-code rule; a single code or none adds
                // just objDetail.
                if (arrReturnValue != null && arrReturnValue.Length > 1)
                {
                    for (int i = 0; i < arrReturnValue.Length; i++)
                    {
                        if (i > 0)
                        {
                            SalesDetailMaster dr = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                            dr.Define5 = arrReturnValue[i];
                            dr.id = Utils.GuidToStringID();
                            dr.LineNo = ucSalesRowList1.SalesItemList.Count + 1;
                            AddUCSalesRow(dr, true, true);
                        }
                        else
                        {
                            objDetail.Define5 = arrReturnValue[i];
                            AddUCSalesRow(objDetail, true, true);
                        }
                    }
                }
                else
                {
                    AddUCSalesRow(objDetail, true);
                }
            }

            //刷新当前行动态属性
            if (objDetail.DynamicAttrList != null && objDetail.DynamicAttrList.Count > 0)
            {
                objDetail.Define5 = CommonSales.GetDynamicAttr(null, objDetail.DynamicAttrList);

                CurrentUCSalesRow.SetDataSource(objDetail);
            }

            //语音扫描成功提示
            if (SysConfig.GetInstance().SysINITwoData.OpenScanSuccessVoice == "1" && obj.strTouch == "1")
            {
                DrasaRia.Common.Voice.ScancodeSuccessfully();
            }

            // Lines carrying a returnCancel value skip the whole-cart promotion refresh, label
            // printing and receipt string update.
            if (string.IsNullOrEmpty(obj.returnCancel))
            {
                //计算促销信息
                BtnOperateType btnOperateType = BtnOperateType.Qty;
                // No zengsong or a value of 1 keeps the Qty refresh mode; only a first value of 0
                // switches it to Save.
                if (zengsong.Length != 0)
                {
                    if (zengsong[0] == 0)
                    {
                        btnOperateType = BtnOperateType.Save;//保存时会计算促销信息,赠送的时候不需要计算促销;
                    }
                }

                CommonSales.RefreshAllSalesByProm(SelectedCustomer, objDetail.DateRangeType == LimitDateRangeType.NoLimitCust ? true : false, btnOperateType);

                // Weighed items with a positive quantity print a prepackaging label when that
                // option is on; a disabled print option is only logged.
                if (SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1" && objDetail.FlagType == MeasureFlagType.WeightFlag && objDetail.SalesQty > 0)
                {
                    //是否预打印标签
                    if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                    {
                        Log.SaveLogByError("请在参数设置中开放打印标签功能!");
                    }

                    else
                    using (PrintDocument m_PrintDocument = new PrintDocument())
                    {
                        // With PrintZhiLing "0", the label printer is PreLabel unless it is empty
                        // or "无", then TagPrinter, then the system default printer; other
                        // PrintZhiLing values print without this status check.
                        if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")
                        {
                            //标签打印机
                            string labeltagprint = (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) || SysConfig.GetInstance().SysINIData.PreLabel == "无") ? SysConfig.GetInstance().SysINIData.TagPrinter : SysConfig.GetInstance().SysINIData.PreLabel;
                            m_PrintDocument.PrinterSettings.PrinterName = (string.IsNullOrEmpty(labeltagprint) ? m_PrintDocument.DefaultPageSettings.PrinterSettings.PrinterName : labeltagprint);
                            // A failed printer status check ends the method here, so the receipt
                            // string update, voice prompt, add log and keyword focus below are
                            // skipped, although the line is already in the cart.
                            if (!Printer.GetInstance().GetPrintStatus(m_PrintDocument.PrinterSettings.PrinterName))
                            {
                                Log.SaveLogByError("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                                return;
                            }
                        }
                        DoPrintWeight(obj, objDetail);
                    }
                }
                //主界面直接录入商品时添加商品成功之后这里添加小票串接
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(objDetail);
            }

            // With CloseScodeBVoice "0" every scan is announced; otherwise only non-touch scans
            // are, so touch input stays silent.
            if (SysConfig.GetInstance().SysINIData.CloseScodeBVoice == "0")
            {
                CommonVoice.AiVoiceOther(objDetail.ItemName, objDetail.UnitName, objDetail.SalesQty, objDetail.RetailPrice);
            }
            else if (obj.strTouch != "1")
            {
                CommonVoice.AiVoiceOther(objDetail.ItemName, objDetail.UnitName, objDetail.SalesQty, objDetail.RetailPrice);
            }
            // Logged after the line has already been added to the cart, with the shop sales price
            // as its price.
            Log.SaveLogByBusiness(string.Format("用户{0}添加商品{1}条码{2}数量{3}价格{4}到购物车.", StaffCode, objDetail.ItemName, objDetail.ItemCode, objDetail.SalesQty, objDetail.ShopSalesPrice));
            txtKeyword.Focus(); //设置焦点
        }
        #endregion


    }
}

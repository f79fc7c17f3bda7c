/*
 * Turns one looked-up item into a new cart row for the sales screen. It copies the item's fields,
 * then picks the price by sales status, customer and tier fallbacks, and gets the quantity from a
 * barcode-scale amount, a weighing, an input dialog or a default of one. Next it checks stock,
 * applies retail promotions, collects traceability codes, and adds one or more rows to
 * UcSalesRowList.SalesItemList. It then recalculates cart-wide promotions and may print a
 * weighed-goods label. SalesMode (sale or return), SalesStatus (retail or wholesale),
 * SelectedCustomer and the SysConfig singleton steer each step, and any dialog that is cancelled
 * ends the method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.MainMenu;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System.Drawing.Printing;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using System.Linq;
using DrasaRia.TLog;
using DrasaRia.ResultModel;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : DrasaRia.BaseForm
    {

        /// <summary>
        /// 根据输入商品编码添加商品信息
        /// </summary>
        private void ScanSKUByBase(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty, params int[] zengsong)
        {
            // In sales mode, the scan is dropped before anything is built whenever the price check
            // on retail and purchase price returns false.
            if (SalesMode && !CommonSales.SalesPriceIsLowCostPrice(obj.RetailPrice, obj.PurchasePrice))
            {
                return;
            }

            CheckSalesLastRow();
            SalesDetailMaster objDetail = new SalesDetailMaster();
            // zengsong is optional. A first element of 1 marks the row as a gift here. A first
            // element of 0 later selects BtnOperateType.Default for the cart-wide promotion
            // refresh. An empty array does neither.
            if (zengsong.Length > 0 && zengsong[0] == 1)
            {
                //判断此商品是赠送的还是买的
                objDetail.IsFree = "1";
            }

            objDetail.IsStock = obj.IsStock;
            objDetail.ItemCode = obj.ItemCode; //商品ID
            //条码
            objDetail.barCode = obj.BarCode;
            objDetail.ItemName = obj.ItemName; //商品名称
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Clothing)
            {
                objDetail.ItemName = obj.ItemNameColorSize; //服鞋商品名称带颜色尺码
            }
            objDetail.ItemId = obj.Id;
            // OrgItemName copies the name after the clothing substitution, so for clothing it
            // keeps the colour/size form.
            objDetail.OrgItemName = objDetail.ItemName;
            objDetail.PrimalRetailPrice = obj.RetailPrice; //售价
            objDetail.PriceIsZero = obj.PriceIsZero;
            objDetail.lowestPrice = obj.lowestPrice;//最低售价
            objDetail.externCode = obj.externCode;
            objDetail.mapCode = obj.mapCode;
            objDetail.stkmapCode = obj.stkmapCode;
            // A null mapCodeQty becomes 0. The next check also zeroes the source item's own
            // mapCodeQty, and later steps read that value for package pricing and stock rules.
            objDetail.mapCodeQty = obj.mapCodeQty ?? 0;
            //“整包整件出库管理”，  直接按数量出库   
            if (string.IsNullOrEmpty(objDetail.stkmapCode)|| objDetail.stkmapCode.Equals("0")) {
                objDetail.mapCodeQty = 0;
                obj.mapCodeQty = 0;
            }
            objDetail.minPgItemId = obj.Id;  //最小包装商品Id
            objDetail.minPgItemCode = obj.ItemCode; //最小包装商品编码
            objDetail.minPgItemName = obj.ItemName; //最小包装商品名称
            objDetail.lstCommeal = obj.lstCommeal;  //是否组合商品
            // The customised price seeds every price field. Each VIP tier below uses it as the
            // fallback, so a VipPrice1 of 0 with a custom price of 12.5 gives a VIPPrice of 12.5.
            decimal priceCustom = CommonSales.GetPriceCustom(obj);
            objDetail.RetailPrice = priceCustom;
            objDetail.OrgRetailPrice = objDetail.RetailPrice;
            objDetail.SalesPrice = objDetail.RetailPrice;   //销售价格
            objDetail.ShopSalesPrice = objDetail.RetailPrice;
            objDetail.CostPrice = obj.PurchasePrice;
            objDetail.PurchasePrice = obj.PurchasePrice;
            objDetail.VIPPrice = obj.VipPrice1 == 0 ? objDetail.RetailPrice : obj.VipPrice1;
            objDetail.VIPPrice2 = obj.VipPrice2 == 0 ? objDetail.RetailPrice : obj.VipPrice2;
            objDetail.VIPPrice3 = obj.VipPrice3 == 0 ? objDetail.RetailPrice : obj.VipPrice3;
            objDetail.VIPPrice4 = obj.VipPrice4 == 0 ? objDetail.RetailPrice : obj.VipPrice4;
            objDetail.VIPPrice5 = obj.VipPrice5 == 0 ? objDetail.RetailPrice : obj.VipPrice5;
            // A null gross weight counts as 0 and is rounded to the configured quantity decimals.
            // For example, 1.23456 rounded to 3 decimals is 1.235.
            objDetail.grossWeight = decimal.Round(obj.grossWeight ?? 0, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            objDetail.LinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW;
            // Any configured value other than "0" turns the flag on, including an empty string.
            objDetail.IsLinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("0") ? false : true;
            // In wholesale, the first wholesale price replaces the customised price in every price
            // field. When it is 0, the fallback is the item's raw RetailPrice, not the customised
            // price. Tiers 2 to 5 fall back the same way when null or 0.
            if (SalesStatus == SalesStatusEnum.wholesale)
            {
                objDetail.RetailPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                objDetail.PrimalRetailPrice = objDetail.RetailPrice;
                objDetail.OrgRetailPrice = objDetail.RetailPrice;
                objDetail.SalesPrice = objDetail.RetailPrice;
                objDetail.WholePrice1 = objDetail.RetailPrice;
                objDetail.ShopSalesPrice = objDetail.RetailPrice;
                objDetail.WholePrice2 = obj.WholePrice2.GetValueOrDefault() != 0 ? obj.WholePrice2 : obj.RetailPrice;
                objDetail.WholePrice3 = obj.WholePrice3.GetValueOrDefault() != 0 ? obj.WholePrice3 : obj.RetailPrice;
                objDetail.WholePrice4 = obj.WholePrice4.GetValueOrDefault() != 0 ? obj.WholePrice4 : obj.RetailPrice;
                objDetail.WholePrice5 = obj.WholePrice5.GetValueOrDefault() != 0 ? obj.WholePrice5 : obj.RetailPrice;
            }
            // This runs in every sales status, so WholePrice1 always ends as the item's own first
            // wholesale price, and SingleDiscByName holds its text.
            objDetail.WholePrice1 = obj.WholePrice1;
            objDetail.SingleDiscByName = (obj.WholePrice1).ToString();

            // Each row gets a fresh string id. Traceability copies made further down receive their
            // own ids as well.
            objDetail.id = Common.Utils.GuidToStringID();//明细编号
            objDetail.StoreId = StoreId;//所属门店
            objDetail.ItemType = obj.ItemType;//条码类别
            objDetail.MultiPackage = obj.IsMultiPackage;//是否多包装
            objDetail.BatchCtl = obj.isBatchCtl;//是否批量管理
            objDetail.MeasureFlag = obj.MeasureFlag; //计量方式
            objDetail.BrandId = obj.BrandId;
            objDetail.CategoryId = obj.CategoryId;//商品类别ID
            objDetail.CategoryCode = obj.CateCode; //商品类别编码
            objDetail.PicPath = obj.ImageName; //商品图片
            objDetail.UnPrice = obj.UnPrice;//不定价
            objDetail.UnQuantity = obj.UnQuantity;
            objDetail.IsLabelPrint = obj.IsLabelPrint; //是否打印电子标签
            objDetail.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;
            objDetail.PYCode = obj.PYCode;
            objDetail.StrBatchCode = "";
            objDetail.cateCode = obj.CateCode;//商品大类编码
            objDetail.DeductType = obj.DeductType; //使用积分抵现的方式  减积分（1.快速金额折扣2.快速积分折扣）  0不使用积分抵现。
            objDetail.DeductValue = obj.DeductValue; //积分值
            objDetail.IsPoint = obj.IsPoint;//积分方式  0:有积分 1:无积分
            objDetail.PointValue = obj.PointValue; //积分的值
            objDetail.IsSys = obj.IsSys; //系统商品 
            objDetail.CategoryName = obj.CateName; //商品类别
            objDetail.BrandName = obj.BrandName;  //品牌
            objDetail.VendorId = obj.VendorId;//供应商id
            objDetail.VendorName = obj.VendorName;//供应商名称
            objDetail.Specificateion = obj.Specification;//商品规格
            objDetail.Define1 = obj.Color;//颜色
            objDetail.Define2 = obj.Size;//尺码
            objDetail.SelfNum = obj.SelfNum; //自定义货号
            objDetail.SourceGoodsId = obj.SourceGoodsId;//原商品id
            objDetail.IsInventory = obj.IsInventory;//负库存销售
            objDetail.ItemRemark = obj.Remark;//商品备注
            objDetail.SoldoutNum = obj.SoldoutNum;//限购数

            // Counter fields are copied only when the item belongs to a counter. The rate is
            // stored both as current and original, so a later change can be compared against the
            // original.
            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                objDetail.shoppeId = obj.shoppeId;
                objDetail.shoppeNo = obj.shoppeNo;
                objDetail.shoppeName = obj.shoppeName;
                objDetail.lyRate = obj.lyRate;
                objDetail.OrglyRate = obj.lyRate;
            }

            // Joins production date, internal code, place of origin, validity days and SPU code
            // with commas for printing. Null values leave empty slots between the commas.
            objDetail.PrintRemark1 = string.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode); ; //备注1用于打印信息

            //条码信息增加  生产日期，内部码，产地，保质期，spu商品编码 //
            objDetail.ProductionDate = obj.ProductionDate;
            objDetail.PlaceOrigin = obj.PlaceOrigin;
            objDetail.ValidityDays = obj.ValidityDays;
            objDetail.Component = obj.component;
            objDetail.Grade = obj.grade;
            objDetail.PlusMaterial = obj.plusMaterial;

            objDetail.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;

            //全局配置的金额处理规则，并保存 RoundType 字段
            objDetail.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            objDetail.LabelRoundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
            objDetail.spuCode = obj.SpuCode;
            objDetail.isSaleDicount = obj.IsDiscount;
            objDetail.PrintKitSeting = obj.printKitSeting;
            objDetail.PrintLabSeting = obj.printLabSeting;
            objDetail.strIsDiscount = obj.IsDiscount;
            // For barcode-scale codes, the quantity and price come from the scanned amount and
            // quantity and the selected customer. A non-positive result means the scale code
            // cannot be sold with the configured decimals.
            if (elecBar)
            {
                objDetail.ElecBar = true;
                CommonSales.CalcScanSKUByElecBar(obj, objDetail, ttlAmt, ttlQty, this.SelectedCustomer);
                if (objDetail.SalesQty <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("条码秤商品计算重量不能小于零,\r\n请前往参数设置中预留合理数量小数位!\r\n或者重新打印合理条码秤商品标签!");
                    return;
                }

                // In sales mode only, a scale item priced at 0 or below is logged with its name
                // and code and then rejected.
                if (SalesMode && objDetail.ElecBar && (objDetail.SalesPrice <= 0 || objDetail.ShopSalesPrice <= 0))
                {
                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("条码秤商品{0})零售价格为零,请更新价格后再次尝试", obj.ItemName + "(" + obj.ItemCode));
                    DrasaRiaMessageBox.ShowMsg("商品零售价格为零,请更新价格后再次尝试!");
                    return;
                }

            }
            else //不定价
            {
                //不定价不定量
                if (objDetail.PriceQtyType == UnPriceQtyType.OnlyPrice || objDetail.PriceQtyType == UnPriceQtyType.QtyPirce)
                {
                    // When unpriced selling is enabled, every VIP and wholesale tier is pinned to
                    // the retail price. Customer or tier pricing then cannot change what was set.
                    if (SysConfig.GetInstance().SysINIData.IsUseUnPrice == true)
                    {
                        objDetail.IsUseUnPrice = SysConfig.GetInstance().SysINIData.IsUseUnPrice;
                        objDetail.VIPPrice2 = objDetail.VIPPrice3 = objDetail.VIPPrice4 = objDetail.VIPPrice5 = objDetail.VIPPrice = objDetail.RetailPrice;
                        objDetail.WholePrice1 = objDetail.WholePrice2 = objDetail.WholePrice3 = objDetail.WholePrice4 = objDetail.WholePrice5 = objDetail.RetailPrice;

                    }
                }
            }
            //条码称不参加会员管理商品不计算会员价格
            if ((elecBar && SysConfig.ElecIsDiscount) || !elecBar)
            {
                // A wholesale sale to a selected customer takes the customer's wholesale price.
                // The first wholesale price and its text follow it. Gifts and unpriced mode are
                // excluded.
                if (SalesMode && SalesStatus == SalesStatusEnum.wholesale && objDetail.EnjoyVIPPrice == true && objDetail.FreeGoods == false && SelectedCustomer != null && SysConfig.GetInstance().SysINIData.IsUseUnPrice == false)
                {
                    objDetail.SalesPrice = CommonSales.GetWholePrice(SelectedCustomer, objDetail);
                    objDetail.WholePrice1 = objDetail.SalesPrice;
                    objDetail.SingleDiscByName = objDetail.SalesPrice.ToString();
                }

            }

            // Selling, original and counter prices are synced to the chosen sales price. They are
            // synced again after promotions further down.
            objDetail.UnitName = obj.UnitName; //计量单位
            objDetail.SellingPrice = objDetail.SalesPrice;
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;//商场价格
            objDetail.ItemCreatedTime = obj.CreatedTime;
            objDetail.ItemInitStock = obj.InitStock;
            objDetail.PosType = PosTypes.Sale; //销售业务
            // Scale rows already have a quantity and gifts get theirs below, so this block sets
            // the quantity only for other rows. An empty returnCancel means a normal scan.
            if (!elecBar && !objDetail.FreeGoods)
            {
                if (string.IsNullOrEmpty(obj.returnCancel))
                {
                    //称重商品或整包整件出库商品
                    if ((obj.FlagType == MeasureFlagType.Weight && string.IsNullOrEmpty(obj.mapCode)) || (!string.IsNullOrEmpty(obj.stkmapCode) && !obj.stkmapCode.Equals("0")))
                    {
                        // With no package quantity, the item is weighed, and a failed weighing
                        // ends the scan. Otherwise the row counts one package. For example, a
                        // mapCodeQty of 12 gives minPgQty = 1 × 12 = 12.
                        if ((objDetail.mapCodeQty ?? 0) == 0)
                        {
                            if (!RunWeightTaking(obj, objDetail, false, 0))
                            {
                                txtKeyword.Focus();
                                return;
                            }
                        }
                        else
                        {
                            objDetail.SalesQty = 1;
                            objDetail.minPgQty = objDetail.SalesQty * (obj.mapCodeQty ?? 0);
                        }
                    }
                    else if (obj.PriceQtyType == UnPriceQtyType.OnlyPrice || obj.PriceQtyType == UnPriceQtyType.OnlyQty || obj.PriceQtyType == UnPriceQtyType.QtyPirce)
                    {
                        //不定价不定量输入
                        string strTitle = string.Format("商品:{0} 销售价格:{1}/{2} ", obj.ItemName, objDetail.SalesPrice.ToString("N2"), obj.UnitName);
                        // Unpriced or unquantified items ask for the value in a modal dialog. The
                        // dialog receives the row and the item and may change them. Cancelling
                        // ends the scan without a row.
                        FrmUnPriceQuantity frmUnPrice = new FrmUnPriceQuantity(objDetail.SalesPrice, strTitle, objDetail, obj);
                        frmUnPrice.StartPosition = FormStartPosition.CenterScreen;
                        frmUnPrice.ShowDialog();
                        if (frmUnPrice.DialogResult == DialogResult.OK)
                        {
                            // The entered quantity is rounded to the configured decimals first.
                            // With 2 decimals, 0.004 becomes 0.00 and is rejected.
                            if (decimal.Round(frmUnPrice.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("数量不允许为零,请检查参数设置中数量小数位数!");
                                return;
                            }
                            objDetail.SalesQty = frmUnPrice.SalesQty;
                            DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("不定价|不定量商品:{0}-{1},金额:{3},重量:{2}", obj.ItemCode, obj.ItemName, objDetail.SalesQty, objDetail.SalesPrice.ToString("N2")));
                        }
                        else
                        {
                            txtKeyword.Focus();
                            return;
                        }
                    }
                    else
                    {
                        objDetail.SalesQty = 1;
                    }
                }
                else
                {
                    // For rows tied to a return or cancellation, the quantity is the absolute
                    // value of ttlQty. For example, -3 becomes 3, and a null or 0 value becomes 1.
                    decimal ttqty = Math.Abs(ttlQty ?? 0);
                    if (ttqty>0)
                    {
                        objDetail.SalesQty = ttqty;
                    }
                    else {
                        objDetail.SalesQty = 1;
                    }
                }
            }  
            // In return mode the quantity is forced negative, so 2 becomes -2. Scale rows also get
            // a negative original amount to match.
            if (!SalesMode)
            {
                objDetail.SalesQty = -Math.Abs(objDetail.SalesQty);
                if (elecBar)
                {
                    objDetail.OrgSalesAmt = -Math.Abs(objDetail.OrgSalesAmt);
                }
            }
            //赠送商品没有给数量,默认为输入时的数量
            if (objDetail.FreeGoods)
            {
                // A gift takes a positive ttlQty as its quantity. Otherwise it keeps whatever
                // quantity it already has.
                if (ttlQty > 0)
                {
                    objDetail.SalesQty = ttlQty ?? 0;
                }
            }
            // A zero quantity, such as a gift given no quantity, ends the scan silently with focus
            // back on the input box.
            if (objDetail.SalesQty == 0)
            {
                txtKeyword.Focus();
                return;
            }

            if (!objDetail.FreeGoods)
            {
                //销售数量(如果是称则取称的重量)
                if (string.IsNullOrEmpty(obj.returnCancel) && decimal.Round(objDetail.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0)
                {
                    string strErrInfo = string.Format("当前商品名:{0}条码:{1}数量不允许为零\r\n请检查参数设置中数量小数位数", objDetail.ItemName, objDetail.ItemCode);
                    TLog.Log.SaveLogByBusiness(strErrInfo);
                    DrasaRiaMessageBox.ShowMsg(strErrInfo);
                    return;
                }
            }

            //计量商品获取重量
            if (SysConfig.GetInstance().SysINIData.CountItemFrame == "1")
            {
                if (objDetail.FlagType == MeasureFlagType.Count && obj.strTouch != "1")
                {
                    // A disabled label printer is only logged. The dialog still opens.
                    if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                        TLog.Log.SaveLogByError("请在参数设置中开放打印标签功能!");
                    using (FrmWeightSetCount frm = new FrmWeightSetCount(obj, OtherType.YunCloud))
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.NumkeyType = 1;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            // The dialog's price overwrites every price field, and its print count
                            // is written back onto the source item for the label.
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
                                // In return mode the dialog quantity is made negative, as above.
                                objDetail.SalesQty = -Math.Abs(frm.ReturnQty);
                            }
                            // With fresh-item prepackaging on, the label is printed right after
                            // the dialog, before the stock check.
                            if (SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1")

                                DoPrintWeight(obj, objDetail);
                            
                        }
                        else
                            return;
                    }




                }
            }
            // stockZero_1 records that the strict stock check ran, so the display-only stock
            // lookup below is skipped.
            bool stockZero_1 = false;
            if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
            {
                // The check applies to stock-tracked items, items of type "G", and
                // package-outbound items with stkmapCode "1", a mapping code and a positive
                // package quantity.
                if (objDetail.IsStock == 1 || obj.ItemType.Equals("G")
                    || (!string.IsNullOrEmpty(obj.stkmapCode) && obj.stkmapCode.Equals("1") && !string.IsNullOrEmpty(obj.mapCode) && (obj.mapCodeQty ?? 0) > 0))
                {
                    stockZero_1 = true;
                    // The cart is deep-cloned before the new row is appended, so the check sees
                    // cart plus new row without touching the live list. A failing check shows its
                    // message, if one was returned, and ends the scan.
                    var stkList = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(this.UcSalesRowList.SalesItemList ) ;
                    stkList.Add(objDetail);
                    string vinfo = "";
                    if (!CommonSales.CompareStockQty(stkList, SalesMode, out vinfo))
                    {
                        if (!string.IsNullOrEmpty(vinfo)) {
                            DrasaRiaMessageBox.ShowMsg(vinfo);
                        }
                        txtKeyword.Focus();
                        return;
                    }
                }
            }
            bool StockShow = SysConfig.GetInstance().SysINIData.IsShowStock;
            // When stock display is on and the strict check did not run, the row is filled with
            // stock for display.
            if (!stockZero_1 && StockShow)
            {
                //获取商品库存
                CommonSales.GetStockByItem(objDetail);
            }
            // Promotions run only in retail status. Wholesale rows keep the prices chosen above.
            if (this.SalesStatus == SalesStatusEnum.retail)
            {
                List<SalesDetailMaster> ResultSales = null;
                bool erjd = false;
               
                //促销处理
                if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && objDetail.FreeGoods == false)
                {
                    // Single-SKU promotions run only when promotions exist, the retail price is
                    // positive, the row allows VIP pricing and it is not a gift. Rows the
                    // promotion splits off come back in ResultSales.
                    CommonSales.RefreshSingleSkuProm(this.SelectedCustomer, this.UcSalesRowList.SalesItemList, null, ref ResultSales, objDetail, true);
                    if (ResultSales != null && ResultSales.Count > 0)
                    {
                        // erjd records that promotion rows were produced, and it blocks the
                        // customer-price refresh below. The scanned row itself is still added
                        // further down.
                        erjd = true;
                        // With same-item merging, returned rows are summed per item code and price and added
                        // to an existing plain, non-free, non-promotion row. Otherwise one
                        // merged clone a price is added. The first promotion entry's quantities follow the
                        // row quantity.
                        if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.Same)
                        {
                            // Distinct works on the anonymous type's value equality, so each pair
                            // of item code and sales price is handled once. For example, returned
                            // rows of item A at 5 with quantities 1 and 2 become one group of
                            // quantity 3.
                            ResultSales.Select(p => new { ic = p.ItemCode, pc = p.SalesPrice }).Distinct().ToList().ForEach(item =>
                            {

                                //合并相同的
                                var plist = ResultSales.FindAll(gds => gds.ItemCode == item.ic && gds.SalesPrice == item.pc);
                                decimal sqty = plist.Sum(sale => sale.SalesQty);
                                // The group's quantity goes into an existing cart row with the
                                // same code that is not free, has no promotions and is not a gift
                                // goods row.
                                var vs = this.UcSalesRowList.SalesItemList.Find(gdt => gdt.ItemCode == item.ic && gdt.IsFree == "0" && (gdt.SalesPromList == null || gdt.SalesPromList.Count == 0) && gdt.FreeGoods == false);
                                if (vs != null)
                                {
                                    vs.SalesQty = vs.SalesQty + sqty;
                                    if (vs.SalesPromList != null && vs.SalesPromList.Count > 0)
                                    {
                                        vs.SalesPromList[0].salesQty = vs.SalesPromList[0].itemQty = vs.SalesQty;
                                    }

                                }
                                else
                                {
                                    // With no such row, a deep clone of the group's first row
                                    // carries the summed quantity. LineNo is taken from the
                                    // current cart count.
                                    SalesDetailMaster addp = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(plist[0]);
                                    addp.LineNo = this.UcSalesRowList.SalesItemList.Count + 1; ;
                                    addp.SalesQty = sqty;
                                    if (addp.SalesPromList != null && addp.SalesPromList.Count > 0)
                                    {
                                        addp.SalesPromList[0].salesQty = addp.SalesPromList[0].itemQty = addp.SalesQty;
                                    }
                                    this.AddNewUCSalesRow(addp, true);
                                }
                            });
                        }
                        else
                        {
                            // Without merging, each returned row is added as is. LineNo is read
                            // from the cart count just before each add.
                            ResultSales.ForEach(p =>
                            {
                                p.LineNo = this.UcSalesRowList.SalesItemList.Count + 1;
                                this.AddUCSalesRow(p, true);
                            });
                        }
                        
                    }

                }

                #region 商品级促销-手动修改金额
                // In sales mode, amount-based single-SKU promotions are applied to non-discounted,
                // VIP-eligible rows. They use only the promotions verified for the selected
                // customer.
                if (SalesMode && SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && objDetail.FreeGoods == false && objDetail.IsDiscount == false)
                {
                    CommonSales.RefreshShopByDisAmtProm(this.SelectedCustomer, this.UcSalesRowList.SalesItemList, CommonSales.GetVerifyLstProm(this.SelectedCustomer, PromTypeEnum.SingleSKUPromotion), objDetail);
                }
                // The filter keeps the non-discounted, non-top-SKU rows that allow quantity or
                // amount changes.
                List<SalesDetailMaster> prow = this.UcSalesRowList.SalesItemList.FindAll(p => (SalesMode && p.IsDiscount == false) && p.AllowChangeQtyAmt == true && p.PromType != PromTypeEnum.TopSKUPromotion);

                // Customer prices refresh only when no promotion rows came back for this scan.
                if (SalesMode && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && objDetail.FreeGoods == false && objDetail.IsDiscount == false && objDetail.AllowChangeQtyAmt == true && objDetail.PromType != PromTypeEnum.TopSKUPromotion && erjd == false)
                {
                    CommonSales.RefreshCustPrice(prow, this.SelectedCustomer, objDetail);

                }
                #endregion
            }
            // Prices are synced once more, because the count dialog, promotions or customer
            // pricing may have changed SalesPrice.
            objDetail.SellingPrice = objDetail.SalesPrice;
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;//商场价格
            // LineNo is one past the cart count, or 1 when the cart list is null.
            if (this.UcSalesRowList.SalesItemList != null)
            {
                objDetail.LineNo = this.UcSalesRowList.SalesItemList.Count + 1;
            }
            else
            {
                objDetail.LineNo = 1;
            }

            // Traceability-managed items must go through the code dialog. Its single value goes
            // into Define5, and its array may hold several codes. Cancelling ends the scan.
            string[] arrValue = null;
            //溯源码
            if (obj.FlagType == MeasureFlagType.Supervise)
            {
                using (FrmSuperviseCode frm = new FrmSuperviseCode())
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowInTaskbar = false;

                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        arrValue = frm.arrReturnValue;
                        string scode = frm.ReturnValue;
                        if (!string.IsNullOrEmpty(scode))
                            objDetail.Define5 = scode;
                    }
                    else
                        return;
                }
            }

            //赠送
            if (objDetail.FreeGoods)
            {
                // A gift keeps its retail price for reference but zeroes every selling price and
                // amount. It carries the gift remark in Define4.
                objDetail.SellingPrice = 0;
                objDetail.SalesPrice = 0;
                objDetail.OrgSalesPrice = 0;
                objDetail.ShopSalesPrice = 0;
                objDetail.SellingAmt = 0;
                objDetail.OrgSalesAmt = 0;
                objDetail.Define4 = freeRemark;

                string uuidkey = Guid.NewGuid().ToString();
                // A manual promotion record is created for the gift. It gets a fresh GUID as
                // campaign id, "M" plus that GUID as code, and the retail price as discount
                // amount. It is numbered after the row's existing promotion entries.
                SalesPromMaster FreeProm = new SalesPromMaster
                {
                    campaignCode = "M" + uuidkey,
                    campaignId = uuidkey,
                    campaignName = "手动赠送" + freeRemark,
                    salesDate = objDetail.SalesDate,
                    discountAmt = objDetail.RetailPrice,
                    limitDateRange = 0,
                    limitCustQty = 0,
                    lineNo = objDetail.SalesPromList.Count + 1,
                };
                objDetail.SalesPromList.Add(FreeProm);

                // With more than one traceability code, one row is added per code, each at the
                // same quantity. The first code reuses the built row, and each later code gets a
                // deep copy with a new id and LineNo. For example, three codes give three rows.
                if (arrValue != null && arrValue.Length > 1)
                {
                    for (int i = 0; i < arrValue.Length; i++)
                    {
                        if (i > 0)
                        {
                            SalesDetailMaster objCopy = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                            objCopy.Define5 = arrValue[i];
                            objCopy.id = DrasaRia.Common.Utils.GuidToStringID();
                            objCopy.LineNo = this.UcSalesRowList.SalesItemList.Count + 1;
                            this.AddUCSalesRow(objCopy, true, true);// 赠送的商品
                        }
                        else
                        {
                            objDetail.Define5 = arrValue[i];
                            this.AddUCSalesRow(objDetail, true, true);// 赠送的商品
                        }
                    }
                }
                else
                    this.AddUCSalesRow(objDetail, true, true);
            }
            else
            {
                // Non-gift rows are split by traceability code in the same way. A single row is
                // added with the two-argument call, while split rows use the three-argument call.
                if (arrValue != null && arrValue.Length > 1)
                {
                    for (int i = 0; i < arrValue.Length; i++)
                    {
                        if (i > 0)
                        {
                            SalesDetailMaster objCopy = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objDetail);
                            objCopy.Define5 = arrValue[i];
                            objCopy.id = DrasaRia.Common.Utils.GuidToStringID();
                            objCopy.LineNo = this.UcSalesRowList.SalesItemList.Count + 1;
                            this.AddUCSalesRow(objCopy, true, true);
                        }
                        else
                        {
                            objDetail.Define5 = arrValue[i];
                            this.AddUCSalesRow(objDetail, true, true);
                        }
                    }
                }
                else
                    this.AddUCSalesRow(objDetail, true);
            }



            //服装动态属性赋值
            if (objDetail.DynamicAttrList != null && objDetail.DynamicAttrList.Count > 0)
            {
                objDetail.Define5 = CommonSales.GetDynamicAttr(null, objDetail.DynamicAttrList);
                CurrentSalesRow.SetDataSource(objDetail);
            }


            // Return or cancellation rows skip the cart-wide promotion refresh, the weighed-goods
            // label and the final overlay step.
            if (string.IsNullOrEmpty(obj.returnCancel))
            {
                //票券，附加商品支付重新计算,进入时间节点可能存在已经结算的审核单
                BtnOperateType mtype = BtnOperateType.NoRefData;
                //输入商品
                if (zengsong.Length > 0 && zengsong[0] == 0)
                {
                    mtype = BtnOperateType.Default;
                }

                // The promotion mode is Default only when the caller passed 0 and NoRefData
                // otherwise. The second argument is true only for count-join date ranges.
                CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, objDetail.DateRangeType == LimitDateRangeType.CountJoin ? true : false, mtype, true);
                //添加针对称重的称重小票！
                if (SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1"&& objDetail.FlagType == MeasureFlagType.Weight && objDetail.SalesQty>0)
                {
                    if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                        TLog.Log.SaveLogByError("请在参数设置中开放打印标签功能!");

                    else
                    using (PrintDocument printDoc = new PrintDocument())
                    {                      
                        if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")
                        {
                            // The prepackaging printer is used unless it is empty or 无, in which
                            // case the tag printer is used. If both are empty, the system default
                            // printer is used.
                            string printname = String.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) || SysConfig.GetInstance().SysINIData.PreLabel == "无" ? SysConfig.GetInstance().SysINIData.TagPrinter : SysConfig.GetInstance().SysINIData.PreLabel;
                            printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printname) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : printname;
                            // An unavailable printer is logged and the method returns, so the
                            // overlay call and the closing log are skipped even though the row is
                            // already in the cart.
                            if (!Printer.GetInstance().GetPrintStatus(printDoc.PrinterSettings.PrinterName))
                            {
                                TLog.Log.SaveLogByError("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                                return;
                            }
                        }

                        // The PrintDocument only resolves and checks the printer name. The label
                        // itself is printed from the item and the row.
                        DoPrintWeight(obj, objDetail);
                    }
                }
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(objDetail, "0", null, null);
            }

            // Each successful add is logged with staff code, name, code, quantity and counter
            // price.
            DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("用户{0}添加商品{1}条码{2}数量{3}价格{4}到购物车.", StaffCode, objDetail.ItemName,
                objDetail.ItemCode, objDetail.SalesQty, objDetail.ShopSalesPrice));
            txtKeyword.Focus();
        }
    }
}

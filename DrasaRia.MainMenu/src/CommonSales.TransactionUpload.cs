/*
 * Turns order data into sale detail lines and sends transactions out. GetSaleDataByOtherItem
 * builds a placeholder detail line from a name, price and quantity. The two AgainCalc methods use
 * it to rebuild a dish's addition lines and dictionary-option lines. Weight helpers total the
 * weighed lines and open the weighing dialog. Two point checks decide whether a sale or return
 * line earns customer points. Local and Cloud share the instance fields id and tran: Local fills
 * and stores them, and Cloud must run after it to upload that record. SaveSales validates a
 * table's bill, recomputes its amounts and sends it through APITableRuleBLL.PosBillingEdit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.Device;
using DrasaRia.TData;
using Newtonsoft.Json;
using DrasaRia.API;
using DrasaRia.API.TransactionService;
using DrasaRia.TLog;
using DrasaRia.SysManage;
using DrasaRia.TBLog;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// 按档案、折扣、临时单品、促销方式查找销售细单
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static ItemManage.Entity.SalesDetailMaster GetSaleDataByOtherItem(TransferParam param)
        {
            // The line is not tied to a real item archive: codes, ids, category, spec and unit are
            // "-", cost is 0 and stock is not deducted. Every price tier is seeded with
            // param.SalesPrice, so any price rule reads the same amount. For example, a 3.00
            // charge gives retail, VIP 1–5 and shop price all 3.00.
            ItemManage.Entity.SalesDetailMaster saleDetail = new SalesDetailMaster();
            // 销售细单
            saleDetail.id = Utils.GuidToStringID();
            saleDetail.IsFree = "0";                             // 非免费商品
            saleDetail.IsStock = 0;                              // 不扣库存数
            saleDetail.ItemCode = "-";                           // 商品档案条码
            saleDetail.ItemName = param.ItemName;                // 商品档案名
            saleDetail.ItemId = "-";                             // 商品档案Id
            saleDetail.OrgItemName = saleDetail.ItemName;        // 销售细单原商品档案名
            saleDetail.OrgRetailPrice = param.SalesPrice;        // 销售细单原零售价
            saleDetail.RetailPrice = param.SalesPrice;           // 销售细单零售价
            saleDetail.SalesPrice = param.SalesPrice;            // 销售价
            saleDetail.ShopSalesPrice = param.SalesPrice;        // 销售细单商场售价
            saleDetail.CostPrice = 0;                            // 成本价
            saleDetail.VIPPrice = param.SalesPrice;              // 销售细单会员价
            saleDetail.VIPPrice2 = param.SalesPrice;             // 销售细单会员价2
            saleDetail.VIPPrice3 = param.SalesPrice;             // 销售细单会员价3
            saleDetail.VIPPrice4 = param.SalesPrice;             // 销售细单会员价4
            saleDetail.VIPPrice5 = param.SalesPrice;             // 销售细单会员价5
            saleDetail.grossWeight = 0;                          // 销售细单毛重
            // In wholesale mode the five wholesale price tiers are also set to the same price.
            // Outside it they are left at their defaults.
            if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Wholesale)              // 批发模式
            {
                saleDetail.RetailPrice = param.SalesPrice;                // 销售细单零售价
                saleDetail.SalesPrice = param.SalesPrice;                 // 销售细单销售价
                saleDetail.WholePrice1 = param.SalesPrice;                // 销售细单批发价1                
                saleDetail.ShopSalesPrice = param.SalesPrice;             // 销售细单商场售价
                saleDetail.WholePrice2 = param.SalesPrice;                // 销售细单批发价2
                saleDetail.WholePrice3 = param.SalesPrice;                // 销售细单批发价3
                saleDetail.WholePrice4 = param.SalesPrice;                // 销售细单批发价4
                saleDetail.WholePrice5 = param.SalesPrice;                // 销售细单批发价5
            }
            saleDetail.ItemType = "N";                           // 正常商品
            saleDetail.MeasureFlag = "P";                        // 计件
            saleDetail.CategoryId = "-";                         // 商品档案分类Id
            saleDetail.PicPath = "";                             // 销售细单图片
            saleDetail.UnPrice = "0";                            // 销售细单是否价格覆盖
            saleDetail.UnQuantity = "0";                         // 销售细单是否数量覆盖
            saleDetail.IsLabelPrint = "0";                       // 销售细单是否标签打印
            saleDetail.IsEnjoyVIPPrice = "0";                    // 销售细单是否享有会员优惠
            saleDetail.PYCode = "";                              // 销售细单拼音码
            saleDetail.DeductType = "N";                         // 扣点类别(N无，R比率，A额度)
            saleDetail.DeductValue = 0;                          // 扣点值
            saleDetail.IsPoint = "N";                            // 积分规则
            saleDetail.PointValue = 0;                            // 积分类值
            saleDetail.CategoryName = "-";                       // 商品档案分类名            
            // Brand and vendor come from the caller when supplied. The AgainCalc methods pass the
            // system brand and vendor; a null model falls back to "-".
            saleDetail.BrandId = param.BrandModel != null ? param.BrandModel.Id : "-";                             // 商品档案品牌Id
            saleDetail.BrandName = param.BrandModel != null ? param.BrandModel.BrandName : "-";                            // 商品档案品牌名            
            saleDetail.VendorId = param.VendorModel != null ? param.VendorModel.Id : "-";                         // 商品档案供应商Id
            saleDetail.VendorName = param.VendorModel != null ? param.VendorModel.VendorName : "-";                      // 商品档案供应商名
            saleDetail.Specificateion = "-";                     // 商品档案规格名
            saleDetail.SelfNum = "-";                            // 客户编码（扩展编号）            
            saleDetail.SourceGoodsId = "0";                      // 辅助条码来源商品Id
            saleDetail.IsInventory = "0";                        // 是否库存
            saleDetail.PrintRemark1 = "";                        // 前端打印备注
            // Rounding settings come from the current SysConfig. The line rounds the same way as
            // lines built from real items.
            saleDetail.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;     // 销售细单去尾值
            saleDetail.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;            // 销售主单去尾值
            saleDetail.DynamicAttrList = null;                    // 商品档案动态属性
            saleDetail.Define5 = "";                             // 扩展属性5
            saleDetail.Define3 = "";                             // 扩展属性类3 用于商品存放临时的档案分类id
            saleDetail.SalespersonId = "";                       // 销售员
            saleDetail.SalespersonCode = "";                     // 销售员
            saleDetail.SalespersonName = "";                     // 销售员
            saleDetail.SalesDeductRate = 100;                   // 销售细单扣点比例
            saleDetail.SpuId = param.SpuId;                         // 销售细单SpuId
            saleDetail.SpuName = param.ItemName;                  // 销售细单spu名
            saleDetail.SalesQty = param.SalesQty;                 // 销售数量
            saleDetail.UnitName = "-";                           // 销售细单单位名            
            // These run after the wholesale block, so selling, original and shop price all equal
            // the final SalesPrice.
            saleDetail.SellingPrice = saleDetail.SalesPrice;     // 销售细单销售价
            saleDetail.OrgSalesPrice = saleDetail.SalesPrice;    // 销售细单原销售价
            saleDetail.ShopSalesPrice = saleDetail.SalesPrice;   // 销售细单零售价

            return saleDetail;
        }

        /// <summary>
        /// 重新计算子件和配比
        /// </summary>
        /// <param name="objDetail"></param>
        public static void AgainCalcSalesAdditionItem(SalesDetailMaster objDetail)
        {
            // Reuses or creates the list and clears it before rebuilding. Calling this again after
            // LstAddition changes replaces the old rows instead of appending duplicates.
            if (objDetail.LstAdditionSales == null)
            {
                objDetail.LstAdditionSales = new List<SalesDetailMaster>();
            }
            else
            {
                objDetail.LstAdditionSales.Clear();
            }
            // With no additions the method leaves LstAdditionSales empty.
            if (objDetail.LstAddition != null && objDetail.LstAddition.Count > 0)
            {
                // Brand and vendor are looked up once and shared by every addition row, not
                // fetched per row.
                var brand = BrandsBLL.getInstance().GetSysVendor();
                var vendor = VendorBLL.getInstance().GetSystemVendor();
                objDetail.LstAddition.ForEach(p =>
                {

                    var rowDetail = GetSaleDataByOtherItem(new TransferParam()
                    {
                        ItemName = p.additionName,
                        SalesPrice = p.price,
                        SalesQty = p.SalesQty,
                        BrandModel=brand,
                        VendorModel=vendor
                    });
                    // The original quantity is the addition's own SalesQty as passed in, not
                    // scaled by the parent's quantity.
                    rowDetail.OriginalSetQty = rowDetail.SalesQty;   //原始数量
                    // The parent id comes from the addition's refSpuId. The dictionary version
                    // uses the parent's ItemId instead.
                    rowDetail.parentSpuId = p.refSpuId;              //父类id
                    rowDetail.parentSpuName = objDetail.ItemName;    //父类名称
                    rowDetail.relatedType = "A";                     //关联类型
                    rowDetail.mPid = objDetail.id;                   //销售主表id
                    // CostPrice is always 0 on lines from GetSaleDataByOtherItem, so this product
                    // is 0.
                    rowDetail.CostAmt = rowDetail.CostPrice * rowDetail.SalesQty;
                    // Both branches give Count + 1, so rows are numbered 1, 2, 3… in LstAddition
                    // order.
                    rowDetail.LineNo = objDetail.LstAdditionSales.Count == 0 ? 1 : objDetail.LstAdditionSales.Count + 1;//行号
                    objDetail.LstAdditionSales.Add(rowDetail);
                });
            }
        }

        /// <summary>
        /// 字典
        /// </summary>
        /// <param name="objDetail"></param>
        public static void AgainCalcSalesDitItem(SalesDetailMaster objDetail)
        {
            // Same clear-then-rebuild pattern as AgainCalcSalesAdditionItem, applied to dictionary
            // options such as paid add-ons.
            if (objDetail.LstDicItemSales == null)
            {
                objDetail.LstDicItemSales = new List<SalesDetailMaster>();
            }
            else
            {
                objDetail.LstDicItemSales.Clear();
            }
            if (objDetail.LstDicItem != null && objDetail.LstDicItem.Count > 0)
            {
                var brand = BrandsBLL.getInstance().GetSysVendor();
                var vendor = VendorBLL.getInstance().GetSystemVendor();
                objDetail.LstDicItem.ForEach(p =>
                {
                    // An option is skipped when its value is null, empty or "0", or when it is a
                    // Remark type. Only options carrying a price become sale rows.
                    if ((p.curValue ?? "") == "0" || string.IsNullOrEmpty(p.curValue ?? "") || p.DicTypes == DicType.Remark)
                    {
                        return;
                    }

                    // curValue is parsed as the unit price and quantity is fixed at 1. For
                    // example, curValue "2.5" gives a 2.50 row of quantity 1.
                    var rowDetail = GetSaleDataByOtherItem(new TransferParam()
                    {
                        ItemName = p.dictName,
                        SalesPrice = decimal.Parse(p.curValue),
                        SalesQty = 1,
                        BrandModel = brand,
                        VendorModel = vendor
                    });
                    rowDetail.OriginalSetQty = rowDetail.SalesQty;   //原始数量
                    rowDetail.parentSpuId = objDetail.ItemId;        //父类id
                    rowDetail.parentSpuName = objDetail.ItemName;    //父类名称
                    rowDetail.relatedType = "A";                     //关联类型
                    rowDetail.mPid = objDetail.id;                   //销售主表id
                    rowDetail.CostAmt = 0;
                    // Count + 1 in both branches; skipped options consume no line number.
                    rowDetail.LineNo = objDetail.LstDicItemSales.Count == 0 ? 1 : objDetail.LstDicItemSales.Count + 1;//行号
                    objDetail.LstDicItemSales.Add(rowDetail);
                });
            }
        }

        /// <summary>
        /// 取得销售细单数量
        /// </summary>
        /// <param name="lstSales"></param>
        /// <param name="nOldSalesQty">原数量</param>
        /// <param name="isClear">是否清空</param>
        /// <param name="changeQty">是否数量修改</param>
        /// <returns></returns>
        public static decimal GetLstSalesWeight(List<SalesDetailMaster> lstSales, decimal nOldSalesQty, bool isClear, bool changeQty, bool custCashier = false)
        {
            // Returns the combined weight of weighed lines (MeasureFlag "Z"), used as the running
            // total passed into the weighing dialog.
            decimal nSumSalesQty = 0.000M;
            if (isClear)
            {
                // When isClear is set, the total is reported as zero regardless of the list.
                nSumSalesQty = 0.000M;
            }
            else
            {
                if (lstSales != null && lstSales.Count > 0)
                {
                    var lstData = lstSales.FindAll(p => p.MeasureFlag.Equals("Z"));
                    // A single weighed line is not summed unless custCashier is set. With one or
                    // no "Z" lines the result stays 0.
                    if (lstData.Count > 1 || custCashier)
                    {
                        lstData.ForEach(p =>
                        {
                            // Each line adds its quantity plus its VirtualTare. For example, lines
                            // of 1.20 and 0.80 with 0.05 tare each give 2.10.
                            nSumSalesQty += p.SalesQty + p.VirtualTare;
                        });
                        if (changeQty)
                        {
                            // When an existing line's quantity is being changed, its old quantity
                            // is removed from the total. Continuing the example, changing the 0.80
                            // line gives 2.10 − 0.80 = 1.30.
                            nSumSalesQty -= nOldSalesQty;
                        }
                    }
                }
                // The absolute value keeps the result non-negative, for example when return lines
                // carry negative quantities.
                nSumSalesQty = Math.Abs(nSumSalesQty);
            }
            return nSumSalesQty;
        }

        /// <summary>
        /// 查找销售明细总重
        /// </summary>
        /// <param name="lstSales"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public static decimal GetSumSalesQty(List<SalesDetailMaster> lstSales, string itemCode)
        {
            // Totals SalesQty across lines. When itemCode is given only matching lines count; null
            // or empty itemCode totals every line.
            decimal nQty = 0.000M;
            if (lstSales != null && lstSales.Count > 0)
            {
                if (!string.IsNullOrEmpty(itemCode))
                {
                    lstSales.ForEach(p =>
                    {
                        // The match is exact and case-sensitive, by the line's ItemCode.
                        if (p.ItemCode.Equals(itemCode))
                        {
                            nQty += p.SalesQty;
                        }
                    });
                }
                else
                {
                    lstSales.ForEach(p =>
                    {
                        nQty += p.SalesQty;
                    });
                }
            }
            return nQty;
        }

        /// <summary>
        /// Shows the weighing dialog for one line and writes the result back into objDetail.
        /// Returns true only when the dialog closes with OK.
        /// </summary>
        public static bool OpenWinWeight(ItemMaster obj, SalesDetailMaster objDetail, List<SalesDetailMaster> lstSales, bool changeQty, bool custCashier = false)
        {
            bool state = false;
            // The detail's current SalesQty is passed as the old quantity, so when changeQty is
            // set the dialog gets the total of the other weighed lines.
            decimal nSumSalesQty = GetLstSalesWeight(lstSales, objDetail.SalesQty, false, changeQty, custCashier);
            using (FrmTakeWeight frm = new FrmTakeWeight(objDetail.SalesPrice, objDetail, lstSales, changeQty, nSumSalesQty, obj))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                frm.Activate();
                frm.ShowDialog();
                // Cancelling leaves objDetail unchanged and returns false.
                if (frm.DialogResult == DialogResult.OK)
                {
                    // The weighed quantity replaces SalesQty, and the dialog's MapQty is stored as
                    // minPgQty.
                    objDetail.SalesQty = frm.SalesQty;
                    objDetail.minPgQty = frm.MapQty;
                    Log.SaveLogByBusiness(string.Format("商品取重:{0}-{1},价格:{2},重量:{3}", obj.ItemCode, obj.ItemName, objDetail.SalesPrice.ToString("N2"), objDetail.SalesQty));
                    state = true;
                }
            }
            return state;
        }

        public static void RefreshTableByClear()
        {
            // Raises RefreshTable with null sender and args. Nothing happens when no handler is
            // attached.
            RefreshTable?.Invoke(null, null);
        }

        /// <summary>
        /// 重复点菜时，判断连锁子件并且子件是赠送的，不允许加菜
        /// </summary>
        /// <param name="lastSaleDetail"></param>
        /// <param name="currentSaleDetail"></param>
        public static bool VerifyComboItem(SalesDetailMaster lastSaleDetail, SalesDetailMaster currentSaleDetail)
        {
            // Returns false only when both lines have combo rows and some combo row of the last
            // line has no row in the current line with the same ItemId and SalesPrice. An empty
            // combo list on either side counts as matching.
            bool state = true;
            if (lastSaleDetail.LstComboSales != null && lastSaleDetail.LstComboSales.Count > 0)
            {
                if (currentSaleDetail.LstComboSales != null && currentSaleDetail.LstComboSales.Count > 0)
                {
                    foreach (SalesDetailMaster lastRow in lastSaleDetail.LstComboSales)
                    {
                        // The price is part of the match, so a free row (price 0) and a paid row
                        // of the same item do not match. For example, last has item A at 0 and
                        // current has A at 5, which gives false.
                        var currentRow = currentSaleDetail.LstComboSales.Find(p => p.ItemId.Equals(lastRow.ItemId) && p.SalesPrice == lastRow.SalesPrice);
                        if (currentRow == null)
                        {
                            state = false;
                            break;
                        }
                    }
                }
            }
            return state;
        }


        /// <summary>
        /// Decides IsJoinPoint for a sale line. Free goods never earn points. Otherwise the margin
        /// limit and the member-discount rule can each turn points off. When neither applies,
        /// IsJoinPoint keeps whatever value it already had.
        /// </summary>
        public static void CalcCustIsJoinPoint(SalesDetailMaster objDetail, CustMaster objCust)
        {
            if (objDetail.FreeGoods)
            {
                objDetail.IsJoinPoint = false;
                return;
            }
            // The margin limit applies only when it is enabled and a limit value is configured.
            if (SysConfig.GetInstance().G_CustPointConfig.IsCustPmlLimit && !string.IsNullOrEmpty(SysConfig.GetInstance().G_CustPointConfig.CustPmlLimitValue))
            {
                decimal nSource = Math.Abs(objDetail.SalesPrice);
                // With point type 3 and a positive consume amount, the margin base is the first
                // wholesale price (0 when unset) instead of the absolute sale price.
                if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 3 && SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0)
                {
                    nSource = objDetail.WholePrice1.GetValueOrDefault();
                }
                // A zero base would divide by zero below, so such lines simply earn no points.
                if (nSource == 0)
                {
                    objDetail.IsJoinPoint = false;
                    return;
                }
                decimal nCost = Math.Abs(objDetail.CostPrice);
                // Margin percent is (base − cost) / base × 100. For example, base 10 and cost 8
                // give 20. With a limit of "25" that is below the limit, so no points.
                decimal nRatio = ConvertData.GetDecimalValue((nSource - nCost) / nSource * 100);
                string value = SysConfig.GetInstance().G_CustPointConfig.CustPmlLimitValue;
                decimal nMaxRatio = 0.00M;
                // An unparsable limit leaves nMaxRatio at 0, so any line with a non-negative
                // margin passes.
                decimal.TryParse(value, out nMaxRatio);
                objDetail.IsJoinPoint = nRatio >= nMaxRatio;
                if (!objDetail.IsJoinPoint)
                {
                    Log.SaveLogByBusiness(string.Format("商品名{0}条码{1} ,因为开启积分毛利率限制,毛利率低于{2}% 未达到积分标准不予积分", objDetail.ItemName, objDetail.ItemCode, nMaxRatio));
                    return;
                }
            }
            if (SysConfig.GetInstance().G_CustPointConfig.IsCustEVPPoint)
            {
                if (objCust != null)
                {
                    // A line with a non-zero TmpRoundAmt is handed to CheckSalesByProm for the
                    // decision, and the price comparison below is skipped.
                    if (objDetail.TmpRoundAmt != 0)
                    {
                        CheckSalesByProm(objDetail);
                        return;
                    }
                    // Any gap between retail price and the price actually charged is treated as a
                    // member discount, and the line then earns no points.
                    if ((objDetail.RetailPrice - objDetail.SellingPrice) != 0)
                    {
                        objDetail.IsJoinPoint = false;
                        Log.SaveLogByBusiness(string.Format("商品名{0}条码{1} ,因为开启享受会员优惠不积分,商品档案零售价{2}不等于会员价{3} 不予积分",
                            objDetail.ItemName, objDetail.ItemCode, objDetail.RetailPrice, objDetail.SellingPrice));
                    }
                }
            }
        }

        /// <summary>
        /// Return-side version of the point check. Lines with no positive retail or sale price
        /// never earn points.
        /// </summary>
        public static void CalcCustIsJoinPointReturn(SalesDetailMaster objDetail, CustMaster objCust)
        {
            if (objDetail.FreeGoods || objDetail.RetailPrice <= 0 || objDetail.SalesPrice <= 0)
            {
                objDetail.IsJoinPoint = false;
                return;
            }
            // IsVIPDiscount is recomputed from the customer's VIP price on every call. It gates
            // the member-discount rule below.
            decimal nVipPrice = GetVipPrice(objCust, objDetail);
            objDetail.IsVIPDiscount = objDetail.RetailPrice != nVipPrice;
            if (SysConfig.GetInstance().G_CustPointConfig.IsCustPmlLimit && !string.IsNullOrEmpty(SysConfig.GetInstance().G_CustPointConfig.CustPmlLimitValue))
            {
                // The margin base is the retail price, which is known to be positive here, so the
                // division is safe. Cost is taken as is, without Abs.
                decimal nSource = objDetail.RetailPrice;
                decimal nCost = objDetail.CostPrice;
                decimal nRatio = ConvertData.GetDecimalValue((nSource - nCost) / nSource * 100);
                string value = SysConfig.GetInstance().G_CustPointConfig.CustPmlLimitValue;
                decimal nMaxRatio = 0.00M;
                decimal.TryParse(value, out nMaxRatio);
                objDetail.IsJoinPoint = nRatio >= nMaxRatio;
                if (!objDetail.IsJoinPoint)
                {
                    Log.SaveLogByBusiness(string.Format("商品名{0}条码{1} ,因为开启积分毛利率限制,毛利率低于{2}% 未达到积分标准不予积分", objDetail.ItemName, objDetail.ItemCode, nMaxRatio));
                    return;
                }
            }
            if (SysConfig.GetInstance().G_CustPointConfig.IsCustEVPPoint)
            {
                // Unlike the sale check, the price comparison runs only when the line actually has
                // a VIP discount for this customer.
                if (objCust != null && objDetail.IsVIPDiscount)
                {
                    // For returns, retail is compared with the line's unit selling price.
                    if ((objDetail.RetailPrice - objDetail.SellingPrice) != 0)
                    {
                        objDetail.IsJoinPoint = false;
                        Log.SaveLogByBusiness(string.Format("商品名{0}条码{1} ,因为开启享受会员优惠不积分,商品档案零售价{2}不等于会员价{3} 不予积分",
                            objDetail.ItemName, objDetail.ItemCode, objDetail.RetailPrice, objDetail.SellingPrice));
                    }
                }
            }
        }


        /// <summary>
        /// 云打印
        /// </summary>
        /// <param name="salesHMaster"></param>
        /// <param name="lstSalesDetails"></param>
        public bool TransactionPos(SalesHMaster salesHMaster, List<SalesDetailMaster> lstSalesDetails)
        {
            // Uploads whatever Local last stored in tran and id; the two arguments are not used
            // here.
            return Cloud();

        }
        /// <summary>
        /// 存储至本地
        /// </summary>
        /// <param name="salesHMaster"></param>
        /// <param name="lstSalesDetails"></param>
        public bool Local(SalesHMaster salesHMaster, List<SalesDetailMaster> lstSalesDetails)
        {
            // Fills the shared fields id and tran from the sale header and lines, then saves tran
            // locally through TransactionInfoAdd. Cloud reads the same fields afterwards.
            StringBuilder strSb = new StringBuilder();
            Hashtable h = new Hashtable();
            //云打印流水信息 
            id = Utils.GuidToStringID();
            tran = new TransactionInfo();
            tran.UserName = "drasaria";
            tran.Password = "<PASSWORD>";
            tran.Id = id;
            tran.TransactionTime = salesHMaster.SalesTime;
            tran.StoreCode = salesHMaster.StoreId;
            tran.TicketNum = salesHMaster.SalesNo;
            // The payment code is chosen from the PayInfo text, checked in this order: 微信 "1", 支付宝
            // "2", 现金 "3", anything else "4". The first match wins, so "微信+现金" gives "1". Empty
            // PayInfo gives "4".
            string PaymentMethod = "4";
            if (!string.IsNullOrEmpty(salesHMaster.PayInfo))
            {
                if (salesHMaster.PayInfo.Contains("微信"))
                {
                    PaymentMethod = "1";
                }
                else if (salesHMaster.PayInfo.Contains("支付宝"))
                {
                    PaymentMethod = "2";
                }
                else if (salesHMaster.PayInfo.Contains("现金"))
                {
                    PaymentMethod = "3";
                }
                else
                {
                    PaymentMethod = "4";
                }
            }
            tran.PaymentMethod = PaymentMethod;
            tran.Teller = salesHMaster.CreatedBy;
            tran.Shift = "";
            // Package count is the header's total quantity. ShouldReceive takes PayAmt and
            // receiveInFact takes SalesAmt.
            tran.PackageNum = salesHMaster.SalesQty;
            tran.ShouldReceive = salesHMaster.PayAmt;
            tran.TakeChange = DataParse.GetDecimal(salesHMaster.ChangeAmt);
            tran.receiveInFact = salesHMaster.SalesAmt;
            tran.recordUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            tran.Note = salesHMaster.Remark;

            List<transaction_goods_detail> lstDetail = new List<transaction_goods_detail>();
            // Each sale line is written twice: once as a typed detail object and once as a JSON
            // object for the TranGoodsDetail text.
            foreach (SalesDetailMaster x in lstSalesDetails)
            {
                transaction_goods_detail detail = new transaction_goods_detail();
                // Every detail row gets the same id as the transaction. The sale number goes in
                // TransactionId.
                detail.Id = id;
                detail.TransactionId = string.IsNullOrEmpty(salesHMaster.SalesNo) ? "" : salesHMaster.SalesNo;
                detail.GoodsCode = string.IsNullOrEmpty(x.ItemCode) ? "" : x.ItemCode;
                detail.GoodsName = string.IsNullOrEmpty(x.ItemName) ? "" : x.ItemName;
                string type = "5";
                detail.Type = type;
                detail.Unit = string.IsNullOrEmpty(x.UnitName) ? "" : x.UnitName;
                detail.Specification = string.IsNullOrEmpty(x.Specificateion) ? "" : x.Specificateion;
                detail.BatchNumber = "";
                detail.Supplier = string.IsNullOrEmpty(x.VendorName) ? "" : x.VendorName;
                // A value whose text form is empty is stored as 0; otherwise the line's value is
                // copied.
                detail.Retailprice = string.IsNullOrEmpty(x.RetailPrice.ToString()) ? 0 : x.RetailPrice;
                detail.UnitPrice = string.IsNullOrEmpty(x.SalesPrice.ToString()) ? 0 : x.SalesPrice;
                detail.Quantity = string.IsNullOrEmpty(x.SalesQty.ToString()) ? 0 : x.SalesQty;
                detail.ActualPrice = string.IsNullOrEmpty(x.SellingPrice.ToString()) ? 0 : x.SellingPrice;
                detail.Note = "";
                lstDetail.Add(detail);

                // The one Hashtable is cleared and refilled for each line, so each JSON object
                // holds only the current line's keys.
                h.Clear();
                h.Add("TRANSACTION_ID", string.IsNullOrEmpty(salesHMaster.SalesNo) ? "" : salesHMaster.SalesNo);
                h.Add("GOODS_CODE", string.IsNullOrEmpty(x.ItemCode) ? "" : x.ItemCode);
                h.Add("GOODS_NAME", string.IsNullOrEmpty(x.ItemName) ? "" : x.ItemName);
                h.Add("TYPE", "5");
                h.Add("UNIT", string.IsNullOrEmpty(x.UnitName) ? "" : x.UnitName);
                h.Add("SPECIFICATION", string.IsNullOrEmpty(x.Specificateion) ? "" : x.Specificateion);
                h.Add("BATCH_NUMBER", "");
                h.Add("SUPPLIER", string.IsNullOrEmpty(x.VendorName) ? "" : x.VendorName);
                h.Add("RETAIL_PRICE", string.IsNullOrEmpty(x.RetailPrice.ToString()) ? 0 : x.RetailPrice);
                h.Add("UNIT_PRICE", string.IsNullOrEmpty(x.SalesPrice.ToString()) ? 0 : x.SalesPrice);
                h.Add("QUANTITY", string.IsNullOrEmpty(x.SalesQty.ToString()) ? 0 : x.SalesQty);
                h.Add("ACTUAL_PRICE", string.IsNullOrEmpty(x.SellingPrice.ToString()) ? 0 : x.SellingPrice);
                h.Add("NOTE", "");
                string lineJson = JsonConvert.SerializeObject(h);
                // JSON objects are joined with "$" and have no leading separator, for example
                // "{…}${…}". An empty line list gives an empty string.
                if (strSb.Length == 0)
                {
                    strSb.Append(lineJson.ToString());
                }
                else
                {
                    strSb.Append("$" + lineJson.ToString());
                }
            }
            tran.TranGoodsDetail = strSb.ToString();
            tran.TransactionDetail = lstDetail;
            // The result of the local save is the method's result.
            return SalesCommonBLL.GetInstance().TransactionInfoAdd(tran);
        }
        /// <summary>
        /// 本地传到云端
        /// </summary>
        public bool Cloud()
        {
            // Sends tran's fields to the transaction service. The time argument is the current
            // clock time, not tran.TransactionTime.
            MyServicePortTypeClient my = new MyServicePortTypeClient();
            // The service answers "1" on success. Only then is the local record for the current id
            // updated, and only then does the method return true.
            if (my.insertTransaction(tran.UserName, tran.Password, DateTime.Now, tran.StoreCode, tran.TicketNum, tran.PaymentMethod, tran.Teller, tran.Shift, tran.PackageNum.ToString(), Convert.ToDouble(tran.ShouldReceive), Convert.ToDouble(tran.TakeChange), Convert.ToDouble(tran.receiveInFact), tran.Note, tran.TranGoodsDetail, "") == "1")
            {
                //删除本地记录
                SalesCommonBLL.GetInstance().TransactionInfoUpdate(id);
                return true;
            }
            return false;

        }

        /// <summary>
        /// 保存桌台消费信息
        /// </summary>
        /// <param name="TableParam"></param>
        /// <returns></returns>
        public static TableTransferParam SaveSales(TableTransferParam TableParam)
        {
            // Returns the updated TableParam when the server accepts the bill and returns data.
            // Every validation failure, server failure or exception returns null after a message
            // or log entry.
            try
            {
                // Missing table data or a missing pre-sale header is only logged, with no message
                // box.
                if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                {
                    if (string.IsNullOrEmpty(TableParam.AreaCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("区域编号不能为空!");
                        return null;
                    }
                    if (string.IsNullOrEmpty(TableParam.AreaName))
                    {
                        DrasaRiaMessageBox.ShowMsg("区域名称不能为空!");
                        return null;
                    }
                    if (string.IsNullOrEmpty(TableParam.TableCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("桌台编号不能为空!");
                        return null;
                    }
                    if (string.IsNullOrEmpty(TableParam.TableName))
                    {
                        DrasaRiaMessageBox.ShowMsg("桌台名称不能为空!");
                        return null;
                    }

                    TableSalesHMaster tableSalesHMaster = new TableSalesHMaster();
                    // Each line's amount is salesPrice × salesQty, cut to two decimals by
                    // DataParse.GetDecimal, and the header total is the sum of the per-line
                    // results. For example, 12.50 × 3 gives 37.50.
                    TableParam.apiStoreTable.preSaleshDto.salesAmt = TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Sum(p => DataParse.GetDecimal(p.salesPrice * p.salesQty, 2));
                    TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.ForEach(p => { p.salesAmt = DataParse.GetDecimal(p.salesPrice * p.salesQty, 2); });
                    // The request is the table's own preSaleshDto, so the customer fields below
                    // are set on the object that is sent. The new TableSalesHMaster created above
                    // is replaced.
                    tableSalesHMaster = TableParam.apiStoreTable.preSaleshDto;
                    if (TableParam.SelectedCustomer != null && !string.IsNullOrEmpty(TableParam.SelectedCustomer.id))
                    {
                        tableSalesHMaster.custId = TableParam.SelectedCustomer.id;
                        tableSalesHMaster.custCode = TableParam.SelectedCustomer.custCode;
                        tableSalesHMaster.custName = TableParam.SelectedCustomer.custName;
                        tableSalesHMaster.custPhone = TableParam.SelectedCustomer.custMobile;
                        tableSalesHMaster.custAddr = TableParam.SelectedCustomer.addr;
                    }
                    else
                    {
                        // Without a selected customer, the customer fields are cleared to empty
                        // strings rather than left as they were.
                        tableSalesHMaster.custId = string.Empty;
                        tableSalesHMaster.custCode = string.Empty;
                        tableSalesHMaster.custName = string.Empty;
                        tableSalesHMaster.custPhone = string.Empty;
                        tableSalesHMaster.custAddr = string.Empty;
                    }
                    ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                    // The API call runs inside the waiting dialog with the given message and the
                    // value 30. rm is filled from that callback before ShowDialog returns.
                    FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
                    {
                        rm = APITableRuleBLL.PosBillingEdit(tableSalesHMaster);
                    }, 30, "正在保存消费信息,请稍后...");
                    frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                    frmWaiting.ShowDialog();
                    // A message from the waiting dialog means the call did not finish normally. It
                    // is logged and shown, and the bill is not updated.
                    if (!string.IsNullOrEmpty(frmWaiting.Message))
                    {
                        Log.SaveLogByBusiness(frmWaiting.Message);
                        DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
                        return null;
                    }
                    // On failure both the transport error and the server's msg are shown when
                    // present.
                    if (!rm.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                        }
                        if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                        {
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        }
                        return null;
                    }
                    if (rm.IsSuccess)
                    {
                        // Server code "0" with data replaces the table's pre-sale header with the
                        // server's version, so later edits start from the saved bill.
                        if (rm.Data.code.Equals("0"))
                        {
                            if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.data))
                            {
                                JsonFile<TableSalesHMaster> json = new JsonFile<TableSalesHMaster>();
                                TableSalesHMaster data = json.GetInstanceByStr(rm.Data.data);
                                if (data != null && TableParam != null && TableParam.apiStoreTable != null)
                                {
                                    TableParam.apiStoreTable.preSaleshDto = data;
                                    return TableParam;
                                }
                            }
                        }
                        else
                        {
                            // A non-"0" code shows the server's msg and returns null.
                            Log.SaveLogByBusiness(rm.Data.msg);
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                            return null;
                        }
                    }

                }
                else
                {
                    Log.SaveLogByBusiness("销售数据为空!");
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is logged in full and its message shown, and the method then
                // returns null.
                Log.SaveLogByBusiness(ex.ToString());
                DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
            return null;
        }
    }
}

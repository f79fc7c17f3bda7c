/*
 * Builds a printable takeaway sales header from an incoming delivery order, sends such a header's
 * lines to label printing, and provides shared sales-screen helpers for quantities, rounding,
 * staff lookup, suspend and resume write-back, batch reset, bonus rows and advance-order context.
 * GetSalesHMaster copies the order header and lines into a SalesHMaster, and when asked it
 * enriches each line with item print settings fetched in one batch query. WMTagImportPrint then
 * passes that header and its lines to CommonLablePrint. The amount helpers read RoundType and
 * sRoundType from SysConfig's G_BaseParamConfig on every call, so the same input can round
 * differently under another store configuration. CancelAndReuseSales and RefreshAdvance forward to
 * the CancelAndReuse and RefreshAppointment handlers only when handlers are attached.
 */
using DrasaRia.API;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.ItemManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.Pay;
using DrasaRia.TControl;
using DrasaRia.SysManageUI;
using DrasaRia.CustManageUI;
using DrasaRia.SysManage;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// 根据外卖单获取外卖销售单HMaster
        /// </summary>
        /// <param name="wmMaster"></param>
        /// <param name="printLabelKit">true--显示包装盒，false--不显示包装盒</param>
        /// <returns></returns>
        public static SalesHMaster GetSalesHMaster(WaimaiMaster wmMaster, bool printLabelKit)
        {
            // Stays null when wmMaster is null; any exception raised after the header object
            // exists is logged and the partly filled header is returned from the final return
            // instead of the one inside the try.
            SalesHMaster salesHMaster = null;
            try
            {
                if (wmMaster != null)
                {
                    List<ItemMaster> itemMasterslist = new List<ItemMaster>();

                    salesHMaster = new SalesHMaster();
                    List<SalesDetailMaster> salesDetailMasterslist = new List<SalesDetailMaster>();

                    //有半标和全标的需求时，再次查询商品
                    if (printLabelKit)
                    {
                        // Items are looked up once for the whole order and only when label or kit
                        // printing is wanted; otherwise the list stays empty and the per-line
                        // print-setting block below is skipped entirely.
                        itemMasterslist = WaimaiBLL.GetInstance().GetWmSalesModel(wmMaster.waimaiDetailList);
                    }

                    salesHMaster.Id = wmMaster.Id;
                    salesHMaster.StoreId = wmMaster.storeId;
                    salesHMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    // Keeps the first ten characters of createdTime, such as a yyyy-MM-dd prefix;
                    // a shorter or null value throws, which the catch logs.
                    salesHMaster.SalesDate = wmMaster.createdTime.Substring(0, 10);
                    salesHMaster.SalesNo = wmMaster.orderId;
                    salesHMaster.CustName = wmMaster.recipientName;
                    salesHMaster.CustPhone = wmMaster.recipientPhone;
                    salesHMaster.CustAddr = wmMaster.recipientAddress;
                    // The order's own customer address is the fallback when the recipient address
                    // is null or empty; a null fallback becomes an empty string.
                    if (string.IsNullOrEmpty(salesHMaster.CustAddr))
                    {
                        salesHMaster.CustAddr = wmMaster.custAddr ?? "";
                    }
                    salesHMaster.CustBalance = wmMaster.custBalance ?? 0m;
                    salesHMaster.SalesAmt = wmMaster.totalPrice;
                    salesHMaster.Remark = wmMaster.description;
                    // Only lines whose relatedType is "M" (any case) are counted, and a null
                    // quantity counts as zero; lines M×2, G×1 and M×3 give a header quantity of 5.
                    salesHMaster.SalesQty = wmMaster.waimaiDetailList.Where(p => string.Compare(p.relatedType, "M", true) == 0).Sum(p => p.quantity ?? 0);
                    salesHMaster.CreatedBy = wmMaster.createdBy;
                    salesHMaster.CreatedTime = wmMaster.createdTime;
                    salesHMaster.tableName = wmMaster.tableName;
                    salesHMaster.tableNo = wmMaster.tableCode;
                    salesHMaster.personNum = wmMaster.personNum != null ? (decimal)wmMaster.personNum : null;
                    // Cashier fields come from the staff member logged in on this POS, not from
                    // the order.
                    salesHMaster.CashierId = SysConfig.GetInstance().G_LoginStaff.Id;
                    salesHMaster.CashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                    salesHMaster.CashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                    salesHMaster.POSId = SysConfig.POSId;
                    salesHMaster.pickUpNumber = wmMaster.pickUpNumber;
                    salesHMaster.deliverTime = wmMaster.deliverTime;
                    salesHMaster.userOrderNo = wmMaster.userOrderNo;
                    salesHMaster.userExtraInfo = wmMaster.userExtraInfo;

                    string serialNum = string.Empty;
                    // The serial number is today's yyMMdd, then POSId, then the last four
                    // characters of SalesNo; with POSId "01" and SalesNo ending "5678" it ends in
                    // "015678". It is left empty when SalesNo is shorter than eight characters.
                    if (salesHMaster.SalesNo.Length >= 8)
                    {
                        serialNum = DateTime.Now.ToString("yyMMdd") + salesHMaster.POSId + salesHMaster.SalesNo.Substring(salesHMaster.SalesNo.Length - 4, 4);
                    }
                    salesHMaster.SerialNum = serialNum;

                    // Any platform type other than the four tested here falls through to the final
                    // display name.
                    if (wmMaster.WaiMaiTypeEnum == WMType.meituan)
                    {
                        salesHMaster.wmTypeName = "美团外卖";
                    }
                    else if (wmMaster.WaiMaiTypeEnum == WMType.eleme)
                    {
                        salesHMaster.wmTypeName = "饿了么外卖";
                    }
                    else if (wmMaster.WaiMaiTypeEnum == WMType.lingshi)
                    {
                        salesHMaster.wmTypeName = "粉丝达人";
                    }
                    else if (wmMaster.WaiMaiTypeEnum == WMType.cantao)
                    {
                        salesHMaster.wmTypeName = "餐道";
                    }
                    else
                    {
                        salesHMaster.wmTypeName = "微店";
                    }
                    //赋值配送方式说明
                    if (wmMaster.WaiMaiTypeEnum == WMType.meituan)
                    {
                        if (!string.IsNullOrEmpty(wmMaster.deliverTime))
                        {
                            salesHMaster.logisticsTypeName = "到店自提";
                        }
                        else
                        {
                            salesHMaster.logisticsTypeName = "外送-" + salesHMaster.wmTypeName;
                        }
                    }
                    else
                    {
                        if (wmMaster.logisticsType == "4" || wmMaster.logisticsType == "5")
                        {
                            salesHMaster.logisticsTypeName = "到店自提";
                        }
                        else
                        {
                            salesHMaster.logisticsTypeName = "外送-" + salesHMaster.wmTypeName;
                        }

                    }
                    salesHMaster.daySeq = wmMaster.daySeq;
                    salesHMaster.waimaiType = wmMaster.waimaiType;
                    salesHMaster.fromType = wmMaster.fromType;
                    salesHMaster.fromTypeName = wmMaster.fromTypeName;
                    //取餐号
                    if (wmMaster.WaiMaiTypeEnum == WMType.meituan || wmMaster.WaiMaiTypeEnum == WMType.eleme || wmMaster.WaiMaiTypeEnum == WMType.cantao)
                    {
                        salesHMaster.mealNo = salesHMaster.wmTypeName + "#" + wmMaster.daySeq;
                    }
                    else
                    {
                        salesHMaster.mealNo = salesHMaster.wmTypeName + "#" + wmMaster.pickUpNumber;

                        if (wmMaster.logisticsType == "4" || wmMaster.logisticsType == "5")//配送方式:4-到店自提 5-美团到店付
                        {
                            //微店到店取餐时选择【打包】或【堂食】 eatWay=1-打包;2-堂食
                            salesHMaster.SalesmanName2 = string.Compare(wmMaster.eatWay, "1", true) == 0 ? "打包" : "堂食";
                        }

                    }

                    //微商城平台订单号
                    if (!string.IsNullOrEmpty(wmMaster.userOrderNo))
                    {
                        salesHMaster.wmOrderNo = wmMaster.userOrderNo;
                    }

                    //付款方式
                    //PayTypeEnum {1-"货到付款",2-"在线支付",3-"会员支付",4-到店支付,5-微信支付}
                    if (wmMaster.PayTypeEnum == WMPayType.paylast)
                    {
                        salesHMaster.PayInfo = "货到付款";
                    }
                    else if (wmMaster.PayTypeEnum == WMPayType.alreadyPay)
                    {
                        salesHMaster.PayInfo = "在线支付";
                    }
                    else if (wmMaster.PayTypeEnum == WMPayType.memberPay)
                    {
                        salesHMaster.PayInfo = "会员支付";
                    }
                    else if (wmMaster.PayTypeEnum == WMPayType.arrivePay)
                    {
                        salesHMaster.PayInfo = "到店支付";
                    }
                    else if (wmMaster.PayTypeEnum == WMPayType.wxpay)
                    {
                        salesHMaster.PayInfo = "微信支付";
                    }
                    else if (wmMaster.PayTypeEnum == WMPayType.sbpay)
                    {
                        salesHMaster.PayInfo = "扫呗支付";
                    }

                    // Lines are visited grouped by relatedType, and the list is re-sorted by
                    // LineNo afterwards. Because OrderBy is stable, lines that share a LineNo keep
                    // this relatedType order.
                    foreach (var itemdetail in wmMaster.waimaiDetailList.OrderBy(p => p.relatedType).ToList())
                    {
                        SalesDetailMaster detail = new SalesDetailMaster();

                        detail.id = itemdetail.Id;
                        detail.ReturnKPrint = itemdetail.ReturnKPrint;

                        detail.ItemId = itemdetail.itemId;
                        detail.ItemCode = itemdetail.barCode;
                        detail.ItemName = itemdetail.goodsName;
                        detail.ShopPrice = itemdetail.price;
                        detail.SalesQty = TData.DataParse.GetDecimal(itemdetail.quantity);
                        // Shop and sales amounts are both plain price × quantity with no discount
                        // applied; a price of 12.5 and a quantity of 2 give 25 for both.
                        detail.ShopAmt = detail.ShopPrice * detail.SalesQty;
                        detail.SalesAmt = detail.ShopPrice * detail.SalesQty;
                        detail.SalesPrice = itemdetail.price;
                        detail.RetailPrice = itemdetail.price;
                        detail.CreatedBy = itemdetail.createdBy;
                        detail.CreatedTime = itemdetail.createdTime;
                        detail.Define3 = wmMaster.remark;
                        detail.UnitName = itemdetail.unitName;
                        // LineNo comes from the platform sortNo and sets the final line order at
                        // the end of the method.
                        detail.LineNo = TData.DataParse.GetInt(itemdetail.sortNo);
                        detail.Define1 = itemdetail.flavor;
                        detail.Define2 = itemdetail.feedingName;
                        detail.Define3 = itemdetail.remark;
                        detail.Define5 = itemdetail.flavor;
                        detail.feeding = itemdetail.feeding;
                        detail.feedingName = itemdetail.feedingName;
                        detail.relatedType = itemdetail.relatedType;

                        //检查商品是否已经同步
                        if (printLabelKit)
                        {
                            if (itemMasterslist != null && itemMasterslist.Count > 0)
                            {
                                // Matches the line to a looked-up item by barcode and takes the
                                // first match; a code with no match leaves cm null.
                                ItemMaster cm = itemMasterslist.Where(p => p.ItemCode == detail.ItemCode).FirstOrDefault() == null
                                    ? null : itemMasterslist.Where(p => p.ItemCode == detail.ItemCode).FirstOrDefault();
                                if (cm != null)
                                {
                                    // Item print settings, type, label flag and specification are
                                    // copied only from a matched item; unmatched lines keep the
                                    // defaults set above.
                                    detail.PrintKitSeting = cm.printKitSeting;
                                    detail.PrintLabSeting = cm.printLabSeting;
                                    detail.ItemType = cm.ItemType;
                                    detail.IsLabelPrint = cm.IsLabelPrint;
                                    detail.Specificateion = cm.Specification;

                                    //半标片打印机未选择
                                    if (string.IsNullOrEmpty(cm.printKitSeting) && SysConfig.GetInstance().SysINIData.WmNoSelectPrint == "1"
                                        && SysConfig.GetInstance().lstStorePrinter != null && SysConfig.GetInstance().lstStorePrinter.Count > 0)
                                    {
                                        StorePrinter storePrinter = SysConfig.GetInstance().lstStorePrinter[0];
                                        detail.PrintKitSeting = storePrinter.id;
                                    }
                                }
                                else
                                {
                                    //未同步美团菜品 默认选择第一个本地打印机
                                    if (SysConfig.GetInstance().SysINIData.WmNoSelectPrint == "1" && SysConfig.GetInstance().lstStorePrinter != null
                                        && SysConfig.GetInstance().lstStorePrinter.Count > 0)
                                    {
                                        StorePrinter storePrinter = SysConfig.GetInstance().lstStorePrinter[0];
                                        detail.PrintKitSeting = storePrinter.id;
                                    }
                                }
                            }
                            else
                            {
                                //未查询到商品 默认选择第一个本地打印机
                                if (SysConfig.GetInstance().SysINIData.WmNoSelectPrint == "1" && SysConfig.GetInstance().lstStorePrinter != null
                                    && SysConfig.GetInstance().lstStorePrinter.Count > 0)
                                {
                                    StorePrinter storePrinter = SysConfig.GetInstance().lstStorePrinter[0];
                                    detail.PrintKitSeting = storePrinter.id;
                                }
                            }
                        }

                        //背光餐盒
                        if (wmMaster.WaiMaiTypeEnum == WMType.weidian && itemdetail.relatedType == "G")
                        {
                            detail.mPid = itemdetail.pOrderDetailId;
                        }

                        salesDetailMasterslist.Add(detail);
                    }

                    // Sorts by LineNo after all lines are built, so the printed order follows the
                    // platform sort numbers rather than relatedType.
                    salesDetailMasterslist = salesDetailMasterslist.OrderBy(p => p.LineNo).ToList();

                    salesHMaster.salesDetailMasterslist = salesDetailMasterslist;
                    return salesHMaster;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("GetSalesHMaster:" + ex.Message);
            }

            return salesHMaster;

        }

        /// <summary>
        /// 外卖销售单导入
        /// </summary>
        /// <param name="salesH"></param>
        /// <returns></returns>
        public static void WMTagImportPrint(SalesHMaster salesH)
        {
            // Prints only when the header has at least one detail line; a null header, a null list
            // or an empty list is logged and nothing is printed.
            if (salesH != null && salesH.salesDetailMasterslist != null && salesH.salesDetailMasterslist.Count > 0)
            {
                DrasaRia.CommonLablePrint.PrintSalesLabel(salesH.salesDetailMasterslist, salesH);
            }
            else
            {
                Log.SaveLogByError("外卖打印标签-打印商品明细为空.");
            }
        }

        /// <summary>
        /// 接口获取营业员信息
        /// </summary>
        /// <param name="idCodeName"></param>
        /// <returns></returns>
        public static StaffMaster GetSalesMan(string idCodeName)
        {
            List<StaffMaster> lstStaffMaster = null;

            // Returns the first staff member the query yields for the id, code or name; an empty
            // or null result gives null.
            lstStaffMaster = StaffBLL.GetInstance().GetSalesman(idCodeName).Data;

            if (lstStaffMaster != null && lstStaffMaster.Count > 0)
            {
                return lstStaffMaster[0];
            }
            return null;
        }

        //金额计算相关-----------------------------

        /// <summary>
        /// 获取销售数量
        /// </summary>
        /// <param name="curSalesQty"></param>
        /// <returns></returns>
        public static decimal GetSalesQty(decimal curSalesQty)
        {
            // Zero and negative quantities are returned unchanged. For a positive value, a
            // fractional part that rounds to zero at three decimals is dropped: 2.000 becomes 2,
            // and 2.0004 rounds to 2, while 2.5 is kept. The test looks for "." in ToString
            // output, so a culture using a comma separator returns the value unchanged.
            if (curSalesQty > 0)
            {
                string strSalesQty = curSalesQty.ToString();
                if (strSalesQty.Contains("."))
                {
                    string[] arrSalesQty = strSalesQty.Split('.');
                    if (arrSalesQty.Length == 2)
                    {
                        if (decimal.Round(decimal.Parse("0." + arrSalesQty[1]), 3) > 0)
                        {
                            return curSalesQty;
                        }
                        else
                        {
                            return decimal.Round(curSalesQty);
                        }
                    }
                }
            }
            return curSalesQty;
        }

        /// <summary>
        /// 获取回写销售明细数量金额挂起时用
        /// </summary>
        /// <param name="item">ItemCode主key查询结果</param>
        /// <param name="obj">单品数量金额对象</param>
        /// <param name="isBack">true：退去时回写，挂起时调用会改变item的值</param>
        public static void GetItemWriteBack(ref ItemMaster item, SalesDetailMaster obj, bool isBack)
        {
            //挂起时回去原来的值
            if (isBack && obj != null)
            {
                // The suspend direction reloads the item from the local store by the line's ItemId
                // and replaces the caller's reference through ref. If no row is found, the method
                // returns and the caller's item is left as it was.
                string strWhere = " and id = @id ";
                List<ItemMaster> lstItem = ItemBLL.getInstance().GetModelList(strWhere, new SQLiteParameter[] { new SQLiteParameter("@id", obj.ItemId) });
                if (lstItem == null || lstItem.Count <= 0)
                {
                    return;
                }

                item = lstItem[0];

                // Line-level overrides such as name, gross weight, measure flag, unit, unit
                // quantity and price, and the zero-price flag are laid over the freshly loaded
                // item so the resumed sale sees what was on the line.
                item.ItemName = obj.ItemName;
                item.grossWeight = obj.grossWeight;
                item.MeasureFlag = obj.MeasureFlag;
                item.UnitName = obj.UnitName;
                item.UnQuantity = obj.UnQuantity;
                item.UnPrice = obj.UnPrice;
                item.PriceIsZero = obj.PriceIsZero;
            }
            //退去或重开时写入原来的值
            if (!isBack && item != null)
            {
                // The restore direction copies the same fields back from item to the line, and a
                // null gross weight becomes 0. Only item is null-checked here, so obj must not be
                // null.
                obj.ItemName = item.ItemName;
                obj.grossWeight = item.grossWeight ?? 0;
                obj.MeasureFlag = item.MeasureFlag;
                obj.UnitName = item.UnitName;
                obj.UnQuantity = item.UnQuantity;
                obj.UnPrice = item.UnPrice;
                obj.PriceIsZero = item.PriceIsZero;
            }
        }

        /// <summary>
        ///挂起重开时，重算批次——只计算需要重新计算批次的
        /// </summary>
        /// <param name="obj">回写流水主键ID</param>
        public static void RereshBatchs(SalesDetailMaster obj)
        {
            if (obj != null)
            {
                // Only weighed and ordinary items that are flagged for recalculation and hold at
                // least one batch are touched; all others keep their batches.
                if (obj.FlagType == MeasureFlagType.weigh || obj.FlagType == MeasureFlagType.no) //称重品 和 普通单品
                {
                    if (obj.AginCalcBatch && obj.LstBatchs != null && obj.LstBatchs.Count > 0)
                    {
                        decimal salaeqty = obj.SalesQty;
                        // Keeps only the first batch, sets its quantity to the whole line
                        // quantity, and rebuilds the list with that one entry keyed by batchNo;
                        // batches A(3) and B(2) with SalesQty 5 become a single A(5).
                        BatchDetailMaster objbatch = obj.LstBatchs[0].Value as BatchDetailMaster;
                        objbatch.BatchQty = salaeqty;
                        obj.LstBatchs.Clear();
                        obj.LstBatchs.Add(new System.Collections.DictionaryEntry()
                        {
                            Key = objbatch.batchNo,
                            Value = objbatch
                        });
                    }
                }
            }
        }

        /// <summary>
        /// 计算整单实收金额
        /// </summary>
        /// <param name="orgAmt"></param>
        /// <returns></returns>        
        public static decimal CalcAmtByRoundType(decimal orgAmt)
        {
            string curRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            SRoundType curSRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            decimal tmpRealSalesAmt = orgAmt;

            // Under the integer sub-mode, RoundType picks the rule; 12.37 gives 12.37 for "0", 12
            // for "1", 12.3 for "2", 12 for "3" and 12.4 for "4". Any unlisted code rounds to one
            // decimal.
            if (curSRoundType == SRoundType.toInt)
            {
                switch (curRoundType)
                {
                    case "0":
                        {
                            tmpRealSalesAmt = orgAmt;
                            break;
                        }
                    case "1":
                        {
                            tmpRealSalesAmt = Math.Floor(orgAmt);
                            break;
                        }
                    case "2":
                        {
                            tmpRealSalesAmt = Math.Floor(orgAmt * 10) / 10;
                            break;
                        }
                    case "3":
                        {
                            tmpRealSalesAmt = decimal.Round(orgAmt, 0, MidpointRounding.AwayFromZero);
                            break;
                        }
                    case "4":
                        {
                            tmpRealSalesAmt = decimal.Round(orgAmt, 1, MidpointRounding.AwayFromZero);
                            break;
                        }
                    case "5":
                        {
                            // Rounds down to a half unit by comparing the digits after "."
                            // (rounded to two places) with 0.5: 12.37 gives 12 and 12.68 gives
                            // 12.5. A value printed without "." is returned unchanged.
                            string strOrgAmt = orgAmt.ToString();
                            if (strOrgAmt.Contains("."))
                            {
                                string[] arrOrgAmt = strOrgAmt.Split('.');
                                if (arrOrgAmt.Length == 2)
                                {
                                    if (decimal.Round(decimal.Parse("0." + arrOrgAmt[1]), 2) >= (decimal)0.5)
                                    {
                                        tmpRealSalesAmt = decimal.Parse(arrOrgAmt[0]) + (decimal)0.5;
                                    }
                                    else
                                    {
                                        tmpRealSalesAmt = decimal.Parse(arrOrgAmt[0]);
                                    }
                                }
                                else
                                {
                                    tmpRealSalesAmt = orgAmt;
                                }
                            }
                            else
                            {
                                tmpRealSalesAmt = orgAmt;
                            }
                            break;
                        }
                    default:
                        {
                            tmpRealSalesAmt = decimal.Round(orgAmt, 1, MidpointRounding.AwayFromZero);
                            break;
                        }
                }
            }
            else if (curSRoundType == SRoundType.one)
            {
                // The "one" sub-mode rounds to cents, with halves rounded away from zero, and
                // ignores RoundType.
                tmpRealSalesAmt = decimal.Round(orgAmt, 2, MidpointRounding.AwayFromZero);
            }
            else if (curSRoundType == SRoundType.two)
            {
                // The "two" sub-mode rounds to three decimals and then truncates to cents: 12.3456
                // becomes 12.346, then 1234.6, then floor 1234, giving 12.34.
                tmpRealSalesAmt = Math.Floor(decimal.Round(orgAmt, 3) * 100) / 100;
            }
            else
            {
                tmpRealSalesAmt = DataParse.GetDecimal(orgAmt);
            }

            return tmpRealSalesAmt;
        }

        /// <summary>
        /// 根据销售实收计算当前清算金额
        /// </summary>
        /// <param name="lstSales"></param>
        /// <returns></returns>
        public static decimal GetShopSalesAmt(List<SalesDetailMaster> lstSales, out decimal roundAmt)
        {
            string curRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            roundAmt = 0;
            bool IsMinus = false;

            // Free lines and lines with IsTimesDK set to "1" are left out of the goods total, but
            // AdditionAmt is summed over every line. Both sums are rounded to three decimals.
            decimal shopSalesAmt = decimal.Round(lstSales.Where(p => p.IsFree != "1" && p.IsTimesDK != "1").Sum(p => p.ShopSalesAmt), 3);
            decimal sparesPrice = decimal.Round(lstSales.Sum(p => p.AdditionAmt), 3);

            // A negative goods total is rounded by its magnitude and the sign is restored at the
            // end. The additions are added to that magnitude, and roundAmt stays non-negative for
            // rounding down; -10.37 under RoundType "1" returns -10 with roundAmt 0.37.
            if (shopSalesAmt < 0)
            {
                IsMinus = true;
                shopSalesAmt = Math.Abs(shopSalesAmt);
            }

            shopSalesAmt = shopSalesAmt + sparesPrice;

            decimal tmpRealSalesAmt = shopSalesAmt;

            // Unlike CalcAmtByRoundType, rounding happens here only when the sub-mode is not the
            // integer one. RoundType "0" or an unlisted code leaves the total unrounded with
            // roundAmt 0.
            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.toInt)
            {
                if (curRoundType == "1")
                {
                    tmpRealSalesAmt = Math.Floor(shopSalesAmt);
                }
                else if (curRoundType == "2")
                {
                    tmpRealSalesAmt = Math.Floor(shopSalesAmt * 10) / 10;
                }
                else if (curRoundType == "3")
                {
                    tmpRealSalesAmt = decimal.Round(shopSalesAmt, 0, MidpointRounding.AwayFromZero);
                }
                else if (curRoundType == "4")
                {
                    tmpRealSalesAmt = decimal.Round(shopSalesAmt, 1, MidpointRounding.AwayFromZero);
                }
                else if (curRoundType == "5")
                {
                    string strOrgAmt = shopSalesAmt.ToString();
                    if (strOrgAmt.Contains("."))
                    {
                        string[] arrOrgAmt = strOrgAmt.Split('.');
                        if (arrOrgAmt.Length == 2)
                        {
                            if (decimal.Round(decimal.Parse("0." + arrOrgAmt[1]), 2) >= (decimal)0.5)
                            {
                                tmpRealSalesAmt = decimal.Parse(arrOrgAmt[0]) + (decimal)0.5;
                            }
                            else
                            {
                                tmpRealSalesAmt = decimal.Parse(arrOrgAmt[0]);
                            }
                        }
                        else
                        {
                            tmpRealSalesAmt = shopSalesAmt;
                        }
                    }
                    else
                    {
                        tmpRealSalesAmt = shopSalesAmt;
                    }
                }

                // roundAmt is the amount dropped by rounding; 25.68 under RoundType "5" becomes
                // 25.5 with roundAmt 0.18.
                roundAmt = shopSalesAmt - tmpRealSalesAmt;
            }
            else
            {
                // Under the integer sub-mode the total stays unrounded and roundAmt is the
                // per-line RoundAmt summed over the same lines, rounded to two decimals.
                roundAmt = decimal.Round(lstSales.Where(p => p.IsFree != "1" && p.IsTimesDK != "1").Sum(p => p.RoundAmt), 2);
            }

            if (IsMinus)
            {
                tmpRealSalesAmt = -tmpRealSalesAmt;
            }

            return tmpRealSalesAmt;

        }

        /// <summary>
        /// 取消并重开
        /// </summary>
        /// <param name="objItem"></param>
        public static void CancelAndReuseSales(ItemMaster objItem)
        {
            // Raises CancelAndReuse with the item only when a handler is attached; otherwise the
            // call does nothing.
            if (CancelAndReuse != null)
            {
                CancelAndReuse(objItem);
            }
        }

        /// <summary>
        /// 获取营业员提成
        /// 处理整单政策的表头的营业员数据，表身无营业员的处理，由于表身一品多销售互相推荐的营业员可能不是同一个。
        /// 除电子秤商品是做电子秤的营业员外，其余的都是做收银员的营业员
        /// </summary>
        /// <returns></returns>
        public static SalesDetailBonusMaster GetSalesDetailBonus(string workRefId, string staffWrokId, string staffWorkName, string staffid,
                       string staffCode, string staffName, ItemMaster item, CustMaster objCust, SalesDetailMaster objDetail, StaffMaster staffMan = null)
        {
            // With an item, the row describes one unit at its retail price: quantity 1, and retail
            // and real amounts equal RetailPrice with cost equal to PurchasePrice. Without one, it
            // is built from the detail line, so RetailPrice 8 and quantity 1.5 give a retailAmt of
            // 12. The id is a new GUID string, "_", and workRefId, and businessCode is "3" for
            // combined items and "1" otherwise. objDetail supplies transDetailId in both cases, so
            // it must not be null.
            return new SalesDetailBonusMaster()
            {
                id = string.Format("{0}_{1}", Common.Utils.GuidToStringID(), workRefId),
                storeId = SysConfig.GetInstance().G_StoreInfo.Id,
                storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
                businessCode = item != null ? (item.ItemsType == ItemsType.combine ? "3" : "1") :
                                     (objDetail.ItemTypeE == ItemsType.combine ? "3" : "1"),
                itemId = item != null ? item.Id : objDetail.ItemId,
                itemName = item != null ? item.ItemName : objDetail.ItemName,
                categoryId = item != null ? item.CategoryId : objDetail.CategoryId,
                categoryCode = item != null ? item.CateCode : objDetail.CategoryCode,
                categoryName = item != null ? item.CateName : objDetail.CategoryName,
                brandId = item != null ? item.BrandId : objDetail.BrandId,
                brandName = item != null ? item.BrandName : objDetail.BrandName,
                custId = objCust != null ? objCust.id : "",
                custName = objCust != null ? objCust.custName : "",
                salesQty = item != null ? 1 : objDetail.SalesQty,
                salesPrice = item != null ? item.RetailPrice : objDetail.RetailPrice,
                retailAmt = item != null ? item.RetailPrice : decimal.Round(objDetail.RetailPrice * objDetail.SalesQty, 3),
                realSalesAmt = item != null ? item.RetailPrice : objDetail.SalesAmt,
                costPrice = item != null ? item.PurchasePrice : objDetail.CostPrice,
                costAmt = item != null ? item.PurchasePrice : decimal.Round(objDetail.CostPrice * objDetail.SalesQty, 3),
                salesmanId = staffid,
                salesmanCode = staffCode,
                salesmanName = staffName,
                transDetailId = objDetail.id,
                transType = "S",
                transTime = Common.Utils.CurrentDateTimeToString,
                status = 0,
                custBelongManId = staffMan != null ? staffMan.Id : "",
                custBelongManCode = staffMan != null ? staffMan.StaffCode : "",
                custBelongManName = staffMan != null ? staffMan.StaffName : "",
                staffWorkId = staffWrokId,
                staffWorkName = staffWorkName,
                workType = 0, //收银员设置 default 0
            };
        }

        /// <summary>
        /// 刷新预售信息 并刷新上下文参数类ComParam
        /// </summary>
        /// <param name="orderH">接口预售单</param>
        /// <param name="objCust">会员</param>
        public static void RefreshAdvance(recordAdvanceOrderH orderH, CustMaster objCust)
        {
            // Handlers run before AdvanceToShop is replaced, so they still see the previous
            // advance context. orderH is dereferenced below, so it must not be null.
            if (RefreshAppointment != null)
            {
                RefreshAppointment(orderH, objCust);
            }
            // Stores the advance order on the shared CommonSales instance, with the order id as
            // Key and payAmt as Value, for later steps of the sale to read.
            GetInstance().AdvanceToShop = new DrasaRia.BaseForm.ComParam()
            {
                IsToShop = true,
                Key = orderH.id,
                Value = orderH.payAmt,
                OrderNo = orderH.advanceNo,
                Customer = objCust,
                Order = orderH
            };
        }
    }
}

/*
 * Records cashier operations in the operation log. SaveOpeLog maps a numeric operation code to a
 * display name. For order-wide actions it replaces the caller's content with a summary of the cart
 * lines. It then writes one entry through BLog with the POS id, the logged-in staff code, the
 * store id, the current HandoverHId and the authorizer. SelectOpeLog reads logged data back for a
 * date string through the same BLog instance. The login staff and store info must be set before
 * SaveOpeLog runs, because their fields are read without checks.
 */
using System.Collections.Generic;
using System.Linq;
using DrasaRia.TBLog;
using DrasaRia.ItemManage.Entity;
using System.Data;

namespace DrasaRia
{
    public class DailyOperateLog
    {
        /// <summary>
        /// 保存操作语句
        /// </summary>
        /// <param name="operateType">操作类型</param>
        /// <param name="optContent">操作内容</param>
        /// <param name="lstSalesItem">商品明细</param>
        /// <param name="authorizer">授权人</param>
        public static void SaveOpeLog(string operateType, string optContent, List<SalesDetailMaster> lstSalesItem, string authorizer)
        {
            // These values are read on each call, so the entry reflects the staff and store at the
            // moment of logging.
            string PosCode = SysConfig.POSId;//pos机编码
            string OptUser = SysConfig.GetInstance().G_LoginStaff.StaffCode;//操作员
            string StoreCode = SysConfig.GetInstance().G_StoreInfo.Id;//门店编码
            string OptName = string.Empty;//操作名称
            string Authorizer = authorizer;//授权人

            // Codes with no case, such as "4" and "5", leave OptName empty, but the entry is still
            // written with the caller's content.
            switch (operateType)
            {
                //删除购物车商品
                case "1":
                    OptName = "删除购物车商品";
                    break;
                //商品改价
                case "2":
                    OptName = "商品改价";
                    break;
                //商品改数量
                case "3":
                    OptName = "商品改数量";
                    break;
                //商品赠送
                case "6":
                    OptName = "商品赠送";
                    break;
                //整单取消
                case "7":
                    // For a whole-order cancel, a non-null list overwrites optContent with a
                    // summary, while a null list keeps the caller's text. For example, lines of
                    // qty 2 at 3.00 and qty 1 at 5.00 give a count of 3 and a total of 11.00. The
                    // count is the sum of SalesQty, so weighed lines add fractional amounts.
                    if (lstSalesItem != null)
                    {
                        optContent = "商品总个数:" + lstSalesItem.Sum(p => p.SalesQty) + ",总金额:" + lstSalesItem.Sum(p => p.SellingPrice * p.SalesQty) + ",商品明细:";
                        if (lstSalesItem != null && lstSalesItem.Count > 0)
                        {
                            foreach (SalesDetailMaster item in lstSalesItem)
                            {
                                // Each line's barcode and quantity is appended directly after the
                                // previous line's text.
                                optContent += string.Format("商品条码:{0},数量:{1}", item.ItemCode, item.SalesQty);
                            }
                        }
                    }
                    OptName = "整单取消";
                    break;
                //挂单
                case "8":
                    // Suspending an order logs the same summary as a whole-order cancel.
                    if (lstSalesItem != null)
                    {
                        optContent = "商品总个数:" + lstSalesItem.Sum(p => p.SalesQty) + ",总金额:" + lstSalesItem.Sum(p => p.SellingPrice * p.SalesQty) + ",商品明细:";
                        if (lstSalesItem != null && lstSalesItem.Count > 0)
                        {
                            foreach (SalesDetailMaster item in lstSalesItem)
                            {
                                optContent += string.Format("商品条码:{0},数量:{1}", item.ItemCode, item.SalesQty);
                            }
                        }
                    }
                    OptName = "挂单";
                    break;
                //单品优惠
                case "9":
                    OptName = "单品优惠";
                    break;
                //无单退货
                case "10":
                    // A return without a receipt logs the quantity total and the line details, but
                    // no amount.
                    if (lstSalesItem != null)
                    {
                        optContent = "商品总个数:" + lstSalesItem.Sum(p => p.SalesQty) + ",商品明细:";
                        if (lstSalesItem != null && lstSalesItem.Count > 0)
                        {
                            foreach (SalesDetailMaster item in lstSalesItem)
                            {
                                optContent += string.Format("商品条码:{0},数量:{1}", item.ItemCode, item.SalesQty);
                            }
                        }
                    }
                    OptName = "无单退货";
                    break;
                //整单改价优惠
                case "11":
                    OptName = "整单改价优惠";
                    break;
                //整单抹零优惠
                case "12":
                    OptName = "整单抹零优惠";
                    break;
                //撤销代金券
                case "13":
                    OptName = "撤销代金券";
                    break;
                //取单
                case "14":
                    // Retrieving, deleting and appending to a suspended order (codes 14, 15 and
                    // 17) build the same summary, with each product written as SalesQty times
                    // SellingPrice.
                    if (lstSalesItem != null)
                    {
                        optContent = "商品总个数:" + lstSalesItem.Sum(p => p.SalesQty) + ",总金额:" + lstSalesItem.Sum(p => p.SalesQty * p.SellingPrice) + ",商品明细:";
                        if (lstSalesItem != null && lstSalesItem.Count > 0)
                        {
                            foreach (SalesDetailMaster item in lstSalesItem)
                            {
                                optContent += string.Format("商品条码:{0},数量:{1}", item.ItemCode, item.SalesQty);
                            }
                        }
                    }
                    OptName = "取单";
                    break;
                //删除挂单
                case "15":
                    if (lstSalesItem != null)
                    {
                        optContent = "商品总个数:" + lstSalesItem.Sum(p => p.SalesQty) + ",总金额:" + lstSalesItem.Sum(p => p.SalesQty * p.SellingPrice) + ",商品明细:";
                        if (lstSalesItem != null && lstSalesItem.Count > 0)
                        {
                            foreach (SalesDetailMaster item in lstSalesItem)
                            {
                                optContent += string.Format("商品条码:{0},数量:{1}", item.ItemCode, item.SalesQty);
                            }
                        }
                    }
                    OptName = "删除挂单";
                    break;
                //开钱箱
                case "16":
                    OptName = "开钱箱";
                    break;
                //挂单追加
                case "17":
                    if (lstSalesItem != null)
                    {
                        optContent = "商品总个数:" + lstSalesItem.Sum(p => p.SalesQty) + ",总金额:" + lstSalesItem.Sum(p => p.SalesQty * p.SellingPrice) + ",商品明细:";
                        if (lstSalesItem != null && lstSalesItem.Count > 0)
                        {
                            foreach (SalesDetailMaster item in lstSalesItem)
                            {
                                optContent += string.Format("商品条码:{0},数量:{1}", item.ItemCode, item.SalesQty);
                            }
                        }
                    }
                    OptName = "挂单追加";
                    break;
                // Codes 18 to 23 only set a name, and the caller's optContent is logged unchanged.
                case "18":
                    OptName = "在线支付补单";
                    break;
                //会员充值
                case "19":
                    OptName = "会员充值";
                    break;
                //零钱转存
                case "20":
                    OptName = "零钱转存";
                    break;
                //导购员
                case "21":
                    OptName = "导购员";
                    break;
                case "22":
                    OptName = "找零";
                    break;
                case "23":
                    OptName = "取消支付";
                    break;
            }
            // The fifth argument is always 0 here, and the HandoverHId read at call time ties the
            // entry to the current handover record.
            BLog.GetInstance().LogOperate(PosCode, OptUser, OptName, optContent, 0, StoreCode, SysConfig.GetInstance().HandoverHId, Authorizer);
        }
        /// <summary>
        /// 获取日常运营数据
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        public static DataSet SelectOpeLog(string strDate)
        {
            // Delegates entirely to BLog.GetLogCoup and passes the date string unchanged.
            return BLog.GetInstance().GetLogCoup(strDate);
        }
    }
}

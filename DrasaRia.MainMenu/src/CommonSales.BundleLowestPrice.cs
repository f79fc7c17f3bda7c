/*
 * Applies one buy-N-get-M-cheaper promotion to a sale's detail lines by editing those lines in
 * place. It first checks the promotion's limits. It then narrows the lines to the promotion's
 * scope and to those GetLstSalesByProm accepts. Each pass reserves the dearest free lines as the
 * paid part and makes the cheapest remaining free lines free or discounted. Lines split along the
 * way are added to both the working list and resultLstSales.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        //处理满减促销（打折）
        private static void CalcDZLowerPrice(PromHMaster objProm, List<SalesDetailMaster> lstSales, List<SalesDetailMaster> resultLstSales, CashType cashType)
        {
            if (lstSales.Count <= 0)
            {
                return;
            }

            decimal discRateValue = objProm.discRateValue;

            // The rate is only accepted from 0 to 99; 0 later means the chosen units are given
            // free instead of discounted.
            if (discRateValue < 0 || discRateValue > 99)
            {
                return;
            }

            if ((objProm.ReduceMultiple ?? 0) < 0)
            {
                return;
            }

            // FullAmount and ReduceAmount are compared below with summed SalesQty, so they act as
            // unit counts, not money.
            decimal fullAmount = objProm.FullAmount ?? 0; //满足金额

            if (fullAmount <= 0)
            {
                return;
            }

            decimal reduceAmount = objProm.ReduceAmount ?? 0; //赠送金额

            // ReduceAmount must be smaller than FullAmount, so the paid part (FullAmount minus
            // ReduceAmount) is always at least one unit.
            if (reduceAmount <= 0 || reduceAmount >= fullAmount)
            {
                return;
            }
            // A ReduceMultiple of 0 sets no cap on how many times the promotion can apply in one
            // sale.
            int multiple = objProm.ReduceMultiple ?? 0; //活动最大倍数

            //刷选指定商品
            List<SalesDetailMaster> newSales = new List<SalesDetailMaster>();

            //全场
            if (string.Compare(objProm.ReductItemType, "ALL", true) == 0)
            {
                // Whole-store scope uses the caller's list directly; the Distinct call below still
                // builds a new list.
                newSales = lstSales;
            }
            else
            {
                // With a parent id in the store info, brand, category and vendor match by name
                // against ItemCode. Otherwise they match by id against ItemId. Any other scope
                // type adds nothing.
                foreach (PromItemMaster objItem in objProm.lstPromItem)
                {
                    if (string.Compare(objProm.ReductItemType, "SKU", true) == 0)
                    {
                        newSales.AddRange(lstSales.FindAll(p => string.Compare(p.ItemCode, objItem.ItemCode, true) == 0));
                    }
                    else if (string.Compare(objProm.ReductItemType, "BRAND", true) == 0)
                    {
                        if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                            newSales.AddRange(lstSales.FindAll(p => string.Compare(p.BrandName, objItem.ItemCode, true) == 0));
                        else
                            newSales.AddRange(lstSales.FindAll(p => string.Compare(p.BrandId, objItem.ItemId, true) == 0));
                    }
                    else if (string.Compare(objProm.ReductItemType, "CATEGORY", true) == 0)
                    {
                        if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                            newSales.AddRange(lstSales.FindAll(p => string.Compare(p.CategoryName, objItem.ItemCode, true) == 0));
                        else
                            newSales.AddRange(lstSales.FindAll(p => string.Compare(p.CategoryId, objItem.ItemId, true) == 0));
                    }
                    else if (string.Compare(objProm.ReductItemType, "VENDOR", true) == 0)
                    {
                        if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                            newSales.AddRange(lstSales.FindAll(p => string.Compare(p.VendorName, objItem.ItemCode, true) == 0));
                        else
                            newSales.AddRange(lstSales.FindAll(p => string.Compare(p.VendorId, objItem.ItemId, true) == 0));
                    }
                }
            }
            if (newSales == null || newSales.Count <= 0) return;
            // One line can match several promotion items, so duplicates are removed by the type's
            // equality.
            newSales = newSales.Distinct().ToList();
            List<SalesDetailMaster> lstMySales = GetLstSalesByProm(newSales, objProm);
            if (lstMySales == null || lstMySales.Count <= 0)
                return;
            List<SalesDetailMaster> lstPromSales = new List<SalesDetailMaster>();
            // Keeps the scoped lines whose id GetLstSalesByProm returned, in scoped order.
            foreach (var item in newSales)
            {
                if (lstMySales.Find(newItem => newItem.id.Equals(item.id)) != null)
                {
                    lstPromSales.Add(item);
                }
            }

            //第一步 计算赠送的金额
            decimal curDzMaxAmount = reduceAmount;
            // Paid units needed per application. For example, FullAmount 3 and ReduceAmount 1 give
            // 2 paid units and 1 free unit.
            decimal calcFullAmount = fullAmount - reduceAmount;
            bool morePasses = true;
            // Each pass applies the promotion once to lines without a PromCode. It stops when none
            // are left, when they hold fewer than FullAmount units, or when the cap is reached.
            while (morePasses)
            {
                //获取去除促销的价格倒序
                List<SalesDetailMaster> lstDz = lstPromSales.FindAll(p => string.IsNullOrEmpty(p.PromCode)).OrderByDescending(p => p.RetailPrice).ToList();
                if (lstDz == null || lstDz.Count == 0)
                {
                    morePasses = false;
                    break;
                }

                //判断是否满足满减凑单金额
                if (lstDz.Sum(p => p.SalesQty) < fullAmount) //首先要超过满减金额
                {
                    morePasses = false;
                    break;
                }

                //判断满减赠送是否已经超过设定次数 
                decimal currFreeQty = lstPromSales.FindAll(p => !string.IsNullOrEmpty(p.PromCode) && p.IsPromDz && (p.FreeGoods == true || p.IsPromDzDis == true)).Sum(p => p.SalesQty);
                // Counts completed applications from units already made free or discounted. With
                // ReduceAmount 1 and ReduceMultiple 2, two such units give Floor(2/1)=2 and end
                // the loop.
                if (multiple > 0 && Math.Floor(currFreeQty / reduceAmount) >= multiple)
                {
                    morePasses = false;
                    break;
                }
                if (!morePasses) break;
                curDzMaxAmount = reduceAmount;  //重置赠送金额

                decimal currSumAmount = 0.00M;
                // Walks lines from highest RetailPrice and tags them with the promotion code until
                // calcFullAmount units are reached. These units stay at full price but are no
                // longer free for later passes.
                foreach (SalesDetailMaster item in lstDz)
                {
                    if (currSumAmount >= calcFullAmount) break;
                    decimal amountTemp = item.SalesQty;  //当前商品数量

                    decimal promQty = 0.00M; //当前促销商品数量
                    if (amountTemp + currSumAmount <= calcFullAmount)
                    {
                        promQty = amountTemp;
                        item.PromCode = objProm.PromCode;
                        item.GroupId = objProm.PromCode;
                        item.PromType = PromTypeEnum.PRom_DZ;
                        item.IsPromDz = true;
                        item.IsJoinPoint = objProm.IsJoinPoint;
                    }
                    else
                    {
                        // Splits a line that has more units than still needed. For example, qty 5
                        // with 2 needed leaves the original at 2, tagged, and a clone holding 3.
                        promQty = calcFullAmount - currSumAmount;
                        item.SalesQty -= promQty;
                        // The clone is taken before the tagging below, so it keeps an empty
                        // PromCode and stays available to later steps and passes.
                        SalesDetailMaster objNewMaster = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(item);
                        item.SalesQty = promQty;
                        item.PromCode = objProm.PromCode;
                        item.GroupId = objProm.PromCode;
                        item.PromType = PromTypeEnum.PRom_DZ;
                        item.IsPromDz = true;
                        item.IsJoinPoint = objProm.IsJoinPoint;
                        // The clone needs its own id for the id-based matching and for
                        // resultLstSales, which receives only such new lines.
                        objNewMaster.id = Utils.GuidToStringID();
                        objNewMaster.IsJoinPoint = objProm.IsJoinPoint;
                        lstPromSales.Add(objNewMaster);
                        resultLstSales.Add(objNewMaster);
                        break;
                    }
                    currSumAmount += promQty;
                }

                //再重新排序
                lstDz = lstPromSales.FindAll(p => string.IsNullOrEmpty(p.PromCode)).OrderBy(p => p.RetailPrice).ToList();
                // Re-sorts the still-untagged lines from cheapest up, so the lowest-priced units
                // receive the benefit.
                if (lstDz == null || lstDz.Count == 0)
                {
                    morePasses = false;
                    break;
                }
                decimal TempAmount = 0.00M;
                // Takes up to ReduceAmount units. With lines priced 50 (qty 2), 30 and 20, the
                // first step tags the 50 line. This step frees the 20 line, and the next pass
                // stops because only one untagged unit remains.
                foreach (SalesDetailMaster item in lstDz)
                {
                    if (TempAmount >= curDzMaxAmount) break;
                    decimal currQty = item.SalesQty;
                    decimal currPromQty = 0.00M;
                    if (currQty + TempAmount <= curDzMaxAmount)
                    {
                        currPromQty = currQty;
                        // A rate of 0 marks the units free through GetFreeItem, passing the WeChat
                        // cash type when that is the payment. Any other rate is shared across the
                        // line by ShareDzSales.
                        if (discRateValue == 0)
                        {
                            if (cashType == CashType.WECHATPAY)
                            {
                                GetFreeItem(item, objProm, FreeGoodsType.FREE_TYPE, CashType.WECHATPAY);
                            }
                            else
                            {
                                GetFreeItem(item, objProm, FreeGoodsType.FREE_TYPE);                           
                            }

                            item.PromCode = objProm.PromCode; //促销折扣编码
                            item.GroupId = objProm.PromCode;
                            item.PromType = PromTypeEnum.PRom_DZ;
                            item.IsPromDz = true;
                            item.IsJoinPoint = objProm.IsJoinPoint;
                        }
                        else
                        {
                            //金额分摊
                            ShareDzSales(item, objProm, discRateValue,cashType);
                        }
                    }
                    else
                    {
                        // Same split as above. The clone keeps the untouched remainder, and the
                        // original is cut to the units that get the benefit.
                        currPromQty = curDzMaxAmount - TempAmount;
                        item.SalesQty -= currPromQty;
                        SalesDetailMaster objNewMaster = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(item);
                        item.SalesQty = currPromQty;
                        objNewMaster.id = Utils.GuidToStringID();
                        objNewMaster.IsJoinPoint = objProm.IsJoinPoint;
                        lstPromSales.Add(objNewMaster);
                        resultLstSales.Add(objNewMaster);
                        if (discRateValue == 0)
                        {
                            if (cashType == CashType.WECHATPAY)
                            {
                                GetFreeItem(item, objProm, FreeGoodsType.FREE_TYPE, CashType.WECHATPAY);
                            }
                            else
                            {
                                GetFreeItem(item, objProm, FreeGoodsType.FREE_TYPE);
                            }

                            item.PromCode = objProm.PromCode; //促销折扣编码
                            item.GroupId = objProm.PromCode;
                            item.PromType = PromTypeEnum.PRom_DZ;
                            item.IsPromDz = true;
                            item.IsJoinPoint = objProm.IsJoinPoint;
                        }
                        else
                        {
                            //金额分摊
                            ShareDzSales(item, objProm, discRateValue, cashType);
                        }
                        // The free quota for this pass is used up once a line has been split, so
                        // the pass ends here.
                        break;
                    }
                    TempAmount += currPromQty;
                }
            }
        }
    }
}

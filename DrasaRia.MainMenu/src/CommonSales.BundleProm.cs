/*
 * Applies bundle-and-gift member promotions to a shopping cart held in memory. RefreshShopByDzProm
 * picks the cart lines that may take part and sends lines already tied to a bundle promotion
 * through ClearSalesByProm. It then walks each promotion. For the DZ type it repeatedly matches
 * required purchase items and gift items by item code, marks lines with the promotion code and
 * group, and splits lines whose quantity overshoots a set; CDZ and ZX promotions go to
 * CalcDZLowerPrice and CalcDzOptional. Matched lines are changed in place, while lines created by
 * splitting reach the caller through resultLstSales.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// 购物车搭赠类会员促销
        /// </summary>
        /// <param name="objCust">会员卡信息</param>
        /// <param name="lstSalesDetail">内存中购物车信息</param>
        /// <param name="resultLstSales">输出的购物车数据</param>
        /// <param name="lstProm">内存中的促销列表,传空直接返回</param>
        /// <param name="cashType">现金还是扫码支付</param>
        public static void RefreshShopByDzProm(CustMaster objCust, List<SalesDetailMaster> lstSalesDetail, ref List<SalesDetailMaster> resultLstSales, List<PromHMaster> lstProm, CashType cashType)
        {
            // An empty or null cart returns at once and leaves resultLstSales exactly as the
            // caller passed it; the two later early returns behave the same way.
            if (lstSalesDetail == null || lstSalesDetail.Count == 0)
            {
                return;
            }

            // When the caller supplies no promotions, the valid DZ-type promotions for this member
            // card are loaded here. If that also yields none, the next check returns.
            if (lstProm == null || lstProm.Count == 0)
            {
                lstProm = GetVerifyLstProm(objCust, PromTypeEnum.DZ);
            }

            if (lstProm == null || lstProm.Count == 0)
            {
                return;
            }

            //是否允许参与折扣单品,指定盟主允许参与
            bool bAllowVIP = false;
            // A null ParentId becomes an empty string, so the comparison below cannot throw.
            string parentId = SysConfig.GetInstance().G_StoreInfo.ParentId ?? "";
            // Only this one parent id turns bAllowVIP on; for every other store a line must have
            // EnjoyVIPPrice set to join a bundle.
            if (!string.IsNullOrEmpty(parentId) && parentId.Equals("p2344592432047324507715246015011"))//折扣盟主
            {
                bAllowVIP = true;
            }

            //过滤满足条件的单品
            List<SalesDetailMaster> lstCopySales = lstSalesDetail.FindAll(p => (bAllowVIP || p.EnjoyVIPPrice) && !p.IsDiscount && !p.SpecialLimit && !p.IsDiscountAmount && p.MeasureFlag.Equals("P") && p.SingleDiscPrice == 0 && !p.IsPromGroup && p.NoVNDisType != BaseNoVNDisType.混合扣率 && p.NoVNDisType != BaseNoVNDisType.金额扣率 && !p.IsLimitItem).OrderBy(p => p.LineNo).ToList();
            if (lstCopySales == null || lstCopySales.Count == 0)
            {
                return;
            }

            // Existing lines are edited in place, so this list only needs to carry lines that did
            // not exist before, such as the remainders created by splitting.
            resultLstSales = new List<SalesDetailMaster>();

            // Gift lines that do not come from a bundle promotion, and TimesDKGoods lines, are
            // kept out of matching altogether.
            lstCopySales.RemoveAll(p => (p.FreeGoods && !p.IsPromDz) || p.TimesDKGoods);//去掉非搭赠的赠品
            lstCopySales.ForEach(p =>
            {
                // Lines already marked by a bundle promotion, or priced at fixed full original
                // price, go through ClearSalesByProm before any promotion is matched again.
                if ((!string.IsNullOrEmpty(p.PromCode) && p.IsPromDz) || p.FixedFullOrgPrice)
                {
                    ClearSalesByProm(p, 0, objCust);
                }
            });//把已经满足其他促销的打回原价

            //以促销单为看
            foreach (var objProm in lstProm)
            {
                //1.搭配促销
                GiftsType promType = objProm.GiftType;
                // A positive ReduceMultiple caps how many sets a gift item can give (see the check
                // on existing free gifts below); zero leaves it uncapped.
                if (promType == GiftsType.DZ)
                {
                    //搭赠表示搭配组能减几组(基本上都是0)
                    int nReductNum = objProm.ReduceMultiple ?? 0;
                    //循环所有的条码组,以条码组ID为单位循环
                    foreach (string groupId in objProm.lstPromItem.OrderByDescending(p => p.ItemValue).ThenBy(p => p.GroupName).ToList().GroupBy(p => new { p.GroupId, p.GroupName }).Select(p => p.Key.GroupId).ToList())
                    {
                        // Groups are visited in the order produced by sorting rows by ItemValue
                        // descending, then GroupName. Within a group, IsPurchase 1 rows are the
                        // items that must be bought and IsPurchase 0 rows are the gifts, each with
                        // ItemValue as its quantity per set.
                        List<PromItemMaster> lstDzItem = objProm.lstPromItem.Where(p => string.Compare(p.GroupId, groupId, true) == 0 && p.IsPurchase == 1).ToList();
                        List<PromItemMaster> lstZsItem = objProm.lstPromItem.FindAll(p => p.GroupId == groupId && p.IsPurchase == 0);

                        //循环搭配组是否满足进入搭配组条件
                        bool checkIsPass = true;
                        // Each pass grants at most one more set: it checks stock, marks one set of
                        // purchase lines and one set of gift lines, and loops, so a cart with
                        // enough quantity earns several sets. The loop ends as soon as either
                        // check fails.
                        while (checkIsPass)
                        {
                            //判断搭配组的条码是否满足搭配组数量
                            foreach (PromItemMaster dzItem in lstDzItem)
                            {
                                // Only unassigned lines count, meaning lines with empty PromCode
                                // and GroupId. For example, a row needing 3 of an item while the
                                // cart holds 2 unassigned fails the set.
                                if (lstCopySales.FindAll(p => string.IsNullOrEmpty(p.PromCode) && string.IsNullOrEmpty(p.GroupId) && string.Compare(p.ItemCode, dzItem.ItemCode, true) == 0).Sum(p => p.SalesQty) < (dzItem.ItemValue ?? 0))
                                {
                                    checkIsPass = false;
                                    break;
                                }
                            }

                            //搭配组满足,寻找最大搭赠组数
                            bool hasFreeGoods = false;
                            if (checkIsPass)
                            {
                                foreach (PromItemMaster zsItem in lstZsItem)
                                {
                                    // A gift item qualifies when any unassigned quantity of it is
                                    // in the cart; one qualifying gift item is enough to go on.
                                    if (lstCopySales.FindAll(p => string.IsNullOrEmpty(p.PromCode) && string.IsNullOrEmpty(p.GroupId) && string.Compare(p.ItemCode, zsItem.ItemCode, true) == 0).Sum(p => p.SalesQty) > 0)
                                    {
                                        if (nReductNum > 0)
                                        {
                                            //满足搭配组,搭配商品的数量初以每组搭赠品数量小于促销单搭赠组数
                                            decimal nHasFreeDZGoods = lstCopySales.FindAll(p => !string.IsNullOrEmpty(p.PromCode) && !string.IsNullOrEmpty(p.GroupId) && string.Compare(p.ItemCode, zsItem.ItemCode, true) == 0 && p.IsPromDz && p.FreeGoods).Sum(p => p.SalesQty);
                                            decimal dItemValue = zsItem.ItemValue ?? 0;
                                            // With ReduceMultiple 2, gift ItemValue 1 and 2 units
                                            // of that item already free under a bundle, Floor(2 /
                                            // 1) = 2 reaches the cap, so this gift item is skipped
                                            // and the next one is tried.
                                            if (dItemValue > 0 && Math.Floor(nHasFreeDZGoods / dItemValue) >= nReductNum)
                                            {
                                                continue;
                                            }
                                        }

                                        //验证通过
                                        hasFreeGoods = true;
                                        break;
                                    }
                                }
                            }

                            // Either a purchase row lacked quantity or no gift item qualified, so
                            // no further set is granted for this group.
                            if (!hasFreeGoods)//可能有2种情况,1不满足组条件,2赠品不通过
                            {
                                checkIsPass = false;
                                break;
                            }

                            //ok了,这里是满足了搭配组,还有搭赠(也只有一个搭赠组)有剩余或赠品无数量,可以开始计算搭赠
                            //这里循环所有的搭配组
                            foreach (PromItemMaster dzItem in lstDzItem)
                            {
                                // The cast drops any fraction of ItemValue. Candidate lines are
                                // taken in LineNo order.
                                int nQty = (int)dzItem.ItemValue.Value;
                                List<SalesDetailMaster> lstSrcSales = lstCopySales.FindAll(p => string.IsNullOrEmpty(p.PromCode) && string.IsNullOrEmpty(p.GroupId) && string.Compare(p.ItemCode, dzItem.ItemCode, true) == 0).OrderBy(p => p.LineNo).ThenByDescending(p => p.SalesQty).ToList();
                                //第一步:直接优先单个符合组条件的实体(1行1组)
                                SalesDetailMaster objFirstSD = lstSrcSales.FirstOrDefault(p => p.SalesQty == nQty);
                                // A line whose quantity equals the set size is taken whole, so no
                                // split is needed.
                                if (objFirstSD != null)
                                {
                                    objFirstSD.PromCode = dzItem.PromCode;
                                    objFirstSD.GroupId = dzItem.GroupId;
                                    objFirstSD.PromType = PromTypeEnum.DZ;
                                    objFirstSD.IsPromDz = true;
                                    objFirstSD.IsJoinPoint = objProm.IsJoinPoint;
                                }
                                else//只有一个的实体通过,只能拆着用了
                                {
                                    //这里是循环所有情况
                                    int nSumQty = 0;//记录已经拆分的组内商品数
                                    // Lines are taken whole until the next one would overshoot the
                                    // set size; that line is split. Worked case: set size 3, lines
                                    // of 2 and 5. The line of 2 is taken whole, bringing the sum
                                    // to 2. For the line of 5, nUseQty is 1.
                                    foreach (SalesDetailMaster objSD in lstSrcSales)
                                    {

                                        if (nSumQty >= nQty)
                                        {
                                            break;
                                        }
                                        int nTempQty = (int)objSD.SalesQty;//原来的上数量
                                        int nUseQty = 0;//这里记录用了多少数量
                                        //小于或等于组内商品
                                        if (nTempQty + nSumQty <= nQty)
                                        {
                                            nUseQty = nTempQty;
                                            objSD.PromCode = dzItem.PromCode;
                                            objSD.GroupId = dzItem.GroupId;
                                            objSD.PromType = PromTypeEnum.DZ;
                                            objSD.IsPromDz = true;
                                            objSD.IsJoinPoint = objProm.IsJoinPoint;
                                        }
                                        else//大于组内商品,否则拆
                                        {
                                            nUseQty = nQty - nSumQty;
                                            // The line first drops to the remainder (5 - 1 = 4 in
                                            // the worked case), so the clone made next carries 4
                                            // units.
                                            objSD.SalesQty -= nUseQty;

                                            // The clone is copied before the marks below, so it
                                            // keeps empty PromCode and GroupId and stays available
                                            // to later passes and later promotions.
                                            SalesDetailMaster objClone = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objSD);
                                            objSD.SalesQty = nUseQty;
                                            objSD.PromCode = dzItem.PromCode;
                                            objSD.GroupId = dzItem.GroupId;
                                            objSD.PromType = PromTypeEnum.DZ;
                                            objSD.IsPromDz = true;
                                            objSD.IsJoinPoint = objProm.IsJoinPoint;

                                            //多余的生成临时式机器新行
                                            objClone.id = Utils.GuidToStringID();
                                            objClone.IsJoinPoint = objProm.IsJoinPoint;
                                            // The new line joins the working list so it can still
                                            // be matched, and joins resultLstSales so the caller
                                            // receives it.
                                            lstCopySales.Add(objClone);
                                            resultLstSales.Add(objClone);
                                            // The set is full once a line has been split, so
                                            // scanning stops.
                                            break;
                                        }

                                        nSumQty += nUseQty;//递增组内有效数量
                                    }//END 搭配组内有效商品扫描结束
                                }//END 这里是计算一个搭配组
                            }//END 这里是搭配组循环

                            //赠品
                            foreach (PromItemMaster zsItem in lstZsItem)
                            {
                                // Every gift row of the group is filled in the same pass, not just
                                // the one that passed the check. Gift lines are taken largest
                                // quantity first.
                                int nQty = (int)zsItem.ItemValue.Value;
                                int nSumQty = 0;
                                List<SalesDetailMaster> lstSrcSales = lstCopySales.FindAll(p => string.IsNullOrEmpty(p.PromCode) && string.IsNullOrEmpty(p.GroupId) && string.Compare(p.ItemCode, zsItem.ItemCode, true) == 0).OrderByDescending(p => p.SalesQty).ToList();
                                //第一步:直接优先单个符合组条件的实体(1行1组)
                                SalesDetailMaster objFirstSD = lstSrcSales.FirstOrDefault(p => p.SalesQty == nQty);
                                // An exact-size line becomes the gift line and is passed to
                                // GetFreeItem. The cashType argument is passed only for SM
                                // payments; other payments use the call without it.
                                if (objFirstSD != null)
                                {
                                    objFirstSD.PromCode = zsItem.PromCode;
                                    objFirstSD.GroupId = zsItem.GroupId;
                                    objFirstSD.PromType = PromTypeEnum.DZ;
                                    objFirstSD.IsPromDz = true;
                                    //搭赠先这样设计,如果同时搭配与搭赠,搭赠就只能单独设置了
                                    if (cashType == CashType.SM)
                                    {
                                        GetFreeItem(objFirstSD, objProm, FreeGoodsType.DZ, cashType);
                                    }
                                    else
                                    {
                                        GetFreeItem(objFirstSD, objProm, FreeGoodsType.DZ);
                                    }
                                }
                                else//只有一个的实体通过,只能拆着用了
                                {
                                    //这里是循环所有情况
                                    foreach (SalesDetailMaster objSD in lstSrcSales)
                                    {
                                        // If the cart holds less than the set size, all available
                                        // lines are marked and the set stays short. For example,
                                        // with set size 2 and a single unassigned line of 1, that
                                        // line is marked whole.
                                        if (nSumQty >= nQty)
                                        {
                                            break;
                                        }
                                        int nTempQty = (int)objSD.SalesQty;//原来的上数量
                                        int nUseQty = 0;//这里记录用了多少数量
                                        //小于或等于组内商品
                                        if (nTempQty + nSumQty <= nQty)
                                        {
                                            nUseQty = nTempQty;
                                            objSD.PromCode = zsItem.PromCode;
                                            objSD.GroupId = zsItem.GroupId;
                                            objSD.PromType = PromTypeEnum.DZ;
                                            objSD.IsPromDz = true;
                                            if (cashType == CashType.SM)
                                            {
                                                GetFreeItem(objSD, objProm, FreeGoodsType.DZ, cashType);
                                            }
                                            else
                                            {
                                                GetFreeItem(objSD, objProm, FreeGoodsType.DZ);
                                            }
                                        }
                                        else//大于组内商品,否则拆
                                        {
                                            // This is the same split as for purchase rows. Only
                                            // the marked part goes to GetFreeItem, so the clone
                                            // keeps the remainder unassigned.
                                            nUseQty = nQty - nSumQty;
                                            objSD.SalesQty -= nUseQty;

                                            SalesDetailMaster objClone = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(objSD);
                                            objSD.SalesQty = nUseQty;
                                            objSD.PromCode = zsItem.PromCode;
                                            objSD.GroupId = zsItem.GroupId;
                                            objSD.PromType = PromTypeEnum.DZ;
                                            objSD.IsPromDz = true;
                                            objSD.IsJoinPoint = objProm.IsJoinPoint;

                                            //多余的生成临时式机器新行
                                            objClone.id = Utils.GuidToStringID();
                                            objClone.IsJoinPoint = objProm.IsJoinPoint;
                                            lstCopySales.Add(objClone);
                                            resultLstSales.Add(objClone);
                                            //搭赠先这样设计,如果同时搭配与搭赠,搭赠就只能单独设置了
                                            if (cashType == CashType.SM)
                                            {
                                                GetFreeItem(objSD, objProm, FreeGoodsType.DZ, cashType);
                                            }
                                            else
                                            {
                                                GetFreeItem(objSD, objProm, FreeGoodsType.DZ);
                                            }
                                            // The gift set is complete after a split, so no more
                                            // lines of this item are used.
                                            break;
                                        }

                                        nSumQty += nUseQty;//递增组内有效数量
                                    }//END 搭配组内有效商品扫描结束
                                }//END 这里是计算一个搭配组

                            }//搭配单品循环结束
                        }//END 直到组条件满足才终止
                    }//END 搭配组ID循环
                }//END DZ

                //2.搭配组内最低价促销
                if (promType == GiftsType.CDZ)
                {
                    //不管设置多少,先清空原来非最低价搭配的分拆
                    lstCopySales.RemoveAll(p => p.IsPromDz);
                    // Lines marked by earlier bundle promotions in this call are first dropped
                    // from the working list, so the lowest-price calculation cannot reuse them.
                    // They remain marked in the cart itself, because only the working list
                    // shrinks.
                    CalcDZLowerPrice(objProm, lstCopySales, resultLstSales, cashType);
                }

                //自选与最低价计算
                if (promType == GiftsType.ZX)
                {
                    // As with CDZ, lines already marked as bundle lines are taken out of the
                    // working list before the optional-choice calculation.
                    lstCopySales.RemoveAll(p => p.IsPromDz);//清空以前的自选促销
                    CalcDzOptional(objProm, lstCopySales, resultLstSales, cashType);

                    //搭配赠品不累积搭配组数，只有一次搭配
                    if (string.Compare(objProm.ReductItemType, "ALL", true) == 0)
                    {
                        // With ReductItemType "ALL" (compared ignoring case), the loop over
                        // promotions stops here, so promotions after this one in lstProm are not
                        // applied.
                        break;
                    }
                }
            }//END Combo
        }
    }
}

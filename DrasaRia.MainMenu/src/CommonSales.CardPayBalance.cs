/*
 * Works out how much of a sale the selected customer can pay from stored balances: shopping cards
 * matched to sale categories, a recharge amount obtained from GetAdPay, and a gift amount coded
 * "ZJ". The first configured RatioPay entry picks the mode, and that mode sets a cap on card
 * payments and whether cards may be used at all. Card allocation walks the sale categories and a
 * deep-cloned, expiry-ordered card list, using up both balances. Candidate entries go into a
 * temporary list, are filtered by CalcAdZjPay, and are then summed into the ref outputs and a
 * status message. The customer's cards have empty end dates overwritten along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 销售模块公共类
    /// </summary>
    public partial class CommonSales
    {
        /// <summary>
        /// 卡券支付方式入口计算[销售方式，支付比例方式]
        /// </summary>
        /// <param name="lstSalesDetails">总销售商品集合参数</param>
        /// <param name="isOpenGwk">是否开启了购物卡抵现</param>
        /// <param name="nRemainderPayAmt">参数</param>
        /// <param name="lstPayCust">参数</param>
        /// <param name="nPayValue">参数对应的出参结果</param>
        /// <param name="nGwkAmt">参数对应的出参结果</param>
        /// <param name="nRechargeAmt">参数对应的出参结果</param>
        /// <param name="nFreeAmt">参数对应的出参结果</param>
        /// <param name="strMsg">参数对应的出参结果</param>
        /// <param name="lstDicPay">参数对应的出参结果</param>
        public static void GetCustBalance(CustMaster selectedCustomer, List<SalesDetailMaster> lstSalesDetails, bool isOpenGwk, decimal nRemainderPayAmt, List<CustMaster> lstPayCust, ref decimal nPayValue, ref decimal nGwkAmt,
             ref decimal nRechargeAmt, ref decimal nFreeAmt, ref string strMsg, ref List<CustCardPay> lstDicPay)
        {
            // vOrderAmt keeps the original amount due, because nRemainderPayAmt is later lowered
            // to the card cap and used up during card allocation.
            decimal vOrderAmt = nRemainderPayAmt;//收取储值卡的实际订单金额
            // Local copy of the usable recharge; the AdPriorityLowSales branch subtracts the gift
            // balance from it without changing the customer object.
            decimal vTtlUseRecharge = selectedCustomer.ttlUseRecharge;
            decimal vTtlGwkRemainAmt = selectedCustomer.ttlscRemainAmt;
            int vGwkCount = selectedCustomer.shoppingCardCount;
            // A null gift balance counts as zero in every later comparison.
            decimal vTtlRzzAmt = selectedCustomer.ttlFreeAmt ?? (decimal)0.00;
            // Only nPayValue is reset here; the other ref outputs keep the caller's values until a
            // branch below assigns them.
            nPayValue = (decimal)0.00;

            #region 计算商品可支付额
            decimal nTtlSalesAmt = lstSalesDetails.Sum(p => p.SellingAmt);
            // Zero or negative sales end the method here, before strMsg is cleared, so the message
            // and the pay list stay as passed in.
            if (nTtlSalesAmt <= (decimal)0.00)
            {
                return;
            }

            bool bIsGwkPay = false;
            // The mode comes from the first RatioPay entry only; First needs at least one entry to
            // be configured.
            var dicRatioPay = SysConfig.GetInstance().RatioPay.First();
            // Sales lines and card categories are matched on category id, or on category name when
            // the store setting includeMainStore is on.
            var vCategoryType = CategoryType.CategoryId;
            if (SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                vCategoryType = CategoryType.CategoryName;
            }

            decimal nCustRatioPayAmt = (decimal)0.00;

            //支持支付比例[按会员等级对应的比例换算]
            if (dicRatioPay.Key == RatioPays.CustLevel)
            {
                decimal nCountRatioAmt = (decimal)0.00;

                // The configured percentage becomes a fraction, e.g. 30 becomes 0.30.
                decimal nCustRatio = decimal.Parse(SysConfig.GetInstance().RatioPay.FirstOrDefault(p => p.Key == RatioPays.CustLevel).Value.ToString()) / 100;//客户等级对应的支付比例
                //统计购物卡可使用的额度
                var shoppingCardsCateMap = selectedCustomer.shoppingCardsCateMap;
                // If the customer has no card-category map, nCountRatioAmt stays zero, so the
                // CustLevel cap becomes zero.
                if (shoppingCardsCateMap != null && shoppingCardsCateMap.Count > 0 && lstSalesDetails != null && lstSalesDetails.Count > 0)
                {
                    //分类结算
                    List<CateSales> salesCate = lstSalesDetails.GroupBy(p => vCategoryType == CategoryType.CategoryName ? p.CategoryName : p.CategoryId).Select(pp => new CateSales
                    {
                        Cate = pp.Key,//品类名称
                        CateAmt = pp.Sum(x => x.SellingAmt),//金额
                    }).ToList();

                    // Category lists from every map entry are merged, so a category matches if any
                    // of the customer's cards covers it.
                    List<ShoppingCardCate> lstCardCate = new List<ShoppingCardCate>();
                    foreach (var cardCate in shoppingCardsCateMap)
                    {
                        lstCardCate.AddRange(cardCate.Value);
                    }

                    foreach (CateSales objCateSales in salesCate)//按品类汇总累计
                    {
                        decimal nCateGwkAmt = (decimal)0.00;
                        // Category keys are compared case-insensitively here.
                        List<ShoppingCardCate> lstCateCards = lstCardCate.FindAll(p => string.Compare(vCategoryType == CategoryType.CategoryName ? p.cateName : p.cateId, objCateSales.Cate, true) == 0).ToList();
                        if (lstCateCards != null && lstCateCards.Count > 0)
                        {
                            // Distinct card ids covering this category; CateAmt is only a zero
                            // placeholder.
                            List<CateSales> lstCateCardIds = lstCateCards.GroupBy(p => p.refCardId).Select(pp => new CateSales
                            {
                                Cate = pp.Key,
                                CateAmt = decimal.Zero
                            }).ToList();

                            //根据购物卡统计可抵扣金额
                            foreach (CustShoppingCard objShoppingCard in selectedCustomer.shoppingCards)
                            {
                                // Adds the balance of every customer card whose id is in that set.
                                // A card that covers several categories is counted again for each
                                // one.
                                if (lstCateCardIds.FirstOrDefault(p => string.Compare(p.Cate, objShoppingCard.sCardId, true) == 0) != null)
                                {
                                    nCateGwkAmt += objShoppingCard.sCardBalanceAmt;
                                }
                            }
                        }

                        // The category's allowed share is the smaller of ratio times sales and the
                        // covering card balances. For example, 200.00 at 0.30 gives 60.00; if the
                        // covering cards hold 45.00, only 45.00 is added.
                        decimal nRatioCateAmt = decimal.Round(objCateSales.CateAmt * nCustRatio, 2);
                        if (nRatioCateAmt > nCateGwkAmt)
                        {
                            nCountRatioAmt += nCateGwkAmt;
                        }
                        else
                        {
                            nCountRatioAmt += nRatioCateAmt;
                        }
                    }
                }

                nCustRatioPayAmt = nCountRatioAmt;
                if (SysConfig.GetInstance().RatioPayRange > (decimal)0.00)
                {
                    // Rounds down to a multiple of RatioPayRange. For example, 87.50 with a range
                    // of 10 gives Truncate(8.75) = 8, so the cap is 80.00.
                    nCustRatioPayAmt = decimal.Round(Math.Truncate(nCustRatioPayAmt / SysConfig.GetInstance().RatioPayRange) * SysConfig.GetInstance().RatioPayRange, 2);
                }
            }

            strMsg = "";
            List<CustCardPay> lstPay = new List<CustCardPay>();
            List<CustCardPay> lstTmPay = new List<CustCardPay>();
            bool bErrorStatus = false;
            // Upper limit on card payments, applied to nRemainderPayAmt when cards are used,
            // except in AllAmt mode.
            decimal nMaxRatioPayAmt = (decimal)0.00;//能送用支付比例支付分
            // The ratio-limited order amount; later checks use it only in OrderAmountRatio mode.
            decimal nCountPayAmt = (decimal)0.00;
            decimal nLowSalesPayAmt = (decimal)0.00;

            // Modes not listed leave bIsGwkPay false, so only the non-card branch near the end
            // runs.
            switch (dicRatioPay.Key)
            {
                //全额抵现
                case RatioPays.AllAmt:
                    // AllAmt leaves the cap at zero, and the cap check for cards skips this mode.
                    bIsGwkPay = true;
                    break;
                //支持支付比例[按会员等级对应的比例换算]
                case RatioPays.CustLevel:
                    nMaxRatioPayAmt = nCustRatioPayAmt;
                    nCountPayAmt = nTtlSalesAmt - nMaxRatioPayAmt;
                    // Cards are allowed only when the configured percentage lies in (0, 100].
                    if (dicRatioPay.Value > 0 && dicRatioPay.Value <= 100)
                    {
                        bIsGwkPay = true;
                    }
                    break;
                //支付比例[按订单比例付款]
                case RatioPays.OrderAmountRatio:
                    var dicOrderRatio = SysConfig.GetInstance().RatioPay.FirstOrDefault(p => p.Key == RatioPays.OrderAmountRatio);
                    decimal ratioPayValue = decimal.Parse(dicOrderRatio.Value.ToString());//客回比例

                    string grade = SysConfig.GetInstance().G_BaseParamConfig.CustRatioGrade ?? "";

                    // When a grade list is configured and the customer's gradeId is not contained
                    // in it, the ratio becomes 100 and the whole order counts.
                    if (!string.IsNullOrEmpty(grade) && !grade.Contains(selectedCustomer.gradeId))
                    {
                        ratioPayValue = 100;
                    }

                    // For example, a 350.00 total at 60 percent gives 210.00; with a RatioPayRange
                    // of 50 this rounds down to 200.00.
                    nCountPayAmt = decimal.Round(nTtlSalesAmt * (ratioPayValue / 100), 2);

                    if (SysConfig.GetInstance().RatioPayRange > (decimal)0.00)
                    {
                        nCountPayAmt = decimal.Round(Math.Truncate(nCountPayAmt / SysConfig.GetInstance().RatioPayRange) * SysConfig.GetInstance().RatioPayRange, 2);
                    }

                    // Cards may cover the whole total in this mode; the ratio limit is applied
                    // later to the recharge amount through nCountPayAmt.
                    nMaxRatioPayAmt = nTtlSalesAmt;
                    bIsGwkPay = true;
                    break;
                case RatioPays.AdPriorityLowSales:
                    if (vTtlRzzAmt > (decimal)0.00)
                    {
                        decimal nRzzLowSalesPayAmt = SysConfig.GetInstance().G_BaseParamConfig.CustRatioLowSalesPayAmt;
                        // A threshold of zero means no threshold. A positive threshold must not
                        // exceed the order total; otherwise, including a negative one, the error
                        // flag is set and the gift amount is zero.
                        if (nRzzLowSalesPayAmt == decimal.Zero || (nRzzLowSalesPayAmt > decimal.Zero && nRzzLowSalesPayAmt <= nTtlSalesAmt))
                        {
                            //赠金可用支付金额【低销售】
                            decimal ratioLowSalesPayAmt = decimal.Parse(SysConfig.GetInstance().RatioPay.FirstOrDefault(p => p.Key == RatioPays.AdPriorityLowSales).Value.ToString());
                            // For example, a 500.00 total at 20 percent gives 100.00. A gift
                            // balance of 60.00 lowers this to 60.00, and an amount due of 40.00
                            // then lowers it to 40.00.
                            nLowSalesPayAmt = decimal.Round(nTtlSalesAmt * (ratioLowSalesPayAmt / 100), 2);
                            //赠金余额不足,则按赠金余额结算
                            if ((vTtlRzzAmt - nLowSalesPayAmt) < (decimal)0.00)
                            {
                                nLowSalesPayAmt = vTtlRzzAmt;
                            }
                            //支付金额大于销售需付
                            if (nLowSalesPayAmt > decimal.Zero && (nLowSalesPayAmt - nRemainderPayAmt) > decimal.Zero)
                            {
                                nLowSalesPayAmt = nRemainderPayAmt;
                            }
                            // The usable recharge is reduced by the whole gift balance, not just
                            // the part used here, and is floored at zero.
                            vTtlUseRecharge -= vTtlRzzAmt;
                            if (vTtlUseRecharge < decimal.Zero)
                            {
                                vTtlUseRecharge = decimal.Zero;
                            }
                        }
                        else
                        {
                            bErrorStatus = true;
                            nLowSalesPayAmt = decimal.Zero;
                        }
                    }
                    // With this setting the gift amount moves to the nFreeAmt output and is left
                    // out of this stage. It is added near the end only if the other payments leave
                    // room.
                    if (SysConfig.GetInstance().G_BaseParamConfig.IsCustRatioCzAmtFirst)
                    {
                        nFreeAmt = nLowSalesPayAmt;//客户优先可用赠金(订单动态充值)
                        nLowSalesPayAmt = decimal.Zero;
                    }
                    // Cards may cover what is due minus the gift amount.
                    nMaxRatioPayAmt = nRemainderPayAmt - nLowSalesPayAmt;
                    bIsGwkPay = true;
                    //支付额>0
                    if (nLowSalesPayAmt > decimal.Zero | bErrorStatus)
                    {
                        lstTmPay.Add(new CustCardPay()
                        {
                            PayCode = "ZJ",
                            PayAmt = nLowSalesPayAmt
                        });
                    }
                    break;
            }
            // Cards are used only if enabled, the customer has a positive card balance and card
            // count, and the mode allowed them.
            if (isOpenGwk && vTtlGwkRemainAmt > decimal.Zero && vGwkCount > 0 && bIsGwkPay)
            {
                //开启了购物卡抵现,且卡余额大于零
                if (dicRatioPay.Key != RatioPays.AllAmt && nMaxRatioPayAmt - nRemainderPayAmt < decimal.Zero)
                {
                    // Lowers the local amount due to the cap. For example, with 300.00 due and a
                    // cap of 80.00, cards may pay at most 80.00.
                    nRemainderPayAmt = nMaxRatioPayAmt;
                }

                var shoppingCardsCate = selectedCustomer.shoppingCardsCateMap;
                List<CateSales> saleCate = lstSalesDetails.GroupBy(p => vCategoryType == CategoryType.CategoryName ? p.CategoryName : p.CategoryId).Select(pp => new CateSales
                {
                    Cate = pp.Key,//品类名称
                    CateAmt = pp.Sum(x => x.SellingAmt),//金额
                }).ToList();

                //购物卡抵现
                selectedCustomer.shoppingCards.ForEach(card =>
                {
                    // Writes a far-future date into the customer's own card objects, not copies,
                    // so cards without an end date sort last.
                    if (string.IsNullOrEmpty(card.endDate))
                    { card.endDate = "9999-01-01"; }
                });

                //购物卡按过期日期先付
                var temp = selectedCustomer.shoppingCards.FindAll(p => p.sCardBalanceAmt > 0).OrderBy(p => p.endDate).ThenByDescending(p => p.sCardBalanceAmt).ToList();

                // Balances are decremented on this deep clone, so the customer's cards keep their
                // original balances; the entries built later read card details from the clone.
                var shopCards = CommonClone.ObjClone<List<CustShoppingCard>>.DeepClone(temp);//购物卡

                // Set to false once the amount due is fully covered, so the remaining categories
                // are skipped.
                bool isContinue = true;

                #region 计算购物卡抵扣额
                saleCate.ForEach(sale =>
                {
                    decimal cateAmt = sale.CateAmt;
                    // A return inside this lambda only moves on to the next category.
                    if (!isContinue) return;
                    foreach (var card in shopCards)
                    {
                        // A card that has no entry in the map gives a null list and is skipped.
                        var cardSales = shoppingCardsCate.FirstOrDefault(p => p.Key.Equals(card.sCardId)).Value;
                        if (cardSales == null || cardSales.Count <= 0 || cardSales.Any() == false)
                        { continue; }
                        // The card must cover this category; this match uses exact Equals, unlike
                        // the case-insensitive compare used for the CustLevel cap.
                        if (cardSales.Find(cardCate => (vCategoryType == CategoryType.CategoryName ? cardCate.cateName : cardCate.cateId).Equals(sale.Cate)) == null)
                        {
                            continue;
                        }

                        decimal nCalcGwkAmt = (decimal)0.00;

                        // Once the category amount is used up, this category ends and no further
                        // cards are tried for it.
                        if (cateAmt <= 0)
                        {
                            return;
                        }
                        // The card's whole balance fits within the category, so the card pays its
                        // balance or whatever is still due, whichever is less.
                        if (cateAmt >= card.sCardBalanceAmt)//金额大于等于卡余额
                        {
                            nCalcGwkAmt = card.sCardBalanceAmt;
                            // For example, with 30.00 due, a card balance of 50.00 and a category
                            // of 80.00, the card pays 30.00 and keeps 20.00, and allocation stops.
                            if (nCalcGwkAmt >= nRemainderPayAmt)
                            {
                                lstPay.Add(new CustCardPay()
                                {
                                    PayCode = SysConfig.GWKPayCode,
                                    PayAmt = nRemainderPayAmt,
                                    CardId = card.sCardId,
                                    CustCardId = card.id,
                                    CardName = card.sCardIdName,
                                    Category = sale.Cate
                                });
                                isContinue = false;
                                card.sCardBalanceAmt -= nRemainderPayAmt;
                                nRemainderPayAmt -= nRemainderPayAmt;
                                return;
                            }
                            else if (nCalcGwkAmt < nRemainderPayAmt)
                            {
                                // For example, with 100.00 due, a card of 40.00 and a category of
                                // 80.00, the card pays 40.00, leaving 40.00 of the category and
                                // 60.00 due for the next card.
                                lstPay.Add(new CustCardPay()
                                {
                                    PayCode = SysConfig.GWKPayCode,
                                    PayAmt = nCalcGwkAmt,
                                    CardId = card.sCardId,
                                    CustCardId = card.id,
                                    CardName = card.sCardIdName,
                                    Category = sale.Cate
                                });
                                cateAmt -= nCalcGwkAmt;
                                nRemainderPayAmt -= nCalcGwkAmt;
                                card.sCardBalanceAmt -= nCalcGwkAmt;
                                continue;
                            }
                        }//end if(cateAmt >= card.sCardBalanceAmt)
                        // The category remainder is smaller than the card balance, so at most the
                        // category remainder is paid.
                        if (cateAmt < card.sCardBalanceAmt)//金额小于卡余额
                        {
                            nCalcGwkAmt = cateAmt;
                            // If the category remainder covers everything still due, only the
                            // amount due is paid and all further allocation stops.
                            if (nCalcGwkAmt >= nRemainderPayAmt)
                            {
                                lstPay.Add(new CustCardPay()
                                {
                                    PayCode = SysConfig.GWKPayCode,
                                    PayAmt = nRemainderPayAmt,
                                    CardId = card.sCardId,
                                    CustCardId = card.id,
                                    CardName = card.sCardIdName,
                                    Category = sale.Cate
                                });
                                isContinue = false;
                                card.sCardBalanceAmt -= nRemainderPayAmt;
                                nRemainderPayAmt -= nRemainderPayAmt;
                                return;//需要return
                            }
                            else if (nCalcGwkAmt < nRemainderPayAmt)
                            {
                                // Pays the rest of the category and ends it. The card keeps its
                                // leftover balance for later categories in the card loop.
                                lstPay.Add(new CustCardPay()
                                {
                                    PayCode = SysConfig.GWKPayCode,
                                    PayAmt = nCalcGwkAmt,
                                    CardId = card.sCardId,
                                    CustCardId = card.id,
                                    CardName = card.sCardIdName,
                                    Category = sale.Cate
                                });
                                nRemainderPayAmt -= nCalcGwkAmt;
                                card.sCardBalanceAmt -= nCalcGwkAmt;
                                return;
                            }
                        }// end if(cateAmt < card.sCardBalanceAmt)
                    }// end foreach
                });// end saleCate.ForEach
                #endregion

                //统计实际支付额
                var pay = lstPay.GroupBy(p => new { p.CustCardId }).Select(a => new { custCardId = a.Key.CustCardId, payAmt = a.Sum(b => b.PayAmt) }).ToList();
                decimal payAmt = pay.Sum(p => p.payAmt);
                // No card paid anything, so the order amount, possibly reduced, is passed to
                // GetAdPay instead.
                if (payAmt == 0)
                {
                    decimal nPayShoppingCardAmt = vOrderAmt;
                    //支付额<0
                    if (dicRatioPay.Key == RatioPays.AdPriorityLowSales && nLowSalesPayAmt > decimal.Zero)
                    {
                        // For example, a gift amount of 40.00 on a 100.00 order gives -60.00, so
                        // 60.00 is left for the recharge.
                        decimal nRemAmt = nLowSalesPayAmt - vOrderAmt;
                        if (nRemAmt <= decimal.Zero)
                        {
                            nPayShoppingCardAmt = Math.Abs(nRemAmt);
                        }
                    }
                    if (dicRatioPay.Key == RatioPays.OrderAmountRatio)
                    {
                        // A zero ratio amount stops here with a message; nPayValue stays zero and
                        // lstDicPay is not assigned.
                        if (nCountPayAmt == (decimal)0.00)
                        {
                            strMsg = "储值卡支付比例:储值卡|购物卡可用支付金额为零!";
                            return;
                        }
                        else if (nCountPayAmt - vOrderAmt < (decimal)0.00)
                        {
                            // The recharge is limited to the ratio amount, e.g. 200.00 on a 350.00
                            // order.
                            nPayShoppingCardAmt = nCountPayAmt;
                        }
                    }

                    // A null result from GetAdPay adds nothing.
                    var adPay = GetAdPay(vTtlUseRecharge, nPayShoppingCardAmt);
                    if (adPay != null)
                    {
                        lstTmPay.Add(adPay);
                    }
                }
                else if (payAmt > 0 && vOrderAmt - payAmt - nLowSalesPayAmt > 0)
                {
                    //部份购物卡抵现
                    pay.ForEach(pay1 =>
                    {
                        var custCard = shopCards.Find(p => p.id == pay1.custCardId);
                        lstTmPay.Add(new CustCardPay()
                        {
                            PayCode = SysConfig.GWKPayCode,
                            PayAmt = pay1.payAmt,
                            CardId = custCard.sCardId,
                            CustCardId = pay1.custCardId,
                            CardName = custCard.sCardIdName
                        });
                    });

                    //计算剩余额
                    decimal nRemainAmt = vOrderAmt - payAmt;
                    if (dicRatioPay.Key == RatioPays.AdPriorityLowSales && nLowSalesPayAmt > decimal.Zero)
                    {
                        decimal nRemAmt = nRemainAmt - nLowSalesPayAmt;
                        if (nRemAmt >= decimal.Zero)
                        {
                            nRemainAmt = nRemAmt;
                        }
                    }
                    if (dicRatioPay.Key == RatioPays.OrderAmountRatio && nCountPayAmt > decimal.Zero)
                    {
                        // In this mode the recharge is capped by nCountPayAmt itself, e.g. a
                        // remainder of 180.00 becomes 100.00 when nCountPayAmt is 100.00.
                        if (nCountPayAmt - nRemainAmt < decimal.Zero)
                        {
                            nRemainAmt = nCountPayAmt;
                        }
                    }
                    var adPay = GetAdPay(vTtlUseRecharge, nRemainAmt);
                    if (adPay != null)
                    {
                        lstTmPay.Add(adPay);
                    }
                }
                else if (payAmt == vOrderAmt || (nLowSalesPayAmt > decimal.Zero && payAmt == Math.Abs(vOrderAmt - nLowSalesPayAmt)))
                {
                    pay.ForEach(pay1 =>
                    {
                        var custCard = shopCards.Find(p => p.id == pay1.custCardId);
                        lstTmPay.Add(new CustCardPay()
                        {
                            PayCode = SysConfig.GWKPayCode,
                            PayAmt = pay1.payAmt,
                            CardId = custCard.sCardId,
                            CustCardId = pay1.custCardId,
                            CardName = custCard.sCardIdName
                        });
                    });
                }
            }
            else
            {
                // Cards are not used, and the amount for GetAdPay is worked out the same way as in
                // the no-card-payment case above.
                decimal adAmt = vOrderAmt;
                if (dicRatioPay.Key == RatioPays.AdPriorityLowSales && nLowSalesPayAmt > decimal.Zero)
                {
                    decimal nAdAmt = nLowSalesPayAmt - vOrderAmt;
                    if (nAdAmt <= decimal.Zero)
                    {
                        adAmt = Math.Abs(nAdAmt);
                    }
                }
                if (dicRatioPay.Key == RatioPays.OrderAmountRatio)
                {
                    if (nCountPayAmt == (decimal)0.00)
                    {
                        strMsg = "储值卡支付比例:储值卡|购物卡可用支付金额为零!";
                        return;
                    }
                    else if (nCountPayAmt - vOrderAmt < (decimal)0.00)
                    {
                        adAmt = nCountPayAmt;
                    }
                }

                var adPay = GetAdPay(vTtlUseRecharge, adAmt);
                if (adPay != null)
                {
                    lstTmPay.Add(adPay);
                }
            }

            // CalcAdZjPay receives the candidate list; an empty list afterwards means nothing is
            // payable, and the method returns before the outputs are set.
            if (lstTmPay != null && lstTmPay.Count > 0)
            {
                CalcAdZjPay(selectedCustomer, lstSalesDetails, lstTmPay);
                if (lstTmPay.Count == 0)
                {
                    strMsg = "已排除不允许储值卡支付的商品类别,可用支付余额为零!";
                    return;
                }

                // lstDicPay now refers to the same list object as lstTmPay, so entries added below
                // appear in both.
                lstDicPay = lstTmPay;
                //计算卡支付金额
                nPayValue = lstTmPay.Sum(p => p.PayAmt);
                // The card and recharge totals are taken by the literal codes "GWK" and "AD".
                nGwkAmt = lstTmPay.FindAll(p => p.PayCode.Equals("GWK")).Sum(p => p.PayAmt);
                nRechargeAmt = lstTmPay.FindAll(p => p.PayCode.Equals("AD")).Sum(p => p.PayAmt);

                if (SysConfig.GetInstance().G_BaseParamConfig.IsCustRatioCzAmtFirst)
                {

                    // The gift amount fills only the gap. For example, with a 300.00 order, 250.00
                    // already paid and nFreeAmt of 80.00, a 50.00 "ZJ" entry is added and
                    // nPayValue becomes 300.00.
                    if (nPayValue < vOrderAmt)
                    {
                        if (nFreeAmt > decimal.Zero)
                        {
                            if (nFreeAmt > vOrderAmt - nPayValue)
                            {
                                nFreeAmt = vOrderAmt - nPayValue;
                            }
                            lstDicPay.Add(new CustCardPay()
                            {
                                GroupPayCode = "AD",
                                PayCode = "ZJ",
                                PayAmt = nFreeAmt
                            });
                            nPayValue = lstDicPay.Sum(p => p.PayAmt);
                        }
                    }
                    else
                    {
                        nFreeAmt = (decimal)0.00;
                    }
                }
                else
                {
                    // Otherwise the gift total comes from the "ZJ" entry added in the
                    // AdPriorityLowSales case.
                    nFreeAmt = lstTmPay.FindAll(p => p.PayCode.Equals("ZJ")).Sum(p => p.PayAmt);//储值卡赠金额
                }
                if (nFreeAmt > decimal.Zero)
                {
                    // This assignment replaces any earlier text; the card and recharge parts that
                    // follow are appended.
                    strMsg = string.Format("储值卡赠金余额:[{0}],本次支付:[{1}].", vTtlRzzAmt, nFreeAmt.ToString("N2"));
                }
                if (nGwkAmt > decimal.Zero)
                {
                    strMsg += string.Format("购物卡余额:[{0}],本次支付:[{1}].", selectedCustomer.ttlscRemainAmt, nGwkAmt.ToString("N2"));
                }
                if (nRechargeAmt > decimal.Zero)
                {
                    // When a positive minimum value is set, the message also shows that minimum
                    // and the usable recharge.
                    if (selectedCustomer.minCustValue.GetValueOrDefault() > (decimal)0.00)
                    {
                        strMsg += string.Format("储值卡余额:[{0}],保底金额:[{1}],\r\n可用余额:[{2}],本次支付金额:[{3}].",
                            selectedCustomer.ttlRecharge, selectedCustomer.minCustValue.GetValueOrDefault(), selectedCustomer.ttlUseRecharge, nRechargeAmt.ToString("N2"));
                    }
                    else if (nFreeAmt > decimal.Zero)
                    {
                        // When a gift amount was paid, the recharge balance shown excludes the
                        // gift balance.
                        strMsg += string.Format("\r\n储值卡余额:[{0}],本次支付金额:[{1}].",
              selectedCustomer.ttlRecharge - vTtlRzzAmt, nRechargeAmt.ToString("N2"));
                    }
                    else
                    {
                        strMsg += string.Format("\r\n储值卡余额:[{0}],本次支付金额:[{1}].",
                          selectedCustomer.ttlRecharge, nRechargeAmt.ToString("N2"));
                    }
                }
            }
            else
            {
                // Nothing was payable. Only when gift-first is on, the usable recharge is zero and
                // nFreeAmt is positive, a lone "ZJ" entry is tried; every other case reports a
                // zero balance.
                if (SysConfig.GetInstance().G_BaseParamConfig.IsCustRatioCzAmtFirst)
                {
                    if (lstTmPay == null || lstTmPay.Count == 0)
                    {
                        if (vTtlUseRecharge <= decimal.Zero && nFreeAmt > decimal.Zero)
                        {
                            lstTmPay.Add(new CustCardPay()
                            {
                                GroupPayCode = "AD",
                                PayCode = "ZJ",
                                PayAmt = nFreeAmt
                            });

                            CalcAdZjPay(selectedCustomer, lstSalesDetails, lstTmPay);
                            if (lstTmPay.Count == 0)
                            {
                                strMsg = "已排除不允许储值卡支付的商品类别,可用支付余额为零!";
                                return;
                            }

                            lstDicPay = lstTmPay;
                            //计算卡支付金额
                            nPayValue = lstTmPay.Sum(p => p.PayAmt);
                            if (nFreeAmt > decimal.Zero)
                            {
                                strMsg = string.Format("储值卡赠金余额:[{0}],本次支付:[{1}].", vTtlRzzAmt, nFreeAmt.ToString("N2"));
                            }
                        }
                        else
                        {
                            strMsg = "储值卡|购物卡余额为零!";
                        }
                    }
                    else
                    {
                        strMsg = "储值卡|购物卡余额为零!";
                    }
                }
                else
                {
                    strMsg = "储值卡|购物卡余额为零!";
                }
            }

            //自身积分结算[指定会员]
            if (lstPayCust != null && lstPayCust.Count > 0)
            {
                if (nPayValue <= decimal.Zero)
                {
                    if (lstDicPay == null || lstDicPay.Count <= 0)
                    {
                        CustCardPay custCardPay = new CustCardPay() { PayCode = SysConfig.ADPayCode, PayAmt = nPayValue };
                        lstTmPay.Add(custCardPay);
                        lstDicPay = lstTmPay;
                    }
                }

                strMsg = string.Format("会员[{0}]", selectedCustomer.custCode) + strMsg;
                strMsg += "\r\n其它储值卡支付:" + lstPayCust.Sum(p => p.custPayAmt).ToString("N2");

            }
            #endregion //计算商品可支付额
        }
    }
}

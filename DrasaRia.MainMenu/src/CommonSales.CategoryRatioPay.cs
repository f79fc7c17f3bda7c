/*
 * Splits a member's payment between shopping cards and stored value for the CommonSales partial
 * class. RatioPayByTwo caps any stored-value charge at a configured percentage of the sale total.
 * It then tries to cover the payment with shopping cards whose category lists match the categories
 * on the sale. Card deductions run on a deep copy, so the balances on the customer's own card
 * objects are not reduced, though cards with no end date get one written back. Card amounts are
 * first recorded per category and then merged per card, and whatever the cards leave is paid as
 * stored value, either directly or through ADPay; a dialog abort or an ADPay failure returns false
 * with a null output list.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using static DrasaRia.Common.CommonClone;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// 分类按比例计算购物卡支付，储值卡补差
        /// </summary>
        static bool RatioPayByTwo(CustMaster selectedCustomer, decimal payValue, List<SalesDetailMaster> lstSalesDetails, bool isOpenGwk, out List<CustCardPay> lstDicPay, int nShoppingCardCount, decimal nTtlscRemainAmt)
        {
            // Assigned first so that every false return leaves the caller with null; only the
            // final success path hands over a list.
            lstDicPay = null;

            // Keeps the requested amount, because payValue is decremented as cards are charged and
            // later reassigned to the stored-value amount.
            decimal tmPayValue = payValue;

            // lstPay collects per-category card charges and is used only to total them per card;
            // lstTmPay is the list actually returned.
            List<CustCardPay> lstPay = new List<CustCardPay>();
            List<CustCardPay> lstTmPay = new List<CustCardPay>();

            // Ceiling for any stored-value charge: the sale total times the configured YJZF
            // percentage, rounded to two places. For example, a 100.00 total with a setting of 80
            // gives 80.00.
            decimal ratioAmt = decimal.Round(lstSalesDetails.Sum(p => p.SellingAmt) * (decimal.Parse(SysConfig.GetInstance().RatioPay.FirstOrDefault(p => p.Key == RatioPays.YJZF).Value.ToString()) / 100), 2);
            //购物卡余额大于0，并且卡列表和卡分类Map都不为空，则进行分类比例支付
            if (nShoppingCardCount > 0 && nTtlscRemainAmt > 0 && selectedCustomer.shoppingCards != null && selectedCustomer.shoppingCards.Count > 0 && selectedCustomer.shoppingCardsCateMap != null && selectedCustomer.shoppingCardsCateMap.Count > 0)
            {
                // Chooses whether sales and card categories are matched by id or by name; the
                // grouping below and the card category lookup both use this same choice.
                var categoryType = CategoryType.Type;
                if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                {
                    //如果是云版，则根据名称分组
                    categoryType = CategoryType.Name;
                }
                List<CateSales> cateSalesList = null;
                // One entry per category with the summed selling amount, e.g. two lines of 10 and
                // 20 in the same category give CateAmt 30.
                cateSalesList = lstSalesDetails.GroupBy(p => categoryType == CategoryType.Name ? p.CategoryName : p.CategoryId).Select(pp => new CateSales()
                    {
                        Cate = pp.Key,
                        CateAmt = pp.Sum(x => x.SellingAmt)
                    }).ToList();
                //给没有截止日期的购物卡添加一个永久的截止日期
                selectedCustomer.shoppingCards.ForEach(card =>
                {
                    // This writes into the customer's own card objects before the copy is made, so
                    // the placeholder date stays on them after the call.
                    if (string.IsNullOrEmpty(card.endDate))
                    {
                        // endDate is a string, so the ordering below is a text comparison, in
                        // which this value sorts after dates written year first.
                        card.endDate = "9999-01-01";
                    }
                });
                //按照截止日期升序、余额降序进行排序
                var shopCards = selectedCustomer.shoppingCards.OrderBy(p => p.endDate).ThenByDescending(p => p.sCardBalanceAmt).ToList();
                
                //购物卡副本
                var shopCards2 = ObjClone<List<CustShoppingCard>>.DeepClone(shopCards);

                // Only the copy's balances are reduced by the loop, and cards with no positive
                // balance are left out from the start; shopCards keeps the original balances and
                // is used later only to look up sCardId.
                List<CustShoppingCard> Allcards = shopCards2.FindAll(card => card.sCardBalanceAmt > 0);

			    // When no card has a positive balance, the else branch at the end pays everything
			    // as stored value.
			    if (Allcards != null && Allcards.Count > 0)
			    {
                    // Cleared once payValue is fully covered so that the remaining categories are
                    // skipped; a return inside the ForEach lambda only ends the current category.
                    bool isContinue = true;

                    var shoppingCardsCate = selectedCustomer.shoppingCardsCateMap;

                    #region 本地卡支付 包含类别或者类别类型的卡 优先支付
                    cateSalesList.ForEach(sale =>
                    {
                        if (!isContinue)
                        {
                            return;
                        }

                        // Remaining uncovered amount of this category; matching cards are charged
                        // against it in sorted order until it or payValue runs out.
                        decimal saleAmt = sale.CateAmt;                                //类别

                        foreach (var card in Allcards)
                        {
                            // Card category list from the customer's map keyed by sCardId; a card
                            // with no entry or an empty list cannot pay for any category.
                            List<ShoppingCardCate> listCardCateInfo = shoppingCardsCate.FirstOrDefault(p => p.Key.Equals(card.sCardId)).Value;

                            if (listCardCateInfo != null && listCardCateInfo.Count > 0)//非空判断					
                            {
                                //查找购物卡包含类别（SKU）
                                if (listCardCateInfo.Find(cardCate => (categoryType == CategoryType.Name ? cardCate.cateName : cardCate.cateId).Equals(sale.Cate)) != null)
                                {
                                    // The category was already covered by earlier cards, so this
                                    // return ends work on it and moves to the next category.
                                    if (saleAmt <= 0)
                                    {
                                        return;
                                    }

                                    decimal payAmt = 0;
                                    // The card balance is no larger than what remains of the
                                    // category, so the whole balance is usable here.
                                    if (saleAmt >= card.sCardBalanceAmt)
                                    {
                                        payAmt = card.sCardBalanceAmt;
                                        // The balance covers the rest of the payment, so only
                                        // payValue is charged and the whole allocation stops.
                                        if (payAmt >= payValue)
                                        {
                                            lstPay.Add(new CustCardPay()
                                            {
                                                PayCode = SysConfig.GWKPayCode,
                                                PayAmt = payValue,
                                                CardId = card.sCardId,
                                                CustCardId = card.id,
                                                Category = sale.Cate
                                            });

                                            isContinue = false;
                                            card.sCardBalanceAmt -= payValue;
                                            payValue -= payValue;
                                            return;
                                        }
                                        else if (payAmt < payValue)
                                        {
                                            // The card is drained into this category and the loop
                                            // moves on to the next matching card for the
                                            // remainder. Example: category 30, balance 20,
                                            // payValue 50 records 20 and leaves saleAmt 10 and
                                            // payValue 30.
                                            lstPay.Add(new CustCardPay()
                                            {
                                                PayCode = SysConfig.GWKPayCode,
                                                PayAmt = payAmt,
                                                CardId = card.sCardId,
                                                CustCardId = card.id,
                                                Category = sale.Cate
                                            });

                        
                                            saleAmt -= payAmt;
                                            payValue -= payAmt;
                                            card.sCardBalanceAmt -= payAmt;
                                            continue;//表示这张卡用完了
                                        }

                                    }
                                    else if (saleAmt < card.sCardBalanceAmt)
                                    {
                                        // The card holds more than the category still needs, so at
                                        // most the category remainder is charged.
                                        payAmt = saleAmt;
                                        if (payAmt >= payValue)
                                        {
                                            lstPay.Add(new CustCardPay()
                                            {
                                                PayCode = SysConfig.GWKPayCode,
                                                PayAmt = payValue,
                                                CardId = card.sCardId,
                                                CustCardId = card.id,
                                                Category = sale.Cate
                                            });

                                            isContinue = false;
                                            card.sCardBalanceAmt -= payValue;
                                            payValue -= payValue;
                                            return;
                                        }
                                        else if (payAmt < payValue)
                                        {
                                            // Continuing the example: a next card with balance 40
                                            // and saleAmt 10 records 10, leaves payValue at 20 and
                                            // keeps 30 on that card for later categories.
                                            lstPay.Add(new CustCardPay()
                                            {
                                                PayCode = SysConfig.GWKPayCode,
                                                PayAmt = payAmt,
                                                CardId = card.sCardId,
                                                CustCardId = card.id,
                                                Category = sale.Cate
                                            });
                        
                                            payValue -= payAmt;
                                            card.sCardBalanceAmt -= payAmt;
                                            return;//该分类已付清，继续下一个分类
                                        }
                                    }
                                }
                            }
                        }
                    });
                    #endregion

                    #region 本地支付剩余支付储值卡
                    //本地支付方式支付过的金额
                    var lstPays = lstPay.GroupBy(pay => new { pay.CustCardId }).Select(a => new { custCardId = a.Key.CustCardId, payAmt = a.Sum(b => b.PayAmt) }).ToList();
                    //总支付金额
                    decimal payAmts = lstPays.Sum(p => p.payAmt);

                    //购物卡支付金额为0
                    if (payAmts == 0)
                    {
                        // Stored value pays the requested amount capped at ratioAmt: a request of
                        // 120 with ratioAmt 80 charges 80, while a request of 50 charges 50.
                        if (ratioAmt - tmPayValue < 0)
                        {
                            payValue = ratioAmt;
                        }
                        else
                        {
                            payValue = tmPayValue;
                        }

                        CustCardPay objGwk;
                        // ADPay produces the stored-value entry, and a false result from it aborts
                        // the whole payment.
                        if (!ADPay(selectedCustomer, payValue, out objGwk))
                        {
                            return false;
                        }
                        lstTmPay.Add(objGwk);
                    }

                    //如果购物卡支付过
                    if (payAmts > 0)
                    {
                        //如果还有剩余金额，则需要储值卡支付
                        decimal lastPayValue = tmPayValue - payAmts;
                        // The cards left part of the payment; e.g. a request of 50 with 35 covered
                        // by cards leaves 15, which is then capped at ratioAmt.
                        if (lastPayValue > 0)
                        {
                            if ((ratioAmt - lastPayValue) < 0)
                            {
                                payValue = ratioAmt;
                            }
                            else
                            {
                                payValue = lastPayValue;
                            }
                            // Checked against ttlUseRecharge before the cashier is asked; the
                            // message shows the customer's card total and the card amount just
                            // allocated.
                            if (selectedCustomer.ttlUseRecharge < payValue)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("当前购物卡余额:[{0}],本次支付金额:[{1}].", selectedCustomer.ttlscRemainAmt, payAmts)
                                   + string.Format("\r\n储值卡余额:[{0}],支付金额:[{1}]余额不足.", selectedCustomer.ttlUseRecharge, payValue));
                                return false;
                            }
                            // Card entries are emitted only when isOpenGwk is set; otherwise the
                            // branch below offers to drop the card allocation.
                            if (isOpenGwk)
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前购物卡余额:[{0}],本次支付金额:[{1}].", selectedCustomer.ttlscRemainAmt, payAmts)
                                    + string.Format("\r\n储值卡余额:[{0}],本次支付金额:[{1}].\r\n确认是否支付？", selectedCustomer.ttlUseRecharge, payValue), "储值卡支付提示") == System.Windows.Forms.DialogResult.No)
                                {
                                    return false;
                                }
                                //添加购物卡
                                lstPays.ForEach(pay =>
                                {
                                    // Looks up sCardId from shopCards by id; these entries carry
                                    // no category, since the amounts were merged per card.
                                    var sCardId = shopCards.Find(card => card.id.Equals(pay.custCardId)).sCardId;
                                    lstTmPay.Add(new CustCardPay()
                                    {
                                        PayCode = SysConfig.GWKPayCode,
                                        PayAmt = pay.payAmt,
                                        CardId = sCardId,
                                        CustCardId = pay.custCardId
                                    });
                                });
                                //整笔支付储值
                                lstTmPay.Add(new CustCardPay()
                                {
                                    PayCode = SysConfig.ADPayCode,
                                    PayAmt = payValue,
                                });
                            }
                            else
                            {
                                // Answering Yes aborts; No falls back to paying the full request
                                // from stored value, capped at ratioAmt, and ignores the card
                                // allocation.
                                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前购物卡余额:[{0}],本次可以支付金额:[{1}].", selectedCustomer.ttlscRemainAmt, payAmts)
                                    + string.Format("\r\n但系统缺少购物卡支付方式,无法使用购物卡方式支付")
                                    + string.Format("\r\n请先到系统设置中开启/添加购物卡支付方式"), "储值卡支付提示") == System.Windows.Forms.DialogResult.Yes)
                                {
                                    return false;
                                }
                                else
                                {
                                    if (ratioAmt - tmPayValue < 0)
                                    {
                                        payValue = ratioAmt;
                                    }
                                    else
                                    {
                                        payValue = tmPayValue;
                                    }
                                    CustCardPay obj;
                                    if (!ADPay(selectedCustomer, payValue, out obj))
                                    {
                                        return false;
                                    }

                                    lstTmPay.Add(obj);
                                }
                            }
                        }

                        //刚好使用了全部购物卡
                        if (lastPayValue == 0)
                        {
                            // The cards covered the whole payment, so no stored-value entry is
                            // added when isOpenGwk is set.
                            if (isOpenGwk)
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前购物卡余额:[{0}],本次支付金额:[{1}].\r\n确认是否支付？", selectedCustomer.ttlscRemainAmt, payAmts), "储值卡支付提示") == System.Windows.Forms.DialogResult.No)
                                {
                                    return false;
                                }
                                //添加购物卡
                                lstPays.ForEach(pay =>
                                {
                                    var sCardId = shopCards.Find(card => card.id.Equals(pay.custCardId)).sCardId;
                                    lstTmPay.Add(new CustCardPay()
                                    {
                                        PayCode = SysConfig.GWKPayCode,
                                        PayAmt = pay.payAmt,
                                        CardId = sCardId,
                                        CustCardId = pay.custCardId
                                    });
                                });
                            }
                            else
                            {
                                // Same fallback as above: answering No sends the full request,
                                // capped at ratioAmt, to stored value through ADPay.
                                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前购物卡余额:[{0}],本次可以支付金额:[{1}].", selectedCustomer.ttlscRemainAmt, payAmts)
                                    + string.Format("\r\n但系统缺少购物卡支付方式,无法使用购物卡方式支付")
                                    + string.Format("\r\n请先到系统设置中开启/添加购物卡支付方式"), "储值卡支付提示") == System.Windows.Forms.DialogResult.Yes)
                                {
                                    return false;
                                }
                                else
                                {
                                    if (ratioAmt - tmPayValue < 0)
                                    {
                                        payValue = ratioAmt;
                                    }
                                    else
                                    {
                                        payValue = tmPayValue;
                                    }
                                    CustCardPay obj;
                                    if (!ADPay(selectedCustomer, payValue, out obj))
                                    {
                                        return false;
                                    }
                                    lstTmPay.Add(obj);
                                }
                            }

                        }
                    }
                    #endregion

			    }
                else
                {
                    // No card had a positive balance, so the payment takes the stored-value path
                    // alone.
                    if (ratioAmt - tmPayValue < 0)
                    {
                        payValue = ratioAmt;
                    }
                    else
                    {
                        payValue = tmPayValue;
                    }
                    CustCardPay obj;

                    if (!ADPay(selectedCustomer, payValue, out obj))
                    {
                        return false;
                    }
                    lstTmPay.Add(obj);
                }
            }
            else
            {
                //无可分类支付的购物卡，直接储值卡支付
                if (ratioAmt - tmPayValue < 0)
                {
                    payValue = ratioAmt;
                }
                else
                {
                    payValue = tmPayValue;
                }
                CustCardPay obj;

                if (!ADPay(selectedCustomer, payValue, out obj))
                {
                    return false;
                }
                lstTmPay.Add(obj);
            }
            // Reached only when no dialog or ADPay call aborted; the list holds card entries, a
            // stored-value entry, or both.
            lstDicPay = lstTmPay;
            return true;
        }
    }
}

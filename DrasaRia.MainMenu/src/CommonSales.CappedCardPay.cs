/*
 * Splits one customer payment between shopping cards and the stored-value balance. RatioPayByOne
 * caps the card share at a configured percentage of the sale total. It then walks the sale's
 * categories in order and, for each, draws from cards whose category list includes it, taking the
 * earliest end date first and the larger balance first among equal dates. Draws are summed per
 * card, and any shortfall goes to stored value once the cashier confirms in a dialog. When no card
 * applies, ADPay is asked for the whole amount.
 */
using DrasaRia.AiManage;
using DrasaRia.API;
using DrasaRia.CommonTool;
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay;
using DrasaRia.ReportUI;
using DrasaRia.ResultModel;
using DrasaRia.Sockets;
using DrasaRia.StockManageUI;
using DrasaRia.StockManage;
using DrasaRia.SysManage;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Aliyun.OSS;
using FrmHelper;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        #region 方法
        /// <summary>
        /// Returns true with lstDicPay holding the final pay lines, or false with lstDicPay null
        /// when ADPay fails, stored value is short or the cashier cancels. Card lines in the
        /// returned list carry no Category, because the per-category draws are only used to total
        /// each card.
        /// </summary>
        static bool RatioPayByOne(CustMaster selectedCustomer, decimal payValue,
            List<SalesDetailMaster> lstSalesDetails, bool isOpenGwk, out List<CustCardPay> lstDicPay,
            int nShoppingCardCount, decimal nTtlscRemainAmt)
        {
            lstDicPay = null;

            // Keeps the requested amount, because payValue is capped and then reduced while cards
            // are drawn. The ADPay fallbacks and the shortfall work from this original figure.
            decimal oldPayValue = payValue;
            // Holds one line per card and category drawn; it is only summed per card and never
            // returned.
            List<CustCardPay> lstPay = new List<CustCardPay>();
            // Holds the lines that are returned on success.
            List<CustCardPay> lstTmPay = new List<CustCardPay>();
            // Caps the card share. Example: items totalling 200 with a ratio of 50 give 200 × 50 /
            // 100 = 100.00, rounded to two places.
            decimal сanSpended = decimal.Round(lstSalesDetails.Sum(p => p.SellingAmt) * (decimal.Parse(SysConfig.GetInstance().RatioPay.FirstOrDefault(p => p.Key == RatioPays.SHOPING_CARD).Value.ToString()) / 100), 2);//销售单可支付的总金额
            // With no card count, no remaining card amount, or no cards or category map, the whole
            // requested amount goes to ADPay.
            if (nShoppingCardCount <= 0 || nTtlscRemainAmt <= 0 ||
                selectedCustomer.shoppingCards == null || selectedCustomer.shoppingCards.Count == 0 || selectedCustomer.shoppingCardsCateMap == null || selectedCustomer.shoppingCardsCateMap.Count == 0)
            {
                CustCardPay tmPay;
                if (!ADPay(selectedCustomer, oldPayValue, out tmPay))
                    return false;
                lstTmPay.Add(tmPay);
            }
            else
            {
                //按照购物卡顺序获取
                CategoryType cType = CategoryType.LOCAL;
                // Cloud stores match categories by name; local stores match them by id.
                if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                {
                    cType = CategoryType.CLOUD;
                }

                List<CateSales> lstCateSales = null;

                // Totals the sale per category. Example: lines of category A for 30 and 20 and one
                // of B for 50 give A = 50 and B = 50.
                lstCateSales = lstSalesDetails.GroupBy(p => cType == CategoryType.CLOUD ? p.CategoryName : p.CategoryId).Select(pp => new CateSales() { Cate=pp.Key, CateAmt = pp.Sum(x => x.SellingAmt) }).ToList();

                // This changes the customer's own card list, not the clone. Cards with no end date
                // get a far-off date string so they sort after dated cards.
                selectedCustomer.shoppingCards.ForEach(card => { if (string.IsNullOrEmpty(card.endDate)) { card.endDate = "9999-01-01"; } });
                // Earliest end date first, and the larger balance first among equal dates.
                // Balances are reduced on this cloned list, so a card drawn for one category has
                // less left for the next.
                List<CustShoppingCard> shopCards = ObjClone<List<CustShoppingCard>>.DeepClone(selectedCustomer.shoppingCards.OrderBy(p => p.endDate).ThenByDescending(p => p.sCardBalanceAmt).ToList());

                // Cards with zero or negative balance are never drawn.
                List<CustShoppingCard> cards = shopCards.FindAll(card => card.sCardBalanceAmt > 0);
                if (cards == null || cards.Count == 0)
                {
                    CustCardPay tmPay;
                    if (!ADPay(selectedCustomer, oldPayValue, out tmPay))
                        return false;
                    lstTmPay.Add(tmPay);
                }
                else
                {
                    // Limits the card draw to the cap. Example: a request of 150 with a cap of 100
                    // sets payValue to 100, while a request of 80 stays 80.
                    if (сanSpended - oldPayValue < 0)
                        payValue = сanSpended;

                    // Set false once payValue reaches zero, so the remaining categories are
                    // skipped.
                    bool isContinue = true;
                    var shoppingCardsCate = selectedCustomer.shoppingCardsCateMap;
                    lstCateSales.ForEach(sale =>
                    {
                        if (!isContinue)  //记录已扣费用，完成则跳出循环和外层循环
                            return;
                        // The part of this category not yet covered by cards.
                        decimal temptCateValue = sale.CateAmt;

                        foreach (CustShoppingCard card in cards)
                        {
                            // A card with no entry in the map, or with an empty category list, is
                            // skipped for every category.
                            var cateList = shoppingCardsCate.FirstOrDefault(p => p.Key.Equals(card.sCardId)).Value;
                            if (cateList != null && cateList.Count > 0)
                            {
                                // Compares by name or id in the same way as the grouping above.
                                if (cateList.Find(cardCate => (cType == CategoryType.CLOUD ? cardCate.cateName : cardCate.cateId).Equals(sale.Cate)) != null)
                                {
                                    decimal curScCardTtlPayAmt = 0;
                                    // This return leaves the lambda for the current category only,
                                    // so the loop moves on to the next category.
                                    if (temptCateValue <=0)
                                        return;
                                    // The card balance fits inside the category, so the whole
                                    // balance is used, up to payValue.
                                    if (temptCateValue >= card.sCardBalanceAmt)
                                    {
                                        curScCardTtlPayAmt = card.sCardBalanceAmt;
                                        // The card alone finishes the payment, so only payValue is
                                        // drawn and all looping stops.
                                        if (curScCardTtlPayAmt >= payValue)
                                        {
                                            lstPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = payValue, CardId = card.sCardId, CustCardId = card.id, Category = sale.Cate });
                                            isContinue = false;
                                            card.sCardBalanceAmt -= payValue;
                                            payValue -= payValue;
                                            break;
                                        }
                                        else if (curScCardTtlPayAmt < payValue)
                                        {
                                            // The card is emptied and the next matching card
                                            // continues with the reduced category amount.
                                            lstPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = curScCardTtlPayAmt, CardId = card.sCardId, CustCardId = card.id, Category = sale.Cate });
                                            temptCateValue -= curScCardTtlPayAmt; //购物卡支付剩余金额
                                            payValue -= curScCardTtlPayAmt; //需要扣款的金额
                                            card.sCardBalanceAmt -= curScCardTtlPayAmt;
                                        }
                                    }
                                    else if (temptCateValue < card.sCardBalanceAmt)
                                    {
                                        // The category is smaller than the card balance, so at
                                        // most the category amount is drawn.
                                        curScCardTtlPayAmt = temptCateValue;
                                        if (curScCardTtlPayAmt >= payValue)
                                        {
                                            lstPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = payValue, CardId = card.sCardId, CustCardId = card.id, Category = sale.Cate });
                                            isContinue = false;
                                            card.sCardBalanceAmt -= payValue;
                                            payValue -= payValue;
                                            break;
                                        }
                                        else if (curScCardTtlPayAmt < payValue)
                                        {
                                            // Example: a category of 30, a card of 80 and payValue
                                            // 100 draw 30, leaving payValue 70 and the card at 50
                                            // for later categories.
                                            lstPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = curScCardTtlPayAmt, CardId = card.sCardId, CustCardId = card.id, Category = sale.Cate });
                                            payValue -= curScCardTtlPayAmt; //需要扣款的金额
                                            card.sCardBalanceAmt -= curScCardTtlPayAmt;
                                            // The category is fully covered, so no further card is
                                            // tried for it.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    });

                    //结果检查
                    var resultPays = lstPay.GroupBy(pay => new { pay.CustCardId }).Select(a => new { custCardId = a.Key.CustCardId, payAmt = a.Sum(b => b.PayAmt) }).ToList();
                    // Total drawn from all cards, never more than the capped payValue.
                    decimal resultAmt = resultPays.Sum(p => p.payAmt);
                    // No card matched any category, so the whole original amount falls back to
                    // ADPay.
                    if (resultAmt == 0)
                    {
                        CustCardPay tmPay;
                        if (!ADPay(selectedCustomer, oldPayValue, out tmPay))
                            return false;
                        lstTmPay.Add(tmPay);
                    }
                    else if (resultAmt > 0)
                    {
                        // Cannot be negative, because the draws never exceed the capped payValue,
                        // which is at most oldPayValue.
                        decimal dValue = oldPayValue - resultAmt;

                        if (dValue > 0)
                        {
                            payValue = dValue;
                            // The shortfall must fit in the stored-value balance. Example: a
                            // request of 150 with 100 from cards leaves 50, and the payment fails
                            // if ttlUseRecharge is below 50.
                            if (selectedCustomer.ttlUseRecharge < payValue)
                            {

                                DrasaRiaMessageBox.ShowMsg(string.Format("当前购物卡余额:[{0}],本次支付金额:[{1}].", selectedCustomer.ttlscRemainAmt, resultAmt)
                                    + string.Format("\r\n储值卡余额:[{0}],支付金额:[{1}]余额不足.", selectedCustomer.ttlUseRecharge, payValue));
                                return false;
                            }
                            else
                            {
                                // When isOpenGwk is true, card lines plus a stored-value line are
                                // produced after confirmation, and No cancels the whole payment.
                                if (isOpenGwk)
                                {
                                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前购物卡余额:[{0}],本次支付金额:[{1}].", selectedCustomer.ttlscRemainAmt, resultAmt)
                                    + string.Format("\r\n储值卡余额:[{0}],本次支付金额:[{1}].\r\n确认是否支付？", selectedCustomer.ttlUseRecharge, payValue), "储值卡支付提示") == DialogResult.No)
                                    {
                                        return false;
                                    }

                                    resultPays.ForEach(pay =>
                                    {
                                        // Looks up the card on the cloned list to recover its
                                        // sCardId for the merged per-card line.
                                        var sCardId = shopCards.Find(card => card.id.Equals(pay.custCardId)).sCardId;
                                        lstTmPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = pay.payAmt, CardId = sCardId, CustCardId = pay.custCardId }); ;
                                    });
                                    // The remainder line is added directly rather than through
                                    // ADPay.
                                    lstTmPay.Add(new CustCardPay() { PayCode = SysConfig.ADPayCode, PayAmt = payValue });
                                }
                                else
                                {
                                    // The message says no shopping-card pay method is set up. Yes
                                    // cancels, while No charges the whole original amount through
                                    // ADPay and drops the card draws.
                                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前购物卡余额:[{0}],本次可以支付金额:[{1}].\r\n但系统缺少购物卡支付方式,无法使用购物卡方式支付\r\n请先到系统设置中开启/添加购物卡支付方式", selectedCustomer.ttlscRemainAmt, resultAmt), "储值卡支付提示") == DialogResult.Yes)
                                    {
                                        return false;
                                    }

                                    CustCardPay tmPay;
                                    if (!ADPay(selectedCustomer, oldPayValue, out tmPay))
                                        return false;
                                    lstTmPay.Add(tmPay);
                                }
                            }
                        }
                        // The cards cover the full amount, so no stored-value line is needed when
                        // cards are allowed.
                        if (dValue == 0)
                        {
                            if (isOpenGwk)
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前购物卡余额:[{0}],本次支付金额:[{1}].\r\n确认是否支付？", selectedCustomer.ttlscRemainAmt, resultAmt)
                                , "储值卡支付提示") == DialogResult.No)
                                {
                                    return false;
                                }

                                resultPays.ForEach(pay =>
                                {
                                    var sCardId = shopCards.Find(card => card.id.Equals(pay.custCardId)).sCardId;
                                    lstTmPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = pay.payAmt, CardId = sCardId, CustCardId = pay.custCardId }); ;
                                });
                            }
                            else
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前购物卡余额:[{0}],本次可以支付金额:[{1}].\r\n但系统缺少购物卡支付方式,无法使用购物卡方式支付\r\n请先到系统设置中开启/添加购物卡支付方式", selectedCustomer.ttlscRemainAmt, resultAmt), "储值卡支付提示") == DialogResult.Yes)
                                {
                                    return false;
                                }

                                CustCardPay tmPay;
                                if (!ADPay(selectedCustomer, oldPayValue, out tmPay))
                                    return false;
                                lstTmPay.Add(tmPay);
                            }
                        }
                    }
                }
            }

            // Assigned only here, so the out list stays null on every false return.
            lstDicPay = lstTmPay;
            return true;
        }
        #endregion
    }

}

/*
 * Builds stock lookup lists for sale lines, checks whether a line may have its quantity or price
 * changed, sets line prices for retail or wholesale customers, finds which staff member authorizes
 * a restricted operation, and splits a member payment between shopping cards and stored value.
 * GetItemIds turns a line into item ids and ItemStock rows, taken from its meal components, a
 * mapped item or the item itself. CheckCurrentItem picks a rule set by MeasureFlag. CheckMemberPay
 * runs each configured ratio mode; RatioPayByZero spends card balances category by category and
 * sends any shortfall to ADPay, which asks the cashier to confirm. All methods are static and
 * share no fields; state flows through ref and out parameters and the objects passed in, several
 * of which they modify.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// Appends to both lists passed in and never clears them, so one pair of lists can gather
        /// ids across many sale lines. A Group line adds one id per distinct component and an
        /// ItemStock row per component and parent pair, all with Remark "G". Any other line is
        /// added only if keyItems holds no row with its own ItemId. A Group line whose lstCommeal
        /// is null or empty adds nothing.
        /// </summary>
        private static void GetItemIds(SalesDetailMaster sale, ref List<string> lstItemIds, ref List<CommonSales.ItemStock> keyItems)
		{
			if (sale.ItemTypeE == ItemsType.Group)
			{
				if (sale.lstCommeal != null && sale.lstCommeal.Count > 0)
				{
					using (List<ItemCommeal>.Enumerator enumerator = sale.lstCommeal.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							ItemCommeal current = enumerator.Current;
							// Find returns null when the id is missing, so IsNullOrEmpty here
							// means the component id is not listed yet; this keeps lstItemIds free
							// of duplicates.
							if (string.IsNullOrEmpty(lstItemIds.Find((string id) => {
								return id.Equals(current.ItemId);
							})))
							{
								lstItemIds.Add(current.ItemId);
							}
							// Component rows are matched by ItemId alone, and the branches below
							// decide whether to create, fill in or add a second row for another
							// parent.
							CommonSales.ItemStock itemStock = keyItems.Find((CommonSales.ItemStock p) => {
								return p.ItemId.Equals(current.ItemId);
							});
							if (itemStock == null)
							{
								// First time this component is seen: it gets a row with the sale
								// line as parent and the component quantity.
								CommonSales.ItemStock newStock = new CommonSales.ItemStock();
								newStock.PItemId = sale.ItemId;
								newStock.PItemCode = sale.ItemCode;
								newStock.ItemId = current.ItemId;
								newStock.ItemCode = current.ItemCode;
								newStock.Qty = current.Qty;
								newStock.Remark = "G";
								newStock.ItemName = sale.ItemName;
								keyItems.Add(newStock);
							}
							else if (string.IsNullOrEmpty(itemStock.PItemId))
							{
								// A row for this item already exists without a parent, such as a
								// plain row added earlier for a non-group line, so it is claimed
								// for this set meal and its quantity is replaced, not added to.
								itemStock.PItemId = current.PItemId;
								itemStock.PItemCode = sale.ItemCode;
								itemStock.ItemName = sale.ItemName;
								itemStock.Qty = current.Qty;
								itemStock.Remark = "G";
							}
							else if (!itemStock.PItemId.Equals(current.PItemId))
							{
								// The same component already belongs to a different parent, so it
								// gets a separate row; two set meals sharing an item each keep
								// their own quantity.
								CommonSales.ItemStock newStock = new CommonSales.ItemStock();
								newStock.PItemId = current.PItemId;
								newStock.PItemCode = sale.ItemCode;
								newStock.ItemId = current.ItemId;
								newStock.ItemCode = current.ItemCode;
								newStock.Qty = current.Qty;
								newStock.Remark = "G";
								newStock.ItemName = sale.ItemName;
								keyItems.Add(newStock);
							}
						}
					}
					// Stops after the components so that the set-meal line itself is never added
					// as a stock item.
					return;
				}
			}
			else if (keyItems.Find((CommonSales.ItemStock p) => {
				return p.ItemId.Equals(sale.ItemId);
			}) == null)
			{
				string stkmapCode = sale.stkmapCode ?? "";
				string mapCode = sale.mapCode ?? "";
				decimal mapCodeQty = sale.mapCodeQty.GetValueOrDefault();
				// Stock mapping applies only when stkmapCode is exactly "1", mapCode is set and
				// mapCodeQty is above zero; a null mapCodeQty counts as zero and turns mapping
				// off.
				if (!string.IsNullOrEmpty(stkmapCode) && stkmapCode.Equals("1") && !string.IsNullOrEmpty(mapCode) && mapCodeQty > new decimal())
				{
					// Looks up the mapped item by code and uses the first match; when the code
					// finds nothing, neither list changes for this line.
					List<ItemMaster> itemByCode = ItemBLL.getInstance().GetItemByCode(mapCode);
					if (itemByCode != null && itemByCode.Count > 0)
					{
						ItemMaster item = itemByCode[0];
						lstItemIds.Add(item.Id);
						// The mapped item is tracked instead of the sold one, with the sold line
						// as parent and mapCodeQty as quantity.
						CommonSales.ItemStock mapStock = new CommonSales.ItemStock();
						mapStock.PItemId = sale.ItemId;
						mapStock.PItemCode = sale.ItemCode;
						mapStock.ItemId = item.Id;
						mapStock.ItemCode = item.ItemCode;
						mapStock.Qty = mapCodeQty;
						mapStock.Remark = "G";
						mapStock.ItemName = sale.ItemName;
						keyItems.Add(mapStock);
						return;
					}
				}
				else
				{
					// Unmapped item: its own id is tracked with an empty Remark and no parent, and
					// Qty is left at its default.
					lstItemIds.Add(sale.ItemId);
					// Rows made here can later be claimed by a set-meal component with the same
					// ItemId in the branch above.
					CommonSales.ItemStock saleStock = new CommonSales.ItemStock();
					saleStock.ItemId = sale.ItemId;
					saleStock.ItemCode = sale.ItemCode;
					saleStock.Remark = "";
					saleStock.ItemName = sale.ItemName;
					keyItems.Add(saleStock);
				}
			}
		}

        /// <summary>
        /// Returns true when the operation may go ahead; when it returns false, strMsg holds the
        /// reason, or stays empty for free goods. A line with a null or unrecognised MeasureFlag
        /// passes once the general checks are done.
        /// </summary>
        public static bool CheckCurrentItem(out string strMsg, SalesDetailMaster obj, string strTip, BtnOperateType operateMode)
        {
            strMsg = "";
            bool inHand = true;
            // Free goods are refused without a message, whatever the operation.
            if (obj.FreeGoods)
            {
                return false;
            }
            // Lines that are not CommonItem cannot have their quantity stepped up or down; other
            // operations on them go on to the MeasureFlag checks.
            if (obj.PriceQtyType != UnPriceQtyType.CommonItem)
            {
                if (operateMode == BtnOperateType.IncreaseQty || operateMode == BtnOperateType.DecreaseQty)
                {
                    strMsg = "不定价不定量商品不允许加减";
                    return false;
                }
            }
            string measureFlag = obj.MeasureFlag;
            // "P" and "S" share one rule set and "Z" and "J" share another; any other flag value
            // passes unchecked.
            if (measureFlag != null)
            {
                if (measureFlag != "P" && measureFlag != "S")
                {
                    if (measureFlag != "Z" && measureFlag != "J")
                    {
                        return inHand;
                    }
                    return CheckSalesByZandJ(out strMsg, obj, strTip, operateMode);
                }
                return CheckSalesByPandS(out strMsg, obj, strTip, operateMode);
            }
            return inHand;
        }

        /// <summary>
        /// Refuses quantity steps for both flags, and price adjustment only for "J"; strTip is
        /// appended to the message so the caller can add context.
        /// </summary>
        private static bool CheckSalesByZandJ(out string strMsg, SalesDetailMaster obj, string strTip, BtnOperateType operateMode)
        {
            strMsg = "";
            if (operateMode == BtnOperateType.IncreaseQty || operateMode == BtnOperateType.DecreaseQty)
            {
                strMsg = "称重/监管码商品不允许加减" + strTip;
                return false;
            }
            // MeasureFlag is known to be "Z" or "J" here, so Equals cannot be called on null.
            if (obj.MeasureFlag.Equals("J") && operateMode == BtnOperateType.AdjustPrice)
            {
                strMsg = "监管码商品不允许修改" + strTip;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only a quantity decrease on a discounted line that does not allow quantity or amount
        /// changes is refused; the message points the cashier to the delete button instead.
        /// </summary>
        private static bool CheckSalesByPandS(out string strMsg, SalesDetailMaster obj, string strTip, BtnOperateType operateMode)
        {
            strMsg = "";
            if (operateMode == BtnOperateType.DecreaseQty)
            {
                if (obj.IsDiscount)
                {
                    if (!obj.AllowChangeQtyAmt)
                    {
                        strMsg = "第二件特价商品请使用删除按钮";
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sets the line price from the customer and the sales mode. Retail uses the member price
        /// when the customer has a discount type other than "0" and the line allows VIP pricing;
        /// otherwise it uses the item retail price. Any other sales status uses wholesale pricing.
        /// Lines with elecBar set and no applicable customer keep whatever price they already
        /// carry.
        /// </summary>
        public static void GetSpecialPrice(SalesDetailMaster objDetail, ItemMaster obj, bool elecBar, CustMaster custMaster, SalesStatusEnum salesStatus)
        {
            int discountRateBase = 100;

            #region 零售价
            if (salesStatus == SalesStatusEnum.Retail)
            {
                if (custMaster != null && custMaster.discountType != "0" && objDetail.EnjoyVIPPrice)
                {
                    //会员价处理
                    if (custMaster.discountType != "2")
                    {
                        // Any member discount type other than "0" and "2" gets its price from
                        // GetVipPrice.
                        decimal vipPrice = CommonSales.GetVipPrice(custMaster, objDetail);
                        objDetail.SalesPrice = vipPrice;
                        objDetail.VIPPrice = vipPrice;
                    }
                    else
                    {
                        //会员打折
                        decimal vipPrice = ConvertData.GetDecimalValue(obj.RetailPrice * (custMaster.discountRate / discountRateBase));
                        // discountRate is a percentage of the item retail price; if the division
                        // is decimal, a rate of 85 on a retail price of 20 gives 17. A negative
                        // result is raised to zero.
                        if (vipPrice < 0)
                            vipPrice = 0;

                        objDetail.VIPPrice = vipPrice;
                        objDetail.SalesPrice = vipPrice;
                    }

                    // The flag and the saved discount compare against the line RetailPrice, not
                    // the item master price used above; with the 20 and 17 example the line is
                    // marked discounted with a discount of 3.
                    objDetail.IsVIPDiscount = objDetail.RetailPrice == objDetail.SalesPrice ? false : true;
                    objDetail.VIPDiscAmt = objDetail.RetailPrice - objDetail.VIPPrice;
                    // Returning here skips the plain retail-price assignment below.
                    return;
                }
                else if (!elecBar)
                {
                    // Without a qualifying member, a non-elecBar line is reset to the item retail
                    // price.
                    objDetail.SalesPrice = obj.RetailPrice;
                }
            }
            #endregion

            #region 批发价
            else
            {
                if (custMaster != null)
                {
                    // An empty wholesale price type on the customer is set to "1" on the customer
                    // object itself before the price is looked up, so the default persists for
                    // later calls.
                    if(string.IsNullOrEmpty(custMaster.wholePriceType))
						custMaster.wholePriceType = "1";
                    decimal wholePrice = GetWholePrice(custMaster, objDetail);

                    // Wholesale lines use the wholesale price as both retail and selling price, so
                    // no discount shows against retail; SingleDiscByName carries the same price as
                    // text.
                    objDetail.RetailPrice = wholePrice;
                    objDetail.SalesPrice = wholePrice;

                    objDetail.WholePrice1 = wholePrice;
                    objDetail.SingleDiscByName = wholePrice.ToString();
                }
                else if (!elecBar)
                {
                    // Without a customer, the item master WholePrice1 is used for every price
                    // field.
                    objDetail.RetailPrice = obj.WholePrice1;
                    objDetail.SalesPrice = obj.WholePrice1;

                    objDetail.WholePrice1 = obj.WholePrice1;
                    objDetail.SingleDiscByName = obj.WholePrice1.ToString();
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns a list with at most one entry, keyed by operationType and holding the staff
        /// member who authorizes it. The logged-in staff member is used when they hold the matching
        /// right; otherwise GetApproveStaffByRule supplies an approver. The list is empty when no
        /// approver is returned or the operation type is not one of the five handled, so callers
        /// should check Count. operationType must not be null.
        /// </summary>
        public static List<DictionaryEntry> GetAuthority(string strStaffCode, string operationType, bool isAi = false, string userMsg = "")
        {
            List<DictionaryEntry> ret = new List<DictionaryEntry>();
            if (operationType.Equals("Qty"))
            {
                if (SysConfig.GetInstance().G_LoginStaff.AbridgedQuantity == false)
                {
                    // isAi is passed on only for "Price" and "LsGaiJiaAi", and userMsg only for
                    // "TotalDiscount"; the other types always pass false.
                    StaffMaster staff = BaseForm.GetApproveStaffByRule(BaseForm.Authorize.AbridgedQuantity, strStaffCode, false);

                    if (staff != null)
                    {
                        ret.Add(new DictionaryEntry
                        {
                            Key = "Qty",
                            Value = staff
                        });
                    }
                }
                else
                {
                    ret.Add(new DictionaryEntry
                    {
                        Key = "Qty",
                        Value = SysConfig.GetInstance().G_LoginStaff
                    });
                }

            }
            else if (operationType.Equals("Price"))
            {
                if (SysConfig.GetInstance().G_LoginStaff.SingleChangePrice == false)
                {
                    StaffMaster staff = BaseForm.GetApproveStaffByRule(BaseForm.Authorize.SingleChangePrice, strStaffCode, isAi);

                    if (staff != null)
                    {
                        ret.Add(new DictionaryEntry
                        {
                            Key = "Price",
                            Value = staff
                        });
                    }
                }
                else
                {
                    ret.Add(new DictionaryEntry
                    {
                        Key = "Price",
                        Value = SysConfig.GetInstance().G_LoginStaff
                    });
                }

            }
            else if (operationType.Equals("LsGaiJiaAi"))
            {
                if (SysConfig.GetInstance().G_LoginStaff.SingleLsChangePriceAi == false)
                {
                    StaffMaster staff = BaseForm.GetApproveStaffByRule(BaseForm.Authorize.SingleLsChangePriceAi, strStaffCode, isAi);

                    if (staff != null)
                    {
                        ret.Add(new DictionaryEntry
                        {
                            Key = "LsGaiJiaAi",
                            Value = staff
                        });
                    }
                }
                else
                {
                    ret.Add(new DictionaryEntry
                    {
                        Key = "LsGaiJiaAi",
                        Value = SysConfig.GetInstance().G_LoginStaff
                    });
                }

            }
            else if (operationType.Equals("SingleDiscount"))
            {
                if (SysConfig.GetInstance().G_LoginStaff.SingleDiscount == false)
                {
                    StaffMaster staff = BaseForm.GetApproveStaffByRule(BaseForm.Authorize.SingleDiscount, strStaffCode, false);

                    if (staff != null)
                    {
                        ret.Add(new DictionaryEntry
                        {
                            Key = "SingleDiscount",
                            Value = staff
                        });
                    }
                }
                else
                {
                    ret.Add(new DictionaryEntry
                    {
                        Key = "SingleDiscount",
                        Value = SysConfig.GetInstance().G_LoginStaff
                    });
                }

            }
            else if (operationType.Equals("TotalDiscount"))
            {
                if (SysConfig.GetInstance().G_LoginStaff.TotalDiscount == false)
                {
                    StaffMaster staff = BaseForm.GetApproveStaffByRule(BaseForm.Authorize.TotalDiscount, strStaffCode, false, userMsg);

                    if (staff != null)
                    {
                        ret.Add(new DictionaryEntry
                        {
                            Key = "TotalDiscount",
                            Value = staff
                        });
                    }
                }
                else
                {
                    ret.Add(new DictionaryEntry
                    {
                        Key = "TotalDiscount",
                        Value = SysConfig.GetInstance().G_LoginStaff
                    });
                }

            }

            return ret;
        }

        #region 处理购物卡支付
        /// <summary>
        /// Runs each ratio payment mode present in the configuration, in the order zero, one, two,
        /// and stops at the first that fails. Each mode sets lstDicPay again, so when more than one
        /// is configured the caller gets the list from the last mode run. With no mode configured
        /// it returns true and lstDicPay stays null.
        /// </summary>
        public static bool CheckMemberPay(
            CustMaster selectedCustomer,
            decimal payValue,
            List<SalesDetailMaster> lstSalesDetails,
            bool isOpenGwk,
            out List<CustCardPay> lstDicPay)
        {
            lstDicPay = null;
            // Card count and total remaining balance are read once and handed to every mode.
            int nShoppingCardCount = selectedCustomer.shoppingCardCount;
            decimal nTtlscRemainAmt = selectedCustomer.ttlscRemainAmt;

            //0:先使用指定类型的购物卡，如果购物卡余额不足，不足部分使用储值卡
            if (SysConfig.GetInstance().RatioPay.ContainsKey(RatioPays.Zero))
            {
                if (!RatioPayByZero(selectedCustomer, payValue, lstSalesDetails, isOpenGwk, out lstDicPay, nShoppingCardCount, nTtlscRemainAmt))
                {
                    return false;
                }
            }

            if (SysConfig.GetInstance().RatioPay.ContainsKey(RatioPays.One))
            {
                if (!RatioPayByOne(selectedCustomer, payValue, lstSalesDetails, isOpenGwk, out lstDicPay, nShoppingCardCount, nTtlscRemainAmt))
                {
                    return false;
                }
            }

            if (SysConfig.GetInstance().RatioPay.ContainsKey(RatioPays.Two))
            {
                if (!RatioPayByTwo(selectedCustomer, payValue, lstSalesDetails, isOpenGwk, out lstDicPay, nShoppingCardCount, nTtlscRemainAmt))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Covers payValue from shopping cards first and the rest from stored value. Cards pay only
        /// for sale categories they are mapped to, sorted by end date and then by larger balance.
        /// Each category total is used up across cards before moving on, and spending stops once
        /// payValue is covered. If no card applies, or the customer has no usable cards, the whole
        /// amount goes to ADPay. Returns false when the stored value is too low or the cashier
        /// declines.
        /// </summary>
        private static bool RatioPayByZero(
              CustMaster selectedCustomer,
               decimal payValue,
               List<SalesDetailMaster> lstSalesDetails,
               bool isOpenGwk,
               out List<CustCardPay> lstDicPay,
               int nShoppingCardCount,
               decimal nTtlscRemainAmt)
        {
            lstDicPay = null;
            string msg = "";
            decimal nPayValue = payValue;
            List<CustCardPay> lstPay = new List<CustCardPay>();
            List<CustCardPay> lstTmPay = new List<CustCardPay>();

            // Every card condition must hold; otherwise the else branch at the end pays the whole
            // amount from stored value.
            if (nShoppingCardCount > 0
                     && nTtlscRemainAmt > 0
                     && selectedCustomer.shoppingCards != null && selectedCustomer.shoppingCards.Count > 0
                     && selectedCustomer.shoppingCardsCateMap != null && selectedCustomer.shoppingCardsCateMap.Count > 0)
            {
                // Sale lines and card mappings are matched by category id, or by category name
                // when yunVersionData is set; the key type must match on both sides.
                CategoryType categoryType = CategoryType.BackCate;
                if (SysConfig.GetInstance().G_StoreInfo.yunVersionData == true)
                {
                    categoryType = CategoryType.ClassName;
                }
                var shoppingCardsCate = selectedCustomer.shoppingCardsCateMap;
                // One total per category, so a card is checked once per category rather than once
                // per sale line.
                var lst = lstSalesDetails.GroupBy(p => categoryType == CategoryType.ClassName ? p.CategoryName : p.CategoryId).Select(pp => new CateSales
                {
                    Cate = pp.Key,
                    CateAmt = pp.Sum(x => x.SellingAmt)
                }).ToList();

                // Cards without an end date are given a far-future date on the customer's own card
                // objects; the dates are compared as strings, so this sorts them last among dates
                // in the same year-month-day form.
                selectedCustomer.shoppingCards.ForEach(card =>
                {
                    if (string.IsNullOrEmpty(card.endDate))
                    {
                        card.endDate = "9999-01-01";
                    }
                });

                var shopping = selectedCustomer.shoppingCards.OrderBy(p => p.endDate).ThenByDescending(p => p.sCardBalanceAmt).ToList();

                // Balances are reduced on lstShoppingCard, the result of DeepClone, while shopping
                // is used below only to look up card ids.
                List<CustShoppingCard> lstShoppingCard = DrasaRia.Common.CommonClone.ObjClone<List<CustShoppingCard>>.DeepClone(shopping);

                // Set to false once the full payment is covered, so later categories are skipped.
                bool isContinue = true;

                // A return inside this lambda ends only the current category; processing goes on
                // with the next one unless isContinue is false.
                lst.ForEach(sale =>
                {
                    if (!isContinue)
                    {
                        return;
                    }
                    decimal payAmt = sale.CateAmt;

                    // FindAll takes the cards with a positive balance when the category starts, so
                    // a card emptied earlier in the loop is not visited in later categories.
                    foreach (var card in lstShoppingCard.FindAll(y => y.sCardBalanceAmt > 0))
                    {
                        // Cards with no entry in the category map get null here and are skipped.
                        var cardCates = shoppingCardsCate.FirstOrDefault(p => p.Key.Equals(card.sCardId)).Value;

                        if (cardCates != null && cardCates.Count > 0)
                        {
                            {
                                var prodCate = cardCates.Find(cardCate => (categoryType == CategoryType.ClassName ? cardCate.cateName : cardCate.cateId).Equals(sale.Cate));

                                if (prodCate != null)
                                {
                                    decimal nPay = 0M;

                                    // The category is already fully paid by earlier cards, so the
                                    // rest of its cards are skipped.
                                    if (payAmt <= 0)
                                    {
                                        return;
                                    }
                                    //商品金额
                                    if (payAmt >= card.sCardBalanceAmt)
                                    {
                                        //购物卡余额
                                        nPay = card.sCardBalanceAmt;

                                        // The card can cover what is still owed on the whole sale,
                                        // so it pays just that remainder and all card spending
                                        // ends.
                                        if (nPay >= nPayValue)
                                        {
                                            lstPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = nPayValue, CardId = card.sCardId, CustCardId = card.id, Category = sale.Cate });
                                            isContinue = false;
                                            card.sCardBalanceAmt -= nPayValue;
                                            nPayValue -= nPayValue;
                                            return;
                                        }
                                        else if (nPay < nPayValue)
                                        {
                                            // The whole card balance goes to this category and the
                                            // next eligible card takes the rest. Example: payValue
                                            // 100 and categories A 60 and B 40, with card 1
                                            // (balance 50, A only) and card 2 (balance 30, A and
                                            // B). Card 1 pays 50 for A, card 2 pays 10 for A and
                                            // 20 for B, and 20 is left for stored value.
                                            lstPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = nPay, CardId = card.sCardId, CustCardId = card.id, Category = sale.Cate });
                                            payAmt -= nPay;
                                            nPayValue -= nPay;
                                            card.sCardBalanceAmt -= nPay;
                                            continue;
                                        }
                                    }
                                    else if (payAmt < card.sCardBalanceAmt)
                                    {
                                        // The card is larger than what the category still needs,
                                        // so it pays only the category remainder.
                                        nPay = payAmt;

                                        if (nPay >= nPayValue)
                                        {
                                            lstPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = nPayValue, CardId = card.sCardId, CustCardId = card.id, Category = sale.Cate });
                                            isContinue = false;
                                            card.sCardBalanceAmt -= nPayValue;
                                            nPayValue -= nPayValue;
                                            return;
                                        }
                                        else if (nPay < nPayValue)
                                        {
                                            // The category is paid in full while more is owed
                                            // overall, so processing goes on with the next
                                            // category and this card keeps its remaining balance.
                                            lstPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = nPay, CardId = card.sCardId, CustCardId = card.id, Category = sale.Cate });
                                            nPayValue -= nPay;
                                            card.sCardBalanceAmt -= nPay;
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                });

                // Per-category entries are merged into one amount per card; the Category field is
                // dropped from the final list.
                var pays = lstPay.GroupBy(pay => new { pay.CustCardId }).Select(a => new { custCardId = a.Key.CustCardId, payAmt = a.Sum(b => b.PayAmt) }).ToList();

                decimal nPayV = pays.Sum(p => p.payAmt);

                // No card paid anything, so the whole original amount goes through ADPay, which
                // checks the balance and asks for confirmation.
                if (nPayV == 0)
                {
                    CustCardPay ret;
                    if (!ADPay(selectedCustomer, payValue, out ret))
                    {
                        return false;
                    }

                    lstTmPay.Add(ret);
                }

                // Cards paid part and nPayValue holds the shortfall; every amount taken from
                // nPayValue was added to lstPay, so this branch and the full-cover branch below
                // exclude each other.
                if (nPayV > 0 && nPayValue > 0)
                {
                    // Stored value must cover the shortfall before the cashier is asked anything.
                    if (selectedCustomer.ttlUseRecharge < nPayValue)
                    {
                        msg += string.Format("\r\n储值卡余额:[{0}],支付金额:[{1}]余额不足.", selectedCustomer.ttlUseRecharge, nPayValue);
                        DrasaRiaMessageBox.ShowMsg(msg);
                        return false;
                    }

                    // When the shopping-card payment method is available, one confirmation covers
                    // both parts, and each card entry gets its sCardId from the sorted list,
                    // followed by one stored-value entry for the shortfall.
                    if (isOpenGwk)
                    {
                        msg = string.Format("当前购物卡余额:[{0}],本次支付金额:[{1}].", selectedCustomer.ttlscRemainAmt, nPayV);
                        msg += string.Format("\r\n储值卡余额:[{0}],本次支付金额:[{1}].\r\n确认是否支付？", selectedCustomer.ttlUseRecharge, nPayValue);
                        if (DrasaRiaMessageBox.ShowConfirmMsg(msg, "储值卡支付提示") == DialogResult.No)
                        {
                            return false;
                        }

                        pays.ForEach(pay =>
                        {
                            var cardId = shopping.Find(p => p.id.Equals(pay.custCardId)).sCardId;
                            lstTmPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = pay.payAmt, CardId = cardId, CustCardId = pay.custCardId });
                        });

                        lstTmPay.Add(new CustCardPay() { PayCode = SysConfig.ADPayCode, PayAmt = nPayValue });
                    }
                    else
                    {
                        msg = string.Format("当前购物卡余额:[{0}],本次可以支付金额:[{1}].\r\n但系统缺少购物卡支付方式,无法使用购物卡方式支付\r\n请先到系统设置中开启/添加购物卡支付方式", selectedCustomer.ttlscRemainAmt, nPayV);

                        // Answering Yes to the missing-method warning cancels the payment; any
                        // other answer falls back to paying the whole original amount from stored
                        // value.
                        if (DrasaRiaMessageBox.ShowConfirmMsg(msg, "储值卡支付提示") == DialogResult.Yes)
                        {
                            return false;
                        }

                        CustCardPay ret;
                        if (!ADPay(selectedCustomer, payValue, out ret))
                        {
                            return false;
                        }

                        lstTmPay.Add(ret);
                    }
                }

                // Cards covered everything; only card entries are added when the shopping-card
                // method is available, otherwise the same stored-value fallback applies.
                if (nPayV == payValue)
                {
                    if (isOpenGwk)
                    {
                        msg = string.Format("当前购物卡余额:[{0}],本次支付金额:[{1}].\r\n确认是否支付？", selectedCustomer.ttlscRemainAmt, nPayV);
                        if (DrasaRiaMessageBox.ShowConfirmMsg(msg, "储值卡支付提示") == DialogResult.No)
                        {
                            return false;
                        }

                        pays.ForEach(pay =>
                        {
                            var cardId = shopping.Find(p => p.id.Equals(pay.custCardId)).sCardId;
                            lstTmPay.Add(new CustCardPay() { PayCode = SysConfig.GWKPayCode, PayAmt = pay.payAmt, CardId = cardId, CustCardId = pay.custCardId });
                        });
                    }
                    else
                    {
                        msg = string.Format("当前购物卡余额:[{0}],本次可以支付金额:[{1}].\r\n但系统缺少购物卡支付方式,无法使用购物卡方式支付\r\n请先到系统设置中开启/添加购物卡支付方式", selectedCustomer.ttlscRemainAmt, nPayV);

                        if (DrasaRiaMessageBox.ShowConfirmMsg(msg, "储值卡支付提示") == DialogResult.Yes)
                        {
                            return false;
                        }

                        CustCardPay ret;
                        if (!ADPay(selectedCustomer, payValue, out ret))
                        {
                            return false;
                        }

                        lstTmPay.Add(ret);
                    }
                }
            }
            else
            {
                // No usable card applies, so the full amount is paid from stored value.
                CustCardPay ret;
                if (!ADPay(selectedCustomer, nPayValue, out ret))
                {
                    return false;
                }

                lstTmPay.Add(ret);
            }

            // lstDicPay is set only on success; every false return leaves it null.
            lstDicPay = lstTmPay;
            return true;
        }

        /// <summary>
        /// Pays the given amount from stored value after checking that ttlUseRecharge covers it and
        /// the cashier confirms. Returns false with a null entry on low balance or refusal.
        /// </summary>
        private static bool ADPay(CustMaster SelectedCustomer, decimal nPayValue, out CustCardPay lstPay)
        {
            lstPay = null;

            if (SelectedCustomer.ttlUseRecharge < nPayValue)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("\r\n储值卡余额:[{0}],支付金额:[{1}]余额不足.", SelectedCustomer.ttlUseRecharge, nPayValue));
                return false;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("\r\n储值卡余额:[{0}],本次支付金额:[{1}].\r\n确认是否支付？", SelectedCustomer.ttlUseRecharge, nPayValue), "储值卡支付提示") == DialogResult.No)
            {
                return false;
            }

            lstPay = new CustCardPay() { PayCode = SysConfig.ADPayCode, PayAmt = nPayValue };

            return true;
        }

        /// <summary>
        /// Builds a stored-value entry capped at the available recharge, returning null when
        /// nothing can be paid. Example: a recharge of 30 against 50 owed gives an entry of 30; a
        /// recharge of 0 gives null.
        /// </summary>
        private static CustCardPay GetAdPay(decimal ttlRecharge, decimal nPayValue)
        {
            if (ttlRecharge < nPayValue)
            {
                nPayValue = ttlRecharge;
            }
            if (nPayValue <= 0)
            { return null; }


            return new CustCardPay() { PayCode = SysConfig.ADPayCode, PayAmt = nPayValue };
        }

        /// <summary>
        /// Builds an entry with the ZJPayCode pay code for a positive amount; zero or negative
        /// amounts give null so callers can skip the entry.
        /// </summary>
        private static CustCardPay GetZJPay(decimal nPayValue)
        {
            if (nPayValue <= 0)
            { return null; }

            return new CustCardPay() { PayCode = SysConfig.ZJPayCode, PayAmt = nPayValue };
        }
        #endregion
    }
}

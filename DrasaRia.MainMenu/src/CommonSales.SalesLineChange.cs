/*
 * Adjusts point-of-sale order lines when quantities, prices or promotion purchase limits change,
 * as static members of the partial CommonSales class. The limit check asks YunPromBLL which lines
 * exceed their purchase limits and turns any breaches into a message. It also fills a
 * CheckPromInfo list, which RefreshSpecialSales then uses to strip promotion pricing from the
 * over-limit quantity. Where needed it splits a line and returns the split-off copies for the
 * caller to add. Manual quantity and price edits go through ChangeSalesByOperateType or
 * ChangeCurrentSales, which clear promotion state via ClearSalesByProm and record a hand price cut
 * as SingleDiscPrice plus one synthetic entry in SalesPromList. CheckSalesByProm classifies a line
 * from its flag combination, and GetLstSalesByProm returns a deep copy of the lines filtered by a
 * promotion's exclusion list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.CustManageUI;
using ZXing;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// 验证特价是否符合条件
        /// </summary>
        /// <param name="lstSalesDetails"></param>
        /// <param name="promInfos"></param>
        public static String CheckSalesBySpecialProm(List<SalesDetailMaster> lstSalesDetails, CustMaster objCust, ref List<CheckPromInfo> promInfos)
        {
            // The empty string is returned whenever nothing is to be reported, including when the
            // online rule check fails, so a non-empty result is the only sign of a breach.
            String strMsg = "";
            // Assigned inside the waiting dialog's delegate and read only after ShowDialog
            // returns; the initial instance keeps the variable non-null if the delegate never
            // assigns it.
            DrasaRia.ResultModel<List<CheckPromInfo>> rmResult = new DrasaRia.ResultModel<List<CheckPromInfo>>();
            //取得是否有涉及了特价
            List<CheckPromInfo> lstInfo = YunPromBLL.GetInstance().GetSalesPromList(lstSalesDetails, objCust != null ? objCust.id : "");
            // Lines without any limited special price produce no list, so the slower rule check
            // and its dialog are skipped entirely.
            if (lstInfo == null || lstInfo.Count <= 0)
            {
                return strMsg;
            }
            // The rule check runs inside the modal FrmWaiting, using the store id and store
            // version from SysConfig; a non-empty wait.Message afterwards is treated as a failure
            // below.
            FrmWaiting wait = new FrmWaiting(delegate
            {
                //验证特价规则
                rmResult = YunPromBLL.GetInstance().CheckPromList(lstInfo, SysConfig.GetInstance().G_StoreInfo.Id, SysConfig.GetInstance().StoreVersion);
            }, 10, "正在验证促销规则,请稍后...", false, true);
            wait.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // ShowDialog blocks until the dialog closes, so rmResult is read only after the
            // delegate has had its chance to run.
            wait.ShowDialog();

            // On failure the problem is only logged and an empty message is returned, so the
            // caller sees no breach and promInfos stays as the caller passed it.
            if (!String.IsNullOrEmpty(wait.Message))
            {
                Log.SaveLogByBusiness(wait.Message + "验证促销规则失败！请检查网络是否正常，或者检查促销规则是否存在问题！");
                return strMsg;
            }
            // Each entry in a successful, non-empty Data list is reported as a breach in the
            // message.
            if (rmResult != null && rmResult.IsSuccess)
            {
                List<CheckPromInfo> lst = rmResult.Data;
                if (lst != null && lst.Count > 0)
                {
                    // promInfos is replaced only here; it is the input RefreshSpecialSales needs
                    // to reprice or split the over-limit lines.
                    promInfos = lst;

                    // n counts the entries written; the delegate below captures it, so the cap of
                    // three carries across iterations.
                    int n = 0;
                    strMsg = "本次消费不符合规则:\r\n";
                    if (objCust != null)
                    {
                        //会员卡
                        strMsg = "会员卡:" + objCust.custCode + ",本次消费不符合规则:\r\n";
                    }

                    // ForEach with a delegate cannot break early, so the cap is enforced by
                    // returning from each call after the third.
                    lst.ForEach(delegate(CheckPromInfo p)
                    {
                        // Example: with five breaches, entries 1 to 3 are written, the fourth
                        // appends the ellipsis, and the fifth finds it already present through
                        // Contains, so the text never lists more than three items.
                        if (n >= 3)
                        {
                            if (!strMsg.Contains("......")) {
                                strMsg = strMsg + "......";
                            }
                            return;
                        }
                        // ++n is evaluated before concatenation, so numbering starts at 1; each
                        // entry shows the item code, the per-customer limit, the quantity in this
                        // sale and the quantity already bought.
                        strMsg += (++n) + ".条码:" + p.itemCode + " 限购数量:" + p.limitCustQty +
                        " 购买数量:" + p.salesQty + " 已购数量:" + p.alreadyPurQty;
                        // For limitDateRange 5 the limit is a total quantity, so the total limit
                        // and total purchased are added; RefreshSpecialSales uses the same two
                        // fields for that case.
                        if (p.limitDateRange == 5)
                        {
                            strMsg += " 限购总数量:" + p.limitTtlQty +
                                " 已购总数量:" + p.ttlPurQty;
                        }

                        // Each entry ends with CRLF, so the ellipsis, when added, starts on its
                        // own line.
                        strMsg += "\r\n";
                    });
                }
            }
            //返回消息
            return strMsg;
        }

        /// <summary>
        /// 特价触发之后，更新销售单行
        /// </summary>
        /// <param name="lstSalesDetails"></param>
        /// <param name="promInfos"></param>
        /// <returns></returns>
        public static List<SalesDetailMaster> RefreshSpecialSales(List<SalesDetailMaster> lstSalesDetails,
            List<CheckPromInfo> promInfos, CustMaster cust = null)
        {
            // Holds only the new lines created by splitting; edited lines stay in lstSalesDetails
            // and are changed in place.
            List<SalesDetailMaster> copySales = new List<SalesDetailMaster>();
            // Nothing is changed, and an empty list is returned, unless both the lines and the
            // limit infos are non-empty.
            if (lstSalesDetails != null && lstSalesDetails.Count > 0 && promInfos != null && promInfos.Count > 0)
            {
                // Each CheckPromInfo is handled on its own and matched to lines by ItemId alone,
                // so two infos for the same item would both act on the same lines.
                promInfos.ForEach(delegate(CheckPromInfo prom)
                {
                    //找出满足规则的商品
                    List<SalesDetailMaster> specialSales = lstSalesDetails.FindAll(sale => sale.ItemId.Equals(prom.itemId)
                        && !String.IsNullOrEmpty(sale.PromCode) && sale.IsDiscount).OrderBy(sale => sale.LineNo).
                        ThenBy(sale => sale.SalesQty).ToList();
                    //已經存在特價列
                    if (specialSales != null && specialSales.Count > 0)
                    {
                        // nQty is the quantity over the limit, which must lose the special price.
                        // Example for the default case: limitCustQty 3, alreadyPurQty 1 and
                        // salesQty 5 give 5 + 1 - 3 = 3 units to move back to normal pricing.
                        decimal nQty = decimal.Zero;
                        //限购类型
                        if (prom.limitDateRange == 5 || prom.limitDateRange == 4)
                        {
                            // Types 5 and 4 both use ttlPurQty, the total already bought, but 5
                            // compares it with limitTtlQty and 4 with limitCustQty; every other
                            // type uses alreadyPurQty against limitCustQty.
                            if (prom.limitDateRange == 5)
                            {
                                nQty = prom.salesQty + prom.ttlPurQty - prom.limitTtlQty;
                            }
                            if (prom.limitDateRange == 4)
                            {
                                nQty = prom.salesQty + prom.ttlPurQty - prom.limitCustQty;
                            }
                        }
                        else
                        {//默认
                            nQty = prom.salesQty + prom.alreadyPurQty - prom.limitCustQty;
                        }
                        // A line whose quantity equals the excess exactly is cleared whole, which
                        // avoids a split; the first such line in LineNo order is taken.
                        var temp = specialSales.FirstOrDefault(p => p.SalesQty == nQty);
                        //判断行中是否对上了要删除的
                        if (temp != null)
                        {
                            //清除规则
                            ClearSalesByProm(temp, decimal.Zero, cust, temp.IsJoinPoint);
                            // SpecialLimit is set on every line whose promotion is cleared here,
                            // and on the shortened line of a split.
                            temp.SpecialLimit = true;
                        }
                        else
                        {
                            // Otherwise the excess is taken from the lines in LineNo, then
                            // SalesQty, order. Whole lines are cleared while they fit, and the
                            // first line that would overshoot is split. Example: an excess of 3
                            // with lines of 2 and 4 units clears the 2-unit line, then cuts the
                            // 4-unit line to 1 unit and adds a copy holding the other 3.
                            decimal nDone = decimal.Zero;
                            foreach (var item in specialSales)
                            {
                                // When the excess is zero or negative this breaks on the first
                                // pass, leaving every line unchanged.
                                if (nDone >= nQty)
                                {//全部由正常销售价销售
                                    break;
                                }
                                decimal nSalesQty = item.SalesQty;
                                decimal nSpecialQty = decimal.Zero;
                                // The line fits fully inside the remaining excess, so all of its
                                // units lose the special price.
                                if (nSalesQty + nDone <= nQty)
                                {//清除特价规则
                                    nSpecialQty = nSalesQty;
                                    //清除规则
                                    ClearSalesByProm(item, decimal.Zero, cust, item.IsJoinPoint);
                                    item.SpecialLimit = true;
                                }
                                else
                                {//设置为特价
                                    // Only part of this line is over the limit: nQty - nDone units
                                    // stay on this line, which is cleared, and the remainder moves
                                    // to a copy.
                                    nSpecialQty = nQty - nDone;

                                    // ElecBar and ElecBarItem are reset before the clone is taken,
                                    // so the copy inherits the reset values too.
                                    item.ElecBar = false;
                                    item.ElecBarItem = false;

                                    //清除规则
                                    ClearSalesByProm(item, decimal.Zero,cust, item.IsJoinPoint);

                                    // The deep clone is taken after ClearSalesByProm, so the copy
                                    // starts from this line's cleared state, not its earlier
                                    // promotion state.
                                    SalesDetailMaster objItem = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(item);
                                    // The original keeps its id and LineNo and holds exactly the
                                    // over-limit units.
                                    item.SalesQty = nSpecialQty;
                                    item.SpecialLimit = true;

                                    // A fresh id keeps the copy from sharing the original's id
                                    // when both sit in the same order.
                                    objItem.id = Utils.GuidToStringID();
                                    // The copy keeps the remainder with SpecialLimit false, so the
                                    // two quantities still add up to the original line's quantity.
                                    objItem.SalesQty -= nSpecialQty;
                                    objItem.SpecialLimit = false;
                                    copySales.Add(objItem);

                                    // Nothing remains to move after a split, so the loop stops.
                                    break;
                                }
                                //统计已改数量
                                nDone += nSpecialQty;
                            }
                        }
                        //如果是相互排斥，如果该商品已使用部分数量特价，剩余数量清除特价那一行
                        if (prom.limitDateRange == 4)
                        {
                            // For type 4, the item's remaining plain lines are also flagged
                            // SpecialLimit: those with no promotion code, no discount, not already
                            // limited, and not Group or Td. This runs only when at least one
                            // promotion line for the item was found above.
                            var tempSales = lstSalesDetails.FindAll(sale => sale.ItemId.Equals(prom.itemId)
                            && String.IsNullOrEmpty(sale.PromCode) && !sale.SpecialLimit && !sale.IsDiscount && sale.NoVNDisType != BaseNoVNDisType.Group && sale.NoVNDisType != BaseNoVNDisType.Td);
                            if (tempSales != null && tempSales.Count > 0)
                            {
                                tempSales.ForEach(p => p.SpecialLimit = true);
                            }
                        }
                    }
                });
            }
            // Empty when no split happened; the caller has to add these lines itself for the
            // split-off quantities to appear in the order.
            return copySales;
        }

        /// <summary>
        /// 规则引起的价格变动行数拆分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="lstSalesDetails"></param>
        /// <param name="cust"></param>
        public static void AgainSalesBySpecial(object sender, List<SalesDetailMaster> lstSalesDetails, CustMaster cust)
        {
            // Does nothing when no handler is attached. Otherwise the handlers receive the same
            // list and customer objects, so changes they make are visible to this method's caller.
            if (RefreshSalesBySpecial != null)
            {
                RefreshSalesBySpecial(sender, new SalesDetailEventArgs()
                {
                    SalesDetails = lstSalesDetails,
                    CustInfo = cust
                });
            }
        }

        /// <summary>
        /// 验证销售单行规则类型
        /// </summary>
        /// <param name="sales"></param>
        /// <returns></returns>
        public static PromTypeEnum CheckSalesByProm(SalesDetailMaster sales, CustMaster objCust = null)
        {
            //无规则
            if (sales.SingleDiscPrice == decimal.Zero && !sales.IsVIPDiscount && String.IsNullOrEmpty(sales.PromCode)
                && !sales.IsDiscount && !sales.IsDiscountAmount && !sales.IsPromDz
                    && !sales.IsPromTd && !sales.IsPromHg
                && String.IsNullOrEmpty(sales.GroupId) && !sales.IsPromGroup && sales.FixedFullOrgPrice == false)
            {
                // The order of checks matters: every case before the manual-price one requires
                // SingleDiscPrice to be zero, so a line with a nonzero hand discount reaches that
                // case whatever its other flags. This first case needs every flag clear, no
                // promotion code, no group id and no fixed price.
                return PromTypeEnum.PromTypeEnumNone;
            }
            //特价限折扣
            if (sales.SingleDiscPrice == decimal.Zero && !sales.IsVIPDiscount && !String.IsNullOrEmpty(sales.PromCode)
               && sales.IsDiscount && !sales.IsDiscountAmount && !sales.IsPromDz && !sales.IsPromTd && !sales.IsPromHg
               && String.IsNullOrEmpty(sales.GroupId) && !sales.IsPromGroup && sales.FixedFullOrgPrice == false)
            {
                // Special-price discount line: a promotion code with IsDiscount set and every
                // other flag clear.
                return PromTypeEnum.PromTypeEnumDiscSales;
            }
            //面额单品优惠
            if (sales.SingleDiscPrice == decimal.Zero
                && sales.IsDiscountAmount && !String.IsNullOrEmpty(sales.PromCode)
               && !sales.IsDiscount && !sales.IsPromDz && !sales.IsPromTd && !sales.IsPromHg
               && String.IsNullOrEmpty(sales.GroupId) && !sales.IsPromGroup && sales.FixedFullOrgPrice == false)
            {
                // Fixed-amount single-item promotion: a promotion code with IsDiscountAmount only.
                // Unlike its neighbours, this test does not look at IsVIPDiscount.
                return PromTypeEnum.PromTypeEnumAmountSingle;
            }
            //VIP折扣优惠 
            if (sales.SingleDiscPrice == decimal.Zero && sales.IsVIPDiscount && String.IsNullOrEmpty(sales.PromCode)
              && !sales.IsDiscount && !sales.IsDiscountAmount && !sales.IsPromDz && !sales.IsPromTd && !sales.IsPromHg
              && String.IsNullOrEmpty(sales.GroupId) && !sales.IsPromGroup && sales.FixedFullOrgPrice == false)
            {
                // A VIP discount counts only when the line has no promotion code.
                return PromTypeEnum.PromTypeEnumVipDiscSales;
            }
            //手工改价（单品优惠）
            if (sales.SingleDiscPrice != decimal.Zero)
            {
                // Reached by any nonzero SingleDiscPrice, since all earlier cases require zero.
                return PromTypeEnum.PromTypeEnumHandSinglePriceOff;
            }
            //多件优惠（抵用券）
            if (sales.SingleDiscPrice == decimal.Zero && !sales.IsDiscount && !sales.IsDiscountAmount
                && !String.IsNullOrEmpty(sales.PromCode) && sales.IsPromDz
                && !sales.IsPromGroup && !sales.IsPromTd && !sales.IsPromHg && sales.FixedFullOrgPrice == false)
            {
                // The Dz, group, Td and Hg cases ignore IsVIPDiscount and GroupId, so they can
                // match lines the earlier cases rejected for those fields.
                return PromTypeEnum.PromTypeEnumDzSales;
            }
            //套餐销售
            if (sales.SingleDiscPrice == decimal.Zero && !sales.IsDiscount && !sales.IsDiscountAmount
                && !String.IsNullOrEmpty(sales.PromCode) && !sales.IsPromDz
                && sales.IsPromGroup && !sales.IsPromTd && !sales.IsPromHg && sales.FixedFullOrgPrice == false)
            {
                return PromTypeEnum.PromTypeEnumGroupSales;
            }
            //特定以换购
            if (sales.SingleDiscPrice == decimal.Zero && !sales.IsDiscount && !sales.IsDiscountAmount
                && !String.IsNullOrEmpty(sales.PromCode) && !sales.IsPromDz
                && !sales.IsPromGroup && sales.IsPromTd && !sales.IsPromHg && sales.FixedFullOrgPrice == false)
            {
                // Td and Hg lines return the same GroupSales type as group lines, so this result
                // does not tell them apart.
                return PromTypeEnum.PromTypeEnumGroupSales;
            }
            //换购
            if (sales.SingleDiscPrice == decimal.Zero && !sales.IsDiscount && !sales.IsDiscountAmount
                && !String.IsNullOrEmpty(sales.PromCode) && !sales.IsPromDz
                && !sales.IsPromGroup && !sales.IsPromTd && sales.IsPromHg && sales.FixedFullOrgPrice == false)
            {
                return PromTypeEnum.PromTypeEnumGroupSales;
            }
            //店内系统固定价格
            if (sales.FixedFullOrgPrice == true)
            {
                // FixedFullOrgPrice decides only when no earlier case matched; each earlier flag
                // case requires it false, and the manual-price case outranks it.
                return PromTypeEnum.PromTypeEnumFixedFullPrice;
            }

            // Any other flag mix falls through to none; for example, IsDiscount together with
            // IsVIPDiscount and a promotion code matches no case above.
            return PromTypeEnum.PromTypeEnumNone;
        }

        /// <summary>
        /// 更改销售单行信息
        /// </summary>
        /// <param name="lstSales"></param>
        /// <param name="obj"></param>
        /// <param name="objCust"></param>
        /// <param name="returnQty"></param>
        /// <param name="returnPrice"></param>
        /// <param name="strRemark"></param>
        public static bool ChangeSalesByOperateType(List<SalesDetailMaster> lstSales, SalesDetailMaster obj, CustMaster objCust, decimal returnQty, decimal returnPrice, string strRemark,String staffCode)
        {
            //修改单行
            if (lstSales != null && lstSales.Count > 0 && obj != null)
            {
                //数量为零的情况下进行改价，数量还是零。
                decimal nQty = obj.SalesQty;
                // Quantity handling runs only when the new quantity differs, so a price-only edit
                // skips the stock check and the quantity log.
                if (nQty != returnQty)
                {
                    // With SalesMode on and negative-stock sales disallowed, the stock check runs
                    // before anything on the line is changed, so a refusal leaves the line as it
                    // was.
                    if (SysConfig.GetInstance().SalesMode)
                    {
                        //检查库存
                        if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                        {
                            string strMsg = "";
                            // The tested quantity is the item's new total across the order: all
                            // lines with the same item code (compared case-insensitively) are
                            // summed, this line's old quantity is taken off and the new one added.
                            // Example: lines totalling 5 with this one at 2, changed to 4, check 5
                            // - 2 + 4 = 7.
                            if (!CompareQty(lstSales.FindAll(p => String.Compare(p.ItemCode, obj.ItemCode, true) == 0).Sum(p => p.SalesQty) - nQty + returnQty,
                                obj.ItemId, obj.ItemType, obj.ItemCode, obj.isSaleDicount, ref strMsg))
                            {
                                //如果系统不配置库存不足时清0销售，则会出现提示
                                if (!String.IsNullOrEmpty(strMsg))
                                {
                                    // An empty strMsg makes the refusal silent, but false is still
                                    // returned.
                                    DrasaRiaMessageBox.ShowMsg(strMsg);
                                }
                                return false;
                            }
                        }
                    }
                    else//线上模式下，改数量-
                    {
                        // With SalesMode off the entered quantity is stored with its sign flipped,
                        // so an entry of 3 becomes -3.
                        returnQty = -returnQty;
                    }
                    if (obj.SalesQty != returnQty)
                    {
                        obj.SalesQty = returnQty;
                    }
                    Log.SaveLogByBusiness(string.Format("改数量 操作人员:{0}; 商品:{1}数量:{2}改数量后:{3}.", staffCode, obj.ItemCode, nQty.ToString("N2"), returnQty.ToString("N2")));
                    obj.ElecBar = false;
                    obj.ElecBarItem = false;
                    obj.OrgSalesAmt = 0;
                    obj.ElecBarOrgSalesAmt = 0;

                    //验证销售单的促销规则
                    PromTypeEnum iPromType = CheckSalesByProm(obj, objCust);
                    // For any promotion type other than none, VIP discount and special discount,
                    // the gap between retail and shop price is kept as a hand discount, so the
                    // block further down rebuilds it as a single-item discount entry. Example:
                    // retail 10 and shop price 8.5 give 1.50.
                    if (iPromType != PromTypeEnum.PromTypeEnumNone &&
                        iPromType != PromTypeEnum.PromTypeEnumVipDiscSales &&
                        iPromType != PromTypeEnum.PromTypeEnumDiscSales)
                    {
                        obj.SingleDiscPrice = decimal.Round(obj.RetailPrice - obj.ShopSalesPrice, 2);
                    }
                }
                decimal nPrice = obj.ShopSalesPrice;
                // A negative returnPrice skips the price edit, while zero is accepted as a new
                // price.
                if (returnPrice >= 0 && nPrice != returnPrice )
                {
                    //清除规则
                    ClearSalesByProm(obj, returnPrice, null);
                    if (returnPrice == decimal.Zero)
                    {
                        SetVipPrice(obj, returnPrice, null);//改价为0，clear会恢复vip价格
                    }

                    // The hand discount is measured from RetailPrice, not from the old shop price.
                    // Example: retail 10 and new price 8 give 2.00.
                    obj.SingleDiscPrice = decimal.Round(obj.RetailPrice - returnPrice, 2);

                    Log.SaveLogByBusiness(string.Format("改价 操作人员:{0}; 商品:{1}销售价:{2}改价后:{3}.", staffCode,obj.ItemCode, nPrice.ToString("N2"), returnPrice.ToString("N2")));
                }
                // ClearSalesByProm runs again here even if it already ran in the price block; it
                // receives returnPrice, which can be negative when only the quantity changed.
                if (obj.SingleDiscPrice != decimal.Zero)
                {
                    //清除规则
                    ClearSalesByProm(obj, returnPrice, null);
                    if (returnPrice == decimal.Zero)
                    {
                        SetVipPrice(obj, returnPrice, null);//改价为0，clear会恢复vip价格
                    }
                    // Uses the quantity already updated above. Example: SingleDiscPrice 2 and
                    // quantity 3 give 6.00.
                    obj.SingleDiscAmt = decimal.Round(obj.SingleDiscPrice * obj.SalesQty, 2);

                    if (obj.SalesPromList != null)
                    {
                        // The list is emptied first, so the line ends up with exactly one discount
                        // record and that record's lineNo comes out as 1.
                        obj.SalesPromList.Clear();
                    }
                    //插入优惠列表(造一行列表)
                    String strId = System.Guid.NewGuid().ToString();
                    // The synthetic record gets a fresh GUID as campaign id and a code prefixed
                    // SingleDisAmt, with zero limit type and limit quantity, plus the line's
                    // current quantity and per-unit discount.
                    SalesPromMaster objProm = new SalesPromMaster()
                    {
                        campaignId = strId,
                        campaignCode = "SingleDisAmt" + strId,
                        campaignName = "单品优惠",
                        limitDateRange = 0,
                        limitCustQty = 0,
                        campaignType = "",
                        salesDate = obj.SalesDate,
                        salesQty = obj.SalesQty,
                        itemId = obj.ItemId,
                        itemCode = obj.ItemCode,
                        itemName = obj.ItemName,
                        discountAmt = obj.SingleDiscPrice,
                        lineNo = obj.SalesPromList.Count + 1
                    };
                    obj.SalesPromList.Add(objProm);
                }
                // The remark is written on every call that gets this far, even when neither
                // quantity nor price changed.
                obj.Define3 = strRemark;
                return true;
                
            }
            // Returns false, with nothing changed, for a null line or a null or empty list.
            return false;
        }

        /// <summary>
        /// 修改销售单行信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool ChangeCurrentSales(SalesDetailMaster obj, decimal oldPrice, decimal oldQty,
            decimal newPrice, decimal newQty, bool isupdateprice)
        {
            //改变价格时清除规则
            Boolean isChange = false;
            // NormalMarkPrice is cleared up front and set again only on the price-change path, so
            // a quantity-only edit leaves it false.
            obj.NormalMarkPrice = false;
            //商品价格，商品数量改变时，清除该商品规则
            if (newPrice != oldPrice)
            {
                // A limited-quantity line loses its Define3 text and its IsLimitItem flag once its
                // price is edited.
                if (obj.IsLimitItem)
                {
                    obj.Define3 = "";
                }
                //*******处理促销限量销售可能引发的价格变化
                obj.IsLimitItem = false;//如果说修改了数量或者价格那么范围内限量销售就不存在问题
                //*****************end

                isChange = true;

                obj.SpecialLimit = false;
                obj.NormalMarkPrice = true;
                obj.MarkOfPrice = true;
                // With isupdateprice the new price also becomes RetailPrice, so the retail-status
                // comparison below always holds; otherwise RetailPrice is restored from
                // OrgRetailPrice.
                if (isupdateprice)
                {
                    obj.RetailPrice = newPrice;
                }
                else
                {//改价的时候有些地方需要重新传递零售价，这个时候就需要加一层判断，不能更新吊牌价
                    obj.RetailPrice = obj.OrgRetailPrice;
                }

                //临时修改：如果店内没订阅批发模块或者是手工改批发价；
                //此时批发的数据没有，导致批发价验证失效
                //此时把零售价传给批发价，然后在零售价与新价格比较，看看是否需要零售价验证。
                obj.WholePrice1 = obj.OrgRetailPrice;
                // In retail status, a price at or above RetailPrice is logged and passed to
                // CommonFormSet.ChangeOverRetailPrice. In any other status the threshold is
                // WholePrice1, which was just set to OrgRetailPrice, and WholeMarkPrice is also
                // set.
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.StatusEnumRetail)
                {
                    //如果改价的价格大于原价销售那么零售价等于改价后的价格
                    if (newPrice >= obj.RetailPrice)
                    {
                        Log.SaveLogByBusiness(String.Format("用户:{0}更改商品{1}价格大于等于零售价,原价{2},改价后{3}.", SysConfig.GetInstance().G_LoginStaff.StaffCode, obj.ItemName,
                            obj.RetailPrice, newPrice));
                        //基础销售
                        CommonFormSet.ChangeOverRetailPrice(obj, newPrice);
                    }
                }
                else
                {
                    if (newPrice >= obj.WholePrice1.GetValueOrDefault())
                    {
                       Log.SaveLogByBusiness( String.Format("用户:{0}更改商品{1}价格大于等于批发价,原价{2},改价后{3}.", SysConfig.GetInstance().G_LoginStaff.StaffCode, obj.ItemName,
                            obj.WholePrice1.GetValueOrDefault(), newPrice));
                        CommonFormSet.ChangeOverRetailPrice(obj, newPrice);
                        obj.WholeMarkPrice = true;
                    }
                }

                //清除销售规则编号
                ClearSalesByProm(obj, obj.RetailPrice, null);

                // Setting ShopSalesPrice after ClearSalesByProm means newPrice is the value left
                // on the line.
                obj.ShopSalesPrice = newPrice;
                // The quantity is rounded to QtyNumber decimals by formatting with the N specifier
                // and parsing the text back, then passed through GetSalesQty. Example: QtyNumber 2
                // and 1.2345 give 1.23.
                decimal nSalesQty = DataParse.GetDecimal( newQty.ToString("N"+SysConfig.GetInstance().G_BaseParamConfig.QtyNumber),SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                obj.SalesQty = GetSalesQty( nSalesQty);

                //处理单品优惠金额 ==改价之后，会出现单品优惠单价加销售单价不等于零售价的情况。
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.StatusEnumWholesale)
                {
                    // In wholesale status the hand discount is measured from WholePrice1, which
                    // here equals OrgRetailPrice; otherwise it is measured from RetailPrice.
                    // Example: RetailPrice 10 and newPrice 7 give 3.00.
                    obj.SingleDiscPrice = decimal.Round(obj.WholePrice1.GetValueOrDefault() - newPrice, 2);
                }
                else
                {
                    obj.SingleDiscPrice = decimal.Round(obj.RetailPrice - newPrice, 2);
                }
                // Uses the unrounded newQty; RecalculationSales then recomputes SingleDiscAmt from
                // the rounded SalesQty whenever the discount is nonzero.
                obj.SingleDiscAmt = decimal.Round(obj.SingleDiscPrice * newQty, 2);

                // When the computed discount is zero, RecalculationSales returns at once and no
                // single-item discount record is rebuilt.
                RecalculationSales(obj);
            }
            else if (newQty != oldQty || obj.AginCalcAddition)
            {
                // A quantity change, or AginCalcAddition, resets the same limit flags as a price
                // change but does not write the price fields directly.
                if (obj.IsLimitItem)
                {
                    obj.Define3 = "";
                }
                //*******处理促销限量销售可能引发的价格变化
                obj.IsLimitItem = false;//如果说修改了数量或者价格那么范围内限量销售就不存在问题
                //*****************end
                isChange = true;

                obj.SpecialLimit = false;
                decimal nSalesQty = DataParse.GetDecimal(newQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                obj.SalesQty = GetSalesQty(nSalesQty);

                // A line with a hand discount keeps it, rescaled to the new quantity by
                // RecalculationSales; otherwise the promotion is cleared using RetailPrice.
                if (obj.SingleDiscPrice != decimal.Zero)
                {
                    RecalculationSales(obj);
                }
                else
                {
                    //清除规则
                    ClearSalesByProm(obj, obj.RetailPrice, null);
                }
            }
            //重新计算 按吊牌价调价
            else if (obj.AginCalcDicItem || obj.AginCalcBatch || obj.AginCalcKouWei)
            {
                // The recalculation flags alone change nothing on the line; true only reports that
                // the line needs recalculating.
                isChange = true;
            }
            // False means that neither the price, the quantity nor any recalculation flag called
            // for a change.
            return isChange;
        }

        /// <summary>
        /// 重新计算行的销售金额、优惠金额
        /// </summary>
        /// <param name="obj"></param>
        public static void GetSalesDetailByChange(SalesDetailMaster obj)
        {
            if (obj == null)
                return;
            // The discount here comes from SalesPrice, not ShopSalesPrice as in the other methods.
            // Example: RetailPrice 12 and SalesPrice 9.5 give 2.50.
            obj.SingleDiscPrice = decimal.Round(obj.RetailPrice - obj.SalesPrice, 2);

            // When the difference is zero, SingleDiscAmt and SalesPromList are left as they were.
            if (obj.SingleDiscPrice != decimal.Zero)
            {
                obj.SingleDiscAmt = decimal.Round(obj.SingleDiscPrice * obj.SalesQty, 2);
                if (obj.SalesPromList != null)
                {
                    // Same single-record rebuild as in ChangeSalesByOperateType: the list is
                    // cleared first, so the new record gets lineNo 1.
                    obj.SalesPromList.Clear();
                }
                //插入优惠列表(造一行列表)
                String strId = System.Guid.NewGuid().ToString();
                SalesPromMaster objProm = new SalesPromMaster()
                {
                    campaignId = strId,
                    campaignCode = "SingleDisAmt" + strId,
                    campaignName = "单品优惠",
                    limitDateRange = 0,
                    limitCustQty = 0,
                    campaignType = "",
                    salesDate = obj.SalesDate,
                    salesQty = obj.SalesQty,
                    itemId = obj.ItemId,
                    itemCode = obj.ItemCode,
                    itemName = obj.ItemName,
                    discountAmt = obj.SingleDiscPrice,
                    lineNo = obj.SalesPromList.Count + 1
                };
                obj.SalesPromList.Add(objProm);
            }
        }

        /// <summary>
        /// 单品数量和价格变化，需要重新计算一些优惠
        /// </summary>
        /// <param name="obj"></param>
        public static void RecalculationSales(SalesDetailMaster obj)
        {
            if (obj == null)
                return;
            // Only lines carrying a hand discount are touched; any other line returns unchanged.
            if (obj.SingleDiscPrice != 0)
            {
                // Saved before the clearing call, so the zero test below looks at the price the
                // line had on entry.
                decimal nPrice = obj.ShopSalesPrice;
                //清除规则引起的价格变化
                ClearSalesByProm(obj, obj.ShopSalesPrice, null);
                //清除规则之后如果规则判断为相等那么会出现销售价为零的情况,这里重新判断和赋值
                if (nPrice == 0)
                {
                    // All four price fields are zeroed together, so a line that came in with a
                    // zero shop price keeps zero in every price field.
                    obj.ShopSalesPrice = 0;
                    obj.SalesPrice = 0;
                    obj.SellingPrice = 0;
                    obj.OrgSalesPrice = 0;
                }
                obj.MarkOfPrice = true;
                // Example: SingleDiscPrice 1.25 and SalesQty 4 give 5.00.
                obj.SingleDiscAmt = decimal.Round(obj.SingleDiscPrice * obj.SalesQty, 2);
                if (obj.SalesPromList != null)
                {
                    obj.SalesPromList.Clear();
                }
                //插入优惠列表(造一行列表)
                String strId = System.Guid.NewGuid().ToString();
                // The record copies the current quantity and per-unit discount, so it is rebuilt
                // here each time ChangeCurrentSales edits either of them.
                SalesPromMaster objProm = new SalesPromMaster()
                {
                    campaignId = strId,
                    campaignCode = "SingleDisAmt" + strId,
                    campaignName = "单品优惠",
                    limitDateRange = 0,
                    limitCustQty = 0,
                    campaignType = "",
                    salesDate = obj.SalesDate,
                    salesQty = obj.SalesQty,
                    itemId = obj.ItemId,
                    itemCode = obj.ItemCode,
                    itemName = obj.ItemName,
                    discountAmt = obj.SingleDiscPrice,
                    lineNo = obj.SalesPromList.Count + 1
                };
                obj.SalesPromList.Add(objProm);
            }
        }

        /// <summary>
        /// 获得根据条件过滤后的销售单
        /// </summary>
        /// <param name="promH"></param>
        /// <returns></returns>
        private static List<SalesDetailMaster> GetLstSalesByProm(List<SalesDetailMaster> salesDetails, PromHMaster promH)
        {
            // Returns null, not an empty list, when there are no lines or no promotion header.
            if (salesDetails == null || salesDetails.Count == 0 || promH == null)
            {
                return null;
            }
            if (promH.lstPromItem == null || promH.lstPromItem.Count == 0)
            {
                // With no promotion items the result is a deep copy of every line, so callers can
                // change it without touching the order.
                return DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(salesDetails);
            }
            // Distinct relies on SalesDetailMaster's own equality, so on freshly cloned objects it
            // removes duplicates only if that type defines value equality.
            List<SalesDetailMaster> lstSales = DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(salesDetails).Distinct().ToList();
            // Only items marked ExcludeType.Exclude drive the filtering; other entries in
            // lstPromItem do not narrow the list here.
            List<PromItemMaster> listpromItem = promH.lstPromItem.FindAll(p => p.excludeType == ExcludeType.Exclude);
            if (listpromItem == null || listpromItem.Count == 0)
            {
                return lstSales.Distinct().ToList();
            }
            // Each exclusion removes lines by its kind. Item exclusions match the item code
            // exactly and case-sensitively, while brand, category and supplier exclusions match by
            // name or by id, depending on the store.
            listpromItem.ForEach(p =>
            {
                if (p.ItemTypeS == PromItemType.Item)
                {
                    lstSales.RemoveAll(item => item.ItemCode.Equals(p.ItemCode));
                }
                if (p.ItemTypeS == PromItemType.Brand)
                {
                    // A store with a ParentId compares the exclusion's ItemCode with the line's
                    // name field, ignoring case; without one, the exclusion's ItemId is compared
                    // with the line's id field.
                    if (SysConfig.GetInstance().G_StoreInfo != null && !String.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))//店内
                    {
                        lstSales.RemoveAll(item => String.Compare(item.BrandName, p.ItemCode, true) == 0);
                    }
                    else//未在店内（直接商品bll）
                    {
                        lstSales.RemoveAll(item => String.Compare(item.BrandId, p.ItemId, true) == 0);
                    }
                }
                if (p.ItemTypeS == PromItemType.Category)
                {
                    // Same store test as for brands: the name is compared when a ParentId is set,
                    // the id otherwise.
                    if (SysConfig.GetInstance().G_StoreInfo != null && !String.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))//店内
                    {
                        lstSales.RemoveAll(item => String.Compare(item.CategoryName, p.ItemCode, true) == 0);
                    }
                    else
                    {
                        lstSales.RemoveAll(item => String.Compare(item.CategoryId, p.ItemId, true) == 0);
                    }
                }
                if (p.ItemTypeS == PromItemType.Supplier)
                {
                    // Suppliers follow the same pattern, using VendorName or VendorId.
                    if (SysConfig.GetInstance().G_StoreInfo != null && !String.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))//店内
                    {
                        lstSales.RemoveAll(item => String.Compare(item.VendorName, p.ItemCode, true) == 0);
                    }
                    else
                    {
                        lstSales.RemoveAll(item => String.Compare(item.VendorId, p.ItemId, true) == 0);
                    }
                }
            });
            // The result is the filtered copy; salesDetails itself is never altered.
            return lstSales;

        }
    }
}

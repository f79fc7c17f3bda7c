/*
 * Computes the payable total of one sale from the lines in SalesItemList and applies the
 * whole-order rounding mode held in AmountRoundType. It stores the amount that rounding removed in
 * RoundAmt. TTLSalesAmt and ShopTTLSalesAmt are computed getters, and both reset RoundAmt and then
 * write it, so RoundAmt reflects whichever getter was read last; read a total first and RoundAmt
 * after it. ShopTTLSalesAmt differs in three ways: it skips free lines, it rounds the magnitude
 * rather than the signed value, and it uses per-line rounding when SingleRoundType is
 * SINGLE_ROUNDING.
 */
using System.Collections.Generic;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.TData;
using System;
using System.Data;
using System.Data.SQLite;
using Newtonsoft.Json;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 收银销售实体类。
    /// </summary>
    public class SalesHGridMaster
    {
        #region 属性成员
        /// <summary>
        /// 销售单金额
        /// </summary>
        public decimal TTLSalesAmt
        {
            get
            {
                // Reading this getter overwrites RoundAmt, so calling it is never free of side
                // effects.
                RoundAmt = 0;
                // The initializer makes the list non-null unless a caller assigns null, which
                // gives 0 with RoundAmt left at 0.
                if (SalesItemList == null)
                {
                    return 0.00M;
                }
                // Every line counts here, free ones included, and the sum is cut to 2 decimals
                // before any mode is applied.
                var amount = decimal.Round(SalesItemList.Sum(p => p.SellingAmt), 2);
                var roundAmount = amount;
                // Mode "1" drops all decimals (12.37 → 12, RoundAmt 0.37). Mode "2" keeps tenths
                // (12.37 → 12.3, RoundAmt 0.07). Mode "3" rounds to units with halves away from
                // zero (12.50 → 13, RoundAmt -0.50). Mode "4" rounds tenths the same way (12.35 →
                // 12.4). Any other value, null included, leaves the amount as is with RoundAmt 0.
                if (AmountRoundType == "1")
                {
                    // Floor works on the signed value here, so a negative total moves away from
                    // zero: -12.37 → -13 and RoundAmt 0.63.
                    roundAmount = Math.Floor(amount);
                }
                else if (AmountRoundType == "2")
                {
                    roundAmount = Math.Floor(amount * 10) / 10;
                }
                else if (AmountRoundType == "3")
                {
                    roundAmount = decimal.Round(amount, 0, MidpointRounding.AwayFromZero);
                }
                else if (AmountRoundType == "4")
                {
                    roundAmount = decimal.Round(amount, 1, MidpointRounding.AwayFromZero);
                }
                // Original minus rounded, so the value is positive when rounding lowered the total
                // and negative when rounding raised it.
                RoundAmt = amount - roundAmount;
                return roundAmount;
            }
        }

        /// <summary>
        /// 单据计算销售金额（不处理四舍五入）
        /// </summary>
        public decimal ShopTTLSalesAmt
        {
            get
            {
                RoundAmt = 0;
                if (SalesItemList == null)
                {
                    return 0.00M;
                }
                // Set when the summed amount is negative, so that the sign can be put back after
                // the magnitude has been rounded.
                bool isMinus = false;
                // Lines whose IsFree is "1" are left out, and the sum keeps 3 decimals, so mode
                // "5" below can still see a third digit.
                var amount = decimal.Round(SalesItemList.Where(p=>p.IsFree != "1").Sum(p => p.ShopSalesAmt),3);
                if (amount < 0)
                {
                    isMinus = true;
                    // All modes below round the magnitude. Under mode "1", -12.37 becomes 12.37,
                    // then 12, and is returned as -12 rather than -13.
                    amount = Math.Abs(amount);
                }
                var roundAmount = amount;
                // Under single rounding no order-level mode runs: the unrounded magnitude is
                // returned and RoundAmt comes from the lines themselves.
                if (SingleRoundType != SRoundType.SINGLE_ROUNDING)
                {
                    if (AmountRoundType == "1")
                    {
                        roundAmount = Math.Floor(amount);
                    }
                    else if (AmountRoundType == "2")
                    {
                        roundAmount = Math.Floor(amount * 10) / 10;
                    }
                    else if (AmountRoundType == "3")
                    {
                        roundAmount = decimal.Round(amount, 0, MidpointRounding.AwayFromZero);
                    }
                    else if (AmountRoundType == "4")
                    {
                        roundAmount = decimal.Round(amount, 1, MidpointRounding.AwayFromZero);
                    }
                    else if (AmountRoundType == "5")//销售单金额取0.5
                    {
                        // Mode "5" snaps down to a whole or half unit. The text is split at the
                        // decimal point and the fraction, rounded to 2 places, is compared with
                        // 0.5. Examples: 12.37 → 12 (RoundAmt 0.37); 12.68 → 12.5 (RoundAmt 0.18);
                        // 12.496 has a fraction of 0.50 after rounding, so it becomes 12.5 and
                        // RoundAmt -0.004.
                        var sNum = amount.ToString();
                        if (sNum.Contains("."))
                        {
                            var amountParts = sNum.Split('.');
                            if (amountParts.Length == 2)
                            {
                                if (decimal.Round(decimal.Parse("0." + amountParts[1]), 2) >= 0.5M)
                                {
                                    roundAmount = decimal.Parse(amountParts[0]) + 0.5M;
                                }
                                else
                                {
                                    roundAmount = decimal.Parse(amountParts[0]);
                                }
                            }
                            else
                            {
                                roundAmount = amount;
                            }
                        }
                        else
                        {
                            // Whole amounts print without a point and are returned unchanged.
                            roundAmount = amount;
                        }
                    }
                    // Taken from the magnitudes, so this difference keeps its sign when the total
                    // is negated below.
                    RoundAmt = amount - roundAmount;
                }
                else
                {
                    // Sum of each non-free line's own RoundAmt, rounded to 2 places. The returned
                    // total stays unrounded at 3 decimals.
                    RoundAmt = decimal.Round(SalesItemList.Where(p => p.IsFree != "1")?.Sum(p => p.RoundAmt) ?? 0, 2);
                }
                if (isMinus)
                {
                    roundAmount = -roundAmount;
                }
                return roundAmount;
            }
        }
        #endregion

        #region 扩展成员
        /// <summary>
        /// 销售明细商品清单
        /// </summary>
        public List<SalesDetailMaster> SalesItemList { get; set; } = new List<SalesDetailMaster>();

        /// <summary>
        /// 单品去尾类型
        /// </summary>
        public SRoundType SingleRoundType { get; set; }

        /// <summary>
        /// 合计去尾类型
        /// </summary>
        public string AmountRoundType { get; set; }

        /// <summary>
        /// 去尾差
        /// </summary>
        public decimal RoundAmt { get; set; }
        #endregion
    }
}

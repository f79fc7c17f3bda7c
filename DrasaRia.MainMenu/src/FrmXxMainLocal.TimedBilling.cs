/*
 * Runs the start, reset and stop clock actions for timed sale lines on the POS form, and prices a
 * line when its clock stops. PosStartOrStopClock loads a pre-sales detail row by id and checks
 * that it is a timed item of type "S" with a timing programme and rule. The start and stop moments
 * are kept as text in define2 and define3. Starting or resetting only writes the start time.
 * Stopping measures the elapsed span, prices it by the rule's fixed-charge ladder or its
 * rule-based scheme, and saves the row in one transaction. UpSalesHAmt then re-sums all detail
 * rows of the same sale into the header amount, and a reminder runs after each successful action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using OpenCvSharp;
using DrasaRia.ReportUI;
using DrasaRia.TControl;
using System.Media;
using DrasaRia.CustManage.BLL;
using DrasaRia.SysManageUI;
using DrasaRia.AiManage;
using DrasaRia.TBLog;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : BaseForm
    {
        #region 计时计费

        /// <summary>
        /// 商品起钟和下钟
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="StoreSysCode"></param>
        /// <param name="custId"></param>
        /// <param name="preSalesDetailId">销售明细ID</param>
        /// <param name="optType"></param>
        /// <param name="Msg"></param>
        /// <returns></returns>
        public bool PosStartOrStopClock(string storeId, string StoreSysCode, string custId, string preSalesDetailId,
                                             string optType, out string Msg)
        {
            // Every failure below ends as a false return, including exceptions from parsing,
            // lookups or divisions. Msg explains the refusal on the checked paths and is empty
            // after an exception.
            try
            {
                // Msg is an out parameter, so it is set first. Any path that no check overrides,
                // such as an unknown optType, returns an empty message.
                Msg = "";
                // The rule and programme lists are form state. They are loaded on first use and
                // reused by later calls.
                if (TimeruleList == null || TimeProgrameList == null)
                {
                    GetTimerule();
                }
                //查询销售明细信息
                var salesDetail = new PreSalesDetailMaster();
                // Single quotes in the id are doubled before it goes into the SQL condition. A
                // null id becomes an empty string, which matches no row.
                string termConition = string.Format(" where id='{0}'", (preSalesDetailId ?? "").Replace("'", "''"));
                List<PreSalesDetailMaster> salesDataList = PreSalesDetailBLL.GetInstance().GetList(termConition, 9999, 1);
                if (salesDataList == null || salesDataList.Count <= 0)
                {
                    Msg = "未查询到此销售记录";
                    return false;
                }
                // Only the first matching row is used.
                salesDetail = salesDataList[0];

                // Only lines whose itemType is "S" carry a clock. Other items are refused before
                // any time field is touched.
                if (salesDetail.itemType != "S")
                {
                    Msg = "该商品不是计时商品！";
                    return false;
                }
                //商品的计时方案
                var programe = TimeProgrameList.Find(s => s.itemId == salesDetail.itemId);
                // The programme links the item to a rule id. A missing programme stops all three
                // operations.
                if (programe == null)
                {
                    Msg = "未找到相应的计时方案！";
                    return false;
                }
                //商品的计时规则
                var timerule = TimeruleList.Find(s => s.id == programe.ruleId);

                // A fixed-charge rule (ruleType "0") with the ladder flag "0" is refused for every
                // optType, including reset and stop.
                if (timerule.ruleType =="0" && timerule.isOpenLadder=="0")
                {
                    Msg = "商品计时规则未开启阶梯计费,不允许起钟！";
                    return false;
                }

                //重置起钟
                if (optType == "1")
                {
                    // Reset needs a running clock. define2 holds the start text and define3 the
                    // stop text, so a set define2 with an empty define3 means the clock is
                    // running.
                    if (string.IsNullOrEmpty(salesDetail.define2))
                    {
                        Msg = "商品未起钟，不允许重置起钟！";
                        return false;
                    }

                    if (!string.IsNullOrEmpty(salesDetail.define3))
                    {
                        Msg = "商品已下钟，不允许重置起钟！";
                        return false;
                    }

                    // Reset overwrites the start with the current moment, so the time already run
                    // is discarded and a later stop bills from here. On stop this text is parsed
                    // back with Convert.ToDateTime.
                    salesDetail.define2 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // Only the start text is written. The row's prices stay as they are until the
                    // clock stops.
                    bool isSuccess= PreSalesDetailBLL.GetInstance().UpdateDefine1(salesDetail.id, salesDetail.define2);

                    if (isSuccess)
                    {
                        //起钟提醒
                        StartEndTimeRemind(salesDetail, optType);
                    }
                    // A failed update returns false with an empty Msg and sends no reminder.
                    return isSuccess;
                }
                //起钟
                else if (optType == "2")
                {
                    // A start is allowed only once per line. Reset (optType "1") is the way to
                    // restart a running clock.
                    if (!string.IsNullOrEmpty(salesDetail.define2))
                    {
                        Msg = "此商品已起钟，不允许重复起钟！";
                        return false;
                    }
                    // Any isOpenLadder value other than "1" blocks a fixed-charge start, including
                    // values the earlier "0" test let through.
                    if (timerule.ruleType == "0" && timerule.isOpenLadder != "1")
                    {
                        Msg = "固定收费未开启梯度，无法起钟！";
                        return false;
                    }

                    // The start time is recorded to the second, as local time text.
                    salesDetail.define2 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    bool isSuccess= PreSalesDetailBLL.GetInstance().UpdateDefine1(salesDetail.id, salesDetail.define2);

                    if (isSuccess)
                    {
                        //起钟提醒
                        StartEndTimeRemind(salesDetail, optType);
                    }
                    return isSuccess;
                }
                else if (optType == "3") //下钟
                {
                    // A line that was never started cannot be priced.
                    if (string.IsNullOrEmpty(salesDetail.define2))
                    {
                        Msg = "此商品未起钟，无法下钟！";
                        return false;
                    }
                    // A non-empty define3 means a stop was already saved, so pricing is not
                    // repeated.
                    if (!string.IsNullOrEmpty(salesDetail.define2) && !string.IsNullOrEmpty(salesDetail.define3))
                    {
                        Msg = "此商品已下钟，不允许重复下钟！";
                        return false;
                    }
                    // The stop moment is set on the in-memory row first. It reaches the database
                    // only through the Replace command below, after pricing.
                    salesDetail.define3 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // Both moments go through the same text round trip, so seconds are kept but
                    // fractions of a second are not.
                    DateTime startTime = Convert.ToDateTime(salesDetail.define2);
                    DateTime endTime = Convert.ToDateTime(salesDetail.define3);

                    string stageTimeSpan = "";//时刻
                    decimal stageSpan;//时长

                    //固定收费
                    if (timerule.ruleType == "0")
                    {
                        // DateTimeSpan returns a text form of the span, which is stored in
                        // define4, and a numeric length in stageSpan, which is truncated to whole
                        // units next. The branches below convert hour-based settings to minutes
                        // (times 60) before comparing them with stageSpan.
                        DateTimeSpan(startTime, endTime, timerule.stageUnit, out stageTimeSpan, out stageSpan);
                        salesDetail.define4 = stageTimeSpan;
                        //时长取整
                        stageSpan = (int)stageSpan;
                        //////////////计算会员等级=通用计时规则里的等级价格/////////////
                        #region 计算金额,判断是否开启梯度

                        if (timerule.isOpenLadder != "1")
                        {
                            // Any flag other than "1" fails the stop. define3 was set only in
                            // memory, so nothing is saved and the clock stays running.
                            Msg = "固定收费未开启梯度，无法下钟!";
                            return false; 
                        }
                        #endregion
                       
                        // zsTime is the length covered by the base price. With stageUnit "H" it is
                        // turned into minutes, e.g. 2 hours becomes 120.
                        int basePriceTime = Convert.ToInt32(timerule.zsTime); //基础价格的时长
                        if (timerule.stageUnit == "H") //时长为小时结束时需转换为分钟
                        {
                            basePriceTime = basePriceTime*60;
                        }

                        // fixPrice is the total charge for the first basePriceTime minutes, not a
                        // per-minute rate.
                        decimal fixPrice = Convert.ToDecimal(timerule.fixPrice);  //基础规则价格
                        // Grade entries tied to the rule itself (ruleId) hold member-grade base
                        // prices. Entries tied to a stage (stageId) are handled per stage below.
                        var gradeSteps = timerule.timeruleGradeList.FindAll(s=>s.ruleId==timerule.id).ToList();//梯度价格集合
                        if (gradeSteps != null && gradeSteps.Count>0)
                        {
                            // If several entries match the selected customer's grade, the last one
                            // wins. With no selected customer the plain rule price stays.
                            foreach (var t in gradeSteps.ToList())
                            {
                                //////////////如果阶梯会员等级与所选会员的等级相同则取阶梯等级价格////////////
                                if (t != null && SelectedCustomer != null)
                                {
                                    if (SelectedCustomer.gradeId == t.gradeId)
                                    {
                                        fixPrice = Convert.ToDecimal(t.gradePrice);
                                    }
                                }

                            }
                        }

                        // A zero length, after truncation to whole units, bills nothing.
                        if (stageSpan == 0)    //时长为零 则金额为零
                        {
                            salesDetail.retailPrice = 0;
                            salesDetail.salesPrice = 0;
                            salesDetail.salesAmt = 0;
                        }
                        else if (stageSpan <= basePriceTime)    //时长小于基础价格的时长则为固定收费
                        {
                            // Any length up to the base length costs exactly the base price, e.g.
                            // 45 minutes against a 60-minute base at 30 costs 30.
                            var amt = fixPrice;
                            salesDetail.retailPrice = amt;
                            salesDetail.salesPrice = amt;
                            salesDetail.salesAmt = amt;
                        }
                        else
                        {
                            //时长大于基础价格时长

                            //计算方式(是否含初始阶段)   1是 0否 
                            if (timerule.includeAll == 1)
                            {
                                // Stages are sorted by lineNo from highest to lowest, so the
                                // first stage whose threshold is exceeded is the highest one
                                // reached. The last entry is the lowest stage.
                                var timerULeStages =
                                    timerule.timeruleStageList.OrderByDescending(s => s.lineNo).ToList();

                                // Mode 1 bills the whole length at one stage's per-minute rate.
                                // Example: base 60 minutes at 30, stage lineNo 1 at 120 minutes
                                // for 0.5, stage lineNo 2 at 240 minutes for 0.4. A length of 300
                                // passes 240 first and costs 300 × 0.4 = 120. A length of 200
                                // costs 200 × 0.5 = 100. A length of 90 exceeds no stage and
                                // reaches the pro-rata branch at the lowest stage: 30 / 60 × 90 =
                                // 45.
                                foreach (var stage in timerULeStages)
                                {
                                    // The lowest stage is where the search ends; there the length
                                    // is priced by the base rate instead of a stage rate.
                                    var stageEndTime = timerULeStages[timerULeStages.Count - 1];
                                    decimal stageTime = (stage.stageTtlTime == null)
                                                            ? 0
                                                            : Convert.ToDecimal(stage.stageTtlTime);
                                    decimal stagePrice = (stage.stageValue == null)
                                                             ? 0
                                                             : Convert.ToDecimal(stage.stageValue);
                                    // With hourly units the threshold becomes minutes and the
                                    // hourly price becomes per minute, e.g. 2 hours at 24 gives
                                    // 120 minutes at 0.4.
                                    if (timerule.stageUnit == "H") //结束时间单位为小时
                                    {
                                        stageTime = stageTime*60;
                                        stagePrice = stagePrice/60;
                                    }
                                    // Stage-level grade entries replace the stage price for the
                                    // selected customer's grade, converted to per minute in the
                                    // same way.
                                    var gradeSteps1 = timerule.timeruleGradeList.FindAll(s => s.stageId == stage.id).
                                        ToList();

                                    if (stageSpan > stageTime)
                                    {
                                        // The rate applies to the whole length, not only to the
                                        // part beyond the threshold.
                                        decimal newAmt = stagePrice*stageSpan;
                                        foreach (var g in gradeSteps1)
                                        {
                                            if (g != null && SelectedCustomer != null)
                                            {
                                                if (SelectedCustomer.gradeId == g.gradeId)
                                                {
                                                    decimal gardePrice = (g.gradePrice == null)
                                                                             ? 0
                                                                             : Convert.ToDecimal(g.gradePrice);
                                                    if (timerule.stageUnit == "H")
                                                    {
                                                        gardePrice = gardePrice/60;
                                                    }
                                                    newAmt = gardePrice*stageSpan;
                                                }
                                            }
                                        }
                                        // All three price fields get the same amount, rounded to
                                        // two decimals. The break keeps lower stages from
                                        // overwriting it.
                                        salesDetail.retailPrice = Math.Round(newAmt, 2);
                                        salesDetail.salesPrice = Math.Round(newAmt, 2);
                                        salesDetail.salesAmt = Math.Round(newAmt, 2);
                                        break;

                                    }

                                    // This branch is reached only when no higher stage was
                                    // exceeded. If no branch sets a price, for instance with an
                                    // empty stage list, the row keeps the prices it was loaded
                                    // with.
                                    if (stageEndTime != null && stage.id == stageEndTime.id && stageSpan <= stageTime)
                                    {
                                        var timePrice = fixPrice;
                                        var gradeSteps2 = timerule.timeruleGradeList.FindAll(s => s.ruleId == timerule.id).ToList();
                                        foreach (var g in gradeSteps2)
                                        {
                                            if (g != null && SelectedCustomer != null)
                                            {
                                                if (SelectedCustomer.gradeId == g.gradeId)
                                                {
                                                    timePrice = Convert.ToDecimal(g.gradePrice);
                                                }
                                            }
                                        }
                                        // The base price is spread per minute and multiplied by
                                        // the full length. So a length past the base but short of
                                        // every stage scales the base charge in proportion.
                                        decimal amt = (Convert.ToDecimal(timePrice/basePriceTime))*stageSpan;
                                        salesDetail.retailPrice = Math.Round(amt, 2);
                                        salesDetail.salesPrice = Math.Round(amt, 2);
                                        salesDetail.salesAmt = Math.Round(amt, 2);
                                        break;

                                    }

                                }
                            }
                            else if (timerule.includeAll == 0)
                            {
                                // Mode 0 charges the base price plus each stage only for the
                                // minutes spent inside it. Stages run in ascending lineNo order,
                                // and each stage runs up to the next stage's threshold.
                                var stageList = timerule.timeruleStageList.OrderBy(s => s.lineNo).ToList();

                                // amt collects only the part beyond the base. fixPrice is added
                                // once at the end.
                                decimal amt = 0;
                                for (int i = 0; i < stageList.Count; i++)
                                {
                                    decimal stageTime = (stageList[i].stageTtlTime == null)
                                                            ? 0
                                                            : Convert.ToDecimal(stageList[i].stageTtlTime);
                                    decimal stagePrice = (stageList[i].stageValue == null)
                                                             ? 0
                                                             : Convert.ToDecimal(stageList[i].stageValue);
                                    if (timerule.stageUnit == "H") //结束时间单位为小时
                                    {
                                        stageTime = stageTime*60;
                                        stagePrice = stagePrice/60;
                                    }

                                    // The first stage also bills the gap between the base length
                                    // and its own threshold, at the base price per minute.
                                    // Example: base 60 minutes at 30, stage 1 at 90 minutes for
                                    // 0.5, stage 2 at 150 minutes for 0.4, length 200. The gap
                                    // adds 30 × 0.5 = 15, stage 1 up to 150 adds 60 × 0.5 = 30,
                                    // and stage 2 adds 50 × 0.4 = 20, giving 30 + 65 = 95.
                                    if (i == 0)
                                    {
                                        //第一阶段
                                        decimal amount = 0;
                                        //第一阶段开始时长与基础时长不同时，按基础价格计算中间部分
                                        if (stageTime != basePriceTime)
                                        {
                                            // This is the base price per minute. A matching member
                                            // grade replaces it with the rule-level grade price
                                            // divided the same way.
                                            decimal fixSprice = fixPrice / basePriceTime;
                                            var gradeSteps1 = timerule.timeruleGradeList.FindAll(s => s.ruleId == timerule.id).ToList();
                                            foreach (var g in gradeSteps1)
                                            {
                                                if (gradeSteps1 != null && SelectedCustomer != null)
                                                {
                                                    if (SelectedCustomer.gradeId == g.gradeId)
                                                    {
                                                        fixSprice = Convert.ToDecimal(g.gradePrice) / basePriceTime;
                                                    }
                                                }
                                            }

                                            // If the length ends inside the gap, only the minutes
                                            // past the base are billed, no stage is charged, and
                                            // the loop stops.
                                            if (stageSpan > stageTime)
                                            {
                                                // Convert.ToInt32 on a decimal rounds to the nearest
                                                // whole number, so each minute difference is whole
                                                // before it is multiplied.
                                                int a = Convert.ToInt32(stageTime - basePriceTime);
                                                amount = amount + (a * fixSprice);
                                            }
                                            else
                                            {
                                                int a = Convert.ToInt32(stageSpan - basePriceTime);
                                                amount = amount + (a * fixSprice);
                                                amt = amt + amount;
                                                break;
                                            }
                                        }
                                        
                                        // The stage price per minute. A stage-level grade price
                                        // takes over for a matching grade, divided by 60 for
                                        // hourly units.
                                        var singlePrice = stagePrice;
                                        var stageGradeSteps = timerule.timeruleGradeList.FindAll(s => s.stageId == stageList[i].id).
                                            ToList();
                                        foreach (var g in stageGradeSteps)
                                        {
                                            if (stageGradeSteps != null && SelectedCustomer != null)
                                            {
                                                if (SelectedCustomer.gradeId == g.gradeId)
                                                {
                                                    singlePrice = Convert.ToDecimal(g.gradePrice);
                                                    if (timerule.stageUnit == "H")
                                                    {
                                                        singlePrice = singlePrice/60;
                                                    }
                                                }
                                            }
                                        }
                                        // The next stage's threshold caps how many minutes this
                                        // stage can bill.
                                        var nextStage = i + 1 > stageList.Count - 1 ? null : stageList[i + 1];
                                        if (nextStage != null)
                                        {
                                            decimal nextStageTime = nextStage.stageTtlTime == null ? 0 : Convert.ToDecimal(nextStage.stageTtlTime);
                                            if (timerule.stageUnit == "H") //结束时间单位为小时
                                            {
                                                nextStageTime = nextStageTime*60;
                                            }
                                            // Past the next threshold this stage bills its full
                                            // width and the loop moves on. Otherwise it bills up
                                            // to the length and stops.
                                            if (stageSpan > nextStageTime)
                                            {
                                                int a = Convert.ToInt32(nextStageTime - stageTime);
                                                amount = amount + Convert.ToDecimal(a*singlePrice);
                                                amt = amt + amount;
                                            }
                                            else
                                            {
                                                int a = Convert.ToInt32(stageSpan - stageTime);
                                                amount = amount + Convert.ToDecimal(a*singlePrice);
                                                amt = amt + amount;
                                                break;
                                            }
                                        }
                                        else //最后阶段
                                        {
                                            // With a single stage, every minute past its threshold
                                            // is billed at its rate.
                                            int a = Convert.ToInt32(stageSpan - stageTime);
                                            amount = amount + Convert.ToDecimal(a*singlePrice);
                                            amt = amt + amount;
                                            break;
                                        }

                                    }
                                    else //其他阶段
                                    {
                                        // single holds this stage's charge for one pass and is
                                        // added to amt below.
                                        decimal single = 0;

                                        // A length that does not pass this stage's threshold ends
                                        // the loop. Later stages are then skipped, which matches
                                        // the intent only while lineNo order follows threshold
                                        // order.
                                        if (stageSpan <= stageTime)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            decimal singlePrice = stagePrice;
                                            var stageGradeSteps = timerule.timeruleGradeList.FindAll(s => s.stageId == stageList[i].id).
                                           ToList();
                                            foreach (var g in stageGradeSteps)
                                            {
                                                if (g != null && SelectedCustomer != null)
                                                {
                                                    if (SelectedCustomer.gradeId == g.gradeId)
                                                    {
                                                        singlePrice =Convert.ToDecimal(g.gradePrice);
                                                        if (timerule.stageUnit == "H")
                                                        {
                                                            singlePrice = singlePrice /60;
                                                        }
                                                    }
                                                }
                                            }
                                            // As in the first stage, the next threshold caps this
                                            // stage's minutes. When the length ends inside this
                                            // stage, the following pass fails the threshold check
                                            // and stops.
                                            var nextStage = i + 1 > stageList.Count - 1 ? null : stageList[i + 1];
                                            if (nextStage != null)
                                            {
                                                decimal surplusStageTime =Convert.ToDecimal(nextStage.stageTtlTime);
                                                if (timerule.stageUnit == "H") //结束时间单位为小时
                                                {
                                                    surplusStageTime = surplusStageTime * 60;
                                                }

                                                if (stageSpan > surplusStageTime)
                                                {
                                                    int a = Convert.ToInt32(surplusStageTime - stageTime);
                                                    single = single + Convert.ToDecimal(a*singlePrice);
                                                }
                                                else
                                                {
                                                    int a = Convert.ToInt32(stageSpan - stageTime);
                                                    single = single + Convert.ToDecimal(a*singlePrice);
                                                }
                                            }
                                            else //最后阶段
                                            {
                                                // The last stage bills all remaining minutes at its
                                                // rate.
                                                int a = Convert.ToInt32(stageSpan - stageTime);
                                                single = single + Convert.ToDecimal(a*singlePrice);
                                            }

                                            amt = amt + single;
                                        }
                                        
                                    }
                                }
                                // The base price is added, unrounded, to the stage total rounded
                                // to two decimals, e.g. 30 + 65 = 95.
                                salesDetail.retailPrice = fixPrice+Math.Round(amt,2);
                                salesDetail.salesPrice = fixPrice + Math.Round(amt, 2);
                                salesDetail.salesAmt = fixPrice + Math.Round(amt, 2);
                            }
                            else if (timerule.includeAll == 2)
                            {
                                // Mode 2 charges the base price, plus whole overtime hours at an
                                // hourly price, and prices any leftover minutes through the stage
                                // table.
                                decimal payment = fixPrice; //基础收费
                                var ruleGradeSteps=timerule.timeruleGradeList.FindAll(s => s.ruleId == timerule.id).ToList();
                                foreach (var g in ruleGradeSteps)
                                {
                                    if (g != null && SelectedCustomer != null)
                                    {
                                        if (SelectedCustomer.gradeId == g.gradeId)
                                        {
                                            payment = Convert.ToDecimal(g.gradePrice);
                                        }
                                    }
                                }

                                // Example: base 60 minutes, length 150, hourly price 20. The
                                // surplus of 90 gives one hour, 20. The leftover 30 minutes fall
                                // in a stage with stageTtlTime 0, stageEndTime 30 and stageValue
                                // 30, which adds 30 × 20 / 60 = 10. So ot is 30 before payment is
                                // added.
                                decimal ot = 0;
                                    //每个小时价格
                                    decimal surplus = (stageSpan - basePriceTime);
                                    decimal hourPrice = Convert.ToDecimal(timerule.overTimeHourPrice);
                                {
                                    // The same rule-level grade entry that replaces the base price
                                    // also replaces the hourly price. A matching member grade
                                    // therefore uses gradePrice for both.
                                    var gradeSteps1 =
                                           timerule.timeruleGradeList.FindAll(s => s.ruleId == timerule.id).ToList();
                                    foreach (var g in gradeSteps1)
                                    {
                                        if (g != null && SelectedCustomer != null)
                                        {
                                            if (SelectedCustomer.gradeId == g.gradeId)
                                            {
                                                hourPrice = Convert.ToDecimal(g.gradePrice);
                                            }
                                        }
                                    }
                                  // Whole hours are truncated. The remaining minutes are priced
                                  // separately.
                                  int hours=(int) (surplus/60);

                                  ot = ot + hours*hourPrice;

                                    //不足1个小时
                                    int lessHour = (int)surplus % 60;//不足小时部分
                                    // lessHour is the surplus truncated to whole minutes, then
                                    // taken modulo 60; the cast binds before %. Each stage whose
                                    // range, above stageTtlTime and up to stageEndTime, holds it
                                    // adds stageValue minutes at the per-minute share of the
                                    // hourly price. Overlapping ranges would each add.
                                    if (lessHour>0)
                                    {
                                        var stages = timerule.timeruleStageList.OrderBy(s => s.lineNo);
                                        foreach (var stage in stages)
                                        {
                                            var stageStartTime = Convert.ToInt32(stage.stageTtlTime);
                                            var stageEndTime = Convert.ToInt32(stage.stageEndTime);
                                            var stagePrice = Convert.ToInt32(stage.stageValue);
                                            if (stageStartTime < lessHour && lessHour <= stageEndTime) //小时部分在当前阶段
                                            {
                                                decimal hourPcice = hourPrice/60;
                                                ot = ot + stagePrice*hourPcice;
                                            }
                                        }
                                    }
                                }
                                // payment is added, unrounded, to the overtime rounded to two
                                // decimals.
                                salesDetail.retailPrice = payment+Math.Round(ot,2);
                                salesDetail.salesPrice = payment + Math.Round(ot, 2);
                                salesDetail.salesAmt = payment + Math.Round(ot, 2);
                            }
                        }
                    }
                    else if (timerule.ruleType == "1")//按规则计费
                    {
                        // Rule-based pricing measures in minutes ("M") whatever stageUnit is set.
                        DateTimeSpan(startTime, endTime, "M", out stageTimeSpan, out stageSpan);
                        salesDetail.define4 = stageTimeSpan;
                        #region 计算会员等级金额
                        decimal amt = 0;

                        // The length is truncated to whole minutes. baseo is the base block
                        // length, and each missing setting counts as zero.
                        int time = (int)stageSpan;
                        int baseo = (timerule.zsTime == null) ? 0 : Convert.ToInt32(timerule.zsTime);
                        decimal fixPrice = (timerule.fixPrice == null)
                                               ? 0
                                               : Convert.ToDecimal(timerule.fixPrice);
                        int notEnoughTime = (timerule.notEnoughTime == null)
                                                ? 0
                                                : Convert.ToInt32(timerule.notEnoughTime);
                        decimal notEnoughRate = (timerule.notEnoughRate == null)
                                                    ? 0
                                                    : Convert.ToDecimal(timerule.notEnoughRate);
                        int notEnoughType = (timerule.notEnoughType == null)
                                                ? 0
                                                : Convert.ToInt32(timerule.notEnoughType);
                        int overStatus = (timerule.overStatus == null)
                                             ? 0
                                             : Convert.ToInt32(timerule.overStatus);
                        int timeSection = (timerule.timeSection == null)
                                              ? 0
                                              : Convert.ToInt32(timerule.timeSection);
                        int overTimeLen = (timerule.overTimeLen == null)
                                              ? 0
                                              : Convert.ToInt32(timerule.overTimeLen);
                        decimal overTimeAmt = (timerule.overTimeAmt == null)
                                                  ? 0
                                                  : Convert.ToDecimal(timerule.overTimeAmt);

                        //如果商品计时规则配置了 时段定价
                        if (timerule.timeruleTimeList != null && timerule.timeruleTimeList.Count > 0)
                        {
                            // Time-period pricing uses the clock time at the stop, not the start
                            // time, compared to the minute.
                            string nowTime = DateTime.Now.ToString("HH:mm");

                            foreach (var r in timerule.timeruleTimeList)
                            {
                                string starttime = r.startTime;
                                string endtime = r.endTime;

                                TimeSpan Stime = DateTime.Parse(starttime).TimeOfDay;
                                TimeSpan Etime = DateTime.Parse(endtime).TimeOfDay;

                                DateTime now = Convert.ToDateTime(nowTime);
                                TimeSpan currntTime = now.TimeOfDay;
                                //判断当前时间所在时段
                                if (currntTime > Stime && currntTime < Etime)
                                {
                                    // Inside a period, only the first rule-level grade entry is
                                    // checked. A matching member grade gets its gradePrice; anyone
                                    // else gets the period's noVipPrice. Boundaries are exclusive,
                                    // a period whose end is earlier than its start never matches,
                                    // and a later matching period overrides an earlier one.
                                    var grades = timerule.timeruleGradeList.Find(s => s.ruleId == timerule.id);
                                    if (grades != null && SelectedCustomer != null && SelectedCustomer.gradeId == grades.gradeId)
                                    {
                                        fixPrice = Convert.ToDecimal(grades.gradePrice);
                                    }
                                    else
                                    {
                                        fixPrice = Convert.ToDecimal(r.noVipPrice);
                                    }
                                }
                            }
                        }

                        if (time == 0)
                        {
                            amt = 0;
                        }
                        else if (time > baseo)
                        {
                            // Above the base, whole blocks are billed at fixPrice and the
                            // remainder m is priced below. Example: baseo 60, fixPrice 30 and time
                            // 135 give 2 × 30 = 60, with m = 15.
                            var i = time / baseo;
                            amt += i * fixPrice;
                            var m = time % baseo;
                            if (m > 0)
                            {
                                // With overStatus 1, a remainder shorter than overTimeLen costs
                                // the flat overTimeAmt. Otherwise it is billed in timeSection
                                // slices, each worth fixPrice divided by the number of slices per
                                // block. With overTimeLen 10 and timeSection 15, m = 15 gives rate
                                // 4, price 7.5 and one slice, for a total of 67.5. Without
                                // overStatus 1, any remainder costs one more full block, for 90.
                                if (overStatus == 1)
                                {
                                    if (overTimeLen > m)
                                    {
                                        amt += overTimeAmt;
                                    }
                                    else
                                    {
                                        // rate uses integer division. A zero timeSection, or a
                                        // block shorter than a slice (rate 0), makes a division
                                        // throw, which the outer catch returns as false.
                                        var rate = baseo / timeSection;
                                        var price = fixPrice / rate;
                                        // Partial slices are rounded up, e.g. 16 minutes with
                                        // 15-minute slices counts as 2.
                                        decimal j = Math.Ceiling(Convert.ToDecimal(m) / Convert.ToDecimal(timeSection));
                                        amt += j * price;
                                    }
                                }
                                else
                                {
                                    amt += fixPrice;
                                }
                            }
                        }
                        else
                        {
                            // Up to the base length with overStatus 1: below overTimeLen the flat
                            // overTimeAmt applies. From overTimeLen up, the time is billed in
                            // rounded-up slices as above.
                            if (overStatus == 1)
                            {
                                if (time >= overTimeLen)
                                {
                                    var rate = baseo / timeSection;
                                    var price = fixPrice / rate;
                                    decimal j = Math.Ceiling(Convert.ToDecimal(time) / Convert.ToDecimal(timeSection));
                                    amt += j * price;
                                }
                                else
                                {
                                    amt += overTimeAmt;
                                }
                            }
                            else
                            {
                                // Without overStatus 1, more than notEnoughTime minutes costs the
                                // full base price. Shorter stays pay a reduced charge.
                                if (time > notEnoughTime)
                                {
                                    amt += fixPrice;
                                }
                                else
                                {
                                    // notEnoughType 0 treats notEnoughRate as a percentage of
                                    // fixPrice, e.g. 50 on a price of 30 gives 15. Any other type
                                    // adds notEnoughRate itself as the amount.
                                    if (notEnoughType == 0)
                                    {
                                        amt += notEnoughRate * (Convert.ToDecimal(0.01)) * fixPrice;
                                    }
                                    else
                                    {
                                        amt += notEnoughRate;
                                    }
                                }
                            }
                        }
                        // Rounding to two decimals happens once, after all parts are summed.
                        salesDetail.retailPrice = Math.Round(amt, 2);
                        salesDetail.salesPrice = Math.Round(amt, 2);
                        salesDetail.salesAmt = Math.Round(amt, 2);

                        #endregion
                    }

                    //保存销售明细
                    List<DBSQLCommand> sqlCommands = new List<DBSQLCommand>();
                    // Replace writes the whole row, with define3, define4 and the new prices, as
                    // one command. A ruleType other than "0" or "1" is saved with the stop time
                    // but unchanged prices.
                    sqlCommands.Add(PreSalesDetailBLL.GetInstance().Replace(salesDetail));
                    string tableName;
                    Utils.GetDefaultSalesConnect(out tableName);

                    // The header is re-summed and the reminder sent only after this line's save
                    // succeeds.
                    bool isSuccess = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCommands);
                    if (isSuccess)
                    {
                        // UpSalesHAmt reads the saved rows back, so it must run after the
                        // transaction to include this line's new amount.
                        UpSalesHAmt(salesDetail.salesId);

                        StartEndTimeRemind(salesDetail, optType);
                    }
                    return isSuccess;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // The exception text goes only to the error log. The caller sees an empty Msg.
                Msg = "";
                Log.SaveLogByError("上下钟计时错误:" + ex);
                return false;
            }

        }

        /// <summary>
        /// Recomputes the sale header amount as the sum of salesAmt over the sale's detail rows,
        /// counting null amounts as zero. A failed update is only logged; the caller gets no
        /// result, and the detail save already committed stays in place.
        /// </summary>
        public void UpSalesHAmt(string salesID)
        {
            // Uses the same quote doubling as the detail lookup. The filter is on SalesId, so
            // every line of the sale is summed.
            string termConition = string.Format(" where SalesId='{0}'", (salesID ?? "").Replace("'", "''"));
            List<PreSalesDetailMaster> salesDataList = PreSalesDetailBLL.GetInstance().GetList(termConition, 9999, 1);
            decimal amt = 0;
            foreach (var s in salesDataList)
            {

                amt = amt + ((s.salesAmt == null) ? 0 : Convert.ToDecimal(s.salesAmt));
            }
            var sqlCommands = new List<DBSQLCommand>();
            // The header update runs as its own transaction, separate from the detail save.
            sqlCommands.Add(PreSalesHBLL.GetInstance().UpdateSalesAmt(salesID, amt));
            string tableName;
            Utils.GetDefaultSalesConnect(out tableName);

            if (!SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCommands))
            {
                Log.SaveLogByError("更新主单销售价失败！");
            }
        }

        #endregion
    }
}

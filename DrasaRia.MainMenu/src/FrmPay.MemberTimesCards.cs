/*
 * Applies a member's prepaid item-count cards to the current cart and books the usage.
 * SetItemCustTimes snapshots the cart lines, fetches the member's cards from the server, and
 * matches them to lines by item code, spending the cards that expire soonest first. Each covered
 * line has its prices zeroed, and a partly covered line is split so the uncovered quantity stays
 * at its price. The usage list and the deduction totals go into form fields (objCustItemTimes,
 * TTLCtDisAmt, TTLCtDisCount). ConsumeCustTimes later writes a local record, sends
 * objCustItemTimes to the server, then stores and prints the returned ledgers.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using Newtonsoft.Json;
using AForge.Video;
using AForge.Video.DirectShow;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.ReportUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.TBLog;

namespace DrasaRia.MainMenu
{
    public partial class FrmPay : BaseForm
    {
        #region 将会员次卡与销售数据相结合

        /// <summary>
        /// Runs only when the card-deduction setting is "1". It changes cart lines in place: the
        /// filtered list holds the same line objects as the caller's list. Card balances are
        /// lowered in listCust as each line is handled, so two lines with the same item code share
        /// what is left on a card. TTLCtDisAmt is only added to here and is never reset.
        /// </summary>
        private void SetItemCustTimes(CustMaster SelectedCustomer, List<SalesDetailMaster> lstDKSalesDetail)
        {
            try
            {
                // When the feature is off, the deduction labels are hidden and nothing else is
                // done.
                if (SysConfig.GetInstance().G_CustPointConfig.CustCkDgSales == "1")
                {
                    this.lblCtDisAmt.Visible = true;
                    this.lblCtDisAmtTitle.Visible = true;
                    if (SelectedCustomer != null)
                    {
                        // In sales mode, a single line with a negative RetailPrice stops all card
                        // matching. The labels stay visible.
                        if (SalesMode)
                        {
                            if (lstDKSalesDetail.Find(p => p.RetailPrice < 0) != null)
                            {
                                return;
                            }
                        }
                        
                        if (SelectedCustomer.cardCount > 0 && lstDKSalesDetail != null && lstDKSalesDetail.Count > 0)
                        {
                            // The snapshot is taken before filtering and before any prices are
                            // zeroed, so oldSalesItemList covers every line in its original state.
                            SaveShopSalesDetail(lstDKSalesDetail);
                            // Variable-price-code lines, free goods and lines with IsPromDz set
                            // are never deducted. A null IsPromDz counts as not set.
                            lstDKSalesDetail = lstDKSalesDetail.Where(p => p.FlagType != MeasureFlagType.变价码 && p.FreeGoods == false && (p.IsPromDz == false || p.IsPromDz == null)).ToList();//次卡抵扣金额中去除了变价码
                            // The server is queried only if at least one remaining line's item
                            // code is in the member's card item list.
                            if (IsRequestUseTimesAPI(SelectedCustomer, lstDKSalesDetail))
                            {
                                // The list comes back ordered by efEndDate, so cards that expire
                                // sooner are used first. A null or empty list leaves the cart
                                // untouched.
                                List<CustItemTimesMaster> listCust = GetCustItemTimesuseQty(SelectedCustomer.id);
                                if (listCust != null && listCust.Count > 0)
                                {
                                    List<CustTimesListMaster> listTimes = new List<CustTimesListMaster>();
                                    // This is the header the server later receives from
                                    // ConsumeCustTimes. It carries the member, POS, cashier and
                                    // handover ids, and its custtimesList is filled below.
                                    CustItemTimesMaster objCustItemTimes = new CustItemTimesMaster();
                                    objCustItemTimes.custId = SelectedCustomer.id;
                                    objCustItemTimes.posId = base.POSId;
                                    objCustItemTimes.cashierId = base.StaffId;
                                    objCustItemTimes.cashierCode = base.StaffCode;
                                    objCustItemTimes.cashierName = base.StaffName;
                                    objCustItemTimes.handoverId = SysConfig.GetInstance().HandoverHId;

                                    for (int i = 0; i < lstDKSalesDetail.Count; i++)
                                    {
                                        // Lines with isCustCkDgSales "1" are uncovered remainders
                                        // that an earlier split created. Skipping them stops a
                                        // remainder from being split again.
                                        if (lstDKSalesDetail[i].isCustCkDgSales != "1")
                                        {
                                            string stritemCode = lstDKSalesDetail[i].ItemCode;
                                            decimal TTLSalesQty = lstDKSalesDetail[i].SalesQty;//此商品的总销售数量
                                            decimal dtTTLTimesDKSalesQty = 0;//次卡抵扣的总数量
                                            // IsCalcul becomes true once a card can cover only
                                            // part of the line. After that, every further matching
                                            // card goes through the partial branch, even one that
                                            // could cover all that is left.
                                            bool IsCalcul = false;
                                            decimal SalesTTLQty = TTLSalesQty;
                                            for (int j = 0; j < listCust.Count; j++)
                                            {
                                                if (listCust[j].itemCode == stritemCode)//sell2表中itemCode参与此次卡项目
                                                {
                                                    decimal dtUseQty = DataParse.GetDecimal(listCust[j].curUsableTimesQty);//剩余使用次数
                                                    // Cards with zero remaining uses are passed over.
                                                    if (dtUseQty != 0)
                                                    {
                                                        // This is the simple case: the first usable card
                                                        // covers the whole quantity. Example: card with 3
                                                        // uses, line quantity 2 at price 10. TTLCtDisAmt
                                                        // rises by 20, the card keeps 1 use, and one usage
                                                        // entry with consumeQty 2 is added.
                                                        if (dtUseQty >= SalesTTLQty && !IsCalcul)
                                                        {
                                                            TTLCtDisAmt = TTLCtDisAmt + DataParse.GetDecimal(lstDKSalesDetail[i].RetailPrice * TTLSalesQty, 2);//记录总次卡抵扣金额
                                                            dtTTLTimesDKSalesQty = TTLSalesQty;//次卡抵扣的数量
                                                            listCust[j].curUsableTimesQty = dtUseQty - TTLSalesQty;//剩余使用次数需要减去此次使用的数量
                                                            SetOldSalesPrice(lstDKSalesDetail[i]);

                                                            CustTimesListMaster times = new CustTimesListMaster();
                                                            times.custItemTimestId = listCust[j].id;
                                                            times.timesGroupId = listCust[j].custItemTimesGroupId;
                                                            times.custItemTimestName = listCust[j].itemTimesName;
                                                            times.consumeQty = DataParse.GetInt(dtTTLTimesDKSalesQty);
                                                            times.custItemTimesLedgerId = Utils.GuidToStringID();
                                                            times.remark = SelectedCustomer.custName + "消费次卡,抵扣销售金额";

                                                            listTimes.Add(times);
                                                            // The line is fully paid by this card, so no other
                                                            // card is tried for it.
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            IsCalcul = true;//主要判断次数够不够扣减，不够的话，扣减剩下的这次卡的次数，余留的赋给原有的itemMaster
                                                            //单个排次卡次数抵扣的次数
                                                            int ConsumeQty = 0;
                                                            // The card gives min(remaining uses, quantity still
                                                            // to cover). For example, 2 uses against 5 still
                                                            // needed gives 2 and empties the card. 3 uses
                                                            // against 1 needed gives 1 and leaves 2.
                                                            if (SalesTTLQty > dtUseQty)
                                                            {
                                                                dtTTLTimesDKSalesQty = dtTTLTimesDKSalesQty + dtUseQty;
                                                                listCust[j].curUsableTimesQty = dtUseQty - dtUseQty;
                                                            }
                                                            else
                                                            {
                                                                dtTTLTimesDKSalesQty = dtTTLTimesDKSalesQty + SalesTTLQty;
                                                                listCust[j].curUsableTimesQty = dtUseQty - SalesTTLQty;
                                                            }
                                                            if (SalesTTLQty > dtUseQty)
                                                            {
                                                                ConsumeQty = DataParse.GetInt(dtUseQty);
                                                            }
                                                            else
                                                            {
                                                                ConsumeQty = DataParse.GetInt(SalesTTLQty);
                                                            }

                                                            // This can go to zero or below when the card covers
                                                            // the rest. The check further down then ends the
                                                            // card loop.
                                                            SalesTTLQty = SalesTTLQty - dtUseQty;//需要次卡抵扣的商品数量往后加

                                                            CustTimesListMaster times = new CustTimesListMaster();
                                                            times.custItemTimestId = listCust[j].id;
                                                            times.timesGroupId = listCust[j].custItemTimesGroupId;
                                                            times.custItemTimestName = listCust[j].itemTimesName;
                                                            times.consumeQty = ConsumeQty;
                                                            times.custItemTimesLedgerId = Utils.GuidToStringID();
                                                            times.remark = SelectedCustomer.custName + "消费次卡,抵扣销售金额";

                                                            listTimes.Add(times);

                                                            if (SalesTTLQty <= 0)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Only the partial path reaches here. A line fully
                                            // covered by one card was already zeroed in the loop.
                                            if (IsCalcul)
                                            {
                                                #region 如果算出来次卡次数大于等于销售总数量直接跳过

                                                // Several cards together covered the whole quantity,
                                                // so the line is charged in full to cards and
                                                // zeroed, with no split.
                                                if (dtTTLTimesDKSalesQty >= TTLSalesQty)
                                                {
                                                    TTLCtDisAmt = TTLCtDisAmt + DataParse.GetDecimal(lstDKSalesDetail[i].RetailPrice * TTLSalesQty, 2);//记录总次卡抵扣金额
                                                    SetOldSalesPrice(lstDKSalesDetail[i]);
                                                }
                                                #endregion

                                                #region 需要次卡抵扣的数量小于销售总数量切割销售明细
                                                else
                                                {
                                                    // Example: quantity 5 at price 10, cards with 2 and
                                                    // 2 uses. Covered = 4, so 40 is added. The line
                                                    // keeps quantity 4 at zero price, and a new line
                                                    // with quantity 1 is created at its price.
                                                    TTLCtDisAmt = TTLCtDisAmt + DataParse.GetDecimal(dtTTLTimesDKSalesQty * lstDKSalesDetail[i].RetailPrice, 2);//记录总次卡抵扣金额
                                                    #region 切割
                                                    //首先把原有的行清空价格
                                                    lstDKSalesDetail[i].OldSalesQty = lstDKSalesDetail[i].SalesQty;
                                                    // OldSalesQty keeps the original quantity while
                                                    // SalesQty is cut down to the covered part.
                                                    lstDKSalesDetail[i].SalesQty = dtTTLTimesDKSalesQty;
                                                    SetOldSalesPrice(lstDKSalesDetail[i]);
                                                    //从行接着往下排
                                                    SalesDetailMaster newSellDetail = new SalesDetailMaster()
                                                        {
                                                            id = Utils.GuidToStringID(),     
                                                        };
                                                    //赋予默认值
                                                    newSellDetail = SetCustCkDgSales(newSellDetail, lstDKSalesDetail[i], "new");
                                                    //设定数量
                                                    newSellDetail.SalesQty = TTLSalesQty - DataParse.GetDecimal(dtTTLTimesDKSalesQty);
                                                    // The remainder's amount is recalculated from the
                                                    // SalesPrice it received from the copy of the
                                                    // original line.
                                                    newSellDetail.SalesAmt = newSellDetail.SalesQty * newSellDetail.SalesPrice;
                                                    newSellDetail.ShopSalesPrice = newSellDetail.SalesPrice;
                                                    // The line number is based on the count of the
                                                    // filtered list, not of the full cart.
                                                    newSellDetail.LineNo = lstDKSalesDetail.Count + 1;
                                                    newSellDetail.Define3 = "";
                                                    // isCustCkDgSales "1" keeps this remainder out of
                                                    // later matching. IsTimesDK "0" keeps
                                                    // GetIsCustCkDgSales from counting it as a deducted
                                                    // line.
                                                    newSellDetail.isCustCkDgSales = "1";
                                                    newSellDetail.IsTimesDK = "0";
                                                    newSellDetail.FullMarkdownAmt = 0;
                                                    newSellDetail.OldSalesQty = 0;
                                                    // The new line goes only into the sales grid of the
                                                    // current cash type. For any other cash type it is
                                                    // created but added nowhere.
                                                    if (cashType == CashType.超市)
                                                    {
                                                        frmMainData.ucSalesRowList1.AddSalesItem(newSellDetail, true);
                                                    }
                                                    if (cashType == CashType.快餐)
                                                    {
                                                        G_SalesHGrid.SalesItemList.Add(newSellDetail);
                                                    }
                                                    if (cashType == CashType.生鲜)
                                                    {
                                                        this.FrmMs.UcMsSalesRowList.AddSalesItem(newSellDetail, true);
                                                    }
                                                    if (cashType == CashType.超市盘点)
                                                    {
                                                        this.FrmFresh.UcFreshSalesRowList.AddSalesItem(newSellDetail, true);
                                                    }
                                                    #endregion
                                                }
                                                #endregion
                                            }
                                        }
                                    }
                                    // Promotions are recalculated after prices change, so
                                    // discounts and gifts reflect the zeroed lines.
                                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.会员, true);//计算会员次数抵扣的赠送之类的促销
                                    objCustItemTimes.custtimesList = listTimes;
                                    this.objCustItemTimes = objCustItemTimes;
                                    // The label shows the total number of card uses across all
                                    // usage entries, not the number of cards.
                                    TTLCtDisCount = objCustItemTimes.custtimesList.Sum(p => p.consumeQty);//计算次卡抵扣总数量
                                    this.lblCtDisAmtTitle.Text = "次卡抵扣(" + this.TTLCtDisCount + "张)";
                                }
                            }
                        }
                    }
                }
                else
                {
                    this.lblCtDisAmt.Visible = false;
                    this.lblCtDisAmtTitle.Visible = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 保存原有商品的基本信息，本地次卡抵扣不成功重置用到
        /// </summary>
        /// <param name="lstDKSalesDetail"></param>
        private void SaveShopSalesDetail(List<SalesDetailMaster> lstDKSalesDetail)
        {
            // The list is replaced on every call, so it always reflects the cart as it was at the
            // latest deduction attempt.
            oldSalesItemList = new List<SalesDetailMaster>();
            foreach (SalesDetailMaster item in lstDKSalesDetail)
            {
                SalesDetailMaster SalesItem = new SalesDetailMaster();
                SalesItem.id = item.id;
                SalesItem.SalesQty = item.SalesQty;
                // The "old" mode fills the copy from the live line, so the snapshot keeps values
                // that SetOldSalesPrice later clears on the live line.
                SalesItem = SetCustCkDgSales(SalesItem, item, "old");
                oldSalesItemList.Add(SalesItem);
            }
        }
        /// <summary>
        /// Returns true if any cart line's item code equals any code in the member's card item
        /// list. A null or empty list on either side gives false.
        /// </summary>
        private bool IsRequestUseTimesAPI(CustMaster SelectedCustomer, List<SalesDetailMaster> lstDKSalesDetail)
        {
            bool isTrue = false;
            if (SelectedCustomer != null && SelectedCustomer.stCardItemCodeList != null
                && SelectedCustomer.stCardItemCodeList.Count > 0 && lstDKSalesDetail != null && lstDKSalesDetail.Count > 0)
            {
                List<string> ItemCodeList = SelectedCustomer.stCardItemCodeList;
                for (int i = 0; i < lstDKSalesDetail.Count; i++)
                {
                    for (int j = 0; j < ItemCodeList.Count; j++)
                    {
                        if (lstDKSalesDetail[i].ItemCode == ItemCodeList[j])
                        {
                            isTrue = true;
                            // Leaves only the inner loop; the result stays true whatever the later
                            // lines hold.
                            break;
                        }
                    }
                }
            }
            return isTrue;
        }
        /// <summary>
        /// 返回给定会员档案上关联的有剩余时间的次卡信息
        /// </summary>
        private List<CustItemTimesMaster> GetCustItemTimesuseQty(string custId)
        {
            // Every failure path returns null: offline, no store system code, no result, a failed
            // call, a reply code other than "0", or an exception. Error text is logged when the
            // result has any.
            try
            {
                if (!SysConfig.IsNetworkOnline)
                {
                    Log.SaveLogByError("网络不在线，无法查询到会员次卡信息");
                    return null;
                }
                if (SysConfig.GetInstance().G_StoreInfo != null && !String.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    ResultModel<API.ResultComData> result = null;
                    result = CustomerBLL.GetInstance().GetItemtimesRemindTimes(custId, base.StoreId);
                    if (result == null)
                    {
                        return null;
                    }
                    if (!result.IsSuccess)
                    {
                        if (!String.IsNullOrEmpty(result.ErrorMessage))
                        {
                            Log.SaveLogByError(result.ErrorMessage);
                        }
                        else if (result.Data != null && !String.IsNullOrEmpty(result.Data.msg))
                        {
                            Log.SaveLogByError(result.Data.msg);
                        }
                        return null;
                    }
                    // Only reply code "0" is parsed. The records string is JSON for a list of
                    // cards, sorted by efEndDate ascending for use in SetItemCustTimes.
                    if (result.IsSuccess && result.Data != null && result.Data.code.Equals("0"))
                    {
                        string getData = result.Data.records;
                        //get json string
                        JsonFile<List<CustItemTimesMaster>> JsonFile = new JsonFile<List<CustItemTimesMaster>>();
                        // If deserialization yields null, OrderBy throws, and the catch turns that
                        // into a null return.
                        return JsonFile.GetInstanceByStr(getData).OrderBy(p => p.efEndDate).ToList();
                    }
                    if (!String.IsNullOrEmpty(result.ErrorMessage))
                    {
                        Log.SaveLogByError(result.ErrorMessage);
                    }
                    else if (result.Data != null && !String.IsNullOrEmpty(result.Data.msg))
                    {
                        Log.SaveLogByError(result.Data.msg);
                    }
                    return null;
                }
                return null;
            }
            catch
            {
            }
            return null;
        }
        /// <summary> 消费会员次卡
        /// </summary>
        private void ConsumeCustTimes()
        {
            // The local deduction record is written before the server call, whatever the server
            // later replies. On success its status is set to "1".
            try
            {
                ResultModel<CustReturnData> result = null;
                //每次消费次卡的时候，次卡抵扣的金额会SellHeader是表里记录，为了在统计的时候减去次卡抵扣金额。
                CustTimeDeductionAmtAdd();
                // "TU" is sent with the usage list built in SetItemCustTimes, so SetItemCustTimes
                // must have run and set objCustItemTimes first.
                result = CustomerBLL.GetInstance().DoCusttimesRechargeMore(objCustItemTimes, "TU");
                if (!result.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("会员次卡消费失败！", "提示");
                    return;
                }
                // If result.Data is null here, the exception is reported by the catch and the
                // form stays open.
                if (result.Data.code.Equals("0"))
                {
                    //将sellheader表对应次卡抵扣金额的消费流水状态变为1
                    CommonSales.CustTimeDeductionAmtAUpdate(CurrentSalesCommmon.objSalesH.Id, "1");
                    //获得本地的流水记录插入次卡消费流水表中
                    JsonFile<List<CustItemTimesLedger>> JsonFile = new JsonFile<List<CustItemTimesLedger>>();
                    // The reply data is JSON for the ledger entries the server created. Each gets
                    // the current handover id before it is stored locally.
                    List<CustItemTimesLedger> listTimesLedger = JsonFile.GetInstanceByStr(result.Data.data);
                    listTimesLedger.ForEach(p => p.handoverId = SysConfig.GetInstance().HandoverHId);
                    // The flag holds only the result of the last insert. An empty ledger list
                    // leaves it false, so the form is not closed.
                    bool isConsumerSucess = false;
                    foreach (CustItemTimesLedger item in listTimesLedger)
                    {
                        isConsumerSucess = CustBLL.GetInstance().AddCustItemTimesLedger(item);
                    }
                    if (isConsumerSucess)
                    {
                        // Voice and receipt printing happen only after a successful local insert,
                        // and each is switched on by its own setting.
                        if (SysConfig.GetInstance().SysINIData.CustVoiceBroadcast == "1")
                        {
                            Voice.CTSVoice();
                        }
                        if (SysConfig.GetInstance().SysINIData.IsPrintRecharge)
                        {
                            foreach (CustItemTimesLedger item in listTimesLedger)
                            {
                                item.printTickerNum = "1";
                                // One print form is built and disposed per ledger entry, with its
                                // ticket count set to "1".
                                using (FrmCommonPrint frmprint = new FrmCommonPrint(item, false, "次卡消费")) { }
                            }
                        }
                        // Setting DialogResult to OK is the only path that reports success to
                        // whoever opened this form.
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else if (result.Data.code.Equals("1"))
                {
                    // Code "1" shows the server's own message. Any other code shows the generic
                    // failure text.
                    DrasaRiaMessageBox.ShowMsg(result.Data.msg, "提示");
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("会员次卡消费失败", "提示");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
                DrasaRiaMessageBox.ShowMsg("会员次卡消费失败", "提示");
            }
            return;
        }
        //对会员次卡抵扣金额新增(本地)
        private void CustTimeDeductionAmtAdd()
        {
            // Stores the current sale's header id and number with the JSON of objCustItemTimes, so
            // the card deduction can be matched to the sale later. The id it returns is logged.
            try
            {
                string LedgerId = Utils.GuidToStringID();
                string storeId = base.StoreId;
                string posNo = base.POSId ;
                string BusinessType = "TP";//自动转入:TA,重新发送:TR,次卡消费:TU
                string SellHeaderId = CurrentSalesCommmon.objSalesH.Id;
                string SellHeaderNo = CurrentSalesCommmon.objSalesH.SalesNo;
                string custTimeMasterJson = new JsonFile<CustItemTimesMaster>().GetJsonString(this.objCustItemTimes);
                string isManualTransfer = "0";
                string manualReason = "会员次卡抵扣购物车商品金额";
                string UpdateTime = SysConfig.CurrentDateTimeString;
                // Only the date part is kept, in yyyy-MM-dd form, while UpdateTime holds the full
                // current timestamp string.
                string VerifyDate = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd");
                string VerifyName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                // Any exception here is swallowed, so ConsumeCustTimes still calls the server even
                // when this local record is not written.
                string LogID = BLog.GetInstance().SaveLogByKitDocyc(LedgerId, storeId, posNo, BusinessType, SellHeaderId, SellHeaderNo, custTimeMasterJson, isManualTransfer, manualReason, UpdateTime, VerifyDate, VerifyName);
                if (!String.IsNullOrEmpty(LogID))
                {
                    Log.SaveLogByPrintData("次卡抵扣购物车商品金额新增:" + LogID);
                }
            }
            catch 
            {
            }
        }
        /// <summary>
        /// 判断是否有次卡抵扣的销售明细
        /// </summary>
        private bool GetIsCustCkDgSales(List<SalesDetailMaster> lstDetail)
        {
            // Returns true as soon as one line has IsTimesDK "1", which SetOldSalesPrice sets. A
            // null or empty list gives false.
            bool isTrue = false;
            if (lstDetail != null && lstDetail.Count > 0)
            {
                for (int i = 0; i < lstDetail.Count; i++)
                {
                    if (lstDetail[i].IsTimesDK == "1")
                    {
                        isTrue = true;
                        break;
                    }
                }
            }
            return isTrue;
        }
        /// <summary>
        /// Zeroes every price and discount field of the line and clears the discount and promotion
        /// flags, so a deducted line adds nothing to totals or discounts. SalesQty and SalesAmt are
        /// not changed here.
        /// </summary>
        private SalesDetailMaster SetOldSalesPrice(SalesDetailMaster p)
        {
            #region 将之前的价格清空

            p.SellingPrice = 0;
            p.OrgSalesPrice = 0;
            p.ShopSalesPrice = 0;
            p.SalesPrice = 0;
            p.SellingAmt = 0;
            p.OrgSalesAmt = 0;
            p.ElecBarOrgSalesAmt = 0;
            p.FullMarkdownAmt = 0;
            p.FullOrderTTLDiscAmt = 0;
            p.SingleDiscAmt = 0;
            p.SingleDiscPrice = 0;
            p.ElecBarItem = false;
            //防止商品折让金额（单笔实收，商品折让金额 = 商品折前金额 - 商品实售(优惠)金额）被重复计算，此处重置就设置为初值
            p.IsVIPDiscount = false;
            p.VIPDiscAmt = 0;
            p.IsDiscount = false;
            p.SpecialLimit = false;
            p.DiscountByOne = 0;
            p.IsDiscountAmount = false;
            p.IsPromDz = false;
            p.IsPromGroup = false;
            p.FixedFullOrgPrice = false;
            p.Define3 = "会员次卡抵扣销售金额";
            // IsTimesDK "1" marks the line as paid by card. GetIsCustCkDgSales looks for this
            // flag.
            p.IsTimesDK = "1";
            if (p.SalesPromList != null)
            {
                // Promotions attached to the line are removed. The promotion refresh after
                // matching then sees it with no promotion.
                p.SalesPromList.Clear();
            }
            #endregion
            // The same instance is returned after being changed in place. Callers in this file
            // ignore the return value.
            return p;
        }

        #endregion
    }
}

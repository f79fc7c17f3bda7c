/*
 * For the abnormal payment order selected in lstSelect, confirms payment with the matching backend
 * and returns an order number. It also rebuilds per-line selling amounts by spreading order-level
 * discounts, and runs the order lookup, line selection and exchange actions from the grids. The
 * query methods share one pattern: log, call a BLL, test its success fields, then set
 * ThirdOrderId, or return false with an empty id on failure or a caught exception. ShareALLDisAmt
 * works on a deep clone of the selected lines. It applies full markdown, order discount, card
 * discount and tail rounding in a fixed order, and each stage reads the SellingAmt left by the one
 * before. The item search sets CommonParam's account-set choice before querying and resets it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.ReportUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay;
using DrasaRia.Device;
using DrasaRia.CustManageUI;
using DrasaRia.TControl;
using Newtonsoft.Json;
using DrasaRia.TLog;
using System.Security.Policy;
using DrasaRia.Pay.XKXFJBLL;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 聚合其他支付异常订单补单
    /// </summary>
    public partial class FrmAggregateOther : BaseForm
    {
        #region 支付补单
        /// <summary>
        /// 在线支付订单查询
        /// </summary>
        /// <param name="ThirdOrderId">查询成功返回第三方订单号</param>
        public bool OnlinePayQuery(out string ThirdOrderId)
        {
            // Builds a QueryPayMaster from the selected row and sends it through
            // commPayBLL.CommQueryPay. Both return_code and result_code must equal PaySUCCESS
            // (case-insensitive) for success. Any exception, such as an unparseable CreatedTime,
            // is caught and reported as false with an empty id.
            try
            {
                QueryPayMaster m_queryPayMaster = new QueryPayMaster();
                m_queryPayMaster.PayOrder = lstSelect.tableName;//流水单号
                // An empty Remark falls back to the WXPAY channel.
                m_queryPayMaster.PayChannel = lstSelect.Remark != "" ? lstSelect.Remark : "WXPAY";//支付渠道
                m_queryPayMaster.PayWay = lstSelect.PayCode;//支付方式
                // The query key is tableId when present, otherwise the serial number in tableName.
                m_queryPayMaster.QueryOrder = string.IsNullOrEmpty(lstSelect.tableId) ? lstSelect.tableName : lstSelect.tableId;//交易id
                // PayTime is the compact yyyyMMdd form and PayDate the dashed yyyy-MM-dd form of
                // the same day. Both use today's date when CreatedTime is empty.
                m_queryPayMaster.PayTime = lstSelect.CreatedTime != "" ? Convert.ToDateTime(lstSelect.CreatedTime).ToString("yyyyMMdd") : DateTime.Now.ToString("yyyyMMdd");
                m_queryPayMaster.PayDate = lstSelect.CreatedTime != "" ? Convert.ToDateTime(lstSelect.CreatedTime).ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd");
                m_queryPayMaster.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                m_queryPayMaster.StoreId = StoreId;
                m_queryPayMaster.DeviceNo = POSId;
                m_queryPayMaster.PayAuthNo = lstSelect.custCode;
                // For the LSY pay code, PayTime is overwritten with DocNo, so the date computed
                // above is not sent for that channel.
                if (m_queryPayMaster.PayWay == SysConfig.LSYPayCode)
                {
                    //富友扫呗的线上订单号取上送订单号
                    m_queryPayMaster.PayTime = lstSelect.DocNo;
                }
                TLog.Log.SaveLogOnlinePay(string.Format("[手动补单]在线支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}",
                     lstSelect.tableName, lstSelect.PayAmt, lstSelect.PayCode, StaffName));
                QueryReturnMaster returnMaster = commPayBLL.CommQueryPay(m_queryPayMaster);
                // Both string comparisons ignore case, so "success" and "SUCCESS" both pass.
                if (string.Compare(returnMaster.return_code, PayCode.PaySUCCESS, true) == 0 && string.Compare(returnMaster.result_code, PayCode.PaySUCCESS, true) == 0)
                {
                    //获取微信/支付宝第三方订单号
                    ThirdOrderId = returnMaster.ThreeOrderID;
                    return true;
                }
                ThirdOrderId = string.Empty;
                return false;
            }
            catch (Exception ex)
            {
                ThirdOrderId = string.Empty;
                return false;    
            }
            
        }
        /// <summary>
        /// 会员支付订单查询
        /// </summary>
        /// <param name="ThirdOrderId">查询成功返回第三方订单号</param>
        public bool CustPayQuery(out string ThirdOrderId)
        {
            // Member order query with no try/catch, so an exception from GetCustrechargeledger
            // reaches the caller. bj becomes true only when the call succeeds, the code is "0" and
            // a ledger object comes back.
            bool bj = false;
            CustRechargeLedgerMaster rechargeLedgerMaster = new CustRechargeLedgerMaster();
            //根据单据号直接去业务工厂查询

            TLog.Log.SaveLogByBusiness(string.Format("[手动补单]会员支付异常订单发起订单查询,查询订单号:{0}",
                lstSelect.tableName));
            // rechargeLedgerMaster is passed by ref, so the call fills or replaces it; that is why
            // it is null-checked below.
            ResultModel<CustReturnData> resultModel = CustomerBLL.GetInstance().GetCustrechargeledger(StoreId, lstSelect.tableName, ref rechargeLedgerMaster);
            if (resultModel.IsSuccess)
            {
                if (resultModel.Data.code.Equals("0"))
                {
                    if (rechargeLedgerMaster!=null)
                    {
                        // The ledger's rechargeNo becomes the third-party id, and the whole ledger
                        // is serialized to JSON for the log.
                        ThirdOrderId = rechargeLedgerMaster.rechargeNo;
                        string rechargeLedgerMaster2str = JsonConvert.SerializeObject(rechargeLedgerMaster);
                        TLog.Log.SaveLogByBusiness(string.Format("[手动补单]会员支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3},查询接口返回信息:{4}",
                         lstSelect.tableName, lstSelect.PayAmt, lstSelect.PayCode, StaffName, rechargeLedgerMaster2str));
                        bj = true;
                    }
                    else
                    {
                        ThirdOrderId = string.Empty;
                    }
                }
                else
                {
                    ThirdOrderId = string.Empty;
                }
            }
            else
            {
                ThirdOrderId = string.Empty;
            }
            return bj;
        }
        /// <summary>
        /// 预付卡支付订单查询
        /// </summary>
        /// <param name="ThirdOrderId">查询成功返回订单号</param>
        public bool YFKQuery(out string ThirdOrderId)
        {
            // Prepaid card query. Success needs IsSuccess, code "0" and at least one ledger row.
            // The id returned is the local tableName, not a value from the response.
            try
            {
                TLog.Log.SaveLogByBusiness(string.Format("[手动补单]预付卡支付异常订单发起订单查询,查询订单号:{0},单据金额:{1},补单人:{2}",
                lstSelect.tableName, lstSelect.PayAmt, StaffName));
                ResultModel<preCardPayMaster<posPrecardledgerList>> Datas = new ResultModel<preCardPayMaster<posPrecardledgerList>>();
                Datas = PerCardBLL.GetByTransId(StoreId,lstSelect.tableName);
                if (Datas!=null && Datas.IsSuccess && Datas.Data.code.Equals("0") && Datas.Data!=null &&Datas.Data.posPrecardledgerList!=null && Datas.Data.posPrecardledgerList.Count>0)
                {
                    TLog.Log.SaveLogByBusiness(string.Format("[手动补单]预付卡支付异常订单发起订单查询,接口返回信息:{0}",
                        JsonConvert.SerializeObject(Datas.Data.posPrecardledgerList)));
                    ThirdOrderId = lstSelect.tableName;
                    return true;
                }
                else
                {
                    ThirdOrderId = string.Empty;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ThirdOrderId = string.Empty;
                return false;
            }
            
        }
        /// <summary>
        /// 会员平台支付订单查询
        /// </summary>
        /// <param name="ThirdOrderId">查询成功返回订单号</param>
        public bool ABHYQuery(out string ThirdOrderId)
        {
            try
            {
                TLog.Log.SaveLogByBusiness(string.Format("[手动补单]星选会员支付异常订单发起订单查询,查询订单号:{0},单据金额:{1},补单人:{2}",
                lstSelect.tableName, lstSelect.PayAmt, StaffName));
                ResultModel<CustSYLANIXSelectReturnData> Datas = new ResultModel<CustSYLANIXSelectReturnData>();
                Datas = Datas = CustomerBLL.GetInstance().sylanixCustPayStatus(lstSelect.tableName);
                // Success depends on code "0" and payStatus equal to SUCCESS (case-insensitive);
                // IsSuccess is not examined. The id returned is the local tableName.
                if (Datas!=null && Datas.Data!=null && Datas.Data.code.Equals("0") && Datas.Data.data!=null && string.Compare(Datas.Data.data.payStatus,"SUCCESS",true)==0)
                {
                    TLog.Log.SaveLogByBusiness(string.Format("[手动补单]星选会员支付异常订单发起订单查询,接口返回信息:{0}",
                        JsonConvert.SerializeObject(Datas.Data.data)));
                    ThirdOrderId = lstSelect.tableName;
                    return true;
                }
                else
                {
                    ThirdOrderId = string.Empty;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ThirdOrderId = string.Empty;
                return false;
            }
            
        }

        /// <summary>
        /// Queries flow records by tableName and creation date (yyyy-MM-dd, or today when
        /// CreatedTime is empty). Success needs a state equal to XKXFJCodeOK (case-insensitive) and
        /// a non-empty data list; the local tableName is returned as the id.
        /// </summary>
        public bool XKXFJQuery(out string ThirdOrderId)
        {
            try
            {
                TLog.Log.SaveLogByBusiness(string.Format("[手动补单]鑫考消费机支付异常订单发起订单查询,查询订单号:{0},单据金额:{1},补单人:{2}",
                lstSelect.tableName, lstSelect.PayAmt, StaffName));
                string createTime = lstSelect.CreatedTime != "" ? Convert.ToDateTime(lstSelect.CreatedTime).ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd");
                XKXFJReturnQueryMaster XKXFJPayQueryReturn = XKXFJPayBLL.XKXFJGetFlowInfo(lstSelect.tableName, createTime);
                if (XKXFJPayQueryReturn != null && XKXFJPayQueryReturn.data != null && XKXFJPayQueryReturn.data.Count > 0 && string.Compare(XKXFJPayQueryReturn.state, Pay.XKXFJBLL.XKXFJCode.XKXFJCodeOK, true) == 0)
                {
                    TLog.Log.SaveLogByBusiness(string.Format("[手动补单]鑫考消费机支付异常订单发起订单查询,接口返回信息:{0}",
                        JsonConvert.SerializeObject(XKXFJPayQueryReturn)));
                    ThirdOrderId = lstSelect.tableName;
                    return true;
                }
                else
                {
                    ThirdOrderId = string.Empty;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ThirdOrderId = string.Empty;
                return false;
            }
        }
        #endregion

        #region 分摊验证
        /// <summary>
        /// 分摊原验价金额计算(SellingAmt)
        /// 计算顺序：单品整单折扣后，整单减去实付金额即是分摊的优惠金额
        /// 需求来源：【消费者需求】商户接单与确认单子后出的小票上的价格不一致
        /// </summary>
        public List<SalesDetailMaster> ShareALLDisAmt(SalesHMaster salesHMaster)
        {
            // Deep clone, so the apportioning below never changes the lines held in lstSelect.
            // When there are no lines the method returns null rather than an empty list.
            List<SalesDetailMaster> tmpLstDetail = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSelect.lstSalesDetail);
            //处理商品、单品、整单折扣
            if (tmpLstDetail == null || tmpLstDetail.Count <= 0)
            {
                return null;
            }
            //排除买赠行
            tmpLstDetail.Where(p => p.IsFree != "1").ToList().ForEach(p =>
                {
                    // Free lines (IsFree "1") are skipped. Other lines restart from ShopSalesAmt,
                    // with the unit price truncated to three decimals, e.g. 10.00 / 3 = 3.3333… →
                    // floor(3333.33) / 1000 = 3.333.
                    p.SellingAmt = p.ShopSalesAmt;
                    p.SellingPrice = Math.Floor(p.SellingAmt / p.SalesQty * 1000) / 1000;
                });

            //整单固定金额-全场满减，如果有整单固定金额只能选择一张生效
            ShareFullMarkdownAmt(tmpLstDetail);
            //整单折扣
            ShareOrderDiscountAmt(tmpLstDetail);
            //办卡折扣
            ShareTTLDiscAmt(tmpLstDetail);
            //处理保留二位小数带来的差额
            ShareRoundAmt(tmpLstDetail, salesHMaster);
            // Each Share step reduces SellingAmt in place, so later steps split their amount over
            // the already-reduced values; reordering the calls changes every line's result.
            return tmpLstDetail;
        }

        /// <summary>
        /// 整单固定金额
        /// </summary>
        private void ShareFullMarkdownAmt(List<SalesDetailMaster> lstSd)
        {
            //整单固定金额-全场满减，如果有整单固定金额只能选择一张生效
            List<SalesDetailMaster> lstFixAmt = lstSd.FindAll(p => p.FixedFullOrgPrice);
            // Only lines flagged FixedFullOrgPrice share FullMarkdownAmt; with none flagged,
            // nothing changes.
            if (lstFixAmt == null || lstFixAmt.Count <= 0)
            {
                return;
            }
            decimal sumSellingAmt = lstFixAmt.Sum(p => p.SellingAmt);//参与分摊的金额
            decimal countSharePromotion = 0;
            for (int i = 0; i < lstFixAmt.Count; i++)
            {
                decimal share = 0;
                SalesDetailMaster detail = lstFixAmt[i];
                decimal sellAmt = detail.SellingAmt;
                // The last line takes the remainder, so the shares add up exactly to
                // FullMarkdownAmt. E.g. 10 over three lines of 1.00 each gives 3.33, 3.33, then 10
                // − 6.66 = 3.34.
                if (i == lstFixAmt.Count - 1)
                {
                    share = FullMarkdownAmt - countSharePromotion;
                }
                else
                {
                    // decimal.Round to two places uses banker's rounding by default, so an exact
                    // half rounds to the even digit.
                    share = decimal.Round(FullMarkdownAmt * (sellAmt / sumSellingAmt), 2);//分摊金额
                }
                // A zero quantity or zero share leaves the prices alone, but the share is still
                // added to FullMarkdownAmt and the running total.
                if ((detail.SalesQty != 0) && (share != 0))
                {
                    // The new unit price is truncated to three decimals: (20.00 − 3.33) / 3 =
                    // 5.5566… → 5.556. SellingAmt keeps the exact difference, 16.67.
                    detail.SalesPrice = Math.Floor((detail.SellingAmt - share) / detail.SalesQty * 1000) / 1000;//实际折后单价(商品整单折扣)
                    detail.SellingPrice = detail.SalesPrice;
                    detail.SellingAmt = detail.SellingAmt - share;//买单价
                }
                detail.FullMarkdownAmt += share;//全场满减优惠金额
                countSharePromotion = countSharePromotion + share;
            }
        }
        /// <summary>
        /// Same remainder pattern, for lines with IsDiscountAmount sharing FullOrderDiscountAmt,
        /// but every share except the last is floored to one decimal instead of rounded to two.
        /// </summary>
        private void ShareOrderDiscountAmt(List<SalesDetailMaster> lstSd)
        {
            //整单折扣——开启
            List<SalesDetailMaster> lstOrderDisc = lstSd.FindAll(p => p.IsDiscountAmount);
            if (lstOrderDisc == null || lstOrderDisc.Count <= 0)
            {
                return;
            }
            decimal sumSellingAmt = lstOrderDisc.Sum(p => p.SellingAmt);//参与分摊的金额
            decimal discOrderAmt = FullOrderDiscountAmt;
            decimal countSharePromotion = 0;
            for (int i = 0; i < lstOrderDisc.Count; i++)
            {
                decimal share = 0;
                SalesDetailMaster detail = lstOrderDisc[i];
                decimal sellAmt = detail.SellingAmt;
                if (i == lstOrderDisc.Count - 1)
                {
                    share = discOrderAmt - countSharePromotion;
                }
                else
                {
                    // E.g. 10 over three lines of 1.00: 10 × (1/3) × 10 = 33.33 → 33 → 3.3, then
                    // 3.3, and the last line takes 10 − 6.6 = 3.4.
                    share = Math.Floor(discOrderAmt * (sellAmt / sumSellingAmt) * 10) / 10;//分摊金额
                }
                if ((detail.SalesQty != 0) && (share != 0))
                {
                    detail.SalesPrice = Math.Floor((detail.SellingAmt - share) / detail.SalesQty * 1000) / 1000;//实际折后单价(商品整单折扣)
                    detail.SellingPrice = detail.SalesPrice;
                    detail.SellingAmt = detail.SellingAmt - share;//买单价
                }
                // Adds to any DiscountAmount the line already carries instead of replacing it.
                detail.DiscountAmount = detail.DiscountAmount + share;//分摊金额
                countSharePromotion = countSharePromotion + share;
            }
        }
        /// <summary>
        /// Card discount over lines with IsEnjoyVIPPrice "1", sorted ascending by SellingAmt so the
        /// largest line comes last and absorbs the remainder. It does nothing when TTLDiscAmt ≤ 0
        /// or the eligible amounts do not sum above zero.
        /// </summary>
        private void ShareTTLDiscAmt(List<SalesDetailMaster> lstSd)
        {
            //办卡折扣
            List<SalesDetailMaster> lstTTLDisc = lstSd.FindAll(p => p.IsEnjoyVIPPrice.Equals("1")).OrderBy(p => p.SellingAmt).ToList();
            if (lstTTLDisc == null || lstTTLDisc.Count <= 0)
            {
                return;
            }
            if (TTLDiscAmt <= 0)
            {
                return;
            }
            decimal sumSellingAmt = lstTTLDisc.Sum(p => p.SellingAmt);//参与分摊的金额
            decimal CSMIDiscAmt = 0;
            decimal discOrderAmt = TTLDiscAmt;
            if (sumSellingAmt > 0)
            {
                for (int i = 0; i < lstTTLDisc.Count; i++)
                {
                    decimal share = 0;
                    SalesDetailMaster detail = lstTTLDisc[i];
                    decimal sellAmt = detail.SellingAmt;
                    if (i == lstTTLDisc.Count - 1)
                    {
                        share = discOrderAmt - CSMIDiscAmt;
                    }
                    else
                    {
                        share = Math.Floor(discOrderAmt * (sellAmt / sumSellingAmt) * 10) / 10;//分摊金额
                    }
                    if ((detail.SalesQty != 0) && (share != 0))
                    {
                        detail.SalesPrice = Math.Floor((detail.SellingAmt - share) / detail.SalesQty * 1000) / 1000;//实际折后单价(商品整单折扣)
                        detail.SellingPrice = detail.SalesPrice;
                        detail.SellingAmt = detail.SellingAmt - share;//买单价
                    }
                    // Assigned, not accumulated, so it replaces any TTLDiscAmt already on the
                    // line.
                    detail.TTLDiscAmt = share;
                    CSMIDiscAmt = CSMIDiscAmt + share;//办卡优惠总金额
                }
            }
        }
        /// <summary>
        /// 处理保留二位小数带来的差额
        /// </summary>
        private void ShareRoundAmt(List<SalesDetailMaster> lstDetail, SalesHMaster salesHMaster)
        {
            if (lstDetail == null)
            {
                return;
            }
            var tmpRoundAmt = salesHMaster.RoundAmt;
            salesHMaster.RoundAmt = tmpRoundAmt;
            // The header's RoundAmt is moved onto a detail line only when the rounding type is not
            // ROUND; with ROUND the lines keep their apportioned amounts.
            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.ROUND)
            {
                DivideEveryItem(lstDetail, tmpRoundAmt);
            }
        }
        /// <summary>
        /// 尾差分摊到金额最大的商品
        /// </summary>
        private void DivideEveryItem(List<SalesDetailMaster> lstDetail, decimal tmpRoundAmt)
        {
            //丢给金额最大的一个
            SalesDetailMaster detail = lstDetail.OrderByDescending(p => Math.Abs(p.SellingAmt)).FirstOrDefault();
            if (detail != null)
            {
                bool isNegativ = false;
                decimal oldSellingAmt = detail.SellingAmt;
                // Negative (return) lines are adjusted on their magnitude and then given their
                // sign back: −50.00 with RoundAmt 0.05 becomes 49.95, then −49.95.
                if (oldSellingAmt < 0)
                {
                    isNegativ = true;
                    oldSellingAmt = Math.Abs(oldSellingAmt);
                }
                decimal sellingAmt = oldSellingAmt - tmpRoundAmt;
                //处理单价
                detail.SellingPrice = Math.Floor(Math.Abs(sellingAmt / detail.SalesQty) * 1000) / 1000;
                detail.SellingAmt = isNegativ ? -sellingAmt : sellingAmt;
                // RoundAmt accumulates on the line, and TmpRoundAmt mirrors the total.
                detail.RoundAmt += tmpRoundAmt;
                //详情表累计四舍五入优惠金额
                detail.TmpRoundAmt = detail.RoundAmt;
            }
        }
        #endregion

        #region 其他
        /// <summary>
        /// Fills the summary labels: the number of detail lines (rows, not summed quantity), the
        /// SalesAmt total formatted N2, and the payment name from G_LstPayment, or the raw code
        /// when it is not found. A null or empty order leaves only the label prefixes.
        /// </summary>
        public void compute(SalesCommonMaster salesCommonMaster)
        {
            if (salesCommonMaster != null && salesCommonMaster.lstSalesDetail != null && salesCommonMaster.lstSalesDetail.Count > 0)
            {
                string count = salesCommonMaster.lstSalesDetail.Count().ToString();

                decimal amt = salesCommonMaster.lstSalesDetail.Sum(p => p.SalesAmt);

                string paycode = salesCommonMaster.PayCode;

                PaymentMaster master = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == paycode);

                lblnumber1.Text = string.Format("件数:{0}", count);
                lblCountAmt.Text = string.Format("总金额:{0}", amt.ToString("N2"));
                string shopmopuponame = master == null ? paycode : master.PayName;
                lblPayCode.Text = string.Format("支付方式:{0}", shopmopuponame);
            }
            else
            {
                lblnumber1.Text = string.Format("件数:");
                lblCountAmt.Text = string.Format("总金额:");
                lblPayCode.Text = string.Format("支付方式:");
            }
        }
        #endregion

        #region 单据查询
        private void dgvAbnormalH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row clicks (RowIndex −1) are ignored.
            if (e.RowIndex >= 0)
            {
                BindChData(e.RowIndex);
            }
        }
        /// <summary>
        /// //计算售货员反冲的奖金，只有返回的才用，部分退也要
        /// </summary>
        private decimal GetSalesManDeduct(string salesId)
        {
            // Adds up DeductAmt, parsed to three decimals, over every row of the first table
            // returned for the sale; a null result gives 0.
            decimal deductMoney = 0;
            ResultModel<DataSet> result = SalesManBonusBLL.GetInstance().GetReturnDeductResult(salesId);
            if (result != null)
            {
                DataTable dtbl = result.Data.Tables[0];//数据库里面的明细反冲
                if (dtbl != null)
                {
                    for (int i = 0; i < dtbl.Rows.Count; i++)
                    {
                        deductMoney += DrasaRia.TData.DataParse.GetDecimal(dtbl.Rows[i]["DeductAmt"], 3);
                    }
                }
            }
            return deductMoney;
        }

        /// <summary>
        /// Same sum, taken from the partial-return query for the given id.
        /// </summary>
        private decimal GetSalesManDeductPart(string strId)
        {
            decimal deductMoney = 0;
            ResultModel<DataSet> result = SalesManBonusBLL.GetInstance().GetReturnDeductResultPart(strId);
            if (result != null)
            {
                DataTable dtbl = result.Data.Tables[0];//数据库里面的明细反冲
                if (dtbl != null)
                {
                    for (int i = 0; i < dtbl.Rows.Count; i++)
                    {
                        deductMoney += TData.DataParse.GetDecimal(dtbl.Rows[i]["DeductAmt"], 3);
                    }
                }
            }
            return deductMoney;
        }

        /// <summary>
        /// Runs the same partial-return query as GetSalesManDeductPart but adds up SalesQty instead
        /// of DeductAmt.
        /// </summary>
        private decimal GetSalesQtyPart(string strId)
        {
            decimal salesQty = 0;
            ResultModel<DataSet> result = SalesManBonusBLL.GetInstance().GetReturnDeductResultPart(strId);
            if (result != null)
            {
                DataTable dtbl = result.Data.Tables[0];//数据库里面的明细反冲
                if (dtbl != null)
                {
                    for (int i = 0; i < dtbl.Rows.Count; i++)
                    {
                        salesQty += TData.DataParse.GetDecimal(dtbl.Rows[i]["SalesQty"]);
                    }
                }
            }
            return salesQty;
        }

        /// <summary>
        /// 获取金额反冲
        /// </summary>
        private SalesManBonusMaster GetSalesDeductPart(string strId)
        {
            SalesManBonusMaster master = SalesManBonusBLL.GetInstance().GetSalesDeductPart(strId).Data;
            return master;
        }

        /// <summary>
        /// Opens the precise item search within a date range and loads the sale that holds the
        /// chosen line. Any exception is caught and ignored.
        /// </summary>
        private void btnItemSelect_Click(object sender, EventArgs e)
        {
            try
            {
                //进来先重置帐套
                CommonParam.GetInstance().QueryAllOrder = true;
                // Resets to querying all account sets before the dialog opens.
                CommonParam.GetInstance().SelectDB = "";
                string title = "商品查询";
                // The range spans whole days, from 00:00:00 on the start date to 23:59:59 on the
                // end date.
                string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd");
                startTime += " 00:00:00";
                string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd");
                endTime += " 23:59:59";
                string keywore = txtKeyword.Text.Trim();

                DateTime sD = Convert.ToDateTime(startTime);
                TimeSpan ts1 = Convert.ToDateTime(endTime) - sD;
                // Math.Abs also caps a reversed range. End time 23:59:59, so start and end dates
                // 30 days apart give 30.99 days and are allowed; 31 days apart give 31.99 and are
                // rejected.
                if (Math.Abs(ts1.TotalDays) > 31)
                {
                    DrasaRiaMessageBox.ShowMsg("商品精准查询时间不能超过一个月!");
                    return;
                }
                using (FrmItemAccurateSelect fqd = new FrmItemAccurateSelect(title, startTime, endTime, keywore, billQty, strSalesNo,false))
                {
                    fqd.StartPosition = FormStartPosition.CenterScreen;
                    fqd.ShowDialog();
                    if (fqd.DialogResult == DialogResult.Yes)
                    {
                        SalesDetailMaster selectDetail = fqd.ReturnsSalesDetail;
                        if (selectDetail != null)
                        {
                            //进来先重置帐套
                            CommonParam.GetInstance().QueryAllOrder = true;
                            // Index 0 keeps every account set; any other entry limits the query to
                            // the chosen database via SelectedValue.
                            if (CbbSelectDB.SelectedIndex != 0)
                            {
                                CommonParam.GetInstance().QueryAllOrder = false;
                                CommonParam.GetInstance().SelectDB = CbbSelectDB.SelectedValue.ToString();
                            }
                            ResultModel<List<SalesHMaster>> rmHM = SalesHBLL.GetInstance().GetResultMoudle(selectDetail.SalesNo, startTime, endTime, 5000, 1, false, 0);
                            lstItemAccurateSelectSalesH = rmHM.Data;
                            // The result is narrowed to headers whose SalesNo exactly matches the
                            // chosen line.
                            lstItemAccurateSelectSalesH = lstItemAccurateSelectSalesH.Where(p => p.SalesNo == selectDetail.SalesNo).ToList();
                            dgvH.DataSource = lstItemAccurateSelectSalesH;
                            // The first match feeds the detail grid, objSalesHMaster and the
                            // header labels; with no match the panels are cleared.
                            if (lstItemAccurateSelectSalesH != null && lstItemAccurateSelectSalesH.Count > 0)
                            {
                                BindDetail(lstItemAccurateSelectSalesH[0]);
                                objSalesHMaster = lstItemAccurateSelectSalesH[0];
                                BindSalesHData(lstItemAccurateSelectSalesH[0]);
                            }
                            else
                            {
                                ClearControlValue();
                            }
                            //搜索完再重置
                            CommonParam.GetInstance().QueryAllOrder = true;
                            // Puts the account-set choice back to all after the search.
                            CommonParam.GetInstance().SelectDB = "";
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将商品明细和Salesh信息显示控置为初始化
        /// </summary>
        private void ClearControlValue()
        {
            // Besides resetting the labels, disables the return, void, reprint, invoice and
            // exchange buttons, so no action targets a cleared sale.
            dgvDetail.DataSource = null;
            lblSalesTime.Text = "时间:";
            lblCustCode.Text = "会员:";
            lblPhone.Text = "电话:";
            lblNumber.Text = "件数:";
            lblAmt.Text = "金额:";
            lblRemark.Text = "备注:";
            lblAddress.Text = "地址:";
            lblSalesmanName2.Text = "配运方式:";
            lblState.Text = "单据状态";
            LbEtStore.Visible = false;
            BtnEtStorePostSales.Visible = false;
            btnPrintInvoice.Enabled = false;
            btnChangeItem.Enabled = false;
            btnReturnAll.Enabled = false;
            btnReturn.Enabled = false;
            btnVoidSales.Enabled = false;
            btnRePrint.Enabled = false;//重打小票
        }
        private void chkChoice_CheckedChanged(object sender, EventArgs e)
        {
            // Checking ticks every row with non-negative quantity, except rows whose sale is
            // voided (cancelStatus "1") or that CheckReturnSales reports as already returned. Each
            // row costs one GetModelBySalesNo lookup.
            if (chkChoice.Checked)
            {
                for (int i = 0; i < dgvDetail.RowCount; i++)
                {
                    SalesDetailMaster sd = dgvDetail["salesQtyDataGridViewTextBoxColumn", i].OwningRow.DataBoundItem as SalesDetailMaster;
                    if (sd.SalesQty >= 0)
                    {
                        bool IsReturnAll = false;
                        SalesHMaster sm = SalesHBLL.GetInstance().GetModelBySalesNo(sd.SalesNo);
                        //重点需求：判断退货行已经生成，但是未确认退货。不能进行第二次退货。
                        IsReturnAll = CheckReturnSales(IsReturnAll, sd, sm);
                        if (!(((sm != null) && (!string.IsNullOrEmpty(sm.cancelStatus)) && (sm.cancelStatus.Equals("1"))) || (IsReturnAll))) //单据作废不给退货
                        {
                            dgvDetail.Rows[i].Cells["dgvCheckBox"].Value = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgvDetail.RowCount; i++)
                {
                    dgvDetail.Rows[i].Cells["dgvCheckBox"].Value = false;
                }
            }
            // Commits the ticked cell values to the grid so later reads see them.
            dgvDetail.EndEdit();
        }
        #endregion

        /// <summary>
        /// Turns the ticked detail rows into negative return lines and opens the exchange form for
        /// the current sale. The ticks are read from EditedFormattedValue, so a tick still being
        /// edited counts.
        /// </summary>
        private void btnChangeItem_Click(object sender, EventArgs e)
        {

            List<SalesDetailMaster> lstSalesDetail = new List<SalesDetailMaster>();
            if (dgvDetail.Rows != null && dgvDetail.Rows.Count > 0)
            {
                for (int i = 0; i < dgvDetail.RowCount; i++)
                {
                    if (ConvertData.GetBoolValue(dgvDetail.Rows[i].Cells[dgvCheckBox.Name].EditedFormattedValue.ToString()))
                    {
                        SalesDetailMaster sd = dgvDetail.Rows[i].DataBoundItem as SalesDetailMaster;
                        if (sd != null)
                        {
                            // Deep clone, so changing the return line never touches the grid's
                            // bound object.
                            SalesDetailMaster lstSalesDetailline = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(sd);//深克隆，不能直接使用dgvDetail.DataSource数据源
                            // Lines are numbered 1, 2, 3… in the order they are ticked.
                            lstSalesDetailline.LineNo = (lstSalesDetail.Count == 0) ? 1 : (lstSalesDetail.Count + 1);
                            // Orgid keeps the original line id, and the return line gets a fresh
                            // GUID id.
                            lstSalesDetailline.Orgid = lstSalesDetailline.id;
                            lstSalesDetailline.id = Utils.GuidToStringID();
                            // The remaining quantity is negated: 5 sold with 2 already returned
                            // gives −(5 − 2) = −3. A null allReturnQty counts as 0.
                            lstSalesDetailline.SalesQty = -(Math.Abs(lstSalesDetailline.SalesQty) - Math.Abs(lstSalesDetailline.allReturnQty.GetValueOrDefault()));
                            lstSalesDetailline.OriginalSetQty = lstSalesDetailline.SalesQty;
                            // The whole original SalesAmt is negated; it is not scaled to the
                            // remaining quantity.
                            lstSalesDetailline.SalesAmt = -lstSalesDetailline.SalesAmt;
                            // WholePrice1 carries SingleDiscByName parsed to two decimals, or 0
                            // when that field is empty.
                            lstSalesDetailline.WholePrice1 = (string.IsNullOrEmpty(lstSalesDetailline.SingleDiscByName) ? 0 : DrasaRia.TData.DataParse.GetDecimal(lstSalesDetailline.SingleDiscByName, 2));
                            lstSalesDetail.Add(lstSalesDetailline);
                        }
                    }
                }
            }

            List<SalesHMaster> templstSalesH = (List<SalesHMaster>)dgvH.DataSource;
            // The header comes from the grid's current row; an index past the bound list leaves
            // lstSalesH null.
            int SelectH = dgvH.CurrentRow.Index;
            SalesHMaster lstSalesH = null;
            if (templstSalesH != null)
            {
                if (SelectH <= (templstSalesH.Count - 1))
                {
                    lstSalesH = templstSalesH[SelectH];
                }
            }
            // Drops lines whose AllowReturnQty is known and not positive.
            lstSalesDetail.RemoveAll(p => p.AllowReturnQty != null && p.AllowReturnQty <= 0);
            // NormalOrder when any return line remains, otherwise ChangeOrder.
            DocType _docType = (lstSalesDetail != null && lstSalesDetail.Count > 0) ? DocType.NormalOrder : DocType.ChangeOrder;
            bool isPC = false;
            // isPC becomes true when the sale has any payment rows under the PC pay code.
            DataSet ds = SalesPayBLL.GetInstance().GetPayCodeAmt(lstSalesH.Id, "PC");
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                isPC = true;
            }
            using (FrmExchangeGoods fqd = new FrmExchangeGoods(lstSalesDetail, OnlineType.TradeOrder, _docType, lstSalesH, isPC))
            {
                fqd.ShowDialog();
                // After an OK result, the search is run again to refresh the grids.
                if (fqd.DialogResult == DialogResult.OK)
                {
                    btnSearch_Click(null, null);
                }
            }

        }
    }
}

/*
 * Stores a returned sale in the local sales tables and works out the point and salesman-bonus
 * reversals for a return. InsertSales turns the header, detail, stock, payment, point and bonus
 * records of one return into SQL commands and runs them as one transaction, then writes handover
 * detail in a second, separate transaction. GetPoint, GetDedctInfo and SetDeductShare read point
 * and bonus data from the form field lstPointBouns. They leave their results in other form fields
 * such as objPoint, pointValue, deductValue, isDeduct and salesManBonusList. SetDeductShare does
 * nothing unless isDeduct is true, and GetDedctInfo is the shown code that sets it, so it runs
 * first; SetSalesManBonusMaster supplies the bonus record for each line to both.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
using System.Windows.Forms;


namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOtherYun : BaseForm
    {
        /// <summary>
        /// 保存销售单数据
        /// </summary>
        /// <returns>true成功，false失败</returns>
        public ResultModel<string> InsertSales(YunReturnPrintMaster yunReturn, string strRemark)
        {

            // Every record is turned into a DBSQLCommand and only collected in arrSqlEx; nothing
            // touches the database until one ExecuteSqlTran call runs them all, so a failure in
            // any insert leaves none of them written.
            ResultModel<string> model = new ResultModel<string>();
            List<DBSQLCommand> arrSqlEx = new List<DBSQLCommand>();


            // The handover id starts as the one stored on the returned header, with null read as
            // an empty string.
            string handoverId = yunReturn.posSalesh.HandoverId ?? "";
            //记录日志
            if (!string.IsNullOrEmpty(handoverId))
            {
                // The original handover id is logged before it may be replaced below, so the log
                // keeps both values.
                Log.SaveLogByBusiness(strRemark + ":原交班id:" + handoverId);
            }
            //在线退货是在线的交替班Id,(已退退货的时候赋值新的交班Id),拿到在线的交班Id
            if (!string.IsNullOrEmpty(handoverId) && !string.IsNullOrEmpty(SysConfig.GetInstance().HandoverHId) && handoverId != SysConfig.GetInstance().HandoverHId)
            {
                // When the header carries a handover id and this terminal has a different current
                // one, the current one wins. Every header, detail and payment row below is stamped
                // with it. An empty id on either side keeps the header's own value.
                handoverId = SysConfig.GetInstance().HandoverHId;
                Log.SaveLogByBusiness(strRemark + ":新交班id:" + handoverId);
            }


            // Each block below runs only when that part of the return is present, so a return
            // without, for example, bonus records simply adds no commands for them.
            if (yunReturn.posSalesh != null)
            {
                SalesHReturnMaster salesh = new SalesHReturnMaster();
                salesh = yunReturn.posSalesh;

                // IsUpload is set to 1 on every record type written here so that each row is
                // flagged for upload.
                salesh.IsUpload = 1;
                salesh.HandoverId = handoverId;

                arrSqlEx.Add(SalesHBLL.GetInstance().Add(salesh));
            }
            // Detail rows reuse the handover id worked out above and read SalesType from the
            // header, so the header must be present whenever details are.
            if (yunReturn.posSalesdetail != null)
            {
                List<SalesDetailReturnMaser> salesDetailList = new List<SalesDetailReturnMaser>();
                foreach (SalesDetailReturnMaser item in yunReturn.posSalesdetail)
                {
                    item.IsUpload = 1;
                    item.HandoverId = handoverId;
                    // Discount amounts keep their sign only for SalesType "S"; for any other type
                    // they are negated. For example, a SingleTTLDiscAmt of 5 is stored as -5 on a
                    // non-"S" record.
                    item.FullOrderTTLDiscAmt = yunReturn.posSalesh.SalesType == "S" ? item.FullOrderTTLDiscAmt : -item.FullOrderTTLDiscAmt;
                    item.SingleTTLDiscAmt = yunReturn.posSalesh.SalesType == "S" ? item.SingleTTLDiscAmt : -item.SingleTTLDiscAmt;

                    arrSqlEx.Add(SalesDetailBLL.GetInstance().Add(item));
                }
            }
            // Stock ledger rows go through AddReturn with true rather than Add, and unlike the
            // other rows they get no handover id.
            if (yunReturn.posStockledger != null)
            {
                List<StockLedgerMaster> stockledgerList = new List<StockLedgerMaster>();
                foreach (StockLedgerMaster item in yunReturn.posStockledger)
                {
                    item.IsUpload = 1;//在线退货需要上传 
                    // AddReturn receives the ledger item with IsUpload already set, so the flag is
                    // part of the generated command.
                    arrSqlEx.Add(StockLedgerBLL.GetInstance().AddReturn(item, true));
                }
            }
            if (yunReturn.posSalespay != null)
            {
                List<SalesPayMaster> lstSalesPay = new List<SalesPayMaster>();
                foreach (SalesPayMaster item in yunReturn.posSalespay)
                {
                    item.IsUpload = 1;
                    item.HandoverId = handoverId;
                    arrSqlEx.Add(SalesPayBLL.GetInstance().AddReturn(item));
                }
            }
            // A return carries a single point-ledger record, not a list, so at most one point
            // command is added.
            if (yunReturn.posCustpointledger != null)
            {
                PointLedgerReturnMaster pointledger = new PointLedgerReturnMaster();
                pointledger = yunReturn.posCustpointledger;
                pointledger.isUpload = 1;
                arrSqlEx.Add(dalPointLedger.Add(pointledger));
            }
            // Bonus records are written as received; the handover id is not applied to them.
            if (yunReturn.posSalesmanBonus != null)
            {
                List<SalesManBonusReturnMaster> salesmanBonusList = new List<SalesManBonusReturnMaster>();
                foreach (SalesManBonusReturnMaster item in yunReturn.posSalesmanBonus)
                {
                    item.isUpload = 1;
                    arrSqlEx.Add(SalesManBonusBLL.GetInstance().Add(item));
                }
            }

            // YunVersionData picks which helper runs the transaction: the plain SQLHelper when
            // false, the SalesHelper when true. Both run the same command list.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                ISQLHelper sql = SQLHelper.GetInstance().GetSQLHelper();
                model.IsSuccess = sql.ExecuteSqlTran(arrSqlEx);
            }
            else
            {

                // shopConn is filled here but the SalesHelper call below does not take it.
                string shopConn; Utils.GetDefaultSalesConnect(out shopConn);
                ISQLHelper sql = SalesHelper.GetInstance().GetSQLHelper();

                model.IsSuccess = sql.ExecuteSqlTran(arrSqlEx);
            }

            #region 添加交班明细表写法
            //退货的时候 写入交班信息表
            if (model.IsSuccess && CommonParam.GetInstance().NeedHandover)
            {
                // Handover detail is built only after the main transaction has succeeded and only
                // when handover is switched on, so a failed save never produces handover rows.
                List<DBSQLCommand> lstPOSSalesDetailSql = null;

                lstPOSSalesDetailSql = new List<DBSQLCommand>();
                // SaveHandoverDetail fills the passed list with its commands; only the return and
                // the list are given, the other arguments are null or zero.
                SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, yunReturn, lstPOSSalesDetailSql, null, 0.000m);

                if (lstPOSSalesDetailSql != null && lstPOSSalesDetailSql.Count > 0)
                {
                    //执行本地SQL
                    bool sqlResultTwn = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstPOSSalesDetailSql);

                    // The handover write always goes through the local SQLHelper, and its outcome
                    // is only logged. A failure here does not change model.IsSuccess, which still
                    // reflects the main transaction.
                    Log.SaveLogByBusiness("销售在线取消单" + yunReturn.posSalesh.SalesNo + "写入交班明细" + sqlResultTwn);
                }
            }
            #endregion

            // IsSuccess is the only member of the result set in this method.
            return model;
        }

        /// <summary>
        /// Sets the point fields for a return: objPoint, pointValue, isPoint, isSalesAllNoPointPC,
        /// pointCashInAmt and isCashInSalesPoint. isPC switches on the extra handling for a sale
        /// that was paid partly with points, using the text kept in objSalesH.define2.
        /// </summary>
        private void GetPoint(SalesHMaster objReturnSalesH, sales objSalesH, List<SalesDetailMaster> lstDetail, decimal amtCost, bool isPC)
        {
            //是否为积分商品
            int metCostC7 = 0;
            // objPoint is replaced on every call, so the point record of an earlier call is never
            // reused.
            objPoint = new PointLedgerMaster();
            // The customer is looked up only once per form: a customer already held in
            // curCustMaster is kept even if CustId changes.
            if (objReturnSalesH.CustId != null && curCustMaster == null)
            {
                curCustMaster = GetCustomer(objReturnSalesH.CustId, objReturnSalesH.ReturnSalesNo);
            }

            // The sales type is read from the form field objSalesHMaster, not from the
            // objReturnSalesH parameter; only types "S" and "W" earn point reversal here.
            if (objSalesHMaster.salesType == "S" || objSalesHMaster.salesType == "W")//销售退货
            {
                // All of these must hold: a customer was found, the customer takes points, and
                // point handling is configured and switched on.
                if (curCustMaster != null && curCustMaster.isPoint == 1 && SysConfig.GetInstance().G_CustPointConfig != null && SysConfig.GetInstance().G_CustPointConfig.OpenCustPoint)
                {
                    // Wholesale sales qualify only when the point configuration allows wholesale
                    // points; normal sales always qualify.
                    if ((SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.WholesaleSales && SysConfig.GetInstance().G_CustPointConfig.bCustAllowWholesPoint) || SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.NormalSales)
                    {
                        // The point ledger list fetched for the original sale must hold at least
                        // one entry, otherwise isPoint becomes false and pointValue is left as it
                        // was.
                        if (lstPointBouns.posCustpointledgerList != null && lstPointBouns.posCustpointledgerList.Count > 0)
                        {
                            isPoint = true;
                            decimal metCostP;//小票实付金额 RetailPrice
                            metCostP = new decimal();
                            metCostP = amtCost;

                            // metCostC7 counts the local headers that already carry this return
                            // number. It is passed to GetPointLedgers and later chooses the
                            // define1 text below.
                            metCostC7 = SalesHBLL.GetInstance().GetCountSalesH(objReturnSalesH.ReturnSalesNo);

                            // GetPointLedgers may return null, and then pointValue becomes 0.
                            objPoint = GetPointLedgers(objReturnSalesH, lstDetail, metCostP, curCustMaster, metCostC7);
                            //在线退货和本地退货区分
                            if (objPoint!=null)
                            {
                                pointValue = objPoint.pointValue;
                            }
                            else
                            {
                                pointValue = 0;
                            }
                           
                        }
                        else
                        {
                            isPoint = false;
                        }
                    }
                }
            }

            #region 退货进行扣积分操作
            //退货进行扣积分操作
            if (isPC)
            {
                // When no local header with this return number was found, metCostC7 stays 0 and
                // the record is labelled as an online return.
                if (objPoint != null)
                {
                    if (metCostC7 > 0)
                    {
                        objPoint.define1 = "使用积分抵现销售,退货反扣积分-退货";
                    }
                    else
                    {
                        objPoint.define1 = "使用积分抵现销售,退货反扣积分-在线退货";
                    }
                    
                }
                // Any sale paid with points counts as a point transaction, so isPoint is forced
                // true even when the checks above set it false.
                isPoint = true;
                //由于是扣积分，则有积分交易存在
                if (pointValue == decimal.Zero)
                {
                    // Records that the point value was zero before the configuration check below
                    // can clear it.
                    isSalesAllNoPointPC = true;
                }
                // Unless the configuration lets point-paid sales earn points, the earned points
                // are ignored and only the points spent are taken into account below.
                if (!SysConfig.GetInstance().G_CustPointConfig.bCustPointPayNotPoint)
                {
                    pointValue = 0;
                }
                // define2 holds text written when the sale was made; the two blocks below read
                // numbers out of it by finding marker characters.
                string define2 = objSalesH.define2;//取出记录的信息
                if (!string.IsNullOrEmpty(define2))
                {
                    // This block reads the form "<amount>消耗<points>积分". For example, with
                    // "10消耗200积分" it takes "10" as pointCashInAmt and "200" as the points spent.
                    if (define2.Contains("消耗") && define2.Contains("积分"))
                    {
                        decimal pointCash = 0;
                        // The amount is everything before the first "消"; an empty piece leaves
                        // pointCashInAmt unchanged.
                        string p = define2.Substring(0, define2.IndexOf("消"));
                        if (!string.IsNullOrEmpty(p))
                        {
                            pointCashInAmt = DataParse.GetDecimal(p);//上次消费获得了多少积分
                        }
                        // iEnd is the distance from "耗" to "积", not an index, so Substring(iMid +
                        // 1, iEnd - 1) takes exactly the characters between them. With
                        // "10消耗200积分", iMid is 3 and iEnd is 4, giving Substring(4, 3) = "200".
                        int iMid = define2.IndexOf("耗");
                        int iEnd = define2.IndexOf("积") - iMid;

                        if (define2.Length > iEnd)
                        {
                            // J is the number of points spent; its sign is dropped by the Math.Abs
                            // below.
                            string J = define2.Substring(iMid + 1, iEnd - 1);//积分消耗了多少积分
                            if (!string.IsNullOrEmpty(J))
                            {
                                //本次退货之前消费产生的积分 和我退货减去的积分
                                pointCash = Math.Abs(DataParse.GetDecimal(J));
                                // The new pointValue nets the points spent against the points
                                // earned. With 200 spent and 50 earned, it becomes -150 and
                                // isCashInSalesPoint is set. With 200 spent and 300 earned, it
                                // becomes 100.
                                if (pointCash > Math.Abs(pointValue))
                                {
                                    isCashInSalesPoint = true;
                                    // A negative value means more points were spent than earned on
                                    // the original sale.
                                    pointValue = -(pointCash - Math.Abs(pointValue));//负数
                                }
                                else
                                {
                                    // This branch always yields a value of zero or more, because
                                    // both operands are taken as absolute values first.
                                    pointValue = Math.Abs(pointCash - Math.Abs(pointValue));
                                }
                                if (objPoint != null)
                                {
                                    objPoint.pointValue = pointValue;
                                }
                            }
                        }
                    }
                    // The second form is "<points>积分抵扣<amount>元". If define2 matches both forms,
                    // this block starts from the pointValue the first block left.
                    if (define2.Contains("积分抵扣") && define2.Contains("元"))
                    {
                        decimal pointCash = 0;
                        // As above, iEnd is the distance from "扣" to "元". For "200积分抵扣2元", iMid is
                        // 6 and iEnd is 2, so Substring(7, 1) = "2" becomes pointCashInAmt.
                        int iMid = define2.IndexOf("扣");
                        int iEnd = define2.IndexOf("元") - iMid;
                        if (define2.Length > iEnd)
                        {
                            string d = define2.Substring(iMid + 1, iEnd - 1);
                            if (!string.IsNullOrEmpty(d))
                            {
                                pointCashInAmt = DataParse.GetDecimal(d);
                            }
                        }
                        // The points spent are everything before the first "积", so "200" in the
                        // example above; the netting below is the same as in the first form.
                        string J = define2.Substring(0, define2.IndexOf("积"));
                        if (!string.IsNullOrEmpty(J))
                        {
                            pointCash = Math.Abs(DataParse.GetDecimal(J));
                            if (pointCash > Math.Abs(pointValue))
                            {
                                isCashInSalesPoint = true;
                                pointValue = -(pointCash - Math.Abs(pointValue));
                            }
                            else
                            {
                                pointValue = Math.Abs(pointCash - Math.Abs(pointValue));
                            }
                            if (objPoint != null)
                            {
                                objPoint.pointValue = pointValue;
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 读取会员信息
        /// </summary>
        /// <param name="custId">会员Id</param>
        /// <param name="salesNo">退货单号</param>
        /// <returns>会员信息</returns>
        private CustMaster GetCustomer(string custId, string salesNo)
        {
            // Returns the customer record, or null after showing a message and logging the return
            // number. The lookup source depends on login state.
            CustMaster custModel = null;
            // Without an API user id, or when the store system code is unset, only the local
            // customer table is used.
            if (string.IsNullOrEmpty(APICommonData.GetInstance().userId) || SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                custModel = CustBLL.GetInstance().GetModel(custId);
                if (custModel == null)
                {
                    DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                    Log.SaveLogByError("未查询到会员,退货单号" + salesNo);
                }
                return custModel;
            }
            else
            {
                string err = "";
                // VerifyLogin reports failure through err. A non-empty message falls back to the
                // local lookup instead of comCust.
                VerifyLogin(ref err);
                if (!string.IsNullOrEmpty(err))
                {
                    custModel = CustBLL.GetInstance().GetModel(custId);
                }
                else
                {
                    custModel =  comCust.GetLstCustById(custId);
                }
                // Both lookup paths end with the same not-found handling, so the caller only has
                // to check for null.
                if (custModel == null)
                {
                    DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                    Log.SaveLogByError("未查询到会员,退货单号" + salesNo);
                    return null;
                }
                else
                {
                    return custModel;
                }
            }
        }

        /// <summary>
        /// 取消销售验证是否有返点信息
        /// </summary>
        /// <param name="transId"></param>
        /// <returns></returns>
        private ReturnPointBounsInfo GetPointBonusList(string transId)
        {
            ResultModel<ResultComDataBinDing> resultModel = null;
            // The point and bonus data for the transaction is fetched through ItemCommealBLL;
            // resultModel is dereferenced straight away below.
            resultModel = ItemCommealBLL.GetInstance().GetPointBounsList(transId);
            // An error message takes precedence: it is shown and null is returned even if data
            // also came back.
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                DrasaRiaMessageBox.ShowMsg(resultModel.ErrorMessage);
                return null;
            }
            // Only a successful result whose code is "0" replaces pointBounsInfo with the
            // JSON-decoded data.
            if (resultModel.IsSuccess && resultModel.Data != null && resultModel.Data.code.Equals("0"))
            {
                ResultComDataBinDing result = resultModel.Data;
                var jsonHandler = new JsonFile<ReturnPointBounsInfo>();
                pointBounsInfo = jsonHandler.GetInstanceByStr(result.data);

            }
            // The form field is returned rather than a local. When the code check above fails,
            // whatever pointBounsInfo held from an earlier call comes back.
            return pointBounsInfo;
        }
        /// <summary>
        /// 获取反扣头信息
        /// </summary>
        /// <param name="isAll"></param>
        /// <param name="newReturnList"></param>
        private void GetDedctInfo(bool isAll, List<SalesDetailMaster> newReturnList)
        {
            try
            {
                // The starting value is the total deduction over every bonus record of the
                // original sale, whether or not its line is being returned.
                deductValue = lstPointBouns.posSalesmanBonusList.Sum(p => p.deductAmt);
                // A whole-order return reverses the full total; this method only ever sets
                // isDeduct to true and never clears it.
                if (isAll)
                {
                    if (deductValue > decimal.Zero)
                    {
                        isDeduct = true;
                    }
                }
                else
                {
                    // For a partial return, the total is only a gate: when it is positive it is
                    // thrown away and rebuilt from the returned lines alone.
                    if (deductValue > decimal.Zero)
                    {
                        // Rebuilding from zero means lines with no bonus record add nothing to the
                        // total.
                        deductValue = 0;
                        string transDetailId = "";
                        for (int i = 0; i < newReturnList.Count; i++)
                        {
                            SalesManBonusMaster salesManBonus = new SalesManBonusMaster();
                            transDetailId = newReturnList[i].id;
                            decimal? salesAmt = newReturnList[i].ReturnQty * newReturnList[i].SalesPrice;
                            salesAmt = DataParse.GetDecimal(salesAmt, 2);
                            // The bonus record is matched by the detail line id; a line without
                            // one gets an empty record whose zero amounts fall into the zero
                            // branch.
                            salesManBonus = SetSalesManBonusMaster(transDetailId);

                            if (salesManBonus.DeductAmt == decimal.Zero || salesManBonus.SalesQty == decimal.Zero)
                            {
                                deductValue += decimal.Zero;
                            }
                            else
                            {
                                // Each line adds its deduction per unit times the returned
                                // quantity. For example, DeductAmt 30 over SalesQty 3 with
                                // ReturnQty 1 adds 10.
                                deductValue += DataParse.GetDecimal(salesManBonus.DeductAmt / salesManBonus.SalesQty * newReturnList[i].ReturnQty);
                            }
                        }

                        // isDeduct is set only if the returned lines carry some deduction, even
                        // when the whole order did.
                        if (deductValue > decimal.Zero)
                        {
                            isDeduct = true;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 反扣计算
        /// </summary>
        /// <param name="newReturnList">新建的退货单集合</param>
        /// <param name="deductBili">反扣比例</param>
        /// <param name="deductItemValue">商品反扣金额</param>
        /// <param name="deductQty">反扣数量</param>
        /// <param name="objReturnSalesH">退货头单</param>
        /// <param name="isFenTanReturnAmt">是否在线退货</param>
        /// <param name="isAll">是否是全单退货</param>
        private void SetDeductShare(List<SalesDetailMaster> newReturnList, decimal deductBili, decimal deductItemValue, decimal deductQty,
            SalesHMaster objReturnSalesH, bool isFenTanReturnAmt, bool isAll)
        {
            try
            {
                // The list is rebuilt on every call. It ends up empty when isDeduct is false, null
                // when returnDeductValue is zero, and filled otherwise.
                salesManBonusList = new List<SalesManBonusMaster>();



                // isDeduct comes from GetDedctInfo; returnDeductValue is read from a form field
                // the method does not set.
                if (isDeduct)
                {
                    if (returnDeductValue != decimal.Zero)
                    {
                        string transDetailId = "";
                        for (int i = 0; i < newReturnList.Count; i++)
                        {
                            // Lines with DeductType "N" get no reversal record.
                            if (newReturnList[i].DeductType != "N")
                            {
                                SalesManBonusMaster salesManBonus = new SalesManBonusMaster();
                                transDetailId = newReturnList[i].id;
                                decimal? realAmt = decimal.Zero;
                                // A partial return prices the returned quantity at SalesPrice,
                                // while a whole-order return uses the line's SalesAmt as it
                                // stands.
                                if (!isAll)
                                {
                                    realAmt = newReturnList[i].ReturnQty * newReturnList[i].SalesPrice;
                                }
                                else
                                {
                                    realAmt = newReturnList[i].SalesAmt;
                                }
                                decimal salesAmt = DataParse.GetDecimal(realAmt, 2);
                                decimal costAmt = DataParse.GetDecimal(newReturnList[i].ReturnQty * newReturnList[i].CostPrice, 2);
                                // Starts from the original bonus record for this line; every
                                // amount set below is negated so the record reverses the sale.
                                salesManBonus = SetSalesManBonusMaster(transDetailId);
                                //订单折扣前金额
                                salesManBonus.RealSalesAmt = -salesAmt;
                                salesManBonus.Id = Utils.GuidToStringID();

                                if (salesManBonus.DeductAmt == decimal.Zero || salesManBonus.SalesQty == decimal.Zero)
                                {
                                    salesManBonus.DeductAmt = decimal.Zero;
                                }
                                else
                                {
                                    // The deduction is prorated by quantity and negated. For
                                    // example, 30 over 3 sold with 1 returned gives -10; a zero
                                    // amount or zero quantity stays 0.
                                    salesManBonus.DeductAmt = -DataParse.GetDecimal(salesManBonus.SalesQty == decimal.Zero ? decimal.Zero : salesManBonus.DeductAmt / salesManBonus.SalesQty * newReturnList[i].ReturnQty);
                                }

                                //TRADE3SIM线下CRM |YD按照数量反扣
                                salesManBonus.DeductFormula = salesManBonus.SalesQty != decimal.Zero ? (salesManBonus.DeductAmt / salesManBonus.SalesQty).ToString() + "×" + newReturnList[i].ReturnQty : "";

                                // For the FiveStar trade type the formula text is replaced by a
                                // ratio label followed by the per-unit value.
                                if (SysConfig.GetInstance().TradeType==Common.TradeTypeEnum.FiveStar)
                                {
                                    salesManBonus.DeductFormula = salesManBonus.SalesQty != decimal.Zero ?"销售金额 * 提成比例=" + (salesManBonus.DeductAmt / salesManBonus.SalesQty).ToString()  : "";
                                }

                                //退货反扣业绩
                                salesManBonus.performanceAmt = salesManBonus.SalesQty != decimal.Zero ? -DataParse.GetDecimal(salesManBonus.performanceAmt / salesManBonus.SalesQty) * newReturnList[i].ReturnQty.GetValueOrDefault() : -salesManBonus.performanceAmt;
                                // SalesQty is overwritten only after the formula and performance
                                // amount above, because both divide by the original sold quantity.
                                salesManBonus.SalesQty = -DataParse.GetDecimal(newReturnList[i].ReturnQty);
                                salesManBonus.CostPrice = newReturnList[i].CostPrice;
                                // GainAmt for the reversal is the negated sales amount plus the
                                // returned cost minus the negated deduction.
                                salesManBonus.GainAmt = -salesAmt + costAmt - salesManBonus.DeductAmt;

                                // Records without a store or item id are dropped.
                                if (salesManBonus.StoreId != null && salesManBonus.ItemId != null)
                                {
                                    salesManBonusList.Add(salesManBonus);
                                }
                            }
                        }

                        // Every kept record gets a fresh id, the return's sales number, type "R"
                        // and the current date, replacing the values copied from the original
                        // sale.
                        salesManBonusList.ForEach(p =>
                        {
                            p.Id = Utils.GuidToStringID();
                            p.TransCode = objReturnSalesH.SalesNo;
                            p.TransType = "R";
                            p.TransDate = Utils.CurrentDateToString;

                        });

                        // The records are rebalanced so that their deductions add up exactly to
                        // returnDeductValue, but only when that target is positive and there is
                        // something to adjust.
                        if (returnDeductValue > decimal.Zero && salesManBonusList.Count > 0)
                        {
                            // The comparison uses absolute values, because the record amounts are
                            // negative at this point while the target is positive.
                            if (returnDeductValue != salesManBonusList.Sum(p => Math.Abs(p.DeductAmt)))
                            {
                                decimal deductSumAmt = 0;
                                // Sorting by DeductAmt descending puts the smallest reversal
                                // first, since the amounts are negative. The largest one comes
                                // last and takes the rounding remainder.
                                salesManBonusList = salesManBonusList.OrderByDescending(p => p.DeductAmt).ToList();
                                // The base is the sum of the negative amounts, so each ratio below
                                // is positive and each new share comes out negative.
                                decimal deductBaseAmt = salesManBonusList.Sum(p => p.DeductAmt);
                                for (int i = 0; i < salesManBonusList.Count; i++)
                                {
                                    if (salesManBonusList[i].DeductType != "N")
                                    {
                                        if (salesManBonusList[i].DeductAmt != decimal.Zero)
                                        {
                                            // The last record gets the target minus the shares
                                            // already given. For example, with amounts -10 and -20
                                            // and a target of 45, the first becomes -15.00 and the
                                            // last -(45 + -15) = -30, a total of -45.
                                            if (i == salesManBonusList.Count - 1)
                                            {
                                                salesManBonusList[i].DeductAmt = -(returnDeductValue + deductSumAmt);
                                                salesManBonusList[i].DeductFormula = salesManBonusList[i].DeductAmt.ToString();
                                                salesManBonusList[i].GainAmt = salesManBonusList[i].RealSalesAmt - salesManBonusList[i].SalesQty * salesManBonusList[i].CostPrice - salesManBonusList[i].DeductAmt;


                                            }
                                            else
                                            {
                                                if (deductBaseAmt != decimal.Zero)
                                                {
                                                    // Each earlier line gets its share of
                                                    // returnDeductValue in proportion to its current
                                                    // DeductAmt, rounded to 2 places. The sum is
                                                    // taken once before any line is rewritten, so
                                                    // every share is taken against the same base.
                                                    salesManBonusList[i].DeductAmt = -DataParse.GetDecimal(salesManBonusList[i].DeductAmt /
                                                    deductBaseAmt * 100 * returnDeductValue / 100, 2);
                                                }
                                                else
                                                {
                                                    salesManBonusList[i].DeductAmt = decimal.Zero;
                                                }


                                                // deductSumAmt collects the negative shares given so
                                                // far for the last record's remainder.
                                                deductSumAmt = deductSumAmt + salesManBonusList[i].DeductAmt;

                                                salesManBonusList[i].DeductFormula = salesManBonusList[i].DeductAmt.ToString();
                                                salesManBonusList[i].GainAmt = salesManBonusList[i].RealSalesAmt - salesManBonusList[i].SalesQty * salesManBonusList[i].CostPrice - salesManBonusList[i].DeductAmt;
                                            }
                                        }
                                    }


                                }
                            }
                        }

                    }

                    else
                    {
                        // A zero target leaves no list at all rather than an empty one, so callers
                        // have to handle null.
                        salesManBonusList = null;
                    }

                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// set反扣对象
        /// </summary>
        /// <param name="salesId"></param>
        /// <returns></returns>
        private SalesManBonusMaster SetSalesManBonusMaster(string salesId)
        {
            // Only the first bonus record whose transDetailId equals the given detail id is used.
            List<salesmanBonus> salesmanBonus = lstPointBouns.posSalesmanBonusList.Where(p => p.transDetailId == salesId).ToList();
            SalesManBonusMaster sman = new SalesManBonusMaster();
            // Without a match the new object keeps its default values, which the callers treat as
            // a zero deduction.
            if (salesmanBonus != null && salesmanBonus.Count > 0)
            {
                sman.Id = salesmanBonus[0].id;
                sman.StoreId = salesmanBonus[0].storeId;
                sman.ItemId = salesmanBonus[0].itemId;
                sman.ItemName = salesmanBonus[0].itemName;
                sman.TransType = salesmanBonus[0].transType;
                sman.RetailAmt = salesmanBonus[0].retailAmt;
                sman.RealSalesAmt = salesmanBonus[0].realSalesAmt;
                sman.DeductAmt = salesmanBonus[0].deductAmt;
                sman.DeductType = salesmanBonus[0].deductType;
                sman.DeductValue = salesmanBonus[0].deductValue;
                sman.TransId = salesmanBonus[0].transId;
                sman.TransCode = salesmanBonus[0].transCode;
                sman.TransDate = salesmanBonus[0].transDate;
                sman.GainAmt = salesmanBonus[0].gainAmt;
                sman.SalesQty = salesmanBonus[0].salesQty;
                sman.SalesmanId = salesmanBonus[0].salesmanId;
                sman.SalesmanCode = salesmanBonus[0].salesmanCode;
                sman.SalesmanName = salesmanBonus[0].salesmanName;
                sman.IsDelete = salesmanBonus[0].isDelete;
                sman.DeductFormula = salesmanBonus[0].deductFormula;
                sman.DeductTypeName = salesmanBonus[0].deductTypeName;
                sman.TransDetailId = salesmanBonus[0].transDetailId;
                sman.Remark = salesmanBonus[0].remark;
                sman.storeSysCode = salesmanBonus[0].storeSysCode;
                // A missing performance amount is stored as 0, so later arithmetic on it never
                // sees null.
                sman.performanceAmt = salesmanBonus[0].performanceAmt ?? 0;

                sman.categoryId = salesmanBonus[0].categoryId;
                sman.categoryCode = salesmanBonus[0].categoryCode;
                sman.categoryName = salesmanBonus[0].categoryName;
                sman.brandName = salesmanBonus[0].brandName;
            }
            // Both callers receive a separate object, so changes they make do not touch the
            // records in lstPointBouns.
            return sman;
        }
    }
}

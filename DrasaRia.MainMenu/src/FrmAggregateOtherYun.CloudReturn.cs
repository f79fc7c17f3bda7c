/*
 * Carries out a return of a server-held sale from this form: it checks the chosen return lines,
 * works out the refund, asks the server to do the return, then records, prints and reverses
 * points. ReturnDataCheck validates the lines and leaves its results in shared form fields such as
 * amtCost, isAll, isYHJ and yhjPayAmt, which ReturnPayClass later copies into the refund model.
 * SetReturnSalesH builds the return header from the original sale. ReturnOfByPrimary and
 * BadReturnOfByPrimary send the same server request with different status flags; only the first
 * saves, opens the drawer and prints. Slow calls run inside a FrmWaiting dialog, and a non-empty
 * dialog Message is treated as an error before any result is read.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using static DrasaRia.SalesReturnModel;
using DrasaRia.TLog;
using DrasaRia.Device.Printer;
using DrasaRia.GoodTraffic;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOtherYun : BaseForm
    {
        /// <summary>
        /// Returns false when the waiting dialog reports a message, the call fails, or the server
        /// answers code "1"; any other code, including an unrecognised one, leaves res true. Only
        /// code "0" saves rm.listCommand locally, opens the drawer, prints and rebinds the form.
        /// </summary>
        private bool ReturnOfByPrimary(sales objSalesH, ResultModelReturn<string> rm, ReturnSaveMethodModel returnSaveMethodModel, SalesHMaster objReturnSalesH)
        {
            bool res = true;
            // t3dStatus is a form field read inside the delegate; "0" here marks the normal
            // return, while BadReturnOfByPrimary sends "1" through the same GetYunReturn call.
            t3dStatus = "0";
            ResultModel<WaimaiReturnData> rmWrite = new ResultModel<WaimaiReturnData>();
            FrmWaiting fw = new FrmWaiting(delegate(object objReturn, EventArgs args)
            {
                rmWrite = ItemBLL.getInstance().GetYunReturn(objSalesH.salesNo, t3dStatus);
            }, 60, "正在加载数据,请稍后...", false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog();
            // Msg holds any error raised while the dialog ran the delegate; it is checked after
            // cleanup so the dialog and its timers are released on every path.
            Msg = fw.Message??"";
            fw.timer1.Dispose();
            fw.timer1 = null;
            fw._Timer.Dispose();
            fw._Timer = null;
            fw.Dispose();
            fw = null;
            // Forces a collection and waits for finalizers before the result is examined.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (!string.IsNullOrEmpty(Msg))
            {
                DrasaRiaMessageBox.ShowMsg(Msg);
                return false;
            }
            if (!rmWrite.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(rmWrite.ErrorMessage, "退货");
                return false;
            }
            if (rmWrite.Data.code != null && rmWrite.Data.code.Equals("0"))
            {
                //退货成功
                //解析数据
                WaimaiReturnData isRes = rmWrite.Data;
                JsonFile<YunReturnPrintMaster> jfile = new JsonFile<YunReturnPrintMaster>();
                // The server's data string is parsed into the print model; its posSalespay list
                // feeds the handover step and its header, detail and pay lists feed the default
                // print path.
                YunReturnPrintMaster objPrint = jfile.GetInstanceByStr(isRes.data);
                //保存退货单主子表到本机

                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) != 0)
                {
                    //如果销售服务器不是本机，则使用销售库，否则使用默认库
                    if (!CommonParam.GetInstance().YunVersionData)
                    {
                        // The whole command list runs as one transaction, so rm.IsSuccess is
                        // either all written or nothing written.
                        rm.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(rm.listCommand);
                    }
                    else
                    {
                        string strParam;
                        Utils.GetDefaultSalesConnect(out strParam);
                        rm.IsSuccess = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(rm.listCommand);
                    }
                    //退单入库
                    if (rm.IsSuccess)
                    {
                        // Handover detail is written only when handover is on and the server
                        // returned at least one payment line; its commands go into paraMaster and
                        // run as a separate transaction whose result is only logged.
                        if (CommonParam.GetInstance().NeedHandover && objPrint.posSalespay != null && objPrint.posSalespay.Count > 0)
                        {
                            returnSaveMethodModel.LstSalesPay = objPrint.posSalespay;
                            List<DBSQLCommand> paraMaster = new List<DBSQLCommand>();
                            SalesCommonBLL.GetInstance().SaveHandoverDetail(null, returnSaveMethodModel, null, paraMaster, null, 0M);
                            if (paraMaster != null && paraMaster.Count > 0)
                            {
                                bool hbool = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(paraMaster);
                                DrasaRia.TLog.Log.SaveLogByBusiness("销售在线退货单" + returnSaveMethodModel.objReturnSalesH.SalesNo + "写入交班明细" + hbool + "");
                            }
                        }
                        // The day counter grows by one only after the return records were saved
                        // successfully.
                        SalesHBLL.nDayMaxNo = SalesHBLL.nDayMaxNo + 1;
                    }
                }
                // The drawer is opened whenever a cash box is linked, whether or not the local
                // save above ran or succeeded.
                if (SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                {
                    using (PrintDocument print = new PrintDocument())
                    {
                        string sPrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                        // An empty configured sale printer falls back to the system default
                        // printer name.
                        print.PrinterSettings.PrinterName = (string.IsNullOrEmpty(sPrinterName) ? print.DefaultPageSettings.PrinterSettings.PrinterName : sPrinterName);
                        if (print.PrinterSettings.IsValid)
                        {
                            // The drawer-opening command is set from configuration before it is
                            // sent, so the sent command uses the configured instruction.
                            PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                            PrinterCmd.SendCmd(print.PrinterSettings.PrinterName, CMDTYPE.OPENCASHDRAW);
                        }
                    }
                }
                TLog.Log.SaveLogByBusiness(string.Format("单号:[{0}]商品退货成功,应退金额:{1}", objSalesHMaster.salesNo, returnCost));
                DrasaRiaMessageBox.ShowMsg("退货成功,应退金额:" + returnCost);
                if (AllowPrint)
                {
                    string mulInstance = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;

                    string salesStatus = objReturnSalesH.SaleStatus;
                    // Wholesale path: the new wholesale print runs only when the INI switch is "1"
                    // and the return header's SaleStatus contains "W".
                    if (mulInstance == "1" && salesStatus.Contains("W"))
                    {
                        //批发单使用新的打印
                        CommonSales.GetInstance().PrintTicketId = objReturnSalesH.Id;
                        CommonSales.GetInstance().PrintWholeSalesTicketNew();
                        if (CommonSales.GetInstance().dt != null)
                        {
                            // The print form is created and disposed at once; no dialog is shown
                            // here, and it is skipped when no print table was produced.
                            using (new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                            {
                            }
                        }
                    }
                    else
                    {
                        // This aggregate-pay INI switch picks between the CommonSales print
                        // routines and printing straight from the server's returned data.
                        string strIszhsetting = INIFile.GetInstance().IniReadValue("POS", INIType.IsOpenAggregatePay.ToString());
                        if (strIszhsetting == "1")
                        {
                            if (mulInstance == "1")
                            {
                                //打印 走新模式
                                CommonSales.GetInstance().PrintTicketId = objReturnSalesH.Id;
                                CommonSales.GetInstance().PrintWholeSalesTicketNew();
                                if (CommonSales.GetInstance().dt != null)
                                {
                                    using (new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                                    {
                                    }
                                }
                            }
                            else
                            {
                                // strReturnSales is set to "1" only for the older print routine
                                // and is cleared again after Bind, so it stays "1" only during
                                // that print.
                                SysConfig.GetInstance().strReturnSales = "1";
                                //打印 走原模式
                                CommonSales.GetInstance().PrintTicketId = objReturnSalesH.Id;
                                CommonSales.GetInstance().PrintWholeSalesTicket();
                            }
                        }
                        else
                        {
                            // Default path prints the header, detail and payment lists exactly as
                            // the server returned them.
                            using (new FrmCommonPrint(objPrint.posSalesh, objPrint.posSalesdetail, objPrint.posSalespay))
                            {
                            }
                        }
                    }
                }

                // Bind refreshes the form only after a code "0" result, after printing.
                Bind();
                SysConfig.GetInstance().strReturnSales = "";
            }
            else if (rmWrite.Data.code != null && rmWrite.Data.code.Equals("1"))
            {
                DrasaRiaMessageBox.ShowMsg(rmWrite.Data.msg, "退货");
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Sends the return request with status "1" and only reports the outcome; nothing is saved
        /// or printed. A code "0" reply is shown as a failure message, a code "1" reply shows the
        /// server's text, and any other code returns silently.
        /// </summary>
        private void BadReturnOfByPrimary(sales objSalesH)
        {
            t3dStatus = "1";
            ResultModel<WaimaiReturnData> rmWrite = new ResultModel<WaimaiReturnData>();
            FrmWaiting fw = new FrmWaiting(delegate(object objReturn, EventArgs args)
            {
                rmWrite = ItemBLL.getInstance().GetYunReturn(objSalesH.salesNo, t3dStatus);
            }, 60, "正在处理数据,请稍后...", false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog();
            Msg = fw.Message??"";
            fw.timer1.Dispose();
            fw.timer1 = null;
            fw._Timer.Dispose();
            fw._Timer = null;
            fw.Dispose();
            fw = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (!string.IsNullOrEmpty(Msg))
            {
                DrasaRiaMessageBox.ShowMsg(Msg);
                return;
            }
            if (!rmWrite.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(rmWrite.ErrorMessage, "退货");
                return;
            }
            if (rmWrite.Data.code != null && rmWrite.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg("退货失败.", "退货");
                return;
            }
            else if (rmWrite.Data.code != null && rmWrite.Data.code.Equals("1"))
            {
                DrasaRiaMessageBox.ShowMsg(rmWrite.Data.msg, "退货");
                return;
            }
            return;
        }

        /// <summary>
        /// The three helpers below pass their arguments straight to the static methods of
        /// FrmAggregateOther and return their results unchanged, so behaviour lives there.
        /// </summary>
        private int twoPayCodeShown(List<SalesPayMaster> lstSalesPay, bool isRefundAll, out SalesPayMaster payOnline)
        {
            return FrmAggregateOther.twoPayCodeShown(lstSalesPay, isRefundAll, out payOnline);
        }

        private int multiplePayCodeShown(List<SalesPayMaster> lstSalesPay, bool isRefundAll, out SalesPayMaster payOnline)
        {
            return FrmAggregateOther.multiplePayCodeShown(lstSalesPay, isRefundAll, out payOnline);
        }

        private decimal TTLSalesAmt(decimal returnAmt)
        {
            return FrmAggregateOther.TTLSalesAmt(returnAmt);
        }

        private bool SzAndRb(List<SalesPayMaster> lstSalesPay)
        {
            bool res = false;
            // True only for exactly two payments, and only when one has code SZ and the other RB.
            if (lstSalesPay != null && lstSalesPay.Count == 2)
            {
                // Equals is case-sensitive, so only upper-case "SZ" and "RB" codes match.
                SalesPayMaster objSaleOld = lstSalesPay.Find(p => p.PayCode.Equals("SZ"));
                SalesPayMaster objSaleOld1 = lstSalesPay.Find(p => p.PayCode.Equals("RB"));
                if (objSaleOld != null && objSaleOld1 != null)
                {
                    res = true;
                }
            }
            return res;
        }

        /// <summary>
        /// Fills the refund model from form fields set earlier, notably amtCost, isYHJ, pointValue
        /// and deductValue from the checking step, so it reflects whatever those fields last held.
        /// The customer is fetched only when the return has a customer id and none is cached yet.
        /// </summary>
        private void ReturnPayClass(ReturnFormModel returnFormModel, SalesHMaster objReturnSalesH, sales objSalesH)
        {
            returnFormModel.title = "退货";
            returnFormModel.amtReturn = amtCost;
            returnFormModel.strCustId = objReturnSalesH.CustId;
            returnFormModel.objReturn = objReturnSalesH;
            returnFormModel.strSalesNo = objSalesH.salesNo;
            returnFormModel.strId = objSalesH.id;
            returnFormModel.intPayNumber = payNumber;
            returnFormModel.boolCustCharge = isCustCharge;
            returnFormModel.objOnlineSalesH = objSalesH;
            returnFormModel.pointValue = pointValue;
            returnFormModel.isReturnPoint = isPoint;
            returnFormModel.lstSalesPays = lstSalesPays;
            returnFormModel.deductValue = deductValue;
            returnFormModel.isReturnDeduct = isDeduct;
            returnFormModel.isYHHPay = isYHJ;
            // OriginalPayAmt keeps the original sale's paid amount beside the computed refund
            // amtReturn.
            returnFormModel.OriginalPayAmt = objSalesH.payAmt;
            if (!string.IsNullOrEmpty(returnFormModel.strCustId) && curCustMaster == null)
            {
                curCustMaster = GetCustomer(objReturnSalesH.CustId, objReturnSalesH.ReturnSalesNo);
            }
        }

        /// <summary>
        /// Returns true when a rule blocks the return, after showing the reason; false means the
        /// lines passed, including when newReturnList is null. Blocks in order: any shopping-card
        /// payment, a partial return of a batch sale, a partial return with a coupon payment, and a
        /// partial return with points-for-cash or a packing fee.
        /// </summary>
        private bool ReturnDataCheck(List<SalesDetailMaster> newReturnList, List<SalesDetailMaster> lstDetail, sales objSalesH)
        {
            bool result = false;
            if (newReturnList != null)
            {

                // Per-call flags and amounts are reset first; isYHJ, isPC and isBHDBAmt are only
                // ever set true here, never cleared.
                isPici = false;
                isAll = false;
                amtCost = 0;
                isPrint = false;
                yhjPayAmt = 0;
                // Every line's quantity precision is set from the base configuration before
                // quantities are summed.
                newReturnList.ForEach(p => p.QtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                decimal lstDetailQty = DataParse.GetDecimal(lstDetail.Sum(p => p.SalesQty));
                decimal returnQty = DataParse.GetDecimal(newReturnList.Sum(p => p.ReturnQty));
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.TradeMode_3)
                {
                    // Only in trade mode 3, a line with a non-empty return reason marks the sale
                    // as batch sold, which later forbids partial returns.
                    List<SalesDetailMaster> lstSaleDetail = newReturnList.Where(p => !string.IsNullOrEmpty(p.returnReason)).ToList();
                    if (lstSaleDetail != null && lstSaleDetail.Count > 0)
                    {
                        isPici = true;
                    }
                }
                decimal payValue = 0;
                if (lstPointBouns != null && lstPointBouns.posSalesPayGWKList != null && lstPointBouns.posSalesPayGWKList.Count > 0)
                {
                    payValue = lstPointBouns.posSalesPayGWKList.Sum(p => p.payAmt);
                }
                // Any positive shopping-card total blocks the return outright, whole or partial.
                if (payValue > 0)
                {
                    result = true;
                    DrasaRiaMessageBox.ShowMsg("包含购物卡支付方式的单据不允许退货!", "提示");
                    return result;
                }


                //检查销售单是否包含优惠券支付方式
                decimal payAmt = 0;
                decimal yhjReturnPayAmt = 0;
                if (lstPointBouns != null)
                {
                    if (lstPointBouns.posSalesPayYHJList!=null&&lstPointBouns.posSalesPayYHJList.Count > 0)
                    {
                        payAmt = lstPointBouns.posSalesPayYHJList.Sum(p => p.payAmt);
                        yhjReturnPayAmt = 0;
                        // A coupon list whose amounts sum to zero or less does not set isYHJ and
                        // is logged the same as no coupon record.
                        if (payAmt > 0)
                        {
                            isYHJ = true;
                        }
                        else
                        {
                            TLog.Log.SaveLogByBusiness("API未找到优惠券销售记录!");
                        }
                        
                    }
                    else
                    {
                        TLog.Log.SaveLogByBusiness("API未找到优惠券销售记录!");
                    }
                }
       
                // Whole return means the summed returned quantity equals the summed sold quantity
                // and is non-zero; e.g. sold 2 and 3, returning 2 and 3 gives 5 = 5. The refund is
                // then the full sales amount, and with coupons yhjPayAmt also records the coupon
                // total.
                if (lstDetailQty != 0 && lstDetailQty == returnQty)//整单退
                {
                    isAll = true;
                    if (isYHJ)
                    {
                        amtCost = objSalesH.salesAmt;
                        yhjPayAmt = payAmt;
                    }
                    else
                    {
                        amtCost = objSalesH.salesAmt;
                    }
                }
                else//部分退
                {
                    if (isPici)
                    {
                        result = true;
                        DrasaRiaMessageBox.ShowMsg("批次销售的单据不允许部分退货!", "提示");
                        return result;
                    }
                    if (isYHJ)
                    {

                        // With payAmt above zero a partial return is refused here; reaching the
                        // lines below with isYHJ true needs payAmt 0, which happens only when
                        // isYHJ stayed true from an earlier call.
                        if (payAmt > 0)
                        {
                            result = true;
                            DrasaRiaMessageBox.ShowMsg("包含优惠券支付方式的单据不允许部分退货!", "提示");
                            return result;
                        }
                        else
                        {
                            if (lstPointBouns != null)
                            {
                                if (lstPointBouns.returnPayAmt != null)
                                {
                                    yhjReturnPayAmt = DataParse.GetDecimal(lstPointBouns.returnPayAmt);
                                }
                            }
                        }

                        // The cap is the sale amount less coupon payment plus any returned coupon
                        // amount. E.g. sales 100, coupon 0, returned 0 gives 100; lines worth
                        // 52.69 then make amtCost 52.69, while lines worth 120 keep 100 and put 20
                        // into yhjPayAmt.
                        amtCost = objSalesH.salesAmt - payAmt + yhjReturnPayAmt;
                        decimal amt = Convert.ToDecimal(0.00);
                        foreach (SalesDetailMaster obj in newReturnList)
                        {
                            // A fully returned line refunds its recorded SalesAmt, which keeps
                            // line discounts; a partial one refunds price times quantity rounded
                            // to 2 places, e.g. 12.345 × 2 = 24.69.
                            if (obj.ReturnQty == obj.SalesQty)
                            {
                                amt += obj.SalesAmt;
                            }
                            else
                            {
                                amt += Math.Round(DataParse.GetDecimal(obj.SalesPrice * obj.ReturnQty), 2);
                            }
                        }
                        decimal diff = amt;
                        if (diff > amtCost)
                        {
                            yhjPayAmt = diff - amtCost;
                        }
                        else
                        {
                            amtCost = diff;
                        }

                    }
                    else
                    {
                        decimal amt = Convert.ToDecimal(0.00);
                        foreach (SalesDetailMaster obj in newReturnList)
                        {
                            if (obj.ReturnQty == obj.SalesQty)
                            {
                                amt += obj.SalesAmt;
                            }
                            else
                            {
                                amt += Math.Round(DataParse.GetDecimal(obj.SalesPrice * obj.ReturnQty), 2);
                            }
                        }
                        amtCost = amt;
                    }
                }

                //积分抵现
                DataSet ds = SalesPayBLL.GetInstance().GetPayCodeAmt(objSalesH.id, "PC");
                // Any row for pay code "PC" marks points-for-cash on the sale; such sales may only
                // be returned whole.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    isPC = true;
                    if (isAll == false)
                    {
                        result = true;
                        DrasaRiaMessageBox.ShowMsg("包含积分抵现支付方式的单据只支持整单退货!", "提示");
                        return result;
                    }
                }

                //校验是否含有打包金额
                if (objSalesH != null && objSalesH.items != null && objSalesH.items.Count > 0)
                {
                    bool containsFee = false;
                    foreach (salesDetail p in objSalesH.items)
                    {
                        // A line counts as a packing fee when IsFree is "2" or define3 contains
                        // the packing-amount text; the first match stops the scan and sets
                        // isBHDBAmt even for whole returns.
                        if (p.IsFree == "2" || (!string.IsNullOrEmpty(p.define3) && p.define3.Contains("打包金额")))
                        {
                            isBHDBAmt = true;
                            containsFee = true;
                            break;
                        }
                    }

                    // Refund fields computed above stay set even when this last check blocks the
                    // return.
                    if (isAll == false && containsFee)
                    {
                        result = true;
                        DrasaRiaMessageBox.ShowMsg("包含打包金额的单据只支持整单退货!", "提示");
                        return result;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the return header as a new insert of type "R", stamping this POS, store, cashier
        /// and current time, copying customer and salesman data from the original sale and linking
        /// back through ReturnSalesId and ReturnSalesNo.
        /// </summary>
        private void SetReturnSalesH(SalesHMaster objReturnSalesH, sales objSalesH, List<SalesDetailMaster> newReturnList)
        {
            objReturnSalesH.CreatedBy = StaffId;
            objReturnSalesH.CreatedTime = Utils.CurrentDateTimeToString;
            objReturnSalesH.CashierId = StaffId;
            objReturnSalesH.CashierName = StaffName;
            objReturnSalesH.CashierCode = StaffCode;
            objReturnSalesH.ChangeAmt = 0;
            objReturnSalesH.ObjectState = DataState.Insert;
            objReturnSalesH.POSId = POSId;
            objReturnSalesH.SalesDate = Utils.CurrentDateToString;
            objReturnSalesH.SalesType = "R";
            objReturnSalesH.StoreId = StoreId;
            objReturnSalesH.StoreCode = StoreCode;
            objReturnSalesH.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            objReturnSalesH.SalesTime = Utils.CurrentDateTimeToString;
            objReturnSalesH.BirthDay = objSalesH.birthDay;
            objReturnSalesH.CustCode = objSalesH.custCode;
            objReturnSalesH.CustGradeCode = objSalesH.custGradeCode;
            objReturnSalesH.CustGradeId = objSalesH.custGradeId;
            objReturnSalesH.CustGradeName = objSalesH.custGradeName;
            objReturnSalesH.CustId = objSalesH.custId;
            objReturnSalesH.CustName = objSalesH.custName;
            objReturnSalesH.CustPhone = objSalesH.custPhone;
            objReturnSalesH.ReturnSalesId = objSalesH.id;
            objReturnSalesH.ReturnSalesNo = objSalesH.salesNo;
            objReturnSalesH.RetailAmt = objSalesH.retailAmt;
            // Quantity is stored negative: the sum of returned quantities, nulls counted as 0,
            // rounded to the configured places; e.g. 1.5 and 2 with 2 places gives -3.50.
            objReturnSalesH.SalesQty = -Decimal.Round(newReturnList.Sum(p => p.ReturnQty ?? 0), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            objReturnSalesH.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            objReturnSalesH.POSType = SysConfig.POSType;
            objReturnSalesH.SalesmanCode1 = objSalesH.salesmanCode1;
            objReturnSalesH.SalesmanName1 = objSalesH.salesmanName1;
            objReturnSalesH.SaleStatus = objSalesH.saleStatus;
            objReturnSalesH.HandoverId = SysConfig.GetInstance().HandoverHId;
            // Serial is the date as yyMMdd, then the POS id, then the current minute and second;
            // e.g. POS id "P1" at 14:05:09 ends with "P10509".
            objReturnSalesH.SerialNum = DateTime.Now.ToString("yyMMdd") + objReturnSalesH.POSId + DateTime.Now.ToString("mmss");
            objReturnSalesH.IsEtStoreElecSuccess = "0";
        }

        /// <summary>
        /// 上传积分抵现支付流水
        /// </summary>
        /// <returns></returns>
        private string UploadStoreInOutCome()
        {
            string message = "";
            List<string> TableName = new List<string>();
            TableName.Add("POS_SalesPay");
            FrmWaiting fm = new FrmWaiting(delegate(object obj, EventArgs args)
            {
                // The upload result string becomes the message; the dialog's own Message, if any,
                // replaces it afterwards.
                message = DataSwap.GetInstance().BatchUploadDataByYunVer(SysConfig.GetInstance().G_StoreInfo, "POS_SalesPay");
            }, 120, "正在上传积分抵现支付流水,请稍后...", false, true);
            fm.StartPosition = FormStartPosition.CenterScreen;
            fm.TopMost = true;
            fm.ShowDialog();
            if (!string.IsNullOrEmpty(fm.Message))
            {
                message = fm.Message;
            }
            // Any result containing the success text, or an empty result, is normalised to the
            // fixed success text; anything else is returned as the error to show.
            if (message.Contains("成功") || string.IsNullOrEmpty(message))
            {
                message = "上传成功";
            }
            return message;
        }

        /// <summary>
        /// Uploads the customer point ledger table the same way as the pay-record upload above:
        /// result text in a 120 waiting dialog, the dialog message overriding it, and success or
        /// empty results normalised to the success text.
        /// </summary>
        private string UploadCustPointLedger()
        {
            string message = "";
            List<string> TableName = new List<string>();
            TableName.Add("POS_CustPointLedger");
            FrmWaiting fm = new FrmWaiting(delegate(object obj, EventArgs args)
            {
                message = DataSwap.GetInstance().BatchUploadDataByYunVer(SysConfig.GetInstance().G_StoreInfo, "POS_CustPointLedger");
            }, 120, "正在上传积分流水,请稍后...", false, true);
            fm.StartPosition = FormStartPosition.CenterScreen;
            fm.TopMost = true;
            fm.ShowDialog();
            if (!string.IsNullOrEmpty(fm.Message))
            {
                message = fm.Message;
            }
            if (message.Contains("成功") || string.IsNullOrEmpty(message))
            {
                message = "上传成功";
            }
            return message;
        }

        /// <summary>
        /// Reverses the points used for cash on the original sale by calling the customer service
        /// with operation type "R" and no new points. Returns false with a logged message on a
        /// dialog error, a failed call, or a reply code other than "0"; otherwise logs the cashier,
        /// customer, points and paid amount and returns true.
        /// </summary>
        private bool ExecuteDeductibleCash(SalesHMaster salesH,decimal pointValue)
        {
            DeductibleCashData dc = new DeductibleCashData();

            //增加积分抵扣参数
            dc.posId = POSId;
            dc.custId = salesH.CustId;
            dc.custCode = salesH.CustCode;
            dc.custName = salesH.CustName;
            dc.deductiblePoint = pointValue;
            dc.storeId = StoreId;
            dc.storeName = salesH.StoreName;
            dc.remark = "使用积分抵现销售,退货反扣积分-在线退货";
            dc.salesId = salesH.Id;
            dc.salesNo = salesH.SalesNo;
            // cashierId carries the staff code, not the staff id used elsewhere in this class.
            dc.cashierId = StaffCode;
            dc.operationType = "R";
            dc.addNewPoint = 0M;

            ResultModel<CustReturnData> rm = null;
            FrmWaiting pn = new FrmWaiting(delegate(object obj, EventArgs args)
            {

                rm = CustomerBLL.GetInstance().DeductibleCash(dc);
            }, 30, "正在飞速进行中,请稍后...", false, true);
            pn.StartPosition = FormStartPosition.CenterScreen;
            // Passing this form as owner keeps the waiting dialog tied to the return form while
            // the service call runs.
            pn.ShowDialog(this);
            if (!string.IsNullOrEmpty(pn.Message))
            {
                TLog.Log.SaveLogByBusiness("积分抵现失败-在线退货：" + pn.Message);
                DrasaRiaMessageBox.ShowMsg(pn.Message, "在线退货");
                return false;
            }
            else if (!rm.IsSuccess)
            {
                TLog.Log.SaveLogByBusiness("积分抵现失败-在线退货：" + rm.Data.msg);
                DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "在线退货");
                return false;
            }
            else if (rm.IsSuccess)
            {
                if (!rm.Data.code.Equals("0"))
                {
                    TLog.Log.SaveLogByBusiness("积分抵现失败-在线退货：" + rm.Data.msg);
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "在线退货");
                    return false;
                }
                TLog.Log.SaveLogByBusiness(string.Format("积分抵现成功-在线退货：收银员 {0} 使用积分抵现方式收取客户 {1} {2} 积分抵扣现金 {3}",
                    new object[] { StaffCode ,salesH.CustCode,pointValue,salesH.PayAmt}));
            }
            return true;
        }
    }

}

/*
 * Handles refunds and refund-related lookups for the aggregate form: it queries or issues online
 * refunds through CommPayBLL, saves a return ticket, prints it, and lists or exports sales.
 * RefundQuery and Refund each build a RefundApplyMaster from the arguments, store settings and the
 * logged-in staff, then run the payment call inside a FrmWaiting dialog. A refund counts as
 * successful only when both return_code and result_code equal "SUCCESS". A successful RefundQuery
 * sets the amtCost, returnCost and isJZ fields, and PayRefund later packs these into the
 * ReturnSaveMethodModel it saves. The other methods fill grids through paged or date-bounded
 * queries, export a grid to Excel, and reuse an earlier order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using DrasaRia.TControl;
using DrasaRia.TBLog;
using DrasaRia.API;
using Aliyun.OSS;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOther : BaseForm
    {
        #region 方法
        /// <summary>
        /// 支付退款补单查询退款信息
        /// </summary>
        /// <returns></returns>
        public bool RefundQuery(string strPayCode, string ThirdOrderID, string payChannel, string RefundOrderID, string payName, decimal refundAmt)
        {
            // Builds the query request from the refund order ID that was sent earlier.
            // RefundOrderID is copied into both RefundOrderID and Define4, and the channel goes in
            // Define2.
            RefundApplyMaster refundApplyMaster = new RefundApplyMaster();
            refundApplyMaster.PayWay = strPayCode;
            refundApplyMaster.ThirdOrderID = ThirdOrderID;
            refundApplyMaster.RefundOrderID = RefundOrderID;
            refundApplyMaster.Define2 = payChannel;
            refundApplyMaster.DeviceNo = POSId;       
            refundApplyMaster.Define4 = RefundOrderID;       
            refundApplyMaster.StoreId = StoreId;
            refundApplyMaster.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            refundApplyMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            refundApplyMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            refundApplyMaster.LogIn = SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim();
            CommPayBLL commPayBLL = new CommPayBLL();
            ReturnRefundMaster refundMaster = new ReturnRefundMaster();
            // The query runs inside the waiting dialog with the value 180 passed to FrmWaiting.
            // refundMaster is captured by the lambda, so it keeps its freshly constructed empty
            // instance if the call never assigns it.
            FrmWaiting waiting = new FrmWaiting((obj, args) =>
            {
                refundMaster = commPayBLL.CommRefundQuery(refundApplyMaster);
            }, 180, "正在查询退款信息,请稍等...");
            waiting.StartPosition = FormStartPosition.CenterScreen;
            waiting.ShowDialog(this);
            // A non-empty waiting.Message means the background call reported an error. It is shown
            // to the user and the method returns false without looking at refundMaster.
            if (!string.IsNullOrEmpty(waiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(waiting.Message);
                return false;
            }
            // Both codes are compared case-insensitively, so "success" also passes. A SUCCESS
            // return_code with any other result_code falls into the failure branch.
            if (refundMaster != null && string.Compare(refundMaster.return_code, "SUCCESS", true) == 0 && string.Compare(refundMaster.result_code, "SUCCESS", true) == 0)
            {
                // Stores the confirmed amount in the fields PayRefund passes to the save as
                // lastReturnAmt and returnAmt. Setting isJZ to false is passed on as isJiZhang.
                amtCost = returnCost = refundAmt;
                isJZ = false;
                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付退款补单查询退款订单成功,订单号:{1},退款请求订单号:{2},退款操作人:{3}", 
                    payName, ThirdOrderID, RefundOrderID, this.StaffName));
                return true;
            }
            else
            {
                // return_code and return_msg are logged only when the transport-level code itself
                // is not SUCCESS. result_code and err_code_des are logged whenever a response
                // exists. For example, return_code "SUCCESS" with result_code "FAIL" logs empty
                // strings in slots 4 and 6 and the result details in slots 5 and 7.
                string strReturnMessage = (refundMaster != null && string.Compare(refundMaster.return_code, "SUCCESS", true) != 0) ? refundMaster.return_code : string.Empty;
                string strReturnDesc = (refundMaster != null && string.Compare(refundMaster.return_code, "SUCCESS", true) != 0) ? refundMaster.return_msg : string.Empty;
                string strResultCode = refundMaster != null ? refundMaster.result_code : string.Empty;
                string strErrCodeDes = refundMaster != null ? refundMaster.err_code_des : string.Empty;
                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]支付退款补单查询退款订单失败,订单号:{1},退款订单号:{2},退款操作人:{3},错误码:[{4},{5}],错误描述;[{6},{7}]",
                    payName, ThirdOrderID, RefundOrderID, this.StaffName, strReturnMessage, strResultCode, strReturnDesc, strErrCodeDes));
                return false;
             }
        }
        /// <summary>
        /// 在线支付原路退款(退回该支付行的金额)
        /// </summary>
        public bool Refund(decimal refundAmt, string payCode, string thirdOrderID, string salesNo, string payName)
        {
            // Builds an original-route refund request. The amount is sent as a string in both
            // RefundAmt and OrderAmt.
            RefundApplyMaster refundApplyMaster = new RefundApplyMaster();
            refundApplyMaster.RefundAmt = refundAmt.ToString();
            refundApplyMaster.PayWay = payCode;
            // For the XFJ pay code, the pay way is swapped to "YGZXFJ" only when the parameter
            // master names the GZKJ-TJ-DJ8 device and its post method is "1".
            if (string.Compare(payCode, SysConfig.XFJPayCode, true) == 0 && parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1")
            {
                refundApplyMaster.PayWay = "YGZXFJ";
            }
            refundApplyMaster.ThirdOrderID = thirdOrderID;
            // The refund order ID is a 17-digit timestamp down to milliseconds. It is prefixed
            // with "R", giving 18 characters, for every pay code except the HRT code, which gets
            // the bare 17 digits.
            refundApplyMaster.RefundOrderID = string.Compare(payCode, SysConfig.HRTPayCode, true) != 0 ? "R" + DateTime.Now.ToString("yyyyMMddHHmmssfff") : DateTime.Now.ToString("yyyyMMddHHmmssfff");
            refundApplyMaster.OrderAmt = refundAmt.ToString();
            // Define1 carries the pay link URL, the store's pay service number and its token,
            // joined by commas in that order.
            refundApplyMaster.Define1 = string.Format("{0},{1},{2}", SysConfig.G_payConfig.PayLinkURL, SysConfig.GetInstance().G_StoreConfig.PayServiceNo, SysConfig.GetInstance().G_StoreConfig.PayserviceToken);
            refundApplyMaster.Define2 = strPayType;
            refundApplyMaster.Define3 = Define3;
            // Define4 uses a shorter timestamp with a two-digit year and hundredths of a second,
            // so "R" plus 14 digits gives 15 characters.
            refundApplyMaster.Define4 = "R" + DateTime.Now.ToString("yyMMddHHmmssff");
            refundApplyMaster.DeviceNo = POSId;
            refundApplyMaster.StoreId = StoreId;
            refundApplyMaster.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            refundApplyMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            refundApplyMaster.PayIP = SysConfig.GetLocalIP();
            refundApplyMaster.LogIn = SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim();
            refundApplyMaster.RefundTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            ReturnRefundMaster refundMaster = new ReturnRefundMaster();
            // Unlike RefundQuery, this uses the form's commPayBLL field and passes 280 to
            // FrmWaiting.
            FrmWaiting waiting = new FrmWaiting((obj, args) =>
            {
                refundMaster = commPayBLL.CommRefund(refundApplyMaster);
            }, 280, "正在申请退款,请稍等...");
            waiting.StartPosition = FormStartPosition.CenterScreen;
            waiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(waiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(waiting.Message);
                return false;
            }
            // Success shows the amount to the cashier and logs it. The salesNo argument fills the
            // log's refund-order-number slot.
            if (refundMaster != null && string.Compare(refundMaster.return_code, "SUCCESS", true) == 0 && string.Compare(refundMaster.result_code, "SUCCESS", true) == 0)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]申请退款成功,退款金额:[{1}]", payName, refundApplyMaster.RefundAmt));
                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]申请退款成功,退款金额:[{1}],订单号:{2},退款订单号:{3},退款操作人:{4}",
                    payName, refundApplyMaster.RefundAmt, thirdOrderID, salesNo, this.StaffName));
                return true;
            }
            // Failure details are chosen the same way as in RefundQuery: transport code and
            // message only when return_code is not SUCCESS. Both the message box and the log
            // receive them.
            string strReturnMessage = (refundMaster != null && string.Compare(refundMaster.return_code, "SUCCESS", true) != 0) ? refundMaster.return_code : string.Empty;
            string strReturnDesc = (refundMaster != null && string.Compare(refundMaster.return_code, "SUCCESS", true) != 0) ? refundMaster.return_msg : string.Empty;
            string strResultCode = refundMaster != null ? refundMaster.result_code : string.Empty;
            string strErrCodeDes = refundMaster != null ? refundMaster.err_code_des : string.Empty;
            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]申请退款失败,退款金额:[{1}],错误码:[{2},{3}],错误描述;[{4},{5}]",
                payName, refundApplyMaster.RefundAmt, strReturnMessage, strResultCode, strReturnDesc, strErrCodeDes));
            TLog.Log.SaveLogOnlinePay(string.Format("[{0}]申请退款失败,退款金额:[{1}],订单号:{2},退款订单号:{3},退款操作人:{4},错误码:[{5},{6}],错误描述;[{7},{8}]",
                payName, refundApplyMaster.RefundAmt, thirdOrderID, salesNo, this.StaffName, strReturnMessage, strResultCode, strReturnDesc, strErrCodeDes));
            return false;
        }
        /// <summary>
        /// 退款金额制
        /// </summary>
        /// <param name="lstRefundSales"></param>
        public void RefundCompute(List<SalesDetailMaster> lstRefundSales)
        {
            // Fills the summary labels for the lines being refunded. The count is the number of
            // lines, not the sum of quantities.
            if (lstRefundSales != null && lstRefundSales.Count > 0)
            {
                string qty = lstRefundSales.Count().ToString();
                // Example: lines with SalesAmt 10.00, 5.50 and 4.50 give "件数:3" and "总金额:20.00".
                // N2 always shows two decimals, with group separators under the current culture.
                decimal sumOfAmt = lstRefundSales.Sum(p => p.SalesAmt);
                string hlmpayCode = SysConfig.HLMPayCode;
                PaymentMaster hlmPayment = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == hlmpayCode);
                this.lblnumber55.Text = string.Format("件数:{0}", qty);
                this.lblCountAmt1.Text = string.Format("总金额:{0}", sumOfAmt.ToString("N2"));
                // The payment name comes from the configured payment list by the HLM pay code. If
                // no entry matches, the code itself is shown.
                string strHLMPayName = hlmPayment != null ? hlmPayment.PayName : hlmpayCode;
                this.lblPayCode1.Text = string.Format("支付方式:{0}", strHLMPayName);
            }
            else
            {
                // With a null or empty list, the labels are reset to their captions without
                // values.
                this.lblnumber1.Text = string.Format("件数:");
                this.lblCountAmt.Text = string.Format("总金额:");
                this.lblPayCode.Text = string.Format("支付方式:");
            }
        }
        /// <summary>
        ///  退款
        /// </summary>
        /// <param name="newReturnList">退货单详细</param>
        /// <param name="objReturnSalesH">退货主单</param>
        /// <param name="objSalesH">原始主单</param>
        /// <param name="strOrderFileName">订单文件名称</param>
        public void PayRefund(List<SalesDetailMaster> newReturnList, SalesHMaster objReturnSalesH, SalesHMaster objSalesH, string strOrderFileName, string strRefnudRemark)
        {
            //分提 金额-提出 等等
            SetDeductShare(newReturnList, deductBili, deductItemValue, deductQty, objReturnSalesH, isFenTanReturnAmt, isAll);
            // The DisorderSalesNo INI flag is read once here and passed to the save as
            // isDisorderSalesNo.
            bool boolDisorderSalesNo = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1";

            // In the RetailTea trade type, each returned main line ("M") is linked to its combo
            // children. These are lines in SalesDetailList marked "G" that have the same
            // parentSpuId and whose mPid equals the main line's id. Lines without matches keep
            // their existing LstComboSales.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.RetailTea
                && SalesDetailList != null
                && SalesDetailList.Count > 0)
            {
                foreach (SalesDetailMaster objDetail in newReturnList)
                {
                    //修复关联商品退货,2022-12-20--退货的时候通not found提示退货失败
                    if (!string.IsNullOrEmpty(objDetail.parentSpuId)
                        && !string.IsNullOrEmpty(objDetail.relatedType)
                        && objDetail.relatedType.Equals("M"))
                    {
                        List<SalesDetailMaster> lstCombo = SalesDetailList.FindAll(p =>
                                 !string.IsNullOrEmpty(p.relatedType)
                                 && p.relatedType.Equals("G")
                                 && p.parentSpuId.Equals(objDetail.parentSpuId)
                                 && !string.IsNullOrEmpty(p.mPid)
                                 && p.mPid.Equals(objDetail.id));
                        if (lstCombo != null && lstCombo.Count > 0)
                        {
                            objDetail.LstComboSales = lstCombo;
                        }
                    }
                }
            }

            if (newReturnList != null && newReturnList.Count > 0)
            {
                // Copies the inventory flag and source goods ID from the current item record onto
                // each return line. Lines whose item is no longer found keep their own values.
                foreach (SalesDetailMaster objDetail in newReturnList)
                {
                    ItemMaster objItem = ItemBLL.getInstance().GetItemInfo(objDetail.ItemId);
                    if (objItem != null)
                    {
                        objDetail.IsInventory = objItem.IsInventory;
                        objDetail.SourceGoodsId = objItem.SourceGoodsId;
                    }
                }
            }

            SalesHExtMaster objReturnSalesHext = null;
            // For RetailTea, a return header extension is built from the original sale's
            // extension. Tea, box and service fees are negated, while person count, table and area
            // are copied. No extension is built when the original has none, and objReturnSalesHext
            // stays null.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.RetailTea)
            {
                SalesHExtMaster objSalesHext = SalesCommonBLL.GetInstance().GetSalesHextById(objSalesH.Id);
                if (objSalesHext != null)
                {
                    objReturnSalesHext = new SalesHExtMaster()
                    {
                        id = objReturnSalesH.Id,
                        storeId = objReturnSalesH.StoreId,
                        storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
                        printNum = 1,
                        printTime = Utils.CurrentDateTimeToString,
                        selfAddrId = "",
                        ttlTeaAmt = -objSalesHext.ttlTeaAmt,
                        teaAmt = -objSalesHext.teaAmt,
                        personNum = objSalesHext.personNum,
                        tableId = objSalesHext.tableId,
                        tableCode = objSalesHext.tableCode,
                        tableName = objSalesHext.tableName,
                        areaId = objSalesHext.areaId,
                        areaCode = objSalesHext.areaCode,
                        areaName = objSalesHext.areaName,
                        boxFee = -objSalesHext.boxFee,
                        serviceFee = -objSalesHext.serviceFee
                    };
                }
            }

            /*退货 处理积分*/
            if (curCustMaster!=null ) {
                // Return points are always stored as non-positive: returnPointValue of 50 or -50
                // both give -50. The customer's total before the return is kept as BeforeTTLPoint.
                objReturnSalesH.TTLPointValue = -Math.Abs(returnPointValue);
                objReturnSalesH.BeforeTTLPoint = curCustMaster.ttlPoints;
                TLog.Log.SaveLogByBusiness("退货前总积分:"+curCustMaster.ttlPoints+",本次退货积分:"+-Math.Abs(returnPointValue));
            }
           

            // Stock changes are requested only for stores without a ParentId. A store with a
            // parent gets boolInsertStock false.
            bool isInsertStock = true;
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
            {
                isInsertStock = false;
            }
            // The return ticket's ReturnSalesId and ReturnSalesNo point to itself.
            objReturnSalesH.ReturnSalesId = objReturnSalesH.Id;
            objReturnSalesH.ReturnSalesNo = objReturnSalesH.SalesNo;
            // Collects everything the save needs into one model. returnCost and amtCost, set by
            // RefundQuery or elsewhere, become lastReturnAmt and returnAmt.
            var saveMethod = new ReturnSaveMethodModel()
            {
                objReturnSalesH = objReturnSalesH,
                ObjReturnSalesHext = objReturnSalesHext,
                lstDetail = newReturnList,//退货单详细
                strChangePayCode = this.ChangePayCode,//指定支付类型
                boolInsertStock = isInsertStock,//是否执行库存修改
                strHandoverId = SysConfig.GetInstance().HandoverHId,
                isFenTanReturnAmt = isFenTanReturnAmt,//退货分摊
                lastReturnAmt = returnCost,//退货应退金额
                returnAmt=amtCost,//实退现金
                returnPayTypeName=returnPayType,//退款方式
                curPayment = PaymentBLL.GetInstance().GetModelPayCode(SysConfig.HLMPayCode),
                boolCustCharge = isCustCharge,//是否退回会员账户
                objPoint = objPoint,//退的积分
                isReturnPoint = isPoint,//如果原售时积分为零，则退回时也不关联积分
                staffMaster = SysConfig.GetInstance().G_LoginStaff,//退货员工
                objSalesManBonus = salesManBonusList,//员工评估收银主单
                isReturnDeduct=isDeduct,//退提成
                isJiZhang=isJZ,//是否记帐
                strPayChannel = strPayType,//第三方支付退货渠道
                isReturnAll = isAll,//是否全部退
                isSalesAllNoPointPC = isSalesAllNoPointPC,//非积分入账系统销售退货
                tradeType = SysConfig.GetInstance().TradeType,//业态
                strPayTransId=this.strPayTransId,//第三方支付流水号
                isDisorderSalesNo=boolDisorderSalesNo,//是否乱序单号
                yhjPayAmt=this.yhjPayAmt,//优惠券退款金额
                isYHHPay=(this.returnPayType=="现金" && this.isYHJ) ? false:(this.isYHJ?true:false),//是否一汇惠增值现金券
                groupSalesCost = SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1",//基于批次表计算成本 0适用于批次表,1适用于销售商品批次表
                pointCashInAmt=this.pointCashInAmt,//积分入账金额
                isBHDBAmt = this.isBHDBAmt,
            };
            // When points are returned under point type 3 with a positive ConsumeAmt, profitStatus
            // is turned off for this save.
            if (objPoint != null
                && SysConfig.GetInstance().G_CustPointConfig.ByPointType == 3
                && SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0)
            {
                saveMethod.profitStatus = false;
            }
            // The whole return is written by SaveReturnByPartTicket. Every step below up to the
            // failure branch runs only if it reports success.
            ResultModel<string> result = SalesCommonBLL.GetInstance().SaveReturnByPartTicket(saveMethod, this.isRefundAll, null, strRefnudRemark,this.bRefundAll);
            if (result.IsSuccess)
            {
                // Removes the held order file for this return, then advances the static daily
                // maximum ticket number by one.
                ReplaceOrder.ReplaceDeletePutOrder(strOrderFileName);
                SalesHBLL.nDayMaxNo = SalesHBLL.nDayMaxNo + 1;
                TLog.Log.SaveLogByBusiness(string.Format("单号:[{0}]商品手动补单退货成功,应退金额:{1}", this.objSalesHMaster.SalesNo,returnCost));
                if (RequestTransId != "" && !string.IsNullOrEmpty(RequestTransId))
                {
                    TLog.Log.SaveLogOnlinePay(string.Format("单号:[{0}]商品退货成功,应退金额:{1},第三方请求退货流水号:{2},第三方支付流水号:{3}", this.objSalesHMaster.SalesNo,returnCost,RequestTransId,strPayTransId));
                }

                // Sales data is uploaded on a background thread only when the network is up, no
                // data swap is running, and the store has a system code.
                if (SysConfig.GetInstance().NetWorkState && !DataSwap.GetInstance().Isswapdata
                    && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    var execInfo = new ExecuteInfo()
                    {
                        Flag = true,
                        ExecuteTime = Utils.CDTToStringByMillisecond,
                        Remark = SysConfig.POSTypeRemark + "退货后台线程自动上传销售数据"
                    };
                    new Thread(new ParameterizedThreadStart(CommonSales.GetInstance().AutoUploadSaleData))
                    {
                        IsBackground = true
                    }.Start(execInfo);
                }
                DrasaRiaMessageBox.ShowMsg(string.Format("退货成功,应退金额:{0}",returnCost));
                // Printing branches three ways. New-style wholesale tickets (SaleStatus containing
                // "W" with the new print switch on) print by ID. Otherwise the POS WholesalePrint
                // INI value picks between new and old wholesale printing. All remaining cases use
                // the common print form.
                if (AllowPrint)
                {
                    //判断是否开启批发单配置
                    string strOpenNewWholesalePrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                    string strSaleType = objReturnSalesH.SaleStatus;
                    //新增批发单判断,当退货的订单是批发单(saleStatus包含"W",就是退的批发单)
                    if (strOpenNewWholesalePrint == "1" && strSaleType.Contains("W"))
                    {
                        if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                        {
                            CommonBasePrint.PrintSalesById(objReturnSalesH.Id, this.SalesStatus);
                        }
                        else
                        {
                            // In standalone mode this return skips the TTL sync, the reset of
                            // strReturnSales, AbnormalRefundData and the keyword focus below.
                            DrasaRiaMessageBox.ShowMsg(string.Format("单机模式不支持新版本批发单！"));
                            return;
                        }
                    }
                    else
                    {
                        if (INIFile.GetInstance().IniReadValue("POS", INIType.WholesalePrint.ToString()) == "1")
                        {
                            if (strOpenNewWholesalePrint == "1")
                            {
                                CommonSales.GetInstance().PrintTicketId = objReturnSalesH.Id;
                                CommonSales.GetInstance().PrintWholeSalesTicketNew();
                                if (CommonSales.GetInstance().dt != null)
                                {
                                    // The form is created and disposed at once, so only what its
                                    // constructor does takes effect.
                                    using (var frmCommon = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales)) { }
                                }
                            }
                            else
                            {
                                #region 打印今天新增
                                // strReturnSales is set to "1" before the old wholesale print
                                // thread starts. It is cleared again at the end of the success
                                // path.
                                SysConfig.GetInstance().strReturnSales = "1";
                                CommonSales.GetInstance().PrintTicketId = objReturnSalesH.Id;
                                new Thread(new ThreadStart(CommonSales.GetInstance().PrintWholeSalesTicket)) { IsBackground = true }.Start();
                                #endregion
                            }
                        }
                        else
                            using (new FrmCommonPrint(objReturnSalesH.Id)) { }
                    }
                }

                #region 天天乐
                // If any configured electronic-scale platform type contains "TTL", the return is
                // handed to TTLSalestransServices on a background thread. CurrSalesMaster and
                // CurrSalesDetail are set before that thread starts.
                var eletset = SysConfig.GetInstance().StoreElecset;
                bool isElScale = false;
                for (int i = 0; i < eletset.Count; i++)
                {
                    if (eletset[i].platformType.Contains("TTL"))
                    {
                        isElScale = true;
                    }
                }
                if (isElScale)
                {
                    this.CurrSalesMaster = objReturnSalesH;
                    this.CurrSalesDetail = newReturnList;
                    new Thread(new ThreadStart(TTLSalestransServices)) { IsBackground = true }.Start();
                }
                #endregion

                SysConfig.GetInstance().strReturnSales = "";
            }
            else
            {
                // A failed save only logs the error message. No message box is shown, and the form
                // is still reset below.
                TLog.Log.SaveLogByBusiness(string.Format("商品退货 单号{0}商品商品手动补单退货失败",result.ErrorMessage));
            }
            //初始化 退货单据
            AbnormalRefundData(null);

            this.txtKeyword.Focus();
            this.txtKeyword.SelectAll();
        }
        #region 退货选择的行，获取销售单数据
        /// <summary>
        /// Clicks on the header row give RowIndex -1 and are ignored. Any real row loads that row's
        /// refund data.
        /// </summary>
        private void dgvRefundH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.BindRefundData(e.RowIndex);
            }
        }
        private void dgvRefundH_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.BindRefundData(e.RowIndex);
            }
        }
        /// <summary>
        /// 判断补单日期
        /// </summary>
        /// <param name="replaceDate"></param>
        /// <returns></returns>
        public bool compareDate(string replaceDate)
        {
            // Compares only the calendar day of the given date with today's in yyyyMMdd form. If
            // parsing or formatting throws, the method returns true, so an unreadable date is
            // treated like today.
            try
            {
                string configDate = DataParse.GetDateTime(replaceDate).ToString("yyyyMMdd");
                string currentDate = DateTime.Now.ToString("yyyyMMdd");
                if (configDate.Equals(currentDate))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception) { return true; }
        }
        #endregion
        /// <summary>
        /// 复用订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReuseItem_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Requires a selected cell and a loaded sale with a sales number; otherwise the
                // click does nothing.
                if (this.dgvH.SelectedCells.Count == 0)
                {
                    return;
                }
                if (this.objSalesHMaster == null || string.IsNullOrEmpty(this.objSalesHMaster.SalesNo))
                {
                    return;
                }
                string strSaleStatus = objSalesHMaster.SalesType;
                string strSalesId = objSalesHMaster.Id;
                string strSalesNo = objSalesHMaster.SalesNo;
                if (!string.IsNullOrEmpty(strSalesId))
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("是否确认复用订单:[{0}]", strSalesNo)) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The sale's customer is loaded before the order is reused. The local
                        // database is used when there is no API user ID, the store is standalone,
                        // or VerifyLogin fails; otherwise the online lookup is used.
                        if (!string.IsNullOrEmpty(objSalesHMaster.CustId))
                        {
                            //如果没登录，把离线会员信息查询出来
                            if (string.IsNullOrEmpty(APICommonData.GetInstance().userId)
                                || SysConfig.GetInstance().StoreSysCodeIsNull)
                            { 
                                this.curCustMaster = CustBLL.GetInstance().GetModel(objSalesHMaster.CustId);
                                if (this.curCustMaster == null)
                                {
                                    DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                                    TLog.Log.SaveLogByError("未查询到会员,取消单据单号" + strSalesNo);
                                }
                            }
                            //查询线上的会员信息
                            else
                            {
                                string strMsg = "";
                                if (!VerifyLogin(ref strMsg))
                                {
                                    this.curCustMaster = CustBLL.GetInstance().GetModel(objSalesHMaster.CustId);
                                }
                                else
                                {

                                    this.curCustMaster = comCust.GetLstCustById(objSalesHMaster.CustId);
                                }
                                if (this.curCustMaster == null)
                                {
                                    DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                                    TLog.Log.SaveLogByError("未查询到会员,取消单据单号" + strSalesNo);
                                }
                            }
                        }
                        // Runs even if the customer was not found; that case only shows a message
                        // and writes to the log. Any exception in the handler shows a generic
                        // "reuse failed" message.
                        VoidSalesMultiplexing(strSalesNo, strSalesId);
                    }
                }
            }
            catch
            {
                DrasaRiaMessageBox.ShowMsg("复用订单失败!");
            }
        }

        /// <summary>
        /// Loads one page of item sales for the keyword, date range and chosen database.
        /// </summary>
        public void LoadSaleItemData()
        {
            string txtNameOrCode = this.txtKeyword.Text;
            string startTime = dtpStartTime.Value.ToString("yyyy-MM-dd");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd");
            int pageSize = this.pagerControl7.PageSize;
            int index = pagerControl7.PageIndex;
            string dbStr = CbbSelectDB.SelectedValue.ToString();
            ResultModel<DataSet> result = new ResultModel<DataSet>();
            List<SalesHInfoMaster> lstInfo = new List<SalesHInfoMaster>();
            FrmWaiting waiting = new FrmWaiting((objYun, args) =>
            {
                result = SalesDetailBLL.GetInstance().GetItemOrderSalesListExtend(null, txtNameOrCode, startTime, endTime, pageSize, index, dbStr);

            }, 30,"正在查询，请稍后...");
            waiting.StartPosition = FormStartPosition.CenterScreen;
            waiting.ShowDialog(this);
            // An error message is shown, but the method goes on and still binds whatever result
            // holds.
            if (!string.IsNullOrEmpty(waiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(waiting.Message);
            }
           
            if (result != null && result.Data != null)
            {
                // salesinfoPrint is rebuilt on each successful load so printing uses the current
                // range, POS and staff.
                salesinfoPrint = new SalesInfoPrint();
                salesinfoPrint.startTime = startTime;
                salesinfoPrint.endTime = endTime;
                salesinfoPrint.PosID = POSId;
                salesinfoPrint.printName = StaffName;
                salesinfoPrint.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                DataTable dtblResult = result.Data.Tables[0];
                //给DataTable的每一行加行号
                int lineStep = 1;
                // Line numbers continue across pages: page 3 with page size 20 starts at 41.
                int lineBeginNo = (pagerControl7.PageIndex - 1) * pagerControl7.PageSize + 1;
                Utils.CountTableAddLineNo(dtblResult, "LineNo", lineBeginNo, lineStep);
                this.dtgSalesItem.DataSource = dtblResult;
                salesinfoPrint.lstSalesInfo = SalesDetailBLL.GetInstance().getItemSalesListExtend(dtblResult);
                // The pager is redrawn with the total row count from the result, not the number of
                // rows on this page.
                this.pagerControl7.DrawControl(result.TTLCount);
            }
           
        }
        /// <summary>
        /// Each page change reloads from the database with the new page index.
        /// </summary>
        private void pagerControl7_changePage(object sender, EventArgs e)
        {
            this.LoadSaleItemData();

        }

        /// <summary>
        /// Copies a grid into a table with one string column per grid column, named by its
        /// DataPropertyName. Cell values go through Convert.ToString, so null becomes an empty
        /// string. Two grid columns with the same DataPropertyName make Columns.Add throw.
        /// </summary>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable table = new DataTable();
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn column = new DataColumn(dgv.Columns[count].DataPropertyName.ToString());
                table.Columns.Add(column);
            }
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow row = table.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    row[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Exports the item sales grid as shown. The table is merged into a fresh DataTable, passed
        /// through SetCountRow, and the remark23 column is hidden in the Excel file.
        /// </summary>
        private void btnExcel_BtnClick(object sender, EventArgs e)
        {
            DataTable dtOne = new DataTable();
            DataTable rows = new DataTable();
            rows = GetDgvToTable(dtgSalesItem);
            dtOne.Merge(rows);
            Utils.SetCountRow(1, 1, dtOne.Rows.Count, dtOne, null, "ItemCode", new string[] { "" });
            ArrayList hideColumnArray = new ArrayList();
            hideColumnArray.Add("remark23");
            var hideColumnArrys = (string[])hideColumnArray.ToArray(typeof(string));
            ExcelRenderXLSX.ExportExcel(dtOne, dtgSalesItem, hideColumnArrys, "销售商品报表");
        }

        #region  销售订单扩展商品

        /// <summary>
        /// Queries extended customer item details for the store, using the keyword text as all
        /// three search values. The grid is cleared first, so a failed or empty query leaves it
        /// blank.
        /// </summary>
        private void QueryExtItem()
        {
            dgvExtItem.DataSource = null;
            dgvExtItem.Refresh();
            string backMessage = "";
            string strSalesNo = this.txtKeyword.Text.Trim();
            string startTimeStr = dtpStartTime.Value.ToString("yyyy-MM-dd");
            DateTime startTime = DataParse.GetDateTime(startTimeStr);
            Utils.ConvertDataTimeToLong(startTime);
            string endTimeStr = dtpEndTime.Value.ToString("yyyy-MM-dd");
            DateTime endTime = DataParse.GetDateTime(endTimeStr);
            Utils.ConvertDataTimeToLong(endTime);
            // The BillDay limit applies only when it is set and not "0", and never to staff code
            // 1001. Example: BillDay 7 with a range from the 1st to the 8th is 7 days and is
            // rejected.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BillDay)
                        && SysConfig.GetInstance().SysINIData.BillDay != "0"
                        && SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001")
            {
                int onLineBillDay = DataParse.GetInt(SysConfig.GetInstance().SysINIData.BillDay);
                if (Math.Abs((startTime - endTime).Days) >= onLineBillDay)
                {
                    DrasaRiaMessageBox.ShowMsg("查询天数不能超过" + onLineBillDay + "天", "提示");
                    return;
                }
                else
                {
                    // The start must also be no earlier than BillDay days before the current
                    // moment. The full DateTimePicker value, including its time, is compared.
                    var dateNow = System.DateTime.Now.AddDays(-onLineBillDay);
                    if (this.dtpStartTime.Value < dateNow)
                    {
                        DrasaRiaMessageBox.ShowMsg("查询天数不能超过" + onLineBillDay + "天(以当前时间往前推)", "提示");
                        return;
                    }
                }
            }
            List<CustExItemDetailMaster> lstAlls = null;
            FrmWaiting waiting = new FrmWaiting((obj, args) =>
            {
                lstAlls = CustomerBLL.GetInstance().PosCustexitemdetail(StoreId,strSalesNo,strSalesNo, strSalesNo, startTimeStr, endTimeStr);
            }, 60, "正在加载数据,请稍后...");
            waiting.StartPosition = FormStartPosition.CenterScreen;
            waiting.ShowDialog();
            // The message is read before the waiting form and its two timers are disposed. The
            // timer fields are set to null before the form itself is disposed.
            backMessage = waiting.Message;
            waiting.timer1.Dispose();
            waiting.timer1 = null;
            waiting._Timer.Dispose();
            waiting._Timer = null;
            waiting.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (!string.IsNullOrEmpty(backMessage))
            {
                DrasaRiaMessageBox.ShowMsg(backMessage);
                return;
            }
            if (lstAlls != null && lstAlls.Count > 0)
            {
                dgvExtItem.DataSource = lstAlls;
                dgvExtItem.Refresh();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

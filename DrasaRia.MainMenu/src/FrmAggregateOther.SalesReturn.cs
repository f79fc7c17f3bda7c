/*
 * Handles a return against the sale loaded in this form. It validates the quantities typed into
 * dgvDetail and builds a new return header, then recalculates the points and deduction vouchers to
 * give back. Next it picks one of two paths: refund straight to the original payments after a
 * confirmation, or open ReturnForm so the user enters the amount and payment. Both paths fill
 * shared form fields (returnCost, returnPayType, objPoint, isDeduct and others), which are packed
 * into a ReturnSaveMethodModel and saved through SalesCommonBLL.SaveReturnByPartTicket. After a
 * successful save it opens the cash drawer, logs, uploads, prints and refreshes. ClearTable
 * separately deletes the table record for the current table after the user confirms.
 */
using static DrasaRia.SalesReturnModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 聚合其他交易-退货
    /// </summary>
    public partial class FrmAggregateOther : BaseForm
    {

        #region 方法事件

        /// <summary>
        /// 保存退货主单
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Moving focus off the grid before reading its DataSource lets a cell still being
            // edited finish its edit, so the typed ReturnQty values are already in the bound list.
            this.btnReturn.Focus();

            // This is the same object as the form's loaded original sale, not a copy; the return
            // header that gets saved is a new object built at the next steps.
            SalesHMaster objReturnSalesH = objSalesHMaster;                     //退货单主表
            // The grid is bound directly to this list, so changing ReturnQty on its items changes
            // what the grid shows once rows are repainted.
            List<SalesDetailMaster> lstAllReturnSales = (List<SalesDetailMaster>)this.dgvDetail.DataSource;        //退货列表
            // Without the original sale's payment list there is nothing to refund against, so the
            // handler leaves without a message.
            if (lstSalesPays == null) { return; }

            // Pay codes are compared case-insensitively. The XFJ code counts only when parmMaster
            // also has exactly that XFJName and XFJPostMethod "1". One matching payment is enough
            // to force every line to its full allowed quantity, and repeated matches just set the
            // same values again.
            foreach (var info in lstSalesPays)
            {
                if (string.Compare(info.PayCode, SysConfig.KLXFJPayCode, true) == 0
                    || string.Compare(info.PayCode, SysConfig.YGZXFJPayCode, true) == 0
                    || (
                        string.Compare(info.PayCode, SysConfig.XFJPayCode, true) == 0
                        && parmMaster.XFJName == "GZKJ-TJ-DJ8"
                        && parmMaster.XFJPostMethod == "1"
                        )
                     )
                {
                    ///消费机返回积分换购类商品无退货权限，故需要全退
                    lstAllReturnSales.ForEach(p => p.ReturnQty = p.AllowReturnQty);
                    // The list is reassigned and each row invalidated so the grid repaints with
                    // the forced quantities before the checks below read them.
                    this.dgvDetail.DataSource = lstAllReturnSales;
                    for (int dr = 0; dr < lstAllReturnSales.Count; dr++)
                    {
                        dgvDetail.InvalidateRow(dr);
                    }
                }
            }

            //退货逻辑校验
            if (ReturnLogicCheck(objReturnSalesH, lstAllReturnSales))
                return;

            // Only lines with a positive quantity go on; a null ReturnQty counts as 0. Example:
            // quantities 2, null and 0 leave one line.
            List<SalesDetailMaster> lstReturnDetails = lstAllReturnSales.FindAll(p => p.ReturnQty.GetValueOrDefault() > 0);

            // The saved return header is a new object filled from the original header and the
            // selected lines; the original header stays as the reference for later lookups.
            SalesHMaster objReturnSalesHMaster = new SalesHMaster();            //退货单主表
            SetReturnSalesH(objReturnSalesHMaster, objReturnSalesH, lstReturnDetails);

            //单店支持负库存，如果有退货，则为退货单插入库存表（为负）
            var boolInsertStock = true;
            // A store with a ParentId is under a head office, and there no stock rows are written
            // for the return; the flag is passed to the save at the end.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
            {
                //总部发布模式下不记录库存
                boolInsertStock = false;
            }
            //退货数据检查
            if (ReturnDataCheck(lstReturnDetails, objReturnSalesH))
                return;

            //重新查询积分金额(计算出需要退的积分)
            GetPoint(objReturnSalesHMaster, objReturnSalesH, lstAllReturnSales, amtCost, isPC, isAll);
            //重策查询抵用券金额（计算出抵用券退的金额）
            GetDedctInfo(isAll, lstReturnDetails);

            // amtCost is a form field, so the points cash-in amount is taken off it in place.
            // Example: amtCost 100 and pointCashInAmt 20 leave 80 as the amount owed back.
            if (pointCashInAmt != 0)
            {
                amtCost -= pointCashInAmt;
            }

            // ReturnPayClass fills this model, and its lstSalesPays decides which refund branch
            // below is taken.
            ReturnFormModel returnFormModel = new ReturnFormModel();   //查询退货参数

            //退货支付类型赋值
            ReturnPayClass(returnFormModel, objReturnSalesHMaster, objReturnSalesH);

            // These flags and amounts are filled by the out parameters of the branch checks below.
            // Each helper runs only when the conditions before it pass, so a flag belonging to a
            // branch that was never tested keeps its default here.
            bool isRefundType = false;      //原路退回
            bool isTwoPayTypeShown = false; //2种支付方式，现金和其他
            bool isCustAndNoOnline = false; //会员组合支付且不包括线上支付
            decimal CustChargeAmt = 0;      //会员组合支付时储值卡金额
            bool isDJQRefund = false;       //代金券组合支付
            decimal DJQTTlAmt = 0;          //代金券支付金额
            PaymentMaster djqPayment = null; //代金券支付方式

            // A pending remark becomes the dialog title; it is also passed to the save and cleared
            // after a successful return.
            if (!string.IsNullOrEmpty(yjRemark))
            {
                returnFormModel.title = yjRemark;
            }
            //是否原路退回时2种支付方式
            SalesPayMaster objSalesPayMaster = new SalesPayMaster();
            List<SalesPayMaster> lstSalesPay = new List<SalesPayMaster>();

            //原单实际支付的商品数量
            decimal intOldSalesQty = SalesDetailBLL.GetInstance().GetItemQty(objSalesHMaster.Id);
            //实际退货的商品数量
            decimal intSalesQty = DataParse.GetDecimal(lstReturnDetails.Sum(p => p.ReturnQty), 3);

            //2种支付方式，现金+其他
            if (returnFormModel.lstSalesPays != null && returnFormModel.lstSalesPays.Count == 2 &&
                twoPayCodeShown(returnFormModel.lstSalesPays, isRefundAll, out objSalesPayMaster, out isTwoPayTypeShown) == 2)
            {
                //是否全退
                if (intOldSalesQty != 0 && intOldSalesQty == intSalesQty)
                {
                    // Yes sends the refund back to the original payments; No falls through to the
                    // manual ReturnForm path and clears the full-refund flag.
                    if (DrasaRiaMessageBox.ShowConfirmMsg("当前组合支付,是否允许原路退回", "允许") == System.Windows.Forms.DialogResult.Yes)//当前退货时2种支付方式
                    {
                        isRefundType = true;
                        isRefundAll = true;
                    }
                    else//2种支付方式时用户选是否原路退回（否）
                    {
                        isRefundType = false;
                        isRefundAll = false;
                    }
                }
            }
            else if (returnFormModel.lstSalesPays != null && returnFormModel.lstSalesPays.Count >= 2 &&
                multiplePayCodeShown(returnFormModel.lstSalesPays, isRefundAll, out objSalesPayMaster) >= 2) //支付方式 大于两个
            {
                //是否全退
                if (intOldSalesQty != 0 && intOldSalesQty == intSalesQty)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("当前组合支付,是否允许原路退回", "允许") == System.Windows.Forms.DialogResult.Yes)//当前退货时2种支付方式
                    {
                        isRefundType = true;
                        isRefundAll = true;
                    }
                    else//2种支付方式时用户选是否原路退回（否）
                    {
                        isRefundType = false;
                        isRefundAll = false;
                    }
                }
            }
            else if (returnFormModel.lstSalesPays != null && returnFormModel.lstSalesPays.Count >= 2 &&
                    IsCustAndNoOnlinePay(returnFormModel.lstSalesPays, out isCustAndNoOnline, out CustChargeAmt, out djqPayment) >= 2)//组合支付包括会员且至少含一个其他种类支付且不包括线上支付
            {
                //是否全退
                if (intOldSalesQty != 0 && intOldSalesQty == intSalesQty)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("当前组合支付,是否允许原路退回", "允许") == System.Windows.Forms.DialogResult.Yes)//当前退货时组合支付
                    {
                        isRefundType = true;
                        isRefundAll = true;
                    }
                    else//组合支付时用户选是否原路退回（否）
                    {
                        isRefundType = false;
                        isRefundAll = false;
                    }
                }
            }
            else if (returnFormModel.lstSalesPays != null && returnFormModel.lstSalesPays.Count >= 1 &&
                    isDJQMTRefund(returnFormModel.lstSalesPays, out isDJQRefund, out DJQTTlAmt, out djqPayment) >= 2)//代金券支付方式，退货，自动会退至当前代金券账户中
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("当前代金券支付,是否允许原路退回", "允许") == System.Windows.Forms.DialogResult.Yes)//代金券支付时2种支付方式
                {
                    isRefundType = true;
                    isRefundAll = true;
                }
                else
                {
                    isRefundType = false;
                    isRefundAll = false;
                }
            }
            else if (returnFormModel.lstSalesPays != null && returnFormModel.lstSalesPays.Count == 2 && isCustCharge &&
                    SzAndRb(returnFormModel.lstSalesPays))
            {
                isRefundType = true;
                isRefundAll = true;
            }

            else//多种支付方式
            {
                isRefundAll = false;
            }

            // Manual path: the user enters the amount and payment in ReturnForm, and its results
            // replace the form's return fields.
            if (!isRefundType)
            {
                //不是原路退回支付方式
                SalesRefundCommonMaster objSalesRefundCommonMaster = new SalesRefundCommonMaster();
                objSalesRefundCommonMaster.returnFormModel = returnFormModel;
                objSalesRefundCommonMaster.lstDetail = lstReturnDetails;
                objSalesRefundCommonMaster.objSalesH = objReturnSalesH;

                // The dialog is modal and on top; its results are read inside the using block
                // before it is disposed.
                using (ReturnForm fromReturn = new ReturnForm(returnFormModel, curCustMaster, objSalesRefundCommonMaster))
                {
                    //打开窗体
                    fromReturn.StartPosition = FormStartPosition.CenterScreen;
                    fromReturn.ShowInTaskbar = false;
                    fromReturn.TopMost = true;
                    fromReturn.ShowDialog();

                    //退货成功
                    if (fromReturn.DialogResult != DialogResult.OK)
                        return;

                    // The file name is kept so its backup can be deleted once the save succeeds.
                    orderFileName = fromReturn.orderFileName;//卡券需要移除的文件

                    //如果全退，并是会员支付方式，退赠送的储值卡金额
                    if (fromReturn.IsAllRefund && isCustCharge)
                    {
                        if (!CommonSales.GetInstance().SetCustCharge(curCustMaster, fromReturn.RefundAmt, fromReturn.ReturnPayment, fromReturn.objSalesHMaster, StoreId, POSId)) { return; }


                        //会员储值卡赠送金额时，回退至储值卡中(包括赠送的储值卡）
                        if (returnFormModel.lstSalesPays.Count == 2 && isCustCharge)
                        {
                            SalesPayMaster objSalesPayszMaster = returnFormModel.lstSalesPays.Find(p => { return p.PayCode.Equals("SZ"); });
                            SalesPayMaster objSalesPayrbMaster = returnFormModel.lstSalesPays.Find(p => { return p.PayCode.Equals("RB"); });
                            if (objSalesPayszMaster != null && objSalesPayrbMaster != null)
                            {
                                lstSalesPay = returnFormModel.lstSalesPays;
                            }
                        }
                    }
                    // The cached stock for physical card vouchers is cleared once the dialog has
                    // been accepted.
                    CommonSales.GetInstance().LstItemStock.Clear();   //消除实物卡券缓存

                    // These form fields copy the dialog's results and are later read into the save
                    // model, the cash drawer check and the logs.
                    returnCost = fromReturn.ReturnAmtCost;  //退货应退金额
                    returnPayType = fromReturn.ReturnPayType;    //退货支付类型
                    isPrint = fromReturn.IsPrint;       //是否打印
                    CurrentPayment = fromReturn.ReturnPayment;
                    returnPointValue = fromReturn.ReturnPointValue;  //退货积分(正)
                    returnDeductValue = fromReturn.ReturnDeductValue;  //退货抵用券(正)
                    strPayType = fromReturn.strPayType;
                    isJZ = fromReturn.IsJZ; //退货是否记账
                    Define3 = fromReturn.Define3;//退货流水
                    RequestTransId = fromReturn.RequestTransId;//退货请求流水
                    strPayTransId = fromReturn.ReturnPayTransId;   //退货支付流水
                    ///是否退抵用券
                    if (returnDeductValue > 0)
                    {
                        isDeduct = true;
                    }
                    else
                    {
                        isDeduct = false;
                    }

                    // The amount is marked as shared out across lines when the entered amount
                    // differs from what is owed, or whenever vouchers were used. Example: owed 80,
                    // entered 50 sets it. The flag is only ever set here, never cleared.
                    if (returnCost != amtCost || (isYHJ && returnCost == amtCost))//判断是否分摊金额
                    {
                        isFenTanReturnAmt = true;
                    }
                }

                // A stored-value return credits the member account. When vouchers were used, the
                // voucher part is not credited. Example: returnCost 100 and yhjPayAmt 30 recharge
                // 70.
                if (returnPayType == "储值卡")
                {
                    decimal inAmt = new decimal();//充值实际金额                   
                    inAmt = returnCost;
                    if (isYHJ)
                    {
                        inAmt = returnCost - yhjPayAmt;
                    }
                    string res = SetRecharge(objReturnSalesHMaster.CustId, inAmt, isPrint, CurrentPayment, objReturnSalesHMaster);
                    // SetRecharge returns an empty string on success; any other text is shown and
                    // the return stops before saving.
                    if (res != "")
                    {
                        DrasaRiaMessageBox.ShowMsg(res, "提示");
                        return;
                    }

                    // The return header records the member's balance as it stands after the
                    // recharge.
                    objReturnSalesHMaster.CustBalance = curCustMaster.ttlUseRecharge;
                }

                // The sign of the points entry depends on isCashInSalesPoint: 15 points become +15
                // in that case, otherwise -15. With zero or fewer points to return, objPoint is
                // dropped so no points entry goes to the save.
                if (isPoint)//退货时退积分
                {
                    if (returnPointValue > 0)
                    {
                        if (isCashInSalesPoint)
                        {//消费商品返积分退货退消费的积分
                            if (objPoint != null)
                            {
                                objPoint.pointValue = Math.Abs(returnPointValue);
                            }
                        }
                        else
                        {
                            if (objPoint != null)
                            {
                                objPoint.pointValue = -Math.Abs(returnPointValue);
                            }
                        }
                    }
                    else        //退货积分为0时不添加积分退货账本信息
                    {
                        objPoint = null;
                    }
                }
            }
            else
            {
                // An online payment found by the two-payment or multi-payment check is refunded
                // for its full PayAmt against the original sales number; a failed refund stops the
                // return.
                if (objSalesPayMaster != null && objSalesPayMaster.PayCode != "" && !string.IsNullOrEmpty(objSalesPayMaster.PayCode))  //微信支付宝退货不需要输入退货金额直接退货
                {
                    if (!Refund(objSalesPayMaster.PayAmt, objSalesPayMaster.PayCode, objSalesPayMaster.PayTransId, objReturnSalesH.SalesNo, objSalesPayMaster.PayName))
                        return;
                }
                else if (isTwoPayTypeShown)                                         //会员退货
                {
                    if (!CustTwoPayRefund(returnFormModel.lstSalesPays, objReturnSalesH.SalesNo,
                        StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                    {
                        return;
                    }
                    returnFormModel.amtReturn = amtCost = returnFormModel.lstSalesPays.Sum(p => p.PayAmt);
                }
                else if (isCustAndNoOnline)//会员组合支付储值卡退货
                {
                    string res = SetRecharge(objReturnSalesHMaster.CustId, CustChargeAmt, isPrint, djqPayment, objReturnSalesHMaster);
                    if (res != "")
                    {
                        DrasaRiaMessageBox.ShowMsg(res, "提示");
                        return;
                    }
                    objReturnSalesHMaster.CustBalance = curCustMaster.ttlUseRecharge;
                }
                else if (isDJQRefund)//代金券退货
                {
                    // The voucher payments are returned to the voucher account using the original
                    // sales number and store codes.
                    DJQPayRefund(returnFormModel.lstSalesPays, objReturnSalesH.SalesNo,
                    StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
                }

                // For an SZ plus RB member sale, the SZ amount is read from the form's original
                // payment list and credited back through the payment configured with code SZHK. A
                // failure stops the return.
                if (returnFormModel.lstSalesPays != null && returnFormModel.lstSalesPays.Count == 2 && isCustCharge &&
                    SzAndRb(returnFormModel.lstSalesPays))
                {
                    decimal szcz = lstSalesPays.Find(p => { return p.PayCode.Equals("SZ"); }).PayAmt;
                    if (!CommonSales.GetInstance().SetCustCharge(curCustMaster, szcz, SysConfig.GetInstance().G_LstPayment.Find(p => { return p.PayCode == "SZHK"; }),
                        returnFormModel.objSalesH, StoreId, POSId))
                        return;
                }

                // Channel and transaction id come from the payment chosen by the branch checks and
                // go into the save model.
                strPayType = objSalesPayMaster.Define1;
                strPayTransId = objSalesPayMaster.PayTransId;

                // On this path points, vouchers and the amount come from the payment model instead
                // of a dialog, and the return is neither booked to an account nor printed through
                // this flag.
                returnPointValue = returnFormModel.pointValue;  //退货积分(正)
                returnDeductValue = returnFormModel.deductValue;  //退货抵用券(正)
                lstSalesPay = returnFormModel.lstSalesPays;
                returnCost = TTLSalesAmt(returnFormModel.amtReturn);
                isJZ = false; isPrint = false;

                ///是否退抵用券
                if (returnDeductValue > 0)
                {
                    isDeduct = true;
                }
                else
                {
                    isDeduct = false;
                }

                ///退货积分
                if (isPoint)//退货时退积分
                {
                    if (returnPointValue > 0)
                    {
                        if (isCashInSalesPoint)
                        {//消费商品返积分退货退消费的积分
                            if (objPoint != null)
                            {
                                objPoint.pointValue = Math.Abs(returnPointValue);
                            }
                        }
                        else
                        {
                            if (objPoint != null)
                            {
                                objPoint.pointValue = -Math.Abs(returnPointValue);
                            }
                        }
                    }
                    else        //退货积分为0时不添加积分退货账本信息
                    {
                        objPoint = null;
                    }
                }
            }

            // Voucher amounts are spread over the selected lines using the ratios from
            // GetDedctInfo, for either refund path.
            SetDeductShare(lstReturnDetails, deductBili, deductItemValue, deductQty, objReturnSalesHMaster,
                isFenTanReturnAmt, isAll);

            // For this trade type, each selected set-meal line ("M") is given its component lines:
            // lines marked "G" with the same parentSpuId whose mPid equals the set line's id.
            // Example: a set line with id A picks up every "G" line whose mPid is A; with no match
            // the set line's list is left untouched.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.TD)
            {
                if (SalesDetailList != null && SalesDetailList.Count > 0)
                {
                    foreach (SalesDetailMaster objDetail in lstReturnDetails)
                    {
                        if (!string.IsNullOrEmpty(objDetail.parentSpuId)
                            && !string.IsNullOrEmpty(objDetail.relatedType)
                            && objDetail.relatedType.Equals("M"))
                        {//是否套餐商品
                            List<SalesDetailMaster> lstSalesDetail = SalesDetailList.FindAll(p =>
                            {
                                return !string.IsNullOrEmpty(p.relatedType)
                                        && p.relatedType.Equals("G")
                                        && p.parentSpuId.Equals(objDetail.parentSpuId)
                                        && !string.IsNullOrEmpty(p.mPid)
                                        && p.mPid.Equals(objDetail.id);
                            });
                            if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                            {
                                objDetail.LstComboSales = lstSalesDetail;
                            }
                        }
                    }
                }
            }

            // Shuffled sales numbers are on only when the INI value is exactly "1".
            bool disorderSalesNo = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1" ? true : false;

            ///设置配送商品的品牌商id
            if (lstReturnDetails != null && lstReturnDetails.Count > 0)
            {
                #region 设置配送商品的品牌商id

                // Each returned line is given the item's inventory flag and source goods id; a
                // line whose item is not found keeps its own values.
                foreach (var objInfo in lstReturnDetails)
                {
                    ItemMaster objItem = ItemBLL.getInstance().GetItemInfo(objInfo.ItemId);
                    if (objItem != null)
                    {
                        objInfo.IsInventory = objItem.IsInventory;
                        objInfo.SourceGoodsId = objItem.SourceGoodsId;
                    }

                }

                #endregion 设置配送商品的品牌商id
            }

            #region 附表

            // Only for this trade type, and only when the original sale has an extension record, a
            // matching one is built for the return. Table and area data are copied, fees are
            // negated (a tea fee of 30 becomes -30), and the head count stays as it was.
            SalesHExtMaster objHextMaster = null;
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.TD)
            {
                SalesHExtMaster objSalesHextOld = SalesCommonBLL.GetInstance().GetSalesHextById(objReturnSalesH.Id);
                if (objSalesHextOld != null)
                {
                    objHextMaster = new SalesHExtMaster
                    {
                        id = objReturnSalesHMaster.Id,
                        storeId = objReturnSalesHMaster.StoreId,
                        storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
                        printNum = 1,
                        printTime = Common.Utils.CurrentDateTimeToString,
                        selfAddrId = "",
                        ttlTeaAmt = -objSalesHextOld.ttlTeaAmt,  //使用茶位费
                        teaAmt = -objSalesHextOld.teaAmt,        //茶位费单价
                        personNum = objSalesHextOld.personNum,              //餐桌就餐人数
                        tableId = objSalesHextOld.tableId,             //餐桌id
                        tableCode = objSalesHextOld.tableCode,          //餐桌编号
                        tableName = objSalesHextOld.tableName,          //餐桌名称
                        areaId = objSalesHextOld.areaId,              //餐桌餐厅id
                        areaCode = objSalesHextOld.areaCode,            //餐桌餐厅编号
                        areaName = objSalesHextOld.areaName,            //餐桌餐厅名称
                        boxFee = -objSalesHextOld.boxFee,        //包厢费
                        serviceFee = -objSalesHextOld.serviceFee,     //服务费
                    };
                }
            }
            #endregion


            //退货时退积分
            if (curCustMaster != null)
            {
                // The header always stores the returned points as a negative amount, whatever sign
                // objPoint carries, together with the balance before the return.
                objReturnSalesHMaster.TTLPointValue = -Math.Abs(returnPointValue);
                objReturnSalesHMaster.BeforeTTLPoint = curCustMaster.ttlPoints;
                TLog.Log.SaveLogByBusiness("退货前总积分:" + curCustMaster.ttlPoints + ",本次退货积分:" + -Math.Abs(returnPointValue));
            }
            // For this trade type a bonus record is added to each line. staffMan is shared by the
            // lambda, so the customer's sales staff is looked up at most once and reused. A line
            // with a salesperson gets that person's record, and the staff member is added to it as
            // the customer's owner. Without a salesperson, the record is built for the staff
            // member alone.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.ET)
            {
                StaffMaster staffMan = null;
                lstReturnDetails.ForEach(p =>
                {
                    SalesDetailBonusMaster objSDB = null;
                    if (p.LstDetailBonus == null)
                    {
                        p.LstDetailBonus = new List<SalesDetailBonusMaster>();
                    }
                    if (!string.IsNullOrEmpty(p.SalespersonId))
                    {
                        objSDB = CommonSales.GetSalesDetailBonus(p.SalespersonId, "", "", p.SalespersonId, p.SalespersonCode, p.SalespersonName
                            , null, curCustMaster, p, staffMan);
                    }

                    if (staffMan == null && curCustMaster != null && !string.IsNullOrEmpty(curCustMaster.salesManId))
                    {
                        staffMan = CommonSales.GetSalesMan(curCustMaster.salesManId);
                    }

                    if (staffMan != null)
                    {
                        if (objSDB == null)
                        {
                            objSDB = CommonSales.GetSalesDetailBonus(staffMan.Id, "", "", "", ""
                            , "", null, curCustMaster, p, staffMan);
                        }
                        else
                        {
                            objSDB.custBelongManId = staffMan.Id;
                            objSDB.custBelongManCode = staffMan.StaffCode;
                            objSDB.custBelongManName = staffMan.StaffName;
                        }
                    }

                    if (objSDB != null)
                    {
                        // workType 1 marks the record as a return; lines left without a record get
                        // only an empty bonus list.
                        objSDB.workType = 1;//退货
                        p.LstDetailBonus.Add(objSDB);
                    }
                });
            }

            //销售退货保存规则
            ReturnSaveMethodModel json = new ReturnSaveMethodModel();
            json.objReturnSalesH = objReturnSalesHMaster;                 //退货单主表
            json.ObjReturnSalesHext = objHextMaster;                      //退货附表
            json.lstDetail = lstReturnDetails;                            //退货明细
            json.strChangePayCode = ChangePayCode;                        //原支付方式
            json.boolInsertStock = boolInsertStock;                       //是否单店负库存
            json.strHandoverId = SysConfig.GetInstance().HandoverHId;                   //交班表Id
            json.isFenTanReturnAmt = isFenTanReturnAmt;                   //退货是否分摊金额
            json.lastReturnAmt = returnCost;                              //输入框最后退货金额
            json.returnAmt = amtCost;                                     //退货应退金额
            json.returnPayTypeName = returnPayType;                      //退货支付类型名称
            json.curPayment = CurrentPayment;                             //当前支付
            json.boolCustCharge = isCustCharge;                           //是否为会员退货支付
            json.objPoint = objPoint;

            // With points type 3 and a consume amount above zero, profitStatus is set to false;
            // otherwise the model's own default stays.
            if (objPoint != null && SysConfig.GetInstance().G_CustPointConfig.ByPointType == 3)
            {
                if (SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0)
                {
                    json.profitStatus = false;
                }
            }


            json.isReturnPoint = isPoint;                                 //是否退积分
            json.staffMaster = SysConfig.GetInstance().G_LoginStaff;                        //操作员
            json.objSalesManBonus = salesManBonusList;                    //退业务员提成
            json.isReturnDeduct = isDeduct;                               //是否退抵用券
            json.isJiZhang = isJZ;                                        //退货后是否为记账
            json.strPayChannel = strPayType;
            json.isReturnAll = isAll;
            json.isSalesAllNoPointPC = isSalesAllNoPointPC;
            json.tradeType = SysConfig.GetInstance().TradeType;      //行业版本
            json.strPayTransId = strPayTransId;                           //第三方退货流水(云闪付)
            json.isDisorderSalesNo = disorderSalesNo;                     //是否打乱单号
            json.yhjPayAmt = yhjPayAmt;                                   //优惠券抵扣金额
            // A cash return is never marked as a voucher payment, even when vouchers were used on
            // the sale.
            json.isYHHPay = ((returnPayType == "现金") && isYHJ) ? false : isYHJ; //是否为优惠券抵扣退货
            json.groupSalesCost = SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1" ? true : false;   //是否为集团统一成本
            json.pointCashInAmt = pointCashInAmt;
            json.isBHDBAmt = isBHDBAmt;
            // The save receives the model plus the full-refund flags, the payment list and the
            // remark; nothing was written by this handler before this call apart from refunds and
            // recharges already made.
            ResultModel<string> resultState = SalesCommonBLL.GetInstance().SaveReturnByPartTicket(json, isRefundAll, lstSalesPay, yjRemark, bRefundAll);
            if (resultState.IsSuccess)
            {
                //要关联的订单文件名不为空时
                if (json.LstSalesPay != null && json.LstSalesPay.Count == 1 && json.LstSalesPay[0].PayCode == SysConfig.HLMPayCode)
                {
                    ///原路退回删除备份
                    DrasaRia.ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
                }
                yjRemark = string.Empty;
                // The day's running number is advanced after each successful return.
                SalesHBLL.nDayMaxNo += 1;
                //退货增加退钱箱
                if (CurrentPayment != null && CurrentPayment.PayCode == "RB" && SysConfig.GetInstance().G_hardwareConfig.LinkCashBox == true)
                {
                    using (System.Drawing.Printing.PrintDocument prtdoc = new System.Drawing.Printing.PrintDocument())
                    {
                        string strPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                        prtdoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(strPrinter) ? prtdoc.DefaultPageSettings.PrinterSettings.PrinterName : strPrinter;

                        if (prtdoc.PrinterSettings.IsValid)
                        {
                            Device.Printer.PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                            Device.Printer.PrinterCmd.SendCmd(prtdoc.PrinterSettings.PrinterName, Device.Printer.CMDTYPE.OpenCashBox);
                        }
                    }
                }
                TLog.Log.SaveLogByBusiness(string.Format("单号:[{0}]商品退货成功,应退金额:{1}", objSalesHMaster.SalesNo, returnCost));

                // The online-payment log is written only when a third-party request id exists.
                if (!string.IsNullOrEmpty(RequestTransId))
                {
                    TLog.Log.SaveLogOnlinePay(string.Format("单号:[{0}]商品退货成功,应退金额:{1},第三方请求退货流水号:{2},第三方支付流水号:{3}",
                    objSalesHMaster.SalesNo, returnCost, RequestTransId, strPayTransId));
                }

                #region 自动上传

                // Upload starts only when online, with no data swap running and a store code set.
                // It runs on a background thread, so it does not hold the form or the application
                // open.
                if (SysConfig.GetInstance().NetWorkState && !API.DataSwap.GetInstance().Isswapdata
                    && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    ExecuteInfo executeModel = new ExecuteInfo
                    {
                        Flag = true,
                        ExecuteTime = Common.Utils.CDTToStringByMillisecond,
                        Remark = SysConfig.POSTypeRemark + "退货后台线程自动上传销售数据"
                    };
                    System.Threading.Thread objThread = new System.Threading.Thread(CommonSales.GetInstance().AutoUploadSaleData);
                    objThread.IsBackground = true;
                    objThread.Start(executeModel);
                }
                #endregion

                DrasaRiaMessageBox.ShowMsg(string.Format("退货成功,应退金额:{0}", returnCost));

                // Print choice: new wholesale printing for a sale whose status contains "W", then
                // the legacy printer setting, then the default receipt by id. A return-type header
                // switches SalesMode off while printing.
                if (AllowPrint)
                {
                    //批发单
                    string isOpenNewWholesalePrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                    string saleStatus = objReturnSalesHMaster.SaleStatus;
                    if (objReturnSalesHMaster.SalesType == "R")
                    {
                        SalesMode = false;
                    }
                    if (isOpenNewWholesalePrint == "1" && saleStatus.Contains("W"))
                    {
                        if (SysConfig.GetInstance().StoreSysCodeIsNull == false)
                        {
                            //云端门店打印消息推云端门店
                            CommonBasePrint.PrintSalesById(objReturnSalesHMaster.Id, SalesStatus, null);
                        }
                        else//单机
                        {
                            // New wholesale printing needs a cloud store; standalone mode restores
                            // SalesMode and leaves before the refresh and the reset below.
                            DrasaRiaMessageBox.ShowMsg("单机模式不支持新版本批发单！");
                            SalesMode = true;
                            return;
                        }
                    }
                    else if (Common.INIFile.GetInstance().IniReadValue("POS", Common.INIType.PrinterConfig.ToString()) == "1")
                    {
                        if (isOpenNewWholesalePrint == "1")
                        {
                            CommonSales.GetInstance().PrintTicketId = objReturnSalesHMaster.Id;
                            CommonSales.GetInstance().PrintWholeSalesTicketNew();
                            if (CommonSales.GetInstance().dt != null)
                            {
                                // The print form is constructed and disposed at once and is never
                                // shown.
                                using (FrmCommonPrint frm = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales)) { }
                            }
                        }
                        else
                        {
                            // The return marker is set before printing the old wholesale ticket
                            // and reset to empty after the refresh.
                            SysConfig.GetInstance().strReturnSales = "1";
                            CommonSales.GetInstance().PrintTicketId = objReturnSalesHMaster.Id;
                            CommonSales.GetInstance().PrintWholeSalesTicket();
                        }
                    }
                    else
                    {
                        using (FrmCommonPrint frm = new FrmCommonPrint(objReturnSalesHMaster.Id)) { };
                    }
                }

                //退货后判断是否有铜盾设备
                List<StoreElecsetting> lstStoreSetting = SysConfig.GetInstance().StoreElecset;
                bool isHave = false;
                // Any store setting whose platform type contains "TTL" turns the flag on; the loop
                // keeps going after a match.
                for (int i = 0; i < lstStoreSetting.Count; i++)
                {
                    if (lstStoreSetting[i].platformType.Contains("TTL"))
                    {
                        isHave = true;
                    }
                }
                if (isHave == true)
                {
                    // The new header and lines are placed in form fields first, because the thread
                    // method starts without arguments and reads them from there.
                    CurrSalesMaster = objReturnSalesHMaster;
                    CurrSalesDetail = lstReturnDetails;
                    ///用于退货铜盾问题
                    System.Threading.Thread objTagThread = new System.Threading.Thread(TTLSalestransServices);
                    objTagThread.IsBackground = true;
                    objTagThread.Start();
                }
                //退货成功后刷新数据
                SearchData();
                SysConfig.GetInstance().strReturnSales = "";
                SalesMode = true;
            }
            else
            {
                // A failed save is only logged, with the error text written into the order number
                // slot; the user gets no message.
                TLog.Log.SaveLogByBusiness(string.Format("商品退货单号{0}商品退货失败", resultState.ErrorMessage));
            }
            // The keyword box gets focus again after a save, success or failure; early returns
            // above skip this.
            this.txtKeyword.Focus();
            this.txtKeyword.SelectAll();
        }


        /// <summary>
        /// 清台操作
        /// </summary>
        private void ClearTable()
        {    //选择清台功能
            // This reads the store's trade type string, which is not the TradeType enum used in
            // the return handler; only "hp" and "kc" stores can clear a table.
            string TradeType = SysConfig.GetInstance().G_StoreInfo.TradeType;
            if (TradeType == "hp" || TradeType == "kc")//酒店，KTV系统
            {
                // Table clearing also needs the global table setting to be exactly "1".
                if (SysConfig.GetInstance().SysINIData.TableSuspend == "1")//全局设置使用桌台功能
                {
                    List<TableExt> entTableExt = SysManage.BLL.TableExtBLL.GetInstance().GetTableListById(pTableId);
                    if (entTableExt != null && entTableExt.Count > 0)
                    {
                        // Only the first record returned for pTableId is checked, and it must have
                        // status 5.
                        if (entTableExt[0].tableStatus == 5 ? true : false)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("台号'" + pTableCode + "',您确认清台吗?", "桌台") == DialogResult.Yes)
                            {
                                //删除桌台数据
                                if (SysManage.BLL.TableExtBLL.GetInstance().DeleteByTableId(pTableId).IsSuccess)
                                {
                                    DrasaRiaMessageBox.ShowMsg("清台成功!");
                                    TLog.Log.SaveLogByBusiness("台号'" + pTableCode + "'清台成功,关联单号:" + objSalesHMaster.SalesNo);
                                    this.pTableId = string.Empty;
                                    this.pTableCode = string.Empty;
                                    this.txtKeyword.Focus();
                                }
                            }
                        }
                    }
                }
            }

        }

        #endregion 方法事件
    }
}

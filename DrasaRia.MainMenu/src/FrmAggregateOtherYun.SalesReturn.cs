/*
 * Runs a whole sales return from this form. It fixes return quantities, validates them and builds
 * a new return header. It then gets refund settings either from a modal ReturnForm or, for a
 * two-payment customer-charge sale, automatically. Next it saves through a waiting dialog and
 * finishes in one of two ways: a primary-route refund, or a server return query followed by local
 * commit, handover, cash drawer and printing. Form fields such as pointValue, returnCost, payCode,
 * isPrimaryR and isRefundAll are filled step by step by the helpers and the dialog, then copied
 * into ReturnSaveMethodModel. The order matters: ReturnPayClass must fill returnFormModel before
 * the dialog, and the save must succeed before any refund or print.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{

    public partial class FrmAggregateOtherYun : DrasaRia.BaseForm
    {
        /// <summary>
        /// Any early return before the save leaves nothing written. After the save succeeds, a
        /// failed refund or server query stops the method, but the save call has already run.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
		{
			string uploadResult = "";
			// Reset on every click; pointValue is handed to ExecuteDeductibleCash after a
			// point-cash return is saved.
			this.pointValue = 0m;
			this.deductValue = 0m;
			DrasaRia.API.sales objSalesH = this.objSalesHMaster;
			// The cast keeps the grid's own list instance, so the ReturnQty changes below are the
			// same objects the grid shows and the checks and save receive.
			List<SalesDetailMaster> list = (List<SalesDetailMaster>)this.dgvDetail.DataSource;
			foreach (SalesPayMaster item in this.lstSalesPays)
			{
				// Matching uses case-insensitive comparison. When any payment uses the KLXFJ or
				// YGZXFJ pay code, or uses the XFJ code with that device name and post method "1",
				// partial return is not allowed: every line is forced to its full AllowReturnQty.
				if (string.Compare(item.PayCode, SysConfig.KLXFJPayCode, true) == 0 || string.Compare(item.PayCode, SysConfig.YGZXFJPayCode, true) == 0 || (string.Compare(item.PayCode, SysConfig.XFJPayCode, true) == 0 && this.parmMaster.XFJName == "GZKJ-TJ-DJ8" && this.parmMaster.XFJPostMethod == "1"))
				{
					list.ForEach(delegate(SalesDetailMaster p)
					{
						p.ReturnQty = p.AllowReturnQty;
					});
					// Reassigning the same list and invalidating each row makes the grid repaint
					// the forced quantities.
					this.dgvDetail.DataSource = list;
					for (int i = 0; i < list.Count; i++)
					{
						this.dgvDetail.InvalidateRow(i);
					}
				}
			}
            // A true result aborts the return. It runs after the forced quantities so it checks
            // what will actually be returned.
            if (this.ReturnLogicCheck(objSalesH, list))
			{
				return;
			}
			this.btnReturn.Focus();
			// A null ReturnQty counts as zero. For example, lines with quantities 2, null and 0
			// leave only the first line.
			List<SalesDetailMaster> returnDetails = list.FindAll((SalesDetailMaster p) => p.ReturnQty.GetValueOrDefault() > 0m);
			SalesHMaster salesHMaster = new SalesHMaster();
			this.SetReturnSalesH(salesHMaster, objSalesH, returnDetails);
			bool boolInsertStock = true;
			// Stock insertion is kept only for stores with no ParentId; any non-empty ParentId
			// saves with boolInsertStock false.
			if (!string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().G_StoreInfo.ParentId))
			{
				boolInsertStock = false;
			}
			// A true result aborts here; the header built just above is discarded, since nothing
			// has been saved yet.
			if (this.ReturnDataCheck(returnDetails, list, objSalesH))
			{
				return;
			}
			// Point and salesman-bonus recalculation run only when the original sale's point
			// ledger or bonus list exists and is non-empty.
			if (this.lstPointBouns != null)
			{
				if (this.lstPointBouns.posCustpointledgerList != null && this.lstPointBouns.posCustpointledgerList.Count > 0)
				{
					this.GetPoint(salesHMaster, objSalesH, list, this.amtCost, this.isPC);
				}
				if (this.lstPointBouns.posSalesmanBonusList != null && this.lstPointBouns.posSalesmanBonusList.Count > 0)
				{
					this.GetDedctInfo(this.isAll, returnDetails);
				}
			}
			// Whatever point cash-in amount earlier steps left is taken off the refundable cost.
			// For example, amtCost 100 with pointCashInAmt 10 gives 90.
			if (this.pointCashInAmt != 0m)
			{
				this.amtCost -= this.pointCashInAmt;
			}
			DrasaRia.SalesReturnModel.ReturnFormModel returnFormModel = new DrasaRia.SalesReturnModel.ReturnFormModel();
			// Fills returnFormModel with the pay list, amounts and title used by both the dialog
			// path and the automatic path.
			this.ReturnPayClass(returnFormModel, salesHMaster, objSalesH);
			bool isAllRefund = false;
			SalesPayMaster thirdPayModel = new SalesPayMaster();
			List<SalesPayMaster> lstTwoPay = new List<SalesPayMaster>();
			bool isSzAndRbPay = false;
			// Short-circuit order matters: a helper is called, and thirdPayModel set from its out
			// parameter, only when the payment count test before it passes. A null pay list takes
			// the final branch.
			if (this.lstSalesPays != null && this.lstSalesPays.Count == 2 && this.twoPayCodeShown(this.lstSalesPays, this.isRefundAll, out thirdPayModel) == 2)
			{
				this.isRefundAll = true;
			}
			else if (this.lstSalesPays != null && this.lstSalesPays.Count > 2 && this.multiplePayCodeShown(this.lstSalesPays, this.isRefundAll, out thirdPayModel) >= 3)
			{
				this.isRefundAll = true;
			}
			else if (this.lstSalesPays != null && this.lstSalesPays.Count == 2 && this.isCustCharge && this.SzAndRb(this.lstSalesPays))
			{
				isSzAndRbPay = true;
				this.isRefundAll = true;
			}
			else
			{
				this.isRefundAll = false;
			}
			// A null or empty yjRemark keeps the title ReturnPayClass set.
			returnFormModel.title = ((this.yjRemark != "" && !string.IsNullOrEmpty(this.yjRemark)) ? this.yjRemark : returnFormModel.title);
			if (!isSzAndRbPay)
			{
				using (DrasaRia.ReturnForm returnForm = new DrasaRia.ReturnForm(returnFormModel, true, this.curCustMaster, this.isRefundAll))
				{
					returnForm.StartPosition = FormStartPosition.CenterScreen;
					returnForm.ShowInTaskbar = false;
					returnForm.TopMost = true;
					returnForm.ShowDialog();
					// Any result other than OK cancels the whole return with nothing saved.
					if (returnForm.DialogResult != DialogResult.OK)
					{
						return;
					}
					if (this.isCustCharge && returnForm.IsAllRefund)
					{
						isAllRefund = returnForm.IsAllRefund;
						// The charge is recorded on a deep copy carrying the return number as
						// SalesNo, so salesHMaster keeps its own SalesNo. A failed charge aborts
						// before the save.
						SalesHMaster objReturnSalesH = DrasaRia.Common.CommonClone.ObjClone<SalesHMaster>.DeepClone(salesHMaster);
						objReturnSalesH.SalesNo = salesHMaster.ReturnSalesNo;
						if (!CommonSales.GetInstance().SetCustCharge(this.curCustMaster, returnForm.RefundAmt, returnForm.ReturnPayment, objReturnSalesH, base.StoreId, base.POSId))
						{
							return;
						}
					}
					// Empties the shared CommonSales stock list before the save that follows.
					CommonSales.GetInstance().LstItemStock.Clear();
					this.returnPayType = returnForm.ReturnPayType;
					this.returnCost = returnForm.ReturnAmtCost;
					this.isPrint = returnForm.IsPrint;
					this.CurrentPayment = returnForm.ReturnPayment;
					this.returnPointValue = returnForm.ReturnPointValue;
					this.returnDeductValue = returnForm.ReturnDeductValue;
					this.isJZ = returnForm.IsJZ;
					this.pcBatchNo = returnForm.ReturnPCBatchNo;
					this.isPrimaryR = returnForm.ReturnIsPrimaryR;
					// A primary refund of a full multi-payment return goes through the third-party
					// payment returned by the pay-code helper, and amtTotal becomes that payment's
					// amount. If no such payment has a PayCode, isPrimaryR drops to false, which
					// later sends the return down the server-query path instead of Refund.
					if (this.isPrimaryR && this.isRefundAll)
					{
						lstTwoPay = returnFormModel.lstSalesPays;
						if (thirdPayModel != null && thirdPayModel.PayCode != "" && !string.IsNullOrEmpty(thirdPayModel.PayCode))
						{
							this.payCode = thirdPayModel.PayCode;
							this.payName = thirdPayModel.PayName;
							this.strPayType = thirdPayModel.Define1;
							this.thirdOrderID = thirdPayModel.PayTransId;
							this.amtTotal = thirdPayModel.PayAmt.ToString();
						}
						else
						{
							this.isPrimaryR = false;
						}
					}
					else
					{
						// Otherwise the dialog's chosen pay route is used, and amtTotal is the
						// original sale's total payAmt.
						this.payCode = returnForm.ReturnPayCode;
						this.payName = returnForm.ReturnPayName;
						this.strPayType = returnForm.strPayType;
						this.thirdOrderID = returnForm.ReturnThirdOrderID;
						this.amtTotal = objSalesH.payAmt.ToString();
					}
					this.salesNo = returnForm.ReturnSalesNo;
					// Define3 takes three cases. With the HLM pay code and a non-empty dialog
					// Define3, the dialog value is used. With any other pay code, the dialog value
					// is used even when empty. With HLM and an empty dialog value, define2 of the
					// first online payment is used.
					this.Define3 = ((this.payCode == SysConfig.HLMPayCode && returnForm.Define3 != "" && !string.IsNullOrEmpty(returnForm.Define3)) ? returnForm.Define3 : ((this.payCode != SysConfig.HLMPayCode) ? returnForm.Define3 : returnFormModel.objOnlineSalesH.payments[0].define2));
					this.strPayTransId = returnForm.ReturnPayTransId;
					this.pwd = returnForm.pwd;
					// Deduction is returned only when the dialog returned a positive deduct value.
					if (this.returnDeductValue > 0m)
					{
						this.isDeduct = true;
					}
					else
					{
						this.isDeduct = false;
					}
					// Flags an apportioned return amount when the refund differs from amtCost, or
					// when isYHJ is set and they are equal. It is only ever set to true here, so a
					// previous true stays.
					if (this.returnCost != this.amtCost || (this.isYHJ && this.returnCost == this.amtCost))
					{
						this.isFenTanReturnAmt = true;
					}
				}
			}
			else
			{
				// Automatic path: the amount of the "SZ" payment goes back as a customer charge
				// using the "SZHK" payment. A failed charge aborts before the save.
				decimal result = this.lstSalesPays.Find((SalesPayMaster p) => p.PayCode.Equals("SZ")).PayAmt;
				SalesHMaster sales = DrasaRia.Common.CommonClone.ObjClone<SalesHMaster>.DeepClone(salesHMaster);
				sales.SalesNo = salesHMaster.ReturnSalesNo;
				if (!CommonSales.GetInstance().SetCustCharge(this.curCustMaster, result, DrasaRia.SysConfig.GetInstance().G_LstPayment.Find((PaymentMaster p) => p.PayCode == "SZHK"), sales, base.StoreId, base.POSId))
				{
					return;
				}
				this.returnPointValue = returnFormModel.pointValue;
				this.returnDeductValue = returnFormModel.deductValue;
				lstTwoPay = this.lstSalesPays;
				// Without a dialog, the refund amount, points and deduction come straight from
				// returnFormModel. isPrimaryR is forced true, so this path ends in
				// ReturnOfByPrimary with no Refund call.
				this.returnCost = this.TTLSalesAmt(returnFormModel.amtReturn);
				this.isJZ = false;
				this.isPrint = false;
				if (this.returnDeductValue > 0m)
				{
					this.isDeduct = true;
				}
				else
				{
					this.isDeduct = false;
				}
				this.isPrimaryR = true;
			}
			// Refund to the "储值卡" pay type recharges the customer's card first. With isYHJ the
			// yhjPayAmt part is excluded, so returnCost 80 with yhjPayAmt 30 recharges 50. A
			// non-empty message aborts before the save.
			if (this.returnPayType == "储值卡")
			{
				decimal cardRefundAmt = default(decimal);
				cardRefundAmt = this.returnCost;
				if (this.isYHJ)
				{
					cardRefundAmt = this.returnCost - this.yhjPayAmt;
				}
				string rechargeMsg = this.SetRecharge(salesHMaster.CustId, cardRefundAmt, this.isPrint, this.CurrentPayment, salesHMaster);
				salesHMaster.CustBalance = salesHMaster.CustBalance;
				if (rechargeMsg != "")
				{
					DrasaRiaMessageBox.ShowMsg(rechargeMsg, "提示", new int[0]);
					return;
				}
			}
			// The point record's sign depends on isPC: a returnPointValue of 12 becomes +12 when
			// isPC is set and −12 otherwise. Zero or a negative value drops the point record so
			// none is saved.
			if (this.isPoint)
			{
				if (this.returnPointValue > 0m)
				{
					if (this.isPC)
					{
						if (this.objPoint != null)
						{
							this.objPoint.pointValue = Math.Abs(this.returnPointValue);
						}
					}
					else if (this.objPoint != null)
					{
						this.objPoint.pointValue = -Math.Abs(this.returnPointValue);
					}
				}
				else
				{
					this.objPoint = null;
				}
			}
			if (this.lstPointBouns != null && this.lstPointBouns.posSalesmanBonusList != null && this.lstPointBouns.posSalesmanBonusList.Count > 0)
			{
				// Spreads salesman deductions over the returned lines, but only when the original
				// sale has bonus entries.
				this.SetDeductShare(returnDetails, this.deductBili, this.deductItemValue, this.deductQty, salesHMaster, this.isFenTanReturnAmt, this.isAll);
			}
			// For combo trading, each returned main line (relatedType "M" with a parentSpuId) gets
			// attached the "G" lines from SalesDetailList with the same parentSpuId whose mPid
			// equals the main line's id.
			if (SysConfig.GetInstance().TradeType == TradeTypeEnum.COMBO && this.SalesDetailList != null && this.SalesDetailList.Count > 0)
			{
				foreach (SalesDetailMaster objDetail in returnDetails)
				{
					if (!string.IsNullOrEmpty(objDetail.parentSpuId) && !string.IsNullOrEmpty(objDetail.relatedType) && objDetail.relatedType.Equals("M"))
					{
						List<SalesDetailMaster> comboDetails = this.SalesDetailList.FindAll((SalesDetailMaster p) => !string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("G") && p.parentSpuId.Equals(objDetail.parentSpuId) && !string.IsNullOrEmpty(p.mPid) && p.mPid.Equals(objDetail.id));
						if (comboDetails != null && comboDetails.Count > 0)
						{
							objDetail.LstComboSales = comboDetails;
						}
					}
				}
			}
			bool isDisorderSalesNo = DrasaRia.SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1";
			if (returnDetails != null && returnDetails.Count > 0)
			{
				foreach (SalesDetailMaster returnDetail in returnDetails)
				{
					// If the item lookup returns null, both IsInventory and SourceGoodsId default
					// to "0".
					ItemMaster itemMaster = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetItemInfo(returnDetail.ItemId);
					returnDetail.IsInventory = ((itemMaster != null) ? itemMaster.IsInventory : "0");
					returnDetail.SourceGoodsId = ((itemMaster != null) ? itemMaster.SourceGoodsId : "0");
				}
			}
			// The header's point total is never positive. The prior total is the original
			// before-points plus the original sale's points: 100 and 20 give 120, and a
			// returnPointValue of 20 is logged as −20.
			salesHMaster.TTLPointValue = -Math.Abs(this.returnPointValue);
			this.beforeTTLPoint = DataParse.GetDecimal(objSalesH.beforeTTLPoint, new int[0]) + DataParse.GetDecimal(objSalesH.tTLPointValue, new int[0]);
			salesHMaster.BeforeTTLPoint = this.beforeTTLPoint;
			DrasaRia.TLog.Log.SaveLogByBusiness("退货前总积分:" + this.beforeTTLPoint + ",本次退货积分:" + -Math.Abs(this.returnPointValue));
			ReturnSaveMethodModel returnSaveMethodModel = new ReturnSaveMethodModel();
			returnSaveMethodModel.strSalesNo = objSalesH.salesNo;
			returnSaveMethodModel.objReturnSalesH = salesHMaster;
			returnSaveMethodModel.lstDetail = returnDetails;
			returnSaveMethodModel.strChangePayCode = base.ChangePayCode;
			returnSaveMethodModel.boolInsertStock = boolInsertStock;
			returnSaveMethodModel.strHandoverId = SysConfig.GetInstance().HandoverHId;
			returnSaveMethodModel.isFenTanReturnAmt = this.isFenTanReturnAmt;
			returnSaveMethodModel.lastReturnAmt = this.returnCost;
			returnSaveMethodModel.returnAmt = this.amtCost;
			returnSaveMethodModel.returnPayTypeName = this.returnPayType;
			returnSaveMethodModel.curPayment = this.CurrentPayment;
			returnSaveMethodModel.boolCustCharge = this.isCustCharge;
			returnSaveMethodModel.objPoint = this.objPoint;
			// profitStatus is set false only for a sale with a point record, point type 3 and a
			// positive ConsumeAmt; otherwise it keeps the model's default.
			if (this.objPoint != null && SysConfig.GetInstance().G_CustPointConfig.ByPointType == 3 && SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0m)
			{
				returnSaveMethodModel.profitStatus = false;
			}
			returnSaveMethodModel.isReturnPoint = this.isPoint;
			returnSaveMethodModel.staffMaster = SysConfig.GetInstance().G_LoginStaff;
			returnSaveMethodModel.objSalesManBonus = this.salesManBonusList;
			returnSaveMethodModel.isReturnDeduct = this.isDeduct;
			returnSaveMethodModel.isJiZhang = this.isJZ;
			returnSaveMethodModel.isPrimaryR = this.isPrimaryR;
			returnSaveMethodModel.strPcbatchNo = this.pcBatchNo;
			returnSaveMethodModel.beforeTTLPoint = this.beforeTTLPoint;
			returnSaveMethodModel.strPayChannel = this.strPayType;
			returnSaveMethodModel.isReturnAll = this.isAll;
			returnSaveMethodModel.isSalesAllNoPointPC = this.isSalesAllNoPointPC;
			returnSaveMethodModel.tradeType = SysConfig.GetInstance().TradeType;
			returnSaveMethodModel.strPayTransId = this.strPayTransId;
            returnSaveMethodModel.isDisorderSalesNo = isDisorderSalesNo;
			returnSaveMethodModel.strPayType = this.strPayType;
			returnSaveMethodModel.yhjPayAmt = this.yhjPayAmt;
			// isYHHPay is true only for isYHJ sales refunded by a pay type other than "现金".
			returnSaveMethodModel.isYHHPay = this.isYHJ && this.returnPayType != "现金";
			returnSaveMethodModel.groupSalesCost = (SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1");
			returnSaveMethodModel.isSv = (SysConfig.GetInstance().G_StoreInfo.TradeType == "sv");
			returnSaveMethodModel.pointCashInAmt = this.pointCashInAmt;
			returnSaveMethodModel.isSzRestoreReturn = isAllRefund;
			returnSaveMethodModel.isBHDBAmt = this.isBHDBAmt;
            // A full refund of an "R" header carries the original discount totals over as
            // negatives.
            if (this.bRefundAll && returnSaveMethodModel.objReturnSalesH.SalesType == "R")
			{
				returnSaveMethodModel.objReturnSalesH.FullOrderTTLDiscAmt = -DrasaRia.TData.DataParse.GetDecimal(objSalesH.fullOrderTTLDiscAmt, new int[0]);
				returnSaveMethodModel.objReturnSalesH.SingleTTLDiscAmt = -DrasaRia.TData.DataParse.GetDecimal(objSalesH.singleTTLDiscAmt, new int[0]);
			}
            ResultModelReturn<string> resultTemp = new ResultModelReturn<string>();
			// The save runs inside the waiting dialog's delegate. resultTemp is captured by the
			// closure, so the value assigned there is read after ShowDialog returns.
			FrmWaiting frmWaiting = new FrmWaiting(delegate(object objReturn, EventArgs args)
			{
				resultTemp = DrasaRia.ItemManage.BLL.SalesCommonBLL.GetInstance().SaveReturnByPartTicketYun(returnSaveMethodModel, this.isRefundAll, lstTwoPay, this.bRefundAll);
			}, 60, "正在加载数据,请稍后...", false, true);
			frmWaiting.StartPosition = FormStartPosition.CenterScreen;
			frmWaiting.ShowDialog();
			// A non-empty Message from the waiting form counts as failure and aborts after
			// cleanup. The timers are disposed and nulled before the form itself.
			this.Msg = (frmWaiting.Message ?? "");
			frmWaiting.timer1.Dispose();
			frmWaiting.timer1 = null;
			frmWaiting._Timer.Dispose();
			frmWaiting._Timer = null;
			frmWaiting.Dispose();
			frmWaiting = null;
			GC.Collect();
			GC.WaitForPendingFinalizers();
			if (!string.IsNullOrEmpty(this.Msg))
			{
				DrasaRiaMessageBox.ShowMsg(this.Msg, new int[0]);
				return;
			}
			if (resultTemp.IsSuccess)
			{
				if (this.isPoint && this.isPC)
				{
					this.ExecuteDeductibleCash(salesHMaster, this.pointValue);
					List<DBSQLCommand> listCommand = new List<DBSQLCommand>();
					ResultModelReturn<string> resultModelReturn = new ResultModelReturn<string>();
					SalesPayMaster salesPayMaster = new SalesPayMaster();
					PaymentMaster modelPayCode = DrasaRia.ItemManage.BLL.PaymentBLL.GetInstance().GetModelPayCode("PC");
					if (modelPayCode != null)
					{
						salesPayMaster.PayCode = modelPayCode.PayCode;
						salesPayMaster.PayId = modelPayCode.Id;
						salesPayMaster.PayName = modelPayCode.PayName;
						salesPayMaster.SalesType = salesHMaster.SalesType;
						salesPayMaster.AllowPoint = modelPayCode.AllowPoint;
						salesPayMaster.ChangeFlag = 0;
						salesPayMaster.SalesNo = salesHMaster.SalesNo;
						salesPayMaster.SalesId = salesHMaster.Id;
						salesPayMaster.StoreId = salesHMaster.StoreId;
						salesPayMaster.StoreCode = salesHMaster.StoreCode;
						salesPayMaster.storeSysCode = salesHMaster.storeSysCode;
						salesPayMaster.CreatedBy = salesHMaster.CreatedBy;
						salesPayMaster.CreatedTime = DrasaRia.Common.Utils.CurrentDateTimeToString;
						salesPayMaster.Id = DrasaRia.Common.Utils.GuidToStringID();
						salesPayMaster.IsUpload = 0;
						salesPayMaster.PayAmt = -this.pointCashInAmt;
						salesPayMaster.PayDate = salesHMaster.SalesDate;
						salesPayMaster.POSId = salesHMaster.POSId;
						salesPayMaster.LineNo = new int?(1);
						salesPayMaster.StoreName = salesHMaster.StoreName;
						salesPayMaster.HandoverId = returnSaveMethodModel.strHandoverId;
						salesPayMaster.CashierId = SysConfig.GetInstance().G_LoginStaff.Id;
						salesPayMaster.CashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
						salesPayMaster.CashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
						salesPayMaster.SalesTypeName = "退货单据";
						salesPayMaster.PayTransId = "";
						listCommand.Add(DrasaRia.ItemManage.BLL.SalesPayBLL.GetInstance().AddReturn(salesPayMaster));
						if (!DrasaRia.Common.CommonParam.GetInstance().YunVersionData)
						{
							resultModelReturn.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommand);
						}
						else
						{
							string connect;
							DrasaRia.Common.Utils.GetDefaultSalesConnect(out connect);
							resultModelReturn.IsSuccess = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommand);
						}
						if (!resultModelReturn.IsSuccess)
						{
							DrasaRia.TLog.Log.SaveLogByBusiness("退货写积分抵扣支付流水失败!");
						}
						else if (SysConfig.IsNetworkOnline)
						{
							this.UploadStoreInOutCome();
							if (!string.IsNullOrEmpty(uploadResult) && uploadResult.Equals("上传成功"))
							{
								DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("操作人员：{0},退货上传积分抵现支付流水成功", base.StaffName));
							}
						}
					}
					else
					{
						DrasaRia.TLog.Log.SaveLogByBusiness("退货写积分抵扣支付流水时,没有找到积分抵扣支付方式");
					}
				}
				if (this.isPrimaryR)
				{
					if (!isSzAndRbPay)
					{
						// decimal.Round rounds to even, so a returnCost of 12.345 is refunded as
						// 12.34. A failed refund calls BadReturnOfByPrimary and stops. A
						// successful one continues only when ReturnOfByPrimary succeeds.
						if (this.Refund(decimal.Round(this.returnCost, 2), this.payCode, this.payName, this.thirdOrderID, this.salesNo, this.amtTotal, this.isRefundAll))
						{
							if (!this.ReturnOfByPrimary(objSalesH, resultTemp, returnSaveMethodModel, salesHMaster))
							{
								return;
							}
						}
						else
						{
							this.BadReturnOfByPrimary(objSalesH);
							return;
						}
					}
					else
					{
						// Only reached when isSzAndRbPay is set, so this branch always continues to
						// ReturnOfByPrimary.
						if (!isSzAndRbPay)
						{
							this.BadReturnOfByPrimary(objSalesH);
							return;
						}
						if (!this.ReturnOfByPrimary(objSalesH, resultTemp, returnSaveMethodModel, salesHMaster))
						{
							return;
						}
					}
				}
				else
				{
					// Non-primary path: a second waiting dialog asks GetYunReturn for the original
					// sale number with t3dStatus "0". A message or an unsuccessful result aborts.
					this.t3dStatus = "0";
					ResultModel<WaimaiReturnData> resultWrite = new ResultModel<WaimaiReturnData>();
					frmWaiting = new FrmWaiting(delegate(object objReturn, EventArgs args)
					{
						resultWrite = ItemBLL.getInstance().GetYunReturn(objSalesH.salesNo, this.t3dStatus);
					}, 60, "正在加载数据,请稍后...", false, true);
					frmWaiting.StartPosition = FormStartPosition.CenterScreen;
					frmWaiting.ShowDialog();
					this.Msg = (frmWaiting.Message ?? "");
					frmWaiting.timer1.Dispose();
					frmWaiting.timer1 = null;
					frmWaiting._Timer.Dispose();
					frmWaiting._Timer = null;
					frmWaiting.Dispose();
					frmWaiting = null;
					GC.Collect();
					GC.WaitForPendingFinalizers();
					if (!string.IsNullOrEmpty(this.Msg))
					{
						DrasaRiaMessageBox.ShowMsg(this.Msg, new int[0]);
						return;
					}
					if (!resultWrite.IsSuccess)
					{
						DrasaRiaMessageBox.ShowMsg(resultWrite.ErrorMessage, "退货", new int[0]);
						return;
					}
					// Code "0" carries the return record as JSON. Zero shop prices and amounts
					// fall back to the sales values, so ShopPrice 0 with SalesPrice 5 becomes 5.
					if (resultWrite.Data.code != null && resultWrite.Data.code.Equals("0"))
					{
						WaimaiReturnData data = resultWrite.Data;
						JsonFile<YunReturnPrintMaster> jsonFile = new JsonFile<YunReturnPrintMaster>();
						YunReturnPrintMaster instanceByStr = jsonFile.GetInstanceByStr(data.data);
						if (instanceByStr != null)
						{
							instanceByStr.posSalesdetail.ForEach(delegate(SalesDetailReturnMaser p)
							{
								p.ShopPrice = ((p.ShopPrice == 0m) ? p.SalesPrice : p.ShopPrice);
								p.ShopAmt = ((p.ShopAmt == 0m) ? p.SalesAmt : p.ShopAmt);
							});
						}
						// For stores whose trade type is not "sv" (case-insensitive), the commands
						// the save left in resultTemp.listCommand are executed only now, after the
						// server confirmed. For "sv" stores, IsSuccess keeps the save's value.
						if (string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) != 0)
						{
							if (!DrasaRia.Common.CommonParam.GetInstance().YunVersionData)
							{
								resultTemp.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(resultTemp.listCommand);
							}
							else
							{
								string salesConnect;
								DrasaRia.Common.Utils.GetDefaultSalesConnect(out salesConnect);
								resultTemp.IsSuccess = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(resultTemp.listCommand);
							}
							if (resultTemp.IsSuccess)
							{
								// Handover detail is written separately and its result only
								// logged, so a failure here does not undo the return.
								if (DrasaRia.Common.CommonParam.GetInstance().NeedHandover && instanceByStr.posSalespay != null && instanceByStr.posSalespay.Count > 0)
								{
									returnSaveMethodModel.LstSalesPay = instanceByStr.posSalespay;
									List<DBSQLCommand> handoverCommands = new List<DBSQLCommand>();
									DrasaRia.ItemManage.BLL.SalesCommonBLL.GetInstance().SaveHandoverDetail(null, returnSaveMethodModel, null, handoverCommands, null, default(decimal));
									if (handoverCommands != null && handoverCommands.Count > 0)
									{
										bool value = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(handoverCommands);
										DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("销售在线退货单{0}写入交班明细{1}", returnSaveMethodModel.objReturnSalesH.SalesNo, value));
									}
								}
								// The day's running number advances by one when it has a value (7
								// becomes 8); a null stays null.
								int? dayMaxNo = DrasaRia.ItemManage.BLL.SalesHBLL.nDayMaxNo;
								DrasaRia.ItemManage.BLL.SalesHBLL.nDayMaxNo = ((dayMaxNo == null) ? null : new int?(dayMaxNo.GetValueOrDefault() + 1));
							}
						}
						if (resultTemp.IsSuccess)
						{
							// The drawer opens only for an "RB" refund with a linked cash box. The
							// command goes to the configured sale printer, or the default printer
							// when none is set, and only if the printer settings are valid.
							if (this.CurrentPayment != null && this.CurrentPayment.PayCode == "RB" && DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
							{
								using (PrintDocument printDocument = new PrintDocument())
								{
									string salePrinter = DrasaRia.SysConfig.GetInstance().SysINIData.SalePrinter;
									printDocument.PrinterSettings.PrinterName = (string.IsNullOrEmpty(salePrinter) ? printDocument.DefaultPageSettings.PrinterSettings.PrinterName : salePrinter);
									if (printDocument.PrinterSettings.IsValid)
									{
										PrinterCmd.SetOpenCashdraw(DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
										PrinterCmd.SendCmd(printDocument.PrinterSettings.PrinterName, CMDTYPE.CASHDRWAER);
									}
								}
							}
							DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("单号:[{0}]商品退货成功,应退金额:{1}", this.objSalesHMaster.salesNo, this.returnCost));
							DrasaRiaMessageBox.ShowMsg(string.Format("退货成功,应退金额:{0}", this.returnCost), new int[0]);
							// The customer point ledger is uploaded only for returns without point
							// cash-in, and only while the network is online.
							if (!this.isPC && SysConfig.IsNetworkOnline)
							{
								this.UploadCustPointLedger();
								if (!string.IsNullOrEmpty(uploadResult) && uploadResult.Equals("上传成功"))
								{
									DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("操作人员：{0},在线退货上传积分流水成功", base.StaffName));
								}
							}
							// Print choice depends on settings. New wholesale printing with a "W"
							// sale status uses the prepared ticket table. Setting 244 set to "1"
							// uses that same table when new printing is on, or else sets
							// strReturnSales and prints wholesale on a background thread. Any
							// other case prints from the returned header, detail and payment
							// lists.
							if (base.AllowPrint)
							{
								string isOpenNewWholesalePrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
								string saleStatus = salesHMaster.SaleStatus;
								if (isOpenNewWholesalePrint == "1" && saleStatus.Contains("W"))
								{
									CommonSales.GetInstance().PrintTicketId = salesHMaster.Id;
									CommonSales.GetInstance().PrintWholeSalesTicketNew();
									if (CommonSales.GetInstance().dt != null)
									{
										using (DrasaRia.FrmCommonPrint frmCommonPrint = new DrasaRia.FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
										{
										}
									}
								}
								else if (INIFile.GetInstance().IniReadValue("POS", INIType.Sys_Setting_244.ToString()) == "1")
								{
									if (isOpenNewWholesalePrint == "1")
									{
										CommonSales.GetInstance().PrintTicketId = salesHMaster.Id;
										CommonSales.GetInstance().PrintWholeSalesTicketNew();
										if (CommonSales.GetInstance().dt != null)
										{
											using (DrasaRia.FrmCommonPrint frmCommonPrint = new DrasaRia.FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
											{
											}
										}
									}
									else
									{
										DrasaRia.SysConfig.GetInstance().strReturnSales = "1";
										CommonSales.GetInstance().PrintTicketId = salesHMaster.Id;
										new Thread(new ThreadStart(CommonSales.GetInstance().PrintWholeSalesTicket))
										{
											IsBackground = true
										}.Start();
									}
								}
								else
								{
									using (DrasaRia.FrmCommonPrint frmCommonPrint = new DrasaRia.FrmCommonPrint(instanceByStr.posSalesh, instanceByStr.posSalesdetail, instanceByStr.posSalespay))
									{
									}
								}
							}
							this.Bind();
							// strReturnSales is cleared after Bind.
							DrasaRia.SysConfig.GetInstance().strReturnSales = "";
						}
						else
						{
							DrasaRiaMessageBox.ShowMsg("退货失败", new int[0]);
							DrasaRia.TLog.Log.SaveLogByError(string.Format("商品退货 单号:[{0}]商品退货失败", this.objSalesHMaster.salesNo));
						}
					}
					else if (resultWrite.Data.code != null && resultWrite.Data.code.Equals("1"))
					{
						DrasaRiaMessageBox.ShowMsg(resultWrite.Data.msg, "退货", new int[0]);
						return;
					}
				}
				// After either success path, any store setting whose platformType contains "TTL"
				// hands the return header and lines to TTLSalestransServices through the
				// CurrSalesMaster and CurrSalesDetail fields, on a background thread.
				List<StoreElecsetting> storeElecset = DrasaRia.SysConfig.GetInstance().StoreElecset;
				bool hasTtlPlatform = false;
				for (int i = 0; i < storeElecset.Count; i++)
				{
					if (storeElecset[i].platformType.Contains("TTL"))
					{
						hasTtlPlatform = true;
					}
				}
				if (hasTtlPlatform)
				{
					this.CurrSalesMaster = salesHMaster;
					this.CurrSalesDetail = returnDetails;
					new Thread(new ThreadStart(this.TTLSalestransServices))
					{
						IsBackground = true
					}.Start();
					return;
				}
			}
			else
			{
				// A failed save shows and logs its error message; nothing after the save has run.
				DrasaRiaMessageBox.ShowMsg(resultTemp.ErrorMessage, new int[0]);
				DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品退货失败 {0}", resultTemp.ErrorMessage));
			}
		}
    }
}

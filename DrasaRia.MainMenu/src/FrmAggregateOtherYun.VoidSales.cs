/*
 * Voids a cloud-stored sale or deletes pending orders, choosing the action by the current caption
 * of btnVoidSales. A void first checks login and the staff's void permission, then blocks
 * gift-card and cash-back sales. It then clears coupon records, credit-account ledgers, or
 * stored-value and online payments as needed, and finally posts a "V" return to the cloud through
 * PostYunWrite. After the cloud accepts it, the sale is fetched back, saved locally unless the
 * store trades as "sv", optionally printed, and, when the dialog answer was Yes,
 * VoidSalesMultiplexing reloads its lines into the main sales screen. The rest of the file
 * validates return quantities typed into the detail grid and drives the return-all flow.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public partial class FrmAggregateOtherYun : DrasaRia.BaseForm
	{
		/// <summary>
		/// The button caption selects the mode. "取消单据F8" voids the selected sale and "删除F8" deletes
		/// the selected order sheet through the cloud. Any other caption deletes the selected
		/// pending order held locally.
		/// </summary>
		private void btnVoidSales_Click(object sender, EventArgs e)
		{
			// Set only inside PostYunWrite once the cloud returns code "0". It is read after the
			// dialog closes to decide whether the sale is reloaded for reuse.
			bool isVoided = false;
			// Posts the void and handles everything after the cloud accepts it: fetching the
			// voided sale back, saving it locally, printing, and rebinding the grid. Every outcome
			// is reported by message box, and the only result it passes back is isVoided.
			void PostYunWrite(DrasaRia.ItemManage.Entity.YunReturnMaster yunReturnMaster, string strSalesNo)
			{
				// The cloud endpoint is sent camelCase property names, so YunReturnMaster.SalesNo
				// would serialize as "salesNo".
				JsonSerializerSettings jsonSetting = new JsonSerializerSettings
				{
					ContractResolver = new CamelCasePropertyNamesContractResolver()
				};
				string strWriteParam = JsonConvert.SerializeObject(yunReturnMaster, Formatting.None, jsonSetting);
				ResultModel<DrasaRia.ItemManage.Entity.WaimaiReturnData> rmWrite = ItemBLL.getInstance().PosYunReturn(strWriteParam);
				if (rmWrite.IsSuccess)
				{
					if (rmWrite.Data.code != null && rmWrite.Data.code.Equals("0"))
					{
						isVoided = true;
						string t3dStatus = "0";
						// Status "0" asks the cloud for the voided sale itself. The "删除F8" branch
						// uses status "1" on the same call instead.
						ResultModel<DrasaRia.ItemManage.Entity.WaimaiReturnData> rmWriteRead = ItemBLL.getInstance().GetYunReturn(strSalesNo, t3dStatus);
						if (!rmWriteRead.IsSuccess)
						{
							DrasaRiaMessageBox.ShowMsg(rmWriteRead.ErrorMessage, "取消单据");
							return;
						}
						if (rmWriteRead.Data.code != null && rmWriteRead.Data.code.Equals("0"))
						{
							DrasaRia.ItemManage.Entity.WaimaiReturnData instance = rmWriteRead.Data;
							JsonFile<DrasaRia.ItemManage.Entity.YunReturnPrintMaster> jsonFileObj = new JsonFile<DrasaRia.ItemManage.Entity.YunReturnPrintMaster>();
							DrasaRia.ItemManage.Entity.YunReturnPrintMaster posObj = jsonFileObj.GetInstanceByStr(instance.data);
							if (posObj != null)
							{
								// Lines whose shop price or amount is zero fall back to the sales
								// figures. For example, ShopPrice 0 with SalesPrice 12.5 becomes
								// 12.5, while a nonzero ShopAmt is left as it is.
								posObj.posSalesdetail.ForEach(delegate(DrasaRia.ItemManage.Entity.SalesDetailReturnMaser p)
								{
									p.ShopPrice = ((p.ShopPrice == 0m) ? p.SalesPrice : p.ShopPrice);
									p.ShopAmt = ((p.ShopAmt == 0m) ? p.SalesAmt : p.ShopAmt);
								});
							}
							// A store whose TradeType is "sv" (case-insensitive) skips the local
							// insert and goes straight to the message, the print and the rebind.
							// Any other store must first succeed at InsertSales, or nothing is
							// printed.
							if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", ignoreCase: true) == 0)
							{
								DrasaRiaMessageBox.ShowMsg(string.Format("销售单[{0}]取消成功", strSalesNo), "取消单据");
								if (base.AllowPrint)
								{
									string IsOpenNewWholesalePrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
									string SaleStatus = posObj.posSalesh.SaleStatus;
									// The wholesale print path is taken only when the new
									// wholesale print switch is "1" and the sale status contains
									// "W". Otherwise the plain header/detail/payment ticket form
									// is used.
									if (IsOpenNewWholesalePrint == "1" && SaleStatus.Contains("W"))
									{
										if (SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1")
										{
											// The print form is only constructed and then disposed
											// by the using block; it is never shown here.
											using (FrmCommonPrint frm2 = new FrmCommonPrint(posObj.posSalesh, posObj.posSalesdetail, posObj.posSalespay))
											{
											}
										}
										else
										{
											// PrintWholeSalesTicketNew works from PrintTicketId
											// and leaves its output in CommonSales.dt and sales. A
											// null dt means nothing is printed.
											CommonSales.GetInstance().PrintTicketId = posObj.posSalesh.Id;
											CommonSales.GetInstance().PrintWholeSalesTicketNew();
											if (CommonSales.GetInstance().dt != null)
											{
												using (FrmCommonPrint frm2 = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
												{
												}
											}
										}
									}
									else
									{
										using (FrmCommonPrint frm2 = new FrmCommonPrint(posObj.posSalesh, posObj.posSalesdetail, posObj.posSalespay))
										{
										}
									}
								}
								// Rebinding reloads the sales grid so that the voided sale shows
								// its new state.
								Bind();
							}
							else if (InsertSales(posObj, "取消单据").IsSuccess)
							{
								DrasaRiaMessageBox.ShowMsg(string.Format("销售单[{0}]取消成功", strSalesNo), "取消单据");
								if (base.AllowPrint)
								{
									string IsOpenNewWholesalePrint2 = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
									string SaleStatus2 = posObj.posSalesh.SaleStatus;
									if (IsOpenNewWholesalePrint2 == "1" && SaleStatus2.Contains("W"))
									{
										if (SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1")
										{
											using (FrmCommonPrint frm = new FrmCommonPrint(posObj.posSalesh, posObj.posSalesdetail, posObj.posSalespay))
											{
											}
										}
										else
										{
											CommonSales.GetInstance().PrintTicketId = posObj.posSalesh.Id;
											CommonSales.GetInstance().PrintWholeSalesTicketNew();
											if (CommonSales.GetInstance().dt != null)
											{
												using (FrmCommonPrint frm = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
												{
												}
											}
										}
									}
									else
									{
										using (FrmCommonPrint frm = new FrmCommonPrint(posObj.posSalesh, posObj.posSalesdetail, posObj.posSalespay))
										{
										}
									}
								}
								Bind();
							}
							else
							{
								DrasaRiaMessageBox.ShowMsg(string.Format("销售单[{0}]取消失败", strSalesNo), "取消单据");
								Log.SaveLogByError($"销售单[{strSalesNo}]取消失败.");
							}
						}
						else if (rmWriteRead.Data.code != null && rmWriteRead.Data.code.Equals("1"))
						{
							DrasaRiaMessageBox.ShowMsg(rmWriteRead.Data.msg, "取消单据");
						}
						return;
					}
					// Code "1" carries a server message. Other non-zero codes end silently.
					if (rmWrite.Data.code != null && rmWrite.Data.code.Equals("1"))
					{
						DrasaRiaMessageBox.ShowMsg(rmWrite.Data.msg, "取消单据");
					}
				}
				else if (!string.IsNullOrEmpty(rmWrite.ErrorMessage))
				{
					DrasaRiaMessageBox.ShowMsg(rmWrite.ErrorMessage);
				}
				else
				{
					DrasaRiaMessageBox.ShowMsg(rmWrite.Data.msg);
				}
			}
			string message = "";
			// Voiding needs a valid merchant login or a reachable network. The same check guards
			// all three caption modes.
			if (!DrasaRia.BaseForm.VerifyLogin(ref message))
			{
				DrasaRiaMessageBox.ShowMsg("商家密码错误或者网络异常,不允许取消单据.");
			}
			else if (string.Compare(btnVoidSales.Text, "取消单据F8", ignoreCase: true) == 0)
			{
				// The void goes ahead only when either the staff's VoidTicket flag or the
				// VoidTicket staff rule grants it. Otherwise this branch just re-enables and
				// recolours the button and sets isVoidSales.
				if (!SysConfig.GetInstance().G_LoginStaff.VoidTicket && !DrasaRia.BaseForm.GetStaffRule(DrasaRia.BaseForm.Authorize.VoidTicket, base.StaffCode))
				{
					btnVoidSales.Enabled = true;
					btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
					isVoidSales = true;
				}
				else if (dgvH.SelectedCells.Count != 0 && objSalesHMaster != null && !string.IsNullOrEmpty(objSalesHMaster.salesNo))
				{
					string salesType = objSalesHMaster.salesType;
					string strSalesId = objSalesHMaster.id;
					string remark = objSalesHMaster.remark;
					string strSalesNo = objSalesHMaster.salesNo;
					decimal giftCardTotalAmount = 0m;
					// Any positive gift-card payment total on the sale blocks the void. A missing
					// or empty gift-card list counts as zero.
					if (lstPointBouns != null && lstPointBouns.posSalesPayGWKList != null && lstPointBouns.posSalesPayGWKList.Count > 0)
					{
						giftCardTotalAmount = lstPointBouns.posSalesPayGWKList.Sum((DrasaRia.API.salesPayGWK p) => p.payAmt);
					}
					if (giftCardTotalAmount > 0m)
					{
						DrasaRiaMessageBox.ShowMsg("包含购物卡支付方式的单据不允许取消单据!", "提示");
						return;
					}
					if (!string.IsNullOrEmpty(remark) && remark.Contains("会员消费满额返现"))
					{
						DrasaRiaMessageBox.ShowMsg("会员消费满额返现的销售单不支持取消单据.", "商品退货");
						return;
					}
					DrasaRia.ItemManage.Entity.YunReturnMaster yunReturnMaster = new DrasaRia.ItemManage.Entity.YunReturnMaster();
					// Batch number is the sales number with a "PC_" prefix, so sale S001 becomes
					// "PC_S001". orderType "V" marks the request as a void rather than a return.
					yunReturnMaster.pcBatchNo = "PC_" + strSalesNo;
					yunReturnMaster.salesNo = strSalesNo;
					yunReturnMaster.orderType = "V";
					yunReturnMaster.handOverId = SysConfig.GetInstance().HandoverHId;
					yunReturnMaster.posId = SysConfig.POSId;
					yunReturnMaster.posType = SysConfig.POSType;
					yunReturnMaster.cashierId = base.StaffId;
					yunReturnMaster.cashierCode = base.StaffCode;
					yunReturnMaster.cashierName = base.StaffName;
					if (!string.IsNullOrEmpty(strSalesId))
					{
						using (FrmCancelAndReuse frmViod = new FrmCancelAndReuse("您确认取消销售单据[" + strSalesNo + "]吗?", "取消销售", CommonAPI.Pifu, salesType))
						{
							frmViod.StartPosition = FormStartPosition.CenterScreen;
							frmViod.TopMost = true;
							frmViod.ShowDialog();
							DialogResult dr = frmViod.DialogResult;
							// Both Yes and Cancel go on to void the sale; any other result aborts.
							// Only Yes reloads the voided lines into the sales screen at the end.
							if (dr != DialogResult.Yes && dr != DialogResult.Cancel)
							{
								return;
							}
							// Sales whose remark column contains "coupon" must have their coupon
							// usage deleted in the cloud first. Any waiting-form message, failed
							// call or non-"0" code aborts before anything else is undone.
							if ((dgvH.CurrentRow.Cells["remarkN"].Value?.ToString() ?? "").Trim().Contains("coupon"))
							{
								ResultModel<DrasaRia.CustManage.Entity.CustReturnData> ret = new ResultModel<DrasaRia.CustManage.Entity.CustReturnData>();
								// The call runs inside a waiting form with a 30-second limit. A
								// non-empty Message after the form closes signals a timeout or
								// exception, which is logged and shown.
								FrmWaiting frmWaiting = new FrmWaiting(delegate
								{
									ret = CustomerBLL.GetInstance().DoPostCouponsDel(base.StoreId, strSalesId);
								}, 30, "正在获取优惠券使用记录,请稍后...", false, true);
								frmWaiting.StartPosition = FormStartPosition.CenterScreen;
								frmWaiting.ShowDialog(this);
								if (!string.IsNullOrEmpty(frmWaiting.Message))
								{
									Log.SaveLogByBusiness(frmWaiting.Message);
									DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
									return;
								}
								if (!ret.IsSuccess)
								{
									DrasaRiaMessageBox.ShowMsg("获取优惠券使用记录失败");
									return;
								}
								if (ret.IsSuccess)
								{
									if (!ret.Data.code.Equals("0"))
									{
										DrasaRiaMessageBox.ShowMsg(ret.Data.msg ?? "");
										return;
									}
								}
								else
								{
									DrasaRiaMessageBox.ShowMsg(ret.ErrorMessage ?? "");
									return;
								}
							}
							if (!string.IsNullOrEmpty(objSalesHMaster.custId))
							{
								// The customer is loaded here so the background visit-count update
								// and the later reuse can both use it.
								curCustMaster = comCust.GetLstCustById(objSalesHMaster.custId);
							}
							if (AllowReturnAccount)
							{
								string msg = "";
								string posObj = "";
								// For credit-account sales, the cloud credit record is cancelled
								// first. The JSON it returns is then stored in the local ledger,
								// marked as uploaded and tagged with the current handover. A
								// failed local save is only logged, and the void still goes ahead.
								if (DoPostCouponsCancel(strSalesId, ref posObj, out msg))
								{
									JsonFile<CustChargeAccountJson> jsonFileObj2 = new JsonFile<CustChargeAccountJson>();
									CustChargeAccountJson custChargeAccountInfo = jsonFileObj2.GetInstanceByStr(posObj);
									if (custChargeAccountInfo != null)
									{
										custChargeAccountInfo.isUpload = "1";
										custChargeAccountInfo.handoverId = SysConfig.GetInstance().HandoverHId;
										List<CustChargeAccountJson> listAccount = new List<CustChargeAccountJson>
										{
											custChargeAccountInfo
										};
										if (CustBLL.GetInstance().AddCustChargeLedger(listAccount))
										{
											Log.SaveLogByBusiness("先取消云端赊账记录，再取消本地赊账记录成功");
										}
										else
										{
											Log.SaveLogByBusiness("先取消云端赊账记录成功，再取消本地赊账记录失败");
										}
									}
									if (curCustMaster != null)
									{
										// The customer's visit-count update runs on a background
										// thread, so the void does not wait for it and its result
										// is not checked.
										new Thread(delegate ()
										{
											CustomerBLL.GetInstance().HandleTtlTimes(base.StoreId, curCustMaster.id, curCustMaster.custCode, "1");
										})
										{
											IsBackground = true
										}.Start();
									}
									// The cloud void is posted only after the credit cancel has
									// succeeded. A failed cancel logs its message and stops.
									PostYunWrite(yunReturnMaster, strSalesNo);
								}
								else
								{
									Log.SaveLogByBusiness(msg);
									DrasaRiaMessageBox.ShowMsg("单据取消失败");
								}
							}
							else
							{
								// When the account branch is not taken, stored-value and online
								// payments are refunded before the void is posted. The user can
								// decline either refund, which aborts the whole void.
								bool isVipTicket = false;
								if (isVIPPay && !string.IsNullOrEmpty(objSalesHMaster.custId))
								{
									if (DrasaRiaMessageBox.ShowConfirmMsg("取消单据,订单储值卡支付金额将原路退回至储值卡,是否继续", "确认") != DialogResult.Yes)
									{
										return;
									}
									DrasaRia.API.sales thisVIPSalesH = objSalesHMaster;
									List<DrasaRia.ItemManage.Entity.SalesDetailMaster> thisVIPSalesDList = (List<DrasaRia.ItemManage.Entity.SalesDetailMaster>)dgvDetail.DataSource;
									// Every line's ReturnQty is set to its full SalesQty so that
									// SetReturnSalesH builds a full-return header for the refund.
									thisVIPSalesDList.ForEach(delegate(DrasaRia.ItemManage.Entity.SalesDetailMaster p)
									{
										p.ReturnQty = p.SalesQty;
									});
									DrasaRia.ItemManage.Entity.SalesHMaster salesHMaster = new DrasaRia.ItemManage.Entity.SalesHMaster();
									SetReturnSalesH(salesHMaster, thisVIPSalesH, thisVIPSalesDList);
									// The refund goes back through payment code "AD". A non-empty
									// message from SetRecharge means the refund failed, and the
									// void is abandoned.
									CurrentPayment = SysConfig.GetInstance().G_LstPayment.Find((DrasaRia.ItemManage.Entity.PaymentMaster p) => p.PayCode == "AD");
									string rechargeMsg = SetRecharge(thisVIPSalesH.custId, thisTimeVIPPayAmt, false, CurrentPayment, salesHMaster);
									if (rechargeMsg != "")
									{
										DrasaRiaMessageBox.ShowMsg(rechargeMsg, "提示");
										return;
									}
									// A stored-value refund skips the visit-count thread below.
									isVipTicket = true;
								}
								else if (isOnlinePay && OnlinePayCode != "" && !string.IsNullOrEmpty(OnlinePayCode))
								{
									if (DrasaRiaMessageBox.ShowConfirmMsg($"取消单据,订单中[{OnlinePayName}]支付金额将原路退回,是否继续", "确认") != DialogResult.Yes)
									{
										return;
									}
									DrasaRia.API.sales thisOnlineSalesH = objSalesHMaster;
									// A false result from Refund aborts the void. Refund is
									// expected to report its own failure to the user.
									if (!Refund(OnlinePayAmt, OnlinePayCode, OnlinePayName, OnlinePayOrderId, thisOnlineSalesH.salesNo, OnlinePayAmt.ToString(), true))
									{
										return;
									}
								}
								if (!isVipTicket && curCustMaster != null)
								{
									new Thread(delegate ()
									{
										CustomerBLL.GetInstance().HandleTtlTimes(base.StoreId, curCustMaster.id, curCustMaster.custCode, "1");
									})
									{
										IsBackground = true
									}.Start();
								}
								PostYunWrite(yunReturnMaster, strSalesNo);
							}
							// Reload runs only when the cloud accepted the void and the dialog
							// result is Yes.
							if (frmViod.DialogResult == DialogResult.Yes && isVoided)
							{
								VoidSalesMultiplexing(strSalesNo, strSalesId);
							}
						}
					}
				}
			}
			else if (string.Compare(btnVoidSales.Text, "删除F8", ignoreCase: true) == 0)
			{
				string strSalesNR = "";
				if (dgvOrderSheet.CurrentCell != null && dgvOrderSheet.CurrentCell.RowIndex > -1)
				{
					int rowIndex = dgvOrderSheet.CurrentCell.RowIndex;
					strSalesNR = dgvOrderSheet.Rows[rowIndex].Cells["oldSalesNo"].Value.ToString();
					// Status "1" asks the cloud to delete the order sheet identified by the
					// oldSalesNo cell of the current row.
					t3dStatus = "1";
					ResultModel<DrasaRia.ItemManage.Entity.WaimaiReturnData> rmWrite2 = new ResultModel<DrasaRia.ItemManage.Entity.WaimaiReturnData>();
					// The request runs inside a waiting form with a 60-second limit. A non-empty
					// waiting-form Message is copied to Msg and shown before the result is looked
					// at.
					FrmWaiting frmWaiting2 = new FrmWaiting(delegate(object objReturn, EventArgs args)
					{
						rmWrite2 = ItemBLL.getInstance().GetYunReturn(strSalesNR, t3dStatus);
					}, 60, "正在加载数据,请稍后...", false, true);
					frmWaiting2.StartPosition = FormStartPosition.CenterScreen;
					frmWaiting2.ShowDialog();
					if (!string.IsNullOrEmpty(frmWaiting2.Message))
					{
						Msg = frmWaiting2.Message;
						DrasaRiaMessageBox.ShowMsg(Msg);
						return;
					}
					if (!rmWrite2.IsSuccess)
					{
						DrasaRiaMessageBox.ShowMsg(rmWrite2.ErrorMessage, "异常单");
						return;
					}
					// Code "0" means the sheet was deleted, so the order-sheet grid is rebound.
					// Code "1" shows the server's message.
					if (rmWrite2.Data.code != null && rmWrite2.Data.code.Equals("0"))
					{
						DrasaRiaMessageBox.ShowMsg($"删除异常单成功");
						BindOrderSheet();
						return;
					}
					if (rmWrite2.Data.code != null && rmWrite2.Data.code.Equals("1"))
					{
						DrasaRiaMessageBox.ShowMsg(rmWrite2.Data.msg, "异常单");
						return;
					}
				}
				else
				{
					DrasaRiaMessageBox.ShowMsg("无单据信息");
				}
			}
			else if (dgvAbnormalDeils.Rows.Count <= 0)
			{
				DrasaRiaMessageBox.ShowMsg("无单据信息");
			}
			else if (DrasaRiaMessageBox.ShowConfirmMsg($"是否确认删除单据:[{lstSelect.CreatedTime}]", "确认") == DialogResult.Yes)
			{
				ReplaceOrder.ReplaceDeletePutOrderNew(lstSelect.TableSalesNo);
				AbnormalData(null);
			}
		}

		/// <summary>
		/// Loads a just-voided sale back into the main sales screen so it can be rung up again. The
		/// header is looked up in the dgvH list by sales number, and the lines are read from local
		/// SQLite by SalesId in LineNo order.
		/// </summary>
		private void VoidSalesMultiplexing(string strSalesNo, string strSalesId)
		{
			List<DrasaRia.API.sales> dgvList = (List<DrasaRia.API.sales>)dgvH.DataSource;
			DrasaRia.API.sales objSalesH = dgvList.FirstOrDefault((DrasaRia.API.sales p) => p.salesNo == strSalesNo);
			string sql = " And SalesId=@SalesId";
			SQLiteParameter[] sqlParams = new SQLiteParameter[]
			{
				new SQLiteParameter("@SalesId", strSalesId)
			};
			List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lstSelectDMaserList = SalesDetailBLL.GetInstance().GetModelList(sql, sqlParams).OrderBy((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.LineNo).ToList();
			if (lstSelectDMaserList == null)
			{
				return;
			}
			if (objSalesH != null)
			{
				// Retail or wholesale status is copied into both global settings. Sales types "S"
				// and "W" switch to sales mode, and "R" switches to return mode, before the main
				// screen is cleared.
				SysConfig.GetInstance().G_SalesStatusEnum = (objSalesH.StatusType == DrasaRia.Common.SalesStatusType.Retail) ? DrasaRia.Common.SalesStatusEnum.Retail : DrasaRia.Common.SalesStatusEnum.Wholesale;
				CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
				if (objSalesH.salesType == "S" || objSalesH.salesType == "W")
				{
					DrasaRia.BaseForm.SalesMode = true;
				}
				if (objSalesH.salesType == "R")
				{
					DrasaRia.BaseForm.SalesMode = false;
				}
				// The screen that gets cleared and restyled is whichever main form exists: frmMain
				// first, then frmGridMain, otherwise the shared CommonSales state.
				if (frmMain != null)
				{
					frmMain.SalesCompleteByClear(true);
					frmMain.ucCustomer1.SetControlSalesStatus(SysConfig.GetInstance().G_SalesStatusEnum);
					if (DrasaRia.BaseForm.SalesMode)
					{
						frmMain.SetSalesStus();
					}
					if (!DrasaRia.BaseForm.SalesMode)
					{
						frmMain.SetBtnReturnStyle();
					}
				}
				else if (frmGridMain != null)
				{
					frmGridMain.SalesCompleteByClear(true);
					if (DrasaRia.BaseForm.SalesMode)
					{
						frmGridMain.SetSalesStus();
					}
					if (!DrasaRia.BaseForm.SalesMode)
					{
						frmGridMain.SetBtnReturnStyle();
					}
				}
				else
				{
					CommonSales.PosSalesByClear();
				}
			}
			// This flag is raised before any line is scanned, so the scans are treated as a void
			// reuse.
			SysConfig.GetInstance().IsVoidSalesMultiplexing = true;
			// A line whose item is no longer in the local item table is skipped. Every other item
			// is marked returnCancel "1" and scanned with the original quantity.
			lstSelectDMaserList.ForEach(delegate(DrasaRia.ItemManage.Entity.SalesDetailMaster p)
			{
				string sql2 = " And Id=@Id";
				SQLiteParameter[] sqlParams2 = new SQLiteParameter[]
				{
					new SQLiteParameter("@Id", p.ItemId)
				};
				List<DrasaRia.ItemManage.Entity.ItemMaster> modelList = ItemBLL.getInstance().GetModelList(sql2, sqlParams2);
				if (modelList != null && modelList.Count > 0)
				{
					DrasaRia.ItemManage.Entity.ItemMaster model = modelList[0];
					model.returnCancel = "1";
					model.SalesQty = p.SalesQty;
					if (DrasaRia.BaseForm.SalesMode)
					{
						if (frmMain != null)
						{
							frmMain.ScanSKU(model, p.SalesQty);
						}
						else if (frmGridMain != null)
						{
							frmGridMain.ScanSKU(model, p.SalesQty);
						}
					}
					else
					{
						decimal decSalesQty = 0m;
						// In return mode the quantity is made positive only when the sale has no
						// original return number. For example, -2 becomes 2 when returnSalesNo is
						// empty and stays -2 otherwise.
						decSalesQty = ((objSalesH.returnSalesNo == null || objSalesH.returnSalesNo == "") ? Math.Abs(p.SalesQty) : p.SalesQty);
						if (frmMain != null)
						{
							frmMain.ScanSKU(model, decSalesQty);
						}
						else if (frmGridMain != null)
						{
							frmGridMain.ScanSKU(model, decSalesQty);
						}
					}
					CommonSales.CancelAndReuseSales(model);
				}
			});
			// If no customer was chosen, it is looked up through the SalesId of the first line so
			// that promotions are recalculated for the right member.
			if (curCustMaster == null && lstSelectDMaserList != null && lstSelectDMaserList.Count > 0)
			{
				string strCustId = SalesHBLL.GetInstance().GetListByIdCustId(lstSelectDMaserList[0].SalesId);
				if (!string.IsNullOrEmpty(strCustId))
				{
					curCustMaster = CustBLL.GetInstance().GetModel(strCustId);
				}
			}
			CommonSales.RefreshAllSalesByProm(curCustMaster, true, DrasaRia.Common.BtnOperateType.VoidSalesMultiplexing, true);
			// The hosting parent form is closed if there is one; otherwise this form closes
			// itself, which returns the user to the refilled sales screen.
			if (base.ParentForm != null)
			{
				base.ParentForm.Close();
			}
			else
			{
				Close();
			}
		}

		private void dgvDetail_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Each validation first switches the input language to the Simplified Chinese layout
			// with a US keyboard, if that layout is installed, so that digits type directly.
			InputLanguageCollection installedInputLanguages = InputLanguage.InstalledInputLanguages;
			foreach (InputLanguage inputLanguage in installedInputLanguages)
			{
				if (inputLanguage.LayoutName == "中文(简体) - 美式键盘")
				{
					InputLanguage.CurrentInputLanguage = inputLanguage;
					break;
				}
			}
			if (e.RowIndex <= -1 || e.ColumnIndex <= -1)
			{
				return;
			}
			DrasaRia.ItemManage.Entity.SalesDetailMaster curRow = ((List<DrasaRia.ItemManage.Entity.SalesDetailMaster>)dgvDetail.DataSource)[e.RowIndex];
			DataGridView grid = (DataGridView)sender;
			grid.Rows[e.RowIndex].ErrorText = "";
			// Only the ReturnQty column is checked. An empty value passes, leaving the row without
			// a return quantity.
			if (grid.Columns[e.ColumnIndex].Name != "ReturnQty" || e.FormattedValue == null || string.IsNullOrEmpty(e.FormattedValue.ToString()))
			{
				return;
			}
			string strValidate = e.FormattedValue.ToString();
			decimal decValidate = 0.00m;
			if (!decimal.TryParse(e.FormattedValue.ToString(), out decValidate))
			{
				DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]退货数量是无效数量,确认是否在英文输入法下输入数字.", strValidate), "退货数量");
				e.Cancel = true;
			}
			else if (decValidate <= 0m)
			{
				DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]退货数量必须大于0.", strValidate), "退货数量");
				e.Cancel = true;
			}
			else if (curRow.AllowReturnQty < decValidate)
			{
				DrasaRiaMessageBox.ShowMsg($"[{strValidate}]退货数量必须小于可退数量[{curRow.AllowReturnQty}].", "退货数量");
				e.Cancel = true;
			}
		}

		private void dgvDetail_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			_ = (List<DrasaRia.ItemManage.Entity.SalesDetailMaster>)dgvDetail.DataSource;
		}

		/// <summary>
		/// Fills every returnable line with its full allowance, runs the normal return handler, and
		/// then clears the quantities again. isRefundAll stays true only during that call.
		/// </summary>
		private void btnReturnAll_Click(object sender, EventArgs e)
		{
			isRefundAll = false;
			bRefundAll = false;
			List<DrasaRia.ItemManage.Entity.SalesDetailMaster> dgvDetailThis = (List<DrasaRia.ItemManage.Entity.SalesDetailMaster>)dgvDetail.DataSource;
			if (dgvDetailThis == null)
			{
				return;
			}
			bRefundAll = true;
			// bRefundAll stays true only when no quantity has been returned yet. Sums such as 0+0
			// keep it true, and null values count as zero. Any earlier return, such as 0+1, marks
			// the operation as partial.
			decimal? sum = dgvDetailThis.Sum((DrasaRia.ItemManage.Entity.SalesDetailMaster p) => p.allReturnQty);
			if (sum > 0m)
			{
				bRefundAll = false;
			}
			dgvDetailThis.ForEach(delegate(DrasaRia.ItemManage.Entity.SalesDetailMaster p)
			{
				decimal? allowReturnQty = p.AllowReturnQty;
				if (allowReturnQty > 0m)
				{
					p.ReturnQty = p.AllowReturnQty;
				}
			});
			dgvDetail.DataSource = dgvDetailThis;
			// Each row is invalidated so that the grid repaints the ReturnQty values it was just
			// given, before btnReturn_Click reads them.
			for (int i = 0; i < dgvDetailThis.Count; i++)
			{
				dgvDetail.InvalidateRow(i);
			}
			isRefundAll = true;
			btnReturn_Click(null, null);
			bRefundAll = false;
			dgvDetailThis.ForEach(delegate(DrasaRia.ItemManage.Entity.SalesDetailMaster p)
			{
				p.ReturnQty = null;
			});
			dgvDetail.Refresh();
			isRefundAll = false;
		}
	}
}

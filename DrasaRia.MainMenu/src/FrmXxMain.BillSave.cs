/*
 * Saves the current table's held bill to the server in one of two ways, chosen by
 * TableParam.isPBilling. The batch path builds a BillingBatchEdit from the customer, salesman,
 * area-table list and grid rows, then calls APITableRuleBLL.PosBillingBatchEdit. The other path
 * first runs SaveVerification. It then merges the lines already held in the form's
 * lstTableSalesDetail field with the new grid rows into a TableSalesHMaster header with totals,
 * calls APITableRuleBLL.PosBillingEdit and may print a kitchen ticket. Both calls run inside a
 * modal FrmWaiting and share the same result handling, which sets IsPlayOrderSuccess and shows
 * server messages, including a joined list of items rejected for negative stock. Any exception
 * clears IsPlayOrderSuccess and is logged and shown.
 */
using DrasaRia.Report;
using DrasaRia.SysManage;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrasaRia.SysManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.CustManage;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.API;
using OpenCvSharp;
using Newtonsoft.Json;
using DrasaRia.ResultModel;
using DrasaRia.ItemManageUI;
using OpenCvSharp.Extensions;
using DrasaRia.AiManage;
using DrasaRia.Pay;
using DrasaRia.StockManageUI;
using DrasaRia.Device;
using DrasaRia.StockManage.Entity;
using CommonHelper;
using WMPLib;
using Aliyun.OSS;
using DrasaRia.Sockets;
using AForge.Video.DirectShow;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain
    {

	        #region 挂单、取单


		/// <summary>
		/// 保存挂单的数据,当前页签
		/// </summary>
		private void BtnBillSave()
		{
			try
			{
				#region 中餐销售类型

				// Verification applies only to the single-bill path. When SaveVerification returns
				// false nothing is saved, no message is shown here and IsPlayOrderSuccess is left
				// as it was.
				if (!TableParam.isPBilling)
				{
					if (!SaveVerification())
					{
						return;
					}
				}

				if (TableParam.isPBilling)
				{
					// Batch path: the request carries store identity, customer, salesman, the
					// area-table list and one line per grid row, but no header totals.
					BillingBatchEdit billingBatchEdit = new BillingBatchEdit();
					billingBatchEdit.storeId = this.StoreId;
					billingBatchEdit.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
					#region 客户
					// The selected customer is copied only when the held header from the table
					// already has a customer code. Otherwise all five customer fields are sent as
					// empty strings rather than null.
					if (TableParam != null && TableParam.SelectedCustomer != null && !string.IsNullOrEmpty(TableParam.apiStoreTable.preSaleshDto.custCode))
					{
						billingBatchEdit.custId = TableParam.SelectedCustomer.id;
						billingBatchEdit.custCode = TableParam.SelectedCustomer.custCode;
						billingBatchEdit.custName = TableParam.SelectedCustomer.custName;
						billingBatchEdit.custPhone = TableParam.SelectedCustomer.custMobile;
						billingBatchEdit.custAddr = TableParam.SelectedCustomer.addr;
					}
					else
					{
						billingBatchEdit.custId = string.Empty;
						billingBatchEdit.custCode = string.Empty;
						billingBatchEdit.custName = string.Empty;
						billingBatchEdit.custPhone = string.Empty;
						billingBatchEdit.custAddr = string.Empty;
					}
					#endregion
					#region 营销人员
					// In the batch path the salesman comes from TableParam itself. An empty
					// salesmanId1 sends empty strings and a deduct rate of 0.
					if (TableParam != null && !string.IsNullOrEmpty(TableParam.salesmanId1))
					{
						billingBatchEdit.salesmanId1 = TableParam.salesmanId1;
						billingBatchEdit.salesmanCode1 = TableParam.salesmanCode1;
						billingBatchEdit.salesmanName1 = TableParam.salesmanName1;
						billingBatchEdit.salesDeductRate = TableParam.SalesDeductRate;
					}
					else
					{
						billingBatchEdit.salesmanId1 = string.Empty;
						billingBatchEdit.salesmanCode1 = string.Empty;
						billingBatchEdit.salesmanName1 = string.Empty;
						billingBatchEdit.salesDeductRate = 0;
					}
					#endregion

					#region
					// When areaTableList is null the request's property keeps whatever value
					// BillingBatchEdit starts with.
					if (TableParam.areaTableList != null)
					{
						billingBatchEdit.areaTableList = TableParam.areaTableList;
					}
					#endregion

					List<TableSalesDetailMaster> lstTableSalesDetail = new List<TableSalesDetailMaster>();
					// The as cast yields null if the grid is not bound to a
					// List<SalesDetailMaster>. The loop condition then runs zero times and an
					// empty detail list is sent.
					List<SalesDetailMaster> lstSalesDetail = dgvTableDetailInfo.DataSource as List<SalesDetailMaster>;
					for (int i = 0; lstSalesDetail != null && i < lstSalesDetail.Count; i++)
					{
						TableSalesDetailMaster detail = new TableSalesDetailMaster();

						detail.id = lstSalesDetail[i].id;
						detail.storeId = this.StoreId;
						detail.storeCode = this.StoreCode;
						detail.itemId = lstSalesDetail[i].ItemId;
						detail.itemCode = lstSalesDetail[i].ItemCode;
						detail.itemName = lstSalesDetail[i].ItemName;
						// salesDate takes the first ten characters of the current date-time
						// string, while createdTime keeps the whole string.
						detail.salesDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
						detail.spuCode = lstSalesDetail[i].spuCode;
						detail.createdBy = SysConfig.GetInstance().G_LoginStaff.CreatedBy;
						detail.createdTime = SysConfig.CurrentDateTimeString;
						detail.itemType = lstSalesDetail[i].ItemType;
						detail.handoverId = SysConfig.GetInstance().HandoverHId;
						detail.salesType = "S";
						detail.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
						detail.salespersonId = lstSalesDetail[i].SalespersonId;
						detail.salespersonCode = lstSalesDetail[i].SalespersonCode;
						detail.salespersonName = lstSalesDetail[i].SalespersonName;
						detail.define1 = lstSalesDetail[i].Define1;
						detail.define2 = lstSalesDetail[i].Define2;
						detail.define3 = lstSalesDetail[i].Define3;
						detail.measureFlag = lstSalesDetail[i].MeasureFlag;
						detail.isEnjoyVIPPrice = string.IsNullOrEmpty(lstSalesDetail[i].IsEnjoyVIPPrice) ? "" : lstSalesDetail[i].IsEnjoyVIPPrice;
						// Line numbers are 1-based and follow the grid's row order.
						detail.lineNo = i + 1;
						detail.gdetailId = lstSalesDetail[i].gDetailId;
						// Every discount field set here is zero, so each line carries only
						// quantity, prices and the salesAmt worked out below.
						detail.singleTTLDiscAmt =decimal.Zero;
						detail.singleDiscPrice = decimal.Zero;
						detail.singleDiscAmt = decimal.Zero;
						detail.discountAmt = decimal.Zero;
						detail.discountAmount = decimal.Zero;
						detail.vIPDiscAmt = decimal.Zero;
						detail.singleDiscAmt = decimal.Zero;
						detail.groupDiscountAmt = decimal.Zero;
						detail.tdDiscountAmt = decimal.Zero;
						detail.tTLDiscAmt = decimal.Zero;
						detail.fullOrderTTLDiscAmt = decimal.Zero;
						detail.salesQty = lstSalesDetail[i].SalesQty;
						detail.retailPrice = lstSalesDetail[i].RetailPrice;
						detail.salesPrice = lstSalesDetail[i].SalesPrice;
						detail.costPrice = lstSalesDetail[i].CostPrice;
						detail.vipprice = lstSalesDetail[i].VIPPrice;
						detail.vipprice2 = lstSalesDetail[i].VIPPrice2;
						detail.vipprice3 = lstSalesDetail[i].VIPPrice3;
						detail.vipprice4 = lstSalesDetail[i].VIPPrice4;
						detail.vipprice5 = lstSalesDetail[i].VIPPrice5;
						detail.isLabelPrint = lstSalesDetail[i].IsLabelPrint;
						detail.printKitSeting = lstSalesDetail[i].PrintKitSeting;
						detail.printLabSeting = lstSalesDetail[i].PrintLabSeting;
						detail.isFree = lstSalesDetail[i].IsFree;
						// Items not of type S: a free line (IsFree "1") is worth zero. Any other
						// line gets qty × price rounded to 2 places with Math.Round's default
						// to-even rule, e.g. 3 × 0.835 = 2.505 becomes 2.50.
						if (lstSalesDetail[i].ItemType != "S")
						{
							//如果数量*售价不再等一个值,会导致查询滑单的时候出现明细和表头金额不一致，所以必须转换再次计算
							if (lstSalesDetail[i].IsFree == "1")
							{
								detail.salesAmt = decimal.Zero;
							}
							else
							{
								detail.salesAmt = Math.Round(DataParse.GetDecimal(lstSalesDetail[i].SalesQty * lstSalesDetail[i].SalesPrice), 2);
							}
						}
						else
						{
							// Type S lines choose by define5 and define3 on the detail object. "2"
							// with an empty define3 gives zero; "0" recomputes qty × price like
							// other items; any other value keeps the grid's SalesAmt. A free line
							// is zero in the last two cases.
							if (detail.define5 == "2" && string.IsNullOrEmpty(detail.define3))
							{
								detail.salesAmt = decimal.Zero;
							}
							else if (detail.define5 == "0")
							{
								if (lstSalesDetail[i].IsFree == "1")
								{
									detail.salesAmt = decimal.Zero;
								}
								else
								{
									detail.salesAmt = Math.Round(DataParse.GetDecimal(lstSalesDetail[i].SalesQty * lstSalesDetail[i].SalesPrice), 2);
								}
							}
							else
							{
								if (lstSalesDetail[i].IsFree == "1")
								{
									detail.salesAmt = decimal.Zero;
								}
								else
								{
									detail.salesAmt = lstSalesDetail[i].SalesAmt;
								}
							}
						}
						lstTableSalesDetail.Add(detail);
					}

					billingBatchEdit.posPreSalesdetailList = lstTableSalesDetail;

					// resultModel is replaced inside the delegate. ShowDialog blocks until the
					// waiting form closes, so the result is read only afterwards.
					ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
					FrmWaiting waiting = new FrmWaiting(delegate
					{
						resultModel = APITableRuleBLL.PosBillingBatchEdit(billingBatchEdit);
					}, 100, "正在批量保存消费信息,请稍后...", false, true);
					waiting.StartPosition = FormStartPosition.CenterScreen;
					waiting.ShowDialog(this);

					// A non-empty Message from the waiting form is treated as a failed call: it is
					// logged and shown, and the server result is not examined.
					if (!string.IsNullOrEmpty(waiting.Message))
					{
						Log.SaveLogByBusiness(waiting.Message);

						DrasaRiaMessageBox.ShowMsg(waiting.Message, "提示");
						return;
					}

					// When IsSuccess is false, the error text and the server's msg are each shown
					// if present. Nothing is logged and IsPlayOrderSuccess is not touched.
					if (!resultModel.IsSuccess)
					{
						if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
						{
							DrasaRiaMessageBox.ShowMsg(resultModel.ErrorMessage);
						}
						if (resultModel.Data != null && !string.IsNullOrEmpty(resultModel.Data.msg))
						{
							DrasaRiaMessageBox.ShowMsg(resultModel.Data.msg);
						}
					}
					else
					{
						if (resultModel.IsSuccess)
						{
							// Only code "0" marks the save as succeeded; every other code is
							// handled as a rejection from the server.
							if (resultModel.Data.code.Equals("0"))
							{
								IsPlayOrderSuccess = true;
							}
							else
							{
								if (resultModel.Data != null)
								{
									string sMsg = string.Empty;
									// The negative-stock rejection is recognised by its exact msg
									// text and needs a non-empty data field, which is parsed as a
									// JSON array of strings naming the items.
									if (!string.IsNullOrEmpty(resultModel.Data.data) && !string.IsNullOrEmpty(resultModel.Data.msg) && resultModel.Data.msg == "负库存不允许销售！")
									{
										List<string> listResult = JsonFile<string>.JsonToList(resultModel.Data.data);

										if (listResult != null && listResult.Count > 0)
										{
											// Joins the names with commas and no trailing comma:
											// ["A","B","C"] gives "A,B,C", and the fixed notice is
											// then appended on a new line.
											for (int j = 0; j < listResult.Count; j++)
											{
												if (j == listResult.Count - 1)
												{
													sMsg = sMsg + listResult[j];
												}
												else
												{
													sMsg = sMsg + listResult[j] + ",";
												}
											}
										}
										sMsg = sMsg + "\r\n以上商品库存不足,负库存不允许销售!";
										// Only this rejection clears IsPlayOrderSuccess; the other
										// rejections below just log and show msg.
										IsPlayOrderSuccess = false;
										Log.SaveLogByBusiness(sMsg);
										DrasaRiaMessageBox.ShowMsg(sMsg);
									}
									else
									{
										Log.SaveLogByBusiness(resultModel.Data.msg);
										DrasaRiaMessageBox.ShowMsg(resultModel.Data.msg);
									}

								}
								else
								{
									Log.SaveLogByBusiness(resultModel.Data.msg);
									DrasaRiaMessageBox.ShowMsg(resultModel.Data.msg);
								}
							}
						}
					}
				}
				else
				{
					// Single-bill path: it needs the held header (preSaleshDto) from the table.
					// Without it the method logs and sets DialogResult to No.
					if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
					{
						// The header reuses the held bill's id, and each line below is linked to
						// it through salesId.
						TableSalesHMaster tableSalesH = new TableSalesHMaster();

						tableSalesH.id = TableParam.apiStoreTable.preSaleshDto.id;
						tableSalesH.storeCode = this.StoreCode;
						tableSalesH.storeId = this.StoreId;
						tableSalesH.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
						tableSalesH.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
						tableSalesH.areaId = TableParam.AreaId;
						tableSalesH.areaCode = TableParam.AreaCode;
						tableSalesH.areaName = TableParam.AreaName;
						tableSalesH.tableId = TableParam.TableId;
						tableSalesH.tableCode = TableParam.TableCode;
						tableSalesH.tableName = TableParam.TableName;
						tableSalesH.personNum = TableParam.PersonNum;
						tableSalesH.preAmt = TableParam.PreAmt;
						tableSalesH.salesType = "S";
						tableSalesH.salesTime = SysConfig.CurrentDateTimeString;
						#region 客户
						if (TableParam != null && TableParam.SelectedCustomer != null && !string.IsNullOrEmpty(TableParam.apiStoreTable.preSaleshDto.custCode))
						{
							tableSalesH.custId = TableParam.SelectedCustomer.id;
							tableSalesH.custCode = TableParam.SelectedCustomer.custCode;
							tableSalesH.custName = TableParam.SelectedCustomer.custName;
							tableSalesH.custPhone = TableParam.SelectedCustomer.custMobile;
							tableSalesH.custAddr = TableParam.SelectedCustomer.addr;
						}
						else
						{
							tableSalesH.custId = string.Empty;
							tableSalesH.custCode = string.Empty;
							tableSalesH.custName = string.Empty;
							tableSalesH.custPhone = string.Empty;
							tableSalesH.custAddr = string.Empty;
						}
						#endregion
						#region 营销人员
						// Unlike the batch path, the salesman is copied from the held header. This
						// happens only when both TableParam.salesmanId1 and the held salesmanName1
						// are non-empty.
						if (TableParam != null && !string.IsNullOrEmpty(TableParam.salesmanId1) && !string.IsNullOrEmpty(TableParam.apiStoreTable.preSaleshDto.salesmanName1))
						{
							tableSalesH.salesmanId1 = TableParam.apiStoreTable.preSaleshDto.salesmanId1;
							tableSalesH.salesmanCode1 = TableParam.apiStoreTable.preSaleshDto.salesmanCode1;
							tableSalesH.salesmanName1 = TableParam.apiStoreTable.preSaleshDto.salesmanName1;
							tableSalesH.salesDeductRate = TableParam.apiStoreTable.preSaleshDto.salesDeductRate;
						}
						else
						{
							tableSalesH.salesmanId1 = string.Empty;
							tableSalesH.salesmanCode1 = string.Empty;
							tableSalesH.salesmanName1 = string.Empty;
							tableSalesH.salesDeductRate = 0;
						}
						#endregion
						tableSalesH.cashierId = SysConfig.GetInstance().G_LoginStaff.Id;
						tableSalesH.cashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
						tableSalesH.cashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
						tableSalesH.createdBy = this.StaffId;
						tableSalesH.createdTime = SysConfig.CurrentDateTimeString;
						tableSalesH.remark = TableParam.apiStoreTable.preSaleshDto.remark;
						tableSalesH.handoverId = SysConfig.GetInstance().HandoverHId;
						tableSalesH.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
						tableSalesH.posId = POSId;
						tableSalesH.salesDate = Utils.CurrentDateToString;
						tableSalesH.salesType = "S";
						tableSalesH.salesTypeName = "销售单据";
						// personNum ends up as the table's personNum parsed with
						// DataParse.GetDecimal, replacing the TableParam.PersonNum value set
						// earlier.
						tableSalesH.personNum = DataParse.GetDecimal(TableParam.apiStoreTable.personNum);
						tableSalesH.status = "0";

						// This local list shadows the form field of the same name, which is why
						// the held lines are read through this.lstTableSalesDetail.
						List<TableSalesDetailMaster> lstTableSalesDetail = new List<TableSalesDetailMaster>();

						// Running totals over held and new lines together. They become the
						// header's quantity, retail, sales, pay and cost amounts.
						decimal qty = 0;
						decimal amt = 0;
						decimal retail = 0;
						decimal costtotal = 0;

						// Held lines are added first, keeping their ids, categories and stored
						// amounts, so the request lists the whole bill: held lines, then new ones.
						List<TableSalesDetailMaster> lstOldSalesDetail = this.lstTableSalesDetail;

						for (int i = 0; lstOldSalesDetail != null && i < lstOldSalesDetail.Count; i++)
						{
							TableSalesDetailMaster detail = new TableSalesDetailMaster();

							detail.id = lstOldSalesDetail[i].id;
							detail.storeId = tableSalesH.storeId;
							detail.storeCode = tableSalesH.storeCode;
							detail.itemId = lstOldSalesDetail[i].itemId;
							detail.itemCode = lstOldSalesDetail[i].itemCode;
							detail.itemName = lstOldSalesDetail[i].itemName;
							detail.salesDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
							detail.spuCode = lstOldSalesDetail[i].spuCode;
							detail.itemType = lstOldSalesDetail[i].itemType;
							detail.categoryCode = lstOldSalesDetail[i].categoryCode;
							detail.categoryName = lstOldSalesDetail[i].categoryName;
							detail.categoryId = lstOldSalesDetail[i].categoryId;
							detail.gdetailId = lstOldSalesDetail[i].gdetailId;
							detail.createdBy = tableSalesH.createdBy;
							detail.createdTime = tableSalesH.createdTime;
							detail.salesNo = tableSalesH.salesNo;
							detail.salesId = tableSalesH.id;
							detail.handoverId = tableSalesH.handoverId;
							detail.salesType = tableSalesH.salesType;
							detail.storeName = tableSalesH.storeName;
							detail.salespersonId = lstOldSalesDetail[i].salespersonId;
							detail.salespersonCode = lstOldSalesDetail[i].salespersonCode;
							detail.salespersonName = lstOldSalesDetail[i].salespersonName;
							detail.define1 = lstOldSalesDetail[i].define1;
							detail.define2 = lstOldSalesDetail[i].define2;
							detail.define3 = lstOldSalesDetail[i].define3;
							detail.measureFlag = lstOldSalesDetail[i].measureFlag;
							detail.isEnjoyVIPPrice = lstOldSalesDetail[i].isEnjoyVIPPrice;
							detail.lineNo = i + 1;
							detail.isFree = lstOldSalesDetail[i].isFree;
							detail.salesQty = lstOldSalesDetail[i].salesQty;
							detail.retailPrice = lstOldSalesDetail[i].retailPrice;
							detail.salesPrice = lstOldSalesDetail[i].salesPrice;
							if (lstOldSalesDetail[i].itemType != "S")
							{
								detail.salesAmt = Math.Round(DataParse.GetDecimal(lstOldSalesDetail[i].salesQty * lstOldSalesDetail[i].salesPrice), 2);
							}
							else
							{
								if (detail.define5 == "2" && string.IsNullOrEmpty(detail.define3))
								{
									detail.salesAmt = decimal.Zero;
								}
								else if (detail.define5 == "0")
								{
									detail.salesAmt = Math.Round(DataParse.GetDecimal(lstOldSalesDetail[i].salesQty * lstOldSalesDetail[i].salesPrice), 2);
								}
								else
								{
									detail.salesAmt = lstOldSalesDetail[i].salesAmt;
								}
							}
							detail.salesAmt = lstOldSalesDetail[i].salesAmt;
							detail.costPrice = lstOldSalesDetail[i].costPrice;
							detail.vipprice = lstOldSalesDetail[i].vipprice;
							detail.vipprice2 = lstOldSalesDetail[i].vipprice2;
							detail.vipprice3 = lstOldSalesDetail[i].vipprice3;
							detail.vipprice4 = lstOldSalesDetail[i].vipprice4;
							detail.vipprice5 = lstOldSalesDetail[i].vipprice5;
							detail.isLabelPrint = lstOldSalesDetail[i].isLabelPrint;
							detail.printKitSeting = lstOldSalesDetail[i].printKitSeting;
							detail.printLabSeting = lstOldSalesDetail[i].printLabSeting;
							detail.singleTTLDiscAmt = decimal.Zero;
							detail.fullOrderTTLDiscAmt = decimal.Zero;
							detail.singleDiscPrice = decimal.Zero;
							detail.singleDiscAmt = decimal.Zero;
							detail.discountAmt = decimal.Zero;
							detail.discountAmount = decimal.Zero;
							detail.vIPDiscAmt = decimal.Zero;
							detail.singleDiscAmt = decimal.Zero;
							detail.groupDiscountAmt = decimal.Zero;
							detail.tdDiscountAmt = decimal.Zero;
							detail.tTLDiscAmt = decimal.Zero;
							// Held lines add their stored salesAmt to amt. Retail and cost are qty
							// × price rounded to 2 places per line before summing, e.g. 3 × 1.333
							// = 3.999 adds 4.00.
							qty = qty + DataParse.GetDecimal(lstOldSalesDetail[i].salesQty);
							amt = amt + DataParse.GetDecimal(lstOldSalesDetail[i].salesAmt);
							retail = retail + Math.Round(DataParse.GetDecimal(lstOldSalesDetail[i].salesQty * lstOldSalesDetail[i].retailPrice), 2);
							costtotal = costtotal + Math.Round(DataParse.GetDecimal(lstOldSalesDetail[i].salesQty * lstOldSalesDetail[i].costPrice), 2);
							// fullOrderTTLDiscAmt gets the running excess of retail over sales
							// across all lines so far, not just this line. Rows with retail/sales
							// of 10/8 and then 5/5 both get 2. When the totals are equal, or sales
							// exceed retail, the field stays zero.
							if (retail - amt > decimal.Zero)
							{
								detail.fullOrderTTLDiscAmt = retail - amt;
							}
							lstTableSalesDetail.Add(detail);
						}

						// New lines come from the grid; as in the batch path, a null or
						// differently typed DataSource adds no lines.
						List<SalesDetailMaster> lstSalesDetail = dgvTableDetailInfo.DataSource as List<SalesDetailMaster>;

						for (int i = 0; lstSalesDetail != null && i < lstSalesDetail.Count; i++)
						{
							TableSalesDetailMaster detail = new TableSalesDetailMaster();

							detail.id = lstSalesDetail[i].id;
							detail.storeId = tableSalesH.storeId;
							detail.storeCode = tableSalesH.storeCode;
							detail.itemId = lstSalesDetail[i].ItemId;
							detail.itemCode = lstSalesDetail[i].ItemCode;
							detail.itemName = lstSalesDetail[i].ItemName;
							detail.salesDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
							detail.spuCode = lstSalesDetail[i].spuCode;

							detail.createdBy = tableSalesH.createdBy;
							detail.createdTime = tableSalesH.createdTime;
							detail.categoryCode = lstSalesDetail[i].CategoryCode;
							detail.categoryName = lstSalesDetail[i].CategoryName;
							detail.categoryId = lstSalesDetail[i].CategoryId;
							detail.itemType = lstSalesDetail[i].ItemType;
							detail.salesNo = tableSalesH.salesNo;
							detail.salesId = tableSalesH.id;
							detail.handoverId = tableSalesH.handoverId;
							detail.salesType = tableSalesH.salesType;
							detail.storeName = tableSalesH.storeName;
							detail.salespersonId = lstSalesDetail[i].SalespersonId;
							detail.salespersonCode = lstSalesDetail[i].SalespersonCode;
							detail.salespersonName = lstSalesDetail[i].SalespersonName;
							detail.isEnjoyVIPPrice = string.IsNullOrEmpty(lstSalesDetail[i].IsEnjoyVIPPrice) ? "" : lstSalesDetail[i].IsEnjoyVIPPrice;
							// Numbering continues after the lines already collected: with 3 held
							// lines the new ones get 4, 5 and so on. With none, the first gets 1
							// and later ones get Count + 1, which equals i + 1.
							if (lstTableSalesDetail != null && lstTableSalesDetail.Count > 0)
							{
								detail.lineNo = lstTableSalesDetail.Count + 1;
							}
							else
							{
								detail.lineNo = i + 1;
							}
							detail.define1 = lstSalesDetail[i].Define1;
							detail.define2 = lstSalesDetail[i].Define2;
							detail.define3 = lstSalesDetail[i].Define3;
							detail.measureFlag = lstSalesDetail[i].MeasureFlag;
							detail.gdetailId = lstSalesDetail[i].gDetailId;
							detail.singleTTLDiscAmt = decimal.Zero;
							detail.singleDiscPrice = decimal.Zero;
							detail.singleDiscAmt = decimal.Zero;
							detail.discountAmt = decimal.Zero;
							detail.discountAmount = decimal.Zero;
							detail.vIPDiscAmt = decimal.Zero;
							detail.singleDiscAmt = decimal.Zero;
							detail.groupDiscountAmt = decimal.Zero;
							detail.tdDiscountAmt = decimal.Zero;
							detail.tTLDiscAmt = decimal.Zero;
							detail.fullOrderTTLDiscAmt = decimal.Zero;
							detail.isFree = lstSalesDetail[i].IsFree;
							detail.salesQty = lstSalesDetail[i].SalesQty;
							detail.retailPrice = lstSalesDetail[i].RetailPrice;
							detail.salesPrice = lstSalesDetail[i].SalesPrice;
							detail.costPrice = lstSalesDetail[i].CostPrice;
							detail.vipprice = lstSalesDetail[i].VIPPrice;
							detail.vipprice2 = lstSalesDetail[i].VIPPrice2;
							detail.vipprice3 = lstSalesDetail[i].VIPPrice3;
							detail.vipprice4 = lstSalesDetail[i].VIPPrice4;
							detail.vipprice5 = lstSalesDetail[i].VIPPrice5;
							// IsNewItem is set only on grid lines, not on held ones.
							detail.IsNewItem = lstSalesDetail[i].IsNewItem;
							detail.isLabelPrint = lstSalesDetail[i].IsLabelPrint;
							detail.printKitSeting = lstSalesDetail[i].PrintKitSeting;
							detail.printLabSeting = lstSalesDetail[i].PrintLabSeting;
							// Amount rules match the batch path: free lines are zero, and type S
							// lines branch on define5 and define3.
							if (lstSalesDetail[i].ItemType != "S")
							{
								if (lstSalesDetail[i].IsFree == "1")
								{
									detail.salesAmt = decimal.Zero;
								}
								else
								{
									detail.salesAmt = Math.Round(DataParse.GetDecimal(lstSalesDetail[i].SalesQty * lstSalesDetail[i].SalesPrice), 2);
								}
							}
							else
							{
								if (detail.define5 == "2" && string.IsNullOrEmpty(detail.define3))
								{
									detail.salesAmt = decimal.Zero;
								}
								else if (detail.define5 == "0")
								{
									if (lstSalesDetail[i].IsFree == "1")
									{
										detail.salesAmt = decimal.Zero;
									}
									else
									{
										detail.salesAmt = Math.Round(DataParse.GetDecimal(lstSalesDetail[i].SalesQty * lstSalesDetail[i].SalesPrice), 2);
									}
								}
								else
								{
									if (lstSalesDetail[i].IsFree == "1")
									{
										detail.salesAmt = decimal.Zero;
									}
									else
									{
										detail.salesAmt = lstSalesDetail[i].SalesAmt;
									}
								}
							}
							// Unlike held lines, new lines add the freshly computed
							// detail.salesAmt, so free lines count as zero in the header's sales
							// and pay totals.
							qty = qty + DataParse.GetDecimal(lstSalesDetail[i].SalesQty);
							amt = amt + DataParse.GetDecimal(detail.salesAmt);
							retail = retail + Math.Round(DataParse.GetDecimal(lstSalesDetail[i].SalesQty * lstSalesDetail[i].RetailPrice), 2);
							costtotal = costtotal + Math.Round(DataParse.GetDecimal(lstSalesDetail[i].SalesQty * lstSalesDetail[i].CostPrice), 2);
							if (retail - amt > decimal.Zero)
							{
								detail.fullOrderTTLDiscAmt = retail - amt;
							}
							// define5 is set from CommonSales.GetSalesDynamicAttr only for grid
							// rows that have dynamic attributes; this is the only assignment of
							// define5 in this method.
							if (lstSalesDetail[i].DynamicAttrList != null && lstSalesDetail[i].DynamicAttrList.Count > 0)
							{
								string define = CommonSales.GetSalesDynamicAttr(lstSalesDetail[i]);
								detail.define5 = define;
							}
							lstTableSalesDetail.Add(detail);
						}

						// The header totals are the sums built above, and payAmt repeats the sales
						// sum.
						tableSalesH.salesQty = qty;
						tableSalesH.retailAmt = retail;
						tableSalesH.salesAmt = amt;
						tableSalesH.payAmt = amt;
						tableSalesH.costAmt = costtotal;
						tableSalesH.posPreSalesdetailList = lstTableSalesDetail;

						// Lines with no salesperson inherit a salesman when the local header has
						// one. The copied values come from the form's tableSalesH field
						// (this.tableSalesH), not from the local header built above.
						if (tableSalesH != null && tableSalesH.posPreSalesdetailList != null && tableSalesH.posPreSalesdetailList.Count > 0 && !string.IsNullOrEmpty(tableSalesH.salesmanId1))
						{
							foreach (TableSalesDetailMaster lstTSDM in tableSalesH.posPreSalesdetailList)
							{
								if (string.IsNullOrEmpty(lstTSDM.salespersonId))
								{
									lstTSDM.salespersonId = this.tableSalesH.salesmanId1;
									lstTSDM.salespersonCode = this.tableSalesH.salesmanCode1;
									lstTSDM.salespersonName = this.tableSalesH.salesmanName1;
									lstTSDM.salesDeductRate = this.tableSalesH.salesDeductRate;
								}
							}
						}

						ResultModel<TableReturnData> resultModel = new ResultModel<TableReturnData>();
						// The save and the optional kitchen ticket run in the same delegate under
						// the waiting form. The ticket is printed only on success with code "0"
						// and when BaseXdKitPrint is "1".
						FrmWaiting waiting = new FrmWaiting(delegate
						{
							resultModel = APITableRuleBLL.PosBillingEdit(tableSalesH);
							if (resultModel.IsSuccess && resultModel.Data != null && resultModel.Data.code == "0")
							{
								//打印厨打制作单
								if (SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint == "1")
								{
									// The print model is built from the header just sent, and the
									// FrmCommonPrint instance is disposed once doPrintKitchen
									// returns.
									SalesCommonMaster model = CommonSales.GetSalesCommonHByTab(tableSalesH);
									using (FrmCommonPrint frmCommonPrint = new FrmCommonPrint())
									{
										frmCommonPrint.doPrintKitchen(model, false);
									}
								}
							}
						}, 30, "正在保存消费信息,请稍后...", false, true);
						waiting.StartPosition = FormStartPosition.CenterScreen;
						waiting.ShowDialog(this);

						// Result handling from here follows the same rules as in the batch path:
						// waiting message, transport failure, code "0", negative-stock rejection,
						// other rejection.
						if (!string.IsNullOrEmpty(waiting.Message))
						{
							Log.SaveLogByBusiness(waiting.Message);

							DrasaRiaMessageBox.ShowMsg(waiting.Message, "提示");
							return;
						}
						if (!resultModel.IsSuccess)
						{
							if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
							{
								DrasaRiaMessageBox.ShowMsg(resultModel.ErrorMessage);
							}
							if (resultModel.Data != null && !string.IsNullOrEmpty(resultModel.Data.msg))
							{
								DrasaRiaMessageBox.ShowMsg(resultModel.Data.msg);
							}
						}
						else
						{
							if (resultModel.IsSuccess)
							{
								if (resultModel.Data.code.Equals("0"))
								{
									IsPlayOrderSuccess = true;
								}
								else
								{
									if (resultModel.Data != null)
									{
										string sMsg = string.Empty;
										if (!string.IsNullOrEmpty(resultModel.Data.data) && !string.IsNullOrEmpty(resultModel.Data.msg) && resultModel.Data.msg == "负库存不允许销售！")
										{
											List<string> listResult = JsonFile<string>.JsonToList(resultModel.Data.data);

											if (listResult != null && listResult.Count > 0)
											{
												for (int j = 0; j < listResult.Count; j++)
												{
													if (j == listResult.Count - 1)
													{
														sMsg = sMsg + listResult[j];
													}
													else
													{
														sMsg = sMsg + listResult[j] + ",";
													}
												}
											}
											sMsg = sMsg + "\r\n以上商品库存不足,负库存不允许销售!";
											IsPlayOrderSuccess = false;
											Log.SaveLogByBusiness(sMsg);
											DrasaRiaMessageBox.ShowMsg(sMsg);
										}
										else
										{
											Log.SaveLogByBusiness(resultModel.Data.msg);
											DrasaRiaMessageBox.ShowMsg(resultModel.Data.msg);
										}

									}
									else
									{
										Log.SaveLogByBusiness(resultModel.Data.msg);
										DrasaRiaMessageBox.ShowMsg(resultModel.Data.msg);
									}
								}
							}
						}
					}
					else
					{
						// Reached when TableParam, apiStoreTable or preSaleshDto is null. Nothing
						// is sent and IsPlayOrderSuccess is not changed.
						Log.SaveLogByBusiness("销售数据为空!");
						this.DialogResult = DialogResult.No;
					}
				}
				#endregion
			}
			catch (Exception ex)
			{
				// Any exception, whether from building the request, the call or the result
				// handling, clears IsPlayOrderSuccess. Only its message is logged and shown.
				IsPlayOrderSuccess = false;
				Log.SaveLogByBusiness(ex.Message);
				DrasaRiaMessageBox.ShowMsg(ex.Message, "提示");
			}
		}
		#endregion
    }
}

/*
 * Applies two kinds of timed promotions to the current sale and handles several kiosk-screen
 * events. GetPromDiscountByTotal takes fixed amounts off lines that reach a spending threshold and
 * marks those lines with FixedFullOrgPrice. GetFullOrderDiscount then takes a percentage off the
 * lines that are still unmarked. Both methods restore line prices to OrgSalesPrice before
 * recomputing, spread each discount over the matched lines, write totals to
 * CurrentSalesCommmon.objSalesH and strPromotion, and refresh the totals display. The remaining
 * methods load payment-device settings, remove scanned rows and repage the list, open a shift
 * record, and route scanner input either to item lookup or to payment.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.DAL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.Pay;
using DrasaRia.Pay.LKLBLL;
using DrasaRia.ReportUI;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
namespace DrasaRia.MainMenu
{
	public partial class FrmAutoMain : BaseForm
	{
		/// <summary>
		/// Only lines with IsEnjoyVIPPrice "1" take part. Each of those lines is first reset to its
		/// original price with no markdown, so calling this again recomputes the result instead of
		/// stacking it. objSalesH is replaced with a new header before the promotion list is
		/// checked.
		/// </summary>
		private void GetPromDiscountByTotal(CustMaster objCust, List<SalesDetailMaster> lstSalesDetail)
		{
			this.FullMarkdownAmt = decimal.Zero;
			List<SalesDetailMaster> lstVipItems = lstSalesDetail.FindAll((SalesDetailMaster p) => p.IsEnjoyVIPPrice == "1");
			if (lstVipItems == null || lstVipItems.Count == 0)
			{
				return;
			}
			lstVipItems.ForEach(delegate(SalesDetailMaster p)
			{
				p.SalesPrice = p.OrgSalesPrice;
				p.FullMarkdownAmt = 0.00m;
				p.FixedFullOrgPrice = false;
			});
			this.CurrentSalesCommmon.objSalesH = new SalesHMaster();
			if (SysConfig.GetInstance().PromHList != null)
			{
				DateTime today = DateTime.Today;
				// The current time is cut to the minute, so a promotion whose end time is 18:00
				// still applies at 18:00:59.
				DateTime now = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
				DayOfWeek dayOfWeek = DateTime.Today.DayOfWeek;
				bool hasPromotion = false;
				decimal totalMarkdown = 0.00m;
				string promNames = string.Empty;
				string promCodes = string.Empty;
				// Type "F" promotions are tried from the highest FullAmount down, with ties broken
				// by the higher PromItemCount. Lines that get a markdown are flagged and dropped
				// from later matches, so the larger thresholds claim lines first.
				using (List<PromHMaster>.Enumerator enumerator = (from p in SysConfig.GetInstance().PromHList.FindAll((PromHMaster p) => string.Compare(p.PromType, "F", true) == 0)
				orderby p.FullAmount.GetValueOrDefault() descending, p.PromItemCount descending
				select p).ToList<PromHMaster>().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						PromHMaster objProm = enumerator.Current;
						this.strPromotion = string.Empty;
						if (!string.IsNullOrEmpty(objProm.PromGradeId))
						{
							// Grade rules: NONE applies to everyone, NOVIP only when there is no
							// customer, and VIP to any customer. Any other value must equal the
							// customer's gradeId. A promotion with an empty PromGradeId is never
							// applied.
							if (string.Compare(objProm.PromGradeId, "NONE", true) == 0 || (string.Compare(objProm.PromGradeId, "NOVIP", true) == 0 && objCust == null) || (string.Compare(objProm.PromGradeId, "VIP", true) == 0 && objCust != null) || (objCust != null && string.Compare(objProm.PromGradeId, objCust.gradeId, true) == 0))
							{
								if (objProm.PromEndDate >= today && objProm.PromStartDate <= today)
								{
									// The start and end times are text that is joined to today's
									// date and parsed. The promotion must also have its flag for
									// today's weekday set to 1.
									DateTime startTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + objProm.PromStartTime);
									if (DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + objProm.PromEndTime) >= now && startTime <= now && ((DayOfWeek.Saturday == dayOfWeek && objProm.EFSat == 1) || (DayOfWeek.Friday == dayOfWeek && objProm.EFFri == 1) || (DayOfWeek.Monday == dayOfWeek && objProm.EFMon == 1) || (DayOfWeek.Sunday == dayOfWeek && objProm.EFSun == 1) || (DayOfWeek.Thursday == dayOfWeek && objProm.EFThu == 1) || (DayOfWeek.Tuesday == dayOfWeek && objProm.EFTue == 1) || (DayOfWeek.Wednesday == dayOfWeek && objProm.EFWed == 1)))
									{
										List<SalesDetailMaster> lstMatched = new List<SalesDetailMaster>();
										if (string.Compare(objProm.ReductItemType, "ALL", true) == 0)
										{
											// This is the same list instance as lstVipItems, so
											// the RemoveAll below also removes flagged lines from
											// lstVipItems.
											lstMatched = lstVipItems;
										}
										else
										{
											foreach (PromItemMaster objItem in objProm.lstPromItem)
											{
												if (string.Compare(objProm.ReductItemType, "SKU", true) == 0)
												{
													lstMatched.AddRange(lstVipItems.FindAll((SalesDetailMaster p) => string.Compare(p.ItemCode, objItem.ItemCode, true) == 0));
												}
												else
												{
													if (string.Compare(objProm.ReductItemType, "BRAND", true) == 0)
													{
														// When the store has a ParentId, brand and category
														// items are matched by name against the promotion
														// item's ItemCode. Otherwise they are matched by id
														// against its ItemId.
														if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
														{
															lstMatched.AddRange(lstVipItems.FindAll((SalesDetailMaster p) => string.Compare(p.BrandName, objItem.ItemCode, true) == 0));
														}
														else
														{
															lstMatched.AddRange(lstVipItems.FindAll((SalesDetailMaster p) => string.Compare(p.BrandId, objItem.ItemId, true) == 0));
														}
													}
													else
													{
														if (string.Compare(objProm.ReductItemType, "CATEGORY", true) == 0)
														{
															if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
															{
																lstMatched.AddRange(lstVipItems.FindAll((SalesDetailMaster p) => string.Compare(p.CategoryName, objItem.ItemCode, true) == 0));
															}
															else
															{
																lstMatched.AddRange(lstVipItems.FindAll((SalesDetailMaster p) => string.Compare(p.CategoryId, objItem.ItemId, true) == 0));
															}
														}
													}
												}
											}
										}
										if (lstMatched != null && lstMatched.Count > 0)
										{
											lstMatched.RemoveAll((SalesDetailMaster p) => p.FixedFullOrgPrice);
											decimal allocated = 0.00m;
											decimal reduceAmount = 0.00m;
											decimal matchedTotal = decimal.Round(lstMatched.Sum((SalesDetailMaster p) => p.SalesQty * p.SalesPrice), 2);
											// The threshold must be positive and reached by the
											// matched lines' current amount, rounded to cents.
											if (matchedTotal >= objProm.FullAmount.GetValueOrDefault() && !(objProm.FullAmount.GetValueOrDefault() <= 0.00m))
											{
												// ReduceMultiple 1 gives ReduceAmount once.
												// ReduceMultiple 0 gives it once for each full
												// threshold: threshold 100, reduction 10 and total
												// 250 gives floor(2.5) × 10 = 20. Any other value
												// leaves the reduction at zero.
												if (objProm.ReduceMultiple.GetValueOrDefault() == 1)
												{
													reduceAmount = objProm.ReduceAmount.GetValueOrDefault();
												}
												else
												{
													if (objProm.ReduceMultiple.GetValueOrDefault() == 0)
													{
														reduceAmount = Math.Floor(matchedTotal / objProm.FullAmount.GetValueOrDefault()) * objProm.ReduceAmount.GetValueOrDefault();
													}
												}
												for (int i = 0; i < lstMatched.Count; i++)
												{
													decimal lineMarkdown = 0.00m;
													SalesDetailMaster salesDetailMaster = lstMatched[i];
													decimal lineAmount = salesDetailMaster.SalesPrice * salesDetailMaster.SalesQty;
													// Each line gets a share of the reduction
													// proportional to its amount, rounded to cents, and
													// the last line takes the remainder so the shares
													// add up exactly. For example, lines of 30 and 70
													// with a 20 reduction get 6 and 14.
													if (i == lstMatched.Count - 1)
													{
														lineMarkdown = reduceAmount - allocated;
													}
													else
													{
														lineMarkdown = decimal.Round(reduceAmount * (lineAmount / matchedTotal), 2);
													}
													// A zero-quantity line keeps its price and stays
													// unflagged, but it is still charged its share in
													// FullMarkdownAmt.
													if (salesDetailMaster.SalesQty != 0.00m)
													{
														// The unit price drops by the line's share divided
														// by quantity and is rounded to cents. A line of 70
														// at quantity 2 with a share of 14 goes from 35 to
														// 28.
														salesDetailMaster.SalesPrice = decimal.Round(salesDetailMaster.SalesPrice - lineMarkdown / salesDetailMaster.SalesQty, 2);
														salesDetailMaster.SellingPrice = salesDetailMaster.SalesPrice;
														salesDetailMaster.FixedFullOrgPrice = true;
													}
													salesDetailMaster.FullMarkdownAmt += lineMarkdown;
													salesDetailMaster.IncludeFullPrice = salesDetailMaster.SellingPrice;
													allocated += lineMarkdown;
												}
												hasPromotion = true;
												totalMarkdown += reduceAmount;
												promNames = promNames + ";" + objProm.PromName;
												promCodes = promCodes + ";" + objProm.PromCode;
												// Only an ALL-items promotion stops the loop once
												// applied. Item-specific promotions let later ones
												// apply to the remaining lines.
												if (string.Compare(objProm.ReductItemType, "ALL", true) == 0)
												{
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// The names and codes were built with a leading ";", which Trim removes. Both
				// fields are empty when nothing applied.
				this.CurrentSalesCommmon.objSalesH.FullMarkdownAmt = decimal.Round(totalMarkdown, 2);
				this.CurrentSalesCommmon.objSalesH.FullMarkDownName = (hasPromotion ? promNames.Trim(new char[]
				{
					';'
				}) : "");
				this.CurrentSalesCommmon.objSalesH.FullMarkDownNo = (hasPromotion ? promCodes.Trim(new char[]
				{
					';'
				}) : "");
				this.strPromotion = "满减优惠:" + decimal.Round(totalMarkdown, 2);
				this.FullMarkdownAmt = totalMarkdown;
				this.RefreshSalesUCData();
				this.BindTTLSales();
			}
		}
		/// <summary>
		/// Skips lines that are free, have a single-item discount price, already got a threshold
		/// markdown, are marked IsDiscount, or are not VIP-price eligible. Because of the
		/// FixedFullOrgPrice check, running this after GetPromDiscountByTotal keeps those lines
		/// out, and its text is then added to that method's strPromotion. The customer comes from
		/// SelectedCustomer rather than a parameter.
		/// </summary>
		private void GetFullOrderDiscount(List<SalesDetailMaster> lstSalesDetail)
		{
			this.FullOrderDiscountAmt = decimal.Zero;
			List<SalesDetailMaster> lstDiscountItems = (from p in lstSalesDetail
			where p.IsFree != "1" && p.SingleDiscPrice == 0m && !p.FixedFullOrgPrice && !p.IsDiscount && p.IsEnjoyVIPPrice == "1"
			select p).ToList<SalesDetailMaster>();
			if (lstDiscountItems == null || lstDiscountItems.Count == 0)
			{
				return;
			}
			lstDiscountItems.ForEach(delegate(SalesDetailMaster p)
			{
				p.SalesPrice = p.OrgSalesPrice;
				p.DiscountAmount = 0.00m;
				p.IsDiscountAmount = false;
			});
			if (SysConfig.GetInstance().PromHList != null)
			{
				decimal totalDiscount = 0.00m;
				DateTime today = DateTime.Today;
				DateTime now = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
				DayOfWeek dayOfWeek = DateTime.Today.DayOfWeek;
				string promNames = string.Empty;
				string promCodes = string.Empty;
				// Type "D" promotions are tried from the lowest FullAmount up, then by
				// ReduceAmount. Lines discounted by one promotion are flagged IsDiscountAmount and
				// removed from later matches.
				using (List<PromHMaster>.Enumerator enumerator = (from p in SysConfig.GetInstance().PromHList.FindAll((PromHMaster p) => string.Compare(p.PromType, "D", true) == 0)
				orderby p.FullAmount.GetValueOrDefault(), p.ReduceAmount
				select p).ToList<PromHMaster>().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						PromHMaster objProm = enumerator.Current;
						if (!string.IsNullOrEmpty(objProm.PromGradeId))
						{
							if (string.Compare(objProm.PromGradeId, "NONE", true) == 0 || (string.Compare(objProm.PromGradeId, "NOVIP", true) == 0 && this.SelectedCustomer == null) || (string.Compare(objProm.PromGradeId, "VIP", true) == 0 && this.SelectedCustomer != null) || (this.SelectedCustomer != null && string.Compare(objProm.PromGradeId, this.SelectedCustomer.gradeId, true) == 0))
							{
								if (objProm.PromEndDate >= today && objProm.PromStartDate <= today)
								{
									DateTime startTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + objProm.PromStartTime);
									if (DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + objProm.PromEndTime) >= now && startTime <= now && ((DayOfWeek.Saturday == dayOfWeek && objProm.EFSat == 1) || (DayOfWeek.Friday == dayOfWeek && objProm.EFFri == 1) || (DayOfWeek.Monday == dayOfWeek && objProm.EFMon == 1) || (DayOfWeek.Sunday == dayOfWeek && objProm.EFSun == 1) || (DayOfWeek.Thursday == dayOfWeek && objProm.EFThu == 1) || (DayOfWeek.Tuesday == dayOfWeek && objProm.EFTue == 1) || (DayOfWeek.Wednesday == dayOfWeek && objProm.EFWed == 1)))
									{
										List<SalesDetailMaster> lstMatched = new List<SalesDetailMaster>();
										if (string.Compare(objProm.ReductItemType, "ALL", true) == 0)
										{
											lstMatched = lstDiscountItems;
										}
										else
										{
											foreach (PromItemMaster objItem in objProm.lstPromItem)
											{
												if (string.Compare(objProm.ReductItemType, "SKU", true) == 0)
												{
													lstMatched.AddRange(lstDiscountItems.FindAll((SalesDetailMaster p) => string.Compare(p.ItemCode, objItem.ItemCode, true) == 0));
												}
												else
												{
													if (string.Compare(objProm.ReductItemType, "BRAND", true) == 0)
													{
														if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
														{
															lstMatched.AddRange(lstDiscountItems.FindAll((SalesDetailMaster p) => string.Compare(p.BrandName, objItem.ItemCode, true) == 0));
														}
														else
														{
															lstMatched.AddRange(lstDiscountItems.FindAll((SalesDetailMaster p) => string.Compare(p.BrandId, objItem.ItemId, true) == 0));
														}
													}
													else
													{
														if (string.Compare(objProm.ReductItemType, "CATEGORY", true) == 0)
														{
															if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
															{
																lstMatched.AddRange(lstDiscountItems.FindAll((SalesDetailMaster p) => string.Compare(p.CategoryName, objItem.ItemCode, true) == 0));
															}
															else
															{
																lstMatched.AddRange(lstDiscountItems.FindAll((SalesDetailMaster p) => string.Compare(p.CategoryId, objItem.ItemId, true) == 0));
															}
														}
													}
												}
											}
										}
										if (lstMatched != null && lstMatched.Count > 0)
										{
											lstMatched.RemoveAll((SalesDetailMaster p) => p.IsDiscountAmount);
											decimal matchedTotal = decimal.Round(lstMatched.Sum((SalesDetailMaster p) => p.SalesQty * p.SalesPrice), 2);
											decimal fullAmount = objProm.FullAmount.GetValueOrDefault();
											// ReduceAmount is used as a percentage. The amount
											// removed is (100 − rate)% of the matched total,
											// floored to cents and then passed to
											// CommonSales.GetRoundValue. For example, a total of
											// 200 at rate 80 gives 40 before that rounding. A rate
											// of 0 removes the whole matched total.
											decimal discountRate = objProm.ReduceAmount.GetValueOrDefault();
											decimal discountAmt = 0.00m;
											// With no threshold the discount always applies. With
											// a threshold, a matched total below it skips to the
											// next promotion.
											if (fullAmount == 0m)
											{
												if (discountRate == 0m)
												{
													discountAmt = matchedTotal;
												}
												else
												{
													discountAmt = CommonSales.GetRoundValue(Math.Floor(matchedTotal * ((100m - discountRate) / 100m) * 100m) / 100m);
												}
											}
											else
											{
												if (discountRate == 0m)
												{
													if (matchedTotal < objProm.FullAmount.GetValueOrDefault())
													{
														continue;
													}
													discountAmt = matchedTotal;
												}
												else
												{
													if (matchedTotal < objProm.FullAmount.GetValueOrDefault())
													{
														continue;
													}
													discountAmt = CommonSales.GetRoundValue(Math.Floor(matchedTotal * ((100m - discountRate) / 100m) * 100m) / 100m);
												}
											}
											// Allocation works as in the threshold method:
											// proportional shares rounded to cents, with the
											// remainder on the last line.
											decimal allocated = 0.00m;
											for (int i = 0; i < lstMatched.Count; i++)
											{
												decimal lineDiscount = 0.00m;
												SalesDetailMaster salesDetailMaster = lstMatched[i];
												decimal lineAmount = salesDetailMaster.SalesPrice * salesDetailMaster.SalesQty;
												if (i == lstMatched.Count - 1)
												{
													lineDiscount = discountAmt - allocated;
												}
												else
												{
													lineDiscount = decimal.Round(discountAmt * (lineAmount / matchedTotal), 2);
												}
												if (salesDetailMaster.SalesQty != 0.00m)
												{
													salesDetailMaster.SalesPrice = decimal.Round(salesDetailMaster.SalesPrice - lineDiscount / salesDetailMaster.SalesQty, 2);
													salesDetailMaster.SellingPrice = salesDetailMaster.SalesPrice;
													salesDetailMaster.IsDiscountAmount = true;
												}
												salesDetailMaster.DiscountAmount += lineDiscount;
												allocated += lineDiscount;
											}
											totalDiscount += discountAmt;
											promNames = promNames + ";" + objProm.PromName;
											promCodes = promCodes + ";" + objProm.PromCode;
											if (string.Compare(objProm.ReductItemType, "ALL", true) == 0)
											{
												break;
											}
										}
									}
								}
							}
						}
					}
				}
				// Totals are rounded to cents. The label text is added only when the discount is
				// positive, on its own line if threshold text already exists.
				this.CurrentSalesCommmon.objSalesH.FullOrderDiscount = decimal.Round(totalDiscount, 2);
				this.FullOrderDiscountAmt = decimal.Round(totalDiscount, 2);
				if (totalDiscount > 0m)
				{
					if (!string.IsNullOrEmpty(this.strPromotion))
					{
						this.strPromotion = this.strPromotion + "\r\n全场折扣金额:" + decimal.Round(totalDiscount, 2);
					}
					else
					{
						this.strPromotion = "全场折扣金额:" + decimal.Round(totalDiscount, 2);
					}
				}
				this.RefreshSalesUCData();
				this.BindTTLSales();
			}
		}
		public void AutoUploadAndDownload()
		{
			// Passes the store info and main POS client from SysConfig to DataSwap's automatic
			// upload, with both flags false.
			DataSwap.GetInstance().AutoUploadloadData(false, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);
		}
		/// <summary>
		/// Registers the device ID for the LKL payment service. This happens only when the store
		/// has a system code, an enabled LKL payment exists, and this POS row has an equipment
		/// code. The ID is the POS MAC address with its colons removed. Any exception is logged and
		/// not rethrown.
		/// </summary>
		public void SetLaKaLa()
		{
			try
			{
				if (!(SysConfig.GetInstance().G_StoreInfo == null) && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
				{
					List<PaymentMaster> lstPayment = PaymentBLL.GetInstance().GetModelListEnable(new string[0]);
					lstPayment = lstPayment.FindAll((PaymentMaster p) => p.PayCode == "LKL" && p.Disabled == "0");
					if (lstPayment != null && lstPayment.Count > 0)
					{
						string strWhere = " and POSId=@POSId ";
						List<POSClientMaster> lstPOSClient = POSClientBLL.GetInstance().GetModelList(strWhere, new SQLiteParameter[]
						{
							new SQLiteParameter("@POSId", base.POSId)
						});
						if (lstPOSClient != null && lstPOSClient.Count > 0)
						{
							POSClientMaster posClient = lstPOSClient[0];
							if (posClient.LALEquipCode != null && !string.IsNullOrEmpty(posClient.LALEquipCode))
							{
								string posMac = posClient.POSMAC;
								if (posMac != null)
								{
									LKLPayBLL.SetDeviceID(posMac.Replace(":", ""));
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.SaveLogOnlinePay(string.Format("拉卡拉设置设备失败,错误码{0}", ex.ToString()));
			}
		}
		public void SetHMQ()
		{
			// Uses the first pay-config row for the store and HMQ pay code, or null when there is
			// none. The log line shows an empty id in that case.
			List<wp_store_payconfigMaster> lstConfig = wp_store_payconfigBLL.GetInstance().GetModel(SysConfig.GetInstance().G_StoreConfig.StoreId, SysConfig.HMQPayCode);
			APICommonData.HMQConfig = ((lstConfig != null && lstConfig.Count > 0) ? lstConfig[0] : null);
			string configId = (APICommonData.HMQConfig != null) ? APICommonData.HMQConfig.id : null;
			Log.SaveLogOnlinePay(string.Format("获取好码齐支付配置信息,信息ID:[{0}](空:说明未获取)", configId));
		}
		public void SetSXF()
		{
			// The config is looked up by store id. A missing config is logged with an empty id.
			APICommonData.SXFConfig = SXFConfigBLL.GetInstance().GetModel(base.StoreId);
			string configId = (APICommonData.SXFConfig != null) ? APICommonData.SXFConfig.Id : null;
			Log.SaveLogOnlinePay(string.Format("获取随行付支付配置信息,信息ID:[{0}](空:说明未获取)", configId));
		}
		private void pnlOpenDoor_Click(object sender, EventArgs e)
		{
			CommonEtStore.btnOpenDoor_Click(base.StoreId);
		}
		/// <summary>
		/// Fired by a row's delete action. When called off the UI thread, it re-posts itself with
		/// BeginInvoke and does nothing else in that call.
		/// </summary>
		private void CallUpdataOne(object sender, EventArgs e)
		{
			try
			{
				if (base.InvokeRequired)
				{
					base.BeginInvoke(new EventHandler(this.CallUpdataOne), new object[]
					{
						sender,
						e
					});
				}
				else
				{
					if (this.ucAutoItemList1.SalesItemList.Count <= 0)
					{
						return;
					}
					UCAutoNewItem autoItem = sender as UCAutoNewItem;
					// After removing the row's item, the remaining lines are renumbered from 1 so
					// paging by LineNo stays contiguous.
					this.ucAutoItemList1.SalesItemList.Remove(autoItem.salesItem);
					int lineNo = 0;
					this.ucAutoItemList1.SalesItemList.ForEach(delegate(SalesDetailMaster p)
					{
						p.LineNo = ++lineNo;
					});
					this.BindTTLSales();
					string filePath = Utils.GetFilePath("icon\\Voice\\Main_Delete.wav");
					this.Voice(filePath);
					if (this.ucAutoItemList1.Controls.Count == 0)
					{
						int nPageSize = this.GetPageSize();
						int nIndex = this.ucAutoItemList1.SalesItemList.Count;
						if (nIndex > 1 && nIndex <= nPageSize)
						{
							List<SalesDetailMaster> salesItemList = this.ucAutoItemList1.SalesItemList;
							if (salesItemList != null)
							{
								List<SalesDetailMaster> lstPage = salesItemList.FindAll((SalesDetailMaster p) => p.LineNo <= nPageSize);
								this.ucAutoItemList1.Controls.Clear();
								foreach (SalesDetailMaster salesDetail in lstPage)
								{
									this.AddUCSalesRow(salesDetail, false);
								}
							}
						}
						else
						{
							List<SalesDetailMaster> salesItemList2 = this.ucAutoItemList1.SalesItemList;
							if (salesItemList2 != null)
							{
								List<SalesDetailMaster> lstPage2 = salesItemList2.FindAll((SalesDetailMaster p) => p.LineNo <= nIndex && p.LineNo >= nIndex - nPageSize);
								this.ucAutoItemList1.Controls.Clear();
								foreach (SalesDetailMaster salesDetail2 in lstPage2)
								{
									this.AddUCSalesRow(salesDetail2, false);
								}
							}
						}
					}
				}
				// Focus goes back to the item-code box even when an exception occurs, so scanning
				// can continue.
				this.txtItemCode.Focus();
			}
			catch (Exception)
			{
				this.txtItemCode.Focus();
			}
		}
		/// <summary>
		/// Opens a shift record for the staff member with zero petty cash, status 0 and a
		/// timestamp-based code. HandoverHId is set before Add runs, so it holds the new id even if
		/// Add fails. The method returns false whichever way Add goes, and the outcome appears only
		/// in the business log.
		/// </summary>
		private bool AutoSaveHandoverData(StaffMaster staff)
		{
			decimal pettyCash = 0.00m;
			HandoverHMaster handoverHMaster = new HandoverHMaster();
			handoverHMaster.Id = Utils.GuidToStringID();
			handoverHMaster.CreatedBy = staff.Id;
			handoverHMaster.CreatedTime = SysConfig.CurrentDateTimeString;
			handoverHMaster.HandoverCode = DateTime.Now.ToString("yyMMddHHmmssfff");
			handoverHMaster.StartTime = SysConfig.CurrentDateTimeString;
			handoverHMaster.Status = 0;
			handoverHMaster.POSId = SysConfig.POSId;
			handoverHMaster.StoreId = SysConfig.GetInstance().G_StoreInfo.Id;
			handoverHMaster.StaffCode = staff.StaffCode;
			handoverHMaster.StaffId = staff.Id;
			handoverHMaster.StaffName = staff.StaffName;
			handoverHMaster.PettyCash = pettyCash;
			if (handoverHMaster.Id != null)
			{
				SysConfig.GetInstance().HandoverHId = handoverHMaster.Id;
			}
			ResultModel<string> resultModel = HandoverHBLL.GetInstance().Add(handoverHMaster);
			if (resultModel.IsSuccess)
			{
				Log.SaveLogByBusiness(string.Format("交班：新增交班记录成功:店铺:{0}-{1}-{2}", handoverHMaster.StoreName, handoverHMaster.POSId, handoverHMaster.HandoverCode));
			}
			else
			{
				Log.SaveLogByBusiness(string.Format("交班：新增交班记录失败:店铺:{0}-{1}-{2}\n {3}", new object[]
				{
					handoverHMaster.StoreName,
					handoverHMaster.POSId,
					handoverHMaster.HandoverCode,
					resultModel.ErrorMessage
				}));
			}
			return false;
		}
		private void txtItemCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Character 13 is Enter, which scanners usually send after a code. Setting Handled
			// stops the box from processing the key itself.
			if (e.KeyChar == Convert.ToChar(13))
			{
				this.showItem();
				this.txtItemCode.Focus();
				e.Handled = true;
			}
		}
		/// <summary>
		/// Does nothing when IsRAYKT is set. The list count before and after ScanSKU decides
		/// whether the success or failure sound plays.
		/// </summary>
		public void showItem()
		{
			this.ItemCode = this.txtItemCode.Text.Trim();
			if (!SysConfig.GetInstance().IsRAYKT)
			{
				if (this.statatus != 1)
				{
					int count = this.ucAutoItemList1.SalesItemList.Count;
					this.ScanSKU(this.ItemCode);
					if (this.ucAutoItemList1.SalesItemList.Count > count)
					{
						string filePath = Utils.GetFilePath("icon\\Voice\\AutoSMCG.wav");
						this.Voice(filePath);
					}
					else
					{
						string filePath2 = Utils.GetFilePath("icon\\Voice\\AutoSMSB.wav");
						this.Voice(filePath2);
					}
				}
				this.PayCode = string.Empty;
				// A code of 18 or more characters, entered before any payment, that does not start
				// with the electronic-item prefix and parses to a positive number is treated as a
				// payment code. It is copied into txtTemp and PayCode, and the pay handler is
				// invoked. When statatus is not 1, that code has already been tried as an SKU
				// above.
				if (this.ItemCode.Length >= 18 && this.PayCount == 0 && string.Compare(this.ItemCode.Substring(0, 2), SysConfig.ElecPrefixItem, true) != 0 && DataParse.GetDecimal(this.ItemCode, new int[0]) > 0m)
				{
					this.G_TxtFoucs = true;
					this.txtTemp.Focus();
					this.txtTemp.Text = this.ItemCode;
					this.PayCode = this.ItemCode;
					this.pnlPay_Click(null, null);
				}
				// The input box and ItemCode are cleared after every scan so the next code starts
				// fresh.
				this.txtItemCode.Text = string.Empty;
				this.txtItemCode.Focus();
				this.ItemCode = string.Empty;
			}
		}
	}
}

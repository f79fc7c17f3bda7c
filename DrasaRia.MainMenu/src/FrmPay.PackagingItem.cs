/*
 * Adds the payment form's post-payment helpers and settings handlers. After payment, sold lines
 * are pushed to the LTF cash-pay call, a receipt is uploaded with one delayed retry, and the sale
 * is forwarded to the meal-number screen service. Each voice and audio-device handler writes its
 * value to the "POS" section of the INI file, to SysConfig's SysINIData and to CommonParam, so all
 * three stay in step. ShopDBItem changes this.lstSalesDetail for packaging according to
 * SysConfig.BaseDBOnOff, using ClearShopDBItem and ShopAddDBItem as helpers on the same list,
 * while the other helpers read CurrentSalesCommmon.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.Pay.LTFBLL;
using DrasaRia.Pay.SBBLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using NAudio.Wave;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
namespace DrasaRia.MainMenu
{
	public partial class FrmPay : BaseForm
	{
		/// <summary>
		/// Builds one goods entry for each sale line whose SellingPrice is zero or more, so
		/// negative-priced lines are left out. The list is sent with the sale header Id and the
		/// first payment's PayAmt, so lstSalesPay must hold at least one entry.
		/// </summary>
		public void LFTTuiSongItems()
		{
			List<SalesPayMaster> lstSalesPay = this.CurrentSalesCommmon.lstSalesPay;
			string id = this.CurrentSalesCommmon.objSalesH.Id;
			List<SalesDetailMaster> lstSalesDetail = this.CurrentSalesCommmon.lstSalesDetail;
			List<LTFgoodsDetailMaster> list = new List<LTFgoodsDetailMaster>();
			foreach (SalesDetailMaster current in lstSalesDetail)
			{
				if (current.SellingPrice >= 0m)
				{
					LTFgoodsDetailMaster lTFgoodsDetailMaster = new LTFgoodsDetailMaster();
					lTFgoodsDetailMaster.goodsId = current.ItemCode;
					// Character class of punctuation and symbol characters; every match is deleted
					// from the item name before it is sent.
					string pattern = "[\\[ \\] \\^ \\-_*×――(^)$%~!@#$…&%￥—+=<>《》!！??？:：•`·、。，；,;\"‘’“”-]";
					lTFgoodsDetailMaster.goodsName = Regex.Replace(current.ItemName, pattern, "");
					// Price and quantity are sent as N2 strings: two decimals with the current
					// culture's separators, so 12.5 becomes "12.50".
					lTFgoodsDetailMaster.price = current.SellingPrice.ToString("N2");
					// A line whose MeasureFlag is "Z" always reports a quantity of "1", whatever
					// its SalesQty holds.
					lTFgoodsDetailMaster.quantity = ((current.MeasureFlag == "Z") ? "1" : current.SalesQty.ToString("N2"));
					list.Add(lTFgoodsDetailMaster);
				}
			}
			LTFPayBLL.LTFcashPay(id, lstSalesPay[0].PayAmt.ToString(), list);
		}
		/// <summary>
		/// Uploads the receipt keyed by store code, sales number and the first payment's
		/// PayTransId. If that returns false, it waits four seconds and tries once more; the second
		/// result is not checked.
		/// </summary>
		public void UploadingReceipt()
		{
			List<SalesPayMaster> lstSalesPay = this.CurrentSalesCommmon.lstSalesPay;
			string salesNo = this.CurrentSalesCommmon.objSalesH.SalesNo;
			string storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
			if (!SBPayBLL.SBUploadingReceipt(storeSysCode, salesNo, lstSalesPay[0].PayTransId))
			{
				// Thread.Sleep blocks the calling thread for the whole wait, so a form running
				// this on its UI thread stops responding meanwhile.
				Thread.Sleep(4000);
				SBPayBLL.SBUploadingReceipt(storeSysCode, salesNo, lstSalesPay[0].PayTransId);
			}
		}
		public void doYunPrintItem()
		{
			// Hands the whole current sale to the shared CommonSales instance for its
			// YunPrintItems step.
			CommonSales.GetInstance().YunPrintItems(this.CurrentSalesCommmon);
		}
		/// <summary>
		/// An empty box means volume 10. Non-numeric text shows a message and resets the box to
		/// "10", then returns without saving; setting Text raises this handler again, and that
		/// second call saves 10.
		/// </summary>
		private void txtPayPalyVoiceTime_TextChanged(object sender, EventArgs e)
		{
			string s = this.txtPayPalyVoiceTime.Text;
			int volume;
			if (!string.IsNullOrEmpty(s))
			{
				if (!int.TryParse(s, out volume))
				{
					DrasaRiaMessageBox.ShowMsg("请输入正确的音量!", new int[0]);
					this.txtPayPalyVoiceTime.Text = "10";
					this.txtPayPalyVoiceTime.Focus();
					this.txtPayPalyVoiceTime.SelectAll();
					return;
				}
			}
			else
			{
				volume = 10;
			}
			// CommonParam holds the value for immediate use, the INI file keeps it for the next
			// start, and SysINIData mirrors the loaded config; all three are updated together.
			CommonParam.GetInstance().PlayVoiceVolumeValue = Convert.ToInt32(volume);
			INIFile.GetInstance().IniWriteValue("POS", INIType.PayPlayVoiceVolume, volume.ToString());
			SysConfig.GetInstance().SysINIData.PayPlayVoiceVolume = volume.ToString();
			// The starting value is overwritten by TryParse even on failure, so the fallback below
			// supplies the default: 3 on Windows 10, 2 otherwise.
			int playingTime = Voice.IsWin10 ? 3 : 2;
			if (!int.TryParse(this.TxtPlayingTime.Text, out playingTime))
			{
				playingTime = (Voice.IsWin10 ? 3 : 2);
			}
			INIFile.GetInstance().IniWriteValue("POS", INIType.PayPlayingTime, playingTime.ToString());
			SysConfig.GetInstance().SysINIData.PayVoicePlayingTime = playingTime.ToString();
			CommonParam.GetInstance().PlayingTime = playingTime;

            //比例设置
            if (Voice.GetInstance().Synthesizer != null)
			{
				// The synthesizer's Rate is read back from the stored playing-time string in
				// SysINIData, not from the local playingTime.
				Voice.GetInstance().Synthesizer.Rate = DataParse.GetInt(SysConfig.GetInstance().SysINIData.PayVoicePlayingTime);
			}
		}
		/// <summary>
		/// Saves the selected value and its display text, then selects the voice by display name
		/// when a synthesizer exists. string.Concat turns a null SelectedValue into an empty
		/// string.
		/// </summary>
		private void cmbWinVoiceSelectType_SelectedIndexChanged(object sender, EventArgs e)
		{
			string voiceSelectType = string.Concat(this.cmbWinVoiceSelectType.SelectedValue);
			string selectedValueName = this.cmbWinVoiceSelectType.Text ?? "";
			INIFile.GetInstance().IniWriteValue("POS", INIType.VoiceSelectType, voiceSelectType);
			SysConfig.GetInstance().SysINIData.VoiceSelectType = voiceSelectType;
			INIFile.GetInstance().IniWriteValue("POS", INIType.VoiceSelectTypeName, selectedValueName);
			SysConfig.GetInstance().SysINIData.VoiceSelectTypeName = selectedValueName;
			CommonParam.GetInstance().SelectVoiceName = selectedValueName;
			if (Voice.GetInstance().Synthesizer != null && !string.IsNullOrEmpty(CommonParam.GetInstance().SelectVoiceName))
			{
                //语音音色设置
                Voice.GetInstance().Synthesizer.SelectVoice(CommonParam.GetInstance().SelectVoiceName);
			}
		}
		/// <summary>
		/// Fills cmbinputDevices with one entry per NAudio output device: the key is the device
		/// index as a string and the value is its ProductName. Any exception is ignored.
		/// </summary>
		private void GetinputDevices()
		{
			try
			{
				// The change handler is detached while the list and the saved selection are
				// loaded, so loading writes nothing back to the INI file. It is reattached at the
				// end.
				this.cmbinputDevices.SelectedIndexChanged -= new EventHandler(this.cmbinputDevices_SelectedIndexChanged);
				List<DictionaryEntry> list = new List<DictionaryEntry>();
				for (int i = 0; i < WaveOut.DeviceCount; i++)
				{
					WaveOutCapabilities waveOutCapabilities = WaveOut.GetCapabilities(i);
					list.Add(new DictionaryEntry(i.ToString(), waveOutCapabilities.ProductName));
				}
				this.cmbinputDevices.DataSource = list;
				this.cmbinputDevices.DisplayMember = "value";
				this.cmbinputDevices.ValueMember = "key";
				// Restores the saved device index; a null setting becomes an empty string, which
				// matches none of the "0", "1", … keys.
				this.cmbinputDevices.SelectedValue = (SysConfig.GetInstance().SysINIData.VolumeInputDevices ?? "");
				this.cmbinputDevices.SelectedIndexChanged += new EventHandler(this.cmbinputDevices_SelectedIndexChanged);
			}
			catch
			{
			}
		}
		private void cmbinputDevices_SelectedIndexChanged(object sender, EventArgs e)
		{
			// string.Concat turns a null selection into an empty string, which is then saved to
			// the INI file, SysINIData and CommonParam.
			string inputDevice = string.Concat(this.cmbinputDevices.SelectedValue);
			INIFile.GetInstance().IniWriteValue("POS", INIType.VolumeInputDevices, inputDevice);
			SysConfig.GetInstance().SysINIData.VolumeInputDevices = inputDevice;
			CommonParam.GetInstance().VolumeInputDevices = inputDevice;
		}
		/// <summary>
		/// Accepts only ASCII digits, ASCII letters and Backspace; every other key is swallowed by
		/// setting Handled.
		/// </summary>
		private void txtPrefixMealno_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || e.KeyChar == '\b')
			{
				e.Handled = false;
				return;
			}
			e.Handled = true;
		}
		/// <summary>
		/// Allows Backspace and digits. A '0' is refused while txtDetaultMealno is empty; that
		/// length check reads txtDetaultMealno's text.
		/// </summary>
		private void txtMaxMealno_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\b')
			{
				if (this.txtDetaultMealno.Text.Length < 1 && e.KeyChar == '0')
				{
					e.Handled = true;
					return;
				}
				if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					e.Handled = true;
					return;
				}
			}
		}
		/// <summary>
		/// With BaseDBOnOff "1" and btnMealNo showing "外带", a packaging line from DBItem is added;
		/// with other button text, every line whose code is in DBItem is removed. With "2", a fee
		/// is written into DBAmt instead. Exceptions are logged and swallowed.
		/// </summary>
		private void ShopDBItem()
		{
			try
			{
				if (SysConfig.GetInstance().BaseDBOnOff == "1")
				{
					if (this.btnMealNo.Text == "外带")
					{
						if (this.lstSalesDetail != null && this.lstSalesDetail.Count > 0 && !string.IsNullOrEmpty(SysConfig.GetInstance().DBItem))
						{
							// A comma in DBItem means several candidate packaging codes, and the
							// user picks one in FrmDaBaoItem. A value without a comma is used
							// directly as one code further down.
							if (SysConfig.GetInstance().DBItem.Contains(","))
							{
								List<ItemMaster> packItems = new List<ItemMaster>();
								string[] dbItemCodes = SysConfig.GetInstance().DBItem.Split(new char[]
								{
									','
								});
								for (int i = 0; i < dbItemCodes.Length; i++)
								{
									string dbitem = dbItemCodes[i];
									if (SysConfig.GetInstance().G_SpulstItems != null && SysConfig.GetInstance().G_SpulstItems.Count > 0)
									{
										// Each code is looked up in G_SpulstItems and the first
										// match is kept. Codes that are not found are skipped, and
										// a code listed twice is offered only once.
										List<ItemMaster> spuMatches = SysConfig.GetInstance().G_SpulstItems.Where((ItemMaster p) => p.ItemCode == dbitem).ToList<ItemMaster>();
										if (spuMatches != null && spuMatches.Count > 0)
										{
											ItemMaster objItem = spuMatches[0];
											if (packItems != null && packItems.Count > 0)
											{
												List<ItemMaster> alreadyAdded = packItems.Where((ItemMaster p) => p.ItemCode == objItem.ItemCode).ToList<ItemMaster>();
												if (alreadyAdded == null || alreadyAdded.Count <= 0)
												{
													packItems.Add(objItem);
												}
											}
											else
											{
												packItems.Add(objItem);
											}
										}
									}
								}
								// The dialog is modal and TopMost. On either result, curItem is
								// taken from the dialog, lines of that code are cleared and one
								// new line is added, so repeated calls leave one line of the
								// chosen code.
								using (FrmDaBaoItem frmDaBaoItem = new FrmDaBaoItem(packItems))
								{
									frmDaBaoItem.StartPosition = FormStartPosition.CenterScreen;
									frmDaBaoItem.TopMost = true;
									frmDaBaoItem.ShowDialog();
									if (frmDaBaoItem.DialogResult == DialogResult.OK)
									{
										this.curItem = frmDaBaoItem.curItem;
										this.ClearShopDBItem(this.curItem.ItemCode);
										this.ShopAddDBItem(this.curItem);
									}
									else
									{
										this.curItem = frmDaBaoItem.curItem;
										this.ClearShopDBItem(this.curItem.ItemCode);
										this.ShopAddDBItem(this.curItem);
									}
								}
								return;
							}
							// Single code: its existing lines are removed first, and one line is
							// added back only if the code is found in G_SpulstItems.
							this.ClearShopDBItem(SysConfig.GetInstance().DBItem);
							if (SysConfig.GetInstance().G_SpulstItems != null && SysConfig.GetInstance().G_SpulstItems.Count > 0)
							{
								List<ItemMaster> singleMatches = SysConfig.GetInstance().G_SpulstItems.Where((ItemMaster p) => p.ItemCode == SysConfig.GetInstance().DBItem).ToList<ItemMaster>();
								if (singleMatches != null && singleMatches.Count > 0)
								{
									this.curItem = singleMatches[0];
									this.ShopAddDBItem(this.curItem);
								}
							}
						}
					}
					else if (this.lstSalesDetail != null && this.lstSalesDetail.Count > 0 && !string.IsNullOrEmpty(SysConfig.GetInstance().DBItem))
					{
						// Not take-away: every line carrying any listed packaging code is removed
						// from the sale.
						if (SysConfig.GetInstance().DBItem.Contains(","))
						{
							string[] dbItemCodes = SysConfig.GetInstance().DBItem.Split(new char[]
							{
								','
							});
							for (int j = 0; j < dbItemCodes.Length; j++)
							{
								string dbitem = dbItemCodes[j];
								// ToList takes a snapshot of the matching lines, so removing them
								// from lstSalesDetail does not disturb the loop over codeLines.
								List<SalesDetailMaster> codeLines = this.lstSalesDetail.Where((SalesDetailMaster p) => p.ItemCode == dbitem).ToList<SalesDetailMaster>();
								// The one-line and many-line branches remove the same set of
								// lines; a code with no lines changes nothing.
								if (codeLines != null && codeLines.Count == 1)
								{
									this.lstSalesDetail.Remove(codeLines[0]);
								}
								else if (codeLines != null && codeLines.Count > 1)
								{
									for (int k = 0; k < codeLines.Count; k++)
									{
										this.lstSalesDetail.Remove(codeLines[k]);
									}
								}
							}
							return;
						}
						// Same removal for the single-code setting; the lambda reads DBItem again
						// for each line.
						List<SalesDetailMaster> dbItemLines = this.lstSalesDetail.Where((SalesDetailMaster p) => p.ItemCode == SysConfig.GetInstance().DBItem).ToList<SalesDetailMaster>();
						if (dbItemLines != null && dbItemLines.Count == 1)
						{
							this.lstSalesDetail.Remove(dbItemLines[0]);
							return;
						}
						if (dbItemLines != null && dbItemLines.Count > 1)
						{
							for (int l = 0; l < dbItemLines.Count; l++)
							{
								this.lstSalesDetail.Remove(dbItemLines[l]);
							}
						}
					}
				}
				else if (SysConfig.GetInstance().BaseDBOnOff == "2" && this.lstSalesDetail != null && this.lstSalesDetail.Count > 0 && SysConfig.GetInstance().G_SpulstItems != null && SysConfig.GetInstance().G_SpulstItems.Count > 0)
				{
					List<string> chargedCodes = new List<string>();
					// The list is enumerated directly. The body only sets properties and never
					// adds or removes lines, which would make the enumerator throw.
					using (List<SalesDetailMaster>.Enumerator enumerator = this.lstSalesDetail.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							SalesDetailMaster detail = enumerator.Current;
							// Lines with IsFree "2", the value ShopAddDBItem gives packaging
							// lines, are skipped.
							if (!(detail.IsFree == "2"))
							{
								// Item codes already charged are kept in chargedCodes, so the fee lands
								// on only the first line of each code and the other lines of that
								// code keep their DBAmt.
								List<string> chargedMatches = chargedCodes.Where((string p) => p == detail.ItemCode).ToList<string>();
								if (chargedMatches == null || chargedMatches.Count <= 0)
								{
									// The fee uses the total SalesQty of all lines with this code,
									// not just this line's quantity.
									decimal totalQty = this.lstSalesDetail.Where((SalesDetailMaster p) => p.ItemCode == detail.ItemCode).Sum((SalesDetailMaster p) => p.SalesQty);
									List<ItemMaster> itemMatches = SysConfig.GetInstance().G_SpulstItems.Where((ItemMaster p) => p.ItemCode == detail.ItemCode).ToList<ItemMaster>();
									if (itemMatches != null && itemMatches.Count > 0)
									{
										// packingFree is split into three comma-separated
										// key:value parts: block size, mode and fee, and the last
										// part may end in "}". Only the text after the first colon
										// of each part is used.
										string dbitem = itemMatches[0].packingFree;
										if (!string.IsNullOrEmpty(dbitem) && dbitem.Contains(","))
										{
											string[] feeParts = dbitem.Split(new char[]
											{
												','
											});
											if (feeParts.Length != 0)
											{
												string blockSizePart = string.Empty;
												string modePart = string.Empty;
												string feePart = string.Empty;
												decimal d = 0m;
												string feeMode = string.Empty;
												decimal fee = 0m;
												if (!string.IsNullOrEmpty(feeParts[0]))
												{
													blockSizePart = feeParts[0];
												}
												if (!string.IsNullOrEmpty(feeParts[1]))
												{
													modePart = feeParts[1];
												}
												if (!string.IsNullOrEmpty(feeParts[2]))
												{
													feePart = feeParts[2];
												}
												if (!string.IsNullOrEmpty(blockSizePart) && blockSizePart.Contains(":"))
												{
													d = DataParse.GetDecimal(blockSizePart.Split(new char[]
													{
														':'
													})[1], new int[0]);
												}
												if (!string.IsNullOrEmpty(modePart) && modePart.Contains(":"))
												{
													feeMode = modePart.Split(new char[]
													{
														':'
													})[1];
												}
												if (!string.IsNullOrEmpty(feePart) && feePart.Contains(":"))
												{
													feePart = feePart.Replace("}", "");
													fee = DataParse.GetDecimal(feePart.Split(new char[]
													{
														':'
													})[1], new int[0]);
												}
												// Only mode "fix" with a positive block size d and a
												// positive fee is charged. For example, with d = 2
												// and fee = 1.5: a total of 2 gives 1.5, 4 gives 4 /
												// 2 * 1.5 = 3, and 5 gives Ceiling(2.5) * 1.5 = 4.5.
												if (feeMode == "fix" && d > 0m && fee > 0m)
												{
													if (totalQty <= d)
													{
														decimal packAmt = fee;
														if (packAmt > 0m)
														{
															detail.DBAmt = new decimal?(packAmt);
															// Define3 carries the charged amount as text next to
															// the DBAmt value.
															detail.Define3 = "打包金额:" + packAmt + "元";
															chargedCodes.Add(detail.ItemCode);
														}
													}
													else if (totalQty % d == 0m)
													{
														decimal packAmt = totalQty / d * fee;
														if (packAmt > 0m)
														{
															detail.DBAmt = new decimal?(packAmt);
															detail.Define3 = "打包金额:" + packAmt + "元";
															chargedCodes.Add(detail.ItemCode);
														}
													}
													else
													{
														decimal packAmt = Math.Ceiling(totalQty / d) * fee;
														if (packAmt > 0m)
														{
															detail.DBAmt = new decimal?(packAmt);
															detail.Define3 = "打包金额:" + packAmt + "元";
															chargedCodes.Add(detail.ItemCode);
														}
													}
												}
											}
										}
									}
								}
							}
						}
						return;
					}
				}
			}
			catch (Exception ex)
			{
				Log.SaveLogByError("烘焙版收银加入打包商品:" + ex.Message);
			}
		}
		/// <summary>
		/// Removes every line with the given code. i steps back after each removal, so the line
		/// shifted into slot i is checked too: in A,X,X,B, removing X at 1 moves the second X to 1,
		/// and it is checked next.
		/// </summary>
		private void ClearShopDBItem(string itemcode)
		{
			for (int i = 0; i < this.lstSalesDetail.Count; i++)
			{
				if (this.lstSalesDetail[i].ItemCode == itemcode)
				{
					this.lstSalesDetail.Remove(this.lstSalesDetail[i]);
					i--;
				}
			}
		}
		/// <summary>
		/// Appends one packaging line at quantity 1, with every price field equal to the built
		/// SalesPrice. The line is built from this.curItem, and objItem supplies only RetailPrice;
		/// the shown callers set curItem to the same item first.
		/// </summary>
		private void ShopAddDBItem(ItemMaster objItem)
		{
			TransferParam transferParam = new TransferParam();
			transferParam.SalesPrice = objItem.RetailPrice;
			transferParam.SalesQty = 1m;
			transferParam.Define3 = "";
			SalesDetailMaster dataBaseByDetail = CommonSales.GetDataBaseByDetail(this.curItem, transferParam);
			dataBaseByDetail.SalesQty = 1m;
			dataBaseByDetail.SellingPrice = dataBaseByDetail.SalesPrice;
			dataBaseByDetail.OrgSalesPrice = dataBaseByDetail.SalesPrice;
			dataBaseByDetail.ShopSalesPrice = dataBaseByDetail.SalesPrice;
			if (this.lstSalesDetail != null && this.lstSalesDetail.Count > 0)
			{
				// LineNo is the count before the add plus one, so the new line takes the next
				// position.
				dataBaseByDetail.LineNo = this.lstSalesDetail.Count + 1;
			}
			else
			{
				dataBaseByDetail.LineNo = 1;
			}
			dataBaseByDetail.ItemCreatedTime = this.curItem.CreatedTime;
			dataBaseByDetail.ItemInitStock = new decimal?(this.curItem.InitStock);
			// IsFree "2" marks the line so the mode-2 fee loop skips it.
			dataBaseByDetail.IsFree = "2";
			dataBaseByDetail.Define3 = "打包商品";
			this.lstSalesDetail.Add(dataBaseByDetail);
		}
		/// <summary>
		/// Posts the sale number, store, date, meal number and item list as JSON to
		/// PostStoreMealnoAdd. The outcome is only logged, and a missing sale header does nothing.
		/// </summary>
		private void IsSalesMealAdd()
		{
			try
			{
				SalesHMaster objSalesH = this.CurrentSalesCommmon.objSalesH;
				if (null != objSalesH)
				{
					ResultModel<ResultParamData> resultModel = new ResultModel<ResultParamData>();
					SalesMealAddMaster salesMealAddMaster = new SalesMealAddMaster();
					salesMealAddMaster.salesNo = objSalesH.SalesNo;
					salesMealAddMaster.storeId = base.StoreId;
					salesMealAddMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
					salesMealAddMaster.docDate = objSalesH.SalesDate;
					salesMealAddMaster.mealNo = objSalesH.mealNo;
					salesMealAddMaster.numchannel = "PC";
					if (this.CurrentSalesCommmon.lstSalesDetail != null && this.CurrentSalesCommmon.lstSalesDetail.Count > 0)
					{
						List<MealItemDetail> list = new List<MealItemDetail>();
						foreach (SalesDetailMaster current in this.CurrentSalesCommmon.lstSalesDetail)
						{
							MealItemDetail item = new MealItemDetail
							{
								name = current.ItemName,
								itemCode = current.ItemCode,
								price = new decimal?(current.RetailPrice),
								qty = new decimal?(current.SalesQty)
							};
							list.Add(item);
						}
						if (list != null && list.Count > 0)
						{
							salesMealAddMaster.itemJson = new JsonFile<MealItemDetail>().GetListToJson(list);
						}
					}
					resultModel = WMCommonlBLL.getInstance().PostStoreMealnoAdd(salesMealAddMaster);
					// A failure logs the most specific message available: Data.msg first, then
					// ErrorMessage, then a fixed text.
					if (!resultModel.IsSuccess)
					{
						if (resultModel.Data != null && !string.IsNullOrEmpty(resultModel.Data.msg))
						{
							Log.SaveLogByError("烘焙版本线下销售单新增大屏失败:" + resultModel.Data.msg);
						}
						else if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
						{
							Log.SaveLogByError("烘焙版本线下销售单新增大屏失败:" + resultModel.ErrorMessage);
						}
						else
						{
							Log.SaveLogByError("烘焙版本线下销售单新增大屏失败!");
						}
					}
					else if (resultModel.IsSuccess)
					{
						// After a successful call, a Data.code of "0" is logged as business
						// success; any other code goes through the same message chain as a
						// failure.
						if (resultModel.Data.code.Equals("0"))
						{
							Log.SaveLogByBusiness("烘焙版本线下销售单新增大屏成功,单号:" + salesMealAddMaster.salesNo);
						}
						else if (resultModel.Data != null && !string.IsNullOrEmpty(resultModel.Data.msg))
						{
							Log.SaveLogByError("烘焙版本线下销售单新增大屏失败:" + resultModel.Data.msg);
						}
						else if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
						{
							Log.SaveLogByError("烘焙版本线下销售单新增大屏失败:" + resultModel.ErrorMessage);
						}
						else
						{
							Log.SaveLogByError("烘焙版本线下销售单新增大屏失败!");
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.SaveLogByError("烘焙版本线下销售单新增大屏:" + ex.Message);
			}
		}
		private void PicPlayTipVoiceClick(object sender, EventArgs e)
		{
			this.SetIsPlayTipVoice();
		}
		private void PicAutoCouponClick(object sender, EventArgs e)
		{
			this.SetAutoCoupon();
		}
		private void PicCouponTipClick(object sender, EventArgs e)
		{
			this.SetCouponTip();
		}
		public void ZFBPYPItem(decimal payAmt)
		{
			// Defaults to type 1 with "cashier". A non-empty G_FkmCode switches to type 2 with
			// "customer". Both values are passed with the amount, detail lines and sale Id.
			int type = 1;
			string storeId = "cashier";
			if (!string.IsNullOrEmpty(this.G_FkmCode))
			{
				type = 2;
				storeId = "customer";
			}
			else
			{
				type = 1;
				storeId = "cashier";
			}
			ZFBPYPPay.ZFBPYPItem(payAmt, this.CurrentSalesCommmon.lstSalesDetail, this.CurrentSalesCommmon.objSalesH.Id, type, storeId);
		}
		private void BtnDownVoiceClick(object sender, EventArgs e)
		{
			try
			{
				// Opens a download address with the shell's default handler; a failure to start is
				// ignored.
				System.Diagnostics.Process.Start("http://downloads.example/pc/PRD/SetupPOS/%E8%AF%AD%E9%9F%B3%E5%BA%93.rar");
			}
			catch
			{
			}
		}
		/// <summary>
		/// Marks the payment as not customer-entered, refreshes the pay amount, hides the button,
		/// then clicks btnOK in code, so payment goes on as if OK had been pressed.
		/// </summary>
		private void BtnPayAllClick(object sender, EventArgs e)
		{
			this.BtnPayAll.Visible = true;
			this.IsCustPay = false;
			this.SetTxtPayValue();
			this.BtnPayAll.Visible = false;
			this.btnOK.PerformClick();
		}
		
		/// <summary>
		/// Designer components are released only when disposing explicitly, before the base form
		/// disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

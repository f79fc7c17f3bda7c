/*
 * Sales logic for the fresh-goods main form, mainly adding a looked-up item to the cart.
 * AddShopSales is the central path: it rejects zero-priced items, builds a sale detail, and gets
 * the quantity from a return, a fixed mapping, the scale reading or a weighing dialog. It then
 * applies AI learning, stock lookup, promotions and member prices, voice, optional background
 * label printing, and the cart row. Items that fail its weighing criteria go to ScanSKUByBase
 * instead. The fields openwin and curObjDetial are set only while a weighing dialog is open and
 * are cleared on every exit. The remaining methods handle timer ticks, printing, shutdown and
 * layout.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.ManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using TextBoxWatermark;

namespace DrasaRia.MainMenu {
	/// <summary>
	///使用智能电子秤且能连接摄像头类型的店铺都使用这个主窗体
	/// </summary>
	public partial class FrmFreshMain : DrasaRia.BaseForm {

		#region FormTimer
		/// <summary>
		/// Raises Opacity by 0.2 on each tick and stops the timer once it reaches 1, so a fade-in
		/// from 0 takes about five ticks.
		/// </summary>
		void FormTimerTick(object sender, EventArgs e) {
			if (Opacity >= 1) {
				formTimer.Stop();
			} else {
				base.Opacity += .2;
			}
		}
		#endregion
		#region 日期
		/// <summary>
		/// Runs on a System.Timers thread, so the labels are updated through BeginInvoke. It is
		/// skipped until the window handle exists and while ProcessTakeWeight is set, and any
		/// exception from the marshalling is ignored.
		/// </summary>
		void SysTimerShow(object sender, System.Timers.ElapsedEventArgs e) {
			if (this.IsHandleCreated && !this.ProcessTakeWeight) {
				try {
					this.BeginInvoke(new Action(() => {
						lblDay.Text = DateTime.Now.ToString("yyyy-MM-dd");
						lblTime.Text = DateTime.Now.ToString("HH:mm");
					}));
				} catch { }
			}
		}
		#endregion
		/// <summary>
		/// 加入购物车
		/// </summary>
		/// <param name="strItem">条码</param>
		/// <param name="objItem">商品信息</param>
		private void AddShoppingCart(string strItem, ItemMaster objItem) {

			// Records that the typed text did not match the barcode-scale rule before falling back
			// to adding the item as a normal product.
			TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},查找到商品:{2},将按普通商品加入购物车!", strItem, SysConfig.ElecBarRule, objItem.ItemCode));

			this.AddShopSales(objItem);
			txtKeyWord.Text = string.Empty;
			txtKeyWord.Focus();
		}
		/// <summary>
		/// True only while AddShopSales has a weighing dialog open; the finally block in
		/// AddShopSales clears it on every exit path.
		/// </summary>
		private bool openwin = false;
		/// <summary>
		/// Copy of the sale detail taken just before a weighing dialog opens; cleared together with
		/// openwin.
		/// </summary>
		private SalesDetailMaster curObjDetial;
		private void AddShopSales(ItemMaster obj, bool isAiStudy = false, bool isIntell = false) {
			var objItem = obj;
			this.curObjDetial = null;
			openwin = false;
			if (SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice) {
				objItem = DrasaRia.Common.Clone<ItemMaster>.GetObject(obj);
			}
			bool IsRetailPriceZero;
			// A false result ends the add with nothing placed in the cart; the out flag only
			// decides whether the zero-price case is logged.
			if (!CommonFormSet.PriceIsZero(objItem, SelectedCustomer, out IsRetailPriceZero)) {
				return;
			}

			if (IsRetailPriceZero) {
				DrasaRia.TLog.Log.SaveLogByBusiness("商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:" + objItem.RetailPrice);
			}
			//商品信息带入销售
			TransferParam obutParam = CommonSales.GetItemParam(null, null, objItem);
			obutParam.SelectedCustomer = this.SelectedCustomer;

			// A null stkmapCode counts as empty. Empty or "0" means no mapping, so mapCodeQty
			// becomes 0 and the quantity must later come from weighing rather than the
			// fixed-quantity branch.
			string stkmapCode = objItem.stkmapCode ?? "";
			if (string.IsNullOrEmpty(stkmapCode) || stkmapCode.Equals("0")) {
				objItem.mapCodeQty = 0;
			}

			// && binds tighter than ||, so this reads as (日期称 item with empty mapCode) or
			// (stkmapCode present and not "0"); every other item goes to ScanSKUByBase at the end.
			if (objItem.FlagType == Common.MeasureFlagType.日期称 && string.IsNullOrEmpty(objItem.mapCode)
				|| (!string.IsNullOrEmpty(objItem.stkmapCode) && !objItem.stkmapCode.Equals("0"))) {
				HardwareSettingMaster G_hardwareConfig = SysConfig.GetInstance().G_hardwareConfig;
				//拿到转任意格式数据
				obutParam.SalesItemList = this.UcFreshSalesRowList.SalesItemList;
				var objDetail = CommonSales.GetDataBaseByDetail(objItem, obutParam);

				//商品为退货时，提取原单商品
				if (!string.IsNullOrEmpty(objItem.returnCancel)) {
					// For a returned or cancelled item the quantity is taken from the item itself
					// and no scale or dialog is used.
					objDetail.SalesQty = objItem.SalesQty;
				} else if (objItem.mapCodeQty.GetValueOrDefault() == 0) {
					// With no mapped quantity, one of four routes sets SalesQty. A failed dialog
					// restores the scale unit display on the UI thread when EntranceMarking is
					// set, clears the keyword box and abandons the add.
					try {
						if (!string.IsNullOrEmpty(objItem.stkmapCode) &&
							!objItem.stkmapCode.Equals("0")) {
							// A mapped stock code always opens the weighing dialog, whatever the
							// scale shows.
							openwin = true;
							curObjDetial = Clone<SalesDetailMaster>.GetObject(objDetail);
							var openrItem = CommonSales.OpenWinWeight(
								objItem,
								objDetail,
								UcFreshSalesRowList.SalesItemList,
								false,
								false);
							if (!openrItem) {
								if (SysConfig.GetInstance().EntranceMarking) {       //条码秤点击称重框
                                    Invoke(new Action(() => {//复位单位和称重信息，都还原回去
                                        UcTakeWeight.GetUnitName();//复位单位和称重信息，都还原回去

                                    }));
								}
								this.txtKeyWord.Text = string.Empty;
								this.txtKeyWord.Focus();
								openwin = false;
								curObjDetial = null;
								return;
							}
						} else if (SysConfig.GetInstance().SysINIData.FreshJoinShopWeight == "1") {
							// Reads the displayed weight rounded to 3 decimals; a reading such as
							// "0.000" gives 0 and falls through to the dialog.
							objDetail.SalesQty = DataParse.GetDecimal(UcTakeWeight.lblWeight.Text, 3);
							if (objDetail.SalesQty == 0) {
								openwin = true;
								curObjDetial = Clone<SalesDetailMaster>.GetObject(objDetail);
								var openrItem = CommonSales.OpenWinWeight(
								objItem,
								objDetail,
								UcFreshSalesRowList.SalesItemList,
								false,
								false);
								if (!openrItem) {
									if (SysConfig.GetInstance().EntranceMarking) {       //条码秤点击称重框
                                        Invoke(new Action(() => {//复位单位和称重信息，都还原回去
                                            UcTakeWeight.GetUnitName();//复位单位和称重信息，都还原回去

                                        }));
									}
									this.txtKeyWord.Text = string.Empty;
									this.txtKeyWord.Focus();
									openwin = false;
									curObjDetial = null;
									return;
								}
							}
						} else if (!(G_hardwareConfig.LinkElecScale
							&& G_hardwareConfig.OpenWin != Common.ElecOpenWin.不开窗
							&& objItem.PriceQtyType != Common.UnPriceQtyType.指定数量指定价格
							&& objItem.PriceQtyType != Common.UnPriceQtyType.指定数量
							&& objItem.PriceQtyType != Common.UnPriceQtyType.指定金额)) {
							openwin = true;
							curObjDetial = Clone<SalesDetailMaster>.GetObject(objDetail);
							var openrItem = CommonSales.OpenWinWeight(
									objItem,
									objDetail,
									UcFreshSalesRowList.SalesItemList,
									false,
									false);
							if (!openrItem) {
								if (SysConfig.GetInstance().EntranceMarking) {       //条码秤点击称重框
                                    Invoke(new Action(() => {//复位单位和称重信息，都还原回去
                                        UcTakeWeight.GetUnitName();

                                    }));

								}
								this.txtKeyWord.Text = string.Empty;
								this.txtKeyWord.Focus();
								openwin = false;
								curObjDetial = null;
								return;
							}
						} else {
							//称为零时，弹出称重数量输入框

							CommonFormSet.ReturnWeight(objDetail, UcFreshSalesRowList.SalesItemList, false, 0);
							if (objDetail.SalesQty == 0) {
								openwin = true;
								curObjDetial = Clone<SalesDetailMaster>.GetObject(objDetail);
								var openrItem = CommonSales.OpenWinWeight(
								objItem,
								objDetail,
								UcFreshSalesRowList.SalesItemList,
								false,
								false);
								if (!openrItem) {
									if (SysConfig.GetInstance().EntranceMarking) {       //条码秤点击称重框
                                        Invoke(new Action(() => {//复位单位和称重信息，都还原回去
                                            UcTakeWeight.GetUnitName();//复位单位和称重信息，都还原回去

                                        }));
									}
									this.txtKeyWord.Text = string.Empty;
									this.txtKeyWord.Focus();
									openwin = false;
									curObjDetial = null;
									return;
								}
							}
						}
					} catch {
						// Any exception abandons the add without a message. The finally block then
						// resets the dialog state for normal completion and early returns alike.
						openwin = false;
						curObjDetial = null;
						return;
					} finally {
						openwin = false;
						curObjDetial = null;
					}
				} else {
					// A fixed mapping sells one unit, and minPgQty scales by the mapping;
					// mapCodeQty 5 gives minPgQty 1 × 5 = 5.
					objDetail.SalesQty = 1m;
					objDetail.minPgQty = objDetail.SalesQty * objItem.mapCodeQty.GetValueOrDefault();
				}

				//称重为0时，不处理
				if (objDetail.SalesQty == 0) {
					// Every route that still leaves a zero quantity stops here, before promotions,
					// printing or any cart change.
					return;
				}



				//检查数量的合理性和库存
				if (SysConfig.GetInstance().SysINIData.CloseAiStudy != "1" && !isAiStudy) {
					// Image learning runs unless CloseAiStudy is "1" or the caller passed
					// isAiStudy. The log line is written only when recognition is on but learning
					// is closed.
					this.AiIsImgStudy(objItem);
				} else {
					if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1" && SysConfig.GetInstance().SysINIData.CloseAiStudy == "1")
						DrasaRia.TLog.Log.SaveLogByAi("AI设置关闭了边用边学习功能.");
				}


				if (SalesMode) {
					// Rounds to the configured quantity decimals; with QtyNumber 2, a weight of
					// 0.004 rounds to 0 and the add is refused with a message.
					if (decimal.Round(objDetail.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0) {
						var tipMsg = string.Format("当前商品名:{0}条码:{1}数量不允许为零\r\n请检查参数设置中数量小数位数", objDetail.ItemName, objDetail.ItemCode);
						DrasaRia.TLog.Log.SaveLogByBusiness(tipMsg);
						Common.DrasaRiaMessageBox.ShowMsg(tipMsg);
						return;
					}
					if (SysConfig.GetInstance().SysINIData.IsShowStock) {
						CommonSales.GetStockByItem(objDetail);
					}
				} else {
					// Outside SalesMode the quantity is forced negative: 1.5 becomes -1.5 and -2
					// stays -2.
					objDetail.SalesQty = -Math.Abs(objDetail.SalesQty);
				}
				// Promotions and member prices apply only in 销售状态.
				if (SalesStatus == Common.SalesStatusEnum.销售状态) {
					//单品特价当个商品场景营销操作
					List<SalesDetailMaster> ResultSales = null;
					var IsResultSales = false;
					// Single-SKU promotion applies only with a non-empty promotion list, a
					// positive retail price, EnjoyVIPPrice set and a non-gift item; ResultSales is
					// filled by reference.
					if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice //如果零售价为0，则允许参与折扣
						&& !objDetail.FreeGoods   //如果是赠品，不允许参与折扣
						) {
						CommonSales.RefreshSingleSkuProm(this.SelectedCustomer, this.UcFreshSalesRowList.SalesItemList, null, ref ResultSales, objDetail, true);
						if (ResultSales != null && ResultSales.Count > 0) {
							IsResultSales = true;
							// Result rows are grouped by code and price. For example, rows A@8 qty
							// 1 and A@8 qty 2 give proQty 3. An existing cart row A@8 with qty 2
							// becomes 5, and its first promotion entry is synced. Otherwise a deep
							// clone of the first row is appended with qty 3 and the next line
							// number.
							if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.商品及促销) {
								//商品降价特价首次进入，进行促销子表判断，如果中间有相同的商品条码及回扣价
								ResultSales.Select(p => new { code = p.ItemCode, promPricee = p.SalesPrice })
									.Distinct()
									.ToList()
									.ForEach(item => {
										var itemList = ResultSales.FindAll(sale => sale.ItemCode == item.code && sale.SalesPrice == item.promPricee);
										var proQty = itemList.Sum(sale => sale.SalesQty);
										var existItem = this.UcFreshSalesRowList.SalesItemList.Find(p => p.ItemCode == item.code && p.SalesPrice == item.promPricee);
										//如果子表有相同的商品和价格，只做销售商品合并，只修改最后一行的购物车数据,保证为独立商品
										if (existItem != null) {
											//存在则合并数量到销售列表中
											existItem.SalesQty = existItem.SalesQty + proQty;
											if (existItem.SalesPromList != null && existItem.SalesPromList.Count > 0) {
												existItem.SalesPromList[0].salesQty = existItem.SalesPromList[0].itemQty = existItem.SalesQty;
											}
										} else {//不存在则相同行号
											var itemNew = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(itemList[0]);
											itemNew.LineNo = this.UcFreshSalesRowList.SalesItemList.Count + 1;
											itemNew.SalesQty = proQty;
											if (itemNew.SalesPromList != null && itemNew.SalesPromList.Count > 0) {
												itemNew.SalesPromList[0].salesQty = itemNew.SalesPromList[0].itemQty = itemNew.SalesQty;
											}
											this.AddNewUCSalesRow(itemNew, true);
										}
									});
							} else {
								//单品特价方式为附赠商品方式，需把转易购的商品数据TransferItemList添加到购物车
								ResultSales.ForEach(p => {
									// Without merging, each promotion row is appended with the
									// next line number, which grows as rows are added.
									p.LineNo = this.UcFreshSalesRowList.SalesItemList.Count + 1;
									this.AddUCSalesRow(p, true);
								});
							}
						}
					}
					//单件特价当个商品场景营销操作
					if (SalesMode) {
						if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0 && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice //如果零售价为0，则允许参与折扣
						&& !objDetail.FreeGoods   //如果是赠品，不允许参与折扣
						) {
							// A second pass for disc-amount promotions, limited to selling mode
							// and the same price and gift conditions.
							CommonSales.RefreshShopByDisAmtProm(this.SelectedCustomer, this.UcFreshSalesRowList.SalesItemList, CommonSales.GetVerifyLstProm(this.SelectedCustomer, Common.PromTypeEnum.单品特价), objDetail);
                        }
					}
					//默认促销
					var listSales = this.UcFreshSalesRowList.SalesItemList.FindAll(
						p => SalesMode && !p.IsDiscount && p.AllowChangeQtyAmt && p.PromType != Common.PromTypeEnum.会员促销
						);
					//是否参与折扣
					if (SalesMode && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice //如果零售价为0，则允许参与折扣
						&& !objDetail.FreeGoods   //如果是赠品，不允许参与折扣
						&& !objDetail.IsDiscount //如果已被计算过会员价，则不做折扣
						&& objDetail.AllowChangeQtyAmt //如果该商品不允许改变金额和数量，不允许参与默认会员促销
						&& objDetail.PromType != Common.PromTypeEnum.会员促销
						&& !IsResultSales) {
						// Member pricing is skipped when the single-SKU promotion already produced
						// rows, or when the item is discounted, locked, or under 会员促销.
						CommonSales.RefreshCustPrice(listSales, this.SelectedCustomer, objDetail);
					}
				}

				// The three price fields are copied after promotions, so they hold whatever
				// SalesPrice the promotion steps left.
				objDetail.SellingPrice = objDetail.SalesPrice;
				objDetail.OrgSalesPrice = objDetail.SalesPrice;
				objDetail.ShopSalesPrice = objDetail.SalesPrice;
				CheckSalesLastRow();//检测购物车最后一行是否正确
				if (UcFreshSalesRowList.SalesItemList != null) {
					objDetail.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
				} else {
					objDetail.LineNo = 1;
				}
				//播放语音
				if (SysConfig.GetInstance().SysINIData.CloseScodeBVoice == "0") {
					// When CloseScodeBVoice is "0" the item is always announced; otherwise it is
					// announced only when FreshSItem is not "1".
					CommonVoice.AiVoiceOther(objDetail.ItemName, objDetail.UnitName, objDetail.SalesQty, objDetail.RetailPrice);
				} else if (obutParam.FreshSItem != "1") {
					CommonVoice.AiVoiceOther(objDetail.ItemName, objDetail.UnitName, objDetail.SalesQty, objDetail.RetailPrice);

				}

				#region  标签打印


				// Label printing needs both the prepackaging switch and a nonzero isNeedTagPrint.
				// It runs on a background thread that holds the same objDetail and objItem
				// references that are then added to the cart.
				if (SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1" && SysConfig.GetInstance().SysINIData.isNeedTagPrint != 0) {
					var model = new CommonSales.SalesPrint()
					{

						detail = objDetail,
						intel = isIntell,
						item = objItem
					};

                    new Thread(new ThreadStart(() => {
                        FirstPrint(model);
                    })) { IsBackground = true }.Start();
                }
				#endregion

				// The row is added after the print thread starts. Promotions for the whole cart
				// are then recalculated, except for returned or cancelled items.
				AddUCSalesRow(objDetail, true);
				TLog.Log.SaveLogByBusiness(string.Format("用户{0}添加商品{1}条码{2}数量{3}价格{4}到购物车.", this.StaffCode, objDetail.ItemName, objDetail.ItemCode, objDetail.SalesQty, objDetail.ShopSalesPrice));
				if (string.IsNullOrEmpty(objItem.returnCancel)) {//若为退货和取消商品，则不参与再重新计算促销
					CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, false, BtnOperateType.Default);
				}
				txtKeyWord.Text = string.Empty;
				txtKeyWord.Focus();
			} else {
				// Items outside the weighing criteria are handed over with the prepared transfer
				// parameters.
				ScanSKUByBase(objItem, obutParam);
			}
		}

		#region 多线程打印标签
		/// <summary>
		/// Runs on the print thread and rechecks isNeedTagPrint. A .grf template prints directly.
		/// Otherwise, when PrintZhiLing is "0", the printer is chosen and its status is checked
		/// once, with PrintStatusIsOk caching success. For 价格称 items the original RetailPrice is
		/// written back afterwards. Exceptions are only logged, since an unhandled one on a
		/// background thread would end the process.
		/// </summary>
		private void FirstPrint(CommonSales.SalesPrint objSalesPrint)
        {
            try
            {
                if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                {
                    objSalesPrint = null;
                    TLog.Log.SaveLogByError("请在参数设置中开放打印标签功能!");
                    return;
                }

                var objDetail = objSalesPrint.detail;
                var objItem = objSalesPrint.item;
                var backPrice = 0.00M;
                if (objItem.FlagType == Common.MeasureFlagType.价格称)
                {
                    backPrice = Convert.ToDecimal(objItem.RetailPrice);
                }
                using (var pdPrintDocument = new PrintDocument())
                {
                    if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
                    {
                        DoPrintWeight(objItem, objDetail);
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")
                        {
                            // Uses PreLabel unless it is empty or "无", then TagPrinter; if that is
                            // empty too, the default printer is used.
                            var printSet = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel)
                                || SysConfig.GetInstance().SysINIData.PreLabel == "无"
                                    ? SysConfig.GetInstance().SysINIData.TagPrinter
                                    : SysConfig.GetInstance().SysINIData.PreLabel;
                            pdPrintDocument.PrinterSettings.PrinterName = string.IsNullOrEmpty(printSet) ? pdPrintDocument.DefaultPageSettings.PrinterSettings.PrinterName : printSet;
                            if (!PrintStatusIsOk)
                            {
                                //判断打印机状态是否正常
                                if (!DrasaRia.Device.Printer.Printer.GetInstance().GetPrintStatus(pdPrintDocument.PrinterSettings.PrinterName))
                                {
                                    TLog.Log.SaveLogByError("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                                    return;
                                }
                                else
                                    PrintStatusIsOk = true;
                            }
                        }
                        DoPrintWeight(objItem, objDetail);
                    }
                    if (objItem.FlagType == Common.MeasureFlagType.价格称)
                    {
                        // Restores the RetailPrice captured before printing when the sale price
                        // differs from it.
                        if (objDetail.SalesPrice != backPrice)
                        {
                            objItem.RetailPrice = backPrice;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(ex.Message);
            }



        }
        #endregion

        private void CloseSoft() {
			try {
				// A failure while closing the socket is ignored so the finally block still runs
				// the shutdown.
				if (comDataDown != null)
					comDataDown.CloseScoket();
			} catch {
			} finally {
				//查看参数设置-全局参数中，是否启用交班机制，如果true则不弹出交班模块.
				if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart) {
					// When HandOverIsRestart is set, the shared close routine is skipped.
					CommonFormSet.CloseSoft();
				}
			}
		}

		private void CloseOtherFun() {
			// Does nothing when frmOther is null. Otherwise it releases the form, drops the
			// reference and forces a collection that waits for finalizers.
			if (frmOther != null) {
				frmOther.Dispose();
				frmOther.Close();
				frmOther = null;
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
		}

		private void SetCloudUser() {
			// Shows the registration prompt when there is no store code, otherwise the cloud user
			// id.
			string strUser = SysConfig.GetInstance().StoreSysCodeIsNull ? "注册云账号" : APICommonData.GetInstance().userId;
			var g = BtnCloud.CreateGraphics();
			var dStrWith = CommonHelper.UCHelper.GetStringWidth(strUser, g, BtnCloud.Font);
			g.Dispose();
			// Width is derived from the measured text width: 100 gives 145, 60 gives 118, and
			// exactly 82 gives 128.
			if (dStrWith > 82) {
				dStrWith = dStrWith + 45;
			} else if (dStrWith < 82) {
				dStrWith = 118;
			} else
				dStrWith = 128;
			BtnCloud.Width = dStrWith;
			BtnCloud.BtnText = strUser;
			// A new ToolTip is created on each call, carrying the full text in case it is clipped.
			var p = new ToolTip();
			p.SetToolTip(BtnCloud, strUser);
			p.IsBalloon = true;
			// Enabled is changed only when a store code exists; IsHideYun then disables the
			// button.
			if (!SysConfig.GetInstance().StoreSysCodeIsNull) {
				BtnCloud.Enabled = SysConfig.GetInstance().G_uiConfig.IsHideYun ? false : true;
			}
		}

		/// <summary>
		/// 添加ai右侧滑动功能
		/// </summary>
		private void SetPanelAIFresh() {
			var tableRightBody = this.TableRightBody;

			if (SysConfig.GetInstance().SysINIData.IsRetailFresh) {
				this.PanelRight.BackColor = ColorTranslator.FromHtml("#E1E4E6");
			}

			// Without a store code, AI recognition is switched off both in the INI file and in
			// memory, so it stays off after a restart.
			if (SysConfig.GetInstance().StoreSysCodeIsNull)
			{//实体单机不提供Ai识图功能
				if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
				{
					INIFile.GetInstance().IniWriteValue("POS", INIType.开启Ai识图功能开关, "0");
					SysConfig.GetInstance().SysINIData.IsOpenIntel = "0";
				}
			}
			// Nests TableRightBody in tlpBodyParent, which is then placed in PanelRight.
			this.tlpBodyParent.Controls.Add(tableRightBody);
			this.PanelRight.Controls.Add(this.tlpBodyParent);
			this.txtKeyWord.Focus();
		}
		/// <summary>
		/// 搜索keyWord隐藏的处理
		/// </summary>
		private void RemoveSearchMain() {
			// Row 1 of tlpBodyParent holds the search keyboard and row 2 the AI keyboard; a height
			// of 255 shows a row and 0 hides it.
			if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1") {
				if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard) {
					this.tlpBodyParent.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
					this.tlpBodyParent.RowStyles[2] = new RowStyle(SizeType.Absolute, 255);
				} else {
					this.tlpBodyParent.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
					this.tlpBodyParent.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
				}
			} else {
				if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard) {
					this.tlpBodyParent.RowStyles[1] = new RowStyle(SizeType.Absolute, 255);
					this.tlpBodyParent.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
					// With the search keyboard shown, row 3 of TableRightBody takes the full
					// height, and paging restarts at page 1 with the "fs" page size.
					this.TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
					this.TableRightBody.RowStyles[3] = new RowStyle(SizeType.Percent, 100);
					this.TableRightBody.RowStyles[4] = new RowStyle(SizeType.Percent, 0);
					nRightPageSize = CommonFormSet.GetPageSize("fs");
					nRightPageIndex = 1;
				} else {
					this.tlpBodyParent.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
					this.tlpBodyParent.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
					this.TableRightBody.RowStyles[2] = new RowStyle(SizeType.Percent, 100);
					this.TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
					this.TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
					// Page size is rows × columns from GetScreenSize; if it leaves the defaults, 5
					// × 5 gives 25.
					int nRowCnt = 5, nColCnt = 5;
					var itemStyle = CommonFormSet.GetUcItemStyle();
					CommonFormSet.GetScreenSize(ref nRowCnt, ref nColCnt, itemStyle);
					nRightPageSize = nRowCnt * nColCnt;


				}
			}
		}

		#region 营销挂单
		private void SetShopOrder() {
			// The button and its badge are hidden unless this is the cloud version with IsOrder
			// set.
			this.BtnShopOrder.Visible = false;
			this.BtnShopOrder.IsShowTips = false;
			if (IsCloudVer(false) && SysConfig.GetInstance().SysINIData.IsOrder) {
				// The timer is stopped before the interval changes, so polling restarts from a
				// fresh ShopOrderInterval.
				TimerShopOrder.Stop();

				TimerShopOrder.Interval = ShopOrderInterval;
				TimerShopOrder.Enabled = true;
				TimerShopOrder.Start();
				this.BtnShopOrder.Visible = true;
				this.BtnShopOrder.IsShowTips = true;
			} else {
				TimerShopOrder.Stop();
			}
		}

		/// <summary>
		/// 定时器获得挂单数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TimerShopOrderElapsed(object sender, System.Timers.ElapsedEventArgs e) {
			// Only copies the cached wmCount into the badge, marshalling to the UI thread when
			// needed; errors are ignored.
			try {
				if (this.BtnShopOrder.InvokeRequired) {
					this.BtnShopOrder.Invoke(new Action(() => {
						this.BtnShopOrder.TipsText = SysConfig.GetInstance().wmCount.ToString();
					}));
				} else {
					this.BtnShopOrder.TipsText = SysConfig.GetInstance().wmCount.ToString();
				}
			} catch {
			}
		}
		#endregion

		#region Theme
		private void ChangeThemeByColor(Color color) {
			this.panelHeader.BackColor = color;
			this.tableBottom.BackColor = color;
			// Keeps the chosen color in colorStr alongside the header and bottom bar colors.
			this.colorStr = color;
		}
		#endregion

	}

}

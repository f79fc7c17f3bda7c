/*
 * Handles the fresh-goods sales form's keyboard shortcuts, its closing, the checkout flow and live
 * scale readings. Key presses are mapped onto the same handlers the buttons use, with null sender
 * and arguments. Enter on a non-empty cart with a blank keyword box, and the pay buttons, lead to
 * BtnPayClick. BtnPayClick runs a chain of checks, adds special-promotion lines, then shows FrmPay
 * modally while PayIsBegin blocks a second checkout. LoadTakeWeightControl subscribes TakeWeight
 * to the scale, and TakeWeight marshals each reading onto the UI thread to judge stability and
 * refresh the weight display.
 */
using FrmHelper;
using System;
using System.Linq;
using System.Media;
using System.Drawing;
using System.Timers;
using System.Speech;
using System.Data.Common;
using OpenCvSharp.Extensions;
using System.Collections.Generic;
using System.Diagnostics;
using System.Resources;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Threading;
using DrasaRia.API;
using DrasaRia;
using DrasaRia.Pay;
using DrasaRia.TLog;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.ReportUI;
using DrasaRia.TControl;
using DrasaRia.SysManage;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ManageUI;
using DrasaRia.AiManage;
using DrasaRia.AiManage.AiCheck;
using DrasaRia.SysManageUI;
using DrasaRia.ItemManageUI;
using DrasaRia.ResultModel;
using DrasaRia.CustManage;
using DrasaRia.StockManageUI;
using DrasaRia.CustManageUI;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.Report;
using DrasaRia.TData;
using DrasaRia.Sockets;

namespace DrasaRia.MainMenu
{
    partial class FrmFreshMain
    {
		/// <summary>
		/// Only screens at most 1024 pixels wide get new positions for the left toolbar buttons;
		/// wider screens keep the designer layout.
		/// </summary>
		private void SetPartBtnLocation()
		{
			var width = Screen.PrimaryScreen.Bounds.Width;
			#region 1024分辨率下,左侧按钮位置
			if (width <= 1024)
			{
				btnSearchKey.Location = new System.Drawing.Point(239, 5);
				BtnNoCode.Location = new System.Drawing.Point(314, 5);
				BtnAddItem.Location = new System.Drawing.Point(389, 5);

				// For one specific parent store id the add-item button is hidden and the
				// neighbouring controls shrink or shift left by about 30 pixels; these changes are
				// relative, so each call applies them again.
				if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId)&& SysConfig.GetInstance().G_StoreInfo.ParentId.Equals("86d0b263ec8f1ce9951944785a0e6b51")) {
					BtnAddItem.Visible = false;
					txtKeyWord.Width -= 35;
					btnKeyBoard.Location = new System.Drawing.Point(btnKeyBoard.Location.X - 30, btnKeyBoard.Location.Y);
					picSKUbg.Width -= 30;
					flowLayoutPanel3.Location = new System.Drawing.Point(flowLayoutPanel3.Location.X - 30, flowLayoutPanel3.Location.Y);
				}

				BtnOrderBy.Location = new System.Drawing.Point(465, 5);
			}
			#endregion
			
		}
		/// <summary>
		/// The first if/else-if chain acts on at most one key, the first branch that matches; a
		/// second chain further down is then tested independently for every key.
		/// </summary>
		private void FrmFsMainKeyDown(object sender, KeyEventArgs e)
		{

			// Up and Down move the highlighted row in the cart.
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				UpDownUcFreshSalesRow(e);
			}
			else if (e.KeyCode == Keys.Delete)
			{
				// Delete only acts while BtnDel is enabled, so the key follows the button's
				// current state.
				if (BtnDel.Enabled)
					BtnDelClick(null, null);
                
			}
			else if (e.KeyValue == (int)Keys.Multiply)//乘法
			{
				// The numeric-keypad multiply key is matched through KeyValue.
				BtnChangeQtyClick(null, null);
			}
			else if (e.KeyCode == Keys.Home)
			{
				BtnChangePriceClick(null, null);
			}
			else if (e.KeyCode == Keys.F11)
			{
				BtnCancelSalesClick(null, null);
			}
			else if (e.KeyValue == (int)Keys.Divide)
			{
				BtnDiscountClick(null, null);
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)
			{
				PicDataSwapClick(null, null);
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F12)
			{
				BtnShoortCutClick(null, null);
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.M)
			{
				// Ctrl+M opens the AI check dialog only when IsOpenIntel is "1"; otherwise the
				// press is just logged.
				if(SysConfig.GetInstance().SysINIData.IsOpenIntel=="1"){
					using (FrmAiCheck check = new FrmAiCheck(OtherType.YunCloud))
					{
						check.StartPosition = FormStartPosition.CenterParent;
						check.ShowDialog();
					}
				}
                else
                {
					TLog.Log.SaveLogByAi("没有开启AI功能,跳转到AI校验界面快捷键不生效!");
					return;
                }
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Y)
			{
				// Ctrl+Y sets the same three debug flags in SysConfig and CommonAI that Ctrl+N
				// below clears.
				SysConfig.GetInstance().IsAiLog = true;
				SysConfig.GetInstance().OpenAiDebug = true;
				CommonAI.GetInstance().OpenAiDeBug = true;
				DrasaRiaMessageBox.ShowMsg("调试模式已经开启！");
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.N)
			{
				SysConfig.GetInstance().IsAiLog = false;
				SysConfig.GetInstance().OpenAiDebug = false;
				CommonAI.GetInstance().OpenAiDeBug = false;
				DrasaRiaMessageBox.ShowMsg("调试模式已经关闭！");
			}


			else if (e.KeyCode == Keys.F12)
			{
				// Plain F12 is tested after Ctrl+F12, because this test ignores modifiers and
				// would otherwise also catch Ctrl+F12.
				BtnSuspendClick(null, null);
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F)
			{
				BtnFreeClick();
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F4) //锁定
			{
				BtnLockClick(null, null);
			}
			else if (e.KeyCode == Keys.Return && sender is FrmFreshMain)
			{
				// Enter counts here only when raised by the form itself with at least one cart
				// line; it starts payment only when the keyword box is blank, and with text in the
				// box it does nothing in this branch.
				if (UcFreshSalesRowList.SalesItemList != null && UcFreshSalesRowList.SalesItemList.Count > 0)
				{
                    if (string.IsNullOrEmpty(txtKeyWord.Text.Trim())) {

						BtnPayClick(null, null);

					} else if (e.KeyCode == Keys.F1) {

						txtKeyWord.Focus();

					}
				}
			}
			
			else if (e.KeyCode == Keys.F10)
			{
				CustomerClick(null, null);
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.O)
			{
				BtnOtherClick(null, null);
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
			{
				CommonFormSet.OpenAllOrder();
			}
			else if (e.KeyCode == Keys.F2)
			{
				BtnNoCodeClick(null, null);
			}
			else if (e.KeyCode == Keys.End)
			{
				CommonFormSet.OpenBox(StaffCode);
			}
			else if (e.KeyCode == Keys.PageUp)
			{
				// PageUp adds the current row's item again. It loads the ItemMaster by the row's
				// ItemId through a parameterised query, then sends ShopUnit items to AddShopSales
				// and others to ScanSku with an empty TransferParam. If no item is found, nothing
				// is added but the keyword box is still cleared.
				if (UcFreshSalesRowList.SalesItemList != null && UcFreshSalesRowList.SalesItemList.Count > 0 && this.CurrentSalesRow != null && this.CurrentSalesRow.SalesItem != null)
				{
					SalesDetailMaster detailMaster = this.CurrentSalesRow.SalesItem;
					string where = " and id = @id ";
					List<ItemMaster> ItemModels = ItemBLL.getInstance().GetModelList(where, new SQLiteParameter[] { new SQLiteParameter("@id", detailMaster.ItemId) });
					if (ItemModels != null && ItemModels.Count > 0) {
						
                        ItemMaster firstItem = ItemModels[0];
                        TransferParam param = new TransferParam();
                        if (firstItem.FlagType == MeasureFlagType.ShopUnit)
                        {
                            AddShopSales(firstItem);
                        }
                        else
                        {
                            ScanSku(param, firstItem);
                        }
						
					}
					txtKeyWord.Text = string.Empty;
				}
			}
			else if (e.KeyCode == Keys.F5)
			{
				// YdpShortcut is raised only around this call because the sender is null here;
				// BtnPayClick reads the flag to preselect the mobile payment type.
				YdpShortcut = true;
				BtnYdPayClick(null, null);
				YdpShortcut = false;
			}

			else if (e.KeyCode == Keys.Insert)
			{
				btnOpenReprintSalesdoc_Click(null, null);
			}
			//键盘左移
			else if (e.KeyCode == Keys.Left)
			{
				BtnReduceQtyClick(null, null);
			}
			//键盘右移
			else if (e.KeyCode == Keys.Right)
			{
				BtnAddQtyClick(null, null);
			}
			else if (e.KeyCode == Keys.Space)
			{
				BtnCustPay.PerformClick();
			}

			// Ctrl+Shift+S is tested before Ctrl+S because e.Control is true whether or not Shift
			// is held. The first chain used e.Modifiers == Keys.Control, which fails when Shift is
			// also down, so Ctrl+Shift+M reaches only its branch here.
			if (e.Control && e.Shift && e.KeyCode == Keys.S)  //Ctrl+Shift+S 商品查询
			{
				CommonFormSet.OpenStockQuery(StaffCode);
			}
			else if (e.Control && e.KeyCode == Keys.S)  //Ctrl+S
            {
                BtnBusinessOrderClick(null,null);
            }
			else if (e.Alt && e.KeyCode == Keys.Space)  //Alt+Space
			{
				DisCountPay();
			}
		    else if(e.Control && e.Shift && e.KeyCode == Keys.M)
			{
				using (FrmActiva frm = new FrmActiva(OtherType.YunCloud))
				{
					frm.StartPosition = FormStartPosition.CenterScreen;
					frm.ShowDialog();
				}
			}
			else if (e.Control && e.KeyCode == Keys.F7)
			{
				// Ctrl+F7 flips between retail and wholesale, then relabels the button from the
				// new state.
				CommonFormSet.ComChangeRetailWholesale((SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.retail) ? SalesStatusEnum.WholeSale : SalesStatusEnum.retail);
				UcTakeWeight.BtnRetailWholesale.BtnText = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.retail ? "零售" : "批发";
			}
		}

        /// <summary>
        /// Offline, the handler returns at once and the form closes normally. Online with a store
        /// code, it uploads pending data inside a modal waiting form, closes sockets, and kills the
        /// process, so the application ends inside this handler.
        /// </summary>
        private void FrmFsMainFormClosing(object sender, FormClosingEventArgs e)
		{
			// 检查在线情况
			if (!SysConfig.IsNetworkOnline) return;
			if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
			{
				int previousUnloadCnt = BLLMaster.GetWaitingAllDataCount(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, false);
				if (previousUnloadCnt > 0)
				{
					// The upload runs inside FrmWaiting. A non-empty Message from it closes the
					// socket server before the message is shown.
					FrmWaiting frmWaiting = new FrmWaiting((objYun, args) =>
					{
						DataSwap.GetInstance().AutoUploadloadData(true, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);
					}, 250, "正在上传数据至云端，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
					DialogResult dr = frmWaiting.ShowDialog(this);
					if (!string.IsNullOrEmpty(frmWaiting.Message))
					{
						//断开网络连接
						Sockets.SocketServe.Close();
						DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
					}
					frmWaiting._Timer.Dispose(); frmWaiting._Timer = null;
					frmWaiting.timer1.Dispose(); frmWaiting.timer1 = null;
					frmWaiting.Dispose(); frmWaiting = null;
					GC.Collect(); GC.WaitForPendingFinalizers();
					// Counting again after the upload shows how many records are still pending,
					// e.g. 3 left gives a ten-second warning naming 3.
					previousUnloadCnt = BLLMaster.GetWaitingAllDataCount(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, false);
					if (previousUnloadCnt > 0)
					{
						DrasaRiaMessageBox.ShowMsg(string.Format("{0}条数据还未上传，请检查网络并及时上传至云端", previousUnloadCnt), 10);
					}
				}
				
				try {
					if (comDataDown != null)
					{
						comDataDown.CloseScoket();
					}
					Process.GetCurrentProcess().Kill();
				}
				catch { }
			}
		}

        /// <summary>
        /// Ends the message loops of every thread and then of the current thread.
        /// </summary>
        private void FrmFsMainFormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
            Application.ExitThread();
        }
		//付款动作
		private void BtnPayClick(object sender, EventArgs e)
		{
			// PayIsBegin stops a second checkout while FrmPay is open, for example Enter pressed
			// again. It is cleared after the dialog and in the catch block.
			if (PayIsBegin)
			{
				txtKeyWord.Focus();
				return;
			}
            // In practice mode a tip is shown and the cashier must confirm; answering No aborts.
            if (POSPractice)
            {
				
				FrmAnchorTips.ShowTips(lblDisc, "当前是收银练习模式\n请注意!!!", FrmHelper.AnchorTipsLocation.Right, Color.FromArgb(237, 122, 37), null, null, 10, 5000);
				if (DrasaRiaMessageBox.ShowConfirmMsg("当前收银练习模式!", "收银练习提示") == DialogResult.No)
				{	
					return;
				}
            }
			// Store type "2" and staff without CreateSales are refused. These early returns sit
			// outside the try, so the finally cleanup does not run for them.
			if (SysConfig.GetInstance().G_StoreInfo.StoreType == "2")
			{
				txtKeyWord.Focus();
				DrasaRiaMessageBox.ShowMsg("总店不允许开单.");
				return;
			}
			if (!SysConfig.GetInstance().G_LoginStaff.CreateSales)
			{
				txtKeyWord.Focus();
				DrasaRiaMessageBox.ShowMsg("您没有收银开单权限.");
				return;
			}
			try
			{
				if (UcFreshSalesRowList.SalesItemList == null || UcFreshSalesRowList.SalesItemList.Count <= 0)
				{
					txtKeyWord.Focus();
					txtKeyWord.SelectAll();
					return;
				}
				bool isSuccessSpecialSalesForItemId = false;
                // SalesMode true is a sale whose total must be zero or more; false is a return
                // whose total must be zero or less. A zero total passes both checks.
                if (SalesMode)
                {
					//总金额>0
					if (UcFreshSalesRowList.ShopTTLSalesAmt < 0)
					{
						DrasaRiaMessageBox.ShowMsg("销售金额必须大于等于0.", "收款");
						txtKeyWord.Focus();
						return;
					}
                    #region 特殊促销
					List<PromHMaster> lstPromH = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.SpecialSales);
					if (IsCloudVer(false) && lstPromH != null && lstPromH.Count > 0)
					{
						List<CheckPromInfo> lstSpecialPromhInfo = new List<CheckPromInfo>();
						string IsSpecialSales = CommonSales.CheckSalesBySpecialProm(UcFreshSalesRowList.SalesItemList, SelectedCustomer, ref lstSpecialPromhInfo);
						if (!string.IsNullOrEmpty(IsSpecialSales) && lstSpecialPromhInfo != null && lstSpecialPromhInfo.Count > 0)
						{
							List<SalesDetailMaster> lstSpecialSales = CommonSales.RefreshSpecialSales(UcFreshSalesRowList.SalesItemList, lstSpecialPromhInfo, SelectedCustomer);
							if (lstSpecialSales != null && lstSpecialSales.Count > 0)
							{
								int lineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
								foreach (SalesDetailMaster detailMaster in lstSpecialSales)
								{
									detailMaster.LineNo = lineNo++;
									AddUCSalesRow(detailMaster, true, true);
								}
								isSuccessSpecialSalesForItemId = true;
							}
							CommonSales.RefreshAllSalesByProm(SelectedCustomer, false, BtnOperateType.None, true);
						}

					}
					#endregion
				}
				else//总金额<0
				{
					if (UcFreshSalesRowList.ShopTTLSalesAmt > 0)
					{
						DrasaRiaMessageBox.ShowMsg("退货金额必须小于等于0.", "退款");
						txtKeyWord.Focus();
						return;
					}
				}
                // The ceiling uses the absolute total, so a refund of -100000000 is blocked as
                // well, unless OpenSalesAmtNoCeiling is "1".
                if (Math.Abs(UcFreshSalesRowList.ShopTTLSalesAmt) >= 99999999 && SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling != "1")
				{
					DrasaRiaMessageBox.ShowMsg("付款金额不能大于1亿.", "付款提示");
					return;
				}
                // Checkout stops at the first line that fails VerifyAmt.
                foreach (SalesDetailMaster detailMaster in UcFreshSalesRowList.SalesItemList) {
					if (!CommonSales.VerifyAmt(false, null, detailMaster)) {
						return;
					}
				}
					

				//判断是否有足够库存
				if (SuspendStockQtyNotEnough || !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
				{
                    // The stock comparison runs when negative-stock sales are disallowed or the
                    // previous attempt failed on stock. The flag is reset first and set again on
                    // failure, so the next attempt checks once more.
                    SuspendStockQtyNotEnough = false;
					string tip;
					if (!CommonSales.CompareAllQty(UcFreshSalesRowList.SalesItemList, SalesMode, out tip))
					{
						SuspendStockQtyNotEnough = true;
						DrasaRiaMessageBox.ShowMsg(tip);
						return;
					}
				}
				// The horizontal screen shows the cart and total during payment and is reset after
				// the dialog closes.
				if (SysConfig.G_frmHorizontalScreen != null)
				{
					SysConfig.G_frmHorizontalScreen.TabHeghitSwit(UcFreshSalesRowList.SalesItemList, UcFreshSalesRowList.ShopTTLSalesAmt);
				}

				CommonSales.OpenDemagnetizing();
				// PayIsBegin is set only after every check has passed, so an early return leaves
				// it false.
				PayIsBegin = true;

				using (var fp = new FrmPay(SelectedCustomer, this, null))
				{
					Button temp = sender as Button;
					string barCode = txtKeyWord.Text.Trim();
					// A keyword of 16 or more digits with a default mobile pay code configured is
					// tested as a scanned payment code. If accepted, it goes to FrmPay as
					// G_FkmCode with type Fmp, and the box is cleared.
					if (!string.IsNullOrEmpty(barCode) && barCode.Length >= 16 && Utils.IsNum(barCode) && !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode))
					{
						if (Utils.checkIsMobilePayCode(barCode))
						{ 
							txtKeyWord.Text = string.Empty;
							fp.G_FkmCode = barCode;
							fp.PayType = YdPayType.Fmp;
						}

						
					} else if ((temp != null && temp.Name.Equals("BtnYdPay")) || YdpShortcut) {
						//判断是否列表第三方支付并且快捷键第三方支付
						if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode) && SysConfig.GetInstance().SysINIData.IsShowYdPay) {

							// This is reached from the BtnYdPay button or the F5 shortcut; Wx is
							// preselected only when a default pay code is set and IsShowYdPay is
							// on.
							fp.PayType = YdPayType.Wx;

						}
					}

					fp.PaybyCust = true;
					fp.SpecialSalesIsOk = isSuccessSpecialSalesForItemId;
					fp.StartPosition = FormStartPosition.CenterParent;
					fp.ShowDialog();
					if (fp.DialogResult == DialogResult.OK)
					{
						
						CommonSales.PlayVoice(fp.lstSalesPayReturn);
						
						CommonSales.OpenDemagnetizing();
						//打印小票
						if(base.AllowPrint)
						{
							CommonSales.GetInstance().PrintTicketId = fp.ReturnSalesId;
							
						}
                        // Sales data is uploaded on a background thread only when uploads are
                        // enabled, the network is up, no data swap is running and the store code
                        // is present. IsBackground keeps that thread from holding the process
                        // open.
                        if (SysConfig.GetInstance().IsUploadSalesData && SysConfig.GetInstance().NetWorkState && !DataSwap.GetInstance().Isswapdata && !SysConfig.GetInstance().StoreSysCodeIsNull)
                        {
                            ExecuteInfo execute = new ExecuteInfo
                            {
                                Flag = true,
                                ExecuteTime = Utils.CDTToStringByMillisecond,
                                Remark = "生鲜模式收银后台线程自动上传销售数据"
                            };
                            Thread thread = new Thread(CommonSales.GetInstance().AutoUploadSaleData) { IsBackground = true };
                            thread.Start(execute);
                        }


                        ChangeAmt = fp.ReturnChangeAmt;
						SalesNo = fp.ReturnSalesNo;
						ReturnSalesAmt = fp.ReturnSalesAmt;
                        SalesMode = true;
                        SalesItemCount = 0;
                        // Lines with MeasureFlag "Z" count as 1 and other lines count by SalesQty.
                        // For example, a Z line plus quantities 2 and 1.5 give 4.5. The count is
                        // taken before SalesCompleteByClear runs.
                        foreach (SalesDetailMaster SalesDetail in UcFreshSalesRowList.SalesItemList)
                        {
                            SalesItemCount = SalesItemCount + (((SalesDetail.MeasureFlag == "Z") ? 1 : (SalesDetail.SalesQty)));
                        }
                        SalesCompleteByClear(true);

						SysConfig.GetInstance().IsOpenJfdx = false;
					}
					else
					{

						//只是在取消结算的时候才需要撤销
						SysConfig.GetInstance().IsOpenJfdx = false;
						// On cancel, every line's SpecialLimit is reset and promotions are
						// recomputed with the true argument.
						for (int i = 0; i < UcFreshSalesRowList.SalesItemList.Count; i++)
						{
							UcFreshSalesRowList.SalesItemList[i].SpecialLimit = false;
						}
						CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.None, true);
					}
				}
				if (SysConfig.G_frmHorizontalScreen != null)//横古屏修改
				{
					SysConfig.G_frmHorizontalScreen.TabHeghitSwit(null, 0M, false);
				}
				PayIsBegin = false;
				BtnBusinessOrder.TipsText = SysConfig.GetInstance().abnormalNumber.ToString();
			}
			catch (Exception ex)
			{
				// Resetting here keeps a failed checkout from blocking later ones. The finally
				// block runs for every exit from the try, early returns included.
				PayIsBegin = false;
				DrasaRiaMessageBox.ShowMsg(ex.ToString());
			}
			finally
			{
				SysConfig.GetInstance().ClearScanCustChkPay();
			}
			txtKeyWord.Focus();
		}

		/// <summary>
		/// Categories and items reload only when either change flag is set, and both flags are then
		/// cleared. After that the form is shown, activated, maximised and focused.
		/// </summary>
		private void RefreshFrontBySet(object sender, EventArgs e)
		{
			if (SysConfig.GetInstance().ItemChange || SysConfig.GetInstance().CateChange)
			{
				RefreshCateItem();
				SysConfig.GetInstance().ItemChange = false;
				SysConfig.GetInstance().CateChange = false;
			}
			this.Visible = true;
			this.Activate();
			WindowState = FormWindowState.Maximized;
			txtKeyWord.Focus();
		}

		/// <summary>
		/// The cached item stock is cleared on each open. AI recognition is switched off while the
		/// modal settings dialog is up, and the finally block restores CurrentLogin mode even after
		/// an exception.
		/// </summary>
		private void BtnOtherClick(object sender, EventArgs e)
		{
			try
			{
				//获取最新数据
				CommonSales.GetInstance().LstItemStock.Clear();//每次打开其他功能时清空缓存商品库存

				//更新开单界面的按钮
				CommonUitls.ParamBySet();
				CloseOtherFun();
				SysConfig.GetInstance().OpenAiKeyBordStr = SysConfig.GetInstance().SysINIData.OpenAiKeyBord;
				if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
				{
					Common.Voice.OtherSettingsVoice();
				}
				//打开设置界面就关闭识别窗口
				ChangeAiRegzStatu(AiOperationMode.OpenOtherFun);
				frmOther = new FrmOtherFunNew(this)
				{
					StartPosition = FormStartPosition.CenterScreen,
					ShowInTaskbar = false
				};
				frmOther.Activate();
				frmOther.ShowDialog();

			}
			catch (Exception ex) {
				TLog.Log.SaveLogByError(ex.Message);
			} finally {
				ChangeAiRegzStatu(AiOperationMode.CurrentLogin);
			}
			txtKeyWord.Focus();
		}

		/// <summary>
		/// A null dictionary is ignored, and only the ItemSet key triggers ParamSet.
		/// </summary>
		private void RefreshParamBySet(object sender, Dictionary<Authorize, TransferParam> keyValues)
		{
			if (keyValues != null)
			{
				foreach (var keyValue in keyValues)
				{
					var key = keyValue.Key;
					if (key == Authorize.ItemSet)//商品设置
					{
						ParamSet();
                        if (POSPractice)
                        {
							FrmAnchorTips.ShowTips(BtnFree, "当前是收银练习模式\n请注意!!!", FrmHelper.AnchorTipsLocation.Right, Color.FromArgb(237, 122, 37), null, null, 10, 5000);

                        }
						
					}
				}
			}
		}

		private void ParamSet()
		{
			SetPicPrint(true);
			//判断是否打开智能识别
			SetPanelAIFresh();
			LoadTakeWeightControl();
            LoadBtnPay();
            RefreshFrontBySet(null, null);
			//根据参数刷新智能识别可用数量
			RefreshAiParamByProm();
			BtnModifyPricel.Visible = !SysConfig.GetInstance().StoreSysCodeIsNull;
			// Column 0 of tableBody takes its absolute width from the configured
			// ShoppingCartWidth.
			tableBody.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, SysConfig.GetInstance().G_uiConfig.ShoppingCartWidth);
			tableBody.Refresh();
		}
        /// <summary>
		/// 加载称重控件
		/// </summary>
        private void LoadTakeWeightControl()
		{
			// The handler is removed and reading stopped before anything else, so repeated calls
			// never stack duplicate subscriptions; removing a handler that is not attached does
			// nothing. With no scale linked, the method returns with the handler detached.
			CommonFormSet.GetInstance().LstWeight.Clear();
			WeightUtil.GetInstance().HardConfig = SysConfig.GetInstance().G_hardwareConfig;
			WeightUtil.GetInstance().TakeWeight -= TakeWeight;
			WeightUtil.GetInstance().StopReadWeightDataThread();
			if (!WeightUtil.GetInstance().HardConfig.LinkElecScale) return;
			WeightUtil.GetInstance().TakeWeight += TakeWeight;
			WeightUtil.GetInstance().GetWeightData(SysConfig.GetInstance().G_hardwareConfig);
		}

		private void TakeWeight(string weightText, string dValue)
		{
			
			// The reading may arrive off the UI thread, so the work is posted with BeginInvoke,
			// which needs the window handle to exist; empty readings are dropped.
			if (IsHandleCreated && !string.IsNullOrEmpty(weightText))
			{
				try
				{
					
					ProcessTakeWeight = true;
                    this.BeginInvoke(new Action(() =>
					{
						var lstWeight = CommonFormSet.GetInstance().LstWeight;
						// Only the last three readings are kept: the oldest is removed before each
						// add once three are held.
						if (lstWeight.Count >= 3)
						{
							lstWeight.RemoveAt(0);
						}
						this.aiWeight = weightText;
						lstWeight.Add(weightText);
						#region 数组是否有变化
						if (SysConfig.GetInstance().OpenDebug) {
							TLog.Log.SaveLogByAi(weightText);
						}

						// A reading is stable when the three kept values are identical, e.g.
						// "1.250" three times. A non-empty dValue overrides this: "S" means stable
						// and anything else means unstable.
						bool isStable = lstWeight.Distinct().Count() > 1 ? false : true;
						if (!string.IsNullOrEmpty(dValue)) isStable = dValue.Equals("S") ? true : false;
						this.aiStableflag = isStable;
						if (SysConfig.GetInstance().SysINIData.IsOpenIntel=="1" && SysConfig.GetInstance().SysINIData.AiAutoManual != "1" && SysConfig.GetInstance().IsLoginRegzStatu && SysConfig.GetInstance().IsAiAutoRegz) {
                           
							// This return leaves the posted action, so during a price change the
							// second screen and the weight display are not updated.
							if (IsModifyPrice) return;

							WeightOpenAiRecognize(lstWeight);
						}
						#endregion
						//刷新副屏
						CommonFormSet.SecondScreenSetWeight(weightText);
						var isAccum = SysConfig.GetInstance().G_hardwareConfig.Accum != ElecAccum.ZeorAndAccum;

						decimal totalAmt = 0.00M;
						decimal weight;
						decimal.TryParse(weightText,out weight);
						if (UcFreshSalesRowList != null && UcFreshSalesRowList.CurrentSalesRow != null && UcFreshSalesRowList.CurrentSalesRow.SalesItem != null && UcFreshSalesRowList.CurrentSalesRow.SalesItem.FlagType == MeasureFlagType.ShopUnit && !UcFreshSalesRowList.CurrentSalesRow.SalesItem.ElecBar)
						{
							var tempClone = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(UcFreshSalesRowList.CurrentSalesRow.SalesItem);
							// Weight times LinkElecScaleXS is truncated to three decimals; with
							// weight 1.2346 and factor 1, 1234.6 truncates to 1234, giving 1.234.
							// A deep clone is used, so the cart row keeps its quantity and only
							// the shown amount changes.
							string scaledQty = decimal.Round(Math.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * weight * 1000) * 0.001M, 3).ToString();//小数乘位数
							tempClone.SalesQty = DataParse.GetDecimal(scaledQty, 3);
							totalAmt = tempClone.ShopSalesAmt;
						}
                        // When openwin is set and curObjDetial exists, its SalesQty is written
                        // directly, and its amount replaces any amount computed above.
                        if (openwin && curObjDetial != null)
                        {
							curObjDetial.SalesQty = decimal.Round(Math.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * weight * 1000) * 0.001M, 3);
							totalAmt = curObjDetial.ShopSalesAmt;
                        }
						UcTakeWeight.SetDatasource(weightText, totalAmt, isStable, isAccum);
					}));
					ProcessTakeWeight = false;
				}
				catch { }
			}
		}

		/// <summary>
		/// Simply passes the item to AddShopSales.
		/// </summary>
		private void CancelAndReuse(ItemMaster itemMaster) {
			AddShopSales(itemMaster);
		}
	}
}

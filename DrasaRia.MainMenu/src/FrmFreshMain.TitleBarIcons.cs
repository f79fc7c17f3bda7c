/*
 * Handles the buttons and key events around the fresh-goods sales screen: handover, lock, online
 * shop orders, the sale/return toggle, exit, minimize, notifications, theme, print toggle, cloud
 * registration or login, data download, shortcuts and the keyword box. Most handlers show a modal
 * dialog and then return focus to txtKeyWord. Handover and exit are refused while the sales list
 * holds items. Both first offer to handle pending abnormal payment orders, then branch on
 * NeedHandover, staff code "1001" and the staff's BlindHandOver flag. Closing paths close the form
 * and call CloseSoft, with HandOverIsRestart deciding this in some branches. Shared state lives in
 * the SysConfig singleton and the static BaseForm.SalesMode.
 */
using DrasaRia.API;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.Common;
using DrasaRia.Device.IntellectSetting;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Speech.Synthesis;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Media;
using System.Web;
using DrasaRia.ReportUI;
using DrasaRia.Sockets;
using DrasaRia.SysManageUI;
using FrmHelper;
using DrasaRia.CustManage;
using DrasaRia.CustManageUI;
using HWND = System.IntPtr;
namespace DrasaRia.MainMenu
{
	public partial class FrmFreshMain : BaseForm
	{
		/// <summary>
		/// Shows only a hint when handover is off. Otherwise it checks for an open sale, offers
		/// abnormal-order handling, sets AI recognition to Busy and runs one of three handover
		/// flows. Exceptions are swallowed, and the finally block resets AI status to Normal on
		/// every exit, early returns included.
		/// </summary>
		private void BtnHandClick(object sender, EventArgs e)
		{
			try
			{
				if (!SysConfig.GetInstance().NeedHandover)
				{
					DrasaRiaMessageBox.ShowMsg("未开启交班功能，需要在其它-参数设置-基础设置里面开启交班 .", 10);
					this.txtKeyWord.Focus();
				}
				else
				{
					if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
					{
						Voice.HandoverVoice();
					}
					// The button voice plays before this check, so it sounds even when the
					// handover is then refused.
					if (this.UcFreshSalesRowList.SalesItemList != null && this.UcFreshSalesRowList.SalesItemList.Count > 0)
					{
						DrasaRiaMessageBox.ShowMsg("当前销售未完成，不允许交班.", "交班");
						this.txtKeyWord.Focus();
						return;
					}
					if (SysConfig.GetInstance().SysINIData.ShowAbnormal)
					{
						int pendingOrderCount = ReplaceOrder.ReplaceGetPutOrderCount();
						if (pendingOrderCount > 0)
						{
							string confirmMsg = string.Format("当前存在【{0}】条未处理支付异常订单,是否确认处理", pendingOrderCount);
							if (DrasaRiaMessageBox.ShowConfirmMsg(confirmMsg, "确认", null) == DialogResult.Yes)
							{
								using (FrmThreeAbnormal frmThreeAbnormal = new FrmThreeAbnormal())
								{
									frmThreeAbnormal.StartPosition = FormStartPosition.CenterParent;
									frmThreeAbnormal.ShowDialog();
								}
							}
						}
					}
					// Busy is set only after the blocking checks, so a refused handover never
					// marks the AI as busy; the finally block still sets Normal, which leaves the
					// status unchanged.
					this.ChangeAiRegzStatu(AiOperationMode.Busy);
					var isLeave = false;
					if (SysConfig.GetInstance().NeedHandover)
					{
						// Staff code "1001" skips the suspended-data deletion and the
						// blind-handover entry and goes straight to FrmHandOver.
						if (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode.Equals("1001"))
						{
							using (FrmHandOver frmHandOver = new FrmHandOver())
							{
								frmHandOver.StartPosition = FormStartPosition.CenterParent;
								frmHandOver.ShowDialog();
								if (frmHandOver.DialogResult == DialogResult.Yes)
								{
									isLeave = true;
									base.Close();
									if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
									{
										CommonFormSet.CloseSoft();
									}
								}
							}
						}
						else
						{
							// If DelSuspendData reports false, the handover stops here; the
							// finally block still restores the AI status.
							if (!CommonSales.DelSuspendData(this.StaffCode))
							{
								return;
							}
							// For blind-handover staff, an amount is entered first. Yes finishes
							// the handover without showing FrmHandOver and always calls CloseSoft.
							// OK closes the form and calls CloseSoft only when HandOverIsRestart
							// is off.
							if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
							{
								string title = "请输入盲交金额";
								Log.SaveLogByBusiness("生鲜版:交班按钮触发盲交");
								using (FrmHandKeyBoard frmHandKeyBoard = new FrmHandKeyBoard(title))
								{
									frmHandKeyBoard.StartPosition = FormStartPosition.CenterParent;
									frmHandKeyBoard.ShowInTaskbar = false;
									frmHandKeyBoard.ShowDialog();
									if (frmHandKeyBoard.DialogResult == DialogResult.Yes)
									{
										decimal returnValue = frmHandKeyBoard.ReturnValue;
										// The amount is put into SysConfig.inputAmt before the
										// handover form's exit handler is called, so the value is
										// already set when that handler runs.
										SysConfig.GetInstance().inputAmt = returnValue;
										using (FrmHandOver frmBlindHandOver = new FrmHandOver())
										{
											// FrmHandOver is never shown here; its exit button
											// handler is called directly and the form is then
											// hidden and closed.
											frmBlindHandOver.btnExisSys_Click(null, null);
											frmBlindHandOver.Hide();
											frmBlindHandOver.Close();
										}
										isLeave = true;
										base.Close();
										CommonFormSet.CloseSoft();
									}
									else if (frmHandKeyBoard.DialogResult == DialogResult.OK)
									{
										isLeave = true;
										base.Close();
										if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
										{
											CommonFormSet.CloseSoft();
										}
									}
								}
							}
							else
							{
								using (FrmHandOver frmHandOver = new FrmHandOver())
								{
									frmHandOver.StartPosition = FormStartPosition.CenterParent;
									frmHandOver.ShowDialog();
									if (frmHandOver.DialogResult == DialogResult.Yes)
									{
										isLeave = true;
										base.Close();
										if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
										{
											CommonFormSet.CloseSoft();
										}
									}
								}
							}
						}
					}
					else if (DrasaRiaMessageBox.ShowConfirmMsg("清除开业数据后不能进行交班，请重新登录系统！\r\n确认是否重新登录？", "提示", null) == DialogResult.Yes)
					{
						this.CloseAiScoket();
						isLeave = true;
						base.Close();
						if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
						{
							CommonFormSet.CloseSoft();
						}
					}
					this.txtKeyWord.Focus();
					// Reached only when no branch above returned early; the scale port is closed
					// only when the screen is left.
					if (isLeave)
					{
						CommonSales.CloseElecPort();
					}
				}
			}
			catch
			{
			}
			finally
			{
				this.ChangeAiRegzStatu(AiOperationMode.Normal);
			}
		}
		private void BtnLockClick(object sender, EventArgs e)
		{
			// The main form is disabled while the lock dialog is open, so it takes no input until
			// the dialog returns.
			base.Enabled = false;
			using (FrmLockSys frmLockSys = new FrmLockSys())
			{
				frmLockSys.StartPosition = FormStartPosition.CenterScreen;
				frmLockSys.ShowDialog();
			}
			base.Enabled = true;
			this.txtKeyWord.Focus();
		}
		private void BtnShopOrderClick(object sender, EventArgs e)
		{
			// Shop orders need the cloud version; otherwise the handler only restores focus.
			if (!BaseForm.IsCloudVer(true))
			{
				this.txtKeyWord.Focus();
				return;
			}
			try
			{
				// At least one of the three platform binding statuses must equal "1" before the
				// order window opens.
				if (!(SysConfig.GetInstance().G_StoreInfo.eleBindingStatus == "1") && !(SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus == "1") && !(SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1"))
				{
					DrasaRiaMessageBox.ShowMsg("没有绑定美团，饿了么，微店,请先前往云后台绑定！");
				}
				else
				{
					// The first use turns on IsOrder both in the INI file and in memory, then
					// calls SetShopOrder.
					if (!SysConfig.GetInstance().SysINIData.IsOrder)
					{
						INIFile.GetInstance().IniWriteValue("POS", INIType.IsOrder, "true");
						SysConfig.GetInstance().SysINIData.IsOrder = true;
						this.SetShopOrder();
					}
					this.ChangeAiRegzStatu(AiOperationMode.Busy);
					int width = Screen.PrimaryScreen.WorkingArea.Width;
					int height = Screen.PrimaryScreen.WorkingArea.Height;
					// The order window covers the primary screen's working area from the top-left
					// corner.
					using (FrmShopOrder frmShopOrder = new FrmShopOrder())
					{
						frmShopOrder.StartPosition = FormStartPosition.Manual;
						frmShopOrder.Location = new Point(0, 0);
						frmShopOrder.Size = new Size(width, height);
						frmShopOrder.ShowInTaskbar = false;
						frmShopOrder.ShowDialog();
					}
				}
			}
			catch
			{
			}
			finally
			{
				this.ChangeAiRegzStatu(AiOperationMode.Normal);
			}
			// This runs after the finally block, so focus returns even when an exception was
			// swallowed.
			this.txtKeyWord.Focus();
		}
		private void BtnReturnItemClick(object sender, EventArgs e)
		{
			// An open sale blocks the toggle. A mode that is neither Retail nor Wholesale gets no
			// message but still returns.
			if (this.UcFreshSalesRowList.SalesItemList != null && this.UcFreshSalesRowList.SalesItemList.Count > 0)
			{
				if (base.SalesStatus == SalesStatusEnum.Retail)
				{
					DrasaRiaMessageBox.ShowMsg("当前销售单未完成，不允许操作.", "提示");
				}
				if (base.SalesStatus == SalesStatusEnum.Wholesale)
				{
					DrasaRiaMessageBox.ShowMsg("当前批发单未完成，不允许操作.", "提示");
				}
				this.txtKeyWord.Focus();
				return;
			}
			// Permission is checked only when switching from sales to returns (SalesMode true),
			// and is skipped for staff with NoTicketReturn. A denial returns without moving focus.
			if (BaseForm.SalesMode && !SysConfig.GetInstance().G_LoginStaff.NoTicketReturn && !BaseForm.GetStaffRule(BaseForm.Authorize.商品退货, this.StaffCode))
			{
				return;
			}
			// Toggles the static mode first, so ShowTTLSales, the voice and the message all see
			// the new mode.
			BaseForm.SalesMode = !BaseForm.SalesMode;
			this.txtKeyWord.Focus();
			this.ShowTTLSales();
			if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
			{
				if (BaseForm.SalesMode)
				{
					Voice.SalesVoice();
				}
				else
				{
					Voice.NoOrdersReturnVoice();
				}
			}
			DrasaRiaMessageBox.ShowMsg(BaseForm.SalesMode ? "当前为【销售】状态！" : "当前为【退货】状态！");
			// The new mode is copied into SysConfig only after the message box closes.
			SysConfig.GetInstance().SalesMode = BaseForm.SalesMode;
		}
		/// <summary>
		/// Exit button. It mirrors the handover flow, but paths that close also stop the video.
		/// closeForm marks that the shared close step at the end should run. keepProcess false means
		/// the whole program must exit, not just this form.
		/// </summary>
		private void PicCloseClick(object sender, EventArgs e)
		{
			if (this.UcFreshSalesRowList.SalesItemList != null && this.UcFreshSalesRowList.SalesItemList.Count > 0)
			{
				DrasaRiaMessageBox.ShowMsg("不允许在有商品销售状态下登出系统.", "登出系统提示");
				this.txtKeyWord.Focus();
			}
			else
			{
				if (SysConfig.GetInstance().SysINIData.ShowAbnormal)
				{
					int pendingOrderCount = ReplaceOrder.ReplaceGetPutOrderCount();
					if (pendingOrderCount > 0)
					{
						string confirmMsg = string.Format("当前存在【{0}】条未处理支付异常订单,是否确认处理", pendingOrderCount);
						if (DrasaRiaMessageBox.ShowConfirmMsg(confirmMsg, "确认", null) == DialogResult.Yes)
						{
							using (FrmThreeAbnormal frmThreeAbnormal = new FrmThreeAbnormal())
							{
								frmThreeAbnormal.StartPosition = FormStartPosition.CenterParent;
								frmThreeAbnormal.ShowDialog();
							}
						}
					}
				}
				// closeForm stays false when the user cancels or a handover dialog path has
				// already closed the form itself.
				bool closeForm = false;
				bool keepProcess = true;
				if (SysConfig.GetInstance().NeedHandover)
				{
					// Staff "1001" closes the video, the form and CloseSoft directly on Yes.
					// closeForm stays false, so the shared close step below is skipped.
					if (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode.Equals("1001"))
					{
						using (FrmHandOver frmHandOver = new FrmHandOver())
						{
							frmHandOver.StartPosition = FormStartPosition.CenterParent;
							frmHandOver.ShowDialog();
							if (frmHandOver.DialogResult == DialogResult.Yes)
							{
								this.CloseVideo();
								base.Close();
								this.CloseSoft();
							}
						}
					}
					else
					{
						// A false result from DelSuspendData ends the exit attempt with nothing
						// closed.
						if (!CommonSales.DelSuspendData(this.StaffCode))
						{
							return;
						}
						if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
						{
							string title = "请输入盲交金额";
							Log.SaveLogByBusiness("生鲜版:退出按钮触发盲交");
							using (FrmHandKeyBoard frmHandKeyBoard = new FrmHandKeyBoard(title))
							{
								frmHandKeyBoard.StartPosition = FormStartPosition.CenterParent;
								frmHandKeyBoard.ShowInTaskbar = false;
								frmHandKeyBoard.ShowDialog();
								if (frmHandKeyBoard.DialogResult == DialogResult.Yes)
								{
									this.CloseVideo();
									decimal returnValue = frmHandKeyBoard.ReturnValue;
									SysConfig.GetInstance().inputAmt = returnValue;
									using (FrmHandOver frmBlindHandOver = new FrmHandOver())
									{
										frmBlindHandOver.btnExisSys_Click(null, null);
										// Blocks the UI thread for three seconds after the exit
										// handler runs and before the hidden handover form is
										// closed. The handover button flow has no such pause.
										Thread.Sleep(3000);
										frmBlindHandOver.Hide();
										frmBlindHandOver.Close();
									}
									base.Close();
									this.CloseSoft();
								}
								else if (frmHandKeyBoard.DialogResult == DialogResult.OK)
								{
									// This path closes the AI socket and the form itself and also
									// sets closeForm. The shared step then runs CloseAiScoket and
									// base.Close again. keepProcess stays true, so that step adds
									// no CloseSoft.
									this.CloseVideo();
									closeForm = true;
									this.CloseAiScoket();
									base.Close();
									if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
									{
										CommonFormSet.CloseSoft();
									}
								}
							}
						}
						else
						{
							using (FrmHandOver frmHandOver = new FrmHandOver())
							{
								frmHandOver.StartPosition = FormStartPosition.CenterScreen;
								frmHandOver.ShowDialog();
								if (frmHandOver.DialogResult == DialogResult.Yes)
								{
									// closeForm with keepProcess true makes the shared step add
									// CloseAiScoket and a second base.Close after CloseSoft.
									this.CloseVideo();
									closeForm = true;
									base.Close();
									this.CloseSoft();
								}
							}
						}
					}
				}
				else if (DrasaRiaMessageBox.ShowConfirmMsg("确认是否关闭程序？", "提示", null) == DialogResult.Yes)
				{
					this.CloseVideo();
					closeForm = true;
					keepProcess = false;
				}
				if (closeForm)
				{
					this.CloseAiScoket();
					base.Close();
					if (!keepProcess)
					{
						CommonFormSet.CloseSoft();
					}
				}
			}
		}
		/// <summary>
		/// Tears down AI recognition: closes the AI TCP socket held in SysConfig and clears the
		/// reference, exits YoTooAi for brand "4", and kills SFScalePlugin for brand "7".
		/// craft_cata_32 and OSAIService are killed whatever the brand. Only the first process
		/// found under each name is killed. One catch covers every step, so an exception skips all
		/// remaining steps without notice.
		/// </summary>
		private void CloseAiScoket()
		{
			try
			{
				if (SysConfig.GetInstance().pAITCPScoket != null && SysConfig.GetInstance().pAITCPScoket.TcpScoketData != null)
				{
					SysConfig.GetInstance().pAITCPScoket.TcpScoketData.Close();
					SysConfig.GetInstance().pAITCPScoket = null;
				}
				if (SysConfig.GetInstance().SysINIData.AiBrandType == "4")
				{
					YoTooAi.GetInstance().Exit();
				}
				if (SysConfig.GetInstance().SysINIData.AiBrandType == "7" && Utils.GetServerIsRun("SFScalePlugin"))
				{
					Process.GetProcessesByName("SFScalePlugin")[0].Kill();
				}
				if (Utils.GetServerIsRun("craft_cata_32"))
				{
					Process.GetProcessesByName("craft_cata_32")[0].Kill();
				}
				if (Utils.GetServerIsRun("OSAIService"))
				{
					Process.GetProcessesByName("OSAIService")[0].Kill();
				}
			}
			catch
			{
			}
		}
		private void PicMinClick(object sender, EventArgs e)
		{
			base.WindowState = FormWindowState.Minimized;
			// With IsOpenIntel "1", minimizing also pauses briefly and forces a full garbage
			// collection, waiting for finalizers on the UI thread.
			if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
			{
				Thread.Sleep(10);
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
		}
		private void PicNotificCenterClick(object sender, EventArgs e)
		{
			using (FrmNotificationCenter frmNotificationCenter = new FrmNotificationCenter())
			{
				// The notification center fills the primary working area. Focus moves back to the
				// keyword box after the dialog closes, while the form is still inside its using
				// block.
				frmNotificationCenter.StartPosition = FormStartPosition.Manual;
				frmNotificationCenter.Location = new Point(0, 0);
				int width = Screen.PrimaryScreen.WorkingArea.Width;
				int height = Screen.PrimaryScreen.WorkingArea.Height;
				frmNotificationCenter.Size = new Size(width, height);
				frmNotificationCenter.ShowInTaskbar = false;
				frmNotificationCenter.Activate();
				frmNotificationCenter.ShowDialog();
				this.txtKeyWord.Focus();
			}
		}
		private void PicMsPifuClick(object sender, EventArgs e)
		{
			CommonSales.ChangeThemeStyle(this);
			this.txtKeyWord.Focus();
		}
		private void PicPrintClick(object sender, EventArgs e)
		{
			// isInit false means this is a user toggle with a confirmation prompt, not the startup
			// icon setup.
			this.SetPicPrint(false);
			this.txtKeyWord.Focus();
		}
		private void SetPicPrint(bool isInit)
		{
			// IsNeedPrint is normalized to "0" when empty or "0" and to "1" otherwise. wasPrintOn
			// compares the raw text, so a stored 2 becomes "1" but counts as off, and the user is
			// asked whether to turn printing on.
			string printSetting = Convert.ToString(SysConfig.GetInstance().SysINIData.IsNeedPrint);
			bool wasPrintOn = printSetting == "1";
			printSetting = ((string.IsNullOrEmpty(printSetting) || printSetting.Equals("0")) ? "0" : "1");
			Image image = printSetting.Equals("0") ? ResourceMain.MsPrintClose : ResourceMain.MsPrintOpen;
			// At startup the icon follows base.AllowPrint, and the in-memory setting is left
			// unchanged. The normalized value is still written to the INI below.
			if (isInit)
			{
				image = (base.AllowPrint ? ResourceMain.MsPrintOpen : ResourceMain.MsPrintClose);
			}
			else
			{
				// Declining either prompt keeps the current normalized value and icon, and that
				// value is still stored back into memory and the INI.
				if (wasPrintOn)
				{
					if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭打印设置吗?", "打印", null) == DialogResult.Yes)
					{
						printSetting = "0";
						image = ResourceMain.MsPrintClose;
					}
				}
				else if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启打印设置吗?", "打印", null) == DialogResult.Yes)
				{
					printSetting = "1";
					image = ResourceMain.MsPrintOpen;
				}
				SysConfig.GetInstance().SysINIData.IsNeedPrint = DataParse.GetInt(printSetting);
			}
			// The INI value is rewritten on every call, whether or not the user changed anything.
			if (image != null)
			{
				INIFile.GetInstance().IniWriteValue("POS", INIType.IsNeedPrint, printSetting);
				this.PicPrint.BackgroundImageLayout = ImageLayout.Stretch;
				this.PicPrint.BackgroundImage = image;
			}
			// Turning printing on, or starting with it on, without a sales printer (empty or "无")
			// opens the printer setup dialog on top of everything.
			if (printSetting == "1" && (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.SalePrinter) || SysConfig.GetInstance().SysINIData.SalePrinter == "无"))
			{
				Form form = new MoreForm.FrmSalesPrintSetup();
				form.StartPosition = FormStartPosition.CenterScreen;
				form.TopMost = true;
				form.ShowDialog();
			}
		}
		/// <summary>
		/// With no store code, registers a cloud account after a fee warning, then uploads
		/// customers in a loop until GetCustByIsUpload reports none left. While customers remain,
		/// the user is asked each round whether to keep uploading. With a store code, opens the cloud login
		/// URL in the default browser, or through the shell if none is found.
		/// </summary>
		private void BtnCloudClick(object sender, EventArgs e)
		{
			if (SysConfig.GetInstance().StoreSysCodeIsNull)
			{
				if (DrasaRiaMessageBox.ShowConfirmMsg("注册云账户将收费，试用期1个月\r\n试用期到期后不缴费，软件将无法使用云端功能", "注册提醒", null) == DialogResult.No)
				{
					return;
				}
				Log.SaveLogByBusiness("用户已经同意注册云账号，到期后缴费，试用期到期后不缴费，软件将无法使用云端功能");
				CommonRegYun commonRegYun = new CommonRegYun(this);
				commonRegYun.IsLocalUpCloud = true;
				if (commonRegYun.RegYun())
				{
					// Store info is reloaded so that StoreSysCodeIsNull reflects the new
					// registration before customers are uploaded.
					SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
					if (SysConfig.GetInstance().G_StoreInfo != null && !SysConfig.GetInstance().StoreSysCodeIsNull)
					{
						// These table names are passed unchanged to every UploadCustData round.
						List<string> list = new List<string>
						{
							"POS_Customer",
							"POS_CustGrade",
							"POS_POSClient"
						};
						// Customers and grades are uploaded once before the loop; only
						// UploadCustData repeats.
						DataSwap.GetInstance().UpCustomerAndGrade();
						bool uploadAgain = true;
						while (uploadAgain)
						{
							DataSwap.GetInstance().UploadCustData(list);
							// Thanks to short-circuit evaluation, the user is asked only while
							// GetCustByIsUpload still reports customers left.
							uploadAgain = DataSwap.GetInstance().GetCustByIsUpload() && DrasaRiaMessageBox.ShowConfirmMsg("仍有会员未上传，是否继续上传？", "提示", null) == DialogResult.Yes;
						}
						// IsLocalUpCloud is reset only when registration succeeded and a store
						// code now exists; other paths leave it true.
						commonRegYun.IsLocalUpCloud = false;
					}
				}
			}
			else
			{
				// The login URL is passed as the argument to the default browser executable, or
				// handed to Process.Start as a URL when no browser path is found.
				string loginUrl = CommonLoginYun.LoginCloudByGoogle("1");
				string defaultWebBrowser = Utils.GetDefaultWebBrowser();
				if (!string.IsNullOrEmpty(defaultWebBrowser))
				{
					new Process
					{
						StartInfo = 
						{
							FileName = defaultWebBrowser,
							Arguments = loginUrl
						}
					}.Start();
				}
				else
				{
					Process.Start(loginUrl);
				}
			}
			this.txtKeyWord.Focus();
		}
		private void PicDataSwapClick(object sender, EventArgs e)
		{
			// Starts the full data download and then returns focus for scanning.
			CommonFormSet.DownloadAllDataByLink();
			this.txtKeyWord.Focus();
		}
		private void BtnShoortCutClick(object sender, EventArgs e)
		{
			using (FrmShortKeyNew frmShortKeys = new FrmShortKeyNew())
			{
				// The shortcut dialog is shown centered with its maximize and minimize boxes
				// removed.
				frmShortKeys.StartPosition = FormStartPosition.CenterScreen;
				frmShortKeys.MaximizeBox = false;
				frmShortKeys.MinimizeBox = false;
				frmShortKeys.ShowDialog();
			}
			this.txtKeyWord.Focus();
		}
		private void TxtKeyWordKeyPress(object sender, KeyPressEventArgs e)
		{
			// "*", "+" and "/" never reach the keyword box. "-" is blocked only while the trimmed
			// text is empty, so "-" alone is dropped but "12-" is accepted.
			if (e.KeyChar.ToString() == "*" || e.KeyChar.ToString() == "+" || e.KeyChar.ToString() == "/")
			{
				e.Handled = true;
			}
			// The cast assumes the handler is attached to a WatermarkTextBox.
			if (e.KeyChar == '-' && ((TextBoxWatermark.WatermarkTextBox)sender).Text.Trim() == "")
			{
				e.Handled = true;
			}
			// Enter runs the same search as the search button and is swallowed, so no newline
			// reaches the box.
			if (e.KeyChar == Convert.ToChar(13))
			{
				this.BtnSearchClick(null, null);
				this.txtKeyWord.Focus();
				e.Handled = true;
			}
		}
		/// <summary>
		/// Runs an incremental search on key up, but only when both IsShowSearchKeyboard and
		/// OpenKeyboardSearch "1" are set. Escape never triggers a search.
		/// </summary>
		private void TxtKeyWordKeyUp(object sender, KeyEventArgs e)
		{
			this.txtKeyWord.Focus();
			if (e.KeyCode == Keys.Escape)
			{
				return;
			}
			if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
			{
				return;
			}
			if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
			{
				string keyword = this.txtKeyWord.Text.Trim();
				// isNumberic is re-evaluated only while count is zero or less; otherwise the
				// previous isKey result stands.
				if (this.count <= 0 && !string.IsNullOrEmpty(keyword))
				{
					this.isKey = this.isNumberic(keyword);
				}
				// Non-numeric text searches on every key up. Clearing a box that held text runs
				// one search with the empty keyword. Numeric text takes the timing branch below.
				if ((!this.isKey && !string.IsNullOrEmpty(keyword)) || (string.IsNullOrEmpty(keyword) && !string.IsNullOrEmpty(this.preSearchKeyword)))
				{
					this.SearchItemByCateOrCache(true, keyword.ToUpper());
				}
				else
				{
					// ts1 is stamped at length 1 and ts2 at lengths 0 and 2. Both are fixed once
					// the text reaches three characters, so the gap between the first two
					// characters decides the rest of the entry.
					if (keyword.Length % 2 != 0)
					{
						if (keyword.Length < 3)
						{
							DateTime now = DateTime.Now;
							this.ts1 = new TimeSpan(now.Ticks);
						}
					}
					else
					{
						if (keyword.Length < 3)
						{
							DateTime now = DateTime.Now;
							this.ts2 = new TimeSpan(now.Ticks);
						}
					}
					// If the first two digits arrive 200 ms apart, the gap exceeds 60 ms and every
					// key up from length 2 searches. At 20 ms, no incremental search runs and only
					// Enter searches.
					TimeSpan timeSpan = this.ts1.Subtract(this.ts2).Duration();
					if (keyword.Length > 1 && timeSpan.TotalMilliseconds > 60.0)
					{
						this.SearchItemByCateOrCache(true, keyword.ToUpper());
					}
				}
				// The last keyword is kept so that the next key up can tell the box has just been
				// cleared.
				this.preSearchKeyword = keyword;
			}
			this.txtKeyWord.Focus();
		}
	}
}

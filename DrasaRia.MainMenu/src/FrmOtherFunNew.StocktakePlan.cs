/*
 * Main-menu form code that opens item lists by trade type, other dialogs and the stocktake
 * workflow. GetTakePlan asks the cloud for the store's stocktake plan and either opens it or falls
 * through to AddTakePlan, which creates one. Both paths store the plan in
 * APICommonData.stktakePlan before starting a background thread that fills
 * SysConfig.G_LstTakeItemCache from that plan. They then show FrmGoodsMain full screen and close
 * this menu. Cloud failures are logged rather than thrown.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManageUI;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public partial class FrmOtherFunNew : BaseForm
	{
		private void DataSwapForm()
		{
			// The using block disposes the dialog once ShowDialog returns and this form is
			// re-enabled.
			using (FrmDataSwap frmDataSwap = new FrmDataSwap())
			{
				frmDataSwap.StartPosition = FormStartPosition.CenterScreen;
				frmDataSwap.TopMost = true;
				frmDataSwap.ShowDialog();
				// FrmDataSwap only hides itself; Mono leaves this form disabled (as after FrmSys).
				this.Enabled = true;
			}
		}

		/// <summary>
		/// Shared by the item lists and the stocktake screen. It overrides any StartPosition the
		/// caller set with a manual position at the origin, sized to the primary screen's full
		/// bounds. Because ShowDialog blocks, CommonSales.RefreshFrontBySet runs only after the
		/// shown form closes.
		/// </summary>
		private void ShowForm(Form from)
		{
			from.Location = new Point(0, 0);
			from.StartPosition = FormStartPosition.Manual;
			int width = Screen.PrimaryScreen.Bounds.Width;
			int height = Screen.PrimaryScreen.Bounds.Height;
			from.Size = new Size(width, height);
			from.Activate();
			from.ShowDialog();
			CommonSales.RefreshFrontBySet(this, null);
		}

		private void lblTitle_MouseDown(object sender, MouseEventArgs e)
		{
			BaseForm.ReleaseCapture();
			// Releases mouse capture, then sends a message to this form's own handle whenever the
			// title label gets a mouse-down.
			BaseForm.SendMessage(base.Handle, 161, 2, 0);
		}

		public void ShowItemList(TradeTypeEnum tradeType)
		{
			// Each trade type picks its own list form, all built with argument 1. Trade types not
			// listed here open nothing.
			switch (tradeType)
			{
			case TradeTypeEnum.Clothing:
			{
				FrmItemclothesList frmItemclothesList = new FrmItemclothesList(1);
				frmItemclothesList.MaximizeBox = false;
				frmItemclothesList.MinimizeBox = false;
				frmItemclothesList.StartPosition = FormStartPosition.CenterScreen;
				this.ShowForm(frmItemclothesList);
				break;
			}
			case TradeTypeEnum.Beauty:
			{
				FrmSpecificationItemList frmSpecificationItemList = new FrmSpecificationItemList(1);
				frmSpecificationItemList.MaximizeBox = false;
				frmSpecificationItemList.MinimizeBox = false;
				frmSpecificationItemList.StartPosition = FormStartPosition.CenterScreen;
				this.ShowForm(frmSpecificationItemList);
				break;
			}
			case TradeTypeEnum.Retail:
			case TradeTypeEnum.Multis:
			case TradeTypeEnum.LiveServer:
			case TradeTypeEnum.Fresh:
				// Runs only for the four retail-style types, before their description list is
				// shown on top.
				CommonFormSet.OtherFunBySet(BaseForm.Authorize.ItemManage);
				{
					FrmDiscriptionList frmDiscriptionList = new FrmDiscriptionList(1);
					frmDiscriptionList.MaximizeBox = false;
					frmDiscriptionList.MinimizeBox = false;
					frmDiscriptionList.TopMost = true;
					frmDiscriptionList.StartPosition = FormStartPosition.CenterScreen;
					this.ShowForm(frmDiscriptionList);
					break;
				}
			}
		}

		public System.Collections.Generic.List<CommonFile.SetShowFunction> getSetShowFunction()
		{
			string setShowFunction = SysConfig.GetInstance().SysINIData.SetShowFunction;
			System.Collections.Generic.List<CommonFile.SetShowFunction> list = new System.Collections.Generic.List<CommonFile.SetShowFunction>();
			// An empty or missing INI setting yields an empty list. Otherwise the JSON text is
			// deserialized into the list.
			if (setShowFunction != null && !string.IsNullOrEmpty(setShowFunction))
			{
				JsonFile<System.Collections.Generic.List<CommonFile.SetShowFunction>> jsonFile = new JsonFile<System.Collections.Generic.List<CommonFile.SetShowFunction>>();
				list = jsonFile.GetInstanceByStr(setShowFunction);
			}
			return list;
		}

		private void btnSet_Click(object sender, EventArgs e)
		{
			Form form = new MoreForm.FrmOtherSetFun();
			form.StartPosition = FormStartPosition.CenterParent;
			form.ShowDialog();
		}

		public void GetTakePlan()
		{
			try
			{
				// Starts as an empty result so that, if the waiting dialog's delegate does not
				// assign it, the Data check below fails and the error branch runs.
				ResultModel<ReturnStkPan> getGoodsdirTrafficPanCancel = new ResultModel<ReturnStkPan>();
				FrmWaiting frmWaiting = new FrmWaiting(delegate(object objYun, EventArgs args)
				{
					getGoodsdirTrafficPanCancel = CloudTakeBLL.GetStktakeplan(this.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
				}, 60, "正在获取盘点计划信息，请稍后...", false, true);
				frmWaiting.StartPosition = FormStartPosition.CenterScreen;
				frmWaiting.ShowDialog(this);
				if (!string.IsNullOrEmpty(frmWaiting.Message))
				{
					DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
				}
				// A code of "0" (case-insensitive compare) marks success. Success with a plan
				// opens that plan; success without one creates a plan through AddTakePlan.
				if (getGoodsdirTrafficPanCancel != null && getGoodsdirTrafficPanCancel.Data != null && string.Compare(getGoodsdirTrafficPanCancel.Data.code, "0", true) == 0)
				{
					posStktakeplan data = getGoodsdirTrafficPanCancel.Data.data;
					if (data != null)
					{
						// Must be set before the cache thread starts, because GetTakeItemCache
						// reads stkType and stkItemId from this shared plan.
						APICommonData.stktakePlan = getGoodsdirTrafficPanCancel.Data.data;
						APICommonData.stktakePlan.stkItemId = APICommonData.stktakePlan.stkItemId;
						// The item cache loads in the background while FrmGoodsMain is shown, so
						// the stocktake screen opens without waiting for it.
						Thread thread = new Thread(new ThreadStart(this.GetTakeItemCache));
						thread.Start();
						FrmGoodsMain frmGoodsMain = new FrmGoodsMain("TakeStock");
						frmGoodsMain.StartPosition = FormStartPosition.CenterScreen;
						frmGoodsMain.FormBorderStyle = FormBorderStyle.None;
						this.ShowForm(frmGoodsMain);
						// Closes this menu only after the full-screen stocktake dialog has itself
						// closed.
						base.Close();
					}
					else
					{
						this.AddTakePlan();
					}
				}
				else
				{
					DrasaRiaMessageBox.ShowMsg("获取盘点信息失败,错误描述:" + getGoodsdirTrafficPanCancel.ErrorMessage);
				}
			}
			catch (Exception e)
			{
				// Exceptions are only logged, so the user sees no message for them.
				TLog.Log.SaveLogByAPI("调用云端API获取盘点计划单信息接口失败,错误码:" + e.ToString());
			}
		}

		public void AddTakePlan()
		{
			try
			{
				posStktakeplan posStktakeplan = new posStktakeplan();
				posStktakeplan.id = Utils.GuidToStringID();
				posStktakeplan.storeId = this.StoreId;
				// "PL" followed by 15 digits, giving a 17-character number. The digits run year,
				// month, day, hour, then seconds, minutes and milliseconds, in that order.
				posStktakeplan.stkNo = "PL" + DateTime.Now.ToString("yyMMddHHssmmfff");
				posStktakeplan.stkDate = Utils.CurrentDateToString;
				posStktakeplan.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
				posStktakeplan.handlerBy = this.StaffName;
				posStktakeplan.stkRemark = string.Empty;
				posStktakeplan.stkStatus = "0";
				posStktakeplan.stkType = "0";
				posStktakeplan.isDelete = "0";
				posStktakeplan.createdBy = this.StaffId;
				posStktakeplan.createdByName = this.StaffName;
				posStktakeplan.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
				posStktakeplan.createdTime = SysConfig.CurrentDateTimeString;
				posStktakeplan.isLockStock = string.Empty;
				// Queried again synchronously, without a waiting dialog, so that a plan created
				// since GetTakePlan ran blocks a second one.
				ResultModel<ReturnStkPan> getGoodsdirTrafficPan = CloudTakeBLL.GetStktakeplan(this.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
				if (getGoodsdirTrafficPan != null && getGoodsdirTrafficPan.Data != null && string.Compare(getGoodsdirTrafficPan.Data.code, "0", true) == 0 && getGoodsdirTrafficPan.Data.data != null)
				{
					DrasaRiaMessageBox.ShowMsg("存在未审核的盘点计划单,不允许新增");
				}
				else
				{
					// A new plan carries no item filter, so the cache load later passes empty item
					// ids.
					posStktakeplan.stkItemId = string.Empty;
					posStktakeplan.stkItemName = string.Empty;
					ReturnGoodsTraffic returnGoodsTraffic = new ReturnGoodsTraffic();
					FrmWaiting frmWaiting = new FrmWaiting(delegate(object objYun, EventArgs args)
					{
						returnGoodsTraffic = CloudTakeBLL.addStktakeplanExend(posStktakeplan).Data;
					}, 160, "正在提交盘点计划信息，请稍后...", false, true);
					frmWaiting.StartPosition = FormStartPosition.CenterScreen;
					frmWaiting.ShowDialog(this);
					if (!string.IsNullOrEmpty(frmWaiting.Message))
					{
						DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
					}
					// Only a "0" code publishes the locally built plan and opens the stocktake
					// screen. Any other result leaves this menu open with no message beyond the
					// waiting dialog's own.
					if (returnGoodsTraffic != null && string.Compare(returnGoodsTraffic.code, "0", true) == 0)
					{
						APICommonData.stktakePlan = posStktakeplan;
						APICommonData.stktakePlan.stkItemId = APICommonData.stktakePlan.stkItemId;
						Thread thread = new Thread(new ThreadStart(this.GetTakeItemCache));
						thread.Start();
						FrmGoodsMain frmGoodsMain = new FrmGoodsMain("TakeStock");
						frmGoodsMain.StartPosition = FormStartPosition.CenterScreen;
						frmGoodsMain.FormBorderStyle = FormBorderStyle.None;
						this.ShowForm(frmGoodsMain);
						base.Close();
					}
				}
			}
			catch (Exception e)
			{
				TLog.Log.SaveLogByAPI("调用云端API编辑盘点计划接口失败,错误码:" + e.ToString());
			}
		}

		/// <summary>
		/// Runs on the worker thread started by GetTakePlan or AddTakePlan. It writes the cloud
		/// stock items for the current plan into the global cache.
		/// </summary>
		public void GetTakeItemCache()
		{
			SysConfig.GetInstance().G_LstTakeItemCache = ItemBLL.getInstance().GetClouStkbItem(APICommonData.stktakePlan.stkType, string.Empty, APICommonData.stktakePlan.stkItemId, string.Empty);
		}

		private void picClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void picSet_Click(object sender, EventArgs e)
		{
			Form form = new MoreForm.FrmOtherSetFun();
			form.StartPosition = FormStartPosition.CenterParent;
			form.ShowDialog();
		}

		private void FrmOtherFunNew_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// Draws a 1-pixel solid border of the same grey on all four sides. Any drawing
				// exception is swallowed so painting never fails.
				ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
			}
			catch (Exception)
			{
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// ORs one extended-style bit into the base parameters on each read, keeping the
				// style bits the base class already set.
				createParams.ExStyle |= 33554432;
				return createParams;
			}
		}

		private void FrmOtherFunNew_Shown(object sender, EventArgs e)
		{
			// The extra function icon and its label appear only when both configs exist and the
			// appid is non-empty.
			if (APICommonData.ABYXFJLogConfig != null && APICommonData.ABYXFJConfig != null && APICommonData.ABYXFJConfig.appid != "" && !string.IsNullOrEmpty(APICommonData.ABYXFJConfig.appid))
			{
				this.pic_59.Visible = true;
				this.lbl_59.Visible = true;
			}
			this.lblTitle.Text = "系统菜单-" + Utils.GetPOSVersion();
			base.Activate();
			// Focusing txtKey lets its KeyDown handler catch the hidden key combination right
			// after the form appears.
			base.ActiveControl = this.txtKey;
		}

		private void FrmOtherFunNew_Load(object sender, EventArgs e)
		{
			this.lstSetShowFuntn = new System.Collections.Generic.List<CommonFile.SetShowFunction>();
			this.lblTitle.ForeColor = Color.White;
			this.lblTitle.BackColor = this.GetColor();
			this.palHead.BackColor = this.GetColor();
		}

		private void txtKey_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+Shift+F12 first asks for a password. The database form opens only if that
			// dialog returns OK.
			if (e.KeyCode == Keys.F12 && e.Control && e.Shift)
			{
				using (FrmDateBasePass frmDateBasePass = new FrmDateBasePass(""))
				{
					frmDateBasePass.StartPosition = FormStartPosition.CenterParent;
					frmDateBasePass.ShowInTaskbar = false;
					frmDateBasePass.ShowDialog();
					if (frmDateBasePass.DialogResult == DialogResult.OK)
					{
						Form form = new SysManageUI.FrmDateBase();
						form.StartPosition = FormStartPosition.CenterScreen;
						form.ShowDialog();
					}
				}
			}
		}

		private void FrmOtherFunNew_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape closes the menu without any confirmation.
			if (e.KeyCode == Keys.Escape)
			{
				base.Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Releases designer components only on an explicit dispose, then lets the base form
			// clean up.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

/*
 * Turns configured custom shortcut keys into sales-screen actions, and also refreshes the store
 * logo and starts a ZFBPYP payment for the current sale. GetSetCustomKeys parses the JSON key list
 * into SysConfig.lstCustomKeys, and ShowCustomKeys reads that shared list to relabel buttons.
 * SetCustomKeys sends a CommonFunctEnum value to the matching click handler or button.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public partial class FrmMain : DrasaRia.BaseForm
	{
		public static uint SND_ASYNC = 1u;
		public static uint SND_FILENAME = 131072u;
		private static readonly object lockRemind = new object();

		/// <summary>
		/// Handlers are called with null sender and args, so they must not depend on either; enum
		/// values with no case do nothing.
		/// </summary>
		public void SetCustomKeys(CommonFunctEnum commonFunct)
		{
			switch (commonFunct)
			{
			case CommonFunctEnum.NoCode:
				this.btnNoCode.PerformClick();
				return;
			case CommonFunctEnum.YdPay:
				// The flag is true only while the handler runs, so the handler can tell a shortcut
				// call from a button click.
				this.YdpShortcut = true;
				this.BtnYdPayClick(null, null);
				this.YdpShortcut = false;
				return;
			case CommonFunctEnum.Customer:
				this.btnCustomer_Click(null, null);
				return;
			case CommonFunctEnum.CancelSales:
				this.btnCancelSales_Click(null, null);
				return;
			case CommonFunctEnum.AllOrders:
				this.AllBillsManage();
				return;
			case CommonFunctEnum.DataSwap:
				this.DataSwaps();
				return;
			case CommonFunctEnum.ReprintTicket:
				// The voice prompt plays only when the setting is exactly "1".
				if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
				{
					DrasaRia.Common.Voice.ReprintSalesdocVoice();
				}
				// homeReprint stays true only for the invoice handler call, then is reset.
				SysConfig.GetInstance().homeReprint = true;
				this.btnSalesInvoice_Click(null, null);
				SysConfig.GetInstance().homeReprint = false;
				return;
			case CommonFunctEnum.AddQty:
				this.btnAddQty_Click(null, null);
				return;
			case CommonFunctEnum.ReduceQty:
				this.btnReduceQty_Click(null, null);
				return;
			case CommonFunctEnum.ChangeQty:
				this.btnChangeQtyClick(null, null);
				return;
			case CommonFunctEnum.Discount:
				this.btnDiscount_Click(null, null);
				return;
			case CommonFunctEnum.ChangePrice:
				this.btnChangePriceClick(null, null);
				return;
			case CommonFunctEnum.Return:
				this.btnReturn.PerformClick();
				return;
			case CommonFunctEnum.SalesStatusEnum:
				this.SaleTypeClick();
				return;
			case CommonFunctEnum.Suspend:
				this.btnSuspend_Click(null, null);
				return;
			case CommonFunctEnum.OpenMoney:
				this.btnItemOpenBox_Click(null, null);
				return;
			case CommonFunctEnum.Handover:
				// When handover is off, the message is shown and the button is never clicked.
				if (!SysConfig.GetInstance().NeedHandover)
				{
					DrasaRiaMessageBox.ShowMsg("未开启交班功能，需要在其它-参数设置-基础设置里面开启交班 .", new int[]
					{
						10
					});
					return;
				}
				this.btnHandover.PerformClick();
				return;
			case CommonFunctEnum.Shortcut:
				this.btnShortcut_Click(null, null);
				return;
			case CommonFunctEnum.ComeExpenditure:
				this.btnInOut_Click(null, null);
				return;
			case CommonFunctEnum.Print:
				this.picPrint_Click(null, null);
				return;
			case CommonFunctEnum.PageUp:
				// true pages the sales row list up; PageDown passes false.
				this.ucSalesRowList_UpDown(true);
				return;
			case CommonFunctEnum.PageDown:
				this.ucSalesRowList_UpDown(false);
				return;
			case CommonFunctEnum.Delete:
				this.btnDelete_Click(null, null);
				return;
			case CommonFunctEnum.LockSys:
				this.picLockScreen_Click(null, null);
				return;
			case CommonFunctEnum.Other:
				this.btnOther.PerformClick();
				return;
			case CommonFunctEnum.ModifyPricel:
				this.btnModifyPricel_Click(null, null);
				return;
			case CommonFunctEnum.Zengsong:
				this.btnZengsong_Click(null, null);
				return;
			// These functions are accepted but take no action here.
			case CommonFunctEnum.ManageSys:
			case CommonFunctEnum.AddVip:
			case CommonFunctEnum.VipRecharge:
			case CommonFunctEnum.exchangeVip:
			case CommonFunctEnum.Help:
			default:
				return;
			}
		}

		/// <summary>
		/// An empty or null setting leaves an empty list, so later lookups run against a list
		/// rather than null.
		/// </summary>
		public void GetSetCustomKeys()
		{
			string customKeysText = SysConfig.GetInstance().SysINIData.SetCustomKeys;
			List<CustomKeys> customKeysList = new List<CustomKeys>();
			if (customKeysText != null && !string.IsNullOrEmpty(customKeysText))
			{
				JsonFile<List<CustomKeys>> jsonFile = new JsonFile<List<CustomKeys>>();
				customKeysList = jsonFile.GetInstanceByStr(customKeysText);
			}
			SysConfig.GetInstance().lstCustomKeys = customKeysList;
		}

		/// <summary>
		/// Buttons change only when the loaded list has at least one entry; otherwise they keep
		/// their current text and key codes.
		/// </summary>
		public void ShowCustomKeys()
		{
			CommonFormSet.GetSetCustomKeys();
			if (SysConfig.GetInstance().lstCustomKeys != null && SysConfig.GetInstance().lstCustomKeys.Count > 0)
			{
				// Clearing KeyCode removes these buttons' own key bindings while custom keys are
				// in use.
				this.btnSuspend.KeyCode = Keys.None;
				this.btnPageUp.KeyCode = Keys.None;
				this.btnCancelSales.KeyCode = Keys.None;
				this.btnPageUp.KeyCode = Keys.None;
				this.btnManageSys.KeyCode = Keys.None;
				this.btnCustomer.KeyCode = Keys.None;
				this.btnReturn.KeyCode = Keys.None;
				this.btnDelete.KeyCode = Keys.None;
				this.btnNoCode.KeyCode = Keys.None;
				// Each Tag is the KeyFunction value that the Find calls below match against; most
				// of them match CommonFunctEnum member names.
				this.btnReduceQty.Tag = "ReduceQty";
				this.btnAddQty.Tag = "AddQty";
				this.btnDelete.Tag = "Delete";
				this.btnChangeQty.Tag = "ChangeQty";
				this.btnChangePrice.Tag = "ChangePrice";
				this.btnDiscount.Tag = "Discount";
				this.btnReturn.Tag = "Return";
				this.btnHandover.Tag = "Handover";
				this.btnCustomer.Tag = "Customer";
				this.btnZengsong.Tag = "Zengsong";
				this.btnModifyPricel.Tag = "ModifyPricel";
				this.btnOther.Tag = "Other";
				this.btnManageSys.Tag = "ManageSys";
				this.btnPageUp.Tag = "PageUp";
				this.btnPageDown.Tag = "PageDown";
				this.btnCancelSales.Tag = "CancelSales";
				this.btnSuspend.Tag = "Suspend";
				this.BtnYdPay.Tag = "YdPay";
				this.btnNoCode.Tag = "NoCode";
				this.btnOpenReprintSalesdoc.Tag = "ReprintTicket";
				// Center-panel buttons show the function name and key on two lines, for example
				// "name\r\nF5".
				foreach (Control control in this.flowLCenterPanel.Controls)
				{
					TButton tbuton = control as TButton;
					if (tbuton != null && tbuton.Tag != null)
					{
						CustomKeys customKey = SysConfig.GetInstance().lstCustomKeys.Find((CustomKeys p) => p.KeyFunction == tbuton.Tag.ToString());
						if (customKey != null)
						{
							tbuton.Text = customKey.KeyFunctionName.Trim() + "\r\n" + customKey.CustomKey.Trim();
						}
					}
				}
				// panel2 buttons join name and key on one line, but the two paging buttons keep
				// their captions.
				foreach (Control control in this.panel2.Controls)
				{
					TButton tbuton = control as TButton;
					if (tbuton != null && tbuton.Tag != null)
					{
						CustomKeys customKey = SysConfig.GetInstance().lstCustomKeys.Find((CustomKeys p) => p.KeyFunction == tbuton.Tag.ToString());
						if (customKey != null && tbuton.Text != "上一页" && tbuton.Text != "下一页")
						{
							tbuton.Text = customKey.KeyFunctionName.Trim() + customKey.CustomKey.Trim();
						}
					}
				}
				// Find returns null when no custom key is configured for YdPay, so this line, and
				// the two after it, show only the caption unless the list has an entry for that tag.
				this.BtnYdPay.Text = "速结\r\n" + SysConfig.GetInstance().lstCustomKeys.Find((CustomKeys p) => p.KeyFunction == this.BtnYdPay.Tag.ToString())?.CustomKey;
				this.btnNoCode.Text = "无码" + SysConfig.GetInstance().lstCustomKeys.Find((CustomKeys p) => p.KeyFunction == this.btnNoCode.Tag.ToString())?.CustomKey;
				this.btnOpenReprintSalesdoc.Text = "重印\r\n" + SysConfig.GetInstance().lstCustomKeys.Find((CustomKeys p) => p.KeyFunction == this.btnOpenReprintSalesdoc.Tag.ToString())?.CustomKey;
			}
		}

		/// <summary>
		/// If loading the image throws, the error is ignored and the previous background image
		/// stays.
		/// </summary>
		public void UpdateLogoImg()
		{
			string logoPath = base.GetStoreLogoImg();
			if (!string.IsNullOrEmpty(logoPath))
			{
				try
				{
					this.picLogo.BackgroundImage = Image.FromFile(logoPath);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Chooses an order type before calling ZFBPYPPay.ZFBPYPItem; any exception is swallowed,
		/// so a failure here reports nothing to the caller.
		/// </summary>
		public void ZFBPYPItem(decimal payAmt, bool isQuOrder = false)
		{
			try
			{
				// Type 1 always goes with a fresh orderId; type 2 keeps the existing orderId; -1
				// marks an empty or null item list.
				int orderType = 1;
				if (isQuOrder)
				{
					// The id is "S" plus the timestamp to the millisecond, e.g.
					// "S20240101123005123" for 12:30:05 and 123 ms.
					this.orderId = "S" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
					orderType = 1;
				}
				else if (this.ucSalesRowList1.SalesItemList != null && this.ucSalesRowList1.SalesItemList.Count > 0)
				{
					string measureFlag = this.ucSalesRowList1.SalesItemList[0].MeasureFlag;
					decimal salesQty = this.ucSalesRowList1.SalesItemList[0].SalesQty;
					// Takes the single-item path only for one row with flag P, S or J and quantity
					// exactly 1; for example, one P item with quantity 2 falls through to type 2.
					if (this.ucSalesRowList1.SalesItemList.Count == 1 && (measureFlag == "P" || measureFlag == "S" || measureFlag == "J") && salesQty == decimal.One)
					{
						this.orderId = "S" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
						orderType = 1;
					}
					else if (this.ucSalesRowList1.SalesItemList.Count == 1 && measureFlag == "Z")
					{
						this.orderId = "S" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
						orderType = 1;
					}
					else
					{
						// Any other non-empty list, such as two items, is type 2 and reuses
						// this.orderId.
						orderType = 2;
					}
				}
				else
				{
					orderType = -1;
				}
				// The item list is passed even for type -1, when it may be null.
				ZFBPYPPay.ZFBPYPItem(payAmt, this.ucSalesRowList1.SalesItemList, this.orderId, orderType, "customer");
			}
			catch
			{
			}
		}
	}
}

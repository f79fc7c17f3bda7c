/*
 * Holds part of a settings form: the tab-switching buttons, loading of the AI settings page,
 * saving of the member settings, and small input handlers. Each tab button gives itself the
 * highlighted look and resets the other listed buttons, calls the load method for its page so the
 * controls show current config values, and then selects that page. Loading reads from the
 * `SysConfig` singleton's INI cache and, for one flag, straight from the INI file. Saving
 * validates the recharge limit, writes some values to the INI file and cache right away, and then
 * saves the rest through `ParamBLL`. Only when that save succeeds are the global config objects
 * updated and a background upload possibly started.
 */
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
	public partial class FrmBasicSettingUI : BaseForm
	{
		/// <summary>
		/// Fills the AI settings page from `SysConfig.GetInstance().SysINIData`, and is reloaded on
		/// every `BtnTabPag4_Click`. Any exception is logged, and the controls after the failing
		/// statement keep whatever values they already had.
		/// </summary>
		public void LoadTabPag4DataSetting()
		{
			try
			{
				// The handler is detached while the list is bound and `SelectedValue` is set,
				// because both of those raise `SelectedIndexChanged` and would otherwise call
				// `OpenAi` during loading. It is attached again once the stored value has been
				// selected.
				this.cmdAiType.SelectedIndexChanged -= new EventHandler(this.CmdAiTypeSelectedIndexChanged);
				// The keys are the strings "0" to "9", and `AiBrandType` is stored and compared in
				// that same form. The list is rebuilt each time this page is loaded.
				List<DictionaryEntry> list = new List<DictionaryEntry>();
				list.Add(new DictionaryEntry
				{
					Key = "0",
					Value = "星禾_Python"
				});
				list.Add(new DictionaryEntry
				{
					Key = "1",
					Value = "星禾_C++"
				});
				list.Add(new DictionaryEntry
				{
					Key = "2",
					Value = "星禾_JC"
				});
				list.Add(new DictionaryEntry
				{
					Key = "3",
					Value = "佰伦斯"
				});
				list.Add(new DictionaryEntry
				{
					Key = "4",
					Value = "由由"
				});
				list.Add(new DictionaryEntry
				{
					Key = "5",
					Value = "小鲸算法"
				});
				list.Add(new DictionaryEntry
				{
					Key = "6",
					Value = "由由_团餐"
				});
				list.Add(new DictionaryEntry
				{
					Key = "7",
					Value = "食方"
				});
				list.Add(new DictionaryEntry
				{
					Key = "8",
					Value = "小鲸_团餐"
				});
				list.Add(new DictionaryEntry
				{
					Key = "9",
					Value = "傲视"
				});
				this.cmdAiType.DataSource = list;
				this.cmdAiType.DisplayMember = "Value";
				this.cmdAiType.ValueMember = "Key";
				this.cmdAiType.SelectedValue = SysConfig.GetInstance().SysINIData.AiBrandType;
				this.cmdAiType.SelectedIndexChanged += new EventHandler(this.CmdAiTypeSelectedIndexChanged);
				// The download button is made visible only for brand types "1", "3" and "5", or
				// when no type is set. For any other type the button's `Visible` state is not
				// changed here, so it keeps the designer default or an earlier value.
				if (SysConfig.GetInstance().SysINIData.AiBrandType == "1" || SysConfig.GetInstance().SysINIData.AiBrandType == "5" || SysConfig.GetInstance().SysINIData.AiBrandType == "3" || SysConfig.GetInstance().SysINIData.AiBrandType == "")
				{
					this.btnDownSDK.Visible = true;
				}
				if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
				{
					this.chkOpenIntel.Checked = true;
				}
				else
				{
					this.chkOpenIntel.Checked = false;
				}
				this.txtIntelIp.Text = SysConfig.GetInstance().SysINIData.IntelIP;
				// `LoadItemCate` is called in both branches, so the item categories are loaded
				// whatever the flag's value is. Only the checkbox differs.
				if (SysConfig.GetInstance().SysINIData.OpenAiAutomaticStudy == "1")
				{
					this.chkOpenAiAutomaticStudy.Checked = true;
					this.LoadItemCate();
				}
				else
				{
					this.chkOpenAiAutomaticStudy.Checked = false;
					this.LoadItemCate();
				}
				// Unlike the other settings, this one is read directly from the "POS" section of
				// the INI file, using the enum member's name as the key, and not from the cached
				// `SysINIData`.
				if (INIFile.GetInstance().IniReadValue("POS", INIType.AutoManualAiVedio.ToString()) == "1")
				{
					this.ckbAutoManual.Checked = true;
				}
				else
				{
					this.ckbAutoManual.Checked = false;
				}
				// Each of these flags is checked only when its value is exactly "1". Any other
				// value, including "0", empty or null, leaves the box unchecked.
				this.chkCloseAiStudy.Checked = (SysConfig.GetInstance().SysINIData.CloseAiStudy == "1");
				this.chkTopMode.Checked = (SysConfig.GetInstance().SysINIData.OpenASAiVedioTopMode == "1");
				this.chkOpenAiRegzNoClear.Checked = (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear == "1");
				this.chkOpenSaveAiUploadImg.Checked = (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1");
				this.chkRegzJoinShop.Checked = (SysConfig.GetInstance().SysINIData.RegzJoinShop == "1");
				this.cmbAiTriggerType.SelectedValue = SysConfig.GetInstance().SysINIData.AiTriggerType;
				// A null or empty stored similarity shows as "60". `txtAiSimilarity_KeyPress` only
				// accepts digits, so the box holds whole numbers typed by the user.
				this.txtAiSimilarity.Text = (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.AiSimilarity) ? "60" : SysConfig.GetInstance().SysINIData.AiSimilarity);
				this.cmbAiRequestTime.SelectedValue = SysConfig.GetInstance().SysINIData.AiRequestTime;
				this.cmbAiReturnItemQty.SelectedValue = SysConfig.GetInstance().SysINIData.AiReturnItemQty;
				this.cmbAIVideo.SelectedValue = SysConfig.GetInstance().SysINIData.AiVideoSelect;
				this.txtAiFilePath.Text = SysConfig.GetInstance().SysINIData.AIServerImgPath;
				if (SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1")
				{
					this.chkFreshItemJoinPrintPrepackaging.Checked = true;
				}
				else
				{
					this.chkFreshItemJoinPrintPrepackaging.Checked = false;
				}
			}
			catch (Exception ex)
			{
				Log.SaveLogByError("Ai参数设置错误：" + ex);
			}
		}

		/// <summary>
		/// Every tab handler follows the same steps. It sets the plain image and black text on all
		/// the other buttons in its list, gives its own button the highlighted image and white
		/// text, loads that page's data, and only then selects the page. A new tab button therefore
		/// has to be added to every handler's list.
		/// </summary>
		private void BtnTabPag1_Click(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag1.ForeColor = Color.White;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag3.ForeColor = Color.Black;
			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag6.ForeColor = Color.Black;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag4.ForeColor = Color.Black;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag2.ForeColor = Color.Black;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag5.ForeColor = Color.Black;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;
			this.BtnTabPag9.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag9.ForeColor = Color.Black;
			this.LoadTabPag1DataSetting();
			this.TabControl.SelectedTab = this.tabPage1;
		}

		private void BtnTabPag3_Click(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag1.ForeColor = Color.Black;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag3.ForeColor = Color.White;
			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag6.ForeColor = Color.Black;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag4.ForeColor = Color.Black;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag2.ForeColor = Color.Black;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag5.ForeColor = Color.Black;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;
			this.BtnTabPag9.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag9.ForeColor = Color.Black;
			// The page data is loaded before `SelectedTab` changes, so the page already shows the
			// current values when it appears.
			this.LoadTabPag3DataSetting();
			this.TabControl.SelectedTab = this.tabPage3;
		}

		private void BtnTabPag6_Click(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag1.ForeColor = Color.Black;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag3.ForeColor = Color.Black;
			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag6.ForeColor = Color.White;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag4.ForeColor = Color.Black;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag2.ForeColor = Color.Black;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag5.ForeColor = Color.Black;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;
			this.BtnTabPag9.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag9.ForeColor = Color.Black;
			this.LoadTabPag6DataSetting();
			this.TabControl.SelectedTab = this.tabPage6;
		}

		private void BtnTabPag4_Click(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag1.ForeColor = Color.Black;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag3.ForeColor = Color.Black;
			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag6.ForeColor = Color.Black;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag4.ForeColor = Color.White;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag2.ForeColor = Color.Black;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag5.ForeColor = Color.Black;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;
			this.BtnTabPag9.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag9.ForeColor = Color.Black;
			// Loading page 4 again rebuilds the AI brand list and reselects the stored type
			// without calling `OpenAi`.
			this.LoadTabPag4DataSetting();
			this.TabControl.SelectedTab = this.tabPage4;
		}

		private void BtnTabPag2_Click(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag1.ForeColor = Color.Black;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag3.ForeColor = Color.Black;
			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag6.ForeColor = Color.Black;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag4.ForeColor = Color.Black;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag2.ForeColor = Color.White;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag5.ForeColor = Color.Black;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;
			this.BtnTabPag9.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag9.ForeColor = Color.Black;
			this.LoadTabPag2DataSetting();
			this.TabControl.SelectedTab = this.tabPage2;
		}

		private void BtnTabPag5_Click(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag1.ForeColor = Color.Black;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag3.ForeColor = Color.Black;
			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag6.ForeColor = Color.Black;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag4.ForeColor = Color.Black;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag2.ForeColor = Color.Black;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag5.ForeColor = Color.White;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;
			this.BtnTabPag9.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag9.ForeColor = Color.Black;
			this.LoadTabPag5DataSetting();
			this.TabControl.SelectedTab = this.tabPage5;
		}

		/// <summary>
		/// Validates the member recharge limit in a fixed order, and each failure shows a prompt
		/// and returns before anything is written. For example, "" fails the empty check, "abc"
		/// fails `TryParse`, "0" or "-5" fails the greater-than-zero check, and "100" passes.
		/// </summary>
		private void btnTab5SaveBase_Click(object sender, EventArgs e)
		{
			string rechargeLimitText = this.txtCustRechargeUpperlimit.Text;
			if (string.IsNullOrEmpty(rechargeLimitText))
			{
				DrasaRiaMessageBox.ShowMsg("请输入会员充值限额！");
				return;
			}
			decimal rechargeLimit;
			if (!decimal.TryParse(rechargeLimitText, out rechargeLimit))
			{
				DrasaRiaMessageBox.ShowMsg("请输入正确的会员充值限额！");
				return;
			}
			if (rechargeLimit <= 0m)
			{
				DrasaRiaMessageBox.ShowMsg("会员充值限额必须大于0！");
				return;
			}
			// `Convert.ToString` returns an empty string for a null `SelectedValue`, so these
			// strings are never null and the `Equals` calls below cannot throw.
			string custNamePrint = Convert.ToString(this.ddlCustNamePrint.SelectedValue);
			string custSMSValid = this.chkCustSMSValid.Checked ? "1" : "0";
			string custVaguePrint = Convert.ToString(this.ddlCustVaguePrint.SelectedValue);
			string baseCustDepositBfree = this.chkBaseCustDepositBfree.Checked ? "1" : "0";
			string custCodePrint = Convert.ToString(this.ddlCustCodePrint.SelectedValue);
			string custQLocal = this.ckbCustQLocal.Checked ? "1" : "0";
			string baseNoVNDiscout = Convert.ToString(this.CbbBaseNoVNDiscout.SelectedValue);
			string baseCustVal = this.txtBaseCustVal.Text ?? "";
			// The customer value is kept only for discount modes "3" and "4", which are the modes
			// where `CbbBaseNoVNDiscoutChanged` shows `txtBaseCustVal`. For example, mode "2" with
			// "5" typed in the box saves "0".
			if (!baseNoVNDiscout.Equals("3") && !baseNoVNDiscout.Equals("4"))
			{
				baseCustVal = "0";
			}
			string custCkDgSales = this.chkCustCkDgSales.Checked ? "1" : "0";
			string noValueAd = Convert.ToString(this.CbbCustPayType.SelectedValue);
			string isSendingStockTurnStock = this.chkisSendingStockTurnStock.Checked ? "1" : "0";
			string queryPriceByLocal = this.ckbQuePriceFlag.Checked ? "1" : "0";
			// These four settings are written to the INI file and the cache straight away, before
			// the `ParamBLL` save. They stay saved even if that save later returns false or
			// throws.
			INIFile.GetInstance().IniWriteValue("POS", INIType.QueryPriceByLocal, queryPriceByLocal);
			SysConfig.GetInstance().SysINIData.QueryPriceByLocal = queryPriceByLocal;
			string custreChargeactItemIsShowCode = this.chkCustreChargeactItemIsShowCode.Checked ? "1" : "0";
			INIFile.GetInstance().IniWriteValue("POS", INIType.CustreChargeactItemIsShowCode, custreChargeactItemIsShowCode);
			SysConfig.GetInstance().SysINIData.CustreChargeactItemIsShowCode = custreChargeactItemIsShowCode;
			// The INI file gets the raw text and the cache gets the parsed decimal. For example,
			// "100.50" is written as that text and cached as 100.50m.
			INIFile.GetInstance().IniWriteValue("POS", INIType.CustRechargeUpperlimitPrice, rechargeLimitText);
			SysConfig.GetInstance().SysINIData.CustRechargeUpperlimitPrice = rechargeLimit;
			string salesPrintShowBJZJ = this.chkBjZj.Checked ? "1" : "0";
			INIFile.GetInstance().IniWriteValue("POS", INIType.SalesPrintShowBJZJ, salesPrintShowBJZJ);
			SysConfig.GetInstance().SysINIData.SalesPrintShowBJZJ = salesPrintShowBJZJ;
			try
			{
				// The operator string is `userId:StaffCode` when an API user id is present,
				// otherwise `StaffCode` alone. For example, user id "u1" and staff "001" give
				// "u1:001".
				if (DrasaRia.SysManage.BLL.ParamBLL.GetInstance().SaveBasicSettingTwo(string.IsNullOrEmpty(DrasaRia.API.APICommonData.GetInstance().userId) ? base.StaffCode : (DrasaRia.API.APICommonData.GetInstance().userId + ":" + base.StaffCode), custNamePrint, custSMSValid, custVaguePrint, baseCustDepositBfree, custCodePrint, custQLocal, baseNoVNDiscout, noValueAd, custCkDgSales, isSendingStockTurnStock, baseCustVal, base.StoreId))
				{
					// The global config objects are updated only when the save returns true. On
					// false, no message is shown and the in-memory values stay as they were.
					SysConfig.GetInstance().G_BaseParamConfig.CustNamePrint = custNamePrint;
					SysConfig.GetInstance().G_CustPointConfig.CustSMSValid = custSMSValid;
					SysConfig.GetInstance().G_BaseParamConfig.CustVaguePrint = custVaguePrint;
					// Two of these settings are cached as booleans read from the checkboxes, while
					// the values sent to `ParamBLL` were "1" or "0" strings.
					SysConfig.GetInstance().G_BaseParamConfig.BaseCustDepositBfree = this.chkBaseCustDepositBfree.Checked;
					SysConfig.GetInstance().G_BaseParamConfig.CustCodePrint = custCodePrint;
					SysConfig.GetInstance().G_CustPointConfig.CustQLocal = custQLocal;
					SysConfig.GetInstance().G_BaseParamConfig.BaseNoVNDiscout = baseNoVNDiscout;
					SysConfig.GetInstance().G_BaseParamConfig.BaseCustVal = DataParse.GetDecimal(baseCustVal, 2);
					SysConfig.GetInstance().G_BaseParamConfig.BaseNoValueAd = noValueAd;
					SysConfig.GetInstance().G_CustPointConfig.CustCkDgSales = custCkDgSales;
					SysConfig.GetInstance().G_BaseParamConfig.isSendingStockTurnStock = this.chkisSendingStockTurnStock.Checked;
					// When the store has no `StoreSysCode`, the user sees the saved message with
					// the note that the shift-handover change needs a restart. Otherwise the
					// upload starts only if the network check passes, and no message is shown in
					// either of those cases.
					if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
					{
						DrasaRiaMessageBox.ShowMsg("保存成功." + Environment.NewLine + "修改[交接班设置]需要程序重启才生效.", "基本数据设置");
					}
					else if (BaseForm.GetNetStateIsOk(false))
					{
						new Thread(UploadStoreParam)
						{
							// Marking the thread as a background thread means it does not keep the
							// process alive when the application exits.
							IsBackground = true
						}.Start();
					}
				}
			}
			catch
			{
				// Any exception from the save or from the config updates ends up here. The INI
				// values written earlier are not rolled back.
				DrasaRiaMessageBox.ShowMsg("保存失败.", "基本数据设置");
			}
		}

		private void ckbfreeLogin_Click(object sender, EventArgs e)
		{
			bool @checked = this.ckbfreeLogin.Checked;
			if (SysConfig.GetInstance().G_LoginStaff.IsSys != 1)
			{
				this.ckbfreeLogin.Checked = !@checked;
				DrasaRiaMessageBox.ShowMsg("非管理员不允许更改！");
			}
		}

		/// <summary>
		/// Only backspace and the digits 0–9 are accepted. Every other key is swallowed by setting
		/// `Handled`.
		/// </summary>
		private void txtBillDay_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\b')
			{
				// '0' is refused only while the box is empty, which blocks leading zeros. Values
				// such as 10 can still be typed.
				if (this.txtBillDay.Text.Length < 1 && e.KeyChar == '0')
				{
					e.Handled = true;
				}
				else if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Only backspace and the digits 0–9 are accepted here too.
		/// </summary>
		private void txtBillQty_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\b')
			{
				// Same rule as txtBillDay: '0' is refused only while the box is empty.
				if (this.txtBillQty.Text.Length < 1 && e.KeyChar == '0')
				{
					e.Handled = true;
				}
				else if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					e.Handled = true;
				}
			}
		}

		private void btnJiaoZhun_Click(object sender, EventArgs e)
		{
			// The form is shown modally and maximized, so this handler blocks until the user
			// closes it.
			FrmJiaoZhun frmJiaoZhun = new FrmJiaoZhun();
			frmJiaoZhun.StartPosition = FormStartPosition.CenterScreen;
			frmJiaoZhun.WindowState = FormWindowState.Maximized;
			frmJiaoZhun.ShowInTaskbar = false;
			frmJiaoZhun.ShowIcon = false;
			frmJiaoZhun.ShowDialog();
		}

		private void BaseNoCodeProfitChanged(object sender, EventArgs e)
		{
			// The profit-rate box is visible exactly when its checkbox is checked.
			this.TxtBaseNoCodeProfitRate.Visible = this.chkBaseNoCodeProfit.Checked;
		}

		/// <summary>
		/// Uses the same digit-only, no-leading-zero rule as `txtBillDay`. An empty box is shown as
		/// "60" when the page loads.
		/// </summary>
		private void txtAiSimilarity_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\b')
			{
				if (this.txtAiSimilarity.Text.Length < 1 && e.KeyChar == '0')
				{
					e.Handled = true;
				}
				else if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					e.Handled = true;
				}
			}
		}

		private void chkOpenAIVoice_Click(object sender, EventArgs e)
		{
			// The voice type can be chosen only while the AI voice option is checked.
			if (this.chkOpenAIVoice.Checked)
			{
				this.cmbVoiceType.Enabled = true;
			}
			else
			{
				this.cmbVoiceType.Enabled = false;
			}
		}

		private void CbbBaseNoVNDiscoutChanged(object sender, EventArgs e)
		{
			string a = Convert.ToString(this.CbbBaseNoVNDiscout.SelectedValue);
			// Keeps the value box visible for modes "3" and "4" only, which matches the save
			// method forcing the value to "0" for all other modes.
			if (a == "3" || a == "4")
			{
				this.txtBaseCustVal.Visible = true;
			}
			else
			{
				this.txtBaseCustVal.Visible = false;
			}
		}

		private void chkShowCustPayChanged(object sender, EventArgs e)
		{
			// The tip label and the amount box are shown or hidden together with the checkbox.
			this.lblCustPayTip.Visible = this.chkShowCustPay.Checked;
			this.TxtCustPayAmt.Visible = this.chkShowCustPay.Checked;
		}

		private void CmdAiTypeSelectedIndexChanged(object sender, EventArgs e)
		{
			// This runs only for selection changes made after loading finishes, because
			// `LoadTabPag4DataSetting` detaches this handler while it binds the list.
			this.OpenAi();
		}
	}
}

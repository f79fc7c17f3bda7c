/*
 * Loads and saves the POS screen layout settings held in g_UISettingMaster. The form has two
 * parallel sets of controls, one plain and one with a "1" suffix. On load, strType and the
 * IsOpenIntel switch pick which set is filled and laid out; both paths then run CommonLoadUI.
 * btnSave1_Click reads the "1" set into g_UISettingMaster and stores it through UISettingBLL. Only
 * if that store succeeds does it write each matching INI value under section "POS" and copy it
 * into the SysConfig singleton. Several handlers detach themselves or their siblings before
 * setting Checked in code, so the change does not run their own logic again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using DrasaRia.TBLog;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using DrasaRia.SysManageUI.Properties;
using DrasaRia.SysManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.MainMenu;
using DrasaRia.SysManage;

namespace DrasaRia.SysManageUI
{
    public partial class FrmUISetting : BaseForm
    {
        /// <summary>
        /// When the condition holds, shows the tip label and checks the radio button that matches
        /// MsControlStyle, along with its preview picture and suggested grid size. Otherwise it
        /// changes nothing.
        /// </summary>
        private void InitPicStyle()
        {
            // Because && binds tighter than ||, the PadPos test applies only to strType "1" and
            // "3". The values "hp", "fs", "kc" or IsOpenIntel "1" are each enough on their own.
            if ((strType == "1" || strType == "3") && SysConfig.PosType == PosTypes.PadPos
                || strType == "hp" || strType == "fs" || strType == "kc" || SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                this.lblPicTip.Visible = true;
                // The handlers are detached before Checked is set in code; otherwise
                // MsStyleChanged would run and overwrite the saved row and column combos with the
                // suggested defaults.
                this.rbMid1.CheckedChanged -= new System.EventHandler(this.MsStyleChanged);
                this.rbMax1.CheckedChanged -= new System.EventHandler(this.MsStyleChanged);
                this.rbMLs.CheckedChanged -= new System.EventHandler(this.MsStyleChanged);
                UcItemStyle t = g_UISettingMaster.MsControlStyle;
                // All three are cleared first, so exactly one ends up checked after the switch.
                this.rbMid1.Checked = false;
                this.rbMax1.Checked = false;
                this.rbMLs.Checked = false;
                switch(t)
                {
                    case UcItemStyle.Mid:
                        this.rbMid1.Checked = true;
                        this.PicMsStyle1.BackgroundImage = Properties.Resources.MidStyle;
                        this.lblPicTip.Text = "小图模式建议6行4列";   
                        break;
                    case UcItemStyle.Max:
                        this.rbMax1.Checked = true;
                        this.PicMsStyle1.BackgroundImage = Properties.Resources.MaxStyle;
                        this.lblPicTip.Text = "大图模式建议3行6列";   
                        break;
                    case UcItemStyle.Mls:
                        this.rbMLs.Checked = true;
                        this.PicMsStyle1.BackgroundImage = Properties.Resources.MLsStyle;
                        this.lblPicTip.Text = "中图模式建议4行5列";   
                        break;
                    // Any other style value falls back to the Mid picture, tip and radio button.
                    default:
                        rbMid1.Checked = true;
                        this.PicMsStyle1.BackgroundImage = Properties.Resources.MidStyle;
                        this.lblPicTip.Text = "小图模式建议6行4列";   
                        break;
                }
                // Re-attached only after the programmatic selection, so later clicks by the user
                // again update the row and column suggestions.
                this.rbMid1.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
                this.rbMax1.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
                this.rbMLs.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
            }
        } 
        private void FrmUISetting_Load(object sender, EventArgs e)
        {
            // The hp, fs and kc types, or IsOpenIntel "1", use the "1"-suffixed control set, which
            // is the set btnSave1_Click reads when saving.
            if(strType == "hp" || strType == "fs" || strType == "kc" || SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                InitData1();
                LoadUiLocation1();
            }
            else if(strType == "sv")
            {
                InitData();
                LoadUiLocation();
            }
            else
            {
                InitData();
                LoadUiLocation();
            }
            // Runs after either branch, so the bottom save button and the hide-cloud checkbox are
            // set up whichever control set is used.
            CommonLoadUI();
        }

        /// <summary>
        /// 加载基本图片
        /// </summary>
        private void CommonLoadUI()
        {
            this.btnSaveOther.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSaveOther.FlatAppearance.BorderSize = 0;
            this.btnSaveOther.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
            // Shows the stored IsHideYun value; btnSaveOther_Click writes this checkbox back.
            this.chkHideYun.Checked = this.g_UISettingMaster.IsHideYun;
        }
        private void ckbIsNormalOrWhole_CheckedChanged(object sender, EventArgs e)
        {
            // Together with chkshowCustomerPanel_CheckedChanged, this keeps the rule that choosing
            // IsNormalOrWhole implies the customer panel is shown. That handler only acts on an
            // uncheck, so setting the panel to true here does not undo this box.
            if (ckbIsNormalOrWhole.Checked)
            {
                this.chkshowCustomerPanel.Checked = true;
            }

        }
        private void chkshowCustomerPanel_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the customer panel off also clears IsNormalOrWhole, the reverse half of the
            // rule kept by ckbIsNormalOrWhole_CheckedChanged.
            if (!chkshowCustomerPanel.Checked)
            {
                ckbIsNormalOrWhole.Checked = false;
            }
        }

        /// <summary>
        /// Switches on the sender's Name rather than its Checked state. It sets the preview
        /// picture, the tip, and the suggested row and column counts in both combo sets, so
        /// whichever set is visible shows the same values. The sender must be a RadioButton; the as
        /// cast gives null for any other type, and reading Name then throws.
        /// </summary>
        private void MsStyleChanged(object sender, EventArgs e)
        {
            this.rbMid1.CheckedChanged -= new System.EventHandler(this.MsStyleChanged);
            this.rbMax1.CheckedChanged -= new System.EventHandler(this.MsStyleChanged);
            this.rbMLs.CheckedChanged -= new System.EventHandler(this.MsStyleChanged);
            switch ((sender as RadioButton).Name)
            {
                case "rbMid1":
                    this.PicMsStyle1.BackgroundImage = Properties.Resources.MidStyle;
                    this.lblPicTip.Text = "小图模式建议6行4列";   
                    // For the Mid style this selects 6 rows and 4 columns, matching the tip text.
                    // These values become UIItemRowCount and UIItemColumnCount when btnSave1_Click
                    // runs.
                    comItemRowNum1.SelectedValue = "6";
                    comItemColNum1.SelectedValue = "4";

                    comItemRowNum.SelectedValue = "6";
                    comItemColNum.SelectedValue = "4";
                    break;
                case "rbMLs":
                    this.PicMsStyle1.BackgroundImage = Properties.Resources.MLsStyle;
                    this.lblPicTip.Text = "中图模式建议4行5列";
                    comItemRowNum1.SelectedValue = "4";
                    comItemColNum1.SelectedValue = "5";

                    comItemRowNum.SelectedValue = "4";
                    comItemColNum.SelectedValue = "5";
                    break;
                case "rbMax1":
                    this.PicMsStyle1.BackgroundImage = Properties.Resources.MaxStyle;
                    this.lblPicTip.Text = "大图模式建议3行6列";   
                    comItemRowNum1.SelectedValue = "3";
                    comItemColNum1.SelectedValue = "6";

                    comItemRowNum.SelectedValue = "3";
                    comItemColNum.SelectedValue = "6";
                    break;
            }
            this.rbMid1.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
            this.rbMax1.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
            this.rbMLs.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
        }

        private void cbRetailFreshCheckedChanged(object sender, EventArgs e)
        {
            // Unless TradeType is 服装 or 便利店, the retail-fresh option cannot stay on. Both
            // checkboxes are forced back to unchecked whichever one raised the event.
            if (SysConfig.GetInstance().TradeType != TradeTypeEnum.服装 && SysConfig.GetInstance().TradeType != TradeTypeEnum.便利店)
            {
                // This handler is detached around each assignment because setting Checked to false
                // would otherwise call it again.
                this.cbRetailFresh.CheckedChanged -= new System.EventHandler(this.cbRetailFreshCheckedChanged);
                this.cbRetailFresh.Checked = false;
                this.cbRetailFresh.CheckedChanged += new System.EventHandler(this.cbRetailFreshCheckedChanged);
                this.cbRetailFresh1.CheckedChanged -= new System.EventHandler(this.cbRetailFreshCheckedChanged);
                this.cbRetailFresh1.Checked = false;
                this.cbRetailFresh1.CheckedChanged += new System.EventHandler(this.cbRetailFreshCheckedChanged);
            }

        }

        private void btnUiCellDiy_Click(object sender, EventArgs e)
        {
            // Opens the column-display editor modally, centred on this form and topmost, with the
            // arguments "非触摸主界面" and 5. The using block disposes it once it closes.
            using (FrmColumnDisplay form = new FrmColumnDisplay("非触摸主界面",5))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.TopMost = true;
                form.ShowDialog();
            }
        }

        private void LoadUiLocation()
        {
            // On PadPos, panel2 is hidden and the fixed-number checkbox is shown instead.
            if (SysConfig.PosType == PosTypes.PadPos)
            {
                panel2.Visible = false;
                chkOpenRCNoGuding1.Visible = true;
            }
            else if(SysConfig.PosType == PosTypes.Zwqc)
            {
                // On Zwqc, the top panel and the customer-panel option are hidden, and panel2 and
                // panel3 are moved up into the freed space.
                panel1.Visible = false;
                chkshowCustomerPanel.Visible = false;
                label8.Visible = false;
                panel2.Location = new Point(15, 11);
                panel3.Location = new Point(12, 129);
            }
            // Checked after the pos-type branch so it sees the Zwqc hiding; the retail-fresh box
            // then moves into the customer checkbox's old place.
            if (!chkshowCustomerPanel.Visible)
            {
                cbRetailFresh.Location = new Point(37, 153);
            }
        }

        /// <summary>
        /// 调整界面显示
        /// </summary>
        private void LoadUiLocation1()
        {
            // The steps run in order and later matches override earlier positions. For example, on
            // Zwqc with cbRetailFresh1 hidden, the box is first moved to (291,137) and then to
            // (51,137) by the last check. The PadPos position (480,139) lasts only if no later
            // condition matches.
            if (SysConfig.PosType == PosTypes.PadPos)
            {
                panel8.Visible = false;
                chkOpenRCNoGuding.Visible = true;
                chkOpenRCNoGuding.Location = new Point(480, 139);
            }
            else if (SysConfig.PosType == PosTypes.Zwqc)
            {
                panel5.Visible = false;
                chkshowCustomerPanel1.Visible = false;
                label58.Visible = false;
                panel8.Location = new Point(15, 11);
                panel7.Location = new Point(12, 129);
            }
            if (!chkshowCustomerPanel1.Visible)
            {
                cbRetailFresh1.Location = new Point(37, 137);
                // With the customer checkbox gone, the fixed-number checkbox moves left to sit
                // beside the retail-fresh box.
                chkOpenRCNoGuding.Location = new Point(291, 137);
            }
            if (!cbRetailFresh1.Visible)
            {
                chkOpenRCNoGuding.Location = new Point(291, 137);
            }
            if (!chkshowCustomerPanel1.Visible && !cbRetailFresh1.Visible)
            {
                // With both neighbours hidden, it takes the leftmost slot.
                chkOpenRCNoGuding.Location = new Point(51, 137);
            }
        }

        /// <summary>
        /// Checks the inputs in order and stops at the first failure, putting focus on the bad text
        /// box. It then copies the "1" controls into g_UISettingMaster and saves it. The INI file
        /// and runtime config are updated only after the save succeeds.
        /// </summary>
        private void btnSave1_Click(object sender, EventArgs e)
        {
            if (this.g_UISettingMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("数据为空，不允许保存");
                return;
            }
            if (string.IsNullOrEmpty(txtShoppingCartWidth1.Text))
            {
                DrasaRiaMessageBox.ShowMsg("购物车列宽为空，不允许保存");
                txtShoppingCartWidth1.Select();
                return;
            }
            if (string.IsNullOrEmpty(txtsalesRowItemNameLength1.Text))
            {
                DrasaRiaMessageBox.ShowMsg("商品名称长度为空，不允许保存");
                txtsalesRowItemNameLength1.Select();
                return;
            }
            //判断购物车列宽是为数字
            string patten = "^[0-9]+$";
            // The pattern accepts only one or more ASCII digits, so "12a", "-5" and "1.5" are
            // rejected. The empty case was already caught above.
            if (!Regex.IsMatch(txtShoppingCartWidth1.Text, patten))
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的列宽数值！");
                txtShoppingCartWidth1.Select();
                return;
            }
            //判断商品明细长度是为数字
            if (!Regex.IsMatch(txtsalesRowItemNameLength1.Text, patten))
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的长度数值！");
                txtsalesRowItemNameLength1.Select();
                return;
            }

            // Each combo is copied only when something is selected; a combo with no selection
            // leaves the earlier value in g_UISettingMaster.
            if (this.comCateColCount1.SelectedValue != null)
            {
                this.g_UISettingMaster.UICateColumnCount = ConvertData.GetIntValue(this.comCateColCount1.SelectedValue.ToString());
            }
            if (this.comCateFontSize1.SelectedValue != null)
            {
                this.g_UISettingMaster.UICateFontSize = ConvertData.GetIntValue(this.comCateFontSize1.SelectedValue.ToString());
            }
            if (this.comCateSpace1.SelectedValue != null)
            {
                this.g_UISettingMaster.UICateSpace = ConvertData.GetIntValue(this.comCateSpace1.SelectedValue.ToString());
            }
            this.g_UISettingMaster.UICateIncludeItem = this.chkCateIncludeItem1.Checked;
            if (this.comItemColNum1.SelectedValue != null)
            {
                this.g_UISettingMaster.UIItemColumnCount = ConvertData.GetIntValue(this.comItemColNum1.SelectedValue.ToString());
            }
            if (this.comItemFontSize1.SelectedValue != null)
            {
                this.g_UISettingMaster.UIItemFontSize = ConvertData.GetIntValue(this.comItemFontSize1.SelectedValue.ToString());
            }
            if (this.comItemRowNum1.SelectedValue != null)
            {
                this.g_UISettingMaster.UIItemRowCount = ConvertData.GetIntValue(this.comItemRowNum1.SelectedValue.ToString());
            }
            if (this.comItemSpace1.SelectedValue != null)
            {
                this.g_UISettingMaster.UIItemSpace = ConvertData.GetIntValue(this.comItemSpace1.SelectedValue.ToString());
            }
            if (this.comItemQty1.SelectedValue != null)
            {
                this.g_UISettingMaster.UIItemQty = ConvertData.GetIntValue(this.comItemQty1.SelectedValue.ToString());
            }
            if (this.cbbGridHeight1.SelectedValue != null)
            {
                this.g_UISettingMaster.GridHeight = ConvertData.GetIntValue(this.cbbGridHeight1.SelectedValue.ToString());
            }
            if (this.cbbGridFontSize1.SelectedValue != null)
            {
                this.g_UISettingMaster.GridFontSize = ConvertData.GetIntValue(this.cbbGridFontSize1.SelectedValue.ToString());
            }
            if (this.comBtnFontSize1.SelectedValue != null)
            {
                this.g_UISettingMaster.BtnFontSize = ConvertData.GetIntValue(this.comBtnFontSize1.SelectedValue.ToString());
            }
            if (this.comBtnHeight1.SelectedValue != null)
            {
                this.g_UISettingMaster.BtnHeight = ConvertData.GetIntValue(this.comBtnHeight1.SelectedValue.ToString());
            }
            if (this.comSizeTypeHeight1.SelectedValue != null)
            {
                this.g_UISettingMaster.SizeTypeHeight = ConvertData.GetIntValue(this.comSizeTypeHeight1.SelectedValue.ToString());
            }
            if (!string.IsNullOrEmpty(this.txtShoppingCartWidth1.Text))
            {
                this.g_UISettingMaster.ShoppingCartWidth = ConvertData.GetIntValue(this.txtShoppingCartWidth1.Text);
            }
            if (!string.IsNullOrEmpty(this.txtsalesRowItemNameLength1.Text))
            {
                this.g_UISettingMaster.UcSalesRowItemNameLength = ConvertData.GetIntValue(this.txtsalesRowItemNameLength1.Text);
            }
            this.g_UISettingMaster.UIShowItemCode = this.chkShowItemCode1.Checked;
            this.g_UISettingMaster.UIShowItemImage = this.chkShowItemImg1.Checked;
            this.g_UISettingMaster.UICateShowChild = this.chkShowChild1.Checked;
            this.g_UISettingMaster.UIShowCateInTwoRows = this.chkShowCateInTwoRows1.Checked;
            this.g_UISettingMaster.LastUpdateBy = base.StaffId;
            this.g_UISettingMaster.UIShowWinTask = this.chkShowWinTask1.Checked; //微信礼品显示窗口
            this.g_UISettingMaster.IsNormalOrWhole = ckbIsNormalOrWhole1.Checked;
            this.g_UISettingMaster.HideDefaultImg = chkdefaultImage.Checked;
            this.g_UISettingMaster.HideUnitName = CkbHideUnit1.Checked;
            this.g_UISettingMaster.DownJzImg = chkSxDownImg.Checked ? 1 : 0;
            // Saving IsNormalOrWhole forces ShowCustomerPanel to true whatever its checkbox says,
            // the same rule the checkbox handlers keep.
            if (ckbIsNormalOrWhole1.Checked)
            {
                this.g_UISettingMaster.ShowCustomerPanel = true;
            }
            else
            {
                this.g_UISettingMaster.ShowCustomerPanel = chkshowCustomerPanel1.Checked;
            }
            // Picks "Mid" if rbMid1 is checked, else "MLs" if rbMLs is checked. Every other case,
            // including no button checked, gives "Max".
            this.g_UISettingMaster.UcMsStyle = this.rbMid1.Checked ? "Mid" : (this.rbMLs.Checked ? "MLs" : "Max");
            // Concatenating with "" turns a null SelectedValue into an empty string instead of
            // throwing.
            this.g_UISettingMaster.GridItemSort = this.cbGridItemSort1.SelectedValue+"";
            this.g_UISettingMaster.ShownJin = chkShownJin1.Checked;
            this.g_UISettingMaster.DisplayOrgPrice = ckbDisplayOrgPrice1.Checked ? "1" : "0";
            // This runtime value is set before the save call, so it changes whether or not the
            // save succeeds.
            SysConfig.GetInstance().G_uiConfig.DisplayOrgPrice = g_UISettingMaster.DisplayOrgPrice;
            if (UISettingBLL.GetInstance().SaveUIParamSetting(this.g_UISettingMaster))
            {
                SysConfig.GetInstance().G_uiConfig.ShoppingCartWidth = this.g_UISettingMaster.ShoppingCartWidth;
                // Each setting below is written to the INI file and then to SysINIData, so the
                // running program and the next start read the same value. Most flags are stored as
                // "true"/"false", but OpenRCNoGuding, RetailFresh and HideGridDisCount use
                // "1"/"0". Code that reads them back must use the matching form.
                INIFile.GetInstance().IniWriteValue("POS", INIType.OpenDisplayNoCode, this.chkDisplayNoCode1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.OpenDisplayNoCode = this.chkDisplayNoCode1.Checked;
                SysConfig.GetInstance().OpenDisplayNoCode = SysConfig.GetInstance().SysINIData.OpenDisplayNoCode;

                INIFile.GetInstance().IniWriteValue("POS", INIType.MergeItem, this.cbbMergeItem1.SelectedValue + "");
                SysConfig.GetInstance().SysINIData.MergeItem = this.cbbMergeItem1.SelectedValue + "";

                INIFile.GetInstance().IniWriteValue("POS", INIType.MergeItemType, this.cbbMergeItemType1.SelectedValue + "");
                SysConfig.GetInstance().SysINIData.MergeItemType = this.cbbMergeItemType1.SelectedValue + "";

                INIFile.GetInstance().IniWriteValue("POS", INIType.Keyboard, this.chkKeyBoard1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.KeyBoard = this.chkKeyBoard1.Checked;

                INIFile.GetInstance().IniWriteValue("POS", INIType.ShowItemCode, this.chkShowItemCode1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.ShowItemCode = this.chkShowItemCode1.Checked;

                INIFile.GetInstance().IniWriteValue("POS", INIType.ShowItemSelfNum, this.chkShowItemSelf1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.ShowItemSelfNum = this.chkShowItemSelf1.Checked;

                INIFile.GetInstance().IniWriteValue("POS", INIType.ShowVipPrice, this.chkShowVipPrice1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.ShowVipPrice = this.chkShowVipPrice1.Checked;

                INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowPayBackground, this.chbPayBackground1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.IsShowPayBackground = this.chbPayBackground1.Checked;

                INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowOrder, this.chkOrder1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.IsOrder = this.chkOrder1.Checked;

                // This reads the unsuffixed chkOpenRCNoGuding, the checkbox that LoadUiLocation1
                // shows and positions.
                INIFile.GetInstance().IniWriteValue("POS", INIType.OpenRCNoGuding, this.chkOpenRCNoGuding.Checked ? "1" : "0");
                SysConfig.GetInstance().SysINIData.OpenRCNoGuding = this.chkOpenRCNoGuding.Checked ? "1" : "0";

                INIFile.GetInstance().IniWriteValue("POS", INIType.IsWGShowZL, chkWGShowZL1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.IsWGShowZL = this.chkWGShowZL1.Checked;

                INIFile.GetInstance().IniWriteValue("POS", INIType.WGShowZLNoClose, chkWGShowZLNoClose1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.WGShowZLNoClose = this.chkWGShowZLNoClose1.Checked;

                INIFile.GetInstance().IniWriteValue("POS", INIType.KjGsl, chkKjGsl1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.KjGsl = this.chkKjGsl1.Checked;

                INIFile.GetInstance().IniWriteValue("POS", INIType.IsPay, chkPay1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.IsPay = this.chkPay1.Checked;

                INIFile.GetInstance().IniWriteValue("POS", INIType.IsHideOrder, chkHideOrder1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.IsHideOrder = this.chkHideOrder1.Checked;


                SysConfig.GetInstance().G_uiConfig.ShownJin = g_UISettingMaster.ShownJin;

                INIFile.GetInstance().IniWriteValue("POS", INIType.RetailFresh, this.cbRetailFresh1.Checked ? "1" : "0");
                SysConfig.GetInstance().SysINIData.RetailFresh = this.cbRetailFresh1.Checked ? "1" : "0";

                INIFile.GetInstance().IniWriteValue("POS", INIType.CateFontLength, this.cbxCateFontLength1.SelectedValue.ToString());
                SysConfig.GetInstance().SysINIData.CateFontLength = this.cbxCateFontLength1.SelectedValue.ToString();

                INIFile.GetInstance().IniWriteValue("POS", INIType.ShoppingCartFontSize, this.comShoppingCartFontSize1.SelectedValue.ToString());
                SysConfig.GetInstance().SysINIData.ShoppingCartFontSize = this.comShoppingCartFontSize1.SelectedValue.ToString();

                // The raw text goes to the INI file, but the in-memory height is clamped to
                // 68..136. For example, "200" is stored as "200" but used as 136. "abc" makes
                // TryParse give 0, which becomes 68.
                INIFile.GetInstance().IniWriteValue("POS", INIType.ShoppingHeight, this.txtShoppingHeight1.Text);
                int shoppingHeight = 68;
                int.TryParse(this.txtShoppingHeight1.Text, out shoppingHeight);
                if (shoppingHeight <= 68)
                {
                    shoppingHeight = 68;
                }
                if (shoppingHeight >= 136)
                {
                    shoppingHeight = 136;
                }
                SysConfig.GetInstance().SysINIData.ShoppingHeight = shoppingHeight;

                INIFile.GetInstance().IniWriteValue("POS", INIType.HideGridDisCount, this.chkHideGridDisCount1.Checked ? "1" : "0");
                SysConfig.GetInstance().SysINIData.HideGridDisCount = this.chkHideGridDisCount1.Checked ? "1" : "0";

                // Holds the path chosen through btnChoseLogoFilePath_Click or typed into the box;
                // it is not checked for existence here.
                string mainLogoFilePath = this.txtLogoFilePath1.Text;
                INIFile.GetInstance().IniWriteValue("POS", INIType.MainLogoFilePath, mainLogoFilePath);
                SysConfig.GetInstance().SysINIData.MainLogoFilePath = mainLogoFilePath;


                INIFile.GetInstance().IniWriteValue("POS", INIType.ShowAbnormal, this.chkShownAbnormal1.Checked ? "true" : "false");
                SysConfig.GetInstance().SysINIData.ShowAbnormal = this.chkShownAbnormal1.Checked;


                SysConfig.GetInstance().G_uiConfig.MergeItem = SysConfig.GetInstance().SysINIData.MergeItem;
                SysConfig.GetInstance().ShowCustomerPanel = this.g_UISettingMaster.ShowCustomerPanel;
                SysConfig.GetInstance().IsNormalOrWhole = this.g_UISettingMaster.IsNormalOrWhole;
                SysConfig.GetInstance().G_uiConfig.UIItemQty = this.g_UISettingMaster.UIItemQty;
                SysConfig.GetInstance().G_uiConfig.DownJzImg = this.g_UISettingMaster.DownJzImg;
                // Passes the updated SysINIData to CommonParam, so code reading settings through
                // CommonParam sees the new values.
                CommonParam.GetInstance().SysINIData = SysConfig.GetInstance().SysINIData;
                DrasaRiaMessageBox.ShowMsg("界面设置成功,需要程序重启才生效.", "界面设置");
                // Setting DialogResult closes the form when it was opened with ShowDialog, and the
                // caller receives OK.
                base.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                // On failure nothing from the INI section above is written. Only the message and
                // the error log entry result.
                DrasaRiaMessageBox.ShowMsg("界面设置失败", "界面设置");
                Log.SaveLogByError("界面设置失败");
            }
        }
        private void btnUiCellDiy1_Click(object sender, EventArgs e)
        {
            // Same editor as btnUiCellDiy_Click, opened from the "1" control set.
            using (FrmColumnDisplay form = new FrmColumnDisplay("非触摸主界面", 5))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.TopMost = true;
                form.ShowDialog();
            }
        }

        private void chkshowCustomerPanel1_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of chkshowCustomerPanel_CheckedChanged for the "1" control set, keeping
            // IsNormalOrWhole dependent on the customer panel.
            if (!chkshowCustomerPanel1.Checked)
            {
                ckbIsNormalOrWhole1.Checked = false;
            }
        }

        private void ckbIsNormalOrWhole1_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of ckbIsNormalOrWhole_CheckedChanged for the "1" set; btnSave1_Click applies
            // the same rule again when saving.
            if (ckbIsNormalOrWhole1.Checked)
            {
                this.chkshowCustomerPanel1.Checked = true;
            }
        }

        private void btnChoseLogoFilePath_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.InitialDirectory = "c:\\";
                dialog.Filter = "jpeg|*.jpeg|jpg|*.jpg|png|*.png|gif|*.gif";
                // FilterIndex is 1-based, so 2 selects the "jpg" entry of the filter string first.
                dialog.FilterIndex = 2;
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Both logo text boxes get the path, so whichever control set is shown
                    // displays it. btnSave1_Click saves txtLogoFilePath1.
                    this.txtLogoFilePath.Text = dialog.FileName;
                    this.txtLogoFilePath1.Text = dialog.FileName;
                }
            }
            catch (Exception ex)
            {
                // Any error is only logged; the user sees no message and the text boxes keep their
                // earlier value.
                Log.SaveLogByError("选择主页Logo错误：" + ex);
            }
        }


        /// <summary>
        /// 保存绑定信息
        /// </summary>
        private void btnSaveOther_Click(object sender, EventArgs e)
        {
            // Saves g_UISettingMaster with only the hide-cloud flag taken from the screen. Other
            // fields keep whatever values the object holds at that moment. No INI values or
            // SysConfig fields are updated here.
            if (this.g_UISettingMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("数据为空，不允许保存");
                return;
            }

            g_UISettingMaster.IsHideYun = chkHideYun.Checked;
            if (UISettingBLL.GetInstance().SaveUIParamSetting(this.g_UISettingMaster))
            {
                DrasaRiaMessageBox.ShowMsg("界面设置成功,需要程序重启才生效.", "界面设置");
                base.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("界面设置失败", "界面设置");
                Log.SaveLogByError("界面设置失败");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose, not during
            // finalization, then lets the base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

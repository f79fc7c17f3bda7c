/*
 * Toggles the on-screen search keyboard in the main form's right-hand menu, and lets the cashier
 * cancel or choose the member customer. Showing or hiding the keyboard saves the setting in the
 * POS section of the INI file and in SysINIData. It then reshapes rows 3–5 of tRightMenu,
 * recomputes page size and page count for RightItemList, and rebinds page 1 into the item panel
 * now in use. Any change of customer is stored in SysConfig.CurCustMaster and reapplied to the
 * sales lines through CommonSales.RefreshAllSalesByProm.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FrmMain : BaseForm
    {
        #region 按钮事件

        /// <summary>
        /// 显示、隐藏键盘
        /// </summary>
        private void picKeyboard_Click(object sender, EventArgs e)
        {
            // The stored flag picks the direction, so each click flips the current state.
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                CloseKeyboard();
            }
            else
            {
                string strisshow = "true";
                // Both the INI value and the in-memory flag are set, so the choice is kept for
                // later runs and read at once by other code.
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, strisshow);
                SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = true;
                tRightMenu.Controls.Add(ucOtherkeyboard1);
                // Row 3, the plain item grid, shrinks to zero height, and rows 4 and 5 split the
                // space 57/43 for the keyboard layout.
                tRightMenu.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Percent, 57);
                tRightMenu.RowStyles[5] = new RowStyle(SizeType.Percent, 43);
                nRightPageSize = CommonFormSet.GetPageSize("1");
                nRightPageIndex = 1;
                if (RightItemList != null && RightItemList.Count > 0)
                {
                    // Ceiling counts a partial page as a whole one: 25 items with a page size of
                    // 24 give 2 pages.
                    nRightTTLPage = (int)Math.Ceiling((RightItemList.Count * 1.0) / nRightPageSize);
                }
                else
                {
                    nRightTTLPage = 0;
                }
                // 子控件
                if ((tabPanelRightContentKeyboard.Controls != null) && (tabPanelRightContentKeyboard.Controls.Count > 0)
                    && (tabPanelRightContentKeyboard.Controls[nRightPageSize] is UCNav))
                {
                    // The control at index nRightPageSize, just after the item slots, is treated
                    // as the pager. It is shown only when there is more than one page.
                    UCNav uc = (UCNav)tabPanelRightContentKeyboard.Controls[nRightPageSize];
                    if (uc != null)
                    {
                        if (nRightTTLPage <= 1)
                        {
                            uc.Visible = false;
                        }
                        else
                        {
                            uc.Visible = true;
                        }
                    }
                }

                // Binding starts at page 1 to match the index reset above.
                BindRightItemKeyboard(1);
            }

        }

        /// <summary>
        /// Reverses the keyboard layout: the setting is saved as false, the keyboard control is
        /// removed, and row 3 gets the full height again.
        /// </summary>
        private void CloseKeyboard()
        {
            string strisshow = "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, strisshow);
            SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = false;
            tRightMenu.Controls.Remove(ucOtherkeyboard1);
            tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 100);
            tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
            tRightMenu.RowStyles[5] = new RowStyle(SizeType.Percent, 0);

            // 5×5 is only a starting value, which GetScreenSize can overwrite by reference
            // according to ItemStyle.
            int nRowPage = 5;
            int nColPage = 5;
            CommonFormSet.GetScreenSize(ref nRowPage, ref nColPage,ItemStyle);
            // One cell is kept back for the pager, so a 5×5 grid shows 24 items and the UCNav is
            // looked for at index 24.
            nRightPageSize = nRowPage * nColPage - 1;

            nRightPageIndex = 1;

            if (RightItemList != null && RightItemList.Count > 0)
            {
                nRightTTLPage = (int)Math.Ceiling((RightItemList.Count * 1.0) / nRightPageSize);
            }
            else
            {
                nRightTTLPage = 0;
            }

            // 子控件
            if ((tabPanelRightContent.Controls != null) && (tabPanelRightContent.Controls.Count > 0)
                && (tabPanelRightContent.Controls[nRightPageSize] is UCNav))
            {
                UCNav uc = (UCNav)tabPanelRightContent.Controls[nRightPageSize];
                if (uc != null)
                {
                    if (nRightTTLPage <= 1)
                    {
                        uc.Visible = false;
                    }
                    else
                    {
                        uc.Visible = true;
                    }
                }
            }
            BindRightItem(1);
        }


        /// <summary>
        /// 显示筛选 btnCustomer_Click
        /// </summary>
        private void btnCustomer_Click(object sender, EventArgs e)
        {
            txtKeyword.Focus();
            // With this flag false, ShowCustomer first offers to cancel a member who is already
            // selected.
            this.IsControlOrBtn = false;

            //播放语音
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                // The voice plays only when the setting string is exactly "1".
                DrasaRia.Common.Voice.CustVoice();
            }
            ShowCustomer();
        }
        private void ShowCustomer()
        {
            HiddenFrmKeyword();

            if (!this.IsControlOrBtn)
            {
                // If the field is empty but ucCustomer1 still holds a customer, the global
                // CurCustMaster is taken as the current member so it can be cancelled.
                if (SelectedCustomer == null && ucCustomer1.SelectedCust != null)
                {
                    this.SelectedCustomer = SysConfig.GetInstance().CurCustMaster;
                }
                if (SelectedCustomer != null)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否取消当前会员[{0}]", SelectedCustomer.custCode), "取消会员") == DialogResult.No)
                    {
                        // Choosing No keeps the member and returns before the picker opens.
                        return;
                    }
                    else
                    {
                        //清除当前会员，清除销售商品已用会员价标识
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},取消当前会员,编号:{1}.", this.StaffCode, SelectedCustomer.custCode));
                        this.SelectedCustomer = null;
                        SysConfig.GetInstance().CurCustMaster = null;
                        // SpecialLimit is cleared on every sales line, and promotions are then
                        // recomputed with a null customer.
                        ucSalesRowList1.SalesItemList.ForEach(p =>
                        {
                            p.SpecialLimit = false;
                        });
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Customer, true);
                    }
                }
            }

            // The picker also opens after a cancel, so a new member can be chosen. If it closes
            // without OK, the earlier state stays, which is no member after a cancel.
            using (CustManageUI.FrmCustSelect frm = new CustManageUI.FrmCustSelect(frmKeyborad, CustManageUI.AccessType.Cloud))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    this.isKbdInput = frm.isKbdInput;
                    SelectedCustomer = frm.SelectCustomer;
                    SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                    // Prices are recomputed for the chosen customer as soon as the choice is
                    // stored globally.
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Customer, true);

                    if (frm.SelectCustomer != null)
                    {
                        Log.SaveLogByBusiness(string.Format("选择顾客 操作人员:{0},顾客编号:{1}.", this.StaffCode, frm.SelectCustomer.custCode));
                    }
                }
            }
            // Focus goes back to the keyword box after the picker closes. This step is skipped
            // when the cashier refuses the cancel.
            txtKeyword.Focus();
        }
        #endregion 按钮事件
    }
}

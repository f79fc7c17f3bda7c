/*
 * Turns off the on-screen search keyboard and lets the user pick or drop a member customer.
 * Closing the keyboard saves the setting, gives the keyboard's rows back to the item area, works
 * out the page size and page count again, shows or hides the nav control, and shows page 1 again.
 * Choosing a customer can first clear the current member after a confirmation prompt. It then
 * opens a selection dialog and stores the result on the form and in the shared SysConfig. Sales
 * lines are then repriced through promotions.
 */
using System;
using System.Windows.Forms;
using CommonHelper;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using Newtonsoft.Json;
using DrasaRia.CustManageUI;
using DrasaRia.TControl;
using DrasaRia.ItemManageUI;
using DrasaRia.API;
using DrasaRia.StockManageUI;
using DrasaRia.TBLog;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.ResultModel;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : BaseForm
    {
        #region 以下是商品按钮事件------------------
        private void CloseKeyboard()
        {
            // 将配置的虚拟键盘是否显示修改为否
            string isShowKeyboard = "false";
            // The setting is written to the INI file and copied to the in-memory config, so the
            // saved state and the current state match.
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowKeyboard, isShowKeyboard);
            SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = false;

            // 将右侧菜单区域的虚拟键盘移除，恢复为默认状态
            this.tRightMenu.Controls.Remove(this.ucOtherkeyboard1);
            // Row 3 takes all the height and rows 4 and 5 shrink to zero, so the item area fills
            // the space the keyboard used.
            this.tRightMenu.RowStyles[3] = new RowStyle(SizeType.Percent, 100F);
            this.tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 0F);
            this.tRightMenu.RowStyles[5] = new RowStyle(SizeType.Percent, 0F);

            // These 5 by 5 values are defaults that GetScreenSize overwrites by ref.
            int Cols = 5; int Row = 5;
            UcItemStyle scale = CommonFormSet.GetUcItemStyle();
            CommonFormSet.GetScreenSize(ref Cols, ref Row, scale);

            // One cell is kept for the nav control, so a 5 by 5 grid holds 24 items and the nav
            // control sits at index 24.
            nRightPageSize = Cols * Row - 1;

            nRightPageIndex = 1;

            if (this.RightItemList != null && this.RightItemList.Count > 0)
            {
                // Rounds up, so 50 items at 24 per page gives 2.08, which becomes 3 pages.
                nRightTTLPage = (int)Math.Ceiling(this.RightItemList.Count * 1.0 / this.nRightPageSize);
            }
            else
            {
                nRightTTLPage = 0;
            }

            if (this.tabPanelRightContent.Controls != null
                && this.tabPanelRightContent.Controls.Count > 0
                && this.tabPanelRightContent.Controls[nRightPageSize] is UCNav)
            {
                UCNav ucNav = (UCNav)this.tabPanelRightContent.Controls[nRightPageSize];
                if (ucNav != null)
                {
                    // The nav control is hidden when there are zero pages or one page.
                    if (nRightTTLPage <= 1)
                    {
                        ucNav.Visible = false;
                    }
                    else
                    {
                        ucNav.Visible = true;
                    }
                }
            }

            BindRightItem(1);
        }

        private void btnCustomer_Click(object sender, EventArgs e)
        {
            this.txtKeyword.Focus() ;

            // False marks a button click, so ShowCustomer asks before dropping a selected member.
            IsControlOrBtn = false;
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1") DrasaRia.Common.Voice.CustVoice();
            ShowCustomer();
        }
        private void ShowCustomer()
        {
            this.HiddenFrmKeyword();

            // Answering No keeps the current member and skips the dialog.
            if (!IsControlOrBtn && (SelectedCustomer != null))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg(
                    string.Format("您是否取消当前会员[{0}]", SelectedCustomer.custCode), "取消会员") == DialogResult.No)
                {
                    return;
                }
                this.SelectedCustomer = null;
                SysConfig.GetInstance().CurCustMaster = null;
                //修改特价商品的状态
                UcSalesRowList.SalesItemList.ForEach(p => { p.SpecialLimit = false; });
                CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, true, BtnOperateType.DeleteAll, true);
            }
            using (var frmCustSelect = new FrmCustSelect(frmKeyborad, AccessType.Cloud))
            {
                frmCustSelect.StartPosition = FormStartPosition.CenterScreen;
                frmCustSelect.ShowDialog();
                // If the dialog is cancelled, a member cleared above stays cleared.
                if (frmCustSelect.DialogResult == DialogResult.OK)
                {
                    this.isKbdInput = frmCustSelect.isKbdInput;
                    this.SelectedCustomer = frmCustSelect.SelectCustomer;
                    SysConfig.GetInstance().CurCustMaster = this.SelectedCustomer;

                    CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, true, BtnOperateType.DeleteAll, true);

                    // The log entry is written only when a customer was actually returned.
                    if (frmCustSelect.SelectCustomer != null)
                    {  //记录会员选择记录

                        DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("选择顾客 操作人员:{0},顾客编号:{1}.", base.StaffCode, frmCustSelect.SelectCustomer.custCode));
                    }
                }
            }

            txtKeyword.Focus();
        }
        #endregion
    }
}

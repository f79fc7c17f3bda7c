/*
 * Builds and pages the right-hand product grid of the main sales form and handles several toolbar
 * actions. ShowItemList creates the grid cells once. BindRightItem and BindRightItemKeyboard then
 * refill those same cells page by page from RightItemList, and the left and right item buttons
 * (also raised by the grid's UCNav cell) move nRightPageIndex between them. InitForm applies the
 * skin and shared header colour. SaleTypeClick, SetSalesStus and SetBtnReturnStyle switch between
 * retail and wholesale modes and set the return button's look. ucSalesRowList_UpDown moves the
 * highlighted row in the current sale list and refreshes the stock label.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia;
    using DrasaRia.API;
    using DrasaRia.Common;
    using DrasaRia.CommonTool;
    using DrasaRia.CustManage.Entity;
    using DrasaRia.CustManageUI;
    using DrasaRia.Device;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.ManageUI;
    using DrasaRia.StockManage.Entity;
    using DrasaRia.TBLog;
    using DrasaRia.TControl;
    using DrasaRia.TData;
    using DrasaRia.TLog;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Timers;
    using System.Windows.Forms;
    using TextBoxWatermark;

    public partial class FrmScMainExt : BaseForm
    {
        private void btnInOut_Click(object sender, EventArgs e)
        {
            Form CurForm = new FrmIncomeOut(frmKeyborad);
            CurForm.StartPosition = FormStartPosition.CenterParent;
            CurForm.ShowInTaskbar = false;
            CurForm.ShowDialog();
        }

        private void btnItemOpenBox_Click(object sender, EventArgs e)
        {
            CommonFormSet.OpenBox(base.StaffCode);
        }

        private void btnLeftItem_Click(object sender, EventArgs e)
        {
            if ((this.nRightPageIndex > 1) && ((this.nRightPageIndex - 1) >= 1))
            {
                this.nRightPageIndex--;
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                {
                    this.BindRightItemKeyboard(this.nRightPageIndex);
                }
                else
                {
                    this.BindRightItem(this.nRightPageIndex);
                }
            }
            this.txtKeyword.Focus();
        }

        private void btnRightItem_Click(object sender, EventArgs e)
        {
            if ((this.nRightPageIndex < this.nRightTTLPage) && ((this.nRightPageIndex + 1) <= this.nRightTTLPage))
            {
                this.nRightPageIndex++;
                if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                {
                    this.BindRightItemKeyboard(this.nRightPageIndex);
                }
                else
                {
                    this.BindRightItem(this.nRightPageIndex);
                }
            }
            this.txtKeyword.Focus();
        }

        private void BindRightItem(int nPageIndex)
        {
            int index = 0;
            if (this.RightItemList != null)
            {
                // Page window: from (page-1)*size+1 to page*size inclusive, so consecutive pages
                // never overlap.
                List<ItemMaster> list = this.RightItemList.FindAll(p => ((p.LineNo >= (((nPageIndex - 1) * this.nRightPageSize) + 1)) && (p.LineNo <= (nPageIndex * this.nRightPageSize))));
                if (list != null)
                {
                    // The number of filled cells; the blanking loop below starts from here.
                    index = list.Count;
                }
                for (int i = 0; (list != null) && (i < list.Count); i++)
                {
                    UserControl control;
                    ItemMaster myMobj = list[i];
                    // Cell i of the panel is reused for the i-th item of the page. The UCNav cell
                    // sits after the nRightPageSize item cells, so it is never reached here.
                    UserControl cellControl = this.tabPanelRightContent.Controls[i] as UserControl;
                    if ((cellControl != null) && ((control = cellControl) != null))
                    {
                        if (this.ItemStyle == UcItemStyle.普通)
                        {
                            UCItem item = (UCItem) control;
                            item.SetDataSource(myMobj, false);
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                // With item images shown, only cells whose back colour is not
                                // unSelectedColor are restyled and rewired. Cells already in that
                                // colour keep their current look and subscription.
                                if (item.BackColor != this.unSelectedColor)
                                {
                                    item.BackColor = this.unSelectedColor_bj;
                                    // Removing before adding keeps exactly one ucItem_Selected
                                    // subscription: removing a handler that is not attached does
                                    // nothing, and re-adding after a blanked page does not
                                    // double-fire.
                                    item.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                                    item.Selected += new SelectItemEventHandler(this.ucItem_Selected);
                                }
                            }
                            else if ((item.BackgroundImage == null) || (item.ImgBgNum == 2) || (item.ForeColor == Color.Transparent))
                            {
                                Image image = ResourceMain.main_product1;
                                item.BackgroundImageLayout = ImageLayout.Stretch;
                                item.BackgroundImage = image;
                                item.ImgBgNum = 1;
                                item.BackColor = Color.Transparent;
                                item.ForeColor = Color.Black;
                                item.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                                item.Selected += new SelectItemEventHandler(this.ucItem_Selected);
                            }
                        }
                        // Mid and large styles reuse the same cell slots but are hidden when
                        // blanked, so they are shown again before loading data.
                        if (this.ItemStyle == UcItemStyle.中图)
                        {
                            control.Visible = true;
                            UCItemMid mid = (UCItemMid) control;
                            mid.LoadData(myMobj);
                            control.BackColor = Color.White;
                            control.ForeColor = Color.Black;
                            mid.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                            mid.Selected += new SelectItemEventHandler(this.ucItem_Selected);
                        }
                        if (this.ItemStyle == UcItemStyle.大图)
                        {
                            control.Visible = true;
                            UCItemMax max = (UCItemMax) control;
                            max.LoadData(myMobj);
                            control.BackColor = Color.White;
                            control.ForeColor = Color.Black;
                            max.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                            max.Selected += new SelectItemEventHandler(this.ucItem_Selected);
                        }
                    }
                }
            }
            // Clears the cells from the first unused slot to the end of the page, so a short last
            // page shows no stale items from the previous page.
            for (int j = index; j < this.nRightPageSize; j++)
            {
                UserControl control;
                UserControl cellControl = this.tabPanelRightContent.Controls[j] as UserControl;
                if ((cellControl != null) && ((control = cellControl) != null))
                {
                    if (this.ItemStyle == UcItemStyle.普通)
                    {
                        UCItem item = (UCItem) control;
                        // A null data source empties the cell. Unhooking Selected means tapping an
                        // empty cell raises nothing.
                        item.SetDataSource(null, false);
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            item.BackColor = Color.Transparent;
                            item.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                        }
                        else
                        {
                            item.BackColor = Color.Transparent;
                            // Setting ForeColor to transparent is what makes the fill branch above
                            // restyle this cell when it is next filled.
                            item.ForeColor = Color.Transparent;
                            item.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                        }
                    }
                    if (this.ItemStyle == UcItemStyle.中图)
                    {
                        // Mid and large cells are hidden rather than emptied, and become visible
                        // again when the fill loop loads them.
                        control.Visible = false;
                        ((UCItemMid) control).Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                    }
                    if (this.ItemStyle == UcItemStyle.大图)
                    {
                        control.Visible = false;
                        ((UCItemMax) control).Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                    }
                }
            }
        }

        private void BindRightItemKeyboard(int nPageIndex)
        {
            int index = 0;
            if (this.RightItemList != null)
            {
                // Same LineNo window as in BindRightItem: page N covers (N-1)*size+1 to N*size.
                List<ItemMaster> list = this.RightItemList.FindAll(p => ((p.LineNo >= (((nPageIndex - 1) * this.nRightPageSize) + 1)) && (p.LineNo <= (nPageIndex * this.nRightPageSize))));
                if (list != null)
                {
                    index = list.Count;
                }
                for (int i = 0; (list != null) && (i < list.Count); i++)
                {
                    ItemMaster myMobj = list[i];
                    // Each slot is tested against all three cell types, so only the branch
                    // matching the control's actual type runs.
                    if (this.tabPanelRightContentKeyboard.Controls[i] is UCItem)
                    {
                        UCItem item = (UCItem) this.tabPanelRightContentKeyboard.Controls[i];
                        if (item != null)
                        {
                            item.SetDataSource(myMobj, false);
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                            {
                                if (item.BackColor != this.unSelectedColor)
                                {
                                    item.BackColor = this.unSelectedColor_bj;
                                    item.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                                    item.Selected += new SelectItemEventHandler(this.ucItem_Selected);
                                }
                            }
                            else if ((item.BackgroundImage == null) || (item.ForeColor == Color.Transparent))
                            {
                                Image image = ResourceMain.main_product1;
                                item.BackgroundImageLayout = ImageLayout.Stretch;
                                item.BackgroundImage = image;
                                item.ImgBgNum = 1;
                                item.BackColor = Color.Transparent;
                                item.ForeColor = Color.Black;
                                item.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                                item.Selected += new SelectItemEventHandler(this.ucItem_Selected);
                            }
                        }
                    }
                    // A mid cell is made visible, filled, and rewired with a single Selected
                    // subscription.
                    UCItemMid mid = this.tabPanelRightContentKeyboard.Controls[i] as UCItemMid;
                    if (mid != null)
                    {
                        mid.Visible = true;
                        mid.LoadData(myMobj);
                        mid.BackColor = Color.White;
                        mid.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                        mid.Selected += new SelectItemEventHandler(this.ucItem_Selected);
                    }
                    UCItemMax max = this.tabPanelRightContentKeyboard.Controls[i] as UCItemMax;
                    if (max != null)
                    {
                        max.Visible = true;
                        max.LoadData(myMobj);
                        max.BackColor = Color.White;
                        max.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                        max.Selected += new SelectItemEventHandler(this.ucItem_Selected);
                    }
                }
            }
            // Blanks every slot from the last filled one up to nRightPageSize, using the same type
            // tests as the fill loop.
            for (int j = index; j < this.nRightPageSize; j++)
            {
                if (this.tabPanelRightContentKeyboard.Controls[j] is UCItem)
                {
                    UCItem item = (UCItem) this.tabPanelRightContentKeyboard.Controls[j];
                    if (item != null)
                    {
                        item.SetDataSource(null, false);
                        item.BackColor = Color.Transparent;
                        item.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                        // The transparent fore colour is set only when images are off, matching
                        // the condition under which the fill loop restores it.
                        if (!SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            item.ForeColor = Color.Transparent;
                        }
                    }
                }
                UCItemMid mid = this.tabPanelRightContentKeyboard.Controls[j] as UCItemMid;
                if (mid != null)
                {
                    mid.Visible = false;
                    mid.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                }
                UCItemMax max = this.tabPanelRightContentKeyboard.Controls[j] as UCItemMax;
                if (max != null)
                {
                    max.Visible = false;
                    max.Selected -= new SelectItemEventHandler(this.ucItem_Selected);
                }
            }
        }

        private void btnSalesInvoice_Click(object sender, EventArgs e)
        {
            this.HiddenFrmKeyword();
            if (!SysConfig.GetInstance().G_LoginStaff.ReprintTicket)
            {
                DrasaRiaMessageBox.ShowMsg("您没有重印小票权限.", new int[0]);
            }
            else
            {
                if (!string.IsNullOrEmpty(this.strAmtId))
                {
                    // Answering No returns before printing and also skips the focus call below.
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否重印当前销售单据?", "重印提示", null) == DialogResult.No)
                    {
                        return;
                    }
                    CommonBasePrint.PrintSalesById(this.strAmtId, base.SalesStatus, null);
                }
                this.txtKeyword.Focus();
            }
        }

        private void InitData()
        {
            this.lblStoreUserName.Text = (string.IsNullOrEmpty(APICommonData.GetInstance().userId) || SysConfig.GetInstance().StoreSysCodeIsNull) ? "" : string.Format("商家账号：{0}", APICommonData.GetInstance().userId);
        }

        private void InitForm()
        {
            Image btnCloseImg = null;
            // lblStoreName is moved only when store info exists; otherwise it keeps its designer
            // position.
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                this.lblStoreName.Location = new Point(0x71, 0x12);
            }
            btnCloseImg = ResourceMain.main_close;
            // The close image is also stored in SysConfig so that other forms can read it there.
            SysConfig.GetInstance().BtnCloseImg = btnCloseImg;
            this.picExit.Image = btnCloseImg;
            this.picMinSize.Image = ResourceMain.main_min;
            this.picLockScreen.Image = ResourceMain.main_lockScreen;
            this.picPifu.Image = ResourceMain.main_pifu;
            this.picDataSwap.BackgroundImage = ResourceMain.main_DataSwap;
            this.picNotificationCenter.Image = ResourceMain.notification;
            this.picOpenMoney.BackgroundImage = ResourceMain.main_OpenMoney;
            this.leftTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            this.btnPageUp.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPageUp.FlatAppearance.BorderSize = 0;
            this.btnPageUp.BackgroundImage = ResourceMain.main_sx;
            this.btnPageUp.ForeColor = Color.Black;
            this.btnPageDown.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPageDown.FlatAppearance.BorderSize = 0;
            this.btnPageDown.BackgroundImage = ResourceMain.main_sx;
            this.btnPageDown.ForeColor = Color.Black;
            this.btnCancelSales.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancelSales.FlatAppearance.BorderSize = 0;
            this.btnCancelSales.BackgroundImage = ResourceMain.main_sx;
            this.btnCancelSales.ForeColor = Color.Black;
            this.btnSuspend.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSuspend.FlatAppearance.BorderSize = 0;
            this.btnSuspend.BackgroundImage = ResourceMain.main_sx;
            this.btnSuspend.ForeColor = Color.Black;
            // Skin 2 and skin 3 get their own colour sets. Any other value falls back to the
            // default green set. The same RGB string goes to both SysConfig.ColorStr and
            // CommonAPI.HeaderColor, so the two stay in step.
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.SetCiZuan();
                SysConfig.GetInstance().ColorStr = "153,86,43";
                CommonAPI.HeaderColor = "153,86,43";
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                this.SetBlue();
                SysConfig.GetInstance().ColorStr = "0,153,203";
                CommonAPI.HeaderColor = "0,153,203";
            }
            else
            {
                this.SetCaoYuanGreen();
                SysConfig.GetInstance().ColorStr = "86,152,87";
                CommonAPI.HeaderColor = "86,152,87";
            }
            btnCloseImg = ResourceMain.main_sy;
            if (btnCloseImg != null)
            {
                this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPay.BackgroundImage = btnCloseImg;
                this.btnPay.BackColor = ColorTranslator.FromHtml("#EF8232");
            }
            // Any IsNeedPrint value other than 1 shows the skin-specific no-print icon; only 1
            // shows the print icon.
            if (SysConfig.GetInstance().SysINIData.IsNeedPrint != 1)
            {
                if (SysConfig.GetInstance().Skin == 2)
                {
                    btnCloseImg = ResourceMain.main_noprint_cizuan;
                }
                else if (SysConfig.GetInstance().Skin == 3)
                {
                    btnCloseImg = ResourceMain.main_noprint_blue;
                }
                else
                {
                    btnCloseImg = ResourceMain.main_noprint;
                }
                if (btnCloseImg != null)
                {
                    this.picPrint.Image = btnCloseImg;
                }
            }
            else
            {
                this.picPrint.Image = ResourceMain.main_print;
            }
            this.btnLeftSecondCat.Click += new EventHandler(this.btnLeftSecondCat_Click);
            this.btnRightSecondCat.Click += new EventHandler(this.btnRightSecondCat_Click);
            this.btnLeftCat.Click += new EventHandler(this.btnLeftCat_Click);
            this.btnRightCat.Click += new EventHandler(this.btnRightCat_Click);
            // The previous and next category buttons reuse the left and right category handlers,
            // so both pairs of buttons page the categories the same way.
            this.btnPreviousCat.Click += new EventHandler(this.btnLeftCat_Click);
            this.btnNextCat.Click += new EventHandler(this.btnRightCat_Click);
            new ToolTip().SetToolTip(this.picPrint, "关闭/开启打印(Ctrl+P)");
            new ToolTip().SetToolTip(this.picLockScreen, "锁屏(Ctrl+F4)");
            new ToolTip().SetToolTip(this.picDataSwap, "下载云端数据(Ctrl+D)");
            new ToolTip().SetToolTip(this.picOpenMoney, "开钱箱(END)");
            // The no-code item button appears only when SysConfig.OpenDisplayNoCode is set.
            this.btnNoCode.Visible = SysConfig.GetInstance().OpenDisplayNoCode;
            this.UpdateLogoImg();
        }

        private void ShowItemList()
        {
            // 5 by 3 is only the starting value. CommonFormSet.GetScreenSize may overwrite both
            // numbers by reference, based on the style it returns.
            int nColumn = 5;
            int nRow = 3;
            UcItemStyle itemStyle = CommonFormSet.GetUcItemStyle();
            CommonFormSet.GetScreenSize(ref nColumn, ref nRow, itemStyle);
            this.tabPanelRightContent = new TablePanelEx();
            this.tabPanelRightContent.Margin = new Padding(0);
            this.tRightMenu.Controls.Add(this.tabPanelRightContent, 0, 3);
            this.tabPanelRightContent.ColumnCount = nColumn;
            for (int j = 1; j <= nColumn; j++)
            {
                // Each column gets 100/nColumn percent; with 5 columns that is 20% each.
                this.tabPanelRightContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / nColumn));
            }
            this.tabPanelRightContent.Dock = DockStyle.Fill;
            this.tabPanelRightContent.Location = new Point(4, 0x6a);
            this.tabPanelRightContent.Name = "tabPanelRightContent";
            this.tabPanelRightContent.RowCount = nRow;
            for (int k = 1; k <= nRow; k++)
            {
                this.tabPanelRightContent.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / nRow));
            }
            this.tabPanelRightContent.Size = new Size(0x301, 0x201);
            this.tabPanelRightContent.TabIndex = 1;
            int uIItemFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
            // One cell is kept back for the navigation control. A 5 by 3 grid gives 15 cells, 14
            // item cells and 1 UCNav, and this size also sets the paging window used by the
            // binders.
            this.nRightPageSize = (nColumn * nRow) - 1;
            for (int i = 0; i < this.nRightPageSize; i++)
            {
                Control control = null;
                if (this.ItemStyle == UcItemStyle.普通)
                {
                    control = new UCItem(uIItemFontSize, BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                }
                if ((this.ItemStyle == UcItemStyle.中图) || (this.ItemStyle == UcItemStyle.大图))
                {
                    // Mid and large styles give the panel a light grey background behind the
                    // cells.
                    this.tabPanelRightContent.BackColor = Color.FromArgb(0xe1, 0xe4, 230);
                    if (this.ItemStyle == UcItemStyle.中图)
                    {
                        control = new UCItemMid(uIItemFontSize, BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                    }
                    if (this.ItemStyle == UcItemStyle.大图)
                    {
                        control = new UCItemMax(uIItemFontSize, BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                    }
                }
                // UIItemSpace becomes the margin on all four sides of each cell, which sets the
                // gap between neighbouring items.
                control.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                control.Dock = DockStyle.Fill;
                this.tabPanelRightContent.Controls.Add(control);
            }
            // The navigation cell raises the same handlers as the page buttons, so paging from the
            // grid and from the toolbar stay in step.
            UCNav nav = new UCNav(uIItemFontSize, BaseForm.G_FontName);
            nav.NavMenuLeft += new EventHandler(this.btnLeftItem_Click);
            nav.NavMenuRight += new EventHandler(this.btnRightItem_Click);
            nav.Dock = DockStyle.Fill;
            this.tabPanelRightContent.Controls.Add(nav);
        }

        private void SaleTypeClick()
        {
            if ((this.UcSalesRowList.SalesItemList != null) && (this.UcSalesRowList.SalesItemList.Count > 0))
            {
                DrasaRiaMessageBox.ShowMsg("存在未完成的单据，不允许切换销售状态", new int[0]);
            }
            else
            {
                if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.销售)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换为批发模式？", "销售模式切换", null) == DialogResult.No)
                    {
                        return;
                    }
                    // The rule check runs only when WholesType is true. GetStaffRule returning
                    // false aborts the switch before any state changes.
                    if (SysConfig.GetInstance().G_LoginStaff.WholesType && !BaseForm.GetStaffRule(Authorize.批发切换, base.StaffCode))
                    {
                        return;
                    }
                    SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.批发;
                    CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                }
                else
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换为销售模式？", "销售模式切换", null) == DialogResult.No)
                    {
                        return;
                    }
                    SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.销售;
                    CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                }
                // The mode is saved as its integer enum value under the POS section, so the
                // setting carries over to the next run.
                INIFile.GetInstance().IniWriteValue("POS", INIType.销售模式, ((int) SysConfig.GetInstance().G_SalesStatusEnum).ToString());
                BaseForm.SalesMode = true;
                this.SetSalesStus();
                // SetBtnReturnStyle unhooks these hover handlers. Removing them first and then
                // adding them leaves exactly one subscription whichever state the button was in.
                this.btnReturn.MouseLeave -= new EventHandler(this.btnReturn_MouseLeave);
                this.btnReturn.MouseMove -= new MouseEventHandler(this.btnReturn_MouseMove);
                this.btnReturn.MouseLeave += new EventHandler(this.btnReturn_MouseLeave);
                this.btnReturn.MouseMove += new MouseEventHandler(this.btnReturn_MouseMove);
            }
        }

        public void SetBtnReturnStyle()
        {
            this.btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnReturn.BackgroundImage = ResourceMain.main_cate_check;
            this.btnReturn.BackColor = ColorTranslator.FromHtml("#F1802D");
            this.btnReturn.MouseLeave -= new EventHandler(this.btnReturn_MouseLeave);
            this.btnReturn.MouseMove -= new MouseEventHandler(this.btnReturn_MouseMove);
            string modeName = (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.销售) ? "销售" : "批发";
            Log.SaveLogByBusiness("当前为 " + modeName + "【退货】状态！");
        }

        public void SetSalesStus()
        {
            this.BindTTLSales();
            this.btnReturn_MouseLeave(null, null);
            string modeName = (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.销售) ? "销售模式" : "批发模式";
            Log.SaveLogByBusiness(string.Format("当前用户{0}切换到" + modeName, base.StaffCode));
        }

        private void ucSalesRowList_UpDown(bool Up)
        {
            if ((this.UcSalesRowList != null) && (this.UcSalesRowList.Controls.Count > 0))
            {
                // The position is taken once, before any restyling, and used below to pick the
                // neighbouring row.
                int index = this.UcSalesRowList.Controls.IndexOf(this.UcSalesRowList.CurrentUCSales);
                if (Up)
                {
                    if (this.UcSalesRowList.Controls.IndexOf(this.UcSalesRowList.CurrentUCSales) == 0)
                    {
                        return;
                    }
                }
                else if (this.UcSalesRowList.Controls.IndexOf(this.UcSalesRowList.CurrentUCSales) == (this.UcSalesRowList.Controls.Count - 1))
                {
                    return;
                }
                // Every row still in the highlight colour is reset to the normal colours and fonts
                // first, so that only one row is highlighted at the end.
                foreach (object rowControl in this.UcSalesRowList.Controls)
                {
                    if (((rowControl is UCSalesRow) && ((rowControl as UCSalesRow).BackColor == ColorTranslator.FromHtml("#f8f1e5"))))
                    {
                        (rowControl as UCSalesRow).BackColor = ColorTranslator.FromHtml("#f8f1e6");
                        (rowControl as UCSalesRow).ForeColor = Color.Black;
                        (rowControl as UCSalesRow).lblSalesPrice.ForeColor = Color.Black;
                        (rowControl as UCSalesRow).lblItemNameCode.Font = new Font("Microsoft JhengHei", 12f);
                        (rowControl as UCSalesRow).lblSalesPrice.Font = new Font("Microsoft JhengHei", 10f);
                    }
                }
                if (Up)
                {
                    // If the neighbour is not a UCSalesRow, the current row stays the same and is
                    // simply highlighted again below.
                    if ((this.UcSalesRowList.Controls[index - 1] is UCSalesRow))
                    {
                        this.CurrentSalesRow = (UCSalesRow) this.UcSalesRowList.Controls[index - 1];
                        this.UcSalesRowList.CurrentUCSales = (UCSalesRow) this.UcSalesRowList.Controls[index - 1];
                    }
                }
                else if ((this.UcSalesRowList.Controls[index + 1] is UCSalesRow))
                {
                    this.CurrentSalesRow = (UCSalesRow) this.UcSalesRowList.Controls[index + 1];
                    this.UcSalesRowList.CurrentUCSales = (UCSalesRow) this.UcSalesRowList.Controls[index + 1];
                }
                // The new current row gets the highlight colour, orange text and bold, slightly
                // larger fonts.
                this.UcSalesRowList.CurrentUCSales.BackColor = ColorTranslator.FromHtml("#f8f1e5");
                this.UcSalesRowList.CurrentUCSales.ForeColor = ColorTranslator.FromHtml("#ff6c00");
                this.UcSalesRowList.CurrentUCSales.lblSalesPrice.ForeColor = ColorTranslator.FromHtml("#ff6c00");
                this.UcSalesRowList.CurrentUCSales.lblItemNameCode.Font = new Font("Microsoft JhengHei", 13f, FontStyle.Bold);
                this.UcSalesRowList.CurrentUCSales.lblSalesPrice.Font = new Font("Microsoft JhengHei", 11f, FontStyle.Bold);
                // The stock label is refreshed only when IsShowStock is on. It shows the matching
                // LstItemStock entry's Remark, or the zero text when there is no current row, no
                // sales item, or no matching stock entry.
                if (SysConfig.GetInstance().SysINIData.IsShowStock)
                {
                    if ((this.CurrentSalesRow != null) && (this.CurrentSalesRow.salesItem != null))
                    {
                        CommonSales.ItemStock stock = CommonSales.GetInstance().LstItemStock.Find(p => p.PItemId.Equals(this.CurrentSalesRow.salesItem.ItemId));
                        this.LblShowStock.Text = (stock != null) ? stock.Remark : string.Format("参考库存:0", new object[0]);
                    }
                    else
                    {
                        this.LblShowStock.Text = string.Format("参考库存:0", new object[0]);
                    }
                }
            }
        }
    }
}

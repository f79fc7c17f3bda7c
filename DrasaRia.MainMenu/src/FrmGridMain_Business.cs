/*
 * Handles the main cashier screen's buttons and keyboard shortcuts: member recharge and selection,
 * quick member creation, line-item edits, switching between retail and wholesale mode, and mapping
 * key presses to actions. Most handlers open a modal dialog, act only when it returns OK, and then
 * call ControlFocus. When the ticket's customer changes, the code writes SelectedCustomer, in some
 * paths mirrors it into SysConfig.CurCustMaster, and calls CommonSales.RefreshAllSalesByProm so
 * the ticket lines are repriced for the new customer. Global settings all come from the SysConfig
 * singleton. The key handler either uses a user-defined key table or, when that table is empty, a
 * fixed set of shortcuts.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.MainMenu.Properties;
using DrasaRia.ManageUI;
using DrasaRia.Pay;
using static DrasaRia.SysConfig;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain : BaseForm
    {
        #region 按钮事件处理区
        /// <summary>
        /// 功能：充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVipRecharge_Click(object sender, EventArgs e)
        {
            // Payment message boxes are closed before any dialog opens, so the recharge or
            // selection window is not shown alongside them.
            ClosePayMsg();
            // With no customer on the ticket, this press only runs customer selection tagged as a
            // recharge, which logs and attaches the customer; the recharge dialog opens on the
            // next press. In a non-cloud version with a customer already attached, the button does
            // nothing except restore focus.
            if (SelectedCustomer == null)
            {
                // GetCustMaster sets SelectedCustomer itself, so after it returns the ticket may
                // have a customer even though no recharge happened.
                GetCustMaster(UChandler.Recharge);
            }
            else
            {
                //云版需要在线充值
                if (IsCloudVer())
                {
                    //联网才允许充值
                    if (accessType != CustManageUI.AccessType.Local)
                    {
                        // The network check is skipped when the access type is Local, so a
                        // local-access terminal can recharge offline.
                        if (!GetNetStateIsOk(false))
                        {
                            DrasaRiaMessageBox.ShowMsg("网络不在线，不允许充值");
                            return;
                        }
                    }
                    // Only the exact value "0" blocks recharge; null, empty or any other value
                    // lets it continue.
                    if (!string.IsNullOrEmpty(SelectedCustomer.allowRecharge) && SelectedCustomer.allowRecharge.Equals("0"))
                    {
                        DrasaRiaMessageBox.ShowMsg("会员不允许充值,如需充值请修改会员资料！");
                        return;
                    }
                    //当前用户没有充值权限，充值时选择其他用户充值
                    if (!StaffBLL.GetInstance().GetModel(StaffId).Recharge)
                    {
                        // Choosing No ends the handler without a recharge and without restoring
                        // focus.
                        if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有充值权限，是否选择其他用户充值?", "用户选择提示", null) == DialogResult.No)
                        {
                            return;
                        }
                        // Another staff member signs in with the recharge permission. On OK their
                        // Id is stored on the customer object in aprrovedBy, which then goes into
                        // FrmRecharge. Any other result aborts. On OK with a null ApproveStaff,
                        // the recharge still goes ahead with no approver recorded.
                        using (DrasaRia.FrmVerifyLogin frmVerify = new DrasaRia.FrmVerifyLogin(@"充值用户授权", Authorize.RechargePerm))
                        {
                            frmVerify.StartPosition = FormStartPosition.CenterScreen;
                            frmVerify.ShowDialog();
                            if (frmVerify.DialogResult == DialogResult.OK)
                            {
                                if (frmVerify.ApproveStaff != null)
                                {
                                    SelectedCustomer.aprrovedBy = frmVerify.ApproveStaff.Id;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    // The open-card expiry is saved before the dialog because SelectedCustomer is
                    // then replaced by the object the dialog returns. The saved value is copied
                    // back onto that object at the next step, with null stored as an empty string.
                    string CustOpenExpire = SelectedCustomer.custOpenExpire ?? "";

                    using (DrasaRia.CustManageUI.FrmRecharge frmGridRecharge = new CustManageUI.FrmRecharge(SelectedCustomer, null))
                    {
                        frmGridRecharge.StartPosition = FormStartPosition.CenterScreen;
                        frmGridRecharge.ShowDialog();
                        if (frmGridRecharge.DialogResult == DialogResult.OK)
                        {
                            SelectedCustomer = frmGridRecharge.SelectCustomer;
                            SelectedCustomer.custOpenExpire = CustOpenExpire;
                            // Repricing runs only after a confirmed recharge, so member prices and
                            // promotions reflect the updated customer.
                            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.充值, true);
                        }
                    }
                }
            }
            ControlFocus();
        }

        /// <summary>
        /// Opens customer selection in view mode; the chosen customer is attached to the ticket
        /// just as for recharge.
        /// </summary>
        private void btnVipCust_Click(object sender, EventArgs e)
        {
            ClosePayMsg();
            GetCustMaster(UChandler.View);
            ControlFocus();
        }

        /// <summary>
        /// Shows the customer picker, preselected with the current customer. On OK with a customer,
        /// GetCustStatus decides the outcome. A valid customer is logged, and their card code goes
        /// into txtVip. An invalid one is dropped and special-price limits are cleared. In both
        /// cases the result is published to CurCustMaster and the ticket is repriced. Cancel, or OK
        /// with no customer, changes nothing.
        /// </summary>
        private void GetCustMaster(UChandler Operate)
        {
            using (DrasaRia.CustManageUI.FrmCustSelect frm = new CustManageUI.FrmCustSelect(this.frmKeyborad, accessType, SelectedCustomer))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK && frm.SelectCustomer != null)
                {
                    SelectedCustomer = frm.SelectCustomer;
                    if (DrasaRia.CustManageUI.CommonCust.GetCustStatus(SelectedCustomer) == true)
                    {
                        // Operate values other than View, Recharge and ExChange leave Logstr
                        // empty, and it is still passed to the log call.
                        string Logstr = "";
                        if (Operate == UChandler.View)
                        {
                            // Placeholders are used out of order: {0} is the staff code, {2} the
                            // button text, {1} the customer name and {3} the card code. For staff
                            // "S01", name "A" and card "C100" the text reads
                            // "操作人员:S01,点击了查看按钮,对会员为:A的卡号C100进行了查看操作."
                            Logstr = string.Format("操作人员:{0},{2},对会员为:{1}的卡号{3}进行了查看操作.", StaffCode, SelectedCustomer.custName, "点击了查看按钮", SelectedCustomer.custCode);
                        }
                        if (Operate == UChandler.Recharge)
                        {
                            Logstr = string.Format("操作人员:{0},{2},对会员为:{1}的卡号{3}进行充值操作.", StaffCode, SelectedCustomer.custName, "点击了充值按钮", SelectedCustomer.custCode);
                        }
                        if (Operate == UChandler.ExChange)
                        {
                            Logstr = string.Format("操作人员:{0},{2},对会员为:{1}的卡号{3}进行积分兑换操作.", StaffCode, SelectedCustomer.custName, "点击了积分兑换按钮", SelectedCustomer.custCode);
                        }
                        Log.SaveLogByBusiness(Logstr);
                        txtVip.Text = SelectedCustomer.custCode;
                        // After a valid customer is attached, focus is meant to return to the
                        // keyword box so scanning can continue.
                        ReturnFocusControl = this.txtKeyword;
                    }
                    else
                    {
                        // The picked customer failed the status check, so the ticket goes back to
                        // having no customer.
                        SelectedCustomer = null;
                        //移除特价依据
                        this.G_SaleHGridInfo.SalesItemList
                            .ForEach(p =>
                            {
                                // Every line loses its SpecialLimit flag, because those special
                                // prices applied only to the member who has just been removed.
                                p.SpecialLimit = false;
                            });
                    }
                    // CurCustMaster is written in both branches, so the global setting never keeps
                    // a customer this form has just rejected.
                    SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                    // BtnOperateType.充值 is passed whatever Operate was, including view and
                    // exchange.
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.充值, true);
                }
            }
        }
        /// <summary>
        /// 增加商品数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPusClick(object sender, EventArgs e)
        {
            // Adds one to the quantity of the selected line, then returns focus to the input
            // controls.
            PusByItem();
            ControlFocus();
        }

        private void BtnZengsong_Click(object sender, EventArgs e)
        {
            // Runs the gift action for the selected line.
            ZengSong();
        }


        /// <summary>
        /// 減少商品数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnMinusClick(object sender, EventArgs e)
        {
            // Removes one from the quantity of the selected line.
            MinusByItem();
            ControlFocus();
        }
        /// <summary>
        /// 刪除商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDeleteClick(object sender, EventArgs e)
        {
            // Deletes the selected line from the ticket.
            DeleteByItem();
            ControlFocus();
        }
        /// <summary>
        /// 修改数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnChangeQtyClick(object sender, EventArgs e)
        {
            // Opens quantity entry for the selected line.
            ChangeByQty();
            ControlFocus();
        }
        /// <summary>
        /// 修改单价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnChangePriceClick(object sender, EventArgs e)
        {
            // When the head-store linkage settings have StoreDisc set, price changes are refused;
            // a null linkage config allows them.
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
            {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                return;
            }
            // Runs only after the StoreDisc guard, so a blocked store never reaches the price
            // dialog.
            ChangeByPrice();
            ControlFocus();
        }
        /// <summary>
        /// 打折
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDiscountClick(object sender, EventArgs e)
        {
            // This is the same StoreDisc guard as the price button, since a discount also changes
            // the line price.
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
            {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                return;
            }
            // Applies a discount to the selected line.
            DiscountBySingle();
            ControlFocus();
        }
        /// <summary>
        /// 功能：会员快捷键，弹出快速开卡程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddCust_Click(object sender, EventArgs e)
        {
            // Closes payment message boxes, as the other customer buttons do, before showing the
            // add-customer dialog.
            ClosePayMsg();
            //总机分机下面的
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                //判断开卡操作是否授权了
                if (JsonFile<bool>.IsSubstorePermmgr("2516", DrasaRia.SysConfig.GetInstance().SubstorePermmgrList) == false)
                {
                    // A store linked to a head store first needs that permission code in
                    // SubstorePermmgrList; without it, creation is refused.
                    DrasaRiaMessageBox.ShowMsg("总店没有授权分店此权限!");
                    return;
                }

                // When the logged-in staff's AddCustomer flag is set, GetStaffRule must also
                // return true before the dialog opens. When the flag is clear, that call is
                // skipped. Both branches apply the same staff check; linked stores just pass the
                // permission-list gate first.
                if (SysConfig.GetInstance().G_LoginStaff.AddCustomer && !GetStaffRule(Authorize.AddCust, StaffCode))
                {
                    return;
                }
            }
            else if (SysConfig.GetInstance().G_LoginStaff.AddCustomer && !GetStaffRule(Authorize.AddCust, StaffCode))
            {
                return;
            }

            // A cancelled add dialog returns early, so ControlFocus is not called on that path.
            using (DrasaRia.CustManageUI.FrmCustAdd frmGridCustAdd = new CustManageUI.FrmCustAdd(null, null, true))
            {
                frmGridCustAdd.StartPosition = FormStartPosition.CenterScreen;
                frmGridCustAdd.ShowDialog();
                //添加会员后修改当前小票会员信息,增加会员时如果勾选了充值，直接弹出充值界面
                if (frmGridCustAdd.DialogResult != DialogResult.OK)
                {
                    return;
                }
                {
                    // Only the cloud version does anything more after a member is added; other
                    // versions just restore focus.
                    if (IsCloudVer())
                    {
                        // IsSelectCust records that the recharge step has already attached the new
                        // member, so the later CustLedCashier step is skipped.
                        bool IsSelectCust = false;//是否跳过会员查询界面
                        CustMaster selectCust = null;
                        string ErrMsg = "";
                        string custId = frmGridCustAdd.CustId;
                        comCust.BaseOwner = this;
                        // With CustAddRecharge set to "1", the new member is reloaded by the Id
                        // the add dialog returned, and the first match goes into recharge.
                        if (SysConfig.GetInstance().SysINIData.CustAddRecharge == "1")
                        {

                            List<DrasaRia.CustManage.Entity.CustMaster> listCust3;
                            listCust3 = comCust.GetLstCustByIds(custId, ref ErrMsg);
                            if (listCust3 != null && listCust3.Count > 0)
                            {
                                selectCust = listCust3[0];
                                // The allowRecharge rule here matches the recharge button.
                                // Returning at this point also skips the CustLedCashier selection
                                // below.
                                if (!string.IsNullOrEmpty(selectCust.allowRecharge) && selectCust.allowRecharge.Equals("0"))
                                {
                                    DrasaRiaMessageBox.ShowMsg("会员不允许充值,如需充值请修改会员资料！");
                                    return;
                                }
                                //当前用户没有充值权限，充值时选择其他用户充值
                                if (!StaffBLL.GetInstance().GetModel(StaffId).Recharge)
                                {
                                    // This approval step matches the recharge button, but writes
                                    // the approver onto the newly loaded member.
                                    if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有充值权限，是否选择其他用户充值?", "用户选择提示", null) == DialogResult.No)
                                    {
                                        return;
                                    }
                                    using (DrasaRia.FrmVerifyLogin frmVerify = new DrasaRia.FrmVerifyLogin(@"充值用户授权", Authorize.RechargePerm))
                                    {
                                        frmVerify.StartPosition = FormStartPosition.CenterScreen;
                                        frmVerify.ShowDialog();
                                        if (frmVerify.DialogResult == DialogResult.OK)
                                        {
                                            if (frmVerify.ApproveStaff != null)
                                            {
                                                selectCust.aprrovedBy = frmVerify.ApproveStaff.Id;
                                            }
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                }
                                // On OK the user confirms attaching the member. No returns and
                                // leaves the ticket customer unchanged. If the recharge dialog is
                                // cancelled, control falls through to the CustLedCashier step with
                                // selectCust already loaded.
                                using (DrasaRia.CustManageUI.FrmRecharge frmGridRecharge = new CustManageUI.FrmRecharge(selectCust, null))
                                {
                                    frmGridRecharge.StartPosition = FormStartPosition.CenterScreen;
                                    frmGridRecharge.ShowDialog();
                                    if (frmGridRecharge.DialogResult == DialogResult.OK)
                                    {
                                        //询问当前传入的会员是否已经充值，成功后提示选中此会员
                                        if (DrasaRiaMessageBox.ShowConfirmMsg("是否选择此会员?", "用户选择提示", null) == DialogResult.No)
                                        {
                                            return;
                                        }
                                        IsSelectCust = true;
                                        SelectedCustomer = frmGridRecharge.SelectCustomer;
                                        // Unlike GetCustMaster, these paths set SelectedCustomer
                                        // but do not write CurCustMaster.
                                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.充值, true);
                                    }
                                }
                            }
                        }

                        // With CustLedCashier set, the new member is attached to the ticket unless
                        // the recharge path already did so. A member loaded for recharge is
                        // reused; otherwise it is queried by Id.
                        if (SysConfig.GetInstance().SysINIData.CustLedCashier && !IsSelectCust)
                        {
                            if (selectCust == null)
                            {
                                comCust.BaseOwner = this;
                                List<DrasaRia.CustManage.Entity.CustMaster> listCust;
                                //这里修改为通过会员编程进行查询
                                listCust = comCust.GetLstCustByIds(custId, ref ErrMsg);
                                if (listCust != null && listCust.Count > 0)
                                {
                                    selectCust = listCust[0];
                                }

                            }
                            // If the query finds no member, the ticket keeps its previous
                            // customer.
                            if (selectCust != null)
                            {
                                SelectedCustomer = selectCust;
                                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.充值, true);
                            }
                        }
                    }
                }
            }
            // Reached only when no early return fired along the way.
            ControlFocus();
        }
        /// <summary>
        /// 功能：管理功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnMange_Click(object sender, EventArgs e)
        {
            ClosePayMsg();
            // Opens the management functions window.
            ManageForm();
        }

        private void SaleType_Click(object sender, EventArgs e)
        {
            // The mode cannot change while the sales grid has rows, so a ticket's lines are never
            // priced under two different modes.
            if (this.dgvSales.DataSource != null && this.dgvSales.Rows.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("存在未完成的单据，不允许切换销售状态");
                return;
            }
            // Switching from retail to wholesale needs confirmation and, when the staff's
            // WholesType flag is set, a passing GetStaffRule. Switching back to retail needs
            // confirmation only.
            if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.销售)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换为批发模式？", "销售模式切换") == DialogResult.No)
                {
                    return;
                }
                if (SysConfig.GetInstance().G_LoginStaff.WholesType && !GetStaffRule(Authorize.WholesType, StaffCode))
                {
                    return;
                }
                SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.批发;
                // The mode is copied into CommonParam so both singletons report the same sales
                // status.
                CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否切换为销售模式？", "销售模式切换") == DialogResult.No)
                {
                    return;
                }
                SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.销售;
                CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
            }
            // SalesMode is set to true for both directions of the switch.
            BaseForm.SalesMode = true;
            // The mode is written as the enum's integer text under the POS section, so the setting
            // persists outside this session.
            INIFile.GetInstance().IniWriteValue("POS", INIType.销售模式, ((int)SysConfig.GetInstance().G_SalesStatusEnum).ToString());
            // The mode indicators are refreshed after the switch.
            SetSalesStus();
        }

        /// <summary>
        /// Redraws the mode indicators from G_SalesStatusEnum. It builds the tooltip text, for
        /// example "批发模式Ctrl+F7" in wholesale, and applies it to the panel, picture and label.
        /// Retail shows white text and one image; wholesale shows the HTML colour and the other
        /// image. It then calls BindTTLSales and logs the switch.
        /// </summary>
        public void SetSalesStus()
        {
            // A new ToolTip object is created on each call.
            ToolTip tps = new ToolTip();
            string txttp = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.销售 ? "销售模式" : "批发模式";
            tps.SetToolTip(panelSaleType, txttp + "Ctrl+F7");
            tps.SetToolTip(picSaleType, txttp + "Ctrl+F7");
            tps.SetToolTip(lblSaleType, txttp + "Ctrl+F7");
            lblSaleType.ForeColor = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.销售 ? Color.White : System.Drawing.ColorTranslator.FromHtml("#ffba23");
            picSaleType.BackgroundImage = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.销售 ? ResourceMain.salesStatusWhite : ResourceMain.salesStatusYellow;
            lblSaleType.Text = txttp;
            BindTTLSales();
            Log.SaveLogByBusiness(string.Format("当前用户{0}切换到" + txttp, StaffCode));
        }

        #endregion

        #region 窗体自身事件处理区
        /// <summary>
        /// 快捷键处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmGridMain_KeyDown(object sender, KeyEventArgs e)
        {
            // A non-empty custom key table puts the handler in custom mode. There, only a few
            // built-in keys are fixed and the rest is looked up in the table. Otherwise the fixed
            // shortcut table in the else branch is used. The Alt+S check at the end runs in both
            // modes.
            if (SysConfig.GetInstance().lstCustomKeys != null && SysConfig.GetInstance().lstCustomKeys.Count > 0)
            {
                ClosePayMsg();//关闭所有插件开启的支付信息框
                string strKeyValue = string.Empty;
                // Escape exits only while NeedHandover is false; otherwise the key does nothing
                // here.
                if (e.KeyCode == Keys.Escape && SysConfig.GetInstance().NeedHandover == false)//退出收银
                {
                    ExitSys();
                }
                else if (e.KeyCode == Keys.F6)
                {
                    // F6 clears the on-screen text overlay at the configured IP and port, and only
                    // when OpenStrOverlay is "1".
                    if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                    {
                        string IP = SysConfig.GetInstance().SysINIData.StrOverlayIp;
                        string Port = SysConfig.GetInstance().SysINIData.StrOverlayPort;
                        DrasaRia.Common.DrasaRiaBarCode.OSDStrOverlay.OSDClear(IP, Port);
                    }
                }
                else if (e.KeyCode == Keys.Up)//选中的小条码的商品
                {
                    // Up moves the selection one row above the first selected row; Down moves it
                    // one row below. This happens only when the bound detail list has items.
                    this.ActiveControl = this.dgvSales;
                    var items = (List<SalesDetailMaster>)bsSalesDetail.DataSource;
                    if (items != null && items.Count > 0)
                    {
                        SelectCurrentRow(items, dgvSales.SelectedRows[0].Index - 1);
                    }
                }
                else if (e.KeyCode == Keys.Down)//选中的小条码的商品
                {
                    this.ActiveControl = this.dgvSales;
                    var items = (List<SalesDetailMaster>)bsSalesDetail.DataSource;
                    if (items != null && items.Count > 0)
                    {
                        SelectCurrentRow(items, dgvSales.SelectedRows[0].Index + 1);
                    }
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Z)
                {
                    // Ctrl+Z triggers the style-number button.
                    btnStyleNumber.PerformClick();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Q)
                {
                    DataSwaps();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)
                {
                    CommonFormSet.DownloadAllDataByLink();
                }

                #region 自定义快捷键处理
                // Alt is tested before Control and Shift, so a Ctrl+Alt combination is looked up
                // with the Alt prefix. Pressing a modifier on its own never triggers a lookup.
                if (e.Alt)
                {
                    strKeyValue = ((int)System.Windows.Forms.Keys.Menu).ToString();
                    if (e.KeyValue != (int)System.Windows.Forms.Keys.Menu)
                    {
                        strKeyValue += e.KeyValue;
                        // The lookup key is the modifier's integer code as text followed by the
                        // pressed key's KeyValue. For Ctrl with a KeyValue of 65,
                        // (int)Keys.ControlKey is 17 and the key becomes "1765". A match needs a
                        // non-null KeyFunction, which is parsed case-insensitively into
                        // CommonFunctEnum. A name that is not in the enum makes Enum.Parse throw
                        // ArgumentException.
                        var curCustomKeys = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == strKeyValue);
                        if (curCustomKeys != null && curCustomKeys.KeyFunction != null)
                        {
                            SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), curCustomKeys.KeyFunction, true));
                        }
                    }
                }
                else if (e.Control)
                {
                    // Same prefix-and-lookup rule as Alt, using the Control key's code.
                    strKeyValue = ((int)System.Windows.Forms.Keys.ControlKey).ToString();
                    if (e.KeyValue != (int)System.Windows.Forms.Keys.ControlKey)
                    {
                        strKeyValue += e.KeyValue;
                        var curCustomKeys = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == strKeyValue);
                        if (curCustomKeys != null && curCustomKeys.KeyFunction != null)
                        {
                            SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), curCustomKeys.KeyFunction, true));
                        }
                    }
                }
                else if (e.Shift)
                {
                    // Same prefix-and-lookup rule, using the Shift key's code.
                    strKeyValue = ((int)System.Windows.Forms.Keys.ShiftKey).ToString();
                    if (e.KeyValue != (int)System.Windows.Forms.Keys.ShiftKey)
                    {
                        strKeyValue += e.KeyValue;
                        var curCustomKeys = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == strKeyValue);
                        if (curCustomKeys != null && curCustomKeys.KeyFunction != null)
                        {
                            SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), curCustomKeys.KeyFunction, true));
                        }
                    }
                }
                else
                {
                    // F1 focuses the keyword box and is then also looked up in the custom table,
                    // so it can trigger a mapped function too.
                    if (e.KeyCode == Keys.F1)
                    {
                        txtKeyword.Focus();
                        txtKeyword.SelectAll();
                    }
                    // With no modifier the lookup key is just the KeyValue as text, for example
                    // "65".
                    strKeyValue += e.KeyValue;
                    ///判断是大写还是小写
                    var curCustomKeys = SysConfig.GetInstance().lstCustomKeys.Find(p => p.CustomKeyValue == strKeyValue);
                    if (curCustomKeys != null && curCustomKeys.KeyFunction != null)
                    {
                        // Letter mappings fire only when Caps Lock is off. With Caps Lock on, the
                        // mapped letter does nothing here.
                        if (curCustomKeys.IsLetter)//字母，需要验证大小写键按下
                        {
                            if (!Control.IsKeyLocked(Keys.CapsLock))
                            {
                                SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), curCustomKeys.KeyFunction, true));
                            }
                        }
                        else//不是字母，直接执行
                        {
                            SetCustomKeys((CommonFunctEnum)Enum.Parse(typeof(CommonFunctEnum), curCustomKeys.KeyFunction, true));
                        }
                    }
                }

                #endregion

                // Ctrl+Shift+S opens the stock query in addition to any custom-key lookup already
                // done above.
                if (e.Control && e.Shift && e.KeyCode == Keys.S)
                {
                    CommonFormSet.OpenStockQuery(StaffCode);
                }

                ControlFocus();
            }
            else
            {
                // This is the fixed shortcut table. The else-if order matters: more specific
                // combinations such as Ctrl+F7 and Ctrl+F12 are tested before the plain F7 and F12
                // branches, which would otherwise catch them as well.
                ClosePayMsg();
                if (e.KeyCode == Keys.F1)
                {
                    txtKeyword.Focus();
                    txtKeyword.SelectAll();
                }
                else if (e.KeyCode == Keys.F2)
                {
                    txtWCode.Focus();
                    txtWCode.SelectAll();
                }
                else if (e.KeyCode == Keys.F3)//管理功能
                {
                    // F3 opens management only on the main POS client of a head-store (总店) version
                    // when IsMangePerm is non-zero. The return skips ControlFocus.
                    if (!SysConfig.GetInstance().MainPOSClient || SysConfig.GetInstance().G_StoreInfo.StoreVersion != SysManage.Entity.StoreVersionInfo.总店 || SysConfig.GetInstance().G_LoginStaff.IsMangePerm == 0)
                    {
                        return;
                    }
                    else
                    {
                        ManageForm();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.F7)
                {
                    // Ctrl+F7 runs the same mode switch as clicking the mode panel, including the
                    // empty-grid check.
                    SaleType_Click(null, null);
                }
                else if (e.KeyCode == Keys.F5)
                {
                    // YdpShortcut is true only while BtnYdPayClick runs from this key, and it is
                    // reset right after the call.
                    YdpShortcut = true;
                    BtnYdPayClick(null, null);
                    YdpShortcut = false;
                }
                else if (e.KeyCode == Keys.F6)
                {
                    if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
                    {
                        string IP = SysConfig.GetInstance().SysINIData.StrOverlayIp;
                        string Port = SysConfig.GetInstance().SysINIData.StrOverlayPort;
                        DrasaRia.Common.DrasaRiaBarCode.OSDStrOverlay.OSDClear(IP, Port);
                    }
                }
                else if (e.KeyCode == Keys.F7)//改单
                {
                    // Plain F7 runs SetReturnItem. Ctrl+F7 never reaches this branch because it
                    // was matched above.
                    SetReturnItem();
                }
                else if (e.Control && e.KeyCode == Keys.B)//钱箱开 把钱箱开关由回车改为CTRL+B
                {
                    // Ctrl+B handles cash in/out.
                    CashInOut();
                }
                else if (e.KeyCode == Keys.F8)
                {
                    // F8 runs the same add-member flow as the button, including its permission
                    // checks.
                    BtnAddCust_Click(null, null);
                }
                else if (e.Control && e.Shift && e.KeyCode == Keys.F9)
                {
                }
                else if (e.KeyCode == Keys.F9)//交班
                {
                    // F9 starts the handover through the handover picture's click handler.
                    picJiaoban_Click(null, null);
                }
                else if (e.KeyCode == Keys.Escape && SysConfig.GetInstance().NeedHandover == false)//退出收银
                {
                    ExitSys();
                }
                else if (e.KeyCode == Keys.F10)//查看会员
                {
                    // F10 puts focus in the member field.
                    txtVip.Focus();
                }
                else if (e.KeyCode == Keys.F11)//挂单
                {
                    // F11 runs the ticket-cancel button handler.
                    BtnCancelSales_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F12)
                {
                    // Ctrl+F12 shows the shortcut window as a topmost modal, then returns focus to
                    // the keyword box.
                    var frm = new FrmShortKeyNew();
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.MaximizeBox = false;
                    frm.MinimizeBox = false;
                    frm.TopMost = true;
                    frm.ShowDialog();
                    txtKeyword.Focus();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F)
                {
                    // Ctrl+F triggers the gift button.
                    btnZengsong.PerformClick();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)//全部单据
                {
                    // Ctrl+A opens the management window for all bills.
                    AllBillsManage();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Q)//数据交换
                {
                    DataSwaps();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)//数据下载
                {
                    CommonFormSet.DownloadAllDataByLink();
                }
                else if (e.KeyCode == Keys.F12)//提取单
                {
                    // Plain F12 runs the suspend handler; Ctrl+F12 was matched earlier.
                    BtnSuspend_Click(null, null);
                }
                else if (e.KeyValue == 111)//打折
                {
                    // This is the same StoreDisc guard as the discount button. The return here
                    // skips ControlFocus.
                    if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
                    {
                        DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                        return;
                    }
                    DiscountBySingle();
                }
                else if (e.KeyValue == 106)//修改数量
                {
                    // Opens quantity entry for the selected line, as the button does.
                    ChangeByQty();
                }
                else if (e.KeyCode == Keys.Home)//修改单价
                {
                    // The StoreDisc guard also applies to the Home-key price change.
                    if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
                    {
                        DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                        return;
                    }
                    ChangeByPrice();
                }
                else if (e.KeyCode == Keys.End)//开钱箱
                {
                    // End opens the cash drawer.
                    OpenMoneyBox();
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Up and Down select the neighbouring grid row, the same as in custom-key
                    // mode.
                    this.ActiveControl = this.dgvSales;
                    var items = (List<SalesDetailMaster>)bsSalesDetail.DataSource;
                    if (items != null && items.Count > 0)
                    {
                        SelectCurrentRow(items, dgvSales.SelectedRows[0].Index - 1);
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    this.ActiveControl = this.dgvSales;
                    var items = (List<SalesDetailMaster>)bsSalesDetail.DataSource;
                    if (items != null && items.Count > 0)
                    {
                        SelectCurrentRow(items, dgvSales.SelectedRows[0].Index + 1);
                    }
                }
                else if (e.KeyCode == Keys.Right)//增加一个，这里与改数量有区别，涉及到会员积分
                {
                    PusByItem();
                }
                else if (e.KeyCode == Keys.Left)//减去一个，这里与改数量有区别，涉及到会员积分）
                {
                    MinusByItem();
                }
                else if (e.KeyCode == Keys.Insert)//发票
                {
                    // Insert opens the invoice function.
                    btnSalesInvoice();
                }
                else if (e.KeyCode == Keys.Delete)//删除行
                {
                    DeleteByItem();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.P)//打印讲解
                {
                    // Ctrl+P passes picPrinter as the sender so the handler sees the same source
                    // as a mouse click.
                    picPrinter_Click(this.picPrinter, null);
                }
                else if (e.Control && e.KeyCode == Keys.F4)
                {
                    // Ctrl+F4 runs the lock handler.
                    this.picLock_Click(null, null);
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.O)
                {
                    // Ctrl+O shows the other-functions panel.
                    ShowOtherFun();
                }
                else if (e.KeyCode == Keys.Enter)
                {
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.R)
                {
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.I)
                {
                    btnReadIC.PerformClick();
                }
                else if (e.KeyCode == Keys.PageUp)//小条码重新称重
                {
                    // PageUp re-weighs the selected line. It needs ticket lines, a bound list and
                    // a selected row; each missing one returns early and skips ControlFocus. The
                    // grid row index is used directly as the index into the bound list.
                    if (G_SaleHGridInfo.SalesItemList != null && G_SaleHGridInfo.SalesItemList.Count > 0)
                    {
                        List<SalesDetailMaster> items = (List<SalesDetailMaster>)bsSalesDetail.DataSource;
                        if (items == null)
                        {
                            return;
                        }
                        if (dgvSales.SelectedRows.Count <= 0)
                        {
                            return;
                        }
                        int index = dgvSales.SelectedRows[0].Index;

                        if (index >= 0)
                        {
                            var model = items[index];
                            // The item Id is passed as the SQLite parameter @id instead of being
                            // pasted into the filter text.
                            string sKeyword = " and id = @id ";
                            List<ItemMaster> lst = ItemBLL.getInstance().GetModelList(sKeyword, new SQLiteParameter[] { new SQLiteParameter("@id", model.ItemId) });
                            if (lst != null && lst.Count > 0)
                            {
                                var master = lst[0];
                                // The line's item record goes back through ScanSKU, the same path
                                // as a scan, so it is processed again. The keyword box is then
                                // cleared.
                                ScanSKU(master);
                            }
                            txtKeyword.Text = string.Empty;
                        }
                    }
                }
                else if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.C)
                {
                    // Alt+C and Alt+D trigger the recharge and points-exchange buttons.
                    btnVipRecharge.PerformClick();
                }
                else if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.D)
                {
                    btnExchange.PerformClick();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Z)
                {
                    btnStyleNumber.PerformClick();
                }
                else if (e.KeyCode == Keys.Space)
                {
                    // Space triggers BtnCustPay.
                    BtnCustPay.PerformClick();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.S)//商务交易
                {
                    // Ctrl+S triggers the business-order button only while BtnCustPay is visible.
                    // Ctrl+Shift+S does not match this branch, because Modifiers then includes
                    // Shift.
                    if (!BtnCustPay.Visible)
                    {
                        return;
                    }
                    BtnBusinessOrder.PerformClick();
                }
                // This separate check opens the stock query for Ctrl+Shift+S.
                if (e.Control && e.Shift && e.KeyCode == Keys.S)
                {
                    CommonFormSet.OpenStockQuery(StaffCode);
                }
                ControlFocus();
            }

            // Alt+S is tested outside both branches, so salesman selection works with or without
            // custom keys. Early returns above skip it.
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.S)
            {
                BtnSalesManClick(null, null);
            }
        }
        #endregion
    }
}

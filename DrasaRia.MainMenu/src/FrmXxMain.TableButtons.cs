/*
 * Handles the main form's close, add, arrow and refresh buttons, and each handler's behaviour
 * depends on JsMode and IsBillOrder. Closing goes through handover when SysConfig requires it. The
 * handover path is chosen by staff code and the blind-handover flag; without handover a plain
 * confirmation is used. A local flag then decides whether the form and the electronic port are
 * closed. The add button either adds a table or builds a no-code item for ScanSKU, the arrows page
 * tables or items, and refresh reloads both lists.
 */
using System;
using System.Windows.Forms;

using DrasaRia;
using DrasaRia.TLog;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : BaseForm
    {
        void PicCloseClick(object sender, EventArgs e)
        {
            // Blocks closing in BtnPos mode while the sale detail list still has lines, and the
            // early return skips every close path below.
            if (this.JsMode == "BtnPos" && this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count > 0)
            {
                string sMsg = "当前销售未完成，不允许交班.";
                DrasaRiaMessageBox.ShowMsg(sMsg, "交班");
                this.txtKeyWord.Focus();

                return;
            }

            // Set by whichever path approves exit; only when it is true does the final block close
            // the form and the electronic port.
            bool bIsExitSystem = false;
            if (SysConfig.GetInstance().NeedHandover)
            {
                // Staff code "1001" gets the full handover dialog; a Yes result closes the form
                // here and also lets the final block run.
                if (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode.Equals("1001"))
                {
                    using (FrmHandOver handOver = new FrmHandOver())
                    {
                        handOver.StartPosition = FormStartPosition.CenterParent;
                        handOver.ShowDialog();
                        if (handOver.DialogResult == DialogResult.Yes)
                        {
                            bIsExitSystem = true;
                            this.Close();
                        }
                    }
                }
                else
                {
                    // Other staff with the blind-handover flag must key in an amount before any
                    // handover happens.
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        string blindText = "请输入盲交金额";
                        Log.SaveLogByBusiness("生活服务版:退出系统按钮触发盲交");
                        using (FrmHandKeyBoard frmBlindHandOver = new FrmHandKeyBoard(blindText))
                        {
                            frmBlindHandOver.StartPosition = FormStartPosition.CenterParent;
                            frmBlindHandOver.ShowInTaskbar = false;

                            frmBlindHandOver.ShowDialog();
                            if (frmBlindHandOver.DialogResult == DialogResult.Yes)
                            {
                                // The keyed amount is stored on the shared SysConfig instance
                                // before btnExisSys_Click is invoked directly on a handover form
                                // that is never shown.
                                decimal inputAmt = frmBlindHandOver.ReturnValue;
                                SysConfig.GetInstance().inputAmt = inputAmt;

                                FrmHandOver newFrmHandOver = new FrmHandOver();
                                newFrmHandOver.btnExisSys_Click(null, null);
                                newFrmHandOver.Hide();
                                newFrmHandOver.Close();

                                bIsExitSystem = true;
                                this.Close();
                            }
                            else if (frmBlindHandOver.DialogResult == DialogResult.OK)
                            {

                                // An OK result also approves exit, and CloseSoft is added when
                                // HandOverIsRestart is off.
                                bIsExitSystem = true;
                                this.Close();
                                //这里跟正常交班不同的是，交班由admin操作关闭程序时，如果上传了销售释放就不需要再重启程序了，而这里交班如果不重启的话，程序会继续运行，导致销售上传报单号重复
                                //需要操作交班HandOverIsRestart参数设为重启，正常交班不受影响
                                if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                                {
                                    CommonFormSet.CloseSoft();
                                }
                            }
                        }
                    }
                    else//后台交班逻辑
                    {
                        // In this path the dialog's Yes result only sets the flag, and closing is
                        // left to the final block.
                        using (FrmHandOver frmHandOver = new FrmHandOver())
                        {
                            frmHandOver.StartPosition = FormStartPosition.CenterScreen;
                            frmHandOver.ShowDialog();
                            if (frmHandOver.DialogResult == DialogResult.Yes)
                            {
                                bIsExitSystem = true;
                            }
                        }
                    }
                }
            }

            else
            {
                // When no handover is configured, a yes/no confirmation alone decides whether to
                // exit.
                string info = "确认是否关闭程序？";
                if (DrasaRiaMessageBox.ShowConfirmMsg(info) == DialogResult.Yes)
                {
                    bIsExitSystem = true;
                }
            }
            if (bIsExitSystem)
            {
                this.Close();
                // The electronic port is closed only when the form is being closed.
                CommonSales.CloseElecPort();
            }
        }

        private void BtnTableAddClick(object sender, EventArgs e)
        {
            try
            {
                // Table mode means BtnBill with no open bill order; any other state treats the
                // button as no-code item entry.
                if (this.JsMode == "BtnBill" && !this.IsBillOrder)
                {
                    //表示点的是 'BtnTableAdd' 
                    Form frmTableAdd = new FrmTableAdd("新增桌台");
                    frmTableAdd.StartPosition = FormStartPosition.CenterScreen;
                    frmTableAdd.ShowDialog();
                    if (frmTableAdd.DialogResult == DialogResult.Yes)
                    {
                        // Area tables reload only on a Yes result, so a cancelled add leaves the
                        // table view unchanged.
                        LoadAreaTableInfo();
                    }
                }
                else
                {

                    // Staff other than "1001" whose RightOfCollectingSilver flag is set are
                    // refused here, and they return without the keyword box being refocused.
                    if (StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.RightOfCollectingSilver)
                    {
                        DrasaRiaMessageBox.ShowMsg("禁止无码收银!");
                        return;
                    }
                    using (FrmNoCodeItems frmNoCodeItems = new FrmNoCodeItems(true))
                    {
                        frmNoCodeItems.StartPosition = FormStartPosition.CenterScreen;
                        frmNoCodeItems.ShowInTaskbar = false;

                        frmNoCodeItems.ShowDialog();
                        if (frmNoCodeItems.DialogResult == DialogResult.OK)
                        {
                            decimal amt = frmNoCodeItems.ItemPrices;
                            string itemname = frmNoCodeItems.ReturnConten;
                            decimal itemqty = frmNoCodeItems.ItemQtys;

                            // The record fetched by this fixed keyword is used as a template: for
                            // example, an entry of 12.50 sets the retail, VIP and wholesale prices
                            // all to 12.50 before ScanSKU. The entered name and quantity replace
                            // the template's values.
                            ItemMaster itemMaster = ItemBLL.getInstance().GetModelByKeyword("999999999");

                            if (itemMaster != null)
                            {
                                itemMaster.RetailPrice = amt;
                                itemMaster.VipPrice1 = amt;
                                itemMaster.WholePrice1 = amt;
                                itemMaster.ItemName = itemname;        //商品小票中的商品名需和记录中的商品名一致
                                itemMaster.CodeSalesQty = itemqty;
                                // Only the setting "1" marks the item with measure flag "Z" and
                                // the configured take unit name; any other value keeps the
                                // template's own flag and unit.
                                if (SysConfig.GetInstance().SysINIData.IsOpenNoCodeItemIsWeight == "1")
                                {
                                    itemMaster.MeasureFlag = "Z";
                                    itemMaster.UnitName = SysConfig.GetInstance().G_hardwareConfig.TakeUnitName;
                                }
                                ScanSKU(itemMaster);
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("无码商品未找到.");
                            }
                        }



                    }

                    //无码商品录入
                    this.txtKeyWord.Focus();

                }
            }
            catch (Exception exc)
            {
                // Any exception in either branch is only logged by its message; no message is
                // shown and focus is not restored.
                Log.SaveLogByError(exc.Message);
            }
        }

        private void BtnTableLeftClick(object sender, EventArgs e)
        {
            if (this.JsMode == "BtnBill" && !this.IsBillOrder)
            {
                //表示点击的是桌台左箭头
                //上一个桌台状态
                if (nRightPageIndex > 1 && nRightPageIndex - 1 >= 1)
                {
                    nRightPageIndex--;
                    this.BindRightTable(nRightPageIndex);
                }
            }
            else
            {
                //上一个商品
                if (nRightItemPageIndex > 1 && nRightItemPageIndex - 1 >= 1)
                {
                    nRightItemPageIndex--;
                    this.BindRightItem(nRightItemPageIndex);
                }
            }
            this.txtKeyWord.Focus();
        }

        private void BtnTableRightClick(object sender, EventArgs e)
        {
            if (this.JsMode == "BtnBill" && !this.IsBillOrder)
            {
                //表示点击的是桌台右箭头
                //下一个桌台状态
                if (nRightPageIndex < nRightTTLPage && nRightPageIndex + 1 <= nRightTTLPage)
                {
                    nRightPageIndex++;
                    this.BindRightTable(nRightPageIndex);
                }
            }
            else
            {
                //下一个商品
                if (nRightItemPageIndex < nRightItemTTLPage && nRightItemPageIndex + 1 <= nRightItemTTLPage)
                {
                    nRightItemPageIndex++;
                    this.BindRightItem(nRightItemPageIndex);
                }
            }
            this.txtKeyWord.Focus();
        }

        void BtnRefreshClick(object sender, EventArgs e)
        {
            // Reloads the item list, then empties RightItemList if it has entries, then reloads
            // the area tables; a null or empty list is left untouched.
            LoadItemList();
            if (this.RightItemList != null && this.RightItemList.Count > 0)
            {
                this.RightItemList.Clear();
            }
            LoadAreaTableInfo();
        }
    }
}

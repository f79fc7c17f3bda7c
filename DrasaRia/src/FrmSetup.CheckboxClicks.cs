/*
 * Event handlers for the setup form's check boxes and buttons, which keep dependent options
 * enabled, visible, checked or cleared according to the boxes they rely on. Two print toggles,
 * chkPrint and chkHandPrint, each with its own sales-detail box, share one set of detail
 * sub-options, so each toggle's handler checks the other pair before disabling anything. Two
 * buttons use FrmWaiting to run a backend query while a modal wait dialog is shown, then read the
 * returned ResultModel. A non-empty frm.Message is handled first, then IsSuccess, then the
 * response code "0", in that order.
 */
using DrasaRia.API;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmSetup : BaseForm
    {
        /// <summary>
        /// Turning chkPrint on enables its detail box and the category-total box, plus the detail
        /// sub-options if chkSalesDetail is already checked. Turning it off disables only what the
        /// hand-print side does not still need.
        /// </summary>
        private void chkPrint_Click(object sender, EventArgs e)
        {
            if (this.chkPrint.Checked)
            {
                this.chkSalesDetail.Enabled = true;
                this.chkPrintItemCateTotal.Enabled = true;
                if (this.chkSalesDetail.Checked)
                {
                    this.chkSalesDetailCateTatol.Enabled = true;
                    this.chkReturnDetailPrint.Enabled = true;
                    this.label1.Enabled = true;
                    this.chkSalesDetailCateAmt.Enabled = true;
                    this.label2.Enabled = true;
                    this.chkHandDetailAddItemPrice.Enabled = true;
                    this.chkPriceUnequalMerge.Enabled = true;
                }
                return;
            }
            // chkPrintItemCateTotal stays enabled while either print toggle is on, so it is
            // disabled only when both are off.
            this.chkSalesDetail.Enabled = false;
            if (this.chkHandPrint.Checked)
            {
                this.chkPrintItemCateTotal.Enabled = true;
            }
            else
            {
                this.chkPrintItemCateTotal.Enabled = false;
            }
            // This condition equals "not (hand print on and hand detail on)". The shared
            // sub-options stay enabled only while the other print path still uses them. Example:
            // with chkHandPrint and chkHandSalesDetail both checked, unchecking chkPrint leaves
            // them enabled.
            if ((!this.chkHandPrint.Checked || (this.chkHandPrint.Checked && !this.chkHandSalesDetail.Checked)))
            {
                this.chkSalesDetailCateTatol.Enabled = false;
                this.chkReturnDetailPrint.Enabled = false;
                this.label1.Enabled = false;
                this.chkSalesDetailCateAmt.Enabled = false;
                this.label2.Enabled = false;
                this.chkHandDetailAddItemPrice.Enabled = false;
                this.chkPriceUnequalMerge.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of chkPrint_Click with the two print/detail pairs swapped; any change to one
        /// handler should be made in both.
        /// </summary>
        private void chkHandPrint_Click(object sender, EventArgs e)
        {
            if (this.chkHandPrint.Checked)
            {
                this.chkHandSalesDetail.Enabled = true;
                this.chkPrintItemCateTotal.Enabled = true;
                if (this.chkHandSalesDetail.Checked)
                {
                    this.chkSalesDetailCateTatol.Enabled = true;
                    this.chkReturnDetailPrint.Enabled = true;
                    this.label1.Enabled = true;
                    this.chkSalesDetailCateAmt.Enabled = true;
                    this.label2.Enabled = true;
                    this.chkHandDetailAddItemPrice.Enabled = true;
                    this.chkPriceUnequalMerge.Enabled = true;
                }
                return;
            }
            this.chkHandSalesDetail.Enabled = false;
            if (this.chkPrint.Checked)
            {
                this.chkPrintItemCateTotal.Enabled = true;
            }
            else
            {
                this.chkPrintItemCateTotal.Enabled = false;
            }
            // Same reasoning as in chkPrint_Click: the sub-options are disabled unless chkPrint
            // and chkSalesDetail are both checked.
            if ((!this.chkPrint.Checked || (this.chkPrint.Checked && !this.chkSalesDetail.Checked)))
            {
                this.chkSalesDetailCateTatol.Enabled = false;
                this.chkReturnDetailPrint.Enabled = false;
                this.label1.Enabled = false;
                this.chkSalesDetailCateAmt.Enabled = false;
                this.label2.Enabled = false;
                this.chkHandDetailAddItemPrice.Enabled = false;
                this.chkPriceUnequalMerge.Enabled = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// chkPriceUnequalMerge depends on chkHandDetailAddItemPrice, so clearing the latter also
        /// clears the former.
        /// </summary>
        private void chkHandDetailAddItemPrice_Click(object sender, EventArgs e)
        {
            if (!this.chkHandDetailAddItemPrice.Checked && this.chkPriceUnequalMerge.Checked)
            {
                this.chkPriceUnequalMerge.Checked = false;
            }
        }

        /// <summary>
        /// Enforces the same dependency from the other side. Checking the merge box while the price
        /// box is unchecked undoes the check and shows a prompt naming the required option.
        /// </summary>
        private void chkPriceUnequalMerge_Click(object sender, EventArgs e)
        {
            if (!this.chkHandDetailAddItemPrice.Checked)
            {
                this.chkPriceUnequalMerge.Checked = false;
                DrasaRiaMessageBox.ShowMsg("请先勾选[交班明细增加商品单价打印]");
            }
        }
             
        /// <summary>
        /// Uses CheckedChanged rather than Click, so the text box also follows changes made to the
        /// box from code.
        /// </summary>
        private void cbxCustForegift_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxCustForegift.Checked)
            {
                this.txtCustForegift.Enabled = true;
            }
            else
            {
                this.txtCustForegift.Enabled = false;
            }
        }

        /// <summary>
        /// Category-total printing is exclusive with chkPrintItemYiJiCate and with both
        /// sales-detail boxes. Setting Checked from code raises CheckedChanged, not Click, so the
        /// enable logic in the print handlers does not rerun here.
        /// </summary>
        private void chkPrintItemCateTotal_Click(object sender, EventArgs e)
        {
            if (this.chkPrintItemCateTotal.Checked)
            {
                this.chkPrintItemYiJiCate.Checked = false;
                if (this.chkSalesDetail.Checked || this.chkHandSalesDetail.Checked)
                {
                    this.chkSalesDetail.Checked = false;
                    this.chkHandSalesDetail.Checked = false;
                }
            }
        }

        /// <summary>
        /// 检查是否开启自动接单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheckAutomaticOrder_Click(object sender, EventArgs e)
        {
            // rm starts as an empty result and is replaced inside the delegate. If the wait dialog
            // reports a message, that message is shown and rm is not read.
            ResultModel<WMReceiveReturnData> rm = new ResultModel<WMReceiveReturnData>();
            // 60 is passed to FrmWaiting together with the wait text.
            FrmWaiting frm = new FrmWaiting(delegate
            {
                rm = WMCommonlBLL.getInstance().GetYunAutoReceiveOrder(this.StoreId);
            }, 60, "正在校验自动接单,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();

            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
                return;
            }

            if (!rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                return;
            }

            // The response data is compared as a string. "true"/"True" means the cloud side has
            // auto-accept switched on and the user is told where to turn it off. "false"/"False"
            // means the check passed. Any other value with code "0" shows nothing.
            if (rm.IsSuccess)
            {
                if (rm.Data.code.Equals("0"))
                {
                    if (rm.Data.data == "true" || rm.Data.data == "True")
                    {
                        DrasaRiaMessageBox.ShowMsg("云后台开启了自动接单,收银端如需自动接单,请前往云后台->'网店'->(网店设置/外卖平台)关闭自动接单!");
                    }
                    else if (rm.Data.data == "false" || rm.Data.data == "False")
                    {
                        DrasaRiaMessageBox.ShowMsg("自动接单校验正常.");
                    }
                }
                else
                {
                    // A non-"0" code is both logged and shown to the user.
                    Log.SaveLogByBusiness(rm.Data.msg);
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                }
            }
        }

        /// <summary>
        /// Only backspace, digits and '.' reach the text box; setting Handled suppresses every
        /// other key.
        /// </summary>
        private void txtZiYingPSPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar != '\b') && !char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears chkPrintItemCateTotal to keep the two category options exclusive. Of the detail
        /// boxes, only chkSalesDetail is cleared; chkHandSalesDetail keeps its state.
        /// </summary>
        private void chkPrintItemYiJiCate_Click(object sender, EventArgs e)
        {
            if (this.chkPrintItemYiJiCate.Checked)
            {
                this.chkPrintItemCateTotal.Checked = false;
                if (this.chkSalesDetail.Checked || this.chkHandSalesDetail.Checked)
                {
                    this.chkSalesDetail.Checked = false;
                }
            }
        }

        /// <summary>
        /// Face recognition may be enabled only on a double-screen setup. On other setups the box
        /// is forced off on every click. Unchecking on a double-screen setup needs no check and
        /// does nothing here.
        /// </summary>
        private void chbTwoFace_Click(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().IsDoubleScreen)
            {
                if (chbTwoFace.Checked == true)//若开启人脸识别,则校验是否配置了人脸识别
                {
                    //调用接口校验是否维护好人脸识别信息
                    ResultModel<API.ResultComDataBinDing> rm = new ResultModel<API.ResultComDataBinDing>();
                    // The store's face configuration is fetched with the store id from the global
                    // store config; the wait dialog is owned by this form.
                    FrmWaiting frm = new FrmWaiting(delegate
                    {
                        rm = CustomerBLL.GetInstance().GetCustFace(SysConfig.GetInstance().G_StoreConfig.StoreId);
                    }, 30, "正在获取会员人脸配置信息,请稍后...", false, true);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog(this);

                    // Each failure path below first unchecks the box, so the option never stays on
                    // without a loaded configuration.
                    if (!string.IsNullOrEmpty(frm.Message))
                    {
                        chbTwoFace.Checked = false;
                        Log.SaveLogByBusiness(frm.Message);
                        DrasaRiaMessageBox.ShowMsg(frm.Message, "提示");
                        return;
                    }

                    if (!rm.IsSuccess)
                    {
                        chbTwoFace.Checked = false;
                        DrasaRiaMessageBox.ShowMsg("获取会员人脸识别配置信息失败,请先确认是否已经配置人脸识别信息");
                        return;
                    }

                    if (rm.IsSuccess)
                    {
                        if (rm.Data.code.Equals("0"))
                        {
                            // The data field holds JSON that is parsed into a custFaceMaster. The
                            // box stays checked only if addCustFace accepts that entity.
                            JsonFile<custFaceMaster> jsFile = new JsonFile<custFaceMaster>();
                            custFaceMaster entity = jsFile.GetInstanceByStr(rm.Data.data);
                            if (addCustFace(entity))
                            {
                                chbTwoFace.Checked = true;
                                // After a successful load, the pay parameters are extended for
                                // this store and POS id.
                                PayConfiguration.PayParmerConfigurationExtend(SysConfig.GetInstance().G_StoreConfig.StoreId, SysConfig.POSId, false);
                            }
                            else
                            {
                                chbTwoFace.Checked = false;
                                DrasaRiaMessageBox.ShowMsg("获取会员人脸识别配置信息失败,请先确认是否已经配置人脸识别信息");
                            }
                        }
                        else
                        {
                            chbTwoFace.Checked = false;
                            // This failure is written to the online-pay log, not the business log
                            // used above.
                            Log.SaveLogOnlinePay(rm.Data.msg);
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        }
                    }
                }
            }
            else
            {
                chbTwoFace.Checked = false;
                DrasaRiaMessageBox.ShowMsg("不是双屏设备,不允许开启该功能");
                return;
            }
        }

        private void chbCustDueDate_Click(object sender, EventArgs e)
        {
            if (chbCustDueDate.Checked == true)
            {
                pnlCustDueDate.Visible = true;
            }
            else
            {
                pnlCustDueDate.Visible = false;
            }
        }

        private void chbOpenCard_Click(object sender, EventArgs e)
        {
            if (chbOpenCard.Checked == true)
            {
                pnlOpenCard.Visible = true;
                lblOpenCard.Visible = true;
            }
            else
            {
                pnlOpenCard.Visible = false;
                lblOpenCard.Visible = false;
            }
        }

        /// <summary>
        /// The hidden-amount group appears above panel3, so panel3 is moved down to make room. Its
        /// y position goes from 102 to 220, a shift of 118 pixels; x stays at 9.
        /// </summary>
        private void chkBaseHiddenAmount_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBaseHiddenAmount.Checked == true)
            {
                gbHidden.Visible = true;
                panel3.Location = new Point(9, 220);
            }
            else
            {
                gbHidden.Visible = false;
                panel3.Location = new Point(9, 102);
            }
        }

        private void chkPrintDayEnd_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPrintDayEnd.Checked == true)
            {
                groupBox3.Visible = true;
            }
            else
            {
                groupBox3.Visible = false;
            }
        }

        /// <summary>
        /// The detail-category setup dialog opens only when at least one sales-detail box is
        /// checked. Otherwise the user is asked to check one of them.
        /// </summary>
        private void lklblHandDetailCatePrint_Click(object sender, EventArgs e)
        {
            if (this.chkSalesDetail.Checked || this.chkHandSalesDetail.Checked)
            {
                FrmHandPrintDetailSetup frm = new FrmHandPrintDetailSetup();
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.TopMost = true;
                frm.ShowDialog();
            }

            else DrasaRiaMessageBox.ShowMsg("请勾选'打印销售明细'或者'打印销售明细(盲交)'");
        }

    }
}

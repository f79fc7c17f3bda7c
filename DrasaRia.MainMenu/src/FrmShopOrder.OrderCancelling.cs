/*
 * Cancels the selected delivery-platform order on the shop order form after a permission check and
 * a remark dialog, then refreshes the form. The handler reads the order from the row list, posts
 * the cancel through WMCommonlBLL inside a FrmWaiting dialog, and parses the JSON reply. When the
 * reply's code is "0", it updates the form's stateType, optionally reprints the order, lowers the
 * shared SysConfig wmCount, and reloads a tab through the other button handlers of this partial
 * class. Reported failures leave stateType and wmCount untouched.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmShopOrder : BaseForm
    {
        //取消按钮事件
        private void btnZF_Click(object sender, EventArgs e)
        {
            // Any exception thrown in this handler is caught below and its message is shown to
            // the user, so a failed parse or print is reported.
            try
            {
                // The handler continues when the logged-in staff has WmTovoid set. Otherwise
                // GetStaffRule is asked about the shown Authorize rule for StaffCode, and the
                // handler stops here only if it also returns false.
                if (!SysConfig.GetInstance().G_LoginStaff.WmTovoid && !GetStaffRule(Authorize._0034删除外卖订单, StaffCode))
                {
                    return;

                }
                // The current row is read without a null check; if no row is selected the
                // dereference below throws and the catch reports it.
                CurrentUCShopOrderRow = this.ucShopOrderRowList1.CurrentUCShopOrder;
                WaimaiMaster shopOrderItem = CurrentUCShopOrderRow.shopOrderItem;
                // A row without an order object does nothing and shows no message.
                if (shopOrderItem != null)
                {
                    string orderId = shopOrderItem.orderId;
                    string waimaiType = shopOrderItem.waimaiType;
                    string status = shopOrderItem.status;
                    // rm is declared outside the waiting dialog's delegate, so the value assigned
                    // inside the delegate can be read after the dialog closes.
                    ResultModel<string> rm = new ResultModel<string>();
                    ResultModel<WaimaiReturnData> rdata = new ResultModel<WaimaiReturnData>();
                    string cancelname = "取消订单";
                    string cancelRemark = "";
                    // Only Meituan orders use FrmWDRemark, and its ReturnValue becomes the
                    // cancelRemark sent with the request. Closing the dialog with any result other
                    // than OK abandons the cancel.
                    if (shopOrderItem.WaiMaiTypeEnum == Common.WMType.美团外卖)
                    {
                        using (DrasaRia.FrmWDRemark frmWDRemark = new DrasaRia.FrmWDRemark(DrasaRia.FrmWDRemark.OtherPeiSong.WDPeiSong, waimaiType, orderId))
                        {
                            frmWDRemark.StartPosition = FormStartPosition.CenterParent;
                            frmWDRemark.ShowInTaskbar = false;
                            frmWDRemark.ShowDialog();
                            if (frmWDRemark.DialogResult == DialogResult.OK)
                            {
                                cancelRemark = frmWDRemark.ReturnValue;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Every other platform shows FrmZhongbao titled with cancelname in the
                        // ZuoFei mode. Any result other than OK abandons the cancel.
                        using (DrasaRia.FrmZhongbao frmzhongbao = new FrmZhongbao(cancelname, ZhongBaoType.ZuoFei, null))
                        {
                            frmzhongbao.StartPosition = FormStartPosition.CenterParent;
                            frmzhongbao.ShowInTaskbar = false;
                            frmzhongbao.ShowDialog();
                            if (frmzhongbao.DialogResult == DialogResult.OK)
                            {
                                string remark = frmzhongbao.ReturnName;
                            }
                            else
                            {
                                return;
                            }
                        }

                    }

                    // The delegate assigns the outer rm and passes the fixed reason "others", the
                    // remark and the platform type to PostToVoid.
                    DrasaRia.FrmWaiting wait = new DrasaRia.FrmWaiting(delegate
                    {
                        rm = WMCommonlBLL.getInstance().PostToVoid(orderId, "others", cancelRemark, waimaiType);
                    }, 60, "正在取消订单,请稍后...", false, true);
                    wait.StartPosition = FormStartPosition.CenterScreen;
                    wait.ShowDialog();
                    // A non-empty Message from the waiting form is shown instead of the result and
                    // ends the handler. This path and the normal path both dispose the form and
                    // run the same collection and short sleep before going on.
                    if (!string.IsNullOrEmpty(wait.Message))
                    {
                        Msg = wait.Message;
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(Msg);
                        wait.Dispose();
                        wait = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        Thread.Sleep(10);
                        return;
                    }
                    wait.Dispose();
                    wait = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);
                    // A failed result prefers the server's ErrorMessage. Without one, Meituan
                    // orders get one fallback text and all other platforms get another.
                    if (!rm.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                        }
                        else
                        {
                            if (shopOrderItem.WaiMaiTypeEnum == Common.WMType.美团外卖)
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("拒单失败");
                            }
                            else
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("作废失败");
                            }

                        }
                    }
                    else
                    {
                        rdata.IsSuccess = rm.IsSuccess;
                        // IsSuccess only says the request completed. The order counts as cancelled
                        // only when the parsed code equals "0". An empty Data string shows nothing
                        // and changes nothing.
                        if (!string.IsNullOrEmpty(rm.Data))
                        {
                            JObject jo = JObject.Parse(rm.Data);
                            if (jo != null)
                            {
                                rdata.Data = new WaimaiReturnData();
                                // A reply without a "code" field throws here and is reported; the
                                // other fields use string concatenation so a missing field becomes
                                // an empty string.
                                rdata.Data.code = jo["code"].ToString();
                                rdata.Data.data = jo["data"] + "";
                                rdata.Data.msg = jo["msg"] + "";
                            }
                            // Any other code shows the reply's msg, which is an empty string when
                            // the reply had no msg field.
                            if (rdata.Data.code != null && rdata.Data.code.Equals("0"))
                            {
                                // stateType follows the first set flag, checked in this order:
                                // isDjd gives "1", isDps "2", isDsy "3", isZuofei "9", isWancheng
                                // "8" and isUserCancel "3". With none set, it keeps its previous
                                // value.
                                if (this.isDjd)
                                {
                                    this.stateType = "1";

                                }
                                else if (this.isDps)
                                {
                                    this.stateType = "2";

                                }
                                else if (this.isDsy)
                                {
                                    this.stateType = "3";

                                }
                                else if (this.isZuofei)
                                {
                                    this.stateType = "9";

                                }
                                else if (this.isWancheng)
                                {
                                    this.stateType = "8";

                                }
                                else if (this.isUserCancel)
                                {
                                    this.stateType = "3";

                                }
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("取消成功!");
                                // Printing is skipped only when WMPrintType is exactly "1".
                                // Otherwise every detail line, if there are any, is marked
                                // ReturnKPrint = "1" before PrintWMSales is called with the order
                                // and "1". A null or empty detail list still prints.
                                if (SysConfig.GetInstance().SysINIData.WMPrintType != "1")
                                {
                                    if (shopOrderItem.waimaiDetailList!= null && shopOrderItem.waimaiDetailList.Count > 0)
                                    {
                                        shopOrderItem.waimaiDetailList.ForEach(p => p.ReturnKPrint = "1");
                                    }
                                    CommonBasePrint.PrintWMSales(shopOrderItem, "1");
                                }
                                // wmCount is shared through the SysConfig singleton. It drops by
                                // one and is clamped at zero, so 5 becomes 4, while 0 becomes -1
                                // and then 0 again.
                                SysConfig.GetInstance().wmCount = SysConfig.GetInstance().wmCount - 1;
                                if (SysConfig.GetInstance().wmCount < 0) { SysConfig.GetInstance().wmCount = 0; }
                                // Only the isDjd and isDps states reload their own tab. Every
                                // other state, including isDsy, reloads through btnZuofei_Click
                                // and then disables btnZF, btnJiedan and btnPeisong, drawing them
                                // gray with white text.
                                if (this.isDjd)
                                {
                                    this.btnDjd_Click(null, null);
                                }
                                else if (this.isDps)
                                {
                                    this.btnDps_Click(null, null);
                                }
                                else
                                {
                                    this.btnZuofei_Click(null, null);
                                    this.btnZF.Enabled = false;
                                    this.btnZF.BackColor = Color.Gray;
                                    this.btnZF.ForeColor = Color.White;
                                    this.btnJiedan.Enabled = false;
                                    this.btnJiedan.BackColor = Color.Gray;
                                    this.btnJiedan.ForeColor = Color.White;
                                    this.btnPeisong.Enabled = false;
                                    this.btnPeisong.BackColor = Color.Gray;
                                    this.btnPeisong.ForeColor = Color.White;
                                }
                                // SelectFocus runs after whichever reload handler was called, so
                                // it works on the refreshed list.
                                SelectFocus();
                            }
                            else
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(rdata.Data.msg);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
        }
    }
}

/*
 * Whole-order cancellation for this form: voiding a sale and cancelling a member's charge.
 * CancelCustCoupons runs the member-charge cancel inside a blocking waiting dialog and reports the
 * outcome through a bool plus ref data and out msg. DeleteAllSalesProductExecute first scopes the
 * shared CommonParam query settings to the source chosen in CbbSelectDB, then voids the ticket. On
 * success it bumps the day counter, may start a background upload, shows a message, prints and
 * refreshes the form. The query settings are put back to query-all at the end on both the success
 * and the failure path.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.MainMenu.Properties;
using DrasaRia.ManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOther : DrasaRia.BaseForm
    {
        #region 整单退会员卡
        /// <summary>
        /// 取消会员卡次数立即生效
        /// </summary>
        private void CancelTtlPointsEntityOne()
        {
            // Reads id and custCode from curCustMaster, so a current member must be loaded before
            // this is called.
            CustomerBLL.GetInstance().HandleTtlTimes(this.StoreId, this.curCustMaster.id, curCustMaster.custCode, "1");
        }
        /// <summary>
        /// Makes the same call, with the same arguments, as the method above.
        /// </summary>
        private void CancelTtlPointsEntityTwo()
        {
            CustomerBLL.GetInstance().HandleTtlTimes(this.StoreId, this.curCustMaster.id, curCustMaster.custCode, "1");
        }
        /// <summary>
        /// 查询退会员商品会员参加优惠活动优惠信息
        /// </summary>
        /// <param name="strSaleId"></param>
        /// <returns></returns>    
        private bool CancelCustCoupons(string strSaleId, ref string data, out string msg)
        {
            string ShowMsg = "";
            // rm is assigned only inside the delegate, which the waiting form runs while its
            // dialog is shown.
            ResultModel<CustReturnData> rm = null;
            FrmWaiting showAction = new FrmWaiting(delegate (object obj, EventArgs args)
                  {
                      rm = CustomerBLL.GetInstance().CancelCustCharge(this.StoreId, strSaleId, SysConfig.GetInstance().HandoverHId);
                  }, 30, "正在飞速执行中,请稍后...");
            showAction.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks here, so the code below runs only after the waiting form has
            // closed.
            showAction.ShowDialog(this);
            if (!String.IsNullOrEmpty(showAction.Message))
            {
                ShowMsg = showAction.Message;
            }
            // A non-empty message from the waiting form counts as failure: msg gets that text,
            // data is left as passed in, and rm is never read.
            if (!String.IsNullOrEmpty(ShowMsg))//如果存在错误消息?
            {
                msg = ShowMsg;
                showAction.Dispose();
                showAction = null;
                // The same dispose, forced collection and short sleep are repeated on the success
                // path below.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(10);
                return false;
            }
            showAction.Dispose();
            showAction = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);
            // A transport failure returns rm.ErrorMessage. On success, code "0" returns true with
            // data set to rm.Data.data and msg set to "". Any other code returns the server's
            // rm.Data.msg.
            if (!rm.IsSuccess)
            {
                msg = rm.ErrorMessage;
                return false;
            }
            if (rm.IsSuccess)
            {
                if (rm.Data.code.Equals("0"))
                {
                    msg = "";
                    data = rm.Data.data;
                    return true;
                }
                else
                {
                    msg = rm.Data.msg;
                    return false;
                }
            }
            else
            {
                msg = "取消失败";
                return false;
            }

        }
        /// <summary>
        /// 整单取消
        /// </summary>
        /// <param name="strSalesId"></param>
        /// <param name="curCustMaster"></param>
        /// <param name="strSalesNo"></param>
        /// <param name="InsertStock"></param>
        private void DeleteAllSalesProductExecute(String strSalesId, CustMaster curCustMaster, String strSalesNo, Boolean InsertStock)
        {
            //取消单据，默认状态选择全部。
            CommonParam.GetInstance().QueryAllOrder = true;
            //如果切换了其他状态，单据不在当前切换数据源范围内
            if (this.CbbSelectDB.SelectedIndex != 0)
            {
                CommonParam.GetInstance().QueryAllOrder = false;//按类型查询时,反选为查询当前
                CommonParam.GetInstance().SelectDB = this.CbbSelectDB.SelectedValue.ToString();
            }
            // An INI value of exactly "1" makes IsDateOrders true; any other value passes false to
            // the void call.
            Boolean IsDateOrders = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1";
            decimal ttlPoints = 0; decimal ttlRecharge = 0;
            // With no member, both points and recharge are passed as 0.
            if (curCustMaster != null)
            {
                ttlPoints = curCustMaster.ttlPoints;
                ttlRecharge = curCustMaster.ttlUseRecharge;
            }
            ResultModel<string> retsale = SalesCommonBLL.GetInstance().SaveVoidSalesTicke(strSalesId,
                                 this.POSId,
                                 this.StaffId, this.StaffCode, this.StaffName,
                                InsertStock,
                                SysConfig.GetInstance().HandoverHId,
                                SysConfig.GetInstance().G_LoginStaff,
                                Utils.CurrentDateToString,
                                SysConfig.GetInstance().TradeType,
                                IsDateOrders,
                                SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost,
                                 ttlPoints, ttlRecharge, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

            // On success, retsale.Data holds the ticket id used for printing and retsale.Data2
            // holds the print type that is checked for "W".
            if (retsale.IsSuccess)
            {
                // Advances the shared per-day maximum number after a successful void.
                SalesHBLL.nDayMaxNo += 1;
                Log.SaveLogByBusiness(string.Format("取消销售 取消销售单[{0}]成功", strSalesNo));
                // Uploads only when the network is up, no data swap is running and the store has a
                // system code. The upload runs on a background thread so this form does not wait
                // for it.
                if (SysConfig.GetInstance().NetWorkState && !DataSwap.GetInstance().Isswapdata)
                {//启用后台线程上传 销售数据
                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                    {
                        ExecuteInfo exe = new ExecuteInfo()
                        {
                            Flag = true,
                            ExecuteTime = Utils.CDTToStringByMillisecond,
                            Remark = SysConfig.POSTypeRemark + "取消单据后台线程自动上传销售数据"
                        };
                        Thread t = new Thread(new ParameterizedThreadStart(CommonSales.GetInstance().AutoUploadSaleData));
                        t.IsBackground = true;
                        t.Start(exe);

                    }
                }
                DrasaRiaMessageBox.ShowMsg("销售单[" + strSalesNo + "]" + "取消成功", "取消销售");
                //自动打印小票 | 是否收银界面开启自动打印小票设置
                if (this.AllowPrint)
                {
                    string IsOpenAutoPrints = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                    string PrintType = retsale.Data2;
                    // The wholesale print path needs both the INI flag "1" and a print type
                    // containing "W"; every other case prints by ticket id.
                    if (IsOpenAutoPrints == "1" && PrintType.Contains("W"))
                    {
                        // A PFXiaoPiao value of "1" prints straight from the ticket id. Otherwise
                        // the ticket is first built through CommonSales.
                        if (SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1")
                        {
                            using (FrmCommonPrint fp = new FrmCommonPrint(retsale.Data))
                            { };
                        }
                        else
                        {
                            // Stores the ticket id on the shared CommonSales instance before the
                            // build call; its dt and sales fields are read after it, and only a
                            // non-null dt is printed.
                            CommonSales.GetInstance().PrintTicketId = retsale.Data;
                            CommonSales.GetInstance().PrintWholeSalesTicketNew();
                            if (CommonSales.GetInstance().dt != null)
                            {
                                using (FrmCommonPrint fp = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                                { };
                            }
                        }
                    }
                    else
                    {
                        using (FrmCommonPrint ticket = new FrmCommonPrint(retsale.Data))
                        { };
                    }
                }
                //刷新界面数据
                this.SearchData();
            }
            else
            {
                // The log entry puts the sales number and the service error on separate lines; the
                // same error is then shown to the user.
                Log.SaveLogByBusiness(string.Format("取消销售 取消销售单[{0}]失败", strSalesNo) + Environment.NewLine + retsale.ErrorMessage);
                DrasaRiaMessageBox.ShowMsg(retsale.ErrorMessage, "取消销售");
            }
            // Runs after both outcomes, so later queries are not left scoped to the selected
            // source.
            CommonParam.GetInstance().QueryAllOrder = true;
            CommonParam.GetInstance().SelectDB = "";
        }

        #endregion
    }
}

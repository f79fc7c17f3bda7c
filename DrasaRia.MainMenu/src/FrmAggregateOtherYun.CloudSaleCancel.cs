/*
 * Cancels a cloud sale order and handles the follow-up for this form. CancelSaleByYunNew posts the
 * return request as camelCase JSON, then on success fetches the cancelled order's print data by
 * sales number and fills empty shop prices and amounts. For trade type "sv" it only reports,
 * optionally prints and rebinds; for other trade types it first writes the order locally through
 * InsertSales. DoPostCouponsCancel runs a member charge cancellation inside a waiting dialog and
 * reports the outcome through its ref and out parameters. Two small wrappers call HandleTtlTimes
 * for the current member.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using CommonHelper;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.SysManage;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOtherYun : DrasaRia.BaseForm
    {
        /// <summary>
        /// 开单完成会员积分次数和卡券增加，产生记录
        /// </summary>
        private void FinishoCustItemTicketsOrTimes()
        {
            // Reads curCustMaster, so a current member must be set before this is called; the last
            // argument is the flag "1".
            CustomerBLL.GetInstance().HandleTtlTimes(StoreId, curCustMaster.id, curCustMaster.custCode, "1");
        }

        /// <summary>
        /// 作废云订单
        /// </summary>
        private void CannelCustItemTicketsOrTimes()
        {
            // Passes the same arguments as FinishoCustItemTicketsOrTimes, including the flag "1".
            CustomerBLL.GetInstance().HandleTtlTimes(StoreId, curCustMaster.id, curCustMaster.custCode, "1");
        }

        /// <summary>
        /// 取消单据-云端
        /// </summary>
        /// <param name="yunReturnMaster"></param>
        /// <param name="strSalesNo"></param>
        private void CancelSaleByYunNew(YunReturnMaster yunReturnMaster, string strSalesNo)
        {
            // The camelCase resolver lowercases the first letter of each serialized property name,
            // so a property SalesNo is sent as "salesNo".
            var jsSet = new JsonSerializerSettings();
            jsSet.ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver();

            string df = JsonConvert.SerializeObject(yunReturnMaster, Newtonsoft.Json.Formatting.None, jsSet);
            // The server response code "0" means accepted and "1" means refused with a message in
            // msg.
            ResultModel<WaimaiReturnData> rm = ItemBLL.getInstance().PosYunReturn(df);

            if (rm.IsSuccess)
            {
                // A code other than "0" or "1" falls out of both branches, and no message is
                // shown.
                if (rm.Data.code != null && rm.Data.code.Equals("0"))
                {
                    string atstatus = "0"; //0 取订单查询结果
                    ResultModel<DrasaRia.ItemManage.Entity.WaimaiReturnData> rmWrite = ItemBLL.getInstance().GetYunReturn(strSalesNo, atstatus);
                    // If the second call fails at the transport level, its error is shown and
                    // nothing is printed or saved.
                    if (!rmWrite.IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg(rmWrite.ErrorMessage, "取消单据");
                        return;
                    }
                    if (rmWrite.Data.code != null && rmWrite.Data.code.Equals("0"))
                    {
                        WaimaiReturnData waimaiResult = rmWrite.Data;
                        JsonFile<YunReturnPrintMaster> jf = new JsonFile<YunReturnPrintMaster>();
                        // The print payload arrives as a JSON string in data and is parsed into
                        // the order header, detail and payment lists.
                        YunReturnPrintMaster ylm = jf.GetInstanceByStr(waimaiResult.data);
                        if (ylm != null)
                        {
                            // Detail lines with a zero shop value fall back to the sales value.
                            // For example, ShopPrice 0 with SalesPrice 12.5 becomes 12.5, while a
                            // nonzero ShopPrice stays as it is.
                            ylm.posSalesdetail.ForEach(p =>
                            {
                                p.ShopPrice = p.ShopPrice == 0 ? p.SalesPrice : p.ShopPrice;
                                p.ShopAmt = p.ShopAmt == 0 ? p.SalesAmt : p.ShopAmt;
                            });
                        }

                        // The comparison ignores case, so "SV" and "Sv" also match. This branch
                        // inserts no local sales record.
                        if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("销售单[{0}]取消成功", strSalesNo), "取消单据");
                            // Printing happens only when the base form allows it. Bind still runs
                            // either way.
                            if (base.AllowPrint)
                            {
                                string strNewWholesalePrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                                string strSaleStatus = ylm.posSalesh.SaleStatus;
                                // The wholesale path is used only when IsOpenNewWholesalePrint is
                                // "1" and the order's SaleStatus contains "W"; every other order
                                // gets the normal ticket print.
                                if (strNewWholesalePrint == "1" && strSaleStatus.Contains("W"))
                                {
                                    // With PFXiaoPiao set to "1", the wholesale order prints from
                                    // the parsed objects; otherwise the ticket is rebuilt through
                                    // CommonSales.
                                    if (SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1")
                                    {
                                        // The using body is empty, so all work is left to the
                                        // FrmCommonPrint constructor, and the form is disposed as
                                        // soon as it returns.
                                        using (FrmCommonPrint frmPrint = new FrmCommonPrint(ylm.posSalesh, ylm.posSalesdetail, ylm.posSalespay))
                                        {

                                        }
                                    }
                                    else
                                    {
                                        // PrintTicketId must be set before
                                        // PrintWholeSalesTicketNew, which fills dt and sales on
                                        // the shared CommonSales instance. A null dt skips
                                        // printing.
                                        CommonSales.GetInstance().PrintTicketId = ylm.posSalesh.Id;
                                        CommonSales.GetInstance().PrintWholeSalesTicketNew();
                                        if (CommonSales.GetInstance().dt != null)
                                        {
                                            using (FrmCommonPrint frmPrint = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                                            {

                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    using (FrmCommonPrint frmPrint = new FrmCommonPrint(ylm.posSalesh, ylm.posSalesdetail, ylm.posSalespay))
                                    {

                                    }
                                }
                            }
                            // Bind runs after the message and any printing.
                            Bind();
                        }
                        else
                        {
                            // For other trade types the cancelled order is saved locally first.
                            // The success message, printing and Bind follow only if that insert
                            // succeeds.
                            ResultModel<string> rmInsert = InsertSales(ylm, "取消单据");
                            if (rmInsert.IsSuccess)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("销售单[{0}]取消成功", strSalesNo), "取消单据");
                                if (base.AllowPrint)
                                {
                                    string strNewWholesalePrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                                    string strSaleStatus = ylm.posSalesh.SaleStatus;
                                    // The print choice here repeats the "sv" branch: new wholesale
                                    // print with a "W" status, then PFXiaoPiao picks between the
                                    // parsed objects and CommonSales.
                                    if (strNewWholesalePrint == "1" && strSaleStatus.Contains("W"))
                                    {
                                        if (SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1")
                                        {
                                            using (FrmCommonPrint frmPrint = new FrmCommonPrint(ylm.posSalesh, ylm.posSalesdetail, ylm.posSalespay))
                                            {

                                            }
                                        }
                                        else
                                        {
                                            CommonSales.GetInstance().PrintTicketId = ylm.posSalesh.Id;
                                            CommonSales.GetInstance().PrintWholeSalesTicketNew();
                                            if (CommonSales.GetInstance().dt != null)
                                            {
                                                using (FrmCommonPrint frmPrint = new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                                                {

                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        using (FrmCommonPrint frmPrint = new FrmCommonPrint(ylm.posSalesh, ylm.posSalesdetail, ylm.posSalespay))
                                        {

                                        }
                                    }
                                }
                                Bind();
                                // Returning here keeps the failure message below from being shown
                                // after a successful insert.
                                return;
                            }
                            // At this point the cloud cancellation has already been accepted. Only
                            // the local insert failed, and that failure is both shown and logged.
                            DrasaRiaMessageBox.ShowMsg(string.Format("销售单[{0}]取消失败", strSalesNo), "取消单据");
                            DrasaRia.TLog.Log.SaveLogByError("销售单[" + strSalesNo + "]取消失败.");
                        }
                        // Ends the path where the query returned code "0", whichever trade type
                        // was used.
                        return;
                    }
                    // Query code "1" shows the server's message. Any other code ends without a
                    // message.
                    if (rmWrite.Data.code != null && rmWrite.Data.code.Equals("1"))
                    {
                        DrasaRiaMessageBox.ShowMsg(rmWrite.Data.msg, "取消单据");
                        return;
                    }
                }
                else if (rm.Data.code != null && rm.Data.code.Equals("1"))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "取消单据");
                    return;
                }
            }
            else
            {
                // When the return request fails at the transport level, ErrorMessage is shown if
                // present; otherwise the server's msg is shown.
                if (!string.IsNullOrEmpty(rm.ErrorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                }
            }
        }

        /// <summary>
        /// 取消会员卡券交易
        /// </summary>
        /// <param name="strSaleId"></param>
        /// <param name="data"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool DoPostCouponsCancel(string strSaleId, ref string data, out string msg)
        {
            //保存卡券单据
            string strReMsg = "";
            // rm is assigned inside the waiting dialog's delegate and is read only after
            // ShowDialog returns.
            ResultModel<CustReturnData> rm = null;
            FrmWaiting frm = new FrmWaiting((obj, args) =>
            {
                // The delegate cancels the charge for this store and sale id under the current
                // handover id.
                rm = CustomerBLL.GetInstance().CancelCustCharge(StoreId, strSaleId, SysConfig.GetInstance().HandoverHId);
            }, 30, "正在飞速执行中,请稍后...", false, true);

            frm.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks this form until the waiting dialog closes.
            frm.ShowDialog(this);

            // A non-empty Message from the waiting dialog counts as failure and is returned before
            // rm is examined.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                strReMsg = frm.Message;
                msg = strReMsg;
                return false;
            }
            else
            {
                if (!rm.IsSuccess)
                {
                    // A transport failure passes the service's ErrorMessage back through msg.
                    msg = rm.ErrorMessage;
                    return false;
                }
                else
                {
                    if (rm.IsSuccess)
                    {
                        // Code "0" means the cancellation succeeded, and the returned data string
                        // is copied into the ref parameter. On any failure data keeps the caller's
                        // value.
                        if (rm.Data.code.Equals("0"))
                        {
                            msg = "";
                            data = rm.Data.data;
                            return true;
                        }
                        else
                        {
                            // A non-zero code returns the server's message, and data is left
                            // unchanged.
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
            }
        }
    }
}

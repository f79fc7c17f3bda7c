/*
 * Voids a completed sale from the aggregate query form, can load its lines back into the sales
 * screen for reuse, checks return quantities, and decides whether a return may go ahead. The void
 * button either voids the selected sale or, under another caption, deletes a record from one of
 * the abnormal third-party payment grids. To void, the handler finds the member, refuses some
 * sales, confirms through FrmCancelAndReuse and reverses coupons, credit, stored value or online
 * payment. It then saves the void ticket through its local function, which also uploads, prints
 * and refreshes the grid. Form fields such as objSalesHMaster, curCustMaster, bRefundAll and
 * isRefundAll carry state between these handlers, so the order in which they run matters.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOther : BaseForm
    {
        /// <summary>
        /// Handles the void button; each refusal or failed reversal returns early, so the local
        /// void ticket is saved only after every remote reversal for the sale has succeeded.
        /// </summary>
        private void btnVoidSales_Click(object sender, EventArgs e)
        {
            // Saves the void ticket locally and runs the follow-up work; both void paths below
            // call it last, after their payment reversals have succeeded.
            void ExecuteLocalMethod(string salesId, CustMaster custMaster, string salesNo, bool insertStock)
            {
                // Query scope is set first: index 0 of CbbSelectDB means all orders, any other
                // index limits the save to the chosen database. The scope is reset to all orders
                // at the end of this function on both success and failure.
                CommonParam.GetInstance().QueryAllOrder = true;
                if (CbbSelectDB.SelectedIndex != 0)
                {
                    CommonParam.GetInstance().QueryAllOrder = false;
                    CommonParam.GetInstance().SelectDB = CbbSelectDB.SelectedValue.ToString();
                }
                // The INI flag counts as on only when it is exactly "1"; any other value,
                // including empty, passes false.
                bool disorderSalesNo = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1";
                decimal ttlPoints = 0;
                decimal ttlUseRecharge = 0;
                // With no member, zero points and zero recharge are passed, so the void ticket
                // carries no member balances.
                if (custMaster != null)
                {
                    ttlPoints = custMaster.ttlPoints;
                    ttlUseRecharge = custMaster.ttlUseRecharge;
                }
                // On success, Data holds the ticket id used for printing and Data2 holds a ticket
                // type string that is searched for "W" further down.
                ResultModel<string> saveResult = SalesCommonBLL.GetInstance().SaveVoidSalesTicke(salesId, POSId, StaffId, StaffCode, StaffName, insertStock,
                    SysConfig.GetInstance().HandoverHId, SysConfig.GetInstance().G_LoginStaff, Utils.CurrentDateToString, SysConfig.GetInstance().TradeType,
                    disorderSalesNo, SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost, ttlPoints, ttlUseRecharge, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                if (saveResult.IsSuccess)
                {
                    // The static daily maximum number is advanced only after a successful save, so
                    // a failed void does not move it.
                    SalesHBLL.nDayMaxNo++;
                    Log.SaveLogByBusiness(string.Format("取消销售 取消销售单[{0}]成功", salesNo));
                    // Upload is attempted only when the network is up, no data swap is running and
                    // the store has a system code; otherwise the void stays local for now.
                    if (SysConfig.GetInstance().NetWorkState && !API.DataSwap.GetInstance().Isswapdata && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                    {
                        ExecuteInfo executeInfo = new ExecuteInfo
                        {
                            Flag = true,
                            ExecuteTime = Utils.CDTToStringByMillisecond,
                            Remark = SysConfig.POSTypeRemark + "取消单据后台线程自动上传销售数据"
                        };
                        // The upload runs on a background thread, so the message box and printing
                        // below do not wait for it, and the thread does not keep the process alive
                        // when the app exits.
                        new Thread(new ParameterizedThreadStart(CommonSales.GetInstance().AutoUploadSaleData))
                        {
                            IsBackground = true
                        }.Start(executeInfo);
                    }
                    DrasaRiaMessageBox.ShowMsg(string.Format("销售单[{0}]取消成功", salesNo), "取消销售");
                    if (AllowPrint)
                    {
                        string isOpenNewWholesalePrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                        string ticketType = saveResult.Data2;
                        // Example: with IsOpenNewWholesalePrint "1" and Data2 "W", the wholesale
                        // print path is taken; with Data2 "S" or the flag off, the plain ticket
                        // print at the else branch is used.
                        if (isOpenNewWholesalePrint == "1" && ticketType.Contains("W"))
                        {
                            if (SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1")
                            {
                                // The using block has an empty body, so any printing happens in
                                // the FrmCommonPrint constructor, and the form is disposed at
                                // once.
                                using (new FrmCommonPrint(saveResult.Data))
                                {
                                }
                            }
                            else
                            {
                                // PrintTicketId must be set before PrintWholeSalesTicketNew, which
                                // is expected to fill dt and sales; a null dt skips printing.
                                CommonSales.GetInstance().PrintTicketId = saveResult.Data;
                                CommonSales.GetInstance().PrintWholeSalesTicketNew();
                                if (CommonSales.GetInstance().dt != null)
                                {
                                    using (new FrmCommonPrint(CommonSales.GetInstance().dt, CommonSales.GetInstance().sales))
                                    {
                                    }
                                }
                            }
                        }
                        else
                        {
                            using (new FrmCommonPrint(saveResult.Data))
                            {
                            }
                        }
                    }
                    // The header grid is reloaded only after a successful void so that it shows
                    // the new ticket.
                    SearchData();
                }
                else
                {
                    // On failure, the error from the save result is both logged and shown; nothing
                    // else changes apart from the scope reset below.
                    Log.SaveLogByBusiness(string.Format("取消销售 取消销售单[{0}]失败", salesNo) + Environment.NewLine + saveResult.ErrorMessage);
                    DrasaRiaMessageBox.ShowMsg(saveResult.ErrorMessage, "取消销售");
                }
                CommonParam.GetInstance().QueryAllOrder = true;
                CommonParam.GetInstance().SelectDB = "";
            }

            // The caption is compared without regard to case; only the void caption leads to
            // voiding, and any other caption leads to the abnormal-record delete branch.
            if (btnVoidSales.BtnText.ToUpper().Equals("取消单据F8".ToUpper()))
            {
                // Voiding is allowed if either the logged-in staff has the VoidTicket flag or
                // GetStaffRule grants the void right for this staff code.
                if (!SysConfig.GetInstance().G_LoginStaff.VoidTicket && !GetStaffRule(Authorize.取消单据, StaffCode))
                {
                    btnVoidSales.Enabled = true;
                    isVoidSales = true;
                    return;

                }
                // Nothing happens if no cell is selected, no header is loaded, or the header has
                // no sales number or id.
                if (dgvH.SelectedCells.Count > 0)
                {
                    if (objSalesHMaster != null && !string.IsNullOrEmpty(objSalesHMaster.SalesNo))
                    {
                        var salesType = objSalesHMaster.SalesType;
                        var strSalesId = objSalesHMaster.Id;
                        var strSalesNo = objSalesHMaster.SalesNo;
                        if (!string.IsNullOrEmpty(strSalesId))
                        {
                            // Member lookup runs only for sales with a CustId; a member that
                            // cannot be found is reported but does not stop the void, and
                            // curCustMaster then stays null so the member steps below are skipped.
                            if (!string.IsNullOrEmpty(objSalesHMaster.CustId))
                            {
                                //判断用户是否登录
                                if (string.IsNullOrEmpty(API.APICommonData.GetInstance().userId) || SysConfig.GetInstance().StoreSysCodeIsNull)
                                {
                                    // With no API user or no store system code, the member is read
                                    // from the local database.
                                    curCustMaster = CustBLL.GetInstance().GetModel(objSalesHMaster.CustId);
                                    if (curCustMaster == null)
                                    {
                                        DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                                        Log.SaveLogByError("未查询到会员,取消单据单号" + strSalesNo);
                                    }
                                }
                                else
                                {
                                    string msg = "";
                                    // When a VerifyLogin check succeeds, the member comes from
                                    // comCust online; when it fails, the local database is used.
                                    var loggedIn = BaseForm.VerifyLogin(ref msg);
                                    if (!loggedIn)
                                    {
                                        curCustMaster = CustBLL.GetInstance().GetModel(objSalesHMaster.CustId);
                                    }
                                    else
                                    {
                                        curCustMaster = comCust.GetLstCustById(objSalesHMaster.CustId);
                                    }
                                    if (curCustMaster == null)
                                    {
                                        DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                                        Log.SaveLogByError("未查询到会员,取消单据单号" + strSalesNo);
                                    }
                                }
                            }
                            // Sales with any amount paid by shopping card cannot be voided here.
                            if (GetGWKAmt(strSalesId) > 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("包含购物卡支付方式的单据不允许取消单据!", "提示");
                                return;
                            }
                            // A sale whose remark carries the cashback marker is refused, the same
                            // marker that ReturnLogicCheck refuses for returns.
                            string Remark = GetRemark(strSalesId);
                            if (!string.IsNullOrEmpty(Remark))
                            {
                                if (Remark.Contains("会员消费满额返现"))
                                {
                                    DrasaRiaMessageBox.ShowMsg("会员消费满额返现的销售单不支持取消单据.", "商品退货");
                                    return;
                                }
                            }
                            // The dialog gets the Pifu setting and the sale type. Its result picks
                            // the path: Yes voids and then reuses, Cancel only voids, and any
                            // other result does nothing.
                            using (FrmCancelAndReuse frm = new FrmCancelAndReuse("您确认取消销售单据[" + strSalesNo + "]吗?", "取消销售", CommonAPI.Pifu, salesType))
                            {
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.TopMost = true;
                                frm.ShowDialog();

                                // Both Yes and Cancel void the sale; only Yes later loads the
                                // lines back into the sales screen at VoidSalesMultiplexing.
                                if (frm.DialogResult == DialogResult.Yes || frm.DialogResult == DialogResult.Cancel)
                                {
                                    bool InsertStock = true;
                                    // A non-empty ParentId marks a chain store, and then the void
                                    // does not write stock back, as the inline comment says.
                                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                                    {
                                        //连锁系统-是否插入总部库存 不插
                                        InsertStock = false;
                                    }

                                    //取消单据 线上线下【优惠券使用记录】
                                    if ((dgvH.CurrentRow.Cells["RemarkH"].Value?.ToString() ?? "").Trim().Contains("coupon"))
                                    {
                                        //是否已登录
                                        if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                                        {
                                            // Runs only when the current row's RemarkH cell
                                            // contains "coupon" and the store has a system code;
                                            // the coupon record must be deleted on the server
                                            // before the local void.
                                            ResultModel<CustReturnData> result = new ResultModel<CustReturnData>();
                                            // The lambda assigns the result declared in the outer
                                            // scope, so after ShowDialog returns, result holds the
                                            // server reply, or its empty default if the call never
                                            // ran.
                                            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
                                            {
                                                result = CustomerBLL.GetInstance().DoPostCouponsDel(StoreId, strSalesId);
                                            }, 30, "正在获取优惠券使用记录,请稍后...", false, true)
                                            {
                                                StartPosition = FormStartPosition.CenterScreen
                                            };
                                            frmWaiting.ShowDialog(this);
                                            // Any message from the waiting form counts as a
                                            // failure. It is logged and shown, and voiding stops.
                                            string message = frmWaiting.Message ?? "";
                                            //释放内存
                                            frmWaiting.timer1.Dispose();
                                            frmWaiting.timer1 = null;
                                            frmWaiting._Timer.Dispose();
                                            frmWaiting._Timer = null;
                                            frmWaiting.Dispose();
                                            frmWaiting = null;
                                            GC.Collect();
                                            GC.WaitForPendingFinalizers();
                                            if (!string.IsNullOrEmpty(message))
                                            {
                                                Log.SaveLogByBusiness(message);
                                                DrasaRiaMessageBox.ShowMsg(message, "提示");
                                                return;
                                            }
                                            // A null or failed reply stops the void.
                                            if (result == null || !result.IsSuccess)
                                            {
                                                DrasaRiaMessageBox.ShowMsg("获取优惠券使用记录失败");
                                                return;
                                            }
                                            var strError = result.ErrorMessage ?? "";
                                            var strmsg = result.Data.msg ?? "";
                                            var bErrCoupons = result.IsSuccess;
                                            if (bErrCoupons)
                                            {
                                                // Only reply code "0" lets the void continue; any
                                                // other code shows the server message and stops.
                                                if (!result.Data.code.Equals("0"))
                                                {
                                                    DrasaRiaMessageBox.ShowMsg(strmsg);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                DrasaRiaMessageBox.ShowMsg(strError);
                                                return;
                                            }
                                        }
                                    }

                                    // This path is for credit (charge account) sales. The cloud
                                    // credit record is cancelled first through CancelCustCoupons,
                                    // which returns the ledger JSON in chargeJson; if that fails,
                                    // the void stops with a message.
                                    if (AllowReturnAccount)//针对赊账单据
                                    {
                                        string errorMsg = "";
                                        string chargeJson = "";
                                        if (CancelCustCoupons(strSalesId, ref chargeJson, out errorMsg))
                                        {
                                            JsonFile<CustChargeAccountJson> jsonFile = new JsonFile<CustChargeAccountJson>();
                                            // The returned JSON is parsed and written to the local
                                            // ledger with isUpload "1" and the current handover
                                            // id. If this local write fails, the failure is only
                                            // logged and the void still goes ahead.
                                            CustChargeAccountJson chargeAccount = jsonFile.GetInstanceByStr(chargeJson);
                                            if (chargeAccount != null)
                                            {
                                                chargeAccount.isUpload = "1";
                                                chargeAccount.handoverId = SysConfig.GetInstance().HandoverHId;
                                                List<CustChargeAccountJson> lstCharge = new List<CustChargeAccountJson> { chargeAccount };
                                                if (CustBLL.GetInstance().AddCustChargeLedger(lstCharge))
                                                {
                                                    Log.SaveLogByBusiness("先取消云端赊账记录，再取消本地赊账记录成功");
                                                }
                                                else
                                                {
                                                    Log.SaveLogByBusiness("先取消云端赊账记录成功，再取消本地赊账记录失败");
                                                }
                                            }

                                            // HandleTtlTimes is sent with the flag "1" on a
                                            // background thread, so a slow member service does not
                                            // hold up the void.
                                            if (curCustMaster != null)
                                            {
                                                new Thread(() =>
                                                {
                                                    CustomerBLL.GetInstance().HandleTtlTimes(StoreId, curCustMaster.id, curCustMaster.custCode, "1");
                                                })
                                                {
                                                    IsBackground = true
                                                }.Start();
                                            }


                                            // The local void runs only after the cloud credit
                                            // cancel has succeeded.
                                            ExecuteLocalMethod(strSalesId, curCustMaster, strSalesNo, InsertStock);

                                        }
                                        else
                                        {
                                            Log.SaveLogByBusiness(errorMsg);
                                            DrasaRiaMessageBox.ShowMsg("单据取消失败");
                                        }

                                    }
                                    else
                                    {
                                        // Set when the stored-value refund runs; in that case the
                                        // HandleTtlTimes thread further down is not started.
                                        bool isRechargeReturned = false;
                                        // Stored-value sales with a known member are refunded to
                                        // the card after a confirmation; declining the
                                        // confirmation leaves the sale untouched.
                                        if (isVIPPay && curCustMaster != null)
                                        {
                                            if (DrasaRiaMessageBox.ShowConfirmMsg("取消单据,订单储值卡支付的部分金额将原路退回至储值卡,是否继续", "确认") != DialogResult.Yes)
                                            { return; }
                                            var objSalesH = objSalesHMaster;
                                            var lstDetail = (List<SalesDetailMaster>)dgvDetail.DataSource;
                                            // This changes the rows bound to the detail grid:
                                            // every line's ReturnQty becomes its full SalesQty, so
                                            // the return header built next covers the whole sale.
                                            lstDetail.ForEach(p => p.ReturnQty = p.SalesQty);
                                            SalesHMaster objReturnH = new SalesHMaster();
                                            SetReturnSalesH(objReturnH, objSalesH, lstDetail);
                                            // CurrentPayment is set to the payment with PayCode
                                            // "AD" before SetRecharge, which gets the return
                                            // header and thisTimeVIPPayAmt. An empty string back
                                            // means success; any other text is shown, and the void
                                            // stops.
                                            CurrentPayment = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == "AD");
                                            string rechargeMsg = SetRecharge(curCustMaster.id, thisTimeVIPPayAmt, false, CurrentPayment, objReturnH);
                                            if (rechargeMsg != "")
                                            {
                                                DrasaRiaMessageBox.ShowMsg(rechargeMsg, "提示");
                                                return;
                                            }
                                            isRechargeReturned = true;
                                        }
                                        else if (isOnlinePay && OnlinePayCode != "" && !string.IsNullOrEmpty(OnlinePayCode))
                                        {
                                            // Online-paid sales are refunded through Refund after
                                            // a confirmation; if the refund returns false, the
                                            // local void does not run.
                                            if (DrasaRiaMessageBox.ShowConfirmMsg($"取消单据,订单中[{OnlinePayName}]支付金额将原路退回,是否继续", "确认") != DialogResult.Yes)
                                            { return; }
                                            var objSalesH = objSalesHMaster;
                                            if (!Refund(OnlinePayAmt, OnlinePayCode, OnlinePayOrderId, objSalesH.SalesNo, OnlinePayName))
                                            { return; }
                                        }
                                        // Non-stored-value sales with a member send HandleTtlTimes
                                        // with "1" on a background thread before the local void.
                                        if (!isRechargeReturned && curCustMaster != null)
                                        {
                                            new Thread(() =>
                                            {
                                                CustomerBLL.GetInstance().HandleTtlTimes(StoreId, curCustMaster.id, curCustMaster.custCode, "1");
                                            })
                                            {
                                                IsBackground = true
                                            }.Start();
                                        }
                                        // At this point any stored-value or online refund has
                                        // succeeded or was not needed.
                                        ExecuteLocalMethod(strSalesId, curCustMaster, strSalesNo, InsertStock);

                                    }
                                    // Only a Yes result reloads the voided sale into the sales
                                    // screen; this runs after the void is saved.
                                    if (frm.DialogResult == DialogResult.Yes)
                                    {
                                        VoidSalesMultiplexing(strSalesNo, strSalesId);
                                    }
                                }

                            }

                        }
                    }
                }
            }
            else
            {
                // Tab index 8 holds the third-party refund exception grid; every other tab uses
                // the abnormal payment grid. The delete call comes before the save-delete call,
                // then the action is logged and the grid is reloaded.
                if (tabControl.SelectedIndex == 8)
                {
                    if (dgvRefundList.Rows.Count <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("无单据信息");
                        return;
                    }
                    // The confirmation shows the selected record's creation time rather than its
                    // sales number.
                    if (DrasaRiaMessageBox.ShowConfirmMsg($"是否确认删除单据:[{lstRefundSelect.CreatedTime}]", "确认") != DialogResult.Yes)
                    { return; }
                    ReplaceOrder.ReplaceDeletePutOrderNew(lstRefundSelect.TableSalesNo);
                    // Each branch passes its own tab's selection to the save step.
                    ReplaceOrder.ReplaceSaveDeletePutOrder(lstRefundSelect);
                    Log.SaveLogByBusiness(string.Format("手动删除第三方支付退款异常单:{0},操作人:{1}", lstRefundSelect.TableSalesNo, StaffName));
                    // Reloads the refund exception grid so the deleted record disappears.
                    AbnormalRefundData(null);

                }
                else
                {
                    // Same steps as the refund branch, but for the abnormal payment grid and its
                    // selection lstSelect.
                    if (dgvAbnormalDeils.Rows.Count <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("无单据信息");
                        return;
                    }
                    if (DrasaRiaMessageBox.ShowConfirmMsg($"是否确认删除单据:[{lstSelect.CreatedTime}]", "确认") != DialogResult.Yes)
                    { return; }
                    ReplaceOrder.ReplaceDeletePutOrderNew(lstSelect.TableSalesNo);
                    ReplaceOrder.ReplaceSaveDeletePutOrder(lstSelect);
                    Log.SaveLogByBusiness(string.Format("手动删除第三方支付异常单:{0},操作人:{1}", lstSelect.TableSalesNo, StaffName));
                    // Reloads the abnormal payment grid after the delete.
                    AbnormalData(null);
                }
            }
        }

        /// <summary>
        /// Loads a voided sale's lines back into the open sales screen for reuse, and then closes
        /// this form. The header comes from the grid's bound list, and the lines come from the
        /// database ordered by LineNo.
        /// </summary>
        private void VoidSalesMultiplexing(string strSalesNo, string strSalesId)
        {
            var objH = ((List<SalesHMaster>)dgvH.DataSource).FirstOrDefault(p => p.SalesNo == strSalesNo);
            string strWhere = " And SalesId=@SalesId";
            var lst = SalesDetailBLL.GetInstance().GetModelList(strWhere, new SQLiteParameter[] { new SQLiteParameter("@SalesId", strSalesId) }).OrderBy(p => p.LineNo).ToList();
            if (lst != null)
            {
                if (objH != null)
                {
                    // A Normal header reopens in sale status, and any other status reopens in
                    // return status; the same value is copied into CommonParam so both settings
                    // agree.
                    SysConfig.GetInstance().G_SalesStatusEnum = objH.StatusType == SalesStatusType.Normal ? SalesStatusEnum.开单 : SalesStatusEnum.退货;
                    CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                    // Types "S" and "W" set sales mode and "R" sets return mode; any other type
                    // keeps the previous SalesMode.
                    if (objH.SalesType == "S" || objH.SalesType == "W")
                    {
                        SalesMode = true;
                    }
                    if (objH.SalesType == "R")
                    {
                        SalesMode = false;
                    }
                    // Only one host screen is cleared and restyled: frmMain if present, otherwise
                    // frmGridMain, otherwise the shared CommonSales state.
                    if (frmMain != null)
                    {
                        frmMain.SalesCompleteByClear(true);
                        frmMain.ucCustomer1.SetControlSalesStatus(SysConfig.GetInstance().G_SalesStatusEnum);
                        if (SalesMode)
                        {
                            frmMain.SetSalesStus();
                        }
                        if (!SalesMode)
                        {
                            frmMain.SetBtnReturnStyle();
                        }
                    }
                    else if (frmGridMain != null)
                    {
                        frmGridMain.SalesCompleteByClear(true);

                        if (SalesMode)
                        {
                            frmGridMain.SetSalesStus();
                        }
                        if (!SalesMode)
                        {
                            frmGridMain.SetBtnReturnStyle();
                        }
                    }
                    else
                    {
                        CommonSales.PosSalesByClear();
                    }
                }
                // The reuse flag is set before the lines are scanned, and this method does not
                // reset it.
                SysConfig.GetInstance().IsVoidSalesMultiplexing = true;
                lst.ForEach(p =>
                {
                    string ItemWhere = " And Id=@Id";
                    // Each line's item is looked up by ItemId; lines whose item is no longer found
                    // are skipped without a message.
                    var itemLst = ItemBLL.getInstance().GetModelList(ItemWhere, new SQLiteParameter[] { new SQLiteParameter("@Id", p.ItemId) }).ToList();
                    if (itemLst != null && itemLst.Count > 0)
                    {
                        ItemMaster sku = itemLst[0];
                        // The item is marked with returnCancel "1" and given the original
                        // quantity. Example: a line sold at 3 is scanned again with quantity 3.
                        sku.returnCancel = "1";
                        sku.SalesQty = p.SalesQty;
                        if (frmMain != null)
                        {
                            // Unlike the clear step above, both host forms are scanned if both
                            // exist, and CommonSales also receives every found item.
                            frmMain.ScanSKU(sku, p.SalesQty);
                        }
                        if (frmGridMain != null)
                        {
                            frmGridMain.ScanSKU(sku, p.SalesQty);
                        }
                        CommonSales.CancelAndReuseSales(sku);
                    }
                });
                // If no member was loaded during the void, the member is taken from the header of
                // the first line's sale.
                if (curCustMaster == null)
                {
                    string custId = SalesHBLL.GetInstance().GetListByIdCustId(lst[0].SalesId);
                    if (!string.IsNullOrEmpty(custId))
                    {
                        curCustMaster = CustBLL.GetInstance().GetModel(custId);
                    }
                }

                // Promotions are recalculated for the whole reloaded sale with the member and the
                // cancel-and-reuse operation type.
                CommonSales.RefreshAllSalesByProm(curCustMaster, true, BtnOperateType.取消重用);

                // This form closes its hosting parent form when it has one, so the user lands on
                // the sales screen.
                if (ParentForm != null)
                {
                    ParentForm.Close();
                }
                else
                {
                    this.Close();
                }
            }

        }

        /// <summary>
        /// Validates a typed return quantity before it is committed to the row. The first installed
        /// input layout with the named simplified-Chinese US-keyboard layout is switched to first,
        /// so digits are entered with that layout.
        /// </summary>
        private void dgvDetail_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
            {
                if (lang.LayoutName == "中文(简体) - 美式键盘")
                {
                    InputLanguage.CurrentInputLanguage = lang;
                    break;
                }
            }
            // Header cells, with index -1, are skipped; the row index maps directly onto the bound
            // detail list.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                var lst = (List<SalesDetailMaster>)dgvDetail.DataSource;
                var salesDetail = lst[e.RowIndex];
                DataGridView dgv = (DataGridView)sender;
                // Any error text left on the row from an earlier edit is cleared.
                dgv.Rows[e.RowIndex].ErrorText = "";
                // Only non-empty edits of the ReturnQty column are checked; an empty cell passes.
                if (dgv.Columns[e.ColumnIndex].Name == "ReturnQty" && e.FormattedValue != null
                    && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    string enteredQty = e.FormattedValue.ToString();
                    decimal result = 0.00M;
                    // Example: "abc" fails here, "0" fails at the check below, and "2.5" with
                    // AllowReturnQty 2 fails at the upper-bound check. Setting e.Cancel keeps the
                    // focus in the cell until the value is valid.
                    bool parsed = decimal.TryParse(e.FormattedValue.ToString(), out result);
                    if (!parsed)
                    {
                        DrasaRiaMessageBox.ShowMsg($"[{enteredQty}]退货数量是无效数量,确认是否在英文输入法下输入数字.", "退货数量");
                        e.Cancel = true;
                        return;
                    }
                    // Zero and negative values are rejected.
                    if (result <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg($"[{enteredQty}]退货数量必须大于0.", "退货数量");
                        e.Cancel = true;
                        return;
                    }
                    // A value equal to AllowReturnQty is accepted; only a larger value is refused.
                    if (salesDetail.AllowReturnQty < result)
                    {
                        DrasaRiaMessageBox.ShowMsg($"[{enteredQty}]退货数量必须小等于可退数量[{salesDetail.AllowReturnQty}].", "退货数量");
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        private void dgvDetail_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            var lstRet = (List<SalesDetailMaster>)dgvDetail.DataSource;


        }

        /// <summary>
        /// Returns every line at its full returnable quantity by reusing the normal return handler,
        /// then clears the grid again.
        /// </summary>
        private void btnReturnAll_Click(object sender, EventArgs e)//全部退货
        {
            isRefundAll = false;


            bRefundAll = false;

            var lst = (List<SalesDetailMaster>)dgvDetail.DataSource;

            if (lst != null)
            {
                // bRefundAll stays true only when no line has any earlier returned quantity.
                // Example: allReturnQty values 0 and 0 give a sum of 0, so this is a full refund;
                // any earlier return of 1 makes it partial.
                bRefundAll = true;

                if (lst.Sum(p => p.allReturnQty) > 0)
                {
                    bRefundAll = false;
                }

                // Every line's ReturnQty is set to AllowReturnQty, and the rows are repainted so
                // the values show before the return runs.
                lst.ForEach(p => p.ReturnQty = p.AllowReturnQty);
                dgvDetail.DataSource = lst;

                for (int i = 0; i < lst.Count; i++)
                {
                    dgvDetail.InvalidateRow(i);
                }

                // isRefundAll is true only while btnReturn_Click runs, so that handler can tell a
                // return-all from a manual return.
                isRefundAll = true;
                btnReturn_Click(null, null);
                // The return quantities are cleared afterwards, so the grid shows blank entry
                // cells again.
                lst.ForEach(p => p.ReturnQty = null);
                dgvDetail.Refresh();
            }


            txtKeyword.Focus();
            txtKeyword.SelectAll();



            // Both flags are reset, so a later manual return is treated as a partial one.
            isRefundAll = false;
            bRefundAll = false;

        }


        /// <summary>
        /// Returns true when the return must be refused (true means error) and shows the reason.
        /// Checks run in a fixed order, and the first failure wins.
        /// </summary>
        private bool ReturnLogicCheck(SalesHMaster objSalesH, List<SalesDetailMaster> lstDetail)
        {
            var isError = false;
            if (!SysConfig.GetInstance().G_LoginStaff.TicketReturn && !GetStaffRule(Authorize.TicketReturn, StaffCode))
            {
                isError = true;
                btnReturn.Enabled = true;
                return isError;

            }
            // The header checks use the form field objSalesHMaster, and only "S" (sale) and "W"
            // (wholesale) tickets may be returned.
            if (objSalesHMaster == null)
            {
                isError = true;
                DrasaRiaMessageBox.ShowMsg("请输入销售单据号");
                return isError;
            }
            if (objSalesHMaster.SalesType != "S" && objSalesHMaster.SalesType != "W")
            {
                isError = true;
                DrasaRiaMessageBox.ShowMsg("退货必须是销售单据和批发单据");
                return isError;
            }
            if (lstDetail == null)
            {
                isError = true;
                DrasaRiaMessageBox.ShowMsg("商品退货信息为空，不允许退货", "商品退货");
                return isError;
            }

            // ReturnQty is nullable; a null never compares greater than 0, so at least one line
            // needs a positive quantity.
            var objD = lstDetail.FirstOrDefault(p => p.ReturnQty > 0);
            if (objD == null)
            {
                isError = true;
                DrasaRiaMessageBox.ShowMsg("请输入需要退货的数量.", "商品退货");
                return isError;
            }

            // A null ReturnQty is treated as 0 here, so it can never exceed the returnable
            // quantity.
            var objQty = lstDetail.FirstOrDefault(p => (p.ReturnQty ?? 0) > p.AllowReturnQty);
            if (objQty != null)
            {
                isError = true;
                DrasaRiaMessageBox.ShowMsg("请确保所有退货数量小于等于可退数量.", "商品退货");
                return isError;
            }


            bool isTradeType = false;

            // Every line is scanned: a per-line return remark over 50 characters refuses the
            // return, and, for the 解放鞋 trade type, any line with a comboGroupId marks the sale as
            // carrying staff commission.
            foreach (var item in lstDetail)
            {
                if (!string.IsNullOrEmpty(item.ReturnRemark))
                {
                    if (item.ReturnRemark.Length > 50)
                    {
                        isError = true;
                        DrasaRiaMessageBox.ShowMsg("退货单品备注字符长度超过50.", "商品退货");
                        return isError;
                    }
                }
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.解放鞋)
                {
                    if (!string.IsNullOrEmpty(item.comboGroupId))
                    {
                        isTradeType = true;
                    }
                }
            }
            // The same cashback remark marker that blocks voiding also blocks returns.
            if (objSalesH != null)
            {
                if (!string.IsNullOrEmpty(objSalesH.Remark))
                {
                    if (objSalesH.Remark.Contains("会员消费满额返现"))
                    {
                        isError = true;
                        DrasaRiaMessageBox.ShowMsg("会员消费满额返现的销售单不支持退货.", "商品退货");
                        return isError;
                    }
                }
            }


            // A return counts as partial when any line was returned before or when bRefundAll is
            // not set. Example: a first return-all on a fresh sale skips this check, while a
            // manual return of a commission sale is refused.
            if (lstDetail.Sum(p => p.allReturnQty) > 0 || !bRefundAll)
            {
                if (isTradeType)
                {
                    isError = true;
                    DrasaRiaMessageBox.ShowMsg("包含导购提成的销售单不支持部分退货.", "商品退货");
                    return isError;
                }
            }


            return isError;
        }
    }

}

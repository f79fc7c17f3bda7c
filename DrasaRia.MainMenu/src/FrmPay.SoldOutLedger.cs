/*
 * Finishes parts of a sale on the payment form. After a sale is saved, the GuQing ledger commands
 * are built and run in one transaction, the in-memory remaining quantities are lowered, and when
 * the network is online the ledger is uploaded behind a modal waiting dialog. CalcTsBonus
 * recomputes per-row bonuses for the listed salesmen and stores their joined codes and names in a
 * header extension. VerifyIdentity and VerifyKeyboard gate a member payment behind verification
 * dialogs or configuration values, where true lets the payment go on.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Report;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using ZXing;

namespace DrasaRia.MainMenu
{
    public partial class FrmPay : BaseForm
    {
        /// <summary>
        /// Unchecks the point-cash checkbox and runs its change handler so the form reflects the
        /// cleared state. It always sets objPCPay to null and returns false.
        /// </summary>
        bool ClearPcPay(out SalesPayMaster objPCPay)
        {
            bCkbPointState = false;
            ckbPointCash.Checked = bCkbPointState;
            CkbPointCashCheckedChanged();
            objPCPay = null;
            return false;
        }
        /// <summary>
        /// 保存估清流水
        /// </summary>
        /// <param name="objCommon"></param>
        private void AddGuQingLedger(SalesCommonMaster objCommon)
        {
            try
            {
                var sqlcmdLst = new List<DBSQLCommand>();
                // Only fills sqlcmdLst with commands built from the sale and the current GuQing
                // list; nothing is written until the transaction below.
                SalesCommonBLL.GetInstance().SaveItemGuQingLedger(objCommon, sqlcmdLst, SysConfig.GetInstance().G_LstItemGuQing);
                if (sqlcmdLst != null && sqlcmdLst.Count > 0)
                {
                    // All collected commands run as one transaction, and its boolean outcome goes
                    // into the business log with the sales number. The flag, the quantity updates
                    // and the upload below all depend on this succeeding.
                    var ledgerSaved = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlcmdLst);
                    Log.SaveLogByBusiness($"销售单{objCommon.objSalesH.SalesNo}写入估清流水{ledgerSaved}");
                    if (ledgerSaved)
                    {
                        SysConfig.GetInstance().IsSalesGuQing = true;
                        if (objCommon != null && objCommon.lstSalesDetail != null && objCommon.lstSalesDetail.Count > 0 && SysConfig.GetInstance().G_LstItemGuQing != null && SysConfig.GetInstance().G_LstItemGuQing.Count > 0)
                        {
                            if (SysConfig.GetInstance().G_LstItemGuQing != null && SysConfig.GetInstance().G_LstItemGuQing.Count > 0)
                            {
                                foreach (var item in objCommon.lstSalesDetail)
                                {
                                    //实时
                                    foreach (var t in SysConfig.GetInstance().G_LstItemGuQing)
                                    {
                                        if (item.SpuId == t.id)
                                        {
                                            // Lowers the remaining quantity by the sold quantity
                                            // and floors it at zero. For example, 10 - 4 gives 6,
                                            // while 3 - 5 gives 0. Each matching detail row
                                            // subtracts on its own, so two rows with the same
                                            // SpuId both count.
                                            t.reSalesQty = (t.reSalesQty - item.SalesQty) < 0 ? 0 : (t.reSalesQty - item.SalesQty);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                SysConfig.GetInstance().G_LstItemGuQing = ItemGuQingBLL.GetInstance().GetModelGuQingList();
                            }
                        }
                        // The upload runs only while online, and a success line is logged only
                        // when the result is exactly 上传成功.
                        if (SysConfig.IsNetworkOnline)
                        {
                            var result = UploadItemGuQingLedger();
                            if (!string.IsNullOrEmpty(result) && result.Equals("上传成功"))
                            {
                                Log.SaveLogByBusiness($"操作人员：{StaffName},上传估清流水成功.");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is caught here and discarded, so a failure ends the method without
                // a log entry.
                ex.ToString();
            }
        }
        /// <summary>
        /// 上传估清流水
        /// </summary>
        /// <returns>上传结果</returns>
        string UploadItemGuQingLedger()
        {
            string result = "";
            List<string> lstTab = new List<string> { "pos_item_guqing_ledger" };
            // The dialog runs the local UploadCustomer_DoWork while it is shown. That function
            // writes the captured result. ShowDialog blocks until the dialog closes.
            FrmWaiting waitFrm = new FrmWaiting(
                UploadCustomer_DoWork,
                120,
                @"正在上传估清流水,请稍后...",
                false,
                true);
            waitFrm.StartPosition = FormStartPosition.CenterScreen;
            waitFrm.TopMost = true;
            waitFrm.ShowDialog();
            // A non-empty Message from the dialog replaces whatever the upload work stored in
            // result, so the dialog's message takes priority.
            if (!string.IsNullOrEmpty(waitFrm.Message))
            {
                result = waitFrm.Message;
            }
            // Both timers are disposed and set to null before the form itself is disposed.
            waitFrm._Timer.Dispose();
            waitFrm._Timer = null;
            waitFrm.timer1.Dispose();
            waitFrm.timer1 = null;
            waitFrm.Dispose();
            waitFrm = null;

            // Any result containing 成功, and also an empty result, is normalised to 上传成功. Only
            // other non-empty texts are returned unchanged.
            if (result.Contains("成功") || string.IsNullOrEmpty(result))
                result = "上传成功";

            return result;
            // Runs inside the waiting dialog and uploads only the pos_item_guqing_ledger table. It
            // assigns the enclosing result variable through the closure.
            void UploadCustomer_DoWork(object obj, EventArgs args)
            {
                result = DataSwap.GetInstance().UploadCustData(lstTab);
            }
        }

        /// <summary>
        /// 计算外卖服务员信息
        /// </summary>
        void CalcTsBonus()
        {
            // Bonus recalculation and salesman recording happen only for this trade type. For any
            // other type the method does nothing.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.DRASARIA_S_WMGG_DTKD)
            {
                string salesManCodes = "";
                string salesManNames = "";
                // Selects only the detail rows that already carry a TsBonus. Their attached
                // salesmen are collected and their bonuses are rebuilt.
                var lstSalesDetailTs = CurrentSalesCommmon.lstSalesDetail.FindAll(p => p.TsBonus != null);
                if (lstSalesDetailTs != null && lstSalesDetailTs.Count > 0)
                {
                    var lstMan = new List<StaffMaster>();
                    lstSalesDetailTs.ForEach(p =>
                    {
                        lstMan.AddRange(p.LstSalesMan);
                    });
                    lstMan = lstMan.Distinct().ToList();
                    // Codes and names are each deduplicated separately, so lists with different
                    // lengths can come out of the same staff list.
                    var lstCode = lstMan.Select(p => p.StaffCode).Distinct().ToList();
                    if (lstCode != null && lstCode.Count > 0)
                    {
                        salesManCodes = string.Join(",", lstCode.ToArray());
                    }
                    var lstName = lstMan.Select(p => p.StaffName).Distinct().ToList();
                    if (lstName != null && lstName.Count > 0)
                    {
                        salesManNames = string.Join(",", lstName.ToArray());
                    }
                    // Each row's TsBonus is cleared first, then CalcTravelagencyBonus runs once
                    // per salesman attached to that row, so the bonus is rebuilt from scratch.
                    lstSalesDetailTs.ForEach(p =>
                    {
                        p.TsBonus = null;
                        p.LstSalesMan.ForEach(t =>
                        {
                            CommonSales.CalcTravelagencyBonus(p, t.Id);
                        });
                    });
                }
                // Form-level salesmen are appended after the row-level ones without deduplication.
                // For example, row codes "A,B" plus form-level A give "A,B,A".
                if (LstSalesMan != null)
                {
                    var lstCode = LstSalesMan.Select(p => p.StaffCode).ToList();
                    if (lstCode != null && lstCode.Count > 0)
                    {
                        var tempcodes = string.Join(",", lstCode.ToArray());
                        if (!string.IsNullOrEmpty(salesManCodes))
                        {
                            salesManCodes += $",{tempcodes}";
                        }
                        else
                        {
                            salesManCodes = tempcodes;
                        }
                    }
                    var lstName = LstSalesMan.Select(p => p.StaffName).ToList();
                    if (lstName != null && lstName.Count > 0)
                    {
                        var tempnames = string.Join(",", lstName.ToArray());
                        if (!string.IsNullOrEmpty(salesManNames))
                        {
                            salesManNames += $",{tempnames}";
                        }
                        else
                        {
                            salesManNames = tempnames;
                        }
                    }
                    // Rows that still have no TsBonus at this point get a bonus calculation for
                    // every form-level salesman.
                    var lstSalesDetailTsNew = CurrentSalesCommmon.lstSalesDetail.FindAll(p => p.TsBonus == null);
                    if (lstSalesDetailTsNew != null && lstSalesDetailTsNew.Count > 0)
                    {
                        lstSalesDetailTsNew.ForEach(p =>
                        {
                            LstSalesMan.ForEach(t =>
                            {
                                CommonSales.CalcTravelagencyBonus(p, t.Id);
                            });
                        });
                    }
                }
                // The extension header is built only when at least one salesman code exists.
                // Otherwise the current ObjSalesHext is left as it is. Apart from ids, print
                // fields and the salesman lists, every field is set to an empty or zero default.
                if (!string.IsNullOrEmpty(salesManCodes))
                {
                    //销售单扩展表
                    var objSalesHExt = new SalesHExtMaster()
                    {
                        id = CurrentSalesCommmon.objSalesH.Id,
                        storeId = CurrentSalesCommmon.objSalesH.StoreId,
                        storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode ?? "",
                        printNum = 1,
                        printTime = Utils.CurrentDateTimeToString,
                        selfAddrId = "",
                        ttlTeaAmt = 0,
                        teaAmt = 0,
                        personNum = 0,
                        tableId = "",
                        tableCode = "",
                        tableName = "",
                        areaId = "",
                        areaCode = "",
                        areaName = "",
                        boxFee = 0,
                        serviceFee = 0,
                        salesManCodes = salesManCodes,
                        salesManNames = salesManNames
                    };
                    CurrentSalesCommmon.ObjSalesHext = objSalesHExt;
                }
            }
        }

        /// <summary>
        /// Returns true when the member payment may proceed. A false result may follow a message
        /// box or a dialog that was not confirmed.
        /// </summary>
        bool VerifyIdentity(bool isAdPay)
        {
            // A customer flagged for face recognition skips every check, but only when isAdPay is
            // true.
            if (SelectedCustomer.FaceRecognition && isAdPay)
            {
                return true;
            }
            string custSMSValid = SysConfig.GetInstance().G_CustPointConfig.CustSMSValid;
            string custPwdValid = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
            // When IsVerifyCustCustomer is false, no dialog is shown and the CustPwdValid setting
            // decides. "2" logs and allows, "0" shows a message and refuses, and any other value
            // falls through to allow.
            if (!(VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(SelectedCustomer)))
            {
                if (custPwdValid == "2")
                {
                    var custStr = $"{SelectedCustomer.custName}({SelectedCustomer.custCode})";
                    Log.SaveLogByBusiness("会员:" + custStr + "不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                    return true;
                }
                else if (custPwdValid == "0")//密码验证
                {
                    DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许开单!");
                    return false;
                }

            }
            else
            {
                // Only an OK result lets the sale go on. Closing the dialog any other way
                // returns false.
                using (FrmVerifyCustomer fvc = new FrmVerifyCustomer(SelectedCustomer.password, SelectedCustomer.custName, SelectedCustomer))
                {
                    fvc.StartPosition = FormStartPosition.CenterScreen;
                    fvc.ShowDialog();
                    if (fvc.DialogResult != DialogResult.OK)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A verification dialog keyed on the customer code appears only when custCheckPay is
        /// enabled and the input did not come from the keyboard. In that case only an OK result
        /// allows the payment; in every other case the method returns true at once.
        /// </summary>
        bool VerifyKeyboard(bool isKeyboardInput)
        {
            if (SysConfig.GetInstance().custCheckPay && !isKeyboardInput)
            {
                using (FrmCustVerify custVerify = new FrmCustVerify(SelectedCustomer.custCode))
                {
                    custVerify.StartPosition = FormStartPosition.CenterScreen;
                    custVerify.ShowDialog();
                    if (custVerify.DialogResult != DialogResult.OK)
                        return false;
                    else
                        return true;
                }
            }
            else
                return true;
        }
    }
}

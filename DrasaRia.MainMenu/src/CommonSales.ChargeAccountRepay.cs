/*
 * Repays a member's charge account when a sale is refunded, renders a payment QR code to a bitmap
 * file, and assembles a finished sale into a SalesCommonMaster. SetCustCharge looks up
 * charge-account records tied to the original sale. When a usable record covers the amount, it
 * builds a repay record, sends it to the server behind a waiting dialog, and on success writes it
 * to the local ledger; otherwise it opens a repayment dialog. GetSalesData checks the member's
 * balance and identity, then calls GetSalesH, GetLstSaleDetail, GetLstPointLedger and GetSalePay
 * in that order. It rejects the sale when the header and detail totals differ and, except in
 * ydSpeedPay mode, logs the result through SaveBusinessOrder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DrasaRia.ItemManage.Entity;

using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.StockManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.TLog;
using DrasaRia.ResultModel;
using DrasaRia.API;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Device;
using System.IO;
using System.Windows.Forms;
using DrasaRia.ReportUI;
using DrasaRia.CustManageUI;

namespace DrasaRia.MainMenu
{
     public partial class CommonSales
    {
         //设置会员充值
         public bool SetCustCharge(CustMaster CurrentCust, decimal PayValue,
             PaymentMaster CurrentPayment, SalesHMaster OrgSalesH,string StoreID,string POSID)
         {
             // The sign of PayValue is ignored throughout because every use goes through Math.Abs,
             // so -25 and 25 both repay 25; a zero amount returns true without contacting the
             // server.
             if (Math.Abs(PayValue) == decimal.Zero)
             {
                 return true;
             }
             ResultModel<ResultComData> result = null;
             List<CustChargeAccountJson> ListCustChargeAccount = null;
             result = CustomerBLL.GetInstance().GetCustChargeAccounts(null, null, StoreID, CurrentCust.id,
                 CurrentCust.custCode, null, 999, 1, OrgSalesH.SalesNo);
             // Records are parsed only when the call succeeded and the returned code is "0"; any
             // other outcome leaves the list null and falls into the dialog branch below.
             if (result.IsSuccess && result.Data != null && result.Data.code.Equals("0"))
             {
                 string Datas = result.Data.records;
                 JsonFile<List<CustChargeAccountJson>> jf = new JsonFile<List<CustChargeAccountJson>>();
                 ListCustChargeAccount = jf.GetInstanceByStr(Datas);
             }
             // With no records for the original sale, the repayment is left to FrmCustRepayment,
             // and the result is simply whether that dialog closed with OK.
             if (ListCustChargeAccount == null || ListCustChargeAccount.Count <= 0)
             {

                 using (FrmCustRepayment frmCustRepayment = new FrmCustRepayment(CurrentPayment, CurrentCust, Math.Abs(PayValue), true))
                 {
                     frmCustRepayment.StartPosition = FormStartPosition.CenterParent;
                     frmCustRepayment.ShowDialog();
                     if (frmCustRepayment.DialogResult != DialogResult.OK)
                     {
                         return false;
                     }
                     return true;
                 }
             }
             else
             {
                 List<CustChargeAccountJson> TmpLsts = new List<CustChargeAccountJson>();
                 // Only the first returned record is used; any further records are ignored.
                 CustChargeAccountJson tmpAccountJson = ListCustChargeAccount[0];
                 // If that record's transAmt is smaller than the amount to repay, for example 30
                 // recorded against a 50 refund, the manual dialog is used instead of the
                 // automatic repayment.
                 if (tmpAccountJson.transAmt < Math.Abs(PayValue))
                 {
                     using (FrmCustRepayment frmCustRepayment = new FrmCustRepayment(CurrentPayment, CurrentCust, Math.Abs(PayValue), true))
                     {
                         frmCustRepayment.StartPosition = FormStartPosition.CenterParent;
                         frmCustRepayment.ShowDialog();
                         if (frmCustRepayment.DialogResult != DialogResult.OK)
                         {
                             return false;
                         }
                         return true;
                     }
                 }
                 else
                 {
                     string repayNo ="SZHK"+ Utils.CurrentDateTimeSStampToString;
                     // The fetched record is overwritten in place and becomes the repay record;
                     // its old transAmt was already used by the comparison above before being
                     // replaced with the repay amount.
                     tmpAccountJson.posId = POSID;
                     tmpAccountJson.transType = "1";//转入
                     tmpAccountJson.transName = "还款";
                     tmpAccountJson.ThisTimeRepayAmt = Math.Abs(PayValue) + "";
                     //还款金额
                     tmpAccountJson.transAmt = Math.Abs(PayValue);
                     //交易日期
                     tmpAccountJson.transDate = DateTime.Today.ToString("yyyy-MM-dd");
                     tmpAccountJson.custId = CurrentCust.id;
                     tmpAccountJson.custCode = CurrentCust.custCode;
                     tmpAccountJson.custName = CurrentCust.custName;
                     tmpAccountJson.payId = CurrentPayment.Id;
                     tmpAccountJson.payCode = CurrentPayment.PayCode;
                     tmpAccountJson.payName = CurrentPayment.PayName;
                     tmpAccountJson.payTransNo = "";
                     tmpAccountJson.repayNo = repayNo;
                     tmpAccountJson.remark = "会员：" + CurrentCust.custCode + " 使用 " + CurrentPayment.PayName + "支付方式还款" + tmpAccountJson.ThisTimeRepayAmt + "(有单退货商品进行还款)";
                     tmpAccountJson.createdTime = Utils.CurrentDateTimeToString;
                     tmpAccountJson.createdBy = StoreID;
                     //支付日期
                     tmpAccountJson.payDate = DateTime.Today.ToString("yyyy-MM-dd");
                     tmpAccountJson.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                     tmpAccountJson.isUpload = "1";
                     tmpAccountJson.handoverId = SysConfig.GetInstance().HandoverHId;
                     tmpAccountJson.custMobile = CurrentCust.custMobile;
                     // An empty or null DisplaydiscountAmt counts as 0, while a non-numeric string
                     // makes decimal.Parse throw a FormatException.
                     tmpAccountJson.discountAmt = decimal.Parse(string.IsNullOrEmpty(tmpAccountJson.DisplaydiscountAmt) ? "0" : tmpAccountJson.DisplaydiscountAmt);
                     tmpAccountJson.tkAmt = Math.Abs(PayValue);
                     TmpLsts.Add(tmpAccountJson);

                     ResultModel<CustReturnData> tmpResultModel = null;

                     // The delegate runs inside FrmWaiting and assigns tmpResultModel through the
                     // closure, so the result is only read after ShowDialog has returned.
                     FrmWaiting objForm = new FrmWaiting(delegate
                     {
                         tmpResultModel = CustomerBLL.GetInstance().RefundCustCharge(TmpLsts);
                     }, 60, "正在飞速还款中,请稍后...", false, true);
                     objForm.StartPosition = FormStartPosition.CenterScreen;
                     objForm.ShowDialog();
                     // A non-empty Message on the waiting form is treated as failure: it is logged
                     // and shown, and the method returns false without reading tmpResultModel.
                     if (!string.IsNullOrEmpty(objForm.Message))
                     {
                         Log.SaveLogByBusiness(objForm.Message);
                         DrasaRiaMessageBox.ShowMsg(objForm.Message);
                         objForm.Dispose();
                         objForm = null;
                         GC.Collect();
                         GC.WaitForPendingFinalizers();
                         return false;
                     }
                     // The form is disposed and a collection is forced on the success path too,
                     // followed by a 50 ms pause before the result is examined.
                     objForm.Dispose();
                     objForm = null;
                     GC.Collect();
                     GC.WaitForPendingFinalizers();
                     System.Threading.Thread.Sleep(50);

                     string msg = "";
                     // This branch covers a failed call: the server's ErrorMessage is shown when
                     // there is one, otherwise a generic retry message.
                     if (!tmpResultModel.IsSuccess)
                     {
                         if (!string.IsNullOrEmpty(tmpResultModel.ErrorMessage))
                         {
                             msg = tmpResultModel.ErrorMessage;
                         }
                         else
                         {
                             msg = "还款失败！请稍后再试";
                         }
                         DrasaRiaMessageBox.ShowMsg(msg, "提示");
                         return false;
                     }
                     // Here the call went through but the server rejected the repayment with a
                     // code other than "0", so its own msg is shown.
                     if (tmpResultModel.IsSuccess && !tmpResultModel.Data.code.Equals("0"))
                     {
                         msg = tmpResultModel.Data.msg;
                         DrasaRiaMessageBox.ShowMsg(msg, "提示");
                         return false;
                     }
                     msg = "还款成功";
                     if (tmpResultModel.Data.code.Equals("0"))
                     {
                         // Only after the server confirms does each record get a fresh GUID id and
                         // get written to the local charge ledger through CustBLL.
                         TmpLsts.ForEach(p => { p.id = Utils.GuidToStringID(); });
                         CustBLL.GetInstance().AddCustChargeLedger(TmpLsts);
                     }
                     return true;
                 }
             }
         }


         //显示支付二维码
         public Bitmap GetSalesPayBitmapPath(string salesId, int width, int height, string content)
         {
                 // The content is encoded as a UTF-8 QR code at the requested pixel width and
                 // height with a one-module margin.
                 var options = new ZXing.QrCode.QrCodeEncodingOptions
                 {
                     DisableECI = true,
                     CharacterSet = "UTF-8",
                     Width = width,
                     Height = height,
                     Margin = 1 //不包括白框会自动放大图片
                 };
                 var qrCodeWriter = new ZXing.BarcodeWriter
                 {
                     Format = ZXing.BarcodeFormat.QR_CODE,
                     Options = options
                 };
                 var qrCodeData = qrCodeWriter.Encode(content);
                 // The image is saved as printImage\<salesId>.bmp under the application's startup
                 // folder, and the directory is created on first use.
                 string filePath = string.Format(@"{0}\printImage", System.Windows.Forms.Application.StartupPath);
                 if (!Directory.Exists(filePath))
                 {
                     Directory.CreateDirectory(filePath);
                 }
                 filePath = string.Format(@"{0}\{1}.bmp", filePath, salesId);
                 var imageBitmap = qrCodeWriter.Write(qrCodeData);
                 imageBitmap.Save(filePath, System.Drawing.Imaging.ImageFormat.Bmp);
                 // The same Bitmap that was saved to disk is returned, so the caller has it both
                 // in memory and as a file.
                 return imageBitmap;
         }
         


         //整理销售数据
         public bool GetSalesData(List<SalesDetailMaster> lstSales, PaymentMaster payment, CustMaster objCust,
             decimal ttlFactPayAmt, decimal ttlDiscAmt, string remark, out SalesCommonMaster salesCommon,
             bool isKbdInput = false,bool ydSpeedPay=false,bool isFoodCash=false)
         {
             // salesCommon is set to null first, so every early false return leaves the out value
             // null.
             salesCommon = null;
             bool successFlag = true;
             // For a member sale outside ydSpeedPay mode, ttlUseRecharge must cover ttlFactPayAmt;
             // for example, a balance of 80 against a payment of 100 refuses the sale.
             if (objCust != null && objCust.ttlUseRecharge < ttlFactPayAmt && !ydSpeedPay)
             {
                 DrasaRiaMessageBox.ShowMsg("储值卡余额不足!");
                 return false;
             }
             if (objCust != null&& !ydSpeedPay)
             {
                 // Unless IsOpenCustPayNoneedPwd is "1", the keypad password check and then the
                 // identity check must both pass, and either one failing aborts the sale.
                 if (SysConfig.GetInstance().SysINIData.IsOpenCustPayNoneedPwd != "1")
                 {
                     //验证小键盘密码
                     bool open = CommonFormSet.GetInstance().VerifyKeyboard(isKbdInput, objCust);
                     if (!open)
                     {
                         return false;
                     }
                     //验证身份
                     if (!CommonFormSet.GetInstance().VerifyIdentity(true, objCust))
                     {
                         return false;
                     }
                 }
             }
             // GetLstSaleDetail overwrites successFlag, so a failure reported by GetSalesH is
             // checked before the detail lines are built.
             SalesHMaster objSalesHMaster = GetSalesH(lstSales, objCust, ttlFactPayAmt, ttlDiscAmt, remark, out successFlag);
             if (!successFlag)
             {
                 return false;
             }
             List<SalesDetailMaster> lstSalesDetailMaster = GetLstSaleDetail(objSalesHMaster, lstSales, objCust, ttlFactPayAmt, ttlDiscAmt, out successFlag); ;
             if (!successFlag)
             {
                 return false;
             }
             // Each detail line contributes SalesAmt + AdditionAmt + DicItemAmt, and the sum must
             // equal the header SalesAmt exactly; lines of 10+0+0 and 5+1+0 give 16, so the header
             // must be 16. When both flags are set, the ydSpeedPay log message overrides the
             // isFoodCash one.
             decimal tmpSalesAmt = lstSalesDetailMaster.Sum(p => p.SalesAmt + p.AdditionAmt + p.DicItemAmt);
             if (objSalesHMaster.SalesAmt != tmpSalesAmt)
             {
                 string msg = "会员速结-->销售主单金额和销售明细金额不相等,不允许销售!估计是第三方插件或者人为篡改数据,导致销售金额异常,请尽快检查!";

                 if (isFoodCash)
                 {
                     msg = "餐饮称重收银-->销售主单金额和销售明细金额不相等,不允许销售!估计是第三方插件或者人为篡改数据,导致销售金额异常,请尽快检查!";
                 }
                 if (ydSpeedPay)
                 {
                     msg = "移动支付快速结账-->销售主单金额和销售明细金额不相等,不允许销售!估计是第三方插件或者人为篡改数据,导致销售金额异常,请尽快检查!";
                 }
                 Log.SaveLogByBusiness(msg);
                 DrasaRiaMessageBox.ShowMsg("第三方插件或者人为篡改数据,导致销售金额异常,请检查后再试!!");
                 return false;
             }
             PointLedgerMaster objPointMaster;
             // The point ledger is built with decimal.Zero as the third argument, and its first
             // entry records the member's current ttlPoints as the balance before this sale.
             List<PointLedgerMaster> lstPointLedgerMaster = GetLstPointLedger(objSalesHMaster, lstSalesDetailMaster, decimal.Zero, objCust, out objPointMaster);
             if (lstPointLedgerMaster != null && lstPointLedgerMaster.Count > 0)
             {
                 lstPointLedgerMaster[0].beforePointValue = objCust.ttlPoints;
             }
             lstSalesDetailMaster.ForEach(p =>
             {
                 // Every line takes the configured quantity precision and the header's SalesType.
                 p.QtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
                 p.SalesType = objSalesHMaster.SalesType;
                 // Some electronic-barcode lines are priced back to RetailPrice: the sales price
                 // must exceed retail, OrgSalesAmt must be nonzero, there must be no single
                 // discount price, the full barcode quantity must be sold, and the measure flag
                 // must be Z or S.
                 if (p.SalesPrice > p.RetailPrice && p.ElecBarItem && p.OrgSalesAmt != decimal.Zero && p.SingleDiscPrice == decimal.Zero
                    && p.SalesQty == p.ElecBarQty)
                 {
                     if (p.MeasureFlag.Equals("Z") || p.MeasureFlag.Equals("S"))
                     {
                         p.SalesPrice = p.RetailPrice;
                     }
                 }
                 // For item code 999999999, cost equals the sales price unless IsNoCodeProfit is
                 // set. In that case it is derived from BaseNoCodeProfitRate: price 20 at rate 25
                 // gives 20*75/100 = 15. A rate outside 1..100 leaves CostPrice unchanged.
                 if (p.ItemCode.Equals("999999999"))
                 {
                     if (!SysConfig.GetInstance().G_BaseParamConfig.IsNoCodeProfit)
                     {
                         p.CostPrice = p.SalesPrice;
                     }
                     else
                     {
                         decimal noCodeRate = SysConfig.GetInstance().G_BaseParamConfig.BaseNoCodeProfitRate;
                         if (noCodeRate >= 1 && noCodeRate <= 100)
                         {
                             p.CostPrice = DataParse.GetDecimal(p.SalesPrice * (100 - noCodeRate) / 100);
                         }
                     }
                 }
             });

             // Stock is inserted only when the store's ParentId is empty.
             bool InsertStock = string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId) ? true : false;

             SalesCommonMaster objNewSales = new SalesCommonMaster();
             objNewSales.GroupSalesCost = SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1" ? true : false;
             objNewSales.objSalesH = objSalesHMaster;
             objNewSales.lstSalesDetail = lstSalesDetailMaster;
             SalesPayMaster salesPay = null;
             // In ydSpeedPay mode no pay record is built, lstSalesPay stays unset and no business
             // order is saved here.
             if (!ydSpeedPay)
             {
                 salesPay = GetSalePay(objSalesHMaster, payment, remark); ;
                 List<SalesPayMaster> lstSalesPayMaster = new List<SalesPayMaster>() { salesPay };
                 objNewSales.lstSalesPay = lstSalesPayMaster;
             }
             objNewSales.pointLedger = lstPointLedgerMaster;
             objNewSales.TradeType = SysConfig.GetInstance().TradeType;
             objNewSales.InsertStock = InsertStock;
             objNewSales.IsBaseBounsNegGp = SysConfig.GetInstance().G_BaseParamConfig.IsBaseBounsNegGp;
             // Pending coupons from SysConfig are attached only when the store has a StoreSysCode
             // and the coupon list is non-empty.
             if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) && SysConfig.GetInstance().pCouponHList != null
                 && SysConfig.GetInstance().pCouponHList.Count > 0)
             {
                 objNewSales.IsPushCoupons = true;
                 objNewSales.pCouponHList = SysConfig.GetInstance().pCouponHList;
             }
             if (!ydSpeedPay)
             {
                 //保存业务订单日志
                 SaveBusinessOrder(payment,objNewSales, salesPay);
             }
             salesCommon = objNewSales;
             // By this point successFlag is always true, because every failure above has already
             // returned false.
             return successFlag;
         }

         /// <summary>
         /// 保存业务订单日志
         /// </summary>
         public static void SaveBusinessOrder(PaymentMaster payment,SalesCommonMaster SalesCommon, SalesPayMaster salePay)
         {
             // The whole sale and its pay record are serialized to JSON and stored together with
             // the header's id, number, amount and cashier, with business type "S", both statuses
             // at 0 and an empty PayChannel.
             JsonFile<SalesCommonMaster> jsonFileRecord = new JsonFile<SalesCommonMaster>();
             string BusinessContent = jsonFileRecord.GetJsonString(SalesCommon);
             JsonFile<SalesPayMaster> jsonFileRecordPay = new JsonFile<SalesPayMaster>();
             string PayInfo = jsonFileRecordPay.GetJsonString(salePay);
             TBLog.BusinessOrder businessOrder = new TBLog.BusinessOrder()
             {
                 Id = Utils.GuidToStringID(),
                 OrderId = SalesCommon.objSalesH.Id,
                 OrderNo = SalesCommon.objSalesH.SalesNo,
                 OnlinePay = payment.OnlinePay,
                 PayChannel = "",
                 PayCode = payment.PayCode,
                 PayName = payment.PayName,
                 OrderAmt = SalesCommon.objSalesH.SalesAmt,
                 BusinessType = "S",
                 BusinessContent = BusinessContent,
                 PayInfo = PayInfo,
                 BusinessStatus = 0,
                 OrderStatus = 0,
                 CreatedBy = SalesCommon.objSalesH.CashierId,
                 CreatedTime = Utils.CurrentDateTimeToString
             };
             TBLog.BLog.GetInstance().SaveBusinessOrder(businessOrder);
         }
    }
}

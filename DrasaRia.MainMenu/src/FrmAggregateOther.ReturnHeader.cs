/*
 * Builds the data for a sales return on this form. SetReturnSalesH fills a new return header from
 * the original sale and the current session: the staff member, POS, store, handover and current
 * time. It marks the header as type "R" in the Create state. ReturnPayClass then loads the return
 * form model from the form's own fields and both headers. Because ReturnPayClass reads the return
 * header's CustId, which SetReturnSalesH sets, the header should be filled first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using System.Linq;
using Newtonsoft.Json;
using CommonHelper;
using DrasaRia.API;
using DrasaRia.SysManage;
using DrasaRia.CustManageUI;
using DrasaRia.TBLog;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOther:BaseForm
    {
        #region 封装类
        private void SetReturnSalesH(SalesHMaster objReturnSalesH,
        SalesHMaster objSalesH, List<SalesDetailMaster> newReturnList)
        {
            objReturnSalesH.CreatedBy = StaffId;
            objReturnSalesH.CreatedTime = Utils.CurrentDateTimeToString;
            objReturnSalesH.CashierId = StaffId;
            objReturnSalesH.CashierName = StaffName;
            objReturnSalesH.CashierCode = StaffCode;
            objReturnSalesH.ChangeAmt = 0;
            objReturnSalesH.ObjectState = DataState.Create;
            objReturnSalesH.POSId = POSId;
            // Sales date and time are the moment of the return, not those of the original sale.
            objReturnSalesH.SalesDate = Utils.CurrentDateToString;
            objReturnSalesH.SalesType = "R";
            objReturnSalesH.SaleStatus = objSalesH.SaleStatus;
            objReturnSalesH.StoreId = StoreId;
            objReturnSalesH.StoreCode = StoreId;
            objReturnSalesH.SalesTime = Utils.CurrentDateTimeToString;
            objReturnSalesH.BirthDay = objSalesH.BirthDay;
            objReturnSalesH.CustCode = objSalesH.CustCode;
            objReturnSalesH.CustGradeCode = objSalesH.CustGradeCode;
            objReturnSalesH.CustGradeId = objSalesH.CustGradeId;
            objReturnSalesH.CustGradeName = objSalesH.CustGradeName;
            objReturnSalesH.CustId = objSalesH.CustId;
            objReturnSalesH.CustName = objSalesH.CustName;
            objReturnSalesH.PayInfo = objSalesH.PayInfo;
            objReturnSalesH.CustPhone = objSalesH.CustPhone;
            // Id and SalesNo link the return back to the sale it reverses.
            objReturnSalesH.ReturnSalesId= objSalesH.Id;
            objReturnSalesH.ReturnSalesNo = objSalesH.SalesNo;
            // The retail amount is copied from the whole original sale, not reduced to the
            // returned lines.
            objReturnSalesH.RetailAmt = objSalesH.RetailAmt;
            // Quantity is negative for a return, and a null ReturnQty counts as zero. For example,
            // ReturnQty values of 1.5, null and 2 with QtyNumber 2 give -3.5. An empty list gives
            // 0.
            objReturnSalesH.SalesQty = -Math.Round(newReturnList.Sum(p => p.ReturnQty ?? 0), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            objReturnSalesH.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            objReturnSalesH.SalesmanId1 = objSalesH.SalesmanId1;
            objReturnSalesH.SalesmanCode1 = objSalesH.SalesmanCode1;
            objReturnSalesH.SalesmanName1 = objSalesH.SalesmanName1;
            objReturnSalesH.HandoverId = SysConfig.GetInstance().HandoverHId;
            objReturnSalesH.FullOrderTTLDiscAmt = objSalesH.FullOrderTTLDiscAmt;
            objReturnSalesH.SingleTTLDiscAmt = objSalesH.SingleTTLDiscAmt;
        }

        private void ReturnPayClass(SalesReturnModel.ReturnFormModel returnFormModel, SalesHMaster objReturnSalesH, SalesHMaster objSalesH)
        {
            returnFormModel.title = "退货";
            // The refund amount comes from the form's amtCost field, not from the header.
            returnFormModel.amtReturn = amtCost;
            returnFormModel.strCustId = objReturnSalesH.CustId;
            returnFormModel.objReturn = objReturnSalesH;
            returnFormModel.strSalesNo = objSalesH.SalesNo;
            returnFormModel.strId = objSalesH.Id;
            // Pay count, point and deduct values and flags, and the pay list are taken as they
            // currently stand on the form.
            returnFormModel.intPayNumber = payNumber;
            returnFormModel.boolCustCharge = isCustCharge;
            returnFormModel.objSalesH = objSalesH;
            returnFormModel.pointValue = pointValue;
            returnFormModel.isReturnPoint = isPoint;
            returnFormModel.lstSalesPays = lstSalesPays;
            returnFormModel.deductValue = deductValue;
            returnFormModel.isReturnDeduct = isDeduct;
            returnFormModel.isYHHPay = isYHJ;
            // Keeps what the customer originally paid, alongside the refund amount.
            returnFormModel.OriginalPayAmt = objSalesH.PayAmt;
        }
        #endregion
    }
}

/*
 * Decides whether the selected sale may be returned, running a fixed sequence of checks and
 * stopping at the first that fails. The checks cover staff permission, merchant login, the form's
 * selected sale record and its type, the detail lines' return quantities and remarks, and the
 * header remark. Each failure except the permission one shows a message box before returning.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia.API;
    using DrasaRia.Common;
    using DrasaRia.ItemManage.Entity;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;


    public partial class FrmAggregateOtherYun : BaseForm
    {
        /// <summary>
        /// Returns true when the return must be blocked and false when every check passes.
        /// </summary>
        private bool ReturnLogicCheck(sales objSalesH, List<SalesDetailMaster> lstDetail)
        {
            bool blocked = false;
            string message = "";
            // Blocks only when both the login staff's flag and the staff rule lookup deny returns;
            // this path shows no message and instead re-enables and recolours the return button.
            if (!SysConfig.GetInstance().G_LoginStaff.TicketReturn && !GetStaffRule(DrasaRia.BaseForm.Authorize.TicketReturn, base.StaffCode))
            {
                blocked = true;
                this.btnReturn.Enabled = true;
                this.btnReturn.BackColor = ColorTranslator.FromHtml("#0099CB");
                return blocked;
            }
            if (!VerifyLogin(ref message))
            {
                blocked = true;
                DrasaRiaMessageBox.ShowMsg("商家密码错误或者网络异常,不允许退货.", new int[0]);
                return blocked;
            }
            if (this.objSalesHMaster == null)
            {
                blocked = true;
                DrasaRiaMessageBox.ShowMsg("请选中需要退货的单据!", new int[0]);
                return blocked;
            }
            // Only types "S" and "W" pass, and the type is read from the form's field rather than
            // the objSalesH parameter.
            if ((this.objSalesHMaster.salesType != "S") && (this.objSalesHMaster.salesType != "W"))
            {
                blocked = true;
                DrasaRiaMessageBox.ShowMsg("退货必须是销售单据和批发单据", new int[0]);
                return blocked;
            }
            if (lstDetail == null)
            {
                blocked = true;
                DrasaRiaMessageBox.ShowMsg("商品退货信息为空，不允许退货", "商品退货", new int[0]);
                return blocked;
            }
            // A null ReturnQty counts as zero, so at least one line needs a positive quantity.
            if (lstDetail.FirstOrDefault<SalesDetailMaster>(p => p.ReturnQty.GetValueOrDefault() > 0M) == null)
            {
                blocked = true;
                DrasaRiaMessageBox.ShowMsg("请输入需要退货的数量.", "商品退货", new int[0]);
                return blocked;
            }
            // A line with ReturnQty 3 and AllowReturnQty 2 blocks; equal values pass.
            if (lstDetail.FirstOrDefault<SalesDetailMaster>(p => p.ReturnQty.GetValueOrDefault() > p.AllowReturnQty) != null)
            {
                blocked = true;
                DrasaRiaMessageBox.ShowMsg("请确保所有退货数量小于等于可退数量.", "商品退货", new int[0]);
                return blocked;
            }
            foreach (SalesDetailMaster detail in lstDetail)
            {
                // A remark of exactly 50 characters passes.
                if (!string.IsNullOrEmpty(detail.ReturnRemark) && (detail.ReturnRemark.Length > 50))
                {
                    blocked = true;
                    DrasaRiaMessageBox.ShowMsg("退货单品备注字符长度超过50.", "商品退货", new int[0]);
                    return blocked;
                }
            }
            // A null header skips this remark check.
            if ((objSalesH != null) && (!string.IsNullOrEmpty(objSalesH.remark) && objSalesH.remark.Contains("会员消费满额返现")))
            {
                blocked = true;
                DrasaRiaMessageBox.ShowMsg("会员消费满额返现的销售单不支持退货.", "商品退货", new int[0]);
                return blocked;
            }
            return blocked;
        }

    }
}

/*
 * Implements the member quick-pay (会员速结) flow and other toolbar actions of the grid sales form.
 * The actions are showing the member pay dialog, opening the business order list, adding weight to
 * a weighed line, assigning a salesperson and opening the cash drawer. CustPay runs its steps in a
 * fixed order: network check, merchant login check, building the sale, online charge, saving, then
 * clearing the screen. Line edits work on the SalesDetailMaster bound to the grid's current row.
 * Each line edit ends with CommonSales.RefreshAllSalesByProm, so promotions and totals are
 * recalculated for SelectedCustomer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using DrasaRia.Common;
using DrasaRia;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.GoodTraffic;
using Newtonsoft.Json;
using DrasaRia.Sockets;
using DrasaRia.StockManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.Pay;
using System.Net.Http;
using DrasaRia.API;

namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain : BaseForm
    {
        /// <summary>
        /// 会员速结
        /// </summary>
        private bool CustPay(PaymentMaster adPay, decimal nShopTTLSalesAmt)
        {
            //判断网络是否正常
            if (!GetNetStateIsOk())
            {
                DrasaRiaMessageBox.ShowMsg(" 网络不在线，请尽快检查网络环境！");
                return false;
            }
            // VerifyLogin may fill msg through ref; when it comes back empty, a generic message
            // about a changed cloud password or a network error is shown instead.
            string msg = "";
            //校验商户是否正常
            bool bl = VerifyLogin(ref msg);
            if (!bl)
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    DrasaRiaMessageBox.ShowMsg(msg);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("云端修改过商户密码或者网络异常!");
                }
                return false;
            }

            // eA stays at its default unless OnLineAdPay sets it, and only ToSignIn leads to
            // clearing the sale after a failed charge.
            ReturnType eA = default(ReturnType);
            SalesCommonMaster result;
            // GetSalesData builds the complete sale into result, and the online charge below uses
            // only the first entry of result.lstSalesPay. A false return stops here with nothing
            // saved.
            if (!CommonSales.GetInstance().GetSalesData(G_SaleHGridInfo.SalesItemList, adPay, SelectedCustomer, nShopTTLSalesAmt, 0, "会员速结", out result, IsKbdInput))
            {
                return false;
            }
            //在线结算
            if (!CommonSales.GetInstance().OnLineAdPay(result.lstSalesPay[0], ref SelectedCustomer, ref eA, nShopTTLSalesAmt, 0, null, 0, result.pointValue))
            {
                // ToSignIn means the charge may or may not have gone through. The screen is
                // cleared so the order can be handled later from the abnormal orders list, and the
                // sale is not saved here.
                if (eA == ReturnType.ToSignIn)
                {
                    //出错，返回待处理
                    DrasaRiaMessageBox.ShowMsg("当前支付状态不明确,请稍后前往异常单处理!", "提示");
                    SalesCompleteByClear(true);
                }

                return false;
            }

            // The sale is saved only after the online charge succeeded, and before the screen is
            // cleared.
            CommonSales.GetInstance().SaveSalesData(result, AllowPrint,SelectedCustomer);

            //清空数据重新计算
            SalesCompleteByClear(true);
            txtKeyword.Focus();
            // Puts the caret at the end of the keyword box so scanning can go on right away.
            this.txtKeyword.Select(this.txtKeyword.Text.Length, 0);
            return true;
        }

       

        /// <summary>
        /// 显示会员速结窗体
        /// </summary>
        private void ShowCustPay(decimal payAmt)
        {
            // With a member already selected, the dialog is opened with an amount of 0 rather than
            // the passed amount.
            if (SelectedCustomer != null)
            {
                payAmt = 0;
            }
            using (FrmCustPay frm = new FrmCustPay(payAmt))
            {
                frm.SelectCustomer = SelectedCustomer;//会员信息
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.WindowState = FormWindowState.Normal;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    SalesCompleteByClear(true);//结算完成之后清空界面数据
                }
                // Runs whether the dialog was confirmed or cancelled.
                BaseIsShowYdPay();
            }
        }

        private void BtnBusinessOrderClick(object sender, EventArgs e)
        {
            using (DrasaRia.FrmBusinessOrder frm = new DrasaRia.FrmBusinessOrder())
            {
                // "S" is the business type handed to the order list.
                frm.BusinessType = "S";
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.WindowState = FormWindowState.Normal;
                frm.ShowDialog();
                // The abnormal order count is read again after the dialog closes, since work done
                // in it can change the count.
                this.lblabnormal.Text = DrasaRia.SysConfig.GetInstance().abnormalNumber.ToString();
            }
            txtKeyword.Focus();
            this.txtKeyword.Select(this.txtKeyword.Text.Length, 0);
        }

        private void RefreshICReadDataByProm(bool IsOpenAutoReadCard, string custCode)
        {
            // The card number is the text before the first "F", so custCode must contain an "F";
            // for example, "1234F..." gives "1234".
            txtVip.Text = custCode.Substring(0, custCode.IndexOf("F"));

            st = ICInfo.rf_exit(icdev);
            // A zero status from rf_exit resets the device handle to 0.
            if (st == 0)
            {
                icdev = 0;
            }

            // Looks the member up by the number just placed in txtVip.
            QueryCust(txtVip.Text);
        }

        private void RefreshICSeekCardByProm(string snrstr)
        {
            // Here the card serial is used unchanged as the member number.
            txtVip.Text = snrstr;
            st = ICInfo.rf_exit(icdev);
            if (st == 0)
            {
                icdev = 0;
            }

            QueryCust(txtVip.Text);
        }
        /// <summary>
        /// 下载支付方式
        /// </summary>
        public void DownLoadPay()
        {
            //下载支付方式
            PayConfiguration.PayParmerConfigurationExtend(StoreId, POSId, true);
        }

        private void BtnAddWeightClick(object sender, EventArgs e)
        {
            // Any exception ends the handler without a message.
            try
            {
                // The grid is bound to a List of SalesDetailMaster, and the current cell's row
                // index selects the line.
                var dt = this.bsSalesDetail.DataSource as List<DrasaRia.ItemManage.Entity.SalesDetailMaster>;
                if (dt != null && dt.Count > 0)
                {
                    DrasaRia.ItemManage.Entity.SalesDetailMaster objDetail = dt[dgvSales.CurrentCell.RowIndex];
                    // Weight is only added when scales are configured, the line is a weighed item
                    // and it did not come from an electronic barcode.
                    if (CommonFormSet.GetInstance().LstWeight != null && CommonFormSet.GetInstance().LstWeight.Count > 0 && objDetail.FlagType == MeasureFlagType.WEIGHT && !objDetail.ElecBar)
                    {
                        ItemMaster objItem = null;
                        if (DrasaRia.SysConfig.GetInstance().CacheSearchItem)
                        {
                            if (DrasaRia.SysConfig.GetInstance().G_LstItemCache != null && DrasaRia.SysConfig.GetInstance().G_LstItemCache.Count > 0)
                            {
                                // The cache lookup compares Id case-insensitively, and a miss
                                // falls through to the SQLite query by id.
                                objItem = DrasaRia.SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => string.Compare(p.Id, objDetail.ItemId, true) == 0);
                            }
                        }
                        if (objItem == null)
                        {
                            string strWhere = " and id = @id ";
                            List<ItemMaster> result = ItemBLL.getInstance().GetModelList(strWhere, new SQLiteParameter[] { new SQLiteParameter("@id", objDetail.ItemId) });
                            if (result != null && result.Count > 0)
                            {
                                objItem = result[0];
                            }
                        }
                        if (objItem == null)
                        {
                            DrasaRiaMessageBox.ShowMsg("当前商品存在异常,请同步数据后再试!");
                            return;
                        }

                        // The weight window writes into a clone, so the grid line keeps its old
                        // quantity if the read fails.
                        DrasaRia.ItemManage.Entity.SalesDetailMaster newDetail = DrasaRia.Common.Clone<SalesDetailMaster>.GetObject(objDetail);
                        //打开获取重量窗口
                        if (!CommonSales.OpenWinWeight(objItem, newDetail, null, false))
                        {
                            DrasaRiaMessageBox.ShowMsg("当前商品获取重量失败,请检查设备是否正常再试!");
                            return;
                        }
                        var _getWeight = newDetail.SalesQty;
                        //小于0不处理
                        if (_getWeight < 0)
                        {
                            // A negative reading is dropped, while a reading of 0 still passes and
                            // changes nothing.
                            return;
                        }

                        // The line is found again in SalesItemList by id, so the added quantity
                        // lands on the list the promotion refresh works from.
                        objDetail = G_SaleHGridInfo.SalesItemList.Find(p => p.id.Equals(objDetail.id));
                        // The new weight is added to the existing quantity; for example, 0.50 plus
                        // a reading of 0.30 gives 0.80.
                        objDetail.SalesQty += _getWeight;
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, Common.BtnOperateType.After);
                    }
                }
            }
            catch
            {

            }
        }

        private void BtnAddWeightMouseUp(object sender, MouseEventArgs e)
        {
            // InitForm runs before the weight button is highlighted with the selected background
            // and white text.
            InitForm();
            this.BtnAddWeight.BackgroundImage = DrasaRia.Resources.IconResource.selectBtn_Grid;
            this.BtnAddWeight.ForeColor = Color.White;
        }

        private void BtnSalesManClick(object sender, EventArgs e)
        {
            try
            {
                var dt = this.bsSalesDetail.DataSource as List<DrasaRia.ItemManage.Entity.SalesDetailMaster>;
                if (dt != null && dt.Count > 0)
                {
                    DrasaRia.ItemManage.Entity.SalesDetailMaster objDetail = dt[dgvSales.CurrentCell.RowIndex];
                    using (DrasaRia.FrmSelectSalesman frm = new DrasaRia.FrmSelectSalesman())
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            // Only a confirmed dialog changes the line; cancelling leaves its
                            // salesperson untouched.
                            objDetail.SalespersonId = frm.ReturnStaffId;
                            objDetail.SalespersonName = frm.ReturnStaffName;
                            objDetail.SalespersonCode = frm.ReturnStaffCode;
                            // The commission rate is copied onto the line together with the staff
                            // id, name and code.
                            objDetail.SalesDeductRate = frm.ReturnSalesDeductRate;//导购提成比例
                            // BtnOperateType.SalesMan marks the refresh as coming from a
                            // salesperson change.
                            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, Common.BtnOperateType.SalesMan);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 打开钱箱
        /// </summary>
        private void picOpenMoney_Click(object sender, EventArgs e)
        {
            // Focus goes back to the keyword box afterwards so input can continue.
            OpenMoneyBox();
            txtKeyword.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components only on an explicit dispose, then lets the
            // base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

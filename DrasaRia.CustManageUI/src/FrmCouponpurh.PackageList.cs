/*
 * Handles the package-sale side of the purchase form. It pages LstPackage into a fixed set of
 * reused UCGiftPgRow controls in FlowGiftPgPanel, and the shared CurUCGiftPgRow field tracks the
 * selected row. Each selection change rewrites lblTotal and lblAmt. The coupon side adds searched
 * coupons to the dgvAct grid and totals them into the same labels, and the two mode buttons switch
 * modes and recompute the labels. Vertify_Banding reads lblAmt back as the amount to pay, so those
 * labels carry the selection into payment; the remaining methods build payment, handover and print
 * records and re-query a pending online order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    using DrasaRia.CommonTool;
    using DrasaRia.CustManage.BLL;
    using DrasaRia.CustManage.Entity;
    using DrasaRia.ItemManage.BLL;
    using DrasaRia.SysManage.BLL;
    using Common;
    using TBLog;
    using TControl;
    using DrasaRia.Pay.CommBLL;
    using TLog;
    using TData;
    using System.Linq;
    using DrasaRia.ItemManageUI;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.Device;

    public partial class FrmCouponpurh : BaseForm
    {
        private void BindPackage(int nPageIndex)
        {
            #region 礼包
            // The label shows the page as "current/total", for example "2/3".
            lblPage.Text = string.Format("{0}/{1}", nPageIndex, PageTtlSize);
            // Pages are chosen by the 1-based LineNo, not by list position; with PageSize 6, page
            // 2 takes LineNo 7 through 12.
            List<CustGiftPackage> lstPg = LstPackage.FindAll(p => p.LineNo >= (nPageIndex - 1) * PageSize + 1 && p.LineNo <= nPageIndex * PageSize);
            int dataCnt = 0;
            if (lstPg != null && lstPg.Count > 0)
            {
                dataCnt = lstPg.Count;
                for (int i = 0; i < lstPg.Count; i++)
                {
                    CustGiftPackage cgp = lstPg[i];
                    // Every package on the page starts unchecked, so only the first row below ends
                    // up selected after a page is bound.
                    cgp.Check = false;
                    cgp.ChoiceImage = UnCkImage;

                    // The i-th package goes into the i-th reused row control, so the panel must
                    // already hold at least PageSize rows, and every row must be a UCGiftPgRow.
                    UCGiftPgRow ucGP = FlowGiftPgPanel.Controls[i] as UCGiftPgRow;
                    ucGP.Visible = true;
                    ucGP.BtnPackage.RectColor = (i == 0) ? CurRowColor : UnRowColor;
                    if (i == 0)
                    {
                        cgp.Check = true;
                        cgp.ChoiceImage = CheckImage;
                        CurUCGiftPgRow = ucGP;
                    }
                    ucGP.SetDataSource(cgp);
                    // Rows are reused on every page bind, so the handler is removed before being
                    // added to keep exactly one subscription per row.
                    ucGP.SelectedItem -= PackageRowSelectedItem;
                    ucGP.SelectedItem += PackageRowSelectedItem;
                }
            }
            // Rows past the data on this page are hidden and lose their click handler, so a short
            // last page leaves no clickable empty rows.
            for (int i = dataCnt; i < PageSize; i++)
            {
                FlowGiftPgPanel.Controls[i].Visible = false;
                UCGiftPgRow ucgp = FlowGiftPgPanel.Controls[i] as UCGiftPgRow;
                ucgp.Visible = false;
                ucgp.SelectedItem -= PackageRowSelectedItem;
                // A hidden row can still hold a package from an earlier page; that package object
                // lives in LstPackage, so it is unchecked here. Rows with no data only get the
                // unchecked picture.
                if (ucgp.CurGiftPackageDetail != null)
                {
                    ucgp.CurGiftPackageDetail.ChoiceImage = UnCkImage;
                    ucgp.CurGiftPackageDetail.Check = false;
                }
                else
                {
                    ucgp.PicImage.BackgroundImage = UnCkImage;
                }
            }
            lblTotal.Text = "0";
            lblAmt.Text = "0";
            // The labels follow the checked state of the current row: 1 and its sales price, or 0
            // and 0.
            if (CurUCGiftPgRow != null)
            {
                CustGiftPackage cgp = CurUCGiftPgRow.CurGiftPackageDetail;
                bool bCk = cgp.Check;
                lblTotal.Text = (bCk ? 1 : 0).ToString();
                lblAmt.Text = (bCk ? cgp.salesPrice : 0).ToString();
            }
            #endregion


        }
        /// <summary>
        /// Click handler for a package row, giving single selection. Clicking the already current
        /// package (matched by id) toggles it on or off. Clicking another package first unchecks
        /// the current one, then checks the clicked one through PackageRowChanged.
        /// </summary>
        private void PackageRowSelectedItem(UCGiftPgRow packageRow)
        {
            lblTotal.Text = "0";
            lblAmt.Text = "0";
            if (CurUCGiftPgRow != null)
            {
                CustGiftPackage curCusGP = CurUCGiftPgRow.CurGiftPackageDetail;
                CustGiftPackage hitCusGP = packageRow.CurGiftPackageDetail;
                if (curCusGP.id.Equals(hitCusGP.id))
                {
                    // Same package clicked again: its check is flipped, so a second click on a
                    // selected package clears the amount to 0.
                    hitCusGP.Check = !hitCusGP.Check;
                    hitCusGP.ChoiceImage = hitCusGP.Check ? CheckImage : UnCkImage;
                    packageRow.PicImage.BackgroundImage = hitCusGP.ChoiceImage;
                    packageRow.BtnPackage.RectColor = hitCusGP.Check ? CurRowColor : UnRowColor;

                    CurUCGiftPgRow = packageRow;
                    lblTotal.Text = (hitCusGP.Check ? 1 : 0).ToString();
                    lblAmt.Text = (hitCusGP.Check ? hitCusGP.salesPrice : 0).ToString();
                    return;
                }
                else
                {
                    // The previous package is unchecked before the new one is toggled, so at most
                    // these two rows change.
                    curCusGP.Check = false;
                    curCusGP.ChoiceImage = curCusGP.Check ? CheckImage : UnCkImage;
                    CurUCGiftPgRow.PicImage.BackgroundImage = curCusGP.ChoiceImage;
                    CurUCGiftPgRow.BtnPackage.RectColor = curCusGP.Check ? CurRowColor : UnRowColor;
                }
            }
            // When there was no current row, or it was just unchecked, the clicked row is toggled;
            // an unchecked row becomes checked.
            PackageRowChanged(packageRow);
            CurUCGiftPgRow = packageRow;
            bool bCk = CurUCGiftPgRow.CurGiftPackageDetail.Check;
            lblTotal.Text = (bCk ? 1 : 0).ToString();
            lblAmt.Text = (bCk ? CurUCGiftPgRow.CurGiftPackageDetail.salesPrice : 0).ToString();
        }
        private void PackageRowChanged(UCGiftPgRow packageRow)
        {
            // Flips a row's check state and redraws its picture and border to match; a row without
            // a package is drawn unchecked.
            if (packageRow != null)
            {
                CustGiftPackage cusGP = packageRow.CurGiftPackageDetail;
                if (cusGP != null)
                {
                    cusGP.Check = !cusGP.Check;
                    cusGP.ChoiceImage = cusGP.Check ? CheckImage : UnCkImage;
                    packageRow.PicImage.BackgroundImage = cusGP.ChoiceImage;
                    packageRow.BtnPackage.RectColor = cusGP.Check ? CurRowColor : UnRowColor;
                }
                else
                {
                    packageRow.PicImage.BackgroundImage = UnCkImage;
                    packageRow.BtnPackage.RectColor = UnRowColor;
                }
            }
        }
        /// <summary>
        /// Moves the selection one row up or down within the shown page; it never changes page. At
        /// the top going up, or at the last control going down, the current row stays selected and
        /// the labels show it as bought.
        /// </summary>
        private void PackageRowUpDown(bool Up)
        {
            lblAmt.Text = "0";
            lblTotal.Text = "0";
            if (FlowGiftPgPanel.Controls != null && FlowGiftPgPanel.Controls.Count > 0)
            {
                // The current row's position in the panel decides whether there is a neighbour to
                // move to.
                int curIndex = FlowGiftPgPanel.Controls.IndexOf(CurUCGiftPgRow);
                if (Up)
                {
                    if (curIndex == 0)
                    {
                        lblTotal.Text = "1";
                        lblAmt.Text = CurUCGiftPgRow.CurGiftPackageDetail.salesPrice.ToString();
                        return;
                    }
                }
                else
                {
                    if (curIndex == FlowGiftPgPanel.Controls.Count - 1)
                    {
                        lblTotal.Text = "1";
                        lblAmt.Text = CurUCGiftPgRow.CurGiftPackageDetail.salesPrice.ToString();
                        return;
                    }
                }
                // Before the move, every row is cleared, both on screen and in its package's Check
                // flag, so only the newly chosen row ends up checked.
                foreach (UCGiftPgRow item in FlowGiftPgPanel.Controls)
                {
                    item.BtnPackage.RectColor = UnRowColor;
                    item.PicImage.BackgroundImage = UnCkImage;
                    if (item.CurGiftPackageDetail != null)
                    {
                        item.CurGiftPackageDetail.Check = false;
                        item.CurGiftPackageDetail.ChoiceImage = UnCkImage;
                    }
                }
                if (Up)
                {
                    CurUCGiftPgRow = FlowGiftPgPanel.Controls[curIndex - 1] as UCGiftPgRow;
                }
                else
                {
                    UCGiftPgRow nextUcGP = FlowGiftPgPanel.Controls[curIndex + 1] as UCGiftPgRow;
                    // Going down onto a hidden row means the page has no more data; the current
                    // row is re-selected and the selection stays put.
                    if (!nextUcGP.Visible)
                    {
                        CurUCGiftPgRow.BtnPackage.RectColor = CurRowColor;
                        CurUCGiftPgRow.PicImage.BackgroundImage = CheckImage;
                        if (CurUCGiftPgRow.CurGiftPackageDetail != null)
                        {
                            CurUCGiftPgRow.CurGiftPackageDetail.Check = true;
                            CurUCGiftPgRow.CurGiftPackageDetail.ChoiceImage = CheckImage;
                            lblTotal.Text = "1";
                            lblAmt.Text = CurUCGiftPgRow.CurGiftPackageDetail.salesPrice.ToString();
                            return;
                        }
                        lblTotal.Text = "0";
                        lblAmt.Text = "0";
                        return;
                    }
                    CurUCGiftPgRow = nextUcGP;
                }

                // The new current row is drawn selected. The labels show its price only when it
                // carries a package, otherwise 0.
                CurUCGiftPgRow.BtnPackage.RectColor = CurRowColor;
                CurUCGiftPgRow.PicImage.BackgroundImage = CheckImage;
                if (CurUCGiftPgRow.CurGiftPackageDetail != null)
                {
                    CurUCGiftPgRow.CurGiftPackageDetail.Check = true;
                    CurUCGiftPgRow.CurGiftPackageDetail.ChoiceImage = CheckImage;
                    lblTotal.Text = "1";
                    lblAmt.Text = CurUCGiftPgRow.CurGiftPackageDetail.salesPrice.ToString();
                    return;
                }
                lblTotal.Text = "0";
                lblAmt.Text = "0";
            }
        }
        /// <summary>
        /// Pages LstPackage PageSize at a time and shows the first page.
        /// </summary>
        private void LoadLstPackage()
        {
            // Ceiling division with at least one page: 13 packages at PageSize 6 give (13 + 5) / 6
            // = 3 pages, and an empty list still gives 1 so the label reads "1/1".
            PageTtlSize = Math.Max(1, (LstPackage.Count + PageSize - 1) / PageSize);
            PageIndex = 1;
            BindPackage(PageIndex);
        }

        /// <summary>
        /// Shows the member passed in by the caller, or blanks the labels when there is none.
        /// </summary>
        private void ShowCustomer()
        {
            // The name is shown as "name(code)"; with no customer both labels are blank.
            lblCustName.Text = SelectCustomer == null ? "" : string.Format("{0}({1})", SelectCustomer.custName, SelectCustomer.custCode);
            lblCustPhone.Text = SelectCustomer == null ? "" : SelectCustomer.custMobile;
        }

        /// <summary>
        /// 验证购买金额: the amount label holds the price of the chosen coupon or package.
        /// </summary>
        private bool Vertify_Banding(ref decimal payAmt)
        {
            // Text that does not parse, zero and negative amounts are all rejected. On a parse
            // failure TryParse leaves payAmt at 0 for the caller.
            if (!decimal.TryParse(lblAmt.Text.Trim(), out payAmt) || payAmt <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("购买金额不正确", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The payment record that is serialized into the order's PayInfo for recovery.
        /// </summary>
        private SalesPayMaster GetSalesPay(decimal payValue, string strTransId, string strRemark, string payType)
        {
            // Builds the payment record from CurrentPayment plus the form's POS, store and staff
            // ids. Each call gets a new GUID id. StoreCode and StoreId both take StoreId, Define1
            // carries the payType argument, and IsAllowChange is true only when AllowChange is 1.
            SalesPayMaster spm = new SalesPayMaster();
            spm.Id = Utils.GuidToStringID();
            spm.ChangeFlag = 0;
            spm.PayCode = CurrentPayment.PayCode;
            spm.PayId = CurrentPayment.Id;
            spm.POSId = POSId;
            spm.StoreId = StoreId;
            spm.PayName = CurrentPayment.PayName;
            spm.StoreCode = StoreId;
            spm.PayDate = Utils.CurrentDateToString;
            spm.PayAmt = payValue;
            spm.PayTransId = strTransId;
            spm.IsAllowChange = CurrentPayment.AllowChange == 1;
            spm.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            spm.LklRemark = "";
            spm.Remark = strRemark;
            spm.Define1 = payType;
            spm.OnlinePay = CurrentPayment.OnlinePay;
            spm.CreatedTime = Utils.CurrentDateTimeToString;
            spm.CreatedBy = StaffId;
            spm.Define2 = "";
            spm.AllowPoint = CurrentPayment.AllowPoint;
            return spm;
        }

        private void BtnRightClick(object sender, EventArgs e)
        {
            // Moves forward only while a later page exists, so on the last page the click does
            // nothing.
            if (PageIndex < PageTtlSize)
            {
                int nPageIndex = PageIndex + 1;
                if (nPageIndex <= PageTtlSize)
                {
                    PageIndex += 1;
                    BindPackage(PageIndex);
                }
            }
        }
        private void BtnLeftClick(object sender, EventArgs e)
        {
            // Moves back only while a page before exists; page 1 is the floor.
            if (PageIndex > 1)
            {
                int nPageIndex = PageIndex - 1;
                if (nPageIndex >= 1)
                {
                    PageIndex -= 1;
                    BindPackage(PageIndex);
                }
            }
        }
        private void BtnLiQuanClick(object sender, EventArgs e)
        {
            // The mode is written to the POS section of the INI file and to the in-memory config,
            // so the choice lasts beyond this form. The value "0" is the coupon mode that this
            // handler recomputes the labels for.
            INIFile.GetInstance().IniWriteValue("POS", INIType.GiftTicketType, "0");
            SysConfig.GetInstance().SysINIData.GiftTicketType = "0";
            LoadGiftTicketType();
            lblTotal.Text = "0";
            lblAmt.Text = "0";
            List<PosCoupondetail> lstCoup = dgvAct.DataSource as List<PosCoupondetail>;
            if (lstCoup != null && lstCoup.Count > 0)
            {
                lblTotal.Text = lstCoup.Count.ToString();
                // In coupon mode the total is the number of coupons in the grid, and the amount is
                // the sum of their retail price strings parsed to 2 decimals.
                lblAmt.Text = lstCoup.Sum(p => { return DataParse.GetDecimal(p.couponRetialPriceStr, 2); }).ToString();
            }
        }
        private void BtnLiBaoClick(object sender, EventArgs e)
        {
            // Same as the other mode button, but it stores "1" and recomputes the labels from the
            // current package row.
            INIFile.GetInstance().IniWriteValue("POS", INIType.GiftTicketType, "1");
            SysConfig.GetInstance().SysINIData.GiftTicketType = "1";
            LoadGiftTicketType();
            lblTotal.Text = "0";
            lblAmt.Text = "0";
            // The amount counts only when the current package is checked; with no current row both
            // labels stay 0.
            if (CurUCGiftPgRow != null && CurUCGiftPgRow.CurGiftPackageDetail != null)
            {
                CustGiftPackage cgp = CurUCGiftPgRow.CurGiftPackageDetail;
                bool bCk = cgp.Check;
                lblTotal.Text = (bCk ? 1 : 0).ToString();
                lblAmt.Text = (bCk ? cgp.salesPrice : 0).ToString();
                return;
            }
        }

        /// <summary>
        /// 查询 (券号): the cloud's saleable coupon of the number typed (GetAvailableCouponsDetailList) joins the
        /// coupons to sell, which btnOK_Click takes from the grid.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            var result = CustomerBLL.GetInstance().GetAvailableCouponsDetailList(StoreId, txtSearch.Text.Trim(), "", "", "");
            // A missing response body or any code other than "0" counts as failure. The message
            // shown is the server's msg when there is a body, otherwise the call's ErrorMessage.
            if (result.Data == null || result.Data.code != "0")
            {
                DrasaRiaMessageBox.ShowMsg(result.Data != null ? result.Data.msg : result.ErrorMessage, "提示");
                return;
            }
            List<PosCoupondetail> lstCoup = (dgvAct.DataSource as List<PosCoupondetail>) ?? new List<PosCoupondetail>();
            // Coupons whose id is already in the grid are skipped, so searching the same number
            // twice does not sell it twice.
            lstCoup.AddRange(new JsonFile<List<PosCoupondetail>>().GetInstanceByStr(result.Data.data).Where(p => !lstCoup.Any(c => c.id == p.id)));
            // The grid is cleared before being given the same list again; reassigning the same
            // list instance alone would not make the grid reread it.
            dgvAct.DataSource = null;
            dgvAct.DataSource = lstCoup;
            lblTotal.Text = lstCoup.Count.ToString();
            lblAmt.Text = lstCoup.Sum(p => { return DataParse.GetDecimal(p.couponRetialPriceStr, 2); }).ToString();
            txtSearch.Text = string.Empty;
        }

        /// <summary>
        /// Asks the payment channel whether the pending order in Border was paid. On success it
        /// returns the third-party order id and saves it, with BusinessStatus 1, through BLog. Any
        /// other outcome, including an exception, returns an empty string.
        /// </summary>
        private string QueryOrder()
        {
            string bRet = "";
            try
            {
                QueryPayMaster fast = new QueryPayMaster();
                fast.PayOrder = Border.OrderId;
                fast.PayChannelExent = Border.PayChannel;
                fast.PayWay = Border.PayCode;
                Log.SaveLogOnlinePay($"在线支付异常订单发起订单查询,单据号:{Border.OrderId},单据金额:{Border.OrderAmt},支付方式:{Border.PayCode},补单人:{base.StaffName}");
                QueryReturnMaster QRM = commPayBLL.CommQueryPay(fast);
                // Both return_code and result_code must equal the success code, compared without
                // case; either failing leaves the order untouched.
                if(string.Compare(QRM.return_code,PayCode.PaySUCCESS,true) == 0 && string.Compare(QRM.result_code,PayCode.PaySUCCESS,true) == 0)
                {
                    bRet = QRM.ThreeOrderID;
                    Border.PayReturnNo = bRet;
                    Border.BusinessStatus = 1;
                    BLog.GetInstance().UpdateBStatusByOrderId(new Common.TransferData() { BusinessStatus = "1", OrderId = Border.OrderId });
                    BLog.GetInstance().UpdateOrderByOrderId(Border);
                }
                else
                {
                    Log.SaveLogOnlinePay($"订单查询,单据号:{Border.OrderId},单据金额:{Border.OrderAmt},支付方式:{Border.PayCode},补单人:{base.StaffName}失败！");
                }
            }
            catch { }
            return bRet;
        }
        /// <summary>
        /// Turns a package ledger entry into a handover detail row for the current handover, with
        /// TAType "A". PayAmt and DocAmt both take the ledger payAmt, with null becoming 0; a null
        /// ledger gives null.
        /// </summary>
        private DrasaRia.SysManage.Entity.HandoverDetailMater GetHandoverDetail(CustgiftpackageledgerMaster custRechargeLedger)
        {
            if (custRechargeLedger != null)
            {
                return new DrasaRia.SysManage.Entity.HandoverDetailMater
                {
                    Id = Common.Utils.GuidToStringID(),
                    DocNo = custRechargeLedger.transNo,
                    DocType = custRechargeLedger.bizType,
                    TAType = "A",
                    DocId = custRechargeLedger.id,
                    PayDate = custRechargeLedger.transDate,
                    PayAmt = custRechargeLedger.payAmt.GetValueOrDefault(),
                    PayCode = custRechargeLedger.payCode,
                    PayName = custRechargeLedger.payName,
                    PayTime = custRechargeLedger.createdTime,
                    DocAmt = custRechargeLedger.payAmt.GetValueOrDefault(),
                    HandoverCode = CommonParam.GetInstance().HandoverCode,
                    HandoverId = SysConfig.GetInstance().HandoverHId,
                    POSId = base.POSId,
                    StoreId = base.StoreId,
                    StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName,
                    CreatedBy = base.StaffId,
                    CreatedTime = SysConfig.CurrentDateTimeString
                };
            }
            return null;
        }
        private CustPrintData GetPrintData(CustgiftpackageledgerMaster model)
        {
            // The recharge number is the third '-' separated part of transNo, so "A-B-C" gives
            // "C". A transNo with fewer than three parts throws here.
            string beforeRechargeNo = (model.transNo.Split('-')[2]).ToString();
            // Amounts and dates come from the ledger entry and running totals from SelectCustomer,
            // which must be set. couponCount is parsed from text by DataParse.GetInt.
            return new CustPrintData
            {
                id = model.custId,
                storeId = model.storeId,
                posId = model.posId,
                rechargeNo = beforeRechargeNo,
                custName = SelectCustomer.custName,
                custCode = SelectCustomer.custCode,
                rechargeAmt = model.payAmt.GetValueOrDefault(),
                ttlRecharge = SelectCustomer.ttlRecharge,
                preBalanceAmt = model.preBalanceAmt,
                PayName = model.payName,
                cardRemainAmt = SelectCustomer.ttlscRemainAmt,
                itemtimesAllCount = SelectCustomer.cardCount,
                couponAllCount = DataParse.GetInt(SelectCustomer.couponCount),
                Remark = model.remark,
                rechargeDate = model.transDate,
                ttlUseRecharge = SelectCustomer.ttlUseRecharge,
                salesmanrId = base.StaffId,
                salesmanName = base.StaffName,
                salesmanrCode = base.StaffCode,
            };
        }
        private void PicCloseClick(object sender, EventArgs e)
        {
            Close();
        }
        private void PicBusinessOrderClick(object sender, EventArgs e)
        {
            // The business order list opens modally, filtered by type "RGP", and is disposed when
            // it closes.
            using (FrmBusinessOrder frmBs = new FrmBusinessOrder())
            {
                frmBs.BusinessType = "RGP";
                frmBs.StartPosition = FormStartPosition.CenterScreen;
                frmBs.WindowState = FormWindowState.Normal;
                frmBs.ShowDialog();
            }
        }

        /// <summary>
        /// Designer-style dispose: the components container is released only on an explicit
        /// dispose, then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

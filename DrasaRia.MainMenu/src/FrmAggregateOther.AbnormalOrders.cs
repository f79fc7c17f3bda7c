/*
 * Lists abnormal online-payment orders and saves a chosen one as a sale, alongside the form's
 * keyboard shortcuts, date-range presets, screen-dependent layout and the print-detail toggle.
 * AbnormalData calls GetAbnormalData, which fetches business orders behind a waiting dialog and
 * turns each order's JSON into a SalesCommonMaster. It then binds the orders to dgvAbnormalH and
 * selects the first one. Clicking a header row runs BindChData, which changes the shared
 * lstSelect. ReplacementOrder reads lstSelect, so one of those two must run before it. It builds
 * the header, a single payment line and the detail lines, then saves them through SalesCommonBLL.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOther : BaseForm
    {
        /// <summary>
        /// Starts at 0 and is set to 1 by the first Enter press in FrmAggregateOther_KeyDown.
        /// </summary>
        private int InitScan;

        /// <summary>
        /// Maps function keys to the form's button handlers, passing null sender and args, so those
        /// handlers must not read them. F5 to F8 fire only while the matching button is Enabled, so
        /// a shortcut cannot run an action whose button is disabled.
        /// </summary>
        private void FrmAggregateOther_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                picClose_Click(null, null);
            }
            if (e.KeyCode == Keys.F11)
            {
                // The handler is detached while Checked is flipped in code, so
                // chKRefund_CheckedChanged does not fire. chKRefund_Click is called explicitly
                // instead, and the handler is then reattached. The keyword is cleared before the
                // refund mode changes.
                chKRefund.CheckedChanged -= chKRefund_CheckedChanged;
                this.txtKeyword.Text = string.Empty;
                chKRefund.Checked = !chKRefund.Checked;
                chKRefund_Click(null, null);
                chKRefund.CheckedChanged += chKRefund_CheckedChanged;
            }
            if (e.KeyCode == Keys.F2)
            {
                btnRePrint_Click(null, null);
            }
            if (e.KeyCode == Keys.F5 && btnChangeItem.Enabled)
            {
                btnChangeItem_Click(null, null);
            }
            if (e.KeyCode == Keys.F6 && btnReturnAll.Enabled)
            {
                btnReturnAll_Click(null, null);
            }
            if (e.KeyCode == Keys.F7 && btnReturn.Enabled)
            {
                btnReturn_Click(null, null);
            }
            if (e.KeyCode == Keys.F8 && btnVoidSales.Enabled)
            {
                btnVoidSales_Click(null, null);
            }
            if (e.KeyCode == Keys.Return)
            {
                // Caps Lock is pressed and released only on the first Enter. InitScan keeps later
                // Enters from toggling it back.
                if (InitScan == 0)
                {
                    KeyPadBase.Send(this, "{CAPSLOCK}");
                    InitScan = 1;
                }
                // Focus returns to the keyword box even when it is empty. A blank or
                // whitespace-only keyword ends here without searching.
                txtKeyword.Focus();
                if (string.IsNullOrEmpty(this.txtKeyword.Text.Trim()))
                {

                    return;
                }
                btnSearch_Click(null, null);

            }
            if (e.KeyCode == Keys.F12)
            {
                btnReuseItem_BtnClick(null, null);

            }
            // Down moves focus into the header grid only when it has rows to move through.
            if (e.KeyCode == Keys.Down && this.dgvH.Rows.Count > 0)
            {
                this.dgvH.Focus();
            }

        }

        /// <summary>
        /// Runs for every painted cell, and row index -1 is the header row. Rows whose
        /// SalesTypeName is 退货 turn red and 取消 turns blue; any other value leaves the row's
        /// ForeColor as it is.
        /// </summary>
        private void dgvH_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                string data = dgvH.Rows[e.RowIndex].Cells["SalesTypeName"].Value.ToString();
                if (data == "退货")
                {
                    dgvH.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                }
                else if (data == "取消")
                {
                    dgvH.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
                }

            }
        }

        private void lblToDay_Click(object sender, EventArgs e)
        {
            // Substring(0, 10) keeps the leading yyyy-MM-dd part of the configured current time,
            // so the range covers that whole day from 00:00:00 to 23:59:59.
            this.dtpStartTime.Value = DataParse.GetDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 00:00:00");
            this.dtpEndTime.Value = DataParse.GetDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59");
        }
        //近三天
        private void lblThreeDay_Click(object sender, EventArgs e)
        {
            // AddDays(-2) counts today as one of the three days; if today is the 15th, the range
            // runs from the 13th 00:00:00 to the 15th 23:59:59.
            this.dtpStartTime.Value = DataParse.GetDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtpEndTime.Value = DataParse.GetDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59");
        }

        //近七天
        private void lblSevenDay_Click(object sender, EventArgs e)
        {
            // AddDays(-6) plus today gives seven calendar days.
            this.dtpStartTime.Value = DataParse.GetDateTime(DateTime.Now.AddDays(-6).ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtpEndTime.Value = DataParse.GetDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59");
        }

        //近30天
        private void lblOneMonty_Click(object sender, EventArgs e)
        {
            // AddDays(-29) plus today gives thirty calendar days.
            this.dtpStartTime.Value = DataParse.GetDateTime(DateTime.Now.AddDays(-29).ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtpEndTime.Value = DataParse.GetDateTime(SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59");
        }

        /// <summary>
        /// Sets layout from the primary screen size. Heights of 768 or less get page sizes 12 and
        /// 10, taller screens 20 and 18. The title's X is 350 at width 1024, 600 at width 1366 and
        /// 800 otherwise, while its Y comes from Utils.FindLocation.
        /// </summary>
        private void FrmAggregateOther_Shown(object sender, EventArgs e)
        {
            parmMaster = SysManage.BLL.ParamBLL.GetInstance().GetXFJSettingModel();
            this.dgvDetail.Columns["ReturnRemark"].HeaderCell.Style.ForeColor = Color.Red;
            if (Screen.PrimaryScreen.Bounds.Height <= 768)
            {
                this.pagerControl4.PageSize = 12;
                this.pagerControl6.PageSize = 10;
            }
            else
            {
                this.pagerControl4.PageSize = 20;
                this.pagerControl6.PageSize = 18;
            }
            System.Drawing.Point p = Utils.FindLocation(lblTitle);
            if (Screen.PrimaryScreen.Bounds.Width == 1024)
            {
                p.X = 350;
                this.lblTitle.Location = p;
            }
            else if (Screen.PrimaryScreen.Bounds.Width == 1366)
            {
                p.X = 600;
                this.lblTitle.Location = p;
            }
            else
            {
                p.X = 800;
                this.lblTitle.Location = p;
            }
            label1.BackColor = ColorTranslator.FromHtml("#bbbbbb");

            this.lblState.Visible = false;
            TextBoxTool.SetWatermark(this.txtKeyword, "销售单号/在线支付退款码");

            string informationprompt = string.Format("{0}-{1}", Utils.GetPOSVersion(), SysConfig.GetInstance().StoreVersionByName);

            lblVersion.Text = informationprompt;

            this.lblTitle.Text = Utils.GetPOSVersion();

            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.牛杂)
            {
                this.dgvDetail.Columns["Define5"].HeaderText = "加料";
            }
            // Caps Lock is toggled once when the form is shown; the first Enter in
            // FrmAggregateOther_KeyDown sends it once more.
            KeyPadBase.Send(this, "{CAPSLOCK}");
            // The database selector lists 全部 (the current database) and the historical sales
            // databases by id, so SelectedValue is the id each search and print reads.
            List<DBMaster> lstDB = Utils.GetFileDB();
            // Inserting at index 0 makes SelectedIndex 0 below pick this 全部 entry with id XTK.
            lstDB.Insert(0, new DBMaster() { DBId = "XTK", DBName = "全部" });
            CbbSelectDB.DataSource = lstDB;
            CbbSelectDB.DisplayMember = "DBName";
            CbbSelectDB.ValueMember = "DBId";
            CbbSelectDB.SelectedIndex = 0;

            SetColumn(dgvDetail);
            MergeDataGridView mgv = new MergeDataGridView(this.dgvExtItem, new int[] { 0, 1 });

        }

        private void chkSalesDetail_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
        }

        /// <summary>
        /// Flips the flag, writes it as the text true or false to the POS section of the INI, and
        /// mirrors it into SysINIData. SetchkSalesDetailImage then re-reads the INI and resets both
        /// flags, so the write has to come first or the icon would show the old state.
        /// </summary>
        private void SetPrintShortcut()
        {
            isprintSalesDetail = !isprintSalesDetail;
            string isPrintSalesDetail = isprintSalesDetail ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintSalesDetail, isPrintSalesDetail);
            SysConfig.GetInstance().SysINIData.IsPrintSalesDetail = isPrintSalesDetail == "true" ? true : false;
            SetchkSalesDetailImage();
        }

        private void SetchkSalesDetailImage()
        {
            // A missing or empty INI value counts as false; otherwise ConvertData.GetBoolValue
            // decides.
            bool isSalesDetail = !string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.PrintSalesDetail.ToString()))
                              && ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.PrintSalesDetail.ToString()));
            this.isprintSalesDetail = isSalesDetail;
            this.isprintSalesDetailexend = isSalesDetail;
            // Skins 2 and 3 have their own checked and unchecked icons, and every other skin uses
            // the default pair. If Utils.GetFilePath returns an empty path, the button keeps its
            // current background.
            string imageKey = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                imageKey = "login_uncheck1_cizuan";
                if (isSalesDetail)
                {
                    imageKey = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imageKey = "uncheck_blue";
                if (isSalesDetail)
                {
                    imageKey = "check_blue";
                }
            }
            else
            {
                imageKey = "login_uncheck1";
                if (isSalesDetail)
                {
                    imageKey = "login_check1";
                }
            }
            string CheckFile = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", imageKey));
            if (!string.IsNullOrEmpty(CheckFile))
            {
                this.chkSalesDetail.BackgroundImageLayout = ImageLayout.Stretch;
                this.chkSalesDetail.BackgroundImage = Image.FromFile(CheckFile);
            }
        }

        /// <summary>
        /// Picks the same icon as SetchkSalesDetailImage, but from the argument, without reading or
        /// writing the INI or the flags.
        /// </summary>
        private void SetchkSalesDetailImageExend(bool IsPrintSalesDateil)
        {
            string imageKey = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                imageKey = "login_uncheck1_cizuan";
                if (IsPrintSalesDateil)
                {
                    imageKey = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imageKey = "uncheck_blue";
                if (IsPrintSalesDateil)
                {
                    imageKey = "check_blue";
                }
            }
            else
            {
                imageKey = "login_uncheck1";
                if (IsPrintSalesDateil)
                {
                    imageKey = "login_check1";
                }
            }
            string CheckFile = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", imageKey));
            if (!string.IsNullOrEmpty(CheckFile))
            {
                this.chkSalesDetail.BackgroundImageLayout = ImageLayout.Stretch;
                this.chkSalesDetail.BackgroundImage = Image.FromFile(CheckFile);
            }
        }

        /// <summary>
        /// Has three outcomes. A null result becomes an empty list and the labels are reset. A
        /// non-empty list makes its first order lstSelect and, when it has detail lines, binds them
        /// and runs compute. An empty list only resets the labels. The header grid is bound last,
        /// to the list as it stands then.
        /// </summary>
        private void AbnormalData(string orderId)
        {
            lstAbnormal = GetAbnormalData(orderId);         
            if (this.lstAbnormal == null)
            {
                lstAbnormal = new List<SalesCommonMaster>();
                this.dgvAbnormalDeils.DataSource = null;
                lblnumber1.Text = string.Format("件数:");
                lblCountAmt.Text = string.Format("总金额:");
                lblPayCode.Text = string.Format("支付方式:");
            }
            else if (lstAbnormal != null && lstAbnormal.Count > 0)
            {
                lstSelect = lstAbnormal[0];
                if (lstAbnormal[0] != null && lstAbnormal[0].lstSalesDetail != null && lstAbnormal[0].lstSalesDetail.Count > 0)
                {
                    lstAbnormal[0].lstSalesDetail.ForEach(p =>
                    {
                        // Amounts are rebuilt from price and quantity before binding; for example
                        // 12.50 × 2 gives SalesAmt 25.00.
                        p.SalesAmt = p.SalesPrice * p.SalesQty;
                    });
                    this.dgvAbnormalDeils.DataSource = lstAbnormal[0].lstSalesDetail;
                    compute(lstSelect);
                }
            }
            else
            {
                this.dgvAbnormalDeils.DataSource = null;
                lblnumber1.Text = string.Format("件数:");
                lblCountAmt.Text = string.Format("总金额:");
                lblPayCode.Text = string.Format("支付方式:");
            }
            this.dgvAbnormalH.DataSource = lstAbnormal;
        }

        /// <summary>
        /// Runs the fetch inside FrmWaiting with a 60 and a message. ShowDialog blocks until the
        /// dialog closes, so lstOrders holds the lambda's result when it is read below. A null or
        /// empty fetch yields an empty list, so this method's result is never null.
        /// </summary>
        private List<SalesCommonMaster> GetAbnormalData(string orderId)
        {
            List<BusinessOrder> lstOrders = new List<BusinessOrder>();

            FrmWaiting frm = new FrmWaiting(
                (objYun, args) =>
                {                    
                    lstOrders = BLog.GetInstance().GetBusinessOrder(orderId, "");
                }, 60, string.Format("正在获取异常单信息，请稍后..."), false, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            frm.ShowDialog(this);
            frm.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);

            List<SalesCommonMaster> lstReturn = new List<SalesCommonMaster>();
            // Orders are numbered from 1001 in fetch order, so the third order gets LineNo 1003.
            int lineNo = 1001;
            if (lstOrders != null && lstOrders.Count > 0)
            {
                foreach (BusinessOrder item in lstOrders)
                {
                    SalesCommonMaster sm = new SalesCommonMaster();
                    JsonFile<SalesCommonMaster> jsonFile = new JsonFile<SalesCommonMaster>();
                    // The order's own JSON gives the sale, and the BusinessOrder columns are
                    // parked in spare fields. tableName holds OrderId, TableSalesNo holds OrderNo,
                    // tableId holds PayReturnNo, Remark holds PayChannel, DocNo holds PayInfo and
                    // custCode holds CreatedBy. ReplacementOrder later reads Remark, DocNo and
                    // TableSalesNo with these meanings.
                    sm = jsonFile.GetInstanceByStr(item.BusinessContent);
                    sm.LineNo = lineNo;
                    sm.CreatedTime = item.CreatedTime;
                    sm.PayCode = item.PayCode;
                    sm.PayAmt = item.OrderAmt;
                    sm.tableName = item.OrderId;
                    sm.TableSalesNo = item.OrderNo;
                    sm.tableId = item.PayReturnNo;
                    sm.Remark = item.PayChannel;
                    sm.DocNo = item.PayInfo;
                    sm.custCode = item.CreatedBy;
                    lineNo += 1;
                    lstReturn.Add(sm);
                }
            }

            return lstReturn;
        }

        private void dgvAbnormalH_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (index -1) are ignored.
            if (e.RowIndex >= 0)
            {
                BindChData(e.RowIndex);
            }
        }

        private void BindChData(int nIndex)
        {
            // Reads the list back from the grid's DataSource, so it is the list bound last by
            // AbnormalData. An out-of-range index does nothing. An order without detail lines does
            // not replace the current lstSelect.
            List<SalesCommonMaster> lst = (List<SalesCommonMaster>)this.dgvAbnormalH.DataSource;
            if (lst != null && nIndex < lst.Count)
            {
                var m = lst[nIndex];
                if (m != null && m.lstSalesDetail != null && m.lstSalesDetail.Count > 0)
                {
                    lstSelect = m;
                    m.lstSalesDetail.ForEach(p =>
                    {
                        p.SalesAmt = p.SalesPrice * p.SalesQty;
                    });

                    this.dgvAbnormalDeils.DataSource = m.lstSalesDetail;
                    compute(m);
                }
            }
        }

        //补单
        public bool ReplacementOrder(bool isQueryOK, string ThirdOrderId, string parOrderId, out string strSalesId)
        {
            // Turns lstSelect into a saved sale and returns true only when SaveSalesNo reports
            // success. strSalesId gets the new id before saving, so on a plain failure it still
            // holds that unsaved id, and on an exception it is empty. isQueryOK chooses the remark
            // wording, ThirdOrderId becomes the payment's PayTransId, and parOrderId is written
            // into the payment remark.
            try
            {
                // These values are captured before the header is overwritten below. payTime is the
                // abnormal order's CreatedTime and drives every created, sales and pay date. Each
                // empty cashier field falls back to the current staff member.
                string payTime = lstSelect.CreatedTime;
                string cashierId = lstSelect.objSalesH.CashierId;
                string cashierName = lstSelect.objSalesH.CashierName;
                string cashierCode = lstSelect.objSalesH.CashierCode;

                // The same new id is put on the header and returned through strSalesId.
                strSalesId = lstSelect.objSalesH.Id = Utils.GuidToStringID().ToString();
                lstSelect.objSalesH.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                lstSelect.objSalesH.StoreId = StoreId;
                lstSelect.objSalesH.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                lstSelect.objSalesH.ChangeAmt = 0;
                lstSelect.objSalesH.CreatedBy = StaffId;
                lstSelect.objSalesH.CreatedTime = payTime;
                lstSelect.objSalesH.Remark = isQueryOK ? "该单据为手动补单(已支付),补单人:" + StaffName : "该单据为手动补单,补单人:" + StaffName;
                lstSelect.objSalesH.POSId = POSId;
                lstSelect.objSalesH.POSType = "S";
                lstSelect.objSalesH.SalesType = "S";
                // An unparsable payTime throws here, and the catch block then returns false.
                lstSelect.objSalesH.SalesDate = System.Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
                lstSelect.objSalesH.HandoverId = SysConfig.GetInstance().HandoverHId;

                decimal dQtyTTL = lstSelect.lstSalesDetail.Sum(p => p.SalesQty);
                // The summed quantity is rounded to QtyNumber decimals; with QtyNumber 2, a total
                // of 3.456 becomes 3.46.
                lstSelect.objSalesH.SalesQty = decimal.Round(decimal.Parse(dQtyTTL.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber)), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                TTLDiscAmt = lstSelect.objSalesH.TTLDiscAmt;
                lstSelect.objSalesH.PayAmt = lstSelect.PayAmt;
                bool isOrder = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1" ? true : false;
                //收银机号+流水号
                lstSelect.objSalesH.SalesNo = lstSelect.objSalesH.SalesType + SalesHBLL.GetInstance().GetMaxSalesNo(POSId, isOrder);

                string serialNum = string.Empty;
                // The serial is the current clock's yyMMdd, then POSId, then the last four
                // characters of SalesNo. A SalesNo shorter than 8 characters leaves it empty, and
                // the length check guards the Substring.
                if (lstSelect.objSalesH.SalesNo.Length >= 8)
                {
                    serialNum = DateTime.Now.ToString("yyMMdd") + lstSelect.objSalesH.POSId + lstSelect.objSalesH.SalesNo.Substring(lstSelect.objSalesH.SalesNo.Length - 4, 4);
                }
                lstSelect.objSalesH.SerialNum = serialNum;

                lstSelect.objSalesH.SalesTime = payTime;
                lstSelect.objSalesH.CashierId = !string.IsNullOrEmpty(cashierId) ? cashierId : StaffId;
                lstSelect.objSalesH.CashierName = !string.IsNullOrEmpty(cashierName) ? cashierName : StaffName;
                lstSelect.objSalesH.CashierCode = !string.IsNullOrEmpty(cashierCode) ? cashierCode : StaffCode;
                // This replaces the S set earlier, so the saved POSType is M.
                lstSelect.objSalesH.POSType = "M";
                lstSelect.objSalesH.IsUpload = 0;

                FullMarkdownAmt = lstSelect.objSalesH.FullMarkdownAmt;
                FullOrderDiscountAmt = lstSelect.objSalesH.FullOrderDiscount;
                RoundAmt = lstSelect.objSalesH.RoundAmt;

                decimal elecitemAmt = 0;
                decimal elecitemAmt1 = 0;
                // RetailAmt is the non-scale lines' RetailPrice × qty plus a scale-line part
                // chosen by ElecBarRule, compared case-insensitively. The first two rules add
                // OrgSalesAmt + SingleDiscAmt for scale lines with nonzero OrgSalesAmt and no
                // discount or VIP discount. The third rule adds RetailPrice × qty for all scale
                // lines, and any other rule adds 0. For example, 2 × 5.00 plus a scale line of
                // 8.30 gives 18.30.
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 || string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0)
                {
                    elecitemAmt1 = Math.Round(lstSelect.lstSalesDetail.FindAll(p => p.ElecBarItem && p.OrgSalesAmt != 0 && p.IsDiscount == false && p.IsVIPDiscount == false).Sum(p => p.OrgSalesAmt + p.SingleDiscAmt), 2);
                }
                else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
                {
                    elecitemAmt1 = Math.Round(lstSelect.lstSalesDetail.FindAll(p => p.ElecBarItem).Sum(p => p.RetailPrice * p.SalesQty), 2);
                }
                elecitemAmt = Math.Round(lstSelect.lstSalesDetail.FindAll(p => p.ElecBarItem == false).Sum(p => p.RetailPrice * p.SalesQty), 2);
                lstSelect.objSalesH.RetailAmt = Math.Round(elecitemAmt + elecitemAmt1, 2);
                lstSelect.objSalesH.SalesAmt = lstSelect.PayAmt;
                // Header discounts count only lines with IsFree "0", each as a per-unit amount ×
                // SalesQty.
                lstSelect.objSalesH.DiscountAmt = Math.Round(lstSelect.lstSalesDetail.FindAll(p => p.IsFree == "0").Sum(p => p.DiscountByOne * p.SalesQty), 2);
                lstSelect.objSalesH.VIPDiscAmt = Math.Round(lstSelect.lstSalesDetail.FindAll(p => p.IsFree == "0").Sum(p => p.VIPDiscAmt * p.SalesQty), 2);

                #region 支付

                // Exactly one payment line is built, for the full PayAmt, using the payment type
                // looked up by the order's PayCode.
                lstSalesPay = new List<SalesPayMaster>();

                CurrentPayment = PaymentBLL.GetInstance().GetModelPayCode(lstSelect.PayCode);

                SalesPayMaster pay = new SalesPayMaster();
                pay.Id = Utils.GuidToStringID();
                pay.ChangeFlag = 0;
                pay.PayCode = lstSelect.PayCode;
                pay.PayId = CurrentPayment.Id;
                pay.POSId = POSId;
                pay.StoreId = StoreId;
                pay.PayName = CurrentPayment.PayName;
                pay.StoreCode = StoreCode;
                pay.PayDate = System.Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
                pay.PayAmt = lstSelect.PayAmt;
                pay.PayTransId = ThirdOrderId;
                pay.IsAllowChange = CurrentPayment.AllowChange == 1 ? true : false;
                pay.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                // DocNo, which holds the order's PayInfo, is kept only for the HLM pay code and
                // only when it is not empty.
                pay.LklRemark = pay.PayCode == SysConfig.HLMPayCode && !string.IsNullOrEmpty(lstSelect.DocNo) ? lstSelect.DocNo : string.Empty;
                pay.Remark = isQueryOK ? string.Format("该单据为手动补单(已支付),请求流水号:{0}", parOrderId) : string.Format("该单据以记账方式手动补单,请求流水号:{0}", parOrderId);

                // The two XFJ pay codes get an empty Define1. For other codes the channel kept in
                // Remark is used: ALIPAY gives 支付宝, and WXPAY, null or any other value give 微信.
                if (lstSelect.PayCode == SysConfig.XKXFJPayCode ||
                    lstSelect.PayCode == SysConfig.XFJPayCode
                    )
                {
                    pay.Define1 = string.Empty;
                }
                else
                {
                    pay.Define1 = lstSelect.Remark == "WXPAY" ? "微信" : lstSelect.Remark == "ALIPAY" ? "支付宝" : lstSelect.Remark == null ? "微信" : "微信";
                }

                pay.LineNo = 1;
                lstSalesPay.Add(pay);
                // Header values are stamped onto the payment after SalesNo and Id are set above,
                // so the payment refers to this sale.
                lstSalesPay.ForEach(p =>
                {
                    p.CreatedBy = lstSelect.objSalesH.CreatedBy;
                    p.CreatedTime = payTime;
                    p.SalesId = lstSelect.objSalesH.Id;
                    p.SalesNo = lstSelect.objSalesH.SalesNo;
                    p.StoreCode = lstSelect.objSalesH.StoreCode;
                    p.StoreId = lstSelect.objSalesH.StoreId;
                    p.SalesId = lstSelect.objSalesH.Id;
                    p.CashierId = lstSelect.objSalesH.CashierId;
                    p.CashierCode = lstSelect.objSalesH.CashierCode;
                    p.CashierName = lstSelect.objSalesH.CashierName;
                });
                lstSelect.lstSalesPay = lstSalesPay;

                #endregion

                // The lines returned here, not the fetched ones, are stamped below and then become
                // lstSelect.lstSalesDetail.
                List<SalesDetailMaster> lstSalesDetail = ShareALLDisAmt(lstSelect.objSalesH);
                lstSalesDetail.ForEach(p =>
                {
                    p.id = Utils.GuidToStringID();
                    p.StoreId = lstSelect.objSalesH.StoreId;
                    p.StoreCode = lstSelect.objSalesH.StoreCode;

                    p.CreatedBy = lstSelect.objSalesH.CreatedBy;
                    p.CreatedTime = payTime;
                    p.SalesDate = System.Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");

                    p.SalesNo = lstSelect.objSalesH.SalesNo;
                    p.SalesId = lstSelect.objSalesH.Id;
                    p.IsUpload = 0;
                    p.SalesType = "S";
                    p.SalesAmt = p.SellingAmt;

                    // Free lines (IsFree "1") record their whole retail value as DiscountAmt and
                    // 0.00 for the other discounts; retail 6.00 × qty 2 gives 12.00. Other lines
                    // use per-unit amounts, so DiscountByOne 0.50 × qty 3 gives 1.50. new
                    // decimal(0, 0, 0, false, 2) is zero with two decimal places.
                    p.DiscountAmt = p.IsFree == "1" ? Math.Round(p.RetailPrice * p.SalesQty, 2) : Math.Round(p.DiscountByOne * p.SalesQty, 2);
                    p.VIPDiscAmt = p.IsFree == "1" ? new decimal(0, 0, 0, false, 2) : Math.Round(p.VIPDiscAmt * p.SalesQty, 2);
                    p.TTLDiscAmt = p.IsFree == "1" ? new decimal(0, 0, 0, false, 2) : p.TTLDiscAmt + p.DiscountAmount + Math.Round(p.SingleDiscPrice * p.SalesQty, 2);
                    p.SingleDiscAmt = p.IsFree == "1" ? new decimal(0, 0, 0, false, 2) : Math.Round(p.SingleDiscPrice * p.SalesQty, 2);
                    // This must follow the three assignments above, because it adds their new
                    // values.
                    p.SingleTTLDiscAmt = p.DiscountAmt + p.VIPDiscAmt + p.SingleDiscAmt;
                    p.FullOrderTTLDiscAmt = p.FullMarkdownAmt + p.TTLDiscAmt;
                    p.QtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
                });

                // The store counts as head organisation only when its ParentId is empty.
                bool IsHeadOrg = true;
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                {
                    IsHeadOrg = false;
                }
                lstSelect.lstSalesDetail = lstSalesDetail;
                lstSelect.GroupSalesCost = SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1" ? true : false;

                var serviceResp = SalesCommonBLL.GetInstance().SaveSalesNo(lstSelect, IsHeadOrg, SysConfig.GetInstance().StoreSysCodeIsNull);

                if (serviceResp.IsSuccess)
                {
                    DailyOperateLog.SaveOpeLog("18", string.Format("在线支付补单,订单号:{0},操作人员:{1},支付金额:{2},支付方式:{3}", lstSelect.objSalesH.SalesNo, StaffName, lstSelect.PayAmt, CurrentPayment.PayName), null, null);
                    // A cached day number is advanced by one when it is set, and null stays null.
                    SalesHBLL.nDayMaxNo = SalesHBLL.nDayMaxNo == null ? null : (SalesHBLL.nDayMaxNo + 1);
                    Log.SaveLogOnlinePay(string.Format("手动补单成功,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}", lstSelect.objSalesH.SalesNo, lstSelect.PayAmt, lstSelect.PayCode, StaffName));
                    // Runs only after a successful save, keyed by the original OrderNo kept in
                    // TableSalesNo.
                    ReplaceOrder.ReplaceDeletePutOrderNew(lstSelect.TableSalesNo);
                    return true;
                }
                else
                {
                    // Nothing is logged on this path, and strSalesId keeps the id generated above.
                    return false;
                }
            }
            catch (Exception ex)
            {
                strSalesId = string.Empty;
                // The failure log reads lstSelect, so SalesNo may still be the value from before
                // this call when the exception came early.
                Log.SaveLogOnlinePay(string.Format("手动补单失败,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3},错误码:{4}", lstSelect.objSalesH.SalesNo, lstSelect.PayAmt, lstSelect.PayCode, StaffName, ex.ToString()));
                return false;
            }
        }
    }
}

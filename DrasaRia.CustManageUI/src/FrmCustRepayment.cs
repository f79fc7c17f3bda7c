/*
 * Lets a cashier settle a member's credit (charge) sales by spreading one repayment amount over
 * the outstanding bills. The constructor takes the payment method, the member and the amount
 * available for repayment, then fills the header labels, the status filter and the date range;
 * loading the bills waits for the Shown event. Every grid action (row tick, header select-all,
 * cell edit) writes each bill's amount for this repayment, then GetSelectData rebuilds
 * AccountItems and calculateAmt totals it. calculateUserAmt measures what is left of the entered
 * amount, and that limits every new allocation. SetCustCharge checks the totals, asks twice for
 * confirmation, sends the bills to the server, records them locally, reloads the grid and closes
 * the form with DialogResult.OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustRepayment : BaseForm
    {
        //还款前可用赊账金额
        private decimal qkAmt = 0;
        //当则还款金额
        private decimal thisAmt = 0;
        //还款成功后显示的金额
        public decimal ReturnPayValue = 0;
        /// <summary>
        /// Loaded from the Is_Refund_Vouch INI value in InitForm; nothing else in this class reads
        /// it.
        /// </summary>
        private bool isprintRecharge;
        /// <summary>
        /// Decides whether SetCustCharge builds the repayment print form after a successful
        /// repayment; F6 and the print icon toggle it and store it in the INI file.
        /// </summary>
        private bool isprintHK;
        public CustMaster custMaster { get; set; }
        /// <summary>
        /// Row last toggled through the image column (column 0) in dgvAct_CellClick.
        /// </summary>
        private CustChargeAccountJson currentItem = null;
        /// <summary>
        /// Row whose repayment cell is being edited or whose bill number was clicked; the
        /// editing-control handlers read its repayAmt and transStatus.
        /// </summary>
        private CustChargeAccountJson currentRow = null;
        /// <summary>
        /// Row tick images for the active skin, loaded once in InitForm; the header toggle only
        /// works when both of them loaded.
        /// </summary>
        private Image ChkImage { get; set; }
        private Image UnChkImage { get; set; }
        /// <summary>
        /// Repayment number built in SetCustCharge ("SZHK" plus a timestamp string), so the caller
        /// can read it once the form closes.
        /// </summary>
        public string ReturnTransId = string.Empty;
        //已选中的应还款单据
        private List<CustChargeAccountJson> AccountItems { get; set; }
        /// <summary>
        /// Payment method whose Id, PayCode and PayName are written on every repaid bill.
        /// </summary>
        public PaymentMaster currPayment { get; set; }
        //是否全额支付
        public bool isAllPayOK { get; set; }
        /// <summary>
        /// Order matters here: InitForm must load the tick images before any rows are bound, and
        /// InitStatusData must give the combo a selected value before GetCustChargeAccount reads
        /// SelectedValue.ToString(). With isAllPay true, SetCustCharge only accepts a selection
        /// that adds up to exactly refundAmt.
        /// </summary>
        public FrmCustRepayment(PaymentMaster objPayment, CustMaster objCustMaster, decimal refundAmt, bool isAllPay)
        {
            InitializeComponent();
            AccountItems = new List<CustChargeAccountJson>();
            // Page size comes from the system configuration, and each query starts on page 1.
            pagerControl.PageSize = SysConfig.GetInstance().G_PageSize;
            pagerControl.PageIndex = 1;
            custMaster = new CustMaster();
            currPayment = new PaymentMaster();
            isAllPayOK = isAllPay;
            currPayment = objPayment;
            custMaster = objCustMaster;
            InitForm();
            InIt(custMaster, refundAmt);
            InitStatusData();
            SetDate();

            // These handlers are attached in code, unlike the designer-wired ones, so a page
            // change reloads the grid only after construction.
            picImage.Click += new EventHandler(picImage_Click);
            pagerControl.OnPageChanged += PagerControl_OnPageChanged;
        }
        /// <summary>
        /// Picks the skin-specific header image, close-button colour, print-toggle icon and row
        /// tick images. Skin 2 and skin 3 have their own files, and every other value uses the
        /// default set. The one header image is used for the title panel and for both the OK and
        /// Query buttons.
        /// </summary>
        public void InitForm()
        {
            string fullPath = string.Empty;
            btnOK.ForeColor = Color.White;
            btnQuery.ForeColor = Color.White;
            lblTitle.ForeColor = Color.White;
            lblTitle.BackColor = Color.Transparent;
            if (SysConfig.GetInstance().Skin == 2)
            {
                fullPath = Common.Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                fullPath = Common.Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                fullPath = Common.Utils.GetFilePath("icon/salespic/confirm_head.png");
                btnClose.BackColor = ColorTranslator.FromHtml("#4E9B50");
            }
            if (!string.IsNullOrEmpty(fullPath))
            {
                this.pnlTitle.BackgroundImageLayout = ImageLayout.Stretch;
                this.pnlTitle.BackgroundImage = Image.FromFile(fullPath);
            }
            if (!string.IsNullOrEmpty(fullPath))
            {
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(fullPath);

                this.btnQuery.FlatAppearance.BorderSize = 0;
                this.btnQuery.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnQuery.BackgroundImage = Image.FromFile(fullPath);
            }

            string iconName = "";
            // A missing or empty Is_Refund_Vouch value counts as true, so printing is on until
            // someone turns it off.
            bool b = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.Is_Refund_Vouch.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.Is_Refund_Vouch.ToString()));
            isprintRecharge = b;
            isprintHK = b;
            if (SysConfig.GetInstance().Skin == 2)
            {
                iconName = "login_uncheck1_cizuan";
                if (b)
                {
                    iconName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                iconName = "uncheck_blue";
                if (b)
                {
                    iconName = "check_blue";
                }
            }
            else
            {
                iconName = "login_uncheck1";
                if (b)
                {
                    iconName = "login_check1";
                }
            }
            fullPath = Common.Utils.GetFilePath(string.Format("icon/salespic/{0}.png", iconName));
            if (!string.IsNullOrEmpty(fullPath))
            {
                this.picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                this.picPrint.BackgroundImage = Image.FromFile(fullPath);
            }

            // These two images mark bills as unticked or ticked in the first grid column and in
            // the picImage header toggle.
            string file = string.Empty;
            string checkImage = string.Empty;
            if (SysConfig.GetInstance().Skin == 2)
            {
                file = Common.Utils.GetFilePath("icon/salespic/login_uncheck1_cizuan.png");
                checkImage = Common.Utils.GetFilePath("icon/salespic/login_check1_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                file = Common.Utils.GetFilePath("icon/salespic/uncheck_blue.png");
                checkImage = Common.Utils.GetFilePath("icon/salespic/check_blue.png");
            }
            else
            {
                file = Common.Utils.GetFilePath("icon/salespic/login_uncheck1.png");
                checkImage = Common.Utils.GetFilePath("icon/salespic/login_check1.png");
            }
            if (!string.IsNullOrEmpty(checkImage))
            {
                ChkImage = Image.FromFile(checkImage);
            }
            if (!string.IsNullOrEmpty(file))
            {
                UnChkImage = Image.FromFile(file);
            }

            // One shared style gives black header text to every column; the row colours set next
            // replace the designer's alternating colours.
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.ForeColor = Color.Black;
            foreach (DataGridViewColumn col in this.dgvAct.Columns)
            {
                col.HeaderCell.Style = dataGridViewCellStyle;
            }
            this.dgvAct.EnableHeadersVisualStyles = false;   //禁用使用常规样式 绘制列头
            this.dgvAct.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgvAct.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");

        }
        /// <summary>
        /// lblrefundAmt is set before txtrealityAmt because setting the text box fires
        /// txtrealityAmt_TextChanged, which caps the value at the label. In the other order, with
        /// the label still "0", a refundAmt of 500 would be reset to 0. A null customer leaves all
        /// the labels unchanged.
        /// </summary>
        public void InIt(CustMaster objCustMaster, decimal refundAmt)
        {
            if (objCustMaster != null)
            {
                lblCust.Text = objCustMaster.custCode;
                lblCreditAmt.Text = objCustMaster.ttlChargeAccount.ToString();
                lblrefundAmt.Text = refundAmt.ToString();
                txtrealityAmt.Text = refundAmt.ToString();
            }
        }
        /// <summary>
        /// Default range is today back to ten months ago. The begin value keeps the current time of
        /// day; the end value is midnight today.
        /// </summary>
        public void SetDate()
        {
            dtpctEnd.Value = DateTime.Now.Date;
            dtpctBegin.Value = DateTime.Now.AddMonths(-10);
        }
        /// <summary>
        /// Reloads one page of the member's credit bills, filtered by sale date and repayment
        /// status. Does nothing beyond a message when offline or when no store system code is set.
        /// Callers clear AccountItems and lblSelectAmt themselves; a reload rebinds fresh rows with
        /// nothing ticked.
        /// </summary>
        public void GetCustChargeAccount()
        {
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法查询到任何信息", "提示");
                return;
            }
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                this.dgvAct.AutoGenerateColumns = false;
                ResultModel<ResultComData> resultModel = new ResultModel<ResultComData>();
                List<CustChargeAccountJson> bindingData = new List<CustChargeAccountJson>();
                int iTotal = 1;
                // Both dates become numeric timestamps, and their order is checked before any
                // server call.
                long lStartDate = CommonAPI.ConvertDateTimeToInt(dtpctBegin.Value);
                long lEndDate = CommonAPI.ConvertDateTimeToInt(dtpctEnd.Value);
                if (lStartDate > lEndDate)
                {
                    DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                    return;
                }
                // The server call runs inside the modal waiting form with a 30 second timeout.
                // resultModel is captured by the lambda and read once ShowDialog returns.
                FrmWaiting frm = new FrmWaiting((obj, args) =>
                {
                    resultModel = CustomerBLL.GetInstance().GetCustChargeAccounts(lStartDate.ToString(), lEndDate.ToString(), base.StoreId, custMaster.id, custMaster.custCode,this.cbbAcountStatus.SelectedValue.ToString(), this.pagerControl.PageSize, this.pagerControl.PageIndex, "");

                }, 30, "正在查询会员赊账信息,请稍后...")
                {
                    StartPosition = FormStartPosition.CenterScreen
                };
                frm.ShowDialog(this);
                // A non-empty Message from the waiting form means the call failed or timed out, so
                // the grid is emptied.
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    dgvAct.DataSource = null;
                }
                frm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(50);
                if (!resultModel.IsSuccess)
                {
                    dgvAct.DataSource = null;
                }
                // Rows are bound only when the call succeeded and the server code is "0";
                // otherwise bindingData stays an empty list.
                if (resultModel.IsSuccess && resultModel.Data != null && resultModel.Data.code.Equals("0"))
                {
                    string list = resultModel.Data.records;
                    // The records field is a JSON string that becomes the bound list; every row
                    // starts with the unticked image.
                    bindingData = new JsonFile<List<CustChargeAccountJson>>().GetInstanceByStr(list);
                    if (bindingData != null && bindingData.Count > 0)
                    {
                        bindingData.ForEach(p =>
                        {
                            p.actImage = UnChkImage;
                        });
                    }
                }
                this.dgvAct.ClearSelection();
                this.dgvAct.DataSource = bindingData;
                // With no response data the pager is drawn for a total of 1.
                if (resultModel.Data != null)
                {
                    iTotal = resultModel.Data.total;
                }
                // The pager is redrawn before the rows are recoloured and before the header toggle
                // goes back to unticked, so a fresh page always starts with nothing selected.
                pagerControl.DrawControl(iTotal);
                SetDgvState();
                picImage.BackgroundImage = UnChkImage;
            }
        }
        /// <summary>
        /// Status keys: "" for all, "0" unpaid, "3" partly paid, "1" paid, "2" voided, and "0,3"
        /// for both outstanding states. The key of the selected entry goes straight to the query.
        /// Statuses "0" and "3" are the only ones the grid lets the user tick or edit.
        /// </summary>
        public void InitStatusData()
        {
          List<DictionaryEntry> ChargeAmountStatus = new List<DictionaryEntry>();
            ChargeAmountStatus.Add(new DictionaryEntry{ Key = "",Value = "全部" });
            ChargeAmountStatus.Add(new DictionaryEntry { Key = "0", Value = "未还款" });
            ChargeAmountStatus.Add(new DictionaryEntry { Key = "3", Value = "部分还款" });
            ChargeAmountStatus.Add(new DictionaryEntry { Key = "1", Value = "已还款" });
            ChargeAmountStatus.Add(new DictionaryEntry { Key = "2", Value = "已作废" });
            ChargeAmountStatus.Add(new DictionaryEntry { Key = "0,3", Value = "未还款 & 部分还款" });
            this.cbbAcountStatus.DataSource = ChargeAmountStatus;
            this.cbbAcountStatus.DisplayMember = "Value";
            this.cbbAcountStatus.ValueMember = "Key";
            // The default filter shows only bills that still have something owing.
            this.cbbAcountStatus.SelectedValue = "0,3";
        }
        /// <summary>
        /// Ticks or unticks one bill and sets its amount for this repayment. A new tick gets the
        /// smaller of the bill's outstanding repayAmt and what is left of the entered amount. With
        /// 500 entered, 300 already allocated and a bill owing 350, the bill gets 200. Unticking
        /// clears the amount so it no longer counts toward the totals.
        /// </summary>
        public void SetCurrentRowChecked(CustChargeAccountJson p)
        {
            //把当前行的赊账金额加到已选中的金额 只能加剩余金额
            p.check = !p.check;
            p.actImage = p.check ? ChkImage : UnChkImage;
            if (p.check)
            {
                // The row is already ticked at this point, but its amount cell is still empty, so
                // the remaining amount does not include this bill.
                var userAmt = calculateUserAmt(); //可用余额
                // Only an exact zero blocks the tick; the row is then reset to unticked.
                if (userAmt == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("已超过本次实还款金额", "金额");
                    p.check = false;
                    p.actImage = UnChkImage;
                    return;
                }
                if (userAmt < DataParse.GetDecimal(p.repayAmt))
                {
                    p.ThisTimeRepayAmt = userAmt.ToString();
                }
                else
                {
                    p.ThisTimeRepayAmt = p.repayAmt;
                }

            }
            else
            {
                p.ThisTimeRepayAmt = "";
            }
        }
        /// <summary>
        /// Marks each outstanding bill (status "0" or "3"): red text on white in the status cell
        /// and a yellow amount cell, to show which amounts can be edited.
        /// </summary>
        public void SetDgvState()
        {
            dgvAct.ClearSelection();
            if (this.dgvAct.DataSource != null && dgvAct.Rows.Count > 0)
            {
                List<CustChargeAccountJson> items = this.dgvAct.DataSource as List<CustChargeAccountJson>;
                items.ForEach(p =>
                {
                    if (p.transStatus.Equals("0") || p.transStatus.Equals("3"))
                    {
                        // Rows are located by matching id, so when two rows share an id only the
                        // first one is coloured.
                        var curIndex = items.FindIndex(item => item.id.Equals(p.id));
                        this.dgvAct.Rows[curIndex].Cells["transStatusName"].Style.ForeColor = Color.Red;
                        this.dgvAct.Rows[curIndex].Cells["transStatusName"].Style.BackColor = Color.White;
                        this.dgvAct.Rows[curIndex].Cells["ThisTimeRepayAmt"].Style.BackColor = Color.Yellow;
                    }
                });
            }
        }
        /// <summary>
        /// Sends the ticked bills as one repayment. Each exit before the second confirmation leaves
        /// all state unchanged. The total is compared with lblrefundAmt, the amount passed to the
        /// constructor, not with the text box. In partial mode a smaller total is allowed, and the
        /// confirmation shows what is left over. In all-pay mode anything but an exact match stops
        /// here.
        /// </summary>
        public void SetCustCharge()
        {
            // Brings lblSelectAmt up to date with the grid before the checks.
            calculateAmt();
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线", "提示");
                return;
            }
            if (AccountItems == null || AccountItems.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择要还款的记录！", "提示");
                return;
            }
            // A deep copy, so the server and ledger fields written below never reach the rows
            // bound to the grid.
            List<CustChargeAccountJson> clones = CommonClone.ObjClone<List<CustChargeAccountJson>>.DeepClone(AccountItems);
            if (clones == null || clones.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择要还款的记录！", "提示");
                return;
            }
            // Rows with an empty, unreadable or zero amount are dropped. The sum check below catches a
            // batch that still totals zero.
            List<CustChargeAccountJson> lstRepays = clones.FindAll(p => !string.IsNullOrEmpty(p.ThisTimeRepayAmt) && DataParse.GetDecimal(p.ThisTimeRepayAmt) > 0);
            if (lstRepays == null || lstRepays.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("当前还款金额需大于零！", "提示");
                return;
            }

            decimal tmpAmt = lstRepays.Sum(p => DataParse.GetDecimal(p.ThisTimeRepayAmt));
            if (tmpAmt <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("当前还款金额需大于零！", "提示");
                return;
            }
            // qkAmt keeps the member's credit total from before this repayment, for the print
            // form.
            qkAmt = custMaster.ttlChargeAccount;
            thisAmt = tmpAmt;
            decimal relityAmt = DataParse.GetDecimal(lblrefundAmt.Text.Trim());
            string tmmp = string.Empty;
            if (!isAllPayOK)
            {
                if (relityAmt > thisAmt)
                {
                    tmmp = string.Format("当前会员卡[{0}],赊账总金额[{1}]\r\n本次实还款金额[{2}],本次剩余还款可用金额[{3}]", custMaster.custCode, custMaster.ttlChargeAccount, thisAmt, (relityAmt - thisAmt));
                }
                else
                {
                    tmmp = string.Format("当前会员卡[{0}],赊账总金额[{1}]\r\n本次实还款金额[{2}]", custMaster.custCode, custMaster.ttlChargeAccount, thisAmt);
                }
            }
            else
            {
                // All-pay example: with 500 available and 450 selected, the user is told 50 is
                // still unused and nothing is sent. With 520 selected the total is over the limit
                // and is also refused.
                if (relityAmt != thisAmt)
                {
                    if (relityAmt > thisAmt)
                    {
                        tmmp = string.Format("当前会员卡[{0}],赊账总金额[{1}]\r\n本次实还款金额[{2}],本次剩余还款可用金额[{3}]\r\n请将还款可用金额全部使用！", custMaster.custCode, custMaster.ttlChargeAccount, thisAmt, (relityAmt - thisAmt));
                        DrasaRiaMessageBox.ShowMsg(tmmp, "还款");
                        return;
                    }
                    else
                    {
                        tmmp = string.Format("当前会员卡[{0}],赊账总金额[{1}]\r\n本次实还款金额[{2}],本次还款不允许大于还款可用金额！", custMaster.custCode, custMaster.ttlChargeAccount, thisAmt);
                        DrasaRiaMessageBox.ShowMsg(tmmp, "还款");
                        return;
                    }
                }
                else
                {
                    tmmp = string.Format("当前会员卡[{0}],赊账总金额[{1}]\r\n本次实还款金额[{2}]", custMaster.custCode, custMaster.ttlChargeAccount, thisAmt);
                }
            }
            // Two separate confirmations: the first shows the amount summary, the second asks
            // about the selected bills.
            if (DrasaRiaMessageBox.ShowConfirmMsg(tmmp, "还款") == DialogResult.No)
            {
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("对选择的账单进行还款吗？"), "还款") == DialogResult.No)
            {
                return;
            }
            // ReturnPayValue and ReturnTransId are set after the confirmations but before the
            // server call, so they already hold values if the call then fails.
            this.ReturnPayValue = thisAmt;
            // gid is used only in the closing log line; the repayment itself is identified by
            // strRepayNo.
            string gid = Utils.GuidToStringID();
            string strRepayNo = "SZHK" + Utils.CurrentDateTimeSStampToString;
            this.ReturnTransId = strRepayNo;
            // Every submitted bill becomes a repayment record with transType "1", today's date,
            // the member and payment method details, the shared repayment number and the current
            // handover id. transAmt is taken from that bill's ThisTimeRepayAmt.
            lstRepays.ForEach(p =>
            {
                p.posId = base.POSId;
                p.transType = "1";
                p.transName = "还款";
                p.transAmt = DataParse.GetDecimal(p.ThisTimeRepayAmt);
                p.transDate = DateTime.Today.ToString("yyyy-MM-dd");
                p.custId = custMaster.id;
                p.custCode = custMaster.custCode;
                p.custName = custMaster.custName;
                p.payId = currPayment.Id;
                p.payCode = currPayment.PayCode;
                p.payName = currPayment.PayName;
                p.payTransNo = string.Empty;
                p.repayNo = strRepayNo;
                p.remark = "会员：" + custMaster.custCode + " 使用 " + currPayment.PayName + "支付方式还款" + p.ThisTimeRepayAmt;
                p.createdTime = Common.Utils.CurrentDateTimeToString;
                p.createdBy = base.StaffId;
                p.payDate = DateTime.Today.ToString("yyyy-MM-dd");
                p.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                p.isUpload = "1";
                p.handoverId = SysConfig.GetInstance().HandoverHId;
                p.custMobile = custMaster.custMobile;
                p.discountAmt = 0;
            });
            ResultModel<CustReturnData> rm = null;
            // The repayment call gets a 60 second timeout in the waiting form; rm is captured by
            // the lambda and read afterwards.
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                rm = CustomerBLL.GetInstance().RefundCustCharge(lstRepays);
            }, 60, "正在飞速还款中,请稍后...");
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // A waiting-form error is logged and shown, and the method returns without touching
            // local data.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                Log.SaveLogByBusiness(frmWaiting.Message);
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                frmWaiting.Dispose(); frmWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            frmWaiting.Dispose(); frmWaiting = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);
            string strMsg = "";
            // On failure a voice prompt plays, and the server's error text is shown when there is
            // one, a generic message otherwise.
            if (!rm.IsSuccess)
            {
                Voice.AutoPayFailureVoice();
                if (!string.IsNullOrEmpty(rm.ErrorMessage))
                {
                    strMsg = rm.ErrorMessage;
                }
                else { strMsg = "还款失败！请稍后再试"; }
                DrasaRiaMessageBox.ShowMsg(strMsg, "提示");
                return;
            }
            else
            {
                // Only a server code of "0" counts as success; any other code shows the server's
                // msg and plays the failure voice.
                if (rm.IsSuccess && rm.Data.code.Equals("0"))
                {
                    strMsg = "还款成功";

                    #region add 本地记录赊账已还款单据和 流水
                    // Each local ledger record gets a new id before AddCustChargeLedger stores the
                    // batch.
                    lstRepays.ForEach(p =>
                    {
                        p.id = Utils.GuidToStringID();
                    });
                    CustBLL.GetInstance().AddCustChargeLedger(lstRepays);

                    // Reloading shows the new statuses, but AccountItems is not cleared here.
                    GetCustChargeAccount();

                    #region 更改会员信息
                    // The form's customer object is reduced by the amount sent: a total of 1000
                    // with 450 repaid leaves 550.
                    custMaster.ttlChargeAccount = custMaster.ttlChargeAccount - tmpAmt;
                    #endregion

                    #endregion

                    if (this.isprintHK)
                    {
                        // The print form gets the repaid bills, the pre-repayment total and the
                        // amount repaid; it is created and disposed without being shown.
                        using (FrmCommonPrint frm = new FrmCommonPrint(lstRepays, qkAmt, thisAmt))
                        {
                        }
                    }
                    // Setting DialogResult closes the form when it was opened with ShowDialog,
                    // after the message below has been shown.
                    base.DialogResult = DialogResult.OK;
                }
                else
                {
                    strMsg = rm.Data.msg;
                    Voice.AutoPayFailureVoice();
                }
            }
            // On success the summary built for the first confirmation is shown instead of the bare
            // success text.
            if (strMsg.Contains("还款成功"))
            {
                strMsg = tmmp;
            }
            DrasaRiaMessageBox.ShowMsg(strMsg, "提示");
            Log.SaveLogByBusiness(string.Format("本次赊账还款,还款流水号:{0},还款信息描述:{1}", gid, strMsg));

        }
        /// <summary>
        /// Header select-all toggle. The header image switches, then each outstanding bill is
        /// flipped, not set to the new header state, so a bill that was already ticked becomes
        /// unticked. New ticks are sized from the remaining amount as in SetCurrentRowChecked. With
        /// 500 entered and bills owing 200, 250 and 100, they get 200, 250 and 50.
        /// </summary>
        public void picImage_Click(object sender, EventArgs e)
        {
            if (ChkImage != null && UnChkImage != null)
            {
                // BackgroundImage is compared by reference with the loaded ChkImage, so only that
                // exact image object counts as ticked.
                var isChk = this.picImage.BackgroundImage.Equals(ChkImage) ? true : false;
                //图片切换
                this.picImage.BackgroundImage = isChk ? UnChkImage : ChkImage;

                List<CustChargeAccountJson> items = this.dgvAct.DataSource as List<CustChargeAccountJson>;
                if (items != null)
                {
                    // Any edit in progress is cancelled first, so a half-typed amount does not
                    // take part in the loop.
                    dgvAct.CancelEdit();
                    dgvAct.Refresh();
                    //清除已选中的赊账单图标
                    foreach (var item in items)
                    {
                        if (item.transStatus.Equals("0") || item.transStatus.Equals("3"))
                        {
                            // The remaining amount is checked before every flip, whether the row
                            // is being ticked or unticked; once it is exactly zero the loop stops
                            // and later rows are left as they are.
                            var userAmt = calculateUserAmt(); //可用余额
                            if (userAmt == 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("已超过本次实还款金额", "金额");
                                break;
                            }
                            item.check = !item.check;
                            item.actImage = item.check ? ChkImage : UnChkImage;
                            if (item.check)
                            {
                                if (userAmt < DataParse.GetDecimal(item.repayAmt))
                                {
                                    item.ThisTimeRepayAmt = userAmt.ToString();
                                }
                                else
                                {
                                    item.ThisTimeRepayAmt = item.repayAmt;
                                }
                            }
                            else
                            {
                                item.ThisTimeRepayAmt = "";
                            }
                            // calculateUserAmt reads the grid cells, so each row's new amount has
                            // to show in the grid before the next row is sized.
                            this.dgvAct.Refresh();
                        }
                    }
                    dgvAct.EndEdit();
                    // The selection list and the selected-count label are rebuilt once, after the
                    // loop; calculateAmt then refreshes the selected total.
                    GetSelectData();
                }
            }
            calculateAmt();
        }
        /// <summary>
        /// Adds up the positive amounts in the grid's ThisTimeRepayAmt cells and shows the total in
        /// lblSelectAmt. Empty cells and amounts of zero or less are skipped.
        /// </summary>
        public void calculateAmt()
        {
            #region 计算金额
            ////已输入的还款金额累计
            decimal tempAmt = 0m;
            for (int i = 0; i < dgvAct.Rows.Count; i++)
            {
                if (dgvAct.Rows[i].Cells["ThisTimeRepayAmt"].Value != null && DataParse.GetDecimal(dgvAct.Rows[i].Cells["ThisTimeRepayAmt"].Value.ToString()) > 0)
                {
                    tempAmt += DataParse.GetDecimal(dgvAct.Rows[i].Cells["ThisTimeRepayAmt"].Value.ToString());
                }
            }
            this.lblSelectAmt.Text = tempAmt.ToString();
            #endregion
        }
        /// <summary>
        /// Returns the entered repayment amount minus every positive amount already allocated in
        /// the grid. Example: 500 entered and 450 allocated leaves 50. The result can be negative
        /// when the cells add up to more than the entered amount.
        /// </summary>
        public decimal calculateUserAmt()
        {
            #region 计算金额
            //已输入的还款金额累计
            decimal inputAmt = DataParse.GetDecimal(this.txtrealityAmt.Text.Trim());
            ////已输入的还款金额累计
            decimal tempAmt = 0m;
            for (int i = 0; i < dgvAct.Rows.Count; i++)
            {
                if (dgvAct.Rows[i].Cells["ThisTimeRepayAmt"].Value != null && DataParse.GetDecimal(dgvAct.Rows[i].Cells["ThisTimeRepayAmt"].Value.ToString()) > 0)
                {
                    tempAmt += DataParse.GetDecimal(dgvAct.Rows[i].Cells["ThisTimeRepayAmt"].Value.ToString());
                }
            }
            decimal remainingAmt = inputAmt - tempAmt;
            return remainingAmt;
            #endregion
        }
        /// <summary>
        /// Key filter for the amount cell editor. Digits, backspace (8), '.' and 'e' get through
        /// the first check. A second '.', a leading '.', or anything but '.' or backspace after a
        /// lone "0" is then refused. tb.Text is the text before the key lands.
        /// </summary>
        public void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
            {
                if (e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != 'e')
                {
                    e.Handled = true;
                    return;
                }
            }
            //小数点的处理。
            if (e.KeyChar == '.' && tb.Text.IndexOf('.') != -1)  //防止输入两个小数点
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar == '.' && tb.Text == "") //第一位不能是小数点
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar != '.' && tb.Text == "0" && e.KeyChar != 8)  //第一位不能为0需要输入小数点
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// While the amount cell is being typed in, a value that parses as a decimal is checked
        /// against the row's outstanding repayAmt and limited to two decimal places. Breaking
        /// either rule cancels the edit and puts back the cell's previous value.
        /// </summary>
        public void dataGridViewTextBox_Changed(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (!string.IsNullOrEmpty(tb.Text.Trim()) && currentRow != null)
            {
                string tmpVal = tb.Text.Trim();
                decimal tmp = 0;
                //是否大于0, 大于剩余赊账额度,并且是否累计本次还款赊账金额
                if (decimal.TryParse(tmpVal, out tmp))
                {
                    // repayAmt is parsed with decimal.Parse, so a non-numeric repayAmt throws
                    // here.
                    decimal maxTmp = decimal.Parse(currentRow.repayAmt);
                    if (tmp > maxTmp)
                    {
                        dgvAct.CancelEdit();
                        DrasaRiaMessageBox.ShowMsg("还款金额不能大于 " + currentRow.repayAmt);
                        return;
                    }
                    else
                    {
                        // The decimal places are counted from the parsed value's string form:
                        // "12.345" splits into "12" and "345", which has three digits after the
                        // point and is refused.
                        var intTmp = tmp.ToString().Split('.');
                        if (intTmp != null && intTmp.Length > 1)
                        {
                            if (intTmp[1].Length > 2)
                            {
                                dgvAct.CancelEdit();
                                DrasaRiaMessageBox.ShowMsg("还款金额请保留2位小数");
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// When the amount editor loses focus, a non-empty amount ticks the row, or clears the text
        /// and unticks the row if it is more than the remaining amount. An empty amount unticks the
        /// row. Only outstanding bills (status "0" or "3") are affected, and each path rebuilds the
        /// selection.
        /// </summary>
        public void dataGridViewTextBox_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (!string.IsNullOrEmpty(tb.Text.Trim()))
            {
                if (currentRow != null) //当前行
                {
                    //判断是否已经超出了当前可用赊账金额
                    decimal userAmt = calculateUserAmt();
                    // 选择的状态为正常才能编辑金额
                    if (currentRow.transStatus.Equals("0") || currentRow.transStatus.Equals("3"))
                    {
                        decimal curAmt = 0;
                        decimal.TryParse(tb.Text.Trim(), out curAmt);
                        // A remaining amount of zero or less refuses any amount; otherwise the
                        // typed amount may not be more than what remains.
                        if (userAmt <= 0 || userAmt < curAmt)
                        {
                            tb.Text = string.Empty;
                            DrasaRiaMessageBox.ShowMsg("已超过本次实还款金额", "金额");
                            currentRow.check = false;
                            currentRow.actImage = UnChkImage;
                            dgvAct.Refresh();
                            GetSelectData();
                        }
                        else
                        {
                            currentRow.check = true;
                            currentRow.actImage = ChkImage;
                            dgvAct.Refresh();
                            GetSelectData();
                        }
                    }
                }
            }
            else
            {
                if (currentRow != null) //当前行
                {
                    // 选择的状态为正常才能编辑金额
                    if (currentRow.transStatus.Equals("0") || currentRow.transStatus.Equals("3"))
                    {
                        currentRow.check = false;
                        currentRow.actImage = UnChkImage;
                        dgvAct.Refresh();
                        GetSelectData();
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds AccountItems from scratch out of the ticked bound rows whose outstanding
        /// repayAmt is above zero, and updates the count in lblSelectData. repayAmt goes through
        /// decimal.Parse, so a non-numeric value throws.
        /// </summary>
        public void GetSelectData()
        {
            AccountItems = new List<CustChargeAccountJson>();
            List<CustChargeAccountJson> list = dgvAct.DataSource as List<CustChargeAccountJson>;
            if (list != null)
            {
                list.ForEach(p =>
                {
                    var curAmt = decimal.Parse(p.repayAmt);
                    if (p.check && curAmt > 0 && AccountItems.Find(dc => dc.Equals(p.id)) == null)
                    {
                        AccountItems.Add(p);
                    }
                });
            }
            this.lblSelectData.Text = string.Format("对选中的单据({0}):", AccountItems.Count);
        }
        /// <summary>
        /// Flips the print flag and writes it to the INI file. SetIsPrintRechargePic then reads the
        /// stored value back, so the flag and the icon follow what was saved.
        /// </summary>
        private void SetPrintShortcut()
        {
            this.isprintHK = !this.isprintHK;
            string val = this.isprintHK ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.Is_Refund_Vouch, val);
            SetIsPrintRechargePic();
        }
        private void SetIsPrintRechargePic()
        {
            // As in InitForm, a missing or empty value counts as printing enabled.
            bool isprint = (string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.Is_Refund_Vouch.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.Is_Refund_Vouch.ToString())));
            this.isprintHK = isprint;
            string iconName = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                iconName = "login_uncheck1_cizuan";
                if (isprint)
                {
                    iconName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                iconName = "uncheck_blue";
                if (isprint)
                {
                    iconName = "check_blue";
                }
            }
            else
            {
                iconName = "login_uncheck1";
                if (isprint)
                {
                    iconName = "login_check1";
                }
            }
            string fullPath = Common.Utils.GetFilePath(string.Format("icon/salespic/{0}.png", iconName));
            if (!string.IsNullOrEmpty(fullPath))
            {
                this.picPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.picPrint.BackgroundImage = Image.FromFile(fullPath);
            }
        }
        #region 事件
        /// <summary>
        /// A new page shows new rows, so the selected total and the selection list are reset before
        /// the page loads.
        /// </summary>
        public void PagerControl_OnPageChanged(object sender, EventArgs e)
        {
            lblSelectAmt.Text = "0";
            AccountItems.Clear();
            GetCustChargeAccount();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The form has no system border, so a 1-pixel grey border is drawn on every paint; errors
        /// while drawing are ignored.
        /// </summary>
        private void FrmCustRepayment_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                      ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                      ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                      ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                      ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The amount box gets focus with its text selected, so typing replaces the prefilled
        /// amount; the first load of bills happens here.
        /// </summary>
        private void FrmCustRepayment_Shown(object sender, EventArgs e)
        {
            txtrealityAmt.Focus();
            txtrealityAmt.SelectAll();
            GetCustChargeAccount();
        }
        /// <summary>
        /// Requeries and then clears the selection, because the reload leaves every row unticked.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            GetCustChargeAccount();
            AccountItems.Clear();
            lblSelectAmt.Text = "0";
        }
        /// <summary>
        /// Clicks on headers (index -1) only reach the selection and total refresh at the end. An
        /// amount-cell click opens the editor for outstanding bills. A click in column 0 ticks or
        /// unticks the bill. A bill-number click opens that sale's ledger in a maximized modal
        /// form.
        /// </summary>
        private void dgvAct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1 && this.dgvAct.DataSource != null && dgvAct.Rows.Count > 0)
            {
                List<CustChargeAccountJson> items = this.dgvAct.DataSource as List<CustChargeAccountJson>;
                // The column is taken from CurrentCell, while the row comes from e.RowIndex as an
                // index into the bound list.
                if (dgvAct.CurrentCell.OwningColumn.Name.Equals("ThisTimeRepayAmt"))
                {
                    currentRow = items[e.RowIndex];
                    if (currentRow.transStatus.Equals("0") || currentRow.transStatus.Equals("3"))
                    {
                        dgvAct.BeginEdit(false);
                    }
                }
                if (e.ColumnIndex == 0)
                {
                    currentItem = items[e.RowIndex];
                    if (currentItem.transStatus.Equals("0") || currentItem.transStatus.Equals("3"))
                    {
                        SetCurrentRowChecked(currentItem);
                        dgvAct.Refresh();
                        //当前行的颜色
                        dgvAct.CurrentRow.Cells["transStatusName"].Style.BackColor = Color.White;
                        dgvAct.CurrentRow.Cells["transStatusName"].Style.ForeColor = Color.Red;
                    }
                }
                //查看销售单
                if (dgvAct.CurrentCell.OwningColumn.Name.Equals("transNo"))
                {
                    currentRow = items[e.RowIndex];
                    if (currentRow != null)
                    {
                        Form frm = new FrmCustSalesLedger(custMaster, currentRow.transNo, new int[] { 1 })
                        {
                            StartPosition = FormStartPosition.CenterScreen,
                            FormBorderStyle = FormBorderStyle.None,
                            WindowState = FormWindowState.Maximized
                        };
                        frm.ShowDialog();
                    }
                }
            }
            // Runs after every click, so the selection list and total follow any tick or edit.
            GetSelectData();
            calculateAmt();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            SetCustCharge();
        }
        /// <summary>
        /// Keeps the entered repayment amount between the selected total and the available amount.
        /// With 500 available and 300 selected, 600 is reset to 500 and 200 is reset to 300. Each
        /// reset sets Text again, which re-enters this handler and then passes. Exceptions are
        /// swallowed.
        /// </summary>
        private void txtrealityAmt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal refundAmt = DataParse.GetDecimal(lblrefundAmt.Text.Trim());
                string realityAmt = txtrealityAmt.Text.Trim();
                decimal inputAmt = DataParse.GetDecimal(lblSelectAmt.Text.Trim());
                // Clearing the box to type a new value triggers this message at once.
                if (realityAmt == null || realityAmt == "" || string.IsNullOrEmpty(realityAmt))
                {
                    DrasaRiaMessageBox.ShowMsg("实还款金额不允许为空", "金额");
                    txtrealityAmt.SelectAll();
                    return;
                }
                else
                {
                    //退款金额
                    if (!string.IsNullOrEmpty(realityAmt))
                    {
                        // Text that does not parse as a decimal, or a negative value, is refused,
                        // and the text is selected for retyping.
                        decimal checkTmp = 0.00M;
                        //现金输入金额是否正确
                        if ((!string.IsNullOrEmpty(realityAmt) && !decimal.TryParse(realityAmt, out checkTmp)) || checkTmp < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("实还款金额格式错误", "金额");
                            txtrealityAmt.SelectAll();
                            return;
                        }
                        // The upper limit is the amount passed in at construction, as shown in
                        // lblrefundAmt.
                        if (DataParse.GetDecimal(realityAmt) > refundAmt)
                        {
                            txtrealityAmt.Text = refundAmt.ToString();
                            DrasaRiaMessageBox.ShowMsg(string.Format("实还款金额[{0}]大于本次可用还款金额[{1}]", realityAmt, refundAmt), "金额");
                            txtrealityAmt.SelectAll();
                            return;
                        }
                        // The lower limit is the sum of amounts already allocated to selected
                        // bills, as shown in lblSelectAmt.
                        if (DataParse.GetDecimal(realityAmt) < inputAmt)
                        {
                            txtrealityAmt.Text = inputAmt.ToString();
                            DrasaRiaMessageBox.ShowMsg(string.Format("实还款金额[{0}]必须大于等于已选还款单据金额[{1}]", realityAmt, inputAmt), "金额");
                            txtrealityAmt.SelectAll();
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Hooks the key, text and leave handlers to the amount column's editing TextBox and
        /// records the row being edited. The grid reuses its editing control across edits, so each
        /// handler is removed before it is added again; otherwise it would stack and run once per
        /// earlier edit.
        /// </summary>
        private void dgvAct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvAct.CurrentCell.RowIndex != -1 && dgvAct.CurrentCell.ColumnIndex != -1)
            {
                //赊账金额
                if (dgvAct.CurrentCell.OwningColumn.Name.Equals("ThisTimeRepayAmt"))
                {
                    List<CustChargeAccountJson> items = this.dgvAct.DataSource as List<CustChargeAccountJson>;
                    currentRow = items[dgvAct.CurrentCell.RowIndex];
                    DataGridViewTextBoxEditingControl tbox = (DataGridViewTextBoxEditingControl)e.Control;
                    tbox.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
                    tbox.TextChanged -= new EventHandler(dataGridViewTextBox_Changed);
                    tbox.Leave -= new EventHandler(dataGridViewTextBox_Leave);
                    tbox.Leave += new EventHandler(dataGridViewTextBox_Leave);
                    tbox.TextChanged += new EventHandler(dataGridViewTextBox_Changed);
                    tbox.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
                }
            }
        }
        private void picPrint_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
        }
        /// <summary>
        /// Escape closes the form, F6 toggles printing, and Enter submits the repayment as the OK
        /// button does.
        /// </summary>
        private void FrmCustRepayment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(null, null);
            }
            if (e.KeyCode == Keys.F6)
            {
                picPrint_Click(null, null);
            }
            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(null, null);
            }
        }
        #endregion
    }
}

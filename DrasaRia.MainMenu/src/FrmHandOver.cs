/*
 * Shows the cashier's shift-handover summary for this POS and starts the handover once the user
 * confirms it. Each constructor picks one of two data paths by the store's trade type. For "sv"
 * stores, SvYunInitData fetches a finished summary from the web API and BindSvYunHandOverHInfo
 * paints it. Otherwise InitData loads the open handover record and its payment rows from the local
 * store and computes every total itself. Both paths fill the same labels and lay payment-method
 * totals three per row into the dgvAct grid, masking amounts with "***" when the hide-amount
 * setting is "1". On first show the form styles itself and may open the cash drawer;
 * btnExisSys_Click then submits through the path that matches the trade type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.ItemManage.BLL;
using System.Data;
using System.Drawing.Printing;
using DrasaRia.TData;
using FrmHelper;
using DrasaRia.TBLog;
using DrasaRia.API;
using DrasaRia.ResultModel;
using DrasaRia.Device.Printer;
using DrasaRia.Report;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 交班
    /// </summary>
    public partial class FrmHandOver : BaseForm
    {
        private DateTime times;
        private bool isShutdown;
        private bool isBshutDown;
        private IContainer components;
        private Panel panel1;
        private Label label15;
        private PictureBox btnClose;
        private Panel flowLayoutPanel1;
        private UCButton btnExit;
        private UCButton btnCancel;
        private Panel panel5;
        private Panel panel6;
        private Panel panel3;
        private Panel panel2;
        private Label lblTTLInOutAmt;
        private Label lblInOutBillNum;
        private Label label12;
        private PictureBox pictureBox9;
        private Label label10;
        private Label lblTTLTimesConsumeTicket;
        private Label label9;
        private Label lblTTLTimesConsumeAmt;
        private PictureBox pictureBox8;
        private Label lblTimesTickets;
        private Label label8;
        private Label lblItemTimes;
        private PictureBox pictureBox7;
        private Label lblSalesTickets;
        private Label lblRechargeTickets;
        private Label lblReturnTickets;
        private Label lblVoidTickets;
        private Label label7;
        private Label label3;
        private Label lblVoidAmt;
        private Label lblReturnAmt;
        private PictureBox pictureBox5;
        private PictureBox pictureBox4;
        private Label lblOpenPettyCashTitle;
        private Label label4;
        private Label lblPettyCash;
        private Label lblAPAmt;
        private Label lblTTLSalesAmt;
        private Label label2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Label lblHandOverTime;
        private Label lblStaffName;
        private Label lblPOSId;
        private TDataGridView dgvAct;
        private Panel panel7;
        private Label lblTTLAdvanceAmt;
        private Label lblTTLAmtName;
        private Label label6;
        private Label label1;
        private Label lblTTLTurnoverAmt;
        private DataGridViewTextBoxColumn FunctionKey;
        private DataGridViewTextBoxColumn FunctionKey2;
        private DataGridViewTextBoxColumn FunctionKey3;
        public UCButton btnExisSys;
        private GroupBox groupBox1;
        private LinkLabel lblDayEnd;
        private LinkLabel lblYFKPayInfo;
        private TDataGridView dgvYFKPayInfo;
        private TableLayoutPanel tlpPayInfo;
        private DataGridViewTextBoxColumn PayName;
        private DataGridViewTextBoxColumn PayCode;
        private DataGridViewTextBoxColumn PayAmt;
        private Label lblAllAmtStr;
        private Label lblPrint;
        private PictureBox picShutdown;

        /// <summary>
        /// 是否弹出提示框
        /// </summary>
        public bool EixtShowMsg { get; set; }
        /// <summary>
        /// Re-entry guard for the local submit path. It is raised before SubmitHandoverData runs
        /// and cleared only when that call throws, so after a normal submit any further click only
        /// gets the "handover in progress" message.
        /// </summary>
        private bool handOvering = false;
        /// <summary>
        /// 联网统一接口接收交班基本信息
        /// </summary>
        public SvAPIHandOverH svAPIHandOverH { get; set; }
        /// <summary>
        /// 交班结束时间
        /// </summary>
        public DateTime endTime { get; set; }
        /// <summary>
        /// Code of the open handover record, copied from objHandoverH by InitData; it stays null on
        /// the "sv" path.
        /// </summary>
        private string handoverCode { get; set; }
        private decimal ttlOrderAmt { get; set; }

        private decimal ttlcpSalesAmt { get; set; }
        private List<CustProductBuyCP> lstCPHandoverdetail { get; set; }

        private int ttlOrderTicket { get; set; }
        /// <summary>
        /// 预付款卡合计
        /// </summary>
        private decimal ttlGBAmt { get; set; }
        /// <summary>
        /// 预付款卡合计
        /// </summary>
        private decimal ttlGBTicket { get; set; }
        /// <summary>
        /// 储值合计
        /// </summary>
        private decimal ttlPrecpAmt { get; set; }
        /// <summary>
        /// 储值合计
        /// </summary>
        private decimal ttlPrecpTicket { get; set; }

        /// <summary>
        /// Open handover header returned for this POSId by InitData, whose total fields are then
        /// overwritten with the recomputed sums. It stays null on the "sv" path or when no open
        /// record exists, and in that case the local branch of btnExisSys_Click returns at once.
        /// </summary>
        private HandoverHMaster objHandoverH;
        private List<HandoverDetailMater> lstHandoverdetail { get; set; }
        /// <summary>
        /// 预付款卡收款信息集合(测试用)
        /// </summary>
        private List<HandOverPay> lstHandOverPayInfo { get; set; }
        /// <summary>
        /// 会员退货款
        /// </summary>
        private decimal custReturnAmt { get; set; }
        /// <summary>
        /// 会员储值款
        /// </summary>
        private decimal custProAmt { get; set; }
        /// <summary>
        /// 非营业销款收入
        /// </summary>
        private decimal ttlHandBusinessIn { get; set; }

        /// <summary>
        /// Set only by InitData, and only when isCustRechargeIsPBank is on and the query returns a
        /// row (the first row's RechargeAmt is used); otherwise it stays 0.
        /// </summary>
        public decimal ttlCustZRechargeAmt { get; set; }

        /// <summary>
        /// Filled together with ttlCustZRechargeAmt from the same first row's FreeAmt column, under
        /// the same conditions; otherwise it stays 0.
        /// </summary>
        public decimal ttlCustZRechargeFreeAmt { get; set; }
        /// <summary>
        /// 不算入营收的支付方式
        /// </summary>
        public List<string> lstNoYYSS { get; set; }

        /// <summary>
        /// Set by InitData from GetDQJPayActAmt for the open handover; nothing on the "sv" path
        /// assigns it, so there it stays 0.
        /// </summary>
        public decimal payCouponActAmt { get; set; }

        /// <summary>
        /// Payment-method totals behind the dgvAct grid. InitData replaces the whole list with
        /// grouped local totals, while the "sv" binding appends the server rows to it and then
        /// drops zero amounts.
        /// </summary>
        private List<HandOverPay> lstHandPay = new List<HandOverPay>();
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public FrmHandOver()
        {
            //初始化控件
            InitializeComponent();
            hideHandOver();
            // Built before either data path runs. lstNoYYSS stays null when the registration and
            // store-version conditions in GetNoYYSSList are not met.
            GetNoYYSSList();
            // Only the default constructor shows the shutdown picture and the print label and sets
            // the shutdown image; the showMsg overload leaves these controls alone.
            picShutdown.Visible = true;
            lblPrint.Visible = true;
            //关机按钮背景图片
            SetShutDownPic();
            //是否弹出提示框
            EixtShowMsg = false;
            //判断是否为注册的店铺
            if (SysConfig.GetInstance().StoreSysCodeIsNull || string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {//未注册的店铺隐藏日结功能
                // Day-end needs both a registered store and a logged-in API user; if either is
                // missing, the link is hidden.
                lblDayEnd.Visible = false;
            }
            //联网处理
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {
                // string.Compare with ignoreCase true means "SV" or "Sv" also take the online
                // path. That path never calls InitData, so objHandoverH and the locally computed
                // totals stay unset.
                SvYunInitData();
            }
            else
            {
                // The advance-payment breakdown is shown only when the INI flag is exactly "1".
                // Creating lstHandOverPayInfo here is what makes InitData fill it, because
                // InitData only rebuilds the list when it is non-null.
                if (SysConfig.GetInstance().SysINIData.HandOpenAdvancePayInfo == "1")
                {
                    lblYFKPayInfo.Visible = true;
                    dgvYFKPayInfo.Visible = true;
                    lstHandOverPayInfo = new List<HandOverPay>();
                }
                //初始化数据
                InitData();
            }
        }
        /// <summary>
        /// Same setup as the default constructor, except that it leaves the shutdown picture and
        /// print label alone, clears isBshutDown, and takes the message-box flag from the caller
        /// only after the data has loaded.
        /// </summary>
        public FrmHandOver(bool showMsg)
        {
            //初始化控件
            InitializeComponent();
            hideHandOver();
            GetNoYYSSList();
            // This is the only assignment of isBshutDown in the class shown.
            isBshutDown = false;
            //判断是否为注册的店铺
            if (SysConfig.GetInstance().StoreSysCodeIsNull || string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {//未注册的店铺隐藏日结功能
                lblDayEnd.Visible = false;
            }
            //联网处理
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {
                SvYunInitData();
            }
            else
            {
                if (SysConfig.GetInstance().SysINIData.HandOpenAdvancePayInfo == "1")
                {
                    lblYFKPayInfo.Visible = true;
                    dgvYFKPayInfo.Visible = true;
                    lstHandOverPayInfo = new List<HandOverPay>();
                }
                //初始化数据
                InitData();
            }
            //是否弹出提示框
            EixtShowMsg = showMsg;
            btnExisSys.Text = "交班";//首页会员管理中交班时
        }
        public int isJiaoban { get; set; }

        /// <summary>
        /// 退出系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnExisSys_Click(object sender, EventArgs e)//退出系统
        {
            // The voice prompt plays only when the INI flag is exactly "1". It comes before any
            // confirmation, so it sounds even if the user then cancels.
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.BusinessHandoverVoice(); //交班
            }
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {
                // On the online path, the logged-in staff from SysConfig is compared
                // case-insensitively with this form's StaffId, and a mismatch needs an explicit
                // Yes to go on. This path has no second "confirm handover" prompt and no
                // handOvering guard before SvYunSubmitHandoverData.
                if (string.Compare(SysConfig.GetInstance().StaffId, StaffId, true) != 0
                    && DrasaRiaMessageBox.ShowConfirmMsg("当前当班记录不是登录用户，是否继续?", "温馨提示") == DialogResult.No)
                {
                    return;
                }
                SvYunSubmitHandoverData();
            }
            else
            {
                // The local path needs the header loaded by InitData; without it the click returns
                // here with no further message.
                if (objHandoverH == null)
                    return;
                // Here the comparison uses the staff stored on the open handover record, not
                // SysConfig.StaffId as on the online path.
                if (string.Compare(objHandoverH.StaffId, StaffId, true) != 0
                    && DrasaRiaMessageBox.ShowConfirmMsg("当前当班记录不是登录用户，是否继续?", "温馨提示") == DialogResult.No)
                {
                    return;
                }
                // Second confirmation. Answering No returns before handOvering is touched, so the
                // button can be pressed again later.
                if (DrasaRiaMessageBox.ShowConfirmMsg("您确认是否交班.", "温馨提示") == DialogResult.No)
                {
                    return;
                }
                if (!handOvering)
                {
                    try
                    {
                        // The flag is raised before submitting, so a click that arrives while the
                        // submit is still running reaches the else branch below.
                        handOvering = true;
                        //提交交班数据
                        SubmitHandoverData();
                    }
                    catch
                    {
                        // Any exception from SubmitHandoverData is caught with no message shown;
                        // only the flag is reset, so the user can retry the handover.
                        handOvering = false;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("正在交班中...，请勿重复提交.", "温馨提示");
                }
            }
        }
        /// <summary>
        /// 窗体加载完毕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmHandOver_Shown(object sender, EventArgs e)
        {
            // Colours and images are applied on Shown, after the constructor has already loaded
            // and bound the data.
            this.lblDayEnd.LinkColor = Color.White;
            this.label15.ForeColor = Color.White;
            this.btnClose.BackColor = Color.Transparent;
            string imgFile = string.Empty;
            // Each image is loaded only when Utils.GetFilePath returns a non-empty string; an
            // empty result keeps the designer's appearance for that control.
            imgFile = Utils.GetFilePath("icon/salespic/handover_button1.png");
            if (!string.IsNullOrEmpty(imgFile))
            {
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(imgFile);
            }
            imgFile = Utils.GetFilePath("icon/salespic/count_back.png");
            if (!string.IsNullOrEmpty(imgFile))
            {
                this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureBox3.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureBox9.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureBox7.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureBox8.BackgroundImageLayout = ImageLayout.Stretch;
                // Image.FromFile is called once per picture box, so each of the eight boxes holds
                // its own Image instance loaded from the same file.
                pictureBox1.BackgroundImage = Image.FromFile(imgFile);
                pictureBox2.BackgroundImage = Image.FromFile(imgFile);
                pictureBox3.BackgroundImage = Image.FromFile(imgFile);
                pictureBox4.BackgroundImage = Image.FromFile(imgFile);
                pictureBox5.BackgroundImage = Image.FromFile(imgFile);
                pictureBox9.BackgroundImage = Image.FromFile(imgFile);
                pictureBox7.BackgroundImage = Image.FromFile(imgFile);
                pictureBox8.BackgroundImage = Image.FromFile(imgFile);
            }
            this.panel1.BackColor = GetColor();
            imgFile = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(imgFile))
            {
                this.flowLayoutPanel1.BackgroundImageLayout = ImageLayout.Stretch;
                this.flowLayoutPanel1.BackgroundImage = Image.FromFile(imgFile);
            }
            this.btnExisSys.Focus();

            //钱箱不是交班后打开，且已连通钱箱
            if (SysConfig.GetInstance().SysINIData.HandAfterBombBox != "1" && SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
            {
                // The cash drawer opens on entering the screen only when it is not set to open
                // after handover (HandAfterBombBox not "1") and a drawer is linked. The drawer is
                // driven through the sale printer, or through the system default printer when
                // SalePrinter is empty. If the printer name is not valid, no command is sent and
                // no message is shown.
                using (PrintDocument printDoc = new PrintDocument())
                {
                    string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                    printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ?
                        printDoc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                    if (printDoc.PrinterSettings.IsValid)
                    {
                        // The drawer command from the hardware settings is loaded first, then sent
                        // to the chosen printer as an OpenCash command; the order matters because
                        // SendCmd uses the command that was just set.
                        PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                        PrinterCmd.SendCmd(printDoc.PrinterSettings.PrinterName, CMDTYPE.OpenCash);
                    }
                }
            }
        }
        /// <summary>
        /// 获取不算入营收的支付方式列表
        /// </summary>
        private void GetNoYYSSList()
        {
            // The list is built only for a registered store with an API user and a store version
            // other than BeautyCompany. Otherwise lstNoYYSS keeps its previous value, which is
            // null unless a caller has set the public property.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId)
                && (SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.BeautyCompany))
            {
                lstNoYYSS = new List<string>();
                List<PaymentMaster> lstGetPayment = PaymentBLL.GetInstance().GetIncomeOutList();
                if (lstGetPayment != null && lstGetPayment.Count > 0)
                {
                    foreach (PaymentMaster model in lstGetPayment)
                    {
                        // Every income/outcome payment whose businessIncome is not exactly "1",
                        // including null or empty, has its PayCode recorded as not counting toward
                        // revenue; a repeated code would be added twice.
                        if (model.businessIncome != "1")
                        {
                            lstNoYYSS.Add(model.PayCode);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 本地获取交班数据: 当班记录(状态0)的明细按单据类型汇总到表头和界面
        /// </summary>
        private void InitData()
        {
            // POSId comes from the base form. With no open record the user is told, the labels are
            // not filled here, and objHandoverH stays null, which blocks the local submit.
            objHandoverH = HandoverHBLL.GetInstance().GetModelByPOSId(POSId);
            if (objHandoverH == null)
            {
                DrasaRiaMessageBox.ShowMsg("没有当班记录.");
                return;
            }
            handoverCode = objHandoverH.HandoverCode;
            // endTime is the local clock time at the moment the data was loaded, and that value is
            // what the time-range label shows.
            endTime = DateTime.Now;
            string hid = objHandoverH.Id;
            List<HandoverDetailMater> lstDetail = new List<HandoverDetailMater>();
            // Only the first table is read. Each row carries a document number, document type, TA
            // type and one payment (code, name, amount); PayAmt goes through DataParse.GetDecimal.
            DataSet dsDetail = HandoverHBLL.GetInstance().GetSalesPayDetailByHandoverId(hid);
            if (dsDetail != null && dsDetail.Tables.Count > 0)
            {
                foreach (DataRow dr in dsDetail.Tables[0].Rows)
                {
                    lstDetail.Add(new HandoverDetailMater
                    {
                        DocNo = dr["DocNo"].ToString(), DocType = dr["DocType"].ToString(), TAType = dr["TAType"].ToString(),
                        PayCode = dr["PayCode"].ToString(), PayName = dr["PayName"].ToString(), PayAmt = DataParse.GetDecimal(dr["PayAmt"])
                    });
                }
            }
            // 金额按付款合计, 笔数按不同单号计
            Func<string[], decimal> amt = types => lstDetail.Where(p => types.Contains(p.DocType)).Sum(p => p.PayAmt);
            // amt sums every payment row, while ticket counts distinct DocNo values. Example: sale
            // S1 paid 30 by cash and 20 by card, plus sale S2 paid 50, gives amt("S") = 100 and
            // ticket("S") = 2.
            Func<string[], int> ticket = types => lstDetail.Where(p => types.Contains(p.DocType)).Select(p => p.DocNo).Distinct().Count();
            objHandoverH.TTLSalesAmt = amt(new[] { "S" }); objHandoverH.TTLSalesTicket = ticket(new[] { "S" });
            objHandoverH.TTLReturntAmt = amt(new[] { "R" }); objHandoverH.TTLReturntTicket = ticket(new[] { "R" });
            objHandoverH.TTLVoidAmt = amt(new[] { "V" }); objHandoverH.TTLVoidTicket = ticket(new[] { "V" });
            // Some totals merge two document types: RCA and RCR into recharge, TP and TR into
            // times, IC and OC into TtlIncAmt, YDS and YDR into ttlYdjAmt. An empty detail list
            // makes every one of them 0.
            objHandoverH.TTLRechargeAmt = amt(new[] { "RCA", "RCR" }); objHandoverH.TTLRechargeTicket = ticket(new[] { "RCA", "RCR" });
            objHandoverH.TTLTimesAmt = amt(new[] { "TP", "TR" }); objHandoverH.TTLTimesTicket = ticket(new[] { "TP", "TR" });
            objHandoverH.TTLTimesConsumeAmt = amt(new[] { "TU" }); objHandoverH.TTLTimesConsumeTicket = ticket(new[] { "TU" });
            objHandoverH.TtlIncAmt = amt(new[] { "IC", "OC" }); objHandoverH.TtlIncTicket = ticket(new[] { "IC", "OC" });
            objHandoverH.TtlHkAmt = amt(new[] { "SZHK" }); objHandoverH.TtlHkTicket = ticket(new[] { "SZHK" });
            objHandoverH.ttlYdjAmt = amt(new[] { "YDS", "YDR" }); objHandoverH.ttlYdjTicket = ticket(new[] { "YDS", "YDR" });
            // Turnover counts only TAType "T" rows and leaves out IC and OC documents; advance
            // counts only TAType "A" rows; TTLAmt sums every row whatever its type.
            objHandoverH.TTLTurnoverAmt = lstDetail.Where(p => p.TAType == "T" && p.DocType != "IC" && p.DocType != "OC").Sum(p => p.PayAmt);
            objHandoverH.TTLAdvanceAmt = lstDetail.Where(p => p.TAType == "A").Sum(p => p.PayAmt);
            objHandoverH.TTLAmt = lstDetail.Sum(p => p.PayAmt);
            // Expected cash is the opening petty cash plus every payment whose PayCode equals
            // ChangePayCode (case-insensitive). Example: petty cash 200 with cash payments 150 and
            // -20 gives 330.
            objHandoverH.TTLCash = objHandoverH.PettyCash + lstDetail.Where(p => string.Compare(p.PayCode, ChangePayCode, true) == 0).Sum(p => p.PayAmt);
            // The free sales amount and quantity are fetched from separate queries, not derived
            // from the payment rows loaded above.
            objHandoverH.ttlSalesFreeAmt = HandoverHBLL.GetInstance().GetSalesFreeAmtByHandoverId(hid);
            objHandoverH.ttlSalesFreeQty = HandoverHBLL.GetInstance().GetSalesFreeQtyByHandoverId(hid);
            custReturnAmt = HandoverHBLL.GetInstance().GetCustReturnAmt(hid);
            // proTicket is discarded here; only the amount of these rows is kept in custProAmt.
            custProAmt = SumPayAmt(HandoverHBLL.GetInstance().GetCustProAmt(hid), out int proTicket);
            ttlGBAmt = SumPayAmt(HandoverHBLL.GetInstance().GetTTLGbAmtId(hid), out int gbTicket);
            ttlGBTicket = gbTicket;
            ttlPrecpAmt = SumPayAmt(HandoverHBLL.GetInstance().GetTTLPrecpAmtId(hid), out int precpTicket);
            ttlPrecpTicket = precpTicket;
            payCouponActAmt = HandoverHBLL.GetInstance().GetDQJPayActAmt(hid);
            if (APICommonData.GetInstance().isCustRechargeIsPBank)
            {
                // Only the first row of the result is read, for both the recharge amount and the
                // free amount.
                DataSet dsZ = HandoverHBLL.GetInstance().GetCustZRechargeHandover(hid, StoreId);
                if (dsZ != null && dsZ.Tables.Count > 0 && dsZ.Tables[0].Rows.Count > 0)
                {
                    ttlCustZRechargeAmt = DataParse.GetDecimal(dsZ.Tables[0].Rows[0]["RechargeAmt"]);
                    ttlCustZRechargeFreeAmt = DataParse.GetDecimal(dsZ.Tables[0].Rows[0]["FreeAmt"]);
                }
            }
            // Non-null only when the constructor enabled the advance-payment panel. In that case
            // it is rebuilt from TAType "A" rows, grouped by PayCode and PayName and summed.
            if (lstHandOverPayInfo != null)
            {
                lstHandOverPayInfo = lstDetail.Where(p => p.TAType == "A").GroupBy(p => new { p.PayCode, p.PayName })
                    .Select(g => new HandOverPay { PayCode = g.Key.PayCode, PayName = g.Key.PayName, PayAmt = g.Sum(p => p.PayAmt) }).ToList();
            }
            //网店和外卖订单
            GetShopOrderInfo();

            string sym = SysConfig.GetInstance().paySymbol;
            lblStaffName.Text = string.Format("收银员:     {0} ({1})", objHandoverH.StaffName, objHandoverH.StaffCode);
            lblHandOverTime.Text = string.Format("本次交班时段:     {0}   至   {1}", objHandoverH.StartTime, endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            lblPOSId.Text = string.Format(" 收银机编号:{0}", POSId);
            // When hidden amounts are on, money and count return "***". The turnover, advance and
            // total labels hide their captions too, petty cash still shows when HandBYJShow is
            // set, and the in/out amount and count are never masked.
            bool hidden = SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1";
            Func<decimal, string> money = v => hidden ? "***" : sym + v.ToString("N2");
            Func<int, string> count = v => hidden ? "***" : v.ToString("N0") + "笔";
            lblTTLTurnoverAmt.Text = hidden ? "***" : "营业额：" + money(objHandoverH.TTLTurnoverAmt);
            lblTTLAdvanceAmt.Text = hidden ? "***" : "预付款：" + money(objHandoverH.TTLAdvanceAmt);
            lblTTLAmtName.Text = hidden ? "***" : string.Format("总金额：{0}                   应有现金总额：{1}", money(objHandoverH.TTLAmt), money(objHandoverH.TTLCash));
            lblTTLSalesAmt.Text = money(objHandoverH.TTLSalesAmt);
            lblSalesTickets.Text = count(objHandoverH.TTLSalesTicket);
            lblVoidAmt.Text = money(objHandoverH.TTLVoidAmt);
            lblVoidTickets.Text = count(objHandoverH.TTLVoidTicket);
            lblReturnAmt.Text = money(objHandoverH.TTLReturntAmt);
            lblReturnTickets.Text = count(objHandoverH.TTLReturntTicket);
            lblPettyCash.Text = hidden && !SysConfig.GetInstance().HandBYJShow ? "***" : sym + objHandoverH.PettyCash.ToString("N2");
            lblAPAmt.Text = money(objHandoverH.TTLRechargeAmt);
            lblRechargeTickets.Text = count(objHandoverH.TTLRechargeTicket);
            lblTTLInOutAmt.Text = sym + objHandoverH.TtlIncAmt.ToString("N2");
            lblInOutBillNum.Text = objHandoverH.TtlIncTicket.ToString("N0") + "笔";
            lblItemTimes.Text = money(objHandoverH.TTLTimesAmt);
            lblTimesTickets.Text = count(objHandoverH.TTLTimesTicket);
            lblTTLTimesConsumeAmt.Text = money(objHandoverH.TTLTimesConsumeAmt);
            lblTTLTimesConsumeTicket.Text = count(objHandoverH.TTLTimesConsumeTicket);
            ShownHandOver(objHandoverH);
            //设置非营业固定资产
            ttlHandBusinessIn = GetHandBusinessIn();
            BindOtherAmtShow();

            // 结算方式三个一行
            lstHandPay = lstDetail.GroupBy(p => new { p.PayCode, p.PayName })
                .Select(g => new HandOverPay { PayCode = g.Key.PayCode, PayName = g.Key.PayName, PayAmt = g.Sum(p => p.PayAmt) })
                .Where(p => p.PayAmt != 0).ToList();
            // lstHandPay has one entry per PayCode and PayName pair with a non-zero total, so a
            // method whose payments and refunds cancel out to 0 is dropped. Entries are laid out
            // three per grid row: five methods give the rows [1,2,3] and [4,5,empty], and unfilled
            // cells stay DBNull.
            DataTable dt = new DataTable();
            dt.Columns.Add("FunctionKey");
            dt.Columns.Add("FunctionKey2");
            dt.Columns.Add("FunctionKey3");
            for (int i = 0; i < lstHandPay.Count; i += 3)
            {
                DataRow row = dt.NewRow();
                for (int j = 0; j < 3 && i + j < lstHandPay.Count; j++)
                {
                    HandOverPay item = lstHandPay[i + j];
                    // When amounts are hidden, a method whose name contains 现金 is shown only if
                    // HandYYXJShow is set, and any other method only if HandFXJShow is set.
                    bool show = !hidden || (item.PayName.Contains("现金") ? SysConfig.GetInstance().HandYYXJShow : SysConfig.GetInstance().HandFXJShow);
                    row[j] = show ? string.Format("{0}:" + sym + "{1}", item.PayName, item.PayAmt.ToString("N2")) : "***";
                }
                dt.Rows.Add(row);
            }
            // Auto row sizing is turned off and the template height set before DataSource is
            // assigned, so every generated row is 35 pixels high.
            this.dgvAct.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            this.dgvAct.RowTemplate.Height = 35;
            this.dgvAct.DataSource = dt;
        }

        /// <summary>
        /// 付款方式汇总(PayAmt, TtlTicket 列)的金额合计与笔数合计
        /// </summary>
        private static decimal SumPayAmt(DataSet ds, out int ticket)
        {
            // A null dataset or one with no tables returns 0 with ticket 0; only the first table
            // is summed.
            decimal total = 0;
            ticket = 0;
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    total += DataParse.GetDecimal(dr["PayAmt"]);
                    // Ticket counts are added only when the table has a TtlTicket column, so an
                    // amount-only result gives ticket 0. Example: rows (100, 2) and (50, 1) give
                    // 150 and ticket 3.
                    if (dr.Table.Columns.Contains("TtlTicket"))
                        ticket += DataParse.GetInt(dr["TtlTicket"]);
                }
            }
            return total;
        }

        /// <summary>
        /// 联网获取交班基本信息
        /// </summary>
        private void SvYunInitData()
        {
            // Created up front so the checks below always have an object, even though the lambda
            // replaces it with the API result.
            ResultModel<TableReturnData> returnData = new ResultModel<TableReturnData>();
            // The query string identifies the current handover by SysConfig.HandoverHId and the
            // store by this form's StoreId.
            string strWhere = string.Format("handoverId={0}&storeId={1}", SysConfig.GetInstance().HandoverHId, StoreId);
            // FrmWaiting runs the API call while a modal wait dialog is shown; returnData is read
            // only after ShowDialog returns.
            FrmWaiting frm = new FrmWaiting(
                (obj, args) =>
                {
                    returnData = APITableBLL.PosHandoverhInfo(strWhere);
                }
            , 30, "正在获取交班数据,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A non-empty Message from the wait form takes priority: it is shown and nothing is
            // bound.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
                return;
            }
            // On failure, both the transport error and the server's msg may be shown, one after
            // the other, and nothing is bound.
            if (!returnData.IsSuccess)
            {
                if (!string.IsNullOrEmpty(returnData.ErrorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(returnData.ErrorMessage);
                }
                if (returnData.Data != null && !string.IsNullOrEmpty(returnData.Data.msg))
                {
                    DrasaRiaMessageBox.ShowMsg(returnData.Data.msg);
                }
                return;
            }
            if (returnData.IsSuccess)
            {
                #region 联网获取数据成功
                // Data is bound only when code is "0" and errorCode is non-empty. A code of "0"
                // with an empty errorCode ends here with no binding and no message.
                if (returnData.Data.code.Equals("0"))
                {
                    if (!string.IsNullOrEmpty(returnData.Data.errorCode))
                    {
                        JsonFile<SvAPIHandOverH> jf = new JsonFile<SvAPIHandOverH>();
                        // The data string is deserialized into SvAPIHandOverH; a null result
                        // leaves the labels unset.
                        svAPIHandOverH = jf.GetInstanceByStr(returnData.Data.data);
                        #region 给界面控件赋值
                        if (svAPIHandOverH != null)
                        {
                            BindSvYunHandOverHInfo();
                        }
                        #endregion 给界面控件赋值
                    }
                }
                else
                {
                    if (returnData.Data != null && !string.IsNullOrEmpty(returnData.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(returnData.Data.msg);
                    }
                    return;
                }
                #endregion 联网获取数据成功
            }
        }
        /// <summary>
        /// 联网绑定交班数据到界面控件
        /// </summary>
        private void BindSvYunHandOverHInfo()
        {
            if (svAPIHandOverH != null)
            {
                // The server's staff name and staff code each fall back on their own to the
                // logged-in StaffName and StaffCode when empty.
                lblStaffName.Text = string.Format("收银员:     {0} ({1})", string.IsNullOrEmpty(svAPIHandOverH.staffName) ? StaffName : svAPIHandOverH.staffName, string.IsNullOrEmpty(svAPIHandOverH.staffCode) ? StaffCode : svAPIHandOverH.staffCode);
                // The end time comes from SysConfig.YunTime rather than the local clock. A missing
                // startTime prints as DateTime's default, "0001-01-01 00:00:00".
                endTime = SysConfig.GetInstance().YunTime;
                lblHandOverTime.Text = string.Format("本次交班时段:     {0}   至   {1}", (svAPIHandOverH.startTime).GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss"), endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                lblPOSId.Text = string.Format(" 收银机编号:{0}", POSId);
                //界面隐藏金额显示处理(隐藏金额时，不处理结算方式中的金额)
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                {
                    // Hidden mode masks the same set of labels as the local path: petty cash still
                    // shows when HandBYJShow is set, and the in/out amount and count always show.
                    lblTTLTurnoverAmt.Text = "***";
                    lblTTLAdvanceAmt.Text = "***";
                    lblTTLAmtName.Text = "***";
                    lblTTLSalesAmt.Text = "***";
                    lblSalesTickets.Text = "***";
                    lblVoidAmt.Text = "***";
                    lblVoidTickets.Text = "***";
                    lblReturnAmt.Text = "***";
                    lblReturnTickets.Text = "***";
                    if (SysConfig.GetInstance().HandBYJShow)
                        lblPettyCash.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.pettyCash.GetDecimal().ToString("N2"));
                    else
                        lblPettyCash.Text = "***";
                    lblAPAmt.Text = "***";
                    lblRechargeTickets.Text = "***";
                    // In this branch ttlIncAmt and ttlIncTicket go through GetValueOrDefault
                    // first, so a missing value prints as 0.
                    lblTTLInOutAmt.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.ttlIncAmt.GetValueOrDefault().GetDecimal().ToString("N2"));
                    lblInOutBillNum.Text = string.Format("{0}笔", svAPIHandOverH.ttlIncTicket.GetValueOrDefault().GetDecimal().ToString("N0"));
                    lblItemTimes.Text = "***";
                    lblTimesTickets.Text = "***";
                    lblTTLTimesConsumeAmt.Text = "***";
                    lblTTLTimesConsumeTicket.Text = "***";
                }
                else
                {
                    lblTTLTurnoverAmt.Text = string.Format("营业额：" + SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.ttlturnoverAmt.GetDecimal().ToString("N2"));
                    lblTTLAdvanceAmt.Text = string.Format("预付款：" + SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.ttladvanceAmt.GetDecimal().ToString("N2"));

                    lblTTLAmtName.Text = string.Format("总金额：" + SysConfig.GetInstance().paySymbol + "{0}                   应有现金总额：" + SysConfig.GetInstance().paySymbol + "{1}", svAPIHandOverH.ttlamt.GetDecimal().ToString("N2"), svAPIHandOverH.ttlcash.GetDecimal().ToString("N2"));
                    lblTTLSalesAmt.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.ttlsalesAmt.GetDecimal().ToString("N2"));
                    lblSalesTickets.Text = string.Format("{0}笔", svAPIHandOverH.ttlsalesTicket.GetDecimal().ToString("N0"));
                    lblVoidAmt.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.ttlvoidAmt.GetDecimal().ToString("N2"));
                    lblVoidTickets.Text = string.Format("{0}笔", svAPIHandOverH.ttlvoidTicket.GetDecimal().ToString("N0"));
                    lblReturnAmt.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.ttlreturntAmt.GetDecimal().ToString("N2"));
                    lblReturnTickets.Text = string.Format("{0}笔", svAPIHandOverH.ttlreturntTicket.GetDecimal().ToString("N0"));
                    lblPettyCash.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.pettyCash.GetDecimal().ToString("N2"));
                    lblAPAmt.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.ttlrechargeAmt.GetDecimal().ToString("N2"));
                    lblRechargeTickets.Text = string.Format("{0}笔", svAPIHandOverH.ttlrechargeTicket.GetDecimal().ToString("N0"));
                    lblTTLInOutAmt.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.ttlIncAmt.GetDecimal().ToString("N2"));
                    lblInOutBillNum.Text = string.Format("{0}笔", svAPIHandOverH.ttlIncTicket.GetDecimal().ToString("N0"));
                    lblItemTimes.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.ttltimesAmt.GetDecimal().ToString("N2"));
                    lblTimesTickets.Text = string.Format("{0}笔", svAPIHandOverH.ttltimesTicket.GetDecimal().ToString("N0"));
                    lblTTLTimesConsumeAmt.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", svAPIHandOverH.ttltimesConsumeAmt.GetDecimal().ToString("N2"));
                    lblTTLTimesConsumeTicket.Text = string.Format("{0}笔", svAPIHandOverH.ttltimesConsumeTicket.GetDecimal().ToString("N0"));
                }
                //设置非营业固定资产
                ttlHandBusinessIn = GetHandBusinessIn();
                //绑定其他数据
                BindOtherAmtShow();
                #region 加载结算方式
                // The grid is rebuilt only when the server sent payment rows; otherwise dgvAct is
                // left as it was.
                if (svAPIHandOverH.salesPayDtoList != null && svAPIHandOverH.salesPayDtoList.Count > 0)
                {
                    foreach (payDtoInfo model in svAPIHandOverH.salesPayDtoList)
                    {
                        HandOverPay hModel = new HandOverPay();
                        hModel.PayCode = model.payCode;
                        hModel.PayName = model.payName;
                        hModel.PayAmt = model.payAmt.GetDecimal();
                        // Rows are appended to lstHandPay rather than replacing it, and zero
                        // amounts are filtered out just below.
                        lstHandPay.Add(hModel);
                    }
                    // strHtml and strHtml2 hold the first two cells of the row being built; a row
                    // is written when the third cell arrives or when the list ends.
                    string strHtml = "";
                    string strHtml2 = "";
                    DataTable dt = new DataTable();
                    dt.Columns.Add("FunctionKey"); // 自定义一个别名
                    dt.Columns.Add("FunctionKey2");
                    dt.Columns.Add("FunctionKey3");
                    lstHandPay = lstHandPay.Where(p => (p.PayAmt) != 0).ToList();
                    for (int i = 0; lstHandPay != null && i < lstHandPay.Count; i++)
                    {
                        HandOverPay item = lstHandPay[i];
                        // The Label only serves to build the cell text; it is never added to the
                        // form's controls.
                        Label lblPayItem = new Label();
                        lblPayItem.AutoSize = false;
                        lblPayItem.Width = 425;
                        lblPayItem.Height = 35;
                        lblPayItem.TextAlign = ContentAlignment.MiddleLeft;
                        lblPayItem.ForeColor = Color.FromArgb(333333);
                        lblPayItem.BackColor = Color.Transparent;
                        lblPayItem.Font = new Font("楷体", 14f);
                        lblPayItem.Text = string.Format("{0}:" + SysConfig.GetInstance().paySymbol + "{1}", item.PayName, item.PayAmt.ToString("N2"));
                        // The cash method's amount is written into svAPIHandOverH.ttlcash. The
                        // expected-cash label was already drawn above and is not refreshed here.
                        if (string.Compare(item.PayCode, ChangePayCode, true) == 0)
                        {
                            svAPIHandOverH.ttlcash = new decimal?(item.PayAmt);
                        }
                        // With a single method, one row is written holding only the first cell.
                        if (i == 0 && lstHandPay.Count == 1)
                        {
                            dt.Rows.Add(new object[]
							{
								lblPayItem.Text ?? ""
							});
                        }
                        else
                        {
                            // Trace with five methods A to E: A goes into strHtml, B into
                            // strHtml2, C writes (A,B,C) and clears both, D goes into strHtml, and
                            // E is last at position 2, so it writes (D,E). With four methods, D is
                            // last at position 1 and writes (D) alone.
                            if ((i + 1) % 3 == 0 && i != 0)
                            {
                                dt.Rows.Add(new object[]
								{
									strHtml ?? "",
									strHtml2 ?? "",
									lblPayItem.Text ?? ""
								});
                                strHtml = "";
                                strHtml2 = "";
                            }
                            else if ((i + 1) % 3 == 1 && lstHandPay.Count > 1 && i == lstHandPay.Count - 1)
                            {
                                dt.Rows.Add(new object[]
								{
									lblPayItem.Text ?? ""
								});
                            }
                            else if ((i + 1) % 3 == 2 && lstHandPay.Count > 1 && i == lstHandPay.Count - 1)
                            {
                                dt.Rows.Add(new object[]
								{
									strHtml ?? "",
									lblPayItem.Text ?? ""
								});
                            }
                            else if ((i + 1) % 3 == 1 && lstHandPay.Count > 1)
                            {
                                strHtml = lblPayItem.Text;
                            }
                            else if ((i + 1) % 3 == 2 && lstHandPay.Count > 1)
                            {
                                strHtml2 = lblPayItem.Text;
                            }
                        }
                    }
                    // Header text is set to black and both normal and alternating rows to white
                    // before binding, with 35-pixel rows and no automatic row sizing.
                    DataGridViewCellStyle dgvHeaderStyle = new DataGridViewCellStyle();
                    dgvHeaderStyle.ForeColor = Color.Black;
                    //更改表头标题字体颜色             
                    foreach (DataGridViewColumn dgvHeader in this.dgvAct.Columns)
                    {
                        dgvHeader.HeaderCell.Style = dgvHeaderStyle;
                    }
                    this.dgvAct.RowsDefaultCellStyle.BackColor = Color.White;
                    this.dgvAct.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
                    this.dgvAct.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;//表格行标题自适应长度 唯一解
                    this.dgvAct.RowTemplate.Height = 35;//表格行高
                    string fkey = string.Empty;
                    // Masking works on the finished cell texts, which begin with the method name,
                    // so the 现金 test matches cash methods by name. Empty (DBNull) cells are
                    // skipped. The rules match InitData: cash cells need HandYYXJShow and other
                    // cells need HandFXJShow.
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1" && dt != null)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(dt.Rows[i]["FunctionKey"].ToString()))
                            {
                                fkey = dt.Rows[i]["FunctionKey"].ToString();
                                if (fkey.Contains("现金"))
                                {
                                    if (SysConfig.GetInstance().HandYYXJShow)
                                        dt.Rows[i]["FunctionKey"] = fkey;
                                    else
                                        dt.Rows[i]["FunctionKey"] = "***";
                                }
                                else
                                {
                                    if (SysConfig.GetInstance().HandFXJShow)
                                        dt.Rows[i]["FunctionKey"] = fkey;
                                    else
                                        dt.Rows[i]["FunctionKey"] = "***";
                                }
                            }
                            if (!string.IsNullOrEmpty(dt.Rows[i]["FunctionKey2"].ToString()))
                            {
                                fkey = dt.Rows[i]["FunctionKey2"].ToString();
                                if (fkey.Contains("现金"))
                                {
                                    if (SysConfig.GetInstance().HandYYXJShow)
                                        dt.Rows[i]["FunctionKey2"] = fkey;
                                    else
                                        dt.Rows[i]["FunctionKey2"] = "***";
                                }
                                else
                                {
                                    if (SysConfig.GetInstance().HandFXJShow)
                                        dt.Rows[i]["FunctionKey2"] = fkey;
                                    else
                                        dt.Rows[i]["FunctionKey2"] = "***";
                                }
                            }
                            if (!string.IsNullOrEmpty(dt.Rows[i]["FunctionKey3"].ToString()))
                            {
                                fkey = dt.Rows[i]["FunctionKey3"].ToString();
                                if (fkey.Contains("现金"))
                                {
                                    if (SysConfig.GetInstance().HandYYXJShow)
                                        dt.Rows[i]["FunctionKey3"] = fkey;
                                    else
                                        dt.Rows[i]["FunctionKey3"] = "***";
                                }
                                else
                                {
                                    if (SysConfig.GetInstance().HandFXJShow)
                                        dt.Rows[i]["FunctionKey3"] = fkey;
                                    else
                                        dt.Rows[i]["FunctionKey3"] = "***";
                                }
                            }
                        }
                    }
                    // The table is bound only after masking, so hidden amounts never reach the
                    // grid.
                    this.dgvAct.DataSource = dt;
                }
                #endregion
            }
        }
    }
}

/*
 * Lets a cashier cover part of an order with other member cards, or move balance and points from
 * another member onto the current one. The constructor takes the current member and works out
 * handleAmt, the amount still owed. It then opens whichever mode the config flag last saved. The
 * top buttons and F2/F3 switch modes by re-parenting the two tab pages and copying the button's
 * Tag ("Tran" or "Pay") into SelectFunct. A member can be found by typed text, the numeric pad or
 * an IC card reader; QueryCustomer stores the match in SelectCustomer and ShowCust fills the
 * active page. In pay mode btnAdd appends checked lines to the public lstPayCust; in transfer mode
 * OK runs the transfer through the customer BLL.
 */
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 会员支付
    /// </summary>
    public partial class FrmCustMorePay : BaseForm
    {
        /// <summary>
        /// Key passed to AesDecrypt to turn the encrypted KeyA stored in the INI file into the
        /// reader key used in btnReadIC_Click.
        /// </summary>
        private string strkey = "YOUR_IC_KEY"; //读IC硬件加密密钥
        /// <summary>
        /// Reader handle from ICInfo.rf_init. Zero means no reader is open, so btnReadIC_Click
        /// opens one only while it is 0. Every rf_exit that returns status 0 resets it, so the next
        /// read reopens the port. Negative values are error codes.
        /// </summary>
        public int icdev;
        /// <summary>
        /// Status of the last rf_exit call; only 0 resets icdev.
        /// </summary>
        public short st;
        /// <summary>
        /// Sector handed to GetAuth and GetReadData: the INI ICSec value plus one, or 1 when the
        /// entry is empty (a stored "3" gives 4).
        /// </summary>
        public int sec;
        /// <summary>
        /// Holds the result of the integrated reader calls in turn: first the chip ID, then the
        /// card number, then the beep.
        /// </summary>
        private ResultMaster result;
        /// <summary>
        /// Performs the member lookups. Its AccurateQuery gives the default match mode, and
        /// SelectCustMaster carries the result of a local lookup.
        /// </summary>
        private CommonCust comCust = new CommonCust();

        /// <summary>
        /// 芯片ID
        /// </summary>
        public string strChipCode { get; set; }
        /// <summary>
        /// Member the form was opened for. Transfers credit this member, and its id is used to
        /// refuse picking the same member again.
        /// </summary>
        public CustMaster Customer { get; set; }
        /// <summary>
        /// Member found by the last search. It is set to null after a pay line is added, when the
        /// same member as Customer is picked, or when offline lookup is declined.
        /// </summary>
        public CustMaster SelectCustomer { get; set; }
        /// <summary>
        /// Pay-mode lines, each a member with custPayAmt set. The list is bound to dgvCust and
        /// feeds the totals and the remaining-amount check.
        /// </summary>
        public List<CustMaster> lstPayCust { get; set; }
        /// <summary>
        /// Passed by ref to GetCustomerForCloud; a value of Local after a failed cloud lookup makes
        /// QueryCustomer offer an offline search.
        /// </summary>
        private AccessType _accessType;

        /// <summary>
        /// 访问类型
        /// </summary>
        public AccessType _AccessType
        {
            get { return _accessType; }
            set { _accessType = value; }
        }
        /// <summary>
        /// Either "Pay" or "Tran", copied from the Tag of a mode button; every check compares it
        /// case-insensitively.
        /// </summary>
        public string SelectFunct { get; set; }

        /// <summary>
        /// Amount the other cards must cover: payValue minus MainCustPayAmt. For example 200.00 -
        /// 150.00 = 50.00. When it is zero or less, CalculateCustPayAmt refuses every pay line.
        /// </summary>
        public decimal handleAmt { get; set; }

        /// <summary>
        /// Millisecond stamps of the last two keystrokes in the search box. They are used to tell a
        /// fast card-reader entry from hand typing when NoCardQueryCust is set.
        /// </summary>
        private int[] ts = new int[2];
        public FrmCustMorePay(CustMaster MainCust, decimal payValue, decimal MainCustPayAmt)
        {
            InitializeComponent();

            //IC卡准备好的事件 
            Common.Card.RefreshICReadDataByPromEvent += new RefreshICReadDataEventHandler(RefreshICReadDataByProm);
            Common.Card.RefreshICSeekCardByPromEvent += new RefreshICSeekCardEventHandler(RefreshICSeekCardByProm);
            pnlTitle.BackColor = GetColor();
            Customer = new CustMaster();
            SelectCustomer = new CustMaster();
            lstPayCust = new List<CustMaster>();
            Customer = MainCust;
            // Blanks the source-member fields of the transfer page before GetCust fills the
            // current member's side, which needs Customer already assigned.
            Clearance();
            GetCust();
            // A fixed 1-pixel tab strip hides the tab headers, so pages change only through the
            // mode methods.
            tabCust.SizeMode = TabSizeMode.Fixed;
            tabCust.ItemSize = new Size(0, 1);
            // Must be computed before ShownOtherCustPay, which prints handleAmt into lblhandleAmt.
            handleAmt = payValue - MainCustPayAmt;
            // The flag is written by btnOk_BtnClick, so the form reopens in the mode last
            // confirmed.
            if (SysConfig.GetInstance().SysINIData.OpenOtherCustPay)
            {
                SelectFunct = "Pay";
                ShownOtherCustPay();
            }
            else
            {
                SelectFunct = "Tran";
                shownShiftCust();
            }
            dgvCust.EnableHeadersVisualStyles = false;
            // Without this, binding lstPayCust would add a column for every CustMaster property;
            // only the designer columns, matched by DataPropertyName, should appear.
            dgvCust.AutoGenerateColumns = false;
            dgvCust.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
            dgvCust.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");
            dgvCust.RowTemplate.Height = 40;
        }

        /// <summary>
        /// 窗体载入加载数字区域事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCustMorePay_Load(object sender, EventArgs e)
        {
            // Keypad events only move focus and clear text. They never search or add by
            // themselves.
            ucNumKeyOther1.KeyBoard += new UcNumKeyOther.KeyBoardEventHandler(board_Click);
            ucNumKeyOther1.KeyBoardOk += new UcNumKeyOther.KeyBoardEventHandler(boardOk_Click);
        }

        /// <summary>
        /// 窗体显示图片加载
        /// </summary>
        private void FrmCustMorePay_Shown(object sender, EventArgs e)
        {
            // BackImage also sets the search watermark and focus, which takes effect once the form
            // is visible.
            BackImage();
        }

        /// <summary>
        /// 窗体重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCustMorePay_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_BtnClick(object sender, EventArgs e)
        {
            // Pay mode closes with OK at once; each line in lstPayCust was already checked against
            // its balance and the amount owed when it was added.
            if (string.Compare(SelectFunct, "Pay", true) == 0)
            {
                // Saving the mode in both the INI file and the in-memory config makes the next
                // opening start in pay mode.
                INIFile.GetInstance().IniWriteValue("POS", INIType.OpenOtherCustPay, "true");
                SysConfig.GetInstance().SysINIData.OpenOtherCustPay = true;
                //IC卡准备好的事件 
                Common.Card.RefreshICReadDataByPromEvent -= new RefreshICReadDataEventHandler(RefreshICReadDataByProm);
                Common.Card.RefreshICSeekCardByPromEvent -= new RefreshICSeekCardEventHandler(RefreshICSeekCardByProm);
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Transfer needs IsChargeTrans. Without it, another staff member can authorise
                // through FrmVerifyLogin, and their Id is stored on Customer.aprrovedBy and
                // logged. Answering No or a login that is not OK ends with no transfer.
                StaffMaster staffMaster = SysManage.BLL.StaffBLL.GetInstance().GetModel(StaffId);
                if (!staffMaster.IsChargeTrans)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有余额转入权限，是否选择其他用户?", "用户选择提示", null) == DialogResult.No)
                    {
                        return;
                    }
                    FrmVerifyLogin frmVerifyLogin = new FrmVerifyLogin("余额转入权限授权", Authorize.ChargeTrans);
                    frmVerifyLogin.StartPosition = FormStartPosition.CenterScreen;
                    frmVerifyLogin.ShowDialog();
                    if (frmVerifyLogin.DialogResult == DialogResult.OK)
                    {
                        if (frmVerifyLogin.ApproveStaff != null)
                        {
                            Customer.aprrovedBy = frmVerifyLogin.ApproveStaff.Id;
                            Log.SaveLogByBusiness(string.Format("当前用户{0}没有余额转入权限,申请用户{1}进行授权", staffMaster.StaffCode, frmVerifyLogin.ApproveStaff.StaffCode));
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                // The mode is saved before AddTranCust runs, so it is stored even if AddTranCust
                // then rejects the input.
                INIFile.GetInstance().IniWriteValue("POS", INIType.OpenOtherCustPay, "false");
                SysConfig.GetInstance().SysINIData.OpenOtherCustPay = false;
                // AddTranCust checks the input, performs the transfer and sets DialogResult.OK
                // only on success.
                AddTranCust(this.SelectCustomer);
            }    
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEsc_BtnClick(object sender, EventArgs e)
        {
            //IC卡准备好的事件 
            Common.Card.RefreshICReadDataByPromEvent -= new RefreshICReadDataEventHandler(RefreshICReadDataByProm);
            Common.Card.RefreshICSeekCardByPromEvent -= new RefreshICSeekCardEventHandler(RefreshICSeekCardByProm);

            // Releases the reader; icdev goes back to 0 only when rf_exit reports 0.
            st = ICInfo.rf_exit(icdev);
            if (st == 0)
            {
                icdev = 0;
            }
            // Closes without setting DialogResult.
            Close();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_BtnClick(object sender, EventArgs e)
        {
            // Drops the chip ID of any earlier card read, since this search comes from typed text.
            strChipCode = string.Empty;
            string strCustCode = this.txtSearchCustCode.Text.Trim();
            if (!string.IsNullOrEmpty(strCustCode))
            {
                //判断营业员权限是否开启了仅手工查询
                if (!string.IsNullOrEmpty(this.StaffCode) && !this.StaffCode.Equals("1001") && SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
                {
                    // For staff other than 1001 with NoCardQueryCust set, an entry of one or two
                    // characters is wiped and refocused without a search.
                    if (strCustCode.Length > 0 && strCustCode.Length <= 2)
                    {
                        this.txtSearchCustCode.Text = "";
                        this.txtSearchCustCode.Focus();
                      
                        return;
                    }
                }
                // Typed searches pass no chip code, so the match mode comes only from config and
                // staff rules.
                QueryCustomer(strCustCode, true, string.Empty);
            }
            else
            {
                this.txtSearchCustCode.Focus();
            }
        }
        /// <summary>
        /// 余额转入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntshiftCust_Click(object sender, EventArgs e)
        {
            shownShiftCust();
        }
        /// <summary>
        /// Switches to the transfer page. It highlights the Tran button in the skin colour,
        /// detaches tabPage2, sets SelectFunct from the Tag and hides the amount owed. It also
        /// empties lstPayCust and the pay entry fields.
        /// </summary>
        public void shownShiftCust()
        {
            lblTitle.Text = "余额转入";
            // Skins 2 and 3 have their own highlight colour; any other skin value gets the green.
            if (SysConfig.GetInstance().Skin == 2)
            {
                bntshiftCust.BackColor = System.Drawing.ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                bntshiftCust.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                bntshiftCust.BackColor = System.Drawing.ColorTranslator.FromHtml("#339933");
            }
            bntshiftCust.ForeColor = Color.White;
            this.btnOtherCustPay.ForeColor = Color.Black;
            //未选中
            this.btnOtherCustPay.BackColor = System.Drawing.ColorTranslator.FromHtml("#d6d6d6");
            bntshiftCust.FlatAppearance.BorderSize = 0;
            btnOtherCustPay.FlatAppearance.BorderSize = 0;

            // Only one page is attached to tabCust at a time; setting Parent to null removes the
            // other page from the control.
            this.tabPage1.Parent = this.tabCust;
            this.tabPage2.Parent = null;
            // Mono's TabControl leaves the page that takes the selected index hidden; .NET shows it.
            this.tabPage1.Show();
            txtSearchCustCode.Focus();
            this.SelectFunct = bntshiftCust.Tag.ToString();
            this.lblhandleAmt.Visible = false;
            // Leaving pay mode discards every pay line chosen so far.
            lstPayCust.Clear();
            ClearPayCust();
        }
        /// <summary>
        /// 其他会员卡支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOtherCustPay_Click(object sender, EventArgs e)
        {
            ShownOtherCustPay();
        }
        /// <summary>
        /// Pay-mode counterpart of shownShiftCust. It clears the pay entry fields but keeps
        /// lstPayCust, then shows the amount owed.
        /// </summary>
        public void ShownOtherCustPay()
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnOtherCustPay.BackColor = System.Drawing.ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnOtherCustPay.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                btnOtherCustPay.BackColor = System.Drawing.ColorTranslator.FromHtml("#339933");
            }

            this.bntshiftCust.ForeColor = Color.Black;
            btnOtherCustPay.ForeColor = Color.White;
            bntshiftCust.BackColor = System.Drawing.ColorTranslator.FromHtml("#d6d6d6");
            btnOtherCustPay.FlatAppearance.BorderSize = 0;
            bntshiftCust.FlatAppearance.BorderSize = 0;
            lblTitle.Text = "多会员卡支付";
            ClearPayCust();
            this.tabPage2.Parent = this.tabCust;
            this.tabPage1.Parent = null;
            // Mono's TabControl leaves the page that takes the selected index hidden; .NET shows it.
            this.tabPage2.Show();
            txtSearchCustCode.Focus();
            this.SelectFunct = btnOtherCustPay.Tag.ToString();
            this.lblhandleAmt.Visible = true;
            // handleAmt is printed unformatted, so 200.00 - 150.00 shows as "应付金额：50.00".
            this.lblhandleAmt.Text =string .Format("应付金额：{0}", handleAmt.ToString());
        }
        /// <summary>
        /// 号码板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void board_Click(object sender, UcNumKeyOther.KeyBoardEventEventArgs e)
        {
            // Focus goes to the search box first, and moves on to txtPayAmt only in pay mode once
            // a searched member has a card code.
            txtSearchCustCode.Focus();
            if (SelectCustomer != null && SelectCustomer.custCode != null && string.Compare(SelectFunct, "Pay", true) == 0)
            {
                txtPayAmt.Focus();
            }
        }
        /// <summary>
        /// 号码板数字回车确认事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void boardOk_Click(object sender, UcNumKeyOther.KeyBoardEventEventArgs e)
        {
            // Pad confirm clears the search text. In pay mode with a member selected, it also
            // clears the amount and focuses it for a fresh entry.
            txtSearchCustCode.Text = string.Empty;
            txtSearchCustCode.Focus();
            if (SelectCustomer != null && SelectCustomer.custCode != null && string.Compare(SelectFunct, "Pay", true) == 0)
            {
                txtPayAmt.Text = string.Empty;
                txtPayAmt.Focus();
            }
        }
        /// <summary>
        /// 图片加载
        /// </summary>
        public void BackImage()
        {
            // Sets the search box border image by skin. For staff other than 1001 with
            // OnlyAccurateSelectCust set, the watermark shows exact-code search only.
            picSearch1.BackColor = Color.White;
            pnlTitle.BackColor = base.GetColor();
            Image image = null;
            if (SysConfig.GetInstance().Skin == 2)
            {
                image = Properties.Resources.txtBorderCiZhuan21340;
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                image = Properties.Resources.txtBorderBlue21340;
            }
            else
            {
                image = Properties.Resources.txtBorderGreen21340;
            }
            if (image != null)
            {
                this.picSearch1.BackgroundImageLayout = ImageLayout.Stretch;
                this.picSearch1.BackgroundImage = image;
            }
            if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001")
            {
                if (SysConfig.GetInstance().G_LoginStaff.OnlyAccurateSelectCust)
                {
                    // Writes "1" into the shared SysINIData.AccurateQuery, so the exact-match
                    // setting also holds outside this form.
                    SysConfig.GetInstance().SysINIData.AccurateQuery = "1";
                    TextBoxTool.SetWatermark(txtSearchCustCode, "仅会员号精准查询");
                }
                else
                {
                    TextBoxTool.SetWatermark(txtSearchCustCode, "会员号/手机号/姓名");
                }
            }
            else
            {
                TextBoxTool.SetWatermark(txtSearchCustCode, "会员号/手机号/姓名");
            }
            this.txtSearchCustCode.ForeColor = System.Drawing.Color.Black;
            txtSearchCustCode.Focus();
        }
        /// <summary>
        /// 查询会员信息
        /// </summary>
        /// <param name="strCustCode"></param>
        /// <param name="isOk"></param>
        private void QueryCustomer(string strCustCode, bool isOk, string chipCode)
        {
            // Only isOk true does anything, and every call in this file passes true.
            if (isOk)
            {
                // Blanks the transfer-page source fields before each search, so a failed search
                // does not leave the old member on screen.
                Clearance();
                // Match mode: the default comes from comCust. For staff other than 1001 it is
                // forced to "1" (card number exact) by OnlyAccurateSelectCust or NoCardQueryCust.
                // "2" is logged as card or phone exact, and any other value is logged as fuzzy.
                string AccurateQuery = this.comCust.AccurateQuery;
                if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.OnlyAccurateSelectCust)
                {
                    AccurateQuery = "1";
                }
                //判断营业员权限是否开启了仅手工查询
                if (!string.IsNullOrEmpty(this.StaffCode) && !this.StaffCode.Equals("1001") && SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
                {

                    AccurateQuery = "1";
                }

                string tabAccurateQuery = "模糊查询";
                if (AccurateQuery == "1")
                {
                    tabAccurateQuery = "卡号精准查询";
                }
                if (AccurateQuery == "2")
                {
                    tabAccurateQuery = "卡号|电话精准查询";
                }
                // Placeholder {2} is the search text and {1} the match-mode label, so the log
                // reads staff, text, then mode.
                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("工号：{0}，查询条件：{2}， 按：{1}，会员信息！", base.StaffCode, tabAccurateQuery, strCustCode));
                string msg = "";
                // Without a store system code, only the local lookup is used; otherwise the cloud
                // lookup runs first.
                if (SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    this.comCust.GetCustDataForLocal(strCustCode, AccurateQuery,ref msg);
                    SelectCustomer = this.comCust.SelectCustMaster;
                }
                else
                {

                    // Reset to Cloud before each call; GetCustomerForCloud may switch it to Local
                    // through the ref argument.
                    _accessType = AccessType.Cloud;
                    // A chip ID search always uses card-number exact matching.
                    if (!string.IsNullOrEmpty(chipCode))//采用芯片ID查询时默认卡号精准查询
                    {
                        AccurateQuery = "1";
                    }
                    SelectCustomer = comCust.GetCustomerForCloud(strCustCode, AccurateQuery, chipCode, ref msg, ref _accessType);
                    if (SelectCustomer == null)
                    {
                        // A Local result after a failed cloud lookup offers an offline search.
                        // Answering No returns with SelectCustomer null and nothing shown.
                        if (_accessType == AccessType.Local)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg(msg + "\r\n是否查询离线会员？", "错误提示", null) == DialogResult.No)
                            {
                                SelectCustomer = null;
                                this.ShowCust(SelectCustomer);
                                return;
                            }
                            this.comCust.GetCustDataForLocal(strCustCode, AccurateQuery, ref msg);
                            SelectCustomer = this.comCust.SelectCustMaster;
                            if (SelectCustomer != null)
                            {
                                // An offline hit clears the cloud error text, so the message below
                                // is not shown.
                                msg = "";
                            }
                        }
                        if (!string.IsNullOrEmpty(msg) || msg.Contains("芯片ID有误"))
                        {
                            DrasaRiaMessageBox.ShowMsg(msg);
                            txtSearchCustCode.SelectAll();
                        }
                    }
                }
                // ShowCust returns at once for null, so a search that finds nobody leaves the
                // fields Clearance blanked.
                this.ShowCust(SelectCustomer);
            }
        }

        /// <summary>
        /// 查询会员信息
        /// </summary>
        /// <param name="strCustCode"></param>
        /// <param name="isOk"></param>
        private void KeyEnter(string strCustCode, KeyEventArgs e, bool isOk)
        {
            // Acts only on Enter. isOk false is the keystroke-filtered path: a one-character entry
            // is wiped and the keystroke stamps reset instead of searching.
            if (e.KeyCode == Keys.Enter)
            {
                //如果是收银员的话,过滤读到的非卡信息
                if (!isOk)
                {
                    if (strCustCode.Trim().Length > 0 && strCustCode.Trim().Length <= 1)
                    {
                        this.txtSearchCustCode.Text = "";
                        ts[0] = ts[1] = 0;
                        this.txtSearchCustCode.Refresh();
                        return;
                    }
                    else
                    {
                        QueryCust(strCustCode);
                    }
                }
                else
                {
                    QueryCust(strCustCode);
                }
            }
        }

        /// <summary>
        /// Searches only when the text is non-empty and either no member is selected or the text
        /// differs from the selected custCode. With "A100" selected, entering "A100" does nothing,
        /// while "A200" runs a new search.
        /// </summary>
        private void QueryCust(string strCustCode)
        {
            if (!string.IsNullOrEmpty(strCustCode) && SelectCustomer != null && !strCustCode.Equals(SelectCustomer.custCode))
            {
                this.QueryCustomer(strCustCode, true, string.Empty);
            }
            else
            {
                if (SelectCustomer != null)
                {
                    return;
                }
                if (!string.IsNullOrEmpty(strCustCode))
                {
                    this.QueryCustomer(strCustCode, true, string.Empty);
                }
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// 清除会员信息
        /// </summary>
        public void Clearance()
        {
            // Resets only the transfer-page source labels and transfer inputs; ClearPayCust resets
            // the pay page.
            this.LBCustNames.Text = "会员：";
            this.LBCustCodes.Text = "卡号：";
            this.LBCustAmts.Text = "余额：";
            this.LBCustintegrals.Text = "积分：";
            this.txtTransferAmt.Text = string.Empty;
            this.txtTransferintegral.Text = string.Empty;
        }
        /// <summary>
        /// 加载当前会员信息
        /// </summary>
        public void GetCust()
        {
            // Fills the current member's panel (pnl03) once from Customer; these labels are not
            // refreshed after a transfer.
            this.LBCustName.Text = "当前会员：" + Customer.custName;
            this.LBCustCode.Text = "会员卡号：" + Customer.custCode;
            this.LBCustAmt.Text = "当前余额：" + Customer.ttlUseRecharge.ToString();
            this.LBCustintegral.Text = "当前积分：" + Customer.ttlPoints.ToString();
        }
        /// <summary>
        /// 加载选取的会员信息
        /// </summary>
        /// <param name="cust"></param>
        public void ShowCust(CustMaster cust)
        {
            if (cust == null)
            {
                return;
            }

            // Members are compared by id, so the current member found through any search text is
            // refused, and the selection is cleared.
            if (cust.id == Customer.id)
            {
                DrasaRiaMessageBox.ShowMsg("禁止选取相同会员！");
                SelectCustomer = null;
                return;
            }
            // Pay mode fills the pay-page labels; transfer mode fills the source-member labels.
            // Both clear the search box.
            if (string.Compare(SelectFunct, "Pay", true) == 0)
            {             
                this.lblCustCode.Text =string .Format("卡号:  {0}",cust.custCode);
                this.lblCustName.Text = string.Format("会员:  {0}", cust.custName);
                this.lblUseRecharge.Text = string.Format("余额:  {0}", cust.ttlUseRecharge);
                txtPayAmt.Focus();
                txtSearchCustCode.Text = string.Empty;
            }
            else
            {
                this.txtSearchCustCode.Text = string.Empty;
                this.LBCustNames.Text = "会员：" + cust.custName;
                this.LBCustCodes.Text = "卡号：" + cust.custCode;
                this.LBCustAmts.Text = "余额：" + cust.ttlUseRecharge.ToString();
                this.LBCustintegrals.Text = "积分：" + cust.ttlPoints.ToString();
                this.txtSearchCustCode.Text = string.Empty;
            }
            this.txtTransferAmt.Focus();
        }

        /// <summary>
        /// 转移操作
        /// </summary>
        /// <param name="TranCust"></param>
        public void AddTranCust(CustMaster TranCust)
        {
            // Checks in order: a member is chosen, the amount is non-empty, it does not exceed the
            // source balance, and it is neither negative nor zero. Then comes the password step,
            // then the BLL transfer behind a waiting dialog.
            string TransferAmt = this.txtTransferAmt.Text;
            string integral = txtTransferintegral.Text;
            if (TranCust == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择会员！");
                return;
            }
            if (string.IsNullOrEmpty(TransferAmt))
            {
                DrasaRiaMessageBox.ShowMsg("请输入您要转移的余额！");
                txtTransferAmt.Focus();
                return;
            }
            decimal tranAmt = TData.DataParse.GetDecimal(TransferAmt, 2);
            if (tranAmt > TranCust.ttlUseRecharge)
            {
                DrasaRiaMessageBox.ShowMsg("当前转移余额为:" + tranAmt + ",不能大于可用余额:" + TranCust.ttlUseRecharge + "!");
                return;
            }
            if (TData.DataParse.GetDecimal(TransferAmt, 2) < 0)
            {
                DrasaRiaMessageBox.ShowMsg("转移余额不能小于0！");
                return;
            }
            // Together with the checks above, the accepted range is above 0 up to the source
            // balance: with 80 available, 80 passes and 80.01 is refused.
            if (!string.IsNullOrEmpty(TransferAmt) && TData.DataParse.GetDecimal(TransferAmt, 2) == 0)
            {
                DrasaRiaMessageBox.ShowMsg("转移余额不能小于等于0！");
                return;
            }

            #region 验证会员密码
            // IsVerifyCustCustomer false means no password dialog. CustPwdValid "2" logs and
            // continues, "0" refuses, and any other value continues silently.
            if (!VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(TranCust))
            {
                #region 会员密码验证
                string name;
                // 1允许。
                // 2不验证。
                // 0不允许。
                string pwdValid =SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
                if (pwdValid == "2")
                {
                    name = TranCust.custName + "(" + TranCust.custCode + ")";
                    DrasaRia.TLog.Log.SaveLogByBusiness("会员:" + name + "不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                }
                else if (pwdValid == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许做单!");
                    return;
                }
                #endregion
            }
            else
            {
                // Otherwise the member's password dialog must close with OK before any money
                // moves.
                FrmVerifyCustomer frm = new FrmVerifyCustomer(TranCust.password, TranCust.custName, TranCust);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }
            #endregion
            //确定充值操作
            ResultModel<CustResultJosnToData> rm = null;
            // The BLL call runs inside FrmWaiting's delegate while the dialog is modal. Its
            // arguments are source id, target Customer.id, points, then amount. If the delegate
            // never assigns rm, it stays null and is reported as a failure.
            FrmWaiting f0 = new FrmWaiting(delegate(object obj, EventArgs args)
            {
                rm =
                    CustManage.BLL.CustomerBLL.GetInstance().PosCustBalanceTransfer(TranCust.id, Customer.id,
                        TData.DataParse.GetDecimal(integral, 2), TData.DataParse.GetDecimal(TransferAmt, 2), this.StaffCode,
                        this.StaffName);
            }, 35, "正在飞速充值中,请稍后...", false, true) {AllowEnabled = false};
            f0.StartPosition = FormStartPosition.CenterScreen;
            f0.ShowDialog(this); //加载
            f0.Dispose(); //释放 dispose
            //强制刷新GC垃圾回收模式   
            GC.Collect();
            GC.WaitForPendingFinalizers();
            //延时语句   
            System.Threading.Thread.Sleep(50);
            //充值成功
            if (rm != null && rm.IsSuccess)
            {
                // A response code of "0" is the only success; any other code goes to the failure
                // branch.
                if (rm.Data.code.Equals("0"))
                {
                    // Target totals are updated locally: balance 100 plus a transfer of 30 gives
                    // 130. The log works out the source's remainder as its balance minus the
                    // amount.
                    decimal ttlRecharge = Customer.ttlUseRecharge + DataParse.GetDecimal(TransferAmt, 2);
                    decimal ttlPoints = Customer.ttlPoints + DataParse.GetDecimal(integral, 2);
                    Log.SaveLogByBusiness(string.Format("会员储值卡积分余额转移成功,原会员:{0}\r\n转移余额：{1},剩余余额：{2},转移积分：{3},剩余积分：{4}", TranCust.custName, TransferAmt, TranCust.ttlUseRecharge - DataParse.GetDecimal(TransferAmt, 2), integral, TranCust.ttlPoints - DataParse.GetDecimal(integral, 2)));
                    Log.SaveLogByBusiness(string.Format("会员储值卡积分余额转移成功,目标会员:{0}\r\n转移前余额：{1},剩余余额：{2},转移前积分：{3},剩余积分：{4}", Customer.custName, Customer.ttlUseRecharge, ttlRecharge, Customer.ttlPoints, ttlPoints));
                    // The balance result goes back to ttlUseRecharge, where the starting value was
                    // read from.
                    Customer.ttlUseRecharge = ttlRecharge;
                    Customer.ttlPoints = ttlPoints;
                    //IC卡准备好的事件 
                    Common.Card.RefreshICReadDataByPromEvent -= new RefreshICReadDataEventHandler(RefreshICReadDataByProm);
                    Common.Card.RefreshICSeekCardByPromEvent -= new RefreshICSeekCardEventHandler(RefreshICSeekCardByProm);
                    DrasaRiaMessageBox.ShowMsg("转移成功！");
                    // Setting DialogResult on a modal form closes it and returns OK to whoever
                    // showed it.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // A failing code with an empty message shows and logs nothing.
                    string msg = rm.Data.msg ?? "";
                    if (!string.IsNullOrEmpty(msg))
                    {
                        msg = "会员储值卡积分余额转移失败,原因:" + msg;
                        Log.SaveLogByError(msg);
                        DrasaRiaMessageBox.ShowMsg("转移失败！");
                    }
                }

            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("转移失败！");
            }
        }

        /// <summary>
        /// Resets the pay-page member labels, amount and search box; lstPayCust and the grid stay
        /// as they are.
        /// </summary>
        public void ClearPayCust()
        {
            lblCustCode.Text = string.Format("卡号:");
            lblCustName.Text = string.Format("会员:");
            lblUseRecharge.Text = string.Format("余额:");
            this.txtPayAmt.Text = string.Empty;
            this.txtSearchCustCode.Text = string.Empty;
            this.txtSearchCustCode.Focus();
        }

        /// <summary>
        /// 添加支付会员
        /// </summary>
        /// <param name="PayCust"></param>
        public void AddPayCust(CustMaster PayCust)
        {
            // Checks in order: a member is chosen, it is not already a line (same custCode), the
            // amount is non-empty, within the member's balance and above 0, and it fits the amount
            // still owed. Then comes the password step. Only then is the line added.
            string PayAmt = this.txtPayAmt.Text.Trim();
            if (PayCust == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择会员！");
                return;
            }
            List<CustMaster> lstCust = lstPayCust.FindAll(delegate(CustMaster p) { return p.custCode == PayCust.custCode; });
            if (lstCust != null && lstCust.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("禁止选取相同会员！");
                return;
            }
            if (string.IsNullOrEmpty(PayAmt) || PayAmt == "")
            {
                DrasaRiaMessageBox.ShowMsg("请输入支付额！");
                txtPayAmt.Focus();
                return;
            }
            decimal temppayAmt = TData.DataParse.GetDecimal(PayAmt, 2);
            if (temppayAmt > PayCust.ttlUseRecharge)
            {
                DrasaRiaMessageBox.ShowMsg("当前支付金额额为:" + temppayAmt + ",不能大于余额:" + PayCust.ttlUseRecharge + "!");
                txtPayAmt.Focus();
                txtPayAmt.SelectAll();
                return;
            }
            if (TData.DataParse.GetDecimal(PayAmt, 2) < 0)
            {
                DrasaRiaMessageBox.ShowMsg("支付金额不能小于0！");
                txtPayAmt.Focus();
                txtPayAmt.SelectAll();
                return;
            }
            if (!string.IsNullOrEmpty(PayAmt) && TData.DataParse.GetDecimal(PayAmt, 2) == 0)
            {
                DrasaRiaMessageBox.ShowMsg("支付金额不能小于等于0！");
                return;
            }

            // This check runs before the password prompt, so an amount over what is owed is
            // refused without asking for a password.
            if (!CalculateCustPayAmt(lstPayCust))
            {
                return;
            }           
            #region 验证会员密码
            if (!VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(PayCust))
            {
                #region 会员密码验证
                string name;
                // 1允许。
                // 2不验证。
                // 0不允许。
                string pwdValid = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
                if (pwdValid == "2")
                {
                    name = PayCust.custName + "(" + PayCust.custCode + ")";
                    DrasaRia.TLog.Log.SaveLogByBusiness("会员:" + name + "不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                }
                else if (pwdValid == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许做单!");
                    return;
                }
                #endregion
            }
            else
            {
                FrmVerifyCustomer frm = new FrmVerifyCustomer(PayCust.password, PayCust.custName, PayCust);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }
            #endregion
            // The selected CustMaster object itself becomes the line. Clearing SelectCustomer
            // means the next add needs a new search.
            PayCust.custPayAmt = temppayAmt;
            lstPayCust.Add(PayCust);
            BindPayCust(lstPayCust);
            ClearPayCust();
            SelectCustomer = null;
            ShowCustPay(lstPayCust);
        }

        /// <summary>
        /// 绑定用户支付信息
        /// </summary>
        /// <param name="lstinptCust"></param>
        public void BindPayCust(List<CustMaster> lstinptCust)
        {
            // Setting DataSource to null first makes the grid rebind the same list instance. An
            // empty list leaves the grid empty.
            dgvCust.DataSource = null;
            if (lstinptCust != null && lstinptCust.Count > 0)
            {
                int seq = 1;
                lstinptCust.ForEach(p => p.lineNo = seq++);
                dgvCust.DataSource = lstinptCust;
            }
        }
        /// <summary>
        /// 验证是否超出实际支付额
        /// </summary>
        /// <param name="lstinptCust"></param>
        /// <returns></returns>
        public bool CalculateCustPayAmt(List<CustMaster> lstinptCust)
        {
            // Sums the existing lines and reads the new amount from txtPayAmt rather than from the
            // argument. With handleAmt 50 and lines of 20, a new 35 is refused because 30 < 35,
            // and a new 30 passes.
            bool operateSuccess = true;
            decimal custAmt = lstinptCust.Sum(p => p.custPayAmt);
            decimal payAmt = DataParse.GetDecimal(this.txtPayAmt.Text.Trim());
            if (handleAmt <= 0)
            {
                operateSuccess = false;
                DrasaRiaMessageBox.ShowMsg("应付金额小于0,无需其它会员卡支付");
            }
            else if (handleAmt - custAmt < payAmt)
            {
                operateSuccess = false;
                DrasaRiaMessageBox.ShowMsg("支付金额大于订单应付金额");
                this.txtPayAmt.SelectAll();
            }
            return operateSuccess;
        }
        /// <summary>
        /// 显示会员支付
        /// </summary>
        /// <param name="lstinptCust"></param>
        public void ShowCustPay(List<CustMaster> lstinptCust)
        {
            // With handleAmt 50 and two lines of 20 and 10, this shows 2 cards, total 30.00 and
            // unpaid 20.00.
            lblPayText.Text = string.Format("已选会员:{0}张  支付总金额:{1}  未付金额:{2}", lstinptCust.Count.ToString(), lstinptCust.Sum(p => p.custPayAmt).ToString("N2"), (handleAmt - lstinptCust.Sum(p => p.custPayAmt)).ToString("N2"));
        }
        #region ic卡读写
        private void btnReadIC_Click(object sender, EventArgs e)
        {
            // Reading cards is allowed only where IsCloudVer(true) passes; otherwise the click
            // does nothing.
            if (!IsCloudVer(true))
            {
                return;
            }

            strChipCode = string.Empty;
            //一体化读卡器
            if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
            {
                // Equipment types "1" and "2" use the integrated reader. When connected, it reads
                // the chip ID, then the card number with three keys, beeps and searches with the
                // chip ID. Any exception is swallowed.
                try
                {
                    string chipCode = string.Empty;
                    if (SysConfig.GetInstance().IsConnect)
                    {
                        //获取芯片Id
                        result = Common.Card.RequestReadCard();
                        if (result != null && result.IsSusses)
                        {
                            // The chip ID is kept separately because result is overwritten by the
                            // next reader call.
                            chipCode = CommonClone.ObjClone<string>.DeepClone(result.Result);
                            //读取会员卡先寻卡获取芯片ID然后卡号
                            result = Common.Card.ReadCardNew(SysConfig.GetInstance().Key1, SysConfig.GetInstance().Key2, SysConfig.GetInstance().Key3);
                            if (result != null && result.IsSusses)
                            {
                                if (!string.IsNullOrEmpty(result.Result))
                                {
                                    this.txtSearchCustCode.Text = result.Result;
                                    result = Common.Card.DevBeep();
                                    QueryCustomer(this.txtSearchCustCode.Text.Trim(), true, chipCode);
                                }
                            }
                            else
                            {
                                // On a failed read, the reader's result text is shown as the error
                                // message.
                                Common.DrasaRiaMessageBox.ShowMsg("读卡失败:" + result.Result);
                                return;
                            }
                        }
                        else
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("读卡失败:" + result.Result);
                            return;
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // Other equipment uses BaseICReadType: "0" or empty means the reader is
                    // switched off. Type 2 cards also need sector authentication and a data read.
                    string icReadType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;
                    int cardType = string.IsNullOrEmpty(icReadType) ? 0 : DataParse.GetInt(icReadType);
                    if (icReadType == "0" || string.IsNullOrEmpty(icReadType))
                    {
                        Common.DrasaRiaMessageBox.ShowMsg("IC卡设备设置未开启,请前往->硬件设置-IC设备设置开启！");
                        return;
                    }

                    string strSec = INIFile.GetInstance().IniReadValue("POS", INIType.ICSec.ToString());
                    sec = string.IsNullOrEmpty(strSec) ? 1 : DataParse.GetInt(strSec) + 1;
                    string strBlock = INIFile.GetInstance().IniReadValue("POS", INIType.Block.ToString());
                    short port = 0;
                    string icBaudRate = INIFile.GetInstance().IniReadValue("POS", INIType.ICBaud.ToString());
                    // Baud codes: 0→115200, 1→57600, 2→38400, 3→19200. An empty or unknown code
                    // keeps 115200.
                    int Baud = 115200;
                    //IC波特率
                    if (!string.IsNullOrEmpty(icBaudRate))
                    {
                        if (icBaudRate == "0")
                        {
                            Baud = 115200;
                        }
                        else if (icBaudRate == "1")
                        {
                            Baud = 57600;
                        }
                        else if (icBaudRate == "2")
                        {
                            Baud = 38400;
                        }
                        else if (icBaudRate == "3")
                        {
                            Baud = 19200;
                        }
                    }
                    string strKeyA = INIFile.GetInstance().IniReadValue("POS", INIType.KeyA.ToString());
                    // KeyA is stored encrypted in the INI file and decrypted with strkey before
                    // authentication.
                    strKeyA = JsonFile<string>.AesDecrypt(strKeyA, strkey);
                    int lenKeyA = strKeyA.Length;
                    // An open handle is reused; a new reader connection is opened only when icdev
                    // is 0.
                    if (icdev == 0)
                    {
                        icdev = ICInfo.rf_init(port, Baud);
                    }
                    if (icdev > 0)
                    {
                        string IdReverse = SysConfig.GetInstance().SysINIData.IdReverse;
                        string IcSoundBees = SysConfig.GetInstance().SysINIData.IcSoundBees;

                        // If no card is found, or type-2 authentication fails, the click ends
                        // without a search.
                        if (Common.Card.GetSeekCard(cardType, icdev, IdReverse, IcSoundBees))
                        {
                            if (cardType == 2)
                            {
                                if (Common.Card.GetAuth(strKeyA, lenKeyA, icdev, sec))
                                {
                                    string ICWriteDate = SysConfig.GetInstance().SysINIData.ICWriteDate;
                                    string ICReadPsd = SysConfig.GetInstance().G_BaseParamConfig.BaseICPass;
                                    string IsIcPass = SysConfig.GetInstance().SysINIData.IsIcPass;
                                    Common.Card.GetReadData(ICWriteDate, icdev, sec, ICReadPsd, IsIcPass);
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Known negative init codes get a message, and unlisted ones show none.
                        // rf_exit then runs on the failed handle, and icdev is reset only if it
                        // returns 0.
                        if (icdev == -10)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("PC与读写器通讯错误!");
                        }
                        else if (icdev == -11)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("通讯超时!");
                        }
                        else if (icdev == -20)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("打开通信口失败!");
                        }
                        else if (icdev == -24)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("串口已被占用!");
                        }
                        else if (icdev == -30)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("地址格式错误!");
                        }
                        else if (icdev == -31)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("该块数据不是值格式!");
                        }
                        else if (icdev == -32)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("长度错误!");
                        }
                        else if (icdev == -40)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("值操作失败!");
                        }
                        else if (icdev == -50)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("卡中的值不够减!");
                        }
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                    }
                }
                catch
                {
                    // Any exception in this path blanks the search box, which also skips the
                    // follow-up search below.
                    this.txtSearchCustCode.Text = "";
                }
            }
           
            // Any card number left in the box is searched through QueryCust, which skips the
            // search when it matches the member already selected.
            if (!string.IsNullOrEmpty(this.txtSearchCustCode.Text.Trim()))
            {
                string cardNo = this.txtSearchCustCode.Text.Trim();
                this.QueryCust(cardNo);
            }
        }
        #endregion
        private void btnAdd_BtnClick(object sender, EventArgs e)
        {
            AddPayCust(this.SelectCustomer);
        }
        /// <summary>
        /// Header clicks (index -1) are ignored. Only the delete column removes a line, after
        /// confirmation, by object reference from lstPayCust. The grid and totals are then rebuilt,
        /// even when another column was clicked; exceptions are swallowed.
        /// </summary>
        private void dgvCust_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                try
                {
                    List<CustMaster> lstinptCust = (List<CustMaster>)dgvCust.DataSource;
                    if (string.Compare(dgvCust.Columns[e.ColumnIndex].Name, "dgvBtnDelete", true) == 0)
                    {
                        CustMaster id = lstinptCust[e.RowIndex];
                        if (id != null && !string.IsNullOrEmpty(id.custCode))
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确定会员[" + id.custCode + "]", "确定", null) == DialogResult.No)
                            {
                                return;
                            }
                            lstPayCust.Remove(id);
                            this.txtSearchCustCode.Text = string.Empty;
                            this.txtSearchCustCode.Focus();
                        }
                    }
                }
                catch
                {
                }
                BindPayCust(lstPayCust);
                ShowCustPay(lstPayCust);
            }
        }
        /// <summary>
        /// Handling DataError with an empty body stops the grid's default error dialog from
        /// appearing.
        /// </summary>
        private void dgvCust_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #region 按键事件
        /// <summary>
        /// Staff 1001 and staff without NoCardQueryCust search on Enter unfiltered. Others go
        /// through the keystroke-timing filter, and KeyEnter then drops one-character entries.
        /// </summary>
        private void txtSearchCustCode_KeyUp(object sender, KeyEventArgs e)
        {
            string strCustCode = this.txtSearchCustCode.Text.Trim();
            if (this.StaffCode.Equals("1001"))
            {
                KeyEnter(strCustCode, e, true);
                return;
            }
            if (SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
            {
                // Odd and even text lengths stamp alternate slots, so each pair of successive
                // keystrokes is timed against each other. Only the millisecond field of the clock
                // is used, so the gap is measured the short way round: 990 then 10 gives 20.
                if ((strCustCode.Length) % 2 != 0)
                {
                    ts[0] = System.DateTime.Now.Millisecond;
                }
                else
                {
                    ts[1] = System.DateTime.Now.Millisecond;
                }
                // A gap over 40 ms between the last two keystrokes clears the box: stamps 100 and
                // 180 give 80 and clear it, while 100 and 120 give 20 and keep it.
                if (strCustCode.Length > 1 && Math.Min(Math.Abs(ts[1] - ts[0]), 1000 - Math.Abs(ts[1] - ts[0])) > 40)
                {
                    this.txtSearchCustCode.Text = "";
                    ts[0] = ts[1] = 0;
                    this.txtSearchCustCode.Refresh();
                }
                KeyEnter(strCustCode, e, false);
            }
            else
            {
                KeyEnter(strCustCode, e, true);
            }
        }

        /// <summary>
        /// Shortcut keys: Enter searches when there is text and, in pay mode with an amount, also
        /// adds a line in the same press. Esc cancels, F1 confirms, F2 and F3 switch modes, and F4
        /// adds.
        /// </summary>
        private void FrmCustMorePay_KeyDown(object sender, KeyEventArgs e)
        {      
            if (e.KeyCode == Keys.Enter)
            {
                string strCustCode = this.txtSearchCustCode.Text.Trim();
                if (strCustCode != "" && !string.IsNullOrEmpty(strCustCode))
                {
                    btnSearch_BtnClick(null, null);
                }
                string payAmt = this.txtPayAmt.Text.Trim();
                if (string.Compare(SelectFunct, "Pay", true) == 0 && payAmt != "" && !string.IsNullOrEmpty(payAmt))
                {
                    btnAdd_BtnClick(null, null);
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnEsc_BtnClick(null, null);
            }
            if (e.KeyCode == Keys.F1)
            {
                btnOk_BtnClick(null, null);
            }
            if (e.KeyCode == Keys.F2)
            {
                bntshiftCust_Click(null, null);
            }
            if (e.KeyCode == Keys.F3)
            {
                btnOtherCustPay_Click(null, null);
            }
            if (e.KeyCode == Keys.F4)
            {
                btnAdd_BtnClick(null, null);
            }
        }
        #endregion
        /// <summary>
        /// 读取IC卡值事件
        /// </summary>
        /// <param name="IsOpenAutoReadCard">是否开启读卡</param>
        /// <param name="custCode">卡号</param>
        private void RefreshICReadDataByProm(bool IsOpenAutoReadCard, string custCode)
        {
            // The card number is cut at its first 'F': "12345FFFF" becomes "12345", and a leading
            // 'F' leaves an empty search. The search reuses the chip ID from the last seek event,
            // then releases the reader.
            int fIndex = custCode.IndexOf("F");
            this.txtSearchCustCode.Text = fIndex >= 0 ? custCode.Substring(0, fIndex) : custCode;
            QueryCustomer(this.txtSearchCustCode.Text.Trim(), true, strChipCode);
            st = ICInfo.rf_exit(icdev);
            if (st == 0)
            {
                icdev = 0;
            }
        }

        private void RefreshICSeekCardByProm(string snrstr)
        {
            // The seek event puts the chip serial both in the box and in strChipCode. Passing it
            // as the chip code forces exact matching in the cloud lookup; the reader is released
            // afterwards.
            this.txtSearchCustCode.Text = snrstr;
            strChipCode = snrstr;
            QueryCustomer(this.txtSearchCustCode.Text.Trim(), true, snrstr);
            st = ICInfo.rf_exit(icdev);
            if (st == 0)
            {
                icdev = 0;
            }
        }
    }
}

/*
 * Moves stored balance and points from a member found on this form (SelectCustomer, the source)
 * into the member passed to the constructor (Customer, the target). A member is looked up from the
 * search box, by Enter or the search button, or from an IC card. QueryCustomer picks the query
 * type, asks local or cloud data, and hands the result to ShowCustomer, which fills the source
 * panel and rejects the target member itself. btnOK_Click checks the amount, verifies the member
 * if the settings require it, and runs the transfer behind FrmWaiting; on success it raises
 * Customer's totals in memory and closes with DialogResult.OK. The rf_* reader path shares icdev,
 * st and sec, in the order rf_init, GetSeekCard, GetAuth, GetReadData.
 */
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI.Properties;
using DrasaRia.ItemManage;
using DrasaRia.TData;
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.TLog;
using DrasaRia.CustManage.BLL;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustBalanceTransfer : BaseForm
    {
        /// <summary>
        /// IC卡设备
        /// </summary>
        public int icdev = 0;

        /// <summary>
        /// Status of the most recent ICInfo call; every check in this class treats 0 as success.
        /// </summary>
        public Int16 st = 0;

        /// <summary>
        /// Card sector used for key loading, authentication and the block read; btnReadIC_Click
        /// sets it to the ICSec setting plus one, so "2" gives sector 3 and GetReadData then reads
        /// block 3*4+1 = 13.
        /// </summary>
        public int sec = 0;
        /// <summary>
        /// Key passed to JsonFile.AesDecrypt to decrypt the IC_RWPass setting into the reader
        /// password.
        /// </summary>
        string strkey = "AES_KEY_PLACEHOLDER";
        /// <summary>
        /// IC卡芯片ID
        /// </summary>
        public string strChipCode { get; set; }
        /// <summary>
        /// 选择的会员对象
        /// </summary>
        public CustMaster SelectCustomer { get; set; }

        /// <summary>
        /// Last response from the DrasaRia.Common.Card calls on the equipment type "1"/"2" path;
        /// its Result holds either the data read or the error text.
        /// </summary>
        private DrasaRia.Common.ResultMaster result;

        /// <summary>
        /// 接收的会员信息
        /// </summary>
        public CustMaster Customer { get; set; }

        /// <summary>
        /// Backing field for _AccessType; QueryCustomer passes it by ref to GetCustomerForCloud,
        /// which can report Local to signal offline mode.
        /// </summary>
        private AccessType _accessType;

        /// <summary>
        /// 接收登录类型 云端 本地
        /// </summary>
        public AccessType _AccessType
        {
            get { return _accessType; }
            set { _accessType = value; }
        }

        /// <summary>
        /// Lookup helper; after GetCustDataForLocal the found member is read back from its
        /// SelectCustMaster property, not from a return value.
        /// </summary>
        CommonCust comCust = new CommonCust();

        /// <summary>
        /// The target member must be non-null, because its name, card code, balance and points are
        /// read at once to fill the right-hand labels, which are set only here.
        /// </summary>
        public FrmCustBalanceTransfer(CustMaster cust)
        {
            InitializeComponent();
            this.Customer = cust;
            // Clearance resets the source panel and both transfer boxes, so the form opens with no
            // source member chosen.
            Clearance();
            this.LBCustName.Text = "当前会员：" + Customer.custName;
            this.LBCustCode.Text = "会员卡号：" + Customer.custCode;
            this.LBCustAmt.Text = "当前余额：" + Customer.ttlUseRecharge.ToString();
            this.LBCustintegral.Text = "当前积分：" + Customer.ttlPoints.ToString();
            // Shown calls Focus on the search box again once the form is visible.
            txtSearchCustCode.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Applies the skin before first display: Skin 2 and Skin 3 each get their own header image
        /// and close-button colour, and every other value gets the default set.
        /// </summary>
        private void FrmCustBalanceTransfer_Shown(object sender, EventArgs e)
        {
            string imgHeadPath = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                imgHeadPath = Common.Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
                btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imgHeadPath = Common.Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
                btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");

            }
            else
            {
                imgHeadPath = Common.Utils.GetFilePath("icon/salespic/confirm_head.png");
                btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#4E9B50");
            }
            // An empty path leaves the designer's header background in place.
            if (!string.IsNullOrEmpty(imgHeadPath))
            {
                panel1.BackgroundImageLayout = ImageLayout.Stretch;
                panel1.BackgroundImage = System.Drawing.Image.FromFile(imgHeadPath);
            }

            label2.ForeColor = Color.White;
            label2.BackColor = Color.Transparent;

            //btn颜色
            btnOK.ForeColor = Color.White;

            // The chained assignment gives all four divider labels the same grey.
            lblLine1.BackColor = labelH.BackColor = lblLine2.BackColor = lblLine3.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            picTextBox.BackColor = System.Drawing.Color.White;
            txtSearchCustCode.ForeColor = Color.Black;
            // The watermark names F12, which FrmCustBalanceTransfer_KeyDown maps to focusing this
            // box.
            Common.TextBoxTool.SetWatermark(txtSearchCustCode, "会员号[F12]");
            //查询按钮
            btnSearch.ForeColor = Color.White;
            // imgHeadPath is reused for each image; every image is applied only when its path is
            // non-empty.
            imgHeadPath = Common.Utils.GetFilePath("icon/SalesPic/cust_btnselect.png");
            if (!string.IsNullOrEmpty(imgHeadPath))
            {
                btnSearch.FlatAppearance.BorderSize = 0;
                btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                btnSearch.BackgroundImage = System.Drawing.Image.FromFile(imgHeadPath);
            }
            // The search-box frame follows the same three-way skin choice as the header.
            if (SysConfig.GetInstance().Skin == 2)
            {
                imgHeadPath = Common.Utils.GetFilePath("icon/salespic/btn_zhekou_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imgHeadPath = Common.Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            }
            else
            {
                imgHeadPath = Common.Utils.GetFilePath("icon/salespic/btn_zhekou.png");
            }
            if (!string.IsNullOrEmpty(imgHeadPath))
            {
                picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
                picTextBox.BackgroundImage = System.Drawing.Image.FromFile(imgHeadPath);
            }

            //确认按钮
            imgHeadPath = Common.Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            // Gives the confirm button a borderless stretched image.
            if (!string.IsNullOrEmpty(imgHeadPath))
            {
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = System.Drawing.Image.FromFile(imgHeadPath);
            }

            //txt转入储值卡
            txtSearchCustCode.ForeColor = Color.Black;

            // Leaves the cursor in the search box so a scan or typed code can start straight away.
            txtSearchCustCode.Focus();
        }

        /// <summary>
        /// 清空会员信息
        /// </summary>
        public void Clearance()
        {
            // Only the source-side labels and the two amount boxes are reset; the target member's
            // labels stay as the constructor set them.
            LBCustNames.Text = "会员：";
            LBCustCodes.Text = "卡号：";
            LBCustAmts.Text = "余额：";
            LBCustintegrals.Text = "积分：";
            txtTransferAmt.Text = String.Empty;
            txtTransferintegral.Text = String.Empty;
        }

        /// <summary>
        /// 显示选择的会员信息
        /// </summary>
        public void ShowCustomer()
        {
            // The box is emptied on every call, including when nothing was found, so
            // btnReadIC_Click's final check sees an empty box after any lookup.
            txtSearchCustCode.Text = String.Empty;
            // No result leaves the source panel as Clearance left it, and btnOK_Click will refuse
            // with "请先选择会员！".
            if (SelectCustomer == null)
            {
                return;
            }

            // Matching ids mean the source is the target member; SelectCustomer is reset so the
            // transfer cannot start against it.
            if (SelectCustomer.id == Customer.id)
            {
                Common.DrasaRiaMessageBox.ShowMsg("禁止选取相同会员！");
                SelectCustomer = null;
                return;
            }

            // Fills the left panel from the found member; the shown balance is the ceiling that
            // btnOK_Click checks.
            LBCustNames.Text = "会员：" + SelectCustomer.custName;
            LBCustCodes.Text = "卡号：" + SelectCustomer.custCode;
            LBCustAmts.Text = "余额：" + SelectCustomer.ttlUseRecharge.ToString();
            LBCustintegrals.Text = "积分：" + SelectCustomer.ttlPoints.ToString();
            // Focus moves to the amount box, where Enter triggers the confirm button.
            txtTransferAmt.Focus();

        }

        /// <summary>
        /// 查询会员按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Clears any chip id from an earlier card read so a typed search is not tied to that
            // card.
            strChipCode = string.Empty;
            string strqueryCust = this.txtSearchCustCode.Text.Trim();

            // An empty box only gets focus back and no lookup is made.
            if (!string.IsNullOrEmpty(strqueryCust))
            {
                //前台收银员未通过工号认证时，禁止会员资料查询
                if (!string.IsNullOrEmpty(base.StaffCode) && !base.StaffCode.Equals("1001"))
                {
                    // For staff other than "1001" with NoCardQueryCust on, one- or two-character
                    // inputs are wiped without a message: "12" is cleared, "123" is queried.
                    if (SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
                    {
                        if (strqueryCust.Length > 0 && strqueryCust.Length <= 2)
                        {
                            this.txtSearchCustCode.Text = "";
                            this.txtSearchCustCode.Focus();
                            return;
                        }
                    }
                }
                // Text searches always pass isOk true and an empty chip id.
                QueryCustomer(strqueryCust, true, "");
            }
            else
            {
                txtSearchCustCode.Focus();
            }
        }

        /// <summary>
        /// 查询会员的信息
        /// </summary>
        /// <param name="strCustCode"></param>
        private void QueryCust(string strCustCode)
        {
            // Skips the lookup when the code equals the currently selected member's custCode, so
            // pressing Enter again on the same code does not query twice; an empty code does
            // nothing.
            if (!string.IsNullOrEmpty(strCustCode))
            {
                if (SelectCustomer != null)
                {
                    if (!strCustCode.Equals(SelectCustomer.custCode))
                        QueryCustomer(strCustCode, true, "");
                }
                else
                    QueryCustomer(strCustCode, true, "");
            }
        }


        /// <summary>
        /// With isOk false nothing changes. Otherwise the query type starts from
        /// comCust.AccurateQuery and may be forced to exact card-number search ("1"); the log names
        /// "1" card exact, "2" card or phone exact, and any other value fuzzy.
        /// </summary>
        private void QueryCustomer(string strCustCode, bool isOk, string chipCode)
        {
            if (!isOk)
            {
                return;
            }
            // The old source details are cleared first, so a failed lookup cannot leave a stale
            // member on screen.
            Clearance();
            string queryType = comCust.AccurateQuery;
            // This check reads the logged-in staff's own code, while the next block reads
            // base.StaffCode; either one can force type "1".
            if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001")
            {
                if (SysConfig.GetInstance().G_LoginStaff.OnlyAccurateSelectCust)
                {
                    queryType = "1";
                }
            }

            if (!string.IsNullOrEmpty(base.StaffCode) && !base.StaffCode.Equals("1001"))
            {
                //收银员工号认证登录后进行会员查询 或者其他页面查询会员，如果前台收银员开启不允许模糊查询会员，则查询方式为精确查询
                if (SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
                {
                    queryType = "1";
                }
            }

            string strInfo1 = "模糊查询";
            if (queryType == "1")
                strInfo1 = "卡号精准查询";
            if (queryType == "2")
                strInfo1 = "卡号|电话精准查询";
            // The format arguments are out of order: {2} is the search text and {1} the query-type
            // label.
            Log.SaveLogByBusiness(string.Format("工号：{0}，查询条件：{2}， 按：{1}，会员信息！", base.StaffCode, strInfo1, strCustCode));

            string errorMsg = "";
            // When StoreSysCodeIsNull is set, only local data is searched and no offline prompt is
            // shown.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                comCust.GetCustDataForLocal(strCustCode, queryType, ref errorMsg);
                SelectCustomer = comCust.SelectCustMaster;
            }
            else
            {
                // Preset to Cloud; GetCustomerForCloud can change it through the ref argument, and
                // the check below reads the updated value.
                _AccessType = AccessType.Cloud;
                //如果是验证会员掉入此函数，若会员有芯片则用芯片的ID查询
                if (!string.IsNullOrEmpty(chipCode))
                {
                    // A chip id from a card read always forces exact query type "1".
                    queryType = "1";
                }
                SelectCustomer = comCust.GetCustomerForCloud(strCustCode, queryType, chipCode, ref errorMsg, ref _accessType);

                if (SelectCustomer == null)
                {
                    // Local after a failed cloud lookup means offline mode; the user chooses
                    // whether to search local data, and answering No clears the panel through
                    // ShowCustomer.
                    if (_accessType == AccessType.Local)//离线状态
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg(errorMsg + "\r\n是否查询离线会员？", "错误提示") == DialogResult.No)
                        {
                            SelectCustomer = null;
                            ShowCustomer();
                            return;
                        }
                        comCust.GetCustDataForLocal(strCustCode, queryType, ref errorMsg);
                        SelectCustomer = comCust.SelectCustMaster;
                        if (SelectCustomer != null)
                        {
                            // A local hit clears the cloud error so the chip-id message below is
                            // not shown.
                            errorMsg = "";
                        }
                    }
                    // Only errors containing the chip-id text are shown; any other failed lookup
                    // just leaves the source panel empty.
                    if (!string.IsNullOrEmpty(errorMsg) && errorMsg.Contains("芯片ID有误"))
                    {
                        DrasaRiaMessageBox.ShowMsg(errorMsg);
                    }
                }
            }
            // Every path that reaches here, found or not, goes through ShowCustomer.
            ShowCustomer();

        }
        /// <summary>
        /// 查询框回车查询会员信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchCustCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the search with null arguments, which btnSearch_Click does not read.
            if (e.KeyChar == '\r')
            {
                btnSearch_Click(null, null);
            }
        }

        /// <summary>
        /// Checks run in this order: a source member must be chosen, the amount box must not be
        /// empty, the amount must not exceed the source's ttlUseRecharge, and it must be greater
        /// than 0. The points box is passed on as typed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string TransferAmt = txtTransferAmt.Text;
            string integral = txtTransferintegral.Text;
            if (SelectCustomer == null)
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

            // The amount text is parsed with DataParse.GetDecimal; with a source balance of 100,
            // entering 150 stops here with both numbers in the message.
            decimal dTransferAmt = TData.DataParse.GetDecimal(TransferAmt);
            if (dTransferAmt > SelectCustomer.ttlUseRecharge)
            {
                DrasaRiaMessageBox.ShowMsg("当前转移余额为:" + dTransferAmt + ",不能大于可用余额:" + SelectCustomer.ttlUseRecharge + "!");
                return;
            }

            // A negative value such as -5 stops here with its own message.
            if (TData.DataParse.GetDecimal(TransferAmt) < 0)
            {
                DrasaRiaMessageBox.ShowMsg("转移余额不能小于0！");
                return;
            }
            // A value of 0 passes the two checks above and is stopped here.
            if (!string.IsNullOrEmpty(TransferAmt))
            {
                if (TData.DataParse.GetDecimal(TransferAmt) <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("转移余额不能小于等于0！");
                    return;
                }
            }

            //根据参数配置判断是否需要验证会员
            if (VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(SelectCustomer) == false)
            {
                // When the member needs no verification, CustPwdValid "2" logs and continues, "0"
                // blocks the transfer, and any other value continues without logging.
                string isCheck = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;

                //2~关闭密码验证（储值卡开单不验证密码）
                if (isCheck == "2")
                {
                    string msg = SelectCustomer.custName + "(" + SelectCustomer.custCode + ")";
                    Log.SaveLogByBusiness("会员:" + msg + "不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                }
                else if (isCheck == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许做单!");
                    return;
                }
            }
            else
            {
                // Otherwise a modal verification dialog opens, and any result other than OK ends
                // the method before the transfer.
                FrmVerifyCustomer custVerify = new FrmVerifyCustomer(SelectCustomer.password, SelectCustomer.custName, SelectCustomer);

                custVerify.StartPosition = FormStartPosition.CenterScreen;
                custVerify.ShowDialog();

                if (custVerify.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }

            // Set only inside the delegate below, so it is still null if that call never assigned
            // it.
            ResultModel<CustResultJosnToData> rm = null;
            // FrmWaiting runs the delegate while its dialog is shown; the call sends the source id
            // first, then the target id, then points, then amount, with an empty points box parsed
            // the same way as the amount.
            FrmWaiting frm = new FrmWaiting(((obj, args) =>
             {
                 //在此处添加耗时操作
                 rm = CustomerBLL.GetInstance().PosCustBalanceTransfer(SelectCustomer.id, Customer.id, 
                     TData.DataParse.GetDecimal(integral), TData.DataParse.GetDecimal(TransferAmt), StaffCode,StaffName);

             }), 35, "正在飞速充值中,请稍后...", false, true);
            frm.AllowEnabled = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the waiting form closes, so rm is read only after the
            // delegate has finished or failed.
            frm.ShowDialog(this);

            frm.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(50);
            // A cloud call that threw inside FrmWaiting leaves rm unset.
            if (rm == null)
            {
                DrasaRiaMessageBox.ShowMsg("转移失败！");
                return;
            }
            // When IsSuccess is false the method ends without a message and the form stays open.
            if (rm.IsSuccess)
            {
                // Code "0" in the returned data means the transfer was accepted.
                if (rm.Data.code.Equals("0"))
                {
                    // The source figures in this log are computed from the values held in memory
                    // before the transfer: a balance of 100 with 30 moved logs 70 remaining.
                    string msg = string.Format("会员储值卡积分余额转移成功,原会员:{0}\r\n转移余额：{1},剩余余额：{2},转移积分：{3},剩余积分：{4}", SelectCustomer.custName,
                        TransferAmt, SelectCustomer.ttlUseRecharge - TData.DataParse.GetDecimal(TransferAmt), integral, SelectCustomer.ttlPoints - TData.DataParse.GetDecimal(integral));
                    Log.SaveLogByBusiness(msg);

                    // The target's totals are raised in memory, for example 50 + 30 = 80, and
                    // written back to Customer so the caller holding that object sees the new
                    // values; setting DialogResult closes the modal form.
                    decimal cct = Customer.ttlUseRecharge + TData.DataParse.GetDecimal(TransferAmt); //增加储值余额
                    decimal jfbls = Customer.ttlPoints + TData.DataParse.GetDecimal(integral); //增加积分
                    msg = string.Format("会员储值卡积分余额转移成功,目标会员:{0}\r\n转移前余额：{1},剩余余额：{2},转移前积分：{3},剩余积分：{4}", Customer.custName,
                        Customer.ttlUseRecharge,cct,Customer.ttlPoints,jfbls);
                    Log.SaveLogByBusiness(msg);
                    Customer.ttlUseRecharge = cct;
                    Customer.ttlPoints = jfbls;
                    DrasaRiaMessageBox.ShowMsg("转移成功！");
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                else
                {
                    // A failure code with an empty msg leaves no log and no message.
                    string errMsg = rm.Data.msg ?? "";
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        errMsg = "会员储值卡积分余额转移失败,原因:" + errMsg;
                        Log.SaveLogByError(errMsg);
                        DrasaRiaMessageBox.ShowMsg("转移失败！");
                    }
                }
               
            }
        }

        /// <summary>
        /// 通过IC卡查询会员信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadIC_Click(object sender, EventArgs e)
        {
            // Returns at once when the base form's IsCloudVer(true) check fails.
            if (!IsCloudVer(true))
            {
                return;
            }
            strChipCode = string.Empty;
            // Equipment types "1" and "2" use the DrasaRia.Common.Card calls; every other value
            // uses the rf_* reader path below.
            if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
            {
                //华鼎的IC卡设备不支持动态库
                try
                {
                    string strCardID = string.Empty;
                    // A disconnected device stops here with a message and no lookup.
                    if (SysConfig.GetInstance().IsConnect)
                    {
                        // The first successful response carries the card id, which is copied and
                        // later passed as the chip id.
                        result = DrasaRia.Common.Card.RequestReadCard();
                        if (result != null && result.IsSusses)
                        {
                            strCardID = Common.CommonClone.ObjClone<string>.DeepClone(result.Result);
                            // The second read uses the three configured keys; its non-empty Result
                            // becomes the search code.
                            result = DrasaRia.Common.Card.ReadCardNew(SysConfig.GetInstance().Key1, SysConfig.GetInstance().Key2, SysConfig.GetInstance().Key3);
                            if (result != null && result.IsSusses)
                            {
                                if (!string.IsNullOrEmpty(result.Result))
                                {
                                    txtSearchCustCode.Text = result.Result;
                                    result = DrasaRia.Common.Card.DevBeep();
                                    // Passing the card id as chipCode forces an exact cloud query.
                                    QueryCustomer(this.txtSearchCustCode.Text.Trim(), true, strCardID);
                                }
                            }
                            else
                            {
                                // A failed second read shows its error text and stops before the
                                // final lookup.
                                DrasaRiaMessageBox.ShowMsg("读卡失败:" + result.Result);
                                return;
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("读卡失败:" + result.Result);
                            return;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("设备未连接,请检查设备连接状态!");
                        return;
                    }
                }
                catch
                {
                }
            }
            else
            {
                // 通讯端口  串口使用USB0 , USB0 为设备管理器中  端口(COM 和 LPT)对应的虚拟串口名   并发使用USB和 红外和蓝牙通信，命令格式修改请切换到LONG格式

                //辉夏读卡器
                try
                {
                    //1,读取COMMON区的值
                    string strICEnable = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.IC_Enable.ToString());
                    // The IC_Enable value picks the card type: 1 reads only the serial number, 2
                    // authenticates and reads a data block, and any other non-zero value selects
                    // the card without reading data.
                    int iICType = string.IsNullOrEmpty(strICEnable) ? 0 : TData.DataParse.GetInt(strICEnable);
                    // "0" or a missing setting stops with a prompt to enable the device.
                    if (strICEnable == "0" || string.IsNullOrEmpty(strICEnable))
                    {
                        DrasaRiaMessageBox.ShowMsg("IC卡设备设置未开启,请前往->硬件设置-IC设备设置开启！");
                        return;
                    }
                    string strSec = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.ICSec.ToString());

                    // An empty ICSec gives sector 1, and "0" also gives 1.
                    sec = string.IsNullOrEmpty(strSec) ? 1 : TData.DataParse.GetInt(strSec) + 1;                        //und9 1必须+1

                    string strBit = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.IC_Bit.ToString());

                    // Port 0 is always passed to rf_init.
                    Int16 ICPort = 0;
                    string strBound = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.IC_Bound.ToString());
                    // IC_Bound maps "1" to 57600, "2" to 38400 and "3" to 19200; "0", empty or any
                    // other value keeps 115200.
                    int baud = 115200;
                    if (!string.IsNullOrEmpty(strBound))
                    {
                        if (strBound == "0")
                        {
                            baud = 115200;
                        }
                        else if (strBound == "1")
                        {
                            baud = 57600;
                        }
                        else if (strBound == "2")
                        {
                            baud = 38400;
                        }
                        else if (strBound == "3")
                        {
                            baud = 19200;
                        }
                    }
                    // The stored reader password is decrypted with strkey; its length bounds the
                    // hex check in GetAuth.
                    string skey = JsonFile<string>.AesDecrypt(INIFile.GetInstance().IniReadValue("POS", INIType.IC_RWPass.ToString()),
                        strkey);
                    int keylen = skey.Length;   //  记录密码长度

                    // icdev 0 means no open device, so the reader is opened only then and an open
                    // handle from before is reused.
                    if (icdev == 0)
                    {
                        icdev = DrasaRia.Common.ICInfo.rf_init(ICPort, baud);
                    }

                    // A positive handle is an open device; zero or negative values are error codes
                    // handled below.
                    if (icdev > 0)
                    {
                        // For type 1, GetSeekCard already queries the member and closes the
                        // device; only type 2 goes on to GetAuth and then GetReadData.
                        if (GetSeekCard(iICType))
                        {
                            if (iICType == 2)
                            {
                                if (GetAuth(skey, keylen))
                                {
                                    GetReadData();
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
                        // Known negative codes from rf_init each get their own message; other
                        // codes get none but still reach rf_exit.
                        if (icdev == -10)
                        {
                            DrasaRiaMessageBox.ShowMsg("PC与读写器通讯错误!");
                        }
                        else if (icdev == -11)
                        {
                            DrasaRiaMessageBox.ShowMsg("通讯超时!");
                        }
                        else if (icdev == -20)
                        {
                            DrasaRiaMessageBox.ShowMsg("打开通信口失败!");
                        }
                        else if (icdev == -24)
                        {
                            DrasaRiaMessageBox.ShowMsg("串口已被占用!");
                        }
                        else if (icdev == -30)
                        {
                            DrasaRiaMessageBox.ShowMsg("地址格式错误!");
                        }
                        else if (icdev == -31)
                        {
                            DrasaRiaMessageBox.ShowMsg("该块数据不是值格式!");
                        }
                        else if (icdev == -32)
                        {
                            DrasaRiaMessageBox.ShowMsg("长度错误!");
                        }
                        else if (icdev == -40)
                        {
                            DrasaRiaMessageBox.ShowMsg("值操作失败!");
                        }
                        else if (icdev == -50)      //-50,卡中的值不够减	
                        {
                            DrasaRiaMessageBox.ShowMsg("卡中的值不够减!");
                        }
                        // icdev returns to 0 only when rf_exit reports 0, so the next click opens
                        // the reader again.
                        st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                        if (st == 0)                //关闭设备成功才退出等于0
                        {
                            icdev = 0;
                        }
                    }
                }
                catch
                {
                    // Any exception, including those rethrown by the helper methods, clears the
                    // search box so the final lookup below is skipped.
                    this.txtSearchCustCode.Text = "";
                }
            }

            // ShowCustomer empties the box after each lookup, so this runs only when a path filled
            // the box without querying; QueryCust still skips a code equal to the selected
            // member's custCode.
            if (!string.IsNullOrEmpty(this.txtSearchCustCode.Text.Trim()))
            {
                string strbyCustCode = this.txtSearchCustCode.Text.Trim();
                QueryCust(strbyCustCode);
            }
        }

        /// <summary>
        /// 读卡
        /// </summary>
        private void GetReadData()
        {
            // Reads the second block of the chosen sector (sec*4+1) into 16 bytes, turns them into
            // 32 ASCII hex characters with hex_a, and accepts the card only if that text contains
            // the configured BaseICPass.
            try
            {
                int j = 0;

                int ICBit = TData.DataParse.GetInt(DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.IC_ReadBit.ToString()));

                byte[] readdata = new byte[16];
                byte[] readDataASC = new byte[32];
                for (j = 0; j < 16; j++)
                {
                    readdata[j] = 0;
                }
                for (j = 0; j < 32; j++)
                {
                    readDataASC[j] = 0;
                }

                //块地址 4*i+j  i=每一扇区，j=(0,1,2,3)每扇区中的块，块0和块1可写，块2可用值进行操作，块2用个格式化 
                st = DrasaRia.Common.ICInfo.rf_read(icdev, sec * 4 + 1, readdata);
                if (st == 0)
                {
                    DrasaRia.Common.ICInfo.hex_a(readdata, readDataASC, 16);
                    string readStr = System.Text.Encoding.ASCII.GetString(readDataASC);
                    // With no BaseICPass set, no card can be accepted, so the device is closed and
                    // the read ends.
                    string basepass = SysConfig.GetInstance().G_BaseParamConfig.BaseICPass;
                    if (string.IsNullOrEmpty(basepass))
                    {
                        DrasaRiaMessageBox.ShowMsg("未设置卡密码！");
                        st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                        if (st == 0)                //关闭设备成功才退出等于0
                        {
                            icdev = 0;
                        }
                        return;
                    }

                    // The member code is the text before the first "F": a block reading
                    // "12345FFFF…" gives "12345".
                    if (readStr.Contains(basepass))
                    {
                        this.txtSearchCustCode.Text = readStr.Substring(0, readStr.IndexOf("F"));  //去掉（16-卡号长度）数量的*

                        // strChipCode is still the empty value set in btnReadIC_Click, so this
                        // lookup is by card number only.
                        QueryCustomer(this.txtSearchCustCode.Text.Trim(), true, strChipCode);
                        st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                        if (st == 0)                //关闭设备成功才退出等于0
                        {
                            icdev = 0;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("未识别的卡！");
                        st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                        if (st == 0)                //关闭设备成功才退出等于0
                        {
                            icdev = 0;
                        }
                        return;
                    }
                }
                else
                {
                    // A non-zero rf_read status closes the device, and no lookup is made.
                    DrasaRiaMessageBox.ShowMsg("读卡失败！");
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)                //关闭设备成功才退出等于0
                    {
                        icdev = 0;
                    }
                }
            }
            catch
            {
                // Exceptions go back to btnReadIC_Click, whose catch clears the search box.
                throw;
            }
        }

        /// <summary>
        /// 判断密钥
        /// </summary>
        private bool GetAuth(string skey, int keylen)
        {
            // Loads and checks the sector key; every failure shows a message, closes the device
            // and returns false. The loop stops at the first non-hex character, so for "A1B2Z3" i
            // ends at 4, differs from keylen 6, and the key is refused.
            try
            {
                //  6个字节有效密钥  采用16进制字符串(12个字符)
                byte[] keybuff = new byte[12];
                byte[] key = new byte[6];
                // 检查密钥是否合法
                int i = 0;
                for (i = 0; i < keylen; i++)
                {
                    if ((skey[i] >= '0' && skey[i] <= '9') ||
                        (skey[i] >= 'a' && skey[i] <= 'f') ||
                        (skey[i] >= 'A' && skey[i] <= 'F'))
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                if (i != keylen)
                {
                    DrasaRiaMessageBox.ShowMsg("密码必须为十六进制数！");
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)                //关闭设备成功才退出等于0
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // a_hex packs 12 ASCII hex characters into the 6-byte key.
                DrasaRia.Common.ICInfo.a_hex(System.Text.Encoding.ASCII.GetBytes(skey), key, 12);

                // 装载密钥 第1扇区
                st = DrasaRia.Common.ICInfo.rf_load_key(icdev, 0, sec, key);
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("装载密码失败！");
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)                //关闭设备成功才退出等于0
                    {
                        icdev = 0;
                    }
                    return false;
                }

                // 密码校验 第一扇区
                st = DrasaRia.Common.ICInfo.rf_authentication(icdev, 0, sec);
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("认证失败！");
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)                //关闭设备成功才退出等于0
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // On success the device is left open for GetReadData.
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 寻卡操作,最后关闭设备
        /// </summary>
        /// <returns></returns>
        private bool GetSeekCard(int ICType)
        {
            // After the antenna reset, a request and anticollision produce the card serial in
            // rint_snr; a failed step closes the device and returns false.
            try
            {
                UInt16 TagType = 0;
                Byte Snr = 0;
                uint rint_snr = 0;
                DrasaRia.Common.ICInfo.rf_reset(icdev, 3);          // 天线重置
                // 射频卡请求
                st = DrasaRia.Common.ICInfo.rf_request(icdev, 1, ref TagType);
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请求错误(request error)!");
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)                //关闭设备成功才退出等于0
                    {
                        icdev = 0;
                    }
                    return false;
                }

                // 防冲撞
                st = DrasaRia.Common.ICInfo.rf_anticoll(icdev, 0, ref rint_snr);
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请求错误(anticoll error)!");
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)                //关闭设备成功才退出等于0
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // For type 1 the serial alone identifies the card: 305419896 is formatted as hex
                // "12345678", stored as the chip id and queried; the device is then closed.
                if (ICType == 1)
                {
                    string strICNumber = "";
                    if (SysConfig.GetInstance().SysINIData.IcSoundBees == "1")
                    {
                        DrasaRia.Common.ICInfo.rf_beep(icdev, 10);
                    }
                    strICNumber = rint_snr.ToString("X");
                    this.txtSearchCustCode.Text = strICNumber;
                    strChipCode = strICNumber;
                    QueryCustomer(this.txtSearchCustCode.Text.Trim(), true, strICNumber);
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)                //关闭设备成功才退出等于0
                    {
                        icdev = 0;
                    }
                    return true;                //只是纯卡号则不需要密钥认证
                }

                //2，选中操作
                st = DrasaRia.Common.ICInfo.rf_select(icdev, rint_snr, ref Snr);
                // A failed select closes the device; btnReadIC_Click then returns without a
                // lookup.
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请求错误(select error)!");
                    st = DrasaRia.Common.ICInfo.rf_exit(icdev);
                    if (st == 0)                //关闭设备成功才退出等于0
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // The beep sounds only when IcSoundBees is "1".
                if (SysConfig.GetInstance().SysINIData.IcSoundBees == "1")
                {
                    DrasaRia.Common.ICInfo.rf_beep(icdev, 10);
                }
                // The device stays open so GetAuth and GetReadData can use the selected card.
                return true;

            }
            catch
            {
                throw;
            }
        }

        private void btnReadIC_MouseHover(object sender, EventArgs e)
        {
            ToolTip tip = new ToolTip();
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 500;
            tip.ReshowDelay = 500;
            tip.ShowAlways = true;
            tip.SetToolTip(this.btnReadIC, "读IC卡,可用Ctrl+I快捷键");
        }

        //处理快捷键
        private void FrmCustBalanceTransfer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.I)
            {
                btnReadIC.PerformClick();
            }

            //ESC键关闭窗口
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.F12)
            {
                txtSearchCustCode.Focus();
            }
        }
        /// <summary>
        /// Keystroke times in milliseconds for the search box: slot 0 for odd text lengths, slot 1
        /// for even; both are reset to 0 whenever the box is wiped.
        /// </summary>
        int[] ts = new int[2];
        /// <summary>
        /// 在查询框里通过扫描会员二维条码查询会员信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchCustCode_KeyUp(object sender, KeyEventArgs e)
        {
            // Staff "1001" searches without limits; other staff are limited only when
            // NoCardQueryCust is on.
            string strbyCustCode = this.txtSearchCustCode.Text.Trim();

            if (base.StaffCode.Equals("1001"))
            {
                KeyEnter(strbyCustCode, e, true);
            }
            else
            {
                if (SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
                {
                    if (strbyCustCode.Length % 2 != 0)
                    {
                        // Only typing speed decides what survives here. The time of each
                        // odd-length and even-length keystroke is kept in milliseconds, and a gap
                        // over 40 ms between the two clears the box, so hand typing is wiped and
                        // only scanner-speed input remains. DateTime.Millisecond restarts every
                        // second, so the gap is measured the short way round: 990 then 10 is 20 ms.
                        ts[0] = DateTime.Now.Millisecond;
                    }
                    else
                    {
                        ts[1] = DateTime.Now.Millisecond;
                    }
                    // A single character has nothing to compare with, so the timing check starts
                    // from the second character.
                    if (strbyCustCode.Length > 1)
                    {
                        if (Math.Min(Math.Abs(ts[1] - ts[0]), 1000 - Math.Abs(ts[1] - ts[0])) > 40)
                        {
                            this.txtSearchCustCode.Text = "";
                            ts[0] = ts[1] = 0;
                            this.txtSearchCustCode.Refresh();
                        }
                    }
                    // isOk false makes KeyEnter reject a one-character code.
                    KeyEnter(strbyCustCode, e, false);
                }
                else { KeyEnter(strbyCustCode, e, true); }
            }
        }

        /// <summary>
        /// Acts only on Enter; with isOk false a code of exactly one character is wiped and the
        /// timing reset, and anything longer goes to QueryCust.
        /// </summary>
        private void KeyEnter(string strCustCode, KeyEventArgs e, bool isOk)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!isOk)
                {
                    if (strCustCode.Trim().Length > 0 && strCustCode.Trim().Length <= 1)
                    {
                        this.txtSearchCustCode.Text = "";
                        ts[0] = ts[1] = 0;
                        this.txtSearchCustCode.Refresh();
                        return;
                    }
                    QueryCust(strCustCode);
                }
                else
                {
                    QueryCust(strCustCode);
                }
            }
        }

        /// <summary>
        /// Enter in the amount box clicks the confirm button, so the full check and transfer run.
        /// </summary>
        private void txtTransferAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnOK.PerformClick();
            }
        }

        private void txtTransferintegral_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the points box calls the same confirm handler directly.
            if (e.KeyChar == '\r')
            {
                btnOK_Click(null, null);
            }
        }
    }
}

/*
 * Records cash income and expense entries, and cash-for-change exchanges, at a POS terminal. It
 * uses a borderless form whose two tab pages are swapped in and out of a tab control with no
 * visible strip. On load, the category list comes from a semicolon-separated setting and the
 * payment list from PaymentBLL, and the change tab builds its payment buttons, which set
 * CurrentPayment. btnOK_BtnClick queues an income/expense row and a ledger row into one
 * transaction. getChange may first take an online payment, then queues paired out/in rows. Both
 * paths then trigger an upload, reload the saved row for printing, and ask whether to continue.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace DrasaRia.MainMenu
{
    public partial class FrmIncomeOut : BaseForm
    {
        /// <summary>
        /// Supplied by the caller through the constructor and passed on to FrmQueryInOut when the
        /// hidden list link is clicked.
        /// </summary>
        public FrmKeyboard Keyboard { get; set; }

        /// <summary>
        /// 现金收支项的D.A.L
        /// </summary>
        private readonly IncomeOutDAL incomeOut = new IncomeOutDAL();

        /// <summary>
        /// 收银流水日志（日台帐)表访问类
        /// </summary>
        private readonly SalesPayDAL dalPay = new SalesPayDAL();

        /// <summary>
        /// Filled once by PaymentList during Load. btnOK_BtnClick, getChange, btnPay_Click and
        /// btnOther_Click all search this list, so they depend on Load having run before any of
        /// them.
        /// </summary>
        private List<PaymentMaster> lstPayment { get; set; }

        /// <summary>
        /// 选择的付款方式
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }

        /// <summary>
        /// 是否打印
        /// </summary>
        private bool isprintInComeOut;

        /// <summary>
        /// 当前是否为现金收支页
        /// true:现金收支
        /// false:兑换零钱
        /// </summary>
        public bool tabSelect { get; set; }
        /// <summary>
        /// 业务流水
        /// </summary>
        private BusinessOrder Border { get; set; }

        /// <summary>
        /// Direction set by btnIn ("I") or btnOut ("O"). While it is still empty, btnOK_BtnClick
        /// treats it as "I", so an untouched form saves income.
        /// </summary>
        public string inOut = "";
        /// <summary>
        /// 现金收支主键
        /// </summary>
        public string inComeId = "";
        /// <summary>
        /// Scratch path reused for each image lookup. SetIsPrintRechargePic also overwrites it, so
        /// it holds no lasting value between calls.
        /// </summary>
        private String filePath = "";
        private string filePath1 = "";

        /// <summary>
        /// Category items rebuilt by LoadIncomeData. Each item carries only InOutCateName and
        /// serves as the data source of the category combo box.
        /// </summary>
        List<IncomeOutMaster> inOutCategoryList = new List<IncomeOutMaster>();
        /// <summary>
        /// Payment-selection buttons on the change tab, filled by ShowPayment. btnPay_Click and
        /// btnOther_Click reset every one of them to TransparencyKey before highlighting the
        /// clicked button.
        /// </summary>
        private List<TButton> buttons = new List<TButton>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmIncomeOut(FrmKeyboard frmKeyboard)
        {
            // Constructor order matters. The designer controls must exist before the images and
            // colors below are applied, and shownShiftCust at the end leaves the cash tab as the
            // only attached page, with tabSelect true.
            InitializeComponent();
            linkLabel2.Visible = false;
            // With fixed sizing and an item size one pixel high, the tab headers cannot be used.
            // Pages are switched only by reparenting them in shownShiftCust and ShownOtherCustPay.
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.ItemSize = new Size(0, 1);
            Keyboard = frmKeyboard;
            TextBoxTool.SetWatermark(txtAmt, "请输入金额");
            ptbText.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            // Each image is loaded only when Utils.GetFilePath returns a non-empty path. Otherwise
            // the control keeps no background image and construction continues. The same
            // input-frame image backs the amount box on both tabs.
            string textPath = Utils.GetFilePath("icon/salespic/other_check.png");
            if (!string.IsNullOrEmpty(textPath))
            {
                ptbText.BackgroundImage = Bitmap.FromFile(textPath);
                pictureBox4.BackgroundImage = Bitmap.FromFile(textPath);
            }
            // btnIn starts in its checked look, matching inOut's empty default, which saving reads
            // as income.
            btnIn.BackgroundImageLayout = ImageLayout.Stretch;
            string strIn = Utils.GetFilePath("icon/salespic/check_in.png");
            if (!string.IsNullOrEmpty(strIn))
            {
                btnIn.BackgroundImage = Image.FromFile(strIn);
            }

            filePath1 = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            label1.ForeColor = Color.White;
            // The header panel takes its color from GetColor, and the title label is made white to
            // stand on it.
            panel2.BackColor = GetColor();
            filePath = Utils.GetFilePath("icon/SalesPic/custAdd_picbox.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                pictureBox1.BackgroundImage = Image.FromFile(filePath);
                pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
                pictureBox2.BackgroundImage = Image.FromFile(filePath);
            }
            // Reads the persisted print setting before the form is shown. This sets
            // isprintInComeOut and gives both print icons the matching checked or unchecked image.
            SetIsPrintRechargePic();
            /*----------------------------------------------------兑换零钱------------------------------------------------- */
            filePath = Utils.GetFilePath("icon/SalesPic/pay_other.png");

            if (!string.IsNullOrEmpty(filePath))
            {
                btnOtherE.FlatAppearance.BorderSize = 0;
                btnOtherE.BackgroundImageLayout = ImageLayout.Stretch;
                btnOtherE.BackgroundImage = Image.FromFile(filePath);
            }
            /*----------------------------------------------------兑换零钱 End------------------------------------------------- */

            //添加提示信息
            shownShiftCust();

            // The tooltip on the question-mark picture tells the user that categories are edited
            // through the setup gear at the top right, which btnSetup_Click opens.
            new ToolTip().SetToolTip(picUpload, "编辑收支项分类请点击右上角设置按钮");
        }

        /// <summary>
        /// Fills the income/expense inputs from an existing record. A type of "收入" gives btnIn its
        /// checked image, and any other type gives btnOut its checked image; a null record leaves
        /// the form untouched. It does not change inOut, so the saved direction still follows
        /// btnIn/btnOut clicks.
        /// </summary>
        private void InitData(IncomeOutMaster inoutKey)
        {
            if (inoutKey != null)
            {
                if (inoutKey.InOutType == "收入")
                {
                    btnIn.BackgroundImageLayout = ImageLayout.Stretch;
                    string strIn = Utils.GetFilePath("icon/salespic/check_in.png");
                    if (!string.IsNullOrEmpty(strIn))
                    {
                        btnIn.BackgroundImage = Image.FromFile(strIn);
                    }
                }
                else
                {
                    btnOut.BackgroundImageLayout = ImageLayout.Stretch;
                    string strOut = Utils.GetFilePath("icon/salespic/check_out.png");
                    if (!string.IsNullOrEmpty(strOut))
                    {
                        btnOut.BackgroundImage = Image.FromFile(strOut);
                    }
                }
                // The stored amount is shown with decimal ToString. An expense saved by
                // btnOK_BtnClick as a negative value therefore appears with its minus sign.
                txtAmt.Text = inoutKey.InOutAmt.ToString();
                this.txtRemark.Text = inoutKey.InOutRemark;
            }
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            // Closing a form shown with ShowDialog without setting DialogResult gives the caller
            // Cancel.
            this.Close();
        }

        private void FrmIncomeOut_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a 1-pixel gray frame around the client area. It is the only visible edge,
                // because the designer sets FormBorderStyle to None. Any drawing exception is
                // swallowed, so painting never raises.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.Gray, 1, ButtonBorderStyle.Solid, Color.Gray, 1, ButtonBorderStyle.Solid, Color.Gray, 1, ButtonBorderStyle.Solid, Color.Gray, 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 收入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIn_Click(object sender, EventArgs e)
        {
            // inOut decides both the stored InOutType and the sign of the amount in
            // btnOK_BtnClick. The two image swaps below keep exactly one of the two buttons in its
            // checked look.
            inOut = "I";
            btnIn.BackgroundImageLayout = ImageLayout.Stretch;
            string check_In = Utils.GetFilePath("icon/salespic/check_in.png");
            if (!string.IsNullOrEmpty(check_In))
            {
                btnIn.BackgroundImage = Image.FromFile(check_In);
            }
            btnOut.BackgroundImageLayout = ImageLayout.Stretch;
            string _out = Utils.GetFilePath("icon/salespic/out.png");
            if (!string.IsNullOrEmpty(_out))
            {
                btnOut.BackgroundImage = Image.FromFile(_out);
            }
        }
        /// <summary>
        /// 支出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOut_Click(object sender, EventArgs e)
        {
            // "O" makes btnOK_BtnClick negate the amount. For example, typing 50 stores -50 in
            // both the income/expense record and the ledger row.
            inOut = "O";
            btnOut.BackgroundImageLayout = ImageLayout.Stretch;
            string check_out = Utils.GetFilePath("icon/salespic/check_out.png");
            if (!string.IsNullOrEmpty(check_out))
            {
                btnOut.BackgroundImage = Image.FromFile(check_out);
            }
            btnIn.BackgroundImageLayout = ImageLayout.Stretch;
            string _in = Utils.GetFilePath("icon/salespic/in.png");
            if (!string.IsNullOrEmpty(_in))
            {
                btnIn.BackgroundImage = Image.FromFile(_in);
            }
        }
        private void picPrint_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
        }
        /// <summary>
        /// 是否打印
        /// </summary>
        private void SetPrintShortcut()
        {
            // Flips the flag and persists it as the text "true" or "false" under the POS section.
            // It then rereads the setting through SetIsPrintRechargePic, so the flag and both
            // icons end up reflecting what was written.
            isprintInComeOut = !isprintInComeOut;
            string valuepos = isprintInComeOut ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrintInComeOut, valuepos);
            SetIsPrintRechargePic();
        }

        /// <summary>
        /// 设置图标
        /// </summary>
        private void SetIsPrintRechargePic()
        {
            // An empty or missing INI value counts as true, so printing stays on until someone
            // switches it off. Any other value is interpreted by ConvertData.GetBoolValue.
            bool isprintBool = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintInComeOut.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintInComeOut.ToString()));
            isprintInComeOut = isprintBool;
            string pic = "";
            pic = "uncheck_blue";
            if (isprintBool) {
                pic = "check_blue";
            }
            // Picks check_blue or uncheck_blue. Both tabs' print icons get the same image because
            // the two tabs share a single setting.
            filePath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", pic));
            if (!string.IsNullOrEmpty(filePath))
            {
                picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint.BackgroundImage = Image.FromFile(filePath);
                picPrint1.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint1.BackgroundImage = Image.FromFile(filePath);
            }
        }

        /// <summary>
        /// 记录保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_BtnClick(object sender, EventArgs e)
        {

            // After the confirmation, the input is checked in order, and the first failing check
            // shows a message and returns before anything is written. Valid input becomes a ledger
            // row, plus an income/expense record when this is a new entry, and both go through one
            // transaction. Any exception in the block is only logged with the staff name.
            ResultModel<string> resultData = new ResultModel<string>();
            List<DBSQLCommand> listDbCommand = new List<DBSQLCommand>();
            try
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认要保存吗?") == DialogResult.Yes)
                {
                    List<PaymentMaster> todos = new List<PaymentMaster>();
                    string payType = cmbJiZhang.SelectedValue.ToString();
                    todos = lstPayment.Where(p => p.PayCode == payType).ToList();
                    string txtNum1 = txtNum.Text.Trim();
                    string txtamt = txtAmt.Text.Trim();
                    string inOut1 = comboInOutCategory.Text.Trim();
                    // An empty amount, or one not above zero, is rejected; for example "0" or
                    // "0.00" stops here.
                    if (txtamt == "" || DataParse.GetDecimal(txtamt, 2) <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("金额不允许小于0!", "提示");
                        return;
                    }
                    // The upper bound is exclusive: 9999999.99 passes, while 10000000 is rejected.
                    if (DataParse.GetDecimal(txtamt) >= 10000000)
                    {
                        DrasaRiaMessageBox.ShowMsg("金额只允许小于10000000!", "提示");
                        return;
                    }
                    if (txtRemark.Text.Trim().Length > 200)
                    {
                        DrasaRiaMessageBox.ShowMsg("备注不允许大于200字符!", "提示");
                        return;
                    }
                    // The print count may be at most one character long. "12" is rejected while
                    // "0" to "9" pass, and the value later sets how many times the print loop
                    // runs.
                    if (txtNum1.Length > 1)
                    {
                        DrasaRiaMessageBox.ShowMsg("打印次数不能超过1位数!", "提示");
                        return;
                    }
                    // The category text comes from the drop-down list. An empty entry, such as one
                    // produced by a trailing ';' in the category setting, stops the save here.
                    if (string.IsNullOrEmpty(inOut1))
                    {
                        DrasaRiaMessageBox.ShowMsg("收支项类别不能为空!", "提示");
                        return;
                    }
                    if (todos == null || todos != null && string.IsNullOrEmpty(todos[0].Id))
                    {
                        DrasaRiaMessageBox.ShowMsg("记账方式为空或者系统没有找到该记账方式!", "提示");
                        return;
                    }
                    IncomeOutMaster incomeOutMaster = new IncomeOutMaster();
                    incomeOutMaster.InOutRemark = txtRemark.Text.Trim();
                    incomeOutMaster.InOutType = inOut == "" ? "I" : inOut;
                    if (incomeOutMaster.InOutType== "O") {
                        // Expenses are stored negative. For example, "50" with inOut "O" gives
                        // InOutAmt -50, and income keeps +50.
                        incomeOutMaster.InOutAmt = -DataParse.GetDecimal(txtamt, 2);
                    }
                    else
                    {
                        incomeOutMaster.InOutAmt = DataParse.GetDecimal(txtamt, 2);
                    }

                    // A new record is filled in and queued only when inComeId is empty. Otherwise
                    // Id and InOutNo keep the new object's defaults, and only the ledger row below
                    // is queued.
                    if (string.IsNullOrEmpty(inComeId)) {
                        incomeOutMaster.Id = Utils.GuidToStringID();
                        incomeOutMaster.StoreId = StoreId;
                        incomeOutMaster.PosId = POSId;
                        incomeOutMaster.InOutDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                        // The number is the type letter followed by the current time formatted
                        // with "yyMMddHHssmmfff". Income numbers therefore start with "I" and
                        // expense numbers with "O".
                        incomeOutMaster.InOutNo = incomeOutMaster.InOutType + DateTime.Now.ToString("yyMMddHHssmmfff");
                        incomeOutMaster.HandoverId = SysConfig.GetInstance().HandoverHId;
                        if (todos != null) {
                            incomeOutMaster.PayId = todos[0].Id;
                            incomeOutMaster.PayCode = todos[0].PayCode;
                            incomeOutMaster.PayName = todos[0].PayName;
                        }
                        incomeOutMaster.IsDelete = "0";
                        incomeOutMaster.IsSyn = "0";
                        incomeOutMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                        incomeOutMaster.CreatedBy = StaffId;
                        incomeOutMaster.CashierId = SysConfig.GetInstance().G_LoginStaff.Id;
                        incomeOutMaster.CashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                        incomeOutMaster.CashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                        incomeOutMaster.InOutCateName = comboInOutCategory.Text.Trim();

                        incomeOutMaster.IsUpload = "0";//上传标志

                        // AddCommand only builds the insert command. Nothing reaches the database
                        // until ExecuteSqlTran runs the whole list.
                        listDbCommand.Add(incomeOut.AddCommand(incomeOutMaster));
                    }

                    #region 日台账
                    //更新流水单使用
                    SalesPayMaster salesPayMaster = new SalesPayMaster();
                    salesPayMaster.Id = Utils.GuidToStringID();
                    // The ledger row points back to the income/expense record through SalesId and
                    // SalesNo. It uses the same payment, the same sign rule and the same remark.
                    salesPayMaster.SalesId = incomeOutMaster.Id;
                    salesPayMaster.SalesNo = incomeOutMaster.InOutNo;
                    salesPayMaster.PayId = todos[0].Id;
                    salesPayMaster.PayCode = todos[0].PayCode;
                    salesPayMaster.PayName = todos[0].PayName;
                    salesPayMaster.PayTransId = "";
                    salesPayMaster.IsUpload = 0;
                    salesPayMaster.IsAllowChange = true;

                    if (incomeOutMaster.InOutType == "O")
                    {
                        salesPayMaster.PayAmt = -DataParse.GetDecimal(txtamt, 2);
                    }
                    else
                    {
                        salesPayMaster.PayAmt = DataParse.GetDecimal(txtamt, 2);
                    }

                    salesPayMaster.POSId = POSId;
                    salesPayMaster.StoreId = StoreId;
                    salesPayMaster.StoreCode = StoreId;
                    salesPayMaster.PayDate = Utils.CurrentDateToString;
                    salesPayMaster.CreatedBy = StaffId;
                    salesPayMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                    salesPayMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    salesPayMaster.HandoverId = SysConfig.GetInstance().HandoverHId;
                    // SalesType mirrors the direction with the same empty-means-"I" default. The
                    // type name is 收入单 for "I" and 支出单 for anything else.
                    salesPayMaster.SalesType = inOut == "" ? "I" : inOut;
                    if (salesPayMaster.SalesType == "I")
                    {
                        salesPayMaster.SalesTypeName = "收入单";
                    }
                    else
                    {
                        salesPayMaster.SalesTypeName = "支出单";
                    }
                    salesPayMaster.LineNo = 1;
                    salesPayMaster.Remark = txtRemark.Text.Trim();
                    salesPayMaster.CashierId = StaffId;
                    salesPayMaster.CashierCode = StaffCode;
                    salesPayMaster.CashierName = StaffName;
                    // Without YunVersionData, the ledger row joins the same transaction as the
                    // record, so both are saved or neither is. With it, the row is written to the
                    // sales database only after this transaction succeeds.
                    if (!CommonParam.GetInstance().YunVersionData)
                    {
                        listDbCommand.Add(dalPay.Add(salesPayMaster));
                    }
                    #endregion
                    // Runs every queued command in one transaction, and the returned boolean
                    // becomes the success flag that picks the branch below.
                    resultData.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listDbCommand);
                    if (resultData.IsSuccess)
                    {
                        if (CommonParam.GetInstance().YunVersionData)
                        {
                            #region 写销售数据库
                            // This is a separate transaction on the sales database. Its result is
                            // only logged, so a failure here leaves the record already committed
                            // above in place.
                            listDbCommand = new List<DBSQLCommand>();
                            listDbCommand.Add(dalPay.Add(salesPayMaster));
                            string thedb; Utils.GetDefaultSalesConnect(out thedb);
                            var resultSalesBd = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listDbCommand);
                            Log.SaveLogByBusiness(string.Format("操作人员：{0},操作现金收支,写入销售分库支付流水表{1},单号:{2}", StaffName, (resultSalesBd ? "成功" : "失败"), salesPayMaster.SalesNo));
                            //销售数据库交班逻辑
                            if (CommonParam.GetInstance().NeedHandover)
                            {
                                // Handover detail receives "IC" for income and "OC" for expense.
                                // SaveHandoverDetail fills listDbCommand, and that list is
                                // executed only when at least one command was added.
                                salesPayMaster.SalesType = salesPayMaster.SalesType.Equals("I") ? "IC" : "OC";
                                List<SalesPayMaster> currPayList = new List<SalesPayMaster>() { salesPayMaster };

                                listDbCommand = new List<DBSQLCommand>();
                                SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, null,listDbCommand, currPayList,salesPayMaster.PayAmt);
                                if (listDbCommand != null && listDbCommand.Count > 0)
                                {
                                    bool resultSale1 = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listDbCommand);
                                    Log.SaveLogByBusiness(string.Format("现金收支单{0}写入交班明细{1}", salesPayMaster.SalesNo, resultSale1));
                                }

                            }
                            #endregion
                        }
                        // Triggers an upload of pending data with the current store info and main
                        // POS client once the local save has succeeded.
                        API.DataSwap.GetInstance().AutoUploadloadData(true, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient);
                        JsonFile<IncomeOutMaster> jsonInComeOut = new JsonFile<IncomeOutMaster>();
                        ResultModel<List<IncomeOutMaster>> result = null;
                        string strJosn = "";
                        if (incomeOutMaster.Id != "" || incomeOutMaster.Id != null)
                        {
                            // Reloads the saved record by Id so that the printout shows what the
                            // database holds. GetListToJson yields a JSON array, and Substring(1,
                            // Length - 2) strips its brackets, so "[{...}]" becomes "{...}", which
                            // GetInstanceByStr reads as one object.
                            result = IncomeOutBLL.GetInstance().GetInComeOut(incomeOutMaster.Id);
                            strJosn = jsonInComeOut.GetListToJson(result.Data);
                            strJosn = strJosn.Substring(1, strJosn.Length - 2);
                        }
                        IncomeOutMaster i = jsonInComeOut.GetInstanceByStr(strJosn);
                        Log.SaveLogByBusiness(string.Format("操作人员：{0},编辑现金收支成功", StaffName));
                        DrasaRiaMessageBox.ShowMsg("保存成功");

                        // The amount is normalised to two decimal places before it is handed to
                        // the print form.
                        i.InOutAmt = DataParse.GetDecimal(i.InOutAmt, 2);
                        if (isprintInComeOut) {
                            // Each pass constructs and disposes one FrmCommonPrint with the
                            // reloaded record. A print count of "2" gives two passes, and nothing
                            // runs when printing is switched off.
                            for (var i1 = 0; i1 < DataParse.GetInt(txtNum1); i1++) {
                               using (FrmCommonPrint printData = new FrmCommonPrint(i, false))
                                {
                                }
                            }
                        }
                        // Yes keeps the form open with the amount and remark cleared, while
                        // category, payment and direction stay as chosen. No sets DialogResult to
                        // OK, which closes the modal form.
                        if (DrasaRiaMessageBox.ShowConfirmMsg("您是否继续新增收支项!", "确认") == DialogResult.Yes)
                        {
                            txtAmt.Text = "";
                            txtRemark.Text = "";
                            return;
                        }
                        else
                        {
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("保存失败," + resultData.ErrorMessage);
                        Log.SaveLogByError(string.Format("操作人员：{0},编辑现金收支失败", StaffName));
                        // A failed transaction also ends the dialog with OK after showing the
                        // message, so the caller receives OK whether the save succeeded or not.
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
            catch (Exception ed)
            {
                // Exceptions on this path are logged only, and no message box is shown to the
                // cashier.
                Log.SaveLogByError(string.Format("操作人员：{0},编辑现金收支失败，错误：{1}", StaffName, ed.ToString()));
            }
        }

        /// <summary>
        /// Keys are rejected by setting Handled. Each check below can only add a rejection and
        /// never clears one made earlier.
        /// </summary>
        private void txtAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strvalue = txtAmt.Text.Trim();
            // Allows digits, backspace (8) and '.'; every other character is suppressed.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != Convert.ToChar('.'))
            {
                e.Handled = true;
            }
            //小数点 不能作开始
            if (string.IsNullOrEmpty(strvalue) && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            //已经有了小数点 不能继续加
            if (!string.IsNullOrEmpty(strvalue) && e.KeyChar == '.' && strvalue.Contains('.'))
            {
                e.Handled = true;
            }
            // Once the trimmed text reaches 11 characters, every key except char 11 is suppressed.
            // The box's MaxLength of 10 normally stops typing before that point.
            if (!string.IsNullOrEmpty(strvalue) && strvalue.Length >= 11 && e.KeyChar != 11)
            {
                e.Handled = true;
            }

            // When a '.' is present and two digits already follow the last '.', every key except
            // backspace and char 11 is rejected, wherever the caret is. With "12.34", typing '5'
            // anywhere is refused, but backspace still works.
            if (strvalue.Contains("."))
            {
                if (e.KeyChar != 11 && e.KeyChar != 8)
                {
                    string decimalPart = strvalue.Substring(strvalue.LastIndexOf('.') + 1);
                    if (decimalPart != null && decimalPart.Length >= 2)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void txtAmt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the amount box saves at once. It passes null sender and args, which
            // btnOK_BtnClick does not read.
            if (e.KeyCode == Keys.Return)
            {
                btnOK_BtnClick(null, null);
            }
        }
        private void txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the remark box also triggers the save.
            if (e.KeyCode == Keys.Return)
            {
                btnOK_BtnClick(null, null);
            }
        }

        private void FrmIncomeOut_KeyDown(object sender, KeyEventArgs e) {
            // F4 and F5 switch tabs whichever page is showing. Enter and Escape are routed by
            // tabSelect.
            if (e.KeyCode == Keys.F4)
            {
                bntshiftCust.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                btnContAmt.PerformClick();
            }
            // On the cash tab only Escape is handled here. Enter reaches btnOK_BtnClick through
            // the KeyDown handlers of the amount and remark boxes.
            if (tabSelect)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    btnCancel_BtnClick(null, null);
                }
            }
            else {
                // On the change tab, Enter runs the exchange through btnCon_BtnClick and Escape
                // closes the form.
                if (e.KeyCode == Keys.Return)
                {
                    btnCon_BtnClick(null, null);
                }
                if (e.KeyCode == Keys.Escape)
                {
                    btnConNo_BtnClick(null, null);
                }
            }
        }


        private void panel2_MouseDown(object sender, MouseEventArgs e) {
            // Releasing mouse capture and then sending 0xA1 with 0x2 (the Win32 WM_NCLBUTTONDOWN
            // with HTCAPTION) makes Windows treat the press as a title-bar drag. This lets the
            // borderless form be moved by its header panel.
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);//拖动
        }

        /// <summary>
        /// 显示所有收支项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklblSalesman_Click(object sender, EventArgs e)
        {
            // Opens the income/expense query form modally, centred on screen. The link that
            // triggers it is hidden in the designer.
            Form form = new FrmQueryInOut(Keyboard);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowInTaskbar = false;
            form.ShowDialog();
        }
        //FrmIncomeOut的Load事件
        private void FrmIncomeOut_Load(object sender, EventArgs e) {
            // Categories are loaded before payments. PaymentList also builds the change-tab
            // buttons, so both tabs are ready once Load ends.
            LoadIncomeData();
            //加载列表
            PaymentList();
        }

        /// <summary>
        /// 加载记账列表
        /// </summary>
        private void PaymentList()
        {
            // Three special pay codes are dropped from the list, and the filtered list is what
            // every later lookup in this form uses.
            lstPayment = PaymentBLL.GetInstance().GetIncomeOutList();
            lstPayment = lstPayment.FindAll(p => { return p.PayCode != SysConfig.YGZXFJPayCode && p.PayCode!=SysConfig.XFJPayCode && p.PayCode != SysConfig.KLXFJPayCode; });
            
            // Each payment becomes a DictionaryEntry with the pay code as key and the name as
            // value. This is why btnOK_BtnClick reads SelectedValue as a pay code.
            List<DictionaryEntry> strlinput = new List<DictionaryEntry>();
            foreach (var l in lstPayment)
            {
                strlinput.Add(new DictionaryEntry(l.PayCode, l.PayName));
            }
            cmbJiZhang.DataSource = strlinput;
            cmbJiZhang.DisplayMember = "value";
            cmbJiZhang.ValueMember = "key";
            ShowPayment(lstPayment);
            //标识现金付款方式
            if (lstPayment.FirstOrDefault(p => p.PayCode == "RB") != null) {
                cmbJiZhang.Text = "现金";
            }
        }
        /// <summary>
        /// 加载收支数据
        /// </summary>
        private void LoadIncomeData()
        {
            // The list is rebuilt from scratch on each call, so reloading after setup replaces the
            // old categories rather than appending to them.
            inOutCategoryList = new List<IncomeOutMaster>(); 
            // Splitting on ';' turns "A;B" into two entries. An empty setting still yields one
            // empty entry, so the Count check passes and index 0 is always valid.
            var strlinput = SysConfig.GetInstance().G_BaseParamConfig.BaseIncomeType.Split(';');
            for (int i=0;i< strlinput.Length;i++) {
                IncomeOutMaster o = new IncomeOutMaster();
                o.InOutCateName = strlinput[i];
                inOutCategoryList.Add(o);
            }
            
            if (inOutCategoryList.Count > 0)
            {
                comboInOutCategory.DataSource = inOutCategoryList;
                comboInOutCategory.DisplayMember = "InOutCateName";
                comboInOutCategory.SelectedIndex = 0;
            }

        }
        private void btnSetup_Click(object sender, EventArgs e)
        {
            // Opens the setup dialog on top. Only an OK result reloads the categories; the payment
            // list is not refreshed here.
            Form formSetup = new FrmSetup(FrmSetup.SetupType.other);
            formSetup.StartPosition = FormStartPosition.CenterScreen;
            formSetup.TopMost = true;
            formSetup.ShowInTaskbar = true;
            formSetup.ShowDialog();
            if (formSetup.DialogResult == DialogResult.OK)
            {
                LoadIncomeData();
            }
        }
        //选项卡切换到现金收支
        private void bntshiftCust_Click(object sender, EventArgs e)
        {
            shownShiftCust();
        }


        /// <summary>
        /// 切换到现金收支页
        /// </summary>
        public void shownShiftCust()
        {
            // The active tab button takes the skin color (skin 2, skin 3 or the default), and the
            // inactive one turns gray with black text.
            label1.Text = "现金收支";
            if (SysConfig.GetInstance().Skin == 2)
            {
                bntshiftCust.BackColor = ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                bntshiftCust.BackColor = ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                bntshiftCust.BackColor = ColorTranslator.FromHtml("#339933");
            }

            bntshiftCust.ForeColor = Color.White;
            btnContAmt.ForeColor = Color.Black;
            btnContAmt.BackColor = ColorTranslator.FromHtml("#d6d6d6");
            bntshiftCust.FlatAppearance.BorderSize = 0;
            btnContAmt.FlatAppearance.BorderSize = 0;

            // Setting a TabPage's Parent to null removes it from the tab control. Only one page is
            // attached at a time, and with the header strip hidden the user cannot reach the other
            // page directly.
            tabPage1.Parent = tabControl1;//显示默认
            tabPage2.Parent = null;//隐藏

            // The setup gear belongs to the cash tab only, and the 异常单 link belongs to the change
            // tab only.
            btnSetup.Visible = true;
            linkLabel2.Visible = false;

            // tabSelect tells FrmIncomeOut_KeyDown which Enter and Escape handlers apply.
            tabSelect = true;
        }
        /// <summary>
        /// 切换到兑换零钱页
        /// </summary>
        public void ShownOtherCustPay()
        {
            // Mirrors shownShiftCust for the change tab: hides the gear, shows the 异常单 link, and
            // colours btnContAmt as the active tab.
            btnSetup.Visible = false;
            linkLabel2.Visible = true;
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnContAmt.BackColor = ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnContAmt.BackColor = ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                btnContAmt.BackColor = ColorTranslator.FromHtml("#339933");
            }


            bntshiftCust.ForeColor = Color.Black;
            btnContAmt.ForeColor = Color.White;
            bntshiftCust.BackColor = ColorTranslator.FromHtml("#d6d6d6");
            btnContAmt.FlatAppearance.BorderSize = 0;
            bntshiftCust.FlatAppearance.BorderSize = 0;
            label1.Text = "兑换零钱";

            tabPage2.Parent = tabControl1;//显示
            tabPage1.Parent = null;//隐藏

            // Every switch to this tab starts with an empty, focused amount box, while the remark
            // box keeps its text.
            txtConAmt.Focus();
            txtConAmt.Text = string.Empty;

            tabSelect = false;
        }

        /// <summary>
        /// Builds the change-tab payment buttons. Only methods whose OnlinePay is not "0" and whose
        /// code is not one of the listed exclusions qualify. The first two qualifying methods get
        /// new buttons in columns 0 and 1, and the designer's btnOtherE in column 2 opens the full
        /// list.
        /// </summary>
        private void ShowPayment(List<PaymentMaster> lstPay) {
            //获取支付方式数据 CA 现金 WX 微信 ZFB 支付宝
            var lstpays= lstPay.FindAll(p => p.OnlinePay != "0" && !p.PayCode.Equals("SZ") && !p.PayCode.Equals("YHJ") && !p.PayCode.Equals("SZHK")
             && !p.PayCode.Equals(SysConfig.YFKPayCode) && !p.PayCode.Equals(SysConfig.ABYXFJPayCode) && !p.PayCode.Equals(SysConfig.YGZXFJPayCode) && !p.PayCode.Equals(SysConfig.XFJPayCode) && !p.PayCode.Equals(SysConfig.KLXFJPayCode) && !p.PayCode.Equals(SysConfig.FBPOSPayCode));
            // With fewer than 3 qualifying methods, the "more" button and its F3 label are hidden;
            // for example, 2 methods show only two buttons. With 3 or more, btnOtherE is added to
            // buttons so it is highlighted like the others.
            if (lstpays != null && lstpays.Count < 3)
            {
                btnOtherE.Visible = false;

                lblF3.Visible = false;
            }
            else
            {
                lblF3.Visible = true;

                btnOtherE.Visible = true;
                buttons.Add(btnOtherE);
            }
            for (int i = 0; (lstpays != null && (i < lstpays.Count && i < 2)); i++)
            {
                PaymentMaster item = lstpays[i];
                if (item != null) {
                    TButton btnTemp = new TButton();
                    buttons.Add(btnTemp);
                    // The button's Name holds the payment Id. btnPay_Click uses it to find
                    // CurrentPayment, ignoring case.
                    btnTemp.Name = item.Id;
                    btnTemp.BackColor = System.Drawing.Color.White;
                    btnTemp.FlatStyle = FlatStyle.Flat;
                    btnTemp.Click += btnPay_Click;
                    btnTemp.Location = new System.Drawing.Point(4, 4);
                    btnTemp.Size = new System.Drawing.Size(50, 44);
                    btnTemp.Dock = DockStyle.Fill;
                    btnTemp.UseVisualStyleBackColor = false;
                    // The first button gets F1 and the second F2, each with its matching hint
                    // label. The pay name set as text may be cleared below when an icon exists.
                    if (i == 0)
                    {
                        lblF1.Visible = true;
                        btnTemp.KeyCode = Keys.F1;
                        btnTemp.Text = item.PayName + Environment.NewLine;
                    }
                    else if (i == 1)
                    {
                        lblF2.Visible = true;
                        btnTemp.KeyCode = Keys.F2;
                        btnTemp.Text = item.PayName + Environment.NewLine;
                    }
                    //图片赋值
                    string PayImg = Utils.GetFilePath(string.Format("icon/PayPic/pay_{0}.png", item.PayCode));
                    // When a pay_{code}.png icon exists it replaces the text. Otherwise the name
                    // is drawn in bold over the generic payType_bg image, if that image exists.
                    if (!string.IsNullOrEmpty(PayImg))
                    {
                        btnTemp.Text = string.Empty;
                        btnTemp.BackgroundImage = Image.FromFile(PayImg);
                        btnTemp.FlatAppearance.BorderSize = 0;
                        btnTemp.BackgroundImageLayout = ImageLayout.Stretch;
                        btnTemp.BackColor = TransparencyKey;

                    }
                    else//没有图设置背景色
                    {
                        btnTemp.Font = new System.Drawing.Font("Microsoft JhengHei", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                        btnTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        btnTemp.FlatAppearance.BorderSize = 0;
                        btnTemp.BackgroundImageLayout = ImageLayout.Stretch;
                        btnTemp.BackColor = TransparencyKey;
                        var img = Utils.GetFilePath("icon/PayPic/payType_bg.png");
                        if (!string.IsNullOrEmpty(img))
                        {
                            btnTemp.BackgroundImage = Image.FromFile(img);
                        }
                    }
                    // The loop stops after two iterations, so i is 0 or 1 here and the button
                    // lands in row 0 beside btnOtherE.
                    if (i <= 2)
                    {
                        tableLayoutPanel2.Controls.Add(btnTemp, i, 0);
                    }
                    else
                    {
                        tableLayoutPanel2.Controls.Add(btnTemp, i - 3, 1);
                    }
                    if (i == 0)
                    {
                        // Button.PerformClick raises Click, which is routed to btnPay_Click, only
                        // when the button can be selected at that moment.
                        btnTemp.PerformClick();
                    }
                }
               
            }
        }
        /// <summary>
        /// 所选支付方式按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPay_Click(object sender, EventArgs e)
        {
            // Clears every payment button's highlight, then marks the sender with #DCDCDC, so at
            // most one button looks selected.
            foreach (TButton i in buttons)
            {
                i.BackColor = TransparencyKey;
            }
            var btn = (TButton)sender;
            btn.BackColor = System.Drawing.ColorTranslator.FromHtml("#DCDCDC");
            if (btn != null && lstPayment != null)
            {
                // Matches the payment Id to the button Name without regard to case. No match gives
                // null, which getChange later reports as no payment selected.
                CurrentPayment = lstPayment.FirstOrDefault(p => string.Compare(p.Id, btn.Name, true) == 0);
            }
            txtConAmt.Focus();
        }
        /// <summary>
        /// 获取找零金额
        /// </summary>
        private void getChange()
        {
            // Checks run in this order: network, amount, payment, then the "RB" entry. Any failure
            // shows a message and returns before anything is stored.
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线", "提示");
                return;
            }
            string conAmtText = txtConAmt.Text.Trim();
            decimal resultPayAmt = 0;
            // Non-numeric, zero or negative amounts clear the box and put focus back on it.
            if (!decimal.TryParse(conAmtText, out resultPayAmt) || resultPayAmt <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的支付金额.", "提示");
                txtConAmt.Focus();
                txtConAmt.Text = string.Empty;
                return;
            }
            // decimal.Round uses banker's rounding by default: 10.005 becomes 10.00, while 10.015
            // becomes 10.02.
            resultPayAmt = decimal.Round(resultPayAmt, 2);
            if (CurrentPayment == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择支付方式！", "提示");
                return;
            }
            // The cash side of the exchange is booked to code "RB", so it must exist before any
            // payment is taken.
            if (!lstPayment.Any(p => p.PayCode == "RB"))
            {
                DrasaRiaMessageBox.ShowMsg("记账方式为空或者系统没有找到该记账方式!", "提示");
                return;
            }
            //生成流水
            string strUUID = Utils.GuidToStringID();
            // One GUID serves as Id, OrderId and OrderNo. The order is saved before any payment is
            // taken, so an interrupted exchange leaves a "COIN" record, the same type
            // FrmBusinessOrder is opened with from the 异常单 link.
            Border = new BusinessOrder
            {
                Id = strUUID,
                OrderId = strUUID,//订单Id
                OrderNo = strUUID,
                OnlinePay = CurrentPayment.OnlinePay,
                PayChannel = "",
                PayCode = CurrentPayment.PayCode,
                PayName = CurrentPayment.PayName,
                OrderAmt = resultPayAmt,
                BusinessType = "COIN",
                BusinessContent = "",
                PayInfo = CurrentPayment.PayCode,
                BusinessStatus = 0,
                OrderStatus = 0,
                CreatedBy = StaffId,
                CreatedTime = Utils.CurrentDateTimeToString
            };
            BLog.GetInstance().SaveBusinessOrder(Border);
            string tranId = "";

            // The payment dialog is used only for online methods other than the SYKT and ABYXFJ
            // codes. Every other method goes straight to booking with the typed amount and an
            // empty transaction id.
            if (CurrentPayment.IsOnlinePay && string.Compare(CurrentPayment.PayCode, SysConfig.SYKTPayCode, true) != 0 && string.Compare(CurrentPayment.PayCode, SysConfig.ABYXFJPayCode, true) != 0)
            {
                using (FrmLinePay frm = new FrmLinePay(CurrentPayment.PayCode, resultPayAmt, strUUID, null, string.Empty, false))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    if (frm.DialogResult != System.Windows.Forms.DialogResult.OK)
                    {
                        // If the dialog closes without OK, the business order is deleted only when
                        // payment never began. Once payment has begun the order is kept for the
                        // exception list, and in either case nothing is booked.
                        if (!frm.IsBeginPay)
                        {
                            BLog.GetInstance().DeleteOrderByOrderId(Border.OrderId);
                        }
                        return;
                    }
                    // The payment dialog can return an amount and a payment type that differ from
                    // what was typed and selected. Both replace the local values, so the entries
                    // below use what was actually paid; a payment type not in lstPayment keeps
                    // the selected one.
                    resultPayAmt = frm.ReturnPayValue;
                    tranId = frm.ReturnTransId;
                    string strPayTypeCode = frm.ReturnPayTypeCode;
                    if (!string.IsNullOrEmpty(strPayTypeCode))
                    {
                        PaymentMaster matchedPayment = lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, strPayTypeCode, true) == 0);
                        if (matchedPayment != null)
                        {
                            CurrentPayment = matchedPayment;
                        }
                    }
                }
            }
            
            ResultModel<string> resultData = new ResultModel<string>();
            List<DBSQLCommand> listDbCommand = new List<DBSQLCommand>();
            try
            {
                List<PaymentMaster> todosI = lstPayment.Where(p => p.PayCode == "RB").ToList();
                List<PaymentMaster> todosO = lstPayment.Where(p => p.PayCode == CurrentPayment.PayCode).ToList();

                string txtRemrak1 = txtRemark1.Text.Trim();
                var InOutCateName = "兑换零钱";
                #region 支出
                // The expense row books the cash handed out against "RB" as a negative amount. For
                // example, a 20 exchange books -20 here and +20 on the chosen method, so the two
                // rows net to zero.
                IncomeOutMaster incomeOutMaster = new IncomeOutMaster();
                incomeOutMaster.InOutRemark = txtRemrak1;
                incomeOutMaster.InOutType = "O";
                incomeOutMaster.InOutAmt =-resultPayAmt;
                incomeOutMaster.Id = Utils.GuidToStringID();
                incomeOutMaster.StoreId = StoreId;
                incomeOutMaster.PosId = POSId;
                incomeOutMaster.InOutDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                // Both record numbers come from DateTime.Now a moment apart and differ in their
                // "O" or "I" prefix.
                incomeOutMaster.InOutNo = incomeOutMaster.InOutType + DateTime.Now.ToString("yyMMddHHssmmfff");
                incomeOutMaster.HandoverId = SysConfig.GetInstance().HandoverHId;
                if (todosI != null)
                {
                    incomeOutMaster.PayId = todosI[0].Id;
                    incomeOutMaster.PayCode = todosI[0].PayCode;
                    incomeOutMaster.PayName = todosI[0].PayName;
                }
                incomeOutMaster.IsDelete = "0";
                incomeOutMaster.IsSyn = "0";
                incomeOutMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                incomeOutMaster.CreatedBy = StaffId;
                incomeOutMaster.CashierId = SysConfig.GetInstance().G_LoginStaff.Id;
                incomeOutMaster.CashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                incomeOutMaster.CashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                incomeOutMaster.InOutCateName = InOutCateName;

                incomeOutMaster.IsUpload = "0";//上传标志
                listDbCommand.Add(incomeOut.AddCommand(incomeOutMaster));
                #endregion
                #region 收入
                // The income row books the positive amount on the chosen method and carries tranId
                // from the payment dialog in TransPayNo.
                IncomeOutMaster incomeOutMasterIn = new IncomeOutMaster();
                incomeOutMasterIn.InOutRemark = txtRemrak1;
                incomeOutMasterIn.InOutType = "I";
                incomeOutMasterIn.InOutAmt =resultPayAmt;

                incomeOutMasterIn.Id = Utils.GuidToStringID();
                incomeOutMasterIn.StoreId = StoreId;
                incomeOutMasterIn.PosId = POSId;
                incomeOutMasterIn.InOutDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                incomeOutMasterIn.InOutNo = incomeOutMasterIn.InOutType + DateTime.Now.ToString("yyMMddHHssmmfff");
                incomeOutMasterIn.HandoverId = SysConfig.GetInstance().HandoverHId;
                if (todosI != null)
                {
                    incomeOutMasterIn.PayId = todosO[0].Id;
                    incomeOutMasterIn.PayCode = todosO[0].PayCode;
                    incomeOutMasterIn.PayName = todosO[0].PayName;
                }
                incomeOutMasterIn.IsDelete = "0";
                incomeOutMasterIn.IsSyn = "0";
                incomeOutMasterIn.CreatedTime = SysConfig.CurrentDateTimeString;
                incomeOutMasterIn.CreatedBy = StaffId;
                incomeOutMasterIn.CashierId = SysConfig.GetInstance().G_LoginStaff.Id;
                incomeOutMasterIn.CashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                incomeOutMasterIn.CashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                incomeOutMasterIn.InOutCateName = InOutCateName;

                incomeOutMasterIn.IsUpload = "0";//上传标志
                incomeOutMasterIn.TransPayNo = tranId;
                listDbCommand.Add(incomeOut.AddCommand(incomeOutMasterIn));
                #endregion

                #region-----------------------------日台账------------------------------------
                //更新流水单使用
                SalesPayMaster salesPayMaster = new SalesPayMaster();
                // The ledger row for the cash side is linked to the expense record through SalesId
                // and SalesNo, with PayAmt -20 in the example above.
                salesPayMaster.Id = Utils.GuidToStringID();
                salesPayMaster.SalesId = incomeOutMaster.Id;
                salesPayMaster.SalesNo = incomeOutMaster.InOutNo;
                salesPayMaster.PayId = todosI[0].Id;
                salesPayMaster.PayCode = todosI[0].PayCode;
                salesPayMaster.PayName = todosI[0].PayName;
                salesPayMaster.PayTransId = "";
                salesPayMaster.IsUpload = 0;
                salesPayMaster.IsAllowChange = true;
                
                salesPayMaster.PayAmt = -resultPayAmt;
                salesPayMaster.POSId = POSId;
                salesPayMaster.StoreId = StoreId;
                salesPayMaster.StoreCode = StoreId;
                salesPayMaster.PayDate = Utils.CurrentDateToString;
                salesPayMaster.CreatedBy = StaffId;
                salesPayMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                salesPayMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                salesPayMaster.HandoverId = SysConfig.GetInstance().HandoverHId;
                salesPayMaster.SalesType = "O";
                    salesPayMaster.SalesTypeName = "支出单";
                salesPayMaster.LineNo = 1;
                salesPayMaster.Remark = txtRemrak1;
                salesPayMaster.CashierId = StaffId;
                salesPayMaster.CashierCode = StaffCode;
                salesPayMaster.CashierName = StaffName;

                // payActAmt copies PayAmt on both ledger rows, so the actual amount equals the
                // booked one.
                salesPayMaster.payActAmt = salesPayMaster.PayAmt;
                #region 支出订单流水
                if (!CommonParam.GetInstance().YunVersionData)
                {
                    listDbCommand.Add(dalPay.Add(salesPayMaster));
                }
                #endregion
                //更新流水单使用
                SalesPayMaster salesPayMasterIn = new SalesPayMaster();
                // The ledger row for the paid side is linked to the income record and carries
                // tranId as PayTransId.
                salesPayMasterIn.Id = Utils.GuidToStringID();
                salesPayMasterIn.SalesId = incomeOutMasterIn.Id;
                salesPayMasterIn.SalesNo = incomeOutMasterIn.InOutNo;
                salesPayMasterIn.PayId = todosO[0].Id;
                salesPayMasterIn.PayCode = todosO[0].PayCode;
                salesPayMasterIn.PayName = todosO[0].PayName;
                salesPayMasterIn.PayTransId = tranId;
                salesPayMasterIn.IsUpload = 0;
                salesPayMasterIn.IsAllowChange = true;

                salesPayMasterIn.PayAmt = resultPayAmt;

                salesPayMasterIn.POSId = POSId;
                salesPayMasterIn.StoreId = StoreId;
                salesPayMasterIn.StoreCode = StoreId;
                salesPayMasterIn.PayDate = Utils.CurrentDateToString;
                salesPayMasterIn.CreatedBy = StaffId;
                salesPayMasterIn.CreatedTime = SysConfig.CurrentDateTimeString;
                salesPayMasterIn.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                salesPayMasterIn.HandoverId = SysConfig.GetInstance().HandoverHId;
                salesPayMasterIn.SalesType = "I";
                    salesPayMasterIn.SalesTypeName = "收入单";
                salesPayMasterIn.LineNo = 1;
                salesPayMasterIn.Remark = txtRemrak1;
                salesPayMasterIn.CashierId = StaffId;
                salesPayMasterIn.CashierCode = StaffCode;
                salesPayMasterIn.CashierName = StaffName;

                salesPayMasterIn.payActAmt = salesPayMasterIn.PayAmt;
                #region 收入订单流水
                if (!CommonParam.GetInstance().YunVersionData)
                {
                    listDbCommand.Add(dalPay.Add(salesPayMasterIn));
                }
                #endregion
                #endregion
                // The two records, plus both ledger rows when YunVersionData is off, commit
                // together or not at all.
                resultData.IsSuccess=SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listDbCommand);
                if (resultData.IsSuccess)
                {
                    //删除业务流水
                    BLog.GetInstance().DeleteOrderByOrderIdExtend(Border.OrderId);
                    #region 销售数据库交班支付流水
                    // The business order is deleted once booking succeeds. With YunVersionData,
                    // both ledger rows are then written together to the sales database, and that
                    // result is only logged.
                    if (CommonParam.GetInstance().YunVersionData)
                    {
                        listDbCommand = new List<DBSQLCommand>();
                        listDbCommand.Add(dalPay.Add(salesPayMaster));
                        listDbCommand.Add(dalPay.Add(salesPayMasterIn));
                        string thedb; Utils.GetDefaultSalesConnect(out thedb);
                        var resultSalesBd = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listDbCommand);
                        Log.SaveLogByBusiness(string.Format("操作人员：{0},操作兑换零钱,写入销售分库支付流水表{1},单号:{2}", StaffName, (resultSalesBd ? "成功" : "失败"), salesPayMaster.SalesNo));
                        Log.SaveLogByBusiness(string.Format("操作人员：{0},操作兑换零钱,写入销售分库支付流水表{1},单号:{2}", StaffName, (resultSalesBd ? "成功" : "失败"), salesPayMasterIn.SalesNo));
                        //销售数据库交班逻辑
                        if (CommonParam.GetInstance().NeedHandover)
                        {
                            List<SalesPayMaster> currPayList = new List<SalesPayMaster>();
                            // For handover, the cash row becomes "OC" and the paid row "IC". Both
                            // go to SaveHandoverDetailExtend, which fills listDbCommand, and the
                            // list runs only when it is non-empty.
                            salesPayMaster.SalesType = salesPayMaster.SalesType.Equals("I") ? "IC" : "OC";
                            salesPayMasterIn.SalesType = salesPayMasterIn.SalesType.Equals("I") ? "IC" : "OC";
                            currPayList.Add(salesPayMasterIn);
                            currPayList.Add(salesPayMaster);
                            listDbCommand = new List<DBSQLCommand>();
                            SalesCommonBLL.GetInstance().SaveHandoverDetailExtend(listDbCommand, currPayList);
                            if (listDbCommand != null && listDbCommand.Count > 0)
                            {
                                bool resultSale1 = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listDbCommand);
                                Log.SaveLogByBusiness(string.Format("兑换零钱{0}写入交班明细{1}", salesPayMaster.SalesNo, resultSale1));
                            }

                        }
                    }
                    #endregion

                    API.DataSwap.GetInstance().AutoUploadloadData(true, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient);
                    JsonFile<IncomeOutMaster> jsonInComeOut = new JsonFile<IncomeOutMaster>();
                    ResultModel<List<IncomeOutMaster>> result = null;
                    string strJosn = "";
                    // Only the expense record, the cash side, is reloaded and printed. It uses the
                    // same bracket stripping of the JSON array as btnOK_BtnClick.
                    if (incomeOutMaster.Id != "" || incomeOutMaster.Id != null)
                    {
                        result = IncomeOutBLL.GetInstance().GetInComeOut(incomeOutMaster.Id);
                        strJosn = jsonInComeOut.GetListToJson(result.Data);
                        strJosn = strJosn.Substring(1, strJosn.Length - 2);
                    }
                    IncomeOutMaster i = jsonInComeOut.GetInstanceByStr(strJosn);
                    Log.SaveLogByBusiness(string.Format("操作人员：{0},兑换零钱成功", StaffName));
                  
                    DrasaRiaMessageBox.ShowMsg("保存成功",1);

                    i.InOutAmt = DataParse.GetDecimal(i.InOutAmt, 2);
                    if (isprintInComeOut)
                    {
                        // The copy count is read from this tab's own box, txtNum1, and the print
                        // flag is shared with the cash tab.
                        for (var i1 = 0; i1 < DataParse.GetInt(txtNum1.Text); i1++)
                        {
                           using (FrmCommonPrint printData = new FrmCommonPrint(i, false))
                            {
                            }
                        }
                    }
                    // Yes clears the amount and remark and refocuses the amount box, keeping the
                    // selected payment. No closes the dialog with OK.
                    if (DrasaRiaMessageBox.ShowConfirmMsg("您是否继续兑换零钱!", "确认") == DialogResult.Yes)
                    {
                        txtConAmt.Text = "";
                        txtRemark1.Text = "";
                        txtConAmt.Focus();
                        return;
                    }
                    else
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("保存失败," + resultData.ErrorMessage);
                    Log.SaveLogByError(string.Format("操作人员：{0},兑换零钱失败", StaffName));
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (Exception ed)
            {
                // Unlike the cash tab, this path also shows the exception message to the cashier.
                Log.SaveLogByError(string.Format("操作人员：{0},兑换零钱失败，错误：{1}", StaffName, ed.ToString()));
                DrasaRiaMessageBox.ShowMsg("保存失败," + ed.Message);
            }
        }

        /// <summary>
        /// The change-tab print toggle behaves like SetPrintShortcut. It also ends in
        /// SetIsPrintRechargePic, so both tabs' icons follow the new value.
        /// </summary>
        private void SetPrintShortcutExtend()
        {
            isprintInComeOut = !isprintInComeOut;
            string valuepos = isprintInComeOut ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrintInComeOut, valuepos);
            SetIsPrintRechargePic();
        }
        private void SetIsPrintRechargePicExtend()
        {
            // Uses the same INI read and the same empty-means-true default as
            // SetIsPrintRechargePic, but refreshes only picPrint1.
            bool isprintBool = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintInComeOut.ToString())) || ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintInComeOut.ToString()));
            isprintInComeOut = isprintBool;
            string pic = "";
            pic = "uncheck_blue";
            if (isprintBool)
            {
                pic = "check_blue";
            }
            filePath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", pic));
            if (!string.IsNullOrEmpty(filePath))
            {
                picPrint1.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint1.BackgroundImage = Image.FromFile(filePath);
            }
        }

        private void btnContAmt_Click(object sender, EventArgs e)
        {
            // Reached by clicking the tab button or through F5 in FrmIncomeOut_KeyDown.
            ShownOtherCustPay();
        }
        /// <summary>
        /// 打印并投币
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCon_BtnClick(object sender, EventArgs e)
        {
            // getChange performs all validation, payment and booking; this handler only forwards
            // the click.
            getChange();
        }

        private void btnConNo_BtnClick(object sender, EventArgs e)
        {
            // Closes the form, as btnCancel_BtnClick does on the other tab.
            this.Close();
        }
        private void btnOther_Click(object sender, EventArgs e)
        {
            // Highlights the "more" button, then lets FrmMorePay pick from the full lstPayment
            // rather than the filtered subset. On OK, CurrentPayment becomes its SelectPayment; on
            // any other result it is left unchanged.
            foreach (TButton i in buttons)
            {
                i.BackColor = TransparencyKey;
            }
            var btn = (TButton)sender;
            btn.BackColor = System.Drawing.ColorTranslator.FromHtml("#DCDCDC");
            using (FrmMorePay card = new FrmMorePay(lstPayment))
            {
                card.StartPosition = FormStartPosition.CenterParent;
                card.ShowDialog();
                if (card.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    CurrentPayment = card.SelectPayment;
                }
            }
            
        }
        /// <summary>
        /// 业务异常查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Lists "COIN" business orders, the records getChange saves before taking a payment
            // and deletes after a successful booking.
            var frm = new FrmBusinessOrder { BusinessType = "COIN", StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen, WindowState = System.Windows.Forms.FormWindowState.Normal };
            frm.ShowDialog();
        }

        private void picPrint1_Click(object sender, EventArgs e)
        {
            // The change-tab print icon toggles the same shared setting as the cash tab's icon.
            SetPrintShortcutExtend();
        }

        private void txtConAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace, digits and '.' are allowed, and a second '.'
            // is blocked below. No decimal-place limit applies here, because getChange rounds to
            // two places.
            if (!Char.IsControl(e.KeyChar)
            && !Char.IsDigit(e.KeyChar)
            && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // 只允许一个小数点
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 实体对象的回调接口
        /// </summary>
        /// <param name="transferData"></param>
        private void LinePayCallBack(TransferData transferData)
        {
            // Copies the reported order id and channel into Border. For a non-empty order id,
            // channel, business status and order status are each updated in the business log only
            // when that field is non-empty, so blank fields keep their stored values.
            if (transferData != null)
            {
                if (Border != null)
                {
                    Border.PayChannel = transferData.PayChannel;
                }
                Border.OrderId = transferData.OrderId;
                TransferData bd = new TransferData();
                bd.OrderId = transferData.OrderId;
                bd.PayChannel = transferData.PayChannel;
                bd.BusinessStatus = transferData.BusinessStatus;
                bd.OrderStatus = transferData.OrderStatus;
                bd.OrgOrderId = transferData.OrgOrderId;
                if (!string.IsNullOrEmpty(transferData.OrderId))
                {
                    if (!string.IsNullOrEmpty(transferData.PayChannel))
                    {
                        BLog.GetInstance().UpdateChannelByOrderId(bd);
                    }
                    if (!string.IsNullOrEmpty(transferData.BusinessStatus))
                    {
                        BLog.GetInstance().UpdateBStatusByOrderId(bd);
                    }
                    if (!string.IsNullOrEmpty(transferData.OrderStatus))
                    {
                        BLog.GetInstance().UpdateOStatusByOrderId(bd);
                    }
                }
            }
        }

    }
}

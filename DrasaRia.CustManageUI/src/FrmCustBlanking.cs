/*
 * A borderless dialog that adjusts one member's point balance up or down and records why. When it
 * is shown it fills the member labels, restores the add or reduce choice, the print toggle and the
 * copy count from the "POS" section of the INI file, and every edit of the amount refreshes a
 * preview worked out from the balance captured in the constructor. Confirm checks the amount's
 * size, asks the user, then either sends the signed amount to CustomerBLL behind a waiting form
 * or, when the store system code is null, writes the customer row and a ledger row locally in one
 * batch. On success it updates this_custMaster.ttlPoints, builds the print form when printing is
 * on, and sets DialogResult to OK.
 */
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using System.Drawing;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustBlanking : BaseForm
    {
        /// <summary>
        /// Balance as it was when the form was built; the preview label and the offline new balance
        /// are both computed from it rather than from this_custMaster.ttlPoints, which the online
        /// path changes after success.
        /// </summary>
        private decimal orgTTLpoints { get; set; }
        /// <summary>
        /// Set only by the constructor that takes a customer; LoadData skips the labels when it is
        /// null, while the confirm and keypad handlers read its fields directly.
        /// </summary>
        public CustMaster this_custMaster;
        /// <summary>
        /// Leaves this_custMaster null and orgTTLpoints at 0.
        /// </summary>
        public FrmCustBlanking()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captures the balance once, so later previews stay relative to it, and makes the amount
        /// box the active control so typing goes there first.
        /// </summary>
        public FrmCustBlanking(CustMaster Customer)
        {
            InitializeComponent();
            this_custMaster = Customer;
            orgTTLpoints = Customer.ttlPoints;
            this.ActiveControl = this.numPointValue;
        }

        #region
        /// <summary>
        /// False means add and true means reduce; set by LoadData and the two radio Click handlers
        /// and passed to the print form.
        /// </summary>
        private bool blankingType;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Fills the labels and makes the preview start equal to the current balance, because no
        /// amount has been entered yet; then restores the direction from SysINIData, overriding the
        /// designer default.
        /// </summary>
        private void LoadData()
        {
            if (this_custMaster != null)
            {
                lbCustCode.Text = "会员卡号：" + this_custMaster.custCode;
                lblCustName.Text = "会员姓名：" + this_custMaster.custName;
                lblStoreName.Text = "所属店铺：" + this_custMaster.storeName;
                lbCustPoint.Text = "当前积分：" + this_custMaster.ttlPoints.GetDecimalValue();
                lblAfterPoint.Text = "调整后积分：" + this_custMaster.ttlPoints.GetDecimalValue();
            }
            // "0" selects add; any other value, including an empty one, selects reduce.
            if (SysConfig.GetInstance().SysINIData.AddReducePoint == "0")
            {
                rdbAddPoint.Checked = true;
                rdbReducePoint.Checked = false;
                blankingType = false;
            }
            else
            {
                rdbAddPoint.Checked = false;
                rdbReducePoint.Checked = true;
                blankingType = true;
            }
        }

        private void ShowBackgroud()
        {
            string image = string.Empty;
            this.btnComfirm.ForeColor = Color.White;
            this.panel2.BackColor = Color.White;
            if (SysConfig.GetInstance().Skin == 2)
            {
                image = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                image = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
            }
            else
            {
                image = Utils.GetFilePath("icon/salespic/confirm_head.png");
            }
            // The header colour comes from GetColor, and each of the images below is applied only
            // when GetFilePath returns a non-empty path.
            this.panel1.BackColor = GetColor();
            image = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(image))
            {
                this.btnComfirm.FlatAppearance.BorderSize = 0;
                this.btnComfirm.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnComfirm.BackgroundImage = System.Drawing.Image.FromFile(image);
            }
            image = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(image))
            {
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = System.Drawing.Image.FromFile(image);
            }
            image = Utils.GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(image))
            {
                this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel3.BackgroundImage = System.Drawing.Image.FromFile(image);
            }

        }

        #endregion

        #region
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing capture and sending this message to the form's own handle is the usual
            // Win32 way to let a borderless window be moved by dragging.
            BaseForm.ReleaseCapture();
            BaseForm.SendMessage(base.Handle, 161, 2, 0);
        }

        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            // The title label covers part of the header panel, so it forwards its mouse-down to
            // keep the whole header draggable.
            this.panel1_MouseDown(sender, e);
        }

        /// <summary>
        /// The form handles these keys directly: Enter confirms, Esc cancels, F6 toggles slip
        /// printing, and F7/F8 move focus to the direction buttons and select them, as a click does.
        /// </summary>
        private void FrmCustbtnBlanking_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.btnComfirm.PerformClick();
            }
            else if (e.KeyCode == Keys.F6)
            {
                SetPrintShortcut();
            }
            else if (e.KeyCode == Keys.F7)
            {
                // The Click handler that PerformClick raises moves focus back to the amount box
                // afterwards.
                rdbAddPoint.Focus();
                rdbAddPoint.PerformClick();
            }
            else if (e.KeyCode == Keys.F8)
            {
                rdbReducePoint.Focus();
                rdbReducePoint.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel.PerformClick();
            }
        }

        private void FrmCustbtnBlanking_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a one-pixel grey line on all four edges of the client area, since the form
                // has no border of its own; any painting error is swallowed.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {

            }
        }

        private void FrmCustbtnBlanking_Shown(object sender, EventArgs e)
        {
            // Order matters: LoadData must run before the print picture and copy count are set,
            // and assigning txtNum.Text fires txtNum_TextChanged, which writes the same value back
            // to the INI file.
            this.ShowBackgroud();
            this.LoadData();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.ForeColor = Color.Black;
            this.SetIsPrintBlankingPic();
            // An empty or missing INI value falls back to one copy.
            string copyCount = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.txtNum.ToString())) ? "1" : INIFile.GetInstance().IniReadValue("POS", INIType.txtNum.ToString());
            txtNum.Text = copyCount;
        }

        private void rdbAddPoint_Click(object sender, EventArgs e)
        {
            blankingType = false;
            // DataParse.GetDecimal reads the amount text; for example, with an original balance of
            // 100 and "30" typed, the preview becomes 130.
            decimal value = DataParse.GetDecimal(this.numPointValue.Text.Trim());
            lblAfterPoint.Text = "调整后积分：" + (orgTTLpoints + value);
            this.ActiveControl = this.numPointValue;
            // Saves the chosen direction so the next opening of the form starts with it.
            BangDingAddReducePoint();
        }

        private void rdbReducePoint_Click(object sender, EventArgs e)
        {
            blankingType = true;
            decimal value = DataParse.GetDecimal(this.numPointValue.Text.Trim());
            // With an original balance of 100 and "30" typed, the preview becomes 70; nothing
            // stops it from showing a negative result.
            lblAfterPoint.Text = "调整后积分：" + (orgTTLpoints - value);
            this.ActiveControl = this.numPointValue;
            BangDingAddReducePoint();
        }

        private void btnComfirm_Click(object sender, EventArgs e)
        {
            decimal decValue = 0.00M;
            // A failed parse leaves 0, and the absolute value makes the limit check apply to the
            // magnitude: 1000000 passes, 1000000.01 is rejected.
            decimal.TryParse(this.numPointValue.Text.Trim(), out decValue);
            decValue = Math.Abs(decValue);
            if (decValue > 1000000)
            {
                DrasaRiaMessageBox.ShowMsg("冲减积分有效范围值：一百万!", "提示");
                this.numPointValue.Focus();
                return;
            }
            string remark = this.txtRemark.Text.Trim();
            // The signed amount is built from the raw text, not the parsed value; with "30" typed,
            // reduce gives "-30" and add gives "30".
            string adjustPointNum = "";
            if (rdbAddPoint.Checked)
            {
                adjustPointNum = this.numPointValue.Text;
            }
            else if (rdbReducePoint.Checked)
            {
                adjustPointNum = "-" + this.numPointValue.Text;
            }
            // Placeholder {1} takes the member name and {0} the signed amount; answering No leaves
            // everything unchanged.
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您确认给会员:{1},调整{0}积分", adjustPointNum, this_custMaster.custName), "提示") == DialogResult.No) return;

            // The online path runs while a store system code is present; otherwise the offline
            // region below writes to the local database.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                ResultModel<CustResultJosnToData> rm = null;
                var waiting = new FrmWaiting((obj, args) =>
                {
                    // Runs inside the waiting form; rm is only assigned here, so it is read only
                    // after the dialog closes with an empty Message.
                    rm = CustomerBLL.GetInstance().PosCustPointBlanking(this_custMaster.id, adjustPointNum, remark);
                }, 30, "正在积分冲减中,请稍后...");
                waiting.StartPosition = FormStartPosition.CenterScreen;
                waiting.ShowDialog(this);

                // A non-empty Message from the waiting form is shown and treated as a failure,
                // returning before rm is touched.
                if (!String.IsNullOrEmpty(waiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(waiting.Message);
                    waiting.Dispose();
                    waiting = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    return;
                }
                waiting.Dispose();
                waiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(50);
                if (!rm.IsSuccess)
                {
                    Log.SaveLogByBusiness(rm.Data.msg);
                    DrasaRiaMessageBox.ShowMsg("会员积分冲减失败！\r\n" + rm.Data.msg, "提示");
                    return;
                }

                // Only a code of "0" counts as success; the new balance adds the signed text, for
                // example 100 + (-30) = 70, while orgTTLpoints keeps 100.
                if (rm.Data.code.Equals("0"))
                {
                    DrasaRiaMessageBox.ShowMsg("积分冲减成功！", "提示");
                    this_custMaster.ttlPoints = this_custMaster.ttlPoints + DataParse.GetDecimal(adjustPointNum);
                    if (this.isprintBlanking)
                    {
                        this_custMaster.remark = remark;
                        string txtNumBlanking = this.txtNum.Text.Trim();
                        string printNum = "";
                        if (!String.IsNullOrEmpty(txtNumBlanking))
                        {
                            printNum = txtNumBlanking;
                        }
                        else
                        {
                            printNum = "1";
                        }
                        string PointValue = this.numPointValue.Text;
                        // The print form receives the customer, copy count, direction and unsigned
                        // amount text, and is disposed at the end of the empty using block without
                        // being shown from here.
                        using (FrmCommonPrint frmPrint = new FrmCommonPrint(this_custMaster, printNum, blankingType, PointValue))
                        {
                        }

                    }
                    // Setting DialogResult closes the dialog when it was opened with ShowDialog,
                    // and the caller can then read the updated this_custMaster.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    Log.SaveLogByBusiness(rm.Data.msg);
                    DrasaRiaMessageBox.ShowMsg("会员积分冲减失败！\r\n" + rm.Data.msg, "提示");
                }
            }
            else
            #region 离线处理
            {
                // The previous balance is kept so that each failure below can put this_custMaster
                // back as it was.
                decimal PointValue = DataParse.GetDecimal(this.numPointValue.Text.Trim());
                decimal adjustPoint;
                decimal prevTTLpoints = this_custMaster.ttlPoints;
                if (rdbAddPoint.Checked)
                {
                    this_custMaster.ttlPoints = orgTTLpoints + PointValue;
                    adjustPoint = PointValue;
                }
                else
                {
                    this_custMaster.ttlPoints = orgTTLpoints - PointValue;
                    adjustPoint = -PointValue;
                }
                // A reduce that would go below zero is refused; for example, an original balance
                // of 20 minus 30 gives -10, so the balance is restored and a message shown.
                if (this_custMaster.ttlPoints < 0)
                {
                    this_custMaster.ttlPoints = prevTTLpoints;
                    DrasaRiaMessageBox.ShowMsg("会员积分冲减失败！会员积分不足!", "提示");
                    return;
                }
                this_custMaster.remark = remark;
                List<DBSQLCommand> sqlList = new List<DBSQLCommand>();
                // Updates the customer's point row if one already exists, otherwise inserts it.
                if (CustBLL.GetInstance().selectCustPoint(this_custMaster.id))
                {
                    sqlList.Add(CustBLL.GetInstance().UpdatCommand(this_custMaster));
                }
                else
                {
                    sqlList.Add(CustBLL.GetInstance().insertCustPoint(this_custMaster));
                }
                // The code is "A" followed by the current time to the second in yyMMddHHmmss form.
                string transCode = "A" + Utils.CurrentDateTime.ToString("yyMMddHHmmss");
                // The ledger row carries the signed adjustment, for example -30 for a reduce, and
                // an empty transaction id; a null command restores the balance and returns without
                // a message.
                DBSQLCommand command = PointLedgerBLL.GetInstance().AddDBCommand(GetCustPointLedgerModel(adjustPoint, "", transCode, remark));
                if (command == null)
                {
                    this_custMaster.ttlPoints = prevTTLpoints;
                    return;
                }
                sqlList.Add(command);
                // Both commands go to ExItemExcuteSql together; a false result restores the
                // balance.
                if (CustExItemDetailBLL.GetInstance().ExItemExcuteSql(sqlList))
                {
                    DrasaRiaMessageBox.ShowMsg("积分冲减成功！", "提示");
                    if (this.isprintBlanking)
                    {
                        string txtNumBlanking = this.txtNum.Text.Trim();
                        string printNum = "";
                        if (!String.IsNullOrEmpty(txtNumBlanking))
                        {
                            printNum = txtNumBlanking;
                        }
                        else
                        {
                            printNum = "1";
                        }
                        string pointValue = this.numPointValue.Text;
                        using (FrmCommonPrint frmPrint = new FrmCommonPrint(this_custMaster, printNum, blankingType, pointValue))
                        {
                        }
                    }
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this_custMaster.ttlPoints = prevTTLpoints;
                    DrasaRiaMessageBox.ShowMsg("会员积分冲减失败！", "提示");
                }
            }
            #endregion
        }

        private void numPointValue_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the preview on every text change, including text set by the keypad, which
            // the KeyPress filter never sees.
            decimal value = DataParse.GetDecimal(this.numPointValue.Text.Trim());
            if (rdbAddPoint.Checked)
            {
                lblAfterPoint.Text = "调整后积分：" + (orgTTLpoints + value);
            }
            else
            {
                lblAfterPoint.Text = "调整后积分：" + (orgTTLpoints - value);
            }
        }

        private void numPointValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Repeats the TextChanged preview calculation whenever a key is released in the amount
            // box.
            decimal value = DataParse.GetDecimal(this.numPointValue.Text.Trim());
            if (rdbAddPoint.Checked)
            {
                lblAfterPoint.Text = "调整后积分：" + (orgTTLpoints + value);
            }
            else
            {
                lblAfterPoint.Text = "调整后积分：" + (orgTTLpoints - value);
            }
        }

        /// <summary>
        /// Allows digits, backspace (8) and a single '.', which cannot come first; after a lone "0"
        /// only '.' or backspace is accepted. The checks look at the text before the key and ignore
        /// the caret, so "12.5" still accepts a digit, giving "12.53", while "12.53" then refuses
        /// more digits.
        /// </summary>
        private void numPointValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            string pointText = numPointValue.Text;
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
            {
                if (e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
            {
                e.Handled = true;
            }
            if (e.KeyChar != '.' && e.KeyChar != 8 && ((TextBox)sender).Text == "0")
            {
                e.Handled = true;
            }
            if (pointText.Contains(".") && e.KeyChar != 8)
            {
                string decimalPart = pointText.Substring(pointText.LastIndexOf('.') + 1);
                if (decimalPart != null && decimalPart.Length > 1)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// Flips the flag, writes "true" or "false" to the INI file, and only then redraws;
        /// SetIsPrintBlankingPic re-reads the INI value into isprintBlanking, so writing first
        /// keeps the toggle from being undone.
        /// </summary>
        private void SetPrintShortcut()
        {
            isprintBlanking = !isprintBlanking;
            string isCheck = "false";
            if (isprintBlanking)
            {
                isCheck = "true";
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.cbxIsPrintBlanking, isCheck);
            this.SetIsPrintBlankingPic();
        }
        /// <summary>
        /// Decides whether a successful confirm builds the print form.
        /// </summary>
        private bool isprintBlanking;
        /// <summary>
        /// 格式化是否打印冲减图片
        /// </summary>
        private void SetIsPrintBlankingPic()
        {
            string path;
            string configValue = INIFile.GetInstance().IniReadValue("POS", INIType.cbxIsPrintBlanking.ToString());
            // A missing or empty setting counts as printing enabled.
            bool isCheck = (String.IsNullOrEmpty(configValue) ? true : configValue.GetBoolValue());
            isprintBlanking = isCheck;
            string picName = "";
            // Picks the checked or unchecked picture for the current skin; when the file path is
            // empty, the old picture stays.
            if (SysConfig.GetInstance().Skin == 2)
            {
                picName = "login_uncheck1_cizuan";
                if (isCheck)
                {
                    picName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                picName = "uncheck_blue";
                if (isCheck)
                {
                    picName = "check_blue";
                }
            }
            else
            {
                picName = "login_uncheck1";
                if (isCheck)
                {
                    picName = "login_check1";
                }
            }
            path = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", picName));
            if (!string.IsNullOrEmpty(path))
            {
                picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint.BackgroundImage = System.Drawing.Image.FromFile(path);
            }
        }
        private void picPrint_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
        }

        /// <summary>
        /// Each edit of the copy count is saved at once, even an empty one; confirm falls back to
        /// one copy when the box is empty.
        /// </summary>
        private void txtNum_TextChanged(object sender, EventArgs e)
        {
            string copyCount = this.txtNum.Text.Trim();
            INIFile.GetInstance().IniWriteValue("POS", INIType.txtNum, copyCount);
        }
        #endregion
        #region  会员积分流水
        /// <summary>
        /// Builds the ledger row for an offline adjustment; pointValue is signed, pointType "A"
        /// matches the transaction-code prefix, isUpload starts at 0, and both storeId and
        /// storeCode take StoreId.
        /// </summary>
        private PointLedgerMaster GetCustPointLedgerModel(decimal pointValue, string transId, string transCode, string remark)
        {

            return new PointLedgerMaster()
            {
                createdBy = this.StaffId,
                createdTime = SysConfig.CurrentDateTimeString,
                custCode = this_custMaster.custCode,
                custId = this_custMaster.id,
                custName = this_custMaster.custName,
                id = Utils.GuidToStringID(),
                transCode = transCode,
                isDelete = 0,
                isUpload = 0,
                ObjectState = DrasaRia.DataState.Added,
                pointType = "A",
                pointValue = pointValue,
                storeId = this.StoreId,
                storeCode = this.StoreId,
                transDate = Utils.CurrentDateToString,
                transId = transId,
                define1 = remark
            };
        }
        #endregion

        /// <summary>
        /// Writes "0" for add or "1" for reduce both to the INI file and to the in-memory
        /// SysINIData, so LoadData restores the choice in this run and in later runs.
        /// </summary>
        public void BangDingAddReducePoint()
        {
            if (rdbAddPoint.Checked)
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.AddReducePoint, "0");
                SysConfig.GetInstance().SysINIData.AddReducePoint = "0";
            }
            else
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.AddReducePoint, "1");
                SysConfig.GetInstance().SysINIData.AddReducePoint = "1";
            }
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            // The prompt shows this_custMaster.ttlPoints, which may already differ from
            // orgTTLpoints after an earlier online success.
            FrmNumber frmNum = new FrmNumber(string.Format("请输入积分(当前积分:{0})", this_custMaster.ttlPoints), string.Empty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            frmNum.StartPosition = FormStartPosition.CenterScreen;
            frmNum.ShowDialog(this);

            if (frmNum.DialogResult == DialogResult.OK)
            {

                string enteredPoints = frmNum.ReturnQty.ToString();
                if (!string.IsNullOrWhiteSpace(enteredPoints))
                {
                    // Assigning the text fires numPointValue_TextChanged, which refreshes the
                    // preview.
                    this.numPointValue.Text = enteredPoints;
                }
            }
        }
    }
}

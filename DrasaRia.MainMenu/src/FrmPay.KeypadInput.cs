using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    public partial class FrmPay : BaseForm
    {
        /// <summary>
        /// Set once an amount has been wiped off by a 抹零 button; ShareTTLDiscAmt marks the lines.
        /// </summary>
        private bool IsRound { get; set; }

        #region 数字键盘

        /// <summary>
        /// Digit, 00 and point keys type into the amount box, replacing the selected text.
        /// </summary>
        private void btnNum_Click(object sender, EventArgs e)
        {
            TButton btn = sender as TButton;
            if (btn == null)
            {
                return;
            }
            string key = btn.Text.Trim();
            if (key == "." && txtPayValue.Text.Remove(txtPayValue.SelectionStart, txtPayValue.SelectionLength).Contains("."))
            {
                return;
            }
            txtPayValue.SelectedText = key;
            ActiveControl = txtPayValue;
            txtPayValue.Focus();
            txtPayValue.Select(txtPayValue.Text.Length, 0);
        }

        /// <summary>
        /// The 100, 50, 20 and 10 keys are cash notes: they choose cash (RB) and put that face
        /// value into the amount box.
        /// </summary>
        private void btnNumRB_Click(object sender, EventArgs e)
        {
            TButton btn = sender as TButton;
            if (btn == null)
            {
                return;
            }
            var cash = lstPayment == null ? null : lstPayment.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.RBPayCode, true) == 0 && p.Disabled == "0");
            if (cash != null)
            {
                CurrentPayment = cash;
                lblShowPayName.Text = cash.PayName;
                foreach (TButton payButton in buttons)
                {
                    payButton.BackColor = string.Compare(payButton.Tag as string, cash.PayCode, true) == 0 ? Color.FromArgb(220, 220, 220) : this.TransparencyKey;
                }
            }
            txtPayValue.Text = btn.Text.Trim();
            ActiveControl = txtPayValue;
            txtPayValue.Focus();
            txtPayValue.Select(txtPayValue.Text.Length, 0);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (txtPayValue.SelectionLength > 0)
            {
                txtPayValue.SelectedText = string.Empty;
            }
            else if (txtPayValue.Text.Length > 0)
            {
                txtPayValue.Text = txtPayValue.Text.Substring(0, txtPayValue.Text.Length - 1);
            }
            ActiveControl = txtPayValue;
            txtPayValue.Focus();
            txtPayValue.Select(txtPayValue.Text.Length, 0);
        }

        #endregion

        #region 付款金额

        private void txtPayValue_TextChanged(object sender, EventArgs e)
        {
            // As in ShowRemainderInfo, the wait-pay figure follows the typed amount only for a
            // method without a default amount.
            if (CurrentPayment != null && CurrentPayment.defPayAmt == 0)
            {
                SetWaitPayValue(txtPayValue.Text.Trim());
            }
        }

        private void txtPayValue_Enter(object sender, EventArgs e)
        {
            txtPayValue.SelectAll();
        }

        private void txtPayValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnOK.PerformClick();
            }
        }

        /// <summary>
        /// Only digits, one point and backspace are typed into the amount box.
        /// </summary>
        private void txtPayValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\b')
            {
                return;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = txtPayValue.Text.Remove(txtPayValue.SelectionStart, txtPayValue.SelectionLength).Contains(".");
                return;
            }
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An amount that is no number is put back to the amount still to pay.
        /// </summary>
        private void txtPayValue_Validating(object sender, CancelEventArgs e)
        {
            decimal value;
            if (!string.IsNullOrEmpty(txtPayValue.Text.Trim()) && !decimal.TryParse(txtPayValue.Text.Trim(), out value))
            {
                SetTxtPayValue();
            }
        }

        #endregion

        #region 餐号

        private void txtMealNo_Enter(object sender, EventArgs e)
        {
            txtMealNo.SelectAll();
        }

        private void txtMealNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        private void txtMealNo_Validating(object sender, CancelEventArgs e)
        {
            txtMealNo.Text = txtMealNo.Text.Trim();
        }

        private void picIsMealNo_Click(object sender, EventArgs e)
        {
            ismealno = !ismealno;
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsMealNo, ismealno ? "true" : "false");
            SysConfig.GetInstance().SysINIData.IsMealNo = ismealno;
            SetIsMealNoPic();
            // The system meal number and the typed meal number exclude each other.
            if (ismealno)
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsInputMealNo, "false");
                SysConfig.GetInstance().SysINIData.IsInputMealNo = false;
                SetIsInputMealNoPic();
            }
        }

        /// <summary> 功能:设置系统牌号图片显示
        /// </summary>
        private void SetIsMealNoPic()
        {
            ismealno = SysConfig.GetInstance().SysINIData.IsMealNo;
            SetCheckPic(picIsMealNo, ismealno);
        }

        #endregion

        #region 设置面板

        private void picPayOpenVoice_Click(object sender, EventArgs e)
        {
            isPayOpenVoice = !isPayOpenVoice;
            string settingValue = isPayOpenVoice ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PayOpenVoice, settingValue);
            SysConfig.GetInstance().SysINIData.PayOpenVoice = settingValue;
            SetCheckPic(picPayOpenVoice, isPayOpenVoice);
        }

        /// <summary>
        /// Switches the stored-value pay reminder for this dialog.
        /// </summary>
        private void SetIsCloseCustAdPayTips()
        {
            IsCloseCustAdPayTip = !IsCloseCustAdPayTip;
            SetCheckPic(picCloseCustPayTip, IsCloseCustAdPayTip);
        }

        /// <summary>
        /// Shows the tick picture of the current skin, as the other setting switches do.
        /// </summary>
        private void SetCheckPic(PictureBox pic, bool isChecked)
        {
            string picName;
            if (SysConfig.GetInstance().Skin == 2)
            {
                picName = isChecked ? "login_check1_cizuan" : "login_uncheck1_cizuan";
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                picName = isChecked ? "check_blue" : "uncheck_blue";
            }
            else
            {
                picName = isChecked ? "login_check1" : "login_uncheck1";
            }
            string fileName = Utils.GetFilePath($"icon/salespic/{picName}.png");
            if (!string.IsNullOrEmpty(fileName))
            {
                pic.BackgroundImageLayout = ImageLayout.Stretch;
                pic.BackgroundImage = Image.FromFile(fileName);
            }
        }

        /// <summary>
        /// Opens the settings panel with the stored values.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            SetConfig();
            txtDetaultMealno.Text = SysConfig.GetInstance().SysINIData.DefaultMealNo;
            txtMaxMealno.Text = SysConfig.GetInstance().SysINIData.MaxMealNo;
            txtPrefixMealno.Text = SysConfig.GetInstance().SysINIData.PrefixMealNo;
            SetIsMealNoPic();
            SetIsInputMealNoPic();
            SetIsPYTypePic();
            SetisShowWxZfbPayCodes();
            SetShowXJPayVoiceAmt();
            SetisCloseLoadPayAmtPic();
            isPayOpenVoice = SysConfig.GetInstance().SysINIData.PayOpenVoice == "1";
            SetCheckPic(picPayOpenVoice, isPayOpenVoice);
            SetCheckPic(picCloseCustPayTip, IsCloseCustAdPayTip);
            palSetup.Visible = true;
            palSetup.BringToFront();
        }

        /// <summary>
        /// Closes the settings panel and keeps the meal-number values typed there.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            string defaultMealNo = txtDetaultMealno.Text.Trim();
            string maxMealNo = txtMaxMealno.Text.Trim();
            string prefixMealNo = txtPrefixMealno.Text.Trim();
            INIFile.GetInstance().IniWriteValue("POS", INIType.DefaultMealNo, defaultMealNo);
            INIFile.GetInstance().IniWriteValue("POS", INIType.MaxMealNo, maxMealNo);
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrefixMealNo, prefixMealNo);
            SysConfig.GetInstance().SysINIData.DefaultMealNo = defaultMealNo;
            SysConfig.GetInstance().SysINIData.MaxMealNo = maxMealNo;
            SysConfig.GetInstance().SysINIData.PrefixMealNo = prefixMealNo;
            palSetup.Visible = false;
            ActiveControl = txtPayValue;
            txtPayValue.Focus();
        }

        private void palSetup_Paint(object sender, PaintEventArgs e)
        {
            DrawPanelBorder(sender as Control, e);
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            DrawPanelBorder(sender as Control, e);
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {
            DrawPanelBorder(sender as Control, e);
        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {
            DrawPanelBorder(sender as Control, e);
        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {
            DrawPanelBorder(sender as Control, e);
        }

        private static void DrawPanelBorder(Control panel, PaintEventArgs e)
        {
            if (panel == null)
            {
                return;
            }
            try
            {
                ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), ButtonBorderStyle.Solid);
            }
            catch
            {
            }
        }

        #endregion

        #region 关闭

        /// <summary>
        /// Closes the dialog without a sale. Once a payment line exists the sale must be finished.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (lstSalesPay != null && lstSalesPay.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("已存在支付记录,请完成收款.", "提示");
                return;
            }
            SysConfig.GetInstance().ScanCustChkPay -= ScanCustChkPay;
            SysConfig.GetInstance().ClearScanCustChkPay();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmPayKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (palSetup.Visible)
                {
                    picClose_Click(null, null);
                }
                else if (panelRemark.Visible)
                {
                    panelRemark.Visible = false;
                }
                else
                {
                    btnClose_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.F6)
            {
                btnSalesman.PerformClick();
            }
            else if (e.KeyCode == Keys.F11 && BtnRecharge.Visible)
            {
                BtnRecharge.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.J && BtnRoundJiao.Visible)
            {
                BtnRoundJiao.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.F && BtnRoundFiftyCents.Visible)
            {
                BtnRoundFiftyCents.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.Y && BtnRoundYuan.Visible)
            {
                BtnRoundYuan.PerformClick();
            }
        }

        #endregion

        #region 备注

        private void btnRemark_Click(object sender, EventArgs e)
        {
            panelRemark.Visible = !panelRemark.Visible;
            if (panelRemark.Visible)
            {
                panelRemark.BringToFront();
                ActiveControl = txtRemark;
                txtRemark.Focus();
            }
        }

        private void btnRemerkOK_Click(object sender, EventArgs e)
        {
            payRemark = txtRemark.Text.Trim();
            panelRemark.Visible = false;
            ActiveControl = txtPayValue;
            txtPayValue.Focus();
        }

        #endregion

        #region 抹零

        /// <summary>
        /// RoundToAmt (0 至5角, 1 到角, 2 到元, 3 到元|到角, 4 到元|至5角, 5 到角|至5角,
        /// 6 all three) decides which wipe-off buttons are shown.
        /// </summary>
        private void InitializtionRoundAmt()
        {
            string roundToAmt = SysConfig.GetInstance().SysINIData.RoundToAmt;
            BtnRoundFiftyCents.Visible = roundToAmt == "0" || roundToAmt == "4" || roundToAmt == "5" || roundToAmt == "6";
            BtnRoundJiao.Visible = roundToAmt == "1" || roundToAmt == "3" || roundToAmt == "5" || roundToAmt == "6";
            BtnRoundYuan.Visible = roundToAmt == "2" || roundToAmt == "3" || roundToAmt == "4" || roundToAmt == "6";
        }

        private void BtnRoundYuanClick(object sender, EventArgs e)
        {
            WipeOffAmt(1m);
        }

        private void BtnRoundJiaoClick(object sender, EventArgs e)
        {
            WipeOffAmt(0.1m);
        }

        private void BtnRoundFiftyCentsClick(object sender, EventArgs e)
        {
            WipeOffAmt(0.5m);
        }

        /// <summary>
        /// Cuts the amount due down to a whole multiple of unit. The part cut off becomes order
        /// discount, so it is shared over the lines like any other. For example, 27.86 to the
        /// jiao gives 27.80 and 0.06 of discount. Only before the first payment line.
        /// </summary>
        private void WipeOffAmt(decimal unit)
        {
            if (lstSalesPay != null && lstSalesPay.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("已存在支付记录,不允许抹零.", "抹零");
                return;
            }
            decimal payAmt = Math.Abs(TTLFactPayAmt);
            decimal wipeAmt = payAmt - Math.Floor(payAmt / unit) * unit;
            if (wipeAmt <= 0)
            {
                return;
            }
            TTLDiscAmt += wipeAmt;
            TTLFactPayAmt = TTLFactPayAmt > 0 ? payAmt - wipeAmt : -(payAmt - wipeAmt);
            IsRound = true;
            Log.SaveLogByBusiness(string.Format("用户{0}抹零{1},应收{2}", StaffCode, wipeAmt, TTLFactPayAmt));
            lblPayableAmt.Text = TTLFactPayAmt.ToString("N2");
            ShowRemainderInfo();
            ActiveControl = txtPayValue;
            txtPayValue.Focus();
            txtPayValue.SelectAll();
        }

        /// <summary>
        /// Receipt rounding of base RoundType "6" (实收按元进位: up to the whole yuan) and "7"
        /// (实收四舍五入: half up to the whole yuan). AllRound and 实收按元进位默认 always round
        /// up, CashRound and 实收四舍五入 always half up; RoundTTLAmt and
        /// 第三方支付按当前方式设置抹零 follow the base setting. The difference is kept as order
        /// discount (negative when rounding up). With isShow the amounts on screen are refreshed;
        /// callers that refresh themselves pass false.
        /// </summary>
        private void ModifyAmtByRound(RoundType roundType, bool isShow = true)
        {
            string baseRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            bool roundUp = roundType == RoundType.AllRound || roundType == RoundType.实收按元进位默认
                || ((roundType == RoundType.RoundTTLAmt || roundType == RoundType.第三方支付按当前方式设置抹零) && baseRoundType == "6");
            decimal payAmt = Math.Abs(TTLFactPayAmt);
            decimal roundAmt = roundUp ? Math.Ceiling(payAmt) : decimal.Round(payAmt, 0, MidpointRounding.AwayFromZero);
            if (roundAmt == payAmt)
            {
                return;
            }
            TTLDiscAmt += payAmt - roundAmt;
            TTLFactPayAmt = TTLFactPayAmt > 0 ? roundAmt : -roundAmt;
            IsRound = true;
            lblPayableAmt.Text = TTLFactPayAmt.ToString("N2");
            if (isShow)
            {
                ShowRemainderInfo();
            }
        }

        #endregion

        #region 导购员

        private void btnSalesman_Click(object sender, EventArgs e)
        {
            ShowSalesMan();
            ActiveControl = txtPayValue;
            txtPayValue.Focus();
        }

        /// <summary>
        /// The salesman chosen in the dialog goes where the sale keeps it: LstSalesMan in local
        /// processing, the table's pre-sale header for a table sale, else the sale header.
        /// </summary>
        private void ShowSalesMan()
        {
            using (FrmSelectSalesman frm = new FrmSelectSalesman())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Local_Processing)
                {
                    if (frm.SelectStaff != null)
                    {
                        LstSalesMan = new List<StaffMaster> { frm.SelectStaff };
                        lblSalesmanName.Text = "导购员:" + frm.ReturnStaffName;
                    }
                }
                else if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                {
                    GetServerSalesMan(frm.ReturnStaffCode, frm.ReturnStaffId, frm.ReturnStaffName, frm.ReturnSalesDeductRate);
                }
                else
                {
                    GetSalesMan(frm.ReturnStaffCode, frm.ReturnStaffId, frm.ReturnStaffName, frm.ReturnSalesDeductRate);
                }
            }
        }

        private void GetSalesMan(string staffCode, string staffId, string staffName, decimal salesDeductRate)
        {
            CurrentSalesCommmon.objSalesH.SalesmanId1 = staffId;
            CurrentSalesCommmon.objSalesH.SalesmanCode1 = staffCode;
            CurrentSalesCommmon.objSalesH.SalesmanName1 = staffName;
            CurrentSalesCommmon.objSalesH.SalesDeductRate = salesDeductRate;
            lblSalesmanName.Text = "导购员:" + staffName;
        }

        private void GetServerSalesMan(string staffCode, string staffId, string staffName, decimal salesDeductRate)
        {
            TableParam.apiStoreTable.preSaleshDto.salesmanId1 = staffId;
            TableParam.apiStoreTable.preSaleshDto.salesmanCode1 = staffCode;
            TableParam.apiStoreTable.preSaleshDto.salesmanName1 = staffName;
            TableParam.apiStoreTable.preSaleshDto.salesDeductRate = salesDeductRate;
            lblSalesmanName.Text = "导购员:" + staffName;
        }

        #endregion

        #region 保存

        /// <summary>
        /// Builds the sale (SetSalesData) and saves and prints it through CommonSales. A sale's
        /// stored-value (AD) line is first charged to the member's balance on the cloud, as the
        /// other pay screens' saves do; the sale then saves the balance left. A saved sale writes its
        /// 估清 ledger (AddGuQingLedger), which lowers the remaining quantities.
        /// </summary>
        private bool SaveSalesData()
        {
            if (!SetSalesData())
            {
                return false;
            }
            CurrentSalesCommmon.isPOSPractice = POSPractice;
            if (POSPractice)
            {
                CommonBasePrint.PrintSalesByModel(CurrentSalesCommmon, SalesStatus, AllowPrint, SelectedCustomer);
                return true;
            }
            var adPay = SalesMode ? lstSalesPay.Find(p => string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0) : null;
            ReturnType rt = ReturnType.Fail;
            if (adPay != null && !ExecuteReChargePay(adPay, ref rt, adPay.PayAmt, 0.00M, null, 0.00M))
            {
                lstSalesPay.RemoveAll(p => p.PayCode.Equals(SysConfig.ADPayCode));
                return false;
            }
            if (!CommonSales.GetInstance().SaveSalesData(CurrentSalesCommmon, AllowPrint, SelectedCustomer))
                return false;
            AddGuQingLedger(CurrentSalesCommmon);
            return true;
        }

        private static void DisposeMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }
}

/*
 * Shows a borderless dialog that weighs a returned item and turns the measured weight into a
 * refund amount. Weight reaches txtWeight either from a 50 ms timer polling the linked scale
 * through SetWeightText, or from typing filtered by txtWeight_KeyPress. Each change of txtWeight
 * runs txtWeight_TextChanged, which compares the weight with the labelled weight and writes the
 * refund into txtAmt, DiffAmt and SalesQty. The two TextChanged handlers unsubscribe each other
 * while writing, so an update does not bounce between the boxes. TakeWeight pauses or resumes
 * polling, and BtnOKClick validates SalesQty, stops the timer and sets DialogResult.OK.
 */
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{

    public partial class FrmTakeWeightReturn : BaseForm
    {
        public Dictionary<string, string> curDictMapSelfDefine = null;
        public Type mapType = null;
        public PropertyInfo[] propertyInfos = null;
        public int weightNumber = 0;
        /// <summary>
        /// When true, BtnOKClick skips the zero-weight message; a zero SalesQty is still stopped by
        /// its later SalesQty &lt;= 0 check, just without a message.
        /// </summary>
        public Boolean breakage = false;
        /// <summary>
        /// Manual-weighing toggle flipped by TakeWeight; while true and a scale is linked, the
        /// timer is disabled so typed weights are not overwritten.
        /// </summary>
        private bool handFlag;
        /// <summary>
        /// Unit price from the constructor; txtWeight_TextChanged divides it by mapCodeQty to get
        /// the refund rate, and txtAmt_TextChanged divides by it only when it is non-zero.
        /// </summary>
        public decimal RetailPrice { get; set; }

        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal SalesQty { get; set; }

        /// <summary>
        /// Refund amount parsed back from txtAmt after each weight change, so it carries whichever
        /// rounding mode produced the displayed text.
        /// </summary>
        public decimal DiffAmt { get; set; }
        /// <summary>
        /// 销售金额
        /// </summary>
        public decimal SalesAmt { get; set; }

        /// <summary>
        /// Decimal places for weights, taken from ParamConfig.QtyNumber; SetWeightText and
        /// txtAmt_TextChanged round to it.
        /// </summary>
        public int QtyNumber { get; set; }

        /// <summary>
        /// 消费总重量
        /// </summary>
        private decimal CurrentSumWeight { get; set; }
        /// <summary>
        /// When true, SetWeightText and FrmTakeWeightShown use a weight of 1 in place of the scale
        /// reading.
        /// </summary>
        private bool IsOperationType { get; set; }

        private bool ChangeQty { get; set; }

        /// <summary>
        /// Parsed mapping from the constructor's JSON; it stays null when that string is null or
        /// empty, and then every weight yields a 0.00 refund.
        /// </summary>
        public MapItemJsonMaster mapItemJon { get; set; }

        /// <summary>
        /// Labelled weight shown in txtFWeight; a measured weight at or above it gives a refund of
        /// 0.00.
        /// </summary>
        public decimal weighQty { get; set; }

        /// <summary>
        /// Multiplied by mapCodeQty to give the full quantity the measured weight is subtracted
        /// from.
        /// </summary>
        public decimal dhQty { get; set; }

        /// <summary>
        /// Both configs come from the SysConfig singleton through field initializers, which run
        /// before the constructor body, so ParamConfig is ready when the constructor reads
        /// QtyNumber.
        /// </summary>
        private HardwareSettingMaster HardConfig { get; set; } = SysConfig.GetInstance().G_hardwareConfig;
        private BaseParamMaster ParamConfig = SysConfig.GetInstance().G_BaseParamConfig;

        //自动取重时间器
        private Timer TakeWeightTimer = new Timer();

        //记录取回电子秤重量
        private List<string> lstWeight = new List<string>();
     
        /// <summary>
        /// 取重构造函数
        /// </summary>
        /// <param name="itemName">商品名称</param>
        /// <param name="salesPrice">商品零售价</param>
        public FrmTakeWeightReturn(string itemName, decimal salesPrice,string strMapItemJson,decimal weighqty,decimal dhqty,decimal salesamt)
        {
            // Must run first, because every later line writes into controls the designer code
            // creates.
            InitializeComponent();
            lblItem.Text = "商品:" + itemName;
            lblPrice.Text = salesPrice.ToString("N2");
            this.RetailPrice = salesPrice;
            this.QtyNumber = ParamConfig.QtyNumber;
            this.txtFWeight.Text = weighqty.ToString("N2");
            weighQty = weighqty;
            dhQty = dhqty;
            SalesAmt = salesamt;
            // txtPrice holds the sale amount as plain text; SetWeightText and
            // txtWeight_TextChanged re-parse it and skip the refund work when it is empty or
            // unparsable.
            this.txtPrice.Text = salesamt.ToString();
            // The tick handler is only wired here; the timer starts in FrmTakeWeightShown or when
            // TakeWeight turns manual mode off.
            TakeWeightTimer.Tick += TakeWeightTimerTick;
            NumKey.KeyBoard += NumKeyKeyBoard;
            GetMapItemJonMaster(strMapItemJson);
        }
        /// <summary>
        /// 获取商品映射json包
        /// </summary>
        /// <param name="strMapItemJson"></param>
        private void GetMapItemJonMaster(string strMapItemJson)
        {
            // A null or empty string leaves mapItemJon untouched, so it stays null.
            if (!string.IsNullOrEmpty(strMapItemJson))
            {
                JsonFile<MapItemJsonMaster> banner = new JsonFile<MapItemJsonMaster>();
                mapItemJon = banner.GetInstanceByStr(strMapItemJson);
            }
        }
        /// <summary>
        /// 软键盘输入时，输入框回到焦点处
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumKeyKeyBoard(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            // Returns focus to txtWeight after each soft-key press so the keypad's input lands in
            // the weight box.
            txtWeight.Focus();
        }

        /// <summary>
        /// 窗体显示事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTakeWeightShown(object sender, EventArgs e)
        {
            this.txtAmt.Focus();
            //电子秤对接
            if (HardConfig != null && HardConfig.LinkElecScale == true && CommonFormSet.GetInstance().LstWeight != null && CommonFormSet.GetInstance().LstWeight.Count > 0)
            {
                if (SysConfig.GetInstance().OpenDebug)
                {
                    Log.SaveLogByElec("弹窗取重,窗体Shown事件,自动时钟开启...");
                }
                // Polling starts only when the scale is linked and CommonFormSet already holds
                // readings; otherwise the weight is left for manual entry.
                TakeWeightTimer.Enabled = true;
                TakeWeightTimer.Interval = 50;
                TakeWeightTimer.Start();
            }
            else
            {
                //非电子秤环境
                if (IsOperationType)
                {
                    // Without a scale, IsOperationType pre-fills a weight of 1, which runs
                    // txtWeight_TextChanged.
                    this.txtWeight.Text = "1";
                    this.txtWeight.SelectAll();
                }
            }
            // Font and focus are set last so the weight box, not txtAmt focused above, takes input
            // with its text selected for overwriting.
            this.txtWeight.Font = new System.Drawing.Font("Impact", 30f, System.Drawing.FontStyle.Regular);
            this.txtWeight.Focus();
            this.txtWeight.SelectAll();
        }

        /// <summary>
        /// 时钟心跳事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TakeWeightTimerTick(object sender, EventArgs e)
        {
            // TakeWeightTimer is a System.Windows.Forms.Timer, the only Timer namespace imported,
            // so this tick runs on the UI thread and SetWeightText takes its direct branch.
            string weight = "0.000";
            weight = CommonFormSet.GetInstance().GetLastWeight();
            SetWeightText(weight);
        }

        /// <summary>
        /// 委托，更新UI
        /// </summary>
        /// <param name="weightData"></param>

        delegate void UpdateWeightText(string weightData);

        /// <summary>
        /// 设置控件文本
        /// </summary>
        /// <param name="weightData"></param>
        private void SetWeightText(string weightData)
        {
            // The Invoke branch serves callers on other threads: it spins until both text boxes
            // have handles, returning if either is being disposed, then re-enters on the UI
            // thread; exceptions from Invoke are swallowed.
            if (base.InvokeRequired)
            {
                while ((!this.txtWeight.IsHandleCreated) || (!this.txtAmt.IsHandleCreated))
                {
                    if (this.txtWeight.Disposing || this.txtWeight.IsDisposed)
                    {
                        return;
                    }
                    if (this.txtAmt.Disposing || this.txtAmt.IsDisposed)
                    {
                        return;
                    }
                }
                try
                {
                    base.Invoke(new UpdateWeightText(this.SetWeightText), new object[] { weightData });
                }
                catch
                {
                }
            }
            else
            {
                decimal weighSum = 0.000M;
                // An empty reading clears the weight and sets the refund box to 0.00.
                if (string.IsNullOrEmpty(weightData))
                {
                    this.txtWeight.Text = "";
                    this.txtAmt.Text = "0.00";
                    return;
                }
                decimal tare = 0.000m;
                if (decimal.TryParse(weightData, out weighSum))
                {
                    if (IsOperationType)
                    {
                        weighSum = 1;
                    }
                    else
                    {
                        // The reading is scaled by LinkElecScaleXS, cut to three decimals without
                        // rounding, then rounded to QtyNumber places: with factor 1, reading
                        // 1.23456 becomes 1234.56, truncated to 1234, giving 1.234, then 1.23 for
                        // QtyNumber 2.
                        weighSum = decimal.Round(decimal.Truncate((HardConfig.LinkElecScaleXS * weighSum) * 1000) * 0.001M, this.QtyNumber);
                    }
                    weighSum = weighSum - tare;
                    // When the text actually changes, this write runs txtWeight_TextChanged, which
                    // recomputes the refund before this method continues.
                    this.txtWeight.Text = weighSum.ToString();
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        // Mirrors the same weight on the second screen when that form exists.
                        SysConfig.GetInstance().G_frmSecondScreen.SetWeight(weighSum.ToString());
                    }
                    string salesAmt = this.txtPrice.Text.Trim();
                    if (!string.IsNullOrEmpty(salesAmt))
                    {
                        decimal salesAmtNum = 0.000M;

                        if (decimal.TryParse(salesAmt, out salesAmtNum))
                        {
                            // Removing before adding keeps exactly one txtAmt_TextChanged
                            // subscription no matter how many ticks pass.
                            this.txtAmt.TextChanged -= new System.EventHandler(this.txtAmt_TextChanged);
                            this.txtAmt.TextChanged += new System.EventHandler(this.txtAmt_TextChanged);
                            //重量稳定后自动确认
                            if (HardConfig.AutoConfirm == ElecAutoConfirm.Auto && weighSum > 0 && IsStable(weighSum.ToString()))
                            {
                                // Auto-confirm clicks OK once IsStable reports steady readings;
                                // BtnOKClick then stops the timer so no further tick repeats it.
                                this.btnOK.PerformClick();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Without a sale amount in txtPrice, the weight just written is replaced
                        // by zero.
                        this.txtWeight.Text = "0.000";
                        this.txtAmt.Text = "0.00";
                    }
                }
                else
                {
                    this.txtWeight.Text = "0.000";
                    this.txtAmt.Text = "0.00";
                }
            }
        }
        /// <summary>
        /// 判断重量是否稳定
        /// </summary>
        /// <param name="stableWeight">重量</param>
        /// <returns></returns>
        private bool IsStable(string stableWeight)
        {

            // Keeps a sliding window of the last five readings and returns true only when the
            // window is already full of identical values, checked before the current reading is
            // added; so after five equal readings the sixth call returns true whatever its own
            // value, about 300 ms at 50 ms ticks.
            if (lstWeight.Count >= 5 && lstWeight.Distinct().Count() == 1)
            {
                return true;
            }
            if (lstWeight.Count >= 5)
            {
                // Drops the oldest entry so the window never holds more than five.
                lstWeight.RemoveAt(0);
            }
            lstWeight.Add(stableWeight);
            return false;
        }

        /// <summary>
        /// 确认事件
        /// </summary>
        /// <param name="sender"></param>
        private void BtnOKClick(object sender, EventArgs e)
        {
            // Only emptiness of txtWeight is checked here; the numeric checks use SalesQty, which
            // the two TextChanged handlers keep in step with the boxes.
            string tareWeight = this.txtWeight.Text.Trim();
            if (string.IsNullOrEmpty(tareWeight))
            {
                DrasaRiaMessageBox.ShowMsg("商品重量不允许为空.", "商品取重");
                this.txtWeight.Focus();
                return;
            }

            if (SalesQty == 0)
            {
                if(!breakage)
                {
                    DrasaRiaMessageBox.ShowMsg("商品重量不允许为0.", "商品取重");
                    this.txtWeight.Focus();
                    return;
                }
            }
            else if (SalesQty < 0)
            {
                DrasaRiaMessageBox.ShowMsg("商品重量不允许为负数.", "商品取重");
                this.txtWeight.Focus();
                return;
            }

            // Any non-positive SalesQty stops here, including zero with breakage set, which passed
            // the check above without a message.
            if (SalesQty <= 0)
            {
                this.txtWeight.Focus();
                return;
            }

            //关闭定时器进行取重
            TakeWeightTimer.Enabled = false;
            // The timer is stopped before the result is set so no later tick rewrites the weight
            // or clicks OK again.
            TakeWeightTimer.Stop();

            if (SysConfig.GetInstance().OpenDebug)
            {
                Log.SaveLogByElec("弹窗取重,确定按钮,自动时钟已关闭...");
            }

            // On a modal form, setting DialogResult closes it, which also runs
            // TakeWeightFormClosing.
            this.DialogResult = DialogResult.OK;
            
        }

        private void txtAmt_TextChanged(object sender, EventArgs e)
        {
            // Derives a weight back from an amount: amount divided by RetailPrice, rounded to
            // QtyNumber places; amount 6.00 at price 10 with two places gives 0.60.
            string amt = this.txtAmt.Text.Trim();
            if (!string.IsNullOrEmpty(amt))
            {
                decimal amount = 0.00M;
                if (decimal.TryParse(amt, out amount))
                {
                    //避免死循环
                    if (this.RetailPrice != 0)
                    {
                        // txtWeight_TextChanged is detached while writing so setting the weight
                        // does not recompute txtAmt and fire this handler again.
                        txtWeight.TextChanged -= new System.EventHandler(this.txtWeight_TextChanged);
                        this.txtWeight.Text = decimal.Round(Convert.ToDecimal(amount / this.RetailPrice), this.QtyNumber).ToString();
                        SalesQty = decimal.Round(Convert.ToDecimal(amount / this.RetailPrice), this.QtyNumber);
                        txtWeight.TextChanged += new System.EventHandler(this.txtWeight_TextChanged);
                    }
                }
            }
        }
        private void txtWeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both handlers are detached for the duration and reattached at the end, so writes
                // to txtAmt here do not run txtAmt_TextChanged; the reattach also subscribes
                // txtAmt_TextChanged if it was not subscribed before.
                this.txtAmt.TextChanged -= new System.EventHandler(this.txtAmt_TextChanged);
                this.txtWeight.TextChanged -= new System.EventHandler(this.txtWeight_TextChanged);
                string qty = this.txtWeight.Text.Trim();
                if (!string.IsNullOrEmpty(qty))
                {
                    decimal weight ;
                    if (decimal.TryParse(qty, out weight))
                    {
                        //输入的金额
                        string amt = this.txtPrice.Text.Trim();
                        if (!string.IsNullOrEmpty(amt))
                        {
                            decimal salesAmtNum;
                            if (decimal.TryParse(amt, out salesAmtNum))
                            {
                                // Without a mapping, or with mapCodeQty zero, no refund is
                                // computed and the amount is 0.00, which also keeps the division
                                // below from using a zero divisor.
                                if (mapItemJon != null && mapItemJon.mapCodeQty != 0)
                                {
                                    if (weight <= 0)
                                    {
                                        // A weight of zero or less refunds the whole sale amount.
                                        this.txtAmt.Text = SalesAmt.ToString();
                                    }
                                    else if(weight >= weighQty)
                                    {
                                        // A weight at or above the labelled weight refunds
                                        // nothing.
                                        this.txtAmt.Text = "0.00";
                                    }
                                    else//退换
                                    {
                                        // The remaining quantity is dhQty times mapCodeQty minus
                                        // the weight, priced at RetailPrice per mapCodeQty units;
                                        // with dhQty 1, mapCodeQty 500, weight 200 and RetailPrice
                                        // 10, (500 - 200) * (10 / 500) gives 6.00.
                                        decimal realSalesAmt = DataParse.GetDecimal((dhQty * mapItemJon.mapCodeQty - weight) * (this.RetailPrice / mapItemJon.mapCodeQty));
                                        if (realSalesAmt<0)
                                        {
                                            this.txtAmt.Text = "0.00";
                                        }
                                        else
                                        {
                                            // The amount is first rounded half away from zero to
                                            // two decimals. When the round-down setting is on, it
                                            // is replaced by the same amount floored to the
                                            // cent, so 12.37 stays 12.37 and 12.379
                                            // becomes 12.37.
                                            this.txtAmt.Text = Convert.ToString(decimal.Round(realSalesAmt, 2, MidpointRounding.AwayFromZero));//一般的退款是保留两位小数
                                            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType== SRoundType.向下舍入到分)
                                            {
                                                this.txtAmt.Text = Convert.ToString(Math.Floor(realSalesAmt * 100) / 100);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    this.txtAmt.Text = "0.00";
                                }
                                // DiffAmt and SalesQty are updated only when txtPrice parses;
                                // otherwise they keep their previous values.
                                DiffAmt = DataParse.GetDecimal(this.txtAmt.Text, 2);
                                SalesQty = weight;
                            }
                        }
                    }
                }
                else
                {
                    // Empty weight text gives a 0.00 refund but leaves SalesQty as it was.
                    this.txtAmt.Text = "0.00";
                }
                this.txtAmt.TextChanged += new System.EventHandler(this.txtAmt_TextChanged);
                this.txtWeight.TextChanged += new System.EventHandler(this.txtWeight_TextChanged);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without DialogResult.OK; FormClosing stops the timer.
            this.Close();
        }

        /// <summary>
        /// 输入框回车验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWeight_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms only when the weight text parses as a decimal; otherwise the key is
            // ignored.
            if (e.KeyCode == Keys.Return)
            {
                string qty = this.txtWeight.Text.Trim();
                if (!string.IsNullOrEmpty(qty))
                {
                    decimal weight = 0.000M;
                    if (decimal.TryParse(qty, out weight))
                    {
                        this.btnOK.PerformClick();
                    }
                }
            }
        }
        /// <summary>
        /// 验证商品重量输入值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            string weightSum = this.txtWeight.Text.Trim();
            // Setting Handled drops the key; a point is refused as the first character or when the
            // text already has one.
            if (string.IsNullOrEmpty(weightSum) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(weightSum) && e.KeyChar == '.' && weightSum.Contains("."))
            {
                e.Handled = true;
                return;
            }
            //验证长度
            if (!string.IsNullOrEmpty(weightSum) && weightSum.Length >= 8 && e.KeyChar != (char)8)
            {
                // Eight characters is the cap, matching the box's MaxLength; backspace, char 8, is
                // still let through.
                e.Handled = true;
                return;
            }
            //验证小数点后位数
            if (weightSum.Contains(".") && (e.KeyChar != (char)8))
            {
                // With a point present and nothing selected, a key is refused once three digits
                // follow the point, so 1.23 accepts one more digit and 1.234 accepts none; a
                // selection lifts the limit because typing replaces it.
                if (string.IsNullOrEmpty(this.txtWeight.SelectedText))
                {
                    string last = weightSum.Substring(weightSum.LastIndexOf('.') + 1);
                    if (last != null && last.Length > 2)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                // The digit-only filter sits in the else branch, so it applies only while the text
                // has no point yet; backspace and the point itself pass.
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != (char)8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 弹窗取重窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TakeWeightFormClosing(object sender, FormClosingEventArgs e)
        {
            //关闭定时器进行取重
            TakeWeightTimer.Enabled = false;
            // Runs on every close path, so polling stops whether the form closes through Cancel,
            // OK or the settings dialog.
            TakeWeightTimer.Stop();

            if (SysConfig.GetInstance().OpenDebug)
            {
                Log.SaveLogByElec("弹窗取重,窗体Closing事件,自动时钟已关闭...");
            }
        }

        /// <summary>
        /// 上方panel的按下移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {

            // Wired to panel1, the body panel; releases the mouse from the panel, then sends the
            // message to the form's own handle.
            FrmTakeWeightReturn.ReleaseCapture();
            FrmTakeWeightReturn.SendMessage(base.Handle, 0xa1, 2, 0);

        }
        /// <summary>
        /// 下方panel的按下移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {

            // Wired to panelTitle's MouseDown; same call pair as panel1_MouseDown.
            FrmTakeWeightReturn.ReleaseCapture();
            FrmTakeWeightReturn.SendMessage(base.Handle, 0xa1, 2, 0);

        }

        /// <summary>
        /// 重量归零按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (HardConfig != null && HardConfig.LinkElecScale)
            {
                // The reset command goes to the scale only when one is linked; otherwise the
                // button does nothing.
                WeightUtil.GetInstance().SendElecCmd(SendType.Reset);
            }
        }

        private void txtWeight_Enter(object sender, EventArgs e)
        {
            this.txtWeight.Focus();
        }
        private void PicHandClick(object sender, EventArgs e)
        {
            // Focus and selection come first so that, once manual mode is on, typing replaces the
            // current weight.
            this.txtWeight.Focus();
            this.txtWeight.SelectAll();
            TakeWeight();
        }

        private void TakeWeight()
        {
            #region 电子秤对接 

            // Each call flips manual mode and swaps the icon between Sync and UnSync to show the
            // new state.
            handFlag = !handFlag;
            picHand.BackgroundImageLayout = ImageLayout.Stretch;
            picHand.BackgroundImage = handFlag ? ResourceMain.Sync : ResourceMain.UnSync;

            Log.SaveLogByBusiness(string.Format("当前用户{0},{1}手动取重开关", StaffCode,
                (handFlag ? "打开" : "关闭")));
            //打开时
            if (handFlag)
            {
                if (HardConfig != null && HardConfig.LinkElecScale)
                {
                    // Turning manual mode on pauses polling so scale readings stop overwriting
                    // typed weights.
                    TakeWeightTimer.Enabled = false;
                }
            }
            else
            {
                //聚焦金额文本框
                this.txtAmt.Focus();
                // Turning it off resumes polling whenever a scale is linked, even if
                // FrmTakeWeightShown did not start the timer because no readings were present
                // then.
                if (HardConfig != null && HardConfig.LinkElecScale)
                {
                    //打开定时器
                    TakeWeightTimer.Enabled = true;
                }
            }
            #endregion


        }

        private void picSetUp_Click(object sender, EventArgs e)
        {
            FrmElecSetting o = new FrmElecSetting();
            o.BtnShowFlag = false;
            SysConfig.GetInstance().EntranceMarking = true;
            o.StartPosition = FormStartPosition.CenterScreen;
            o.ShowDialog();
            // A Yes result from the settings dialog closes this form, which stops the timer
            // through FormClosing.
            if (o.DialogResult==DialogResult.Yes)
            {
                Close();
            }
        }

        private void FrmTakeWeight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This form-level Enter checks txtAmt rather than txtWeight: a parsable amount
                // clicks OK, an empty one shows a message and focuses txtAmt, and unparsable text
                // is ignored.
                string qty = this.txtAmt.Text.Trim();
                if (!string.IsNullOrEmpty(qty))
                {
                    decimal amount = 0.00M;
                    if (decimal.TryParse(qty, out amount))
                    {
                        this.btnOK.PerformClick();
                    }
                }
                else if (string.IsNullOrEmpty(qty))
                {
                    DrasaRiaMessageBox.ShowMsg("商品金额不允许为空.", "商品取重");
                    this.txtAmt.Focus();
                }
            }
        }

        /// <summary>
        /// 鼠标点击信息
        /// </summary>
        public class MouseEventArgsParameter
        {
            /// <summary>
            /// Pairs a mouse event's arguments with the control it came from; the constructor just
            /// stores both.
            /// </summary>
            public MouseEventArgsParameter(MouseEventArgs args, Control control)
            {
                MouseEventArgs = args;
                Control = control;
            }

            /// <summary>
            /// 鼠标
            /// </summary>
            public MouseEventArgs MouseEventArgs { get; set; }

            /// <summary>
            /// 控件
            /// </summary>
            public Control Control { get; set; }
        }

    }
}

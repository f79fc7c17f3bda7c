/*
 * Modal dialog that turns a weight into a priced count of portions for one sale line. The weight
 * comes from a linked scale, polled by a timer, or is typed in. When accumulation is on, weight
 * already counted on earlier lines is subtracted first. The net weight is cut down to whole
 * portions using the per-portion weight, and those portions are priced. The price, weight and
 * amount boxes recompute one another through TextChanged handlers that detach each other while
 * they write. On confirm the input is checked, a changed price may be written to the item cache,
 * local database or cloud, and the sale line is updated; SalesQty then holds the portion count. A
 * manual mode pauses polling and lets the cashier recalibrate and save the per-portion weight.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.Properties;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Results go back through DialogResult, the public SalesQty and the SalesDetailMaster passed
    /// in, which is changed in place. Cancel sets SalesQty to 0 before closing.
    /// </summary>
    public class FrmTransWeight : DrasaRia.BaseForm
    {
        /// <summary>
        /// Stores the arguments and shows the item name and unit. It seeds the price box from the
        /// line's retail price and reads the per-portion weight from the line, not from the item.
        /// Nothing is computed yet, because the weight box is still empty.
        /// </summary>
        public FrmTransWeight(SalesDetailMaster objDtail, List<SalesDetailMaster> lstSales, bool changeQty, decimal currentSumWeight, ItemMaster obj)
        {
            InitializeComponent();
            this.ObjDetail = objDtail;
            this.LstSales = lstSales;
            this.SumWeight = currentSumWeight;
            this.ChangeQty = changeQty;
            this.Item = obj;
            // Number of decimals used to round converted scale readings and weights derived from
            // the amount.
            this.QtyNumber = this.BaseConfig.QtyNumber;

            // RetailPrice is kept apart from the price box. BtnOKClick compares the box with it to
            // detect a price edit, and txtAmt_TextChanged divides by it.
            this.RetailPrice = ObjDetail.RetailPrice;
            string stritem = objDtail.ItemName;
            // Names longer than 12 characters are cut to 10 so the label fits. Names of 11 or 12
            // characters are kept whole.
            if (stritem.Length > 12)
            {
                stritem = stritem.Substring(0, 10);
            }
            // Example: a 15-character name is shown as its first 10 characters, then "/" and the
            // unit name.
            lblItem.Text = "商品:" + stritem + "/" + ObjDetail.UnitName;

            //保存查询价格触发文本框事件
            this.txtPrice.TextChanged -= txtPrice_TextChanged;
            // Example: a retail price of 3.5 is shown as 3.50. The handler is off here, so no
            // amount is computed yet.
            this.txtPrice.Text = RetailPrice.ToString("N2");
            this.txtPrice.TextChanged += txtPrice_TextChanged;

            // FrmTransWeightLoad is hooked here rather than in InitializeComponent. It wires the
            // numeric keypad and sets the price box state through GetItemStatus.
            this.Load += FrmTransWeightLoad;

            // Read from the shared base configuration. Only the exact string "1" disables the
            // weight box.
            string currentStoreSetting = this.BaseConfig.BaseIsChangeWeight;
            this.label5.Visible = false;
            // A store setting of "1" locks manual weight entry, so only the scale can supply the
            // weight.
            if (currentStoreSetting == "1")
            {
                this.txtWeight.Enabled = false;
                this.label5.Visible = true;
            }

            // GrossWeight is the per-portion weight that Portions divides by. A value of 0 or less
            // makes every conversion return the weight unchanged.
            GrossWeight = ObjDetail.grossWeight;

            // The handler is attached once per dialog. The timer only starts in
            // FrmTakeWeightShown, and only when readings are already buffered.
            TakeWeightTimer.Tick += TakeWeightTimerTick;

            var unitName = "千克";
            // A factor of exactly 2 means the scale reads in jin. Any other factor is labelled
            // kilograms.
            if (HardConfig.LinkElecScaleXS.Equals(2M))
            {
                unitName = "斤";
            }
            // Example: a per-portion weight of 0.250 with factor 2 shows the label with 0.250
            // followed by the jin unit.
            lblUnType.Text = $"每份重量:{GrossWeight}{unitName}";
            lblUnitName.Text = unitName;
        }

        /// <summary>
        /// 按给定的销售价称重(FrmTakeWeight)
        /// </summary>
        protected FrmTransWeight(decimal salesPrice, SalesDetailMaster objDtail, List<SalesDetailMaster> lstSales, bool changeQty, decimal currentSumWeight, ItemMaster obj)
            : this(objDtail, lstSales, changeQty, currentSumWeight, obj)
        {
            // Runs after the public constructor has finished, so this given price replaces the
            // line's retail price both in RetailPrice and in the box.
            this.RetailPrice = salesPrice;
            // With byWeight set, Portions returns the weight itself. The portions box and the
            // amount are then based on weight, not on whole portions.
            this.byWeight = true;
            // The per-portion label is hidden because no portion conversion happens in this mode.
            this.lblUnType.Visible = false;
            // Detached again so that rewriting the price does not recompute the amount while the
            // weight box is still empty.
            this.txtPrice.TextChanged -= txtPrice_TextChanged;
            this.txtPrice.Text = RetailPrice.ToString("N2");
            this.txtPrice.TextChanged += txtPrice_TextChanged;
        }

        public int weightNumber = 0;

        public bool IsOpenPrint;
        #region 属性
        /// <summary>
        /// 商品价格
        /// </summary>
        public decimal RetailPrice { get; set; }

        /// <summary>
        /// 商品数量
        /// </summary>
        public decimal SalesQty { get; set; }

        /// <summary>
        /// 取几位小数
        /// </summary>
        public int QtyNumber { get; set; }

        /// <summary>
        /// 销售明细对象
        /// </summary>
        public SalesDetailMaster ObjDetail { get; set; }

        /// <summary>
        /// 商品主档
        /// </summary>
        public ItemMaster Item { get; set; }

        /// <summary>
        /// 销售明细集合
        /// </summary>
        public List<SalesDetailMaster> LstSales { get; set; }

        /// <summary>
        /// 获取销售明细中称重类型的商品重量总和
        /// </summary>
        private decimal SumWeight { get; set; }

        /// <summary>
        /// 是否改单价数量
        /// </summary>
        private bool ChangeQty { get; set; }

        /// <summary>
        /// 合并取重倍数
        /// </summary>
        public decimal MapQty { get; set; } = 1;

        /// <summary>
        /// Taken from the shared SysConfig instance when the form is created. Conversion factor,
        /// accumulation, auto-confirm and scale linkage are all read from it.
        /// </summary>
        private HardwareSettingMaster HardConfig { get; set; } = DrasaRia.SysConfig.GetInstance().G_hardwareConfig;

        /// <summary>
        /// Also taken from SysConfig when the form is created. It supplies QtyNumber and the store
        /// setting that locks the weight box.
        /// </summary>
        private BaseParamMaster BaseConfig = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig;
        /// <summary>
        /// 每份商品重量
        /// </summary>
        private decimal GrossWeight { get; set; } = 0.000M;

        /// <summary>
        /// 取重(FrmTakeWeight): 数量就是重量,不换算份数
        /// </summary>
        private bool byWeight;

        /// <summary>
        /// 重量换算的数量: 按每份重量取整份数; 取重或没有每份重量的商品就是重量本身
        /// </summary>
        private decimal Portions(decimal weight)
        {
            // Truncation rounds toward zero, so no partial portion is ever counted. Example: 0.950
            // / 0.300 = 3.166 gives 3. A negative net weight of -0.500 gives -1, not -2.
            return byWeight || GrossWeight <= 0 ? weight : Math.Truncate(weight / GrossWeight);
        }

        #endregion 属性

        /// <summary>
        /// 称重动态更新数量、金额的属性
        /// </summary>
        private Timer TakeWeightTimer = new Timer();

        #region 事件
        /// <summary>
        /// 监听当前编辑的文本框事件
        /// </summary>
        public string strUserFocus = "0";
     

        #region 窗体加载事件
        /// <summary>
        /// Runs before Shown. It puts watermarks on the amount and price boxes and paints the
        /// background if an image path comes back. It colours the title bar, subscribes to the
        /// keypad, and then applies the item's price and quantity flags.
        /// </summary>
        private void FrmTransWeightLoad(object sender, EventArgs e)
        {
            TextBoxTool.SetWatermark(this.txtAmt, "请输入金额");
            TextBoxTool.SetWatermark(this.txtPrice, "请输入价格");
            string imagefile = string.Empty;
            // An empty path means no image is available, and the panel keeps its designer white
            // background.
            imagefile = Utils.GetFilePath("icon/SalesPic/takeweight.png");
            if (!string.IsNullOrEmpty(imagefile))
            {
                this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel1.BackgroundImage = Image.FromFile(imagefile);
            }
            this.panelTitle.BackColor = GetColor();
            // Hooked here rather than in the constructor. Keypad presses reach NumKeyKeyBoard only
            // after the form has loaded.
            this.NumKey.KeyBoard += new UcNumKey.KeyBoardEventHandler(this.NumKeyKeyBoard);
            // GetItemStatus sets the focus, but FrmTakeWeightShown runs later and moves focus to
            // the weight box. Its lasting effect is whether the price box is enabled, plus the
            // initial strUserFocus.
            this.GetItemStatus();
        }
        #endregion 窗体加载事件

        /// <summary>
        /// Runs once the dialog is first shown. It starts scale polling if possible, then puts
        /// focus on the weight box with its text selected, so a typed weight replaces the current
        /// one.
        /// </summary>
        private void FrmTakeWeightShown(object sender, EventArgs e)
        {
            this.txtAmt.Focus();
            if (this.HardConfig != null && this.HardConfig.LinkElecScale)
            {
                // The poll starts only when a scale is linked and at least one reading is already
                // buffered. Otherwise the weight must be typed in.
                if (CommonFormSet.GetInstance().LstWeight != null && CommonFormSet.GetInstance().LstWeight.Count > 0)
                {
                    // The timer is a WinForms timer, so each tick runs on the UI thread. It calls
                    // SetWeightText about every 50 ms.
                    this.TakeWeightTimer.Enabled = true;
                    this.TakeWeightTimer.Interval = 50;
                    this.TakeWeightTimer.Start();
                }
            }
            // Replaces the weight box font with a new instance of the designer's 30-point font.
            this.txtWeight.Font = new Font("Impact", 30);
            // Focusing here fires txtWeight_Enter, which sets strUserFocus to "1" whatever
            // GetItemStatus chose.
            this.txtWeight.Focus();
            this.txtWeight.SelectAll();


            // The manual toggle and its label appear only when the system allows manual weighing.
            // PicHandClick checks the same flag again.
            this.picHand.Visible = DrasaRia.SysConfig.GetInstance().IsManualTakeWeight;
            this.lblHand.Visible = DrasaRia.SysConfig.GetInstance().IsManualTakeWeight;
        }

        /// <summary>
        /// 取重时钟事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TakeWeightTimerTick(object sender, EventArgs e)
        {
            // GetLastWeight returns the most recent buffered reading as text. An empty or
            // unparsable value is handled inside SetWeightText.
            string strweight = CommonFormSet.GetInstance().GetLastWeight();
            SetWeightText(strweight);
        }

        /// <summary>
        /// Sets the starting focus from the item's price and quantity flags. A fixed-price item
        /// opens on the price box; other items open on the weight box with price editing off. Flag
        /// values other than "0" or "1" leave the designer defaults in place.
        /// </summary>
        private void GetItemStatus()
        {
            //0 不定价 不定量
            if (this.Item.UnPrice.Equals("0") && this.Item.UnQuantity.Equals("0"))
            {
                // Price editing is disabled, so the cashier can only change the weight. The amount
                // then follows from the item's stored price.
                this.txtPrice.Enabled = false;
                this.strUserFocus = "1";
                this.txtWeight.Focus();
                this.txtWeight.Select();
                return;
            }

            //1 定价不定量
            if (this.Item.UnPrice.Equals("1") && this.Item.UnQuantity.Equals("0"))
            {
                // Only UnPrice decides the result. Cases 0 and 2 end in the same state, and so do
                // cases 1 and 3, whatever UnQuantity holds.
                this.txtPrice.Enabled = true;
                this.strUserFocus = "0";
                this.txtPrice.Focus();
                this.txtPrice.Select();
                return;
            }

            //2 定量不定价
            if (this.Item.UnPrice.Equals("0") && this.Item.UnQuantity.Equals("1"))
            {
                this.txtPrice.Enabled = false;
                this.strUserFocus = "1";
                this.txtWeight.Focus();
                this.txtWeight.Select();
                return;
            }

            //3 定价定量
            if (this.Item.UnPrice.Equals("1") && this.Item.UnQuantity.Equals("1"))
            {
                this.txtPrice.Enabled = true;
                this.strUserFocus = "0";
                this.txtPrice.Focus();
                this.txtPrice.Select();
                return;
            }
        }

        /// <summary>
        /// 数字键盘按下时，光标回到当前编辑的文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumKeyKeyBoard(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            // strUserFocus "0" is price, "1" is weight, "2" is portions. The keypad returns focus
            // to the last edited box. Portions get focus only while the manual toggle is visible.
            if (this.strUserFocus == "0")
            {
                // Returning focus to the last edited box lets keypad input land where the cashier
                // was typing.
                this.txtPrice.Focus();
                return;
            }
            if (this.strUserFocus == "1")
            {
                this.txtWeight.Focus();
                return;
            }
            if (this.picHand.Visible)
            {
                // With the toggle hidden, the keypad leaves focus where it is for the portions
                // box.
                this.txtGrossWeight.Focus();
            }
        }

        #region 设置重量文本框值 - 电子秤
        /// <summary>
        /// 辅助窗体显示重量数值
        /// </summary>
        /// <param name="weightData">数值参数</param>
        private delegate void UpdateWeightText(string weightData);
        /// <summary>
        /// Called from the timer. If it is reached off the UI thread, it waits until both text
        /// boxes have handles and then re-enters through Invoke. It returns early if either box is
        /// being disposed, so a reading arriving while the dialog closes is dropped.
        /// </summary>
        private void SetWeightText(string weightData)
        {
            if (this.InvokeRequired)
            {
                // Spins without sleeping until both text boxes have window handles. It exits early
                // only if one of them is being disposed.
                while (!this.txtWeight.IsHandleCreated || !this.txtAmt.IsHandleCreated)
                {

                    if (this.txtWeight.Disposing || this.txtWeight.IsDisposed)
                        return;
                    if (this.txtAmt.Disposing || this.txtAmt.IsDisposed)
                        return;
                }
                try
                {
                    // An exception from Invoke is swallowed, typically when the form closes
                    // between the handle check and the call.
                    this.Invoke(new UpdateWeightText(SetWeightText), new object[] { weightData });
                }
                catch
                {

                }
            }
            else
            {
                // Despite its name, weightMoney holds the parsed scale reading and then the
                // converted, offset-adjusted weight, never an amount.
                decimal weightMoney = 0.000M;
                decimal tmpWeight = 0.000M;

                // Stays 0 unless accumulation is on. The subtraction further down then has no
                // effect.
                decimal myCurrentSumWeight = 0.000M;//当前我的总重量
                // An empty reading clears the weight and shows a zero amount, so a stale amount is
                // never left on screen.
                if (string.IsNullOrEmpty(weightData))
                {
                    this.txtWeight.Text = "";
                    this.txtAmt.Text = "0.00";
                    return;
                }
                // An unparsable reading falls through to the final else, which shows zero weight
                // and zero amount.
                if (decimal.TryParse(weightData, out weightMoney))
                {

             
                    // Accumulation is on only for the exact string "Y".
                    if (HardConfig.LinkElecAccum.Equals("Y"))
                    {
                        if (ChangeQty)
                        {
                            // When the dialog edits an existing line, the caller passes the
                            // running total. For a new line it is recomputed from the sale list.
                            myCurrentSumWeight = this.SumWeight;
                        }
                        else
                        {
                            // Sums the unflagged weighed lines of the current sale. A line skipped
                            // by CheckFlag no longer counts toward the offset.
                            myCurrentSumWeight = GetSalesItemsWeight();
                        }
                    }
                    //进行换算
                    weightMoney = Math.Round(Math.Truncate(HardConfig.LinkElecScaleXS * weightMoney * 1000) * 0.001M, QtyNumber);
                    tmpWeight = weightMoney;
                    // orgNumback keeps the converted reading before the offset is taken off, so
                    // the empty-pan check sees the raw scale value.
                    var orgNumback = tmpWeight;
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.IsRestartElecAccum)
                    {
                        // A near-empty scale (0 to 0.003 after conversion) while earlier weight is
                        // still counted means the pan was cleared. The offset is then dropped and
                        // every sale line is flagged, so GetSalesItemsWeight skips them from now
                        // on.
                        if (myCurrentSumWeight > 0 && orgNumback >= 0 && orgNumback <= 0.003M)
                        {
                            myCurrentSumWeight = 0;
                            // This changes the caller's sale line objects directly, so the flag
                            // remains after this dialog closes.
                            LstSales.ForEach(p => p.CheckFlag = true); 
                        }
                    }
                    // With accumulation on, the weight already on the scale from earlier lines is
                    // subtracted, so the box shows only the newly added goods. Example: reading
                    // 1.500, earlier lines 0.800, shown 0.700.
                    weightMoney -= myCurrentSumWeight;
                    // With its handler attached, this assignment runs txtWeight_TextChanged. That
                    // handler sets SalesQty to the shown weight, and BtnOKClick later validates
                    // that value.
                    this.txtWeight.Text = weightMoney.ToString();
                    if (DrasaRia.SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        // The same net weight is shown on the customer-facing second screen when
                        // one is open.
                        DrasaRia.SysConfig.GetInstance().G_frmSecondScreen.SetWeight(weightMoney.ToString());
                    }

                    // The portion count is always rounded down. Example: 0.950 on the scale with
                    // 0.300 per portion gives 3 portions, and only those 3 are priced.
                    var qty = Portions(weightMoney);
                    // The portions box has no TextChanged handler, so writing it here does not
                    // trigger further recalculation.
                    this.txtGrossWeight.Text = qty.ToString();

                    // The amount is only recomputed when the price box holds text. An empty price
                    // resets both boxes in the matching else.
                    string strPrice = this.txtPrice.Text.Trim();
                    if (!string.IsNullOrEmpty(strPrice))
                    {
                        decimal decPrice = 0.000M;
                        if (decimal.TryParse(strPrice, out decPrice))
                        {
                            this.txtAmt.TextChanged -= txtAmt_TextChanged;
                            // The amount is portions times unit price, not weight times price. The
                            // handler is detached first so writing the amount does not run
                            // txtAmt_TextChanged and recompute the weight from it.
                            this.txtAmt.Text = Math.Round(qty * decPrice, 2, MidpointRounding.AwayFromZero).ToString();
                            // With the "bottom" rounding type the amount is cut to whole cents
                            // instead. Example: 3 x 3.335 = 10.005 becomes 10.00 here, while the
                            // line above gives 10.01.
                            if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.bottom)
                            {
                                this.txtAmt.Text = (Math.Floor(qty * decPrice * 100) / 100).ToString();
                            }
                            this.txtAmt.TextChanged += txtAmt_TextChanged;

                            //自动确认
                            if (HardConfig.AutoConfirm == ElecAutoConfirm.自动确认重量 && weightMoney > 0)
                            {
                                //不定量不定价时不允许自动保存
                                if (Item.UnPrice.Equals("1") || Item.UnQuantity.Equals("1"))
                                {
                                    // Auto-confirm goes on only when neither UnPrice nor
                                    // UnQuantity equals "1". Otherwise the cashier must confirm by
                                    // hand.
                                    return;
                                }

                                // Confirmation fires only after IsStable has seen enough identical
                                // readings. Each tick adds one sample, so at a 50 ms interval this
                                // takes about 300 ms.
                                if (IsStable(weightMoney.ToString()))
                                {
                                    // This goes through the full BtnOKClick validation. If a check
                                    // fails, a message appears, the dialog stays open and the
                                    // timer keeps polling.
                                    this.btnOK.PerformClick();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Writing "0.000" runs txtWeight_TextChanged. With an empty price it
                        // leaves SalesQty unchanged and the amount stays as written.
                        this.txtWeight.Text = "0.000";
                        this.txtAmt.Text = "0.00";
                        return;
                    }
                }
                else
                {
                    // Zero values are shown for an unparsable reading, so stale numbers are not
                    // left on screen.
                    this.txtWeight.Text = "0.000";
                    this.txtAmt.Text = "0.00";
                }
            }
        }
        #endregion 设置重量文本框值 - 电子秤

        #region 判断是否稳定电子秤
        /// <summary>
        /// Readings kept for the stability check. This list belongs to the dialog, is never
        /// cleared, and is separate from the shared LstWeight buffer.
        /// </summary>
        private List<string> lstWeight = new List<string>();

        /// <summary>
        /// Keeps a sliding window of the last five readings. It returns true only when the window
        /// is already full and all five values are equal. The value passed in on that successful
        /// call is not added to the window.
        /// </summary>
        private bool IsStable(string stableWeight)
        {
            // The check runs before the new sample is added. A stable reading is therefore
            // reported on the sixth call, once the five earlier samples match.
            if (lstWeight.Count >= 5 && lstWeight.Distinct().Count() == 1)
            {
                //跳出
                return true;
            }
            // Once five samples are held, the oldest is dropped before the newest is added, so the
            // window stays at five.
            if (lstWeight.Count >= 5)
            {
                lstWeight.RemoveAt(0);
            }
            lstWeight.Add(stableWeight);

            // A true result adds nothing, so the window is unchanged and the next call sees the
            // same five values and returns true again.
            return false;
        }
        #endregion 判断是否稳定

        #region 确认
        /// <summary>
        /// Checks in order: price, amount and weight text present; portions parse; price not zero;
        /// SalesQty positive; amount limit; lowest price. Only then does it write prices and the
        /// line, stop the timer and set DialogResult.
        /// </summary>
        private void BtnOKClick(object sender, EventArgs e)
        {
            string strPrice = this.txtPrice.Text.Trim();
            string strAmt = this.txtAmt.Text.Trim();
            string strWeight = this.txtWeight.Text.Trim();
            if (string.IsNullOrEmpty(strPrice))
            {
                DrasaRiaMessageBox.ShowMsg("商品价格不允许为空.", "商品取重");
                this.txtPrice.Focus();
                return;
            }
            if (string.IsNullOrEmpty(strAmt))
            {
                DrasaRiaMessageBox.ShowMsg("商品金额不允许为空.", "商品取重");
                this.txtAmt.Focus();
                return;
            }
            if (string.IsNullOrEmpty(strWeight))
            {
                DrasaRiaMessageBox.ShowMsg("商品重量不允许为空.", "商品取重");
                this.txtWeight.Focus();
                return;
            }
            // The portions box must parse because SalesQty is replaced by its value at the end. An
            // empty box stops confirmation here.
            if (!decimal.TryParse(this.txtGrossWeight.Text.Trim(), out _))
            {
                DrasaRiaMessageBox.ShowMsg("商品份数不正确.", "商品取重");
                this.txtGrossWeight.Focus();
                return;
            }
            decimal dprice = 0;
            if (decimal.TryParse(strPrice, out dprice))
            {
                if (dprice == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("商品价格不允许为0.", "商品取重");
                    this.txtPrice.Focus();
                    return;
                }
            }
            // SalesQty is the weight set by the last TextChanged handler that ran, not a fresh
            // parse of the weight box.
            if (SalesQty == 0)
            {
                DrasaRiaMessageBox.ShowMsg("商品重量不允许为0.", "商品取重");
                this.txtWeight.Focus();
                return;
            }
            if (SalesQty < 0)
            {
                DrasaRiaMessageBox.ShowMsg("商品重量不允许为负数.", "商品取重");
                this.txtWeight.Focus();
                return;
            }
            // The limit is measured on weight times unit price, even though the amount shown is
            // based on portions.
            if (SalesQty * dprice > 1000000)
            {
                DrasaRiaMessageBox.ShowMsg("商品金额不允许超过100万.", "商品取重");
                return;
            }
            // Store-wide flag from the base configuration that turns the lowest-price rule on.
            bool endLow = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.IsLowestPrice;
            // The lowest-price rule applies only when the price was changed in this dialog, the
            // store setting is on, and the new price is below the item's floor.
            if (this.RetailPrice != dprice && endLow && dprice < this.Item.lowestPrice)
            {
                DrasaRiaMessageBox.ShowMsg("不允许低于最低销价,\r\n请前往云后台更改参数设置'最低售价限制'");
                return;
            }

            // The price is written back when it changed, or when the item or line is marked
            // PriceIsZero. The cached item itself is updated only when neither is PriceIsZero and
            // the cart-only price mode is off.
            if (this.RetailPrice != dprice || this.Item.PriceIsZero || this.ObjDetail.PriceIsZero)
            {
                //将修改后价格存储到内存商品对象中
                if (DrasaRia.SysConfig.GetInstance().G_LstItemCache != null && DrasaRia.SysConfig.GetInstance().G_LstItemCache.Count > 0)
                {
                    // Looked up by Id in the shared item cache. A missing item leaves Item as the
                    // instance passed in.
                    var cachedItem = DrasaRia.SysConfig.GetInstance().G_LstItemCache.Find(p => p.Id.Equals(this.Item.Id));
                    // When the item is found in the shared cache, that cached object replaces
                    // Item. Later writes and RefreshCacheItem then act on the shared instance.
                    if (cachedItem != null && !this.Item.PriceIsZero && !this.ObjDetail.PriceIsZero && !SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                    {
                        cachedItem.RetailPrice = dprice;
                        // In wholesale mode the first wholesale price is set as well, so the new
                        // price also applies to wholesale sales.
                        if (DrasaRia.SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.批发)
                        {
                            cachedItem.WholePrice1 = dprice;
                        }
                        this.Item = cachedItem;
                    }
                }
                else
                {
                    // Without a cache, the passed-in item is changed directly under the same
                    // PriceIsZero and cart-only conditions.
                    if (!this.Item.PriceIsZero && !this.ObjDetail.PriceIsZero && !SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                    {
                        this.Item.RetailPrice = dprice;
                        if (DrasaRia.SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.批发)
                        {
                            this.Item.WholePrice1 = dprice;
                        }
                    }
                }
                //不定价时 价格
                if (Item.PriceQtyType == UnPriceQtyType.定量不定价 || Item.PriceQtyType == UnPriceQtyType.不定价不定量)
                {
                    // This text is built before the line's prices are overwritten.
                    // Item.RetailPrice may already hold the new value if it was updated above.
                    string logText = string.Format("用户{0}修改商品{1}价格，原零售价：{2}->修改为：{3}", this.StaffCode, this.Item.ItemName, Item.RetailPrice, dprice);
                    // Every price field of the line is set to the confirmed price. Later member
                    // and wholesale logic then starts from the same value.
                    ObjDetail.ShopSalesPrice = ObjDetail.OrgSalesPrice = ObjDetail.SellingPrice = ObjDetail.RetailPrice = ObjDetail.SalesPrice = dprice;
                    if (DrasaRia.SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.批发)
                    {
                        // In wholesale mode the log text is rebuilt with the wholesale price, and
                        // all five wholesale price levels on the line take the new price.
                        logText = string.Format("用户{0}修改商品{1}价格，原批发价：{2}->修改为：{3}", this.StaffCode, this.Item.ItemName, Item.WholePrice1, dprice);
                        this.ObjDetail.WholePrice1 = this.ObjDetail.WholePrice2 = this.ObjDetail.WholePrice3 = this.ObjDetail.WholePrice4 = this.ObjDetail.WholePrice5 = dprice;
                    }
                    // The log is written whether or not the price is pushed out further below.
                    DrasaRia.TLog.Log.SaveLogByBusiness(logText);

                    // With this setting on, member and wholesale prices on the line are forced to
                    // the retail price, so a member checkout cannot reprice the item.
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                    {
                        DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("会员结账时,按零售价{0}销售", dprice));

                        // Reads ObjDetail.RetailPrice, which was just set to dprice, so all VIP
                        // and wholesale levels equal the confirmed price.
                        ObjDetail.VIPPrice2 = ObjDetail.VIPPrice3 = ObjDetail.VIPPrice4 = ObjDetail.VIPPrice5 = ObjDetail.VIPPrice = ObjDetail.RetailPrice;
                        this.ObjDetail.WholePrice1 = this.ObjDetail.WholePrice2 = this.ObjDetail.WholePrice3 = this.ObjDetail.WholePrice4 = this.ObjDetail.WholePrice5 = ObjDetail.RetailPrice;
                    }

                    // The price is pushed out only while handSyncFlag is set. Standalone stores
                    // write to the local database; connected stores call the cloud. In cart-only
                    // price mode only a message is shown.
                    if (this.handSyncFlag)
                    {
                        // Starts as the failure text. Only the standalone local update below
                        // changes it to the exact success text.
                        string strMes = "失败";
                        //连接单机版存入本地
                        if (SysConfig.GetInstance().StoreSysCodeIsNull)
                        {
                            //-1修改失败,0修改成功
                            if (!SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                            {
                                // The local update reports 0 or more on success. A negative result
                                // leaves strMes at its failure text.
                                if (ItemBLL.getInstance().UpItemUnPrice(this.Item.ItemCode, dprice) >= 0)
                                {
                                    strMes = "成功";
                                    DrasaRia.TLog.Log.SaveLogByBusiness(logText + "单机版更新本地商品价格!");
                                }
                            }
                        }//联网同步到云端
                        else
                        {
                            //价格需要同步到服务器
                            if (!SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                            {
                                // Connected stores push the price to the cloud. On success the
                                // cloud path also updates the local database.
                                SaveItemByCloud(dprice, ref strMes);
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("更新当前购物车价格成功!");
                            }
                        }
                        // ItemChange is raised only when the local standalone update reported
                        // success. SaveItemByCloud sets a different success text, so it does not
                        // match here.
                        if (strMes.Equals("成功"))
                        {
                            DrasaRia.SysConfig.GetInstance().ItemChange = true;
                        }
                    }
                }
                //刷新内存中商品价格
                CommonFormSet.RefreshCacheItem(Item);
            }

            // Logs that manual weighing was on at confirm time, together with the confirmed price.
            if (handFlag)
            {
                DrasaRia.TLog.Log.SaveLogByBusiness($"用户{this.StaffCode}开启了手动取重，获取的价格：{dprice}，重量：{0}");
            }

            //份数临时方案
            ObjDetail.VirtualTare = GrossWeight;
            // The per-portion weight goes into both fields. GetSalesItemsWeight later adds
            // VirtualTare to SalesQty for each weighed line, so it counts toward the accumulation
            // offset.
            ObjDetail.grossWeight = GrossWeight;//皮重
            if (DrasaRia.SysConfig.GetInstance().TradeType == TradeTypeEnum.SaveUpdate)
            {
                // In SaveUpdate trades, Define1 takes Define5's value on each confirm.
                ObjDetail.Define1 = ObjDetail.Define5;
            }

            // This repeats the zero-weight check on purpose. The earlier checks return before it,
            // so it acts as a second guard around the timer stop and the result.
            if (SalesQty <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("商品重量不允许为0", "商品取重");
                this.txtWeight.Focus();
                return;
            }
            // The timer is stopped before DialogResult is set. Otherwise a later tick could
            // rewrite the boxes or press OK again while the dialog is closing.
            TakeWeightTimer.Enabled = false;
            // Stopping after the DialogResult checks means a failed validation keeps the scale
            // polling.
            TakeWeightTimer.Stop();
            //用于计算价格重量
            ObjDetail.VirtualQty = SalesQty;
            // Order matters here. VirtualQty keeps the measured weight, and only afterwards is
            // SalesQty replaced by the portion count read from the portions box. The caller reads
            // SalesQty as portions.
            SalesQty = decimal.Parse(txtGrossWeight.Text);
            // Setting DialogResult closes the modal dialog. TakeWeightFormClosing then stops the
            // timer a second time and logs in debug mode.
            this.DialogResult = DialogResult.OK;
        }
        #endregion 确认

        #region 取重金额改变事件
        /// <summary>
        /// Other handlers detach this one while they write the amount. It therefore runs only on
        /// amount changes made outside those handlers.
        /// </summary>
        private void txtAmt_TextChanged(object sender, EventArgs e)
        {
            string strAmt = this.txtAmt.Text.Trim();
            if (!string.IsNullOrEmpty(strAmt))
            {
                decimal dec = 0;
                // An unparsable amount changes nothing. The weight, portions and SalesQty keep
                // their last values.
                if (decimal.TryParse(strAmt, out dec))
                {
                    // A zero retail price leaves the weight unchanged, which avoids dividing by
                    // zero.
                    if (RetailPrice != 0)
                    {
                        this.txtWeight.TextChanged -= txtWeight_TextChanged;
                        // Reverse calculation: the weight is derived as amount divided by the
                        // stored RetailPrice, not by the price currently in the box. The portion
                        // count follows from that weight. Example: amount 12.00 at 4.00 gives
                        // 3.000, and with 0.500 per portion that is 6 portions.
                        this.txtWeight.Text = Math.Round((dec / RetailPrice), QtyNumber).ToString();
                        // SalesQty is set directly because the weight box handler is detached and
                        // would not update it.
                        SalesQty = Math.Round((dec / RetailPrice), QtyNumber);
                        // Example: amount 12.00 at a stored price of 4.00 gives 3.000. With a
                        // per-portion weight of 0.500 the box shows 6.
                        this.txtGrossWeight.Text = Portions(SalesQty).ToString();
                        this.txtWeight.TextChanged += txtWeight_TextChanged;
                    }
                }
            }
        }
        #endregion 取重金额改变事件

        #region 取重重量改变事件
        /// <summary>
        /// Runs for typed weights, for keypad input, and for every scale reading that SetWeightText
        /// writes. It is the main place SalesQty is set from the weight.
        /// </summary>
        private void txtWeight_TextChanged(object sender, EventArgs e)
        {
            // Both handlers are detached while this one writes the amount, so the amount and
            // weight boxes do not update each other in a loop. They are re-attached at the end on
            // every path.
            this.txtAmt.TextChanged -= txtAmt_TextChanged;
            this.txtWeight.TextChanged -= txtWeight_TextChanged;

            string strWeight = this.txtWeight.Text.Trim();
            // An empty weight sets the amount to 0.00 but leaves SalesQty at its previous value.
            // BtnOKClick's empty-weight check stops confirmation in that case.
            if (!string.IsNullOrEmpty(strWeight))
            {
                decimal dec = 0.000M;
                if (decimal.TryParse(strWeight, out dec))
                {
                    string strPrice = this.txtPrice.Text.Trim();
                    if (!string.IsNullOrEmpty(strPrice))
                    {
                        decimal decPrice = 0.000M;
                        if (decimal.TryParse(strPrice, out decPrice))
                        {
                            // SalesQty is set only when both weight and price parse. An unparsable
                            // price keeps the previous quantity.
                            this.SalesQty = dec;
                            var GrossWeights = Portions(SalesQty);
                            this.txtGrossWeight.Text = GrossWeights.ToString();
                            // Example: weight 1.000 with a per-portion weight of 0.300 gives 3
                            // portions. At 2.50 each the amount is 7.50.
                            this.txtAmt.Text = Math.Round(GrossWeights * decPrice, 2, MidpointRounding.AwayFromZero).ToString();
                            if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.bottom)
                            {
                                // With bottom rounding the amount is cut, not rounded. Example: 3
                                // x 3.335 gives 10.00 instead of 10.01.
                                this.txtAmt.Text = (Math.Floor(GrossWeights * decPrice * 100) / 100).ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                this.txtAmt.Text = "0.00";
            }

            this.txtAmt.TextChanged += txtAmt_TextChanged;
            this.txtWeight.TextChanged += txtWeight_TextChanged;
        }
        #endregion 取重重量改变事件

        #region 取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // SalesQty is cleared so a caller reading it after cancel sees 0. Closing a modal
            // dialog this way returns DialogResult.Cancel.
            this.SalesQty = 0;
            this.Close();
        }
        #endregion 取消

        #region 按Enter确认输入的金额
        private void txtAmt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms only when the amount parses. Otherwise the key is ignored here and
            // nothing is shown.
            if (e.KeyCode == Keys.Enter)
            {
                string strAmt = this.txtAmt.Text.Trim();
                if (!string.IsNullOrEmpty(strAmt))
                {
                    decimal dec = 0;
                    if (decimal.TryParse(strAmt, out dec))
                    {
                        // PerformClick runs the full validation in BtnOKClick.
                        this.btnOK.PerformClick();
                    }
                }
            }
        }
        #endregion 按Enter确认输入的金额

        #region 按Enter确认输入的重量
        private void txtWeight_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the weight box confirms only for a weight that parses. Negative or zero
            // weights are rejected by BtnOKClick.
            if (e.KeyCode == Keys.Enter)
            {
                string strWeight = this.txtWeight.Text.Trim();
                if (!string.IsNullOrEmpty(strWeight))
                {
                    decimal dec = 0.000M;
                    if (decimal.TryParse(strWeight, out dec))
                    {
                        this.btnOK.PerformClick();
                    }
                }
            }
        }
        #endregion 按Enter确认输入的重量

        #region 控制textBox只能输入数字和小数 - 金额
        /// <summary>
        /// Keeps the amount numeric with at most one dot, no leading dot, and under eight
        /// characters. Key code 8 is backspace and is always let through.
        /// </summary>
        private void txtAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strAmt = this.txtAmt.Text.Trim();

            //第一位不能为.
            if (string.IsNullOrEmpty(strAmt) && e.KeyChar == '.')
            {
                // Setting Handled keeps the key from reaching the box.
                e.Handled = true;
                return;
            }

            //不能输入2个.
            if (!string.IsNullOrEmpty(strAmt) && e.KeyChar == '.' && strAmt.Contains("."))
            {
                e.Handled = true;
                return;
            }
            //支付金额最多为8位
            if (!string.IsNullOrEmpty(strAmt) && strAmt.Length >= 8 && e.KeyChar != 8)
            {
                // Example: with "1234.567" already typed (8 characters), every key except
                // backspace is refused.
                e.Handled = true;
                return;
            }
            // Once a dot exists, the check uses the current text without the new key. So two
            // decimals typed in already do not block a third, and amounts can reach three
            // decimals.
            if (strAmt.Contains(".") && e.KeyChar != 8)
            {
                if (string.IsNullOrEmpty(this.txtAmt.SelectedText))
                {
                    // Example: with "12.34" and no selection, the decimal part "34" has 2 digits,
                    // so a third is accepted. Once "12.345" is reached, further digits are
                    // refused.
                    string strResult = strAmt.Substring(strAmt.LastIndexOf('.') + 1);
                    if (strResult != null && strResult.Length > 2)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                // Without a dot, only digits, backspace and a dot pass. A dot is later subject to
                // the leading-dot and double-dot checks.
                if (!((e.KeyChar >= '0' && e.KeyChar <= '9')))
                {
                    //键盘进行様码判断,只能够输入数字和小数点
                    if (e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion 控制textBox只能输入数字和小数 - 金额

        #region 控制textBox只能输入数字和小数 - 重量
        /// <summary>
        /// Same rules as the amount box: no leading dot, one dot, at most 8 characters, and up to
        /// three decimals.
        /// </summary>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strWeight = this.txtWeight.Text.Trim();

            //第一位不能为.
            if (string.IsNullOrEmpty(strWeight) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }

            //不能输入2个.
            if (!string.IsNullOrEmpty(strWeight) && e.KeyChar == '.' && strWeight.Contains("."))
            {
                e.Handled = true;
                return;
            }
            //支付金额最多为8位
            if (!string.IsNullOrEmpty(strWeight) && strWeight.Length >= 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            if (strWeight.Contains(".") && e.KeyChar != 8)
            {
                if (string.IsNullOrEmpty(this.txtWeight.SelectedText))
                {
                    // Example: with "1.234" and no selection the decimal part has 3 digits, so a
                    // fourth is refused. With text selected the check is skipped, so typing
                    // replaces the selection.
                    string strResult = strWeight.Substring(strWeight.LastIndexOf('.') + 1);
                    if (strResult != null && strResult.Length > 2)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                if (!((e.KeyChar >= '0' && e.KeyChar <= '9')))
                {
                    //键盘进行様码判断,只能够输入数字和小数点
                    if (e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion 控制textBox只能输入数字和小数 - 重量

        #region 关闭窗体之前停止取重时钟

        private void TakeWeightFormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping on Closing covers every way the dialog shuts, including Cancel and the
            // settings dialog's close, so no tick writes to disposed boxes.
            TakeWeightTimer.Enabled = false;
            TakeWeightTimer.Stop();
            if (DrasaRia.SysConfig.GetInstance().OpenDebug)
            {
                Log.SaveLogByElec("弹窗取重,窗体Closing事件,自动时钟已关闭...");
            }
        }
        #endregion 关闭窗体之前停止取重时钟

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing mouse capture first lets the window manager take over the drag started by
            // the message below.
            DrasaRia.BaseForm.ReleaseCapture();
            // Sends the Win32 caption-click message so the borderless window can be dragged by
            // this panel.
            DrasaRia.BaseForm.SendMessage(this.Handle, 0xA1, 0x02, 0);
        }

        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            // Same drag handling for the title panel, which the designer wires to this handler.
            DrasaRia.BaseForm.ReleaseCapture();
            DrasaRia.BaseForm.SendMessage(this.Handle, 0xA1, 0x02, 0);
        }

        /// <summary>
        /// 获取销售商品中，称重商品的重量总和
        /// </summary>
        /// <returns></returns>
        private decimal GetSalesItemsWeight()
        {
            // Adds SalesQty plus VirtualTare for each line whose MeasureFlag is "Z" and which has
            // not been flagged by CheckFlag. Example: lines with 0.500 plus 0.100 and 0.200 plus 0
            // give 0.800.
            decimal tmpWeight = 0.000M;
            if (this.LstSales != null)
            {
                this.LstSales.ForEach(p =>
                {
                    if (p.MeasureFlag.Equals("Z") && !p.CheckFlag)//称重商品
                    {
                        tmpWeight += p.SalesQty + p.VirtualTare;
                    }
                });
            }
            // A negative total is flipped to positive. Example: lines summing to -0.300 give
            // 0.300.
            if (tmpWeight < 0)
                tmpWeight = -tmpWeight;
            return tmpWeight;
        }

        #region 更改份数
        /// <summary>
        /// Recalibrates the portion weight from the current weight and the portion count the
        /// cashier enters. Both must be positive and the count must be a whole number.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            //判断并修改份数
            var weight = this.txtWeight.Text.Trim();
            // The portions box is parsed as an int, so a decimal value such as "2.5" is rejected
            // along with zero or negative counts.
            var parts = this.txtGrossWeight.Text.Trim();

            if (!decimal.TryParse(weight, out decimal decWeight) || decWeight <= 0
                || !int.TryParse(parts, out int intParts) || intParts <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("数据不正确!请重新输入!");
                return;
            }
            //临时份数 = 当前重量 / 当前份数
            GrossWeight = Math.Truncate(Math.Round(decWeight / intParts, 4) * 1000) / 1000;

            try
            {
                // Any failure while saving is swallowed. GrossWeight stays at the new value for
                // this dialog even if the save did not happen.
                SaveGrossWeight();
            }
            catch
            {

            }
        }

        #endregion

        #region 监听价格变化,动态更改价格、金额
        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same structure as the amount filter, but the decimal check below includes the
            // pending key.
            string strAmt = this.txtPrice.Text.Trim();

            //第一位不能为.
            if (string.IsNullOrEmpty(strAmt) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }

            //不能输入2个.
            if (!string.IsNullOrEmpty(strAmt) && e.KeyChar == '.' && strAmt.Contains("."))
            {
                e.Handled = true;
                return;
            }
            //支付金额最多为8位
            if (!string.IsNullOrEmpty(strAmt) && strAmt.Length >= 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            if (strAmt.Contains(".") && e.KeyChar != 8)
            {
                if (string.IsNullOrEmpty(this.txtPrice.SelectedText))
                {
                    // For the price, the pending key is included, so no more than two decimals can
                    // be entered.
                    string strResult = (strAmt + e.KeyChar).Substring((strAmt + e.KeyChar).LastIndexOf('.') + 1);
                    if (strResult != null && strResult.Length > 2)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                if (!((e.KeyChar >= '0' && e.KeyChar <= '9')))
                {
                    //键盘进行様码判断,只能够输入数字和小数点
                    if (e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Wired in the constructor, not in InitializeComponent. It is detached around the
        /// constructors' own writes to the box.
        /// </summary>
        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            // A price edit recomputes portions and amount from the current weight. Both box
            // handlers are detached so that writing the amount does not push a new weight back.
            this.txtAmt.TextChanged -= txtAmt_TextChanged;
            this.txtWeight.TextChanged -= txtWeight_TextChanged;

            string strPrice = this.txtPrice.Text.Trim();
            if (!string.IsNullOrEmpty(strPrice))
            {
                decimal decPrice = 0.000M;
                if (decimal.TryParse(strPrice, out decPrice))
                {
                    string strWeight = this.txtWeight.Text.Trim();
                    // With an empty or unparsable weight only the handlers are re-attached. The
                    // amount stays as it was.
                    if (!string.IsNullOrEmpty(strWeight))
                    {
                        decimal dec = 0.000M;
                        if (decimal.TryParse(strWeight, out dec))
                        {
                            // The price box change does not update RetailPrice. txtAmt_TextChanged
                            // keeps dividing by the stored price.
                            this.SalesQty = dec;
                            var parts = Portions(SalesQty);
                            this.txtGrossWeight.Text = parts.ToString();
                            // Example: 3 portions at a new price of 4.20 give 12.60.
                            this.txtAmt.Text = Math.Round(parts * decPrice, 2, MidpointRounding.AwayFromZero).ToString();

                            if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.bottom)
                            {
                                this.txtAmt.Text = (Math.Floor(parts * decPrice * 100) / 100).ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                // The handlers are detached, so zeroing the weight here does not reset SalesQty.
                // It keeps the last value set by a handler.
                this.txtWeight.Text = "0.000";
                this.txtAmt.Text = "0.00";
            }

            // Re-attached on every path, including an empty or unparsable price.
            this.txtAmt.TextChanged += txtAmt_TextChanged;
            this.txtWeight.TextChanged += txtWeight_TextChanged;
        }
        #endregion 监听价格变化,动态更改价格、金额

        #region 监听当前光标在哪一个文本框中
        private void txtPrice_Enter(object sender, EventArgs e)
        {
            // Records the price box as the keypad target. NumKeyKeyBoard uses this value to return
            // focus after a key press.
            this.strUserFocus = "0";
        }

        private void txtWeight_Enter(object sender, EventArgs e)
        {
            this.strUserFocus = "1";
        }

        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the price box moves on to the weight box instead of confirming.
                this.txtWeight.Focus();
            }
        }
        #endregion 监听当前光标在哪一个文本框中

        #region 点击图片启用/关闭实时取重
        /// <summary>
        /// Manual weighing state. It is flipped only by PicHandClick and affects the timer, the
        /// recalibrate button and the confirm log.
        /// </summary>
        private bool handFlag = false;//手动取重开关
        /// <summary>
        /// Gates the price push in BtnOKClick. In this class it is only set at its declaration.
        /// </summary>
        private bool handSyncFlag = false;//是否同步价格至云端  
        /// <summary>
        /// Toggles manual mode only when the system allows it. On, it shows the recalibrate button,
        /// enables the portions box and pauses the scale poll so typed values are not overwritten.
        /// Off, it reverses these.
        /// </summary>
        private void PicHandClick(object sender, EventArgs e)
        {
            // Focus moves to the weight box and the portions box is disabled on every click, even
            // when manual weighing is not allowed.
            this.txtWeight.Focus();
            this.txtWeight.SelectAll();
            strUserFocus = "1";
            this.txtGrossWeight.Enabled = false;
            if (DrasaRia.SysConfig.GetInstance().IsManualTakeWeight)
            {
                handFlag = !handFlag;//开关取反
                this.picHand.BackgroundImageLayout = ImageLayout.Stretch;
                // The icon shows the new state: one image when manual mode is on, the other when
                // it is off.
                this.picHand.BackgroundImage = handFlag ? ResourceMain.Sync : ResourceMain.UnSync;
                DrasaRia.TLog.Log.SaveLogByBusiness($"当前用户{StaffCode},{(handFlag ? "打开" : "关闭")}手动取重开关");
                if (handFlag)
                {
                    this.btnReset.Visible = true;
                    this.txtGrossWeight.Enabled = true;
                    if (HardConfig != null && HardConfig.LinkElecScale)
                    {
                        // Turning the timer off keeps scale ticks from overwriting a typed weight
                        // or portion count.
                        TakeWeightTimer.Enabled = false;
                    }
                }
                else
                {
                    this.btnReset.Visible = false;
                    this.txtAmt.Focus();
                    if (HardConfig != null && HardConfig.LinkElecScale)
                    {
                        // Polling resumes only when a scale is linked. Focus then goes to the
                        // amount box.
                        TakeWeightTimer.Enabled = true;
                    }
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请到参数设置中开启手动取重!");
            }
        }
        /// <summary>
        /// Sends one row {itemId, retailPrice} to the cloud behind a waiting dialog. On a "0"
        /// result code it also updates the local database. strMes is set to its success text only
        /// on that path.
        /// </summary>
        private void SaveItemByCloud(decimal retailPrice, ref string strMes)
        {
            // Standalone stores return at once, so nothing is uploaded for them.
            if (!DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // When the network check fails, the price change is not uploaded. The caller's
                // strMes stays at its failure text.
                if (!BaseForm.GetNetStateIsOk(false))
                {
                    string strmessage = "网络环境不可用，修改商品价格资料将不能上传至云端！";
                    DrasaRiaMessageBox.ShowMsg(strmessage);
                    DrasaRia.TLog.Log.SaveLogByBusiness(strmessage);
                    return;
                }

                // The payload is a one-row table with itemId as text and retailPrice as decimal,
                // wrapped in TransData and serialized to JSON.
                var dataTable = new DataTable();
                var itemIdColumn = new DataColumn()
                {
                    DataType = typeof(string),
                    ColumnName = "itemId"
                };
                dataTable.Columns.Add(itemIdColumn);
                var retailPriceColumn = new DataColumn()
                {
                    DataType = typeof(decimal),
                    ColumnName = "retailPrice",
                };
                dataTable.Columns.Add(retailPriceColumn);

                var newRow = dataTable.NewRow();
                newRow["itemId"] = this.Item.Id;
                newRow["retailPrice"] = retailPrice;
                dataTable.Rows.Add(newRow);
                // Marks the row as unchanged. The row is still present in the table when it is
                // serialized.
                dataTable.AcceptChanges();
                var transData = new TransData
                {
                    updateData = dataTable
                };
                var json = new DrasaRia.Common.JsonFile<TransData>();
                string strData = json.GetJsonString(transData);
                // An empty JSON string skips the upload and leaves strMes unchanged.
                if (!string.IsNullOrEmpty(strData))
                {
                    ResultModel<ReturnUpdateItemsInfo> newmoxelArray = null;
                    // The upload runs inside the waiting form's callback. The result is captured
                    // in newmoxelArray and read after ShowDialog returns.
                    var frm = new FrmWaiting((sender, args) =>
                    {
                        newmoxelArray = DrasaRia.API.HttpPostBLL.UpdateItemsInfo(strData);
                    }, 33, "正在更新商品价格,请稍后......", false, true);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                    // Item.RetailPrice may already have been changed to the new price in
                    // BtnOKClick, so the original price in this log can equal the new one.
                    string logText = string.Format("当前用户{0},同步商品价格至云端,\r\n商品{1}原始零售价:{2}-->修改后价格{3}", this.StaffCode, this.Item.ItemCode + "(" + this.Item.ItemName + ")", this.Item.RetailPrice, retailPrice);
                    // A non-empty message from the waiting form means the upload itself did not
                    // complete, and the method returns after showing it.
                    var strmessage = frm.Message;
                    if (!string.IsNullOrEmpty(strmessage))
                    {
                        DrasaRia.TLog.Log.SaveLogByBusiness($"{logText} 失败，原因是：{strmessage}");
                        DrasaRiaMessageBox.ShowMsg(strmessage);
                        // The waiting form and its timer are released and a collection is forced
                        // before returning, on both the error and the normal path.
                        frm._Timer.Dispose(); frm._Timer = null; frm.Dispose(); frm = null; GC.Collect(); GC.WaitForPendingFinalizers();
                        return;
                    }
                    frm._Timer.Dispose(); frm._Timer = null; frm.Dispose(); frm = null; GC.Collect(); GC.WaitForPendingFinalizers(); System.Threading.Thread.Sleep(100);

                    string strMessageInfo = "";
                    if (newmoxelArray.IsSuccess == false)
                    {
                        strMessageInfo = "更新商品价格失败";
                        if (!string.IsNullOrEmpty(newmoxelArray.ErrorMessage))
                        {
                            strMessageInfo = newmoxelArray.ErrorMessage;
                            DrasaRia.TLog.Log.SaveLogByBusiness($"{logText} 失败，原因是：{strMessageInfo}");
                        }
                        DrasaRiaMessageBox.ShowMsg(logText);
                    }
                    else
                    {
                        strMessageInfo = newmoxelArray.Data != null && !string.IsNullOrEmpty(newmoxelArray.Data.msg) ? newmoxelArray.Data.msg : "";
                        if (newmoxelArray.Data != null)
                        {
                            // A code of "0" in the response data means the cloud accepted the
                            // change. Only then is the local database updated and strMes set.
                            if (newmoxelArray.Data.code.Equals("0"))
                            {
                                //更新单机版本地数据库
                                ItemBLL.getInstance().UpItemUnPrice(this.Item.ItemCode, retailPrice);
                                strMes = "更新商品价格成功";
                                DrasaRiaMessageBox.ShowMsg(strMes);
                                DrasaRia.TLog.Log.SaveLogByBusiness(logText);
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("更新商品价格失败");
                                DrasaRia.TLog.Log.SaveLogByBusiness($"{logText} 失败 {strMessageInfo}");
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("更新商品价格失败");
                            DrasaRia.TLog.Log.SaveLogByBusiness($"{logText} 失败 {strMessageInfo}");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新皮重
        /// </summary>
        private void SaveGrossWeight()
        {
            // Only connected stores save. A standalone store keeps the new portion weight only in
            // memory for this dialog.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // Uses the IsNetworkOnline flag rather than the network test in SaveItemByCloud.
                if (!SysConfig.IsNetworkOnline)
                {
                    string strMes = "网络环境不可用,修改商品资料将不能上传至云端!";
                    DrasaRiaMessageBox.ShowMsg(strMes);
                    DrasaRia.TLog.Log.SaveLogByBusiness(strMes);
                    return;
                }

                // The payload has the same shape as the price upload, with grossWeight in place of
                // retailPrice, sent through the customer service.
                var dataTable = new DataTable();
                var itemIdColumn = new DataColumn()
                {
                    DataType = typeof(string),
                    ColumnName = "itemId"
                };
                dataTable.Columns.Add(itemIdColumn);
                var weightColumn = new DataColumn()
                {
                    DataType = typeof(decimal),
                    ColumnName = "grossWeight",
                };
                dataTable.Columns.Add(weightColumn);

                var newRow = dataTable.NewRow();
                newRow["itemId"] = this.Item.Id;
                // Sends the per-portion weight just computed in btnReset_Click.
                newRow["grossWeight"] = GrossWeight;
                dataTable.Rows.Add(newRow);
                dataTable.AcceptChanges();
                var transData = new TransData
                {
                    updateData = dataTable
                };
                var json = new DrasaRia.Common.JsonFile<TransData>();
                string strJson = json.GetJsonString(transData);
                if (!string.IsNullOrEmpty(strJson))
                {
                    // The original value comes from the item, not from the line. It can differ
                    // from the per-portion weight this dialog started with.
                    string logText = string.Format("当前用户{0},更新商品皮重至云端,\r\n商品{1}原始皮重:{2}-->修改后皮重{3}",
                        this.StaffCode,
                        this.Item.ItemCode + "(" + this.Item.ItemName + ")",
                        this.Item.grossWeight,
                        GrossWeight);
                    ResultModel<CustReturnData> resultModel = null;

                    {
                        // The block limits the waiting form to the upload. resultModel is read
                        // after it ends.
                        var frm = new FrmWaiting((sender, args) =>
                        {
                            resultModel = CustomerBLL.GetInstance().UpdateGrossWeight(strJson);
                        }, 33, "正在更新商品信息,请稍后......", false, true);
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ShowDialog();
                        var strmessage = frm.Message;
                        if (!string.IsNullOrEmpty(strmessage))
                        {
                            DrasaRia.TLog.Log.SaveLogByBusiness($"{logText} 失败，原因是：{strmessage}");
                            DrasaRiaMessageBox.ShowMsg(strmessage);
                            frm._Timer.Dispose(); frm._Timer = null; frm.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers();
                            return;
                        }
                        frm._Timer.Dispose(); frm._Timer = null; frm.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers(); System.Threading.Thread.Sleep(100);
                    }

                    string strMessageInfo = "";
                    // A failed call shows the log text, and the error message is logged only when
                    // the service returned one.
                    if (resultModel.IsSuccess == false)
                    {
                        strMessageInfo = "更新商品信息失败";
                        if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
                        {
                            strMessageInfo = resultModel.ErrorMessage;
                            DrasaRia.TLog.Log.SaveLogByBusiness($"{logText} 失败，原因是：{strMessageInfo}");
                        }
                        DrasaRiaMessageBox.ShowMsg(logText);
                    }
                    else
                    {
                        strMessageInfo = resultModel.Data != null && !string.IsNullOrEmpty(resultModel.Data.msg) ? resultModel.Data.msg : "";
                        // After the cloud accepts, the local database, the item cache and, for
                        // SaveUpdate trades, the SPU caches are updated, so later dialogs read the
                        // new portion weight.
                        if (resultModel.Data != null && resultModel.Data.code.Equals("0"))
                        {
                            //更新单机版本地数据库               
                            ItemBLL.getInstance().UpItemGrossWeight(this.Item.Id, GrossWeight, this.Item.SpuId);
                            //内存更新商品皮重
                            if (DrasaRia.SysConfig.GetInstance().G_LstItemCache != null && DrasaRia.SysConfig.GetInstance().G_LstItemCache.Count > 0)
                            {
                                // The shared cache entry is updated so later dialogs for this item
                                // start from the new per-portion weight.
                                var cachedItem = DrasaRia.SysConfig.GetInstance().G_LstItemCache.Find(p => p.Id.Equals(Item.Id));
                                if (cachedItem != null)
                                {
                                    cachedItem.grossWeight = GrossWeight;
                                }
                                // For SaveUpdate trades, the SPU cache entry (matched by SpuId)
                                // and the SPU item list entry (matched by item Id) are updated as
                                // well.
                                if (DrasaRia.SysConfig.GetInstance().TradeType == TradeTypeEnum.SaveUpdate)
                                {
                                    if (DrasaRia.SysConfig.GetInstance().G_LstSpuItemCache != null && DrasaRia.SysConfig.GetInstance().G_LstSpuItemCache.Count > 0)
                                    {
                                        // Looked up by the item's SpuId, whereas the cache lookups
                                        // above and below use the item Id.
                                        var spu = DrasaRia.SysConfig.GetInstance().G_LstSpuItemCache.Find(p => p.Id.Equals(Item.SpuId));
                                        if (spu != null)
                                        {
                                            spu.grossWeight = GrossWeight;
                                        }
                                        if (DrasaRia.SysConfig.GetInstance().G_SpulstItems != null && DrasaRia.SysConfig.GetInstance().G_SpulstItems.Count > 0)
                                        {
                                            var shops = DrasaRia.SysConfig.GetInstance().G_SpulstItems.Find(p => p.Id.Equals(Item.Id));
                                            if (shops != null)
                                            {
                                                shops.grossWeight = GrossWeight;
                                            }
                                        }
                                    }
                                }
                            }

                            // Rebuilds the labels the same way as the constructor, so they show
                            // the new per-portion weight.
                            var unitName = "千克";
                            if (HardConfig.LinkElecScaleXS.Equals(2M))
                            {
                                unitName = "斤";
                            }
                            lblUnType.Text = $"每份重量:{GrossWeight}{unitName}";
                            lblUnitName.Text = unitName;
                            logText = "更新商品成功";
                            // Calling the toggle again switches manual mode off and resumes scale
                            // polling after a successful recalibration.
                            PicHandClick(null, null);
                            DrasaRiaMessageBox.ShowMsg(logText);
                            DrasaRia.TLog.Log.SaveLogByBusiness(logText);
                        }
                        else
                        {
                            // A failed response leaves the new GrossWeight in use for this dialog,
                            // but the labels still show the old value.
                            DrasaRiaMessageBox.ShowMsg("更新商品失败");
                            DrasaRia.TLog.Log.SaveLogByBusiness($"{logText} 失败 {strMessageInfo}");
                        }
                    }
                }
            }
        }
        #endregion

        #region 启动密码验证电子秤设置窗体
        /// <summary>
        /// 磅秤设置面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSetUp_Click(object sender, EventArgs e)
        {
            FrmElecSetting frm = new FrmElecSetting();
            // The settings dialog opens with its button hidden, and a shared entrance flag is set
            // before it is shown.
            frm.BtnShowFlag = false;
            DrasaRia.SysConfig.GetInstance().EntranceMarking = true;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            // Yes from the settings dialog closes this one, so it reopens with the changed scale
            // configuration.
            if (frm.DialogResult == DialogResult.Yes)
            {
                // Closing without a DialogResult returns Cancel to this dialog's caller.
                this.Close();
            }
        }
        #endregion

        #region 窗体快键键
        /// <summary>
        /// Handles Enter at form level. It confirms when the amount parses and reports an empty
        /// amount. An unparsable amount is ignored.
        /// </summary>
        private void FrmTakeWeight_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter anywhere confirms when the amount parses. An empty amount shows an error
            // instead of confirming.
            if (e.KeyCode == Keys.Enter)
            {
                string strAmt = this.txtAmt.Text.Trim();
                if (!string.IsNullOrEmpty(strAmt))
                {
                    decimal dec = 0;
                    if (decimal.TryParse(strAmt, out dec))
                    {
                        this.btnOK.PerformClick();
                    }
                }
                else if (string.IsNullOrEmpty(strAmt))
                {
                    DrasaRiaMessageBox.ShowMsg("商品金额不允许为空.", "商品取重");
                    this.txtAmt.Focus();
                    return;
                }
            }
        }
        #endregion

        #region 份数点击获取光标
        /// <summary>
        /// 份数点击获取光标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtGrossWeight_Enter(object sender, EventArgs e)
        {
            // The portions box is enabled only in manual mode, so the keypad targets it only then.
            if (this.txtGrossWeight.Enabled)
            {
                this.strUserFocus = "2";
                this.txtGrossWeight.Focus();
            }
        }
        #endregion
        #endregion 事件

        /// <summary>
        /// Wrapper serialized to JSON for both cloud uploads. The table goes out under the property
        /// name updateData.
        /// </summary>
        public class TransData
        {
            public DataTable updateData { get; set; }
        }

        #region 窗体设计
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The price, amount and portions boxes start disabled, and only the
        /// weight box is enabled by default. The recalibrate button starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTransWeight));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUnitName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnReset = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.txtGrossWeight = new TextBoxWatermark.WatermarkTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblHand = new System.Windows.Forms.Label();
            this.picHand = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.NumKey = new UcNumKey();
            this.txtPrice = new TextBoxWatermark.WatermarkTextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblUnType = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.txtWeight = new TextBoxWatermark.WatermarkTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAmt = new TextBoxWatermark.WatermarkTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.picSetUp = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblUnitName);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.txtGrossWeight);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblHand);
            this.panel1.Controls.Add(this.picHand);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.NumKey);
            this.panel1.Controls.Add(this.txtPrice);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.lblUnType);
            this.panel1.Controls.Add(this.lblItem);
            this.panel1.Controls.Add(this.txtWeight);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtAmt);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.panelTitle);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 432);
            this.panel1.TabIndex = 0;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // lblUnitName
            // 
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Font = new System.Drawing.Font("宋体", 12F);
            this.lblUnitName.ForeColor = System.Drawing.Color.Red;
            this.lblUnitName.Location = new System.Drawing.Point(294, 249);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(40, 16);
            this.lblUnitName.TabIndex = 321;
            this.lblUnitName.Text = "千克";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(243, 244, 248);
            this.panel2.Controls.Add(this.btnReset);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 359);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 73);
            this.panel2.TabIndex = 310;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.White;
            this.btnReset.BackgroundImage = DrasaRia.MainMenu.Properties.Resources.btn_num_blue;
            this.btnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Bold);
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.FunctionName = null;
            this.btnReset.Location = new System.Drawing.Point(12, 6);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(90, 60);
            this.btnReset.TabIndex = 15;
            this.btnReset.Text = "校准";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = DrasaRia.MainMenu.Properties.Resources.button_cancel_default;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(603, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 58);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnOK.Location = new System.Drawing.Point(391, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(206, 60);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.BackColor = System.Drawing.Color.White;
            this.txtGrossWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGrossWeight.EmptyTextTip = null;
            this.txtGrossWeight.Enabled = false;
            this.txtGrossWeight.Font = new System.Drawing.Font("Microsoft JhengHei", 20F);
            this.txtGrossWeight.Location = new System.Drawing.Point(76, 300);
            this.txtGrossWeight.MaxLength = 8;
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Size = new System.Drawing.Size(198, 36);
            this.txtGrossWeight.TabIndex = 319;
            this.txtGrossWeight.Enter += new System.EventHandler(this.txtGrossWeight_Enter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label8.Location = new System.Drawing.Point(18, 305);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 24);
            this.label8.TabIndex = 318;
            this.label8.Text = "数量:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = ResourceMain.Input218_50;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(12, 291);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(276, 53);
            this.pictureBox3.TabIndex = 320;
            this.pictureBox3.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(557, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 16);
            this.label5.TabIndex = 315;
            this.label5.Text = "无更改重量权限";
            this.label5.Visible = false;
            // 
            // lblHand
            // 
            this.lblHand.AutoSize = true;
            this.lblHand.Font = new System.Drawing.Font("宋体", 12F);
            this.lblHand.Location = new System.Drawing.Point(330, 310);
            this.lblHand.Name = "lblHand";
            this.lblHand.Size = new System.Drawing.Size(40, 16);
            this.lblHand.TabIndex = 312;
            this.lblHand.Text = "手动";
            this.lblHand.Click += new System.EventHandler(this.PicHandClick);
            // 
            // picHand
            // 
            this.picHand.BackgroundImage = ResourceMain.UnSync;
            this.picHand.Location = new System.Drawing.Point(304, 307);
            this.picHand.Name = "picHand";
            this.picHand.Size = new System.Drawing.Size(22, 22);
            this.picHand.TabIndex = 311;
            this.picHand.TabStop = false;
            this.picHand.Click += new System.EventHandler(this.PicHandClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label4.Location = new System.Drawing.Point(18, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 24);
            this.label4.TabIndex = 12;
            this.label4.Text = "价格:";
            // 
            // NumKey
            // 
            this.NumKey.BackColor = System.Drawing.Color.Transparent;
            this.NumKey.Location = new System.Drawing.Point(383, 87);
            this.NumKey.Name = "NumKey";
            this.NumKey.Size = new System.Drawing.Size(305, 257);
            this.NumKey.TabIndex = 25;
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = System.Drawing.Color.White;
            this.txtPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPrice.EmptyTextTip = null;
            this.txtPrice.Enabled = false;
            this.txtPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 20F);
            this.txtPrice.Location = new System.Drawing.Point(76, 99);
            this.txtPrice.MaxLength = 8;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(198, 36);
            this.txtPrice.TabIndex = 20;
            this.txtPrice.Enter += new System.EventHandler(this.txtPrice_Enter);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = ResourceMain.Input218_50;
            this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox4.Location = new System.Drawing.Point(13, 94);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(275, 53);
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
            // 
            // lblUnType
            // 
            this.lblUnType.AutoSize = true;
            this.lblUnType.Font = new System.Drawing.Font("宋体", 12F);
            this.lblUnType.ForeColor = System.Drawing.Color.Red;
            this.lblUnType.Location = new System.Drawing.Point(330, 57);
            this.lblUnType.Name = "lblUnType";
            this.lblUnType.Size = new System.Drawing.Size(128, 16);
            this.lblUnType.TabIndex = 19;
            this.lblUnType.Text = "(不定价|不定量)";
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold);
            this.lblItem.Location = new System.Drawing.Point(18, 55);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(53, 24);
            this.lblItem.TabIndex = 0;
            this.lblItem.Text = "商品:";
            // 
            // txtWeight
            // 
            this.txtWeight.BackColor = System.Drawing.Color.White;
            this.txtWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWeight.EmptyTextTip = null;
            this.txtWeight.Font = new System.Drawing.Font("Impact", 30F);
            this.txtWeight.ForeColor = System.Drawing.Color.Black;
            this.txtWeight.Location = new System.Drawing.Point(76, 223);
            this.txtWeight.MaxLength = 8;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(198, 49);
            this.txtWeight.TabIndex = 4;
            this.txtWeight.TextChanged += new System.EventHandler(this.txtWeight_TextChanged);
            this.txtWeight.Enter += new System.EventHandler(this.txtWeight_Enter);
            this.txtWeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWeight_KeyDown);
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label3.Location = new System.Drawing.Point(18, 236);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "重量:";
            // 
            // txtAmt
            // 
            this.txtAmt.BackColor = System.Drawing.Color.White;
            this.txtAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAmt.EmptyTextTip = null;
            this.txtAmt.Enabled = false;
            this.txtAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 20F);
            this.txtAmt.Location = new System.Drawing.Point(76, 162);
            this.txtAmt.MaxLength = 8;
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new System.Drawing.Size(198, 36);
            this.txtAmt.TabIndex = 2;
            this.txtAmt.TextChanged += new System.EventHandler(this.txtAmt_TextChanged);
            this.txtAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAmt_KeyDown);
            this.txtAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmt_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.label2.Location = new System.Drawing.Point(18, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 24);
            this.label2.TabIndex = 1;
            this.label2.Text = "金额:";
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(12, 154, 225);
            this.panelTitle.Controls.Add(this.picSetUp);
            this.panelTitle.Controls.Add(this.label1);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(700, 45);
            this.panelTitle.TabIndex = 0;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // picSetUp
            // 
            this.picSetUp.BackColor = System.Drawing.Color.Transparent;
            this.picSetUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picSetUp.BackgroundImage")));
            this.picSetUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSetUp.Location = new System.Drawing.Point(649, 0);
            this.picSetUp.Name = "picSetUp";
            this.picSetUp.Size = new System.Drawing.Size(50, 48);
            this.picSetUp.TabIndex = 329;
            this.picSetUp.TabStop = false;
            this.picSetUp.Click += new System.EventHandler(this.picSetUp_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 27);
            this.label1.TabIndex = 2;
            this.label1.Text = "重量转换数量";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ResourceMain.Input218_50;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(13, 153);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(275, 53);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ResourceMain.Input218_70;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(13, 212);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(275, 71);
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // FrmTransWeight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 432);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTransWeight";
            this.Text = "商品取重";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TakeWeightFormClosing);
            this.Shown += new System.EventHandler(this.FrmTakeWeightShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTakeWeight_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Confirms through BtnOKClick and carries F1 as its key code. Enter reaches it through the
        /// KeyDown handlers.
        /// </summary>
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton btnCancel;
        /// <summary>
        /// Amount box. It is written by the weight and price handlers and is disabled in the
        /// designer.
        /// </summary>
        private TextBoxWatermark.WatermarkTextBox txtAmt;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Weight box. Its TextChanged handler sets SalesQty, and scale readings are written into
        /// it.
        /// </summary>
        private TextBoxWatermark.WatermarkTextBox txtWeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label4;
        private DrasaRia.TControl.TButton btnReset;
        private System.Windows.Forms.Label lblUnType;
        /// <summary>
        /// Price box. It is enabled or disabled by GetItemStatus from the item's UnPrice flag.
        /// </summary>
        private TextBoxWatermark.WatermarkTextBox txtPrice;
        private System.Windows.Forms.PictureBox pictureBox4;
        private UcNumKey NumKey;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picHand;
        private System.Windows.Forms.Label lblHand;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox picSetUp;
        /// <summary>
        /// Portions box. Its text becomes SalesQty on confirm and gives the portion count for
        /// recalibration.
        /// </summary>
        private TextBoxWatermark.WatermarkTextBox txtGrossWeight;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblUnitName;
        #endregion 窗体设计
    }
}

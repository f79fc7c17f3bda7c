/*
 * Shows a scale reading and a price, and passes zero, tare and retail/wholesale button presses on
 * to the scale and the sales settings. A caller pushes each reading through SetDatasource, which
 * scales and truncates the weight, rounds the price, lights the stable indicator and stores the
 * continuous flag. It then rebuilds the weight title through GetUnitName. GetUnitName reads
 * ContinuWeightFlag, so the flag must be stored before the title is rebuilt. Hardonfig is read
 * once per instance, but SetDatasource reads the weight factor from SysConfig on every call.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.Device;

namespace DrasaRia.MainMenu
{
    public partial class UCTakeWeightQty : UserControl
    {

        /// <summary>
        /// Set by SetDatasource and read by GetUnitName to choose between the plain and the
        /// continuous weight title.
        /// </summary>
        public bool ContinuWeightFlag { get; set; }

        /// <summary>
        /// Read once when the control is constructed; the zero, tare and title code all use this
        /// captured value.
        /// </summary>
        public DrasaRia.SysManage.Entity.HardwareSettingMaster Hardonfig = SysConfig.GetInstance().G_hardwareConfig;//硬件配置

        public UCTakeWeightQty()
        {
            InitializeComponent();
            // The load handler needs the child controls, so it is attached after
            // InitializeComponent has created them.
            Load += UCTakeWeightLoad;
        }

        private void UCTakeWeightLoad(object sender, System.EventArgs e)
        {
            ToolTip tips = new ToolTip { IsBalloon = true };
            tips.SetToolTip(BtnStableWeight, "取重警示灯：\r\n稳重黄色|非稳重灰色");
            GetUnitName();
            // Shows the sales mode that is current when the control loads.
            BtnRetailWholesale.BtnText = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Retail ? "零售" : "批发";
        }

        public void SetDatasource(string weight, decimal Price, bool stableflag, bool continuflag)
        {

            decimal WeightDecimal = 0.000M;
            // If the text does not parse, TryParse leaves the value at 0, so the label shows 0.
            decimal.TryParse(weight, out WeightDecimal);
            // Applies the scale factor, then cuts (not rounds) to three decimals; with factor 1
            // and "1.23456", 1234.56 truncates to 1234, and 1234 × 0.001 gives 1.234.
            var wg = decimal.Round(decimal.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * WeightDecimal * 1000) * 0.001M, 3);
            lblWeight.Text = wg.ToString();
            // decimal.Round rounds half to even, so 12.345 shows as 12.34 and 12.355 as 12.36.
            lblPrice.Text = decimal.Round(Price, 2).ToString("0.00");
            lblPrice.Font = new System.Drawing.Font("Arial", 34F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblWeight.Font = new System.Drawing.Font("Arial", 34F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);

            // Yellow means a stable reading and gray an unstable one.
            Bitmap img = stableflag ? ResourceMain.twYellow : ResourceMain.twGray;
            BtnStableWeight.Image = img;
            img = continuflag ? ResourceMain.twYellow : ResourceMain.twGray;

            // Stored before GetUnitName so that the title matches this reading.
            ContinuWeightFlag = continuflag;
            GetUnitName();
        }

        private void BtnResetClick(object sender, System.EventArgs e)
        {
            // With no linked scale in the configuration, the click does nothing.
            if (Hardonfig != null && Hardonfig.LinkElecScale)
            {
                WeightUtil.GetInstance().SendElecCmd(SendType.Zero);
            }
        }

        private void BtnRemoveClick(object sender, System.EventArgs e)
        {
            if (Hardonfig != null && Hardonfig.LinkElecScale)
            {
                WeightUtil.GetInstance().SendElecCmd(SendType.Tare);
            }
        }

        private void BtnRetailWholesaleClick(object sender, System.EventArgs e)
        {

            CommonFormSet.ComChangeRetailWholesale(SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Retail ? SalesStatusEnum.Wholesale : SalesStatusEnum.Retail);
            // The label is re-read from the global mode after the change call, so it shows
            // whatever mode is actually in effect.
            BtnRetailWholesale.BtnText = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Retail ? "零售" : "批发";
        }

        /// <summary>
        /// 返回取重控件
        /// </summary>
        [Description("返回取重控件"), Category("杂项"), Browsable(false)]
        public Label PriceLabel
        {
            get { return this.lblPrice; }
        }

        /// <summary>
        /// 返回取重控件
        /// </summary>
        [Description("返回取重控件"), Category("杂项"), Browsable(false)]
        public Label WtightTitleLabel
        {
            get { return this.lblWeightTitle; }
        }

        /// <summary>
        /// 返回取重控件
        /// </summary>
        [Description("返回取重控件"), Category("杂项"), Browsable(false)]
        public Label WeightLabel
        {
            get { return this.lblWeight; }
        }

        /// <summary>
        /// 返回取重容器控件
        /// </summary>
        [Description("返回取重容器控件"), Category("杂项"), Browsable(false)]
        public Panel WeightPanel
        {
            get { return this.PanelWeight; }
        }

        /// <summary>
        /// 返回取重容器控件
        /// </summary>
        [Description("返回取重容器控件"), Category("杂项"), Browsable(false)]
        public Panel TitelPanel
        {
            get { return this.PanelWeight; }
        }

        /// <summary>
        /// 获取或者设置控件背景色
        /// </summary>
        [Description("获取或者设置控件背景色"), Category("杂项"), Browsable(true)]
        public Color ControlBackColor
        {
            get { return this.PanelWeight.BackColor; }
            // Only the panel and the title label follow this color; the weight and price labels
            // keep their own backgrounds.
            set
            {
                this.PanelWeight.BackColor = value;
                this.PanelWeight.BackColor = value;
                this.lblWeightTitle.BackColor = value;
            }
        }

        /// <summary>
        /// 获取或者设置控件前景色
        /// </summary>
        [Description("获取或者设置控件前景色"), Category("杂项"), Browsable(true)]
        public Color ControlForeColor
        {
            // The getter reports only the indicator button's color, but the setter also recolors
            // the title label.
            get { return this.BtnStableWeight.BtnForeColor; }
            set
            {
                this.BtnStableWeight.BtnForeColor = value;
                this.lblWeightTitle.ForeColor = value;
            }
        }

        /// <summary>
        /// 获取或者设置取重控件前景色
        /// </summary>
        [Description("获取或者设置取重控件前景色"), Category("杂项"), Browsable(true)]
        public Color LblWeightColor
        {
            get { return this.lblWeight.ForeColor; }
            set { this.lblWeight.ForeColor = value; }
        }

        public void GetUnitName()
        {
            // With no hardware config, the title keeps its designer text.
            if (Hardonfig != null)
            {
                var uname = Hardonfig.TakeUnitName;
                lblWeightTitle.Text = @"重量(" + uname + @")";
                if (ContinuWeightFlag)
                {
                    lblWeightTitle.Text = @"连续重量(" + uname + @")";
                }
            }
        }
    }
}

/*
 * Displays a scale reading and lets the user drive the scale. Callers push each reading through
 * SetDatasource, which scales the weight by LinkElecScaleXS, swaps the yellow and gray indicator
 * buttons, and refreshes the retail/wholesale text and unit label. All of these read the shared
 * SysConfig singleton. The continuous-weighing click handler changes ContinuWeightFlag and saves
 * it into the hardware settings. The reset and tare buttons send commands through WeightUtil only
 * when a scale is linked.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DrasaRia.Device;
using DrasaRia.TControl;
using System.Timers;

namespace DrasaRia.MainMenu
{
    public partial class TakeWeightCust : UserControl
    {
        /// <summary>
        /// 是否连续取重
        /// </summary>
        public bool ContinuWeightFlag { get; set; }

        /// <summary>
        /// 硬件设置
        /// </summary>
        public HardwareSettingMaster Hardonfig = SysConfig.GetInstance().G_hardwareConfig;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TakeWeightCust()
        {
            // Builds the child controls that the Load handler and every other member use.
            this.InitializeComponent();

            // Tooltips, mode text and unit are set on Load, so they use the configuration in
            // effect when the control is first shown.
            this.Load += this.UCTakeWeightLoad;
        }

        /// <summary>
        /// 加载时候执行
        /// </summary>
        private void UCTakeWeightLoad(object sender, EventArgs e)
        {
            ToolTip ControlIcon = new ToolTip()
            {
                IsBalloon = true
            };
            ControlIcon.SetToolTip(this.BtnRetailWholesale, "零售|批发");
            // Tooltips are attached to both the retail button and the stable-weight panel. The
            // stable and continuous lamps get their own balloon tooltips below.
            ControlIcon.SetToolTip(pStableWeight, "零售|批发模式切换");
            ToolTip stableControlIcon = new ToolTip()
            {
                IsBalloon = true
            };
            stableControlIcon.SetToolTip(this.BtnStableWeight, "取重警示灯：\r\n稳重黄色|非稳重灰色");
            ToolTip continuControlIcon = new ToolTip()
            {
                IsBalloon = true
            };
            continuControlIcon.SetToolTip(this.BtnContinuWeight, "连续取重警示灯：\r\n稳重黄色|非稳重灰色");

            //更新零售|批发模式
            this.BtnRetailWholesale.BtnText = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Normal ? "零  售" : "批  发";
            //零售|批发模式
            this.BtnRetailWholesale.Visible = SysConfig.GetInstance().IsNormalOrWhole;

            //获取单位名字
            GetUnitName();
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="stableflag"></param>
        public void SetDatasource(string weight, bool stableflag, bool continuflag)
        {
            decimal getweight = 0;
            // When parsing fails, getweight stays 0 and the label shows 0. For example, "1.23456"
            // with factor 2 gives 2469.12, which truncates to 2469, times 0.001 is "2.469".
            // Truncation goes toward zero, so -0.0019 shows as -0.001.
            decimal.TryParse(weight, out getweight);
            //重量取三位小数,截断多余位数
            this.lblWeight.Text = Math.Round(Math.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * getweight * 1000) * 0.001m, 3).ToString();
            //稳定值
            this.BtnStableWeight.Visible = stableflag;
            // Each pair of buttons sits at the same spot, one with the yellow image and one with
            // the gray. Showing exactly one of them makes the lamp look lit or unlit.
            this.BtnNoStableWeight.Visible = !stableflag;
            //连续值
            this.BtnContinuWeight.Visible = continuflag;
            this.BtnNoContinuWeight.Visible = !continuflag;
            // Every data push overwrites the flag, so a value set by the click handler lasts only
            // until the caller's next SetDatasource.
            this.ContinuWeightFlag = continuflag;
            //更新零售|批发模式
            this.BtnRetailWholesale.BtnText = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Normal ? "零  售" : "批  发";

            //获取单位名字
            GetUnitName();
        }

        /// <summary>
        /// 连续称重
        /// </summary>
        private void BtnContinuWeightClick(object sender, EventArgs e)
        {
            // Toggles based on the current flag. If the user declines the confirmation, the flag
            // stays as it was.
            if (this.ContinuWeightFlag)
            {
                if(DrasaRiaMessageBox.ShowConfirmMsg("是否关闭连续取重模式?", "称重设置", null) == DialogResult.Yes)
                {
                    this.BtnContinuWeight.Image = ResourceMain.twGray;
                    // Only the image is switched here. Visibility of the gray twin button changes
                    // on the next SetDatasource.
                    this.ContinuWeightFlag = false;
                }
            }
            else//发送开启连续值命令
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否开启连续取重模式?连续取重模式无需取下商品\r\n连续放下商品即可", "称重设置", null) == DialogResult.Yes)
                {
                    this.BtnContinuWeight.Image = ResourceMain.twYellow;
                    this.ContinuWeightFlag = true;
                }
            }
            //save LinkElecAccum
            SysConfig.GetInstance().G_hardwareConfig.LinkElecAccum = ContinuWeightFlag ? "Y" : "N";
            // The save runs even when the user declined, writing back the unchanged "Y" or "N"
            // value.
            HardwareSettingBLL.GetInstance().SaveElecSetting(SysConfig.GetInstance().G_hardwareConfig);
        }

        /// <summary>
        /// 电子秤归零
        /// </summary>
        private void BtnResetClick(object sender, EventArgs e)
        {
            // Hardonfig is read once, when the control is constructed. With no config, or no
            // linked scale, the click does nothing.
            if (this.Hardonfig != null && this.Hardonfig.LinkElecScale)
            {
                WeightUtil.GetInstance().SendElecCmd(SendType.Reset);
            }
        }
        /// <summary>
        /// 电子秤去皮
        /// </summary>
        private void BtnRemoveClick(object sender, EventArgs e)
        {
            if (this.Hardonfig != null && this.Hardonfig.LinkElecScale)
            {
                // Sends the tare command. The reading that results reaches the label only through
                // a later SetDatasource call.
                WeightUtil.GetInstance().SendElecCmd(SendType.Remove);
            }
        }
        /// <summary>
        /// 零售|批发模式切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRetailWholesaleClick(object sender, EventArgs e)
        {
            // Asks for the opposite mode, then reads the global status again, so the text shows
            // whatever mode the call actually left in place.
            CommonFormSet.ComChangeRetailWholesale(SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Normal ? SalesStatusEnum.Wholesale : SalesStatusEnum.Normal);
            this.BtnRetailWholesale.BtnText = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Normal ? "零  售" : "批  发";
        }

        #region public Property
        /// <summary>
        /// 返回取重控件
        /// </summary>
        [Description("返回取重控件")]
        [Browsable(false)]
        [Category("杂项")]
        public System.Windows.Forms.Label WeightLabel
        {
            get
            {
                // Exposes the label itself so callers can read or restyle the shown weight.
                return this.lblWeight;
            }
        }

        /// <summary>
        /// 返回取重容器控件
        /// </summary>
        [Description("返回取重容器控件")]
        [Browsable(false)]
        [Category("杂项")]
        public System.Windows.Forms.Panel WeightPanel
        {
            get
            {
                return this.PanelWeight;
            }
        }

        /// <summary>
        /// 获取或者设置控件背景色
        /// </summary>
        [Description("获取或者设置控件背景色")]
        [Browsable(true)]
        [Category("杂项")]
        public Color ControlBackColor
        {
            get
            {
                // The getter reports only PanelWeight's color, while the setter paints panels,
                // buttons and the unit label together.
                return this.PanelWeight.BackColor;
            }
            set
            {
                this.PanelWeight.BackColor = value;
                this.pStableWeight.BackColor = value;
                this.pContinuWeight.BackColor = value;
                this.panelRetail.BackColor = value;
                this.BtnReset.BackColor = value;
                this.BtnRemove.BackColor = value;
                this.lblUnit.BackColor = value;
            }
        }

        /// <summary>
        /// 获取或者设置控件前景色
        /// </summary>
        [Description("获取或者设置控件前景色")]
        [Browsable(true)]
        [Category("杂项")]
        public Color ControlForeColor
        {
            get
            {
                // The getter reads BtnStableWeight. The setter leaves the two gray lamp buttons at
                // their designer colors.
                return this.BtnStableWeight.BtnForeColor;
            }
            set
            {
                this.BtnStableWeight.BtnForeColor = value;
                this.BtnContinuWeight.BtnForeColor = value;
                this.BtnRetailWholesale.BtnForeColor = value;
                this.BtnReset.BtnForeColor = value;
                this.BtnRemove.BtnForeColor = value;
                this.lblUnit.ForeColor = value;
            }
        }

        /// <summary>
        /// 获取或者设置取重控件前景色
        /// </summary>
        [Description("获取或者设置取重控件前景色")]
        [Browsable(true)]
        [Category("杂项")]
        public Color LblWeightColor
        {
            get
            {
                return this.lblWeight.ForeColor;
            }
            set
            {
                this.lblWeight.ForeColor = value;
            }
        }

        /// <summary>
        /// 获取或者设置零售批发模式文本提示
        /// </summary>
        [Description("获取或者设置零售批发模式文本提示")]
        [Browsable(true)]
        [Category("杂项")]
        public string RetailWholeText
        {
            get
            {
                return this.BtnRetailWholesale.BtnText;
            }
            set
            {
                // Load, every SetDatasource and the retail button click overwrite this text with
                // the current mode.
                this.BtnRetailWholesale.BtnText = value;
            }
        }
        #endregion public Property

        #region Private Method
        /// <summary>
        /// 获取单位名字
        /// </summary>
        private void GetUnitName()
        {
            //获取单位名字
            if (SysConfig.GetInstance().G_hardwareConfig != null)
            {
                // The same factor that SetDatasource multiplies by chooses the unit name. With no
                // hardware config, the label keeps its previous text.
                System.Decimal kg_xs = SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS;
                string kg = "千克";
                // A factor of 2 shows 斤, 0.001750 shows 液化气, and any other value shows 千克. Decimal
                // equality ignores trailing zeros, so 0.00175 also matches.
                if (kg_xs == 2)
                {
                    kg = "斤";
                }

                if (kg_xs == 0.001750m)
                {
                    kg = "液化气";
                }
                this.lblUnit.Text = kg;
            }
        }
        #endregion Private Method
    }
}

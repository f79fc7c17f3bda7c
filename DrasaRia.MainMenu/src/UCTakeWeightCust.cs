/*
 * A user control that shows the scale reading, the amount and the current member, and lets the
 * user toggle continuous weighing, switch retail/wholesale, and send zero and tare commands to the
 * scale. The host pushes each reading through SetDatasource, which formats the weight and amount,
 * lights the stable and continuous indicators and refreshes the member strip; RefreshCust updates
 * only the member strip. The continuous-mode toggle is written into the global hardware
 * configuration and saved through HardwareSettingBLL. Clicks on the member logo or code are passed
 * on through the CustomerClick event.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 取重
    /// </summary>
    public partial class UCTakeWeightCust: UserControl
    {
        /// <summary>
        /// 连续取重标记
        /// </summary>
        public bool ContinuWeightFlag { get; set; }

        /// <summary>
        ///硬件的配置
        /// </summary>
        public HardwareSettingMaster Hardonfig = SysConfig.GetInstance().G_hardwareConfig;

        /// <summary>
        /// 称重
        /// </summary>
        public UCTakeWeightCust()
        {
            // The Load handler is attached after InitializeComponent, so the unit title and sales
            // label are filled once the control loads rather than during construction.
            InitializeComponent();
            this.Load += UCTakeWeightLoad;
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void UCTakeWeightLoad(object sender, EventArgs e)
        {
            GetUnitName();
            BtnRetailWholesale.BtnText = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.零售 ? "零售" : "批发"; 
        }

        /// <summary>
        /// 设置绑定的数据集合
        /// </summary>
        public void SetDatasource(string weight, decimal Price, CustMaster CurrentCust, bool stableflag, bool continuflag)
        {
            // Fonts are reset on every call, so any font a caller set through PriceLabel or
            // WeightLabel is replaced on the next reading.
            lblAmt.Font = new System.Drawing.Font("Arial", 32.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblWeight.Font = new System.Drawing.Font("Arial", 32.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            //根据等级小数位数拿重量
            decimal Weightdou = 0;
            // If the text does not parse, Weightdou stays 0 and the weight shows as 0.
            decimal.TryParse(weight, out Weightdou);
            // The raw weight is scaled by LinkElecScaleXS, then truncated to three decimals rather
            // than rounded; e.g. factor 1 and "1.23456" give 1234.56, truncated to 1234, times
            // 0.001 is 1.234. This reads G_hardwareConfig directly, not the Hardonfig field.
            lblWeight.Text = (decimal.Round(Math.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * Weightdou * 1000) * (decimal)0.001, 3)).ToString();
            // The amount is rounded to two places and always shown with two decimals, e.g. 3.456
            // becomes "3.46".
            lblAmt.Text = (decimal.Round(Price, 2)).ToString("0.00");
            //设置稳重是否有效
            Bitmap wq = stableflag ? ResourceMain.twYellow : ResourceMain.twGray;
            BtnStableWeight.Image =wq;
            //连续取重是否亮
            wq = continuflag ? ResourceMain.twYellow : ResourceMain.twGray;
            BtnContinuWeight.Image = wq;
            // The caller's flag overwrites this property on every reading, replacing the value set
            // by BtnContinuWeightClick.
            ContinuWeightFlag = continuflag;

            GetUnitName();
            //会员信息
            if (CurrentCust != null)
            {
                lblCustCode.Text = "会员:" + CurrentCust.custCode;
                lblCustAmt.Text = "余额:" + CurrentCust.ttlRecharge;
                lblCustCode.Visible = true;
                lblCustAmt.Visible = true;
            }
            else
            {
                lblCustCode.Text = "会员";
                lblCustAmt.Text = "余额:";
                lblCustCode.Visible = true;
                lblCustAmt.Visible = false; 
            }
        }

        /// <summary>
        /// 更新会员信息
        /// </summary>
        /// <param name="CurrentCust"></param>
        public void RefreshCust(CustMaster CurrentCust)
        {
            //会员信息
            if (CurrentCust != null)
            {
                lblCustCode.Text = "会员:" + CurrentCust.custCode;
                lblCustAmt.Text = "余额:" + CurrentCust.ttlRecharge;
                lblCustCode.Visible = true;
                lblCustAmt.Visible = true;
            }
            else
            {
                lblCustCode.Text = "会员";
                lblCustAmt.Text = "余额:";
                lblCustCode.Visible = true;
                lblCustAmt.Visible = false;
            }
        }

        /// <summary>
        /// 置连续取重
        /// </summary>
        private void BtnContinuWeightClick(object sender, EventArgs e)
        {
            // If the user answers No, the flag and image stay as they were.
            if (ContinuWeightFlag)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否关闭连续取重模式?", "称重设置") == DialogResult.Yes)
                {
                    BtnContinuWeight.Image = ResourceMain.twGray;
                    ContinuWeightFlag = false;
                }
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否开启连续取重模式?连续取重模式无需取下商品\r\n连续放下商品即可", "称重设置") == DialogResult.Yes)
                {
                    BtnContinuWeight.Image = ResourceMain.twYellow;
                    ContinuWeightFlag = true;
                }
            }
            // This runs whether or not the user confirmed, so the current flag is stored as "Y" or
            // "N" and saved each time the button is clicked.
            SysConfig.GetInstance().G_hardwareConfig.LinkElecAccum = ContinuWeightFlag?"Y":"N";
            HardwareSettingBLL.GetInstance().SaveElecSetting(SysConfig.GetInstance().G_hardwareConfig);
        }

        /// <summary>
        /// 归零
        /// </summary>
        private void BtnResetClick(object sender, EventArgs e)
        {
            // The command is sent only when a configuration exists and a scale is linked;
            // otherwise the click does nothing.
            if (Hardonfig!=null && Hardonfig.LinkElecScale)
            {
                WeightUtil.GetInstance().SendElecCmd(SendType.归零);
            }
        }

        /// <summary>
        /// 去皮
        /// </summary>
        private void BtnRemoveClick(object sender, EventArgs e)
        {
            if (Hardonfig != null&&Hardonfig.LinkElecScale)
            {
                WeightUtil.GetInstance().SendElecCmd(SendType.去皮);
            }
        }

        /// <summary>
        /// 零售批发
        /// </summary>
        private void BtnRetailWholesaleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 返回取重控件
        /// </summary>
        [Description("返回取重控件"), Browsable(false), Category("杂项")]
        public Label PriceLabel
        {
            get
            {
                // These getters hand out the inner controls so the host can restyle or read them
                // directly.
                return lblAmt;
            }
        }
        /// <summary>
        /// 返回取重控件
        /// </summary>
        [Description("返回取重控件"), Browsable(false), Category("杂项")]
        public Label PriceTitleLabel
        {
            get
            {
                return lblPriceTitle;
            }
        }

        /// <summary>
        /// 返回取重控件
        /// </summary>
        [Description("返回取重控件"), Browsable(false), Category("杂项")]
        public Label WtightTitleLabel
        {
            get
            {
                return lblWeightTitle;
            }
        }

        /// <summary>
        /// 返回取重控件
        /// </summary>
        [Description("返回取重控件"), Browsable(false), Category("杂项")]
        public Label WeightLabel
        {
            get
            {
                return lblWeight;
            }
        }

        /// <summary>
        /// 返回取重控件
        /// </summary>
        [Description("返回取重控件"), Browsable(false), Category("杂项")]
        public UCImgButton StableWeight
        {
            get
            {
                return BtnStableWeight;
            }
        }

        /// <summary>
        /// 返回取重容器控件
        /// </summary>
        [Description("返回取重容器控件"), Browsable(false), Category("杂项")]
        public Panel WeightPanel
        {
            get
            {
                return PanelWeight;
            }
        }

        /// <summary>
        /// 获取或者设置控件背景色
        /// </summary>
        [Description("获取或者设置控件背景色"), Browsable(true), Category("杂项")]
        public Color ControlBackColor
        {
            get
            {
                return PanelWeight.BackColor;
            }
            set
            {
                // The new colour goes to the weight panel, both scale button fills, the weight
                // title and the member strip.
                PanelWeight.BackColor = value;
                BtnReset.FillColor = value;
                BtnRemove.FillColor = value;
                lblWeightTitle.BackColor = value;
                palCust.BackColor = value;
            }
        }

        /// <summary>
        /// 获取或者设置控件前景色
        /// </summary>
        [Description("获取或者设置控件前景色"), Browsable(true), Category("杂项")]
        public Color ControlForeColor
        {
            get
            {
                // Only the stable-weight button's colour is read back, though the setter writes
                // three controls.
                return BtnStableWeight.BtnForeColor;
            }
            set
            {
                // Applies to both indicator buttons and the weight title; the price title keeps
                // its own colour.
                BtnStableWeight.BtnForeColor = value;
                BtnContinuWeight.BtnForeColor = value;
                lblWeightTitle.ForeColor = value;
            }
        }

        /// <summary>
        /// 获取或者设置取重控件前景色
        /// </summary>
        [Description("获取或者设置取重控件前景色"), Browsable(true), Category("杂项")]
        public Color LblWeightColor
        {
            get
            {
                return lblWeight.ForeColor;
            }
            set
            {
                lblWeight.ForeColor = value;
            }
        }

        /// <summary>
        /// 获取重量(单位)信息
        /// </summary>
        public void GetUnitName()
        {
            // With no configuration the title keeps its designer text.
            if (Hardonfig != null)
            {
                string unitname = Hardonfig.TakeUnitName;
                // The title reads "重量(" plus the configured unit name plus ")".
                this.lblWeightTitle.Text = "重量(" + unitname + ")";
            }

        }

        /// <summary>
        /// 会员点击
        /// </summary>
        public event Action CustomerClick;
        /// <summary>
        /// 会员点击
        /// </summary>
        private void CustClick(object sender, EventArgs e) 
        {
            // With no subscribers the click is ignored.
            if (CustomerClick != null)
            {
                CustomerClick();
            }
        }

        /// <summary>
        /// 零售批发切换
        /// </summary>
        private void BtnRetailWholesale_BtnClick(object sender, EventArgs e)
        {
            // The status is switched to the opposite of the current global value.
            CommonFormSet.ComChangeRetailWholesale(SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.零售 ? SalesStatusEnum.批发 : SalesStatusEnum.零售);
            // The label is read back from the global status after the switch, so it shows whatever
            // state ComChangeRetailWholesale left behind.
            BtnRetailWholesale.BtnText = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.零售 ? "零售" : "批发";
        }
    }
}

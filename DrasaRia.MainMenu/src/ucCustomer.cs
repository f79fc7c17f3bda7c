/*
 * Shows one customer's code and name, mobile, balance and points in a strip with three action
 * buttons. An optional clickable retail/wholesale status bar can sit above the strip. A host sets
 * the customer through SetDataSource, picks the layout through SetControlViewModel and sets the
 * mode through SetControlSalesStatus, which also writes the mode into the shared SysConfig and
 * CommonParam singletons. Clicks on the buttons and the status bar do no work here; they raise
 * UcClick or UcSalesStatusClick so the host decides what happens. The mode shown changes only when
 * SetControlSalesStatus is called.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class ucCustomer : UserControl
    {
        /// <summary>
        /// 点击会员信息事件
        /// </summary>
        public event EventHandler<UcCustEventArgs> UcClick;

        /// <summary>
        /// 销售状态选择 事件
        /// </summary>
        public event UcSalesStatusEventHandler UcSalesStatusClick;
        /// <summary>
        /// 当前销售状态
        /// </summary>
        public SalesStatusEnum _salesStatusEnum;


        /// <summary>
        /// 是否显示销售状态按钮
        /// </summary>
        public bool IsVisibleSalsStatusControl { get; set; }

        public ucCustomer()
        {
            // Must run first, because the steps below use the buttons and labels it creates.
            InitializeComponent();

            //设置背景图片
            string btnBgImageUrl = Common.Utils.GetFilePath("icon/SalesPic/main_huiyuan.png");
            // The icon styling is applied only when GetFilePath returns a non-empty path;
            // otherwise the buttons keep their designer look.
            if (!string.IsNullOrEmpty(btnBgImageUrl))
            {
                //全局会员信息按钮
                btnAddCust.FlatAppearance.BorderSize = 0;
                btnAddCust.BackgroundImageLayout = ImageLayout.Stretch;
                btnAddCust.BackgroundImage = Image.FromFile(btnBgImageUrl);
                btnAddCust.ForeColor = ColorTranslator.FromHtml("#e76f17");
                //充值按钮
                btnRecharge.FlatAppearance.BorderSize = 0;
                btnRecharge.BackgroundImageLayout = ImageLayout.Stretch;
                btnRecharge.BackgroundImage = Image.FromFile(btnBgImageUrl);
                btnRecharge.ForeColor = ColorTranslator.FromHtml("#e76f17");
                //兑换按钮
                btnDh.FlatAppearance.BorderSize = 0;
                btnDh.BackgroundImageLayout = ImageLayout.Stretch;
                btnDh.BackgroundImage = Image.FromFile(btnBgImageUrl);
                btnDh.ForeColor = ColorTranslator.FromHtml("#e76f17");
            }

            // Clears the designer's sample texts so the strip stays blank until SetDataSource
            // supplies a customer.
            lblBalance.Text = string.Empty;
            lblCustCode.Text = string.Empty;
            lblPoint.Text = string.Empty;
            lblMobile.Text = string.Empty;
            btnAddCust.Visible = true;
            btnDh.Visible = true;
            btnRecharge.Visible = true;
        }

        /// <summary>
        /// Reading gives true only when all three buttons are visible; writing shows or hides all
        /// three together.
        /// </summary>
        public bool SetButtonStyle
        {
            get
            {
                return btnAddCust.Visible && btnRecharge.Visible && btnDh.Visible;
            }
            set
            {
                btnAddCust.Visible = btnRecharge.Visible = btnDh.Visible = value;
            }
        }

        /// <summary>
        /// 设置销售状态按钮
        /// </summary>
        /// <param name="salesStatus">销售状态</param>
        public void SetControlSalesStatus(SalesStatusEnum salesStatus)
        {
            // Stored so panelSalesStatus_Click can work out the opposite mode to request.
            _salesStatusEnum = salesStatus;
            // Only SalesStatus selects retail; any other value falls into the wholesale branch.
            if(salesStatus ==  SalesStatusEnum.SalesStatus)
            {
                panelSalesStatus.BackgroundImage = ResourceMain.TuchNormalSales;
                SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.SalesStatus;
                // Copies the value just written into SysConfig, so SysConfig must be set before
                // this line.
                CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                // The voice cue plays only when the INI flag is exactly "1".
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    Common.Voice.SalesVoice();
                }
            }
            else
            {
                panelSalesStatus.BackgroundImage = ResourceMain.TuchWholeSales;
                SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.WholesaleStatus;
                CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    Common.Voice.WholesaleVoice();
                }
            }
        }

        /// <summary>
        /// 设置会员控件视图模式
        /// </summary>
        public void SetControlViewModel(bool isVisibleSalsStatusControl)
        {
 
            // Records the choice for callers that read IsVisibleSalsStatusControl; the layout
            // below follows the parameter.
            IsVisibleSalsStatusControl = isVisibleSalsStatusControl;
            // With the bar shown, panelCust sits in row 1 under the 36-pixel status row; with it
            // hidden, panelCust moves to row 0 and spans both rows so it fills the whole table.
            if (isVisibleSalsStatusControl)//显示销售状态
            {
                tlpCust.SetRow(panelCust, 1);
                tlpCust.SetRowSpan(panelCust, 1);
                panelSalesStatus.Visible = true;
            }
            else
            {
                tlpCust.SetRow(panelCust, 0);
                tlpCust.SetRowSpan(panelCust, 2);
                panelSalesStatus.Visible = false;
            }
           
            // 106 fits both rows; without the status row the height is 106 minus 36, which is 70
            // and matches panelCust's designer height.
            int controlHeight = 106;
            if (!isVisibleSalsStatusControl)
            {
                controlHeight = 70;
            }
            this.Height = controlHeight;
        }
        /// <summary>
        /// 当前选择会员
        /// </summary>
        public CustMaster SelectedCust { get; set; }

        /// <summary>
        /// 设置会员数据源
        /// </summary>
        /// <param name="obj">会员主档</param>
        public void SetDataSource(CustMaster obj)
        {
            SelectedCust = obj;
            // Because clearing happens before the null check, passing null leaves an empty strip
            // and the button reads "新增".
            lblBalance.Text = string.Empty;
            lblCustCode.Text = string.Empty;
            lblPoint.Text = string.Empty;
            lblMobile.Text = string.Empty;
            btnAddCust.Text = "新增";
            if (null != obj)
            {
                lblMobile.Text = obj.custMobile;
                lblCustCode.Text = obj.custCode + "(" + obj.custName + ")";
                // N2 gives two decimals with group separators, so 1234.5 becomes "1,234.50" in a
                // culture that groups digits with commas.
                lblPoint.Text = obj.ttlPoints.ToString("N2");
                lblBalance.Text = obj.ttlUseRecharge.ToString("N2");
                btnAddCust.Text = "查看";
                // Points are masked with asterisks when the logged-in staff has IsHiddenCustPoint
                // set, unless its staff code is "1001".
                if (!(SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001")) && SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint) // 代表隐藏的查看积分的权限
                {
                    //Label会员积分控件
                    lblPoint.Text = "*****";
                }
                // When the setting is "1", the masked number from GetHideCustPhone replaces the
                // plain mobile set above.
                if (SysConfig.GetInstance().G_CustPointConfig.CustTelHidden == "1")//隐藏部分手机号
                {
                    string hideMobile = Common.Utils.GetHideCustPhone(obj.custMobile, SysConfig.GetInstance().G_CustPointConfig.CustTelHidden);
                    lblMobile.Text = hideMobile;
                }
            }
        }
        #region 事件

        /// <summary>
        /// 点击 充值按钮 事件
        /// </summary>
        private void btnRecharge_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing; the other two buttons follow the same
            // pattern, each sending its own UChandle value.
            if (UcClick != null)
            {
                UcClick(this, new UcCustEventArgs()
                {
                    UChandle = UChandler.RECHARGE,
                });
            }
        }
        /// <summary>
        /// 点击 兑换按钮 事件
        /// </summary>
        private void btnDh_Click(object sender, EventArgs e)
        {
            if (UcClick != null)
            {
                UcClick(this, new UcCustEventArgs()
                {
                    UChandle = UChandler.POINTS,
                });
            }
        }

        /// <summary>
        /// 点击 新增会员 事件
        /// </summary>
        private void btnAddCust_Click(object sender, EventArgs e)
        {
            // ADD is sent whether the button text reads "新增" or "查看".
            if (UcClick != null)
            {
                UcClick(this, new UcCustEventArgs()
                {
                    UChandle = UChandler.ADD,
                });
            }
        }

        /// <summary>
        /// 点击销售状态按钮
        /// </summary>
        private void panelSalesStatus_Click(object sender, EventArgs e)
        {
            if(UcSalesStatusClick != null)
            {
                SalesStatusEnum selectedStatus;
                // Requests the opposite of the stored mode, so SalesStatus asks for
                // WholesaleStatus; the panel image stays the same until SetControlSalesStatus is
                // called.
                if (_salesStatusEnum == SalesStatusEnum.SalesStatus)
                    selectedStatus = SalesStatusEnum.WholesaleStatus;
                else
                    selectedStatus = SalesStatusEnum.SalesStatus;

                UcSalesStatusClick(this, new UcSalesStatusEventArgs()
                {
                    SalesStatus = selectedStatus
                });
            }

        }
        #endregion

    }
}

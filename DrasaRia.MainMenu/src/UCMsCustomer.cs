/*
 * Puts a member area and a table area in one strip. SetCustData stores the chosen customer, fills
 * the card and balance labels and switches the button text between "会员" and "查询". The button
 * raises CustClick with Query, while the card label, balance label and member panel raise it with
 * View. SetTableData shows the table panel only when SysConfig.IsTableSuspend is set, and keeps
 * the TransferParam that a click on the table button hands out through TableClick. The constructor
 * starts with no customer and a hidden table panel.
 */
using System;
using System.Windows.Forms;
using DrasaRia.CustManage.Entity;
using System.Drawing;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 会员与桌台合并UC
    /// </summary>
    public partial class UCMsCustomer : UserControl
    {
        #region 属性
        /// <summary>
        /// 自定义事件定义
        /// </summary>
        public event EventHandler<UcCustEventArgs> CustClick;
        /// <summary>
        /// 桌台
        /// </summary>
        public event EventHandler<TransferParam> TableClick;
        /// <summary>
        /// 所选择会员
        /// </summary>
        public CustMaster SelectedCustomer { set; get; }

        /// <summary>
        /// Set by SetTableData whether or not table mode is on, and passed unchanged to TableClick
        /// subscribers, so it may be null.
        /// </summary>
        public TransferParam TransParam { set; get; }
        #endregion

        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCMsCustomer()
        {
            this.InitializeComponent();
            // The trade-type check needs store info to exist first. When it is null, the designer
            // label positions stay.
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                //判断是否为批发门店
                if (!String.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.TradeType) && String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    // The comparison ignores case, so "sv" and "SV" both move the labels from the
                    // designer's x of 68 and 69 to x=16.
                    lblCustCode.Location = new Point(16, 10);
                    lblBalance.Location = new Point(16, 33);
                }
            }
            // Applies the empty captions and the "会员" button text before any customer is bound.
            this.SetCustData(null);
            // The panel stays hidden until SetTableData decides visibility from the config.
            this.PanelTable.Visible = false;
            this.SetTableTip();
        }

        /// <summary>
        /// 设置桌台TooTip
        /// </summary>
        public void SetTableTip()
        {
            // Called from the constructor and from each SetTableData, so the balloon tip appears
            // only while table mode is on.
            if (SysConfig.GetInstance().IsTableSuspend)
            {
                ToolTip toolTip = new ToolTip();
                toolTip.IsBalloon = true;
                toolTip.SetToolTip(this.PanelTable, "桌台管理");
            }
        }

        /// <summary>
        /// 设置会员数据
        /// </summary>
        public void SetCustData(CustMaster obj)
        {
            this.SelectedCustomer = obj;
            lblBalance.Text = "余额：";
            lblCustCode.Text = "卡号：";
            this.btnLogin.BtnText = "会员";
            if (obj != null)
            {
                lblCustCode.Text = "卡号：" + obj.custCode + "(" + obj.custName + ")";
                // Shows recharge balance and points as N2 values. For example, 1234.5 and 20 read
                // "余额：1,234.50/20.00" under a culture with comma grouping.
                lblBalance.Text = "余额：" + obj.ttlUseRecharge.ToString("N2") + "/" + obj.ttlPoints.ToString("N2");
                this.btnLogin.BtnText = "查询";
            }
        }

        /// <summary>
        /// 设置桌台数据
        /// </summary>
        /// <param name="param"></param>
        public void SetTableData(TransferParam param)
        {
            this.SetTableTip();
            // Visibility is read from the config on every call, so a change takes effect at the
            // next SetTableData.
            PanelTable.Visible = SysConfig.GetInstance().IsTableSuspend;
            this.lblTableNo.Text = "桌号";
            this.lblPeopleNum.Text = "人数";
            this.TransParam = param;
            // Labels get values only when table mode is on and a parameter was given. Otherwise
            // they keep the bare captions set above.
            if (SysConfig.GetInstance().IsTableSuspend && param != null)
            {
                this.lblTableNo.Text = "桌号：" + param.TableNo;
                this.lblPeopleNum.Text = "人数：" + param.TablePeople;
            }
        }
        #endregion
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLoginClick(object sender, EventArgs e)
        {
            // Sender here is this control, while the label and panel handlers pass the clicked
            // child control as sender.
            CustClick?.Invoke(this, new UcCustEventArgs() { UChandle = UChandler.Query});
        }

        /// <summary>
        /// 桌台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTableClick(object sender, EventArgs e)
        {
            // Sender is the table button, and the payload is whatever SetTableData last stored.
            TableClick?.Invoke(sender, this.TransParam);
        }

        /// <summary>
        /// 登录按钮位置属性
        /// </summary>
        [System.ComponentModel.Description("登录按钮位置"), System.ComponentModel.Category("杂项")]
        public Point LoginLocation
        {
            // Exposed in the property grid so the button can be placed per form. Get and set go
            // straight to the button's Location.
            get { return this.btnLogin.Location; }
            set { this.btnLogin.Location = value; }
        }

        /// <summary>
        /// 卡号位置
        /// </summary>
        [System.ComponentModel.Description("卡号位置"), System.ComponentModel.Category("杂项")]
        public Point CustCodeLocation
        {
            // Like LoginLocation, this forwards to the label, and it can override the position the
            // constructor chose for "sv" stores.
            get { return this.lblCustCode.Location; }
            set { this.lblCustCode.Location = value; }
        }

        /// <summary>
        /// 余额位置
        /// </summary>
        [System.ComponentModel.Description("余额位置"), System.ComponentModel.Category("杂项")]
        public Point BalanceLocation
        {
            get { return this.lblBalance.Location; }
            set { this.lblBalance.Location = value; }
        }

        /// <summary>
        /// 会员卡号Label单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustCodeClick(object sender, EventArgs e)
        {
            // Card label, balance label and member panel all raise the same View request.
            this.CustClick?.Invoke(sender, new UcCustEventArgs() { UChandle = UChandler.View });
        }

        /// <summary>
        /// 会员余额Label单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BalanceClick(object sender, EventArgs e)
        {
            this.CustClick?.Invoke(sender, new UcCustEventArgs() { UChandle = UChandler.View });
        }

        /// <summary>
        /// 会员Panel单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelCustClick(object sender, EventArgs e)
        {
            this.CustClick?.Invoke(sender, new UcCustEventArgs() { UChandle = UChandler.View });
        }
    }
}

/*
 * Shows one customer record as a clickable tile and reports clicks to its owner. LoadData copies a
 * SYLANIXCustInfo into the labels, shortening long names and card codes, picks a function-key
 * caption from the record's line number, masks points for some staff, and keeps the record in
 * MSYcust. Clicks on any label, and on the tile itself once LoadData has run, go to one handler
 * that raises Selected with the tile and that stored record.
 */
using DrasaRia.CustManage.Entity;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI.UCControl
{
    public partial class UCCust : UserControl
    {
        public UCCust()
        {
            // Fonts are replaced after InitializeComponent, so the designer's fonts never show;
            // the static G_FontName is already set before any instance is built.
            InitializeComponent();
            LblCustPhone.Font = new Font(G_FontName, 12, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblCustCode.Font = new Font(G_FontName, 12, FontStyle.Bold, GraphicsUnit.Point, 134);
            LblCustBalance.Font = new Font(G_FontName, 12, FontStyle.Bold, GraphicsUnit.Point, 134);
            LblCustintegral.Font = new Font(G_FontName, 12, FontStyle.Bold, GraphicsUnit.Point, 134);
            LblCustName.Font = new Font(G_FontName, 16, FontStyle.Bold, GraphicsUnit.Point, 134);
            // Labels take their own clicks, so each is wired once here to the tile's handler; the
            // tile's own Click is wired in LoadData instead.
            lblCustCode.Click += SelectedSYLANIXCust_Click;
            LblCustName.Click += SelectedSYLANIXCust_Click;
            LblCustPhone.Click += SelectedSYLANIXCust_Click;
            LblCustBalance.Click += SelectedSYLANIXCust_Click;
            LblCustintegral.Click += SelectedSYLANIXCust_Click;
        }
        public static readonly string G_FontName = "Microsoft JhengHei";
        public SYLANIXCustInfo MSYcust { get; set; }

        public event SelectSYLANIXCustEventHandler Selected;

        public void LoadData(SYLANIXCustInfo sylaNixCust)
        {
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            if (sylaNixCust != null)
            {
                string custName = "";
                string custCode = "";
                // Names over 9 characters keep the first 9 plus "...", so a 12-character name
                // shows 9 characters and the ellipsis; card codes are cut the same way at 18. Both
                // are read through Length, so they must not be null.
                if (sylaNixCust.custName.Length > 9)
                {
                    custName = sylaNixCust.custName.Substring(0, 9) + "...";
                }
                else
                {
                    custName = sylaNixCust.custName;
                }
                if (sylaNixCust.custCode.Length > 18)
                {
                    custCode = sylaNixCust.custCode.Substring(0, 18) + "...";
                }
                else
                {
                    custCode = sylaNixCust.custCode;
                }
                LblCustName.Text = custName;
                lblCustCode.Text = "卡号：" + custCode;
                LblCustPhone.Text = "电话：" + sylaNixCust.custMobile;
                LblCustBalance.Text = "余额：" + sylaNixCust.ttlrecharge;
                LblCustintegral.Text = "积分：" + sylaNixCust.ttlpoints;
                if (sylaNixCust.lineNo % 9 == 1)
                {
                    if (sylaNixCust.custCode != "")
                    {
                        lblKJJ.Text = "F1";
                    }
                }
                else if (sylaNixCust.lineNo % 9 == 2)
                {
                    if (sylaNixCust.custCode != "")
                    {
                        lblKJJ.Text = "F2";
                    }
                }
                else if (sylaNixCust.lineNo % 9 == 3)
                {
                    if (sylaNixCust.custCode != "")
                    {
                        lblKJJ.Text = "F3";
                    }
                }
                else if (sylaNixCust.lineNo % 9 == 4)
                {
                    if (sylaNixCust.custCode != "")
                    {
                        lblKJJ.Text = "F4";
                    }
                }
                else if (sylaNixCust.lineNo % 9 == 5)
                {
                    if (sylaNixCust.custCode != "")
                    {
                        lblKJJ.Text = "F5";
                    }
                }
                else if (sylaNixCust.lineNo % 9 == 6)
                {
                    if (sylaNixCust.custCode != "")
                    {
                        lblKJJ.Text = "F6";
                    }
                }
                else if (sylaNixCust.lineNo % 9 == 7)
                {
                    if (sylaNixCust.custCode != "")
                    {
                        lblKJJ.Text = "F7";
                    }
                }
                else if (sylaNixCust.lineNo % 9 == 8)
                {
                    if (sylaNixCust.custCode != "")
                    {
                        lblKJJ.Text = "F8";
                    }
                }
                else if (sylaNixCust.lineNo % 9 == 0)
                {
                    if (sylaNixCust.custCode != "")
                    {
                        lblKJJ.Text = "F9";
                    }
                }
            }
            else
            {
                // A null record blanks these labels but leaves lblKJJ as it was; MSYcust becomes
                // null below.
                LblCustName.Text = "";
                lblCustCode.Text = "";
                LblCustPhone.Text = "";
                LblCustBalance.Text = "";
                LblCustintegral.Text = "";
            }
            // Runs for null records too: unless the logged-in staff code is 1001, staff flagged
            // IsHiddenCustPoint see asterisks instead of points.
            if ((!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001")) && SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)
            {
                LblCustintegral.Text = "*****";
            }
            // Removing before adding keeps a single subscription however often LoadData runs, so
            // one click raises Selected once.
            this.Click -= SelectedSYLANIXCust_Click;
            this.Click += SelectedSYLANIXCust_Click;
            MSYcust = sylaNixCust;
        }

        /// <summary>
        /// Does nothing without subscribers; otherwise passes this tile and the record stored by
        /// the latest LoadData.
        /// </summary>
        private void SelectedSYLANIXCust_Click(object sender, EventArgs e)
        {
            if (Selected != null)
            {
                Selected(this, new SelectSYLANIXCustEventArgs { sylanixCust = this, sylaNixCust = MSYcust });
            }
        }
    }
}

/*
 * Shows one customer as a clickable card and raises Selected when the card or one of its text
 * labels or its panel is clicked. SetDataSource fills the labels through LoadData and then keeps
 * the customer in SelectCust. The click handler sends that stored customer and the control itself
 * in the event args. The file also declares two small EventArgs types, one carrying a UChandler
 * and one carrying a SalesStatusEnum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using Newtonsoft.Json.Linq;

namespace DrasaRia
{
    public partial class UcCustDetails : UserControl
    {
        public UcCustDetails()
        {
            InitializeComponent();

            // Replaces the designer fonts with bold G_FontName; 134 is passed as the GDI character
            // set.
            this.LblCustPhone.Font = new Font(G_FontName, 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblCustCode.Font = new Font(G_FontName, 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.LblCustBalance.Font = new Font(G_FontName, 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.LblCustintegral.Font = new Font(G_FontName, 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.LblCustName.Font = new Font(G_FontName, 16F, FontStyle.Bold, GraphicsUnit.Point, 134);

            // Clicks on child controls are not passed on to the UserControl, so each is wired to
            // the same handler; without this, clicking on text would not select the card.
            this.lblCustCode.Click += UcCustDetails_Click;
            this.LblCustName.Click += UcCustDetails_Click;
            this.LblCustPhone.Click += UcCustDetails_Click;
            this.LblCustBalance.Click += UcCustDetails_Click;
            this.LblCustintegral.Click += UcCustDetails_Click;
            panel1.Click += UcCustDetails_Click;
        }

        public static readonly string G_FontName = "Microsoft JhengHei";

        public event SelectCustEventHandler Selected;

        /// <summary>
        /// LoadData runs before SelectCust is stored; a null customer clears the labels and is
        /// still stored, so a later click reports a null cust.
        /// </summary>
        public void SetDataSource(CustMaster cust)
        {
            this.LoadData(cust);

            this.SelectCust = cust;
        }

        public CustMaster SelectCust { get; set; }

        private void LoadData(CustMaster cust)
        {
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            if (cust != null)
            {
                string custname = "";
                string custcode = "";
                // When custName is longer than 9 characters, the first 9 characters of
                // custNameHidden plus "..." are shown; the card code is handled the same way at 18
                // characters.
                if (cust.custName.Length > 9)
                {
                    custname = cust.custNameHidden.Substring(0, 9)+"...";
                }
                else
                {
                    custname = cust.custNameHidden;
                }
                if (cust.custCode.Length>18)
                {
                    custcode = cust.custCodeHidden.Substring(0, 18) + "...";
                }
                else
                {
                    custcode = cust.custCodeHidden;
                }

                this.LblCustName.Text = custname;
                this.lblCustCode.Text = "卡号：" + custcode;
                this.LblCustPhone.Text = "电话：" + cust.custMobileHidden;
                this.LblCustBalance.Text = "余额：" + cust.ttlrechargeHidden;
                this.LblCustintegral.Text = "积分：" + cust.ttlpointsHidden;
                // The remainder of lineNo divided by 9 picks the key: 1 to 8 give F4 to F11, and 0
                // gives F12. For example, lineNo 10 gives F4 and lineNo 18 gives F12. With an
                // empty custCode, or a negative lineNo (whose remainder is negative), lblKJJ keeps
                // its previous text.
                if ((cust.lineNo % 9) == 1)
                {
                    if (cust.custCode!="")
                    {
                        lblKJJ.Text = "F4";
                    }
                }
                else if ((cust.lineNo % 9) == 2)
                {
                    if (cust.custCode != "")
                    {
                        lblKJJ.Text = "F5";
                    }
                }
                else if ((cust.lineNo % 9) == 3)
                {
                    if (cust.custCode != "")
                    {
                        lblKJJ.Text = "F6";
                    }
                }
                else if ((cust.lineNo % 9) == 4)
                {
                    if (cust.custCode != "")
                    {
                        lblKJJ.Text = "F7";
                    }
                }
                else if ((cust.lineNo % 9) == 5)
                {
                    if (cust.custCode != "")
                    {
                        lblKJJ.Text = "F8";
                    }
                }
                else if ((cust.lineNo % 9) == 6)
                {
                    if (cust.custCode != "")
                    {
                        lblKJJ.Text = "F9";
                    }
                }
                else if ((cust.lineNo % 9) == 7)
                {
                    if (cust.custCode != "")
                    {
                        lblKJJ.Text = "F10";
                    }
                }
                else if ((cust.lineNo % 9) == 8)
                {
                    if (cust.custCode != "")
                    {
                        lblKJJ.Text = "F11";
                    }
                }
                else if ((cust.lineNo % 9) == 0)
                {
                    if (cust.custCode != "")
                    {
                        lblKJJ.Text = "F12";
                    }
                }
            }
            else
            {
                // Only the five data labels are cleared; lblKJJ keeps its key text.
                this.LblCustName.Text = "";
                this.lblCustCode.Text = "";
                this.LblCustPhone.Text = "";
                this.LblCustBalance.Text = "";
                this.LblCustintegral.Text = "";
            }
            // Runs for null and non-null customers alike: for any staff code other than "1001"
            // with IsHiddenCustPoint set, the points label becomes "*****".
            if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
            {
                if (SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)
                {
                    this.LblCustintegral.Text = "*****";
                }
            }
        }

        private void UcCustDetails_Click(object sender, EventArgs e)
        {
            // Does nothing when no handler is subscribed.
            if (Selected != null)
            {
                Selected(this, new SelectCustEventArgs() { cust = this.SelectCust, UCCustCode = this });
            }
        }
    }

    /// <summary>
    /// Event data that carries a UChandler value.
    /// </summary>
    public class UcCustEventArgs : EventArgs
    {
        public UChandler UChandle { get; set; }
    }

    /// <summary>
    /// Event data that carries a SalesStatusEnum value.
    /// </summary>
    public class UcSalesStatusEventArgs : EventArgs
    {
        public SalesStatusEnum SalesStatus { get; set; }
    }
}

/*
 * Drives a portrait customer-facing sales display. The constructor subscribes AddControl to
 * SysConfig.SecondAddItem; each raise is moved onto the UI thread and handed to AddItem. AddItem
 * makes sure enough row controls exist, then BindDataSource clears them, picks a window of sale
 * lines by cash type and fills the rows in LineNo order. CalcTTLAmount then fills the member
 * labels, the gross, discount and payable totals, and the single-item panel. The row controls in
 * tableLeftItem persist across calls and are reused, so the number of them sets the page size that
 * BindDataSource uses.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmDeputyScreenV : Form
    {
        /// <summary>
        /// 英文收银时不显示货币符号
        /// </summary>
        private string paySymbol
        {
            get
            {
                // The symbol is read from config on every access, and English mode drops it: with
                // Language "EN" a zero total shows as "0.00" with no symbol.
                string symbol = SysConfig.GetInstance().paySymbol;
                if ((Language ?? "") == "EN")
                {
                    symbol = "";
                }
                return symbol;
            }
        }
        //收银语言 CHS-简体中文 EN-英文
        private string Language { get; set; } = "CHS";
        public FrmDeputyScreenV()
        {
            InitializeComponent();
            //重绘商品列表区域
            this.tableLayoutItem.BringToFront();
            // Needs the Language key in the app settings; its value replaces the default "CHS" and
            // is compared with "EN" in paySymbol and with "CHS" in BindDataSource.
            Language = System.Configuration.ConfigurationManager.AppSettings["Language"].ToString();

            #region 重绘tableleftitem
            tableLeftItem.ColumnCount = 1;
            // Clearing the designer row styles lets CreateSalesControl add exactly one 120-pixel
            // row style per sales row on its first run.
            tableLeftItem.ColumnStyles.Clear();
            tableLeftItem.RowStyles.Clear();

            tableLeftItem.ColumnStyles.Add(new ColumnStyle() { Width = 540, SizeType = SizeType.Absolute });
            #endregion

            // Cross-thread checks are switched off because SecondAddItem may be raised from a
            // thread other than the UI thread; AddControl moves that work onto the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            SysConfig.SecondAddItem += AddControl;
            // TradeType is set only when store info is already loaded and IsOpenIntel is "1".
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                SysConfig.GetInstance().G_StoreInfo.TradeType = "fs";
            }

            // Only the value "1" shows the balance labels; any other value hides them.
            // ShowDoubleScreen repeats the same check.
            if (SysConfig.GetInstance().SysINIData.SecondShowCustAmt == "1")
            {
                lblCustAmt.Visible = true;
                lblCustAmtTitle.Visible = true;
            }
            else //当第二屏关闭显示会员信息，会员余额按钮
            {
                lblCustAmt.Visible = false;
                lblCustAmtTitle.Visible = false;
            }

        }

        private void AddControl(ControlParam param)
        {
            // Invoke blocks until the UI thread has run the call; an ObjectDisposedException from
            // a closed form is ignored so the raising thread carries on.
            if (this.InvokeRequired)
            {
                try { this.Invoke(new Action<ControlParam>(AddControl), new object[] { param }); }
                catch (ObjectDisposedException) { }
                return;
            }
            AddItem(param.LstSales, param.SalesDetail, param.PageSize, param.nIndex, param.ShopTTLSalesAmt, param.cashType);
        }

        public void ShowDoubleScreen()
        {
            if (this == null)
            {
                MessageBox.Show("副屏未做初始化！");
                return;
            }
            Screen[] screens = Screen.AllScreens;
            // With a single monitor the form is not shown here, but the balance label visibility
            // below is still applied.
            if (screens.Length > 1)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.Left = screens[1].Bounds.Width;
                this.Top = screens[1].Bounds.Height;
                // Manual start plus a location inside the second monitor's bounds makes the
                // following maximize fill that monitor; Location overrides the Left and Top set
                // above.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = screens[1].Bounds.Location;
                Point p = new Point(screens[1].Bounds.Location.X, screens[1].Bounds.Location.Y);
                this.WindowState = FormWindowState.Maximized;
                this.Show();
                TLog.Log.SaveLogBySecondScreen("副屏成功显示.");
            }

            if (SysConfig.GetInstance().SysINIData.SecondShowCustAmt == "1")
            {
                lblCustAmt.Visible = true;
                lblCustAmtTitle.Visible = true;
            }
            else //当第二屏关闭显示会员信息，会员余额按钮
            {
                lblCustAmt.Visible = false;
                lblCustAmtTitle.Visible = false;
            }
        }

        private void FrmSecondaryScreen_Shown(object sender, EventArgs e)
        {
            // Clears the designer placeholder values so no member data shows until ShowCustInfo
            // fills it.
            lblVipText.Text = string.Empty;
            lblCustAmt.Text = string.Empty;
            lblintegralText.Text = string.Empty;
        }

        /// <summary>
        /// 添加商品信息
        /// </summary>
        /// <param name="lst">总商品集合</param>
        /// <param name="newSalesDetail">最新的商品</param>
        /// <param name="nRow">每页显示数量</param>
        /// <param name="nIndex">起始行号</param>
        public void AddItem(List<SalesDetailMaster> lst, SalesDetailMaster newSalesDetail, int nRow, int nIndex, decimal nTTLAmt, CashType cashType)
        {
            // Must run before BindDataSource, which takes its page size from the number of row
            // controls this creates.
            this.CreateSalesControl(nRow);
            ScreenTransferData transferData = new DrasaRia.ScreenTransferData();
            transferData.SalesAmt = nTTLAmt;
            // A null list gives a zero discount, because GetALLDiscountValue enumerates the list.
            transferData.DiscountAmt = lst != null ? GetALLDiscountValue(lst) : 0.00m;
            transferData.nShopOrPay = ShopOrPay.商家展示;
            
            this.BindDataSource(lst, nIndex, nTTLAmt, cashType, transferData);
        }

        public void BindDataSource(List<SalesDetailMaster> lst, int nFirstIndex, decimal nTTLAmt, CashType cashType, ScreenTransferData transferData)
        {
            bool IsItemReverse = SysConfig.GetInstance().G_uiConfig.IsGridItemSort;
            // Page size is the count of existing row controls, not the PageSize passed to AddItem,
            // because CreateSalesControl never removes rows.
            int nRow = this.tableLeftItem.Controls.Count;
            // Blanking every row first leaves rows beyond the new data empty.
            this.ClearControlData();
            if (lst != null)
            {
                List<SalesDetailMaster> lstActiveSalesDetail = null;
                switch (cashType)
                {
                    case CashType.MobilePay:
                    case CashType.Cash:
                    case CashType.脉优云WX:
                    case CashType.脉优云ZFB:
                        lstActiveSalesDetail = lst.FindAll(p => p.LineNo >= nFirstIndex && p.LineNo < nFirstIndex + nRow);
                        break;
                    default:
                        // Other cash types take the first or the last nRow entries by list
                        // position, depending on IsGridItemSort.
                        if (!IsItemReverse)
                        {
                            lstActiveSalesDetail = lst.Take(nRow).ToList();
                        }
                        else
                        {
                            lstActiveSalesDetail = lst.TakeLast(nRow).ToList();
                        }
                        break;
                }

                if (lstActiveSalesDetail != null && lstActiveSalesDetail.Count > 0)
                {
                    int nIndex = 0;
                    //change rows position as per screen layout 
                    foreach (SalesDetailMaster p in lstActiveSalesDetail.OrderBy(p => p.LineNo).ToList())
                    {
                        if (this.tableLeftItem.Controls.Count >= nIndex + 1)//横版的grid行数可以动态修改,所以根据nRow来定义下标
                        {
                            // The direct cast expects tableLeftItem to hold only UCScreenRowV
                            // controls; row n is filled with the n-th line after sorting by
                            // LineNo.
                            var objRow = (UCScreenRowV)this.tableLeftItem.Controls[nIndex];
                            if (objRow != null)
                            {
                                objRow.SetDataSource(p);
                            }
                        }
                        nIndex++;
                    }
                }
                else//如果没有商品数据创建一行默认0
                {
                    
                    // Reached for a non-null list with no selected lines; a null list skips this
                    // and only gets zeroed totals from CalcTTLAmount.
                    if (Language.Equals("CHS"))
                    {
                        this.lblItemName.Text = "商品名称";
                    }
                    else
                    {
                        this.lblItemName.Text = "ItemName";
                    }
                    this.lblSalesPrice.Text = paySymbol + "0.00";
                    this.lblItemQty.Text = "1.00/*";
                }
            }
            this.CalcTTLAmount(lst, nTTLAmt, cashType, transferData);
        }

        private void CalcTTLAmount(List<SalesDetailMaster> lst, decimal nTTLAmt, CashType cashType, ScreenTransferData transferData)
        {
            // Clearing first ensures a previous member's data does not remain when transferData
            // carries no customer.
            this.ShowCustInfo(null);
            if (transferData != null)
            {
                if (transferData.CustInfo != null)
                {
                    this.ShowCustInfo(transferData.CustInfo);
                }
            }

            if (lst != null && lst.Count > 0)
            {
                decimal salesAmt = lst.Sum(p => p.RetailPrice * p.SalesQty);

                //卡类型商品 计算折扣金额
                decimal cardDiscountAmt = GetALLDiscountValue(lst);
                decimal discountAmt = salesAmt - cardDiscountAmt;
                string ttlAmt = discountAmt.ToString("N2");
                this.lblAmt.Text = $"{paySymbol}{salesAmt.ToString("N2")}";
                this.lblDiscount.Text = $"{paySymbol}{cardDiscountAmt.ToString("N2")}";
                this.lblTTLAmt.Text = $"{paySymbol}{ttlAmt}";

                if (transferData != null)
                {                    
                    // Totals sent by the main screen win over the locally computed ones; AddItem
                    // sends the passed total and the computed discount here.
                    lblTTLAmt.Text = $"{paySymbol}{transferData.SalesAmt.ToString("N2")}";
                    lblDiscount.Text = $"{paySymbol}{transferData.DiscountAmt.ToString("N2")}";
                    // The passed total replaces the gross only when the discount is zero and the
                    // totals differ: a local 25.00 with a passed 24.99 shows 24.99.
                    if (transferData.DiscountAmt == 0.00m && transferData.SalesAmt != salesAmt) //兼容主收银屏有误差问题
                        lblAmt.Text = $"{paySymbol}{transferData.SalesAmt.ToString("N2")}";
                }
                int idx;
                // MobilePay shows the last list entry in the item panel; all other cash types show
                // the first.
                if (cashType == CashType.MobilePay)
                {
                    //最后一个下标
                    idx = lst.Count - 1;
                }
                else
                {
                    //最后一个商品
                    idx = 0;
                }

                this.lblItemName.Text = lst[idx].ItemName;
                // Decimal places come from QtyNumber: with QtyNumber 2, quantity 1.5 and unit "kg"
                // the text is "1.50/kg".
                this.lblItemQty.Text = lst[idx].SalesQty.ToString(string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber)) + string.Format("/{0}", lst[idx].UnitName);
                this.lblSalesPrice.Text = paySymbol + lst[idx].ShopSalesPrice.ToString("N2");
                this.lbltotal.Text = paySymbol + lst[idx].ShopSalesAmt.ToString("N2");
            }
            else
            {
                // An empty or null list zeroes the totals but leaves the item panel text as it
                // was.
                this.lblAmt.Text = string.Format(paySymbol + "0.00");
                this.lblDiscount.Text = string.Format(paySymbol + "0.00");
                this.lblTTLAmt.Text = string.Format(paySymbol + "0.00");
            }

        }

        //计算抵扣和优惠的
        private decimal GetALLDiscountValue(List<SalesDetailMaster> lstSalesDetail)
        {
            // The result is the retail value of free goods, plus four per-line discount sums each
            // rounded to 3 places, plus the flagged promotion amounts, all rounded to 2.
            // Math.Round uses banker's rounding by default, so 0.125 becomes 0.12. An empty list
            // returns 0.
            decimal freeAmount = 0.00M;
            var freeGoodsList = lstSalesDetail.FindAll(p => p.FreeGoods);
            if (freeGoodsList != null && freeGoodsList.Count > 0)
            {
                freeAmount = freeGoodsList.Sum(p => p.RetailPrice * p.SalesQty);
            }

            decimal saleDiscountAmount = Math.Round(Math.Round(lstSalesDetail.Sum(p => p.SingleDiscAmt), 3)
                + Math.Round(lstSalesDetail.Sum(p => p.VIPDiscAmt * p.SalesQty), 3)
                + Math.Round(lstSalesDetail.Sum(p => p.SalesQty * p.DiscountByOne), 3)
                + Math.Round(lstSalesDetail.Sum(p => p.DiscountAmount), 3)
                , 2);

            //抵扣金额+优惠金额
            var dzDiscountAmount = lstSalesDetail.Where(p => p.IsPromDzDis).Sum(p => p.DzDiscountAmt);
            var groupDiscountAmount = lstSalesDetail.Where(p => p.IsPromGroup).Sum(p => p.GroupDiscountAmt);
            var fullFixedDiscountAmount = lstSalesDetail.Where(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            var allDiscount = Math.Round(saleDiscountAmount + freeAmount + dzDiscountAmount + groupDiscountAmount + fullFixedDiscountAmount, 2);
            return allDiscount;
        }

        /// <summary>
        /// Delegate type that AddUcControl uses to marshal itself onto the UI thread.
        /// </summary>
        private delegate void AddUc(UCScreenRowV ucItem);

        public void ShowCustInfo(CustMaster objCust)
        {
            // Member data shows only when a customer is given and ScreenCustHidden is false;
            // otherwise all three labels are blanked.
            if (objCust != null && !SysConfig.GetInstance().SysINIData.ScreenCustHidden)
            {
                this.lblVipText.Text = objCust.custCode;
                this.lblintegralText.Text = objCust.ttlPoints.ToString();
                // Concatenation uses the value's default string form, so the balance is not
                // formatted to two decimals like the totals.
                this.lblCustAmt.Text = "" + objCust.ttlRecharge;
            }
            else
            {
                this.lblVipText.Text = string.Empty;
                this.lblintegralText.Text = string.Empty;
                this.lblCustAmt.Text = string.Empty;
            }
        }

        /// <summary>
        /// 创建商品控件列数
        /// </summary>
        /// <param name="nRow"></param>
        private void CreateSalesControl(int nRow)
        {
            int count = 0;
            // Row styles, RowCount and height are set only when the table is empty: nRow 4 gives
            // four 120-pixel rows and a height of 480. Later calls only append controls up to
            // nRow.
            if (this.tableLeftItem.Controls.Count > 0)
            {
                count = this.tableLeftItem.Controls.Count;
            }
            else
            {
                this.tableLeftItem.RowCount = nRow;
                for (int i = 0; i < nRow; i++)
                {
                    this.tableLeftItem.RowStyles.Add(new RowStyle() { Height = 120, SizeType = SizeType.Absolute });
                }
                this.tableLeftItem.Height = nRow * 120;
            }
            var tmp = count;
            for (; count < nRow; count++)
            {
                UCScreenRowV ucItem = new UCScreenRowV();
                ucItem.Name = tmp.ToString();
                ucItem.SetDataSource(null);
                ucItem.Width = this.tableLeftItem.Width;
                ucItem.Size = new Size(tableLeftItem.Width, 120);//change rows position as per screen layout
                ucItem.Margin = new Padding(0);
                ucItem.Dock = DockStyle.Fill;
                // Placing each control in cell (0, count) keeps its index in Controls equal to its
                // row, which BindDataSource relies on.
                this.tableLeftItem.Controls.Add(ucItem, 0, count);
            }
        }

        private void AddUcControl(UCScreenRowV ucItem)
        {
            if (this.InvokeRequired)
            {
                // Any exception from the marshalled call is discarded.
                try { this.Invoke(new AddUc(AddUcControl), new object[] { ucItem }); }
                catch { }
            }
            else
            {
                this.tableLeftItem.Controls.Add(ucItem);
            }
        }

        private void ClearControlData()
        {
            foreach (var ctl in this.tableLeftItem.Controls)
            {
                // Controls of other types are skipped; each row control resets its own display
                // through SetClearData.
                if (ctl is UCScreenRowV)
                {
                    var ucRow = (UCScreenRowV)ctl;
                    if (ucRow != null)
                    {
                        ucRow.SetClearData();
                    }
                }

            }
        }
    }

}

/*
 * Keeps the current sale's item list alongside a panel of UCFreshSalesRow controls that shows the
 * most recent items, and works out the rounded total of that list. AddSalesItem appends an item,
 * gives every existing row the plain style and adds a new highlighted row at the end. When the
 * panel is full it drops the oldest child, so the list can hold more items than are shown.
 * RemoveSalesRow removes both a row and its item, renumbers LineNo and highlights the last
 * remaining row. Each row's selection event goes through UCSalesRowSelected, which re-raises
 * SelectedRowItem and moves CurrentSalesRow; ShopTTLSalesAmt reads SalesItemList and writes
 * RoundAmt each time it is read.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace DrasaRia.MainMenu
{
    public class UCFreshSalesRowList : TablePanelEx
    {
        /// <summary>
        /// Every item of the sale, including items whose rows were dropped from view;
        /// ShopTTLSalesAmt and the LineNo renumbering work on this list, not on the child controls.
        /// </summary>
        public List<SalesDetailMaster> SalesItemList = null;

        private System.ComponentModel.IContainer components = null;

        public UCFreshSalesRowList():base()
        {
            InitializeComponent();
            this.SalesItemList = new List<SalesDetailMaster>();
        }

        #region 向表格中添加一个商品（显示信息）
        /// <summary>
        /// Read from the shared configuration on every access; ShopTTLSalesAmt compares it against
        /// "1" to "5" to pick the rounding step.
        /// </summary>
        public string AmountRoundType
        {
            get { return DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType; }
        }

        /// <summary>
        /// Written as a side effect of reading ShopTTLSalesAmt, so it only matches the total right
        /// after that getter has run.
        /// </summary>
        public decimal RoundAmt { get; set; }
        /// <summary>
        /// Sum of ShopSalesAmt over items whose IsFree is not "1", rounded to three decimals and
        /// then to the configured step. Rounding works on the absolute value and the sign is
        /// restored at the end, so -12.68 with type "1" returns -12 while RoundAmt is left at
        /// +0.68. When sRoundType is SRoundType.不处理, the three-decimal sum is returned unchanged
        /// and RoundAmt becomes the two-decimal sum of the items' own RoundAmt. A type code with no
        /// branch returns the sum and leaves RoundAmt at 0.
        /// </summary>
        [Bindable(false), Browsable(false)]
        public decimal ShopTTLSalesAmt
        {
            get
            {
                // Reset first so that a null list, or a type code with no branch, leaves 0 instead
                // of the figure from the previous read.
                RoundAmt = 0;
                if (SalesItemList == null) return 0.00M;
                bool isMinus = false;
                decimal amount = decimal.Round(SalesItemList.Where(p => p.IsFree != "1").Sum(p => p.ShopSalesAmt), 3);
                if (amount < 0m)
                {
                    isMinus = true;
                    amount = Math.Abs(amount);
                }
                decimal dNum = amount;
                if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType != DrasaRia.Common.SRoundType.不处理)
                {
                    if (AmountRoundType == "1")//分钱抹零
                    {
                        // e.g. 12.68 gives 12 and RoundAmt 0.68.
                        dNum = Math.Floor(amount);
                    }
                    else if (AmountRoundType == "2")//角钱抹零
                    {
                        //因为System.Math.Floor取的整数部分,所以乘以10
                        dNum = Math.Floor(amount * 10) / 10;
                    }
                    else if (AmountRoundType == "3")//四舍五入到元
                    {
                        // Midpoints go away from zero, so 12.5 gives 13 and RoundAmt -0.5;
                        // RoundAmt is negative whenever the amount is rounded up.
                        dNum = decimal.Round(amount, 0, MidpointRounding.AwayFromZero);
                    }
                    else if (AmountRoundType == "4")//四舍五入到角
                    {
                        // e.g. 12.65 gives 12.7 and RoundAmt -0.05.
                        dNum = decimal.Round(amount, 1, MidpointRounding.AwayFromZero);
                    }
                    else if (AmountRoundType == "5")
                    {
                        // A whole amount has no '.' in its text and is kept as it is; otherwise
                        // the integer and fraction parts are split at the '.'.
                        string strNum = amount.ToString();
                        if (strNum.Contains("."))
                        {
                            string[] arrNum = strNum.Split('.');
                            if (arrNum.Length == 2)
                            {

                                // Any fraction of 0.5 or more becomes exactly .5, and anything
                                // smaller is dropped. For example, 12.68 gives 12.5 and 12.37
                                // gives 12.
                                if (decimal.Round(decimal.Parse("0." + arrNum[1]), 2) >= 0.5M)
                                {
                                    // The fraction is rounded to two places with banker's rounding
                                    // first, so 12.495 has fraction 0.50 and also gives 12.5.
                                    dNum = decimal.Parse(arrNum[0]) + 0.5M;
                                }
                                else
                                {
                                    dNum = decimal.Parse(arrNum[0]);
                                }
                            }
                            else
                            {
                                dNum = amount;
                            }
                        }
                        else
                        {
                            dNum = amount;
                        }
                    }
                    // Difference between the unrounded and rounded absolute amounts, e.g. 12.68 -
                    // 12.5 = 0.18 for type "5".
                    RoundAmt = amount - dNum;
                }
                else
                {
                    RoundAmt = decimal.Round(SalesItemList.Where(p => p.IsFree != "1").Sum(p => p.RoundAmt), 2);
                }
                if (isMinus) dNum = -dNum;
                return dNum;
            }
        }

        /// <summary>
        /// Raised for every row selection that UCSalesRowSelected forwards, carrying the same item
        /// and row.
        /// </summary>
        public event EventHandler<SelectSalesItemEventArgs> SelectedRowItem;

        [Bindable(false), Browsable(false)]
        public UCFreshSalesRow CurrentSalesRow { get; set; }

        /// <summary>
        /// Null when no row is current.
        /// </summary>
        [Bindable(false), Browsable(false)]
        public SalesDetailMaster CurrentSalesItem
        {
            get
            {
                if (this.CurrentSalesRow != null)
                    return this.CurrentSalesRow.SalesItem;
                return null;
            }
        }

        /// <summary>
        /// Adds a sale line and shows it as the new current row. With AddValue false the item is
        /// only displayed and SalesItemList is left unchanged. A null item does nothing.
        /// </summary>
        public void AddSalesItem(SalesDetailMaster objItem, bool AddValue)
        {
            if (objItem==null) return;

            if (SalesItemList == null)
            {
                SalesItemList = new List<SalesDetailMaster>();
            }
            else
            {
                // Any lblChangeAmt label is removed and disposed before the new row goes in; this
                // step is skipped when the list was null.
                Control[] c_ctl = this.Controls.Find("lblChangeAmt", false);
                if (c_ctl != null && c_ctl.Count() > 0)
                {
                    this.Controls.RemoveByKey("lblChangeAmt");
                    c_ctl[0].Dispose();
                }
            }
            if (AddValue == true)
            { 
                this.SalesItemList.Add(objItem); 
            }
            // Number of row slots that fit, e.g. a panel 400 high with ShoppingHeight 60 gives 6.
            int itemMax = this.Height / SysConfig.GetInstance().SysINIData.ShoppingHeight;

            // Every existing row is set to the plain style so that only the row added below is
            // highlighted.
            foreach (object item in this.Controls)
            {
                UCFreshSalesRow dr;
                if ((dr = (item as UCFreshSalesRow)) != null)
                {
                    SetControlBackColor(dr);
                }
            }

            UCFreshSalesRow row = new UCFreshSalesRow();
            row.Height = SysConfig.GetInstance().SysINIData.ShoppingHeight - 4;
            row.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ff6c00");
            row.lblSalesPrice.ForeColor = row.ForeColor;
            int tempFont = System.Convert.ToInt32(SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);
            row.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, tempFont, FontStyle.Bold);
            row.lblSalesPrice.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, tempFont - 2);
            // Raises the price label by the gap between its font size and the quantity label's,
            // e.g. sizes 14 and 10 move it up 4 pixels.
            row.lblSalesPrice.Location = new Point(row.lblSalesPrice.Location.X, row.lblSalesPrice.Location.Y - (int)(row.lblSalesPrice.Font.Size - row.lblSalesQty.Font.Size));
            row.SetDataSource(objItem);
            row.Size = new Size(this.Width, row.Height);
            row.SelectedRowItem += new EventHandler<SelectSalesItemEventArgs>(UCSalesRowSelected);//添加时设置事件
            // Count covers every child control, not only rows. Once it reaches itemMax, the first
            // child, the oldest row, is unsubscribed, removed and disposed, so the panel keeps at
            // most itemMax children while that row's item stays in SalesItemList.
            if (this.Controls.Count > 0 && this.Controls.Count >= itemMax)
            {
                object x = this.Controls[0];
                UCFreshSalesRow rowdispose;
                if ((rowdispose = (x as UCFreshSalesRow)) != null)
                {
                    rowdispose.SelectedRowItem -= new EventHandler<SelectSalesItemEventArgs>(UCSalesRowSelected);
                }
                this.Controls.RemoveAt(0);
                ((Control)x).Dispose();
            }
            // The new row goes last, which is where RemoveSalesRow later looks for the newest row.
            this.Controls.Add(row);
                CurrentSalesRow = row;

        }

        /// <summary>
        /// Applies the non-current look: black text, a name font one point smaller and a price font
        /// three points smaller than the configured size, against zero and two smaller for the
        /// current row. The background is not changed.
        /// </summary>
        private void SetControlBackColor(UCFreshSalesRow Row)
        {
            int tempFont = System.Convert.ToInt32(SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);
            Row.ForeColor = System.Drawing.Color.Black;
            Row.lblSalesPrice.ForeColor = System.Drawing.Color.Black;
            Row.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, tempFont - 1, FontStyle.Bold);
            Row.lblSalesPrice.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, tempFont - 3);
        }
        /// <summary>
        /// Centres the quantity label horizontally across the panel's width at a fixed y of 38,
        /// e.g. a 300-wide panel and a 40-wide label give x 130.
        /// </summary>
        private void SetQtyLocation(UCFreshSalesRow salesRow)
        {
            Label lblQty = salesRow.lblSalesQty;
            int qtyWidth = lblQty.Width;
            int panelWidth = this.Width;
            lblQty.Location = new Point((panelWidth - qtyWidth) / 2, 38);
        }

        /// <summary>
        /// Reloads each row from its item and then gives every row, the current one included, the
        /// plain style, so no row stays highlighted afterwards.
        /// </summary>
        public void RefreashAllData()
        {
            foreach (object item in this.Controls)
            {
                UCFreshSalesRow dr;
                if ((dr = (item as UCFreshSalesRow)) != null)
                {
                    dr.RefreshData();
                    SetControlBackColor(dr);
                }
            }
        }

        /// <summary>
        /// Removes one row and its item, renumbers the remaining items and makes the last remaining
        /// row current. uc must be a child of this panel, because GetChildIndex throws
        /// ArgumentException otherwise.
        /// </summary>
        public void RemoveSalesRow(UCFreshSalesRow uc)
        {
            if (uc == null) return;

            if (this.Controls.Count <= 0) return;
            int ii = this.Controls.GetChildIndex(uc);
            this.SalesItemList.Remove(uc.SalesItem);
            this.Controls.RemoveAt(ii);
            if (!uc.IsDisposed) { uc.SelectedRowItem -= new EventHandler<SelectSalesItemEventArgs>(UCSalesRowSelected); uc.Dispose(); }
            int nNewNum = 0;
            // Items are renumbered from 1 in LineNo order, e.g. 1, 2, 4 become 1, 2, 3; items
            // without a visible row are renumbered too.
            this.SalesItemList.OrderBy(p => p.LineNo).ToList().ForEach(p =>
            {
                p.LineNo = nNewNum + 1;
                nNewNum++;
            });
            if (this.Controls.Count > 0)
            {
                // The last UCFreshSalesRow child is treated as the newest row.
                UCFreshSalesRow b = this.Controls.OfType<UCFreshSalesRow>().LastOrDefault();
                if (b != null)
                {
                    b.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ff6c00");
                    b.lblSalesPrice.ForeColor = b.ForeColor;
                    int tempFont = System.Convert.ToInt32(SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);
                    b.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, tempFont, FontStyle.Bold);
                    b.lblSalesPrice.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, tempFont - 2);
                    // Removing the handler before adding it keeps exactly one subscription, since
                    // removing a handler that is not attached does nothing.
                    b.SelectedRowItem -= new EventHandler<SelectSalesItemEventArgs>(UCSalesRowSelected);
                    b.SelectedRowItem += new EventHandler<SelectSalesItemEventArgs>(UCSalesRowSelected);

                    this.CurrentSalesRow = b;
                    this.ScrollControlIntoView(b);
                    // Processes pending window messages so the scroll and the style change are
                    // painted at once.
                    Application.DoEvents();
                }
            }
            else
            {
                // With no children left there is no current row.
                this.CurrentSalesRow = null;
            }
        }

        /// <summary>
        /// 选择一个明细行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCSalesRowSelected(object sender, SelectSalesItemEventArgs e)
        {
            if (SelectedRowItem != null)
            {
                // The forwarded args carry the same item and row, and sender is the row that
                // raised the event.
                SelectedRowItem(sender, new SelectSalesItemEventArgs()
                {
                    SalesItem = e.SalesItem,
                    FreshSalesRow = e.FreshSalesRow
                });
            }
            // Set only after subscribers have run, so inside a SelectedRowItem handler
            // CurrentSalesRow still holds the previously current row.
            this.CurrentSalesRow = e.FreshSalesRow;
        }

        ~UCFreshSalesRowList()
        {
            this.SalesItemList = null;
        }

        #region 切换的时候重置背影颜色
        /// <summary>
        /// 切换的时候重置背影颜色
        /// </summary>
        /// <param name="objDetail"></param>
        public void GetCurrentSalesRow(SalesDetailMaster objDetail)
        {
            if (this.Controls != null && this.Controls.Count > 0)
            {
                // Finds the control whose Name equals objDetail.id, searching nested children too,
                // then highlights it and makes it current. Other rows keep whatever style they
                // had. If no control matches, nothing changes.
                Control[] c_ctl = this.Controls.Find(objDetail.id, true);
                if (c_ctl != null && c_ctl.Count() > 0)
                {
                    object x = c_ctl[0];
                    this.CurrentSalesRow = x as UCFreshSalesRow;
                    this.CurrentSalesRow.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ff6c00");
                    this.CurrentSalesRow.lblSalesPrice.ForeColor = this.CurrentSalesRow.ForeColor;
                    int tempFont = System.Convert.ToInt32(SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);
                    this.CurrentSalesRow.lblItemNameCode.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, tempFont, FontStyle.Bold);
                    this.CurrentSalesRow.lblSalesPrice.Font = new Font(SysConfig.GetInstance().SysINITwoData.LSUIFontSet, tempFont - 2);

                    this.CurrentSalesRow.SelectedRowItem -= new EventHandler<SelectSalesItemEventArgs>(UCSalesRowSelected);
                    this.CurrentSalesRow.SelectedRowItem += new EventHandler<SelectSalesItemEventArgs>(UCSalesRowSelected);

                }
            }

        }
        #endregion 切换的时候重置背影颜色

        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // CurrentSalesRow is disposed explicitly before the base call; the IsDisposed check
            // skips a row that was already disposed.
            if (disposing && CurrentSalesRow != null && !CurrentSalesRow.IsDisposed)
            {
                CurrentSalesRow.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

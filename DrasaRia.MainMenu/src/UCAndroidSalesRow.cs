/*
 * Shows one sale line per UCAndroidSalesRow inside a UCAndroidSalesRowList, which is a
 * TableLayoutPanel that also keeps SalesItemList and derives totals from it. AddSalesItem builds a
 * row, subscribes to its events and binds the item through SetDataSource, which fills the labels
 * with loadData and places controls with UcShowStyle. The quantity buttons and the double-click
 * editor change salesItem.SalesQty in place and raise RefreshSalesRow. The list answers that with
 * Refresh and RefreshProm(true). The delete button raises DeleteSalesItem, and the list then drops
 * the row and its item, renumbers LineNo and makes its last row current. Clicking a row raises
 * Selected, which the list records as the current row and raises again as its own event.
 */
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;


namespace DrasaRia.MainMenu
{
    public partial class UCAndroidSalesRow : UserControl
    {
        // //行线的颜色
        private static readonly Color LineBackColor = Color.Red;

        #region
        /// <summary>
        /// Holds the list passed to the constructor; AddSalesItem passes the list that creates the
        /// row.
        /// </summary>
        public UCAndroidSalesRowList ucAndroidSalesRowList { get; set; }
        public UCAndroidSalesRow(UCAndroidSalesRowList _ucAndroidSalesRowList)
        {
            InitializeComponent();
            ucAndroidSalesRowList = _ucAndroidSalesRowList;
        }
        #endregion
        /// <summary>
        /// This is the same object that AddSalesItem puts into SalesItemList, so quantity changes
        /// made here show up directly in the list's totals.
        /// </summary>
        public SalesDetailMaster salesItem { get; set; }
        
        [Bindable(false), Browsable(false)]
        public bool SalesModel
        {
            // Read from the configuration on every get; it is never cached in the control.
            get { return SysConfig.GetInstance().SalesMode; }
        }

        /// <summary>
        /// Leaves the labels unchanged when the item is null. Amounts use the "N2" format after
        /// paySymbol, so a RetailPrice of 1234.5 becomes "(原)" + symbol + "1,234.50" under an en-US
        /// style culture.
        /// </summary>
        private void loadData(SalesDetailMaster objSalesDetail)
        {
            if (objSalesDetail == null)
            {
                return;
            }
            lblLineNo.Text = objSalesDetail.LineNo.ToString();
            lblRetailPrice.Text = "(原)" + SysConfig.GetInstance().paySymbol + objSalesDetail.RetailPrice.ToString("N2");
            lblSalesPrice.Text = SysConfig.GetInstance().paySymbol + objSalesDetail.ShopSalesPrice.ToString("N2") + "/" + objSalesDetail.UnitName;
            // The quantity text is used as the format string and has no placeholder, so UnitName
            // is not inserted; a quantity of 3 gives "x 3".
            lblSalesQty.Text ="x "+ string.Format(objSalesDetail.SalesQty.ToString(),objSalesDetail.UnitName);
            // The subtotal includes add-ons, e.g. ShopSalesAmt 20.00 plus AdditionAmt 3.50 shows
            // 23.50.
            var smallAmt = objSalesDetail.ShopSalesAmt + objSalesDetail.AdditionAmt;
            lblSalesAmt.Text = SysConfig.GetInstance().paySymbol + smallAmt.ToString("N2");
            // Must run after lblSalesAmt is set, because the add-on text copies that label's text
            // as the subtotal. A zero or negative AdditionAmt hides the label and clears it.
            if (objSalesDetail.AdditionAmt > 0)
            {
                this.lblAdditionAmt.Visible = true;
                this.lblAdditionAmt.Text = "加料:" + SysConfig.GetInstance().paySymbol + objSalesDetail.AdditionAmt.ToString("N2") + ",小计:" + this.lblSalesAmt.Text;
            }
            else
            {
                this.lblAdditionAmt.Visible = false;
                this.lblAdditionAmt.Text = string.Empty;
            }

            // Names longer than 12 characters get a trailing space. Otherwise both branches match,
            // and the item code is added in parentheses only when ShowItemCode is set.
            if (objSalesDetail.ItemName.Length > 12)
            {
                if (SysConfig.GetInstance().SysINIData.ShowItemCode)
                {
                    lblItemNameCode.Text = string.Format("{0}({1}) ", objSalesDetail.ItemName, objSalesDetail.ItemCode);
                }
                else
                {
                    lblItemNameCode.Text = string.Format("{0} ", objSalesDetail.ItemName);
                }

            }
            else
            {
                if (SysConfig.GetInstance().SysINIData.ShowItemCode)
                {
                    lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName, objSalesDetail.ItemCode);
                }
                else
                {
                    lblItemNameCode.Text = string.Format("{0}", objSalesDetail.ItemName);
                }
            }
            // Colour and font are reset before the check because RefreshData reloads the same row.
            // Without the reset, a row whose prices became equal would keep a red strikeout.
            lblRetailPrice.ForeColor = System.Drawing.Color.Black;
            this.lblRetailPrice.Font = new System.Drawing.Font(this.lblRetailPrice.Font.FontFamily.Name, this.lblRetailPrice.Font.Size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // Compared after rounding to 2 decimals, so 10.004 and 10.00 count as equal and no
            // strikeout is drawn.
            if (decimal.Round(objSalesDetail.RetailPrice, 2) != decimal.Round(objSalesDetail.SellingPrice, 2))
            {
                this.lblRetailPrice.Font = new System.Drawing.Font(this.lblRetailPrice.Font.FontFamily.Name, this.lblRetailPrice.Font.Size, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, 134);
                lblRetailPrice.ForeColor = System.Drawing.Color.Red;
            }


            // Reset for the same reason as the price label; a quantity of zero or below turns both
            // the quantity and the amount red.
            lblSalesQty.ForeColor = SystemColors.ControlText;
            lblSalesAmt.ForeColor = SystemColors.ControlText;
            if (objSalesDetail.SalesQty <= 0)
            {
                lblSalesQty.ForeColor=Color.Red;
                lblSalesAmt.ForeColor=Color.Red;
            }
        }

        #region 选中事件

        public event SelectAndroidItemEventHandler Selected;
        #endregion

        #region 数据绑定方法
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="objSalesDetail">数据对象</param>
        public void SetDataSource(SalesDetailMaster objSalesDetail)
        {
            // Stored before loadData so that the click and quantity handlers work on the item that
            // is shown.
            salesItem = objSalesDetail;
            loadData(objSalesDetail);
            UcShowStyle();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            loadData(salesItem);
            UcShowStyle();
        }

        /// <summary>
        /// Only repaints the background red; selection state is tracked by the list, not here.
        /// </summary>
        public void SetFocus()
        {
            this.BackColor = Color.Red;
        }
        #endregion
    
        #region 重写析构方法
        ~UCAndroidSalesRow()
        {
        }
        #endregion

        #region 鼠标点击传递
        /// <summary>
        /// OnClick raises this control's Click, so a forwarded label click reaches
        /// UCAndroidSalesRow_Click and from there Selected.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }
        #endregion

        private void UCAndroidSalesRow_Click(object sender, EventArgs e)
        {
            if (Selected != null)
            {
                // Sends both the item and the row; the list's OnSelected uses the row to set
                // CurrentUCAndroidSales.
                Selected(this, new SelectAndroidItemEventArgs() { SalesItem = salesItem, UCAndroidSalesRow = this });
            }
        }

        private void UCAndroidSalesRow_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The pen holds a GDI resource, so it is disposed right after the separator line is
            // drawn.
            System.Drawing.Pen p = new Pen(ColorTranslator.FromHtml("#d7d7d7"), 2.0F);
            e.Graphics.DrawLine(p, new Point(0, 130), new Point(this.Width, 130));
            p.Dispose();
        }
        /// <summary>
        /// 减少数量按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picReduceQty_Click(object sender, EventArgs e)
        {
            // Ignored for electronic-barcode items. The quantity never drops below 1 this way,
            // e.g. 2 becomes 1 and further clicks return early.
            if (salesItem != null && salesItem.ElecBarItem == false)
            {
                if (salesItem.SalesQty <= 1)
                {
                    return;
                }
                salesItem.SalesQty -= 1;
                // Sets the bare number without the "x " prefix; the prefixed form comes back only
                // when loadData runs again.
                this.lblSalesQty.Text = salesItem.SalesQty.ToString();
                if (RefreshSalesRow != null)
                {
                    RefreshSalesRow(this, null);
                }
            }            
        }
        /// <summary>
        /// 增加数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAddQty_Click(object sender, EventArgs e)
        {
             // No upper bound is applied, and the label is not updated here. The new quantity
             // becomes visible only once a RefreshSalesRow subscriber reloads the row.
             if (salesItem != null && salesItem.ElecBarItem == false)
             {
                 salesItem.SalesQty += 1;
                 if (RefreshSalesRow != null)
                 {
                     RefreshSalesRow(this, null);
                 }
             }
        }

     

        /// <summary>
        /// Raised with the row itself as the argument; UcDeleteSalesItem casts it back to
        /// UCAndroidSalesRow.
        /// </summary>
        public event DrasaRia.Common.DeleteSalesItemEventhandler DeleteSalesItem;
        public event EventHandler RefreshSalesRow;
        private void picDelete_Click(object sender, EventArgs e)
        {
            // Plays the delete sound only when PayOpenVoice converts to the string "1".
            if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() == "1")
            {
                DrasaRia.Common.Voice.DelectVoice();
            }
            if (DeleteSalesItem != null)
            {
                DeleteSalesItem(this);
            }
        }

        private void UCAndroidSalesRow_Load(object sender, EventArgs e)
        {
            UcShowStyle();
        }

        /// <summary>
        /// When IsOpenUpScreenMain is "1", the quantity buttons, quantity label and delete icon
        /// move left to fit a narrower row; otherwise the designer positions stay. It is called
        /// from Load, SetDataSource, RefreshData and AddSalesItem, so it is safe to repeat.
        /// </summary>
        public void UcShowStyle()
        {
            if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain == "1")//切换新样式
            {
                this.picReduceQty.Location = new System.Drawing.Point(529, 73);
                this.picAddQty.Location = new System.Drawing.Point(678, 73);
                this.lblSalesQty.Location = new System.Drawing.Point(583, 72);
                this.picDelete.Location = new System.Drawing.Point(676, 8);
            }
        }

        private void LblSalesQtyDoubleClick(object sender, EventArgs e)
        {
            // Disabled for 扣率 items and electronic-barcode items. The keypad is integer-only with
            // the dot key off; Cancel or a value of 0 or below leaves the quantity unchanged.
            if (salesItem!=null&&salesItem.FlagType!= MeasureFlagType.扣率&&salesItem.ElecBarItem==false)
            {
                using (var digitForm = new DigitForm("修改数量", DigitCat.Int, 0))
                {
                    digitForm.EnableNumDot = false;
                    digitForm.StartPosition = FormStartPosition.CenterScreen;
                    digitForm.WindowState = FormWindowState.Normal;
                    digitForm.ShowDialog();
                    if (digitForm.DialogResult == DialogResult.OK)
                    {
                        if (digitForm.ReturnValue <= 0)
                        {
                            return;
                        }
                        salesItem.SalesQty = Convert.ToDecimal(digitForm.ReturnValue);
                        RefreshSalesRow?.Invoke(this, null);
                    }
                }
            }
        }
    }

    public partial class UCAndroidSalesRowList : TableLayoutPanel
    {
        /// <summary>
        /// Source of every total below. The parameterless constructor creates it; the other
        /// constructor leaves it null until AddSalesItem creates it.
        /// </summary>
        public List<SalesDetailMaster> SalesItemList = null;
        // //行线的颜色
        private static readonly Color LineBackColor = Color.FromArgb(230, 239, 252);
        /// <summary>
        /// Raised with true after a row's quantity changes or a row is deleted.
        /// </summary>
        public delegate void RefreshByProm(bool calcAgin);
        public event RefreshByProm RefreshProm;
        #region 属性构造器
        /// <summary>
        /// Points at the most recently added row, or at the last row after a deletion; it is set to
        /// null when no rows remain.
        /// </summary>
        public UCAndroidSalesRow ucAndroidSalesRow { get; set; }

        public UCAndroidSalesRowList(UCAndroidSalesRow _ucAndroidSalesRow)
        {
            InitializeComponent();
            ucAndroidSalesRow = _ucAndroidSalesRow;
        }
        public UCAndroidSalesRowList()
        {
            SalesItemList = new List<SalesDetailMaster>();
        }
        #endregion

        #region 选中事件
        public event SelectAndroidItemEventHandler Selected;

        [Bindable(false), Browsable(false)]
        public UCAndroidSalesRow CurrentUCAndroidSales { get; set; }

        /// <summary>
        /// Returns null when no row is current.
        /// </summary>
        [Bindable(false), Browsable(false)]
        public SalesDetailMaster CurrentSalesItem
        {
            get
            {
                if (CurrentUCAndroidSales != null)
                {
                    return CurrentUCAndroidSales.salesItem;
                }
                return null;
            }
        }
        #endregion

        #region 添加一行数据

        #region 赋值  自动换行
        /// <summary>
        /// 添加一行数据
        /// </summary>
        /// <param name="objItem"></param>
        public void AddSalesItem(SalesDetailMaster objItem, bool AddValue)
        {
            // With AddValue false, a row is shown without adding the item to SalesItemList. On
            // later calls, any child keyed "lblChangeAmt" is removed first.
            if (objItem == null)
            {
                return;
            }

            if (SalesItemList == null)
            {
                SalesItemList = new List<SalesDetailMaster>();
            }
            else
            {
                this.Controls.RemoveByKey("lblChangeAmt");
            }

            if (AddValue)
            {
                SalesItemList.Add(objItem);
            }

            // Limits how many row controls stay on screen: 9 by default, 2 when the primary screen
            // is 1080 pixels high.
            int NumPage = 9;
            if (Screen.PrimaryScreen.Bounds.Height == 1080)
            {
                NumPage = 2;
            }

            UCAndroidSalesRow ucAndroidSalesRow = new UCAndroidSalesRow(this);
            // Handlers are attached before SetDataSource, and the new row becomes both
            // ucAndroidSalesRow and the current row.
            this.ucAndroidSalesRow = ucAndroidSalesRow;
            ucAndroidSalesRow.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right);
            ucAndroidSalesRow.Selected += new SelectAndroidItemEventHandler(OnSelected);// //绑定鼠标点击事件
            ucAndroidSalesRow.DeleteSalesItem += UcDeleteSalesItem;
            ucAndroidSalesRow.RefreshSalesRow += UcRefreshSalesRow;

            ucAndroidSalesRow.SetDataSource(objItem);

            if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain == "1")
            {
                ucAndroidSalesRow.Width = this.Width;
            }
            // When the limit is reached, the oldest control at index 0 is removed, but its item
            // stays in SalesItemList and still counts in the totals. With a limit of 2, the third
            // add drops the first row.
            if (Controls.Count >= NumPage)
            {
                Controls.RemoveAt(0);
            }
            Controls.Add(ucAndroidSalesRow);

          
            this.CurrentUCAndroidSales = ucAndroidSalesRow;
            // Scrolls the new row into view; DoEvents then processes pending messages such as
            // repaints before returning.
            this.ScrollControlIntoView(ucAndroidSalesRow);

           ucAndroidSalesRow.UcShowStyle();
           Application.DoEvents();
        }
        #endregion

        /// <summary>
        /// Repaints the panel, then asks subscribers to recalculate promotions with true.
        /// </summary>
        private void UcRefreshSalesRow(object sender, EventArgs e)
        {
            Refresh();
            RefreshProm?.Invoke(true);
        }

        /// <summary>
        /// Unsubscribes and disposes the row after removing both the control and its item. LineNo
        /// is then renumbered in existing LineNo order, so 1, 3, 4 becomes 1, 2, 3; the row labels
        /// show the new numbers only after a reload.
        /// </summary>
        private void UcDeleteSalesItem(object SalesItem)
        {
            UCAndroidSalesRow row = (UCAndroidSalesRow)SalesItem;
            row.DeleteSalesItem -= UcDeleteSalesItem;
            this.Controls.Remove(row);
            this.SalesItemList.Remove(row.salesItem);
            row.Dispose();
            this.Refresh();
            if (Controls.Count > 0)
            {
                //刷新序号
                int nNewNum = 0;
                this.SalesItemList.OrderBy(p => p.LineNo).ToList().ForEach(p =>
                {
                    p.LineNo = nNewNum + 1;
                    nNewNum++;
                });
                // Casts the last child to a row and makes it current, so this code relies on the
                // last child being a row.
                UCAndroidSalesRow lastRow = (UCAndroidSalesRow)Controls[Controls.Count - 1];
                this.CurrentUCAndroidSales = lastRow;
                this.ucAndroidSalesRow = lastRow;
                this.ScrollControlIntoView(lastRow);
                Application.DoEvents();
            }
            else
            {
                ucAndroidSalesRow = null;
                CurrentUCAndroidSales = null;
            }
            // Raised in both branches, so totals are recalculated even when the last row is gone.
            RefreshProm?.Invoke(true);
        }

        #region 刷新内存ListBox绑定的数据
        /// <summary>
        /// Reloads every row control from its own item and skips any other child controls.
        /// </summary>
        public void RefreashAllData()
        {
            foreach (var obj in Controls)
            {
                if (obj is UCAndroidSalesRow)
                {
                    UCAndroidSalesRow UCItem = (UCAndroidSalesRow)obj;
                    UCItem.RefreshData();
                }
            }
        }
        #endregion  

        #region 从Panel移除一行
        /// <summary>
        /// Removes the item and the control but does not renumber, dispose the row or raise
        /// RefreshProm, unlike UcDeleteSalesItem. GetChildIndex throws ArgumentException if uc is
        /// not a child of this panel.
        /// </summary>
        public void RemoveUCSalesRow(UCAndroidSalesRow uc)
        {
            if (uc == null)
            {
                return;
            }
            if (this.Controls.Count <= 0)
            {
                return;
            }
            int index = Controls.GetChildIndex(uc);

            this.SalesItemList.Remove(uc.salesItem);
            Controls.RemoveAt(index);
            RefreashAllData();

        }
        #endregion
        #endregion

        #region 属性（总数量、总金额）


        /// <summary>
        /// Codes "1" to "5" select the rounding used by ShopTTLSalesAmt when the round type is not
        /// 中国.
        /// </summary>
        public string AmountRoundType { get; set; }
        public decimal RoundAmt { get; set; }
        #region 总数量
        /// <summary>
        /// Set to 0 by every read of TTLSalesQty.
        /// </summary>
        public int RoundQty { get; set; }

        /// <summary>
        /// 交易总数量
        /// </summary>
        public decimal RoundTotalQty { get; set; }
        /// <summary>
        /// 总数量
        /// </summary>
        public decimal TTLSalesTotalQty
        {
            // Rewrites RoundTotalQty as a side effect: it becomes the sum of SalesQty, or 0 when
            // the list is null.
            get
            {
                RoundTotalQty = 0;
                if (SalesItemList == null)
                    return 0;
                for (int i = 0; i < SalesItemList.Count; i++)
                {
                    RoundTotalQty = RoundTotalQty + SalesItemList[i].SalesQty;
                }
                return RoundTotalQty;
            }
        }
        /// <summary>
        /// 商品行数
        /// </summary>
        public int TTLSalesQty
        {
            get
            {
                RoundQty = 0;
                if (SalesItemList == null)
                    return 0;
                return SalesItemList.Count;
            }
        }
        #endregion

        #region 总金额
        /// <summary>
        /// 交易金额
        /// </summary>
        public decimal TTLSalesAmt { get; set; }

        /// <summary>
        /// 加料总额
        /// </summary>
        public decimal ShopTTLAdditionAmt
        {
            // Calls Sum on SalesItemList directly, so the list must not be null; the result is
            // rounded to 3 decimals.
            get { return decimal.Round(SalesItemList.Sum(p => p.AdditionAmt), 3); }
        }

      

        /// <summary>
        /// 应付金额 4.2新增：退货时改为负数
        /// </summary>
        public decimal ShopTTLSalesAmt
        {
          
            // Every read recomputes RoundAmt. A negative total, such as a return, is rounded by
            // its absolute value and negated at the end, so -12.37 with type "2" returns -12.3 and
            // sets RoundAmt to 0.07.
            get
            {
                RoundAmt = 0;
                if (SalesItemList == null)
                    return 0.00m;
                bool isZero = false;

                // Free items (IsFree "1") are excluded, and the absolute add-on total is added
                // after the sign check.
                decimal totalAmt = decimal.Round(SalesItemList.Where(p => p.IsFree != "1").Sum(p => p.ShopSalesAmt), 3);
                decimal additionAmt = Math.Abs(this.ShopTTLAdditionAmt);
                if (totalAmt < 0)
                {
                    isZero = true;
                    totalAmt = Math.Abs(totalAmt);
                }
                totalAmt = totalAmt+additionAmt;
                decimal newAmt = totalAmt;

                if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.中国)
                {
                    // For 中国, the amount is left unrounded and RoundAmt is the items' own RoundAmt
                    // sum, rounded to 2 decimals.
                    RoundAmt = decimal.Round(SalesItemList.Where(p => p.IsFree != "1").Sum(p => p.RoundAmt), 2);
                }
                else
                {
                    // For a total of 12.37: "1" gives 12, "2" gives 12.3, "3" gives 12, "4" gives
                    // 12.4, and "5" gives 12. A total of 12.56 under "5" gives 12.5. Any other
                    // code keeps 12.37 and RoundAmt ends up 0.
                    if (AmountRoundType == "1")
                    {
                        newAmt = Math.Floor(totalAmt);
                    }
                    else if (AmountRoundType == "2")
                    {
                        newAmt = Math.Floor(totalAmt * 10) / 10;
                    }
                    else if (AmountRoundType == "3")
                    {
                        newAmt = decimal.Round(totalAmt, 0, MidpointRounding.AwayFromZero);
                    }
                    else if (AmountRoundType == "4")
                    {
                        newAmt = decimal.Round(totalAmt, 1, MidpointRounding.AwayFromZero);
                    }
                    else if (AmountRoundType == "5")
                    {
                        // Splits the culture-formatted text at "."; if there is no dot, which also
                        // happens with a comma decimal separator, the amount is left as is. The
                        // fraction is rounded to 2 places before it is compared with 0.5.
                        string tempAmt = totalAmt.ToString();
                        if (tempAmt.Contains("."))
                        {
                            string[] arrList = tempAmt.Split('.');
                            if (arrList.Length == 2)
                            {
                                if (decimal.Round(decimal.Parse("0." + arrList[1]), 2) >= 0.5m)
                                {
                                    newAmt = decimal.Parse(arrList[0]) + 0.5m;
                                }
                                else
                                {
                                    newAmt = decimal.Parse(arrList[0]);
                                }
                            }
                            else
                            {
                                newAmt = totalAmt;
                            }
                        }
                        else
                        {
                            newAmt = totalAmt;
                        }
                    }
                    // The part dropped by rounding, always computed on the positive total.
                    RoundAmt = totalAmt - newAmt;//打印联使用
                }
                if (isZero)
                {
                    newAmt = -newAmt;
                }

                return newAmt;
            }
        }
        #endregion

        #region 折扣额和赠品额
        /// <summary>
        /// 总折扣
        /// </summary>
        public decimal TTLDiscountValue { get { return _ttlDiscountValue; } set { _ttlDiscountValue = value; } }

        /// <summary>
        /// 计算折扣额
        /// </summary>
        public decimal ALLDiscountValue
        {
            get
            {
                // Free items are excluded. Per item, it counts TTLDiscAmt plus SingleDiscAmt, or
                // SingleDiscPrice × quantity when SingleDiscAmt is 0; then VIP, per-unit and
                // full-markdown discounts are added. Each group is rounded to 3 decimals and the
                // total to 2; e.g. TTLDiscAmt 1, SingleDiscPrice 0.5 and quantity 2 give 2.00.
                List<SalesDetailMaster> list = this.SalesItemList.Where(p => p.IsFree != "1").ToList();
                return decimal.Round(decimal.Round(list.Sum(p => p.TTLDiscAmt + (p.SingleDiscAmt == 0 ? p.SingleDiscPrice * p.SalesQty : p.SingleDiscAmt)), 3) + decimal.Round(list.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) + decimal.Round(list.Sum(p => p.SalesQty * p.DiscountByOne), 3) + decimal.Round(list.Sum(p => p.FullMarkdownAmt), 3), 2);
            }
        }

     

        /// <summary>
        /// Backing field of TTLDiscountValue; it is public, so it can also be written directly.
        /// </summary>
        public decimal _ttlDiscountValue;
        #endregion
        #endregion

        /// <summary>
        /// 鼠标选中某行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnSelected(object sender, SelectAndroidItemEventArgs e)
        {
            // Sets the current row before raising the list's Selected, so its handlers already see
            // the new CurrentSalesItem; the list becomes the sender.
            CurrentUCAndroidSales = e.UCAndroidSalesRow;
            if (Selected != null)
            {
                Selected(this, e);
            }
        }

     
        #region 重写析构方法
        ~UCAndroidSalesRowList()
        {
            SalesItemList = null;
        }
        #endregion
    }

}

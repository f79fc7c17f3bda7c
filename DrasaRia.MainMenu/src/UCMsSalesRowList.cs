/*
 * Holds the sale lines of one transaction as a list panel of UCMsSalesRow controls backed by
 * SalesItemList. AddSalesItem appends a line, draws its row in the highlight style, dulls the
 * others and evicts the oldest row control once the panel's height is full, while the evicted
 * line's data stays in the list. RemoveUCSalesRow removes both data and control, renumbers LineNo
 * and highlights the last row. Row events are relayed upward, and CurrentUcSalesRow tracks the
 * selected or newest row. ShopTTLSalesAmt computes the rounded payable total and, as a side
 * effect, sets RoundAmt, so RoundAmt is only current after that getter has been read.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class UCMsSalesRowList : TableLayoutPanel
    {
        #region 公共属性

        /// <summary>
        /// Read from configuration on every access; it selects the rounding mode used by
        /// ShopTTLSalesAmt.
        /// </summary>
        public string AmountRoundType
        {
            get { return DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType; }
        }
        /// <summary>
        /// The amount rounding removed from the total; reset and recomputed on every read of
        /// ShopTTLSalesAmt.
        /// </summary>
        public decimal RoundAmt { get; set; }
        /// <summary>
        /// Holds every sale line, including lines whose row controls were evicted from view.
        /// </summary>
        public List<SalesDetailMaster> SalesItemList;
        public decimal TTLSalesAmt { get; set; }

        [Bindable(false)]
        [Browsable(false)]
        public decimal ShopTTLSalesAmt
        {
            get
            {
                // RoundAmt is zeroed first so each read starts clean; with no list the total is 0.
                this.RoundAmt = 0;
                if (this.SalesItemList == null) return 0.00M;

                bool isZp = false;
                // Lines with IsFree "1" are left out of the sales sum, which is rounded to three
                // decimals.
                decimal shopttlsalesamt = Math.Round(this.SalesItemList.Where(p => p.IsFree != "1").Sum(p => p.ShopSalesAmt), 3);
                // The addition amount, summed over all lines including free ones, is added as a
                // positive value.
                decimal additionAmt = Math.Abs(this.ShopTTLAdditionAmt);

                // A negative total is rounded as its magnitude and the sign is restored at the
                // end, so -12.37 with mode "1" becomes -12, while RoundAmt keeps the positive
                // 0.37.
                if (shopttlsalesamt < 0)
                {
                    isZp = true;
                    shopttlsalesamt = Math.Abs(shopttlsalesamt);
                }

                shopttlsalesamt += additionAmt;

                decimal roundAmt = shopttlsalesamt;

                if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.按小数保留)//小数保留位再算四舍五入
                {
                    if (this.AmountRoundType == "1") //向舍去
                    {

                        // Examples on 12.37: mode "1" gives 12, mode "2" gives 12.3, mode "3"
                        // gives 12 (12.5 would give 13), and mode "4" gives 12.4.
                        roundAmt = Math.Floor(shopttlsalesamt);
                    }
                    else if (this.AmountRoundType == "2") //舍入到小数点后1位
                    {
                        roundAmt = Math.Floor(shopttlsalesamt * 10) / 10;
                    }
                    else if (this.AmountRoundType == "3") //五入
                    {
                        roundAmt = Math.Round(shopttlsalesamt, 0, MidpointRounding.AwayFromZero);
                    }
                    else if (this.AmountRoundType == "4") //保留小数点后1位
                    {
                        roundAmt = Math.Round(shopttlsalesamt, 1, MidpointRounding.AwayFromZero);
                    }
                    else if (this.AmountRoundType == "5") //凑整
                    {
                        // Mode "5" rounds to whole or half units by splitting the text at the
                        // point: 12.37 gives 12, 12.68 gives 12.5, and 12.495 also gives 12.5
                        // because its fraction rounds to 0.50 first.
                        string strSalesAmt = shopttlsalesamt.ToString();
                        if (strSalesAmt.Contains("."))
                        {
                            string[] arrayRound = strSalesAmt.Split('.');
                            if (arrayRound.Length == 2)
                            {
                                if (Math.Round(decimal.Parse("0." + arrayRound[1]), 2) >= 0.5M)
                                {
                                    roundAmt = decimal.Parse(arrayRound[0]) + 0.5M;
                                }
                                else
                                {
                                    roundAmt = decimal.Parse(arrayRound[0]);
                                }
                            }
                            else
                            {
                                roundAmt = shopttlsalesamt;
                            }
                        }
                        else
                        {
                            roundAmt = shopttlsalesamt;
                        }
                    }

                    // RoundAmt is the amount dropped and turns negative when rounding goes up
                    // (12.5 under mode "3" gives -0.5); an unmatched mode leaves the total
                    // unchanged and RoundAmt at 0.
                    this.RoundAmt = shopttlsalesamt - roundAmt;//未进行处理的尾数
                }
                else
                {
                    // Under any other rounding setting, the total stays unrounded and RoundAmt
                    // becomes the sum of the per-line RoundAmt values of non-free lines.
                    this.RoundAmt = Math.Round(this.SalesItemList.Where(p => p.IsFree != "1").Sum(p => p.RoundAmt), 2);
                }



                if (isZp)
                {
                    roundAmt = -roundAmt;
                }
                return roundAmt;
            }
        }

        /// <summary>
        /// 明细加价金额合计
        /// </summary>
        public decimal ShopTTLAdditionAmt
        {
            get
            {
                // Covers every line, free ones included, rounded to three decimals.
                return Math.Round(this.SalesItemList.Sum(p => p.AdditionAmt), 3);
            }
        }


        #endregion

        #region 事件
        /// <summary>
        /// These three events relay the matching events of each row control to this panel's
        /// subscribers.
        /// </summary>
        public event EventHandler<SelectMsSalesItemEventArgs> SelectedMsSalesRowItem;
        public event EventHandler<SelectMsSalesItemEventArgs> DeleteMsSalesRowItem;
        public event EventHandler<SelectMsSalesItemEventArgs> NumChanged;

        [Bindable(false)]
        [Browsable(false)]
        public UCMsSalesRow CurrentUcSalesRow { get; set; }

        [Bindable(false)]
        [Browsable(false)]
        public SalesDetailMaster CurrentSalesItem
        {
            // Null when no row is current.
            get
            {
                if (CurrentUcSalesRow != null)
                {
                    return CurrentUcSalesRow.SalesItem;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// AddValue true appends objItem to SalesItemList; false only builds a row control for it.
        /// </summary>
        public void AddSalesItem(SalesDetailMaster objItem, bool AddValue)
        {
            if (objItem == null) return;

            if (this.SalesItemList == null)
            {
                this.SalesItemList = new List<SalesDetailMaster>();
            }
            else
            {
                // Any child named lblChangeAmt is removed before the new row goes in.
                this.Controls.RemoveByKey("lblChangeAmt");
            }
            if (AddValue) //正常扫描
            {
                this.SalesItemList.Add(objItem);
            }

            // Capacity assumes 90 px per row, so a 450 px panel holds 5 rows; under 90 px the
            // capacity is 0.
            int UCMsSalesRowCount = this.Height / 90;
            // Existing rows are drawn in the normal style so that only the new row is highlighted.
            foreach (var uc in this.Controls)
            {
                UCMsSalesRow ksr = uc as UCMsSalesRow;
                if (ksr != null)
                {
                    ksr.ForeColor = Color.Black;
                    ksr.lblSalesPrice.ForeColor = Color.Black;
                    ksr.lblItemNameCode.Font = new System.Drawing.Font("宋体", 12F);
                    ksr.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
                }
            }

            UCMsSalesRow addSalesRow = new UCMsSalesRow();
            addSalesRow.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ff6c00");
            addSalesRow.lblSalesPrice.ForeColor = addSalesRow.ForeColor;
            addSalesRow.lblItemNameCode.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            addSalesRow.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 11F, System.Drawing.FontStyle.Bold);
            addSalesRow.SetDataSource(objItem);
            addSalesRow.Size = new System.Drawing.Size(this.Width, addSalesRow.Height);
            addSalesRow.SelectedMsSalesRowItem += new EventHandler<SelectMsSalesItemEventArgs>(UCSalesRowSelected);
            addSalesRow.DeleteMsSalesRowItem += new EventHandler<SelectMsSalesItemEventArgs>(UCSalesRowDelete);
            addSalesRow.NumChanged += new EventHandler<SelectMsSalesItemEventArgs>(UcNumChanged);

            // At capacity, the first child is unhooked, removed and disposed before the add; with
            // capacity 0 this happens whenever any child exists, so one row stays visible.
            if (this.Controls.Count > 0 && this.Controls.Count >= UCMsSalesRowCount)
            {
                UCMsSalesRow removeRow = this.Controls[0] as UCMsSalesRow;
                removeRow.SelectedMsSalesRowItem -= new EventHandler<SelectMsSalesItemEventArgs>(UCSalesRowSelected);
                removeRow.DeleteMsSalesRowItem -= new EventHandler<SelectMsSalesItemEventArgs>(UCSalesRowDelete);
                removeRow.NumChanged -= new EventHandler<SelectMsSalesItemEventArgs>(UcNumChanged);

                this.Controls.RemoveAt(0);
                removeRow.Dispose();
            }

            this.Controls.Add(addSalesRow);
            // Positioning runs after the row is added so the row's final size is used.
            SetUcNumLocation(addSalesRow);
            CurrentUcSalesRow = addSalesRow;
            this.ScrollControlIntoView(addSalesRow);
            // Processes pending messages so the new row paints and scrolls before the caller
            // continues.
            Application.DoEvents();
        }

        /// <summary>
        /// Centres the quantity box in the row, so a 400 px panel, a 100x30 box and a 90 px row
        /// give (150, 30); on primary screens narrower than 1366 px the box is removed and the
        /// quantity label is shown near the centre instead.
        /// </summary>
        private void SetUcNumLocation(UCMsSalesRow salesRow)
        {
            int salesRowWidth = this.Width;
            int salesRowHeight = salesRow.Height;

            DrasaRia.TControl.UCNumTextBox ucNum = salesRow.UcNumControl;

            int ucNumWidth = ucNum.Width;
            int ucNumHeight = ucNum.Height;
            ucNum.Location = new Point((salesRowWidth - ucNumWidth) / 2, (salesRowHeight - ucNumHeight) / 2);
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < 1366)
            {
                salesRow.Controls.Remove(ucNum);
                salesRow.LblSalesQty.Visible = true;
                salesRow.LblSalesQty.Location = new Point(salesRowWidth / 2, ((salesRowHeight - 10) / 2));
            }
        }

        private void UcNumChanged(object sender, SelectMsSalesItemEventArgs e)
        {
            if (NumChanged != null)
            {
                this.NumChanged(sender, e);
            }
        }

        /// <summary>
        /// 删除商品明细行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCSalesRowDelete(object sender, SelectMsSalesItemEventArgs e)
        {
            if (DeleteMsSalesRowItem != null)
            {
                this.DeleteMsSalesRowItem(sender, e);
            }
        }

        /// <summary>
        /// 刷新所有数据
        /// </summary>
        public void RefreashAllData()
        {
            foreach (var uc in this.Controls)
            {
                UCMsSalesRow salesRow = uc as UCMsSalesRow;
                if (salesRow != null)
                {
                    //需要取消事件,否则会引起死循环
                    salesRow.NumChanged -= new EventHandler<SelectMsSalesItemEventArgs>(UcNumChanged);
                    // RefreshData is called with this panel's NumChanged relay detached, which is
                    // then reattached.
                    salesRow.RefreshData();
                    salesRow.NumChanged += new EventHandler<SelectMsSalesItemEventArgs>(UcNumChanged);
                }
            }
        }

        /// <summary>
        /// uc must be a child of this panel, because GetChildIndex throws for a control it does not
        /// contain.
        /// </summary>
        public void RemoveUCSalesRow(UCMsSalesRow uc)
        {
            if (uc == null) return;
            if (this.Controls.Count <= 0) return;

            int idx = this.Controls.GetChildIndex(uc);

            // The data line is removed by reference before the control, and handlers are detached
            // only if the row is not already disposed.
            this.SalesItemList.Remove(uc.SalesItem);
            this.Controls.RemoveAt(idx);

            if (!uc.IsDisposed)
            {
                uc.SelectedMsSalesRowItem -= new EventHandler<SelectMsSalesItemEventArgs>(UCSalesRowSelected);
                uc.DeleteMsSalesRowItem -= new EventHandler<SelectMsSalesItemEventArgs>(UCSalesRowDelete);
                uc.NumChanged -= new EventHandler<SelectMsSalesItemEventArgs>(UcNumChanged);
                uc.Dispose();
            }

            int nNewNum = 0;
            // Renumbers by current LineNo order, so lines numbered 1, 2, 4 become 1, 2, 3; the
            // list's own order is not changed.
            this.SalesItemList.OrderBy(p => p.LineNo).ToList().ForEach(p =>
                {
                    p.LineNo = nNewNum + 1;
                    nNewNum++;
                });

            if (this.Controls.Count > 0)
            {
                // The last remaining row becomes current and highlighted.
                UCMsSalesRow ucRow = this.Controls[this.Controls.Count - 1] as UCMsSalesRow;
                if (ucRow != null)
                {
                    ucRow.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ff6c00");
                    ucRow.lblSalesPrice.ForeColor = ucRow.ForeColor;
                    ucRow.lblItemNameCode.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
                    ucRow.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 11F, System.Drawing.FontStyle.Bold);

                    // Detaching before attaching leaves exactly one subscription whether or not
                    // the row was already hooked.
                    ucRow.SelectedMsSalesRowItem -= new EventHandler<SelectMsSalesItemEventArgs>(UCSalesRowSelected);
                    ucRow.SelectedMsSalesRowItem += new EventHandler<SelectMsSalesItemEventArgs>(UCSalesRowSelected);

                    ucRow.DeleteMsSalesRowItem -= new EventHandler<SelectMsSalesItemEventArgs>(UCSalesRowDelete);
                    ucRow.DeleteMsSalesRowItem += new EventHandler<SelectMsSalesItemEventArgs>(UCSalesRowDelete);

                    ucRow.NumChanged -= new EventHandler<SelectMsSalesItemEventArgs>(UcNumChanged);
                    ucRow.NumChanged += new EventHandler<SelectMsSalesItemEventArgs>(UcNumChanged);

                    CurrentUcSalesRow = ucRow;
                    this.ScrollControlIntoView(ucRow);
                    Application.DoEvents();
                }
            }
            else
            {
                this.CurrentUcSalesRow = null;
            }
        }

        private void UCSalesRowSelected(object sender, SelectMsSalesItemEventArgs e)
        {
            if (SelectedMsSalesRowItem != null)
            {
                // Passes a fresh args object with the same line and row, then records that row as
                // current.
                this.SelectedMsSalesRowItem(sender, new SelectMsSalesItemEventArgs { SalesItem = e.SalesItem, UCSalesRow = e.UCSalesRow });
            }
            CurrentUcSalesRow = e.UCSalesRow;
        }

        ~UCMsSalesRowList()
        {
            // Drops the list reference when the panel is finalized.
            this.SalesItemList = null;
        }

        public void GetCurrentSalesRow(SalesDetailMaster objDetail)
        {
            if (this.Controls != null && this.Controls.Count > 0)
            {
                // Finds the row whose control Name equals the detail's id, searching nested
                // children, makes it current and highlights it; other rows keep their styling.
                var ucList = this.Controls.Find(objDetail.id, true);
                if (ucList != null && ucList.Count() > 0)
                {
                    int fontSab = Convert.ToInt32(DrasaRia.SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);
                    CurrentUcSalesRow = ucList[0] as UCMsSalesRow;
                    CurrentUcSalesRow.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ff6c00");
                    CurrentUcSalesRow.lblSalesPrice.ForeColor = CurrentUcSalesRow.ForeColor;
                    CurrentUcSalesRow.lblItemNameCode.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
                    CurrentUcSalesRow.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 11F, System.Drawing.FontStyle.Bold);
                }
            }
        }
        #endregion end

        #region 生成控件

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UCMsSalesRowList()
        {
            InitializeComponent();
            // Starts with an empty list, so AddSalesItem does not create one.
            this.SalesItemList = new List<SalesDetailMaster>();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #endregion end
    }
}

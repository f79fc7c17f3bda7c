/*
 * Hosts the visible sales rows as a sliding window, while SalesItemList holds every record of the
 * order. AddSalesItem stores a record, builds an UCAutoNewItem for it, wires the row's events and
 * drops the oldest visible row when the window is full. Row events come back here for quantity
 * edits, deletion, selection and focus; the handlers renumber lines, choose the last visible row
 * as current, and raise RefreshProm, OnUpdateChanged, selected or FocusItemCode to the owner. The
 * total properties read SalesItemList, not the visible rows. ShopTTLSalesAmt also sets RoundAmt,
 * so RoundAmt is only valid after that getter has run.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class UCAutoNewItemList : TableLayoutPanel
    {
        /// <summary>
        /// This holds every record, while Controls holds only the visible rows, capped at Height /
        /// 170 but at least one. The totals are computed from this list.
        /// </summary>
        public List<SalesDetailMaster> SalesItemList;
        /// <summary>
        /// 刷新商品促销活动
        /// </summary>
        /// <param name="calcAgin">是否重新计算促销活动的内容
        /// 选择重新计算：商品改变数量或价格、删除商品，会重新计算。
        /// 选择不重新计算： 商品切换选中， 未改变数量和价格
        /// </param>
        public delegate void RefreshByProm(bool calcAgin);
        /// <summary>
        /// 刷新促销活动
        /// </summary>
        public event RefreshByProm RefreshProm;
        /// <summary>
        /// 重新定位到商品编号输入框
        /// </summary>
        public event EventHandler FocusItemCode;
        /// <summary>
        /// 删除销售行后通知主屏刷新合计与分页(sender 为被删除的行)
        /// </summary>
        public event EventHandler OnUpdateChanged;

        /// <summary>
        /// 石油类商品抹零金额单位1：角、2：分、3：元
        /// </summary>
        public string AmountRoundType { get; set; }
        /// <summary>
        /// 抹零的金额
        /// </summary>
        public decimal RoundAmt { get; set; }

        /// <summary>
        /// 控件包括的当前选定的销售单行控件
        /// </summary>
        public UCAutoNewItem UCAutoNewItem { get; set; }
        /// <summary>
        /// 控件构造函数
        /// </summary>
        public UCAutoNewItemList()
        {
            // The list starts empty, so totals return 0 and adds append without creating it; the
            // methods still check for null because the field is public.
            this.SalesItemList = new List<SalesDetailMaster>();
        }
        /// <summary>
        /// 单行选择事件
        /// </summary>
        public event SelectAutoItemEventHandler selected;
        /// <summary>
        /// 当前选中的销售单行UCSalesRow
        /// </summary>
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Browsable(false)]
        public UCAutoNewItem CurrentUCSales
        {
            get;
            set;
        }
        /// <summary>
        /// 当前选中的销售单行SalesItem
        /// </summary>
        [System.ComponentModel.Bindable(false)]
        [System.ComponentModel.Browsable(false)]
        public SalesDetailMaster CurrentSalesItem
        {
            get
            {
                // Returns null when no row is current, for example after the last visible row was
                // deleted.
                if (this.CurrentUCSales != null)
                    return CurrentUCSales.salesItem;
                else return null;
            }
        }
        /// <summary>
        /// 销售单中插入整单折扣或整单抹零行使用
        /// </summary>
        /// <param name="objItem"></param>
        /// <param name="AddValue"></param>
        public void AddSalesItem(SalesDetailMaster objItem, bool AddValue)
        {
            // A null record adds nothing and draws nothing.
            if (objItem == null)
                return;

            // The control with key "lblChangeAmt" is removed only when the list already existed,
            // and this happens before the row count check.
            if (SalesItemList == null)
                SalesItemList = new List<SalesDetailMaster>();
            else
                this.Controls.RemoveByKey("lblChangeAmt");
            // With AddValue false the row is shown but not stored, so it counts in no total and is
            // not renumbered when rows are deleted.
            if (AddValue)
                SalesItemList.Add(objItem);

            //界面上可以显示的销售行数
            int nRowCount = Math.Max(1, this.Height / 170);
            //不是选中行的UCSalesRow控件，背景颜色设为白色
            foreach (Control uc in this.Controls)
            {
                // Every row, selected or not, goes back to white, so no earlier highlight remains
                // once the new row is added.
                if (uc is UCAutoNewItem && (uc as UCAutoNewItem).BackColor != System.Drawing.Color.White)
                {
                    (uc as UCAutoNewItem).BackColor = System.Drawing.Color.White;
                }
            }

            UCAutoNewItem ucNewSalesRow = new UCAutoNewItem(this);
            // The record's id becomes the control key, so the row can be found by name in
            // Controls.
            ucNewSalesRow.Name = objItem.id;
            ucNewSalesRow.SetDataSource(objItem);
            ucNewSalesRow.Anchor = (((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right));
            // Removing before adding keeps exactly one Selected and one DelAutoNewItem
            // subscription.
            ucNewSalesRow.Selected -= new SelectAutoItemEventHandler(this.OnSelected);
            ucNewSalesRow.DelAutoNewItem -= new DeleteAutoNewItemEventHandler(UcDelAutoNewItem);
            ucNewSalesRow.Selected += new SelectAutoItemEventHandler(this.OnSelected);
            ucNewSalesRow.DelAutoNewItem += new DeleteAutoNewItemEventHandler(UcDelAutoNewItem);
            ucNewSalesRow.RefreshSalesRow += new EventHandler(UcUpdateSalesQty);
            ucNewSalesRow.FocusSalesRow += new EventHandler(UcFocusItemCode);
            if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain == "1")
            {
                // In this mode the row is 500 px narrower than the list and 170 high, which fits
                // the compact layout LoadData applies.
                ucNewSalesRow.Size = new System.Drawing.Size(this.Width - 500, 170);
                TLog.Log.SaveLogByBusiness($"item控件大小{ucNewSalesRow.Height},{ucNewSalesRow.Width} 父级控件大小{this.Height},{this.Width}");
            }
            // When the window is full, the oldest visible control at index 0 is removed. Its
            // record stays in SalesItemList, so the totals still count it.
            if (this.Controls.Count >= nRowCount)
            {
                this.Controls.RemoveAt(0);
            }
            this.Controls.Add(ucNewSalesRow);
            // The new row becomes current and is scrolled into view; DoEvents lets it paint before
            // the caller continues.
            this.CurrentUCSales = ucNewSalesRow;
            this.ScrollControlIntoView(ucNewSalesRow);
            TLog.Log.SaveLogByBusiness($"item控件大小{ucNewSalesRow.Height},{ucNewSalesRow.Width} 父级控件大小{this.Height},{this.Width}");
            Application.DoEvents();
        }
        /// <summary>
        /// 更新销售后的数量与销售金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcUpdateSalesQty(object sender, EventArgs e)
        {
            // Reloads every visible row from its edited record, then asks for promotions to be
            // recalculated, because the quantity changed.
            this.RefreashAllData();
            //刷新促销活动
            if (this.RefreshProm != null)
                this.RefreshProm(true);
        }
        /// <summary>
        /// 定位到商品编码输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcFocusItemCode(object sender, EventArgs e)
        {
            if (this.FocusItemCode != null)
                this.FocusItemCode.Invoke(this, null);
        }
        /// <summary>
        /// 删除销售行记录
        /// </summary>
        /// <param name="item"></param>
        void UcDelAutoNewItem(UCAutoNewItem item)
        {
            // With no stored records the request is ignored and the row stays on screen.
            if (this.SalesItemList == null || this.SalesItemList.Count <= 0)
                return;
            // When PayOpenVoice is "1", the deletion sound plays before the row is removed.
            if(SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString()=="1")
            Common.Voice.DelectVoice();
            // The record is read from item before Dispose, and the handler is removed first so the
            // disposed row holds no link back to this list.
            item.DelAutoNewItem -= UcDelAutoNewItem;
            this.Controls.Remove(item);
            this.SalesItemList.Remove(item.salesItem);
            item.Dispose();
            this.Refresh();
            int nNewNum = 0;
            this.SalesItemList.OrderBy(p => p.LineNo).ToList().ForEach(p =>
            {
                p.LineNo = nNewNum + 1;
                nNewNum++;
            });
            // The last visible row becomes both UCAutoNewItem and CurrentUCSales; when none
            // remain, both are cleared.
            if (this.Controls.Count > 0)
            {
                var ucSalesRow = (UCAutoNewItem)this.Controls[this.Controls.Count - 1];

                this.UCAutoNewItem = ucSalesRow;
                this.CurrentUCSales = ucSalesRow;
                this.ScrollControlIntoView(ucSalesRow);
                Application.DoEvents();
            }
            else
            {
                this.UCAutoNewItem = null;
                this.CurrentUCSales = null;
            }
            //删除销售行后刷新促销活动列表
            if (this.RefreshProm != null)
                this.RefreshProm(true);
            // The sender is the removed, disposed row; its salesItem is an auto-property, so the
            // owner can still read which record was deleted.
            if (this.OnUpdateChanged != null)
                this.OnUpdateChanged(item, EventArgs.Empty);
        }
        /// <summary>
        /// 销售行在界面上选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnSelected(object sender, SelectAutoItemEventArgs e)
        {
            // CurrentUCSales is set before forwarding, so subscribers to selected already see the
            // new CurrentSalesItem. The list itself is the sender.
            this.CurrentUCSales = e.UCSelectsRow;
            if (selected != null)
            {
                selected.Invoke(this, e);
            }
        }

        /// <summary>
        /// 刷新视图数据
        /// </summary>
        public void RefreashAllData()
        {
            // Only UCAutoNewItem controls reload; rows already dropped from the window are not
            // touched.
            foreach (Control obj in Controls)
            {
                if (obj is UCAutoNewItem)
                {
                    (obj as UCAutoNewItem).RefreshData();
                }
            }
        }
        /// <summary>
        /// 销售单销售总金额
        /// </summary>
        public decimal TTLSalesAmt
        {
            get;
            set;
        }
        /// <summary>
        /// 销售总金额
        /// </summary>
        public decimal ShopTTLSalesAmt
        {
            get
            {
                // RoundAmt is reset on every read, so an empty list leaves it at 0.
                RoundAmt = 0;
                if (this.SalesItemList == null || this.SalesItemList.Count <= 0)
                    return 0.00M;
                bool IsNagtive = false;
                // Free lines (IsFree "1") are excluded and the sum is rounded to 3 decimals. A
                // negative total is worked on as its absolute value and the sign is put back at
                // the end, so rule "1" turns -12.37 into -12.
                var amt = decimal.Round(SalesItemList.Where(p => p.IsFree != "1").Sum(p => p.ShopSalesAmt), 3);
                if (amt < 0)
                {
                    IsNagtive = true;
                    amt = Math.Abs(amt);
                }

                decimal retamt = amt;
                // Unless sRoundType is 系统内部计算, AmountRoundType chooses the rule. For 12.37, "1"
                // floors to 12, "2" floors to 12.3, "3" rounds half away from zero to 12, "4"
                // rounds to 12.4 and "5" drops to 12. Any other value keeps 12.37 and gives a
                // RoundAmt of 0.
                if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.系统内部计算)
                {
                    if (AmountRoundType == "1")
                    {
                        retamt = Math.Floor(amt);
                    }
                    else if (AmountRoundType == "2")
                    {
                        retamt = Math.Floor(amt * 10) / 10;
                    }
                    else if (AmountRoundType == "3")
                    {
                        retamt = decimal.Round(amt, 0, MidpointRounding.AwayFromZero);
                    }
                    else if (AmountRoundType == "4")
                    {
                        retamt = decimal.Round(amt, 1, MidpointRounding.AwayFromZero);
                    }
                    else if (AmountRoundType == "5")
                    {
                        // The text is split on '.', and the fractional part is rounded to 2 places
                        // and compared with 0.5. So 12.68 becomes 12.5, 12.37 becomes 12, and
                        // 12.495 (fraction 0.50) becomes 12.5.
                        string s = amt.ToString();
                        if (s.Contains("."))
                        {
                            var so = s.Split('.');
                            if (so.Length == 2)
                            {
                                if (decimal.Round(decimal.Parse("0." + so[1]), 2) >= 0.5M)
                                {
                                    retamt = decimal.Parse(so[0]) + 0.5M;
                                }
                                else
                                {
                                    retamt = decimal.Parse(so[0]);
                                }
                            }
                            else
                            {
                                retamt = amt;
                            }
                        }
                        else
                        {
                            retamt = amt;
                        }

                    }
                    // This uses the absolute values and is not negated later. For example, 12.37
                    // with "1" gives 0.37, while 12.6 with "3" gives -0.4.
                    RoundAmt = amt - retamt;
                }
                else
                {
                    // With internal calculation the total is left at 3 decimals, and RoundAmt is
                    // the sum of the non-free lines' own RoundAmt, rounded to 2 places.
                    RoundAmt = decimal.Round(this.SalesItemList.Where(p => p.IsFree != "1").Sum(p => p.RoundAmt), 2);
                }
                if (IsNagtive)
                {
                    retamt = -retamt;
                }
                return retamt;
            }
        }
        /// <summary>
        /// 销售单总数量
        /// </summary>
        public decimal TTLSalesQty
        {
            get
            {
                if (this.SalesItemList == null || this.SalesItemList.Count <= 0)
                    return 0.00M;

                // Unlike the amount and discount totals, free lines are included here.
                return decimal.Round(SalesItemList.Sum(p => p.SalesQty), 2);
            }
        }
        /// <summary>
        /// 销售单总折扣金额
        /// </summary>
        public decimal TTLSalesDiscount
        {
            get
            {
                if (this.SalesItemList == null || this.SalesItemList.Count <= 0)
                    return 0.00M;
                var updatelist = SalesItemList.Where(p => p.IsFree != "1").ToList();

                // Each non-free line adds TTLDiscAmt, SingleDiscAmt (or SingleDiscPrice × qty when
                // that is 0), VIPDiscAmt × qty, qty × DiscountByOne and FullMarkdownAmt. For qty
                // 2, 0.2 + 1.5×2 + 0.3×2 + 0 + 1 = 4.8.
                return decimal.Round(
                    decimal.Round(updatelist.Sum(p => p.TTLDiscAmt + (p.SingleDiscAmt == 0 ? p.SingleDiscPrice * p.SalesQty : p.SingleDiscAmt)), 3)
                    + decimal.Round(updatelist.Sum(p => p.VIPDiscAmt * p.SalesQty), 3)
                    + decimal.Round(updatelist.Sum(p => p.SalesQty * p.DiscountByOne), 3)
                    + decimal.Round(updatelist.Sum(p => p.FullMarkdownAmt), 3), 2);
            }
        }

        /// <summary>
        /// 删除销售单
        /// </summary>
        /// <param name="uc"></param>
        public void RemoveUCSalesRow(UCAutoNewItem uc)
        {
            // A null row, or no visible controls, removes nothing, not even the record.
            if (uc == null)
                return;
            if (this.Controls.Count <= 0)
                return;
            var nIndex = Controls.GetChildIndex(uc);
            // The record is removed from the list before its control is removed by index.
            this.SalesItemList.Remove(uc.salesItem);
            if (nIndex >= 0)
            {
                this.Controls.RemoveAt(nIndex);
            }
            // Renumbers the remaining records from 1 in LineNo order, as in UcDelAutoNewItem.
            int nNewNum = 0;
            this.SalesItemList.OrderBy(p => p.LineNo).ToList().ForEach(p =>
            {
                p.LineNo = nNewNum + 1;
                nNewNum++;
            });
            if (this.Controls.Count > 0)
            {
                // The last visible row becomes current. This path raises neither RefreshProm nor
                // OnUpdateChanged.
                var ucSalesRow = (UCAutoNewItem)this.Controls[this.Controls.Count - 1];
                this.UCAutoNewItem = ucSalesRow;
                if (ucSalesRow != null)
                {
                    ucSalesRow.Selected += new SelectAutoItemEventHandler(this.OnSelected);
                    this.CurrentUCSales = ucSalesRow;
                    this.ScrollControlIntoView(ucSalesRow);
                    Application.DoEvents();
                }
            }
            else
            {
                this.CurrentUCSales = null;
            }
            // Reloads the visible rows so that they show the renumbered LineNo values.
            this.RefreashAllData();
        }
    }
}

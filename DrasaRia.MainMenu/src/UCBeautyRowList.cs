/*
 * Shows a sale's item lines as a list of UCBeautyRow controls and keeps a matching SalesItemList
 * of SalesDetailMaster items. AddSalesItem adds a row at the end, sets older rows back to a plain
 * black style and makes the new row bold orange and current. RemoveSalesRow drops both the row and
 * its item, renumbers LineNo and makes the last remaining row current. ShopTTLSalesAmt totals the
 * items and also sets RoundAmt, so RoundAmt is only valid after the total is read. Row clicks are
 * passed on through SelectedRowItem and update CurrentRow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.Properties;
using System.Linq;

namespace DrasaRia.MainMenu
{
    public class UCBeautyRowList : TableLayoutPanel
    {

        public List<SalesDetailMaster> SalesItemList;
        

        public UCBeautyRowList()
        {
            InitializeComponent();

            SalesItemList = new List<SalesDetailMaster>();
        }

        public string AmountRoundType => SysConfig.GetInstance().G_BaseParamConfig.RoundType;

        public decimal RoundAmt { get; set; }
        
        [Bindable(false)]
        [Browsable(false)]
        public decimal ShopTTLSalesAmt
        {
            get
            {
                // Every read of the total first resets RoundAmt, so this getter changes state.
                RoundAmt = 0M;
                if (SalesItemList == null)
                    return 0.00M;
                var IsNavAmt = false;
                // Items whose IsFree is "1" are left out, and the sum is first rounded to three
                // decimals.
                var val = Math.Round(SalesItemList.Where(p=>p.IsFree!="1").Sum(p => p.ShopSalesAmt), 3);
                // Rounding works on the absolute value, and the sign is put back at the end, so a
                // floor moves toward zero: -12.76 with type "1" gives -12.
                if (val < 0)
                {
                    IsNavAmt = true;
                    val = Math.Abs(val);
                }

                var retAmt = val;
                // Outside stRound mode, the total is rounded by the AmountRoundType code here. In
                // stRound mode the total is returned unrounded, and RoundAmt is the sum of the
                // items' own RoundAmt values.
                if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.stRound)
                {
                    // Type "1" drops the fraction: 12.76 gives 12, with RoundAmt 0.76.
                    if (AmountRoundType == "1")
                    {
                        retAmt = Math.Floor(val);
                    }
                    else if (AmountRoundType == "2")
                    {
                        // Type "2" truncates to one decimal: 12.76 gives 12.7.
                        retAmt = Math.Floor(val * 10) / 10;
                    }
                    else if (AmountRoundType == "3")
                    {
                        // Type "3" rounds to a whole number, with halves going up: 12.5 gives 13,
                        // with RoundAmt -0.5.
                        retAmt = Math.Round(val, 0, MidpointRounding.AwayFromZero);
                    }
                    else if (AmountRoundType == "4")
                    {
                        retAmt = Math.Round(val, 1, MidpointRounding.AwayFromZero);
                    }
                    else if (AmountRoundType == "5")
                    {
                        // Type "5" rounds down to a whole or half unit using the decimal text:
                        // 12.76 has a fraction of 0.76, which is at least 0.5, so the result is
                        // 12.5. For 12.3 the result is 12. Text with no '.' is returned unchanged.
                        var ret = val.ToString();
                        if (ret.Contains("."))
                        {
                            var splinsite = ret.Split('.');
                            if (splinsite.Length == 2)
                            {
                                decimal yr = decimal.Parse("0." + splinsite[1]);
                                if (Math.Round(yr, 2) >= 0.5M)
                                {
                                    retAmt = decimal.Parse(splinsite[0])+0.5M;
                                }
                                else
                                {
                                    retAmt = decimal.Parse(splinsite[0]);
                                }
                            }
                            else
                                retAmt = val;
                        }
                        else
                            retAmt = val;
                    }
                    // RoundAmt is the amount removed, positive when rounding down. It comes from
                    // the absolute value and is not negated with the total. A code not listed
                    // leaves RoundAmt at 0.
                    RoundAmt = val-retAmt;
                }
                else
                {
                    RoundAmt = Math.Round(SalesItemList.Where(p=>p.IsFree!="1").Sum(p=>p.RoundAmt), 2);
                }

                if (IsNavAmt)
                    retAmt = -retAmt;

                return retAmt;
            }
        }


        public event EventHandler<SelectSalesItemEventArgs> SelectedRowItem;
        [Bindable(false)]
        [Browsable(false)]
        public UCBeautyRow CurrentRow { get; set; }

        
        [Bindable(false)]
        [Browsable(false)]
        public SalesDetailMaster CurrentSalesItem
        {
            get
            {
                // This is null when no row is current.
                return CurrentRow == null ? null : CurrentRow.SalesItem;
            }
        }

        /// <summary>
        /// When AddValue is false, only a display row is made and the item is not added to
        /// SalesItemList.
        /// </summary>
        public void AddSalesItem(SalesDetailMaster objItem, bool AddValue)
        {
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
                // Any control keyed "lblChangeAmt" is removed once the list already exists.
                Controls.RemoveByKey("lblChangeAmt");
            }

            if(AddValue)
                SalesItemList.Add(objItem);

            // Every existing row goes back to normal weight in black before the new row takes the
            // highlight.
            foreach (var item in Controls)
            {
                var row = item as UCBeautyRow;
                if (row != null)
                {
                    row.ForeColor = System.Drawing.Color.Black;
                    row.lblSalesPrice.ForeColor = System.Drawing.Color.Black;
                    row.lblItemNameCode.Font =new System.Drawing.Font("宋体", 12f);
                    row.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10f);
                }
            }

            var uc = new UCBeautyRow();

            uc.ForeColor = System.Drawing.Color.FromArgb(255, 108, 0);
            uc.lblSalesPrice.ForeColor = uc.ForeColor;
            //行商品名称字体大小样式
            uc.lblItemNameCode.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold);
            uc.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10f, System.Drawing.FontStyle.Bold);
            uc.SetDataSource(objItem);
            uc.Size = new System.Drawing.Size(Width, uc.Height);
            // Clicks on the new row are passed on through SalesRowSelected.
            uc.SelectedRowItem += SalesRowSelected;
            Controls.Add(uc);
            SetQtyLocation(uc);
            CurrentRow = uc;
            ScrollControlIntoView(uc);

        }

        /// <summary>
        /// 设置数量标签显示的位置
        /// </summary>
        /// <param name="salesRow"></param>
        public void SetQtyLocation(UCBeautyRow salesRow)
        {
            // Centers the quantity label across the panel at a fixed y of 32. With a panel width
            // of 300 and a label width of 60, x is 120.
            var lblQty = salesRow.lblSalesQty;
            var qtyWidth = lblQty.Width; //数量标签的宽度
            var totalWidth = Width;//基础界面的宽度
            //重新计算位置
            var newYLocation = 32;
            var newXLocation = (totalWidth - qtyWidth) / 2;//重新计算宽度
            lblQty.Location = new System.Drawing.Point(newXLocation, newYLocation);
        }

        public void RefreashAllData()
        {
            foreach (var item in Controls)
            {
                var row = item as UCBeautyRow;
                if (row != null)
                    row.RefreshData();
            }
        }

        public void RemoveSalesRow(UCBeautyRow uc)
        {
            if (uc == null)
                return;
            if (Controls.Count <= 0)
                return;

            // The child index is read before anything is removed, because RemoveAt needs it.
            var index = Controls.GetChildIndex(uc);
            SalesItemList.Remove(uc.SalesItem);
            Controls.RemoveAt(index);
            if (!uc.IsDisposed)
            {
                uc.SelectedRowItem -= SalesRowSelected;
                uc.Dispose();
            }

            int nNewNum = 0;
            SalesItemList.OrderBy(p => p.LineNo).ToList().ForEach(p => { p.LineNo = nNewNum+1; nNewNum++;});


            if (Controls.Count > 0)
            {
                // The last control becomes the new highlighted current row.
                var row = Controls[Controls.Count - 1] as UCBeautyRow;
                if (row != null)
                {
                    row.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ff6c00");
                    row.lblSalesPrice.ForeColor = row.ForeColor;
                    row.lblItemNameCode.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold);
                    row.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10f, System.Drawing.FontStyle.Bold);
                    // Detaching before attaching keeps the handler from being added twice.
                    row.SelectedRowItem -= SalesRowSelected;
                    row.SelectedRowItem += SalesRowSelected;
                    CurrentRow = row;
                    ScrollControlIntoView(row);
                    // Lets pending scroll and repaint messages run before the method returns.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            else
            {
               CurrentRow = null;
            }
        }

        private void SalesRowSelected(Object sender, SelectSalesItemEventArgs e)
        {
            if (SelectedRowItem != null)
                SelectedRowItem(sender, new SelectSalesItemEventArgs { SalesItem = e.SalesItem, BeautyRow = e.BeautyRow });

            CurrentRow = e.BeautyRow;
        }

        /// <summary>
        /// The finalizer clears the list and calls Dispose(false), so components is not disposed
        /// from here.
        /// </summary>
        ~UCBeautyRowList()
        {
            SalesItemList = null;


            Dispose(false);
        }

        #region 组件设计器生成的代码


        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}

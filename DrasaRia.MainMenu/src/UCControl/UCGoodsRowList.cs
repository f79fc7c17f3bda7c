/*
 * Shows sale lines as a stack of UCGoodsRow controls, while SalesItemList keeps every line,
 * including lines whose rows were dropped. AddSalesItem appends a highlighted row, clears the
 * highlight on the others, and drops the oldest row once the panel is full. Row events come back
 * through OnSelected, which tracks the current row and re-raises Selected, and through
 * OnDelGoodItem, which removes the line, renumbers the rest and raises RefreshProm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu.UCControl
{
    /// <summary>
    /// 商品行列表(FrmGoodsMain):一页显示的UCGoodsRow,全部商品在SalesItemList
    /// </summary>
    public class UCGoodsRowList : TableLayoutPanel
    {
        /// <summary>
        /// The panel fits Height / RowHeight rows, so a 400 px panel holds 6.
        /// </summary>
        private const int RowHeight = 64;

        public List<SalesDetailMaster> SalesItemList = new List<SalesDetailMaster>();

        /// <summary>
        /// 最近加入的商品行
        /// </summary>
        [Bindable(false), Browsable(false)]
        public UCGoodsRow uCGoodsRow { get; set; }

        /// <summary>
        /// 当前选择
        /// </summary>
        [Bindable(false), Browsable(false)]
        public UCGoodsRow CurrentUCSales { get; set; }

        [Bindable(false), Browsable(false)]
        public SalesDetailMaster CurrentSalesItem
        {
            get { return CurrentUCSales == null ? null : CurrentUCSales.salesItem; }
        }

        public event SelectGoodsEventHandler Selected;

        /// <summary>
        /// 删除商品行后刷新
        /// </summary>
        public event EventHandler RefreshProm;

        public void AddSalesItem(SalesDetailMaster objItem, bool AddValue)
        {
            if (objItem == null)
            {
                return;
            }
            // With AddValue false a row is shown without adding the item to SalesItemList.
            if (AddValue)
            {
                SalesItemList.Add(objItem);
            }
            foreach (Control uc in this.Controls)
            {
                // Older rows get a near-identical colour, so only the newest row matches #f8f1e5
                // and is found here next time.
                if (uc is UCGoodsRow && uc.BackColor == ColorTranslator.FromHtml("#f8f1e5"))
                {
                    uc.BackColor = ColorTranslator.FromHtml("#f8f1e6");
                    uc.ForeColor = Color.Black;
                }
            }
            uCGoodsRow = new UCGoodsRow() { Height = RowHeight, Width = this.Width, Margin = new Padding(1) };
            uCGoodsRow.BackColor = ColorTranslator.FromHtml("#f8f1e5");
            uCGoodsRow.ForeColor = ColorTranslator.FromHtml("#ff6c00");
            uCGoodsRow.SetDataSource(objItem);
            uCGoodsRow.Selected += new SelectGoodsEventHandler(OnSelected);
            uCGoodsRow.DelGoodItem += new UCGoodsRow.DeleteGoodsItemEventHandler(OnDelGoodItem);
            // At 400 px, once 6 rows are shown the oldest is removed before adding, keeping 6
            // visible, and its item stays in SalesItemList.
            if (this.Controls.Count > 0 && this.Controls.Count >= this.Height / RowHeight)
            {
                this.Controls.RemoveAt(0);
            }
            this.Controls.Add(uCGoodsRow);
            CurrentUCSales = uCGoodsRow;
            this.PerformLayout();
            this.ScrollControlIntoView(uCGoodsRow);
        }

        public void RefreashAllData()
        {
            foreach (Control uc in this.Controls)
            {
                (uc as UCGoodsRow)?.RefreshData();
            }
        }

        private void OnSelected(object sender, SelectGoodsEventArgs e)
        {
            CurrentUCSales = e.UCGoodsRow;
            Selected?.Invoke(this, e);
        }

        private void OnDelGoodItem(UCGoodsRow item)
        {
            item.DelGoodItem -= OnDelGoodItem;
            this.Controls.Remove(item);
            SalesItemList.Remove(item.salesItem);
            item.Dispose();
            int nNewNum = 0;
            SalesItemList.OrderBy(p => p.LineNo).ToList().ForEach(p => { p.LineNo = ++nNewNum; });
            // The last remaining row becomes current, or null when no rows are left.
            CurrentUCSales = this.Controls.Count > 0 ? this.Controls[this.Controls.Count - 1] as UCGoodsRow : null;
            uCGoodsRow = CurrentUCSales;
            RefreshProm?.Invoke(this, EventArgs.Empty);
        }
    }
}

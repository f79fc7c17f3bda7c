/*
 * Stacks combo part rows in a table layout and keeps the list of their ItemComBo objects, which
 * each row reads to check the group limit. AddSalesItem creates and wires one row per item. Rows
 * report selection through Selected and quantity changes through RefreshProm, and they call
 * RefreashAllData so every row redraws its labels after a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    public class UCComboSalesRowList : TableLayoutPanel
    {
        private static readonly Color LineBackColor = Color.FromArgb(230, 239, 252);

        /// <summary>
        /// Shared with every row: the plus handlers add up salesQty over these items, so the list
        /// must hold the same objects the rows are bound to.
        /// </summary>
        public List<ItemComBo> SalesItemList;

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public UCComboSalesRowList(UCComboSalesRow _ucComboSalesRow)
        {
            // This constructor leaves SalesItemList null; AddSalesItem creates the list on first
            // use.
            InitializeComponent();
            ucComboSalesRow = _ucComboSalesRow;
        }
        /// <summary>
        /// UCComboSalesRowList
        /// </summary>
        public UCComboSalesRowList()
        {
            // This constructor skips InitializeComponent, so components stays null and Dispose has
            // nothing extra to release.
            SalesItemList = new List<ItemComBo>();
        }

        #endregion

        /// <summary>
        /// Holds the most recently created row; AddSalesItem overwrites it for each item.
        /// </summary>
        public UCComboSalesRow ucComboSalesRow { get; set; }
        /// <summary>
        /// 选中某个某个UCComboSalesRow事件
        /// </summary>
        public event SelectComBoItemEventHandler Selected;
        public event EventHandler RefreshProm;
        //成员变量

        /// <summary>
        /// 当前选中的UCComboSalesRow
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public UCComboSalesRow CurrentUCComboSales { get; set; }
        /// <summary>
        /// 当前选中的商品
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public ItemComBo CurrentSalesItem
        {
            // Null until a row has been added or selected.
            get
            {
                if (CurrentUCComboSales != null)
                {
                    return CurrentUCComboSales.salesItem;
                }
                return null;
            }
        }


        /// <summary>
        /// 添加销售商品
        /// </summary>
        /// <param name="objItem"></param>
        public void AddSalesItem(ItemComBo objItem)
        {
            // Null items are ignored. The item enters SalesItemList before its row is built, so
            // the row's group totals include it. The new row becomes current and is scrolled into
            // view, and Application.DoEvents lets pending messages such as painting run before the
            // method returns.
            if (objItem == null) return;
            if (SalesItemList == null)
            {
                SalesItemList = new List<ItemComBo>();
            }
            SalesItemList.Add(objItem);

            ucComboSalesRow = new UCComboSalesRow(this);
            ucComboSalesRow.SetDataSource(objItem);
            ucComboSalesRow.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            ucComboSalesRow.Selected += OnSelected;
            ucComboSalesRow.RefreshSalesRow += UcRefreshSalesRow;

            Controls.Add(ucComboSalesRow);
            CurrentUCComboSales = ucComboSalesRow;
            this.ScrollControlIntoView(ucComboSalesRow);
            Application.DoEvents();
        }

        /// <summary>
        /// Repaints the list, then passes the row's change on to RefreshProm listeners, with this
        /// list as sender.
        /// </summary>
        void UcRefreshSalesRow(object sender, EventArgs e)
        {
            this.Refresh();
            if (RefreshProm != null)
            {
                RefreshProm(this, null);
            }
        }
        /// <summary>
        /// 刷新所有数据
        /// </summary>
        public void RefreashAllData()
        {
            // Only UCComboSalesRow children are reloaded; any other control is skipped.
            foreach (Control item in this.Controls)
            {
                if (item is UCComboSalesRow)
                {
                    ((UCComboSalesRow)item).RefreshData();
                }
            }
        }

        #region 事件方法

        /// <summary>
        /// Records the clicked row as current, then forwards the same event args with this list as
        /// sender.
        /// </summary>
        protected void OnSelected(object sender, SelectComBoItemEventArgs e)
        {
            CurrentUCComboSales = e.UCComboSalesRow;
            if (Selected != null)
            {
                Selected(this, e);
            }
        }
        /// <summary>
        /// Drops the reference to the item list when the object is finalized.
        /// </summary>
        ~UCComboSalesRowList()
        {
            SalesItemList = null;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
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

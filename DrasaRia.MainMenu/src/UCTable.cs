/*
 * Shows one catering table as a clickable card. SetDataSource fills in the table name and a
 * summary of the table's held sale. A click anywhere on the card raises Selected with that sale
 * and the card itself. The card keeps both objects so the click handler can report them later.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 餐饮桌台卡片:显示桌台名称、人数与挂单金额,单击选中.
    /// </summary>
    public partial class UCTable : UserControl
    {
        /// <summary>
        /// 当前桌台
        /// </summary>
        public StoreTable TableData { get; set; }

        /// <summary>
        /// 桌台挂单(空台为null)
        /// </summary>
        public SalesCommonMaster Sales { get; set; }

        public event EventHandler<SelectTableEventArgs> Selected;

        public UCTable()
        {
            InitializeComponent();
            // The card and its two labels all get the same handler, because a click on a child
            // label does not reach the card on its own.
            foreach (Control c in new Control[] { this, lblTableName, lblInfo })
            {
                c.Click += new EventHandler(UCTableClick);
            }
        }

        /// <summary>
        /// 桌台信息加载到UI
        /// </summary>
        public void SetDataSource(StoreTable objTable, SalesCommonMaster objSales)
        {
            TableData = objTable;
            Sales = objSales;
            lblTableName.Text = string.Format("{0}\r\n{1}", objTable.tableCode, objTable.tableName);
            if (objSales == null)
            {
                lblInfo.Text = "空闲";
                this.BackColor = Color.White;
                return;
            }
            // A missing detail list counts as 0. For example, details of 12.50 and 30.00 with
            // EatNumber 4 show "4人  ￥42.50".
            decimal amt = objSales.lstSalesDetail == null ? 0 : objSales.lstSalesDetail.Sum(p => p.SalesAmt);
            lblInfo.Text = string.Format("{0}人  ￥{1}", objSales.EatNumber, amt.ToString("N2"));
            this.BackColor = ColorTranslator.FromHtml("#ffb74d");
        }

        private void UCTableClick(object sender, EventArgs e)
        {
            Selected?.Invoke(this, new SelectTableEventArgs() { Sales = Sales, UCtable = this });
        }
    }
}

/*
 * Shows one table as a card for a non-catering store, with its name, an optional code and its
 * spending. A click raises Selected and a double-click raises DoubleSelected, and each carries the
 * stored table and the card. The constructor sets the fonts and an optional background image, then
 * clears the labels through SetDataSource(null) before any table is assigned. Later calls to
 * SetDataSource fill the labels from the given table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 生活行业桌台卡片:显示桌台名称、编码与消费金额,单击选中,双击开台.
    /// </summary>
    public partial class UCXxTable : UserControl
    {
        /// <summary>
        /// 是否显示桌台编码
        /// </summary>
        public bool ShowItemCode { get; set; }

        /// <summary>
        /// 当前桌台
        /// </summary>
        public StoreTable TableData { get; set; }

        public event EventHandler<SelectXxTableEventArgs> Selected;

        public event EventHandler<SelectXxTableEventArgs> DoubleSelected;

        public UCXxTable(int FontSize, string FontName, bool ShowItemCode, bool ShowImage, Image UCOpacity)
        {
            InitializeComponent();
            this.ShowItemCode = ShowItemCode;
            if (ShowImage)
            {
                this.BackgroundImage = UCOpacity;
                this.BackgroundImageLayout = ImageLayout.Stretch;
            }
            lblTableName.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
            // The amount font is two points smaller than the name font, so a size of 12 gives 10.
            lblAmt.Font = new Font(FontName, FontSize - 2, FontStyle.Bold, GraphicsUnit.Point, 134);
            SetDataSource(null);
            // The picture and both visible labels get the same handlers as the card, so clicks and
            // double-clicks on them also raise the events.
            foreach (Control c in new Control[] { this, lblTableName, lblAmt, picSelectImg })
            {
                c.Click += new EventHandler(UCXxTableClick);
                c.DoubleClick += new EventHandler(UCXxTableDoubleClick);
            }
        }

        /// <summary>
        /// 桌台信息加载到UI
        /// </summary>
        public void SetDataSource(StoreTable objTable)
        {
            TableData = objTable;
            if (objTable == null)
            {
                lblTableId.Text = string.Empty;
                lblTableName.Text = string.Empty;
                lblAmt.Text = string.Empty;
                return;
            }
            lblTableId.Text = objTable.id;
            // ShowItemCode is read here, so changing it takes effect only at the next
            // SetDataSource call.
            lblTableName.Text = ShowItemCode ? string.Format("{0}\r\n{1}", objTable.tableCode, objTable.tableName) : objTable.tableName;
            // A null or 0 status leaves the amount blank. Otherwise a null realSalesAmt shows
            // 0.00, and 45.5 shows 45.50.
            lblAmt.Text = objTable.status.GetValueOrDefault() == 0 ? string.Empty : objTable.realSalesAmt.GetValueOrDefault().ToString("N2");
        }

        private void UCXxTableClick(object sender, EventArgs e)
        {
            Selected?.Invoke(this, new SelectXxTableEventArgs() { Sales = TableData, UCXxtable = this });
        }

        private void UCXxTableDoubleClick(object sender, EventArgs e)
        {
            DoubleSelected?.Invoke(this, new SelectXxTableEventArgs() { Sales = TableData, UCXxtable = this });
        }
    }
}

/*
 * Shows one sales line as a row with item name, price per unit, quantity, sequence number and line
 * total, bound to the SalesDetailMaster passed to SetDataSource. The plus, minus and double-click
 * quantity edits change that record in place and then raise RefreshSalesRow, so the owning list
 * can reload every visible row and recalculate promotions. The delete panel raises DelAutoNewItem
 * with the row itself, and the list removes and disposes it. A click on the row background raises
 * FocusSalesRow. SetLabelName instead turns an instance into a column header with no buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.ItemManage;

namespace DrasaRia.MainMenu
{
    public partial class UCAutoNewItem : UserControl
    {
        /// <summary>
        /// 刷新销售行事件
        /// </summary>
        public event EventHandler RefreshSalesRow;
        /// <summary>
        /// 定位到商品编码输入框事件
        /// </summary>
        public event EventHandler FocusSalesRow;
        /// <summary>
        /// 删除销售行事件
        /// </summary>
        public event DeleteAutoNewItemEventHandler DelAutoNewItem;
        /// <summary>
        /// 当前销售行记录
        /// </summary>
        public SalesDetailMaster salesItem { get; set; }
        /// <summary>
        /// 所属的销售行列表控件
        /// </summary>
        public UCAutoNewItemList ucSalesRowList { get; set; }
        /// <summary>
        /// 构造函数方法
        /// </summary>
        /// <param name="_uCAutoNewItemList"></param>
        public UCAutoNewItem(UCAutoNewItemList _uCAutoNewItemList)
        {
            // InitializeComponent creates the labels, so it must run before EmptyOriginalValue,
            // which clears their designer placeholder texts so that a row never shows column
            // titles before its data arrives.
            InitializeComponent();
            EmptyOriginalValue();
            this.ucSalesRowList = _uCAutoNewItemList;
        }
        /// <summary>
        /// 将控件值清空
        /// </summary>
        public void EmptyOriginalValue()
        {
            lblItemName.Text = string.Empty;
            lblAmtUnit.Text = string.Empty;
            lblNumber.Text = string.Empty;
            lblSeq.Text = string.Empty;
            lblAmt.Text = string.Empty;
        }
        /// <summary>
        /// 用作列表表头: 显示列名, 不显示增减与删除按钮
        /// </summary>
        public void SetLabelName()
        {
            // Uses the same positions as a data row so the titles line up above the values, and
            // hides all three buttons, because a header row has no salesItem to edit or delete.
            lblSeq.Text = "序号";
            lblItemName.Text = "商品名称";
            lblAmtUnit.Text = "价格/单位";
            lblNumber.Text = "数量";
            lblAmt.Text = "总价";
            pnlDelete.Visible = false;
            picAddQty.Visible = false;
            picReduceQty.Visible = false;
        }
        /// <summary>
        /// 载入销售行记录
        /// </summary>
        /// <param name="objSalesDetail"></param>
        private void LoadData(SalesDetailMaster objSalesDetail)
        {
            // A null record leaves the labels as they are, which are empty after construction;
            // RefreshData gets this case for a row that was never given data.
            if (objSalesDetail == null)
                return;
            lblItemName.Text = objSalesDetail.ItemName;
            var strUnit = objSalesDetail.UnitName;
            // "N2" gives two decimals with group separators, so a price of 1234.5 is shown as
            // "¥1,234.50/" followed by UnitName.
            var priceText = objSalesDetail.ShopSalesPrice.ToString("N2");
            lblAmtUnit.Text = string.Format("¥{0}/{1}", priceText, strUnit);
            // Decimal ToString keeps the value's scale, so a quantity stored as 2.000 is shown as
            // "2.000", not "2".
            lblNumber.Text = objSalesDetail.SalesQty.ToString();
            lblSeq.Text = objSalesDetail.LineNo.ToString();
            lblAmt.Text = string.Format("¥{0}", objSalesDetail.ShopSalesAmt.ToString("N2"));

            // In this mode smaller fonts are used and the right-hand controls move left, so the
            // delete panel ends at x 714 and the row fits the narrower width the list gives it.
            // The layout is set again on every LoadData call with the same fixed values.
            if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain == "1")
            {
                this.lblSeq.Font = new System.Drawing.Font("宋体", 30F, FontStyle.Regular);
                this.lblSeq.Location = new System.Drawing.Point(0, 70);
                this.lblItemName.Font = new System.Drawing.Font("宋体", 26F, FontStyle.Regular);
                this.lblItemName.Location = new System.Drawing.Point(68, 22);

                this.lblAmtUnit.Font = new System.Drawing.Font("宋体", 26F, FontStyle.Regular);
                this.lblAmtUnit.Location = new System.Drawing.Point(70,106);
                this.lblNumber.Font = new System.Drawing.Font("宋体", 26F, FontStyle.Regular);
                this.lblNumber.Location = new System.Drawing.Point(371, 99);
                this.lblNumber.Size = new System.Drawing.Size(109, 48);


                this.picReduceQty.Location = new System.Drawing.Point(317, 99);
                this.picAddQty.Location = new System.Drawing.Point(486, 99);

                this.lblAmt.Font = new System.Drawing.Font("宋体", 26F, FontStyle.Regular);
                this.lblAmt.Location = new System.Drawing.Point(570, 106);


                this.pnlDelete.Location = new System.Drawing.Point(664, 15);
            }

        }
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="objSalesDetail"></param>
        public void SetDataSource(SalesDetailMaster objSalesDetail)
        {
            // The record is stored before LoadData so that the button handlers and RefreshData
            // work on the same instance; AddSalesItem passes the same object it keeps in
            // SalesItemList, so edits here change the totals there.
            this.salesItem = objSalesDetail;
            LoadData(objSalesDetail);
        }

        /// <summary>
        /// 销售单行选中事件
        /// </summary>
        public event SelectAutoItemEventHandler Selected;
        /// <summary>
        /// 刷新视图数据
        /// </summary>
        public void RefreshData()
        {
            // Reads the possibly edited record again; the list calls this for each visible row in
            // RefreashAllData.
            LoadData(salesItem);
        }
        /// <summary>
        /// 析构方法
        /// </summary>
        ~UCAutoNewItem()
        {
        }
        /// <summary>
        /// 销售单行在界面上选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCAutoNewItem_Click(object sender, EventArgs e)
        {
            if (Selected != null)
                this.Selected.Invoke(this,
                    new SelectAutoItemEventArgs()
                    {
                        SalesItem = this.salesItem,
                        UCSelectsRow = this
                    });
        }
        /// <summary>
        /// 界面上删除销售单单行，删除当前这一行记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlDelete_Click(object sender, EventArgs e)
        {
            // Passes the row itself, so the handler can take both the control and its salesItem.
            if (DelAutoNewItem != null)
                this.DelAutoNewItem.Invoke(this);
        }


        /// <summary>
        /// 在销售单行上画分割线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCAutoNewItem_Paint(object sender, PaintEventArgs e)
        {
            // The line is drawn at y 170, which is the row height here and the height the list
            // divides by to count rows. The pen is disposed after drawing.
            System.Drawing.Pen aPen = new System.Drawing.Pen(System.Drawing.ColorTranslator.FromHtml("#d7d7d7"), 2);
            e.Graphics.DrawLine(aPen,
                   new Point(0, 170), new Point(this.Width, 170));
            aPen.Dispose();
        }
        /// <summary>
        /// 商品数量 + 1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAddQty_Click(object sender, EventArgs e)
        {
            // Quantity changes only when a record is bound and it is not an ElecBarItem line.
            if (!(this.salesItem != null && !this.salesItem.ElecBarItem))
                return;
            // The label is not set here; the new number appears when the RefreshSalesRow handler
            // reloads the rows.
            salesItem.SalesQty += 1M;
            if (this.RefreshSalesRow != null)
                this.RefreshSalesRow(this, null);
        }
        /// <summary>
        /// 商品数量 - 1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picReduceQty_Click(object sender, EventArgs e)
        {
            if (!(this.salesItem != null && !this.salesItem.ElecBarItem))
                return;
            // Quantities of 1 or less are left unchanged, so 2 becomes 1, but 1.5 does not become
            // 0.5.
            if (salesItem.SalesQty <= 1)
                return;
            salesItem.SalesQty -= 1M;
            // This label is set directly and also reloaded by the list through RefreshSalesRow.
            lblNumber.Text = salesItem.SalesQty.ToString();
            if (this.RefreshSalesRow != null)
                this.RefreshSalesRow(this, null);
        }
        /// <summary>
        /// 定位到商品编码输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCAutoNewItem_Click_1(object sender, EventArgs e)
        {
            // The list forwards this event to its owner as FocusItemCode.
            if (this.FocusSalesRow != null)
                this.FocusSalesRow(this, null);
        }
        /// <summary>
        /// 点击数量修改数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblNumberDoubleClick(object sender, EventArgs e)
        {
            if (salesItem != null)
            {
                // Weighed lines (计量商品) and electronic-barcode lines are skipped, so the dialog
                // never opens for them.
                if (salesItem.FlagType == MeasureFlagType.计量商品 || salesItem.ElecBarItem)
                    return;
                // The using block disposes the dialog after it closes. The result counts only when
                // the dialog returns OK.
                using (DigitForm objForm = new DigitForm("修改数量", DigitCat.HanDigit, 0, new object[] { }))
                {
                    objForm.EnableNumDot = false;
                    objForm.StartPosition = FormStartPosition.CenterScreen;
                    objForm.WindowState = FormWindowState.Normal;
                    objForm.ShowDialog();
                    if (objForm.DialogResult == DialogResult.OK)
                    {
                        // A value of 0 or less is ignored, so the quantity never becomes zero or
                        // negative through this dialog.
                        if (objForm.ReturnValue <= 0)
                            return;
                        salesItem.SalesQty = objForm.ReturnValue;
                        if (this.RefreshSalesRow != null)
                            RefreshSalesRow(this, null);
                    }
                }
            }
        }//数量点击
    }
}

/*
 * Shows one sales detail line as a row of labels and icons. SetDataSource stores the item in
 * SalesItem and calls LoadData, and RefreshData runs LoadData again on that same item. LoadData
 * reads the SysConfig singleton on each call for the currency symbol, quantity decimals and
 * item-code setting. It rebuilds the text, colours, promotion icon and row height, resetting each
 * one first so a reused row keeps nothing from its previous item. Clicks on the wired children all
 * go through RowClick, which reports the stored item and the row itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// One sales line. A click on the row or on any of its labels or pictures raises
    /// SelectedRowItem.
    /// </summary>
    public class UCBeautyRow : UserControl
    {
        public UCBeautyRow()
        {
            // InitializeComponent must run first, because the handlers below attach to labels and
            // pictures it creates.
            InitializeComponent();
            // This runs before anyone can set ShowRetailPrice, so the label starts hidden. Setting
            // the property later updates the label through its setter.
            lblRetailPrice.Visible = ShowRetailPrice;
            Click += RowClick;
            lblSalesPrice.Click += RowClick;
            lblSalesAmt.Click += RowClick;
            this.lblItemNameCode.Click += new System.EventHandler(this.RowClick);
            lblSalesQty.Click += RowClick;
            Load += BeautyRowLoad;
            // The delete picture raises the same event as the rest of the row, and only the sender
            // tells them apart.
            PicDel.Click += RowClick;
        }

        /// <summary>
        /// Read from the SysConfig singleton on every access, not cached, and hidden from the
        /// designer and data binding.
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public bool SalesModel => SysConfig.GetInstance().SalesMode;
        

        [Bindable(true)]
        [Browsable(true)]
        public bool ShowRetailPrice
        {
            get { return _showRetailPrice; }
            // Setting the field and the label together keeps the flag and what is on screen in
            // step.
            set { _showRetailPrice = value; lblRetailPrice.Visible = value; }
        }

        private bool _showRetailPrice;


        public event EventHandler<SelectSalesItemEventArgs> SelectedRowItem;



        /// <summary>
        /// 导购名称
        /// </summary>
        public Label LableStaffs
        {
            get { return lblStaffs; }
        }

        /// <summary>
        /// 导购名称容器
        /// </summary>
        public FlowLayoutPanel FlowPanelStaff
        {
            get { return FlowStaffs; }
        } 

        private void BeautyRowLoad(Object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The sender stays the label or picture that was clicked, not the row, so handlers can
        /// tell a delete click apart. SalesItem is read at click time, so it is the item from the
        /// latest SetDataSource.
        /// </summary>
        private void RowClick(Object sender, EventArgs e)
        {
            if (SelectedRowItem != null)
                SelectedRowItem(sender, new SelectSalesItemEventArgs { SalesItem = SalesItem, BeautyRow = this });
        }

        private void LoadData(SalesDetailMaster objSalesDetail)
        {
            // A null item leaves the labels as they were.
            if (objSalesDetail == null)
                return;

            lblLineNo.Text = objSalesDetail.LineNo.ToString();
            // "N2" formats in the current culture with group separators and two decimals, so 10000
            // can show as 10,000.00 after the symbol.
            lblRetailPrice.Text = @"(原)" + SysConfig.GetInstance().paySymbol + objSalesDetail.RetailPrice.ToString("N2");
            lblSalesPrice.Text = @"售价" + SysConfig.GetInstance().paySymbol + objSalesDetail.ShopSalesPrice.ToString("N2");
            // The quantity decimals come from QtyNumber: a value of 2 shows 1.5 as "1.50".
            lblSalesQty.Text = string.Format(@"数量：{0}/{1}", objSalesDetail.SalesQty.ToString("N" +SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), objSalesDetail.UnitName);
            lblSalesAmt.Text = SysConfig.GetInstance().paySymbol + objSalesDetail.ShopSalesAmt.ToString("N2");
           
            lblItemNameCode.Text = string.Format("{0}", objSalesDetail.ItemName);
            if (SysConfig.GetInstance().SysINIData.ShowItemCode)
            {
                lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName, objSalesDetail.ItemCode);
            }
            // Names longer than 12 characters are cut to 12 characters plus "...", with the code
            // appended when it is shown.
            if (objSalesDetail.ItemName.Length > 12)
            {
                lblItemNameCode.Text = string.Format("{0} ", objSalesDetail.ItemName.Substring(0, 12) + "...");
                if (SysConfig.GetInstance().SysINIData.ShowItemCode)
                {
                    lblItemNameCode.Text = string.Format("{0}({1}) ", objSalesDetail.ItemName.Substring(0, 12) + "...", objSalesDetail.ItemCode);
                }
            }

            // The retail label style is reset on every load so that a reloaded row keeps no old
            // strikeout.
            lblRetailPrice.ForeColor = Color.Black;
            // Fonts cannot be changed in place, so a new Font is built with the same family, size
            // and charset 134, and only the style differs.
            lblRetailPrice.Font = new Font(lblRetailPrice.Font.FontFamily.Name, lblRetailPrice.Font.Size, FontStyle.Regular, GraphicsUnit.Point, 134);

            // Compared at 2 decimals, the same precision that is displayed, so a struck-out price
            // always differs visibly.
            if (Math.Round(objSalesDetail.RetailPrice, 2) != Math.Round(objSalesDetail.ShopSalesPrice, 2))
            {
                lblRetailPrice.Font = new Font(lblRetailPrice.Font.FontFamily.Name, lblRetailPrice.Font.Size, FontStyle.Strikeout, GraphicsUnit.Point, 134);
                lblRetailPrice.ForeColor = Color.Red;
            }

            // Lines with zero or negative quantity show quantity and amount in red.
            lblSalesQty.ForeColor = SystemColors.ControlText;
            lblSalesAmt.ForeColor = SystemColors.ControlText;
            if (objSalesDetail.SalesQty <= 0)
            {
                lblSalesQty.ForeColor = Color.Red;
                lblSalesAmt.ForeColor = Color.Red;
            }


            // The amount is shown in red when the line carries its own rounding.
            if (objSalesDetail.SingleRoundType != SRoundType.stNo && objSalesDetail.RoundType!="0")
            {
                lblSalesAmt.ForeColor = Color.Red;
            }

            // Hidden by default on each load, so a reloaded row that is no longer free or a
            // redemption loses its icon.
            PicProm.Visible = false;

            if (objSalesDetail.IsFree == "1")
            {
                PicProm.Visible = true;
                PicProm.BackgroundImage = Properties.Resources.main_zs;
            }

            // Checked after IsFree, so the redemption icon wins when both apply.
            if (objSalesDetail.IsPromHg)
            {
                PicProm.Visible = true;
                PicProm.BackgroundImage = Properties.Resources.redemption;
            }

            // The staff area is cleared and hidden before the remark check, so a row with no
            // BonusRemark shows none.
            FlowStaffs.Visible = false;
            lblStaffs.Visible = false;
            lblStaffs.Text = "";
            lblStaffs.ForeColor = Color.Black;

            //计算行高
            this.Height = 68;
            // nCell is added and then subtracted again, so the row grows by exactly the panel
            // height. If the label is 12 high, the row becomes 68 + 12 = 80.
            int nCell = 12; //这行的公共偏移量
            if (!string.IsNullOrEmpty(objSalesDetail.BonusRemark))
            {
                LableStaffs.Visible = true;
                FlowPanelStaff.Visible = true;
                LableStaffs.Font = new Font("宋体", 9f);
                LableStaffs.ForeColor = Color.FromArgb(5, 136, 180);
                LableStaffs.Text = objSalesDetail.BonusRemark == null ? "" : objSalesDetail.BonusRemark;
                FlowPanelStaff.Height = LableStaffs.Height;
                this.Height += FlowPanelStaff.Height + nCell - nCell;
            }

        }



        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="objSalesDetail"></param>
        public void SetDataSource(SalesDetailMaster objSalesDetail)
        {
            // The row keeps the same object the list holds, so changes made through the list show
            // on RefreshData.
            SalesItem = objSalesDetail;
            // LoadData runs only after SalesItem is set, so a click during or after the load
            // reports this item.
            LoadData(objSalesDetail);
        }

        public void RefreshData()
        {
            // When no item has been set, LoadData returns early and the labels keep their designer
            // text.
            LoadData(SalesItem);
        }

        
        [Bindable(false)]
        [Browsable(false)]
        public SalesDetailMaster SalesItem { get; set; }
        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;
        private Label lblRetailPrice;
        private Label lblLineNo;
        public Label lblItemNameCode;
        private Label lblSalesAmt;
        public Label lblSalesPrice;

        ~UCBeautyRow()
        {
        }

        /// <summary>
        /// base.Dispose also disposes the child controls that InitializeComponent added to
        /// Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 377 by 68 layout: the name and retail price on the top line, price, quantity
        /// and amount near y 32, the delete picture docked right and a 1-pixel divider docked
        /// bottom. SuspendLayout and ResumeLayout hold back layout until every child is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.lblRetailPrice = new System.Windows.Forms.Label();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.lblItemNameCode = new System.Windows.Forms.Label();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.lblSalesAmt = new System.Windows.Forms.Label();
            this.PicProm = new System.Windows.Forms.PictureBox();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.FlowStaffs = new System.Windows.Forms.FlowLayoutPanel();
            this.lblStaffs = new System.Windows.Forms.Label();
           
            this.PicDel = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PicProm)).BeginInit();
            this.FlowStaffs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicDel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalesQty.AutoSize = true;
            this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesQty.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesQty.Location = new System.Drawing.Point(184, 32);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new System.Drawing.Size(36, 18);
            this.lblSalesQty.TabIndex = 4;
            this.lblSalesQty.Text = "数量";
            // 
            // lblRetailPrice
            // 
            this.lblRetailPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRetailPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblRetailPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRetailPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRetailPrice.Location = new System.Drawing.Point(243, 8);
            this.lblRetailPrice.Name = "lblRetailPrice";
            this.lblRetailPrice.Size = new System.Drawing.Size(105, 15);
            this.lblRetailPrice.TabIndex = 2;
            this.lblRetailPrice.Text = "(原)10,000:00";
            this.lblRetailPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRetailPrice.Visible = false;
            // 
            // lblLineNo
            // 
            this.lblLineNo.AutoSize = true;
            this.lblLineNo.BackColor = System.Drawing.Color.Transparent;
            this.lblLineNo.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLineNo.Location = new System.Drawing.Point(3, 22);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(16, 18);
            this.lblLineNo.TabIndex = 0;
            this.lblLineNo.Text = "1";
            // 
            // lblItemNameCode
            // 
            this.lblItemNameCode.AutoSize = true;
            this.lblItemNameCode.BackColor = System.Drawing.Color.Transparent;
            this.lblItemNameCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemNameCode.Location = new System.Drawing.Point(26, 11);
            this.lblItemNameCode.Name = "lblItemNameCode";
            this.lblItemNameCode.Size = new System.Drawing.Size(128, 16);
            this.lblItemNameCode.TabIndex = 1;
            this.lblItemNameCode.Text = "商品名称(条码) ";
            this.lblItemNameCode.UseMnemonic = false;
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.AutoSize = true;
            this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesPrice.Location = new System.Drawing.Point(26, 32);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(36, 18);
            this.lblSalesPrice.TabIndex = 3;
            this.lblSalesPrice.Text = "售价";
            // 
            // lblSalesAmt
            // 
            this.lblSalesAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalesAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesAmt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesAmt.Location = new System.Drawing.Point(252, 32);
            this.lblSalesAmt.Name = "lblSalesAmt";
            this.lblSalesAmt.Size = new System.Drawing.Size(96, 15);
            this.lblSalesAmt.TabIndex = 2;
            this.lblSalesAmt.Text = "销售金额";
            this.lblSalesAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PicProm
            // 
            this.PicProm.BackColor = System.Drawing.Color.Transparent;
            this.PicProm.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.main_zs;
            this.PicProm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicProm.Location = new System.Drawing.Point(0, 0);
            this.PicProm.Name = "PicProm";
            this.PicProm.Size = new System.Drawing.Size(27, 20);
            this.PicProm.TabIndex = 17;
            this.PicProm.TabStop = false;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine1.Location = new System.Drawing.Point(0, 67);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(377, 1);
            this.ucSplitHLine1.TabIndex = 18;
            this.ucSplitHLine1.TabStop = false;
            // 
            // FlowStaffs
            // 
            this.FlowStaffs.Controls.Add(this.lblStaffs);
            this.FlowStaffs.Location = new System.Drawing.Point(28, 51);
            this.FlowStaffs.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.FlowStaffs.Name = "FlowStaffs";
            this.FlowStaffs.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.FlowStaffs.Size = new System.Drawing.Size(170, 12);
            this.FlowStaffs.TabIndex = 19;
            // 
            // lblStaffs
            // 
            this.lblStaffs.AutoSize = true;
            this.lblStaffs.Font = new System.Drawing.Font("宋体", 9F);
            this.lblStaffs.Location = new System.Drawing.Point(0, 0);
            this.lblStaffs.Margin = new System.Windows.Forms.Padding(0);
            this.lblStaffs.Name = "lblStaffs";
            this.lblStaffs.Size = new System.Drawing.Size(71, 12);
            this.lblStaffs.TabIndex = 0;
            this.lblStaffs.Text = "导购员:1002";
            // 
            // PicDel
            // 
            this.PicDel.BackgroundImage = ResourceMain.rowDel;
            this.PicDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicDel.Dock = System.Windows.Forms.DockStyle.Right;
            this.PicDel.Location = new System.Drawing.Point(357, 0);
            this.PicDel.Name = "PicDel";
            this.PicDel.Size = new System.Drawing.Size(20, 67);
            this.PicDel.TabIndex = 20;
            this.PicDel.TabStop = false;
            // 
            // UCBeautyRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PicDel);
            this.Controls.Add(this.FlowStaffs);
            this.Controls.Add(this.ucSplitHLine1);
            this.Controls.Add(this.PicProm);
            this.Controls.Add(this.lblLineNo);
            this.Controls.Add(this.lblSalesPrice);
            this.Controls.Add(this.lblSalesQty);
            this.Controls.Add(this.lblRetailPrice);
            this.Controls.Add(this.lblItemNameCode);
            this.Controls.Add(this.lblSalesAmt);
            this.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Name = "UCBeautyRow";
            this.Size = new System.Drawing.Size(377, 68);
            ((System.ComponentModel.ISupportInitialize)(this.PicProm)).EndInit();
            this.FlowStaffs.ResumeLayout(false);
            this.FlowStaffs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicDel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PictureBox PicProm;
        /// <summary>
        /// Public so the list control can move it; SetQtyLocation centres it across the list width.
        /// </summary>
        public Label lblSalesQty;
        private TControl.UCSplitHLine ucSplitHLine1;
        private FlowLayoutPanel FlowStaffs;
        private Label lblStaffs;
        /// <summary>
        /// Docked to the right edge over the full row height, and its clicks go through RowClick
        /// like the labels.
        /// </summary>
        private PictureBox PicDel;
    }
}

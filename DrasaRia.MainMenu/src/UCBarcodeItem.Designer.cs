using System.Windows.Forms;
using System.Drawing;

namespace DrasaRia.MainMenu
{
    partial class UCBarcodeItem
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Label lblPrice;
        public Label lblItemName;
        public Label lblItemCode;
        public Label lblLineNo;
        private Panel panelItemNoImg;
        private Panel panelItemImg;
        private Label LblItemPriceImg;
        private Label LblItemNameimg;
        private PictureBox picItemImg;
        private Panel panelItemMasterImg;
        private Label lblLineNos;
        private TableLayoutPanel tableLayoutPanel1;
        public Label lblTPrice;
        private TableLayoutPanel tableLayoutPanel2;
        private Label LblItemTPriceImg;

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
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.panelItemNoImg = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTPrice = new System.Windows.Forms.Label();
            this.panelItemImg = new System.Windows.Forms.Panel();
            this.picItemImg = new System.Windows.Forms.PictureBox();
            this.lblLineNos = new System.Windows.Forms.Label();
            this.panelItemMasterImg = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.LblItemTPriceImg = new System.Windows.Forms.Label();
            this.LblItemPriceImg = new System.Windows.Forms.Label();
            this.LblItemNameimg = new System.Windows.Forms.Label();
            this.panelItemNoImg.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelItemImg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picItemImg)).BeginInit();
            this.panelItemMasterImg.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrice.Font = new System.Drawing.Font("宋体", 11F);
            this.lblPrice.ForeColor = System.Drawing.Color.White;
            this.lblPrice.Location = new System.Drawing.Point(3, 0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(151, 26);
            this.lblPrice.TabIndex = 3;
            this.lblPrice.Text = "10.00元/kg";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblItemName
            // 
            this.lblItemName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemName.BackColor = System.Drawing.Color.Transparent;
            this.lblItemName.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold);
            this.lblItemName.ForeColor = System.Drawing.Color.White;
            this.lblItemName.Location = new System.Drawing.Point(1, 24);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(162, 28);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "冰糖雪梨";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblItemName.UseMnemonic = false;
            // 
            // lblLineNo
            // 
            this.lblLineNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLineNo.Font = new System.Drawing.Font("宋体", 11F);
            this.lblLineNo.ForeColor = System.Drawing.Color.White;
            this.lblLineNo.Location = new System.Drawing.Point(0, 0);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(157, 22);
            this.lblLineNo.TabIndex = 4;
            this.lblLineNo.Text = "1";
            this.lblLineNo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblItemCode
            // 
            this.lblItemCode.AutoSize = true;
            this.lblItemCode.Location = new System.Drawing.Point(13, 3);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(53, 12);
            this.lblItemCode.TabIndex = 5;
            this.lblItemCode.Text = "ItemCode";
            this.lblItemCode.Visible = false;
            // 
            // panelItemNoImg
            // 
            this.panelItemNoImg.BackColor = System.Drawing.Color.Transparent;
            this.panelItemNoImg.Controls.Add(this.tableLayoutPanel1);
            this.panelItemNoImg.Controls.Add(this.lblItemCode);
            this.panelItemNoImg.Controls.Add(this.lblLineNo);
            this.panelItemNoImg.Controls.Add(this.lblItemName);
            this.panelItemNoImg.Location = new System.Drawing.Point(1, 1);
            this.panelItemNoImg.Name = "panelItemNoImg";
            this.panelItemNoImg.Size = new System.Drawing.Size(157, 107);
            this.panelItemNoImg.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lblTPrice, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPrice, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 54);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(157, 53);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // lblTPrice
            // 
            this.lblTPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblTPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTPrice.Font = new System.Drawing.Font("宋体", 11F);
            this.lblTPrice.ForeColor = System.Drawing.Color.Red;
            this.lblTPrice.Location = new System.Drawing.Point(3, 26);
            this.lblTPrice.Name = "lblTPrice";
            this.lblTPrice.Size = new System.Drawing.Size(151, 27);
            this.lblTPrice.TabIndex = 4;
            this.lblTPrice.Text = "10.00元/kg";
            this.lblTPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelItemImg
            // 
            this.panelItemImg.Controls.Add(this.picItemImg);
            this.panelItemImg.Controls.Add(this.lblLineNos);
            this.panelItemImg.Controls.Add(this.panelItemMasterImg);
            this.panelItemImg.Location = new System.Drawing.Point(166, 2);
            this.panelItemImg.Margin = new System.Windows.Forms.Padding(0);
            this.panelItemImg.Name = "panelItemImg";
            this.panelItemImg.Size = new System.Drawing.Size(157, 107);
            this.panelItemImg.TabIndex = 7;
            // 
            // picItemImg
            // 
            this.picItemImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picItemImg.Location = new System.Drawing.Point(0, 0);
            this.picItemImg.Margin = new System.Windows.Forms.Padding(0);
            this.picItemImg.Name = "picItemImg";
            this.picItemImg.Size = new System.Drawing.Size(157, 18);
            this.picItemImg.TabIndex = 3;
            this.picItemImg.TabStop = false;
            // 
            // lblLineNos
            // 
            this.lblLineNos.AutoSize = true;
            this.lblLineNos.BackColor = System.Drawing.Color.White;
            this.lblLineNos.Font = new System.Drawing.Font("宋体", 11F);
            this.lblLineNos.ForeColor = System.Drawing.Color.Black;
            this.lblLineNos.Location = new System.Drawing.Point(4, 3);
            this.lblLineNos.Name = "lblLineNos";
            this.lblLineNos.Size = new System.Drawing.Size(15, 15);
            this.lblLineNos.TabIndex = 5;
            this.lblLineNos.Text = "1";
            // 
            // panelItemMasterImg
            // 
            this.panelItemMasterImg.Controls.Add(this.tableLayoutPanel2);
            this.panelItemMasterImg.Controls.Add(this.LblItemNameimg);
            this.panelItemMasterImg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelItemMasterImg.Location = new System.Drawing.Point(0, 18);
            this.panelItemMasterImg.Margin = new System.Windows.Forms.Padding(0);
            this.panelItemMasterImg.Name = "panelItemMasterImg";
            this.panelItemMasterImg.Size = new System.Drawing.Size(157, 89);
            this.panelItemMasterImg.TabIndex = 4;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.LblItemTPriceImg, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.LblItemPriceImg, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 35);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(157, 54);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // LblItemTPriceImg
            // 
            this.LblItemTPriceImg.AutoSize = true;
            this.LblItemTPriceImg.BackColor = System.Drawing.Color.Transparent;
            this.LblItemTPriceImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblItemTPriceImg.Font = new System.Drawing.Font("宋体", 16F);
            this.LblItemTPriceImg.ForeColor = System.Drawing.Color.Red;
            this.LblItemTPriceImg.Location = new System.Drawing.Point(3, 27);
            this.LblItemTPriceImg.Name = "LblItemTPriceImg";
            this.LblItemTPriceImg.Size = new System.Drawing.Size(151, 27);
            this.LblItemTPriceImg.TabIndex = 6;
            this.LblItemTPriceImg.Text = "0";
            this.LblItemTPriceImg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblItemPriceImg
            // 
            this.LblItemPriceImg.AutoSize = true;
            this.LblItemPriceImg.BackColor = System.Drawing.Color.Transparent;
            this.LblItemPriceImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblItemPriceImg.Font = new System.Drawing.Font("宋体", 16F);
            this.LblItemPriceImg.Location = new System.Drawing.Point(3, 0);
            this.LblItemPriceImg.Name = "LblItemPriceImg";
            this.LblItemPriceImg.Size = new System.Drawing.Size(151, 27);
            this.LblItemPriceImg.TabIndex = 5;
            this.LblItemPriceImg.Text = "0";
            this.LblItemPriceImg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblItemNameimg
            // 
            this.LblItemNameimg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblItemNameimg.AutoSize = true;
            this.LblItemNameimg.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Bold);
            this.LblItemNameimg.Location = new System.Drawing.Point(3, 4);
            this.LblItemNameimg.Name = "LblItemNameimg";
            this.LblItemNameimg.Size = new System.Drawing.Size(124, 27);
            this.LblItemNameimg.TabIndex = 4;
            this.LblItemNameimg.Text = "商品名称";
            this.LblItemNameimg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCBarcodeItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panelItemImg);
            this.Controls.Add(this.panelItemNoImg);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCBarcodeItem";
            this.Size = new System.Drawing.Size(167, 107);
            this.panelItemNoImg.ResumeLayout(false);
            this.panelItemNoImg.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelItemImg.ResumeLayout(false);
            this.panelItemImg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picItemImg)).EndInit();
            this.panelItemMasterImg.ResumeLayout(false);
            this.panelItemMasterImg.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

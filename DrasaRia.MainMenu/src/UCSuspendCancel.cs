/*
 * Shows a bar of five cart-item buttons (discount, change quantity, change price, delete, gift)
 * and turns each button's click into one shared BtnNormalClick event. InitializeComponent places
 * the buttons in a one-row table of five 20% columns, framed by one-pixel gray lines on every
 * edge. Each handler passes the clicked button on and tags the args with a BtnNormalAction, so one
 * subscriber can switch on Action.
 */
using DrasaRia.Common;
using DrasaRia.TControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 购物车商品操作按钮栏
    /// </summary>
    public class UCSuspendCancel : UserControl
    {
        #region 属性
        /// <summary>
        /// 当前操作员工
        /// </summary>
        private string StaffCode { get; set; }
        #endregion
        #region 事件
        /// <summary>
        /// 普通功能按钮点击
        /// </summary>
        public event EventHandler<BtnNormalActionArgs> BtnNormalClick;
        #endregion
        #region 构造函数
        public UCSuspendCancel(string staffCode)
        {
            // The buttons and their BtnClick handlers are built here, before StaffCode is stored.
            InitializeComponent();
            StaffCode = staffCode;
        }
        #endregion
        #region 事件处理
        private void BtnDiscountClick(object sender, EventArgs e)
        {
            // With no subscriber the null-conditional call does nothing; sender is the clicked
            // UCButton, not this bar.
            BtnNormalClick?.Invoke(sender, new BtnNormalActionArgs() { Action = BtnNormalAction.DisCount });
        }

        private void BtnChangeQtyClick(object sender, EventArgs e)
        {
            BtnNormalClick?.Invoke(sender, new BtnNormalActionArgs() { Action = BtnNormalAction.ChangeQty });
        }

        private void BtnChangePriceClick(object sender, EventArgs e)
        {
            BtnNormalClick?.Invoke(sender, new BtnNormalActionArgs() { Action = BtnNormalAction.ChangePrice });
        }

        private void BtnDeleteClick(object sender, EventArgs e)
        {
            BtnNormalClick?.Invoke(sender, new BtnNormalActionArgs() { Action = BtnNormalAction.Delete });
        }
        private void BtnFreeClick(object sender, EventArgs e)
        {
            // The gift button is the one placed explicitly in column 4, the right end of the row.
            BtnNormalClick?.Invoke(sender, new BtnNormalActionArgs() { Action = BtnNormalAction.Free });
        }
        #endregion
        #region 界面布局
        private IContainer components;
        private UCSplitHLine ucSplitHLine1;
        private UCSplitHLine ucSplitHLine2;
        private TableLayoutPanel tableLayoutPanel1;
        private UCSplitVLine ucSplitVLine1;
        private UCSplitVLine ucSplitVLine2;
        private UCButton BtnChangeQty;
        private UCButton BtnDiscount;
        private UCButton BtnDelete;
        private UCButton BtnChangePrice;
        private UCButton BtnFree;

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; base.Dispose then
            // handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended while properties are set, and resumed with false so no layout pass
        /// is forced at once.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            BtnChangePrice = new UCButton();
            BtnDelete = new UCButton();
            BtnDiscount = new UCButton();
            BtnChangeQty = new UCButton();
            BtnFree = new UCButton();
            ucSplitVLine2 = new UCSplitVLine();
            ucSplitVLine1 = new UCSplitVLine();
            ucSplitHLine2 = new UCSplitHLine();
            ucSplitHLine1 = new UCSplitHLine();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.Controls.Add(BtnChangePrice, 0, 0);
            tableLayoutPanel1.Controls.Add(BtnDelete, 0, 0);
            tableLayoutPanel1.Controls.Add(BtnDiscount, 0, 0);
            tableLayoutPanel1.Controls.Add(BtnChangeQty, 0, 0);
            tableLayoutPanel1.Controls.Add(BtnFree, 4, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 1);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(370, 53);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // BtnChangePrice
            // 
            BtnChangePrice.BackColor = Color.White;
            BtnChangePrice.BtnBackColor = Color.White;
            BtnChangePrice.BtnFont = new Font("微软雅黑", 11.2F, FontStyle.Regular, GraphicsUnit.Point);
            BtnChangePrice.BtnForeColor = Color.FromArgb(103, 128, 205);
            BtnChangePrice.BtnText = "改价";
            BtnChangePrice.ConerRadius = 10;
            BtnChangePrice.Cursor = Cursors.Hand;
            BtnChangePrice.Dock = DockStyle.Fill;
            BtnChangePrice.EnabledMouseEffect = false;
            BtnChangePrice.FillColor = Color.White;
            BtnChangePrice.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            BtnChangePrice.IsRadius = true;
            BtnChangePrice.IsShowRect = true;
            BtnChangePrice.IsShowTips = false;
            BtnChangePrice.Location = new Point(150, 5);
            BtnChangePrice.Margin = new Padding(2, 5, 2, 5);
            BtnChangePrice.Name = "BtnChangePrice";
            BtnChangePrice.RectColor = Color.FromArgb(103, 128, 205);
            BtnChangePrice.RectWidth = 1;
            BtnChangePrice.Size = new Size(70, 43);
            BtnChangePrice.TabIndex = 9;
            BtnChangePrice.TabStop = false;
            BtnChangePrice.TipsColor = Color.FromArgb(232, 30, 99);
            BtnChangePrice.TipsText = "";
            BtnChangePrice.BtnClick += BtnChangePriceClick;
            // 
            // BtnDelete
            // 
            BtnDelete.BackColor = Color.White;
            BtnDelete.BtnBackColor = Color.White;
            BtnDelete.BtnFont = new Font("微软雅黑", 11.2F, FontStyle.Regular, GraphicsUnit.Point);
            BtnDelete.BtnForeColor = Color.FromArgb(103, 128, 205);
            BtnDelete.BtnText = "删除";
            BtnDelete.ConerRadius = 10;
            BtnDelete.Cursor = Cursors.Hand;
            BtnDelete.Dock = DockStyle.Fill;
            BtnDelete.EnabledMouseEffect = false;
            BtnDelete.FillColor = Color.White;
            BtnDelete.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            BtnDelete.IsRadius = true;
            BtnDelete.IsShowRect = true;
            BtnDelete.IsShowTips = false;
            BtnDelete.Location = new Point(224, 5);
            BtnDelete.Margin = new Padding(2, 5, 2, 5);
            BtnDelete.Name = "BtnDelete";
            BtnDelete.RectColor = Color.FromArgb(103, 128, 205);
            BtnDelete.RectWidth = 1;
            BtnDelete.Size = new Size(70, 43);
            BtnDelete.TabIndex = 8;
            BtnDelete.TabStop = false;
            BtnDelete.TipsColor = Color.FromArgb(232, 30, 99);
            BtnDelete.TipsText = "";
            BtnDelete.BtnClick += BtnDeleteClick;
            // 
            // BtnDiscount
            // 
            BtnDiscount.BackColor = Color.White;
            BtnDiscount.BtnBackColor = Color.White;
            BtnDiscount.BtnFont = new Font("微软雅黑", 11.2F, FontStyle.Regular, GraphicsUnit.Point);
            BtnDiscount.BtnForeColor = Color.FromArgb(103, 128, 205);
            BtnDiscount.BtnText = "打折";
            BtnDiscount.ConerRadius = 10;
            BtnDiscount.Cursor = Cursors.Hand;
            BtnDiscount.Dock = DockStyle.Fill;
            BtnDiscount.EnabledMouseEffect = false;
            BtnDiscount.FillColor = Color.White;
            BtnDiscount.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            BtnDiscount.IsRadius = true;
            BtnDiscount.IsShowRect = true;
            BtnDiscount.IsShowTips = false;
            BtnDiscount.Location = new Point(2, 5);
            BtnDiscount.Margin = new Padding(2, 5, 2, 5);
            BtnDiscount.Name = "BtnDiscount";
            BtnDiscount.RectColor = Color.FromArgb(103, 128, 205);
            BtnDiscount.RectWidth = 1;
            BtnDiscount.Size = new Size(70, 43);
            BtnDiscount.TabIndex = 7;
            BtnDiscount.TabStop = false;
            BtnDiscount.TipsColor = Color.FromArgb(232, 30, 99);
            BtnDiscount.TipsText = "";
            BtnDiscount.BtnClick += BtnDiscountClick;
            // 
            // BtnChangeQty
            // 
            BtnChangeQty.BackColor = Color.White;
            BtnChangeQty.BtnBackColor = Color.White;
            BtnChangeQty.BtnFont = new Font("微软雅黑", 11.2F, FontStyle.Regular, GraphicsUnit.Point);
            BtnChangeQty.BtnForeColor = Color.FromArgb(103, 128, 205);
            BtnChangeQty.BtnText = "改数";
            BtnChangeQty.ConerRadius = 10;
            BtnChangeQty.Cursor = Cursors.Hand;
            BtnChangeQty.Dock = DockStyle.Fill;
            BtnChangeQty.EnabledMouseEffect = false;
            BtnChangeQty.FillColor = Color.White;
            BtnChangeQty.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            BtnChangeQty.IsRadius = true;
            BtnChangeQty.IsShowRect = true;
            BtnChangeQty.IsShowTips = false;
            BtnChangeQty.Location = new Point(76, 5);
            BtnChangeQty.Margin = new Padding(2, 5, 2, 5);
            BtnChangeQty.Name = "BtnChangeQty";
            BtnChangeQty.RectColor = Color.FromArgb(103, 128, 205);
            BtnChangeQty.RectWidth = 1;
            BtnChangeQty.Size = new Size(70, 43);
            BtnChangeQty.TabIndex = 6;
            BtnChangeQty.TabStop = false;
            BtnChangeQty.TipsColor = Color.FromArgb(232, 30, 99);
            BtnChangeQty.TipsText = "";
            BtnChangeQty.BtnClick += BtnChangeQtyClick;
            // 
            // BtnFree
            // 
            BtnFree.BackColor = Color.White;
            BtnFree.BtnBackColor = Color.White;
            BtnFree.BtnFont = new Font("微软雅黑", 11.2F, FontStyle.Regular, GraphicsUnit.Point);
            BtnFree.BtnForeColor = Color.FromArgb(103, 128, 205);
            BtnFree.BtnText = "赠送";
            BtnFree.ConerRadius = 10;
            BtnFree.Cursor = Cursors.Hand;
            BtnFree.Dock = DockStyle.Fill;
            BtnFree.EnabledMouseEffect = false;
            BtnFree.FillColor = Color.White;
            BtnFree.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            BtnFree.IsRadius = true;
            BtnFree.IsShowRect = true;
            BtnFree.IsShowTips = false;
            BtnFree.Location = new Point(298, 5);
            BtnFree.Margin = new Padding(2, 5, 2, 5);
            BtnFree.Name = "BtnFree";
            BtnFree.RectColor = Color.FromArgb(103, 128, 205);
            BtnFree.RectWidth = 1;
            BtnFree.Size = new Size(70, 43);
            BtnFree.TabIndex = 8;
            BtnFree.TabStop = false;
            BtnFree.TipsColor = Color.FromArgb(232, 30, 99);
            BtnFree.TipsText = "";
            BtnFree.BtnClick += BtnFreeClick;
            // 
            // ucSplitVLine2
            // 
            ucSplitVLine2.BackColor = Color.FromArgb(232, 232, 232);
            ucSplitVLine2.Dock = DockStyle.Right;
            ucSplitVLine2.Location = new Point(369, 1);
            ucSplitVLine2.Margin = new Padding(0, 1, 1, 1);
            ucSplitVLine2.Name = "ucSplitVLine2";
            ucSplitVLine2.Size = new Size(1, 53);
            ucSplitVLine2.TabIndex = 4;
            ucSplitVLine2.TabStop = false;
            // 
            // ucSplitVLine1
            // 
            ucSplitVLine1.BackColor = Color.FromArgb(232, 232, 232);
            ucSplitVLine1.Dock = DockStyle.Left;
            ucSplitVLine1.Location = new Point(0, 1);
            ucSplitVLine1.Margin = new Padding(0, 1, 0, 1);
            ucSplitVLine1.Name = "ucSplitVLine1";
            ucSplitVLine1.Size = new Size(1, 53);
            ucSplitVLine1.TabIndex = 3;
            ucSplitVLine1.TabStop = false;
            // 
            // ucSplitHLine2
            // 
            ucSplitHLine2.BackColor = Color.FromArgb(232, 232, 232);
            ucSplitHLine2.Dock = DockStyle.Bottom;
            ucSplitHLine2.Location = new Point(0, 54);
            ucSplitHLine2.Margin = new Padding(1);
            ucSplitHLine2.Name = "ucSplitHLine2";
            ucSplitHLine2.Size = new Size(370, 1);
            ucSplitHLine2.TabIndex = 1;
            ucSplitHLine2.TabStop = false;
            // 
            // ucSplitHLine1
            // 
            ucSplitHLine1.BackColor = Color.FromArgb(232, 232, 232);
            ucSplitHLine1.Dock = DockStyle.Top;
            ucSplitHLine1.Location = new Point(0, 0);
            ucSplitHLine1.Margin = new Padding(1);
            ucSplitHLine1.Name = "ucSplitHLine1";
            ucSplitHLine1.Size = new Size(370, 1);
            ucSplitHLine1.TabIndex = 0;
            ucSplitHLine1.TabStop = false;
            // 
            // UCSuspendCancel
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ucSplitVLine2);
            Controls.Add(ucSplitVLine1);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(ucSplitHLine2);
            Controls.Add(ucSplitHLine1);
            Name = "UCSuspendCancel";
            Size = new Size(370, 55);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}

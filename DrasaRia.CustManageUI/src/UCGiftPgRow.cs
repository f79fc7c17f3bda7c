/*
 * A clickable row for one gift package: price on the left, name in the middle, a check image on
 * the right, over a rounded bordered button used as backdrop. SetDataSource fills the labels from
 * a CustGiftPackage or clears them for null. Clicking the row or most of its parts raises
 * SelectedItem with the row itself, and the owner can swap the check image through PicImage.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI.Properties;
using DrasaRia.TControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public class UCGiftPgRow : UserControl
    {
        private IContainer components = null;

        private Label lblPackageName;

        private Panel PanelBack;

        private PictureBox PicChecked;

        private TableLayoutPanel TableGiftPackage;

        private Panel panel1;

        private Label lblSalesPrice;

        public UCButton BtnPackage;

        public event Action<UCGiftPgRow> SelectedItem;

        public CustGiftPackage CurGiftPackageDetail { get; set; }

        public PictureBox PicImage
        {
            get
            {
                return this.PicChecked;
            }
        }

        /// <summary>
        /// Click events do not bubble to the parent in WinForms, so each visible child is wired to
        /// RowClick separately.
        /// </summary>
        public UCGiftPgRow()
        {
            this.InitializeComponent();
            base.Click += this.RowClick;
            this.lblPackageName.Click += this.RowClick;
            this.lblSalesPrice.Click += this.RowClick;
            this.PanelBack.Click += this.RowClick;
            this.PicChecked.Click += this.RowClick;
        }

        private void RowClick(object sender, EventArgs e)
        {
            if (this.SelectedItem != null)
            {
                this.SelectedItem(this);
            }
        }

        public void SetDataSource(CustGiftPackage package)
        {
            this.lblPackageName.ForeColor = Color.Black;
            if (package != null)
            {
                this.CurGiftPackageDetail = package;
                this.lblPackageName.Text = package.giftPackageName;
                // Names longer than 10 characters are cut: a 12-character name shows its first 10
                // plus "...", while one of exactly 10 shows whole.
                if (package.giftPackageName.Length > 10)
                {
                    this.lblPackageName.Text = package.giftPackageName.Substring(0, 10) + "...";
                }
                // N2 gives two decimals with group separators, e.g. 1234.5 shows as 1,234.50 in a
                // culture using comma grouping.
                this.lblSalesPrice.Text = package.salesPrice.ToString("N2");
                this.PicChecked.BackgroundImage = package.ChoiceImage;
            }
            else
            {
                this.CurGiftPackageDetail = null;
                this.lblPackageName.Text = "";
                this.lblSalesPrice.Text = "";
                this.PicChecked.BackgroundImage = Properties.Resources.UnChecked;
            }
        }

        public void RefreshData()
        {
        }

        ~UCGiftPgRow()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPackageName = new Label();
            this.TableGiftPackage = new TableLayoutPanel();
            this.PanelBack = new Panel();
            this.PicChecked = new PictureBox();
            this.panel1 = new Panel();
            this.lblSalesPrice = new Label();
            this.BtnPackage = new UCButton();
            this.TableGiftPackage.SuspendLayout();
            this.PanelBack.SuspendLayout();
            ((ISupportInitialize)this.PicChecked).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.lblPackageName.AutoSize = true;
            this.lblPackageName.BackColor = Color.Transparent;
            this.lblPackageName.Font = new Font("Microsoft JhengHei", 12f);
            this.lblPackageName.ForeColor = SystemColors.ControlText;
            this.lblPackageName.Location = new Point(5, 16);
            this.lblPackageName.Name = "lblPackageName";
            this.lblPackageName.Size = new Size(41, 20);
            this.lblPackageName.TabIndex = 2;
            this.lblPackageName.Text = "名称";
            this.lblPackageName.TextAlign = ContentAlignment.MiddleLeft;
            this.TableGiftPackage.ColumnCount = 3;
            this.TableGiftPackage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            this.TableGiftPackage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.TableGiftPackage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60f));
            this.TableGiftPackage.Controls.Add(this.PanelBack, 1, 0);
            this.TableGiftPackage.Controls.Add(this.PicChecked, 2, 0);
            this.TableGiftPackage.Controls.Add(this.panel1, 0, 0);
            this.TableGiftPackage.Location = new Point(5, 5);
            this.TableGiftPackage.Margin = new Padding(0);
            this.TableGiftPackage.Name = "TableGiftPackage";
            this.TableGiftPackage.RowCount = 1;
            this.TableGiftPackage.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TableGiftPackage.Size = new Size(370, 50);
            this.TableGiftPackage.TabIndex = 21;
            this.PanelBack.BackgroundImageLayout = ImageLayout.Stretch;
            this.PanelBack.Controls.Add(this.lblPackageName);
            this.PanelBack.Dock = DockStyle.Fill;
            this.PanelBack.Location = new Point(100, 0);
            this.PanelBack.Margin = new Padding(0);
            this.PanelBack.Name = "PanelBack";
            this.PanelBack.Size = new Size(210, 50);
            this.PanelBack.TabIndex = 0;
            this.PicChecked.BackgroundImage = Properties.Resources.UnChecked;
            this.PicChecked.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicChecked.Cursor = Cursors.Hand;
            this.PicChecked.Dock = DockStyle.Right;
            this.PicChecked.Location = new Point(320, 5);
            this.PicChecked.Margin = new Padding(10, 5, 10, 5);
            this.PicChecked.Name = "PicChecked";
            this.PicChecked.Size = new Size(40, 40);
            this.PicChecked.TabIndex = 20;
            this.PicChecked.TabStop = false;
            this.panel1.Controls.Add(this.lblSalesPrice);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(100, 50);
            this.panel1.TabIndex = 21;
            this.lblSalesPrice.AutoSize = true;
            this.lblSalesPrice.BackColor = Color.Transparent;
            this.lblSalesPrice.Font = new Font("Microsoft JhengHei", 15f, FontStyle.Bold);
            this.lblSalesPrice.ForeColor = Color.FromArgb(255, 112, 74);
            this.lblSalesPrice.Location = new Point(6, 14);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new Size(77, 25);
            this.lblSalesPrice.TabIndex = 2;
            this.lblSalesPrice.Text = "100.00";
            this.lblSalesPrice.TextAlign = ContentAlignment.MiddleLeft;
            this.BtnPackage.BackColor = Color.White;
            this.BtnPackage.BtnBackColor = Color.White;
            this.BtnPackage.BtnFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.BtnPackage.BtnForeColor = Color.White;
            this.BtnPackage.BtnText = null;
            this.BtnPackage.ConerRadius = 20;
            this.BtnPackage.Cursor = Cursors.Hand;
            this.BtnPackage.EnabledMouseEffect = false;
            this.BtnPackage.FillColor = Color.White;
            this.BtnPackage.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnPackage.IsRadius = true;
            this.BtnPackage.IsShowRect = true;
            this.BtnPackage.IsShowTips = false;
            this.BtnPackage.Location = new Point(0, 0);
            this.BtnPackage.Margin = new Padding(0);
            this.BtnPackage.Name = "BtnPackage";
            this.BtnPackage.RectColor = Color.FromArgb(255, 112, 74);
            this.BtnPackage.RectWidth = 1;
            this.BtnPackage.Size = new Size(380, 60);
            this.BtnPackage.TabIndex = 22;
            this.BtnPackage.TabStop = false;
            this.BtnPackage.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnPackage.TipsText = "";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.TableGiftPackage);
            base.Controls.Add(this.BtnPackage);
            base.Margin = new Padding(3, 1, 3, 1);
            base.Name = "UCGiftPgRow";
            base.Size = new Size(380, 60);
            this.TableGiftPackage.ResumeLayout(false);
            this.PanelBack.ResumeLayout(false);
            this.PanelBack.PerformLayout();
            ((ISupportInitialize)this.PicChecked).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}

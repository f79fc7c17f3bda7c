/*
 * Shows a small borderless popup with five sort choices and reports the one picked through
 * returnValue. Each option button sets returnValue to a key ("sortno", "code", "zm", "salesprice"
 * or "jz"), shows that option's check picture box and sets DialogResult to OK, which closes a
 * modal dialog so the caller can read the key. On load, the SortDB setting from SysConfig ("0" to
 * "4") marks the current choice by showing its picture box and giving its button the form
 * background colour. Escape in the focused text box and the close button close the form without
 * setting a key.
 */
using DrasaRia.Common;
using DrasaRia.TControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DrasaRia
{
	public class FrmSort : Form
	{
		/// <summary>
		/// Owns timer1 and is disposed in Dispose(bool).
		/// </summary>
		private IContainer components;

		private Timer timer1;

		private TButton btnCodeSort;

		private TButton btnZMSort;

		private TButton btnSortNo;

		/// <summary>
		/// Holds keyboard focus so its KeyDown handler can close the form on Escape; it sits at
		/// (23, 361), outside the 145x294 client area, so it is not seen.
		/// </summary>
		private TextBox textBox1;

		/// <summary>
		/// Each picture box marks one option: pictureBox2 sortno, 3 code, 4 zm, 5 salesprice, 1 jz.
		/// </summary>
		private PictureBox pictureBox3;

		private PictureBox pictureBox2;

		private PictureBox pictureBox4;

		private PictureBox pictureBox5;

		private TButton btnSalesPrice;

		private TButton btnClose;

		private TButton btnJZ;

		private PictureBox pictureBox1;

		/// <summary>
		/// Stays null unless an option button is clicked; closing by Escape or the close button
		/// leaves it unset.
		/// </summary>
		public string returnValue
		{
			get;
			set;
		}

		public FrmSort()
		{
			this.InitializeComponent();
			this.ActiveControl = this.textBox1;
		}
		/// <summary>
		/// All five option handlers follow this pattern; setting DialogResult to a value other than
		/// None closes the form when it is shown with ShowDialog.
		/// </summary>
		private void btnCodeSort_Click(object sender, EventArgs e)
		{
			this.pictureBox2.Visible = false;
			this.pictureBox3.Visible = true;
			this.pictureBox4.Visible = false;
			this.pictureBox5.Visible = false;
			this.pictureBox1.Visible = false;
			this.returnValue = "code";
			base.DialogResult = DialogResult.OK;
		}
		private void btnZMSort_Click(object sender, EventArgs e)
		{
			this.pictureBox2.Visible = false;
			this.pictureBox3.Visible = false;
			this.pictureBox4.Visible = true;
			this.pictureBox5.Visible = false;
			this.pictureBox1.Visible = false;
			this.returnValue = "zm";
			base.DialogResult = DialogResult.OK;
		}
		private void btnSales_Click(object sender, EventArgs e)
		{
			this.pictureBox2.Visible = false;
			this.pictureBox3.Visible = false;
			this.pictureBox4.Visible = false;
			this.pictureBox5.Visible = true;
			this.pictureBox1.Visible = false;
			this.returnValue = "salesprice";
			base.DialogResult = DialogResult.OK;
		}
		private void btnSortNo_Click(object sender, EventArgs e)
		{
			this.pictureBox2.Visible = true;
			this.pictureBox3.Visible = false;
			this.pictureBox4.Visible = false;
			this.pictureBox5.Visible = false;
			this.pictureBox1.Visible = false;
			this.returnValue = "sortno";
			base.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// Any SortDB value other than "0" to "4" leaves every picture box hidden and the buttons
		/// in their designer colours.
		/// </summary>
		private void FrmSort_Load(object sender, EventArgs e)
		{
			if (SysConfig.SecondType != ScreenType.Performance)
			{
				this.Visible = false;
			}
			this.BackColor = ColorTranslator.FromHtml("#E2EFF5");
			this.btnClose.BackColor = Color.White;
			if (SysConfig.GetInstance().SysINIData.SortDB == "0")
			{
				this.pictureBox2.Visible = false;
				this.pictureBox3.Visible = true;
				this.pictureBox4.Visible = false;
				this.pictureBox5.Visible = false;
				this.pictureBox1.Visible = false;
				this.btnZMSort.BackColor = Color.White;
				this.btnSortNo.BackColor = Color.White;
				this.btnSalesPrice.BackColor = Color.White;
				this.btnJZ.BackColor = Color.White;
				this.btnCodeSort.BackColor = ColorTranslator.FromHtml("#E2EFF5");
				this.pictureBox2.BackColor = ColorTranslator.FromHtml("#E2EFF5");
			}
			else
			{
				if (SysConfig.GetInstance().SysINIData.SortDB == "1")
				{
					this.pictureBox2.Visible = false;
					this.pictureBox3.Visible = false;
					this.pictureBox4.Visible = true;
					this.pictureBox5.Visible = false;
					this.pictureBox1.Visible = false;
					this.btnCodeSort.BackColor = Color.White;
					this.btnSortNo.BackColor = Color.White;
					this.btnSalesPrice.BackColor = Color.White;
					this.btnJZ.BackColor = Color.White;
					this.pictureBox3.BackColor = ColorTranslator.FromHtml("#E2EFF5");
					this.btnZMSort.BackColor = ColorTranslator.FromHtml("#E2EFF5");
				}
				else
				{
					if (SysConfig.GetInstance().SysINIData.SortDB == "2")
					{
						this.pictureBox2.Visible = true;
						this.pictureBox3.Visible = false;
						this.pictureBox4.Visible = false;
						this.pictureBox5.Visible = false;
						this.pictureBox1.Visible = false;
						this.btnCodeSort.BackColor = Color.White;
						this.btnZMSort.BackColor = Color.White;
						this.btnSalesPrice.BackColor = Color.White;
						this.btnJZ.BackColor = Color.White;
						this.pictureBox4.BackColor = ColorTranslator.FromHtml("#E2EFF5");
						this.btnSortNo.BackColor = ColorTranslator.FromHtml("#E2EFF5");
					}
					else
					{
						if (SysConfig.GetInstance().SysINIData.SortDB == "3")
						{
							this.pictureBox2.Visible = false;
							this.pictureBox3.Visible = false;
							this.pictureBox4.Visible = false;
							this.pictureBox5.Visible = true;
							this.pictureBox1.Visible = false;
							this.btnCodeSort.BackColor = Color.White;
							this.btnZMSort.BackColor = Color.White;
							this.btnSortNo.BackColor = Color.White;
							this.btnJZ.BackColor = Color.White;
							this.pictureBox5.BackColor = ColorTranslator.FromHtml("#E2EFF5");
							this.btnSalesPrice.BackColor = ColorTranslator.FromHtml("#E2EFF5");
						}
						else
						{
							if (SysConfig.GetInstance().SysINIData.SortDB == "4")
							{
								this.pictureBox2.Visible = false;
								this.pictureBox3.Visible = false;
								this.pictureBox4.Visible = false;
								this.pictureBox1.Visible = true;
								this.pictureBox5.Visible = false;
								this.btnCodeSort.BackColor = Color.White;
								this.btnZMSort.BackColor = Color.White;
								this.btnSortNo.BackColor = Color.White;
								this.btnSalesPrice.BackColor = Color.White;
								this.pictureBox1.BackColor = ColorTranslator.FromHtml("#E2EFF5");
								this.btnJZ.BackColor = ColorTranslator.FromHtml("#E2EFF5");
							}
						}
					}
				}
			}
			// Moves focus back to the off-screen text box so Escape keeps working after load.
			this.textBox1.Focus();
		}
		private void textBox1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
		private void panel5_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private void pictureBox1_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// The form has no border style, so a 1-pixel #e1e1e1 line is drawn on all four sides; any
		/// exception while painting is caught and ignored.
		/// </summary>
		private void FrmSort_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, ColorTranslator.FromHtml("#e1e1e1"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#e1e1e1"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#e1e1e1"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#e1e1e1"), 1, ButtonBorderStyle.Solid);
			}
			catch (Exception ex)
			{
			}
		}
		/// <summary>
		/// Disposes right after closing, so the caller must not use this instance or its controls
		/// afterwards.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
			base.Dispose();
		}
		private void btnJZ_Click(object sender, EventArgs e)
		{
			this.pictureBox2.Visible = false;
			this.pictureBox3.Visible = false;
			this.pictureBox4.Visible = false;
			this.pictureBox5.Visible = false;
			this.pictureBox1.Visible = true;
			this.returnValue = "jz";
			base.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// Releases the components container before the base form's own disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Buttons are stacked at the left, 143x48 each, at y 1, 50, 99, 148, 201 and 250, each
		/// with its 24x24 check box at x 107. The picture boxes are added to Controls before their
		/// buttons, which places them in front in the z-order so the marks draw over the buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmSort));
			this.timer1 = new Timer(this.components);
			this.btnSortNo = new TButton();
			this.btnZMSort = new TButton();
			this.btnCodeSort = new TButton();
			this.textBox1 = new TextBox();
			this.btnSalesPrice = new TButton();
			this.pictureBox5 = new PictureBox();
			this.pictureBox4 = new PictureBox();
			this.pictureBox3 = new PictureBox();
			this.pictureBox2 = new PictureBox();
			this.btnClose = new TButton();
			this.btnJZ = new TButton();
			this.pictureBox1 = new PictureBox();
			((ISupportInitialize)this.pictureBox5).BeginInit();
			((ISupportInitialize)this.pictureBox4).BeginInit();
			((ISupportInitialize)this.pictureBox3).BeginInit();
			((ISupportInitialize)this.pictureBox2).BeginInit();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.timer1.Interval = 1000;
			this.btnSortNo.BackColor = Color.Transparent;
			this.btnSortNo.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnSortNo.FlatAppearance.BorderSize = 0;
			this.btnSortNo.FlatStyle = FlatStyle.Flat;
			this.btnSortNo.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold);
			this.btnSortNo.ForeColor = SystemColors.ControlText;
			this.btnSortNo.FunctionName=null;
			this.btnSortNo.Location = new Point(1, 1);
			this.btnSortNo.Margin = new Padding(0);
			this.btnSortNo.Name = "btnSortNo";
			this.btnSortNo.Size = new Size(143, 48);
			this.btnSortNo.TabIndex = 6;
			this.btnSortNo.Text = "  按排序号";
			this.btnSortNo.TextAlign = ContentAlignment.MiddleLeft;
			this.btnSortNo.UseVisualStyleBackColor = false;
			this.btnSortNo.Click += new EventHandler(this.btnSortNo_Click);
			this.btnZMSort.BackColor = Color.Transparent;
			this.btnZMSort.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnZMSort.FlatAppearance.BorderSize = 0;
			this.btnZMSort.FlatStyle = FlatStyle.Flat;
			this.btnZMSort.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold);
			this.btnZMSort.ForeColor = SystemColors.ControlText;
			this.btnZMSort.FunctionName=null;
			this.btnZMSort.Location = new Point(1, 99);
			this.btnZMSort.Margin = new Padding(0);
			this.btnZMSort.Name = "btnZMSort";
			this.btnZMSort.Size = new Size(143, 48);
			this.btnZMSort.TabIndex = 5;
			this.btnZMSort.Text = "  按首字母";
			this.btnZMSort.TextAlign = ContentAlignment.MiddleLeft;
			this.btnZMSort.UseVisualStyleBackColor = false;
			this.btnZMSort.Click += new EventHandler(this.btnZMSort_Click);
			this.btnCodeSort.BackColor = Color.Transparent;
			this.btnCodeSort.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnCodeSort.FlatAppearance.BorderSize = 0;
			this.btnCodeSort.FlatStyle = FlatStyle.Flat;
			this.btnCodeSort.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold);
			this.btnCodeSort.ForeColor = SystemColors.ControlText;
			this.btnCodeSort.FunctionName=null;
			this.btnCodeSort.Location = new Point(1, 50);
			this.btnCodeSort.Margin = new Padding(0);
			this.btnCodeSort.Name = "btnCodeSort";
			this.btnCodeSort.Size = new Size(143, 48);
			this.btnCodeSort.TabIndex = 4;
			this.btnCodeSort.Text = "  按条形码";
			this.btnCodeSort.TextAlign = ContentAlignment.MiddleLeft;
			this.btnCodeSort.UseVisualStyleBackColor = false;
			this.btnCodeSort.Click += new EventHandler(this.btnCodeSort_Click);
			this.textBox1.Location = new Point(23, 361);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(100, 21);
			this.textBox1.TabIndex = 11;
			this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
			this.btnSalesPrice.BackColor = Color.Transparent;
			this.btnSalesPrice.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnSalesPrice.FlatAppearance.BorderSize = 0;
			this.btnSalesPrice.FlatStyle = FlatStyle.Flat;
			this.btnSalesPrice.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold);
			this.btnSalesPrice.ForeColor = SystemColors.ControlText;
			this.btnSalesPrice.FunctionName=null;
			this.btnSalesPrice.Location = new Point(1, 148);
			this.btnSalesPrice.Margin = new Padding(0);
			this.btnSalesPrice.Name = "btnSalesPrice";
			this.btnSalesPrice.Size = new Size(143, 48);
			this.btnSalesPrice.TabIndex = 9;
			this.btnSalesPrice.Text = "  按销售价";
			this.btnSalesPrice.TextAlign = ContentAlignment.MiddleLeft;
			this.btnSalesPrice.UseVisualStyleBackColor = false;
			this.btnSalesPrice.Click += new EventHandler(this.btnSales_Click);
			this.pictureBox5.BackColor = Color.Transparent;
			this.pictureBox5.Image = (Image)componentResourceManager.GetObject("pictureBox5.Image");
			this.pictureBox5.Location = new Point(107, 159);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new Size(24, 24);
			this.pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox5.TabIndex = 10;
			this.pictureBox5.TabStop = false;
			this.pictureBox5.Visible = false;
			this.pictureBox4.BackColor = Color.Transparent;
			this.pictureBox4.Image = (Image)componentResourceManager.GetObject("pictureBox4.Image");
			this.pictureBox4.Location = new Point(107, 109);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new Size(24, 24);
			this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 6;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Visible = false;
			this.pictureBox3.BackColor = Color.Transparent;
			this.pictureBox3.Image = (Image)componentResourceManager.GetObject("pictureBox3.Image");
			this.pictureBox3.Location = new Point(107, 60);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(24, 24);
			this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 2;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Visible = false;
			this.pictureBox2.BackColor = Color.Transparent;
			this.pictureBox2.Image = (Image)componentResourceManager.GetObject("pictureBox2.Image");
			this.pictureBox2.Location = new Point(107, 11);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(24, 24);
			this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 7;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Visible = false;
			this.btnClose.BackColor = Color.Transparent;
			this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatStyle = FlatStyle.Flat;
			this.btnClose.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold);
			this.btnClose.ForeColor = Color.FromArgb(255, 108, 0);
			this.btnClose.FunctionName=null;
			this.btnClose.Location = new Point(1, 250);
			this.btnClose.Margin = new Padding(0);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(143, 48);
			this.btnClose.TabIndex = 12;
			this.btnClose.Text = "  关闭";
			this.btnClose.TextAlign = ContentAlignment.MiddleLeft;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.btnJZ.BackColor = Color.Transparent;
			this.btnJZ.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnJZ.FlatAppearance.BorderSize = 0;
			this.btnJZ.FlatStyle = FlatStyle.Flat;
			this.btnJZ.Font = new Font("Microsoft JhengHei", 12f, FontStyle.Bold);
			this.btnJZ.ForeColor = SystemColors.ControlText;
			this.btnJZ.FunctionName=null;
			this.btnJZ.Location = new Point(1, 201);
			this.btnJZ.Margin = new Padding(0);
			this.btnJZ.Name = "btnJZ";
			this.btnJZ.Size = new Size(143, 48);
			this.btnJZ.TabIndex = 13;
			this.btnJZ.Text = "  计重优先";
			this.btnJZ.TextAlign = ContentAlignment.MiddleLeft;
			this.btnJZ.UseVisualStyleBackColor = false;
			this.btnJZ.Click += new EventHandler(this.btnJZ_Click);
			this.pictureBox1.BackColor = Color.Transparent;
			this.pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(107, 212);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(24, 24);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 14;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(145, 294);
			base.ControlBox = false;
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.btnJZ);
			base.Controls.Add(this.btnClose);
			base.Controls.Add(this.pictureBox2);
			base.Controls.Add(this.pictureBox5);
			base.Controls.Add(this.pictureBox4);
			base.Controls.Add(this.btnSalesPrice);
			base.Controls.Add(this.pictureBox3);
			base.Controls.Add(this.btnZMSort);
			base.Controls.Add(this.btnCodeSort);
			base.Controls.Add(this.btnSortNo);
			base.Controls.Add(this.textBox1);
			base.FormBorderStyle = FormBorderStyle.None;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmSort";
			this.ShowIcon = false;
			base.Load += new EventHandler(this.FrmSort_Load);
			base.Paint += new PaintEventHandler(this.FrmSort_Paint);
			((ISupportInitialize)this.pictureBox5).EndInit();
			((ISupportInitialize)this.pictureBox4).EndInit();
			((ISupportInitialize)this.pictureBox3).EndInit();
			((ISupportInitialize)this.pictureBox2).EndInit();
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

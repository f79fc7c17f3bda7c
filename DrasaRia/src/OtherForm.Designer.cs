using DrasaRia.TControl;

namespace DrasaRia
{
	public class OtherForm : BaseForm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button btnNum1;

		private System.Windows.Forms.Button btnNum2;

		private System.Windows.Forms.Button btnNum3;

		private System.Windows.Forms.Button btnClear;

		private System.Windows.Forms.Button btnNum4;

		private System.Windows.Forms.Button btnNum6;

		private System.Windows.Forms.Button btnNum7;

		private System.Windows.Forms.Button btnNum8;

		private System.Windows.Forms.Button btnNum9;

		private System.Windows.Forms.Button btnNum0;

		private System.Windows.Forms.Button btnNumDot;

		private TEscButton btnCancel;

		private TButton btnOK;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Button btnNum5;

		private System.Windows.Forms.Panel panel2;

		private System.Windows.Forms.PictureBox ptbText;

		private TextBoxWatermark.WatermarkTextBox txtOther;

		private System.Windows.Forms.Panel panelCommon;

		private System.Windows.Forms.Label lblTTlChangeAmt;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label lblTtlAmt;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.Panel panelTransforChange;

		private TButton btnAllChange;

		private TButton btnChange;

		private System.Windows.Forms.Label lblTitle;

		private System.Windows.Forms.PictureBox btnClose;

		public decimal ReturnValue
		{
			get;
			set;
		}

		public OtherCat otherCat
		{
			get;
			set;
		}

		public decimal otherMoney
		{
			get;
			set;
		}

		public OtherForm(string strTitle, OtherCat changeOtherCat, decimal otherMoney)
		{
			this.InitializeComponent();
			this.lblTitle.Text = strTitle;
			this.otherCat = changeOtherCat;
			this.otherMoney = otherMoney;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.panel2.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
			this.panel1.BackColor = System.Drawing.ColorTranslator.FromHtml("#f3f4f8");
			this.btnClose.BackColor = this.GetColor();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			string text = this.txtOther.Text;
			if (!string.IsNullOrEmpty(text))
			{
				this.txtOther.Text = text.Substring(0, text.Length - 1);
				if (string.IsNullOrEmpty(this.txtOther.Text))
				{
					this.txtOther.Focus();
					return;
				}
			}
			else
			{
				this.txtOther.Focus();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			decimal d = default(decimal);
			string text = this.txtOther.Text.Trim();
			if (decimal.TryParse(text, out d))
			{
				if (this.otherCat == OtherCat.TransfData)
				{
					if (d <= 0m)
					{
						Common.DrasaRiaMessageBox.ShowMsg("请输入正确的数量,不允许少于等于零.", "数量", new int[0]);
						this.txtOther.Focus();
						return;
					}
					if (d > 100000m)
					{
						Common.DrasaRiaMessageBox.ShowMsg("请输入正确的数量,数量不允许超过10万.", "数量", new int[0]);
						this.txtOther.Focus();
						return;
					}
				}
				else if (this.otherCat == OtherCat.NoCode)
				{
					decimal d2 = default(decimal);
					if (decimal.TryParse(text, out d2))
					{
						d2 = decimal.Round(d2, 2);
						if (d2 < 0m || d2 > 100000m)
						{
							Common.DrasaRiaMessageBox.ShowMsg("无码商品金额只允许在[0-100000]之间.", new int[0]);
							return;
						}
					}
					else
					{
						Common.DrasaRiaMessageBox.ShowMsg("无码商品金额无效.", new int[0]);
						this.txtOther.SelectAll();
						return;
					}
				}
				else if (this.otherCat == OtherCat.TransforChange)
				{
					if (d < 0m)
					{
						Common.DrasaRiaMessageBox.ShowMsg("请输入正确的数量,不允许小于零.", "数量", new int[0]);
						this.txtOther.Text = this.otherMoney.ToString();
						this.txtOther.Focus();
						return;
					}
					if (d > this.otherMoney)
					{
						Common.DrasaRiaMessageBox.ShowMsg(string.Format("请输入正确的数量,数量不允许大于{0}.", this.otherMoney), "数量", new int[0]);
						this.txtOther.Text = this.otherMoney.ToString();
						this.txtOther.Focus();
						return;
					}
				}
				else if (this.otherCat == OtherCat.PriceIsZero)
				{
					decimal d3 = default(decimal);
					if (decimal.TryParse(text, out d3))
					{
						d3 = decimal.Round(d3, 2);
						if (d3 < 0m || d3 > 100000m)
						{
							Common.DrasaRiaMessageBox.ShowMsg("商品价格只允许在[0-100000]之间.", new int[0]);
							return;
						}
					}
					else
					{
						Common.DrasaRiaMessageBox.ShowMsg("商品金额无效.", new int[0]);
						this.txtOther.SelectAll();
						return;
					}
				}
				this.ReturnValue = decimal.Round(d, 2);
				base.DialogResult = System.Windows.Forms.DialogResult.OK;
				return;
			}
			Common.DrasaRiaMessageBox.ShowMsg("请输入正确的数值.", new int[0]);
			this.txtOther.Focus();
		}

		private void ClickOther_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
			if (button != null)
			{
				string text = this.txtOther.Text;
				string selectedText = this.txtOther.SelectedText;
				if (!string.IsNullOrEmpty(selectedText))
				{
					text = text.Replace(selectedText, "");
					this.txtOther.Text = text;
				}
				if (text.Length <= 8)
				{
					if (button.Tag != null)
					{
						string text2 = button.Tag.ToString();
						if (text.Contains(".") && text2 == ".")
						{
							return;
						}
						if (text.Contains("."))
						{
							string text3 = text.Substring(text.LastIndexOf('.') + 1);
							if (text3 != null && text3.Length >= 2)
							{
								return;
							}
						}
						this.txtOther.Text = text + text2;
						this.txtOther.Focus();
						if (!string.IsNullOrEmpty(this.txtOther.Text))
						{
							this.txtOther.Select(this.txtOther.Text.Length, 0);
						}
					}
				}
			}
		}

		private void OtherForm_Load(object sender, System.EventArgs e)
		{
			this.InitEvent();
			this.InitForm();
		}

		private void InitEvent()
		{
			this.btnNum0.Click += new System.EventHandler(this.ClickOther_Click);
			this.btnNum1.Click += new System.EventHandler(this.ClickOther_Click);
			this.btnNum2.Click += new System.EventHandler(this.ClickOther_Click);
			this.btnNum3.Click += new System.EventHandler(this.ClickOther_Click);
			this.btnNum4.Click += new System.EventHandler(this.ClickOther_Click);
			this.btnNum5.Click += new System.EventHandler(this.ClickOther_Click);
			this.btnNum6.Click += new System.EventHandler(this.ClickOther_Click);
			this.btnNum7.Click += new System.EventHandler(this.ClickOther_Click);
			this.btnNum8.Click += new System.EventHandler(this.ClickOther_Click);
			this.btnNum9.Click += new System.EventHandler(this.ClickOther_Click);
			this.btnNumDot.Click += new System.EventHandler(this.ClickOther_Click);
		}

		private void InitForm()
		{
			if (this.otherCat == OtherCat.NoCode)
			{
				Common.TextBoxTool.SetWatermark(this.txtOther, "无码价格(0-100000)");
				this.panelCommon.Location = new System.Drawing.Point(16, 35);
				return;
			}
			if (this.otherCat == OtherCat.TransforChange)
			{
				base.Width = 458;
				base.Height = 446;
				this.panel1.Location = new System.Drawing.Point(1, 223);
				this.panel2.Location = new System.Drawing.Point(2, 45);
				this.panel2.Width = 454;
				this.panel2.Height = 177;
				this.panel1.Location = new System.Drawing.Point(1, 223);
				string text = "";
				if (!this.otherMoney.ToString().Contains("."))
				{
					text = "0.00";
				}
				else
				{
					text = "0" + this.otherMoney.ToString().Substring(this.otherMoney.ToString().IndexOf('.'));
				}
				string text2 = string.Format("默认转存金额：{0}元", text);
				Common.TextBoxTool.SetWatermark(this.txtOther, text2);
				this.txtOther.Text = text;
				this.lblTTlChangeAmt.Text = this.otherMoney.ToString();
				this.panelTransforChange.Visible = true;
				this.panelCommon.Location = new System.Drawing.Point(16, 125);
			}
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			this.txtOther.Text = string.Empty;
			this.txtOther.Focus();
		}

		private void OtherForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				base.Close();
			}
		}

		private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			BaseForm.ReleaseCapture();
			BaseForm.SendMessage(base.Handle, 161, 2, 0);
		}

		private void OtherForm_Shown(object sender, System.EventArgs e)
		{
			this.txtOther.Focus();
			this.ptbText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.txtOther.Font = new System.Drawing.Font("Impact", 19f);
			string text = "";
			if (SysConfig.GetInstance().Skin == 2)
			{
				text = Common.Utils.GetFilePath("icon/salespic/btn_keyword_cizuan.png");
			}
			else if (SysConfig.GetInstance().Skin == 3)
			{
				text = Common.Utils.GetFilePath("icon/salespic/btn_keyword_blue.png");
			}
			else
			{
				text = Common.Utils.GetFilePath("icon/salespic/btn_keyword.png");
			}
			if (!string.IsNullOrEmpty(text))
			{
				this.ptbText.BackgroundImage = System.Drawing.Image.FromFile(text);
			}
			this.lblTitle.BackColor = this.GetColor();
			text = Common.Utils.GetFilePath("icon/salespic/btn_close.png");
			text = Common.Utils.GetFilePath("icon/SalesPic/huiyuan_button.png");
			if (!string.IsNullOrEmpty(text))
			{
				this.btnAllChange.BackColor = System.Drawing.Color.White;
				this.btnAllChange.FlatAppearance.BorderSize = 0;
				this.btnAllChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
				this.btnAllChange.BackgroundImage = System.Drawing.Image.FromFile(text);
				this.btnAllChange.ForeColor = System.Drawing.ColorTranslator.FromHtml("#339933");
			}
			if (!string.IsNullOrEmpty(text))
			{
				this.btnChange.BackColor = System.Drawing.Color.White;
				this.btnChange.FlatAppearance.BorderSize = 0;
				this.btnChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
				this.btnChange.BackgroundImage = System.Drawing.Image.FromFile(text);
				this.btnChange.ForeColor = System.Drawing.ColorTranslator.FromHtml("#339933");
			}
		}

		private void OtherForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid);
			}
			catch (System.Exception)
			{
			}
		}

		private void txtOther_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string text = this.txtOther.Text.Trim();
			if (string.IsNullOrEmpty(text) && e.KeyChar == '.')
			{
				e.Handled = true;
			}
			else if (!string.IsNullOrEmpty(text) && e.KeyChar == '.' && text.Contains("."))
			{
				e.Handled = true;
			}
			else if (!string.IsNullOrEmpty(text) && text.Length >= 8 && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
			else if (text.Contains(".") && e.KeyChar != '\b')
			{
				string text2 = text.Substring(text.LastIndexOf('.') + 1);
				if (text2 != null && text2.Length > 2)
				{
					e.Handled = true;
				}
			}
			else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b' && e.KeyChar != '.')
			{
				e.Handled = true;
			}
		}

		private void btnAllChange_Click(object sender, System.EventArgs e)
		{
			if (this.otherCat == OtherCat.TransforChange)
			{
				this.txtOther.Text = this.lblTTlChangeAmt.Text;
			}
		}

		private void btnChange_Click(object sender, System.EventArgs e)
		{
			if (this.otherCat == OtherCat.TransforChange && this.otherMoney.ToString().Contains("."))
			{
				this.txtOther.Text = "0" + this.otherMoney.ToString().Substring(this.otherMoney.ToString().IndexOf('.'));
			}
		}

		private void btnAllChange_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.btnAllChange.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
		}

		private void btnChange_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.btnChange.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
		}

		private void btnAllChange_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (this.otherCat == OtherCat.TransforChange && e.KeyChar == 'p')
			{
				this.btnAllChange.PerformClick();
			}
		}

		private void btnChange_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (this.otherCat == OtherCat.TransforChange && e.KeyChar == 'q')
			{
				this.btnChange.PerformClick();
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			base.DialogResult = System.Windows.Forms.DialogResult.No;
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 0, System.Windows.Forms.ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 0, System.Windows.Forms.ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 0, System.Windows.Forms.ButtonBorderStyle.Solid);
			}
			catch (System.Exception)
			{
			}
		}

		private void txtOther_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				base.Close();
				return;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.btnOK.PerformClick();
			}
		}

		private void lblTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			BaseForm.ReleaseCapture();
			BaseForm.SendMessage(base.Handle, 161, 2, 0);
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
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DrasaRia.OtherForm));
			this.btnNum1 = new System.Windows.Forms.Button();
			this.btnNum2 = new System.Windows.Forms.Button();
			this.btnNum3 = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnNum4 = new System.Windows.Forms.Button();
			this.btnNum6 = new System.Windows.Forms.Button();
			this.btnNum7 = new System.Windows.Forms.Button();
			this.btnNum8 = new System.Windows.Forms.Button();
			this.btnNum9 = new System.Windows.Forms.Button();
			this.btnNum0 = new System.Windows.Forms.Button();
			this.btnNumDot = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnNum5 = new System.Windows.Forms.Button();
			this.btnCancel = new TEscButton();
			this.btnOK = new TButton();
			this.btnClose = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelCommon = new System.Windows.Forms.Panel();
			this.txtOther = new TextBoxWatermark.WatermarkTextBox();
			this.ptbText = new System.Windows.Forms.PictureBox();
			this.panelTransforChange = new System.Windows.Forms.Panel();
			this.btnChange = new TButton();
			this.btnAllChange = new TButton();
			this.lblTtlAmt = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblTTlChangeAmt = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.btnClose).BeginInit();
			this.panel2.SuspendLayout();
			this.panelCommon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.ptbText).BeginInit();
			this.panelTransforChange.SuspendLayout();
			base.SuspendLayout();
			this.btnNum1.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnNum1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNum1.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnNum1.ForeColor = System.Drawing.Color.White;
			this.btnNum1.Location = new System.Drawing.Point(1, 119);
			this.btnNum1.Name = "btnNum1";
			this.btnNum1.Size = new System.Drawing.Size(110, 60);
			this.btnNum1.TabIndex = 1;
			this.btnNum1.Tag = "1";
			this.btnNum1.Text = "1";
			this.btnNum1.UseVisualStyleBackColor = false;
			this.btnNum2.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnNum2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNum2.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnNum2.ForeColor = System.Drawing.Color.White;
			this.btnNum2.Location = new System.Drawing.Point(110, 119);
			this.btnNum2.Name = "btnNum2";
			this.btnNum2.Size = new System.Drawing.Size(110, 60);
			this.btnNum2.TabIndex = 1;
			this.btnNum2.Tag = "2";
			this.btnNum2.Text = "2";
			this.btnNum2.UseVisualStyleBackColor = false;
			this.btnNum3.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnNum3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNum3.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnNum3.ForeColor = System.Drawing.Color.White;
			this.btnNum3.Location = new System.Drawing.Point(219, 119);
			this.btnNum3.Name = "btnNum3";
			this.btnNum3.Size = new System.Drawing.Size(110, 60);
			this.btnNum3.TabIndex = 1;
			this.btnNum3.Tag = "3";
			this.btnNum3.Text = "3";
			this.btnNum3.UseVisualStyleBackColor = false;
			this.btnClear.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClear.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnClear.ForeColor = System.Drawing.Color.White;
			this.btnClear.Location = new System.Drawing.Point(328, 1);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(127, 103);
			this.btnClear.TabIndex = 1;
			this.btnClear.Text = "清零";
			this.btnClear.UseVisualStyleBackColor = false;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			this.btnNum4.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnNum4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNum4.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnNum4.ForeColor = System.Drawing.Color.White;
			this.btnNum4.Location = new System.Drawing.Point(1, 60);
			this.btnNum4.Name = "btnNum4";
			this.btnNum4.Size = new System.Drawing.Size(110, 60);
			this.btnNum4.TabIndex = 1;
			this.btnNum4.Tag = "4";
			this.btnNum4.Text = "4";
			this.btnNum4.UseVisualStyleBackColor = false;
			this.btnNum6.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnNum6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNum6.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnNum6.ForeColor = System.Drawing.Color.White;
			this.btnNum6.Location = new System.Drawing.Point(219, 60);
			this.btnNum6.Name = "btnNum6";
			this.btnNum6.Size = new System.Drawing.Size(110, 60);
			this.btnNum6.TabIndex = 1;
			this.btnNum6.Tag = "6";
			this.btnNum6.Text = "6";
			this.btnNum6.UseVisualStyleBackColor = false;
			this.btnNum7.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnNum7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNum7.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnNum7.ForeColor = System.Drawing.Color.White;
			this.btnNum7.Location = new System.Drawing.Point(1, 1);
			this.btnNum7.Name = "btnNum7";
			this.btnNum7.Size = new System.Drawing.Size(110, 60);
			this.btnNum7.TabIndex = 1;
			this.btnNum7.Tag = "7";
			this.btnNum7.Text = "7";
			this.btnNum7.UseVisualStyleBackColor = false;
			this.btnNum8.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnNum8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNum8.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnNum8.ForeColor = System.Drawing.Color.White;
			this.btnNum8.Location = new System.Drawing.Point(110, 1);
			this.btnNum8.Name = "btnNum8";
			this.btnNum8.Size = new System.Drawing.Size(110, 60);
			this.btnNum8.TabIndex = 1;
			this.btnNum8.Tag = "8";
			this.btnNum8.Text = "8";
			this.btnNum8.UseVisualStyleBackColor = false;
			this.btnNum9.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnNum9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNum9.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnNum9.ForeColor = System.Drawing.Color.White;
			this.btnNum9.Location = new System.Drawing.Point(219, 1);
			this.btnNum9.Name = "btnNum9";
			this.btnNum9.Size = new System.Drawing.Size(110, 60);
			this.btnNum9.TabIndex = 1;
			this.btnNum9.Tag = "9";
			this.btnNum9.Text = "9";
			this.btnNum9.UseVisualStyleBackColor = false;
			this.btnNum0.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnNum0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNum0.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnNum0.ForeColor = System.Drawing.Color.White;
			this.btnNum0.Location = new System.Drawing.Point(1, 178);
			this.btnNum0.Name = "btnNum0";
			this.btnNum0.Size = new System.Drawing.Size(110, 60);
			this.btnNum0.TabIndex = 1;
			this.btnNum0.Tag = "0";
			this.btnNum0.Text = "0";
			this.btnNum0.UseVisualStyleBackColor = false;
			this.btnNumDot.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnNumDot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnNumDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNumDot.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnNumDot.ForeColor = System.Drawing.Color.White;
			this.btnNumDot.Image = (System.Drawing.Image)DrasaRia.Properties.Resources.btnNumDot;
			this.btnNumDot.Location = new System.Drawing.Point(110, 178);
			this.btnNumDot.Name = "btnNumDot";
			this.btnNumDot.Size = new System.Drawing.Size(110, 60);
			this.btnNumDot.TabIndex = 1;
			this.btnNumDot.Tag = ".";
			this.btnNumDot.UseVisualStyleBackColor = false;
			this.panel1.Controls.Add(this.btnNum5);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnNum3);
			this.panel1.Controls.Add(this.btnNum7);
			this.panel1.Controls.Add(this.btnNum4);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnClear);
			this.panel1.Controls.Add(this.btnNum6);
			this.panel1.Controls.Add(this.btnNum8);
			this.panel1.Controls.Add(this.btnNum0);
			this.panel1.Controls.Add(this.btnNum9);
			this.panel1.Controls.Add(this.btnNumDot);
			this.panel1.Controls.Add(this.btnNum2);
			this.panel1.Controls.Add(this.btnNum1);
			this.panel1.Location = new System.Drawing.Point(1, 173);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(456, 239);
			this.panel1.TabIndex = 5;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
			this.btnNum5.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnNum5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNum5.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnNum5.ForeColor = System.Drawing.Color.White;
			this.btnNum5.Location = new System.Drawing.Point(110, 60);
			this.btnNum5.Name = "btnNum5";
			this.btnNum5.Size = new System.Drawing.Size(110, 60);
			this.btnNum5.TabIndex = 2;
			this.btnNum5.Tag = "5";
			this.btnNum5.Text = "5";
			this.btnNum5.UseVisualStyleBackColor = false;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.FunctionName = null;
			this.btnCancel.Image = (System.Drawing.Image)DrasaRia.Properties.Resources.btn_clear;
			this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
			this.btnCancel.Location = new System.Drawing.Point(219, 178);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(110, 60);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(142, 142, 142);
			this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.Font = new System.Drawing.Font("黑体", 26.25f, System.Drawing.FontStyle.Bold);
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.FunctionName = null;
			this.btnOK.KeyCode = System.Windows.Forms.Keys.F1;
			this.btnOK.Location = new System.Drawing.Point(328, 103);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(127, 135);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "确认";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.BackgroundImage = (System.Drawing.Image)DrasaRia.Properties.Resources.all_closeMin;
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnClose.Location = new System.Drawing.Point(410, -1);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(48, 45);
			this.btnClose.TabIndex = 16;
			this.btnClose.TabStop = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("黑体", 16f);
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(1, -1);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(456, 45);
			this.lblTitle.TabIndex = 6;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.panelCommon);
			this.panel2.Controls.Add(this.panelTransforChange);
			this.panel2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panel2.Location = new System.Drawing.Point(2, 45);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(454, 127);
			this.panel2.TabIndex = 5;
			this.panelCommon.Controls.Add(this.txtOther);
			this.panelCommon.Controls.Add(this.ptbText);
			this.panelCommon.Location = new System.Drawing.Point(8, 6);
			this.panelCommon.Name = "panelCommon";
			this.panelCommon.Size = new System.Drawing.Size(440, 46);
			this.panelCommon.TabIndex = 6;
			this.txtOther.BackColor = System.Drawing.Color.White;
			this.txtOther.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtOther.EmptyTextTip = null;
			this.txtOther.Font = new System.Drawing.Font("Impact", 18.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtOther.ForeColor = System.Drawing.Color.Black;
			this.txtOther.Location = new System.Drawing.Point(26, 8);
			this.txtOther.MaxLength = 8;
			this.txtOther.Name = "txtOther";
			this.txtOther.Size = new System.Drawing.Size(385, 31);
			this.txtOther.TabIndex = 12;
			this.txtOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOther.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOther_KeyDown);
			this.txtOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOther_KeyPress);
			this.ptbText.Location = new System.Drawing.Point(9, 4);
			this.ptbText.Margin = new System.Windows.Forms.Padding(0);
			this.ptbText.Name = "ptbText";
			this.ptbText.Size = new System.Drawing.Size(412, 40);
			this.ptbText.TabIndex = 4;
			this.ptbText.TabStop = false;
			this.panelTransforChange.Controls.Add(this.btnChange);
			this.panelTransforChange.Controls.Add(this.btnAllChange);
			this.panelTransforChange.Controls.Add(this.lblTtlAmt);
			this.panelTransforChange.Controls.Add(this.label3);
			this.panelTransforChange.Controls.Add(this.label5);
			this.panelTransforChange.Controls.Add(this.lblTTlChangeAmt);
			this.panelTransforChange.Location = new System.Drawing.Point(5, 0);
			this.panelTransforChange.Margin = new System.Windows.Forms.Padding(0);
			this.panelTransforChange.Name = "panelTransforChange";
			this.panelTransforChange.Size = new System.Drawing.Size(440, 125);
			this.panelTransforChange.TabIndex = 25;
			this.panelTransforChange.Visible = false;
			this.btnChange.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
			this.btnChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnChange.FunctionName = null;
			this.btnChange.KeyCode = System.Windows.Forms.Keys.F2;
			this.btnChange.Location = new System.Drawing.Point(226, 61);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(80, 34);
			this.btnChange.TabIndex = 26;
			this.btnChange.Text = "零头转存F2";
			this.btnChange.UseVisualStyleBackColor = false;
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			this.btnChange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnChange_KeyPress);
			this.btnChange.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnChange_MouseMove);
			this.btnAllChange.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
			this.btnAllChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAllChange.FunctionName = null;
			this.btnAllChange.KeyCode = System.Windows.Forms.Keys.F1;
			this.btnAllChange.Location = new System.Drawing.Point(127, 61);
			this.btnAllChange.Name = "btnAllChange";
			this.btnAllChange.Size = new System.Drawing.Size(80, 34);
			this.btnAllChange.TabIndex = 25;
			this.btnAllChange.Text = "全部转存F1";
			this.btnAllChange.UseVisualStyleBackColor = false;
			this.btnAllChange.Click += new System.EventHandler(this.btnAllChange_Click);
			this.btnAllChange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnAllChange_KeyPress);
			this.btnAllChange.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAllChange_MouseMove);
			this.lblTtlAmt.AutoSize = true;
			this.lblTtlAmt.Font = new System.Drawing.Font("宋体", 10f);
			this.lblTtlAmt.ForeColor = System.Drawing.Color.Red;
			this.lblTtlAmt.Location = new System.Drawing.Point(81, 105);
			this.lblTtlAmt.Name = "lblTtlAmt";
			this.lblTtlAmt.Size = new System.Drawing.Size(259, 14);
			this.lblTtlAmt.TabIndex = 24;
			this.lblTtlAmt.Text = "找零金额默认零头转存，为零表示不转存";
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 13f);
			this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label3.Location = new System.Drawing.Point(26, 11);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(89, 18);
			this.label3.TabIndex = 19;
			this.label3.Text = "找零金额:";
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("宋体", 14f);
			this.label5.ForeColor = System.Drawing.Color.Red;
			this.label5.Location = new System.Drawing.Point(25, 102);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 19);
			this.label5.TabIndex = 23;
			this.label5.Text = "说明：";
			this.lblTTlChangeAmt.AutoSize = true;
			this.lblTTlChangeAmt.Font = new System.Drawing.Font("宋体", 12f);
			this.lblTTlChangeAmt.ForeColor = System.Drawing.Color.Red;
			this.lblTTlChangeAmt.Location = new System.Drawing.Point(124, 13);
			this.lblTTlChangeAmt.Name = "lblTTlChangeAmt";
			this.lblTTlChangeAmt.Size = new System.Drawing.Size(56, 16);
			this.lblTTlChangeAmt.TabIndex = 20;
			this.lblTTlChangeAmt.Text = "100.02";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
			base.ClientSize = new System.Drawing.Size(458, 414);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.btnClose);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.lblTitle);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "OtherForm";
			this.Text = "数字键";
			base.Load += new System.EventHandler(this.OtherForm_Load);
			base.Shown += new System.EventHandler(this.OtherForm_Shown);
			base.Paint += new System.Windows.Forms.PaintEventHandler(this.OtherForm_Paint);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OtherForm_KeyDown);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.btnClose).EndInit();
			this.panel2.ResumeLayout(false);
			this.panelCommon.ResumeLayout(false);
			this.panelCommon.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.ptbText).EndInit();
			this.panelTransforChange.ResumeLayout(false);
			this.panelTransforChange.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}

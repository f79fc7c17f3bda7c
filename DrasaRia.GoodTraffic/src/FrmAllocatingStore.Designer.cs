using System.Drawing;
using System.Windows.Forms;
namespace DrasaRia.GoodTraffic
{
	public partial class FrmAllocatingStore
	{
		private System.ComponentModel.IContainer components;
		private DrasaRia.TControl.TButton btnOK;
		private Panel panel1;
		private Panel panel2;
		private PictureBox ptbText;
		private Label lblTitle;
		private PictureBox btnClose;
		private Panel panel3;
		private Label label1;
		private Label lblLine2;
		private ComboBox cmbVendor;
		private Label lblInStoreId;
		private TextBox txtRemark;
		private Button btnAdd;
		private ToolTip toolTip1;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private ComboBox cmbPrice;
		private PictureBox pictureBox3;
		private Label label3;
		private Label label4;
		private Label label5;

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			panel1 = new Panel();
			txtRemark = new TextBox();
			btnOK = new DrasaRia.TControl.TButton();
			lblTitle = new Label();
			panel2 = new Panel();
			cmbVendor = new ComboBox();
			pictureBox1 = new PictureBox();
			btnAdd = new Button();
			lblInStoreId = new Label();
			lblLine2 = new Label();
			label1 = new Label();
			ptbText = new PictureBox();
			panel3 = new Panel();
			btnClose = new PictureBox();
			toolTip1 = new ToolTip(components);
			pictureBox2 = new PictureBox();
			cmbPrice = new ComboBox();
			pictureBox3 = new PictureBox();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)ptbText).BeginInit();
			panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)btnClose).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.Controls.Add(txtRemark);
			panel1.Location = new Point(1, 244);
			panel1.Name = "panel1";
			panel1.Size = new Size(353, 172);
			panel1.TabIndex = 5;
			// 
			// txtRemark
			// 
			txtRemark.BackColor = Color.White;
			txtRemark.BorderStyle = BorderStyle.None;
			txtRemark.Font = new Font("黑体", 20f);
			txtRemark.ForeColor = SystemColors.WindowText;
			txtRemark.Location = new Point(5, 5);
			txtRemark.MaxLength = 1000;
			txtRemark.Multiline = true;
			txtRemark.Name = "txtRemark";
			txtRemark.Size = new Size(345, 166);
			txtRemark.TabIndex = 5;
			// 
			// btnOK
			// 
			btnOK.BackColor = Color.Gray;
			btnOK.FlatStyle = FlatStyle.Flat;
			btnOK.Font = new Font("微軟正黑體", 20.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnOK.ForeColor = Color.White;
			btnOK.FunctionName = null;
			btnOK.KeyCode = Keys.F1;
			btnOK.Location = new Point(-2, 423);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(360, 66);
			btnOK.TabIndex = 3;
			btnOK.Text = "确认";
			btnOK.UseVisualStyleBackColor = false;
			btnOK.Click += new System.EventHandler(btnOK_Click);
			// 
			// lblTitle
			// 
			lblTitle.BackColor = Color.WhiteSmoke;
			lblTitle.Font = new Font("黑体", 16f);
			lblTitle.ForeColor = Color.Gray;
			lblTitle.Location = new Point(4, 1);
			lblTitle.Margin = new Padding(0);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(352, 60);
			lblTitle.TabIndex = 6;
			lblTitle.Text = "店铺调货";
			lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			panel2.BackColor = Color.White;
			panel2.Controls.Add(label5);
			panel2.Controls.Add(label4);
			panel2.Controls.Add(cmbPrice);
			panel2.Controls.Add(pictureBox3);
			panel2.Controls.Add(label3);
			panel2.Controls.Add(pictureBox2);
			panel2.Controls.Add(cmbVendor);
			panel2.Controls.Add(pictureBox1);
			panel2.Controls.Add(btnAdd);
			panel2.Controls.Add(lblInStoreId);
			panel2.Controls.Add(lblLine2);
			panel2.Controls.Add(label1);
			panel2.Controls.Add(ptbText);
			panel2.ForeColor = SystemColors.ControlText;
			panel2.Location = new Point(1, 59);
			panel2.Name = "panel2";
			panel2.Size = new Size(354, 184);
			panel2.TabIndex = 5;
			// 
			// cmbVendor
			// 
			cmbVendor.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbVendor.FlatStyle = FlatStyle.Flat;
			cmbVendor.Font = new Font("黑体", 12f);
			cmbVendor.ForeColor = Color.FromArgb(51, 51, 51);
			cmbVendor.FormattingEnabled = true;
			cmbVendor.IntegralHeight = false;
			cmbVendor.ItemHeight = 16;
			cmbVendor.Location = new Point(110, 20);
			cmbVendor.Name = "cmbVendor";
			cmbVendor.Size = new Size(210, 24);
			cmbVendor.TabIndex = 267;
			// 
			// pictureBox1
			// 
			pictureBox1.Location = new Point(105, 16);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(220, 34);
			pictureBox1.TabIndex = 270;
			pictureBox1.TabStop = false;
			// 
			// btnAdd
			// 
			btnAdd.FlatStyle = FlatStyle.System;
			btnAdd.Font = new Font("宋体", 11f);
			btnAdd.Location = new Point(326, 15);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(24, 35);
			btnAdd.TabIndex = 269;
			btnAdd.Text = "..";
			btnAdd.UseVisualStyleBackColor = true;
			btnAdd.Click += new System.EventHandler(btnAdd_Click);
			// 
			// lblInStoreId
			// 
			lblInStoreId.AutoSize = true;
			lblInStoreId.Font = new Font("宋体", 14f);
			lblInStoreId.ForeColor = Color.FromArgb(51, 51, 51);
			lblInStoreId.Location = new Point(11, 22);
			lblInStoreId.Name = "lblInStoreId";
			lblInStoreId.Size = new Size(95, 19);
			lblInStoreId.TabIndex = 268;
			lblInStoreId.Text = "调入门店:";
			// 
			// lblLine2
			// 
			lblLine2.ForeColor = Color.Black;
			lblLine2.Location = new Point(3, 60);
			lblLine2.Name = "lblLine2";
			lblLine2.Size = new Size(345, 1);
			lblLine2.TabIndex = 266;
			lblLine2.Text = "lblLine2";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new Font("宋体", 14f);
			label1.ForeColor = Color.FromArgb(51, 51, 51);
			label1.Location = new Point(5, 148);
			label1.Name = "label1";
			label1.Size = new Size(87, 19);
			label1.TabIndex = 6;
			label1.Text = "备    注";
			// 
			// ptbText
			// 
			ptbText.Location = new Point(3, 3);
			ptbText.Margin = new Padding(0);
			ptbText.Name = "ptbText";
			ptbText.Size = new Size(349, 56);
			ptbText.TabIndex = 4;
			ptbText.TabStop = false;
			// 
			// panel3
			// 
			panel3.BackColor = Color.Silver;
			panel3.Controls.Add(btnClose);
			panel3.Location = new Point(296, -1);
			panel3.Name = "panel3";
			panel3.Size = new Size(60, 60);
			panel3.TabIndex = 17;
			// 
			// btnClose
			// 
			btnClose.BackColor = Color.Transparent;
			btnClose.Location = new Point(19, 18);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(25, 25);
			btnClose.TabIndex = 16;
			btnClose.TabStop = false;
			btnClose.Click += new System.EventHandler(btnClose_Click);
			// 
			// pictureBox2
			// 
			pictureBox2.Location = new Point(3, 65);
			pictureBox2.Margin = new Padding(0);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new Size(349, 56);
			pictureBox2.TabIndex = 271;
			pictureBox2.TabStop = false;
			// 
			// cmbPrice
			// 
			cmbPrice.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbPrice.FlatStyle = FlatStyle.Flat;
			cmbPrice.Font = new Font("黑体", 12f);
			cmbPrice.ForeColor = Color.FromArgb(51, 51, 51);
			cmbPrice.FormattingEnabled = true;
			cmbPrice.IntegralHeight = false;
			cmbPrice.ItemHeight = 16;
			cmbPrice.Location = new Point(110, 79);
			cmbPrice.Name = "cmbPrice";
			cmbPrice.Size = new Size(210, 24);
			cmbPrice.TabIndex = 272;
			// 
			// pictureBox3
			// 
			pictureBox3.Location = new Point(105, 75);
			pictureBox3.Name = "pictureBox3";
			pictureBox3.Size = new Size(220, 34);
			pictureBox3.TabIndex = 274;
			pictureBox3.TabStop = false;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new Font("宋体", 14f);
			label3.ForeColor = Color.FromArgb(51, 51, 51);
			label3.Location = new Point(11, 83);
			label3.Name = "label3";
			label3.Size = new Size(95, 19);
			label3.TabIndex = 273;
			label3.Text = "货流价格:";
			// 
			// label4
			// 
			label4.BackColor = Color.Gainsboro;
			label4.ForeColor = Color.Black;
			label4.Location = new Point(3, 124);
			label4.Name = "label4";
			label4.Size = new Size(345, 1);
			label4.TabIndex = 275;
			label4.Text = "label4";
			// 
			// label5
			// 
			label5.BackColor = Color.Gainsboro;
			label5.ForeColor = Color.Black;
			label5.Location = new Point(5, 179);
			label5.Name = "label5";
			label5.Size = new Size(345, 1);
			label5.TabIndex = 276;
			label5.Text = "label5";
			// 
			// FrmAllocatingStore
			// 
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(357, 490);
			Controls.Add(panel3);
			Controls.Add(panel2);
			Controls.Add(btnOK);
			Controls.Add(panel1);
			Controls.Add(lblTitle);
			FormBorderStyle = FormBorderStyle.None;
			Name = "FrmAllocatingStore";
			Text = "数字键";
			Shown += new System.EventHandler(FrmAllocatingStore_Shown);
			Paint += new PaintEventHandler(FrmAllocatingStore_Paint);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)ptbText).EndInit();
			panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)btnClose).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
			ResumeLayout(false);
		}
	}
}

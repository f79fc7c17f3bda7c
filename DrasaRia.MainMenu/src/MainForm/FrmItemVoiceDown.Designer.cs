namespace DrasaRia.MainMenu.MainForm
{
    partial class FrmItemVoiceDown
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmItemVoiceDown));
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.btnWoManVoice = new System.Windows.Forms.Button();
            this.btnManVoice = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnWeightCountItem = new System.Windows.Forms.Button();
            this.btnAllItem = new System.Windows.Forms.Button();
            this.cmbYSVoce = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.lblTitle.Font = new System.Drawing.Font("黑体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(480, 45);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "商品语音包下载";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnWoManVoice);
            this.panel2.Controls.Add(this.btnManVoice);
            this.panel2.Location = new System.Drawing.Point(2, 226);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(478, 62);
            this.panel2.TabIndex = 5;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.Y;
            this.btnOK.Location = new System.Drawing.Point(288, 13);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 40);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "是（Y）";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.KeyCodeTwo = System.Windows.Forms.Keys.N;
            this.btnCancel.Location = new System.Drawing.Point(381, 13);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 40);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "否（N）";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnWoManVoice
            // 
            this.btnWoManVoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(61)))), ((int)(((byte)(44)))));
            this.btnWoManVoice.Font = new System.Drawing.Font("宋体", 15F);
            this.btnWoManVoice.ForeColor = System.Drawing.Color.White;
            this.btnWoManVoice.Location = new System.Drawing.Point(10, 7);
            this.btnWoManVoice.Name = "btnWoManVoice";
            this.btnWoManVoice.Size = new System.Drawing.Size(120, 50);
            this.btnWoManVoice.TabIndex = 7;
            this.btnWoManVoice.Text = "女声";
            this.btnWoManVoice.UseVisualStyleBackColor = false;
            this.btnWoManVoice.Visible = false;
            this.btnWoManVoice.Click += new System.EventHandler(this.btnWoManVoice_Click);
            // 
            // btnManVoice
            // 
            this.btnManVoice.BackColor = System.Drawing.Color.White;
            this.btnManVoice.Font = new System.Drawing.Font("宋体", 15F);
            this.btnManVoice.ForeColor = System.Drawing.Color.Black;
            this.btnManVoice.Location = new System.Drawing.Point(145, 7);
            this.btnManVoice.Name = "btnManVoice";
            this.btnManVoice.Size = new System.Drawing.Size(120, 50);
            this.btnManVoice.TabIndex = 6;
            this.btnManVoice.Text = "男声";
            this.btnManVoice.UseVisualStyleBackColor = false;
            this.btnManVoice.Visible = false;
            this.btnManVoice.Click += new System.EventHandler(this.btnManVoice_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(368, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "咖啡色:已选中(默认女声;默认下载计重,计数商品)";
            // 
            // btnWeightCountItem
            // 
            this.btnWeightCountItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(61)))), ((int)(((byte)(44)))));
            this.btnWeightCountItem.Font = new System.Drawing.Font("宋体", 15F);
            this.btnWeightCountItem.ForeColor = System.Drawing.Color.White;
            this.btnWeightCountItem.Location = new System.Drawing.Point(88, 100);
            this.btnWeightCountItem.Name = "btnWeightCountItem";
            this.btnWeightCountItem.Size = new System.Drawing.Size(120, 50);
            this.btnWeightCountItem.TabIndex = 11;
            this.btnWeightCountItem.Text = "计重,计数";
            this.btnWeightCountItem.UseVisualStyleBackColor = false;
            this.btnWeightCountItem.Click += new System.EventHandler(this.btnWeightCountItem_Click);
            // 
            // btnAllItem
            // 
            this.btnAllItem.BackColor = System.Drawing.Color.White;
            this.btnAllItem.Font = new System.Drawing.Font("宋体", 15F);
            this.btnAllItem.ForeColor = System.Drawing.Color.Black;
            this.btnAllItem.Location = new System.Drawing.Point(265, 100);
            this.btnAllItem.Name = "btnAllItem";
            this.btnAllItem.Size = new System.Drawing.Size(120, 50);
            this.btnAllItem.TabIndex = 12;
            this.btnAllItem.Text = "所有商品";
            this.btnAllItem.UseVisualStyleBackColor = false;
            this.btnAllItem.Click += new System.EventHandler(this.btnAllItem_Click);
            // 
            // cmbYSVoce
            // 
            this.cmbYSVoce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYSVoce.Font = new System.Drawing.Font("宋体", 15F);
            this.cmbYSVoce.FormattingEnabled = true;
            this.cmbYSVoce.Location = new System.Drawing.Point(265, 168);
            this.cmbYSVoce.Name = "cmbYSVoce";
            this.cmbYSVoce.Size = new System.Drawing.Size(120, 28);
            this.cmbYSVoce.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(116, 172);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 20);
            this.label2.TabIndex = 23;
            this.label2.Text = "语音语速:";
            // 
            // FrmItemVoiceDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(482, 290);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbYSVoce);
            this.Controls.Add(this.btnAllItem);
            this.Controls.Add(this.btnWeightCountItem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmItemVoiceDown";
            this.Text = "男声";
            this.Shown += new System.EventHandler(this.FrmItemVoiceDown_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmItemVoiceDown_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmItemVoiceDown_KeyDown);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.Button btnManVoice;
        private System.Windows.Forms.Button btnWoManVoice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnWeightCountItem;
        private System.Windows.Forms.Button btnAllItem;
        private System.Windows.Forms.ComboBox cmbYSVoce;
        private System.Windows.Forms.Label label2;
    }
}

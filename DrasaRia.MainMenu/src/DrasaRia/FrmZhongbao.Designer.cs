namespace DrasaRia
{
    partial class FrmZhongbao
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZhongbao));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdbZbps = new System.Windows.Forms.RadioButton();
            this.rdbZps = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.palCustomUpdate = new System.Windows.Forms.Panel();
            this.btnUpdateCancel = new System.Windows.Forms.Button();
            this.btnUpdateOk = new System.Windows.Forms.Button();
            this.txtPs40 = new System.Windows.Forms.TextBox();
            this.rdbPs40 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblXiaofei = new System.Windows.Forms.Label();
            this.txtXiaofei = new TextBoxWatermark.WatermarkTextBox();
            this.rdbNoOk = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDeliverFee = new TextBoxWatermark.WatermarkTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rdbOk = new System.Windows.Forms.RadioButton();
            this.palCancel = new System.Windows.Forms.Panel();
            this.rdb7 = new System.Windows.Forms.RadioButton();
            this.rdb10 = new System.Windows.Forms.RadioButton();
            this.rdb9 = new System.Windows.Forms.RadioButton();
            this.rdb8 = new System.Windows.Forms.RadioButton();
            this.rdb6 = new System.Windows.Forms.RadioButton();
            this.rdb5 = new System.Windows.Forms.RadioButton();
            this.rdb4 = new System.Windows.Forms.RadioButton();
            this.rdb3 = new System.Windows.Forms.RadioButton();
            this.rdb2 = new System.Windows.Forms.RadioButton();
            this.rdb1 = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.palCustomUpdate.SuspendLayout();
            this.panel3.SuspendLayout();
            this.palCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(1, 329);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(598, 70);
            this.panel1.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.DimGray;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnCancel.Location = new System.Drawing.Point(489, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 50);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.DimGray;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.F1;
            this.btnOK.Location = new System.Drawing.Point(384, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 50);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(197)))));
            this.lblTitle.Font = new System.Drawing.Font("黑体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(1, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(598, 45);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.Controls.Add(this.rdbZbps);
            this.panel2.Controls.Add(this.rdbZps);
            this.panel2.Location = new System.Drawing.Point(1, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(456, 173);
            this.panel2.TabIndex = 14;
            // 
            // rdbZbps
            // 
            this.rdbZbps.AutoSize = true;
            this.rdbZbps.Font = new System.Drawing.Font("宋体", 14.25F);
            this.rdbZbps.ForeColor = System.Drawing.Color.DimGray;
            this.rdbZbps.Location = new System.Drawing.Point(234, 79);
            this.rdbZbps.Name = "rdbZbps";
            this.rdbZbps.Size = new System.Drawing.Size(103, 23);
            this.rdbZbps.TabIndex = 1;
            this.rdbZbps.Text = "众包配送";
            this.rdbZbps.UseVisualStyleBackColor = true;
            // 
            // rdbZps
            // 
            this.rdbZps.AutoSize = true;
            this.rdbZps.Checked = true;
            this.rdbZps.Font = new System.Drawing.Font("宋体", 14.25F);
            this.rdbZps.ForeColor = System.Drawing.Color.DimGray;
            this.rdbZps.Location = new System.Drawing.Point(104, 79);
            this.rdbZps.Name = "rdbZps";
            this.rdbZps.Size = new System.Drawing.Size(84, 23);
            this.rdbZps.TabIndex = 0;
            this.rdbZps.TabStop = true;
            this.rdbZps.Text = "自配送";
            this.rdbZps.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.palCustomUpdate);
            this.panel4.Controls.Add(this.rdbPs40);
            this.panel4.Location = new System.Drawing.Point(1, 46);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(598, 282);
            this.panel4.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(7, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(232, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "(备注:Ctrl+F12 可自定义描述)";
            // 
            // palCustomUpdate
            // 
            this.palCustomUpdate.Controls.Add(this.btnUpdateCancel);
            this.palCustomUpdate.Controls.Add(this.btnUpdateOk);
            this.palCustomUpdate.Controls.Add(this.txtPs40);
            this.palCustomUpdate.Location = new System.Drawing.Point(146, 211);
            this.palCustomUpdate.Name = "palCustomUpdate";
            this.palCustomUpdate.Size = new System.Drawing.Size(286, 51);
            this.palCustomUpdate.TabIndex = 9;
            this.palCustomUpdate.Visible = false;
            // 
            // btnUpdateCancel
            // 
            this.btnUpdateCancel.Font = new System.Drawing.Font("宋体", 10F);
            this.btnUpdateCancel.Location = new System.Drawing.Point(230, 13);
            this.btnUpdateCancel.Name = "btnUpdateCancel";
            this.btnUpdateCancel.Size = new System.Drawing.Size(45, 26);
            this.btnUpdateCancel.TabIndex = 3;
            this.btnUpdateCancel.Text = "取消";
            this.btnUpdateCancel.UseVisualStyleBackColor = true;
            this.btnUpdateCancel.Click += new System.EventHandler(this.btnUpdateCancel_Click);
            // 
            // btnUpdateOk
            // 
            this.btnUpdateOk.Font = new System.Drawing.Font("宋体", 10F);
            this.btnUpdateOk.Location = new System.Drawing.Point(180, 13);
            this.btnUpdateOk.Name = "btnUpdateOk";
            this.btnUpdateOk.Size = new System.Drawing.Size(45, 26);
            this.btnUpdateOk.TabIndex = 2;
            this.btnUpdateOk.Text = "确定";
            this.btnUpdateOk.UseVisualStyleBackColor = true;
            this.btnUpdateOk.Click += new System.EventHandler(this.btnUpdateOk_Click);
            // 
            // txtPs40
            // 
            this.txtPs40.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPs40.Location = new System.Drawing.Point(12, 13);
            this.txtPs40.Name = "txtPs40";
            this.txtPs40.Size = new System.Drawing.Size(166, 26);
            this.txtPs40.TabIndex = 1;
            this.txtPs40.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPs40_KeyDown);
            // 
            // rdbPs40
            // 
            this.rdbPs40.AutoSize = true;
            this.rdbPs40.Checked = true;
            this.rdbPs40.Font = new System.Drawing.Font("宋体", 16F);
            this.rdbPs40.ForeColor = System.Drawing.Color.DimGray;
            this.rdbPs40.Location = new System.Drawing.Point(209, 110);
            this.rdbPs40.Name = "rdbPs40";
            this.rdbPs40.Size = new System.Drawing.Size(138, 26);
            this.rdbPs40.TabIndex = 8;
            this.rdbPs40.TabStop = true;
            this.rdbPs40.Text = "骑手已送达";
            this.rdbPs40.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lblXiaofei);
            this.panel3.Controls.Add(this.txtXiaofei);
            this.panel3.Controls.Add(this.rdbNoOk);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.txtDeliverFee);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.rdbOk);
            this.panel3.Location = new System.Drawing.Point(1, 46);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(598, 282);
            this.panel3.TabIndex = 276;
            // 
            // lblXiaofei
            // 
            this.lblXiaofei.AutoSize = true;
            this.lblXiaofei.Font = new System.Drawing.Font("宋体", 16F);
            this.lblXiaofei.ForeColor = System.Drawing.Color.DimGray;
            this.lblXiaofei.Location = new System.Drawing.Point(272, 119);
            this.lblXiaofei.Name = "lblXiaofei";
            this.lblXiaofei.Size = new System.Drawing.Size(65, 22);
            this.lblXiaofei.TabIndex = 279;
            this.lblXiaofei.Text = "小费:";
            // 
            // txtXiaofei
            // 
            this.txtXiaofei.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXiaofei.EmptyTextTip = null;
            this.txtXiaofei.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXiaofei.Location = new System.Drawing.Point(338, 113);
            this.txtXiaofei.MaxLength = 10;
            this.txtXiaofei.Name = "txtXiaofei";
            this.txtXiaofei.Size = new System.Drawing.Size(147, 31);
            this.txtXiaofei.TabIndex = 278;
            this.txtXiaofei.Text = " ";
            // 
            // rdbNoOk
            // 
            this.rdbNoOk.AutoSize = true;
            this.rdbNoOk.Font = new System.Drawing.Font("宋体", 16F);
            this.rdbNoOk.ForeColor = System.Drawing.Color.DimGray;
            this.rdbNoOk.Location = new System.Drawing.Point(160, 172);
            this.rdbNoOk.Name = "rdbNoOk";
            this.rdbNoOk.Size = new System.Drawing.Size(94, 26);
            this.rdbNoOk.TabIndex = 277;
            this.rdbNoOk.Text = "不同意";
            this.rdbNoOk.UseVisualStyleBackColor = true;
            this.rdbNoOk.Click += new System.EventHandler(this.rdbNoOk_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 16F);
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(250, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 22);
            this.label7.TabIndex = 276;
            this.label7.Text = "当前为:";
            // 
            // txtDeliverFee
            // 
            this.txtDeliverFee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeliverFee.EmptyTextTip = null;
            this.txtDeliverFee.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDeliverFee.Location = new System.Drawing.Point(338, 48);
            this.txtDeliverFee.MaxLength = 10;
            this.txtDeliverFee.Name = "txtDeliverFee";
            this.txtDeliverFee.Size = new System.Drawing.Size(147, 31);
            this.txtDeliverFee.TabIndex = 275;
            this.txtDeliverFee.Text = " ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 16F);
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(102, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 22);
            this.label2.TabIndex = 274;
            this.label2.Text = "配送费已改变";
            // 
            // rdbOk
            // 
            this.rdbOk.AutoSize = true;
            this.rdbOk.Checked = true;
            this.rdbOk.Font = new System.Drawing.Font("宋体", 16F);
            this.rdbOk.ForeColor = System.Drawing.Color.DimGray;
            this.rdbOk.Location = new System.Drawing.Point(160, 115);
            this.rdbOk.Name = "rdbOk";
            this.rdbOk.Size = new System.Drawing.Size(72, 26);
            this.rdbOk.TabIndex = 5;
            this.rdbOk.TabStop = true;
            this.rdbOk.Text = "同意";
            this.rdbOk.UseVisualStyleBackColor = true;
            this.rdbOk.Click += new System.EventHandler(this.rdbOk_Click);
            // 
            // palCancel
            // 
            this.palCancel.BackColor = System.Drawing.Color.White;
            this.palCancel.Controls.Add(this.rdb7);
            this.palCancel.Controls.Add(this.rdb10);
            this.palCancel.Controls.Add(this.rdb9);
            this.palCancel.Controls.Add(this.rdb8);
            this.palCancel.Controls.Add(this.rdb6);
            this.palCancel.Controls.Add(this.rdb5);
            this.palCancel.Controls.Add(this.rdb4);
            this.palCancel.Controls.Add(this.rdb3);
            this.palCancel.Controls.Add(this.rdb2);
            this.palCancel.Controls.Add(this.rdb1);
            this.palCancel.Location = new System.Drawing.Point(1, 46);
            this.palCancel.Name = "palCancel";
            this.palCancel.Size = new System.Drawing.Size(598, 282);
            this.palCancel.TabIndex = 276;
            // 
            // rdb7
            // 
            this.rdb7.AutoSize = true;
            this.rdb7.Font = new System.Drawing.Font("宋体", 16F);
            this.rdb7.ForeColor = System.Drawing.Color.DimGray;
            this.rdb7.Location = new System.Drawing.Point(337, 76);
            this.rdb7.Name = "rdb7";
            this.rdb7.Size = new System.Drawing.Size(138, 26);
            this.rdb7.TabIndex = 273;
            this.rdb7.Text = "无骑手接单";
            this.rdb7.UseVisualStyleBackColor = true;
            // 
            // rdb10
            // 
            this.rdb10.AutoSize = true;
            this.rdb10.Font = new System.Drawing.Font("宋体", 16F);
            this.rdb10.ForeColor = System.Drawing.Color.DimGray;
            this.rdb10.Location = new System.Drawing.Point(337, 217);
            this.rdb10.Name = "rdb10";
            this.rdb10.Size = new System.Drawing.Size(116, 26);
            this.rdb10.TabIndex = 14;
            this.rdb10.Text = "其它原因";
            this.rdb10.UseVisualStyleBackColor = true;
            // 
            // rdb9
            // 
            this.rdb9.AutoSize = true;
            this.rdb9.Font = new System.Drawing.Font("宋体", 16F);
            this.rdb9.ForeColor = System.Drawing.Color.DimGray;
            this.rdb9.Location = new System.Drawing.Point(337, 171);
            this.rdb9.Name = "rdb9";
            this.rdb9.Size = new System.Drawing.Size(116, 26);
            this.rdb9.TabIndex = 13;
            this.rdb9.Text = "配送延迟";
            this.rdb9.UseVisualStyleBackColor = true;
            // 
            // rdb8
            // 
            this.rdb8.AutoSize = true;
            this.rdb8.Font = new System.Drawing.Font("宋体", 16F);
            this.rdb8.ForeColor = System.Drawing.Color.DimGray;
            this.rdb8.Location = new System.Drawing.Point(337, 125);
            this.rdb8.Name = "rdb8";
            this.rdb8.Size = new System.Drawing.Size(138, 26);
            this.rdb8.TabIndex = 12;
            this.rdb8.Text = "骑手取餐慢";
            this.rdb8.UseVisualStyleBackColor = true;
            // 
            // rdb6
            // 
            this.rdb6.AutoSize = true;
            this.rdb6.Font = new System.Drawing.Font("宋体", 16F);
            this.rdb6.ForeColor = System.Drawing.Color.DimGray;
            this.rdb6.Location = new System.Drawing.Point(337, 25);
            this.rdb6.Name = "rdb6";
            this.rdb6.Size = new System.Drawing.Size(182, 26);
            this.rdb6.TabIndex = 10;
            this.rdb6.Text = "不满足起送要求";
            this.rdb6.UseVisualStyleBackColor = true;
            // 
            // rdb5
            // 
            this.rdb5.AutoSize = true;
            this.rdb5.Font = new System.Drawing.Font("宋体", 16F);
            this.rdb5.ForeColor = System.Drawing.Color.DimGray;
            this.rdb5.Location = new System.Drawing.Point(82, 217);
            this.rdb5.Name = "rdb5";
            this.rdb5.Size = new System.Drawing.Size(160, 26);
            this.rdb5.TabIndex = 9;
            this.rdb5.Text = "商家现在太忙";
            this.rdb5.UseVisualStyleBackColor = true;
            // 
            // rdb4
            // 
            this.rdb4.AutoSize = true;
            this.rdb4.Font = new System.Drawing.Font("宋体", 16F);
            this.rdb4.ForeColor = System.Drawing.Color.DimGray;
            this.rdb4.Location = new System.Drawing.Point(82, 171);
            this.rdb4.Name = "rdb4";
            this.rdb4.Size = new System.Drawing.Size(160, 26);
            this.rdb4.TabIndex = 8;
            this.rdb4.Text = "超出配送范围";
            this.rdb4.UseVisualStyleBackColor = true;
            // 
            // rdb3
            // 
            this.rdb3.AutoSize = true;
            this.rdb3.Font = new System.Drawing.Font("宋体", 16F);
            this.rdb3.ForeColor = System.Drawing.Color.DimGray;
            this.rdb3.Location = new System.Drawing.Point(82, 125);
            this.rdb3.Name = "rdb3";
            this.rdb3.Size = new System.Drawing.Size(160, 26);
            this.rdb3.TabIndex = 7;
            this.rdb3.Text = "商家已经打烊";
            this.rdb3.UseVisualStyleBackColor = true;
            // 
            // rdb2
            // 
            this.rdb2.AutoSize = true;
            this.rdb2.Font = new System.Drawing.Font("宋体", 16F);
            this.rdb2.ForeColor = System.Drawing.Color.DimGray;
            this.rdb2.Location = new System.Drawing.Point(82, 76);
            this.rdb2.Name = "rdb2";
            this.rdb2.Size = new System.Drawing.Size(160, 26);
            this.rdb2.TabIndex = 6;
            this.rdb2.Text = "商品已经售完";
            this.rdb2.UseVisualStyleBackColor = true;
            // 
            // rdb1
            // 
            this.rdb1.AutoSize = true;
            this.rdb1.Checked = true;
            this.rdb1.Font = new System.Drawing.Font("宋体", 16F);
            this.rdb1.ForeColor = System.Drawing.Color.DimGray;
            this.rdb1.Location = new System.Drawing.Point(82, 25);
            this.rdb1.Name = "rdb1";
            this.rdb1.Size = new System.Drawing.Size(160, 26);
            this.rdb1.TabIndex = 5;
            this.rdb1.TabStop = true;
            this.rdb1.Text = "联系不上用户";
            this.rdb1.UseVisualStyleBackColor = true;
            // 
            // FrmZhongbao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.palCancel);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmZhongbao";
            this.Text = "数字键";
            this.Load += new System.EventHandler(this.FrmZhongbao_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmZhongbao_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmZhongbao_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.palCustomUpdate.ResumeLayout(false);
            this.palCustomUpdate.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.palCancel.ResumeLayout(false);
            this.palCancel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.RadioButton rdbZbps;
        private System.Windows.Forms.RadioButton rdbZps;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rdbPs40;
        private System.Windows.Forms.Panel palCancel;
        private System.Windows.Forms.RadioButton rdb10;
        private System.Windows.Forms.RadioButton rdb9;
        private System.Windows.Forms.RadioButton rdb8;
        private System.Windows.Forms.RadioButton rdb6;
        private System.Windows.Forms.RadioButton rdb5;
        private System.Windows.Forms.RadioButton rdb4;
        private System.Windows.Forms.RadioButton rdb3;
        private System.Windows.Forms.RadioButton rdb2;
        private System.Windows.Forms.RadioButton rdb1;
        private System.Windows.Forms.RadioButton rdb7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rdbNoOk;
        private System.Windows.Forms.Label label7;
        private TextBoxWatermark.WatermarkTextBox txtDeliverFee;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rdbOk;
        private System.Windows.Forms.Label lblXiaofei;
        private TextBoxWatermark.WatermarkTextBox txtXiaofei;
        private System.Windows.Forms.Panel palCustomUpdate;
        private System.Windows.Forms.Button btnUpdateCancel;
        private System.Windows.Forms.Button btnUpdateOk;
        private System.Windows.Forms.TextBox txtPs40;
        private System.Windows.Forms.Label label3;
    }
}

namespace DrasaRia.ItemManageUI
{
    partial class FrmItemCustom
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmItemCustom));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnl01 = new System.Windows.Forms.Panel();
            this.btncall = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtuserDefinedValue4 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtuserDefinedValue3 = new System.Windows.Forms.TextBox();
            this.txtuserDefinedValue2 = new System.Windows.Forms.TextBox();
            this.txtuserDefinedValue1 = new System.Windows.Forms.TextBox();
            this.lbluserDefined4 = new System.Windows.Forms.Label();
            this.txtuserDefined4 = new System.Windows.Forms.TextBox();
            this.lbluserDefined3 = new System.Windows.Forms.Label();
            this.txtuserDefined3 = new System.Windows.Forms.TextBox();
            this.lbluserDefined2 = new System.Windows.Forms.Label();
            this.txtuserDefined2 = new System.Windows.Forms.TextBox();
            this.lbluserDefined1 = new System.Windows.Forms.Label();
            this.txtuserDefined1 = new System.Windows.Forms.TextBox();
            this.tbpHome.SuspendLayout();
            this.pnl01.SuspendLayout();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpHome.Controls.Add(this.pnl01, 0, 1);
            this.tbpHome.Controls.Add(this.gb1, 0, 0);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(2);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 2;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpHome.Size = new System.Drawing.Size(447, 244);
            this.tbpHome.TabIndex = 0;
            // 
            // pnl01
            // 
            this.pnl01.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pnl01.Controls.Add(this.btncall);
            this.pnl01.Controls.Add(this.btnSave);
            this.pnl01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl01.Location = new System.Drawing.Point(0, 196);
            this.pnl01.Margin = new System.Windows.Forms.Padding(0);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new System.Drawing.Size(447, 48);
            this.pnl01.TabIndex = 0;
            // 
            // btncall
            // 
            this.btncall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btncall.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btncall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncall.FunctionName = null;
            this.btncall.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncall.Location = new System.Drawing.Point(366, 8);
            this.btncall.Name = "btncall";
            this.btncall.Size = new System.Drawing.Size(75, 32);
            this.btncall.TabIndex = 48;
            this.btncall.Tag = "96";
            this.btncall.Text = "取消";
            this.btncall.UseVisualStyleBackColor = false;
            this.btncall.Click += new System.EventHandler(this.btncall_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.FunctionName = null;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(283, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 47;
            this.btnSave.Tag = "99";
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.label3);
            this.gb1.Controls.Add(this.label2);
            this.gb1.Controls.Add(this.label1);
            this.gb1.Controls.Add(this.txtuserDefinedValue4);
            this.gb1.Controls.Add(this.label7);
            this.gb1.Controls.Add(this.txtuserDefinedValue3);
            this.gb1.Controls.Add(this.txtuserDefinedValue2);
            this.gb1.Controls.Add(this.txtuserDefinedValue1);
            this.gb1.Controls.Add(this.lbluserDefined4);
            this.gb1.Controls.Add(this.txtuserDefined4);
            this.gb1.Controls.Add(this.lbluserDefined3);
            this.gb1.Controls.Add(this.txtuserDefined3);
            this.gb1.Controls.Add(this.lbluserDefined2);
            this.gb1.Controls.Add(this.txtuserDefined2);
            this.gb1.Controls.Add(this.lbluserDefined1);
            this.gb1.Controls.Add(this.txtuserDefined1);
            this.gb1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb1.Location = new System.Drawing.Point(3, 3);
            this.gb1.Name = "gb1";
            this.gb1.Padding = new System.Windows.Forms.Padding(1);
            this.gb1.Size = new System.Drawing.Size(441, 190);
            this.gb1.TabIndex = 1;
            this.gb1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(250, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 15);
            this.label3.TabIndex = 215;
            this.label3.Text = "=";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(250, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 15);
            this.label2.TabIndex = 214;
            this.label2.Text = "=";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(250, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 15);
            this.label1.TabIndex = 213;
            this.label1.Text = "=";
            // 
            // txtuserDefinedValue4
            // 
            this.txtuserDefinedValue4.Font = new System.Drawing.Font("黑体", 11F);
            this.txtuserDefinedValue4.Location = new System.Drawing.Point(272, 155);
            this.txtuserDefinedValue4.MaxLength = 30;
            this.txtuserDefinedValue4.Name = "txtuserDefinedValue4";
            this.txtuserDefinedValue4.Size = new System.Drawing.Size(160, 24);
            this.txtuserDefinedValue4.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(250, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 15);
            this.label7.TabIndex = 211;
            this.label7.Text = "=";
            // 
            // txtuserDefinedValue3
            // 
            this.txtuserDefinedValue3.Font = new System.Drawing.Font("黑体", 11F);
            this.txtuserDefinedValue3.Location = new System.Drawing.Point(272, 113);
            this.txtuserDefinedValue3.MaxLength = 30;
            this.txtuserDefinedValue3.Name = "txtuserDefinedValue3";
            this.txtuserDefinedValue3.Size = new System.Drawing.Size(160, 24);
            this.txtuserDefinedValue3.TabIndex = 6;
            // 
            // txtuserDefinedValue2
            // 
            this.txtuserDefinedValue2.Font = new System.Drawing.Font("黑体", 11F);
            this.txtuserDefinedValue2.Location = new System.Drawing.Point(272, 69);
            this.txtuserDefinedValue2.MaxLength = 30;
            this.txtuserDefinedValue2.Name = "txtuserDefinedValue2";
            this.txtuserDefinedValue2.Size = new System.Drawing.Size(160, 24);
            this.txtuserDefinedValue2.TabIndex = 4;
            // 
            // txtuserDefinedValue1
            // 
            this.txtuserDefinedValue1.Font = new System.Drawing.Font("黑体", 11F);
            this.txtuserDefinedValue1.Location = new System.Drawing.Point(272, 27);
            this.txtuserDefinedValue1.MaxLength = 30;
            this.txtuserDefinedValue1.Name = "txtuserDefinedValue1";
            this.txtuserDefinedValue1.Size = new System.Drawing.Size(160, 24);
            this.txtuserDefinedValue1.TabIndex = 2;
            // 
            // lbluserDefined4
            // 
            this.lbluserDefined4.AutoSize = true;
            this.lbluserDefined4.Font = new System.Drawing.Font("黑体", 10F);
            this.lbluserDefined4.Location = new System.Drawing.Point(14, 160);
            this.lbluserDefined4.Name = "lbluserDefined4";
            this.lbluserDefined4.Size = new System.Drawing.Size(70, 14);
            this.lbluserDefined4.TabIndex = 204;
            this.lbluserDefined4.Text = "自定义4：";
            // 
            // txtuserDefined4
            // 
            this.txtuserDefined4.Font = new System.Drawing.Font("黑体", 11F);
            this.txtuserDefined4.Location = new System.Drawing.Point(87, 156);
            this.txtuserDefined4.MaxLength = 30;
            this.txtuserDefined4.Name = "txtuserDefined4";
            this.txtuserDefined4.Size = new System.Drawing.Size(160, 24);
            this.txtuserDefined4.TabIndex = 7;
            // 
            // lbluserDefined3
            // 
            this.lbluserDefined3.AutoSize = true;
            this.lbluserDefined3.Font = new System.Drawing.Font("黑体", 10F);
            this.lbluserDefined3.Location = new System.Drawing.Point(14, 117);
            this.lbluserDefined3.Name = "lbluserDefined3";
            this.lbluserDefined3.Size = new System.Drawing.Size(70, 14);
            this.lbluserDefined3.TabIndex = 202;
            this.lbluserDefined3.Text = "自定义3：";
            // 
            // txtuserDefined3
            // 
            this.txtuserDefined3.Font = new System.Drawing.Font("黑体", 11F);
            this.txtuserDefined3.Location = new System.Drawing.Point(87, 113);
            this.txtuserDefined3.MaxLength = 30;
            this.txtuserDefined3.Name = "txtuserDefined3";
            this.txtuserDefined3.Size = new System.Drawing.Size(160, 24);
            this.txtuserDefined3.TabIndex = 5;
            // 
            // lbluserDefined2
            // 
            this.lbluserDefined2.AutoSize = true;
            this.lbluserDefined2.Font = new System.Drawing.Font("黑体", 10F);
            this.lbluserDefined2.Location = new System.Drawing.Point(14, 74);
            this.lbluserDefined2.Name = "lbluserDefined2";
            this.lbluserDefined2.Size = new System.Drawing.Size(70, 14);
            this.lbluserDefined2.TabIndex = 200;
            this.lbluserDefined2.Text = "自定义2：";
            // 
            // txtuserDefined2
            // 
            this.txtuserDefined2.Font = new System.Drawing.Font("黑体", 11F);
            this.txtuserDefined2.Location = new System.Drawing.Point(87, 70);
            this.txtuserDefined2.MaxLength = 30;
            this.txtuserDefined2.Name = "txtuserDefined2";
            this.txtuserDefined2.Size = new System.Drawing.Size(160, 24);
            this.txtuserDefined2.TabIndex = 3;
            // 
            // lbluserDefined1
            // 
            this.lbluserDefined1.AutoSize = true;
            this.lbluserDefined1.Font = new System.Drawing.Font("黑体", 10F);
            this.lbluserDefined1.Location = new System.Drawing.Point(14, 31);
            this.lbluserDefined1.Name = "lbluserDefined1";
            this.lbluserDefined1.Size = new System.Drawing.Size(70, 14);
            this.lbluserDefined1.TabIndex = 198;
            this.lbluserDefined1.Text = "自定义1：";
            // 
            // txtuserDefined1
            // 
            this.txtuserDefined1.Font = new System.Drawing.Font("黑体", 11F);
            this.txtuserDefined1.Location = new System.Drawing.Point(87, 27);
            this.txtuserDefined1.MaxLength = 30;
            this.txtuserDefined1.Name = "txtuserDefined1";
            this.txtuserDefined1.Size = new System.Drawing.Size(160, 24);
            this.txtuserDefined1.TabIndex = 1;
            // 
            // FrmItemCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 244);
            this.Controls.Add(this.tbpHome);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmItemCustom";
            this.Text = "商品自定义属性";
            this.Shown += new System.EventHandler(this.FrmItemCustom_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmItemCustom_KeyPress);
            this.tbpHome.ResumeLayout(false);
            this.pnl01.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnl01;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.TextBox txtuserDefined1;
        private System.Windows.Forms.TextBox txtuserDefinedValue4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtuserDefinedValue3;
        private System.Windows.Forms.TextBox txtuserDefinedValue2;
        private System.Windows.Forms.TextBox txtuserDefinedValue1;
        private System.Windows.Forms.Label lbluserDefined4;
        private System.Windows.Forms.TextBox txtuserDefined4;
        private System.Windows.Forms.Label lbluserDefined3;
        private System.Windows.Forms.TextBox txtuserDefined3;
        private System.Windows.Forms.Label lbluserDefined2;
        private System.Windows.Forms.TextBox txtuserDefined2;
        private System.Windows.Forms.Label lbluserDefined1;
        private DrasaRia.TControl.TButton btncall;
        private DrasaRia.TControl.TButton btnSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}

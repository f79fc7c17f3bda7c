namespace DrasaRia.ItemManageUI
{
    partial class FrmDictionariesExendEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDictionariesExendEdit));
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnGo = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btncalcel = new DrasaRia.TControl.TButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblCateName = new System.Windows.Forms.Label();
            this.lblCateCode = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightGray;
            this.panel3.Controls.Add(this.btnGo);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Controls.Add(this.btncalcel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 167);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(540, 48);
            this.panel3.TabIndex = 48;
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Font = new System.Drawing.Font("宋体", 9F);
            this.btnGo.FunctionName = null;
            this.btnGo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGo.Location = new System.Drawing.Point(278, 7);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(93, 32);
            this.btnGo.TabIndex = 7;
            this.btnGo.Text = "保存并继续F2";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.FunctionName = null;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(376, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存F1";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btncalcel
            // 
            this.btncalcel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btncalcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncalcel.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btncalcel.FunctionName = null;
            this.btncalcel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncalcel.Location = new System.Drawing.Point(456, 7);
            this.btncalcel.Name = "btncalcel";
            this.btncalcel.Size = new System.Drawing.Size(75, 32);
            this.btncalcel.TabIndex = 6;
            this.btncalcel.Text = "取消Esc";
            this.btncalcel.UseVisualStyleBackColor = false;
            this.btncalcel.Click += new System.EventHandler(this.btncalcel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.txtRemark);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtcode);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.lblCateName);
            this.panel1.Controls.Add(this.lblCateCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 215);
            this.panel1.TabIndex = 0;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(107, 64);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(417, 90);
            this.txtRemark.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 11F);
            this.label1.Location = new System.Drawing.Point(46, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 47;
            this.label1.Text = "备注：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.DarkRed;
            this.label5.Location = new System.Drawing.Point(269, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 46;
            this.label5.Text = "*";
            // 
            // txtcode
            // 
            this.txtcode.Font = new System.Drawing.Font("宋体", 12F);
            this.txtcode.Location = new System.Drawing.Point(107, 12);
            this.txtcode.MaxLength = 10;
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new System.Drawing.Size(150, 26);
            this.txtcode.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("宋体", 12F);
            this.txtName.Location = new System.Drawing.Point(374, 12);
            this.txtName.MaxLength = 25;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 26);
            this.txtName.TabIndex = 2;
            // 
            // lblCateName
            // 
            this.lblCateName.AutoSize = true;
            this.lblCateName.Font = new System.Drawing.Font("黑体", 11F);
            this.lblCateName.Location = new System.Drawing.Point(286, 17);
            this.lblCateName.Name = "lblCateName";
            this.lblCateName.Size = new System.Drawing.Size(87, 15);
            this.lblCateName.TabIndex = 2;
            this.lblCateName.Text = "颜色名称：";
            // 
            // lblCateCode
            // 
            this.lblCateCode.AutoSize = true;
            this.lblCateCode.Font = new System.Drawing.Font("黑体", 11F);
            this.lblCateCode.Location = new System.Drawing.Point(14, 18);
            this.lblCateCode.Name = "lblCateCode";
            this.lblCateCode.Size = new System.Drawing.Size(87, 15);
            this.lblCateCode.TabIndex = 1;
            this.lblCateCode.Text = "颜色编码：";
            // 
            // FrmDictionariesExendEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 215);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDictionariesExendEdit";
            this.Text = "商品颜色";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDictionariesExendEdit_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmDictionariesExendEdit_KeyPress);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCateName;
        private System.Windows.Forms.Label lblCateCode;
        private DrasaRia.TControl.TButton btnSave;
        private System.Windows.Forms.TextBox txtcode;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
        private DrasaRia.TControl.TButton btncalcel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label1;
        private DrasaRia.TControl.TButton btnGo;
    }
}

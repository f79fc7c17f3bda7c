namespace DrasaRia
{
    partial class FrmGridppReport
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGridppReport));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.comRowsCount = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnReduction = new global::DrasaRia.TControl.TButton();
            this.btnClosed = new global::DrasaRia.TControl.TButton();
            this.btnSaves = new global::DrasaRia.TControl.TButton();
            this.btnSave = new global::DrasaRia.TControl.TButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnYunTemplate = new global::DrasaRia.TControl.TButton();
            this.axGRDesigner1 = new Axgrdes6Lib.AxGRDesigner();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.panel1.Controls.Add(this.btnYunTemplate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comRowsCount);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnReduction);
            this.panel1.Controls.Add(this.btnClosed);
            this.panel1.Controls.Add(this.btnSaves);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1148, 52);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(385, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(263, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "(A4纸张打印行数建议30-40行，二等分建议10行)";
            // 
            // comRowsCount
            // 
            this.comRowsCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comRowsCount.Font = new System.Drawing.Font("宋体", 11F);
            this.comRowsCount.FormattingEnabled = true;
            this.comRowsCount.Location = new System.Drawing.Point(333, 17);
            this.comRowsCount.Name = "comRowsCount";
            this.comRowsCount.Size = new System.Drawing.Size(46, 23);
            this.comRowsCount.TabIndex = 6;
            this.comRowsCount.SelectedValueChanged += new System.EventHandler(this.comRowsCount_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.Location = new System.Drawing.Point(256, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "打印行数：";
            // 
            // btnReduction
            // 
            this.btnReduction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReduction.FunctionName = null;
            this.btnReduction.Location = new System.Drawing.Point(84, 13);
            this.btnReduction.Name = "btnReduction";
            this.btnReduction.Size = new System.Drawing.Size(74, 28);
            this.btnReduction.TabIndex = 4;
            this.btnReduction.Text = "还原报表";
            this.btnReduction.UseVisualStyleBackColor = true;
            this.btnReduction.Click += new System.EventHandler(this.btnReduction_Click);
            // 
            // btnClosed
            // 
            this.btnClosed.Enabled = false;
            this.btnClosed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClosed.FunctionName = null;
            this.btnClosed.Location = new System.Drawing.Point(1076, 12);
            this.btnClosed.Name = "btnClosed";
            this.btnClosed.Size = new System.Drawing.Size(60, 28);
            this.btnClosed.TabIndex = 3;
            this.btnClosed.Text = "取消";
            this.btnClosed.UseVisualStyleBackColor = true;
            this.btnClosed.Visible = false;
            this.btnClosed.Click += new System.EventHandler(this.btnClosed_Click);
            // 
            // btnSaves
            // 
            this.btnSaves.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaves.FunctionName = null;
            this.btnSaves.Location = new System.Drawing.Point(1010, 12);
            this.btnSaves.Name = "btnSaves";
            this.btnSaves.Size = new System.Drawing.Size(60, 28);
            this.btnSaves.TabIndex = 2;
            this.btnSaves.Text = "另存为";
            this.btnSaves.UseVisualStyleBackColor = true;
            this.btnSaves.Visible = false;
            this.btnSaves.Click += new System.EventHandler(this.btnSaves_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.FunctionName = null;
            this.btnSave.Location = new System.Drawing.Point(12, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 28);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnYunTemplate
            // 
            this.btnYunTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYunTemplate.FunctionName = null;
            this.btnYunTemplate.Location = new System.Drawing.Point(169, 13);
            this.btnYunTemplate.Name = "btnYunTemplate";
            this.btnYunTemplate.Size = new System.Drawing.Size(80, 28);
            this.btnYunTemplate.TabIndex = 8;
            this.btnYunTemplate.Text = "云库模板";
            this.btnYunTemplate.UseVisualStyleBackColor = true;
            this.btnYunTemplate.Click += new System.EventHandler(this.btnYunTemplate_Click);
            // 
            // axGRDesigner1
            // 
            this.axGRDesigner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axGRDesigner1.Enabled = true;
            this.axGRDesigner1.Location = new System.Drawing.Point(0, 52);
            this.axGRDesigner1.Name = "axGRDesigner1";
            this.axGRDesigner1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGRDesigner1.OcxState")));
            this.axGRDesigner1.Size = new System.Drawing.Size(1148, 517);
            this.axGRDesigner1.TabIndex = 1;
            // 
            // FrmGridppReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axGRDesigner1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmGridppReport";
            this.Size = new System.Drawing.Size(1148, 569);
            this.Load += new System.EventHandler(this.FrmGridppReport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Axgrdes6Lib.AxGRDesigner axGRDesigner1;
        private TControl.TButton btnSave;
        private TControl.TButton btnSaves;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private TControl.TButton btnClosed;
        private TControl.TButton btnReduction;
        private System.Windows.Forms.ComboBox comRowsCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private TControl.TButton btnYunTemplate;

    }
}

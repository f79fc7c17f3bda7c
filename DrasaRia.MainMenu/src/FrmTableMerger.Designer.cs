namespace DrasaRia.MainMenu
{
    partial class FrmTableMerger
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOperatingTable = new System.Windows.Forms.Label();
            this.txtOperatingTable = new System.Windows.Forms.TextBox();
            this.lblTargetTable = new System.Windows.Forms.Label();
            this.txtTargetTable = new System.Windows.Forms.TextBox();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // lblOperatingTable
            // 
            this.lblOperatingTable.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOperatingTable.Location = new System.Drawing.Point(10, 25);
            this.lblOperatingTable.Name = "lblOperatingTable";
            this.lblOperatingTable.Size = new System.Drawing.Size(105, 32);
            this.lblOperatingTable.TabIndex = 0;
            this.lblOperatingTable.Text = "操作桌台:";
            this.lblOperatingTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOperatingTable
            // 
            this.txtOperatingTable.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOperatingTable.Location = new System.Drawing.Point(120, 25);
            this.txtOperatingTable.MaxLength = 20;
            this.txtOperatingTable.Name = "txtOperatingTable";
            this.txtOperatingTable.Size = new System.Drawing.Size(250, 32);
            this.txtOperatingTable.TabIndex = 1;
            this.txtOperatingTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTable_KeyDown);
            // 
            // lblTargetTable
            // 
            this.lblTargetTable.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTargetTable.Location = new System.Drawing.Point(10, 75);
            this.lblTargetTable.Name = "lblTargetTable";
            this.lblTargetTable.Size = new System.Drawing.Size(105, 32);
            this.lblTargetTable.TabIndex = 2;
            this.lblTargetTable.Text = "目标桌台:";
            this.lblTargetTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTargetTable
            // 
            this.txtTargetTable.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTargetTable.Location = new System.Drawing.Point(120, 75);
            this.txtTargetTable.MaxLength = 20;
            this.txtTargetTable.Name = "txtTargetTable";
            this.txtTargetTable.Size = new System.Drawing.Size(250, 32);
            this.txtTargetTable.TabIndex = 3;
            this.txtTargetTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTable_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(154)))), ((int)(((byte)(202)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(70, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 46);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(210, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 46);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmTableMerger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 195);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtTargetTable);
            this.Controls.Add(this.lblTargetTable);
            this.Controls.Add(this.txtOperatingTable);
            this.Controls.Add(this.lblOperatingTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmTableMerger";
            this.ShowInTaskbar = false;
            this.Text = "并台";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblOperatingTable;
        private System.Windows.Forms.TextBox txtOperatingTable;
        private System.Windows.Forms.Label lblTargetTable;
        private System.Windows.Forms.TextBox txtTargetTable;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnCancel;
    }
}

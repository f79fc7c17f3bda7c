namespace DrasaRia.MainMenu
{
    partial class UCIdentity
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
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.ucSplitHLine2 = new DrasaRia.TControl.UCSplitHLine();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.BtnReadIdentity = new DrasaRia.TControl.UCButton();
            this.lblIdentity = new System.Windows.Forms.Label();
            this.txtIdentity = new TextBoxWatermark.WatermarkTextBox();
            this.SuspendLayout();
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSplitHLine1.Location = new System.Drawing.Point(0, 0);
            this.ucSplitHLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(688, 1);
            this.ucSplitHLine1.TabIndex = 0;
            this.ucSplitHLine1.TabStop = false;
            // 
            // ucSplitHLine2
            // 
            this.ucSplitHLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine2.Location = new System.Drawing.Point(0, 49);
            this.ucSplitHLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine2.Name = "ucSplitHLine2";
            this.ucSplitHLine2.Size = new System.Drawing.Size(688, 1);
            this.ucSplitHLine2.TabIndex = 0;
            this.ucSplitHLine2.TabStop = false;
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucSplitVLine1.Location = new System.Drawing.Point(0, 1);
            this.ucSplitVLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 48);
            this.ucSplitVLine1.TabIndex = 1;
            this.ucSplitVLine1.TabStop = false;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine2.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSplitVLine2.Location = new System.Drawing.Point(687, 1);
            this.ucSplitVLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 48);
            this.ucSplitVLine2.TabIndex = 2;
            this.ucSplitVLine2.TabStop = false;
            // 
            // BtnReadIdentity
            // 
            this.BtnReadIdentity.BackColor = System.Drawing.Color.White;
            this.BtnReadIdentity.BtnBackColor = System.Drawing.Color.White;
            this.BtnReadIdentity.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnReadIdentity.BtnForeColor = System.Drawing.Color.White;
            this.BtnReadIdentity.BtnText = "读取身份信息 F11";
            this.BtnReadIdentity.ConerRadius = 5;
            this.BtnReadIdentity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReadIdentity.EnabledMouseEffect = false;
            this.BtnReadIdentity.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.BtnReadIdentity.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnReadIdentity.IsRadius = true;
            this.BtnReadIdentity.IsShowRect = true;
            this.BtnReadIdentity.IsShowTips = false;
            this.BtnReadIdentity.Location = new System.Drawing.Point(13, 2);
            this.BtnReadIdentity.Margin = new System.Windows.Forms.Padding(0);
            this.BtnReadIdentity.Name = "BtnReadIdentity";
            this.BtnReadIdentity.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.BtnReadIdentity.RectWidth = 1;
            this.BtnReadIdentity.Size = new System.Drawing.Size(157, 45);
            this.BtnReadIdentity.TabIndex = 3;
            this.BtnReadIdentity.TabStop = false;
            this.BtnReadIdentity.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnReadIdentity.TipsText = "";
            this.BtnReadIdentity.BtnClick += new System.EventHandler(this.BtnReadIdentityClick);
            // 
            // lblIdentity
            // 
            this.lblIdentity.AutoSize = true;
            this.lblIdentity.Location = new System.Drawing.Point(179, 22);
            this.lblIdentity.Name = "lblIdentity";
            this.lblIdentity.Size = new System.Drawing.Size(0, 12);
            this.lblIdentity.TabIndex = 4;
            this.lblIdentity.Visible = false;
            // 
            // txtIdentity
            // 
            this.txtIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIdentity.EmptyTextTip = null;
            this.txtIdentity.Font = new System.Drawing.Font("宋体", 16F);
            this.txtIdentity.Location = new System.Drawing.Point(185, 9);
            this.txtIdentity.Margin = new System.Windows.Forms.Padding(0);
            this.txtIdentity.MaxLength = 50;
            this.txtIdentity.Name = "txtIdentity";
            this.txtIdentity.Size = new System.Drawing.Size(488, 32);
            this.txtIdentity.TabIndex = 5;
            // 
            // UCIdentity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtIdentity);
            this.Controls.Add(this.lblIdentity);
            this.Controls.Add(this.BtnReadIdentity);
            this.Controls.Add(this.ucSplitVLine2);
            this.Controls.Add(this.ucSplitVLine1);
            this.Controls.Add(this.ucSplitHLine2);
            this.Controls.Add(this.ucSplitHLine1);
            this.Name = "UCIdentity";
            this.Size = new System.Drawing.Size(688, 50);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine2;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine1;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine2;
        private DrasaRia.TControl.UCButton BtnReadIdentity;
        private System.Windows.Forms.Label lblIdentity;
        public TextBoxWatermark.WatermarkTextBox txtIdentity;
    }
}

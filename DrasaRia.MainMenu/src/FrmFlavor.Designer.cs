namespace DrasaRia.MainMenu
{
    partial class FrmFlavor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFlavor));
            this.BtnCancel = new DrasaRia.TControl.UCButton();
            this.BtnOk = new DrasaRia.TControl.UCButton();
            this.LblMsg = new System.Windows.Forms.Label();
            this.FlpFlavor = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFlavor = new System.Windows.Forms.Label();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.White;
            this.BtnCancel.BtnBackColor = System.Drawing.Color.White;
            this.BtnCancel.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnCancel.BtnForeColor = System.Drawing.Color.Black;
            this.BtnCancel.BtnText = "取消";
            this.BtnCancel.ConerRadius = 5;
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.EnabledMouseEffect = false;
            this.BtnCancel.FillColor = System.Drawing.Color.White;
            this.BtnCancel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCancel.IsRadius = true;
            this.BtnCancel.IsShowRect = true;
            this.BtnCancel.IsShowTips = false;
            this.BtnCancel.Location = new System.Drawing.Point(436, 671);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.RectColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.BtnCancel.RectWidth = 1;
            this.BtnCancel.Size = new System.Drawing.Size(120, 40);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.TabStop = false;
            this.BtnCancel.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnCancel.TipsText = "";
            this.BtnCancel.BtnClick += new System.EventHandler(this.BtnCancelClick);
            // 
            // BtnOk
            // 
            this.BtnOk.BackColor = System.Drawing.Color.White;
            this.BtnOk.BtnBackColor = System.Drawing.Color.White;
            this.BtnOk.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOk.BtnForeColor = System.Drawing.Color.White;
            this.BtnOk.BtnText = "确定";
            this.BtnOk.ConerRadius = 5;
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.EnabledMouseEffect = false;
            this.BtnOk.FillColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.BtnOk.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnOk.IsRadius = true;
            this.BtnOk.IsShowRect = true;
            this.BtnOk.IsShowTips = false;
            this.BtnOk.Location = new System.Drawing.Point(567, 671);
            this.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.RectColor = System.Drawing.Color.FromArgb(255, 77, 58);
            this.BtnOk.RectWidth = 1;
            this.BtnOk.Size = new System.Drawing.Size(120, 40);
            this.BtnOk.TabIndex = 1;
            this.BtnOk.TabStop = false;
            this.BtnOk.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnOk.TipsText = "";
            this.BtnOk.BtnClick += new System.EventHandler(this.BtnOkClick);
            // 
            // LblMsg
            // 
            this.LblMsg.AutoSize = true;
            this.LblMsg.Font = new System.Drawing.Font("宋体", 10F);
            this.LblMsg.ForeColor = System.Drawing.Color.Red;
            this.LblMsg.Location = new System.Drawing.Point(21, 324);
            this.LblMsg.Name = "LblMsg";
            this.LblMsg.Size = new System.Drawing.Size(0, 14);
            this.LblMsg.TabIndex = 3;
            // 
            // FlpFlavor
            // 
            this.FlpFlavor.Location = new System.Drawing.Point(0, 45);
            this.FlpFlavor.Margin = new System.Windows.Forms.Padding(0);
            this.FlpFlavor.Name = "FlpFlavor";
            this.FlpFlavor.Size = new System.Drawing.Size(720, 610);
            this.FlpFlavor.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblFlavor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(720, 45);
            this.panel1.TabIndex = 5;
            // 
            // lblFlavor
            // 
            this.lblFlavor.BackColor = System.Drawing.Color.FromArgb(68, 99, 179);
            this.lblFlavor.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFlavor.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFlavor.ForeColor = System.Drawing.Color.White;
            this.lblFlavor.Location = new System.Drawing.Point(0, 0);
            this.lblFlavor.Margin = new System.Windows.Forms.Padding(1);
            this.lblFlavor.Name = "lblFlavor";
            this.lblFlavor.Size = new System.Drawing.Size(720, 45);
            this.lblFlavor.TabIndex = 0;
            this.lblFlavor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.ucSplitHLine1.Location = new System.Drawing.Point(1, 659);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(720, 1);
            this.ucSplitHLine1.TabIndex = 6;
            this.ucSplitHLine1.TabStop = false;
            // 
            // FrmFlavor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 720);
            this.Controls.Add(this.ucSplitHLine1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FlpFlavor);
            this.Controls.Add(this.LblMsg);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmFlavor";
            this.Text = "FrmBeautyCust";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DrasaRia.TControl.UCButton BtnOk;
        private DrasaRia.TControl.UCButton BtnCancel;
        private System.Windows.Forms.Label LblMsg;
        private System.Windows.Forms.FlowLayoutPanel FlpFlavor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFlavor;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
    }
}

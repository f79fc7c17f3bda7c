namespace DrasaRia.MainMenu
{
    partial class ComboList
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
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitHLine2 = new DrasaRia.TControl.UCSplitHLine();
            this.FlyPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.SuspendLayout();
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine2.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSplitVLine2.Location = new System.Drawing.Point(299, 0);
            this.ucSplitVLine2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 39);
            this.ucSplitVLine2.TabIndex = 4;
            this.ucSplitVLine2.TabStop = false;
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucSplitVLine1.Location = new System.Drawing.Point(0, 0);
            this.ucSplitVLine1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 39);
            this.ucSplitVLine1.TabIndex = 3;
            this.ucSplitVLine1.TabStop = false;
            // 
            // ucSplitHLine2
            // 
            this.ucSplitHLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine2.Location = new System.Drawing.Point(0, 39);
            this.ucSplitHLine2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ucSplitHLine2.Name = "ucSplitHLine2";
            this.ucSplitHLine2.Size = new System.Drawing.Size(300, 1);
            this.ucSplitHLine2.TabIndex = 1;
            this.ucSplitHLine2.TabStop = false;
            // 
            // FlyPanel
            // 
            this.FlyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlyPanel.Location = new System.Drawing.Point(1, 0);
            this.FlyPanel.Margin = new System.Windows.Forms.Padding(0);
            this.FlyPanel.Name = "FlyPanel";
            this.FlyPanel.Size = new System.Drawing.Size(298, 39);
            this.FlyPanel.TabIndex = 5;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSplitHLine1.Location = new System.Drawing.Point(1, 0);
            this.ucSplitHLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(298, 1);
            this.ucSplitHLine1.TabIndex = 0;
            this.ucSplitHLine1.TabStop = false;
            // 
            // ComboList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucSplitHLine1);
            this.Controls.Add(this.FlyPanel);
            this.Controls.Add(this.ucSplitVLine2);
            this.Controls.Add(this.ucSplitVLine1);
            this.Controls.Add(this.ucSplitHLine2);
            this.Name = "ComboList";
            this.Size = new System.Drawing.Size(300, 40);
            this.ResumeLayout(false);
        }

        private DrasaRia.TControl.UCSplitHLine ucSplitHLine2;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine1;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine2;
        private System.Windows.Forms.FlowLayoutPanel FlyPanel;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
    }
}

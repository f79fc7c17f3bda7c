using System;
using System.Windows.Forms;
using DrasaRia.TControl;
using DrasaRia.SysManage.Entity;
using DrasaRia.Device;

namespace DrasaRia.MainMenu
{
    partial class UCTakeWeightQty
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
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.BtnReset = new DrasaRia.TControl.UCButton();
            this.BtnRemove = new DrasaRia.TControl.UCButton();
            this.BtnStableWeight = new DrasaRia.TControl.UCImgButton();
            this.lblWeightTitle = new System.Windows.Forms.Label();
            this.PanelWeight = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnRetailWholesale = new DrasaRia.TControl.UCImgButton();
            this.PanelWeight.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("Arial", 34F, System.Drawing.FontStyle.Bold);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(196)))), ((int)(((byte)(65)))));
            this.lblPrice.Location = new System.Drawing.Point(165, 32);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(114, 54);
            this.lblPrice.TabIndex = 4;
            this.lblPrice.Text = "0.00";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Font = new System.Drawing.Font("Arial", 34F, System.Drawing.FontStyle.Bold);
            this.lblWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(196)))), ((int)(((byte)(65)))));
            this.lblWeight.Location = new System.Drawing.Point(4, 32);
            this.lblWeight.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(114, 54);
            this.lblWeight.TabIndex = 0;
            this.lblWeight.Text = "0.00";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnReset
            // 
            this.BtnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnReset.BackColor = System.Drawing.Color.White;
            this.BtnReset.BtnBackColor = System.Drawing.Color.White;
            this.BtnReset.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnReset.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(74)))), ((int)(((byte)(141)))));
            this.BtnReset.BtnText = "归零";
            this.BtnReset.ConerRadius = 10;
            this.BtnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReset.EnabledMouseEffect = false;
            this.BtnReset.FillColor = System.Drawing.Color.White;
            this.BtnReset.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnReset.IsRadius = true;
            this.BtnReset.IsShowRect = true;
            this.BtnReset.IsShowTips = false;
            this.BtnReset.Location = new System.Drawing.Point(315, 5);
            this.BtnReset.Margin = new System.Windows.Forms.Padding(0);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.RectColor = System.Drawing.Color.White;
            this.BtnReset.RectWidth = 1;
            this.BtnReset.Size = new System.Drawing.Size(54, 35);
            this.BtnReset.TabIndex = 5;
            this.BtnReset.TabStop = false;
            this.BtnReset.TipsColor = System.Drawing.Color.White;
            this.BtnReset.TipsText = "";
            this.BtnReset.BtnClick += new System.EventHandler(this.BtnResetClick);
            // 
            // BtnRemove
            // 
            this.BtnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnRemove.BackColor = System.Drawing.Color.White;
            this.BtnRemove.BtnBackColor = System.Drawing.Color.White;
            this.BtnRemove.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRemove.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(74)))), ((int)(((byte)(141)))));
            this.BtnRemove.BtnText = "去皮";
            this.BtnRemove.ConerRadius = 10;
            this.BtnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRemove.EnabledMouseEffect = false;
            this.BtnRemove.FillColor = System.Drawing.Color.White;
            this.BtnRemove.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnRemove.IsRadius = true;
            this.BtnRemove.IsShowRect = true;
            this.BtnRemove.IsShowTips = false;
            this.BtnRemove.Location = new System.Drawing.Point(315, 45);
            this.BtnRemove.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.RectColor = System.Drawing.Color.White;
            this.BtnRemove.RectWidth = 1;
            this.BtnRemove.Size = new System.Drawing.Size(54, 35);
            this.BtnRemove.TabIndex = 6;
            this.BtnRemove.TabStop = false;
            this.BtnRemove.TipsColor = System.Drawing.Color.White;
            this.BtnRemove.TipsText = "";
            this.BtnRemove.BtnClick += new System.EventHandler(this.BtnRemoveClick);
            // 
            // BtnStableWeight
            // 
            this.BtnStableWeight.BackColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnStableWeight.BtnForeColor = System.Drawing.Color.Black;
            this.BtnStableWeight.BtnText = "稳重";
            this.BtnStableWeight.ConerRadius = 1;
            this.BtnStableWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnStableWeight.EnabledMouseEffect = true;
            this.BtnStableWeight.FillColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnStableWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnStableWeight.Image = global::DrasaRia.MainMenu.ResourceMain.twGray;
            this.BtnStableWeight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnStableWeight.IsRadius = false;
            this.BtnStableWeight.IsShowRect = false;
            this.BtnStableWeight.IsShowTips = false;
            this.BtnStableWeight.Location = new System.Drawing.Point(5, 9);
            this.BtnStableWeight.Margin = new System.Windows.Forms.Padding(0);
            this.BtnStableWeight.Name = "BtnStableWeight";
            this.BtnStableWeight.RectColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.RectWidth = 0;
            this.BtnStableWeight.Size = new System.Drawing.Size(57, 22);
            this.BtnStableWeight.TabIndex = 0;
            this.BtnStableWeight.TabStop = false;
            this.BtnStableWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnStableWeight.TipsColor = System.Drawing.Color.Black;
            this.BtnStableWeight.TipsText = "";
            // 
            // lblWeightTitle
            // 
            this.lblWeightTitle.AutoSize = true;
            this.lblWeightTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightTitle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lblWeightTitle.ForeColor = System.Drawing.Color.White;
            this.lblWeightTitle.Location = new System.Drawing.Point(65, 11);
            this.lblWeightTitle.Name = "lblWeightTitle";
            this.lblWeightTitle.Size = new System.Drawing.Size(75, 19);
            this.lblWeightTitle.TabIndex = 3;
            this.lblWeightTitle.Text = "重量(千克)";
            // 
            // PanelWeight
            // 
            this.PanelWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.PanelWeight.Controls.Add(this.BtnRetailWholesale);
            this.PanelWeight.Controls.Add(this.label1);
            this.PanelWeight.Controls.Add(this.lblWeightTitle);
            this.PanelWeight.Controls.Add(this.lblPrice);
            this.PanelWeight.Controls.Add(this.BtnRemove);
            this.PanelWeight.Controls.Add(this.BtnReset);
            this.PanelWeight.Controls.Add(this.lblWeight);
            this.PanelWeight.Controls.Add(this.BtnStableWeight);
            this.PanelWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWeight.Location = new System.Drawing.Point(0, 0);
            this.PanelWeight.Margin = new System.Windows.Forms.Padding(0);
            this.PanelWeight.Name = "PanelWeight";
            this.PanelWeight.Size = new System.Drawing.Size(372, 85);
            this.PanelWeight.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(193, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 19);
            this.label1.TabIndex = 7;
            this.label1.Text = "金额(元)";
            // 
            // BtnRetailWholesale
            // 
            this.BtnRetailWholesale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnRetailWholesale.BackColor = System.Drawing.Color.Transparent;
            this.BtnRetailWholesale.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnRetailWholesale.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.BtnRetailWholesale.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(111)))), ((int)(((byte)(23)))));
            this.BtnRetailWholesale.BtnText = "零售";
            this.BtnRetailWholesale.ConerRadius = 1;
            this.BtnRetailWholesale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRetailWholesale.EnabledMouseEffect = true;
            this.BtnRetailWholesale.FillColor = System.Drawing.Color.Transparent;
            this.BtnRetailWholesale.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnRetailWholesale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnRetailWholesale.Image = null;
            this.BtnRetailWholesale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnRetailWholesale.IsRadius = false;
            this.BtnRetailWholesale.IsShowRect = false;
            this.BtnRetailWholesale.IsShowTips = false;
            this.BtnRetailWholesale.Location = new System.Drawing.Point(267, 6);
            this.BtnRetailWholesale.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRetailWholesale.Name = "BtnRetailWholesale";
            this.BtnRetailWholesale.RectColor = System.Drawing.Color.Transparent;
            this.BtnRetailWholesale.RectWidth = 0;
            this.BtnRetailWholesale.Size = new System.Drawing.Size(45, 30);
            this.BtnRetailWholesale.TabIndex = 8;
            this.BtnRetailWholesale.TabStop = false;
            this.BtnRetailWholesale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnRetailWholesale.TipsColor = System.Drawing.Color.Black;
            this.BtnRetailWholesale.TipsText = "";
            this.BtnRetailWholesale.BtnClick += new System.EventHandler(this.BtnRetailWholesaleClick);
            // 
            // UCTakeWeightQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Controls.Add(this.PanelWeight);
            this.MinimumSize = new System.Drawing.Size(0, 80);
            this.Name = "UCTakeWeightQty";
            this.Size = new System.Drawing.Size(372, 85);
            this.PanelWeight.ResumeLayout(false);
            this.PanelWeight.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private UCImgButton BtnStableWeight;
        public System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblWeightTitle;
        public System.Windows.Forms.Label lblPrice;
        private UCButton BtnReset;
        private UCButton BtnRemove;
        private Panel PanelWeight;
        private Label label1;
        public UCImgButton BtnRetailWholesale;
    }

}

namespace DrasaRia.MainMenu
{
    using DrasaRia.TControl;
    using System.Windows.Forms;
    using System.Drawing;

    partial class TakeWeightCust
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpCust;
        private Panel pContinuWeight;
        private Panel pStableWeight;
        private UCImgButton BtnStableWeight;
        private UCImgButton BtnContinuWeight;
        private UCImgButton BtnNetWeight;
        private Panel PanelWeight;
        private Label lblUnit;
        private UCImgButton BtnRemove;
        private UCImgButton BtnReset;
        private UCImgButton BtnRetailWholesale;
        private Panel panelRetail;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel1;
        public Label lblWeight;
        private UCImgButton BtnNoStableWeight;
        private UCImgButton BtnNoContinuWeight;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpCust = new System.Windows.Forms.TableLayoutPanel();
            this.pContinuWeight = new System.Windows.Forms.Panel();
            this.BtnContinuWeight = new TControl.UCImgButton();
            this.pStableWeight = new System.Windows.Forms.Panel();
            this.BtnStableWeight = new DrasaRia.TControl.UCImgButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.BtnReset = new TControl.UCImgButton();
            this.BtnRemove = new DrasaRia.TControl.UCImgButton();
            this.PanelWeight = new System.Windows.Forms.Panel();
            this.BtnNetWeight = new DrasaRia.TControl.UCImgButton();
            this.lblWeight = new System.Windows.Forms.Label();
            this.panelRetail = new System.Windows.Forms.Panel();
            this.BtnRetailWholesale = new DrasaRia.TControl.UCImgButton();
            this.BtnNoStableWeight = new DrasaRia.TControl.UCImgButton();
            this.BtnNoContinuWeight = new DrasaRia.TControl.UCImgButton();
            this.tlpCust.SuspendLayout();
            this.pContinuWeight.SuspendLayout();
            this.pStableWeight.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.PanelWeight.SuspendLayout();
            this.panelRetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCust
            // 
            this.tlpCust.ColumnCount = 2;
            this.tlpCust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.07692F));
            this.tlpCust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76.92308F));
            this.tlpCust.Controls.Add(this.pContinuWeight, 0, 1);
            this.tlpCust.Controls.Add(this.pStableWeight, 0, 0);
            this.tlpCust.Controls.Add(this.panel3, 1, 2);
            this.tlpCust.Controls.Add(this.PanelWeight, 1, 0);
            this.tlpCust.Controls.Add(this.panelRetail, 0, 2);
            this.tlpCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCust.Location = new System.Drawing.Point(0, 0);
            this.tlpCust.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCust.Name = "tlpCust";
            this.tlpCust.RowCount = 3;
            this.tlpCust.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCust.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCust.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCust.Size = new System.Drawing.Size(372, 106);
            this.tlpCust.TabIndex = 9;
            // 
            // pContinuWeight
            // 
            this.pContinuWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.pContinuWeight.Controls.Add(this.BtnNoContinuWeight);
            this.pContinuWeight.Controls.Add(this.BtnContinuWeight);
            this.pContinuWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pContinuWeight.Location = new System.Drawing.Point(0, 35);
            this.pContinuWeight.Margin = new System.Windows.Forms.Padding(0);
            this.pContinuWeight.Name = "pContinuWeight";
            this.pContinuWeight.Size = new System.Drawing.Size(85, 35);
            this.pContinuWeight.TabIndex = 2;
            // 
            // BtnContinuWeight
            // 
            this.BtnContinuWeight.BackColor = System.Drawing.Color.Transparent;
            this.BtnContinuWeight.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnContinuWeight.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnContinuWeight.BtnForeColor = System.Drawing.Color.Black;
            this.BtnContinuWeight.BtnText = "连续";
            this.BtnContinuWeight.ConerRadius = 1;
            this.BtnContinuWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnContinuWeight.EnabledMouseEffect = true;
            this.BtnContinuWeight.FillColor = System.Drawing.Color.Transparent;
            this.BtnContinuWeight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnContinuWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnContinuWeight.Image = ResourceMain.twYellow;
            this.BtnContinuWeight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnContinuWeight.IsRadius = false;
            this.BtnContinuWeight.IsShowRect = false;
            this.BtnContinuWeight.IsShowTips = false;
            this.BtnContinuWeight.Location = new System.Drawing.Point(6, 6);
            this.BtnContinuWeight.Margin = new System.Windows.Forms.Padding(0);
            this.BtnContinuWeight.Name = "BtnContinuWeight";
            this.BtnContinuWeight.RectColor = System.Drawing.Color.Transparent;
            this.BtnContinuWeight.RectWidth = 0;
            this.BtnContinuWeight.Size = new System.Drawing.Size(57, 22);
            this.BtnContinuWeight.TabIndex = 1;
            this.BtnContinuWeight.TabStop = false;
            this.BtnContinuWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnContinuWeight.TipsColor = System.Drawing.Color.Black;
            this.BtnContinuWeight.TipsText = "";
            this.BtnContinuWeight.BtnClick += new System.EventHandler(this.BtnContinuWeightClick);
            // 
            // pStableWeight
            // 
            this.pStableWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.pStableWeight.Controls.Add(this.BtnNoStableWeight);
            this.pStableWeight.Controls.Add(this.BtnStableWeight);
            this.pStableWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pStableWeight.Location = new System.Drawing.Point(0, 0);
            this.pStableWeight.Margin = new System.Windows.Forms.Padding(0);
            this.pStableWeight.Name = "pStableWeight";
            this.pStableWeight.Size = new System.Drawing.Size(85, 35);
            this.pStableWeight.TabIndex = 1;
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
            this.BtnStableWeight.Image = ResourceMain.twYellow;
            this.BtnStableWeight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnStableWeight.IsRadius = false;
            this.BtnStableWeight.IsShowRect = false;
            this.BtnStableWeight.IsShowTips = false;
            this.BtnStableWeight.Location = new System.Drawing.Point(6, 6);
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
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(85, 70);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(287, 36);
            this.panel3.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.lblUnit, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnReset, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnRemove, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(287, 36);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblUnit
            // 
            this.lblUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnit.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(205)))));
            this.lblUnit.Location = new System.Drawing.Point(190, 0);
            this.lblUnit.Margin = new System.Windows.Forms.Padding(0);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(97, 36);
            this.lblUnit.TabIndex = 1;
            this.lblUnit.Text = "千克";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnReset
            // 
            this.BtnReset.BackColor = System.Drawing.Color.Transparent;
            this.BtnReset.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnReset.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnReset.BtnForeColor = System.Drawing.Color.Black;
            this.BtnReset.BtnText = "归零";
            this.BtnReset.ConerRadius = 1;
            this.BtnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnReset.EnabledMouseEffect = true;
            this.BtnReset.FillColor = System.Drawing.Color.Transparent;
            this.BtnReset.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnReset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnReset.Image = null;
            this.BtnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnReset.IsRadius = false;
            this.BtnReset.IsShowRect = false;
            this.BtnReset.IsShowTips = false;
            this.BtnReset.Location = new System.Drawing.Point(0, 0);
            this.BtnReset.Margin = new System.Windows.Forms.Padding(0);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.RectColor = System.Drawing.Color.Transparent;
            this.BtnReset.RectWidth = 0;
            this.BtnReset.Size = new System.Drawing.Size(95, 36);
            this.BtnReset.TabIndex = 2;
            this.BtnReset.TabStop = false;
            this.BtnReset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnReset.TipsColor = System.Drawing.Color.Black;
            this.BtnReset.TipsText = "";
            this.BtnReset.BtnClick += new System.EventHandler(this.BtnResetClick);
            // 
            // BtnRemove
            // 
            this.BtnRemove.BackColor = System.Drawing.Color.Transparent;
            this.BtnRemove.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnRemove.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnRemove.BtnForeColor = System.Drawing.Color.Black;
            this.BtnRemove.BtnText = "去皮";
            this.BtnRemove.ConerRadius = 1;
            this.BtnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnRemove.EnabledMouseEffect = true;
            this.BtnRemove.FillColor = System.Drawing.Color.Transparent;
            this.BtnRemove.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnRemove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnRemove.Image = null;
            this.BtnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnRemove.IsRadius = false;
            this.BtnRemove.IsShowRect = false;
            this.BtnRemove.IsShowTips = false;
            this.BtnRemove.Location = new System.Drawing.Point(95, 0);
            this.BtnRemove.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.RectColor = System.Drawing.Color.Transparent;
            this.BtnRemove.RectWidth = 0;
            this.BtnRemove.Size = new System.Drawing.Size(95, 36);
            this.BtnRemove.TabIndex = 3;
            this.BtnRemove.TabStop = false;
            this.BtnRemove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnRemove.TipsColor = System.Drawing.Color.Black;
            this.BtnRemove.TipsText = "";
            this.BtnRemove.BtnClick += new System.EventHandler(this.BtnRemoveClick);
            // 
            // PanelWeight
            // 
            this.PanelWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.PanelWeight.Controls.Add(this.BtnNetWeight);
            this.PanelWeight.Controls.Add(this.lblWeight);
            this.PanelWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWeight.Location = new System.Drawing.Point(85, 0);
            this.PanelWeight.Margin = new System.Windows.Forms.Padding(0);
            this.PanelWeight.Name = "PanelWeight";
            this.tlpCust.SetRowSpan(this.PanelWeight, 2);
            this.PanelWeight.Size = new System.Drawing.Size(287, 70);
            this.PanelWeight.TabIndex = 3;
            // 
            // BtnNetWeight
            // 
            this.BtnNetWeight.BackColor = System.Drawing.Color.Transparent;
            this.BtnNetWeight.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnNetWeight.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnNetWeight.BtnForeColor = System.Drawing.Color.Black;
            this.BtnNetWeight.BtnText = "净重";
            this.BtnNetWeight.ConerRadius = 1;
            this.BtnNetWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNetWeight.EnabledMouseEffect = true;
            this.BtnNetWeight.FillColor = System.Drawing.Color.Transparent;
            this.BtnNetWeight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnNetWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnNetWeight.Image = ResourceMain.twGray;
            this.BtnNetWeight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnNetWeight.IsRadius = false;
            this.BtnNetWeight.IsShowRect = false;
            this.BtnNetWeight.IsShowTips = false;
            this.BtnNetWeight.Location = new System.Drawing.Point(226, 6);
            this.BtnNetWeight.Margin = new System.Windows.Forms.Padding(0);
            this.BtnNetWeight.Name = "BtnNetWeight";
            this.BtnNetWeight.RectColor = System.Drawing.Color.Transparent;
            this.BtnNetWeight.RectWidth = 0;
            this.BtnNetWeight.Size = new System.Drawing.Size(57, 22);
            this.BtnNetWeight.TabIndex = 1;
            this.BtnNetWeight.TabStop = false;
            this.BtnNetWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnNetWeight.TipsColor = System.Drawing.Color.Black;
            this.BtnNetWeight.TipsText = "";
            this.BtnNetWeight.Visible = false;
            // 
            // lblWeight
            // 
            this.lblWeight.Font = new System.Drawing.Font("微软雅黑", 42F, System.Drawing.FontStyle.Bold);
            this.lblWeight.ForeColor = System.Drawing.Color.Black;
            this.lblWeight.Location = new System.Drawing.Point(29, 3);
            this.lblWeight.Margin = new System.Windows.Forms.Padding(1);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(226, 63);
            this.lblWeight.TabIndex = 0;
            this.lblWeight.Text = "00.000";
            // 
            // panelRetail
            // 
            this.panelRetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(225)))), ((int)(((byte)(245)))));
            this.panelRetail.Controls.Add(this.BtnRetailWholesale);
            this.panelRetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRetail.Location = new System.Drawing.Point(0, 70);
            this.panelRetail.Margin = new System.Windows.Forms.Padding(0);
            this.panelRetail.Name = "panelRetail";
            this.panelRetail.Size = new System.Drawing.Size(85, 36);
            this.panelRetail.TabIndex = 4;
            // 
            // BtnRetailWholesale
            // 
            this.BtnRetailWholesale.BackColor = System.Drawing.Color.Transparent;
            this.BtnRetailWholesale.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnRetailWholesale.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.BtnRetailWholesale.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(111)))), ((int)(((byte)(23)))));
            this.BtnRetailWholesale.BtnText = "零  售";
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
            this.BtnRetailWholesale.Location = new System.Drawing.Point(7, 1);
            this.BtnRetailWholesale.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRetailWholesale.Name = "BtnRetailWholesale";
            this.BtnRetailWholesale.RectColor = System.Drawing.Color.Transparent;
            this.BtnRetailWholesale.RectWidth = 0;
            this.BtnRetailWholesale.Size = new System.Drawing.Size(60, 30);
            this.BtnRetailWholesale.TabIndex = 5;
            this.BtnRetailWholesale.TabStop = false;
            this.BtnRetailWholesale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnRetailWholesale.TipsColor = System.Drawing.Color.Black;
            this.BtnRetailWholesale.TipsText = "";
            this.BtnRetailWholesale.BtnClick += new System.EventHandler(this.BtnRetailWholesaleClick);
            // 
            // BtnNoStableWeight
            // 
            this.BtnNoStableWeight.BackColor = System.Drawing.Color.Transparent;
            this.BtnNoStableWeight.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnNoStableWeight.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnNoStableWeight.BtnForeColor = System.Drawing.Color.Black;
            this.BtnNoStableWeight.BtnText = "稳重";
            this.BtnNoStableWeight.ConerRadius = 1;
            this.BtnNoStableWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNoStableWeight.EnabledMouseEffect = true;
            this.BtnNoStableWeight.FillColor = System.Drawing.Color.Transparent;
            this.BtnNoStableWeight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnNoStableWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnNoStableWeight.Image = ResourceMain.twGray;
            this.BtnNoStableWeight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnNoStableWeight.IsRadius = false;
            this.BtnNoStableWeight.IsShowRect = false;
            this.BtnNoStableWeight.IsShowTips = false;
            this.BtnNoStableWeight.Location = new System.Drawing.Point(6, 6);
            this.BtnNoStableWeight.Margin = new System.Windows.Forms.Padding(0);
            this.BtnNoStableWeight.Name = "BtnNoStableWeight";
            this.BtnNoStableWeight.RectColor = System.Drawing.Color.Transparent;
            this.BtnNoStableWeight.RectWidth = 0;
            this.BtnNoStableWeight.Size = new System.Drawing.Size(57, 22);
            this.BtnNoStableWeight.TabIndex = 2;
            this.BtnNoStableWeight.TabStop = false;
            this.BtnNoStableWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnNoStableWeight.TipsColor = System.Drawing.Color.Black;
            this.BtnNoStableWeight.TipsText = "";
            // 
            // BtnNoContinuWeight
            // 
            this.BtnNoContinuWeight.BackColor = System.Drawing.Color.Transparent;
            this.BtnNoContinuWeight.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnNoContinuWeight.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnNoContinuWeight.BtnForeColor = System.Drawing.Color.Black;
            this.BtnNoContinuWeight.BtnText = "连续";
            this.BtnNoContinuWeight.ConerRadius = 1;
            this.BtnNoContinuWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNoContinuWeight.EnabledMouseEffect = true;
            this.BtnNoContinuWeight.FillColor = System.Drawing.Color.Transparent;
            this.BtnNoContinuWeight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnNoContinuWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnNoContinuWeight.Image = ResourceMain.twGray;
            this.BtnNoContinuWeight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnNoContinuWeight.IsRadius = false;
            this.BtnNoContinuWeight.IsShowRect = false;
            this.BtnNoContinuWeight.IsShowTips = false;
            this.BtnNoContinuWeight.Location = new System.Drawing.Point(6, 6);
            this.BtnNoContinuWeight.Margin = new System.Windows.Forms.Padding(0);
            this.BtnNoContinuWeight.Name = "BtnNoContinuWeight";
            this.BtnNoContinuWeight.RectColor = System.Drawing.Color.Transparent;
            this.BtnNoContinuWeight.RectWidth = 0;
            this.BtnNoContinuWeight.Size = new System.Drawing.Size(57, 22);
            this.BtnNoContinuWeight.TabIndex = 2;
            this.BtnNoContinuWeight.TabStop = false;
            this.BtnNoContinuWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnNoContinuWeight.TipsColor = System.Drawing.Color.Black;
            this.BtnNoContinuWeight.TipsText = "";
            // 
            // UCTakeWeight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.Controls.Add(this.tlpCust);
            this.MinimumSize = new System.Drawing.Size(0, 80);
            this.Name = "UCTakeWeight";
            this.Size = new System.Drawing.Size(372, 106);
            this.tlpCust.ResumeLayout(false);
            this.pContinuWeight.ResumeLayout(false);
            this.pStableWeight.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.PanelWeight.ResumeLayout(false);
            this.panelRetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

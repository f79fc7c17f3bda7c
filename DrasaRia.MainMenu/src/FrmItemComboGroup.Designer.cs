namespace DrasaRia.MainMenu
{
    partial class FrmItemComboGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmItemComboGroup));
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucSplitVLine4 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitlChoice = new System.Windows.Forms.Label();
            this.lblTtitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TableCenter = new System.Windows.Forms.TableLayoutPanel();
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine3 = new DrasaRia.TControl.UCSplitVLine();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel1.SetColumnSpan(this.panel4, 3);
            this.panel4.Controls.Add(this.ucSplitVLine4);
            this.panel4.Controls.Add(this.ucSplitVLine1);
            this.panel4.Controls.Add(this.btnCancel);
            this.panel4.Controls.Add(this.btnOK);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 708);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(860, 60);
            this.panel4.TabIndex = 4;
            // 
            // ucSplitVLine4
            // 
            this.ucSplitVLine4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine4.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSplitVLine4.Location = new System.Drawing.Point(859, 0);
            this.ucSplitVLine4.Name = "ucSplitVLine4";
            this.ucSplitVLine4.Size = new System.Drawing.Size(1, 60);
            this.ucSplitVLine4.TabIndex = 10;
            this.ucSplitVLine4.TabStop = false;
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucSplitVLine1.Location = new System.Drawing.Point(0, 0);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 60);
            this.ucSplitVLine1.TabIndex = 9;
            this.ucSplitVLine1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Silver;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.Location = new System.Drawing.Point(596, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 50);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消Esc";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(725, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 50);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(103)))), ((int)(((byte)(185)))));
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.lblTitlChoice);
            this.panel1.Controls.Add(this.lblTtitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(860, 45);
            this.panel1.TabIndex = 2;
            // 
            // lblTitlChoice
            // 
            this.lblTitlChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitlChoice.AutoSize = true;
            this.lblTitlChoice.BackColor = System.Drawing.Color.Transparent;
            this.lblTitlChoice.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitlChoice.ForeColor = System.Drawing.Color.White;
            this.lblTitlChoice.Location = new System.Drawing.Point(620, 14);
            this.lblTitlChoice.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblTitlChoice.Name = "lblTitlChoice";
            this.lblTitlChoice.Size = new System.Drawing.Size(253, 19);
            this.lblTitlChoice.TabIndex = 1;
            this.lblTitlChoice.Text = "套餐包含10份商品，已选10";
            // 
            // lblTtitle
            // 
            this.lblTtitle.AutoSize = true;
            this.lblTtitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTtitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblTtitle.ForeColor = System.Drawing.Color.White;
            this.lblTtitle.Location = new System.Drawing.Point(12, 9);
            this.lblTtitle.Name = "lblTtitle";
            this.lblTtitle.Size = new System.Drawing.Size(60, 24);
            this.lblTtitle.TabIndex = 0;
            this.lblTtitle.Text = "套餐";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.TableCenter, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitVLine2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitVLine3, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(860, 768);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // TableCenter
            // 
            this.TableCenter.AutoScroll = true;
            this.TableCenter.ColumnCount = 1;
            this.TableCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableCenter.Location = new System.Drawing.Point(1, 45);
            this.TableCenter.Margin = new System.Windows.Forms.Padding(0);
            this.TableCenter.Name = "TableCenter";
            this.TableCenter.RowCount = 1;
            this.TableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableCenter.Size = new System.Drawing.Size(858, 663);
            this.TableCenter.TabIndex = 5;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine2.Location = new System.Drawing.Point(0, 45);
            this.ucSplitVLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 663);
            this.ucSplitVLine2.TabIndex = 6;
            this.ucSplitVLine2.TabStop = false;
            // 
            // ucSplitVLine3
            // 
            this.ucSplitVLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine3.Location = new System.Drawing.Point(859, 45);
            this.ucSplitVLine3.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine3.Name = "ucSplitVLine3";
            this.ucSplitVLine3.Size = new System.Drawing.Size(1, 663);
            this.ucSplitVLine3.TabIndex = 7;
            this.ucSplitVLine3.TabStop = false;
            // 
            // FrmItemComboGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(860, 768);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmItemComboGroup";
            this.Text = "套餐";
            this.Load += new System.EventHandler(this.FrmItemComboGroup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmItemComboGroup_KeyDown);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private DrasaRia.TControl.TButton btnCancel;
        private DrasaRia.TControl.TButton btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitlChoice;
        private System.Windows.Forms.Label lblTtitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel TableCenter;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine2;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine3;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine4;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine1;
    }
}

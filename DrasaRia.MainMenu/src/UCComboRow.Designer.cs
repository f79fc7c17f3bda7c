namespace DrasaRia.MainMenu
{
    partial class UCComboRow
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
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.lblItemNameCode = new System.Windows.Forms.Label();
            this.TableBody = new System.Windows.Forms.TableLayoutPanel();
            this.BtnReduce = new DrasaRia.TControl.UCImgButton();
            this.PanelBody = new System.Windows.Forms.Panel();
            this.BtnTips = new DrasaRia.TControl.UCButton();
            this.ucH = new DrasaRia.TControl.UCSplitHLine();
            this.ucV = new DrasaRia.TControl.UCSplitVLine();
            this.BtnAdd = new DrasaRia.TControl.UCImgButton();
            this.ucSplitHLine2 = new DrasaRia.TControl.UCSplitHLine();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.TableBody.SuspendLayout();
            this.PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.AutoSize = true;
            this.lblSalesPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesPrice.Font = new System.Drawing.Font("宋体", 14F);
            this.lblSalesPrice.ForeColor = System.Drawing.Color.Black;
            this.lblSalesPrice.Location = new System.Drawing.Point(4, 65);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(47, 19);
            this.lblSalesPrice.TabIndex = 3;
            this.lblSalesPrice.Text = "售价";
            // 
            // lblItemNameCode
            // 
            this.lblItemNameCode.BackColor = System.Drawing.Color.Transparent;
            this.lblItemNameCode.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblItemNameCode.ForeColor = System.Drawing.Color.Black;
            this.lblItemNameCode.Location = new System.Drawing.Point(4, 4);
            this.lblItemNameCode.Name = "lblItemNameCode";
            this.lblItemNameCode.Size = new System.Drawing.Size(113, 61);
            this.lblItemNameCode.TabIndex = 1;
            this.lblItemNameCode.Text = "商品名称";
            // 
            // TableBody
            // 
            this.TableBody.ColumnCount = 3;
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableBody.Controls.Add(this.BtnReduce, 0, 1);
            this.TableBody.Controls.Add(this.PanelBody, 0, 0);
            this.TableBody.Controls.Add(this.ucV, 1, 1);
            this.TableBody.Controls.Add(this.BtnAdd, 2, 1);
            this.TableBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableBody.Location = new System.Drawing.Point(0, 0);
            this.TableBody.Margin = new System.Windows.Forms.Padding(0);
            this.TableBody.Name = "TableBody";
            this.TableBody.RowCount = 2;
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableBody.Size = new System.Drawing.Size(158, 128);
            this.TableBody.TabIndex = 310;
            // 
            // BtnReduce
            // 
            this.BtnReduce.BackColor = System.Drawing.Color.White;
            this.BtnReduce.BtnBackColor = System.Drawing.Color.White;
            this.BtnReduce.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.BtnReduce.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnReduce.BtnText = "";
            this.BtnReduce.ConerRadius = 5;
            this.BtnReduce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReduce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnReduce.EnabledMouseEffect = false;
            this.BtnReduce.FillColor = System.Drawing.Color.White;
            this.BtnReduce.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnReduce.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnReduce.Image = global::DrasaRia.MainMenu.Properties.Resources.combo_jian;
            this.BtnReduce.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnReduce.IsRadius = false;
            this.BtnReduce.IsShowRect = false;
            this.BtnReduce.IsShowTips = false;
            this.BtnReduce.Location = new System.Drawing.Point(0, 89);
            this.BtnReduce.Margin = new System.Windows.Forms.Padding(0);
            this.BtnReduce.Name = "BtnReduce";
            this.BtnReduce.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnReduce.RectWidth = 0;
            this.BtnReduce.Size = new System.Drawing.Size(78, 39);
            this.BtnReduce.TabIndex = 311;
            this.BtnReduce.TabStop = false;
            this.BtnReduce.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnReduce.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnReduce.TipsText = "";
            this.BtnReduce.Visible = false;
            this.BtnReduce.BtnClick += new System.EventHandler(this.BtnReduceClick);
            // 
            // PanelBody
            // 
            this.TableBody.SetColumnSpan(this.PanelBody, 3);
            this.PanelBody.Controls.Add(this.BtnTips);
            this.PanelBody.Controls.Add(this.ucH);
            this.PanelBody.Controls.Add(this.lblItemNameCode);
            this.PanelBody.Controls.Add(this.lblSalesPrice);
            this.PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBody.Location = new System.Drawing.Point(0, 0);
            this.PanelBody.Margin = new System.Windows.Forms.Padding(0);
            this.PanelBody.Name = "PanelBody";
            this.PanelBody.Size = new System.Drawing.Size(158, 89);
            this.PanelBody.TabIndex = 0;
            // 
            // BtnTips
            // 
            this.BtnTips.BackColor = System.Drawing.Color.White;
            this.BtnTips.BtnBackColor = System.Drawing.Color.White;
            this.BtnTips.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnTips.BtnForeColor = System.Drawing.Color.White;
            this.BtnTips.BtnText = "100000";
            this.BtnTips.ConerRadius = 5;
            this.BtnTips.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnTips.EnabledMouseEffect = false;
            this.BtnTips.FillColor = System.Drawing.Color.Transparent;
            this.BtnTips.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnTips.IsRadius = true;
            this.BtnTips.IsShowRect = true;
            this.BtnTips.IsShowTips = false;
            this.BtnTips.Location = new System.Drawing.Point(120, 2);
            this.BtnTips.Margin = new System.Windows.Forms.Padding(0);
            this.BtnTips.Name = "BtnTips";
            this.BtnTips.RectColor = System.Drawing.Color.White;
            this.BtnTips.RectWidth = 1;
            this.BtnTips.Size = new System.Drawing.Size(34, 34);
            this.BtnTips.TabIndex = 313;
            this.BtnTips.TabStop = false;
            this.BtnTips.TipsColor = System.Drawing.Color.Red;
            this.BtnTips.TipsText = "100";
            // 
            // ucH
            // 
            this.ucH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ucH.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucH.Location = new System.Drawing.Point(0, 88);
            this.ucH.Margin = new System.Windows.Forms.Padding(0);
            this.ucH.Name = "ucH";
            this.ucH.Size = new System.Drawing.Size(158, 1);
            this.ucH.TabIndex = 311;
            this.ucH.TabStop = false;
            this.ucH.Visible = false;
            // 
            // ucV
            // 
            this.ucV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ucV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucV.Location = new System.Drawing.Point(78, 89);
            this.ucV.Margin = new System.Windows.Forms.Padding(0);
            this.ucV.Name = "ucV";
            this.ucV.Size = new System.Drawing.Size(1, 39);
            this.ucV.TabIndex = 1;
            this.ucV.TabStop = false;
            this.ucV.Visible = false;
            // 
            // BtnAdd
            // 
            this.BtnAdd.BackColor = System.Drawing.Color.White;
            this.BtnAdd.BtnBackColor = System.Drawing.Color.White;
            this.BtnAdd.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.BtnAdd.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnAdd.BtnText = "";
            this.BtnAdd.ConerRadius = 5;
            this.BtnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnAdd.EnabledMouseEffect = false;
            this.BtnAdd.FillColor = System.Drawing.Color.White;
            this.BtnAdd.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnAdd.Image = global::DrasaRia.MainMenu.Properties.Resources.combo__jia;
            this.BtnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnAdd.IsRadius = false;
            this.BtnAdd.IsShowRect = false;
            this.BtnAdd.IsShowTips = false;
            this.BtnAdd.Location = new System.Drawing.Point(79, 89);
            this.BtnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnAdd.RectWidth = 0;
            this.BtnAdd.Size = new System.Drawing.Size(79, 39);
            this.BtnAdd.TabIndex = 2;
            this.BtnAdd.TabStop = false;
            this.BtnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnAdd.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnAdd.TipsText = "";
            this.BtnAdd.Visible = false;
            this.BtnAdd.BtnClick += new System.EventHandler(this.BtnAddClick);
            // 
            // ucSplitHLine2
            // 
            this.ucSplitHLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ucSplitHLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSplitHLine2.Location = new System.Drawing.Point(1, 0);
            this.ucSplitHLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine2.Name = "ucSplitHLine2";
            this.ucSplitHLine2.Size = new System.Drawing.Size(156, 1);
            this.ucSplitHLine2.TabIndex = 314;
            this.ucSplitHLine2.TabStop = false;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine1.Location = new System.Drawing.Point(1, 127);
            this.ucSplitHLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(156, 1);
            this.ucSplitHLine1.TabIndex = 313;
            this.ucSplitHLine1.TabStop = false;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ucSplitVLine2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucSplitVLine2.Location = new System.Drawing.Point(0, 0);
            this.ucSplitVLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 128);
            this.ucSplitVLine2.TabIndex = 312;
            this.ucSplitVLine2.TabStop = false;
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSplitVLine1.Location = new System.Drawing.Point(157, 0);
            this.ucSplitVLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 128);
            this.ucSplitVLine1.TabIndex = 311;
            this.ucSplitVLine1.TabStop = false;
            // 
            // UCComboRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.ucSplitHLine2);
            this.Controls.Add(this.ucSplitHLine1);
            this.Controls.Add(this.ucSplitVLine2);
            this.Controls.Add(this.ucSplitVLine1);
            this.Controls.Add(this.TableBody);
            this.DoubleBuffered = true;
            this.Name = "UCComboRow";
            this.Size = new System.Drawing.Size(158, 128);
            this.Click += new System.EventHandler(this.UCComboClick);
            this.TableBody.ResumeLayout(false);
            this.PanelBody.ResumeLayout(false);
            this.PanelBody.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lblSalesPrice;
        public System.Windows.Forms.Label lblItemNameCode;
        private System.Windows.Forms.TableLayoutPanel TableBody;
        private System.Windows.Forms.Panel PanelBody;
        private TControl.UCSplitHLine ucH;
        private TControl.UCSplitVLine ucV;
        private TControl.UCImgButton BtnAdd;
        private TControl.UCImgButton BtnReduce;
        private TControl.UCSplitVLine ucSplitVLine1;
        private TControl.UCSplitVLine ucSplitVLine2;
        private TControl.UCSplitHLine ucSplitHLine1;
        private TControl.UCSplitHLine ucSplitHLine2;
        private TControl.UCButton BtnTips;
    }
}

namespace DrasaRia.MainMenu
{
    partial class UCAdditionItem
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lblSalesPrice;
        public System.Windows.Forms.Label lblItemName;

        private System.Windows.Forms.Panel PanelBody;
        private System.Windows.Forms.TableLayoutPanel TableBody;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine2;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine2;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine1;
        private DrasaRia.TControl.UCSplitHLine ucH;
        private DrasaRia.TControl.UCSplitVLine ucV;
        private DrasaRia.TControl.UCImgButton BtnAdd;
        private DrasaRia.TControl.UCImgButton BtnReduce;
        public DrasaRia.TControl.UCButton BtnQty;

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
            this.lblItemName = new System.Windows.Forms.Label();
            this.TableBody = new System.Windows.Forms.TableLayoutPanel();
            this.BtnReduce = new DrasaRia.TControl.UCImgButton();
            this.PanelBody = new System.Windows.Forms.Panel();
            this.BtnQty = new DrasaRia.TControl.UCButton();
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
            this.lblSalesPrice.Font = new System.Drawing.Font("宋体", 10F);
            this.lblSalesPrice.ForeColor = System.Drawing.Color.Black;
            this.lblSalesPrice.Location = new System.Drawing.Point(5, 15);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(35, 14);
            this.lblSalesPrice.TabIndex = 3;
            this.lblSalesPrice.Text = "售价";
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.BackColor = System.Drawing.Color.Transparent;
            this.lblItemName.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lblItemName.ForeColor = System.Drawing.Color.Black;
            this.lblItemName.Location = new System.Drawing.Point(3, 39);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(67, 14);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "商品名称";
            // 
            // TableBody
            // 
            this.TableBody.ColumnCount = 3;
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,        50F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,       50F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableBody.Controls.Add(this.BtnReduce, 0, 1);
            this.TableBody.Controls.Add(this.PanelBody, 0, 0);
            this.TableBody.Controls.Add(this.ucV, 1, 1);
            this.TableBody.Controls.Add(this.BtnAdd, 2, 1);
            this.TableBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableBody.Location = new System.Drawing.Point(0, 0);
            this.TableBody.Margin = new System.Windows.Forms.Padding(0);
            this.TableBody.Name = "TableBody";
            this.TableBody.RowCount = 2;
            this.TableBody.Size = new System.Drawing.Size(100, 90);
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
            this.BtnReduce.Font = new System.Drawing.Font("微软雅黑", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnReduce.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnReduce.Image = global::DrasaRia.MainMenu.Properties.Resources.combo_jian;
            this.BtnReduce.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnReduce.IsRadius = false;
            this.BtnReduce.IsShowRect = false;
            this.BtnReduce.IsShowTips = false;
            this.BtnReduce.Location = new System.Drawing.Point(0, 63);
            this.BtnReduce.Margin = new System.Windows.Forms.Padding(0);
            this.BtnReduce.Name = "BtnReduce";
            this.BtnReduce.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnReduce.RectWidth = 0;
            this.BtnReduce.Size = new System.Drawing.Size(49, 27);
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
            this.PanelBody.Controls.Add(this.BtnQty);
            this.PanelBody.Controls.Add(this.ucH);
            this.PanelBody.Controls.Add(this.lblItemName);
            this.PanelBody.Controls.Add(this.lblSalesPrice);
            this.PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBody.Location = new System.Drawing.Point(0, 0);
            this.PanelBody.Margin = new System.Windows.Forms.Padding(0);
            this.PanelBody.Name = "PanelBody";
            this.PanelBody.Size = new System.Drawing.Size(100, 63);
            this.PanelBody.TabIndex = 0;
            // 
            // BtnQty
            // 
            this.BtnQty.BackColor = System.Drawing.Color.Transparent;
            this.BtnQty.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnQty.BtnFont = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQty.BtnForeColor = System.Drawing.Color.Transparent;
            this.BtnQty.BtnText = null;
            this.BtnQty.ConerRadius = 5;
            this.BtnQty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnQty.EnabledMouseEffect = false;
            this.BtnQty.FillColor = System.Drawing.Color.Transparent;
            this.BtnQty.Font = new System.Drawing.Font("微软雅黑", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnQty.IsRadius = false;
            this.BtnQty.IsShowRect = false;
            this.BtnQty.IsShowTips = true;
            this.BtnQty.Location = new System.Drawing.Point(75, 1);
            this.BtnQty.Margin = new System.Windows.Forms.Padding(0);
            this.BtnQty.Name = "BtnQty";
            this.BtnQty.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnQty.RectWidth = 1;
            this.BtnQty.Size = new System.Drawing.Size(25, 25);
            this.BtnQty.TabIndex = 312;
            this.BtnQty.TabStop = false;
            this.BtnQty.TipsColor = System.Drawing.Color.Red;
            this.BtnQty.TipsText = "1";
            // 
            // ucH
            // 
            this.ucH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ucH.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucH.Location = new System.Drawing.Point(0, 62);
            this.ucH.Margin = new System.Windows.Forms.Padding(0);
            this.ucH.Name = "ucH";
            this.ucH.Size = new System.Drawing.Size(100, 1);
            this.ucH.TabIndex = 311;
            this.ucH.TabStop = false;
            this.ucH.Visible = false;
            // 
            // ucV
            // 
            this.ucV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ucV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucV.Location = new System.Drawing.Point(49, 63);
            this.ucV.Margin = new System.Windows.Forms.Padding(0);
            this.ucV.Name = "ucV";
            this.ucV.Size = new System.Drawing.Size(1, 27);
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
            this.BtnAdd.Font = new System.Drawing.Font("微软雅黑", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnAdd.Image = global::DrasaRia.MainMenu.Properties.Resources.combo__jia;
            this.BtnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnAdd.IsRadius = false;
            this.BtnAdd.IsShowRect = false;
            this.BtnAdd.IsShowTips = false;
            this.BtnAdd.Location = new System.Drawing.Point(50, 63);
            this.BtnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnAdd.RectWidth = 0;
            this.BtnAdd.Size = new System.Drawing.Size(50, 27);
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
            this.ucSplitHLine2.Size = new System.Drawing.Size(98, 1);
            this.ucSplitHLine2.TabIndex = 314;
            this.ucSplitHLine2.TabStop = false;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSplitHLine1.Location = new System.Drawing.Point(1, 89);
            this.ucSplitHLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(98, 1);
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
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 90);
            this.ucSplitVLine2.TabIndex = 312;
            this.ucSplitVLine2.TabStop = false;
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSplitVLine1.Location = new System.Drawing.Point(99, 0);
            this.ucSplitVLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 90);
            this.ucSplitVLine1.TabIndex = 311;
            this.ucSplitVLine1.TabStop = false;
            // 
            // UCAdditionItem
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
            this.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Name = "UCAdditionItem";
            this.Size = new System.Drawing.Size(100, 90);
            this.Click += new System.EventHandler(this.AdditionClick);
            this.TableBody.ResumeLayout(false);
            this.PanelBody.ResumeLayout(false);
            this.PanelBody.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

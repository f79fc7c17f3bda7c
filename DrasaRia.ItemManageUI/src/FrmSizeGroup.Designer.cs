namespace DrasaRia.ItemManageUI
{
    partial class FrmSizeGroup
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSizeGroup));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbYesColor = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.gbNoColor = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAllCal = new DrasaRia.TControl.TButton();
            this.btnAllAdd = new DrasaRia.TControl.TButton();
            this.gbColorGroup = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDel = new DrasaRia.TControl.TButton();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbYesColor.SuspendLayout();
            this.gbNoColor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbColorGroup.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gbYesColor, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbNoColor, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbColorGroup, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 750);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gbYesColor
            // 
            this.gbYesColor.Controls.Add(this.label1);
            this.gbYesColor.Controls.Add(this.flowLayoutPanel3);
            this.gbYesColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbYesColor.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbYesColor.Location = new System.Drawing.Point(0, 288);
            this.gbYesColor.Margin = new System.Windows.Forms.Padding(0);
            this.gbYesColor.Name = "gbYesColor";
            this.gbYesColor.Padding = new System.Windows.Forms.Padding(0);
            this.gbYesColor.Size = new System.Drawing.Size(466, 462);
            this.gbYesColor.TabIndex = 0;
            this.gbYesColor.TabStop = false;
            this.gbYesColor.Text = "已选尺码";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 11.25F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(283, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "(*单击移除)";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoScroll = true;
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 18);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(466, 444);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // gbNoColor
            // 
            this.gbNoColor.Controls.Add(this.label2);
            this.gbNoColor.Controls.Add(this.flowLayoutPanel2);
            this.gbNoColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbNoColor.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Bold);
            this.gbNoColor.Location = new System.Drawing.Point(544, 291);
            this.gbNoColor.Name = "gbNoColor";
            this.gbNoColor.Padding = new System.Windows.Forms.Padding(0);
            this.gbNoColor.Size = new System.Drawing.Size(461, 456);
            this.gbNoColor.TabIndex = 1;
            this.gbNoColor.TabStop = false;
            this.gbNoColor.Text = "尺码信息";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 11.25F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(93, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "(*单击选择)";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 18);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(461, 438);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnAllCal);
            this.panel1.Controls.Add(this.btnAllAdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(469, 291);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(69, 456);
            this.panel1.TabIndex = 2;
            // 
            // btnAllCal
            // 
            this.btnAllCal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllCal.Font = new System.Drawing.Font("黑体", 10F);
            this.btnAllCal.FunctionName = null;
            this.btnAllCal.Location = new System.Drawing.Point(4, 87);
            this.btnAllCal.Name = "btnAllCal";
            this.btnAllCal.Size = new System.Drawing.Size(60, 30);
            this.btnAllCal.TabIndex = 3;
            this.btnAllCal.Text = ">>";
            this.btnAllCal.UseVisualStyleBackColor = true;
            this.btnAllCal.Click += new System.EventHandler(this.btnAllCal_Click);
            // 
            // btnAllAdd
            // 
            this.btnAllAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllAdd.Font = new System.Drawing.Font("黑体", 10F);
            this.btnAllAdd.FunctionName = null;
            this.btnAllAdd.Location = new System.Drawing.Point(4, 35);
            this.btnAllAdd.Name = "btnAllAdd";
            this.btnAllAdd.Size = new System.Drawing.Size(60, 30);
            this.btnAllAdd.TabIndex = 2;
            this.btnAllAdd.Text = "<<";
            this.btnAllAdd.UseVisualStyleBackColor = true;
            this.btnAllAdd.Click += new System.EventHandler(this.btnAllAdd_Click);
            // 
            // gbColorGroup
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbColorGroup, 3);
            this.gbColorGroup.Controls.Add(this.label3);
            this.gbColorGroup.Controls.Add(this.flowLayoutPanel1);
            this.gbColorGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbColorGroup.Font = new System.Drawing.Font("黑体", 10F);
            this.gbColorGroup.Location = new System.Drawing.Point(0, 40);
            this.gbColorGroup.Margin = new System.Windows.Forms.Padding(0);
            this.gbColorGroup.Name = "gbColorGroup";
            this.gbColorGroup.Padding = new System.Windows.Forms.Padding(0);
            this.gbColorGroup.Size = new System.Drawing.Size(1008, 248);
            this.gbColorGroup.TabIndex = 3;
            this.gbColorGroup.TabStop = false;
            this.gbColorGroup.Text = "尺码组信息";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 11.25F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(98, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(327, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "(*鼠标单击选择组别,然后为该组别分配尺码)";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 16);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1008, 232);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 3);
            this.panel2.Controls.Add(this.btnDel);
            this.panel2.Controls.Add(this.txtGroupName);
            this.panel2.Controls.Add(this.lblGroupName);
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1008, 40);
            this.panel2.TabIndex = 4;
            // 
            // btnDel
            // 
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.FunctionName = null;
            this.btnDel.Location = new System.Drawing.Point(339, 10);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // txtGroupName
            // 
            this.txtGroupName.Font = new System.Drawing.Font("黑体", 10F);
            this.txtGroupName.Location = new System.Drawing.Point(101, 9);
            this.txtGroupName.MaxLength = 20;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(151, 23);
            this.txtGroupName.TabIndex = 3;
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Font = new System.Drawing.Font("黑体", 10F);
            this.lblGroupName.Location = new System.Drawing.Point(6, 14);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(91, 14);
            this.lblGroupName.TabIndex = 2;
            this.lblGroupName.Text = "尺码组名称：";
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.FunctionName = null;
            this.btnAdd.Location = new System.Drawing.Point(258, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // FrmSizeGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 750);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSizeGroup";
            this.Text = "商品尺码";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbYesColor.ResumeLayout(false);
            this.gbYesColor.PerformLayout();
            this.gbNoColor.ResumeLayout(false);
            this.gbNoColor.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbColorGroup.ResumeLayout(false);
            this.gbColorGroup.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbYesColor;
        private System.Windows.Forms.GroupBox gbNoColor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbColorGroup;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnAdd;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private DrasaRia.TControl.TButton btnAllCal;
        private DrasaRia.TControl.TButton btnAllAdd;
        private DrasaRia.TControl.TButton btnDel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}

namespace DrasaRia.MainMenu
{
    partial class FrmActiva
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmActiva));
            this.txtActiva = new System.Windows.Forms.TextBox();
            this.btnActiva = new System.Windows.Forms.Button();
            this.btnABCJJ = new System.Windows.Forms.Button();
            this.btnABJC = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnYY = new System.Windows.Forms.Button();
            this.palYY = new System.Windows.Forms.Panel();
            this.txtPhoneInput = new System.Windows.Forms.TextBox();
            this.txtContactInput = new System.Windows.Forms.TextBox();
            this.txtShopNameInput = new System.Windows.Forms.TextBox();
            this.txtCdKeyInput = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.palTitle = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.palClose = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.palTitleRemark = new System.Windows.Forms.Panel();
            this.LblTitl = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnABZL_TC = new System.Windows.Forms.Button();
            this.btnSF = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnYY_TC = new System.Windows.Forms.Button();
            this.btnABZL = new System.Windows.Forms.Button();
            this.btnAoShi = new System.Windows.Forms.Button();
            this.palYY.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.palTitle.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.palClose.SuspendLayout();
            this.palTitleRemark.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtActiva
            // 
            this.txtActiva.Font = new System.Drawing.Font("宋体", 32F);
            this.txtActiva.Location = new System.Drawing.Point(139, 349);
            this.txtActiva.Multiline = true;
            this.txtActiva.Name = "txtActiva";
            this.txtActiva.Size = new System.Drawing.Size(728, 51);
            this.txtActiva.TabIndex = 1;
            // 
            // btnActiva
            // 
            this.btnActiva.FlatAppearance.BorderSize = 0;
            this.btnActiva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActiva.Font = new System.Drawing.Font("宋体", 20F);
            this.btnActiva.Location = new System.Drawing.Point(139, 523);
            this.btnActiva.Name = "btnActiva";
            this.btnActiva.Size = new System.Drawing.Size(136, 59);
            this.btnActiva.TabIndex = 2;
            this.btnActiva.Text = "激活";
            this.btnActiva.UseVisualStyleBackColor = true;
            this.btnActiva.Click += new System.EventHandler(this.btnActiva_Click);
            // 
            // btnABCJJ
            // 
            this.btnABCJJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.btnABCJJ.FlatAppearance.BorderSize = 0;
            this.btnABCJJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnABCJJ.Font = new System.Drawing.Font("宋体", 12F);
            this.btnABCJJ.ForeColor = System.Drawing.Color.White;
            this.btnABCJJ.Location = new System.Drawing.Point(139, 116);
            this.btnABCJJ.Name = "btnABCJJ";
            this.btnABCJJ.Size = new System.Drawing.Size(120, 50);
            this.btnABCJJ.TabIndex = 3;
            this.btnABCJJ.Text = "示例_C++";
            this.btnABCJJ.UseVisualStyleBackColor = false;
            this.btnABCJJ.Click += new System.EventHandler(this.btnABCJJ_Click);
            // 
            // btnABJC
            // 
            this.btnABJC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.btnABJC.FlatAppearance.BorderSize = 0;
            this.btnABJC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnABJC.Font = new System.Drawing.Font("宋体", 12F);
            this.btnABJC.ForeColor = System.Drawing.Color.White;
            this.btnABJC.Location = new System.Drawing.Point(815, 28);
            this.btnABJC.Name = "btnABJC";
            this.btnABJC.Size = new System.Drawing.Size(120, 50);
            this.btnABJC.TabIndex = 4;
            this.btnABJC.Text = "示例_JC";
            this.btnABJC.UseVisualStyleBackColor = false;
            this.btnABJC.Visible = false;
            this.btnABJC.Click += new System.EventHandler(this.btnABJC_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 20F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(131, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(447, 27);
            this.label2.TabIndex = 5;
            this.label2.Text = "请选择激活类型（默认'示例_C++'）";
            // 
            // btnYY
            // 
            this.btnYY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.btnYY.FlatAppearance.BorderSize = 0;
            this.btnYY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYY.Font = new System.Drawing.Font("宋体", 12F);
            this.btnYY.ForeColor = System.Drawing.Color.White;
            this.btnYY.Location = new System.Drawing.Point(284, 116);
            this.btnYY.Name = "btnYY";
            this.btnYY.Size = new System.Drawing.Size(120, 50);
            this.btnYY.TabIndex = 6;
            this.btnYY.Text = "由由";
            this.btnYY.UseVisualStyleBackColor = false;
            this.btnYY.Click += new System.EventHandler(this.btnYY_Click);
            // 
            // palYY
            // 
            this.palYY.BackColor = System.Drawing.Color.Black;
            this.palYY.Controls.Add(this.txtPhoneInput);
            this.palYY.Controls.Add(this.txtContactInput);
            this.palYY.Controls.Add(this.txtShopNameInput);
            this.palYY.Controls.Add(this.txtCdKeyInput);
            this.palYY.Controls.Add(this.label6);
            this.palYY.Controls.Add(this.label5);
            this.palYY.Controls.Add(this.label4);
            this.palYY.Controls.Add(this.label3);
            this.palYY.Location = new System.Drawing.Point(139, 263);
            this.palYY.Name = "palYY";
            this.palYY.Size = new System.Drawing.Size(728, 215);
            this.palYY.TabIndex = 7;
            this.palYY.Visible = false;
            // 
            // txtPhoneInput
            // 
            this.txtPhoneInput.Enabled = false;
            this.txtPhoneInput.Font = new System.Drawing.Font("宋体", 22F);
            this.txtPhoneInput.Location = new System.Drawing.Point(172, 167);
            this.txtPhoneInput.MaxLength = 20;
            this.txtPhoneInput.Multiline = true;
            this.txtPhoneInput.Name = "txtPhoneInput";
            this.txtPhoneInput.Size = new System.Drawing.Size(489, 40);
            this.txtPhoneInput.TabIndex = 7;
            // 
            // txtContactInput
            // 
            this.txtContactInput.Enabled = false;
            this.txtContactInput.Font = new System.Drawing.Font("宋体", 22F);
            this.txtContactInput.Location = new System.Drawing.Point(172, 116);
            this.txtContactInput.MaxLength = 20;
            this.txtContactInput.Multiline = true;
            this.txtContactInput.Name = "txtContactInput";
            this.txtContactInput.Size = new System.Drawing.Size(489, 40);
            this.txtContactInput.TabIndex = 6;
            // 
            // txtShopNameInput
            // 
            this.txtShopNameInput.Enabled = false;
            this.txtShopNameInput.Font = new System.Drawing.Font("宋体", 22F);
            this.txtShopNameInput.Location = new System.Drawing.Point(172, 64);
            this.txtShopNameInput.MaxLength = 20;
            this.txtShopNameInput.Multiline = true;
            this.txtShopNameInput.Name = "txtShopNameInput";
            this.txtShopNameInput.Size = new System.Drawing.Size(489, 40);
            this.txtShopNameInput.TabIndex = 5;
            // 
            // txtCdKeyInput
            // 
            this.txtCdKeyInput.Enabled = false;
            this.txtCdKeyInput.Font = new System.Drawing.Font("宋体", 22F);
            this.txtCdKeyInput.Location = new System.Drawing.Point(172, 12);
            this.txtCdKeyInput.Multiline = true;
            this.txtCdKeyInput.Name = "txtCdKeyInput";
            this.txtCdKeyInput.Size = new System.Drawing.Size(489, 40);
            this.txtCdKeyInput.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 20F);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(34, 172);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(134, 27);
            this.label6.TabIndex = 3;
            this.label6.Text = "联系电话:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 20F);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(61, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 27);
            this.label5.TabIndex = 2;
            this.label5.Text = "联系人:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 20F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(34, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(134, 27);
            this.label4.TabIndex = 1;
            this.label4.Text = "门店名称:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 20F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(34, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(134, 27);
            this.label3.TabIndex = 0;
            this.label3.Text = "激活秘钥:";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("宋体", 15F);
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(279, 545);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(289, 20);
            this.lblMsg.TabIndex = 8;
            this.lblMsg.Text = "设备已经激活，无需重复激活！";
            this.lblMsg.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.palTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1005, 814);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // palTitle
            // 
            this.palTitle.Controls.Add(this.tableLayoutPanel2);
            this.palTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palTitle.Location = new System.Drawing.Point(0, 0);
            this.palTitle.Margin = new System.Windows.Forms.Padding(0);
            this.palTitle.Name = "palTitle";
            this.palTitle.Size = new System.Drawing.Size(1005, 60);
            this.palTitle.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.palClose, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.palTitleRemark, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1005, 60);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // palClose
            // 
            this.palClose.Controls.Add(this.panel1);
            this.palClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palClose.Location = new System.Drawing.Point(0, 0);
            this.palClose.Margin = new System.Windows.Forms.Padding(0);
            this.palClose.Name = "palClose";
            this.palClose.Size = new System.Drawing.Size(60, 60);
            this.palClose.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_close;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(60, 60);
            this.panel1.TabIndex = 4;
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // palTitleRemark
            // 
            this.palTitleRemark.Controls.Add(this.LblTitl);
            this.palTitleRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palTitleRemark.Location = new System.Drawing.Point(60, 0);
            this.palTitleRemark.Margin = new System.Windows.Forms.Padding(0);
            this.palTitleRemark.Name = "palTitleRemark";
            this.palTitleRemark.Size = new System.Drawing.Size(945, 60);
            this.palTitleRemark.TabIndex = 1;
            // 
            // LblTitl
            // 
            this.LblTitl.AutoSize = true;
            this.LblTitl.Font = new System.Drawing.Font("宋体", 20F);
            this.LblTitl.ForeColor = System.Drawing.Color.White;
            this.LblTitl.Location = new System.Drawing.Point(406, 16);
            this.LblTitl.Name = "LblTitl";
            this.LblTitl.Size = new System.Drawing.Size(66, 27);
            this.LblTitl.TabIndex = 5;
            this.LblTitl.Text = "激活";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnAoShi);
            this.panel2.Controls.Add(this.btnABZL_TC);
            this.panel2.Controls.Add(this.btnSF);
            this.panel2.Controls.Add(this.btnTest);
            this.panel2.Controls.Add(this.btnYY_TC);
            this.panel2.Controls.Add(this.btnABZL);
            this.panel2.Controls.Add(this.btnABCJJ);
            this.panel2.Controls.Add(this.lblMsg);
            this.panel2.Controls.Add(this.palYY);
            this.panel2.Controls.Add(this.txtActiva);
            this.panel2.Controls.Add(this.btnYY);
            this.panel2.Controls.Add(this.btnActiva);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnABJC);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 60);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1005, 754);
            this.panel2.TabIndex = 1;
            // 
            // btnABZL_TC
            // 
            this.btnABZL_TC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.btnABZL_TC.FlatAppearance.BorderSize = 0;
            this.btnABZL_TC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnABZL_TC.Font = new System.Drawing.Font("宋体", 12F);
            this.btnABZL_TC.ForeColor = System.Drawing.Color.White;
            this.btnABZL_TC.Location = new System.Drawing.Point(864, 116);
            this.btnABZL_TC.Name = "btnABZL_TC";
            this.btnABZL_TC.Size = new System.Drawing.Size(120, 50);
            this.btnABZL_TC.TabIndex = 13;
            this.btnABZL_TC.Text = "小鲸_团餐";
            this.btnABZL_TC.UseVisualStyleBackColor = false;
            this.btnABZL_TC.Visible = false;
            this.btnABZL_TC.Click += new System.EventHandler(this.btnABZL_TC_Click);
            // 
            // btnSF
            // 
            this.btnSF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.btnSF.FlatAppearance.BorderSize = 0;
            this.btnSF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSF.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSF.ForeColor = System.Drawing.Color.White;
            this.btnSF.Location = new System.Drawing.Point(574, 116);
            this.btnSF.Name = "btnSF";
            this.btnSF.Size = new System.Drawing.Size(120, 50);
            this.btnSF.TabIndex = 12;
            this.btnSF.Text = "食方";
            this.btnSF.UseVisualStyleBackColor = false;
            this.btnSF.Click += new System.EventHandler(this.btnSF_Click);
            // 
            // btnTest
            // 
            this.btnTest.FlatAppearance.BorderSize = 0;
            this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTest.Font = new System.Drawing.Font("宋体", 20F);
            this.btnTest.Location = new System.Drawing.Point(731, 523);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(136, 59);
            this.btnTest.TabIndex = 11;
            this.btnTest.Text = "自检";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnYY_TC
            // 
            this.btnYY_TC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.btnYY_TC.FlatAppearance.BorderSize = 0;
            this.btnYY_TC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYY_TC.Font = new System.Drawing.Font("宋体", 12F);
            this.btnYY_TC.ForeColor = System.Drawing.Color.White;
            this.btnYY_TC.Location = new System.Drawing.Point(429, 116);
            this.btnYY_TC.Name = "btnYY_TC";
            this.btnYY_TC.Size = new System.Drawing.Size(120, 50);
            this.btnYY_TC.TabIndex = 10;
            this.btnYY_TC.Text = "由由_团餐";
            this.btnYY_TC.UseVisualStyleBackColor = false;
            this.btnYY_TC.Click += new System.EventHandler(this.btnYY_TC_Click);
            // 
            // btnABZL
            // 
            this.btnABZL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.btnABZL.FlatAppearance.BorderSize = 0;
            this.btnABZL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnABZL.Font = new System.Drawing.Font("宋体", 12F);
            this.btnABZL.ForeColor = System.Drawing.Color.White;
            this.btnABZL.Location = new System.Drawing.Point(719, 116);
            this.btnABZL.Name = "btnABZL";
            this.btnABZL.Size = new System.Drawing.Size(120, 50);
            this.btnABZL.TabIndex = 9;
            this.btnABZL.Text = "小鲸算法";
            this.btnABZL.UseVisualStyleBackColor = false;
            this.btnABZL.Click += new System.EventHandler(this.btnABZL_Click);
            // 
            // btnAoShi
            // 
            this.btnAoShi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.btnAoShi.FlatAppearance.BorderSize = 0;
            this.btnAoShi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAoShi.Font = new System.Drawing.Font("宋体", 12F);
            this.btnAoShi.ForeColor = System.Drawing.Color.White;
            this.btnAoShi.Location = new System.Drawing.Point(139, 188);
            this.btnAoShi.Name = "btnAoShi";
            this.btnAoShi.Size = new System.Drawing.Size(120, 50);
            this.btnAoShi.TabIndex = 14;
            this.btnAoShi.Text = "傲视";
            this.btnAoShi.UseVisualStyleBackColor = false;
            this.btnAoShi.Click += new System.EventHandler(this.btnAoShi_Click);
            // 
            // FrmActiva
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1005, 814);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmActiva";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "激活";
            this.palYY.ResumeLayout(false);
            this.palYY.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.palTitle.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.palClose.ResumeLayout(false);
            this.palTitleRemark.ResumeLayout(false);
            this.palTitleRemark.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtActiva;
        private System.Windows.Forms.Button btnActiva;
        private System.Windows.Forms.Button btnABCJJ;
        private System.Windows.Forms.Button btnABJC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnYY;
        private System.Windows.Forms.Panel palYY;
        private System.Windows.Forms.TextBox txtPhoneInput;
        private System.Windows.Forms.TextBox txtContactInput;
        private System.Windows.Forms.TextBox txtShopNameInput;
        private System.Windows.Forms.TextBox txtCdKeyInput;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel palTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel palClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel palTitleRemark;
        private System.Windows.Forms.Label LblTitl;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnABZL;
        private System.Windows.Forms.Button btnYY_TC;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnSF;
        private System.Windows.Forms.Button btnABZL_TC;
        private System.Windows.Forms.Button btnAoShi;
    }
}

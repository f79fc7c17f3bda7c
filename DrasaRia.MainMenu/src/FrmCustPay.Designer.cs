using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TControl;
namespace DrasaRia.MainMenu
{
    partial class FrmCustPay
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
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustPay));
            this.TableBody = new System.Windows.Forms.TableLayoutPanel();
            this.PanelHeader = new System.Windows.Forms.Panel();
            this.PicSet = new System.Windows.Forms.PictureBox();
            this.PicClose = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.PanelBody = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOpenNoCardSelect = new System.Windows.Forms.Label();
            this.BtnQuery = new DrasaRia.TControl.UCButton();
            this.NumKey = new DrasaRia.MainMenu.UcNumKey();
            this.BtnReadIC = new DrasaRia.TControl.UCButton();
            this.TxtPayAmt = new TextBoxWatermark.WatermarkTextBox();
            this.TxtCust = new TextBoxWatermark.WatermarkTextBox();
            this.ucButton1 = new DrasaRia.TControl.UCButton();
            this.ucButton2 = new DrasaRia.TControl.UCButton();
            this.BtnFour = new DrasaRia.TControl.UCButton();
            this.BtnThree = new DrasaRia.TControl.UCButton();
            this.BtnTwo = new DrasaRia.TControl.UCButton();
            this.BtnOne = new DrasaRia.TControl.UCButton();
            this.SwContinueCustPay = new DrasaRia.TControl.UCLFSelector();
            this.BtnOk = new DrasaRia.TControl.UCButton();
            this.tiReadCard = new System.Windows.Forms.Timer(this.components);
            this.TableBody.SuspendLayout();
            this.PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicClose)).BeginInit();
            this.PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableBody
            // 
            this.TableBody.ColumnCount = 3;
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableBody.Controls.Add(this.PanelHeader, 0, 0);
            this.TableBody.Controls.Add(this.ucSplitVLine1, 0, 1);
            this.TableBody.Controls.Add(this.ucSplitVLine2, 2, 1);
            this.TableBody.Controls.Add(this.ucSplitHLine1, 1, 3);
            this.TableBody.Controls.Add(this.PanelBody, 1, 1);
            this.TableBody.Controls.Add(this.BtnOk, 1, 2);
            this.TableBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableBody.Location = new System.Drawing.Point(0, 0);
            this.TableBody.Margin = new System.Windows.Forms.Padding(0);
            this.TableBody.Name = "TableBody";
            this.TableBody.RowCount = 4;
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableBody.Size = new System.Drawing.Size(437, 579);
            this.TableBody.TabIndex = 0;
            // 
            // PanelHeader
            // 
            this.TableBody.SetColumnSpan(this.PanelHeader, 3);
            this.PanelHeader.Controls.Add(this.PicSet);
            this.PanelHeader.Controls.Add(this.PicClose);
            this.PanelHeader.Controls.Add(this.label2);
            this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.PanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.PanelHeader.Name = "PanelHeader";
            this.PanelHeader.Size = new System.Drawing.Size(437, 45);
            this.PanelHeader.TabIndex = 0;
            // 
            // PicSet
            // 
            this.PicSet.BackColor = System.Drawing.Color.Transparent;
            this.PicSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicSet.BackgroundImage")));
            this.PicSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicSet.Location = new System.Drawing.Point(392, 1);
            this.PicSet.Name = "PicSet";
            this.PicSet.Size = new System.Drawing.Size(44, 44);
            this.PicSet.TabIndex = 334;
            this.PicSet.TabStop = false;
            this.PicSet.Click += new System.EventHandler(this.PicSetClick);
            // 
            // PicClose
            // 
            this.PicClose.BackColor = System.Drawing.Color.Transparent;
            this.PicClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.return1;
            this.PicClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicClose.Location = new System.Drawing.Point(2, 0);
            this.PicClose.Name = "PicClose";
            this.PicClose.Size = new System.Drawing.Size(45, 45);
            this.PicClose.TabIndex = 333;
            this.PicClose.TabStop = false;
            this.PicClose.Click += new System.EventHandler(this.PicCloseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(158, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 24);
            this.label2.TabIndex = 332;
            this.label2.Text = "会员速结";
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine1.Location = new System.Drawing.Point(0, 45);
            this.ucSplitVLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.TableBody.SetRowSpan(this.ucSplitVLine1, 3);
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 534);
            this.ucSplitVLine1.TabIndex = 1;
            this.ucSplitVLine1.TabStop = false;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitVLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine2.Location = new System.Drawing.Point(436, 45);
            this.ucSplitVLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.TableBody.SetRowSpan(this.ucSplitVLine2, 3);
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 534);
            this.ucSplitVLine2.TabIndex = 2;
            this.ucSplitVLine2.TabStop = false;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitHLine1.Location = new System.Drawing.Point(1, 578);
            this.ucSplitHLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(435, 1);
            this.ucSplitHLine1.TabIndex = 3;
            this.ucSplitHLine1.TabStop = false;
            // 
            // PanelBody
            // 
            this.PanelBody.BackColor = System.Drawing.Color.White;
            this.PanelBody.Controls.Add(this.label8);
            this.PanelBody.Controls.Add(this.label7);
            this.PanelBody.Controls.Add(this.label6);
            this.PanelBody.Controls.Add(this.label5);
            this.PanelBody.Controls.Add(this.label4);
            this.PanelBody.Controls.Add(this.label3);
            this.PanelBody.Controls.Add(this.label1);
            this.PanelBody.Controls.Add(this.lblOpenNoCardSelect);
            this.PanelBody.Controls.Add(this.BtnQuery);
            this.PanelBody.Controls.Add(this.NumKey);
            this.PanelBody.Controls.Add(this.BtnReadIC);
            this.PanelBody.Controls.Add(this.TxtPayAmt);
            this.PanelBody.Controls.Add(this.TxtCust);
            this.PanelBody.Controls.Add(this.ucButton1);
            this.PanelBody.Controls.Add(this.ucButton2);
            this.PanelBody.Controls.Add(this.BtnFour);
            this.PanelBody.Controls.Add(this.BtnThree);
            this.PanelBody.Controls.Add(this.BtnTwo);
            this.PanelBody.Controls.Add(this.BtnOne);
            this.PanelBody.Controls.Add(this.SwContinueCustPay);
            this.PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBody.Location = new System.Drawing.Point(1, 45);
            this.PanelBody.Margin = new System.Windows.Forms.Padding(0);
            this.PanelBody.Name = "PanelBody";
            this.PanelBody.Size = new System.Drawing.Size(435, 483);
            this.PanelBody.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F);
            this.label8.Location = new System.Drawing.Point(176, 183);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 16);
            this.label8.TabIndex = 325;
            this.label8.Text = "F5";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 11F);
            this.label7.Location = new System.Drawing.Point(363, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 15);
            this.label7.TabIndex = 325;
            this.label7.Text = "F4";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 11F);
            this.label6.Location = new System.Drawing.Point(261, 111);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 15);
            this.label6.TabIndex = 325;
            this.label6.Text = "F3";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 11F);
            this.label5.Location = new System.Drawing.Point(158, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 15);
            this.label5.TabIndex = 325;
            this.label5.Text = "F2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 11F);
            this.label4.Location = new System.Drawing.Point(55, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 15);
            this.label4.TabIndex = 325;
            this.label4.Text = "F1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(27, 78);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 21);
            this.label3.TabIndex = 324;
            this.label3.Text = "会员";
           // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(27, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 21);
            this.label1.TabIndex = 323;
            this.label1.Text = "金额";
            // 
            // lblOpenNoCardSelect
            // 
            this.lblOpenNoCardSelect.AutoSize = true;
            this.lblOpenNoCardSelect.Font = new System.Drawing.Font("宋体", 11F);
            this.lblOpenNoCardSelect.ForeColor = System.Drawing.Color.Red;
            this.lblOpenNoCardSelect.Location = new System.Drawing.Point(209, 184);
            this.lblOpenNoCardSelect.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lblOpenNoCardSelect.Name = "lblOpenNoCardSelect";
            this.lblOpenNoCardSelect.Size = new System.Drawing.Size(0, 15);
            this.lblOpenNoCardSelect.TabIndex = 322;
            // 
            // BtnQuery
            // 
            this.BtnQuery.BackColor = System.Drawing.Color.White;
            this.BtnQuery.BtnBackColor = System.Drawing.Color.White;
            this.BtnQuery.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQuery.BtnForeColor = System.Drawing.Color.Black;
            this.BtnQuery.BtnText = "查询 F7";
            this.BtnQuery.ConerRadius = 10;
            this.BtnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnQuery.EnabledMouseEffect = false;
            this.BtnQuery.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.BtnQuery.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnQuery.IsRadius = true;
            this.BtnQuery.IsShowRect = true;
            this.BtnQuery.IsShowTips = false;
            this.BtnQuery.Location = new System.Drawing.Point(324, 70);
            this.BtnQuery.Margin = new System.Windows.Forms.Padding(0);
            this.BtnQuery.Name = "BtnQuery";
            this.BtnQuery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.BtnQuery.RectWidth = 1;
            this.BtnQuery.Size = new System.Drawing.Size(97, 37);
            this.BtnQuery.TabIndex = 11;
            this.BtnQuery.TabStop = false;
            this.BtnQuery.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnQuery.TipsText = "";
            this.BtnQuery.BtnClick += new System.EventHandler(this.BtnQueryClick);
            // 
            // NumKey
            // 
            this.NumKey.BackColor = System.Drawing.Color.Transparent;
            this.NumKey.Location = new System.Drawing.Point(16, 213);
            this.NumKey.Name = "NumKey";
            this.NumKey.Size = new System.Drawing.Size(403, 257);
            this.NumKey.TabIndex = 11;
            // 
            // BtnReadIC
            // 
            this.BtnReadIC.BackColor = System.Drawing.Color.White;
            this.BtnReadIC.BtnBackColor = System.Drawing.Color.White;
            this.BtnReadIC.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnReadIC.BtnForeColor = System.Drawing.Color.Black;
            this.BtnReadIC.BtnText = "IC F6";
            this.BtnReadIC.ConerRadius = 10;
            this.BtnReadIC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReadIC.EnabledMouseEffect = false;
            this.BtnReadIC.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.BtnReadIC.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnReadIC.IsRadius = true;
            this.BtnReadIC.IsShowRect = true;
            this.BtnReadIC.IsShowTips = false;
            this.BtnReadIC.Location = new System.Drawing.Point(324, 14);
            this.BtnReadIC.Margin = new System.Windows.Forms.Padding(0);
            this.BtnReadIC.Name = "BtnReadIC";
            this.BtnReadIC.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.BtnReadIC.RectWidth = 1;
            this.BtnReadIC.Size = new System.Drawing.Size(97, 37);
            this.BtnReadIC.TabIndex = 10;
            this.BtnReadIC.TabStop = false;
            this.BtnReadIC.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnReadIC.TipsText = "";
            this.BtnReadIC.BtnClick += new System.EventHandler(this.BtnReadICClick);
            // 
            // TxtPayAmt
            // 
            this.TxtPayAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtPayAmt.EmptyTextTip = null;
            this.TxtPayAmt.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.TxtPayAmt.Location = new System.Drawing.Point(95, 24);
            this.TxtPayAmt.Name = "TxtPayAmt";
            this.TxtPayAmt.Size = new System.Drawing.Size(215, 27);
            this.TxtPayAmt.TabIndex = 2;
            this.TxtPayAmt.Enter += new System.EventHandler(this.TxtPayAmtEnter);
            // 
            // TxtCust
            // 
            this.TxtCust.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtCust.EmptyTextTip = null;
            this.TxtCust.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.TxtCust.Location = new System.Drawing.Point(95, 78);
            this.TxtCust.Name = "TxtCust";
            this.TxtCust.Size = new System.Drawing.Size(215, 27);
            this.TxtCust.TabIndex = 3;
            this.TxtCust.Enter += new System.EventHandler(this.TxtCustEnter);
            this.TxtCust.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtCustKeyUp);
            // 
            // ucButton1
            // 
            this.ucButton1.BackColor = System.Drawing.Color.White;
            this.ucButton1.BtnBackColor = System.Drawing.Color.White;
            this.ucButton1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButton1.BtnForeColor = System.Drawing.Color.White;
            this.ucButton1.BtnText = null;
            this.ucButton1.ConerRadius = 10;
            this.ucButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton1.EnabledMouseEffect = false;
            this.ucButton1.FillColor = System.Drawing.Color.White;
            this.ucButton1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton1.IsRadius = true;
            this.ucButton1.IsShowRect = true;
            this.ucButton1.IsShowTips = false;
            this.ucButton1.Location = new System.Drawing.Point(14, 12);
            this.ucButton1.Margin = new System.Windows.Forms.Padding(0);
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucButton1.RectWidth = 1;
            this.ucButton1.Size = new System.Drawing.Size(305, 45);
            this.ucButton1.TabIndex = 0;
            this.ucButton1.TabStop = false;
            this.ucButton1.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucButton1.TipsText = "";
            // 
            // ucButton2
            // 
            this.ucButton2.BackColor = System.Drawing.Color.White;
            this.ucButton2.BtnBackColor = System.Drawing.Color.White;
            this.ucButton2.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButton2.BtnForeColor = System.Drawing.Color.White;
            this.ucButton2.BtnText = null;
            this.ucButton2.ConerRadius = 10;
            this.ucButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton2.EnabledMouseEffect = false;
            this.ucButton2.FillColor = System.Drawing.Color.White;
            this.ucButton2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton2.IsRadius = true;
            this.ucButton2.IsShowRect = true;
            this.ucButton2.IsShowTips = false;
            this.ucButton2.Location = new System.Drawing.Point(14, 66);
            this.ucButton2.Margin = new System.Windows.Forms.Padding(0);
            this.ucButton2.Name = "ucButton2";
            this.ucButton2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucButton2.RectWidth = 1;
            this.ucButton2.Size = new System.Drawing.Size(305, 44);
            this.ucButton2.TabIndex = 1;
            this.ucButton2.TabStop = false;
            this.ucButton2.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucButton2.TipsText = "";
            // 
            // BtnFour
            // 
            this.BtnFour.BackColor = System.Drawing.Color.White;
            this.BtnFour.BtnBackColor = System.Drawing.Color.White;
            this.BtnFour.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnFour.BtnForeColor = System.Drawing.Color.White;
            this.BtnFour.BtnText = "50";
            this.BtnFour.ConerRadius = 5;
            this.BtnFour.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnFour.EnabledMouseEffect = false;
            this.BtnFour.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.BtnFour.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnFour.IsRadius = true;
            this.BtnFour.IsShowRect = true;
            this.BtnFour.IsShowTips = false;
            this.BtnFour.Location = new System.Drawing.Point(324, 131);
            this.BtnFour.Margin = new System.Windows.Forms.Padding(0);
            this.BtnFour.Name = "BtnFour";
            this.BtnFour.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.BtnFour.RectWidth = 1;
            this.BtnFour.Size = new System.Drawing.Size(97, 37);
            this.BtnFour.TabIndex = 9;
            this.BtnFour.TabStop = false;
            this.BtnFour.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnFour.TipsText = "";
            this.BtnFour.BtnClick += new System.EventHandler(this.BtnFourClick);
            // 
            // BtnThree
            // 
            this.BtnThree.BackColor = System.Drawing.Color.White;
            this.BtnThree.BtnBackColor = System.Drawing.Color.White;
            this.BtnThree.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnThree.BtnForeColor = System.Drawing.Color.White;
            this.BtnThree.BtnText = "20";
            this.BtnThree.ConerRadius = 5;
            this.BtnThree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnThree.EnabledMouseEffect = false;
            this.BtnThree.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.BtnThree.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnThree.IsRadius = true;
            this.BtnThree.IsShowRect = true;
            this.BtnThree.IsShowTips = false;
            this.BtnThree.Location = new System.Drawing.Point(221, 131);
            this.BtnThree.Margin = new System.Windows.Forms.Padding(0);
            this.BtnThree.Name = "BtnThree";
            this.BtnThree.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.BtnThree.RectWidth = 1;
            this.BtnThree.Size = new System.Drawing.Size(97, 37);
            this.BtnThree.TabIndex = 9;
            this.BtnThree.TabStop = false;
            this.BtnThree.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnThree.TipsText = "";
            this.BtnThree.BtnClick += new System.EventHandler(this.BtnThreeClick);
            // 
            // BtnTwo
            // 
            this.BtnTwo.BackColor = System.Drawing.Color.White;
            this.BtnTwo.BtnBackColor = System.Drawing.Color.White;
            this.BtnTwo.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnTwo.BtnForeColor = System.Drawing.Color.White;
            this.BtnTwo.BtnText = "10";
            this.BtnTwo.ConerRadius = 5;
            this.BtnTwo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnTwo.EnabledMouseEffect = false;
            this.BtnTwo.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.BtnTwo.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnTwo.IsRadius = true;
            this.BtnTwo.IsShowRect = true;
            this.BtnTwo.IsShowTips = false;
            this.BtnTwo.Location = new System.Drawing.Point(118, 131);
            this.BtnTwo.Margin = new System.Windows.Forms.Padding(0);
            this.BtnTwo.Name = "BtnTwo";
            this.BtnTwo.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.BtnTwo.RectWidth = 1;
            this.BtnTwo.Size = new System.Drawing.Size(97, 37);
            this.BtnTwo.TabIndex = 9;
            this.BtnTwo.TabStop = false;
            this.BtnTwo.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnTwo.TipsText = "";
            this.BtnTwo.BtnClick += new System.EventHandler(this.BtnTwoClick);
            // 
            // BtnOne
            // 
            this.BtnOne.BackColor = System.Drawing.Color.White;
            this.BtnOne.BtnBackColor = System.Drawing.Color.White;
            this.BtnOne.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOne.BtnForeColor = System.Drawing.Color.White;
            this.BtnOne.BtnText = "5";
            this.BtnOne.ConerRadius = 5;
            this.BtnOne.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOne.EnabledMouseEffect = false;
            this.BtnOne.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.BtnOne.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnOne.IsRadius = true;
            this.BtnOne.IsShowRect = true;
            this.BtnOne.IsShowTips = false;
            this.BtnOne.Location = new System.Drawing.Point(15, 131);
            this.BtnOne.Margin = new System.Windows.Forms.Padding(0);
            this.BtnOne.Name = "BtnOne";
            this.BtnOne.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.BtnOne.RectWidth = 1;
            this.BtnOne.Size = new System.Drawing.Size(97, 37);
            this.BtnOne.TabIndex = 8;
            this.BtnOne.TabStop = false;
            this.BtnOne.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnOne.TipsText = "";
            this.BtnOne.BtnClick += new System.EventHandler(this.BtnOneClick);
            // 
            // SwContinueCustPay
            // 
            this.SwContinueCustPay.BackColor = System.Drawing.Color.Transparent;
            this.SwContinueCustPay.Checked = false;
            this.SwContinueCustPay.FalseColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.SwContinueCustPay.FalseTextColr = System.Drawing.Color.White;
            this.SwContinueCustPay.Font = new System.Drawing.Font("宋体", 11F);
            this.SwContinueCustPay.Location = new System.Drawing.Point(15, 174);
            this.SwContinueCustPay.Name = "SwContinueCustPay";
            this.SwContinueCustPay.SelectType = DrasaRia.TControl.SelectType.Normal;
            this.SwContinueCustPay.Size = new System.Drawing.Size(154, 35);
            this.SwContinueCustPay.TabIndex = 7;
            this.SwContinueCustPay.Texts = new string[] {
        "连续会员速结",
        "连续会员速结           "};
            this.SwContinueCustPay.TrueColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.SwContinueCustPay.TrueTextColr = System.Drawing.Color.White;
            this.SwContinueCustPay.CheckedChanged += new System.EventHandler(this.SwContinueCustPayChanged);
            // 
            // BtnOk
            // 
            this.BtnOk.BackColor = System.Drawing.Color.White;
            this.BtnOk.BtnBackColor = System.Drawing.Color.White;
            this.BtnOk.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.BtnOk.BtnForeColor = System.Drawing.Color.White;
            this.BtnOk.BtnText = "确定 Enter";
            this.BtnOk.ConerRadius = 5;
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnOk.EnabledMouseEffect = false;
            this.BtnOk.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.BtnOk.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnOk.IsRadius = true;
            this.BtnOk.IsShowRect = true;
            this.BtnOk.IsShowTips = false;
            this.BtnOk.Location = new System.Drawing.Point(16, 531);
            this.BtnOk.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnOk.RectWidth = 1;
            this.BtnOk.Size = new System.Drawing.Size(405, 44);
            this.BtnOk.TabIndex = 5;
            this.BtnOk.TabStop = false;
            this.BtnOk.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnOk.TipsText = "";
            this.BtnOk.BtnClick += new System.EventHandler(this.BtnOkClick);
            // 
            // tiReadCard
            // 
            this.tiReadCard.Tick += new System.EventHandler(this.tiReadCard_Tick);
            // 
            // FrmCustPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 579);
            this.Controls.Add(this.TableBody);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustPay";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustPayKeyDown);
            this.TableBody.ResumeLayout(false);
            this.PanelHeader.ResumeLayout(false);
            this.PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicClose)).EndInit();
            this.PanelBody.ResumeLayout(false);
            this.PanelBody.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private TableLayoutPanel TableBody;
        private Panel PanelHeader;
        private UCSplitVLine ucSplitVLine1;
        private UCSplitVLine ucSplitVLine2;
        private UCSplitHLine ucSplitHLine1;
        private Panel PanelBody;
        private Label label2;
        private UCButton ucButton1;
        private UCButton ucButton2;
        private TextBoxWatermark.WatermarkTextBox TxtPayAmt;
        private TextBoxWatermark.WatermarkTextBox TxtCust;
        private UCButton BtnReadIC;
        private PictureBox PicClose;
        private UCLFSelector SwContinueCustPay;
        private UCButton BtnOk;
        private UCButton BtnFour;
        private UCButton BtnThree;
        private UCButton BtnTwo;
        private UCButton BtnOne;
        private UCButton BtnQuery;
        private UcNumKey NumKey;   
        private Label lblOpenNoCardSelect;
        private Label label3;
        private Label label1;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label8;
        private PictureBox PicSet;
        private Timer tiReadCard;
    }
}

namespace DrasaRia.MainMenu
{
    partial class FrmShopOrder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpAction = new System.Windows.Forms.FlowLayoutPanel();
            this.flpState = new System.Windows.Forms.FlowLayoutPanel();
            this.flpPlatform = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMeituan = new DrasaRia.TControl.TButton();
            this.lblMeituan = new System.Windows.Forms.Label();
            this.btnElm = new DrasaRia.TControl.TButton();
            this.lblElm = new System.Windows.Forms.Label();
            this.btnMicroShop = new DrasaRia.TControl.TButton();
            this.lblMicroShop = new System.Windows.Forms.Label();
            this.btnCandao = new DrasaRia.TControl.TButton();
            this.lblCandao = new System.Windows.Forms.Label();
            this.btnJinDong = new DrasaRia.TControl.TButton();
            this.btnDjd = new DrasaRia.TControl.TButton();
            this.lblDjd = new System.Windows.Forms.Label();
            this.btnDps = new DrasaRia.TControl.TButton();
            this.lblDps = new System.Windows.Forms.Label();
            this.btnDsy = new DrasaRia.TControl.TButton();
            this.lblDsy = new System.Windows.Forms.Label();
            this.btnWancheng = new DrasaRia.TControl.TButton();
            this.lblWancheng = new System.Windows.Forms.Label();
            this.btnZuofei = new DrasaRia.TControl.TButton();
            this.lblZuofei = new System.Windows.Forms.Label();
            this.btnUserCancel = new DrasaRia.TControl.TButton();
            this.lblUserCancel = new System.Windows.Forms.Label();
            this.btnJiedan = new DrasaRia.TControl.TButton();
            this.btnPeisong = new DrasaRia.TControl.TButton();
            this.btnSy = new DrasaRia.TControl.TButton();
            this.btnZF = new DrasaRia.TControl.TButton();
            this.btnClose = new DrasaRia.TControl.TButton();
            this.lklblShopDetailSet = new System.Windows.Forms.LinkLabel();
            this.goodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flavor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.feedingName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucShopOrderRowList1 = new DrasaRia.MainMenu.UCShopOrderRowList();
            this.dgvShopOrderDetail = new DrasaRia.TControl.TDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShopOrderDetail)).BeginInit();
            this.flpPlatform.SuspendLayout();
            this.flpState.SuspendLayout();
            this.flpAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMeituan
            // 
            this.btnMeituan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnMeituan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMeituan.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnMeituan.ForeColor = System.Drawing.Color.DimGray;
            this.btnMeituan.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnMeituan.Name = "btnMeituan";
            this.btnMeituan.Size = new System.Drawing.Size(110, 40);
            this.btnMeituan.TabIndex = 0;
            this.btnMeituan.Text = "美团";
            this.btnMeituan.UseVisualStyleBackColor = false;
            this.btnMeituan.Click += new System.EventHandler(this.btnMeituan_Click);
            // 
            // lblMeituan
            // 
            this.lblMeituan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMeituan.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblMeituan.ForeColor = System.Drawing.Color.DimGray;
            this.lblMeituan.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblMeituan.Name = "lblMeituan";
            this.lblMeituan.Size = new System.Drawing.Size(40, 40);
            this.lblMeituan.TabIndex = 1;
            this.lblMeituan.Text = "0";
            this.lblMeituan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnElm
            // 
            this.btnElm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnElm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnElm.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnElm.ForeColor = System.Drawing.Color.DimGray;
            this.btnElm.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnElm.Name = "btnElm";
            this.btnElm.Size = new System.Drawing.Size(110, 40);
            this.btnElm.TabIndex = 2;
            this.btnElm.Text = "饿了么";
            this.btnElm.UseVisualStyleBackColor = false;
            this.btnElm.Click += new System.EventHandler(this.btnElm_Click);
            // 
            // lblElm
            // 
            this.lblElm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblElm.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblElm.ForeColor = System.Drawing.Color.DimGray;
            this.lblElm.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblElm.Name = "lblElm";
            this.lblElm.Size = new System.Drawing.Size(40, 40);
            this.lblElm.TabIndex = 3;
            this.lblElm.Text = "0";
            this.lblElm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMicroShop
            // 
            this.btnMicroShop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnMicroShop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMicroShop.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnMicroShop.ForeColor = System.Drawing.Color.DimGray;
            this.btnMicroShop.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnMicroShop.Name = "btnMicroShop";
            this.btnMicroShop.Size = new System.Drawing.Size(110, 40);
            this.btnMicroShop.TabIndex = 4;
            this.btnMicroShop.Text = "微店";
            this.btnMicroShop.UseVisualStyleBackColor = false;
            // 
            // lblMicroShop
            // 
            this.lblMicroShop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMicroShop.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblMicroShop.ForeColor = System.Drawing.Color.DimGray;
            this.lblMicroShop.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblMicroShop.Name = "lblMicroShop";
            this.lblMicroShop.Size = new System.Drawing.Size(40, 40);
            this.lblMicroShop.TabIndex = 5;
            this.lblMicroShop.Text = "0";
            this.lblMicroShop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCandao
            // 
            this.btnCandao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCandao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCandao.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnCandao.ForeColor = System.Drawing.Color.DimGray;
            this.btnCandao.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnCandao.Name = "btnCandao";
            this.btnCandao.Size = new System.Drawing.Size(110, 40);
            this.btnCandao.TabIndex = 6;
            this.btnCandao.Text = "餐道";
            this.btnCandao.UseVisualStyleBackColor = false;
            // 
            // lblCandao
            // 
            this.lblCandao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblCandao.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblCandao.ForeColor = System.Drawing.Color.DimGray;
            this.lblCandao.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblCandao.Name = "lblCandao";
            this.lblCandao.Size = new System.Drawing.Size(40, 40);
            this.lblCandao.TabIndex = 7;
            this.lblCandao.Text = "0";
            this.lblCandao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnJinDong
            // 
            this.btnJinDong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnJinDong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJinDong.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnJinDong.ForeColor = System.Drawing.Color.DimGray;
            this.btnJinDong.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnJinDong.Name = "btnJinDong";
            this.btnJinDong.Size = new System.Drawing.Size(110, 40);
            this.btnJinDong.TabIndex = 8;
            this.btnJinDong.Text = "京东";
            this.btnJinDong.UseVisualStyleBackColor = false;
            this.btnJinDong.Click += new System.EventHandler(this.btnJinDong_Click);
            // 
            // btnDjd
            // 
            this.btnDjd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDjd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDjd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnDjd.ForeColor = System.Drawing.Color.DimGray;
            this.btnDjd.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnDjd.Name = "btnDjd";
            this.btnDjd.Size = new System.Drawing.Size(110, 40);
            this.btnDjd.TabIndex = 9;
            this.btnDjd.Text = "待接单";
            this.btnDjd.UseVisualStyleBackColor = false;
            this.btnDjd.Click += new System.EventHandler(this.btnDjd_Click);
            // 
            // lblDjd
            // 
            this.lblDjd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDjd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblDjd.ForeColor = System.Drawing.Color.DimGray;
            this.lblDjd.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblDjd.Name = "lblDjd";
            this.lblDjd.Size = new System.Drawing.Size(40, 40);
            this.lblDjd.TabIndex = 10;
            this.lblDjd.Text = "0";
            this.lblDjd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDps
            // 
            this.btnDps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDps.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnDps.ForeColor = System.Drawing.Color.DimGray;
            this.btnDps.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnDps.Name = "btnDps";
            this.btnDps.Size = new System.Drawing.Size(110, 40);
            this.btnDps.TabIndex = 11;
            this.btnDps.Text = "待配送";
            this.btnDps.UseVisualStyleBackColor = false;
            this.btnDps.Click += new System.EventHandler(this.btnDps_Click);
            // 
            // lblDps
            // 
            this.lblDps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDps.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblDps.ForeColor = System.Drawing.Color.DimGray;
            this.lblDps.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblDps.Name = "lblDps";
            this.lblDps.Size = new System.Drawing.Size(40, 40);
            this.lblDps.TabIndex = 12;
            this.lblDps.Text = "0";
            this.lblDps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDsy
            // 
            this.btnDsy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDsy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDsy.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnDsy.ForeColor = System.Drawing.Color.DimGray;
            this.btnDsy.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnDsy.Name = "btnDsy";
            this.btnDsy.Size = new System.Drawing.Size(110, 40);
            this.btnDsy.TabIndex = 13;
            this.btnDsy.Text = "待收银";
            this.btnDsy.UseVisualStyleBackColor = false;
            this.btnDsy.Click += new System.EventHandler(this.btnDsy_Click);
            // 
            // lblDsy
            // 
            this.lblDsy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDsy.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblDsy.ForeColor = System.Drawing.Color.DimGray;
            this.lblDsy.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblDsy.Name = "lblDsy";
            this.lblDsy.Size = new System.Drawing.Size(40, 40);
            this.lblDsy.TabIndex = 14;
            this.lblDsy.Text = "0";
            this.lblDsy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnWancheng
            // 
            this.btnWancheng.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnWancheng.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWancheng.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnWancheng.ForeColor = System.Drawing.Color.DimGray;
            this.btnWancheng.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnWancheng.Name = "btnWancheng";
            this.btnWancheng.Size = new System.Drawing.Size(110, 40);
            this.btnWancheng.TabIndex = 15;
            this.btnWancheng.Text = "已完成";
            this.btnWancheng.UseVisualStyleBackColor = false;
            this.btnWancheng.Click += new System.EventHandler(this.btnWancheng_Click);
            // 
            // lblWancheng
            // 
            this.lblWancheng.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblWancheng.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblWancheng.ForeColor = System.Drawing.Color.DimGray;
            this.lblWancheng.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblWancheng.Name = "lblWancheng";
            this.lblWancheng.Size = new System.Drawing.Size(40, 40);
            this.lblWancheng.TabIndex = 16;
            this.lblWancheng.Text = "0";
            this.lblWancheng.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnZuofei
            // 
            this.btnZuofei.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnZuofei.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZuofei.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnZuofei.ForeColor = System.Drawing.Color.DimGray;
            this.btnZuofei.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnZuofei.Name = "btnZuofei";
            this.btnZuofei.Size = new System.Drawing.Size(110, 40);
            this.btnZuofei.TabIndex = 17;
            this.btnZuofei.Text = "已作废";
            this.btnZuofei.UseVisualStyleBackColor = false;
            this.btnZuofei.Click += new System.EventHandler(this.btnZuofei_Click);
            // 
            // lblZuofei
            // 
            this.lblZuofei.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblZuofei.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblZuofei.ForeColor = System.Drawing.Color.DimGray;
            this.lblZuofei.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblZuofei.Name = "lblZuofei";
            this.lblZuofei.Size = new System.Drawing.Size(40, 40);
            this.lblZuofei.TabIndex = 18;
            this.lblZuofei.Text = "0";
            this.lblZuofei.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUserCancel
            // 
            this.btnUserCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnUserCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUserCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnUserCancel.ForeColor = System.Drawing.Color.DimGray;
            this.btnUserCancel.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnUserCancel.Name = "btnUserCancel";
            this.btnUserCancel.Size = new System.Drawing.Size(110, 40);
            this.btnUserCancel.TabIndex = 19;
            this.btnUserCancel.Text = "用户申请取消";
            this.btnUserCancel.UseVisualStyleBackColor = false;
            this.btnUserCancel.Click += new System.EventHandler(this.btnUserCancel_Click);
            // 
            // lblUserCancel
            // 
            this.lblUserCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblUserCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblUserCancel.ForeColor = System.Drawing.Color.DimGray;
            this.lblUserCancel.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblUserCancel.Name = "lblUserCancel";
            this.lblUserCancel.Size = new System.Drawing.Size(40, 40);
            this.lblUserCancel.TabIndex = 20;
            this.lblUserCancel.Text = "0";
            this.lblUserCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnJiedan
            // 
            this.btnJiedan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnJiedan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJiedan.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnJiedan.ForeColor = System.Drawing.Color.DimGray;
            this.btnJiedan.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnJiedan.Name = "btnJiedan";
            this.btnJiedan.Size = new System.Drawing.Size(110, 40);
            this.btnJiedan.TabIndex = 21;
            this.btnJiedan.Text = "接单";
            this.btnJiedan.UseVisualStyleBackColor = false;
            this.btnJiedan.Click += new System.EventHandler(this.btnJiedan_Click);
            // 
            // btnPeisong
            // 
            this.btnPeisong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnPeisong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPeisong.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnPeisong.ForeColor = System.Drawing.Color.DimGray;
            this.btnPeisong.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnPeisong.Name = "btnPeisong";
            this.btnPeisong.Size = new System.Drawing.Size(110, 40);
            this.btnPeisong.TabIndex = 22;
            this.btnPeisong.Text = "配送";
            this.btnPeisong.UseVisualStyleBackColor = false;
            this.btnPeisong.Click += new System.EventHandler(this.btnPeisong_Click);
            // 
            // btnSy
            // 
            this.btnSy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSy.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnSy.ForeColor = System.Drawing.Color.DimGray;
            this.btnSy.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnSy.Name = "btnSy";
            this.btnSy.Size = new System.Drawing.Size(110, 40);
            this.btnSy.TabIndex = 23;
            this.btnSy.Text = "收银";
            this.btnSy.UseVisualStyleBackColor = false;
            this.btnSy.Click += new System.EventHandler(this.btnSy_Click);
            // 
            // btnZF
            // 
            this.btnZF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnZF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZF.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnZF.ForeColor = System.Drawing.Color.DimGray;
            this.btnZF.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnZF.Name = "btnZF";
            this.btnZF.Size = new System.Drawing.Size(110, 40);
            this.btnZF.TabIndex = 24;
            this.btnZF.Text = "作废";
            this.btnZF.UseVisualStyleBackColor = false;
            this.btnZF.Click += new System.EventHandler(this.btnZF_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnClose.ForeColor = System.Drawing.Color.DimGray;
            this.btnClose.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 40);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "返回(Esc)";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lklblShopDetailSet
            // 
            this.lklblShopDetailSet.AutoSize = true;
            this.lklblShopDetailSet.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lklblShopDetailSet.Margin = new System.Windows.Forms.Padding(12, 14, 4, 4);
            this.lklblShopDetailSet.Name = "lklblShopDetailSet";
            this.lklblShopDetailSet.TabIndex = 25;
            this.lklblShopDetailSet.TabStop = true;
            this.lklblShopDetailSet.Text = "明细列设置";
            this.lklblShopDetailSet.Click += new System.EventHandler(this.lklblShopDetailSet_Click);
            // 
            // flpPlatform
            // 
            this.flpPlatform.Controls.Add(this.btnMeituan);
            this.flpPlatform.Controls.Add(this.lblMeituan);
            this.flpPlatform.Controls.Add(this.btnElm);
            this.flpPlatform.Controls.Add(this.lblElm);
            this.flpPlatform.Controls.Add(this.btnMicroShop);
            this.flpPlatform.Controls.Add(this.lblMicroShop);
            this.flpPlatform.Controls.Add(this.btnCandao);
            this.flpPlatform.Controls.Add(this.lblCandao);
            this.flpPlatform.Controls.Add(this.btnJinDong);
            this.flpPlatform.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpPlatform.Name = "flpPlatform";
            this.flpPlatform.Size = new System.Drawing.Size(1024, 48);
            this.flpPlatform.TabIndex = 26;
            // 
            // flpState
            // 
            this.flpState.Controls.Add(this.btnDjd);
            this.flpState.Controls.Add(this.lblDjd);
            this.flpState.Controls.Add(this.btnDps);
            this.flpState.Controls.Add(this.lblDps);
            this.flpState.Controls.Add(this.btnDsy);
            this.flpState.Controls.Add(this.lblDsy);
            this.flpState.Controls.Add(this.btnWancheng);
            this.flpState.Controls.Add(this.lblWancheng);
            this.flpState.Controls.Add(this.btnZuofei);
            this.flpState.Controls.Add(this.lblZuofei);
            this.flpState.Controls.Add(this.btnUserCancel);
            this.flpState.Controls.Add(this.lblUserCancel);
            this.flpState.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpState.Name = "flpState";
            this.flpState.Size = new System.Drawing.Size(1024, 48);
            this.flpState.TabIndex = 27;
            // 
            // flpAction
            // 
            this.flpAction.Controls.Add(this.btnJiedan);
            this.flpAction.Controls.Add(this.btnPeisong);
            this.flpAction.Controls.Add(this.btnSy);
            this.flpAction.Controls.Add(this.btnZF);
            this.flpAction.Controls.Add(this.btnClose);
            this.flpAction.Controls.Add(this.lklblShopDetailSet);
            this.flpAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpAction.Name = "flpAction";
            this.flpAction.Size = new System.Drawing.Size(1024, 48);
            this.flpAction.TabIndex = 28;
            // 
            // ucShopOrderRowList1
            // 
            this.ucShopOrderRowList1.AutoScroll = true;
            this.ucShopOrderRowList1.ColumnCount = 1;
            this.ucShopOrderRowList1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucShopOrderRowList1.Name = "ucShopOrderRowList1";
            this.ucShopOrderRowList1.Size = new System.Drawing.Size(420, 560);
            this.ucShopOrderRowList1.TabIndex = 29;
            this.ucShopOrderRowList1.Selected += new DrasaRia.MainMenu.SelectShopOrderItemEventHandler(this.ucShopOrderRowList1_Selected);
            // 
            // dgvShopOrderDetail
            // 
            this.dgvShopOrderDetail.AllowUserToAddRows = false;
            this.dgvShopOrderDetail.AllowUserToDeleteRows = false;
            this.dgvShopOrderDetail.AutoGenerateColumns = false;
            this.dgvShopOrderDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvShopOrderDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvShopOrderDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.goodsName,
            this.barCode,
            this.color,
            this.size,
            this.specification,
            this.flavor,
            this.feedingName,
            this.unitName,
            this.price,
            this.qty,
            this.total,
            this.remark});
            this.dgvShopOrderDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShopOrderDetail.Name = "dgvShopOrderDetail";
            this.dgvShopOrderDetail.ReadOnly = true;
            this.dgvShopOrderDetail.RowHeadersVisible = false;
            this.dgvShopOrderDetail.RowTemplate.Height = 36;
            this.dgvShopOrderDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShopOrderDetail.TabIndex = 30;
            // 
            // goodsName
            // 
            this.goodsName.DataPropertyName = "goodsName";
            this.goodsName.HeaderText = "商品名称";
            this.goodsName.Name = "goodsName";
            this.goodsName.ReadOnly = true;
            // 
            // barCode
            // 
            this.barCode.DataPropertyName = "barCode";
            this.barCode.HeaderText = "条码";
            this.barCode.Name = "barCode";
            this.barCode.ReadOnly = true;
            // 
            // color
            // 
            this.color.DataPropertyName = "color";
            this.color.HeaderText = "颜色";
            this.color.Name = "color";
            this.color.ReadOnly = true;
            // 
            // size
            // 
            this.size.DataPropertyName = "size";
            this.size.HeaderText = "尺码";
            this.size.Name = "size";
            this.size.ReadOnly = true;
            // 
            // specification
            // 
            this.specification.DataPropertyName = "specification";
            this.specification.HeaderText = "规格";
            this.specification.Name = "specification";
            this.specification.ReadOnly = true;
            // 
            // flavor
            // 
            this.flavor.DataPropertyName = "flavor";
            this.flavor.HeaderText = "口味";
            this.flavor.Name = "flavor";
            this.flavor.ReadOnly = true;
            // 
            // feedingName
            // 
            this.feedingName.DataPropertyName = "feedingName";
            this.feedingName.HeaderText = "加料";
            this.feedingName.Name = "feedingName";
            this.feedingName.ReadOnly = true;
            // 
            // unitName
            // 
            this.unitName.DataPropertyName = "unitName";
            this.unitName.HeaderText = "单位";
            this.unitName.Name = "unitName";
            this.unitName.ReadOnly = true;
            // 
            // price
            // 
            this.price.DataPropertyName = "price";
            this.price.HeaderText = "单价";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            // 
            // qty
            // 
            this.qty.DataPropertyName = "qty";
            this.qty.HeaderText = "数量";
            this.qty.Name = "qty";
            this.qty.ReadOnly = true;
            // 
            // total
            // 
            this.total.DataPropertyName = "total";
            this.total.HeaderText = "金额";
            this.total.Name = "total";
            this.total.ReadOnly = true;
            // 
            // remark
            // 
            this.remark.DataPropertyName = "remark";
            this.remark.HeaderText = "备注";
            this.remark.Name = "remark";
            this.remark.ReadOnly = true;
            // 
            // FrmShopOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 704);
            this.Controls.Add(this.dgvShopOrderDetail);
            this.Controls.Add(this.ucShopOrderRowList1);
            this.Controls.Add(this.flpAction);
            this.Controls.Add(this.flpState);
            this.Controls.Add(this.flpPlatform);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmShopOrder";
            this.Text = "商城订单";
            ((System.ComponentModel.ISupportInitialize)(this.dgvShopOrderDetail)).EndInit();
            this.flpPlatform.ResumeLayout(false);
            this.flpState.ResumeLayout(false);
            this.flpAction.ResumeLayout(false);
            this.flpAction.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpAction;
        private System.Windows.Forms.FlowLayoutPanel flpState;
        private System.Windows.Forms.FlowLayoutPanel flpPlatform;
        private DrasaRia.TControl.TButton btnMeituan;
        private System.Windows.Forms.Label lblMeituan;
        private DrasaRia.TControl.TButton btnElm;
        private System.Windows.Forms.Label lblElm;
        private DrasaRia.TControl.TButton btnMicroShop;
        private System.Windows.Forms.Label lblMicroShop;
        private DrasaRia.TControl.TButton btnCandao;
        private System.Windows.Forms.Label lblCandao;
        private DrasaRia.TControl.TButton btnJinDong;
        private DrasaRia.TControl.TButton btnDjd;
        private System.Windows.Forms.Label lblDjd;
        private DrasaRia.TControl.TButton btnDps;
        private System.Windows.Forms.Label lblDps;
        private DrasaRia.TControl.TButton btnDsy;
        private System.Windows.Forms.Label lblDsy;
        private DrasaRia.TControl.TButton btnWancheng;
        private System.Windows.Forms.Label lblWancheng;
        private DrasaRia.TControl.TButton btnZuofei;
        private System.Windows.Forms.Label lblZuofei;
        private DrasaRia.TControl.TButton btnUserCancel;
        private System.Windows.Forms.Label lblUserCancel;
        private DrasaRia.TControl.TButton btnJiedan;
        private DrasaRia.TControl.TButton btnPeisong;
        private DrasaRia.TControl.TButton btnSy;
        private DrasaRia.TControl.TButton btnZF;
        private DrasaRia.TControl.TButton btnClose;
        private System.Windows.Forms.LinkLabel lklblShopDetailSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn barCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn color;
        private System.Windows.Forms.DataGridViewTextBoxColumn size;
        private System.Windows.Forms.DataGridViewTextBoxColumn specification;
        private System.Windows.Forms.DataGridViewTextBoxColumn flavor;
        private System.Windows.Forms.DataGridViewTextBoxColumn feedingName;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn total;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private DrasaRia.MainMenu.UCShopOrderRowList ucShopOrderRowList1;
        private DrasaRia.TControl.TDataGridView dgvShopOrderDetail;
    }
}

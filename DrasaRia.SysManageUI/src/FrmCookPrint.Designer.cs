namespace DrasaRia.SysManageUI
{
    partial class FrmCookPrint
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCookPrint));
            this.dgv = new DrasaRia.TControl.TDataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printerFaceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printerFaceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printerDIDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printerTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printerTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printQtyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paperWidthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.beepEnableDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.beepEnableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoCutDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoCutName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printModeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printModeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printerSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printerSpecName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagTemplateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objectStateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvBtnUpdate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsStorePrinter = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnClose = new DrasaRia.TControl.TButton();
            this.txtCookPrintName = new TextBoxWatermark.WatermarkTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblBaseXdKitPrint = new System.Windows.Forms.Label();
            this.chkSupKitPrint = new System.Windows.Forms.CheckBox();
            this.chkItemCookPrint = new System.Windows.Forms.CheckBox();
            this.chkBasePayKitPrint = new System.Windows.Forms.CheckBox();
            this.chkBaseXdKitPrint = new System.Windows.Forms.CheckBox();
            this.btnDefaultPrint = new DrasaRia.TControl.TButton();
            this.btnSaveCookPrint = new DrasaRia.TControl.TButton();
            this.btnCookPrintKey = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdbCook80 = new System.Windows.Forms.RadioButton();
            this.rdbCook78 = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.rdbCook58 = new System.Windows.Forms.RadioButton();
            this.txtCookPrint = new System.Windows.Forms.TextBox();
            this.dgvCookPrintKey = new DrasaRia.TControl.TDataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pHeader = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.BtnTabPag2 = new DrasaRia.TControl.TButton();
            this.BtnTabPag1 = new DrasaRia.TControl.TButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStorePrinter)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCookPrintKey)).BeginInit();
            this.panel6.SuspendLayout();
            this.pHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.AutoGenerateColumns = false;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.ColumnHeadersHeight = 35;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.storeIdDataGridViewTextBoxColumn,
            this.lineNoDataGridViewTextBoxColumn,
            this.printerName,
            this.printerFaceDataGridViewTextBoxColumn,
            this.printerFaceName,
            this.printerDIDataGridViewTextBoxColumn,
            this.printerTypeDataGridViewTextBoxColumn,
            this.printerTypeName,
            this.printQtyDataGridViewTextBoxColumn,
            this.paperWidthDataGridViewTextBoxColumn,
            this.beepEnableDataGridViewTextBoxColumn,
            this.beepEnableName,
            this.autoCutDataGridViewTextBoxColumn,
            this.autoCutName,
            this.printModeDataGridViewTextBoxColumn,
            this.printModeName,
            this.printerSpec,
            this.printerSpecName,
            this.tagTemplateName,
            this.createdByDataGridViewTextBoxColumn,
            this.createdTimeDataGridViewTextBoxColumn,
            this.objectStateDataGridViewTextBoxColumn,
            this.checkBox,
            this.dgvBtnUpdate,
            this.Column1});
            this.dgv.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgv.CustomGridColumns = null;
            this.dgv.DataSource = this.bsStorePrinter;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidth = 40;
            this.dgv.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            this.dgv.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            this.dgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgv.RowTemplate.Height = 40;
            this.dgv.Size = new System.Drawing.Size(1352, 519);
            this.dgv.TabIndex = 2;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgv.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // storeIdDataGridViewTextBoxColumn
            // 
            this.storeIdDataGridViewTextBoxColumn.DataPropertyName = "storeId";
            this.storeIdDataGridViewTextBoxColumn.HeaderText = "storeId";
            this.storeIdDataGridViewTextBoxColumn.Name = "storeIdDataGridViewTextBoxColumn";
            this.storeIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // lineNoDataGridViewTextBoxColumn
            // 
            this.lineNoDataGridViewTextBoxColumn.DataPropertyName = "LineNo";
            this.lineNoDataGridViewTextBoxColumn.HeaderText = "序号";
            this.lineNoDataGridViewTextBoxColumn.Name = "lineNoDataGridViewTextBoxColumn";
            this.lineNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineNoDataGridViewTextBoxColumn.Width = 50;
            // 
            // printerName
            // 
            this.printerName.DataPropertyName = "printerName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.printerName.DefaultCellStyle = dataGridViewCellStyle4;
            this.printerName.HeaderText = "设备名称";
            this.printerName.Name = "printerName";
            this.printerName.ReadOnly = true;
            this.printerName.Width = 200;
            // 
            // printerFaceDataGridViewTextBoxColumn
            // 
            this.printerFaceDataGridViewTextBoxColumn.DataPropertyName = "printerFace";
            this.printerFaceDataGridViewTextBoxColumn.HeaderText = "接口类型";
            this.printerFaceDataGridViewTextBoxColumn.Name = "printerFaceDataGridViewTextBoxColumn";
            this.printerFaceDataGridViewTextBoxColumn.ReadOnly = true;
            this.printerFaceDataGridViewTextBoxColumn.Visible = false;
            this.printerFaceDataGridViewTextBoxColumn.Width = 120;
            // 
            // printerFaceName
            // 
            this.printerFaceName.DataPropertyName = "printerFaceName";
            this.printerFaceName.HeaderText = "接口类型";
            this.printerFaceName.Name = "printerFaceName";
            this.printerFaceName.ReadOnly = true;
            this.printerFaceName.Width = 90;
            // 
            // printerDIDataGridViewTextBoxColumn
            // 
            this.printerDIDataGridViewTextBoxColumn.DataPropertyName = "printerDI";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.printerDIDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.printerDIDataGridViewTextBoxColumn.HeaderText = "驱动名称/IP";
            this.printerDIDataGridViewTextBoxColumn.Name = "printerDIDataGridViewTextBoxColumn";
            this.printerDIDataGridViewTextBoxColumn.ReadOnly = true;
            this.printerDIDataGridViewTextBoxColumn.Width = 150;
            // 
            // printerTypeDataGridViewTextBoxColumn
            // 
            this.printerTypeDataGridViewTextBoxColumn.DataPropertyName = "printerType";
            this.printerTypeDataGridViewTextBoxColumn.HeaderText = "打印类型";
            this.printerTypeDataGridViewTextBoxColumn.Name = "printerTypeDataGridViewTextBoxColumn";
            this.printerTypeDataGridViewTextBoxColumn.Visible = false;
            this.printerTypeDataGridViewTextBoxColumn.Width = 90;
            // 
            // printerTypeName
            // 
            this.printerTypeName.DataPropertyName = "printerTypeName";
            this.printerTypeName.HeaderText = "打印类型";
            this.printerTypeName.Name = "printerTypeName";
            this.printerTypeName.ReadOnly = true;
            this.printerTypeName.Width = 90;
            // 
            // printQtyDataGridViewTextBoxColumn
            // 
            this.printQtyDataGridViewTextBoxColumn.DataPropertyName = "printQty";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.printQtyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.printQtyDataGridViewTextBoxColumn.HeaderText = "打印数量";
            this.printQtyDataGridViewTextBoxColumn.Name = "printQtyDataGridViewTextBoxColumn";
            this.printQtyDataGridViewTextBoxColumn.ReadOnly = true;
            this.printQtyDataGridViewTextBoxColumn.Width = 90;
            // 
            // paperWidthDataGridViewTextBoxColumn
            // 
            this.paperWidthDataGridViewTextBoxColumn.DataPropertyName = "paperWidth";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.paperWidthDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.paperWidthDataGridViewTextBoxColumn.HeaderText = "纸张大小";
            this.paperWidthDataGridViewTextBoxColumn.Name = "paperWidthDataGridViewTextBoxColumn";
            this.paperWidthDataGridViewTextBoxColumn.ReadOnly = true;
            this.paperWidthDataGridViewTextBoxColumn.Width = 90;
            // 
            // beepEnableDataGridViewTextBoxColumn
            // 
            this.beepEnableDataGridViewTextBoxColumn.DataPropertyName = "beepEnable";
            this.beepEnableDataGridViewTextBoxColumn.HeaderText = "蜂鸣器";
            this.beepEnableDataGridViewTextBoxColumn.Name = "beepEnableDataGridViewTextBoxColumn";
            this.beepEnableDataGridViewTextBoxColumn.Visible = false;
            this.beepEnableDataGridViewTextBoxColumn.Width = 90;
            // 
            // beepEnableName
            // 
            this.beepEnableName.DataPropertyName = "beepEnableName";
            this.beepEnableName.HeaderText = "蜂鸣器";
            this.beepEnableName.Name = "beepEnableName";
            this.beepEnableName.ReadOnly = true;
            this.beepEnableName.Width = 90;
            // 
            // autoCutDataGridViewTextBoxColumn
            // 
            this.autoCutDataGridViewTextBoxColumn.DataPropertyName = "autoCut";
            this.autoCutDataGridViewTextBoxColumn.HeaderText = "自动切纸";
            this.autoCutDataGridViewTextBoxColumn.Name = "autoCutDataGridViewTextBoxColumn";
            this.autoCutDataGridViewTextBoxColumn.Visible = false;
            this.autoCutDataGridViewTextBoxColumn.Width = 90;
            // 
            // autoCutName
            // 
            this.autoCutName.DataPropertyName = "autoCutName";
            this.autoCutName.HeaderText = "自动切纸";
            this.autoCutName.Name = "autoCutName";
            this.autoCutName.ReadOnly = true;
            this.autoCutName.Width = 90;
            // 
            // printModeDataGridViewTextBoxColumn
            // 
            this.printModeDataGridViewTextBoxColumn.DataPropertyName = "printMode";
            this.printModeDataGridViewTextBoxColumn.HeaderText = "切纸类型";
            this.printModeDataGridViewTextBoxColumn.Name = "printModeDataGridViewTextBoxColumn";
            this.printModeDataGridViewTextBoxColumn.Visible = false;
            this.printModeDataGridViewTextBoxColumn.Width = 90;
            // 
            // printModeName
            // 
            this.printModeName.DataPropertyName = "printModeName";
            this.printModeName.HeaderText = "切纸类型";
            this.printModeName.Name = "printModeName";
            this.printModeName.ReadOnly = true;
            this.printModeName.Width = 90;
            // 
            // printerSpec
            // 
            this.printerSpec.DataPropertyName = "printerSpec";
            this.printerSpec.HeaderText = "打印机型号";
            this.printerSpec.Name = "printerSpec";
            this.printerSpec.Visible = false;
            // 
            // printerSpecName
            // 
            this.printerSpecName.DataPropertyName = "printerSpecName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.printerSpecName.DefaultCellStyle = dataGridViewCellStyle8;
            this.printerSpecName.HeaderText = "打印机型号";
            this.printerSpecName.Name = "printerSpecName";
            this.printerSpecName.ReadOnly = true;
            // 
            // tagTemplateName
            // 
            this.tagTemplateName.DataPropertyName = "tagTemplateName";
            this.tagTemplateName.HeaderText = "标签";
            this.tagTemplateName.Name = "tagTemplateName";
            this.tagTemplateName.ReadOnly = true;
            // 
            // createdByDataGridViewTextBoxColumn
            // 
            this.createdByDataGridViewTextBoxColumn.DataPropertyName = "createdBy";
            this.createdByDataGridViewTextBoxColumn.HeaderText = "创建人";
            this.createdByDataGridViewTextBoxColumn.Name = "createdByDataGridViewTextBoxColumn";
            this.createdByDataGridViewTextBoxColumn.Visible = false;
            // 
            // createdTimeDataGridViewTextBoxColumn
            // 
            this.createdTimeDataGridViewTextBoxColumn.DataPropertyName = "createdTime";
            this.createdTimeDataGridViewTextBoxColumn.HeaderText = "创建时间";
            this.createdTimeDataGridViewTextBoxColumn.Name = "createdTimeDataGridViewTextBoxColumn";
            this.createdTimeDataGridViewTextBoxColumn.Visible = false;
            // 
            // objectStateDataGridViewTextBoxColumn
            // 
            this.objectStateDataGridViewTextBoxColumn.DataPropertyName = "ObjectState";
            this.objectStateDataGridViewTextBoxColumn.HeaderText = "ObjectState";
            this.objectStateDataGridViewTextBoxColumn.Name = "objectStateDataGridViewTextBoxColumn";
            this.objectStateDataGridViewTextBoxColumn.Visible = false;
            // 
            // checkBox
            // 
            this.checkBox.DataPropertyName = "recordId";
            this.checkBox.FalseValue = "false";
            this.checkBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox.HeaderText = "";
            this.checkBox.Name = "checkBox";
            this.checkBox.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.checkBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.checkBox.TrueValue = "true";
            this.checkBox.Width = 50;
            // 
            // dgvBtnUpdate
            // 
            this.dgvBtnUpdate.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.dgvBtnUpdate.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvBtnUpdate.HeaderText = "编辑";
            this.dgvBtnUpdate.LinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Name = "dgvBtnUpdate";
            this.dgvBtnUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnUpdate.Text = "编辑";
            this.dgvBtnUpdate.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate.VisitedLinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Width = 60;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            // 
            // bsStorePrinter
            // 
            this.bsStorePrinter.DataSource = typeof(DrasaRia.SysManage.Entity.StorePrinter);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgv);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 59);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1352, 519);
            this.panel2.TabIndex = 3;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(1352, 40);
            this.pagerControl1.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pagerControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 578);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1352, 40);
            this.panel3.TabIndex = 4;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.tabControl1.ItemSize = new System.Drawing.Size(172, 62);
            this.tabControl1.Location = new System.Drawing.Point(0, 74);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1366, 694);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.Location = new System.Drawing.Point(4, 66);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1358, 624);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "厨打设计";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1352, 618);
            this.panel5.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.txtCookPrintName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(1352, 59);
            this.panel1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnSearch);
            this.flowLayoutPanel1.Controls.Add(this.btnAdd);
            this.flowLayoutPanel1.Controls.Add(this.btnDelete);
            this.flowLayoutPanel1.Controls.Add(this.btnOK);
            this.flowLayoutPanel1.Controls.Add(this.btnClose);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(264, 7);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(498, 43);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new System.Drawing.Point(3, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 40);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.btnAdd.FunctionName = null;
            this.btnAdd.Location = new System.Drawing.Point(89, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 40);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.btnDelete.FunctionName = null;
            this.btnDelete.Location = new System.Drawing.Point(175, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 40);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(261, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 40);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.btnClose.FunctionName = null;
            this.btnClose.Location = new System.Drawing.Point(347, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 40);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtCookPrintName
            // 
            this.txtCookPrintName.EmptyTextTip = null;
            this.txtCookPrintName.Font = new System.Drawing.Font("宋体", 20F);
            this.txtCookPrintName.Location = new System.Drawing.Point(4, 10);
            this.txtCookPrintName.MaxLength = 50;
            this.txtCookPrintName.Name = "txtCookPrintName";
            this.txtCookPrintName.Size = new System.Drawing.Size(254, 38);
            this.txtCookPrintName.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.tabPage2.Location = new System.Drawing.Point(4, 66);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1358, 624);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "厨打模板";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblBaseXdKitPrint);
            this.panel4.Controls.Add(this.chkSupKitPrint);
            this.panel4.Controls.Add(this.chkItemCookPrint);
            this.panel4.Controls.Add(this.chkBasePayKitPrint);
            this.panel4.Controls.Add(this.chkBaseXdKitPrint);
            this.panel4.Controls.Add(this.btnDefaultPrint);
            this.panel4.Controls.Add(this.btnSaveCookPrint);
            this.panel4.Controls.Add(this.btnCookPrintKey);
            this.panel4.Controls.Add(this.groupBox5);
            this.panel4.Controls.Add(this.dgvCookPrintKey);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1358, 624);
            this.panel4.TabIndex = 0;
            // 
            // lblBaseXdKitPrint
            // 
            this.lblBaseXdKitPrint.AutoSize = true;
            this.lblBaseXdKitPrint.ForeColor = System.Drawing.Color.Red;
            this.lblBaseXdKitPrint.Location = new System.Drawing.Point(816, 83);
            this.lblBaseXdKitPrint.Name = "lblBaseXdKitPrint";
            this.lblBaseXdKitPrint.Size = new System.Drawing.Size(88, 16);
            this.lblBaseXdKitPrint.TabIndex = 346;
            this.lblBaseXdKitPrint.Text = "(挂单打印厨打)";
            this.lblBaseXdKitPrint.Visible = false;
            // 
            // chkSupKitPrint
            // 
            this.chkSupKitPrint.AutoSize = true;
            this.chkSupKitPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkSupKitPrint.Location = new System.Drawing.Point(692, 164);
            this.chkSupKitPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSupKitPrint.Name = "chkSupKitPrint";
            this.chkSupKitPrint.Size = new System.Drawing.Size(155, 20);
            this.chkSupKitPrint.TabIndex = 345;
            this.chkSupKitPrint.Text = "开启挂单厨打设置";
            this.chkSupKitPrint.UseVisualStyleBackColor = true;
            this.chkSupKitPrint.Visible = false;
            // 
            // chkItemCookPrint
            // 
            this.chkItemCookPrint.AutoSize = true;
            this.chkItemCookPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkItemCookPrint.Location = new System.Drawing.Point(692, 137);
            this.chkItemCookPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkItemCookPrint.Name = "chkItemCookPrint";
            this.chkItemCookPrint.Size = new System.Drawing.Size(171, 20);
            this.chkItemCookPrint.TabIndex = 344;
            this.chkItemCookPrint.Text = "零售版开启厨打设置";
            this.chkItemCookPrint.UseVisualStyleBackColor = true;
            this.chkItemCookPrint.Visible = false;
            // 
            // chkBasePayKitPrint
            // 
            this.chkBasePayKitPrint.AutoSize = true;
            this.chkBasePayKitPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBasePayKitPrint.Location = new System.Drawing.Point(692, 109);
            this.chkBasePayKitPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBasePayKitPrint.Name = "chkBasePayKitPrint";
            this.chkBasePayKitPrint.Size = new System.Drawing.Size(123, 20);
            this.chkBasePayKitPrint.TabIndex = 343;
            this.chkBasePayKitPrint.Text = "结账打印厨打";
            this.chkBasePayKitPrint.UseVisualStyleBackColor = true;
            this.chkBasePayKitPrint.Visible = false;
            // 
            // chkBaseXdKitPrint
            // 
            this.chkBaseXdKitPrint.AutoSize = true;
            this.chkBaseXdKitPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.chkBaseXdKitPrint.Location = new System.Drawing.Point(692, 81);
            this.chkBaseXdKitPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaseXdKitPrint.Name = "chkBaseXdKitPrint";
            this.chkBaseXdKitPrint.Size = new System.Drawing.Size(123, 20);
            this.chkBaseXdKitPrint.TabIndex = 342;
            this.chkBaseXdKitPrint.Text = "下单打印厨打";
            this.chkBaseXdKitPrint.UseVisualStyleBackColor = true;
            this.chkBaseXdKitPrint.Visible = false;
            // 
            // btnDefaultPrint
            // 
            this.btnDefaultPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaultPrint.FunctionName = null;
            this.btnDefaultPrint.Location = new System.Drawing.Point(748, 544);
            this.btnDefaultPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDefaultPrint.Name = "btnDefaultPrint";
            this.btnDefaultPrint.Size = new System.Drawing.Size(100, 35);
            this.btnDefaultPrint.TabIndex = 340;
            this.btnDefaultPrint.Text = "恢复默认模板";
            this.btnDefaultPrint.UseVisualStyleBackColor = true;
            this.btnDefaultPrint.Click += new System.EventHandler(this.btnDefaultPrint_Click);
            // 
            // btnSaveCookPrint
            // 
            this.btnSaveCookPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveCookPrint.FunctionName = null;
            this.btnSaveCookPrint.Location = new System.Drawing.Point(748, 587);
            this.btnSaveCookPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveCookPrint.Name = "btnSaveCookPrint";
            this.btnSaveCookPrint.Size = new System.Drawing.Size(100, 35);
            this.btnSaveCookPrint.TabIndex = 341;
            this.btnSaveCookPrint.Text = "保存";
            this.btnSaveCookPrint.UseVisualStyleBackColor = true;
            this.btnSaveCookPrint.Click += new System.EventHandler(this.btnSaveCookPrint_Click);
            // 
            // btnCookPrintKey
            // 
            this.btnCookPrintKey.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCookPrintKey.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnCookPrintKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCookPrintKey.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCookPrintKey.Location = new System.Drawing.Point(473, 274);
            this.btnCookPrintKey.Name = "btnCookPrintKey";
            this.btnCookPrintKey.Size = new System.Drawing.Size(47, 115);
            this.btnCookPrintKey.TabIndex = 339;
            this.btnCookPrintKey.Text = "参\r\n数\r\n字\r\n典";
            this.btnCookPrintKey.UseVisualStyleBackColor = false;
            this.btnCookPrintKey.Click += new System.EventHandler(this.btnCookPrintKey_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdbCook80);
            this.groupBox5.Controls.Add(this.rdbCook78);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.rdbCook58);
            this.groupBox5.Controls.Add(this.txtCookPrint);
            this.groupBox5.Location = new System.Drawing.Point(16, 14);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(406, 608);
            this.groupBox5.TabIndex = 338;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "厨打模板设置";
            // 
            // rdbCook80
            // 
            this.rdbCook80.AutoSize = true;
            this.rdbCook80.Font = new System.Drawing.Font("宋体", 10F);
            this.rdbCook80.Location = new System.Drawing.Point(284, 561);
            this.rdbCook80.Name = "rdbCook80";
            this.rdbCook80.Size = new System.Drawing.Size(53, 18);
            this.rdbCook80.TabIndex = 22;
            this.rdbCook80.Text = "80mm";
            this.rdbCook80.UseVisualStyleBackColor = true;
            // 
            // rdbCook78
            // 
            this.rdbCook78.AutoSize = true;
            this.rdbCook78.Font = new System.Drawing.Font("宋体", 10F);
            this.rdbCook78.Location = new System.Drawing.Point(202, 561);
            this.rdbCook78.Name = "rdbCook78";
            this.rdbCook78.Size = new System.Drawing.Size(53, 18);
            this.rdbCook78.TabIndex = 21;
            this.rdbCook78.Text = "78mm";
            this.rdbCook78.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 10F);
            this.label11.Location = new System.Drawing.Point(41, 562);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 14);
            this.label11.TabIndex = 20;
            this.label11.Text = "纸张规格:";
            // 
            // rdbCook58
            // 
            this.rdbCook58.AutoSize = true;
            this.rdbCook58.Checked = true;
            this.rdbCook58.Font = new System.Drawing.Font("宋体", 10F);
            this.rdbCook58.Location = new System.Drawing.Point(120, 561);
            this.rdbCook58.Name = "rdbCook58";
            this.rdbCook58.Size = new System.Drawing.Size(53, 18);
            this.rdbCook58.TabIndex = 19;
            this.rdbCook58.TabStop = true;
            this.rdbCook58.Text = "58mm";
            this.rdbCook58.UseVisualStyleBackColor = true;
            // 
            // txtCookPrint
            // 
            this.txtCookPrint.Font = new System.Drawing.Font("宋体", 11F);
            this.txtCookPrint.Location = new System.Drawing.Point(4, 39);
            this.txtCookPrint.Multiline = true;
            this.txtCookPrint.Name = "txtCookPrint";
            this.txtCookPrint.Size = new System.Drawing.Size(396, 490);
            this.txtCookPrint.TabIndex = 14;
            // 
            // dgvCookPrintKey
            // 
            this.dgvCookPrintKey.AllowUserToAddRows = false;
            this.dgvCookPrintKey.AllowUserToDeleteRows = false;
            this.dgvCookPrintKey.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            this.dgvCookPrintKey.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvCookPrintKey.BackgroundColor = System.Drawing.Color.White;
            this.dgvCookPrintKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCookPrintKey.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCookPrintKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvCookPrintKey.ColumnHeadersHeight = 35;
            this.dgvCookPrintKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCookPrintKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgvCookPrintKey.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvCookPrintKey.CustomGridColumns = null;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCookPrintKey.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvCookPrintKey.EnableHeadersVisualStyles = false;
            this.dgvCookPrintKey.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCookPrintKey.Location = new System.Drawing.Point(526, 69);
            this.dgvCookPrintKey.Name = "dgvCookPrintKey";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCookPrintKey.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvCookPrintKey.RowHeadersVisible = false;
            this.dgvCookPrintKey.RowHeadersWidth = 40;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            this.dgvCookPrintKey.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvCookPrintKey.RowTemplate.Height = 35;
            this.dgvCookPrintKey.Size = new System.Drawing.Size(158, 553);
            this.dgvCookPrintKey.TabIndex = 337;
            this.dgvCookPrintKey.Visible = false;
            this.dgvCookPrintKey.DoubleClick += new System.EventHandler(this.dgvCookPrintKey_DoubleClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "id";
            this.dataGridViewTextBoxColumn3.HeaderText = "id";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "keyVal";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn4.HeaderText = "参数字典";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.pHeader);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1366, 74);
            this.panel6.TabIndex = 6;
            // 
            // pHeader
            // 
            this.pHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.pHeader.Controls.Add(this.pictureBox3);
            this.pHeader.Controls.Add(this.lblTitle);
            this.pHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pHeader.Location = new System.Drawing.Point(0, 0);
            this.pHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pHeader.Name = "pHeader";
            this.pHeader.Size = new System.Drawing.Size(1366, 74);
            this.pHeader.TabIndex = 1;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.all_close2;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(82, 74);
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 26F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1366, 74);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "厨打设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.panel7.Controls.Add(this.BtnTabPag2);
            this.panel7.Controls.Add(this.BtnTabPag1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 74);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1366, 65);
            this.panel7.TabIndex = 124;
            // 
            // BtnTabPag2
            // 
            this.BtnTabPag2.BackColor = System.Drawing.Color.Transparent;
            this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnTabPag2.FlatAppearance.BorderSize = 0;
            this.BtnTabPag2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTabPag2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnTabPag2.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag2.FunctionName = null;
            this.BtnTabPag2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTabPag2.KeyCode = System.Windows.Forms.Keys.F2;
            this.BtnTabPag2.Location = new System.Drawing.Point(115, 10);
            this.BtnTabPag2.Name = "BtnTabPag2";
            this.BtnTabPag2.Size = new System.Drawing.Size(97, 44);
            this.BtnTabPag2.TabIndex = 9;
            this.BtnTabPag2.Text = "厨打模板";
            this.BtnTabPag2.UseVisualStyleBackColor = false;
            this.BtnTabPag2.Click += new System.EventHandler(this.BtnTabPag2_Click);
            // 
            // BtnTabPag1
            // 
            this.BtnTabPag1.BackColor = System.Drawing.Color.Transparent;
            this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
            this.BtnTabPag1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnTabPag1.FlatAppearance.BorderSize = 0;
            this.BtnTabPag1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTabPag1.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnTabPag1.ForeColor = System.Drawing.Color.White;
            this.BtnTabPag1.FunctionName = null;
            this.BtnTabPag1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnTabPag1.KeyCode = System.Windows.Forms.Keys.F2;
            this.BtnTabPag1.Location = new System.Drawing.Point(11, 10);
            this.BtnTabPag1.Margin = new System.Windows.Forms.Padding(0);
            this.BtnTabPag1.Name = "BtnTabPag1";
            this.BtnTabPag1.Size = new System.Drawing.Size(97, 44);
            this.BtnTabPag1.TabIndex = 8;
            this.BtnTabPag1.Text = "厨打设计";
            this.BtnTabPag1.UseVisualStyleBackColor = false;
            this.BtnTabPag1.Click += new System.EventHandler(this.BtnTabPag1_Click);
            // 
            // FrmCookPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel6);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmCookPrint";
            this.Text = "厨打设置";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.FrmCookPrint_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCookPrint_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStorePrinter)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCookPrintKey)).EndInit();
            this.panel6.ResumeLayout(false);
            this.pHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DrasaRia.TControl.TDataGridView dgv;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.BindingSource bsStorePrinter;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkSupKitPrint;
        private System.Windows.Forms.CheckBox chkItemCookPrint;
        private System.Windows.Forms.CheckBox chkBasePayKitPrint;
        private System.Windows.Forms.CheckBox chkBaseXdKitPrint;
        private DrasaRia.TControl.TButton btnDefaultPrint;
        private DrasaRia.TControl.TButton btnSaveCookPrint;
        private System.Windows.Forms.Button btnCookPrintKey;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rdbCook80;
        private System.Windows.Forms.RadioButton rdbCook78;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton rdbCook58;
        private System.Windows.Forms.TextBox txtCookPrint;
        private DrasaRia.TControl.TDataGridView dgvCookPrintKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrasaRia.TControl.TButton btnSearch;
        private DrasaRia.TControl.TButton btnAdd;
        private DrasaRia.TControl.TButton btnDelete;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnClose;
        private TextBoxWatermark.WatermarkTextBox txtCookPrintName;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel pHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel7;
        private DrasaRia.TControl.TButton BtnTabPag2;
        private DrasaRia.TControl.TButton BtnTabPag1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn printerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn printerFaceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn printerFaceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn printerDIDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn printerTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn printerTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn printQtyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paperWidthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn beepEnableDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn beepEnableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn autoCutDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn autoCutName;
        private System.Windows.Forms.DataGridViewTextBoxColumn printModeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn printModeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn printerSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn printerSpecName;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagTemplateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn objectStateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkBox;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Label lblBaseXdKitPrint;
    }
}

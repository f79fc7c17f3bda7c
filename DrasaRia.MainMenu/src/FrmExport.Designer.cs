namespace DrasaRia.MainMenu
{
    partial class FrmExport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.dgvItem = new System.Windows.Forms.DataGridView();
            this.itemcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brandname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vendorname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchaseprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipprice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wholeprice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measureflagname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selfnum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.initstock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userdefined1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userdefined2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userdefined3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userdefined4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userdefined5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.placeorigin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipPrice2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipPrice3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipPrice4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipPrice5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wholeprice2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wholeprice3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wholeprice4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wholeprice5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.days = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.component = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plusmaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productiondate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxstock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minstock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ispoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pointvalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCount = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("宋体", 15F);
            this.btnSelect.Location = new System.Drawing.Point(672, 42);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(120, 50);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "查询";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("宋体", 15F);
            this.btnExport.Location = new System.Drawing.Point(864, 42);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 50);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // dgvItem
            // 
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemcode,
            this.itemname,
            this.specification,
            this.unitname,
            this.categoryname,
            this.brandname,
            this.vendorname,
            this.purchaseprice,
            this.retailprice,
            this.vipprice1,
            this.wholeprice1,
            this.statusname,
            this.measureflagname,
            this.selfnum,
            this.sortno,
            this.initstock,
            this.color,
            this.size,
            this.userdefined1,
            this.userdefined2,
            this.userdefined3,
            this.userdefined4,
            this.userdefined5,
            this.placeorigin,
            this.remark,
            this.vipPrice2,
            this.vipPrice3,
            this.vipPrice4,
            this.vipPrice5,
            this.wholeprice2,
            this.wholeprice3,
            this.wholeprice4,
            this.wholeprice5,
            this.days,
            this.component,
            this.grade,
            this.plusmaterial,
            this.productiondate,
            this.maxstock,
            this.minstock,
            this.ispoint,
            this.phprice,
            this.point,
            this.pointvalue});
            this.dgvItem.Location = new System.Drawing.Point(21, 132);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.RowTemplate.Height = 23;
            this.dgvItem.Size = new System.Drawing.Size(963, 586);
            this.dgvItem.TabIndex = 7;
            // 
            // itemcode
            // 
            this.itemcode.DataPropertyName = "itemcode";
            this.itemcode.HeaderText = "商品条码";
            this.itemcode.Name = "itemcode";
            // 
            // itemname
            // 
            this.itemname.DataPropertyName = "itemname";
            this.itemname.HeaderText = "商品名称";
            this.itemname.Name = "itemname";
            // 
            // specification
            // 
            this.specification.DataPropertyName = "specification";
            this.specification.HeaderText = "规格";
            this.specification.Name = "specification";
            // 
            // unitname
            // 
            this.unitname.DataPropertyName = "unitname";
            this.unitname.HeaderText = "单位";
            this.unitname.Name = "unitname";
            // 
            // categoryname
            // 
            this.categoryname.DataPropertyName = "categoryname";
            this.categoryname.HeaderText = "类别";
            this.categoryname.Name = "categoryname";
            // 
            // brandname
            // 
            this.brandname.DataPropertyName = "brandname";
            this.brandname.HeaderText = "品牌";
            this.brandname.Name = "brandname";
            // 
            // vendorname
            // 
            this.vendorname.DataPropertyName = "vendorname";
            this.vendorname.HeaderText = "供应商";
            this.vendorname.Name = "vendorname";
            // 
            // purchaseprice
            // 
            this.purchaseprice.DataPropertyName = "purchaseprice";
            this.purchaseprice.HeaderText = "进货价";
            this.purchaseprice.Name = "purchaseprice";
            // 
            // retailprice
            // 
            this.retailprice.DataPropertyName = "retailprice";
            this.retailprice.HeaderText = "零售价";
            this.retailprice.Name = "retailprice";
            // 
            // vipprice1
            // 
            this.vipprice1.DataPropertyName = "vipprice1";
            this.vipprice1.HeaderText = "会员价1";
            this.vipprice1.Name = "vipprice1";
            // 
            // wholeprice1
            // 
            this.wholeprice1.DataPropertyName = "wholeprice1";
            this.wholeprice1.HeaderText = "批发价1";
            this.wholeprice1.Name = "wholeprice1";
            // 
            // statusname
            // 
            this.statusname.DataPropertyName = "statusname";
            this.statusname.HeaderText = "商品状态";
            this.statusname.Name = "statusname";
            // 
            // measureflagname
            // 
            this.measureflagname.DataPropertyName = "measureflagname";
            this.measureflagname.HeaderText = "计价方式";
            this.measureflagname.Name = "measureflagname";
            // 
            // selfnum
            // 
            this.selfnum.DataPropertyName = "selfnum";
            this.selfnum.HeaderText = "货号";
            this.selfnum.Name = "selfnum";
            // 
            // sortno
            // 
            this.sortno.DataPropertyName = "sortno";
            this.sortno.HeaderText = "商品序号";
            this.sortno.Name = "sortno";
            // 
            // initstock
            // 
            this.initstock.DataPropertyName = "initstock";
            this.initstock.HeaderText = "初始库存";
            this.initstock.Name = "initstock";
            // 
            // color
            // 
            this.color.DataPropertyName = "color";
            this.color.HeaderText = "颜色";
            this.color.Name = "color";
            // 
            // size
            // 
            this.size.DataPropertyName = "size";
            this.size.HeaderText = "尺码";
            this.size.Name = "size";
            // 
            // userdefined1
            // 
            this.userdefined1.DataPropertyName = "userdefined1";
            this.userdefined1.HeaderText = "自定义1";
            this.userdefined1.Name = "userdefined1";
            // 
            // userdefined2
            // 
            this.userdefined2.DataPropertyName = "userdefined2";
            this.userdefined2.HeaderText = "自定义2";
            this.userdefined2.Name = "userdefined2";
            // 
            // userdefined3
            // 
            this.userdefined3.DataPropertyName = "userdefined3";
            this.userdefined3.HeaderText = "自定义3";
            this.userdefined3.Name = "userdefined3";
            // 
            // userdefined4
            // 
            this.userdefined4.DataPropertyName = "userdefined4";
            this.userdefined4.HeaderText = "自定义4";
            this.userdefined4.Name = "userdefined4";
            // 
            // userdefined5
            // 
            this.userdefined5.DataPropertyName = "userdefined5";
            this.userdefined5.HeaderText = "自定义5";
            this.userdefined5.Name = "userdefined5";
            // 
            // placeorigin
            // 
            this.placeorigin.DataPropertyName = "placeorigin";
            this.placeorigin.HeaderText = "产地";
            this.placeorigin.Name = "placeorigin";
            // 
            // remark
            // 
            this.remark.DataPropertyName = "remark";
            this.remark.HeaderText = "备注";
            this.remark.Name = "remark";
            // 
            // vipPrice2
            // 
            this.vipPrice2.DataPropertyName = "vipPrice2";
            this.vipPrice2.HeaderText = "会员价2";
            this.vipPrice2.Name = "vipPrice2";
            // 
            // vipPrice3
            // 
            this.vipPrice3.DataPropertyName = "vipPrice3";
            this.vipPrice3.HeaderText = "会员价3";
            this.vipPrice3.Name = "vipPrice3";
            // 
            // vipPrice4
            // 
            this.vipPrice4.DataPropertyName = "vipPrice4";
            this.vipPrice4.HeaderText = "会员价4";
            this.vipPrice4.Name = "vipPrice4";
            // 
            // vipPrice5
            // 
            this.vipPrice5.DataPropertyName = "vipPrice5";
            this.vipPrice5.HeaderText = "会员价5";
            this.vipPrice5.Name = "vipPrice5";
            // 
            // wholeprice2
            // 
            this.wholeprice2.DataPropertyName = "wholeprice2";
            this.wholeprice2.HeaderText = "批发价2";
            this.wholeprice2.Name = "wholeprice2";
            // 
            // wholeprice3
            // 
            this.wholeprice3.DataPropertyName = "wholeprice3";
            this.wholeprice3.HeaderText = "批发价3";
            this.wholeprice3.Name = "wholeprice3";
            // 
            // wholeprice4
            // 
            this.wholeprice4.DataPropertyName = "wholeprice4";
            this.wholeprice4.HeaderText = "批发价4";
            this.wholeprice4.Name = "wholeprice4";
            // 
            // wholeprice5
            // 
            this.wholeprice5.DataPropertyName = "wholeprice5";
            this.wholeprice5.HeaderText = "批发价5";
            this.wholeprice5.Name = "wholeprice5";
            // 
            // days
            // 
            this.days.DataPropertyName = "days";
            this.days.HeaderText = "有效天数";
            this.days.Name = "days";
            // 
            // component
            // 
            this.component.DataPropertyName = "component";
            this.component.HeaderText = "成分";
            this.component.Name = "component";
            // 
            // grade
            // 
            this.grade.DataPropertyName = "grade";
            this.grade.HeaderText = "等级";
            this.grade.Name = "grade";
            // 
            // plusmaterial
            // 
            this.plusmaterial.DataPropertyName = "plusmaterial";
            this.plusmaterial.HeaderText = "面料";
            this.plusmaterial.Name = "plusmaterial";
            // 
            // productiondate
            // 
            this.productiondate.DataPropertyName = "productiondate";
            this.productiondate.HeaderText = "生产日期";
            this.productiondate.Name = "productiondate";
            // 
            // maxstock
            // 
            this.maxstock.DataPropertyName = "maxstock";
            this.maxstock.HeaderText = "最大库存";
            this.maxstock.Name = "maxstock";
            // 
            // minstock
            // 
            this.minstock.DataPropertyName = "minstock";
            this.minstock.HeaderText = "最小库存";
            this.minstock.Name = "minstock";
            // 
            // ispoint
            // 
            this.ispoint.DataPropertyName = "ispoint";
            this.ispoint.HeaderText = "是否积分";
            this.ispoint.Name = "ispoint";
            // 
            // phprice
            // 
            this.phprice.DataPropertyName = "phprice";
            this.phprice.HeaderText = "配货价";
            this.phprice.Name = "phprice";
            // 
            // point
            // 
            this.point.DataPropertyName = "point";
            this.point.HeaderText = "积分";
            this.point.Name = "point";
            // 
            // pointvalue
            // 
            this.pointvalue.DataPropertyName = "pointvalue";
            this.pointvalue.HeaderText = "商品抵扣积分值";
            this.pointvalue.Name = "pointvalue";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("宋体", 20F);
            this.lblCount.Location = new System.Drawing.Point(428, 51);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 27);
            this.lblCount.TabIndex = 8;
            // 
            // cmbType
            // 
            this.cmbType.Font = new System.Drawing.Font("宋体", 20F);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(21, 48);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(247, 35);
            this.cmbType.TabIndex = 9;
            // 
            // FrmExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnSelect);
            this.Name = "FrmExport";
            this.Text = "导出";
            this.Load += new System.EventHandler(this.FrmExport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.DataGridView dgvItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemname;
        private System.Windows.Forms.DataGridViewTextBoxColumn specification;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitname;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryname;
        private System.Windows.Forms.DataGridViewTextBoxColumn brandname;
        private System.Windows.Forms.DataGridViewTextBoxColumn vendorname;
        private System.Windows.Forms.DataGridViewTextBoxColumn purchaseprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipprice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn wholeprice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusname;
        private System.Windows.Forms.DataGridViewTextBoxColumn measureflagname;
        private System.Windows.Forms.DataGridViewTextBoxColumn selfnum;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortno;
        private System.Windows.Forms.DataGridViewTextBoxColumn initstock;
        private System.Windows.Forms.DataGridViewTextBoxColumn color;
        private System.Windows.Forms.DataGridViewTextBoxColumn size;
        private System.Windows.Forms.DataGridViewTextBoxColumn userdefined1;
        private System.Windows.Forms.DataGridViewTextBoxColumn userdefined2;
        private System.Windows.Forms.DataGridViewTextBoxColumn userdefined3;
        private System.Windows.Forms.DataGridViewTextBoxColumn userdefined4;
        private System.Windows.Forms.DataGridViewTextBoxColumn userdefined5;
        private System.Windows.Forms.DataGridViewTextBoxColumn placeorigin;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipPrice2;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipPrice3;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipPrice4;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipPrice5;
        private System.Windows.Forms.DataGridViewTextBoxColumn wholeprice2;
        private System.Windows.Forms.DataGridViewTextBoxColumn wholeprice3;
        private System.Windows.Forms.DataGridViewTextBoxColumn wholeprice4;
        private System.Windows.Forms.DataGridViewTextBoxColumn wholeprice5;
        private System.Windows.Forms.DataGridViewTextBoxColumn days;
        private System.Windows.Forms.DataGridViewTextBoxColumn component;
        private System.Windows.Forms.DataGridViewTextBoxColumn grade;
        private System.Windows.Forms.DataGridViewTextBoxColumn plusmaterial;
        private System.Windows.Forms.DataGridViewTextBoxColumn productiondate;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxstock;
        private System.Windows.Forms.DataGridViewTextBoxColumn minstock;
        private System.Windows.Forms.DataGridViewTextBoxColumn ispoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn phprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn point;
        private System.Windows.Forms.DataGridViewTextBoxColumn pointvalue;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.ComboBox cmbType;
    }
}

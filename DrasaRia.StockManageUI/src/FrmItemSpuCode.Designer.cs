using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;

namespace DrasaRia.StockManageUI
{

    public class FrmItemSpuCode : DrasaRia.BaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 配码表
        /// </summary>
        private TDataGridView dgvPurchease;

        private Panel panel1;
        private TButton btncal;
        private TButton btnSave;
        private Label lblTest;
        private TextBox txtPrice;
        private Label lblSpu;
        private Label lblSpuName;
        private Label lblUname;
        private Label lblprice;
        #region 返回值
        public List<DrasaRia.ItemManage.Entity.ItemColorSizeMaster> ReturnPurchase { set; get; }
        #endregion
        /// <summary>
        ///  初始化配码表
        /// </summary>
        public FrmItemSpuCode(List<ItemSpuMaster> lisSpu,string strtype)
        {
            InitializeComponent();
            CretePurchOrder(lisSpu);
            this.lblTest.Text = string.Format("{0}价格：", strtype);
            if (lisSpu!=null&&lisSpu.Count>0)
            {
                this.lblSpu.Text = string.Format("款式：{0}",lisSpu[0].SpuCode);
                this.lblSpuName.Text = string.Format("商品名称：{0}",lisSpu[0].SpuName);
                this.lblUname.Text = string.Format("单位：{0}", lisSpu[0].UnitName);
                this.lblprice.Text = string.Format("参考价：{0}", lisSpu[0].PurchasePrice);
                this.txtPrice.Text=lisSpu[0].PurchasePrice.ToString();
            }
        }

        /// <summary>
        /// 创建配码表
        /// </summary>
        public void CretePurchOrder(List<ItemSpuMaster> lisSpu)
        {
            //查询款式规格
            List<SpecsMaster> lisSizeNoInfo1 = SpecsBLL.GetInstance().GetSpecsNo("CL", string.Empty);
            if (lisSpu!=null&&lisSpu.Count()>0)
            {
                //创建列-规格
                dgvPurchease.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgvPurchease.Columns.Add("1", "尺码|颜色");
                dgvPurchease.Columns[0].MinimumWidth = 80;
                
                #region 新增行头项
                List<SpecsMaster> lisSizeNoInfo = SpecsBLL.GetInstance().GetSpecsNo("SZ", string.Empty);
                string[] size = lisSpu[0].SizeCodeList.Split(',');
                int countSize = size.Count() == 1 ? size.Count() : size.Count() - 1;

                #region 商品颜色处理
                for (int i = 0; i < countSize; i++)
                {

                    string strsSizeCode = size[i];
                    string strsSizeName = lisSizeNoInfo.Find(p => p.SpecsCode == size[i])==null||lisSizeNoInfo.Find(p => p.SpecsCode == size[i]).SpecsName==null ? string.Empty: lisSizeNoInfo.Find(p => p.SpecsCode == size[i]).SpecsName;
                    this.dgvPurchease.Rows.Add(new object[] { strsSizeName });
                    this.dgvPurchease.Rows[i].Cells[0].ReadOnly = true;
                    this.dgvPurchease.Rows[i].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                string[] color = lisSpu[0].ColorCodeList.Split(',');
                int countClor = color.Count() == 1 ? color.Count() : color.Count() - 1;
                for (int i = 0; i < countClor; i++)
                {
                    string strCodeClor = color[i];
                    string strClolrName = lisSizeNoInfo1.Find(p => p.SpecsCode == color[i])==null||lisSizeNoInfo1.Find(p => p.SpecsCode == color[i]).SpecsName==null ? string.Empty : lisSizeNoInfo1.Find(p => p.SpecsCode == color[i]).SpecsName;
                    this.dgvPurchease.Columns.Add(strCodeClor ?? "", strClolrName);
                    this.dgvPurchease.Columns[i + 1].MinimumWidth = (this.dgvPurchease.Width-80-4) / countClor;
                    this.dgvPurchease.Columns[i + 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                #endregion

                #endregion

            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            string price = txtPrice.Text.Trim();
            if (string.IsNullOrEmpty(price))
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("价格不允许为空"), "价格");
                txtPrice.Focus();
                return;
            }
            decimal outPurch;
            if (!decimal.TryParse(DrasaRia.TData.DataParse.ToDBC(price), out outPurch))
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]价格是无效数字(检查是否为中文数字).", price), "价格");
                txtPrice.Focus();
                return;
            }
            if (outPurch<0)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]价格不能小于0.", price), "价格");
                txtPrice.Focus();
                return;
            }
            if (outPurch>1000000)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]价格不能大于100万.", price), "价格");
                txtPrice.Focus();
                return;
            }
            //查询款式规格
            List<SpecsMaster> lisSizeNoInfo = SpecsBLL.GetInstance().GetSpecsNo("SZ", string.Empty);
            ReturnPurchase = new List<DrasaRia.ItemManage.Entity.ItemColorSizeMaster>();
            for (int i = 0; i < dgvPurchease.Columns.Count; i++)
            {
                string ClorName = dgvPurchease.Columns[i].HeaderText.ToString();
                if (string.Compare(ClorName, "尺码|颜色", true) != 0)
                {
                    string ClorCode = dgvPurchease.Columns[i].Name.ToString();
                    for (int j = 0; j < dgvPurchease.Rows.Count; j++)
                    {
                        string SizeName = dgvPurchease.Rows[j].Cells[0].Value.ToString().Trim();
                        if (dgvPurchease.Rows[j].Cells[ClorCode].Value != null && (!string.IsNullOrEmpty(dgvPurchease.Rows[j].Cells[ClorCode].Value.ToString())))
                        {
                            string strCell = dgvPurchease.Rows[j].Cells[ClorCode].Value.ToString();
                            decimal d;
                            if (!decimal.TryParse(DrasaRia.TData.DataParse.ToDBC(strCell), out d))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量是无效数字(检查是否为中文数字).", dgvPurchease.Rows[j].Cells[ClorCode].Value.ToString()), "数量");
                                dgvPurchease.CurrentCell = dgvPurchease.Rows[j].Cells[ClorCode];
                                dgvPurchease.BeginEdit(true);
                                return;
                            }
                            if (d < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量不能小于0.", dgvPurchease.Rows[j].Cells[ClorCode].Value.ToString()), "数量");
                                dgvPurchease.CurrentCell = dgvPurchease.Rows[j].Cells[ClorCode];
                                dgvPurchease.BeginEdit(true);
                                return;
                            }
                            if (d > 1000000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量不能大于100万.", dgvPurchease.Rows[j].Cells[ClorCode].Value.ToString()), "数量");
                                dgvPurchease.CurrentCell = dgvPurchease.Rows[j].Cells[ClorCode];
                                dgvPurchease.BeginEdit(true);
                                return;
                            }
                            ItemColorSizeMaster temp = new ItemColorSizeMaster();
                            temp.ColorCode = ClorCode;
                            temp.ColorName = ClorName;
                            temp.SizeName = SizeName;
                            temp.SizeCode =lisSizeNoInfo.Find(p=>p.SpecsName==SizeName)==null||lisSizeNoInfo.Find(p => p.SpecsName == SizeName).SpecsCode == null ? string.Empty : lisSizeNoInfo.Find(p => p.SpecsName == SizeName).SpecsCode;
                            temp.PurchaseQty = strCell;
                            temp.PurchasePrice = txtPrice.Text;
                            ReturnPurchase.Add(temp);
                        }
                            
                    }
                        
                }
                   
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;

        }

        private void btncal_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void dgvPurchease_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmItemSpuCode));
            this.dgvPurchease = new DrasaRia.TControl.TDataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btncal = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.lblTest = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblSpu = new System.Windows.Forms.Label();
            this.lblSpuName = new System.Windows.Forms.Label();
            this.lblUname = new System.Windows.Forms.Label();
            this.lblprice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchease)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPurchease
            // 
            this.dgvPurchease.AllowUserToAddRows = false;
            this.dgvPurchease.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            this.dgvPurchease.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPurchease.BackgroundColor = System.Drawing.Color.White;
            this.dgvPurchease.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPurchease.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvPurchease.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPurchease.ColumnHeadersHeight = 40;
            this.dgvPurchease.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPurchease.CustomFormats = "NNNNNNN2";
            this.dgvPurchease.CustomGridColumns = null;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPurchease.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvPurchease.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPurchease.EnableHeadersVisualStyles = false;
            this.dgvPurchease.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvPurchease.Location = new System.Drawing.Point(11, 74);
            this.dgvPurchease.Name = "dgvPurchease";
            this.dgvPurchease.RowHeadersVisible = false;
            this.dgvPurchease.RowTemplate.Height = 35;
            this.dgvPurchease.Size = new System.Drawing.Size(649, 380);
            this.dgvPurchease.TabIndex = 0;
            this.dgvPurchease.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPurchease_DataError);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel1.Controls.Add(this.btncal);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 460);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(670, 40);
            this.panel1.TabIndex = 76;
            // 
            // btncal
            // 
            this.btncal.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btncal.Font = new System.Drawing.Font("宋体", 10F);
            this.btncal.FunctionName = null;
            this.btncal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncal.Location = new System.Drawing.Point(589, 5);
            this.btncal.Name = "btncal";
            this.btncal.Size = new System.Drawing.Size(75, 32);
            this.btncal.TabIndex = 66;
            this.btncal.Text = "取消";
            this.btncal.UseVisualStyleBackColor = false;
            this.btncal.Click += new System.EventHandler(this.btncal_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSave.Font = new System.Drawing.Font("宋体", 10F);
            this.btnSave.FunctionName = null;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(508, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 64;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblTest
            // 
            this.lblTest.AutoSize = true;
            this.lblTest.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTest.Location = new System.Drawing.Point(203, 46);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(88, 16);
            this.lblTest.TabIndex = 78;
            this.lblTest.Text = "采购价格：";
            this.lblTest.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(290, 45);
            this.txtPrice.MaxLength = 12;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(115, 21);
            this.txtPrice.TabIndex = 10;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSpu
            // 
            this.lblSpu.AutoSize = true;
            this.lblSpu.Font = new System.Drawing.Font("宋体", 12F);
            this.lblSpu.Location = new System.Drawing.Point(23, 9);
            this.lblSpu.Name = "lblSpu";
            this.lblSpu.Size = new System.Drawing.Size(56, 16);
            this.lblSpu.TabIndex = 80;
            this.lblSpu.Text = "款式：";
            // 
            // lblSpuName
            // 
            this.lblSpuName.AutoSize = true;
            this.lblSpuName.Font = new System.Drawing.Font("宋体", 12F);
            this.lblSpuName.Location = new System.Drawing.Point(203, 9);
            this.lblSpuName.Name = "lblSpuName";
            this.lblSpuName.Size = new System.Drawing.Size(88, 16);
            this.lblSpuName.TabIndex = 81;
            this.lblSpuName.Text = "商品名称：";
            // 
            // lblUname
            // 
            this.lblUname.AutoSize = true;
            this.lblUname.Font = new System.Drawing.Font("宋体", 12F);
            this.lblUname.Location = new System.Drawing.Point(503, 9);
            this.lblUname.Name = "lblUname";
            this.lblUname.Size = new System.Drawing.Size(56, 16);
            this.lblUname.TabIndex = 82;
            this.lblUname.Text = "单位：";
            // 
            // lblprice
            // 
            this.lblprice.AutoSize = true;
            this.lblprice.Font = new System.Drawing.Font("宋体", 12F);
            this.lblprice.Location = new System.Drawing.Point(7, 48);
            this.lblprice.Name = "lblprice";
            this.lblprice.Size = new System.Drawing.Size(72, 16);
            this.lblprice.TabIndex = 83;
            this.lblprice.Text = "参考价：";
            // 
            // FrmItemSpuCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 500);
            this.Controls.Add(this.lblprice);
            this.Controls.Add(this.lblUname);
            this.Controls.Add(this.lblSpuName);
            this.Controls.Add(this.lblSpu);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblTest);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvPurchease);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmItemSpuCode";
            this.Text = "选择款式";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchease)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}

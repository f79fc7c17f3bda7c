/*
 * A modal dialog for entering the quantity, gift quantity and price of one goods line whose form
 * title depends on the goods type. The constructor copies the SalesDetailMaster into a single
 * ItemMaster, styles the OK button and grid, and sets title and column visibility for the type.
 * Load then reapplies price-column visibility from staff permissions, and Shown binds the one-row
 * list and opens the quantity cell for editing. CellValidating checks each edited value before it
 * is committed. On confirm, the grid values are copied into Qty, freeQty and price, and
 * DialogResult becomes OK for the caller to read.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia.Common;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.MainMenu.Properties;
    using DrasaRia.SysManage;
    using DrasaRia.TData;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// 货流商品
    /// </summary>
    public partial class FrmGoodItems : DrasaRia.BaseForm
    {
        /// <summary>
        /// The single row shown in the grid, filled by Toitems and bound by Bind.
        /// </summary>
        public ItemMaster itemMaster { get; set; }
        public SalesDetailMaster salesDetailMaster { get; set; }
        /// <summary>
        /// One of "Breakage", "StockFlow", "Allocting" or "TakeStock" as handled by Showns;
        /// SetDisplayCloumn and the constructor also compare it case-insensitively.
        /// </summary>
        public string goodType = string.Empty;
        /// <summary>
        /// Output fields written only by btnOK_Click; a null cell leaves the matching field at
        /// zero.
        /// </summary>
        public decimal Qty;
        public decimal freeQty = 0;
        public decimal price = 0;
        /// <summary>
        /// Set before Toitems runs; Toitems uses it to pick between sales price and retail price.
        /// </summary>
        public string bkDefaultPrice = string.Empty;

        /// <summary>
        /// Assigned only in the StockFlow branch of Showns; true when the login staff's
        /// comma-separated CommonCommission contains the token "9000".
        /// </summary>
        public bool IsPermission;


        public FrmGoodItems(SalesDetailMaster obj, string objGoodType, bool isUpdatePrice)
        {
            InitializeComponent();

            // Toitems writes into itemMaster, so it must exist before that call.
            itemMaster = new ItemMaster();
            this.salesDetailMaster = new SalesDetailMaster();
            this.salesDetailMaster = obj;
            goodType = objGoodType;
            // The comparison ignores case, so "breakage" also reads the configured breakage
            // default price.
            if (string.Compare(goodType, "Breakage", true) == 0)
            {
                bkDefaultPrice = DrasaRia.SysConfig.GetInstance().bkDefaultPrice;
            }
            else
            {
                bkDefaultPrice = "0";
            }
            // Toitems must run after bkDefaultPrice is set, because that value chooses which price
            // it copies.
            Toitems(salesDetailMaster);
            InitFrom();

            dgvItem.BorderStyle = BorderStyle.Fixed3D;
            dgvItem.EnableHeadersVisualStyles = false;
            dgvItem.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvItem.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            dgvItem.RowTemplate.Height = 40;
            // Showns comes after the styling and before the ReadOnly line; SetDisplayCloumn runs
            // later on Load and can hide Price1 again.
            Showns(objGoodType);

            //进货修改权限
            this.dgvItem.Columns["Price1"].ReadOnly = isUpdatePrice;
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="salesDetail"></param>
        public void Toitems(SalesDetailMaster salesDetail)
        {
            itemMaster.ItemId = salesDetail.ItemId;
            itemMaster.ItemName = salesDetail.ItemName;
            itemMaster.ItemCode = salesDetail.ItemCode;
            itemMaster.UnitName = salesDetail.UnitName;
            // When bkDefaultPrice is "0", SalesPrice is used; otherwise RetailPrice is used. Every
            // type except Breakage forces "0", so only Breakage with a non-"0" configured value
            // (for example "1") shows the retail price.
            itemMaster.Price = string.Compare(bkDefaultPrice, "0", true) == 0 ? salesDetail.SalesPrice : salesDetail.RetailPrice;
            itemMaster.SelfNum = salesDetail.SelfNum;
            itemMaster.RetailPrice = salesDetail.RetailPrice;
            // The gift-quantity column is bound to StkQty, so the detail's ReturnQty is what the
            // user sees and edits under that header.
            itemMaster.StkQty = salesDetail.ReturnQty.GetDecimal(4);
            // SumSalesQty backs the editable quantity column that Shown focuses first.
            itemMaster.SumSalesQty = salesDetail.SalesQty;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            // Bind supplies one row, so the loop body runs once and the fields end up holding that
            // row's values.
            for (int i = 0; i < dgvItem.Rows.Count; i++)
            {
                Qty = dgvItem.Rows[i].Cells["SumSalesQty"].Value != null
                        ? dgvItem.Rows[i].Cells["SumSalesQty"].Value.ToString().GetDecimal(4) : decimal.Zero;

                freeQty =  dgvItem.Rows[i].Cells["StkQty"].Value != null
                        ? dgvItem.Rows[i].Cells["StkQty"].Value.ToString().GetDecimal(4) : decimal.Zero;

                price = dgvItem.Rows[i].Cells["Price1"].Value != null
                           ? dgvItem.Rows[i].Cells["Price1"].Value.ToString().GetDecimal(4) : decimal.Zero;
            }

            // Setting DialogResult on a dialog shown modally closes it; the caller then reads Qty,
            // freeQty and price.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void pitColose_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult means the caller does not receive OK.
            this.Close();
        }


        public void InitFrom()
        {
            string imgPath = string.Empty;
            btnOK.ForeColor = Color.White;
            // Skin 2 and 3 have their own confirm-button images; any other skin value uses the
            // default image.
            if (SysConfig.GetInstance().Skin == 2)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
            }
            else
            {
                imgPath = Utils.GetFilePath("icon/salespic/confirm_head.png");
            }
            // The image is applied only when a path came back non-empty from Utils.GetFilePath.
            if (!string.IsNullOrEmpty(imgPath))
            {
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = Image.FromFile(imgPath);
            }
        }

        public void Bind()
        {
            dgvItem.RowTemplate.Height = 40;
            itemMaster.SumSalesQty = itemMaster.SumSalesQty;
            lblItem.Text = itemMaster.ItemName;
            // Replacing the designer BindingSource with a List<ItemMaster> is required, because
            // CellValidating casts DataSource to that type to fetch the row.
            List<ItemMaster> list = new List<ItemMaster>();
            list.Add(itemMaster);
            dgvItem.DataSource = list;
        }

        public void Showns(string objType)
        {
            // A type not listed here keeps the designer title and the designer column visibility.
            switch (objType)
            {
                case "Breakage":
                    lblTitle.Text = "报损单";
                    dgvItem.Columns["Price1"].Visible = true;
                    // Column index 7 is Price1 in the designer's column order, so this relabels
                    // the same column made visible just above.
                    dgvItem.Columns[7].HeaderText = "进货价";
                    dgvItem.Columns["StkQty"].Visible = false;
                    break;
                case "StockFlow":
                    lblTitle.Text = "进货单";
                    // With a null CommonCommission the permission is false and Price1 stays hidden
                    // for StockFlow.
                    IsPermission = DrasaRia.SysConfig.GetInstance().G_LoginStaff.CommonCommission != null ?
                        DrasaRia.SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',').Contains("9000") : false;
                    if (IsPermission)
                    {
                        dgvItem.Columns["Price1"].Visible = true;
                    }
                    break;
                case "Allocting":
                    lblTitle.Text = "调货单";
                    dgvItem.Columns["StkQty"].Visible = false;
                    break;
                case "TakeStock": //盘点
                    lblTitle.Text = "商品盘点";
                    // Load later runs SetDisplayCloumn, which hides Price1 again for TakeStock, so
                    // this visibility does not persist.
                    dgvItem.Columns["Price1"].Visible = true;
                    dgvItem.Columns["StkQty"].Visible = false;
                    break;
            }
        }

        private void FrmGoodItems_Shown(object sender, EventArgs e)
        {
            // Binding runs here rather than in the constructor, so the grid has no list rows until
            // the form is first shown.
            this.Bind();
            if (dgvItem.Rows.Count > 0)
            {
                // The quantity cell gets focus first, and BeginEdit(true) selects its text so
                // typing replaces it.
                dgvItem.CurrentCell = dgvItem.Rows[0].Cells["SumSalesQty"];
                dgvItem.BeginEdit(true);
            }
        }

        private void dgvItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the grid, once the quantity is committed, confirms like the OK button.
            if (e.KeyChar == '\r')
            {
                this.btnOK.PerformClick();
            }
        }

        private void FrmGoodItems_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form through the same path as the close picture.
            if (e.KeyCode == Keys.Escape)
            {
                pitColose_Click(null, null);
            }
            // F1 matches the "确认F1" button text and confirms through the OK button's click
            // handler.
            if (e.KeyCode == Keys.F1)
            {
                this.btnOK.PerformClick();
            }
        }

        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Before any check runs, the input language is switched to the installed layout
                // with this name if one exists, which makes digits typed afterward arrive as plain
                // characters.
                foreach (InputLanguage lan in InputLanguage.InstalledInputLanguages)
                {
                    if (lan.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = lan;
                        break;
                    }
                }
                // Negative indices mean a header cell, which has no bound row to check.
                if (e.RowIndex <= -1 || e.ColumnIndex <= -1)
                {
                    return;
                }

                // This cast relies on Bind having set DataSource to a List<ItemMaster>.
                var row = ((List<ItemMaster>)dgvItem.DataSource)[e.RowIndex];
                DataGridView dgv = (DataGridView)sender;
                dgv.Rows[e.RowIndex].ErrorText = "";

                if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "SumSalesQty", true) == 0) //商品数量
                {
                    // An empty value is rejected, so the user cannot leave the cell blank;
                    // e.Cancel keeps focus in the cell until a valid value is entered.
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("进货数量不允许为空"), "进货数量");
                        e.Cancel = true;
                        return;
                    }
                    if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        // Used only in the error messages; the check itself parses the
                        // ToDBC-converted text separately just below.
                        string val = e.FormattedValue.ToString().ToDBC().GetDecimal().ToString();
                        decimal d = 0.0M;
                        // ToDBC runs before parsing so that full-width digits can parse as well.
                        if (!decimal.TryParse(e.FormattedValue.ToString().ToDBC(), out d))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货数量是无效数字(检查是否为中文数字).", val), "进货数量");
                            e.Cancel = true;
                            return;
                        }
                        // Bounds are inclusive: 1000000 and 0 are accepted, while 1000000.01 and
                        // -1 are rejected.
                        if (d > 1000000)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货数量不能大于100万.", val), "进货数量");
                            e.Cancel = true;
                            return;
                        }
                        if (d < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货数量不能小于0.", val), "进货数量");
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // The price rules match the quantity rules, with the same 0 to 1,000,000 inclusive
                // range, but the message shows the raw text rather than a converted number.
                if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "Price1", true) == 0) //进货价
                {
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("进货价不允许为空"), "进货价");
                        e.Cancel = true;
                        return;
                    }
                    if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        string val = e.FormattedValue.ToString();
                        decimal d = 0.00M;
                        if (!decimal.TryParse(e.FormattedValue.ToString().ToDBC(), out d))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价格式错误(检查是否为中文数字).", val), "进货价");
                            e.Cancel = true;
                            return;
                        }
                        if (d < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价不能小于0.", val), "进货价");
                            e.Cancel = true;
                            return;
                        }
                        if (d > 1000000)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]进货价不能大于100万.", val), "进货价");
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // The gift-quantity rules also match the quantity rules; its message shows the
                // ToDBC-converted text.
                if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "StkQty", true) == 0) //赠送数量
                {
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("赠送数量不允许为空"), "赠送数量");
                        e.Cancel = true;
                        return;
                    }
                    if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        string val = e.FormattedValue.ToString().ToDBC();
                        decimal d = 0.0M;
                        if (!decimal.TryParse(e.FormattedValue.ToString().ToDBC(), out d))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]赠送数量格式错误(检查是否为中文数字).", val), "赠送数量");
                            e.Cancel = true;
                            return;
                        }
                        if (d < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]赠送数量不能小于0.", val), "赠送数量");
                            e.Cancel = true;
                            return;
                        }
                        if (d > 1000000)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]赠送数量不能大于100万.", val), "赠送数量");
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgvItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Because this handler is attached, the grid does not raise its own data-error dialog;
            // the handler only resets the form's IME mode.
            this.ImeMode = ImeMode.NoControl;
        }

        private void FrmGoodItems_Load(object sender, EventArgs e)
        {
            SetDisplayCloumn();
        }

        private void FrmGoodItems_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no border style and 1-pixel padding, so this 1-pixel grey line sits
                // in that padding strip around the content.
                ControlPaint.DrawBorder(
                            e.Graphics, // 在其上面绘制的 Graphics。
                          this.ClientRectangle,
                            ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, // 上边框
                            ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,// 下边框
                            ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,// 左边框
                           ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);// 右边框
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 设置显示列
        /// </summary>
        private void SetDisplayCloumn()
        {
            // TakeStock always hides the price on load, overriding the visibility set earlier by
            // Showns.
            if (string.Compare(goodType, "TakeStock", true) == 0)
            {
                this.dgvItem.Columns["Price1"].Visible = false;
                return;
            }
            //业务员单独权限 9000进货；商品设置权限,设置员工上层 
            if (!string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                // The loop hides the column on each other token and breaks on "9000", so Price1
                // ends up visible only if some token equals "9000". Example: "1000,9000" first
                // hides it and then shows it.
                foreach (var strmgr in DrasaRia.SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(','))
                {
                    if (strmgr == "9000")
                    {
                        this.dgvItem.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = false;
                        this.dgvItem.Columns["Price1"].Visible = true;
                        break;
                    }
                    else
                    {
                        this.dgvItem.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = false;
                        this.dgvItem.Columns["Price1"].Visible = false;
                    }
                }
            }
            else
            {
                this.dgvItem.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = false;
                this.dgvItem.Columns["Price1"].Visible = false;
            }


            //新增员工 商品设置剔除 2020-09-01
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                // Each entry is split on ':' into a code and a flag; a "9000" entry whose flag is
                // not "1" hides the price even after the staff check above showed it.
                foreach (var item in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    var itemPermmanagement = item.Split(':');
                    if (itemPermmanagement[0] == "9000" && itemPermmanagement[1] != "1")
                    {
                        this.dgvItem.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = false;
                        this.dgvItem.Columns["Price1"].Visible = false;
                        break;
                    }
                }
            }
        }
    }
}

/*
 * Shows a list of stock items that were missed in a clearance stock count and lets the user
 * confirm how the count review continues. The constructor stores the caller's DrainItemData list;
 * on Shown, BindRainItem converts each entry to a stkSheetdetails row in lstDrainItemList, binds
 * it to the grid and updates the totals. Selects filters that same list by the search box and
 * rebinds, while Aggregate refreshes the footer count and count-quantity sum after each bind. The
 * two confirm buttons close the form with DialogResult.OK and leave a code in state ("0", "1" or
 * "2") for the caller to read.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TData;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    /// 出清盘点中漏盘数据界面
    /// </summary>
    public partial class FrmCloudClearDrain : BaseForm
    {
        /// <summary>
        /// 商品基础数据对象
        /// </summary>
        public List<DrainItemData> lstDrainItem { get; set; }
        /// <summary>
        /// 商品盘点清单
        /// </summary>
        public List<stkSheetdetails> lstChekStksheet { get; set; }
        /// <summary>
        /// 选择出清漏盘商品信息
        /// </summary>
        public List<stkSheetdetails> SelectDrainItemList { get; set; }
        /// <summary>
        /// 未盘点将商品数据集合
        /// </summary>
        public List<stkSheetdetails> lstDrainItemList { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string state { get; set; }
        /// <summary>
        /// lstInpDrainItem may be null; BindRainItem checks for that before reading it.
        /// </summary>
        public FrmCloudClearDrain(List<DrainItemData> lstInpDrainItem)
            : base()
        {
            InitializeComponent();
            this.txtContext.SetWatermark("商品名称/条码/货号");
            this.lstDrainItem = new List<DrainItemData>();
            lstChekStksheet = new List<stkSheetdetails>();
            SelectDrainItemList = new List<stkSheetdetails>();
            lstDrainItemList = new List<stkSheetdetails>();
            // This replaces the empty list made two lines above, so lstDrainItem ends up as the
            // caller's own list reference.
            this.lstDrainItem = lstInpDrainItem;
            this.dgvRainItem.BorderStyle = BorderStyle.Fixed3D;
            // These runtime colours override the row colours set in the designer, because they run
            // after InitializeComponent.
            this.dgvRainItem.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 252, 245);
            this.dgvRainItem.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 239, 235);
            this.dgvRainItem.RowTemplate.Height = 40;
        }

        /// <summary>
        /// 窗体加载后
        /// </summary>
        private void FrmCloudClearDrain_Shown(object sender, EventArgs e)
        {
            // Loading and binding run on Shown rather than in the constructor, so the grid fills
            // after the form is first displayed.
            this.InitForm();            
            BindRainItem(lstDrainItem);
        }
        /// <summary>
        /// 初始化界面样式
        /// </summary>
        private void InitForm()
        {
            string fileName = string.Empty;
            // Each image path is checked for emptiness before loading, so a button whose image is
            // not found keeps its designer look.
            fileName = Utils.GetFilePath("icon/SalesPic/Gborder.png");
            if (!string.IsNullOrEmpty(fileName))
            {
                this.btnExt.BackgroundImageLayout = ImageLayout.Stretch;
                btnExt.FlatAppearance.BorderSize = 0;
                // Each button gets its own Image.FromFile call, so the same file is loaded
                // separately for all three buttons.
                btnExt.BackgroundImage = Image.FromFile(fileName);
                this.btnGo.BackgroundImageLayout = ImageLayout.Stretch;
                btnGo.FlatAppearance.BorderSize = 0;
                btnGo.BackgroundImage = Image.FromFile(fileName);
                this.bntNochek.BackgroundImageLayout = ImageLayout.Stretch;
                this.bntNochek.FlatAppearance.BorderSize = 0;
                this.bntNochek.BackgroundImage = Image.FromFile(fileName);
            }
            fileName = Utils.GetFilePath("icon/SalesPic/handover_button2.png");
            if (!string.IsNullOrEmpty(fileName))
            {
                this.btndrain.BackgroundImageLayout = ImageLayout.Stretch;
                btndrain.FlatAppearance.BorderSize = 0;
                btndrain.BackgroundImage = Image.FromFile(fileName);
            }
            fileName = Utils.GetFilePath("icon/SalesPic/handover_button1.png");
            if (!string.IsNullOrEmpty(fileName))
            {
                this.btnQury.BackgroundImageLayout = ImageLayout.Stretch;
                btnQury.FlatAppearance.BorderSize = 0;
                btnQury.BackgroundImage = Image.FromFile(fileName);
            }
        }
        /// <summary>
        /// 商品绑定漏盘数据信息
        /// </summary>
        /// <param name="lstDrainItem"></param>
        public void BindRainItem(List<DrainItemData> lstDrainItem)
        {
            // A null or empty input adds nothing, but the grid is still bound and the totals still
            // refreshed, showing 0 and 0 for an empty list.
            if (lstDrainItem != null && lstDrainItem.Count > 0)
            {
                // Seq numbers start at 1 and follow input order; for three items they are 1, 2 and
                // 3.
                int i = 1;
                foreach (var item in lstDrainItem)
                {
                    stkSheetdetails stkSheetdetails = new DrasaRia.API.stkSheetdetails();
                    stkSheetdetails.id = item.id;
                    stkSheetdetails.Seq = i;
                    stkSheetdetails.itemName = item.itemName;
                    stkSheetdetails.itemCode = item.itemCode;
                    stkSheetdetails.selfNum = item.selfNum;
                    stkSheetdetails.PurchasePrice = item.purchasePrice;
                    stkSheetdetails.RetailPrice = item.retailPrice;
                    stkSheetdetails.itemqty = DataParse.GetDecimal(item.stockQty);
                    stkSheetdetails.CateName = item.cateName;       //赋值商品类别名称
                    i++;
                    // Rows are appended and the list is never cleared, so calling this method
                    // twice would list each item twice.
                    this.lstDrainItemList.Add(stkSheetdetails);
                }
            }
            this.dgvRainItem.DataSource = lstDrainItemList;
            Aggregate(lstDrainItemList);
        }
        /// <summary>
        /// 窗体重绘
        /// </summary>
        private void FrmCloudClearDrain_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no window border and one pixel of padding, so this draws a solid
                // one-pixel grey line on all four sides of the client area; any drawing exception
                // is ignored.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, //左边
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//上边
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//右边
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);//底边
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 精确/模糊查询
        /// </summary>
        private void btnQury_Click(object sender, EventArgs e)
        {
            Selects();
        }
        /// <summary>
        /// 调用查询方法
        /// </summary>
        public void Selects()
        {
            SelectDrainItemList = null;
            int i = 0;
            string strContext = this.txtContext.Text.Trim();
            // The text is trimmed first, so input made only of spaces counts as empty and shows
            // the full list.
            if (strContext != null && !string.IsNullOrEmpty(strContext))
            {
                // Items with a selfNum are matched on name or selfNum only, and items without one
                // on code or name only. For example, searching "123" does not match an item whose
                // code is "123456" if it also has a selfNum and its name does not contain "123".
                SelectDrainItemList = lstDrainItemList.Where(p => p.selfNum != null ? p.itemName.Contains(strContext) || p.selfNum.Contains(strContext) :
                    p.itemCode.Contains(strContext) || p.itemName.Contains(strContext)).ToList();
                // Seq is rewritten on the shared row objects, so filtering also renumbers those
                // rows in lstDrainItemList; for three matches they become 1, 2 and 3.
                SelectDrainItemList.ForEach(p => p.Seq = i = i + 1);
            }
            else
            {
                // With no search text, this is the same list object as lstDrainItemList, not a
                // copy, so renumbering applies to every row.
                SelectDrainItemList = lstDrainItemList;
                SelectDrainItemList.ForEach(p => p.Seq = i = i + 1);
            }
            this.dgvRainItem.DataSource = SelectDrainItemList;
            Aggregate(SelectDrainItemList);
        }
        /// <summary>
        /// 统计总数以及盘点数量
        /// </summary>
        /// <param name="SelectDrainItemList"></param>
        public void Aggregate(List<stkSheetdetails> SelectDrainItemList)
        {
            if (SelectDrainItemList != null && SelectDrainItemList.Count > 0)
            {
                // lblNumber1 shows the number of rows now shown, and lblNumber2 shows the sum of
                // their countQty values.
                this.lblNumber1.Text = SelectDrainItemList.Count().ToString();
                this.lblNumber2.Text = SelectDrainItemList.Sum(p => p.countQty).ToString();
            }
            else
            {
                this.lblNumber1.Text = "0";
                this.lblNumber2.Text = "0";
            }
        }
        #region 更换出清商品功能
        /// <summary>
        ///导入漏盘商品信息
        /// </summary>
        private void btndrain_Click(object sender, EventArgs e)
        {
        }
        #endregion 更换出清商品功能

        #region 导出Excel

        private void btnExt_Click(object sender, EventArgs e)
        {
            DataTable dtMain = new DataTable();
            DataTable dtDetail = new DataTable();
            // The table is built from the grid's current rows, so an export after a search holds
            // only the filtered rows.
            dtDetail = GetDgvToTable(dgvRainItem);
            //把两个表合并
            dtMain.Merge(dtDetail);
            //返回带首行为数量统计的布尔值
            Utils.SetCountRow(1, 1, dtMain.Rows.Count, dtMain, null, null, new string[] { "dvgChck" });
            // The check column name is passed to both this call and SetCountRow above.
            ExcelRenderXLSX.ExportExcel(dtMain, dgvRainItem, new string[] { "dvgChck" }, "商品漏盘数据信息");
        }
        /// <summary> 
        /// 将DataGridView值导入Table中 
        /// </summary> 
        /// <param name="dgv">要导入值的DataGridView</param> 
        /// <returns>导入数据的Table</returns> 
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            //生成DataTable dtable的列头
            //遍历dgv列名，将列名添加到表格中。
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                // Columns are named by DataPropertyName, not header text, and hidden grid columns
                // such as id, itemId and countQty are included as well.
                DataColumn dc = new DataColumn(dgv.Columns[count].DataPropertyName.ToString());
                // The name match ignores case. In this grid it makes PurchasePrice, RetailPrice,
                // itemqty and countQty decimal columns; every other column stays a string column.
                if (string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "STKQty", true) == 0
                    || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ImageQty", true) == 0
                    || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ProfitQty", true) == 0
                    || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ProfitPrice", true) == 0
                    || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "PurchasePrice", true) == 0
                    || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "RetailPrice", true) == 0
                    || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "itemqty", true) == 0
                    || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "countQty", true) == 0)
                {
                    dc.DataType = Type.GetType("System.Decimal");
                }
                dt.Columns.Add(dc);
            }
            for (int rowCount = 0; rowCount < dgv.Rows.Count; rowCount++)
            {
                DataRow dr = dt.NewRow();
                for (int colCount = 0; colCount < dgv.Columns.Count; colCount++)
                {
                    // A null cell is skipped, so that field keeps the row's default null value.
                    if (dgv.Rows[rowCount].Cells[colCount].Value != null)
                    {
                        string cellValue = Convert.ToString(dgv.Rows[rowCount].Cells[colCount].Value);
                        // An empty string cannot go into a decimal column, so it is stored as
                        // DBNull; an empty string in a text column is kept as is.
                        dr[colCount] = string.IsNullOrEmpty(cellValue) && dt.Columns[colCount].DataType == typeof(decimal) ? DBNull.Value : cellValue;
                    }
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
        #endregion

        #region 确认按钮
        /// <summary>
        /// 继续审核
        /// </summary>
        private void btnCall_Click(object sender, EventArgs e)
        {
            // Answering Yes sets state "1", meaning missed items are cleared to zero; any other
            // answer sets "0". Both answers set DialogResult to OK, which closes a modal form, so
            // the caller must read state to tell them apart.
            if (DrasaRiaMessageBox.ShowConfirmMsg("漏盘商品是否清零(是:漏盘商品清零处理)", "是", null) == DialogResult.Yes)
            {
                this.state = "1";
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.state = "0";
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        #region 不审核处理
        /// <summary>
        /// 不审核处理
        /// </summary>
        private void bntNochek_Click(object sender, EventArgs e)
        {
            // State "2" is the third code; it marks the choice not to review yet and also closes
            // the form with DialogResult.OK.
            this.state = "2";
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}

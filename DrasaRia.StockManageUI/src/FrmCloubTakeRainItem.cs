/*
 * Shows the items a cloud stock-take missed, lets the user filter them, tick them and set their
 * count quantities, and hands the chosen list back by closing with OK. On Shown it sets column
 * visibility from staff permissions, loads the missed items from CloudTakeBLL through a waiting
 * dialog and builds the category tree. The two stock checkboxes reload from the server with new
 * flags. The keyword box and the tree selection both feed Selects, which filters
 * returnDrainItem.data into SelectDrainItemList and rebinds the grid. Ticks are kept in
 * lstChekStksheet and matched by itemCode, and on import a non-empty tick list replaces
 * SelectDrainItemList.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    ///  FrmCloubTakeRainItem 显示漏盘商品列表
    /// </summary>
    public partial class FrmCloubTakeRainItem : BaseForm
    {
        /// <summary>
        /// 目录类型
        /// </summary>
        public class CateType
        {
            /// <summary>
            /// 类别编码
            /// </summary>
            public string CateCodes { get; set; }
            /// <summary>
            /// 类别名称
            /// </summary>
            public string CateNames { get; set; }
        }

        /// <summary> 
        /// 云盘点主表
        /// </summary>
        public DrasaRia.API.ReturnDrainItem returnDrainItem { get; set; }

        /// <summary>
        /// 要导入漏盘商品
        /// </summary>
        public List<stkSheetdetails> SelectDrainItemList { get; set; }

        /// <summary>
        /// 选中要导入的商品
        /// </summary>
        public List<stkSheetdetails> lstChekStksheet { get; set; }

        /// <summary>
        /// 云盘点盘点单ID
        /// </summary>
        public string strStkId = string.Empty;

        /// <summary>
        /// 树的上一个节点
        /// </summary>
        TreeNode theLastNode = new TreeNode();
        /// <summary>
        /// 当前选择类别编码
        /// </summary>
        public string SelectcateCode = string.Empty;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="stkId">云盘点单ID</param>
        public FrmCloubTakeRainItem(string stkId)
        {
            InitializeComponent();
            TextBoxTool.SetWatermark(this.txtContext, "商品名称/条码/货号");
            this.strStkId = stkId;
            returnDrainItem = new ReturnDrainItem();
            lstChekStksheet = new List<stkSheetdetails>();
            SelectDrainItemList = new List<stkSheetdetails>();
            // Setting Checked in code raises CheckedChanged, whose handler is empty, but not
            // Click, so no reload happens here. The ticked state matches the "0" flag that Shown
            // passes to BindRainItem.
            chkinstk.Checked = true;

            //设置界面标题栏颜色
            pnl01.BackColor = base.GetColor();
            // The close icon takes the same colour so it blends into the title panel.
            pictureBox3.BackColor = base.GetColor();
        }
        #region 控件事件
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQury_Click(object sender, EventArgs e)
        {
            Selects();
        }
        /// <summary>
        /// 查询
        /// </summary>
        public void Selects()
        {
            // Reset first, so if no data has been loaded the list stays null and the grid and
            // totals are left as they were.
            SelectDrainItemList = null;
            if (returnDrainItem != null && returnDrainItem.data != null && returnDrainItem.data.Count > 0)
            {
                int sql = 0;
                string strContext = txtContext.Text.Trim();
                string strCateCode = SelectcateCode;
                //过滤关键字
                if (strContext != null && !string.IsNullOrEmpty(strContext))
                {
                    // Case-sensitive substring match on barcode or name, and also on item number
                    // when it is not null; e.g. "12" matches itemCode "A1203". Matches are
                    // renumbered from 1.
                    SelectDrainItemList = returnDrainItem.data.Where<stkSheetdetails>(p => (p.selfNum != null ? p.itemCode.Contains(strContext) || p.itemName.Contains(strContext) || p.selfNum.Contains(strContext) : p.itemCode.Contains(strContext) || p.itemName.Contains(strContext))).ToList<stkSheetdetails>();
                    //序号
                    SelectDrainItemList.ForEach(p => p.Seq = ++sql);
                }
                else
                {
                    // With no keyword the list is the loaded data list itself, not a copy, and Seq
                    // is renumbered 1..n in its stored order.
                    SelectDrainItemList = returnDrainItem.data;
                    SelectDrainItemList.ForEach(p => p.Seq = ++sql);
                }
                //类别
                if (!string.IsNullOrEmpty(strCateCode) && strCateCode != "全部")
                {
                    // Prefix match on category code, e.g. "01" keeps "01" and "0102". "全部" and the
                    // empty code from the tree root apply no filter. Rows are renumbered from 1
                    // after filtering.
                    SelectDrainItemList = SelectDrainItemList.Where<stkSheetdetails>(p => p.CateCode != null && p.CateCode.StartsWith(strCateCode)).ToList<stkSheetdetails>();
                    int sqll = 0;
                    SelectDrainItemList.ForEach(p => p.Seq = ++sqll);
                }
                // The grid is bound straight to the list, bypassing the designer's binding source.
                // chk01 and row clicks cast DataSource back to List<stkSheetdetails>, so it must
                // stay a list.
                dgvRainItem.DataSource = SelectDrainItemList;
                // Aggregate only writes the labels for a non-empty list, so an empty filter result
                // leaves the previous totals showing.
                Aggregate(SelectDrainItemList);
            }
        }

        /// <summary>
        /// 导入漏盘商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btndrain_Click(object sender, EventArgs e)
        {
            //前打钩导入
            if (lstChekStksheet != null && lstChekStksheet.Count > 0)
            {
                // Ticked rows take precedence over the filtered list. The swap happens before the
                // confirmation, so answering No still leaves SelectDrainItemList holding the
                // ticked items.
                SelectDrainItemList = lstChekStksheet;
            }
            if (Common.DrasaRiaMessageBox.ShowConfirmMsg("是否确认导入漏盘商品(盘点数量默认为0,可以批量设置盘点数量)", "确认", null) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // Setting DialogResult on a modally shown form closes it, leaving SelectDrainItemList
            // as the form's result.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExt_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            DataTable dtDgv = new DataTable();
            dtDgv = GetDgvToTable(dgvRainItem);
            // Merging into an empty table copies the converted grid columns and rows, keeping the
            // types GetDgvToTable gave them.
            dt.Merge(dtDgv);
            Utils.SetCountRow(1, 1, dt.Rows.Count, dt, null, null, new string[] { "dvgChck" });
            // The checkbox column is always left out of the export. Purchase price is also dropped
            // under the same sub-store rule SetDisplayCloumn uses, where an entry "9000:x" with x
            // other than "1" hides it.
            string[] strArray = new string[] { "dvgChck" };
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                foreach (string sublistPrVal in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    string[] strMenulist = sublistPrVal.Split(new char[] { ':' });
                    if (strMenulist[0] == "9000" && strMenulist[1] != "1")
                    {
                        strArray = new string[] { "dvgChck", "PurchasePrice" };
                        break;
                    }
                }
            }
            ExcelRenderXLSX.ExportExcel(dt, dgvRainItem, strArray, "商品漏盘数据信息");
        }
        /// <summary>
        /// dgv 导出数据table 转换
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                // Columns are named after DataPropertyName, giving one table column per grid
                // column, hidden ones included, in the same order that dr[countCell] relies on
                // below.
                DataColumn dtCol = new DataColumn(dgv.Columns[count].DataPropertyName.ToString());
                // Quantity and price names, compared case-insensitively, get the decimal type so
                // the export keeps them numeric; all other columns stay strings.
                if (string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "STKQty", true) == 0 || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ImageQty", true) == 0 || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ProfitQty", true) == 0 || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ProfitPrice", true) == 0 || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "PurchasePrice", true) == 0 || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "RetailPrice", true) == 0 || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "itemqty", true) == 0 || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "countQty", true) == 0)
                    dtCol.DataType = Type.GetType("System.Decimal");
                dt.Columns.Add(dtCol);
            }
            for (int countRow = 0; countRow < dgv.Rows.Count; countRow++)
            {
                DataRow dr = dt.NewRow();
                for (int countCell = 0; countCell < dgv.Columns.Count; countCell++)
                {
                    // Null cells are skipped and stay DBNull.
                    if (dgv.Rows[countRow].Cells[countCell].Value != null)
                    {
                        string cellValue = Convert.ToString(dgv.Rows[countRow].Cells[countCell].Value);
                        // An empty string cannot go into a decimal column, so it becomes DBNull.
                        // Other text is stored as is and converted by the DataTable to the column
                        // type.
                        dr[countCell] = string.IsNullOrEmpty(cellValue) && dt.Columns[countCell].DataType == typeof(decimal) ? DBNull.Value : cellValue;
                    }
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCall_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 右上角“X”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCloubTakeRainItem_Shown(object sender, EventArgs e)
        {
            SetDisplayCloumn();
            // The initial flags match the constructor's state: the negative-stock box ticked ("0")
            // and the zero-stock box clear (empty).
            BindRainItem("0", string.Empty);
            BindCategory();
        }
        /// <summary>
        /// 绑定漏盘商品数据
        /// </summary>
        public void BindRainItem(string isGreate, string excludeZeroStock)
        {
            FrmWaiting frmWa = new FrmWaiting((objYun, args) => {
                // FrmWaiting runs this delegate. The outcome is read back after ShowDialog
                // returns, through returnDrainItem and frmWa.Message.
                returnDrainItem = CloudTakeBLL.GetdrainItem(StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, strStkId, isGreate, excludeZeroStock).Data;
            }, 180, "正在获取漏盘商品数据信息，请稍后...", false, true);
            frmWa.StartPosition = FormStartPosition.CenterScreen;
            frmWa.ShowDialog(this);
            // Ticks refer to rows of the previous load, so they are dropped whatever the result.
            lstChekStksheet.Clear();
            if (!string.IsNullOrEmpty(frmWa.Message))
            {
                Common.DrasaRiaMessageBox.ShowMsg(frmWa.Message);
            }
            // Success needs code "0" (case-insensitive) and at least one item.
            if (returnDrainItem != null && string.Compare(returnDrainItem.code, "0", true) == 0 && returnDrainItem.data != null && returnDrainItem.data.Count > 0)
            {
                int seq = 1;
                // Rows are shown sorted by category code, numbered from 1, with count quantity
                // reset to 0. returnDrainItem.data keeps the server order, and that is the list
                // Selects later filters.
                var list = returnDrainItem.data.OrderBy(item => item.CateCode).ToList<stkSheetdetails>();
                list.ForEach(p => { p.Seq = seq++; p.countQty = 0.00M; });
                dgvRainItem.DataSource = list;
                if (SelectDrainItemList != null)
                {
                    SelectDrainItemList.Clear();
                }
                SelectDrainItemList = list;
                Aggregate(list);
            }
            else
            {
                if (returnDrainItem != null)
                {
                    // With no items, the grid is unbound and an empty list is kept, so an import
                    // after this returns nothing.
                    dgvRainItem.DataSource = null;
                    dgvRainItem.Refresh();
                    SelectDrainItemList = new List<stkSheetdetails>();
                    Common.DrasaRiaMessageBox.ShowMsg("无漏盘商品信息" + returnDrainItem.ErrorMessage);
                }
                else
                { Common.DrasaRiaMessageBox.ShowMsg(returnDrainItem?.ErrorMessage ?? ""); }
            }
        }
        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="SelectDrainItemList"></param>
        public void Aggregate(List<stkSheetdetails> SelectDrainItemList)
        {
            if (SelectDrainItemList != null && SelectDrainItemList.Count > 0)
            {
                // lblNumber1 gets the row count and lblNumber2 the sum of count quantities; e.g.
                // rows with 0.00, 2.00 and 1.50 show "3" and "3.50".
                lblNumber1.Text = SelectDrainItemList.Count().ToString();
                lblNumber2.Text = SelectDrainItemList.Sum(p => p.countQty).ToString();
            }
        }

        /// <summary>
        /// 全局盘点数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStkQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal countQty = 0.1M;
                string stkQtyText = txtStkQty.Text.Trim();
                // Clearing the box resets every row's count to 0.
                if (string.IsNullOrEmpty(stkQtyText))
                {
                    countQty = 0;
                }
                else if (!string.IsNullOrEmpty(stkQtyText))
                {
                    decimal stkQty = 0.00M;
                    bool blStkQty = decimal.TryParse(stkQtyText, out stkQty);
                    // This handler runs on every keystroke. Unparsable or negative text, such as a
                    // lone "-", shows a message and leaves the grid unchanged.
                    if ((!string.IsNullOrEmpty(stkQtyText) && blStkQty == false) || stkQty < 0)
                    {
                        Common.DrasaRiaMessageBox.ShowMsg("盘点数量格式错误(检查是否为中文数字)");
                        txtStkQty.Focus();
                        return;
                    }
                    else
                    {
                        // Batch values above 10,000,000 are refused here. This bound is wider than
                        // the 100000 per-cell check in dgvRainItem_CellValidating.
                        if (DataParse.GetDecimal(stkQtyText) > 10000000)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("盘点数量不允许大于1000W");
                            txtStkQty.Focus();
                            return;
                        }
                    }
                }
                countQty = string.IsNullOrEmpty(stkQtyText) ? 0 : DataParse.GetDecimal(stkQtyText);
                // Writing through the cells sets countQty on every displayed row, so only the rows
                // of the current filter change.
                for (int indexRow = 0; indexRow < dgvRainItem.Rows.Count; indexRow++)
                {
                    dgvRainItem.Rows[indexRow].Cells["countQty"].Value = countQty;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 修改dgv数据验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvRainItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                #region 输入法切换成英文状态
                // Before any cell is validated, the input language is switched to the installed
                // layout with exactly this name, if one exists, so later typing uses that layout.
                foreach (System.Windows.Forms.InputLanguage i in System.Windows.Forms.InputLanguage.InstalledInputLanguages)
                {
                    if (i.LayoutName == "中文(简体) - 美式键盘")
                    {
                        System.Windows.Forms.InputLanguage.CurrentInputLanguage = i;
                        break;
                    }
                }
                #endregion
                // Header cells, whose index is -1, are skipped.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    var query = ((List<stkSheetdetails>)dgvRainItem.DataSource)[e.RowIndex];
                    DataGridView dataGridView = (DataGridView)sender;
                    dataGridView.Rows[e.RowIndex].ErrorText = "";
                    //推送库存
                    if (string.Compare(dataGridView.Columns[e.ColumnIndex].Name, "countQty", true) == 0)
                    {
                        // Only the count column is checked. An empty value cancels the edit, which
                        // keeps the cell in edit mode until a value is entered.
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            Common.DrasaRiaMessageBox.ShowMsg(string.Format("盘点数量不允许为空"), "盘点数量");
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                            {
                                string strcountQty = e.FormattedValue.ToString();
                                decimal countQty = 0.00M;
                                // Text goes through DataParse.ToDBC before parsing. The accepted
                                // range is 0 to 100000 inclusive: "100000" passes, while "100001"
                                // or "-1" cancels the edit.
                                bool blcountQty = decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out countQty);
                                if (blcountQty == false)
                                {
                                    Common.DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量是无效数字(检查是否为中文数字).", strcountQty), "盘点数量");
                                    e.Cancel = true;
                                    return;
                                }
                                if (countQty < 0)
                                {
                                    Common.DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量不能小于0.", strcountQty), "盘点数量");
                                    e.Cancel = true;
                                    return;
                                }
                                if (countQty > 100000)
                                {
                                    Common.DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量不能大于100000.", strcountQty), "盘点数量");
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 绑定数据错误事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvRainItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// 绑定下拉选项
        /// </summary>
        public void BangDinCom()
        {
            List<CategoryMaster> listCate = ItemBLL.getInstance().GetAllCategory();
            List<System.Collections.DictionaryEntry> list = new List<System.Collections.DictionaryEntry>();
            list.Add(new System.Collections.DictionaryEntry("", "全部"));
            foreach (CategoryMaster item in listCate)
            {
                list.Add(new System.Collections.DictionaryEntry(item.CateCode, item.CateName));
            }
        }

        private void chk01_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk01_CheckedChanged(object sender, EventArgs e)
        {
            // The grid must be bound to a List<stkSheetdetails>, and row i is taken to be list
            // item i.
            var OrderItemList = (List<stkSheetdetails>)dgvRainItem.DataSource;
            if (chk01.Checked)
            {
                // Ticking rebuilds the tick list from scratch with every displayed row, so rows
                // ticked under an earlier filter but now hidden are dropped.
                lstChekStksheet.Clear();
                for (int i = 0; i < dgvRainItem.RowCount; i++)
                {
                    dgvRainItem.Rows[i].Cells["dvgChck"].Value = true;
                    var selectItem = OrderItemList[i];
                    lstChekStksheet.Add(selectItem);
                }
            }
            else
            {
                for (int i = 0; i < dgvRainItem.RowCount; i++)
                {
                    dgvRainItem.Rows[i].Cells["dvgChck"].Value = false;
                    var ItemObj = OrderItemList[i];
                    //删除
                    int intRemove = lstChekStksheet.FindIndex(p => p.itemCode == ItemObj.itemCode);
                    if (intRemove >= 0)
                    {
                        lstChekStksheet.RemoveAt(intRemove);
                    }
                }
            }
        }

        /// <summary>
        /// 单选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvRainItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column index 1 is the dvgChck checkbox column, the second column added in the
            // designer.
            if (e.ColumnIndex == 1 && e.RowIndex != -1)
            {
                var OrderItemList = (List<stkSheetdetails>)dgvRainItem.DataSource;
                // EditedFormattedValue holds the state just clicked, before the cell value is
                // committed.
                var chkValue = Convert.ToBoolean(dgvRainItem.Rows[e.RowIndex].Cells["dvgChck"].EditedFormattedValue.ToString());
                var ItemObj = OrderItemList[e.RowIndex];
                if (chkValue)
                {
                    // No entry is added if an item with the same itemCode is already ticked.
                    var itemList = lstChekStksheet.FindAll(p => p.itemCode == ItemObj.itemCode);
                    if (itemList != null && itemList.Count > 0)
                    {
                        return;
                    }
                    lstChekStksheet.Add(ItemObj);
                }
                else
                {
                    //删除
                    int intRemove = lstChekStksheet.FindIndex(p => p.itemCode == ItemObj.itemCode);
                    if (intRemove < 0)
                    {
                        return;
                    }
                    lstChekStksheet.RemoveAt(intRemove);
                }
            }
        }

        #endregion

        private void chkinstk_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 根据工号，绑定设置权限列显示
        /// </summary>
        private void SetDisplayCloumn()
        {
            bool isOrderItemGetPurchasePrice = false;
            bool isOrderItemGetItemStock = false;
            // CommonCommission is a comma-separated list of codes. "9000" shows the purchase price
            // column and "9001" shows the stock column.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] strMenulist = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (string item in strMenulist)
                {
                    if (item == "9000" && !isOrderItemGetPurchasePrice)
                    {
                        dgvRainItem.Columns["PurchasePrice"].Visible = true;
                        isOrderItemGetPurchasePrice = true;
                    }
                    if (item == "9001" && !isOrderItemGetItemStock)
                    {
                        dgvRainItem.Columns["itemqty"].Visible = true;
                        isOrderItemGetItemStock = true;
                    }
                    // After each entry, any column not yet granted is hidden, and a later grant
                    // shows it again, so a column ends visible exactly when its code appears. E.g.
                    // with "9001,9000" the first pass shows itemqty and hides PurchasePrice, and
                    // the second pass shows PurchasePrice.
                    if (!isOrderItemGetPurchasePrice)
                    {
                        dgvRainItem.Columns["PurchasePrice"].Visible = false;
                    }
                    if (!isOrderItemGetItemStock)
                    {
                        dgvRainItem.Columns["itemqty"].Visible = false;
                    }
                }
            }
            else
            {
                // With no code list, staff code "1001" keeps the designer's visible columns and
                // any other code hides both.
                if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001") //操作员
                {
                    dgvRainItem.Columns["PurchasePrice"].Visible = false;
                    dgvRainItem.Columns["itemqty"].Visible = false;
                }
            }
            //分店便签权限设置
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                // Sub-store entries have the form "code:flag". The first "9000" entry whose flag
                // is not "1" hides purchase price and ends the method, overriding the staff codes
                // above.
                foreach (string sublistPrVal in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    string[] strMenulist = sublistPrVal.Split(new char[] { ':' });
                    if (strMenulist[0] == "9000" && strMenulist[1] != "1")
                    {
                        dgvRainItem.Columns["PurchasePrice"].Visible = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 绑定类别
        /// </summary>
        public void BindCategory()
        {
            TreeNode sTree = new TreeNode();
            // The root node has Name "0" and no Tag, so selecting it clears SelectcateCode and
            // Selects applies no category filter.
            sTree.Name = "0";
            sTree.Text = "所有类别";
            tvCate.Nodes.Add(sTree);
            List<CategoryMaster> category = CategoryBLL.getInstance().GetResultMoudle(string.Empty, null, 100000, 1).Data;
            // Top-level categories are those whose PId is "0".
            Bind(sTree, category, "0");
            tvCate.Nodes[0].Expand();
        }
        /// <summary>
        /// 绑定树状菜单
        /// </summary>
        /// <param name="parNode"></param>
        /// <param name="list"></param>
        /// <param name="nodeId"></param>
        private void Bind(TreeNode parNode, List<CategoryMaster> list, string nodeId)
        {
            // Takes the children of nodeId, oldest first by CreatedTime. Each child then recurses
            // with its Id as the next parent key.
            var query = list.FindAll(t => t.PId == nodeId.ToString()).OrderBy(t => t.CreatedTime);
            if (query != null && query.Count() > 0)
            {
                foreach (CategoryMaster item in query)
                {
                    TreeNode tnode = new TreeNode();
                    tnode.Name = item.Id.ToString();
                    // Tag carries the category code that Selects matches by prefix. The node text
                    // shows the code in brackets followed by the name, e.g. "[01]name".
                    tnode.Text = "[" + item.CateCode + "]" + item.CateName;
                    tnode.Tag = item.CateCode;
                    parNode.Nodes.Add(tnode);
                    Bind(tnode, list, item.Id);
                }
            }
        }
        /// <summary>
        /// 点击类别查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvCate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvCate.SelectedNode != null)
            {
                // Remembered so that BeforeSelect can restore this node's style on the next
                // selection.
                theLastNode = tvCate.SelectedNode;
                SelectcateCode = e.Node.Tag != null ? e.Node.Tag.ToString() : string.Empty;
                // Re-runs the query, which also applies the current keyword, not only the
                // category.
                Selects();
            }
        }
        private void tvCate_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // BeforeSelect fires before AfterSelect, so theLastNode still points at the previous
            // node when its style is reset. At first it is a detached node, so the first reset has
            // no visible effect.
            e.Node.ForeColor = Color.Blue;
            e.Node.NodeFont = new Font("宋体", 11);
            if (tvCate != null)
            {
                theLastNode.ForeColor = SystemColors.WindowText;
                theLastNode.NodeFont = new Font("宋体", 11, FontStyle.Regular);
            }
        }

        private void InitForm()
        {
            string filepath = string.Empty;
            filepath = Utils.GetFilePath("icon/SalesPic/Gborder.png");
            if (!string.IsNullOrEmpty(filepath))
            {
                btnExt.BackgroundImageLayout = ImageLayout.Stretch;
                btnExt.FlatAppearance.BorderSize = 0;
                btnExt.BackgroundImage = Image.FromFile(filepath);
                btnCall.BackgroundImageLayout = ImageLayout.Stretch;
                btnCall.FlatAppearance.BorderSize = 0;
                btnCall.BackgroundImage = Image.FromFile(filepath);
            }
            filepath = Utils.GetFilePath("icon/SalesPic/handover_button2.png");
            if (!string.IsNullOrEmpty(filepath))
            {
                btndrain.BackgroundImageLayout = ImageLayout.Stretch;
                btndrain.FlatAppearance.BorderSize = 0;
                btndrain.BackgroundImage = Image.FromFile(filepath);
            }
            filepath = Utils.GetFilePath("icon/SalesPic/handover_button1.png");
            if (!string.IsNullOrEmpty(filepath))
            {
                btnQury.BackgroundImageLayout = ImageLayout.Stretch;
                btnQury.FlatAppearance.BorderSize = 0;
                btnQury.BackgroundImage = Image.FromFile(filepath);
            }
        }

        private void chkZeroStock_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region 界面拖动
        /// <summary>
        /// 窗体移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnl01_MouseDown(object sender, MouseEventArgs e)
        {
            // Releases mouse capture and sends a non-client left-button-down on the caption
            // (WM_NCLBUTTONDOWN with HTCAPTION), so Windows drags the borderless form by its title
            // panel.
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 0x2, 0);
        }
        #endregion 界面拖动

        private void chkZeroStock_Click(object sender, EventArgs e)
        {
            // When ticked, this sends excludeZeroStock "0"; when not ticked, it is empty. The
            // isGreate value follows chkinstk, as in chkinstk_Click.
            string strZeroStock = chkZeroStock.Checked ? "0" : ""; //0 排除零库存商品  "" 不排除零库存商品
            if (chkZeroStock.Checked)
            {
                // Both branches reload from the server the same way, which also clears ticks and
                // resets every count to 0.
                BindRainItem(chkinstk.Checked ? "0" : "1", strZeroStock);
            }
            else
            {
                BindRainItem(chkinstk.Checked ? "0" : "1", strZeroStock);
            }
        }
        /// <summary>
        /// 包括负库存商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkinstk_Click(object sender, EventArgs e)
        {
            string strZeroStock = chkZeroStock.Checked ? "0" : string.Empty; //0 排除零库存商品  "" 不排除零库存商品
            // The ticked state sends "0" and the unticked state sends "1" as isGreate, together
            // with the current zero-stock flag. The reload resets ticks and counts.
            if (chkinstk.Checked)
            {
                BindRainItem("0", strZeroStock);
            }
            else
            {
                BindRainItem("1", strZeroStock);
            }
        }
    }
}

/*
 * Shows the stock-take rows passed in by the caller. The user can filter them by surplus or
 * shortage status and by a search term, edit the counted quantity, export the grid to Excel, and
 * either confirm a re-import or close the form. The constructor copies the caller's rows into
 * STKDetailMasterList, binds the status combo, then calls Selects. Selects builds
 * ReturnSTKDetailList, binds it to the grid and calls Aggregate for the footer totals. Each
 * validated quantity edit recomputes the row's profit fields and re-totals the same list. On load,
 * the current-stock column is shown only to staff holding a particular permission code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrasaRia.Common;
using System.Linq;
using DrasaRia.TData;
using DrasaRia.StockManage.Entity;

namespace DrasaRia.StockManageUI
{
    public partial class FrmSTKData : BaseForm
    {

        /// <summary>
        /// 差异商品集合
        /// </summary>
        public List<STKDetailMaster> STKDetailMasterList { get; set; }


        /// <summary>
        /// 返回导入的差异数据集合
        /// </summary>
        public List<STKDetailMaster> ReturnSTKDetailList;

        public FrmSTKData(List<STKDetailMaster> STKDetailsMasterList)
        {
            InitializeComponent();
            TextBoxTool.SetWatermark(txtContext, "商品名称/条码/货号");
            // Builds a separate list instance, so filtering here or adding and removing rows never
            // changes the caller's list.
            STKDetailMasterList = new List<STKDetailMaster>(STKDetailsMasterList.ToArray());
            // Must exist before Selects runs, because Selects starts by clearing it.
            ReturnSTKDetailList = new List<STKDetailMaster>();
            // Has to come before Selects, which reads cmbStatus.SelectedValue to pick the filter.
            STKTypeBind();
            Selects();
        }

        //查询
        public void Selects()
        {
            // If the source list is null or empty, the result list stays empty and neither the
            // grid nor the footer labels are touched.
            ReturnSTKDetailList.Clear();
            if (STKDetailMasterList != null && STKDetailMasterList.Count > 0)
            {
                int i = 0;
                string SearchStastus =cmbStatus.SelectedValue.ToString();
                string strItems = txtContext.Text.Trim();
                // Status "1" keeps rows with ProfitQty > 0, "2" keeps ProfitQty < 0, "3" keeps
                // ProfitQty == 0, and any other key (the "" entry for all) keeps every row. Rows
                // whose ObjectState is Delete are always dropped. The search term must appear in
                // ItemCode or ItemName, or in SelfNum when SelfNum is not null. An empty term
                // matches every row, because Contains("") is true.
                if (SearchStastus!=null && string.Compare(SearchStastus, "1", true) == 0)    //盘盈
                {
                    // Indexes 8 and 9 are the ProfitQty and ProfitPrice columns in the order the
                    // designer adds them. Reordering the grid columns would relabel the wrong
                    // headers.
                    this.dgvSTKdifference.Columns[8].HeaderText = "盘盈数量";
                    this.dgvSTKdifference.Columns[9].HeaderText = "盘盈价";
                    ReturnSTKDetailList = STKDetailMasterList.FindAll(p => p.ProfitQty > 0 && p.ObjectState != DataState.Delete).Where(p => p.SelfNum != null ? (p.ItemCode.Contains(strItems) || p.ItemName.Contains(strItems)|| p.SelfNum.Contains(strItems)) : (p.ItemCode.Contains(strItems) || p.ItemName.Contains(strItems))).ToList();
                }
                else if (SearchStastus != null && string.Compare(SearchStastus, "2", true) == 0) 
                {
                    this.dgvSTKdifference.Columns[8].HeaderText = "盘亏数量";
                    this.dgvSTKdifference.Columns[9].HeaderText = "盘亏价";
                    ReturnSTKDetailList = STKDetailMasterList.FindAll(p => p.ProfitQty < 0 && p.ObjectState != DataState.Delete).Where(p => p.SelfNum != null ? (p.ItemCode.Contains(strItems) || p.ItemName.Contains(strItems) || p.SelfNum.Contains(strItems)) : (p.ItemCode.Contains(strItems) || p.ItemName.Contains(strItems))).ToList();
                }
                else if (SearchStastus != null && string.Compare(SearchStastus, "3", true) == 0) 
                {
                    this.dgvSTKdifference.Columns[8].HeaderText = "盈亏数量";
                    this.dgvSTKdifference.Columns[9].HeaderText = "盈亏价";
                    ReturnSTKDetailList = STKDetailMasterList.FindAll(p => p.ProfitQty == 0 && p.ObjectState != DataState.Delete).Where(p => p.SelfNum != null ? (p.ItemCode.Contains(strItems) || p.ItemName.Contains(strItems) || p.SelfNum.Contains(strItems)) : (p.ItemCode.Contains(strItems) || p.ItemName.Contains(strItems))).ToList();
                }
                else 
                {
                    this.dgvSTKdifference.Columns[8].HeaderText = "盈亏数量";
                    this.dgvSTKdifference.Columns[9].HeaderText = "盈亏价";
                    ReturnSTKDetailList = STKDetailMasterList.FindAll(p =>p.ObjectState != DataState.Delete).Where(p => p.SelfNum != null ? (p.ItemCode.Contains(strItems) || p.ItemName.Contains(strItems) || p.SelfNum.Contains(strItems)) : (p.ItemCode.Contains(strItems) || p.ItemName.Contains(strItems))).ToList();  //所有集合 
                }
                // Renumbers the filtered rows 1..n in list order. For example, three matches get
                // SortNo 1, 2 and 3 whatever numbers they had before.
                ReturnSTKDetailList.ForEach(p => p.SortNo = ++i);
                // Binds the list directly and replaces the designer's BindingSource.
                // CellValidating depends on this, because it casts DataSource back to
                // List<STKDetailMaster>.
                this.dgvSTKdifference.DataSource =ReturnSTKDetailList;
                Aggregate(ReturnSTKDetailList);
            }
        }

        //合计
        public void Aggregate(List<STKDetailMaster> ListSTK)
        {
            // An empty list leaves the labels unchanged. A filter that matches nothing therefore
            // still shows the previous totals.
            if (ListSTK != null && ListSTK.Count > 0)
            {
                this.lblNumber.Text = ListSTK.Count().ToString();//总数
                this.lblSktQty.Text = ListSTK.Sum(p => p.STKQty).ToString();//盘点数
                this.lblQty.Text = ListSTK.Sum(p => p.ImageQty).ToString();//总库存
                this.lblProfitQty.Text = ListSTK.Sum(p => p.ProfitQty).ToString();//总盈亏数
                this.lblProfitPrice.Text = ListSTK.Sum(p => p.ProfitPrice).ToString();//总盈亏价
            }

        }

        #region 盘点显示状态绑定
        /// <summary>
        /// Each entry's key is the status code that Selects compares against, and its value is the
        /// caption shown in the combo.
        /// </summary>
        public void STKTypeBind()
        {
            List<DictionaryEntry> TypeDict = new List<DictionaryEntry>();
            TypeDict.Add(new DictionaryEntry("", "全部"));
            TypeDict.Add(new DictionaryEntry("1", "盘盈"));
            TypeDict.Add(new DictionaryEntry("2", "盘亏"));
            TypeDict.Add(new DictionaryEntry("3", "零盈亏"));
            this.cmbStatus.DataSource = TypeDict;
            this.cmbStatus.DisplayMember = "value";
            this.cmbStatus.ValueMember = "key";
        }
        #endregion

        #region 查询
        private void btnQury_Click(object sender, EventArgs e)
        {
            Selects();
        }
        #endregion


        #region 导出Excel
        private void btnExt_Click(object sender, EventArgs e)
        {
            DataTable result = new DataTable();

            DataTable dtgrab = new DataTable();
            // Builds the table from the grid's cells, so it holds the current filtered rows in
            // display order, including hidden columns such as RetailPrice and Id.
            dtgrab = GetDgvToTable(this.dgvSTKdifference);
            result.Merge(dtgrab);
            Utils.SetCountRow(1, 1, result.Rows.Count, result, null, "ItemCode", "");
            ExcelRenderXLSX.ExportExcel(result, this.dgvSTKdifference, new string[] { "" }, "商品盘点差异数据信息");
        }

        /// <summary>
        /// 3.把DataGridView转化成DataTable
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            // Each DataTable column is named after the grid column's DataPropertyName. Only
            // STKQty, ImageQty, ProfitQty and ProfitPrice are typed decimal; all the others hold
            // strings.
            DataTable dt = new DataTable();
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].DataPropertyName.ToString());
                if (string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "STKQty", true) == 0 || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ImageQty", true) == 0 || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ProfitQty", true) == 0 || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ProfitPrice", true) == 0)
                {
                    dc.DataType = Type.GetType("System.Decimal");
                }
                dt.Columns.Add(dc);
            }
            // Every cell value is read as a string. An empty value in a decimal column becomes
            // DBNull, and non-empty text is left for the DataTable to convert to the column's
            // type. Because AllowUserToAddRows is false, the grid has no blank new-row entry to
            // skip.
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    string cellValue = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                    dr[countsub] = string.IsNullOrEmpty(cellValue) && dt.Columns[countsub].DataType == typeof(decimal) ? DBNull.Value : cellValue;
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
        #endregion

        #region 取消
        private void btnCall_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


        /// <summary>
        /// Asks for confirmation first. Setting DialogResult to OK closes a modally shown form, and
        /// ReturnSTKDetailList then holds only the currently filtered rows.
        /// </summary>
        private void tButton1_Click(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认重新导入盘点数据(盘点数量默认以导入的当前盘点数量为准)") != DialogResult.Yes)
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }


        #region DataGridView验证
        /// <summary>
        /// Runs when the user leaves a cell. Only the STKQty column is checked; edits in other
        /// columns only switch the input language and clear the row's error text.
        /// </summary>
        private void dgvSTKtake_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                #region 输入中文
                // 输入之后马上处理的方法是把当前语言修改成中文 
                foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
                {
                    // Picks the installed input language whose layout name matches this exact
                    // string. If none matches, the current language is left as it is.
                    if (lang.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = lang;
                        break;
                    }
                }
                #endregion

                decimal dQty = 0;   //盘点数量
                decimal ImageQty = 0;   //当前库存数量
                decimal dPrice = 0.00M; //售价
                if (e.RowIndex > -1
                    && e.ColumnIndex > -1)
                {
                    STKDetailMaster ITEM = ((List<STKDetailMaster>)dgvSTKdifference.DataSource)[e.RowIndex];
                    DataGridView dgv = (DataGridView)sender;
                    dgv.Rows[e.RowIndex].ErrorText = "";    //清除这一行的错误信息
                    //验证盘点数量
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "STKQty", true) == 0)
                    {
                        // An empty value is rejected, and e.Cancel keeps the focus in the cell
                        // until the user enters a valid number.
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("盘点数量不允许为空"), "盘点数量");
                            e.Cancel = true;
                            return;
                        }
                        else if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string strRetailPrice = e.FormattedValue.ToString();
                            decimal tmp = 0.00M;
                            // The text is passed through DataParse.ToDBC before parsing. Values
                            // that still fail to parse, are below 0 or are above 100000 are
                            // rejected with a message.
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out tmp))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量是无效数字(检查是否为中文数字).", strRetailPrice), "盘点数量");
                                e.Cancel = true;
                                return;
                            }
                            if (tmp < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量不能小于0.", strRetailPrice), "盘点数量");
                                e.Cancel = true;
                                return;
                            }
                            if (tmp > 100000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量不能大于100000.", strRetailPrice), "盘点数量");
                                e.Cancel = true;
                                return;
                            }
                            // Reads the counted quantity, current stock and retail price from the
                            // row, passing the configured PriceNumber to DataParse.GetDecimal.
                            dQty = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            ImageQty = DataParse.GetDecimal(this.dgvSTKdifference.Rows[e.RowIndex].Cells["ImageQty"].Value.ToString(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            dPrice = DataParse.GetDecimal(this.dgvSTKdifference.Rows[e.RowIndex].Cells["RetailPrice"].Value.ToString(), SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);
                            this.dgvSTKdifference.Rows[e.RowIndex].Cells["STKQty"].Value = dQty;
                            // The difference is counted minus stock, and its price is the
                            // difference times the retail price. For example, counted 12, stock 10
                            // and price 3.5 give ProfitQty 2 and ProfitPrice 7.
                            this.dgvSTKdifference.Rows[e.RowIndex].Cells["ProfitQty"].Value = dQty - ImageQty;
                            this.dgvSTKdifference.Rows[e.RowIndex].Cells["ProfitPrice"].Value = DataParse.GetDecimal((dQty - ImageQty) * dPrice, SysConfig.GetInstance().G_BaseParamConfig.PriceNumber);//盈亏价
                            // Re-totals ReturnSTKDetailList, the list bound to the grid, so the
                            // footer follows the edited row.
                            Aggregate(ReturnSTKDetailList); //合计 
                        }

                    }

                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region 捕获Cell错误事件，用于关闭系统丢弃的错误
        /// <summary>
        /// Handling DataError with an empty body stops the grid from showing its default error
        /// dialog for conversion failures.
        /// </summary>
        private void dgvSTKtake_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region 画界面边框
        private void FrmSTKData_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Because the form has no border style, a 1-pixel #bbbbbb line is drawn around the
                // client area on every paint.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                                System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1,
                                ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1,
                                ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1,
                                ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1,
                                ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region 加载
        private void FrmSTKData_Load(object sender, EventArgs e)
        {
            SetDisplayCloumn();
        }
        //显示常见项列
        private void SetDisplayCloumn()
        {
            bool bShow = false;
            // CommonCommission is a comma-separated list of codes, and code "9001" shows the
            // current-stock column and its total. For "3,9001,5", "3" hides them, "9001" shows
            // them and sets bShow, and "5" changes nothing, so they end up visible. An empty or
            // null value hides them.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] list = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (var item in list)
                {
                    if (item == "9001")
                    {
                        dgvSTKdifference.Columns["ImageQty"].Visible = true;
                        lblQty.Visible = true;
                        bShow = true;
                    }
                    if (!bShow)
                    {
                        dgvSTKdifference.Columns["ImageQty"].Visible = false;
                        lblQty.Visible = false;
                    }
                }
            }
            else
            {
                dgvSTKdifference.Columns["ImageQty"].Visible = false;
                lblQty.Visible = false;
            }
        }
        #endregion

    }
}

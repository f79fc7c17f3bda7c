/*
 * Backs the label-printing form: grid validation and input-method switching, Excel export of the
 * selected items, column visibility from saved settings, and online stock lookup. Each settings
 * control (sort order, start row, checkboxes) writes its value both to the "POS" section of the
 * INI file and to the in-memory SysINIData, so the change lasts and the running session sees it at
 * once. SetColumn reads the column list saved by the configuration dialog (list type 4) to hide
 * grid columns, then calls DisplayStock, which has the final say on the stock and vendor columns.
 * SelectYunStock runs SearchOnlineStock behind a modal waiting form, and that search fills each
 * item's Qty in place.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;

namespace DrasaRia.MainMenu
{
    public partial class FrmPrintItem : BaseForm
    {
        void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        /// <summary>
        /// Copies the selected-items grid into a DataTable whose columns are named after each grid
        /// column's DataPropertyName and whose cells are all stored as strings; an empty grid
        /// exports nothing.
        /// </summary>
        private void btnExportItem_Click(object sender, EventArgs e)
        {
            if (dgvSelectItem != null && dgvSelectItem.RowCount > 0)
            {
                DataTable dt = new DataTable();
                for (int i = 0; i < dgvSelectItem.Columns.Count; i++)
                {
                    DataColumn colum = new DataColumn(dgvSelectItem.Columns[i].DataPropertyName.ToString());
                    dt.Columns.Add(colum);
                }
                for (int i = 0; i < dgvSelectItem.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    for (int j = 0; j < dgvSelectItem.Columns.Count; j++)
                    {
                        dr[j] = Convert.ToString(dgvSelectItem.Rows[i].Cells[j].Value);
                    }
                    dt.Rows.Add(dr);
                }
                string[] hideColums = { "operation" };

                // dgv1 ends up referring to dgvSelectItem itself, so the header change below also
                // renames the "PrintCount" column shown on screen, not only in the export.
                DataGridView dgv1 = new DataGridView();
                dgv1 = this.dgvSelectItem;

                if (dgv1 != null)
                {
                    dgv1.Columns["PrintCount"].HeaderText = "数量";
                }

                // The "operation" column is left out of the export and the sheet is titled "label
                // print information".
                ExcelRenderXLSX.ExportExcel(dt, dgv1, hideColums, "标签打印信息");
            }
        }
        /// <summary>
        /// Validates print quantities in dgvPatching; an empty cell passes, and any other value
        /// must parse as a decimal greater than 0.
        /// </summary>
        private void dgvPatching_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Switches the active input method to the Simplified Chinese US-keyboard layout, if
            // one is installed, so typed digits arrive as plain ASCII.
            foreach (InputLanguage inputLang in InputLanguage.InstalledInputLanguages)
            {
                if (inputLang.LayoutName == "中文(简体) - 美式键盘")
                {
                    InputLanguage.CurrentInputLanguage = inputLang;
                    break;
                }
            }

            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // The grid must be bound to a List<ItemMaster> here; any other data source makes
                // this cast throw.
                List<ItemMaster> lst = (List<ItemMaster>)dgvPatching.DataSource;
                ItemMaster item = lst[e.RowIndex];
                var senderGrid = (DataGridView)sender;
                senderGrid.Rows[e.RowIndex].ErrorText = "";
                if (senderGrid.Columns[e.ColumnIndex].Name == "printNum")
                {
                    if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        var strValue = e.FormattedValue.ToString();
                        decimal decValue = 0.00M;
                        if (!decimal.TryParse(e.FormattedValue.ToString(), out decValue))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]打印数量是无效数量,确认是否在英文输入法下输入数字.", strValue), "打印数量");
                            // Cancelling keeps focus in the cell until a valid number is entered;
                            // "abc" and "-2" are both rejected this way.
                            e.Cancel = true;
                            return;
                        }
                        if (decValue <= 0.00M)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]打印数量必须大于0.", strValue), "打印数量");
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab index 1 is the second tab; GetAppPrint runs each time that tab is selected.
            if (tabControl1.SelectedIndex == 1)
            {
                GetAppPrint();
            }
        }

        private void cmbOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When SelectedValue prints as the DictionaryEntry type name, the combo has no real
            // value yet, so the saved default order is used; if that also reads as the type name,
            // "0" is stored instead.
            var value = cmbOrder.SelectedValue.ToString() == "System.Collections.DictionaryEntry" ? SysConfig.GetInstance().SysINIData.PrintDefaultOrder : cmbOrder.SelectedValue.ToString();
            if (value == "System.Collections.DictionaryEntry")
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.PrintDefaultOrder, "0");
                SysConfig.GetInstance().SysINIData.PrintDefaultOrder = "0";
            }
            else
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.PrintDefaultOrder, value);
                SysConfig.GetInstance().SysINIData.PrintDefaultOrder = value;
            }
            // 切换打印排序需要对打印列表重新排序
            LoadData(this.txtSeach.Text.Trim(), Sercha, otype);
           
        }

        /// <summary>
        /// Saves "1" or "0" for the stock-sets-print-count option in both the INI file and the live
        /// settings.
        /// </summary>
        private void chkStockSetPrintNum_Click(object sender, EventArgs e)
        {
            var settingValue = chkStockSetPrintNum.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsStockSetPrintNum, settingValue);
            SysConfig.GetInstance().SysINIData.IsStockSetPrintNum = settingValue;
        }
        /// <summary>
        /// 全角转半角
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToDBC(string input)
        {

            char[] c = input.ToCharArray();

            for (int i = 0; i < c.Length; i++)
            {

                if (c[i] == 12288)
                {

                    c[i] = (char)32;

                    continue;

                }

                if (c[i] > 65280 && c[i] < 65375)

                    c[i] = (char)(c[i] - 65248);

            }

            return new String(c);

        }
        /// <summary>
        /// Validates the main item grid; any exception in here is caught and ignored, so validation
        /// never fails the edit by throwing.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                foreach (InputLanguage inputLang in InputLanguage.InstalledInputLanguages)
                {
                    if (inputLang.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = inputLang;
                        break;
                    }
                }

                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    var lst = (BindingCollection<ItemMaster>)dataGridView1.DataSource;
                    ItemMaster item = lst[e.RowIndex];
                    var senderGrid = (DataGridView)sender;
                    senderGrid.Rows[e.RowIndex].ErrorText = "";
                    // Column names are compared without regard to case.
                    if (String.Compare(senderGrid.Columns[e.ColumnIndex].Name, "PrintCount2", true) == 0)
                    {
                        // An empty print count is rejected, unlike the optional quantity in
                        // dgvPatching.
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("请输入打印张数"), "打印张数");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            var strValue = e.FormattedValue.ToString();
                            int intValue = 0;
                            // Input that is not an int is converted from full width to half width
                            // and written back to cell index 4 without cancelling, so "１２" becomes
                            // "12" instead of raising an error.
                            if (!int.TryParse(e.FormattedValue.ToString(), out intValue))
                            {
                                string dbc = ToDBC(e.FormattedValue.ToString());

                                dataGridView1.Rows[e.RowIndex].Cells[4].Value = dbc;
                                dataGridView1.RefreshEdit();
                            }
                            else
                            {
                                // Integer counts must lie from 1 to 999; 0 and 1000 are both
                                // rejected.
                                if (intValue <= 0 || intValue >= 1000)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]打印张数必须大于0小于1000", strValue), "打印张数");
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }

                    if (String.Compare(senderGrid.Columns[e.ColumnIndex].Name, "itemNameDataGridViewTextBoxColumn", true) == 0)
                    {
                        var value = e.FormattedValue.ToString();
                        var readOnly = dataGridView1.Rows[e.RowIndex].Cells["itemNameDataGridViewTextBoxColumn"].ReadOnly;
                    }
                }
            }
            catch (Exception ex)
            {

            }

        }
        /// <summary>
        /// 查询库存
        /// </summary>
        public void SelectYunStock(List<String> lstItemId, List<ItemMaster> lstItem)
        {
            FrmWaiting waitForm = new FrmWaiting((obj, args) => SearchOnlineStock(lstItemId, lstItem), 15, "正在查询库存信息,请稍后...", false, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            waitForm.ShowDialog(this);
            if (!String.IsNullOrEmpty(waitForm.Message))
            {
                Log.SaveLogByError("商品进货查库存:" + waitForm.Message);
            }
        }

        /// <summary>
        /// 在线库存查询方法
        /// </summary>
        private void SearchOnlineStock(List<String> lstItemId, List<ItemMaster> list)
        {
            if (lstItemId != null && lstItemId.Count > 0)
            {
                List<StockOnlineMaster> lstStock = StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, lstItemId);
                if (lstStock != null && lstStock.Count > 0)
                {
                    // The list is changed in place; items with a null Id or with no matching stock
                    // row keep their earlier Qty.
                    for (int i = 0; list != null && i < list.Count; i++)
                    {
                        if (list[i].Id != null)
                        {
                            string strId = list[i].Id.ToString();
                            StockOnlineMaster stock = lstStock.FirstOrDefault(p => string.Compare(p.itemId, strId, true) == 0);
                            if (stock != null)
                            {
                                // A stock row with a null qty sets Qty to 0.
                                list[i].Qty = stock.qty ?? 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the trimmed start row number for label printing as typed, without checking that it
        /// is numeric.
        /// </summary>
        private void txtInitRowNo_Leave(object sender, EventArgs e)
        {
            var value = txtInitRowNo.Text.Trim();
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintLabelStartLineNo, value);
            SysConfig.GetInstance().SysINIData.PrintLabelStartLineNo = value;
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // Only staff code "1001" may open the column display dialog; it is opened with list
            // type 4, the same type SetColumn looks for.
            if (SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
            {
                using (FrmColumnDisplay frm = new FrmColumnDisplay("标签打印", 4))//标签打印
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.TopMost = true;
                    frm.ShowDialog();
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("当前账户无权限！");
            }
        }

        /// <summary>
        /// 设置展示列
        /// </summary>
        private void SetColumn()
        {
            string columnDisplay = SysConfig.GetInstance().SysINIData.IsCloumnDisplay;
            string ischeckType = "";
            if (columnDisplay == "")
            {
                return;
            }
            else
            {
                string[] sArray = columnDisplay.Split(';');
                string[] strCheck = null;
                // The last element after splitting is skipped because the setting ends with ';',
                // which leaves an empty tail; the loop stops at the first type-4 entry.
                for (var i = 0; i < sArray.Length-1; i++)
                {
                    var arry = sArray[i].Split(':');
                    if(arry[0]!="")
                    {
                        ischeckType = arry[0].ToString();
                        strCheck = arry[1].ToString().Split(',');
                        if (DataParse.GetInt(ischeckType) == 4)
                        {
                            break;
                        }
                    }
                }
                // If no entry has type 4, ischeckType holds the last non-empty type read, so no
                // columns are hidden.
                if (DataParse.GetInt(ischeckType) == 4)
                {
                    bool barCode = false;
                    bool name = false;
                    bool artNo = false;
                    bool CateName = false;
                    bool guige = false;
                    bool donwei = false;
                    bool pirce = false;
                    bool Vipprice = false;
                    bool YHprice = false;
                    bool type = false;
                    bool g_name = false;
                    bool shengchan = false;
                    bool tianshu = false;
                    bool color = false;
                    // Stops one short of the end for the same reason: each name list ends with a
                    // trailing ','.
                    for (int j = 0; j < strCheck.Length - 1; j++)
                    {
                        if (strCheck[j] == "商品条码")
                        {
                            barCode = true;
                        }
                        else if (strCheck[j] == "商品名称")
                        {
                            name = true;
                        }
                        else if (strCheck[j] == "货号")
                        {
                            artNo = true;
                        }
                        else if (strCheck[j] == "类别")
                        {
                            CateName = true;
                        }
                        else if (strCheck[j] == "规格")
                        {
                            guige = true;
                        }
                        else if (strCheck[j] == "单位")
                        {
                            donwei = true;
                        }
                        else if (strCheck[j] == "销售价")
                        {
                            pirce = true;
                        }
                        else if (strCheck[j] == "会员价")
                        {
                            Vipprice = true;
                        }
                        else if (strCheck[j] == "特价")
                        {
                            YHprice = true;
                        }
                        else if (strCheck[j] == "商品类型")
                        {
                            type = true;
                        }
                        else if (strCheck[j] == "供应商名称")
                        {
                            g_name = true;
                        }
                        else if (strCheck[j] == "生产日期")
                        {
                            shengchan = true;
                        }
                        else if (strCheck[j] == "有效天数")
                        {
                            tianshu = true;
                        }
                        else if (isColor && strCheck[j] == "款号")
                        {
                            color = true;
                        }
                    }

                    if (!barCode)
                    {
                        dataGridView1.Columns["itemCodeDataGridViewTextBoxColumn"].Visible = false;
                    }
                    if (!name)
                    {
                        dataGridView1.Columns["itemNameDataGridViewTextBoxColumn"].Visible = false;
                    }
                    if (!artNo)
                    {
                        dataGridView1.Columns["SelfNum"].Visible = false;
                    }
                    if (!CateName)
                    {
                        dataGridView1.Columns["CateName"].Visible = false;
                    }
                    if (!donwei)
                    {
                        dataGridView1.Columns["unitNameDataGridViewTextBoxColumn"].Visible = false;
                    }
                    if (!guige)
                    {
                        dataGridView1.Columns["specificationDataGridViewTextBoxColumn"].Visible = false;
                    }
                    if (!pirce)
                    {
                        dataGridView1.Columns["retailPriceDataGridViewTextBoxColumn"].Visible = false;
                    }
                    if (!Vipprice)
                    {
                        dataGridView1.Columns["vipPrice1DataGridViewTextBoxColumn"].Visible = false;
                    }
                    if (!YHprice)
                    {
                        dataGridView1.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = false;
                    }
                    if (!type)
                    {
                        dataGridView1.Columns["itemTypeDataGridViewTextBoxColumn"].Visible = false;
                    }
                    if (!g_name)
                    {
                        dataGridView1.Columns["VendorName"].Visible = false;
                    }
                    if (!shengchan)
                    {
                        dataGridView1.Columns["CustProductionDate"].Visible = false;
                    }
                    if (!tianshu)
                    {
                        dataGridView1.Columns["ValidityDays"].Visible = false;
                    }
                    if (!color)
                    {
                        dataGridView1.Columns["SpuCode"].Visible = false;
                    }
                }
            }
            // Runs after the hiding above, so its vendor setting overrides any VendorName choice
            // made from the column list.
            DisplayStock();
        }

        /// <summary>
        /// 设置库存展示
        /// </summary>
        private void DisplayStock()
        {
            if (chkQty.Checked)
            {
                string userCommonCommission = SysConfig.GetInstance().G_LoginStaff.CommonCommission ?? "";
                if (!string.IsNullOrEmpty(userCommonCommission) && userCommonCommission.Contains("9001"))
                {
                    dataGridView1.Columns["Qty"].Visible = true;
                    this.lblDisplayStock.Visible = false;
                }
                else
                {
                    this.lblDisplayStock.Visible = true;
                }
            }
            else
            {
                dataGridView1.Columns["Qty"].Visible = false;
            }
            
            // NotShowVender hides or shows the vendor column in both grids; when it is false,
            // VendorName is made visible even if SetColumn hid it.
            if (SysConfig.GetInstance().G_LoginStaff.NotShowVender)
            {
                dataGridView1.Columns["VendorName"].Visible = false;
                this.dgvSelectItem.Columns["dataGridViewTextBoxColumn4"].Visible = false;
            }
            else
            {
                dataGridView1.Columns["VendorName"].Visible = true;
                this.dgvSelectItem.Columns["dataGridViewTextBoxColumn4"].Visible = true;
            }

        }


        /// <summary>
        /// Saves "1" or "0" for the label-no-clear option in both the INI file and the live
        /// settings.
        /// </summary>
        private void chkLabelNoClear_Click(object sender, EventArgs e)
        {
            var settingValue = chkLabelNoClear.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.LabelNoClear, settingValue);
            SysConfig.GetInstance().SysINIData.LabelNoClear = settingValue;
        }

        /// <summary>
        /// Totals column 0 of every selected row into lblItemTotal, reading EditedFormattedValue so
        /// a value still being typed in the cell being left is included.
        /// </summary>
        private void dgvSelectItem_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            int sum = 0;
            try
            {
                if (dgvSelectItem.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvSelectItem.Rows.Count; i++)
                    {
                        // DataParse.GetInt turns each cell into an int for the sum; any exception
                        // ends the update silently and the label keeps its last total.
                        sum += DataParse.GetInt(dgvSelectItem.Rows[i].Cells[0].EditedFormattedValue);
                    }
                    this.lblItemTotal.Text = sum.ToString();
                    dgvSelectItem.Refresh();
                }

            }
            catch
            { }
        }

        /// <summary>
        /// On close, shows the video form again when it exists and IsShowVideo is "1".
        /// </summary>
        private void FrmPrintItem_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (SysConfig.GetInstance().baseFormOpenCV!= null)
            {
                if (SysConfig.GetInstance().SysINIData.IsShowVideo == "1")
                {
                    SysConfig.GetInstance().baseFormOpenCV.Visible = true;
                }
                
            }
        }
    }
}

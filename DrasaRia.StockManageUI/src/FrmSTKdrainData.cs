/*
 * Shows a stock-take dialog listing items returned by ItemBLL.GetNoSTKItems for the item ids of
 * the STKDetailMaster list handed to the constructor. The constructor binds the two filter combos
 * before anything else, because SelectItems reads both combos' SelectedValue. It also packs the
 * ids into drainItems, which every query reuses. Loading happens on Shown and again on each query
 * click; each load replaces ReturnListItem and binds that same list to the grid, so edits to the
 * count column land on the objects the caller reads after the dialog returns OK.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.StockManageUI
{
    public partial class FrmSTKdrainData : BaseForm
    {
        /// <summary>
        /// 返回商品信息
        /// </summary>
        public List<ItemMaster> ReturnListItem { get; set; }

        /// <summary>
        /// Comma-joined, single-quoted item ids, e.g. ids 7 and 9 give "'7','9'"; it stays empty
        /// for an empty list, and SelectItems then skips the query and returns null.
        /// </summary>
        public string drainItems = string.Empty;

        /// <summary>
        /// Iterates the list directly, so a null list throws here, and STKTypeBind reads all
        /// categories while the form is being built.
        /// </summary>
        public FrmSTKdrainData(List<STKDetailMaster> STKDetailsMasterList)
        {
            InitializeComponent();
            this.ReturnListItem = new List<ItemMaster>();
            STKTypeBind();

            foreach (STKDetailMaster item in STKDetailsMasterList)
            {
                this.drainItems += string.Format("'{0}',", item.ItemId);
            }
            // Removes the trailing comma left by the loop, e.g. "'7','9'," becomes "'7','9'".
            this.drainItems = this.drainItems != null && !string.IsNullOrEmpty(this.drainItems) ? this.drainItems.Substring(0, this.drainItems.Length - 1) : string.Empty;
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <returns></returns>
        public List<ItemMaster> SelectItems()
        {
            // With no rows found, ReturnListItem is left as this cleared list, so an OK result
            // then returns nothing.
            ReturnListItem.Clear();
            string txtName = this.txtContext.Text.Trim();
            // The status value is one of the key strings from STKTypeBind, an SQL fragment such as
            // "AND Qty>0" or empty for all, and goes to the query as is.
            string qtyStatus = this.cmbStatus.SelectedValue.ToString();
            string category = cmbCateName.SelectedValue.ToString();

            List<ItemMaster> listItemMaster = this.drainItems != null && !string.IsNullOrEmpty(this.drainItems)
                ? ItemBLL.getInstance().GetNoSTKItems(this.drainItems, txtName, qtyStatus, category)
                : null;
            int iLineNo = 0;
            if (listItemMaster != null && listItemMaster.Count > 0)
            {
                // Numbers rows 1..n in the order the query returned them, feeding the read-only
                // LineNo column.
                listItemMaster.ForEach(p => p.LineNo = ++iLineNo);
                ReturnListItem = listItemMaster;
                Aggregate(listItemMaster);
                return listItemMaster;
            }
            else
            {
                // The footer totals are not recomputed here, so they keep the values of the
                // previous successful load.
                return null;
            }
        }

        /// <summary>
        /// Fills the footer: lblQty sums Qty, lblNumber counts rows and the hidden lblSTKqty sums
        /// StkQty; e.g. two items with Qty 3 and -1 show "2" and "2". Empty or null input leaves
        /// the labels untouched.
        /// </summary>
        public void Aggregate(List<ItemMaster> listItem)
        {
            if (listItem != null && listItem.Count > 0)
            {
                this.lblQty.Text = listItem.Sum(p => p.Qty).ToString();
                this.lblNumber.Text = listItem.Count().ToString();
                this.lblSTKqty.Text = listItem.Sum(p => p.StkQty).ToString();
            }
        }

        public void STKTypeBind()
        {
            List<System.Collections.DictionaryEntry> reasonList = new List<System.Collections.DictionaryEntry>();
            // Each entry's key is the filter passed to the query and its value is the shown text;
            // an empty key means no stock condition.
            reasonList.Add(new System.Collections.DictionaryEntry("", "全部"));
            reasonList.Add(new System.Collections.DictionaryEntry("AND Qty>0", "库存大于0"));
            reasonList.Add(new System.Collections.DictionaryEntry("AND Qty<0", "库存小于0"));
            reasonList.Add(new System.Collections.DictionaryEntry("AND Qty=0", "库存等于0"));
            this.cmbStatus.DataSource = reasonList;
            this.cmbStatus.DisplayMember = "value";
            this.cmbStatus.ValueMember = "key";

            List<CategoryMaster> categoryList = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetAllCategory();
            List<System.Collections.DictionaryEntry> categoryType = new List<System.Collections.DictionaryEntry>();

            // The empty key again means all categories; other keys are CategoryMaster ids.
            categoryType.Add(new System.Collections.DictionaryEntry("", "全部分类"));
            foreach (CategoryMaster item in categoryList)
            {
                categoryType.Add(new System.Collections.DictionaryEntry(item.Id, item.CateName));
            }

            this.cmbCateName.DataSource = categoryType;
            this.cmbCateName.DisplayMember = "value";
            this.cmbCateName.ValueMember = "key";
        }

        /// <summary>
        /// Runs SelectItems inside the modal FrmWaiting dialog, then shows any message it
        /// collected. A null result binds null to the grid, which empties it.
        /// </summary>
        private void btnQury_Click(object sender, System.EventArgs e)
        {
            List<ItemMaster> items = new List<ItemMaster>();
            FrmWaiting frmWaiting = new FrmWaiting((objYun, args) =>
            {
                items = SelectItems();
            }, 20, "正在获取漏盘商品信息，请稍后...", true, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
            }

            this.dgvSTKtake.DataSource = items;
        }

        private void btnExt_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dtFinish = new System.Data.DataTable();
            System.Data.DataTable dtItems = new System.Data.DataTable();
            // Takes the rows as shown in the grid, including the hidden Id column, rather than
            // ReturnListItem.
            dtItems = GetDgvToTable(dgvSTKtake);

            dtFinish.Merge(dtItems);
            Utils.SetCountRow(1, 1, dtFinish.Rows.Count, dtFinish, null, "ItemCode", new string[] { "" });
            ExcelRenderXLSX.ExportExcel(dtFinish, dgvSTKtake, new string[] { "" }, "商品漏盘数据信息");
        }

        /// <summary>
        /// Builds one column per grid column, named by DataPropertyName and in grid order, so row
        /// cells can be copied by index. Only names matching STKQty, ImageQty, ProfitQty or
        /// ProfitPrice, ignoring case, get a decimal type; here that is the StkQty column, and the
        /// rest stay strings.
        /// </summary>
        public System.Data.DataTable GetDgvToTable(DataGridView dgv)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            // 列强制转换
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                System.Data.DataColumn dc = new System.Data.DataColumn(dgv.Columns[count].DataPropertyName.ToString());
                if (string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "STKQty", true) == 0
           || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ImageQty", true) == 0
           || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ProfitQty", true) == 0
            || string.Compare(dgv.Columns[count].DataPropertyName.ToString(), "ProfitPrice", true) == 0)
                {
                    dc.DataType = System.Type.GetType("System.Decimal");
                }
                dt.Columns.Add(dc);
            }

            // 循环行
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                System.Data.DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    string cellValue = System.Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                    // An empty string cannot be stored in a decimal column, so it becomes DBNull;
                    // non-empty text in that column is converted by the DataTable on assignment.
                    dr[countsub] = string.IsNullOrEmpty(cellValue) && dt.Columns[countsub].DataType == typeof(decimal) ? System.DBNull.Value : cellValue;
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Closes without setting OK, so the caller gets no import.
        /// </summary>
        private void btnCall_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Setting DialogResult to OK closes this modal form; the caller then reads ReturnListItem,
        /// whose StkQty values hold the grid edits or the bulk value.
        /// </summary>
        private void btndrain_Click(object sender, System.EventArgs e)
        {
            if (DialogResult.Yes == DrasaRiaMessageBox.ShowConfirmMsg("是否确认导入漏盘商品(盘点数量默认为0,可以批量设置盘点数量)", "确认", null))
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Same load as the query button but run when the form first appears.
        /// </summary>
        private void FrmSTKdrainData_Shown(object sender, System.EventArgs e)
        {
            TextBoxTool.SetWatermark(this.txtContext, "商品名称/条码/货号");
            List<ItemMaster> items = new List<ItemMaster>();
            FrmWaiting frmWaiting = new FrmWaiting((objYun, args) =>
            {
                items = SelectItems();
            }, 120, "正在获取漏盘商品信息，请稍后...", true, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
            }

            this.dgvSTKtake.DataSource = items;
        }

        /// <summary>
        /// Only cells of the column named StkQty, compared without case, are checked: empty text,
        /// text that fails to parse after ToDBC, values below 0 or above 100000 are rejected and
        /// e.Cancel keeps the user in the cell. E.g. "-3" and "100000.5" fail, "100000" passes.
        /// </summary>
        private void dgvSTKtake_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Before any check it switches input to the installed layout with this exact name,
                // if present, on every cell validation.
                foreach (System.Windows.Forms.InputLanguage item in System.Windows.Forms.InputLanguage.InstalledInputLanguages)
                {
                    if (item.LayoutName == "中文(简体) - 美式键盘")
                    {
                        System.Windows.Forms.InputLanguage.CurrentInputLanguage = item;
                        break;
                    }
                }
                List<ItemMaster> items = (List<ItemMaster>)dgvSTKtake.DataSource;

                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    ItemMaster item = items[e.RowIndex];
                    DataGridView current = (DataGridView)sender;
                    current.Rows[e.RowIndex].ErrorText = "";

                    if (string.Compare(current.Columns[e.ColumnIndex].Name, "STKQty", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("盘点数量不允许为空"), "盘点数量");
                            e.Cancel = true;
                            return;
                        }
                        else if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string reason = e.FormattedValue.ToString();
                            decimal value = 0;
                            if (!decimal.TryParse(DrasaRia.TData.DataParse.ToDBC(e.FormattedValue.ToString()), out value))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量是无效数字(检查是否为中文数字).", reason), "盘点数量");
                                e.Cancel = true;
                                return;
                            }
                            else if (value < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量不能小于0.", reason), "盘点数量");
                                e.Cancel = true;
                                return;
                            }
                            else if (value > 100000)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]盘点数量不能大于100000.", reason), "盘点数量");
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // 不处理
            }
        }

        /// <summary>
        /// Handling the event with an empty body stops DataGridView from showing its default error
        /// dialog when a cell value cannot be committed.
        /// </summary>
        private void dgvSTKtake_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every text change. Empty text sets every row's StkQty to 0, text that is
        /// non-numeric, negative or above 10000000 shows a message and changes nothing, and any
        /// other value is written to all rows. E.g. typing "5" sets every row to 5.
        /// </summary>
        private void txtStkQty_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                decimal nNum = 0.1m;
                string nNumStr = txtStkQty.Text.Trim();

                if (string.IsNullOrEmpty(nNumStr))
                {
                    nNum = 0;
                }
                else
                {
                    if (!string.IsNullOrEmpty(nNumStr))
                    {
                        decimal qty = 0.0m;
                        if (string.IsNullOrEmpty(nNumStr) || !decimal.TryParse(nNumStr, out qty) || qty < 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("盘点数量格式错误(检查是否为中文数字)");
                            txtStkQty.Focus();
                            return;
                        }
                        if (TData.DataParse.GetDecimal(nNumStr) > 10000000)
                        {
                            DrasaRiaMessageBox.ShowMsg("盘点数量不允许大于1000W");
                            txtStkQty.Focus();
                            return;
                        }
                    }
                }
                nNum = string.IsNullOrEmpty(nNumStr) ? 0 : TData.DataParse.GetDecimal(nNumStr);

                for (int rownum = 0; rownum < dgvSTKtake.Rows.Count; rownum++)
                {
                    // Writing Value in code does not raise CellValidating, so the 100000 cell
                    // limit is not applied to this bulk value.
                    dgvSTKtake.Rows[rownum].Cells["StkQty"].Value = nNum;
                }
            }
            catch (System.Exception)
            {
                // 不处理
            }
        }

        /// <summary>
        /// The form has no border style, so a 1-pixel #bbbbbb line is drawn on all four edges of
        /// the client area.
        /// </summary>
        private void FrmSTKdrainData_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle
                    , System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid//左边
                    , System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid//上边
                    , System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid//右边
                    , System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid//下边
                    );
            }
            catch (System.Exception)
            {
                // 不处理
            }
        }

        /// <summary>
        /// Escape closes like the cancel button, with no OK result.
        /// </summary>
        private void FrmSTKdrainData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}

/*
 * Lists stock in/out document headers one page at a time, filtered by document code, a creation
 * date range and a type picked in a combo box. LoadData is the one fetch path: it asks
 * STKOutInHBLL for a page, numbers the rows from the page offset, binds the list to the grid and
 * redraws the pager with the total count. Binding raises DataSourceChanged, which runs DataBinding
 * to turn the checkbox and link cells of the rows labelled "总计:" and "当前页总计:" into plain text
 * cells. Insert and edit open FrmSTKOutInHEdit modally and reload on OK, while delete checks each
 * selected code's status before and after a confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.TControl;
using DrasaRia.Common;
using TextBoxWatermark;
using DrasaRia.StockManage.Entity;
using DrasaRia.API;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.BLL;
using DrasaRia.TLog;
using DrasaRia.CommonTool;
using DrasaRia.TData;

namespace DrasaRia.StockManageUI
{
    public partial class FrmSTKOutInHList : BaseForm
    {
        #region 构造函数
        public FrmSTKOutInHList()
        {
            
            // Must run first, since every line below touches controls the designer creates.
            InitializeComponent();
            // Mono draws the designer's Color.Empty link colours transparent, so 编辑 takes the grid's text colour.
            dgvBtnUpdate1.LinkColor = dgvBtnUpdate1.ActiveLinkColor = dgvBtnUpdate1.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            dgvStockAdjHList.AutoGenerateColumns = false;
            // Replaces the designer's page size of 20 with the configured one before any query
            // runs.
            this.pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            TextBoxTool.SetWatermark(this.txtOutInCode, "输入单据号搜索");
            // Fills comboType before any LoadData call, because LoadData calls
            // comboType.SelectedValue.ToString().
            typeDate();
            // With a handler attached, the grid shows no default error dialog; this one does
            // nothing, so grid data errors pass silently.
            dgvStockAdjHList.DataError += DgvStockAdjHList_DataError;
            this.VisibleChanged += FrmSTKOutInHList_VisibleChanged;
        }

        /// <summary>
        /// Reapplies the summary-row cell swap each time the form is shown or hidden.
        /// </summary>
        private void FrmSTKOutInHList_VisibleChanged(object sender, EventArgs e)
        {
            DataBinding();
        }

        #endregion
      
        private void DgvStockAdjHList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
           
        }

        #region FrmSTKOutInHList_Load   商品出入库
        /// <summary>
        /// 商品出入库 
        /// </summary>
        private void FrmSTKOutInHList_Load(object sender, EventArgs e)
        {
            // Both pickers start at today's date, so the first query covers only today; Load and
            // then Shown each call LoadData on open.
            this.dtpStart.Value = System.DateTime.Now.Date;//DateTime
            this.dtpEnd.Value = System.DateTime.Now.Date;//DateTime
            LoadData();
        }
        

        #endregion

        #region btnInsert_Click -商品出入库 -插入
        /// <summary>
        /// 商品出入库 -插入
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // With no argument the dialog creates a new document; the list reloads only when it
            // returns OK.
            FrmSTKOutInHEdit dlg = new FrmSTKOutInHEdit();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                //刷新窗体
                LoadData();
            }
        }

        #endregion

        #region LoadData--商品出入库 
        /// <summary>
        /// 商品出入库 
        /// </summary>
        public void LoadData()
        {
            // Passes the pickers' date parts, the combo's Id ("0", "IN" or "OUT") and the pager's
            // size and index; a null result leaves the grid as it was.
            ResultModel<List<STKOutInHMaster>> ResultMoudle = STKOutInHBLL.GetInstance().GetResultMoudle(this.txtOutInCode.Text, this.dtpStart.Value.Date, this.dtpEnd.Value.Date, this.comboType.SelectedValue.ToString(), this.pagerControl1.PageSize, this.pagerControl1.PageIndex);
            if (ResultMoudle != null)
            {

                // Row numbers continue across pages: on page 3 with size 20 the offset is 40, so
                // rows read 41, 42 and so on. Summary rows get numbers here too, which PaintCell
                // later clears.
                int sPageNo = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize;
                int nSeq = 1;
                ResultMoudle.Data.ForEach(p => p.LineNo = sPageNo + (nSeq++));

                // This assignment raises DataSourceChanged, so DataBinding runs before the pager
                // is redrawn.
                this.dgvStockAdjHList.DataSource = ResultMoudle.Data;
                this.pagerControl1.DrawControl(ResultMoudle.TTLCount);

            }
        }

        #endregion

        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue) and raises no CellContentClick on a cell
        /// without content, so each link cell of it is given 编辑 as it is shown (the summary rows' text cells stay blank).
        /// </summary>
        private void dgvStockAdjHList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The type check skips summary rows, whose cell in this column PaintCell has replaced
            // with a text cell, so they get no 编辑 text.
            if (e.ColumnIndex == dgvBtnUpdate1.Index && dgvStockAdjHList[e.ColumnIndex, e.RowIndex] is DataGridViewLinkCell)
                e.Value = dgvBtnUpdate1.Text;
        }

        #region dgvStockAdjHList_CellContentClick - 商品出入库 - 修改
        /// <summary>
        /// 商品出入库 - 修改
        /// </summary>
        private void dgvStockAdjHList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row; the column is matched case-insensitively by its
            // DataPropertyName "dgvBtnUpdate".
            if (e.RowIndex != -1 && string.Compare(dgvStockAdjHList.Columns[e.ColumnIndex].DataPropertyName, "dgvBtnUpdate", true) == 0)
            {
                List<STKOutInHMaster> ListUserInfo = (List<STKOutInHMaster>)dgvStockAdjHList.DataSource;
                if (ListUserInfo != null && ListUserInfo.Count > 0)
                {
                    // The grid row index is used directly as the index into the bound list to pick
                    // the record handed to the edit dialog.
                    FrmSTKOutInHEdit dlg = new FrmSTKOutInHEdit(ListUserInfo[e.RowIndex]);
                    dlg.StartPosition = FormStartPosition.CenterParent;
                    dlg.ShowDialog();
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        //刷新窗体
                        LoadData();
                    }
                }
            }
        }

        #endregion

        #region btnCheck_Click -商品出入库 - 查询
        /// <summary>
        /// 商品出入库  - 查询
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            //重置页码
            this.pagerControl1.PageIndex = 1;
            // The page goes back to 1 first, so a new filter starts from the first page.
            LoadData();
        }

        #endregion

        #region btnDele_Click  商品出入库 - 删除
        /// <summary>
        /// 商品出入库  - 删除
        /// </summary>
        private void btnDele_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder str = new StringBuilder();//循环单据编号
                // Drops every row whose code contains "总计:", which covers both summary labels.
                // Item i of this list is then paired with grid row i.
                List<STKOutInHMaster> dataSource = ((List<STKOutInHMaster>)this.dgvStockAdjHList.DataSource).FindAll(p => !p.OutInCode.Contains("总计:"));
                
                ResultModel<string> ResultMoudle = new ResultModel<string>();
                for (int i = 0; i < dataSource.Count; i++)
                {
                    // Convert.ToBoolean turns an unset (null) checkbox value into false.
                    if (Convert.ToBoolean(dgvStockAdjHList.Rows[i].Cells["dgvCheBox1"].Value) == true)
                    {
                        var multiItem = dataSource[i];
                        if (multiItem != null)
                        {
                            // Codes gather with a trailing comma, e.g. "A1,B2,".
                            str.Append(string.Format("{0},", multiItem.OutInCode));
                        }

                    }
                }
                // The trailing comma is cut and the rest split: "A1,B2," gives ["A1","B2"]; an
                // empty builder gives [""], which the check below reads as no selection.
                var dataResult = (!string.IsNullOrEmpty(str.ToString()) ? str.ToString().Substring(0, str.Length - 1) : string.Empty).ToString().Split(',');
                
                //选中数据为空
                if ( string.IsNullOrEmpty(dataResult[0].ToString()))
                {
                    DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据", this.Text);
                    return;
                }

                //判断单据是否已审核
                for (int i = 0; i < dataResult.Count(); i++)
                {
                    if (!string.IsNullOrEmpty(dataResult[i].ToString()))
                    {
                       //1表示已审核、 2 表示已删除
                       if  (((STKOutInHBLL.GetInstance().CurrentStatus(dataResult[i])) >= 1))
                       {
                            // The first code with status 1 or more ends the whole operation before
                            // the confirmation, so nothing is deleted.
                            DrasaRiaMessageBox.ShowMsg("单据号已审核不允许删除:" + dataResult[i]);
                            return;
                        }
                    }
                }


                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要删除单据号", "确认") == System.Windows.Forms.DialogResult.Yes)
                {
                    for (int i = 0; i < dataResult.Count(); i++)
                    {
                        if (!string.IsNullOrEmpty(dataResult[i].ToString()))
                        {
                            // Status is checked again just before each deletion; a code that fails
                            // here returns at once, leaving codes deleted earlier in the loop
                            // deleted, with no reload or log.
                            if (((STKOutInHBLL.GetInstance().CurrentStatus(dataResult[i])) >= 1))
                            {
                                DrasaRiaMessageBox.ShowMsg("单据号已审核不允许删除:" + dataResult[i]);
                                return;
                            }
                            //删除出入实体 区分单据类型
                            ResultMoudle = STKOutInCommBLL.GetInstance().DeleteSTKOutIn(dataResult[i]);
                            if (!ResultMoudle.IsSuccess)
                            {
                                // Stops at the first failed deletion; the remaining codes are left
                                // alone and ResultMoudle keeps the failure reported below.
                                break;
                            }
                        }

                    }
                    //删除成功
                    if (ResultMoudle.IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg("删除成功！");
                        // The log gets the builder text as collected, trailing comma included.
                        Log.SaveLogByBusiness(string.Format("商品出入库;删除出入库单据号成功,操作人员：{0}，单据号：{1}", this.StaffName, str.ToString()));

                        //刷新窗体
                        LoadData();
                    }
                    else
                    {//删除失败
                        DrasaRiaMessageBox.ShowMsg("删除失败！");
                        Log.SaveLogByError(string.Format("商品出入库,删除出入库单据号失败，操作人员：{0}，单据号：{1}", this.StaffName, str.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, such as a data source that is not a
                // List<STKOutInHMaster>, ends here with a failure message and an error log.
                DrasaRiaMessageBox.ShowMsg("删除失败！");
                Log.SaveLogByError(string.Format("商品出入库,删除出入库单据号失败，操作人员：{0}，错误：{1}", this.StaffName, ex.ToString()));
            }
        }

        #endregion
    
        /// <summary>
        /// The page-change handler is attached only here, after the first load, so page changes
        /// before Shown trigger no load.
        /// </summary>
        private void FrmSTKOutInHList_Shown(object sender, EventArgs e)
        {
            LoadData();

            //注册分页事件
            pagerControl1.OnPageChanged += pagerControl1_OnPageChanged;
        }

        /// <summary>
        /// Reloads using the pager's current PageIndex and PageSize.
        /// </summary>
        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }


        /// <summary>
        /// 类型数据
        /// </summary>
        public void typeDate()
        {
            //创建一个List数组对象 
            IList<type> dataSource = new List<type>();

            // Id "0" is the value LoadData sends for all types; "IN" and "OUT" narrow the query.
            type allType = new type { Id = "0", TypeName = "全部" };
            type inType = new type { Id = "IN", TypeName = "入库" };
            type outType = new type { Id = "OUT", TypeName = "出库" };
            dataSource.Add(allType);
            dataSource.Add(inType);
            dataSource.Add(outType);
            this.comboType.DataSource = dataSource;
            this.comboType.ValueMember = "Id";
            this.comboType.DisplayMember = "TypeName";

        }


        #region Types 内部类
        /// <summary>
        /// Combo item: Id is the value sent to the query, TypeName the shown text.
        /// </summary>
        public class type
        {
            public string Id { get; set; }
            public string TypeName { get; set; }
        }

        #endregion

        private void txtOutInCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reloads with the current page index, unlike 查询, which first resets it to 1.
            if (e.KeyCode == Keys.Enter)
            {
                LoadData();
            }
        }

        private void dgvStockAdjHList_DataSourceChanged(object sender, EventArgs e)
        {
            DataBinding();
        }

        #region DataBinding - 合并当前页统计、总计 
        /// <summary>
        /// 合并
        /// </summary>
        private void DataBinding()
        {
            // Matching is exact here, unlike the Contains filter used by delete, and FindIndex
            // handles only the first row of each label.
            if (dgvStockAdjHList.DataSource != null && dgvStockAdjHList.Rows.Count > 0)
            {
                var dataSource = dgvStockAdjHList.DataSource as List<STKOutInHMaster>;
                int TTL = dataSource.FindIndex(p => p.OutInCode.Equals("总计:"));
                int TTL3 = dataSource.FindIndex(p => p.OutInCode.Equals("当前页总计:"));

                if (TTL != -1)
                {
                    PaintCell(dataSource, TTL);
                }
                if (TTL3 != -1)
                {
                    PaintCell(dataSource, TTL3);
                }
            }
        }

        private void PaintCell(List<STKOutInHMaster> items, int rowIndex)
        {

            // New text cells replace column 0 (checkbox) and column 2 (edit link), so a summary
            // row cannot be ticked or opened for editing. Indexes 0 and 2 depend on the designer's
            // column order.
            DataGridViewTextBoxCell checkColumnCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell linkColumnCell = new DataGridViewTextBoxCell();

            //获取当前行
            dgvStockAdjHList.Rows[rowIndex].Cells[0] = checkColumnCell;
            dgvStockAdjHList.Rows[rowIndex].Cells[2] = linkColumnCell;
            var item = items[rowIndex];
            if (item != null)
            {
                // The sequence number LoadData assigned is cleared in both the entity and cell 1,
                // so the summary row shows none.
                item.LineNo = null;
                dgvStockAdjHList.Rows[rowIndex].Cells[1].Value = null;

            }
        }
        # endregion

    }
}

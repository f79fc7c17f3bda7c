/*
 * Lists the detail lines of a table's pre-sale order in a grid with a check column, then prints
 * the checked lines as a kitchen ticket or a consumption list. Both print buttons go through
 * GetSelectedSales. It collects the ids of checked rows, rebuilds a full sales document from the
 * table order and keeps only the details whose id was checked. The kitchen button calls
 * doPrintKitchen on a FrmCommonPrint. The list button builds a FrmCommonPrint from the model and
 * disposes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 桌台商品打印:勾选桌台订单中的商品,打印厨打单或消费清单
    /// </summary>
    public partial class FrmTablePrint : BaseForm
    {
        private TableTransferParam TableParam { get; set; }

        public FrmTablePrint(string title, TableTransferParam tableParam)
        {
            InitializeComponent();
            this.Text = title;
            lblTitle.Text = title;
            TableParam = tableParam;
            // Only the designer columns appear, filled through their DataPropertyName. colCheck
            // has none, so check state lives only in the grid cells.
            dgvItem.AutoGenerateColumns = false;
            dgvItem.DataSource = tableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList;
        }

        /// <summary>
        /// 勾选商品组成的单据,未勾选时返回 null
        /// </summary>
        private SalesCommonMaster GetSelectedSales()
        {
            // Commits a checkbox still in edit, otherwise the last click may not yet be in the
            // cell Value.
            dgvItem.EndEdit();
            HashSet<string> ids = new HashSet<string>();
            foreach (DataGridViewRow row in dgvItem.Rows)
            {
                TableSalesDetailMaster detail = row.DataBoundItem as TableSalesDetailMaster;
                // A never-touched check cell holds null, which Convert.ToBoolean turns into false,
                // so it counts as unchecked.
                if (detail != null && Convert.ToBoolean(row.Cells[colCheck.Index].Value))
                    ids.Add(detail.id);
            }
            if (ids.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要打印的商品!");
                return null;
            }
            // Returns null without a message when no document or detail list can be built.
            SalesCommonMaster model = CommonSales.GetSalesCommonHByTab(TableParam.apiStoreTable.preSaleshDto);
            if (model == null || model.lstSalesDetail == null)
                return null;
            // For example, five details with two rows checked gives a document holding just those
            // two.
            model.lstSalesDetail = model.lstSalesDetail.Where(p => ids.Contains(p.id)).ToList();
            return model;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Toggles the column: if any row is unchecked, every row is checked; if all are
            // checked, every row is cleared. An empty grid changes nothing.
            bool check = dgvItem.Rows.Cast<DataGridViewRow>().Any(r => !Convert.ToBoolean(r.Cells[colCheck.Index].Value));
            foreach (DataGridViewRow row in dgvItem.Rows)
                row.Cells[colCheck.Index].Value = check;
        }

        private void btnKitchen_Click(object sender, EventArgs e)
        {
            SalesCommonMaster model = GetSelectedSales();
            if (model == null)
                return;
            using (FrmCommonPrint frmCommonPrint = new FrmCommonPrint())
            {
                frmCommonPrint.doPrintKitchen(model, false);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            SalesCommonMaster model = GetSelectedSales();
            if (model == null)
                return;
            using (FrmCommonPrint frm = new FrmCommonPrint(model, "0", ""))
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

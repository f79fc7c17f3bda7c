/*
 * Shows a list of customers in a read-only grid and lets the user pick one. On load the grid is
 * bound to the list and its first row is selected. Cell clicks and selection changes set
 * SelectedCustomer. curIndex records the last row read, so repeated events on the same row are
 * skipped. OK sets DialogResult.OK only once a customer is set, while a double-click sets the
 * customer and DialogResult together.
 */
using DrasaRia.CustManage.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmBeautyCust : FormEx
    {
        public List<CustMaster> LstCust { get; set; }

        public CustMaster SelectedCustomer { get; set; }

        /// <summary>
        /// -1 matches no row, so the first selection change always reads the current row.
        /// </summary>
        private int curIndex = -1;

        public FrmBeautyCust(List<CustMaster> lstCust)
        {
            InitializeComponent();

            // Keeps the grid to the four designer columns, bound by DataPropertyName, instead of
            // one column per CustMaster property.
            DgvCust.AutoGenerateColumns = false;

            LstCust = lstCust;

            this.Load += FrmBeautyCustLoad;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBeautyCustLoad(object sender, EventArgs e)
        {
            if (LstCust != null && LstCust.Count > 0)
            {
                DgvCust.DataSource = LstCust;
                DgvCust.Refresh();
                DgvCust.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// 点击确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOkClick(object sender, EventArgs e)
        {
            GetCurrentCust();
            // With an empty grid nothing is selected, so OK does nothing.
            if (SelectedCustomer == null)
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        private void TableCenterMouseDown(object sender, MouseEventArgs e)
        {
            // Passes presses on child controls on to the form's own mouse-down handling.
            OnMouseDown(e);
        }

        private void DgvCustMouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        /// <summary>
        /// 选中项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvCustDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                var list = DgvCust.DataSource as List<CustMaster>;
                // The row index is used straight as the list index, because the grid is bound
                // directly to this list.
                SelectedCustomer = list[e.RowIndex];

                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 减少重复点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvCustSelectionChanged(object sender, EventArgs e)
        {
            GetCurrentCust();
        }

        private void GetCurrentCust()
        {
            // Reads the row only when it differs from the last one read.
            if (DgvCust.Rows != null && DgvCust.Rows.Count > 0 && DgvCust.CurrentRow.Index != curIndex)
            {
                curIndex = DgvCust.CurrentRow.Index;
                SelectedCustomer = DgvCust.CurrentRow.DataBoundItem as CustMaster;
            }
        }

        private void DgvCustClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                var list = DgvCust.DataSource as List<CustMaster>;
                SelectedCustomer = list[e.RowIndex];
                // Recording the row lets the SelectionChanged that follows skip it.
                curIndex = e.RowIndex;
            }
        }

    }
}

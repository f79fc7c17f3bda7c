/*
 * Lets the user pick one member from a list supplied by the caller. Load binds the list to the
 * grid, and double-clicking a row acts as OK. OK copies the current row's entry into selectedCust
 * and closes with OK, while Cancel closes with selectedCust left null.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 会员选择: picks one of the members a card lookup returned; the choice is in selectedCust.
    /// </summary>
    public partial class FrmSYLANIXCustQuery : BaseForm
    {
        private readonly List<SYLANIXCustInfo> custList;

        /// <summary>
        /// The member chosen.
        /// </summary>
        public SYLANIXCustInfo selectedCust { get; private set; }

        public FrmSYLANIXCustQuery(List<SYLANIXCustInfo> custList)
        {
            InitializeComponent();
            this.custList = custList;
        }

        private void FrmSYLANIXCustQuery_Load(object sender, EventArgs e)
        {
            // Without this, the grid would add a column for every public property next to the
            // designer's columns.
            dgvCust.AutoGenerateColumns = false;
            dgvCust.DataSource = custList;
            dgvCust.Focus();
        }

        private void dgvCust_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so a double-click there does nothing.
            if (e.RowIndex >= 0)
            {
                btnOK.PerformClick();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvCust.CurrentRow == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择会员！");
                return;
            }
            // The grid is bound to custList itself, so the current row index is also the list
            // index.
            selectedCust = custList[dgvCust.CurrentRow.Index];
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}

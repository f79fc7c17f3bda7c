/*
 * Shows a member list handed in by the caller in a read-only, single-row grid and returns the
 * chosen member in SelectCustMaster. Double-clicking a data row, pressing Enter and clicking OK
 * all end in btnOK_Click. Escape ends in btnCancel_Click. A DialogResult of OK means
 * SelectCustMaster is set; Cancel leaves it null.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 会员列表选择: shows the members one lookup found and returns the chosen one in
    /// SelectCustMaster.
    /// </summary>
    public partial class FrmCustomerQuery : BaseForm
    {
        private FrmKeyboard frmKeyborad;
        private readonly List<CustMaster> custList;
        private readonly AccessType accessType;

        /// <summary>
        /// The member chosen; null when nothing was chosen.
        /// </summary>
        public CustMaster SelectCustMaster { get; private set; }

        /// <param name="keyborad">the caller's on-screen keyboard</param>
        /// <param name="custList">the members found</param>
        /// <param name="accessType">where the members came from</param>
        /// <param name="pageInfo">page index, total count and the query text</param>
        public FrmCustomerQuery(FrmKeyboard keyborad, List<CustMaster> custList, AccessType accessType, string[] pageInfo)
        {
            InitializeComponent();
            this.frmKeyborad = keyborad;
            this.custList = custList;
            this.accessType = accessType;
            // The info line needs at least three entries: index 2 is the query text and index 1
            // the total. {"1","23","abc"} shows "查询条件:abc  共23条". With fewer entries the label
            // stays empty.
            if (pageInfo != null && pageInfo.Length > 2)
            {
                lblInfo.Text = string.Format("查询条件:{0}  共{1}条", pageInfo[2], pageInfo[1]);
            }
        }

        private void FrmCustomerQuery_Load(object sender, EventArgs e)
        {
            // Only AccessType.Local marks the title as offline.
            if (accessType == AccessType.Local)
            {
                lblTitle.Text = "会员选择(离线)";
            }
            dgvCust.AutoGenerateColumns = false;
            dgvCust.DataSource = custList;
            dgvCust.Focus();
        }

        private void dgvCust_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header does not choose a
            // member.
            if (e.RowIndex >= 0)
            {
                btnOK.PerformClick();
            }
        }

        private void FrmCustomerQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking Enter handled keeps the focused grid from also acting on it. The member
                // picked is then the row that was current when Enter was pressed.
                e.Handled = true;
                btnOK.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvCust.CurrentRow == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择会员！");
                return;
            }
            // The grid is bound directly to custList, so the current row's index is the same as
            // the member's index in the list.
            SelectCustMaster = custList[dgvCust.CurrentRow.Index];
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

/*
 * Modal prompt shown once all of a table's items are deleted. The close-table and continue buttons
 * record the choice in TableType and return OK. Cancel returns without touching TableType.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 桌台商品全部删除后的选择:清台(CloseTable)或保留桌台继续点单(Continue)
    /// </summary>
    public partial class FrmTableDeleteAddMsgBox : BaseForm
    {
        public TableTypes TableType { get; set; } = TableTypes.None;

        public FrmTableDeleteAddMsgBox()
        {
            InitializeComponent();
        }

        private void btnCloseTable_Click(object sender, EventArgs e)
        {
            TableType = TableTypes.CloseTable;
            this.DialogResult = DialogResult.OK;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            TableType = TableTypes.Continue;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// TableType stays None here unless the caller set it, so callers should read it only after
        /// an OK result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

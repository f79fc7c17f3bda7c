/*
 * Collects the details of one deposit of the item passed in: quantity, end date, remark, print
 * flag and an optional salesman. The caller reads the public properties after the dialog closes.
 * Quantity, end date, remark and print flag are written only in btnOK_Click, and only once the
 * quantity parses as a decimal above zero. The salesman is written whenever the salesman selector
 * returns OK.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 寄存数量: asks how many of the item the member leaves in deposit, until when, a remark,
    /// whether to print and which salesman. No means the deposit is cancelled.
    /// </summary>
    public partial class FrmMaiLingCustomer : BaseForm
    {
        /// <summary>
        /// The salesman recorded on a deposit.
        /// </summary>
        public class SalesMan
        {
            public string salesManId { get; set; }
            public string salesManCode { get; set; }
            public string salesManName { get; set; }
        }

        private readonly ItemMaster item;

        public string maiLingQty { get; private set; }
        /// <summary>
        /// Last day the deposit may be collected (yyyy-MM-dd); empty for no limit.
        /// </summary>
        public string maiLingEndTime { get; private set; }
        public string maiLingRemark { get; private set; }
        public bool maiLingisprint { get; private set; }
        /// <summary>
        /// Created up front so callers can read it without a null check. Its three fields stay null
        /// until the selector returns OK, and cancelling a later selection keeps the earlier
        /// choice.
        /// </summary>
        public SalesMan _SalesMan { get; private set; } = new SalesMan();

        public FrmMaiLingCustomer(ItemMaster item)
        {
            InitializeComponent();
            this.item = item;
        }

        private void FrmMaiLingCustomer_Shown(object sender, EventArgs e)
        {
            lblItemName.Text = string.Format("{0}({1})", item.ItemName, item.ItemCode);
            txtQty.Text = "1";
            // Defaults the end date to one month ahead. AddMonths moves to the target month's last
            // day when that month has no such day number.
            dtpEndDate.Value = DateTime.Today.AddMonths(1);
            txtQty.Focus();
            txtQty.SelectAll();
        }

        private void chkNoEnd_CheckedChanged(object sender, EventArgs e)
        {
            // This only greys out the picker. btnOK_Click reads the check box itself and stores an
            // empty end date when it is ticked, whatever the picker holds.
            dtpEndDate.Enabled = !chkNoEnd.Checked;
        }

        private void lklblSalesman_Click(object sender, EventArgs e)
        {
            using (FrmSelectSalesman dlg = new FrmSelectSalesman())
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.OK)
                {
                    _SalesMan.salesManId = dlg.ReturnStaffId;
                    _SalesMan.salesManCode = dlg.ReturnStaffCode;
                    _SalesMan.salesManName = dlg.ReturnStaffName;
                    lklblSalesman.Text = dlg.ReturnStaffName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal qty;
            if (!decimal.TryParse(txtQty.Text.Trim(), out qty) || qty <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入大于0的寄存数量！");
                txtQty.Focus();
                return;
            }
            // Stores the trimmed text rather than the parsed decimal, so callers get exactly what
            // passed validation; for example " 2.5 " becomes "2.5".
            maiLingQty = txtQty.Text.Trim();
            maiLingEndTime = chkNoEnd.Checked ? "" : dtpEndDate.Value.ToString("yyyy-MM-dd");
            maiLingRemark = txtRemark.Text.Trim();
            maiLingisprint = chkPrint.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}

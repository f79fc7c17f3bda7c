/*
 * Lists each item being picked up with its return quantity and collects a free-text remark, which
 * the caller reads from ReturnValue after an OK result. The list is filled in the Shown handler,
 * so an empty pick list just leaves the box empty.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 取件备注: shows the items and quantities being picked up and asks for a remark, returned
    /// in ReturnValue.
    /// </summary>
    public partial class FrmNum : BaseForm
    {
        private readonly List<CustDepoSit> pickList;

        /// <summary>
        /// The remark entered.
        /// </summary>
        public string ReturnValue { get; private set; }

        public FrmNum(List<CustDepoSit> pickList)
        {
            InitializeComponent();
            this.pickList = pickList;
        }

        private void FrmNum_Shown(object sender, EventArgs e)
        {
            foreach (CustDepoSit item in pickList)
            {
                // Each line is the item name, two spaces, "x" and ReturnQty; for example, "Tea  x
                // 2".
                lstItems.Items.Add(string.Format("{0}  x {1}", item.itemName, item.ReturnQty));
            }
            txtRemark.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ReturnValue = txtRemark.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // ReturnValue stays null on this path, so callers must check for OK before reading it.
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

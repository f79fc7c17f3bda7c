/*
 * Lists the given strings and preselects the first one. OK, Enter or a double-click copies the
 * selected text into curIpAdress and closes with DialogResult.OK; cancel or Esc closes with
 * Cancel.
 */
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 请选择: picks one entry of a list; OK leaves it in curIpAdress.
    /// </summary>
    public partial class FrmSelect : BaseForm
    {
        /// <summary>
        /// The chosen entry.
        /// </summary>
        public string curIpAdress { get; set; }

        /// <param name="selectType">"1": the list holds plain choices.</param>
        public FrmSelect(string selectType, List<string> lstItem)
        {
            InitializeComponent();
            foreach (string item in lstItem)
            {
                lstItems.Items.Add(item);
            }
            // With an empty list nothing is selected, so OK only shows the prompt.
            if (lstItems.Items.Count > 0)
            {
                lstItems.SelectedIndex = 0;
            }
            // A double-click goes through the same handler as OK, including its null check.
            lstItems.DoubleClick += new EventHandler(btnSave_Click);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedItem == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择.", this.Text);
                return;
            }
            curIpAdress = lstItems.SelectedItem.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

/*
 * Shows the unit names fetched from the cloud service as a checklist. When the user confirms, the
 * checked names are returned as specscs entries in listspecs.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 选择常用单位（云端单位档案）
    /// </summary>
    public partial class FrmCommUnit : BaseForm
    {
        public List<specscs> listspecs { get; set; }

        public FrmCommUnit()
        {
            InitializeComponent();
            listspecs = new List<specscs>();
        }

        private void FrmCommUnit_Load(object sender, EventArgs e)
        {
            // The list is fetched once, on load. A missing level anywhere in the response is
            // treated as a failure and leaves the checklist empty.
            var result = HttpPostBLL.GetposselectSpec();
            if (result.IsSuccess && result.Data != null && result.Data.data != null && result.Data.data.unitList != null)
            {
                foreach (string unit in result.Data.data.unitList)
                {
                    clbUnit.Items.Add(unit);
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("获取常用单位信息失败");
            }
        }

        /// <summary>
        /// The check box has already toggled when Click fires, so its new Checked state is copied
        /// to every item.
        /// </summary>
        private void chkAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbUnit.Items.Count; i++)
            {
                clbUnit.SetItemChecked(i, chkAll.Checked);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checked items are added before the empty check, so when the warning shows nothing
            // has been added and a retry does not build up duplicates.
            foreach (object item in clbUnit.CheckedItems)
            {
                listspecs.Add(new specscs { specsName = item.ToString() });
            }
            if (listspecs.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要导入的单位");
                return;
            }
            // Callers should read listspecs only after an OK result.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

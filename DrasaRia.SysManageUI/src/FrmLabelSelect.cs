using DrasaRia.API;
using DrasaRia.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 选择标签模板: ticks label templates out of a list whose Key is the template file (.grf) and
    /// whose Value is the stored name. OK leaves the ticked ones in lstCurLabel as LabelName =
    /// Value and LabelValue = Key.
    /// </summary>
    public partial class FrmLabelSelect : BaseForm
    {
        private List<DictionaryEntry> lstLabel;

        /// <summary>
        /// 选中的标签模板
        /// </summary>
        public List<OssLabel> lstCurLabel { get; set; }

        /// <param name="curLabel">A template file (Key) ticked at the start; empty ticks none.</param>
        public FrmLabelSelect(string curLabel, List<DictionaryEntry> lstLabel)
        {
            InitializeComponent();
            this.lstLabel = lstLabel ?? new List<DictionaryEntry>();
            foreach (DictionaryEntry entry in this.lstLabel)
            {
                chkLstLabel.Items.Add(entry.Key, !string.IsNullOrEmpty(curLabel) && curLabel == Convert.ToString(entry.Key));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            lstCurLabel = new List<OssLabel>();
            foreach (int index in chkLstLabel.CheckedIndices)
            {
                lstCurLabel.Add(new OssLabel
                {
                    LineNo = lstCurLabel.Count + 1,
                    LabelName = Convert.ToString(lstLabel[index].Value),
                    LabelValue = Convert.ToString(lstLabel[index].Key)
                });
            }
            if (lstCurLabel.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择标签模板.", this.Text);
                return;
            }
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

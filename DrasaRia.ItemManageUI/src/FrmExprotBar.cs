/*
 * Dialog for choosing the barcode export format. OK stores the radio choice in _NewAndOldType and
 * closes with OK. Cancel closes with Cancel and leaves the property at New.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 导出条码文件：选择新版或旧版的文件格式
    /// </summary>
    public partial class FrmExprotBar : BaseForm
    {
        /// <summary>
        /// 选中的文件格式
        /// </summary>
        public NewAndOldType _NewAndOldType { get; set; } = NewAndOldType.New;

        public FrmExprotBar()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _NewAndOldType = rbNew.Checked ? NewAndOldType.New : NewAndOldType.Old;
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

/*
 * Shared code-and-name entry dialog whose save button calls the overridable SaveData. Derived
 * forms override SaveData to check and store the input.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 编码+名称的资料新增窗体（单位、类别、品牌、供应商、颜色尺码共用），派生窗体负责写入
    /// </summary>
    public partial class FrmCodeNameEdit : BaseForm
    {
        public FrmCodeNameEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存输入的编码和名称，成功返回true后窗体以OK关闭
        /// </summary>
        protected virtual bool SaveData()
        {
            // The base version returns false, so without an override the save button never closes
            // the dialog.
            return false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveData())
            {
                // Setting DialogResult closes the modal form, and only a true result from SaveData
                // gets here.
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}

/*
 * Dialog for choosing which data to send to a barcode scale, returned through DrasaRiaDataType.
 * The caller builds it with a scale type, shows it modally, and should read the property only
 * after an OK result, because cancelling leaves it unset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 下发条码秤：选择要下发的数据（商品、热键），以逗号分隔返回
    /// </summary>
    public partial class FrmBarDown : BaseForm
    {
        /// <summary>
        /// 选中的数据类型（PackDef.PACKTYPE 名称，逗号分隔）
        /// </summary>
        public string DrasaRiaDataType { get; set; }

        public FrmBarDown(BarCodesCaleType barCodesCaleType)
        {
            InitializeComponent();
            // The brand in the title comes from BarCodeSetData: the enum's integer value is stored
            // as a string in Brand, and BrandName is read back.
            lblTitle.Text = string.Format("下发{0}条码秤", new BarCodeSetData() { Brand = ((int)barCodesCaleType).ToString() }.BrandName);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> types = new List<string>();
            if (chkPlu.Checked)
            {
                types.Add(PackDef.PACKTYPE.AclasData.ToString());
            }
            if (chkHotKey.Checked)
            {
                types.Add(PackDef.PACKTYPE.TLDData.ToString());
            }
            if (types.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择要下发的数据！");
                return;
            }
            // The chosen types are joined with commas. For example, both boxes checked gives
            // "AclasData,TLDData", and only the product box gives "AclasData".
            DrasaRiaDataType = string.Join(",", types);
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

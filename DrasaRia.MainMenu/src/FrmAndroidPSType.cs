/*
 * Modal dialog that asks the self-checkout customer to eat in or take away. Each choice button
 * stores its code in ReturnType and sets DialogResult to OK, which closes the form when it is
 * shown with ShowDialog. The caller should check DialogResult before reading ReturnType.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 自助收银结算前选择就餐方式:堂食或外带(打包).
    /// </summary>
    public partial class FrmAndroidPSType : BaseForm
    {
        /// <summary>
        /// 就餐方式:"0" 堂食,"1" 外带(按数量加打包商品)
        /// </summary>
        public string ReturnType { get; set; } = string.Empty;

        public FrmAndroidPSType()
        {
            InitializeComponent();
        }

        private void btnEatIn_Click(object sender, EventArgs e)
        {
            ReturnType = "0";
            this.DialogResult = DialogResult.OK;
        }

        private void btnTakeOut_Click(object sender, EventArgs e)
        {
            ReturnType = "1";
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // ReturnType is left as its empty default, so a cancelled dialog carries no dining
            // code.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

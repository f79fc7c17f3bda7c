using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 改价方式选择: quick repricing ("KSPrice") or a price-adjust order ("AdjustPrice").
    /// The choice is read from RetuanModifyPriceType after the dialog returns OK.
    /// </summary>
    public partial class FrmModifyPriceSelect : BaseForm
    {
        public string RetuanModifyPriceType { get; private set; } = string.Empty;

        public FrmModifyPriceSelect()
        {
            InitializeComponent();
            pnlTitle.BackColor = GetColor();
        }

        private void btnKSPrice_Click(object sender, EventArgs e)
        {
            RetuanModifyPriceType = "KSPrice";
            this.DialogResult = DialogResult.OK;
        }

        private void btnAdjustPrice_Click(object sender, EventArgs e)
        {
            RetuanModifyPriceType = "AdjustPrice";
            this.DialogResult = DialogResult.OK;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

using System;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 换皮肤: returnValue is the chosen skin (1 草原绿, 2 磁钻, 3 清爽蓝), or 10 to keep the
    /// current one.
    /// </summary>
    public partial class FrmPiFu : BaseForm
    {
        public int returnValue { get; private set; } = 10;

        public FrmPiFu()
        {
            InitializeComponent();
        }

        private void btnSkin_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }
            returnValue = Convert.ToInt32(btn.Tag);
            // Choosing the skin already in use keeps it.
            if (returnValue == SysConfig.GetInstance().Skin)
            {
                returnValue = 10;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            returnValue = 10;
            this.DialogResult = DialogResult.OK;
        }
    }
}

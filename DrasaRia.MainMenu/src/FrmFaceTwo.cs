using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;

namespace DrasaRia.MainMenu
{
    // 副屏刷脸支付: the customer pays by face on the second screen; this box waits on the
    // cashier screen for the device's answer and closes with OK once ReturnPay is set.
    public partial class FrmFaceTwo : BaseForm
    {
        private readonly WXpayFaceMaster payface;

        public ReturnPayMaster ReturnPay { get; private set; }

        public FrmFaceTwo(WXpayFaceMaster payface)
        {
            InitializeComponent();
            this.payface = payface;
            lblAmt.Text = string.Format("支付金额:{0}", payface.amt);
        }

        private async void FrmFaceTwo_Shown(object sender, EventArgs e)
        {
            ReturnPay = await Task.Run(() => WXFacePayCommonBLL.WXPayFaceExtend(payface));
            DialogResult = DialogResult.OK;
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 云端推送消息的提醒框: 非模态, 停在主屏右下角, 点"知道了"关闭
    /// </summary>
    public partial class FrmWebSocketBox : BaseForm
    {
        /// <summary>
        /// 要显示的推送消息
        /// </summary>
        public WebSocketMessage G_objMsg { get; set; }

        /// <summary>
        /// 外卖订单消息确认后, 主屏打开网店订单
        /// </summary>
        public static event EventHandler ShowWmFrmLoad;

        public FrmWebSocketBox()
        {
            InitializeComponent();
        }

        private void FrmWebSocketBox_Load(object sender, EventArgs e)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
            txtMsg.Text = G_objMsg == null ? "" : G_objMsg.MsgContent;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            if (G_objMsg != null && G_objMsg.MsgType == WebSocketMsgType.WaimaiOrder && ShowWmFrmLoad != null)
            {
                ShowWmFrmLoad(this, EventArgs.Empty);
            }
        }
    }
}

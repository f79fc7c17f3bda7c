using DrasaRia.SysManage;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 基本设置
    /// </summary>
    public partial class FrmBasicSettingUI : BaseForm
    {
        /// <summary>
        /// 补充小票成功回调事件
        /// </summary>
        public delegate void BugTicketEventHandler();
    }
}

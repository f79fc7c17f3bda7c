/*
 * Holds the shared state of the grid sales form: the current sale, the selected member, references
 * to the keyboard and dialogs, status flags and IC card reader fields. Input boxes record
 * themselves when they get focus, and ControlFocus later sends focus back to that box, or to
 * txtKeyword if none was recorded. The lock screen keeps the whole form disabled while the lock
 * dialog is open, then gives focus back the same way.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.TControl;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain : BaseForm
    {
        #region 公用变量，属性定义
        /// <summary>
        /// 当前销售单(表格收银)
        /// </summary>
        public SalesHGridMaster G_SaleHGridInfo = new SalesHGridMaster();

        /// <summary>
        /// 当前选中的会员
        /// </summary>
        public CustMaster SelectedCustomer;

        private CommonCust comCust = new CommonCust();

        private AccessType accessType;

        private FrmKeyboard frmKeyborad;

        private DrasaRia.ManageUI.FrmSys frmSys;

        private FrmPayMsg G_frmPayMsg;

        public CommonDataDown comDataDown { get; set; }

        /// <summary>
        /// 屏幕小键盘
        /// </summary>
        private UCOtherAllkeyboard UcKeyBoard;

        /// <summary>
        /// 小键盘关闭后要恢复焦点的输入框
        /// </summary>
        private Control ReturnFocusControl;

        public decimal ChangeAmt { get; set; }

        public string SalesNo { get; set; }

        public decimal ReturnSalesAmt { get; set; }

        public bool DelFlag;

        public bool YdpShortcut;

        /// <summary>
        /// 打印开关图标(参数设置后 FrmOtherFun 刷新), 同 FrmMain.SetPicPrint
        /// </summary>
        public System.Drawing.Image SetPicPrint
        {
            // The property reads and writes the printer picture box's image directly, so any new
            // value is shown on screen at once.
            get { return this.picPrinter.Image; }
            set { this.picPrinter.Image = value; }
        }

        private bool IsPay;

        private bool IsKbdInput;

        private bool isHideOrder;

        private bool voiceStatus;

        private bool _Visible;

        private bool _changeQty;

        private decimal _currentSumWeight;

        private bool SuspendStockQtyNotEnough;

        private string strAmtId = "";

        private string oldSupendTableNo = "";

        private string strItemBacthQty;

        private string colorStr;

        private int[] ts = new int[2];

        /// <summary>
        /// If the base parameter config has not been loaded, the quantity precision falls back to
        /// 2.
        /// </summary>
        private int QtyNumber { get; set; } = SysConfig.GetInstance().G_BaseParamConfig != null ? SysConfig.GetInstance().G_BaseParamConfig.QtyNumber : 2;

        /// <summary>
        /// The row height is read from the INI settings once, when the form is built, so later
        /// changes to the setting do not affect this form.
        /// </summary>
        private readonly int nSalesItemHight = SysConfig.GetInstance().SysINIData.ShoppingHeight;

        private int nMaxSecondaryHeight;

        private int nPageSize;

        #region IC卡
        private int icdev;

        private short st;

        private int sec;

        private string strChipCode;

        private ResultMaster result;

        private string strkey = "YOUR_IC_KEY"; //读IC硬件加密密钥
        #endregion

        /// <summary>
        /// This is the Windows MCI command-string function, used to send text commands to
        /// multimedia devices.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int mciSendString(String m_strCmd, String m_strReceive, int m_v1, int m_v2);
        #endregion

        /// <summary>
        /// 输入框获得焦点时记下它,操作结束后由 ControlFocus 把焦点还给它.
        /// </summary>
        private void InPut_GotFocus(object sender, EventArgs e)
        {
            // The "as" cast gives null for a sender that is not a Control, and ControlFocus then
            // falls back to txtKeyword.
            ReturnFocusControl = sender as Control;
        }

        /// <summary>
        /// 焦点回到保留的输入框,未保留时回到商品录入框.
        /// </summary>
        private void ControlFocus()
        {
            (ReturnFocusControl ?? txtKeyword).Focus();
        }

        /// <summary>
        /// 锁屏: 锁屏窗口打开期间主窗体不可用.
        /// </summary>
        private void picLock_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            using (FrmLockSys form = new FrmLockSys())
            {
                form.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog blocks here until the lock form closes, so the form is enabled again
                // only after unlocking.
                form.ShowDialog();
            }
            this.Enabled = true;
            ControlFocus();
        }
    }
}

/*
 * Shows a bar with a button that reads an identity card through the serial port and baud rate in
 * SysConfig while a waiting dialog is open. On a successful read the card's name, sex and number
 * go into the text box. The card, or null on failure, is stored in IdentityCards and passed to
 * GetIdentityCard.
 */
using DrasaRia.TControl;
using System;
using System.Windows.Forms;
using DrasaRia.Device;
using DrasaRia;
namespace DrasaRia.MainMenu
{
    public partial class UCIdentity : UserControl
    {
        public UCIdentity()
        {
            InitializeComponent();
        }
        public Action<IdentityCard> GetIdentityCard;
        public event Action ReadIdentity;
        private string identitys;
        public IdentityCard IdentityCards
        {
            get;set;
        }
        /// <summary>
        /// 身份识别
        /// </summary>
        public string Identitys
        {
            set { identitys = value; }
            get { return identitys; }
        }
        public void BtnReadIdentityClick(object sender, EventArgs e)
        {
            lblIdentity.Text = "";
            string com = SysConfig.GetInstance().SysINIData.IdentityCom;
            string boud = SysConfig.GetInstance().SysINIData.IdentityBaud;

            // The waiting form calls this callback with a 60 and a message. The text box is
            // written through Invoke, which runs the change on the control's own thread.
            FrmWaiting f = new FrmWaiting((a, b) =>
            {
                bool isOk = false;
                string msg = "";
                string path = "";
                IdentityCards = CVRSDK.GetIdentity(com, boud, out msg, out isOk, out path);
                if (IdentityCards != null && isOk)
                {
                    string identity = string.Format("姓名:{0} 性别:{1} 身份证号:{2}", IdentityCards.Name, IdentityCards.Sex, IdentityCards.Number);

                    this.Invoke(new Action(() =>
                    {
                        txtIdentity.Text = identity;
                    }));
                }
                else
                {
                    // A card returned with isOk false is dropped, so GetIdentityCard only ever
                    // receives a complete card or null.
                    IdentityCards = null;
                }
                // This call is made outside Invoke, so a handler that touches controls has to
                // marshal to the UI thread itself.
                if (GetIdentityCard != null)
                {
                    GetIdentityCard(IdentityCards);

                }
            }, 60, "正在读取身份证信息...");
            f.StartPosition = FormStartPosition.CenterScreen;
            f.WindowState = FormWindowState.Normal;
            // ShowDialog blocks until the waiting form closes. Its timer is then disposed and
            // cleared before the form itself is disposed.
            f.ShowDialog();
            f._Timer.Dispose();
            f._Timer = null;
            f.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

    }
}

/*
 * Pushes barcode files to each selected scale and shows per-scale progress. Load binds the list to
 * the grid and starts a background thread that runs DownAll. When DownAll ends, the thread enables
 * Close, which the designer disables. Status text is written into each BarList and shown through
 * ShowCompletion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 顶尖条码秤下发进度：把 BarCode\BarCode.txt（及热键文件）逐台下发到所选条码秤，并显示每台的结果
    /// </summary>
    public partial class FrmProgressDown : BaseForm
    {
        protected List<BarList> barIps;
        private readonly string strBarCodeFileName = Application.StartupPath + @"\BarCode\BarCode.txt";
        private readonly string strAclasHotKeyFileName = Application.StartupPath + @"\BarCode\HotKey.txt";

        public FrmProgressDown(List<BarList> barIps)
        {
            InitializeComponent();
            // A null list becomes empty. The thread then finishes at once and Close is enabled.
            this.barIps = barIps ?? new List<BarList>();
        }

        private void FrmProgressDown_Load(object sender, EventArgs e)
        {
            dgvBar.DataSource = barIps;
            // A background thread does not keep the process alive if the app exits mid-transfer.
            new Thread(() =>
            {
                DownAll();
                // BeginInvoke is needed because the button belongs to the UI thread.
                BeginInvoke(new Action(() => btnClose.Enabled = true));
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 逐台下发（后台线程）
        /// </summary>
        protected virtual void DownAll()
        {
            // The SDK is initialized once for all scales, and the using block disposes it
            // afterwards.
            using (Aclas aclas = new Aclas())
            {
                aclas.AclasSDKInitialize();
                foreach (BarList bar in barIps)
                {
                    ShowCompletion(bar, "正在下发...");
                    uint addr = aclas.MakeHostToDWord(bar);
                    Aclas.TASSDKDeviceInfo deviceInfo = new Aclas.TASSDKDeviceInfo();
                    // An address of 0 or a failed device query marks this scale as not connected
                    // and moves on to the next one.
                    if (addr == 0 || !aclas.AclasSDKGetDevicesInfo(addr, Aclas.ASSDK_ProcType_Down, ref deviceInfo))
                    {
                        ShowCompletion(bar, "设备未连接");
                        continue;
                    }
                    aclas.AclasExecTask(AclassDataType.PLU, strBarCodeFileName, Aclas.ASSDK_ProcType_Down, deviceInfo);
                    // The PLU file is always sent, and the hot-key file is sent only if it exists.
                    if (File.Exists(strAclasHotKeyFileName))
                    {
                        aclas.AclasExecTask(AclassDataType.HotKey, strAclasHotKeyFileName, Aclas.ASSDK_ProcType_Down, deviceInfo);
                    }
                    ShowCompletion(bar, "下发完成");
                }
            }
        }

        protected void ShowCompletion(BarList bar, string completion)
        {
            // For example, a scale named Scale1 with status 下发完成 shows "Scale1:下发完成". The grid is
            // refreshed on the UI thread.
            bar.Completion = string.Format("{0}:{1}", bar.Name, completion);
            BeginInvoke(new Action(() => dgvBar.Refresh()));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 下载新版本安装包并启动它; 成功启动时返回 Yes, 调用方随后关闭软件
    /// </summary>
    public partial class FrmDownVersions : BaseForm
    {
        /// <summary>
        /// 安装包下载地址, 只用来取文件名
        /// </summary>
        public string outDownUrl { get; set; }

        /// <summary>
        /// 云端版本Id, 按它下载安装包
        /// </summary>
        public string VersionId { get; set; }

        /// <summary>
        /// "0" 时允许取消下载
        /// </summary>
        public string IsForceUpgrade { get; set; }

        public FrmDownVersions()
        {
            InitializeComponent();
        }

        private async void FrmDownVersions_Shown(object sender, EventArgs e)
        {
            btnCancel.Visible = IsForceUpgrade == "0";
            string fileName = string.IsNullOrEmpty(outDownUrl) ? "" : Path.GetFileName(new Uri(outDownUrl).LocalPath);
            if (string.IsNullOrEmpty(fileName))
                fileName = VersionId + ".exe";
            string dir = Path.Combine(Application.StartupPath, "Upgrade");
            string fullName = Path.Combine(dir, fileName);
            bool isSuccess = await Task.Run(() =>
            {
                Directory.CreateDirectory(dir);
                return HttpPostBLL.DownloadFile(VersionId, fullName);
            });
            if (this.IsDisposed || this.DialogResult == DialogResult.Cancel)
                return;
            if (!isSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("下载新版本失败,请稍后再试.");
                this.DialogResult = DialogResult.No;
                return;
            }
            TLog.Log.SaveLogByBusiness("下载新版本完成:" + fullName);
            Process.Start(fullName);
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

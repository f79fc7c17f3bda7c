/*
 * Fills the about window's labels when it loads: the version comes from Utils.GetPOSVersion, and
 * the store name and code come from SysConfig's G_StoreInfo, which stay blank when that is null.
 */
using DrasaRia.Common;
using System;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 关于：显示软件版本和当前门店
    /// </summary>
    public partial class FrmAbout : BaseForm
    {
        public FrmAbout()
        {
            InitializeComponent();
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            lblVersion.Text = "软件版本：" + Utils.GetPOSVersion();
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                lblStoreName.Text = "门店名称：" + SysConfig.GetInstance().G_StoreInfo.StoreName;
                lblStoreCode.Text = "门店编码：" + SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            }
        }
    }
}

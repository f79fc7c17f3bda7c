/*
 * Second page of the setup guide: it fills four text boxes from the shared store record in
 * SysConfig and, on Next, writes the trimmed values back through StoreBLL before opening
 * FrmGuideHard. Skip opens the same page without saving, Previous opens a new FrmGuide, and every
 * move hides this form rather than closing it.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 引导页-店铺信息; FrmGuide 在打开前重新读取了 SysINIData 和 G_StoreInfo
    /// </summary>
    public partial class FrmGuideBusiness : BaseForm
    {
        public FrmGuideBusiness()
        {
            InitializeComponent();
        }

        private void btnPreviousStep_Click(object sender, EventArgs e)
        {
            //上一步
            FrmGuide frmGuide = new FrmGuide();
            frmGuide.StartPosition = FormStartPosition.CenterScreen;
            frmGuide.Show();
            // Hide leaves this instance alive, and a new FrmGuide is built on every click.
            this.Hide();
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            //跳过
            ShowNextStep();
        }

        private void btnNextStep_Click(object sender, EventArgs e)
        {
            //下一步
            if (SaveBusiness())
                ShowNextStep();
        }

        private void ShowNextStep()
        {
            // Shared by Skip and a successful Next; Skip reaches here without calling
            // SaveBusiness, so edits are not stored.
            FrmGuideHard frmGuideHard = new FrmGuideHard();
            frmGuideHard.StartPosition = FormStartPosition.CenterScreen;
            frmGuideHard.Show();
            this.Hide();
        }

        private void FrmGuideBusiness_Load(object sender, EventArgs e)
        {
            StoreMaster store = SysConfig.GetInstance().G_StoreInfo;
            if (store == null)
            {
                // 没有店铺信息时(未注册)只能跳过
                txtStoreName.Enabled = txtContractman.Enabled = txtMobileNo.Enabled = txtAddres.Enabled = false;
                TLog.Log.SaveLogByBusiness("引导页-店铺信息为空,不能修改店铺信息!");
                return;
            }
            // The ?? fallbacks keep null store fields out of the text boxes.
            txtStoreName.Text = store.StoreName ?? "";
            txtContractman.Text = store.Contractman ?? "";
            txtMobileNo.Text = store.MobileNo ?? "";
            txtAddres.Text = store.Addres ?? "";
        }

        /// <summary>
        /// 店铺名称不允许为空; 保存成功后同时更新内存中的 G_StoreInfo
        /// </summary>
        private bool SaveBusiness()
        {
            StoreMaster store = SysConfig.GetInstance().G_StoreInfo;
            // With no store the inputs were disabled on load, so returning true lets Next advance
            // just like Skip.
            if (store == null)
                return true;
            // Trimming first means input of only spaces counts as empty.
            if (string.IsNullOrEmpty(txtStoreName.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("店铺名称不允许为空");
                return false;
            }
            try
            {
                // Values go onto the shared G_StoreInfo instance itself, before Update runs.
                store.StoreName = txtStoreName.Text.Trim();
                store.Contractman = txtContractman.Text.Trim();
                store.MobileNo = txtMobileNo.Text.Trim();
                store.Addres = txtAddres.Text.Trim();
                store.LastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (!StoreBLL.GetInstance().Update(store).IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("店铺信息保存失败");
                    return false;
                }
                return true;
            }
            catch
            {
                // Any exception returns false with no message, so the guide stays on this page.
                return false;
            }
        }
    }
}

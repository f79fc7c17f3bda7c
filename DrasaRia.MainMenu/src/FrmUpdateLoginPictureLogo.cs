/*
 * Lets the user pick a logo image and a login background image, copies them into the local folder
 * from Utils.GetYunLoginImgPath under names built from the store Id, and records their
 * cloud-relative paths through UserBLL and StoreBLL. Confirming runs IsUpdateImg first. Only when
 * it returns true does a FrmWaiting dialog mark the store for upload, push the POS_Store table and
 * call btnUpload_BtnClick to send the files named in the store's rows. Download fetches a token
 * and either pulls the server-named images or empties the local folder when both are blank. Reset
 * clears both paths and reruns the confirm path, so empty paths get saved.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 修改皮肤
    /// </summary>
    public partial class FrmUpdateLoginPictureLogo : Form
    {
        /// <summary>
        /// 背景图片、Logo图片
        /// </summary>
        private string FilePath = Utils.GetYunLoginImgPath();

        /// <summary>
        /// 上传Logo、背景图到云OOS中的路径
        /// </summary>
        private string YunOosFilePath = "/commgoods/store/";

        public FrmUpdateLoginPictureLogo()
        {
            InitializeComponent();
            // Sets the one-pixel separator line inside panel3 to the same grey the designer
            // assigns.
            lblLine.BackColor = Color.FromArgb(216, 216, 216);
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_BtnClick(object sender, EventArgs e)
        {
            // Any exception from validation, copying or the wait dialog is only logged; the form
            // stays open and DialogResult is left unset.
            try
            {
                if (IsUpdateImg())
                {
                    // The upload steps run as a callback passed to FrmWaiting, which is shown
                    // modally. The success message and DialogResult.OK follow once that dialog
                    // closes, and no result from the callback is checked here.
                    FrmWaiting frm = new FrmWaiting((obj, args) =>
                    {
                        // Runs before UploadCustData and btnUpload_BtnClick; btnUpload_BtnClick
                        // reads the image paths back through StoreBLL.GetLoginImageByUpdate for
                        // this store.
                        StoreBLL.GetInstance().UpdateIsUpload(SysConfig.GetInstance().G_StoreInfo.Id);
                        List<string> listTableName = new List<string>() { "POS_Store" };
                        DataSwap.GetInstance().UploadCustData(listTableName);
                        // Passes nulls because the handler ignores sender and e.
                        btnUpload_BtnClick(null, null);
                    }, 60, "正在上传数据,请稍后...", false, true);

                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog(this);

                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("修改成功！");
                    // Setting DialogResult on a form shown with ShowDialog also closes it.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Only a log entry here; IsUpdateImg has already shown its own message when a
                    // chosen file is missing.
                    DrasaRia.TLog.Log.SaveLogByError("保存登陆背景图及Logo失败！");
                }
                
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError("保存登陆背景图及Logo失败！" + ex);
            }
        }

        /// <summary>
        /// 保存登陆背景图及Logo
        /// </summary>
        /// <returns></returns>
        public bool IsUpdateImg()
        {
            // Both links start empty, so a blank text box saves an empty path for that image; the
            // reset button relies on this.
            string logoLink = "";
            string images = "";

            string strLogo = txtLogoPath.Text;
            string strMainImg = txtLoginBackimg.Text;
            // An empty path means no image, while a non-empty one must name an existing file. Both
            // paths are checked before any copy, so a bad background path stops the save before
            // the logo has been copied.
            if (!string.IsNullOrEmpty(strLogo) && !File.Exists(strLogo))
            {
                DrasaRiaMessageBox.ShowMsg("Logo图片不存在或格式错误！");
                return false;
            }
            if (!string.IsNullOrEmpty(strMainImg) && !File.Exists(strMainImg))
            {
                DrasaRiaMessageBox.ShowMsg("背景图片不存在或格式错误！");
                return false;
            }
            // The target folder must exist before File.Copy writes into it.
            if (!Directory.Exists(FilePath))
            {
                Directory.CreateDirectory(FilePath);
            }


            if (!string.IsNullOrEmpty(strLogo))
            {
                FileInfo info = new FileInfo(strLogo);
                // Example: store Id 42 and C:\pics\brand.png give 42Logo.png, copied to
                // FilePath/42Logo.png with overwrite, and logoLink becomes
                // /commgoods/store/42Logo.png. The extension keeps its original case.
                string logoName = SysConfig.GetInstance().G_StoreInfo.Id + "Logo";
                string extension = info.Extension.TrimStart('.');
                string imgName = logoName + "." + extension;
                string fileName = FilePath + "/" + imgName;
                logoLink = YunOosFilePath + imgName;
                File.Copy(strLogo, fileName, true);
            }
            if (!string.IsNullOrEmpty(strMainImg))
            {
                FileInfo info = new FileInfo(strMainImg);
                // Same naming as the logo with a Login suffix. Here logoName holds the background
                // file name, e.g. 42Login.jpg, and images becomes /commgoods/store/42Login.jpg.
                string imgName = SysConfig.GetInstance().G_StoreInfo.Id + "Login";
                string extension = info.Extension.TrimStart('.');
                string logoName = imgName + "." + extension;
                string fileName = FilePath + "/" + logoName;
                images = YunOosFilePath + logoName;
                File.Copy(strMainImg, fileName, true);
            }

            // Only the UserBLL result decides success; the StoreBLL update runs either way and its
            // result is not used. The cached G_User URLs change only when boo is true.
            bool boo = DrasaRia.SysManage.BLL.UserBLL.GetInstance().UpdateStoreImg(images, logoLink, APICommonData.GetInstance().userId);
            StoreBLL.GetInstance().UpdateLoginImg(images, logoLink, SysConfig.GetInstance().G_StoreInfo.Id);
            if (boo)
            {
                SysConfig.GetInstance().G_User.loginImgUrl = images;
                SysConfig.GetInstance().G_User.logoImgUrl = logoLink;
            }
            return boo;

        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// esc\回车 按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmUpdateLoginPictureLogo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes through the same path as the confirm button, including file validation
            // and the upload dialog.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                BtnOK_BtnClick(null, null);
            }
            else
            {
                return;
            }
        }

        private void btnInstance2_BtnClick(object sender, EventArgs e)
        {
            // The background-row sample button passes 2, while the logo-row button passes 1. The
            // using block disposes the preview once its modal dialog returns.
            using (FrmPictureShow frmPreview = new FrmPictureShow(2))
            {
                frmPreview.StartPosition = FormStartPosition.CenterParent;
                frmPreview.ShowInTaskbar = false;
                frmPreview.TopMost = true;
                frmPreview.ShowDialog();
            }
        }

        private void btnInstance1_Click(object sender, EventArgs e)
        {
            using (FrmPictureShow frmPreview = new FrmPictureShow(1))
            {
                frmPreview.StartPosition = FormStartPosition.CenterParent;
                frmPreview.ShowInTaskbar = false;
                frmPreview.TopMost = true;
                frmPreview.ShowDialog();
            }
        }

        /// <summary>
        /// Logo图片路径选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFilePathLogo_BtnClick(object sender, EventArgs e)
        {
            // A cancelled dialog returns an empty string, which clears the box and therefore means
            // no logo on the next save.
            txtLogoPath.Text = GetImgFilePath();
        }

        /// <summary>
        /// 获取图片路径
        /// </summary>
        /// <returns></returns>
        public string GetImgFilePath()
        {
            try
            {
                string localFilePath = "";

                OpenFileDialog fileDialog = new OpenFileDialog();

                fileDialog.InitialDirectory = "c:\\";
                fileDialog.Filter = "png|*.png|jpeg|*.jpeg|jpg|*.jpg|gif|*.gif";
                fileDialog.FilterIndex = 0;
                fileDialog.RestoreDirectory = true;

                // Only an OK result replaces the empty default.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    localFilePath = fileDialog.FileName;
                }
                return localFilePath;
            }
            catch (Exception ex)
            {
                // A failure while opening the dialog is logged and treated like a cancel.
                DrasaRia.TLog.Log.SaveLogByError("选择主页Logo错误：" + ex);
                return "";
            }
            
        }

        private void btnFileMainPath_BtnClick(object sender, EventArgs e)
        {
            txtLoginBackimg.Text = GetImgFilePath();
        }


        private void btnUpload_BtnClick(object sender, EventArgs e)
        {
            // Only the values from the last row survive the loop, since both strings are reset for
            // every row.
            DataTable dt = StoreBLL.GetInstance().GetLoginImageByUpdate(SysConfig.GetInstance().G_StoreInfo.Id);
            if (dt != null && dt.Rows.Count > 0)
            {
                string loginImgUrl = string.Empty;
                string logoImgUrl = string.Empty;

                foreach (DataRow dr in dt.Rows)
                {
                    loginImgUrl = string.Empty;
                    logoImgUrl = string.Empty;
                    // DBNull columns stay empty, and an empty URL skips that image's upload below.
                    if (dr["loginImgUrl"] != DBNull.Value)
                    {
                        loginImgUrl = dr["loginImgUrl"].ToString();
                    }
                    if (dr["logoImgUrl"] != DBNull.Value)
                    {
                        logoImgUrl = dr["logoImgUrl"].ToString();
                    }
                }

                if (!string.IsNullOrEmpty(loginImgUrl))
                {
                    // Keeps only the text after the last '/': /commgoods/store/42Login.jpg gives
                    // 42Login.jpg. UpdateLogoImage is then called with the store Id and that name,
                    // and a failure is only logged.
                    string[] loginSplit = loginImgUrl.Split('/');
                    string fileName = loginSplit[loginSplit.Length - 1];
                    if (!ImageUploading.UpdateLogoImage(SysConfig.GetInstance().G_StoreInfo.Id, fileName))
                    {
                        TLog.Log.SaveLogByError("上传Login背景图失败！");
                    }
                }
                // The logo goes through the same UpdateLogoImage call as the background. Only the
                // log text differs.
                if (!string.IsNullOrEmpty(logoImgUrl))
                {
                    string[] loginSplit = logoImgUrl.Split('/');
                    string fileName = loginSplit[loginSplit.Length - 1];

                    if (!ImageUploading.UpdateLogoImage(SysConfig.GetInstance().G_StoreInfo.Id, fileName))
                    {
                        TLog.Log.SaveLogByError("上传Logo图失败！");
                    }
                }
            }
        }

        private void FrmUpdateLoginPictureLogo_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a one-pixel #bbbbbb frame on all four edges, since the form has no system
                // border. Paint errors are swallowed so repainting cannot raise.
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }


        }

        private void BtnDownload_BtnClick(object sender, EventArgs e)
        {
            // Written inside the callback and read only after the modal wait dialog has returned.
            bool isSuccess = false;
            FrmWaiting frm = new FrmWaiting((obj, args) =>
            {
                // Only a "0" result counts as success. Any other value leaves isSuccess false, so
                // the "无数据！" message is shown.
                if (HttpPostBLL.GetTokenByAutoLogin() == "0")
                {
                    string loginImgUrl = APICommonData.GetInstance().loginToken.POS_Store.loginImgUrl;
                    string logoImgUrl = APICommonData.GetInstance().loginToken.POS_Store.logoImgUrl;
                    // When the server has neither image, every file in the local image folder is
                    // deleted. Otherwise both URLs go to DownYunLogobyPath, even if one of them is
                    // empty.
                    if (string.IsNullOrEmpty(logoImgUrl) && string.IsNullOrEmpty(loginImgUrl))
                    {
                        string filePath = Utils.GetYunLoginImgPath();
                        if (Directory.Exists(filePath))
                        {
                            string[] files = Directory.GetFiles(filePath);
                            foreach (string file in files)
                            {
                                File.Delete(file);
                            }
                        }
                    }
                    else
                    {
                        ImageUploading.DownYunLogobyPath(logoImgUrl, loginImgUrl);
                    }
                    isSuccess = true;
                }
            }, 15, "正在下载皮肤,请稍后..", false, true);

            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);

            if (isSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("下载成功！");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("无数据！");
            }
        }

        private void btnReduction_BtnClick(object sender, EventArgs e)
        {
            // On Yes, both paths are blanked and saved through the normal confirm path. This
            // writes empty URLs, but files already in the local folder are left in place.
            if (DrasaRiaMessageBox.ShowConfirmMsg("确认要将背景图片进行还原？","修改皮肤") == DialogResult.Yes)
            {
                txtLogoPath.Text = string.Empty;
                txtLoginBackimg.Text = string.Empty;
                BtnOK_BtnClick(null, null);
            }
           
        }
    }
}

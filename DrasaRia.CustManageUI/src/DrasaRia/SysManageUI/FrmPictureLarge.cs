/*
 * Shows an enlarged view of the selected customer's head picture in a borderless window. On load
 * it looks for a local file named after the customer id under the Img\CustImage folder beside the
 * executable. If that file is missing, it tries to download one from the image server using the
 * customer's stored image path, checks the same local path again, and reports and logs the picture
 * as missing if it is still absent. When shown, it picks a title-bar background and close-button
 * colour from the skin setting, each paint draws a one-pixel grey border, and the close picture
 * closes the form.
 */
using System;
using System.Windows.Forms;
using DrasaRia.TLog;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.TData;
using DrasaRia.TControl;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.DAL;

namespace DrasaRia.SysManageUI
{
    public partial class FrmPictureLarge : BaseForm
    {
       #region 属性

        /// <summary>
        /// 选中的会员
        /// </summary>
        public CustMaster SelectCustomer { get; set; }

        #endregion

        #region 构造及初始化

        /// <summary>
        /// The customer must be non-null by the time Load runs, because Load reads its id and
        /// custImagePath without checking.
        /// </summary>
        public FrmPictureLarge(CustMaster selectCustomer)
        {
            InitializeComponent();

            // Stored after InitializeComponent; nothing reads it until the Load event fires when
            // the form is shown.
            SelectCustomer = selectCustomer;
        }
        #endregion
            
        #region 事件

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picFangdaClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 按皮肤设置标题栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPictureLarge_Shown(object sender, EventArgs e)
        {
            string bgpath = "";
            // Skin 2 and skin 3 get their own header image and button colour; any other value,
            // including an unset default, falls through to the green header.
            if (SysConfig.GetInstance().Skin == 2)
            {
                bgpath = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
                picFangdaClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                bgpath = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
                picFangdaClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                bgpath = Utils.GetFilePath("icon/salespic/confirm_head.png");
                picFangdaClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#4E9B50");
            }
            if (!string.IsNullOrEmpty(bgpath))
            {
                this.palFangdaTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                // Image.FromFile throws if the skin image is absent, and nothing in this handler
                // catches it.
                palFangdaTitle.BackgroundImage = System.Drawing.Image.FromFile(bgpath);
            }
        }

        private void FrmPictureLarge_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                System.Drawing.Color mycolor = System.Drawing.ColorTranslator.FromHtml("#bbbbbb");
                // The same grey colour at width 1 is used on all four sides, so the border traces
                // the whole client rectangle; any drawing exception is swallowed, so painting
                // never fails.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, mycolor, 1, ButtonBorderStyle.Solid,//左边
                                                              mycolor, 1, ButtonBorderStyle.Solid,//上边
                                                              mycolor, 1, ButtonBorderStyle.Solid,//右边
                                                              mycolor, 1, ButtonBorderStyle.Solid);//底边
            }
            catch (Exception eX)
            { }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPictureLarge_Load(object sender, EventArgs e)
        {
            try
            {
                //加载图片文件
                string appPath = Application.StartupPath + @"\Img\CustImage\";
                //如果appPath路径不存在，则创建该目录
                if (!System.IO.Directory.Exists(appPath))
                {
                    System.IO.Directory.CreateDirectory(appPath);
                }

                // For customer id 1024 this gives StartupPath\Img\CustImage\1024.jpg.
                string custImagePath = appPath + SelectCustomer.id + ".jpg";
                if (System.IO.File.Exists(custImagePath))
                {
                    // The picture is scaled through ImageThumbnail with 120, 160 and 85, and
                    // StretchImage then fills the 402 by 281 box regardless of aspect ratio.
                    System.Drawing.Image imageCust = CommonImage.ImageThumbnail(Utils.GetCustHeadPicture(custImagePath), 120, 160, 85);
                    picFangda.Image = imageCust;
                    picFangda.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    // A download attempt that fails only logs, so control still reaches the second
                    // existence check below.
                    GetYunCustImg(SelectCustomer.custImagePath);
                    if (System.IO.File.Exists(custImagePath))
                    {
                        System.Drawing.Image imageCust = CommonImage.ImageThumbnail(Utils.GetCustHeadPicture(custImagePath), 120, 160, 85);
                        picFangda.Image = imageCust;
                        picFangda.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        // Reached when neither the local file nor the download produced the file,
                        // so the user is told and the path is logged.
                        DrasaRiaMessageBox.ShowMsg("会员头像不存在");
                        Log.SaveLogByError(custImagePath + "会员头像不存在");
                    }
                }
            }
            catch
            { throw; }            
        }

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="custImgPath"></param>
        private void GetYunCustImg(string custImgPath)
        {
            try
            {
                string imgPathURL = string.Empty;
                string imgName = string.Empty;

                // A path with no slash at all is not downloaded.
                if (string.IsNullOrEmpty(custImgPath) || custImgPath.LastIndexOf("/") < 0)
                    return;

                imgPathURL = custImgPath;
                // Takes the text after the last slash: for "cust/x/p.jpg" the last slash is at
                // index 6, giving "/p.jpg", and Substring(1, 5) yields "p.jpg". A path ending in a
                // slash gives an empty name and skips the download.
                imgName = custImgPath.Substring(custImgPath.LastIndexOf("/")).Substring(1, (custImgPath.Substring(custImgPath.LastIndexOf("/"))).Length-1);
                               
                if (!string.IsNullOrEmpty(imgPathURL) && !string.IsNullOrEmpty(imgName))
                {
                    // The derived name is only used as a check; the file is always saved as the
                    // customer id with .jpg.
                    ImageDownByImageUrl(imgPathURL, SelectCustomer.id + ".jpg");
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// 下載圖片
        /// </summary>
        /// <param name="strImageUrl"></param>
        /// <param name="strImageName"></param>
        private static void ImageDownByImageUrl(string strImageUrl, string strImageName)
        {
            try
            {
                if (string.IsNullOrEmpty(strImageUrl))
                    return;
                // The base address comes from the login token; if it is empty nothing is
                // downloaded.
                string imgDownPath = API.APICommonData.GetInstance().loginToken.apos_image_download;
                if (string.IsNullOrEmpty(imgDownPath))
                    return;
                // The stored image path is appended to the base after a single slash.
                string url = string.Format("{0}/{1}", imgDownPath, strImageUrl);
                string savePath = Utils.GetCustImagePath() + "\\" + strImageName;
                try
                {
                    System.Net.HttpWebRequest wReq = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(url);
                    wReq.Method = "Get";
                    wReq.ContentType = "application/json;charset=UTF-8";
                    System.Net.HttpWebResponse wResp = (System.Net.HttpWebResponse)wReq.GetResponse();
                    System.IO.Stream s = wResp.GetResponseStream();

                    // FileMode.Create overwrites any existing file of the same name.
                    System.IO.Stream stream = new System.IO.FileStream(savePath, System.IO.FileMode.Create);

                    long totalDownloadedByte = 0;
                    // Reads in chunks of up to 10 MB until Read returns 0, writing each chunk as
                    // it arrives.
                    byte[] bArr = new byte[1024 * 1024 * 10];
                    int size = s.Read(bArr, 0, bArr.Length);
                    while (size > 0)
                    {
                        totalDownloadedByte = size + totalDownloadedByte;
                        stream.Write(bArr, 0, size);
                        size = s.Read(bArr, 0, bArr.Length);
                    }

                    stream.Close();
                    s.Close();
                }
                catch (Exception eX)
                {
                    // Network or file errors are logged here and not rethrown, so the caller goes
                    // on as if nothing was saved.
                    Log.SaveLogByError(string.Format("ImageDownByImageUrl 图片下载失败,错误：{0}", eX.ToString()));
                }
            }
            catch { }
        }
        #endregion	
    }
}

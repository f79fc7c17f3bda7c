using DrasaRia.Common;
using DrasaRia.TLog;
using System;
using System.Data;
using System.IO;
using System.Net;

namespace DrasaRia.API
{
    /// <summary>
    /// 云端图片下载：a relative link is read from the login token's apos_image_download address,
    /// a link starting with "http" as it stands.
    /// </summary>
    public class ImageUploading
    {
        /// <summary>
        /// 图片转Base64
        /// </summary>
        public static string ImgToBase64String(string path)
        {
            try
            {
                return Convert.ToBase64String(File.ReadAllBytes(path));
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"图片转Base64失败,错误：{ex.ToString()}");
                return string.Empty;
            }
        }

        /// <summary>
        /// 下载Logo和登录背景图，文件名取链接最后一段
        /// </summary>
        public static void DownYunLogobyPath(string logoUrl, string loginUrl)
        {
            string path = Utils.GetYunLoginImgPath();
            foreach (string url in new string[] { logoUrl, loginUrl })
            {
                if (!string.IsNullOrEmpty(url))
                {
                    string[] strArr = url.Split('/');
                    DownFile(url, path + "\\" + strArr[strArr.Length - 1]);
                }
            }
        }

        /// <summary>
        /// 下载副屏广告素材
        /// </summary>
        public static void DownYunScreenPosterUrl(string url, string name)
        {
            string path = Utils.GetYunScreenPosterPath();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            DownFile(url, path + "\\" + name);
        }

        /// <summary>
        /// 下载小票打印图片，返回本地文件，失败返回空
        /// </summary>
        public static string DownYunPrintImage(string url, string name)
        {
            string file = Utils.GetYunPrintImagePath() + "\\" + name;
            return DownFile(url, file) ? file : string.Empty;
        }

        /// <summary>
        /// 下载商品图片（LastDate为空时全部重新下载）
        /// </summary>
        public static void DownYunImage(string storeId, string lastTime, string tradeType, bool onlyDownZjImg)
        {
            DownItemImages(BLLMaster.GetItemImageByUpdate(storeId, lastTime, tradeType, onlyDownZjImg), false);
        }

        /// <summary>
        /// 下载没有手动同步过的商品图片，本地已有的跳过
        /// </summary>
        public static void DownYunImageByUpdateStoreIdNo(string storeId, string tradeType)
        {
            DownItemImages(BLLMaster.GetItemImageByUpdateNo(storeId, tradeType), true);
        }

        /// <summary>
        /// 下载门店全部商品图片，本地已有的跳过
        /// </summary>
        public static void ImageDown(string storeId)
        {
            DownItemImages(BLLMaster.GetItemImageByUpdate(storeId, null, null, false), true);
        }

        /// <summary>
        /// 按图片路径补商品图片名称
        /// </summary>
        public static void UpdateImageNameByItem()
        {
            DrasaRia.ItemManage.BLL.ItemBLL.getInstance().UpdateBatchImageName();
        }

        /// <summary>
        /// Saves each row's ImageUrl under the item image folder as ImageName, or, when the row has
        /// no name yet, as the text after the last '/' (the name UpdateImageNameByItem fills in).
        /// </summary>
        private static void DownItemImages(DataTable dt, bool skipExisting)
        {
            string path = Utils.GetItemImagePath();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            foreach (DataRow dr in dt.Rows)
            {
                string url = dr["ImageUrl"] + "";
                string name = dr["ImageName"] + "";
                if (string.IsNullOrEmpty(url))
                {
                    continue;
                }
                if (string.IsNullOrEmpty(name))
                {
                    name = url.Substring(url.LastIndexOf('/') + 1);
                }
                string file = path + "\\" + name;
                if (name.Length == 0 || (skipExisting && File.Exists(file)))
                {
                    continue;
                }
                DownFile(url, file);
            }
        }

        private static bool DownFile(string url, string file)
        {
            try
            {
                if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    string baseUrl = APICommonData.GetInstance().loginToken.apos_image_download;
                    if (string.IsNullOrEmpty(baseUrl))
                    {
                        return false;
                    }
                    url = baseUrl.TrimEnd('/') + "/" + url.TrimStart('/');
                }
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, file);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"图片下载失败:{url},错误：{ex.ToString()}");
                return false;
            }
        }
    }
}

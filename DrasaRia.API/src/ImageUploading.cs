/*
 * Moves images and other files between local folders and the cloud. Every download goes through
 * DownFile, which joins a relative link onto the login token's image address and saves it with
 * WebClient. Item image downloads take rows from BLLMaster and pass through DownItemImages, which
 * derives file names and can skip files already present. Uploads send each local file as Base64
 * through UploadFile, and UploadRows writes the returned cloud path back to the SQLite row only
 * when the upload succeeded. A failed download or a rejected upload is logged and reported as
 * false, null or an empty string.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.SQLite;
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
            // The whole file is read into memory at once; for example, 3 bytes become a
            // 4-character string.
            try
            {
                return Convert.ToBase64String(File.ReadAllBytes(path));
            }
            catch (Exception ex)
            {
                // An unreadable file gives an empty string, so UploadFile still posts the request
                // with an empty file field.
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
                // A null or empty link is skipped, and the other link is still downloaded.
                if (!string.IsNullOrEmpty(url))
                {
                    // The saved name is the text after the last '/', so ".../img/logo.png" is
                    // saved as logo.png.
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
            // WebClient.DownloadFile throws when the target folder is missing, so the folder is
            // created first.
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
            // The caller gets the local path only when DownFile reports success, so an empty
            // string means nothing was saved.
            return DownFile(url, file) ? file : string.Empty;
        }

        /// <summary>
        /// 下载商品图片（LastDate为空时全部重新下载）
        /// </summary>
        public static void DownYunImage(string storeId, string lastTime, string tradeType, bool onlyDownZjImg)
        {
            // skipExisting is false here, so files already on disk are downloaded again and
            // overwritten.
            DownItemImages(BLLMaster.GetItemImageByUpdate(storeId, lastTime, tradeType, onlyDownZjImg), false);
        }

        /// <summary>
        /// 下载没有手动同步过的商品图片，本地已有的跳过
        /// </summary>
        public static void DownYunImageByUpdateStoreIdNo(string storeId, string tradeType)
        {
            // Files already in the item image folder are left untouched.
            DownItemImages(BLLMaster.GetItemImageByUpdateNo(storeId, tradeType), true);
        }

        /// <summary>
        /// 下载门店全部商品图片，本地已有的跳过
        /// </summary>
        public static void ImageDown(string storeId)
        {
            // Passes null for the time and trade type, which DownYunImage takes from its caller,
            // and skips files already present.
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
        /// 上传门店Logo/登录背景图（登录图片目录下的fileName）
        /// </summary>
        public static bool UpdateLogoImage(string storeId, string fileName)
        {
            // The file must already be in the login image folder. Only success is reported; the
            // returned cloud path is discarded.
            return UploadFile(storeId, Utils.GetYunLoginImgPath() + "\\" + fileName, fileName, "logo") != null;
        }

        /// <summary>
        /// 上传商品图片：未上传到图片服务器的图片，成功后记下云端路径并置 IsImageServer=1
        /// </summary>
        public static void UpdateImage(string storeId)
        {
            // IFNULL makes a null IsImageServer count as 0 and a null ImageName count as empty. As
            // a result, never-marked rows are picked and nameless rows are not.
            DataTable dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet("SELECT Id,ImageName FROM pos_itemimage WHERE StoreId=@StoreId AND IsDelete=0 AND IFNULL(IsImageServer,0)=0 AND IFNULL(ImageName,'')<>''",
                new[] { new SQLiteParameter("@StoreId", storeId) }).Tables[0];
            // On success IsImageServer becomes 1, so this select no longer picks the row up. A
            // failed row stays selectable for the next run.
            UploadRows(storeId, dt, "item", "UPDATE pos_itemimage SET ImageUrl=@ImageUrl,IsImageServer=1,IsUpload=0 WHERE Id=@Id");
        }

        /// <summary>
        /// 上传商品规格图片：图片路径还不在本门店云端目录下的规格图片
        /// </summary>
        public static void UpdateImageSpecification(string storeId)
        {
            // A row is picked while its ImageUrl does not start with '/'+storeId+'/'. For store
            // 12, "/12/a.jpg" is skipped, while a null url or "/99/a.jpg" is picked.
            DataTable dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet("SELECT Id,ImageName FROM pos_itemspu_image WHERE StoreId=@StoreId AND IsDelete='0' AND IFNULL(ImageName,'')<>'' AND IFNULL(ImageUrl,'') NOT LIKE '/' || @StoreId || '/%'",
                new[] { new SQLiteParameter("@StoreId", storeId) }).Tables[0];
            // No server flag is set for these rows, so only the new ImageUrl decides whether the
            // next run selects them again.
            UploadRows(storeId, dt, "itemspu", "UPDATE pos_itemspu_image SET ImageUrl=@ImageUrl,IsUpload=0 WHERE Id=@Id");
        }

        /// <summary>
        /// 下载AI商品语音(mp3)：voicePath为语音服务地址，voiceType为发音人，ysVoice为语速
        /// </summary>
        public static void AiImageDown(string itemName, string voiceType, string voiceName, string voicePath, int ysVoice)
        {
            // Without a service address nothing is requested; the miss is only logged.
            if (string.IsNullOrEmpty(voicePath))
            {
                Log.SaveLogByError("下载语音包失败:语音链接为空");
                return;
            }
            string path = Utils.GetAiItemVoiceMp3Path();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // The query is appended with '?' or '&' depending on whether voicePath already has
            // one, so "V" gives "V?name=…" and "V?k=1" gives "V?k=1&name=…". Only the name and the
            // text are escaped, and a null itemName makes EscapeDataString throw.
            string url = string.Format("{0}{1}name={2}&text={3}&voiceType={4}&speed={5}", voicePath, voicePath.Contains("?") ? "&" : "?",
                Uri.EscapeDataString(voiceName ?? ""), Uri.EscapeDataString(itemName), voiceType, ysVoice);
            // The unescaped item name becomes the file name, and an existing mp3 with that name is
            // overwritten.
            DownFile(url, path + "\\" + itemName + ".mp3");
        }

        /// <summary>
        /// 获取云端副屏广告素材（downloadTime之后变更的）
        /// </summary>
        public static ResultModel<ResultComDataBinDing> GetYunScreenPoster(string storeId, string downloadTime)
        {
            ResultModel<ResultComDataBinDing> rm = new ResultModel<ResultComDataBinDing>();
            // Uri.EscapeDataString throws on null, so downloadTime must not be null.
            ResultModel<string> result = InvokingAPI.HttpGet(string.Format("{0}/api/posStoreAdvert/getScreenPoster?storeId={1}&lastUpdateTime={2}",
                APICommonData.GetInstance().HttpURLYunExchange, storeId, Uri.EscapeDataString(downloadTime)), APICommonData.GetInstance().ReqestAuthorization);
            // The result starts as code "1" with the HTTP error text, so a failed call or an empty
            // body ends up unsuccessful.
            rm.Data = new ResultComDataBinDing() { code = "1", msg = result.ErrorMessage };
            if (result.IsSuccess && !string.IsNullOrEmpty(result.Data))
            {
                JObject jsonObj = JObject.Parse(result.Data);
                // Appending "" turns a missing key into an empty string, so a reply without code
                // is treated as a failure.
                rm.Data.code = jsonObj["code"] + "";
                rm.Data.msg = jsonObj["msg"] + "";
                rm.Data.data = jsonObj["data"] + "";
            }
            // Success means the cloud's code is exactly "0": a reply with code 0 gives "0" and
            // passes, while any other value fails.
            rm.IsSuccess = rm.Data.code == "0";
            return rm;
        }

        private static void UploadRows(string storeId, DataTable dt, string bizType, string updateSql)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // Appending "" turns a DBNull name into an empty string.
                string name = dr["ImageName"] + "";
                string url = UploadFile(storeId, Utils.GetItemImagePath() + "\\" + name, name, bizType);
                if (url != null)
                {
                    SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(updateSql,
                        new[] { new SQLiteParameter("@ImageUrl", url), new SQLiteParameter("@Id", dr["Id"] + "") });
                }
            }
        }

        /// <summary>
        /// 上传文件到云端(api/upload/file)，成功返回云端路径，失败返回null
        /// </summary>
        private static string UploadFile(string storeId, string file, string fileName, string bizType)
        {
            // Checking the file first avoids an upload request for a file that is not on disk.
            if (!File.Exists(file))
            {
                Log.SaveLogByError($"图片上传失败:文件不存在{file}");
                return null;
            }
            CustUloadImg img = new CustUloadImg() { sellerId = storeId, fileName = fileName, file = ImgToBase64String(file), bizType = bizType };
            ResultModel<string> result = InvokingAPI.HttpPost(string.Format("{0}/api/upload/file", APICommonData.GetInstance().HttpURLYunExchange),
                APICommonData.GetInstance().ReqestAuthorization, new JsonFile<CustUloadImg>().GetJsonString(img), false);
            // A transport failure or an empty body yields null, which callers treat as a failed
            // upload.
            if (!result.IsSuccess || string.IsNullOrEmpty(result.Data))
            {
                Log.SaveLogByError($"图片上传失败:{fileName},{result.ErrorMessage}");
                return null;
            }
            JObject jsonObj = JObject.Parse(result.Data);
            // Any code other than "0", including a missing one, counts as a rejection.
            if (jsonObj["code"] + "" != "0")
            {
                Log.SaveLogByError($"图片上传失败:{fileName},{jsonObj["msg"]}");
                return null;
            }
            // The data value is the cloud path. If data is missing this returns an empty string,
            // which is not null and therefore counts as a success.
            return jsonObj["data"] + "";
        }

        /// <summary>
        /// Saves each row's ImageUrl under the item image folder as ImageName, or, when the row has
        /// no name yet, as the text after the last '/' (the name UpdateImageNameByItem fills in).
        /// </summary>
        private static void DownItemImages(DataTable dt, bool skipExisting)
        {
            // The folder is created once, before the loop, so each DownFile call can write into
            // it.
            string path = Utils.GetItemImagePath();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            foreach (DataRow dr in dt.Rows)
            {
                string url = dr["ImageUrl"] + "";
                string name = dr["ImageName"] + "";
                // Rows without a link are skipped.
                if (string.IsNullOrEmpty(url))
                {
                    continue;
                }
                if (string.IsNullOrEmpty(name))
                {
                    // An example: "/img/12/apple.jpg" gives "apple.jpg". A link with no '/' gives
                    // LastIndexOf -1, so the whole link becomes the name.
                    name = url.Substring(url.LastIndexOf('/') + 1);
                }
                string file = path + "\\" + name;
                // A link ending in '/' leaves an empty name and is skipped.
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
                // The test ignores case, so "HTTP" and "https" prefixes both count as absolute
                // links.
                if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    // A missing loginToken throws here, which is caught and logged, and the method
                    // returns false.
                    string baseUrl = APICommonData.GetInstance().loginToken.apos_image_download;
                    if (string.IsNullOrEmpty(baseUrl))
                    {
                        return false;
                    }
                    // The join leaves exactly one '/' at the seam: base "B/" with link "/a/b.jpg"
                    // gives "B/a/b.jpg".
                    url = baseUrl.TrimEnd('/') + "/" + url.TrimStart('/');
                }
                using (WebClient client = new WebClient())
                {
                    // An existing file with the same name is overwritten, and any network or disk
                    // error goes to the catch.
                    client.DownloadFile(url, file);
                }
                return true;
            }
            catch (Exception ex)
            {
                // The logged url is the joined link, not the row's original value.
                Log.SaveLogByError($"图片下载失败:{url},错误：{ex.ToString()}");
                return false;
            }
        }
    }
}

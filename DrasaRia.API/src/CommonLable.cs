/*
 * Moves label template archives between the local Reports folder and an Aliyun OSS bucket, and
 * fetches label template lists and sizes from the cloud exchange service. GetToken gets temporary
 * OSS credentials as an AIImgUpload. Callers pass that object to UploadLabel, DownLableFileYun and
 * DownLableYun, and each of them builds its own OssClient from it. An upload zips one local file
 * and puts it under a per-store key prefix. Listing turns the store's .zip keys into name/value
 * pairs. A download saves each zip, moves an existing template of the same name into label_back,
 * checks every entry path with GetPathInFolder and extracts. A fileType of "PreLabel" switches the
 * local paths to the PreReports subfolder, and the HTTP requests go through InvokingAPI.HttpGet.
 */
using Aliyun.OSS;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DrasaRia.API
{
    /// <summary>
    /// Only the static instance and msg fields carry state, so every caller that goes through
    /// GetInstance shares them.
    /// </summary>
    public class CommonLable
    {
        private static CommonLable instance = null;
        private CommonLable()
        {
        }
        /// <summary>
        /// Creates the single instance on the first call and returns that same object on every
        /// later call; the private constructor makes this the only way to get one.
        /// </summary>
        public static CommonLable GetInstance()
        {
            if (instance == null)
            {
                instance = new CommonLable();
            }
            return instance;
        }

        #region 上传标签模板 方法
        /// <summary>
        /// Requests temporary OSS credentials and copies the reply's fields into an AIImgUpload. An
        /// HTTP failure leaves Data null, with the transport error in ErrorMessage. An empty body
        /// gives code "2". A body that fails to parse or lacks any of the ten fields read gives
        /// code "1" with the exception text in msg. Otherwise every field holds the reply's string
        /// value.
        /// </summary>
        public ResultModel<AIImgUpload> GetToken()
        {
            ResultModel<AIImgUpload> resultJson = new ResultModel<AIImgUpload>();
            ResultModel<string> tempResultJson = new ResultModel<string>();
            try
            {
                string sUrl = APICommonData.GetInstance().HttpURLYunExchange;
                // Without a login token no request is made, and the method returns null rather
                // than resultJson, so callers must handle a null result as well as a failed one.
                if (APICommonData.GetInstance().loginToken == null)
                {
                    Log.SaveLogByError("获取AI上传图片Key,GetToken() 获取token失败.");
                    resultJson.ErrorMessage = "请求url为空.";
                    return null;
                }
                // The shown HttpGet always returns a result object, even when the request fails,
                // so IsSuccess can be read straight away.
                tempResultJson = InvokingAPI.HttpGet($"{sUrl}/comm/alioss/getToken", APICommonData.GetInstance().ReqestAuthorization);
                resultJson.IsSuccess = tempResultJson.IsSuccess;

                AIImgUpload mAIImgUpload = null;
                if (tempResultJson != null && tempResultJson.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(tempResultJson.Data))
                    {
                        try
                        {
                            // Each indexer below returns null for a missing property, and the
                            // ToString call then throws. That lands in the catch and marks the
                            // reply code "1", while fields read before the missing one keep their
                            // values.
                            JObject jsonObj = JObject.Parse(tempResultJson.Data);
                            if (jsonObj != null)
                            {
                                mAIImgUpload = new AIImgUpload();
                                mAIImgUpload.SecurityToken = jsonObj["SecurityToken"].ToString();
                                mAIImgUpload.server = jsonObj["server"].ToString();
                                mAIImgUpload.expireMillSeconds = jsonObj["expireMillSeconds"].ToString();
                                mAIImgUpload.code = jsonObj["code"].ToString();
                                mAIImgUpload.data = jsonObj["data"].ToString();
                                mAIImgUpload.AccessKeyId = jsonObj["AccessKeyId"].ToString();
                                mAIImgUpload.AccessKeySecret = jsonObj["AccessKeySecret"].ToString();
                                mAIImgUpload.Expiration = jsonObj["Expiration"].ToString();
                                mAIImgUpload.type = jsonObj["type"].ToString();
                                mAIImgUpload.StatusCode = jsonObj["StatusCode"].ToString();
                            }
                        }
                        catch (Exception e)
                        {
                            // The object is still null here when JObject.Parse itself threw, so a
                            // fresh one is made to carry the error code.
                            if (mAIImgUpload == null)
                            {
                                mAIImgUpload = new AIImgUpload();
                            }
                            mAIImgUpload.code = "1";
                            mAIImgUpload.msg = e.Message;
                        }
                    }
                    else
                    {
                        mAIImgUpload = new AIImgUpload();
                        mAIImgUpload.code = "2";
                        mAIImgUpload.data = "";
                        mAIImgUpload.msg = tempResultJson.ErrorMessage;
                    }
                }
                resultJson.Data = mAIImgUpload;

                // Passes on Send's failure reason; on success it is empty, and
                // resultJson.ErrorMessage keeps whatever it already held.
                if (!string.IsNullOrEmpty(tempResultJson.ErrorMessage))
                {
                    resultJson.ErrorMessage = tempResultJson.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                // Any other exception is only logged, and the partly filled resultJson is still
                // returned.
                Log.SaveLogByError("获取AI上传图片Key失败:" + ex.Message);
            }

            return resultJson;
        }

        /// <summary>
        /// Shared static text that UploadLabel returns when it fails; each failure overwrites it
        /// with that failure's message.
        /// </summary>
        private static string msg = "上传成功";

        /// <summary>
        /// Zips one label file from Reports (or Reports\PreReports for "PreLabel") into
        /// &lt;sysStoreCode&gt;_&lt;labelName&gt;.zip beside it, then hands it to UploadLableYun,
        /// which uploads the zip and deletes it. Example: store "S01", label "Price" and file
        /// "Price.grf" give Reports\S01_Price.zip, holding the single entry Price.grf. Returns
        /// UploadLableYun's message, an empty string when the folder does not exist, or the
        /// exception text.
        /// </summary>
        public string UploadLabel(AIImgUpload labelUpload, string sysStoreCode, string labelFileName, string labelName, string fileType)
        {
            try
            {
                string upMsg = string.Empty;
                string  path = Application.StartupPath + "\\Reports";
                if (fileType == "PreLabel")
                {
                    path = Application.StartupPath + "\\Reports\\PreReports";
                }

                if (Directory.Exists(path))
                {
                    string storeCode = sysStoreCode;
                    // rarName is both the local zip's base name and the last part of the OSS key
                    // that UploadLableYun builds.
                    string rarName = storeCode + "_" + labelName;
                    string uploadFileName = path + "\\" + labelFileName;
                    string labelZipFile = path + "\\" + rarName + ".zip";
                    // A leftover zip from an earlier run is removed first, because
                    // ZipArchiveMode.Create cannot open a file that already exists.
                    if (File.Exists(labelZipFile))
                    {
                        File.Delete(labelZipFile);
                    }
                    if (File.Exists(labelZipFile))
                    {
                        upMsg = UploadLableYun(labelUpload, rarName, storeCode, fileType);
                    }
                    else
                    {
                        // The entry is stored under labelFileName alone, without any folder path,
                        // so extraction in DownLableYun drops it straight into the target folder.
                        using (var archive = ZipFile.Open(labelZipFile, ZipArchiveMode.Create))
                        {
                            archive.CreateEntryFromFile(uploadFileName, labelFileName);
                            archive.Dispose();

                            upMsg = UploadLableYun(labelUpload, rarName, storeCode, fileType);
                        }
                    }
                }
                return upMsg;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("标签模板上传失败:" + ex.Message);
                msg = "标签模板上传失败:" + ex.Message;
                return msg;
            }
        }

        //上传所有的标签       
        private string UploadLableYun(AIImgUpload labelUpload, string rarName, string sSyStoreCode, string fileType)
        {
            // Uploads the zip that UploadLabel built to bucket aibaoimage under
            // aibaolabel/ysy/<store>/<rarName>.zip. It first writes the store's folder marker if
            // nothing exists under that prefix. The local path must match the one UploadLabel
            // used, so the same "PreLabel" switch appears here. The local zip is deleted only
            // after PutObject returns; on any error it stays on disk and the error text is
            // returned.
            string sUrl = labelUpload.server;
            string accessKeyId = labelUpload.AccessKeyId;
            string accessKeySecret = labelUpload.AccessKeySecret;
            string securityToken = labelUpload.SecurityToken;
            string sPath = Application.StartupPath;
            string bucketName = "aibaoimage";
            string object_key = "aibaolabel/ysy/" + sSyStoreCode + "/" + rarName + ".zip";
            string uploadFileName = sPath + "\\Reports\\" + rarName + ".zip";
            if (fileType == "PreLabel")
            {
                uploadFileName = sPath + "\\Reports\\PreReports\\" + rarName + ".zip";
            }

            OssClient client = new OssClient(sUrl, accessKeyId, accessKeySecret, securityToken);
            try
            {
                // ExistsFolder also answers false on any listing error, so a failed check leads to
                // an attempt to write the marker, whose own errors are only logged.
                if (!ExistsFolder(bucketName, client, sSyStoreCode))
                {
                    CreateFolder(bucketName, client, sSyStoreCode);
                }
                client.PutObject(bucketName, object_key, uploadFileName);
                if (File.Exists(uploadFileName))
                {
                    File.Delete(uploadFileName);
                }
                return "标签模板上传成功.";
            }
            catch (System.Exception ex)
            {
                Log.SaveLogByError("标签模板上传失败:" + ex.Message);
                return "标签模板上传失败:" + ex.Message;
            }
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        private void CreateFolder(string bucketName, OssClient client, string folder)
        {
            try
            {
                // A zero-length object whose key ends in "/" serves as the folder marker. Failures
                // are logged and swallowed, so the upload that follows still goes ahead.
                folder = "aibaolabel/ysy/" + folder + "/";
                client.PutObject(bucketName, folder, new MemoryStream());
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("创建OSS文件夹失败:" + ex.Message);
            }

        }
        /// <summary>
        /// 获取OSS文件夹
        /// </summary>
        private bool ExistsFolder(string bucketName, OssClient client, string folder)
        {
            try
            {
                // MaxKeys 1 is enough, because any object under the prefix, marker or real file,
                // shows the folder exists. An exception counts as not existing.
                ListObjectsRequest request = new ListObjectsRequest(bucketName)
                {
                    Prefix = "aibaolabel/ysy/" + folder + "/",
                    MaxKeys = 1
                };

                if (client.ListObjects(request).ObjectSummaries.Count() > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Lists every .zip object under the store's prefix and turns each into a DictionaryEntry.
        /// Value is the file name, and Key is the part after the first underscore with its last
        /// four characters replaced by ".grf". Returns an empty list when no key yields a usable
        /// pair, and null when the prefix holds no objects at all or the listing throws.
        /// </summary>
        public List<DictionaryEntry> DownLableFileYun(AIImgUpload labelUpload, string downStoreCode)
        {
            string sUrl = labelUpload.server;
            string accessKeyId = labelUpload.AccessKeyId;
            string accessKeySecret = labelUpload.AccessKeySecret;
            string securityToken = labelUpload.SecurityToken;
            string bucketName = "aibaoimage";

            OssClient client = new OssClient(sUrl, accessKeyId, accessKeySecret, securityToken);
            try
            {
                // Marker "0" starts the listing after that key, and MaxKeys 2 returns at most two
                // objects per call, so the loop below pages through NextMarker until IsTruncated
                // is false.
                ListObjectsRequest request = new ListObjectsRequest(bucketName)
                {
                    Prefix = "aibaolabel/ysy/" + downStoreCode + "/",
                    Marker = "0",
                    MaxKeys = 2
                };
                List<OssObjectSummary> ossObjectSummarys = new List<OssObjectSummary>();
                ObjectListing result = client.ListObjects(request);
                if (result.ObjectSummaries != null && result.ObjectSummaries.Count() > 0)
                {

                    foreach (var item in result.ObjectSummaries)
                    {
                        // Keeps keys that contain ".zip", which drops the folder marker ending in
                        // "/". Null or empty keys are kept here but skipped at the mapping step
                        // below.
                        if (item.Key == null || string.IsNullOrEmpty(item.Key) || item.Key.Contains(".zip"))
                        {
                            ossObjectSummarys.Add(item);
                        }
                    }

                    // Each further page reuses the same request with Marker moved to NextMarker,
                    // and applies the same filter as the first page.
                    while (result.IsTruncated)
                    {
                        request.Marker = result.NextMarker;
                        result = client.ListObjects(request);
                        foreach (var item in result.ObjectSummaries)
                        {
                            if (item.Key == null || string.IsNullOrEmpty(item.Key) || item.Key.Contains(".zip"))
                            {
                                ossObjectSummarys.Add(item);
                            }
                        }
                    }

                    List<DictionaryEntry> lstmTemplateLabelSettings = new List<DictionaryEntry>();
                    if (ossObjectSummarys != null && ossObjectSummarys.Count > 0)
                    {
                        for (int i = 0; i < ossObjectSummarys.Count; i++)
                        {
                            DictionaryEntry labelItem = new DictionaryEntry();
                            if (!string.IsNullOrEmpty(ossObjectSummarys[i].Key) && ossObjectSummarys[i].Key.Contains("/"))
                            {
                                int matchs = 3;
                                // The quantified lookbehind is zero-width, so the split happens
                                // just after every "/" and each piece keeps its trailing slash.
                                // Example: "aibaolabel/ysy/S01/S01_Price.zip" splits into
                                // "aibaolabel/", "ysy/", "S01/" and "S01_Price.zip", and index 3
                                // is the file name.
                                string pattern = "(?<=/){" + matchs + "}";
                                string[] tempArr = Regex.Split(ossObjectSummarys[i].Key, pattern);
                                if (tempArr != null && tempArr.Length > 1)
                                {
                                    string labelValue = tempArr[3];
                                    if (!string.IsNullOrEmpty(labelValue))
                                    {
                                        labelItem.Value = labelValue;
                                        if (labelValue.Contains("_"))
                                        {
                                            // Splits on every underscore and takes the second
                                            // piece, which drops the store-code prefix that
                                            // UploadLabel added.
                                            string[] labelValueArr = labelValue.Split('_');
                                            if (labelValueArr != null && labelValueArr.Length > 1)
                                            {
                                                string labelKeyDes = labelValueArr[1];
                                                if (!string.IsNullOrEmpty(labelKeyDes))
                                                {
                                                    // Removes the last four characters, the ".zip"
                                                    // extension in the example above. "Price.zip"
                                                    // becomes "Price" and Key becomes "Price.grf", while
                                                    // Value keeps "S01_Price.zip".
                                                    string labelKeyVal = labelKeyDes.Substring(0, (labelKeyDes.Length) - 4);
                                                    if (!string.IsNullOrEmpty(labelKeyVal))
                                                    {
                                                        labelItem.Key = labelKeyVal + ".grf";
                                                        lstmTemplateLabelSettings.Add(labelItem);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }

                    return lstmTemplateLabelSettings;
                }
            }
            catch (System.Exception ex)
            {
                Log.SaveLogByError("获取标签模板下载列表出错:" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return null;
        }
        //下载标签到本地和复制到配置目录并解压
        public string DownLableYun(AIImgUpload labelUpload, List<OssLabel> lstLabel, string downStoreCode, string fileType)
        {
            // For each label, downloads aibaolabel/ysy/<store>/<LabelName> into Reports (or
            // PreReports for "PreLabel") and moves any existing template named LabelValue into
            // label_back. It then checks every archive entry path, extracts the zip and deletes
            // it. The first failure stops the loop and returns the error text, while labels
            // handled before it stay installed. An empty or null list returns a message without
            // contacting OSS.
            string strMsg = string.Empty;
            if (lstLabel == null || lstLabel.Count <= 0)
            {
                strMsg = "标签模板下载列表为空!";
                return strMsg;
            }

            string sUrl = labelUpload.server;
            string accessKeyId = labelUpload.AccessKeyId;
            string accessKeySecret = labelUpload.AccessKeySecret;
            string securityToken = labelUpload.SecurityToken;
            string sPath = Application.StartupPath;
            string bucketName = "aibaoimage";
            try
            {
                OssClient client = new OssClient(sUrl, accessKeyId, accessKeySecret, securityToken);

                for (int i = 0; i < lstLabel.Count; i++)
                {
                    // LabelName serves as both the OSS key suffix and the local zip file name, and
                    // LabelValue names the template file to back up.
                    string templaceLoadPath = "aibaolabel/ysy/" + downStoreCode + "/" + lstLabel[i].LabelName;   //oss路径
                    // GetPathInFolder throws if LabelName would resolve outside the target folder,
                    // and that aborts the whole batch through the catch below.
                    string templace_Zip_Down = GetPathInFolder(sPath + "\\Reports", lstLabel[i].LabelName);                    //下载到本地路径                    
                    if (fileType == "PreLabel")
                    {
                        templace_Zip_Down = GetPathInFolder(sPath + "\\Reports\\PreReports", lstLabel[i].LabelName);                    //下载到本地路径                    
                    }
                    string templace_Zip_EXtra = sPath + "\\Reports";
                    if (fileType == "PreLabel")
                    {
                        templace_Zip_EXtra = sPath + "\\Reports\\PreReports";
                    }
                    string temlace_Grf_Path = GetPathInFolder(sPath + "\\Reports", lstLabel[i].LabelValue);      //指定地址路径
                    if (fileType == "PreLabel")
                    {
                        temlace_Grf_Path = GetPathInFolder(sPath + "\\Reports\\PreReports", lstLabel[i].LabelValue);      //指定地址路径
                    }

                    GetObjectRequest getObjectRequest = new GetObjectRequest(bucketName, templaceLoadPath);
                    // The object's content is streamed to disk before anything is extracted,
                    // replacing any file of that name.
                    using (var ossObject = client.GetObject(getObjectRequest))
                    {
                        using (var fileStream = File.Create(templace_Zip_Down))
                        {
                            ossObject.Content.CopyTo(fileStream);
                        }
                    }

                    //如果存在模板将之前模板复制到指定备份文件
                    if (File.Exists(temlace_Grf_Path))
                    {
                        // The backup goes to label_back under the same base folder, and copying
                        // with overwrite keeps only the newest backup of each name. Deleting the
                        // original clears the way for extraction, which fails when a target file
                        // already exists.
                        string temlace_Grf_Path_ForWord = sPath + "\\Reports\\label_back";
                        if (fileType == "PreLabel")
                        {
                            temlace_Grf_Path_ForWord = sPath + "\\Reports\\PreReports\\label_back";
                        }
                        string temlace_Grf_Path_Dir = GetPathInFolder(sPath + "\\Reports\\label_back", lstLabel[i].LabelValue);
                        if (fileType == "PreLabel")
                        {
                            temlace_Grf_Path_Dir = GetPathInFolder(sPath + "\\Reports\\PreReports\\label_back", lstLabel[i].LabelValue);
                        }

                        // CreateDirectory is needed only when the backup folder is missing,
                        // because File.Copy does not create directories.
                        if (Directory.Exists(temlace_Grf_Path_ForWord))
                        {
                            File.Copy(temlace_Grf_Path, temlace_Grf_Path_Dir, true);
                            File.Delete(temlace_Grf_Path);
                        }
                        else
                        {
                            Directory.CreateDirectory(temlace_Grf_Path_ForWord);
                            File.Copy(temlace_Grf_Path, temlace_Grf_Path_Dir, true);
                            File.Delete(temlace_Grf_Path);
                        }
                    }

                    // The returned paths are discarded, because the calls run only as a check. An
                    // entry such as "..\x.grf" throws here before ExtractToDirectory writes
                    // anything.
                    using (var zipArchive = ZipFile.OpenRead(templace_Zip_Down))
                    {
                        foreach (var entry in zipArchive.Entries)
                        {
                            GetPathInFolder(templace_Zip_EXtra, entry.FullName);
                        }
                    }
                    // Extracts into the base folder itself, not a subfolder, and fails if any
                    // entry's file already exists there; the zip is deleted only after extraction
                    // succeeds.
                    ZipFile.ExtractToDirectory(templace_Zip_Down, templace_Zip_EXtra);
                    File.Delete(templace_Zip_Down);

                    strMsg = "标签模板下载成功,请重新打开标签模板界面!";
                }
                return strMsg;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("标签模板下载出错:" + ex.Message);
                strMsg = "标签模板下载出错:" + ex.Message;
                return strMsg;
            }
        }
        /// <summary>
        /// Resolves name against folder and rejects any result outside it; the appended backslash
        /// stops "C:\App\Reports2\x" from passing as inside "C:\App\Reports". Example: folder
        /// "C:\App\Reports" with name "..\x.grf" resolves to "C:\App\x.grf", which fails the prefix
        /// test and throws IOException. A rooted name replaces the folder in Path.Combine and is
        /// rejected the same way unless it lies inside. A null name yields the folder itself.
        /// </summary>
        private static string GetPathInFolder(string folder, string name)
        {
            string basePath = Path.GetFullPath(folder).TrimEnd('\\') + "\\";
            string fullPath = Path.GetFullPath(Path.Combine(basePath, name ?? string.Empty));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("标签模板路径无效:" + name);
            }
            return fullPath;
        }
        /// <summary>
        /// Zips the contents of folderPath into zipPath at CompressionLevel.Optimal, without the
        /// folder itself as a root entry, after creating zipPath's parent directory. The
        /// DirectoryInfo is built on the zip path only to reach its parent. Every exception is
        /// swallowed, so a caller can tell a failure only by checking for the file.
        /// </summary>
        private void CompressDirectoryZip(string folderPath, string zipPath)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(zipPath);
                if (di.Parent != null)
                {
                    di = di.Parent;
                }
                if (!di.Exists)
                {
                    di.Create();
                }
                ZipFile.CreateFromDirectory(folderPath, zipPath, CompressionLevel.Optimal, false);
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// 请求云端标签模板类型列表 方法
        /// </summary>
        public ResultModel<ResultComData> GetYunLabelTemplateList(string strWhere)
        {
            // strWhere is appended unchanged after "?". A reply containing the maintenance notice
            // becomes code "1" with that notice as msg. A parse error, or a paging field that
            // GetResultComData cannot parse, becomes code "1" with empty records. An empty base
            // URL returns null instead of resultJson.
            ResultModel<string> tempResultJson = new ResultModel<string>();
            ResultModel<ResultComData> resultJson = new ResultModel<ResultComData>();
            string sUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(sUrl))
            {
                resultJson.IsSuccess = false;
                resultJson.ErrorMessage = "请求url为空.";
                return null;
            }
            tempResultJson = InvokingAPI.HttpGet($"{sUrl}/comm/apiDomain/selectLabelTemplateWin?{strWhere}", APICommonData.GetInstance().ReqestAuthorization);
            resultJson.IsSuccess = tempResultJson.IsSuccess;

            ResultComData resultComData = null;
            if (tempResultJson != null && tempResultJson.IsSuccess && tempResultJson.Data != null)
            {
                string result = tempResultJson.Data ?? "";
                if (!string.IsNullOrEmpty(result))
                {
                    if (result.Contains("系统维护中，请稍后"))
                    {
                        resultComData = new ResultComData();
                        resultComData.code = "1";
                        resultComData.records = "";
                        resultComData.msg = "系统维护中，请稍后";
                        Log.SaveLogByError("系统维护中，请稍后");
                    }
                    else
                    {
                        try
                        {
                            JObject jsonObj = JObject.Parse(tempResultJson.Data);
                            if (jsonObj != null)
                            {
                                resultComData = GetResultComData(jsonObj);
                            }

                        }
                        catch (Exception ex)
                        {
                            resultComData = new ResultComData();
                            resultComData.code = "1";
                            resultComData.records = "";
                            Log.SaveLogByError(ex.Message);
                        }
                    }
                }
            }
            resultJson.Data = resultComData;

            if (!string.IsNullOrEmpty(tempResultJson.ErrorMessage))
            {
                resultJson.ErrorMessage = tempResultJson.ErrorMessage;
            }

            return resultJson;
        }

        /// <summary>
        /// 获取模板对应尺寸 方法
        /// </summary>
        public ResultModel<string> GetTemplateSizeList(string strWhere)
        {
            // Uses the same request pattern as GetYunLabelTemplateList, but returns the reply body
            // as raw text in Data. The maintenance notice leaves Data null, and an empty base URL
            // returns null.
            ResultModel<string> tempResultJson = new ResultModel<string>();
            ResultModel<string> resultJson = new ResultModel<string>();
            string sUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(sUrl))
            {
                resultJson.IsSuccess = false;
                resultJson.ErrorMessage = "请求url为空.";
                return null;
            }
            tempResultJson = InvokingAPI.HttpGet($"{sUrl}/comm/apiDomain/getWinShelfLabelTemplateSizes?{strWhere}", APICommonData.GetInstance().ReqestAuthorization);
            resultJson.IsSuccess = tempResultJson.IsSuccess;

            string resultComData = null;
            if (tempResultJson != null && tempResultJson.IsSuccess && tempResultJson.Data != null)
            {
                string result = tempResultJson.Data ?? "";
                if (!string.IsNullOrEmpty(result))
                {
                    if (result.Contains("系统维护中，请稍后"))
                    {
                        Log.SaveLogByError("系统维护中，请稍后");
                    }
                    else
                    {
                        try
                        {
                            resultComData = result;
                        }
                        catch (Exception ex)
                        {
                            Log.SaveLogByError(ex.Message);
                        }
                    }
                }
            }
            resultJson.Data = resultComData;

            if (!string.IsNullOrEmpty(tempResultJson.ErrorMessage))
            {
                resultJson.ErrorMessage = tempResultJson.ErrorMessage;
            }

            return resultJson;
        }

        /// <summary>
        /// Fills the paging fields only when the reply has a "total" property. int.Parse throws on
        /// a missing or non-numeric value, and that exception reaches the caller's catch. The
        /// records text decides the code: more than two characters counts as data ("0"), so an
        /// empty JSON array "[]" gives "1". With no records at all, the reply's "msg" is copied.
        /// </summary>
        private static ResultComData GetResultComData(JObject jsonObj)
        {
            ResultComData PhoItem = new ResultComData();
            if (jsonObj.Property("total") != null)
            {
                PhoItem.current = int.Parse(jsonObj["current"].ToString());
                PhoItem.pages = int.Parse(jsonObj["pages"].ToString());
                PhoItem.size = int.Parse(jsonObj["size"].ToString());
                PhoItem.total = int.Parse(jsonObj["total"].ToString());
                PhoItem.records = (jsonObj["records"] + "").Trim();
            }
            if (!string.IsNullOrEmpty(PhoItem.records))
            {
                if (PhoItem.records.Length > 2)
                {
                    PhoItem.code = "0";
                }
                else
                {
                    PhoItem.code = "1";
                }
            }
            else
            {
                PhoItem.code = "1";
                PhoItem.msg = jsonObj["msg"] + "";
            }

            return PhoItem;
        }
    }

    /// <summary>
    /// Holds GetToken's result: server plus AccessKeyId, AccessKeySecret and SecurityToken, which
    /// the upload and download methods pass to OssClient. GetToken itself sets code to "1" or "2",
    /// with msg, on a parse failure or an empty body.
    /// </summary>
    public class AIImgUpload
    {
        public string SecurityToken { get; set; }
        public string server { get; set; }
        public string expireMillSeconds { get; set; }
        public string code { get; set; }
        public string data { get; set; }
        public string AccessKeyId { get; set; }
        public string AccessKeySecret { get; set; }
        public string Expiration { get; set; }
        public string type { get; set; }
        public string StatusCode { get; set; }

        public string errorCode { get; set; }
        public string msg { get; set; }
    }
}

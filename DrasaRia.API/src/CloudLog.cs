/*
 * Packs a POS machine's log files or its local database into a zip and uploads it to an OSS
 * bucket. It also fetches the bucket settings from the cloud API. UploadLogFileToCloud and
 * UploadDBFileToCloud each build paths under the given root folder, add up the sizes of the files
 * they find, and zip those files into the root's Log folder. They pass the zip to
 * UploadLogToCloud, which does the PutObject. Both report the outcome as a string code rather than
 * an exception when files are missing. The zip name is built from the shared APICommonData user
 * id, a yyyyMMdd day and the machine code, and it is also the object key in the bucket.
 * GetOSSCloudConfig reads the settings from the server and stores them through OSSConfigBLL as an
 * OSSConfigMaster, the type the upload methods take.
 */
using DrasaRia.CommonTool;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Aliyun.OSS;
using Aliyun.OSS.Common;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using DrasaRia.TData;
namespace DrasaRia.API
{
    public class CloudLog
    {

        /// <summary>
        /// 上传日志
        /// </summary>
        /// <param name="strRootPath">程序目录 如:c:\quickpos 带日志文件夹</param>
        /// <param name="strPosId">机器码</param>
        /// <param name="Date">日期为空就当天，格式：2023-06-13 </param>
        /// <returns></returns>
        public static string UploadLogFileToCloud(string strRootPath, OSSConfigMaster ossConfig, string strPosId, string Date = null)
        {
            // Running total of the sizes of the day's existing log files; it decides whether there
            // is anything to upload at all.
            long length = 0;
            string strPath = strRootPath;
            string strAPIPathName = "";
            string strErrorPath = "";
            string strErrorPath1 = "";
            string strAPIPath = "";
            string strAPIPath1 = "";
            string strPayPath = "";
            string strPayPath1 = "";
            string strPayPath2 = "";
            string strDatePath = "";
            string strDatePath1 = "";
            string strSocketPath = "";
            string strFilesPath = "";
            bool bReslt = false;
            // Null or an empty string takes today's date; any other value goes to
            // Convert.ToDateTime.
            if (string.IsNullOrEmpty(Date))
            {
                // The zip name doubles as the object key: user id, then the day as yyyyMMdd, then
                // the machine code. For example, user id U1 and machine P9 give
                // U1_Log_<yyyyMMdd>_P9.zip.
                strAPIPathName = string.Format("{0}_Log_{1}_{2}.zip", APICommonData.GetInstance().userId, DateTime.Now.ToString("yyyyMMdd"), strPosId);
                // Logs sit in a month folder: "yyyy-MM" with the hyphen removed gives a six-digit
                // yyyyMM folder name under <root>\Log.
                string dirPath = Path.Combine(strPath, "Log", DateTime.Today.ToString("yyyy-MM").Replace("-", ""));
                strErrorPath = Path.Combine(dirPath, "Error_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                // Besides the base file, a log kind may have numbered follow-on files ending in
                // 01, and in 02 for OnLinePay. Only these fixed names are collected.
                strErrorPath1 = Path.Combine(dirPath, "Error_" + DateTime.Now.ToString("yyyyMMdd") + "01.log");
                strAPIPath = Path.Combine(dirPath, "API_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                strAPIPath1 = Path.Combine(dirPath, "API_" + DateTime.Now.ToString("yyyyMMdd") + "01.log");
                strPayPath = Path.Combine(dirPath, "OnLinePay_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                strPayPath1 = Path.Combine(dirPath, "OnLinePay_" + DateTime.Now.ToString("yyyyMMdd") + "01.log");
                strPayPath2 = Path.Combine(dirPath, "OnLinePay_" + DateTime.Now.ToString("yyyyMMdd") + "02.log");
                strDatePath = Path.Combine(dirPath, "Data_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                strDatePath1 = Path.Combine(dirPath, "Data_" + DateTime.Now.ToString("yyyyMMdd") + "01.log");
                strSocketPath = Path.Combine(dirPath, "Socket_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            }
            else
            {
                // Convert.ToDateTime parses with the current culture and throws FormatException on
                // text it can't read. The exception is not caught here, so it reaches the caller.
                DateTime dt= Convert.ToDateTime(Date);
                strAPIPathName = string.Format("{0}_Log_{1}_{2}.zip", APICommonData.GetInstance().userId, dt.ToString("yyyyMMdd"), strPosId);
                string dirPath = Path.Combine(strPath, "Log", dt.ToString("yyyy-MM").Replace("-", ""));
                strErrorPath = Path.Combine(dirPath, "Error_" + dt.ToString("yyyyMMdd") + ".log");
                strErrorPath1 = Path.Combine(dirPath, "Error_" + dt.ToString("yyyyMMdd") + "01.log");
                strAPIPath = Path.Combine(dirPath, "API_" + dt.ToString("yyyyMMdd") + ".log");
                strAPIPath1 = Path.Combine(dirPath, "API_" + dt.ToString("yyyyMMdd") + "01.log");
                strPayPath = Path.Combine(dirPath, "OnLinePay_" + dt.ToString("yyyyMMdd") + ".log");
                strPayPath1 = Path.Combine(dirPath, "OnLinePay_" + dt.ToString("yyyyMMdd") + "01.log");
                strPayPath2 = Path.Combine(dirPath, "OnLinePay_" + dt.ToString("yyyyMMdd") + "02.log");
                strDatePath = Path.Combine(dirPath, "Data_" + dt.ToString("yyyyMMdd") + ".log");
                strDatePath1 = Path.Combine(dirPath, "Data_" + dt.ToString("yyyyMMdd") + "01.log");
                strSocketPath = Path.Combine(dirPath, "Socket_" + dt.ToString("yyyyMMdd") + ".log");
            }
             
            // Each of the ten paths adds to the total only if the file exists; a missing file adds
            // nothing instead of failing.
            length = 0;
            if (File.Exists(strErrorPath))
            {
                length += new FileInfo(strErrorPath).Length;
            }
            if (File.Exists(strErrorPath1))
            {
                length += new FileInfo(strErrorPath1).Length;
            }
            if (File.Exists(strAPIPath))
            {
                length += new FileInfo(strAPIPath).Length;
            }
            if (File.Exists(strAPIPath1))
            {
                length += new FileInfo(strAPIPath1).Length;
            }
            if (File.Exists(strPayPath))
            {
                length += new FileInfo(strPayPath).Length;
            }
            if (File.Exists(strPayPath1))
            {
                length += new FileInfo(strPayPath1).Length;
            }
            if (File.Exists(strPayPath2))
            {
                length += new FileInfo(strPayPath2).Length;
            }
            if (File.Exists(strDatePath))
            {
                length += new FileInfo(strDatePath).Length;
            }
            if (File.Exists(strDatePath1))
            {
                length += new FileInfo(strDatePath1).Length;
            }
            if (File.Exists(strSocketPath))
            {
                length += new FileInfo(strSocketPath).Length;
            }
            // A total of zero means every candidate file is missing or empty, so nothing is zipped
            // and "1" is returned. The logged message names the day as passed in, or today's
            // yyyyMMdd.
            if (length <= 0)
            {
                Log.SaveLogByError((string.IsNullOrEmpty(Date)? DateTime.Now.ToString("yyyyMMdd") : Date) + "日志不存在");
                return "1";
            }

            // The zip is written into <root>\Log, not the month folder, under the same name used
            // as the object key. All ten paths are handed to CreateZipFile, including any found
            // missing above.
            strFilesPath = Path.Combine(strPath, "Log", strAPIPathName);
            CommonZip.CreateZipFile(new string[]
            {
                strErrorPath,
                strErrorPath1,
                strAPIPath,
                strAPIPath1,
                strPayPath,
                strPayPath1,
                strPayPath2,
                strDatePath,
                strDatePath1,
                strSocketPath
            }, strFilesPath);
            // If no zip file appears, bReslt stays false and the result is "2", the same code as a
            // failed upload.
            if (File.Exists(strFilesPath))
            {
                bReslt = UploadLogToCloud(ossConfig.Endpoint, ossConfig.AccessKeyId, ossConfig.AccessKeySecret, ossConfig.Bucketname, strAPIPathName, strFilesPath);
            }
            if (bReslt)
            {
                // The success entry lists the base file of each of the five log kinds, plus the
                // zip name.
                Log.SaveLogByBusiness(string.Format("上传日志UploadLogToCloud成功,上传文件：{0},{1},{2},{3},{4}  \r\n压缩包名称：{5}", new object[]
               {
                     strErrorPath,
                     strAPIPath,
                     strPayPath,
                     strDatePath,
                     strSocketPath,
                     strAPIPathName
               }));
                return "0";//上传日志成功;
            }
            else
            {
                return "2";//上传日志失败;
            }
        }

        /// <summary>
        /// 上传DB
        /// </summary>
        /// <param name="strRootPath">程序目录 如:c:\quickpos 带日志文件夹</param>
        /// <param name="strPosId">机器码</param>
        /// <returns></returns>
        public static string UploadDBFileToCloud(string strRootPath, OSSConfigMaster ossConfig, string strPosId)
        {
            // Return codes: "0" uploaded, "1" database file missing or empty, "2" too large, "3"
            // zip missing or upload failed. The day in the zip name is always today.
            bool bReslt = false;
            long length = 0;
            string strPath = strRootPath;
            string strAPIPathName = "";
            string strDBPath = "";
            string strFilesPath = "";
            // Same naming as the log zip but with _DB_ in place of _Log_, so the two uploads get
            // different keys for the same user, day and machine.
            strAPIPathName = string.Format("{0}_DB_{1}_{2}.zip", APICommonData.GetInstance().userId, DateTime.Now.ToString("yyyyMMdd"), strPosId);
            strDBPath = Path.Combine(strPath, "AppData", "pos.db");
            strFilesPath = Path.Combine(strPath, "Log", strAPIPathName);
            if (File.Exists(strDBPath))
            {
                length += new FileInfo(strDBPath).Length;
            }
            if (length <= 0)
            {
                Log.SaveLogByError("DB不存在！");
                return "1";
            }
            // The size is cut to whole mebibytes by integer division before the check. A 20.9 MiB
            // file gives 20 and passes, while 21 MiB or more returns "2".
            if ((length / 1024 / 1024) > 20)
            {
                Log.SaveLogByError("DB文件大于20M,不允许上传");
                return "2";
            }
            // The database zip also lands in <root>\Log, next to the log zips.
            CommonZip.CreateZipFile(new string[] { strDBPath }, strFilesPath);
            if (File.Exists(strFilesPath))
            {
                bReslt = UploadLogToCloud(ossConfig.Endpoint, ossConfig.AccessKeyId, ossConfig.AccessKeySecret, ossConfig.Bucketname, strAPIPathName, strFilesPath);
            }
            if (bReslt)
            {
                return "0";//上传DB成功
            }
            else
            {
                return "3";//上传DB失败
            }
        }
        /// <summary>
        /// 上传日志
        /// </summary>
        /// <param name="strEndpoint">目标地域</param>
        /// <param name="strAccessKeyId">访问AKID</param>
        /// <param name="strAccessKeySecret">访问密匙AKSecret</param>
        /// <param name="strBucketname">Bucketname</param>
        /// <param name="strFileName">目标文件名</param>
        /// <param name="strFilePath">本地文件路径</param>
        /// <returns></returns>
        private static bool UploadLogToCloud(string strEndpoint, string strAccessKeyId, string strAccessKeySecret, string strBucketname, string strFileName, string strFilePath)
        {
            // Uploads the local file at strFilePath to the bucket under the key strFileName; both
            // the log and the database uploads go through here. Any exception from PutObject is
            // logged and turned into false, so callers only see a bool.
            bool bResult = false;
            OssClient Client = new OssClient(strEndpoint, strAccessKeyId, strAccessKeySecret);//实例化OssClient
            try
            {
                Client.PutObject(strBucketname, strFileName, strFilePath);
                bResult = true;
                Log.SaveLogByBusiness(string.Format("上传日志UploadLogToCloud:{0},{1},{2}", strBucketname, strFileName, strFilePath));
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("上传云日志失败UploadLogToCloud:" + ex.Message);
            }
            return bResult;
        }
          
        public static ResultModel<string> GetOSSCloudConfig()
        {
            // Asks the cloud exchange for the OSS settings using the stored authorization. When
            // all four fields are non-empty, it saves them as a new OSSConfigMaster. The raw HTTP
            // result is returned either way, so a success here does not mean a configuration was
            // stored.
            ResultModel<string> result = new ResultModel<string>();
             
            string HttpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
            //云授权签名
            string ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet($"{HttpURLYunExchange}/comm/sysParam/getCsyOssLogConfig", ReqestAuthorization);
            if (result != null &&result.IsSuccess)
            {
                // The response body is JSON with the settings as an object under "data"; the
                // bucket name is read from the aposLogBucketname field.
                JObject jobjres = JObject.Parse(result.Data);
                if(jobjres["data"]!=null)
                {
                    var objdata = JObject.Parse(jobjres["data"].ToString());
                    if (objdata != null)
                    {
                         string accesskeyid=objdata["accessKeyId"].ToString();
                        string accesskeysecret = objdata["accessKeySecret"].ToString();
                        string bucketname= objdata["aposLogBucketname"].ToString();
                         string endpoint= objdata["endpoint"].ToString();
                        // All four values must be non-empty. If any is empty, nothing is saved and
                        // no error is raised or logged.
                        if(! string.IsNullOrEmpty(accesskeyid)&&
                            !string.IsNullOrEmpty(accesskeysecret) &&
                            !string.IsNullOrEmpty(bucketname) &&
                            !string.IsNullOrEmpty(endpoint))
                        {
                            OSSConfigMaster oSSConfigMaster = new OSSConfigMaster();
                            oSSConfigMaster.AccessKeyId = accesskeyid;
                            oSSConfigMaster.AccessKeySecret = accesskeysecret;
                            oSSConfigMaster.Endpoint = endpoint;
                            oSSConfigMaster.Bucketname = bucketname;
                            // Define1 and Define2 are filled with a single space rather than left
                            // null.
                            oSSConfigMaster.Define1 = " ";
                            oSSConfigMaster.Define2 = " ";
                            bool bRes = OSSConfigBLL.GetInstance().Add(oSSConfigMaster);
                        }
                    }
                }
            }
            return result;
        }
    }
}

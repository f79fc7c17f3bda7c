/*
 * Downloads AI SDK packages as zip archives over HTTP and unpacks them into fixed local folders.
 * Every method follows the same path: an optional check for files already in place, a WebClient
 * download to a local zip, ZipFile extraction, then deletion of the zip. The CAi and ZL variants
 * add a staging step: they extract into a zipcai subfolder, copy selected files into the
 * application startup folder with overwrite, and then delete the staging tree. Each method returns
 * true only when every step succeeds. Any exception is caught and logged and gives false, so a
 * failure never reaches the caller as a throw.
 */
using System;
using System.IO;
using DrasaRia.TLog;

namespace DrasaRia
{
    public class ABToolAi
    {
        /// <summary>
        /// Returns false in two different cases: when both the model file and the DLL are already
        /// in the startup folder (after a message is shown and logged), and when any step throws.
        /// Callers cannot tell these two cases apart by the result.
        /// </summary>
        public static bool CAiSDKDown()
        {
            bool bRet = false;
            string strAiSDKPath = DrasaRia.Common.Utils.GetAiSDKPath();
            string strJasonPath = DrasaRia.Common.Utils.GetAiSDKPath()+ @"\zipcai";
            string newMode = System.Windows.Forms.Application.StartupPath + @"\AiSDK\zipcai\255.bin";
            string oldModel = System.Windows.Forms.Application.StartupPath + @"\files\model\255.bin";
            string newdll = System.Windows.Forms.Application.StartupPath + @"\AiSDK\zipcai\opencv_world455.dll";
            string olddll = System.Windows.Forms.Application.StartupPath + @"\opencv_world455.dll";
            // The skip needs both files to be present. If only one exists, the whole package is
            // fetched again and both files are overwritten.
            if (File.Exists(oldModel) && File.Exists(olddll))
            {
                Common.DrasaRiaMessageBox.ShowMsg("SDK文件存在,无需下载!");
                Log.SaveLogByBusiness("SDK文件存在,无需下载!");
                return false;
            }
            try
            {
                // The folder has to exist before DownloadFile can write the zip into it.
                if (!Directory.Exists(strAiSDKPath))
                {
                    Directory.CreateDirectory(strAiSDKPath);
                }

                string strUrlFile = "http://downloads.example/pc/PRD/SetupPOS/CAi.zip";
                string strCAiSDKZipPath = DrasaRia.Common.Utils.GetAiSDKPath()+@"\CAi.zip";
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    wc.DownloadFile(strUrlFile, strCAiSDKZipPath);
                }
                // The copies below read from StartupPath\AiSDK\zipcai, so they succeed only when
                // the extracted files land in that folder.
                System.IO.Compression.ZipFile.ExtractToDirectory(strCAiSDKZipPath, strJasonPath);
                File.Delete(strCAiSDKZipPath);
                // Overwrite is true, so a stale model or DLL already in the startup folder is
                // replaced rather than causing an exception.
                File.Copy(newMode, oldModel, true);
                File.Copy(newdll, olddll, true);
                // The recursive delete removes the whole staging tree, extracted files included.
                // It runs only after both copies succeed, so a failed copy leaves the staged files
                // on disk.
                System.IO.Directory.Delete(System.Windows.Forms.Application.StartupPath + @"\AiSDK", true);
                bRet = true;
            }
            catch (Exception ex)
            {
                // Network, extraction, copy and delete failures all end here. A failure after the
                // download can leave the zip on disk.
                bRet = false;
                Log.SaveLogByError(string.Format("下载SDK失败:CAiImageDown():{0}",ex.ToString()));
            }
            return bRet;
        }
        /// <summary>
        /// Makes no check for existing files. The archive is saved at the drive root and unpacked
        /// into a folder of the same base name.
        /// </summary>
        public static bool ASAiSDKDown()
        {
            bool bRet = false;
            string strASAiSDKPath = "D:\\OSAIService";
            try
            {
                string strUrlFile = "http://downloads.example/pc/PRD/SetupPOS/OSAIService.zip";
                string strASAiSDKZipPath = "D:\\OSAIService.zip";
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    wc.DownloadFile(strUrlFile, strASAiSDKZipPath);
                }
                // The zip is deleted only after extraction succeeds, so an extraction failure
                // leaves it in place.
                System.IO.Compression.ZipFile.ExtractToDirectory(strASAiSDKZipPath, strASAiSDKPath);
                File.Delete(strASAiSDKZipPath);
                bRet = true;
            }
            catch (Exception ex)
            {
                bRet = false;
                Log.SaveLogByError(string.Format("下载SDK失败:ASAiSDKDown():{0}", ex.ToString()));
            }
            return bRet;
        }
        /// <summary>
        /// Follows the same steps as ASAiSDKDown with a different archive and target folder. The
        /// variable names are reused from that method.
        /// </summary>
        public static bool YYAiSDKDown()
        {
            bool bRet = false;
            string strASAiSDKPath = "D:\\YtSDK";
            try
            {
                string strUrlFile = "http://downloads.example/pc/PRD/SetupPOS/YtSDK.zip";
                string strASAiSDKZipPath = "D:\\YtSDK.zip";
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    wc.DownloadFile(strUrlFile, strASAiSDKZipPath);
                }
                System.IO.Compression.ZipFile.ExtractToDirectory(strASAiSDKZipPath, strASAiSDKPath);
                File.Delete(strASAiSDKZipPath);
                bRet = true;
            }
            catch (Exception ex)
            {
                bRet = false;
                Log.SaveLogByError(string.Format("下载SDK失败:YYAiSDKDown():{0}", ex.ToString()));
            }
            return bRet;
        }
        /// <summary>
        /// The zip is staged directly in the startup folder and unpacked into its XJAI subfolder.
        /// Nothing is copied or cleaned up beyond deleting the zip.
        /// </summary>
        public static bool XJAiSDKDown()
        {
            bool bRet = false;
            string strAiSDKPath = System.Windows.Forms.Application.StartupPath + @"\XJAI";
            try
            {
                if (!Directory.Exists(strAiSDKPath))
                {
                    Directory.CreateDirectory(strAiSDKPath);
                }

                string strUrlFile = "http://downloads.example/pc/PRD/SetupPOS/XJAI.zip";
                string strXJAiSDKZipPath = System.Windows.Forms.Application.StartupPath +@"\XJAI.zip";
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    wc.DownloadFile(strUrlFile, strXJAiSDKZipPath);
                }
                System.IO.Compression.ZipFile.ExtractToDirectory(strXJAiSDKZipPath, strAiSDKPath);
                File.Delete(strXJAiSDKZipPath);
                bRet = true;
            }
            catch (Exception ex)
            {
                bRet = false;
                Log.SaveLogByError(string.Format("下载SDK失败:XJAiSDKDown():{0}", ex.ToString()));
            }
            return bRet;
        }
        /// <summary>
        /// Runs the same staged sequence as CAiSDKDown, but for two DLLs instead of a model file
        /// and a DLL.
        /// </summary>
        public static bool ZLAiSDKDown()
        {
            bool bRet = false;
            string strAiSDKPath = DrasaRia.Common.Utils.GetAiSDKPath();
            string zipPath = DrasaRia.Common.Utils.GetAiSDKPath() + @"\zipcai";
            string newDLL = System.Windows.Forms.Application.StartupPath + @"\AiSDK\zipcai\craft_cata.dll";
            string oldDLL = System.Windows.Forms.Application.StartupPath + @"\craft_cata.dll";
            string newDLI = System.Windows.Forms.Application.StartupPath + @"\AiSDK\zipcai\tensorflowlite_c.dll";
            string oldDLI = System.Windows.Forms.Application.StartupPath + @"\tensorflowlite_c.dll";
            // As in CAiSDKDown, the download is skipped only when both DLLs are already present.
            if (File.Exists(oldDLL)&&File.Exists(oldDLI))
            {
                Common.DrasaRiaMessageBox.ShowMsg("SDK文件存在,无需下载!");
                Log.SaveLogByBusiness("SDK文件存在,无需下载!");
                return false;
            }
            try
            {
                if (!Directory.Exists(strAiSDKPath))
                {
                    Directory.CreateDirectory(strAiSDKPath);
                }

                string strUrlFile = "http://downloads.example/pc/PRD/SetupPOS/ZLAi.zip";
                string strCAiSDKZipPath = DrasaRia.Common.Utils.GetAiSDKPath() + @"\ZLAi.zip";
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    wc.DownloadFile(strUrlFile, strCAiSDKZipPath);
                }
                System.IO.Compression.ZipFile.ExtractToDirectory(strCAiSDKZipPath, zipPath);
                File.Delete(strCAiSDKZipPath);
                // Both copies overwrite existing files and must finish before the staging tree is
                // deleted.
                File.Copy(newDLL, oldDLL, true);
                File.Copy(newDLI, oldDLI, true);
                System.IO.Directory.Delete(System.Windows.Forms.Application.StartupPath + @"\AiSDK", true);
                bRet = true;
            }
            catch (Exception ex)
            {
                bRet = false;
                Log.SaveLogByError(string.Format("下载SDK失败:ZLAiSDKDown():{0}", ex.ToString()));
            }
            return bRet;
        }
        /// <summary>
        /// A null or empty fileName returns false at once, before any file system access or
        /// message.
        /// </summary>
        public static bool BLSAiSDKDown(string fileName)
        {
            bool bRet = false;
            if(string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            string strAiSDKPath = System.Windows.Forms.Application.StartupPath + @"\ComDll\BLSDll";
            // Only this one DLL decides whether the package counts as already installed.
            if (File.Exists(strAiSDKPath + @"\sdm-ai-sdk.dll"))
            {
                Common.DrasaRiaMessageBox.ShowMsg("SDK文件存在,无需下载!");
                Log.SaveLogByBusiness("SDK文件存在,无需下载!");
                return false;
            }
            try
            {
                if (!Directory.Exists(strAiSDKPath))
                {
                    Directory.CreateDirectory(strAiSDKPath);
                }

                string strUrlFile = "http://downloads.example/pc/PRD/SetupPOS/BLSAi.zip";
                // The zip is written into the same folder it is extracted into, and then deleted
                // from there.
                string strCAiSDKZipPath =strAiSDKPath +@"\BLSAi.zip";
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    wc.DownloadFile(strUrlFile, strCAiSDKZipPath);
                }
                System.IO.Compression.ZipFile.ExtractToDirectory(strCAiSDKZipPath, strAiSDKPath);
                File.Delete(strCAiSDKZipPath);
                bRet = true;
            }
            catch (Exception ex)
            {
                bRet = false;
                Log.SaveLogByError(string.Format("下载SDK失败:BLSAiImageDown():{0}", ex.ToString()));
            }
            return bRet;
        }

        /// <summary>
        /// Makes no check for existing files. It rejects only a null or empty fileName.
        /// </summary>
        public static bool SFAiSDKDown(string fileName)
        {
            bool bRet = false;
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            string strAiSDKPath = System.Windows.Forms.Application.StartupPath+@"\bin";
            try
            {
                if (!Directory.Exists(strAiSDKPath))
                {
                    Directory.CreateDirectory(strAiSDKPath);
                }

                string strUrlFile = "http://downloads.example/pc/PRD/SetupPOS/bin.zip";
                string strCAiSDKZipPath = strAiSDKPath + @"\bin.zip";
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    wc.DownloadFile(strUrlFile, strCAiSDKZipPath);
                }
                // The zip is saved under bin but extracted into the startup folder itself, so the
                // folder layout inside the archive decides where its files end up.
                System.IO.Compression.ZipFile.ExtractToDirectory(strCAiSDKZipPath, System.Windows.Forms.Application.StartupPath);
                File.Delete(strCAiSDKZipPath);
                bRet = true;
            }
            catch (Exception ex)
            {
                bRet = false;
                Log.SaveLogByError(string.Format("下载SDK失败:SFAiSDKDown():{0}", ex.ToString()));
            }
            return bRet;
        }

    }
}

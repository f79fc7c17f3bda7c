/*
 * Prepares the files that a scale download reads, all under the application's startup folder.
 * CreatePluPath makes sure a BarCode folder and a BarCode.txt file exist. It then rewrites
 * dhplupathname.ini next to the executable so that its _PLU_PATH_ line holds the full path of
 * BarCode.txt. GetInstance returns one shared object, created on the first call. CreateFile and
 * DeleteFile are guarded copy and delete helpers, and the path fields hold the same BarCode
 * locations, fixed when that object is built.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DrasaRia.TControl;

namespace DrasaRia.Common
{
    /// <summary>
    /// 目前只单继电子称
    /// </summary>
    public class BarCodeScale
    {
        private static BarCodeScale instance = null;
        /// <summary>
        /// Returns the cached object. Only the first call constructs it, so every caller shares the
        /// path fields set at that moment.
        /// </summary>
        public static BarCodeScale GetInstance()
        {
            if (instance == null)
            {
                instance = new BarCodeScale();
            }
            return instance;
        }

        /// <summary>
        /// Any exception is swallowed, so a failure at one step skips the remaining steps and the
        /// caller gets no sign of it. When flag is false and storeVersionType is exactly
        /// "professional" or "enterprise" (case-sensitive), the Img\ScreenPosterImage folder is
        /// also created.
        /// </summary>
        public void CreatePluPath(bool flag, string storeVersionType)
        {
            try
            {
                string dirPath = "";
                string strPath = "\\BarCode.txt";
                string path = "";
                dirPath = Application.StartupPath + @"\BarCode";
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                path = dirPath + strPath;
                if (!File.Exists(path))
                {
                    File.Create(path);
                }
                // This runs even when BarCode.txt already existed, so the ini is rebuilt on every
                // call.
                CreatePluIniPath(path);
                if (!flag)
                {
                    if ((storeVersionType == "professional") || (storeVersionType == "enterprise"))
                    {
                        string imgdirpath = Application.StartupPath + "\\Img\\ScreenPosterImage\\";
                        if (!Directory.Exists(imgdirpath))
                        {
                            Directory.CreateDirectory(imgdirpath);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes any old ini and writes three lines: a description, a blank line, and
        /// "_PLU_PATH_" followed by a tab and the given path, e.g. _PLU_PATH_ then a tab then
        /// D:\Shop\BarCode\BarCode.txt. With Encoding.Default, the bytes of the Chinese description
        /// depend on the runtime's default encoding.
        /// </summary>
        private void CreatePluIniPath(string plupath)
        {
            string path = Application.StartupPath + "\\dhplupathname.ini";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            StreamWriter writer = null;            
            try
            {
                writer = new StreamWriter(path, false, System.Text.Encoding.Default);
                if (writer != null)
                {
                    string[] strArray = new string[] { "PLU路径说明:	在下面的_PLU_PATH_后写入要下载的PLU路径名和文件名", "", "_PLU_PATH_	" + plupath };
                    foreach (string str in strArray)
                    {
                        writer.WriteLine(str);
                    }
                    writer.Close();
                }
            }
            catch
            {
                if (writer != null)
                {
                    writer.Write("");
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Copies only when the source exists and the destination does not, so an existing
        /// destination is kept whatever overwrite says. Copy errors are logged with a fixed message
        /// and are not rethrown.
        /// </summary>
        public void CreateFile(string sourceFileName, string destFileName, bool overwrite)
        {
            try
            {
                if (!File.Exists(sourceFileName))
                {
                    return;
                }
                if (!File.Exists(destFileName))
                {
                    File.Copy(sourceFileName, destFileName, overwrite);
                }
            }
            catch
            {
                TLog.Log.SaveLogByError("拷贝文件出错");
            }
            return;
        }


        /// <summary>
        /// Deletes the file only if it exists, and ignores any failure.
        /// </summary>
        public void DeleteFile(string sourceFileName)
        {
            try
            {
                if (File.Exists(sourceFileName))
                {
                    File.Delete(sourceFileName);
                }
            }
            catch
            {
            }
            return;
        }

        /// <summary>
        /// These paths are built from Application.StartupPath when the shared object is
        /// constructed. FilePathIsExists builds the BarCode.txt path again instead of reading
        /// strBarCodeFileName.
        /// </summary>
        private string strDicBarCode = Application.StartupPath + "\\BarCode";
        private string strBarCodeFileName = Application.StartupPath + "\\BarCode\\BarCode.txt";
        public string DicDownLog = Application.StartupPath + "\\BarCode\\DownLog";
        private string strAclasHotKeyFileName = Application.StartupPath + "\\BarCode\\HotKey.txt";
        private string strDrasaRiaHotKeyFileName = Application.StartupPath + "\\BarCode\\DrasaRiaHotKey.txt";

        private bool FilePathIsExists()
        {
            string filePath = Application.StartupPath + "\\BarCode\\BarCode.txt";
            return File.Exists(filePath);
        }
    

        private void OnProgressEvent(uint nErrorCode, uint Index, uint Total, IntPtr lpUserData)
        {
        }
    }
}

/*
 * Reads and writes one INI file whose folder and name sit in static fields, so every CommonIni
 * instance, the GetInstance singleton included, points at the same file. CreateDicFile sets that
 * location and makes sure the folder and an empty file exist. GetIniValue and WriteIniValue then
 * build the full path through IniApi on each call.
 */
using System;
using System.Text;
using System.IO;

namespace DrasaRia.Common
{
    public class CommonIni
    {
        /// <summary>
        /// Ini配置文件路径
        /// </summary>
        public static string INiFilePath
        {
            get { return _INiFilePath; }
            set { _INiFilePath = value; }
        }

        /// <summary>
        /// Ini配置文件名称
        /// </summary>
        public static string IniFileName
        {
            get { return _iniFileName; }
            set { _iniFileName = value; }
        }

        /// <summary>
        /// 读取INi配置文件路径
        /// </summary>
        private static string _INiFilePath = "Config";

        /// <summary>
        /// 读取INi配置文件名称
        /// </summary>
        private static string _iniFileName = "Common.ini";



        /// <param name="iniFilePath">文件路径</param>
        /// <param name="iniFileName">文件名称</param>
        public void CreateDicFile(string iniFilePath, string iniFileName)
        {
            // An empty or null file name leaves the current location unchanged and creates
            // nothing.
            if (!string.IsNullOrEmpty(iniFileName))
            {
                INiFilePath = iniFilePath;
                IniFileName = iniFileName;

                try
                {
                    string fileFullPath = IniApi.GetFilePath(INiFilePath);
                    if (!Directory.Exists(fileFullPath))
                    {
                        Directory.CreateDirectory(fileFullPath);
                    }

                    string iniFullPath = IniApi.GetFullPath(INiFilePath, IniFileName);
                    System.IO.FileInfo file = new System.IO.FileInfo(iniFullPath);
                    if (!file.Exists)
                    {
                        StreamWriter sw = new StreamWriter(iniFullPath, false, Encoding.Default);
                        try
                        {
                            sw.Write("");
                            sw.Close();
                        }
                        catch
                        {
                            // This exception is itself caught by the outer handler and rethrown as
                            // "无法创建ini文件", as is any other failure in the block.
                            throw (new ApplicationException("Ini文件不存在"));
                        }
                    }
                }
                catch
                {
                    throw (new ApplicationException("无法创建ini文件"));
                }
            }
        }

        /// <summary>
        /// 单件模式
        /// </summary>
        private static CommonIni _Instance;
        public static CommonIni GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new CommonIni();
            }
            return _Instance;
        }

        /// <param name="section">区域名称</param>
        /// <param name="key">key名称</param>
        /// <returns></returns>
        public string GetIniValue(string section, string key)
        {
            // A missing section or key yields an empty string, and values are cut to fit the
            // MAX_LEN buffer.
            StringBuilder temp = new StringBuilder(MAX_LEN);
            IniApi.GetPrivateProfileString(section, key, "", temp, MAX_LEN, IniApi.GetFullPath(INiFilePath, IniFileName));
            return temp.ToString();
        }

        public void WriteIniValue(string section, string key, string Value)
        {
            //往ini写入对应内容的key值
            IniApi.WritePrivateProfileString(section, key, Value, IniApi.GetFullPath(INiFilePath, IniFileName));
        }


        /// <summary>
        /// Buffer size in characters for GetIniValue; longer values are truncated.
        /// </summary>
        private const int MAX_LEN = 500;
    }
}

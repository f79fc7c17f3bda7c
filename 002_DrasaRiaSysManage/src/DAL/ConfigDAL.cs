using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// Static helpers for INI files kept under the application base directory, plus the kernel32
    /// profile-string imports that read and write them.
    /// </summary>
    public static class ConfigDAL
    {

        #region 【WinAPI】
        /// <summary>
        /// 写入INI文件
        /// </summary>
        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// 读取INI文件
        /// </summary>
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        #endregion

        public static string GetFullPath(string filePath, string fileName)
        {
            // The file name is joined with a single backslash, so filePath should not end in a
            // separator or the path gets a doubled one.
            return GetFilesPath(filePath) + "\\" + fileName;
        }

        public static string GetFilesPath(string filePath)
        {
            // BaseDirectory normally ends with a separator, so filePath is appended with no
            // leading backslash, e.g. "Config" gives "...\bin\Config".
            return AppDomain.CurrentDomain.BaseDirectory + filePath;
        }
    }
}

/*
 * Reads and writes INI values by calling the kernel32 profile-string functions on Windows and
 * INIFile's own file reader and writer elsewhere, as decided by INIFile.IsWindows. It also builds
 * file paths under the application base directory. GetFilesPath adds a relative folder to the base
 * directory, and GetFullPath adds a backslash and a file name to that result.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using DrasaRia.Common;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// Static helpers for INI files kept under the application base directory, plus the kernel32
    /// profile-string calls that read and write them (INIFile's reader/writer off Windows).
    /// </summary>
    public static class ConfigDAL
    {

        #region 【WinAPI】
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long ApiWritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int ApiGetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 写入INI文件
        /// </summary>
        public static long WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            // Off Windows the value goes through INIFile.WriteFileValue, and 1 is returned
            // whatever that call does.
            if (!INIFile.IsWindows)
            {
                INIFile.WriteFileValue(filePath, section, key, val);
                return 1;
            }
            return ApiWritePrivateProfileString(section, key, val, filePath);
        }

        /// <summary>
        /// 读取INI文件
        /// </summary>
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            if (!INIFile.IsWindows)
            {
                // Off Windows, def and size are not used. The builder is cleared and filled with
                // the stored value, and its length is returned, like the API's count of copied
                // characters.
                return retVal.Clear().Append(INIFile.ReadFileValue(filePath, section, key)).Length;
            }
            return ApiGetPrivateProfileString(section, key, def, retVal, size, filePath);
        }
        #endregion

        public static string GetFullPath(string filePath, string fileName)
        {
            // Example: GetFullPath("Config", "a.ini") gives BaseDirectory + "Config" + "\" +
            // "a.ini". The folder is appended to BaseDirectory as given, with no separator added
            // between them.
            return GetFilesPath(filePath) + "\\" + fileName;
        }

        public static string GetFilesPath(string filePath)
        {
            return AppDomain.CurrentDomain.BaseDirectory + filePath;
        }
    }
}

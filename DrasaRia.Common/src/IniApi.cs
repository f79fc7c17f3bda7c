/*
 * Wraps the profile read and write functions as static methods with the same signatures. The
 * Windows check decides the backend: the kernel32 entry points or INIFile's file reader and
 * writer. The remaining helpers build paths under the application base folder. CreateIniFile
 * ensures a BarCode folder and an empty named file exist. IniWriteFile then calls it before
 * writing, so writes never target a missing file.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace DrasaRia.Common
{
	/// <summary>
	/// Static helpers over the same profile functions (INIFile's reader/writer off Windows),
	/// resolving files under the application base folder.
	/// </summary>
	public static class IniApi
    {
        /// <summary>
        /// Imported with a long return type, and that value is what WritePrivateProfileString
        /// returns on Windows.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long ApiWritePrivateProfileString(string section, string key, string val, string filePath);


        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int ApiGetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileInt")]
        private static extern int ApiGetPrivateProfileInt(string section, string key, int def, string filePath);

        public static long WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            if (!INIFile.IsWindows)
            {
                INIFile.WriteFileValue(filePath, section, key, val);
                // Off Windows, 1 is returned whatever the file write did.
                return 1;
            }
            return ApiWritePrivateProfileString(section, key, val, filePath);
        }

        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            if (!INIFile.IsWindows)
            {
                // Off Windows, def and size are ignored. The builder is cleared, filled with the
                // read value, and its length is returned, so a missing key gives 0 and an empty
                // builder.
                return retVal.Clear().Append(INIFile.ReadFileValue(filePath, section, key)).Length;
            }
            return ApiGetPrivateProfileString(section, key, def, retVal, size, filePath);
        }

        public static int GetPrivateProfileInt(string section, string key, int def, string filePath)
        {
            int value;
            if (!INIFile.IsWindows)
            {
                // Off Windows, the value is parsed as an int. Text that fails to parse falls back
                // to def, so "12" gives 12 and "abc" gives def.
                return int.TryParse(INIFile.ReadFileValue(filePath, section, key), out value) ? value : def;
            }
            return ApiGetPrivateProfileInt(section, key, def, filePath);
        }

        /// <summary>
        /// 获取文件路径
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetFullPath(string filePath, string fileName)
        {
            // Joins with a backslash whatever the platform. For example, ("BarCode", "a.ini")
            // gives the base folder + "BarCode" + "\a.ini".
            return GetFilePath(filePath) + @"\" + fileName;
        }

        /// <summary>
        /// 获取文件路径
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetFilePath(params string[] fileName)
        {
            string subPath = string.Empty;
            // A null or empty array leaves subPath empty, so the base folder itself is returned.
            // Only the first element is used and any others are ignored.
            if (fileName?.Length > 0)
                subPath = fileName[0];

            // Plain string concatenation, with no separator added between the base folder and the
            // sub-path.
            return AppDomain.CurrentDomain.BaseDirectory + subPath;
        }

        /// <summary>
        /// 生成文件
        /// </summary>
        /// <param name="strFileName"></param>
        public static string CreateIniFile(string strFileName)
        {
            //判断文件是否存在
            string path = GetFilePath("BarCode");
            // Creates the BarCode folder under the base folder when it is missing.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string fullName = Path.Combine(path, strFileName);
            FileInfo f = new FileInfo(fullName);
            // Creates a missing file empty. An exception during writing or closing becomes an
            // ApplicationException.
            if (!f.Exists)
            {
                StreamWriter sw = new StreamWriter(fullName, false, Encoding.Default);
                try
                {
                    sw.Write("");
                    sw.Close();
                }
                catch
                {
                    throw new ApplicationException("Ini文件不存在");
                }
            }
            // Returns the full path whether the file was just created or already existed.
            return fullName;
        }

        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="strFileName"></param>
        public static void IniWriteFile(string section, string key, string value, string strFileName)
        {
            //判断文件是否存在，如果不存在则创建
            string filePath = CreateIniFile(strFileName);
            //写文件
            WritePrivateProfileString(section, key, value, filePath);
        }


    }
}

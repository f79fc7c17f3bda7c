/*
 * Manages one INI file, POSCode.INI, and reads and writes its keys. The private constructor picks
 * the folder and creates an empty file if none exists. GetInstance builds a single shared instance
 * on first call. On Windows, reads and writes use the kernel32 profile functions. Elsewhere they
 * go through INIFile's file reader and writer. GetSysINICodeData reads the POSCode section into a
 * SysINICode.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace DrasaRia.Common
{
    public  class INIFileCode
    {
        private static INIFileCode _iniFileCode;
        public string inipath;

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private string PublichPath { get; set; }

        /// <summary>
        /// Read only by the constructor, so it must be set before the first GetInstance call.
        /// Changing it later does not move the file.
        /// </summary>
        public static string IniPath { get; set; }

        private INIFileCode()
        {

            #region 初始化文件

            if (!string.IsNullOrEmpty(IniPath))
            {
                PublichPath = IniPath;
            }
            else
            {
                PublichPath = Application.StartupPath + "/Config";
            }
            string path = PublichPath;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string fullName = Path.Combine(path, "POSCode.INI");
            FileInfo f = new FileInfo(fullName);
            // Creates the file empty with the default system encoding. Any exception from writing
            // or closing it is replaced by an ApplicationException.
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
            fullName = f.FullName;


            #endregion

            // This absolute path is used by every later read and write.
            inipath = fullName;
        }

        public static INIFileCode GetInstance()
        {
            if (_iniFileCode==null)
            {

                _iniFileCode = new INIFileCode();
            }
            return _iniFileCode;
        }



        /// <summary>
        /// The key is the enum member's name. For example, INICodeType.OpenNoShowTPrice writes the
        /// key "OpenNoShowTPrice".
        /// </summary>
        public void IniWriteValue(string Section, INICodeType iNICodeType, string Value)
        {
            if (!INIFile.IsWindows)
            {
                INIFile.WriteFileValue(inipath, Section, iNICodeType.ToString(), Value);
                return;
            }
            WritePrivateProfileString(Section, iNICodeType.ToString(), Value, this.inipath);
        }



        public string IniReadValue(string Section, string Key)
        {
            if (!INIFile.IsWindows)
            {
                return INIFile.ReadFileValue(inipath, Section, Key);
            }
            StringBuilder temp = new StringBuilder(10000);
            // The default is empty, so a missing key returns "". Longer values are cut to fit the
            // 10000-character buffer.
            GetPrivateProfileString(Section, Key, "", temp, 10000, inipath);
            return temp.ToString();
        }
        public SysINICode GetSysINICodeData()
        {
            SysINICode sysINI = new SysINICode();
            string OpenNoShowTPrice = IniReadValue("POSCode", INICodeType.OpenNoShowTPrice.ToString());
            // A missing or empty value becomes "0".
            sysINI.OpenNoShowTPrice = string.IsNullOrEmpty(OpenNoShowTPrice) ? "0" :OpenNoShowTPrice;

            return sysINI;
        }

    }
}

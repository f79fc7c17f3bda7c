/*
 * Keeps one lazily created instance that finds or creates DeveloperSetting.INI and reads, removes
 * and flushes its sections. The private constructor takes the folder from the static DpIniPath if
 * it is set before the first GetInstance call, and otherwise uses a Config folder under the
 * application's startup path. It creates that folder and an empty file when they are missing, then
 * stores the file's full path in developerinipath. Reads use the Win32 GetPrivateProfileString on
 * Windows and INIFile.ReadFileValue elsewhere. Section removal passes a null key and value to
 * WritePrivateProfileString, and the finalizer flushes the Windows profile cache.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
namespace DrasaRia.Common
{
    public class DeveloperIniFile//操作ini文件
    {
        /// <summary>
        /// ini上次写入的地址
        /// </summary>
        public string developerinipath;
        [DllImport("kernel32")]
        //写
        private static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        //读
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private string DpPath { get; set; }
        /// <summary>
        /// Only read by the constructor, so it has to be set before the first GetInstance call;
        /// changing it later does not move the existing instance.
        /// </summary>
        public static string DpIniPath { get; set; }

        private DeveloperIniFile()
        {
            if (!string.IsNullOrEmpty(DpIniPath))
            {
                DpPath = DpIniPath;
            }
            else
            {
                // Example: a startup path of C:\App gives C:\App/Config, and Path.Combine below
                // appends DeveloperSetting.INI to it.
                DpPath = Application.StartupPath + "/Config";//ini文件存放地址
            }
            string strFileFolderPath = DpPath;
            if (!System.IO.Directory.Exists(strFileFolderPath))
            {
                System.IO.Directory.CreateDirectory(strFileFolderPath);
            }

            string iniFilePath = System.IO.Path.Combine(strFileFolderPath, "DeveloperSetting.INI");
            FileInfo iniFileInfo = new FileInfo(iniFilePath);

            //  如果文件不存在创新一个
            if (!(iniFileInfo.Exists))
            {
                // Writes an empty file so that the profile calls later find an existing file.
                StreamWriter sw = new StreamWriter(iniFilePath, false, Encoding.Default);

                try
                {
                    sw.Write("");
                    sw.Close();
                }
                catch
                {
                    throw (new ApplicationException("DeveloperSetting.ini文件不存在"));
                }
            }

            // The Win32 profile functions look in the Windows directory when given a bare file
            // name, so the absolute path is stored.
            iniFilePath = iniFileInfo.FullName;
            developerinipath = iniFilePath;
        }

        private static DeveloperIniFile _developerIniFile;

        public static DeveloperIniFile GetInstance()
        {
            if (_developerIniFile == null)
            {
                // Created on the first call; every later call returns the same object.
                _developerIniFile = new DeveloperIniFile();
            }

            return _developerIniFile;
        }
        /// <summary>
        /// 删除节节点及内容值
        /// </summary>
        /// <param name="Section">段落</param>
        public void IniRemoveValue(string Section)
        {
            // A null key makes the API delete the whole section with all its keys.
            WritePrivateProfileString(Section, null, null, developerinipath);

        }
        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="Section">段落</param>
        /// <param name="Key">建</param>
        /// <returns></returns>
        public string IniReadValue(string Section, string Key)
        {
            if (!INIFile.IsWindows)
            {
                return INIFile.ReadFileValue(developerinipath, Section, Key);
            }
            // Values are cut to fit the 10000-character buffer, and a missing section or key comes
            // back as the empty default.
            StringBuilder temp = new StringBuilder(10000);
            int i = GetPrivateProfileString(Section, Key, "", temp, 10000, developerinipath);
            return temp.ToString();
        }
        //清除某个Section
        public void ClearSection(string Section)
        {
            string iniFilePath = System.IO.Path.Combine(DpPath, "DeveloperSetting.INI");
            // A false return means the Win32 write failed, and it is reported as an
            // ApplicationException.
            if (!WritePrivateProfileString(Section, null, null, iniFilePath))
            {
                throw (new ApplicationException("无法清除DeveloperSetting.ini文件中的Section"));
            }
        }

        public bool ExistINIFile()
        {
            return System.IO.File.Exists(developerinipath);
        }
        ~DeveloperIniFile()//对象销毁是调用，c# ini文件的问题就是没有关闭引起权限不够
        {
            //关闭写
            UpdateFile();
        }
        /// <summary>
        ///摘要:
        ///关闭文件的写状态，释放权限。万能file=null bool=null or 0
        /// </summary>
        public void UpdateFile()
        {
            // Passing null for section, key and value makes Windows write its cached profile
            // changes to disk. INIFile's writer off Windows caches nothing.
            if (!INIFile.IsWindows)
            {
                return;
            }
            WritePrivateProfileString(null, null, null, developerinipath);
        }

        public string GetConnectionString()
        {
            // Always returns an empty string.
            return String.Empty;
        }

    }
}

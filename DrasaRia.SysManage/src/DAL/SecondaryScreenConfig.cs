/*
 * Reads and writes the secondary-screen display settings as plain strings in an INI file under the
 * application's Config folder. Each public property rebuilds the file path with GetFullPath on
 * every access. It then goes through the two private wrappers, which call kernel32's private
 * profile functions on Windows and INIFile's file reader and writer elsewhere. The properties
 * share only the constant section name and key names. SecondaryScreenDAL's constructor creates the
 * folder and an empty file before any of these are used through it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using DrasaRia.Common;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// Static wrapper over the Win32 private profile API (INIFile's reader/writer off Windows);
    /// every property reads or writes one key in the SecondaryScreen section of
    /// Config/SecondaryScreen.ini on each access, with no caching.
    /// </summary>
    public class SecondaryScreenConfig
    {
        /// <summary>
        /// This is both the StringBuilder capacity and the size passed to the Windows API, which
        /// reserves one slot for the terminating null, so stored values longer than 249 characters
        /// come back truncated; off Windows the size is not applied.
        /// </summary>
        private const int MAX_LEN = 250;
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern bool ApiWritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int ApiGetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Off Windows this always reports true; on Windows it returns the API's success flag,
        /// which every property setter discards.
        /// </summary>
        private static bool WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            if (!INIFile.IsWindows)
            {
                INIFile.WriteFileValue(filePath, section, key, val);
                return true;
            }
            return ApiWritePrivateProfileString(section, key, val, filePath);
        }

        /// <summary>
        /// On Windows the API fills retVal, falling back to def when the key is absent, and returns
        /// the number of characters copied. Off Windows, def and size play no part: retVal is
        /// cleared and filled with what INIFile.ReadFileValue returns, and that text's length is
        /// returned.
        /// </summary>
        private static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            if (!INIFile.IsWindows)
            {
                return retVal.Clear().Append(INIFile.ReadFileValue(filePath, section, key)).Length;
            }
            return ApiGetPrivateProfileString(section, key, def, retVal, size, filePath);
        }

        private static string _strFileName = "SecondaryScreen.ini";
        /// <summary>
        /// These strings are the stored key names inside the section, so renaming one leaves values
        /// already written under the old key unread.
        /// </summary>
        private static string _FilesPath = "FilesPath";
        private static string _OpenTwoScreen = "OpenTwoScreen";
        private static string _PlayAdvert = "PlayAdvert";
        private static string _PlayPicOrRadio = "PlayPicOrRadio";
        private static string _PlayWaitTime = "PlayWaitTime";
        private static string _WeiCome = "WeiCome";
        private static string _SecondaryScreen = "SecondaryScreen";
        private static string _INiFilesPath = "Config";

        /// <summary>
        /// Each getter re-reads the file and returns an empty string when the key is missing,
        /// because the default passed is "".
        /// </summary>
        public static string OpenTwoScreen
        {
            get
            {
                StringBuilder OpenTwoScreen = new StringBuilder(MAX_LEN);
                GetPrivateProfileString(_SecondaryScreen, _OpenTwoScreen, "", OpenTwoScreen, MAX_LEN, GetFullPath());
                return OpenTwoScreen.ToString();
            }
            set
            {
                WritePrivateProfileString(_SecondaryScreen, _OpenTwoScreen, value, GetFullPath());
            }
        }

        public static string PlayAdvert
        {
            get
            {
                StringBuilder PlayAdvert = new StringBuilder(MAX_LEN);
                GetPrivateProfileString(_SecondaryScreen, _PlayAdvert, "", PlayAdvert, MAX_LEN, GetFullPath());
                return PlayAdvert.ToString();
            }
            set
            {
                WritePrivateProfileString(_SecondaryScreen, _PlayAdvert, value, GetFullPath());
            }
        }

        public static string PlayPicOrRadio
        {
            get
            {
                StringBuilder PlayPicOrRadio = new StringBuilder(MAX_LEN);
                GetPrivateProfileString(_SecondaryScreen, _PlayPicOrRadio, "", PlayPicOrRadio, MAX_LEN, GetFullPath());
                return PlayPicOrRadio.ToString();
            }
            set
            {
                WritePrivateProfileString(_SecondaryScreen, _PlayPicOrRadio, value, GetFullPath());
            }
        }

        public static string PlayWaitTime
        {
            get
            {
                StringBuilder PlayWaitTime = new StringBuilder(MAX_LEN);
                GetPrivateProfileString(_SecondaryScreen, _PlayWaitTime, "", PlayWaitTime, MAX_LEN, GetFullPath());
                return PlayWaitTime.ToString();
            }
            set
            {
                WritePrivateProfileString(_SecondaryScreen, _PlayWaitTime, value, GetFullPath());
            }
        }

        public static string WeiCome
        {
            get
            {
                StringBuilder WeiCome = new StringBuilder(MAX_LEN);
                GetPrivateProfileString(_SecondaryScreen, _WeiCome, "", WeiCome, MAX_LEN, GetFullPath());
                return WeiCome.ToString();
            }
            set
            {
                WritePrivateProfileString(_SecondaryScreen, _WeiCome, value, GetFullPath());
            }
        }

        public static string FilesPath
        {
            get
            {
                StringBuilder FilesPath = new StringBuilder(MAX_LEN);
                GetPrivateProfileString(_SecondaryScreen, _FilesPath, "", FilesPath, MAX_LEN, GetFullPath());
                return FilesPath.ToString();
            }
            set
            {
                WritePrivateProfileString(_SecondaryScreen, _FilesPath, value, GetFullPath());
            }
        }

        /// <summary>
        /// Only trailing separators are trimmed, so the separator is never doubled; for example, a
        /// base directory of C:\App\ becomes C:\App and yields C:\App\Config\SecondaryScreen.ini.
        /// </summary>
        public static string GetFullPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(new char[1] { System.IO.Path.DirectorySeparatorChar })
                + System.IO.Path.DirectorySeparatorChar + _INiFilesPath + System.IO.Path.DirectorySeparatorChar + _strFileName;
        }

        /// <summary>
        /// This is the same base as GetFullPath without the file name, letting SecondaryScreenDAL
        /// create the folder before the file.
        /// </summary>
        public static string GetInisPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(new char[1] { System.IO.Path.DirectorySeparatorChar })
                + System.IO.Path.DirectorySeparatorChar + _INiFilesPath ;
        }
    }
}

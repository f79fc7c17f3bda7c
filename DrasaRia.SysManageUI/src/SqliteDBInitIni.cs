/*
 * Lazily created single instance that keeps backup settings in an INI file, under section
 * "SqliteDBConfig", in file SqliteDBInit.ini, with the path resolved by IniApi from the "Config"
 * directory. The private constructor makes sure the directory and the empty file exist before any
 * read or write. GetSqliteDBInitIniData reads each key and falls back to defaults for missing or
 * empty values. SaveSqliteDBInitIniData writes each property back as its ToString text, which the
 * read side parses again. The path and file name are static, so a successful CreateDicFile call
 * with new values redirects all later reads and writes.
 */
using System;
using System.Text;
using System.IO;
using DrasaRia.Common;

namespace DrasaRia.SysManageUI
{
    public class SqliteDBInitIni
    {
        /// <summary>
        /// Used as both the StringBuilder capacity and the buffer size passed to
        /// GetPrivateProfileString in GetIniValue.
        /// </summary>
        private const int MAX_LEN = 500;// 字节数

        private static string _INiFilePath = "Config";//默认ini文件目录

        private static string _iniFileName = "SqliteDBInit.ini";

        private static string _IniSection = "SqliteDBConfig";

        /// <summary>
        /// 文件路径
        /// </summary>
        private static string INiFilePath
        {
            get
            {
                return _INiFilePath;
            }
            set
            {
                _INiFilePath = value;
            }
        }
        /// <summary>
        /// 文件名称
        /// </summary>
        private static string IniFileName
        {
            get
            {
                return _iniFileName;
            }
            set
            {
                _iniFileName = value;
            }

        }

        private static SqliteDBInitIni _Instance;
        /// <summary>
        /// Runs CreateDicFile with the default directory and name, so the first GetInstance call
        /// creates the file if it is missing.
        /// </summary>
        private SqliteDBInitIni()
        {
            CreateDicFile(INiFilePath, IniFileName);
        }

        /// <summary>
        /// 创建目录和文件
        /// 如果目录下的文件不存在，那么创建该目录下的文件
        /// </summary>
        public void CreateDicFile(string iniFilePath, string iniFileName)
        {
            // If either argument is null or empty, the call does nothing and the current path is
            // kept.
            if (!string.IsNullOrEmpty(iniFilePath) && !string.IsNullOrEmpty(iniFileName))
            {
                // These are assigned before the try, so the new location is kept even if creating
                // the directory or file then fails.
                INiFilePath = iniFilePath;
                IniFileName = iniFileName;
                try
                {
                    string dirPath = IniApi.GetFilePath(INiFilePath);
                    if (!Directory.Exists(dirPath))
                    {
                        //创建该文件夹
                        Directory.CreateDirectory(dirPath);
                    }
                    string filePath = IniApi.GetFullPath(INiFilePath, IniFileName);
                    FileInfo finfo = new FileInfo(filePath);
                    // A missing file is created empty, using the system default encoding.
                    if (!finfo.Exists)
                    {
                        //创建文件
                        StreamWriter sw = new StreamWriter(filePath, false, Encoding.Default);
                        try
                        {
                            sw.Write("");
                            sw.Close();
                        }
                        catch
                        {
                            // This exception is raised inside the outer try, so the outer catch
                            // replaces it; callers only ever see "无法创建ini文件".
                            throw new ApplicationException("Ini文件不存在");
                        }
                    }
                }
                catch
                {
                    throw new ApplicationException("无法创建ini文件");
                }
            }
        }

        /// 单例模式
        /// 目的：保证只存在一个SqliteDBInitIni实例。
        /// 场景：需要在系统中维护缓存某数据，或者系统中某资源的状态
        public static SqliteDBInitIni GetInstance()
        {
            // Built on the first call and returned unchanged afterwards; the constructor's file
            // check runs only once.
            if (_Instance == null)
            {
                _Instance = new SqliteDBInitIni();
            }
            return _Instance;
        }

        /// <summary>
        /// 获取ini里的值
        /// </summary>
        /// <returns></returns>
        public SqliteDBInitIniData GetSqliteDBInitIniData()
        {
            // Each key is read twice, once for the emptiness test and once for the value. Empty
            // values get the defaults shown here, which differ from the field initialisers in
            // SqliteDBInitIniData. A non-empty but malformed value makes bool.Parse or int.Parse
            // throw; for example, BackDay "abc" throws, while "3" gives 3.
            return new SqliteDBInitIniData()
            {
                OpenAutoBackup = string.IsNullOrEmpty(GetIniValue("OpenAutoBackup")) ? false : bool.Parse(GetIniValue("OpenAutoBackup")),
                BackDay = string.IsNullOrEmpty(GetIniValue("BackDay")) ? 1 : int.Parse(GetIniValue("BackDay")),
                BackTime = string.IsNullOrEmpty(GetIniValue("BackTime")) ? "09:00" : GetIniValue("BackTime"),
                BackPath = string.IsNullOrEmpty(GetIniValue("BackPath")) ? "D:\\abposbackup" : GetIniValue("BackPath"),
                SetupJob = string.IsNullOrEmpty(GetIniValue("SetupJob")) ? false : bool.Parse(GetIniValue("SetupJob"))
            };
        }

        /// <summary>
        /// 将Ini对象存储到文件里去
        /// </summary>
        /// <param name="mySqlInitIniData"></param>
        public void SaveSqliteDBInitIniData(SqliteDBInitIniData mySqlInitIniData)
        {
            // bool.ToString writes "True" or "False", which bool.Parse accepts on the next read. A
            // null BackTime or BackPath makes its ToString call throw before that key is written.
            WriteIniValue("OpenAutoBackup", mySqlInitIniData.OpenAutoBackup.ToString());
            WriteIniValue("BackDay", mySqlInitIniData.BackDay.ToString());
            WriteIniValue("BackTime", mySqlInitIniData.BackTime.ToString());
            WriteIniValue("BackPath", mySqlInitIniData.BackPath.ToString());
            WriteIniValue("SetupJob", mySqlInitIniData.SetupJob.ToString());
        }

        /// <summary>
        /// 读文件api
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetIniValue(string key)
        {
            StringBuilder sb = new StringBuilder(MAX_LEN);
            // A missing key yields the empty default "", which GetSqliteDBInitIniData turns into
            // its fallback value.
            IniApi.GetPrivateProfileString(_IniSection, key, "", sb, MAX_LEN, IniApi.GetFullPath(INiFilePath, IniFileName));
            return sb.ToString();
        }

        /// <summary>
        /// 写文件api
        /// </summary>
        /// <param name="key"></param>
        /// <param name="Value"></param>
        public void WriteIniValue(string key, string Value)
        {
            // Every key goes to the same fixed section of the file at the current static path.
            IniApi.WritePrivateProfileString(_IniSection, key, Value, IniApi.GetFullPath(INiFilePath, IniFileName));
        }
    }
}

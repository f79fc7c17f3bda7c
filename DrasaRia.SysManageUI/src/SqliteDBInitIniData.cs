/*
 * Plain holder for the automatic backup options that SqliteDBInitIni reads and saves. Its field
 * initialisers only matter when an instance is built directly, because GetSqliteDBInitIniData sets
 * every property from the file or from its own fallbacks.
 */
using DrasaRia.Common;

namespace DrasaRia.SysManageUI
{
    public class SqliteDBInitIniData
    {
        /// <summary>
        /// These defaults ("15:00" and the backup subfolder) differ from the fallbacks used when
        /// reading the INI file.
        /// </summary>
        private int _backDay = 1;
        private string _backTime = "15:00";
        private string _backPath = "D:\\abposbackup\\backup";
        private bool _openAutoBackup = false;
        private bool _setupJOB = false;

        public bool OpenAutoBackup
        {
            get { return _openAutoBackup; }
            set { _openAutoBackup = value; }
        }

        public int BackDay
        {
            get { return _backDay; }
            set { _backDay = value; }
        }

        public string BackTime
        {
            get { return _backTime; }
            set { _backTime = value; }
        }

        public string BackPath
        {
            get { return _backPath; }
            set { _backPath = value; }
        }

        public bool SetupJob
        {
            get { return _setupJOB; }
            set { _setupJOB = value; }
        }
    }
}

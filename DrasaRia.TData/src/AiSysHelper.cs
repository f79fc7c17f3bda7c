/*
 * Keeps one shared instance, created on first GetInstance call, whose GetSQLHelper builds a SQLite
 * helper from the static AiSysConnectionString, so that property must be set before the first
 * GetSQLHelper call.
 */
using DrasaRia.TLog;
namespace DrasaRia.TData
{
    public class AiSysHelper
    {
        static AiSysHelper instance;
        public static string AiSysConnectionString { get; set; }

        public static DBSQLType DBType
        {
            get
            {
                return AiSysHelper._dbSQLType;
            }
            set
            {
                AiSysHelper._dbSQLType = value;
            }
        }

        private static DBSQLType _dbSQLType = DBSQLType.SQLite;

        ISQLHelper _iAiSysHeloper;
        public static AiSysHelper GetInstance()
        {
            if (AiSysHelper.instance == null)
            {
                instance = new AiSysHelper();
            }
            return instance;
        }
        private AiSysHelper() { }
        public ISQLHelper GetSQLHelper()
        {
            // Each call builds a new helper, which also replaces the static connection string used
            // by every SQLiteDALLog instance.
            _iAiSysHeloper = new SQLiteDALLog(AiSysConnectionString);//初始化日志库
            return _iAiSysHeloper;
        }
    }
}

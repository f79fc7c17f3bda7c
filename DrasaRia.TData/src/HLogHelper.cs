namespace DrasaRia.TData
{
    /// <summary>
    /// 挂单日期帮助类
    /// </summary>
    public class HLogHelper
    {
        /// <summary>
        /// Unlocked lazy singleton. ConnectionString is per instance, but only one instance ever
        /// exists.
        /// </summary>
        static HLogHelper instance;
        ISQLHelper _iLogHeloper;
        public string ConnectionString { get; set; }
        /// <summary>
        /// 取得 HLogHelper
        /// </summary>
        /// <returns></returns>
        public static HLogHelper GetInstance()
        {
            if (instance == null)
            {
                instance = new HLogHelper();
            }
            return instance;
        }

        /// <summary>
        /// private HLogHelper
        /// </summary>
        private HLogHelper()
        {

        }

        /// <summary>
        /// 获取 ISQLHelper
        /// </summary>
        /// <returns></returns>
        public ISQLHelper GetSQLHelper()
        {
            // A new helper is built on every call, using the current ConnectionString.
            _iLogHeloper = new SQLiteDALLog(ConnectionString);
            return _iLogHeloper;
        }
    }
}

/*
 * Keeps one shared settings object, created on the first GetInstance call, which holds the INI
 * data, a web socket close flag and a network availability check.
 */
namespace DrasaRia.Common
{
    public class SysConfig
    {
        private static SysConfig instance;

        public SysINI SysINIData { get; set; } = new SysINI();

        public bool IsCloseWebSocket { get; set; } = false;

        //构造函数为private,防止被实例化
        private SysConfig() { }
        public static SysConfig GetInstance()
        {
            // Later calls skip creation and return the same object.
            if (instance == null)
            {
                instance = new SysConfig();
            }

            return instance;
        }

        /// <summary>
        /// 网络是否正常
        /// </summary>
        public bool IsNetworkOnline
        {
            get
            {
                // Queried on every read rather than cached.
                return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
            }
        }
    }
}

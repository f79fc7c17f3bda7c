namespace DBAccess.EAI
{
    /// <summary>
    /// 盘点机通讯的全局默认值
    /// </summary>
    public class ClsGlobal
    {
        public static bool isDevelop = false;//调试模式:重复的标记号也当作新数据
        public static string defaultComPort = "COM1";//默认串口
        public static int defaultBaudRate = 9600;//默认波特率
    }
}

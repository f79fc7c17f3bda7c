/*
 * Check holds one scan record. Its two static methods map a one-character type marker to an int
 * code from 0 to 3, and map that code to a display name.
 */
namespace DrasaRia.ItemManage.Entity
{
    #region 盘点
    public class Check
    {

        public string SerialNo { get; set; }
        public int DataType { get; set; }
        public string PluNo { get; set; }
        public string ScanCode { get; set; }
        public string BatchNo { get; set; }
        public int CheckNum { get; set; }
        public string ScanNo { get; set; }
        public string ScanTime { get; set; }
        public string GetTime { get; set; }

        /// <summary>
        /// Maps the one-character strings with code points 1, 2, 4 and 8 to 0 through 3. Any other
        /// string, a longer string or null returns -1.
        /// </summary>
        public static int toDataType(string typeStr)
        {
            switch (typeStr)
            {
                case "\x01":
                    return 0;   //无线枪
                case "\x02":
                    return 1;   //收货
                case "\x04":
                    return 2;   //发货
                case "\x08":
                    return 3;   //盘点
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Reverse label lookup for 0 to 3. The value -1, or any other number, returns an empty
        /// string.
        /// </summary>
        public static string typeToStr(int type)
        {
            switch (type)
            {
                case 0:
                    return "无线枪";
                case 1:
                    return "收货";
                case 2:
                    return "发货";
                case 3:
                    return "盘点";
                default:
                    return "";
            }
        }
    }
    #endregion

}

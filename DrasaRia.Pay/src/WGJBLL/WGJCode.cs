/*
 * Holds static read-only string constants: four-character result codes for success, bad
 * parameters, missing terminal, low balance and a large-account check, plus three status values
 * counting up from an initial state.
 */
namespace DrasaRia.Pay.WGJBLL
{
    public class WGJCode
    {
        public static readonly string WGJCode0000 = "0000";//成功
        public static readonly string WGJCode0101 = "0101";//参数不合法
        public static readonly string WGJCode0102 = "0102";//POS不存在
        public static readonly string WGJCode4005 = "4005";//余额不足
        public static readonly string WGJCode4011 = "4011";//不是大额账户（超过100的账户）

        public static readonly string WGJStatus0 = "0";//初始状态
        public static readonly string WGJStatus1 = "1";//下单
        public static readonly string WGJStatus2 = "2";//上传保险柜消费信息到系统

    }
}

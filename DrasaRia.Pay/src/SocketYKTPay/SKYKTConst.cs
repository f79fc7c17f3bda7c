namespace DrasaRia.Pay.SocketYKTPay
{
    /// <summary>
    /// 一卡通Socket通讯常量
    /// </summary>
    public class SKYKTConst
    {
        /// <summary>
        /// 帧头
        /// </summary>
        public static readonly byte[] START = new byte[2] { 0xAA, 0xAA };

        /// <summary>
        /// 心跳
        /// </summary>
        public static readonly byte[] CMD_HEARTBEAT = new byte[2] { 0x00, 0x03 };

        /// <summary>
        /// 余额查询
        /// </summary>
        public static readonly byte[] CMD_QUERY = new byte[2] { 0x0A, 0x00 };

        /// <summary>
        /// 消费/撤消/充值
        /// </summary>
        public static readonly byte[] CMD_CONSUME = new byte[2] { 0x0A, 0x04 };
        /// <summary>
        ///消费
        /// </summary>
        public static readonly byte CMD_OPT_CONSUME = 0x00;
        /// <summary>
        ///撤消
        /// </summary>
        public static readonly byte CMD_OPT_BACK = 0x01;
        /// <summary>
        ///充值 ， 请注意操作 
        /// </summary>
        public static readonly byte CMD_OPT_CHARGE = 0x02;


    }
}

namespace DrasaRia.Common
{
    /// <summary>
    /// 指令编码
    /// </summary>
    public enum Cmd
    {
        /// <summary>
        /// Codes are single bytes sent to the scale, so every value must fit in 0x00 to 0xFF.
        /// </summary>
        NONE = 0xFF,                    //无效命令
        DATA_ERROR = 0xF0,              //数据错误
        NO_DATA_ERROR = 0xF1,           //无数据
        /// <summary>
        /// ACK_OK is 0, so a zeroed response byte reads as success.
        /// </summary>
        ACK_OK = 0x00,                  //应答正确
        ACK_ERROR = 0x01,               //应答错误
        KEY_INPUT = 0x02,               //硬件按键输入
        COM_SPD = 0x03,                 //串口速度 
        SYS_TIME = 0x04,                //系统时间
        NET_IP_IN = 0x06,               //IP地址上载指令
        NET_IP_OUT = 0x07,              //IP地址下载指令
        NET_MAC_IN = 0x08,              //MAC地址上载指令
        NET_MAC_OUT = 0x09,             //MAC地址下载指令
        BAR_TYPE_IN = 0x0A,              //条码类型上载指令
        BAR_TYPE_OUT = 0x0B,             //条码类型下载指令
        /// <summary>
        /// Codes are grouped by high nibble: 0x0_ system, 0x2_ and 0x3_ weighing, 0x4_ and 0x5_
        /// printing, 0x6_ to 0x8_ data transfer.
        /// </summary>
        INIT = 0x10,                    //系统初始化
        UPDATE = 0x11,                  //系统更新

        TORRIFEN_DAT_TYPE = 0x20,            //称重设置
        TORRIFEN_OUT_MODE = 0x21,            //出重模式设置
        TORRIFEN_OUT_RATE = 0x22,            //出重速率设置  
        TORRIFEN_RUN_MODE = 0x23,            //规则设置
        TORRIFEN_ADJ = 0x24,                 //微调设置
        TORRIFEN_REQUEST = 0x25,             //请求重量
        TORRIFEN_UG = 0x26,                  //上限值
        TORRIFEN_CG = 0x27,                  //下限值
        TORRIFEN_ADJ_G = 0x28,               //微调重量
        TORRIFEN_WIND = 0x29,                //电子台秤信息窗口类型
        TORRIFEN_INFO = 0x2A,                //电子秤参数重量上载下载

        TORRIFEN_INIT = 0x30,                //称重初始化
        TORRIFEN_UPDATE = 0x31,              //称重更新  
        TORRIFEN_ZERO = 0x32,                //称零
        TORRIFEN_TARE = 0x33,                //运行皮重

        PRT_INFO = 0x40,                //打印参数设置
        PRT_DEEP = 0x41,                //打印浓度设置

        PRT_INIT = 0x50,                //打印初始化
        PRT_UPDATE = 0x51,              //打印更新

        /// <summary>
        /// Paired commands differ by one, so each even code is an IN and the next odd code is its
        /// OUT.
        /// </summary>
        PLU_IN = 0x60,                  //上载PLU
        PLU_OUT = 0x61,                 //下载PLU
        SPE_IN = 0x62,                  //上传特殊信息
        SPE_OUT = 0x63,                 //下载特殊信息
        TXT_IN = 0x64,                  //上传文本
        TXT_OUT = 0x65,                 //下载文本
        /// <summary>
        /// 0x66 is unassigned; SELL_OUT follows TXT_OUT with a gap.
        /// </summary>
        SELL_OUT = 0x67,                //销售数据
        PLU_DEL = 0x68,                 //删除PLU数据
        KEY_TABLE_IN = 0x70,            //上载键位菜单
        KEY_TABLE_OUT = 0x71,           //下载键位菜单
        KEY_PLU_IN = 0x72,              //上载快捷键与PLU号对应
        KEY_PLU_OUT = 0x73,             //下载快捷键与PLU号对应

        SYS_IN = 0x74,                  //系统信息上载
        SYS_OUT = 0x75,                 //系统信息下载
        LABEL_IN = 0x80,                //上传标签类型
        LABEL_OUT = 0x81,               //下载标签类型
    };
}

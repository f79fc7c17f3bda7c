namespace DrasaRia.Pay.ABYXFJ
{
    /// <summary>
    /// 消费机返回码
    /// </summary>
    public enum RETCODE
    {
        SUCCESS = 0,         //成功
        OPENERROR = 1,       //打开设备错误
        CLOSEERROR = 2,      //关闭设备错误
        SENDERROR = 3,       //发送数据错误
        PACKDATAERROR = 4,   //封包指令数据错误
        XORERROR = 5,        //异或值校验错误
        ACKERROR = 6,        //读取指令返回错误
        NORETURNERROR = 7,   //接收失败错误
    }
}

namespace DrasaRia.Common
{
    public enum RETCODE
    {
        /// <summary>
        /// Only SUCCESS is 0. Every nonzero code is a distinct failure, so test against 0 rather
        /// than a range.
        /// </summary>
        SUCCESS = 0, //成功
        OPENERROR = 1, //打开串口失败
        CLOSEERROR = 2, //关闭串口失败
        SENDERROR = 3, //发送数据失败
        TIMEOUT = 4, //超时
        NODEVERROR = 5, //无设备或者不正确的IP
        NOREADY = 6, //状态机异常，需要等待数据上传完成
        ENCODEERROR = 7, //编码失败
        DECODEERROR = 8, //解码失败
        PACKDATAERROR = 9, //打包数据失败
        CRCERROR = 10, //校验出错
        INVALIDREQ = 11, //无效的请求包类型
        ACKERROR = 12, //接收到Ack证实，发送失败
        NORETURNERROR = 13, //发送成功但是没有接收到响应
        INVALIDDATA = 14 //无效的数据
    }
}

namespace DrasaRia.Pay.RSABLL
{
    /// <summary>
    /// Result codes for this provider.
    /// </summary>
    public enum RSACode
    {
        SXF0000 = 0,    //接口调用成功
        SXF0001 = 1,    //本地认证错误
        SXF0002 = 2,    //查询收银宝失败
        SXF0003 = 3,    //交易异常
        SXF0004 = 4,    //交易超时
        SXF0005 = 5,    //交易结果未知
        SXF0006 = 6,    //系统内部错误
        Success = 7,    //交易成功
        Fail = 8    //交易失败
    }
}

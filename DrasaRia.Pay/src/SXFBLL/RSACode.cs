namespace DrasaRia.Pay.SXFBLL
{
    public enum RSACode
    {
        //请求已成功
        SXF0000 = 0,
        //机构状态无效
        SXF0001 = 1,
        //输入参数格式不合法
        SXF0002 = 2,
        //系统内部错误
        SXF0003 = 3,
        //验签失败
        SXF0004 = 4,
        //报文长度与实际报文不一致
        SXF0005 = 5,
        //交易类型未授权
        SXF0006 = 6,
    }
}

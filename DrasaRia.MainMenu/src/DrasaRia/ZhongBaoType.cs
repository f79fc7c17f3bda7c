namespace DrasaRia
{
    /// <summary>
    /// Which choice FrmZhongbao asks for: own or crowdsourced delivery (ZiPSZBPS), the rider's
    /// delivery state (Zipeisong), the reason for voiding an order (ZuoFei), or accepting the
    /// delivery fee (OkPeisong).
    /// </summary>
    public enum ZhongBaoType
    {
        ZiPSZBPS,
        Zipeisong,
        ZuoFei,
        OkPeisong
    }
}

namespace DrasaRia.Common
{
    /// <summary>
    /// 执行条码打印时的事件
    /// </summary>
    /// <param name="custCode">参数</param>
    public delegate void RefreshICReadDataEventHandler(bool IsOpenAutoReadCard, string custCode);
}

namespace DrasaRia.Common
{
    /// <summary>
    /// 执行条码打印时的事件
    /// </summary>
    public delegate void RefreshICSeekCardEventHandler(string snrstr);
}

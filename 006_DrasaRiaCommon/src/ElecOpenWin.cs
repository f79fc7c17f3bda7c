namespace DrasaRia.Common
{
    public enum ElecOpenWin
    {
        /// <summary>
        /// 开窗
        /// </summary>
        Open=0,
        /// <summary>
        /// Close=1 is the value that is not the open-window setting.
        /// </summary>
        Close=1,
        NoOpen = Close,
        不开窗 = Close,
        None = Close,
        Hidden = Close,
        开启新窗口 = Open,
        进入销售界面直接打开取重窗口 = Open,
        StartUp = Open,
        SalesWin = Open,
        InContineus = 2,
        Old = 3,
    }
}

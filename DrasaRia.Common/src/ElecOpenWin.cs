namespace DrasaRia.Common
{
    public enum ElecOpenWin
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        开启新窗口 = Open,
        进入销售界面直接打开取重窗口 = Open,
        /// <summary>
        /// 开窗
        /// </summary>
        Open=0,
        StartUp = Open,
        SalesWin = Open,
        /// <summary>
        /// Close=1 is the value that is not the open-window setting.
        /// </summary>
        Close=1,
        NoOpen = Close,
        不开窗 = Close,
        None = Close,
        Hidden = Close,
        InContineus = 2,
        Old = 3,
    }
}

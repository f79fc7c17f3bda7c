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
    }
}

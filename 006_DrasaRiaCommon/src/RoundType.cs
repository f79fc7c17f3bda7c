namespace DrasaRia.Common
{
    public enum RoundType
    {
        /// <summary>
        /// FiftyCents is 0 and is the default. None is last, at 8.
        /// </summary>
        FiftyCents,
        Jiao,
        Yuan,
        YuanJiao,
        YuanFiftyCents,
        JiaoFiftyCents,
        YuanJiaoFiftyCents,
        RoundCorner,
        None
    }
}

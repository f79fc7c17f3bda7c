namespace DrasaRia.Common
{
    public enum MergeType
    {
        /// <summary>
        /// None is 0, so an unset value means no merging.
        /// </summary>
        None, //不合并
        Interlace, //间隔合并
        All //全部合并
    }
}

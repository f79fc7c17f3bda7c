namespace DrasaRia.Common
{
    public enum NewAndOldType
    {
        /// <summary>
        /// None is 0 and means all, not nothing.
        /// </summary>
        None, //全部
        New, //只有新的
        Old //只有旧的
    }
}

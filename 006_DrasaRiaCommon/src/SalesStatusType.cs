namespace DrasaRia.Common
{
    /// <summary>
    /// 销售状态
    /// </summary>
    public enum SalesStatusType
    {
        /// <summary>
        /// S is 0 and is the default. W is 1.
        /// </summary>
        S,//普通销售
        W,//批发
    }
}

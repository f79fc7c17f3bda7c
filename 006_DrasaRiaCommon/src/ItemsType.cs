namespace DrasaRia.Common
{
    public enum ItemsType
    {
        /// <summary>
        /// The values follow declaration order: N is 0, G is 1, S is 2.
        /// </summary>
        N, //普通
        G, //计量
        S  //散装
    }
}

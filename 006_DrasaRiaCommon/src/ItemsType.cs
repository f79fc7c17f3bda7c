namespace DrasaRia.Common
{
    public enum ItemsType
    {
        /// <summary>
        /// The values follow declaration order: N is 0, G is 1, S is 2.
        /// </summary>
        N, //普通
        G, //计量
        S,  //散装
        Normal = N,
        NORMAL = N,
        COMBOITEM = 3,
        CombineFixed = 4,
        CombineFree = 5,
        Combo = 6,
        DISCOUNT = 7,
        FuelCard = 8,
        Gift = 9,
        Group = 10,
        Item = 11,
        ItemGroup = 12,
        MorePackage = 13,
        Package = 14,
        Sale = 15,
        Service = 16,
        Temp = 17,
        UnGroup = 18,
        combine = 19,
        套装 = 20,
        销售产品 = 21,
    }
}

namespace DrasaRia.Common
{
    public enum ItemsType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) gives the code letter that callers compare as text;
        // a new name can move that.
        Normal = N,
        NORMAL = N,
        /// <summary>
        /// N is 0, G is 1, S is 2.
        /// </summary>
        N = 0, //普通
        Item = N,
        UnGroup = N,
        ComboItem = G,
        COMBOITEM = G,
        CombineFree = G,
        Combo = G,
        Group = G,
        ItemGroup = G,
        combine = G,
        G = 1, //计量
        套装 = G,
        CombineFixed = S,
        S = 2,  //散装
        Service = S,
        DISCOUNT = 3,
        FuelCard = 4,
        Gift = 5,
        MorePackage = 6,
        Package = 7,
        Sale = 8,
        Temp = 9,
        销售产品 = 10,
    }
}

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// The first five were numbered 0 to 4 by their order; they now carry those numbers
    /// explicitly.
    /// </summary>
    public enum StoreVersionInfo
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        Standard = standard,
        StandardVersion = standard,
        standard = 0,
        StandVersion = standard,
        professional = 1,
        ProfessionalEdition = professional,
        enterprise = 2,
        business = 3,
        businesschain = 4,
        Chain = businesschain,
        BASE = 5,
        Basic = BASE,
        BeautyCompany = 6,
        Beta = 7,
        BranchGeneral = 8,
        COMMON = 9,
        Common = COMMON,
        Cloud = 10,
        E0 = 11,
        E1 = 12,
        F0 = 13,
        F1 = 14,
        FilialeSys = 15,
        Free = 16,
        Front = 17,
        FullVersion = 18,
        GoodTraffic = 19,
        IndustryGoodsV1 = 20,
        List = 21,
        Live = 22,
        LiveHeart = 23,
        LiveOne = 24,
        LiveSenior = 25,
        MAIN = 26,
        HeadStore = MainStore,
        总店 = MainStore,
        MainStore = 27,
        MarketVersion = 28,
        ONLINE = 29,
        POSLocal = 30,
        Pos = 31,
        Retail = 32,
        SaaS = 33,
        Scaled = 34,
        SingleStore = 35,
        Single = SingleStore,
        SingleMode = SingleStore,
        SingleEdition = SingleStore,
        StandaloneVersion = SingleStore,
        standalone = SingleStore,
        StoreOfficial = 36,
        Sys130 = 37,
        V1_0 = 38,
        V4_0 = 39,
        Version_Free_43 = 40,
        Vip = 41,
        WeighLensVersion = 42,
        nochain = 43,
        pc = 44,
    }

    /// <summary>
    /// 订单类型
    /// </summary>
    public enum EnumOrder
    {
        /// <summary>
        /// Values are set explicitly, so stored numbers stay fixed even if members are reordered.
        /// </summary>
        PO=0,
        AD=1,
        PR=2,
        RO=3,
        RP=4,
        PS=5,
        // Order types the label print screen compares by name.
        ORDER_In=6,
        ORDER_YIn=7,
        ORDER_ShopIn=8,
        ORDER_Prom=9
    }
}

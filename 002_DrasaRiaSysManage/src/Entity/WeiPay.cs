namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// Declared without values, so members are numbered 0 to 4 in the order listed; reordering
    /// changes their numbers.
    /// </summary>
    public enum StoreVersionInfo
    {
        standard,
        professional,
        enterprise,
        business,
        businesschain,
        Standard = standard,
        StandardVersion = standard,
        StandVersion = standard,
        ProfessionalEdition = professional,
        Chain = businesschain,
        BASE = 5,
        BeautyCompany = 6,
        Beta = 7,
        BranchGeneral = 8,
        COMMON = 9,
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
        MainStore = 27,
        MarketVersion = 28,
        ONLINE = 29,
        POSLocal = 30,
        Pos = 31,
        Retail = 32,
        SaaS = 33,
        Scaled = 34,
        SingleStore = 35,
        StoreOfficial = 36,
        Sys130 = 37,
        V1_0 = 38,
        V4_0 = 39,
        Version_Free_43 = 40,
        Vip = 41,
        WeighLensVersion = 42,
        nochain = 43,
        pc = 44,
        Common = COMMON,
        Basic = BASE,
        Single = SingleStore,
        SingleMode = SingleStore,
        SingleEdition = SingleStore,
        StandaloneVersion = SingleStore,
        standalone = SingleStore,
        HeadStore = MainStore,
        总店 = MainStore,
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
        PS=5
    }
}

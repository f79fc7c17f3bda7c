namespace DrasaRia.Common
{
    public enum CashType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// 触屏式
        /// </summary>
        TouchScreen = 0,
        /// <summary>
        /// 电子秤键盘式
        /// </summary>
        Grid = 1,
        /// <summary>
        /// Members without explicit values are numbered by position, so inserting a member shifts
        /// every later value.
        /// </summary>
        Multis = 2,
        Auto = 3,
        LiveServerType = LiveServer,
        /// <summary>
        /// "生鲜服务端"
        /// </summary>
        LiveServer = 4,
        生活服务 = LiveServer,
        // The life-service (sv) screens' pay: FrmPay's table constructor sets Table, its cloud settlement reads LiveCashier.
        LiveCashier = LiveServer,
        Table = LiveServer,
        FreshType = Fresh,
        生鲜 = Fresh,
        生鲜收银 = Fresh,
        生鲜模式 = Fresh,
        /// <summary>
        /// "生鲜收银端"
        /// </summary>
        Fresh = 5,
        BeautyType = Beauty,
        美业 = Beauty,
        /// <summary>
        /// "珠宝
        /// </summary>
        Beauty = 6,
        美容美发 = Beauty,
        商超收银 = ScMain,
        /// <summary>
        /// "超市主台"
        /// </summary>
        ScMain = 7,
        /// <summary>
        /// ScMainExt is 8, the highest of the first nine modes.
        /// </summary>
        ScMainExt = 8,
        商超扩展模式 = ScMainExt,
        Bd_Cash = 9,
        Book = 10,
        Cash = 11,
        Cinema = 12,
        Crowded = 13,
        CustNoKeyClick = 14,
        DBAfter = 15,
        DC = 16,
        DcCashI = 17,
        DcCashIV = 18,
        DcCashIX = 19,
        DcCashVII = 20,
        Default = 21,
        DigitalPayStore = 22,
        DivideSales = 23,
        Eat = 24,
        Fast = 25,
        快餐 = Fast,
        FrmCash = 26,
        FrmCashRep = 27,
        FrmCharge = 28,
        FrmGridMain = 29,
        FrmSaleReturn = 30,
        FullCash = 31,
        HGridType = 32,
        Item = 33,
        ItemNoKeyClick = 34,
        KuCun = 35,
        MaiZhang = 37,
        MobilePay = 38,
        Money = 39,
        Mrts = 40,
        MsCash = 41,
        Msc = 42,
        NewItem = 43,
        NoCash = 44,
        NORMAL = NormalCash,
        NormalCash = 45,
        Normal = NormalCash,
        普通模式 = NormalCash,
        OtherSales = 46,
        PayWin = 47,
        PayWinAddItem = 48,
        PayWinHorizontal = 49,
        RetailScan = 50,
        SM = 51,
        SMCash = 52,
        Sales = 53,
        Smart = 54,
        Supermarket = 55,
        超市 = Supermarket,
        SwitchBill = 56,
        TableMsType = 58,
        TableSmType = 59,
        TableType = 60,
        Take = 61,
        TouSaleItem = 62,
        WECHATPAY = 63,
        vs = 64,
        zx = 65,
        交通码 = 66,
        付款 = 67,
        净菜 = 68,
        团购 = 69,
        外卖线上收款 = 70,
        小票 = 餐厅收银,
        正常交易 = 72,
        正常消费 = 73,
        民生模式 = 74,
        活鲜扣取金额 = 75,
        清台 = 76,
        脉优云WX = 77,
        脉优云ZFB = 78,
        超市盘点 = 79,
        酒店收银 = 80,
        零售扩展 = 81,
        餐厅收银 = 82,
    }
}

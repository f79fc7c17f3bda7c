namespace DrasaRia.Common
{
    public enum CashType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives TouchScreen to ScMainExt their names; a new name can move that.
        /// <summary>
        /// 触屏式
        /// </summary>
        TouchScreen = 0,
        生鲜模式 = Grid,
        Eat = Grid,
        HGridType = Grid,
        NormalCash = Grid,
        /// <summary>
        /// 电子秤键盘式
        /// </summary>
        Grid = 1,
        团购 = Grid,
        酒店收银 = Grid,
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
        DBAfter = LiveServer,
        外卖线上收款 = LiveServer,
        /// <summary>
        /// "生鲜收银端"
        /// </summary>
        Fresh = 5,
        FreshType = Fresh,
        生鲜 = Fresh,
        生鲜收银 = Fresh,
        超市盘点 = Fresh,
        BeautyType = Beauty,
        美业 = Beauty,
        /// <summary>
        /// "珠宝
        /// </summary>
        Beauty = 6,
        /// <summary>
        /// "超市主台"
        /// </summary>
        ScMain = 7,
        /// <summary>
        /// ScMainExt is 8, the highest of the first nine modes.
        /// </summary>
        ScMainExt = 8,
        Bd_Cash = 9,
        Book = 10,
        Cinema = 12,
        Crowded = 13,
        CustNoKeyClick = 14,
        DC = 16,
        DcCashI = 17,
        // 预约管理 (FrmOtherFunNew) opens FrmAppointment without a main screen as DcCashI or DcCashIV; FrmAppointment
        // opens its add and edit screen without one for DigitalPayStore or 交通码.
        DigitalPayStore = DcCashI,
        交通码 = DcCashIV,
        DcCashIV = 18,
        DcCashIX = 19,
        DcCashVII = 20,
        Default = 21,
        DivideSales = 23,
        Fast = 25,
        快餐 = Fast,
        FrmCash = 26,
        FrmCashRep = 27,
        FrmCharge = 28,
        FrmGridMain = 29,
        FrmSaleReturn = 30,
        FullCash = 31,
        Item = 33,
        ItemNoKeyClick = 34,
        KuCun = 35,
        MaiZhang = 37,
        MobilePay = 38,
        Money = 39,
        美容美发 = Msc,
        Msc = 42,
        Mrts = Msc,
        MsCash = Msc,
        TableMsType = Msc,
        净菜 = Msc,
        民生模式 = Msc,
        NewItem = 43,
        NoCash = 44,
        NORMAL = Normal,
        Normal = 45,
        OtherSales = 46,
        PayWin = 47,
        PayWinAddItem = 48,
        PayWinHorizontal = 49,
        RetailScan = 50,
        SM = 51,
        Sales = 53,
        商超收银 = Supermarket,
        商超扩展模式 = Supermarket,
        Supermarket = 55,
        SMCash = Supermarket,
        Smart = Supermarket,
        TableSmType = Supermarket,
        零售扩展 = Supermarket,
        SwitchBill = 56,
        TouSaleItem = 62,
        WECHATPAY = 63,
        vs = 64,
        zx = 65,
        付款 = 67,
        正常交易 = 72,
        正常消费 = 73,
        活鲜扣取金额 = 75,
        清台 = 76,
        脉优云WX = 77,
        脉优云ZFB = 78,
        餐厅收银 = 82,
        Cash = 餐厅收银,
        普通模式 = 餐厅收银,
        超市 = 餐厅收银,
        TableType = 餐厅收银,
        Take = 餐厅收银,
        小票 = 餐厅收银,
    }
}

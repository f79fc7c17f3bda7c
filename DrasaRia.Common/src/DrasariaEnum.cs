using System.ComponentModel;

namespace DrasaRia.Common
{
    /// <summary>
    /// 返回码
    /// </summary>
    public enum TldReturnCode
    {
        /// <summary>
        /// 无错误
        /// </summary>
        [Description("无错误")]
        OK = 0,

        /// <summary>
        /// 程序错误
        /// </summary>
        [Description("程序错误")]
        ProgramError = 1,

        /// <summary>
        /// 数据文件错误
        /// </summary>
        [Description("数据文件错误")]
        DataFileError = 2,

        /// <summary>
        /// 任务类型错误
        /// </summary>
        [Description("任务类型错误")]
        TaskTypeError = 3,

        /// <summary>
        /// 任务重复
        /// </summary>
        [Description("任务重复")]
        TaskRepeatError = 4,

        /// <summary>
        /// 任务不存在
        /// </summary>
        [Description("任务不存在")]
        TaskNotExistedError = 5,

        /// <summary>
        /// 传输错误
        /// </summary>
        [Description("传输错误")]
        TransferError = 6,

        /// <summary>
        /// 电子秤数据错误
        /// </summary>
        [Description("电子秤数据错误")]
        ScaleDataError = 7,

        /// <summary>
        /// 数据不存在错误
        /// </summary>
        [Description("数据不存在错误")]
        DataNotFoundError = 8,

        /// <summary>
        /// 电子秤连接错误
        /// </summary>
        [Description("电子秤连接错误")]
        ConnectError = 9,

        /// <summary>
        /// 服务连接不上错误
        /// </summary>
        [Description("服务连接不上错误")]
        ServiceError = 10,

        /// <summary>
        /// 未知的中断错误
        /// </summary>
        [Description("未知的中断错误")]
        UnexpectedStopError = 11,

        /// <summary>
        /// 不支持传入的数据操作
        /// </summary>
        [Description("不支持传入的数据操作")]
        DataNotSupportedError = 12,

        /// <summary>
        /// 任务被取消
        /// </summary>
        [Description("任务被取消")]
        Cancelled = 13,

        /// <summary>
        /// 读文件错误
        /// </summary>
        [Description("读文件错误")]
        ReadFileError = 14,

        /// <summary>
        /// 需要重启
        /// </summary>
        [Description("需要重启")]
        NeedRestart = 15,

        /// <summary>
        /// 电子秤不支持
        /// </summary>
        [Description("电子秤不支持")]
        ScaleNotSupportedDataError = 16,

        /// <summary>
        /// 密码错误
        /// </summary>
        [Description("密码错误")]
        PasswordError = 17,

        /// <summary>
        /// 电子秤空间不足
        /// </summary>
        [Description("电子秤空间不足")]
        ScaleSpaceFullError = 18,
        /// <summary>
        /// 秤类型错误
        /// </summary>
        [Description("秤类型错误")]
        ScaleTypeError = 19,
        /// <summary>
        /// 数据重复错误
        /// </summary>
        [Description("数据重复错误")]
        DataRepeatedError = 20,
        /// <summary>
        /// 电子秤保存文件错误
        /// </summary>
        [Description("电子秤保存文件错误")]
        SaveFileError = 21,
    }

    /// <summary>
    /// 任务状态
    /// </summary>
    public enum TldTaskStatus
    {
        /// <summary>
        /// The numeric value is the only ordering these states carry. Prepare has the highest value
        /// (5), so sorting or comparing by value places it after Error, not before Waiting.
        /// </summary>
        Waiting = 0,
        Executing = 1,
        Output = 2,
        Complete = 3,
        Error = 4,
        Prepare = 5,
    };


    /// <summary>
    /// Normal is 0, so a field or array element of this type that is never assigned reads as Normal
    /// rather than as one of the named pay options.
    /// </summary>
    public enum YdPayType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0,
        YdPay = Ydp,
        /// <summary>
        /// 优点
        /// </summary>
        Ydp = 1,
        FkmPay = Fkm,
        /// <summary>
        /// 翻卡
        /// </summary>
        Fkm = 2,
        Alipay = 3,
        DefaultPayCodePay = 4,
        Fmp = 5,
        HBPay = 6,
        PayCode = 7,
        QuickScanPay = 8,
        ThirdScanPay = 9,
        Wx = 10,
    };

    /// <summary>
    /// The values run 0 through 6 with no gaps, so a stored number converts to a member by its
    /// value alone. Keep each member's number fixed if any value is saved or exchanged.
    /// </summary>
    public enum ZkytStable
    {
        /// <summary>
        /// Zero is the default of any unassigned field of this type.
        /// </summary>
        Zero = 0,
        One = 1,
        Two=2,
        Three=3,
        Four=4,
        Five=5,
        Seven=6,
    };
    /// <summary>
    /// 外卖平台类型
    /// </summary>
    public enum WMType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        MeiTuan = MeiTuanWM,
        Meituan = MeiTuanWM,
        /// <summary>
        /// 美团外卖
        /// </summary>
        MeiTuanWM = 0,
        meituan = MeiTuanWM,
        美团外卖 = MeiTuanWM,
        Ele = ElmWM,
        /// <summary>
        /// 饿了么
        /// </summary>
        ElmWM = 1,
        Eleme = ElmWM,
        eleme = ElmWM,
        /// <summary>
        /// 自由点
        /// </summary>
        ZyWM = 2,
        /// <summary>
        /// 方舒达
        /// </summary>
        FsdrWM = 3,
        Fsdr = FsdrWM,
        FenSi = FsdrWM,
        fans = FsdrWM,
        /// <summary>
        /// 餐道
        /// </summary>
        CanDaoWM = 4,
        CanDao = CanDaoWM,
        candao = CanDaoWM,
        cantao = CanDaoWM,
        Jd = JinDongWM,
        /// <summary>
        /// 京东外卖
        /// </summary>
        JinDongWM = 5,
        JinDong = JinDongWM,
        B2C = 6,
        EnumWXShop = 7,
        HuoHu = 8,
        PF = 9,
        ThirdTakeOut = 10,
        WeiShopWx = 11,
        lingshi = 12,
        weidian = 13,
    };
    /// <summary>
    /// 外卖系统内订单状态
    /// </summary>
    public enum WMStatusType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// 未确认
        /// </summary>
        UnconfirmedWM = 1,
        /// <summary>
        /// 已确认
        /// </summary>
        ConfirmedWM = 2,
        Confirm = ConfirmedWM,
        /// <summary>
        /// 顾客取消
        /// </summary>
        UserCancelWM = 3,
        UserRevoked = UserCancelWM,
        /// <summary>
        /// 已配送
        /// </summary>
        DeliveredWM = 6,
        Finish = CompletedWM,
        /// <summary>
        /// 完成
        /// </summary>
        CompletedWM = 8,
        cancelOrder = CancelledWM,
        /// <summary>
        /// 已取消
        /// </summary>
        CancelledWM = 9,
        ConfirmFinish = 10,
        Refund = 11,
        RefundApply = 12,
        ShopPayed = 13,
        ShopRejected = 14,
        ToDelivery = 15,
    }

    /// <summary>
    /// 外卖订单的支付类型
    /// </summary>
    public enum WMPayType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        EnumCOD = ArrivalPayWM,
        EnumCod = ArrivalPayWM,
        /// <summary>
        /// 货到付款
        /// </summary>
        ArrivalPayWM = 1,
        arrivePay = ArrivalPayWM,
        EnumOLP = OnlinePayWM,
        /// <summary>
        /// 在线支付
        /// </summary>
        OnlinePayWM = 2,
        PAYT_online = OnlinePayWM,
        EnumMBR = CustPayWM,
        /// <summary>
        /// 顾客银行卡支付
        /// </summary>
        CustPayWM = 3,
        memberPay = CustPayWM,
        /// <summary>
        /// 商家POS机支付
        /// </summary>
        TheStorePayWM = 4,
        EnumWCP = WeiXinPayWM,
        /// <summary>
        /// 微信支付
        /// </summary>
        WeiXinPayWM = 5,
        wxpay = WeiXinPayWM,
        sbpay = SaoBeiPayWM,
        /// <summary>
        /// 扫呗支付
        /// </summary>
        SaoBeiPayWM = 6,
        EnumSWP = 7,
        NoPay = 8,
        PAYT_bufferedpay = 9,
        PAYT_cash = 10,
        PAYT_company_payment = 11,
        PAYT_free = 12,
        PAYT_hasBeenPaid = 13,
        StoreSquare = 14,
        alreadyPay = 15,
        paylast = 16,
    }

    /// <summary>
    /// 外卖物流类型
    /// </summary>
    public enum WMLogisticsType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        SelfDelivery = ZiPeiSongWM,
        商家配送 = ZiPeiSongWM,
        /// <summary>
        /// 餐厅自配送
        /// </summary>
        ZiPeiSongWM = 1,
        /// <summary>
        /// 平台代配送
        /// </summary>
        ZhongBaoWM = 2,
        /// <summary>
        /// 第三方配送
        /// </summary>
        ZhuanSongWM = 3,
        /// <summary>
        /// 顾客自取
        /// </summary>
        ZiQuWM = 4,
        Pickup = ZiQuWM,
        到店自提 = ZiQuWM,
        ownTake = ZiQuWM,
        ToTheStore = ZiQuWM,
        /// <summary>
        /// 餐厅自提点
        /// </summary>
        ZhiTiDianWM = 5,
        /// <summary>
        /// 其他
        /// </summary>
        ThirdWM = 9,
        /// <summary>
        /// 餐道
        /// </summary>
        CanDaoWM = 10,
        CjdDelivery = 11,
        DISTRIBUTION = 12,
        DaDa = 13,
        ELEME = 14,
        EnumDelivery = 15,
        EnumStore = 16,
        FeNiao = 17,
        JDDelivery = 18,
        Meituan = 19,
        NoDelivery = 20,
        OtherStoreToOtherCustomer = 21,
        PICKUPTIME = 22,
        takeOut = 23,
    }

    /// <summary>
    /// 外卖配送平台
    /// </summary>
    public enum WMLogisticsStatus
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// 餐厅自配
        /// </summary>
        LogisticsPsfwpsWM = 0,
        /// <summary>
        /// 配送待确认
        /// </summary>
        LogisticsPsdyqr = 10,
        DeliveryAccepted = LogisticsPsdyqr,
        /// <summary>
        /// 配送员已出发
        /// </summary>
        LogisticsQsyqcWM = 20,
        /// <summary>
        /// 配送失败
        /// </summary>
        LogisticsPsFailWM = 30,
        /// <summary>
        /// 配送已送达
        /// </summary>
        LogisticsQsYsdWM = 40,
        ShippingDone = LogisticsQsYsdWM,
        /// <summary>
        /// 已取消配送
        /// </summary>
        LogisticsPsdCancelWM = 100,
        OrderCancel = LogisticsPsdCancelWM,
        Created = 101,
        DeliveryReject = 102,
        MtSelfDelivery = 103,
        NewOrder = 104,
        ShopCollect = 105,
        UserPortionBill = 106,
    }

    /// <summary>
    /// UnPriceAndQty equals UnPrice plus UnQuantity (1 + 2 = 3), so a bitwise test such as (value
    /// &amp; UnPrice) != 0 holds for both UnPrice and UnPriceAndQty. The type has no Flags
    /// attribute, so ToString on a combined value prints only a name that matches it exactly.
    /// </summary>
    public enum UnPriceQtyType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        Default = None,
        A = None,
        AllUn = None,
        /// <summary>
        /// None is 0 and is the default when nothing is assigned. A bitwise test against None is
        /// always false, so check it by equality.
        /// </summary>
        None = 0,
        CommonItem = None,
        不定价_定量 = UnPrice,
        定量不定价 = UnPrice,
        UnPrice = 1,
        B = UnPrice,
        PriceUnlock = UnPrice,
        C = UnQuantity,
        UnQuantity = 2,
        QtyUnlock = UnQuantity,
        不定价不定量 = UnPriceAndQty,
        不定量不定价 = UnPriceAndQty,
        /// <summary>
        /// Changing this number breaks the relation UnPriceAndQty == UnPrice | UnQuantity that
        /// bitwise checks depend on.
        /// </summary>
        UnPriceAndQty = 3,
        不定价_不定量 = UnPriceAndQty,
        UnPriceAndUnQty = UnPriceAndQty,
        AllUnlock = UnPriceAndQty,
        D = UnPriceAndQty,
        HalfPrice = UnPriceAndQty,
        BDJBDL = 4,
        BDJPLQ = 5,
        BaseUnit = 6,
        BuDingJia2 = 7,
        DingZhong = 9,
        FeeNotQty = 10,
        Fen = 11,
        Fixed2 = 12,
        Fixed3 = 13,
        Fixed4 = 14,
        Jiao = 15,
        NONE_PRICE_QTY = 16,
        NoPriceNoQty = 17,
        O = 18,
        ONLY_PRICE = 19,
        OnlyPrice = 20,
        OnlyPriceAndQty = 21,
        OnlyQty = 22,
        P = 23,
        Price = 24,
        PriceQty = 25,
        QTY_PRICE = 26,
        Qty = 27,
        QtyPirce = 28,
        QtyUnShow = 29,
        S = 30,
        UnFeeNotQty = 31,
        UnFeeQty = 32,
        UnPriceQty = 33,
        UnPriceQtyOnly = 34,
        UnQtyPrice = 35,
        UnShow = 36,
        WeightAmtType = 37,
        Yuan = 38,
        mulI = 39,
        sFix = 40,
        sOne = 41,
        不定价_称重 = 42,
        单价定量 = 43,
        总价定量 = 44,
        指定数量 = 45,
        指定数量指定价格 = 46,
        指定金额 = 47,
    }

    /// <summary>
    /// The numbers are set explicitly and skip 2 and 4. A cast from 2, 4, 0 or any value above 9
    /// yields a value with no named member, so use Enum.IsDefined before trusting a converted
    /// number. The Description text differs from the summary comments on some members, for example
    /// Multis; the attribute is the text available through reflection.
    /// </summary>
    public enum TradeTypeEnum
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name, which callers compare as
        // text; a new name can move that.
        RetailTrade = Retail,
        /// <summary>
        /// 零售
        /// </summary>
        [Description("零售行业")]
        Retail = 1,
        Lingshou = Retail,
        零售 = Retail,
        CLOTHING = Clothing,
        Cloth = Clothing,
        Clothes = Clothing,
        ClothingTrade = Clothing,
        Garment = Clothing,
        服装 = Clothing,

        /// <summary>
        /// 服装鞋包
        /// </summary>
        [Description("服装行业")]
        Clothing = 3,
        服饰 = Clothing,
        服装版 = Clothing,
        SHOECLOTHES = Clothing,
        SHOESCLOTHING = Clothing,
        ClothesShoes = Clothing,
        FashionShop = Clothing,
        Shoe = Clothing,
        Bakery = Multis,
        BakeStore = Multis,
        BBT = Multis,

        /// <summary>
        /// 茶饮行业
        /// </summary>
        [Description("烘焙|奶茶行业")]
        Multis = 5,
        DrinkStore = Multis,
        kc = Multis,
        KC = Multis,
        // FrmMsMain's trade: the login loads the sold-out list (估清) under DiningRoomMember, a data download (CommonCache) the style caches and that list under hh.
        DiningRoomMember = Multis,
        hh = Multis,
        sv = LiveServer,
        Sv = LiveServer,
        ServiceTrade = LiveServer,
        // FrmXxMain and FrmXxMainLocal, opened only for this trade, give a sale line its item name under these names.
        跨境电商 = LiveServer,
        五金建材 = LiveServer,

        /// <summary>
        /// 生活服务
        /// </summary>
        [Description("生活服务行业")]
        LiveServer = 6,
        VEG = Fresh,
        VegetableMeat = Fresh,

        /// <summary>
        /// 生鲜
        /// </summary>
        [Description("生鲜行业")]
        Fresh = 7,
        HairdressingBeauty = Beauty,
        BeautySalon = Beauty,

        /// <summary>
        /// 美业
        /// </summary>
        [Description("美业行业")]
        Beauty = 8,
        Cosmetology = Beauty,
        Hairdressing = Beauty,

        /// <summary>
        /// 导游
        /// </summary>
        [Description("导游行业")]
        Travelagency = 9,
        旅游 = Travelagency,
        旅行社类 = Travelagency,
        AdjStock = 10,
        AdjStockIn = 11,
        AdjStockOut = 12,
        Book = 13,
        CDYXAP = 14,
        COMBO = 15,
        CYPOS = 16,
        CareService = 17,
        Cash = 18,
        Cashier = 19,
        Cateen = 20,
        Chain = 21,
        ClothWine = 22,
        Color_Size = 23,
        CombinedCommodityTradeType = 24,
        Commmodity = 25,
        CommonTradeType = 26,
        DRASARIA_S_WMGG_DTKD = 27,
        DSH = 28,
        DXB = 29,
        DishSales = 31,
        DuoHui = 32,
        EC = 33,
        ET = 34,
        EnColorTrade = 35,
        EyeGlasses = 36,
        FashionShopNew = 37,
        FiveStar = 38,
        GSP = 39,
        GarsaVex = 40,
        Groceries = 41,
        HC = 42,
        HZCQ = 43,
        HalfAndFull = 44,
        Hotel = 45,
        HotelAdd = 46,
        HotelUpdate = 47,
        JEWELRY = 48,
        Local_Processing = 49,
        LorveTor = 50,
        Markets = 51,
        Mediabio = 52,
        Noprint = 53,
        Normal = 54,
        DrugStore = Pharmacy,
        PHARMACY = Pharmacy,
        Pharmacy = 55,
        PharmacyTrade = Pharmacy,
        Photo = 56,
        PrintBill = 57,
        PurchGoodsCheckDetail = 58,
        PurchStock = 59,
        Refund = 60,
        Catering = Restaurant,
        m_Restaurant = Restaurant,
        Foodservice = Restaurant,
        Restuarant = Restaurant,
        Restaurant = 61,
        cy = Restaurant,
        餐饮 = Restaurant,
        Ret = 62,
        Retail800 = 63,
        RetailTea = 64,
        ReturnPurchStock = 65,
        RuanKu_Survey = 66,
        RuiYe = 67,
        SHORTSALE = 68,
        Sale = 69,
        SaleForm = 70,
        SaveUpdate = 71,
        Sc = 72,
        ScMart = 73,
        SevenDrasaRia = 74,
        ShopBusinessType = 75,
        SingeleProductType = 76,
        SmallTrade = 77,
        SmartVision = 78,
        Sports = 79,
        Stage = 80,
        StockFlow = 81,
        StockFlowEdit = 82,
        Summer = 83,
        SuperMarkey = SuperMarket,
        Supermarket = SuperMarket,
        m_SuperMarket = SuperMarket,
        超市 = SuperMarket,
        SuperMarket = 84,
        TD = 85,
        TaGuan = 86,
        TianLai_Jue_10α = 87,
        TradeADicItemBarcode = 88,
        TradeBonus = 89,
        TradeCCGWLS = 90,
        TradeCombo = 91,
        TradeMode_3 = 92,
        TradeShanghuQueue = 93,
        TradeTsBonus = 94,
        TradeUU = 95,
        VTPOS = 96,
        VipHemaning = 97,
        WMarket = 98,
        WaiterBorrowBill = 99,
        批发销售 = Wholesale,
        Wholesale = 100,
        Wine = 101,
        XianTao = 102,
        Xingshi = 103,
        YiRongBaoZun = 104,
        ZhuCaiDian = 105,
        crossInShop = 106,
        crossStore = 107,
        crossXXShop = 108,
        cs = 109,
        fund = 110,
        larkSV = 112,
        parking = 113,
        vs = 114,
        wx = 115,
        xx = 116,
        zalberia = 117,
        zx = 118,
        专柜 = 119,
        亿纹商户 = 121,
        便利店 = 122,
        品牌 = 123,
        天虹SA8000 = 124,
        店铺自取 = 125,
        快餐 = 126,
        speedRestaurantStore = 快餐,
        手工模具销售 = 127,
        手机零售 = 128,
        捞王 = 129,
        清熙 = 130,
        牛杂 = 131,
        移动零售 = 132,
        站点收档 = 133,
        解决方案 = 134,
        解放鞋 = 135,
    };

    /// <summary>
    /// 传输方式
    /// </summary>
    public enum TransType
    {
        /// <summary>
        /// 自动传输
        /// </summary>
        Auto = 0,

        /// <summary>
        /// 提示传输
        /// </summary>
        Ask = 1,
        /// <summary>
        /// 自主传送 (WeightHelper reads what the scale sends by itself; its Auto polls the scale)
        /// </summary>
        Zi = 2,
    };

    /// <summary>
    /// 通用商品选择列表左侧单个商品项样式
    /// </summary>
    public enum UcItemStyle
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        M = Mid,
        UcItemMid = Mid,
        UCMsItemMid = Mid,
        中图 = Mid,
        style0 = Mid,
        /// <summary>
        /// 中等(商品名称、商品类别、折扣、特价)
        /// </summary>
        Mid = 0,
        L = Max,

        /// <summary>
        /// 最大(商品名称、商品类别、折扣、特价、商品图片)
        /// </summary>
        Max = 1,
        UcItemMax = Max,
        大图 = Max,
        style1 = Max,

        /// <summary>
        /// 最小(商品名称、商品类别)
        /// </summary>
        MLs = 2,
        Mls = MLs,
        UcItemMin = MLs,
        Min = MLs,
        S = MLs,
        style2 = MLs,
        普通 = MLs,
        FreshLS = 3,
        Rect = 4,
    };
}

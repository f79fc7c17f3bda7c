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
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 优点
        /// </summary>
        Ydp = 1,
        /// <summary>
        /// 翻卡
        /// </summary>
        Fkm = 2,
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
        /// <summary>
        /// 美团外卖
        /// </summary>
        MeiTuanWM = 0,
        /// <summary>
        /// 饿了么
        /// </summary>
        ElmWM,
        /// <summary>
        /// 自由点
        /// </summary>
        ZyWM,
        /// <summary>
        /// 方舒达
        /// </summary>
        FsdrWM,
        /// <summary>
        /// 餐道
        /// </summary>
        CanDaoWM,
        /// <summary>
        /// 京东外卖
        /// </summary>
        JinDongWM,
        MeiTuan = MeiTuanWM,
        Meituan = MeiTuanWM,
        meituan = MeiTuanWM,
        美团外卖 = MeiTuanWM,
        Ele = ElmWM,
        Eleme = ElmWM,
        eleme = ElmWM,
        Jd = JinDongWM,
        JinDong = JinDongWM,
        CanDao = CanDaoWM,
        candao = CanDaoWM,
        cantao = CanDaoWM,
        Fsdr = FsdrWM,
        FenSi = FsdrWM,
        fans = FsdrWM,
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
        /// <summary>
        /// 未确认
        /// </summary>
        UnconfirmedWM = 1,
        /// <summary>
        /// 已确认
        /// </summary>
        ConfirmedWM = 2,
        /// <summary>
        /// 顾客取消
        /// </summary>
        UserCancelWM = 3,
        /// <summary>
        /// 已配送
        /// </summary>
        DeliveredWM = 6,
        /// <summary>
        /// 完成
        /// </summary>
        CompletedWM = 8,
        /// <summary>
        /// 已取消
        /// </summary>
        CancelledWM = 9,
        Confirm = ConfirmedWM,
        Finish = CompletedWM,
        UserRevoked = UserCancelWM,
        cancelOrder = CancelledWM,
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
        /// <summary>
        /// 货到付款
        /// </summary>
        ArrivalPayWM = 1,
        /// <summary>
        /// 在线支付
        /// </summary>
        OnlinePayWM = 2,
        /// <summary>
        /// 顾客银行卡支付
        /// </summary>
        CustPayWM = 3,
        /// <summary>
        /// 商家POS机支付
        /// </summary>
        TheStorePayWM = 4,
        /// <summary>
        /// 微信支付
        /// </summary>
        WeiXinPayWM = 5,
        /// <summary>
        /// 扫呗支付
        /// </summary>
        SaoBeiPayWM = 6,
        EnumCOD = ArrivalPayWM,
        EnumCod = ArrivalPayWM,
        arrivePay = ArrivalPayWM,
        EnumOLP = OnlinePayWM,
        PAYT_online = OnlinePayWM,
        EnumMBR = CustPayWM,
        memberPay = CustPayWM,
        EnumWCP = WeiXinPayWM,
        wxpay = WeiXinPayWM,
        sbpay = SaoBeiPayWM,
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
        SelfDelivery = ZiPeiSongWM,
        商家配送 = ZiPeiSongWM,
        Pickup = ZiQuWM,
        到店自提 = ZiQuWM,
        ownTake = ZiQuWM,
        ToTheStore = ZiQuWM,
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
        /// <summary>
        /// 餐厅自配
        /// </summary>
        LogisticsPsfwpsWM = 0,
        /// <summary>
        /// 配送待确认
        /// </summary>
        LogisticsPsdyqr = 10,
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
        /// <summary>
        /// 已取消配送
        /// </summary>
        LogisticsPsdCancelWM = 100,
        ShippingDone = LogisticsQsYsdWM,
        OrderCancel = LogisticsPsdCancelWM,
        DeliveryAccepted = LogisticsPsdyqr,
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
        /// <summary>
        /// None is 0 and is the default when nothing is assigned. A bitwise test against None is
        /// always false, so check it by equality.
        /// </summary>
        None = 0,
        UnPrice = 1,
        UnQuantity = 2,
        /// <summary>
        /// Changing this number breaks the relation UnPriceAndQty == UnPrice | UnQuantity that
        /// bitwise checks depend on.
        /// </summary>
        UnPriceAndQty = 3,
        不定价不定量 = UnPriceAndQty,
        不定量不定价 = UnPriceAndQty,
        不定价_不定量 = UnPriceAndQty,
        UnPriceAndUnQty = UnPriceAndQty,
        不定价_定量 = UnPrice,
        定量不定价 = UnPrice,
        Default = None,
        A = 4,
        AllUn = 5,
        AllUnlock = 6,
        B = 7,
        BDJBDL = 8,
        BDJPLQ = 9,
        BaseUnit = 10,
        BuDingJia2 = 11,
        C = 12,
        CommonItem = 13,
        D = 14,
        DingZhong = 15,
        FeeNotQty = 16,
        Fen = 17,
        Fixed2 = 18,
        Fixed3 = 19,
        Fixed4 = 20,
        HalfPrice = 21,
        Jiao = 22,
        NONE_PRICE_QTY = 23,
        NoPriceNoQty = 24,
        O = 25,
        ONLY_PRICE = 26,
        OnlyPrice = 27,
        OnlyPriceAndQty = 28,
        OnlyQty = 29,
        P = 30,
        Price = 31,
        PriceQty = 32,
        PriceUnlock = 33,
        QTY_PRICE = 34,
        Qty = 35,
        QtyPirce = 36,
        QtyUnShow = 37,
        QtyUnlock = 38,
        S = 39,
        UnFeeNotQty = 40,
        UnFeeQty = 41,
        UnPriceQty = 42,
        UnPriceQtyOnly = 43,
        UnQtyPrice = 44,
        UnShow = 45,
        WeightAmtType = 46,
        Yuan = 47,
        mulI = 48,
        sFix = 49,
        sOne = 50,
        不定价_称重 = 51,
        单价定量 = 52,
        总价定量 = 53,
        指定数量 = 54,
        指定数量指定价格 = 55,
        指定金额 = 56,
    }

    /// <summary>
    /// The numbers are set explicitly and skip 2 and 4. A cast from 2, 4, 0 or any value above 9
    /// yields a value with no named member, so use Enum.IsDefined before trusting a converted
    /// number. The Description text differs from the summary comments on some members, for example
    /// Multis; the attribute is the text available through reflection.
    /// </summary>
    public enum TradeTypeEnum
    {
        /// <summary>
        /// 零售
        /// </summary>
        [Description("零售行业")]
        Retail = 1,

        /// <summary>
        /// 服装鞋包
        /// </summary>
        [Description("服装行业")]
        Clothing = 3,

        /// <summary>
        /// 茶饮行业
        /// </summary>
        [Description("烘焙|奶茶行业")]
        Multis = 5,

        /// <summary>
        /// 生活服务
        /// </summary>
        [Description("生活服务行业")]
        LiveServer = 6,

        /// <summary>
        /// 生鲜
        /// </summary>
        [Description("生鲜行业")]
        Fresh = 7,

        /// <summary>
        /// 美业
        /// </summary>
        [Description("美业行业")]
        Beauty = 8,

        /// <summary>
        /// 导游
        /// </summary>
        [Description("导游行业")]
        Travelagency = 9,
        RetailTrade = Retail,
        Lingshou = Retail,
        零售 = Retail,
        CLOTHING = Clothing,
        Cloth = Clothing,
        Clothes = Clothing,
        ClothingTrade = Clothing,
        Garment = Clothing,
        服装 = Clothing,
        服饰 = Clothing,
        服装版 = Clothing,
        SHOECLOTHES = Clothing,
        SHOESCLOTHING = Clothing,
        ClothesShoes = Clothing,
        Bakery = Multis,
        BakeStore = Multis,
        BBT = Multis,
        DrinkStore = Multis,
        kc = Multis,
        KC = Multis,
        sv = LiveServer,
        Sv = LiveServer,
        ServiceTrade = LiveServer,
        VEG = Fresh,
        VegetableMeat = Fresh,
        BeautySalon = Beauty,
        Cosmetology = Beauty,
        Hairdressing = Beauty,
        HairdressingBeauty = Beauty,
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
        Catering = 21,
        Chain = 22,
        ClothWine = 23,
        Color_Size = 24,
        CombinedCommodityTradeType = 25,
        Commmodity = 26,
        CommonTradeType = 27,
        DRASARIA_S_WMGG_DTKD = 28,
        DSH = 29,
        DXB = 30,
        DiningRoomMember = 31,
        DishSales = 32,
        DrugStore = 33,
        DuoHui = 34,
        EC = 35,
        ET = 36,
        EnColorTrade = 37,
        EyeGlasses = 38,
        FashionShop = 39,
        FashionShopNew = 40,
        FiveStar = 41,
        Foodservice = 42,
        GSP = 43,
        GarsaVex = 44,
        Groceries = 45,
        HC = 46,
        HZCQ = 47,
        HalfAndFull = 48,
        Hotel = 49,
        HotelAdd = 50,
        HotelUpdate = 51,
        JEWELRY = 52,
        Local_Processing = 53,
        LorveTor = 54,
        Markets = 55,
        Mediabio = 56,
        Noprint = 57,
        Normal = 58,
        PHARMACY = 59,
        Pharmacy = 60,
        PharmacyTrade = 61,
        Photo = 62,
        PrintBill = 63,
        PurchGoodsCheckDetail = 64,
        PurchStock = 65,
        Refund = 66,
        Restaurant = 67,
        Restuarant = 68,
        Ret = 69,
        Retail800 = 70,
        RetailTea = 71,
        ReturnPurchStock = 72,
        RuanKu_Survey = 73,
        RuiYe = 74,
        SHORTSALE = 75,
        Sale = 76,
        SaleForm = 77,
        SaveUpdate = 78,
        Sc = 79,
        ScMart = 80,
        SevenDrasaRia = 81,
        Shoe = 82,
        ShopBusinessType = 83,
        SingeleProductType = 84,
        SmallTrade = 85,
        SmartVision = 86,
        Sports = 87,
        Stage = 88,
        StockFlow = 89,
        StockFlowEdit = 90,
        Summer = 91,
        SuperMarket = 92,
        SuperMarkey = 93,
        Supermarket = 94,
        TD = 95,
        TaGuan = 96,
        TianLai_Jue_10α = 97,
        TradeADicItemBarcode = 98,
        TradeBonus = 99,
        TradeCCGWLS = 100,
        TradeCombo = 101,
        TradeMode_3 = 102,
        TradeShanghuQueue = 103,
        TradeTsBonus = 104,
        TradeUU = 105,
        VTPOS = 106,
        VipHemaning = 107,
        WMarket = 108,
        WaiterBorrowBill = 109,
        Wholesale = 110,
        Wine = 111,
        XianTao = 112,
        Xingshi = 113,
        YiRongBaoZun = 114,
        ZhuCaiDian = 115,
        crossInShop = 116,
        crossStore = 117,
        crossXXShop = 118,
        cs = 119,
        cy = 120,
        fund = 121,
        hh = 122,
        larkSV = 123,
        m_Restaurant = 124,
        m_SuperMarket = 125,
        parking = 126,
        speedRestaurantStore = 127,
        vs = 128,
        wx = 129,
        xx = 130,
        zalberia = 131,
        zx = 132,
        专柜 = 133,
        五金建材 = 134,
        亿纹商户 = 135,
        便利店 = 136,
        品牌 = 137,
        天虹SA8000 = 138,
        店铺自取 = 139,
        快餐 = 140,
        手工模具销售 = 141,
        手机零售 = 142,
        批发销售 = 143,
        捞王 = 144,
        清熙 = 145,
        牛杂 = 146,
        移动零售 = 147,
        站点收档 = 148,
        解决方案 = 149,
        解放鞋 = 150,
        超市 = 151,
        跨境电商 = 152,
        餐饮 = 153,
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
        Ask = 1
    };

    /// <summary>
    /// 通用商品选择列表左侧单个商品项样式
    /// </summary>
    public enum UcItemStyle
    {
        /// <summary>
        /// 中等(商品名称、商品类别、折扣、特价)
        /// </summary>
        Mid = 0,

        /// <summary>
        /// 最大(商品名称、商品类别、折扣、特价、商品图片)
        /// </summary>
        Max = 1,

        /// <summary>
        /// 最小(商品名称、商品类别)
        /// </summary>
        MLs = 2
    };
}

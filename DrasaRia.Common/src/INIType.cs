namespace DrasaRia.Common
{
    /// <summary>
    /// Keys for local configuration settings. Every member has an explicit number, so moving a line
    /// does not change any key. Reusing or renumbering a value would make old stored settings match
    /// a different key. A name given as another name (X = Y) is a name the settings screens write
    /// key Y under; these stand where ToString() (a binary search over the names sorted by value)
    /// still gives Y's name, so reader and writer use one key; a new name can move that.
    /// </summary>
    public enum INIType
    {
        /// <summary>
        /// Holds 0 or 1, as the trailing note gives.
        /// </summary>
        RememberMe = 0,   // 记住密码[0,1]
        CUST_ACCURATE_QUERY = AccurateQuery,

        LoginAccount = 1, // 最后登录账套

        LastBackupTime = 2, // 最后备份时间

        Database = 3, // 数据库名
        DataSource = 4,// 数据源
        UserId = 5, // 用户
        Password = 6, // 密码
        CUST_RECHARGE_NO_PAY = CustRechargeNoPay,
        Port = 7, // 端口

        /// <summary>
        /// Keys 8 to 18 cover the terminal id, the printer assignments and the print on/off
        /// switches.
        /// </summary>
        Posid = 8, // posid
        TIME_CARD_CS_SMS_TIP = TimeCardCSmTip,
        PickUpPartReamk = IsPickUpPartRemark,
        SalePrinter = 9,// 销售小票机
        OrderPrinter = 10,// 酒水单机
        Str_CateSortType = SortDB,
        OrderChuDaPrinter = 11,// 出打机
        TagPrinter = 12, // 吊牌机
        LablePrinter = 13,// 标价机
        /// <summary>
        /// Both keys share the same note but are separate keys, 14 and 15.
        /// </summary>
        JZGDLabel = 14,// 机打秤柜台标
        PreLabel = 15,// 机打秤柜台标
        IsNeedTagPrint = 16,// 是否打吊牌
        IsNeedPrint = 17,// 是否打标价
        IsNeedOrderPrint = 18, // 是不否酒水单

        OpenNoMessage = 19, //配置开启时下载不弹出窗口
        DownloadTime = 20, //最后下载时间

        PasswordFreeLogin = 21, //免密登录

        OpenDisplayWeight = 22, //是否打开显示重量框
        OpenDisplayNoCode = 23, //是否打开显示无码商品
        OpenAutoPos = 24, //自动打开钱箱
        MeasureFlagNo = 25, //计量方式

        IsCloudHuose = 26, //是否云仓库

        IsPrintItem = 27, //是否展开商品小票
        IsPrintItemFZ = 28, //商品小票是否分组打印
        IsPrintItemHP = 29, //商品小票是否合并打印

        /// <summary>
        /// OpenSetDeductType switches rounding off on or off. DeductType and DeductValue say how it
        /// is applied.
        /// </summary>
        OpenSetDeductType = 30, //是否开启抹零
        /// <summary>
        /// The stored value is 0 to 3, in the order given in the note. The mapping lives in the
        /// code that reads it, not in RoundType.
        /// </summary>
        DeductType = 31, //抹零类型0:抹角分1:抹5角分2:抹元角3:四舍五入
        DeductValue = 32, //抹零值

        /// <summary>
        /// The note's letters differ from the PosTypes members, so don't assume a one-to-one match.
        /// </summary>
        PosType = 33, //机打秤类型 POS计算 A标价 B吊牌 C标价吊牌
        /// <summary>
        /// The notes on 34 and 35 read the opposite way to the member names. Go by the name where
        /// it is used.
        /// </summary>
        SocketServeIP = 34, //Socket客户端IP
        SocketClientIP = 35, //Socket服务器IP
        IsSocket = 36, //是否开启Socket
        OpenOtherCustPay = 37, //是否开启替他人付款
        DownloadNewTime = 38, //下载最新数据  时间

        IsPrintRecharge = 39, //是否打充值小票
        PRINT_UNITTXT = TxtPrintConpany,
        FormSkin = SkinBD,
        CustTimesPrint = 40,//是否打印次卡详细小票 CustTimesPrint
        IsOverdueCustTimes = 41,//是否打印过期次卡IsOverdueCustTimes
        IsServerSalesPrint = 42,//是否开启结账后销售小票打印
        IsPrintShopCard = 43,//是否打印储值卡流水小票IsPrintShopCard
        IsPrintCouponBuy = 44,//是否打印购卡券小票

        IsPrintCsutCash = 45, //IsPrintCsutCash

        IsPrintExItem = 46,//是否打开换货小票 IsPrintExItem 

        IsPrintBlanking = 47,//小票是否打印空白行 IsPrintBlanking
        Skin = SkinBD,

        IsShowSearchKeyboard = 48,//是否开启显示键盘

        PrintRechargeNum = 49,//充值单打印份数
        OPEN_CUST_CASH = custCash,

        PrintCouponBuyNum = 50,//购卡券打印份数

        PrintExItemNum = 51,//换货单打印份数

        PrintBlankingNum = 52,//小票打空白行数量 IsPrintBlanking

        PrintNumBuyTimes = 53,//购卡券打印份数IsPrintCouponBuy
        PrintNumBuySaleTimes = 54,//购卡券打印份数IsPrintCouponBuy
        IsDiscountDisplay = 55,//是否显示折扣基础

        IsPrintSalesDetail = 56,//销售小票未打印主表信息IsPrintItem

        IsPrintPickUpPart = 57,//打印提单IsPrintPickUpPart
        IsPickUpPartRemark = 58,//是否勾选备注

        IsPrintHK = 59,//提单顶部几行

        IsPrintMaiLing = 60, //开启二维码提单

        IsUploadSalesData = 61, //上传到云仓库

        LastDownDate = 62,//LastDownUpDBDate

        CloudTimeOut = 63, //超时时间

        NetWorkState = 64, //网络环境

        IsPriceOrTotal = 65, //是否显示总价

        /// <summary>
        /// 0 means no scale is connected, 1 means one is.
        /// </summary>
        IsAllElecIp = 66, //是否接入了电子秤 [0是没有，1是有]			   
        AccurateQuery = 67, //云OS精准查询功能			   
        Print = IsNeedPrint,
        AutomaticManualSelectCust = 68, //云OS自动手动选择会员	

        AmtRateQuery = 69,//金额明细		   

        IsLinkCashBox = 70, //是否联接钱箱			   
        LinkCashBoxType = 71,//钱箱端口		
        LinkCashBoxInst = 72,//佣金指令	

        IsOpenSetDeductType = OpenSetDeductType,
        IsLinkCustScreen = 73, //是否深圳联迪双屏			   
        LinkCustScreenPort = 74,//联迪顾客显示器	
        LinkCustScreenBaudRate = 75,//联迪顾客显示器	波特率		

        /// <summary>
        /// Keys 76 to 80 have no notes. Check where they are read before changing them.
        /// </summary>
        MergeItem = 76,
        POSType = PosType,
        MergeItemType = 77,
        PrintMergeItem = 78, //打印合并后的数据
        DisplayDisCount = 79,
        KeyBoard = 80,

        ShowItemCode = 81,//是否显示编码
        ShowItemSelfNum = 82,//是否显示自编码

        ShowVipPrice = 83,//会员价-是否显示 
        PrintSalesDetail = IsPrintSalesDetail,
        StylusOrA4Printer = 84,//交接针打/4寸
        SkinBD = 85,//皮肤
        DisplayDiscount = DisplayDisCount,

        GridColorStr = 86,//表格颜色 

        YunLabelColorStr = 87, //云标签设置颜色 
        BaseIsNeedOrderPrint = IsNeedOrderPrint,
        HWSettingKeyStr = 88, //重新设置快捷键 
        SuspendKeyStr = 89,//挂单快捷
        OpenCustomTableHand = 90,
        WMCustomEdit = 91,//外卖商城信息是否可编辑
        HWPageHeaderHeight = 92,//设置行高
        HWTopMargin = 93,//上边距
        HWBottomMargin = 94,//下边距
        HWLeftMargin = 95,//左边距
        HWRightMargin = 96,//右边距

        IsPrintInComeOut = 97,//是否打印进出明细小票
        _33_POSTYPE = PosType,
        VoicePlayingTime = PayVoicePlayingTime,
        IsPrintWMCGD = 98,//首页显示沟通列表选项

        /// <summary>
        /// Carrier codes run from 0 to 8, as listed. A new carrier takes the next free code.
        /// </summary>
        LogisticsType = 99,//物流打印类型 0：顺丰 1：单号 2：四方 3：微斤  4：EMS  5：货拉拉 6：达达 7:申通 8:圆通
        IsPrintRechargeReturn = 100,//是否打印外卖退货小票IsPrintRechargeReturn
        PFPrintPaper = 101,//批发小票静打打印纸张
        //0：普通销售 1：餐饮 2：外卖 3：批发 4：团购 5：会员
        POS_SalStatus = SalesStatusEnum,
        SalesStatusEnum = 102,//商城订单销售类型 
        MPayCode = 103,//门店付款码开关
        IsShowKeyboard = IsShowSearchKeyboard,
        IsOpenFace = 104,//免密支付-刷脸支付开关
        ManualInputCust = 105,
        intFaceDIVSelect = 106,
        FacePayChannel = 107,//微信支付宝二维码开关
        ReceiveWMOrder = 108,//2022.7.12 将外卖改为这个加字段类型，外卖仓库，外卖类型因为文件名因为送水问题，不方便修改
        PrePicking = 109,//预拣完才能结账
        WholesContent = 110,//客户录入界面显示的label文本
        IsReceiveData = 111,//会员开卡消费接收数据
        ConSweep = ConntinuousSweep,
        CloseWebSocketUpdateData = 112,//是否关闭ABcket自动更信息
        /// <summary>
        /// Keys 113 to 137 come in parallel sets: tag 1-4, label, label custom and custom 1-4,
        /// prepackage and amount. Each instruction key has a matching gap key 13 apart.
        /// </summary>
        IsTagDriveInstructions = 113,//nIsTagDriveInstructions
        IsTagDriveInstructions2 = 114,
        IsTagDriveInstructions3 = 115,
        IsTagDriveInstructions4 = 116,
        IsLableDriveInstructions = 117,
        IsLableDriveInstructionsCustom = 118,
        IsLableDriveInstructionsCustom1 = 119,
        IsLableDriveInstructionsCustom2 = 120,
        IsLableDriveInstructionsCustom3 = 121,
        IsLableDriveInstructionsCustom4 = 122,
        IsLableDriveInstructionsCustom5 = 123,

        /// <summary>
        /// The note on 176 and 177 is the same, but the keys differ.
        /// </summary>
        IsPrePackageDriveInstructions = 124,//nIsPreDInstructions
        IsAmtDriveInstructions = 125,//nIsPreDInstructions
        ISWEIGH_SALE = KGPrice,
        IsTagGap = 126,
        IsCopyName = IsCopyItemName,
        IsTagGap2 = 127,
        IsTagGap3 = 128,
        IsTagGap4 = 129,
        IsLableGap = 130,
        IsLableGapCustom = 131,
        IsLableGapCustom1 = 132,
        IsLableGapCustom2 = 133,
        IsLableGapCustom3 = 134,
        IsLableGapCustom4 = 135,
        Skin_收银 = SkinBD,
        IsPreGap = 136,
        IsAmtGap = 137,
        IsBarBaseDot = 138,
        IsTagLablePrint = 139,//是否使用新标签打印模式（使用缓存IDC模式）
        IsPrintItemMoreShow = 140,//是否多行打印商品
        IsStockSetPrintNum = 141,//是否单次备货有打印份数
        SalesStatus = SalesStatusEnum,
        IsGQTomorrowHF = 142,//IsGQTomorrowHF 过期商品次日回封 IsGQTomorrowHF
        IsCreatedTimeOrder = 143,//是否显示下单时间IsCreatedTimeOrder
        LabelNoClear = 144,//设备不清空贴标
        IsShowRetailPrice = 145,//零售价是否显示默认选中
        IsShowPurchasePrice = 146,//采购价是否显示默认选中
        IsShowRbnreckonYes = 147,//云商品中是否显示返佣核算
        IsUpdatePurch = 148,//修改商品时更新进价小票信息
        IsUpdateVendor = 149,//修改商品时更新供应商小票信息
        isReturn = 150,//显示退货时间范围 与 显示充值退货
        IsSettle = 151,//快捷菜单
        /// <summary>
        /// A numeric code that selects a food-service quick menu.
        /// </summary>
        QuickMenuSelectStr = 152,//选择餐饮快捷菜单

        DefaultBarCode = 153,
        ABarCodeType = 154,
        ABarCodePort = 155,

        销售模式 = SalesStatusEnum,
        DownPyCode = 156,//显示单个中文查询

        SalesRemark = 157,//订单备注以及不需要打印购物小票
        /// <summary>
        /// Column count, clear-table, printer brand and offset keys (158-190) each come as a base
        /// key plus Custom and Custom1-4. Keep the six-member pattern when adding variants.
        /// </summary>
        ColumnNumber = 158,//实体秤列数
        ColumnNumberCustom = 159,//单据自定义列数 
        ColumnNumberCustom1 = 160,//单据自定义列数 
        ColumnNumberCustom2 = 161,//单据自定义列数 
        ColumnNumberCustom3 = 162,//单据自定义列数 
        ColumnNumberCustom4 = 163,//单据自定义列数 
        ColumnClearance = 164,//实体秤清表
        ColumnClearanceCustom = 165,//单据自清表
        ColumnClearanceCustom1 = 166,//单据自清表
        ColumnClearanceCustom2 = 167,//单据自清表
        ColumnClearanceCustom3 = 168,//单据自清表
        ColumnClearanceCustom4 = 169,//单据自清表
        IsOrder = 170,//标签类型

        OpenRCNoGuding = 171,//充值金额不固定

        IsAiServer = 172,//是否开启AI服务端||客户端

        IsWGZLNoShowAmt = 173,//外挂显示重量、总量是否显示金额

        IsWGZLNoShowSalesNo = 174,//外挂显示重量、总是否显示单号
        IsWGShowZL = 175,//外挂显示重量画面、总量画面是否显示重量
        IsShowPayBackground = 176,//支付重量是否显示背景图片
        /// <summary>
        /// 0 means abnormal, 1 means rounding off, 2 means gift.
        /// </summary>
        ShowAbnormal = 177,//显示异常选择 0 异常 1 抹零 2 赠送
        WGShowZLNoClose = 178,//外挂显示重量画面、总量画面是否关闭窗口
        PrinterBrand = 179,//标签打印机品牌
        PrinterBrandCustom = 180,//单数据标签打印机品牌
        PrinterBrandCustom1 = 181,//单数据标签打印机品牌
        PrinterBrandCustom2 = 182,//单数据标签打印机品牌
        PrinterBrandCustom3 = 183,//单数据标签打印机品牌
        PrinterBrandCustom4 = 184,//单数据标签打印机品牌
        PrintOffset = 185,//标签打印机偏移
        PrintOffsetCustom = 186,//单数据标签打印机偏移
        PrintOffsetCustom1 = 187,//单数据标签打印机偏移
        PrintOffsetCustom2 = 188,//单数据标签打印机偏移
        PrintOffsetCustom3 = 189,//单数据标签打印机偏移
        IsPrint = IsNeedPrint,
        PrintOffsetCustom4 = 190,//单数据标签打印机偏移
        IsPrintWD = 191,//IsPrintWD是否打印外卖商城外卖订单小票
        SalesPrintFour = 192,//小票A4纸是否多数据打印
        SalesPrintFirstSelfNum = 193,//小票是否开启前四位自编码打印
        SalesPrintLingTou = 194,//小票是否开启打印小票抬头
        SalesPrintQtyPrice = 195,//小票是否开启打印件数*单价
        IsOutQty = 196,//波动性售数量手输不自动截位
        IsPrintAllocating = 197,//分店调拨IsPrintAllocating
        IsMealNo = 198,//自动门店取餐号
        DefaultMealNo = 199,//默认值
        CUST_ADD_SALESMAN_VALUE = CustAddSalesmanValue,
        MaxMealNo = 200,//最大值
        PrefixMealNo = 201,//前缀
        SalesMaxMealNo = 202,//Sales最大值
        IsInputMealNo = 203,//手动输入取餐号
        /// <summary>
        /// true uses a LIKE match, false an exact match.
        /// </summary>
        IsPYType = 204,//IsPYType 搜索模式 true：Like false : =
        IsOpenPayPrintXP = 205,//外卖支付自动打印小票
        /// <summary>
        /// true prints two copies, false one. Key 211 uses the same convention.
        /// </summary>
        IsPrintTypeAllocatinge = 206,//分店调拨打印 true2联 false单联
        IsPrintReportLoss = 207,//报损否打印小票
        IsPrintReportA4 = 208,//报损是否打印纸质 A4
        IsPrintOrderGoodsA4 = 209,//调拨单是否打印纸质 A4
        IsPrintStockFlow = 210,//是否打印进出明细小票
        IsPrintTypeStockFlow = 211,//是否打印进出明细小票 true 2联 false单联
        CUST_TWO_FACE = ScreenFace,
        IsPrintAdvance = 212,//登记预付开关
        SortDB = 213,//DB数据文件夹排序IsPrintAdvance
        IsPrintBlind = 214,//交接小票是否打印盲点明细
        PosCurrentMaxMealNo = SalesMaxMealNo,
        /// <summary>
        /// 0 means item price, 1 means amount, 2 means contribution.
        /// </summary>
        HandDetailAddItemPrice = 215,//交接增加打印项目 0 商品价格 1 金额 2 贡献额
        PriceUnequalMerge = 216,//金额单价不等购物小票合并
        IsPrintDayEnd = 217,//是否打印日结银行口袋
        PrintDayEndNum = 218,//日结银行口袋打印份数
        IsPrintBlindDetail = 219,//交接小票是否单独打印预付销售 盲点预付明细IsPrintBlind
        PrintType = 220,//打印类型
        IpPrint = 221,//打印服务器ip
        PrintPaperSize = 222,//小票打印纸张大小
        TxtPrintConpany = 223,//小票底部公司应印信息
        DisPlayItemCateAll = 224,//云商品类别可区间查询
        OpenItemCateShowTickCate = 225,//打开商品类别显示小票名
        CloseBarYunPrice = 226,//关闭服务自动获取的销售价格，优先获取版本发售价格
        HandoverDetailCatePrint = 227,//交接打印孙大类销售占比
        TableNumber = 228,//餐饮桌号
        TableSuspend = 229,//挂单香/培育店暂停
        CountItemFrame = 230,//框定商品总计数量
        CloseScodeBVoice = 231,//关闭5码30000-40000之间自编码下载
        SalesDetailCateTatol = 232,//条码查询显示按类别小计
        ReturnDetailPrint = 233, //退货商品是否打印
        CustTimeQuickShop = 234,//次卡不足扣款阈值 
        CustTimeQuickShopQty = 235,//次卡需要不足扣款商品
        CustAddSalesman = 236,//次卡按导无条件扣款 导购
        CustAddSalesmanValue = 237,//次卡按导无条件扣款 导购工号
        CustTimeQuickShopConfirm = 238,//次卡不足扣款提示操作
        SalesDetailCateAmt = 239,//是否条码查询统计区间金额
        CateItemSearch = 240,//类别是否单一查询
        OpenItemCateShow = 241,//指定显示商品类别
        HandAfterBombBoxPrint = HandAfterBombBox,
        SubmitAdvertisingSpace = 242,//提交云商品广告位
        SkuItemAccurate = 243,//自编码精准查询
        ExcludePYCodeSelect = 244,//拼音码查询商品中排除自编码开头的商品5开头
        IsPrePackagingJoinShop = 245,//是否预打包自助商品键盘自动加入购物车
        SalesNeedlePrint = 246,//是否销售小票针打
        PFXiaoPiao = 247,//批发小票、退货小票打印
        PayOpenVoice = 248,//付款打开语音
        PlayTipVoice = 249,
        AutoCoupon = 250,// 自动券余额抵充
        CouponTip = 251,// 换购卷月卡冠称提示
        HandAfterBombBox = 252,// 交接后弹出钱箱
        HandCouponActAmt = 253,// 门店交接M营销折扣列
        HandEndPrintTotalAmt = 254,// 交接打印销售總額 /退货总额
        HandEndPrintTurnOver = 255,// 交接打印营业额
        IsShowOrder = IsOrder,
        PrintItemCateTotal = 256,// 销售明细商品区间显示合计
        PrintItemYiJiCateTotal = 257,//销售明细商品打印一级类别总计
        PayDetailPrintRB = 258,//交接明细增加返佣
        NewSalesPrint = 259,//新版本销售打印
        OpenOnlineReturn = 260,//开启云仓库支持线上退款
        RPrintOrderDReturnItem = 261,//彩票打印215条
        AllowCancelAmtTips = 262,//允许退款金额异常不弹出提示框
        SupKitPrint = 263,//开启复合品打印
        SuspendQuery = 264,//开启挂起查询
        PrintAmtQRCode = 265,//打印小票时候是否打印小二维码
        SvrUpScreen = IsOpenUpScreenMain,
        HandOpenAdvancePayInfo = 266,//交接重打打开交班预收款零售预付款详情 
        CheckAfterClearTable = 267,//结账后保留单号
        CUSTPAYENABLE = ShowCustPay,
        DisplayTicketName = 268,//显示小票名称
        PrintBLXP = 269,//开启金额小票之后开启小票
        OpenBinaryPrint = 270,//开启BinaryType打印控制
        BinaryValue = 271,//打印控制值
        DetailLeftPrint = 272,//销售明细左边打印信息
        NoShowItemName = 273,//不显示项目类别名称空格
        ItemNameAfterPersonName = 274,//项目类别名称后面添加工号
        WeightPrintType = 275,//生鲜打印换行模式有减单显示修改
        WMNoShowPrice = 276,//外挂显示重量是否显示价格
        WMNoShowAmt = 277,//外挂显示重量是否显示金额
        SalesNoShowSZAmt = 278,//销售小票是否显示主单实收
        CUST_ADD_SALESMAN = CustAddSalesman,
        PrintItemYiJiCategroyTotal = PrintItemYiJiCateTotal,
        WMPrintNum = 279,//外挂显示重量打印机打印份数
        OpenWBKH = 280,//桌号小票打印网络客户
        WmNoSelectPrint = 281,//外卖撤销订单后不显示小票框
        MdmPayPrintLabel = 282,//支付打印Mdm标签
        OpenCancelOrderNoPrint = 283,//开启外卖撤销订单后不弹出打印框
        MakeupPrint = 284,//金额
        TimeItemVoiceRemind = 285,//条码对应价格阈值语音提示
        OpenSalesPrintItemQty = 286,//小票小计数量是否显示总数量和总体积
        AiBarCodePrint = 287,//Ai盘点条码列表打印设置
        FreshJoinShopWeight = 288,//散卖是否自动加入购物车带出重量
        PayShowRemarkList = 289,//销售小票结账后是否保留备注
        OpenMqBQPrintVoice = 290,//开启外卖标签打印语音播报
        OpenHandoverShopAmt = 291,//购物卡小票是否开启交接打印商城卖钱数量
        OpenHandShowRB = 292,//购物卡小票是否开启交接打印明细返佣
        OpenSxPrintPrepackaging = 293,//开启是/否打印预包装
        OpenContinuityPrintPrepackaging=294,//开启是/否连续打印预包装斤data.strCult
        FreshItemJoinPrintPrepackaging=295,//生鲜商品销售自动加入预包装列表狄打印
        PrintPrepackagingJin = 296,//生鲜结算打印预包装
        PrintPrepackagingK = 297,//生鲜结算打印预包装
        OpenAiAutomaticStudy=298,//开启AI识别带出商品后自动加入学习库
        OpenAiKeyBord=299,//自动键盘加入学习库
        AiWeightSelectedNoPrint = 300,//Ai自动打印内选择重量商品不打印商品数据
        OpenWeightSetCountItem = 301,//AI附加商品外称商品加入附加商品选项说明ai使用参数为true时盘点桌子不显示
        OpenAIVoice = 302,//ai商品未扫描时语音提示
        CloseAiStudy = 303,//AI图片上传时收集图片
        PlayVoiceVolumeValue = PayPlayVoiceVolume,
        OpenASAiVedioTopMode = 304,//开启AI 摄像头视频置顶模式
        OpenAiRegzNoClear = 305,
        CloseTopOrderItem = 306,//关闭AI重复检测置顶选择项
        OpenSaveAiUploadImg = 307,//保存上传AI图像
        SaveAiUploadImgStartTime = 308,//保存上传AI图像起始时间
        RegzJoinShop = 309,
        VoiceType = 310,//ai提示方式
        ItemType = 311,//Ai配合商城
        PrintLabelConfig = PrintPrice,
        AiRequestTime = 312,//Ai请求时间间隔
        ItemCategoryDiscountList = ItemCateDisCountList,
        AiPiFuValue = 313,//Ai识别图清晰度
        VoiceFirstLocation = 314,//语音播放优先级
        AiReturnItemQty = 315,//AI监听退货状态
        AiVideoSelect = 316,//AI识别语音选择
        AiTriggerType = 317,//AI骨架触发类型
        AiVoicePlayType = 318,//AI语音只播放称内
        WMVoicePlayNum = 319,//外卖语音播放次数
        IsCJAIAction = 320,//AI参数过期背景触发动作
        CJAIActionValue = 321,//Ai参数过期背景触发动作参数
        VoiceSelectType = 322,//文字转语音方式
        VoiceSex = 323,//语音性别
        HandOpenAdvancePayInfoPrint = HandOpenAdvancePayInfo,
        OpenChangeSystemTime = 324,//修改系统时间
        BillDay = 325,//日期识别
        OpenLocaSalesCpys = 326,//开启混合云本地销售服务
        LocaSalesCpys = 327, //混合云IP地址
        OpenPrintDetailPayName = 328,//小票显示结账付款方式名称
        BarCodePromotionPrice = 329,//刷码促销价格
        OpenItemListSelect = 330,//开启商品列表商品
        AutomaticReceipt = 331,//开启自动接单
        KGPrice = 332,//助农生鲜开关字段
        BQPrintShowStock = 333,//标签显示打印
        DateNullNoPrint = 334,//未销售不打印
        AutomaticPrintAppPF = 335,//外卖收款码帮助自动接单
        WebsocketDownItem = 336,//Websocket推送商品通知
        AllowConfirmReceipt = 337,//开启云仓库优惠券核销
        OpenZQNoPrint = 338,//赠券不打印
        HiddenMTPhone = 339,//隐藏外卖电话
        DataMigrationTime = 340,//自动迁移折扣商品
        AuthorizationMode = 341,//密码找回手持密码找回相应功能
        PrintPrice = 342,
        BUY_SHOP_CARD_SMS_TIP = BuyShopCardSmTip,
        PrintDefaultTemplateLable = 343,
        PrintDefaultOrder = 344,
        PrintDefaultTemplateTag = 345,
        YunBQPrintInput = 346,//云标签打印输入模式
        AutomaticReceiptName = 347,//自动接单采购人
        /// <summary>
        /// Each tag slot 1-4 uses three consecutive keys: setting, width, height. For example, slot
        /// 2 uses 351, 352 and 353.
        /// </summary>
        TagLabel1 = 348,//吊牌机标签设置1
        TagLabelWidth1 = 349,//吊牌机标签宽度1
        TagLabelHeight1 = 350,//吊牌机标签高度1
        TagLabel2 = 351,//吊牌机标签设置2
        TagLabelWidth2 = 352,//吊牌机标签宽度2
        TagLabelHeight2 = 353,//吊牌机标签高度2
        TagLabel3 = 354,//吊牌机标签设置3
        TagLabelWidth3 = 355,//吊牌机标签宽度3
        TagLabelHeight3 = 356,//吊牌机标签高度3
        TagLabel4 = 357,//吊牌机标签设置4
        TagLabelWidth4 = 358,//吊牌机标签宽度4
        TagLabelHeight4 = 359,//吊牌机标签高度4

        /// <summary>
        /// Price-label slots also use setting, width, height triples, from 360 up to 377.
        /// </summary>
        ItemLabel1 = 360,//标价机标签设置
        ItemLabelWidth1 = 361,//标价机标签宽度
        ItemLabelHeight1 = 362,//标价机标签高度
        ItemLabelCustom = 363,//标价机标签设置Custom
        ItemLabelCustomWidth = 364,//标价机标签宽度
        ItemLabelCustomHeight = 365,//标价机标签高度
        ItemLabelCustom1 = 366,//标价机标签设置Custom
        ItemLabelCustomWidth1 = 367,//标价机标签宽度
        ItemLabelCustomHeight1 = 368,//标价机标签高度
        ItemLabelCustom2 = 369,//标价机标签设置1
        ItemLabelCustomWidth2 = 370,//标价机标签宽度
        ItemLabelCustomHeight2 = 371,//标价机标签高度
        ItemLabelCustom3 = 372,//标价机标签设置Custom
        downitemtype = ItemType,
        ItemLabelCustomWidth3 = 373,//标价机标签宽度
        ItemLabelCustomHeight3 = 374,//标价机标签高度
        ItemLabelCustom4 = 375,//标价机标签设置Custom
        ItemLabelCustomWidth4 = 376,//标价机标签宽度
        ItemLabelCustomHeight4 = 377,//标价机标签高度

        YunScreenAdsTunOffType  = 378,//店内屏幕是否开启自动开关机
        YunScreenAdsTunOffLastDownDate = 379,//店内屏幕开关机时间

        AutomaticReceiptPhone = 380,// 自动接单电话
        PickUpNumberContent = 381,//取货号码提示页
        PickUpTimeContent = 382,//自动接单时间
        PURCHASE_ORDER = SameBarCodeMerge,
        AutomaticPeiSongType = 383,//自动接单配送类别

        CurrentClassItem = 384,//心
        ArbitrarilySearch = 385,//模糊查询 
        SuspendPrint = 386,//挂单打印没有标题
        SuspendPrintNum = 387,//挂单平打印份数
        NameBeforShowItemCode = 388,//项目类别前加自编码	
        SupendPrint80 = 389,//挂单打印80	
        SuspendPrintOut = 390,//挂单小票超出部分不打印	
        FreeCode = 391,//免编码商品键盘通过快捷键临时新增无编码商品
        OpenKeyboardSearch = 392,//开启屏幕键盘	
        OpenSearchZJ = 393,//开启流式查询
        ImgFullScreen = 394,//外卖图片显示全屏展示	
        CloseCompress = 395,//关闭外卖图片压缩
        CompressHeight = 396,//外卖图片压缩位置h
        CompressWidth = 397,//外卖图片压缩位置w
        CompressJingdu = 398,//外卖图片压缩-精度	
        ZNOffsetX = 399,//标签打印智能偏移x	
        ZNOffsetY = 400,//标签打印智能偏移y	
        ZNOffsetWidth = 401,//标签打印智能偏移width		
        ZNOffsetHeight = 402,//标签打印智能偏移height		
        AiOneCoordinate = 403,//ai视频一个	
        AiTwoCoordinate =404,//ai视频二个	
        AiThreeCoordinate = 405,//ai视频左		
        AiFourCoordinate =406,//ai视频右		
        AutoDownScale8 = AutoDownScale,
        CloseFuPintItemImg = 407,//关闭复品品图片
        CloseItemTtlAmt = 408,//时鲜单位品 关闭小计金额
        WMPrintType=409,//厨打打印机打印模式

        LSBottomImg=410,//小票单独图片


        WMPrintCustomer = 411,//厨打设置-客户联
        WMPrintStub = 412,//厨打设置-留根联
        WMPrintLabel=413,//厨打设置-打印标签
        WMPrintKit=414,//厨打设置-打印备货单
        WMPrintCustomerPS=415,//厨打设置-客户联配送跟随
        WMPrintStubPS=416,//厨打设置-留根联配送跟随
        PeiSongSelect=417,//厨打设置-选择配送类型


        AclasLabel = 418,


        /// <summary>
        /// Row, column and blank-margin keys run in sets of four, one key per tag slot 1-4.
        /// </summary>
        TagPrintRows = 419,//标签打印行数1
        BUY_TIME_CARD_SMS_TIP = BuyTimeCardSmTip,
        TagPrintRows2=420,//标签打印行数2
        TagPrintRows3=421,//标签打印行数3
        TagPrintRows4=422,//标签打印行数4
        CUST_VOICE_BROADCAST = custVoiceBroadcast,
        TagPrintCols=423,//标签打印行列数1
        TagPrintCols2 = 424,//
        TagPrintCols3 = 425,//
        TagPrintCols4 = 426,//

        TagTopBlank = 427,//标签上空白行数
        TagTopBlank2 = 428,//标签上空白行数2
        TagTopBlank3 = 429,//标签上空白行数3
        TagTopBlank4 = 430,//标签上空白行数4
        TagLeftBlank = 431,//标签左空白行数
        TagLeftBlank2 = 432,//标签右空白行数
        TagLeftBlank3 = 433,//标签上空白行数3
        TagLeftBlank4 = 434,//标签上空白行数4

        ManualTakeWeight = 435,//手动取重

        NewOrOldBar = 436,//  是否启用新的流码分离，旧的会被弃用

        ICReadType = 437,//ic卡类型
        IdReverse = 438,
        ICEquipmentType = 439,
        ICSec = 440,
        ICSecPass = 441,
        CUST_FACE_RECOGNITION = CustFaceRecognition,
        IsIcPass = 442,//是否自动校验客户开卡密码
        ICPort = 443,
        PrintItemMoreShow = IsPrintItemMoreShow,
        ICBaud = 444,
        ICWriteDate = 445,

        KjGsl = 446, //扣件公市路
        IsPay = 447, //是否显示更多支付方式
        CustFaceRecognition = 448,//顾客人脸采集

        ScreenFace = 449,//设置是否自动监控
        ScreenCustHidden = 450,//是否自动隐藏会员信息

        DelSalesItem = 451,//销售后一条商品全部作废
        UseUnPrice = 452,//使用未售商品最新零价
        ai_brand_type = AiBrandType,
        SyncPrice = 453,//云网同步指导零售价

        ScanBarCode = 454,//获取当前扫码枪码
        OpenGoodWeigh = 455,  //打开波动性列表
        AIServerImgPath = 456,  //AIServer图片地址    
        AIDiscern = 457,  //AIServer图片地址AIDiscern
        AICutGraph = 458,  //识别切图AICutGraph
        CursorStay = 459,//AI销售扫码结账后光标是否停留在扫码框CursorStay
        NSterminalNo=460,  //终端NSterminalNo
        YCFTermID=461,//终端YCFTermID
        NXYJHTermID=462,  //内销预拣货区终端NXYJHTermID
        KGsessionKey=463,

        isShowItems =464,//小票项目是否上下显示
        IsItemNameorselfNum=465,//商品名称or自编码
        RestartElecAccum=466,//是否重启称架累加
        DisPlayUnit=467,//1kg转换
        custVoiceBroadcast=468,
        VoiceChannel=469,
        OpenReprintSalesdoc = 470,//历史销售应付太而封闭交接开关
        Transaction =471,
        OpenStrOverlay = 472,//开启字符叠加
        StrOverlayIp = 473,//字符叠加Ip
        StrOverlayPort = 474,//字符叠加端口
        /// <summary>
        /// Controls whether the wholesale price is filled in automatically.
        /// </summary>
        isAutoFillPrice = 475,//开启自动携带批发价格
        RECHARGE_SMS_TIP = RechargeSmTip,
        IsOpenNewWholesalePrint = 476,//是否使用新批发交接单
        DownElecPrefixItem = 477,//电子称约定前不下自编码

        IsModifyPriceItems = 478,//开启特殊-修改价格商品
        BarCodeDownloadOptions=479,//公布码下载选项
        /// <summary>
        /// Read this together with CustRechargeAnonym below, whose 0/1 meaning is given in its
        /// summary.
        /// </summary>
        UseofExistinventoryQty=480,//云仓库返回实时库存exist_inv_qty
        WMPrintQRType = WeightPrintType,
        /// <summary>
        /// 充值小票是否展示明细年卡终身卡 0 展示明细 1 展示总结 
        /// </summary>
        CustRechargeTicketAnonym = 481,
        GridppPrintRowsCount = 482,
        StrPayRemark = 483,
        RechargeSmTip = 484,
        BuyTimeCardSmTip = 485,
        TimeCardCSmTip = 486,
        BuyShopCardSmTip = 487,
        StrOverlayType = 488,//字符叠加类型
        HideShoppCartOrBtn = 489,//隐藏购物车换行
        StrNoCodeItems = 490,//无编码商品扫码自添加以逗号隔开

        IsOpenNoCodeItem = 491,//开启无编码商品扫码自添加
        StartPos = 492,//车牌号
        HandOverRestart = 493,
        CUST_ADD_WRIT = CustAddWrit,

        DownStoreNo = 494,//强行下载门市代号
        AutoDownScale = 495,//自动上传本地医疗市场
        LineBQPrintShowStock = BQPrintShowStock,

        DownWholePrice = 496,//下载零售价和批发价

        RatioPrice = 497,//成本价上传比率

        AiAutoManual = 498,//AI手动自动加入购物车
        AiShopChangePricePrint = 499,//商调小票是否打印改后销售价和金额
        InventoryComPort = 500,//串口信息
        InventoryChannelCode = 501,//频道code
        InventorySystemCode = 502,//系统code
        IsOpenInventory = 503,//开启连续扫码不自动加入
        ConntinuousSweep = 504,//同一条码是否合并
        SameBarCodeMerge = 505,//生鲜散秤带入金额不需要手动归零重量
        IsCloseTakeWeight = 506,//生鲜不获取称重
        RetailFresh = 507,//零售生鲜
        AIModeType = 508,//Ai模式
        CUST_ADD_PHONE_WRIT = CustAddPhoneWrit,
        IsHideBtnList = 509,//是否隐藏显示列表
        DisorderSalesNo = 510,//开启乱序单号
        SalesPrintPicking = 511,//是否销售小票显示拣货区
        IsOpenMainBtnVoice = 512,//主界面按钮是否有负责语音
        OpenSalesAmtNoCeiling = 513,//销售明细是否开启去除抹零结算计算
        CateFontLength = 514,//商品类别名称限制6个汉字
        SecondScreenType = 515,//AI控制左侧二屏显示广告、图片（主要用于台秤）或AI动态显示
        ShoppingCartFontSize = 516,//购物车字体大小放大
        ShoppingHeight = 517,//购物车间距
        BarcodeItemRowNum=518,//标签反馈次数
        BarcodeItemColNum = 519,//标签生产数量
        BarcodeItemNameFontSize = 520,//标签品名字体
        BarcodePriceFontSize = 521,//标签价格字体
        NotAllowMakeWeight = 522,//不允许放点
        NoWeightTip = 523,//不允许放点提示内容
        TIMES_SELECT_FILTER_BEVERDUE = TimesSelectFilterBeverdue,
        SelectBarCodeIsAll = 524,//文本框默认全部状态
        AutoShowScreen = 525,//自动开启屏幕配置
        AutoMode = 526,//Auto模式
        AutoItemRow = 527,//Ai模式行
        AutoItemCloumn = 528,//Ai模式列
        CustAddWrit = 529,//有姓氏添加会员
        CustAddPhoneWrit=530,//有手机号添加会员
        IsOpenIntel = 531,//开启智能动态           默认关闭
        AiBrandType = 532,//智能秤类型           默认关闭
        IsOpenNoAiStudy= 533,//开启无监督自学习机制  默认开启
        NoAiStudyVal = 534,//无监督自学习机制静置内容
        IntelIP = 535,//智能控制IP
        ImgNumber = 536,//智能动态切图
        AiSimilarity = 537,//智能动态匹配度值


        TimesSelectFilterBeverdue = 538,//是否开启收银服务端 筛选商城信息
        IsOpenDataTransfer = 539,//开启数据迁移
        PrintLabelStartLineNo = 540,//标签纸条码横坐标
        IsOperationDataTrans = 541,//手动数据迁移
        IsOpenDataTransferTime = 542,//定时数据迁移
        OpenColor = 543,//开启商品缴费颜色阈值
        IsTransPublicData = 544,//是否打开公共数据迁移
        MsIsShowUpdateQty = 545,//是否修改采购数量下载明细数量


        NoWeightModifyDecQty=546,//无重量时选中订单明细数量减一，开启则修改数量无效 以上架图为准
        AllowZeroItem = 547,//允许以金额形式结账
        IsCopyItem = 548,//单数据是否开启复制项目
        IsCopyItemName = 549,//单数据是否开启复制项目名称
        GridItemSort = 550,//商品订单未弹出筛选排序页面
        custCash = 551,//客户现金充值限制免密
        LocalPrintStoreName = 552,//本地服务器打印增加门店名称
        SecondShowCustAmt = 553,//对接深圳城市场小票项目长度
        KitPrintBySupType = SupKitPrint,
        IsOpenColor = OpenColor,
        InventoryType = 554,//盘点类型
        IsNoRechargeLargeGiveaway = 555,//充值赠送搜索
        OpenSearchDataPerformance = 556,//充值赠送搜索
        isHideOrder=557,
        IsOpenAutoHandover = 558,//开启删除复品
        CurSelectPreLabel = 559,//云标签当前选择打印齐所系数
        /// <summary>
        /// The saved voice name, kept alongside the numeric VoiceSelectType at 322.
        /// </summary>
        PreLabelWidth = 560,//当前选择打印齐所宽度
        PreLabelHeight=561,//当前选择打印齐所高度
        CurSelectPreLabel1 = 562,//云标签当前选择打印齐所系数
        PreLabelWidth1 = 563,//当前选择打印齐所宽度
        PreLabelHeight1 = 564,//当前选择打印齐所高度
        CurSelectPreLabel2 = 565,//云标签当前选择打印齐所系数
        PreLabelWidth2 = 566,//当前选择打印齐所宽度
        PreLabelHeight2 = 567,//当前选择打印齐所高度
        CUST_RECHARGE_TICKET_ANONYM = CustRechargeTicketAnonym,
        PrintCurSelectPreLabel = 568,//销售小票预包装备注
        PrintCurSelectPreLabelTypeName = 569,//销售小票预包装类型
        PrintCurSelectPreLabelRL = 570,//销售小票预包装是否带量
        PrintZhiLing = 571,//打印指令咩
        PayPlayingTime = PayVoicePlayingTime,

        QueryPriceByLocal = 572,//查询价格使用本地服务器
        SalesPrintShowBJZJ = 573,//开启销售按原价减直减
        NdisAlChangePrice=574,//允许改价不打成本价
        BatchOpenWin=575,//按工号盘点是否开启弹窗
        BatchMandatory=576,//按工号专单商品必填
        FbadmLoginSy=577,//替他人付款使用角色权限
        CustAddRecharge=578,//会员后台是否免密卡限划分
        AddCustLedCashier=579,//收银端加载会员信息屏
        ClosePayCustADTip=580,//关闭会员收银首次广告弹窗
        PrintCancelOrder=581,//打印撤销订单小票
        DiscountList=582,//单项折扣名单展示
        SelectItemIsAdd=583,//开启商品类别查询加入购物车
        SelectItemIsAddNew=584,//开启商品类别查询加入购物车数量1
        HideGridDisCount=585,//隐藏折扣两个字
        FollowSalesMaiLing=586,//跟随销售类型选择业务
        LoginUpIndustry=587,//登录忽避行业废顺控制
        ShowStock=588,//销售单显示库存
        ItemSelectUpdateQty=589,//开启商品选择结账对接
        IsOpenCustPayNoneedPwd=590,//开启参与员工支付会员消费免密
        ShopTrolleyPrice=591,//开启购物车merge价格
        ReverseQty=592,//开启快捷键添加减一
        IS_NO_RECHARGE_LARGE_GIVEAWAY = IsNoRechargeLargeGiveaway,
        AddWeight=593,//开启快捷键添加20-80重量
        IsShowOpenMoney=594,//开启快捷键添加20-80重量
        AddReducePoint=595,//开启加扣分模式
        PrintWeightFormatting=596,//生鲜打印强制多个规格
        YdPayOpenCash=597,//开启第三方支付收款后自动开钱箱
        SimplifiedToTraditional=598,//字符串简体转繁体
        SetShowFunction=599,//设置显示功能
        RoundToAmt=600,//四舍五入到元
        GrossWeightTypeList=601,//毛重选择方案切换
        CustRechargeNoPay=602,//客户充值放弃支付后可充值情况
        PrintSalesReport=603,//交接是否打印运动会报告
        PrtCardBuyPrintHideCode=604,//充值卡打印n客户编号
        ShowWxZfbPayCode=605,//显示WX或ZFB收款码
        ShowXJPayVoiceAmt=606,//显示CX或XJ收款码
        IsCloseLoadPayAmt=607,//是否关闭加载默认支付金额

        OutofDB=608,//初始化数据库路径  改为用户指定路径
        ziDongUserTicket = ZiDongUserTicket,
        LocalPay=609,//启用本地记账功能
        LabelCompatibleMode=610,//标签方向兼容模式
        YKMYJRotate180=611,//云快买也机只旋转180方向半兼容
        TagLabelCompatibleMode=612,//吊牌标签方向兼容模式
        PrepackLabelCompatibleMode=613,//预包装标签方向兼容模式
        AmtLabelCompatibleMode=614,//金额标签方向兼容模式

        MainLogoFilePath=615,//底部图片POS主页图片
        IsOpenUpItemDownBarCode=616,//开启通知商品上下码
        UpItemDownBarCodeList=617,//开启上下码过滤名单
        SetCustomKeys=618,//自定义
        PlanNoQuery=619,//方案单号查询
        PayCountdown=620,//付款倒数计时
        OpenItemCateDisCount=621,//开启商品类别单品折扣比率
        ItemCateDisCountList=622,//商品类别单品折扣白名单
        GiftTicketType=623,//赠送数量不赠券开关
        NoCateDisCountCoverage=624,//覆盖商品类别单品折扣比率
        Keyboard = KeyBoard,
        CallMeal=625,//广播取餐语音
        ShowYdPay=626,//返回预支付码
        DisOrderPay=627,//扫码订单付款
        UpItemDownBarCode = IsOpenUpItemDownBarCode,
        ShowCustPay=628,//支付寸子退币
        ShowPayCode=629,//支付寸子退币到付码
        CustPayAmt=630,//支付退币金额
        ContinueCustPay=631,//支付之后继续扫码订单
        CustFixedAmt=632,//为妥在狠支付结账允许预约金额支付时单选谁的懂款方式
        IcSoundBees=633,//IGkis为单0 顺蜂为单1
        CustreChargeactItemIsShowCode=634,//充值活动中赠送金额描述顾客自动款是否显示

        OpenReadCard = 635,//是否验证通过读取身份证输入
        OpenIdentity = 636,//读取身份证
        IdentityCom = 637,//身份证串口
        IdentityBaud = 638,//身份字波特率
        IsShutdown = 639,//用于关机临时记录状态
        CUST_CLOSEVIPFACE = CloseVIPFace,

        IsOpenUpScreenMain = 640,//PosMainV20没开启广告情况下将图片当做广告发送;
        IsOpenAutoLogin = 641,//开启secl'f'gin账户密码自动登录
        AutoLoginPassword = 642,//Secl'f'gin密码
        IsClothingLoadMsMain = 643,//查详情加载筛选商城数据
        ElecPriceTag = 644,//开启电子价签

        CustRechargeUpperlimitPrice = 645,//开启会员充值上限

        DownPrintItemLabelRuiLang = 646,//下载按款式分类标签

        ItemLabelPrintCell = 647,//下载按款式分类标签

        PrintItemLabelJsonList=648,//下载按款式分类标签
        AndroidOpenRepeatPrint=649,//开启安卓小票补打

        PayVoicePlayingTime = 650,//播放声道时间
        PayPlayVoiceVolume = 651,//语音播放音量
        VoiceSelectTypeName = 652,//播放语音方式

        VolumeInputDevices = 653,//输入设备音量

        WMPrintTypeDrive = 654,//外卖厨打单间切换设置

	    CloseTicket =655,//关闭小票

        ZiDongUserTicket = 656,//销售开启自动使用代金券

        IsOpenNoCodeItemIsWeight = 657,//开启无码加入判重
        IsCloumnDisplay = 658,//生鲜历史销售金额划分主销与辅销字段
        NoCodeMerger=659,//无码重新拆分逻辑
        PrintSaleCode = 660,//2024-7-30  小票打印 销售单号，条码 是否以小票形式打印
        YunPrintNew=661,//新打印格式，打印二维码，超出换行
        IsLoginNoStartYY = 662,//点击忘记密码、快速登录是否启动语音预约
        TransHPriceType = 663,//转H实体时是否使用成本或者价格
        CloseVIPFace = 664,//交接清空赋值会员信息

        ExSelectMan = 665,//开启退货共享导购
        TakeOper = 666,//开启退货覆盖原收银员
        AllowParentLogin = 667,//开启父级员工登录
        StretchImage = 668,//开启拉伸图片方式
        MatchLength = 669,//开启题教

        BarQueryCt = 670,//时长折扣商品条码查询重置码值
        /// <summary>
        /// The highest key so far is 978, so the next new key should be 979.
        /// </summary>
        BarQueryTime = 671,//时长折扣商品条码查询次数
        // Keys from 672 on are the names the screens read and write. A name that differs from an older
        // key only in case is an alias of it, since keys are matched without regard to case.
        OpenItemCategoryDiscount = OpenItemCateDisCount,
        ADVANCESALEPRINT = 672,
        AbBarCodePort = 673,
        AbBarCodeSendCom = 674,
        AbBarCodeSendPort = 675,
        AiStateSuccess = 676,
        AllowPrint = 677,
        AutoManualAiVedio = 679,
        AutoSupKitPrint = SupKitPrint,
        BarStatus = 683,
        FOLLOW_SALES_MAI_LING = FollowSalesMaiLing,
        BaseTakeCode = 685,
        BaseTakeTime = 686,
        Baudrate = 687,
        BlindEnableLandscape = 688,
        Block = 689,
        BottomMargin = 690,
        COL = 691,
        开启Ai识图功能开关 = IsOpenIntel,
        COL_T1 = 692,
        COL_T2 = 693,
        COL_T99 = 694,
        COMP_SHOW = 695,
        CUSTFIXEDAMT = CustFixedAmt,
        CUSTPAYAMT = CustPayAmt,
        CUST_QUICKSHOP = 704,
        CUST_QUICKSHOP_CONFIRM = 705,
        CUST_QUICKSHOP_QTY = 706,
        CardOperation = 711,
        CatExcludeAll = 712,
        CloseMTakeWeight = 713,
        CoinBillNum = 714,
        ColorStr = 715,
        CouponBuy = 717,
        CouponBuyIsPrint = 718,
        CurSelectLable = 719,
        CurSelectTagTemplate = 720,
        CurrentBarCode = 721,
        CurrentDownLabelNum = 722,
        CusorStay = 723,
        CustTimesSavePrint = 724,
        CustTitle = 725,
        DHPrint = 726,
        DHPrintPagesHalf = 727,
        DecimalDigit = 728,
        DefaultBuyCouponNumber = 729,
        NoCategoryDiscountCoverage = NoCateDisCountCoverage,
        DownTime = 731,
        DownloadTimeFile = 732,
        ElecPLUSaveType = 733,
        EnableLandscape = 734,
        FilterPrintReceiptCateId = 737,
        HWSettingStr = 739,
        HandDetailPrintCateOne = 741,
        HandHandOverDetailPrint = 742,
        HandOverDetailPrint = 745,
        HandOverWhichCodeDelete = 747,
        HandPrint = 748,
        HandPrintDailyTicker = 749,
        HandPrintDailyTicketNum = 750,
        HandPrintHandOverTicker = 751,
        HandSalesDetail = 752,
        HandoverDetailCategory = 753,
        HasLoginFailedTimes = 754,
        HideCate = 755,
        HideCategory = 756,
        IC_Bit = 758,
        IC_Bound = 759,
        IC_Enable = 760,
        IC_RWPass = 761,
        IC_ReadBit = 762,
        IC_ReadKey = 763,
        IC_ReadWirteCardNoLen = 764,
        IC_RemoveBit = 765,
        IC_WritePass = 767,
        IC_WriteSection = 768,
        IDJLICAccount = 769,
        IDJLPass = 770,
        IDJLSection = 771,
        IDReverse = IdReverse,
        ISOPENCUSTPAYNONEEDPWD = IsOpenCustPayNoneedPwd,
        ISOpenFace = IsOpenFace,
        ISREGYUN = 772,
        IS_FlowPrint = 774,
        IncomeOutTicketCount = 776,
        IntBasePrintKitPosScript = 777,
        IsAccurate = 778,
        IsColumnDisplay = 780,
        IsDoubletop = 782,
        IsHideOrder = isHideOrder,
        IsNewWholesalePrint = 786,
        IsOldVersionXX = 787,
        IsOpenAggregatePay = 788,
        IsPrintAppPF = 793,
        IsPrintLetter = 794,
        IsPrintNum = 795,
        IsPrintReceiptCate = 796,
        IsPrintWDPay = 797,
        IsRememberPwd = 798,
        IsShowItems = isShowItems,
        IsShowVideo = 979,
        IsStartingWeighingWay = 802,
        Is_Refund_Vouch = 804,
        Is_Scan_Vouch = 805,
        IsprintRecharge = IsPrintRecharge,
        ItemLabel = 807,
        ItemsCode = 808,
        KGsession_key = 809,
        KeyA = 810,
        KeyList = 811,
        KeyboardSearchMain = 812,
        LabelDefaultTemplate = 814,
        HandOpenAdvancePay = HandOpenAdvancePayInfo,
        LastAddTimingMode = 815,
        LastDownDateTime = 816,
        LeftMargin = 817,
        LoginFailedTimes = 819,
        LousPan = 820,
        MaiLingIsPrint = 821,
        NSterno = 822,
        NewAndOld = 823,
        NoPrintMore = 825,
        OFSWITCH = 826,
        OpenColorSize = 828,
        OpenReturnLogin = 833,
        OpenSVReturnData = 834,
        OpenSuspend = 835,
        OperatorMode = 836,
        OptionalOweDefineAssociateCard = 837,
        OrderIsOutQty = 838,
        OrderIsPrint = 839,
        OrderPrintType = 840,
        POS = 841,
        _532_AiBrandType = AiBrandType,
        IsICPass = IsIcPass,
        POSARGB = 842,
        POSPrintPriceFormat = 843,
        POS_ICNum = 845,
        POS_ICSector = 847,
        POS主题皮肤 = 849,
        PRINT_SETTING = 850,
        PS40Descs = 852,
        P_Important9 = 854,
        PageHeaderHeight = 855,
        PayPlayVoice = 856,
        PickUpNumberALiasName = 858,
        PickUpNumberALiasValue = 859,
        PlayPayCashOpenVoice = 861,
        PrintByKG = 865,
        PrintCardNum = 866,
        PrintComapny = 867,
        PrintCouponBuyCheck = 868,
        PrintDayEnd = 869,
        PrintDefaultLabel = 870,
        PrintDefaultTag = 871,
        PrintDetailCateAmt = 873,
        PrintDetailCateTotal = 874,
        PrintOrder = 879,
        PrintRechargeBill = 880,
        PrintRechargeBillNum = 881,
        PrintReturnDetail = 882,
        PrintSalesNoPop = 884,
        PrintStoreName = 885,
        PrintTagCodeBaseDot = 886,
        Print_LabelOrTag = 887,
        Print_TagTemplate = 888,
        Print_Template = 889,
        PrinterConfig = 890,
        PtCateightCount = 891,
        ROW = 893,
        ROW_T1 = 894,
        ROW_T2 = 895,
        ROW_T99 = 896,
        RemarkPayShowXJAmt = 897,
        RemarkSwitch = 898,
        RememberPwd = 899,
        RememberUser = 900,
        Report003 = 901,
        ReportMarginBottom = 902,
        ReportMarginLeft = 903,
        ReportMarginRight = 904,
        ReportMarginTop = 905,
        Restart = 906,
        RightMargin = 907,
        SALESKEY12 = 908,
        SERVERPRINTIETMTAIL = 909,
        SIsPrintBtn = 910,
        SNAutoCreateBarCode = 911,
        SPrintTypeValue = 912,
        STR_PrintDayEnd = 914,
        SalesPrintType = 915,
        SalesToPaPer = 917,
        SearchKeyboardOpen = 918,
        SectorKey = 920,
        SectorSecond = 921,
        SerialPortBaud = 922,
        ShowPaymentInfo = 924,
        ShowSearchKeyboard = 925,
        StartReprint = 928,
        StoreManagement = 929,
        SwCnt = 933,
        SwitchTableHand = 934,
        SyncPriceMTake = 935,
        Sys_Setting_244 = 936,
        TAGS = 937,
        TAG_T1 = 938,
        TAG_T2 = 939,
        TAG_T99 = 940,
        TAG_VSTARTPOSTOP = 941,
        TAG_VSTARTPOSTOP_T1 = 942,
        TAG_VSTARTPOSTOP_T2 = 943,
        TAG_VSTARTPOSTOP_T99 = 944,
        TagDefaultTemplate = 947,
        TicketDefaultTemplate = 948,
        TldDataType = 949,
        TopMargin = 950,
        VIP_FACE_DIV_SELECT = intFaceDIVSelect,
        VeryNumber = 953,
        WholesalePrint = 956,
        XFSET_HQBANFF = 957,
        YJPrintSet = 958,
        cbxIsPrintBlanking = 962,
        closeTicket = CloseTicket,
        isCustomPrint = 964,
        isOpenTranHPriceType = 965,
        isPrintCateTotalInfoHO = 966,
        printHandover = 967,
        sellingchannel = 968,
        txtNum = 969,
        yunyyscreenlastyunupdatetime = 971,
        交班明细分类 = 972,
        小票标签种类 = 973,
        开启扫描加载单据按钮 = 975,
        当前吊牌的种类 = 976,
        挂单取单小票设置 = 977,
        挂单提醒打印 = 978,
        PrintItemCategroyTotal = PrintItemCateTotal,
    }
}

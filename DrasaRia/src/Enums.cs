namespace DrasaRia
{
    /// <summary>
    /// 小数位类别
    /// </summary>
    public enum DigitCat
    {
        // Whole-number quantity entry of the sales rows (the decimal point is switched off);
        // Int stands before Qty so that ToString() still gives Qty.
        Int = Qty,
        /// <summary>
        /// Values are set explicitly, so reordering members keeps each number. A new member needs
        /// an unused value.
        /// </summary>
        Qty = 0,
        HanDigit = Qty,
        Amount = 1,
        Discount = 2,
        PettyCash = 3,
        DeductibleCash = 4,
    }

    /// <summary>
    /// 支付渠道
    /// </summary>
    public enum EnumPayChannel
    {
        /// <summary>
        /// The numbers are explicit; keep existing values when adding channels.
        /// </summary>
        OffWX = 0,
        OffZFB = 1,
    }

    /// <summary>
    /// 权限
    /// </summary>
    public enum EnumPerm
    {
        /// <summary>
        /// Each permission has a fixed explicit number.
        /// </summary>
        ADD = 0,
        DELETE = 1,
        EDIT = 2,
        VIEW = 3,
    }

    /// <summary>
    /// 其他类别
    /// </summary>
    public enum OtherCat
    {
        Credit = 0,
        NoCode = 1,
        TransforChange = 2,
        PriceIsZero = 3,
        // The price prompt for an item without a price, under the name the sales screens give it.
        NeedInputPrice = PriceIsZero,
        // Quantity entry: more than 0 and at most 100000.
        TransfData = 4,
    }

    /// <summary>
    /// 用户控件操作类型
    /// </summary>
    public enum UChandler
    {
        Recharge = 0,
        AddCust = 1,
        ExChange = 2,
        Query = 3,
        View = 4,
        // The member panel's button selects a member; clicks on its labels show the member.
        selCust = Query,
        showCust = View,
        // The member panel's recharge, points and new-member buttons.
        RECHARGE = Recharge,
        ADD = AddCust,
        POINTS = ExChange,
    }

    /// <summary>
    /// WebSocket消息类型
    /// </summary>
    public enum WebSocketMsgType
    {
        /// <summary>
        /// Message type numbers are explicit and must stay unique.
        /// </summary>
        inStockFlowMqMsg = 0,
        transStockFlowMqMsg = 1,
        outStockFlowMqMsg = 2,
        returnStockFlowMqMsg = 3,
        getDataBySql = 4,
        updateDataBySql = 5,
        meituanDealOrderMqMsg = 6,
        timeItemRemindMsg = 7,
        appPrintItemMqMsg = 8,
        tableUpdateMqMsg = 9,
        /// <summary>外卖平台订单消息(meituan/jingdong/elm/fsdr/canDao 的 *OrderMqMsg)</summary>
        WaimaiOrder,
        /// <summary>云标签打印(bqPrintAddMqMsg)</summary>
        YunBqPrint,
        /// <summary>本机计时商品快到钟提醒</summary>
        MsgTypeWarning,
        /// <summary>扫码点餐新订单提醒(tableUpdateMqMsg)</summary>
        SVCode,
    }

    /// <summary>
    /// 打印项固定方式(TicketContent.FixedMode): 0 不固定, 3 居中固定, 4 居左固定
    /// </summary>
    public enum PrintFixedMode
    {
        NoFixed = 0,
        CenterFixed = 3,
        LeftFixed = 4,
    }

    /// <summary>
    /// 打印文本位置(TicketContent.TextAlign): 0 居左, 1 居中, 2 居右
    /// </summary>
    public enum PrintHorizontalAlignment
    {
        LeftAlign = 0,
        Centered = 1,
        RightAlign = 2,
    }

    /// <summary>
    /// 打印文本位置(TicketContent.TextAlign)
    /// </summary>
    public enum TicketContentTextAlign
    {
        LEFT = 0,
        RIGHT = 2,
    }

    /// <summary>
    /// 打印文本位置(TicketContent.TextAlign)
    /// </summary>
    public enum AlignType
    {
        TopLeft = 0,
        TopRight = 2,
    }

    /// <summary>
    /// 打印项固定方式(TicketContent.FixedMode)
    /// </summary>
    public static class PrintAlignMode
    {
        public const int ALIGN_NONE_MOD = 0;
        public const int ALIGN_MIDDLE_MOD = 3;
        public const int ALIGN_LEFT_MOD = 4;
    }

    /// <summary>
    /// 打印文本位置(TicketContent.TextAlign)
    /// </summary>
    public static class PrintContentAlign
    {
        public const int ALIGN_LEFT = 0;
        public const int ALIGN_MIDDLE = 1;
        public const int ALIGN_RIGHT = 2;
    }

    /// <summary>
    /// 提示框关联打开的窗体
    /// </summary>
    public enum OpenFormType
    {
        CustomerSystemSettingForm = 0,
    }
}

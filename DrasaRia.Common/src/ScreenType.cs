namespace DrasaRia.Common
{
    /// <summary>
    /// 自动开启屏幕类型
    /// </summary>
    public enum ScreenType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        NONE = None,
        Close = None,
        NoOpen = None,
        NotOpen = None,
        /// <summary>
        /// None is 0, so an unset value means the screen does not open.
        /// </summary>
        None = 0,//不开启
        关闭副屏 = None,
        无 = None,
        VERTICAL = Vertical,
        竖屏 = Vertical,
        Vertical = 1,//竖屏
        HORIZONTAL = Horizontal,
        Horizontal = 2,//横屏
        HorizontalScreen = Horizontal,
        AdScreen = 3,
        GiveWood = 4,
        HORIZONTALLCD3 = 5,
        Irregular = 6,
        LCD4 = 7,
        LogoPicture = 8,
        Lumi = 9,
        Ma = 10,
        Many = 11,
        NewType = 12,
        Pattern = 13,
        Performance = 14,
        SC768R1366T = 15,
        ScreenType_SecondHang = 16,
        Scroll = 17,
        Second = 18,
        SecondOpenTime = 19,
        SelfAdaptionScreenGg = 20,
        Single = 21,
        SingleScreen = 22,
        Vertical10 = 23,
        VideoScreen = 24,
        WLedScreen = 25,
        _1280x1024 = 26,
        _800x1280 = 27,
        副屏生鲜模式 = 28,
        广告屏幕 = 29,
        顾客屏幕 = 30,
    }
}

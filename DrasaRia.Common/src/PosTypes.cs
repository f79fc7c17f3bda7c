namespace DrasaRia.Common
{
    public enum PosTypes
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// The letters don't match their notes. For example, A is 2 and its note says tag.
        /// </summary>
        T = 0, //POS计算
        M = 1, //A标价
        A = 2, //A吊牌
        B = 3, //标价吊牌
        C = 4, //吊牌/标价
        G = 5,
        P = 6, //PDA
        // The kinds SysConfig.PosType gives for the POSType codes M, A, T, B, C, G and P.
        Normal = 7, //普通
        SelfHelp = Automatic,
        Automatic = 8, //自助
        Auto = Automatic,
        Common = 9, //非触屏
        ScaleWeighing = 10, //条码秤
        WeightWeighting = 11, //餐饮称重
        ArtificialWeighing = 12, //餐饮人工称重
        CateringWeighing = 13, //团餐
        Ai = 14,
        Appointment = 15,
        Bar = 16,
        BaseCode = 17,
        COrder = 18,
        Full = 19,
        Grid = 20,
        GymPOS = 21,
        Integrated = 22,
        MultiScale = 23,
        MultiScaleExt = 24,
        PadPos = 25,
        QR = 26,
        Sale = 27,
        ScBody = 28,
        SelfUse = 29,
        SignalMachine = 30,
        TCloudPOS = 31,
        TF = 32,
        TcMain = 33,
        Touch = 34,
        WX = 35,
        ZFB = 36,
        Zwqc = 37,
    }
}

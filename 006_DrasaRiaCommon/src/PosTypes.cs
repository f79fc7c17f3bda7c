namespace DrasaRia.Common
{
    public enum PosTypes
    {
        /// <summary>
        /// The letters don't match their notes. For example, A is 2 and its note says tag.
        /// </summary>
        T, //POS计算
        M, //A标价
        A, //A吊牌
        B, //标价吊牌
        C, //吊牌/标价
        G,
        P, //PDA
        // The kinds SysConfig.PosType gives for the POSType codes M, A, T, B, C, G and P.
        Normal, //普通
        Automatic, //自助
        Common, //非触屏
        ScaleWeighing, //条码秤
        WeightWeighting, //餐饮称重
        ArtificialWeighing, //餐饮人工称重
        CateringWeighing //团餐
    }
}

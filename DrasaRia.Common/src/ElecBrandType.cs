namespace DrasaRia.Common
{
    /// <summary>
    /// 电子秤型号
    /// </summary>
    public enum ElecBrandType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// The numbers run from None=0 in the order of the first eighteen brands; a new brand takes
        /// the next free number so that stored numbers stay valid.
        /// </summary>
        [System.ComponentModel.Description("无")]//0
        None = 0,
        /// <summary>
        /// The display text comes from the Description attribute; the trailing comment repeats it.
        /// </summary>
        [System.ComponentModel.Description("顶尖OS2X")]//顶尖OS2X
        DJ = 1,
        [System.ComponentModel.Description("大华30A")]//大华30A
        DH = 2,
        [System.ComponentModel.Description("星衡6818")]//星衡6818
        AB = 3,
        [System.ComponentModel.Description("上海友中衡")]//上海友中衡
        YZH = 4,
        /// <summary>
        /// DHTCS takes 5; inserting a member before it would shift it and every later brand.
        /// </summary>
        [System.ComponentModel.Description("大华TCS-AB")]//大华TCS-AB
        DHTCS = 5,
        [System.ComponentModel.Description("托利多")]//托利多
        TLD = 6,
        TLD3211 = TLD1,
        [System.ComponentModel.Description("托利多ACS-SY(VIVA)-3211")]//托利多ACS-SY(VIVA)-3211
        TLD1 = 7,
        ACSSY3211 = TLD1,
        TLDFW = TLD2,
        TLDFreshWay = TLD2,
        [System.ComponentModel.Description("托利多FreshWay")]//托利多FreshWay
        TLD2 = 8,
        TLD231 = TLD3,
        TLDIND231 = TLD3,
        [System.ComponentModel.Description("托利多IND231")]//托利多IND231
        TLD3 = 9,
        [System.ComponentModel.Description("中科英泰(S373，S343，S50)")]//中科英泰(S373，S343，S50)
        ZKYT = 10,
        [System.ComponentModel.Description("映拓")]//映拓
        YT = 11,
        [System.ComponentModel.Description("友声")]//友声
        YS = 12,
        [System.ComponentModel.Description("龙飞")]//龙飞
        LF = 13,
        [System.ComponentModel.Description("顶尖PS1")]//顶尖PS1
        DJPS1 = 14,
        PS1_DJ = DJPS1,
        [System.ComponentModel.Description("耀华地磅XK3190-A27+E")]//耀华地磅XK3190-A27+E
        YH = 15,
        [System.ComponentModel.Description("佰伦斯")]//佰伦斯
        BLS = 16,
        /// <summary>
        /// SG takes 17, the highest of the first eighteen brands.
        /// </summary>
        [System.ComponentModel.Description("寺冈RM-5800")]//寺冈RM-5800
        SG = 17,
        DG = 18,
        DHQ = 19,
        DHQA = 20,
        DHQIND231 = 21,
        DKL_100_F = 22,
        DL645 = 23,
        DRASARIA = 24,
        DecentHR = 25,
        ELECCOM10 = 26,
        ELECCOM13 = 27,
        ELECCOM16 = 28,
        ELECCOM17 = 29,
        GFT = 30,
        HH = 31,
        HXA1L = 32,
        HXD2L = 33,
        HanYin_TLD = 34,
        KAIJIA_DG = 35,
        LiangFu = 36,
        Other = 37,
        SDH = 38,
        ShuLiang_QJ = 39,
        SinD = 40,
        SinS = 41,
        TLDNongFu = 42,
        WONDE = 43,
        YTSM = 44,
        YaoZhiHuaFD = 45,
        Yuanbang = 46,
    }
}

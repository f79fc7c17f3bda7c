namespace DrasaRia.Common
{
    /// <summary>
    /// 条码秤
    /// </summary>
    public enum BarCodesCaleType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        Dahua = DH,
        /// <summary>
        /// 大华条码秤
        /// </summary>
        [System.ComponentModel.Description("大华条码秤")]
        DH = 0,
        DHBarCode = DH,
        /// <summary>
        /// 顶尖条码秤
        /// </summary>
        [System.ComponentModel.Description("顶尖条码秤")]
        DJ = 1,
        DingJian = DJ,
        DJBarCode = DJ,
        SGBarCode = SG,
        /// <summary>
        /// 寺冈条码秤
        /// </summary>
        [System.ComponentModel.Description("寺冈条码秤")]
        SG = 2,
        Tld = TLD,
        TldBarCode = TLD,
        TOLEDO = TLD,
        /// <summary>
        /// 托利多条码秤
        /// </summary>
        [System.ComponentModel.Description("托利多条码秤")]
        TLD = 3,
        Toledo = TLD,
        ABBarCode = AB,
        Ab = AB,
        DrasaRia = AB,
        /// <summary>
        /// 星衡条码秤
        /// </summary>
        [System.ComponentModel.Description("星衡条码秤")]
        AB = 4,
        RDBAR = RD,
        RDBarCode = RD,
        RongD = RD,
        /// <summary>
        /// 容大条码秤
        /// </summary>
        [System.ComponentModel.Description("容大条码秤")]
        RD = 5,
        THBarCode = TH,
        /// <summary>
        /// 太航条码秤
        /// </summary>
        [System.ComponentModel.Description("太航条码秤")]
        TH = 6,
        Aclas = 7,
        CAB = 8,
        DhRemoveDish = 9,
        NoSelect = 11,
        SemTai = 12,
        StarPOS = 13,
        Topscan = 14,
        Semtai = 15,
    }
}

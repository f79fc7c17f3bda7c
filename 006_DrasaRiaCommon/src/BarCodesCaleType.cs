namespace DrasaRia.Common
{
    /// <summary>
    /// 条码秤
    /// </summary>
    public enum BarCodesCaleType
    {
        /// <summary>
        /// 大华条码秤
        /// </summary>
        [System.ComponentModel.Description("大华条码秤")]
        DH,
        /// <summary>
        /// 顶尖条码秤
        /// </summary>
        [System.ComponentModel.Description("顶尖条码秤")]
        DJ,
        /// <summary>
        /// 寺冈条码秤
        /// </summary>
        [System.ComponentModel.Description("寺冈条码秤")]
        SG,
        /// <summary>
        /// 托利多条码秤
        /// </summary>
        [System.ComponentModel.Description("托利多条码秤")]
        TLD,
        /// <summary>
        /// 星衡条码秤
        /// </summary>
        [System.ComponentModel.Description("星衡条码秤")]
        AB,
        /// <summary>
        /// 容大条码秤
        /// </summary>
        [System.ComponentModel.Description("容大条码秤")]
        RD,
        /// <summary>
        /// 太航条码秤
        /// </summary>
        [System.ComponentModel.Description("太航条码秤")]
        TH
    }
}

namespace DrasaRia.Common
{
    /// <summary>
    /// 条形码类型
    /// </summary>
    public enum BARCODETYPE
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// 库达B(Codebar)
        /// </summary>
        CODEBAR = 0x02,
        /// <summary>
        /// CODE39
        /// </summary>
        CODE_39 = 0x04,
        /// <summary>
        /// CODE93
        /// </summary>
        CODE_93 = 0x08,
        CODE128 = CODE_128,
        /// <summary>
        /// CODE128
        /// </summary>
        CODE_128 = 0x10,
        CODE_128A = CODE_128,
        /// <summary>
        /// 欧洲8位码(EAN-8)
        /// </summary>
        EAN_8 = 0x40,
        /// <summary>
        /// 欧洲码(EAN-13)
        /// </summary>
        EAN_13 = 0x80,
        /// <summary>
        /// 商品码(A版)(UPC-A)
        /// </summary>
        UPC_A = 0x4000,
        /// <summary>
        /// 商品码(E版)(UPC-E)
        /// </summary>
        UPC_E = 0x8000,
    }
}

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// Declared without values, so members are numbered 0 to 4 in the order listed; reordering
    /// changes their numbers.
    /// </summary>
    public enum StoreVersionInfo
    {
        standard,
        professional,
        enterprise,
        business,
        businesschain,
    }

    /// <summary>
    /// 订单类型
    /// </summary>
    public enum EnumOrder
    {
        /// <summary>
        /// Values are set explicitly, so stored numbers stay fixed even if members are reordered.
        /// </summary>
        PO=0,
        AD=1,
        PR=2,
        RO=3,
        RP=4,
        PS=5
    }
}

namespace DrasaRia.Common
{
    /// <summary>
    /// Values S=0, I=1 and D=2.
    /// </summary>
    public enum DicType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        STRING = S,
        /// <summary>
        /// 键盘为字符串的方式
        /// </summary>
        S = 0,
        INT = I,
        /// <summary>
        /// 键盘为整型的方式
        /// </summary>
        I = 1,
        DECIMAL = D,
        /// <summary>
        /// 键盘为双精度的方式
        /// </summary>
        D = 2,
        NoCheck = 3,
        Remark = 4,
    }
}

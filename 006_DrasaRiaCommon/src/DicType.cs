namespace DrasaRia.Common
{
    /// <summary>
    /// Implicit values S=0, I=1 and D=2.
    /// </summary>
    public enum DicType
    {
        /// <summary>
        /// 键盘为字符串的方式
        /// </summary>
        S,
        /// <summary>
        /// 键盘为整型的方式
        /// </summary>
        I,
        /// <summary>
        /// 键盘为双精度的方式
        /// </summary>
        D,
        STRING = S,
        INT = I,
        DECIMAL = D,
        NoCheck = 3,
        Remark = 4,
    }
}

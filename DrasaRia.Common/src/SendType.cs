namespace DrasaRia.Common
{
    /// <summary>
    /// 控制项目注册类型
    /// </summary>
    public enum SendType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// 重置
        /// </summary>
        Reset = 0,
        /// <summary>
        /// 移除
        /// </summary>
        Remove = 1,
        /// <summary>
        /// 初始化
        /// </summary>
        AbInit = 2,
        Tare = Peel,
        Peel = 3,
        去皮 = Peel,
        Zero = 4,
        归零 = Zero,
        置零 = Zero,
        ZeroCmd = Zero,
        IntoWeight = 5,
        Stable = 6,
        UnPeel = 7,
        去燥 = 8,
    }
}

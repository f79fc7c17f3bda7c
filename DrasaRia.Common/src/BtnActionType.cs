namespace DrasaRia.Common
{
    /// <summary>
    /// 按钮设置
    ///0，移动，1，离开
    /// </summary>
    public enum BtnActionType
    {
        /// <summary>
        /// 移动
        /// </summary>
        Move = 0,
        /// <summary>
        /// 离开
        /// </summary>
        Leave = 1, 
    }
}

namespace DrasaRia.Common
{
    /// <summary>
    /// 控制项目注册类型
    /// </summary>
    public enum SendType
    {
        /// <summary>
        /// 重置
        /// </summary>
        Reset,
        /// <summary>
        /// 移除
        /// </summary>
        Remove,
        /// <summary>
        /// 初始化
        /// </summary>
        AbInit
    }
}

namespace DrasaRia.Common
{
    /// <summary>
    /// 自动开启屏幕类型
    /// </summary>
    public enum ScreenType
    {
        /// <summary>
        /// None is 0, so an unset value means the screen does not open.
        /// </summary>
        None = 0,//不开启
        Vertical = 1,//竖屏
        Horizontal = 2,//横屏
    }
}

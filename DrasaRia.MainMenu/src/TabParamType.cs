namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 参数设置(FrmParamUI)打开时的起始页
    /// </summary>
    public enum TabParamType
    {
        /// <summary>
        /// 标签打印设置
        /// </summary>
        Param_LabelConfig = 2,
    }
}

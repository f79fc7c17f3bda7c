namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 引导方式: Default (首页引导) is the first member, so an unset guide is the default one.
    /// </summary>
    public enum GuideType
    {
        Default,
        Beginner
    }
}

namespace DrasaRia
{
    /// <summary>
    /// 主题
    /// </summary>
    public interface ITheme
    {
        /// <summary>
        /// Settable, so theming can be switched per implementing object.
        /// </summary>
        bool IsApplyTheme { get; set; }
    }
}

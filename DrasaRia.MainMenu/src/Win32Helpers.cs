/*
 * Holds integer arguments for a ShowScrollBar call: selector 1 picks the vertical bar, and show
 * flag 0 hides it.
 */
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// ShowScrollBar 的参数取值(CommonFormSet.SetScrollBar)
    /// </summary>
    public static class Win32Helpers
    {
        public static class ScrollBarDirection
        {
            public const int SB_VERT = 1;
        }

        public static class ScrollBars
        {
            /// <summary>
            /// bShow = 0:不显示
            /// </summary>
            public const int SB_DISABLE_BOTH = 0;
        }
    }
}

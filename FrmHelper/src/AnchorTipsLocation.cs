namespace FrmHelper
{
    /// <summary>
    /// 提示框相对锚定区域的位置（同一位置的几种写法取同一值）
    /// </summary>
    public enum AnchorTipsLocation
    {
        /// <summary>区域上方，水平居中</summary>
        TOP,
        /// <summary>区域下方，水平居中</summary>
        BOTTOM,
        /// <summary>区域右侧，垂直居中</summary>
        RIGHT,
        /// <summary>区域上方，左边对齐</summary>
        LEFT_TOP,
        /// <summary>区域正中</summary>
        Center,
        TopCenter = TOP,
        Bottom = BOTTOM,
        BottomCenter = BOTTOM,
        BELOW = BOTTOM,
        Right = RIGHT
    }
}

/*
 * Selection drawing styles, valued zero through six in declaration order.
 */
namespace DrasaRia.TControl
{
    public enum SelectType
    {
        Ellipse,
        Quadrilateral,
        Line,
        Normal,
        Single,
        Switch,
        /// <summary>同 Switch 画成开关（模式切换用）。</summary>
        S1
    }
}

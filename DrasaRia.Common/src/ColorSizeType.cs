/*
 * Color-size modes; N, Y and M take 0, 1 and 2 by position.
 */
namespace DrasaRia.Common
{
    public enum ColorSizeType
    {
        N,
        Y,
        M,
        /// <summary>
        /// S is pinned at 3, the same as the next implicit value.
        /// </summary>
        S = 3,
    }
}

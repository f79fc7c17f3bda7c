/*
 * Names ways of taking a weight, numbered 0 to 2 by position, so StableWeight is the default.
 */
namespace DrasaRia.Common
{
    /// <summary>
    /// 取重类型
    /// </summary>
    public enum TakeWeightType
    {
        StableWeight,
        NetWeight,
        ContinuWeight
    }
}

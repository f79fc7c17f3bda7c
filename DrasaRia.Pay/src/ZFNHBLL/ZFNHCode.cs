/*
 * Holds two read-only return code strings for this payment channel's replies.
 */
namespace DrasaRia.Pay.ZFNHBLL
{
    /// <summary>
    /// 返回码
    /// </summary>
    public class ZFNHCode
    {
        public static readonly string ZFNHCode200 = "200";
        public static readonly string ZFNHCode201 = "201";
    }
}

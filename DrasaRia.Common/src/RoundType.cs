/*
 * Names rounding modes; the first nine take 0 to 8 by position, so None is 8 and AllRound
 * continues the run at 9.
 */
namespace DrasaRia.Common
{
    public enum RoundType
    {
        /// <summary>
        /// FiftyCents is 0, so an unset value reads as FiftyCents, not None.
        /// </summary>
        FiftyCents,
        Jiao,
        Yuan,
        YuanJiao,
        YuanFiftyCents,
        JiaoFiftyCents,
        YuanJiaoFiftyCents,
        RoundCorner,
        None,
        AllRound = 9,
        CashRound = 10,
        RoundTTLAmt = 11,
        一位 = 12,
        优惠取小 = 13,
        取商品顺序 = 14,
        四舍五入 = 15,
        实收四舍五入 = 16,
        实收按元进位默认 = 17,
        整数 = 18,
        第三方支付按当前方式设置抹零 = 19,
    }
}

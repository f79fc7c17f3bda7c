/*
 * Turns coupon type and status codes into display text for the coupon list.
 */
namespace DrasaRia.Pay.TicketBLL
{
    public class TicketHelper
    {
        /// <summary>
        /// 券类型名称
        /// </summary>
        public static string getTicketTypeName(string couponType)
        {
            // Unknown type codes pass through unchanged, so "9" displays as "9". A null code
            // reaches default and returns null.
            switch (couponType)
            {
                case "1":
                    return "折扣";
                case "2":
                    return "金额";
                case "3":
                    return "兑换";
                case "4":
                    return "多人团购";
                default:
                    return couponType;
            }
        }

        // 券不可用时的提示
        public static string getTicketStaus(string status)
        {
            // Only the listed unusable states get a specific message. Any other value, including
            // "1", null or an unknown code, gets the generic message.
            switch (status)
            {
                case "0":
                    return "券未生效";
                case "2":
                    return "券已核销";
                case "3":
                    return "券已过期";
                case "4":
                    return "券已作废";
                default:
                    return "券不可用";
            }
        }
    }
}

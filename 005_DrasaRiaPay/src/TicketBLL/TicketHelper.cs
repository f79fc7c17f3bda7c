namespace DrasaRia.Pay.TicketBLL
{
    public class TicketHelper
    {
        /// <summary>
        /// 券类型名称
        /// </summary>
        public static string getTicketTypeName(string couponType)
        {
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
    }
}

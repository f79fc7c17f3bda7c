namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 交班结算方式: one payment method and its amount on the handover screen.
    /// </summary>
    public class HandOverPay
    {
        public string PayCode { get; set; }

        public string PayName { get; set; }

        public decimal PayAmt { get; set; }
    }
}

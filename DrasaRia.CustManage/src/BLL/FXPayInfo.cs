/*
 * Holds a payment method code together with its decimal amount.
 */
namespace DrasaRia.CustManage.BLL
{
    public class FXPayInfo
    {
        public string payCode { get; set; }
        public decimal payAmt { get; set; }
    }
}

/*
 * Identifies a sales document within a store by their two ids.
 */
namespace DrasaRia.CustManage.BLL
{
    public class SelectCouponsDel
    {
        public string storeId { get; set; }
        public string salesId { get; set; }
    }
}

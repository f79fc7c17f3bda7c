/*
 * Carries the store's id, name and mobile plus codeId, code and drasariaServiceNo as plain
 * strings, with no checks of its own.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 申请独立支付 request body (hpay/wpStorePayapply/addPost).
    /// </summary>
    public class StoreSetPay
    {
        public string id { get; set; }

        public string storeId { get; set; }

        public string storeName { get; set; }

        public string mobile { get; set; }

        public string codeId { get; set; }

        public string code { get; set; }

        public string drasariaServiceNo { get; set; }
    }
}

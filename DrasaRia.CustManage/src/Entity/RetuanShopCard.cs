/*
 * Bundles a shopping-card ledger reference, a sales payment and a customer object into one
 * payload. posCustshoppingcardledgerBuy carries only the ledger, store and customer ids.
 */
namespace DrasaRia.CustManage.Entity
{
    public class RetuanShopCard
    {
        public posCustshoppingcardledgerBuy posCustshoppingcardledger { get; set; }
        public ShopCardSalesPay posSalespay { get; set; }
        public CustMaster posCustDTO { get; set; }

    }
    public class posCustshoppingcardledgerBuy
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string custId { get; set; }
    }
}

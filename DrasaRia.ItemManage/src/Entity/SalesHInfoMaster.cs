/*
 * Carries a flat per-line sales summary of item, category, date, quantity, amount and price, with
 * no logic and no Serializable attribute.
 */
namespace DrasaRia.ItemManage.Entity
{
    public class SalesHInfoMaster
    {
        public int LineNo { get; set; }
        public string ItemId { set; get; }
        public string ItemCode { set; get; }
        public string ItemName { set; get; }
        public string cateCode { set; get; }
        public string categoryName { set; get; }
        public string SalesDate { set; get; }
        public decimal SalesQty { set; get; }
        public decimal SalesAmt { set; get; }
        public decimal SalesPrice { set; get; }
    }
}

/*
 * Holds an advance order id with the document and store that used it.
 */
namespace DrasaRia.CustManage.BLL
{
    class AdvanceOrder
    {
        public string id { get; set; }
        public string useDocno { get; set; }
        public string useDocId { get; set; }
        public string usedStoreId { get; set; }
    }
}

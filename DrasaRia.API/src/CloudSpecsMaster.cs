/*
 * Holds one product specification record, with every field as a string, including its group id,
 * type, trade type and creator details; there is no validation or logic.
 */
namespace DrasaRia.API
{
    public class CloudSpecsMaster//云端商品规格
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string createdBy { get; set; }
        public string createdTime { get; set; }
        public string groupId { get; set; }
        public string remark { get; set; }
        public string specsCode { get; set; }
        public string specsName { get; set; }
        public string specsType { get; set; }
        public string tradeType { get; set; }
    }
}

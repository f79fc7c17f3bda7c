/*
 * Holds one brand record: its code, name, id and owning store id, all as strings.
 */
namespace DrasaRia.API
{
    public class CloubBrandMaster//云端品牌数据模型
    {
        public string brandCode { get; set; }
        public string brandName { get; set; }
        public string id { get; set; }
        public string storeId { get; set; }
    }
}

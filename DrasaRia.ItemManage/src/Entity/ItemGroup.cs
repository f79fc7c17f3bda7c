namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One product group of pos_itemgroup, shown as a top menu entry by the sales screens.
    /// </summary>
    public class ItemGroup
    {
        public string Id { get; set; }
        public string storeId { get; set; }
        public string groupCode { get; set; }
        public string groupName { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string createdTime { get; set; }
        public string createdBy { get; set; }
        public int isDelete { get; set; }
        public string lastUpdateTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string SysUpdateTime { get; set; }
        public int sortNo { get; set; }
    }
}

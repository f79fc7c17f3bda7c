namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One recipe line of POS_Itemformula: the parent item (pitemId) made of a component item
    /// (itemId) with itemQty per unit, plus the component's joined item, unit, category, brand
    /// and vendor columns.
    /// </summary>
    public class ItemformulaMaster
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string pitemId { get; set; }
        public string itemId { get; set; }
        public string itemCode { get; set; }
        public string externCode { get; set; }
        public decimal itemQty { get; set; }
        public int sortNo { get; set; }
        public int isDelete { get; set; }
        public int IsUpload { get; set; }
        public string createdTime { get; set; }
        public string createdBy { get; set; }
        public string lastUpdateTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string itemName { get; set; }
        public string CateName { get; set; }
        public string BrandName { get; set; }
        public string VendorName { get; set; }
        public string UnitName { get; set; }
        public string SelfNum { get; set; }
        public decimal PurchasePrice { get; set; }
        public decimal RetailPrice { get; set; }
        public int IsStock { get; set; }
        public int IsMultiPackage { get; set; }
    }
}

/*
 * Holds one vendor record with contact details, a remark and a deletion flag, all as strings.
 */
namespace DrasaRia.API
{
    public class CloubVendorMaster//云端供应商数据模型
    {
        /// <summary>
        /// Backing field for id; the property only reads and writes it, so it behaves like an
        /// auto-property.
        /// </summary>
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string vendorCode { get; set; }
        public string vendorName { get; set; }
        public string storeId { get; set; }
        public string remark { get; set; }
        public string pycode { get; set; }
        public string contactTel { get; set; }
        public string contactTel2 { get; set; }
        public string contactMan { get; set; }
        public string contactAddr { get; set; }
        public string isdelete { get; set; }
    }
}

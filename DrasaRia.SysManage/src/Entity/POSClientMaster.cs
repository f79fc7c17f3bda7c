/*
 * One till row for a store, identified by both a row Id and a POSId, with its IP, MAC and Wi-Fi
 * MAC kept as text.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 收银机表 POS_POSClient
    /// </summary>
    public class POSClientMaster
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public string POSId { get; set; }
        public string POSType { get; set; }
        public string POSIP { get; set; }
        public string POSName { get; set; }
        public string POSMAC { get; set; }
        public string WIFIposMac { get; set; }
        /// <summary>
        /// IsDelete, IsUpload and isActive are int flags, and CreatedTime and clientExpire are
        /// strings, so nothing here parses or checks them.
        /// </summary>
        public int IsDelete { get; set; }
        public int IsUpload { get; set; }
        public string CreatedTime { get; set; }
        public string CreatedBy { get; set; }
        public string AutoMachine { get; set; }
        public string LALEquipCode { get; set; }
        public string LALOpen { get; set; }
        public int isActive { get; set; }
        public string posNickName { get; set; }
        public string clientType { get; set; }
        public string clientExpire { get; set; }
        public string StoreCode { get; set; }
    }
}

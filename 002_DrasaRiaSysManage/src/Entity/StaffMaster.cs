namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 员工表 POS_Staff
    /// </summary>
    public class StaffMaster
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public string StaffCode { get; set; }
        public string StaffName { get; set; }
        public string Password { get; set; }
    }
}

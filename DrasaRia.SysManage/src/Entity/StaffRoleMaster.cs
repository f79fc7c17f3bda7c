/*
 * Links one staff member to one role in a store, keeping StaffCode and RoleName beside the ids;
 * IsDelete and IsUpload are int flags and the times are strings.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 员工角色表 POS_StaffRole
    /// </summary>
    public class StaffRoleMaster
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public string StaffId { get; set; }
        public string StaffCode { get; set; }
        public string RoleId { get; set; }
        public string RoleName { get; set; }
        public int IsDelete { get; set; }
        public int IsUpload { get; set; }
        public string CreatedTime { get; set; }
        public string CreatedBy { get; set; }
        public string LastUpdateTime { get; set; }
        public string LastUpdateBy { get; set; }
    }
}

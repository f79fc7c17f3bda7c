/*
 * Holds only a staff id.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 员工(POS_Staff)的云端Json形式
    /// </summary>
    public class StaffJosn
    {
        public string id { get; set; }
    }
}

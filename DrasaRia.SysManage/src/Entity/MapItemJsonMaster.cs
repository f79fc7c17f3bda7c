/*
 * Carries a single quantity for a mapped item, which is 0 until set.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 映射商品（组合包装）信息
    /// </summary>
    public class MapItemJsonMaster
    {
        public decimal mapCodeQty { get; set; }
    }
}

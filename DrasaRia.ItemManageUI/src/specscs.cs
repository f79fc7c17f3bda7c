/*
 * Holds one unit name in a single settable string property.
 */
namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 常用单位（云端单位档案中的一项）
    /// </summary>
    public class specscs
    {
        public string specsName { get; set; }
    }
}

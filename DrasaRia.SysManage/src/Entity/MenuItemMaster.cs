/*
 * One menu entry row: its code and name, a MainMenuCode, an int sort order, class and assembly
 * names kept as text, and a Disabled int flag.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 菜单表 POS_MenuItem
    /// </summary>
    public class MenuItemMaster
    {
        public string id { get; set; }
        public string MenuCode { get; set; }
        public string MenuName { get; set; }
        public string MainMenuCode { get; set; }
        public int SortNo { get; set; }
        public string MenuClass { get; set; }
        public string MenuAssembly { get; set; }
        public int Disabled { get; set; }
    }
}

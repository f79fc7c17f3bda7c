/*
 * Wraps a single SortingDetailInfoMaster record in a settable property for main-panel events.
 */
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 主面板自定义事件_事件参数
    /// </summary>
    public class MainSortersEventArgs
    {
        public SortingDetailInfoMaster SoringDetailInfo { get; set; }
    }
}

using DrasaRia.MainMenu.UCControl;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 兑换券卡片 UCCoupon 的选中事件:sender 为卡片的 CoupExchangItem.
    /// </summary>
    public delegate void SelectCouponEventHandler(object sender, UCCoupon row);
}

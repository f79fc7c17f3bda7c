/*
 * Item cards share this surface: callers fill a card with LoadData, track it with IsInit and
 * Visible, and hear of selection through SelectedSpuItem.
 */
using System;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 服装/餐饮款式卡片控件(UCMsItem、UCMsItemMid、UCMsItemMax)的公共接口,由 UcItemFactory 创建.
    /// </summary>
    public interface IUCMsItem
    {
        bool Visible { get; set; }

        bool IsInit { get; set; }

        event EventHandler<SelectSpuIemsEventArgs> SelectedSpuItem;

        void LoadData(ItemSpuMaster objItem);
    }
}

/*
 * Generic card contract: T is the item a card holds in ItemData and takes in both load methods,
 * and TArgs is what SelectedItem passes.
 */
using System;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 商品卡片控件(UCFsItemMax、UCFsItemMid、UCFreshLSItem)的公共接口,由 UcItemFactory 创建.
    /// </summary>
    public interface IUcItem<T, TArgs>
    {
        T ItemData { get; set; }

        bool IsInit { get; set; }

        bool DefaultImage { get; set; }

        event Action<TArgs> SelectedItem;

        void LoadData(T objItem);

        void LoadDataRefresh(T objItem);
    }
}

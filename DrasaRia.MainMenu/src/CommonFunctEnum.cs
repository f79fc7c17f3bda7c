/*
 * Lists the shortcut-key functions by name. Saved settings hold member names, so renaming a member
 * stops old strings from matching it.
 */
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 自定义快捷键功能: member names are the KeyFunction strings that FrmShortKeyNew saves.
    /// </summary>
    public enum CommonFunctEnum
    {
        /// <summary>
        /// Numeric values follow declaration order from 0, so only appending keeps existing values
        /// unchanged.
        /// </summary>
        SearchKey,
        NoCode,
        ManageSys,
        YdPay,
        Customer,
        CancelSales,
        AllOrders,
        DataSwap,
        Help,
        ReprintTicket,
        AddQty,
        ReduceQty,
        ChangeQty,
        Discount,
        ChangePrice,
        Return,
        SalesStatusEnum,
        Suspend,
        OpenMoney,
        Handover,
        Shortcut,
        ComeExpenditure,
        Print,
        PageUp,
        PageDown,
        Delete,
        LockSys,
        Other,
        Pay,
        ModifyPricel,
        Zengsong,
        checkVip,
        exchangeVip,
        VipRecharge,
        cutVip,
        AddVip,
        Superimposer,
        SaleUp,
        SaleDown
    }
}

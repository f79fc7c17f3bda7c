using DrasaRia.CustManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 零售明细的变化类型.
    /// </summary>
    public enum ChangeEnum
    {
        /// <summary>
        /// 列表数据改变.
        /// </summary>
        Change,
        /// <summary>
        /// 列表数据不变.
        /// </summary>
        UnChange,
        /// <summary>
        /// 列表数据改变，且是收费引发的改变.
        /// </summary>
        ChangeAndCharge
    }

    /// <summary>
    /// 刷新会员卡信息的代理
    /// </summary>
    public delegate void RefreshGridMainCustInfoEventHandler(CustMaster custMaster);
}

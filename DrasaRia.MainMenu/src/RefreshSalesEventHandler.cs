/*
 * Declares a handler receiving a customer, two flags and a button operation type.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;

namespace DrasaRia.MainMenu
{
    public delegate void RefreshSalesEventHandler(CustMaster custMaster, bool calcAgaina, BtnOperateType operateType, bool isRefreshGuestShow);
}

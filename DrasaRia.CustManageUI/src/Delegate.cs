/*
 * Declares callbacks for delivering a page of customers with page count and message, and for
 * selection.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI.UCControl;
using System.Collections.Generic;

namespace DrasaRia.CustManageUI
{
    public delegate void GetServerCustomerEventHandler(List<CustMaster> ListCusts, int pageCount, string msg);

    public delegate void SelectSYLANIXCustEventHandler(object sender, SelectSYLANIXCustEventArgs e);
}

/*
 * Event data with two settable properties, sylanixCust of type UCCust and sylaNixCust of type
 * SYLANIXCustInfo, whose names differ only in case.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.CustManageUI;
using DrasaRia.CustManageUI.UCControl;
using DrasaRia.ResultModel;
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public class SelectSYLANIXCustEventArgs : EventArgs
    {
        public UCCust sylanixCust { get; set; }
        public SYLANIXCustInfo sylaNixCust { get; set; }
    }
}

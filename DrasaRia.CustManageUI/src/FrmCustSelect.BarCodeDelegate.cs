/*
 * Declares a private delegate type on the customer-select form for handling one scanned bar code.
 */
using DrasaRia.Common;
using static DrasaRia.Common.BardCodeHooK;
using DrasaRia.CustManage;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustSelect : BaseForm
    {
        #region 声明

        /// <summary>
        /// Any method that takes a single BarCodes value and returns nothing fits this delegate.
        /// </summary>
        private delegate void ShowInfoDelegate(BarCodes barCode);
        #endregion
    }
}

using System.Windows.Forms;
using DrasaRia.TControl;
using DrasaRia.Common;
namespace DrasaRia
{
    public partial class FrmSetup : BaseForm
    {
        /// <summary>
        /// Values number 0 to 3 by declaration order, so reordering changes them.
        /// </summary>
        public enum SetupType
        {
            wm,
            cust,
            handover,
            other,
            // The settings the prepackaging, sales pad and AI training screens open are on the
            // other tab.
            Main = other,
            Sale = other,
            SetupSecond = other

        }

    }


}

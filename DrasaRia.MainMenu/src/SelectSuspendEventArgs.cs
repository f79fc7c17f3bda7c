using System;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Carries the suspended sale chosen for recall.
    /// </summary>
    public class SelectSuspendEventArgs : EventArgs
    {

        public SalesCommonMaster Sales { get; set; }

        public UCSuspend UCsuspend { get; set; }

    }
}

using System;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Carries the sale attached to the selected table.
    /// </summary>
    public class SelectTableEventArgs : EventArgs
    {
        public SalesCommonMaster Sales { get; set; }

        public UCTable UCtable { get; set; }
    }
}

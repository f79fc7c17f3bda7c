using System;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Carries the item whose specification row was picked.
    /// </summary>
    public class SelectSpecificationsEventArgs : EventArgs
    {
        public ItemMaster SalesItem { get; set; }

        public UCSpecificationsRow UCSpecificationsRow { get; set; }
    }
}

using System;
using DrasaRia.ItemManage.Entity;
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Carries the sales line picked from the auto-suggest list.
    /// </summary>
    public class SelectAutoItemEventArgs : EventArgs
    {
        public SalesDetailMaster SalesItem { get; set; }

        public UCAutoNewItem UCSelectsRow { get; set; }
    }
}

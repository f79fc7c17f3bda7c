using System;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Carries the chosen item and the tile that raised the selection.
    /// </summary>
    public class SelectItemEventArgs : EventArgs
    {
        public ItemMaster Item { get; set; }

        public UCItem UCItem { get; set; }

        /// <summary>
        /// Only the tile matching the current layout size is expected to be set.
        /// </summary>
        public UCItemMid ItemMid { get; set; }
        public UCItemMax ItemMax { get; set; }
    }
}

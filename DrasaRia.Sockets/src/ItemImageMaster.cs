/*
 * Data shapes for image transfer: an image file name with its bytes, and a list wrapper for them.
 */
using System.Collections.Generic;

namespace DrasaRia.Sockets
{
    public class ListItem
    {
        public List<ItemImageMaster> listItem { get; set; }
    }

    public class ItemImageMaster
    {
        public string ItemImageName { get; set; }
        public byte[] ItemImage { get; set; }
    }
}

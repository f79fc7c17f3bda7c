namespace DrasaRia.Common
{
    public enum LinkChannelType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// Channel1 is 0 and is the default.
        /// </summary>
        Channel1 = 0, //嵌入
        Channel2 = 1, //独立
        Serial = COM,
        COM = 2,
        GPS = 3,
        Tel = 4,
        USB = 5,
    }
}

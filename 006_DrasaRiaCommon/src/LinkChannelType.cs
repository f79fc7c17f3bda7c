namespace DrasaRia.Common
{
    public enum LinkChannelType
    {
        /// <summary>
        /// Channel1 is 0 and is the default. The values depend on declaration order.
        /// </summary>
        Channel1, //嵌入
        Channel2, //独立
        COM = 2,
        Serial = COM,
        GPS = 3,
        Tel = 4,
        USB = 5,
    }
}

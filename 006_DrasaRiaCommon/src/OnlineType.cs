namespace DrasaRia.Common
{
    public enum OnlineType
    {
        /// <summary>
        /// Local is 0 and is the default, so an unset value means local.
        /// </summary>
        Local, //本地
        Online //云端
    }
}

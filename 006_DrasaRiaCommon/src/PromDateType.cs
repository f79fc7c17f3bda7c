namespace DrasaRia.Common
{
    public enum PromDateType
    {
        /// <summary>
        /// Week is 0 and is the default.
        /// </summary>
        Week, //周
        Month //月
    }
}

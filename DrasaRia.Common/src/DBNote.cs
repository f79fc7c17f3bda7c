namespace DrasaRia.Common
{
    public static class DBNote
    {
        /// <summary>
        /// Promotion plan status: 2 a plan that was stopped.
        /// </summary>
        public enum StatusEnum
        {
            终止 = 2
        }
    }
}

namespace DrasaRia.Common
{
    /// <summary>
    /// 按键编号与名称
    /// </summary>
    public class ABHotKey
    {
        /// <summary>
        /// 按键编号
        /// </summary>
        public int DrasaRiaBarKey
        {
            get; set;
        }
        /// <summary>
        /// 按键名称
        /// </summary>
        public string DrasaRiaBarValue
        {
            get; set;
        }
    }
}

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One key binding. The current key and value sit beside the original key and value, so a
    /// change can be reverted or compared.
    /// </summary>
    public class CustomKeys
    {
        /// <summary>
        /// 按键功能
        /// </summary>
        public string KeyFunction { get; set; }
        /// <summary>
        /// 按键功能名称
        /// </summary>
        public string KeyFunctionName { get; set; }
        /// <summary>
        /// 按键码
        /// </summary>
        public string CustomKey { get; set; }
        /// <summary>
        /// 按键码值
        /// </summary>
        public string CustomKeyValue { get; set; }
        /// <summary>
        /// 原始按键码
        /// </summary>
        public string OrigCustKey { get; set; }
        /// <summary>
        /// 原始按键码值
        /// </summary>
        public string OrigCustomKeyValue { get; set; }
        /// <summary>
        /// 是否是字母
        /// </summary>
        public bool IsLetter { get; set; }
    }
}

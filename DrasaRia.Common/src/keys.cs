namespace DrasaRia.Common
{
    /// <summary>
    /// 打印模板可插入的关键字(按键列表 dgvCashRegisterKey/dgvCookPrintKey 的一行)：id 为从 1 起的序号
    /// </summary>
    public class keys
    {
        public string id { get; set; }

        /// <summary>关键字名称</summary>
        public string keyVal { get; set; }
    }
}

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 集团参数 类
    /// </summary>
    public class waiguans

    {
        /// <summary>
        /// 符号
        /// </summary>
        public string fuhao { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string shuoming { get; set; }
        /// <summary>
        /// 用法示例
        /// </summary>
        public string yongfashili { get; set; }
    }
    /// <summary>
    /// 店铺参数 类
    /// </summary>
    public class dianpus

    {
        /// <summary>
        /// 参数
        /// </summary>
        public string canshu { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string sm { get; set; }
        /// <summary>
        /// 示例
        /// </summary>
        public string shili { get; set; }
    }
    /// <summary>
    /// 员工码 类
    /// </summary>
    public class yuangong

    {
        /// <summary>
        /// 参数
        /// </summary>
        public string ygcanshu { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string ygsm { get; set; }
        /// <summary>
        /// 示例
        /// </summary>
        public string ygshili { get; set; }
    }
    /// <summary>
    /// 会员码 类
    /// </summary>
    public class huiyuan

    {
        /// <summary>
        /// 参数
        /// </summary>
        public string hycanshu { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string hysm { get; set; }
        /// <summary>
        /// 示例 
        /// </summary>
        public string hyshili { get; set; }
    }
    /// <summary>
    /// 销售清单 类
    /// </summary>
    public class salesdetail

    {
        /// <summary>
        /// 参数
        /// </summary>
        public string sdcanshu { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string sdsm { get; set; }
        /// <summary>
        /// 示例
        /// </summary>
        public string sdshili { get; set; }
    }
}

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 客户自编码设置
    /// </summary>
    public class CustCodeSelfNumMaster
    {
        #region ComParam

        /// <summary>
        /// 客户自编码配置标识
        /// 不能改，否则系统找不到此配置
        /// </summary>
        public string ParamType
        {
            // Lookup key for this settings record; it must stay exactly this string or the saved
            // configuration is not found.
            get { return "CustCodeSelfNumSetting"; }
        }

        #endregion

        /// <summary>
        /// 客户自编码开关
        /// </summary>
        public string IsUsedCustCodeSelfNumSetting { get; set; } = "0";


    }
}

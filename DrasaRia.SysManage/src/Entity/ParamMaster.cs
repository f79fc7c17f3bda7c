/*
 * One store parameter as a key/value row grouped by ParamType. The value is always text, so
 * numbers and flags must be parsed by readers, such as the derived members of the settings
 * classes.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 门店参数表 POS_StoreParam
    /// </summary>
    public class ParamMaster
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public string ParamKey { get; set; }
        public string ParamValue { get; set; }
        public string ParamType { get; set; }
        public int IsUpload { get; set; }
        public string LastUpdateTime { get; set; }
        public string LastUpdateBy { get; set; }
    }
}

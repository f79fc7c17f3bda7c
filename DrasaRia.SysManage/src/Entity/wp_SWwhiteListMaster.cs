/*
 * Carries one whitelist entry whose only value is an executable file name, stored and returned
 * unchanged by processname.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// wp_SWwhiteList:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class wp_SWwhiteListMaster
    {
        public wp_SWwhiteListMaster()
        { }
        #region Model
        private string _processname;
        /// <summary>
        /// 执行文件名称
        /// </summary>
        public string processname
        {
            get { return _processname; }
            set { _processname = value; }
        }
        #endregion Model

    }
}

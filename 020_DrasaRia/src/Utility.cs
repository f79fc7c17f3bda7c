using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 报表模板公共方法
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// 报表模板目录(以"\"结尾)
        /// </summary>
        public static string GetReportTemplatePath()
        {
            return Application.StartupPath + "\\Reports\\";
        }

        /// <summary>
        /// 预包装标签模板目录(以"\"结尾)
        /// </summary>
        public static string GetPreReportTemplatePath()
        {
            return Application.StartupPath + "\\Reports\\PreReports\\";
        }
    }
}

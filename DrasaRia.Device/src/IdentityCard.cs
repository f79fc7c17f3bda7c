using DrasaRia.TLog;
using System.Windows.Forms;

namespace DrasaRia.Device
{
    /// <summary>
    /// Holds the name, sex and number read from an identity card.
    /// </summary>
    public class IdentityCard
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Sex { get; set; }
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string Number { get; set; }
    }
}

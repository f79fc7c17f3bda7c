using System.Windows.Forms;
using DrasaRia.BaseForm;
using DrasaRia.TData;
using System.Data.SQLite;

namespace DrasaRia.SysManageUI
{
    public partial class FrmPrintItem : BaseForm.BaseForm
    {
        /// <summary>
        /// 测试数据对象
        /// </summary>
        public class type
        {
            /// <summary>
            /// 类型ID
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// 类型名称
            /// </summary>
            public string TypeName { get; set; }
        }
    }
}

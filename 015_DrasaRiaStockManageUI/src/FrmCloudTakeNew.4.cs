using System.Windows.Forms;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using DrasaRia.TData;
using DrasaRia.ItemManage;
using DrasaRia.TLog;
using DrasaRia.StockManageUI;
using DrasaRia.TControl;
using Newtonsoft.Json;
using DrasaRia.ResultModel;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage;
using DrasaRia.CommonTool;

namespace DrasaRia.StockManageUI
{
    public partial class FrmCloudTakeNew : BaseForm
    {
        /// <summary>
        /// Parameterless callback type, so a block of work can be passed to Control.Invoke and run
        /// on the interface thread.
        /// </summary>
        private delegate void InvokeHandler();
    }
}

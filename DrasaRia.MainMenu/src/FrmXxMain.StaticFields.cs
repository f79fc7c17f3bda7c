/*
 * Holds the form's static shared state (two lock objects and two numeric sound flags), which every
 * instance of the partial class shares.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.Pay;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System.IO.Compression;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : BaseForm
    {
        /// <summary>
        /// Being static, a lock on this object serializes across all form instances, not just
        /// within one.
        /// </summary>
        private static readonly object lockTimeTableTick = new object();
        private static readonly object lockRemind = new object();

        /// <summary>
        /// Each flag is a distinct single bit (1 and 131072 = 2^17), so the two can be combined
        /// with a bitwise OR.
        /// </summary>
        public static uint SND_ASYNC = 1;//异步播放声音
        public static uint SND_FILENAME = 131072;//播放声音的类型
    }
}

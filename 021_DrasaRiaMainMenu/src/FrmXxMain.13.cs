using DrasaRia.API;
using DrasaRia.BarCodeComm;
using DrasaRia.Common;
using DrasaRia.Common.BaiDu;
using DrasaRia.Common.Encode;
using DrasaRia.Common.ImageHelper;
using DrasaRia.Common.ProgressBox;
using DrasaRia.Common.VideoGenShee;
using DrasaRia.CommonTool;
using DrasaRia.Config.ConfigFile;
using DrasaRia.Config.Model;
using DrasaRia.Config.Properties;
using DrasaRia.CustManage.AppClientAPI2;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.Device.Printer.Printer58HYX;
using DrasaRia.Device.Printer.Printer58YL;
using DrasaRia.Device.Printer.PrinterPB;
using DrasaRia.Device.Weigh;
using DrasaRia.Device.Weigh.BaoLing;
using DrasaRia.Device.Weigh.KeLi;
using DrasaRia.Device.Weigh.MeiChuang;
using DrasaRia.Device.Weigh.YangGe;
using DrasaRia.ManageUI.OrderUI;
using DrasaRia.ManageUI.ShopManageUI;
using DrasaRia.ManageUI.WarningUI;
using DrasaRia.MDB;
using DrasaRia.Model.AppClientAPI2;
using DrasaRia.Model.AppClientAPI2.Request;
using DrasaRia.Model.AppClientAPI2.Response;
using DrasaRia.Model.Common;
using DrasaRia.Model.CustManage;
using DrasaRia.Model.ItemManage;
using DrasaRia.Model.StockManage;
using DrasaRia.Resources;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Context;
using DrasaRia.SysManageUI.MenuUI;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.MainMenu.NewShoppingCartUI;
using DrasaRia.MainMenuAPI;
using DrasaRia.Pay;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System.IO.Compression;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using DrasaRia.Common.BowlShelfLabel;
using DrasaRia.MainMenu.BagTags;
using DrasaRia.Common.LongForU3Peisong;
using DrasaRia.Common.BowlShelfLabel.Buy4free;
using DrasaRia.Common.BowlShelfLabel.Seckill;
using DrasaRia.Common.NewPayHelper;
using DrasaRia.Common.NewPayHelper.ToPays;
using DrasaRia.Device.Printer.EscCommand;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : BaseForm
    {
        /// <summary>
        /// Static, so one lock is shared by every FrmXxMain instance, not one per window. Readonly,
        /// so the monitor target cannot be swapped while a thread holds it.
        /// </summary>
        private static readonly object lockTimeTableTick = new object();
        /// <summary>
        /// Kept apart from lockTimeTableTick so holding one lock never blocks code that takes only
        /// the other.
        /// </summary>
        private static readonly object lockRemind = new object();

        /// <summary>
        /// Win32 PlaySound flag: the call returns at once while the sound plays, so the UI thread
        /// is not held up. Starting another sound ends the one still playing.
        /// </summary>
        public static uint SND_ASYNC = 1;//异步播放声音
        /// <summary>
        /// Win32 PlaySound flag (0x20000) saying the sound argument is a file path. OR it with
        /// SND_ASYNC to get async file playback, e.g. 131072 | 1 = 131073.
        /// </summary>
        public static uint SND_FILENAME = 131072;//播放声音的类型
    }
}

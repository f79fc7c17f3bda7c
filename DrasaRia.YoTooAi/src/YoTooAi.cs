using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.API;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TLog;

namespace DrasaRia
{
    /// <summary>
    /// The one AI food recognition engine (type "4") of the program: YtSDK starts and stops the
    /// engine process from D:\YtSDK and talks to it over HTTP, YtLog writes the engine's log lines
    /// to the AI log.
    /// </summary>
    public class YoTooAi
    {
        // The vendor credentials are not shipped; the same stand-ins as FrmMain's engine start.
        private const string VendorCode = "YOUR_APP_ID";
        private const string VendorKey = "YOUR_APP_KEY";
        private const string SdkPath = @"D:\YtSDK";

        private static readonly object lockInstance = new object();
        private static YoTooAi instance;

        public AiLogger YtLog { get; } = new AiLogger();

        public AiHttp YtSDK { get; }

        private YoTooAi()
        {
            YtLog.SetPrint((level, msg) => Log.SaveLogByAi(AiLogger.LevelToChar(level) + " " + msg));
            YtSDK = new AiHttp((level, msg) => Log.SaveLogByAi(AiLogger.LevelToChar(level) + " " + msg));
        }

        public static YoTooAi GetInstance()
        {
            lock (lockInstance)
            {
                return instance ?? (instance = new YoTooAi());
            }
        }

        /// <summary>
        /// True when the running engine reports an activation that has not expired.
        /// </summary>
        public bool IsActivate
        {
            get
            {
                GetDeviceInfoReply reply = YtSDK.AiClient.GetDeviceInfo();
                if (reply == null || reply.Status == null || reply.Status.Code != ReplyCodeType.Success || reply.ActivateInfo == null)
                {
                    return false;
                }
                return reply.ActivateExpireDate > (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            }
        }

        /// <summary>
        /// Starts the engine process; a failed start is written to the AI log.
        /// </summary>
        public void SdkRun()
        {
            // AiHttp asks for the PLU list only to resync after a crash: the weighed items, as the AI
            // study screen lists them.
            PublicReply reply = YtSDK.Run(VendorCode, VendorKey, () => new PluSyncRequest { PluList = ItemBLL.getInstance().GetBarcodeMainList(string.Empty).Select(p => new PluStatusInfo { Plu = new PluInfo { Code = p.ItemCode, Name = p.ItemName } }).ToList() }, SdkPath);
            if (reply.Code != ReplyCodeType.Success)
            {
                YtLog.Error(reply.Msg);
            }
        }

        public void Exit()
        {
            YtSDK.Exit();
        }
    }
}

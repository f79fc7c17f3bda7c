/*
 * Starts the local AI recognition process and talks to it over HTTP through a YtHttpClient pointed
 * at the process's port. Run checks the vendor credentials and the product-data callback, installs
 * start and shutdown handlers, then launches the process. Exit asks the service to uninitialize
 * before it stops the process. Run and Exit share one static mutex, so neither can overlap the
 * other. When the process starts again after a crash, the start handler re-initializes the service
 * and resends product data from the callback.
 */
using System;
using System.Threading;

namespace DrasaRia.API
{
    public class AiHttp
    {
        /// <summary>
        /// Shared by Run and Exit across all instances; each waits only 5 ms and returns ErrUnknown
        /// if the other holds it.
        /// </summary>
        private static readonly Mutex aiRunAndExitMutex = new Mutex();

        private readonly AiLogger log = new AiLogger();

        private AiProcess aiProcess = new AiProcess(null);

        /// <summary>
        /// Starts on the default port 8787; StartedEvent replaces it with a client on
        /// aiProcess.Port on each process start, so it matches the real port only after the first
        /// start.
        /// </summary>
        public YtHttpClient AiClient = new YtHttpClient("127.0.0.1", "8787");

        /// <summary>
        /// Set by the first start's StartedEvent, so each later start (the process restarted after
        /// a crash) runs the re-init and resync branch.
        /// </summary>
        private volatile bool rebootCallInit = false;

        public AiHttp(AiLogger.Print logPrint = null)
        {
            log.SetPrint(logPrint);
            aiProcess = new AiProcess(logPrint);
        }

        public PublicReply Run(string vendorCode, string vendorKey, GetPluDataFunc getPluData, string workPath = ".")
        {
            if (!aiRunAndExitMutex.WaitOne(5))
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = "禁止在服务退出期间启动服务"
                };
            try
            {
                vendorCode = vendorCode.Trim();
                if (string.IsNullOrEmpty(vendorCode))
                    return new PublicReply
                    {
                        Code = ReplyCodeType.ErrParams,
                        Msg = "厂商标识不能为空"
                    };
                vendorKey = vendorKey.Trim();
                // Same 32-character rule as the gRPC variant, but here an empty vendor code also
                // yields ErrParams.
                if (string.IsNullOrEmpty(vendorKey) || vendorKey.Length != 32)
                    return new PublicReply
                    {
                        Code = ReplyCodeType.ErrParams,
                        Msg = "厂商密钥不能为空"
                    };
                if (getPluData == null)
                    return new PublicReply
                    {
                        Code = ReplyCodeType.ErrParams,
                        Msg = "获取商品数据的托管函数不能为空"
                    };


                // Runs on every process start; the client is rebuilt first because aiProcess.Port
                // is read fresh each time.
                aiProcess.StartedEvent = () =>
                {
                    AiClient = new YtHttpClient("127.0.0.1", $"{aiProcess.Port}");
                    // On the first start the handler only sets the flag and returns, sending no
                    // Init or PluSync; later starts go on to Init and then PluSync.
                    if (!rebootCallInit) { rebootCallInit = true; return; }
                    log.Info("AI进程崩溃，重新初始化服务中···");
                    var reply = AiClient.Init();
                    if (reply == null)
                    {
                        log.Error("AI进程崩溃，重新初始化服务失败");
                        return;
                    }

                    if (reply.Code != ReplyCodeType.Success)
                    {
                        log.Error($"AI进程崩溃，重新初始化服务失败，${reply.Msg}");
                        return;
                    }

                    log.Info("AI进程崩溃，重新初始化服务成功");
                    log.Info("AI进程崩溃，重新传秤中···");
                    if (getPluData == null)
                    {
                        log.Error("AI进程崩溃，重新传秤失败，获取商品数据的托管函数为空，请手动同步商品数据");
                        return;
                    }

                    // getPluData is called at restart time, so the data sent is whatever the
                    // callback returns then, not a snapshot taken in Run.
                    reply = AiClient.PluSync(getPluData());
                    if (reply == null)
                    {
                        log.Error("AI进程崩溃，重新传秤失败，请手动同步商品数据");
                        return;
                    }

                    if (reply.Code != ReplyCodeType.Success)
                    {
                        log.Error($"AI进程崩溃，重新传秤失败，请手动同步商品数据，{reply.Msg}");
                        return;
                    }

                    log.Info("AI进程崩溃，重新传秤成功");
                };

                aiProcess.ExitEvent = () =>
                {
                };

                // Calls UnInit on the current client when the system shuts down; the outcome is
                // only logged.
                aiProcess.SystemShutdownEvent = () =>
                {
                    log.Info("接收到关机事件，正在紧急保存数据中···");
                    var reply = AiClient.UnInit();
                    if (reply == null)
                    {
                        log.Info("接收到关机事件，紧急保存数据失败");
                        return;
                    }

                    if (reply.Code != ReplyCodeType.Success)
                    {
                        log.Info($"接收到关机事件，紧急保存数据失败，${reply.Msg}");
                        return;
                    }

                    log.Info("接收到关机事件，紧急保存数据成功");
                };

                if (aiProcess.Run(vendorCode, vendorKey, workPath))
                    return new PublicReply
                    {
                        Code = ReplyCodeType.Success,
                        Msg = "AI识别进程启动成功"
                    };
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = "AI识别进程启动失败"
                };
            }
            catch (Exception e)
            {
                log.Fatal(e.Message);
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.Message
                };
            }
            finally
            {
                aiRunAndExitMutex.ReleaseMutex();
            }
        }

        /// <summary>
        ///     获取AI服务进程端口
        /// </summary>
        /// <returns></returns>
        public int GetAiProcessPort()
        {
            return aiProcess.Port;
        }

        /// <summary>
        ///     关闭调用
        /// </summary>
        /// <returns></returns>
        public PublicReply Exit()
        {
            if (!aiRunAndExitMutex.WaitOne(5))
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = "禁止在服务启动期间退出服务"
                };
            try
            {
                // Cleared first, so the next Run's first start counts as a fresh start rather than
                // a crash restart.
                rebootCallInit = false;
                // UnInit is sent while the process is still running; a null reply would throw into
                // the catch below. Its reply is what Exit returns, even after the process stop
                // succeeds.
                var reply1 = AiClient.UnInit();
                if (reply1.Code != ReplyCodeType.Success) log.Error(reply1.Msg);
                aiProcess?.Exit();
                return reply1;
            }
            catch (Exception e)
            {
                log.Fatal(e.Message);
                return new PublicReply
                {
                    Code = ReplyCodeType.ErrUnknown,
                    Msg = e.Message
                };
            }
            finally
            {
                aiRunAndExitMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Supplies the product data that StartedEvent resends after a crash restart.
        /// </summary>
        public delegate PluSyncRequest GetPluDataFunc();
    }
}

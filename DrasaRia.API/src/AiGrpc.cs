/*
 * Wraps the gRPC client of a locally started AI recognition process behind synchronous methods
 * that return reply objects rather than throwing. Run checks the vendor credentials under a
 * process-wide mutex and starts the process through AiProcess. Most other calls read
 * aiProcess.PublicClient and answer with a shared "not connected" reply while it is null.
 * Otherwise they forward the request and turn any exception into ErrUnknown carrying the exception
 * text. ListenAiMatchResult opens a server stream and feeds its messages to a callback on a
 * background task, stopping any earlier listener first.
 */
using System;
using System.Threading;
using YoYo.YuTooAiFoodPb;
using System.Threading.Tasks;
using Grpc.Core;
using StatusCode = YoYo.YuTooAiFoodPb.StatusCode;

namespace DrasaRia.API
{
    public class AiGrpc
    {
        /// <summary>
        /// Callback for each streamed match result; returning false ends the listening loop in
        /// ListenAiMatchResult after that message.
        /// </summary>
        public delegate bool ListenAiMatchResultFunc(ListenAiMatchResultReply reply);

        /// <summary>
        /// Static, so it is shared by every AiGrpc instance in the process; Run holds it for its
        /// whole body. A Mutex belongs to the thread that acquired it, so the release in Run's
        /// finally must run on that same thread.
        /// </summary>
        private static readonly Mutex aiRunInitAndUnInitMutex = new Mutex();

        /// <summary>
        /// Created lazily by GetInstance through the private constructor; it is separate from any
        /// instance built with the public constructor.
        /// </summary>
        private static AiGrpc instance = null;

        /// <summary>
        /// One shared reply object, returned directly or as a Status field whenever PublicClient is
        /// null, so every such caller receives the same instance.
        /// </summary>
        private static readonly YoYo.YuTooAiFoodPb.PublicReply notConnectErr = new YoYo.YuTooAiFoodPb.PublicReply
        {
            Code = StatusCode.ErrUnknown,
            Msg = "通讯管道未连接"
        };

        /// <summary>
        /// Shared reply for a null request argument; it is returned before the client is checked.
        /// </summary>
        private static readonly YoYo.YuTooAiFoodPb.PublicReply paramEmptyErr = new YoYo.YuTooAiFoodPb.PublicReply
        {
            Code = StatusCode.ErrParams,
            Msg = "参数不能为空"
        };

        private readonly AiLogger log = new AiLogger();

        /// <summary>
        /// Static like the run mutex, so listener setup is serialized across all instances; it
        /// stays held while an earlier listener is cancelled and awaited.
        /// </summary>
        private static readonly Mutex listenAiMatchResultMutex = new Mutex();

        /// <summary>
        /// The public constructor replaces this with one that receives the log sink; the private
        /// constructor used by GetInstance keeps this one, built with a null sink.
        /// </summary>
        private readonly AiProcess aiProcess = new AiProcess(null);

        private volatile bool rebootCallInit = false;

        /// <summary>
        /// Cancellation source for the current listener task; ListenAiMatchResult cancels it before
        /// starting a new listener, and the task cancels it itself when its loop ends.
        /// </summary>
        private CancellationTokenSource listenAiMatchResultThreadCancel = null;

        /// <summary>
        /// Background task that reads the result stream; it is awaited before a new listener
        /// replaces it, so the old loop has finished before a new one starts.
        /// </summary>
        private Task listenAiMatchResultThread = null;

        private AiGrpc()
        {
        }

        /// <summary>
        /// Returns the lazily created instance; its logger has no print delegate, so its log calls
        /// print nothing.
        /// </summary>
        public static AiGrpc GetInstance()
        {
            if (instance == null)
            {
                instance = new AiGrpc();
            }

            return instance;
        }

        public AiGrpc(AiLogger.Print logPrint = null)
        {
            // Sets the sink first and then rebuilds aiProcess with the same sink, so this class's
            // messages and the process wrapper's both go to logPrint; null leaves logging silent.
            log.SetPrint(logPrint);
            aiProcess = new AiProcess(logPrint);
        }

        /// <summary>
        ///     设备激活
        /// </summary>
        /// <param name="cdKey">激活码</param>
        /// <param name="shopName">门店名字</param>
        /// <param name="shopContact">联系人</param>
        /// <param name="contactPhone">联系电话</param>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.PublicReply Activate(string cdKey, string shopName, string shopContact, string contactPhone)
        {
            try
            {
                // Unlike the overload taking ActivateParams, this one does not check PublicClient
                // for null: anything thrown, including from a missing client, ends in the catch
                // below as ErrUnknown with no message.
                var client = aiProcess.PublicClient;
                var request = new YoYo.YuTooAiFoodPb.ShopBaseInfo
                {
                    Name = shopName,
                    Contact = shopContact,
                    Phone = contactPhone
                };
                return client.Activate(new ActivateParams
                {
                    CdKey = cdKey,
                    ShopInfo = request
                });
            }
            catch (Exception)
            {
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown
                };
            }
        }

        public YoYo.YuTooAiFoodPb.PublicReply Run(string vendorCode, string vendorKey, string workPath = ".")
        {
            // Waits 5 ms at most; if another thread holds the mutex, the call fails at once with
            // ErrUnknown instead of queuing behind it.
            if (!aiRunInitAndUnInitMutex.WaitOne(5))
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = "禁止在服务(初始化/释放)期间启动服务"
                };
            try
            {
                // Trim throws on null; the catch turns that into ErrUnknown carrying the exception
                // message, and finally still releases the mutex.
                vendorCode = vendorCode.Trim();
                if (string.IsNullOrEmpty(vendorCode))
                    return new YoYo.YuTooAiFoodPb.PublicReply
                    {
                        Code = StatusCode.ErrUnknown,
                        Msg = "厂商标识不能为空"
                    };
                vendorKey = vendorKey.Trim();
                // After trimming, the key must be exactly 32 characters long; a 31- or
                // 33-character key is rejected with the same message as an empty one.
                if (string.IsNullOrEmpty(vendorKey) || vendorKey.Length != 32)
                    return new YoYo.YuTooAiFoodPb.PublicReply
                    {
                        Code = StatusCode.ErrParams,
                        Msg = "厂商密钥不能为空"
                    };


                // Handlers are assigned before RunTC so they are in place once the process starts;
                // the connected and exit handlers do nothing.
                aiProcess.GrpcConnectedEvent = () =>
                {
                };

                aiProcess.ExitEvent = () =>
                {
                };

                aiProcess.SystemShutdownEvent = () =>
                {
                    log.Info("接收到关机事件，紧急保存数据成功");
                };

                // Success here depends only on RunTC's return value; this method makes no RPC
                // itself.
                if (aiProcess.RunTC(vendorCode, vendorKey, workPath))
                    return new YoYo.YuTooAiFoodPb.PublicReply
                    {
                        Code = StatusCode.Success,
                        Msg = "AI识别进程启动成功"
                    };
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = "AI识别进程启动失败"
                };
            }
            catch (Exception e)
            {
                // Only Run and the listener log failures; the plain RPC wrappers below return the
                // message without logging it.
                log.Fatal(e.Message);
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = e.Message
                };
            }
            finally
            {
                aiRunInitAndUnInitMutex.ReleaseMutex();
            }
        }

        /// <summary>
        ///     获取版本
        /// </summary>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.GetVersionReply GetVersion()
        {
            try
            {
                // Both a missing connection and a failed call are reported inside Status, so
                // callers check reply.Status before reading the version fields.
                var client = aiProcess.PublicClient;
                if (client == null)
                    return new YoYo.YuTooAiFoodPb.GetVersionReply
                    {
                        Status = notConnectErr
                    };
                return client.GetVersion(new EmptyParams());
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.GetVersionReply
                {
                    Status = new YoYo.YuTooAiFoodPb.PublicReply
                    {
                        Code = StatusCode.ErrUnknown,
                        Msg = e.Message
                    }
                };
            }
        }


        /// <summary>
        ///     获取激活状态
        /// </summary>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.PublicReply GetActivateState()
        {
            try
            {
                // A null client gives the shared notConnectErr object, while the service's own
                // reply is passed back unchanged.
                var client = aiProcess.PublicClient;
                if (client == null)
                    return notConnectErr;
                return client.GetActivateState(new EmptyParams());
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = e.Message
                };
            }
        }

        /// <summary>
        ///     激活设备
        /// </summary>
        /// <param name="activateRequest"></param>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.PublicReply Activate(ActivateParams activateRequest)
        {
            try
            {
                // The argument is checked before the connection, so a null request yields
                // ErrParams even when no client exists.
                if (activateRequest == null)
                    return paramEmptyErr;
                var aiClient = aiProcess.PublicClient;
                if (aiClient == null)
                    return notConnectErr;
                return aiClient.Activate(activateRequest);
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = e.Message
                };
            }
        }

        /// <summary>
        ///     监听AI识别结果
        /// </summary>
        /// <param name="replyFunc"></param>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.PublicReply ListenAiMatchResult(ListenAiMatchResultFunc replyFunc)
        {
            // WaitOne without a timeout blocks until any other thread's ListenAiMatchResult call
            // has finished its setup.
            if (!listenAiMatchResultMutex.WaitOne())
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = "禁止重复打开"
                };
            try
            {
                if (replyFunc == null)
                    return new YoYo.YuTooAiFoodPb.PublicReply
                    {
                        Code = StatusCode.ErrUnknown,
                        Msg = "回调不能为空"
                    };
                var client = aiProcess.PublicClient;
                if (client == null)
                    return notConnectErr;
                // Cancelling ends the old loop's MoveNext. The Wait keeps this thread here until
                // that task has run its finally and disposed its stream, and only then is the
                // token source replaced.
                listenAiMatchResultThreadCancel?.Cancel();
                listenAiMatchResultThread?.Wait();
                listenAiMatchResultThreadCancel = new CancellationTokenSource();
                // The stream is opened on the calling thread, so a failure to start the call
                // reaches the outer catch rather than the task's logging.
                var stream = client.ListenAiMatchResult(new EmptyParams());
                // The method returns Success as soon as the task is scheduled; results then arrive
                // on a thread-pool thread, not on the caller's thread.
                listenAiMatchResultThread = Task.Run(async () =>
                {
                    try
                    {
                        try
                        {
                            // The token is read from the field on every iteration; the loop ends
                            // when the server closes the stream, the token is cancelled, or
                            // replyFunc returns false.
                            while (await stream.ResponseStream.MoveNext(listenAiMatchResultThreadCancel.Token) &&
                                   replyFunc != null)
                            {
                                if (!replyFunc(stream.ResponseStream.Current)) break;
                            }
                        }
                        catch (RpcException e)
                        {
                            if (!e.StatusCode.Equals(StatusCode.ErrUnknown))
                            {
                                log.Fatal(e.Status.Detail);
                            }
                        }
                        catch (Exception e)
                        {
                            log.Fatal(e.Message);
                        }
                        finally
                        {
                            // Runs however the loop ended: the stream is released and the token
                            // cancelled, so a later call's Cancel and Wait find a finished
                            // listener.
                            stream.Dispose();
                            listenAiMatchResultThreadCancel?.Cancel();
                        }
                    }
                    catch (Exception e)
                    {
                        // This outer catch keeps an exception from the cleanup itself from
                        // faulting the task, so the Wait in a later call does not rethrow it as an
                        // AggregateException.
                        log.Fatal(e.Message);
                    }
                });
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.Success,
                    Msg = "打开成功"
                };
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = e.Message
                };
            }
            finally
            {
                // Released whether setup succeeded or not; the background task keeps running after
                // the release.
                listenAiMatchResultMutex.ReleaseMutex();
            }
        }

        /// <summary>
        ///     模型学习
        /// </summary>
        /// <param name="aiMarkParams"></param>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.PublicReply AiMarkStudy(AiMarkParams aiMarkParams)
        {
            try
            {
                // aiMarkParams is passed on as given, without a null check; whatever the client
                // call throws for it comes back as ErrUnknown with the exception message.
                var client = aiProcess.PublicClient;
                if (client == null)
                    return notConnectErr;
                return client.AiMark(aiMarkParams);
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = e.Message
                };
            }
        }

        /// <summary>
        ///     冲刷学习数据
        /// </summary>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.PublicReply StudyDataFlush()
        {
            try
            {
                var client = aiProcess.PublicClient;
                if (client == null)
                    return notConnectErr;
                // Sends an empty request; the connection check and error mapping match the other
                // wrappers.
                return client.LearnDataFlush(new EmptyParams());
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = e.Message
                };
            }
        }


        /// <summary>
        ///     导出学习数据
        /// </summary>
        /// <param name="studyDataExportParams"></param>
        /// <returns></returns>
        public LearnDataExportReply StudyDataExportReply(LearnDataExportParams studyDataExportParams)
        {
            try
            {
                // Like GetVersion, errors travel in the Status of a LearnDataExportReply rather
                // than as a bare PublicReply.
                var client = aiProcess.PublicClient;
                if (client == null)
                    return new LearnDataExportReply
                    {
                        Status = notConnectErr
                    };
                return client.LearnDataExport(studyDataExportParams);
            }
            catch (Exception e)
            {
                return new LearnDataExportReply
                {
                    Status = new YoYo.YuTooAiFoodPb.PublicReply
                    {
                        Code = StatusCode.ErrUnknown,
                        Msg = e.Message
                    }
                };
            }
        }

        /// <summary>
        ///     导入学习数据
        /// </summary>
        /// <param name="studyDataImportParams"></param>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.PublicReply StudyDataImport(LearnDataImportParams studyDataImportParams)
        {
            try
            {
                var client = aiProcess.PublicClient;
                if (client == null)
                    return notConnectErr;
                // studyDataImportParams is forwarded without a check, as in AiMarkStudy.
                return client.LearnDataImport(studyDataImportParams);
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = e.Message
                };
            }
        }

        /// <summary>
        ///     清空学习数据
        /// </summary>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.PublicReply StudyDataClear()
        {
            try
            {
                var client = aiProcess.PublicClient;
                if (client == null)
                    return notConnectErr;
                // Sends an empty request, so which data is cleared is decided entirely by the AI
                // process.
                return client.LearnDataClear(new EmptyParams());
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = e.Message
                };
            }
        }

        /// <summary>
        ///     清空商品数据
        /// </summary>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.PublicReply PluDataDelete()
        {
            try
            {
                var client = aiProcess.PublicClient;
                if (client == null)
                    return notConnectErr;
                // Sends a new PluDataDeleteParams with no fields set; callers cannot pass deletion
                // options through this method.
                return client.PluDataDelete(new PluDataDeleteParams());
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = e.Message
                };
            }
        }

        /// <summary>
        ///     获取摄像头列表信息
        /// </summary>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.GetCameraListReply GetCameraList()
        {
            try
            {
                var client = aiProcess.PublicClient;
                if (client == null)
                    return new YoYo.YuTooAiFoodPb.GetCameraListReply
                    {
                        Status = notConnectErr
                    };
                // The camera list and any failure both come back in GetCameraListReply, with
                // failures placed in Status.
                return client.GetCameraList(new EmptyParams());
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.GetCameraListReply
                {
                    Status = new YoYo.YuTooAiFoodPb.PublicReply
                    {
                        Code = StatusCode.ErrUnknown,
                        Msg = e.Message
                    }
                };
            }
        }

        /// <summary>
        ///     开启摄像头
        /// </summary>
        /// <param name="openCameraRequest"></param>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.PublicReply OpenCamera(OpenCameraParams openCameraRequest)
        {
            try
            {
                // A null request is rejected with ErrParams before the connection is checked, in
                // the same order as Activate(ActivateParams) and AiMatchContro.
                if (openCameraRequest == null)
                    return paramEmptyErr;
                var client = aiProcess.PublicClient;
                if (client == null)
                    return notConnectErr;
                return client.OpenCamera(openCameraRequest);
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = e.Message
                };
            }
        }

        /// <summary>
        ///     ai识别-控制
        /// </summary>
        /// <param name="aiMatchControlMode"></param>
        /// <returns></returns>
        public YoYo.YuTooAiFoodPb.PublicReply AiMatchContro(AiMatchControlParams aiMatchControlMode)
        {
            try
            {
                if (aiMatchControlMode == null)
                    return paramEmptyErr;
                var client = aiProcess.PublicClient;
                if (client == null)
                    return notConnectErr;
                // Forwards the control request unchanged, so the reply code comes from the AI
                // process.
                return client.AiMatchControl(aiMatchControlMode);
            }
            catch (Exception e)
            {
                return new YoYo.YuTooAiFoodPb.PublicReply
                {
                    Code = StatusCode.ErrUnknown,
                    Msg = e.Message
                };
            }
        }
    }
}

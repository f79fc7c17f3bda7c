/*
 * Runs an external AI SDK executable from a working directory and keeps it alive until Exit or
 * session end. Run or RunTC clears the shared exited flag, starts a background restart loop
 * (Listen or ListenAiProcess) and blocks until that loop reports readiness through the volatile
 * serverState or channelState field. Each loop pass kills leftover processes by name, launches the
 * child, polls until it answers (a TCP connect, or a gRPC channel reaching Ready), then waits for
 * the child to exit, resets its state, raises ExitEvent and starts again. The two modes use
 * different executables and ports; both use exited, workDir, the log and ExitEvent.
 */
using Grpc.Core;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using YoYo.YuTooAiFoodPb;

namespace DrasaRia.API
{
    internal class AiProcess
    {
        private readonly AiLogger log = new AiLogger();

        // 服务状态
        private volatile bool serverState = false;

        /// <summary>
        /// 裕拓AI检测进程名称
        /// </summary>
        const string aiProcessName = "yutooaisdk.exe";

        /// <summary>
        /// 裕通AI检测进程名称
        /// </summary>
        const string aiTCProcessName = "yutooaisdk-food.exe";


        // gRPC 通道状态
        private volatile ChannelState channelState = ChannelState.Idle;

        /// <summary>
        /// 获取当前端口
        /// </summary>
        public int Port { get; private set; } = 0;

        /// <summary>
        /// 连接成功委托
        /// </summary>
        public AiProcessEventFunc GrpcConnectedEvent { get; set; } = null;

        /// <summary>
        /// 启动事件委托
        /// </summary>
        public AiProcessEventFunc StartedEvent { get; set; } = null;

        /// <summary>
        /// 退出事件委托
        /// </summary>
        public AiProcessEventFunc ExitEvent { get; set; } = null;

        /// <summary>
        /// 系统关机事件委托
        /// </summary>
        public AiProcessEventFunc SystemShutdownEvent { get; set; } = null;

        /// <summary>
        /// StartedEvent, GrpcConnectedEvent and ExitEvent are invoked on the background supervising
        /// task, not on the thread that called Run or RunTC, so handlers that touch UI must
        /// marshal.
        /// </summary>
        public delegate void AiProcessEventFunc();


        /// <summary>
        /// Assigned only when ConnectGrpcChannel sees Ready in RunTC mode, so it stays null in Run
        /// mode. ReSetGrpcClient does not clear it, so it keeps the previous client until the next
        /// connection replaces it.
        /// </summary>
        public YoYoAiFood.YoYoAiFoodClient PublicClient { get; private set; } = null;

        /// <summary>
        /// 获得AI的端口號
        /// </summary>
        public int AiProcessPort { get; private set; } = 0;

        /// <summary>
        /// Folder holding the executables, also used as the child's working directory; Run and
        /// RunTC set it before the loop starts.
        /// </summary>
        private string workDir = ".";
        /// <summary>
        /// True means stopped. It starts true so the first Run or RunTC is accepted, and setting it
        /// back to true (Exit or session end) ends the restart loops and silences stderr logging.
        /// </summary>
        private volatile bool exited = true;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="logPrint"></param>
        public AiProcess(AiLogger.Print logPrint = null)
        {
            log.SetPrint(logPrint);
        }


        /// <summary>
        /// Kills every process named after aiProcessName, including ones this instance did not
        /// start, and waits for each to end. A failure on one process is logged as a warning, and
        /// the remaining processes are still tried.
        /// </summary>
        private void Kill()
        {
            try
            {
                string tmpProcessName = aiProcessName;

                // GetProcessesByName wants the name without its extension: "yutooaisdk.exe" has
                // ".exe" at index 10, so the name becomes "yutooaisdk". The match is on the whole
                // name, so yutooaisdk-food processes are not hit.
                int theIndex = tmpProcessName.LastIndexOf(".exe");

                if (theIndex > 0)
                {
                    tmpProcessName = tmpProcessName.Remove(theIndex);
                }

                foreach (var item in Process.GetProcessesByName(tmpProcessName))
                {
                    try
                    {
                        item.Kill();
                        item.WaitForExit();
                        item.Dispose();
                    }
                    catch (Exception ex)
                    {
                        log.Warn(ex.Message);
                    }

                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Marks the Run-mode service as down and zeroes Port; called after each child exit and by
        /// Exit.
        /// </summary>
        private void ReSet()
        {
            serverState = false;
            Port = 0;
        }

        /// <summary>
        /// Polls the port with a TCP connect 60 times, 500 ms apart (i runs 0, 500, … 29500), so a
        /// child that never listens fails after at least 30 s plus connect time.
        /// </summary>
        private bool CheckHttpServer(int port)
        {
            try
            {
                // 每 0.5 秒测试一次端口是否通路
                for (int i = 0; i < 30000; i += 500)
                {
                    if (AiTools.PingHost("127.0.0.1", port))
                    {
                        // Setting serverState here is what releases the wait loop in Run.
                        serverState = true;
                        break;
                    }
                    Thread.Sleep(500);
                }

                if (!serverState)
                {
                    log.Fatal("ping http server failed");
                    return false;
                }

                // Raised on the supervising task before Start goes on to WaitForExit.
                StartedEvent?.Invoke();
                return true;
            }
            catch (Exception ex)
            {
                log.Fatal($"ping http server failed, exception message [{ex }]");
                return false;
            }
        }

        /// <summary>
        /// Polls a loopback gRPC channel 240 times, 500 ms apart (about 120 s). It copies the state
        /// into channelState on every pass so RunTC can watch it, and on Ready it builds
        /// PublicClient and raises GrpcConnectedEvent.
        /// </summary>
        private bool ConnectGrpcChannel(int port)
        {
            try
            {
                List<ChannelOption> options = new List<ChannelOption>
                {
                    new ChannelOption("grpc.max_receive_message_length", 1024*1024*100), // 限制接收字节数
                    new ChannelOption("grpc.max_send_message_length", 1024*1024*100), // 限制发送字节数
                };

                Channel channel = new Channel($"127.0.0.1:{port}", ChannelCredentials.Insecure, options);

                // The task is not awaited: this only starts connecting, and the loop below reads
                // channel.State instead.
                channel.ConnectAsync();

                // 每 0.5 秒测试一次 gRPC 连接状态
                for (int i = 0; i < 120000; i += 500)
                {
                    if (channel.State == ChannelState.Ready)
                    {
                        PublicClient = new YoYoAiFood.YoYoAiFoodClient(channel);

                        channelState = channel.State;

                        GrpcConnectedEvent?.Invoke();

                        return true;
                    }
                    channelState = channel.State;

                    Thread.Sleep(500);
                }

                log.Fatal($"gRPC channel connect failed, channel state [{channel.State}]");

                return false;
            }
            catch (Exception ex)
            {
                log.Fatal($"gRPC channel connect failed, exception message [{ex }]");
                return false;
            }
        }

        /// <summary>
        /// RunTC-mode launch: starts yutooaisdk-food.exe, confirms it with a gRPC connection, then
        /// blocks until the child exits. It returns at once if exited is already set.
        /// </summary>
        private void StartAiProcess(int port, string vendorCode, string vendorKey)
        {
            try
            {
                if (exited)
                {
                    return;
                }
                // The port argument is replaced with 8787, the same value ListenAiProcess stores
                // in AiProcessPort.
                port = 8787;

                /*
                 * -p (必须)端口
                 * -c (必须)供应商编码
                 * -k (必须)供应商密钥
                 */
                string args = $"-p {port} -c {vendorCode} -k {vendorKey}";
                // Copy of the arguments with the vendor key masked, used only in the log line
                // below.
                string logArgs = $"-p {port} -c {vendorCode} -k ******";

                log.Info($"DrasaRia.APIsdk process start arguments【{logArgs}】···");

                ProcessStartInfo myProcessStartInfo = new ProcessStartInfo();
                // 设置要启动的应用程序
                myProcessStartInfo.FileName = $"{workDir}\\{aiTCProcessName}";
                // 设置应用程序的参数
                myProcessStartInfo.Arguments = args;
                // 不使用操作系统服务启动进程
                myProcessStartInfo.UseShellExecute = false;
                // 是否在新窗口中启动该进程的值
                myProcessStartInfo.CreateNoWindow = true;
                // 重定向 error 输出
                myProcessStartInfo.RedirectStandardError = true;
                // 错误输出编码
                myProcessStartInfo.StandardErrorEncoding = Encoding.UTF8;
                // 获取或设置应用程序的工作目录
                myProcessStartInfo.WorkingDirectory = workDir;

                Process myProcess = new Process();

                // 设置一个程序的属性
                myProcess.StartInfo = myProcessStartInfo;

                // 启动进程
                if (!myProcess.Start())
                {
                    log.Fatal("DrasaRia.APIsdk process start failed, process.Start() == false");
                    return;
                }

                myProcess.OutputDataReceived += (s, e) =>
                {
                    log.Fatal($"DrasaRia.APIsdk process standard output message: {e.Data}");
                };

                // Stderr lines are logged only while exited is false, so output written while the
                // child is shut down by Exit or session end is dropped.
                myProcess.ErrorDataReceived += (s, e) =>
                {
                    if (!exited)
                    {
                        log.Fatal($"DrasaRia.APIsdk process standard error message: {e.Data}");
                    }
                };

                // 开始允许 error 的异步读取操作
                myProcess.BeginErrorReadLine();

                // 启动 gRPC 连接检查
                if (!ConnectGrpcChannel(port))
                {
                    // Close releases the Process object but does not stop the child; it keeps
                    // running until the next loop pass kills it by name.
                    myProcess.Close();
                    return;
                }

                log.Info("DrasaRia.APIsdk process running···");
                // Blocks the supervising task for the child's whole life and returns however the
                // child ends.
                myProcess.WaitForExit();
                log.Fatal($"DrasaRia.APIsdk process exited, exit code: {myProcess.ExitCode}");
            }
            catch (Exception ex)
            {
                log.Fatal($"DrasaRia.APIsdk process exited, exception message: {ex}");
            }
        }

        /// <summary>
        /// 根据给定的端口启动AI
        /// </summary>
        /// <param name="port"></param>
        /// <param name="vendorCode"></param>
        /// <param name="vendorKey"></param>
        private void Start(int port, string vendorCode, string vendorKey)
        {
            // Run-mode counterpart of StartAiProcess: launches yutooaisdk.exe on the given random
            // port, confirms it with CheckHttpServer instead of gRPC, then waits for the child to
            // exit.
            try
            {
                if (exited)
                {
                    return;
                }

                /*
                 * -p (必须)端口
                 * -c (必须)供应商编码
                 * -k (必须)供应商密钥
                 */
                string args = $"-p {port} -c {vendorCode} -k {vendorKey}";
                string logArgs = $"-p {port} -c {vendorCode} -k ******";

                log.Info($"DrasaRia.APIsdk process start arguments【{logArgs}】···");

                ProcessStartInfo myProcessStartInfo = new ProcessStartInfo();
                // 设置要启动的应用程序
                myProcessStartInfo.FileName = $"{workDir}\\{aiProcessName}";
                // 设置应用程序的参数
                myProcessStartInfo.Arguments = args;
                // 不使用操作系统服务启动进程
                myProcessStartInfo.UseShellExecute = false;
                // 是否在新窗口中启动该进程的值
                myProcessStartInfo.CreateNoWindow = true;
                // 重定向 error 输出
                myProcessStartInfo.RedirectStandardError = true;
                // 错误输出编码
                myProcessStartInfo.StandardErrorEncoding = Encoding.UTF8;
                // 获取或设置应用程序的工作目录
                myProcessStartInfo.WorkingDirectory = workDir;

                Process myProcess = new Process();

                // 设置一个程序的属性
                myProcess.StartInfo = myProcessStartInfo;

                // 启动进程
                if (!myProcess.Start())
                {
                    log.Fatal("DrasaRia.APIsdk process start failed, process.Start() == false");
                    return;
                }

                myProcess.ErrorDataReceived += (s, e) =>
                {
                    if (!exited)
                    {
                        log.Fatal($"DrasaRia.APIsdk process standard error message: {e.Data}");
                    }                    
                };

                // 开始允许 error 的异步读取操作
                myProcess.BeginErrorReadLine();

                // 启动 Http 服务检查
                if (!CheckHttpServer(port))
                {
                    // As in StartAiProcess, an unresponsive child is left running here and is
                    // killed by name at the start of the next Listen pass.
                    myProcess.Close();
                    return;
                }

                log.Info("DrasaRia.APIsdk process running···");
                // Exit's Kill ends this wait; Listen then finds exited set and stops looping.
                myProcess.WaitForExit();
                log.Fatal($"DrasaRia.APIsdk process exited, exit code: {myProcess.ExitCode}");
            }
            catch (Exception ex)
            {
                log.Fatal($"DrasaRia.APIsdk process exited, exception message: {ex}");
            }
        }

        /// <summary>
        /// 启动AI Food
        /// </summary>
        /// <param name="vendorCode"></param>
        /// <param name="vendorKey"></param>
        private void ListenAiProcess(string vendorCode, string vendorKey)
        {
            // Restart loop for RunTC mode on a thread-pool task. Each pass kills old
            // yutooaisdk-food processes, publishes port 8787, runs the child until it exits,
            // resets the gRPC state, raises ExitEvent and pauses 100 ms, repeating until exited
            // becomes true.
            Task.Run(() =>
            {
                bool first = true;

                while (!exited)
                {
                    try
                    {
                        if (first)
                        {
                            log.Info("yutooaisdk process start···");
                            first = false;
                        }
                        else
                        {
                            log.Info("yutooaisdk process restart···");
                        }

                        // 先后杀死旧进程
                        KillAiProcess();

                        int port = 8787;

                        // 设置端口
                        this.AiProcessPort = port;

                        // 启动进程
                        this.StartAiProcess(port, vendorCode, vendorKey);

                        // Sets channelState back to Idle and AiProcessPort to 0 so readers see the
                        // connection as down; PublicClient is left as it was.
                        ReSetGrpcClient();
                        ExitEvent?.Invoke();

                        Thread.Sleep(100);
                    }
                    catch (Exception ex)
                    {
                        log.Fatal(ex.Message);
                    }
                }
            });
        }

        private void ReSetGrpcClient()
        {
            this.channelState = ChannelState.Idle;
            this.AiProcessPort = 0;
        }

        private void KillAiProcess()
        {
            try
            {
                string tmpProcessName = aiTCProcessName;

                int theIndex = tmpProcessName.LastIndexOf(".exe");

                if (theIndex > 0)
                {
                    tmpProcessName = tmpProcessName.Remove(theIndex);
                }

                foreach (var item in Process.GetProcessesByName(tmpProcessName))
                {
                    try
                    {
                        item.Kill();
                        item.WaitForExit();
                        item.Dispose();
                    }
                    catch (Exception ex)
                    {
                        log.Warn(ex.Message);
                    }

                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }


        /// <summary>
        /// 启动API服务
        /// </summary>
        private void Listen(string vendorCode, string vendorKey)
        {
            // Run-mode loop with the same shape as ListenAiProcess, but it picks a fresh random
            // port on each pass, so Port changes on every restart and is 0 between a child's exit
            // and the next launch.
            Task.Factory.StartNew(() =>
            {
                bool first = true;

                while (!exited)
                {
                    try
                    {
                        if (first)
                        {
                            log.Info("DrasaRia.APIsdk process start···");
                            first = false;
                        }
                        else
                        {
                            log.Info("DrasaRia.APIsdk process restart···");
                        }

                        // 先后杀死旧进程
                        Kill();

                        // 获取随机端口
                        int port = AiTools.GetRandomPort();

                        // 设置端口
                        this.Port = port;


                        // 启动进程
                        Start(port, vendorCode, vendorKey);

                        ReSet();
                        ExitEvent?.Invoke();

                        Thread.Sleep(100);
                    }
                    catch (Exception ex)
                    {
                        log.Fatal(ex.Message);
                    }
                }
            });
        }

        /// <summary>
        /// 系统关机，回收资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            // On logoff or shutdown it sets exited so the loops stop restarting, raises
            // SystemShutdownEvent and leaves the session end uncancelled. It does not kill the
            // child itself.
            try
            {
                exited = true;
                SystemShutdownEvent?.Invoke();
                e.Cancel = false;
            }
            catch (Exception ex)
            {
                log.Fatal(ex.Message);
            }
        }



        /// <summary>
        /// 启动AI
        /// </summary>
        /// <param name="vendorCode">供应商编码</param>
        /// <param name="vendorKey">供应商密钥</param>
        /// <param name="workPath">工作目录</param>
        /// <returns></returns>
        public bool RunTC(string vendorCode, string vendorKey, string workPath = ".")
        {
            // Starts RunTC mode only when stopped; a call while running logs an error and returns
            // false. It then checks every 10 ms and returns true only after ConnectGrpcChannel has
            // set channelState to Ready. The wait has no timeout.
            try
            {
                if (exited)
                {
                    this.workDir = workPath;
                    exited = false;

                    this.ListenAiProcess(vendorCode, vendorKey);

                    SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);

                    // 每 0.01 秒测试一次通信连接是否成功
                    int checkTime = 10;
                    while (channelState != ChannelState.Ready)
                    {
                        Thread.Sleep(checkTime);
                    }

                    return true;
                }
                else
                {
                    this.log.Error("禁止服务重复启动");
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.log.Fatal(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 启动AI
        /// </summary>
        /// <param name="vendorCode"></param>
        /// <param name="vendorKey"></param>
        /// <param name="workPath"></param>
        /// <returns></returns>
        public bool Run(string vendorCode, string vendorKey, string workPath = ".")
        {
            // Same start rules as RunTC, but it waits on serverState, which CheckHttpServer sets
            // on the background task; volatile makes that write visible to this polling thread.
            try
            {
                if (exited)
                {
                    this.workDir = workPath;
                    exited = false;

                    // 启动api服务
                    Listen(vendorCode, vendorKey);

                    SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);

                    // 每 0.01 秒测试一次通路是否正常
                    int checkTime = 10;
                    while (!serverState)
                    {
                        Thread.Sleep(checkTime);
                    }

                    return true;
                }
                else
                {
                    this.log.Error("禁止服务重复启动");
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.log.Fatal(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 关闭AI
        /// </summary>
        public void Exit()
        {
            // exited is set first so the loop stops: Kill ends the yutooaisdk child, WaitForExit
            // in Start returns, and Listen's loop condition then fails.
            exited = true;

            this.ReSet();
            this.Kill();
        }

    }
}

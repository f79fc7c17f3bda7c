/*
 * Runs a delegate on another thread behind a borderless, fading wait box, then reports how it
 * ended through Message. The constructors store the delegate and start timer1. When the form is
 * shown, the delegate is started with BeginInvoke, and _Timer fades the form in. Each timer1 tick
 * advances _WaitTime, updates the seconds label and polls the async result: on completion it calls
 * EndInvoke and closes, past _MaxWaitTime it closes with a timeout message, and after 20 seconds
 * it may enable Stop. Stop, Escape for some callers, and every close stop and dispose both timers
 * through ManualDispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace DrasaRia
{
    public partial class FrmWaiting : Form
    {
        public static FrmWaiting frmExecScriptWaitingBox { get; set; }

        #region 构造方法
        public FrmWaiting()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Prepares a form built with the parameterless constructor and shows it at once, with the
        /// same fade and tick setup as Initialize but a 500 ms tick.
        /// </summary>
        public void ShowWaitingBox()
        {
            this.TopMost = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            //
            _Timer = new System.Windows.Forms.Timer();
            // _EffectTime / _EffectCount is 500 / 10, so the fade timer ticks every 50 ms.
            _Timer.Interval = _EffectTime / _EffectCount;
            _Timer.Tick += new EventHandler(_Timer_Tick);

            // 初始化该窗体属性
            this.Opacity = 0;                       // 设置窗体透明度
            this.FormEffectEnable = true;          // 设置为窗体缓动效果
            this.TimeSpan = 500;                     // 设置缓动效果时间（毫秒）
            this.Message = string.Empty;
            this._WaitTime = 0;
            this.labTimer.Visible = true;
            this.timer1.Interval = this.TimeSpan;   // 设置窗体缓动效果时间（毫秒）
            this.timer1.Start();


            this.Show();

        }
        /// <summary>
        /// Same setup as ShowWaitingBox, but it also sets the message and strWait so that
        /// timer1_Tick keeps showing that text. It centres the box on the screen and leaves showing
        /// the form to the caller.
        /// </summary>
        public void PrepareWaitingBox(string text)
        {
            labMessage.Text = text;
            this.strWait = text;
            this.TopMost = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            //
            _Timer = new System.Windows.Forms.Timer();
            _Timer.Interval = _EffectTime / _EffectCount;
            _Timer.Tick += new EventHandler(_Timer_Tick);

            // 初始化该窗体属性
            this.Opacity = 0;                       // 设置窗体透明度
            this.FormEffectEnable = true;          // 设置为窗体缓动效果
            this.TimeSpan = 500;                     // 设置缓动效果时间（毫秒）
            this.Message = string.Empty;
            this._WaitTime = 0;
            this.labTimer.Visible = true;
            this.timer1.Interval = this.TimeSpan;   // 设置窗体缓动效果时间（毫秒）
            this.timer1.Start();

        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmWaiting(EventHandler<EventArgs> method, int maxWaitTime, string waitMessage, bool cancelEnable = false, bool timerVisable = true, bool allowChange = true, bool display_load = true, bool enable_cameraai = false)
        {
            // maxWaitTime arrives in seconds and becomes milliseconds to match _WaitTime, so 30
            // becomes 30000. int.MaxValue is the no-limit value and is kept as is, because
            // multiplying it would overflow.
            if (int.MaxValue != maxWaitTime)
            {
                maxWaitTime = maxWaitTime * 1000;
            }
            this.Initialize(method, maxWaitTime, waitMessage, cancelEnable, timerVisable);
            // allowChange is AllowEnabled given at construction.
            this.AllowEnabled = allowChange;
            // display_load shows the loading picture. enable_cameraai: the wait box drives no
            // camera recognition in this program, so the value has nothing to switch.
            this.picLoading.Visible = display_load;
        }

        /// <summary>
        /// Waits, with no time limit, until a worker the caller has already started is no longer busy.
        /// </summary>
        public FrmWaiting(BackgroundWorker worker)
            : this((sender, e) => { while (worker.IsBusy) Thread.Sleep(100); }, int.MaxValue, "正在支付，请稍等...")
        {
        }

        /// <summary>
        /// Shared by the delegate constructors. It builds the controls, stores the delegate and
        /// limits, and starts timer1 with a 250 ms tick, so _WaitTime grows by 250 per tick. The
        /// delegate itself starts only later, in frmWaitingBox_Shown.
        /// </summary>
        private void Initialize(EventHandler<EventArgs> method, int maxWaitTime, string waitMessage, bool cancelEnable, bool timerVisable)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.labMessage.Text = waitMessage;
            this.strWait = waitMessage;
            _Timer = new System.Windows.Forms.Timer();
            _Timer.Interval = _EffectTime / _EffectCount;
            _Timer.Tick += new EventHandler(_Timer_Tick);

            // 初始化该窗体属性
            this.Opacity = 0;                       // 设置窗体透明度
            this.FormEffectEnable = true;          // 设置为窗体缓动效果
            this.TimeSpan = 250;                     // 设置缓动效果时间（毫秒）
            this.Message = string.Empty;
            this._CancelEnable = cancelEnable;
            this._MaxWaitTime = maxWaitTime;
            this._WaitTime = 0;
            this._Method = method;

            // Delegates whose target object's type name contains FrmYKTPay set _IsYKT, which lets
            // Escape cancel the box in FrmWaiting_KeyDown.
            if (_Method.Target.GetType().ToString().Contains("FrmYKTPay"))
            {
                this.btnStop.TabStop = false;
                _IsYKT = true;
            }


            this.btnStop.Text = "停止";
            // Stop starts enabled only when cancelling was allowed; timer1_Tick may enable it
            // after 20 seconds.
            this.btnStop.Enabled = _CancelEnable;
            this.labTimer.Visible = timerVisable;
            this.timer1.Interval = this.TimeSpan;   // 设置窗体缓动效果时间（毫秒）
            this.timer1.Start();
        }
        #endregion

        #region 变量
        /// <summary>
        /// 错误讯息
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// 获取或设置一个值，用以指定逾时范围（毫秒）。
        /// </summary>
        public int TimeSpan { get; set; }

        /// <summary>
        /// When true, timer1_Tick enables Stop once 20 seconds have passed, even if cancelling was
        /// not allowed at construction.
        /// </summary>
        public bool AllowEnabled { get; set; } = true;

        public string strWait = string.Empty;

        private Image m_img;

        #region 进度条 窗体透明度 变量

        /// <summary>
        /// Fade direction for _Timer_Tick: true while fading in, false while fading out.
        /// </summary>
        private bool _IsShown = true;

        private readonly int _EffectCount = 10;

        private readonly int _EffectTime = 500;

        private EventHandler evtHandler;

        public bool FormEffectEnable { get; set; }

        #endregion

        #region 进度条 超时性相关
        /// <summary>
        /// Timeout in milliseconds. With int.MaxValue the timeout check never passes, since no int
        /// exceeds it.
        /// </summary>
        private int _MaxWaitTime;
        /// <summary>
        /// Elapsed milliseconds, counted as TimeSpan per timer1 tick rather than read from a clock.
        /// </summary>
        private int _WaitTime;

        private bool _CancelEnable;

        #endregion
        #endregion

        #region 变量

        private IAsyncResult _AsyncResult;
        private EventHandler<EventArgs> _Method;

        private bool _IsYKT;

        public System.Windows.Forms.Timer _Timer;
        #endregion
        #region 事件
        /// <summary>
        /// 撤消本次操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A user-ended Message tells the caller the wait was cancelled; nothing here stops the
            // running delegate.
            this.Message = "您结束了当前操作！";
            this.ManualDispose();
            this.Close();

        }

        #region 窗体手动释放资源
        /// <summary>
        /// 窗体释放资源
        /// </summary>
        public void ManualDispose()
        {
            // Called by Stop and Escape and again by FormClosing, so a cancel runs it twice. Each
            // timer is stopped before it is disposed.
            if (this.timer1 != null)
            {
                this.timer1.Enabled = false;
                this.timer1.Stop();
                this.timer1.Dispose();
            }

            if (this._Timer != null)
            {
                this._Timer.Enabled = false;
                this._Timer.Stop();
                this._Timer.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// 执行操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Resetting the label on every tick undoes any text set directly on labMessage unless
            // strWait holds the same text, as the constructor and PrepareWaitingBox make it.
            this.labMessage.Text = strWait;
            // Example with a 250 ms tick: after 24 ticks _WaitTime is 6000, and 6000/1000 = 6 > 5,
            // so the label shows 6秒. At 5750, integer division gives 5 and the label stays blank.
            this._WaitTime += TimeSpan;
            if (_WaitTime / 1000 > 5)
            {
                this.labTimer.Text =string.Format("{0}秒", (_WaitTime / 1000));
            }
            else
            {
                this.labTimer.Text = string.Empty;
            }
            // A null _AsyncResult is a task that Shown has not started yet: the box waits for it.
            if (this._AsyncResult == null || !this._AsyncResult.IsCompleted)
            {
                // Example: a 30-second limit is 30000 ms, so with 250 ms ticks this first passes
                // at 30250, on tick 121, and the message reports 30 seconds.
                if (_WaitTime > this._MaxWaitTime)
                {
                    this.Message = string.Format("处理数据超时{0}秒，结束当前操作!", _MaxWaitTime / 1000);
                    this.Close();
                    return;
                }
                else if (_WaitTime / 1000 >= 20 && AllowEnabled)
                {
                    // Reached only while the task runs and before the timeout; the box then stays
                    // open until the task ends or Stop is pressed.
                    this.btnStop.Enabled = true;
                    return;
                }
            }
            else
            {
                // An empty Message signals success unless EndInvoke throws below.
                this.Message = string.Empty;
                try
                {
                    this.timer1.Enabled = false;
                    if (this._Method != null && this._AsyncResult != null)
                    {
                        // Exceptions thrown by the task surface here and their text is kept in
                        // Message, so the caller sees the failure.
                        this._Method.EndInvoke(this._AsyncResult);
                    }
                }
                catch (Exception ex)
                {
                    this.Message = ex.Message;
                }
                this.Close();
            }
        }

        /// <summary>
        /// 显示 异步方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWaitingBox_Shown(object sender, EventArgs e)
        {
            // The delegate starts only once the form is on screen. BeginInvoke runs it on a thread
            // pool thread with null sender and args, leaving the UI thread free for timer1 ticks.
            this._AsyncResult = this._Method.BeginInvoke(null, null, null, null);

            if (this.FormEffectEnable)
            {
                _Timer.Start();
            }
            else
            {
                // Without the fade, the form becomes opaque at once, since setup left Opacity at
                // 0.
                Opacity = 1;
            }

        }

        private void frmWaitingBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Timeout, completion, Stop and Escape all pass through here, so the timers are
            // stopped however the box closes.
            this.ManualDispose();
        }

        /// <summary>
        /// 进度条过程 缓动效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _Timer_Tick(object sender, EventArgs e)
        {
            // Exceptions from setting Opacity or from the timer are swallowed, so a tick on a
            // closing form raises nothing.
            try
            {
                if (_IsShown)
                {
                    if (this.Opacity >= 1)
                    {
                        _Timer.Stop();

                        _IsShown = false;

                    }

                    // Each tick adds 1/10. From 0, Opacity reaches 1 after about ten ticks,
                    // roughly 500 ms. The tick that finds it at 1 stops the timer and flips
                    // _IsShown toward fading out.
                    this.Opacity += (double)1 / _EffectCount;
                }
                else
                {
                    if (this.Opacity <= 0)
                    {
                        _Timer.Stop();

                        _IsShown = true;

                        // Fading out ends by closing the form once it is fully transparent.
                        this.Close();
                    }

                    this.Opacity -= (double)1 / _EffectCount;
                }

            }
            catch { }

        }

        private void FrmWaiting_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels only for delegates marked _IsYKT in Initialize; otherwise the key is
            // ignored here.
            if (e.KeyCode == Keys.Escape && _IsYKT)
            {
                this.Message = "您结束了当前操作！";
                this.ManualDispose();
                this.Close();
            }
        }

        #endregion
    }
}

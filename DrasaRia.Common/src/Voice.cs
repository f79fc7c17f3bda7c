/*
 * Plays spoken announcements for point-of-sale events. A lazily created singleton indexes WAV
 * files from icon/Voice and icon/Audio by file name. PlayVoice plays the indexed file when one
 * exists and otherwise speaks fallback text. All speech shares one PromptBuilder and one
 * strong-emphasis style. PlayVoiceAsync renders the prompt to a fixed WAV file and plays it
 * through NAudio on a configurable device and volume. PlayVoiceAsyncName renders the prompt to a
 * WAV named after the text, remembers that name, and plays the file with SoundPlayer.
 */
using DrasaRia.Common;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Media;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.Common
{
    public class Voice
    {
        public static bool IsWin10
        {
            get
            {
                // && binds tighter than ||, so this is (major ≥ 6 and minor > 1) or major == 10;
                // 6.1 gives false, while 6.2 and 10.0 give true.
                return (Environment.OSVersion.Version.Major >= 6 && Environment.OSVersion.Version.Minor > 1 || Environment.OSVersion.Version.Major == 10);
            }
        }

        /// <summary>
        /// Holds the amount parsed from the current OpenVoice entry.
        /// </summary>
        private decimal payAmt = 0;

        /// <summary>
        /// Cleared when synthesis throws; both synthesis paths return at once while it is false,
        /// until it is set back to true.
        /// </summary>
        public bool VoiceIsOk { get; set; } = true;
        public string OrgSelectname { get; set; } = "";

        /// <summary>
        /// Holds the current OpenVoice pay code so the lookup lambda can compare against it.
        /// </summary>
        private string payCode = "";

        /// <summary>
        /// Shared by file playback in PlayVoice and by named speech in PlayVoiceAsyncName.
        /// </summary>
        SoundPlayer Player = new SoundPlayer();


        public SpeechSynthesizer Synthesizer;
        /// <summary>
        /// The NAudio reader and output stay in fields so the next PlayVoiceAsync call can stop and
        /// dispose them before it overwrites the WAV file they read.
        /// </summary>
        AudioFileReader Audiofilereader;
        WaveOutEvent Audiowaveout;

        /// <summary>
        /// Maps a bare file name with extension, such as "CTS.wav", to the file's full path.
        /// </summary>
        Dictionary<string, string> DicUrl = new Dictionary<string, string>();
        /// <summary>
        /// One builder serves every speech request; each path clears it after speaking, so text
        /// from separate requests does not pile up.
        /// </summary>
        PromptBuilder prompt = new PromptBuilder();
        PromptStyle pstyle = new PromptStyle();

        private static Voice Instance = null;

        private static readonly object lockVoice = new object();

        /// <summary>
        /// Both relative paths resolve against the current directory. icon/Voice is scanned first,
        /// so a same-named file in icon/Audio is ignored. An exception leaves whatever was indexed
        /// before it.
        /// </summary>
        private Voice()
        {
            try
            {

                DirectoryInfo di = new DirectoryInfo("icon/Voice");
                GetDicUrl(di);
                di = new DirectoryInfo("icon/Audio");
                GetDicUrl(di);
            }
            catch
            {

            }
        }

        /// <summary>
        /// A missing directory adds nothing. Only top-level files are taken, and the first path
        /// seen for a name is kept.
        /// </summary>
        private void GetDicUrl(DirectoryInfo di)
        {
            if (di.Exists)
            {
                FileInfo[] fileArr = di.GetFiles();
                if (fileArr != null && fileArr.Length > 0)
                {
                    foreach (FileInfo file in fileArr)
                    {
                        if (!DicUrl.ContainsKey(file.Name))
                        {

                            DicUrl.Add(file.Name, file.FullName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On first use, creates the instance and sets the prompt culture and strong emphasis once.
        /// Later calls return the same object.
        /// </summary>
        public static Voice GetInstance()
        {
            if (Instance == null)
            {
                Instance = new Voice();
                Instance.prompt.Culture = CultureInfo.CurrentCulture;
                Instance.pstyle.Emphasis = PromptEmphasis.Strong;
            }
            return Instance;

        }


        /// <summary>
        /// salesPayStr is a ';'-separated list of "code:amount" entries. For "A:12.50;B:3" with
        /// both codes known and SalesMode true, it speaks "&lt;nameA&gt;支付12.5元", pauses 0.2 s,
        /// then speaks "&lt;nameB&gt;支付3元" in one styled block. If the first entry has an unknown
        /// code, a zero amount or an absolute amount above 99999999, nothing is spoken. If a later
        /// entry fails, the loop stops and the text built so far is spoken.
        /// </summary>
        public static void OpenVoice(string salesPayStr, bool SalesMode)
        {
            string[] vArr = null;
            if (!string.IsNullOrEmpty(salesPayStr))
            {
                vArr = salesPayStr.Split(';');
            }
            else
            {
                return;
            }
            string Text = "";
            for (var i = 0; i < vArr.Length; i++)
            {
                string[] payItemArr = vArr[i].Split(':');
                string payCode = payItemArr[0];
                // The code is stored on the singleton, and the Find predicate below reads it back
                // from there.
                GetInstance().payCode = payCode;
                var payMode = CommonParam.GetInstance().CommonPayList.Find(p => p.PayCode == GetInstance().payCode);
                if (payMode == null) { if (i > 0) break; return; }
                GetInstance().payAmt = DataParse.GetDecimal(payItemArr[1]);
                if (Math.Abs(GetInstance().payAmt) > 99999999 || GetInstance().payAmt == decimal.Zero) { if (i > 0) break; return; }
                string paymentType = SalesMode ? "支付" : "退款";
                // "0.####" keeps up to four decimals and drops trailing zeros: 12.50 becomes
                // "12.5" and 3 becomes "3".
                Text = payMode.PayName + paymentType + GetInstance().payAmt.ToString("0.####") + "元";

                // The style is opened only for the first entry and closed once after the loop, so
                // every entry shares one emphasis block.
                if (i == 0) GetInstance().prompt.StartStyle(GetInstance().pstyle);
                GetInstance().prompt.AppendText(Text);
                // Pauses go only between entries, never after the last.
                if (i < vArr.Length - 1)
                {
                    GetInstance().prompt.AppendBreak(TimeSpan.FromSeconds(0.2));
                }
            }
            GetInstance().prompt.EndStyle();
            GetInstance().PlayVoiceAsync(GetInstance().prompt);



        }


        /// <summary>
        /// Each wrapper from here on passes PlayVoice a file name to look up in DicUrl, plus the
        /// text to speak when no such file was indexed.
        /// </summary>
        public static void YKTAuido()
        {
            PlayVoice("YKT.wav", "一卡通收款");
        }
       
        public static void CTSVoice()
        {
            PlayVoice("CTS.wav", "消费成功");
        }
         public static void LessVoice() {
                PlayVoice("Main_Less.wav", "减");
            }
        
         public static void AddVoice() {
                PlayVoice("Main_Add.wav", "加");
            }
        
         public static void DelectVoice() {
                PlayVoice("Main_Delete.wav", "删除");
            }
        
         public static void UpQtyVoice() {
                PlayVoice("Main_UpQty.wav", "修改数量");
            }
        
         public static void UpPriceVoice() {
                PlayVoice("Main_UpPrice.wav", "修改价格");
            }
        
         public static void AddCustVoice() {
                PlayVoice("Main_AddCust.wav", "新增会员");
            }
        
         public static void AddItemVoice() {
                PlayVoice("Main_Additem.wav", "新增商品");
            }
        
         public static void BusinessHandoverVoice() {
                PlayVoice("Main_BusinessHandover.wav", "营业交班");
            }
        
         public static void CancelSalesVoice() {
                PlayVoice("Main_CancelSales.wav", "整单取消");
            }
        
         public static void ClosePayVoice() {
                PlayVoice("Main_ClosePay.wav", "客户取消支付");
            }
        
         public static void CustVoice() {
                PlayVoice("Main_Cust.wav", "选择会员");
            }
        
         public static void CustRechargeVoice() {
                PlayVoice("Main_CustRecharge.wav", "会员充值");
            }
        
         public static void DelSuspendVoice() {
                PlayVoice("Main_DelSuspend.wav", "删除挂单");
            }
        
         public static void DiscountVoice() {
                PlayVoice("Main_Discount.wav", "单品优惠");
            }
        
         public static void HandoverVoice() {
                PlayVoice("Main_Handover.wav", "交班");
            }
        
         public static void LastpageVoice() {
                PlayVoice("Main_Lastpage.wav", "上一页");
            }
        
         public static void NextpageVoice() {
                PlayVoice("Main_Nextpage.wav", "下一页");
            }
        
         public static void NoCodeItmeVoice() {
                PlayVoice("Main_NoCodeItme.wav", "无码商品");
            }
        
         public static void NoOrdersReturnVoice() {
                PlayVoice("Main_NoOrdersReturn.wav", "无单退货");
            }
        
         public static void OtherVoice() {
                PlayVoice("Main_Other.wav", "其他");
            }
        
         public static void OtherSettingsVoice() {
                PlayVoice("Main_OtherSettings.wav", "其他设置");
            }
        
         public static void PrintVoice() {
                PlayVoice("Main_Print.wav", "积分兑换");
            }
        
         public static void ReprintSalesdocVoice() {
                PlayVoice("Main_ReprintSalesdoc.wav", "重印销售单");
            }
        
         public static void SalesVoice() {
                PlayVoice("Main_Sales.wav", "销售模式");
            }
        
         public static void SalesSuccessVoice() {
                PlayVoice("Main_SalesSuccess.wav", "销售成功");
            }
        
         public static void ShopOrderVoice() {
                PlayVoice("Main_ShopOrder.wav", "网店接单");
            }
        
         public static void SuspendVoice() {
                PlayVoice("Main_Suspend.wav", "挂单");
            }
        
         public static void SuspendVoice2() {
                PlayVoice("Main_Suspend2.wav", "取单");
            }
        
         public static void WholesaleVoice() {
                PlayVoice("Main_Wholesale.wav", "批发模式");
            }
        
         public static void ZengsongVoice() {
                PlayVoice("Main_Zengsong.wav", "赠送");
            }
        
            public static void AutoKMVoice()
            {
                PlayVoice("AutoKM.wav", "开门");
            }
            
             public static void AutoSMCGVoice()
            {
                PlayVoice("AutoSMCG.wav", "扫码成功");
            }
            
             public static void AutoSMSBVoice()
            {
                PlayVoice("AutoSMSB.wav", "扫码失败");
            }
            
             public static void CancelSuccesssVoice()
            {
                PlayVoice("CancelSuccess.wav", "取消交易成功");
            }
            
             public static void payMent()
            {
                PlayVoice("payCode.wav", "请支付");
            }
            
             public static void AutoPayFailureVoice()
            {
                PlayVoice("AutoFKSB.wav", "付款失败,请重新支付");
            }
            
             public static void YKTPayFailureVoice()
            {
                PlayVoice("JFYKTFKSB.wav", "捷付一卡通付款失败");
            }
            
               public static void PayDDZFVoice()
            {
                PlayVoice("PayDDZF.wav", "等待用户支付中");
            }
            
            public static void NoSelectItemVoice()
            {
                PlayVoice("Main_NoSelectItem.wav", "商品不存在");
            }

        /// <summary>
        /// 请出示微信或支付宝付款码
        /// </summary>
        public static void ShowWxZfbPayCode()
        {
            PlayVoice("WXZFB.wav", "请出示微信或支付宝付款码");
        }
        /// <summary>
        /// 请支付
        /// </summary>
        public static void ShowPayCodeQZF()
        {
            PlayVoice("QZF.wav", "请支付");
        }
        /// <summary>
        /// 扫码成功加入购物车
        /// </summary>
        public static void ScancodeSuccessfully()
        {
            PlayVoice("di.wav", "扫码成功加入购物车");
        }
        /// <summary>
        /// 商品不存在提示
        /// </summary>
        public static void ProductNotExist()
        {
            PlayVoice("error.wav", "商品不存在错误提示");
        }

        /// <summary>
        /// 播放内置音频
        /// </summary>
        /// <param name="key"></param>
        /// <param name="voice"></param>
        public static void PlayVoice(string key, string voice)
        {
            try
            {
                string url;
                if (GetInstance().DicUrl.TryGetValue(key, out url))
                {
                    GetInstance().Player.SoundLocation = url;
                    GetInstance().Player.Play();
                }
                else
                {
                    PlaySpeechVoice(voice, false);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 播放语音消息,win10内置语音库不支持语音工具,支付备注需改成其他名称
        /// </summary>
        /// <param name="SeechValue">播放的消息</param>
        /// <param name="isName">是否保备注名生成声波文件,win10支付备注需用此方法</param>
        public static void PlaySpeechVoice(object SeechValue,bool isName=false)
        {
            // ToString is called on SeechValue, so the value must not be null. With isName false,
            // the text goes through the shared SpeechWav.wav path; with isName true, it is
            // rendered once to a file named after the text.
            GetInstance().prompt.StartStyle(GetInstance().pstyle);
            GetInstance().prompt.AppendText(SeechValue.ToString());
            GetInstance().prompt.EndStyle();
            if (isName)
            {
                GetInstance().PlayVoiceAsyncName(GetInstance().prompt, SeechValue.ToString());
            }
            else
            {
                GetInstance().PlayVoiceAsync(GetInstance().prompt);
            }

        }
        /// <summary>
        /// 播放登录语音消息
        /// </summary>
        /// <param name="SeechValue">播放的消息</param>
        /// <param name="isName">是否保备注名生成声波文件,win10支付备注需用此方法</param>
        public static void PlaySpeechVoiceLogin(object SeechValue, bool isName = false)
        {
            // Builds the same styled prompt as PlaySpeechVoice, but renders it on a background
            // thread so the caller is not blocked. A background thread does not keep the process
            // alive at exit.
            GetInstance().prompt.StartStyle(GetInstance().pstyle);
            GetInstance().prompt.AppendText(SeechValue.ToString());
            GetInstance().prompt.EndStyle();

            // Carries the shared prompt and the text into the thread's lambda.
            LoginVoice login = new LoginVoice();
            login.promptVoice = GetInstance().prompt;
            login.itemName = SeechValue.ToString();

            Thread m_thread = new Thread(() => PlayVoiceAsyncNameLoginWrapper(login));
            
            m_thread.IsBackground = true;
            m_thread.Start();

        }

        private static void PlayVoiceAsyncNameLoginWrapper(LoginVoice loginVoice)
        {
            GetInstance().PlayVoiceAsyncName(loginVoice.promptVoice, loginVoice.itemName);
        }

        private static void PlayVoiceAsyncLoginWrapper(PromptBuilder prompt)
        {
            GetInstance().PlayVoiceAsync(prompt);
        }


        /// <summary>
        /// Set while PlayVoiceAsyncName renders and starts playback. A call arriving while it is
        /// true speaks nothing; its prompt is only cleared by the finally block.
        /// </summary>
        private bool voiceStatus = false;//新增语音状态








        /// <summary>
        /// Returns silently when voice is disabled or no voice name is configured. The shared
        /// synthesizer is created only once, so voice and rate changes made later in CommonParam
        /// are not applied to it.
        /// </summary>
        private void PlayVoiceAsync(PromptBuilder promptVoice)
        {
            if (!GetInstance().VoiceIsOk) return;
            if (string.IsNullOrEmpty(CommonParam.GetInstance().SelectVoiceName)) return;

            try
            {
                
                    if (Synthesizer == null)
                    {
                        Synthesizer = new SpeechSynthesizer();
                        Synthesizer.SelectVoice(CommonParam.GetInstance().SelectVoiceName);
                        Synthesizer.Volume = 100;

                        int rate = CommonParam.GetInstance().PlayingTime;
                        if (Synthesizer.Rate != rate)
                        {
                            Synthesizer.Rate = rate;
                        }

                    }
                    // Cancels queued asynchronous speech and waits 50 ms before reusing the
                    // synthesizer for file output.
                    Synthesizer.SpeakAsyncCancelAll();
                    Thread.Sleep(50);
                    // The lock serializes stopping the previous playback and rewriting
                    // SpeechWav.wav. The old reader is disposed first because it holds the file
                    // that is about to be overwritten.
                    lock (lockVoice)
                    {
                        if (Audiowaveout != null)
                        {
                            if (Audiowaveout.PlaybackState == PlaybackState.Playing)
                            {
                                Audiowaveout.Stop();
                            }
                            Audiowaveout.Dispose();
                            Audiowaveout = null;
                            Audiofilereader.Dispose();
                            Audiofilereader = null;
                        }
                        // Built from the application startup folder, unlike the constructor's
                        // scan, which uses paths relative to the current directory.
                        string voiceFile = string.Format("{0}\\icon\\Voice\\SpeechWav.wav", Application.StartupPath);
                        // Speaks synchronously into the file, then detaches the output so the file
                        // is complete before AudioFileReader opens it.
                        Synthesizer.SetOutputToWaveFile(voiceFile);
                        Synthesizer.Speak(promptVoice);
                        Synthesizer.SetOutputToNull();
                        promptVoice.ClearContent();
                        Audiofilereader = new AudioFileReader(voiceFile);
                        var volumeStream = new VolumeSampleProvider(Audiofilereader.ToSampleProvider());
                        Audiowaveout = new WaveOutEvent();
                        string deviceNumberStr = CommonParam.GetInstance().VolumeInputDevices;
                        if (!string.IsNullOrEmpty(deviceNumberStr))
                        {
                            // The setting is parsed as the NAudio output device number; an empty
                            // setting keeps WaveOutEvent's default device.
                            Audiowaveout.DeviceNumber = DrasaRia.TData.DataParse.GetInt(deviceNumberStr);
                        }
                        Audiowaveout.Init(volumeStream);
                        // VolumeSampleProvider multiplies each sample by Volume, so 1.0 leaves the
                        // level unchanged. A configured value of 0 or less becomes 10, a tenfold
                        // gain.
                        volumeStream.Volume = CommonParam.GetInstance().PlayVoiceVolumeValue <= 0 ? 10 : CommonParam.GetInstance().PlayVoiceVolumeValue;
                        // Play returns immediately. The reader and output stay alive in the fields
                        // until the next call disposes them.
                        Audiowaveout.Play();

                    }

            }
            catch (Exception ee)
            {
                // Any synthesis or playback error disables all later speech and logs the message.
                GetInstance().VoiceIsOk = false;
                Log.SaveLogByError(string.Format("还未安装语音库或语音引擎已损坏,请前往官网 http://voice-help.example/article/431.html 安装修复语音库,修复安装完成后,需要重启电脑,再选择对应的语音库即可,{0}", ee.Message));
 
            }
            finally
            {
                // Clears the shared prompt even after a failure, so its text is not replayed by
                // the next request.
                if (promptVoice != null) promptVoice.ClearContent();
            }

        }


        /// <summary>
        /// The list starts empty for each instance, so a WAV left on disk from an earlier run is
        /// regenerated the first time its name is requested.
        /// </summary>
        private List<string> lstItem = new List<string>();//保存语音列表,播报过的语音要移除,否则即使更换语音库,也不会重新生成

        /// <summary>
        /// Shares the synthesizer with PlayVoiceAsync; whichever method runs first creates it. This
        /// path also points the synthesizer at the default audio device when it creates it.
        /// </summary>
        private void PlayVoiceAsyncName(PromptBuilder promptVoice, string itemName)
        {
            if (!GetInstance().VoiceIsOk)
                return;
            if (string.IsNullOrEmpty(CommonParam.GetInstance().SelectVoiceName)) return;
            try
            {
                if (Synthesizer == null)
                {
                    Synthesizer = new SpeechSynthesizer();
                    Synthesizer.SelectVoice(CommonParam.GetInstance().SelectVoiceName);
                    Synthesizer.SetOutputToDefaultAudioDevice();
                    Synthesizer.Volume = 100;
                    int rate = CommonParam.GetInstance().PlayingTime;
                    if (Synthesizer.Rate != rate)
                    {
                        Synthesizer.Rate = rate;
                    }
                }
                Synthesizer.SpeakAsyncCancelAll();
                Thread.Sleep(50);



                if (!voiceStatus)
                {
                    voiceStatus = true;
                    // The text becomes the file name, e.g. "Cash" maps to icon\Voice\Cash.wav
                    // under the startup folder.
                    string voiceFile = string.Format("{0}\\icon\\Voice\\{1}.wav", Application.StartupPath, itemName);
                    // Synthesizes only the first time a text is seen; later requests replay the
                    // saved file.
                    if (!lstItem.Contains(itemName))
                    {
                        Synthesizer.SetOutputToWaveFile(voiceFile);
                        Synthesizer.Speak(promptVoice);
                        Synthesizer.SetOutputToNull();
                        lstItem.Add(itemName);
                    }

                    promptVoice.ClearContent();
                    // SoundPlayer.Play starts playback without waiting for it to finish, so
                    // voiceStatus is cleared as soon as the sound begins.
                    this.Player.SoundLocation = voiceFile;
                    this.Player.Play();
                    voiceStatus = false;
                }
            }
            catch (Exception er)
            {
                GetInstance().VoiceIsOk = false;
                // Resets the busy flag so that later calls are not skipped forever, although
                // VoiceIsOk now blocks them anyway.
                voiceStatus = false;
                Log.SaveLogByError(string.Format("还未安装语音库或语音引擎已损坏,请前往官网 http://voice-help.example/article/431.html 安装修复语音库,修复安装完成后,需要重启电脑,再选择对应的语音库即可,{0}", er.Message));
                
            }
            finally
            {
                if (promptVoice != null) promptVoice.ClearContent();
            }
        }
    }

    /// <summary>
    /// Passes a prompt reference and its spoken text together into the login background thread.
    /// </summary>
    public class LoginVoice
    {
        public PromptBuilder promptVoice { get; set;}
        public string itemName { get; set; }

    }
}

using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.AiManage;
using DrasaRia.AiManage.AiCheck;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using OpenCvSharp;
using Xunit;

namespace DrasaRia.Tests
{
    [Collection("Pos")]
    public class AiDeviceJobTests
    {
        public AiDeviceJobTests(PosFixture pos) { }

        private static object Call(FrmAiCheck form, string method, params object[] args)
        {
            return typeof(FrmAiCheck).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        [Fact]
        public void YoYoCheckScreenShowsTheAbsentEnginesFailure()
        {
            // The 识别 button of AI校验(由由) asks the engine's HTTP client; no engine answers here.
            using (var form = new FrmYAiCheck(OtherType.AiCode))
            {
                Call(form, "btnRegz_Click", null, null);
                string msg = ((Label)form.Controls.Find("lblMsg", true)[0]).Text;
                Assert.StartsWith("识别异常:", msg);
                Assert.Contains("ConnectFailure", msg);
            }
        }

        [Fact]
        public void TeamMealEngineStartStopsAtTheScrubbedKeyAndActivationFindsNoPipe()
        {
            // FrmMain.YYTCSDK starts the engine with the shipped (scrubbed) vendor key; FrmActiva then asks its state.
            var run = AiGrpc.GetInstance().Run("YOUR_APP_ID", "YOUR_APP_KEY", @"D:\YtSDK");
            Assert.Equal(YoYo.YuTooAiFoodPb.StatusCode.ErrParams, run.Code);
            Assert.Equal("厂商密钥不能为空", run.Msg);
            var state = AiGrpc.GetInstance().GetActivateState();
            Assert.Equal(YoYo.YuTooAiFoodPb.StatusCode.ErrUnknown, state.Code);
            Assert.Equal("通讯管道未连接", state.Msg);
        }

        [Fact]
        public void CheckScreenTurnsTheCamerasMatIntoAPicture()
        {
            // The camera's last frame is an OpenCvSharp Mat (CapVideo); the check screen sends it as a JPEG.
            // As in the program, the forms (Mono's GTK 2 theme) come up before OpenCvSharp (which links GTK 3).
            var saved = SysConfig.GetInstance().capVideo;
            using (var form = new FrmAiCheck(OtherType.YunCloud))
            {
                SysConfig.GetInstance().capVideo = new CapVideo { frame = new Mat(48, 64, MatType.CV_8UC3, Scalar.All(128)) };
                try
                {
                    var jpeg = (byte[])Call(form, "GetCameraBytes");
                    Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { jpeg[0], jpeg[1] });
                }
                finally
                {
                    SysConfig.GetInstance().capVideo.frame.Dispose();
                    SysConfig.GetInstance().capVideo = saved;
                }
            }
        }

        [Fact]
        public void CheckScreenCanStartACameraWhoseLoopHasStopped()
        {
            // Opening the check screen starts the camera; without a camera here its loop stops at once.
            // OpenCamera starts it again only while the capture is cleared.
            var saved = SysConfig.GetInstance().capVideo;
            using (var form = new FrmAiCheck(OtherType.YunCloud))
            {
                var camera = SysConfig.GetInstance().capVideo = new CapVideo();
                Call(form, "OpenCamera");
                SysConfig.GetInstance().capVideo = saved;
                Assert.Null(camera.capture);
            }
        }

        [Fact]
        public void CustomerDisplayPortThatIsAbsentDoesNotOpen()
        {
            // CustomerDisplayUtil logs "客显COM1打开时异常!" when this returns false.
            var sp = new SerialPortUtil.S_SP { baudrate = 9600, parity = Parity.None, dataBits = 8, stopBits = StopBits.One };
            Assert.False(SerialPortUtil.GetInstance().OpenSerialPort("COM1", sp));
        }

        [Fact]
        public void CustomerDisplaySetOnTheGuideIsKeptByTheLogin()
        {
            // 引导页-硬件设置 saves the display (FrmGuideHard.SaveHard); the login takes it from CommonParamBLL.GetModel(POS.INI).
            INIFile ini = INIFile.GetInstance();
            string[] keys = { "IsLinkCashBox", "LinkCashBoxType", "LinkCashBoxInst", "IsLinkCustScreen", "LinkCustScreenPort", "LinkCustScreenBaudRate" };
            string[] before = System.Array.ConvertAll(keys, k => ini.IniReadValue("POS", k));
            HardwareSettingMaster saved = HardwareSettingBLL.GetInstance().GetElecSettingModel();
            try
            {
                using (var form = new FrmGuideHard())
                {
                    BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    typeof(FrmGuideHard).GetMethod("FrmGuideHard_Load", flags).Invoke(form, new object[] { null, System.EventArgs.Empty });
                    // The port list is the machine's serial ports; this one stands for the display plugged in.
                    var port = (ComboBox)form.Controls.Find("cmbCustScreenPort", true)[0];
                    port.DataSource = new System.Collections.Generic.List<System.Collections.DictionaryEntry> { new System.Collections.DictionaryEntry("/dev/ttyUSB9", "/dev/ttyUSB9") };
                    ((ComboBox)form.Controls.Find("cmbCustScreenBaudRate", true)[0]).SelectedValue = "9600";
                    typeof(FrmGuideHard).GetField("isCustScreenThis", flags).SetValue(form, true);
                    Assert.True((bool)typeof(FrmGuideHard).GetMethod("SaveHard", flags).Invoke(form, null));
                }
                var hw = CommonParamBLL.GetInstance().GetModel(ini.GetSysINIData()).hardwareConfig;
                Assert.True(hw.LinkCustScreen);
                Assert.Equal("/dev/ttyUSB9", hw.LinkCustScreenPort);
                Assert.Equal(9600, hw.LinkCustScreenBaudRate);
            }
            finally
            {
                for (int i = 0; i < keys.Length; i++)
                    ini.IniWriteValue("POS", keys[i], string.IsNullOrEmpty(before[i]) ? null : before[i]);
                HardwareSettingBLL.GetInstance().SaveHWSettingMaster(saved);
            }
        }

        [Fact]
        public void ScaleSettingsTheGuideCannotStoreKeepItsPage()
        {
            // 引导页-电子秤设置's 完成 goes on to the login only when FrmGuideElec.SaveElec is true; here the
            // scale settings file cannot be written (a folder stands where it goes).
            string file = DrasaRia.SysManage.DAL.ConfigDAL.GetFullPath("Config", "HardwareSetting.ini");
            bool had = System.IO.File.Exists(file);
            if (had) System.IO.File.Move(file, file + ".kept");
            System.IO.Directory.CreateDirectory(file);
            try
            {
                using (var form = new FrmGuideElec())
                using (var timer = new Timer { Interval = 200 })
                {
                    BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    typeof(FrmGuideElec).GetMethod("FrmGuideElec_Load", flags).Invoke(form, new object[] { null, System.EventArgs.Empty });
                    timer.Tick += (s, e) => Application.OpenForms.OfType<DrasaRia.TControl.FrmMsgBox>().ToList().ForEach(f => f.Close());
                    timer.Start();
                    Assert.False((bool)typeof(FrmGuideElec).GetMethod("SaveElec", flags).Invoke(form, null));
                }
            }
            finally
            {
                System.IO.Directory.Delete(file);
                if (had) System.IO.File.Move(file + ".kept", file);
            }
        }

        [Fact]
        public void StockTakeChannelSetOnAPortThatWillNotOpenIsKeptAndTheScreenGoesOn()
        {
            // 硬件设置 → 消磁器/盘点机 → 设置频道号 saves the channel, then sets up and opens the stock-take port
            // (FrmHWSetting.InitializeSerialPort, outside the handler's try); a port that will not open is logged.
            INIFile ini = INIFile.GetInstance();
            string before = ini.IniReadValue("POS", "InventoryChannelCode");
            try
            {
                using (var form = new FrmHWSetting())
                {
                    var port = (ComboBox)form.Controls.Find("cmbInventoryComPort", true)[0];
                    port.DataSource = new System.Collections.Generic.List<System.Collections.DictionaryEntry> { new System.Collections.DictionaryEntry("/dev/ttyUSB9", "/dev/ttyUSB9") };
                    port.DisplayMember = "Value";
                    port.ValueMember = "Key";
                    ((TextBox)form.Controls.Find("txtChannelCode", true)[0]).Text = "12";
                    typeof(FrmHWSetting).GetMethod("btnsettingChannelCode_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, System.EventArgs.Empty });
                }
                Assert.Equal("12", ini.IniReadValue("POS", "InventoryChannelCode"));
            }
            finally
            {
                ini.IniWriteValue("POS", "InventoryChannelCode", string.IsNullOrEmpty(before) ? null : before);
                SysConfig.GetInstance().SysINIData.InventoryChannelCode = before;
            }
        }

        [Fact]
        public void FreshScreensAiSwitchTurnedOffIsOffAtTheNextStart()
        {
            INIFile ini = INIFile.GetInstance();
            string before = ini.IniReadValue("POS", INIType.IsOpenIntel.ToString());
            try
            {
                // 参数设置 switches AI on; the fresh screen of a standalone store switches it off (FrmFreshMain.SetPanelAIFresh).
                ini.IniWriteValue("POS", INIType.IsOpenIntel, "1");
                ini.IniWriteValue("POS", INIType.开启Ai识图功能开关, "0");
                Assert.Equal("0", ini.GetSysINIData().IsOpenIntel);
            }
            finally
            {
                ini.IniWriteValue("POS", INIType.IsOpenIntel.ToString(), string.IsNullOrEmpty(before) ? null : before);
            }
        }

        // 团餐识别's result window (BaseImage) draws the recognised boxes at every paint and leaves the list it was handed
        // as it is; the first paint emptied the list, so a repaint (resize, uncover) showed the picture bare.
        [Fact]
        public void TeamMealResultWindowDrawsItsBoxesAgainOnARepaint()
        {
            var foods = new System.Collections.Generic.List<Foods> { new Foods { X = 100, Y = 100, Width = 200, Height = 100 } };
            using (var picture = new System.Drawing.Bitmap(479, 338))
            using (var stream = new System.IO.MemoryStream())
            {
                using (var g = System.Drawing.Graphics.FromImage(picture)) g.Clear(System.Drawing.Color.White);
                picture.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                stream.Position = 0;
                using (var window = new BaseImage(stream, foods, true))
                using (var shot = new System.Drawing.Bitmap(479, 338))
                {
                    var box = window.Controls.Find("picImage", true)[0];
                    box.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, 479, 338));
                    box.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, 479, 338));
                    // The left side of the box, at camera x 100, y 150, on the picture box (which the form's scaling may size).
                    var side = shot.GetPixel((int)(100 / window.widthZoomRatio), (int)(150 / window.heightZoomRatio));
                    Assert.Equal(System.Drawing.Color.Red.ToArgb(), side.ToArgb());
                    Assert.Single(foods);
                }
            }
        }
    }
}

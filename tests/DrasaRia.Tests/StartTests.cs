/*
 * Checks the state a fresh install leaves and what the login form does with it: the standalone
 * store and its seeded parameters, the password and disabled-account checks, the caption-overlay
 * connection it logs, the touch screen's item style and the seeded decimal places. Private form
 * members are reached by reflection through Call and Field. Message boxes raised during login are
 * read and closed by a WinForms timer, which ticks only while the modal box's message loop runs.
 * The overlay test reloads SysINIData afterwards, because it edits the shared settings object in
 * place.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    [Collection("Pos")]
    public class StartTests
    {
        private readonly PosFixture pos;
        public StartTests(PosFixture pos) { this.pos = pos; }

        [Fact]
        public void FreshInstallHasTheStandaloneStoreAndItsParameters()
        {
            // FirstInitPOS on the shared fixture reports that this run initialised the database,
            // so the store checked next is the seeded one.
            Assert.True(pos.FirstInitPOS);
            var store = StoreBLL.GetInstance().GetSysStore();
            Assert.Equal("1", store.Id);
            // An empty StoreSysCode marks the store as not registered with the cloud.
            Assert.True(string.IsNullOrEmpty(store.StoreSysCode));
            // The login reads the hardware settings from the parameters the upgrade seeds.
            var com = CommonParamBLL.GetInstance().GetModel(INIFile.GetInstance().GetSysINIData());
            Assert.NotNull(com.hardwareConfig);
        }

        [Theory]
        [InlineData("123456", "已经停用")]
        [InlineData("654321", "密码错误")]
        public void LoginAcceptsTheAdministratorOnlyWithHisPassword(string password, string stoppedAt)
        {
            SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            using (var login = new FrmLogin())
            {
                // AllStaffData fills G_LstStaff; without it, the Single lookup below has no list
                // to search.
                Call(login, "AllStaffData");
                // Disabled, the account passes the password check only to stop at the next one, before a screen opens.
                login.G_LstStaff.Single(p => p.StaffCode == "1001").Disabled = 1;
                Field<TextBox>(login, "txtUserId").Text = "1001";
                Field<TextBox>(login, "txtPassword").Text = password;
                string shown = null;
                using (var timer = new Timer { Interval = 100 })
                {
                    // The modal message box blocks LoginSys while its own message loop keeps this
                    // timer ticking; closing the box lets LoginSys go on, and the box's text is
                    // kept for the assertion.
                    timer.Tick += (s, e) =>
                    {
                        var box = Application.OpenForms.OfType<FrmMsgBox>().FirstOrDefault();
                        if (box == null) return;
                        shown = box.Controls.Find("lblContent", true)[0].Text;
                        box.Close();
                    };
                    timer.Start();
                    Call(login, "LoginSys");
                }
                // With 123456 the check stops at the 已经停用 notice, and with 654321 at 密码错误,
                // matching the two InlineData rows.
                Assert.Contains(stoppedAt, shown);
            }
        }

        [Fact]
        public void LoginStartsTheCaptionOverlayOnItsPort()
        {
            // 字符叠加 (迪杰, type 1) switched on: the login's InitSysParam connects to the overlay's ip and port.
            SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            // Ticks % 50000 + 10000 gives a port from 10000 to 59999; for example, a remainder of
            // 12345 gives 22345. This keeps this run's log line distinct from lines that earlier
            // runs left in the same monthly log.
            string port = (System.DateTime.Now.Ticks % 50000 + 10000).ToString(); // the log outlives a run
            using (var login = new FrmLogin())
            {
                // ini is the shared settings object itself, so the assignments below are what
                // InitSysParam reads.
                var ini = SysConfig.GetInstance().SysINIData;
                ini.OpenStrOverlay = ini.StrOverlayType = "1";
                ini.StrOverlayIp = "127.0.0.1";
                ini.StrOverlayPort = port;
                Call(login, "InitSysParam");
            }
            // Reloading from the INI file discards the overlay values set above, so later tests
            // see the stored settings.
            SysConfig.GetInstance().SysINIData = INIFile.GetInstance().GetSysINIData();
            string dir = System.IO.Path.Combine(Application.StartupPath, "Log", System.DateTime.Today.ToString("yyyyMM"));
            // Every Data_*.log file in this month's folder is read and joined, since the line may
            // be in any of them.
            string log = string.Join("\n", System.IO.Directory.GetFiles(dir, "Data_*.log").Select(System.IO.File.ReadAllText));
            Assert.Contains("开启迪杰字符叠加连接ip:127.0.0.1,端口:" + port, log);
        }

        /// <summary>
        /// Both helpers look up non-public instance members by name; if a member is renamed, the
        /// lookup returns null and the call throws.
        /// </summary>
        private static void Call(object form, string method) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Theory]
        [InlineData("Mid", UcItemStyle.Mid)]
        [InlineData("Max", UcItemStyle.Max)]
        [InlineData("", UcItemStyle.Min)]
        public void TouchMainScreenTakesTheItemStyleOfItsSetting(string setting, UcItemStyle style)
        {
            SysConfig.GetInstance().G_uiConfig = new UISettingMaster { UcMsStyle = setting };
            // An empty setting maps to UcItemStyle.Min, as the third data row shows.
            Assert.Equal(style, CommonFormSet.GetUcItemStyle());
        }

        [Fact]
        public void FreshStoreKeepsPricesAndQuantitiesToTwoPlaces()
        {
            // The item screens round typed prices and quantities to the seeded decimal places.
            var baseParam = CommonParamBLL.GetInstance().GetModel(INIFile.GetInstance().GetSysINIData()).baseParamConfig;
            // 12.35 and 1.5 must come back unchanged, so the seeded PriceNumber keeps at least two
            // places and QtyNumber at least one.
            Assert.Equal(12.35m, DataParse.GetDecimal("12.35", baseParam.PriceNumber));
            Assert.Equal(1.5m, DataParse.GetDecimal("1.5", baseParam.QtyNumber));
        }
    }
}

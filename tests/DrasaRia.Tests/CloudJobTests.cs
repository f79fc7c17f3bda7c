/*
 * Exercises the till's cloud jobs against a DrasaRia.CloudServer started on a free loopback port
 * with its own temporary SQLite file. Each such test points the till's API URLs at that server,
 * then drives the real business classes through login, full data download, registration through
 * the registration form, and scan-pay with refund. Everything shared lives in singletons and the
 * till database: APICommonData, SysConfig, POS_* tables. So every test restores what it changed in
 * a finally block, in the order stop server, reset singletons, delete rows, delete the data file.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which these need because they all
    /// mutate the same singletons and database.
    /// </summary>
    [Collection("Pos")]
    public class CloudJobTests
    {
        /// <summary>
        /// Taking the PosFixture makes xUnit build the shared till setup before any test here runs;
        /// the instance itself is not kept.
        /// </summary>
        public CloudJobTests(PosFixture pos) { }

        /// <summary>
        /// Resolved on every access, so it follows whatever helper the singleton currently returns.
        /// </summary>
        private static ISQLHelper Db { get { return SQLHelper.GetInstance().GetSQLHelper(); } }

        [Fact]
        public void CloudLoginLoadsTheStoreAndTheFullDownloadBringsItsStaffAndItems()
        {
            // Binding to port 0 lets the OS pick a free port; the listener is stopped again so the
            // cloud server can bind that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A fresh file name per test keeps each server's data separate and lets the finally
            // block delete exactly this file.
            string data = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N") + ".db");
            var cloud = new DrasaRia.CloudServer.CloudServer(port, data);
            cloud.Start();
            try
            {
                // Both the registration/login URL and the upload URL must point at the local
                // server, or the calls below would go elsewhere.
                APICommonData.HttpRegURL = cloud.BaseUrl;
                APICommonData.GetInstance().YunUpDataURL = cloud.BaseUrl;
                // The store as the registration form saves it, then as the login reads it.
                Assert.True(StoreBLL.GetInstance().RegYunStoreInfo("1", "S0001", "", "13800000001", "123456", "门店"));
                var store = StoreBLL.GetInstance().GetSysStore();
                // The login and download read the store from SysConfig, so the freshly read row is
                // installed there first.
                SysConfig.GetInstance().G_StoreInfo = store;
                Assert.True(store.yunVersionData);
                var user = UserBLL.GetInstance().GetModelActive();
                APICommonData.GetInstance().StoreSysCode = store.StoreSysCode;
                APICommonData.GetInstance().userId = user.UserName;
                APICommonData.GetInstance().userPassword = user.Password;

                // "0" is the success code the login returns; the token's storeId must then be the
                // "1" passed to RegYunStoreInfo.
                Assert.Equal("0", HttpPostBLL.GetTokenByAutoLogin());
                Assert.Equal("1", APICommonData.GetInstance().loginToken.storeId);
                var info = HttpPostBLL.GetPOSStoreInfo(store.Id, APICommonData.GetInstance().HttpURLYunExchange);
                // The server is expected to answer with an expiry exactly one year after today,
                // compared as a yyyy-MM-dd string.
                Assert.Equal(DateTime.Today.AddYears(1).ToString("yyyy-MM-dd"), info.Data.expiretionTime);

                // Returns one entry per download step with an IsExecute flag.
                var steps = DataSwap.GetInstance().DownloadAllDataByLink(store.Id, "", false, "", store.StoreSysCode, store.TradeType, "", false, false, false, "");
                Assert.NotEmpty(steps);
                // Projecting failed steps to "SortNo StepName" strings makes a failure print which
                // steps did not run.
                Assert.Empty(steps.Where(s => !s.IsExecute).Select(s => s.SortNo + " " + s.StepName));
                Assert.Equal("云可乐", Db.ExecuteScalar("SELECT ItemName FROM POS_Item WHERE id='I1'", null));
                Assert.Equal("云收银员", Db.ExecuteScalar("SELECT StaffName FROM POS_Staff WHERE StaffCode='1002'", null));
                Assert.Equal("云端门店", StoreBLL.GetInstance().GetSysStore().StoreName);
            }
            finally
            {
                // Resets the rows the registration and download wrote, then reloads G_StoreInfo
                // from the reset store row so later tests see the original store.
                cloud.Stop();
                APICommonData.GetInstance().userId = null;
                APICommonData.GetInstance().loginToken = new TokenMaster();
                Db.ExecuteNonQuery("UPDATE POS_Store SET StoreSysCode='', StoreName='门店'; DELETE FROM POS_User; DELETE FROM POS_Item WHERE id IN ('I1','I2','I3'); DELETE FROM POS_Category WHERE Id='C1'; DELETE FROM POS_Unit WHERE Id='U1'; DELETE FROM POS_Staff WHERE Id='2'; DELETE FROM POS_Payment WHERE id IN ('P4'); DELETE FROM POS_POSClient WHERE id='1'");
                SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                File.Delete(data);
            }
        }
        [Fact]
        public void TheSortingLoginLogsInByAccountAndMd5PasswordWithoutAStoreCode()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N") + ".db");
            var cloud = new DrasaRia.CloudServer.CloudServer(port, data);
            cloud.Start();
            // Kept so the finally block can put back whatever store code earlier tests left.
            string storeSysCode = APICommonData.GetInstance().StoreSysCode;
            try
            {
                APICommonData.HttpRegURL = cloud.BaseUrl;
                // An empty store code makes this a login by account and password alone.
                APICommonData.GetInstance().StoreSysCode = "";
                // WinLogin's call: the account and the MD5 of the password typed.
                Assert.Equal("0", HttpPostBLL.GetTokenByAutoLogin("13800000001", DrasaRia.CommonTool.CommonAPI.MD5ToString("123456")));
                // Company and staff codes come from the server's token reply, not from the till.
                Assert.Equal("S0001", APICommonData.GetInstance().loginToken.sysCompany.compCode);
                Assert.Equal("1001", APICommonData.GetInstance().loginToken.posStaff.staffCode);
            }
            finally
            {
                cloud.Stop();
                APICommonData.GetInstance().StoreSysCode = storeSysCode;
                APICommonData.GetInstance().loginToken = new TokenMaster();
                File.Delete(data);
            }
        }

        [Fact]
        public void AStoreRegisteredOnTheTillLogsInAsTheStoreTheCloudNamed()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N") + ".db");
            var cloud = new DrasaRia.CloudServer.CloudServer(port, data);
            cloud.Start();
            try
            {
                APICommonData.HttpRegURL = cloud.BaseUrl;
                // The form is built after these are set because it reads the current store and the
                // skin colour.
                SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                SysConfig.GetInstance().ColorStr = "86,152,87"; // the skin colour FrmMain sets
                // 注册云账户 as the user fills it: the SMS code from the cloud's data, then 注册.
                using (var reg = new DrasaRia.SysManageUI.FrmRegYunTwo(true))
                {
                    // Reaches the form's private controls by name; GetField returns null for a
                    // renamed field, so this would then fail with a NullReferenceException.
                    Func<string, object> field = name => typeof(DrasaRia.SysManageUI.FrmRegYunTwo).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reg);
                    // Calls the private click handlers directly with a null sender, as a button
                    // click would minus the UI.
                    Action<string> click = name => typeof(DrasaRia.SysManageUI.FrmRegYunTwo).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(reg, new object[] { null, EventArgs.Empty });
                    ((TextBox)field("txtStoreName")).Text = "新店";
                    ((TextBox)field("txtMobile")).Text = "13900006701";
                    // The server records the code it "sends" in cloud_smscode; it is read straight
                    // from the data file, and the file is new, so the one row is this code.
                    click("btnGetCode_BtnClick");
                    using (var conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + data))
                    {
                        conn.Open();
                        ((TextBox)field("txtCode")).Text = new System.Data.SQLite.SQLiteCommand("SELECT code FROM cloud_smscode", conn).ExecuteScalar().ToString();
                    }
                    ((TextBox)field("txtPassword")).Text = "654321";
                    ((TextBox)field("txtPassword2")).Text = "654321";
                    click("btnReg_BtnClick");
                    // OK is set only when registration succeeded.
                    Assert.Equal(DialogResult.OK, reg.DialogResult);
                }
                // The next start's login: the token's store is the till's store, and the download takes no other store's rows.
                var store = StoreBLL.GetInstance().GetSysStore();
                SysConfig.GetInstance().G_StoreInfo = store;
                Assert.Equal("0", HttpPostBLL.GetTokenByAutoLogin());
                // The token must name the till's own store after registration, not store "1".
                Assert.Equal(store.Id, APICommonData.GetInstance().loginToken.storeId);
                DataSwap.GetInstance().DownloadAllDataByLink(store.Id, "", false, "", store.StoreSysCode, store.TradeType, "", false, false, false, "");
                // Item I1 belongs to store "1" in the cloud data, so it must not arrive when
                // downloading for the new store.
                Assert.Null(Db.ExecuteScalar("SELECT ItemName FROM POS_Item WHERE id='I1'", null));
            }
            finally
            {
                cloud.Stop();
                APICommonData.GetInstance().userId = null;
                APICommonData.GetInstance().loginToken = new TokenMaster();
                // Re-keys the till's rows back to store "1" before the store row is reset.
                SysINITBLL.GetInstance().InitSysStoreId("1");
                Db.ExecuteNonQuery("UPDATE POS_Store SET StoreSysCode='', StoreName='门店'; DELETE FROM POS_User");
                SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                File.Delete(data);
            }
        }

        [Fact]
        public void AStoreRegisteredOnTheTillKeepsOneDefaultColourAndSizeGroupAtItsNextStarts()
        {
            try
            {
                // 注册 re-keys the till's rows to the store the cloud named (FrmRegYunTwo), then two starts run the upgrade.
                SysINITBLL.GetInstance().InitSysStoreId("R65");
                // Run twice on purpose: the second upgrade must not add another default colour
                // group or size group, so each count stays 1.
                Assert.True(SysUpDataBLL.GetInstance().SysUpData("R65", SysConfig.POSId, "", true).IsSuccess);
                Assert.True(SysUpDataBLL.GetInstance().SysUpData("R65", SysConfig.POSId, "", true).IsSuccess);
                Assert.Equal(1L, Convert.ToInt64(Db.ExecuteScalar("SELECT count(1) FROM POS_SpecsGroup WHERE GroupName='默认颜色组'", null)));
                Assert.Equal(1L, Convert.ToInt64(Db.ExecuteScalar("SELECT count(1) FROM POS_SpecsGroup WHERE GroupName='默认尺码组'", null)));
            }
            finally
            {
                SysINITBLL.GetInstance().InitSysStoreId("1");
                // Removes only rows whose ids start with the store id used above.
                Db.ExecuteNonQuery("DELETE FROM POS_SpecsGroup WHERE Id LIKE 'R65%'; DELETE FROM POS_Specs WHERE Id LIKE 'R65%'; DELETE FROM POS_SpecsGroupRef WHERE Id LIKE 'R65%'");
            }
        }

        [Fact]
        public void AScannedCodePaysThroughTheCloudsPayGatewayAndItsReturnIsRefundedThere()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N") + ".db");
            var cloud = new DrasaRia.CloudServer.CloudServer(port, data);
            cloud.Start();
            try
            {
                // The store's SQB configuration as the login saves it from the cloud's reply (its gateway
                // address is the stand-in's), then read and handed to the SQB gateway as the login does.
                Db.ExecuteNonQuery("INSERT INTO wp_store_payconfigExtend(id, storeId, PayType, status, drasariaServiceNo, appid, mchId, remark3, remark4, isUploadItem, remark5) VALUES ('PC1', '1', 'SQB', '1', @url, '', '', 'YOUR_TERMINAL_SN', 'YOUR_TERMINAL_KEY', '0', '')", new[] { new System.Data.SQLite.SQLiteParameter("@url", cloud.BaseUrl) });
                // Decodes store "1"'s stored configurations and picks the SQB one, as the login
                // does.
                APICommonData.SQBConfig = PayConfiguration.getPayConfig(PayConfiguration.GetDecodePayNew("1"), SysConfig.SQBPayCode);

                // The pay as the scan-pay dialog sends it for a scanned code, then the return's refund.
                var pay = new CommPayBLL();
                // A Guid suffix keeps the order number unique across runs; PayAuthNo carries the
                // scanned code.
                var paid = pay.CommPay(new PayMaster { PayWay = "SQB", PayOrdNo = "001S0001A" + Guid.NewGuid().ToString("N"), PayAmt = 3.5m, PayAuthNo = "134567890123456789", StoreCode = "S0001", DeviceNo = SysConfig.POSId });
                Assert.Equal(PayCode.PaySUCCESS, paid.trade_state);
                // The refund refers to the pay by the gateway's order id returned from CommPay;
                // the refund number is unique to the millisecond.
                var refund = pay.CommRefund(new RefundApplyMaster { PayWay = "SQB", ThirdOrderID = paid.ThreeOrderID, RefundOrderID = "R" + DateTime.Now.ToString("yyyyMMddHHmmssfff"), RefundAmt = "3.5" });
                Assert.Equal(PayCode.PaySUCCESS, refund.result_code);
            }
            finally
            {
                cloud.Stop();
                Db.ExecuteNonQuery("DELETE FROM wp_store_payconfigExtend WHERE id='PC1'");
                // Cleared so later tests do not pay through this server's configuration.
                APICommonData.SQBConfig = null;
                File.Delete(data);
            }
        }

        [Fact]
        public void TheStoresFirstTillIsItsMainTillAndALaterOneIsASubTill()
        {
            // POSId is static, so it is restored in finally.
            string posId = SysConfig.POSId;
            try
            {
                // Two active tills for store 1; the assertions show that "001" counts as the main
                // till and "002" does not.
                Db.ExecuteNonQuery("INSERT INTO POS_POSClient(id, StoreId, POSId, IsDelete, isActive) VALUES ('mc1', '1', '001', 0, 1), ('mc2', '1', '002', 0, 1)");
                SysConfig.POSId = "002";
                Assert.False(SysConfig.GetInstance().MainPOSClient);
                SysConfig.POSId = "001";
                Assert.True(SysConfig.GetInstance().MainPOSClient);
            }
            finally
            {
                SysConfig.POSId = posId;
                Db.ExecuteNonQuery("DELETE FROM POS_POSClient WHERE id IN ('mc1','mc2')");
            }
        }

        [Fact]
        public void OperationLogsTheCloudAcceptsAreMarkedSent()
        {
            // Saved because OnCloudStore replaces the INI data.
            var ini = SysConfig.GetInstance().SysINIData;
            MemberJobTests.OnCloudStore(data =>
            {
                ISQLHelper log = LogHelper.GetInstance().GetSQLHelper();
                // Logs go to a table per month, e.g. March gives pos_biz_operate_log03.
                string table = "pos_biz_operate_log" + DateTime.Now.Month.ToString("00");
                // An operation of three hours ago that waited while the till was offline (BLog makes the month's table so).
                log.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS " + table + " AS SELECT * FROM pos_biz_operate_log WHERE 0", null);
                // isupload 0 marks the row as not yet sent.
                log.ExecuteNonQuery("INSERT INTO " + table + "(id, storeId, posId, operateBy, operateName, operateContent, operateTime, isupload) VALUES ('OPL1', '1', '001', '1001', '测试操作', '测试', @t, 0)",
                    new[] { new System.Data.SQLite.SQLiteParameter("@t", DateTime.Now.AddHours(-3).ToString("yyyy-MM-dd HH:mm:ss")) });
                try
                {
                    // The upload reply text must contain the success marker, and the accepted row
                    // must then carry isupload 1.
                    Assert.Contains("成功", DataSwap.GetInstance().UploadBLogData(false));
                    Assert.Equal(1L, Convert.ToInt64(log.ExecuteScalar("SELECT isupload FROM " + table + " WHERE id='OPL1'", null)));
                }
                finally
                {
                    log.ExecuteNonQuery("DELETE FROM " + table + " WHERE id='OPL1'", null);
                    SysConfig.GetInstance().SysINIData = ini; // OnCloudStore reads the INI as a login does
                }
            });
        }

        [Fact]
        public void PayConfigurationOfAStoreIdShorterThan24CharactersIsRead()
        {
            try
            {
                // Store id "1" is far shorter than 24 characters; the row must still be read back.
                Db.ExecuteNonQuery("INSERT INTO wp_store_payconfigExtend(id, storeId, PayType, mchId, status, remark5) VALUES ('pc1', '1', 'WX', 'M1001', '1', '')");
                var configs = PayConfiguration.GetDecodePayNew("1");
                // Single also asserts that exactly one configuration came back.
                Assert.Equal("M1001", configs.Single().mchId);
            }
            finally
            {
                Db.ExecuteNonQuery("DELETE FROM wp_store_payconfigExtend WHERE id='pc1'");
            }
        }
    }
}

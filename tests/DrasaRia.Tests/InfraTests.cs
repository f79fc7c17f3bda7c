/*
 * Integration tests that drive the POS's unit, transaction, business-order, JSON, socket and
 * text-box code against the database the "Pos" collection fixture prepares, through the same BLL
 * singletons and controls the screens use. Each test makes its own rows, with ids that carry a
 * slice of a fresh GUID, and then reads them back. Tests that change process-wide state put the
 * old value back in a finally block, so later tests in the collection see it unchanged. That state
 * is the cloud login token, SQLHelper's connection string and its cached helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonHelper;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Sockets;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using Extensions;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time and share its fixture, which matters here
    /// because every class in it writes the same database and static singletons.
    /// </summary>
    [Collection("Pos")]
    public class InfraTests
    {
        /// <summary>
        /// The fixture parameter makes xUnit build the shared POS setup before these tests run;
        /// nothing in this class reads it.
        /// </summary>
        public InfraTests(PosFixture pos) { }

        /// <summary>
        /// The helper is looked up on every use, so each call reaches whatever helper SQLHelper
        /// holds at that moment, including after the sub-POS test resets its cached field.
        /// </summary>
        private static ISQLHelper Db { get { return SQLHelper.GetInstance().GetSQLHelper(); } }

        private static string AddUnit(string code)
        {
            // For code "A" the id is "INFA" plus 8 GUID characters, the unit code is "A" plus the
            // id's last 4 characters, and the name embeds the whole id. Codes and names therefore
            // differ between calls, which matters because UnitsBLL.Add refuses a unit name that
            // already exists.
            string id = "INF" + code + Utils.GuidToStringID().Substring(0, 8);
            var unit = new UnitsMaster { id = id, storeId = "1", unitCode = code + id.Substring(id.Length - 4), unitName = "单位" + id, createdTime = SysConfig.CurrentDateTimeString, createdBy = "1001" };
            Assert.True(UnitsBLL.getInstance().Add(unit).IsSuccess);
            return id;
        }

        [Fact]
        public void UnitListDeletesEveryChosenUnitInOneBatch()
        {
            // FrmUnitList passes the chosen ids joined by commas; each gets the same prepared delete.
            string a = AddUnit("A"), b = AddUnit("B"), kept = AddUnit("C");
            // The doubled comma puts an empty entry between the two ids; the batch must still
            // succeed and delete both, while the third unit stays.
            Assert.True(UnitsBLL.getInstance().DeleteByMultiId(a + ",," + b).IsSuccess);
            Assert.Null(UnitsBLL.getInstance().GetModel(a));
            Assert.Null(UnitsBLL.getInstance().GetModel(b));
            Assert.NotNull(UnitsBLL.getInstance().GetModel(kept));
        }

        [Fact]
        public void CloudUnitAddAndEditSendTheNameAsTypedInValidJsonAndDeleteSucceeds()
        {
            // Listening on port 0 lets the OS pick a free port, which is read back and then
            // released so the HttpListener below can take the same number.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            // The real token is kept so the finally block can restore it for other tests.
            var token = DrasaRia.API.APICommonData.GetInstance().loginToken;
            var bodies = new List<string>();
            using (var http = new System.Net.HttpListener())
            {
                http.Prefixes.Add(url);
                http.Start();
                // The background task stands in for the cloud API. It records each request body in
                // arrival order and answers each one with a code of "0", which the asserts on the
                // calls require.
                var served = System.Threading.Tasks.Task.Run(() =>
                {
                    // Exactly three requests are served: the add, the edit and the delete below.
                    for (int i = 0; i < 3; i++)
                    {
                        var ctx = http.GetContext();
                        bodies.Add(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                        byte[] answer = System.Text.Encoding.UTF8.GetBytes("{\"code\":\"0\",\"data\":\"true\",\"msg\":\"ok\"}");
                        ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                        ctx.Response.Close();
                    }
                });
                try
                {
                    // The token's domain is the local listener's URL, so the unit calls send their
                    // requests to the task above instead of a real server.
                    DrasaRia.API.APICommonData.GetInstance().loginToken = new DrasaRia.API.TokenMaster { apos_api_domain = url, access_token = "t", tokenTime = DateTime.Now, expires_in = 3600 };
                    // A name holding a double quote and a backslash checks that both are escaped
                    // in the JSON body.
                    Assert.Equal("0", UnitsBLL.getInstance().PosUnit("U9", "箱\"大\"\\", "1", DrasaRia.CustManage.Entity.HttpOperate.Post).Data.code);
                    Assert.Equal("0", UnitsBLL.getInstance().UpdateUnit("U9", "箱\"大\"\\", null, "X").Data.code);
                    // A delete the cloud accepted is reported as done.
                    Assert.True(UnitsBLL.getInstance().DelteUnit("U9").IsSuccess);
                    // Waiting for the task ensures all three bodies are in the list before they
                    // are read; if fewer than three requests arrive, the ten-second wait returns
                    // false and the test fails.
                    Assert.True(served.Wait(10000));
                }
                finally { DrasaRia.API.APICommonData.GetInstance().loginToken = token; }
            }
            // The add body must be exactly id, storeId and unitName in that order, with each quote
            // escaped as \" and the backslash as \\.
            Assert.Equal("{\"id\":\"U9\",\"storeId\":\"1\",\"unitName\":\"箱\\\"大\\\"\\\\\"}", bodies[0]);
            // Parsing the edit body must give back the name exactly as typed.
            Assert.Equal("箱\"大\"\\", Newtonsoft.Json.Linq.JObject.Parse(bodies[1])["unitName"].ToString());
            // The edit call's storeId arrives as an empty string.
            Assert.Equal("", Newtonsoft.Json.Linq.JObject.Parse(bodies[1])["storeId"].ToString());
        }

        [Fact]
        public void FailedBatchRollsBackAllItsCommandsAndWritesTheErrorLog()
        {
            string a = AddUnit("D"), b = AddUnit("E");
            // The batch inserts a new unit, deletes two existing ones, and ends with an update on
            // a table that does not exist, so the last command fails after the others have run.
            var batch = new List<DBSQLCommand> { UnitsBLL.getInstance().AddDBSQLCommand(new UnitsMaster { id = "INFNEW", storeId = "1", unitCode = "INFNEW", unitName = "INFNEW" }) };
            batch.AddRange(new[] { a, b }.Select(id => new UnitDAL().DeleteCommand(id)));
            batch.Add(new DBSQLCommand { Sql = "UPDATE POS_NoSuchTable SET x=1" });
            // ExecuteSqlTran reports false, and the checks below show none of the earlier commands
            // stayed: both deleted units are still there and the inserted one is absent.
            Assert.False(Db.ExecuteSqlTran(batch));
            Assert.NotNull(UnitsBLL.getInstance().GetModel(a));
            Assert.NotNull(UnitsBLL.getInstance().GetModel(b));
            Assert.Equal(0L, Convert.ToInt64(Db.ExecuteScalar("SELECT count(1) FROM POS_Unit WHERE Id='INFNEW'")));

            // Error logs go to Log under the startup folder, in a subfolder named by the current
            // year and month as six digits, for example year then two-digit month.
            string dir = Path.Combine(Application.StartupPath, "Log", DateTime.Today.ToString("yyyyMM"));
            // Every Error_*.log file of the month is read, so the check does not depend on the
            // exact log file name.
            string log = string.Join("\n", Directory.GetFiles(dir, "Error_*.log").Select(File.ReadAllText));
            Assert.Contains("ExecuteSqlTran", log);
            Assert.Contains("POS_NoSuchTable", log);
        }

        [Fact]
        public void PaidSaleOrderIsListedUntilTheSaleIsFinishedAndDeleted()
        {
            // CommonSales.SaveBusinessOrder keeps a sale paid online as business type "S" until the sale is saved.
            string orderId = "INFO" + Utils.GuidToStringID();
            BLog.GetInstance().SaveBusinessOrder(new BusinessOrder { Id = Utils.GuidToStringID(), OrderId = orderId, OrderNo = "N" + orderId, OnlinePay = "1",
                PayCode = "WX", PayName = "微信", OrderAmt = 12.5m, BusinessType = "S", BusinessStatus = 0, OrderStatus = 0, CreatedBy = "1001", CreatedTime = SysConfig.CurrentDateTimeString });

            // The order's Operate text follows its statuses. Both statuses at 0 give 查询, business
            // status 1 gives 补单, and order status 1 on top of that gives 删除.
            var listed = BLog.GetInstance().GetBusinessOrders(orderId, "S", 10, 1);
            Assert.Equal(1, listed.TTLCount);
            Assert.Equal(12.5m, listed.Data.Single().OrderAmt);
            Assert.Equal("查询", listed.Data.Single().Operate);
            // The same order id filtered by another business type, "RCA", finds nothing, so the
            // type is part of the query.
            Assert.Equal(0, BLog.GetInstance().GetBusinessOrders(orderId, "RCA", 10, 1).TTLCount);

            BLog.GetInstance().UpdateBStatusByOrderId(new TransferData { OrderId = orderId, BusinessStatus = "1" });
            Assert.Equal("补单", BLog.GetInstance().GetBusinessOrders(orderId, "S", 10, 1).Data.Single().Operate);
            BLog.GetInstance().UpdateOStatusByOrderId(new TransferData { OrderId = orderId, OrderStatus = "1" });
            Assert.Equal("删除", BLog.GetInstance().GetBusinessOrders(orderId, "S", 10, 1).Data.Single().Operate);

            BLog.GetInstance().DeleteOrderByOrderId(orderId);
            Assert.Equal(0, BLog.GetInstance().GetBusinessOrders(orderId, "S", 10, 1).TTLCount);
        }

        [Fact]
        public void OfflinePaymentIsAbnormalUntilItsPaymentIsConfirmed()
        {
            // ReplaceOrder saves an offline payment as "Pay"; the abnormal-order check lists it while unpaid.
            string orderId = "INFP" + Utils.GuidToStringID();
            // The count is taken before the insert and compared as a difference, because other
            // tests leave business orders in the same table.
            int before = BLog.GetInstance().GetBusinessOrderCount();
            BLog.GetInstance().SaveBusinessOrder(new BusinessOrder { Id = Utils.GuidToStringID(), OrderId = orderId, OrderNo = "N" + orderId, OrderAmt = 8m,
                BusinessType = "Pay", BusinessStatus = 0, CreatedTime = SysConfig.CurrentDateTimeString });
            Assert.Equal(before + 1, BLog.GetInstance().GetBusinessOrderCount());
            // An unpaid "Pay" order with business status 0 counts as abnormal; setting status 1
            // removes it from that list.
            Assert.Contains(BLog.GetInstance().GetAbnonmalOrder(), o => o.OrderId == orderId);

            BLog.GetInstance().UpdateBStatusByOrderId(new TransferData { OrderId = orderId, BusinessStatus = "1" });
            Assert.DoesNotContain(BLog.GetInstance().GetAbnonmalOrder(), o => o.OrderId == orderId);
            // This delete is keyed by the order number, "N" plus the order id, not by the order
            // id.
            BLog.GetInstance().DeleteOrderByOrderIdExtend("N" + orderId);
            Assert.Equal(before, BLog.GetInstance().GetBusinessOrderCount());
        }

        [Fact]
        public void TimesCardDeductionIsFoundByItsSaleOrCardUntilItsStatusChanges()
        {
            // FrmPay saves it with status "0"; FrmAggregateOther searches status "0" by sale no or card; removing the line updates it.
            string id = Utils.GuidToStringID(), salesNo = "INFS" + id.Substring(0, 10);
            // SaveLogByKitDocyc returns the id it was given. The card number travels only inside
            // the JSON argument, yet the status-"0" search below still finds the row by it.
            Assert.Equal(id, BLog.GetInstance().SaveLogByKitDocyc(id, "1", "01", "TP", "SID" + id, salesNo, "{\"CustCardNo\":\"INFCARD77\"}", "0",
                "会员次卡抵扣购物车商品金额", SysConfig.CurrentDateTimeString, DateTime.Today.ToString("yyyy-MM-dd"), "admin"));

            Assert.Equal(1, BLog.GetInstance().GetLogByKitDocyc(salesNo, "0").Tables[0].Rows.Count);
            Assert.Equal(salesNo, BLog.GetInstance().GetLogByKitDocyc("INFCARD77", "0").Tables[0].Rows[0]["docNo"]);

            // An update that finds its row returns an empty string. For an unknown id, the message
            // names that id in brackets.
            Assert.Equal(string.Empty, BLog.GetInstance().UpdateLogByKitDocyc(id, "1"));
            Assert.Equal(0, BLog.GetInstance().GetLogByKitDocyc(salesNo, "0").Tables[0].Rows.Count);
            Assert.Equal("未找到流水[nosuch]", BLog.GetInstance().UpdateLogByKitDocyc("nosuch", "1"));
        }

        [Fact]
        public void TakeawayDiscountsKeepTheirTextAndTakeAnEmptyRemark()
        {
            // A takeaway order's userExtraInfo, as its ticket (FrmCommonPrint) reads it into a table.
            string json = "[{\"reduceFee\":5,\"remark\":\"测试满30减5;首单\",\"type\":\"1\"},{\"reduceFee\":2,\"remark\":null,\"type\":\"2\"}]";
            // The table's columns come from the JSON. A null remark becomes DBNull, and the whole
            // number 2 reads back as the decimal 2.
            DataTable table = JsonFile<WaimaiDetailReturnData>.JsonToDataTable(json);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("测试满30减5;首单", table.Rows[0]["remark"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["remark"]);
            Assert.Equal(2m, table.Rows[1]["reduceFee"]);
        }

        [Fact]
        public void MainPosAnswersASubPosQueryWithItsRows()
        {
            // SocketServe hands a "dataDML" request to GetComInfo and sends back its JSON.
            string json = SocketCommon.GetComInfo(new TransmissionData { strSql = "SELECT StaffCode FROM POS_Staff WHERE StaffCode='1001'", strTimes = "t" });
            var answer = new JsonFile<TransmissionData>().GetInstanceByStr(json);
            Assert.Equal("1001", answer.dataTables.Tables[0].Rows[0]["StaffCode"].ToString());

            // A query with no rows comes back with no dataTables at all, and a request with no SQL
            // gives an empty string.
            json = SocketCommon.GetComInfo(new TransmissionData { strSql = "SELECT StaffCode FROM POS_Staff WHERE 1=0" });
            Assert.Null(new JsonFile<TransmissionData>().GetInstanceByStr(json).dataTables);
            Assert.Equal("", SocketCommon.GetComInfo(new TransmissionData()));
        }

        [Fact]
        public void NewSubPosTakesTheMainPosBasicDataAndAsksForTheNextPage()
        {
            string unitId = AddUnit("S");
            // The page count and the first page of basic data are read from the live database
            // before the switch, so they include the unit just added.
            int pages = SocketDownloadCommon.GetbasicsCount();
            string json = SocketDownloadCommon.DownloadStrBasics(0);

            // The sub POS starts from the template database.
            string live = SQLHelper.ConnectionString;
            string path = Path.Combine(Application.StartupPath, "AppData", "sub_pos.db");
            // The sub-POS database is a fresh copy of the template, overwriting any copy left from
            // an earlier run.
            File.Copy(Path.Combine(Application.StartupPath, "AppData", "POS_Init.db"), path, true);
            // SQLHelper caches its helper in this private field. Setting it to null after changing
            // the connection string makes the next call build a helper on the new database, and
            // the same pair of steps in the finally block switches back.
            FieldInfo cached = typeof(SQLHelper).GetField("_iSQLHeloper", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                SQLHelper.ConnectionString = Utils.GetConnectString(path);
                cached.SetValue(SQLHelper.GetInstance(), null);
                Assert.Null(UnitsBLL.getInstance().GetModel(unitId));
                Assert.True(SocketDownloadCommon.DownloadBasics(json));
                Assert.Equal("单位" + unitId, UnitsBLL.getInstance().GetModel(unitId).unitName);
                // No socket here: the reply it sends to the main POS is kept in ClientSends.
                Assert.Equal(pages == 0 ? "$BasicsSucceed0" : "$OK1", SocketClient.ClientSends);
            }
            finally
            {
                SQLHelper.ConnectionString = live;
                cached.SetValue(SQLHelper.GetInstance(), null);
                // Releasing pooled SQLite connections closes their file handles, so the copied
                // database file can be deleted.
                SQLiteConnection.ClearAllPools();
                File.Delete(path);
            }
        }

        private class LeavingBox : UCTextBox
        {
            /// <summary>
            /// OnLeave is protected, so this subclass exposes it to run the box's leave handling
            /// without a form or focus change.
            /// </summary>
            public void LeaveBox() { OnLeave(EventArgs.Empty); }
        }

        [Theory]
        [InlineData(TxtInputType.NumDecimalNegative, "150", "100")]
        [InlineData(TxtInputType.NumDecimalNegative, "-20", "-10")]
        [InlineData(TxtInputType.NumDecimalNegative, "55.5", "55.5")]
        [InlineData(TxtInputType.NotControl, "150", "150")]
        public void NumberBoxTakesItsLimitWhenLeftOutsideIt(TxtInputType type, string typed, string kept)
        {
            // With limits -10 and 100, a decimal box clamps 150 to 100 and -20 to -10 and keeps
            // 55.5, while NotControl leaves 150 as typed.
            using (var box = new LeavingBox { InputType = type, MinValue = -10, MaxValue = 100 })
            {
                box.Text = typed;
                box.LeaveBox();
                Assert.Equal(kept, box.Text);
            }
        }

        [Fact]
        public void SalesRowQuantityKeysStepWithinTheirLimits()
        {
            // FrmMsMain's +/- keys press the row's buttons; the row re-prices on NumChanged.
            using (var num = new UCNumTextBox { MinValue = 0, Num = 1 })
            {
                var changes = new List<TextValueArgs>();
                // The list records each NumChanged event, including its text value and which
                // button raised it.
                num.NumChanged += (s, e) => changes.Add(e);
                num.NumAddClick();
                Assert.Equal(2m, num.Num);
                // Three minus clicks from 2 stop at the minimum of 0. The third click raises no
                // event, so only three changes are recorded: 2, 1 and 0.
                num.NumMinusClick();
                num.NumMinusClick();
                num.NumMinusClick();
                Assert.Equal(0m, num.Num);
                Assert.Equal(new[] { "2", "1", "0" }, changes.Select(c => c.TextValue));
                Assert.Equal(ButtonType.Up, changes[0].ButtonType);
                Assert.Equal(ButtonType.Subtract, changes[2].ButtonType);
            }
        }
    }
}

/*
 * Tests the shift handover. This covers listing a shift's sales lines for the slip, the INI
 * setting for printing them, the totals FrmHandOver shows, the self-service exit being cancelled
 * at the handover, and the labels of its counts. The constructor sets only the store, base
 * parameters and logged-in staff in SysConfig. Most tests add rows under a fresh shift id and
 * build the form, whose assertions rely on it loading the newly added open shift when it is
 * constructed. They then read private fields by reflection and delete the rows in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// Sharing the "Pos" collection with the report tests keeps xUnit from running them in parallel
    /// against the same database.
    /// </summary>
    [Collection("Pos")]
    public class HandoverJobTests
    {
        /// <summary>
        /// Unlike the report tests, no payment list or hardware configuration is loaded here; the
        /// test that needs the hardware configuration loads it itself.
        /// </summary>
        public HandoverJobTests(PosFixture pos)
        {
            // What the login loads for the cashier of the standalone store.
            var cfg = SysConfig.GetInstance();
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
        }

        /// <summary>
        /// The amount is passed already signed, so a cash out is given as negative. HandoverId ties
        /// the row to the shift, and type is the SalesType ("I" or "O").
        /// </summary>
        private static SalesPayMaster CashInOut(HandoverHMaster shift, string no, string type, decimal amt)
        {
            // FrmIncomeOut's 日台账 row on a store without the cloud data version.
            return new SalesPayMaster
            {
                Id = Utils.GuidToStringID(), SalesId = no, SalesNo = no, PayCode = "RB", PayName = "现金", PayAmt = amt, POSId = shift.POSId, StoreId = "1", StoreCode = "1",
                PayDate = DateTime.Today.ToString("yyyy-MM-dd"), CreatedTime = SysConfig.CurrentDateTimeString, CreatedBy = "1", HandoverId = shift.Id, SalesType = type, LineNo = 1
            };
        }

        // The handover slip with 打印销售明细 (FrmCommonPrint's handover print) lists the shift's sales lines by its id.
        [Fact]
        public void HandoverSlipListsTheShiftsSalesLines()
        {
            // Only a fresh id is needed here; no handover header is saved for it.
            string shift = Utils.GuidToStringID();
            var line = new SalesDetailMaster { id = Utils.GuidToStringID(), SalesId = "S43", SalesNo = "S43", StoreId = "1", HandoverId = shift, CategoryId = "C43", ItemId = "I43", ItemCode = "43", ItemName = "交班明细", SalesPrice = 3.5m, SalesQty = 2, SalesAmt = 7m };
            try
            {
                // Add returns a command rather than running it, so it is executed through
                // ExecuteSqlTran.
                Assert.True(SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(new List<DBSQLCommand> { SalesDetailBLL.GetInstance().Add(line) }));
                // The lines are filtered by HandoverId through a parameter, with quantities
                // handled using the configured QtyNumber.
                List<SalesDetailMaster> lines = SalesCommonBLL.GetInstance().GetSalesDetailList(" AND HandoverId=@HandoverId",
                    new System.Data.SQLite.SQLiteParameter[] { new System.Data.SQLite.SQLiteParameter("@HandoverId", shift) }, false, false, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                // Assert.Single fails unless exactly the one line inserted comes back.
                SalesDetailMaster printed = Assert.Single(lines);
                Assert.Equal("交班明细", printed.ItemName);
                Assert.Equal(7m, printed.SalesAmt);
            }
            finally
            {
                // The cleanup deletes by the fresh id, so only this test's line is removed, even
                // when an assertion failed.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(string.Format("DELETE FROM POS_SalesDetail WHERE HandoverId='{0}';", shift), null);
            }
        }

        // 交班设置 ticks 打印销售明细 (FrmSetup writes INIType.PrintSalesDetail); the next start reads it for the handover slip (FrmHandOver).
        [Fact]
        public void HandoverSalesDetailTickedInTheSetupIsOnAtTheNextStart()
        {
            INIFile ini = INIFile.GetInstance();
            // The earlier value from the POS section is kept for restoring in finally; an empty
            // value is written back as null.
            string before = ini.IniReadValue("POS", INIType.IsPrintSalesDetail.ToString());
            try
            {
                ini.IniWriteValue(INIPath.POS, INIType.PrintSalesDetail, "true");
                // GetSysINIData reads the file again, just as the program does at start.
                Assert.True(ini.GetSysINIData().IsPrintSalesDetail);
            }
            finally
            {
                ini.IniWriteValue("POS", INIType.IsPrintSalesDetail.ToString(), string.IsNullOrEmpty(before) ? null : before);
            }
        }

        // Two cash sales of 23.00, a cash in of 50 and a cash out of 20 in the shift: F9 交班 (FrmHandOver) shows 53.00 of cash in the drawer.
        [Fact]
        public void HandoverCountsTheShiftsCashInAndOut()
        {
            // Status 0 and PettyCash 0 mean the drawer total comes only from the rows added below.
            var shift = new HandoverHMaster { Id = Utils.GuidToStringID(), HandoverCode = DateTime.Now.ToString("yyMMddHHmmssfff"), StartTime = SysConfig.CurrentDateTimeString,
                Status = 0, POSId = SysConfig.POSId, StoreId = "1", StaffId = "1", StaffCode = "1001", StaffName = "admin", PettyCash = 0, CreatedTime = SysConfig.CurrentDateTimeString };
            Assert.True(HandoverHBLL.GetInstance().Add(shift).IsSuccess);
            // A sale document ("S") paid 23 in cash.
            var sale = new HandoverDetailMater
            {
                Id = Utils.GuidToStringID(), DocId = "S42", DocNo = "S42", DocType = "S", TAType = "T", PayCode = "RB", PayName = "现金", PayAmt = 23, DocAmt = 23,
                HandoverId = shift.Id, HandoverCode = shift.HandoverCode, POSId = shift.POSId, StoreId = "1", PayDate = DateTime.Today.ToString("yyyy-MM-dd"), PayTime = SysConfig.CurrentDateTimeString
            };
            var pay = new SalesPayDAL();
            try
            {
                // The sale detail, the cash in and the cash out are inserted in one transaction.
                Assert.True(SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(new List<DBSQLCommand> {
                    HandoverDetailBLL.GetInstance().Add(sale), pay.Add(CashInOut(shift, "I42", "I", 50)), pay.Add(CashInOut(shift, "O42", "O", -20)) }));

                using (var form = new FrmHandOver())
                {
                    // The totals are read from the private field objHandoverH, so renaming that
                    // field breaks this test.
                    var shown = (HandoverHMaster)typeof(FrmHandOver).GetField("objHandoverH", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.Equal(23m, shown.TTLSalesAmt);
                    // Cash in and out net to 50 − 20 = 30 over two tickets, and the drawer holds
                    // 23 + 30 = 53.
                    Assert.Equal(30m, shown.TtlIncAmt);
                    Assert.Equal(2, shown.TtlIncTicket);
                    Assert.Equal(53m, shown.TTLCash);
                }
            }
            finally
            {
                // Payments, details and then the header are all deleted by the shift id.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(string.Format("DELETE FROM POS_SalesPay WHERE HandoverId='{0}'; DELETE FROM POS_HandoverDetail WHERE HandoverId='{0}'; DELETE FROM POS_HandoverH WHERE Id='{0}';", shift.Id), null);
            }
        }

        // A sale of 13.00, a return of -9.50 and a 现金收支 收入 of 50 in the shift: F9 交班 shows 营业额 3.50, the cash in on its own line.
        [Fact]
        public void HandoverTurnoverLeavesOutTheShiftsCashIn()
        {
            var shift = new HandoverHMaster { Id = Utils.GuidToStringID(), HandoverCode = DateTime.Now.ToString("yyMMddHHmmssfff"), StartTime = SysConfig.CurrentDateTimeString,
                Status = 0, POSId = SysConfig.POSId, StoreId = "1", StaffId = "1", StaffCode = "1001", StaffName = "admin", PettyCash = 0, CreatedTime = SysConfig.CurrentDateTimeString };
            Assert.True(HandoverHBLL.GetInstance().Add(shift).IsSuccess);
            // The cash in is recorded as a payment row with SalesType "I", apart from the handover
            // detail rows.
            var lines = new List<DBSQLCommand> { new SalesPayDAL().Add(CashInOut(shift, "I69", "I", 50)) };
            // A sale and a return are added as handover details, with the return's amount
            // negative.
            foreach (var doc in new[] { new { No = "S69", Type = "S", Amt = 13m }, new { No = "R69", Type = "R", Amt = -9.5m } })
                lines.Add(HandoverDetailBLL.GetInstance().Add(new HandoverDetailMater { Id = Utils.GuidToStringID(), DocId = doc.No, DocNo = doc.No, DocType = doc.Type, TAType = "T", PayCode = "RB", PayName = "现金",
                    PayAmt = doc.Amt, DocAmt = doc.Amt, HandoverId = shift.Id, HandoverCode = shift.HandoverCode, POSId = shift.POSId, StoreId = "1", PayDate = DateTime.Today.ToString("yyyy-MM-dd"), PayTime = SysConfig.CurrentDateTimeString }));
            try
            {
                Assert.True(SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lines));
                using (var form = new FrmHandOver())
                {
                    var shown = (HandoverHMaster)typeof(FrmHandOver).GetField("objHandoverH", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.Equal(50m, shown.TtlIncAmt);
                    // Turnover is 13 − 9.5 = 3.5; the cash in of 50 appears only in TtlIncAmt.
                    Assert.Equal(3.5m, shown.TTLTurnoverAmt);
                }
            }
            finally
            {
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(string.Format("DELETE FROM POS_SalesPay WHERE HandoverId='{0}'; DELETE FROM POS_HandoverDetail WHERE HandoverId='{0}'; DELETE FROM POS_HandoverH WHERE Id='{0}';", shift.Id), null);
            }
        }

        // 智能收银 (FrmAndroidSelect) with 自助交班 on (NeedHandover, IsOpenAutoHandover "1"): 退出系统, the cashier logged in
        // verifies, and 取消 on the handover (FrmHandOver) leaves the program running: its windows stay open.
        [Fact]
        public void SelfServiceExitCancelledAtTheHandoverKeepsTheProgramRunning()
        {
            // The flag and INI value are saved here and put back in finally, since SysConfig is
            // shared by the other tests.
            var cfg = SysConfig.GetInstance();
            bool need = cfg.NeedHandover;
            string auto = cfg.SysINIData.IsOpenAutoHandover;
            cfg.NeedHandover = true;
            cfg.SysINIData.IsOpenAutoHandover = "1";
            cfg.ColorStr = "86,152,87"; // the skin colour the till sets
            // The hardware configuration is loaded here because the constructor leaves it unset.
            cfg.G_hardwareConfig = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData).hardwareConfig;
            var shift = new HandoverHMaster { Id = Utils.GuidToStringID(), HandoverCode = DateTime.Now.ToString("yyMMddHHmmssfff"), StartTime = SysConfig.CurrentDateTimeString,
                Status = 0, POSId = SysConfig.POSId, StoreId = "1", StaffId = "1", StaffCode = "1001", StaffName = "admin", PettyCash = 0, CreatedTime = SysConfig.CurrentDateTimeString };
            Assert.True(HandoverHBLL.GetInstance().Add(shift).IsSuccess);
            try
            {
                // The till form is an extra open window; the test passes only if it has not been
                // disposed after the exit is cancelled.
                using (var till = new System.Windows.Forms.Form())
                using (var form = new FrmAndroidSelect { mainobj = new MainScreenMaster() })
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    till.Show();
                    // btnCancel_Click shows modal dialogs, and the WinForms timer still ticks
                    // inside their message loops. Every 200 ms it answers them: it logs in as 1001
                    // and cancels the handover.
                    timer.Tick += (s, e) =>
                    {
                        // OpenForms is copied first because closing a form changes the collection
                        // while it is being walked.
                        foreach (var open in new List<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()))
                        {
                            // The DialogResult check stops a login that has already been answered
                            // from being submitted again on a later tick.
                            if (open is FrmVerifyLogin login && login.DialogResult == System.Windows.Forms.DialogResult.None)
                            {
                                login.Controls.Find("txtName", true)[0].Text = "1001";
                                login.Controls.Find("txtPassword", true)[0].Text = "123456";
                                typeof(FrmVerifyLogin).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { null, EventArgs.Empty });
                            }
                            else if (open is FrmHandOver handOver)
                            {
                                handOver.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            }
                        }
                    };
                    timer.Start();
                    // The private handler is run directly and returns only once its dialogs close;
                    // the timer is then stopped.
                    typeof(FrmAndroidSelect).GetMethod("btnCancel_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    timer.Stop();
                    Assert.False(till.IsDisposed);
                }
            }
            finally
            {
                // The shared flag and INI value are restored before the shift header is deleted.
                cfg.NeedHandover = need;
                cfg.SysINIData.IsOpenAutoHandover = auto;
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(string.Format("DELETE FROM POS_HandoverH WHERE Id='{0}';", shift.Id), null);
            }
        }

        // A shift with 2 cash in/outs, 1 times-card sale and 3 times-card uses but no top-up: F9 交班 lists the three rows, card use last.
        [Fact]
        public void HandoverListsCashInTimesCardSaleAndUseWithoutTopUp()
        {
            var shift = new HandoverHMaster { Id = Utils.GuidToStringID(), HandoverCode = DateTime.Now.ToString("yyMMddHHmmssfff"), StartTime = SysConfig.CurrentDateTimeString,
                Status = 0, POSId = SysConfig.POSId, StoreId = "1", StaffId = "1", StaffCode = "1001", StaffName = "admin", PettyCash = 0, CreatedTime = SysConfig.CurrentDateTimeString };
            Assert.True(HandoverHBLL.GetInstance().Add(shift).IsSuccess);
            try
            {
                using (var form = new FrmHandOver())
                {
                    // ShownHandOver is given the totals directly, with no rows in the database, so
                    // only the display of the card-use and cash rows is under test.
                    form.ShownHandOver(new HandoverHMaster { TtlIncTicket = 2, TtlIncAmt = 30m, TTLTimesTicket = 1, TTLTimesAmt = 100m, TTLTimesConsumeTicket = 3, TTLTimesConsumeAmt = 45m });
                    // The helper reads a private Label by its field name and returns its text.
                    Func<string, string> text = name => ((System.Windows.Forms.Label)typeof(FrmHandOver).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text;
                    Assert.Equal("现金收支", text("label4"));
                    Assert.Equal("次卡消费", text("label8"));
                    Assert.Equal("3笔", text("lblTimesTickets"));
                }
            }
            finally
            {
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(string.Format("DELETE FROM POS_HandoverH WHERE Id='{0}';", shift.Id), null);
            }
        }
    }
}

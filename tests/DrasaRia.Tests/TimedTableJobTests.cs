/*
 * Drives the table-service main form for timed items, such as billiard tables, against the shared
 * POS database. The constructor fills the global store, parameter, hardware and login-staff
 * settings that the form and the bill save read. One test seeds a ladder time rule with a grade
 * price and stops the clock on a pre-sale line. The other makes a bill save fail on a missing rule
 * and catches the message box the cashier sees.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    [Collection("Pos")]
    public class TimedTableJobTests
    {
        public TimedTableJobTests(PosFixture pos)
        {
            // The G_ settings must be set before any FrmXxMainLocal is constructed in the tests.
            var cfg = SysConfig.GetInstance();
            if (cfg.G_StoreInfo == null) cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            // The screen's constructor reads the hardware settings, and a bill save the login staff.
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
        }

        private static void Insert(string sql, params object[] values)
        {
            // Values bind by position to @p0, @p1 and so on, in the order they are given.
            var ps = new SQLiteParameter[values.Length];
            for (int i = 0; i < values.Length; i++) ps[i] = new SQLiteParameter("@p" + i, values[i]);
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql, ps);
        }

        // Stopping the clock of a timed item on a ladder rule: past the stage's length the member's
        // grade price of that stage replaces the stage rate (120 minutes at 0.25 instead of 0.5).
        [Fact]
        public void StoppingTheClockChargesTheMembersStagePrice()
        {
            string store = SysConfig.GetInstance().G_StoreInfo.Id;
            string rule = Utils.GuidToStringID(), stage = Utils.GuidToStringID(), item = Utils.GuidToStringID(), grade = Utils.GuidToStringID();
            // A ladder rule with zsTime 60 and fixPrice 30, counted in minutes.
            Insert("INSERT INTO pos_timerule (id, storeId, ruleCode, ruleName, ruleType, zsTime, fixPrice, isOpenLadder, includeAll, stageUnit, isDelete) VALUES (@p0, @p1, 'TT1', '台球阶梯', '0', 60, 30, '1', 1, 'M', 0)", rule, store);
            // A single stage of 60 minutes at 0.5.
            Insert("INSERT INTO pos_timerulestage (id, storeId, ruleId, stageTtlTime, stageValue, includeAll, lineNo, isDelete) VALUES (@p0, @p1, @p2, 60, 0.5, 1, 1, 0)", stage, store, rule);
            // The grade price 0.25 applies to this stage for the customer grade set below.
            Insert("INSERT INTO pos_timerulegrade (id, storeId, ruleId, timeId, stageId, gradeId, gradePrice, lineNo, isDelete) VALUES (@p0, @p1, @p2, '', @p3, @p4, 0.25, 1, 0)", Utils.GuidToStringID(), store, rule, stage, grade);
            Insert("INSERT INTO pos_timeprogramme (id, storeId, programmeCode, programmeName, itemId, isDisabled, ruleId, isStartClock, isDelete) VALUES (@p0, @p1, 'TP1', '台球', @p2, 0, @p3, 1, 0)", Utils.GuidToStringID(), store, item, rule);

            var line = new PreSalesDetailMaster
            {
                id = Utils.GuidToStringID(), salesId = Utils.GuidToStringID(), storeId = store, itemId = item, itemType = "S",
                define2 = DateTime.Now.AddMinutes(-120).AddSeconds(-20).ToString("yyyy-MM-dd HH:mm:ss")
            };
            Assert.True(SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(new List<DBSQLCommand> { PreSalesDetailBLL.GetInstance().Add(line) }));

            // The customer's grade id matches the grade row, so the grade price is the one chosen.
            using (var form = new FrmXxMainLocal { SelectedCustomer = new CustMaster { gradeId = grade } })
            {
                string msg;
                Assert.True(form.PosStartOrStopClock(store, "", null, line.id, "3", out msg), msg);
            }
            // Reads the line back by id to see the price that stopping the clock stored.
            var saved = PreSalesDetailBLL.GetInstance().GetList(string.Format(" where id='{0}'", line.id), 1, 1)[0];
            Assert.Equal(30.00M, saved.salesPrice);
        }

        // Saving a table's bill whose timed item names a rule that is no longer there: the save
        // stops, and the cashier is told so instead of seeing nothing.
        [Fact]
        public void ABillSaveThatFailsTellsTheCashier()
        {
            BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
            string shown = null;
            using (var form = new FrmXxMainLocal())
            using (var timer = new Timer { Interval = 100 })
            {
                form.TableParam = new TableTransferParam { AreaCode = "A1", AreaName = "大厅", TableId = "T1", TableCode = "001", TableName = "台球1号", apiStoreTable = new APIStoreTable { preSaleshDto = new TableSalesHMaster { id = Utils.GuidToStringID() } } };
                // The item points at rule "R-gone", and the empty rule list means the rule is not
                // found.
                form.TimeProgrameList = new List<TimeprogrameMaster> { new TimeprogrameMaster { itemId = "I1", ruleId = "R-gone" } };
                form.TimeruleList = new List<TimeruleMaster>();
                ((DataGridView)typeof(FrmXxMainLocal).GetField("dgvTableDetailInfo", f).GetValue(form)).DataSource = new List<SalesDetailMaster> { new SalesDetailMaster { id = Utils.GuidToStringID(), ItemId = "I1", ItemType = "S", SalesQty = 1 } };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<FrmMsgBox>().FirstOrDefault();
                    if (box == null) return;
                    // Captures the message text, then closes the box so that BtnBillSave can
                    // return.
                    shown = box.Controls.Find("lblContent", true)[0].Text;
                    box.Close();
                };
                timer.Start();
                typeof(FrmXxMainLocal).GetMethod("BtnBillSave", f).Invoke(form, null);
            }
            // Non-null proves that a message box was shown during the failed save.
            Assert.NotNull(shown);
        }
    }
}

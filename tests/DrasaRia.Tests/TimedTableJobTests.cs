using System;
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    [Collection("Pos")]
    public class TimedTableJobTests
    {
        public TimedTableJobTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            if (cfg.G_StoreInfo == null) cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
        }

        private static void Insert(string sql, params object[] values)
        {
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
            Insert("INSERT INTO pos_timerule (id, storeId, ruleCode, ruleName, ruleType, zsTime, fixPrice, isOpenLadder, includeAll, stageUnit, isDelete) VALUES (@p0, @p1, 'TT1', '台球阶梯', '0', 60, 30, '1', 1, 'M', 0)", rule, store);
            Insert("INSERT INTO pos_timerulestage (id, storeId, ruleId, stageTtlTime, stageValue, includeAll, lineNo, isDelete) VALUES (@p0, @p1, @p2, 60, 0.5, 1, 1, 0)", stage, store, rule);
            Insert("INSERT INTO pos_timerulegrade (id, storeId, ruleId, timeId, stageId, gradeId, gradePrice, lineNo, isDelete) VALUES (@p0, @p1, @p2, '', @p3, @p4, 0.25, 1, 0)", Utils.GuidToStringID(), store, rule, stage, grade);
            Insert("INSERT INTO pos_timeprogramme (id, storeId, programmeCode, programmeName, itemId, isDisabled, ruleId, isStartClock, isDelete) VALUES (@p0, @p1, 'TP1', '台球', @p2, 0, @p3, 1, 0)", Utils.GuidToStringID(), store, item, rule);

            var line = new PreSalesDetailMaster
            {
                id = Utils.GuidToStringID(), salesId = Utils.GuidToStringID(), storeId = store, itemId = item, itemType = "S",
                define2 = DateTime.Now.AddMinutes(-120).AddSeconds(-20).ToString("yyyy-MM-dd HH:mm:ss")
            };
            Assert.True(SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(new List<DBSQLCommand> { PreSalesDetailBLL.GetInstance().Add(line) }));

            using (var form = new FrmXxMainLocal { SelectedCustomer = new CustMaster { gradeId = grade } })
            {
                string msg;
                Assert.True(form.PosStartOrStopClock(store, "", null, line.id, "3", out msg), msg);
            }
            var saved = PreSalesDetailBLL.GetInstance().GetList(string.Format(" where id='{0}'", line.id), 1, 1)[0];
            Assert.Equal(30.00M, saved.salesPrice);
        }
    }
}

/*
 * Exercises the POS system-management layer end to end against the shared test database: store
 * parameters, member and advance settings, INI values, data clearing, schema upgrades, shift
 * handover, staff rights and sales reports. Each test writes through the business classes and then
 * reads back through the same paths the login or the screens use. Tests that change shared
 * settings snapshot them first and restore them in a finally block. The upgrade tests degrade a
 * copy of the database, point the data layer at it, and must put the live connection back before
 * anything else runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// Membership in the "Pos" collection makes xUnit run these tests one at a time alongside the
    /// other classes in that collection, sharing one PosFixture instance.
    /// </summary>
    [Collection("Pos")]
    public class SystemTests
    {
        /// <summary>
        /// The fixture is only taken so that xUnit builds it before the first test; nothing in this
        /// class keeps it.
        /// </summary>
        public SystemTests(PosFixture pos) { }

        /// <summary>
        /// Resolved through the singleton on every access, so after the upgrade tests reset the
        /// cached helper, Scalar and Exec follow the connection that is current at that moment.
        /// </summary>
        private static ISQLHelper Db { get { return SQLHelper.GetInstance().GetSQLHelper(); } }

        private static object Scalar(string sql) { return Db.ExecuteScalar(sql, null); }

        private static void Exec(string sql) { Db.ExecuteNonQuery(sql, null); }

        /// <summary>Puts the store parameters back as they were, so other tests see the seeded values.</summary>
        private static void RestoreParams(List<ParamMaster> saved)
        {
            // One update command is built per saved parameter, and the whole list runs as a single
            // transaction.
            Db.ExecuteSqlTran(saved.Select(p => ParamBLL.GetInstance().UpdateCommand(p)).ToList());
        }

        [Fact]
        public void BasicSettingsSavedOnTheSettingsScreenAreReadAtLogin()
        {
            // Snapshot taken before the save so that the finally block can undo every parameter
            // the save touches.
            List<ParamMaster> saved = ParamBLL.GetInstance().GetBaseParamList();
            try
            {
                // FrmBasicSettingUI.btnSave: the handover choice, petty cash and the base parameters.
                Assert.True(ParamBLL.GetInstance().SaveBasicSetting("1001", false, true, true, "3", "4", "1", "CH", "2", "1", "1", "2", "0",
                    "", "0", "0", "0", "0", "0", false));
                // Reads the settings back through the INI-based model that login builds, so the
                // test covers the full round trip rather than the raw rows.
                var com = CommonParamBLL.GetInstance().GetModel(INIFile.GetInstance().GetSysINIData());
                Assert.True(com.NeedHandover);
                Assert.True(com.OpenPettyCash);
                Assert.True(ParamBLL.GetInstance().GetHOSetting());
                // The string "3" passed to the save comes back as the number 3.
                Assert.Equal(3, com.baseParamConfig.QtyNumber);
                Assert.Equal("4", com.baseParamConfig.RoundType);
                Assert.Equal("CH", com.baseParamConfig.DefaultPayCode);
                Assert.True(com.baseParamConfig.NeStockAllowSales);
            }
            finally
            {
                RestoreParams(saved);
            }
        }

        [Fact]
        public void MemberSettingsSavedOnTheSetupScreenAreReadBack()
        {
            List<ParamMaster> saved = ParamBLL.GetInstance().GetBaseParamList();
            // The UI setting row is snapshotted as well and written back in the finally block,
            // next to the parameters.
            UISettingMaster ui = UISettingDAL.GetInstance().GetUIParamSetting();
            try
            {
                // FrmSetup (会员设置): birthday reminder 3 days ahead, a deposit of 50 for new cards.
                Assert.True(ParamBLL.GetInstance().SaveCustParamSetting("1001", true, "Y", "3", "1", "Y", "7", "Y", "5", "50").IsSuccess);
                // Each key is looked up with Find, and the null-conditional means a missing row
                // makes the assert fail on null instead of throwing.
                List<ParamMaster> list = ParamBLL.GetInstance().GetBaseParamList();
                Assert.Equal("Y", list.Find(p => p.ParamKey == "CustBirthdayRemind")?.ParamValue);
                Assert.Equal("3", list.Find(p => p.ParamKey == "CustBirthdayRemindDay")?.ParamValue);
                var com = CommonParamBLL.GetInstance().GetModel(INIFile.GetInstance().GetSysINIData());
                Assert.Equal("50", com.custForegift);
                Assert.Equal("7", com.baseParamConfig.CustDueDateDay);
            }
            finally
            {
                RestoreParams(saved);
                UISettingDAL.GetInstance().SaveUIParamSetting(ui);
            }
        }

        [Fact]
        public void AdvanceSettingIsAddedOnFirstSaveAndReadBack()
        {
            try
            {
                // FrmAdVanceSet saves for the login staff's store; none of these rows exist yet.
                var set = new AdvanceSetting { TakeStoreIdAs = "S2", OrderQueryModeAs = "2", IsAutoSendAs = "0", IsRequestRemarkAs = "1" };
                // Saves four fields for the login staff's store; IsAutoFillAmt is never set here.
                Assert.True(ParamBLL.GetInstance().SaveAdvanceSetting(set, "1001", "1"));
                var read = BaseParamBLL.GetInstance().GetAdvanceSetting(ParamBLL.GetInstance().GetBaseParamList());
                Assert.Equal("S2", read.TakeStoreIdAs);
                // OrderQueryModeAs "2" reads back as false and IsAutoSendAs "0" as false, while
                // IsRequestRemarkAs "1" reads back as true.
                Assert.False(read.OrderQueryMode);
                Assert.False(read.IsAutoSend);
                // True even though the setting object never set it.
                Assert.True(read.IsAutoFillAmt);
                Assert.True(read.IsRequestRemark);
            }
            finally
            {
                // Deletes every AdvanceSetting row for every store, which is safe here because
                // none existed before the test.
                Exec("DELETE FROM POS_StoreParam WHERE ParamType='AdvanceSetting'");
            }
        }

        [Theory]
        [InlineData("1", "1")]
        [InlineData("true", "1")]
        [InlineData("2", "2")]
        [InlineData("3", "0")]
        public void AccurateCardQueryChosenOnTheSetupScreenIsReadBackFromTheIni(string chosen, string read)
        {
            // Each case maps the stored combo value to the normalised read-back value: "1" and
            // "true" both give "1", "2" stays "2", and an unknown "3" falls back to "0".
            INIFile ini = INIFile.GetInstance();
            // The prior value is read under the AccurateQuery key so that it can be written back
            // afterwards.
            string before = ini.IniReadValue("POS", INIType.AccurateQuery.ToString());
            try
            {
                // FrmSetup writes the combo box value under CUST_ACCURATE_QUERY.
                ini.IniWriteValue("POS", INIType.CUST_ACCURATE_QUERY, chosen);
                Assert.Equal(read, ini.GetSysINIData().AccurateQuery);
            }
            finally
            {
                // An empty prior value is written back as null rather than as an empty string.
                ini.IniWriteValue("POS", INIType.AccurateQuery.ToString(), string.IsNullOrEmpty(before) ? null : before);
            }
        }

        /// <summary>
        /// Seeds one sale header, one cash payment of 10 and one stock row with 2 in transit. The
        /// ids are derived from the given id: id for the header, id+"P" for the payment, id+"S" for
        /// the stock row and id+"I" for the item.
        /// </summary>
        private static void AddSaleAndStock(string id, string date, decimal qty)
        {
            Exec(string.Format("INSERT INTO POS_SalesH(Id,salesNo,StoreId,SalesDate,SalesTime,SalesAmt,PayAmt,IsDelete,SalesType) VALUES('{0}','{0}','1','{1}','{1} 10:00:00',10,10,0,'S');", id, date));
            Exec(string.Format("INSERT INTO POS_SalesPay(Id,SalesId,SalesNo,PayCode,PayName,PayAmt,PayDate,IsDelete) VALUES('{0}P','{0}','{0}','CH','现金',10,'{1}',0);", id, date));
            Exec(string.Format("INSERT INTO POS_Stock(id,StoreId,ItemId,Qty,GitQty,IsDelete) VALUES('{0}S','1','{0}I',{1},2,0);", id, qty));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ClearingBusinessDataRemovesTheDocumentsAndKeepsStockOnlyOnRequest(bool withStock)
        {
            // The bool formats as "CLRTrue" or "CLRFalse", so the two theory cases use separate
            // rows.
            string id = "CLR" + withStock;
            AddSaleAndStock(id, "2025-01-05", 7);
            // FrmDataClear: ClearB keeps the stock balances (in transit reset), ClearC clears them too.
            bool ok = withStock ? SysINITBLL.GetInstance().BusinessClearData(SysConfig.GetInstance().POSDBName)
                                : SysINITBLL.GetInstance().BusinessStockClearData(SysConfig.GetInstance().POSDBName);
            // The counts below cover whole tables, not just the seeded id, so the clear must empty
            // all sales headers and payments.
            Assert.True(ok);
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT count(1) FROM POS_SalesH")));
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT count(1) FROM POS_SalesPay")));
            // Quantity and in-transit are concatenated into one string. With stock kept, a seeded
            // 7 with 2 in transit must read "7/0"; with stock cleared, the row must be gone and
            // the scalar null.
            object stock = Scalar(string.Format("SELECT Qty||'/'||GitQty FROM POS_Stock WHERE id='{0}S'", id));
            if (withStock) Assert.Null(stock);
            else Assert.Equal("7/0", stock.ToString());
            // Cleanup only happens when the asserts pass.
            Exec("DELETE FROM POS_Stock WHERE id='" + id + "S'");
        }

        [Fact]
        public void DatedClearingRemovesOnlyTheSalesInsideTheRange()
        {
            AddSaleAndStock("CLRA1", "2020-03-01", 1);
            AddSaleAndStock("CLRA2", "2020-03-31", 1);
            AddSaleAndStock("CLRA3", "2020-04-01", 1);
            // The range counts both ends: the sales on 2020-03-01 and 2020-03-31 are removed,
            // while 2020-04-01 survives.
            Assert.True(SysINITBLL.GetInstance().ClearSysData(new DateTime(2020, 3, 1), new DateTime(2020, 3, 31), true));
            Assert.Equal("CLRA3", Scalar("SELECT group_concat(Id) FROM POS_SalesH WHERE Id LIKE 'CLRA%'").ToString());
            Assert.Equal("CLRA3P", Scalar("SELECT group_concat(Id) FROM POS_SalesPay WHERE Id LIKE 'CLRA%'").ToString());
            // Stock rows are not touched by the dated clear, so they are deleted here with the
            // leftover CLRA3 sale.
            Exec("DELETE FROM POS_SalesH WHERE Id LIKE 'CLRA%'; DELETE FROM POS_SalesPay WHERE Id LIKE 'CLRA%'; DELETE FROM POS_Stock WHERE id LIKE 'CLRA%';");
        }

        [Fact]
        public void UpgradeBringsAnOlderDatabaseUpToDate()
        {
            string live = SQLHelper.ConnectionString;
            // The degraded copy lives beside the live pos.db, and true lets a leftover copy from
            // an earlier run be overwritten.
            string path = Path.Combine(Application.StartupPath, "AppData", "old_pos.db");
            File.Copy(Path.Combine(Application.StartupPath, "AppData", "pos.db"), path, true);
            string old = Utils.GetConnectString(path);
            // The private cached helper field; setting it to null makes the next GetSQLHelper call
            // build a helper on whatever ConnectionString holds.
            FieldInfo cached = typeof(SQLHelper).GetField("_iSQLHeloper", BindingFlags.NonPublic | BindingFlags.Instance);
            // Read from the live database before the swap, so this is the version the upgrade must
            // reach.
            long current = Convert.ToInt64(Scalar("SELECT VersionId FROM POS_CurrentVersion"));
            using (var conn = new SQLiteConnection(old))
            {
                conn.Open();
                // An older release: no index on the sale time, no IsDelete/IsUpload in the point balances, an older version.
                new SQLiteCommand("DROP INDEX INDEX_POS_SalesH_SalesTime; DROP TABLE POS_CustPointBalance; "
                    + "CREATE TABLE POS_CustPointBalance (Id TEXT, StoreId TEXT, CustId TEXT, TTLPoints NUMERIC, TTLRecharge NUMERIC, CreatedTime TEXT, CreatedBy TEXT); "
                    + "UPDATE POS_CurrentVersion SET VersionId=2018082801;", conn).ExecuteNonQuery();
            }
            try
            {
                // The program keeps its first connection; the copy is opened in its place.
                SQLHelper.ConnectionString = old;
                // Without clearing the cache, later calls would keep using the live connection
                // despite the new string.
                cached.SetValue(SQLHelper.GetInstance(), null);
                Assert.True(SysUpDataBLL.GetInstance().SysUpData("1", SysConfig.POSId, "", true).IsSuccess);
                // The version must end up equal to the live version, not merely higher than
                // 2018082801.
                Assert.Equal(current, Convert.ToInt64(Scalar("SELECT VersionId FROM POS_CurrentVersion")));
                // Both columns must have been added back to the recreated point-balance table, so
                // the count is 2.
                Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT count(1) FROM pragma_table_info('POS_CustPointBalance') WHERE name IN ('IsDelete','IsUpload')")));
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT count(1) FROM sqlite_master WHERE name='INDEX_POS_SalesH_SalesTime'")));
            }
            finally
            {
                SQLHelper.ConnectionString = live;
                cached.SetValue(SQLHelper.GetInstance(), null);
                // Pooled SQLite connections keep the file open, so the pools are cleared before
                // the copy is deleted.
                SQLiteConnection.ClearAllPools();
                File.Delete(path);
            }
        }

        [Fact]
        public void UpgradeKeepsTheStaffsRightsAndGivesStockAdjustmentsTheirLossAmount()
        {
            string live = SQLHelper.ConnectionString;
            string path = Path.Combine(Application.StartupPath, "AppData", "old_pos2.db");
            File.Copy(Path.Combine(Application.StartupPath, "AppData", "pos.db"), path, true);
            string old = Utils.GetConnectString(path);
            FieldInfo cached = typeof(SQLHelper).GetField("_iSQLHeloper", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var conn = new SQLiteConnection(old))
            {
                conn.Open();
                // An older release whose categories have IsShowFront but whose adjustment sheets lack TTLLossAmt, and whose
                // staff hold their own rights: 9001 (stock) and none.
                string cols = new SQLiteCommand("SELECT group_concat(name) FROM pragma_table_info('POS_StockAdjH') WHERE name<>'TTLLossAmt'", conn).ExecuteScalar().ToString();
                // Renaming, copying and dropping rebuilds the table without TTLLossAmt. Two staff
                // rows are seeded, one with rights "9001" and one with none, and the version is
                // set back.
                new SQLiteCommand("ALTER TABLE POS_StockAdjH RENAME TO old_adj; CREATE TABLE POS_StockAdjH AS SELECT " + cols + " FROM old_adj; DROP TABLE old_adj; "
                    + "INSERT INTO POS_Staff (Id, StoreId, StaffCode, StaffName, IsDelete, CommonCommission) VALUES ('UPS1', '1', '9901', '测试收银1', 0, '9001'), ('UPS2', '1', '9902', '测试收银2', 0, ''); "
                    + "UPDATE POS_CurrentVersion SET VersionId=2018082801;", conn).ExecuteNonQuery();
            }
            try
            {
                SQLHelper.ConnectionString = old;
                cached.SetValue(SQLHelper.GetInstance(), null);
                // Same swap as in the previous test; the upgrade runs against the copy.
                Assert.True(SysUpDataBLL.GetInstance().SysUpData("1", SysConfig.POSId, "", true).IsSuccess);
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT count(1) FROM pragma_table_info('POS_StockAdjH') WHERE name='TTLLossAmt'")));
                // Ordered by Id and joined with '|', the untouched rights give "9001|": UPS1 keeps
                // 9001 and UPS2 stays empty.
                Assert.Equal("9001|", Scalar("SELECT group_concat(CommonCommission, '|') FROM (SELECT CommonCommission FROM POS_Staff WHERE Id IN ('UPS1','UPS2') ORDER BY Id)").ToString());
            }
            finally
            {
                SQLHelper.ConnectionString = live;
                cached.SetValue(SQLHelper.GetInstance(), null);
                SQLiteConnection.ClearAllPools();
                File.Delete(path);
            }
        }

        private static HandoverDetailMater Detail(HandoverHMaster shift, string docNo, string docType, string payCode, decimal amt)
        {
            // Id is docNo+payCode, so "S1" paid in "CH" becomes "S1CH", unique per document and
            // payment.
            return new HandoverDetailMater
            {
                Id = docNo + payCode, DocId = docNo, DocNo = docNo, DocType = docType, TAType = "T", PayCode = payCode, PayName = payCode, PayAmt = amt, DocAmt = amt,
                HandoverId = shift.Id, HandoverCode = shift.HandoverCode, POSId = shift.POSId, StoreId = "1", PayDate = DateTime.Today.ToString("yyyy-MM-dd"), PayTime = SysConfig.CurrentDateTimeString
            };
        }

        [Fact]
        public void HandoverClosesTheOpenShiftOnceWithItsBusinessIncome()
        {
            string posId = "T9";
            // FrmLogin opens the shift; the sales add their payments; FrmHandOver submits it.
            var shift = new HandoverHMaster { Id = Utils.GuidToStringID(), HandoverCode = DateTime.Now.ToString("yyMMddHHmmssfff"), StartTime = SysConfig.CurrentDateTimeString,
                Status = 0, POSId = posId, StoreId = "1", StaffId = "1", StaffCode = "1001", StaffName = "admin", PettyCash = 50, CreatedTime = SysConfig.CurrentDateTimeString };
            // Status 0 is the open state; while it holds, GetHandOverStatus reports false for this
            // POS.
            Assert.True(HandoverHBLL.GetInstance().Add(shift).IsSuccess);
            Assert.False(HandoverHBLL.GetInstance().GetHandOverStatus(posId));
            // Three detail rows are added in one transaction: a cash sale of 100, a sale of 30 in
            // "SZ", and a "TU" document of 20 in cash.
            Assert.True(Db.ExecuteSqlTran(new List<DBSQLCommand> {
                HandoverDetailBLL.GetInstance().Add(Detail(shift, "S1", "S", "CH", 100)),
                HandoverDetailBLL.GetInstance().Add(Detail(shift, "S2", "S", "SZ", 30)),
                HandoverDetailBLL.GetInstance().Add(Detail(shift, "T1", "TU", "CH", 20)) }));

            // The open shift must be the one just added, found by its POS id.
            var open = HandoverHBLL.GetInstance().GetModelByPOSId(posId);
            Assert.Equal(shift.HandoverCode, open.HandoverCode);
            open.Status = 1;
            open.HandoverDate = DateTime.Today.ToString("yyyy-MM-dd");
            var details = HandoverDetailBLL.GetInstance().GetHandDetailbyHandId(open.Id);
            // Credit ("SZ") is not business income; times-card use (TU) has no income.
            var result = HandoverHBLL.GetInstance().SubmitHandover(open, details, new List<string> { "SZ" });
            Assert.True(result.IsSuccess);
            // A successful submit returns the shift's handover code as its data.
            Assert.Equal(shift.HandoverCode, result.Data);
            Assert.True(HandoverHBLL.GetInstance().GetHandOverStatus(posId));
            Assert.Equal(100m, HandoverHBLL.GetInstance().GetModelByHandoverId(shift.Id).ttlBusinessIn);
            // The handover search of the all-orders screen finds it by its code on its day.
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // Page size 20 and page 1; exactly one handover must match this code today.
            Assert.Equal(1, HandoverHBLL.GetInstance().GetResultTable(shift.HandoverCode, today, today, 20, 1).TTLCount);

            // A second submit of the same shift must fail with the repeat-handover message, even
            // though no exclusions are passed this time.
            var again = HandoverHBLL.GetInstance().SubmitHandover(open, details, null);
            Assert.False(again.IsSuccess);
            Assert.Equal("已交班，无须重复交班.", again.ErrorMessage);
            // Cleanup only happens when the asserts pass.
            Exec(string.Format("DELETE FROM POS_HandoverDetail WHERE HandoverId='{0}'; DELETE FROM POS_HandoverH WHERE Id='{0}';", shift.Id));
        }

        [Fact]
        public void StaffPermissionCodesGrantTheCashierRights()
        {
            // ST1 holds a comma-wrapped list of permission codes and ST2 none; the asserts that
            // follow pin which rights that list yields.
            Exec("INSERT INTO POS_Staff(Id,StoreId,StaffCode,StaffName,Password,StaffTypeNo,CashierCommission,Disabled,IsSys,IsDelete,IsUpload) "
                + "VALUES('ST1','1','2001','收银一','x','C',',01,03,09,55,1007,',0,0,0,0),('ST2','1','3001','导购一','x','S','',0,0,0,0);");
            // planNo is set in a separate statement, outside the column list of the insert.
            Exec("UPDATE POS_Staff SET planNo='P7' WHERE Id='ST2'");
            try
            {
                var staff = StaffBLL.GetInstance().GetModelByStaffCode("2001");
                Assert.True(staff.CreateSales);
                Assert.True(staff.SingleDiscount);
                Assert.True(staff.OpenBox);
                Assert.False(staff.SingleChangePrice);
                Assert.False(staff.TotalDiscount);
                Assert.True(staff.MangePerm);
                Assert.True(staff.BlindHandOver);
                Assert.Contains(StaffBLL.GetInstance().GetModelListByStaff(), p => p.StaffCode == "2001");
                // FrmSelectSalesman: the salesman types of parameter BaseDeductType, by plate number in tourist shops.
                Assert.Equal("3001", StaffBLL.GetInstance().GetResultSalesman("'S','TS'", "P7", 10, 1, true).Data.Single().StaffCode);

                // After the delete, the staff code must no longer resolve.
                Assert.True(StaffBLL.GetInstance().DeleteByMultiId("ST1").IsSuccess);
                Assert.Null(StaffBLL.GetInstance().GetModelByStaffCode("2001"));
            }
            finally
            {
                Exec("DELETE FROM POS_Staff WHERE Id IN ('ST1','ST2')");
            }
        }

        // 员工管理 → 新增 (FrmStaffEdit, 保存) of a 收银员: the login gives him the right to sell (收款 asks CreateSales) and no back office.
        [Fact]
        public void ACashierAddedInStaffManagementMaySellButNotOpenTheBackOffice()
        {
            var cfg = DrasaRia.SysConfig.GetInstance();
            // The edit form needs the store and a logged-in staff, so both are filled in if the
            // fixture has not done so.
            if (cfg.G_StoreInfo == null) cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            try
            {
                using (var edit = new DrasaRia.SysManageUI.FrmStaffEdit())
                {
                    // Fetches a private control field of the form by name, so the test can type
                    // into it as a user would.
                    Func<string, Control> box = name => (Control)typeof(DrasaRia.SysManageUI.FrmStaffEdit).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(edit);
                    box("txtStaffCode").Text = "2002";
                    box("txtStaffName").Text = "收银二";
                    box("txtPassword").Text = "123456";
                    // A new staff member defaults to staff type "C" without any choice being made.
                    Assert.Equal("C", ((ComboBox)box("cmbStaffType")).SelectedValue);
                    // Invokes the private save handler directly, with a null sender.
                    typeof(DrasaRia.SysManageUI.FrmStaffEdit).GetMethod("btnSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] { null, EventArgs.Empty });
                    // DialogResult OK shows the save passed its checks and closed the form.
                    Assert.Equal(DialogResult.OK, edit.DialogResult);
                }
                var staff = StaffBLL.GetInstance().GetModelByStaffCode("2002");
                Assert.True(staff.CreateSales);
                Assert.False(staff.MangePerm);
            }
            finally
            {
                Exec("DELETE FROM POS_Staff WHERE StaffCode='2002'");
            }
        }

        [Fact]
        public void SalesReportsListTheSavedSalesOfTheChosenPeriod()
        {
            // Two sales are seeded in June and one in July; only the June sales fall in the
            // period.
            AddSaleAndStock("RPT1", "2021-06-01", 1);
            AddSaleAndStock("RPT2", "2021-06-02", 1);
            AddSaleAndStock("RPT3", "2021-07-01", 1);
            try
            {
                // FrmSaleHList passes the period as date-times; FrmSalePayList as dates.
                var sales = SalesHBLL.GetInstance().GetListForSaleHList("RPT", "", "", "2021-06-01 00:00:00", "2021-06-30 23:59:59", "", "", 20, 1, "", "XTK");
                Assert.Equal(2, sales.TTLCount);
                DataRow[] rows = sales.Data.Tables[0].Rows.Cast<DataRow>().ToArray();
                // The rows come newest first, followed by a totals row that carries its label in
                // SalesNo.
                Assert.Equal(new[] { "RPT2", "RPT1", "总计:" }, rows.Select(r => r["SalesNo"].ToString()));
                // The totals row adds the two June sales: 10 + 10 = 20.
                Assert.Equal(20m, Convert.ToDecimal(rows[2]["SalesAmt"]));
                // The payment list takes plain dates, and both June payments fall between 06-01
                // and 06-02.
                var pays = SalesPayBLL.GetInstance().GetSalePayList("", "RPT", "", "2021-06-01", "2021-06-02", 20, 1, "XTK");
                Assert.Equal(2, pays.TTLCount);
            }
            finally
            {
                // The finally block removes all three seeded sales, their payments and their stock
                // rows.
                Exec("DELETE FROM POS_SalesH WHERE Id LIKE 'RPT%'; DELETE FROM POS_SalesPay WHERE Id LIKE 'RPT%'; DELETE FROM POS_Stock WHERE id LIKE 'RPT%';");
            }
        }
    }
}

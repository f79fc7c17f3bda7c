/*
 * Integration tests for member features against the POS database and the shared `SysConfig` and
 * INI singletons. They cover import, lookup at the till, grade display, import validation, point
 * earning, offline point changes, the recharge list, exchange rules and two INI switches. `Import`
 * stores a member and its point balance as the importer does, with a time stamp plus a static
 * counter keeping codes distinct. `PointGrade` makes sure a point-earning grade exists first.
 * `EarnedPoints` sets the sales status and point rule on `SysConfig` and runs
 * `CommonSales.GetLstPointLedger` over fixed sale lines. Tests that change global rules or INI
 * values save the old ones and restore them in `finally`, so later tests in the collection see the
 * original state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    [Collection("Pos")]
    public class MemberTests
    {
        /// <summary>
        /// The counter is appended to codes so two members created in the same second still differ.
        /// </summary>
        private static int seq;

        public MemberTests(PosFixture pos) { }

        private static string Today => DateTime.Now.ToString("yyyy-MM-dd");

        // Imports one member the way FrmCustImport does (member row, then its point balance).
        private static CustMaster Import(string gradeName, decimal points, string status = "Y")
        {
            // At 09:15:42 with `seq` 7 this gives "MT091542007", so the name becomes "会员x007"
            // (`Substring(8)`) and the mobile "139091542007".
            string code = "MT" + DateTime.Now.ToString("HHmmss") + (++seq).ToString("D3");
            // When several grades share the name, the last one is used. With none, the member gets
            // no grade.
            var grades = CustGradeBLL.GetInstance().GetGradeByName(gradeName);
            var cust = new CustMaster
            {
                id = Utils.GuidToStringID(), custCode = code, custName = "会员x" + code.Substring(8), custMobile = "139" + code.Substring(2),
                gradeId = grades.Count > 0 ? grades.Last().id : null, status = status, sex = "1", storeId = "1",
                ttlPoints = points, createdTime = DateTime.Now.ToString(), createdBy = "1001", password = ""
            };
            var list = new List<CustMaster> { cust };
            Assert.Equal(1, CustBLL.GetInstance().insertCustList(list));
            // The point balance is a separate row written after the member row. Its return value
            // is not checked.
            CustBLL.GetInstance().insertCustPointList(list);
            return cust;
        }

        /// <summary>
        /// The grade is created with `isPoint` 1 only on the first run. Later runs reuse it by
        /// name.
        /// </summary>
        private static string PointGrade()
        {
            const string name = "MT积分级别";
            if (CustGradeBLL.GetInstance().GetGradeByName(name).Count == 0)
            {
                var grade = new CustGradeMaster { id = Utils.GuidToStringID(), gradeName = name, gradeCode = "MT1", storeId = "1", isPoint = 1, discountType = "0", createdBy = "1001", createdTime = Utils.CurrentDateTimeToString };
                Assert.True(CustGradeBLL.GetInstance().Add(grade, false).IsSuccess);
            }
            return name;
        }

        [Fact]
        public void ImportedMemberIsFoundAtTheTillWithGradeAndPoints()
        {
            CustMaster cust = Import(PointGrade(), 12.5M);
            var common = new CommonCust();
            string msg = "";
            // Accurate-query setting "1" with the full card code must find the member.
            common.GetCustDataForLocal(cust.custCode, "1", ref msg);
            CustMaster found = common.SelectCustMaster;
            Assert.NotNull(found);
            Assert.Equal(cust.custName, found.custName);
            Assert.Equal(12.5M, found.ttlPoints);
            // `isPoint` is not set on the imported member, so the 1 comes from its grade.
            Assert.Equal(1, found.isPoint);
        }

        // 会员列表 (FrmCustList on a standalone store) shows each member's grade.
        [Fact]
        public void MemberListShowsTheGrade()
        {
            CustMaster cust = Import(PointGrade(), 0);
            CustMaster row = Assert.Single(CustBLL.GetInstance().GetResultMoudle(cust.custCode, 20, 1).Data);
            Assert.Equal("MT积分级别", row.gradeName);
        }

        /// <summary>
        /// Under setting "1" only the full card code matches, not a code missing its last character
        /// and not the mobile. Setting "2" matches the mobile, "0" matches part of the name, and a
        /// disabled member is never found.
        /// </summary>
        [Theory]
        [InlineData("code", "1", true)]
        [InlineData("codePart", "1", false)]
        [InlineData("mobile", "1", false)]
        [InlineData("mobile", "2", true)]
        [InlineData("namePart", "0", true)]
        [InlineData("disabled", "0", false)]
        public void LocalLookupFollowsTheExactQuerySetting(string by, string accurateQuery, bool found)
        {
            CustMaster cust = Import(PointGrade(), 0, by == "disabled" ? "N" : "Y");
            // "codePart" drops the last character of the code. "namePart" drops the first two
            // characters, so "会员x007" becomes "x007".
            string key = by == "codePart" ? cust.custCode.Substring(0, cust.custCode.Length - 1)
                : by == "mobile" ? cust.custMobile
                : by == "namePart" ? cust.custName.Substring(2)
                : cust.custCode;
            var common = new CommonCust();
            string msg = "";
            common.GetCustDataForLocal(key, accurateQuery, ref msg);
            // A miss leaves `SelectCustMaster` null and sets the message to "无任何信息". A hit leaves
            // the message empty.
            Assert.Equal(found ? cust.id : null, common.SelectCustMaster?.id);
            Assert.Equal(found ? "" : "无任何信息", msg);
        }

        // 会员导入 (FrmCustImport): a sheet with one new card number on two rows is refused.
        [Fact]
        public void ImportRefusesACardNumberTwiceInOneSheet()
        {
            var table = new DataTable();
            // The columns follow the import sheet's headings in order.
            foreach (string col in new[] { "姓名", "会员卡号", "邮箱", "会员密码", "电话号码", "会员级别", "生日", "开始日期", "到期日期", "地址", "状态", "性别", "备注" })
                table.Columns.Add(col);
            // The code is new, so the refusal can only come from the repeat within the sheet, not
            // from an existing member.
            string code = "MD" + DateTime.Now.ToString("HHmmssfff");
            table.Rows.Add("甲", code, "", "", "", "默认级别", "", "", "", "", "启用", "男", "");
            table.Rows.Add("乙", code, "", "", "", "默认级别", "", "", "", "", "启用", "女", "");
            var cfg = SysConfig.GetInstance();
            // The import validation reads the current store and login staff, so both are loaded
            // when no earlier test has set them.
            if (cfg.G_StoreInfo == null) cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            if (cfg.G_LoginStaff == null) cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            using (var form = new FrmCustImport())
            {
                // `args[1]` is the message out parameter. Reflection writes it back into this
                // array after the call.
                var args = new object[] { table, null };
                Assert.False((bool)typeof(FrmCustImport).GetMethod("VertifyImportDT", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, args));
                Assert.Contains("此会员已存在", (string)args[1]);
            }
        }

        [Fact]
        public void ImportDuplicateCheckFindsMemberByCardAndByPhone()
        {
            CustMaster cust = Import(PointGrade(), 0);
            var common = new CommonCust();
            // Type "1" searches by card code and "2" by mobile.
            common.GetCustDataCodeMobil("1", cust.custCode);
            Assert.Equal(cust.id, common.SelectCustMaster?.id);
            common.GetCustDataCodeMobil("2", cust.custMobile);
            Assert.Equal(cust.id, common.SelectCustMaster?.id);
        }

        // 新增会员 on a standalone store: a phone that another member has is refused, as an edit refuses it.
        [Fact]
        public void LocalAddRefusesAPhoneAnotherMemberHas()
        {
            CustMaster cust = Import(PointGrade(), 0);
            // The twin has its own code but the same mobile as the imported member.
            var twin = new CustMaster { id = Utils.GuidToStringID(), custCode = cust.custCode + "B", custName = "会员y", custMobile = cust.custMobile, status = "Y", storeId = "1", createdBy = "1001", createdTime = Utils.CurrentDateTimeToString };
            var added = CustBLL.GetInstance().Add(twin, false);
            Assert.False(added.IsSuccess);
            // The error code names the field that was refused.
            Assert.Equal("CustMobile", added.ErrorCode);
        }

        /// <summary>
        /// Line A earns points (3 × 25 = 75, 2 points each), B earns none (50), and C is a free
        /// point-earning line (100). The sale total is 225.
        /// </summary>
        private static List<SalesDetailMaster> Lines() => new List<SalesDetailMaster>
        {
            new SalesDetailMaster { ItemCode = "A", IsPoint = "Y", PointValue = 2, SalesQty = 3, SalesPrice = 25, RetailPrice = 25, SellingPrice = 25, SellingAmt = 75, SalesAmt = 75, CategoryId = "CA" },
            new SalesDetailMaster { ItemCode = "B", IsPoint = "N", SalesQty = 1, SalesPrice = 50, RetailPrice = 50, SellingPrice = 50, SellingAmt = 50, SalesAmt = 50, CategoryId = "CB" },
            new SalesDetailMaster { ItemCode = "C", IsPoint = "Y", PointValue = 9, IsFree = "1", SalesQty = 1, SalesPrice = 100, RetailPrice = 100, SellingAmt = 100, SalesAmt = 100, CategoryId = "CA" },
        };

        /// <summary>
        /// The customer starts with 3 points. The head's `SalesAmt` is the sum of the lines. A null
        /// ledger counts as 0 earned. Otherwise the first ledger row gives the earned points, and
        /// its pointValue must equal the head's `TTLPointValue`.
        /// </summary>
        private static decimal EarnedPoints(CustPointMaster rule, int custIsPoint, List<SalesDetailMaster> lines, out SalesHMaster head)
        {
            SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.NormalSales;
            SysConfig.GetInstance().G_CustPointConfig = rule;
            var cust = new CustMaster { id = "mt-c", custCode = "MTC", custName = "会员", isPoint = custIsPoint, ttlPoints = 3 };
            head = new SalesHMaster { Id = "mt-s", SalesNo = "MTS1", SalesType = "S", StoreId = "1", CustId = cust.id, SalesAmt = lines.Sum(p => p.SalesAmt) };
            PointLedgerMaster point;
            List<PointLedgerMaster> ledger = CommonSales.GetInstance().GetLstPointLedger(head, lines, 0, cust, out point);
            // No ledger is built when nothing is earned, for example when truncation leaves 0 or
            // the grade earns no points.
            if (ledger == null) return 0;
            Assert.Equal(3M, ledger[0].beforePointValue);
            Assert.Equal(ledger[0].pointValue, head.TTLPointValue);
            return ledger[0].pointValue;
        }

        [Fact]
        public void SaleEarnsPointsByTheRuleSavedInPointSettings()
        {
            // The stored rule and the in-memory rule are both kept so the `finally` block can put
            // them back.
            CustPointMaster saved = CustPointBLL.GetInstance().GetCustPoint();
            CustPointMaster before = SysConfig.GetInstance().G_CustPointConfig;
            try
            {
                CustPointMaster rule = CustPointBLL.GetInstance().GetCustPoint();
                // The rule earns by amount over the whole sale, one point per 10, without
                // truncation. The free line is left out: (225 − 100) / 10 = 12.5.
                rule.OpenCustPoint = true; rule.ByPointType = 0; rule.ByPointScope = 0; rule.ConsumeAmt = 10; rule.CustPointFinishing = "0";
                Assert.True(CustPointBLL.GetInstance().SaveCustPoint(rule, Utils.CurrentDateTimeToString).IsSuccess);
                SalesHMaster head;
                // The rule is re-read from the database, so the result proves the saved values are
                // the ones applied.
                Assert.Equal(12.5M, EarnedPoints(CustPointBLL.GetInstance().GetCustPoint(), 1, Lines(), out head));
            }
            finally
            {
                CustPointBLL.GetInstance().SaveCustPoint(saved, Utils.CurrentDateTimeToString);
                SysConfig.GetInstance().G_CustPointConfig = before;
            }
        }

        /// <summary>
        /// Each row gives `ByPointType`, `ByPointScope`, `ConsumeAmt`, `CustPointFinishing`, the
        /// grade's `isPoint` and the expected points. The per-item row gives 6, not 15, so free
        /// line C's 9 points are not counted.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 10, "0", 1, 12.5)]  // whole sale (free line left out) / 10
        [InlineData(0, 0, 10, "1", 1, 12)]    // whole points only: truncated
        [InlineData(0, 0, 200, "1", 1, 0)]    // 0.625 truncates to nothing: no ledger
        [InlineData(0, 1, 10, "0", 1, 7.5)]   // only lines that collect points
        [InlineData(1, 0, 0, "0", 1, 6)]      // per item: 2 points x 3
        [InlineData(0, 0, 10, "0", 0, 0)]     // grade without points
        public void SalePointRules(int byType, int scope, decimal consumeAmt, string finishing, int custIsPoint, decimal expected)
        {
            CustPointMaster before = SysConfig.GetInstance().G_CustPointConfig;
            try
            {
                var rule = new CustPointMaster { OpenCustPoint = true, ByPointType = byType, ByPointScope = scope, ConsumeAmt = consumeAmt, CustPointFinishing = finishing };
                SalesHMaster head;
                Assert.Equal(expected, EarnedPoints(rule, custIsPoint, Lines(), out head));
            }
            finally { SysConfig.GetInstance().G_CustPointConfig = before; }
        }

        [Fact]
        public void CategoryRulesCountEachCategoryOnceAndBlockedOnesNotAtAll()
        {
            CustPointMaster before = SysConfig.GetInstance().G_CustPointConfig;
            List<CustCatePointRule> rulesBefore = SysConfig.GetInstance().G_CustCatePointRules;
            try
            {
                // CA earns a point per 10. CB has `salesAmt` 0 and blocks its category. The entry
                // with an empty `cateId` and type "1" covers categories without their own rule, at
                // a point per 20.
                SysConfig.GetInstance().G_CustCatePointRules = new List<CustCatePointRule>
                {
                    new CustCatePointRule { cateId = "CA", salesAmt = 10, pointCateType = "0" },
                    new CustCatePointRule { cateId = "CB", salesAmt = 0, pointCateType = "0" },
                    new CustCatePointRule { cateId = "", salesAmt = 20, pointCateType = "1" },
                };
                var lines = Lines();
                // D is not marked to collect points but still earns under the catch-all rule,
                // which shows category rules do not look at `IsPoint`.
                lines.Add(new SalesDetailMaster { ItemCode = "D", IsPoint = "N", SalesQty = 2, SalesPrice = 20, RetailPrice = 20, SellingPrice = 20, SellingAmt = 40, SalesAmt = 40, CategoryId = "CD" });
                // `ByPointType` 2 hands the count to the category rules. Free line C is in CA, but
                // CA still counts only A's 75.
                var rule = new CustPointMaster { OpenCustPoint = true, ByPointType = 2, ByPointScope = 0, CustPointFinishing = "0" };
                SalesHMaster head;
                // CA 75/10 + CB blocked + CD (no rule) 40/20 under the catch-all rule.
                Assert.Equal(9.5M, EarnedPoints(rule, 1, lines, out head));
            }
            finally
            {
                SysConfig.GetInstance().G_CustPointConfig = before;
                SysConfig.GetInstance().G_CustCatePointRules = rulesBefore;
            }
        }

        [Fact]
        public void OfflinePointAdjustmentChangesTheBalanceAndWritesTheLedger()
        {
            // The member is imported with 30 points, then reloaded so `ttlPoints` reflects what
            // was stored.
            CustMaster cust = CustBLL.GetInstance().GetModelByCustCode(Import(PointGrade(), 30).custCode);
            cust.ttlPoints -= 12;
            var commands = new List<DBSQLCommand>();
            // The point row is updated when one exists, otherwise inserted, so the balance write
            // works either way.
            commands.Add(CustBLL.GetInstance().selectCustPoint(cust.id) ? CustBLL.GetInstance().UpdatCommand(cust) : CustBLL.GetInstance().insertCustPoint(cust));
            // The transaction code comes from the member code so it can be checked for afterwards.
            string transCode = "A" + cust.custCode;
            commands.Add(PointLedgerBLL.GetInstance().AddDBCommand(new PointLedgerMaster
            {
                id = Utils.GuidToStringID(), createdBy = "1001", createdTime = Utils.CurrentDateTimeToString, custCode = cust.custCode, custId = cust.id,
                custName = cust.custName, transCode = transCode, pointType = "A", pointValue = -12, storeId = "1", storeCode = "1", transDate = Today, transId = ""
            }));
            // Both commands run in one call, and the balance must end at 30 − 12 = 18.
            Assert.True(CustExItemDetailBLL.GetInstance().ExItemExcuteSql(commands));
            Assert.Equal(18M, CustBLL.GetInstance().GetModelByCustCode(cust.custCode).ttlPoints);
            Assert.True(PointLedgerBLL.GetInstance().IsExistTransCode(transCode));
        }

        [Fact]
        public void RechargeLedgerShowsInTheRechargeListWithItsTotal()
        {
            CustMaster cust = Import(PointGrade(), 0);
            // The payment row is added only if missing, so reruns against the same database do not
            // fail.
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("INSERT INTO POS_Payment(id,PayCode,PayName,StoreId) SELECT 'mt-pay','MTP','储值测试','1' WHERE NOT EXISTS (SELECT 1 FROM POS_Payment WHERE id='mt-pay')", null);
            string no = "RC" + cust.custCode;
            var ledger = new CustRechargeLedgerMaster
            {
                id = Utils.GuidToStringID(), storeId = "1", custId = cust.id, custCode = cust.custCode, custName = cust.custName, posId = "01",
                payId = "mt-pay", payName = "储值测试", rechargeType = "RCA", rechargeNo = no, rechargeDate = Today,
                rechargeAmt = 200, payAmt = 200, freeAmt = 20, preBalanceAmt = 100, isDelete = 0, isUpload = 0, createdBy = "1001", remark = "充值成功"
            };
            // `AddCommand` builds the insert and `CustNewRecharge` executes it.
            Assert.True(CustRechargeLedgerBLL.GetInstance().CustNewRecharge(CustRechargeLedgerBLL.GetInstance().AddCommand(ledger)));
            // A deleted ledger row is neither listed nor counted.
            ledger.id = Utils.GuidToStringID(); ledger.rechargeNo = no + "D"; ledger.isDelete = 1;
            Assert.True(CustRechargeLedgerBLL.GetInstance().CustNewRecharge(CustRechargeLedgerBLL.GetInstance().AddCommand(ledger)));
            // The range runs from the start of today to 23:59:59, so rows dated today are
            // included.
            var list = CustRechargeLedgerBLL.GetInstance().GetRechargeListByPage(no, Today, Today + " 23:59:59", 20, 1);
            // The expected 320 is the live row's `preBalanceAmt`, `rechargeAmt` and `freeAmt`
            // added together (100 + 200 + 20).
            Assert.Equal(320M, Assert.Single(list).ttlRecharge);
            Assert.Equal("储值测试", list[0].PayName);
            Assert.Equal(1, CustRechargeLedgerBLL.GetInstance().GeRechargeCount(no, Today, Today + " 23:59:59"));
        }

        [Fact]
        public void ExchangeRuleOffersItsItemAndTheExchangeIsListed()
        {
            string itemId = "mt-item-" + (++seq);
            // The item is written with raw SQL, using the generated id as its item code too.
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(string.Format("INSERT INTO POS_Item(id,ItemCode,ItemName,IsDelete,Status) VALUES('{0}','{0}','兑换杯',0,'Y')", itemId), null);
            var rule = new CustExRuleMaster
            {
                ObjectState = DataState.Insert, Id = Utils.GuidToStringID(), StoreId = "1", PointValue = 25.5M, Remark = "", IsUpload = 0, IsDelete = 0,
                CreatedTime = Utils.CurrentDateTimeToString, CreatedBy = "1001", LastUpdateTime = Utils.CurrentDateTimeToString, LastUpdateBy = "1001", Define1 = "", Define2 = ""
            };
            rule.CustExRuleDetailMasterList = new List<CustExRuleDetailMaster>
            {
                new CustExRuleDetailMaster { ObjectState = DataState.Insert, Id = Utils.GuidToStringID(), ExRuleId = rule.Id, StoreId = "1", ItemId = itemId, IsDelete = 0, IsUpload = 0, CreatedTime = Utils.CurrentDateTimeToString, CreatedBy = "1001" }
            };
            Assert.True(CustExRuleBLL.GetInstance().SaveCustExRule(rule).IsSuccess);
            // With an empty id the check fails now that a rule at 25.5 exists. With the rule's own
            // id it passes.
            Assert.False(CustExRuleBLL.GetInstance().CheckCustExRule("25.5", ""));
            Assert.True(CustExRuleBLL.GetInstance().CheckCustExRule("25.5", rule.Id));

            // `Single` throws when the item is offered by no rule or by several.
            DataRow offer = CustExRuleDetailBLL.GetInstance().GetListForExItem("").Tables[0].Select("ItemId='" + itemId + "'").Single();
            Assert.Equal(25.5M, DataParse.GetDecimal(offer["PointValue"]));

            CustMaster cust = Import(PointGrade(), 100);
            // 51 points is 2 cups at the rule's 25.5 each.
            var exchange = new CustExItemDetailMaster
            {
                id = Utils.GuidToStringID(), storeId = "1", posId = "01", exchangeDate = Today, exchangeType = "A", pointValue = 51, exChangeQty = 2,
                custId = cust.id, custCode = cust.custCode, custName = cust.custName, itemId = itemId, itemCode = itemId, itemName = "兑换杯",
                pointRuleId = rule.Id, transCode = CustExItemDetailBLL.GetInstance().GetMaxTransCode("01"), createdBy = "1001", createdTime = Today, isUpload = 1
            };
            Assert.True(CustExItemDetailBLL.GetInstance().Add(exchange).IsSuccess);
            var report = CustExItemDetailBLL.GetInstance().GetDataList(cust.custCode, "", "", Today, Today, 20, 1);
            Assert.Equal(1, report.TTLCount);
            DataRow row = Assert.Single(report.Data.Rows.Cast<DataRow>());
            // Exchange type "A" is listed under the name "商品兑换".
            Assert.Equal("商品兑换", row["ExchangeName"].ToString());
            Assert.Equal(51M, DataParse.GetDecimal(row["PointValue"]));
        }

        [Fact]
        public void AutoSelectSwitchIsKeptUnderItsOwnSettingNotTheExactQuery()
        {
            // The INI values and the in-memory flag are saved so the `finally` block can restore
            // all three.
            INIFile ini = INIFile.GetInstance();
            string oldQuery = ini.IniReadValue("POS", INIType.AccurateQuery.ToString());
            string oldAuto = ini.IniReadValue("POS", INIType.AutomaticManualSelectCust.ToString());
            bool oldAutoInMemory = SysConfig.GetInstance().SysINIData.AutomaticManualSelectCust;
            try
            {
                // `AccurateQuery` is set to "2" first, so a write of the auto-select switch into
                // that key would show up as a changed value.
                ini.IniWriteValue("POS", INIType.AccurateQuery, "2");
                new CommonCust().SetAccurateQuerySelect(true);
                SysINI data = ini.GetSysINIData();
                // The switch is read back from the INI file, not from memory, so this checks what
                // was written.
                Assert.True(data.AutomaticManualSelectCust);
                Assert.Equal("2", data.AccurateQuery);
            }
            finally
            {
                ini.IniWriteValue("POS", INIType.AccurateQuery.ToString(), oldQuery);
                ini.IniWriteValue("POS", INIType.AutomaticManualSelectCust.ToString(), oldAuto);
                SysConfig.GetInstance().SysINIData.AutomaticManualSelectCust = oldAutoInMemory;
            }
        }

        [Fact]
        public void PointAdjustDirectionIsKeptUnderTheSettingItIsReadFrom()
        {
            INIFile ini = INIFile.GetInstance();
            string old = ini.IniReadValue("POS", INIType.AddReducePoint.ToString());
            string oldInMemory = SysConfig.GetInstance().SysINIData.AddReducePoint;
            try
            {
                // "1" is written first, so reading "0" afterwards shows the form wrote its own
                // value into this key.
                ini.IniWriteValue("POS", INIType.AddReducePoint, "1");
                using (var form = new FrmCustBlanking(new CustMaster { custCode = "MTX", ttlPoints = 5 }))
                {
                    form.BangDingAddReducePoint();   // "add" is ticked when the form opens
                }
                // Opening the form ticks "add", which is kept as "0" under `AddReducePoint`.
                Assert.Equal("0", ini.GetSysINIData().AddReducePoint);
            }
            finally
            {
                ini.IniWriteValue("POS", INIType.AddReducePoint.ToString(), old);
                SysConfig.GetInstance().SysINIData.AddReducePoint = oldInMemory;
            }
        }
    }
}

/*
 * Drives promotions end to end against the shared point-of-sale fixture. Each test saves an item
 * through the item BLL, saves a promotion header with its item and store rows, and then checks how
 * the till's pricing helpers or the store listing treat it. State is shared through the SysConfig
 * singleton: the constructor loads the store, parameters and login staff, and the till steps read
 * cfg.PromHList and cfg.G_LstItemCache, so both are reloaded after the promotion is approved and
 * the item is saved. Promotion codes end in the time of day down to milliseconds, so each run
 * inserts fresh codes.
 */
using System;
using System.Collections.Generic;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// A special-price promotion saved and approved as FrmPromEdit does, then priced by the till's
    /// promotion step (FrmMain.RefreshShopSalesByProm).
    /// </summary>
    [Collection("Pos")]
    public class PromotionJobTests
    {
        /// <summary>
        /// Runs before every test in this class and fills the SysConfig fields the sales helpers
        /// read: the store, the base and hardware parameters, staff 1001 as the logged-in user, and
        /// sales mode switched on.
        /// </summary>
        public PromotionJobTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            // One parameter model is read from SysINIData, so the base and hardware configs
            // assigned below come from the same read.
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            cfg.SalesMode = true;
        }

        [Fact]
        public void ApprovedSpecialPriceSellsAtItsPriceOnTheTill()
        {
            var cfg = SysConfig.GetInstance();
            var item = new ItemMaster
            {
                Id = Utils.GuidToStringID(), ItemCode = "PJ0001", ItemName = "特价水", PYCode = "TJS", StoreId = "1",
                CreatedTime = SysConfig.CurrentDateTimeString, RetailPrice = 10m, PurchasePrice = 5m,
                Status = "0", IsStock = 1, MeasureFlag = "P", ItemType = "N", IsPoint = "N", DeductType = "0", ObjectState = DataState.Added
            };
            // The item is saved as new (ObjectState Added) with empty combo, copy, image and stock
            // lists. The assertion stops the test here if the save fails, because the till lookup
            // further down needs the item in the database.
            Assert.True(ItemCommealBLL.GetInstance().SaveItemCommel(new ItemCommealCommMaster
            {
                ItemManage = item, ItemExtMaster = new ItemExtMaster { Id = item.Id, StoreId = "1" }, ItemCommealMaster = new List<ItemCommealMaster>(),
                ItemCopyMaster = new List<ItemCopyMaster>(), ItemimageMaster = new ItemimageMaster(), StockLedgerMaster = new List<StockLedgerMaster>()
            }).IsSuccess);

            // FrmPromEdit: 特价 (S) for members and others, today all day, every weekday; 保存 then 审核.
            string code = "PJ" + DateTime.Now.ToString("HHmmssfff");
            // Status 0 with ObjectState New is the unapproved draft that saving expects. The
            // single SKU row sets the special price to 7.5 against the item's retail price of 10,
            // and the store row ties the promotion to store 1.
            var prom = new PromHMaster
            {
                Id = Utils.GuidToStringID(), PromCode = code, StoreId = "1", CreatedTime = SysConfig.CurrentDateTimeString, CreatedBy = "1",
                IsUpload = 0, IsDelete = 0, Status = 0, CreatedByAccount = "1001", isCustLapDisc = "0", PromName = "TJ", PromType = "S",
                PromGradeId = "NONE", PromStartDate = DateTime.Today, PromEndDate = DateTime.Today, PromStartTime = "00:00", PromEndTime = "23:59",
                EFMon = 1, EFTue = 1, EFWed = 1, EFThu = 1, EFFri = 1, EFSat = 1, EFSun = 1, promDateType = "W",
                lstPromItem = new List<PromItemMaster> { new PromItemMaster { Id = Utils.GuidToStringID(), PromCode = code, StoreId = "1", ItemType = "SKU",
                    ItemId = item.Id, ItemCode = item.ItemCode, ItemValue = 7.5m, IsUpload = 0, IsDelete = 0, CreatedTime = SysConfig.CurrentDateTimeString } },
                lstPromStore = new List<PromStoreMaster> { new PromStoreMaster { Id = Utils.GuidToStringID(), StoreId = "1", IsDelete = 0, IsUpload = 0 } },
                ObjectState = DataState.New
            };
            Assert.True(PromotionBLL.GetInstance().SavePromotion(prom).IsSuccess);
            // Check approves the saved code as staff 1001. PromHList is only reloaded from
            // GetTodayAfterEFPromList after this, so it holds the promotion in its approved state.
            Assert.True(PromHBLL.GetInstance().Check(code, 1, SysConfig.CurrentDateTimeString, "1", "1001"));
            cfg.PromHList = PromotionBLL.GetInstance().GetTodayAfterEFPromList();

            // FrmMain.RefreshShopSalesByProm: all valid promotions, then the single-item ones priced.
            cfg.G_LstItemCache = ItemBLL.getInstance().GetAllList(cfg.HideCateIds);
            // The item cache is reloaded first so that the new item PJ0001 can be found in it; if
            // it is missing, Find returns null. A sales quantity of 2 builds one detail line from
            // the cached item.
            var line = CommonSales.GetDataBaseByDetail(cfg.G_LstItemCache.Find(p => p.ItemCode == "PJ0001"), new TransferParam { SalesQty = 2 });
            var lines = new List<SalesDetailMaster> { line };
            // Called with a null customer, GetVerifyLstProm gives the currently valid promotions
            // under type 1010. GetLstPromByCondition then narrows them to type 1001, the list that
            // RefreshSingleSkuProm prices from.
            List<PromHMaster> verified = CommonSales.GetVerifyLstProm(null, PromTypeEnum.PromType1010);
            List<SalesDetailMaster> result = null;
            // result is passed by ref and starts null. The assertions read the original line
            // object, which this step changes in place: its price goes from the retail 10 to the
            // promotion's 7.5, and it carries the promotion code.
            CommonSales.RefreshSingleSkuProm(null, lines, CommonSales.GetLstPromByCondition(verified, PromTypeEnum.PromType1001), ref result, null, true);
            Assert.Equal(7.5m, line.SalesPrice);
            Assert.Equal(code, line.PromCode);
        }

        [Fact]
        public void ApprovedFullReductionTakesItsAmountOffOnTheTill()
        {
            var cfg = SysConfig.GetInstance();
            var item = new ItemMaster
            {
                Id = Utils.GuidToStringID(), ItemCode = "PJ0002", ItemName = "满减水", PYCode = "MJS", StoreId = "1",
                CreatedTime = SysConfig.CurrentDateTimeString, RetailPrice = 25m, PurchasePrice = 10m,
                Status = "0", IsStock = 1, MeasureFlag = "P", ItemType = "N", IsPoint = "N", DeductType = "0", ObjectState = DataState.Added
            };
            Assert.True(ItemCommealBLL.GetInstance().SaveItemCommel(new ItemCommealCommMaster
            {
                ItemManage = item, ItemExtMaster = new ItemExtMaster { Id = item.Id, StoreId = "1" }, ItemCommealMaster = new List<ItemCommealMaster>(),
                ItemCopyMaster = new List<ItemCopyMaster>(), ItemimageMaster = new ItemimageMaster(), StockLedgerMaster = new List<StockLedgerMaster>()
            }).IsSuccess);

            // FrmPromEdit: 满减 (F), spend 20 take 2 once, on all items, today all day; 保存 then 审核.
            string code = "FR" + DateTime.Now.ToString("HHmmssfff");
            // A full-reduction header: spend 20, take 2 off, with a multiple of 1, over all items
            // (ReductItemType ALL). Because it covers all items it needs no item rows.
            var prom = new PromHMaster
            {
                Id = Utils.GuidToStringID(), PromCode = code, StoreId = "1", CreatedTime = SysConfig.CurrentDateTimeString, CreatedBy = "1",
                IsUpload = 0, IsDelete = 0, Status = 0, CreatedByAccount = "1001", isCustLapDisc = "0", PromName = "MJ", PromType = "F",
                PromGradeId = "NONE", PromStartDate = DateTime.Today, PromEndDate = DateTime.Today, PromStartTime = "00:00", PromEndTime = "23:59",
                EFMon = 1, EFTue = 1, EFWed = 1, EFThu = 1, EFFri = 1, EFSat = 1, EFSun = 1, promDateType = "W",
                FullAmount = 20m, ReduceAmount = 2m, ReduceMultiple = 1, ReductItemType = "ALL", lstPromItem = new List<PromItemMaster>(),
                lstPromStore = new List<PromStoreMaster> { new PromStoreMaster { Id = Utils.GuidToStringID(), StoreId = "1", IsDelete = 0, IsUpload = 0 } },
                ObjectState = DataState.New
            };
            Assert.True(PromotionBLL.GetInstance().SavePromotion(prom).IsSuccess);
            Assert.True(PromHBLL.GetInstance().Check(code, 1, SysConfig.CurrentDateTimeString, "1", "1001"));
            cfg.PromHList = PromotionBLL.GetInstance().GetTodayAfterEFPromList();

            // FrmMain.RefreshShopSalesByProm: all valid promotions, then the 满减 step on the sale of 25.
            cfg.G_LstItemCache = ItemBLL.getInstance().GetAllList(cfg.HideCateIds);
            var lines = new List<SalesDetailMaster> { CommonSales.GetDataBaseByDetail(cfg.G_LstItemCache.Find(p => p.ItemCode == "PJ0002"), new TransferParam { SalesQty = 1 }) };
            List<PromHMaster> verified = CommonSales.GetVerifyLstProm(null, PromTypeEnum.PromType1010);
            // A single line of 25 reaches the threshold of 20, and with a multiple of 1 the
            // reduction is taken once, so 2 comes off. The reduced amount is read from
            // FullMarkdownAmt on the CommonSales instance, not from the line; the line only
            // records the code.
            CommonSales.RefreshByFullMarkdownProm(null, lines, CommonSales.GetLstPromByCondition(verified, PromTypeEnum.PromType1004));
            Assert.Equal(2m, CommonSales.GetInstance().FullMarkdownAmt);
            Assert.Equal(code, lines[0].PromCode);
        }

        // The store's promotion listing (SysPromBLL.SysProm) of a special price on one item leaves the promotion out once
        // its header is deleted (as a promotion deleted in the cloud comes down), though its item row stays.
        [Fact]
        public void DeletedSingleItemPromotionLeavesTheListing()
        {
            var item = new ItemMaster
            {
                Id = Utils.GuidToStringID(), ItemCode = "PJ0009", ItemName = "删促销水", PYCode = "SCXS", StoreId = "1",
                CreatedTime = SysConfig.CurrentDateTimeString, RetailPrice = 10m, PurchasePrice = 5m,
                Status = "0", IsStock = 1, MeasureFlag = "P", ItemType = "N", IsPoint = "N", DeductType = "0", ObjectState = DataState.Added
            };
            Assert.True(ItemCommealBLL.GetInstance().SaveItemCommel(new ItemCommealCommMaster
            {
                ItemManage = item, ItemExtMaster = new ItemExtMaster { Id = item.Id, StoreId = "1" }, ItemCommealMaster = new List<ItemCommealMaster>(),
                ItemCopyMaster = new List<ItemCopyMaster>(), ItemimageMaster = new ItemimageMaster(), StockLedgerMaster = new List<StockLedgerMaster>()
            }).IsSuccess);
            string code = "PD" + DateTime.Now.ToString("HHmmssfff");
            // The same kind of special-price promotion as in the first test, but it is never
            // approved, because the listing below only needs the saved header and item row.
            Assert.True(PromotionBLL.GetInstance().SavePromotion(new PromHMaster
            {
                Id = Utils.GuidToStringID(), PromCode = code, StoreId = "1", CreatedTime = SysConfig.CurrentDateTimeString, CreatedBy = "1",
                IsUpload = 0, IsDelete = 0, Status = 0, CreatedByAccount = "1001", isCustLapDisc = "0", PromName = "DEL", PromType = "S",
                PromGradeId = "NONE", PromStartDate = DateTime.Today, PromEndDate = DateTime.Today, PromStartTime = "00:00", PromEndTime = "23:59",
                EFMon = 1, EFTue = 1, EFWed = 1, EFThu = 1, EFFri = 1, EFSat = 1, EFSun = 1, promDateType = "W",
                lstPromItem = new List<PromItemMaster> { new PromItemMaster { Id = Utils.GuidToStringID(), PromCode = code, StoreId = "1", ItemType = "SKU",
                    ItemId = item.Id, ItemCode = item.ItemCode, ItemValue = 7.5m, IsUpload = 0, IsDelete = 0, CreatedTime = SysConfig.CurrentDateTimeString } },
                lstPromStore = new List<PromStoreMaster> { new PromStoreMaster { Id = Utils.GuidToStringID(), StoreId = "1", IsDelete = 0, IsUpload = 0 } },
                ObjectState = DataState.New
            }).IsSuccess);
            // SysProm is filtered by this promotion code. The lambda runs the query again on every
            // call, so the same query counts rows in the first result table before and after the
            // delete.
            Func<int> listed = () => SysPromBLL.GetInstance().SysProm("", code, "", "", "", 20, 1).Tables[0].Rows.Count;
            Assert.Equal(1, listed());

            // Delete(code) returns a command that runs through ExecuteSqlTran, which must report
            // true. Once the header is gone the count must fall from 1 to 0.
            Assert.True(SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(new List<DBSQLCommand> { PromHBLL.GetInstance().Delete(code) }));
            Assert.Equal(0, listed());
        }

        // FrmPromEdit: a promotion for one member grade is offered to that grade only, not to a
        // member of a grade whose id it merely contains, nor to a member with no grade.
        [Fact]
        public void GradePromotionIsOfferedToThatGradeOnly()
        {
            var cfg = SysConfig.GetInstance();
            // PromHList is shared by every test in the collection, so the current list is kept and
            // put back in finally, even when an assertion fails.
            List<PromHMaster> before = cfg.PromHList;
            try
            {
                // A single in-memory promotion for grade 12, valid all of today on every weekday.
                // Nothing is saved, so only the customer's grade differs between the calls below.
                cfg.PromHList = new List<PromHMaster> { new PromHMaster { PromCode = "PG1", PromType = "S", PromGradeId = "12",
                    PromStartDate = DateTime.Today, PromEndDate = DateTime.Today, PromStartTime = "00:00", PromEndTime = "23:59",
                    EFMon = 1, EFTue = 1, EFWed = 1, EFThu = 1, EFFri = 1, EFSat = 1, EFSun = 1, promDateType = "W", lstPromItem = new List<PromItemMaster>() } };
                // Counts the promotions offered to a customer with the given grade; a null list
                // counts as 0. Traced cases: "12" matches the grade and gives 1, "1" occurs inside
                // "12" but gives 0, and an empty grade gives 0.
                Func<string, int> offered = grade => CommonSales.GetVerifyLstProm(new CustMaster { id = "pg", gradeId = grade }, PromTypeEnum.PromType1010)?.Count ?? 0;
                Assert.Equal(1, offered("12"));
                Assert.Equal(0, offered("1"));
                Assert.Equal(0, offered(""));
            }
            finally { cfg.PromHList = before; }
        }
    }
}

/*
 * Integration tests for items, stock slips, stocktakes, price adjustments and barcode-scale codes.
 * Each builds its models the way a back-office screen does and saves them through that screen's
 * BLL singleton against the shared POS database. The constructor first loads store and parameter
 * settings into SysConfig as login does, because the sales and stock checks read them from there.
 * AddItem, SaveEdit and OutIn create an item, edit it, and save then approve a stock slip; the
 * facts read stock back through Stock. Item codes use an IS or 807xx prefix so each fact works on
 * its own rows, and any setting a fact changes is put back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>Items, stock documents, price adjustment and barcode-scale codes, through the BLLs the screens call.</summary>
    [Collection("Pos")]
    public class ItemStockTests
    {
        /// <summary>
        /// Store and staff ids are the same value; every row made here uses them.
        /// </summary>
        private const string Store = "1", Staff = "1";

        public ItemStockTests(PosFixture pos)
        {
            // What the login (FrmLogin.InitSysParam) puts into SysConfig for these jobs.
            var sys = SysConfig.GetInstance();
            // SysConfig is process-wide, so these settings stay for every test class in the
            // collection after this constructor runs.
            sys.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            var com = CommonParamBLL.GetInstance().GetModel(INIFile.GetInstance().GetSysINIData());
            // If the stored parameters hold no base or hardware settings, empty objects are used,
            // so code that reads SysConfig still finds an object rather than null.
            sys.G_BaseParamConfig = com.baseParamConfig ?? new BaseParamMaster();
            sys.G_hardwareConfig = com.hardwareConfig ?? new HardwareSettingMaster();
        }

        /// <summary>
        /// Each record gets a fresh GUID-based id, so reruns never collide on keys.
        /// </summary>
        private static string NewId() => Utils.GuidToStringID();

        // FrmAddItem.LocalSave: a new item with its opening stock (and combo parts) in one save.
        private static ItemMaster AddItem(string code, decimal price, decimal initStock = 0, string type = "N",
            string measure = "P", string cateId = null, string unitId = null, string brandId = null,
            params (ItemMaster part, decimal qty)[] parts)
        {
            // The purchase price is half the retail price, and stock is tracked (IsStock 1) only
            // for plain items of type "N". For example, AddItem("IS0004", 4m, 10) gives purchase
            // 2, retail 4 and an opening stock of 10.
            var item = new ItemMaster
            {
                Id = NewId(), ItemCode = code, ItemName = "T" + code, FullName = "T" + code, PYCode = Utils.GetFirstPinyin("T" + code), StoreId = Store,
                CreatedBy = Staff, CreatedTime = SysConfig.CurrentDateTimeString, InitStock = initStock,
                PurchasePrice = price / 2, RetailPrice = price, MinPrice = price, UnitId = unitId, CategoryId = cateId,
                BrandId = brandId, Status = "0", IsStock = type == "N" ? 1 : 0, MeasureFlag = measure, ItemType = type,
                IsPoint = "N", DeductType = "0", ObjectState = DataState.Added
            };
            var commeals = new List<ItemCommealMaster>();
            // Each part becomes a combo row that links the part's item id with the quantity used
            // per combo.
            foreach (var (part, qty) in parts)
            {
                commeals.Add(new ItemCommealMaster
                {
                    Id = NewId(), StoreId = Store, ItemQty = qty, ItemCode = part.ItemCode, ItemName = part.ItemName,
                    ItemId = part.Id, CreatedBy = Staff, CreatedTime = SysConfig.CurrentDateTimeString, ObjectState = DataState.Added
                });
            }
            var stock = new List<StockLedgerMaster>();
            // An opening-stock ledger row of type "I" is written only for a positive quantity, so
            // an item added with the default of 0 has no stock rows.
            if (initStock > 0)
            {
                stock.Add(new StockLedgerMaster
                {
                    Id = NewId(), ItemId = item.Id, ItemCode = code, StoreId = Store, TransDate = Utils.CurrentDateToString,
                    TransTime = Utils.CurrentDateTimeToString, TransType = "I", Qty = initStock, CreatedBy = Staff,
                    CreatedTime = SysConfig.CurrentDateTimeString
                });
            }
            // The item, its ext row, combo rows and opening stock go in one SaveItemCommel call,
            // as the item screen saves them together.
            var result = ItemCommealBLL.GetInstance().SaveItemCommel(new ItemCommealCommMaster
            {
                ItemManage = item, ItemExtMaster = new ItemExtMaster { Id = item.Id, StoreId = Store },
                ItemCommealMaster = commeals, ItemCopyMaster = new List<ItemCopyMaster>(),
                ItemimageMaster = new ItemimageMaster(), StockLedgerMaster = stock
            });
            Assert.True(result.IsSuccess);
            return item;
        }

        /// <summary>
        /// The stock value from ItemBLL is turned into a decimal with DataParse.GetDecimal before
        /// comparing.
        /// </summary>
        private static decimal Stock(string code) => DataParse.GetDecimal(ItemBLL.getInstance().GetItemStock(code));

        [Fact]
        public void NewItemKeepsItsCategoryUnitBrandAndOpeningStock()
        {
            var cate = new CategoryMaster { Id = NewId(), StoreId = Store, CateCode = "IS1", CateName = "蔬菜IS", PId = "0", CreatedBy = Staff };
            Assert.True(CategoryBLL.getInstance().Add(cate).IsSuccess);
            var unit = new UnitsMaster { id = NewId(), storeId = Store, unitCode = "IS1", unitName = "盒IS", createdBy = Staff };
            Assert.True(UnitsBLL.getInstance().Add(unit).IsSuccess);
            var brand = new BrandsMaster { Id = NewId(), StoreId = Store, BrandCode = "IS1", BrandName = "牌IS", CreatedBy = Staff };
            Assert.True(BrandsBLL.getInstance().Add(brand).IsSuccess);

            // A stock of 8 goes in through the ledger row, and the names come back joined from the
            // category, unit and brand tables.
            AddItem("IS0001", 12.5m, 8, cateId: cate.Id, unitId: unit.id, brandId: brand.Id);

            var saved = ItemBLL.getInstance().GetModelByKeyword("IS0001");
            Assert.Equal("蔬菜IS", saved.CateName);
            Assert.Equal("盒IS", saved.UnitName);
            Assert.Equal("牌IS", saved.BrandName);
            Assert.Equal(12.5m, saved.RetailPrice);
            Assert.Equal(8m, Stock("IS0001"));
        }

        [Fact]
        public void CategoryUnitAndBrandCodesMustBeUnique()
        {
            var cate = new CategoryMaster { Id = NewId(), StoreId = Store, CateCode = "IS2", CateName = "类IS2", PId = "0" };
            Assert.True(CategoryBLL.getInstance().Add(cate).IsSuccess);
            // Only the id and name change, so the category is refused for its repeated code.
            cate.Id = NewId(); cate.CateName = "类IS2b";
            Assert.Equal("类别编码已存在", CategoryBLL.getInstance().Add(cate).ErrorMessage);

            var unit = new UnitsMaster { id = NewId(), storeId = Store, unitCode = "IS2", unitName = "件IS2" };
            Assert.True(UnitsBLL.getInstance().Add(unit).IsSuccess);
            // Here the code changes but the name does not, and the unit is refused for its
            // repeated name.
            unit.id = NewId(); unit.unitCode = "IS2b";
            Assert.Equal("单位名称[件IS2]已经存在.", UnitsBLL.getInstance().Add(unit).ErrorMessage);

            var brand = new BrandsMaster { Id = NewId(), StoreId = Store, BrandCode = "IS2", BrandName = "牌IS2" };
            Assert.True(BrandsBLL.getInstance().Add(brand).IsSuccess);
            // The brand keeps its code and gets a new name, and it is refused for the code.
            brand.Id = NewId(); brand.BrandName = "牌IS2b";
            Assert.Equal("该品牌编号已经存在，请重新填写", BrandsBLL.getInstance().Add(brand).ErrorMessage);
        }

        // FrmDiscriptionEdit.Save on an item read back from the list: the changes and its extra barcodes.
        private static bool SaveEdit(string code, Action<ItemMaster> change, params ItemMultiCodeMaster[] codes)
        {
            // The item is read back from the database, marked Modified with the editor's update
            // fields, and then changed. Empty combo and stock lists mean only the item row and the
            // given barcodes are saved.
            var model = ItemBLL.getInstance().GetModelByKeyword(code);
            model.ObjectState = DataState.Modified;
            model.LastUpdateBy = Staff;
            model.LastUpdateTime = SysConfig.CurrentDateTimeString;
            change(model);
            return ItemCommealBLL.GetInstance().SaveItemCommel(new ItemCommealCommMaster
            {
                ItemManage = model, ItemExtMaster = new ItemExtMaster { Id = model.Id, StoreId = Store },
                ItemCommealMaster = new List<ItemCommealMaster>(), ItemCopyMaster = new List<ItemCopyMaster>(),
                ItemimageMaster = new ItemimageMaster(), StockLedgerMaster = new List<StockLedgerMaster>(),
                ItemMultiCodeMaster = new List<ItemMultiCodeMaster>(codes)
            }).IsSuccess;
        }

        [Fact]
        public void EditedItemTakesNewPriceAndExtraBarcodes()
        {
            var item = AddItem("IS0003", 5m);
            // A barcode in the New state is inserted, and the item can then be found by it; the
            // same object set to Deleted and saved again removes it.
            var other = new ItemMultiCodeMaster { ObjectState = DataState.New, OtherCode = "IS0003X", Id = NewId(), StoreId = Store, CreatedBy = Staff };

            Assert.True(SaveEdit("IS0003", m => m.RetailPrice = 6.5m, other));
            var found = ItemBLL.getInstance().GetModelByMultiCode("IS0003X", string.Empty);
            Assert.Equal(item.Id, found.Id);
            Assert.Equal(6.5m, found.RetailPrice);

            other.ObjectState = DataState.Deleted;
            Assert.True(SaveEdit("IS0003", m => { }, other));
            Assert.Null(ItemBLL.getInstance().GetModelByMultiCode("IS0003X", string.Empty));
        }

        // FrmSTKOutInHEdit: save the slip, then approve it; only approval moves the stock.
        private static void OutIn(string code, string type, params (ItemMaster item, decimal qty)[] lines)
        {
            // The header and every line are in the Add state. A line's amount is its quantity
            // times the purchase price, for example 5 × 2 = 10 for IS0004.
            var head = new STKOutInHMaster
            {
                ObjectState = DataState.Add, Id = NewId(), OutInCode = code, StoreId = Store, StoreCode = Store,
                OutInDate = Utils.CurrentDateToString, CreatedBy = Staff, CreatedTime = SysConfig.CurrentDateTimeString, OutInType = type
            };
            var details = new List<STKOutInDetailMaster>();
            foreach (var (item, qty) in lines)
            {
                details.Add(new STKOutInDetailMaster
                {
                    ObjectState = DataState.Add, Id = NewId(), ItemId = item.Id, ItemCode = item.ItemCode, ItemName = item.ItemName,
                    ItemType = item.ItemType, Qty = qty, Price = item.PurchasePrice, TTLAmt = qty * item.PurchasePrice,
                    StoreId = Store, StoreCode = Store, CreatedBy = Staff, CreatedTime = SysConfig.CurrentDateTimeString
                });
            }
            var comm = new STKOutInCommMaster { STKOutInHMaster = head, STKOutInDetailList = details };
            // Only the first line's item is checked for an unchanged stock between save and
            // approval.
            decimal before = Stock(lines[0].item.ItemCode);
            Assert.True(STKOutInCommBLL.GetInstance().SaveSTKOutIn(comm).IsSuccess);
            Assert.Equal(0, STKOutInHBLL.GetInstance().CurrentStatus(code));
            Assert.Equal(before, Stock(lines[0].item.ItemCode));
            // Approval reuses the same header and lines, with status 1 and the approver set first;
            // after it, the slip's status reads 1.
            head.Status = 1; head.AprrovedBy = Staff; head.AprrovedTime = Utils.CurrentDateTimeToString;
            Assert.True(STKOutInCommBLL.GetInstance().SaveAprroved(comm).IsSuccess);
            Assert.Equal(1, STKOutInHBLL.GetInstance().CurrentStatus(code));
        }

        [Fact]
        public void ApprovedStockInRaisesStockAndStockOutLowersIt()
        {
            var item = AddItem("IS0004", 4m, 10);
            OutIn("ISIN0004", "IN", (item, 5m));
            // The opening 10 plus 5 in gives 15; taking 3 out then leaves 12.
            Assert.Equal(15m, Stock("IS0004"));
            OutIn("ISOUT0004", "OUT", (item, 3m));
            Assert.Equal(12m, Stock("IS0004"));
        }

        [Fact]
        public void StockOutOfAComboTakesItsPartsStock()
        {
            var cup = AddItem("IS0005A", 2m, 20);
            var lid = AddItem("IS0005B", 1m, 20);
            // A type "G" item is added with IsStock 0 and two parts: 2 cups and 1 lid per combo.
            var combo = AddItem("IS0005G", 3m, type: "G", parts: new[] { (cup, 2m), (lid, 1m) });
            Assert.Equal(2, ItemCommealBLL.GetInstance().ItemCommeal(combo.Id).Count);

            OutIn("ISOUT0005", "OUT", (combo, 3m));

            // Three combos out take 3 × 2 = 6 cups and 3 × 1 = 3 lids, leaving 20 − 6 = 14 and 20
            // − 3 = 17.
            Assert.Equal(14m, Stock("IS0005A"));
            Assert.Equal(17m, Stock("IS0005B"));
        }

        // FrmAddItem's 保存 of a combo (组合商品) whose loaded item was flagged multi-package: each part is saved once, as a part.
        [Fact]
        public void ComboFlaggedAsMultiPackageSavesEachPartOnce()
        {
            var cup = AddItem("IS0005M", 2m);
            var combo = new ItemMaster
            {
                Id = NewId(), ItemCode = "IS0005N", ItemName = "TIS0005N", FullName = "TIS0005N", PYCode = "T", StoreId = Store, CreatedBy = Staff,
                CreatedTime = SysConfig.CurrentDateTimeString, RetailPrice = 3m, Status = "0", MeasureFlag = "P", ItemType = "G",
                IsPoint = "N", DeductType = "0", IsMultiPackage = 1, ObjectState = DataState.Added
            };
            var part = new ItemCommealMaster { Id = NewId(), StoreId = Store, ItemQty = 2m, ItemCode = cup.ItemCode, ItemId = cup.Id, ObjectState = DataState.Added };
            Assert.True(ItemCommealBLL.GetInstance().SaveItemCommel(new ItemCommealCommMaster
            {
                ItemManage = combo, ItemExtMaster = new ItemExtMaster { Id = combo.Id, StoreId = Store },
                ItemCommealMaster = new List<ItemCommealMaster> { part }, ItemCopyMaster = new List<ItemCopyMaster>(),
                ItemimageMaster = new ItemimageMaster(), StockLedgerMaster = new List<StockLedgerMaster>()
            }).IsSuccess);
            // Assert.Single requires exactly one stored part row for the combo, and it must point
            // at the cup.
            Assert.Equal(cup.Id, Assert.Single(ItemCommealBLL.GetInstance().ItemCommeal(combo.Id)).ItemId);
        }

        // CommonSales.CompareAllQty, the pay key's check where negative stock is not allowed: a plain
        // item sold beyond its stock is refused.
        [Fact]
        public void PlainItemSoldBeyondItsStockIsRefusedWhereNegativeStockIsNotAllowed()
        {
            var item = AddItem("IS0012", 5m, 2);
            // IsDiscount is set before the sale line is built from the item, as the till sees it.
            item.IsDiscount = "Y";
            var line = CommonSales.GetDataBaseByDetail(item, new TransferParam { SalesQty = 3 });
            var cfg = SysConfig.GetInstance().G_BaseParamConfig;
            bool allow = cfg.NeStockAllowSales;
            // The setting is turned off only for this check and restored in finally, because
            // SysConfig is shared with every other test.
            cfg.NeStockAllowSales = false;
            try
            {
                // With a stock of 2 and 3 sold, the check fails and its message names the item
                // code.
                Assert.False(CommonSales.CompareAllQty(new List<SalesDetailMaster> { line }, true, out string msg));
                Assert.Contains("IS0012", msg);
            }
            finally { cfg.NeStockAllowSales = allow; }
        }

        // 收款 on a fresh store (the settings the login reads from the upgrade's rows): an item with no stock received sells.
        [Fact]
        public void FreshStoreSellsAnItemWithNoStock()
        {
            var item = AddItem("IS0015", 5m);
            item.IsDiscount = "Y";
            var line = CommonSales.GetDataBaseByDetail(item, new TransferParam { SalesQty = 1 });
            // The item has no stock rows, and under the settings loaded in the constructor the
            // check passes; msg is shown if it does not.
            Assert.True(CommonSales.CompareAllQty(new List<SalesDetailMaster> { line }, true, out string msg), msg);
        }

        // FrmSTKTakeList.btnApprove_Click: approval posts each line's counted-minus-book quantity.
        [Fact]
        public void ApprovedStocktakePostsTheDifferences()
        {
            var more = AddItem("IS0006A", 3m, 10);
            var less = AddItem("IS0006B", 3m, 10);
            var same = AddItem("IS0006C", 3m, 10);
            var take = new STKTakeMaster
            {
                ObjectState = DataState.Add, Id = NewId(), STKNo = "ISPD0006", StoreId = Store, StoreCode = Store,
                STKDate = Utils.CurrentDateToString, CreatedBy = Staff, CreatedTime = SysConfig.CurrentDateTimeString
            };
            var lines = new List<STKDetailMaster>();
            // The book quantity is 10 for each item, and the counts are 12, 7 and 10, which give
            // differences of +2, −3 and 0.
            foreach (var (item, counted) in new[] { (more, 12m), (less, 7m), (same, 10m) })
            {
                lines.Add(new STKDetailMaster
                {
                    Id = NewId(), StoreId = Store, StoreCode = Store, ItemId = item.Id, ItemCode = item.ItemCode,
                    ItemName = item.ItemName, STKQty = counted, ImageQty = 10m, RetailPrice = 3m, CreatedBy = Staff,
                    CreatedTime = SysConfig.CurrentDateTimeString
                });
            }
            Assert.True(STKTakeCommBLL.GetInstance().SaveSTKTake(new STKTakeCommMaster { STKTakeMaster = take, STKDetailList = lines }).IsSuccess);

            take.STKStatus = 1; take.AprrovedBy = Staff; take.AprrovedTime = SysConfig.CurrentDateTimeString;
            // The approval uses the lines as read back from the database, not the list that was
            // saved.
            var saved = STKDetailBLL.GetInstance().GetSTKDetailItem(take.Id, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            Assert.True(STKTakeCommBLL.GetInstance().SaveAprroved(new STKTakeCommMaster { STKTakeMaster = take, STKDetailList = saved }).IsSuccess);

            Assert.Equal(1, STKTakeBLL.GetInstance().CurrentStatus("ISPD0006"));
            Assert.Equal(12m, Stock("IS0006A"));
            Assert.Equal(7m, Stock("IS0006B"));
            // Each stock ends at the counted quantity: 10 + 2 = 12, 10 − 3 = 7, and 10 + 0 = 10.
            Assert.Equal(10m, Stock("IS0006C"));
        }

        // FrmAdjustEdit: a saved adjustment changes nothing until it takes effect.
        [Fact]
        public void PriceAdjustmentChangesThePriceOnlyWhenItTakesEffect()
        {
            var item = AddItem("IS0007", 20m);
            // Fields names the price column to change, and the line asks for the retail price to
            // go from 20 to 18.
            var head = new AdjustPriceHMaster
            {
                ObjectState = DataState.ADD, Id = NewId(), AdjPNo = "ISTJ0007", AdjPType = "RP", CreatedBy = Staff,
                CreatedTime = SysConfig.CurrentDateTimeString, AdjPStatuts = "0", StoreId = Store,
                AdjPDate = DateTime.Now.ToString("yyyy-MM-dd"), HandleBy = Staff, Fields = "RetailPrice"
            };
            var line = new AdjustPriceDetailMaster
            {
                ObjectState = DataState.ADD, Id = NewId(), ItemId = item.Id, ItemCode = item.ItemCode, ItemName = item.ItemName,
                StoreId = Store, RetailPrice = 20m, OrgPrice1 = 20m, NewPrice1 = 18m, IsDelete = "0", CreatedBy = Staff,
                CreatedTime = SysConfig.CurrentDateTimeString
            };
            var comm = new AdjustPriceCommealMaster
            {
                AdjustPriceHMaster = head, listAdjustPriceDetail = new List<AdjustPriceDetailMaster> { line },
                AdjustPriceStoreMaster = new AdjustPriceStoreMaster { Id = NewId(), AdjPId = head.Id, StoreId = Store, ApplyStoreId = Store, CreatedBy = Staff }
            };
            // Saving alone stores the adjustment and leaves the item at 20.
            Assert.True(AdjustPriceCommealBLL.GetInstance().SaveAdjust(comm).IsSuccess);
            Assert.Equal(20m, ItemBLL.getInstance().GetModelByKeyword("IS0007").RetailPrice);

            head.AdjPStatuts = "1"; head.ApproedBy = Staff; head.ApproedDate = Utils.CurrentDateTimeToString;
            // Take, with the header's status set to "1" and the store's trade type, writes the new
            // price of 18.
            Assert.True(AdjustPriceCommealBLL.GetInstance().Take(comm, SysConfig.GetInstance().G_StoreInfo.TradeType).IsSuccess);
            Assert.Equal(18m, ItemBLL.getInstance().GetModelByKeyword("IS0007").RetailPrice);
        }

        // FrmBarCodeList.btnSaveTm_Click saves the barcode-scale layout; the login reads it back.
        [Fact]
        public void BarcodeScaleSettingsSurviveARestart()
        {
            try
            {
                // The layout is written through the same save the barcode screen uses and then
                // read back through the parameter model the login builds.
                SaveScaleSettings("22", "FFWWWWWNNNNNC", 10, 100, "1");
                var read = CommonParamBLL.GetInstance().GetModel(INIFile.GetInstance().GetSysINIData()).hardwareConfig;
                Assert.Equal("22", read.LinkElecPrefixItem);
                Assert.Equal("FFWWWWWNNNNNC", read.LinkElecBarRule);
                Assert.Equal(10, read.LinkElecJEPlace);
                Assert.Equal(100, read.LinkElecZLPlace);
                Assert.Equal("1", read.LinkElecDiscount);
            }
            finally
            {
                // The finally block writes a fixed layout back (prefix 21, amount layout, places
                // 100 and 1000, discount off) rather than the values read before the test.
                SaveScaleSettings("21", "FFWWWWWEEEEEC", 100, 1000, "0");
            }
        }

        private static void SaveScaleSettings(string prefix, string rule, int amountPlace, int weightPlace, string discount)
        {
            // The saved settings are loaded first, so fields this helper does not set keep their
            // stored values.
            var hw = HardwareSettingBLL.GetInstance().GetElecSettingModel();
            hw.LinkElecPrefixItem = prefix;
            hw.LinkElecBarRule = rule;
            // Both the place value and its S counterpart get the same number.
            hw.LinkElecJEPlace = hw.LinkElecJEPlaceS = amountPlace;
            hw.LinkElecZLPlace = hw.LinkElecZLPlaceS = weightPlace;
            hw.LinkElecDiscount = discount;
            // The other scale options are switched off, with rounding set to 2 and a multiplier of
            // 1, so the saved row depends only on the arguments.
            hw.LinkDownSpecialPrice = hw.LinkUsePcsDecimal = hw.LinkElecNsPrice = hw.LinkElecCustPrice = "0";
            hw.LinkUseBarCodeAmt = hw.Link18UseAmtQty = hw.Link18UsePriceQty = hw.LinkUseItemPrice = "0";
            hw.LinkElecPrcRound = 2;
            hw.LinkElecJeMult = 1;
            hw.LastUpdateBy = Staff;
            Assert.True(HardwareSettingBLL.GetInstance().SaveElecSettingMaster(hw, Store).IsSuccess);
        }

        // FrmMain.btnSearchKey_Click: the 5 item digits of a scale code find the weighed item by its code.
        [Fact]
        public void ScaleCodeFindsOnlyAnActiveWeighedItem()
        {
            // Measure flag "Z" makes the item weighed, and its code is the 5 digits a scale code
            // carries.
            var item = AddItem("80731", 16m, measure: "Z");
            Assert.Equal(item.Id, ItemBLL.getInstance().GetModelByKeywordOne("80731", SysConfig.GetInstance().HideCateIds, null).Id);

            // Setting Status to "1" through an edit makes the lookup return null, so only items
            // with status "0" are found.
            Assert.True(SaveEdit("80731", m => m.Status = "1"));
            Assert.Null(ItemBLL.getInstance().GetModelByKeywordOne("80731", SysConfig.GetInstance().HideCateIds, null));
        }

        // FrmInventoryIssue.DrasariaXiafa: an item's prices go to the stock-take device in whole cents.
        [Fact]
        public void StockTakeDeviceRecordCarriesThePriceInCents()
        {
            // Prices are given as decimal strings and converted to whole cents: 19.99 becomes 1999
            // and 0.29 becomes 29.
            var plu = new PLUS { No = "80732", Code = "80732", Name = "T80732", Cost = "0", Price = 19.99m.ToString(), Discounts = 0.29m.ToString(), Inventory = "0" }.ConvertStruct();
            Assert.Equal(1999u, plu.price_out);
            Assert.Equal(29u, plu.price_vip);
        }

        // FrmBarCodeList's 条码秤下载 (BarCodeAll cuts a name to 15 characters) packs each item for the scale; a name
        // longer than the scale's 32-byte field goes in cut to the field.
        [Fact]
        public void ScaleItemWithALongNameGoesToTheScaleCutToItsField()
        {
            var plu = new PLU { Num = 1, Code = "80733", Name = "鲜切牛肉鲜切牛肉鲜切牛肉鲜切牛" }.Convert2Struct();
            // The expected bytes are the name in Encoding.Default, taken up to 32 bytes, the size
            // of the scale's name field.
            Assert.Equal(System.Text.Encoding.Default.GetBytes("鲜切牛肉鲜切牛肉鲜切牛肉鲜切牛").Take(32), plu.Name);
        }

        // CommonSales.CalcScanSKUByElecBar: the figures read from a scale code make the sale line, by layout.
        [Theory]
        [InlineData("FFWWWWWEEEEEC", 5.0, 12.5, null, 2.5, 5.0)]      // amount only: quantity = amount / price
        [InlineData("FFWWWWWEEEEEC", 0.0, 9.9, null, 1.0, 9.9)]       // no shelf price: one piece at the amount
        [InlineData("FFWWWWWNNNNNC", 5.0, null, 1.5, 1.5, 5.0)]       // weight only
        [InlineData("FFWWWWWNNNNNEEEEEC", 5.0, 7.8, 1.2, 1.2, 5.0)]   // weight and amount as read
        public void ScaleCodeFiguresMakeTheSaleLine(string rule, double price, double? amount, double? weight, double qty, double salesPrice)
        {
            // The rule and the discount flag are static settings; they are restored in finally
            // before the asserts run, so a failing assert cannot leave them changed.
            string oldRule = SysConfig.ElecBarRule, oldDiscount = SysConfig.LinkElecDiscount;
            SysConfig.ElecBarRule = rule;
            SysConfig.LinkElecDiscount = "0";
            // InlineData cannot hold decimals, so the figures arrive as doubles and are cast here.
            var item = new ItemMaster { Id = NewId(), ItemCode = "80799", ItemName = "秤", RetailPrice = (decimal)price };
            var line = new SalesDetailMaster { ItemId = item.Id, RetailPrice = item.RetailPrice, SalesPrice = item.RetailPrice };

            try
            {
                CommonSales.CalcScanSKUByElecBar(item, line, (decimal?)amount, (decimal?)weight);
            }
            finally
            {
                SysConfig.ElecBarRule = oldRule;
                SysConfig.LinkElecDiscount = oldDiscount;
            }

            Assert.True(line.ElecBarItem);
            Assert.Equal((decimal)qty, line.SalesQty);
            Assert.Equal((decimal)salesPrice, line.SalesPrice);
            // The amount read from the code is kept as the original amount. In the
            // weight-and-amount row it stays 7.8, even though 1.2 × 5 = 6.
            if (amount.HasValue) Assert.Equal((decimal)amount, line.ElecBarOrgSalesAmt);
        }
    }
}

/*
 * Tests that items saved through the item and category business layers come back from the item
 * list with their vendor name and category code, that they can be found by category code, and that
 * a weighed item's category is offered for scale barcodes. The constructor loads the store and
 * parameter settings into the SysConfig singleton. The helpers create a category and then an item
 * inside it before each query runs, so every test builds its own rows with distinct codes.
 */
using System.Collections.Generic;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>Item lists whose joined vendor/category values must not be hidden by empty item or category columns.</summary>
    [Collection("Pos")]
    public class ShadowTests
    {
        /// <summary>
        /// Store "1" is the standalone store's id; every row created here is stamped with it, and
        /// staff "1" is recorded as creator.
        /// </summary>
        private const string Store = "1", Staff = "1";

        public ShadowTests(PosFixture pos)
        {
            var sys = SysConfig.GetInstance();
            sys.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            var com = CommonParamBLL.GetInstance().GetModel(INIFile.GetInstance().GetSysINIData());
            // When the parameter model lacks either section, an empty settings object is set
            // instead, so later reads of G_BaseParamConfig or G_hardwareConfig find an object
            // rather than null.
            sys.G_BaseParamConfig = com.baseParamConfig ?? new BaseParamMaster();
            sys.G_hardwareConfig = com.hardwareConfig ?? new HardwareSettingMaster();
        }

        // FrmAddItem.LocalSave of a plain item in a category, from a vendor.
        private static ItemMaster AddItem(string code, string measure, string cateId, string vendorId)
        {
            var item = new ItemMaster
            {
                Id = Utils.GuidToStringID(), ItemCode = code, ItemName = "T" + code, FullName = "T" + code, PYCode = Utils.GetFirstPinyin("T" + code), StoreId = Store,
                CreatedBy = Staff, CreatedTime = SysConfig.CurrentDateTimeString, PurchasePrice = 1m, RetailPrice = 2m, MinPrice = 2m,
                CategoryId = cateId, VendorId = vendorId, Status = "0", IsStock = 1, MeasureFlag = measure, ItemType = "N",
                IsPoint = "N", DeductType = "0", ObjectState = DataState.Added
            };
            // The save takes the item with an extension row and empty child lists; the empty
            // StockLedgerMaster list means the item starts with no booked stock.
            Assert.True(ItemCommealBLL.GetInstance().SaveItemCommel(new ItemCommealCommMaster
            {
                ItemManage = item, ItemExtMaster = new ItemExtMaster { Id = item.Id, StoreId = Store },
                ItemCommealMaster = new List<ItemCommealMaster>(), ItemCopyMaster = new List<ItemCopyMaster>(),
                ItemimageMaster = new ItemimageMaster(), StockLedgerMaster = new List<StockLedgerMaster>()
            }).IsSuccess);
            return item;
        }

        private static CategoryMaster AddCate(string code)
        {
            var cate = new CategoryMaster { Id = Utils.GuidToStringID(), StoreId = Store, CateCode = code, CateName = "类" + code, PId = "0", CreatedBy = Staff };
            Assert.True(CategoryBLL.getInstance().Add(cate).IsSuccess);
            return cate;
        }

        [Fact]
        public void ItemListShowsTheVendorAndFindsTheItemByCategoryCode()
        {
            var cate = AddCate("SH1");
            var vendor = new VendorMaster { Id = Utils.GuidToStringID(), StoreId = Store, VendorCode = "SH1", VendorName = "供SH1", CreatedBy = Staff };
            Assert.True(VendorBLL.getInstance().Add(vendor).IsSuccess);
            AddItem("SH0001", "P", cate.Id, vendor.Id);

            // FrmDiscriptionList.BindData: keyword search, then the category filter.
            var row = Assert.Single(ItemBLL.getInstance().GetResultMoudle("SH0001", "", "", 20, 1).Data);
            Assert.Equal("供SH1", row.VendorName);
            Assert.Equal("SH1", row.CateCode);
            // The second query passes the category code SH1 with the filter kind 类别 and an empty
            // keyword.
            Assert.Contains(ItemBLL.getInstance().GetResultMoudle("", "SH1", "类别", 20, 1).Data, i => i.ItemCode == "SH0001");
        }

        [Fact]
        public void ScaleBarcodeListOffersTheCategoriesOfWeighedItems()
        {
            var cate = AddCate("SH2");
            // Measure flag Z and the five-character code SH002 are what qualify this item for the
            // scale list; the vendor is left null.
            AddItem("SH002", "Z", cate.Id, null);

            // FrmBarCodeList: categories of 5-digit weighed items that are on sale.
            Assert.Contains(CategoryBLL.getInstance().GetTakeWeightCates(string.Empty, null), c => c.Id == cate.Id);
        }
    }
}

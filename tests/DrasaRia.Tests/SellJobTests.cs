using System.Collections.Generic;
using DrasaRia.Common;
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
    /// Selling on the touch main screen (FrmMain): items made in the item editor, the item cache and
    /// the till status the login sets up, then lines built as CommonSales builds them.
    /// </summary>
    [Collection("Pos")]
    public class SellJobTests
    {
        public SellJobTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            cfg.SalesMode = true;
        }

        // FrmAddItem.LocalSave of a plain item: no bar code or style code of its own.
        private static void SaveItem(string code, string name, decimal price, string cateId)
        {
            var item = new ItemMaster
            {
                Id = Utils.GuidToStringID(), ItemCode = code, ItemName = name, PYCode = Utils.GetFirstPinyin(name), StoreId = "1",
                CreatedTime = SysConfig.CurrentDateTimeString, RetailPrice = price, PurchasePrice = price / 2, CategoryId = cateId,
                Status = "0", IsStock = 1, MeasureFlag = "P", ItemType = "N", IsPoint = "N", DeductType = "0", ObjectState = DataState.Added
            };
            Assert.True(ItemCommealBLL.GetInstance().SaveItemCommel(new ItemCommealCommMaster
            {
                ItemManage = item, ItemExtMaster = new ItemExtMaster { Id = item.Id, StoreId = "1" }, ItemCommealMaster = new List<ItemCommealMaster>(),
                ItemCopyMaster = new List<ItemCopyMaster>(), ItemimageMaster = new ItemimageMaster(), StockLedgerMaster = new List<StockLedgerMaster>()
            }).IsSuccess);
        }

        [Fact]
        public void EditorItemsSellAtRetailFromTheCache()
        {
            var cfg = SysConfig.GetInstance();
            var cate = new CategoryMaster { Id = Utils.GuidToStringID(), StoreId = "1", CateCode = "SJ1", CateName = "饮料SJ", PId = "0" };
            Assert.True(CategoryBLL.getInstance().Add(cate).IsSuccess);
            SaveItem("SJ0001", "可乐", 3.5m, cate.Id);
            SaveItem("SJ0002", "雪碧", 4m, cate.Id);

            // Login: the item cache (FrmLogin), then the till status saved in the ini (0) on FrmMain's ucCustomer.
            cfg.G_LstItemCache = ItemBLL.getInstance().GetAllList(cfg.HideCateIds);
            new ucCustomer().SetControlSalesStatus((SalesStatusEnum)0);
            Assert.Equal(SalesStatusEnum.NormalSales, cfg.G_SalesStatusEnum);

            // FrmMain.searchItemByCateOrCache: the category tile and the typed code read the cache.
            Assert.Equal(2, cfg.G_LstItemCache.FindAll(p => p.CatCode != null && p.CatCode.StartsWith("SJ1")).Count);
            ItemMaster cola = cfg.G_LstItemCache.Find(p => p.BarCode.IndexOf("SJ0001") > -1 || p.GroupBarCode.IndexOf("SJ0001") > -1);
            ItemMaster sprite = cfg.G_LstItemCache.Find(p => p.PYCode == "XB");

            // ScanSKU: a priced item is no zero-price item in retail; its line goes to the second display.
            Assert.True(CommonFormSet.PriceIsZero(cola, null, out bool zero));
            Assert.False(zero);
            var lines = new List<SalesDetailMaster>
            {
                CommonSales.GetDataBaseByDetail(cola, new TransferParam { SalesQty = 3 }),
                CommonSales.GetDataBaseByDetail(sprite, new TransferParam { SalesQty = 1 }),
            };
            cfg.ComPrintDjStr.DjStrOverlay(lines[0], "0");
            Assert.Equal(3.5m, lines[0].SalesPrice);
            Assert.Equal(14.5m, CommonSales.GetShopSalesAmt(lines, out _));
        }

        [Fact]
        public void PlusAcceptsAnOrdinaryLine()
        {
            // FrmMain's 加 checks the selected line before it raises its quantity.
            var item = new ItemMaster { Id = Utils.GuidToStringID(), ItemCode = "SJ0003", ItemName = "矿泉水", RetailPrice = 2m, MeasureFlag = "P", UnPrice = "0", UnQuantity = "0", ItemType = "N" };
            SalesDetailMaster line = CommonSales.GetDataBaseByDetail(item, new TransferParam { SalesQty = 1 });
            Assert.True(CommonSales.CheckCurrentItem(out string error, line, "数量", BtnOperateType.Add), error);
        }

        [Fact]
        public void ComboRowPlusRaisesAPickedItemShownAsOne()
        {
            // FrmItemComboGroup: a picked item of a group of 3 that may repeat shows 1 until its + is pressed.
            var cola = new ItemComBo { groupId = "G1", itemName = "可乐", retailPrice = 2m, mustNum = 3, canDuplicate = 1, sCombo = "1" };
            var row = new UCComboRow(new List<ItemComBo> { cola });
            row.SetDataSource(cola);
            typeof(UCComboRow).GetMethod("BtnAddClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(row, new object[] { row, System.EventArgs.Empty });
            Assert.Equal(2m, cola.salesQty);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// Items from the back office: the item editor FrmSpecificationItemEdit as 商品资料's 新增 opens it
    /// (a code and a name typed, the first variant row added, checked and saved through its BLL, then
    /// cleared as 续录 clears it), then the saved item opened again as the list's 编辑 opens it.
    /// </summary>
    [Collection("Pos")]
    public class ItemJobTests
    {
        public ItemJobTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
        }

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void NewItemFromTheEditorSavesEnabledAndOpensAgainForEdit()
        {
            using (var form = new FrmSpecificationItemEdit((FrmSpecificationItemList)null))
            {
                Field<TextBox>(form, "txtSpuCode").Text = "IJ0001";
                Field<TextBox>(form, "txtSpuName").Text = "ItemJob";
                form.AddItemSku(true);
                Assert.True(form.Verify());
                Assert.True(form.Save());
                // 续录 clears the editor for the next item (ClearText reads the button's Tag).
                form.ClearText();
                Assert.Equal(string.Empty, Field<TextBox>(form, "txtSpuCode").Text);
            }
            var item = ItemBLL.getInstance().GetModelByMultiCode("IJ0001", string.Empty);
            Assert.NotNull(item);
            // 商品类型 and 计价方式 untouched: each group's first choice, 单品 and 普通.
            Assert.Equal("N", item.ItemType);
            Assert.Equal("P", item.MeasureFlag);
            Assert.Equal("0", item.Status);
            Assert.Equal("1", item.IsEnjoyVIPPrice);

            var spu = ItemSpuBLL.GetInstance().GetResultMoudle("IJ0001", string.Empty, string.Empty, 10, 1).Data.Find(p => p.SpuCode == "IJ0001");
            using (var edit = new FrmSpecificationItemEdit(spu, 1, false))
            {
                Assert.Equal("ItemJob", Field<TextBox>(edit, "txtSpuName").Text);
            }
        }

        // 编辑 of a combo item (type G, as a download stores it), saved without touching its type, keeps type G.
        [Fact]
        public void ComboItemSavedFromTheEditorKeepsItsType()
        {
            using (var form = new FrmSpecificationItemEdit((FrmSpecificationItemList)null))
            {
                Field<TextBox>(form, "txtSpuCode").Text = "IJ0002";
                Field<TextBox>(form, "txtSpuName").Text = "ItemJobG";
                form.AddItemSku(true);
                Assert.True(form.Save());
            }
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("UPDATE POS_ItemSpu SET ItemType='G' WHERE SpuCode='IJ0002'; UPDATE POS_Item SET ItemType='G' WHERE SpuCode='IJ0002'");
            var spu = ItemSpuBLL.GetInstance().GetResultMoudle("IJ0002", string.Empty, string.Empty, 10, 1).Data.Find(p => p.SpuCode == "IJ0002");
            using (var edit = new FrmSpecificationItemEdit(spu, 1, false))
            {
                Assert.True(edit.Verify());
                Assert.True(edit.Save());
            }
            Assert.Equal("G", ItemBLL.getInstance().GetModelByMultiCode("IJ0002", string.Empty).ItemType);
        }

        // 支付方式列表 (FrmPaymentList): the grid's panel ends where the pager's panel begins, so its last rows and
        // scrollbar are not hidden under the pager.
        [Fact]
        public void PaymentListGridEndsAboveItsPager()
        {
            using (var form = new FrmPaymentList())
            {
                form.PerformLayout();
                Assert.True(Field<Panel>(form, "panel2").Bottom <= Field<Panel>(form, "panel3").Top);
            }
        }

        // 商品库信息列表 (FrmImportItem): the library its grid lists (Loads), the system brand its constructor reads and
        // gives every item, and a ticked library row saved to POS_Item through ItemBLL.SaveItem as 确定 builds it.
        [Fact]
        public void ItemLibraryRowIsImportedUnderTheSystemBrand()
        {
            ItemDBMaster row;
            string brandId;
            using (var form = new FrmImportItem())
            {
                Assert.NotNull(form.BrandsMaster);
                brandId = form.BrandsMaster.Id;
                form.Loads();
                row = Field<DataGridView>(form, "dgvItem").DataSource is List<ItemDBMaster> rows && rows.Count > 0 ? rows[0] : null;
            }
            Assert.NotNull(row);
            var item = new ItemMaster
            {
                Id = Utils.GuidToStringID(), ItemCode = "IL" + row.ItemCode.Substring(2), ItemName = row.ItemName, FullName = row.ItemName,
                PYCode = row.PYCode, PurchasePrice = row.PurchasePrice, RetailPrice = row.RetailPrice, VipPrice1 = row.RetailPrice,
                StoreId = "1", Status = "0", ItemType = "N", MeasureFlag = "P", IsDiscount = "Y", IsPoint = "N", DeductType = "N",
                IsStock = 1, BrandId = brandId, CreatedTime = SysConfig.CurrentDateTimeString
            };
            Assert.True(ItemBLL.getInstance().SaveItem(new List<ItemMaster> { item }, new List<ItemimageMaster>()));
            var saved = ItemBLL.getInstance().GetModelByKeyword(item.ItemCode);
            Assert.Equal(row.RetailPrice, saved.RetailPrice);
            Assert.Equal("默认品牌", saved.BrandName);
        }

        // 商品尺码 (FrmSizeGroup): a new group saved in the Add state is stored, and renaming it (Update) changes that
        // row instead of inserting a second one.
        [Fact]
        public void SizeGroupIsAddedAndRenamed()
        {
            var group = new SpecsGroupMaster { ObjectState = DataState.Add, Id = Utils.GuidToStringID(), GroupName = "IJSize", SpecsType = "SZ", StoreId = "1" };
            Assert.True(SpecsGroupBLL.GetInstance().Save(group).IsSuccess);
            Assert.Equal("IJSize", SpecsGroupBLL.GetInstance().GetModel(group.Id).GroupName);
            group.ObjectState = DataState.Update;
            group.GroupName = "IJSize2";
            Assert.True(SpecsGroupBLL.GetInstance().Save(group).IsSuccess);
            Assert.Equal("IJSize2", SpecsGroupBLL.GetInstance().GetModel(group.Id).GroupName);
            Assert.Single(SpecsGroupBLL.GetInstance().GetResultMoudle("SZ", "IJSize", 100, 1).Data);
        }

        // 新增服装商品 (FrmAddClorthesNew) saves a new style (CreateClothing) with its colour/size rows through
        // SpuCommealBLL; the clothing edit (FrmItemclothesEdit, Modify) then adds a row in the Insert state.
        [Fact]
        public void ClothingStyleIsSavedWithItsColourSizeRowsAndGetsANewRowOnEdit()
        {
            var spu = new ItemSpuMaster { Id = Utils.GuidToStringID(), StoreId = "1", SpuCode = "IJCL1", SpuName = "IJShirt", ObjectState = DataState.CreateClothing };
            ItemMaster Sku(string color, string size) => new ItemMaster
            {
                Id = Utils.GuidToStringID(), SpuId = spu.Id, SpuCode = spu.SpuCode, ItemCode = spu.SpuCode + color + size, ItemName = spu.SpuName,
                Color = color, Size = size, PYCode = "IJSHIRT", RetailPrice = 20m, StoreId = "1", Status = "0", ItemType = "N", MeasureFlag = "P", ObjectState = DataState.Insert
            };
            var first = Sku("Red", "L");
            var master = new SpuCommealMaster { SpuMaster = spu, ItemMaster = new List<ItemMaster> { first }, StockLedgerMaster = new List<StockLedgerMaster>(), itemExtMaster = new List<ItemExtMaster>() };
            Assert.True(SpuCommealBLL.GetInstance().Save(master).IsSuccess);
            var saved = ItemBLL.getInstance().GetModelByMultiCode("IJCL1RedL", string.Empty);
            Assert.Equal("Red", saved.Color);
            Assert.Equal("L", saved.Size);

            spu.ObjectState = DataState.Modify;
            first.ObjectState = DataState.Unchanged;
            master.ItemMaster = new List<ItemMaster> { first, Sku("Red", "M") };
            Assert.True(SpuCommealBLL.GetInstance().Save(master).IsSuccess);
            Assert.NotNull(ItemBLL.getInstance().GetModelByMultiCode("IJCL1RedL", string.Empty));
            Assert.Equal("M", ItemBLL.getInstance().GetModelByMultiCode("IJCL1RedM", string.Empty).Size);
        }

        // 服装商品 新增 (FrmItemclothesEdit) of a branch store with the 货号 rule on (prefix KS, 6 long, from 1): two colours
        // by two sizes give the rows KS0001 to KS0004; each row asked the same stored maximum, so all four got KS0001.
        [Fact]
        public void ClothingRowsGetTheNextSelfNumberEach()
        {
            var cfg = SysConfig.GetInstance();
            var api = DrasaRia.API.APICommonData.GetInstance();
            var rule = cfg.G_SelfNumConfig;
            string sysCode = cfg.G_StoreInfo.StoreSysCode, version = cfg.G_StoreInfo.StoreVersionType, user = api.userId;
            try
            {
                cfg.G_SelfNumConfig = new DrasaRia.SysManage.Entity.SelfNumMaster { IsUsedSelfNumSetting = "1", SelfNumPrefix = "self", SelfNumPrefixVal = "KS", SelfNumLength = "6", SelfNumStartNum = "1", SelfNumStep = "1" };
                cfg.G_StoreInfo.StoreSysCode = "S0001";
                cfg.G_StoreInfo.StoreVersionType = "FilialeSys";
                api.userId = "1";
                cfg.ColorStr = "86,152,87"; // the skin colour FrmMain sets
                using (var form = new FrmItemclothesEdit(null))
                {
                    Field<CheckBox>(form, "chbIsColorSize").Checked = false;
                    Field<TextBox>(form, "txtSelfNum").Text = string.Empty;
                    Field<TextBox>(form, "txtSpuCode").Text = "IJSN";
                    Field<TextBox>(form, "txtColorGroup").Text = "红,蓝";
                    Field<TextBox>(form, "txtSizeGroup").Text = "S,M";
                    form.ListColor = new List<SpecsMaster> { new SpecsMaster { SpecsCode = "01", SpecsName = "红" }, new SpecsMaster { SpecsCode = "02", SpecsName = "蓝" } };
                    form.ListSize = new List<SpecsMaster> { new SpecsMaster { SpecsCode = "S", SpecsName = "S" }, new SpecsMaster { SpecsCode = "M", SpecsName = "M" } };
                    form.produceColorSize();
                    Assert.Equal(new[] { "KS0001", "KS0002", "KS0003", "KS0004" }, form.listColorSize.Select(p => p.SelfNum));
                }
            }
            finally
            {
                cfg.G_SelfNumConfig = rule;
                cfg.G_StoreInfo.StoreSysCode = sysCode;
                cfg.G_StoreInfo.StoreVersionType = version;
                api.userId = user;
            }
        }

        // 大包装: FrmAddItem's + opens FrmAddPackingItem (which saves the pack item), then the item's 保存 saves the
        // item; with the till's item cache on (as login fills it), both codes are then found in the cache FrmMain scans.
        [Fact]
        public void PackItemFromTheEditorIsInTheTillCacheBesideItsItem()
        {
            var cfg = SysConfig.GetInstance();
            cfg.CacheSearchItem = true;
            cfg.G_LstItemCache = ItemBLL.getInstance().GetAllList(cfg.HideCateIds);
            try
            {
                List<ItemMaster> packs;
                using (var pack = new FrmAddPackingItem("IJCola", string.Empty))
                {
                    Field<TextBox>(pack, "txtItemCode").Text = "IJPK02";
                    Field<TextBox>(pack, "txtItemName").Text = "IJColaBox";
                    Field<TextBox>(pack, "txtQty").Text = "12";
                    Field<TextBox>(pack, "txtPurchasePrice").Text = "24";
                    Field<TextBox>(pack, "txtRetailPrice").Text = "36";
                    Field<TextBox>(pack, "txtVip").Text = "36";
                    Field<TextBox>(pack, "txtWholePrice1").Text = "36";
                    Assert.True(pack.Verify());
                    Assert.True(pack.LocalSave());
                    packs = pack.ReturnItemList;
                }
                using (var form = new FrmAddItem())
                {
                    packs.ForEach(m => { m.Pid = Utils.GuidToStringID(); m.Qty = m.SalesQty; form.lstItems.Add(m); });
                    Field<TextBox>(form, "txtItemCode").Text = "IJPK01";
                    Field<TextBox>(form, "txtItemName").Text = "IJCola";
                    Field<TextBox>(form, "txtPurchasePrice").Text = "2";
                    Field<TextBox>(form, "txtRetailPrice").Text = "3.5";
                    Assert.True(form.Verify());
                    Assert.True(form.Save("N", out _));
                }
                Assert.Equal(3.5m, cfg.G_LstItemCache.Single(p => p.ItemCode == "IJPK01").RetailPrice);
                Assert.Equal(36m, cfg.G_LstItemCache.Single(p => p.ItemCode == "IJPK02").RetailPrice);
            }
            finally
            {
                cfg.CacheSearchItem = false;
            }
        }

        // 大包装's code by the 商品类别编号 rule with no prefix value: a category code of letters goes on from the
        // category's highest code, and gives no code a saved item already has.
        [Fact]
        public void PackItemCodeByALetterCategoryFollowsItsHighestCode()
        {
            var cfg = SysConfig.GetInstance();
            var rule = cfg.G_ItemCodeConfig;
            var cate = new CategoryMaster { Id = Utils.GuidToStringID(), StoreId = "1", CateCode = "QX", CateName = "类QX", PId = "0" };
            Assert.True(CategoryBLL.getInstance().Add(cate).IsSuccess);
            var next = typeof(FrmAddPackingItem).GetMethod("GetLocalCodeNoWeight", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                cfg.G_ItemCodeConfig = new DrasaRia.SysManage.Entity.ItemCodeMaster { IsUsedSetting = "1", ItemCodePrefix = "cate", ItemCodePrefixVal = "", ItemCodeLength = "8", ItemCodeStartNum = "1", ItemCodeStep = "1" };
                using (var pack = new FrmAddPackingItem("IJQX", string.Empty))
                {
                    pack.categoryMaster = cate;
                    Field<TextBox>(pack, "txtItemCode").Text = (string)next.Invoke(pack, null);
                    Field<TextBox>(pack, "txtItemName").Text = "IJQXBox";
                    Field<TextBox>(pack, "txtQty").Text = "6";
                    Field<TextBox>(pack, "txtRetailPrice").Text = "12";
                    Assert.True(pack.Verify());
                    Assert.True(pack.LocalSave());
                    pack.categoryMaster = cate;
                    Assert.Equal("QX000002", next.Invoke(pack, null));
                }
            }
            finally
            {
                cfg.G_ItemCodeConfig = rule;
            }
        }
    }
}

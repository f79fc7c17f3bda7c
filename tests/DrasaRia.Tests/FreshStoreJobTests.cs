using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// What a fresh standalone store holds for the jobs its first screens reach: the rows
    /// POS_Init_Rows.sql and the upgrade seed, and the images the code opens without a check.
    /// </summary>
    [Collection("Pos")]
    public class FreshStoreJobTests
    {
        public FreshStoreJobTests(PosFixture pos) { }

        [Fact]
        public void FreshStoreOffersTheBackOffice()
        {
            // FrmMain shows 管理后台 only on a Standard store.
            Assert.Equal(StoreVersionInfo.Standard, StoreBLL.GetInstance().GetSysStore().StoreVersion);
        }

        [Fact]
        public void AdministratorHoldsTheRightsTheTillAndBackOfficeCheck()
        {
            StaffMaster admin = StaffBLL.GetInstance().GetModelListByLogin().Single(p => p.StaffCode == "1001");
            // 收款, 改数量/减数量, 整单取消, 取回挂单, 进货, 盘点, 库存查询, 商品管理, 管理后台.
            Assert.True(admin.CreateSales && admin.AbridgedQuantity && admin.BulkCancel && admin.TakeBackBills && admin.PurchaseGoods
                && admin.StockTake && admin.StockQuery && admin.ItemManage && admin.SysManage);
            Assert.Equal(1, admin.IsMangePerm);
            // The 1000+ codes forbid (禁止单品删除, 挂单): none is seeded.
            Assert.False(admin.CutQuantity || admin.ProhibitBills);
        }

        [Fact]
        public void EveryBackOfficeEntryOpensAScreenOfTheProgram()
        {
            var menu = MenuItemBLL.GetInstance().GetAllModelList();
            var tops = menu.Where(p => p.MainMenuCode == "0").ToList();
            Assert.NotEmpty(tops);
            Assert.All(tops, top => Assert.Contains(menu, p => p.MainMenuCode == top.MenuCode));
            // FrmSys.btnMenu_Click: Assembly.CreateInstance(MenuClass) of the program, which needs a
            // public constructor without parameters (a params one does not do).
            Assembly program = typeof(FrmSys).Assembly;
            foreach (MenuItemMaster entry in menu.Where(p => p.MainMenuCode != "0"))
            {
                Type type = program.GetType(entry.MenuClass);
                Assert.True(type != null && typeof(Form).IsAssignableFrom(type), entry.MenuClass);
                Assert.True(type.GetConstructor(Type.EmptyTypes) != null, entry.MenuClass);
            }
        }

        [Fact]
        public void BackOfficeItemListShowsTheItemsOfTheTill()
        {
            // 商品资料 (5301) as FrmSys creates it lists POS_Item, where the till's 新增商品 and the library import save.
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("INSERT INTO POS_Item(Id,StoreId,ItemCode,ItemName,Status,IsDelete,IsUpload) VALUES('FS5301','1','FS5301','FS5301','0',0,0);", null);
            try
            {
                MenuItemMaster entry = MenuItemBLL.GetInstance().GetAllModelList().Single(p => p.MenuCode == "5301");
                using (var form = (DrasaRia.ItemManageUI.FrmDiscriptionList)typeof(FrmSys).Assembly.CreateInstance(entry.MenuClass))
                {
                    form.LoadData("FS5301", null, null);
                    var grid = (DataGridView)form.Controls.Find("dgvItem", true).Single();
                    Assert.Contains((System.Collections.Generic.IEnumerable<ItemMaster>)grid.DataSource, p => p.ItemCode == "FS5301");
                }
            }
            finally
            {
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("DELETE FROM POS_Item WHERE Id='FS5301'", null);
            }
        }

        [Fact]
        public void AnAuthorisedStaffSeesTheBackOfficeOfHisManagementCodes()
        {
            // FrmSys.InitMainMenu for a staff who authorised himself: entries whose code, or whose
            // top entry's code, his ManageList holds.
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("INSERT INTO POS_Staff(Id,StoreId,StaffCode,StaffName,Password,StaffTypeNo,CashierCommission,Disabled,IsSys,IsDelete,IsUpload) "
                + "VALUES('ST37','1','3701','店长','x','A','01,53,1010',0,0,0,0);", null);
            try
            {
                StaffMaster staff = StaffBLL.GetInstance().GetModelByStaffCode("3701");
                Assert.Equal(new[] { "53" }, staff.ManageList);
                var shown = MenuItemBLL.GetInstance().GetAllModelList().Where(p => staff.ManageList.Contains(p.MenuCode) || staff.ManageList.Contains(p.MainMenuCode)).ToList();
                Assert.Contains(shown, p => p.MenuClass == "DrasaRia.ItemManageUI.FrmPaymentList");
                Assert.All(shown, p => Assert.StartsWith("53", p.MenuCode));
            }
            finally
            {
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("DELETE FROM POS_Staff WHERE Id='ST37'", null);
            }
        }

        [Fact]
        public void CashGivesTheTillItsCurrencySymbol()
        {
            // FrmLogin.LoaPaySymbol takes SysConfig.paySymbol from the RB row; the sales rows paint it.
            PaymentMaster cash = PaymentBLL.GetInstance().GetIncomeOutList().Single(p => p.PayCode == "RB");
            Assert.Equal("¥", cash.paySymbol);
            Assert.Contains(PaymentBLL.GetInstance().GetModelListEnable(), p => p.PayCode == "RB");
        }

        [Fact]
        public void DefaultTemplatesHoldTheRowsThePrintCodeReads()
        {
            // As the login loads them; the sales ticket then formats its rows with the sale's values.
            PTemplateManager.GetInstance().InitTemplate(new[] { "S0", "H0", "C0", "B0" });
            var sales = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            foreach (string key in new[] { "TICKETNAME", "TOPLOGO", "TITLE", "SHOPNAME", "MEALNO", "SHOPNO", "CASHIERNAME", "CASHIERNO", "SALESNO", "POSID",
                "TABLENO", "TABLENAME", "TICKETNO", "SERIALNO", "CREATEDTIME", "TITLENAME", "TITLEQTY", "TITLEPRICE", "TITLEAMT", "BOTTOMLOGO", "FOOTER" })
            {
                Assert.True(sales.ContainsKey(key), key);
            }
            Assert.Equal("现金:4.00", string.Format(sales["PAY"].Content, "现金", "4.00"));
            Assert.Equal("找零:6.00", string.Format(sales["CHANGE"].Content, "6.00"));
            Assert.Equal("收银员:1001(管理员)", string.Format(PTemplateManager.GetInstance().dictHandoverTemplate["CASHIER"].Content, "1001", "管理员"));
            Assert.True(PTemplateManager.GetInstance().dictChargeTemplate.ContainsKey("CHARGE"));
            Assert.True(PTemplateManager.GetInstance().dictTimecardTemplate.ContainsKey("BUYAMT"));
        }

        [Fact]
        public void LabelTemplatesPlaceTheirFieldsApart()
        {
            // The label prints (标签打印's L0, the scale screen's pre-package L100) draw a text row in its
            // X/Y box and draw no row of another type as text.
            var label = PrintTpl.GetInstance().GetMapTplFromDB("L0");
            Assert.Equal(new[] { 0m, 16m, 32m, 48m }, new[] { "SHOPNAME", "COMMODITYNAME", "PRICE", "BARCODE" }.Select(k => label[k].Y));
            var prepack = PrintTpl.GetInstance().GetMapTplFromDB("L100");
            Assert.Equal((int)TICKETCONTENTTYPE.Text, prepack["COMMODITYNAME"].ContentType);
            // 数量/金额 print a title and a value on two lines, above the barcode.
            Assert.True(prepack["TOTAL"].Y >= prepack["WEIGHT"].Y + prepack["WEIGHT"].HeightPercent && prepack["WEIGHT"].HeightPercent >= 30);
            Assert.True(prepack["BARCODE"].Y >= prepack["TOTAL"].Y + prepack["TOTAL"].HeightPercent);
        }

        [Fact]
        public void HardwareSettingsSavedOnTheGuideAreReadBack()
        {
            HardwareSettingMaster saved = HardwareSettingBLL.GetInstance().GetElecSettingModel();
            // The barcode-scale screen sets its rule list from this value (null threw there).
            Assert.Equal("FFWWWWWEEEEEC", saved.LinkElecBarRule);
            try
            {
                // FrmGuideHard.SaveHard: the drawer and the customer display at 9600 baud.
                HardwareSettingMaster hw = HardwareSettingBLL.GetInstance().GetElecSettingModel();
                hw.LinkCashBox = true;
                hw.LinkCustScreen = true;
                hw.LinkCustScreenBaudRate = 9600;
                Assert.True(HardwareSettingBLL.GetInstance().SaveHWSettingMaster(hw).IsSuccess);
                HardwareSettingMaster read = HardwareSettingBLL.GetInstance().GetElecSettingModel();
                Assert.True(read.LinkCashBox && read.LinkCustScreen);
                Assert.Equal(9600, read.LinkCustScreenBaudRate);
            }
            finally
            {
                HardwareSettingBLL.GetInstance().SaveHWSettingMaster(saved);
            }
        }

        [Fact]
        public void ShelfLabelSizeSavedOnTheDesignPageIsPrintedAfterARestart()
        {
            // 标签打印's 价签 prints T0 at the size CommonPrintItem.GetTagSetting gives from the label settings the login reads.
            MethodInfo tagSize = typeof(DrasaRia.SysManageUI.CommonPrintItem).GetMethod("GetTagSetting", BindingFlags.NonPublic | BindingFlags.Static);
            Func<decimal[]> printed = () =>
            {
                SysConfig.GetInstance().G_LabelConfig = CommonParamBLL.GetInstance().GetModel(SysConfig.GetInstance().SysINIData).labelConfig;
                PTemplateManager.GetInstance().SetTemplate("T0");
                var tag = (DrasaRia.SysManageUI.TagSetting)tagSize.Invoke(null, new object[] { false, PTemplateManager.GetInstance().dictTagTemplate });
                return new[] { tag.Width, tag.Height };
            };
            LabelSettingMaster before = SysConfig.GetInstance().G_LabelConfig;
            LabelSettingMaster saved = LabelSettingBLL.GetInstance().GetLabelSetingModel();
            try
            {
                Assert.Equal(new[] { 75m, 40m }, printed());
                // FrmTagLabelSetting.btnSavePageSetting_Click with 货架标签 60 x 40.
                LabelSettingMaster label = LabelSettingBLL.GetInstance().GetLabelSetingModel();
                label.TagLabelWidth = 60;
                Assert.True(LabelSettingBLL.GetInstance().SaveLabelSetting(label, "Tag").IsSuccess);
                Assert.Equal(new[] { 60m, 40m }, printed());
            }
            finally
            {
                LabelSettingBLL.GetInstance().SaveLabelSetting(saved, "Tag");
                SysConfig.GetInstance().G_LabelConfig = before;
            }
        }

        [Fact]
        public void TheUpgradeGivesAFreshStoreItsNoCodeItemAndDefaultColourSizeGroups()
        {
            // FrmMain.btnNoCode_Click sells through this item; it stands on the store's system unit, category,
            // brand and vendor, the defaults FrmAddPackingItem.Verify requires.
            ItemMaster noCode = ItemBLL.getInstance().GetModelByKeyword("999999999");
            Assert.Equal("无码商品", noCode.ItemName);
            Assert.Equal(UnitsBLL.getInstance().GetSystemUnit().id, noCode.UnitId);
            Assert.Equal(CategoryBLL.getInstance().GetSysCategory().Id, noCode.CategoryId);
            Assert.Equal(BrandsBLL.getInstance().GetSysVendor().Id, noCode.BrandId);
            Assert.Equal(VendorBLL.getInstance().GetSystemVendor().Id, noCode.VendorId);
            // Like the items the till makes itself (FrmAddPackingItem) it may sell past zero stock (IsDiscount N).
            Assert.Equal("N", noCode.IsDiscount);
            // FrmChooseColorSize offers the colour groups with their colours (a clothing item takes one).
            SpecsGroupMaster colour = SpecsGroupBLL.GetInstance().GetResultMoudle("CL", string.Empty, 10000, 1).Data.Single(p => p.GroupName == "默认颜色组");
            Assert.Contains(SpecsBLL.GetInstance().GetSpecs(colour.Id, "CL"), p => p.SpecsName == "均色");
            // The upgrade runs on every start and adds them once.
            Assert.True(SysUpDataBLL.GetInstance().SysUpData("1", SysConfig.POSId, "", true).IsSuccess);
            Assert.Equal(1L, Convert.ToInt64(SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar("SELECT count(1) FROM POS_Item WHERE ItemCode='999999999'", null)));
            Assert.Equal(1L, Convert.ToInt64(SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar("SELECT count(1) FROM POS_SpecsGroup WHERE GroupName='默认尺码组'", null)));
        }

        [Theory]
        [InlineData("icon/Backend/bgClose.ico")]
        [InlineData("Img/LogoImage/login_mainlogo.png")]
        [InlineData("Img/LogoImage/fshpxx_mainlogo.png")]
        public void ImagesTheScreensOpenWithoutACheckShipBesideTheProgram(string file)
        {
            // FrmSys.InitTab, FrmLogin's Shown handler and FrmFreshMain load these by path.
            using (Image image = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)))
            {
                Assert.True(image.Width > 0);
            }
        }
    }
}

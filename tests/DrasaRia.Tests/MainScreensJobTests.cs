using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using DrasaRia.Common;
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
    public class MainScreensJobTests
    {
        public MainScreensJobTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            if (cfg.G_StoreInfo == null) cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
        }

        private static void Insert(string sql, params object[] values)
        {
            var ps = new SQLiteParameter[values.Length];
            for (int i = 0; i < values.Length; i++) ps[i] = new SQLiteParameter("@p" + i, values[i]);
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql, ps);
        }

        // What the login loads for FrmAutoMain (self-service).
        private static SysConfig SelfServiceSettings()
        {
            var cfg = SysConfig.GetInstance();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_CustPointConfig = pm.custPointConfig;
            cfg.G_SalesStatusEnum = SalesStatusEnum.NormalSales;
            // The store's settings the login loads (the screen's pay download reads them on its own thread).
            if (cfg.G_StoreConfig == null) cfg.G_StoreConfig = StoreConfigBLL.GetInstance().GetModelById(cfg.G_StoreInfo.Id) ?? new StoreConfigMaster();
            return cfg;
        }

        private static object Call(FrmTable form, string method, params object[] args)
        {
            return typeof(FrmTable).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        // A waiting box prepared with its message (FrmWaiting.PrepareWaitingBox) still shows it after the box's tick; the
        // tick wrote the box's empty wait text over it.
        [Fact]
        public void APreparedWaitingBoxKeepsItsMessageAfterATick()
        {
            using (var box = new FrmWaiting())
            {
                var message = box.Controls.Find("labMessage", true).Single();
                box.PrepareWaitingBox("正在上传,请稍等...");
                box.timer1.Stop();
                typeof(FrmWaiting).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { null, System.EventArgs.Empty });
                Assert.Equal("正在上传,请稍等...", message.Text);
            }
        }

        // FrmTable as the table list runs it: a table opened for 2 with two items, changed to a free
        // table, its order taken back from the new table, then the table cleared (FrmMsMain.DeleteTable).
        [Fact]
        public void ATableOrderMovesToAFreeTableAndIsTakenBackThere()
        {
            string store = SysConfig.GetInstance().G_StoreInfo.Id;
            Insert("INSERT INTO pos_store_area (id, areaCode, areaName, storeId, isDelete, lineNo) VALUES ('mtArea', 'MA', '大厅MT', @p0, 0, 1)", store);
            Insert("INSERT INTO pos_store_table (id, StoreId, areaId, tableCode, tableName, personNum, lineNo, status, isDisable, isDelete) VALUES ('mt1', @p0, 'mtArea', 'MT1', '1号桌MT', 4, 1, 0, 0, 0), ('mt2', @p0, 'mtArea', 'MT2', '2号桌MT', 4, 2, 0, 0, 0)", store);
            List<StoreTable> tables = StoreTabelBLL.GetInstance().GetList(null, 1000, 1);
            StoreTable first = tables.Single(p => p.tableCode == "MT1"), second = tables.Single(p => p.tableCode == "MT2");
            var lines = new List<SalesDetailMaster>
            {
                new SalesDetailMaster { ItemId = "mtTea", ItemName = "奶茶", SalesQty = 1, SalesPrice = 12 },
                new SalesDetailMaster { ItemId = "mtCoffee", ItemName = "咖啡", SalesQty = 1, SalesPrice = 15 },
            };

            using (var form = new FrmTable(new TransferParam { ActionType = ActionTypes.取单 }))
            {
                Assert.True((bool)Call(form, "SaveTable", first, 2, "", lines));
                typeof(FrmTable).GetField("moveSales", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Call(form, "GetTableSales", "MT1"));
                Call(form, "MoveTable", second, null);

                Assert.Null(Call(form, "GetTableSales", "MT1"));
                var moved = (SalesCommonMaster)Call(form, "GetTableSales", "MT2");
                Assert.Equal(2, moved.EatNumber);
                Assert.Equal("mt2", moved.tableId);
                Assert.Equal(27m, moved.lstSalesDetail.Sum(p => p.SalesAmt));

                Assert.True(TableExtBLL.GetInstance().DeleteByTableId(second.id).IsSuccess);
                Assert.Null(Call(form, "GetTableSales", "MT2"));
            }
        }

        // FrmAutoMain (self-service) as the login opens it: a scale label (FFWWWWWEEEEEC, prefix 20) scanned by code is
        // added at the label's amount in the till's normal status (the screen names it SaleStatus_Draft), and the cart
        // total its pay opens on (ShopTTLSalesAmt) is that amount.
        [Fact]
        public void SelfServiceScreenAddsAScaleLabelAtItsAmount()
        {
            var cfg = SelfServiceSettings();
            Insert("INSERT INTO POS_Item (id, StoreId, ItemCode, ItemName, RetailPrice, PurchasePrice, Status, MeasureFlag, ItemType, IsStock, IsDelete, IsSys) VALUES ('msAuto1', @p0, '90451', '称重香蕉', 10, 5, '0', 'Z', '0', 0, 0, 0)", cfg.G_StoreInfo.Id);
            string rule = SysConfig.ElecBarRule, prefix = SysConfig.ElecPrefixItem;
            SysConfig.ElecBarRule = "FFWWWWWEEEEEC";
            SysConfig.ElecPrefixItem = "20";
            try
            {
                using (var form = new FrmAutoMain())
                {
                    typeof(FrmAutoMain).GetMethod("FrmAutoMain_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, System.EventArgs.Empty });
                    typeof(FrmAutoMain).GetMethod("ScanSKU", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null).Invoke(form, new object[] { "2090451012507" });

                    var list = (UCAutoNewItemList)typeof(FrmAutoMain).GetField("ucAutoItemList1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    SalesDetailMaster line = Assert.Single(list.SalesItemList);
                    Assert.Equal(1.25m, line.SalesQty);
                    Assert.Equal(12.5m, list.ShopTTLSalesAmt);
                }
            }
            finally
            {
                SysConfig.ElecBarRule = rule;
                SysConfig.ElecPrefixItem = prefix;
            }
        }

        // 输入条码 on FrmAutoMain: an item scanned (the scanner hook's BarCodeEvent) while the code entry dialog is open
        // is not added; the dialog is then left with 返回, so the cart stays empty.
        [Fact]
        public void SelfServiceScanWhileTheCodeEntryIsOpenAddsNothing()
        {
            var cfg = SelfServiceSettings();
            Insert("INSERT INTO POS_Item (id, StoreId, ItemCode, ItemName, RetailPrice, PurchasePrice, Status, MeasureFlag, ItemType, IsStock, IsDelete, IsSys) VALUES ('msAuto2', @p0, 'MSAUTO2', '矿泉水', 2, 1, '0', 'P', '0', 0, 0, 0)", cfg.G_StoreInfo.Id);
            using (var form = new FrmAutoMain())
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                typeof(FrmAutoMain).GetMethod("FrmAutoMain_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, System.EventArgs.Empty });
                timer.Tick += (s, e) =>
                {
                    var entry = System.Windows.Forms.Application.OpenForms.OfType<FrmInputItemCode>().FirstOrDefault();
                    if (entry == null) return;
                    timer.Stop();
                    typeof(FrmAutoMain).GetMethod("BarCode_BarCodeEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new BardCodeHooK.BarCodes { BarCode = "MSAUTO2", IsValid = true } });
                    entry.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                };
                timer.Start();
                typeof(FrmAutoMain).GetMethod("pnlInput_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, System.EventArgs.Empty });

                var list = (UCAutoNewItemList)typeof(FrmAutoMain).GetField("ucAutoItemList1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Empty(list.SalesItemList);
            }
        }

        // 改数量 on the grid till (FrmGridMain) straight after login, before any data transfer: its load gives the quantity
        // and price dialog (FrmDiscountDetail) the store's extra charges, so the dialog opens.
        [Fact]
        public void GridTillOpensTheQuantityDialogStraightAfterLogin()
        {
            var cfg = SysConfig.GetInstance();
            cfg.SysINIData = INIFile.GetInstance().GetSysINIData();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_uiConfig = UISettingBLL.GetInstance().GetUIParamSetting();
            cfg.G_SalesStatusEnum = SalesStatusEnum.NormalSales;
            cfg.LstStoreDicItem = null; // as the login leaves it
            BaseForm.SalesMode = true;
            using (var form = new FrmGridMain())
            {
                typeof(FrmGridMain).GetMethod("FrmGridMain_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, System.EventArgs.Empty });
                var line = new SalesDetailMaster { ItemName = "改数量GM", MeasureFlag = "P", RetailPrice = 10, SalesPrice = 10, ShopSalesPrice = 10, SalesQty = 1, SalesAmt = 10 };
                using (var dlg = new FrmDiscountDetail("修改商品数量，单价-改数量GM", 10m, 10m, 10m, 1m, true, line, CommonSales.GetAuthority("1001", "Qty", false)))
                {
                    Assert.Equal("修改商品数量，单价-改数量GM", dlg.Controls.Find("lblTitle", true).Single().Text);
                }
            }
        }

        // 人工称重 (FrmScMainExt): a category tile shows its items of type 2 at no price; the item cache the screen sells
        // from keeps their price.
        [Fact]
        public void ManualWeighingCategoryTileLeavesTheCachedPriceOfATypeTwoItem()
        {
            var cfg = SysConfig.GetInstance();
            var shown = ManualWeighingSearch("MSC2", "MSSC2", "卤牛肉", "2", false, new string[0]);
            Assert.Equal(0m, shown.Single(p => p.ItemCode == "MSSC2").RetailPrice);
            Assert.Equal(40m, cfg.G_LstItemCache.Single(p => p.ItemCode == "MSSC2").RetailPrice);
        }

        // 人工称重's keyword search with two hidden categories (商品设置's 隐藏类别, HideCateIds): it lists the items of the
        // other categories; each hidden id kept only the items of its own, so the list was empty.
        [Fact]
        public void ManualWeighingSearchWithTwoHiddenCategoriesListsTheOthersItems()
        {
            var shown = ManualWeighingSearch("MSC3", "MSSC3", "白切鸡", "0", true, new[] { "'msHide1','msHide2'" });
            Assert.Contains(shown, p => p.ItemCode == "MSSC3");
        }

        /// <summary>
        /// FrmScMainExt's item list after SearchItemByCateOrCache: an item itemCode of a new category cateCode, the
        /// screen built as FrmMainLoad builds it, then the search as a category tile or the keyword box runs it.
        /// </summary>
        private List<ItemMaster> ManualWeighingSearch(string cateCode, string itemCode, string itemName, string itemType, bool cacheSearch, string[] hiddenCateIds)
        {
            var cfg = SysConfig.GetInstance();
            cfg.SysINIData = INIFile.GetInstance().GetSysINIData();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_uiConfig = UISettingBLL.GetInstance().GetUIParamSetting();
            var cate = new CategoryMaster { Id = Utils.GuidToStringID(), StoreId = "1", CateCode = cateCode, CateName = "熟食" + cateCode, PId = "0" };
            Assert.True(CategoryBLL.getInstance().Add(cate).IsSuccess);
            Insert("INSERT INTO POS_Item (id, StoreId, ItemCode, ItemName, RetailPrice, PurchasePrice, Status, MeasureFlag, ItemType, IsStock, IsDelete, IsSys, CategoryId) VALUES (@p2, @p0, @p3, @p4, 40, 20, '0', 'Z', @p5, 0, 0, 0, @p1)",
                cfg.G_StoreInfo.Id, cate.Id, itemCode.ToLower(), itemCode, itemName, itemType);
            var form = new FrmScMainExt(); // it loads the item cache
            try
            {
                // Other cases insert items without a category (the program gives every item one).
                cfg.G_LstItemCache.RemoveAll(p => p.CateCode == null);
                // The item grids and the category menu as FrmMainLoad builds them, then the search (btnTopMenu_Click passes
                // the tile's code, the keyword box its text and the hidden categories).
                foreach (string build in new[] { "ShowItemList", "ShowItemListKeyboard", "ShowTopMenuList" })
                    typeof(FrmScMainExt).GetMethod(build, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                typeof(FrmScMainExt).GetMethod("SearchItemByCateOrCache", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { cacheSearch, cateCode, hiddenCateIds });
                return (List<ItemMaster>)typeof(FrmScMainExt).GetProperty("RightItemList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            }
            finally
            {
                // The screen's handlers on the till's shared events go with it.
                foreach (var h in new[] { (typeof(CommonSales), "ClearPosSales", "ClearPosSales"), (typeof(CommonSales), "RefreshSalesByPromEvent", "RefreshSalesByProm"),
                    (typeof(CommonSales), "RefreshSalesBySpecial", "RefreshSalesBySpecial"), (typeof(CommonSales), "RefreshShowStock", "RefreshShowStock"),
                    (typeof(CommonFormSet), "RefreshParamSet", "ComRefreshParamSet"), (typeof(CommonFormSet), "RefreshItem", "ComRefreshItem") })
                {
                    var ev = h.Item1.GetEvent(h.Item2);
                    ev.RemoveEventHandler(null, System.Delegate.CreateDelegate(ev.EventHandlerType, form, h.Item3));
                }
                form.Dispose();
            }
        }

        // FrmAutoMainOne (the one-screen self-service) with 连续合并 (MergeItem "1"): a second item, unlike the row
        // shown last, is added as a line of its own.
        [Fact]
        public void OneScreenSelfServiceAddsADifferentItemInContinuousMerge()
        {
            var cfg = SysConfig.GetInstance();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_SalesStatusEnum = SalesStatusEnum.NormalSales;
            if (cfg.G_StoreConfig == null) cfg.G_StoreConfig = StoreConfigBLL.GetInstance().GetModelById(cfg.G_StoreInfo.Id) ?? new StoreConfigMaster();
            Insert("INSERT INTO POS_Item (id, StoreId, ItemCode, ItemName, RetailPrice, PurchasePrice, Status, MeasureFlag, ItemType, IsStock, IsDelete, IsSys) VALUES ('msOne1', @p0, 'MSONE1', '矿泉水', 2, 1, '0', 'P', '0', 0, 0, 0), ('msOne2', @p0, 'MSONE2', '面包', 5, 3, '0', 'P', '0', 0, 0, 0)", cfg.G_StoreInfo.Id);
            string merge = cfg.SysINIData.MergeItem;
            cfg.SysINIData.MergeItem = "1";
            try
            {
                using (var form = new FrmAutoMainOne())
                {
                    typeof(FrmAutoMainOne).GetMethod("FrmAutoMainOne_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, System.EventArgs.Empty });
                    var scan = typeof(FrmAutoMainOne).GetMethod("ScanSKU", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(ItemMaster) }, null);
                    scan.Invoke(form, new object[] { ItemBLL.getInstance().GetModelByItem("MSONE1") });
                    scan.Invoke(form, new object[] { ItemBLL.getInstance().GetModelByItem("MSONE2") });

                    var list = (UCAutoNewItemList)typeof(FrmAutoMainOne).GetField("ucAutoNewItemList1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.Equal(new[] { "MSONE1", "MSONE2" }, list.SalesItemList.Select(p => p.ItemCode));
                }
            }
            finally
            {
                cfg.SysINIData.MergeItem = merge;
            }
        }

        // 会员支付 on the self-service screen as ExecuteReChargePay runs it (SalesCtr): the debit is encrypted with
        // App.config's cloud key and the cloud stand-in takes 5.50 from member 8001's balance of 100, in its ledger.
        [Fact]
        public void SelfServiceMemberPayDebitsTheCloudBalance()
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cloud-" + System.Guid.NewGuid().ToString("N") + ".db");
            var cloud = new DrasaRia.CloudServer.CloudServer(port, data);
            cloud.Start();
            string custDomain = DrasaRia.API.APICommonData.GetInstance()._httpCustDomainURL;
            try
            {
                DrasaRia.API.APICommonData.HttpRegURL = cloud.BaseUrl;
                DrasaRia.API.APICommonData.GetInstance()._httpCustDomainURL = cloud.BaseUrl; // App.config's AposCustsDomainURL
                Assert.True(StoreBLL.GetInstance().RegYunStoreInfo("1", "S0001", "", "13800000001", "123456", "门店"));
                DrasaRia.API.APICommonData.GetInstance().StoreSysCode = "S0001";
                DrasaRia.API.APICommonData.GetInstance().userId = "13800000001";
                DrasaRia.API.APICommonData.GetInstance().userPassword = "123456";
                Assert.Equal("0", DrasaRia.API.HttpPostBLL.GetTokenByAutoLogin());

                var cust = new DrasaRia.CustManage.Entity.CustMaster { id = "CU1", custCode = "8001", ttlRecharge = 100m };
                var payment = new PaymentMaster();
                string salesId = Utils.GuidToStringID();
                var pay = new SalesPayMaster { Id = salesId, SalesId = salesId, POSId = "001", PayId = "P3", StoreId = "1", PayName = "储值卡", PayAmt = 5.5m };
                var model = new DrasaRia.CustManage.Entity.CustRechargeLedgerMaster { custCardPays = new List<DrasaRia.CustManage.Entity.CustCardPay>() };
                Assert.Equal(ReturnType.ExecSuccess, SalesCtr.RechargePayByRatio(model, cust, payment, pay, out string msg));
                Assert.Equal(94.5m, payment.Balance);
                Assert.Equal(94.5m, SalesCtr.SelQuerySalesPayState(salesId, "").paymentBalance);
            }
            finally
            {
                cloud.Stop();
                DrasaRia.API.APICommonData.GetInstance()._httpCustDomainURL = custDomain;
                DrasaRia.API.APICommonData.GetInstance().userId = null;
                DrasaRia.API.APICommonData.GetInstance().loginToken = new DrasaRia.API.TokenMaster();
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("UPDATE POS_Store SET StoreSysCode='', StoreName='门店'; DELETE FROM POS_User", null);
                SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                System.IO.File.Delete(data);
            }
        }

        // A 'kc' store (FrmMsMain) after a data download (CommonCache.RefreshParamCache, as Ctrl+D runs it): the sold-out
        // list (估清) the till holds is loaded, so a sale over its remaining 5 is refused (CommonSales.CompareGuQingQty).
        [Fact]
        public void KcStoreDownloadLoadsTheSoldOutListASaleIsCheckedAgainst()
        {
            var cfg = SysConfig.GetInstance();
            Insert("INSERT INTO pos_item_guqing (id, storeId, reSalesQty, dayQty, isDelete) VALUES ('msSpu1', @p0, 5, 3, 0)", cfg.G_StoreInfo.Id);
            try
            {
                cfg.G_LstItemGuQing = null;
                if (cfg.G_LabelConfig == null) cfg.G_LabelConfig = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData).labelConfig;
                cfg.G_StoreInfo.TradeType = "kc";
                CommonCache.RefreshParamCache("1001");
                var line = new SalesDetailMaster { ItemCode = "90461", ItemName = "汉堡MS", SpuId = "msSpu1", SalesQty = 6 };
                string msg = "";
                Assert.False(CommonSales.CompareGuQingQty(new List<SalesDetailMaster> { line }, line, ref msg));
                Assert.Contains("剩余数量小于销售数量不允许销售", msg);
            }
            finally
            {
                Insert("DELETE FROM pos_item_guqing WHERE id='msSpu1'");
                cfg.G_LstItemGuQing = null;
                cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            }
        }

        // 估清's 全删 leaves the cloud with no sold-out lines: the empty list 估清 loads back (LoadGuQingList) replaces the
        // one a sale is checked against, so a style sold out before (0 left) sells again.
        [Fact]
        public void AnEmptySoldOutListFromTheCloudLetsTheItemSellAgain()
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cloud-" + System.Guid.NewGuid().ToString("N") + ".db");
            var cloud = new DrasaRia.CloudServer.CloudServer(port, data);
            cloud.Start();
            var cfg = SysConfig.GetInstance();
            try
            {
                DrasaRia.API.APICommonData.HttpRegURL = cloud.BaseUrl;
                Assert.True(StoreBLL.GetInstance().RegYunStoreInfo("1", "S0001", "", "13800000001", "123456", "门店"));
                DrasaRia.API.APICommonData.GetInstance().StoreSysCode = "S0001";
                DrasaRia.API.APICommonData.GetInstance().userId = "13800000001";
                DrasaRia.API.APICommonData.GetInstance().userPassword = "123456";
                Assert.Equal("0", DrasaRia.API.HttpPostBLL.GetTokenByAutoLogin());
                cfg.G_LstItemGuQing = new List<ItemGuQing> { new ItemGuQing { id = "msSpu1", reSalesQty = 0 } };
                using (var form = new FrmAssessOutofStock())
                    typeof(FrmAssessOutofStock).GetMethod("LoadGuQingList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                var line = new SalesDetailMaster { ItemCode = "90461", ItemName = "汉堡MS", SpuId = "msSpu1", SalesQty = 1 };
                string msg = "";
                Assert.True(CommonSales.CompareGuQingQty(new List<SalesDetailMaster> { line }, line, ref msg), msg);
            }
            finally
            {
                cloud.Stop();
                cfg.G_LstItemGuQing = null;
                DrasaRia.API.APICommonData.GetInstance().userId = null;
                DrasaRia.API.APICommonData.GetInstance().loginToken = new DrasaRia.API.TokenMaster();
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("UPDATE POS_Store SET StoreSysCode='', StoreName='门店'; DELETE FROM POS_User", null);
                cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                System.IO.File.Delete(data);
            }
        }

        // The upright customer display (FrmDeputyScreenV, 副屏 Vertical10) as the main screen's AddSecondScreenSalesItem
        // feeds it: 2 x 10.00 with 1.00 off each shows the amount due 18.00 it is handed and the 2.00 discount.
        [Fact]
        public void CustomerDisplayShowsTheAmountDueAndDiscountOfTheSale()
        {
            var cfg = SysConfig.GetInstance();
            if (cfg.G_BaseParamConfig == null) cfg.G_BaseParamConfig = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData).baseParamConfig;
            if (cfg.G_uiConfig == null) cfg.G_uiConfig = new UISettingMaster();
            if (cfg.paySymbol == null) cfg.paySymbol = "¥";
            var handlers = typeof(SysConfig).GetField("SecondAddItem", BindingFlags.NonPublic | BindingFlags.Static);
            object before = handlers.GetValue(null);
            try
            {
                using (var screen = new FrmDeputyScreenV())
                {
                    var line = new SalesDetailMaster { LineNo = 1, ItemName = "可乐DS", RetailPrice = 10, SalesPrice = 10, SalesQty = 2, DiscountByOne = 1 };
                    screen.AddItem(new List<SalesDetailMaster> { line }, line, 5, 0, 18m, CashType.NewItem);
                    System.Func<string, string> text = name => ((System.Windows.Forms.Label)typeof(FrmDeputyScreenV).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen)).Text;
                    Assert.EndsWith("18.00", text("lblTTLAmt"));
                    Assert.EndsWith("2.00", text("lblDiscount"));
                }
            }
            finally
            {
                handlers.SetValue(null, before);
            }
        }
    }
}

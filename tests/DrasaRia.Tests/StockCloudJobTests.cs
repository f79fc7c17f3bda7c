/*
 * Exercises a cloud-registered store against a CloudServer started inside the test: stock flows
 * posted through GoodsTrafficBLL, the stock query form and the stock-take difference report. It
 * also covers the transfer-store dialog, the stock-take content picker, the price-adjustment draft
 * and the receipt import sheet. The first test starts the server on a free loopback port with a
 * temporary data file, points APICommonData at it, registers the store and logs in before posting
 * flows. Its finally block stops the server and returns the store, users and login to a standalone
 * state for the other tests in the collection. The remaining tests drive WinForms forms directly,
 * reaching private handlers and fields by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// A cloud store's stock: 进货 and 调拨 save their flows to the cloud (the stand-in), which moves the
    /// store's stock there, and 库存查询 lists what the cloud holds.
    /// </summary>
    [Collection("Pos")]
    public class StockCloudJobTests
    {
        /// <summary>
        /// The fixture parameter lets xUnit supply the shared Pos collection fixture; nothing is
        /// kept from it.
        /// </summary>
        public StockCloudJobTests(PosFixture pos) { }

        private static ISQLHelper Db { get { return SQLHelper.GetInstance().GetSQLHelper(); } }

        [Fact]
        public void AReceiptOfTenLessATransferOfThreeShowsSevenInTheStockQuery()
        {
            // Binding to port 0 lets the operating system pick a free loopback port; the listener
            // is stopped at once so the server can bind the number read back.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A fresh temporary file per run keeps cloud data from earlier runs out of the query;
            // it is deleted in the finally block.
            string data = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N") + ".db");
            var cloud = new DrasaRia.CloudServer.CloudServer(port, data);
            cloud.Start();
            try
            {
                // Registration and later data calls read different URL settings, so both are
                // pointed at the local server.
                APICommonData.HttpRegURL = cloud.BaseUrl;
                APICommonData.GetInstance().YunUpDataURL = cloud.BaseUrl;
                Assert.True(StoreBLL.GetInstance().RegYunStoreInfo("1", "S0001", "", "13800000001", "123456", "门店"));
                // G_StoreInfo is reloaded after registration, so later steps see the registered
                // store rather than the standalone one read before.
                SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                SysConfig.GetInstance().G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
                SysConfig.GetInstance().ColorStr = "86,152,87"; // the skin colour FrmMain sets
                // The active user's name and password supply the automatic login, which answers
                // "0" on success.
                var user = UserBLL.GetInstance().GetModelActive();
                APICommonData.GetInstance().StoreSysCode = "S0001";
                APICommonData.GetInstance().userId = user.UserName;
                APICommonData.GetInstance().userPassword = user.Password;
                Assert.Equal("0", HttpPostBLL.GetTokenByAutoLogin());

                // The flows as 进货 (received at once) and 调拨 (sent to the head store) save them.
                Func<string, string, string, string, string, string> save = (type, status, inStore, outStore, qty) => GoodsTrafficBLL.APIdoStockFlowMgr(new DoStockFlowMgrMaster
                {
                    stockFlowId = Guid.NewGuid().ToString("N"), optType = "C", orderType = type, transStatus = status, inStoreId = inStore, outStoreId = outStore,
                    stockFlowDetails = new List<stockFlowDetails> { new stockFlowDetails { itemId = "I1", itemCode = "690000000001", itemName = "云可乐", transQty = qty, freeQty = "0", transPrice = "2" } }
                }).Data.code;
                // A receipt of 10 into store 1, with status 4 so it is booked at once, raises the
                // cloud stock to 10.
                Assert.Equal("0", save("CIn", "4", "1", null, "10"));
                // A transfer of 3 out of store 1 to store H1 lowers the stock to 10 - 3 = 7, the
                // number the query must show.
                Assert.Equal("0", save("CTrans", "1", "H1", "1", "3"));

                using (var form = new FrmQueryStock(null))
                {
                    // LoadData is invoked directly on the unshown form, so the grid is filled
                    // without opening a window.
                    typeof(FrmQueryStock).GetMethod("LoadData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    var grid = (DataGridView)typeof(FrmQueryStock).GetField("dgvStock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // The grid is bound to a List<StockQueryItemJson>, so the item is looked up in
                    // that list rather than in the grid rows.
                    var cola = ((List<StockQueryItemJson>)grid.DataSource).Find(p => p.itemCode == "690000000001");
                    Assert.Equal(7m, cola.qty);
                }
            }
            finally
            {
                // The server is stopped, the login cleared, the store reset and the users deleted,
                // then G_StoreInfo is reloaded and the data file removed. This lets tests that
                // expect a standalone store with an empty StoreSysCode still pass afterwards.
                cloud.Stop();
                APICommonData.GetInstance().userId = null;
                APICommonData.GetInstance().loginToken = new TokenMaster();
                Db.ExecuteNonQuery("UPDATE POS_Store SET StoreSysCode='', StoreName='门店'; DELETE FROM POS_User");
                SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                File.Delete(data);
            }
        }

        /// <summary>盘点差异对照 reads a plan's earlier sheets from the cloud: each item's counts summed, its surplus over the cloud's stock.</summary>
        [Fact]
        public void APlansEarlierSheetsOfTenAndThreeShowThirteenCountedAndNineOverAStockOfFour()
        {
            MemberJobTests.OnCloudStore(data =>
            {
                string store = SysConfig.GetInstance().G_StoreInfo.Id;
                // A receipt of 4 gives the cloud a book stock of 4 for the item.
                Assert.Equal("0", GoodsTrafficBLL.APIdoStockFlowMgr(new DoStockFlowMgrMaster { stockFlowId = "F1", optType = "C", orderType = "CIn", transStatus = "4", inStoreId = store,
                    stockFlowDetails = new List<stockFlowDetails> { new stockFlowDetails { itemId = "I1", itemCode = "690000000001", transQty = "4", freeQty = "0", transPrice = "2" } } }).Data.code);
                // Plan PL1 with status "0" is the plan both sheets below refer to through stkId.
                Assert.Equal("0", CloudTakeBLL.addStktakeplanExend(new posStktakeplan { id = "PL1", storeId = store, stkNo = "PL1", stkStatus = "0" }).Data.code);
                // Two sheets count 10 and 3; their ids are built from the quantity, PD10 and PD3,
                // so they stay distinct.
                foreach (decimal qty in new[] { 10m, 3m })
                    Assert.Equal("0", CloudTakeBLL.addposStksheeth(new CloudStkSheetMaster { id = "PD" + qty, stkId = "PL1", stkSheetNo = "PD" + qty, stkSheetdetails = new List<stkSheetdetails>
                        { new stkSheetdetails { itemId = "I1", itemCode = "690000000001", countQty = qty, PurchasePrice = "2", isDelete = "0" } } }).Data.code);
                ReturnNoSTKTa counted = Assert.Single(CloudTakeBLL.GetposNoStkresultDetail(store, "PL1").Data.data);
                // The summed count is 10 + 3 = 13, returned as the string "13"; the surplus is 13
                // - 4 = 9, and its amount is 9 × purchase price 2 = 18.
                Assert.Equal(new object[] { "690000000001", "13", 9m, 18m }, new object[] { counted.itemCode, counted.sumCountQty, counted.stkProftQty, counted.stkProftAmt });
            });
        }

        /// <summary>调拨's first dialog (FrmAllocatingStore) when the store list didn't come (the list stays unbound): 确认 hands back
        /// the price and no store, which 确认调货 asks for again; it threw NullReferenceException on the missing store.</summary>
        [Fact]
        public void TransferStoreDialogWithNoStoreListReturnsNoStore()
        {
            SysConfig.GetInstance().G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            using (var form = new FrmAllocatingStore())
            {
                // The price choice is loaded before 确认, so selectPrice has a value to hand back,
                // "retailPrice" here.
                form.getAllocatingPrice();
                // The handler is invoked by reflection with a null sender, since no button click
                // is raised.
                typeof(FrmAllocatingStore).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("retailPrice", form.selectPrice);
                // With no store list bound, the selected store id comes back as an empty string,
                // not null.
                Assert.Equal(string.Empty, form.selectAllocaStoreId);
            }
        }

        /// <summary>盘点's 选择 by category: a subcategory already chosen, shown unticked and ticked again, stays chosen once (a repeat makes 确认 throw).</summary>
        [Fact]
        public void ASubcategoryTickedAgainIsChosenOnce()
        {
            // Category 71 (SC7) is a top category and 7101 (SC71) is its child, both in store 1
            // and not deleted, so the search can find the child.
            Db.ExecuteNonQuery("INSERT INTO POS_Category(CateCode,Id,CateName,PId,StoreId,IsSys,IsDelete) VALUES('71','SC7','类71','0','1',0,0),('7101','SC71','类7101','SC7','1',0,0)");
            try
            {
                // SC71 is already in the chosen list handed to the form, so ticking it again must
                // not add a second entry.
                var chosen = new List<DrasaRia.SysManage.Entity.CloudTakeContentMaster> { new DrasaRia.SysManage.Entity.CloudTakeContentMaster { CloudTakeContentId = "SC71", CloudTakeContentCode = "7101", CloudTakePid = "SC7" } };
                using (var form = new DrasaRia.StockManageUI.FrmCloudTakeContent("1", chosen))
                {
                    ((CheckBox)form.Controls.Find("chkCate", true)[0]).Checked = true;
                    // Searching 7101 with chkCate ticked leaves the subcategory as row 0 of the
                    // grid.
                    form.Controls.Find("txtCondition", true)[0].Text = "7101";
                    form.LoadData();
                    var grid = (DataGridView)form.Controls.Find("dgvTakeContent", true)[0];
                    // The tick as the check box's click leaves it: the cell in edit, its edited value true.
                    grid.CurrentCell = grid.Rows[0].Cells["Operation"];
                    grid.BeginEdit(false);
                    ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = true;
                    // DataGridViewCellEventArgs(1, 0) names column 1 and row 0, the Operation cell
                    // made current above.
                    typeof(DrasaRia.StockManageUI.FrmCloudTakeContent).GetMethod("dgvTakeContent_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(1, 0) });
                    // Exactly one entry in selectLstTake shows that the repeated tick did not
                    // duplicate SC71.
                    Assert.Single(form.selectLstTake);
                }
            }
            finally
            {
                // The two categories are removed even when an assertion fails, so other tests'
                // category lists are left unchanged.
                Db.ExecuteNonQuery("DELETE FROM POS_Category WHERE Id IN ('SC7','SC71')");
            }
        }

        /// <summary>调价 reopens its stored draft: each row keeps the item it adjusts, its 货号 and remark.</summary>
        [Fact]
        public void AStoredPriceAdjustmentDraftKeepsItsItemsOnReopening()
        {
            SysConfig.GetInstance().G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            var draft = new AdjustPriceCommealMaster { AdjustPriceHMaster = new AdjustPriceHMaster { AdjPType = "RP" }, listAdjustPriceDetail = new List<AdjustPriceDetailMaster>
                { new AdjustPriceDetailMaster { ItemId = "I1", ItemCode = "690000000001", ItemName = "云可乐", SelfNum = "H01", Remark = "夏季", RetailPrice = 3m } } };
            using (var form = new FrmCloudAdjustEdit(draft))
            {
                // The form's listAdjustPriceDetail must hold that single row, with item id, self
                // number and remark copied from the draft.
                AdjustPriceDetailMaster row = Assert.Single(form.listAdjustPriceDetail);
                Assert.Equal(new[] { "I1", "H01", "夏季" }, new[] { row.ItemId, row.SelfNum, row.Remark });
            }
        }

        /// <summary>进货's 导入 of a sheet with a title row above its header row finds the header and keeps its columns.</summary>
        [Fact]
        public void AnImportSheetWithATitleRowAboveItsHeaderIsRead()
        {
            var sheet = new DataTable();
            foreach (var name in new[] { "A", "B", "C", "D" })
                sheet.Columns.Add(name);
            // Columns are named A to D, so the real header sits in the second row, below the title
            // row 进货单.
            sheet.Rows.Add("进货单", "", "", "");
            sheet.Rows.Add("商品条码", "数量", "进货价", "赠送数量");
            sheet.Rows.Add("690000000001", "10", "2", "1");
            using (var form = new FrmGoodImport("JH", ""))
            {
                // An empty result means no required column is missing. VertifyColmns also renames
                // the columns from the header row and drops the rows above the data, so row 0
                // becomes the item row.
                Assert.Empty(form.VertifyColmns(sheet, form.listColumn));
                Assert.Equal("690000000001", sheet.Rows[0]["商品条码"]);
            }
        }
    }
}

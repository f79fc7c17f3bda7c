/*
 * These xUnit tests drive the till's life-service screens through real WinForms forms, reaching
 * private members by reflection. The constructor fills the process-wide SysConfig singleton before
 * each test, with the store, parameters, cashier 1001, visible payments and cash as the default
 * pay code. The cloud test starts a local CloudServer on a free port with a temporary SQLite file,
 * then logs in and opens and orders a table through the API. It then pays the table on FrmPay and
 * reads the settled sale straight from that file. A WinForms timer closes the message boxes that
 * appear while a click is still running, and each finally block restores the shared API state.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// The life-service screen (FrmXxMain) of a cloud store: a table opened and ordered on the cloud
    /// is paid in cash on the pay screen as the screen opens it (FrmPay with the table), and the
    /// cloud settles it into a sale of the store.
    /// </summary>
    [Collection("Pos")]
    public class LifeServiceJobTests
    {
        public LifeServiceJobTests(PosFixture pos)
        {
            // SysConfig is shared by every test in the "Pos" collection, so these values stay in
            // place for later tests as well.
            var cfg = SysConfig.GetInstance();
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_CustPointConfig = pm.custPointConfig;
            // Staff 1001 is the logged-in cashier, and the order below uses the same cashierCode.
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            cfg.ColorStr = "86,152,87";
            // The only payments loaded are those whose row matches the raw condition IsHidden=0.
            cfg.G_LstPayment = PaymentBLL.GetInstance().GetModelListEnable(new[] { "IsHidden=0" });
            // Cash is the store's default payment, so the pay screen opens on it.
            cfg.G_BaseParamConfig.DefaultPayCode = "RB";
        }

        // A category bar of 4 a page with 5 categories: the paging arrows' columns show, so the fifth can be reached.
        [Fact]
        public void CategoryArrowsShowWhenTheCategoriesFillMoreThanAPage()
        {
            // G_uiConfig is still null if no earlier test set it, and the category bar reads its
            // font size.
            if (SysConfig.GetInstance().G_uiConfig == null) SysConfig.GetInstance().G_uiConfig = new UISettingMaster();
            SysConfig.GetInstance().G_uiConfig.UICateFontSize = 12;
            BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var form = new FrmXxMain())
            {
                // ShowAreaMenuList builds the area layout, including tableFirstArea, before the
                // paging fields are set.
                typeof(FrmXxMain).GetMethod("ShowAreaMenuList", f).Invoke(form, null);
                typeof(FrmXxMain).GetField("nCatePageSize", f).SetValue(form, 4);
                typeof(FrmXxMain).GetProperty("RightCateList", f).SetValue(form, Enumerable.Range(1, 5).Select(i => new DrasaRia.ItemManage.Entity.CategoryMaster { Id = "C" + i, CateCode = "0" + i, CateName = "类别" + i, LineNo = i }).ToList());
                // With 5 categories at 4 a page there are 2 pages, and page 1 is bound, so the
                // arrows are needed to reach category 5.
                typeof(FrmXxMain).GetMethod("BindCateMenu", f).Invoke(form, new object[] { 1 });
                // A width of 50 on column 3 means the arrow column is visible.
                Assert.Equal(50f, ((TableLayoutPanel)form.Controls.Find("tableFirstArea", true).Single()).ColumnStyles[3].Width);
            }
        }

        [Fact]
        public void ATablesOrderPaidInCashIsSettledOnTheCloud()
        {
            // Binding port 0 lets the OS choose a free port, and the listener is stopped so the
            // cloud server can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A new file name on each run keeps runs from sharing cloud data.
            string data = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N") + ".db");
            var cloud = new DrasaRia.CloudServer.CloudServer(port, data);
            cloud.Start();
            try
            {
                using (var db = new SQLiteConnection("Data Source=" + data))
                {
                    db.Open();
                    // Table T1 is seeded free (status 0) in the cloud database, which the API
                    // calls then act on.
                    new SQLiteCommand("INSERT INTO pos_store_table(id,StoreId,areaId,tableCode,tableName,status,isDisable,isDelete) VALUES('T1','1','A1','001','台球1号',0,0,0)", db).ExecuteNonQuery();
                }
                APICommonData.HttpRegURL = cloud.BaseUrl;
                APICommonData.GetInstance().StoreSysCode = "S0001";
                APICommonData.GetInstance().userId = "13800000001";
                APICommonData.GetInstance().userPassword = "123456";
                // A code of "0" means the auto-login succeeded and a token is held for the calls
                // that follow.
                Assert.Equal("0", HttpPostBLL.GetTokenByAutoLogin());

                // Opened for two (开台) and ordered (下单) as the screen sends them.
                var order = new TableSalesHMaster { id = Utils.GuidToStringID(), salesNo = "ZTS0001" + DateTime.Now.ToString("yyMMddHHmmss"), storeId = "1", tableId = "T1", tableCode = "001", tableName = "台球1号", personNum = 2, salesType = "S", status = "0", cashierCode = "1001" };
                // PosBillingAdd opens table T1 for 2 people under the order's id and salesNo.
                Assert.Equal("0", APITableRuleBLL.PosBillingAdd(order).Data.code);
                var lines = new List<TableSalesDetailMaster>
                {
                    new TableSalesDetailMaster { id = Utils.GuidToStringID(), salesId = order.id, lineNo = 1, itemId = "I1", itemCode = "690000000001", itemName = "云可乐", itemType = "N", isEnjoyVIPPrice = "1", salesPrice = 3.5m, retailPrice = 3.5m, salesQty = 1, salesAmt = 3.5m },
                    new TableSalesDetailMaster { id = Utils.GuidToStringID(), salesId = order.id, lineNo = 2, itemId = "I2", itemCode = "690000000002", itemName = "云矿泉水", itemType = "N", isEnjoyVIPPrice = "1", salesPrice = 2m, retailPrice = 2m, salesQty = 1, salesAmt = 2m }
                };
                // The edit sends the two lines, and its totals match them: 3.5 + 2 = 5.5 across 2
                // items.
                Assert.Equal("0", APITableRuleBLL.PosBillingEdit(new TableSalesHMaster { id = order.id, storeId = "1", tableId = "T1", salesAmt = 5.5m, payAmt = 5.5m, salesQty = 2, posPreSalesdetailList = lines }).Data.code);

                // The table as the screen reads it before 收款, then cash on the pay screen.
                var table = new JsonFile<APIStoreTable>().GetInstanceByStr(APITableBLL.GetTableDetailByTId("storeId=1&tableId=T1").Data.data);
                var param = new TableTransferParam { jsMode = "BtnBill", TableId = "T1", TableCode = "001", TableName = "台球1号", TableStatus = 2, apiStoreTable = table };
                // shown stays null unless a message box appears during the click.
                string shown = null;
                using (var screen = new Form())
                using (var pay = new FrmPay(param, screen))
                using (var timer = new Timer { Interval = 100 })
                {
                    // 收银成功 is a message box; it is read and closed as the cashier does.
                    timer.Tick += (s, e) =>
                    {
                        // The timer polls every 100 ms, so the box is found while PerformClick has
                        // not yet returned.
                        var box = Application.OpenForms.OfType<FrmMsgBox>().FirstOrDefault();
                        if (box == null) return;
                        shown = box.Controls.Find("lblContent", true)[0].Text;
                        box.Close();
                    };
                    timer.Start();
                    pay.Show();
                    // A payment of 10 in cash against 5.5 due leaves change, so the sale is fully
                    // paid.
                    pay.Controls.Find("txtPayValue", true).Single().Text = "10";
                    ((Button)pay.Controls.Find("btnOK", true).Single()).PerformClick();
                }
                // A null value here means no message box ever opened.
                Assert.Equal("收银成功", shown);

                using (var db = new SQLiteConnection("Data Source=" + data))
                {
                    db.Open();
                    // salesNo is the value the test built, so it can go straight into the query
                    // text.
                    Assert.Equal(5.5m, Convert.ToDecimal(new SQLiteCommand("SELECT SalesAmt FROM POS_SalesH WHERE SalesNo='" + order.salesNo + "'", db).ExecuteScalar()));
                    Assert.Equal(2L, new SQLiteCommand("SELECT COUNT(*) FROM POS_SalesDetail WHERE SalesNo='" + order.salesNo + "'", db).ExecuteScalar());
                    // Status 5 is the value the table takes on the cloud once its order is
                    // settled.
                    Assert.Equal(5L, new SQLiteCommand("SELECT status FROM pos_store_table WHERE id='T1'", db).ExecuteScalar());
                }
            }
            finally
            {
                cloud.Stop();
                // The API singleton is shared, so the store code, user and token are reset so that
                // later tests start logged out.
                APICommonData.GetInstance().StoreSysCode = null;
                APICommonData.GetInstance().userId = null;
                APICommonData.GetInstance().loginToken = new TokenMaster();
                File.Delete(data);
            }
        }

        // FrmAreaAdd opened with an area of a cloud store (its edit mode), renamed and confirmed: the area keeps its id
        // and is renamed on the till and on the cloud (OK sent it to the cloud as a new area, which the cloud refused
        // for its code).
        [Fact]
        public void AnAreaEditedOnACloudStoreIsRenamedNotAddedAgain()
        {
            // OnCloudStore runs the body with the path of the cloud's SQLite file.
            MemberJobTests.OnCloudStore(data =>
            {
                ISQLHelper db = SQLHelper.GetInstance().GetSQLHelper();
                using (var cloud = new SQLiteConnection("Data Source=" + data))
                {
                    cloud.Open();
                    new SQLiteCommand("INSERT INTO pos_store_area(id,storeId,areaCode,areaName,isDelete,lineNo) VALUES('EA1','1','01','大厅',0,1)", cloud).ExecuteNonQuery();
                }
                // The local row has the same id and isUpload=1, so the till treats the area as
                // already on the cloud.
                db.ExecuteNonQuery("INSERT INTO pos_store_area(id,storeId,areaCode,areaName,isDelete,lineNo,isUpload) VALUES('EA1','1','01','大厅',0,1,1)", null);
                try
                {
                    var area = new StoreArea { id = "EA1", storeId = "1", areaCode = "01", areaName = "大厅", lineNo = 1 };
                    // Passing an existing area opens the form in edit mode.
                    using (var form = new FrmAreaAdd("修改区域", area))
                    using (var timer = new Timer { Interval = 100 })
                    {
                        // The result is a message box, closed as the cashier does.
                        timer.Tick += (s, e) => Application.OpenForms.OfType<FrmMsgBox>().FirstOrDefault()?.Close();
                        timer.Start();
                        form.Controls.Find("txtAreaName", true).Single().Text = "二楼大厅";
                        // btnOK_Click is called directly, with a null sender and empty args.
                        typeof(FrmAreaAdd).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    }
                    // group_concat covers every live row, so a second added area would give
                    // "大厅,二楼大厅" and fail the check.
                    Assert.Equal("二楼大厅", db.ExecuteScalar("SELECT group_concat(areaName) FROM pos_store_area WHERE IsDelete=0", null));
                    using (var cloud = new SQLiteConnection("Data Source=" + data))
                    {
                        cloud.Open();
                        // Joining id and name proves the cloud row kept id EA1 and that no other
                        // live area exists for store 1.
                        Assert.Equal("EA1:二楼大厅", new SQLiteCommand("SELECT group_concat(id||':'||areaName) FROM pos_store_area WHERE storeId='1' AND IFNULL(isDelete,0)=0", cloud).ExecuteScalar());
                    }
                }
                finally
                {
                    // Only the local row is removed, because the cloud file belongs to
                    // OnCloudStore.
                    db.ExecuteNonQuery("DELETE FROM pos_store_area WHERE id='EA1'", null);
                }
            });
        }
    }
}

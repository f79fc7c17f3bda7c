/*
 * Tests the report screens' queries against sales saved through the same calls the till uses. The
 * constructor fills the shared SysConfig singleton with the store, parameters, logged-in staff,
 * sales mode and enabled payments, which later calls read. AddItem saves an item with an
 * opening-stock ledger row, and Sell turns one item and quantity into a saved cash sale. Each test
 * then runs one report query over today's range and checks the totals it returns. Nothing is
 * deleted afterwards, so each test and each theory case builds its own item codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>The report screens of 007 over sales and stock moved by the program's own saves.</summary>
    [Collection("Pos")]
    public class GoodsManageTests
    {
        /// <summary>
        /// Store and Staff fill the entity fields, and Local is passed unchanged as the last filter
        /// of every report query.
        /// </summary>
        private const string Store = "1", Staff = "1", Local = "XTK";
        /// <summary>
        /// Day is fixed when the class is first used; From and To span that whole day and are the
        /// range every report query below uses.
        /// </summary>
        private static readonly string Day = DateTime.Today.ToString("yyyy-MM-dd");
        private static readonly string From = Day + " 00:00:00", To = Day + " 23:59:59";

        public GoodsManageTests(PosFixture pos)
        {
            // xUnit builds a new instance for each test, so this global setup runs again before
            // every test.
            var cfg = SysConfig.GetInstance();
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_CustPointConfig = pm.custPointConfig;
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            cfg.G_SalesStatusEnum = SalesStatusEnum.Retail;
            cfg.SalesMode = true;
            // The payment is added only when it is missing, so repeated runs don't add a second
            // copy. It must exist before the enabled list is loaded below, because Sell picks cash
            // out of that list.
            if (PaymentBLL.GetInstance().GetModelPayCode("RB") == null)
            {
                PaymentBLL.GetInstance().Add(new PaymentMaster { Id = Utils.GuidToStringID(), StoreId = Store, PayCode = "RB", PayName = "现金", Disabled = "0", AllowChange = 1, AllowReturn = "1", IsSys = 1, CreatedTime = Utils.CurrentDateTimeToString });
            }
            // Only payments matching IsHidden=0 are loaded, and the sales code looks up the cash
            // payment here.
            cfg.G_LstPayment = PaymentBLL.GetInstance().GetModelListEnable(new[] { "IsHidden=0" });
        }

        // FrmAddItem.LocalSave: a stocked item with its category and opening stock.
        private static ItemMaster AddItem(string code, decimal price, decimal initStock, string cateId = null)
        {
            // PurchasePrice is half the retail price: a price of 10 gives a cost of 5, and the
            // profit report test depends on that ratio.
            var item = new ItemMaster
            {
                Id = Utils.GuidToStringID(), ItemCode = code, ItemName = "G" + code, FullName = "G" + code, PYCode = "G", StoreId = Store,
                CreatedBy = Staff, CreatedTime = SysConfig.CurrentDateTimeString, InitStock = initStock, PurchasePrice = price / 2,
                RetailPrice = price, MinPrice = price, CategoryId = cateId, Status = "0", IsStock = 1, MeasureFlag = "J", ItemType = "N",
                IsPoint = "N", DeductType = "0", IsEnjoyVIPPrice = "1", IsDiscount = "0", UnitName = "个", ObjectState = DataState.Added
            };
            // The opening stock is written as a ledger row with TransType "I" and Qty initStock.
            // The stock movement report counts it as received in the period.
            var stock = new List<StockLedgerMaster>
            {
                new StockLedgerMaster
                {
                    Id = Utils.GuidToStringID(), ItemId = item.Id, ItemCode = code, StoreId = Store, TransDate = Utils.CurrentDateToString,
                    TransTime = Utils.CurrentDateTimeToString, TransType = "I", Qty = initStock, CreatedBy = Staff, CreatedTime = SysConfig.CurrentDateTimeString
                }
            };
            // The item is saved as one composite with empty combo and copy lists and a blank
            // image; the save must succeed for the test to go on.
            Assert.True(ItemCommealBLL.GetInstance().SaveItemCommel(new ItemCommealCommMaster
            {
                ItemManage = item, ItemExtMaster = new ItemExtMaster { Id = item.Id, StoreId = Store },
                ItemCommealMaster = new List<ItemCommealMaster>(), ItemCopyMaster = new List<ItemCopyMaster>(),
                ItemimageMaster = new ItemimageMaster(), StockLedgerMaster = stock
            }).IsSuccess);
            // The item is read back by its code, so it carries what the save stored. This is why
            // codes must not repeat across tests.
            return ItemBLL.getInstance().GetModelByKeyword(code);
        }

        // The till's cash checkout (GetSalesData, then SalesCommonBLL.SaveSalesNo); with a member as
        // FrmFullDiscount settles it (no card checks).
        private static string Sell(ItemMaster item, decimal qty, CustMaster cust = null)
        {
            // Each sale has a single detail line built from the item at the given quantity.
            var lines = new List<SalesDetailMaster> { CommonSales.GetDataBaseByDetail(item, new TransferParam { SalesQty = qty }) };
            PaymentMaster cash = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == SysConfig.RBPayCode);
            // The amount due is what GetShopSalesAmt totals for the lines. The caption and the
            // member flag switch together on cust, so a member sale is built as the discount quick
            // checkout.
            Assert.True(CommonSales.GetInstance().GetSalesData(lines, cash, cust, CommonSales.GetShopSalesAmt(lines, out _), 0,
                cust == null ? "收银结账" : "折扣速结", out SalesCommonMaster sale, false, cust != null, false));
            // A member sale replaces the payment lines with one cash payment built from the
            // header.
            if (cust != null) sale.lstSalesPay = new List<SalesPayMaster> { CommonSales.GetInstance().GetSalePay(sale.objSalesH, cash, "折扣速结") };
            // SaveSalesNo also writes the stock movement when sale.InsertStock is set, which the
            // stock movement report later reads.
            var saved = SalesCommonBLL.GetInstance().SaveSalesNo(sale, sale.InsertStock, SysConfig.GetInstance().StoreSysCodeIsNull, 0);
            Assert.True(saved.IsSuccess, saved.ErrorMessage);
            return sale.objSalesH.SalesNo;
        }

        /// <summary>
        /// Only the first table of the returned DataSet is read; on a last page this includes any
        /// totals row.
        /// </summary>
        private static DataRow[] Rows(ResultModel<DataSet> result) => result.Data.Tables[0].Rows.Cast<DataRow>().ToArray();

        private static decimal Dec(DataRow row, string column) => Convert.ToDecimal(row[column]);

        // FrmItemSaleList.LoadData: quantities and amounts per item, by category and period.
        [Fact]
        public void ItemSalesReportTotalsEachItemWithinItsCategory()
        {
            // PId "0" saves the category at the top level.
            var cate = new CategoryMaster { Id = Utils.GuidToStringID(), StoreId = Store, CateCode = "GM1", CateName = "类GM1", PId = "0", CreatedBy = Staff };
            Assert.True(CategoryBLL.getInstance().Add(cate).IsSuccess);
            var item = AddItem("GM0001", 8m, 20, cate.Id);
            Sell(item, 2);
            Sell(item, 1);

            // The item sold 2 and then 1 at 8, so its row must show quantity 3 and amount 3 × 8 =
            // 24.
            DataRow row = Rows(SalesDetailBLL.GetInstance().GetItemSalesList(cate.Id, "", "", "GM0001", From, To, 20, 1, Local))
                .Single(r => r["ItemCode"].ToString() == "GM0001");
            Assert.Equal(3m, Dec(row, "SalesQty"));
            Assert.Equal(24m, Dec(row, "SalesAmt"));

            // The same query for yesterday must find nothing, which shows the date range filters
            // the sales.
            string yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            var before = SalesDetailBLL.GetInstance().GetItemSalesList(cate.Id, "", "", "GM0001", yesterday + " 00:00:00", yesterday + " 23:59:59", 20, 1, Local);
            Assert.Equal(0, before.TTLCount);
        }

        // FrmSaleDetailList.LoadData: the lines of one receipt found by its number; the totals row
        // covers the whole receipt on one page and on the last of several.
        [Theory]
        [InlineData(20, 1)]
        [InlineData(1, 2)]
        public void SaleDetailReportListsTheLinesOfTheReceipt(int pageSize, int page)
        {
            // Each theory case appends its page number to the codes, so the two runs create
            // separate items.
            var a = AddItem("GM0002A" + page, 5m, 10);
            var b = AddItem("GM0002B" + page, 7m, 10);
            var lines = new List<SalesDetailMaster>
            {
                CommonSales.GetDataBaseByDetail(a, new TransferParam { SalesQty = 2 }),
                CommonSales.GetDataBaseByDetail(b, new TransferParam { SalesQty = 1 })
            };
            PaymentMaster cash = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == SysConfig.RBPayCode);
            // 17 is the receipt total: 2 × 5 + 1 × 7.
            Assert.True(CommonSales.GetInstance().GetSalesData(lines, cash, null, 17m, 0, "收银结账", out SalesCommonMaster sale));
            Assert.True(SalesCommonBLL.GetInstance().SaveSalesNo(sale, sale.InsertStock, SysConfig.GetInstance().StoreSysCodeIsNull, 0).IsSuccess);

            var result = SalesDetailBLL.GetInstance().GetListForSaleDetail(sale.objSalesH.SalesNo, "", From, To, pageSize, page, "", Local, "", "");
            // TTLCount is 2 in both cases, so it counts the receipt's lines, not the rows on the
            // page.
            Assert.Equal(2, result.TTLCount);
            DataRow[] rows = Rows(result);
            // Only a page size of 20 puts both lines on page 1. With size 1, page 2 holds the
            // second line and then the totals row.
            if (page == 1) Assert.Equal(new[] { a.ItemCode, b.ItemCode }, rows.Take(2).Select(r => r["ItemCode"].ToString()).OrderBy(c => c));
            // The totals row is marked in the SalesNo column and carries the sum of the whole
            // receipt, 17 and 3, not just the page.
            Assert.Equal("总计:", rows.Last()["SalesNo"].ToString());
            Assert.Equal(17m, Dec(rows.Last(), "SalesAmt"));
            Assert.Equal(3m, Dec(rows.Last(), "SalesQty"));
        }

        // FrmProfitCount.LoadData: sales less cost at the purchase price, by day.
        [Fact]
        public void ProfitReportTakesTheCostAtThePurchasePrice()
        {
            var item = AddItem("GM0003", 10m, 10);
            Sell(item, 2);

            // Two sold at 10 with a cost of 5: sales 20, cost 10, profit 10, and profit rate 10 /
            // 20 × 100 = 50.
            DataRow row = Rows(StockLedgerBLL.GetInstance().GetProfitList("GM0003", Day, Day, 20, 1, Local)).First();
            Assert.Equal("GM0003", row["ItemCode"].ToString());
            Assert.Equal(20m, Dec(row, "SalesAmt"));
            Assert.Equal(10m, Dec(row, "costAmt"));
            Assert.Equal(10m, Dec(row, "profitAmt"));
            Assert.Equal(50m, Dec(row, "profitRate"));
        }

        // FrmPurchaseSalesDeposit.LoadData: stock received, sold and left over the period, by item
        // (all items or those that moved), with the grand total on the last page.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void StockMovementReportShowsReceivedSoldAndLeft(bool allItems)
        {
            // The suffix A or L keeps the items of the two theory cases apart.
            string code = "GM0004" + (allItems ? "A" : "L");
            var sold = AddItem(code + "1", 6m, 10);
            AddItem(code + "2", 6m, 10);
            Sell(sold, 3);

            // The screen passes the search text as typed: part of the code finds the items.
            string search = code.Substring(1);
            // The count is 2 even when only moved items are listed, because the unsold item's
            // opening stock is itself a receipt today.
            var result = SalesPayBLL.GetInstance().GetPurchaseSalesDepositList(search, From, To, 20, 1, Local, allItems);
            Assert.Equal(2, result.TTLCount);
            DataRow row = Rows(result).Single(r => r["ItemCode"].ToString() == code + "1");
            // Opening 0 before the period, 10 received, 3 sold (shown negative), and left 0 + 10 −
            // 3 = 7.
            Assert.Equal(0m, Dec(row, "QcQty"));
            Assert.Equal(10m, Dec(row, "RkQty"));
            Assert.Equal(-3m, Dec(row, "XsQty"));
            Assert.Equal(7m, Dec(row, "JyQty"));

            // Page size 1 with page 2 asks for the second of two items. That is the last page, so
            // the totals row comes last: received 10 + 10 = 20, sold −3.
            DataRow total = Rows(SalesPayBLL.GetInstance().GetPurchaseSalesDepositList(search, From, To, 1, 2, Local, allItems)).Last();
            Assert.Equal("总计:", total["ItemName"].ToString());
            Assert.Equal(20m, Dec(total, "RkQty"));
            Assert.Equal(-3m, Dec(total, "XsQty"));
        }

        // FrmCustCountList.LoadData: a member's sales of one day make one row, found by code or name.
        [Fact]
        public void MemberSalesReportSumsAMembersSalesOfTheDay()
        {
            // The code is "GMC" plus nine time digits, 12 characters in all. Substring(4) keeps
            // the last 8 digits, so the mobile number has 11 digits.
            string code = "GMC" + DateTime.Now.ToString("HHmmssfff");
            var cust = new CustMaster
            {
                id = Utils.GuidToStringID(), custCode = code, custName = "会员" + code, custMobile = "138" + code.Substring(4), status = "Y",
                sex = "1", storeId = Store, createdTime = DateTime.Now.ToString(), createdBy = "1001", password = ""
            };
            // insertCustList returns the number of members inserted.
            Assert.Equal(1, CustBLL.GetInstance().insertCustList(new List<CustMaster> { cust }));
            var item = AddItem("GM0005", 5m, 10);
            Sell(item, 2, cust);
            Sell(item, 1, cust);

            // Searching by code and by name must each find the same single row, summing (2 + 1) ×
            // 5 = 15 for the day.
            foreach (string key in new[] { cust.custCode, cust.custName })
            {
                var result = SalesHBLL.GetInstance().GetListForCustSaleHList(From, To, key, 20, 1, "", Local);
                Assert.Equal(1, result.TTLCount);
                DataRow row = Rows(result).First();
                Assert.Equal(code, row["CustCode"].ToString());
                Assert.Equal(15m, Dec(row, "SalesAmt"));
            }
        }
    }
}

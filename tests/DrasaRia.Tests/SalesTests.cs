/*
 * Runs the till's sale flow against the shared Pos collection fixture. The constructor puts the
 * SysConfig singleton into the state a cashier login leaves: store, parameters, staff 1001, retail
 * status and an enabled cash payment. Most tests build lines with Scan, which passes a fresh
 * unsaved ItemMaster through CommonSales.GetDataBaseByDetail. PayCash runs the two-step checkout,
 * GetSalesData then SaveSalesNo, and tests then read the saved sale back by id to check amounts.
 * Some tests change shared settings and put them back in finally blocks, and the screen tests
 * reach private members of the forms by reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// The till's sale: lines as the screens build them (CommonSales), the cash checkout the
    /// screens run (GetSalesData, then SalesCommonBLL.SaveSalesNo), parked sales, voids and returns.
    /// </summary>
    [Collection("Pos")]
    public class SalesTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before each one. The pos
        /// argument is injected by the collection and is not read here.
        /// </summary>
        public SalesTests(PosFixture pos)
        {
            // What the login loads for a cashier of the standalone store.
            var cfg = SysConfig.GetInstance();
            // VoidOfACreditSaleReportsTheCloudsReply rewrites the POS_Store row and reloads this
            // same value in its finally block, so later tests see the standalone store again.
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            // One parameter model read from the ini data feeds three separate configs. The round
            // type and point settings that tests change live in these objects.
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_CustPointConfig = pm.custPointConfig;
            // The Void helper and the part return take the cashier's id, code and name from this
            // staff model, so staff code 1001 must exist in the fixture's database.
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            cfg.G_SalesStatusEnum = SalesStatusEnum.Retail;
            cfg.SalesMode = true;
            // Adds the cash payment only when the database has none. Without this check, each
            // constructor run would insert another row with the same pay code.
            if (PaymentBLL.GetInstance().GetModelPayCode("RB") == null)
            {
                // AllowChange and AllowReturn are both on, and the part-return test refunds
                // through this same pay code.
                PaymentBLL.GetInstance().Add(new PaymentMaster { Id = Utils.GuidToStringID(), StoreId = cfg.G_StoreInfo.Id, PayCode = "RB", PayName = "现金", Disabled = "0", AllowChange = 1, AllowReturn = "1", IsSys = 1, CreatedTime = Utils.CurrentDateTimeToString });
            }
            // Only payments with IsHidden=0 reach the list that PayCash and the other tests search
            // by SysConfig.RBPayCode. If the cash row were hidden, that lookup would give null.
            cfg.G_LstPayment = PaymentBLL.GetInstance().GetModelListEnable(new[] { "IsHidden=0" });
        }

        /// <summary>
        /// The item gets a new GUID id, and its code is the id's first eight characters, so items
        /// from different tests don't share a code. Purchase price is half the retail price. The
        /// item is never saved; only the sale line carries it.
        /// </summary>
        private static ItemMaster Item(decimal price)
        {
            string id = Utils.GuidToStringID();
            return new ItemMaster { Id = id, ItemCode = id.Substring(0, 8), ItemName = "商品" + price, RetailPrice = price, PurchasePrice = price / 2, MeasureFlag = "J", UnitName = "个", IsEnjoyVIPPrice = "1", IsDiscount = "0", IsPoint = "1", ItemType = "N" };
        }

        /// <summary>
        /// A changedPrice of 0 leaves the line at the item's retail price. Any other value becomes
        /// the line's sales price, as the changed-price test shows.
        /// </summary>
        private static SalesDetailMaster Scan(decimal price, decimal qty, decimal changedPrice = 0)
        {
            return CommonSales.GetDataBaseByDetail(Item(price), new TransferParam { SalesQty = qty, SalesPrice = changedPrice });
        }

        /// <summary>Cash checkout of the lines, as the member and scale screens settle a sale.</summary>
        private static SalesCommonMaster PayCash(List<SalesDetailMaster> lines, decimal orderDiscount = 0)
        {
            // Cash is looked up in the enabled-payment list the constructor loaded, not read from
            // the database again.
            PaymentMaster cash = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == SysConfig.RBPayCode);
            // The amount paid is the rounded shop total minus the whole-order discount. For
            // example, lines of 30 and 20 with a discount of 5 pay 45, so the payment exactly
            // covers the sale.
            decimal pay = CommonSales.GetShopSalesAmt(lines, out _) - orderDiscount;
            // GetSalesData builds the header, lines and payment into sale and returns false when
            // it refuses the checkout. A null customer makes this a non-member sale.
            Assert.True(CommonSales.GetInstance().GetSalesData(lines, cash, null, pay, orderDiscount, "收银结账", out SalesCommonMaster sale));
            // SaveSalesNo writes the sale, using the stock flag GetSalesData set on the sale
            // itself. Its result carries the error message that the next assert shows on failure.
            var saved = SalesCommonBLL.GetInstance().SaveSalesNo(sale, sale.InsertStock, SysConfig.GetInstance().StoreSysCodeIsNull, 0);
            Assert.True(saved.IsSuccess, saved.ErrorMessage);
            // The in-memory sale is returned. Tests that check stored values read them back
            // through GetModelById with the header id.
            return sale;
        }

        [Fact]
        public void ScannedItemSellsAtItsRetailPrice()
        {
            // Three at 12.5 with no changed price: the line sells at retail, 12.5 × 3 = 37.5, with
            // no single discount.
            SalesDetailMaster line = Scan(12.5m, 3);
            Assert.Equal(12.5m, line.SalesPrice);
            Assert.Equal(37.5m, line.ShopSalesAmt);
            Assert.Equal(0m, line.SingleDiscAmt);
        }

        [Fact]
        public void ChangedPriceKeepsRetailAndRecordsTheSingleDiscount()
        {
            // Retail 12 changed to 9.5 for a quantity of 2. The line amount is 9.5 × 2 = 19, and
            // the single discount is (12 − 9.5) × 2 = 5, while RetailPrice keeps 12.
            SalesDetailMaster line = Scan(12m, 2, 9.5m);
            Assert.Equal(12m, line.RetailPrice);
            Assert.Equal(9.5m, line.SalesPrice);
            Assert.Equal(5m, line.SingleDiscAmt);
            Assert.Equal(19m, line.ShopSalesAmt);
        }

        // CommonSales.GetPriceByCondition: a rate member buying on the birthday while the birthday
        // rate is 0 (off) pays the member rate.
        [Fact]
        public void RateMemberOnTheBirthdayPaysTheMemberRateWhileTheBirthdayRateIsOff()
        {
            // The shared point config is saved here and put back in the finally block, so the zero
            // birthday rate doesn't carry into later tests.
            var cfg = SysConfig.GetInstance();
            CustPointMaster before = cfg.G_CustPointConfig;
            cfg.G_CustPointConfig = new CustPointMaster { CustBirthDisc = 0 };
            try
            {
                SalesDetailMaster line = Scan(10m, 1);
                // discountType "2" with rate 90 is a rate member. The birthday is today's month
                // and day 28 years back, so the sale falls on the member's birthday.
                var cust = new CustMaster { id = Utils.GuidToStringID(), discountType = "2", discountRate = 90, birthDay = System.DateTime.Now.AddYears(-28).ToString("yyyy-MM-dd") };
                CommonSales.GetPriceByCondition(cust, new List<SalesDetailMaster> { line });
                // The 90 rate on a price of 10 gives 10 × 90 / 100 = 9, the member rate, even
                // though the sale is on the birthday.
                Assert.Equal(9m, line.SalesPrice);
            }
            finally { cfg.G_CustPointConfig = before; }
        }

        // The same rule rounds the fresh till's cart (UCFreshSalesRowList) and the rounding the cash checkout
        // shares onto the lines (a total the lines don't match is refused with a message box).
        [Theory]
        [InlineData("0", 12.37, 0)]
        [InlineData("1", 12, 0.37)]
        [InlineData("2", 12.3, 0.07)]
        [InlineData("3", 12, 0.37)]
        [InlineData("4", 12.4, -0.03)]
        [InlineData("5", 12, 0.37)]
        public void TotalIsRoundedByTheStoreRoundType(string roundType, double total, double roundOff)
        {
            // RoundType is changed on the live parameter object that checkout reads. The old value
            // is kept to restore in finally.
            var param = SysConfig.GetInstance().G_BaseParamConfig;
            string before = param.RoundType;
            param.RoundType = roundType;
            try
            {
                // The lines total 10 + 2.37 = 12.37 before rounding, and each InlineData row names
                // the rounded total and the part rounded off.
                var lines = new List<SalesDetailMaster> { Scan(10m, 1), Scan(2.37m, 1) };
                // The round-off is the unrounded total minus the rounded one. Type 1 gives 12 and
                // 0.37, type 2 gives 12.3 and 0.07, type 4 gives 12.4 and 12.37 − 12.4 = −0.03,
                // and type 0 leaves 12.37 with nothing rounded off.
                Assert.Equal((decimal)total, CommonSales.GetShopSalesAmt(lines, out decimal round));
                Assert.Equal((decimal)roundOff, round);
                // The fresh till's cart is given the same lines and must reach the same total and
                // round-off as GetShopSalesAmt.
                var fresh = new UCFreshSalesRowList { SalesItemList = lines };
                Assert.Equal((decimal)total, fresh.ShopTTLSalesAmt);
                Assert.Equal((decimal)roundOff, fresh.RoundAmt);
                // Any FrmMsgBox that checkout opens would wait for a click. This WinForms timer
                // closes every open one each 100 ms, and it ticks while a modal box runs its own
                // message loop.
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.OfType<DrasaRia.TControl.FrmMsgBox>().ToList().ForEach(f => f.Close());
                    timer.Start();
                    // The saved sale's header must carry the same round-off that GetShopSalesAmt
                    // produced for these lines.
                    Assert.Equal((decimal)roundOff, PayCash(lines).objSalesH.RoundAmt);
                }
            }
            finally { param.RoundType = before; }
        }

        [Fact]
        public void PaidCashSaleSavesHeaderLinesAndPayment()
        {
            // 12.5 × 3 = 37.5 plus 10 × 1 = 10 gives a sale of 47.5.
            SalesCommonMaster sale = PayCash(new List<SalesDetailMaster> { Scan(12.5m, 3), Scan(10m, 1) });

            SalesCommonMaster saved = SalesCommonBLL.GetInstance().GetModelById(sale.objSalesH.Id);
            // Sale numbers begin with "S". The rest of the number is not checked.
            Assert.StartsWith("S", saved.objSalesH.SalesNo);
            Assert.Equal(47.5m, saved.objSalesH.SalesAmt);
            // The stored line order is not asserted, so the amounts are sorted before they are
            // compared.
            Assert.Equal(new[] { 10m, 37.5m }, saved.lstSalesDetail.Select(d => d.SalesAmt).OrderBy(a => a));
            // A cash sale paid in full holds exactly one pay line for the whole 47.5.
            SalesPayMaster pay = Assert.Single(saved.lstSalesPay);
            Assert.Equal("RB", pay.PayCode);
            Assert.Equal(47.5m, pay.PayAmt);
        }

        // A member's sale paid by a payment set to 支付方式不允许积分: the sale, its ledger and the
        // member's point balance all stay without the points.
        [Fact]
        public void MemberSalePaidWithoutPointsLeavesThePointBalance()
        {
            var cfg = SysConfig.GetInstance();
            CustPointMaster before = cfg.G_CustPointConfig;
            // Points are turned on with ConsumeAmt 10, so the 50 sale below earns 50 / 10 = 5
            // points. The earlier config is restored in finally.
            cfg.G_CustPointConfig = new CustPointMaster { OpenCustPoint = true, ByPointType = 0, ByPointScope = 0, ConsumeAmt = 10, CustPointFinishing = "0" };
            try
            {
                // The member code is built from the time down to milliseconds, so repeated runs
                // insert distinct members.
                string code = "SP" + System.DateTime.Now.ToString("HHmmssfff");
                // The member starts with a balance of 7 points. The final assert expects that same
                // 7 after the sale.
                var cust = new CustMaster { id = Utils.GuidToStringID(), custCode = code, custName = "会员" + code, status = "Y", storeId = "1", isPoint = 1, ttlPoints = 7, createdTime = Utils.CurrentDateTimeToString, createdBy = "1001", password = "" };
                Assert.Equal(1, DrasaRia.CustManage.BLL.CustBLL.GetInstance().insertCustList(new List<CustMaster> { cust }));
                // The member's point record is written next to the member row.
                DrasaRia.CustManage.BLL.CustBLL.GetInstance().insertCustPointList(new List<CustMaster> { cust });
                PaymentMaster cash = cfg.G_LstPayment.Find(p => p.PayCode == SysConfig.RBPayCode);
                // GetSalesData gets this member and pays the full 50. The three extra flags are
                // passed as false, true, false.
                Assert.True(CommonSales.GetInstance().GetSalesData(new List<SalesDetailMaster> { Scan(50m, 1) }, cash, cust, 50m, 0, "折扣速结", out SalesCommonMaster sale, false, true, false));
                // The sale as built carries the 5 points before its payment is replaced.
                Assert.Equal(5m, sale.objSalesH.TTLPointValue);
                // The payment is rebuilt through GetSalePay and marked AllowPoint 0, then it
                // replaces the sale's pay lines. Saving must therefore drop the points that
                // GetSalesData computed.
                SalesPayMaster pay = CommonSales.GetInstance().GetSalePay(sale.objSalesH, cash, "折扣速结");
                pay.AllowPoint = 0;
                sale.lstSalesPay = new List<SalesPayMaster> { pay };
                Assert.True(SalesCommonBLL.GetInstance().SaveSalesNo(sale, sale.InsertStock, cfg.StoreSysCodeIsNull, 0).IsSuccess);

                // The saved header holds 0 points, and the member's balance stays at the 7 it
                // started with.
                Assert.Equal(0m, SalesCommonBLL.GetInstance().GetModelById(sale.objSalesH.Id).objSalesH.TTLPointValue);
                Assert.Equal(7m, DrasaRia.CustManage.BLL.CustBLL.GetInstance().GetModelByCustCode(code).ttlPoints);
            }
            finally { cfg.G_CustPointConfig = before; }
        }

        [Fact]
        public void SavedSaleKeepsTheChangedPriceDiscountOnItsHeader()
        {
            // Retail 12 changed to 9.5 for a quantity of 2.
            SalesCommonMaster sale = PayCash(new List<SalesDetailMaster> { Scan(12m, 2, 9.5m) });

            SalesHMaster saved = SalesCommonBLL.GetInstance().GetModelById(sale.objSalesH.Id).objSalesH;
            // The header keeps retail 12 × 2 = 24, single discount 5 and sales amount 24 − 5 = 19.
            Assert.Equal(19m, saved.SalesAmt);
            Assert.Equal(5m, saved.SingleTTLDiscAmt);
            Assert.Equal(24m, saved.RetailAmt);
        }

        [Fact]
        public void WholeOrderDiscountIsSharedOverTheLinesByAmount()
        {
            // Lines of 30 and 20 with a whole-order discount of 5, so the payment is 45.
            SalesCommonMaster sale = PayCash(new List<SalesDetailMaster> { Scan(30m, 1), Scan(20m, 1) }, 5m);

            SalesCommonMaster saved = SalesCommonBLL.GetInstance().GetModelById(sale.objSalesH.Id);
            Assert.Equal(45m, saved.objSalesH.SalesAmt);
            Assert.Equal(5m, saved.objSalesH.FullOrderTTLDiscAmt);
            // The discount is split by amount: 5 × 30 / 50 = 3 comes off the 30 line, leaving 27,
            // and 5 × 20 / 50 = 2 comes off the 20 line, leaving 18.
            Assert.Equal(new[] { 18m, 27m }, saved.lstSalesDetail.Select(d => d.SalesAmt).OrderBy(a => a));
        }

        // 订单管理 with a receipt cap (BaseBillQty 5) at 2 a page: page 2 holds 2 receipts, not the 3 left of the cap.
        [Fact]
        public void CappedSalesListPageHoldsOnePage()
        {
            // Five sales of 1 each are saved today, so at least five of today's receipts exist for
            // the cap of 5. Sales from other tests in the collection also count today.
            for (int i = 0; i < 5; i++) PayCash(new List<SalesDetailMaster> { Scan(1m, 1) });
            string today = Utils.CurrentDateToString;
            // Page 2 at two a page must hold 2 receipts, not the 3 that remain under the cap of 5
            // after page 1.
            Assert.Equal(2, SalesHBLL.GetInstance().GetResultMoudle("", today, today + " 23:59:59", 2, 2, true, 5).Data.Count);
        }

        // A self-service (POSType A) sale, as the self-checkout saves it: the page of self-service
        // sales with their lines holds it with its two lines.
        [Fact]
        public void SelfServiceSalesPageHoldsEachSaleWithItsLines()
        {
            PaymentMaster cash = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == SysConfig.RBPayCode);
            // The lines come to 12.5 × 2 + 10 = 35, which is paid in full.
            Assert.True(CommonSales.GetInstance().GetSalesData(new List<SalesDetailMaster> { Scan(12.5m, 2), Scan(10m, 1) }, cash, null, 35m, 0, "收银结账", out SalesCommonMaster sale));
            // POSType is set after GetSalesData has built the header and before saving, so the
            // stored header carries "A".
            sale.objSalesH.POSType = "A";
            Assert.True(SalesCommonBLL.GetInstance().SaveSalesNo(sale, sale.InsertStock, SysConfig.GetInstance().StoreSysCodeIsNull, 0).IsSuccess);

            // Assert.Single with the id predicate requires exactly one header of this sale in the
            // first page of 100.
            SalesHMaster head = Assert.Single(SalesHBLL.GetInstance().GetSaleHAndDetailList(100, 1).Data, h => h.Id == sale.objSalesH.Id);
            // The header comes back with its two lines, 25 and 10, sorted before the compare.
            Assert.Equal(new[] { 10m, 25m }, head.salesDetailMasterslist.Select(d => d.SalesAmt).OrderBy(a => a));
        }

        [Fact]
        public void ParkedSaleIsTakenBackWithItsLines()
        {
            // FrmMain's 挂单: the grid's lines with their amounts go to a file in SuspendSales.
            var parked = new SalesCommonMaster
            {
                objSalesH = new SalesHMaster { SalesType = "S", SaleStatus = "S", CreatedTime = SysConfig.CurrentDateTimeString },
                lstSalesDetail = new List<SalesDetailMaster> { Scan(8m, 2) },
            };
            // Each line amount is set by hand to price × quantity, here 8 × 2 = 16, because the
            // parked file keeps the amounts as given.
            parked.lstSalesDetail.ForEach(p => p.SalesAmt = p.SalesPrice * p.SalesQty);
            // GetSuspendFilePath supplies a file path, and the test later finds the parked sale by
            // that path.
            var file = new JsonFile<SalesCommonMaster> { fileName = Utils.GetSuspendFilePath() };
            file.Save(parked);

            // 取回: the list read from the folder, then the file removed.
            SalesCommonMaster back = CommonSales.GetSuspendData().Single(s => s.FilePath == file.fileName);
            // The sale read back from the folder must have one line with the same item code and
            // the 16 amount.
            SalesDetailMaster line = Assert.Single(back.lstSalesDetail);
            Assert.Equal(parked.lstSalesDetail[0].ItemCode, line.ItemCode);
            Assert.Equal(16m, line.SalesAmt);
            // Deleting by path and name must succeed, and the next read of the folder must no
            // longer list the file.
            Assert.True(Utils.DeleteSuspendByFileName(back.FilePath, back.FileName));
            Assert.DoesNotContain(CommonSales.GetSuspendData(), s => s.FilePath == file.fileName);
        }

        // FrmSuspendList (取单) with nine parked sales: the right arrow shows page 2 with its first
        // sale selected, and Down then selects that page's second sale, not one from page 1.
        [Fact]
        public void SuspendListDownOnPageTwoStaysOnThatPage()
        {
            // Nine files are written in the suspend folder with a "t102_" prefix, and the finally
            // block deletes them even if the test fails.
            var files = Enumerable.Range(0, 9).Select(i => System.IO.Path.Combine(Utils.GetSuspendDir(), "t102_" + i + ".bat")).ToList();
            // Each parked sale holds one line of 8.
            files.ForEach(f => new JsonFile<SalesCommonMaster> { fileName = f }.Save(new SalesCommonMaster { objSalesH = new SalesHMaster { SalesType = "S", SaleStatus = "S" }, lstSalesDetail = new List<SalesDetailMaster> { Scan(8m, 1) } }));
            // The UI settings are loaded from the parameter model before the form is built. The
            // constructor of this class doesn't set G_uiConfig.
            SysConfig.GetInstance().G_uiConfig = CommonParamBLL.GetInstance().GetModel(SysConfig.GetInstance().SysINIData).uiConfig;
            try
            {
                using (var form = new FrmSuspendList())
                {
                    const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    // The private steps run in the form's own order: load the list, bind page 1,
                    // press the right arrow, then press Down.
                    typeof(FrmSuspendList).GetMethod("InitData", flags).Invoke(form, null);
                    typeof(FrmSuspendList).GetMethod("BindRightItem", flags).Invoke(form, new object[] { 1 });
                    typeof(FrmSuspendList).GetMethod("btnRightItem_Click", flags).Invoke(form, new object[] { null, null });
                    typeof(FrmSuspendList).GetMethod("FrmSuspendList_KeyDown", flags).Invoke(form, new object[] { form, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Down) });

                    // lstSuspend is the whole loaded list and lstSelectd is the selection. Exactly
                    // one sale may be selected, and its DocNo must be the one at index 8.
                    var all = (List<SalesCommonMaster>)typeof(FrmSuspendList).GetProperty("lstSuspend", flags).GetValue(form);
                    var selected = (List<SalesCommonMaster>)typeof(FrmSuspendList).GetProperty("lstSelectd", flags).GetValue(form);
                    Assert.Equal(all[8].DocNo, Assert.Single(selected).DocNo);
                }
            }
            finally
            {
                // File.Delete is passed as a method group, so each of the nine parked files is
                // removed.
                files.ForEach(System.IO.File.Delete);
            }
        }

        // 取单's tiles: a tile left without a sale (the rest of a shorter page) no longer carries the sale it showed;
        // its hidden document number kept the old sale's.
        [Fact]
        public void SuspendTileLeftEmptyKeepsNoDocNo()
        {
            // The tile is built directly with its constructor's arguments and disposed after the
            // check.
            using (var tile = new UCSuspend(9, "宋体", false, false, null))
            {
                tile.SetDataSource(new SalesCommonMaster { DocNo = "GD98", LineNo = 1, lstSalesDetail = new List<SalesDetailMaster> { Scan(8m, 1) } });
                // Setting a null source after a filled one must clear the hidden document-number
                // label to an empty string.
                tile.SetDataSource(null);
                Assert.Equal(string.Empty, tile.lblDocNo.Text);
            }
        }

        /// <summary>
        /// Voids the sale with this id as the cashier of the login state, with the day's date and
        /// the config's cost and quantity settings. On success, Data holds the id of the reversing
        /// document.
        /// </summary>
        private static global::DrasaRia.ResultModel<string> Void(string salesId)
        {
            var cfg = SysConfig.GetInstance();
            var staff = cfg.G_LoginStaff;
            return SalesCommonBLL.GetInstance().SaveVoidSalesTicke(salesId, SysConfig.POSId, staff.Id, staff.StaffCode, staff.StaffName, true,
                cfg.HandoverHId, staff, Utils.CurrentDateToString, cfg.TradeType, false, cfg.G_BaseParamConfig.BaseGroupCost, 0, 0, cfg.G_BaseParamConfig.QtyNumber);
        }

        // 取消销售 (FrmVoidSalesList) lists this till's sales since the day's start that match the number typed, with the
        // first one's pay lines; it listed none, and the ordered pay lines it bound threw under Mono.
        [Fact]
        public void VoidListShowsTheTillsSalesOfToday()
        {
            // The saved sale's number is typed into the keyword box before Show, so loading the
            // form lists this sale first.
            SalesCommonMaster sale = PayCash(new List<SalesDetailMaster> { Scan(5m, 1) });
            using (var form = new FrmVoidSalesList(null))
            {
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                ((System.Windows.Forms.Control)typeof(FrmVoidSalesList).GetField("txtKeyword", flags).GetValue(form)).Text = sale.objSalesH.SalesNo;
                form.Show();
                // bsH and bsPay are the form's private binding sources for headers and pay lines.
                var listed = (System.Windows.Forms.BindingSource)typeof(FrmVoidSalesList).GetField("bsH", flags).GetValue(form);
                Assert.Equal(sale.objSalesH.Id, ((List<SalesHMaster>)listed.DataSource).First().Id);
                var pays = (System.Windows.Forms.BindingSource)typeof(FrmVoidSalesList).GetField("bsPay", flags).GetValue(form);
                // The first sale's pay lines must be its single cash line.
                Assert.Equal("RB", ((SalesPayMaster)Assert.Single(pays.List)).PayCode);
            }
        }

        // 取消销售 of a credit (赊账) sale asks the cloud to cancel its credit first (FrmVoidSalesList.ExecuteCloudMethod); a
        // failed call (the stand-in has no such route: 404) comes back with its message, so the void stops there. The call
        // was never made and reading its result threw.
        [Fact]
        public void VoidOfACreditSaleReportsTheCloudsReply()
        {
            // Binding a listener to port 0 makes the system pick a free port. The port is read,
            // and the listener is stopped so the cloud server can take that port.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Each run gets its own database file in the temp folder, deleted in finally.
            string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cloud-" + Utils.GuidToStringID() + ".db");
            var cloud = new DrasaRia.CloudServer.CloudServer(port, data);
            cloud.Start();
            try
            {
                // HttpRegURL is pointed at the local server before store registration and login,
                // which both use it.
                DrasaRia.API.APICommonData.HttpRegURL = cloud.BaseUrl;
                Assert.True(StoreBLL.GetInstance().RegYunStoreInfo("1", "S0001", "", "13800000001", "123456", "门店"));
                DrasaRia.API.APICommonData.GetInstance().StoreSysCode = "S0001";
                DrasaRia.API.APICommonData.GetInstance().userId = "13800000001";
                DrasaRia.API.APICommonData.GetInstance().userPassword = "123456";
                // Auto login must return "0" before the void call, so the form has a token for the
                // cloud request.
                Assert.Equal("0", DrasaRia.API.HttpPostBLL.GetTokenByAutoLogin());
                using (var form = new FrmVoidSalesList(null))
                {
                    // Reflection writes an out parameter back into its slot of the argument array,
                    // so args[1] receives the message after Invoke.
                    var args = new object[] { Utils.GuidToStringID(), null };
                    // The call returns false, and the message must contain the 404 status of the
                    // failed request.
                    Assert.False((bool)typeof(FrmVoidSalesList).GetMethod("ExecuteCloudMethod", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args));
                    Assert.Contains("404", (string)args[1]);
                }
            }
            finally
            {
                cloud.Stop();
                // The login user, token and store registration are cleared, and POS_User is
                // emptied, so later tests run as the standalone store again.
                DrasaRia.API.APICommonData.GetInstance().userId = null;
                DrasaRia.API.APICommonData.GetInstance().loginToken = new DrasaRia.API.TokenMaster();
                DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("UPDATE POS_Store SET StoreSysCode='', StoreName='门店'; DELETE FROM POS_User", null);
                SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                System.IO.File.Delete(data);
            }
        }

        [Fact]
        public void VoidedSaleIsReversedOnceOnly()
        {
            // Two at 6: a sale of 12.
            SalesCommonMaster sale = PayCash(new List<SalesDetailMaster> { Scan(6m, 2) });
            // As the sales query screen (FrmAggregateOther) voids a receipt.
            var first = Void(sale.objSalesH.Id);
            // The first void succeeds and yields a reversing document of −12 with one line of −2
            // in quantity.
            Assert.True(first.IsSuccess, first.ErrorMessage);
            SalesCommonMaster reversal = SalesCommonBLL.GetInstance().GetModelById(first.Data);
            Assert.Equal(-12m, reversal.objSalesH.SalesAmt);
            Assert.Equal(-2m, Assert.Single(reversal.lstSalesDetail).SalesQty);

            // A second void of the same sale is refused with a message containing "已经取消".
            var again = Void(sale.objSalesH.Id);
            Assert.False(again.IsSuccess);
            Assert.Contains("已经取消", again.ErrorMessage);
            // An id that matches no sale gives the message "单据未找到.".
            Assert.Equal("单据未找到.", Void(Utils.GuidToStringID()).ErrorMessage);
        }

        // 订单管理 (FrmAggregateOther) of the standalone store, which has no bought-product list (only a cloud login loads
        // one): after a voided receipt's row, a sale's row enables 全部退货 again.
        [Fact]
        public void OrderListEnablesReturnAllOnASaleAfterAVoidedRow()
        {
            // The standalone store has no bought-product list, so it is set to null here as the
            // screen would find it.
            SysConfig.GetInstance().G_BuyProductList = null;
            // A sale of 4 is paid and voided at once. The reversal's id is then bound to the order
            // list first.
            var voided = Void(PayCash(new List<SalesDetailMaster> { Scan(4m, 1) }).objSalesH.Id);
            Assert.True(voided.IsSuccess, voided.ErrorMessage);
            SalesCommonMaster sale = PayCash(new List<SalesDetailMaster> { Scan(7m, 2) });
            using (var form = new FrmAggregateOther("1"))
            {
                MethodInfo bind = typeof(FrmAggregateOther).GetMethod("BindDetail", BindingFlags.NonPublic | BindingFlags.Instance);
                // BindDetail runs for the voided row and then for the sale's row. 全部退货 must be
                // enabled after the second call.
                bind.Invoke(form, new object[] { SalesHBLL.GetInstance().GetModel(voided.Data) });
                bind.Invoke(form, new object[] { SalesHBLL.GetInstance().GetModel(sale.objSalesH.Id) });
                var returnAll = (System.Windows.Forms.Control)typeof(FrmAggregateOther).GetField("btnReturnAll", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.True(returnAll.Enabled);
            }
        }

        // 订单管理: choosing the cancel document of a cash sale leaves 退货 off, as detail binding set it.
        [Fact]
        public void OrderListKeepsPartReturnOffOnACancelDocument()
        {
            // Voids a sale of 3 so that a cancel document exists to bind.
            var voided = Void(PayCash(new List<SalesDetailMaster> { Scan(3m, 1) }).objSalesH.Id);
            Assert.True(voided.IsSuccess, voided.ErrorMessage);
            using (var form = new FrmAggregateOther("1"))
            {
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                var db = (System.Windows.Forms.ComboBox)typeof(FrmAggregateOther).GetField("CbbSelectDB", flags).GetValue(form);
                // The database selector gets one item and selects it, so the detail binding has a
                // chosen database.
                db.Items.Add("全部");
                db.SelectedIndex = 0;
                var grid = (System.Windows.Forms.DataGridView)typeof(FrmAggregateOther).GetField("dgvH", flags).GetValue(form);
                // The grid holds only the reversal's header, and BindChildData binds row 0.
                grid.DataSource = new List<SalesHMaster> { SalesHBLL.GetInstance().GetModel(voided.Data) };
                typeof(FrmAggregateOther).GetMethod("BindChildData", flags).Invoke(form, new object[] { 0 });
                // 退货 must stay disabled for a cancel document.
                Assert.False(((System.Windows.Forms.Control)typeof(FrmAggregateOther).GetField("btnReturn", flags).GetValue(form)).Enabled);
            }
        }

        // 订单管理: ticking a line of a cancelled sale (its header is no longer found by number) leaves the screen up,
        // and 全部退货 stays off; 全选 goes through its lines.
        [Fact]
        public void OrderListTicksTheLinesOfACancelledSaleWithoutFailing()
        {
            SalesCommonMaster sale = PayCash(new List<SalesDetailMaster> { Scan(4m, 1) });
            // After the void, the original sale's header is bound, and its line is ticked below.
            var voided = Void(sale.objSalesH.Id);
            Assert.True(voided.IsSuccess, voided.ErrorMessage);
            using (var form = new FrmAggregateOther("1"))
            {
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The form is shown so the grid creates its rows and cells before a cell is made
                // current.
                form.Show();
                var db = (System.Windows.Forms.ComboBox)typeof(FrmAggregateOther).GetField("CbbSelectDB", flags).GetValue(form);
                db.Items.Add("全部");
                db.SelectedIndex = 0;
                var grid = (System.Windows.Forms.DataGridView)typeof(FrmAggregateOther).GetField("dgvH", flags).GetValue(form);
                grid.DataSource = new List<SalesHMaster> { SalesHBLL.GetInstance().GetModel(sale.objSalesH.Id) };
                typeof(FrmAggregateOther).GetMethod("BindChildData", flags).Invoke(form, new object[] { 0 });
                var detail = (System.Windows.Forms.DataGridView)typeof(FrmAggregateOther).GetField("dgvDetail", flags).GetValue(form);
                // The sale of one item binds exactly one detail row.
                Assert.Equal(1, detail.RowCount);
                detail.CurrentCell = detail[0, 0];
                // The cell click on row 0 must return without throwing, and 全部退货 must stay
                // disabled.
                typeof(FrmAggregateOther).GetMethod("dgvDetail_CellClick", flags).Invoke(form, new object[] { detail, new System.Windows.Forms.DataGridViewCellEventArgs(0, 0) });
                Assert.False(((System.Windows.Forms.Control)typeof(FrmAggregateOther).GetField("btnReturnAll", flags).GetValue(form)).Enabled);
                // 全选 finds the lines' quantity column by the name the screen's code gives it.
                ((System.Windows.Forms.CheckBox)typeof(FrmAggregateOther).GetField("chkChoice", flags).GetValue(form)).Checked = true;
            }
        }

        [Fact]
        public void PartReturnOfASavedSaleRefundsTheReturnedQuantity()
        {
            // Three at 5: a sale of 15.
            SalesCommonMaster sale = PayCash(new List<SalesDetailMaster> { Scan(5m, 3) });
            var staff = SysConfig.GetInstance().G_LoginStaff;

            // The returnable lines of the receipt, one of three returned.
            List<SalesDetailMaster> lines = SalesDetailBLL.GetInstance().GetListByReturnData(sale.objSalesH.Id, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            // The returnable lines come back as one line, with all 3 still allowed for return.
            SalesDetailMaster line = Assert.Single(lines);
            Assert.Equal(3m, line.AllowReturnQty);
            line.ReturnQty = 1;
            // The return header copies store and cashier from the sale and links to it by id and
            // number. The returned quantity of 1 is negative.
            var header = new SalesHMaster
            {
                CreatedBy = staff.Id, CashierId = staff.Id, CashierCode = staff.StaffCode, CashierName = staff.StaffName,
                POSId = SysConfig.POSId, SalesDate = Utils.CurrentDateToString, SalesTime = Utils.CurrentDateTimeToString,
                StoreId = sale.objSalesH.StoreId, StoreCode = sale.objSalesH.StoreId, CreatedTime = Utils.CurrentDateTimeToString,
                ReturnSalesId = sale.objSalesH.Id, ReturnSalesNo = sale.objSalesH.SalesNo, SalesQty = -1,
            };
            // The sales query screen's cash refund of the returned lines (FrmAggregateOther).
            var model = new ReturnSaveMethodModel
            {
                objReturnSalesH = header, lstDetail = new List<SalesDetailMaster> { line }, strChangePayCode = "RB", boolInsertStock = true,
                strHandoverId = SysConfig.GetInstance().HandoverHId, lastReturnAmt = 5, returnAmt = 5, returnPayTypeName = "现金",
                curPayment = PaymentBLL.GetInstance().GetModelPayCode("RB"), staffMaster = staff, tradeType = SysConfig.GetInstance().TradeType,
            };
            // The return refunds 5 in cash. The extra arguments are false, null, an empty string
            // and false.
            var result = SalesCommonBLL.GetInstance().SaveReturnByPartTicket(model, false, null, "", false);
            Assert.True(result.IsSuccess, result.ErrorMessage);

            // The return is stored as type "R" with amount −5 and a single cash pay line of −5.
            SalesHMaster saved = SalesHBLL.GetInstance().GetModelBySalesNo(result.Data);
            Assert.Equal("R", saved.SalesType);
            Assert.Equal(-5m, saved.SalesAmt);
            Assert.Equal(-5m, Assert.Single(SalesCommonBLL.GetInstance().GetModelById(saved.Id).lstSalesPay).PayAmt);
            // After one of three is returned, the original sale allows 2 more.
            Assert.Equal(2m, Assert.Single(SalesDetailBLL.GetInstance().GetListByReturnData(sale.objSalesH.Id, 0)).AllowReturnQty);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// Checkout and the return without a receipt on the pay screen (FrmPay) as the till opens it:
    /// the amount typed into its box and 确认 pressed; and the printer calls the receipt and the
    /// cash drawer rest on, where the machine has no Windows spooler or WMI.
    /// </summary>
    [Collection("Pos")]
    public class CheckoutJobTests
    {
        public CheckoutJobTests(PosFixture pos)
        {
            // What the login loads for a cashier of the standalone store.
            var cfg = SysConfig.GetInstance();
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_CustPointConfig = pm.custPointConfig;
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            cfg.G_SalesStatusEnum = SalesStatusEnum.Retail;
            cfg.ColorStr = "86,152,87"; // the skin colour FrmMain sets
            if (PaymentBLL.GetInstance().GetModelPayCode("RB") == null)
            {
                PaymentBLL.GetInstance().Add(new PaymentMaster { Id = Utils.GuidToStringID(), StoreId = cfg.G_StoreInfo.Id, PayCode = "RB", PayName = "现金", Disabled = "0", AllowChange = 1, AllowReturn = "1", IsSys = 1, CreatedTime = Utils.CurrentDateTimeToString });
            }
            cfg.G_LstPayment = PaymentBLL.GetInstance().GetModelListEnable(new[] { "IsHidden=0" });
        }

        internal static SalesDetailMaster Scan(decimal price)
        {
            // In return mode the till scans each line with quantity -1 (FrmMain, 无单退货 F7).
            string id = Utils.GuidToStringID();
            var item = new ItemMaster { Id = id, ItemCode = id.Substring(0, 8), ItemName = "商品" + price, RetailPrice = price, PurchasePrice = price / 2, MeasureFlag = "J", UnitName = "个", IsEnjoyVIPPrice = "1", IsDiscount = "0", IsPoint = "1", ItemType = "N" };
            return CommonSales.GetDataBaseByDetail(item, new TransferParam { SalesQty = BaseForm.SalesMode ? 1 : -1 });
        }

        /// <summary>Opens the pay screen on the lines, types the cash amount and presses 确认.</summary>
        private static SalesCommonMaster PayOnScreen(string cash, params decimal[] prices)
        {
            return PayOnScreen(cash, prices.Select(Scan).ToList());
        }

        private static SalesCommonMaster PayOnScreen(string cash, List<SalesDetailMaster> lines, DrasaRia.CustManage.Entity.CustMaster member = null)
        {
            var order = new SalesHGridMaster { SalesItemList = lines };
            using (var pay = new FrmPay(member, order, null, null))
            {
                pay.Show();
                pay.Controls.Find("txtPayValue", true).Single().Text = cash;
                ((Button)pay.Controls.Find("btnOK", true).Single()).PerformClick();
                Assert.False(string.IsNullOrEmpty(pay.ReturnSalesId));
                return SalesCommonBLL.GetInstance().GetModelById(pay.ReturnSalesId);
            }
        }

        // The pay screen's keypad 1 2 . 5: each key takes the focus as a click does (the box's Enter then selected all,
        // so each key replaced the last, and the point with nothing selected threw).
        [Fact]
        public void PayKeypadTypesTheAmountKeyByKey()
        {
            BaseForm.SalesMode = true;
            using (var pay = new FrmPay(null, new SalesHGridMaster { SalesItemList = new List<SalesDetailMaster> { Scan(13.6m) } }, null, null))
            {
                pay.Show();
                foreach (string name in new[] { "btnNum1", "btnNum2", "btnNumDot", "btnNum5" })
                {
                    var key = (Button)pay.Controls.Find(name, true).Single();
                    key.Focus();
                    key.PerformClick();
                }
                Assert.Equal("12.5", pay.Controls.Find("txtPayValue", true).Single().Text);
            }
        }

        // 收款 on a store with a cloud store's payments after cash opens on the store's default payment, cash, not on
        // the last payment button (储值卡 or 优惠券 there).
        [Fact]
        public void PayScreenOpensOnCashBeforeTheOtherPayments()
        {
            BaseForm.SalesMode = true;
            var cfg = SysConfig.GetInstance();
            var payments = cfg.G_LstPayment;
            cfg.G_LstPayment = payments.Concat(new[] { "SQB:扫码支付", "AD:储值卡", "YHJ:优惠券" }.Select(p => new PaymentMaster
                { Id = "P" + p.Split(':')[0], PayCode = p.Split(':')[0], PayName = p.Split(':')[1], Disabled = "0", AllowReturn = "1" })).ToList();
            try
            {
                using (var pay = new FrmPay(null, new SalesHGridMaster { SalesItemList = new List<SalesDetailMaster> { Scan(3.5m) } }, null, null))
                {
                    pay.Show();
                    Assert.Equal("现金", pay.Controls.Find("lblShowPayName", true).Single().Text);
                }
            }
            finally { cfg.G_LstPayment = payments; }
        }

        [Fact]
        public void CashPaidOverTheTotalSavesTheSaleWithItsChange()
        {
            BaseForm.SalesMode = true;
            SalesCommonMaster saved = PayOnScreen("20", 3.5m, 12m);

            Assert.Equal("S", saved.objSalesH.SalesType);
            Assert.Equal(15.5m, saved.objSalesH.SalesAmt);
            Assert.Equal(4.5m, saved.objSalesH.ChangeAmt);
            Assert.Equal(2, saved.lstSalesDetail.Count);
            SalesPayMaster cash = Assert.Single(saved.lstSalesPay);
            Assert.Equal("RB", cash.PayCode);
            Assert.Equal(15.5m, cash.PayAmt);
        }

        [Fact]
        public void CentsOfTheTotalAreSavedOnAFreshStore()
        {
            BaseForm.SalesMode = true;
            SalesCommonMaster saved = PayOnScreen("30", 29.95m);

            Assert.Equal(29.95m, saved.objSalesH.SalesAmt);
            Assert.Equal(0.05m, saved.objSalesH.ChangeAmt);
        }

        // A member's cash sale on a store whose 基本设置 was never saved: its receipt prints the member's code and name
        // as 正常显示, the setting's default; the store's 0 copies keep it off the printer.
        [Fact]
        public void MembersReceiptPrintsTheCodeAndNameOnAFreshStore()
        {
            BaseForm.SalesMode = true;
            SalesCommonMaster saved = PayOnScreen("5", new List<SalesDetailMaster> { Scan(3.5m) }, new DrasaRia.CustManage.Entity.CustMaster { id = "90001", custCode = "90001", custName = "测试会员" });
            var cfg = SysConfig.GetInstance();
            cfg.G_PrintSettingConfig = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData).printerConfig; // as the login loads them
            cfg.SysINITwoData = INIFileTwo.GetInstance().GetSysINITwoData();
            PTemplateManager.GetInstance().InitTemplate(new[] { "S0" });
            using (var print = new FrmCommonPrint())
            {
                print.doSalesPrint(saved);
                Assert.Contains("会员号:90001\r\n会员名:测试会员\r\n", print.OSDstr);
            }
        }

        [Fact]
        public void ASaleWithAGiftedLineIsSavedWithTheGiftAtNoCharge()
        {
            BaseForm.SalesMode = true;
            var lines = new List<SalesDetailMaster> { Scan(8m), Scan(5m) };
            // 赠送 (Ctrl+F) on the touch main screen gives the whole selected line.
            CommonSales.GetFreeItem(lines[1], null, FreeGoodsType.DealCurrentItem);
            SalesCommonMaster saved = PayOnScreen("8", lines);

            Assert.Equal(8m, saved.objSalesH.SalesAmt);
            Assert.Equal(2, saved.lstSalesDetail.Count);
            Assert.Equal(0m, saved.lstSalesDetail.Single(p => p.ItemCode == lines[1].ItemCode).SalesAmt);
        }

        // 外带 on the pay screen with a packing fee per item (BaseDBOnOff 2, ShopDBItem): item 12 is charged its fee although
        // item 123, whose code holds its code, was charged first.
        [Fact]
        public void PackingFeeIsChargedForAnItemWhoseCodeIsPartOfAnotherOne()
        {
            BaseForm.SalesMode = true;
            var cfg = SysConfig.GetInstance();
            var lines = new List<SalesDetailMaster> { Scan(5m), Scan(3m) };
            lines[0].ItemCode = "123";
            lines[1].ItemCode = "12";
            string onOff = cfg.BaseDBOnOff;
            var spuItems = cfg.G_SpulstItems;
            cfg.BaseDBOnOff = "2";
            cfg.G_SpulstItems = lines.Select(p => new ItemMaster { ItemCode = p.ItemCode, packingFree = "{qty:1,type:fix,amt:2}" }).ToList();
            try
            {
                using (var pay = new FrmPay(null, new SalesHGridMaster { SalesItemList = lines }, null, null))
                    typeof(FrmPay).GetMethod("ShopDBItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pay, null);
                Assert.Equal(2m, lines[1].DBAmt);
            }
            finally { cfg.BaseDBOnOff = onOff; cfg.G_SpulstItems = spuItems; }
        }

        // A paid sale of an item on the sold-out list (估清, remaining 5) writes its ledger row (FrmPay's save → AddGuQingLedger)
        // and lowers the remaining quantity the next basket is checked against to 4.
        [Fact]
        public void PaidSaleOfASoldOutListItemWritesItsLedgerAndLowersTheRemaining()
        {
            BaseForm.SalesMode = true;
            var cfg = SysConfig.GetInstance();
            SalesDetailMaster line = Scan(5m);
            line.SpuId = "coSpu1";
            cfg.G_LstItemGuQing = new List<ItemGuQing> { new ItemGuQing { id = "coSpu1", reSalesQty = 5 } };
            try
            {
                SalesCommonMaster saved = PayOnScreen("5", new List<SalesDetailMaster> { line });
                Assert.Equal(1m, System.Convert.ToDecimal(SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar("SELECT salesQty FROM pos_item_guqing_ledger WHERE guqingId='coSpu1' AND transId=@p0",
                    new[] { new System.Data.SQLite.SQLiteParameter("@p0", saved.objSalesH.Id) })));
                Assert.Equal(4m, cfg.G_LstItemGuQing[0].reSalesQty);
            }
            finally { cfg.G_LstItemGuQing = null; }
        }

        [Fact]
        public void ReturnWithoutReceiptSavesANegativeReturnSale()
        {
            BaseForm.SalesMode = false;
            try
            {
                SalesCommonMaster saved = PayOnScreen("12", 12m);

                Assert.Equal("R", saved.objSalesH.SalesType);
                Assert.StartsWith("R", saved.objSalesH.SalesNo);
                Assert.Equal(-12m, saved.objSalesH.SalesAmt);
                Assert.Equal(-1m, Assert.Single(saved.lstSalesDetail).SalesQty);
                Assert.Equal(-12m, Assert.Single(saved.lstSalesPay).PayAmt);
            }
            finally { BaseForm.SalesMode = true; }
        }

        // 换货 from 订单管理 (FrmAggregateOther opens FrmExchangeGoods as NormalOrder) works with the receipt (有单), and its
        // pay screen (FrmExchangePay) saves the R sale against the original, counts the returned line and takes one number.
        [Fact]
        public void ExchangeFromTheOrderListMarksTheReturnedLine()
        {
            BaseForm.SalesMode = true;
            SalesCommonMaster sale = PayOnScreen("10", 3.5m, 6.5m);
            SalesDetailMaster org = sale.lstSalesDetail.Single(p => p.SalesPrice == 6.5m);
            // The line as 订单管理's 换货 hands it over, returned in full, and the item taken instead.
            SalesDetailMaster back = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(org);
            back.Orgid = org.id;
            back.id = Utils.GuidToStringID();
            back.SalesQty = -1;
            back.ReturnQty = 1;
            back.SalesAmt = -6.5m;
            using (var goods = new FrmExchangeGoods(new List<SalesDetailMaster> { back }, OnlineType.TradeOrder, DocType.NormalOrder, sale.objSalesH, false))
            {
                typeof(FrmExchangeGoods).GetMethod("FrmExchangeGoodsShown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(goods, new object[] { goods, System.EventArgs.Empty });
                Assert.StartsWith("有单", goods.Text);
            }
            int? serial = SalesHBLL.nDayMaxNo;
            SalesHMaster exchange;
            using (var pay = new FrmExchangePay(new List<SalesDetailMaster> { back, Scan(2m) }, new List<SalesDetailMaster> { back }, -4.5m, null, sale.objSalesH))
            {
                pay.Show();
                typeof(FrmExchangePay).GetMethod("btnOk_BtnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pay, new object[] { null, System.EventArgs.Empty });
                Assert.Equal(DialogResult.OK, pay.DialogResult);
                exchange = pay.CurrentSalesCommmon.objSalesH;
            }
            Assert.Equal(sale.objSalesH.SalesNo, exchange.ReturnSalesNo);
            Assert.Equal(1m, SalesCommonBLL.GetInstance().GetModelById(sale.objSalesH.Id).lstSalesDetail.Single(p => p.id == org.id).allReturnQty);
            Assert.Equal(serial + 1, SalesHBLL.nDayMaxNo);
        }

        // 重打 of a sale of two lines of one item, one of them returned by 换货: the reprint (FrmCommonPrint's
        // RePrintRemainItemInfo, 退货重打印剩余商品) takes that line off and keeps the other.
        [Fact]
        public void ReprintAfterAReturnKeepsTheOtherLineOfTheSameItem()
        {
            BaseForm.SalesMode = true;
            SalesDetailMaster first = Scan(5m), second = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(first);
            second.id = Utils.GuidToStringID();
            SalesCommonMaster sale = PayOnScreen("10", new List<SalesDetailMaster> { first, second });
            SalesDetailMaster back = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(sale.lstSalesDetail[0]);
            back.Orgid = back.id;
            back.id = Utils.GuidToStringID();
            back.SalesQty = -1;
            back.ReturnQty = 1;
            back.SalesAmt = -5m;
            using (var pay = new FrmExchangePay(new List<SalesDetailMaster> { back, Scan(2m) }, new List<SalesDetailMaster> { back }, -3m, null, sale.objSalesH))
            {
                pay.Show();
                typeof(FrmExchangePay).GetMethod("btnOk_BtnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pay, new object[] { null, System.EventArgs.Empty });
            }
            SalesCommonMaster reprint = SalesCommonBLL.GetInstance().GetModelById(sale.objSalesH.Id);
            using (var print = new FrmCommonPrint())
            {
                Assert.True((bool)typeof(FrmCommonPrint).GetMethod("RePrintRemainItemInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(print, new object[] { reprint, false }));
            }
            Assert.Equal(sale.lstSalesDetail[1].id, Assert.Single(reprint.lstSalesDetail).id);
        }

        // 收款 of a table on the local life-service screen (FrmXxMainLocal, FrmPay.TableSettlement's XxMainLocalSalesPay): 3.50 + 10.00
        // paid with 20 in cash keeps 实付 at the sales total, the change taken off the tender once.
        [Fact]
        public void ATablesOrderPaidInCashWithChangeSavesItsTotalAsPaidLocally()
        {
            BaseForm.SalesMode = true;
            var order = new DrasaRia.API.TableSalesHMaster { id = Utils.GuidToStringID(), storeId = SysConfig.GetInstance().G_StoreInfo.Id, tableId = "T9", tableName = "测试桌", salesType = "S", status = "0", salesAmt = 13.5m, payAmt = 13.5m, salesQty = 2 };
            order.posPreSalesdetailList = new[] { 3.5m, 10m }.Select((price, i) =>
            {
                SalesDetailMaster s = Scan(price);
                return new DrasaRia.API.TableSalesDetailMaster { id = Utils.GuidToStringID(), salesId = order.id, lineNo = i + 1, itemId = s.ItemId, itemCode = s.ItemCode, itemName = s.ItemName, itemType = "N", isEnjoyVIPPrice = "1", salesPrice = price, retailPrice = price, salesQty = 1, salesAmt = price };
            }).ToList();
            var param = new TableTransferParam { jsMode = "BtnBill", TableId = "T9", TableName = "测试桌", TableStatus = 2, apiStoreTable = new DrasaRia.API.APIStoreTable { preSaleshDto = order } };
            CommonParam.GetInstance().TradeSVIsLocal = true;
            try
            {
                using (var screen = new Form())
                using (var pay = new FrmPay(param, screen))
                using (var timer = new Timer { Interval = 100 })
                {
                    // 收银成功 is a message box, closed as the cashier does.
                    timer.Tick += (s, e) => Application.OpenForms.OfType<FrmMsgBox>().FirstOrDefault()?.Close();
                    timer.Start();
                    pay.Show();
                    pay.Controls.Find("txtPayValue", true).Single().Text = "20";
                    ((Button)pay.Controls.Find("btnOK", true).Single()).PerformClick();
                }
            }
            finally { CommonParam.GetInstance().TradeSVIsLocal = false; }

            SalesCommonMaster saved = SalesCommonBLL.GetInstance().GetModelById(order.id);
            Assert.Equal(13.5m, saved.objSalesH.SalesAmt);
            Assert.Equal(6.5m, saved.objSalesH.ChangeAmt);
            Assert.Equal(13.5m, saved.objSalesH.PayAmt);
            Assert.Equal(13.5m, Assert.Single(saved.lstSalesPay).PayAmt);
        }

        // The same table's 收款 on a store with 价格自定义: its lines, which the order brings without an original price,
        // keep their retail prices and no single discount (FrmPay.TableSettlement set them to 0 and the discounts to -3.50 and -10).
        [Fact]
        public void ATablesOrderOnAStoreWithCustomPricesKeepsItsRetailPrices()
        {
            BaseForm.SalesMode = true;
            var order = new DrasaRia.API.TableSalesHMaster { id = Utils.GuidToStringID(), storeId = SysConfig.GetInstance().G_StoreInfo.Id, tableId = "T8", tableName = "测试桌", salesType = "S", status = "0", salesAmt = 13.5m, payAmt = 13.5m, salesQty = 2 };
            order.posPreSalesdetailList = new[] { 3.5m, 10m }.Select((price, i) =>
            {
                SalesDetailMaster s = Scan(price);
                return new DrasaRia.API.TableSalesDetailMaster { id = Utils.GuidToStringID(), salesId = order.id, lineNo = i + 1, itemId = s.ItemId, itemCode = s.ItemCode, itemName = s.ItemName, itemType = "N", isEnjoyVIPPrice = "1", salesPrice = price, retailPrice = price, salesQty = 1, salesAmt = price };
            }).ToList();
            var param = new TableTransferParam { jsMode = "BtnBill", TableId = "T8", TableName = "测试桌", TableStatus = 2, apiStoreTable = new DrasaRia.API.APIStoreTable { preSaleshDto = order } };
            var cfg = SysConfig.GetInstance().G_BaseParamConfig;
            string custom = cfg.BaseIsPriceCustom;
            cfg.BaseIsPriceCustom = "1";
            CommonParam.GetInstance().TradeSVIsLocal = true;
            try
            {
                using (var screen = new Form())
                using (var pay = new FrmPay(param, screen))
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.OfType<FrmMsgBox>().FirstOrDefault()?.Close();
                    timer.Start();
                    pay.Show();
                    pay.Controls.Find("txtPayValue", true).Single().Text = "13.5";
                    ((Button)pay.Controls.Find("btnOK", true).Single()).PerformClick();
                }
            }
            finally { CommonParam.GetInstance().TradeSVIsLocal = false; cfg.BaseIsPriceCustom = custom; }

            SalesCommonMaster saved = SalesCommonBLL.GetInstance().GetModelById(order.id);
            Assert.Equal(new[] { 3.5m, 10m }, saved.lstSalesDetail.Select(p => p.RetailPrice).OrderBy(p => p));
            Assert.All(saved.lstSalesDetail, p => Assert.Equal(0m, p.SingleTTLDiscAmt));
        }

        // 改数/改价 on a plain item's line (FrmMsMain): the dialog lists no style, so 确认 returns the line's own item,
        // which the caller edits in place (it returned none and FrmMsMain ended on it).
        [Fact]
        public void LineDialogOfAPlainItemReturnsTheLinesOwnItem()
        {
            BaseForm.SalesMode = true;
            SalesDetailMaster line = Scan(5m);
            line.MeasureFlag = "P";
            TransferParam param = CommonSales.GetItemParam(line, null, null);
            param.UpdateType = true;
            param.DicAuthority = CommonSales.GetAuthority("1001", "Qty");
            using (var dlg = new FrmDiscountDetailMore(param, true) { SalesItem = line })
            {
                dlg.Show();
                dlg.Controls.Find("txtQty", true).Single().Text = "3";
                ((Button)dlg.Controls.Find("btnOK", true).Single()).PerformClick();
                Assert.Equal(line.ItemId, dlg.ReturnItemSelect?.Id);
                Assert.Equal(3m, dlg.ReturnQty);
            }
        }

        // 选择口味 of a cloud item (FrmYunSelectItem opens FrmDiscountDetail in flavour mode, with no authority list):
        // 确认 closes it with OK (reading the missing list threw, and the dialog could not be confirmed).
        [Fact]
        public void FlavourDialogWithoutAnAuthorityListConfirms()
        {
            BaseForm.SalesMode = true;
            SysConfig.GetInstance().RefreshStoreDicItem(); // as the main screen loads them
            SalesDetailMaster line = Scan(5m);
            using (var dlg = new FrmDiscountDetail("选择口味", line.RetailPrice, line.SalesPrice, line.SalesAmt, line.SalesQty, false, line, null, false, "flavor"))
            {
                dlg.Show();
                ((Button)dlg.Controls.Find("btnOK", true).Single()).PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
        }

        // 在线支付补单 of an abnormal online order (CommonAbnormalAdd, as FrmBusinessOrder does by hand): a gifted line
        // worth 2.50 is saved with a discount of 2.50 (it was rounded to whole units, 2).
        [Fact]
        public void RepairedOrderKeepsTheCentsOfAGiftedLinesDiscount()
        {
            BaseForm.SalesMode = true;
            CommonParam.GetInstance().CommonPayList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CommonParamPaymentMaster>>(Newtonsoft.Json.JsonConvert.SerializeObject(SysConfig.GetInstance().G_LstPayment));
            SalesDetailMaster line = Scan(3m), gift = Scan(2.5m);
            gift.IsFree = "1";
            var sale = new SalesCommonMaster { objSalesH = new SalesHMaster { Id = Utils.GuidToStringID() }, lstSalesDetail = new List<SalesDetailMaster> { line, gift } };
            var order = new DrasaRia.TBLog.BusinessOrder { OrderNo = "N" + sale.objSalesH.Id, OrderAmt = 3m, PayCode = "RB", CreatedTime = Utils.CurrentDateTimeToString, BusinessContent = new JsonFile<SalesCommonMaster>().GetJsonString(sale) };
            Assert.True(DrasaRia.MainMenu.CommonFile.CommonAbnormalAdd.GetInstance().ReplacementOrder("T" + sale.objSalesH.Id, order));
            Assert.Equal(2.5m, SalesCommonBLL.GetInstance().GetModelById(sale.objSalesH.Id).lstSalesDetail.Single(p => p.IsFree == "1").DiscountAmt);
        }

        // 代金券 (FrmDJQPay, and FrmDJQNew from the pay screen) reads the activities the login cached: one with no use
        // condition ([]) and one with a minimum spend of 50 both load (the first threw and the screen never opened).
        [Fact]
        public void VoucherScreensLoadActivitiesWithAndWithoutAMinimumSpend()
        {
            var api = DrasaRia.API.APICommonData.GetInstance();
            var cached = api.activeMaster;
            System.Func<string, DrasaRia.API.CouponhActiveData> act = cond => new DrasaRia.API.CouponhActiveData { activeName = "A", couponName = "A", couponType = "1", couponValue = "10", useConditionsJson = cond };
            api.activeMaster = new DrasaRia.API.ReturnCouponhActiveMaster { records = new List<DrasaRia.API.CouponhActiveData> { act("[]"), act("[{\"checked\":true,\"value\":\"50\"}]") } };
            try
            {
                using (new FrmDJQPay(80m, Utils.GuidToStringID(), null, 0))
                using (var dlg = new FrmDJQNew(80m, Utils.GuidToStringID(), null, 0))
                {
                    var loaded = dlg.getDYActivityExend();
                    Assert.Equal(new[] { false, true }, loaded.Select(a => a.OpenMinConsumer));
                    Assert.Equal(50m, loaded[1].BaseAmount);
                }
            }
            finally { api.activeMaster = cached; }
        }

        // 优惠券's store-wide coupon card (FrmLstCoupon's CommonCoupon): one click on the card, which raises MouseDown and
        // then Click, selects the coupon once (the list's handler toggles, so a second selection unticked it again).
        [Fact]
        public void OneClickOnAStoreWideCouponCardSelectsItOnce()
        {
            using (var card = new CommonCoupon())
            {
                int selected = 0;
                card.SelectComCoupon += c => selected++;
                card.SetDataSource(new ComCoupon { commonCode = "C001", couponName = "满减券", SortNo = 1 });
                BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
                typeof(Control).GetMethod("OnMouseDown", f).Invoke(card, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                typeof(Control).GetMethod("OnClick", f).Invoke(card, new object[] { System.EventArgs.Empty });
                Assert.Equal(1, selected);
            }
        }

        /// <summary>
        /// The pay screen of a 5.50 sale with the payments cached at login and one more, and a voucher activity the login
        /// cached; the timer reads and closes the message boxes and the voucher dialog as the cashier does, and names each
        /// window it closed.
        /// </summary>
        private static void PayWithExtraPayment(PaymentMaster extra, List<string> shown, System.Action<FrmPay> act)
        {
            var cfg = SysConfig.GetInstance();
            var payments = cfg.G_LstPayment;
            cfg.G_LstPayment = payments.Concat(new[] { extra }).ToList();
            var api = DrasaRia.API.APICommonData.GetInstance();
            var cached = api.activeMaster;
            api.activeMaster = VoucherActivity();
            try
            {
                using (var pay = new FrmPay(null, new SalesHGridMaster { SalesItemList = new List<SalesDetailMaster> { Scan(5.5m) } }, null, null))
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f is FrmMsgBox || f is FrmDJQNew).ToList().ForEach(f =>
                    {
                        shown.Add(f is FrmDJQNew ? "FrmDJQNew" : f.Controls.Find("lblContent", true)[0].Text);
                        if (f is FrmDJQNew) ((Button)f.Controls.Find("btnCancel", true)[0]).PerformClick();
                        else f.Close();
                    });
                    timer.Start();
                    pay.Show();
                    act(pay);
                }
            }
            finally { cfg.G_LstPayment = payments; api.activeMaster = cached; }
        }

        private static DrasaRia.API.ReturnCouponhActiveMaster VoucherActivity() => new DrasaRia.API.ReturnCouponhActiveMaster { records = new List<DrasaRia.API.CouponhActiveData>
            { new DrasaRia.API.CouponhActiveData { activeName = "A", couponName = "A", couponType = "1", couponValue = "20", useConditionsJson = "[]" } } };

        // 收款 → 代金券 (DJQ, an online payment as 常用支付 adds it) opens the voucher dialog FrmDJQNew; the generic online
        // screen failed on the code ("销售出错:Requested value 'DJQ' was not found.").
        [Fact]
        public void VoucherPaymentOpensTheVoucherDialog()
        {
            BaseForm.SalesMode = true;
            var shown = new List<string>();
            PayWithExtraPayment(new PaymentMaster { Id = "PDJQ", PayCode = "DJQ", PayName = "代金券", Disabled = "0", AllowReturn = "0", OnlinePay = "1" }, shown,
                pay => ((Button)pay.Controls.Find("PDJQ", true).Single()).PerformClick());
            Assert.Equal(new[] { "FrmDJQNew" }, shown);
        }

        // An error in 收款 (an online payment of the cloud's list that this till's online screen doesn't know) leaves
        // 确认 working: the cashier then pays in cash and the sale is saved (the error locked the screen for good).
        [Fact]
        public void AnErrorInThePayScreenLeavesConfirmWorking()
        {
            BaseForm.SalesMode = true;
            var shown = new List<string>();
            string saleId = null;
            PayWithExtraPayment(new PaymentMaster { Id = "PWZZF", PayCode = "WZZF", PayName = "新支付", Disabled = "0", AllowReturn = "1", OnlinePay = "1" }, shown, pay =>
            {
                ((Button)pay.Controls.Find("PWZZF", true).Single()).PerformClick();
                ((Button)pay.Controls.Find(SysConfig.GetInstance().G_LstPayment.First(p => p.PayCode == "RB").Id, true).Single()).PerformClick();
                pay.Controls.Find("txtPayValue", true).Single().Text = "5.5";
                ((Button)pay.Controls.Find("btnOK", true).Single()).PerformClick();
                saleId = pay.ReturnSalesId;
            });
            Assert.StartsWith("销售出错:", shown.First());
            Assert.False(string.IsNullOrEmpty(saleId), "the sale was not saved");
            Assert.Equal("RB", Assert.Single(SalesCommonBLL.GetInstance().GetModelById(saleId).lstSalesPay).PayCode);
        }

        // Esc in the voucher dialog (抖音券 chosen, no voucher yet) closes it as 取消ESC does; it ran 核券, which
        // answered "请选择需要核销的券".
        [Fact]
        public void EscClosesTheVoucherDialog()
        {
            var shown = new List<string>();
            var api = DrasaRia.API.APICommonData.GetInstance();
            var cached = api.activeMaster;
            api.activeMaster = VoucherActivity();
            try
            {
                using (var dlg = new FrmDJQNew(30m, Utils.GuidToStringID(), null, 0))
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.OfType<FrmMsgBox>().ToList().ForEach(f => { shown.Add(f.Controls.Find("lblContent", true)[0].Text); f.Close(); });
                    timer.Start();
                    dlg.Show();
                    dlg.ShownCoupon("D");
                    dlg.ActiveControl = dlg.Controls.Find("txtCouponCode", true).Single();
                    typeof(Form).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { new KeyEventArgs(Keys.Escape) });
                    Assert.Equal(new string[0], shown);
                    Assert.False(dlg.Visible);
                }
            }
            finally { api.activeMaster = cached; }
        }

        // 蛋券 (F5) 查询 whose platform gives no reply (none here) shows 查询蛋券失败!; the dialog read the code or the
        // message of the missing reply and threw NullReferenceException.
        [Fact]
        public void EggVoucherQueryWithoutAReplyShowsTheFailure()
        {
            var shown = new List<string>();
            var api = DrasaRia.API.APICommonData.GetInstance();
            var cached = api.activeMaster;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => Application.OpenForms.OfType<FrmMsgBox>().ToList().ForEach(f => { shown.Add(f.Controls.Find("lblContent", true)[0].Text); f.Close(); });
                timer.Start();
                api.activeMaster = VoucherActivity();
                try
                {
                    using (var dlg = new FrmDJQNew(30m, Utils.GuidToStringID(), null, 0))
                    {
                        dlg.Controls.Find("txtCouponCode", true).Single().Text = "123456789012";
                        dlg.Show();
                        dlg.ShownCoupon("DQ");
                        typeof(FrmDJQNew).GetMethod("btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, System.EventArgs.Empty });
                    }
                }
                finally { api.activeMaster = cached; }
            }
            Assert.Equal(new[] { "查询蛋券失败!" }, shown);
        }

        // 美团券 核销 (UseMTTicket) of one ticket leaves the ticks of the other tickets in the list as the cashier set them;
        // its search for the ticket's repeat uses set every ticket's tick, so the other ticket lost its own.
        [Fact]
        public void MeituanRedemptionLeavesTheOtherTicketsTicked()
        {
            var api = DrasaRia.API.APICommonData.GetInstance();
            var cached = api.activeMaster;
            api.activeMaster = VoucherActivity();
            try
            {
                using (var dlg = new FrmDJQNew(30m, Utils.GuidToStringID(), null, 0))
                {
                    var first = new DrasaRia.Pay.CommBLL.CouponMaster { couponCode = "MT-T1", maxConsume_second = "1", consume_second = "1", check = true };
                    var other = new DrasaRia.Pay.CommBLL.CouponMaster { couponCode = "MT-T2", maxConsume_second = "1", consume_second = "1", check = true };
                    dlg.lstThisTicket = new List<DrasaRia.Pay.CommBLL.CouponMaster> { first, other };
                    dlg.UseMTTicket(new List<DrasaRia.Pay.CommBLL.CouponMaster> { first }, "MT");
                    Assert.True(other.check);
                }
            }
            finally { api.activeMaster = cached; }
        }

        // 好码齐 scan pay whose request ends in an error (no answer from the gateway): the order query then asks for the
        // id the payment was sent under; it asked for a fresh id that was never sent.
        [Fact]
        public void HmqPayEndingInAnErrorKeepsTheOrderIdForTheQuery()
        {
            var config = DrasaRia.API.APICommonData.HMQConfig;
            DrasaRia.API.APICommonData.HMQConfig = new DrasaRia.SysManage.Entity.wp_store_payconfigMaster { appid = "1", mchId = "2", signKey = "k", drasariaServiceNo = "http://127.0.0.1:1" };
            try
            {
                string transId = Utils.GuidToStringID();
                using (var pay = new FrmHMQPay("", 1m, transId))
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.OfType<FrmMsgBox>().ToList().ForEach(f => f.Close());
                    timer.Start();
                    pay.Show();
                    pay.Controls.Find("txtPayCode", true).Single().Text = "134567890123456789";
                    typeof(FrmHMQPay).GetMethod("btnPay_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pay, new object[] { null, System.EventArgs.Empty });
                    Assert.Equal(transId, pay.OrdId);
                }
            }
            finally { DrasaRia.API.APICommonData.HMQConfig = config; }
        }

        [Fact]
        public void PrinterStatusAndRawPrinterFailAsAnAbsentDeviceWithoutWmiOrSpooler()
        {
            // No WMI under Mono: the status comes from the print system, which has no such printer.
            Assert.False(Printer.GetInstance().GetPrintStatus("NoSuchPrinter"));
            // No winspool.Drv: the raw ESC/POS and cash-drawer path can't open the printer.
            Assert.False(PrinterCmd.SendCmd("NoSuchPrinter", CMDTYPE.OpenCashBox));
        }

        // FrmCommonPrint: each copy of a receipt goes through DoPrint with the same document;
        // a second copy of a two-page receipt comes out on two pages again.
        [Fact]
        public void EachCopyOfAReceiptPrintsAllItsPages()
        {
            var ticket = new Ticket();
            for (int i = 0; i < 120; i++)
            {
                ticket.Content.Add(new TicketContent { Type = TICKETCONTENTTYPE.Text, Content = "测试行 " + i, FontSize = 9, WidthPercent = 100, IsLineHead = 1, IsPrint = 1 });
            }
            using (var doc = new System.Drawing.Printing.PrintDocument())
            {
                int pages = 0;
                doc.BeginPrint += (s, e) => doc.PrintController = new System.Drawing.Printing.PreviewPrintController();
                doc.PrintPage += (s, e) => pages++;
                Assert.Null(Printer.GetInstance().DoPrint(doc, ticket, "宋体", 2, 0));
                int first = pages;
                pages = 0;
                Assert.Null(Printer.GetInstance().DoPrint(doc, ticket, "宋体", 2, 0));
                Assert.True(first > 1);
                Assert.Equal(first, pages);
            }
        }
    }
}

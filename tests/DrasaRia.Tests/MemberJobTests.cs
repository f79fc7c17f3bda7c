using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    [Collection("Pos")]
    public class MemberJobTests
    {
        public MemberJobTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            if (cfg.G_StoreInfo == null) cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
        }

        // 新增会员 (FrmCustAdd, 保存) on a store without a cloud system code, then the touch screen's member search (FrmCustSelect) by phone and by card.
        [Fact]
        public void StandaloneStoreAddsAMemberAndTheTouchScreenFindsIt()
        {
            Assert.True(SysConfig.GetInstance().StoreSysCodeIsNull);
            string code = "MJ" + DateTime.Now.ToString("HHmmssfff");
            string mobile = "139" + code.Substring(3);
            using (var add = new FrmCustAdd())
            {
                add.txtCustCode.Text = code;
                add.txtCustName.Text = "Member" + code.Substring(2);
                add.txtMobile.Text = mobile;
                add.txtCustPass.Text = "888888";
                add.txtCustConfirmPass.Text = "888888";
                typeof(FrmCustAdd).GetMethod("btnSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(add, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, add.DialogResult);
                Assert.False(string.IsNullOrEmpty(add.CustId));
            }
            CustMaster saved = CustBLL.GetInstance().GetModelByCustCode(code);
            Assert.Equal(mobile, saved.custMobile);
            // Stored as the member check (FrmVerifyCustomer) compares it.
            Assert.Equal(Utils.ToMD5String("888888"), saved.password, true);

            using (var select = new FrmCustSelect())
            {
                select.QueryCustomer(mobile, false);
                Assert.Equal(code, select.SelectCustomer.custCode);
                select.QueryCustomer(code, false);
                Assert.Equal(mobile, select.SelectCustomer.custMobile);
            }
        }

        // 充值 (会员 F10 → 8001 → 充值, FrmRecharge) on a cloud store: 50 in cash raises member 8001's balance of 100 on the
        // cloud stand-in and on the till.
        [Fact]
        public void CloudStoreRechargesAMemberOnTheCloud()
        {
            OnCloudStore(data =>
            {
                var cust = new CustMaster { id = "CU1", custCode = "8001", custName = "储值会员", storeId = "1", status = "Y", ttlRecharge = 100m };
                string shown = null;
                using (var recharge = new FrmRecharge(cust))
                using (AnswerDialogs(text => shown = text))
                {
                    recharge.Show();
                    Application.DoEvents(); // Shown
                    recharge.Controls.Find("txtBox_Recharge", true)[0].Text = "50";
                    ((Button)recharge.Controls.Find("btnOK", true)[0]).PerformClick();
                    Assert.Equal(150m, recharge.SelectCustomer.ttlRecharge);
                }
                Assert.Equal("充值成功！", shown);
                Assert.Equal(150m, CloudBalance(data));
            });
        }

        // 积分冲减 (会员 F10 → 8001 → 积分冲减, FrmCustBlanking) on a cloud store, by its keys from 加积分: F8 减积分, 5, Enter takes
        // 5 of member 8001's 23 points off on the cloud stand-in and on the till.
        [Fact]
        public void CloudStoreTakesPointsOffByTheF8Key()
        {
            OnCloudStore(data =>
            {
                CloudRun(data, "UPDATE cloud_customer SET ttlPoints=23 WHERE custCode='8001'");
                var cust = new CustMaster { id = "CU1", custCode = "8001", custName = "储值会员", storeId = "1", status = "Y", ttlPoints = 23m };
                string direction = INIFile.GetInstance().IniReadValue("POS", INIType.AddReducePoint.ToString());
                SysConfig.GetInstance().SysINIData.AddReducePoint = "0";
                try
                {
                    using (var form = new FrmCustBlanking(cust))
                    using (AnswerDialogs(text => { }))
                    {
                        form.Show();
                        Application.DoEvents(); // Shown
                        // A key as the window gets it: to the focused control, which hands it to the form (KeyPreview).
                        Action<Keys> press = key => typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(form.ActiveControl, new object[] { Message.Create(form.ActiveControl.Handle, 0x100, (IntPtr)key, IntPtr.Zero) });
                        press(Keys.F8);
                        form.Controls.Find("numPointValue", true)[0].Text = "5";
                        press(Keys.Enter);
                    }
                }
                finally { INIFile.GetInstance().IniWriteValue("POS", INIType.AddReducePoint.ToString(), direction); }
                Assert.Equal(18m, cust.ttlPoints);
                Assert.Equal(18m, Convert.ToDecimal(CloudRun(data, "SELECT ttlPoints FROM cloud_customer WHERE custCode='8001'")));
            });
        }

        // 收款 → 储值卡 (FrmPay) on a cloud store: member 8001 pays a 3.50 sale from its balance of 100; the cloud's balance is
        // 96.50, and the sale keeps it as the balance left.
        [Fact]
        public void CloudStorePaysASaleFromTheMembersBalance()
        {
            OnCloudStore(data =>
            {
                // The member as a 充值 in this session leaves it: its booked ledger with its card payments, which the pay copies.
                Assert.Equal(96.5m, SalesCommonBLL.GetInstance().GetModelById(PayByBalance(100m, 3.5m, new CustRechargeLedgerMaster { custCardPays = new List<CustCardPay>() })).objSalesH.CustBalance);
                Assert.Equal(96.5m, CloudBalance(data));
            });
        }

        // 多会员卡支付 (收款 → 多会员卡 → 其它会员卡支付): member 8001's 94.50 and 9.00 of member 8002's 20 pay a 103.50 sale; the
        // cloud charges each card its part, each with its ledger row.
        [Fact]
        public void CloudStorePaysASaleFromTwoMembersCards()
        {
            OnCloudStore(data =>
            {
                CloudRun(data, "UPDATE cloud_customer SET ttlRecharge=94.5 WHERE custCode='8001'; UPDATE cloud_customer SET ttlRecharge=20 WHERE custCode='8002'");
                PayByBalance(94.5m, 103.5m, null, new CustMaster { id = "CU2", custCode = "8002", ttlRecharge = 20m, custPayAmt = 9m });
                Assert.Equal(0m, CloudBalance(data));
                Assert.Equal(11m, Convert.ToDecimal(CloudRun(data, "SELECT ttlRecharge FROM cloud_customer WHERE custCode='8002'")));
                Assert.Equal(2L, CloudRun(data, "SELECT COUNT(*) FROM cloud_recharge_ledger"));
            });
        }

        /// <summary>
        /// 收款 → 储值卡 → 确认 (FrmPay) of a sale at the price, member 8001 with the balance the till shows paying, the other
        /// members' cards (多会员卡支付) their part; the sale's id.
        /// </summary>
        private static string PayByBalance(decimal balance, decimal price, CustRechargeLedgerMaster ledger = null, params CustMaster[] others)
        {
            var cfg = SysConfig.GetInstance();
            var payments = cfg.G_LstPayment;
            // The stored-value payment, as the login downloads it from the cloud (an earlier cloud download may hold it).
            cfg.G_LstPayment = PaymentBLL.GetInstance().GetModelListEnable(new[] { "IsHidden=0" });
            cfg.G_LstPayment.RemoveAll(p => p.PayCode == "AD");
            cfg.G_LstPayment.Add(new PaymentMaster { Id = "P3", PayCode = "AD", PayName = "储值卡", Disabled = "0", AllowReturn = "1", AllowPoint = 1 });
            var cust = new CustMaster { id = "CU1", custCode = "8001", custName = "储值会员", storeId = "1", status = "Y", ttlRecharge = balance, password = Utils.ToMD5String("123456"), posCustrechargeledger = ledger };
            BaseForm.SalesMode = true;
            try
            {
                using (AnswerDialogs(text => { }))
                using (var pay = new FrmPay(cust, new SalesHGridMaster { SalesItemList = new List<SalesDetailMaster> { CheckoutJobTests.Scan(price) } }, null, null))
                {
                    pay.Show();
                    pay.lstPayCust = others.ToList();
                    ((Button)pay.Controls.Find("P3", true).Single()).PerformClick();
                    ((Button)pay.Controls.Find("btnOK", true).Single()).PerformClick();
                    return pay.ReturnSalesId;
                }
            }
            finally { cfg.G_LstPayment = payments; }
        }

        // 收款 in cash for member 8001 as the cloud answers it, with 启用积分 and 每消费 1: the 3.50 sale earns 3.5 points, and its
        // uploaded point ledger adds them to the member's points on the cloud.
        [Fact]
        public void CloudStoreMemberEarnsTheSalesPointsOnTheCloud()
        {
            OnCloudStore(data =>
            {
                var cfg = SysConfig.GetInstance();
                CustPointMaster before = cfg.G_CustPointConfig;
                var payments = cfg.G_LstPayment;
                cfg.G_LstPayment = PaymentBLL.GetInstance().GetModelListEnable(new[] { "IsHidden=0" });
                cfg.G_CustPointConfig = new CustPointMaster { OpenCustPoint = true, ByPointType = 0, ByPointScope = 0, ConsumeAmt = 1, CustPointFinishing = "0" };
                cfg.G_SalesStatusEnum = SalesStatusEnum.NormalSales;
                BaseForm.SalesMode = true;
                try
                {
                    using (AnswerDialogs(text => { }))
                    using (var pay = new FrmPay(new CommonCust().GetLstCustById("CU1"), new SalesHGridMaster { SalesItemList = new List<SalesDetailMaster> { CheckoutJobTests.Scan(3.5m) } }, null, null))
                    {
                        pay.Show();
                        ((Button)pay.Controls.Find("btnOK", true).Single()).PerformClick();
                        Assert.Equal(3.5m, SalesCommonBLL.GetInstance().GetModelById(pay.ReturnSalesId).objSalesH.TTLPointValue);
                    }
                    DrasaRia.API.DataSwap.GetInstance().BatchuploadData(new List<string> { "POS_CustPointLedger" });
                    Assert.Equal(3.5m, Convert.ToDecimal(CloudRun(data, "SELECT ttlPoints FROM cloud_customer WHERE custCode='8001'")));
                }
                finally { cfg.G_CustPointConfig = before; cfg.G_LstPayment = payments; }
            });
        }

        // 快速核销 → 优惠券 (FrmCouponPay) on a cloud store: Q0003, sold by 礼券销售, pays a sale of its item 云礼盒 with its face value
        // 10 and is used on the cloud; the same number a second time is refused with the cloud's message.
        [Fact]
        public void CloudStoreRedeemsASoldCouponOnce()
        {
            OnCloudStore(data =>
            {
                var db = SQLHelper.GetInstance().GetSQLHelper();
                string used = "SELECT isUsed FROM cloud_coupondetail WHERE couponNo='Q0003'";
                CloudRun(data, "UPDATE cloud_coupondetail SET isSold='1' WHERE couponNo='Q0003'"); // as 礼券销售 sells it
                // The coupon's item and the coupon payment, as the login's download brings them.
                db.ExecuteNonQuery("INSERT INTO POS_Item(id,StoreId,ItemCode,ItemName,BarCode,RetailPrice,VipPrice1,Status,ItemType,MeasureFlag,IsDelete) VALUES('I3','1','690000000003','云礼盒','690000000003',10,10,'0','N','P',0);"
                    + "INSERT INTO POS_Payment(id,StoreId,PayCode,PayName,Disabled,IsDelete,AllowChange,AllowPoint) VALUES('P4','1','YHJ','优惠券','0',0,0,0)", null);
                string shown = null;
                try
                {
                    using (AnswerDialogs(text => shown = text))
                    using (var form = new FrmCouponPay())
                    {
                        form.Show();
                        Application.DoEvents(); // Shown
                        Action<string> click = name => typeof(FrmCouponPay).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                        form.ShownCoupon("YHQ");
                        form.txtCouponCode.Text = "Q0003";
                        click("btnSearch_BtnClick");
                        click("btnOk_BtnClick");
                        var sale = (SalesCommonMaster)typeof(FrmCouponPay).GetProperty("CurrentSalesCommmon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        var pay = SalesCommonBLL.GetInstance().GetModelById(sale.objSalesH.Id).lstSalesPay.Single();
                        Assert.Equal(new object[] { "YHJ", 10m, "Q0003" }, new object[] { pay.PayCode, pay.PayAmt, pay.PayTransId });
                        Assert.Equal("1", CloudRun(data, used));
                        form.txtCouponCode.Text = "Q0003";
                        click("btnSearch_BtnClick");
                    }
                    Assert.Equal("券号Q0003已使用", shown);
                }
                finally { db.ExecuteNonQuery("DELETE FROM POS_Item WHERE id='I3'; DELETE FROM POS_Payment WHERE id='P4'", null); }
            });
        }

        // The same coupon refused by the cloud at 核券 (used elsewhere after the search) is not kept as redeemed: the
        // button stays 核券, not 撤销, which a coupon has not.
        [Fact]
        public void CloudStoreRefusedCouponIsNotKeptAsRedeemed()
        {
            OnCloudStore(data =>
            {
                var db = SQLHelper.GetInstance().GetSQLHelper();
                CloudRun(data, "UPDATE cloud_coupondetail SET isSold='1' WHERE couponNo='Q0003'");
                db.ExecuteNonQuery("INSERT INTO POS_Item(id,StoreId,ItemCode,ItemName,BarCode,RetailPrice,VipPrice1,Status,ItemType,MeasureFlag,IsDelete) VALUES('I3','1','690000000003','云礼盒','690000000003',10,10,'0','N','P',0);"
                    + "INSERT INTO POS_Payment(id,StoreId,PayCode,PayName,Disabled,IsDelete,AllowChange,AllowPoint) VALUES('P4','1','YHJ','优惠券','0',0,0,0)", null);
                try
                {
                    using (AnswerDialogs(text => { }))
                    using (var form = new FrmCouponPay())
                    {
                        form.Show();
                        Application.DoEvents(); // Shown
                        Action<string> click = name => typeof(FrmCouponPay).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                        form.ShownCoupon("YHQ");
                        form.txtCouponCode.Text = "Q0003";
                        click("btnSearch_BtnClick");
                        CloudRun(data, "UPDATE cloud_coupondetail SET isUsed='1' WHERE couponNo='Q0003'");
                        click("btnOk_BtnClick");
                        Assert.Equal("H", form.Controls.Find("btnOk", true)[0].Tag);
                    }
                }
                finally { db.ExecuteNonQuery("DELETE FROM POS_Item WHERE id='I3'; DELETE FROM POS_Payment WHERE id='P4'", null); }
            });
        }

        // 口味选择 (FrmFlavor, as 优惠券 opens it) again for a line whose single-choice group holds 多糖: its default 少糖 is not checked beside it.
        [Fact]
        public void FlavorReopenedKeepsTheOneChoice()
        {
            var group = new ItemDynamicAttrHMaster { id = "G1", attrGroupName = "甜度", isSingleSel = 1, defaultVal = "少糖", allAttr = new List<ItemDynamicAttrDetailMaster>
                { new ItemDynamicAttrDetailMaster { value = "少糖" }, new ItemDynamicAttrDetailMaster { value = "多糖", isCheck = "1" } } };
            using (var form = new FrmFlavor(new SalesDetailMaster { ItemName = "奶茶", DynamicAttrList = new List<ItemDynamicAttrHMaster> { group } }, System.Drawing.Color.White))
            {
                form.Show();
                Application.DoEvents(); // Load
            }
            Assert.Equal(new[] { "多糖" }, group.allAttr.Where(a => !string.IsNullOrEmpty(a.isCheck)).Select(a => a.value));
        }

        // 收款 → 预付卡 (FrmPreCardPay): with 80 of the 100 due paid, ticking a 饮料 card of balance 10 for a 50 饮料 line charges its 10, not the 20 left.
        [Fact]
        public void PrepaidCategoryCardPaysNoMoreThanItsBalance()
        {
            SysConfig.GetInstance().ColorStr = "86,152,87"; // the skin colour FrmMain sets
            var sale = new SalesCommonMaster { objSalesH = new SalesHMaster(), lstSalesDetail = new List<SalesDetailMaster> { new SalesDetailMaster { CategoryName = "饮料", SellingAmt = 50m } } };
            var card = new PerCardData { prepaidNo = "PC1", balanceAmt = "10", posPrecardcateList = new List<posPrecardcateList> { new posPrecardcateList { cateName = "饮料" } } };
            using (var form = new FrmPreCardPay(new PaymentMaster { PayCode = SysConfig.YFKPayCode }, 100m, "T1", sale, new CustMaster(), "100"))
            {
                try
                {
                    form.Controls.Find("lblpaidAmt", true)[0].Text = "80";
                    form.SetCurrentRowChecked(card);
                }
                finally { ReplaceOrder.ReplaceDeletePutOrder(form.orderFileName); }
            }
            Assert.Equal(10m, DataParse.GetDecimal(card.consumptionAmt));
        }

        // 次卡消费's 消费所有次数 (FrmCustTimes) on a special card (SDT) with 4 visits left and 2 a use: 2 uses, which deduct its 4.
        [Fact]
        public void TimesCardConsumeAllTakesNoMoreThanTheVisitsLeft()
        {
            var card = new CustItemTimesMaster { timesGroupType = "SDT", timesQty = 6, usedTimes = 2, perUseTimesQty = 2 };
            using (var form = new FrmCustTimes(new CustMaster(), null, 0))
            {
                var grid = (DataGridView)form.Controls.Find("dgvAct", true)[0];
                grid.BindingContext = new BindingContext();
                grid.DataSource = new List<CustItemTimesMaster> { card };
                typeof(FrmCustTimes).GetMethod("btnTimesAll_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal(2m, card.outTimesQty);
        }

        private static object CloudRun(string data, string sql)
        {
            using (var db = new System.Data.SQLite.SQLiteConnection("Data Source=" + data))
            {
                db.Open();
                return new System.Data.SQLite.SQLiteCommand(sql, db).ExecuteScalar();
            }
        }

        /// <summary>Runs a job on the till made cloud store S0001 of a fresh stand-in, logged in as the login leaves it.</summary>
        internal static void OnCloudStore(Action<string> job)
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N") + ".db");
            var cloud = new DrasaRia.CloudServer.CloudServer(port, data);
            cloud.Start();
            var cfg = SysConfig.GetInstance();
            string custDomain = DrasaRia.API.APICommonData.GetInstance()._httpCustDomainURL, upData = DrasaRia.API.APICommonData.GetInstance().YunUpDataURL;
            try
            {
                DrasaRia.API.APICommonData.HttpRegURL = cloud.BaseUrl;
                DrasaRia.API.APICommonData.GetInstance()._httpCustDomainURL = cloud.BaseUrl; // App.config's AposCustsDomainURL (a token sets it)
                DrasaRia.API.APICommonData.GetInstance().YunUpDataURL = cloud.BaseUrl; // App.config's YunUpDataURL, where uploads go
                Assert.True(StoreBLL.GetInstance().RegYunStoreInfo("1", "S0001", "", "13800000001", "123456", "门店"));
                cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
                cfg.ColorStr = "86,152,87"; // the skin colour FrmMain sets
                cfg.SysINIData = INIFile.GetInstance().GetSysINIData(); // as the login reads them
                var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
                cfg.G_BaseParamConfig = pm.baseParamConfig;
                cfg.G_hardwareConfig = pm.hardwareConfig;
                cfg.G_PrintSettingConfig = pm.printerConfig;
                cfg.G_CustPointConfig = pm.custPointConfig;
                DrasaRia.API.APICommonData.GetInstance().StoreSysCode = "S0001";
                DrasaRia.API.APICommonData.GetInstance().userId = "13800000001";
                DrasaRia.API.APICommonData.GetInstance().userPassword = "123456";
                Assert.Equal("0", DrasaRia.API.HttpPostBLL.GetTokenByAutoLogin());
                job(data);
            }
            finally
            {
                cloud.Stop();
                DrasaRia.API.APICommonData.GetInstance()._httpCustDomainURL = custDomain;
                DrasaRia.API.APICommonData.GetInstance().YunUpDataURL = upData;
                DrasaRia.API.APICommonData.GetInstance().userId = null;
                DrasaRia.API.APICommonData.GetInstance().loginToken = new DrasaRia.API.TokenMaster();
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("UPDATE POS_Store SET StoreSysCode='', StoreName='门店'; DELETE FROM POS_User", null);
                cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                System.IO.File.Delete(data);
            }
        }

        /// <summary>
        /// Answers the dialogs as the cashier does: the member's password 123456, a confirmation 确定; a message is read
        /// (shown) and closed.
        /// </summary>
        private static Timer AnswerDialogs(Action<string> shown)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var verify = Application.OpenForms.OfType<FrmVerifyCustomer>().FirstOrDefault();
                if (verify != null)
                {
                    verify.Controls.Find("txtPassword", true)[0].Text = "123456";
                    ((Button)verify.Controls.Find("btnOK", true)[0]).PerformClick();
                    return;
                }
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmMsgBox || f is FrmConfirmMsgBox);
                if (box == null) return;
                shown(box.Controls.Find("lblContent", true)[0].Text);
                if (box is FrmConfirmMsgBox) ((Button)box.Controls.Find("btnOK", true)[0]).PerformClick();
                else box.Close();
            };
            timer.Start();
            return timer;
        }

        private static decimal CloudBalance(string data)
        {
            return Convert.ToDecimal(CloudRun(data, "SELECT ttlRecharge FROM cloud_customer WHERE custCode='8001'"));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using Xunit;

namespace DrasaRia.Tests
{
    [Collection("Pos")]
    public class WeighKeypadJobTests
    {
        public WeighKeypadJobTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            if (cfg.G_StoreInfo == null) cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
        }

        // The weighing dialog FrmMain opens for a weighed item: its on-screen keys 1, ., 5 and 确定 are pressed
        // (Mono's SendKeys refused the braced digits and the exception took the program down; without a window
        // manager it dropped every key, so 确定 left the dialog open): the weight is typed and the dialog confirms.
        [Fact]
        public void WeighingDialogKeypadTypesWeightAndConfirms()
        {
            var cfg = SysConfig.GetInstance();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.ColorStr = "86,152,87"; // the skin colour FrmMain sets
            var item = new ItemMaster { Id = "W2", ItemCode = "90451", ItemName = "称重香蕉", RetailPrice = 8, UnPrice = "0", UnQuantity = "0", MeasureFlag = "Z" };
            var row = new SalesDetailMaster { ItemName = "称重香蕉", UnitName = "千克", RetailPrice = 8, SalesPrice = 8 };
            using (var form = new FrmTakeWeight(row.SalesPrice, row, new List<SalesDetailMaster>(), false, 0, item))
            {
                form.Show();
                Application.DoEvents();
                var keypad = (UcNumKey)typeof(FrmTransWeight).GetField("NumKey", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                var keys = keypad.Controls[0].Controls.OfType<Button>().ToList();
                var click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (string text in new[] { "1", ".", "5", "确定" })
                {
                    click.Invoke(keys.Single(b => b.Text == text), new object[] { EventArgs.Empty });
                    Application.DoEvents();
                }
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(1.5M, form.SalesQty);
            }
        }

        // The portions dialog (FrmTransWeight) of an item sold by portions, the portions box cleared as in manual mode:
        // 确定 asks for the portions and keeps the dialog open rather than throwing from the OK handler.
        [Fact]
        public void PortionsDialogWithTheBoxClearedAsksForPortions()
        {
            var cfg = SysConfig.GetInstance();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.ColorStr = "86,152,87"; // the skin colour FrmMain sets
            var item = new ItemMaster { Id = "W3", ItemCode = "90452", ItemName = "散装糖果", RetailPrice = 8, UnPrice = "0", UnQuantity = "0", MeasureFlag = "Z", grossWeight = 0.5M };
            var row = new SalesDetailMaster { ItemName = "散装糖果", UnitName = "份", RetailPrice = 8, SalesPrice = 8, grossWeight = 0.5M };
            using (var form = new FrmTransWeight(row, new List<SalesDetailMaster>(), false, 0, item))
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) => Application.OpenForms.OfType<DrasaRia.TControl.FrmMsgBox>().ToList().ForEach(f => f.Close());
                timer.Start();
                form.Controls.Find("txtWeight", true)[0].Text = "1.5";
                form.Controls.Find("txtGrossWeight", true)[0].Text = "";
                typeof(FrmTransWeight).GetMethod("BtnOKClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        // 网店接单's weighed line (FrmShopOrderUpdateQty opens this dialog): 4 of the order's 2 packs of 10 weighed back
        // at round-down to the fen refunds the packs' share, (2 * 10 - 4) * 50 / 10 = 80, not 4 times the sale amount.
        [Fact]
        public void WeighedReturnRoundedDownRefundsThePackShare()
        {
            var cfg = SysConfig.GetInstance();
            var saved = cfg.G_BaseParamConfig;
            cfg.G_BaseParamConfig = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData).baseParamConfig;
            cfg.G_BaseParamConfig.SingleRoundType = ((int)SRoundType.向下舍入到分).ToString();
            try
            {
                using (var form = new FrmTakeWeightReturn("称重苹果", 50, "{\"mapCodeQty\":10}", 20, 2, 100))
                {
                    ((TextBox)typeof(FrmTakeWeightReturn).GetField("txtWeight", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "4";
                    Assert.Equal(80M, form.DiffAmt);
                }
            }
            finally
            {
                cfg.G_BaseParamConfig = saved;
            }
        }

        // 称重改价 (FrmWeightSetCount, which the tills open for a weighed line): a digit typed past the price's third
        // decimal, with nothing selected, is refused, not thrown from the key handler.
        [Fact]
        public void WeighedPriceBoxRefusesADigitPastItsDecimals()
        {
            SysConfig.GetInstance().G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            using (var form = new FrmWeightSetCount(new ItemMaster { ItemCode = "90451", ItemName = "称重香蕉", RetailPrice = 8.125M }, OtherType.YunCloud))
            {
                var key = new KeyPressEventArgs('5');
                typeof(FrmWeightSetCount).GetMethod("txtXianjia_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, key });
                Assert.True(key.Handled);
            }
        }

        // 称重改价's 打印 with 扣皮 (hardware setting LinkElecIsRGW "1"): the item's tare comes off the weight typed, and the
        // label takes the net weight.
        [Fact]
        public void WeighedLabelTakesTheItemsTareOffTheWeight()
        {
            var cfg = SysConfig.GetInstance();
            cfg.SysINIData = INIFile.GetInstance().GetSysINIData();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            cfg.G_hardwareConfig.LinkElecIsRGW = "1";
            cfg.SysINIData.isNeedTagPrint = 1;
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            cfg.ColorStr = "86,152,87"; // the skin colour FrmMain sets
            var item = new ItemMaster { ItemCode = "90451", ItemName = "称重香蕉", RetailPrice = 10M, grossWeight = 0.05M };
            try
            {
                using (var form = new FrmWeightSetCount(item, OtherType.YunCloud))
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.OfType<DrasaRia.TControl.FrmMsgBox>().ToList().ForEach(f => f.Close());
                    timer.Start();
                    ((TextBox)form.Controls.Find("txtQty", true)[0]).Text = "1.25";
                    typeof(FrmWeightSetCount).GetMethod("btnPrint_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                Assert.Equal(1.2M, item.OrgPrice1);
                Assert.Equal(12M, item.Price);
            }
            finally
            {
                cfg.SysINIData = INIFile.GetInstance().GetSysINIData();
                cfg.G_hardwareConfig = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData).hardwareConfig;
            }
        }
    }
}

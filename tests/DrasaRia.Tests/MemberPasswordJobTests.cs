/*
 * Tests two till dialogs by driving them directly. They write into each dialog's private text
 * boxes through reflection, invoke its private OK handler, and then check the `DialogResult` plus
 * the value that was saved or worked out. The constructor runs before each test and fills in the
 * shared `SysConfig` store info if no earlier test has loaded it. The first test depends on that
 * store info.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using Xunit;

namespace DrasaRia.Tests
{
    [Collection("Pos")]
    public class MemberPasswordJobTests
    {
        public MemberPasswordJobTests(PosFixture pos)
        {
            // `SysConfig` is a singleton shared by the whole "Pos" collection, so the store is
            // loaded only when no earlier test has already set it.
            var cfg = SysConfig.GetInstance();
            if (cfg.G_StoreInfo == null) cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
        }

        /// <summary>
        /// Finds the text box by its private field name. If the field is renamed, `GetField`
        /// returns null and the cast line throws `NullReferenceException`, not an assertion
        /// failure.
        /// </summary>
        private static void Type(FrmCustUpPass form, string box, string text)
        {
            ((TextBox)typeof(FrmCustUpPass).GetField(box, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = text;
        }

        // The member-edit screen's 修改密码 on a store without a cloud system code.
        [Fact]
        public void StandaloneStoreChangesTheMemberPasswordLocally()
        {
            var store = SysConfig.GetInstance().G_StoreInfo;
            // The local password path is only exercised when the store has no system code, so the
            // test stops here on any other store.
            Assert.True(string.IsNullOrEmpty(store.StoreSysCode));
            // The time to the millisecond keeps codes distinct between runs. For example,
            // 14:03:07.123 gives "PW140307123", the name suffix "07123" and the mobile
            // "137140307123".
            string code = "PW" + DateTime.Now.ToString("HHmmssfff");
            var cust = new CustMaster
            {
                id = Utils.GuidToStringID(), custCode = code, custName = "改密" + code.Substring(6), custMobile = "137" + code.Substring(2), status = "Y",
                sex = "1", storeId = store.Id, createdTime = DateTime.Now.ToString(), createdBy = "1001", password = Utils.ToMD5String("111")
            };
            // `insertCustList` returns the number of rows written, so 1 means the single member
            // was stored.
            Assert.Equal(1, CustBLL.GetInstance().insertCustList(new System.Collections.Generic.List<CustMaster> { cust }));

            // The member is reloaded from the database so the form sees the stored MD5 of "111" as
            // the old password.
            using (var form = new FrmCustUpPass { custMaster = CustBLL.GetInstance().GetModel(cust.id) })
            {
                Type(form, "txtOldPass", "111");
                Type(form, "txtNewPass", "222");
                Type(form, "txtConfirmPass", "222");
                // The private click handler is invoked with a null sender. An OK `DialogResult`
                // shows the old password matched and the new pair agreed.
                typeof(FrmCustUpPass).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The final `true` ignores case in the hash comparison, so only the hex digits must
            // match.
            Assert.Equal(Utils.ToMD5String("222"), CustBLL.GetInstance().GetModel(cust.id).password, true);
        }

        // A weighed item sold from the till's screens (FrmMain, CommonSales, FrmGridMain, FrmScMainExt ...):
        // FrmTakeWeight at the row's sales price, 1.5 typed into 重量, 确定.
        [Fact]
        public void WeighedItemSellsByItsWeightAtTheRowPrice()
        {
            // The parameter record for the current INI data is read, and its base and hardware
            // configs are copied into `SysConfig` before the weighing form is built.
            var cfg = SysConfig.GetInstance();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_hardwareConfig = pm.hardwareConfig;
            // `MeasureFlag` "Z" marks the item as weighed. Its retail price of 9 differs from the
            // row's sales price of 8 so the assertion can tell which one is used.
            var item = new ItemMaster { Id = "W1", ItemCode = "690000000009", ItemName = "苹果", RetailPrice = 9, UnPrice = "0", UnQuantity = "0", MeasureFlag = "Z" };
            var row = new SalesDetailMaster { ItemName = "苹果", UnitName = "千克", RetailPrice = 9, SalesPrice = 8 };
            using (var form = new FrmTakeWeight(row.SalesPrice, row, new List<SalesDetailMaster>(), false, 0, item))
            {
                // The fields are looked up on `FrmTransWeight`, not on the form's own type.
                // Reflection never returns a base class's private fields from a derived type.
                Func<string, TextBox> box = name => (TextBox)typeof(FrmTransWeight).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                box("txtWeight").Text = "1.5";
                // Typing the weight updates the amount box: 1.5 × 8 (the row's sales price, not
                // the retail 9) = 12.
                Assert.Equal(12m, decimal.Parse(box("txtAmt").Text));
                typeof(FrmTransWeight).GetMethod("BtnOKClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The accepted weight becomes the sale quantity.
                Assert.Equal(1.5m, form.SalesQty);
            }
        }
    }
}

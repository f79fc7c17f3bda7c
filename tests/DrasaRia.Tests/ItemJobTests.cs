using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage.BLL;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// Items from the back office: the item editor FrmSpecificationItemEdit as 商品资料's 新增 opens it
    /// (a code and a name typed, the first variant row added, checked and saved through its BLL), then
    /// the saved item opened again as the list's 编辑 opens it.
    /// </summary>
    [Collection("Pos")]
    public class ItemJobTests
    {
        public ItemJobTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            var pm = CommonParamBLL.GetInstance().GetModel(cfg.SysINIData);
            cfg.G_BaseParamConfig = pm.baseParamConfig;
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
        }

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void NewItemFromTheEditorSavesEnabledAndOpensAgainForEdit()
        {
            using (var form = new FrmSpecificationItemEdit((FrmSpecificationItemList)null))
            {
                Field<TextBox>(form, "txtSpuCode").Text = "IJ0001";
                Field<TextBox>(form, "txtSpuName").Text = "ItemJob";
                form.AddItemSku(true);
                Assert.True(form.Verify());
                Assert.True(form.Save());
            }
            var item = ItemBLL.getInstance().GetModelByMultiCode("IJ0001", string.Empty);
            Assert.NotNull(item);
            Assert.Equal("0", item.Status);
            Assert.Equal("1", item.IsEnjoyVIPPrice);

            var spu = ItemSpuBLL.GetInstance().GetResultMoudle("IJ0001", string.Empty, string.Empty, 10, 1).Data.Find(p => p.SpuCode == "IJ0001");
            using (var edit = new FrmSpecificationItemEdit(spu, 1, false))
            {
                Assert.Equal("ItemJob", Field<TextBox>(edit, "txtSpuName").Text);
            }
        }
    }
}

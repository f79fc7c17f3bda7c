using DrasaRia.Common;
using DrasaRia.CommonTool;
using System.Linq;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    [Collection("Pos")]
    public class StartTests
    {
        private readonly PosFixture pos;
        public StartTests(PosFixture pos) { this.pos = pos; }

        [Fact]
        public void FreshInstallHasTheStandaloneStoreAndItsParameters()
        {
            Assert.True(pos.FirstInitPOS);
            var store = StoreBLL.GetInstance().GetSysStore();
            Assert.Equal("1", store.Id);
            Assert.True(string.IsNullOrEmpty(store.StoreSysCode));
            // The login reads the hardware settings from the parameters the upgrade seeds.
            var com = CommonParamBLL.GetInstance().GetModel(INIFile.GetInstance().GetSysINIData());
            Assert.NotNull(com.hardwareConfig);
        }

        [Theory]
        [InlineData("123456", true)]
        [InlineData("654321", false)]
        public void LoginAcceptsTheAdministratorOnlyWithHisPassword(string password, bool accepted)
        {
            // The login finds the staff in this list and compares the MD5 of the typed password.
            var admin = StaffBLL.GetInstance().GetModelListByLogin().Single(p => p.StaffCode == "1001");
            Assert.Equal(accepted, string.Compare(admin.Password, CommonAPI.MD5ToString(password), true) == 0);
            Assert.Equal("A", admin.StaffTypeNo);
        }

        [Theory]
        [InlineData("Mid")]
        [InlineData("Max")]
        [InlineData("")]
        public void TouchMainScreenHasATileForEveryItemStyleSetting(string setting)
        {
            // FrmMain.ShowItemList builds its tiles for style0, style1 and style2 only.
            SysConfig.GetInstance().G_uiConfig = new UISettingMaster { UcMsStyle = setting };
            Assert.Contains(CommonFormSet.GetUcItemStyle(), new[] { UcItemStyle.style0, UcItemStyle.style1, UcItemStyle.style2 });
        }

        [Fact]
        public void FreshStoreKeepsPricesAndQuantitiesToTwoPlaces()
        {
            // The item screens round typed prices and quantities to the seeded decimal places.
            var baseParam = CommonParamBLL.GetInstance().GetModel(INIFile.GetInstance().GetSysINIData()).baseParamConfig;
            Assert.Equal(12.35m, DataParse.GetDecimal("12.35", baseParam.PriceNumber));
            Assert.Equal(1.5m, DataParse.GetDecimal("1.5", baseParam.QtyNumber));
        }
    }
}

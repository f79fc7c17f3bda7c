using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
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
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.SysManage.BLL;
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
    }
}

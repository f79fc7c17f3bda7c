using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using System;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 新增供应商
    /// </summary>
    public partial class FrmAddVendor : BaseForm
    {
        public FrmAddVendor()
        {
            InitializeComponent();
            txtCode.Text = VendorBLL.getInstance().GetMaxCode();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string strName = txtName.Text.Trim();
            if (string.IsNullOrEmpty(strName))
            {
                DrasaRiaMessageBox.ShowMsg("请输入供应商名称");
                return;
            }
            if (VendorBLL.getInstance().IsNameExist(strName, string.Empty))
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("供应商名称[{0}]已经存在.", strName), "供应商");
                return;
            }
            VendorMaster vendor = new VendorMaster();
            vendor.Id = Utils.GuidToStringID();
            vendor.StoreId = StoreId;
            vendor.VendorCode = txtCode.Text.Trim();
            vendor.VendorName = strName;
            vendor.PYCode = Utils.GetFirstPinyin(strName);
            vendor.CreatedBy = StaffId;
            vendor.CreatedTime = SysConfig.CurrentDateTimeString;
            vendor.LastUpdateBy = StaffId;
            vendor.LastUpdateTime = SysConfig.CurrentDateTimeString;
            ResultModel<string> result = VendorBLL.getInstance().Add(vendor);
            if (!result.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(result.ErrorMessage) ? "保存失败" : result.ErrorMessage, "供应商");
                return;
            }
            Log.SaveLogByBusiness(string.Format("供应商:新增成功，操作人员：{0},供应商名称：{1}", StaffName, strName));
            this.DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Adds a new vendor through the shared code/name edit form. The constructor relabels the inherited
 * captions and pre-fills the code box with VendorBLL's GetMaxCode value. SaveData validates the
 * name, builds a VendorMaster and hands it to VendorBLL.Add.
 */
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
    public class FrmAddVendor : FrmCodeNameEdit
    {
        public FrmAddVendor()
        {
            SetCaptions();
            txtCode.Text = VendorBLL.getInstance().GetMaxCode();
        }

        private void SetCaptions()
        {
            lblCode.Text = "供应商编码：";
            lblName.Text = "供应商名称：";
            this.Text = "新增供应商";
        }

        /// <summary>
        /// Returns false after a message for an empty name, a name IsNameExist reports as taken, or
        /// a failed Add; returns true only after the business log entry is written.
        /// </summary>
        protected override bool SaveData()
        {
            string strName = txtName.Text.Trim();
            if (string.IsNullOrEmpty(strName))
            {
                DrasaRiaMessageBox.ShowMsg("请输入供应商名称");
                return false;
            }
            if (VendorBLL.getInstance().IsNameExist(strName, string.Empty))
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("供应商名称[{0}]已经存在.", strName), "供应商");
                return false;
            }
            VendorMaster vendor = new VendorMaster();
            // The Id is a new GUID string. The created and last-updated fields get the same staff
            // and timestamp because the record is new.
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
                // Falls back to a generic message when the BLL reports failure without text.
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(result.ErrorMessage) ? "保存失败" : result.ErrorMessage, "供应商");
                return false;
            }
            Log.SaveLogByBusiness(string.Format("供应商:新增成功，操作人员：{0},供应商名称：{1}", StaffName, strName));
            return true;
        }
    }
}

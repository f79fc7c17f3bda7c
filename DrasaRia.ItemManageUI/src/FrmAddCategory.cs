/*
 * Dialog for adding a first-level category. The constructor pre-fills the next code. SaveData
 * rejects an empty code or name and a name already in use, then builds a CategoryMaster and sends
 * it to CategoryBLL.Add. After a successful save the name is logged and kept in ChoiseType for the
 * caller.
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
    /// 新增一级商品类别
    /// </summary>
    public class FrmAddCategory : FrmCodeNameEdit
    {
        /// <summary>
        /// 保存成功的类别名称
        /// </summary>
        public string ChoiseType { get; set; }

        public FrmAddCategory()
        {
            SetCaptions();
            // The next code is the maximum plus one, padded to at least two digits: a maximum of 4
            // shows "05". PadLeft never cuts, so 123 shows "124".
            txtCode.Text = (CategoryBLL.getInstance().GetMaxCateCode() + 1).ToString().PadLeft(2, '0');
        }

        private void SetCaptions()
        {
            lblCode.Text = "类别编码：";
            lblName.Text = "类别名称：";
            this.Text = "新增商品类别";
        }

        protected override bool SaveData()
        {
            string strName = txtName.Text.Trim();
            if (string.IsNullOrEmpty(txtCode.Text.Trim()) || string.IsNullOrEmpty(strName))
            {
                DrasaRiaMessageBox.ShowMsg("请输入类别编码和类别名称");
                return false;
            }
            // A duplicate trimmed name stops the save before any record is built.
            if (CategoryBLL.getInstance().IsNameExist(strName, string.Empty))
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("类别名称[{0}]已经存在.", strName), "商品类别");
                return false;
            }
            CategoryMaster category = new CategoryMaster();
            category.Id = Utils.GuidToStringID();
            category.StoreId = StoreId;
            category.CateCode = txtCode.Text.Trim();
            category.CateName = strName;
            // A parent id of "0" gives a top-level category.
            category.PId = "0";
            category.CreatedBy = StaffId;
            category.CreatedTime = SysConfig.CurrentDateTimeString;
            category.LastUpdateBy = StaffId;
            category.LastUpdateTime = SysConfig.CurrentDateTimeString;
            ResultModel<string> result = CategoryBLL.getInstance().Add(category);
            if (!result.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(result.ErrorMessage) ? "保存失败" : result.ErrorMessage, "商品类别");
                return false;
            }
            Log.SaveLogByBusiness(string.Format("商品类别:新增成功，操作人员：{0},类别名称：{1}", StaffName, strName));
            // ChoiseType is only set after Add succeeds, so a failed save leaves it unchanged.
            ChoiseType = strName;
            return true;
        }
    }
}

/*
 * Brand-adding dialog on the shared code/name edit form. The constructor sets the captions and
 * pre-fills the code from GetMaxCode. SaveData builds a BrandsMaster from the trimmed boxes and
 * passes it to BrandsBLL.Add. It returns false after showing the error, or true after logging the
 * new brand.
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
    /// 新增商品品牌
    /// </summary>
    public class FrmAddBrand : FrmCodeNameEdit
    {
        public FrmAddBrand()
        {
            SetCaptions();
            txtCode.Text = BrandsBLL.getInstance().GetMaxCode();
        }

        private void SetCaptions()
        {
            lblCode.Text = "品牌编码：";
            lblName.Text = "品牌名称：";
            this.Text = "新增商品品牌";
        }

        protected override bool SaveData()
        {
            string strName = txtName.Text.Trim();
            BrandsMaster brand = new BrandsMaster();
            brand.Id = Utils.GuidToStringID();
            brand.StoreId = StoreId;
            brand.BrandCode = txtCode.Text.Trim();
            brand.BrandName = strName;
            // The pinyin initials come from the same trimmed name that is saved.
            brand.pyCode = Utils.GetFirstPinyin(strName);
            brand.CreatedBy = StaffId;
            // Creator and last updater get the same staff id and time when the brand is created.
            brand.CreatedTime = SysConfig.CurrentDateTimeString;
            brand.LastUpdateBy = StaffId;
            brand.LastUpdateTime = SysConfig.CurrentDateTimeString;
            ResultModel<string> result = BrandsBLL.getInstance().Add(brand);
            if (!result.IsSuccess)
            {
                // A generic save-failed text is shown when the BLL gives no message.
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(result.ErrorMessage) ? "保存失败" : result.ErrorMessage, "商品品牌");
                return false;
            }
            Log.SaveLogByBusiness(string.Format("商品品牌:新增成功，操作人员：{0},品牌名称：{1}", StaffName, strName));
            return true;
        }
    }
}

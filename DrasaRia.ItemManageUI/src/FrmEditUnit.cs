/*
 * Edits unit records in the code and name boxes of FrmCodeNameEdit. The parameterless constructor
 * prepares a new unit with the next code, and the id constructor loads an existing unit with its
 * code read-only. SaveData checks the input, fills the audit fields, and calls UnitsBLL Add or
 * Update according to ObjectState. On failure it shows the error and returns false. On success it
 * logs and stores the name in ChoiseUnidName.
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
    /// 新增/修改商品单位
    /// </summary>
    public class FrmEditUnit : FrmCodeNameEdit
    {
        /// <summary>
        /// Its ObjectState, set in the constructor, decides whether SaveData adds or updates.
        /// </summary>
        private UnitsMaster unitsMaster;

        /// <summary>
        /// 保存成功的单位名称
        /// </summary>
        public string ChoiseUnidName { get; set; }

        /// <summary>
        /// 新增单位：编号取下一个单位编号
        /// </summary>
        public FrmEditUnit()
        {
            SetCaptions();
            unitsMaster = new UnitsMaster();
            unitsMaster.ObjectState = DataState.Added;
            txtCode.Text = UnitsBLL.getInstance().GetMaxCode();
        }

        /// <summary>
        /// 修改单位：按Id读出单位，编号不可改
        /// </summary>
        public FrmEditUnit(string id)
        {
            SetCaptions();
            unitsMaster = UnitsBLL.getInstance().GetModel(id);
            unitsMaster.ObjectState = DataState.Modified;
            txtCode.Text = unitsMaster.unitCode;
            txtCode.ReadOnly = true;
            txtName.Text = unitsMaster.unitName;
        }

        private void SetCaptions()
        {
            lblCode.Text = "单位编号：";
            lblName.Text = "单位名称：";
            // Both constructors set this same window title.
            this.Text = "新增单位资料";
        }

        protected override bool SaveData()
        {
            string strName = txtName.Text.Trim();
            // Both the code and the name must be non-blank after trimming.
            if (string.IsNullOrEmpty(txtCode.Text.Trim()) || string.IsNullOrEmpty(strName))
            {
                DrasaRiaMessageBox.ShowMsg("请输入单位编号和单位名称");
                return false;
            }
            unitsMaster.unitName = strName;
            // The pinyin code is rebuilt from the name on every save.
            unitsMaster.pyCode = Utils.GetFirstPinyin(strName);
            unitsMaster.lastUpdateBy = StaffId;
            unitsMaster.lastUpdateTime = SysConfig.CurrentDateTimeString;
            ResultModel<string> result;
            // The id, store, code and creation fields are set only when adding. An update keeps
            // the values loaded by GetModel.
            if (unitsMaster.ObjectState == DataState.Added)
            {
                unitsMaster.id = Utils.GuidToStringID();
                unitsMaster.storeId = StoreId;
                unitsMaster.unitCode = txtCode.Text.Trim();
                unitsMaster.createdBy = StaffId;
                unitsMaster.createdTime = SysConfig.CurrentDateTimeString;
                result = UnitsBLL.getInstance().Add(unitsMaster);
            }
            else
            {
                result = UnitsBLL.getInstance().Update(unitsMaster);
            }
            if (!result.IsSuccess)
            {
                // Shows a generic failure text when the BLL gives no error message.
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(result.ErrorMessage) ? "保存失败" : result.ErrorMessage, "商品单位");
                return false;
            }
            Log.SaveLogByBusiness(string.Format("商品单位:保存成功，操作人员：{0},单位名称：{1}", StaffName, strName));
            ChoiseUnidName = strName;
            return true;
        }
    }
}

/*
 * Adds one color or size entry. It first checks that the code and name are not already in use,
 * then saves either to the cloud service or to the local store, depending on the store's
 * yunVersionData setting. It plugs into FrmCodeNameEdit by overriding SaveData, and a true result
 * makes the base dialog close with OK.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 新增商品颜色或尺码（不关联分组）
    /// </summary>
    public class FrmDictionariesEdit : FrmCodeNameEdit
    {
        private readonly string specsType;
        private readonly string strClrOrSiz;

        /// <param name="dictType">"Size" 尺码，其他为颜色</param>
        public FrmDictionariesEdit(string dictType)
        {
            // The match ignores case, so "size" or "SIZE" gives "SZ". Any other value, including
            // null, gives "CL".
            specsType = string.Compare(dictType, "Size", true) == 0 ? "SZ" : "CL";
            strClrOrSiz = specsType == "SZ" ? "尺码" : "颜色";
            lblCode.Text = strClrOrSiz + "编码：";
            lblName.Text = strClrOrSiz + "名称：";
        }

        protected override bool SaveData()
        {
            string strCode = txtCode.Text.Trim();
            string strName = txtName.Text.Trim();
            if (string.IsNullOrEmpty(strCode) || string.IsNullOrEmpty(strName))
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("请输入{0}编码和{0}名称", strClrOrSiz));
                return false;
            }
            ResultModel<List<SpecsMaster>> resultCode = SpecsBLL.GetInstance().GetResultMoudle(specsType, strCode, 10, 1);
            // A code counts as taken only if the returned list contains an entry whose SpecsCode
            // matches it exactly. A null result or null Data lets the check pass.
            if (resultCode != null && resultCode.Data != null && resultCode.Data.Exists(p => p.SpecsCode == strCode))
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品{0}编码已存在", strClrOrSiz));
                return false;
            }
            // Any non-null result from the name lookup is treated as an existing name.
            if (SpecsBLL.GetInstance().GetModels(strName, specsType) != null)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品{0}名称已存在", strClrOrSiz));
                return false;
            }
            bool isSuccess;
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                CloudSpecsMaster cloudSpecs = new CloudSpecsMaster();
                cloudSpecs.createdBy = StaffName;
                cloudSpecs.createdTime = SysConfig.CurrentDateTimeString;
                cloudSpecs.tradeType = "3";
                cloudSpecs.storeId = StoreId;
                cloudSpecs.groupId = string.Empty;
                cloudSpecs.specsCode = strCode;
                cloudSpecs.specsName = strName;
                cloudSpecs.specsType = specsType;
                cloudSpecs.remark = string.Empty;
                ReturnGoods sysResult = HttpPostBLL.AddCloudSpecs(cloudSpecs).Data;
                // The cloud save succeeds only when the response code is "0". A null Data counts
                // as a failure.
                isSuccess = sysResult != null && string.Compare(sysResult.code, "0", true) == 0;
            }
            else
            {
                // The local record is marked Added and gets a new id from Utils.GuidToStringID,
                // with IsUpload set to 0.
                SpecsMaster model = new SpecsMaster();
                model.ObjectState = DataState.Added;
                model.Id = Utils.GuidToStringID();
                model.SpecsCode = strCode;
                model.SpecsName = strName;
                model.Remark = string.Empty;
                model.StoreId = StoreId;
                model.SpecsType = specsType;
                model.IsDelete = 0;
                model.IsUpload = 0;
                model.CreatedBy = StaffId;
                model.CreatedTime = SysConfig.CurrentDateTimeString;
                isSuccess = SpecsBLL.GetInstance().Save(model).IsSuccess;
            }
            if (!isSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("保存失败", strClrOrSiz);
                return false;
            }
            // The business log entry is written only after a successful save.
            Log.SaveLogByBusiness(string.Format("商品{0} ,商品{1}新增成功,操作员:{2}", strClrOrSiz, strCode, StaffName));
            return true;
        }
    }
}

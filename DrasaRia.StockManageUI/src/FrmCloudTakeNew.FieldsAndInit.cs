/*
 * Loads or resets the store's one pending stock-count plan and keeps the plan state that the
 * count-sheet forms receive later. When the form is shown, it reads the login staff's permission
 * string and store name, binds the five count types, then asks the cloud for an unreviewed plan.
 * If one comes back with code "0", its id, number, type and content ids fill the fields and the
 * plan controls lock. Otherwise every plan field and the selection cache are cleared, and only the
 * add button stays visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using DrasaRia.TData;
using DrasaRia.ItemManage;
using DrasaRia.TLog;
using DrasaRia.StockManageUI;
using DrasaRia.TControl;
using Newtonsoft.Json;
using DrasaRia.ResultModel;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage;
using DrasaRia.CommonTool;

namespace DrasaRia.StockManageUI
{
    public partial class FrmCloudTakeNew : BaseForm
    {
        /// <summary>
        /// Parameterless callback type, so a block of work can be passed to Control.Invoke and run
        /// on the interface thread.
        /// </summary>
        private delegate void InvokeHandler();

        #region 变量
        /// <summary>
        /// 员工角色权限码
        /// </summary>
        private string CommonCommission = string.Empty;
        /// <summary>
        /// 当前盘点计划单Id
        /// </summary>
        private string stkId = string.Empty;
        private string stkNo = string.Empty;
        private string stkItemId = string.Empty;
        /// <summary>
        /// Holds the comma-joined content ids or codes of a loaded or saved plan.
        /// </summary>
        private string stkItemName = string.Empty;
        private string stkTypeExtend = string.Empty;
        /// <summary>
        /// 盘点计划是否按商品以外的内容(类别/品牌/供应商)盘点
        /// </summary>
        private bool bItem = true;
        private bool Ischange = false;
        private bool isUpdate = false;
        /// <summary>
        /// 排序标识
        /// </summary>
        private int SortOrder_ = 0;
        /// <summary>
        /// 盘点结果总条数
        /// </summary>
        private int stkNumber = 0;
        private List<StkResult> listStkResult;
        private List<StkResultExtend> listSelectStk = new List<StkResultExtend>();
        /// <summary>
        /// 选中的盘点内容
        /// </summary>
        private List<CloudTakeContentMaster> lstTakeContent = new List<CloudTakeContentMaster>();
        #endregion

        public FrmCloudTakeNew()
        {
            InitializeComponent();
        }

        private void InitForm()
        {
            CommonCommission = SysConfig.GetInstance().G_LoginStaff.CommonCommission;
            txtStoreName.Text = SysConfig.GetInstance().G_StoreInfo.StoreName;
        }

        /// <summary>
        /// 绑定盘点类型
        /// </summary>
        private void stkTypeBind()
        {
            List<DictionaryEntry> types = new List<DictionaryEntry>();
            types.Add(new DictionaryEntry("0", "全场盘点"));
            types.Add(new DictionaryEntry("1", "按类别盘点"));
            types.Add(new DictionaryEntry("2", "按品牌盘点"));
            types.Add(new DictionaryEntry("3", "按供应商盘点"));
            types.Add(new DictionaryEntry("4", "按单品盘点"));
            // 重新绑定时先清空,清空期间不触发类型切换事件(其中SelectedValue不能为空)
            cmbStkType.SelectedValueChanged -= cmbStkType_SelectedValueChanged;
            // The source is cleared before the members are set, so the new list binds with the
            // "key" and "value" members.
            cmbStkType.DataSource = null;
            cmbStkType.ValueMember = "key";
            cmbStkType.DisplayMember = "value";
            cmbStkType.DataSource = types;
            cmbStkType.SelectedValueChanged += cmbStkType_SelectedValueChanged;
            cmbStkType.SelectedIndex = 0;
        }

        /// <summary>
        /// 全场盘点不选择盘点内容
        /// </summary>
        private void EnabledStkType(string stkType)
        {
            // Only type "0", compared without regard to case, disables the content controls. A
            // null type counts as "not 0" and enables them.
            bool bContent = string.Compare(stkType, "0", true) != 0;
            txtItem.Enabled = bContent;
            btnOpenItem.Enabled = bContent;
            btnDelete.Enabled = bContent;
        }

        private string strItemId(string itemIds)
        {
            // Strips leading and trailing commas only. For example, ",A,B," gives "A,B", and null
            // gives an empty string.
            return string.IsNullOrEmpty(itemIds) ? string.Empty : itemIds.Trim(new char[] { ',' });
        }

        /// <summary>
        /// 获取未审核的盘点计划单并显示
        /// </summary>
        private void GetTakePlan()
        {
            ResultModel<ReturnStkPan> result = CloudTakeBLL.GetStktakeplan(StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
            // A null result, null data or any code other than "0" all give a null plan, so a
            // failed call looks the same as having no pending plan.
            posStktakeplan plan = result != null && result.Data != null && string.Compare(result.Data.code, "0", true) == 0 ? result.Data.data : null;
            if (plan == null)
            {
                emptyStkPan();
                return;
            }
            stkId = plan.id;
            stkNo = plan.stkNo;
            stkItemName = plan.stkItemName;
            stkTypeExtend = plan.stkType;
            // A whole-store plan keeps its id unchanged. Other types have their outer commas
            // trimmed.
            stkItemId = string.Compare(plan.stkType, "0", true) == 0 ? plan.stkItemId : strItemId(plan.stkItemId);
            // bItem is false only for type "4". Every other type, including null, leaves it true.
            bItem = string.Compare(plan.stkType, "4", true) != 0;
            txtStkNo.Text = plan.stkNo;
            // A null type falls back to the whole-store entry.
            cmbStkType.SelectedValue = plan.stkType ?? "0";
            // A loaded plan is read-only here, so it can only be deleted, not edited or added to.
            cmbStkType.Enabled = false;
            txtSTKDate.Text = plan.stkDate;
            txtStoreName.Text = plan.storeName;
            txtCreated.Text = plan.createdByName;
            txtRemark.Text = plan.stkRemark;
            txtRemark.Enabled = false;
            txtItem.Text = plan.stkItemName;
            chbinstk.Checked = string.Compare(plan.isLockStock, "1", true) == 0;
            btnPlanInsert.Visible = false;
            btnSave.Visible = false;
            btnStkPanDel.Visible = true;
        }

        /// <summary>
        /// 清空盘点计划单
        /// </summary>
        private void emptyStkPan()
        {
            // bItem and the selected type are not reset here, so they keep the values from the
            // last loaded plan.
            stkId = string.Empty;
            stkNo = string.Empty;
            stkItemId = string.Empty;
            stkItemName = string.Empty;
            stkTypeExtend = string.Empty;
            txtStkNo.Text = string.Empty;
            txtSTKDate.Text = string.Empty;
            txtCreated.Text = string.Empty;
            txtRemark.Text = string.Empty;
            txtItem.Text = string.Empty;
            chbinstk.Checked = false;
            // The selection cache is emptied so that a later save cannot match codes chosen for
            // the removed plan.
            lstTakeContent.Clear();
            // The type stays disabled until the add button enables it for a new plan.
            cmbStkType.Enabled = false;
            txtRemark.Enabled = false;
            btnPlanInsert.Visible = true;
            btnSave.Visible = false;
            btnStkPanDel.Visible = false;
        }
    }
}

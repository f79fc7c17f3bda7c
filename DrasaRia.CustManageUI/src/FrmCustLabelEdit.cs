/*
 * Lets the user maintain the store's member labels. On load the labels are fetched through
 * PosCustLabel with GET and bound to the list box. Add sends a PUT with the typed name and code,
 * and delete calls PosCustLabelDelete for the selected entry. After each successful add or delete
 * the form logs the action, sets changed and reloads the whole list from the service, so the list
 * shows the server's answer rather than a local edit. Closing returns OK only if changed was set,
 * otherwise Cancel.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 会员标签编辑: lists the store's member labels, adds new ones and deletes the selected one.
    /// Closes with OK when anything changed, so the caller reloads its label list.
    /// </summary>
    public partial class FrmCustLabelEdit : BaseForm
    {
        /// <summary>
        /// Last list loaded from the server. It starts empty, so if the first load fails the
        /// duplicate check in btnAdd_Click finds nothing.
        /// </summary>
        private List<CustLabelJson> labelList = new List<CustLabelJson>();
        /// <summary>
        /// Set only after a successful add or delete and never reset, so one success followed by
        /// failures still closes with OK.
        /// </summary>
        private bool changed;

        public FrmCustLabelEdit()
        {
            InitializeComponent();
        }

        private void FrmCustLabelEdit_Load(object sender, EventArgs e)
        {
            LoadLabels();
        }

        private void LoadLabels()
        {
            // Asks for page 1 with page size 10000, empty name and code, and no body.
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().PosCustLabel(null, StoreId, "", "", 10000, 1, HttpOperate.GET, null);
            // A failed call, missing data or any code other than "0" counts as failure; the
            // current list and binding are left as they were.
            if (!rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg("会员标签查询失败", "提示");
                return;
            }
            // A null deserialization becomes an empty list, so Exists and the binding never see
            // null.
            labelList = new JsonFile<List<CustLabelJson>>().GetInstanceByStr(rm.Data.data) ?? new List<CustLabelJson>();
            // Clearing the source first drops the old binding before the display and value members
            // are set; the new list is then shown by specsName with id as value.
            lstLabel.DataSource = null;
            lstLabel.DisplayMember = "specsName";
            lstLabel.ValueMember = "id";
            lstLabel.DataSource = labelList;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtLabelName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                DrasaRiaMessageBox.ShowMsg("请输入标签名称！");
                txtLabelName.Focus();
                return;
            }
            // Exact, case-sensitive match of the trimmed name against the last loaded list, e.g. "
            // VIP " becomes "VIP" and is rejected if "VIP" exists; the code is not checked.
            if (labelList.Exists(p => p.specsName == name))
            {
                DrasaRiaMessageBox.ShowMsg("标签已存在！");
                return;
            }
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().PosCustLabel(null, StoreId, name, txtLabelCode.Text.Trim(), 0, 0, HttpOperate.PUT, null);
            if (!rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "新增会员标签失败", "提示");
                return;
            }
            Log.SaveLogByBusiness(string.Format("新增会员标签:{0}", name));
            changed = true;
            // Inputs are cleared only on success, so after a failure the user can correct and
            // retry.
            txtLabelName.Text = "";
            txtLabelCode.Text = "";
            LoadLabels();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Null when the list is empty or nothing is selected.
            CustLabelJson label = lstLabel.SelectedItem as CustLabelJson;
            if (label == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择标签！");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("确认删除标签[{0}]吗？", label.specsName), "会员标签") != DialogResult.Yes)
            {
                return;
            }
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().PosCustLabelDelete(label.id, StoreId);
            if (!rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "删除会员标签失败", "提示");
                return;
            }
            Log.SaveLogByBusiness(string.Format("删除会员标签:{0}", label.specsName));
            changed = true;
            LoadLabels();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = changed ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}

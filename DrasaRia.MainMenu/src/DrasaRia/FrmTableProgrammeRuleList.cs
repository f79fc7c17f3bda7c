/*
 * Lists the store's timing programmes and timing rules on two tabs, and adds, edits or deletes an
 * entry on whichever tab is selected. At load, both lists are fetched from the cloud API through
 * GetRecords, which runs each query behind a waiting dialog and turns the returned JSON records
 * into grid rows. Add and edit open a modal editor through ShowEdit, while delete calls the API
 * itself. After a success, each reloads only the list of the current tab, which IsRuleTab reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;

namespace DrasaRia
{
    /// <summary>
    /// 计时方案列表:维护计时方案与计时规则(云端)
    /// </summary>
    public partial class FrmTableProgrammeRuleList : BaseForm
    {
        public FrmTableProgrammeRuleList(string strTitle)
        {
            InitializeComponent();
            this.Text = strTitle;
            lblTitle.Text = strTitle;
            dgvProgramme.AutoGenerateColumns = false;
            dgvRule.AutoGenerateColumns = false;
        }

        private void FrmTableProgrammeRuleList_Load(object sender, EventArgs e)
        {
            LoadProgrammeList();
            LoadRuleList();
        }

        /// <summary>
        /// True when the rules tab is selected; it picks the branch in add, edit, delete and
        /// refresh.
        /// </summary>
        private bool IsRuleTab
        {
            get { return tabList.SelectedTab == tabRule; }
        }

        /// <summary>
        /// 查询云端分页数据(records 为 JSON 列表)
        /// </summary>
        private List<T> GetRecords<T>(Func<ResultModel<TableResultComData>> query, string tip)
        {
            // rm is set inside the delegate the waiting dialog runs, so it stays null if the query
            // never finishes.
            ResultModel<TableResultComData> rm = null;
            FrmWaiting f = new FrmWaiting(delegate { rm = query(); }, 300, "正在获取" + tip + ",请稍后...", false, true);
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);
            // A non-empty Message on the waiting dialog is taken as failure; it is logged and
            // shown, and an empty list clears the grid.
            if (!string.IsNullOrEmpty(f.Message))
            {
                Log.SaveLogByBusiness(f.Message);
                DrasaRiaMessageBox.ShowMsg(f.Message, "提示");
                return new List<T>();
            }
            if (rm == null || !rm.IsSuccess || rm.Data == null)
            {
                // Shows the server's msg when there is one, otherwise a generic text such as
                // "获取计时规则失败".
                DrasaRiaMessageBox.ShowMsg(rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "获取" + tip + "失败");
                return new List<T>();
            }
            // An empty string or "[]" returns an empty list without parsing.
            if (string.IsNullOrEmpty(rm.Data.records) || rm.Data.records == "[]")
                return new List<T>();
            return new JsonFile<List<T>>().GetInstanceByStr(rm.Data.records).ToList();
        }

        private void LoadProgrammeList()
        {
            // Asks for page 1 with a limit of 1000, so at most the first 1000 programmes come
            // back.
            string strWhere = string.Format("storeId={0}&page={1}&limit={2}", StoreId, 1, 1000);
            dgvProgramme.DataSource = GetRecords<TimeProgramme>(() => APITableRuleBLL.GetTimeProgrammeList(strWhere), "计时方案");
        }

        private void LoadRuleList()
        {
            // ruleType and ruleParams are sent empty, for example
            // "storeId=5&ruleType=&ruleParams=".
            string strWhere = string.Format("storeId={0}&ruleType={1}&ruleParams={2}", StoreId, "", "");
            dgvRule.DataSource = GetRecords<TimeRule>(() => APITableRuleBLL.GetTimeRuleList(strWhere), "计时规则");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Form frm = IsRuleTab ? new FrmTableTimingRules() : new FrmTableProgrammeRule("新增计时方案");
            ShowEdit(frm);
        }

        /// <summary>
        /// Both grids' double-clicks are also wired to this handler, so a double-click edits the
        /// current row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            Form frm = null;
            if (IsRuleTab)
            {
                // The grid's current row holds the bound TimeRule; with no row or another item
                // type, frm stays null and the prompt below is shown.
                TimeRule rule = dgvRule.CurrentRow == null ? null : dgvRule.CurrentRow.DataBoundItem as TimeRule;
                if (rule != null)
                    frm = new FrmTableTimingRules(rule);
            }
            else
            {
                TimeProgramme programme = dgvProgramme.CurrentRow == null ? null : dgvProgramme.CurrentRow.DataBoundItem as TimeProgramme;
                if (programme != null)
                    frm = new FrmTableProgrammeRule("修改计时方案", programme);
            }
            if (frm == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要修改的记录!");
                return;
            }
            ShowEdit(frm);
        }

        private void ShowEdit(Form frm)
        {
            // The editor is disposed when it closes, so each call needs a new form.
            using (frm)
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                // Only Yes or OK from the editor reloads; any other result leaves the grid as it
                // was.
                if (frm.DialogResult == DialogResult.Yes || frm.DialogResult == DialogResult.OK)
                {
                    if (IsRuleTab)
                        LoadRuleList();
                    else
                        LoadProgrammeList();
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string id = null;
            string name = null;
            if (IsRuleTab)
            {
                TimeRule rule = dgvRule.CurrentRow == null ? null : dgvRule.CurrentRow.DataBoundItem as TimeRule;
                if (rule != null) { id = rule.id; name = rule.ruleName; }
            }
            else
            {
                TimeProgramme programme = dgvProgramme.CurrentRow == null ? null : dgvProgramme.CurrentRow.DataBoundItem as TimeProgramme;
                if (programme != null) { id = programme.id; name = programme.programmeName; }
            }
            if (string.IsNullOrEmpty(id))
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的记录!");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("确认删除[{0}]吗?", name), "删除") != DialogResult.Yes)
                return;
            // The tab is read once, so the API call, the log entry and the reload all act on the
            // same list even if the selection changes.
            bool isRule = IsRuleTab;
            ResultModel<TableReturnData> rm = null;
            FrmWaiting f = new FrmWaiting(delegate
            {
                rm = isRule ? APITableRuleBLL.PosTimeRuleDelete(StoreId, id) : APITableRuleBLL.PosTimeProgrammeDelete(StoreId, id);
            }, 30, "正在删除,请稍后...");
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);
            if (!string.IsNullOrEmpty(f.Message))
            {
                DrasaRiaMessageBox.ShowMsg(f.Message, "提示");
                return;
            }
            // Besides transport success, the server's code must be "0"; any other code counts as
            // failure.
            if (rm == null || !rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "删除失败");
                return;
            }
            Log.SaveLogByBusiness(string.Format("操作人员:{0},删除{1}:{2}", StaffCode, isRule ? "计时规则" : "计时方案", name));
            if (isRule)
                LoadRuleList();
            else
                LoadProgrammeList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was shown modally.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

/*
 * Loads and edits a table timing rule on a WinForms dialog that supports two rule types: "1"
 * (timed charge, by time period) and "0" (fixed charge, by ladder stage). InitData fills the
 * controls from a TimeRule and fetches its detail rows through TimeRuleDetail or TimeLadderDetail,
 * which run the API call behind a FrmWaiting dialog. It then copies every period's or stage's
 * member-grade rows into shared lists (lstCustGrade, lstFixedLadderCustGrade). The grade grids
 * show only the rows whose timeId matches the current timeId or ladderId, and adding or deleting a
 * row renumbers that filtered view. The isDisabled flag, flipped by clicking picIsDisabled,
 * chooses the checkbox image and whether the remind-time box is enabled; KeyPress handlers filter
 * the numeric text boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.ItemManage;
using DrasaRia.TLog;
using System.Collections;

namespace DrasaRia
{
    /// <summary>
    /// 台桌计时规则
    /// </summary>
    public partial class FrmTableTimingRules : BaseForm
    {
        /// <summary>
        /// 时间区段增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCustGrade_Click(object sender, EventArgs e)
        {
            int sortNo = 1;
            // SelectedValue is the DictionaryEntry key set up in LoadRuleTyleList, so "0" is the
            // fixed-charge type, which keeps no per-period grade prices.
            var ruleType = cmbRuleType.SelectedValue == null ? "" : cmbRuleType.SelectedValue.ToString();
            if (ruleType == "0")
            {
                DrasaRiaMessageBox.ShowMsg("固定收费类型不允许增加区间价格.");
                return;
            }
            // timeId is the currently selected time period, and each grade row is tied to one
            // period through its timeId, so a row cannot be added until a period exists.
            if (!string.IsNullOrEmpty(this.timeId))
            {
                // Rebinds the grade combo column to gradeList on every add: the cell shows
                // gradeName and stores the grade's id.
                DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dgvCustGrade.Columns["gradeIdDataGridViewTextBoxColumn"];
                column.DataSource = gradeList;
                column.DisplayMember = "gradeName";
                column.ValueMember = "id";
                column.DefaultCellStyle.Font = new Font("宋体", 20);

                TimeRuleGrade timeRuleGrade = new TimeRuleGrade();
                timeRuleGrade.id = Utils.GuidToStringID();
                // Count spans the rows of every period, not just the current one, so this number
                // is provisional; the renumbering below replaces it.
                if (lstCustGrade != null && lstCustGrade.Count > 0)
                {
                    timeRuleGrade.lineNo = lstCustGrade.Count + 1;
                }
                else
                {
                    timeRuleGrade.gradePrice = sortNo;
                }
                // Every new row starts with a price of 0 for the user to edit in the grid.
                timeRuleGrade.gradePrice = 0;
                timeRuleGrade.timeId = timeId;
                // lstCustGrade is shared by all periods; the period a row belongs to is known only
                // from its timeId.
                lstCustGrade.Add(timeRuleGrade);

                var list = new List<TimeRuleGrade>();
                // Keeps only the current period's rows, in the order they sit in lstCustGrade.
                list = lstCustGrade.Where(p => p.timeId == timeId).ToList();
                int seq = 1;
                // Renumbers the visible rows 1..n in list order, e.g. a period with rows numbered
                // 1, 2 and 4 becomes 1, 2, 3.
                list.ToList().ForEach(p => p.lineNo = seq++);

                // The grid binds to the filtered list rather than lstCustGrade, so other periods'
                // rows stay hidden; ResetBindings(true) makes the grid re-read the list and its
                // schema.
                ruleCustGrade.DataSource = list;
                ruleCustGrade.ResetBindings(true);
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请先增加时间区段,再根据时间区段选择会员等级.");
            }
        }

        /// <summary>
        /// 删除会员等级区间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCustGrade_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the column header is clicked, which must not delete anything.
            if (e.RowIndex != -1)
            {
                // Only clicks on the delete button column remove a row; the name comparison
                // ignores case.
                if (string.Compare(this.dgvCustGrade.Columns[e.ColumnIndex].Name, "sonBtnDelete", true) == 0)
                {
                    var selectIndex = e.RowIndex;
                    // The row index refers to the filtered list bound in btnCustGrade_Click or
                    // InitData, not to lstCustGrade, so the row is looked up there and then
                    // removed from the shared list as an object.
                    var targetList = (List<TimeRuleGrade>)ruleCustGrade.DataSource;
                    lstCustGrade.Remove(targetList[selectIndex]);

                    // The shared list can still hold other periods' rows when the current period
                    // has none left; in that case the filter below yields an empty list and the
                    // grid shows nothing.
                    if (lstCustGrade != null && lstCustGrade.Count > 0)
                    {
                        var list = new List<TimeRuleGrade>();
                        list = lstCustGrade;
                        list = lstCustGrade.Where(p => p.timeId == timeId).ToList();
                        int seq = 1;
                        // Closes the gap left by the deleted row, e.g. rows 1, 2, 3 with row 2
                        // deleted become 1, 2.
                        list.ToList().ForEach(p => p.lineNo = seq++);

                        ruleCustGrade.DataSource = list;
                        ruleCustGrade.ResetBindings(true);
                    }
                    else
                    {
                        // With no rows left in any period, the grid is unbound completely.
                        ruleCustGrade.DataSource = null;
                        ruleCustGrade.ResetBindings(true);
                    }
                }
            }
        }

        /// <summary>
        /// shown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTableTimingRules_Shown(object sender, EventArgs e)
        {

            // Each button gets its background image only when a path comes back for its icon;
            // otherwise it keeps its designer look.
            var picpath = Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(picpath))
            {

                this.btnCancel.ForeColor = System.Drawing.Color.White;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(picpath);
                // Transparent press and hover colours stop the flat button from painting a solid
                // colour over the stretched image.
                this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;


            }
            picpath = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(picpath))
            {

                this.btnOK.ForeColor = System.Drawing.Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(picpath);
                this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;

            }
        }

        /// <summary>
        /// 获取规则类别
        /// </summary>
        private void LoadRuleTyleList()
        {
            // The keys "1" and "0" are the rule-type codes compared as strings elsewhere, e.g.
            // ruleType == "0" and timeRule.ruleType == "1".
            var timerTypeList = new List<DictionaryEntry>();
            timerTypeList.Add(new DictionaryEntry("1", "计时收费"));
            timerTypeList.Add(new DictionaryEntry("0", "固定收费"));
            cmbRuleType.DataSource = timerTypeList;
            // Binds to the DictionaryEntry Value (shown text) and Key (selected value) properties.
            cmbRuleType.DisplayMember = "value";
            cmbRuleType.ValueMember = "key";
        }

        /// <summary>
        /// 欠费消费时长文本框KeyPress事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNotEnoughTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key 8 is backspace; any other key that is not a decimal digit is swallowed.
            if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }


        /// <summary>
        ///欠费消费倍数文本框KeyPress事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNotEnoughRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, backspace and '.', and swallows every other key.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            // For '.', rejects a leading dot, then tests whether the whole text with the dot
            // appended still parses as a float. For example, "1" becomes "1.", which parses, so
            // the dot is allowed; "1.5" becomes "1.5.", which fails while "1.5" parses, so the
            // second dot is blocked. The check uses the whole text, not the caret position.
            if (e.KeyChar == '.')
            {
                if (txtNotEnoughRate.Text.Length <= 0)
                {
                    e.Handled = true;
                    return;
                };
                float lastConvertValue;
                bool lastIsParsed = false;
                lastIsParsed = float.TryParse(this.txtNotEnoughRate.Text, out lastConvertValue);
                float convertValue;
                if (!float.TryParse(this.txtNotEnoughRate.Text + e.KeyChar.ToString(), out convertValue))
                {
                    if (lastIsParsed)
                    {
                        e.Handled = true;
                        return;
                    }
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// 初始化加载数据
        /// </summary>
        private void InitData(TimeRule timeRule)
        {
            // A null rule leaves every control at its default, so nothing is loaded.
            if (timeRule != null)
            {
                //会员等级
                GetCustGradeList();


                // The code of an existing rule is shown but cannot be edited.
                this.txtRuleCode.Enabled = false;
                this.txtRuleCode.Text = timeRule.ruleCode;
                this.txtRemindTime.Text = timeRule.remindTime.ToString();
                this.txtRuleName.Text = timeRule.ruleName;
                this.txtZsTime.Text = timeRule.zsTime.ToString();
                // Setting SelectedValue can raise cmbRuleType_SelectedIndexChanged when the index
                // changes, which switches between the timed and fixed panels.
                this.cmbRuleType.SelectedValue = timeRule.ruleType;
                this.txtFixPrice.Text = timeRule.fixPrice.ToString();
                this.txtNotEnoughTime.Text = timeRule.notEnoughTime.ToString();
                this.txtNotEnoughRate.Text = timeRule.notEnoughRate.ToString();
                this.txtRemark.Text = timeRule.remark;

                // Timed rule: load the time periods and their per-grade prices. The else branch
                // loads the fixed rule's ladder stages instead.
                if (timeRule.ruleType == "1")
                {
                    List<TimeRuleTime> timeRuleTime = TimeRuleDetail(timeRule.id);
                    if (timeRuleTime != null && timeRuleTime.Count > 0)
                    {
                        this.dgvTime.DataSource = timeRuleTime;
                        lstTime = timeRuleTime;
                        // The first period becomes the current one, so the grade grid first shows
                        // its rows.
                        this.timeId = lstTime.FirstOrDefault().id;


                        DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dgvCustGrade.Columns["gradeIdDataGridViewTextBoxColumn"];
                        column.DataSource = gradeList;
                        column.DisplayMember = "gradeName";
                        column.ValueMember = "id";
                        // Appends the grade rows of every period into lstCustGrade; each row's
                        // timeId links it back to its period for the filtering done elsewhere. The
                        // list is appended to here, not cleared.
                        for (int i = 0; i < timeRuleTime.Count; i++)
                        {
                            if (timeRuleTime[i].timeRuleGradeList != null)
                            {
                                if (timeRuleTime[i].timeRuleGradeList.Count > 0)
                                {
                                    for (int j = 0; j < timeRuleTime[i].timeRuleGradeList.Count; j++)
                                    {
                                        this.lstCustGrade.Add(timeRuleTime[i].timeRuleGradeList[j]);
                                    }
                                }
                            }
                        }

                        var list = new List<TimeRuleGrade>();
                        if (lstCustGrade != null && lstCustGrade.Count > 0)
                        {
                            // Shows only the current period's rows, in the order they were
                            // received, without renumbering.
                            list = lstCustGrade.Where(p => p.timeId == timeId).ToList();

                            this.ruleCustGrade.DataSource = list;
                            this.ruleCustGrade.ResetBindings(true);
                        }
                        else
                        {
                            // An empty list is bound rather than null, so the grid still has a
                            // List<TimeRuleGrade> as its source.
                            ruleCustGrade.DataSource = list;
                            ruleCustGrade.ResetBindings(true);
                        }

                    }

                    // Shortage grade rows are not split by period; the list from the rule is bound
                    // as a whole, and lstShortageCustGrade refers to that same list.
                    if (timeRule.timeShortageGradeList != null && timeRule.timeShortageGradeList.Count > 0)
                    {
                        DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dgvShortageCustGrade.Columns["dataGridViewComboBoxColumn1"];
                        column.DataSource = gradeList;
                        column.DisplayMember = "gradeName";
                        column.ValueMember = "id";

                        this.lstShortageCustGrade = timeRule.timeShortageGradeList;
                        this.ruleShortageCustGrade.DataSource = this.lstShortageCustGrade;
                        this.ruleShortageCustGrade.ResetBindings(true);
                    }
                    else
                    {
                        this.ruleShortageCustGrade.DataSource = null;
                        this.ruleShortageCustGrade.ResetBindings(true);
                    }
                }
                else
                {
                    this.cmbStageUnit.SelectedValue = timeRule.stageUnit;

                    // isOpenLadder "1" turns isDisabled on; SetEnablePic then shows the checked
                    // image and enables txtRemindTime.
                    if (timeRule.isOpenLadder == "1")
                    {
                        isDisabled = true;
                    }
                    else
                    {
                        isDisabled = false;
                    }
                    SetEnablePic();

                    this.cmbIncludeAll.SelectedValue = timeRule.includeAll.ToString();
                    // Ladder stages play the role that time periods play for timed rules.
                    List<TimeRulesAge> timeFixedRule = TimeLadderDetail(timeRule.id);
                    if (timeFixedRule != null && timeFixedRule.Count > 0)
                    {
                        this.dgvLadder.DataSource = timeFixedRule;
                        this.lstLadder = timeFixedRule;
                        // The first stage becomes current, and its id drives the grade filter
                        // below.
                        this.ladderId = lstLadder.FirstOrDefault().id;



                        DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dgvFixedLadderCustGrade.Columns["dataGridViewComboBoxColumn3"];
                        column.DataSource = gradeList;
                        column.DisplayMember = "gradeName";
                        column.ValueMember = "id";
                        // Appends every stage's grade rows into lstFixedLadderCustGrade; here a
                        // row's timeId holds the stage id it belongs to.
                        for (int i = 0; i < timeFixedRule.Count; i++)
                        {
                            if (timeFixedRule[i].timeRuleGradeList != null)
                            {
                                if (timeFixedRule[i].timeRuleGradeList.Count > 0)
                                {
                                    for (int j = 0; j < timeFixedRule[i].timeRuleGradeList.Count; j++)
                                    {
                                        this.lstFixedLadderCustGrade.Add(timeFixedRule[i].timeRuleGradeList[j]);
                                    }
                                }
                            }
                        }


                        var list = new List<TimeRuleGrade>();
                        if (lstFixedLadderCustGrade != null && lstFixedLadderCustGrade.Count > 0)
                        {
                            // Unlike the timed branch, these rows are also sorted by lineNo before
                            // being shown.
                            list = lstFixedLadderCustGrade.Where(p => p.timeId == ladderId).ToList();
                            list = list.OrderBy(p => p.lineNo).ToList();
                            this.ruleFixedLadderCustGrade.DataSource = list;
                            this.ruleFixedLadderCustGrade.ResetBindings(true);
                        }
                        else
                        {
                            ruleFixedLadderCustGrade.DataSource = list;
                            ruleFixedLadderCustGrade.ResetBindings(true);
                        }

                    }

                    // Fixed-charge grade rows are bound as one list from the rule, with no
                    // per-stage filter.
                    if (timeRule.fixedRuleGradeList != null && timeRule.fixedRuleGradeList.Count > 0)
                    {
                        DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dgvRuleFixedCustGrade.Columns["dataGridViewComboBoxColumn2"];
                        column.DataSource = gradeList;
                        column.DisplayMember = "gradeName";
                        column.ValueMember = "id";

                        this.lstFixedCustGrade = timeRule.fixedRuleGradeList;
                        this.ruleFixedCustGrade.DataSource = this.lstFixedCustGrade;
                        this.ruleFixedCustGrade.ResetBindings(true);
                    }
                    else
                    {
                        this.ruleFixedCustGrade.DataSource = null;
                        this.ruleFixedCustGrade.ResetBindings(true);
                    }
                }
            }
        }

        /// <summary>
        /// 获取计时收费规则明细
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<TimeRuleTime> TimeRuleDetail(string id)
        {
            // This empty list is returned when the response has no Data.
            var timeruleTimeDtoList = new List<TimeRuleTime>();
            ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
            // The query string names the current store and the rule id.
            string strWhere = string.Format("storeId={0}&id={1}",
                                      this.StoreId, id);
            // FrmWaiting runs the lambda while showing the message, and the lambda writes the
            // response into the captured rm; ShowDialog blocks until it ends, so rm is ready on
            // the following lines.
            var s = new FrmWaiting((obj, args) =>
            {
                rm = APITableRuleBLL.GetTimeRuleTimeList(strWhere);
            }, 300, "正在获取计时规则明细,请稍后...", false, true);
            s.StartPosition = FormStartPosition.CenterScreen;
            s.ShowDialog(this);
            // A non-empty Message from the waiting form counts as a failure: it is logged, shown,
            // and null is returned.
            if (!string.IsNullOrEmpty(s.Message))
            {
                Log.SaveLogByBusiness(s.Message);

                DrasaRiaMessageBox.ShowMsg(s.Message, "提示");
                return null;
            }
            if (rm == null)
            {
                DrasaRiaMessageBox.ShowMsg("获取计时规则明细失败:云端返回数据为空!");
                return null;
            }
            // A failed call shows the server's message when there is one, else a generic text, and
            // returns null.
            if (rm.IsSuccess == false)
            {
                if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("获取计时规则明细失败");
                }
                return null;
            }
            if (rm.Data != null)
            {
                // Data holds a JSON string that is parsed as a whole TimeRule; only its period
                // list is used here.
                var json = rm.Data.data;
                if (!string.IsNullOrEmpty(json))
                {

                    JsonFile<TimeRule> jsonHelp = new JsonFile<TimeRule>();
                    var timeRule = jsonHelp.GetInstanceByStr(json);
                    if (timeRule != null)
                    {
                        // If the parsed rule has no period list, that null is what gets returned,
                        // and callers check for null before using the result.
                        timeruleTimeDtoList = timeRule.timeruleTimeDtoList;
                        if (timeruleTimeDtoList != null && timeruleTimeDtoList.Count > 0)
                        {
                            if (timeruleTimeDtoList != null)
                            {
                                // A first lineNo of 0 means the rows carry no numbering, so all of
                                // them are numbered 1..n in the order received, e.g. 0, 0, 0
                                // becomes 1, 2, 3. The sort that follows keeps that same order.
                                if (timeruleTimeDtoList[0].lineNo == 0 || timeruleTimeDtoList[0].lineNo == 0)
                                {
                                    int seq = 1;
                                    timeruleTimeDtoList.ForEach(p => p.lineNo = seq++);
                                    timeruleTimeDtoList = timeruleTimeDtoList.OrderBy(p => p.lineNo).ToList();
                                }
                            }
                            // If only the last row lacks a number, it takes the previous row's
                            // number plus one, e.g. 1, 2, 0 becomes 1, 2, 3.
                            if (timeruleTimeDtoList[timeruleTimeDtoList.Count - 1].lineNo == 0)
                            {
                                var preLineNo = DataParse.GetInt(timeruleTimeDtoList[timeruleTimeDtoList.Count - 2].lineNo) + 1;
                                timeruleTimeDtoList[timeruleTimeDtoList.Count - 1].lineNo = preLineNo;
                            }
                        }
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    return null;
                }
            }
            return timeruleTimeDtoList;
        }

        /// <summary>
        /// 获取收费阶梯明细
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private List<TimeRulesAge> TimeLadderDetail(string id)
        {
            // Follows the same flow as TimeRuleDetail, with the same API call and query string,
            // but reads the ladder-stage list from the parsed TimeRule.
            var timerulestageDtoList = new List<TimeRulesAge>();
            ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
            string strWhere = string.Format("storeId={0}&id={1}",
                                      this.StoreId, id);
            var s = new FrmWaiting((obj, args) =>
            {
                rm = APITableRuleBLL.GetTimeRuleTimeList(strWhere);
            }, 300, "正在获取固定收费阶梯明细,请稍后...", false, true);
            s.StartPosition = FormStartPosition.CenterScreen;
            s.ShowDialog(this);
            // The waiting form's Message is logged and shown, and null is returned, as in
            // TimeRuleDetail.
            if (!string.IsNullOrEmpty(s.Message))
            {
                Log.SaveLogByBusiness(s.Message);

                DrasaRiaMessageBox.ShowMsg(s.Message, "提示");
                return null;
            }
            if (rm == null)
            {
                DrasaRiaMessageBox.ShowMsg("获取固定收费阶梯明细失败:云端返回数据为空!");
                return null;
            }
            if (rm.IsSuccess == false)
            {
                if (rm != null && rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("获取固定收费阶梯明细失败");
                }
                return null;
            }
            if (rm.Data != null)
            {
                var json = rm.Data.data;
                if (!string.IsNullOrEmpty(json))
                {

                    JsonFile<TimeRule> jsonHelp = new JsonFile<TimeRule>();
                    var timeRule = jsonHelp.GetInstanceByStr(json);
                    if (timeRule != null)
                    {
                        // Returns null if the parsed rule has no stage list.
                        timerulestageDtoList = timeRule.timerulestageDtoList;
                        if (timerulestageDtoList != null && timerulestageDtoList.Count > 0)
                        {
                            if (timerulestageDtoList != null)
                            {
                                // Stages without numbers are numbered 1..n in the order received.
                                if (timerulestageDtoList[0].lineNo == 0 || timerulestageDtoList[0].lineNo == 0)
                                {
                                    int seq = 1;
                                    timerulestageDtoList.ForEach(p => p.lineNo = seq++);
                                    timerulestageDtoList = timerulestageDtoList.OrderBy(p => p.lineNo).ToList();
                                }
                            }
                            // A last stage numbered 0 takes the previous stage's number plus one.
                            if (timerulestageDtoList[timerulestageDtoList.Count - 1].lineNo == 0)
                            {
                                var preLineNo = DataParse.GetInt(timerulestageDtoList[timerulestageDtoList.Count - 2].lineNo) + 1;
                                timerulestageDtoList[timerulestageDtoList.Count - 1].lineNo = preLineNo;
                            }
                        }
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    return null;
                }
            }
            return timerulestageDtoList;
        }

        /// <summary>
        /// 计费描述按钮Clcik事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklRuleExplain_Click(object sender, EventArgs e)
        {
            string title = "计时收费描述";
            // Opens the rule description dialog modally with the key "js" and the title.
            Form form = new FrmTableRuleExplain("js", title);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog();
        }

        /// <summary>
        /// 规则类别事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The branch is chosen by the display text, so it depends on the "固定收费" label set in
            // LoadRuleTyleList, not on the key.
            var timerType = cmbRuleType.Text;
            if (timerType == "固定收费")
            {
                // Fixed charge: redraws the checkbox image for the current isDisabled state,
                // reloads the stage-unit and loop lists, disables the shortage inputs, and shows
                // the fixed panel in place of the timed one.
                SetEnablePic();
                LoadStageUnit();
                LoadIncludeAll();//是否循环
                this.txtNotEnoughTime.Enabled = false;
                this.txtNotEnoughRate.Enabled = false;
                lblShouqu.Visible = false;
                lblBuzu.Visible = false;
                tButton10.Text = "固定时长";
                btnGdMinute.Visible = true;
                cmbStageUnit.Visible = true;
                btnJsMinute.Visible = false;
                palFixed.Visible = true;
                palFixed.Location = new Point(8, 168);
                palTime.Visible = false;
            }
            else
            {
                // Timed charge re-enables the shortage inputs and always enables txtRemindTime; in
                // fixed mode that box follows SetEnablePic.
                this.txtNotEnoughTime.Enabled = true;
                this.txtNotEnoughRate.Enabled = true;
                lblBuzu.Visible = true;
                lblShouqu.Visible = true;

                tButton10.Text = "计时单位";
                btnGdMinute.Visible = false;
                cmbStageUnit.Visible = false;
                btnJsMinute.Visible = true;
                palTime.Visible = true;
                palTime.Location = new Point(8, 112);
                palFixed.Visible = false;
                this.txtRemindTime.Enabled = true;
            }
        }

        private void txtZsTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // char.IsNumber accepts any Unicode number character, a wider set than the
            // char.IsDigit checks used by the other integer boxes.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 文本框只能输入数字(小数点)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFixPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the checks in order and stops at the first rejection: no leading '.', no
            // second '.', and no more than 9 characters except for backspace. Once a '.' is
            // present, no more than two decimals are allowed; otherwise only digits, backspace or
            // '.'.
            var txt = this.txtFixPrice.Text;
            if (string.IsNullOrEmpty(txt) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(txt))
            {
                if (e.KeyChar == '.' && txt.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            // Text longer than 8 characters blocks every key except backspace, so at most 9
            // characters can be typed.
            if (!string.IsNullOrEmpty(txt) && txt.Length > 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            if (txt.Contains(".") && e.KeyChar != 8)
            {
                // The substring includes the dot, so a length above 2 means two decimals are
                // already there, e.g. "12.50" gives ".50" (length 3) and is blocked, while "12.5"
                // gives ".5" and is not.
                string precisionValue = txt.Substring(txt.LastIndexOf('.'));
                if (precisionValue != null && precisionValue.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void txtNoVipPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same key rules as txtFixPrice_KeyPress to the non-member price box.
            var txt = this.txtNoVipPrice.Text;
            if (string.IsNullOrEmpty(txt) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(txt))
            {
                if (e.KeyChar == '.' && txt.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            if (!string.IsNullOrEmpty(txt) && txt.Length > 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            if (txt.Contains(".") && e.KeyChar != 8)
            {
                string precisionValue = txt.Substring(txt.LastIndexOf('.'));
                if (precisionValue != null && precisionValue.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 时间段修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTimeEdit_Click(object sender, EventArgs e)
        {
            // Takes the picker texts and the non-member price as currently shown and writes them
            // into the period whose id is timeId.
            var startTime = this.dtpStartTime.Text;
            var endTime = dtpEndTime.Text;
            var noVipPrice = this.txtNoVipPrice.Text;
            if (lstTime != null && lstTime.Count > 0)
            {
                if (!string.IsNullOrEmpty(timeId))
                {
                    foreach (var time in lstTime)
                    {
                        if (time.id == timeId)
                        {
                            time.startTime = startTime;
                            time.endTime = endTime;
                            time.noVipPrice = DataParse.GetDecimal(noVipPrice);
                            continue;
                        }
                    }
                    // The grid is set to null first because assigning the same list object again
                    // does not make it rebind and redraw the edited values.
                    this.dgvTime.DataSource = null;
                    this.dgvTime.DataSource = lstTime;
                    ruleTime.DataSource = lstTime;
                    ruleTime.ResetBindings(true);
                }
            }
        }

        private void txtRemindTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (key 8) are accepted.
            if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 设置启用是按钮图片
        /// </summary>
        private void SetEnablePic()
        {
            string path;
            var picName = "";
            // Picks the image set for the current skin (2, 3, or any other value); each set has a
            // checked image for isDisabled true and an unchecked one for false.
            if (SysConfig.GetInstance().Skin == 2)
            {
                picName = "login_check1_cizuan";
                if (!isDisabled)
                {
                    picName = "login_uncheck1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                picName = "check_blue";
                if (!isDisabled)
                {
                    picName = "uncheck_blue";
                }
            }
            else
            {
                picName = "login_check1";
                if (!isDisabled)
                {
                    picName = "login_uncheck1";
                }
            }
            path = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", picName));

            // The image is changed only when the file path comes back; SetDisabled and the
            // remind-time state below are updated either way.
            if (!string.IsNullOrEmpty(path))
            {
                picIsDisabled.BackgroundImageLayout = ImageLayout.Stretch;
                picIsDisabled.BackgroundImage = Image.FromFile(path);
            }
            SetDisabled();

            // txtRemindTime is enabled exactly when isDisabled is true.
            if (!isDisabled)
            {
                this.txtRemindTime.Enabled = false;
            }
            else
            {
                this.txtRemindTime.Enabled = true;
            }
        }

        /// <summary>
        /// 设置是否启用快捷方式
        /// </summary>
        private void SetEnableShortcut()
        {
            // Flips the flag and then redraws the image and the dependent controls to match.
            isDisabled = !isDisabled;
            SetEnablePic();
        }

        /// <summary>
        /// 快捷方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picIsDisabled_Click(object sender, EventArgs e)
        {
            // Turning the option on (isDisabled false to true) requires a fixed duration in
            // txtZsTime; turning it off has no such check.
            if (isDisabled == false && (string.IsNullOrEmpty(this.txtZsTime.Text.Trim())))
            {
                DrasaRiaMessageBox.ShowMsg("固定时长不能为空!");
                return;
            }
            SetEnableShortcut();
        }
    }
}

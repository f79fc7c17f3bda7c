/*
 * Lets the user create or edit a table timing rule. The rule is either timed charging (ruleType
 * "1"), made of time segments with member-grade prices per segment, or fixed charging (ruleType
 * "0"), with optional ladder stages and their grade prices. Grid handlers edit the in-memory lists
 * and keep `timeId` pointing at the segment whose grades are shown. On OK, `btnOK_Click` validates
 * the inputs and attaches each grade list to its parent segment or stage. `SetRuleId` then stamps
 * the rule id into every child, and the rule is sent as an add or update inside a `FrmWaiting`
 * dialog; the form closes with `DialogResult.Yes` when the service returns code "0".
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;


namespace DrasaRia
{
    /// <summary>
    /// 新增编辑计时规则
    /// </summary> 
    public partial class FrmTableTimingRules : BaseForm
    {
        /// <summary>编辑时传入的计时规则, 新增时为 null</summary>
        public TimeRule timeRuleEdit { get; set; }
        /// <summary>
        /// Time segments in row order. Each `lineNo` runs 1..n and is renumbered after a delete;
        /// this list is sent as `timeruleTimeDtoList`.
        /// </summary>
        private List<TimeRuleTime> lstTime = new List<TimeRuleTime>();
        /// <summary>
        /// Ladder stages of a fixed rule, sent as `timerulestageDtoList`; the first stage (`lineNo`
        /// 1) is compared with the fixed duration before saving.
        /// </summary>
        private List<TimeRulesAge> lstLadder = new List<TimeRulesAge>();
        /// <summary>
        /// Member-grade prices for all time segments in one flat list, each tied to its segment by
        /// `timeId`; the grade grid only ever shows the subset for the current `timeId`.
        /// </summary>
        private List<TimeRuleGrade> lstCustGrade = new List<TimeRuleGrade>();
        /// <summary>
        /// Member-grade prices of the ladder stages, tied to a stage by `timeId` holding the stage
        /// id, the same field used for time segments.
        /// </summary>
        private List<TimeRuleGrade> lstFixedLadderCustGrade = new List<TimeRuleGrade>();
        /// <summary>
        /// Member-grade list used when a timed rule's duration falls short; duplicates are checked
        /// across the whole list, not per segment.
        /// </summary>
        private List<TimeRuleGrade> lstShortageCustGrade = new List<TimeRuleGrade>();
        /// <summary>
        /// Member-grade prices of a fixed rule; every entry must carry a price greater than zero.
        /// </summary>
        private List<TimeRuleGrade> lstFixedCustGrade = new List<TimeRuleGrade>();
        /// <summary>
        /// Grades loaded by `GetCustGradeList`; it is non-null once that method runs to its end,
        /// but stays as it was when it returns early on an error.
        /// </summary>
        private List<CustGradeMaster> gradeList;
        /// <summary>当前选中的时段 / 阶梯</summary>
        private TimeRuleTime timeRuleTime;
        private TimeRulesAge timeRuleAge;
        /// <summary>
        /// Id of the time segment whose grades the grade grid shows; an empty string means none is
        /// selected.
        /// </summary>
        private string timeId = "";
        private string ladderId = "";
        /// <summary>true: 启用阶梯收费</summary>
        private bool isDisabled;

        /// <summary>
        /// Add mode: `timeRuleEdit` stays null, so OK creates a new rule with a new id.
        /// </summary>
        public FrmTableTimingRules()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edit mode: chaining to `this()` runs `InitializeComponent` before the rule is stored.
        /// </summary>
        public FrmTableTimingRules(TimeRule timeRule) : this()
        {
            this.timeRuleEdit = timeRule;
        }

        /// <summary>
        /// 先绑定类型列表, InitData 才能按 ruleType 选中
        /// </summary>
        private void FrmTableTimingRules_Load(object sender, EventArgs e)
        {
            LoadRuleTyleList();
            // In add mode this receives null.
            InitData(this.timeRuleEdit);
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A fresh `TimeRule` is built on every click; in edit mode `timeRuleEdit` is not
            // modified, only its id is copied later.
            TimeRule timeRule = new TimeRule();
            string ruleCode = this.txtRuleCode.Text.Trim();
            string ruleName = this.txtRuleName.Text.Trim();
            // "1" selects the timed branch below; every other value goes down the fixed-charging
            // branch.
            string ruleType = this.cmbRuleType.SelectedValue.ToString();
            string zsTime = this.txtZsTime.Text.Trim();
            string remindTime = this.txtRemindTime.Text.Trim();
            string remark = this.txtRemark.Text.Trim();
            string fixPrice = this.txtFixPrice.Text.Trim();
            string notEnoughTime = this.txtNotEnoughTime.Text.Trim();
            string notEnoughRate = this.txtNotEnoughRate.Text.Trim();
            

            // Checks run in order: code, type, name, duration, fixed price. The first failure
            // shows a message, focuses the field and aborts with nothing sent; remind time, remark
            // and the shortfall fields may be empty.
            if (string.IsNullOrEmpty(ruleCode))
            {
                DrasaRiaMessageBox.ShowMsg("计时编号不能为空!");
                this.txtRuleCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(ruleType))
            {
                DrasaRiaMessageBox.ShowMsg("类型不能为空!");
                this.cmbRuleType.Focus();
                return;
            }
            if (string.IsNullOrEmpty(ruleName))
            {
                DrasaRiaMessageBox.ShowMsg("计时名称不能为空!");
                this.txtRuleName.Focus();
                return;
            }
            // The same text box holds the time unit for a timed rule and the fixed duration for a
            // fixed rule, so only the message differs.
            if (string.IsNullOrEmpty(zsTime))
            {
                if (ruleType == "1")
                {
                    DrasaRiaMessageBox.ShowMsg("计时单位不能为空!");
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("固定时长不能为空!");
                }                
                this.txtZsTime.Focus();
                return;
            }
            if (string.IsNullOrEmpty(fixPrice))
            {
                DrasaRiaMessageBox.ShowMsg("固定金额不能为空!");
                this.txtFixPrice.Focus();
                return;
            }

            string msg;
            if (ruleType == "1")
            {
                if (lstTime != null && lstTime.Count > 0)
                {
                    foreach (TimeRuleTime p in lstTime)
                    {
                        msg = string.Empty;
                        // A result of "1" from `Utils.CompanyDate` is treated as the start being
                        // later than the end, and the whole save is aborted on the first such
                        // segment.
                        if (Utils.CompanyDate(p.startTime, p.endTime,ref msg) == "1")
                        {
                            DrasaRiaMessageBox.ShowMsg("时间区段开始时间不能大于结束时间!");                            
                            return;
                        }
                    }
                }

                #region 时间区段
                // The list is assigned by reference, so the grade lists set below are also
                // attached to the objects in `lstTime`.
                timeRule.timeruleTimeDtoList = lstTime;
                if (timeRule != null && timeRule.timeruleTimeDtoList != null)
                {
                    for (int i = 0; i < timeRule.timeruleTimeDtoList.Count; i++)
                    {
                        string timeid = timeRule.timeruleTimeDtoList[i].id;
                        if (lstCustGrade != null)
                        {
                            // Example: grades for segment A are g1 and g2, and for segment B is
                            // g1. A gets two entries and B one; duplicates are only checked inside
                            // one segment, so g1 may appear in both.
                            List<TimeRuleGrade> list = lstCustGrade.Where(p => p.timeId == timeid).ToList();
                            timeRule.timeruleTimeDtoList[i].timeRuleGradeList = list;
                            if (list != null)
                            {
                                // Grouping by `gradeId` rejects the segment when any grade id
                                // appears more than once in it.
                                if (list.GroupBy(x => x.gradeId).Any(g => g.Count() > 1))
                                {
                                    DrasaRiaMessageBox.ShowMsg("同一个时间区段,会员等级不能相同!");
                                    return;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 计时收费时长不足,会员等级
                if (lstShortageCustGrade != null)
                {
                    if (lstShortageCustGrade.GroupBy(x => x.gradeId).Any(g => g.Count() > 1))
                    {
                        DrasaRiaMessageBox.ShowMsg("计时收费时长不足时,会员等级列表，会员等级不能相同!");
                        return;
                    }
                }

                timeRule.timeShortageGradeList = lstShortageCustGrade;
                #endregion
            }
            else
            {

                // `isOpenLadder` is sent as "1"/"0" from `isDisabled`; stage unit and include-all
                // come straight from their combo boxes.
                timeRule.isOpenLadder = isDisabled ? "1" : "0";
                timeRule.stageUnit = cmbStageUnit.SelectedValue.ToString();
                timeRule.includeAll = DataParse.GetInt(cmbIncludeAll.SelectedValue);
                #region 固定收费规则会员等级

                if (lstFixedCustGrade != null)
                {
                    if (lstFixedCustGrade.GroupBy(x => x.gradeId).Any(g => g.Count() > 1))
                    {
                        DrasaRiaMessageBox.ShowMsg("固定收费会员等级列表,会员等级不能相同!");
                        return;
                    }
                }

                timeRule.fixedRuleGradeList = lstFixedCustGrade;

                if (timeRule != null && timeRule.fixedRuleGradeList != null && timeRule.fixedRuleGradeList.Count > 0)
                {
                    foreach (TimeRuleGrade p in timeRule.fixedRuleGradeList)
                    {
                        // A null, zero or negative grade price all give the same message and abort
                        // the save.
                        if (p.gradePrice == null || (p.gradePrice != null && p.gradePrice.Value <= 0))
                        {
                            DrasaRiaMessageBox.ShowMsg("会员价格不能为空!");
                            return;
                        }
                    }
                }
                #endregion

                // The ladder stages are attached whatever `isOpenLadder` is set to.
                timeRule.timerulestageDtoList = lstLadder;

                #region 阶梯规则
                if (timeRule != null && timeRule.timerulestageDtoList != null && timeRule.timerulestageDtoList.Count > 0)
                {
                    foreach (TimeRulesAge p in timeRule.timerulestageDtoList)
                    {
                        // Each stage's per-unit price must be greater than zero, checked before
                        // any stage grades are looked at.
                        if (p.stageValue == null || (p.stageValue != null && p.stageValue.Value <= 0))
                        {
                            DrasaRiaMessageBox.ShowMsg("按每个时间单位计费价格不能为空!");
                            return;
                        }
                    }
                }
                #endregion
                #region 阶梯会员等级
                if (timeRule != null && timeRule.timerulestageDtoList != null)
                {
                    for (int i = 0; i < timeRule.timerulestageDtoList.Count; i++)
                    {
                        string timeid = timeRule.timerulestageDtoList[i].id;
                        if (lstFixedLadderCustGrade != null)
                        {
                            // Stage grades are matched on `timeId` equal to the stage id. The
                            // price check runs before the duplicate check, so a zero price is
                            // reported first.
                            List<TimeRuleGrade> list = lstFixedLadderCustGrade.Where(p => p.timeId == timeid).ToList();
                            timeRule.timerulestageDtoList[i].timeRuleGradeList = list;
                            if (timeRule != null && timeRule.timerulestageDtoList[i] != null && timeRule.timerulestageDtoList[i].timeRuleGradeList != null && timeRule.timerulestageDtoList[i].timeRuleGradeList.Count > 0)
                            {
                                foreach (TimeRuleGrade p in timeRule.timerulestageDtoList[i].timeRuleGradeList)
                                {
                                    if (p.gradePrice == null || (p.gradePrice != null && p.gradePrice.Value <= 0))
                                    {
                                        DrasaRiaMessageBox.ShowMsg("会员价格不能为空!");
                                        return;
                                    }
                                }
                            }
                            if (list != null)
                            {
                                if (list.GroupBy(x => x.gradeId).Any(g => g.Count() > 1))
                                {
                                    DrasaRiaMessageBox.ShowMsg("同一个阶梯规则,会员等级不能相同!");
                                    return;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
                        
            // Fields common to both rule types are set after either branch; lists not assigned in
            // the chosen branch are left as the new `TimeRule` has them.
            timeRule.storeId = StoreId;
            timeRule.ruleCode = ruleCode;
            timeRule.ruleName = ruleName;
            timeRule.ruleType = ruleType;
            timeRule.zsTime = DataParse.GetInt(zsTime);
            timeRule.remindTime = DataParse.GetInt(remindTime);
            timeRule.remark = remark;
            timeRule.fixPrice = DataParse.GetDecimal(fixPrice);
            timeRule.notEnoughTime = DataParse.GetInt(notEnoughTime);
            timeRule.notEnoughRate = DataParse.GetDecimal(notEnoughRate);

            // In this method the stage list is only assigned in the fixed branch. The first
            // stage's total time must equal the fixed duration, or the user is asked whether to
            // save anyway.
            if (timeRule != null && timeRule.timerulestageDtoList != null && timeRule.timerulestageDtoList.Count > 0 && !string.IsNullOrEmpty(zsTime))
            {
                decimal time = DataParse.GetDecimal(zsTime);
                // "H" is shown as hours; any other unit value is shown as minutes.
                string stageUnit = cmbStageUnit.SelectedValue.ToString() == "H" ? "小时" : "分钟";
                // Picks the first stage with `lineNo` 1, or null when no stage has that number.
                TimeRulesAge tr = timeRule.timerulestageDtoList.Where(p => p.lineNo == 1).ToList().Count() >= 1 ? timeRule.timerulestageDtoList.Where(p => p.lineNo == 1).ToList()[0] : null;
                if (tr != null && tr.stageTtlTime != time)
                {
                    // Example: duration 60, unit minutes, first stage `stageTtlTime` 90. The
                    // prompt names 60分钟~90分钟 as unconfigured; answering No aborts, Yes continues
                    // the save.
                    string strITime = zsTime + stageUnit + "~" + tr.stageTtlTime + stageUnit + "的时长未配置阶梯计算，是否继续保存?" + "\r\n" + "存在未配置阶梯计算的区间，将会按照固定时长和固定金额换算的单价计算这部分时长的费用 ";
                    if (DrasaRiaMessageBox.ShowConfirmMsg(strITime, "固定收费") == DialogResult.No)
                        return;
                }
            }

            #region 新增计时规则
            if (timeRuleEdit == null)
            {
                // A new rule gets a fresh GUID-based id before its children are stamped with it.
                timeRule.id = Utils.GuidToStringID();
                // This must follow the id assignment and the attachment of grade lists to segments
                // and stages, or the children would carry an empty or stale `ruleId`.
                SetRuleId(timeRule);
                ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                // The service call runs inside `FrmWaiting`'s modal dialog. `rm` is captured by
                // the closure and only read after `ShowDialog` returns.
                FrmWaiting f = new FrmWaiting(delegate
                {
                    rm = APITableRuleBLL.PosTimeRuleAdd(timeRule);
                }, 30, "正在新增计时规则信息,请稍后...", false, true);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog(this);

                // A non-empty `Message` from the wait dialog is logged, shown and ends the save
                // without reading `rm`.
                if (!string.IsNullOrEmpty(f.Message))
                {
                    Log.SaveLogByBusiness(f.Message);
                    DrasaRiaMessageBox.ShowMsg(f.Message, "提示");
                    return;
                }

                // `IsSuccess` covers the request itself; business success additionally needs
                // `Data.code` to be "0", otherwise the server's `msg` is logged and shown.
                if (!rm.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("新增计时规则失败");
                    return;
                }
                if (rm.IsSuccess)
                {
                    if (rm.Data.code.Equals("0"))
                    {
                        DrasaRiaMessageBox.ShowMsg("新增计时规则成功");
                        // Setting `DialogResult` on the modal form closes it and tells the caller
                        // to refresh.
                        this.DialogResult = DialogResult.Yes;
                        return;
                    }
                    else
                    {
                        Log.SaveLogByBusiness(rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        return;
                    }
                }
            }
            #endregion
            #region 编辑计时规则
            else
            {
                // The update reuses the edited rule's id, so the service targets the same rule and
                // every child row is re-stamped with it.
                timeRule.id = timeRuleEdit.id;
                SetRuleId(timeRule);
                ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                FrmWaiting f = new FrmWaiting(delegate
                {
                    rm = APITableRuleBLL.PosTimeRuleUpdate(timeRule);
                }, 30, "正在修改计时规则信息,请稍后...", false, true);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog(this);

                if (!string.IsNullOrEmpty(f.Message))
                {
                    Log.SaveLogByBusiness(f.Message);
                    DrasaRiaMessageBox.ShowMsg(f.Message, "提示");
                    return;
                }

                if (!rm.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("修改计时规则失败");
                    return;
                }
                if (rm.IsSuccess)
                {
                    if (rm.Data.code.Equals("0"))
                    {
                        DrasaRiaMessageBox.ShowMsg("修改计时规则成功");
                        this.DialogResult = DialogResult.Yes;
                        return;
                    }
                    else
                    {
                        Log.SaveLogByBusiness(rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        return;
                    }
                }
            }
            #endregion
        }


        /// <summary>
        /// 设置活动字表的主表外键
        /// </summary>
        /// <param name="timeRule"></param>
        private void SetRuleId(TimeRule timeRule)
        {
            #region 时间段活动
            // Writes the rule id into every child: segments and their grades, stages and their
            // grades, and the shortage and fixed grade lists.
            if (timeRule.timeruleTimeDtoList != null && timeRule.timeruleTimeDtoList.Count > 0)
            {
                timeRule.timeruleTimeDtoList.ForEach(p => p.ruleId = timeRule.id);
                foreach (TimeRuleTime t in timeRule.timeruleTimeDtoList)
                {
                    if (t.timeRuleGradeList != null && t.timeRuleGradeList.Count > 0)
                    {
                        t.timeRuleGradeList.ForEach(p => p.ruleId = timeRule.id);
                    }
                }
            }
            if (timeRule.timerulestageDtoList != null && timeRule.timerulestageDtoList.Count > 0)
            {
                timeRule.timerulestageDtoList.ForEach(p => p.ruleId = timeRule.id);

                foreach (TimeRulesAge t in timeRule.timerulestageDtoList)
                {
                    // No null check here: this relies on `btnOK_Click` having given every stage a
                    // grade list, which it does whenever `lstFixedLadderCustGrade` is non-null.
                    t.timeRuleGradeList.ForEach(p => p.ruleId = timeRule.id);
                }
            }

            if (timeRule.timeShortageGradeList != null && timeRule.timeShortageGradeList.Count > 0)
            {
                timeRule.timeShortageGradeList.ForEach(p => p.ruleId = timeRule.id);
            }
            if (timeRule.fixedRuleGradeList != null && timeRule.fixedRuleGradeList.Count > 0)
            {
                timeRule.fixedRuleGradeList.ForEach(p => p.ruleId = timeRule.id);
            }
            #endregion
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting a result leaves the caller with
            // `DialogResult.Cancel`, so nothing is refreshed.
            this.Close();
        }

        /// <summary>
        /// 窗体画边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmZhongbao_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a one-pixel grey solid border on all four sides; any exception while
                // painting is swallowed so painting never throws.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                                  ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, //left
                                  ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//top
                                  ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//right
                                  ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);//bottom      
            }
            catch
            {

            }

        }
        /// <summary>
        /// 键盘按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAreaCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII letters, digits and backspace get through; any other typed character,
            // including spaces and non-Latin text, is discarded.
            if ((e.KeyChar >= 'a' && e.KeyChar <= 'z') ||
                (e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
                (e.KeyChar >= '0' && e.KeyChar <= '9')
                || e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void FrmAreaAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the OK handler and Escape the cancel handler through their buttons, so
            // the same validation applies.
            if (e.KeyCode == Keys.Enter)
            {
                this.btnOK.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel.PerformClick();
            }
        }

        /// <summary>
        /// 时段增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTime_Click(object sender, EventArgs e)
        {
            // A null selection is treated as an empty type, which still allows adding a segment;
            // only fixed charging ("0") is refused.
            string ruleType = cmbRuleType.SelectedValue == null ? "" : cmbRuleType.SelectedValue.ToString();
            if (ruleType == "0") {
                DrasaRiaMessageBox.ShowMsg("固定收费类型不允许增加区间价格.");
                return;
            }

            TimeRuleTime t = new TimeRuleTime();
           
            t.id = Utils.GuidToStringID();
            
            if (lstTime != null && lstTime.Count > 0) {                
                // The new segment goes at the end with `lineNo` count+1; both branches take the
                // start time from the picker.
                t.lineNo = lstTime.Count + 1;
                t.startTime = this.dtpStartTime.Text;
            } else {
                t.lineNo = 1;
                t.startTime = this.dtpStartTime.Text;
            }
            
            t.endTime = this.dtpEndTime.Text;
            t.storeId = StoreId;
            t.noVipPrice = DataParse.GetDecimal(this.txtNoVipPrice.Text.Trim());
            lstTime.Add(t);

            // The new segment becomes current, so grades added next are tied to it.
            timeId = t.id;

            // Setting `DataSource` to null first forces the grid to re-read the same list
            // instance, which would otherwise not refresh.
            this.dgvTime.DataSource = null;
            this.dgvTime.DataSource = lstTime;
            this.ruleTime.DataSource = lstTime;
            this.ruleTime.ResetBindings(true);
            // The next segment's start defaults to this one's end; for example, after adding
            // 08:00–12:00 the start picker shows 12:00.
            this.dtpStartTime.Text = t.endTime;
        }

        /// <summary>
        /// Mono's link column draws no column text (UseColumnTextForLinkValue) and raises no CellContentClick on a cell
        /// without content, so each cell of the six grids' 删除 is given its column's text as it is shown.
        /// </summary>
        private void dgvLink_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewLinkColumn link = ((DataGridView)sender).Columns[e.ColumnIndex] as DataGridViewLinkColumn;
            if (link != null)
                e.Value = link.Text;
        }

        private void dgvTime_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which has no segment.
            if (e.RowIndex != -1)
            {
                if (string.Compare(this.dgvTime.Columns[e.ColumnIndex].Name, "btnDelete", true) == 0)
                {
                    int dgvIndex = e.RowIndex;

                    TimeRuleTime t = new TimeRuleTime();
                    if (lstTime != null && lstTime.Count > 0)
                    {
                        t = lstTime[dgvIndex];
                    }
                    // The row index maps directly to the list position, which holds because the
                    // grid is bound to `lstTime` in order.
                    if (timeId == lstTime[dgvIndex].id)
                    {
                        timeId = "";
                    }
                    lstTime.Remove(t);
                    int seq = 1;
                    // Renumbers the remaining segments; for example, deleting row 2 of 3 leaves
                    // `lineNo` values 1 and 2.
                    lstTime.ToList().ForEach(p => p.lineNo = seq++);
                    this.dgvTime.DataSource = null;
                    this.dgvTime.DataSource = lstTime;
                    this.ruleTime.DataSource = lstTime;
                    this.ruleTime.ResetBindings(true);

                    // Drops the deleted segment's grades from the flat list; `x--` compensates for
                    // the index shift after each removal.
                    for (int x = 0; x < lstCustGrade.Count; x++)
                    {
                        if (lstCustGrade[x].timeId == t.id)
                        {
                            lstCustGrade.Remove(lstCustGrade[x]);
                            x--;
                        }
                    }

                    // After a delete the last remaining segment becomes current. With no segments
                    // left, `timeId` keeps its previous value, which is empty when the deleted
                    // segment was current.
                    if (lstTime != null && lstTime.Count == 1)
                    {
                        timeId = lstTime[lstTime.Count - 1].id;
                    }
                    else if (lstTime != null && lstTime.Count > 1)
                    {
                        string timeIdNext = lstTime[lstTime.Count - 1].id;
                        timeId = timeIdNext;
                    }

                    List<TimeRuleGrade> list = new List<TimeRuleGrade>();
                    list = lstCustGrade.Where(p => p.timeId == timeId).ToList();
                    // The grade grid is rebound to the new current segment's grades, or to an
                    // empty list when none match.
                    this.ruleCustGrade.DataSource = list;
                    this.ruleCustGrade.ResetBindings(true);

                }
            }
        }

        /// <summary>
        /// 会员等级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTime_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // Clicks on the delete column are left to `dgvTime_CellContentClick`.
                if (string.Compare(this.dgvTime.Columns[e.ColumnIndex].Name, "btnDelete", true) != 0)
                {
                    if (this.dgvTime.SelectedRows.Count == 1)
                    {
                        // Column index 5 is read as the segment id, so this depends on the grid's
                        // column order.
                        string tag = (this.dgvTime.SelectedRows[0].Cells[5].Value ?? "").ToString();
                        timeId = tag;
                        if (lstTime != null)
                        {
                            timeRuleTime = lstTime.Where(p => p.id == timeId) == null ?
                                        null :
                                        lstTime.Where(p => p.id == timeId).ToList()[0];
                        }
                        // Copies the selected segment's start, end and non-member price back into
                        // the inputs, so adding next starts from its values.
                        if (timeRuleTime != null)
                        {
                            dtpStartTime.Text = timeRuleTime.startTime;
                            dtpEndTime.Text = timeRuleTime.endTime;
                            txtNoVipPrice.Text= timeRuleTime.noVipPrice.ToString();
                        }
                        // The grade grid is always rebound, to an empty list when there are no
                        // grades at all.
                        List<TimeRuleGrade> list = new List<TimeRuleGrade>();
                        if (lstCustGrade != null && lstCustGrade.Count > 0)
                        {

                            list = lstCustGrade.Where(p => p.timeId == timeId).ToList();
                            this.ruleCustGrade.DataSource = list;
                            this.ruleCustGrade.ResetBindings(true);
                        }
                        else
                        {
                            this.ruleCustGrade.DataSource = list;
                            this.ruleCustGrade.ResetBindings(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grades come from the online service when a store system code is configured, otherwise
        /// from the local store. Each failure shows a message and sets `DialogResult.Cancel`, which
        /// closes the modal form.
        /// </summary>
        private void GetCustGradeList()
        {
            ResultModel<CustReturnData> result = null;
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // The network is checked before the request, so an offline till fails at once
                // instead of waiting in the dialog.
                if (!BaseForm.GetNetStateIsOk(false))
                {
                    DrasaRiaMessageBox.ShowMsg("网络不在线", "提示");
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                FrmWaiting f = new FrmWaiting(delegate
                {
                    result = CustomerBLL.GetInstance().PosCustGrade(null, null, StoreId, 1000, 1, HttpOperate.GET);
                }, 60, "正在查询会员级别,请稍后...", false, true);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog(this);
                if (!string.IsNullOrEmpty(f.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(f.Message, "提示");
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                if (!result.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("会员级别查询失败", "提示");
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                if (result.IsSuccess && result.Data.code.Equals("0"))
                {
                    JsonFile<List<CustGradeMaster>> jsonfile1 = new JsonFile<List<CustGradeMaster>>();
                    // The service returns the grades as JSON text in `Data.data`, which is parsed
                    // into `CustGradeMaster` objects.
                    gradeList = jsonfile1.GetInstanceByStr(result.Data.data);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("会员级别查询失败", "提示");
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
            }
            else
            {
                gradeList = CustGradeBLL.GetInstance().GetGradeBySellerId(StoreId);
            }

            // A null list from either source becomes an empty one, so callers can iterate it
            // without a null check.
            if (gradeList == null)
            {
                gradeList = new List<CustGradeMaster>();
            }
        }
    }
}

/*
 * Edits the tiered time-pricing steps on the table timing rules form, along with three
 * per-member-grade price lists: fixed, shortage and per-step grades. Each handler changes an
 * in-memory list, renumbers lineNo where needed, rebinds the grid or binding source, and calls
 * ResetBindings so the grid rereads the list. The field ladderId holds the selected step. Adding,
 * clicking or deleting a step sets it, and the per-step grade handlers filter
 * lstFixedLadderCustGrade by timeId == ladderId. SetDisabled, cmbIncludeAll and txtZsTime keep the
 * step threshold box tied to the fixed time.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Web;

namespace DrasaRia
{
    public partial class FrmTableTimingRules : BaseForm
    {
        /// <summary>
        /// Appends a blank fixed-price grade row with price 0 and renumbers the list. The grade
        /// column's choices come from gradeList, showing gradeName and storing the grade id.
        /// </summary>
        private void btnFixedCustGrade_Click(object sender, EventArgs e)
        {
            int index = 1;
            DataGridViewComboBoxColumn cmb2 = (DataGridViewComboBoxColumn)dgvRuleFixedCustGrade.Columns["dataGridViewComboBoxColumn2"];//绑定会员等级下拉框
            cmb2.DataSource = gradeList;
            cmb2.DisplayMember = "gradeName";
            cmb2.ValueMember = "id";
            cmb2.DefaultCellStyle.Font = new Font("宋体", 20);
            // The lineNo given here is replaced by the renumbering loop below, so the list order
            // decides the final numbers.
            TimeRuleGrade grade = new TimeRuleGrade()
            {
                id = Utils.GuidToStringID(),
                lineNo =
                (lstFixedCustGrade != null && lstFixedCustGrade.Count > 0) ? lstCustGrade.Count + 1 : index,
                gradePrice = 0,
                storeId = this.StoreId
            };
            lstFixedCustGrade.Add(grade);
            System.Collections.Generic.List<TimeRuleGrade> lstB = new System.Collections.Generic.List<TimeRuleGrade>();
            // lstB now refers to lstFixedCustGrade itself, so the binding source shows the field
            // list and not a copy. The empty list created on the line above is dropped.
            lstB = lstFixedCustGrade;
            int seq = 1;
            // Walks a copy of the list and sets lineNo to 1, 2, 3 and so on in order. With three
            // rows, the new row gets 3.
            lstB.ToList().ForEach(p =>
            {
                p.lineNo = seq++;
            });
            ruleFixedCustGrade.DataSource = lstB;
            // Passing true makes the bound grid reread both the rows and the column schema of the
            // new data source.
            ruleFixedCustGrade.ResetBindings(true);
        }

        /// <summary>
        /// Same flow as btnFixedCustGrade_Click, but for the shortage grade list and its grid.
        /// </summary>
        private void btnShortageCustGrade_Click(object sender, EventArgs e)
        {
            int index = 1;
            DataGridViewComboBoxColumn cmb2 = (DataGridViewComboBoxColumn)dgvShortageCustGrade.Columns["dataGridViewComboBoxColumn1"];//绑定会员等级下拉框
            cmb2.DataSource = gradeList;
            cmb2.DisplayMember = "gradeName";
            cmb2.ValueMember = "id";
            cmb2.DefaultCellStyle.Font = new Font("宋体", 20);
            TimeRuleGrade grade = new TimeRuleGrade()
            {
                id = Utils.GuidToStringID(),
                lineNo =
                (lstShortageCustGrade != null && lstShortageCustGrade.Count > 0) ? lstCustGrade.Count + 1 : index,
                gradePrice = 0,
                storeId = this.StoreId
            };
            lstShortageCustGrade.Add(grade);
            System.Collections.Generic.List<TimeRuleGrade> lstB = new System.Collections.Generic.List<TimeRuleGrade>();
            // lstB aliases lstShortageCustGrade, so renumbering and binding act on the field list.
            lstB = lstShortageCustGrade;
            int seq = 1;
            lstB.ToList().ForEach(p =>
            {
                p.lineNo = seq++;
            });
            ruleShortageCustGrade.DataSource = lstB;
            ruleShortageCustGrade.ResetBindings(true);
        }

        /// <summary>
        /// Adds a grade price row to the selected ladder step only. Without a selected step
        /// (ladderId empty), the user is told to set up a step first and nothing is added.
        /// </summary>
        private void btnFixedLadderCustGrade_Click(object sender, EventArgs e)
        {
            int index = 1;
            if (!string.IsNullOrEmpty(ladderId))
            {
                DataGridViewComboBoxColumn cmb2 = (DataGridViewComboBoxColumn)dgvFixedLadderCustGrade.Columns["dataGridViewComboBoxColumn3"];//绑定会员等级下拉框
                cmb2.DataSource = gradeList;
                cmb2.DisplayMember = "gradeName";
                cmb2.ValueMember = "id";
                cmb2.DefaultCellStyle.Font = new Font("宋体", 20);
                // timeId links the grade to the step. Every per-step filter in this class matches
                // on it.
                TimeRuleGrade grade = new TimeRuleGrade()
                {
                    id = Utils.GuidToStringID(),
                    lineNo =
                    (lstFixedLadderCustGrade != null && lstFixedLadderCustGrade.Count > 0) ? lstCustGrade.Count + 1 : index,
                    gradePrice = 0,
                    timeId = ladderId,
                    storeId = this.StoreId
                };
                lstFixedLadderCustGrade.Add(grade);
                System.Collections.Generic.List<TimeRuleGrade> lstB = new System.Collections.Generic.List<TimeRuleGrade>();
                // Unlike the fixed and shortage handlers, the binding source gets a new filtered
                // list that holds only this step's grades. Numbering restarts at 1 for each step.
                // For example, if step A has two grades and step B has one, adding to B gives B's
                // grades 1 and 2.
                lstB = lstFixedLadderCustGrade.Where(p => p.timeId == ladderId).ToList();
                int seq = 1;
                lstB.ToList().ForEach(p =>
                {
                    p.lineNo = seq++;
                });
                ruleFixedLadderCustGrade.DataSource = lstB;
                ruleFixedLadderCustGrade.ResetBindings(true);
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请先设置阶梯规则!");
            }
        }

        /// <summary>
        /// Fills the unit combo with key "H" for hours and "M" for minutes.
        /// cmbStageUnit_SelectedIndexChanged and cmbIncludeAll_SelectedIndexChanged branch on this
        /// key.
        /// </summary>
        private void LoadStageUnit()
        {
            var list = new System.Collections.Generic.List<DictionaryEntry>();
            list.Add(new DictionaryEntry("H", "小时"));
            list.Add(new DictionaryEntry("M", "分钟"));
            cmbStageUnit.DataSource = list;
            cmbStageUnit.DisplayMember = "value";
            cmbStageUnit.ValueMember = "key";
        }

        /// <summary>
        /// Fills the duration-type combo with keys "1" and "0". Other handlers compare the combo's
        /// display text, not these keys.
        /// </summary>
        private void LoadIncludeAll()
        {
            var list = new System.Collections.Generic.List<DictionaryEntry>();
            list.Add(new DictionaryEntry("1", "所有时长"));
            list.Add(new DictionaryEntry("0", "超出时长"));
            cmbIncludeAll.DataSource = list;
            cmbIncludeAll.DisplayMember = "value";
            cmbIncludeAll.ValueMember = "key";
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        private void SetDisabled()
        {
            // A false isDisabled disables and greys out every ladder control, then returns. A true
            // isDisabled runs the else branch, which enables them.
            if (!isDisabled)
            {
                this.cmbIncludeAll.Enabled = false;//时长类型
                this.txtStageTtlTime.Enabled = false;//总时长超过多少小时/分钟
                this.txtStageValue.Enabled = false;//固定收费金额
                this.btnLadderAdd.Enabled = false;//新增
                this.btnLadderUpdate.Enabled = false;//修改
                this.dgvLadder.Enabled = false;//按时长阶梯收费
                this.btnFixedLadderCustGrade.Enabled = false;//更改阶梯会员价格
                this.btnLadderAdd.BackColor = Color.Gray;
                this.btnLadderUpdate.BackColor = Color.Gray;
                this.btnFixedLadderCustGrade.BackColor = Color.Gray;
                return;
            }
            else
            {
                // Before enabling, the threshold is reset. It becomes 0 when only the time beyond
                // the fixed time is charged, and otherwise it takes the fixed time from txtZsTime.
                if (cmbIncludeAll.Text == "超出时长")
                {
                    if (this.isDisabled)
                    {
                        this.txtStageTtlTime.Text = "0";
                    }
                }
                else
                {
                    if (this.isDisabled)
                    {
                        this.txtStageTtlTime.Text = this.txtZsTime.Text;
                    }
                }
                this.cmbIncludeAll.Enabled = true;  //时长类型
                this.txtStageTtlTime.Enabled = true;  //总时长超过多少小时/分钟
                this.txtStageValue.Enabled = true;  //固定收费金额
                this.btnLadderAdd.Enabled = true;    //新增
                this.btnLadderUpdate.Enabled = true;    //修改
                this.dgvLadder.Enabled = true;  //按时长阶梯收费
                this.btnFixedLadderCustGrade.Enabled = true;   //更改阶梯会员价格
                // Restores the enabled button colour, which replaces the grey set in the disabled
                // branch.
                this.btnLadderAdd.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc5");
                this.btnLadderUpdate.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc5");
                this.btnFixedLadderCustGrade.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc5");
                return;
            }
        }
        /// <summary>
        /// Switches the unit labels and the threshold column header between minutes ("M") and
        /// hours. Any other key is treated as hours.
        /// </summary>
        private void cmbStageUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            string unit = cmbStageUnit.SelectedValue.ToString();
            if (unit == "M")
            {
                tButton36.Text = "分钟";
                tButton38.Text = "元/分";
                dgvLadder.Columns[1].HeaderText = "总时长超过多少分钟";
            }
            else
            {
                tButton36.Text = "小时";
                tButton38.Text = "元/时";
                dgvLadder.Columns[1].HeaderText = "总时长超过多少小时";
            }
        }
        /// <summary>
        /// Adds a step from the threshold and price boxes. The new step becomes the selected step,
        /// so later grade additions attach to it.
        /// </summary>
        private void btnLadderAdd_Click(object sender, EventArgs e)
        {
            TimeRulesAge ladder = new TimeRulesAge();
            ladder.id = Utils.GuidToStringID();
            // lineNo is count + 1 and is not renumbered here. With two steps, the new one gets 3.
            // The delete handler renumbers.
            ladder.lineNo =
            (lstLadder != null && lstLadder.Count > 0) ? lstLadder.Count + 1 : 1;
            // For example, with a fixed time of 2 and the type "all durations", a threshold of 1.5
            // is rejected before anything is added. With the other type, the same threshold is
            // accepted.
            ladder.stageTtlTime = DataParse.GetDecimal(txtStageTtlTime.Text);
            // Rejects a step whose threshold is below the fixed time in txtZsTime. When adding,
            // this check applies only when the duration type is not "超出时长".
            if (ladder.stageTtlTime < DataParse.GetDecimal(txtZsTime.Text) && cmbIncludeAll.Text != "超出时长")
            {
                DrasaRiaMessageBox.ShowMsg("时长类型为所有时长时,总时长超过多少这个变量必须大于等于固定时长!");
                return;
            }
            ladder.stageValue = DataParse.GetDecimal(txtStageValue.Text);
            ladder.storeId = this.StoreId;
            lstLadder.Add(ladder);
            ladderId = ladder.id;
            // Setting DataSource to null first forces the grid to rebuild. Assigning the same list
            // instance again would not show the added row.
            dgvLadder.DataSource = null;
            dgvLadder.DataSource = lstLadder;
            ruleLadder.DataSource = lstLadder;
            ruleLadder.ResetBindings(true);
        }

        /// <summary>
        /// Selecting a step row, outside the delete button column, makes it the current step. It
        /// loads the step's values into the text boxes and shows its grades sorted by lineNo.
        /// </summary>
        private void dgvLadder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, so header clicks are ignored.
            if (e.RowIndex != -1)
            {
                string name = dgvLadder.Columns[e.ColumnIndex].Name;
                if (string.Compare(name, "btnLadderDelete", true) != 0)
                {
                    if (dgvLadder.SelectedRows.Count == 1)
                    {
                        DataGridViewRow dr = dgvLadder.SelectedRows[0];
                        // The step id is read from the fifth cell. A null value becomes an empty
                        // string.
                        string id = (dr.Cells[4].Value ?? "").ToString();
                        ladderId = id;
                        if (lstLadder != null)
                        {
                            // Where never returns null, so this always takes the first match of
                            // the filter.
                            timeRuleAge = lstLadder.Where(p => p.id == ladderId) == null ? null : lstLadder.Where(p => p.id == ladderId).ToList()[0];
                        }
                        if (timeRuleAge != null)
                        {
                            this.txtStageTtlTime.Text = timeRuleAge.stageTtlTime.ToString();
                            this.txtStageValue.Text = timeRuleAge.stageValue.ToString();
                        }
                        System.Collections.Generic.List<TimeRuleGrade> lstB = new System.Collections.Generic.List<TimeRuleGrade>();
                        // When the grade list is empty, the grid still gets rebound to an empty
                        // list, which clears grades left over from the previous step.
                        if (lstFixedLadderCustGrade != null && lstFixedLadderCustGrade.Count > 0)
                        {
                            lstB = lstFixedLadderCustGrade.Where(p => p.timeId == ladderId).ToList();
                            if (lstB != null && lstB.Count > 0)
                            {
                                lstB = lstB.OrderBy(p => p.lineNo).ToList();
                            }
                            ruleFixedLadderCustGrade.DataSource = lstB;
                            ruleFixedLadderCustGrade.ResetBindings(true);
                        }
                        else
                        {
                            ruleFixedLadderCustGrade.DataSource = lstB;
                            ruleFixedLadderCustGrade.ResetBindings(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the delete button in the step grid. The row index is used directly as an index
        /// into lstLadder, which relies on the grid being bound to that list in the same order.
        /// </summary>
        private void dgvLadder_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                string name = dgvLadder.Columns[e.ColumnIndex].Name;
                if (string.Compare(name, "btnLadderDelete", true) == 0)
                {
                    int index = e.RowIndex;
                    TimeRulesAge cust = new TimeRulesAge();
                    if (lstLadder != null && lstLadder.Count > 0)
                    {
                        cust = lstLadder[index];
                    }
                    // Clears the selection if the step being removed is the selected one.
                    if (this.ladderId == lstLadder[index].id) {
                        this.ladderId = "";
                    }
                    lstLadder.Remove(cust);
                    int seq = 1;
                    // Closes the gap left by the removal. Steps numbered 1, 2, 3 become 1, 2 after
                    // deleting step 2.
                    lstLadder.ToList().ForEach(p =>
                    {
                        p.lineNo = seq++;
                    });
                    dgvLadder.DataSource = null;
                    dgvLadder.DataSource = lstLadder;
                    ruleLadder.DataSource = lstLadder;
                    ruleLadder.ResetBindings(true);
                    // Removes every grade that belongs to the deleted step. Decrementing i after
                    // each removal re-examines the element that shifted into slot i. For example,
                    // with grades [A(x), B(x), C(y)] and step x deleted, A and B are both removed
                    // and C is kept.
                    for (int i = 0; i < lstFixedLadderCustGrade.Count; i++)
                    {
                        if (lstFixedLadderCustGrade[i].timeId == cust.id)
                        {
                            lstFixedLadderCustGrade.Remove(lstFixedLadderCustGrade[i]);
                            i = i - 1;
                        }
                    }
                    // Both branches select the last remaining step. When no steps remain, ladderId
                    // stays as it was after the check above.
                    if (lstLadder != null && lstLadder.Count == 1)
                    {
                        this.ladderId = lstLadder[lstLadder.Count - 1].id;

                    }
                    else if (lstLadder != null && lstLadder.Count > 1)
                    {
                        string id = lstLadder[lstLadder.Count - 1].id;
                        this.ladderId = id;
                    }
                    // Shows the grades of whichever step is now selected. This is an empty list
                    // when no step matches.
                    System.Collections.Generic.List<TimeRuleGrade> li = new System.Collections.Generic.List<TimeRuleGrade>();
                    li = lstFixedLadderCustGrade.Where(p => p.timeId == ladderId).ToList();
                    ruleFixedLadderCustGrade.DataSource = li;
                    ruleFixedLadderCustGrade.ResetBindings(true);
                }
            }
        }

        /// <summary>
        /// Overwrites the threshold and price of the selected step with the text box values.
        /// Nothing happens without a selected step. A failed threshold check returns before the
        /// step changes.
        /// </summary>
        private void btnLadderUpdate_Click(object sender, EventArgs e)
        {
            string stageTtlTime = this.txtStageTtlTime.Text;
            string stageValue = this.txtStageValue.Text;
            if (lstLadder != null && lstLadder.Count > 0 && !string.IsNullOrEmpty(ladderId))
            {
                foreach (var p in lstLadder)
                {
                    if (p.id == ladderId)
                    {
                        if (DataParse.GetDecimal(stageTtlTime) < DataParse.GetDecimal(txtZsTime.Text) && cmbIncludeAll.Text != "超出时长")
                        {
                            DrasaRiaMessageBox.ShowMsg("时长类型为所有时长时,总时长超过多少这个变量必须大于等于固定时长!");
                            return;
                        }
                        p.stageTtlTime = DataParse.GetDecimal(stageTtlTime);
                        p.stageValue = DataParse.GetDecimal(stageValue);
                    }
                }
                dgvLadder.DataSource = null;
                dgvLadder.DataSource = lstLadder;
                ruleLadder.DataSource = lstLadder;
                this.ruleLadder.ResetBindings(true);
            }
        }

        /// <summary>
        /// Deletes a per-step grade. The row index points into the filtered list held by the
        /// binding source, so the same object is removed from the full list. The selected step's
        /// remaining grades are then renumbered from 1.
        /// </summary>
        private void dgvFixedLadderCustGrade_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                string name = dgvFixedLadderCustGrade.Columns[e.ColumnIndex].Name;
                if (string.Compare(name, "sonBtnLadderCustDelete", true) == 0)
                {
                    int index = e.RowIndex;
                    // The cast expects the binding source to hold a List<TimeRuleGrade>, as the
                    // add, click and delete handlers assign.
                    System.Collections.Generic.List<TimeRuleGrade> lstA = (System.Collections.Generic.List<TimeRuleGrade>)ruleFixedLadderCustGrade.DataSource;
                    this.lstFixedLadderCustGrade.Remove(lstA[index]);
                    if (lstFixedLadderCustGrade != null && lstFixedLadderCustGrade.Count > 0)
                    {
                        System.Collections.Generic.List<TimeRuleGrade> lst = lstFixedLadderCustGrade.Where(p => p.timeId == ladderId).ToList();
                        int seq = 1;
                        lst.ToList().ForEach(p =>
                        {
                            p.lineNo = seq++;
                        });
                        ruleFixedLadderCustGrade.DataSource = lst;
                        ruleFixedLadderCustGrade.ResetBindings(true);
                    }
                    else
                    {
                        // When no grades remain for any step, the grid is unbound.
                        ruleFixedLadderCustGrade.DataSource = null;
                        ruleFixedLadderCustGrade.ResetBindings(true);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a fixed-price grade by the row's index in the binding source list, then
        /// renumbers and rebinds the rest.
        /// </summary>
        private void dgvRuleFixedCustGrade_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                string name = dgvRuleFixedCustGrade.Columns[e.ColumnIndex].Name;
                if (string.Compare(name, "sonBtnFixedDelete", true) == 0)
                {
                    int index = e.RowIndex;
                    System.Collections.Generic.List<TimeRuleGrade> lstA = (System.Collections.Generic.List<TimeRuleGrade>)ruleFixedCustGrade.DataSource;
                    this.lstFixedCustGrade.Remove(lstA[index]);
                    if (lstFixedCustGrade != null && lstFixedCustGrade.Count > 0)
                    {
                        System.Collections.Generic.List<TimeRuleGrade> lst = lstFixedCustGrade;
                        int seq = 1;
                        lst.ToList().ForEach(p =>
                        {
                            p.lineNo = seq++;
                        });
                        ruleFixedCustGrade.DataSource = lst;
                        ruleFixedCustGrade.ResetBindings(true);
                    }
                    else
                    {
                        ruleFixedCustGrade.DataSource = null;
                        ruleFixedCustGrade.ResetBindings(true);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a shortage grade the same way as dgvRuleFixedCustGrade_CellContentClick, then
        /// renumbers and rebinds the rest.
        /// </summary>
        private void dgvShortageCustGrade_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                string name = dgvShortageCustGrade.Columns[e.ColumnIndex].Name;
                if (string.Compare(name, "sonBtnShortageCustDelete", true) == 0)
                {
                    int index = e.RowIndex;
                    System.Collections.Generic.List<TimeRuleGrade> lstA = (System.Collections.Generic.List<TimeRuleGrade>)ruleShortageCustGrade.DataSource;
                    this.lstShortageCustGrade.Remove(lstA[index]);
                    if (lstShortageCustGrade != null && lstShortageCustGrade.Count > 0)
                    {
                        System.Collections.Generic.List<TimeRuleGrade> lst = lstShortageCustGrade;
                        int seq = 1;
                        lst.ToList().ForEach(p =>
                        {
                            p.lineNo = seq++;
                        });
                        ruleShortageCustGrade.DataSource = lst;
                        ruleShortageCustGrade.ResetBindings(true);
                    }
                    else
                    {
                        ruleShortageCustGrade.DataSource = null;
                        ruleShortageCustGrade.ResetBindings(true);
                    }
                }
            }
        }

        /// <summary>
        /// Whichever type is chosen, this copies the fixed time into the threshold box and sets the
        /// column header by unit. Only the "beyond" type with hours also resets the unit label to
        /// hours. SetDisabled instead sets the threshold to 0 for that type.
        /// </summary>
        private void cmbIncludeAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbIncludeAll.Text == "超出时长")
            {
                this.txtStageTtlTime.Text = this.txtZsTime.Text;
                string unit = cmbStageUnit.SelectedValue.ToString();
                if (unit == "M")
                {
                    dgvLadder.Columns[1].HeaderText = "总时长超过多少分钟";
                }
                else
                {
                    tButton36.Text = "小时";
                    dgvLadder.Columns[1].HeaderText = "总时长超过多少小时";
                }
            }
            else
            {
                this.txtStageTtlTime.Text = this.txtZsTime.Text;
                string unit = cmbStageUnit.SelectedValue.ToString();
                if (unit == "M")
                {
                    dgvLadder.Columns[1].HeaderText = "总时长超过多少分钟";
                }
                else
                {
                    dgvLadder.Columns[1].HeaderText = "总时长超过多少小时";
                }
            }
        }

        /// <summary>
        /// When isDisabled is true, which is the state where SetDisabled enables the ladder
        /// controls, the threshold box follows each edit of the fixed time.
        /// </summary>
        private void txtZsTime_TextChanged(object sender, EventArgs e)
        {
            if (isDisabled)
            {
                this.txtStageTtlTime.Text = this.txtZsTime.Text;
            }
        }

        /// <summary>
        /// Opens a modal explanation form for fixed charging, passing the code "gd" and a title.
        /// </summary>
        private void lklLadder_Click(object sender, EventArgs e)
        {
            string tableName = "固定收费描述";
            Form frm = new FrmTableRuleExplain("gd", tableName);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        /// <summary>
        /// Standard dispose pattern: the component container is disposed only on an explicit
        /// Dispose, then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

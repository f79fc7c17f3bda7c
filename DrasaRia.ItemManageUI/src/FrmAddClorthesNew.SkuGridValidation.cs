/*
 * Handles edits on the form's colour-and-size variant grid and the checkboxes, radio buttons and
 * text boxes around it. The grid's cell validation parses stock and price input and copies each
 * accepted value into the matching ItemCode entry of listColorSize. The mode switches (rbttype,
 * rbttype2, chbIsColorSize) enable or disable the variant controls, and turning variants off
 * empties the grid and the colour, size and variant lists. The option checkboxes, deduction-type
 * radio buttons and deduction-value boxes each write their setting twice: to the "POS" section of
 * the INI file and to the in-memory SysINIData. Changing the category can rebuild the SPU code,
 * the variant rows and their self numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.TControl;
using System.Data;
using System.Drawing.Drawing2D;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TData;



namespace DrasaRia.ItemManageUI
{
    public partial class FrmAddClorthesNew : BaseForm
    {
        /// <summary>
        /// Runs only while colour-and-size mode is on. It checks the three editable columns,
        /// InitStock, RetailPrice and SelfNum, and handles each separately.
        /// </summary>
        private void dgvItemSku_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (chbIsColorSize.Checked == true)
            {
                // Any exception in the body is caught and ignored, so an exception never cancels
                // the edit; only the explicit e.Cancel branches keep the editor open.
                try
                {


                    // Switches the current input language to the first installed layout whose name
                    // equals the given one. If none matches, the input language stays as it was.
                    foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
                    {
                        //检查要查找的输入法显示名称是否相等    
                        if (lang.LayoutName == "中文(简体) - 美式键盘")
                        {
                            InputLanguage.CurrentInputLanguage = lang;
                            break;
                        }
                    }

                    var iSelectedSkuList = (List<ItemMaster>)dgvItemSku.DataSource;
                    // A header cell has an index of -1, so edits outside the data cells are
                    // skipped.
                    if (e.RowIndex > -1 && e.ColumnIndex > -1)
                    {
                        DataGridView dgvSumAllItem = (DataGridView)sender;
                        // Clears the row's old error text so a value that is now valid leaves no
                        // error mark behind.
                        dgvSumAllItem.Rows[e.RowIndex].ErrorText = "";

                        #region 预警数量验证
                        // The column name is compared case-insensitively, so "initstock" also
                        // matches. The same applies to the other two column checks.
                        if (String.Compare(dgvSumAllItem.Columns[e.ColumnIndex].Name, "InitStock", true) == 0)
                        {
                            if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                            {
                                var strnumber = e.FormattedValue.ToString();
                                decimal fnumber = 0;

                                // The text is passed through DataParse.ToDBC before parsing, but
                                // the message shows the text as the user typed it. For example,
                                // "abc" fails to parse and "-5" parses but is rejected below.
                                if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out fnumber))
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]初始库存是无效数量.", strnumber), "初始库存");
                                    // Setting Cancel keeps the cell in edit mode with its old
                                    // value uncommitted, and return skips the writes below.
                                    e.Cancel = true;
                                    return;
                                }
                                if (fnumber < 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]初始库存不能小于0.", strnumber), "初始库存");
                                    e.Cancel = true;
                                    return;
                                }
                                //修改表格中的值
                                dgvItemSku.Rows[e.RowIndex].Cells["InitStock"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                                var itemcode = dgvItemSku.Rows[e.RowIndex].Cells["ItemCode"].Value.ToString();
                                listColorSize.Where(p => p.ItemCode == itemcode).FirstOrDefault().InitStock = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));

                            }
                        }
                        #endregion

                        #region 销售价验证
                        // Uses the same two checks as the initial stock, parse first and then
                        // reject negatives, with price wording in the messages. Zero is accepted
                        // in both cases.
                        if (String.Compare(dgvSumAllItem.Columns[e.ColumnIndex].Name, "RetailPrice", true) == 0)
                        {
                            if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                            {
                                var strnumber = e.FormattedValue.ToString();
                                decimal fnumber = 0;

                                if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out fnumber))
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价是无效价格.", strnumber), "销售价");
                                    e.Cancel = true;
                                    return;
                                }
                                if (fnumber < 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价不能小于0.", strnumber), "销售价");
                                    e.Cancel = true;
                                    return;
                                }
                                // Like the stock branch, the price goes into the cell and into the
                                // matching listColorSize entry, keyed by the row's ItemCode.
                                dgvItemSku.Rows[e.RowIndex].Cells["RetailPrice"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                                var itemcode = dgvItemSku.Rows[e.RowIndex].Cells["ItemCode"].Value.ToString();
                                listColorSize.Where(p => p.ItemCode == itemcode).FirstOrDefault().RetailPrice = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));

                            }
                        }
                        #endregion
                        #region 自编码验证
                        // The self number is not validated. Any text, including empty, is stored
                        // as entered in both the cell and the matching list entry.
                        if (String.Compare(dgvSumAllItem.Columns[e.ColumnIndex].Name, "SelfNum", true) == 0)
                        {
                            dgvItemSku.Rows[e.RowIndex].Cells["SelfNum"].Value = e.FormattedValue.ToString();
                            var itemcode = dgvItemSku.Rows[e.RowIndex].Cells["ItemCode"].Value.ToString();
                            listColorSize.Where(p => p.ItemCode == itemcode).FirstOrDefault().SelfNum = e.FormattedValue.ToString();

                        }
                        #endregion
                    }
                }
                catch
                {
                }
            }
        }
            /// <summary>
            /// When this is attached to the grid's DataError event, its presence alone stops the
            /// default DataGridView error dialog. It does nothing else.
            /// </summary>
            private void dgvItemSku_DataError(object sender, DataGridViewDataErrorEventArgs e)
            {

            }

            /// <summary>
            /// Runs whenever this button's checked state changes, in either direction, and always
            /// turns the variant controls on.
            /// </summary>
            private void rbttype_CheckedChanged(object sender, EventArgs e)
            {
                // Setting the checkbox raises chbIsColorSize_CheckedChanged only if its value
                // actually changes. That handler also re-enables txtQty, clears it and hides chb.
                chbIsColorSize.Checked = true;
                txtColorGroup.Enabled = true;
                txtSizeGroup.Enabled = true;
                dgvItemSku.Enabled = true;
                btnChoiceColor.Enabled = true;
                btnOpperSize.Enabled = true;
                cmbColorSizePlan.Enabled = true;
            }

            /// <summary>
            /// Acts only when the button becomes checked, not when it becomes unchecked.
            /// </summary>
            private void rbttype2_CheckedChanged(object sender, EventArgs e)
            {
                if (rbttype2.Checked == true)
                {
                    // Unchecking raises chbIsColorSize_CheckedChanged, which already clears the
                    // grid and lists. The steps below repeat that clearing and also disable and
                    // empty the colour and size group boxes, which that handler leaves enabled.
                    chbIsColorSize.Checked = false;
                    txtColorGroup.Enabled = false;
                    txtSizeGroup.Enabled = false;
                    dgvItemSku.Enabled = false;
                    btnChoiceColor.Enabled = false;
                    btnOpperSize.Enabled = false;
                    cmbColorSizePlan.Enabled = false;
                    txtSizeGroup.Text = string.Empty;
                    txtColorGroup.Text = string.Empty;
                    // The grid is unbound before listColorSize is cleared, so the grid does not
                    // keep showing the emptied list.
                    dgvItemSku.DataSource = null;
                    listColorSize.Clear();
                    ListColor.Clear();
                    ListSize.Clear();
                }
            }
            #region 开启颜色尺码
            /// <summary>
            /// 开启颜色尺码
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void chbIsColorSize_CheckedChanged(object sender, EventArgs e)
            {
                // In variant mode, quantity comes from each variant row, so txtQty is emptied and
                // chb is hidden. The else branch shows chb again.
                if (chbIsColorSize.Checked)
                {
                    dgvItemSku.Enabled = true;
                    btnChoiceColor.Enabled = true;
                    btnOpperSize.Enabled = true;
                    cmbColorSizePlan.Enabled = true;
                    txtQty.Enabled = true;
                    txtQty.Text = string.Empty;
                    chb.Visible = false;
                }
                else
                {
                    chb.Visible = true;
                    dgvItemSku.Enabled = false;
                    btnChoiceColor.Enabled = false;
                    btnOpperSize.Enabled = false;
                    cmbColorSizePlan.Enabled = false;
                    txtSizeGroup.Text = string.Empty;
                    txtColorGroup.Text = string.Empty;
                    // Turning variants off throws away all generated rows along with the chosen
                    // colours and sizes, so turning the mode back on starts with an empty grid.
                    dgvItemSku.DataSource = null;
                    listColorSize.Clear();
                    ListColor.Clear();
                    ListSize.Clear();
                }
            }

            /// <summary>
            /// Stores the flag as "1" or "0" in memory and in the INI file's "POS" section, so the
            /// choice persists after a restart.
            /// </summary>
            private void chkCopyItemName_CheckedChanged(object sender, EventArgs e)
            {
                SysConfig.GetInstance().SysINIData.IsCopyItemName = chkCopyItemName.Checked ? "1" : "0";
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsCopyName, chkCopyItemName.Checked ? "1" : "0");
            }

            /// <summary>
            /// Persists the copy-item flag in the same "1"/"0" form and to the same two places as
            /// the copy-name flag.
            /// </summary>
            private void chbCopy_CheckedChanged(object sender, EventArgs e)
            {
                SysConfig.GetInstance().SysINIData.IsCopyItem = chbCopy.Checked ? "1" : "0";
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsCopyItem, chbCopy.Checked ? "1" : "0");
            }

            #endregion

            /// <summary>
            /// Leaving the grid with the mouse closes panel4 if it is open and shows the OK and
            /// Close buttons again. dgvItemSku_Click does exactly the same.
            /// </summary>
            private void dgvItemSku_MouseLeave(object sender, EventArgs e)
            {
                var openSizeChoosing = panel4.Visible;

                btnOK.Visible = true;
                btnClose.Visible = true;
                if (openSizeChoosing)
                    panel4.Visible = false;
            }

            /// <summary>
            /// Saves the flag to the INI file first and then to memory, in the same "1"/"0" form.
            /// </summary>
            private void chkFreeCode_CheckedChanged(object sender, EventArgs e)
            {
                var strFreeCode = chkFreeCode.Checked ? "1" : "0";
                INIFile.GetInstance().IniWriteValue("POS", INIType.FreeCode, strFreeCode);
                SysConfig.GetInstance().SysINIData.FreeCode = strFreeCode;
            }

            /// <summary>
            /// Because this runs on Click rather than CheckedChanged, only user clicks are saved.
            /// The INI value is Checked.ToString(), which gives "True" or "False" rather than
            /// "1"/"0".
            /// </summary>
            private void chbColor_Click(object sender, EventArgs e)
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsOpenColor, chbColor.Checked.ToString());
                SysConfig.GetInstance().SysINIData.OpenColor = chbColor.Checked;
            }

            /// <summary>
            /// Clicking inside the grid dismisses panel4 the same way the mouse-leave handler does.
            /// </summary>
            private void dgvItemSku_Click(object sender, EventArgs e)
            {

                var openSizeChoosing = panel4.Visible;

                btnOK.Visible = true;
                btnClose.Visible = true;
                if (openSizeChoosing)
                    panel4.Visible = false;
            }

            /// <summary>
            /// 颜色尺码排列方式
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void cmbColorSizePlan_SelectedIndexChanged(object sender, EventArgs e)
            {

                // Rebuilds the variant rows in the newly chosen order, but only when both the
                // colour group and the size group hold non-blank text after trimming.
                if (!string.IsNullOrEmpty(txtColorGroup.Text.Trim()) && !string.IsNullOrEmpty(txtSizeGroup.Text.Trim()))
                {

                    produceColorSize();
                }
            }

            /// <summary>
            /// Ticking only shows the deduction panel. Unticking hides it and resets the stored
            /// type to "N" with an empty value in both the INI file and memory.
            /// </summary>
            private void chkDeductType_CheckedChanged(object sender, EventArgs e)
            {
                if (chkDeductType.Checked == true)
                {
                    pnlDeductType.Visible = true;
                }
                else
                {
                    pnlDeductType.Visible = false;
                    INIFile.GetInstance().IniWriteValue("POS", INIType.DeductType, "N");
                    SysConfig.GetInstance().SysINIData.DeductType = "N";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.DeductValue, string.Empty);
                    SysConfig.GetInstance().SysINIData.DeductValue = string.Empty;
                }
                // The open flag is saved on every change, as "True"/"False", after the branch
                // above has run.
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsOpenSetDeductType, chkDeductType.Checked.ToString());
                SysConfig.GetInstance().SysINIData.OpenSetDeductType = chkDeductType.Checked;
            }

            /// <summary>
            /// These CheckedChanged handlers are empty. The matching Click handlers below apply the
            /// deduction type.
            /// </summary>
            private void rbtN_CheckedChanged(object sender, EventArgs e)
            {
            }

            private void rbtM_CheckedChanged(object sender, EventArgs e)
            {
            }

            private void rbtR_CheckedChanged(object sender, EventArgs e)
            {
            }

            private void rbt2_CheckedChanged(object sender, EventArgs e)
            {
            }

            private void rbt1_CheckedChanged(object sender, EventArgs e)
            {
            }

            private void rbt0_CheckedChanged(object sender, EventArgs e)
            {
            }

            /// <summary>
            /// 设置扣点类型
            /// </summary>
            /// <param name="DeductType"></param>
            public void SetDeductType(string DeductType)
            {
                // Shows at most one value box: M, R and 2 each have their own label and box. "N",
                // "1", "0" and any other code hide all three. Every box is emptied, so a new type
                // always starts without a value.
                switch (DeductType)
                {
                    case "N":
                    case "1":
                    case "0":
                        lblM.Visible = false;
                        txtDeductValueM.Visible = false;
                        // Emptying a box that held text raises its TextChanged handler, which
                        // saves an empty DeductValue. Switching types therefore also clears the
                        // stored value.
                        txtDeductValueM.Text = string.Empty;
                        lblR.Visible = false;
                        txtDeductValueR.Visible = false;
                        txtDeductValueR.Text = string.Empty;
                        lbl2.Visible = false;
                        txtDeductValue2.Visible = false;
                        txtDeductValue2.Text = string.Empty;
                        break;
                    case "M":
                        lblM.Visible = true;
                        txtDeductValueM.Visible = true;
                        txtDeductValueM.Text = string.Empty;
                        lblR.Visible = false;
                        txtDeductValueR.Visible = false;
                        txtDeductValueR.Text = string.Empty;
                        lbl2.Visible = false;
                        txtDeductValue2.Visible = false;
                        txtDeductValue2.Text = string.Empty;
                        break;
                    case "R":
                        lblM.Visible = false;
                        txtDeductValueM.Visible = false;
                        txtDeductValueM.Text = string.Empty;
                        lblR.Visible = true;
                        txtDeductValueR.Visible = true;
                        txtDeductValueR.Text = string.Empty;
                        lbl2.Visible = false;
                        txtDeductValue2.Visible = false;
                        txtDeductValue2.Text = string.Empty;
                        break;
                    case "2":
                        lblM.Visible = false;
                        txtDeductValueM.Visible = false;
                        txtDeductValueM.Text = string.Empty;
                        lblR.Visible = false;
                        txtDeductValueR.Visible = false;
                        txtDeductValueR.Text = string.Empty;
                        lbl2.Visible = true;
                        txtDeductValue2.Visible = true;
                        txtDeductValue2.Text = string.Empty;
                        break;
                    default:
                        lblM.Visible = false;
                        txtDeductValueM.Visible = false;
                        txtDeductValueM.Text = string.Empty;
                        lblR.Visible = false;
                        txtDeductValueR.Visible = false;
                        txtDeductValueR.Text = string.Empty;
                        lbl2.Visible = false;
                        txtDeductValue2.Visible = false;
                        txtDeductValue2.Text = string.Empty;
                        break;
                }
                // The code is saved as passed. For example, SetDeductType("R") shows only lblR and
                // txtDeductValueR, both empty, and saves DeductType "R".
                INIFile.GetInstance().IniWriteValue("POS", INIType.DeductType, DeductType);
                SysConfig.GetInstance().SysINIData.DeductType = DeductType;
            }
            /// <summary>
            /// 显示扣点类型
            /// </summary>
            /// <param name="DeductType"></param>
            public void DeductTypeShown(string DeductType)
            {
                // Setting the checkbox raises chkDeductType_CheckedChanged only if its value
                // changes. When the saved flag is false and the box was ticked, that handler
                // resets the stored type to "N".
                chkDeductType.Checked = SysConfig.GetInstance().SysINIData.OpenSetDeductType;
                if (chkDeductType.Checked == true)
                {
                    pnlDeductType.Visible = true;
                    // Setting Checked in code does not raise the radio buttons' Click events, so
                    // SetDeductType is not called here and the saved value is not cleared.
                    switch (DeductType)
                    {
                        case "N":
                            rbtN.Checked = true;
                            break;
                        case "1":
                            rbt1.Checked = true;
                            break;
                        case "0":
                            rbt0.Checked = true;
                            break;
                        case "M":
                            lblM.Visible = true;
                            rbtM.Checked = true;
                            // Loading the saved value into the box raises its TextChanged handler,
                            // which writes the same value back to the INI file and memory.
                            txtDeductValueM.Text = SysConfig.GetInstance().SysINIData.DeductValue;
                            txtDeductValueM.Visible = true;
                            break;
                        case "R":
                            lblR.Visible = true;
                            rbtR.Checked = true;
                            txtDeductValueR.Text = SysConfig.GetInstance().SysINIData.DeductValue;
                            txtDeductValueR.Visible = true;
                            break;
                        case "2":
                            lbl2.Visible = true;
                            rbt2.Checked = true;
                            txtDeductValue2.Text = SysConfig.GetInstance().SysINIData.DeductValue;
                            txtDeductValue2.Visible = true;
                            break;
                        default:
                            lblM.Visible = false;
                            txtDeductValueM.Visible = false;
                            txtDeductValueM.Text = string.Empty;
                            lblR.Visible = false;
                            txtDeductValueR.Visible = false;
                            txtDeductValueR.Text = string.Empty;
                            lbl2.Visible = false;
                            txtDeductValue2.Visible = false;
                            txtDeductValue2.Text = string.Empty;
                            break;
                    }
                }
            }

            private void txtDeductValueM_Leave(object sender, EventArgs e)
            {
            }



            private void txtDeductValueR_Leave(object sender, EventArgs e)
            {
            }



            private void txtDeductValue2_Leave(object sender, EventArgs e)
            {

            }

            /// <summary>
            /// Saves on every keystroke. The M, R and 2 boxes all write the same DeductValue key,
            /// so the box edited last decides the stored value.
            /// </summary>
            private void txtDeductValueM_TextChanged(object sender, EventArgs e)
            {
                var deductValue = txtDeductValueM.Text.Trim();
                INIFile.GetInstance().IniWriteValue("POS", INIType.DeductValue, deductValue);
                SysConfig.GetInstance().SysINIData.DeductValue = deductValue;
            }

            private void txtDeductValueR_TextChanged(object sender, EventArgs e)
            {
                var deductValue = txtDeductValueR.Text.Trim();
                INIFile.GetInstance().IniWriteValue("POS", INIType.DeductValue, deductValue);
                SysConfig.GetInstance().SysINIData.DeductValue = deductValue;
            }

            private void txtDeductValue2_TextChanged(object sender, EventArgs e)
            {
                var deductValue = txtDeductValue2.Text.Trim();
                INIFile.GetInstance().IniWriteValue("POS", INIType.DeductValue, deductValue);
                SysConfig.GetInstance().SysINIData.DeductValue = deductValue;
            }

            /// <summary>
            /// The type code passed on is the button's Tag text. The Checked test skips a click
            /// that leaves the button unchecked.
            /// </summary>
            private void rbtN_Click(object sender, EventArgs e)
            {
                if (rbtN.Checked == true) SetDeductType(rbtN.Tag.ToString());
            }

            private void rbtM_Click(object sender, EventArgs e)
            {
                if (rbtM.Checked == true) SetDeductType(rbtM.Tag.ToString());
            }

            private void rbtR_Click(object sender, EventArgs e)
            {
                if (rbtR.Checked == true) SetDeductType(rbtR.Tag.ToString());
            }

            private void rbt2_Click(object sender, EventArgs e)
            {
                if (rbt2.Checked == true) SetDeductType(rbt2.Tag.ToString());
            }

            private void rbt1_Click(object sender, EventArgs e)
            {
                if (rbt1.Checked == true) SetDeductType(rbt1.Tag.ToString());
            }

            private void rbt0_Click(object sender, EventArgs e)
            {
                if (rbt0.Checked == true) SetDeductType(rbt0.Tag.ToString());
            }

            /// <summary>
            /// Accepts only the digits '0' to '9' (codes 48 to 57), backspace (8) and '.' (46). For
            /// example, 'a' (97) is marked handled and never reaches the box. The R and 2 boxes use
            /// the same filter.
            /// </summary>
            private void txtDeductValueM_KeyPress(object sender, KeyPressEventArgs e)
            {
                if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8) || e.KeyChar == 46)
                {
                }
                else
                {
                    e.Handled = true;
                }
            }

            private void txtDeductValueR_KeyPress(object sender, KeyPressEventArgs e)
            {
                if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8) || e.KeyChar == 46)
                {
                }
                else
                {
                    e.Handled = true;
                }
            }

            private void txtDeductValue2_KeyPress(object sender, KeyPressEventArgs e)
            {
                if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8) || e.KeyChar == 46)
                {
                }
                else
                {
                    e.Handled = true;
                }
            }


            private void cbAutoItemCode_Click(object sender, EventArgs e)
            {

            }
            #region 输入供应商搜索
            /// <summary>
            /// 输入供应商搜索
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void cmbVender_TextUpdate(object sender, EventArgs e)
            {

                // Filters the vendor drop-down by the typed text, using listNew and listOnit. The
                // cursor is then set back to the default.
                VendorComm.VendorFind(cmbVender, listNew, listOnit);


                this.Cursor = Cursors.Default;
            }

            /// <summary>
            /// This copies the member price into every row's member price cell as the decimal the
            /// bound column holds (empty or unparsable text gives 0, as produceColorSize reads it).
            /// </summary>
            private void txtVip_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
                // All rows get the same price, so member prices typed into single rows are
                // overwritten each time this box is validated.
                for (int i = 0; i < this.dgvItemSku.Rows.Count; i++)
                {
                    this.dgvItemSku.Rows[i].Cells["VipPrice1"].Value = DataParse.GetDecimal(this.txtVip.Text.Trim());
                }
            }

            private void txtSelfNum_TextChanged(object sender, EventArgs e)
            {
                string strSelfNum = this.txtSelfNum.Text;
                // Clearing the box leaves the rows as they are; only non-empty text is copied, and
                // only in variant mode.
                if (strSelfNum != null && !string.IsNullOrEmpty(strSelfNum) && this.chbIsColorSize.Checked == true)
                {
                    for (int i = 0; this.dgvItemSku != null && this.dgvItemSku.Rows.Count > 0 && i < this.dgvItemSku.Rows.Count; i++)
                    {
                        // Writes each row's SelfNum cell on every keystroke. Unlike the
                        // cell-validation path, it does not write to listColorSize itself.
                        this.dgvItemSku.Rows[i].Cells["SelfNum"].Value = strSelfNum;
                    }
                }
            }

            /// <summary>
            /// 商品分类修改-根据服装设置中的前缀类型生成商品条码
            /// </summary>
            private void cmbCategoryId_SelectionChangeCommitted(object sender, EventArgs e)
            {
                // If G_ItemCodeConfig is null, both blocks are skipped, including the self-number
                // block that reads G_SelfNumConfig.
                if (SysConfig.GetInstance().G_ItemCodeConfig != null)
                {
                    // Runs only when the item-code setting is in use ("1") and its prefix type is
                    // "cate", compared case-insensitively. Any other prefix leaves the SPU code as
                    // it is.
                    if (SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting == "1" && string.Compare(SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix, "cate", true) == 0)
                    {
                        // The colour-and-size flag is passed so GetClothingItemCode can build the
                        // code for the current mode. produceColorSize then regenerates the variant
                        // rows from the new code.
                        bool isclothes = chbIsColorSize.Checked ? true : false;
                        txtSpuCode.Text = GetClothingItemCode(isclothes);

                        //颜色尺寸
                        produceColorSize();
                    }

                    // Self numbers with a category prefix are made again for every existing variant,
                    // from none, so the rows number on from the stored maximum; the grid is rebound
                    // to show them.
                    if (intSelfNumEnable == "1" && string.Compare(SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix, "cate", true) == 0 && listColorSize != null && listColorSize.Count > 0)
                    {
                        listColorSize.ForEach(p => p.SelfNum = null);
                        foreach (var item in listColorSize)
                        {
                            item.SelfNum = GenerateItemSelfNum();
                        }
                        Bind(listColorSize);
                    }
                }
            }
            #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when called with disposing true. The base form
            // is always disposed, in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Event handlers and helpers for the clothing item edit form. They switch between single-item and
 * color/size variant mode, item type, deduction type and per-variant pricing; validate edits in
 * the dgvItemSku grid; save and reset the form; and produce item codes and self numbers from
 * SysConfig rules. The mode handlers share listColorSize, ListColor, ListSize and the grid
 * binding, and clear them together when variant mode ends. Grid edits are copied into
 * listNewColorSize by ItemCode and set priceStatu. A save runs Verify, then Save, then ClearText,
 * which makes a new code and empties every variant collection before the next item. Codes are a
 * prefix plus a zero-padded number one step past the largest local code; the prefix is a fixed
 * value, the category code, or the current date.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmItemclothesEdit : BaseForm
    {


        /// <summary>
        /// Switches the form between variant mode, where colors and sizes are picked into the
        /// dgvItemSku grid, and single-item mode. Setting Checked in code also runs this handler,
        /// so unchecking from rbnItemType2_CheckedChanged goes through the else branch below.
        /// </summary>
        private void chbIsColorSize_CheckedChanged(object sender, EventArgs e)
        {
            if (chbIsColorSize.Checked)
            {
                dgvItemSku.Enabled = true;
                btnChoiceColor.Enabled = true;
                btnOpperSize.Enabled = true;
                cmbColorSizePlan.Enabled = true;
                txtQty.Enabled = true;
                // Checking forces item type 1, because selecting type 2 unchecks this box. The
                // quantity box is emptied here; the grid has its own InitStock column, checked in
                // dgvItemSku_CellValidating.
                lblSpuCode.Text = "商品款号：";
                txtQty.Text = string.Empty;
                rbnItemType1.Checked = true;
                txtMinStock.Enabled = true;
                txtMaxStock.Enabled = true;
            }
            else
            {
                lblSpuCode.Text = "商品条码：";
                dgvItemSku.Enabled = false;
                btnChoiceColor.Enabled = false;
                btnOpperSize.Enabled = false;
                cmbColorSizePlan.Enabled = false;
                txtSizeGroup.Text = string.Empty;
                txtColorGroup.Text = string.Empty;
                // In single-item mode the stock boxes can be used only for item type 1. For any
                // other type their text is cleared rather than kept: with type 2 selected, a typed
                // minimum of "5" becomes empty.
                txtQty.Enabled = rbnItemType1.Checked ? true : false;
                txtMinStock.Enabled = rbnItemType1.Checked ? true : false;
                txtMaxStock.Enabled = rbnItemType1.Checked ? true : false;

                txtQty.Text = rbnItemType1.Checked ? txtQty.Text.Trim() : string.Empty;
                txtMinStock.Text = rbnItemType1.Checked ? txtMinStock.Text.Trim() : string.Empty;
                txtMaxStock.Text = rbnItemType1.Checked ? txtMaxStock.Text.Trim() : string.Empty;

                // Unbinding the grid and clearing listColorSize drops every generated variant row,
                // and the color and size group boxes were emptied above as well.
                dgvItemSku.DataSource = null;
                listColorSize.Clear();

            }
        }

        /// <summary>
        /// Selecting type 2 turns variant mode off and also clears ListColor and ListSize, which
        /// the unchecked branch of chbIsColorSize_CheckedChanged leaves alone. When the box was
        /// checked, unchecking it here runs that handler first, so the grid and listColorSize are
        /// already cleared before the lines below clear them again.
        /// </summary>
        private void rbnItemType2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnItemType2.Checked)
            {
                chbIsColorSize.Checked = false;
                txtColorGroup.Enabled = false;
                txtSizeGroup.Enabled = false;
                dgvItemSku.Enabled = false;
                btnChoiceColor.Enabled = false;
                btnOpperSize.Enabled = false;
                cmbColorSizePlan.Enabled = false;
                txtSizeGroup.Text = string.Empty;
                txtColorGroup.Text = string.Empty;
                dgvItemSku.DataSource = null;
                listColorSize.Clear();
                ListColor.Clear();
                ListSize.Clear();
            }
        }

        /// <summary>
        /// The if-chain compares without regard to case and the switch below compares exact case;
        /// the switch runs last, so its settings win. For "M" the box ends enabled and empty, with
        /// the label set by the switch. For "R" or "2" the ratio label is shown. For "S" or any
        /// other value, including a lowercase "m" that passed the first check, the default case
        /// disables and empties the box.
        /// </summary>
        private void cmbDeductType_SelectedValueChanged(object sender, EventArgs e)
        {

            // The selected value is read through ToString, so the combo must hold a selected value
            // whenever this event fires.
            string intDeductType = cmbDeductType.SelectedValue.ToString();
            if (string.Compare(intDeductType, "N", true) == 0 || string.Compare(intDeductType, "S", true) == 0)
            {
                //没有提成 默认零
                txtDeductValue.Text = string.Empty;
                txtDeductValue.Enabled = false;
            }
            else if (string.Compare(intDeductType, "M", true) == 0)
            {
                lblDeductValue.Text = "提成金额：";
                txtDeductValue.Enabled = true;
                txtDeductValue.Focus();
            }
            else
            {
                lblDeductValue.Text = "提成比例：";
                txtDeductValue.Enabled = true;
                txtDeductValue.Focus();
            }

            switch (cmbDeductType.SelectedValue.ToString())
            {
                case "N":
                    txtDeductValue.Text = string.Empty;
                    txtDeductValue.Enabled = false;
                    break;
                case "M":
                    txtDeductValue.Text = string.Empty;
                    txtDeductValue.Enabled = true;
                    lblDeductValue.Text = "提成金额";
                    break;
                case "R":
                case "2":
                    txtDeductValue.Text = string.Empty;
                    txtDeductValue.Enabled = true;
                    lblDeductValue.Text = "提成比率%";
                    break;
                default:
                    txtDeductValue.Text = string.Empty;
                    txtDeductValue.Enabled = false;
                    txtDeductValue.Text = string.Empty;
                    
                    break;
            }


        }




        #region 价格自动更新
        private void txtVipPrice2_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void txtVipPrice3_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void txtVipPrice4_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void txtVipPrice5_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void txtWholePrice2_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void txtWholePrice3_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void txtWholePrice4_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void txtWholePrice5_MouseUp(object sender, MouseEventArgs e)
        {

        }
        #endregion


        #region 业务处理


        /// <summary>
        /// Saves the item and readies the form for the next one. A false result from Verify stops
        /// before anything is written. After a successful save of a new item (state KAdd), the
        /// print checkbox is stored both in the INI file and in the in-memory SysINIData, so
        /// FrmItemclothesEdit_Shown reads the same value next time.
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {

            if (!Verify())
                return;

            if (Save())
            {
                DrasaRiaMessageBox.ShowMsg("保存成功");
                if (SpuMaster.ObjectState == DataState.KAdd)
                {
                    // SetPrintItem runs only for new items, and before ClearText, while the saved
                    // item's values are still on the form.
                    SetPrintItem();

                    string isPrintItemFZ = chkPrintItem.Checked == true ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrintItemFZ, isPrintItemFZ);
                    SysConfig.GetInstance().SysINIData.IsPrintItemFZ = isPrintItemFZ;
                }

                ClearText();
                txtSpuCode.Focus();

            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败");
            }
            // The list form is reloaded whether the save succeeded or failed.
            frmItemclothesList.LoadData();

        }



        /// <summary>
        /// Resets the form after a save. Unless btnContinue.Tag is "6" and chbCopy is checked,
        /// every header field returns to its default: lookups reloaded, prices "0.0", status and
        /// type 1, deduction "N". In the copy case those values stay on the form. Either way a new
        /// code is generated for the current variant setting, all color, size, SKU and stock
        /// collections are emptied, and priceStatu goes back to 0.
        /// </summary>
        public void ClearText()
        {
            if (btnContinue.Tag.ToString() != "6" || !chbCopy.Checked)
            {
                UnitDate();
                BrandDate();
                VendorDate();
                CategoryDate();
                txtPurchasePrice.Text = "0.0";
                txtRetailPrice.Text = "0.0";

                txtVipPrice1.Text = "0.0";

                txtVipPrice2.Text = "0.0";
                txtVipPrice3.Text = "0.0";
                txtVipPrice4.Text = "0.0";
                txtVipPrice5.Text = "0.0";
                txtWholePrice1.Text = "0.0";
                txtWholePrice2.Text = "0.0";
                txtWholePrice3.Text = "0.0";
                txtWholePrice4.Text = "0.0";
                txtWholePrice5.Text = "0.0";


                clbIsPoint.Checked = true;
                txtPointValue.Text = "";
                txtMinStock.Text = "";
                txtMaxStock.Text = "";
                txtQty.Text = "";

                txtValidityDays.Text = "0";
                rbnStatus1.Checked = true;
                rbnItemType1.Checked = true;
                chkIsLablePrint.Checked = false;
                // Setting SelectedValue to "N" raises cmbDeductType_SelectedValueChanged only when
                // the value actually changes. The two lines below give the same disabled, empty
                // box when it was already "N".
                cmbDeductType.SelectedValue = "N";
                txtDeductValue.Enabled = false;

                txtDeductValue.Text = string.Empty;
                chkIsEnjoyVIPPrice.Checked = true;
                lblRateText.Text = string.Format("毛利率:{0}%", 0); ;
                txtSpuName.Text = "";
            }


            bool b = chbIsColorSize.Checked ? true : false;
            // A new code is produced on every reset, in copy mode too, passing whether variant
            // mode is currently on.
            txtSpuCode.Text = GetClothingItemCode(b);
            txtPyCode.Text = "";

            txtColorGroup.Text = "";
            txtSizeGroup.Text = "";
            txtSpecification.Text = "";
            txtRemark.Text = "";
            txtcomponent.Text = string.Empty;
            txtgrade.Text = string.Empty;
            txtplusMaterial.Text = string.Empty;

            dgvItemSku.DataSource = null;

            // All six collections and both group ids are cleared together, so no color or size
            // chosen for the saved item carries into the next item's variant rows.
            listItemColorSize.Clear();
            listSKUitem.Clear();
            listColorSize.Clear();
            listStock.Clear();
            ListColor.Clear();
            ListSize.Clear();
            ColorCodeList = string.Empty;
            SizeCodeList = string.Empty;
            SizeGroupId = string.Empty;
            ColorGroupId = string.Empty;
            priceStatu = 0;
        }

        /// <summary>
        /// Enter (carriage return) moves focus forward to the next tab stop, descending into
        /// containers and wrapping from the last control to the first.
        /// </summary>
        private void FrmItemclothesEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        private void btncall_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validates edited variant-grid cells and copies them into listNewColorSize. The first
        /// block, for new items in variant mode, checks only the InitStock column. The second runs
        /// in variant mode whatever the item state: it checks RetailPrice and VipPrice1 and copies
        /// them, along with SelfNum, into the matching list entry. Setting e.Cancel keeps the user
        /// in the cell until the value parses and is not negative.
        /// </summary>
        private void dgvItemSku_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (chbIsColorSize.Checked && Convert.ToInt32(SpuMaster.ObjectState) == (int)DataState.KAdd)
            {
                try
                {
                    // Before checking, the current input language is switched to the installed
                    // layout whose LayoutName equals the string below, if one is installed; the
                    // loop stops at the first match.
                    foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                    {//遍历循环
                        if (language.LayoutName == "中文(简体) - 美式键盘")
                        {
                            InputLanguage.CurrentInputLanguage = language;//改变当前的输入法
                            break;
                        }
                    }

                    if (e.RowIndex > -1 && e.ColumnIndex > -1)
                    {
                        // The grid's DataSource must be a List<ItemMaster>. With any other binding
                        // the cast throws, and the catch below discards the exception without
                        // showing a message.
                        var objValue = ((List<ItemMaster>)((DataGridView)sender).DataSource)[e.RowIndex];
                        DataGridView dgv = (DataGridView)sender;
                        dgv.Rows[e.RowIndex].ErrorText = "";

                        //初始库存
                        if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "InitStock", true) == 0 && e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string colorsize = e.FormattedValue.ToString();
                            decimal value = 0;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out value))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]初始库存是无效数量.", colorsize), "初始库存");
                                e.Cancel = true;
                                return;
                            }
                            if (value < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]初始库存不能小于0.", colorsize), "初始库存");
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }

            #region  单品

            // Runs after the new-item block for the same cell. That block returns as soon as it
            // cancels, so a rejected InitStock value never reaches this point.
            if (chbIsColorSize.Checked)
            {
                try
                {
                    foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                    {//遍历循环
                        if (language.LayoutName == "中文(简体) - 美式键盘")
                        {
                            InputLanguage.CurrentInputLanguage = language;//改变当前的输入法
                            break;
                        }
                    }

                    if (e.RowIndex > -1 && e.ColumnIndex > -1)
                    {
                        var objValue = ((List<ItemMaster>)((DataGridView)sender).DataSource)[e.RowIndex];
                        DataGridView dgv = (DataGridView)sender;
                        dgv.Rows[e.RowIndex].ErrorText = "";



                        //零售价
                        if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "RetailPrice", true) == 0 && e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string colorsize = e.FormattedValue.ToString();
                            decimal value = 0;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out value))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价是无效价格.", colorsize), "销售价");
                                e.Cancel = true;
                                return;
                            }
                            if (value < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价不能小于0.", colorsize), "销售价");
                                e.Cancel = true;
                                return;
                            }
                            // For a valid price, the parsed value goes into the cell and into the
                            // listNewColorSize entry whose ItemCode equals the row's ItemCode,
                            // keeping list and grid the same. priceStatu = 1 records that a
                            // variant price was edited; ClearText resets it to 0.
                            dgvItemSku.Rows[e.RowIndex].Cells["RetailPrice"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                            string itemcode = dgvItemSku.Rows[e.RowIndex].Cells["ItemCode"].Value.ToString();
                            listNewColorSize.Where(p =>
                            {
                                return p.ItemCode == itemcode;
                            }).FirstOrDefault().RetailPrice = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                            priceStatu = 1;
                        }
                        //自编码
                        if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "SelfNum", true) == 0)
                        {
                            // SelfNum is copied without any check, so empty text is stored as is.
                            dgvItemSku.Rows[e.RowIndex].Cells["SelfNum"].Value = e.FormattedValue.ToString();
                            string itemcode = dgvItemSku.Rows[e.RowIndex].Cells["ItemCode"].Value.ToString();
                            listNewColorSize.Where(p =>
                            {
                                return p.ItemCode == itemcode;
                            }).FirstOrDefault().SelfNum = e.FormattedValue.ToString();
                        }

                        //会员价1
                        if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "VipPrice1", true) == 0 && e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string colorsize = e.FormattedValue.ToString();
                            decimal value = 0;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out value))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]会员价1是无效价格.", colorsize), "会员价1");
                                e.Cancel = true;
                                return;
                            }
                            if (value < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]会员价1不能小于0.", colorsize), "会员价1");
                                e.Cancel = true;
                                return;
                            }
                            dgvItemSku.Rows[e.RowIndex].Cells["VipPrice1"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                            string itemcode = dgvItemSku.Rows[e.RowIndex].Cells["ItemCode"].Value.ToString();
                            listNewColorSize.Where(p =>
                            {
                                return p.ItemCode == itemcode;
                            }).FirstOrDefault().VipPrice1 = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                            priceStatu = 1;
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
            #endregion

        }

        /// <summary>
        /// An empty handler still counts as handling DataError, so the grid shows no default error
        /// dialog when a cell value cannot be formatted or stored.
        /// </summary>
        private void dgvItemSku_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Only re-enables the stock boxes. The variant controls are left as they are and follow
        /// chbIsColorSize.
        /// </summary>
        private void rbnItemType1_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnItemType1.Checked)
            {
                txtMaxStock.Enabled = true;
                txtMinStock.Enabled = true;
                txtQty.Enabled = true;

            }
        }

        /// <summary>
        /// For new items only: leaving the code box while both color and size groups are filled
        /// calls produceColorSize. Editing the code after picking groups therefore runs it again.
        /// </summary>
        private void txtSpuCode_Leave(object sender, EventArgs e)
        {
            if (Convert.ToInt32(SpuMaster.ObjectState) == (int)DataState.KAdd)
            {
                if (!string.IsNullOrEmpty(txtColorGroup.Text.Trim()) && !string.IsNullOrEmpty(txtSizeGroup.Text.Trim()))
                {
                    produceColorSize();
                }
            }

        }


        //编码输入只接受数据和字母
        private void txtSpuCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Besides digits, ASCII letters, backspace and '-', the range '@' to '{' also lets
            // through '@', '[', '\', ']', '^', '_', '`' and '{'. Codes 3 and 22 (Ctrl+C and
            // Ctrl+V) pass so copy and paste keys work. Any other key, space included, is dropped
            // by setting Handled.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 97 && e.KeyChar <= 122) || e.KeyChar == 8 || e.KeyChar == '-'
                || (e.KeyChar >= '@' && e.KeyChar <= '{') || e.KeyChar == 3 || e.KeyChar == 22)
                e.Handled = false;
            else
                e.Handled = true;
        }

        //编码--本地生成编码--无称重商品
        private string GetLocalCodeNoWeight()
        {
            // Builds the next code from SysConfig.G_ItemCodeConfig as a prefix followed by a
            // number zero-padded to fill the configured total length. The number is the local max
            // code's suffix plus the step. It is the start number instead when no max code exists
            // or the suffix is below the start. A prefix setting other than "self" or "cate"
            // returns an empty string.
            string useSetCode = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
            string itemCodeLength = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeLength;
            string itemCodeStep = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStep;
            string itemCodeStartNUm = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStartNum;
            string itemCodePrefix = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix;
            string itemCodePrefixVal = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefixVal;
            string maxCode = ""; string itemCode = "";

            //自定义前缀
            if (itemCodePrefix == "self")
            {
                // Worked case: length "8", prefix "AB", start "1", step "1" gives pLength 6. With
                // no stored code the result is "AB000001"; with max "AB000123" the suffix 123 is
                // at least 1, so it becomes 124 and "AB000124". PadLeft never truncates, so a
                // number wider than pLength makes the code longer than the configured length.
                int ItemCodeLengthI = DataParse.GetInt(itemCodeLength);
                int itemCodePrefixL = itemCodePrefixVal.Length;
                int pLength = ItemCodeLengthI - itemCodePrefixL;

                // The max code is looked up by store, length and prefix, and Substring then cuts
                // the prefix's length off it, so the returned code is expected to start with that
                // prefix.
                maxCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(StoreId, itemCodeLength, itemCodePrefixVal);
                if (maxCode == "" || maxCode == null)
                {
                    itemCode = itemCodeStartNUm;
                    itemCode = itemCode.PadLeft(pLength, '0');
                    itemCode = itemCodePrefixVal + itemCode;
                    return itemCode;
                }
                else
                {

                    long maxCodeLong = 0;
                    if (DataParse.GetInt64(maxCode.Substring(itemCodePrefixVal.Length)) >= DataParse.GetInt64(itemCodeStartNUm))
                    {
                        maxCodeLong = DataParse.GetInt64(maxCode.Substring(itemCodePrefixVal.Length)) + DataParse.GetInt64(itemCodeStep);
                        itemCode = maxCodeLong.ToString().PadLeft(pLength, '0');
                        itemCode = itemCodePrefixVal + itemCode;
                    }
                    else
                    {
                        itemCode = itemCodeStartNUm;
                        itemCode = itemCode.PadLeft(pLength, '0');
                        itemCode = itemCodePrefixVal + itemCode;
                    }
                }
                return itemCode;
            }

            //分类编码
            else if (itemCodePrefix == "cate")
            {
                // The category code is the prefix; with no category selected the id is empty and
                // no code is generated.
                string cateid = Convert.ToString(cmbCategory.SelectedValue);
                string catecode = "";
                if (!string.IsNullOrEmpty(cateid))
                {
                    catecode = CategoryBLL.getInstance().GetLocalCateCode(cateid);
                }

                if (string.IsNullOrEmpty(catecode))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }
                // Same rule as the "self" branch, with the category code as prefix. Example:
                // category code "01", length "6", start "100", step "1" gives pLength 4. Max
                // "010050" has suffix 50, below 100, so the result is "010100"; max "010120" gives
                // 121 and "010121".
                maxCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(StoreId, itemCodeLength, catecode);

                int ItemCodeLengthI = DataParse.GetInt(itemCodeLength);
                int itemCodePrefixL = catecode.Length;
                int pLength = ItemCodeLengthI - itemCodePrefixL;

                if (maxCode == "" || maxCode == null)
                {
                    itemCode = itemCodeStartNUm;
                    itemCode = itemCode.PadLeft(pLength, '0');
                    itemCode = catecode + itemCode;
                    return itemCode;
                }
                else
                {
                    long maxCodeLong = 0;
                    //本地获取最大码是包含前缀的最大码
                    if (DataParse.GetInt64(maxCode.Substring(catecode.Length)) >= DataParse.GetInt64(itemCodeStartNUm))
                    {
                        //在分类后面的数字进行步长累积
                        maxCodeLong = DataParse.GetInt64(maxCode.Substring(catecode.Length));
                        long startNum = DataParse.GetInt64(itemCodeStartNUm);
                        if (maxCodeLong >= startNum)
                        {
                            maxCodeLong = maxCodeLong + DataParse.GetInt64(itemCodeStep);
                            itemCode = maxCodeLong.ToString().PadLeft(pLength, '0');
                        }
                        else
                        {
                            itemCode = startNum.ToString().PadLeft(pLength, '0');
                        }
                        itemCode = catecode + itemCode;
                    }
                    else
                    {
                        //在编码后面拼当前编码的起始码
                        itemCode = itemCodeStartNUm;
                        itemCode = itemCode.PadLeft(pLength, '0');
                        itemCode = catecode + itemCode;
                    }
                }
                return itemCode;
            }

            return itemCode;
        }


        /// <summary>
        /// For new items only, generates a code with variant mode passed as true, whatever the
        /// checkbox says, then calls produceColorSize.
        /// </summary>
        private void btnautocode_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(SpuMaster.ObjectState) == (int)DataState.KAdd)
            {
                txtSpuCode.Text = GetClothingItemCode(true);
                produceColorSize();
            }
        }

        /// <summary>
        /// Clothing counterpart of GetLocalCodeNoWeight, reading max codes through
        /// GetLocalClothingByMaxCode. It differs in two ways. A category prefix is cut to its first
        /// two characters. Any prefix setting other than "self" or "cate" is treated as a DateTime
        /// format string, and its current formatted value becomes the prefix.
        /// </summary>
        private string GetLocalClothing()
        {
            string useSetCode = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
            string itemCodeLength = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeLength;
            string itemCodeStep = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStep;
            string itemCodeStartNUm = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStartNum;
            string itemCodePrefix = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix;
            string itemCodePrefixVal = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefixVal;
            string maxCode = ""; string itemCode = "";

            //自定义前缀
            if (itemCodePrefix == "self")
            {
                int ItemCodeLengthI = DataParse.GetInt(itemCodeLength);
                int itemCodePrefixL = itemCodePrefixVal.Length;
                int pLength = ItemCodeLengthI - itemCodePrefixL;

                maxCode = ItemCommealBLL.GetInstance().GetLocalClothingByMaxCode(StoreId, itemCodeLength, itemCodePrefixVal);
                if (maxCode == "" || maxCode == null)
                {
                    itemCode = itemCodeStartNUm;
                    itemCode = itemCode.PadLeft(pLength, '0');
                    itemCode = itemCodePrefixVal + itemCode;
                    return itemCode;
                }
                else
                {

                    long maxCodeLong = 0;
                    if (DataParse.GetInt64(maxCode.Substring(itemCodePrefixVal.Length)) >= DataParse.GetInt64(itemCodeStartNUm))
                    {
                        maxCodeLong = DataParse.GetInt64(maxCode.Substring(itemCodePrefixVal.Length)) + DataParse.GetInt64(itemCodeStep);
                        itemCode = maxCodeLong.ToString().PadLeft(pLength, '0');
                        itemCode = itemCodePrefixVal + itemCode;
                    }
                    else
                    {
                        itemCode = itemCodeStartNUm;
                        itemCode = itemCode.PadLeft(pLength, '0');
                        itemCode = itemCodePrefixVal + itemCode;
                    }
                }
                return itemCode;
            }

            //分类编码
            else if (itemCodePrefix == "cate")
            {
                string cateid = Convert.ToString(cmbCategory.SelectedValue);
                string catecode = "";
                if (!string.IsNullOrEmpty(cateid))
                {
                    catecode = CategoryBLL.getInstance().GetLocalCateCode(cateid);
                }

                // A category code such as "0103" is shortened to "01", so every category whose
                // code starts with "01" shares one number sequence.
                if (catecode.Length > 2)
                {
                    catecode = catecode.Substring(0, 2);
                }

                if (string.IsNullOrEmpty(catecode))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }
                maxCode = ItemCommealBLL.GetInstance().GetLocalClothingByMaxCode(StoreId, itemCodeLength, catecode);

                int ItemCodeLengthI = DataParse.GetInt(itemCodeLength);
                int itemCodePrefixL = catecode.Length;
                int pLength = ItemCodeLengthI - itemCodePrefixL;

                if (maxCode == "" || maxCode == null)
                {
                    itemCode = itemCodeStartNUm;
                    itemCode = itemCode.PadLeft(pLength, '0');
                    itemCode = catecode + itemCode;
                    return itemCode;
                }
                else
                {
                    long maxCodeLong = 0;
                    //本地获取最大码是包含前缀的最大码
                    if (DataParse.GetInt64(maxCode.Substring(catecode.Length)) >= DataParse.GetInt64(itemCodeStartNUm))
                    {
                        //在分类后面的数字进行步长累积
                        maxCodeLong = DataParse.GetInt64(maxCode.Substring(catecode.Length));
                        long startNum = DataParse.GetInt64(itemCodeStartNUm);
                        if (maxCodeLong >= startNum)
                        {
                            maxCodeLong = maxCodeLong + DataParse.GetInt64(itemCodeStep);
                            itemCode = maxCodeLong.ToString().PadLeft(pLength, '0');
                        }
                        else
                        {
                            itemCode = startNum.ToString().PadLeft(pLength, '0');
                        }
                        itemCode = catecode + itemCode;
                    }
                    else
                    {
                        //在编码后面拼当前编码的起始码
                        itemCode = itemCodeStartNUm;
                        itemCode = itemCode.PadLeft(pLength, '0');
                        itemCode = catecode + itemCode;
                    }
                }
                return itemCode;
            }

            //日期编码 160205
            int ItemCodeLengthTime = DataParse.GetInt(itemCodeLength);
            // The digit width is the total length minus the length of the format string itself,
            // not of the formatted text. With format "yyMMdd" both are six characters, so length
            // "10" leaves 4 digits.
            int itemCodePrefixLTime = itemCodePrefix.Length;
            int pLengthTime = ItemCodeLengthTime - itemCodePrefixLTime;
            // The prefix is formatted from DateTime.Now, and the max-code lookup below is made
            // with that formatted value, so each distinct date prefix is looked up on its own.
            itemCodePrefixVal = DateTime.Now.ToString(itemCodePrefix);

            maxCode = ItemCommealBLL.GetInstance().GetLocalClothingByMaxCode(StoreId, itemCodeLength, itemCodePrefixVal);
            if (maxCode == "" || maxCode == null)
            {
                // When the start number is wider than the digit width, only its leading characters
                // are kept: start "12345" with 4 digits gives "1234". This trimming happens only
                // when no max code is found.
                if (pLengthTime < itemCodeStartNUm.Length)
                {
                    itemCode = itemCodeStartNUm.Substring(0, pLengthTime);
                }
                else
                {
                    itemCode = itemCodeStartNUm;
                }
                itemCode = itemCode.PadLeft(pLengthTime, '0');
                itemCode = itemCodePrefixVal + itemCode;
                return itemCode;
            }
            else
            {

                long maxCodeLong = 0;
                //本地获取最大码是包含前缀的最大码
                if (DataParse.GetInt64(maxCode.Substring(itemCodePrefixVal.Length)) >= DataParse.GetInt64(itemCodeStartNUm))
                {
                    //在日期后面的数字进行步长累积
                    maxCodeLong = DataParse.GetInt64(maxCode.Substring(itemCodePrefixVal.Length)) + DataParse.GetInt64(itemCodeStep);
                    itemCode = maxCodeLong.ToString().PadLeft(pLengthTime, '0');
                    itemCode = itemCodePrefixVal + itemCode;
                }
                else
                {
                    //在编码后面拼当前编码的起始码
                    itemCode = itemCodeStartNUm;
                    itemCode = itemCode.PadLeft(pLengthTime, '0');
                    itemCode = itemCodePrefixVal + itemCode;
                }
            }
            return itemCode;

        }

        /// <summary>
        /// For new items, a category change regenerates the code when code rules are on ("1") with
        /// the "cate" prefix, since the generators above read cmbCategory for that prefix. Then, if
        /// self numbers are enabled with a "cate" prefix and the header self-number box is empty,
        /// every variant's SelfNum is cleared and refilled in order. The grid is rebound with Bind
        /// afterwards.
        /// </summary>
        private void cmbCategory_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Convert.ToInt32(SpuMaster.ObjectState) == (int)DataState.KAdd)
            {
                if (SysConfig.GetInstance().G_ItemCodeConfig != null && SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting == "1" && string.Compare(SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix, "cate", true) == 0)
                {
                    bool b = chbIsColorSize.Checked ? true : false;
                    txtSpuCode.Text = GetClothingItemCode(b);
                    produceColorSize();
                }

                if (SysConfig.GetInstance().G_SelfNumConfig != null && string.IsNullOrEmpty(txtSelfNum.Text.Trim()))
                {
                    if (intSelfNumEnable == "1")
                    {
                        if (string.Compare(SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix, "cate", true) == 0)
                        {
                            if (listColorSize != null && listColorSize.Count > 0)
                            {
                                listColorSize.ForEach(p => p.SelfNum = null);
                                foreach (var item in listColorSize)
                                {
                                    // Each variant gets its own call, from none, so each gets the
                                    // next number after the rows before it.
                                    item.SelfNum = GenerateItemSelfNum();
                                }
                                Bind(listColorSize);
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Unchecking online sale sets the minimum price to "0" and locks it; checking only unlocks
        /// the box and keeps whatever value it holds.
        /// </summary>
        private void chbIsOnlineSale_CheckedChanged(object sender, EventArgs e)
        {
            if (chbIsOnlineSale.Checked)
            {
                txtMinPrice.Enabled = true;
            }
            else
            {
                txtMinPrice.Text = "0";
                txtMinPrice.Enabled = false;
            }
        }

        /// <summary>
        /// Acts only when the store system code is set and the store version is FilialeSys. It then
        /// calls DataSwap.AutoUploadloadData with the current store info and MainPOSClient.
        /// </summary>
        public void MianPushItem()
        {
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.FilialeSys)
                {
                    DataSwap.GetInstance().AutoUploadloadData(true, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);
                }
            }
        }

        /// <summary>
        /// The purchase price box is shown only when the logged-in staff's comma-separated
        /// CommonCommission contains the entry "9000". The loop hides the box for each other entry
        /// and stops at the match, and an empty value hides it. "1000,9000" ends visible and
        /// "1000,2000" hidden. Entries are compared untrimmed, so "1000, 9000" also ends hidden.
        /// </summary>
        private void SetDisplayCloumn()
        {
            //"1000-POS,2000-Admin,3000-mainpos官网,4000-eCommerce,5000-mobile,6000-小程序,7000-激活码,8000-网店,9000-进货价"
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] commonCommissionArr = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (var item in commonCommissionArr)
                {
                    if (item == "9000")
                    {
                        this.txtPurchasePrice.Visible = true;
                        break;
                    }
                    else
                    {
                        this.txtPurchasePrice.Visible = false;
                    }
                }
            }
            else
            {
                this.txtPurchasePrice.Visible = false;
            }
        }


        /// <summary>
        /// Same key filter as txtSpuCode_KeyPress, applied to the self-number box.
        /// </summary>
        private void TxtSelfNumKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 97 && e.KeyChar <= 122) || e.KeyChar == 8 || e.KeyChar == '-'
                      || (e.KeyChar >= '@' && e.KeyChar <= '{') || e.KeyChar == 3 || e.KeyChar == 22)
                e.Handled = false;
            else
                e.Handled = true;
        }
        #endregion


        /// <summary>
        /// Copies the header member price 1 into the VipPrice1 cell of every grid row whenever the
        /// box is left, whether or not chkisAlterItemPrice is checked.
        /// </summary>
        private void txtVipPrice1_Validating(object sender, CancelEventArgs e)
        {
            //同款同价（会员价跟随会员价1）
            for (int i = 0; i < dgvItemSku.Rows.Count; i++)
            {
                dgvItemSku.Rows[i].Cells["VipPrice1"].Value = DataParse.GetDecimal(txtVipPrice1.Text.Trim());
            }
        }

        //价格
        private void chkisAlterItemPrice_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked means each variant keeps its own retail and member price, edited in the grid
            // while the header price boxes are locked.
            if (chkisAlterItemPrice.Checked)
            {
                dgvItemSku.Columns["RetailPrice"].ReadOnly = false;
                dgvItemSku.Columns["VipPrice1"].ReadOnly = false;

                txtRetailPrice.Enabled = false;
                txtVipPrice1.Enabled = false;
            }
            else
            {
                // Turning per-variant prices off asks first. Any answer but Yes sets the box back
                // to checked, which raises this handler again and restores the checked state
                // before returning.
                var ret = DrasaRiaMessageBox.ShowConfirmMsg("同款同价将自动覆盖子商品零售价和会员价", "确认", null);
                if (ret != System.Windows.Forms.DialogResult.Yes)
                {
                    this.chkisAlterItemPrice.Checked = true;
                    return;
                }
                dgvItemSku.Columns["RetailPrice"].ReadOnly = true;
                dgvItemSku.Columns["VipPrice1"].ReadOnly = true;

                txtRetailPrice.Enabled = true;
                txtVipPrice1.Enabled = true;

                // The trimmed header texts are written as strings into every row, replacing any
                // per-variant prices.
                for (int i = 0; i < dgvItemSku.Rows.Count; i++)
                {
                    dgvItemSku.Rows[i].Cells["RetailPrice"].Value = txtRetailPrice.Text.Trim();
                    dgvItemSku.Rows[i].Cells["VipPrice1"].Value = txtVipPrice1.Text.Trim();
                }
            }

        }

        /// <summary>
        /// After the form appears, focus goes to the name box when a code is already present, and
        /// the code box is taken out of the tab order; otherwise focus starts in the code box. The
        /// print checkbox is then set from SysINIData, which btnContinue_Click updates after saving
        /// a new item.
        /// </summary>
        private void FrmItemclothesEdit_Shown(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSpuCode.Text.Trim()))
            {
                this.txtSpuCode.TabStop = false;
                this.txtSpuName.Focus();
            }
            else
            {
                this.txtSpuCode.Focus();
            }

            if (SysConfig.GetInstance().SysINIData.IsPrintItemFZ == "1")
            {
                chkPrintItem.Checked = true;
            }
            else
            {
                chkPrintItem.Checked = false;
            }
        }

        /// <summary>
        /// Returns an empty string unless the store system code is set, an API userId is present
        /// and the store is FilialeSys. In that case, with intSelfNumEnable "1",
        /// GetLocalSelfNumNoWeight supplies the number; otherwise a business log entry is written
        /// and "" is returned. cmbCategory_SelectionChangeCommitted assigns the result directly, so
        /// a variant's SelfNum can end up empty.
        /// </summary>
        public string GenerateItemSelfNum()
        {
            string selfNum = string.Empty;
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {
                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.FilialeSys)
                {
                    if (intSelfNumEnable == "1")
                    {
                        selfNum = GetLocalSelfNumNoWeight();
                    }
                    else
                    {
                        TLog.Log.SaveLogByBusiness("未设定自定义货号规则,请前往参数设置-开启'货号自定义设置'");
                        return "";
                    }
                }
            }
            return selfNum;
        }
    }
}

/*
 * Handles the event logic of a WinForms form for entering a new item, with an optional colour/size
 * mode in which each row of dgvItemSku is one variant. That mode is switched by chbIsColorSize,
 * and most grid and bulk-fill handlers do nothing when it is off. Grid edits are checked and then
 * written both to the grid cell and to the matching ItemMaster in listColorSize, found by
 * ItemCode, so the two must hold the same item codes. Other handlers build custom item numbers
 * from SysConfig rules and the highest stored number, save checkbox preferences to the "POS" INI
 * section and in-memory config, look up a barcode through an HTTP API behind a wait dialog, and
 * reload brand and vendor combos after their add dialogs.
 */
namespace DrasaRia.ItemManageUI
{
    using DrasaRia.Common;
    using DrasaRia.ItemManage;
    using DrasaRia.ItemManage.BLL;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.SysManage.Entity;
    using DrasaRia.TControl;
    using DrasaRia.TData;
    using DrasaRia.TLog;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmAddClorthes : BaseForm
    {
        /// <summary>
        /// Checks one SKU grid cell before the edit is committed, only in colour/size mode.
        /// InitStock, RetailPrice and VipPrice1 must parse as a decimal of at least zero after
        /// DataParse.ToDBC. A bad value shows a message and sets e.Cancel, which keeps the cell in
        /// edit mode. For example, "-3" in InitStock is rejected, while "12" is stored as 12 in the
        /// cell and in listColorSize. Any exception, such as a row whose ItemCode has no entry in
        /// listColorSize, is swallowed by the empty catch and the edit goes through.
        /// </summary>
        private void dgvItemSku_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (this.chbIsColorSize.Checked)
            {
                try
                {
                    // Switches the input method to the installed language whose layout name equals
                    // this literal, if one exists, before the value is checked.
                    foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                    {
                        if (language.LayoutName == "中文(简体) - 美式键盘")
                        {
                            InputLanguage.CurrentInputLanguage = language;
                            break;
                        }
                    }
                    // Header cells use index -1, so only real data cells are checked.
                    if ((e.RowIndex > -1) && (e.ColumnIndex > -1))
                    {
                        List<ItemMaster> dataSource = (List<ItemMaster>)this.dgvItemSku.DataSource;
                        DataGridView dataGrid = (DataGridView)sender;
                        // Clears any error from an earlier failed check on this row before the
                        // column checks run.
                        dataGrid.Rows[e.RowIndex].ErrorText = "";
                        if (string.Compare(dataGrid.Columns[e.ColumnIndex].Name, "InitStock", true) == 0)
                        {
                            // An empty InitStock is allowed and leaves both the cell and the list
                            // entry as they were.
                            if ((e.FormattedValue != null) && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                            {
                                decimal num;
                                string str = e.FormattedValue.ToString();
                                num = 0M;
                                if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out num))
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]初始库存是无效数量.", str), "初始库存", new int[0]);
                                    e.Cancel = true;
                                    return;
                                }
                                if (num < 0M)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]初始库存不能小于0.", str), "初始库存", new int[0]);
                                    e.Cancel = true;
                                    return;
                                }
                                // Both the grid cell and the list entry get the parsed value. The
                                // totals label below is summed from listColorSize, so the list has
                                // to be updated here too.
                                this.dgvItemSku.Rows[e.RowIndex].Cells["InitStock"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), new int[0]);
                                string itemcode = this.dgvItemSku.Rows[e.RowIndex].Cells["ItemCode"].Value.ToString();
                                this.listColorSize.Where<ItemMaster>(p => p.ItemCode == itemcode).FirstOrDefault<ItemMaster>().InitStock = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), new int[0]);
                            }
                        }
                        // RetailPrice follows the same parse, sign check and two-place write as
                        // InitStock.
                        if ((string.Compare(dataGrid.Columns[e.ColumnIndex].Name, "RetailPrice", true) == 0) && ((e.FormattedValue != null) && !string.IsNullOrEmpty(e.FormattedValue.ToString())))
                        {
                            decimal num2;
                            string str2 = e.FormattedValue.ToString();
                            num2 = 0M;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out num2))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价是无效价格.", str2), "销售价", new int[0]);
                                e.Cancel = true;
                                return;
                            }
                            if (num2 < 0M)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]销售价不能小于0.", str2), "销售价", new int[0]);
                                e.Cancel = true;
                                return;
                            }
                            this.dgvItemSku.Rows[e.RowIndex].Cells["RetailPrice"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), new int[0]);
                            string itemcode = this.dgvItemSku.Rows[e.RowIndex].Cells["ItemCode"].Value.ToString();
                            this.listColorSize.Where<ItemMaster>(p => p.ItemCode == itemcode).FirstOrDefault<ItemMaster>().RetailPrice = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), new int[0]);
                        }
                        // SelfNum is free text: no parsing or null check, copied as typed to the
                        // cell and the list entry.
                        if (string.Compare(dataGrid.Columns[e.ColumnIndex].Name, "SelfNum", true) == 0)
                        {
                            this.dgvItemSku.Rows[e.RowIndex].Cells["SelfNum"].Value = e.FormattedValue.ToString();
                            string itemcode = this.dgvItemSku.Rows[e.RowIndex].Cells["ItemCode"].Value.ToString();
                            this.listColorSize.Where<ItemMaster>(p => p.ItemCode == itemcode).FirstOrDefault<ItemMaster>().SelfNum = e.FormattedValue.ToString();
                        }
                        // VipPrice1 follows the same checks as the other price columns.
                        if ((string.Compare(dataGrid.Columns[e.ColumnIndex].Name, "VipPrice1", true) == 0) && ((e.FormattedValue != null) && !string.IsNullOrEmpty(e.FormattedValue.ToString())))
                        {
                            decimal num3;
                            string str3 = e.FormattedValue.ToString();
                            num3 = 0M;
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out num3))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]会员价1是无效价格.", str3), "会员价1", new int[0]);
                                e.Cancel = true;
                                return;
                            }
                            if (num3 < 0M)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]会员价1不能小于0.", str3), "会员价1", new int[0]);
                                e.Cancel = true;
                                return;
                            }
                            this.dgvItemSku.Rows[e.RowIndex].Cells["VipPrice1"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), new int[0]);
                            string itemcode = this.dgvItemSku.Rows[e.RowIndex].Cells["ItemCode"].Value.ToString();
                            this.listColorSize.Where<ItemMaster>(p => p.ItemCode == itemcode).FirstOrDefault<ItemMaster>().VipPrice1 = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()), new int[0]);
                        }
                        // Recomputed after every cell that passes, so the total follows
                        // listColorSize and not the grid.
                        this.lblinitialAmt.Text = this.listColorSize.Sum<ItemMaster>(p=> p.InitStock).ToString();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Left empty so grid data errors are handled without showing the default error dialog.
        /// </summary>
        private void dgvItemSku_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Copies the trimmed member-price text, unchecked, into VipPrice1 on every grid row when
        /// the box loses focus.
        /// </summary>
        private void txtVip_Validating(object sender, CancelEventArgs e)
        {
            for (int i = 0; i < this.dgvItemSku.Rows.Count; i++)
            {
                this.dgvItemSku.Rows[i].Cells["VipPrice1"].Value = this.txtVip.Text.Trim();
            }
        }

        /// <summary>
        /// Draws a one-pixel solid border in the same grey on all four sides of the client area.
        /// Drawing errors are ignored.
        /// </summary>
        private void FrmAddClorthes_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Rectangle clientRectangle;
                Graphics graphics = e.Graphics;
                ControlPaint.DrawBorder(graphics, clientRectangle = base.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            DrasaRiaMessageBox.ShowMsg("暂没有更多信息!", new int[0]);
        }

        /// <summary>
        /// Runs on every change of the radio button, checked or unchecked, and always turns
        /// colour/size mode on and enables its controls.
        /// </summary>
        private void rbttype_CheckedChanged(object sender, EventArgs e)
        {
            this.chbIsColorSize.Checked = true;
            this.txtColorGroup.Enabled = true;
            this.txtSizeGroup.Enabled = true;
            this.dgvItemSku.Enabled = true;
            this.btnChoiceColor.Enabled = true;
            this.btnOpperSize.Enabled = true;
            this.cmbColorSizePlan.Enabled = true;

        }

        /// <summary>
        /// Toggles panel4. Each time it is shown, its size is reset to fixed values.
        /// </summary>
        private void pictureBox12_Click(object sender, EventArgs e)
        {
            if (this.panel4.Visible)
            {
                this.panel4.Visible = false;
            }
            else
            {
                this.panel4.Visible = true;
                this.panel4.Width = 0x10f;
                this.panel4.Height = 0x251;
            }
        }

        /// <summary>
        /// Returns a generated item number, or an empty string. A number is only made when the
        /// store system code is set, the API user id is not empty, and the store version is
        /// SingleStore. If those hold but intSelfNumEnable is not "1", a business log entry is
        /// written and "" is returned.
        /// </summary>
        public string GenerateItemSelfNum()
        {
            string str = string.Empty;
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(DrasaRia.API.APICommonData.GetInstance().userId) && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.SingleStore)
            {
                if (this.intSelfNumEnable == "1")
                {
                    str = this.GetLocalSelfNumNoWeight();
                }
                else
                {
                    Log.SaveLogByBusiness("未设定自定义货号规则,请前往参数设置-开启'货号自定义设置'");
                    return "";
                }
            }
            return str;
        }

        /// <summary>
        /// Builds the next item number from G_SelfNumConfig. With SelfNumPrefix "self", the prefix
        /// is SelfNumPrefixVal. With "cate", it is the first two characters of the selected
        /// category's local code. Any other setting returns "". The numeric part is padded with
        /// zeros to SelfNumLength minus the prefix length.
        /// </summary>
        private string GetLocalSelfNumNoWeight()
        {
            string SelfNumConfigItem = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting;
            string SelfNumLength = SysConfig.GetInstance().G_SelfNumConfig.SelfNumLength;
            string SelfNumStep = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStep;
            string SelfNumStartNum = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStartNum;
            string SelfNumPrefix = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix;
            string SelfNumPrefixVal = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefixVal;
            string selfNum = "";
            string maxSelfNum = "";
            //按自定义编号规则生成
            if (SelfNumPrefix == "self")
            {
                // Example: length "6" with prefix "AB" leaves 4 digits for the number.
                int length = DataParse.GetInt(SelfNumLength);//编码位数
                int prefixlength = SelfNumPrefixVal.Length;


                int num = length - prefixlength;
               
                // Asks the BLL for the current highest stored number matching this store, length
                // and prefix. A null or empty result means none exists, and numbering begins at
                // SelfNumStartNum.
                maxSelfNum=DrasaRia.ItemManage.BLL.ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(base.StoreId, SelfNumLength, SelfNumPrefixVal);
                if (maxSelfNum == "" || maxSelfNum == null)
                {
                    // Example: start "1", 4 digits and prefix "AB" give "AB0001".
                    selfNum = SelfNumStartNum;
                    selfNum = selfNum.PadLeft(num, '0');
                    selfNum = SelfNumPrefixVal + selfNum;
                    return selfNum;
                }
                long currentItemSelfNum = 0;
                // With no prefix, the whole stored number is read as the counter and SelfNumStep
                // is added. For example, "000123" with step "1" and 6 digits becomes "000124".
                if (SelfNumPrefixVal == "")
                {
                    currentItemSelfNum = DataParse.GetInt64(maxSelfNum) + DataParse.GetInt64(SelfNumStep);
                    selfNum = currentItemSelfNum.ToString().PadLeft(num, '0');
                    selfNum = SelfNumPrefixVal + selfNum;

                }
                else
                {
                    // The prefix is stripped before comparing. Example: max "AB0007" with start
                    // "1" reads 7, which is at least 1, so with step "1" it becomes "AB0008". If
                    // the stored counter is below the start, as with "AB0003" and start "10", the
                    // result is "AB0010".
                    if (DataParse.GetInt64(maxSelfNum.Substring(SelfNumPrefixVal.Length)) >= DataParse.GetInt64(SelfNumStartNum))
                    {                       
                        string strMaxSelfNum = maxSelfNum.Substring(SelfNumPrefixVal.Length);
                        currentItemSelfNum = DataParse.GetInt64(strMaxSelfNum) + DataParse.GetInt64(SelfNumStep);
                        selfNum = currentItemSelfNum.ToString().PadLeft(num, '0');
                        selfNum = SelfNumPrefixVal + selfNum;
                    }
                    else
                    {
                        selfNum = SelfNumStartNum;
                        selfNum = selfNum.PadLeft(num, '0');
                        selfNum = SelfNumPrefixVal + selfNum;
                    }
                }
                return selfNum;
            }

            //按分类编号规则生成
            else if (SelfNumPrefix == "cate")
            {
                // The category code is fetched only when a category is selected. It is also kept
                // in pSelfNumCateCode before being cut to two characters.
                string cateID = Convert.ToString(this.cmbCategoryId.SelectedValue);
                string cateCode = "";//分类编码
                if (!string.IsNullOrEmpty(cateID))
                {
                    cateCode = DrasaRia.ItemManage.BLL.CategoryBLL.getInstance().GetLocalCateCode(cateID);
                    this.pSelfNumCateCode = cateCode;
                }
                if (cateCode.Length >2)
                {
                    // Example: code "0103" is used as prefix "01".
                    cateCode = cateCode.Substring(0, 2);
                }
                // Without a local category code no number can be built, so the user is told and ""
                // is returned.
                if (string.IsNullOrEmpty(cateCode))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!", new int[0]);
                    return "";
                }
                // The highest stored number is searched using the two-character category prefix.
                maxSelfNum = DrasaRia.ItemManage.BLL.ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(base.StoreId, SelfNumLength, cateCode);
                int length = DataParse.GetInt(SelfNumLength);//编码位数
                int prefixlength = cateCode.Length;
                int num = length - prefixlength;
                if (maxSelfNum == "" || maxSelfNum == null)
                {
                    selfNum = SelfNumStartNum;
                    selfNum = selfNum.PadLeft(num, '0');
                    selfNum = cateCode + selfNum;
                    return selfNum;
                }
                else
                {
                        long currentItemSelfNum = 0;
                        // Same rule as the custom-prefix branch. With prefix "01", max "010045",
                        // start "1" and step "1", the counter 45 becomes 46, giving "010046".
                        // Below the start, the start value is used instead.
                        if(DataParse.GetInt64(maxSelfNum.Substring(cateCode.Length)) >= DataParse.GetInt64(SelfNumStartNum))
                    {
                        //最大货号
                        currentItemSelfNum = DataParse.GetInt64(maxSelfNum.Substring(cateCode.Length));
                        long currentStartNum = DataParse.GetInt64(SelfNumStartNum);
                        if (currentItemSelfNum >= currentStartNum)
                        {
                            currentItemSelfNum = currentItemSelfNum + DataParse.GetInt64(SelfNumStep);
                            selfNum = currentItemSelfNum.ToString().PadLeft(num, '0');
                        }
                        else
                        {
                            selfNum = currentStartNum.ToString().PadLeft(num, '0');
                        }
                        selfNum = cateCode + selfNum;
                    }
                    else
                    {
                        
                            selfNum = SelfNumStartNum;
                            selfNum = selfNum.PadLeft(num, '0');
                            selfNum = cateCode + selfNum;
                    }
                    return selfNum;
                }                
            }
            return selfNum;
        }
        private void chbColor_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Entering colour/size mode enables the variant controls, clears the quantity box and
        /// relabels the code field as the style number. Leaving it disables them, clears the colour
        /// and size groups, unbinds the grid and empties listColorSize, so no variants stay behind.
        /// In both cases txtSpuCode is refilled from GetClothingItemCode, with the new mode passed
        /// as its flag.
        /// </summary>
        private void chbIsColorSize_Click(object sender, EventArgs e)
        {
            if (chbIsColorSize.Checked)
            {
                this.dgvItemSku.Enabled = true;
                this.btnChoiceColor.Enabled = true;
                this.btnOpperSize.Enabled = true;
                this.cmbColorSizePlan.Enabled = true;
                this.txtQty.Enabled = true;
                this.lblSpuCode.Text = "商品款号：";
                this.txtQty.Text =  string.Empty;
                txtSpuCode.Text = GetClothingItemCode(true);
            }
            else
            {
                this.lblSpuCode.Text = "商品条码：";
                this.dgvItemSku.Enabled = false;
                this.btnChoiceColor.Enabled = false;
                this.btnOpperSize.Enabled = false;
                this.cmbColorSizePlan.Enabled = false;
                this.txtSizeGroup.Text = string.Empty;
                this.txtColorGroup.Text =  string.Empty;
                this.dgvItemSku.DataSource = null;
                this.listColorSize.Clear();
                txtSpuCode.Text = GetClothingItemCode(false);
            }
        }
       
        /// <summary>
        /// Saves the colour option to the INI file and to the in-memory SysINIData, so both hold
        /// the same value.
        /// </summary>
        private void chbColor_Click(object sender, EventArgs e)
        {
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenColorSize, this.chbColor.Checked.ToString());
            SysConfig.GetInstance().SysINIData.OpenColor = this.chbColor.Checked;
        }

        /// <summary>
        /// Saves the free-code option as "1" or "0", both to the INI file and in memory.
        /// </summary>
        private void chkFreeCode_Click(object sender, EventArgs e)
        {
            var value = this.chkFreeCode.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.FreeCode, value);
            SysConfig.GetInstance().SysINIData.FreeCode = value;
        }

        /// <summary>
        /// In colour/size mode, sets the initial stock quantity on every grid row. Empty text gives
        /// 0. Non-numeric or negative text, or a value above 1,000,000, shows a message, puts focus
        /// back in the box and leaves the rows unchanged. Only grid cells are written here:
        /// listColorSize and lblinitialAmt are not updated.
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string str = this.chbIsColorSize.Checked ? "Y" : "N";
                if (string.Compare(str, "Y", true) == 0)
                {
                    decimal num = new decimal(0, 0, 0, false, 1);
                    string str2 = this.txtQty.Text.Trim();
                    if (string.IsNullOrEmpty(str2))
                        num = 0M;
                    else if (!string.IsNullOrEmpty(str2))
                    {
                        decimal result = new decimal(0, 0, 0, false, 2);
                        // The first test repeats the emptiness check above; TryParse failing or a
                        // negative result both reject the text.
                        if (((!string.IsNullOrEmpty(str2) && !decimal.TryParse(str2, out result)) || (result < 0M)))
                        {
                            DrasaRiaMessageBox.ShowMsg("初始库存数量格式错误(检查是否为中文数字)", new int[0]);
                            this.txtQty.Focus();
                            return;
                        }
                        if (DataParse.GetDecimal(str2, new int[0]) > 1000000M)
                        {
                            DrasaRiaMessageBox.ShowMsg("初始库存数量不允许大于100W", new int[0]);
                            this.txtQty.Focus();
                            return;
                        }
                    }
                    num = string.IsNullOrEmpty(str2) ? 0M : DataParse.GetDecimal(str2, new int[0]);
                    for (int i = 0; i < this.dgvItemSku.Rows.Count; i++)
                    {
                        this.dgvItemSku.Rows[i].Cells["InitStock"].Value = num;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtSpuName_Leave(object sender, EventArgs e)
        {
            // Fills the pinyin code box from Utils.GetFirstSpell of the trimmed item name when the
            // name box loses focus.
            this.txtPyCode.Text = Utils.GetFirstSpell(this.txtSpuName.Text.Trim());
        }

      

        /// <summary>
        /// Opens the add-brand dialog modally. On OK, the brand combo is unbound before its Items
        /// are cleared, because WinForms does not allow Items to be changed while a DataSource is
        /// set. BrandDate then reloads it.
        /// </summary>
        private void btnAddBrand_Click(object sender, EventArgs e)
        {
            Form addBrand = new FrmAddBrand();
            addBrand.StartPosition = FormStartPosition.CenterParent;
            addBrand.ShowDialog();
            if (addBrand.DialogResult == DialogResult.OK)
            {
                //查询品牌信息
                this.cmbBrandId.DataSource = null;
                this.cmbBrandId.Refresh();
                this.cmbBrandId.Items.Clear();
                this.BrandDate();
            }
        }

        //供应商类别名称新增按钮
        private void btnAddvedor_Click(object sender, EventArgs e)
        {
            // Staff flagged NotShowVender cannot add vendors, and the dialog is not opened.
            if (SysConfig.GetInstance().G_LoginStaff.NotShowVender)
            {
                DrasaRiaMessageBox.ShowMsg("当前登陆账户无权限！", new int[0]);
            }
            else
            {
                Form addVendor = new FrmAddVendor();
                addVendor.StartPosition = FormStartPosition.CenterParent;
                addVendor.ShowDialog();
                if (addVendor.DialogResult == DialogResult.OK)
                {
                   
                    //查询供应商信息
                    this.listOnit.Clear();
                    this.cmbVender.DataSource = null;
                    this.cmbVender.Refresh();
                    this.cmbVender.Items.Clear();
                    this.VendorDate();
                }
            }
        }

        //供应商名称下拉框
        private void cmbVender_TextUpdate(object sender, EventArgs e)
        {
            // Filtering of the typed vendor text is handed to VendorComm with both vendor lists.
            // The cursor is then reset to the default.
            VendorComm.VendorFind(cmbVender, listNew, listOnit);
            this.Cursor = Cursors.Default;
        }

        //商品分类名称下拉框
        private void cmbCategoryId_TextUpdate(object sender, EventArgs e)
        {
            // Same filtering for categories, using the category lists.
            VendorComm.CategoryFind(cmbCategoryId, listNewCategory, listOldCategory);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// In colour/size mode, copies non-empty item-number text into SelfNum on every grid row.
        /// Clearing the box leaves the rows as they are.
        /// </summary>
        private void txtSelfNum_TextChanged(object sender, EventArgs e)
        {
            string strSelfNum = this.txtSelfNum.Text;
            if (strSelfNum != null && !string.IsNullOrEmpty(strSelfNum) && this.chbIsColorSize.Checked == true)
            {
                for (int i = 0; this.dgvItemSku != null && this.dgvItemSku.Rows.Count > 0 && i < this.dgvItemSku.Rows.Count; i++)
                {
                    this.dgvItemSku.Rows[i].Cells["SelfNum"].Value = strSelfNum;
                }
            }
        }

        /// <summary>
        /// Looks up the entered code through the barcode API. If data comes back, it fills name,
        /// unit (blank when null) and retail price, then sets isStritem so the caller knows a match
        /// was found. It runs inside the FrmWaiting callback from txtSpuCode_KeyDown.
        /// </summary>
        public void find()
        {
            var barResult = DrasaRia.API.HttpPostBLL.GetAPIBarCode(this.txtSpuCode.Text.Trim(), SysConfig.GetInstance().StoreSysCodeIsNull);
            var barCode = barResult.Data;
            if (barCode != null && barCode.data != null)
            {
                this.txtSpuName.Text = barCode.data.ItemName;
                this.cmbUnitId.Text = barCode.data.UnitName == null ? string.Empty : barCode.data.UnitName;
                this.txtRetailPrice.Text = barCode.data.retailPrice;
                this.txtSpuName.Focus();
                this.isStritem = true;
            }


        }

        //款号
        private void txtSpuCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter triggers a cloud lookup only outside colour/size mode, with chb checked, a
            // non-empty code and the network online. In any other case the key does nothing here.
            if (e.KeyCode == Keys.Return)
            {
                //在非服装模式下，只查询条码
                if (!this.chbIsColorSize.Checked)
                {
                    if (chb.Checked)
                    {
                        if (string.IsNullOrEmpty(this.txtSpuCode.Text.Trim()))
                        {
                            return;
                        }
                        if (!SysConfig.IsNetworkOnline)
                        {
                            return;
                        }

                        if (this.chb.Checked)
                        {
                            // find runs inside a modal wait dialog. After the dialog closes, any
                            // message it holds is shown, and focus moves to the name box if a
                            // match set isStritem.
                            FrmWaiting waiting = new FrmWaiting(delegate (object objYun, EventArgs args)
                            {
                                find();
                            }, 60, "正在查询云库商品，请稍后...", true, true);
                            waiting.StartPosition = FormStartPosition.CenterScreen;
                            waiting.ShowDialog(this);
                            if (!string.IsNullOrEmpty(waiting.Message))
                            {
                                DrasaRiaMessageBox.ShowMsg(waiting.Message, new int[0]);
                            }
                            if (this.isStritem == true)
                            {
                                this.txtSpuName.Focus();
                            }

                        }
                       
                    }

                }
            }
        }
       

        /// <summary>
        /// Stores the copy-item option as "1" or "0" in memory and in the INI file.
        /// </summary>
        private void chbCopy_CheckedChanged(object sender, EventArgs e)
        {
            SysConfig.GetInstance().SysINIData.IsCopyItem = this.chbCopy.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsCopyItem, this.chbCopy.Checked ? "1" : "0");
        }

        /// <summary>
        /// Stores the copy-item-name option the same way.
        /// </summary>
        private void chkCopyItemName_CheckedChanged(object sender, EventArgs e)
        {
            SysConfig.GetInstance().SysINIData.IsCopyItemName = this.chkCopyItemName.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsCopyItemName, this.chkCopyItemName.Checked ? "1" : "0");
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only when called from Dispose, not from a
            // finalizer, and only if the container exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

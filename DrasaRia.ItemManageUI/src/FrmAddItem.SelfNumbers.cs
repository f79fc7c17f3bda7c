/*
 * Drives the add/edit item dialog beyond its layout. Two item-type radio handlers switch the form
 * between a plain item and a combo whose member rows live in lstItems. Both the chooser (btnSet)
 * and the packing dialog (btnAddPack) append returned rows with fresh Pid values, then rebind
 * through dgvBind. Qty grid edits must parse to a positive decimal. Self item numbers combine
 * SysConfig's self-number settings with the store's largest local number and a fixed, category or
 * date-format prefix. Saving runs Verify, then Save or SaveUpdate by isAddOpt; F1, F2 and Esc
 * trigger save-and-continue, save and cancel.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DrasaRia.TControl;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmAddItem : BaseForm
    {
        #region 套餐属性
        /// <summary>
        /// 套餐类型
        /// </summary>
        private void rbnItemType2_CheckedChanged(object sender, EventArgs e)
        {
            // This runs only when the radio becomes checked, since CheckedChanged also fires on
            // uncheck. For this type the member list, grid and quantity are emptied and disabled,
            // stock tracking is forced off, and rbttype3 is shown.
            if (rbnItemType2.Checked)
            {
                lstItems.Clear();
                btnSet.Visible = false;
                chkIsStock.Checked = false;
                chkIsStock.Enabled = false;
                tButton47.Visible = false;
                txtselectCode.Visible = false;
                dgvItem.Visible = false;
                // Setting DataSource to null before Refresh drops the old binding, so no stale
                // member rows stay visible.
                dgvItem.DataSource = null;
                dgvItem.Refresh();
                this.txtQty.Text = string.Empty;
                this.txtQty.Enabled = false;
                btnAddPack.Visible = false;
                rbttype3.Visible = true;
            }
        }

        private void rbnItemType3_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to the combo type discards any previously chosen members and forces stock
            // tracking off and disabled. The set button becomes the combo chooser, and the grid is
            // shown empty.
            if (rbnItemType3.Checked)
            {
                lstItems.Clear();
                this.btnSet.Visible = true;
                this.btnSet.Text = "设置套餐";
                chkIsStock.Checked = false;
                chkIsStock.Enabled = false;
                this.txtselectCode.Visible = true;
                this.dgvItem.Visible = true;
                this.dgvItem.DataSource = null;
                this.dgvItem.Refresh();
                // Headers are relabelled by position, so this depends on columns 3, 4 and 8 of
                // dgvItem keeping that order.
                this.dgvItem.Columns[3].HeaderText = "商品条码";
                this.dgvItem.Columns[4].HeaderText = "商品名称";
                this.dgvItem.Columns[8].HeaderText = "数量";
                this.txtQty.Text = string.Empty;
                this.txtQty.Enabled = false;
                btnAddPack.Visible = true;
                btnAddPack.Enabled = true;
                rbttype3.Visible = false;
                // Checking rbttype here also raises its own CheckedChanged if it was not already
                // checked.
                rbttype.Checked = true;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // itemType is "1" only when rbnItemType is checked and is empty otherwise. Only type
            // "1" requires an item code before the chooser opens.
            string itemType = rbnItemType.Checked ? "1" : string.Empty;
            if (string.Compare(itemType, "1", true) == 0 && string.IsNullOrEmpty(txtItemCode.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("请先输入小包装商品条码");
                return;
            }
            string keyList = txtselectCode.Text.Trim();
            // The typed codes, the type and the current item code are passed to FrmAddItemChoose.
            // The using block disposes the dialog after it closes.
            using (FrmAddItemChoose frm = new FrmAddItemChoose(itemType, keyList, txtItemCode.Text.Trim()))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                // Any result other than OK, including closing the dialog, leaves lstItems
                // untouched.
                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }
                var tempList = frm.ReturnItemList;
                if (tempList != null && tempList.Count > 0)
                {
                    Add(tempList, this.lstItems);

                    foreach (var m in tempList)
                    {
                        // Each returned row gets a new Pid and a quantity of 1. The user can
                        // change the quantity later in the Qty cell, where validation allows only
                        // values above zero.
                        m.Pid = Utils.GuidToStringID(); //主单关联
                        m.Qty = 1;
                        lstItems.Add(m);
                    }
                    dgvBind(lstItems);
                }
            }
            // Focus returns to the code box so the next code can be typed straight away.
            txtselectCode.Focus();
        }
        #endregion

        #region Form事件

        #region DataGridView

        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Before any check, the input language is switched to the installed layout whose
                // name matches exactly. If none matches, the current language is kept.
                foreach (InputLanguage item in InputLanguage.InstalledInputLanguages)
                {
                    if (item.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = item;
                        break;
                    }
                }
                // A negative index means a header cell, so only real cells are checked.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    // The cast requires the grid to be bound to a List<ItemMaster>, as dgvBind
                    // supplies it.
                    List<ItemMaster> list = ((List<ItemMaster>)dgvItem.DataSource);
                    ItemMaster model = list[e.RowIndex];

                    DataGridView dgv = (DataGridView)sender;
                    // Clearing the row's error text first removes any earlier message before this
                    // cell is checked again.
                    dgv.Rows[e.RowIndex].ErrorText = "";
                    // Only the column named Qty is checked, case-insensitively; other columns pass
                    // without validation.
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "Qty", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("请输入数量"), "数量");
                            // Setting Cancel keeps the edit in the cell, so the user cannot leave
                            // it until a valid value is entered.
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string ecode = e.FormattedValue.ToString();
                            decimal outqty = 0;
                            // The text is parsed after DataParse.ToDBC, and the same converted
                            // text is written back below. For example, "2.5" passes, while "abc"
                            // fails the parse and the message quotes the raw text.
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out outqty))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量是无效数量.", ecode), "数量");
                                e.Cancel = true;
                                return;
                            }
                            // Zero and negative values are rejected here.
                            if (outqty <= 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]数量必须大于0.", ecode), "数量");
                                e.Cancel = true;
                                return;
                            }
                            // Writing the parsed decimal back stores the converted number in the
                            // cell instead of the raw typed text.
                            dgvItem.Rows[e.RowIndex].Cells["Qty"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));

                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// An empty handler still counts as handling DataError, so the grid does not show its
        /// default error dialog for formatting or binding failures.
        /// </summary>
        private void dgvItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #endregion
        #region  检查框函数：是否复制规格，是否复制名称
        /// <summary>
        /// 是否复制规格
        /// </summary>
        private void chbCopy_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is written both to the in-memory SysINIData and to the POS section of the
            // INI file, with "1" for checked and "0" for unchecked.
            SysConfig.GetInstance().SysINIData.IsCopyItem = chbCopy.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsCopyItem, (chbCopy.Checked ? 1 : 0) + "");
        }

        /// <summary>
        /// 是否复制名称
        /// </summary>
        private void chkCopyItemName_CheckedChanged(object sender, EventArgs e)
        {
            // This follows the same pattern as chbCopy: the in-memory flag and the INI value are
            // updated together.
            SysConfig.GetInstance().SysINIData.IsCopyItemName = chkCopyItemName.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsCopyItemName, (chkCopyItemName.Checked ? 1 : 0) + "");
        }
        #endregion

        /// <summary>
        /// 生成本地货号
        /// </summary>
        private void btnSelfNum_Click(object sender, EventArgs e)
        {
            // A number is generated only for a new item; in edit mode the button leaves txtSelfNum
            // unchanged.
            if (ItemMaster.ObjectState == DataState.Add)
            {
                txtSelfNum.Text = GenerateItemSelfNum();
            }
        }
        /// <summary>
        /// 生成自定义货号
        /// </summary>
        /// <returns></returns>
        public string GenerateItemSelfNum()
        {
            // Any state other than Add or Update returns an empty string without a message.
            if (ItemMaster.ObjectState != DataState.Add && ItemMaster.ObjectState != DataState.Update)
            {
                return string.Empty;
            }
            string selfNum = string.Empty;
            // Generation needs a store system code, a non-empty user id and the standard store
            // version. If any of these is missing, the method returns an empty string silently.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId) && SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.StandardVersion)
            {
                string IsUsedSelfNumSetting = "";
                // A missing config counts as switched off. This ensures GetLocalSelfNumNoWeight,
                // which reads the config directly, is reached only when a config exists.
                if (SysConfig.GetInstance().G_SelfNumConfig != null)
                {
                    IsUsedSelfNumSetting = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting;
                }
                if (IsUsedSelfNumSetting == "1")//1:开启 0：关闭
                {
                    selfNum = GetLocalSelfNumNoWeight();
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("未设定自定义货号规则,请前往参数设置-开启'货号自定义设置'");
                    return "";
                }
            }
            return selfNum;
        }
        //根据本地最大货号生成下一个货号
        private string GetLocalSelfNumNoWeight()
        {
            // The prefix mode picks the branch: "self" uses the fixed prefix value, "cate" uses
            // the selected category's code, and any other value is treated as a DateTime format.
            // In each branch the counter is left-padded with zeros to the configured length minus
            // the prefix length.
            string _IsUsedSelfNumSetting = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting;//1:开启 0：关闭
            string _SelfNumLength = SysConfig.GetInstance().G_SelfNumConfig.SelfNumLength;
            string _SelfNumStep = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStep;
            string _SelfNumStartNum = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStartNum;
            string _SelfNumPrefix = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix;
            string _SelfNumPrefixVal = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefixVal;
            string selfnum = "";
            string selfnum1 = "";
            if (_SelfNumPrefix == "self")        //自定义
            {
                // Example: length "8", prefix value "AB", start "1" and step "1" leave six digits.
                // With no stored number the result is "AB000001"; if the largest stored number is
                // "AB000123", the result is "AB000124".
                int selflength = DataParse.GetInt(_SelfNumLength);
                int selflength1 = _SelfNumPrefixVal.Length;
                int selflength2 = selflength - selflength1;
                // The largest existing number is looked up by store, configured length and prefix.
                // An empty or null result means no number has been issued yet.
                selfnum1 = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(this.StoreId,_SelfNumLength, _SelfNumPrefixVal);//获取本地数据库最大的货号
                if (selfnum1 == "" || selfnum1 == null)//如果货号是为空则直接从起始数开始
                {
                    selfnum = _SelfNumStartNum;
                    selfnum = selfnum.PadLeft(selflength2, '0');
                    selfnum = _SelfNumPrefixVal + selfnum;
                    return selfnum;
                }
                else
                {
                    long sum = 0;
                    // With an empty prefix value, the whole stored number is the counter and is
                    // stepped without comparing it to the start number.
                    if (_SelfNumPrefixVal == "")
                    {
                        sum = (DataParse.GetInt64(selfnum1) + DataParse.GetInt64(_SelfNumStep));
                        selfnum = (sum).ToString().PadLeft(selflength2, '0');
                        selfnum = _SelfNumPrefixVal + selfnum;
                    }
                    else
                    {
                        // The prefix is cut off and the remaining digits are compared with the
                        // start number. Raising the start number above existing numbers makes
                        // numbering restart from it: start "500" with stored "AB000123" gives
                        // "AB000500".
                        if (DataParse.GetInt64(selfnum1.Substring(_SelfNumPrefixVal.Length)) >= DataParse.GetInt64(_SelfNumStartNum))
                        {
                            sum = (DataParse.GetInt64(selfnum1.Substring(_SelfNumPrefixVal.Length)) + DataParse.GetInt64(_SelfNumStep));
                            selfnum = (sum).ToString().PadLeft(selflength2, '0');
                            selfnum = _SelfNumPrefixVal + selfnum;
                        }
                        else     //如果计算出的自定义货号小于自定义起始数，则直接从起始数开始
                        {
                            selfnum = _SelfNumStartNum;
                            selfnum = selfnum.PadLeft(selflength2, '0');
                            selfnum = _SelfNumPrefixVal + selfnum;
                        }
                    }
                    return selfnum;

                }

            }
            else if (_SelfNumPrefix == "cate")    //以品类简写为前缀
            {
                // defaultCate holds the Id last selected in cmbCategoryId, and that category's
                // local code supplies the prefix.
                string selectedCateValue = this.defaultCate;
                string cateCustCode = "";
                if (!string.IsNullOrEmpty((selectedCateValue)))
                {
                    cateCustCode = CategoryBLL.getInstance().GetLocalCateCode(selectedCateValue);

                }

                // Only the first two characters of the category code are used. A code "FRT"
                // becomes the prefix "FR", leaving length minus two digits for the counter.
                if (cateCustCode.Length > 2)
                {
                    cateCustCode = cateCustCode.Substring(0, 2);
                }



                // If no category is selected or no local code is found, the user is told the
                // category was not found and an empty number is returned.
                if (string.IsNullOrEmpty(cateCustCode))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }
                selfnum1 = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(this.StoreId,_SelfNumLength, cateCustCode);//获取本地数据库最大的货号

                int selflength = DataParse.GetInt(_SelfNumLength);
                int selflength1 = cateCustCode.Length;
                int selflength2 = selflength - selflength1;
                if (selfnum1 == "" || selfnum1 == null)//如果货号是为空则直接从起始数开始
                {
                    selfnum = _SelfNumStartNum;
                    selfnum = selfnum.PadLeft(selflength2, '0');
                    selfnum = cateCustCode + selfnum;
                    return selfnum;
                }
                else
                {

                    long sum = 0;

                    // A stored counter below the start number is replaced by the start number;
                    // otherwise it is advanced by the step. Stored "FR000041" with start "1" and
                    // step "1" becomes "FR000042".
                    if (DataParse.GetInt64(selfnum1.Substring(cateCustCode.Length)) >= DataParse.GetInt64(_SelfNumStartNum))
                    {
                        sum = DataParse.GetInt64(selfnum1.Substring(cateCustCode.Length));

                        long currStartNum = DataParse.GetInt64(_SelfNumStartNum);

                        if (sum >= currStartNum)
                        {
                            sum = sum + DataParse.GetInt64(_SelfNumStep);
                            selfnum = (sum).ToString().PadLeft(selflength2, '0');
                        }
                        else
                        {
                            selfnum = currStartNum.ToString().PadLeft(selflength2, '0');
                        }

                        selfnum = cateCustCode + selfnum;
                    }
                    else    //如果计算出的自定义货号小于自定义起始数，则直接从起始数开始
                    {
                        selfnum = _SelfNumStartNum;
                        selfnum = selfnum.PadLeft(selflength2, '0');
                        selfnum = cateCustCode + selfnum;
                    }
                    return selfnum;
                }

            }

            else
            {
                int selflength = DataParse.GetInt(_SelfNumLength);
                // The prefix setting is applied as a format string to the current time, so the
                // prefix, and with it the largest-number lookup, changes with the clock. A
                // four-character format such as yyMM leaves length minus four digits.
                string time = System.DateTime.Now.ToString(_SelfNumPrefix);
                int selflength1 = time.Length;
                int selflength2 = selflength - selflength1;
                selfnum1 = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(this.StoreId,_SelfNumLength, time);//获取本地数据库最大的货号
                if (selfnum1 == "" || selfnum1 == null)//如果货号是为空则直接从起始数开始
                {
                    selfnum = _SelfNumStartNum;
                    selfnum = selfnum.PadLeft(selflength2, '0');
                    selfnum = time + selfnum;
                    return selfnum;
                }
                else
                {
                    long sum = 0;
                    // An empty formatted time means no prefix, so the whole stored number is
                    // stepped as in the fixed-prefix case.
                    if (time == "")
                    {
                        sum = (DataParse.GetInt64(selfnum1) + DataParse.GetInt64(_SelfNumStep));
                        selfnum = (sum).ToString().PadLeft(selflength2, '0');
                        selfnum = time + selfnum;
                    }
                    else
                    {
                        if (DataParse.GetInt64(selfnum1.Substring(time.Length)) >= DataParse.GetInt64(_SelfNumStartNum))
                        {
                            sum = (DataParse.GetInt64(selfnum1.Substring(time.Length)) + DataParse.GetInt64(_SelfNumStep));
                            selfnum = (sum).ToString().PadLeft(selflength2, '0');
                            selfnum = time + selfnum;
                        }
                        else     //如果计算出的自定义货号小于自定义起始数，则直接从起始数开始
                        {
                            selfnum = _SelfNumStartNum;
                            selfnum = selfnum.PadLeft(selflength2, '0');
                            selfnum = time + selfnum;
                        }
                    }
                    return selfnum;

                }
            }



        }

        #endregion

        #region 根据售价和进货价计算毛利率

        private void txtPurchasePrice_TextChanged(object sender, EventArgs e)
        {
            // The margin is shown only when the retail price is positive and a purchase price is
            // present, which also keeps the division away from zero.
            if (!string.IsNullOrEmpty(txtRetailPrice.Text.Trim()) && DataParse.GetDecimal(txtRetailPrice.Text.Trim()) > 0 && !string.IsNullOrEmpty(txtPurchasePrice.Text.Trim()))
            {
                decimal lrl = 0;
                // Margin is retail minus purchase, divided by retail, rounded to three places and
                // scaled to a percent. For example, retail 10 and purchase 7 give 0.3, shown as
                // 30.00%.
                lrl = (DataParse.GetDecimal(txtRetailPrice.Text.Trim()) - DataParse.GetDecimal(txtPurchasePrice.Text.Trim())) / DataParse.GetDecimal(txtRetailPrice.Text.Trim());

                lrl = DataParse.GetDecimal(Math.Round(lrl, 3) * 100, 3);

                lblRateValue.Text = lrl.ToString("N") + "%";
            }
        }
        #endregion
        private void btnAddPack_Click(object sender, EventArgs e)
        {
            // The type code is "1" for rbnItemType, "2" for the combo type and empty otherwise.
            // Combo items pass "G" as the code value to the packing dialog.
            string itemType = rbnItemType.Checked ? "1" : rbnItemType3.Checked ? "2" : string.Empty;
            string itemName = txtItemName.Text.Trim();
            string txtCodeValue = rbnItemType3.Checked ? "G" : string.Empty;
            // Only type "1" needs a name before the packing dialog opens.
            if (string.IsNullOrEmpty(itemName) && string.Compare(itemType, "1", true) == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先输入小包装商品名称");
                txtItemName.Focus();
                return;
            }
            using (FrmAddPackingItem frm = new FrmAddPackingItem(itemName, txtCodeValue))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.OK)
                {
                    return;
                }
                var tempList = frm.ReturnItemList;
                if (tempList != null && tempList.Count > 0)
                {
                    Add(tempList, this.lstItems);

                    foreach (var m in tempList)
                    {
                        m.Pid = Utils.GuidToStringID(); //主单关联
                        // Unlike the chooser path, each returned row's quantity is taken from its
                        // SalesQty.
                        m.Qty = m.SalesQty;
                        lstItems.Add(m);
                    }
                    dgvBind(lstItems);
                }
            }
        }

        #region 快速新增 品类查询事件
        private void cmbCategoryId_TextUpdate(object sender, EventArgs e)
        {
            // Typing in the category box runs VendorComm.CategoryFind over listNewCate and
            // listOldCate, after which the cursor is reset.
            VendorComm.CategoryFind(this.cmbCategoryId, listNewCate, listOldCate);
            this.Cursor = Cursors.Default;
        }


        private void cmbCategoryId_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Selecting a category records its Id in defaultCate, which the category-prefix
            // self-number branch reads. With no selected item, defaultCate becomes empty.
            if (cmbCategoryId.Items.Count > 0)
            {
                CategoryMaster m = cmbCategoryId.Items.Count <= 0 ? null : (CategoryMaster)cmbCategoryId.SelectedItem;
                defaultCate = m != null ? m.Id : string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// 设置默认的供应商、单位、品牌和品类
        /// </summary>
        public void DefaultSet()
        {
            // Each lookup takes the first returned record's name, or an empty string when nothing
            // comes back. The defaults are kept in the *1 fields and shown in the matching combo
            // boxes.
            var vendorResult = VendorBLL.getInstance().GetResultMoudle("00000", 2, 1);
            cmbVender.Text = defaultVendor1 = vendorResult != null && vendorResult.Data != null && vendorResult.Data.Count > 0 ? vendorResult.Data[0].VendorName : string.Empty;
            var unitResult = UnitsBLL.getInstance().GetResultMoudle("00", 2, 1);
            defaultUnit1 = unitResult != null && unitResult.Data != null && unitResult.Data.Count > 0 ? unitResult.Data[0].unitName : string.Empty;
            cmbUnitId.Text = defaultUnit1;
            var brandResult = BrandsBLL.getInstance().GetResultMoudle("00000", 2, 1);
            defaultBrand1 = brandResult != null && brandResult.Data != null && brandResult.Data.Count > 0 ? brandResult.Data[0].BrandName : string.Empty;
            cmbBrandId.Text = defaultBrand1;
            var cateResult = CategoryBLL.getInstance().GetResultMoudle("", "00", 2, 1);
            defaultCate1 = cateResult != null && cateResult.Data != null && cateResult.Data.Count > 0 ? cateResult.Data[0].CateName : string.Empty;
            cmbCategoryId.Text = defaultCate1;
        }

        /// <summary>
        /// 保存并继续F1：新增成功后清空界面继续录入
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The save runs first, and the form is cleared only in add mode, so an edit keeps its
            // values after F1.
            if (SaveItem() && isAddOpt)
            {
                ClearText();
            }
        }

        /// <summary>
        /// 保存F2：保存成功后关闭窗口
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SaveItem())
            {
                // Setting DialogResult on a modally shown form closes it and reports OK to the
                // caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 验证后新增（Save）或编辑（SaveUpdate），并提示结果
        /// </summary>
        private bool SaveItem()
        {
            if (!Verify())
            {
                return false;
            }
            string strMsg = string.Empty;
            bool isSuccess;
            // The wait cursor is restored in finally, so it is reset even if Save or SaveUpdate
            // throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Add mode calls Save with comIsPoint's selected value and may return a message in
                // strMsg. Edit mode calls SaveUpdate, which leaves strMsg empty, so edit failures
                // show the generic text.
                isSuccess = isAddOpt ? Save(comIsPoint.SelectedValue.ToString(), out strMsg) : SaveUpdate();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            if (isSuccess)
            {
                // Log runs only after a successful save, before the success message appears.
                Log();
                DrasaRiaMessageBox.ShowMsg("保存成功", 1);
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(strMsg) ? "保存失败" : strMsg);
            }
            return isSuccess;
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // On a modal form this closes the dialog and returns Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 快捷键：F1保存并继续，F2保存，Esc取消
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handling these keys here catches them before the focused control does, and returning
            // true stops further processing. The handlers are called with null sender and
            // arguments, which they do not read.
            if (keyData == (Keys.F1))
            {
                btnAdd_Click(null, null);
                return true;
            }
            if (keyData == (Keys.F2))
            {
                btnOK_Click(null, null);
                return true;
            }
            if (keyData == (Keys.Escape))
            {
                btnClose_Click(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 图片加载
        /// </summary>
        public void InImage()
        {
            this.lblTitle.ForeColor = Color.White;
            // The title and panel take the colour from GetColor. Each image is applied only when
            // Utils.GetFilePath returns a non-empty path.
            this.panel3.BackColor = GetColor();
            this.lblTitle.BackColor = GetColor();
            string img = Utils.GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(img))
            {
                this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel2.BackgroundImage = Image.FromFile(img);
            }
            img = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(img))
            {
                // The same orange background is applied to both save buttons.
                foreach (TButton btn in new TButton[] { btnOK, btnAdd })
                {
                    btn.ForeColor = Color.White;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.BackgroundImageLayout = ImageLayout.Stretch;
                    btn.BackgroundImage = Image.FromFile(img);
                }
            }
            img = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(img))
            {
                this.btnClose.FlatAppearance.BorderSize = 0;
                this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnClose.BackgroundImage = Image.FromFile(img);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed before the base form releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

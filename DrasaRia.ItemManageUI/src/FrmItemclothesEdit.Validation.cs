/*
 * Drives the clothing item edit form: it checks every field before a save, fills the lookup combo
 * boxes, and builds the grid of SKU rows from the chosen colours and sizes. The size and colour
 * buttons open a picker dialog, rebuild ListSize or ListColor and their code strings, then call
 * produceColorSize. That method forms every colour-size pair, turns each into an ItemMaster whose
 * code joins the style code, colour code and size code, and binds the rows to dgvItemSku. In edit
 * mode it also merges the new pairs into listOldColorSize and marks each row as unchanged,
 * inserted or deleted through RetrunItem. Price text box events keep the grid prices and the gross
 * margin label in step with the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.API;
using DrasaRia.TData;


namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 商品信息操作-编辑
    /// </summary>
    public partial class FrmItemclothesEdit : BaseForm
    {
        #region 验证界面是否为空
        /// <summary>
		/// 验证界面元素
		/// </summary>
        public bool Verify()
        {
            #region 款号验证
            // The style code is required and is limited to 24 characters after trimming.
            string spuCode = this.txtSpuCode.Text.Trim();
            if (string.IsNullOrEmpty(spuCode))
            {
                DrasaRiaMessageBox.ShowMsg("款号不允许为空");
                this.txtSpuCode.Focus();
                return false;
            }

            if (spuCode.Length > 24)
            {
                DrasaRiaMessageBox.ShowMsg("款号长度不能超过24位");
                this.txtSpuCode.Focus();
                return false;
            }
            #endregion
            #region 货号验证
            string SelfNum = this.txtSelfNum.Text.Trim();
            // The item number is optional, but if it is filled in it must be at most 30 characters
            // and must pass Utils.Islegal.
            if (!string.IsNullOrEmpty(SelfNum) && SelfNum.Length > 30)
            {
                DrasaRiaMessageBox.ShowMsg("货号长度不能超过30位");
                return false;
            }
            if (!string.IsNullOrEmpty(SelfNum) && !Utils.Islegal(SelfNum))
            {
                DrasaRiaMessageBox.ShowMsg("商品货号格式错误");
                return false;
            }
            #endregion
            #region 商品名称验证
            string spuName = this.txtSpuName.Text.Trim();
            if (string.IsNullOrEmpty(spuName))
            {
                DrasaRiaMessageBox.ShowMsg("商品名称不允许为空");
                this.txtSpuName.Focus();
                return false;
            }
            if (spuName.Length > 40)
            {
                DrasaRiaMessageBox.ShowMsg("商品名称长度不能超过40位");
                this.txtSpuName.Focus();
                return false;
            }
            #endregion
            #region 价格验证
            //参考进价
            decimal price = 0.00M;
            string AvgCost = this.txtPurchasePrice.Text.Trim();
            // An empty price fails TryParse, so the purchase price field is in effect required. By
            // the next check the text is already non-empty and `price` holds the parsed value.
            if (!decimal.TryParse(AvgCost, out price) || price < 0)
            {
                DrasaRiaMessageBox.ShowMsg("参考进价格式错误");
                this.txtPurchasePrice.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(AvgCost) && price > 100000000)
            {
                DrasaRiaMessageBox.ShowMsg("参考进价不能大于100万");
                this.txtPurchasePrice.Focus();
                return false;
            }

            //销售价
            string RetailPrice = this.txtRetailPrice.Text.Trim();
            // The retail, wholesale and VIP prices use the same pattern: they must parse as a
            // decimal, must not be negative and must not exceed 100000000. `price` is reused as
            // the scratch output for every parse.
            if (!decimal.TryParse(RetailPrice, out price) || price < 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售价格式错误");
                this.txtRetailPrice.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(RetailPrice) && price > 100000000)
            {
                DrasaRiaMessageBox.ShowMsg("销售价不能大于100万");
                this.txtRetailPrice.Focus();
                return false;
            }

            //批发价
            string WholeSalePrice1 = this.txtWholePrice1.Text.Trim();
            if (!decimal.TryParse(WholeSalePrice1, out price) || price < 0)
            {
                DrasaRiaMessageBox.ShowMsg("批发价格式错误");
                this.txtWholePrice1.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(WholeSalePrice1) && price > 100000000)
            {
                DrasaRiaMessageBox.ShowMsg("批发价不能大于100万");
                this.txtWholePrice1.Focus();
                return false;
            }
            #endregion
            #region 库存验证
            string initStock = txtQty.Text.Trim();
            // Stock fields are optional. When the text is empty, TryParse is not called, so
            // `price` keeps the last parsed value. That value is a price already known to be at
            // least zero, so `price < 0` is false and an empty field passes.
            if (!string.IsNullOrEmpty(initStock) && initStock.Length > 8)
            {
                DrasaRiaMessageBox.ShowMsg("初始库存长度不能超过8位");
                txtQty.Focus();
                return false;
            }
            // When the text is not empty and fails to parse, the first part of the condition is
            // already true. When it parses, `price` holds the stock value and negative values are
            // rejected.
            if ((!string.IsNullOrEmpty(initStock) && !decimal.TryParse(initStock, out price)) || price < 0)
            {
                DrasaRiaMessageBox.ShowMsg("初始库存数量格式错误");
                this.txtQty.Focus();
                return false;
            }
            string minStock = txtMinStock.Text.Trim();
            if (!string.IsNullOrEmpty(minStock) && minStock.Length > 8)
            {
                DrasaRiaMessageBox.ShowMsg("最小库存长度不能超过8位");
                txtMinStock.Focus();
                return false;
            }
            if ((!string.IsNullOrEmpty(minStock) && !decimal.TryParse(minStock, out price)) || price < 0)
            {
                DrasaRiaMessageBox.ShowMsg("最小库存数量格式错误");
                this.txtMinStock.Focus();
                return false;
            }
            string MaxStock = txtMaxStock.Text.Trim();
            if (!string.IsNullOrEmpty(MaxStock) && MaxStock.Length > 8)
            {
                DrasaRiaMessageBox.ShowMsg("最大库存长度不能超过8位");
                txtMaxStock.Focus();
                return false;
            }
            if ((!string.IsNullOrEmpty(MaxStock) && !decimal.TryParse(MaxStock, out price)) || price < 0)
            {
                DrasaRiaMessageBox.ShowMsg("最大库存数量格式错误");
                this.txtMaxStock.Focus();
                return false;
            }
            // Runs only after both stock texts are either empty or valid non-negative decimals. It
            // compares the values that DataParse.GetDecimal produces from the minimum and maximum
            // texts.
            if (DataParse.GetDecimal(minStock) > DataParse.GetDecimal(MaxStock))
            {
                DrasaRiaMessageBox.ShowMsg("最小库存不能大于最大库存");
                return false;
            }
            #endregion
            string VipPrice1 = this.txtVipPrice1.Text.Trim();
            if (!decimal.TryParse(VipPrice1, out price) || price < 0)
            {
                DrasaRiaMessageBox.ShowMsg("会员价格式错误");
                this.txtVipPrice1.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(VipPrice1) && price > 100000000)
            {
                DrasaRiaMessageBox.ShowMsg("会员价不能大于100万");
                this.txtVipPrice1.Focus();
                return false;
            }

            // Both texts have already passed TryParse by this point, so neither Parse call fails
            // on format. Parse uses the same current culture that TryParse did.
            if (decimal.Parse(VipPrice1) > Decimal.Parse(RetailPrice))
            {
                DrasaRiaMessageBox.ShowMsg("会员价不能大于销售价");
                this.txtVipPrice1.Focus();
                return false;
            }

            // A purchase price above the retail price is only a warning. The user can continue,
            // and answering anything other than Yes returns focus to the purchase price.
            if (DataParse.GetDecimal(AvgCost) > DataParse.GetDecimal(RetailPrice))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("参考进价大于销售价是否确认", "确认", null) != DialogResult.Yes)
                {
                    this.txtPurchasePrice.Focus();
                    return false;
                }
            }

            if (DataParse.GetDecimal(RetailPrice) == 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("销售价为0是否继续确认", "确认", null) != DialogResult.Yes)
                {
                    this.txtRetailPrice.Focus();
                    return false;
                }
            }

            #region 积分验证
            string pointvalue = this.txtPointValue.Text.Trim();
            int Intpointvalue = 0;
            // Points are checked only when point earning is enabled and a value was typed. An
            // unchecked box or an empty value skips the check.
            if (clbIsPoint.Checked && !string.IsNullOrEmpty(pointvalue))
            {
                if (!int.TryParse(pointvalue, out Intpointvalue) || Intpointvalue < 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入大于或等于0的整数积分值");
                    this.txtPointValue.Focus();
                    return false;
                }

                // int.TryParse has already limited the value to the int range, but a value of up
                // to ten digits, such as "1000000000", can still parse. This length check caps the
                // input at nine characters, and a sign or leading zeros count toward that limit.
                if (pointvalue.Length > 9)
                {
                    DrasaRiaMessageBox.ShowMsg("积分值");
                    this.txtPointValue.Focus();
                    return false;
                }
            }

            #endregion
            #region 提成验证
            // The deduct type keys come from DeductTypeDate. Only "M" (by amount), "R" (by retail
            // ratio) and "2" (by profit ratio) require a value from 0 to 100. "N", "1" and "0"
            // skip this check. The key comparison ignores case.
            string deducttype = this.cmbDeductType.SelectedValue.ToString();
            string deductvalue = this.txtDeductValue.Text.Trim();
            if (string.Compare(deducttype, "M", true) == 0 || string.Compare(deducttype, "R", true) == 0 || string.Compare(deducttype, "2", true) == 0)
            {
                if (!decimal.TryParse(deductvalue, out price) || price < 0 || price > 100)
                {
                    DrasaRiaMessageBox.ShowMsg("提成值格式错误");
                    this.txtDeductValue.Focus();
                    return false;
                }
            }

            #endregion
            String validityDays = this.txtValidityDays.Text.Trim();
            // The validity days must parse as a decimal, so an empty field fails here.
            if (!decimal.TryParse(validityDays, out price) || validityDays == null)
            {
                DrasaRiaMessageBox.ShowMsg("有效天数格式错误");
                return false;
            }

            // 判断商品款号名称是否存在
            if (this.SpuMaster.ObjectState == DataState.Insert)
            {
                // For a new style, the business layer is searched by the style code. Only an exact
                // SpuCode match among the returned rows blocks the save as a duplicate.
                ResultModel<List<ItemSpuMaster>> spuResult = ItemSpuBLL.GetInstance().GetResultMoudle(spuCode, string.Empty, string.Empty, 10, 1);
                List<ItemSpuMaster> findSpu = spuResult != null && spuResult.Data.Count > 0 ? spuResult.Data : null;
                if (findSpu != null && findSpu.FindAll(p => p.SpuCode == spuCode).Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("商品款号已存在");
                    this.txtSpuCode.Focus();
                    return false;
                }
                // A matching style name is only a warning: the user may confirm and save a second
                // style with the same name. As with the code, only an exact SpuName match counts.
                ResultModel<List<ItemSpuMaster>> newspuResult = ItemSpuBLL.GetInstance().GetResultMoudle(spuName, string.Empty, string.Empty, 10, 1);
                List<ItemSpuMaster> newfindSpu = newspuResult != null && newspuResult.Data.Count > 0 ? newspuResult.Data : null;
                if (newfindSpu != null && newfindSpu.FindAll(p => p.SpuName == spuName).Count > 0)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("商品名称相同是否继续保存", "确认", null) != DialogResult.Yes)
                    {
                        this.txtSpuName.Focus();
                        return false;
                    }
                }
            }
            // 判断商品类型是否可以修改

            if (this.SpuMaster.ObjectState == DataState.Modify)
            {
                // On edit, the radio buttons map to item type "N" (rbnItemType1) or "S". If the
                // type differs from OldItemType, ignoring case, any item that GetItemStock returns
                // for this style blocks the change.
                string itenType = string.Empty;
                if (this.rbnItemType1.Checked)
                {
                    itenType = "N";
                }
                else
                {
                    itenType = "S";
                }
                if (string.Compare(OldItemType, itenType, true) != 0)
                {
                    ItemMaster item = ItemSpuBLL.GetInstance().GetItemStock(spuCode);
                    if (item != null)
                    {
                        DrasaRiaMessageBox.ShowMsg("商品[" + item.ItemCode + "]存在不为零库存,不允许修改类型");
                        return false;
                    }
                }

            }

            if (chbIsColorSize.Checked)
            {
                // When colour-size mode is on, at least one SKU row must exist in the grid. Those
                // rows come from produceColorSize.
                if (this.dgvItemSku.Rows.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请选择尺码或颜色");
                    return false;
                }
            }

            int sortnumbers = 0;
            // NumericUpDown.Value is a decimal. Its text form must parse as an int, so a
            // fractional value such as "3.5" is rejected, and the result must lie within
            // ±99999999.
            if (!int.TryParse(this.numericUpDown1.Value.ToString(), out sortnumbers))
            {
                DrasaRiaMessageBox.ShowMsg("排序序号必须是整数.", this.Text);
                this.numericUpDown1.Focus();
                return false;
            }
            if (Math.Abs(sortnumbers) > 99999999)
            {
                DrasaRiaMessageBox.ShowMsg("排序序号取值范围-99999999--99999999", this.Text);
                this.numericUpDown1.Focus();
                return false;
            }

            // The user is asked about a zero or negative SKU retail price once, at the first such
            // row. Answering Yes breaks out of the loop, so later rows with zero prices are not
            // asked about again.
            for (int i = 0; i < this.dgvItemSku.Rows.Count; i++)
            {
                if (DataParse.GetDecimal(dgvItemSku.Rows[i].Cells["RetailPrice"].Value.ToString()) <= 0)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("销售价为0是否继续保存", "继续", null) != DialogResult.Yes)
                    {
                        return false;
                    }
                    else {
                        break;
                    }
                }
            }

            return true;
        }

        #endregion

        #region 初始化控件     

        /// <summary>
        /// 单位
        /// </summary>
        public void UnitDate()
        {
            // Fills the unit combo box. If the result is null or holds no rows, the data source is
            // set to null and the combo box stays empty. The brand, vendor and category loaders
            // below follow the same pattern.
            ResultModel<List<UnitsMaster>> result = UnitsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);

            this.cmbUnit.DataSource = result != null && result.Data.Count > 0 ? result.Data : null;
            this.cmbUnit.ValueMember = "ID";
            this.cmbUnit.DisplayMember = "UnitName";
        }
        /// <summary>
        /// 品牌
        /// </summary>
        public void BrandDate()
        {
            ResultModel<List<BrandsMaster>> result = BrandsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            this.cmbBrand.DataSource = result != null && result.Data.Count > 0 ? result.Data : null;
            this.cmbBrand.ValueMember = "ID";
            this.cmbBrand.DisplayMember = "BrandName";
        }
        /// <summary>
        /// 厂商
        /// </summary>
        public void VendorDate()
        {
            // Vendors bind with the value member "Id", while the other loaders use "ID". Each
            // value member must match the property name on its entity type.
            ResultModel<List<VendorMaster>> result = VendorBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            this.cmbPlaceOrigin.DataSource = result != null && result.Data.Count > 0 ? result.Data : null;
            this.cmbPlaceOrigin.ValueMember = "Id";
            this.cmbPlaceOrigin.DisplayMember = "VendorName";
        }
        /// <summary>
        /// 类别
        /// </summary>
        public void CategoryDate()
        {
            ResultModel<List<CategoryMaster>> result = CategoryBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, 100000, 1);
            this.cmbCategory.DataSource = result != null && result.Data.Count > 0 ? result.Data : null;
            this.cmbCategory.ValueMember = "ID";
            this.cmbCategory.DisplayMember = "CateName";
        }
        /// <summary>
        /// 提成类型
        /// </summary>
        public void DeductTypeDate()
        {
            // Each key is the value that Verify compares against in SelectedValue. The deduct
            // types that take a 0–100 value are "M", "R" and "2".
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("N", "不提成"));
            list.Add(new DictionaryEntry("M", "按金额"));
            list.Add(new DictionaryEntry("R", "按商品售价比率"));
            list.Add(new DictionaryEntry("2", "按商品利润比率"));
            list.Add(new DictionaryEntry("1", "按员工提成比例*利润"));
            list.Add(new DictionaryEntry("0", "按员工提成比例*销售价"));
            this.cmbDeductType.DataSource = list;
            this.cmbDeductType.ValueMember = "key";
            this.cmbDeductType.DisplayMember = "value";
        }

        /// <summary>
        /// 货号规则
        /// </summary>
        public void ColorSizePlanDate()
        {
            // The key picks the SKU code layout in produceColorSize. "SCS" puts the colour code
            // before the size code; any other value puts the size code first.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("SCS", "款号+颜色+尺码"));
            list.Add(new DictionaryEntry("SSC", "款号+尺码+颜色"));
            this.cmbColorSizePlan.DataSource = list;
            this.cmbColorSizePlan.ValueMember = "key";
            this.cmbColorSizePlan.DisplayMember = "value";
        }

        #endregion

        #region 按钮设置

        /// <summary>
        /// Opens the size picker and rebuilds the selected sizes from its result. The dialog gets a
        /// new list holding the current ListSize entries, which it can use to show the current
        /// selection.
        /// </summary>
        private void btnOpperSize_Click(object sender, EventArgs e)
        {
            // A style name and code are required first, because the SKU codes and names are built
            // from them.
            if (string.IsNullOrEmpty(this.txtSpuName.Text.Trim()) || string.IsNullOrEmpty(this.txtSpuCode.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("请先输入商品名称和条码");
                return;
            }

            string NameList = string.Empty;
            List<SpecsMaster> SelectedList = new List<SpecsMaster>(this.ListSize.ToArray());
            FrmChooseColorSize selfrm = new FrmChooseColorSize("SZ", this.SizeGroupId, SelectedList);
            selfrm.StartPosition = FormStartPosition.CenterParent;
            selfrm.ShowDialog(this);

            if (selfrm.DialogResult == DialogResult.OK)
            {
                if (selfrm.listSelectedSpecs != null && selfrm.listSelectedSpecs.Count > 0)
                {
                    // The previous selection is discarded and rebuilt from the dialog. Entries are
                    // de-duplicated by SpecsCode.
                    this.SizeCodeList = string.Empty;
                    this.ListSize.Clear();
                    this.SizeGroupId = selfrm.GroupId;
                    foreach (SpecsMaster item in selfrm.listSelectedSpecs)
                    {
                        if (this.ListSize.Find(p => p.SpecsCode == item.SpecsCode) == null)
                        {
                            this.ListSize.Add(item);
                            // Each name is put in front of the list, so selecting S and then M
                            // shows "M,S," with a trailing comma.
                            NameList = item.SpecsName + "," + NameList;
                            // Codes are compared whole, with their comma delimiters, so a code is
                            // added to SizeCodeList unless that exact code is already listed.
                            if (this.SizeCodeList == null || string.IsNullOrEmpty(this.SizeCodeList) || !("," + this.SizeCodeList).Contains("," + item.SpecsCode + ","))
                            {
                                this.SizeCodeList = item.SpecsCode + "," + this.SizeCodeList;
                            }
                        }
                    }
                    this.txtSizeGroup.Text = NameList;
                    // produceColorSize does nothing until both the colour box and the size box
                    // have text.
                    this.produceColorSize();
                }
                else
                {
                    // Confirming with nothing selected clears the sizes and the SKU grid only for
                    // a new style. When editing, the current grid is left as it is.
                    if (this.SpuMaster.ObjectState == DataState.Insert)
                    {

                        this.txtSizeGroup.Text = string.Empty;
                        this.dgvItemSku.DataSource = null;
                        this.listItemColorSize.Clear();
                        this.listColorSize.Clear();
                    }
                }
            }
        }


        /// <summary>
        /// Mirrors the size button for colours: it rebuilds ListColor, ColorCodeList, ColorGroupId
        /// and txtColorGroup from the picker, then regenerates the SKU rows.
        /// </summary>
        private void btnChoiceColor_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtSpuName.Text.Trim()) || string.IsNullOrEmpty(this.txtSpuCode.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("请先输入商品名称和条码");
                return;
            }
            string NameList = string.Empty;
            List<SpecsMaster> SelectedList = new List<SpecsMaster>(this.ListColor.ToArray());
            FrmChooseColorSize selfrm = new FrmChooseColorSize("CL", this.ColorGroupId, SelectedList);
            selfrm.StartPosition = FormStartPosition.CenterParent;
            selfrm.ShowDialog(this);

            if (selfrm.DialogResult == DialogResult.OK)
            {
                if (selfrm.listSelectedSpecs != null && selfrm.listSelectedSpecs.Count > 0)
                {
                    this.ColorCodeList = string.Empty;
                    this.ListColor.Clear();
                    this.ColorGroupId = selfrm.GroupId;

                    foreach (SpecsMaster item in selfrm.listSelectedSpecs)
                    {
                        if (this.ListColor.Find(p => p.SpecsCode == item.SpecsCode) == null)
                        {
                            this.ListColor.Add(item);
                            NameList = item.SpecsName + "," + NameList;
                            // For example, with ColorCodeList "RD,BK," the test looks for ",BK,"
                            // in ",RD,BK,", finds it, and skips the code. A new code "WH" is not
                            // found and is put in front, giving "WH,RD,BK,".
                            if (this.ColorCodeList == null || string.IsNullOrEmpty(this.ColorCodeList) || !("," + this.ColorCodeList).Contains("," + item.SpecsCode + ","))
                            {
                                this.ColorCodeList = item.SpecsCode + "," + this.ColorCodeList;
                            }
                        }
                    }
                    this.txtColorGroup.Text = NameList;
                    //生成颜色尺码信息
                    this.produceColorSize();
                }
                else
                {
                    if (this.SpuMaster.ObjectState == DataState.Insert)
                    {
                        this.txtColorGroup.Text = string.Empty;
                        this.dgvItemSku.DataSource = null;
                        this.listItemColorSize.Clear();
                        this.listColorSize.Clear();
                    }
                }
            }
           
           
        }
        #region 选择颜色尺码
        /// <summary>
        /// 根据选中的字码和颜色码生成款码+颜色码+尺码
        /// </summary>
        public void produceColorSize()
        {
            // Runs only when both a colour and a size are selected. The colour and size name boxes
            // act as the flag for this.
            if (!string.IsNullOrEmpty(this.txtColorGroup.Text.Trim()) && !string.IsNullOrEmpty(this.txtSizeGroup.Text.Trim()))
            {
                this.listItemColorSize.Clear();
                this.listColorSize.Clear();
                string spuCode = this.txtSpuCode.Text.Trim();
                // The code rule is read only in colour-size mode. An empty rule does not equal
                // "SCS", so it falls to the size-then-colour layout.
                string rulecode = this.chbIsColorSize.Checked ? this.cmbColorSizePlan.SelectedValue.ToString() : string.Empty;

                foreach (SpecsMaster colormaster in this.ListColor)
                {
                    string colorCode = colormaster.SpecsCode;
                    string colorName = colormaster.SpecsName;
                    foreach (SpecsMaster sizemaster in this.ListSize)
                    {
                        // The ItemColorSizeMaster field is overwritten on every pass, so after the
                        // loops it holds the last colour-size pair.
                        this.ItemColorSizeMaster = new ItemColorSizeMaster();
                        this.ItemColorSizeMaster.ColorCode = colorCode;
                        this.ItemColorSizeMaster.ColorName = colorName;
                        this.ItemColorSizeMaster.SizeCode = sizemaster.SpecsCode;
                        this.ItemColorSizeMaster.SizeName = sizemaster.SpecsName;
                        this.listItemColorSize.Add(this.ItemColorSizeMaster);
                    }
                }

                int LineNo = 0;
                string RetailPrice = this.txtRetailPrice.Text.Trim();
                string Vipprice = this.txtVipPrice1.Text.Trim();
                foreach (ItemColorSizeMaster item in this.listItemColorSize)
                {
                    ItemMaster newsItem = new ItemMaster();
                    LineNo++;
                    newsItem.LineNo = LineNo;
                    //SKU条码
                    newsItem.ItemCode = string.Compare(rulecode, "SCS", true) == 0 ? spuCode + item.ColorCode + item.SizeCode : spuCode + item.SizeCode + item.ColorCode;
                    //商品货号
                    if (!string.IsNullOrEmpty(this.txtSelfNum.Text.Trim()))
                    {
                        newsItem.SelfNum = this.txtSelfNum.Text.Trim();
                    }
                    else if (intSelfNumEnable == "1")
                    {
                        newsItem.SelfNum = GenerateItemSelfNum();
                    }
                    newsItem.Color = item.ColorName;
                    newsItem.Size = item.SizeName;
                    newsItem.ItemName = this.txtSpuName.Text.Trim();
                    newsItem.SpuCode = this.txtSpuCode.Text.Trim();
                    newsItem.InitStock = DataParse.GetDecimal(txtQty.Text.Trim());
                    // Define1 and Define2 keep the raw colour and size codes next to the display
                    // names.
                    newsItem.Define1 = item.ColorCode;
                    newsItem.Define2 = item.SizeCode;
                    newsItem.RetailPrice = DataParse.GetDecimal(RetailPrice);
                    newsItem.VipPrice1 = DataParse.GetDecimal(Vipprice);
                    this.listColorSize.Add(newsItem);
                }
                if (this.SpuMaster.ObjectState == DataState.Modify)
                {
                    // In edit mode, any SKU code that listOldColorSize does not already hold is
                    // appended to it. listOldColorSize then holds every stored SKU plus every
                    // newly needed one, and each entry is classified against the fresh
                    // listColorSize.
                    if (this.listNewColorSize != null)
                    {
                        this.listNewColorSize.Clear();
                    }
                    foreach (ItemMaster newItem in this.listColorSize)
                    {
                        List<ItemMaster> finditem = this.listOldColorSize != null ? this.listOldColorSize.FindAll(p => p.ItemCode == newItem.ItemCode) : null;
                        if (finditem == null || finditem.Count <= 0)
                        {
                            this.listOldColorSize.Add(newItem);
                        }
                    }
                    int LineNoNumber = 0;
                    for (int i = 0; this.listOldColorSize != null && i < this.listOldColorSize.Count; i++)
                    {
                        LineNoNumber++;
                        ItemMaster Item = this.listOldColorSize[i];
                        List<ItemMaster> Items = this.listColorSize.FindAll(p => p.ItemCode == Item.ItemCode);
                        string objState = string.Empty;
                        // An item still in the new set keeps the Unchanged state if it has a
                        // stored Id, or becomes an Insert if it has none. An item no longer in the
                        // set is to be deleted.
                        if (Items != null && Items.Count > 0 && Item.Id != null)
                        {
                            objState = DataState.Unchanged.ToString();
                        }
                        else if (Items != null && Items.Count > 0 && Item.Id == null)
                        {
                            objState = DataState.Insert.ToString();
                        }
                        else
                        {
                            // A SKU can be dropped only if its stock is zero. Otherwise the colour
                            // and size boxes are restored from oldColorNameList and
                            // oldSizeNameList, and the method returns before Bind, so the grid
                            // keeps its previous rows.
                            string stocks = ItemBLL.getInstance().GetItemStock(Item.ItemCode);
                            if (stocks != null && DataParse.GetDecimal(stocks) != 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}]库存不为0，不允许修改", Item.ItemCode));
                                this.txtColorGroup.Text = oldColorNameList;
                                this.txtSizeGroup.Text = oldSizeNameList;
                                return;
                            }
                            objState = DataState.Delete.ToString();
                        }
                        // LineNoNumber counts every entry, including the ones marked for delete,
                        // so the visible rows can skip line numbers.
                        this.listNewColorSize.Add(RetrunItem(Item, objState, LineNoNumber));
                    }
                    this.Bind(this.listNewColorSize);
                }
                else
                {

                    this.Bind(this.listColorSize);
                }
            }
        }

        /// <summary>
        /// 货号规则发生改变
        /// </summary>
        private void cmbColorSizePlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtColorGroup.Text.Trim()) && !string.IsNullOrEmpty(this.txtSizeGroup.Text.Trim()))
            {
                this.produceColorSize();
            }

        }
        /// <summary>
        /// 组装item对象
        /// </summary>
        public ItemMaster RetrunItem(ItemMaster item, string ObjectState, int number)
        {
            ItemMaster itm = new ItemMaster();
            string Id = string.Empty;
            // A row that should be inserted is first looked up by its code. If the business layer
            // already holds an item with that code, the row is marked Unchanged and takes the
            // stored Id instead of being inserted again.
            if (string.Compare(ObjectState, DataState.Insert.ToString(), true) == 0)
            {
                List<DrasaRia.ItemManage.Entity.ItemMaster> itemMaster = ItemBLL.getInstance().GetItemSpus(item.ItemCode);
                DrasaRia.ItemManage.Entity.ItemMaster items = itemMaster != null && itemMaster.Count > 0 ? itemMaster[0] : null;
                if (items != null)
                {
                    itm.ObjectState = DataState.Unchanged;
                    Id = items.Id;
                }
                else
                {
                    itm.ObjectState = DataState.Insert;
                }
            }
            else if (string.Compare(ObjectState, DataState.Unchanged.ToString(), true) == 0)
            {
                itm.ObjectState = DataState.Unchanged;
            }
            else if (string.Compare(ObjectState, DataState.Delete.ToString(), true) == 0)
            {
                itm.ObjectState = DataState.Delete;
            }
            itm.LineNo = number;
            // An Id found by the lookup wins. Otherwise the source item's Id is kept, which is
            // null for a row that has never been saved.
            itm.Id = !string.IsNullOrEmpty(Id) ? Id : item.Id;
            itm.ItemCode = item.ItemCode;
            itm.Color = item.Color;
            itm.SelfNum = item.SelfNum;
            itm.RetailPrice = item.RetailPrice;
            itm.VipPrice1 = item.VipPrice1;
            itm.SpuCode = this.txtSpuCode.Text.Trim();
            itm.ItemName = this.txtSpuName.Text.Trim();
            itm.Size = item.Size;
            return itm;
        }

        /// <summary>
        /// Rows marked Delete stay in the list that is passed in, so they can still be acted on,
        /// but they are hidden from the grid. A null or empty list leaves the grid as it was.
        /// </summary>
        public void Bind(List<ItemMaster> listColorSize)
        {
            if (listColorSize != null && listColorSize.Count > 0)
            {
                //在页面上显示并集合
                this.dgvItemSku.DataSource = listColorSize.FindAll(p => p.ObjectState != DataState.Delete);
            }
        }
        #endregion
        #endregion

        #region checkBox事件
        /// <summary>
        /// Point entry is enabled only while the box is checked. Unchecking it clears the value,
        /// and Verify skips the point check when the box is unchecked.
        /// </summary>
        private void clbIsPoint_CheckedChanged(object sender, EventArgs e)
        {
            if (clbIsPoint.Checked)
            {
                this.txtPointValue.Enabled = true;
                this.txtPointValue.Focus();
            }
            else
            {
                this.txtPointValue.Enabled = false;
                this.txtPointValue.Text = string.Empty;

            }
        }
        #endregion

        #region 启用库存
        /// <summary>
        /// 启用库存上下限
        /// </summary>
        private void chkIsStock_CheckedChanged(object sender, EventArgs e)
        {
            // Turning stock limits off clears both limits. Empty limit fields pass the stock
            // checks in Verify.
            if (chkIsStock.Checked)
            {
                txtMinStock.Enabled = true;
                txtMaxStock.Enabled = true;
                txtMaxStock.Enabled = true;
            }
            else
            {
                txtMinStock.Enabled = false;
                txtMaxStock.Enabled = false;
                txtMaxStock.Enabled = false;
                txtMinStock.Text = string.Empty;
                txtMaxStock.Text = string.Empty;
                txtMaxStock.Text = string.Empty;
            }
        }
        #endregion

        #region 事件
        private void txtSpuName_Leave(object sender, EventArgs e)
        {
            // The text of txtPyCode is rebuilt from the trimmed product name each time the name
            // box loses focus, so changes made by hand are overwritten.
            this.txtPyCode.Text = Utils.GetFirstSpell(this.txtSpuName.Text.Trim());
        }
        private void txtPurchasePrice_MouseUp(object sender, MouseEventArgs e)
        {


        }

        private void txtRetailPrice_MouseUp(object sender, MouseEventArgs e)
        {


        }

        private void txtRetailPrice_Validating(object sender, CancelEventArgs e)
        {
            // For a new style, the VIP and wholesale prices follow the retail price. When editing,
            // they keep their own values.
            if (this.SpuMaster.ObjectState == DataState.Insert)
            {
                this.txtVipPrice1.Text = this.txtRetailPrice.Text;
                this.txtWholePrice1.Text = this.txtRetailPrice.Text;

            }
            // Every SKU row gets the current retail price and VIP price, so per-row prices set
            // earlier are overwritten.
            for (int i = 0; i < this.dgvItemSku.Rows.Count; i++)
            {
                this.dgvItemSku.Rows[i].Cells["RetailPrice"].Value = DataParse.GetDecimal(this.txtRetailPrice.Text.Trim());
                this.dgvItemSku.Rows[i].Cells["VipPrice1"].Value = DataParse.GetDecimal(this.txtVipPrice1.Text.Trim());
            }

            string retailPrice = this.txtRetailPrice.Text.Trim();
            string purchasePrice = this.txtPurchasePrice.Text.Trim();
            // The margin label is refreshed from the current retail and purchase texts whenever
            // either price box is validated.
            this.lblRateText.Text = string.Format("毛利率:{0}%", this.compertGross(retailPrice, purchasePrice));
        }
        private void txtPurchasePrice_Validating(object sender, CancelEventArgs e)
        {
            string retailPrice = this.txtRetailPrice.Text.Trim();
            string purchasePrice = this.txtPurchasePrice.Text.Trim();
            this.lblRateText.Text = string.Format("毛利率:{0}%", this.compertGross(retailPrice, purchasePrice));
        }

        /// <summary>
        /// 毛利率计算
        /// </summary>
        public string compertGross(string retailPrice, string purchasePrice)
        {
            // Returns "0" when the retail price is empty or not above zero, or when the purchase
            // price is empty. A cost above retail gives a negative margin.
            string result = "0";
            if (!string.IsNullOrEmpty(retailPrice) && DataParse.GetDecimal(retailPrice) > 0 && !string.IsNullOrEmpty(purchasePrice))
            {
                // For example, retail 3 and cost 1 give (3 - 1) / 3 = 0.6666…. Rounding to 0.67
                // and multiplying by 100 gives 67, so the margin is shown to whole percent.
                decimal temp = (DataParse.GetDecimal(retailPrice) - DataParse.GetDecimal(purchasePrice)) / DataParse.GetDecimal(retailPrice);
                temp = Math.Round(temp, 2) * 100;
                result = temp.ToString();
            }
            return result;
        }

        private void txtVipPrice1_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void txtWholePrice1_MouseUp(object sender, MouseEventArgs e)
        {

        }

        #endregion
    }
}

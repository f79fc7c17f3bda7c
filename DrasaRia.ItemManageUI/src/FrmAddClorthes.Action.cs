/*
 * Saves a new product, with optional colour/size variants, from this entry form, and handles the
 * form's events and barcode generation. Save gives each attempt a fresh ItemId. In cloud mode it
 * calls CloudSave, which copies the form fields into the shared YunItemSpuMaster and itemlsMaster
 * objects, builds the item list and posts it. Only if that post succeeds does LocalSave run;
 * otherwise LocalSave runs alone. ClearText resets the inputs and the shared lists (list,
 * listStock, listColorSize and the colour/size group fields) between entries. Barcodes come either
 * from a local sequence with a fixed or category prefix or from a cloud service, and a category
 * change can regenerate the code and the variant self numbers.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmAddClorthes : BaseForm
    {
        /// <summary>
        /// Builds the SPU-plus-items request from the form and posts it to the cloud. It returns
        /// true only when the reply's code is "0" (compared case-insensitively). Any exception,
        /// including one from reading the controls, returns false with nothing logged.
        /// </summary>
        public bool CloudSave()
        {
            try
            {
                // A new DTO is made on each call, but YunItemSpuMaster and itemlsMaster are shared
                // fields that are overwritten field by field below.
                itemSpuAddOrEditDto = new ItemSpuAddOrEditDto();

                // The raw quantity text is kept as a string, so the colour/size branch can tell an
                // empty box from a zero.
                string itemInitStock = !string.IsNullOrEmpty(txtQty.Text.Trim()) ? txtQty.Text.Trim() : string.Empty;
                string spuName = txtSpuName.Text.Trim();
                string spuCode = txtSpuCode.Text.Trim();
                // Empty price boxes become 0 instead of being passed to DataParse.GetDecimal; the
                // same pattern is used for the retail and VIP prices.
                decimal purchasePrice = !string.IsNullOrEmpty(txtPurchasePrice.Text.Trim()) ? DataParse.GetDecimal(txtPurchasePrice.Text.Trim(), 3) : 0;
                decimal retailPrice = !string.IsNullOrEmpty(txtRetailPrice.Text.Trim()) ? DataParse.GetDecimal(txtRetailPrice.Text.Trim(), 3) : 0;
                // The unit id and the displayed unit name are both empty when nothing is selected,
                // so the two always stay paired.
                string unitid = cmbUnitId.SelectedValue != null ? cmbUnitId.SelectedValue.ToString() : string.Empty;
                string unitName = cmbUnitId.SelectedValue != null ? cmbUnitId.Text : string.Empty;
                string isPoint = "Y";
                string vip = txtVip.Text.Trim();
                decimal VipPrice = !string.IsNullOrEmpty(vip) ? DataParse.GetDecimal(vip, 3) : 0;
                // defaultCategory is set as a side effect of GetYunClothing from the selected
                // category, so the category sent here is the one current when a cloud barcode was
                // last generated.
                string category = defaultCategory;
                string pyCode = txtPyCode.Text.Trim();
                string brand = cmbBrandId.SelectedValue != null ? cmbBrandId.SelectedValue.ToString() : null;
                string status = "0";
                string splier = this.defaultVendor;
                // rbttype checked gives item type "N"; otherwise, when rbttype2 is chosen, the
                // type is "S" and colour/size is switched off by rbttype2_CheckedChanged.
                string itemtype = rbttype.Checked ? "N" : "S";
                int stup = 1;
                string Measuer = "P";
                string DeductType = "N";
                decimal wholePrice1 = DataParse.GetDecimal(txtWholePrice1.Text.Trim(), 3);

                string isColorSize = chbIsColorSize.Checked ? "Y" : "N";
                // The colour/size plan id is read only when the colour/size box is checked;
                // otherwise an empty string is sent.
                string colorSizePlan = chbIsColorSize.Checked ? cmbColorSizePlan.SelectedValue.ToString() : string.Empty;
                string ColorItemGroup = txtColorGroup.Text.Trim();
                string SizeItemGroup = txtSizeGroup.Text.Trim();
                string isPlan = "1";
                string itemSepcode = txtSelfNum.Text.Trim();
                // The SPU-level fields below are filled for every save, whether the master is new
                // or not.
                YunItemSpuMaster.initStock = DataParse.GetDecimal(itemInitStock);
                YunItemSpuMaster.spuName = spuName;
                YunItemSpuMaster.spuCode = spuCode;
                YunItemSpuMaster.purchasePrice = purchasePrice;
                YunItemSpuMaster.retailPrice = retailPrice;
                YunItemSpuMaster.unitId = unitid;
                YunItemSpuMaster.isPoint = isPoint;
                YunItemSpuMaster.vipPrice1 = VipPrice;
                YunItemSpuMaster.categoryId = category;
                YunItemSpuMaster.pyCode = pyCode;
                YunItemSpuMaster.brandId = brand;
                YunItemSpuMaster.packFactor = 0;
                YunItemSpuMaster.status = status;
                YunItemSpuMaster.vendorId = splier;
                YunItemSpuMaster.itemType = itemtype;
                YunItemSpuMaster.isStock = stup;
                YunItemSpuMaster.measureFlag = Measuer;
                YunItemSpuMaster.deductType = DeductType;
                YunItemSpuMaster.wholePrice1 = wholePrice1;

                YunItemSpuMaster.isColorSize = isColorSize;
                YunItemSpuMaster.colorSizePlan = colorSizePlan;
                YunItemSpuMaster.isEnjoyVIPPrice = isPlan;

                // The colour and size code lists and group ids come from form fields that
                // ClearText resets to empty strings.
                YunItemSpuMaster.colorCodeList = this.ColorCodeList;
                YunItemSpuMaster.colorGroupId = this.ColorGroupId;
                YunItemSpuMaster.colorNameList = ColorItemGroup;

                YunItemSpuMaster.sizeGroupId = this.SizeGroupId;
                YunItemSpuMaster.sizeCodeList = this.SizeCodeList;
                YunItemSpuMaster.sizeNameList = SizeItemGroup;
                YunItemSpuMaster.isOnlineSale = "0";
                //itemlsMaster
                itemlsMaster.spuCode = spuCode;
                itemlsMaster.itemName = spuName;
                itemlsMaster.purchasePrice = purchasePrice;
                itemlsMaster.retailPrice = retailPrice;
                // The minimum price is seeded with the retail price.
                itemlsMaster.minPrice = retailPrice;
                itemlsMaster.fullName = "";
                itemlsMaster.unitId = unitid;
                itemlsMaster.unitName = unitName;
                itemlsMaster.isPoint = isPoint;
                itemlsMaster.vipPrice1 = VipPrice;
                itemlsMaster.categoryId = category;
                itemlsMaster.pycode = pyCode;
                itemlsMaster.brandId = brand;
                itemlsMaster.packFactor = 0;
                itemlsMaster.status = status;
                itemlsMaster.vendorId = splier;
                itemlsMaster.itemType = itemtype;
                itemlsMaster.isStock = stup;
                itemlsMaster.measureFlag = Measuer;
                itemlsMaster.deductType = DeductType;
                itemlsMaster.isMultiPackage = 0;
                itemlsMaster.initStock = String.Compare(isColorSize, "N", true) == 0 && !string.IsNullOrEmpty(itemInitStock) ? DataParse.GetDecimal(itemInitStock) : 0;
                itemlsMaster.isLabelPrint = "0";
                itemlsMaster.isEnjoyVIPPrice = isPlan;
                itemlsMaster.wholePrice1 = wholePrice1;
                itemlsMaster.initStock = DataParse.GetDecimal(itemInitStock);
                itemlsMaster.isSys = 0;
                itemlsMaster.isOnlineSale = "0";
                // Ids, the store, the creator and the item rows are set only for a newly added
                // master. In any other state, whatever list already holds is what gets sent.
                if (SpuMaster.ObjectState == DataState.Added)
                {
                    // ItemId was just set to a fresh GUID by Save, so the SPU id changes on each
                    // save attempt.
                    YunItemSpuMaster.id = ItemId;
                    YunItemSpuMaster.isUpload = 0;
                    YunItemSpuMaster.storeId = StoreId;
                    YunItemSpuMaster.createdBy = StaffId;
                    YunItemSpuMaster.createdTime = SysConfig.CurrentDateTimeString;
                    itemlsMaster.storeId = StoreId;
                    itemlsMaster.createdBy = StaffId;
                    itemlsMaster.createdTime = SysConfig.CurrentDateTimeString;
                    itemlsMaster.spuId = YunItemSpuMaster.id;

                    if (string.Compare(isColorSize, "Y", true) == 0)
                    {
                        // A fresh list replaces any earlier one, so rows from a previous attempt
                        // are not sent twice.
                        list = new List<ItemlsMaster>();
                        foreach (ItemMaster item in listColorSize)
                        {
                            ItemlsMaster itemMaster = new ItemlsMaster();
                            // Each variant starts from a deep copy of itemlsMaster made by a JSON
                            // round trip. Setting the per-variant fields below therefore leaves
                            // the template and the other rows unchanged.
                            itemMaster = JsonConvert.DeserializeObject<ItemlsMaster>(JsonConvert.SerializeObject(itemlsMaster));
                            itemMaster.id = Common.Utils.GuidToStringID();
                            itemMaster.itemCode = item.ItemCode;
                            itemMaster.color = item.Color;
                            itemMaster.size = item.Size;
                            itemMaster.vipPrice1 = item.VipPrice1;
                            itemMaster.retailPrice = item.RetailPrice;
                            itemMaster.selfNum = item.SelfNum;
                            itemMaster.define1 = item.Define1;
                            itemMaster.define2 = item.Define2;

                            // A variant's stock comes from its own InitStock if positive,
                            // otherwise from the quantity box if that is positive, otherwise 0.
                            // Example: InitStock 0 with the box reading "5" gives 5; InitStock 3
                            // gives 3 whatever the box says.
                            itemMaster.initStock = item.InitStock > 0 ? item.InitStock :
                               (DataParse.GetDecimal(txtQty.Text.Trim())) > 0 && item.InitStock <= 0 ? DataParse.GetDecimal(txtQty.Text.Trim()) : 0;
                            list.Add(itemMaster);
                        }
                    }
                    else
                    {
                        // Without colour/size the product is a single item whose barcode equals
                        // the SPU code, and it is sent as the only row of a fresh list.
                        itemlsMaster.id = Common.Utils.GuidToStringID();
                        itemlsMaster.itemCode = spuCode;
                        itemlsMaster.selfNum = itemSepcode;
                        YunItemSpuMaster.selfNum = itemSepcode;
                        list = new List<ItemlsMaster>();
                        list.Add(itemlsMaster);
                    }
                }
                // The built SPU and item list are attached to the request, which is marked to
                // carry initial stock.
                itemSpuAddOrEditDto.itemSpu = YunItemSpuMaster;
                itemSpuAddOrEditDto.itemList = list;
                itemSpuAddOrEditDto.isInitStock = true;
                // The request is posted synchronously; a null Data or null code counts as failure
                // in the check below.
                var yunSaveItemSpu = HttpPostBLL.AddItemSpu(itemSpuAddOrEditDto);
                if (yunSaveItemSpu.Data != null && yunSaveItemSpu.Data.code != null && string.Compare(yunSaveItemSpu.Data.code, "0", true) == 0)
                {
                    // On success, the global ItemChange flag is raised and a business log records
                    // the operator and the barcode.
                    SysConfig.GetInstance().ItemChange = true;
                    Log.SaveLogByBusiness($"云端商品资料:编辑信息成功，操作人员：{base.StaffName},商品条码：{this.txtSpuCode.Text}");
                    return true;
                }
                else
                {

                    // On failure, an error log records the operator and the barcode before false
                    // is returned.
                    Log.SaveLogByError($"云端商品资料:编辑信息失败，操作人员：{base.StaffName},商品条码：{this.txtSpuCode.Text}");
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Chooses between the cloud-then-local and the local-only save paths, based on the store's
        /// yunVersionData setting.
        /// </summary>
        public bool Save()
        {
            // A new GUID is generated before either path runs, so CloudSave and LocalSave both see
            // the same ItemId.
            ItemId = Common.Utils.GuidToStringID();

            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                if (CloudSave())
                {
                    // In cloud mode, true is returned once CloudSave succeeds, whatever LocalSave
                    // returns; if CloudSave fails, LocalSave is never called.
                    LocalSave();
                    return true;
                }
                return false;
            }
            else
            {
                // Without the cloud, the result is simply LocalSave's result.
                if (LocalSave())
                {
                    return true;
                }

                return false;
            }

        }
        /// <summary>
        ///清空所有输入框
        /// </summary>
        public void ClearText()
        {
            // When the add button's Tag is "2" and the copy box is ticked, prices, type, quantity
            // and name are kept for the next entry.
            if (btnAdd.Tag.ToString() == "2" && chbCopy.Checked)
            {
            }
            else
            {
                this.txtRetailPrice.Text = "";
                this.txtPurchasePrice.Text = "";
                this.txtVip.Text = "";
                this.txtWholePrice1.Text = "";
                rbttype.Checked = true;
                this.txtQty.Text = "";

                //当开启商品名称复制功能的时候不清楚商品名称
                if (!chkCopyItemName.Checked)
                {
                    this.txtSpuName.Text = "";
                }
            }
            // With auto code on, a code is generated here, the box is cleared, and btnAuto is
            // clicked after the lists are reset.
            bool autoItemCode = cbAutoItemCode.Checked;
            if (autoItemCode)
            {
                bool isclothes = chbIsColorSize.Checked ? true : false;
                txtSpuCode.Text = GetClothingItemCode(isclothes);
            }
            this.txtSpuCode.Focus();
            txtSpuCode.Text = "";
            // The stock, SKU and item lists are emptied so that rows from the saved product are
            // not reused.
            listStock.Clear();
            listSKUitem.Clear();
            list.Clear();
            if (autoItemCode)
            {
                btnAuto.PerformClick();
            }
            // Unbinding the grid before clearing the colour/size lists keeps it from showing rows
            // that are being removed.
            dgvItemSku.DataSource = null;
            listItemColorSize.Clear();
            listColorSize.Clear();

            //清空尺码组和颜色组信息；
            txtSizeGroup.Text = "";
            txtColorGroup.Text = "";
            this.ListColor.Clear();
            this.ListSize.Clear();
            // The colour/size code lists and group ids go back to empty strings, which CloudSave
            // sends as they are.
            this.ColorCodeList = string.Empty;
            this.SizeCodeList = string.Empty;
            this.SizeGroupId = string.Empty;
            this.ColorGroupId = string.Empty;
            this.lblinitialAmt.Text = "0";
            this.lblinitialAmt.Visible = false;
            this.lblinitialTxt.Visible = false;
            this.txtSelfNum.Text = string.Empty;
            this.txtPyCode.Text = string.Empty;
            // The initial-amount label is reset to "0" and hidden, and isStritem is cleared.
            isStritem = false;
            if (btnAdd.Tag.ToString() == "2")
            {
                // In Tag "2" mode, an INI value of exactly "1" under POS/SNAutoCreateBarCode
                // regenerates the code, using the clothing variant when colour/size is checked.
                string isautocreatprefix = Common.INIFile.GetInstance().IniReadValue("POS", INIType.SNAutoCreateBarCode.ToString());
                if (!string.IsNullOrEmpty(isautocreatprefix) && isautocreatprefix == "1")
                {
                    this.txtSpuCode.Text = this.chbIsColorSize.Checked ? GetClothingItemCode(true) : GetClothingItemCode(false);
                }
            }
        }

        /// <summary>
        /// Appends one "I" stock-ledger row for a saved item to listStock. The StockLedgerMaster
        /// field is replaced on each call, so only listStock keeps every row.
        /// </summary>
        public void SaveStock(ItemMaster itemMaster)
        {
            StockLedgerMaster = new StockLedgerMaster();
            StockLedgerMaster.Id = Common.Utils.GuidToStringID();
            StockLedgerMaster.StoreId = StoreId;
            StockLedgerMaster.TransDate = Common.Utils.CurrentDateToString;
            StockLedgerMaster.TransTime = Common.Utils.CurrentDateTimeToString;
            StockLedgerMaster.TransType = "I";
            // The ledger quantity is the item's InitStock.
            StockLedgerMaster.Qty = DataParse.GetDecimal(itemMaster.InitStock);
            StockLedgerMaster.IsUpload = 0;
            StockLedgerMaster.ItemId = itemMaster.Id;
            StockLedgerMaster.ItemCode = itemMaster.ItemCode;
            StockLedgerMaster.CreatedBy = StaffId;
            StockLedgerMaster.CreatedTime = SysConfig.CurrentDateTimeString;
            StockLedgerMaster.BrandName = itemMaster.BrandName;
            // The item name gets the colour and size appended; for example "Tee" with Red and M
            // becomes "Tee(Red-M)".
            string s = String.Format("({0}-{1})", itemMaster.Color, itemMaster.Size);
            StockLedgerMaster.ItemName = itemMaster.ItemName + s;
            StockLedgerMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            StockLedgerMaster.UnitName = itemMaster.UnitName;
            StockLedgerMaster.CateName = itemMaster.CateName;
            StockLedgerMaster.ItemSalesPrice = itemMaster.RetailPrice;
            StockLedgerMaster.ItemCostPrice = itemMaster.PurchasePrice;
            listStock.Add(StockLedgerMaster);
        }

        #region 事件
        /// <summary>
        /// Opens the add-unit dialog; on OK the unit list is reloaded and the new unit is selected
        /// by name.
        /// </summary>
        private void btnAddUnit_Click(object sender, EventArgs e)
        {
            FrmAddUnit frm = new FrmAddUnit();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)//更新单位
            {
                UnitDate();
                this.cmbUnitId.Text = frm.ChoiseUnidName;
            }
        }

        /// <summary>
        /// Opens the add-category dialog; on OK the category combo is rebuilt from scratch.
        /// </summary>
        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            Form frmShowSubCate = new FrmAddCategory();
            frmShowSubCate.StartPosition = FormStartPosition.CenterParent;
            frmShowSubCate.ShowDialog();
            if (frmShowSubCate.DialogResult == DialogResult.OK)
            {
                // The DataSource is cleared before Items.Clear because WinForms does not allow
                // Items to be changed while a data source is bound; CategoryDate then reloads the
                // combo.
                listOldCategory.Clear();
                cmbCategoryId.DataSource = null;
                cmbCategoryId.Refresh();
                cmbCategoryId.Items.Clear();
                CategoryDate();
            }
        }

        /// <summary>
        ///快捷键
        /// </summary>
        private void FrmAddClorthes_KeyDown(object sender, KeyEventArgs e)
        {
            //关闭
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form, F1 triggers Add and F2 triggers Save through the
                // buttons' click handlers.
                this.Close();
            }
            //新增
            if (e.KeyCode == Keys.F1)
            {
                btnAdd.PerformClick();
            }
            //保存
            if (e.KeyCode == Keys.F2)
            {
                btnOK.PerformClick();
            }
        }

        private void FrmAddClorthes_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) moves focus to the next control in tab order, wrapping around,
            // instead of being typed.
            if (e.KeyChar == (char)13)
            {
                base.SelectNextControl(base.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Retail price changes are copied to the VIP and wholesale boxes and to every grid row, so
        /// all variants keep the same price until they are edited.
        /// </summary>
        private void txtRetailPrice_TextChanged(object sender, EventArgs e)
        {
            this.txtVip.Text = txtRetailPrice.Text;
            this.txtWholePrice1.Text = txtRetailPrice.Text;
            for (int i = 0; i < dgvItemSku.Rows.Count; i++)
            {
                dgvItemSku.Rows[i].Cells["RetailPrice"].Value = txtRetailPrice.Text.Trim();
                // txtVip was just set to the retail text, so both grid columns receive the same
                // value.
                dgvItemSku.Rows[i].Cells["VipPrice1"].Value = txtVip.Text.Trim();
            }
        }


        private void txtSpuCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII digits, letters, backspace (8), hyphen (45), the range 64–123 (which adds
            // characters such as '@', '_' and '{'), and Ctrl+C (3) and Ctrl+V (22) reach the
            // barcode box. All other keys are swallowed.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 97 && e.KeyChar <= 122)
                || e.KeyChar == 8 || e.KeyChar == 45 || (e.KeyChar >= 64 && e.KeyChar <= 123) || e.KeyChar == 3 || e.KeyChar == 22)
            {
                e.Handled = false;
                return;
            }
            else
            {
                e.Handled = true;
            }

        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Releases mouse capture and sends a message to the form's own handle, so the window
            // handles the press on the title label.
            ReleaseCapture();
            SendMessage(this.Handle, 0xa1, 0x02, 0);
        }

        private void txtSpuCode_Leave(object sender, EventArgs e)
        {
            // Variants are generated only when both the colour group and the size group are filled
            // in.
            if (!string.IsNullOrEmpty(txtColorGroup.Text.Trim()) && !string.IsNullOrEmpty(txtSizeGroup.Text.Trim()))
            {
                produceColorSize();
            }
        }

        /// <summary>
        /// 生成颜色尺码
        /// </summary>
        private void cmbColorSizePlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A plan change regenerates the variants under the same condition as leaving the
            // barcode box.
            if (!string.IsNullOrEmpty(txtColorGroup.Text.Trim()) && !string.IsNullOrEmpty(txtSizeGroup.Text.Trim()))
            {
                produceColorSize();
            }
        }

        private void rbttype2_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing the second item type turns off colour/size entirely, disabling its controls
            // and emptying the groups, the grid and the colour/size lists.
            if (rbttype2.Checked)
            {
                //清空颜色和尺码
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
        #endregion

        #region 生成条码
        /// <summary>
        /// 生成本地服装条码
        /// </summary>
        /// <returns></returns>
        private string GetLocalClothing()
        {
            //是否启用 自动生成条码
            string isEnable = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
            //自动生成条码长度
            string itemCodeLength = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeLength;
            //生成条码递增方式
            string itemCodeStep = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStep;
            //生成条码开始值
            string itemCodeStartNum = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStartNum;
            //生成条码前缀编码类型
            string itemCodePrefix = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix;
            //生成条码前缀编码值
            string itemCodePrefixVal = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefixVal;
            //生成的条码
            string CodeNum = "";
            //例子：8112 当前设置条码长度为5 最大条码值=8111->最大条码值截取除前缀位数=>8111->所需生成的条码=9111
            //最大商品条码
            string MaxItemCode = "";
            //所需生成的条码长度
            if (itemCodePrefix == "self")//固定前缀
            {
                // The serial width is the configured length minus the prefix length. Example:
                // length 6 with prefix "80" leaves 4 digits.
                int len = DataParse.GetInt(itemCodeLength);
                int CodePrefixLen = itemCodePrefixVal.Length;
                int Num = len - CodePrefixLen;
                //获取最大商品条码
                MaxItemCode = ItemCommealBLL.GetInstance().GetLocalClothingByMaxCode(StoreId, itemCodeLength, itemCodePrefixVal);
                // With no stored code, the start value is left-padded; start "1" becomes "0001",
                // then "800001".
                if (MaxItemCode == "" || MaxItemCode == null)//说明是第一次生成商品条码
                {
                    CodeNum = itemCodeStartNum;
                    CodeNum = CodeNum.PadLeft(Num, '0');
                    CodeNum = itemCodePrefixVal + CodeNum;
                    return CodeNum;
                }
                long nextCode = 0;
                //说明存储数据库的商品条码大于开始值
                if (DataParse.GetInt64(MaxItemCode.Substring(itemCodePrefixVal.Length)) >= DataParse.GetInt64(itemCodeStartNum))
                {
                    nextCode = DataParse.GetInt64(MaxItemCode.Substring(itemCodePrefixVal.Length)) + DataParse.GetInt64(itemCodeStep);
                    // PadLeft never shortens, so a serial wider than the slot gives a code longer
                    // than the configured length.
                    CodeNum = nextCode.ToString().PadLeft(Num, '0');
                    CodeNum = itemCodePrefixVal + CodeNum;
                }
                else
                {
                    // A stored maximum below the start value is ignored, and numbering restarts at
                    // the start value.
                    CodeNum = itemCodeStartNum;
                    CodeNum = CodeNum.PadLeft(Num, '0');
                    CodeNum = itemCodePrefixVal + CodeNum;
                }
                return CodeNum;
            }
            if (itemCodePrefix == "cate")//分类前缀
            {
                // With no category selected the id is empty and no category code is looked up.
                string categoryId = Convert.ToString(cmbCategoryId.SelectedValue);
                string cateCode = "";
                if (!string.IsNullOrEmpty(categoryId))
                {
                    cateCode = CategoryBLL.getInstance().GetLocalCateCode(categoryId);
                }
                // Only the first two characters of the category code are used as the prefix; for
                // example "1053" becomes "10".
                if (cateCode.Length > 2)
                {
                    cateCode = cateCode.Substring(0, 2);
                }
                // Without a local category code, the user is told and an empty barcode is
                // returned.
                if (string.IsNullOrEmpty(cateCode))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }
                MaxItemCode = ItemCommealBLL.GetInstance().GetLocalClothingByMaxCode(StoreId, itemCodeLength, cateCode);
                int length = DataParse.GetInt(itemCodeLength);
                int CodeLength = cateCode.Length;
                // The category variant uses the same width rule as the fixed prefix, with the
                // two-character category prefix in place of the fixed one.
                int serialLength = length - CodeLength;
                if (MaxItemCode == "" || MaxItemCode == null)
                {
                    CodeNum = itemCodeStartNum;
                    CodeNum = CodeNum.PadLeft(serialLength, '0');
                    CodeNum = cateCode + CodeNum;
                    return CodeNum;
                }
                long tmpNum = 0;
                if (DataParse.GetInt64(MaxItemCode.Substring(cateCode.Length)) >= DataParse.GetInt64(itemCodeStartNum))
                {
                    tmpNum = DataParse.GetInt64(MaxItemCode.Substring(cateCode.Length));
                    long intCodeStartNum = DataParse.GetInt64(itemCodeStartNum);
                    if (tmpNum >= intCodeStartNum)
                    {
                        tmpNum = tmpNum + DataParse.GetInt64(itemCodeStep);
                        CodeNum = tmpNum.ToString().PadLeft(serialLength, '0');
                    }
                    else
                    {
                        CodeNum = intCodeStartNum.ToString().PadLeft(serialLength, '0');
                    }
                    CodeNum = cateCode + CodeNum;
                }
                else
                {
                    CodeNum = itemCodeStartNum;
                    CodeNum = CodeNum.PadLeft(serialLength, '0');
                    CodeNum = cateCode + CodeNum;
                }
                return CodeNum;
            }
            // Any other prefix type returns an empty code.
            return CodeNum;
        }

        /// <summary>
        /// 生成云端服装条码
        /// </summary>
        /// <returns></returns>
        private string GetYunClothing()
        {
            try
            {
                // The selected category is read first and its id is stored in defaultCategory,
                // which CloudSave later sends.
                CategoryMaster category = cmbCategoryId.Items.Count <= 0 ? null : (CategoryMaster)cmbCategoryId.SelectedItem;
                this.defaultCategory = category != null ? category.Id : string.Empty;
                string categoryName = cmbCategoryId.Text;
                string cateId = "";
                if (!string.IsNullOrEmpty(categoryName))
                {
                    cateId = category.Id;
                }
                ResultModel<ResultComDataBinDing> resultModel = new ResultModel<ResultComDataBinDing>();
                // The cloud call runs inside a modal waiting form; any message that form reports
                // is logged, shown, and yields an empty code.
                FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args)
                {
                    resultModel = ItemCommealBLL.GetInstance().GetYunClothingCode(StoreId, cateId);
                }, 300, "正在生成商品条码,请稍后...", false, true);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    Log.SaveLogByBusiness(frm.Message);
                    DrasaRiaMessageBox.ShowMsg(frm.Message, "提示");
                    return "";
                }
                if (!resultModel.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("生成商品条码失败");
                    return "";
                }
                // The reply's data string is parsed as JSON, and its itemCode property is the
                // result; a parse or lookup error ends in the catch below.
                JObject jo = JObject.Parse(resultModel.Data.data);
                return jo["itemCode"].ToString();
            }
            catch (Exception)
            {
                DrasaRiaMessageBox.ShowMsg("生成商品条码失败");
                return string.Empty;
            }
        }

        /// <summary>
        /// 商品分类修改-根据服装设置中的前缀类型生成商品条码
        /// </summary>
        private void cmbCategoryId_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Runs only when a barcode configuration is loaded.
            if (SysConfig.GetInstance().G_ItemCodeConfig != null)
            {
                // If auto codes are enabled with a category prefix, a category change regenerates
                // the barcode and the variants.
                if (SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting == "1" && string.Compare(SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix, "cate", true) == 0)
                {
                    bool isclothes = chbIsColorSize.Checked ? true : false;
                    txtSpuCode.Text = GetClothingItemCode(isclothes);

                    //颜色尺寸
                    produceColorSize();
                }

                // If self numbers use a category prefix, every existing variant gets a new self
                // number and the grid is rebound.
                if (intSelfNumEnable == "1" && string.Compare(SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix, "cate", true) == 0 && listColorSize != null && listColorSize.Count > 0)
                {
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
        /// Holds an ItemMaster for the form; nothing shown here reads or writes it.
        /// </summary>
        public ItemMaster ItemMaster { get; set; }

        /// <summary>
        /// 马上推送分店
        /// </summary>
        public void MianPushItem()
        {
            // Pushes the item-related local tables, including stock ledger, categories and units,
            // only when the store system code is set and the store runs the full version.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.FullVersion)
            {
                List<string> syncTables = new List<string>() { "POS_Item", "POS_ItemSpu", "POS_ItemCommeal", "POS_ItemImage", "POS_ItemMultiCode"
                    , "POS_Brand", "POS_Category", "POS_Unit", "POS_Specs", "POS_SpecsGroup", "POS_SpecsGroupRef", "POS_StockLedger" };//需要同步的本地表
                // The listed local tables are handed to DataSwap for upload.
                DataSwap.GetInstance().UploadCustData(syncTables);
            }
        }

    }
}

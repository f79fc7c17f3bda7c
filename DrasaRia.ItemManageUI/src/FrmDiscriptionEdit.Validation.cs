/*
 * Implements the field checks and screen handlers for the item edit form. Verify runs a fixed
 * sequence of checks, from local text fields to database lookups, and stops at the first failure
 * with a message. Some warnings ask for confirmation instead of blocking. The item-type radio
 * buttons switch the screen between package mode (btnOption.Tag "1") and combo-detail mode (Tag
 * "2"). btnOption_Click fills the shared ItemCommealList, listItem and listCopy from the dialog it
 * opens. Bind shows ItemCommealList in dgvItem with deleted rows filtered out, and the grid
 * handlers index into that filtered list.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace DrasaRia.ItemManageUI
{
    public partial class FrmDiscriptionEdit : BaseForm
    {
        /// <summary>
        /// Returns true only when every check passes. Each failing check shows one message and
        /// returns false at once, so the user only sees the first problem. Some checks also move
        /// focus to the offending box. Confirmation prompts let the user accept a warning;
        /// answering anything but Yes counts as failure. The database lookups near the end run only
        /// after all local field checks succeed.
        /// </summary>
        public bool Verify()
        {
            if (string.IsNullOrEmpty(this.txtCode.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("商品条码不允许为空");
                this.txtCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.txtItemName.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("商品名称不允许为空");
                this.txtItemName.Focus();
                return false;
            }

            // decTemp is reused by every parse below, and each TryParse overwrites it. A range
            // check therefore always looks at the value parsed just before it.
            decimal decTemp = 0.00M;
            string strCostPriceData = this.txtPurchasePrice.Text.Trim();

            // decimal.TryParse fails on an empty string, so the purchase price is effectively
            // required. For example "12.5" passes, while "" or "abc" is rejected. Negative values
            // pass here and are only confirmed later by the negative-price prompt.
            if (!decimal.TryParse(strCostPriceData, out decTemp))
            {
                DrasaRiaMessageBox.ShowMsg("参考进价格式错误");
                this.txtPurchasePrice.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(strCostPriceData))
            {
                // The upper bound is the literal 10000000000: a value of exactly 10000000000
                // passes, and 10000000000.01 is rejected.
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("参考进价不能大于100万");
                    this.txtPurchasePrice.Focus();
                    return false;
                }
            }

            string strRetailPriceData = this.txtRetailPrice.Text.Trim();
            if (!decimal.TryParse(strRetailPriceData, out decTemp))
            {
                DrasaRiaMessageBox.ShowMsg("销售价格式错误");
                this.txtRetailPrice.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(strRetailPriceData))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("销售价不能大于100万");
                    this.txtRetailPrice.Focus();
                    return false;
                }
            }
            string strWholePrice1Data = this.txtWholePrice1.Text.Trim();
            if (!decimal.TryParse(strWholePrice1Data, out decTemp))
            {
                DrasaRiaMessageBox.ShowMsg("批发价格式错误");
                this.txtWholePrice1.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(strWholePrice1Data))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("批发价不能大于100万");
                    this.txtWholePrice1.Focus();
                    return false;
                }
            }
            string strWholePrice2Data = this.txtWholePrice2.Text.Trim();
            // Unlike wholesale price 1, wholesale prices 2 to 5 reject negatives right away as a
            // format error, so they never reach the later negative-price confirmation.
            if (!decimal.TryParse(strWholePrice2Data, out decTemp) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("批发价2格式错误");
                this.txtWholePrice2.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(strWholePrice2Data))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("批发价2不能大于100万");
                    this.txtWholePrice2.Focus();
                    return false;
                }
            }
            string strWholePrice3Data = this.txtWholePrice3.Text.Trim();
            if (!decimal.TryParse(strWholePrice3Data, out decTemp) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("批发价3格式错误");
                this.txtWholePrice3.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(strWholePrice3Data))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("批发价3不能大于100万");
                    this.txtWholePrice3.Focus();
                    return false;
                }
            }
            string strWholePrice4Data = this.txtWholePrice4.Text.Trim();
            if (!decimal.TryParse(strWholePrice4Data, out decTemp) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("批发价4格式错误");
                this.txtWholePrice4.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(strWholePrice4Data))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("批发价4不能大于100万");
                    this.txtWholePrice4.Focus();
                    return false;
                }
            }
            string strWholePrice5Data = this.txtWholePrice5.Text.Trim();
            if (!decimal.TryParse(strWholePrice5Data, out decTemp) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("批发价5格式错误");
                this.txtWholePrice5.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(strWholePrice5Data))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("批发价5不能大于100万");
                    this.txtWholePrice5.Focus();
                    return false;
                }
            }

            string strQuantityData = this.txtQty.Text.Trim();
            // This is a character count on the trimmed text, including any sign or decimal point.
            // "1234.567" (8 characters) passes, and "12345.678" (9) fails. Whether the value is
            // numeric is checked further down.
            if (!string.IsNullOrEmpty(strQuantityData) && strQuantityData.Length > 8)
            {
                DrasaRiaMessageBox.ShowMsg("初始库存长度不能超过8位");
                return false;
            }
            string strMinStockData = this.txtMinStock.Text.Trim();
            if (!string.IsNullOrEmpty(strMinStockData) && strMinStockData.Length > 8)
            {
                DrasaRiaMessageBox.ShowMsg("最小库存长度不能超过8位");
                return false;
            }
            string strSelfNumData = this.txtSelfNum.Text.Trim();
            if (!string.IsNullOrEmpty(strSelfNumData) && strSelfNumData.Length > 30)
            {
                DrasaRiaMessageBox.ShowMsg("货号长度不能超过30位");
                return false;
            }
            if (!string.IsNullOrEmpty(strSelfNumData))
            {
                // Utils.Islegal decides which item-number characters are allowed. The check runs
                // only when the item number is non-empty, so a blank item number is accepted.
                if (!Utils.Islegal(strSelfNumData))
                {
                    DrasaRiaMessageBox.ShowMsg("商品货号格式错误");
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(this.txtMaxStock.Text.Trim()) && this.txtMaxStock.Text.Trim().Length > 8)
            {
                DrasaRiaMessageBox.ShowMsg("最大库存长度不能超过8位");
                return false;
            }

            // The three stock fields may be left empty. When filled, they must parse as decimals,
            // and the messages identify initial, minimum and maximum stock in that order. The
            // parse reads the untrimmed Text, and decimal.TryParse tolerates surrounding spaces.
            if ((!string.IsNullOrEmpty(this.txtQty.Text.Trim()) && !decimal.TryParse(this.txtQty.Text, out decTemp)) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("初始库存数量格式错误");
                return false;
            }
            if ((!string.IsNullOrEmpty(this.txtMinStock.Text.Trim()) && !decimal.TryParse(this.txtMinStock.Text, out decTemp)) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("最小库存数量格式错误");
                return false;
            }
            if ((!string.IsNullOrEmpty(this.txtMaxStock.Text.Trim()) && !decimal.TryParse(this.txtMaxStock.Text, out decTemp)) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("最大库存数量格式错误");
                return false;
            }
            // Both sides go through DataParse.GetDecimal. For example a minimum of 10 against a
            // maximum of 5 is rejected, while 5 against 10 passes.
            if (DataParse.GetDecimal(this.txtMinStock.Text.Trim()) > DataParse.GetDecimal(this.txtMaxStock.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("最小库存不能大于最大库存");
                return false;
            }

            string strVipData = this.txtVipPrice1.Text.Trim();
            // Member price 1 is required like the other prices, but negatives are not rejected
            // here. It is one of the four prices covered by the negative-price prompt below. None
            // of the member-price checks move focus.
            if (!decimal.TryParse(strVipData, out decTemp))
            {
                DrasaRiaMessageBox.ShowMsg("会员价格式错误");
                return false;
            }
            if (!string.IsNullOrEmpty(strVipData))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("会员价不能大于100万");
                    return false;
                }
            }

            string strVipData2 = this.txtVipPrice2.Text.Trim();
            if (!decimal.TryParse(strVipData2, out decTemp) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("会员价2格式错误");
                return false;
            }
            if (!string.IsNullOrEmpty(strVipData2))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("会员价2不能大于100万");
                    return false;
                }
            }

            string strVipData3 = this.txtVipPrice3.Text.Trim();
            if (!decimal.TryParse(strVipData3, out decTemp) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("会员价3格式错误");
                return false;
            }
            if (!string.IsNullOrEmpty(strVipData3))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("会员价3不能大于100万");
                    return false;
                }
            }
            string strMinPrice = this.txtMinPrice.Text.Trim();
            // txtMinPrice follows the same rule as prices 2 to 5: it is required, must be
            // non-negative and must not exceed 10000000000. Its messages label it the online-store
            // price.
            if (!decimal.TryParse(strMinPrice, out decTemp) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("网店售价格式错误");
                return false;
            }
            if (!string.IsNullOrEmpty(strMinPrice))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("网店售价不能大于100万");
                    return false;
                }
            }
            string strVipData4 = this.txtVipPrice4.Text.Trim();
            if (!decimal.TryParse(strVipData4, out decTemp) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("会员价4格式错误");
                return false;
            }
            if (!string.IsNullOrEmpty(strVipData4))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("会员价4不能大于100万");
                    return false;
                }
            }
            string strVipData5 = this.txtVipPrice5.Text.Trim();
            if (!decimal.TryParse(strVipData5, out decTemp) || decTemp < 0)
            {
                DrasaRiaMessageBox.ShowMsg("会员价5格式错误");
                return false;
            }
            if (!string.IsNullOrEmpty(strVipData5))
            {
                if (decTemp > 10000000000)
                {
                    DrasaRiaMessageBox.ShowMsg("会员价5不能大于100万");
                    return false;
                }
            }

           
            // Column index 5 of each dgvItem row must hold a non-null, non-negative decimal. Zero
            // passes this loop, although the cell-validating handler rejects 0 when a cell is
            // edited.
            for (int i = 0; i < dgvItem.RowCount; i++)
            {
                if (dgvItem.RowCount > 0)
                {
                    if (dgvItem.Rows[i].Cells[5].Value == null || !decimal.TryParse(dgvItem.Rows[i].Cells[5].Value.ToString(), out decTemp) || decTemp < 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("数量格式错误");
                        return false;
                    }
                }
            }
           
            // Only these four prices can still be negative at this point, because every other
            // price has already rejected negatives. One confirmation covers all four.
            if (DataParse.GetDecimal(this.txtPurchasePrice.Text.Trim()) < 0 || DataParse.GetDecimal(this.txtRetailPrice.Text.Trim()) < 0 || DataParse.GetDecimal(this.txtVipPrice1.Text.Trim()) < 0 || DataParse.GetDecimal(this.txtWholePrice1.Text.Trim()) < 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("参考进价、销售价、会员价和批发价其中一种价格为负数是否确认","确认")!=DialogResult.Yes)
                {
                    return false;
                }
            }
            // A warning rather than a block: a purchase price of 8 against a retail price of 5
            // asks for confirmation and returns focus to the purchase price if declined.
            if (DataParse.GetDecimal(this.txtPurchasePrice.Text.Trim()) > DataParse.GetDecimal(this.txtRetailPrice.Text.Trim()))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("参考进价大于销售价是否确认", "确认") != DialogResult.Yes)
                {
                    this.txtPurchasePrice.Focus();
                    return false;
                }
            }
            if (DataParse.GetDecimal(this.txtRetailPrice.Text.Trim()) == 0 )
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("销售价为0是否继续确认", "确认") != DialogResult.Yes)
                {
                    this.txtRetailPrice.Focus();
                    return false;
                }
            }

            int temp = 0;
            // The point value is checked only when comIsPoint's value is "Y". An empty point value
            // is accepted.
            if (this.comIsPoint.SelectedValue.ToString() =="Y")
            {
                if (!string.IsNullOrEmpty(this.txtPointValue.Text.Trim()))
                {
                    if (!int.TryParse(this.txtPointValue.Text.Trim(), out temp) || temp < 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入大于或等于0的整数积分值");
                        return false;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtPointValue.Text.Trim()))
                {
                    // The length is measured on the untrimmed text, so "123456" passes and
                    // "1234567" fails.
                    if (this.txtPointValue.Text.Length > 6)
                    {
                        DrasaRiaMessageBox.ShowMsg("积分值的长度不能超过6位");
                        return false;
                    }
                }             
            }
            
            // decimal.Parse cannot throw here, since both trimmed texts already passed TryParse
            // above. For example member price 12 against retail price 10 is rejected outright,
            // with no confirmation.
            if (decimal.Parse(this.txtVipPrice1.Text.Trim()) > decimal.Parse(this.txtRetailPrice.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("会员价不能大于销售价");
                return false;
            }
            // The validity days must parse as a decimal, so an empty box is rejected.
            if (!decimal.TryParse(this.txtValidityDays.Text.Trim(), out decTemp) || this.txtValidityDays.Text == null)
            {
                DrasaRiaMessageBox.ShowMsg("有效天数格式错误");
                return false;
            }

            // New items need a barcode that does not already exist: any row returned by the
            // barcode lookup blocks the save. When rbnMeasureFlag2 is checked, the wegth counter
            // is also incremented before returning.
            if (ItemMaster.ObjectState == DataState.Add)
            {
                ResultModel<List<ItemMaster>> info = ItemBLL.getInstance().GetResultMoudleS(this.txtCode.Text, 1000, 1);
                if (info != null && info.Data.Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("商品条码已存在");
                    if (rbnMeasureFlag2.Checked)
                    {
                        wegth ++;
                    }

                    return false;
                }
                // Only exact matches of the trimmed name count, filtered from the lookup result. A
                // duplicate name only asks for confirmation and never blocks on its own.
                List<ItemMaster> list = ItemBLL.getInstance().GetResultMoudle(txtItemName.Text.Trim(), string.Empty, string.Empty, 1000,1).Data.FindAll(p => p.ItemName == txtItemName.Text.Trim());
                if (list != null && list.Count > 0)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("商品名称相同是否继续保存", "确认") != DialogResult.Yes)
                    {
                        this.txtItemName.Focus();
                        return false;
                    }
                }
            }
            else
            {
                string Code = this.txtCode.Text.Trim();

                
                // When editing, the prompt appears only if the first exact-name match has a
                // different barcode. Renaming item "A" to a name it already has finds itself as
                // list[0] and does not prompt.
                List<ItemMaster> list = ItemBLL.getInstance().GetResultMoudle(txtItemName.Text.Trim(), string.Empty, string.Empty,1000,1).Data.FindAll(p => p.ItemName == txtItemName.Text.Trim());
                if (list != null && list.Count > 0)
                {
                    if (Code != list[0].ItemCode)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("商品名称相同是否继续保存", "确认") != DialogResult.Yes)
                        {
                            this.txtItemName.Focus();
                            return false;
                        }
                    }
                       
                }                
            }

            // These checks run only for an existing item whose type text changed (compared
            // case-insensitively). Three blocking checks run in order: stock must be zero, no
            // combo record may exist, and no multi-code rows may exist.
            if (ItemMaster.ObjectState == DataState.Modify && string.Compare(OldItemType, NewItemType, true) != 0)
            {
                //修改的商品类型和原商品类型不一样

                //1、商品类型为‘套餐/组合类’，库存必须是0无数量不允许修改。
                //2、并且商品类型为‘套餐/组合类’，必须没有套餐明细
                string ItemCommealOldItemQty = ItemBLL.getInstance().GetItemStock(this.txtCode.Text.Trim());
                ItemCommealMaster commeal = new ItemCommealMaster();
                commeal = ItemCommealBLL.GetInstance().GetItemCommeal(ItemMaster.Id);
                if (DataParse.GetDecimal(ItemCommealOldItemQty) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("商品库存不为0，不允许修改该商品类型");
                    return false;
                }
                
                if (commeal!=null)
                {
                    DrasaRiaMessageBox.ShowMsg("该商品存在组合明细，先删除明细才允许修改商品类型");
                    return false;
                }
                // This overwrites the shared ItemMultiCodeList with a fresh query. On a conflict,
                // MultiBind is called before returning so the current multi-code rows are shown.
                ItemMultiCodeList = ItemMultiCodeBLL.GetInstance().ItemMultiCode(ItemMaster.Id);
                if (ItemMultiCodeList != null && ItemMultiCodeList.Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("该商品是多码商品，先删除明细才允许修改商品类型");
                    MultiBind();
                    return false;
                }

            }
            int t = 0;
            // The NumericUpDown value is a decimal turned into text. "15" parses, but text with a
            // fractional part such as "15.5" fails int.TryParse and is reported as not an integer.
            if (!int.TryParse(this.numericUpDown1.Value.ToString(), out t))
            {
                DrasaRiaMessageBox.ShowMsg("排序序号必须是整数.", this.Text);
                this.numericUpDown1.Focus();
                return false;
            }
            // The accepted range is −99999999 to 99999999 inclusive, so 100000000 is rejected.
            if (Math.Abs(t) > 99999999)
            {
                DrasaRiaMessageBox.ShowMsg("排序序号取值范围-99999999--99999999之间", this.Text);
                this.numericUpDown1.Focus();
                return false;
            }

            return true;
        }

        #region "条码生成"
        /// <summary>
        /// Generates a barcode only while adding a new item. For an existing item the button does
        /// nothing, so the stored barcode is kept.
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e)
        {
            if (ItemMaster.ObjectState == DataState.Add)
            {
                this.txtCode.Text = GenerateItemCode();
                this.txtItemName.Focus();
            }


        }
        #endregion
        /// <summary>
        /// Values "S" and "Y" show the point box and reset it to "0", so any value typed earlier is
        /// lost on each change. Any other value hides the box and empties it.
        /// </summary>
        private void clbIsPoint_CheckedChanged(object sender, EventArgs e)
        {
            if (this.comIsPoint.SelectedValue.ToString() == "S" || this.comIsPoint.SelectedValue.ToString() == "Y")
            {
                this.lblPointValue.Visible = true;
                this.txtPointValue.Visible = true;
                this.txtPointValue.Text = "0";
            }
            else
            {
                this.lblPointValue.Visible = false;
                this.txtPointValue.Visible = false;
                this.txtPointValue.Text = "";
            }
        }
        /// <summary>
        /// Barcode generation can run twice for a new item: once when SysINIData.FreeCode is "1",
        /// and again after Bind when the POS INI entry is "1". The later value wins. The lists are
        /// created before Bind, while ItemCommealList is not created here, which is why Bind checks
        /// it for null.
        /// </summary>
        private void FrmDiscriptionEdit_Load(object sender, EventArgs e)
        {
            if (ItemMaster.ObjectState == DataState.Add)
            {
                if (SysConfig.GetInstance().SysINIData.FreeCode == "1")
                {
                    this.txtCode.Text = GenerateItemCode();
                }

            }
            dgvCodes.BorderStyle = BorderStyle.Fixed3D;
            dgvItem.BorderStyle = BorderStyle.Fixed3D;
            listCopy = new List<ItemCopyMaster>();
            listItem = new List<ItemMaster>();
            StockList= new List<StockLedgerMaster>();

            TextBoxTool.SetWatermark(txtChooineCode, "请输入条码或扫条码");

            Bind();
            if (ItemMaster.ObjectState == DataState.Add)
            {

                // The INI key is INIType.LousPan's name under section "POS". Only an exact value
                // of "1" triggers generation.
                string POS = INIFile.GetInstance().IniReadValue("POS", INIType.LousPan.ToString());
                if (!string.IsNullOrEmpty(POS) && POS == "1")
                {
                    this.txtCode.Text = GenerateItemCode();
                }
            }
            this.txtCode.Focus();
        }

        private void btncall_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// btnOption.Tag is set by the item-type radio handlers. "2" opens the combo item chooser,
        /// seeded with the code typed in txtChooineCode, and anything else opens the package
        /// dialog. In both branches nothing changes unless the dialog returns OK.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            if (btnOption.Tag.ToString() == "2")
            {
                FrmChooseItem add = new FrmChooseItem("G",this.txtChooineCode.Text);
                add.StartPosition = FormStartPosition.CenterParent;
                add.TopMost = true;
                add.ShowDialog();
                if (add.DialogResult == System.Windows.Forms.DialogResult.OK)
                {

                    List<ItemMaster> result = add.ReturnItemList;
                    if (result != null && result.Count > 0)
                    {
                        // Selected items are handed to Add together with the shared
                        // ItemCommealList, then shown through ChioseBind.
                        Add(result, ItemCommealList);
                        ChioseBind(result);
                    }
                }
            }
            else
            {
                // The package dialog is given the current barcode, name and listItem, so a name
                // must exist first.
                if (string.IsNullOrEmpty(txtItemName.Text.Trim()))
                {
                    DrasaRiaMessageBox.ShowMsg("请先输入商品名称,才允许设置其他包装价格");
                    return;
                }
                FrmPackag add = new FrmPackag(this.txtCode.Text.Trim(),this.txtItemName.Text.Trim(), listItem);
                add.StartPosition = FormStartPosition.CenterParent;
                add.TopMost = true;
                add.ShowDialog();
                if (add.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // On OK, listCopy and ItemCommealList are rebuilt from scratch from the
                    // dialog's list, which also replaces listItem. Each returned item becomes one
                    // ItemCommealMaster linked to this item's barcode and name.
                    listCopy.Clear();
                    ItemCommealList.Clear();
                    List<ItemMaster> result = add.listItem;
                    if (result != null && result.Count > 0)
                    {
                        listItem = result;
                        foreach (var item in result  )
                        {
                            ItemCommealMaster itemCommeal = new ItemCommealMaster();

                            itemCommeal.ItemCode = this.txtCode.Text.Trim();
                            itemCommeal.ItemName = this.txtItemName.Text.Trim();
                            // The retail price comes from ItemMaster.RetailPrice, not from
                            // txtRetailPrice.
                            itemCommeal.RetailPrice = ItemMaster.RetailPrice;
                            itemCommeal.ItemQty = DataParse.GetDecimal(item.Qty);

                            itemCommeal.PackagingCode = item.ItemCode;
                            // The ItemCode field ends up holding the code of the last item in the
                            // loop.
                            ItemCode = item.ItemCode;
                            // The row Id depends on the item's state. New rows get a fresh id plus
                            // creator and creation time. Deleted rows reuse item.Pid and clear
                            // IsMultiPackage on both objects. Any other state reuses item.Pid.
                            if (item.ObjectState == DataState.Add)
                            {
                                itemCommeal.Id = Utils.GuidToStringID();
                                itemCommeal.CreatedBy = StaffId;
                                itemCommeal.CreatedTime = SysConfig.CurrentDateTimeString;
                            }
                            else if(item.ObjectState == DataState.Delete)
                            {
                                itemCommeal.Id = item.Pid;
                                itemCommeal.IsMultiPackage = 0;
                                item.IsMultiPackage = 0;
                            }
                            else
                            {
                                itemCommeal.Id = item.Pid;
                            }
                            itemCommeal.ObjectState = item.ObjectState;
                            itemCommeal.PackagingId = item.Id;
                            itemCommeal.StoreId = StoreId;
                            itemCommeal.PItemId = item.Id;
                            IsMultiPackage = 1;
                            ItemCommealList.Add(itemCommeal);
                            ItemCopyMaster = new ItemCopyMaster();
                            ItemCopyMaster.DeductType = "N";
                            // The JSON round trip copies each item into an ItemCopyMaster,
                            // transferring whichever properties share names. The result is a
                            // separate object from item.
                            ItemCopyMaster = JsonConvert.DeserializeObject<ItemCopyMaster>(JsonConvert.SerializeObject(item));
                            listCopy.Add(ItemCopyMaster);
                            
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Binds only the rows not marked Delete, as a new filtered list. Row indexes in dgvItem
        /// therefore refer to that filtered list, not to ItemCommealList.
        /// </summary>
        public void Bind()
        {
            if (ItemCommealList != null)
            {
                 this.itemCommealMasterBindingSource.DataSource = ItemCommealList.FindAll(p =>  p.ObjectState != DataState.Delete);
            }
        }
        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (string.Compare(dgvItem.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
                {
                    // The cast holds because Bind assigns the FindAll result, which is a List.
                    // e.RowIndex indexes that filtered list.
                    List<ItemCommealMaster> info = (List<ItemCommealMaster>)itemCommealMasterBindingSource.DataSource;
                    if (info != null)
                    {
                        ItemCommealMaster master = info[e.RowIndex];

                        // A row added in this session is taken out of ItemCommealList entirely.
                        // Any other row stays in the list marked Delete, so the save can remove
                        // it. Either way, Bind then hides it from the grid.
                        if (master != null && master.ObjectState == DataState.Add)
                        {
                            ItemCommealList.Remove(master);
                            master.ObjectState = DataState.Modify;
                        }
                        else
                        {
                            master.ObjectState = DataState.Delete;
                        }
                        Bind();
                    }
                }
            }
        }
        private void rbnItemType2_CheckedChanged(object sender, EventArgs e)
        {


            // Combo mode shows the detail grid and code box, disables the stock flag and forces
            // rbnMeasureFlag on, with rbnMeasureFlag4 cleared and hidden.
            if (this.rbnItemType2.Checked)
            {
                btnOption.Visible = true;
                dgvItem.Visible = true;
                this.txtChooineCode.Visible = true;
                this.btnOption.Text = "设置套餐明细";
                btnOption.Tag = "2";
                chkIsStock.Enabled = false;
                rbnMeasureFlag4.Visible = false;
                lblstates.Visible = false;
                rbnMeasureFlag4.Checked = false;
                rbnMeasureFlag.Checked = true;
            }
            else
            {
                btnOption.Visible = false;
                dgvItem.Visible = false;
                this.txtChooineCode.Visible = false;
                rbnMeasureFlag4.Visible = true;
                lblstates.Visible = true;
            }

            // This runs after either branch and can hide rbnMeasureFlag4 again. With no store
            // system code or no API user id, that option stays hidden whatever the item type.
            if (SysConfig.GetInstance().StoreSysCodeIsNull || string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {

                rbnMeasureFlag4.Visible = false;
                lblstates.Visible = false;

            }
        }

        private void rbnItemType1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbnItemType1.Checked)
            {
                if (SysConfig.GetInstance().StoreSysCodeIsNull || string.IsNullOrEmpty(APICommonData.GetInstance().userId))
                {

                    rbnMeasureFlag4.Visible = false;
                    lblstates.Visible = false;

                }

                // Initial stock is editable only for a new item. Maximum and minimum stock are
                // editable whenever this type is checked.
                if (ItemMaster.ObjectState == DataState.Add)
                {
                    this.lblInitStock.Enabled = true;
                    this.txtQty.Enabled = true;
                }
                this.lblMaxStock.Enabled = true;
                this.txtMaxStock.Enabled = true;
                this.lblMinStock.Enabled = true;
                this.txtMinStock.Enabled = true;
                dgvItem.Visible = false;
                this.txtChooineCode.Visible = false;
                this.btnOption.Text = "设置大包装商品";
                btnOption.Visible = true;
                btnOption.Tag = "1";
                chkIsStock.Enabled = true;
                btnAdd.Enabled = true;
            }
            else
            {
                // Leaving this type clears and disables the stock fields, so Verify's empty-field
                // branches apply to them.
                this.txtQty.Text = string.Empty;
                this.txtMaxStock.Text = string.Empty;
                this.txtMinStock.Text = string.Empty;

                this.lblInitStock.Enabled = false;
                this.txtQty.Enabled = false;
                this.lblMaxStock.Enabled = false;
                this.txtMaxStock.Enabled = false;
                this.lblMinStock.Enabled = false;
                this.txtMinStock.Enabled = false;
                btnOption.Visible = false;
                dgvItem.Visible = false;
                this.txtChooineCode.Visible = false;
                btnAdd.Enabled = false;
                txtBarcode.Text = string.Empty;
                // For a new item, the combo and multi-code lists are emptied in place and the
                // count label is reset to "0".
                if (ItemMaster.ObjectState == DataState.Add)
                {
                    ItemCommealList.Clear();
                    ItemMultiCodeList.Clear();
                    dgvCodes.DataSource = ItemCommealList;
                    lblNumber.Text = "0";
                }
                chkIsStock.Enabled = false;
            }
        }

        private void txtPointValue_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any exception inside this handler is caught and ignored, so it cannot surface from grid
        /// editing. Before validating, the handler switches the input language to the installed
        /// layout whose name is "中文(简体) - 美式键盘", if one exists.
        /// </summary>
        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                {
                    if (language.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = language;
                        break;
                    }
                }
                // Header cells have index −1 and are skipped. The row is looked up in the filtered
                // binding list, as in the cell-click handler.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    List<ItemCommealMaster> list = (List<ItemCommealMaster>)this.itemCommealMasterBindingSource.DataSource;
                    ItemCommealMaster item = list[e.RowIndex];

                    DataGridView dataGridView = (DataGridView)sender;
                    dataGridView.Rows[e.RowIndex].ErrorText = "";
                    // Only the "OlditemQty" column is validated. An empty value or one that does
                    // not parse after DataParse.ToDBC cancels the edit, which keeps the user in
                    // the cell.
                    if (string.Compare(dataGridView.Columns[e.ColumnIndex].Name, "OlditemQty", true) == 0)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("请输入套餐数量"), "套餐数量");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            string sText = e.FormattedValue.ToString();
                            decimal decTemp = new decimal();
                            if (!decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out decTemp))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]套餐数量是无效数量.", sText), "套餐数量");
                                e.Cancel = true;
                                return;

                            }
                            // Zero is rejected here, but negative quantities pass. Verify's row
                            // loop catches them later.
                            if (decTemp == 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]套餐数量必须大于0.", sText), "套餐数量");
                                e.Cancel = true;
                                return;

                            }
                            // The cell is rewritten with the parsed decimal of the ToDBC-converted
                            // text, so the grid holds a numeric value rather than the typed
                            // string.
                            dgvItem.Rows[e.RowIndex].Cells["OlditemQty"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void txtItemName_Leave(object sender, EventArgs e)
        {
            // Recomputed every time the name box loses focus, which overwrites anything typed into
            // txtPYCode.
            this.txtPYCode.Text = Utils.GetFirstSpell(txtItemName.Text.Trim());
        }

        private void txtChooineCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return in the code box runs search.
            if (e.KeyCode==Keys.Return)
            {
                search();
            }
        }
    }
}

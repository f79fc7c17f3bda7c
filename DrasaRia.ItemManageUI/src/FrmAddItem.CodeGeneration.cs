/*
 * Backs the add/edit item form with item-code generation, lookup-combo filtering, price-change
 * logging and the package/composite item grid. A new code comes either from the cloud service
 * behind a waiting dialog or from the local database. Locally, the highest existing code with the
 * same prefix is read and the configured step is added to its numeric tail. UpdateShown switches
 * the form into edit mode and resets the shared state objects. The search box, the grid handlers,
 * dgvBind and Add all work on the shared lstItems list, which dgvBind renumbers and rebinds to
 * dgvItem after every change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.CustManage.BLL;
using Newtonsoft.Json.Linq;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 新增商品设置主面板,右下角保存促销和商品基本信息保存，切换编辑模式的保存促销
    /// </summary>
    public partial class FrmAddItem : BaseForm
    {
        #region 商品编码

        /// <summary>
        /// 生成云端条码
        /// </summary>
        /// <returns></returns>
        private string GetYunCodeNoWeight()
        {
            string strStoreId = base.StoreId;
            string cateId = cmbCategoryId.Text;
            if(!string.IsNullOrEmpty(cateId))
            {
                cateId = defaultCate;
            }
            // rm starts as an empty result so that it is never null after the dialog closes, even
            // if the background call assigns nothing.
            ResultModel<ResultComDataBinDing> rm = new ResultModel<ResultComDataBinDing>();
            // FrmWaiting runs the delegate while showing a modal wait message; the number passed
            // with it is a parameter of that dialog, and any error it reports comes back through
            // its Message property.
            FrmWaiting frmWaiting = new FrmWaiting((o, a) =>
            {
                rm = ItemCommealBLL.GetInstance().GetYunCodeNoWeight(strStoreId, cateId);
            }, 300, "正在生成商品条码,请稍后...");
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // A non-empty Message means the background call failed: it is logged, shown to the
            // user, and the method returns an empty code.
            if(!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRia.TLog.Log.SaveLogByBusiness(frmWaiting.Message);
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
                return "";
            }
            // The wait dialog's two timers and the dialog itself are disposed and their references
            // cleared, then a full collection and finalizer pass run before the result is read.
            frmWaiting._Timer.Dispose();
            frmWaiting._Timer = null;
            frmWaiting.timer1.Dispose();
            frmWaiting.timer1 = null;
            frmWaiting.Dispose();
            frmWaiting = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);
            // A call that completed but reports IsSuccess false also yields an empty code, after a
            // message.
            if(!rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("生成商品条码失败");
                return "";
            }
            //创建JObject对象
            var data = rm.Data.data;
            var json = JObject.Parse(data);
            //获得名为itemCode的子对象
            var childJArr = json["itemCode"];
            return childJArr.ToString();
        }


        /// <summary>
        /// Builds the next item code from the local database using the item-code settings in
        /// SysConfig. ItemCodePrefix selects one of three schemes: "self" uses the configured
        /// prefix text, "cate" uses the category code of defaultCate, and any other value is used
        /// as a DateTime format string. Each scheme fills the remaining length with a zero-padded
        /// number. That number is either the start number or the highest existing code's tail plus
        /// the step.
        /// </summary>
        private string GetLocalCodeNoWeight()
        {
            //是否启用
            string isUsedSetting = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
            //商品编码长度
            string itemCodeLength = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeLength;
            //商品编码递增
            string itemCodeStep = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStep;
            //商品编码起始数
            string itemCodeStartNum = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStartNum;
            //商品编码前缀
            string itemCodePrefix = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix;
            //商品编码前缀值
            string itemCodePrefixVal = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefixVal;
            // newCode is built as prefix + left-zero-padded number, where the pad width is
            // ItemCodeLength minus the prefix length.
            string newCode = "";

            string maxCode = "";
            if(itemCodePrefix == "self")
            {
                // Worked example for the self scheme: length "8", prefix "12", start "1", step "1"
                // gives a width of 6, so an empty table yields "12" + "000001" = "12000001".
                int itemLength = DataParse.GetInt(itemCodeLength);

                #region 局域网非称重取商品最大号

                int selflength = itemCodePrefixVal.Length;
                int codelength = itemLength - selflength;
                // The highest existing code of the configured length that starts with the prefix;
                // null or empty means no such code exists yet.
                maxCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(base.StoreId, itemCodeLength, itemCodePrefixVal);
                if(maxCode == "" || maxCode == null)
                {
                    newCode = itemCodeStartNum;
                    newCode = newCode.PadLeft(codelength, '0');
                    newCode = itemCodePrefixVal + newCode;
                    return newCode;
                }
                long maxnum = 0;

                // With no prefix text, the whole highest code is treated as the number: "000045"
                // plus step 1 gives 46, padded to "000046".
                if(itemCodePrefixVal == "")
                {
                    maxnum = DataParse.GetInt64(maxCode) + DataParse.GetInt64(itemCodeStep);
                    newCode = maxnum.ToString().PadLeft(codelength, '0');
                    newCode = itemCodePrefixVal + newCode;
                }
                else
                {

                    // The tail after the prefix is compared with the start number, so raising the
                    // start number in settings jumps past lower existing codes. Example: max
                    // "12000045" has tail 45; 45 >= 1, so the result is 46, giving "12000046".
                    if(DataParse.GetInt64(maxCode.Substring(itemCodePrefixVal.Length)) >= DataParse.GetInt64(itemCodeStartNum))
                    {
                        maxnum = DataParse.GetInt64(maxCode.Substring(itemCodePrefixVal.Length)) + DataParse.GetInt64(itemCodeStep);
                        // PadLeft only widens, so a number with more digits than the width is kept
                        // whole and the code grows past the configured length.
                        newCode = maxnum.ToString().PadLeft(codelength, '0');
                        newCode = itemCodePrefixVal + newCode;
                    }
                    else
                    {
                        // When every existing tail is below the start number, numbering restarts
                        // at the start number, padded to the width.
                        newCode = itemCodeStartNum;
                        newCode = newCode.PadLeft(codelength, '0');
                        newCode = itemCodePrefixVal + newCode;
                    }
                }

                return newCode;
                #endregion
            }
            else
                if(itemCodePrefix == "cate")
                {
                    #region 局域网非称重取商品最大号
                    // The cate scheme always uses defaultCate, not the combo's text, to find the
                    // category.
                    string curCateId = defaultCate;
                    string curCateCode = "";
                    if(!string.IsNullOrEmpty(curCateId))
                    {
                        curCateCode = CategoryBLL.getInstance().GetLocalCateCode(curCateId);
                    }
                    // Only the first two characters of the category code are used as the prefix;
                    // for example, "0305" becomes "03".
                    if(curCateCode.Length > 2)
                    {
                        curCateCode = curCateCode.Substring(0, 2);
                    }
                    // No local category code means no prefix can be built, so the user is told and
                    // an empty code is returned.
                    if(string.IsNullOrEmpty(curCateCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                        return "";
                    }

                    // The lookup searches for the two-character category prefix, so the width is
                    // ItemCodeLength minus 2 whenever the category code was two or more characters
                    // long.
                    maxCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(base.StoreId, itemCodeLength, curCateCode);
                    int itemlen = DataParse.GetInt(itemCodeLength);
                    int selflen = curCateCode.Length;
                    int codelen = itemlen - selflen;
                    if(maxCode == "" || maxCode == null)
                    {
                        newCode = itemCodeStartNum;
                        newCode = newCode.PadLeft(codelen, '0');
                        newCode = curCateCode + newCode;
                        return newCode;
                    }
                    long maxnum1 = 0;
                    // Same rule as the self scheme: the number continues from the highest tail
                    // when that tail is at least the start number, and otherwise restarts at the
                    // start number.
                    if(DataParse.GetInt64(maxCode.Substring(curCateCode.Length)) >= DataParse.GetInt64(itemCodeStartNum))
                    {
                        maxnum1 = DataParse.GetInt64(maxCode.Substring(curCateCode.Length));
                        long minitemCodeStartNum = DataParse.GetInt64(itemCodeStartNum);
                        if(maxnum1 >= minitemCodeStartNum)
                        {
                            maxnum1 += DataParse.GetInt64(itemCodeStep);
                            newCode = maxnum1.ToString().PadLeft(codelen, '0');
                        }
                        else
                        {
                            newCode = minitemCodeStartNum.ToString().PadLeft(codelen, '0');
                        }
                        newCode = curCateCode + newCode;
                    }
                    else
                    {
                        newCode = itemCodeStartNum;
                        newCode = newCode.PadLeft(codelen, '0');
                        newCode = curCateCode + newCode;
                    }




                    return newCode;

                    #endregion
                }
                else
                {
                    #region 局域网非称重取商品最大号

                    // Any other prefix setting is passed to DateTime.ToString as a format, so a
                    // value such as "yyMMdd" gives a six-character date prefix; with length 13,
                    // the number width is 7.
                    int itemlens = DataParse.GetInt(itemCodeLength);
                    string curTime = DateTime.Now.ToString(itemCodePrefix);
                    int LeftCount = curTime.Length;
                    int codelens = itemlens - LeftCount;
                    maxCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(base.StoreId, itemCodeLength, curTime);
                    if(maxCode == "" || maxCode == null)
                    {
                        // For the first code of a date prefix, a start number longer than the
                        // width is cut to its leading digits, for example "12345678" becomes
                        // "1234567" at width 7. Otherwise it is zero-padded.
                        if(codelens < itemCodeStartNum.Length)
                        {
                            newCode = itemCodeStartNum.Substring(0, codelens);
                        }
                        else
                        {
                            newCode = itemCodeStartNum.PadLeft(codelens, '0');
                        }
                        newCode = curTime + newCode;
                        return newCode;
                    }
                    else
                    {
                        long maxnum2 = 0;
                        // An empty formatted prefix means the whole highest code is the number, as
                        // in the self scheme.
                        if(curTime == "")
                        {
                            maxnum2 = DataParse.GetInt64(maxCode) + DataParse.GetInt64(itemCodeStep);
                            newCode = maxnum2.ToString().PadLeft(codelens, '0');
                            newCode = curTime + newCode;
                        }
                        else
                        {

                            // The tail after the date prefix is continued with the step when it is
                            // at least the start number, and restarts at the start number
                            // otherwise. Because each new date gives a new prefix, numbering
                            // begins again every day.
                            if(DataParse.GetInt64(maxCode.Substring(curTime.Length)) >= DataParse.GetInt64(itemCodeStartNum))
                            {
                                maxnum2 = DataParse.GetInt64(maxCode.Substring(curTime.Length)) + DataParse.GetInt64(itemCodeStep);
                                newCode = maxnum2.ToString().PadLeft(codelens, '0');
                                newCode = curTime + newCode;
                            }
                            else
                            {
                                newCode = itemCodeStartNum;
                                newCode = newCode.PadLeft(codelens, '0');
                                newCode = curTime + newCode;
                            }
                        }

                        return newCode;
                    }

                    #endregion
                }
        }
        #endregion



        /// <summary>
        /// 根据分类条码获取对应的商品
        /// </summary>
        private void cmbCategoryId_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //判断是否启用自定义商品编码
            if(ItemMaster.ObjectState == DataState.New)
            {
                // Codes are regenerated on a category change only for items still in the New
                // state, and only when code generation is enabled ("1") and uses the category
                // scheme. The prefix comparison ignores case, so "CATE" also matches.
                if(SysConfig.GetInstance().G_ItemCodeConfig != null && SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting == "1")
                {
                    if(string.Compare(SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix, "cate", true) == 0)
                    {
                        txtItemCode.Text = this.GenerateItemCode();
                    }
                }
                // The self-number setting is checked separately, so either field, both or neither
                // can be regenerated by one category change.
                if(SysConfig.GetInstance().G_SelfNumConfig != null && SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting == "1")
                {
                    if(string.Compare(SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix, "cate", true) == 0)
                    {
                        txtSelfNum.Text = this.GenerateItemSelfNum();
                    }
                }
            }
        }

        private void clbIsPoint_CheckedChanged(object sender, EventArgs e)
        {

        }
        public void MianPushItem()
        {
            // Uploads only when a store system code is configured and the store runs the ONLINE
            // version.
            if(!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if(SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.ONLINE)
                {
                    // The table names passed to DataSwap select what is uploaded: items, SPUs,
                    // combo items, brands, categories, images, units and the stock ledger.
                    var listTableName = new List<string>() { "POS_Item", "POS_ItemSpu", "POS_ItemCommeal", "POS_Brand", "POS_Category", "POS_ItemImage", "POS_Unit", "POS_StockLedger" };
                    DataSwap.GetInstance().UploadCustData(listTableName);
                }
            }
        }

        /// <summary>
        /// 品牌文本框变化时，从新筛选
        /// </summary>
        private void cmbBrandId_TextUpdate(object sender, EventArgs e)
        {
            // Passes the combo and the two brand lists to VendorComm.BrandsFind, then resets the
            // cursor to the default arrow.
            VendorComm.BrandsFind(this.cmbBrandId, listNewBrands, listOldBrands);
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// 供应商文本框变化时，从新筛选
        /// </summary>
        private void cmbVender_TextUpdate(object sender, EventArgs e)
        {
            // Same filtering pattern as the brand combo, using the vendor lists listNew and
            // listOnit.
            VendorComm.VendorFind(this.cmbVender, listNew, listOnit);
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// 鼠标抬起时，全选内容
        /// </summary>
        private void txtPurchasePrice_MouseUp(object sender, MouseEventArgs e)
        {
            // The Enter handler selects the text, but the click that focuses the box then places
            // the caret when the mouse is released. Selecting again on MouseUp while focused keeps
            // the whole value selected for overtyping.
            if(this.txtPurchasePrice.Focused)
            {
                this.txtPurchasePrice.SelectAll();
            }
        }
        /// <summary>
        /// 鼠标抬起时，全选内容
        /// </summary>
        private void txtRetailPrice_MouseUp(object sender, MouseEventArgs e)
        {
            if(this.txtRetailPrice.Focused)
            {
                this.txtRetailPrice.SelectAll();
            }
        }
        /// <summary>
        /// 单击新增供应商按钮，打开新增供应商窗口
        /// </summary>
        private void btnAddvedor_Click(object sender, EventArgs e)
        {

            // Staff flagged NotShowVender cannot open the vendor form at all.
            if(SysConfig.GetInstance().G_LoginStaff.NotShowVender)
            {
                DrasaRiaMessageBox.ShowMsg("当前登陆账户无权限！");
                return;
            }
            using(FrmAddVendor frmAddVender = new FrmAddVendor())
            {
                frmAddVender.StartPosition = FormStartPosition.CenterParent;

                frmAddVender.TopMost = true;
                frmAddVender.ShowDialog();
                // After a vendor is saved, the cached list and the combo are emptied and
                // VendorDate reloads them. DataSource is set to null before Items.Clear because
                // WinForms does not allow the Items collection of a data-bound combo to be
                // changed.
                if(frmAddVender.DialogResult == DialogResult.OK)
                {
                    listOnit.Clear();
                    cmbVender.DataSource = null;
                    cmbVender.Refresh();
                    cmbVender.Items.Clear();
                    VendorDate();
                }
            }
        }

        /// <summary>
        /// 点击更多选项
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            // Unchanged is the state UpdateShown sets for editing an existing item. In that case
            // the item type radios, the composite search box and the grid are disabled or hidden
            // and the quantity is cleared before the More panel opens.
            if(this.ItemMaster.ObjectState == DataState.Unchanged)
            {
                btnSet.Visible = false;
                rbnItemType.Enabled = false;
                rbnItemType2.Enabled = false;
                rbnItemType3.Enabled = false;
                this.tButton43.Enabled = false;
                tButton47.Visible = false;
                txtselectCode.Visible = false;
                dgvItem.Visible = false;
                dgvItem.DataSource = null;
                dgvItem.Refresh();
                this.txtQty.Text = string.Empty;
                txtQty.Enabled = false;
                btnAddPack.Visible = false;
                pnlMore.Visible = true;
                panel4.Visible = false;
                btnMore.BackColor = System.Drawing.ColorTranslator.FromHtml("#0099cb");  //#0099cb
                btnMore.ForeColor = Color.White;
                btnInfo.BackColor = System.Drawing.ColorTranslator.FromHtml("#EFEFEF");
                btnInfo.ForeColor = System.Drawing.Color.Black;
                txtselectCode.Focus();
            }
            else
            {
                // New items only switch panels, so the package/composite controls stay as the item
                // type radios left them.
                pnlMore.Visible = true;
                panel4.Visible = false;
                btnMore.BackColor = System.Drawing.ColorTranslator.FromHtml("#0099cb");  //#0099cb
                btnMore.ForeColor = Color.White;
                btnInfo.BackColor = System.Drawing.ColorTranslator.FromHtml("#EFEFEF");
                btnInfo.ForeColor = System.Drawing.Color.Black;
                txtselectCode.Focus();
            }

        }

        /// <summary>
        /// 第二页选项
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            // Shows the basic-info page by hiding pnlMore and swapping the highlight colours of
            // the two tab buttons.
            pnlMore.Visible = false;
            btnInfo.BackColor = System.Drawing.ColorTranslator.FromHtml("#0099cb");
            btnInfo.ForeColor = Color.White;
            btnMore.BackColor = System.Drawing.ColorTranslator.FromHtml("#EFEFEF");
            btnMore.ForeColor = System.Drawing.Color.Black;

        }


        /// <summary>
        /// 保存时，将修改前（原参考进货价，原销售价，原会员价1，原批发价1）与修改后进行比对，有变化记录日志
        /// </summary>
        public void Log()
        {
            // Each comparison is textual on the trimmed box text, so "10" against an old value of
            // "10.00" counts as a change and is logged. One log entry is written per changed
            // price, naming the staff member and the item code.
            if(string.Compare(txtPurchasePrice.Text.Trim(), this.OldPurchasePrice) != 0)
            {
                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品资料:操作人员：{0},把商品{1}原进货参考价{2}修改成{3}", base.StaffName, this.txtItemCode.Text.Trim(), this.OldPurchasePrice, txtPurchasePrice.Text.Trim()));
            }
            if(string.Compare(txtRetailPrice.Text.Trim(), this.OldRetailPrice) != 0)
            {
                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品资料:操作人员：{0},把商品{1}原销售价{2}修改成{3}", base.StaffName, this.txtItemCode.Text.Trim(), this.OldRetailPrice, txtRetailPrice.Text.Trim()));
            }
            if(string.Compare(txtVip.Text.Trim(), this.OldVipPrice) != 0)
            {
                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品资料:操作人员：{0},把商品{1}原会员价1{2}修改成{3}", base.StaffName, this.txtItemCode.Text.Trim(), this.OldVipPrice, txtVip.Text.Trim()));
            }
            if(string.Compare(txtWholePrice1.Text.Trim(), this.OldWholePrice1) != 0)
            {
                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品资料:操作人员：{0},把商品{1}原批发价1{2}修改成{3}", base.StaffName, this.txtItemCode.Text.Trim(), this.OldWholePrice1, txtWholePrice1.Text.Trim()));
            }
        }

        /// <summary>
        /// 单击新增品牌按钮，打开新增品牌窗口
        /// </summary>
        private void btnAddBrand_Click(object sender, EventArgs e)
        {
            using(FrmAddBrand frmAddBrand = new FrmAddBrand())
            {
                frmAddBrand.StartPosition = FormStartPosition.CenterParent;
                frmAddBrand.TopMost = true;
                frmAddBrand.ShowDialog();
                // Same reload pattern as the vendor dialog: the cached brand list and combo are
                // cleared, with DataSource nulled first, and then BrandDate rebuilds them.
                if(frmAddBrand.DialogResult == DialogResult.OK)
                {
                    listOldBrands.Clear();
                    cmbBrandId.DataSource = null;
                    cmbBrandId.Refresh();
                    cmbBrandId.Items.Clear();
                    BrandDate();
                }
            }
        }

        #region 单位相关
        /// <summary>
        /// 单位文本框变化时，从新筛选
        /// </summary>
        private void cmbUnitId_TextUpdate(object sender, EventArgs e)
        {
            // Passes the unit combo and the two unit lists to VendorComm.UnitsFind, then resets
            // the cursor.
            VendorComm.UnitsFind(this.cmbUnitId, this.listNewUnit, listOldUnit);
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        #region 价格选框相关
        //参考进价输入框获取焦点时，全选内容
        private void txtPurchasePrice_Enter(object sender, EventArgs e)
        {
            this.txtPurchasePrice.SelectAll();
        }
        //零售价输入框获取焦点时，全选内容
        private void txtRetailPrice_Enter(object sender, EventArgs e)
        {
            this.txtRetailPrice.SelectAll();
        }
        //会员价输入框获取焦点时，全选内容
        private void txtVip_Enter(object sender, EventArgs e)
        {
            this.txtVip.SelectAll();
        }
        //批发价输入框获取焦点时，全选内容
        private void txtWholePrice1_Enter(object sender, EventArgs e)
        {
            this.txtWholePrice1.SelectAll();
        }
        /// <summary>
        /// 鼠标抬起时，全选会员价
        /// </summary>
        private void txtVip_MouseUp(object sender, MouseEventArgs e)
        {
            if(this.txtVip.Focused)
            {
                this.txtVip.SelectAll();
            }
        }
        /// <summary>
        /// 鼠标抬起时，全选内容
        /// </summary>
        private void txtWholePrice1_MouseUp(object sender, MouseEventArgs e)
        {
            if(this.txtWholePrice1.Focused)
            {
                this.txtWholePrice1.SelectAll();
            }
        }

        /// <summary>
        /// 商品积分 选择事件
        /// </summary>
        private void comIsPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "S" and "Y" show the point value box with different unit labels; any other value
            // hides it. Every branch resets the value to "0", so switching modes discards a value
            // already typed.
            if(this.comIsPoint.SelectedValue.ToString() == "S")
            {
                this.lblPointValue.Text = "元/分";
                this.lblPointValue.Visible = true;
                this.txtPointValue.Visible = true;
                this.txtPointValue.Text = "0";
            }
            else if(this.comIsPoint.SelectedValue.ToString() == "Y")
            {
                this.lblPointValue.Text = "分";
                this.lblPointValue.Visible = true;
                this.txtPointValue.Visible = true;
                this.txtPointValue.Text = "0";
            }
            else
            {
                this.lblPointValue.Visible = false;
                this.txtPointValue.Visible = false;
                this.txtPointValue.Text = "0";
            }
        }

        /// <summary>
        /// 积分倍数限制
        /// </summary>
        private void txtPointValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering applies only in "S" mode; in other modes any key is accepted. KeyChar
            // 8 is backspace, which the length and decimal rules let through.
            if(this.comIsPoint.SelectedValue.ToString() == "S")
            {
                string strNum = this.txtPointValue.Text.Trim();
                //如果第一位是点 
                if(string.IsNullOrEmpty(strNum) && e.KeyChar == '.')
                {
                    e.Handled = true;
                    return;
                }
                //如果已经有小数点
                else if(!string.IsNullOrEmpty(strNum) && e.KeyChar == '.' && strNum.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
                else if(!string.IsNullOrEmpty(strNum) && strNum.Length >= 8 && e.KeyChar != 8)
                {
                    e.Handled = true;
                    return;
                }
                else if(strNum.Contains(".") && e.KeyChar != 8)
                {
                    string afterStr = strNum.Substring(strNum.LastIndexOf('.') + 1);
                    if(afterStr != null && afterStr.Length > 1)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    // Without a point in the text, only digits, backspace and a point pass.
                    if(e.KeyChar < '0' || e.KeyChar > '9')
                    {
                        if(e.KeyChar != 8 && e.KeyChar != '.')
                        {
                            e.Handled = true;
                        }
                        return;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 数据显示
        /// </summary>
        public void UpdateShown(ItemMaster item)
        {
            lblTitle.Text = "编辑商品信息";
            // IsSyncMain keeps the "add" title even though the form is loaded from an existing
            // item.
            if(IsSyncMain)
            {
                lblTitle.Text = "新增商品信息";
            }
            btnOK.Text = "保存F2";
            //初始化变量
            ItemMaster = new ItemMaster();
            itemlsMaster = new API.ItemlsMaster();
            ItemCommealMaster = new List<ItemCommealMaster>();
            ItemMaster.ObjectState = DataState.Unchanged;
            StockLedgerMaster = new StockLedgerMaster();
            listStock = new List<StockLedgerMaster>();
            Itemes = new API.Itemes();
            ItemCopyMaster = new List<ItemCopyMaster>();
            Item_ItemCommealMaster = new ItemCommealCommMaster();
            // Item_ItemCommealMaster.ItemCopyMaster is given the same list object as the
            // ItemCopyMaster field, so entries added through either reference appear in both.
            Item_ItemCommealMaster.ItemCopyMaster = ItemCopyMaster;
            label9.Text = "*条码称计重商品长度必须5位并以0开头";

            //图片为默认没有
            InImage();

            //加载数据
            UnitDate();
            // The unit, brand, vendor and category combos are loaded before ItemReturnData fills
            // the form from the item.
            BrandDate();
            VendorDate();
            CategoryDate();

            lblTitle.ForeColor = Color.White;
            this.BackColor = Color.White;
            panel1.BackColor = Color.White;
            ptbItemName.BackColor = Color.White;
            btnClose.ForeColor = System.Drawing.Color.Black;
            ItemReturnData(item);

            // In edit mode the copy options are hidden and the quantity box is disabled; isAddOpt
            // is cleared.
            chbCopy.Visible = false;
            chkCopyItemName.Visible = false;
            txtQty.Enabled = false;
            this.isAddOpt = false;
            isRetailYunEditOpt = true;//这里设置修改零售价走云
            chb.Checked = false;
            //防止打印标签
            chb.Enabled = false;


            SetDisplayCloumn();//显示可修改字段
        }

        private void pictureBox12_Click(object sender, EventArgs e)
        {
            // Toggles panel4; each time it is shown it is resized to 271 by 538.
            if(panel4.Visible)
            {
                panel4.Visible = false;
            }
            else
            {
                panel4.Visible = true;
                panel4.Width = 271;
                panel4.Height = 538;
            }
        }


        #region 云端新增组合，参加复合商品
        public void getCloubItmes()
        {
            var listReturnItems = new List<API.FormulaList>();
            string strItemCode = txtselectCode.Text.Trim();
            // Flags for the cloud query: "1" in optOtherPackFlag when the first item type radio is
            // checked, and "1" in isGroupFlag when the third is checked; otherwise empty.
            string optOtherPackFlag = rbnItemType.Checked ? "1" : string.Empty;
            string isGroupFlag = rbnItemType3.Checked ? "1" : string.Empty;

            ReturnFormulaMaster returnItemMaster = new ReturnFormulaMaster();
            var frmWaiting = new FrmWaiting((objYun, args) =>
            {
                // Requests page 1 with up to 10 records matching the typed code for this store;
                // only Data is kept, so it stays null if the call returns no data.
                returnItemMaster = HttpPostBLL.GetcolubposItems(1, 10, strItemCode, base.StoreId, string.Empty, optOtherPackFlag, isGroupFlag).Data;
            }, 20, "正在获取商品信息，请稍后...", true, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            if(!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
            }
            frmWaiting._Timer.Dispose();
            frmWaiting._Timer = null;
            frmWaiting.timer1.Dispose();
            frmWaiting.timer1 = null;
            frmWaiting.Dispose();
            frmWaiting = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);
            // Zero records shows a message and leaves listReturnItems empty, so neither branch
            // below runs and only the search box is cleared.
            if(returnItemMaster != null && returnItemMaster.records != null && returnItemMaster.records.Count > 0)
            {
                listReturnItems = returnItemMaster.records;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("未获取到商品信息,请先确认该商品是否存在或是否为普通商品");
            }
            // A single match is mapped into a new ItemMaster with a fresh Pid and quantity 1,
            // unless an entry with the same item code is already in lstItems; the grid is rebound
            // either way.
            if(listReturnItems != null && listReturnItems.Count == 1)
            {
                API.FormulaList itemEntity = listReturnItems[0];
                List<ItemMaster> listItem = lstItems.FindAll(p => p.ItemCode == itemEntity.itemCode);
                if(listItem == null || listItem.Count <= 0)
                {
                    ItemMaster item = new ItemMaster();
                    item.Pid = Utils.GuidToStringID();
                    item.Id = itemEntity.id;
                    item.ItemCode = itemEntity.itemCode;
                    item.ItemName = itemEntity.itemName;
                    item.UnitName = itemEntity.unitName;

                    item.PurchasePrice = DataParse.GetDecimal(itemEntity.purchasePrice);
                    item.RetailPrice = DataParse.GetDecimal(itemEntity.retailPrice);
                    item.WholePrice1 = DataParse.GetDecimal(itemEntity.wholePrice1);
                    item.UnitId = itemEntity.unitId;
                    item.Qty = 1.00M;

                    lstItems.Add(item);
                }

                dgvBind(lstItems);
            }
            else if(listReturnItems != null && listReturnItems.Count > 1)
            {
                string isStockFlag = rbnItemType.Checked ? "1" : string.Empty;
                string nameOrCode = txtselectCode.Text.Trim();
                // Several matches open the chooser; its stock flag is taken only from the first
                // item type radio, and the typed text is passed as the search term.
                using(FrmAddItemChoose choose = new FrmAddItemChoose(isStockFlag, nameOrCode, string.Empty))
                {
                    choose.StartPosition = FormStartPosition.CenterParent;
                    choose.ShowDialog();
                    if(choose.DialogResult == DialogResult.OK)
                    {
                        var listAddItem = choose.ReturnItemList;
                        if(listAddItem != null && listAddItem.Count > 0)
                        {
                            // Add first drops chosen items whose code is already listed, then each
                            // remaining item gets a new Pid and quantity 1 before it is appended.
                            Add(listAddItem, lstItems);
                            foreach(ItemMaster item in listAddItem)
                            {
                                item.Pid = Utils.GuidToStringID();
                                item.Qty = 1.00M;
                                lstItems.Add(item);
                            }
                            dgvBind(lstItems);
                        }
                    }
                }
            }
            // The search box is cleared after every lookup, whatever the outcome.
            txtselectCode.Text = string.Empty;
        }
        #endregion

        #region 局域网新增商品
        public void getlocalItems()
        {
            decimal dQty = 1;
            var listItems = new List<ItemMaster>();
            var returnItemMater =  new ResultModel<List<ItemMaster>>();
            string nameOrCode = txtselectCode.Text.Trim();
            string type = rbnItemType.Checked ? "1" : string.Empty;
            string itemCode = txtItemCode.Text.Trim();
            var frmWaiting = new FrmWaiting((objYun, args) =>
            {
                // In package mode the current item code is passed to the query as well as the
                // search text; otherwise that filter is left empty.
                if(string.Compare(type, "1", true) == 0)
                {
                    returnItemMater = ItemBLL.getInstance().GetItemResultMoudle(nameOrCode, "G", "No", itemCode, string.Empty, string.Empty, 3, 1);//获取quantity大于0的商品信息
                }
                else
                {
                    returnItemMater = ItemBLL.getInstance().GetItemResultMoudle(nameOrCode, "G", "No", string.Empty, string.Empty, string.Empty, 3, 1);//获取quantity大于0的商品信息
                }
            }, 20, "正在获取商品信息，请稍后...", true, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            if(!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
            }
            frmWaiting._Timer.Dispose();
            frmWaiting._Timer = null;
            frmWaiting.timer1.Dispose();
            frmWaiting.timer1 = null;
            frmWaiting.Dispose();
            frmWaiting = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);
            // Only an exact single match is added, with quantity 1; zero matches shows a message,
            // and several matches add nothing.
            if(returnItemMater != null && returnItemMater.Data != null && returnItemMater.Data.Count > 0)
            {
                listItems = returnItemMater.Data;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("未获取到商品信息,请先确认该商品是否存在或是否为普通商品");
            }
            if(listItems != null && listItems.Count == 1)
            {
                ItemMaster item = listItems[0];
                item.Qty = dQty;
                lstItems.Add(item);
            }
            dgvBind(lstItems);
        }
        /// <summary>
        /// 绑定商品列表
        /// </summary>
        public void dgvBind(List<ItemMaster> listItems)
        {
            if(listItems != null && listItems.Count > 0)
            {
                //序号排列处理
                int iln = 1;
                // LineNo is renumbered from 1 across the whole list, including entries in the
                // Deleted state.
                listItems.ForEach(p =>
                {
                    p.LineNo = iln++;
                });
                // The grid is bound to a new list holding only the non-deleted entries, so grid
                // row indexes match that filtered list rather than lstItems.
                dgvItem.DataSource = listItems.FindAll(p => p.ObjectState != DataState.Deleted);
                dgvItem.Refresh();
            }
            else
            {
                dgvItem.DataSource = null;
                dgvItem.Refresh();
            }
        }
        /// <summary>
        /// 移除清单中已存在的商品
        /// </summary>
        public void Add(List<ItemMaster> listItem, List<ItemMaster> ItemCommealList)
        {
            // Walking backwards lets RemoveAt drop an entry without skipping the next one. For
            // example, chosen codes [A, B, C] against a listed code b remove B, because the
            // comparison ignores case.
            for(int i = listItem.Count - 1; i >= 0; i--)
            {
                ItemMaster entity = listItem[i];
                for(int j = 0; j < ItemCommealList.Count; j++)
                {
                    ItemMaster item = ItemCommealList[j];
                    if(string.Compare(entity.ItemCode, item.ItemCode, true) == 0)//代表清单集合中存在满足条件的商品
                    {
                        listItem.RemoveAt(i);//移除商品资料中的商品
                        break;
                    }
                }
            }
        }
        #endregion

        private void txtselectCode_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                //如果是云版本 调接口操作
                if(SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                {
                    getCloubItmes();
                    return;
                }
                else
                {
                    //如果是 零售 则将编码带入到 小包装chkoptotherpackage关系 带出来
                    string type = rbnItemType.Checked ? "1" : string.Empty;
                    // In package mode the item's own code must be entered first, because the local
                    // query uses it as a filter.
                    if(string.Compare(type, "1", true) == 0)
                    {
                        if(string.IsNullOrEmpty(txtItemCode.Text.Trim()))
                        {
                            DrasaRiaMessageBox.ShowMsg("请先输入小包装商品条码");
                            return;
                        }
                    }
                    getlocalItems();
                }
            }
        }
        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e.RowIndex != -1)
            {
                // Only clicks in the column bound to "operation" remove a row; header clicks, with
                // RowIndex -1, are ignored.
                if(string.Compare(dgvItem.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
                {
                    // DataSource is the filtered list from dgvBind, so RowIndex selects the
                    // matching object, which is then removed from lstItems by reference before the
                    // grid is rebound.
                    List<ItemMaster> listItem = (List<ItemMaster>)dgvItem.DataSource;
                    if(listItem != null)
                    {
                        ItemMaster entity = listItem[e.RowIndex];
                        if(entity != null)
                        {
                            lstItems.Remove(entity);
                        }
                    }
                    dgvBind(lstItems);
                }
            }
        }

        private void rbnItemType_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked transition runs; unchecking this radio changes nothing here. It
            // sets up package mode: stock tracking on, the search box and grid shown, and grid
            // columns 3, 4 and 8 retitled for the package code, name and quantity.
            if(rbnItemType.Checked)
            {
                btnSet.Visible = true;
                btnSet.Text = "设置大包装";
                chkIsStock.Checked = true;
                chkIsStock.Enabled = true;
                tButton47.Visible = true;//条码请求按钮
                txtselectCode.Visible = true;
                dgvItem.Visible = true;
                dgvItem.DataSource = null;
                dgvItem.Refresh();
                dgvItem.Columns[3].HeaderText = "大包装条码";
                dgvItem.Columns[4].HeaderText = "大包装名称";

                dgvItem.Columns[8].HeaderText = "小包装数量";
                // Entering package mode discards any items already listed and clears the quantity.
                lstItems.Clear();
                txtQty.Text = string.Empty;
                txtQty.Enabled = true;
                btnAddPack.Enabled = true;
                btnAddPack.Visible = true;
                rbttype3.Visible = true;
            }
        }
    }
}

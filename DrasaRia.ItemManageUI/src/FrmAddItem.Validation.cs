/*
 * Holds the item add/edit form's input checks, item-code generation, combo-box loading and event
 * handlers. Verify walks the inputs in a fixed order; a hard error shows a message and returns
 * false, often focusing the control, while questionable prices or duplicate names only ask for
 * confirmation. On success it also leaves the chosen vendor, unit, brand and category ids and
 * names in fields for later code. Entering or prefilling a barcode can run find in a waiting
 * dialog to pull cloud item data. find and txtItemCode_Leave share the IsSyncMain and Existence
 * flags to decide whether the duplicate check runs and whether focus moves on.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 商品编辑--增加界面、修改界面
    /// </summary>
    public partial class FrmAddItem : BaseForm
    {
        /// <summary>
        /// 验证输入项是否合法
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {
            // The checks run top to bottom and stop at the first hard failure, so only one error
            // message is shown per call. Blank checks come before format checks for each price
            // box.
            if (String.IsNullOrEmpty(txtItemCode.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("商品条码不允许为空");
                txtItemCode.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(txtItemName.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("商品名称不允许为空");
                txtItemName.Focus();
                return false;
            }
            if (!String.IsNullOrEmpty(txtItemName.Text.Trim()) && txtItemName.Text.Trim().Length > 50)
            {
                DrasaRiaMessageBox.ShowMsg("商品名称长度不允许超过50位");
                txtItemName.Focus();
                return false;
            }

            // The purchase, member and wholesale prices are checked for blanks before any price is
            // parsed. The retail price is checked for blank and format only after the purchase
            // price parses.
            if (String.IsNullOrEmpty(txtPurchasePrice.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("参考进价不能为空");
                txtPurchasePrice.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(txtVip.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("会员价不能为空");
                txtVip.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(txtWholePrice1.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("批发价不能为空");
                txtWholePrice1.Focus();
                return false;
            }
            // tmpPrice only receives the TryParse outputs. Later comparisons re-read every box
            // through DataParse.GetDecimal.
            decimal tmpPrice = 0.00M;
            if (!decimal.TryParse(txtPurchasePrice.Text.Trim(), out tmpPrice))
            {
                DrasaRiaMessageBox.ShowMsg("参考进价格式错误");
                txtPurchasePrice.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(txtRetailPrice.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("销售价不能为空");
                txtRetailPrice.Focus();
                return false;
            }
            if (!decimal.TryParse(txtRetailPrice.Text.Trim(), out tmpPrice))
            {
                DrasaRiaMessageBox.ShowMsg("销售价格式错误");
                txtRetailPrice.Focus();
                return false;
            }

            if (!decimal.TryParse(txtVip.Text.Trim(), out tmpPrice))
            {
                DrasaRiaMessageBox.ShowMsg("会员价格式错误");
                txtVip.Focus();
                return false;
            }
            if (!decimal.TryParse(txtWholePrice1.Text.Trim(), out tmpPrice))
            {
                DrasaRiaMessageBox.ShowMsg("批发价格式错误");
                txtWholePrice1.Focus();
                return false;
            }
            // This point is reached only after all four prices have parsed. A negative value is
            // only a warning: answering Yes continues, and any other answer returns false without
            // moving focus.
            if (DataParse.GetDecimal(txtPurchasePrice.Text.Trim()) < 0 ||
                DataParse.GetDecimal(txtRetailPrice.Text.Trim()) < 0 ||
                DataParse.GetDecimal(txtVip.Text.Trim()) < 0 ||
                DataParse.GetDecimal(txtWholePrice1.Text.Trim()) < 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("参考进价、销售价、会员价和批发价其中一种价格为负数是否确认") != DialogResult.Yes)
                {
                    return false;
                }
            }
            // For example, purchase 12 and retail 10 triggers this prompt. Declining focuses the
            // purchase price box.
            if (DataParse.GetDecimal(txtPurchasePrice.Text.Trim()) > DataParse.GetDecimal(txtRetailPrice.Text.Trim()))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("参考进价大于销售价是否确认") != DialogResult.Yes)
                {
                    txtPurchasePrice.Focus();
                    return false;
                }
            }
            // Confirming a member price above the retail price writes a business log entry with
            // the code, retail price and member price before validation continues. Declining
            // focuses the purchase price box, not the member price box.
            if (DataParse.GetDecimal(txtVip.Text.Trim()) > DataParse.GetDecimal(txtRetailPrice.Text.Trim()))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("会员价大于销售价是否确认") == DialogResult.Yes)
                {
                    TLog.Log.SaveLogByBusiness(String.Format("商品编辑:商品条码[{0}],销售价[{1}]小于会员价[{2}]", txtItemCode.Text, txtRetailPrice.Text, txtVip.Text));
                }
                else
                {
                    txtPurchasePrice.Focus();
                    return false;
                }
            }
            // A zero retail price passes the negative check above, so it gets its own
            // confirmation.
            if (DataParse.GetDecimal(txtRetailPrice.Text.Trim()) == 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("销售价为0是否继续确认") != DialogResult.Yes)
                {
                    txtRetailPrice.Focus();
                    return false;
                }
            }
            // 验证初始库存
            decimal qty = 0;
            // A blank initial stock is accepted and leaves qty at 0. Only non-empty text that
            // fails to parse, or parses below zero, is rejected.
            string _tmpQty = txtQty.Text.Trim();
            if (_tmpQty != null && !String.IsNullOrEmpty(_tmpQty))
            {
                if (!decimal.TryParse(_tmpQty, out qty) || qty < 0)
                {
                    DrasaRiaMessageBox.ShowMsg("初始库存数量格式错误");
                    return false;
                }
            }

            // 获取是否使用积分
            if (comIsPoint.SelectedValue.ToString() == "Y")
            {
                if (!String.IsNullOrEmpty(txtPointValue.Text.Trim()))
                {
                    int n;
                    // A blank point value passes. For example, "-1" and "1.5" both fail here
                    // because the value must parse as an int and be 0 or more.
                    if (!int.TryParse(txtPointValue.Text.Trim(), out n) || n < 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("请输入大于或等于0的整数积分值");
                        return false;
                    }
                }
                // The length check runs after parsing and reads the untrimmed text, so "1234567"
                // parses but is still rejected at 7 characters.
                if (!String.IsNullOrEmpty(txtPointValue.Text.Trim()) && txtPointValue.Text.Length > 6)
                {
                    DrasaRiaMessageBox.ShowMsg("积分值的长度不能超过6位");
                    return false;
                }
            }

            // 验证商品的唯一性
            if (this.ItemMaster.ObjectState == DataState.New)
            {
                ResultModel<List<ItemMaster>> resultList = ItemBLL.getInstance().GetResultMoudleS(txtItemCode.Text.Trim(), 1000, 1);
                if (resultList != null && resultList.Data.Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("商品条码已存在");
                    if (rbttype1.Checked)
                    {
                        wegth++;
                    }
                    txtItemCode.Focus();
                    return false;
                }
            }

            if (ItemMaster.ObjectState == DataState.New)
            {
                // The name query's results are narrowed with FindAll to exact, case-sensitive
                // matches on the trimmed name. A matching name is only a warning.
                List<ItemMaster> reList = ItemBLL.getInstance().GetResultMoudle(txtItemName.Text.Trim(), String.Empty, String.Empty, 1000, 1).Data.FindAll(p => p.ItemName == txtItemName.Text.Trim());
                if (reList != null && reList.Count > 0)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("商品名称相同是否继续保存") != DialogResult.Yes)
                    {
                        txtItemName.Focus();
                        return false;
                    }
                }

                // 套餐明细
                if (rbnItemType3.Checked && dgvItem.Rows.Count <= 0)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("套餐明细为空是否继续保存") != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }

            // 验证排序序号
            if (String.IsNullOrEmpty(numericUpDown1.Value.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("排序序号不能为空.", this.Text);
                numericUpDown1.Focus();
                return false;
            }
            int value = 0;
            if (!int.TryParse(numericUpDown1.Value.ToString(), out value))
            {
                DrasaRiaMessageBox.ShowMsg("排序序号必须是整数.", this.Text);
                numericUpDown1.Focus();
                return false;
            }
            // 验证排序序号数值
            if (Math.Abs(value) > 99999999)
            {
                DrasaRiaMessageBox.ShowMsg("排序序号取值范围-99999999--99999999之间", this.Text);
                numericUpDown1.Focus();
                return false;
            }

            // A store with a non-empty ParentId cannot pass validation while offline.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId)
                && !SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，请联系管理员", "编辑商品");
                return false;
            }
            // SelectedItem is cast to the entity type that VendorDate added. With no selection the
            // id becomes empty, and the message below is shown.
            VendorMaster vendorMaster = cmbVender.Items.Count <= 0 ? null : (VendorMaster)cmbVender.SelectedItem;
            defaultVendor = vendorMaster != null ? vendorMaster.Id : string.Empty;
            if (defaultVendor == "" || String.IsNullOrEmpty(defaultVendor) || cmbVender.Items.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择供应商(确认输入的供应商是否存在)", "供应商");
                return false;
            }
            // The unit, brand and category steps each store the selected entity's id, and for unit
            // and category also the name, into fields before checking them. An empty id stops
            // validation at the first missing one, in that order.
            UnitsMaster unit = cmbUnitId.Items.Count <= 0 ? null : (UnitsMaster)cmbUnitId.SelectedItem;

            defaultUnit = unit != null ? unit.id : string.Empty;
            defaultUnitName = unit != null ? unit.unitName : string.Empty;
            if (defaultUnit == "" || defaultUnit == null || String.IsNullOrEmpty(defaultUnit))
            {
                DrasaRiaMessageBox.ShowMsg("请选择单位(确认输入的单位是否存在)", "单位");
                return false;
            }
            BrandsMaster brand = cmbBrandId.Items.Count <= 0 ? null : (BrandsMaster)cmbBrandId.SelectedItem;
            defaultBrand = brand != null ? brand.Id : string.Empty;
            if (defaultBrand == "" || defaultBrand == null || String.IsNullOrEmpty(defaultBrand))
            {
                DrasaRiaMessageBox.ShowMsg("请选择品牌(确认输入的品牌是否存在)", "品牌");
                return false;
            }
            CategoryMaster category = cmbCategoryId.Items.Count <= 0 ? null : (CategoryMaster)cmbCategoryId.SelectedItem;
            defaultCate = category != null ? category.Id : string.Empty;
            defaultCateName = category != null ? category.CateName : string.Empty;
            if (defaultCate == "" || defaultCate == null || String.IsNullOrEmpty(defaultCate))
            {
                DrasaRiaMessageBox.ShowMsg("请选择类别(确认输入的类别是否存在)", "类别");
                return false;
            }


            // 验证有效天数
            decimal vTemp;
            // A blank validity-days box is accepted. Only non-empty text that decimal.TryParse
            // rejects fails.
            if (!decimal.TryParse(txtValidityDays.Text.Trim(), out vTemp) && !string.IsNullOrEmpty(txtValidityDays.Text.Trim()))
            {

                DrasaRiaMessageBox.ShowMsg("有效天数格式错误");
                return false;

            }


            return true;
        }

        // 生成条码
        private void btnAuto_Click(object sender, EventArgs e)
        {
            // Overwrites any code already typed with a freshly generated one.
            txtItemCode.Text = GenerateItemCode();
        }

        // 生成商品条码
        public string GenerateItemCode()
        {
            string strItemCode = String.Empty;
            // The two type radios use a numeric sequence: the weight value from ItemBLL plus one,
            // padded to five digits. For example, 41 becomes "00042", while 99999 becomes "100000"
            // and is left at six digits with no padding.
            if (rbttype1.Checked || rbttype2.Checked)
            {
                //生成编码流水号
                int wegth = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetWeight();
                wegth = wegth + 1;
                if (wegth > 99999)
                {
                    strItemCode = wegth.ToString();
                }
                else
                {
                    strItemCode = wegth.ToString().PadLeft(5, '0');
                }
            }
            else if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId)
        && SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.nochain)
            {
                string localCodeLen = "";
                if (SysConfig.GetInstance().G_ItemCodeConfig != null)
                {
                    // 获取商品编码规则设置
                    localCodeLen = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
                }
                // Only the setting value "1" uses the configured rule. An absent config or any
                // other value falls back to the timestamp code.
                if (localCodeLen == "1")
                {
                    strItemCode = GetLocalCodeNoWeight();
                }
                else
                {
                    // The timestamp format gives 13 digits: two-digit year, month, day, hour,
                    // minute, second and tenths of a second. Two calls in the same tenth of a
                    // second produce the same code.
                    strItemCode = System.DateTime.Now.ToString("yyMMddHHmmssf");
                }
            }
            else if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId)
                && SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                string yunCodeLen = "";
                if (SysConfig.GetInstance().G_ItemCodeConfig != null)
                {
                    // 获取商品编码规则设置
                    yunCodeLen = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
                }
                if (yunCodeLen == "1")
                {
                    strItemCode = GetYunCodeNoWeight();
                }
                else
                {
                    strItemCode = System.DateTime.Now.ToString("yyMMddHHmmssf");
                }
            }
            else
            {
                strItemCode = System.DateTime.Now.ToString("yyMMddHHmmssf");
            }
            return strItemCode;
        }


        #region 绑定基础数据

        //[绑定单位]
        public void UnitDate()
        {
            // Clears the items and reloads them on every call. The loaded list is kept in
            // listOldUnit, which btnAddUnit_Click clears before reloading.
            cmbUnitId.Items.Clear();
            ResultModel<List<UnitsMaster>> resultList = UnitsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            listOldUnit = resultList.Data;
            foreach (UnitsMaster unit in listOldUnit)
            {
                cmbUnitId.Items.Add(unit);
            }
            // The entities are added through Items.Add rather than a DataSource, so DisplayMember
            // sets the text shown for each entry.
            cmbUnitId.ValueMember = "ID";
            cmbUnitId.DisplayMember = "UnitName";
        }
        //[绑定品牌]
        public void BrandDate()
        {
            cmbBrandId.Items.Clear();
            ResultModel<List<BrandsMaster>> resultList = BrandsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            listOldBrands = resultList.Data;
            foreach (BrandsMaster brands in listOldBrands)
            {
                cmbBrandId.Items.Add(brands);
            }
            cmbBrandId.ValueMember = "ID";
            cmbBrandId.DisplayMember = "BrandName";
        }
        //[绑定供应商]
        public void VendorDate()
        {
            cmbVender.Items.Clear();
            // Same load-and-fill pattern as the unit list, with the list kept in listOnit.
            ResultModel<List<VendorMaster>> resultList = VendorBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            listOnit = resultList.Data;
            foreach (VendorMaster venders in listOnit)
            {
                // When the staff setting is on, every vendor except code "00000" has its loaded
                // VendorName replaced by its code. The combo, and anything reading these objects
                // later, then shows codes instead of names.
                if (SysConfig.GetInstance().G_LoginStaff.NotShowVender)//开启非总部不查看后，列表上显示名称为供应商编码
                {
                    //总部数据不隐藏供应商
                    if (!venders.VendorCode.Equals("00000"))
                    {
                        venders.VendorName = venders.VendorCode;
                    }
                }
                cmbVender.Items.Add(venders);
            }
            cmbVender.ValueMember = "Id";
            cmbVender.DisplayMember = "VendorName";
        }
        //获取商品分类
        public void CategoryDate()
        {
            // Unlike the other loaders this one does not clear the combo first.
            // btnAddCategory_Click clears it before calling, which prevents duplicate entries.
            ResultModel<List<CategoryMaster>> resultList = CategoryBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, 100000, 1);
            listOldCate = resultList.Data;
            foreach (CategoryMaster cate in listOldCate)
            {
                cmbCategoryId.Items.Add(cate);
            }
            cmbCategoryId.ValueMember = "Id";
            cmbCategoryId.DisplayMember = "CateName";
            // Selects the first category so Verify finds a category whenever the list is
            // non-empty.
            if (cmbCategoryId.Items.Count > 0)
            {
                cmbCategoryId.SelectedIndex = 0;
            }
        }
        //获取是否积分
        public void PointDate()
        {
            // The values Y, S and N are what Verify reads through SelectedValue. Only "Y" triggers
            // the point-value checks there.
            List<System.Collections.DictionaryEntry> l = new List<System.Collections.DictionaryEntry>();
            l.Add(new DictionaryEntry("允许积分", "Y"));
            l.Add(new DictionaryEntry("指定N元积一分", "S"));
            l.Add(new DictionaryEntry("不积分", "N"));
            comIsPoint.DataSource = l;
            comIsPoint.DisplayMember = "key";
            comIsPoint.ValueMember = "value";
        }

        #endregion

        #region 事件代码

        /// <summary>
        /// 拖动窗体天空
        /// </summary>
        private void FrmAddItem_MouseDown(object sender, MouseEventArgs e)
        {
            // The same two calls are used in each MouseDown handler on this form, so dragging the
            // form, its title panel, panel1 or the title label behaves the same way.
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 0x2, 0);
        }
        /// <summary>
        /// 拖动窗体天空
        /// </summary>
        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 0x2, 0);
        }
       
        //拖动panel1
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 0x2, 0);
        }
       
        //回车跳转控件到下一个
        private void FrmAddItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if (e.KeyChar == 13)//回车跳转控件到下一个
            {
                // Enter moves focus to the next control only when the login token's isSyncMain is
                // "0". A null value is treated as empty and does not move focus.
                if ((DrasaRia.API.APICommonData.GetInstance().loginToken.isSyncMain ?? "") == "0")
                {
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }
        }

        private void FrmAddItem_Shown(object sender, EventArgs e)
        {
            // Setting rbttype1.Checked for food shops can raise rbttype1_CheckedChanged, which may
            // regenerate the item code for new items.
            InImage();

            if (SysConfig.GetInstance().G_POSCategory == POSCategory.FoodShop)
            {
                rbttype1.Checked = true;
            }

            txtItemCode.Text.Trim();
            txtItemName.Text.Trim();
            // 提示词
            TextBoxTool.SetWatermark(txtselectCode, "商品条码/货号/名称/拼音码");
            SetDisplayCloumn();
        }

        private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
        {
            // The cloud lookup on Enter applies only to new items or when ItemMaster is null, with
            // a non-empty code, while online, and only when chb is checked.
            if (e.KeyCode == Keys.Return)
            {
                if (this.ItemMaster == null || this.ItemMaster.ObjectState == DataState.New)
                {
                    if (String.IsNullOrEmpty(txtItemCode.Text.Trim()))
                    {
                        return;
                    }
                    if (!SysConfig.IsNetworkOnline)
                    {
                        return;
                    }
                    // 查询云库商品
                    if (chb.Checked)
                    {
                        // find runs inside the waiting dialog. The dialog's timers are disposed
                        // and cleared after ShowDialog returns, and then the dialog itself is
                        // disposed.
                        FrmWaiting frmYun = new FrmWaiting((objYun, args) =>
                        {
                            find();
                        }, 60, "正在查询云库商品，请稍后...", true, true);
                        frmYun.StartPosition = FormStartPosition.CenterScreen;
                        frmYun.ShowDialog(this);
                        if (!string.IsNullOrEmpty(frmYun.Message))
                        {
                            DrasaRiaMessageBox.ShowMsg(frmYun.Message);
                        }
                        frmYun._Timer.Dispose();
                        frmYun._Timer = null;
                        frmYun.timer1.Dispose();
                        frmYun.timer1 = null;
                        frmYun.Dispose();
                        frmYun = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(10);

                        // Existence is set false by find when the single-barcode lookup returns no
                        // data, and set true by txtItemCode_Leave on a duplicate. Focus moves to
                        // the name box only while it is false.
                        if (!Existence)
                        {
                            txtItemName.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 同步云库商品
        /// </summary>
        public void find()
        {
            string itemCode = txtItemCode.Text.Trim();
            // 同步详细信息
            if (APICommonData.GetInstance().loginToken != null)
            {
                string isSyncMain = APICommonData.GetInstance().loginToken.isSyncMain ?? "";
                // An empty or "0" isSyncMain takes the single-barcode API path, which fills fields
                // directly. Any other value takes the multi-match path, which can open a chooser
                // dialog.
                if (String.IsNullOrEmpty(isSyncMain) || isSyncMain.Equals("0"))
                {
                    BarCodeMaster barData = HttpPostBLL.GetAPIBarCode(itemCode, SysConfig.GetInstance().StoreSysCodeIsNull).Data;
                    if (barData != null && barData.data != null)
                    {
                        txtItemName.Text = barData.data.ItemName;
                        // A missing unit name falls back to defaultUnit1. Setting the combo Text
                        // selects an existing entry only when one has that display text.
                        cmbUnitId.Text = (barData.data.UnitName != "" && !String.IsNullOrEmpty(barData.data.UnitName)) ? barData.data.UnitName : defaultUnit1;
                        txtRetailPrice.Text = barData.data.retailPrice;
                        txtspecification.Text = barData.data.Specification;
                        isStritem = true;
                    }
                    else
                    {
                        // Existence is changed only on this path. The multi-match path leaves it
                        // as it was.
                        Existence = false;
                    }
                }
                else
                {
                    //匹配多个商品
                    ResponseData repData = HttpPostBLL.GetAPIBarCodeNew(itemCode, SysConfig.GetInstance().StoreSysCodeIsNull).Data;
                    // The multi-match result is used only when the response code is "0" and data
                    // is present. That data is deserialized into a ListItem.
                    if (repData != null && repData.code != null && repData.code.Equals("0") && repData.data != null)
                    {
                        ListItem GroupList = new JsonFile<ListItem>().GetInstanceByStr(repData.data);
                        if (GroupList != null && GroupList.addItemDetailVOList != null && GroupList.addItemDetailVOList.Count > 0)
                        {
                            // IsSyncMain is cleared here and set true only once an item is picked
                            // and shown. While it is true, txtItemCode_Leave skips its
                            // duplicate-code check.
                            this.IsSyncMain = false;
                            ItemMaster Item = null;
                            // A single match is taken directly. Several matches open FrmSyncItems,
                            // and only an OK result supplies an item.
                            if (GroupList.addItemDetailVOList.Count == 1)
                            {
                                Item = GroupList.addItemDetailVOList[0];
                            }
                            else
                            {
                                //弹出窗体选择一笔具体信息
                                using (FrmSyncItems frmChoose = new FrmSyncItems(GroupList.addItemDetailVOList))
                                {
                                    frmChoose.WindowState = FormWindowState.Normal;
                                    frmChoose.StartPosition = FormStartPosition.CenterScreen;
                                    frmChoose.ShowDialog();
                                    if (frmChoose.DialogResult == DialogResult.OK)
                                    {
                                        Item = frmChoose.SelectedItem;
                                    }
                                }
                            }
                            if (Item != null)
                            {
                                //跳出同步主码弹窗
                                this.IsSyncMain = true;
                                UpdateShown(Item);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Holds whether a cloud item was chosen and loaded through UpdateShown. find sets it, and
        /// txtItemCode_Leave reads it.
        /// </summary>
        private bool IsSyncMain
        {
            get;
            set;
        }
        /// <summary>
        /// 获取商品序号
        /// </summary>
        /// <returns></returns>
        public int Sequence()
        {
            // 获取商品的数据
            return ItemBLL.getInstance().GetResultMoudle(String.Empty, String.Empty, String.Empty, 2, 1).TTLCount;
        }

        /// <summary>
        /// 控制输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtItemCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, letters, backspace, '-' and the copy and paste control characters.
            // The 64–123 range overlaps the letter ranges and also lets through some punctuation
            // between and after them. Setting Handled to true drops every other key.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') // 数字
                || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') // 大写字母
                || (e.KeyChar >= 'a' && e.KeyChar <= 'z') // 小写字母
                || e.KeyChar == '\b' // 回退键 
                || e.KeyChar == ('-')
                || (e.KeyChar >= 64 && e.KeyChar <= 123)
                || e.KeyChar == 3 || e.KeyChar == 22) // ctrl + c  ctrl + v
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 新增计量单位
        /// </summary>
        private void btnAddUnit_Click(object sender, EventArgs e)
        {
            // On OK the unit list and combo are emptied and reloaded. The combo Text is then set
            // to the new unit's name so it becomes the selection.
            using (FrmEditUnit frm = new FrmEditUnit())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.TopMost = true;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    listOldUnit.Clear();
                    cmbUnitId.DataSource = null;
                    cmbUnitId.Refresh();
                    cmbUnitId.Items.Clear();
                    UnitDate();
                    cmbUnitId.Text = frm.ChoiseUnidName;
                }
            }
        }

        /// <summary>
        /// 新增商品类别
        /// </summary>
        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            // Clearing the items here is required because CategoryDate only appends. After
            // reloading, the new category is selected by its text.
            using (FrmAddCategory frm = new FrmAddCategory())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.TopMost = true;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    listOldCate.Clear();
                    cmbCategoryId.DataSource = null;
                    cmbCategoryId.Refresh();
                    cmbCategoryId.Items.Clear();
                    CategoryDate();
                    cmbCategoryId.Text = frm.ChoiseType;
                }
            }
        }
        /// <summary>
        /// 窗体键盘事件
        /// </summary>
        private void FrmAddItem_KeyDown(object sender, KeyEventArgs e)
        {
            // The three key checks are independent ifs. The button handlers are called directly
            // with a null sender.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

            if (e.KeyCode == Keys.F1)
            {
                btnAdd_Click(null, e);
            }

            if (e.KeyCode == Keys.F2)
            {
                btnOK_Click(null, e);
            }
        }

        private void rbttype1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs when the radio is checked and also when it is unchecked. For new items it
            // regenerates the code unless the trade type is "Clothing", compared
            // case-insensitively.
            if (this.ItemMaster.ObjectState == DataState.New)
            {
                if (string.Compare(SysConfig.GetInstance().TradeType.ToString(), "Clothing", true) != 0)
                {
                    txtItemCode.Text = GenerateItemCode();
                }
            }
        }

        private void rbttype2_CheckedChanged(object sender, EventArgs e)
        {
            // For new items any change of this radio regenerates the code. There is no trade-type
            // exception here.
            if (this.ItemMaster.ObjectState == DataState.New)
            {
                txtItemCode.Text = GenerateItemCode();
            }
        }

        private void FrmAddItem_Load(object sender, EventArgs e)
        {

            // The package item type is hidden when the store has no system code or no user id.
            if (SysConfig.GetInstance().StoreSysCodeIsNull 
                || string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {
                rbnItemType3.Visible = false;
            }

            // 输入条码带入新增商品界面 
            // 若是已存在的商品则显示商品信息
            if (keyWord != null && keyWord != "" && !String.IsNullOrEmpty(keyWord))
            {
                txtItemCode.Text = keyWord;
                // Returning early when offline also skips the free-code generation and the
                // permission check further down.
                if (!SysConfig.IsNetworkOnline)
                {
                    return;
                }
                // 查询云库商品
                if (chb.Checked)
                {
                    // Same waiting-dialog lookup and cleanup sequence as txtItemCode_KeyDown, here
                    // applied to the keyword passed into the form.
                    FrmWaiting frmYun = new FrmWaiting((objYun, args) =>
                    {
                        find();
                    }, 60, "正在查询云库商品，请稍后...", true, true);
                    frmYun.StartPosition = FormStartPosition.CenterScreen;
                    frmYun.ShowDialog(this);
                    if (!string.IsNullOrEmpty(frmYun.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(frmYun.Message);
                    }
                    frmYun._Timer.Dispose();
                    frmYun._Timer = null;
                    frmYun.timer1.Dispose();
                    frmYun.timer1 = null;
                    frmYun.Dispose();
                    frmYun = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(10);

                    if (!Existence)
                    {
                        txtItemName.Focus();
                    }
                }
            }

            // This runs after the keyword prefill, so for an add operation with FreeCode "1" the
            // generated code replaces the keyword in the code box.
            if (isAddOpt && SysConfig.GetInstance().SysINIData.FreeCode == "1")
            {
                txtItemCode.Text = GenerateItemCode();
            }

            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                // For stores with a main store, the add-category button is shown only when
                // permission "2513" is in the substore permission list.
                if (!JsonFile<bool>.IsSubstorePermmgr("2513", SysConfig.GetInstance().SubstorePermmgrList))
                {
                    this.btnAddCategory.Visible = false;
                }
            }
        }

        private void txtRetailPrice_TextChanged(object sender, EventArgs e)
        {
            // For new items every change to the retail price is copied into the member and
            // wholesale price boxes.
            if (this.ItemMaster.ObjectState == DataState.New)
            {
                txtVip.Text = txtRetailPrice.Text;
                txtWholePrice1.Text = txtRetailPrice.Text;
            }

            if (!string.IsNullOrEmpty(txtRetailPrice.Text.Trim()) && DataParse.GetDecimal(txtRetailPrice.Text.Trim()) > 0 && !string.IsNullOrEmpty(txtPurchasePrice.Text.Trim()))
            {
                // The margin is (retail − purchase) / retail, rounded to three places and shown as
                // a percentage. For example, retail 10 and purchase 7.5 give 0.25, then 25.000,
                // displayed as "25.00%". The retail price must be above zero, which also prevents
                // division by zero.
                decimal rate = (DataParse.GetDecimal(txtRetailPrice.Text.Trim()) - DataParse.GetDecimal(txtPurchasePrice.Text.Trim())) / DataParse.GetDecimal(txtRetailPrice.Text.Trim());
                rate = DataParse.GetDecimal(Math.Round(rate, 3) * 100, 3);
                lblRateValue.Text = rate.ToString("N") + "%";
            }
        }

        private void FrmAddItem_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a one-pixel solid gray border on all four sides of the client area. Any
                // exception during painting is swallowed.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (System.Exception)
            {
            }
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 0x2, 0);
        }

        //输入条码回车查询商品
        private void txtItemCode_Leave(object sender, EventArgs e)
        {
            // The duplicate check on leaving the code box applies to new items, and is skipped
            // while IsSyncMain is true after a cloud item was chosen.
            if (this.ItemMaster == null || this.ItemMaster.ObjectState == DataState.New)
            {
                // 验证商品的唯一性
                if (!string.IsNullOrEmpty(txtItemCode.Text.Trim())
                    && !IsSyncMain)
                {
                    ResultModel<List<ItemMaster>> resultList = ItemBLL.getInstance().GetResultMoudleS(txtItemCode.Text.Trim(), 1000, 1);
                    if (resultList != null && resultList.Data.Count > 0)
                    {
                        // For cloud-version stores the user may switch to editing the exact code
                        // match instead. Otherwise, and when that offer is declined, the code is
                        // cleared, Existence is set true, the wegth counter advances on the
                        // rbttype1 path, and focus returns to the code box.
                        if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("商品条码已存在是否编辑") == DialogResult.Yes)
                            {
                                ItemMaster item = resultList.Data.Find(p => p.ItemCode == txtItemCode.Text.Trim());
                                UpdateShown(item);
                            }
                            else
                            {
                                txtItemCode.Text = "";
                                Existence = true;
                                if (rbttype1.Checked)
                                {
                                    wegth++;
                                }
                                txtItemCode.Focus();
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("商品条码已存在");
                            txtItemCode.Text = "";
                            Existence = true;
                            if (rbttype1.Checked)
                            {
                                wegth++;
                            }
                            txtItemCode.Focus();
                        }
                    }
                }
            }
        }

        #endregion
    }
}

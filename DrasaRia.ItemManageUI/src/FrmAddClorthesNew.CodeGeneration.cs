/*
 * Builds the codes and SKU rows for the clothing entry form and keeps its controls in step with
 * one another. Item codes come either from local rules (a configured prefix, a two-character
 * category prefix, or a date pattern, followed by a zero-padded sequence number) or from a cloud
 * call run under a waiting dialog. produceColorSize crosses the chosen colours with the chosen
 * sizes into ItemMaster rows, stores them in listColorSize and binds them to dgvItemSku. Self
 * numbers are generated one row at a time and read listColorSize, so each row must be added to the
 * list before the next number is asked for. The event handlers reload the lookup combos after an
 * add dialog, copy price and stock edits into every grid row, and paint the first grid column as
 * merged cells.
 */
#region using
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using Newtonsoft.Json.Linq;
#endregion

namespace DrasaRia.ItemManageUI
{
    public partial class FrmAddClorthesNew : BaseForm
    {
        #region 通用模式获取本地商品编码
        /// <summary>
        /// 获取本地分类编码
        /// </summary>
        /// <returns></returns>
        private string GetLocalClothing()
        {
            // Every rule setting is read as a string. Length, step and start number are parsed
            // only where each branch needs them.
            string isUsedSetting = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;//商品编码自定义设置开关
            string itemCodeLength = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeLength; //自定义设置长度
            string itemCodeStep = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStep;  //自定义设置步长
            string itemCodeStartNum = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStartNum; //自定义设置起始楼
            string itemCodePrefix = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix; //自定义前缀
            string itemCodePrefixVal = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefixVal; //自定义前缀值

            string strItemCode = "";
            string ItemCode = "";


            // "self" uses the configured prefix value, "cate" uses the first two characters of the
            // selected category's local code, and any other value is used as a DateTime format
            // pattern whose current-time text becomes the prefix.
            if (itemCodePrefix == "self")//自定义前缀
            {
                int codeLeng = DataParse.GetInt(itemCodeLength);

                int prefix_length = itemCodePrefixVal.Length;
                // The digits left after the prefix. For example, length 8 with prefix "AB" leaves
                // 6 digits. A prefix longer than the configured length makes this negative, and
                // PadLeft throws ArgumentOutOfRangeException on a negative width.
                int less_zeor_length = codeLeng - prefix_length;
                // Asks for the largest stored code of this store with this length and prefix. An
                // empty or null result means no code with this prefix exists yet.
                ItemCode = ItemCommealBLL.GetInstance().GetLocalClothingByMaxCode(StoreId, itemCodeLength, itemCodePrefixVal);

                if (ItemCode == "" || ItemCode == null)
                {
                    // With no stored code the sequence begins at the start number. With start "1"
                    // and 6 digits the result is "AB000001". PadLeft never shortens, so a start
                    // number longer than the digit count makes the code longer than configured.
                    strItemCode = itemCodeStartNum;
                    strItemCode = strItemCode.PadLeft(less_zeor_length, '0');
                    strItemCode = itemCodePrefixVal + strItemCode;
                    return strItemCode;
                }
                else
                {
                    long newCode = 0;
                    // The numeric part after the prefix is compared with the start number. At or
                    // above it, the step is added; below it, the sequence restarts at the start
                    // number. Example: stored "AB000041", start 1, step 1 gives "AB000042". Stored
                    // "AB000005" with start 100 gives "AB000100".
                    if (DataParse.GetInt64(ItemCode.Substring(itemCodePrefixVal.Length)) >= DataParse.GetInt64(itemCodeStartNum))
                    {
                        newCode = DataParse.GetInt64(ItemCode.Substring(itemCodePrefixVal.Length)) + DataParse.GetInt64(itemCodeStep);
                        // When newCode has more digits than the slots left, PadLeft leaves it
                        // whole and the code grows past the configured length.
                        strItemCode = newCode.ToString().PadLeft(less_zeor_length, '0');
                        strItemCode = itemCodePrefixVal + strItemCode;
                    }
                    else
                    {
                        strItemCode = itemCodeStartNum;
                        strItemCode = strItemCode.PadLeft(less_zeor_length, '0');
                        strItemCode = itemCodePrefixVal + strItemCode;
                    }
                    return strItemCode;
                }
            }
            else if (itemCodePrefix == "cate")//分类前缀
            {
                // With no category selected the id is empty and no category code is looked up
                // for the "cate" rule.
                string strSelectedValue = Convert.ToString(cmbCategoryId.SelectedValue);
                string strCateCode = "";
                if (!string.IsNullOrEmpty(strSelectedValue))
                {
                    strCateCode = CategoryBLL.getInstance().GetLocalCateCode(strSelectedValue);

                }
                // Only the first two characters of the category code act as the prefix, so
                // categories whose codes share those two characters share one sequence.
                if (strCateCode.Length > 2)
                {
                    strCateCode = strCateCode.Substring(0, 2);
                }
                // An empty category code stops generation. The user sees a message and the caller
                // gets an empty string.
                if (string.IsNullOrEmpty(strCateCode))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }

                // The lookup uses the trimmed two-character prefix, the same prefix later joined
                // to the number.
                ItemCode = ItemCommealBLL.GetInstance().GetLocalClothingByMaxCode(StoreId, itemCodeLength, strCateCode);

                int codeLeng = DataParse.GetInt(itemCodeLength);

                int prefix_length = strCateCode.Length;
                int less_zeor_length = codeLeng - prefix_length;

                if (ItemCode == "" || ItemCode == null)
                {
                    strItemCode = itemCodeStartNum;
                    strItemCode = strItemCode.PadLeft(less_zeor_length, '0');
                    strItemCode = strCateCode + strItemCode;
                    return strItemCode;
                }
                else
                {
                    long newCode = 0;


                    // Inside this branch the stored number is already at or above the start, so
                    // the inner test also passes and the step is added to it. Example: category
                    // "C1", stored "C1000009", step 1 with 8 digits gives "C1000010".
                    if (DataParse.GetInt64(ItemCode.Substring(strCateCode.Length)) >= DataParse.GetInt64(itemCodeStartNum))
                    {
                        newCode = DataParse.GetInt64(ItemCode.Substring(strCateCode.Length));
                        long itemCodeVal = DataParse.GetInt64(itemCodeStartNum);
                        if (newCode >= itemCodeVal)
                        {
                            newCode = newCode + DataParse.GetInt64(itemCodeStep);
                            strItemCode = newCode.ToString().PadLeft(less_zeor_length, '0');
                        }
                        else
                        {
                            strItemCode = itemCodeVal.ToString().PadLeft(less_zeor_length, '0');
                        }
                        strItemCode = strCateCode + strItemCode;
                    }
                    else
                    {
                        // A stored number below the start number restarts the sequence at the
                        // start number, as in the "self" rule.
                        strItemCode = itemCodeStartNum;
                        strItemCode = strItemCode.PadLeft(less_zeor_length, '0');
                        strItemCode = strCateCode + strItemCode;
                    }
                    return strItemCode;
                }
            }
            else//年月日前缀
            {
                int codeLeng = DataParse.GetInt(itemCodeLength);

                // The digit count is based on the length of the format pattern, not on the
                // formatted text. The two match for fixed-width digit specifiers such as "yyMM".
                int prefix_length = itemCodePrefix.Length;
                int less_zeor_length = codeLeng - prefix_length;
                // The lookup is made per formatted prefix, so the sequence starts again whenever
                // the formatted text changes, for example each month with a "yyMM" pattern.
                itemCodePrefixVal = System.DateTime.Now.ToString(itemCodePrefix);
                ItemCode = ItemCommealBLL.GetInstance().GetLocalClothingByMaxCode(StoreId, itemCodeLength, itemCodePrefixVal);//一个月的最大
                if (ItemCode == "" || ItemCode == null)
                {
                    // Only this rule cuts the start number down to the available digits. With 4
                    // slots, start "100001" becomes "1000" before padding.
                    if (less_zeor_length < itemCodeStartNum.Length)
                    {
                        strItemCode = itemCodeStartNum.Substring(0, less_zeor_length);
                    }
                    else
                    {
                        strItemCode = itemCodeStartNum;
                    }
                    strItemCode = strItemCode.PadLeft(less_zeor_length, '0');
                    strItemCode = itemCodePrefixVal + strItemCode;
                    return strItemCode;
                }
                else
                {
                    long newCode = 0;
                    // Same rule as the custom prefix: add the step to the stored number when it is
                    // at or above the start, otherwise use the start number.
                    if (DataParse.GetInt64(ItemCode.Substring(itemCodePrefixVal.Length)) >= DataParse.GetInt64(itemCodeStartNum))
                    {
                        newCode = DataParse.GetInt64(ItemCode.Substring(itemCodePrefixVal.Length)) + DataParse.GetInt64(itemCodeStep);
                        strItemCode = newCode.ToString().PadLeft(less_zeor_length, '0');
                        strItemCode = itemCodePrefixVal + strItemCode;
                    }
                    else
                    {
                        strItemCode = itemCodeStartNum;
                        strItemCode = strItemCode.PadLeft(less_zeor_length, '0');
                        strItemCode = itemCodePrefixVal + strItemCode;
                    }
                    return strItemCode;
                }
            }
        }

        #endregion

        #region 云模式服务模式获取本地商品编码
        /// <summary>
        /// 获取本地分类编码
        /// </summary>
        /// <returns></returns>
        private string GetYunClothing()
        {
            // Any exception, including parse or lookup failures below, ends in the catch. There
            // the user sees the failure message and gets an empty string.
            try
            {
                // With an empty combo, cate is null. Otherwise SelectedItem must be a
                // CategoryMaster, or the cast throws.
                CategoryMaster cate = cmbCategoryId.Items.Count > 0 ? (CategoryMaster)cmbCategoryId.SelectedItem : null;
                // This also updates the form's defaultCategory field as a side effect, to an empty
                // string when nothing is selected.
                defaultCategory = cate != null ? cate.Id : string.Empty;
                string choiseCateName = cmbCategoryId.Text;
                string cateId = "";
                // The category id is taken only when the combo shows text. If text is present
                // while cate is null, reading cate.Id throws and the catch handles it.
                if (!string.IsNullOrEmpty(choiseCateName))
                {
                    cateId = cate.Id;
                }
                ResultModel<ResultComDataBinDing> yunClothing = new ResultModel<ResultComDataBinDing>();
                // The delegate runs inside the waiting form and writes the captured yunClothing.
                // That value is only read after ShowDialog returns.
                FrmWaiting frmw = new FrmWaiting(delegate(object obj, EventArgs args)
                {
                    yunClothing = ItemCommealBLL.GetInstance().GetYunClothingCode(StoreId, cateId);//获取新服务器最大的商品编码值

                }, 300, "正在生成商品条码,请稍后...", false, true);//自定义等待窗体
                frmw.StartPosition = FormStartPosition.CenterScreen;
                frmw.ShowDialog(this);
                // A non-empty Message on the waiting form is treated as an error: it is logged,
                // shown to the user, and an empty code is returned.
                if (!string.IsNullOrEmpty(frmw.Message))
                {
                    Log.SaveLogByBusiness(frmw.Message);
                    DrasaRiaMessageBox.ShowMsg(frmw.Message, "提示");

                    return "";
                }
                else
                {
                    if (!yunClothing.IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg("生成商品条码失败");
                        return "";
                    }
                    else
                    {
                        // Data.data holds JSON text, and its itemCode property is the generated
                        // code. A missing property gives null, and calling ToString on it throws
                        // into the catch.
                        var o = JObject.Parse(yunClothing.Data.data);
                        return o["itemCode"].ToString();
                    }
                }

            }
            catch (Exception)
            {
                DrasaRiaMessageBox.ShowMsg("生成商品条码失败");
                return string.Empty;
            }
        }


        #endregion


        #region 获取基础数据
        /// <summary>
        /// 加载计量单位
        /// </summary>
        public void UnitDate()
        {
            //加载计量单位
            ResultModel<List<UnitsMaster>> listUnit = UnitsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            // A null result or an empty list leaves the combo unbound. ValueMember and
            // DisplayMember are set after binding.
            cmbUnitId.DataSource = listUnit != null && listUnit.Data.Count > 0 ? listUnit.Data : null;
            cmbUnitId.ValueMember = "ID";
            cmbUnitId.DisplayMember = "UnitName";
        }

        /// <summary>
        /// 加载品牌
        /// </summary>
        public void BrandDate()
        {
            //加载品牌
            ResultModel<List<BrandsMaster>> listBrand = BrandsBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            cmbBrandId.DataSource = listBrand != null && listBrand.Data.Count > 0 ? listBrand.Data : null;
            cmbBrandId.ValueMember = "ID";
            cmbBrandId.DisplayMember = "BrandName";
        }

        /// <summary>
        /// 加载供应商
        /// </summary>
        public void VendorDate()
        {
            // Vendors are added through Items rather than DataSource, so the old items are cleared
            // first to avoid duplicates on reload.
            cmbVender.Items.Clear();
            //加载供应商
            ResultModel<List<VendorMaster>> listVendor = VendorBLL.getInstance().GetResultMoudle(string.Empty, 10000, 1);
            // listOnit holds the same VendorMaster objects that are shown in the combo.
            // ptbVenderAdd_Click clears it before calling this method again.
            listOnit = listVendor.Data;
            foreach (VendorMaster v in listOnit)
            {
                // For staff with NotShowVender set, every vendor except code "00000" has its
                // VendorName replaced by its code. This changes the loaded objects themselves, not
                // just the text shown.
                if (SysConfig.GetInstance().G_LoginStaff.NotShowVender && !(v.VendorCode.Equals("00000")))
                {
                    v.VendorName = v.VendorCode;
                }
                cmbVender.Items.Add(v);
            }

            cmbVender.ValueMember = "Id";
            cmbVender.DisplayMember = "VendorName";
        }

        /// <summary>
        /// 加载分类
        /// </summary>
        public void CategoryDate()
        {
            //加载分类
            ResultModel<List<CategoryMaster>> listCategory = CategoryBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, 100000, 1);
            // Same binding pattern as units and brands. A null result or an empty list leaves the
            // category combo unbound.
            cmbCategoryId.DataSource = listCategory != null && listCategory.Data.Count > 0 ? listCategory.Data : null;
            cmbCategoryId.ValueMember = "ID";
            cmbCategoryId.DisplayMember = "CateName";
        }

        /// <summary>
        /// 加载颜色尺码排序方式
        /// </summary>
        public void ColorSizePlanDate()
        {
            // The keys "SCS" and "SSC" are what produceColorSize compares to decide whether the
            // colour code or the size code comes first in each SKU code.
            List<DictionaryEntry> listPlan = new List<DictionaryEntry>();
            listPlan.Add(new DictionaryEntry("SCS", "款号+颜色+尺码"));
            listPlan.Add(new DictionaryEntry("SSC", "款号+尺码+颜色"));
            cmbColorSizePlan.DataSource = listPlan;
            cmbColorSizePlan.ValueMember = "key";
            cmbColorSizePlan.DisplayMember = "value";
        }

        #endregion

        #region 拆分颜色尺码
        /// <summary>
        /// Both lists are cleared first, so each call rebuilds the rows from scratch. Any earlier
        /// per-row edits in the grid are discarded.
        /// </summary>
        public void produceColorSize()
        {
            listItemColorSize.Clear();
            listColorSize.Clear();

            // The two group text boxes only act as a guard. The rows themselves come from
            // ListColor and ListSize. If either box is blank, the grid is unbound.
            if (!string.IsNullOrEmpty(txtColorGroup.Text.Trim()) && !string.IsNullOrEmpty(txtSizeGroup.Text.Trim()))
            {
                string spuCode = txtSpuCode.Text.Trim(); //款号
                // When colour/size mode is off, sortType is empty. Any value other than "SCS"
                // (compared case-insensitively) gives size-before-colour order.
                string sortType = chbIsColorSize.Checked ? cmbColorSizePlan.SelectedValue.ToString() : string.Empty;
                //1、组合颜色尺码
                foreach (SpecsMaster itemColor in ListColor)
                {
                    string colorCode = itemColor.SpecsCode;
                    string colorName = itemColor.SpecsName;
                    foreach (SpecsMaster itemSize in ListSize)
                    {
                        // ItemColorSizeMaster is a form member that is reassigned on each pass.
                        // After the loop it holds the last pair.
                        ItemColorSizeMaster = new ItemColorSizeMaster();
                        ItemColorSizeMaster.ColorCode = colorCode;
                        ItemColorSizeMaster.ColorName = colorName;
                        ItemColorSizeMaster.SizeCode = itemSize.SpecsCode;
                        ItemColorSizeMaster.SizeName = itemSize.SpecsName;
                        listItemColorSize.Add(ItemColorSizeMaster);
                    }
                }
                //2、拆分颜色尺码
                int lineno = 0;
                // One row is made per colour and size pair, colour-major. For example, 2 colours
                // by 3 sizes gives 6 rows with LineNo 1 to 6.
                foreach (ItemColorSizeMaster itemSelect in listItemColorSize)
                {
                    ItemMaster item = new ItemMaster();
                    lineno++;
                    item.LineNo = lineno;
                    // Example: style "A01", colour "RD", size "M". "SCS" gives "A01RDM"; otherwise
                    // the code is "A01MRD".
                    item.ItemCode = string.Compare(sortType, "SCS", true) == 0 ? spuCode + itemSelect.ColorCode + itemSelect.SizeCode : spuCode + itemSelect.SizeCode + itemSelect.ColorCode;
                    item.Color = itemSelect.ColorName;
                    item.Size = itemSelect.SizeName;
                    item.ItemName = txtSpuName.Text.Trim();
                    item.SpuCode = txtSpuCode.Text.Trim();
                    item.InitStock = DataParse.GetDecimal(txtQty.Text.Trim());
                    item.RetailPrice = DataParse.GetDecimal(txtRetailPrice.Text.Trim());
                    item.VipPrice1 = DataParse.GetDecimal(txtVip.Text.Trim());
                    item.Define1 = itemSelect.ColorCode;//自定义1;颜色编码
                    item.Define2 = itemSelect.SizeCode;//自定义2;尺码编码
                    // With the self-number rule on, each row gets its own generated number, the
                    // next after the rows above it. Otherwise every row shares the typed value, and
                    // an empty box leaves SelfNum unset.
                    if (intSelfNumEnable == "1")
                    {
                        item.SelfNum = this.GenerateItemSelfNum();//对应的自编码
                    }
                    else
                    {
                        string selfNum = txtSelfNum.Text.Trim();
                        if (selfNum != null && !string.IsNullOrEmpty(selfNum))
                        {
                            item.SelfNum = selfNum; //对于的自编码
                        }
                    }
                    // The row joins listColorSize before the next pass, so the next call to
                    // GenerateItemSelfNum sees this row's SelfNum.
                    listColorSize.Add(item);
                }

                Bind(listColorSize);
                return;
            }
            Bind(null);
        }

        /// <summary>
        /// 绑定列表
        /// </summary>
        /// <param name="listColorSize"></param>
        public void Bind(List<ItemMaster> listColorSize)
        {
            // Rows whose ObjectState is Deleted are filtered out. FindAll returns a new list, so
            // later additions to listColorSize only appear after Bind is called again.
            dgvItemSku.RowTemplate.Height = 40;

            if (listColorSize != null && listColorSize.Count > 0)
            {
                dgvItemSku.DataSource = listColorSize.FindAll(p => p.ObjectState != DataState.Deleted);
            }
            else
            {
                dgvItemSku.DataSource = null;
            }
        }
        #endregion

        #region 生成商品自编码
        /// <summary>
        /// 生成商品自编码
        /// </summary>
        /// <returns></returns>
        public string GenerateItemSelfNum()
        {
            string strItemSelfNum = string.Empty;
            // A number is generated only when the store system code is set, a user id is present,
            // and the store version is Common. Otherwise the result is an empty string.
            if (SysConfig.GetInstance().StoreSysCodeIsNull == false && !string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {
                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Common)//通用版
                {
                    // Without the self-number switch on, nothing is generated. The missing rule is
                    // logged and an empty string is returned.
                    if (intSelfNumEnable == "1")
                    {
                        strItemSelfNum = GetLocalSelfNumNoWeight();
                    }
                    else
                    {
                        Log.SaveLogByBusiness("未设定自定义货号规则,请前往参数设置-开启'货号自定义设置'");
                        return "";
                    }
                }
            }
            return strItemSelfNum;
        }

        private string GetLocalSelfNumNoWeight()
        {
            string isUsedSetting = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting;//商品自编码自定义设置开关
            string itemSelfNumLength = SysConfig.GetInstance().G_SelfNumConfig.SelfNumLength; //商品自编码自定义设置长度
            string itemSelfNumStep = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStep;  //自定义设置步长
            string itemSelfNumStartNum = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStartNum; //自定义设置起始数
            string itemSelfNumPrefix = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix; //自定义前缀
            string itemSelfNumPrefixVal = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefixVal; //自定义前缀值

            string itemSelfNum = "";
            string ItemMasterSelfNum = "";


            // Only the "self" and "cate" prefix rules produce a number here. Any other setting
            // falls through to the empty result at the end.
            if (itemSelfNumPrefix == "self")//自定义前缀
            {
                int codeLeng = DataParse.GetInt(itemSelfNumLength);

                int prefix_length = itemSelfNumPrefixVal.Length;
                int less_zeor_length = codeLeng - prefix_length;
                // This is the largest stored self number for this store, length and prefix. The
                // rows built so far can raise it, as shown below.
                ItemMasterSelfNum = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(StoreId, itemSelfNumLength, itemSelfNumPrefixVal);//获取本地的最大的自编码
                // A number already given to a colour/size row counts as stored, so the next row gets
                // the next number.
                listColorSize.ForEach(p => { if (p.SelfNum != null && p.SelfNum.Length == codeLeng && p.SelfNum.StartsWith(itemSelfNumPrefixVal) && string.CompareOrdinal(p.SelfNum, ItemMasterSelfNum) > 0) ItemMasterSelfNum = p.SelfNum; });

                if (ItemMasterSelfNum == "" || ItemMasterSelfNum == null)
                {
                    itemSelfNum = itemSelfNumStartNum;
                    itemSelfNum = itemSelfNum.PadLeft(less_zeor_length, '0');
                    itemSelfNum = itemSelfNumPrefixVal + itemSelfNum;
                    return itemSelfNum;
                }
                else
                {
                    long newCode = 0;
                    // With an empty prefix the whole stored number is parsed and the step is
                    // added, without comparing against the start number.
                    if (itemSelfNumPrefixVal == "")
                    {
                        newCode = DataParse.GetInt64(ItemMasterSelfNum) + DataParse.GetInt64(itemSelfNumStep);
                        itemSelfNum = newCode.ToString().PadLeft(less_zeor_length, '0');
                        itemSelfNum = itemSelfNumPrefixVal + itemSelfNum;
                    }
                    else if ((DataParse.GetInt64(ItemMasterSelfNum.Substring(itemSelfNumPrefixVal.Length)) >= DataParse.GetInt64(itemSelfNumStartNum)))
                    {
                        newCode = DataParse.GetInt64(ItemMasterSelfNum.Substring(itemSelfNumPrefixVal.Length)) + DataParse.GetInt64(itemSelfNumStep);
                        itemSelfNum = newCode.ToString().PadLeft(less_zeor_length, '0');
                        itemSelfNum = itemSelfNumPrefixVal + itemSelfNum;
                    }
                    else
                    {
                        itemSelfNum = itemSelfNumStartNum;
                        itemSelfNum = itemSelfNum.PadLeft(less_zeor_length, '0');
                        itemSelfNum = itemSelfNumPrefixVal + itemSelfNum;
                    }
                    return itemSelfNum;
                }
            }
            else if (itemSelfNumPrefix == "cate")//分类前缀
            {

                // The selected category's value is used to look up its local category code.
                string strSelectedValue = Convert.ToString(cmbCategoryId.SelectedValue);
                string strCateCode = "";
                if (!string.IsNullOrEmpty(strSelectedValue))
                {
                    strCateCode = CategoryBLL.getInstance().GetLocalCateCode(strSelectedValue);
                    // pSelfNumCateCode keeps the full category code, recorded before it is trimmed
                    // to two characters below.
                    pSelfNumCateCode = strCateCode;//记录选中分类的分类编码
                }

                if (strCateCode.Length > 2)
                {
                    strCateCode = strCateCode.Substring(0, 2);
                }
                if (string.IsNullOrEmpty(strCateCode))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }


                ItemMasterSelfNum = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(StoreId, itemSelfNumLength, strCateCode);//获取本地的最大的商品编码
                // Same row scan as the "self" rule, here matching the two-character category
                // prefix and the configured length.
                listColorSize.ForEach(p => { if (p.SelfNum != null && p.SelfNum.Length == DataParse.GetInt(itemSelfNumLength) && p.SelfNum.StartsWith(strCateCode) && string.CompareOrdinal(p.SelfNum, ItemMasterSelfNum) > 0) ItemMasterSelfNum = p.SelfNum; });

                int codeLeng = DataParse.GetInt(itemSelfNumLength);

                int prefix_length = strCateCode.Length;
                int less_zeor_length = codeLeng - prefix_length;

                if (ItemMasterSelfNum == "" || ItemMasterSelfNum == null)
                {
                    itemSelfNum = itemSelfNumStartNum;
                    itemSelfNum = itemSelfNum.PadLeft(less_zeor_length, '0');
                    itemSelfNum = strCateCode + itemSelfNum;
                    return itemSelfNum;
                }
                else
                {
                    long newCode = 0;


                    // The first check skips the length of the category code. The inner check then
                    // compares the number after the category code.
                    if (DataParse.GetInt64(ItemMasterSelfNum.Substring(strCateCode.Length)) >= DataParse.GetInt64(itemSelfNumStartNum))
                    {
                        newCode = DataParse.GetInt64(ItemMasterSelfNum.Substring(strCateCode.Length));
                        long itemCodeVal = DataParse.GetInt64(itemSelfNumStartNum);
                        if (newCode >= itemCodeVal)
                        {
                            newCode = newCode + DataParse.GetInt64(itemSelfNumStep);
                            itemSelfNum = newCode.ToString().PadLeft(less_zeor_length, '0');
                        }
                        else
                        {
                            itemSelfNum = itemCodeVal.ToString().PadLeft(less_zeor_length, '0');
                        }
                        itemSelfNum = strCateCode + itemSelfNum;
                    }
                    else
                    {
                        itemSelfNum = itemSelfNumStartNum;
                        itemSelfNum = itemSelfNum.PadLeft(less_zeor_length, '0');
                        itemSelfNum = strCateCode + itemSelfNum;
                    }
                    return itemSelfNum;
                }
            }

            // Reached only when the prefix rule is neither "self" nor "cate"; the result is then
            // empty.
            return itemSelfNum;
        }
        #endregion

        #region 查询条码按钮

        /// <summary>
        /// 查询货号信息
        /// </summary>
        public void find()
        {
            // Looks up the typed style code through the barcode API. When data comes back, it
            // fills in the name, unit text and retail price.
            var barCodeResult = HttpPostBLL.GetAPIBarCode(txtSpuCode.Text.Trim(), SysConfig.GetInstance().StoreSysCodeIsNull);
            BarCodeMaster matser = barCodeResult.Data;
            if (matser != null && (matser.data != null))
            {
                this.txtSpuName.Text = matser.data.ItemName;
                this.cmbUnitId.Text = matser.data.UnitName != null ? matser.data.UnitName : string.Empty;
                this.txtRetailPrice.Text = matser.data.retailPrice;
                txtSpuName.Focus();
                // isStritem is only set to true here, never cleared. txtSpuCode_KeyDown reads it
                // to move focus to the name box.
                isStritem = true;
            }
        }
        #endregion

        #region  控件事件
        /// <summary>
        /// 款式编码是否全尺码编码获取焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbIsColorSize_Click(object sender, EventArgs e)
        {
            // Checking the box switches to colour/size mode: it enables the pickers and grid,
            // clears the quantity, and fetches a style code. Unchecking clears the groups, the
            // grid and listColorSize, then fetches a plain item code.
            if (chbIsColorSize.Checked)
            {
                dgvItemSku.Enabled = true;
                btnChoiceColor.Enabled = true;
                btnOpperSize.Enabled = true;
                cmbColorSizePlan.Enabled = true;
                txtQty.Enabled = true;
                lblSpuCode.Text = "商品款号";
                txtQty.Text = string.Empty;
                txtSpuCode.Text = GetClothingItemCode(true);
            }
            else
            {
                lblSpuCode.Text = "商品条码";
                dgvItemSku.Enabled = false;
                btnChoiceColor.Enabled = false;
                btnOpperSize.Enabled = false;
                cmbColorSizePlan.Enabled = false;
                txtSizeGroup.Text = string.Empty;
                txtColorGroup.Text = string.Empty;
                dgvItemSku.DataSource = null;
                // listColorSize is cleared as well as the grid, so later self numbers no longer
                // count rows from the abandoned colour/size set.
                listColorSize.Clear();
                txtSpuCode.Text = GetClothingItemCode(false);//只获取商品编码
            }
        }

        /// <summary>
        /// Column 0 is painted by hand so that runs of equal values look like one merged cell.
        /// </summary>
        private void dgvItemSku_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have RowIndex -1 and keep default painting. Only data cells of the
            // first column are drawn here.
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                using (Brush gridBrush = new SolidBrush(this.dgvItemSku.GridColor), backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                {
                    using (Pen gridLinePen = new Pen(gridBrush))
                    {
                        // Erase the cell.
                        e.Graphics.FillRectangle(backColorBrush, e.CellBounds);

                        //画格子的底边线

                        if (e.RowIndex < this.dgvItemSku.Rows.Count - 1)
                        {
                            //前后不一样画底线
                            string value = this.dgvItemSku.Rows[e.RowIndex + 1].Cells[0].Value == null ? string.Empty : this.dgvItemSku.Rows[e.RowIndex + 1].Cells[0].Value.ToString();
                            string current = this.dgvItemSku.Rows[e.RowIndex].Cells[0].Value == null ? string.Empty : this.dgvItemSku.Rows[e.RowIndex].Cells[0].Value.ToString();
                            // A bottom line is drawn only where the next row's value differs.
                            // Example: values A, A, B give no line under row 0, and a line under
                            // row 1.
                            if (value != current)
                            {
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                            }
                        }
                        else if (e.RowIndex == this.dgvItemSku.Rows.Count - 1)
                        {
                            //表格最后一行也要画底线
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                        }

                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left - 1, e.CellBounds.Top, e.CellBounds.Left - 1, e.CellBounds.Bottom);

                        //画内容
                        if (e.RowIndex > 0 && this.dgvItemSku.Rows[e.RowIndex - 1].Cells[0].Value.ToString() == e.Value.ToString())
                        {
                            //前一行数据相同就不画了
                        }
                        else
                        {
                            // The cast requires column 0 to hold strings. The offsets of 2 and 7
                            // place the text inside the cell.
                            e.Graphics.DrawString((string)e.Value,
                           e.CellStyle.Font, Brushes.Black, (float)e.CellBounds.X + 2,
                           (float)e.CellBounds.Y + 7, StringFormat.GenericDefault);
                        }
                        // Marking the event handled stops the grid from painting the cell again
                        // over this custom drawing.
                        e.Handled = true;
                    }
                }
            }
        }
        private void txtSpuName_Leave(object sender, EventArgs e)
        {
            // Refills txtPyCode from the trimmed name each time the name box loses focus.
            txtPyCode.Text = DrasaRia.Common.Utils.GetFirstSpell(txtSpuName.Text.Trim());
        }
        private void ptbCateAdd_Click(object sender, EventArgs e)
        {
            FrmAddCategory frmAdd = new FrmAddCategory();
            frmAdd.StartPosition = FormStartPosition.CenterParent;
            frmAdd.TopMost = true;
            frmAdd.ShowDialog();
            if (frmAdd.DialogResult == DialogResult.OK)
            {
                // The DataSource is cleared before Items.Clear because a ComboBox throws when
                // Items is changed while it is data-bound.
                listOldCategory.Clear();
                cmbCategoryId.DataSource = null;
                cmbCategoryId.Refresh();
                cmbCategoryId.Items.Clear();
                CategoryDate();
            }
        }

        private void ptbUnitAdd_Click(object sender, EventArgs e)
        {
            FrmEditUnit frmAdd = new FrmEditUnit();
            frmAdd.StartPosition = FormStartPosition.CenterParent;
            frmAdd.ShowDialog();
            if (frmAdd.DialogResult == DialogResult.OK)
            {
                // The units are reloaded first, so the newly added unit name exists in the list
                // when it is set as the combo text.
                UnitDate();
                cmbUnitId.Text = frmAdd.ChoiseUnidName;
            }
        }

        private void ptbbBrandAdd_Click(object sender, EventArgs e)
        {
            FrmAddBrand frmAdd = new FrmAddBrand();
            frmAdd.StartPosition = FormStartPosition.CenterParent;
            frmAdd.ShowDialog();
            if (frmAdd.DialogResult == DialogResult.OK)
            {
                // Same unbind-then-reload order as categories, so the new brand appears in the
                // list.
                cmbBrandId.DataSource = null;
                cmbBrandId.Refresh();
                cmbBrandId.Items.Clear();
                BrandDate();
            }
        }

        private void ptbVenderAdd_Click(object sender, EventArgs e)
        {
            // Staff who may not see vendor names cannot add vendors either.
            if (SysConfig.GetInstance().G_LoginStaff.NotShowVender)
            {
                DrasaRiaMessageBox.ShowMsg("当前登陆账户无权限！", new int[0]);
                return;
            }
            FrmAddVendor frmAdd = new FrmAddVendor();
            frmAdd.StartPosition = FormStartPosition.CenterParent;
            frmAdd.ShowDialog();
            if (frmAdd.DialogResult == DialogResult.OK)
            {
                // listOnit is emptied before VendorDate fills it again from the reloaded list.
                listOnit.Clear();
                cmbVender.DataSource = null;
                cmbVender.Refresh();
                cmbVender.Items.Clear();
                VendorDate();
            }
        }

        private void FrmAddClorthesNew_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a 1-pixel #bbbbbb border on all four sides of the client area. Any drawing
                // exception is ignored.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private void pictureBox12_Click(object sender, EventArgs e)
        {
            // Toggles panel4. Showing it sets a fixed size of 271 by 575 and hides OK and Close.
            // Hiding it restores both buttons. Either way DeductTypeShown is called with the
            // configured deduct type.
            bool panelWasVisible = panel4.Visible;
            this.btnOK.Visible = true;
            this.btnClose.Visible = true;
            if (panelWasVisible)
            {
                panel4.Visible = false;
                DeductTypeShown(SysConfig.GetInstance().SysINIData.DeductType);
            }
            else
            {
                panel4.Visible = true;
                panel4.Width = 271;
                panel4.Height = 575;

                this.BringToFront();
                this.btnOK.Visible = false;
                this.btnClose.Visible = false;
                DeductTypeShown(SysConfig.GetInstance().SysINIData.DeductType);
            }
        }
        /// <summary>
        /// 款号按enter切换焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSpuCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter triggers a cloud lookup only outside colour/size mode and when chb is checked.
            // An empty code or an offline network does nothing.
            if (e.KeyCode == Keys.Enter && !chbIsColorSize.Checked && chb.Checked)
            {
                if (string.IsNullOrEmpty(txtSpuCode.Text.Trim()))
                {
                    return;
                }
                if (!SysConfig.IsNetworkOnline)
                {
                    return;
                }
                if (chb.Checked)
                {
                    // find runs inside the waiting form. Any Message the form reports is shown
                    // after the dialog closes.
                    FrmWaiting frm = new FrmWaiting(delegate(object objYun, EventArgs args)
                    {
                        find();
                    }, 60, "正在查询云库商品，请稍后...", true, true);//自定义等待窗体
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog(this);
                    if (!string.IsNullOrEmpty(frm.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(frm.Message);
                    }
                    if (isStritem)
                    {
                        txtSpuName.Focus();
                    }
                }
            }
        }

        #region 禁止文本框中用户输入特殊字符
        private void txtSpuCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepted keys are digits, ASCII letters, backspace (8), '-' (45), the codes 64 to
            // 123 (which also let through '@', '[', '\\', ']', '^', '_', '`' and '{'), and Ctrl+C
            // (3) and Ctrl+V (22). For example, '_' is accepted and a space is rejected.
            if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar >= 65 && e.KeyChar <= 90 || e.KeyChar >= 97 && e.KeyChar <= 122 || e.KeyChar == 8 || e.KeyChar == 45 || e.KeyChar >= 64 && e.KeyChar <= 123 || e.KeyChar == 3 || e.KeyChar == 22)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        #endregion

        #region 选择尺码的事件
        private void txtSpuCode_Leave(object sender, EventArgs e)
        {
            // Leaving the style code box rebuilds the rows, so a changed code reaches every SKU
            // code.
            if (!string.IsNullOrEmpty(txtColorGroup.Text.Trim()) && !string.IsNullOrEmpty(txtSizeGroup.Text.Trim()))
            {
                produceColorSize();
            }
        }
        #endregion
        #region 最外层面板鼠标按下事件，作用于拖动窗体
        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing capture and sending WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat
            // the press as a title-bar press, so dragging the panel moves the form.
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 2, 0);
        }
        #endregion


        #region 改变零售价，会員價格顯示為零售價，並且修改商品編碼列表中的零售價和會員價格
        private void txtRetailPrice_TextChanged(object sender, EventArgs e)
        {
            txtVip.Text = txtRetailPrice.Text;//会员价格随着零售价的更改而改变
            // Every grid row gets the same prices, and any per-row price edits are overwritten.
            for (int i = 0; i < dgvItemSku.Rows.Count; i++)
            {
                // The bound price columns hold decimals, so the text is parsed as produceColorSize
                // parses it (empty or unparsable text gives 0).
                dgvItemSku.Rows[i].Cells["RetailPrice"].Value = DataParse.GetDecimal(txtRetailPrice.Text.Trim());
                dgvItemSku.Rows[i].Cells["VipPrice1"].Value = DataParse.GetDecimal(txtVip.Text.Trim());
            }
        }
        #endregion

        #region 按esc 关闭界面
        /// <summary>
        /// 按esc 关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAddClorthesNew_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form. F1 and F2 call the add and OK handlers directly, passing
            // null sender and args.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

            if (e.KeyCode == Keys.F1)
            {
                btnAdd_BtnClick(null, null);
            }

            if (e.KeyCode == Keys.F2)
            {
                btnOK_BtnClick(null, null);
            }


        }
        #endregion

        #region enter 切换光标
        private void FrmAddClorthesNew_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Enter moves focus to the next tab-stop control, looking inside nested containers
                // and wrapping around at the end.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        #region 当改变商品初始数量时，商品列表中的初始数量也应该改变
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The quantity is copied to the grid only in colour/size mode.
                string choise = chbIsColorSize.Checked ? "Y" : "N";
                if (string.Compare(choise, "Y", true) != 0)
                {
                    return;
                }
                decimal d = 0.000000M;
                string initStock = txtQty.Text.Trim();
                if (string.IsNullOrEmpty(initStock))
                {
                    d = 0;
                }
                else if (!string.IsNullOrEmpty(initStock))
                {
                    decimal f = 0.000M;
                    // Text that does not parse, or a negative value, shows a message, returns
                    // focus to the box and leaves the grid unchanged.
                    bool isNu = !string.IsNullOrEmpty(initStock) && !decimal.TryParse(initStock, out f);
                    if ((isNu == true) || (f < 0))
                    {
                        DrasaRiaMessageBox.ShowMsg("初始库存数量格式错误(检查是否为中文数字)");
                        txtQty.Focus();
                        return;
                    }
                    // The limit is strict: exactly 1000000 is accepted and anything above it is
                    // rejected.
                    if (DataParse.GetDecimal(initStock) > 1000000)
                    {
                        DrasaRiaMessageBox.ShowMsg("初始库存数量不允许大于100W");
                        txtQty.Focus();
                        return;
                    }
                }

                // An empty box writes 0. Every row then gets the same initial stock, and any
                // exception in this handler is ignored.
                d = string.IsNullOrEmpty(initStock) ? 0M : DataParse.GetDecimal(initStock);
                for (int i = 0; i < dgvItemSku.Rows.Count; i++)
                {
                    dgvItemSku.Rows[i].Cells["InitStock"].Value = d;
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion
        #endregion

        #endregion
    }
}

/*
 * Settings form for item search, item code and self-number generation, and which item categories
 * are shown. On load, FrmItemSetup_Load trims the tabs for the store, then InitForm binds the two
 * prefix combo boxes, and only then does LoadItemSetupData fill every control from the in-memory
 * SysConfig flags, the INI file and the base parameter list. Each save button writes its options
 * back to the INI file or the parameter store and copies them into the matching SysConfig object,
 * so the running session sees the change at once. Some saves then start background threads that
 * rebuild the item caches or upload store parameters. The static GetCateByStr and GetCateStr turn
 * the saved category IDs into a quoted ID list that reaches up to two levels below the selected
 * categories.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.API;
using DrasaRia.SysManage.BLL;
using DrasaRia.ResultModel;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Sockets;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI.Properties;

namespace DrasaRia.SysManageUI
{
    public partial class FrmItemSetup : BaseForm
    {
        /// <summary>
        /// Control creation only; data loading waits for the Load event, because the combo boxes
        /// need their data sources before values can be selected.
        /// </summary>
        public FrmItemSetup()
        {
            // Creates the designer controls that every later method in this form reads or writes.
            InitializeComponent();
        }

      
        /// <summary>
        /// 加载商品设置信息
        /// </summary>
        private void LoadItemSetupData()
        {
            // Fetched once up front so that every code and self-number parameter below is looked
            // up in memory with Find rather than by separate queries; the list may be null, and
            // that case is checked before the parameter section.
            List<ParamMaster> listParamData = ParamBLL.GetInstance().GetBaseParamList();
            //键盘实时搜索商品
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                // Checkbox flags are kept as the strings "1" and "0"; any other value, including
                // an empty or missing one, shows as unchecked.
                chkOpenKeyboardSearch.Checked = true;
            }
            else
            {
                chkOpenKeyboardSearch.Checked = false;
            }

            //实时搜索当前分类商品
            if (SysConfig.GetInstance().SysINIData.CurrentClassItem == "1")
            {
                chkCurrentClassItem.Checked = true;
            }
            else
            {
                chkCurrentClassItem.Checked = false;
            }
            // Arbitrary-match search. Saving refuses this option unless accelerated search is also
            // checked.
            if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
            {
                chkArbitrarilySearch.Checked = true;
            }
            else
            {
                chkArbitrarilySearch.Checked = false;
            }
            //仅搜索计重计数商品(缓存中) --键盘实时搜索 辅助触屏
            if (SysConfig.GetInstance().SysINIData.OpenSearchZJ == "1")
            {
                chkCacheSearchZJ.Checked = true;
            }
            else
            {
                chkCacheSearchZJ.Checked = false;
            }
            //收银搜索加速查询商品
            if (SysConfig.GetInstance().SysINIData.OpenSearchDataPerformance == "1")
            {
                chkSerachJs.Checked = true;
            }
            else
            {
                chkSerachJs.Checked = false;
            }

            //商品搜索不存在时语音提醒
            if (SysConfig.GetInstance().SysINIData.SelectItemIsAdd == "1")
            {
                chkSelectItemNoAdd.Checked = true;
            }
            else
            {
                chkSelectItemNoAdd.Checked = false;
            }
            //搜索商品不存在时提醒新增商品
            if (SysConfig.GetInstance().SysINIData.SelectItemIsAddNew == "1")
            {
                chkSelectItemISAdd.Checked = true;
            }
            else
            {
                chkSelectItemISAdd.Checked = false;
            }
            //显示商品参考库存
            ckbShowStock.Checked = SysConfig.GetInstance().SysINIData.IsShowStock;
            // Unlike the string flags above, these two settings are read as booleans straight from
            // SysINIData.
            chkItemSelectUpdateQty.Checked = SysConfig.GetInstance().SysINIData.IsItemSelectUpdateQty;
            //小票打印重量数值不格式化
            chkPrintWeightFormatting.Checked = (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1") ? true : false;
            // Lives in the second INI data set (SysINITwoData) rather than SysINIData; the
            // checkbox is shown only for the "fs" trade type, as set in FrmItemSetup_Load.
            chkPYCodePriority.Checked = (SysConfig.GetInstance().SysINITwoData.OpenPYCodePriority == "1") ? true : false;
            //不显示的商品分类的商品可搜索
            if (INIFile.GetInstance().IniReadValue("POS", INIType.CateItemSearch.ToString()) == "1")
            {
                // Read straight from the INI file's POS section instead of from SysINIData, unlike
                // the flags above.
                chkCateItemSearch.Checked = true;
            }
            else
            {
                chkCateItemSearch.Checked = false;
            }

          
            // Categories to offer as display checkboxes; the saved selection is a comma-separated
            // list of category IDs under DisPlayItemCateAll.
            List<CategoryMaster> cateMasterList = CategoryBLL.getInstance().GetModelByRoot(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, string.Empty, false);
            string resultStr = INIFile.GetInstance().IniReadValue("POS", INIType.DisPlayItemCateAll.ToString());

            // If no categories come back, the panel is not cleared and whatever controls it
            // already holds stay in place.
            if (cateMasterList.Count > 0)
            {
                // Example: a saved value of "3,7" splits into "3" and "7", and the checkboxes
                // whose Id is 3 or 7 start checked.
                string[] selectedCateIds = resultStr.Split(',');
                // Cleared before rebuilding so that reloading never doubles the checkboxes;
                // btnItemCateSave_Click and SetCheck both walk this panel's controls.
                flpItemCate.Controls.Clear();
                CheckBox[] listCate = new CheckBox[cateMasterList.Count];
                for (int i = 0; i < cateMasterList.Count; i++)
                {
                    listCate[i] = new CheckBox();
                    listCate[i].Text = cateMasterList[i].CateName;
                    // The category Id is kept in Tag; saving reads it back from there to build the
                    // ID list.
                    listCate[i].Tag = cateMasterList[i].Id;
                    // Fixed width so that the flow panel lays the category boxes out in even
                    // columns.
                    listCate[i].Width = 130;
                    // With nothing saved, every category starts unchecked.
                    if (!string.IsNullOrEmpty(resultStr))
                    {
                        for (int j = 0; j < selectedCateIds.Length; j++)
                        {
                            // Matches as plain strings, so an entry with stray spaces around it
                            // would not match an ID.
                            if (listCate[i].Tag.ToString() == selectedCateIds[j])
                            {
                                listCate[i].Checked = true;  
                            }
                        }
                    }
                    flpItemCate.Controls.Add(listCate[i]);
                }
            }

            //自动生成编码
            string isFreeCode = INIFile.GetInstance().IniReadValue("POS", INIType.FreeCode.ToString());
            if (isFreeCode == "1")
            {
                chkFreeCode.Checked = true;
            }
            else
            {
                chkFreeCode.Checked = false;
            }
            // The item-code and self-number sections only load when the parameter list was
            // returned; otherwise those controls keep their designer defaults.
            if (listParamData != null)
            {
                #region 基础参数
                //是否开启编码自定义设置
                ParamMaster paramMaster = listParamData.Find(p =>
                {
                    return p.ParamKey.Equals("IsUsedSetting");
                });
                string isUsedSettingStr = string.Empty;
                if (paramMaster != null && !string.IsNullOrEmpty(paramMaster.ParamValue))
                {
                    isUsedSettingStr = paramMaster.ParamValue.ToString();
                }
                // Only "1" selects the Yes radio button; an empty or missing value unchecks it.
                if (isUsedSettingStr == "1")
                {
                    rdoYes.Checked = true;
                }
                else
                {
                    rdoYes.Checked = false;
                }
                //编码长度(位)
                ParamMaster itemCodeLength = listParamData.Find(p =>
                {
                    return p.ParamKey.Equals("ItemCodeLength");
                });
                string itemCodeLengthStr = string.Empty;
                if (itemCodeLength != null && !string.IsNullOrEmpty(itemCodeLength.ParamValue))
                {
                    itemCodeLengthStr = itemCodeLength.ParamValue.ToString();
                }
                // The code length is shown as stored text and only turned into a number later,
                // during the save-time length check.
                txtCodeLength.Text = itemCodeLengthStr;

                //顺序号步长(一般情况填1)
                ParamMaster itemCodeStep = listParamData.Find(p =>
                {
                    return p.ParamKey.Equals("ItemCodeStep");
                });
                string itemCodeStepStr = string.Empty;
                if (itemCodeStep != null && !string.IsNullOrEmpty(itemCodeStep.ParamValue))
                {
                    itemCodeStepStr = itemCodeStep.ParamValue.ToString();
                }
                // The step value goes into txtLineNoLength, the box that btnSaveCode_Click reads
                // back as ItemCodeStep.
                txtLineNoLength.Text = itemCodeStepStr;
                //顺序号起始值
                ParamMaster itemCodeStartNum = listParamData.Find(p =>
                {
                    return p.ParamKey.Equals("ItemCodeStartNum");
                });
                string itemCodeStartNumStr = string.Empty;
                if (itemCodeStartNum != null && !string.IsNullOrEmpty(itemCodeStartNum.ParamValue))
                {
                    itemCodeStartNumStr = itemCodeStartNum.ParamValue.ToString();
                }
                txtLineNoStartValue.Text = itemCodeStartNumStr;

                //编码前缀
                ParamMaster itemCodePrefix = listParamData.Find(p =>
                {
                    return p.ParamKey.Equals("ItemCodePrefix");
                });
                string itemCodePrefixStr = string.Empty;
                if (itemCodePrefix != null && !string.IsNullOrEmpty(itemCodePrefix.ParamValue))
                {
                    itemCodePrefixStr = itemCodePrefix.ParamValue.ToString();
                }

                //编码前缀值
                if (itemCodePrefixStr == "self")
                {
                    // SelectedValue is set before the text box is filled because the change fires
                    // comCodePrefix_SelectedIndexChanged, which shows the custom-value box for
                    // "self" and clears it for any other choice.
                    comCodePrefix.SelectedValue = "self";
                    ParamMaster itemCodePrefixVal = listParamData.Find(p =>
                    {
                        return p.ParamKey.Equals("ItemCodePrefixVal");
                    });
                    string itemCodePrefixValStr = string.Empty;
                    if (itemCodePrefixVal != null && !string.IsNullOrEmpty(itemCodePrefixVal.ParamValue))
                    {
                        itemCodePrefixValStr = itemCodePrefixVal.ParamValue.ToString();
                        // The text box is only filled when a stored custom value exists; otherwise
                        // it keeps whatever text it had.
                        txtCodePrefixValue.Text = itemCodePrefixValStr;
                    }
                }
                else if (itemCodePrefixStr == "cate")
                {
                    comCodePrefix.SelectedValue = "cate";
                    txtCodePrefixValue.Text = string.Empty;
                }
                else
                {
                    // Any other stored value is used as the combo key directly, such as the
                    // date-format keys listed in InitForm.
                    comCodePrefix.SelectedValue = itemCodePrefixStr;
                    txtCodePrefixValue.Text = string.Empty;
                }
                #endregion

                #region 货号自定义
                //是否开启货号自定义设置
                ParamMaster isUsedSelfNumSetting = listParamData.Find(p =>
                {
                    // The self-number block below repeats the item-code logic above, using the
                    // SelfNum parameter keys and controls.
                    return p.ParamKey.Equals("IsUsedSelfNumSetting");
                });
                string isUsedSelfNumSettingStr = string.Empty;
                if (isUsedSelfNumSetting != null && !string.IsNullOrEmpty(isUsedSelfNumSetting.ParamValue))
                {
                    isUsedSelfNumSettingStr = isUsedSelfNumSetting.ParamValue.ToString();
                }
                // As with the item-code setting, only "1" selects Yes.
                if (isUsedSelfNumSettingStr == "1")
                {
                    rdbSelfNumYes.Checked = true;
                }
                else
                {
                    rdbSelfNumYes.Checked = false;
                }

                //货号长度(位)
                ParamMaster selfNumLength = listParamData.Find(p =>
                {
                    return p.ParamKey.Equals("SelfNumLength");
                });
                string selfNumLengthStr = string.Empty;
                if (selfNumLength != null && !string.IsNullOrEmpty(selfNumLength.ParamValue))
                {
                    selfNumLengthStr = selfNumLength.ParamValue.ToString();
                }
                txtSelfNumLength.Text = selfNumLengthStr;

                //顺序号步长(一般情况填1)
                ParamMaster selfNumStep = listParamData.Find(p =>
                {
                    return p.ParamKey.Equals("SelfNumStep");
                });
                string selfNumStepStr = string.Empty;
                if (selfNumStep != null && !string.IsNullOrEmpty(selfNumStep.ParamValue))
                {
                    selfNumStepStr = selfNumStep.ParamValue.ToString();
                }
                txtSelfNumStep.Text = selfNumStepStr;
                //顺序号起始值
                ParamMaster selfNumStartNum = listParamData.Find(p =>
                {
                    return p.ParamKey.Equals("SelfNumStartNum");
                });
                string selfNumStartNumStr = string.Empty;
                if (selfNumStartNum != null && !string.IsNullOrEmpty(selfNumStartNum.ParamValue))
                {
                    selfNumStartNumStr = selfNumStartNum.ParamValue.ToString();
                }
                txtSelfNumStartNum.Text = selfNumStartNumStr;

                //货号前缀
                ParamMaster selfNumPrefix = listParamData.Find(p =>
                {
                    return p.ParamKey.Equals("SelfNumPrefix");
                });
                string selfNumPrefixStr = string.Empty;
                if (selfNumPrefix != null && !string.IsNullOrEmpty(selfNumPrefix.ParamValue))
                {
                    selfNumPrefixStr = selfNumPrefix.ParamValue.ToString();
                }

                //货号前缀值
                if (selfNumPrefixStr == "self")
                {
                    // Like the item-code prefix, the combo value is set before the text, because
                    // comSelfNumPrefix_SelectedIndexChanged clears the custom value for any option
                    // other than "self".
                    comSelfNumPrefix.SelectedValue = "self";
                    ParamMaster selfNumPrefixVal = listParamData.Find(p =>
                    {
                        return p.ParamKey.Equals("SelfNumPrefixVal");
                    });
                    string selfNumPrefixValStr = string.Empty;
                    if (selfNumPrefixVal != null && !string.IsNullOrEmpty(selfNumPrefixVal.ParamValue))
                    {
                        selfNumPrefixValStr = selfNumPrefixVal.ParamValue.ToString();
                        txtSelfNumPrefixVal.Text = selfNumPrefixValStr;
                    }
                }
                else if (selfNumPrefixStr == "cate")
                {
                    comSelfNumPrefix.SelectedValue = "cate";
                    txtSelfNumPrefixVal.Text = string.Empty;
                }
                else
                {
                    // Date-format keys and any other stored value are passed to the combo as they
                    // are, and the custom-value box is emptied.
                    comSelfNumPrefix.SelectedValue = selfNumPrefixStr;
                    txtSelfNumPrefixVal.Text = string.Empty;
                }
                #endregion
            }
        }

        /// <summary>
        /// 保存商品设置
        /// </summary>
        private void btnSaveItemSetup_Click(object sender, EventArgs e)
        {
            #region 收银界面搜索商品设置
            //判断是否勾选了实时搜索任意匹配
            if (chkArbitrarilySearch.Checked && !chkSerachJs.Checked)
            {
                // The rule is checked before anything is written, so breaking it leaves every
                // setting on this tab unchanged.
                DrasaRiaMessageBox.ShowMsg("勾选'实时搜索任意匹配',必须勾选'收银加速查询商品'.", "商品基础设置");
                return;
            }
            //键盘实时搜索商品
            string cbOpenKeyboardSearch = chkOpenKeyboardSearch.Checked ? "1" : "0";
            // Each option is written to the INI file's POS section and also copied into
            // SysINIData, so it lasts across restarts and takes effect in the current session.
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenKeyboardSearch, cbOpenKeyboardSearch);
            SysConfig.GetInstance().SysINIData.OpenKeyboardSearch = cbOpenKeyboardSearch;
            //实时搜索当前分类商品(当前分类商品)
            string cbCurrentClassItem = chkCurrentClassItem.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CurrentClassItem, cbCurrentClassItem);
            SysConfig.GetInstance().SysINIData.CurrentClassItem = cbCurrentClassItem;
            //实时搜索任意匹配(触屏收银界面键盘实时搜索商品)
            string cbArbitrarilySearch = chkArbitrarilySearch.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ArbitrarilySearch, cbArbitrarilySearch);
            SysConfig.GetInstance().SysINIData.ArbitrarilySearch = cbArbitrarilySearch;
            //仅搜索计重计数商品(缓存中) --键盘实时搜索 辅助触屏
            string cbCacheSearchZJ = chkCacheSearchZJ.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenSearchZJ, cbCacheSearchZJ);
            SysConfig.GetInstance().SysINIData.OpenSearchZJ = cbCacheSearchZJ;
            //加速查询商品
            string cbOpenSearchData = chkSerachJs.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenSearchDataPerformance, cbOpenSearchData);
            SysConfig.GetInstance().SysINIData.OpenSearchDataPerformance = cbOpenSearchData;

            //商品查询不存在时语音提醒
            string cbSelectItemNoAdd = chkSelectItemNoAdd.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.SelectItemIsAdd, cbSelectItemNoAdd);
            SysConfig.GetInstance().SysINIData.SelectItemIsAdd = cbSelectItemNoAdd;
            string selectItemIsAddNew = chkSelectItemISAdd.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.SelectItemIsAddNew, selectItemIsAddNew);
            SysConfig.GetInstance().SysINIData.SelectItemIsAddNew = selectItemIsAddNew;
            string isShowstock = ckbShowStock.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ShowStock, isShowstock);
            // Saved as the string ShowStock, while LoadItemSetupData fills the checkbox from the
            // boolean IsShowStock.
            SysConfig.GetInstance().SysINIData.ShowStock = isShowstock;
            string cbIsItemSelectUpdateQty = chkItemSelectUpdateQty.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ItemSelectUpdateQty, cbIsItemSelectUpdateQty);
            SysConfig.GetInstance().SysINIData.ItemSelectUpdateQty = cbIsItemSelectUpdateQty;

            string printWeightFormat = chkPrintWeightFormatting.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintWeightFormatting, printWeightFormat);
            SysConfig.GetInstance().SysINIData.PrintWeightFormatting = printWeightFormat;
            string isPYCodePriority = chkPYCodePriority.Checked ? "1" : "0";
            // Goes to the second INI file under the POSTwo section, matching the SysINITwoData
            // value read at load time.
            INIFileTwo.GetInstance().IniWriteValue("POSTwo", INITwoType.OpenPYCodePriority, isPYCodePriority);
            SysConfig.GetInstance().SysINITwoData.OpenPYCodePriority = isPYCodePriority;

            //实时搜索商品(键盘搜索) --加载缓存数据
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                // Reloads the item cache on a background thread so the dialog does not freeze;
                // Stage, Retail and Wine stores load the full item list without the hidden
                // categories, and Catering stores load the SPU list.
                Thread tdGetItem = new Thread(() =>
                {
                    if (SysConfig.GetInstance().TradeType==TradeTypeEnum.Stage || SysConfig.GetInstance().TradeType==TradeTypeEnum.Retail
                        || SysConfig.GetInstance().TradeType==TradeTypeEnum.Wine)
                    {
                        SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetAllList(SysConfig.GetInstance().HideCateIds);
                    }
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Catering)
                    {
                        SysConfig.GetInstance().G_LstSpuItemCache = ItemBLL.getInstance().GetAllSpuList();
                    }
                });
                // As a background thread it will not keep the process alive if the application
                // exits mid-load.
                tdGetItem.IsBackground = true;
                tdGetItem.Start();
            }

            //收银加速查询商品(商品缓存)
            if(SysConfig.GetInstance().SysINIData.OpenSearchDataPerformance == "1")
            {
                // Accelerated search needs the same caches; if keyboard search is on, the thread
                // above is already loading them, so this thread only loads them when keyboard
                // search is off.
                Thread tdGetItem = new Thread(() =>
                {
                    if (SysConfig.GetInstance().TradeType==TradeTypeEnum.Stage || SysConfig.GetInstance().TradeType==TradeTypeEnum.Retail)
                    {
                        if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch!="1")
                        {
                            SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetAllList(SysConfig.GetInstance().HideCateIds); 
                            // The multi-code cache is loaded only on this path, meaning only for
                            // Stage or Retail stores with keyboard search off.
                            SysConfig.GetInstance().G_LstMultiItemCache = ItemMultiCodeBLL.GetInstance().GetAllItemMultiCode();
                        }
                    }
                    // Catering stores load only the SPU list here, and again only when keyboard
                    // search is off.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Catering)
                    {
                        if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch != "1")
                        {
                            SysConfig.GetInstance().G_LstSpuItemCache = ItemBLL.getInstance().GetAllSpuList();
                        }
                    }
                });
                tdGetItem.IsBackground = true;
                tdGetItem.Start();

                // The flag is set right away, before the background load finishes, so for a short
                // time it can be true while the caches still hold their old contents.
                SysConfig.GetInstance().CacheSearchItem = true;
            }
            else
            {
                SysConfig.GetInstance().CacheSearchItem = false;
            }
            #endregion

            // The try covers only the print-format setting and the success message; the INI writes
            // above run outside it.
            try
            {
                //是否格式化打印数据
                CommonParam.GetInstance().PrintWeightFormatting = printWeightFormat;
                DrasaRiaMessageBox.ShowMsg("保存成功.", "商品基础设置");
            }
            catch
            {
                DrasaRiaMessageBox.ShowMsg("保存失败.", "商品基础设置");
            }
        }

        private void FrmItemSetup_Load(object sender, EventArgs e)
        {
            // When the store info exists but has no StoreSysCode, the second and third tabs are
            // removed by detaching them from the tab control. Their buttons are hidden and the
            // fourth button moves into the freed place.
            if (SysConfig.GetInstance().G_StoreInfo != null && string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                tabPage2.Parent= null;
                tabPage3.Parent = null;

                BtnTabPag2.Visible = false;
                BtnTabPag3.Visible = false;
                BtnTabPag4.Location= new Point(159,11);
            }

            // Compared without regard to case, so both "fs" and "FS" show the pinyin-code option.
            if (SysConfig.GetInstance().G_StoreInfo != null && String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "fs", true) == 0)
            {
                chkPYCodePriority.Visible = true;
                label7.Visible = true;
            }
            else
            {
                chkPYCodePriority.Visible = false;
                label7.Visible = false;
            }

            // Must run before LoadItemSetupData, because setting SelectedValue on the prefix
            // combos only works once their DataSource and ValueMember are bound.
            InitForm();
            LoadItemSetupData();
        }

        /// <summary>
        /// 初始化下拉列表
        /// </summary>
        private void InitForm()
        {
            // Option keys are either "self" for a custom prefix, "cate" for the category-number
            // prefix, or a date format string such as "yyMM". LoadItemSetupData and the save
            // handlers use these keys as they are.
            var dataCodePrefix = new List<DictionaryEntry>();
            dataCodePrefix.Add(new DictionaryEntry("self", "自定义"));
            dataCodePrefix.Add(new DictionaryEntry("yy", "yy年份(比如:22)"));
            dataCodePrefix.Add(new DictionaryEntry("yyMM", "yyMM年月份"));
            dataCodePrefix.Add(new DictionaryEntry("yyMMdd", "yyMMdd年月日"));
            dataCodePrefix.Add(new DictionaryEntry("yyyy", "yyyy年份(比如:2022)"));
            dataCodePrefix.Add(new DictionaryEntry("yyyyMM", "yyyyMM年月份"));
            dataCodePrefix.Add(new DictionaryEntry("yyyyMMdd", "yyyyMMdd年月日"));
            dataCodePrefix.Add(new DictionaryEntry("cate", "商品类别编号(前两位)"));
            // The handler is detached while binding so that the index change caused by setting
            // DataSource does not run it early. Re-adding it afterwards leaves exactly one
            // subscription even if the designer had already attached it.
            comCodePrefix.SelectedIndexChanged -= new EventHandler(comCodePrefix_SelectedIndexChanged);
            comCodePrefix.DataSource = dataCodePrefix;
            comCodePrefix.DisplayMember = "value";
            comCodePrefix.ValueMember = "key";
            comCodePrefix.SelectedIndexChanged += comCodePrefix_SelectedIndexChanged;


            // Same option set and binding steps for the self-number prefix combo.
            var dataSelfNumPrefix = new List<DictionaryEntry>();
            dataSelfNumPrefix.Add(new DictionaryEntry("self", "自定义"));
            dataSelfNumPrefix.Add(new DictionaryEntry("yy", "yy年份(比如:22)"));
            dataSelfNumPrefix.Add(new DictionaryEntry("yyMM", "yyMM年月份"));
            dataSelfNumPrefix.Add(new DictionaryEntry("yyMMdd", "yyMMdd年月日"));
            dataSelfNumPrefix.Add(new DictionaryEntry("yyyy", "yyyy年份(比如:2022)"));
            dataSelfNumPrefix.Add(new DictionaryEntry("yyyyMM", "yyyyMM年月份"));
            dataSelfNumPrefix.Add(new DictionaryEntry("yyyyMMdd", "yyyyMMdd年月日"));
            dataSelfNumPrefix.Add(new DictionaryEntry("cate", "商品类别编号(前两位)"));
            comSelfNumPrefix.SelectedIndexChanged -= new EventHandler(comSelfNumPrefix_SelectedIndexChanged);
            comSelfNumPrefix.DataSource = dataSelfNumPrefix;
            comSelfNumPrefix.DisplayMember = "value";
            comSelfNumPrefix.ValueMember = "key";
            comSelfNumPrefix.SelectedIndexChanged += comSelfNumPrefix_SelectedIndexChanged;
        }
        #region 编码自定义设置

        /// <summary>
        /// 保存编码自定义设置
        /// </summary>
        private void btnSaveCode_Click(object sender, EventArgs e)
        {
            // The save only goes ahead when CommonUitls.GetApproveFun returns true; otherwise the
            // handler leaves without saving anything.
            if (!CommonUitls.GetApproveFun())
            {
                return;
            }

            #region 校验数据
            //是否开启编码自定义设置(0,1)
            string isUsedSetting = "0";
            // The radio buttons become the "1" or "0" flag that LoadItemSetupData expects.
            if (rdoYes.Checked)
            {
                isUsedSetting = "1";
            }
            else
            {
                isUsedSetting = "0";
            }

            //编码长度(位)
            string itemCodeLength = "";
            // The three numeric fields are only checked for being non-empty here; their characters
            // are limited while typing by the KeyPress handlers.
            itemCodeLength = txtCodeLength.Text.Trim().ToString();
            if (string.IsNullOrEmpty(itemCodeLength))
            {
                DrasaRiaMessageBox.ShowMsg("编码长度(位)不能为空");
                return;
            }

            //顺序号步长
            string itemCodeStep = "";
            itemCodeStep = txtLineNoLength.Text.Trim().ToString();
            if (string.IsNullOrEmpty(itemCodeStep))
            {
                DrasaRiaMessageBox.ShowMsg("顺序号步长不能为空");
                return;
            }

            //顺序号起始值
            string itemCodeStartNum = "";
            itemCodeStartNum = txtLineNoStartValue.Text.Trim().ToString();
            if (string.IsNullOrEmpty(itemCodeStartNum))
            {
                DrasaRiaMessageBox.ShowMsg("顺序号起始值不能为空");
                return;
            }

            //编码前缀
            string itemCodePrefix = "";
            // Reads the bound key ("self", "cate" or a date format), not the display text.
            itemCodePrefix = comCodePrefix.SelectedValue.ToString();
            if (string.IsNullOrEmpty(itemCodePrefix))
            {
                DrasaRiaMessageBox.ShowMsg("编码前缀不能为空");
                return;
            }
            //编码前缀值
            string itemCodePrefixVal = "";
            itemCodePrefixVal = txtCodePrefixValue.Text.Trim().ToString();
            if (itemCodePrefix == "self")//当选中了自定义
            {
                // Example: length 8, start value "0001" (4 characters) and prefix "AB" (2
                // characters) gives 6, which passes; a prefix of "ABCDE" gives 9 and is refused.
                // Only the lengths count, not the numeric value.
                if ((itemCodeStartNum.Length + itemCodePrefixVal.Length) > DataParse.GetInt(itemCodeLength))
                {
                    DrasaRiaMessageBox.ShowMsg("(顺序号起始值长度+编码前缀值长度)必须小等于编码长度");
                    return;
                }
            }
            else
            {
                // For a prefix other than "self", the custom value is blanked both on screen and
                // in what gets saved, so no stale value is stored.
                txtCodePrefixValue.Text = "";
                itemCodePrefixVal = "";
            }
            #endregion

            // The free-code flag goes to the INI file before the parameter save and stays written
            // even if that save fails.
            string cbFreeCode = chkFreeCode.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.FreeCode, cbFreeCode);
            SysConfig.GetInstance().SysINIData.FreeCode = cbFreeCode;

            try
            {
                // The operator is passed as StaffCode alone when no API userId is set, and as
                // "userId:StaffCode" otherwise.
                bool saved = ParamBLL.GetInstance().SaveCodeBasicSetting(String.IsNullOrEmpty(APICommonData.GetInstance().userId) ? StaffCode : APICommonData.GetInstance().userId + ":" + StaffCode, isUsedSetting, itemCodeLength, itemCodeStep, itemCodeStartNum, itemCodePrefix, itemCodePrefixVal);
                // A false result changes nothing and shows no message.
                if (saved)
                {
                    //缓存基础参数
                    SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting = isUsedSetting;
                    SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeLength = itemCodeLength;
                    SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStep = itemCodeStep;
                    SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStartNum = itemCodeStartNum;
                    SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix = itemCodePrefix;
                    SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefixVal = itemCodePrefixVal;

                    // Stores without a StoreSysCode only get the local save and a message; stores
                    // with one also upload their parameters.
                    if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("保存成功.", "商品编码自定义设置");
                    }
                    else
                    {
                        //判断网络是否正常连接
                        bool netFlag = GetNetStateIsOk(false);
                        // If the network check fails, the handler leaves after the local save and
                        // cache update, without uploading or showing a message.
                        if (!netFlag)
                        {
                            return;
                        }

                        // The upload runs on a background thread so the dialog stays responsive;
                        // no success message is shown on this branch.
                        new Thread(new ThreadStart(UploadStoreParam)){IsBackground = true}.Start();
                    }
                }
            }
            catch
            {
                DrasaRiaMessageBox.ShowMsg("保存失败.", "其它设置");
            }
        }

        /// <summary>
        /// Asks DataSwap to upload the pos_storeparam data; used by both code-setting save handlers
        /// after a successful local save.
        /// </summary>
        private void UploadStoreParam()
        {
            List<string> list = new List<string> { "pos_storeparam" };
            DataSwap.GetInstance().UploadCustData(list);
        }


        /// <summary>
        /// 保存货号自定义设置
        /// </summary>
        private void btnSaveSelfNum_Click(object sender, EventArgs e)
        {
            // Self-number settings are saved under the same approval gate and the same validation
            // steps as the item-code settings.
            if (!CommonUitls.GetApproveFun())
            {
                return;
            }

            #region 校验数据
            //是否开启货号自定义设置(0,1)
            string isUsedSelfNumSetting = "0";
            if (rdbSelfNumYes.Checked)
            {
                isUsedSelfNumSetting = "1";
            }
            else
            {
                isUsedSelfNumSetting = "0";
            }

            //货号长度(位)
            string selfNumLength = "";
            selfNumLength = txtSelfNumLength.Text.Trim().ToString();
            if (string.IsNullOrEmpty(selfNumLength))
            {
                DrasaRiaMessageBox.ShowMsg("货号长度(位)不能为空");
                return;
            }

            //顺序号步长
            string selfNumStep = "";
            selfNumStep = txtSelfNumStep.Text.Trim().ToString();
            if (string.IsNullOrEmpty(selfNumStep))
            {
                DrasaRiaMessageBox.ShowMsg("顺序号步长不能为空");
                return;
            }

            //顺序号起始值
            string selfNumStartNum = "";
            selfNumStartNum = txtSelfNumStartNum.Text.Trim().ToString();
            if (string.IsNullOrEmpty(selfNumStartNum))
            {
                DrasaRiaMessageBox.ShowMsg("顺序号起始值不能为空");
                return;
            }

            //货号前缀
            string selfNumPrefix = "";
            selfNumPrefix = comSelfNumPrefix.SelectedValue.ToString();
            if (string.IsNullOrEmpty(selfNumPrefix))
            {
                DrasaRiaMessageBox.ShowMsg("货号前缀不能为空");
                return;
            }
            //货号前缀值
            string selfNumPrefixVal = "";
            selfNumPrefixVal = txtSelfNumPrefixVal.Text.Trim().ToString();
            if (selfNumPrefix == "self")//当选中了自定义
            {
                // Same length rule as the item code: start value length plus custom prefix length
                // must not be more than the self-number length.
                if ((selfNumStartNum.Length + selfNumPrefixVal.Length) > DataParse.GetInt(selfNumLength))
                {
                    DrasaRiaMessageBox.ShowMsg("(顺序号起始值长度+货号前缀值长度)必须小等于货号长度");
                    return;
                }
            }
            else
            {
                // Clears any custom prefix when a prefix other than "self" is chosen, so the saved
                // value is empty.
                txtSelfNumPrefixVal.Text = "";
                selfNumPrefixVal = "";
            }
            #endregion

            try
            {
                // Unlike the item-code save, this handler writes no INI flag; everything goes
                // through the parameter store.
                bool saved = ParamBLL.GetInstance().SaveSelfNumBasicSetting(String.IsNullOrEmpty(APICommonData.GetInstance().userId) ? StaffCode : APICommonData.GetInstance().userId + ":" + StaffCode, isUsedSelfNumSetting, selfNumLength, selfNumStep, selfNumStartNum, selfNumPrefix, selfNumPrefixVal);
                if (saved)
                {
                    //缓存基础参数
                    SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting = isUsedSelfNumSetting;
                    SysConfig.GetInstance().G_SelfNumConfig.SelfNumLength = selfNumLength;
                    SysConfig.GetInstance().G_SelfNumConfig.SelfNumStep = selfNumStep;
                    SysConfig.GetInstance().G_SelfNumConfig.SelfNumStartNum = selfNumStartNum;
                    SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix = selfNumPrefix;
                    SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefixVal = selfNumPrefixVal;

                    // Only stores without a StoreSysCode get the success message; the others go on
                    // to the network check and a background upload.
                    if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("保存成功.", "商品编码自定义设置");
                    }
                    else
                    {
                        //判断网络是否正常连接
                        bool netFlag = GetNetStateIsOk(false);
                        if (!netFlag)
                        {
                            return;
                        }

                        new Thread(new ThreadStart(UploadStoreParam))
                        { IsBackground = true }.Start();
                    }
                }
            }
            catch
            {
                DrasaRiaMessageBox.ShowMsg("保存失败.", "其它设置");
            }
        }
        #endregion

        #region 商品分类设置

        private void btnItemCateSave_Click(object sender, EventArgs e)
        {
            // Writes the search flag for categories that are not displayed, both to the INI file
            // and to SysINIData.
            string cbSearchCateItem = chkCateItemSearch.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CateItemSearch, cbSearchCateItem);
            SysConfig.GetInstance().SysINIData.CateItemSearch = cbSearchCateItem;

            string strCateIds = "";
            // Collects the Tag (category Id) of each checked box in panel order. Example: boxes
            // tagged 3 and 7 give "3,7," and the trailing comma is then cut to "3,7".
            foreach (Control item in flpItemCate.Controls)
            {
                if ( item is CheckBox &&  ((CheckBox)item).Checked )
                {
                    strCateIds = strCateIds + ((CheckBox)item).Tag + ",";
                }
            }
            // With nothing checked, the empty string is written, which clears the saved selection.
            if (!String.IsNullOrEmpty(strCateIds))
            {
                strCateIds = strCateIds.Substring(0,strCateIds.Length-1);
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.DisPlayItemCateAll, strCateIds);
            SysConfig.GetInstance().SysINIData.DisPlayItemCateAll = strCateIds;

            // The hidden-category list is rebuilt first because GetAllList takes HideCateIds,
            // which it supplies; only Stage, Retail and Wine stores reload the item cache here.
            new Thread(new ThreadStart(() =>
            {
                if (SysConfig.GetInstance().TradeType==TradeTypeEnum.Stage || SysConfig.GetInstance().TradeType==TradeTypeEnum.Retail 
                    || SysConfig.GetInstance().TradeType == TradeTypeEnum.Wine)
                {
                    SysConfig.GetInstance().GetLstHideCate();
                    SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetAllList(SysConfig.GetInstance().HideCateIds);
                }
            })) { IsBackground=true }.Start();

            // Shown right away, before the background cache reload has finished.
            DrasaRiaMessageBox.ShowMsg("保存成功.", "商品分类设置");
        }  
        #endregion

        #region 编码自定义处理

       /// <summary>
       /// 编码前缀下拉设置改变
       /// </summary>
       private void comCodePrefix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "self" shows label21 and the custom prefix box; any other choice hides them and
            // clears the text, so a leftover custom value cannot be saved.
            if (comCodePrefix.SelectedValue.ToString() == "self")
            {
                label21.Visible = true;
                txtCodePrefixValue.Visible = true;
            }
            else
            {
                label21.Visible = false;
                txtCodePrefixValue.Visible = false;
                txtCodePrefixValue.Text = "";
            }
        }

        /// <summary>
        /// 设置编码总长度只能输入数字
        /// </summary>
        private void txtCodeLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Works on the text as it is before the key is applied. Setting e.Handled drops the
            // key, and character code 8 is backspace.
            String input = txtCodeLength.Text.Trim();
            // A dot cannot be the first character.
            if (string.IsNullOrEmpty(input) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            // Only one dot is allowed.
            if (!string.IsNullOrEmpty(input) && e.KeyChar == '.' && input.Contains("."))
            {
                e.Handled = true;
                return;
            }
            // Once the trimmed text is 8 or more characters long, every key except backspace is
            // refused.
            if (!string.IsNullOrEmpty(input) && input.Length >= 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            // After a dot, a key is refused when the text after the last dot already has more than
            // two characters.
            if (input.Contains(".") && e.KeyChar != 8)
            {
                String name = input.Substring(input.LastIndexOf('.') + 1);
                if (name != null && name.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 设置顺序号步长只能输入数字
        /// </summary>
        private void txtLineNoLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as txtCodeLength_KeyPress, applied to the sequence step box.
            String input = txtLineNoLength.Text.Trim();
            if (string.IsNullOrEmpty(input) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(input) && e.KeyChar == '.' && input.Contains("."))
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(input) && input.Length >= 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            if (input.Contains(".") && e.KeyChar != 8)
            {
                String name = input.Substring(input.LastIndexOf('.') + 1);
                if (name != null && name.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 设置顺序起始值只能输入数字
        /// </summary>
        private void txtLineNoStartValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter again, for the sequence start value. Its length also feeds the
            // prefix-length check in btnSaveCode_Click.
            String input = txtLineNoStartValue.Text.Trim();
            if (string.IsNullOrEmpty(input) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(input) && e.KeyChar == '.' && input.Contains("."))
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(input) && input.Length >= 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            if (input.Contains(".") && e.KeyChar != 8)
            {
                String name = input.Substring(input.LastIndexOf('.') + 1);
                if (name != null && name.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region 货号自定义处理

        /// <summary>
        /// 货号前缀下拉设置改变
        /// </summary>
        private void comSelfNumPrefix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors comCodePrefix_SelectedIndexChanged for the self-number prefix, using label42
            // and txtSelfNumPrefixVal.
            if (comSelfNumPrefix.SelectedValue.ToString() == "self")
            {
                label42.Visible = true;
                txtSelfNumPrefixVal.Visible = true;
            }
            else
            {
                label42.Visible = false;
                txtSelfNumPrefixVal.Visible = false;
                txtSelfNumPrefixVal.Text = "";
            }
        }
        #endregion

        #region 选择分类处理

        /// <summary>
        /// The select-all box does not use its own checked state; SetCheck decides from the
        /// category boxes.
        /// </summary>
        private void chkAll_Click(object sender, EventArgs e)
        {
            SetCheck();
        }

        /// <summary>
        /// Toggles all categories. If every control in the panel is checked, all are cleared and
        /// chkAll is unchecked; otherwise all are checked and chkAll is set. Example: 3 boxes with
        /// 2 checked become all checked, and a second click clears all 3.
        /// </summary>
        private void SetCheck()
        {
            if (flpItemCate.Controls != null)
            {
                int falg = 0;
                int NoNumber = 0;
                // Counts every control in the panel, not only checkboxes; this matches because
                // LoadItemSetupData fills the panel with checkboxes alone. An empty panel gives 0
                // == 0 and takes the clearing branch.
                int Number = flpItemCate.Controls.Count;
                foreach (Control item in flpItemCate.Controls)
                {
                    if (item is CheckBox)
                    {
                        if(((CheckBox)item).Checked)
                        {
                            falg++;
                        }
                        else
                        {
                            NoNumber++;
                        }
                    }
                }
                // Only the checked count is compared with the total.
                if (falg == Number)
                {
                    chkAll.Checked = false;
                    foreach (Control item in flpItemCate.Controls)
                    {
                        if (item is CheckBox)
                        {
                            ((CheckBox)item).Checked = false;
                        }
                    }
                }
                else
                {
                    chkAll.Checked = true;
                    foreach (Control item in flpItemCate.Controls)
                    {
                        if (item is CheckBox)
                        {
                            ((CheckBox)item).Checked = true;
                        }
                    }
                }
            }
        }

        #endregion

        #region 选项卡设置
        /// <summary>
        /// Each tab button draws itself with the selected image and white text, sets the other
        /// three to the unselected image and black text, and then shows its page.
        /// </summary>
        private void BtnTabPag1_Click(object sender, EventArgs e)
        {
            BtnTabPag1.BackgroundImage = Properties.Resources.BtnClick;
            BtnTabPag1.ForeColor = Color.White;

            BtnTabPag2.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag2.ForeColor = Color.Black;

            BtnTabPag3.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag3.ForeColor = Color.Black;

            BtnTabPag4.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag4.ForeColor = Color.Black;

            tabControl1.SelectedTab = tabPage1;
        }

        /// <summary>
        /// Same pattern, selecting tabPage2.
        /// </summary>
        private void BtnTabPag2_Click(object sender, EventArgs e)
        {
            BtnTabPag1.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag1.ForeColor = Color.Black;

            BtnTabPag2.BackgroundImage = Properties.Resources.BtnClick;
            BtnTabPag2.ForeColor = Color.White;

            BtnTabPag3.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag3.ForeColor = Color.Black;

            BtnTabPag4.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag4.ForeColor = Color.Black;
            tabControl1.SelectedTab = tabPage2;
        }

        /// <summary>
        /// Same pattern, selecting tabPage3.
        /// </summary>
        private void BtnTabPag3_Click(object sender, EventArgs e)
        {
            BtnTabPag1.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag1.ForeColor = Color.Black;

            BtnTabPag2.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag2.ForeColor = Color.Black;

            BtnTabPag3.BackgroundImage = Properties.Resources.BtnClick;
            BtnTabPag3.ForeColor = Color.White;

            BtnTabPag4.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag4.ForeColor = Color.Black;

            tabControl1.SelectedTab = tabPage3;
        }
        /// <summary>
        /// Same pattern, selecting tabPage4; this button is moved when tabs two and three are
        /// removed in FrmItemSetup_Load.
        /// </summary>
        private void BtnTabPag4_Click(object sender, EventArgs e)
        {
            BtnTabPag1.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag1.ForeColor = Color.Black;

            BtnTabPag2.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag2.ForeColor = Color.Black;

            BtnTabPag3.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag3.ForeColor = Color.Black;

            BtnTabPag4.BackgroundImage = Properties.Resources.BtnClick;
            BtnTabPag4.ForeColor = Color.White;
            tabControl1.SelectedTab = tabPage4;
        } 
        #endregion

        #region 弹出框选择商品处理
        /// <summary>
        /// 获取商品分类
        /// </summary>
        public static string GetCateByStr()
        {
            //仅显示指定分类下的商品(只支持三级分类)
            string cateIds = GetCateStr(SysConfig.GetInstance().SysINIData.DisPlayItemCateAll);
            // An empty saved selection returns an empty string, with no database lookups.
            if (!string.IsNullOrEmpty(cateIds))
            {
                // The categories GetCateMore returns for the quoted selected IDs are taken as the
                // second level.
                List<CategoryMaster> list = CategoryBLL.getInstance().GetCateMore(cateIds);
                string cateMore = "";
                string secondLevelIds = "";
                if (list != null && list.Count > 0)
                {
                    // Joins the returned Ids with commas and no trailing comma, for example 51 and
                    // 52 give "51,52".
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (i == list.Count - 1)
                        {
                            cateMore += list[i].Id;
                        }
                        else
                        {
                            cateMore = cateMore + list[i].Id + ",";
                        }
                    }
                    //获取二级分类
                    secondLevelIds = GetCateStr(cateMore);
                    if (!string.IsNullOrEmpty(secondLevelIds))
                    {
                        cateIds = cateIds + "," + secondLevelIds;
                    }
                }
                //获取三级分类
                if (!string.IsNullOrEmpty(secondLevelIds))
                {
                    List<CategoryMaster> thirdLevelCates = CategoryBLL.getInstance().GetCateMore(secondLevelIds);
                    string cateMore2 = "";
                    string thirdLevelIds = "";
                    if (thirdLevelCates != null && thirdLevelCates.Count > 0)
                    {
                        for (int i = 0; i < thirdLevelCates.Count; i++)
                        {
                            if (i == thirdLevelCates.Count - 1)
                            {
                                cateMore2 += thirdLevelCates[i].Id;
                            }
                            else
                            {
                                cateMore2 = cateMore2 + thirdLevelCates[i].Id + ",";
                            }
                        }
                        //获取三级分类
                        thirdLevelIds = GetCateStr(cateMore2);
                        if (!string.IsNullOrEmpty(thirdLevelIds))
                        {
                            cateIds = cateIds + "," + thirdLevelIds;
                        }
                    }

                }
            }
            // Returns the comma-separated, single-quoted ID list, or an empty string when nothing
            // is selected.
            return cateIds;
        }

        /// <summary>
        /// 获取类型
        /// </summary>
        public static string GetCateStr(string strCateId)
        {
            // Turns "1,2" into "'1','2'". Empty or null input gives an empty string, and a
            // trailing comma gives an empty quoted item, as in "1," giving "'1',''".
            string quotedIds = "";
            if (!string.IsNullOrEmpty(strCateId))
            {
                // Split always returns at least one element, so the list is built whenever the
                // input is not empty.
                string[] cateIds = strCateId.Split(',');
                if (cateIds != null && cateIds.Length > 0)
                {
                    quotedIds = "'" + string.Join("','", cateIds) + "'";
                }
            }
            return quotedIds;
        }
        #endregion
    }
}

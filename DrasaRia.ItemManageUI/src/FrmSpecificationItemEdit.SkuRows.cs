/*
 * Manages the SKU rows of the specification item editor. AddItemSku builds ItemMaster entries in
 * the shared itemsList and derives each SKU code from the SPU code and its line number. Bind then
 * shows only the entries that are not marked Deleted. GenerateItemCode and GetLocalCodeNoWeight
 * produce the next item code, either from a stored maximum or from the store's code configuration
 * (custom prefix, category prefix or date pattern). The four user-defined property labels and
 * texts are read and written as ordered key/value pairs, and dynamic attribute groups are drawn as
 * buttons whose click shows that group's values. The grid click handler deletes rows, opens the
 * extension dialog, keeps exactly one StyleId row checked and rebuilds item names from the SPU
 * name and each row's specification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.API;
using DrasaRia.StockManage;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmSpecificationItemEdit : BaseForm
    {
        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="isFirst"></param>
        public void AddItemSku(bool isFirst)
        {
            // The SPU code is the base of every SKU code, so when it is empty no row is added at
            // all.
            string strCode = txtSpuCode.Text.Trim();
            if (!string.IsNullOrEmpty(strCode))
            {
                // On the first call the list is reset, so the single resulting SKU carries the
                // bare SPU code.
                if (isFirst)
                    itemsList.Clear();
                ItemMaster item = new ItemMaster();
                // LineNo is the list length plus one, and the length includes entries marked
                // Deleted, so hidden rows still take up numbers.
                item.LineNo = itemsList.Count() + 1;
                item.ItemName = txtSpuName.Text.Trim();
                item.ItemCode = !isFirst ? string.Format("{0}0{1}", strCode, item.LineNo) : strCode;

                // For a new SPU every SKU is new and gets a fresh id. For an existing SPU, stored
                // items are looked up by the generated code to decide whether this row matches a
                // saved record.
                if (spuMaster.ObjectState == DataState.Inserted)
                {
                    item.ObjectState = DataState.Inserted;
                    item.Id = Utils.GuidToStringID();
                    item.IsDelete = (int)DeleteState.No;
                }
                else
                {
                    string id = item.Id;
                    List<ItemMaster> itemSpus = ItemBLL.getInstance().GetItemSpus(item.ItemCode);
                    ItemMaster spu = itemSpus != null && itemSpus.Count > 0 ? itemSpus[0] : null;
                    // The row counts as already saved (Unchanged, with the stored Id) only when a
                    // stored item was found and the local id is non-null. Otherwise it gets a new
                    // id and is marked Inserted.
                    if (spu != null && id != null)
                    {
                        item.ObjectState = DataState.Unchanged;
                        item.Id = spu.Id;
                        item.IsDelete = (int)DeleteState.No;
                    }
                    else
                    {
                        item.ObjectState = DataState.Inserted;
                        item.IsDelete = (int)DeleteState.No;
                        item.Id = Utils.GuidToStringID();
                    }
                }
                // Every new row starts with 0.1 for the purchase, retail, first VIP and first
                // wholesale prices.
                item.PurchasePrice = 0.1m;
                item.RetailPrice = 0.1m;
                item.VipPrice1 = 0.1m;
                item.WholePrice1 = 0.1m;
                // A typed self number wins. Otherwise one is generated only when intSelfNumEnable
                // is "1", and in any other case SelfNum is left as the entity default.
                if (!string.IsNullOrEmpty(txtSelfNum.Text.Trim()))
                {
                    item.SelfNum = txtSelfNum.Text.Trim();
                }
                else if (intSelfNumEnable == "1")
                {
                    item.SelfNum = GenerateItemSelfNum();
                }
                itemsList.Add(item);
                // Once a new SPU has more than one row, all rows are recoded, including the first
                // one that held the bare code. Example: "1001" becomes "100101" and the added row
                // is "100102". An existing SPU keeps its stored codes.
                if (spuMaster.ObjectState == DataState.Inserted && itemsList != null && itemsList.Count > 1)
                {
                    itemsList.ForEach(p =>
                    {
                        p.ItemCode = string.Format("{0}0{1}", strCode, p.LineNo);
                    });
                }
                // Rebinding rebuilds the grid rows. The loop below then writes StyleId back as the
                // strings "True"/"False", reading EditedFormattedValue so that an uncommitted
                // checkbox edit is honoured.
                Bind(itemsList);
                bool isSel = false;
                for (int j = 0; j < dgvItemSku.Rows.Count; j++)
                {
                    if (dgvItemSku.Rows[j].Cells["StyleId"].EditedFormattedValue.ToString() == "True")
                    {
                        isSel = true;
                        ((DataGridViewCheckBoxCell)this.dgvItemSku.Rows[j].Cells["StyleId"]).Value = "True";
                    }
                    else
                    {
                        ((DataGridViewCheckBoxCell)this.dgvItemSku.Rows[j].Cells["StyleId"]).Value = "False";
                    }
                }
                // Guarantees that one row is marked as the main style: if none is checked, the
                // first row is.
                if (!isSel && dgvItemSku.Rows.Count >= 1)
                {
                    ((DataGridViewCheckBoxCell)this.dgvItemSku.Rows[0].Cells["StyleId"]).Value = "True";
                }
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="objitemList"></param>
        public void Bind(List<ItemMaster> objitemList)
        {
            // The row height is set before assigning DataSource so that the newly created rows use
            // it.
            dgvItemSku.RowTemplate.Height = 35;
            if (objitemList != null && objitemList.Count > 0)
            {
                try
                {
                    // FindAll builds a separate list, so entries marked Deleted stay in itemsList
                    // for saving but are not shown. Grid row indices therefore index this filtered
                    // list, not itemsList. Any exception thrown while binding is swallowed and the
                    // grid keeps its previous rows.
                    dgvItemSku.DataSource = objitemList.FindAll(p => p.ObjectState != DataState.Deleted);
                }
                catch
                { }
            }
            else
            {
                // A null or empty list clears the grid.
                dgvItemSku.DataSource = null;
            }
        }

        /// <summary>
        /// 生成商品编码
        /// </summary>
        /// <returns></returns>
        public string GenerateItemCode()
        {
            string code = string.Empty;
            // Weighed items (rbnMeasureFlag2 or rbnMeasureFlag3) use their own sequence, taken
            // from GetWeight instead of the specification item maximum.
            if (rbnMeasureFlag2.Checked || rbnMeasureFlag3.Checked)//商品商码-称重打印条码
            {
                //取最大编码
                int maxitemCode = ItemBLL.getInstance().GetWeight();
                // Example: a stored maximum of 42 gives 43, returned as "00043". Values above
                // 99999, such as 100000, are returned without padding and so are longer than five
                // digits.
                maxitemCode = maxitemCode + 1;
                if (maxitemCode > 99999)
                {
                    code = maxitemCode.ToString();
                }
                else
                {
                    code = maxitemCode.ToString().PadLeft(5, '0');//左边补0
                }
            }
            else if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId) && SysConfig.GetInstance().G_StoreInfo.StoreVersion ==0)//商品编码-顺序
            {
                // This branch runs only when the store system code is set, an API user id exists
                // and StoreVersion is 0. Only here can the configurable code rules apply.
                string setting = "";
                if (SysConfig.GetInstance().G_ItemCodeConfig != null)
                {
                    setting = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
                }
                // An IsUsedSetting of "1" switches to the configurable generator. Any other value,
                // including a missing configuration (which leaves setting empty), falls back to
                // maximum plus one.
                if (setting == "1")
                {
                    code = GetLocalCodeNoWeight();
                }
                else
                {
                    //取最大编码
                    int maxitemCode = ItemBLL.getInstance().GetSpecificationItemCode();
                    // Example: a maximum of 1234 gives 1235, returned as "001235". Above 999999
                    // the number is returned unpadded.
                    maxitemCode = maxitemCode + 1;
                    if (maxitemCode > 999999)
                    {
                        code = maxitemCode.ToString();
                    }
                    else
                    {
                        code = maxitemCode.ToString().PadLeft(6, '0');//左边补0
                    }
                }
            }
            else
            {
                //取最大编码
                int maxitemCode = ItemBLL.getInstance().GetSpecificationItemCode();
                // Uses the same six-digit sequence as the non-configured branch above, for stores
                // that do not meet the branch conditions.
                maxitemCode = maxitemCode + 1;
                if (maxitemCode > 999999)
                {
                    code = maxitemCode.ToString();
                }
                else
                {
                    code = maxitemCode.ToString().PadLeft(6, '0');//左边补0
                }
            }

            // The result can be an empty string when the category generator finds no local
            // category code.
            return code;
        }


        /// <summary>
        /// 生成非称重商品编码
        /// </summary>
        /// <returns></returns>
        private string GetLocalCodeNoWeight()
        {
            //是否启用编码配置
            string intIsUsedSetting = SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting;
            //编码长度
            string codeLength = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeLength;
            //编码步长
            string codeStep = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStep;
            //起始编码
            string startNum = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodeStartNum;
            //编码前缀类型
            string strPrefix = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix;
            //前缀值
            string strVal = SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefixVal;
            // Reached only from GenerateItemCode after G_ItemCodeConfig was checked and
            // IsUsedSetting is "1". Each branch returns a prefix followed by a zero-padded
            // sequence number sized so that the whole code matches ItemCodeLength. PadLeft never
            // truncates, so a number wider than the remaining digits makes the code longer than
            // configured.
            string maxCode = "";
            string code = "";
            long nCode = 0;
            int nLength;
            int succCount;
            //自定义编码
            if (strPrefix == "self")
            {
                // succCount is the number of digits left for the sequence after the prefix.
                // Example: length "8" with prefix "AB" leaves 6 digits.
                int nAllLength = DataParse.GetInt(codeLength);
                nLength = strVal.Length;
                succCount = nAllLength - nLength;
                // Asks for the current maximum stored code matching this store, total length and
                // prefix, which is the base for the increment below.
                maxCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(StoreId, codeLength, strVal);
                // No stored code yet, so the sequence starts at startNum. Example: start "1",
                // prefix "AB" and 6 digits give "AB000001".
                if (maxCode == "" || maxCode == null)
                {
                    code = startNum;
                    code = code.PadLeft(succCount, '0');
                    code = strVal + code;
                    return code;
                }
                nCode = 0;
                // With an empty prefix the whole stored code is the number, so the next code is
                // the maximum plus the step.
                if (strVal == "")
                {
                    nCode = DataParse.GetInt64(maxCode) + DataParse.GetInt64(codeStep);
                    code = nCode.ToString().PadLeft(succCount, '0');
                    code = strVal + code;
                }
                else
                {
                    // The prefix is cut off by its length before parsing. A stored tail below the
                    // start number restarts the sequence at startNum. Example: maximum "AB000041",
                    // step "1", start "1" gives 41 ≥ 1, so 42 and "AB000042".
                    if (DataParse.GetInt64(maxCode.Substring(strVal.Length)) >= DataParse.GetInt64(startNum))
                    {
                        nCode = DataParse.GetInt64(maxCode.Substring(strVal.Length)) + DataParse.GetInt64(codeStep);
                        code = nCode.ToString().PadLeft(succCount, '0');
                        code = strVal + code;
                    }
                    else
                    {
                        code = startNum;
                        code = code.PadLeft(succCount, '0');
                        code = strVal + code;
                    }
                }
                return code;
            }
            //分类编码
            else if (strPrefix == "cate")
            {
                // The prefix is the selected category's local code, cut to at most two characters,
                // so longer category codes share a prefix with their first two characters.
                string strCategoryId = Convert.ToString(cmbCategoryId.SelectedValue);
                string cateCode = "";
                if (!string.IsNullOrEmpty(strCategoryId))
                {
                    cateCode = CategoryBLL.getInstance().GetLocalCateCode(strCategoryId);
                }
                if (cateCode.Length > 2)
                {
                    cateCode = cateCode.Substring(0, 2);
                }
                // Without a category code the user is told the category was not found locally, and
                // "" is returned up through GenerateItemCode.
                if (string.IsNullOrEmpty(cateCode))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }
                // The lookup runs after truncation, so the maximum is searched under the
                // two-character prefix actually used in the code.
                maxCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(StoreId, codeLength, cateCode);
                int nAllLength = DataParse.GetInt(codeLength);
                nLength = cateCode.Length;
                succCount = nAllLength - nLength;

                if (maxCode == "" || maxCode == null)
                {
                    code = startNum;
                    code = code.PadLeft(succCount, '0');
                    code = cateCode + code;
                    return code;
                }
                nCode = 0;
                // Same increment-or-restart rule as the custom prefix. Example: category "03",
                // length "8" (6 digits), maximum "03000009", step "1" gives "03000010".
                if (DataParse.GetInt64(maxCode.Substring(cateCode.Length)) >= DataParse.GetInt64(startNum))
                {
                    nCode = DataParse.GetInt64(maxCode.Substring(cateCode.Length));
                    long startNo = DataParse.GetInt64(startNum);
                    if (nCode >= startNo)
                    {
                        nCode = nCode + DataParse.GetInt64(codeStep);
                        code = nCode.ToString().PadLeft(succCount, '0');
                    }
                    else
                    {
                        code = startNo.ToString().PadLeft(succCount, '0');
                    }
                    code = cateCode + code;
                }
                else
                {
                    code = startNum;
                    code = code.PadLeft(succCount, '0');
                    code = cateCode + code;
                }
                return code;
            }
            //日期编码
            int nDateAllLength = DataParse.GetInt(codeLength);
            // Any other prefix type is used as a DateTime format pattern on the current time.
            // Example: a six-character pattern such as "yyMMdd" with length "10" leaves four
            // sequence digits.
            string strCurDate = DateTime.Now.ToString(strPrefix);
            int nDateLength = strCurDate.Length;
            int nDateSucCount = nDateAllLength - nDateLength;
            maxCode = ItemCommealBLL.GetInstance().GetLocalByMaxCode(StoreId, codeLength, strCurDate);
            if (maxCode == "" || maxCode == null)
            {
                // For the first code under this date prefix, startNum is cut from the left to fit
                // the remaining digits. Example: start "12345" with four digits gives "1234",
                // while a shorter start is zero-padded.
                if (nDateSucCount < startNum.Length)
                {
                    code = startNum.Substring(0, nDateSucCount);
                }
                else
                {
                    code = startNum;
                }
                code = code.PadLeft(nDateSucCount, '0');
                code = strCurDate + code;
                return code;
            }
            nCode = 0;

            // An empty prefix makes the whole stored code the number, as in the custom-prefix
            // branch.
            if (strCurDate == "")
            {
                nCode = DataParse.GetInt64(maxCode) + DataParse.GetInt64(codeStep);
                code = nCode.ToString().PadLeft(nDateSucCount, '0');
                code = strCurDate + code;
            }
            else
            {
                // Strips the date prefix, then either adds the step or restarts at startNum when
                // the stored tail is below it.
                if (DataParse.GetInt64(maxCode.Substring(strCurDate.Length)) >= DataParse.GetInt64(startNum))
                {
                    nCode = DataParse.GetInt64(maxCode.Substring(strCurDate.Length)) + DataParse.GetInt64(codeStep);
                    code = nCode.ToString().PadLeft(nDateSucCount, '0');
                    code = strCurDate + code;
                }
                else
                {
                    code = startNum;
                    code = code.PadLeft(nDateSucCount, '0');
                    code = strCurDate + code;
                }

            }
            return code;
        }


        /// <summary>
        /// 商品属性值
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> propertyDict()
        {
            // Each key is P1–P4 followed by the label text as it stands, including any trailing
            // colon set by propertyShow or propertyValue. The numeric prefix keeps the four keys
            // distinct even when the labels are equal.
            string key1 = string.Format("P1{0}", lbluserDefined1.Text.Trim());
            string value1 = txtuserDefined1.Text.Trim();

            string key2 = string.Format("P2{0}", lbluserDefined2.Text.Trim());
            string value2 = txtuserDefined2.Text.Trim();

            string key3 = string.Format("P3{0}", lbluserDefined3.Text.Trim());
            string value3 = txtuserDefined3.Text.Trim();

            string key4 = string.Format("P4{0}", lbluserDefined4.Text.Trim());
            string value4 = txtuserDefined4.Text.Trim();

            return new Dictionary<string, string> {
                { key1, value1 },{ key2, value2 },{ key3, value3 },{ key4, value4 }
            };
        }

        /// <summary>
        /// 设置自定义属性值
        /// </summary>
        /// <param name="propertyDict"></param>
        public void propertyValue(Dictionary<string, string> propertyDict)
        {
            // Entries are read by position with ElementAt, so the dictionary's enumeration order
            // decides which label and box each pair fills. Fewer than four entries throws.
            string Key1 = propertyDict.ElementAt(0).Key.ToString();
            string Key2 = propertyDict.ElementAt(1).Key.ToString();
            string Key3 = propertyDict.ElementAt(2).Key.ToString();
            string Key4 = propertyDict.ElementAt(3).Key.ToString();

            string Value1 = propertyDict.ElementAt(0).Value.ToString();
            string Value2 = propertyDict.ElementAt(1).Value.ToString();
            string Value3 = propertyDict.ElementAt(2).Value.ToString();
            string Value4 = propertyDict.ElementAt(3).Value.ToString();

            // The key is shown as is, including its P-number prefix, with a full-width colon
            // appended.
            lbluserDefined1.Text = string.Format("{0}：", Key1);
            lbluserDefined2.Text = string.Format("{0}：", Key2);
            lbluserDefined3.Text = string.Format("{0}：", Key3);
            lbluserDefined4.Text = string.Format("{0}：", Key4);
            txtuserDefined1.Text = Value1;
            txtuserDefined2.Text = Value2;
            txtuserDefined3.Text = Value3;
            txtuserDefined4.Text = Value4;
        }

        /// <summary>
        /// 显示自定义字段
        /// </summary>
        public void propertyShow()
        {
            try
            {
                // The store parameter is a '|'-separated list of label names. With fewer than four
                // parts the labels stay unchanged, and an empty part gets its numbered default
                // label. Any exception is swallowed, leaving the current labels.
                string intPropertyValue = ItemBLL.getInstance().GetStoreParam();
                if (intPropertyValue != null && !string.IsNullOrEmpty(intPropertyValue))
                {

                    string[] intArr = intPropertyValue.Split('|');
                    if (intArr != null && intArr.Count() >= 4)
                    {
                        lbluserDefined1.Text = intArr[0] != null && !string.IsNullOrEmpty(intArr[0]) ? string.Format("{0}：", intArr[0]) : "自定义1：";
                        lbluserDefined2.Text = intArr[1] != null && !string.IsNullOrEmpty(intArr[1]) ? string.Format("{0}：", intArr[1]) : "自定义2：";
                        lbluserDefined3.Text = intArr[2] != null && !string.IsNullOrEmpty(intArr[2]) ? string.Format("{0}：", intArr[2]) : "自定义3：";
                        lbluserDefined4.Text = intArr[3] != null && !string.IsNullOrEmpty(intArr[3]) ? string.Format("{0}：", intArr[3]) : "自定义4：";
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 绑定商品分组
        /// </summary>
        private void BindGroupControl(List<ItemDynamicAttr> UMasters)
        {
            // The old buttons are cleared before the null check, so a null list leaves the panel
            // empty.
            flpDynaGroup.Controls.Clear();
            decimal btnHeight = 36;//按钮高
            decimal panelHeight = this.flpDynaGroup.Height;//当前panel高
            if (UMasters == null)
            {
                return;
            }

            int i = 0;
            foreach (ItemDynamicAttr UMaster in UMasters)
            {
                // Reassigned on every pass with the first group's id, so after binding GroupId
                // names the first group. That group's button is the one coloured Tomato as
                // selected.
                this.GroupId = UMasters[0].id;
                Button buttonItemSort = new Button();
                buttonItemSort.Font = new Font("黑体", 10, FontStyle.Regular);
                buttonItemSort.Width = 80;
                buttonItemSort.Height = (int)btnHeight;
                buttonItemSort.Click += new EventHandler(ButtGropOnClick);
                buttonItemSort.BackColor = (i <= 0) ? Color.Tomato : Color.FromArgb(255, 224, 192);
                buttonItemSort.FlatStyle = FlatStyle.Flat;
                buttonItemSort.FlatAppearance.BorderSize = 0;
                buttonItemSort.Text = UMaster.attrGroupName;
                // The Tag holds the group id that ButtGropOnClick reads back to find the group.
                buttonItemSort.Tag = UMaster.id;
                i++;
                this.flpDynaGroup.Controls.Add(buttonItemSort);
            }
        }
        /// <summary>
        /// 点击查询商品分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtGropOnClick(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            if (button != null)
            {
                // Every button in the panel is reset to the unselected colour, so only the clicked
                // one ends up highlighted.
                if (flpDynaGroup.Controls != null && flpDynaGroup.Controls.Count > 0)
                {
                    for (int i = 0; i < flpDynaGroup.Controls.Count; i++)
                    {
                        if (flpDynaGroup.Controls[i] is Button)
                        {
                            Button btn = (Button)flpDynaGroup.Controls[i];
                            if (btn != null)
                            {
                                if (btn.BackColor != Color.FromArgb(255, 224, 192))
                                {
                                    btn.BackColor = Color.FromArgb(255, 224, 192);
                                }
                            }
                        }
                    }
                }
                button.BackColor = Color.Tomato;
                // Stores the clicked group as current and shows its values. This relies on the Tag
                // set in BindGroupControl being non-null.
                this.GroupId = button.Tag.ToString();
                SelecedItemDynamic(this.GroupId);
            }
        }

        /// <summary>
        /// 选中当前分组
        /// </summary>
        /// <param name="GroupId"></param>
        public void SelecedItemDynamic(string GroupId)
        {
            // Find yields null when no loaded group has this id, and BindSelectControl then just
            // leaves the value panel empty.
            ItemDynamicAttr itemDynamics = itemDynamicAttrsList.Find(p => p.id == GroupId);
            BindSelectControl(itemDynamics);
        }

        /// <summary>
        /// 绑定商品分组
        /// </summary>
        /// <param name="itemDynamics"></param>
        public void BindSelectControl(ItemDynamicAttr itemDynamics)
        {
            flpDyNew.Controls.Clear();
            if (itemDynamics == null)
            {
                return;
            }
            // allAttr is a comma-separated list with one button per value. Split always returns at
            // least one element, so an empty string produces a single blank button.
            string[] attrValue = itemDynamics.allAttr.Split(',');
            decimal btnHeight = 36; //按钮高
            decimal panelHeight = flpDyNew.Height; //当前panel高
            if (attrValue!=null&&attrValue.Count()>0)
            {
                for (int i=0;i< attrValue.Count();i++)
                {
                    Button buttonItemSort = new Button();
                    buttonItemSort.Font = new Font("黑体", 9, FontStyle.Regular);
                    buttonItemSort.Width = 105;
                    buttonItemSort.Height = (int)btnHeight;
                    buttonItemSort.BackColor = Color.FromArgb(255, 224, 192);
                    buttonItemSort.FlatStyle = FlatStyle.Flat;
                    buttonItemSort.FlatAppearance.BorderSize = 0;
                    buttonItemSort.Text = attrValue[i].ToString();
                    flpDyNew.Controls.Add(buttonItemSort);
                }
            }
        }

        /// <summary>
        /// 商品属性日志
        /// </summary>
        /// <param name="itemMaster"></param>
        /// <param name="afterfileVale">变化后的值</param>
        /// <param name="beforefileValue">变化前的值</param>
        /// <param name="type">操作属性</param>
        public void ChangeItemLog(ItemMaster itemMaster, string afterfileVale, string beforefileValue, string type)
        {
            // Builds one change-log record with a new id, the current store and staff, and a
            // "yyyy-MM-dd HH:mm:ss" timestamp, then passes it to ItemChangeCommealBLL.Add. The
            // after value is the second argument and the before value the third.
            ItemChangelogMaster changeLog = new ItemChangelogMaster();
            changeLog.id = Utils.GuidToStringID();
            changeLog.storeId = StoreId;
            changeLog.itemCode = itemMaster.ItemCode;
            changeLog.itemId = itemMaster.Id;
            changeLog.changeType = type;
            changeLog.beforeChange = beforefileValue;
            changeLog.afterChange = afterfileVale;
            changeLog.lastUpdateBy = StaffId;
            changeLog.lastUpdateByName = StaffName;
            changeLog.lastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ItemChangeCommealBLL.GetInstance().Add(changeLog);
        }

        /// <summary>
        /// 商品日志
        /// </summary>
        /// <param name="itemList"></param>
        public void Log(List<ItemMaster> itemList)
        {
            foreach (ItemMaster item in itemList)
            {
                // Writes one purchase-price record per item, passing the current PurchasePrice as
                // both the after and the before value.
                ChangeItemLog(item, item.PurchasePrice.ToString(), item.PurchasePrice.ToString(), "ItemPurchasePrice");//商品进价
            }
        }

        /// <summary>
        /// 商品名称改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSpuName_Leave(object sender, EventArgs e)
        {
            //商品名称失去焦点
            string itemName = txtSpuName.Text.Trim();
            // With a non-empty name, regenerates the short code through GetFirstSpell and sets
            // every grid row's ItemName to the plain name, without a specification suffix.
            if (!string.IsNullOrEmpty(itemName))
            {
                txtPyCode.Text = Utils.GetFirstSpell(itemName); //简码
                for (int i = 0; i < dgvItemSku.Rows.Count; i++)
                {
                    dgvItemSku.Rows[i].Cells["ItemName"].Value = itemName;
                }
            }
        }
        /// <summary>
        /// 【应用到全部商品】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk01_CheckedChanged(object sender, EventArgs e)
        {
            // Checked: each row is named "Name(Spec)", for example "Tea" with "500g" gives
            // "Tea(500g)", falling back to the bare name when either part is empty. Unchecked:
            // every row gets the bare name.
            if (this.chk01.Checked)
            {
                for (int i = 0; i < dgvItemSku.Rows.Count; i++)
                {
                    string itemname = txtSpuName.Text.Trim();
                    string spec = dgvItemSku.Rows[i].Cells["Specification"].Value != null ? dgvItemSku.Rows[i].Cells["Specification"].Value.ToString() : string.Empty;
                    dgvItemSku.Rows[i].Cells["ItemName"].Value = itemname != "" && !string.IsNullOrEmpty(itemname) && spec != null && !string.IsNullOrEmpty(spec) ? string.Format("{0}({1})", itemname, spec) : itemname;
                }
            }
            else
            {
                for (int i = 0; i < dgvItemSku.Rows.Count; i++)
                {
                    string itemname = txtSpuName.Text.Trim();
                    dgvItemSku.Rows[i].Cells["ItemName"].Value = itemname;
                }
            }
        }
        /// <summary>
        /// 行内修改值单击事件-修改商品编码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvItemSku_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column checks below are independent, and the post-processing after them
            // (main-style normalisation and name rebuild) runs on every cell click.
            if (e.RowIndex != -1 && string.Compare(dgvItemSku.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
            {
                //删除商品
                // 得到绑定的数据
                List<ItemMaster> itemList = (List<ItemMaster>)dgvItemSku.DataSource;
                // DataSource is the filtered list from Bind, so e.RowIndex indexes the visible
                // rows.
                if (itemList != null)
                {
                    if (e.RowIndex >= 0)
                    {
                        // The last remaining row cannot be deleted.
                        if (this.dgvItemSku.Rows.Count == 1)
                        {
                            return;
                        }
                        ItemMaster item = itemList[e.RowIndex];
                        if (item != null)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确定删除商品[" + item.ItemCode + "]", "确定", null) != DialogResult.Yes)//删除数据
                            {
                                return;
                            }
                            //新增商品时删除
                            if (spuMaster.ObjectState == DataState.Inserted)
                            {
                                // For a new SPU the row is dropped outright. If one row remains it
                                // reverts to the bare SPU code, and line numbers are then
                                // reassigned from 1. Example: deleting the middle of "100101",
                                // "100102", "100103" leaves "100101" and "100103" with LineNo 1
                                // and 2, because codes are not renumbered while two or more rows
                                // remain.
                                itemsList.Remove(item);
                                if (itemsList != null && itemsList.Count <= 1)
                                {
                                    itemsList.ForEach(p =>
                                    {
                                        p.ItemCode = txtSpuCode.Text.Trim();
                                    });
                                }
                                int lineNo = 1;
                                itemsList.ForEach(p =>
                                {
                                    p.LineNo = lineNo;
                                    lineNo++;
                                });
                            }
                            else //修改商品时删除
                            {
                                // For an existing SPU, deletion is refused while stock is
                                // non-zero. A row found in storage is only marked Deleted with
                                // IsDelete set to Yes, so saving can remove it. A row that was
                                // never stored is removed from the list. Only the rows not marked
                                // Deleted are renumbered.
                                string strStock = ItemBLL.getInstance().GetItemStock(item.ItemCode);
                                List<ItemMaster> itemSpus = ItemBLL.getInstance().GetItemSpus(item.ItemCode);
                                ItemMaster spu = itemSpus != null && itemSpus.Count > 0 ? itemSpus.Find(p => p.Id == item.Id) : null;
                                if (strStock != null && DataParse.GetDecimal(strStock) != decimal.Zero)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}]库存不为0，不允许修改", item.ItemCode));
                                    return;
                                }
                                if (spu != null)
                                {
                                    item.ObjectState = DataState.Deleted;
                                    item.IsDelete = (int)DeleteState.Yes;
                                }
                                else
                                {
                                    itemsList.Remove(item);
                                }
                                int lineNo = 1;
                                itemsList.FindAll(p => p.ObjectState != DataState.Deleted).ForEach(p => { p.LineNo = lineNo; lineNo++; });
                            }
                        }
                    }
                    // Rebinding hides the rows that were just marked Deleted.
                    Bind(itemsList);
                }
            }
            if (e.RowIndex != -1 && string.Compare(dgvItemSku.Columns[e.ColumnIndex].DataPropertyName, "extend", true) == 0)  //商品扩展
            {
                //会员价
                bool bnIsPoint = chbIsPoint.Checked ? true : false;
                //可限定
                bool bnLimit = rbnItemType1.Checked && chkIsStock.Checked ? true : false;
                // Flags for the extension dialog: the point flag from chbIsPoint, the limit flag
                // only for item type 1 with stock checked, and the weighing flag from item type 1
                // alone.
                bool isWeigh = rbnItemType1.Checked ? true : false;
                // 得到绑定的数据
                List<ItemMaster> itemList = (List<ItemMaster>)dgvItemSku.DataSource;
                if (itemList != null)
                {
                    ItemMaster item = itemList[e.RowIndex];
                    if (item != null)
                    {
                        // The dialog receives the shared multi-code list. After OK, each code it
                        // returns is added only if no existing entry has the same OtherCode, so
                        // duplicates by OtherCode are skipped.
                        FrmSpecificationItemExtend frm = new FrmSpecificationItemExtend(item, spuMaster, bnIsPoint, bnLimit, this.itemMultiCodeList, isWeigh);
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            foreach (ItemMultiCodeMaster itemCodes in frm.itemMultiCodeList)
                            {
                                List<ItemMultiCodeMaster> sameCodes = this.itemMultiCodeList.FindAll(p => p.OtherCode == itemCodes.OtherCode);
                                if (sameCodes == null || sameCodes.Count() <= 0)
                                {
                                    this.itemMultiCodeList.Add(itemCodes);
                                }
                            }
                        }
                    }

                }
            }
            // Makes StyleId behave like a radio button: the clicked row becomes "True" and every
            // other row "False".
            if (e.RowIndex != -1 && string.Compare(dgvItemSku.Columns[e.ColumnIndex].DataPropertyName, "StyleId", true) == 0)
            {
                if (e.RowIndex >= 0)
                {
                    for (int i = 0; i < dgvItemSku.Rows.Count; i++)
                    {
                        if (e.RowIndex == i)
                        {
                            ((DataGridViewCheckBoxCell)this.dgvItemSku.Rows[i].Cells["StyleId"]).Value = "True";

                        }
                        else
                        {
                            ((DataGridViewCheckBoxCell)this.dgvItemSku.Rows[i].Cells["StyleId"]).Value = "False";
                        }
                    }
                }
            }
            // When editing an existing SPU, clicking the ItemCode cell of a row that is not
            // Inserted makes that cell read-only, so the codes of stored SKUs cannot be changed
            // while new rows stay editable.
            if (spuMaster.ObjectState == DataState.Modified)
            {
                if (e.RowIndex != -1 && string.Compare(dgvItemSku.Columns[e.ColumnIndex].DataPropertyName, "ItemCode", true) == 0)
                {
                    if (string.Compare(dgvItemSku.Rows[e.RowIndex].Cells["ObjectState"].Value.ToString(), "Inserted", true) != 0)
                    {
                        dgvItemSku.Rows[e.RowIndex].Cells["ItemCode"].ReadOnly = true;
                    }
                }
            }
            // The "apply to all" box is hidden when itemsList holds at most one entry, a count
            // that also includes entries marked Deleted.
            if (itemsList.Count() <= 1)
            {
                this.chk01.Visible = false;
            }
            //显示同库存款主商品名称 // 款式选择改变主款式时用
            bool isSelect = false;
            // Repeats the normalisation from AddItemSku: StyleId values are rewritten as strings,
            // and row 0 becomes the main style if nothing is checked.
            for (int i = 0; i < dgvItemSku.Rows.Count; i++)
            {
                if (dgvItemSku.Rows[i].Cells["StyleId"].EditedFormattedValue.ToString() == "True")
                {
                    isSelect = true;
                    ((DataGridViewCheckBoxCell)this.dgvItemSku.Rows[i].Cells["StyleId"]).Value = "True";
                }
                else
                {
                    ((DataGridViewCheckBoxCell)this.dgvItemSku.Rows[i].Cells["StyleId"]).Value = "False";
                }



            }
            if (!isSelect)
            {
                ((DataGridViewCheckBoxCell)this.dgvItemSku.Rows[0].Cells["StyleId"]).Value = "True";
            }
            //添加款式自动添加商品名称
            if (dgvItemSku.Rows.Count >= 2)
            {
                // With two or more rows, every click rebuilds all names as "Name(Spec)", whatever
                // the state of chk01.
                for (int i = 0; i < dgvItemSku.Rows.Count; i++)
                {
                    string itemName = txtSpuName.Text.Trim();
                    string spec = dgvItemSku.Rows[i].Cells["Specification"].Value != null ? dgvItemSku.Rows[i].Cells["Specification"].Value.ToString() : string.Empty;
                    dgvItemSku.Rows[i].Cells["ItemName"].Value = itemName != "" && !string.IsNullOrEmpty(itemName) && spec != null && !string.IsNullOrEmpty(spec) ? string.Format("{0}({1})", itemName, spec) : itemName;
                }
            }
        }
    }
}

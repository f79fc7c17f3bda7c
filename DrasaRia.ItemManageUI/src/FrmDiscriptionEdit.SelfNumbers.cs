/*
 * Extends the item edit form with self-number generation, change logging, kitchen printer and
 * dynamic attribute pickers, shortcut keys and input filters for several fields. Self numbers are
 * built by GetLocalSelfNumNoWeight from the self-number settings in SysConfig and the largest
 * existing number that ItemCommealBLL finds for the same prefix and length. The dynamic attribute
 * methods share itemDynamicAttrsList and GroupId: BindGroupControl draws one button per group, a
 * group click updates GroupId, and SelecedItemDynamic then fills the attribute panel for that
 * group. The kitchen printer dialog rewrites printList, strPrint and txtkitchen together, so these
 * three stay in step.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using Microsoft.VisualBasic.ApplicationServices;
using Newtonsoft.Json.Converters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmDiscriptionEdit : BaseForm
    {
        #region 该类方法扩展

        /// <summary>
        /// 本地获得自编码
        /// </summary>
        /// <returns></returns>
        private string GetLocalSelfNumNoWeight()
        {
            // The settings are read as strings and parsed further down; the enabled flag read here
            // is not checked by this method.
            string isUseSetting = SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting; //是否启用自编码管理
            string valLength = SysConfig.GetInstance().G_SelfNumConfig.SelfNumLength;//自编码长度
            string step = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStep; //增长步长
            string startNum = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStartNum; //起始号
            string prefixType = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix; //前缀类型
            string prefixVal = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefixVal; //前缀值
            string strCode = "";
            string newEanNO = "";
            int length;//自编码长度
            int prefixLength;//前缀长度
            // The prefix type picks one of three schemes: "self" uses the configured prefix text,
            // "cate" uses the selected category's code, and any other value is used as a DateTime
            // format string for a date prefix. The comparison is case-sensitive.
            if (prefixType == "self")//自定义方式
            {
                length = DataParse.GetInt(valLength);
                prefixLength = prefixVal.Length;
                // The counter width is the total length minus the prefix length. For example, a
                // length of "8" and a prefix of "AB" leave 6 digits. The prefix must not be longer
                // than the total, because a negative width makes PadLeft throw.
                length = length - prefixLength; //长度相减
                // This looks up the largest stored self number for this store with the same total
                // length and prefix. Its digits after the prefix are the base for the next number.
                newEanNO = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(StoreId, valLength, prefixVal);
                if (newEanNO == "" || newEanNO == null)//自编码第一次进来
                {
                    strCode = startNum;
                    // With start "1", width 6 and prefix "AB", this gives "000001" and then
                    // "AB000001". PadLeft never shortens a value, so a start number longer than
                    // the width makes the code longer than the configured length.
                    strCode = strCode.PadLeft(length, '0');
                    strCode = prefixVal + strCode;
                    return strCode;
                }
                else
                {
                    long result = 0;
                    //有一种特殊情况就是前缀只是前面的0，那么substring的时候就会将0给去掉
                    if (prefixVal == "")
                    {
                        // With an empty prefix the whole stored number is the counter, so the step
                        // is added to it directly and the result is padded back to full width.
                        result = DataParse.GetInt64(newEanNO) + DataParse.GetInt64(step);
                        strCode = result.ToString().PadLeft(length, '0');
                        strCode = prefixVal + strCode;
                    }
                    else if (DataParse.GetInt64(newEanNO.Substring(prefixVal.Length)) >= DataParse.GetInt64(startNum))
                    {
                        // For example, stored "AB000041" with step "1" takes "000041" after the
                        // prefix, parses it to 41, adds 1 and rebuilds "AB000042".
                        result = DataParse.GetInt64(newEanNO.Substring(prefixVal.Length)) + DataParse.GetInt64(step);
                        strCode = result.ToString().PadLeft(length, '0');
                        strCode = prefixVal + strCode;
                    }
                    else
                    {
                        strCode = startNum;
                        strCode = strCode.PadLeft(length, '0');
                        strCode = prefixVal + strCode;
                    }
                    return strCode;
                }
            }
            else if (prefixType == "cate") //分类前缀
            {
                // With no category selected the id is empty and no category code is looked up
                // for the "cate" prefix.
                string cateCode = Convert.ToString(cmbCategoryId.SelectedValue);
                string cateTCode = "";
                if (!string.IsNullOrEmpty(cateCode))
                {
                    cateTCode = CategoryBLL.getInstance().GetLocalCateCode(cateCode);
                }
                // Only the first two characters of the category code form the prefix, so
                // categories whose codes share those two characters draw from the same counter.
                if (cateTCode.Length > 2) //截取分类编码的前两位
                {
                    cateTCode = cateTCode.Substring(0, 2);
                }
                // When the category is missing locally, the user is told and an empty string is
                // returned instead of a number. Callers then put that empty text into the
                // self-number box.
                if (string.IsNullOrEmpty(cateTCode))
                {
                    DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
                    return "";
                }
                newEanNO = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(StoreId, valLength, cateTCode);
                int selfNumLength = DataParse.GetInt(valLength);
                prefixLength = cateTCode.Length;//前缀长度
                // The counter width depends on the trimmed category code length. A one-character
                // code therefore leaves one more digit for the counter than a two-character code.
                length = selfNumLength - prefixLength;//分类类型的自编码长度
                if (newEanNO == "" || newEanNO == null)//自编码第一次进来
                {
                    strCode = startNum;
                    strCode = strCode.PadLeft(length, '0');
                    strCode = cateTCode + strCode;
                    return strCode;
                }
                else
                {
                    long iResult = 0;
                    // Same restart rule as the custom prefix: a stored counter below the start
                    // number is discarded in favour of the start number, and otherwise the step is
                    // added.
                    if (DataParse.GetInt64(newEanNO.Substring(prefixLength)) >= DataParse.GetInt64(startNum))
                    {
                        iResult = DataParse.GetInt64(newEanNO.Substring(prefixLength));
                        long startValue = DataParse.GetInt64(startNum);
                        if (iResult >= startValue)
                        {
                            iResult = iResult + DataParse.GetInt64(step);
                            strCode = iResult.ToString().PadLeft(length, '0');
                        }
                        else
                        {
                            strCode = startValue.ToString().PadLeft(length, '0');
                        }
                        strCode = cateTCode + strCode;
                    }
                    else
                    {
                        strCode = startNum;
                        strCode = strCode.PadLeft(length, '0');
                        strCode = cateTCode + strCode;
                    }
                    return strCode;
                }
            }
            else //日期起始号
            {
                int selfNumLength = DataParse.GetInt(valLength);
                // The prefix type text is passed as the format to DateTime.Now.ToString, so the
                // prefix changes with the current date. Each new date prefix starts its own
                // sequence at the start number, because the lookup is keyed by the prefix.
                string curDate = DateTime.Now.ToString(prefixType);
                int datePrefixLength = curDate.Length;//前缀长度
                // For example, a six-character date string and a length of 10 leave a 4-digit
                // counter, and the first number of that date is the date followed by the start
                // number padded to 4 digits.
                int counterLength = selfNumLength - datePrefixLength;//日期类型的自编码长度
                newEanNO = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(StoreId, valLength, curDate);
                if (newEanNO == "" || newEanNO == null)//自编码第一次进来
                {
                    strCode = startNum;
                    strCode = strCode.PadLeft(counterLength, '0');
                    strCode = curDate + strCode;
                    return strCode;
                }
                else
                {
                    long result = 0;
                    if (curDate == "")//有一种特殊情况就是前缀只是前面的0，那么substring的时候就会将0给去掉
                    {
                        result = DataParse.GetInt64(newEanNO) + DataParse.GetInt64(step);
                        strCode = result.ToString().PadLeft(counterLength, '0');
                        strCode = curDate + strCode;
                    }
                    else if (DataParse.GetInt64(newEanNO.Substring(curDate.Length)) >= DataParse.GetInt64(startNum))
                    {
                        // The counter is the text after the date prefix. With counter "0007" and
                        // step "1", the next code is the same date followed by "0008".
                        result = DataParse.GetInt64(newEanNO.Substring(curDate.Length)) + DataParse.GetInt64(step);
                        strCode = result.ToString().PadLeft(counterLength, '0');
                        strCode = curDate + strCode;
                    }
                    else
                    {
                        strCode = startNum;
                        strCode = strCode.PadLeft(counterLength, '0');
                        strCode = curDate + strCode;
                    }
                    return strCode;
                }
            }
        }

        #endregion


        #region 商品属性、日志记录

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="itemMaster"></param>
        /// <param name="afterfileVale"></param>
        /// <param name="beforefileValue"></param>
        /// <param name="type"></param>
        public void ChangeItemLog(ItemMaster itemMaster, string afterfileVale, string beforefileValue, String type)
        {
            // Note the parameter order: the after value comes before the before value in the
            // signature, and each is stored in its matching field. The timestamp is stored as
            // formatted text, and the record gets a fresh id on every call.
            ItemChangelogMaster itemChangelogMaster = new ItemChangelogMaster()
            {
                id = Utils.GuidToStringID(),
                storeId=StoreId,              
                itemCode = itemMaster.ItemCode,
                itemId = itemMaster.Id,
                changeType = type,  //add或者update
                beforeChange = beforefileValue,
                afterChange = afterfileVale,
                lastUpdateBy = StaffId,
                lastUpdateByName = StaffName,
                lastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            // The record is written as soon as this is called; this method does not check whether
            // the before and after values differ.
            ItemChangeCommealBLL.GetInstance().Add(itemChangelogMaster);
        }

        #endregion

        #region //之前
        /// <summary>
        /// 分类选择改变时发生
        /// </summary>

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCategoryId_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Codes are regenerated only while the item is still new, so changing the category of
            // a saved item keeps its item code and self number.
            if (ItemMaster.ObjectState == DataState.New)
            {
                // Both checks compare the prefix setting to "cate" without regard to case. The
                // item code is rebuilt only when the item code settings exist, are enabled with
                // "1" and use the category prefix, because only then does the code depend on the
                // category.
                if (SysConfig.GetInstance().G_ItemCodeConfig != null && SysConfig.GetInstance().G_ItemCodeConfig.IsUsedSetting == "1" && string.Compare(SysConfig.GetInstance().G_ItemCodeConfig.ItemCodePrefix, "cate", true) == 0)
                {
                    txtCode.Text = GenerateItemCode();
                }

                // The self number is regenerated under the same conditions on the self-number
                // settings. When no category code is found locally, the box receives the empty
                // string returned by the generator.
                if (SysConfig.GetInstance().G_SelfNumConfig != null && SysConfig.GetInstance().G_SelfNumConfig.IsUsedSelfNumSetting == "1" && string.Compare(SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix, "cate", true) == 0)
                {
                    txtSelfNum.Text = GenerateItemSelfNum();
                }
            }
        }

        private void rbnDeductType4_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chbIsOnlineSale_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking online sale resets the minimum price to "0" before disabling the box, so
            // a disabled box never keeps an old value.
            if (chbIsOnlineSale.Checked)
            {
                txtMinPrice.Enabled = true;
            }
            else
            {
                txtMinPrice.Text = "0";
                txtMinPrice.Enabled = false;
            }
        }
        #endregion

        private void btnSelfNum_Click(object sender, EventArgs e)
        {
            // Generation is allowed for new and updated items. In any other state the button
            // leaves the box unchanged.
            if (ItemMaster.ObjectState == DataState.New || ItemMaster.ObjectState == DataState.Update)
            {
                txtSelfNum.Text = GenerateItemSelfNum();
            }
        }

        private void dgvItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }


        /// <summary>
        /// 绑定提成方式
        /// </summary>
        public void DeductTypeBind()
        {
            // Each entry pairs a stored deduction code with the label shown in the combo box.
            // cmbDeductType_SelectedValueChanged switches on these codes.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("N", "不提成"));
            list.Add(new DictionaryEntry("M", "按金额"));
            list.Add(new DictionaryEntry("R", "按商品售价比率"));
            list.Add(new DictionaryEntry("2", "按商品利润比率"));
            list.Add(new DictionaryEntry("1", "按员工提成比例*利润"));
            list.Add(new DictionaryEntry("0", "按员工提成比例*销售价"));

            cmbDeductType.DataSource = list;
            cmbDeductType.DisplayMember = "value";
            cmbDeductType.ValueMember = "key";
        }

        private void cmbDeductType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Every case clears the deduction value, so switching type never carries an amount
            // over into a percentage or back. Codes "1" and "0" fall to the default and hide the
            // input the same way "N" does.
            switch (cmbDeductType.SelectedValue.ToString())
            {
                case "N":
                    lblDeductValue.Visible = false;
                    txtDeductValue.Visible = false;
                    txtDeductValue.Text = string.Empty;
                    break;
                case "M":
                    lblDeductValue.Visible = true;
                    txtDeductValue.Visible = true;
                    txtDeductValue.Text = string.Empty;
                    // The amount type and the two percentage types ("R" and "2") share one input
                    // box and differ only in its label.
                    this.lblDeductValue.Text = "提成金额";
                    break;
                case "R":
                case "2":
                    lblDeductValue.Visible = true;
                    txtDeductValue.Visible = true;
                    txtDeductValue.Text = string.Empty;
                    this.lblDeductValue.Text = "提成比率%";
                    break;
                default:
                    lblDeductValue.Visible = false;
                    txtDeductValue.Visible = false;
                    txtDeductValue.Text = string.Empty;
                    break;
            }
        }

        private void TxtSelfNumKeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepted keys are digits, letters, backspace (8), '-', the control characters 3 and
            // 22, and the '@' to '{' range. That range also admits '@', '[', '\', ']', '^', '_',
            // '`' and '{' besides the letters. Every other key is suppressed.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || e.KeyChar == 8 || e.KeyChar == '-' || (e.KeyChar >= '@' && e.KeyChar <= '{') || e.KeyChar == 3 || e.KeyChar == 22)
            {
                e.Handled = false;//执行系统默认的操作;
            }
            else
            {
                e.Handled = true; //不执行系统默认的操作
            }
        }

        /*-------厨房打印机的添加操作----------*/
        private void btnAddkitchen_Click(object sender, EventArgs e)
        {
            //新增操作时将当前厨房打印机赋值在上面
            string kitchenPrinters = this.txtkitchen.Text.Trim();
            FrmCookPrint frmCook = new FrmCookPrint(this.printList, "K");
            frmCook.StartPosition = FormStartPosition.CenterParent;
            frmCook.TopMost = true;
            frmCook.ShowDialog();
            // The form's printer state changes only when the dialog returns OK; a cancelled dialog
            // leaves it as it was.
            if (frmCook.DialogResult == DialogResult.OK)
            {
                List<StorePrinter> list = frmCook.selectPrintList;
                if (list != null && list.Count > 0)
                {
                    // A selection of more than five printers is rejected with a message, and the
                    // previous printers, ids and text stay untouched.
                    if (list.Count > 5)
                    {
                        DrasaRiaMessageBox.ShowMsg("厨房票打打印机只允许设置5个");
                        return;
                    }

                    //解决在同一个控件上反复选择厨房打印机
                    if (this.printList != null && this.printList.Count > 0)
                    {
                        // The current list is emptied first so that the new selection replaces the
                        // old one instead of adding to it.
                        this.printList.Clear();
                    }
                    this.strPrint = string.Empty;
                    kitchenPrinters = string.Empty;
                    foreach (StorePrinter storePrinter in list)
                    {
                        //解决在同一个控件上反复选择厨房打印机
                        List<StorePrinter> samePrinters = new List<StorePrinter>();
                        if (printList != null && printList.Count > 0)
                        {
                            // Because printList was just cleared, this lookup only catches a
                            // printer name repeated within the new selection. The first printer
                            // with a given name is kept.
                            samePrinters = printList.FindAll(p => p.printerName == storePrinter.printerName);
                        }
                        if (samePrinters == null || samePrinters.Count <= 0)
                        {
                            printList.Add(storePrinter);
                            // Names and ids are put in front of the accumulated text, so both
                            // strings list the printers in reverse selection order, and the same
                            // order in both. The trailing comma is trimmed afterwards.
                            kitchenPrinters = storePrinter.printerName + "," + kitchenPrinters;
                            this.strPrint = storePrinter.id + "," + this.strPrint;
                        }
                    }
                    this.strPrint = this.strPrint.Trim(',');

                    txtkitchen.Text = kitchenPrinters.Trim(',');
                }
                else
                {
                    // An OK with an empty selection clears the list, the id string and the text
                    // box, which removes every kitchen printer.
                    if (this.printList != null)
                    {
                        this.printList.Clear();
                    }
                    this.strPrint = string.Empty;
                    this.txtkitchen.Text = string.Empty;
                }
            }
        }

        public string strPrintId(string str)
        {
            try
            {
                // This quotes each comma-separated id, putting each new one in front. For example,
                // "a,b" becomes "'b','a'", and an empty string becomes "''".
                string[] strpp = str.Trim().Split(',');
                string strPrintId = string.Empty;
                foreach (string s in strpp)
                {
                    strPrintId = "'" + s + "'," + strPrintId;
                }
                strPrintId = strPrintId.Remove(strPrintId.Length - 1, 1);
                return strPrintId;
            }
            catch (Exception)
            {
                // Any exception, such as a null input failing at Trim, yields an empty string
                // instead of propagating.
                return string.Empty;
            }
        }

        //商品条码重复验证
        private void txtCode_Leave(object sender, EventArgs e)
        {
            string strCode = this.txtCode.Text.Trim();
            // The duplicate check runs only for new items with a non-blank code, when the box
            // loses focus.
            if (ItemMaster.ObjectState == DataState.New && !String.IsNullOrEmpty(strCode))
            {
                // The query returns candidate items for the code; only the presence of any row
                // triggers the prompt.
                ResultModel<List<ItemMaster>> rm = ItemBLL.getInstance().GetResultMoudleS(strCode, 10, 1);
                if (rm != null)
                {
                    if (rm.Data.Count > 0)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("商品条码已存在是否编辑", "确认") == DialogResult.Yes)
                        {
                            // Find looks for an exact code match among the returned rows. If none
                            // matches exactly, it returns null, and that null is passed to
                            // updateShow.
                            ItemMaster itemMaster = rm.Data.Find(p => p.ItemCode == strCode);
                            this.updateShow(itemMaster, 0, false);

                        }
                        else
                        {
                            // Declining sets Existence and returns focus to the code box, so the
                            // user has to change the code.
                            this.Existence = true;
                            txtCode.Focus();
                        }


                    }

                }
            }

        }

        private void btnAddDynamic_Click(object sender, EventArgs e)
        {
            //商品动态属性
            FrmDynamicAttrList frm = new FrmDynamicAttrList(this.itemDynamicAttrsList);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.TopMost = true;
            frm.ShowDialog();

            // An OK with attributes replaces the form's list, then redraws the group buttons.
            // BindGroupControl sets GroupId to the first group, so the attributes of that group
            // are shown right after.
            if (frm.DialogResult == DialogResult.OK)
            {
                List<ItemDynamicAttr> itemDynamicAttrs = frm.selectItemDynamicAttrList;
                if (itemDynamicAttrs != null && itemDynamicAttrs.Count > 0)
                {
                    if (itemDynamicAttrsList != null && itemDynamicAttrsList.Count > 0)
                    {
                        itemDynamicAttrsList.Clear();
                    }
                    this.itemDynamicAttrsList = itemDynamicAttrs;
                    BindGroupControl(itemDynamicAttrs);
                    SelecedItemDynamic(GroupId);
                }
                else
                {
                    // An OK with no attributes resets the list and clears both the group and
                    // attribute panels.
                    this.itemDynamicAttrsList = new List<ItemDynamicAttr>();
                    this.flpDynaGroup.Controls.Clear();
                    this.flpDyNew.Controls.Clear();
                }
            }
        }

        /// <summary>
        /// 绑定动态属性按钮
        /// </summary>
        /// <param name="UMasters"></param>
        private void BindGroupControl(List<ItemDynamicAttr> UMasters)
        {
            // The panel is cleared before the null check, so a null list leaves the panel empty
            // and GroupId unchanged.
            this.flpDynaGroup.Controls.Clear();

            decimal height = 40;
            decimal all = flpDynaGroup.Height;
            if (UMasters == null) return;
            int dk = 0; // 为0时默认选主题

            foreach (ItemDynamicAttr att in UMasters)
            {
                // GroupId is set to the first group on each pass, so after the loop it points at
                // the group whose button is highlighted.
                GroupId = UMasters[0].id;
                Button butt = new Button();                                  //动态创建butt，解决主题的分页问题
                butt.Font = new Font("黑体", 10, FontStyle.Regular);  //设置字体大小和字体类型
                butt.Width = 80;                                             //按钮的宽度
                butt.Height = (int)height;                                   //按钮的高
                butt.Click += new System.EventHandler(ButtGropOnClick);      //绑定按钮的点击事件
                // Only the first button (dk still 0) gets the selected colour; later ones get the
                // light unselected colour. ButtGropOnClick uses the same two colours.
                butt.BackColor = dk <= 0 ? Color.Tomato : Color.FromArgb(0xFF, 0xE0, 0xC0); //按钮的颜色
                butt.FlatStyle = FlatStyle.Flat;                             //扁平
                butt.FlatAppearance.BorderSize = 0;                          //设置显示边框尺寸大小
                butt.Text = att.attrGroupName;                              //设置butt的属性值
                // The group id in Tag is what ButtGropOnClick reads back to find the group.
                butt.Tag = att.id;                                          //tag属性存储主题的ID值
                dk++;                                                        //动态按钮的个数
                this.flpDynaGroup.Controls.Add(butt);                       //面板上添加按钮
            }                                                               //遍历集合with结束
        }//BindGroupControl结束

        /// <summary>
        /// 点击分组按钮 动态显示属性
        /// </summary>
        public void ButtGropOnClick(object sender, EventArgs e)
        {
            Button BtnGroup = (Button)sender;
            if (BtnGroup != null)
            {
                if (flpDynaGroup.Controls != null && flpDynaGroup.Controls.Count > 0)
                {
                    // Every button in the group panel is reset to the unselected colour, then the
                    // clicked one is highlighted, so exactly one group appears selected.
                    for (int i = 0; i < this.flpDynaGroup.Controls.Count; i++)
                    {
                        if (flpDynaGroup.Controls[i] is Button)
                        {
                            Button btnNew = (Button)flpDynaGroup.Controls[i];
                            if (btnNew != null && btnNew.BackColor != Color.FromArgb(0xFF, 0xE0, 0xC0))
                            {
                                btnNew.BackColor = Color.FromArgb(0xFF, 0xE0, 0xC0);
                            }
                        }
                    }
                }
                BtnGroup.BackColor = Color.Tomato;

                // The group's id comes from the button's Tag, which BindGroupControl set; the
                // attribute panel is then rebuilt for that group.
                GroupId =BtnGroup.Tag.ToString();
                SelecedItemDynamic(GroupId);
            }
        }

        /// <summary>
        /// 动态属性显示处理
        /// </summary>
        public void SelecedItemDynamic(string GroupId)
        {
            //根据分组的ID，绑定属性控件
            ItemDynamicAttr _new = itemDynamicAttrsList.Find(p => p.id ==GroupId);
            // When no group has this id, Find returns null and BindSelectControl just clears the
            // panel.
            BindSelectControl(_new);
        }

        /// <summary>
        /// 绑定属性控件
        /// </summary>
        public void BindSelectControl(ItemDynamicAttr itemDynamics)
        {
            this.flpDyNew.Controls.Clear();
            if (itemDynamics == null)
                return;

            // allAttr is a comma-separated list of attribute values, shown as one button each. An
            // empty string still splits into one empty element, so it shows one blank button.
            string[] strAllAttr = itemDynamics.allAttr.Split(',');

            decimal height = 28;
            decimal all = flpDyNew.Height;

            if (strAllAttr != null && strAllAttr.Count() > 0)
            {
                for (int k = 0; k < strAllAttr.Count(); k++)
                {
                    // These attribute buttons get no click handler and are for display only.
                    Button btnAttr = new Button();
                    btnAttr.Font = new Font("黑体", 9, FontStyle.Regular);
                    btnAttr.Width = 85;                                             //按钮的宽度
                    btnAttr.Height = (int)height;                                   //按钮的高
                    btnAttr.BackColor = Color.FromArgb(0xFF, 0xE0, 0xC0);  //按钮的颜色
                    btnAttr.FlatStyle = FlatStyle.Flat;                              //扁平
                    btnAttr.FlatAppearance.BorderSize = 0;                          //设置显示边框尺寸大小
                    btnAttr.Text = strAllAttr[k].ToString();

                    this.flpDyNew.Controls.Add(btnAttr);                       //面板上添加按钮
                }

            }
        }

        #region 快捷键

        private void FrmDiscriptionEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form but does not return, so the checks below still run on the
            // same key.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (ItemMaster.ObjectState == DataState.New)
            {
                if (e.KeyCode == Keys.F1)
                {
                    btnContinue_Click(null, e);
                }
                // In the New state, F3 runs btnCode_Click here and then also btnAdd_Click through
                // the check below.
                if (e.KeyCode == Keys.F3)
                {
                    btnCode_Click(null, e);
                }
            }
            // F2 saves in every state, not only for new items.
            if (e.KeyCode == Keys.F2)
            {
                btnSave_Click(null, e);
            }
            if (e.KeyCode == Keys.F3)
            {
                btnAdd_Click(null, e);
            }
        }

        #endregion

        private void comIsPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each branch resets the points value to "0", so switching the points mode never keeps
            // an old value. "S" shows a per-price rate and "Y" a fixed amount; other values hide
            // the input.
            string isPoint = comIsPoint.SelectedValue.ToString();
            if (isPoint == "S") //单价积分
            {
                this.lblPointValue.Text = "元/分";
                this.lblPointValue.Visible = true;
                this.txtPointValue.Visible = true;
                this.txtPointValue.Text = "0";
            }else if(isPoint=="Y")  //固定积分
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

        private void txtPointValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            string isPoint = comIsPoint.SelectedValue.ToString();
            // Filtering applies only in the "S" mode. In other modes every key is accepted.
            if (isPoint == "S") //单价积分
            {
                string ControlText = this.txtPointValue.Text.Trim();

                //不允许输入 “.”
                if (string.IsNullOrEmpty(ControlText) && e.KeyChar == (char)46)
                {
                    e.Handled = true;
                    return;
                }

                ////不允许输入“.”
                if (!string.IsNullOrEmpty(ControlText) && e.KeyChar == (char)46 && ControlText.Contains("."))
                {
                    e.Handled = true;
                    return;
                }

                ////控制长度
                if (!string.IsNullOrEmpty(ControlText) && ControlText.Length >= 8 && e.KeyChar != 8)
                {
                    e.Handled = true;
                    return;
                }

                ////控制小数点后面的位数
                if (ControlText.Contains(".") && e.KeyChar != 8)
                {
                    string strPrice = ControlText.Substring(ControlText.LastIndexOf('.') + 1);
                    if (strPrice != null && strPrice.Length > 1)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    // Without a dot, only digits, backspace and the first dot are let through.
                    if (e.KeyChar < 48 || e.KeyChar > 57) //不是数字
                    {
                        if (e.KeyChar != 8 && e.KeyChar != 46) //不是小数点和删除键
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }
    }
}

/*
 * Fills the settings form's drop-down lists with fixed numeric ranges and option labels, then
 * selects the stored choices in them and sets check boxes and text boxes. Every list is a
 * List<DictionaryEntry> whose keys are strings, so each stored value is turned into a string
 * before it is matched against a key. A few boxes first get a default by index. These defaults are
 * overwritten only when UISettingBLL returns a settings record or SysConfig holds loaded INI data.
 * The two sources are checked separately, and either may be null without affecting the other.
 * Every list must be bound before any SelectedValue is assigned, because a value can only be
 * selected once there are entries to match it against.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.Common;

namespace DrasaRia.SysManageUI
{
    public partial class FrmUISetting : BaseForm
    {
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData1()
        {
            //商品数
            var itemRow = new List<DictionaryEntry>();
            // Each entry's key and value are the same string, so the number the user sees is the
            // value that gets stored. Row counts run from 2 to 12.
            itemRow.Add(new DictionaryEntry("2", "2"));
            itemRow.Add(new DictionaryEntry("3", "3"));
            itemRow.Add(new DictionaryEntry("4", "4"));
            itemRow.Add(new DictionaryEntry("5", "5"));
            itemRow.Add(new DictionaryEntry("6", "6"));
            itemRow.Add(new DictionaryEntry("7", "7"));
            itemRow.Add(new DictionaryEntry("8", "8"));
            itemRow.Add(new DictionaryEntry("9", "9"));
            itemRow.Add(new DictionaryEntry("10", "10"));
            itemRow.Add(new DictionaryEntry("11", "11"));
            itemRow.Add(new DictionaryEntry("12", "12"));
            // The lowercase member names "value" and "key" still resolve to the Key and Value
            // properties of DictionaryEntry, because WinForms looks up binding members without
            // regard to case.
            this.comItemRowNum1.DataSource = itemRow;
            this.comItemRowNum1.DisplayMember = "value";
            this.comItemRowNum1.ValueMember = "key";
            //商品列数
            var itemColumn = new List<DictionaryEntry>();
            // Column counts use the same 2 to 12 range as rows. A stored count outside this range
            // has no key to match, so the box cannot show it as selected.
            itemColumn.Add(new DictionaryEntry("2", "2"));
            itemColumn.Add(new DictionaryEntry("3", "3"));
            itemColumn.Add(new DictionaryEntry("4", "4"));
            itemColumn.Add(new DictionaryEntry("5", "5"));
            itemColumn.Add(new DictionaryEntry("6", "6"));
            itemColumn.Add(new DictionaryEntry("7", "7"));
            itemColumn.Add(new DictionaryEntry("8", "8"));
            itemColumn.Add(new DictionaryEntry("9", "9"));
            itemColumn.Add(new DictionaryEntry("10", "10"));
            itemColumn.Add(new DictionaryEntry("11", "11"));
            itemColumn.Add(new DictionaryEntry("12", "12"));
            this.comItemColNum1.DataSource = itemColumn;
            this.comItemColNum1.DisplayMember = "value";
            this.comItemColNum1.ValueMember = "key";
            //商品数量纵深
            var itemQty = new List<DictionaryEntry>();
            // The quantity depth list runs from 4 to 30, one step at a time, which gives 27
            // entries.
            itemQty.Add(new DictionaryEntry("4", "4"));
            itemQty.Add(new DictionaryEntry("5", "5"));
            itemQty.Add(new DictionaryEntry("6", "6"));
            itemQty.Add(new DictionaryEntry("7", "7"));
            itemQty.Add(new DictionaryEntry("8", "8"));
            itemQty.Add(new DictionaryEntry("9", "9"));
            itemQty.Add(new DictionaryEntry("10", "10"));
            itemQty.Add(new DictionaryEntry("11", "11"));
            itemQty.Add(new DictionaryEntry("12", "12"));
            itemQty.Add(new DictionaryEntry("13", "13"));
            itemQty.Add(new DictionaryEntry("14", "14"));
            itemQty.Add(new DictionaryEntry("15", "15"));
            itemQty.Add(new DictionaryEntry("16", "16"));
            itemQty.Add(new DictionaryEntry("17", "17"));
            itemQty.Add(new DictionaryEntry("18", "18"));
            itemQty.Add(new DictionaryEntry("19", "19"));
            itemQty.Add(new DictionaryEntry("20", "20"));
            itemQty.Add(new DictionaryEntry("21", "21"));
            itemQty.Add(new DictionaryEntry("22", "22"));
            itemQty.Add(new DictionaryEntry("23", "23"));
            itemQty.Add(new DictionaryEntry("24", "24"));
            itemQty.Add(new DictionaryEntry("25", "25"));
            itemQty.Add(new DictionaryEntry("26", "26"));
            itemQty.Add(new DictionaryEntry("27", "27"));
            itemQty.Add(new DictionaryEntry("28", "28"));
            itemQty.Add(new DictionaryEntry("29", "29"));
            itemQty.Add(new DictionaryEntry("30", "30"));
            this.comItemQty1.DataSource = itemQty;
            this.comItemQty1.DisplayMember = "value";
            this.comItemQty1.ValueMember = "key";
            //商品字体大小
            var itemFontSize = new List<DictionaryEntry>();
            // Item font sizes run from 4 to 30. Category font sizes below stop at 24.
            itemFontSize.Add(new DictionaryEntry("4", "4"));
            itemFontSize.Add(new DictionaryEntry("5", "5"));
            itemFontSize.Add(new DictionaryEntry("6", "6"));
            itemFontSize.Add(new DictionaryEntry("7", "7"));
            itemFontSize.Add(new DictionaryEntry("8", "8"));
            itemFontSize.Add(new DictionaryEntry("9", "9"));
            itemFontSize.Add(new DictionaryEntry("10", "10"));
            itemFontSize.Add(new DictionaryEntry("11", "11"));
            itemFontSize.Add(new DictionaryEntry("12", "12"));
            itemFontSize.Add(new DictionaryEntry("13", "13"));
            itemFontSize.Add(new DictionaryEntry("14", "14"));
            itemFontSize.Add(new DictionaryEntry("15", "15"));
            itemFontSize.Add(new DictionaryEntry("16", "16"));
            itemFontSize.Add(new DictionaryEntry("17", "17"));
            itemFontSize.Add(new DictionaryEntry("18", "18"));
            itemFontSize.Add(new DictionaryEntry("19", "19"));
            itemFontSize.Add(new DictionaryEntry("20", "20"));
            itemFontSize.Add(new DictionaryEntry("21", "21"));
            itemFontSize.Add(new DictionaryEntry("22", "22"));
            itemFontSize.Add(new DictionaryEntry("23", "23"));
            itemFontSize.Add(new DictionaryEntry("24", "24"));
            itemFontSize.Add(new DictionaryEntry("25", "25"));
            itemFontSize.Add(new DictionaryEntry("26", "26"));
            itemFontSize.Add(new DictionaryEntry("27", "27"));
            itemFontSize.Add(new DictionaryEntry("28", "28"));
            itemFontSize.Add(new DictionaryEntry("29", "29"));
            itemFontSize.Add(new DictionaryEntry("30", "30"));
            this.comItemFontSize1.DataSource = itemFontSize;
            this.comItemFontSize1.DisplayMember = "value";
            this.comItemFontSize1.ValueMember = "key";
            //商品间距
            var itemSpace = new List<DictionaryEntry>();
            // Item spacing starts at 1. Category spacing further down starts at 0, so a stored
            // item spacing of 0 would not match any entry here.
            itemSpace.Add(new DictionaryEntry("1", "1"));
            itemSpace.Add(new DictionaryEntry("2", "2"));
            itemSpace.Add(new DictionaryEntry("3", "3"));
            itemSpace.Add(new DictionaryEntry("4", "4"));
            itemSpace.Add(new DictionaryEntry("5", "5"));
            itemSpace.Add(new DictionaryEntry("6", "6"));
            this.comItemSpace1.DataSource = itemSpace;
            this.comItemSpace1.DisplayMember = "value";
            this.comItemSpace1.ValueMember = "key";

            //分类列数
            var cateCol = new List<DictionaryEntry>();
            // Category column counts use the same 2 to 12 range as the item grid.
            cateCol.Add(new DictionaryEntry("2", "2"));
            cateCol.Add(new DictionaryEntry("3", "3"));
            cateCol.Add(new DictionaryEntry("4", "4"));
            cateCol.Add(new DictionaryEntry("5", "5"));
            cateCol.Add(new DictionaryEntry("6", "6"));
            cateCol.Add(new DictionaryEntry("7", "7"));
            cateCol.Add(new DictionaryEntry("8", "8"));
            cateCol.Add(new DictionaryEntry("9", "9"));
            cateCol.Add(new DictionaryEntry("10", "10"));
            cateCol.Add(new DictionaryEntry("11", "11"));
            cateCol.Add(new DictionaryEntry("12", "12"));
            this.comCateColCount1.DataSource = cateCol;
            this.comCateColCount1.DisplayMember = "value";
            this.comCateColCount1.ValueMember = "key";
            //分类字体大小
            var cateFontSize = new List<DictionaryEntry>();
            // This list of font sizes from 4 to 24 is also the source that the grid font size list
            // below is cloned from.
            cateFontSize.Add(new DictionaryEntry("4", "4"));
            cateFontSize.Add(new DictionaryEntry("5", "5"));
            cateFontSize.Add(new DictionaryEntry("6", "6"));
            cateFontSize.Add(new DictionaryEntry("7", "7"));
            cateFontSize.Add(new DictionaryEntry("8", "8"));
            cateFontSize.Add(new DictionaryEntry("9", "9"));
            cateFontSize.Add(new DictionaryEntry("10", "10"));
            cateFontSize.Add(new DictionaryEntry("11", "11"));
            cateFontSize.Add(new DictionaryEntry("12", "12"));
            cateFontSize.Add(new DictionaryEntry("13", "13"));
            cateFontSize.Add(new DictionaryEntry("14", "14"));
            cateFontSize.Add(new DictionaryEntry("15", "15"));
            cateFontSize.Add(new DictionaryEntry("16", "16"));
            cateFontSize.Add(new DictionaryEntry("17", "17"));
            cateFontSize.Add(new DictionaryEntry("18", "18"));
            cateFontSize.Add(new DictionaryEntry("19", "19"));
            cateFontSize.Add(new DictionaryEntry("20", "20"));
            cateFontSize.Add(new DictionaryEntry("21", "21"));
            cateFontSize.Add(new DictionaryEntry("22", "22"));
            cateFontSize.Add(new DictionaryEntry("23", "23"));
            cateFontSize.Add(new DictionaryEntry("24", "24"));
            this.comCateFontSize1.DataSource = cateFontSize;
            this.comCateFontSize1.DisplayMember = "value";
            this.comCateFontSize1.ValueMember = "key";
            //功能键字体大小
            var btnFontSize = new List<DictionaryEntry>();
            // Button font sizes start at 9 rather than 4, so they run from 9 to 24, which is 16
            // entries.
            btnFontSize.Add(new DictionaryEntry("9", "9"));
            btnFontSize.Add(new DictionaryEntry("10", "10"));
            btnFontSize.Add(new DictionaryEntry("11", "11"));
            btnFontSize.Add(new DictionaryEntry("12", "12"));
            btnFontSize.Add(new DictionaryEntry("13", "13"));
            btnFontSize.Add(new DictionaryEntry("14", "14"));
            btnFontSize.Add(new DictionaryEntry("15", "15"));
            btnFontSize.Add(new DictionaryEntry("16", "16"));
            btnFontSize.Add(new DictionaryEntry("17", "17"));
            btnFontSize.Add(new DictionaryEntry("18", "18"));
            btnFontSize.Add(new DictionaryEntry("19", "19"));
            btnFontSize.Add(new DictionaryEntry("20", "20"));
            btnFontSize.Add(new DictionaryEntry("21", "21"));
            btnFontSize.Add(new DictionaryEntry("22", "22"));
            btnFontSize.Add(new DictionaryEntry("23", "23"));
            btnFontSize.Add(new DictionaryEntry("24", "24"));
            this.comBtnFontSize1.DataSource = btnFontSize;
            this.comBtnFontSize1.DisplayMember = "value";
            this.comBtnFontSize1.ValueMember = "key";
            //列表字体大小
            var gridFontSize = CommonClone.ObjClone<List<DictionaryEntry>>.DeepClone(cateFontSize);
            this.cbbGridFontSize1.DataSource = gridFontSize;
            this.cbbGridFontSize1.DisplayMember = "value";
            this.cbbGridFontSize1.ValueMember = "key";
            //列表每行高度
            var gridHeight = new List<DictionaryEntry>();
            // Grid row heights use uneven steps (40, 42, 45, 48, 50, 52, 55, 58, 60), so a stored
            // height such as 46 has no matching entry.
            gridHeight.Add(new DictionaryEntry("40", "40"));
            gridHeight.Add(new DictionaryEntry("42", "42"));
            gridHeight.Add(new DictionaryEntry("45", "45"));
            gridHeight.Add(new DictionaryEntry("48", "48"));
            gridHeight.Add(new DictionaryEntry("50", "50"));
            gridHeight.Add(new DictionaryEntry("52", "52"));
            gridHeight.Add(new DictionaryEntry("55", "55"));
            gridHeight.Add(new DictionaryEntry("58", "58"));
            gridHeight.Add(new DictionaryEntry("60", "60"));
            this.cbbGridHeight1.DataSource = gridHeight;
            this.cbbGridHeight1.DisplayMember = "value";
            this.cbbGridHeight1.ValueMember = "key";
            //分类间距
            var btnSpace = new List<DictionaryEntry>();
            // Category spacing runs from 0 to 6. The variable name says button, but the list is
            // bound to the category spacing box.
            btnSpace.Add(new DictionaryEntry("0", "0"));
            btnSpace.Add(new DictionaryEntry("1", "1"));
            btnSpace.Add(new DictionaryEntry("2", "2"));
            btnSpace.Add(new DictionaryEntry("3", "3"));
            btnSpace.Add(new DictionaryEntry("4", "4"));
            btnSpace.Add(new DictionaryEntry("5", "5"));
            btnSpace.Add(new DictionaryEntry("6", "6"));
            this.comCateSpace1.DataSource = btnSpace;
            this.comCateSpace1.DisplayMember = "value";
            this.comCateSpace1.ValueMember = "key";
            //功能键高度
            var btnHeight = new List<DictionaryEntry>();
            // Button heights run from 48 to 60 in steps of 1, which gives 13 entries.
            btnHeight.Add(new DictionaryEntry("48", "48"));
            btnHeight.Add(new DictionaryEntry("49", "49"));
            btnHeight.Add(new DictionaryEntry("50", "50"));
            btnHeight.Add(new DictionaryEntry("51", "51"));
            btnHeight.Add(new DictionaryEntry("52", "52"));
            btnHeight.Add(new DictionaryEntry("53", "53"));
            btnHeight.Add(new DictionaryEntry("54", "54"));
            btnHeight.Add(new DictionaryEntry("55", "55"));
            btnHeight.Add(new DictionaryEntry("56", "56"));
            btnHeight.Add(new DictionaryEntry("57", "57"));
            btnHeight.Add(new DictionaryEntry("58", "58"));
            btnHeight.Add(new DictionaryEntry("59", "59"));
            btnHeight.Add(new DictionaryEntry("60", "60"));
            this.comBtnHeight1.DataSource = btnHeight;
            this.comBtnHeight1.DisplayMember = "value";
            this.comBtnHeight1.ValueMember = "key";

            //尺码颜色显示高度
            var sizeTypeForCateCustom1Height = new List<DictionaryEntry>();
            // Size and colour heights run from 50 to 100 in steps of 5, which gives 11 entries.
            sizeTypeForCateCustom1Height.Add(new DictionaryEntry("50", "50"));
            sizeTypeForCateCustom1Height.Add(new DictionaryEntry("55", "55"));
            sizeTypeForCateCustom1Height.Add(new DictionaryEntry("60", "60"));
            sizeTypeForCateCustom1Height.Add(new DictionaryEntry("65", "65"));
            sizeTypeForCateCustom1Height.Add(new DictionaryEntry("70", "70"));
            sizeTypeForCateCustom1Height.Add(new DictionaryEntry("75", "75"));
            sizeTypeForCateCustom1Height.Add(new DictionaryEntry("80", "80"));
            sizeTypeForCateCustom1Height.Add(new DictionaryEntry("85", "85"));
            sizeTypeForCateCustom1Height.Add(new DictionaryEntry("90", "90"));
            sizeTypeForCateCustom1Height.Add(new DictionaryEntry("95", "95"));
            sizeTypeForCateCustom1Height.Add(new DictionaryEntry("100", "100"));
            this.comSizeTypeHeight1.DataSource = sizeTypeForCateCustom1Height;
            this.comSizeTypeHeight1.DisplayMember = "value";
            this.comSizeTypeHeight1.ValueMember = "key";
            //分类字数
            var cateFontLength = new List<DictionaryEntry>();
            // Category text lengths run from 3 to 15 characters.
            cateFontLength.Add(new DictionaryEntry("3", "3"));
            cateFontLength.Add(new DictionaryEntry("4", "4"));
            cateFontLength.Add(new DictionaryEntry("5", "5"));
            cateFontLength.Add(new DictionaryEntry("6", "6"));
            cateFontLength.Add(new DictionaryEntry("7", "7"));
            cateFontLength.Add(new DictionaryEntry("8", "8"));
            cateFontLength.Add(new DictionaryEntry("9", "9"));
            cateFontLength.Add(new DictionaryEntry("10", "10"));
            cateFontLength.Add(new DictionaryEntry("11", "11"));
            cateFontLength.Add(new DictionaryEntry("12", "12"));
            cateFontLength.Add(new DictionaryEntry("13", "13"));
            cateFontLength.Add(new DictionaryEntry("14", "14"));
            cateFontLength.Add(new DictionaryEntry("15", "15"));
            this.cbxCateFontLength1.DataSource = cateFontLength;
            this.cbxCateFontLength1.DisplayMember = "value";
            this.cbxCateFontLength1.ValueMember = "key";
            // Index 1 preselects the key "4". This default stays only when no INI data is loaded
            // to supply CateFontLength.
            this.cbxCateFontLength1.SelectedIndex = 1;

            //购物车字体大小
            var comShoppingCartFontSize = new List<DictionaryEntry>();
            // Shopping cart font sizes run from 12 to 25.
            comShoppingCartFontSize.Add(new DictionaryEntry("12", "12"));
            comShoppingCartFontSize.Add(new DictionaryEntry("13", "13"));
            comShoppingCartFontSize.Add(new DictionaryEntry("14", "14"));
            comShoppingCartFontSize.Add(new DictionaryEntry("15", "15"));
            comShoppingCartFontSize.Add(new DictionaryEntry("16", "16"));
            comShoppingCartFontSize.Add(new DictionaryEntry("17", "17"));
            comShoppingCartFontSize.Add(new DictionaryEntry("18", "18"));
            comShoppingCartFontSize.Add(new DictionaryEntry("19", "19"));
            comShoppingCartFontSize.Add(new DictionaryEntry("20", "20"));
            comShoppingCartFontSize.Add(new DictionaryEntry("21", "21"));
            comShoppingCartFontSize.Add(new DictionaryEntry("22", "22"));
            comShoppingCartFontSize.Add(new DictionaryEntry("23", "23"));
            comShoppingCartFontSize.Add(new DictionaryEntry("24", "24"));
            comShoppingCartFontSize.Add(new DictionaryEntry("25", "25"));
            this.comShoppingCartFontSize1.DataSource = comShoppingCartFontSize;
            this.comShoppingCartFontSize1.DisplayMember = "value";
            this.comShoppingCartFontSize1.ValueMember = "key";
            // Index 0 preselects "12" as the cart font size in case the INI data is missing.
            this.comShoppingCartFontSize1.SelectedIndex = 0;

            // This reads from the INI data only when it has been loaded.
            if (SysConfig.GetInstance().SysINIData != null)
                this.txtShoppingHeight1.Text = SysConfig.GetInstance().SysINIData.ShoppingHeight.ToString();

            //同商品合并规则
            var comboxList = new List<DictionaryEntry>();
            // Here the keys "0" to "2" are the stored codes and the values are the labels shown to
            // the user, so the key and the display text differ.
            comboxList.Add(new DictionaryEntry() { Key = "0", Value = "不合并" });
            comboxList.Add(new DictionaryEntry() { Key = "1", Value = "隔行不合并" });
            comboxList.Add(new DictionaryEntry() { Key = "2", Value = "相同合并" });
            this.cbbMergeItem1.DataSource = comboxList;
            this.cbbMergeItem1.DisplayMember = "value";
            this.cbbMergeItem1.ValueMember = "key";
            this.cbbMergeItem1.SelectedIndex = 2;

            //同商品合并类型
            var comboxList1 = new List<DictionaryEntry>();
            // With a single entry, index 0 is the only possible selection, so the box always shows
            // that one merge type.
            comboxList1.Add(new DictionaryEntry() { Key = "0", Value = "普通商品累加" });
            this.cbbMergeItemType1.DataSource = comboxList1;
            this.cbbMergeItemType1.DisplayMember = "value";
            this.cbbMergeItemType1.ValueMember = "key";
            this.cbbMergeItemType1.SelectedIndex = 0;

            //购物车商品排序方式
            var comboxList2 = new List<DictionaryEntry>();
            // Key "0" is shown as descending and key "1" as ascending. Index 0 makes descending
            // the default.
            comboxList2.Add(new DictionaryEntry() { Key = "0", Value = "降序" });
            comboxList2.Add(new DictionaryEntry() { Key = "1", Value = "升序" });
            this.cbGridItemSort1.DataSource = comboxList2;
            this.cbGridItemSort1.DisplayMember = "value";
            this.cbGridItemSort1.ValueMember = "key";
            this.cbGridItemSort1.SelectedIndex = 0;

            //查询默认的参数
            g_UISettingMaster = UISettingBLL.GetInstance().GetUIParamSetting();
            // Each numeric setting is converted with ToString so that it matches the string keys
            // of the lists bound above. For example, a column count of 4 becomes "4" and selects
            // that entry.
            if (g_UISettingMaster != null)
            {
                //分类列数
                this.comCateColCount1.SelectedValue = g_UISettingMaster.UICateColumnCount.ToString();
                //分类字体大小
                this.comCateFontSize1.SelectedValue = g_UISettingMaster.UICateFontSize.ToString();
                //分类间距
                this.comCateSpace1.SelectedValue = g_UISettingMaster.UICateSpace.ToString();
                //显示分类商品
                this.chkCateIncludeItem1.Checked = g_UISettingMaster.UICateIncludeItem;
                //显示商品图
                this.chkShowItemImg1.Checked = g_UISettingMaster.UIShowItemImage;

                //商品列数
                this.comItemColNum1.SelectedValue = g_UISettingMaster.UIItemColumnCount.ToString();
                //商品字体大小
                this.comItemFontSize1.SelectedValue = g_UISettingMaster.UIItemFontSize.ToString();
                //商品行数
                this.comItemRowNum1.SelectedValue = g_UISettingMaster.UIItemRowCount.ToString();
                //商品间距
                this.comItemSpace1.SelectedValue = g_UISettingMaster.UIItemSpace.ToString();
                //商品数量纵深
                this.comItemQty1.SelectedValue = g_UISettingMaster.UIItemQty.ToString();

                //显示分类子类
                this.chkShowChild1.Checked = g_UISettingMaster.UICateShowChild;
                //显示任务栏
                this.chkShowWinTask1.Checked = g_UISettingMaster.UIShowWinTask;
                //标准版/旗舰版
                this.ckbIsNormalOrWhole1.CheckedChanged -= new EventHandler(ckbIsNormalOrWhole_CheckedChanged);
                // The CheckedChanged handler was detached just before this assignment, so loading
                // the stored edition flag does not run ckbIsNormalOrWhole_CheckedChanged as if the
                // user had clicked the box.
                this.ckbIsNormalOrWhole1.Checked = g_UISettingMaster.IsNormalOrWhole;
                this.chkshowCustomerPanel1.Checked = g_UISettingMaster.ShowCustomerPanel;

                this.ckbIsNormalOrWhole1.CheckedChanged += new EventHandler(ckbIsNormalOrWhole_CheckedChanged);
                this.chkShowCateInTwoRows1.Checked = g_UISettingMaster.UIShowCateInTwoRows;

                // Grid font size selects from the cloned 4 to 24 list, independently of the
                // category font size box.
                this.cbbGridFontSize1.SelectedValue = g_UISettingMaster.GridFontSize.ToString();
                this.cbbGridHeight1.SelectedValue = g_UISettingMaster.GridHeight.ToString();
                this.comBtnFontSize1.SelectedValue = g_UISettingMaster.BtnFontSize.ToString();
                this.comBtnHeight1.SelectedValue = g_UISettingMaster.BtnHeight.ToString();
                this.comSizeTypeHeight1.SelectedValue = g_UISettingMaster.SizeTypeHeight.ToString();
                //购物车宽度
                this.txtShoppingCartWidth1.Text = g_UISettingMaster.ShoppingCartWidth.ToString();

                //销售台品值长度
                this.txtsalesRowItemNameLength1.Text = g_UISettingMaster.UcSalesRowItemNameLength.ToString();

                // The check box copies IsNoDisplayOrgPrice exactly as stored, with no inversion.
                this.ckbDisplayOrgPrice1.Checked = g_UISettingMaster.IsNoDisplayOrgPrice;

                // InitPicStyle runs only when a settings record was found, and it runs after the
                // layout values above have been set.
                InitPicStyle();
                // Unlike the lines above, this value is assigned without ToString. An entry is
                // selected only if it equals one of the string keys "0" or "1".
                this.cbGridItemSort1.SelectedValue = g_UISettingMaster.GridItemSort;

                this.chkdefaultImage.Checked = g_UISettingMaster.HideDefaultImg;


                this.CkbHideUnit1.Checked = g_UISettingMaster.HideUnitName;

                // DownJzImg is numeric. Only 1 checks the box, and 0 or any other number leaves it
                // unchecked.
                this.chkSxDownImg.Checked = (g_UISettingMaster.DownJzImg == 1 ? true : false);

                this.chkShownJin1.Checked = g_UISettingMaster.ShownJin;
            }

            // The INI block runs whether or not the settings record was found. Its values
            // overwrite the index defaults chosen for the merge rule, category text length and
            // cart font size.
            if (SysConfig.GetInstance().SysINIData != null)
            {
                //显示无码
                this.chkDisplayNoCode1.Checked = SysConfig.GetInstance().OpenDisplayNoCode;
                //同商品合并规则
                this.cbbMergeItem1.SelectedValue = SysConfig.GetInstance().SysINIData.MergeItem;
                //虚拟键盘
                this.chkKeyBoard1.Checked = SysConfig.GetInstance().SysINIData.KeyBoard;
                //显示商品编号
                this.chkShowItemCode1.Checked = SysConfig.GetInstance().SysINIData.ShowItemCode;
                //显示商品自设编号
                this.chkShowItemSelf1.Checked = SysConfig.GetInstance().SysINIData.ShowItemSelfNum;
                //会员价
                this.chkShowVipPrice1.Checked = SysConfig.GetInstance().SysINIData.ShowVipPrice;
                //异常销售商品显示
                this.chkShownAbnormal1.Checked = SysConfig.GetInstance().SysINIData.ShowAbnormal;
                //是否点菜
                this.chkOrder1.Checked = SysConfig.GetInstance().SysINIData.IsOrder;

                // Both IsWGShowZL and WGShowZLNoClose are plain booleans taken straight from the
                // INI data.
                this.chkWGShowZL1.Checked = SysConfig.GetInstance().SysINIData.IsWGShowZL;

                this.chkWGShowZLNoClose1.Checked = SysConfig.GetInstance().SysINIData.WGShowZLNoClose;
                //扫码称自动定位数量
                this.chkKjGsl1.Checked = SysConfig.GetInstance().SysINIData.KjGsl;
                //快捷支付
                this.chkPay1.Checked = SysConfig.GetInstance().SysINIData.IsPay;
                //隐藏订单
                this.chkHideOrder1.Checked = SysConfig.GetInstance().SysINIData.IsHideOrder;
                //开启常规分区不固定宽度
                this.chkOpenRCNoGuding.Checked = SysConfig.GetInstance().SysINIData.OpenRCNoGuding == "1" ? true : false;
                //隐藏购物车行优惠
                this.chkHideGridDisCount1.Checked = SysConfig.GetInstance().SysINIData.HideGridDisCount == "1" ? true : false;

                // The category text length and the cart font size are assigned as stored. They
                // must equal a list key such as "4" or "12" to be selected.
                this.cbxCateFontLength1.SelectedValue = SysConfig.GetInstance().SysINIData.CateFontLength;
                this.comShoppingCartFontSize1.SelectedValue = SysConfig.GetInstance().SysINIData.ShoppingCartFontSize;

                //Logo路径
                this.txtLogoFilePath.Text = SysConfig.GetInstance().SysINIData.MainLogoFilePath;
                // The same logo path is written into two text boxes, one on each settings page, so
                // both start out showing the same value.
                this.txtLogoFilePath1.Text = SysConfig.GetInstance().SysINIData.MainLogoFilePath;
                // Like the flags above, only the string "1" turns this option on.
                this.chkIsClothingLoadMsMain.Checked = SysConfig.GetInstance().SysINIData.IsClothingLoadMsMain == "1" ? true : false;

                // IsShowPayBackground is a boolean, so it is copied across directly without a
                // string comparison.
                this.chbPayBackground1.Checked = SysConfig.GetInstance().SysINIData.IsShowPayBackground;
            }

            // The button styling runs whether or not either settings source loaded. Stretch scales
            // BtnBasicImg to fill the button.
            this.btnSave1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // A border size of 0 removes the flat-style outline so that only the background image
            // forms the button's edge.
            this.btnSave1.FlatAppearance.BorderSize = 0;
            this.btnSave1.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
        }
    }
}

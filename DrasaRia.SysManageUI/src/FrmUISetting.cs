/*
 * Fills the retail system's UI settings window with its choice lists and with the values saved
 * earlier. InitData binds each combo box to its own list of DictionaryEntry items, in which the
 * key and the shown text are the same string, and sets a few default selections. It then copies
 * stored values from two sources: the UI settings master returned by UISettingBLL, and the INI
 * data held by the SysConfig singleton. Stored numbers are turned into strings before being
 * assigned as SelectedValue, because every list key is a string. Two check boxes have their
 * CheckedChanged handlers detached while they load, so filling the form does not act like a user
 * edit.
 */
#region 引用命名空间

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.SysManage.BLL;
using DrasaRia.Common;


using DrasaRia.SysManageUI.Properties;
using DrasaRia.CustManage.BLL;
using static DrasaRia.Common.CommonClone;

#endregion

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 零售系统的基础界面显示设置模块的主体窗口类
    /// </summary>  
    public partial class FrmUISetting : BaseForm
    {
        /// <summary>
        /// Saved UI layout settings that InitData loads from UISettingBLL. It stays null when no
        /// saved settings come back, and then the layout controls keep the selection that data
        /// binding gave them.
        /// </summary>
        private DrasaRia.SysManage.Entity.UISettingMaster g_UISettingMaster;
        /// <summary>
        /// Trade type of the current store. Field initializers run before the constructor body, so
        /// this is read from SysConfig as soon as the form object is created, before any control
        /// exists.
        /// </summary>
        private string strType = SysConfig.GetInstance().G_StoreInfo.TradeType;

        /// <summary>
        /// Only builds the designer controls. InitData fills those controls and must run after
        /// InitializeComponent, because every line of InitData touches a control that
        /// InitializeComponent creates.
        /// </summary>
        public FrmUISetting()
        {
            InitializeComponent();
        }

        #region 系统专用（初始化）

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Item-area row counts from 2 to 12. The column list below has the same entries but is
            // a separate list object, so the row and column combos keep their selections apart
            // instead of sharing one binding position.
            List<DictionaryEntry> ListCateCol2 = new List<DictionaryEntry>();
            ListCateCol2.Add(new DictionaryEntry("2", "2"));
            ListCateCol2.Add(new DictionaryEntry("3", "3"));
            ListCateCol2.Add(new DictionaryEntry("4", "4"));
            ListCateCol2.Add(new DictionaryEntry("5", "5"));
            ListCateCol2.Add(new DictionaryEntry("6", "6"));
            ListCateCol2.Add(new DictionaryEntry("7", "7"));
            ListCateCol2.Add(new DictionaryEntry("8", "8"));
            ListCateCol2.Add(new DictionaryEntry("9", "9"));
            ListCateCol2.Add(new DictionaryEntry("10", "10"));
            ListCateCol2.Add(new DictionaryEntry("11", "11"));
            ListCateCol2.Add(new DictionaryEntry("12", "12"));
            // ListControl matches the member names "value" and "key" to the Value and Key
            // properties of each DictionaryEntry without regard to case. The key is what
            // SelectedValue is compared with when saved settings are loaded later.
            comItemRowNum.DataSource = ListCateCol2;
            comItemRowNum.DisplayMember = "value";
            comItemRowNum.ValueMember = "key";
            // Item-area column counts, 2 to 12, in their own list for the reason given on the row
            // list.
            List<DictionaryEntry> ListCateCol3 = new List<DictionaryEntry>();
            ListCateCol3.Add(new DictionaryEntry("2", "2"));
            ListCateCol3.Add(new DictionaryEntry("3", "3"));
            ListCateCol3.Add(new DictionaryEntry("4", "4"));
            ListCateCol3.Add(new DictionaryEntry("5", "5"));
            ListCateCol3.Add(new DictionaryEntry("6", "6"));
            ListCateCol3.Add(new DictionaryEntry("7", "7"));
            ListCateCol3.Add(new DictionaryEntry("8", "8"));
            ListCateCol3.Add(new DictionaryEntry("9", "9"));
            ListCateCol3.Add(new DictionaryEntry("10", "10"));
            ListCateCol3.Add(new DictionaryEntry("11", "11"));
            ListCateCol3.Add(new DictionaryEntry("12", "12"));
            comItemColNum.DataSource = ListCateCol3;
            comItemColNum.DisplayMember = "value";
            comItemColNum.ValueMember = "key";
            // Choices 4 to 30 for the item quantity setting, stored under the same key strings as
            // they show.
            List<DictionaryEntry> ListCateFontSize = new List<DictionaryEntry>();
            ListCateFontSize.Add(new DictionaryEntry("4", "4"));
            ListCateFontSize.Add(new DictionaryEntry("5", "5"));
            ListCateFontSize.Add(new DictionaryEntry("6", "6"));
            ListCateFontSize.Add(new DictionaryEntry("7", "7"));
            ListCateFontSize.Add(new DictionaryEntry("8", "8"));
            ListCateFontSize.Add(new DictionaryEntry("9", "9"));
            ListCateFontSize.Add(new DictionaryEntry("10", "10"));
            ListCateFontSize.Add(new DictionaryEntry("11", "11"));
            ListCateFontSize.Add(new DictionaryEntry("12", "12"));
            ListCateFontSize.Add(new DictionaryEntry("13", "13"));
            ListCateFontSize.Add(new DictionaryEntry("14", "14"));
            ListCateFontSize.Add(new DictionaryEntry("15", "15"));
            ListCateFontSize.Add(new DictionaryEntry("16", "16"));
            ListCateFontSize.Add(new DictionaryEntry("17", "17"));
            ListCateFontSize.Add(new DictionaryEntry("18", "18"));
            ListCateFontSize.Add(new DictionaryEntry("19", "19"));
            ListCateFontSize.Add(new DictionaryEntry("20", "20"));
            ListCateFontSize.Add(new DictionaryEntry("21", "21"));
            ListCateFontSize.Add(new DictionaryEntry("22", "22"));
            ListCateFontSize.Add(new DictionaryEntry("23", "23"));
            ListCateFontSize.Add(new DictionaryEntry("24", "24"));
            ListCateFontSize.Add(new DictionaryEntry("25", "25"));
            ListCateFontSize.Add(new DictionaryEntry("26", "26"));
            ListCateFontSize.Add(new DictionaryEntry("27", "27"));
            ListCateFontSize.Add(new DictionaryEntry("28", "28"));
            ListCateFontSize.Add(new DictionaryEntry("29", "29"));
            ListCateFontSize.Add(new DictionaryEntry("30", "30"));
            comItemQty.DataSource = ListCateFontSize;
            comItemQty.DisplayMember = "value";
            comItemQty.ValueMember = "key";
            // Item font sizes 4 to 30. A saved UIItemFontSize outside this range has no matching
            // key, so it cannot be shown as selected.
            List<DictionaryEntry> ListItemFontSize = new List<DictionaryEntry>();
            ListItemFontSize.Add(new DictionaryEntry("4", "4"));
            ListItemFontSize.Add(new DictionaryEntry("5", "5"));
            ListItemFontSize.Add(new DictionaryEntry("6", "6"));
            ListItemFontSize.Add(new DictionaryEntry("7", "7"));
            ListItemFontSize.Add(new DictionaryEntry("8", "8"));
            ListItemFontSize.Add(new DictionaryEntry("9", "9"));
            ListItemFontSize.Add(new DictionaryEntry("10", "10"));
            ListItemFontSize.Add(new DictionaryEntry("11", "11"));
            ListItemFontSize.Add(new DictionaryEntry("12", "12"));
            ListItemFontSize.Add(new DictionaryEntry("13", "13"));
            ListItemFontSize.Add(new DictionaryEntry("14", "14"));
            ListItemFontSize.Add(new DictionaryEntry("15", "15"));
            ListItemFontSize.Add(new DictionaryEntry("16", "16"));
            ListItemFontSize.Add(new DictionaryEntry("17", "17"));
            ListItemFontSize.Add(new DictionaryEntry("18", "18"));
            ListItemFontSize.Add(new DictionaryEntry("19", "19"));
            ListItemFontSize.Add(new DictionaryEntry("20", "20"));
            ListItemFontSize.Add(new DictionaryEntry("21", "21"));
            ListItemFontSize.Add(new DictionaryEntry("22", "22"));
            ListItemFontSize.Add(new DictionaryEntry("23", "23"));
            ListItemFontSize.Add(new DictionaryEntry("24", "24"));
            ListItemFontSize.Add(new DictionaryEntry("25", "25"));
            ListItemFontSize.Add(new DictionaryEntry("26", "26"));
            ListItemFontSize.Add(new DictionaryEntry("27", "27"));
            ListItemFontSize.Add(new DictionaryEntry("28", "28"));
            ListItemFontSize.Add(new DictionaryEntry("29", "29"));
            ListItemFontSize.Add(new DictionaryEntry("30", "30"));
            comItemFontSize.DataSource = ListItemFontSize;
            comItemFontSize.DisplayMember = "value";
            comItemFontSize.ValueMember = "key";
            // Spacing between items, 1 to 6. The category spacing list further down starts at 0,
            // so a spacing of 0 can be chosen for categories but not for items.
            List<DictionaryEntry> ListItemSpace = new List<DictionaryEntry>();
            ListItemSpace.Add(new DictionaryEntry("1", "1"));
            ListItemSpace.Add(new DictionaryEntry("2", "2"));
            ListItemSpace.Add(new DictionaryEntry("3", "3"));
            ListItemSpace.Add(new DictionaryEntry("4", "4"));
            ListItemSpace.Add(new DictionaryEntry("5", "5"));
            ListItemSpace.Add(new DictionaryEntry("6", "6"));
            comItemSpace.DataSource = ListItemSpace;
            comItemSpace.DisplayMember = "value";
            comItemSpace.ValueMember = "key";

            // Category-area column counts, 2 to 12.
            List<DictionaryEntry> ListCateColNum3 = new List<DictionaryEntry>();
            ListCateColNum3.Add(new DictionaryEntry("2", "2"));
            ListCateColNum3.Add(new DictionaryEntry("3", "3"));
            ListCateColNum3.Add(new DictionaryEntry("4", "4"));
            ListCateColNum3.Add(new DictionaryEntry("5", "5"));
            ListCateColNum3.Add(new DictionaryEntry("6", "6"));
            ListCateColNum3.Add(new DictionaryEntry("7", "7"));
            ListCateColNum3.Add(new DictionaryEntry("8", "8"));
            ListCateColNum3.Add(new DictionaryEntry("9", "9"));
            ListCateColNum3.Add(new DictionaryEntry("10", "10"));
            ListCateColNum3.Add(new DictionaryEntry("11", "11"));
            ListCateColNum3.Add(new DictionaryEntry("12", "12"));
            comCateColCount.DataSource = ListCateColNum3;
            comCateColCount.DisplayMember = "value";
            comCateColCount.ValueMember = "key";
            // Category font sizes 4 to 24. The grid font combo takes its entries from this list
            // through DeepClone below.
            List<DictionaryEntry> ListCateFontList = new List<DictionaryEntry>();
            ListCateFontList.Add(new DictionaryEntry("4", "4"));
            ListCateFontList.Add(new DictionaryEntry("5", "5"));
            ListCateFontList.Add(new DictionaryEntry("6", "6"));
            ListCateFontList.Add(new DictionaryEntry("7", "7"));
            ListCateFontList.Add(new DictionaryEntry("8", "8"));
            ListCateFontList.Add(new DictionaryEntry("9", "9"));
            ListCateFontList.Add(new DictionaryEntry("10", "10"));
            ListCateFontList.Add(new DictionaryEntry("11", "11"));
            ListCateFontList.Add(new DictionaryEntry("12", "12"));
            ListCateFontList.Add(new DictionaryEntry("13", "13"));
            ListCateFontList.Add(new DictionaryEntry("14", "14"));
            ListCateFontList.Add(new DictionaryEntry("15", "15"));
            ListCateFontList.Add(new DictionaryEntry("16", "16"));
            ListCateFontList.Add(new DictionaryEntry("17", "17"));
            ListCateFontList.Add(new DictionaryEntry("18", "18"));
            ListCateFontList.Add(new DictionaryEntry("19", "19"));
            ListCateFontList.Add(new DictionaryEntry("20", "20"));
            ListCateFontList.Add(new DictionaryEntry("21", "21"));
            ListCateFontList.Add(new DictionaryEntry("22", "22"));
            ListCateFontList.Add(new DictionaryEntry("23", "23"));
            ListCateFontList.Add(new DictionaryEntry("24", "24"));
            comCateFontSize.DataSource = ListCateFontList;
            comCateFontSize.DisplayMember = "value";
            comCateFontSize.ValueMember = "key";
            // Button font sizes 9 to 24. The range starts higher than the other font lists.
            List<DictionaryEntry> ListBtnFontList = new List<DictionaryEntry>();
            ListBtnFontList.Add(new DictionaryEntry("9", "9"));
            ListBtnFontList.Add(new DictionaryEntry("10", "10"));
            ListBtnFontList.Add(new DictionaryEntry("11", "11"));
            ListBtnFontList.Add(new DictionaryEntry("12", "12"));
            ListBtnFontList.Add(new DictionaryEntry("13", "13"));
            ListBtnFontList.Add(new DictionaryEntry("14", "14"));
            ListBtnFontList.Add(new DictionaryEntry("15", "15"));
            ListBtnFontList.Add(new DictionaryEntry("16", "16"));
            ListBtnFontList.Add(new DictionaryEntry("17", "17"));
            ListBtnFontList.Add(new DictionaryEntry("18", "18"));
            ListBtnFontList.Add(new DictionaryEntry("19", "19"));
            ListBtnFontList.Add(new DictionaryEntry("20", "20"));
            ListBtnFontList.Add(new DictionaryEntry("21", "21"));
            ListBtnFontList.Add(new DictionaryEntry("22", "22"));
            ListBtnFontList.Add(new DictionaryEntry("23", "23"));
            ListBtnFontList.Add(new DictionaryEntry("24", "24"));
            comBtnFontSize.DataSource = ListBtnFontList;
            comBtnFontSize.DisplayMember = "value";
            comBtnFontSize.ValueMember = "key";

            // The grid font combo is bound to the list DeepClone builds from ListCateFontList, not
            // to ListCateFontList itself. Two combo boxes bound to the same list object in one
            // BindingContext share a CurrencyManager, so picking a grid font size would also move
            // the category font size.
            List<DictionaryEntry> ListGridFontList = ObjClone<List<DictionaryEntry>>.DeepClone(ListCateFontList);
            cbbGridFontSize.DataSource = ListGridFontList;
            cbbGridFontSize.DisplayMember = "value";
            cbbGridFontSize.ValueMember = "key";
            // Grid row heights in uneven steps: 40, 42, 45, 48, 50, 52, 55, 58, 60. A saved
            // GridHeight such as 44 matches no key.
            List<DictionaryEntry> ListGridHeightList = new List<DictionaryEntry>();
            ListGridHeightList.Add(new DictionaryEntry("40", "40"));
            ListGridHeightList.Add(new DictionaryEntry("42", "42"));
            ListGridHeightList.Add(new DictionaryEntry("45", "45"));
            ListGridHeightList.Add(new DictionaryEntry("48", "48"));
            ListGridHeightList.Add(new DictionaryEntry("50", "50"));
            ListGridHeightList.Add(new DictionaryEntry("52", "52"));
            ListGridHeightList.Add(new DictionaryEntry("55", "55"));
            ListGridHeightList.Add(new DictionaryEntry("58", "58"));
            ListGridHeightList.Add(new DictionaryEntry("60", "60"));
            cbbGridHeight.DataSource = ListGridHeightList;
            cbbGridHeight.DisplayMember = "value";
            cbbGridHeight.ValueMember = "key";

            // Category spacing 0 to 6.
            List<DictionaryEntry> ListCateItemSpace = new List<DictionaryEntry>();
            ListCateItemSpace.Add(new DictionaryEntry("0", "0"));
            ListCateItemSpace.Add(new DictionaryEntry("1", "1"));
            ListCateItemSpace.Add(new DictionaryEntry("2", "2"));
            ListCateItemSpace.Add(new DictionaryEntry("3", "3"));
            ListCateItemSpace.Add(new DictionaryEntry("4", "4"));
            ListCateItemSpace.Add(new DictionaryEntry("5", "5"));
            ListCateItemSpace.Add(new DictionaryEntry("6", "6"));
            comCateSpace.DataSource = ListCateItemSpace;
            comCateSpace.DisplayMember = "value";
            comCateSpace.ValueMember = "key";

            // Button heights 48 to 60 in steps of 1.
            List<DictionaryEntry> ListBtnHeightList = new List<DictionaryEntry>();
            ListBtnHeightList.Add(new DictionaryEntry("48", "48"));
            ListBtnHeightList.Add(new DictionaryEntry("49", "49"));
            ListBtnHeightList.Add(new DictionaryEntry("50", "50"));
            ListBtnHeightList.Add(new DictionaryEntry("51", "51"));
            ListBtnHeightList.Add(new DictionaryEntry("52", "52"));
            ListBtnHeightList.Add(new DictionaryEntry("53", "53"));
            ListBtnHeightList.Add(new DictionaryEntry("54", "54"));
            ListBtnHeightList.Add(new DictionaryEntry("55", "55"));
            ListBtnHeightList.Add(new DictionaryEntry("56", "56"));
            ListBtnHeightList.Add(new DictionaryEntry("57", "57"));
            ListBtnHeightList.Add(new DictionaryEntry("58", "58"));
            ListBtnHeightList.Add(new DictionaryEntry("59", "59"));
            ListBtnHeightList.Add(new DictionaryEntry("60", "60"));
            comBtnHeight.DataSource = ListBtnHeightList;
            comBtnHeight.DisplayMember = "value";
            comBtnHeight.ValueMember = "key";
           
            // Size type heights 50 to 100 in steps of 5, eleven entries.
            List<DictionaryEntry> ListSizeTypeHeightList = new List<DictionaryEntry>();
            ListSizeTypeHeightList.Add(new DictionaryEntry("50", "50"));
            ListSizeTypeHeightList.Add(new DictionaryEntry("55", "55"));
            ListSizeTypeHeightList.Add(new DictionaryEntry("60", "60"));
            ListSizeTypeHeightList.Add(new DictionaryEntry("65", "65"));
            ListSizeTypeHeightList.Add(new DictionaryEntry("70", "70"));
            ListSizeTypeHeightList.Add(new DictionaryEntry("75", "75"));
            ListSizeTypeHeightList.Add(new DictionaryEntry("80", "80"));
            ListSizeTypeHeightList.Add(new DictionaryEntry("85", "85"));
            ListSizeTypeHeightList.Add(new DictionaryEntry("90", "90"));
            ListSizeTypeHeightList.Add(new DictionaryEntry("95", "95"));
            ListSizeTypeHeightList.Add(new DictionaryEntry("100", "100"));
            comSizeTypeHeight.DataSource = ListSizeTypeHeightList;
            comSizeTypeHeight.DisplayMember = "value";
            comSizeTypeHeight.ValueMember = "key";

            //商品名称长度
            List<DictionaryEntry> ListCateFontLengthList = new List<DictionaryEntry>();
            // Name length choices 3 to 15.
            ListCateFontLengthList.Add(new DictionaryEntry("3", "3"));
            ListCateFontLengthList.Add(new DictionaryEntry("4", "4"));
            ListCateFontLengthList.Add(new DictionaryEntry("5", "5"));
            ListCateFontLengthList.Add(new DictionaryEntry("6", "6"));
            ListCateFontLengthList.Add(new DictionaryEntry("7", "7"));
            ListCateFontLengthList.Add(new DictionaryEntry("8", "8"));
            ListCateFontLengthList.Add(new DictionaryEntry("9", "9"));
            ListCateFontLengthList.Add(new DictionaryEntry("10", "10"));
            ListCateFontLengthList.Add(new DictionaryEntry("11", "11"));
            ListCateFontLengthList.Add(new DictionaryEntry("12", "12"));
            ListCateFontLengthList.Add(new DictionaryEntry("13", "13"));
            ListCateFontLengthList.Add(new DictionaryEntry("14", "14"));
            ListCateFontLengthList.Add(new DictionaryEntry("15", "15"));
            cbxCateFontLength.DataSource = ListCateFontLengthList;
            cbxCateFontLength.DisplayMember = "value";
            cbxCateFontLength.ValueMember = "key";
            // Index 1 is the second entry, key "4". This default stays only when no INI data
            // exists, because CateFontLength replaces it in the INI block below.
            cbxCateFontLength.SelectedIndex = 1;


            //购物车字体大小
            List<DictionaryEntry> ListShoppingCartFontSizeList = new List<DictionaryEntry>();
            // Shopping cart font sizes 12 to 25.
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("12", "12"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("13", "13"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("14", "14"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("15", "15"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("16", "16"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("17", "17"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("18", "18"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("19", "19"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("20", "20"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("21", "21"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("22", "22"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("23", "23"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("24", "24"));
            ListShoppingCartFontSizeList.Add(new DictionaryEntry("25", "25"));
            comShoppingCartFontSize.DataSource = ListShoppingCartFontSizeList;
            comShoppingCartFontSize.DisplayMember = "value";
            comShoppingCartFontSize.ValueMember = "key";
            // Index 0 selects "12". The INI block below replaces it with the saved
            // ShoppingCartFontSize when INI data exists.
            comShoppingCartFontSize.SelectedIndex = 0;

            // INI data can be null, so every read of SysINIData here is guarded.
            if (SysConfig.GetInstance().SysINIData != null)
                txtShoppingHeight.Text = (SysConfig.GetInstance().SysINIData.ShoppingHeight).ToString();


            // Merge modes keyed "0", "1" and "2". The key is what gets compared with the saved
            // MergeItem value.
            List<DictionaryEntry> ListMergeItem = new List<DictionaryEntry>();
            ListMergeItem.Add(new DictionaryEntry { Key = "0", Value = "不合并" });
            ListMergeItem.Add(new DictionaryEntry { Key = "1", Value = "隔行不合并" });
            ListMergeItem.Add(new DictionaryEntry { Key = "2", Value = "相同合并" });
            cbbMergeItem.DataSource = ListMergeItem;
            cbbMergeItem.DisplayMember = "value";
            cbbMergeItem.ValueMember = "key";
            // Index 2 makes key "2", merge identical items, the default until the INI value is
            // applied.
            cbbMergeItem.SelectedIndex = 2;

            // Only one merge type exists, key "0", so index 0 is the only possible selection.
            List<DictionaryEntry> ListMergeItemType = new List<DictionaryEntry>();
            ListMergeItemType.Add(new DictionaryEntry { Key = "0", Value = "普通商品累加" });
            cbbMergeItemType.DataSource = ListMergeItemType;
            cbbMergeItemType.DisplayMember = "value";
            cbbMergeItemType.ValueMember = "key";
            cbbMergeItemType.SelectedIndex = 0;


            // Key "0" is descending and key "1" ascending. The Value and Key setters are written
            // in the other order here, but the pairs are the same as in the lists above.
            List<DictionaryEntry> lstItemSortList = new List<DictionaryEntry>();
            lstItemSortList.Add(new DictionaryEntry { Value = "降序", Key = "0" });
            lstItemSortList.Add(new DictionaryEntry { Value = "升序", Key = "1" });

            cbGridItemSort.DataSource = lstItemSortList;
            cbGridItemSort.DisplayMember = "value";
            cbGridItemSort.ValueMember = "key";
            // Descending, key "0", is the default until a saved GridItemSort is applied.
            cbGridItemSort.SelectedIndex = 0;
            // Equals is called on TradeType itself, so TradeType must not be null here. Only trade
            // type "1" shows the retail fresh check box; any other value hides it.
            if (SysConfig.GetInstance().G_StoreInfo.TradeType.Equals("1"))
            {
                cbRetailFresh.Visible = true;
            }
            else
            {
                cbRetailFresh.Visible = false;
            }

            //销售界面XX行数/列数
            List<DictionaryEntry> XxRowNuDicList = new List<DictionaryEntry>();
             // Row counts 2 to 10 for the sales screen table.
             XxRowNuDicList.Add(new DictionaryEntry("2", "2"));
             XxRowNuDicList.Add(new DictionaryEntry("3", "3"));
             XxRowNuDicList.Add(new DictionaryEntry("4", "4"));
             XxRowNuDicList.Add(new DictionaryEntry("5", "5"));
             XxRowNuDicList.Add(new DictionaryEntry("6", "6"));
             XxRowNuDicList.Add(new DictionaryEntry("7", "7"));
             XxRowNuDicList.Add(new DictionaryEntry("8", "8"));
             XxRowNuDicList.Add(new DictionaryEntry("9", "9"));
             XxRowNuDicList.Add(new DictionaryEntry("10", "10"));
             comXxRowNum1.DataSource = XxRowNuDicList;
             comXxRowNum1.DisplayMember = "value";
             comXxRowNum1.ValueMember = "key";

             // Column counts 2 to 10 for the same table, in a list of their own so rows and
             // columns are selected independently.
             List<DictionaryEntry> XxColumnNumberList = new List<DictionaryEntry>();
             XxColumnNumberList.Add(new DictionaryEntry("2", "2"));
             XxColumnNumberList.Add(new DictionaryEntry("3", "3"));
             XxColumnNumberList.Add(new DictionaryEntry("4", "4"));
             XxColumnNumberList.Add(new DictionaryEntry("5", "5"));
             XxColumnNumberList.Add(new DictionaryEntry("6", "6"));
             XxColumnNumberList.Add(new DictionaryEntry("7", "7"));
             XxColumnNumberList.Add(new DictionaryEntry("8", "8"));
             XxColumnNumberList.Add(new DictionaryEntry("9", "9"));
             XxColumnNumberList.Add(new DictionaryEntry("10", "10"));
             comXxColumnNum1.DataSource = XxColumnNumberList;
             comXxColumnNum1.DisplayMember = "value";
             comXxColumnNum1.ValueMember = "key";

            //字体类型
            List<DictionaryEntry> fontTypeList = new List<DictionaryEntry>();
            //获取系统字体名称集合
            using (System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection())
            {
                //循环字体名称
                foreach (FontFamily ff in ifc.Families)
                {
                    // Each installed font family name is both key and value, so the list holds
                    // exactly the fonts on this machine.
                    fontTypeList.Add(new DictionaryEntry(ff.Name, ff.Name));//将获取到的字体字符串添加如集合
                }
            }
            cbBoxUIFontType.DataSource = fontTypeList;
            // Display and value members are swapped here compared with the other combos. Because
            // key and value are the same name, the shown text and SelectedValue still match.
            cbBoxUIFontType.DisplayMember = "key";
            cbBoxUIFontType.ValueMember = "value";

            //此函数为界面原性质的基础参数的返回，值为空这返回用户选择，否则返回用户上一次的选择
            g_UISettingMaster = UISettingBLL.GetInstance().GetUIParamSetting();
            // With no saved master settings, the layout combos keep the selection that binding
            // gave them, and none of the check boxes below are changed.
            if (g_UISettingMaster != null)
            {
                //类目区域
                comCateColCount.SelectedValue = g_UISettingMaster.UICateColumnCount.ToString();
                // Each number is turned into a string so it equals a string key. For example, a
                // UICateFontSize of 12 becomes "12", which selects the entry with key "12";
                // assigning the int 12 itself would not equal the key "12".
                comCateFontSize.SelectedValue = g_UISettingMaster.UICateFontSize.ToString();
                comCateSpace.SelectedValue = g_UISettingMaster.UICateSpace.ToString();
                // Check boxes take the saved booleans directly, with no list to match.
                chkCateIncludeItem.Checked = g_UISettingMaster.UICateIncludeItem;
                chkShowItemImg.Checked = g_UISettingMaster.UIShowItemImage;
                //商品区域
                comItemColNum.SelectedValue = g_UISettingMaster.UIItemColumnCount.ToString();
                // Item area values follow the same ToString matching as the category area above.
                comItemFontSize.SelectedValue = g_UISettingMaster.UIItemFontSize.ToString();
                comItemRowNum.SelectedValue = g_UISettingMaster.UIItemRowCount.ToString();
                comItemSpace.SelectedValue = g_UISettingMaster.UIItemSpace.ToString();
                comItemQty.SelectedValue = g_UISettingMaster.UIItemQty.ToString();
                //表格区域
                chkShowChild.Checked = g_UISettingMaster.UICateShowChild;
                // ShownJin sits with the grid area settings and is a plain boolean.
                chkShownJin.Checked = g_UISettingMaster.ShownJin;
                //右下区域
                chkShowWinTask.Checked = g_UISettingMaster.UIShowWinTask;
                //首次进入检测值是否改变，
                ckbIsNormalOrWhole.CheckedChanged -= ckbIsNormalOrWhole_CheckedChanged;
                // While the handler is detached, setting Checked from storage does not run
                // ckbIsNormalOrWhole_CheckedChanged, so loading the form does not act like a user
                // click.
                ckbIsNormalOrWhole.Checked = g_UISettingMaster.IsNormalOrWhole;
                // This check box is set inside the detached window, but only ckbIsNormalOrWhole's
                // handler was removed, so this assignment is not affected by that.
                chkshowCustomerPanel.Checked = g_UISettingMaster.ShowCustomerPanel;
                // Reattaching the handler here means later user clicks on ckbIsNormalOrWhole reach
                // it again.
                ckbIsNormalOrWhole.CheckedChanged += ckbIsNormalOrWhole_CheckedChanged;
                chkShowCateInTwoRows.Checked = g_UISettingMaster.UIShowCateInTwoRows;
                // Grid font size matches against the cloned list, so it does not disturb the
                // category font selection set above.
                cbbGridFontSize.SelectedValue = g_UISettingMaster.GridFontSize.ToString();
                cbbGridHeight.SelectedValue = g_UISettingMaster.GridHeight.ToString();
                comBtnFontSize.SelectedValue = g_UISettingMaster.BtnFontSize.ToString();
                comBtnHeight.SelectedValue = g_UISettingMaster.BtnHeight.ToString();
                comSizeTypeHeight.SelectedValue = g_UISettingMaster.SizeTypeHeight.ToString();
                // Text boxes just show the stored numbers as text, with no list limiting the
                // range.
                txtShoppingCartWidth.Text = g_UISettingMaster.ShoppingCartWidth.ToString();
                txtsalesRowItemNameLength.Text = g_UISettingMaster.UcSalesRowItemNameLength.ToString();
                CkbHideUnit.Checked = g_UISettingMaster.HideUnitName;
                // Only a DownJzImg of exactly 1 checks the box; 0 or any other number leaves it
                // unchecked.
                chkLsDownImg.Checked = g_UISettingMaster.DownJzImg == 1 ? true : false;
                ckbDisplayOrgPrice.Checked = g_UISettingMaster.IsNoDisplayOrgPrice;
                // InitPicStyle runs only when saved master settings exist, after the values above
                // are applied.
                InitPicStyle();

                // GridItemSort is assigned as it is, without ToString, so it selects an entry only
                // when it equals one of the string keys "0" or "1".
                cbGridItemSort.SelectedValue = g_UISettingMaster.GridItemSort;

                // Sales screen table rows and columns use the same ToString matching, against keys
                // 2 to 10.
                comXxRowNum1.SelectedValue = g_UISettingMaster.UIXxTabelRowCount.ToString();
                comXxColumnNum1.SelectedValue = g_UISettingMaster.UIXxTabelColumnCount.ToString();
            }
            // Settings read from INI data are applied after the master settings, and they override
            // the defaults chosen earlier for merge mode, name length and shopping cart font size.
            if (SysConfig.GetInstance().SysINIData != null)
            {
                // The no-code display flag is read from SysConfig itself, while the rest of this
                // block reads from SysINIData.
                chkDisplayNoCode.Checked = SysConfig.GetInstance().OpenDisplayNoCode;
                // MergeItem must be one of the keys "0", "1" or "2" to select an entry; otherwise
                // it does not select the default set at index 2.
                cbbMergeItem.SelectedValue = SysConfig.GetInstance().SysINIData.MergeItem;
                chkKeyBoard.Checked = SysConfig.GetInstance().SysINIData.KeyBoard;
                chkShowItemCode.Checked = SysConfig.GetInstance().SysINIData.ShowItemCode;
                chkShowItemSelf.Checked = SysConfig.GetInstance().SysINIData.ShowItemSelfNum;
                chkShowVipPrice.Checked = SysConfig.GetInstance().SysINIData.ShowVipPrice;
                chkOrder.Checked = SysConfig.GetInstance().SysINIData.IsOrder;
                // Text flags count as on only when they equal exactly "1"; "0", an empty string or
                // null all leave the box unchecked.
                chkOpenRCNoGuding1.Checked = (SysConfig.GetInstance().SysINIData.OpenRCNoGuding == "1" ? true : false);
                chkWGZLNoShowAmt.Checked = SysConfig.GetInstance().SysINIData.IsWGZLNoShowAmt;
                chkWGZLNoShowSalesNo.Checked = SysConfig.GetInstance().SysINIData.IsWGZLNoShowSalesNo;
                chkWGShowZL.Checked = SysConfig.GetInstance().SysINIData.IsWGShowZL;
                chbPayBackground.Checked = SysConfig.GetInstance().SysINIData.IsShowPayBackground;
                chkShownAbnormal.Checked = SysConfig.GetInstance().SysINIData.ShowAbnormal;
                chkWGShowZLNoClose.Checked = SysConfig.GetInstance().SysINIData.WGShowZLNoClose;
                chkKjGsl.Checked = SysConfig.GetInstance().SysINIData.KjGsl;
                chkPay.Checked = SysConfig.GetInstance().SysINIData.IsPay;
                chkHideOrder.Checked = SysConfig.GetInstance().SysINIData.IsHideOrder;
                // The retail fresh handler is detached so that loading IsRetailFresh does not run
                // cbRetailFreshCheckedChanged.
                cbRetailFresh.CheckedChanged -= cbRetailFreshCheckedChanged;
                cbRetailFresh.Checked = SysConfig.GetInstance().SysINIData.IsRetailFresh;
                // Reattached right after the load, so user changes reach the handler again.
                cbRetailFresh.CheckedChanged += cbRetailFreshCheckedChanged;
                // HideGridDisCount follows the same exact "1" rule as the other text flags.
                chkHideGridDisCount.Checked = (SysConfig.GetInstance().SysINIData.HideGridDisCount == "1" ? true : false);
                // Replaces the default index 1 when the saved name length matches a key from 3 to
                // 15.
                cbxCateFontLength.SelectedValue = SysConfig.GetInstance().SysINIData.CateFontLength;
                // Replaces the default index 0 when the saved cart font size matches a key from 12
                // to 25.
                comShoppingCartFontSize.SelectedValue = SysConfig.GetInstance().SysINIData.ShoppingCartFontSize;
                // Both shopping height text boxes show the same stored height.
                txtShoppingHeight.Text = (SysConfig.GetInstance().SysINIData.ShoppingHeight).ToString();
                txtShoppingHeight1.Text = (SysConfig.GetInstance().SysINIData.ShoppingHeight).ToString();

                // Both logo path text boxes show the same stored main logo path.
                txtLogoFilePath.Text = SysConfig.GetInstance().SysINIData.MainLogoFilePath;
                txtLogoFilePath1.Text = SysConfig.GetInstance().SysINIData.MainLogoFilePath;
                // The upper screen, auto login and clothing load flags all use the exact "1" rule.
                chkUpScreenMain.Checked =  SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain == "1" ? true : false;

                chkAutoLogin.Checked = SysConfig.GetInstance().SysINIData.IsOpenAutoLogin == "1" ? true : false;

                chkIsClothingLoadMsMain.Checked = SysConfig.GetInstance().SysINIData.IsClothingLoadMsMain == "1" ? true : false;
                // The font name comes from the second INI data object, SysINITwoData. An empty or
                // null name falls back to "Microsoft JhengHei", which selects an entry only when
                // that family is in the installed font list built above.
                cbBoxUIFontType.SelectedValue = string.IsNullOrEmpty(SysConfig.GetInstance().SysINITwoData.LSUIFontSet) ? "Microsoft JhengHei" : SysConfig.GetInstance().SysINITwoData.LSUIFontSet;
            }

            // The save button gets the shared basic image from SysConfig, stretched to fill the
            // button, with no flat border drawn.
            btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            btnSave.FlatAppearance.BorderSize = 0;
            btnSave.BackgroundImage = SysConfig.GetInstance().BtnBasicImg;
        }

        #endregion

    }
}

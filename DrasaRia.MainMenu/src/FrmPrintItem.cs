/*
 * Holds the state of a partial Windows Forms form derived from BaseForm. It declares public fields
 * and list properties that outside code can read or set, private lists of item and category
 * records, and the controls the form lays out, among them data grids, a pager, a tree view and a
 * tab control. Five read-only properties fetch label names from the SysConfig singleton on every
 * read instead of storing them. A kernel32 import makes the Win32 working-set call available to
 * the class. Reference fields and auto-properties without initializers start as null, so any
 * reader must run after they are assigned.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia;
    using DrasaRia.API;
    using DrasaRia.Common;
    using DrasaRia.CommonTool;
    using DrasaRia.Device;
    using DrasaRia.ItemManage;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.ManageUI;
    using DrasaRia.StockManage;
    using DrasaRia.StockManage.Entity;
    using DrasaRia.StockManageUI;
    using DrasaRia.SysManage.Entity;
    using DrasaRia.TControl;
    using DrasaRia.TData;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Printing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;
    using TextBoxWatermark;

    public partial class FrmPrintItem : BaseForm
    {
        /// <summary>
        /// Public and uninitialized, so it stays null until a caller or the form assigns a
        /// dictionary; lookups before that would throw.
        /// </summary>
        public Dictionary<string, string> curDictMapSelfDefine;
        /// <summary>
        /// Reflection metadata for a type, kept beside the matching property array below; both are
        /// public and start null, so code that walks propertyInfos needs them set together first.
        /// </summary>
        public Type mapType;
        public PropertyInfo[] propertyInfos;
        /// <summary>
        /// Public counter that starts at 0 when nothing assigns it.
        /// </summary>
        public int printNumber;
        public bool isColor;
        /// <summary>
        /// Starts false, as a bool field with no initializer.
        /// </summary>
        private bool KeywordStatus;
        /// <summary>
        /// Null until a keyboard form instance is created and assigned.
        /// </summary>
        private FrmKeyboard frmKeyborad;
        private TableLayoutPanel tabPanelRightContent;
        private TableLayoutPanel tabPanelRightContentKeyboard;
        private TablePanelEx tabPanelTopMenu;
        private TablePanelEx tabPanelSecondMenu;
        /// <summary>
        /// Fully qualified because both System.Threading and System.Windows.Forms are imported and
        /// each defines a Timer, so the short name would not compile. The Forms timer raises its
        /// ticks on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer formTimer;
        private UISettingMaster g_UISettingMaster;
        /// <summary>
        /// Explicitly starts false; a bool field would default to false anyway.
        /// </summary>
        private bool isTagLablePrint = false;
        /// <summary>
        /// These three page counts start at 0 until assigned.
        /// </summary>
        private int nRightTTLPage;
        private int nCatTTLPage;
        private int nCatSecondTTLPage;
        /// <summary>
        /// Public integer that starts at 0 when nothing assigns it.
        /// </summary>
        public int weightNumber;
        /// <summary>
        /// The one flag here that defaults to true, so unless a caller clears it the form starts
        /// with it on.
        /// </summary>
        public bool IsOpenPrint = true;
        /// <summary>
        /// Container for designer-created components; it starts null and is only non-null once
        /// components are added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TDataGridView dataGridView1;
        private PagerControl pagerControl1;
        private BindingSource itemMasterBindingSource;
        private TreeView treeView1;
        private Panel panel3;
        private Panel panel4;
        private TButton tBtnImport;
        private CheckBox chkChoice;
        private TableLayoutPanel tableLayoutPanel1;
        private TDataGridView dgvSelectItem;
        private TButton btnempty;
        private TButton btnNewItem;
        private TButton btnPromH;
        private Label label15;
        private TEscButton btnClose;
        private Panel panel5;
        private Panel panel1;
        private ComboBox cmbOpenter;
        private Panel panelHeader;
        private CheckBox chkself;
        private CheckBox chbadd;
        private Label label1;
        private CheckBox chkKG;
        private RadioButton rdoLabel;
        private RadioButton rdoTag;
        private TButton btnSearch;
        private WatermarkTextBox txtSeach;
        private TextBox txtNuber;
        private Label lblText2;
        private CheckBox chkfocus;
        private TButton btnInvoices;
        private TextBox txtPrintCompany;
        private Label lblPrintCompany;
        private TButton btnHW;
        private TButton btnBQPrint;
        private TButton btnImprot;
        private ComboBox cbbPrintPriceFormat;
        private Label label6;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel2;
        private TDataGridView dgvPatching;
        private Panel panel6;
        private TButton btnPatching;
        private TButton btnSelectPatching;
        private Label label5;
        private Label label4;
        private DateTimePicker dtpEndTime;
        private DateTimePicker dtpStartTime;
        private BindingSource returnPrintItemMasterBindingSource;
        private RadioButton rdoYes;
        private RadioButton rdoNo;
        private Panel panel7;
        private CheckBox chkBuDa;
        private CheckBox chkYunBQPrintInput;
        private PictureBox picTextBox;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel8;
        private Label label7;
        private Label label8;
        private ComboBox cbBoxDefaultTemplate;
        private Label lblVersion;
        private CheckBox chkItemEdit;
        private TButton btnExportItem;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbOrder;
        private CheckBox chkStockSetPrintNum;
        private CheckBox chkQty;
        private TextBox txtInitRowNo;
        private Label label9;
        private CheckBox chkIsMultiPackage;
        private TButton btnConfigure;
        private CheckBox chkLabelNoClear;
        /// <summary>
        /// Public auto-properties with public setters let a caller hand lists to the form directly.
        /// None has an initializer, so each is null until set, and code must check for null or
        /// assign a list before enumerating it.
        /// </summary>
        public List<recordAllocatingDetail> posStockflowdetailList { get; set; }
        private List<ReturnPrintItemMaster> lstItemMaster { get; set; }
        public List<ItemMaster> ListItem { get; set; }
        public List<ItemMaster> SelectBDListItem { get; set; }
        private ItemMaster SelectdItemMaster { get; set; }
        /// <summary>
        /// Holds items in a BindingCollection rather than a plain list, so a grid bound to it can
        /// see the collection through the binding interfaces that type supplies.
        /// </summary>
        private BindingCollection<ItemMaster> ItemList { get; set; }
        private List<ItemMaster> RightItemList { get; set; }
        private List<ItemMaster> AllItemList { get; set; }
        private SalesDetailMaster objDetail { get; set; }
        public ItemMaster _masterObj { get; set; }
        private List<CategoryMaster> CatItemList { get; set; }
        private List<CategoryMaster> CatSecondList { get; set; }
        public List<ItemMaster> ListItemCP { get; set; }
        /// <summary>
        /// Each read goes through SysConfig.GetInstance().SysINITwoData, so a changed configuration
        /// value shows up on the next read without the form refreshing anything. The four numbered
        /// properties below follow the same pattern, each returning its own field.
        /// </summary>
        private string ItemLabelCustomName
        {
            get
            {
                return SysConfig.GetInstance().SysINITwoData.ItemLabelCustomName;
            }
        }
        private string ItemLabelCustom1Name
        {
            get
            {
                return SysConfig.GetInstance().SysINITwoData.ItemLabelCustom1Name;
            }
        }
        private string ItemLabelCustom2Name
        {
            get
            {
                return SysConfig.GetInstance().SysINITwoData.ItemLabelCustom2Name;
            }
        }
        private string ItemLabelCustom3Name
        {
            get
            {
                return SysConfig.GetInstance().SysINITwoData.ItemLabelCustom3Name;
            }
        }
        private string ItemLabelCustom4Name
        {
            get
            {
                return SysConfig.GetInstance().SysINITwoData.ItemLabelCustom4Name;
            }
        }
        /// <summary>
        /// Imports the Win32 SetProcessWorkingSetSize function, which sets the minimum and maximum
        /// working-set sizes of the given process handle; a false return means the call failed.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);
        /// <summary>
        /// These layout fields are declared after the import but are ordinary control fields like
        /// those above, null until assigned.
        /// </summary>
        private TableLayoutPanel TableForm;
        private TableLayoutPanel TableBody;
        public Panel pleftMenu;
        private TableLayoutPanel tRightMenu;
        private TableLayoutPanel tRightSecondMeun;
        private Button btnRightSecondCat;
        private Button btnLeftSecondCat;
        private TableLayoutPanel tRightTopMeun;
        private Button btnRightCat;
        private Button btnLeftCat;
        private Panel panelNoCode;
        private Panel panel15;
        private UCButton ucButton1;
        private PictureBox btnKeyboard;
        public WatermarkTextBox txtKeyword;
        private PictureBox picSKUbg;
        private UCOtherkeyboard ucOtherkeyboard1;
        private TDataGridView dgvSelectItemCP;
        /// <summary>
        /// A check-box column gives each grid row a true/false cell that the user can toggle.
        /// </summary>
        private DataGridViewCheckBoxColumn dgvChkBuDa;
        private TableLayoutPanel TableLeft;
        private Panel panel12;
        private Button btnPrint;
        private Panel panel9;
        private Label label11;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn storeIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn itemIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn SortNo;
        private DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn procStatusName;
        private DataGridViewTextBoxColumn FullName;
        private DataGridViewTextBoxColumn printTypeName;
        private DataGridViewTextBoxColumn printNum;
        private DataGridViewTextBoxColumn selfNumDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn VipPrice1;
        private DataGridViewTextBoxColumn specificationDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn componentDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn gradeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn plusMaterialDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn productionDate;
        private DataGridViewTextBoxColumn bqPrintedTime;
        private DataGridViewTextBoxColumn PromDiscPrice;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn printType;
        private DataGridViewTextBoxColumn Remark;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewLinkColumn dataGridViewLinkColumn1;
        private CheckBox chkDateNullNoPrint;
        private DataGridViewTextBoxColumn PrintCount;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn1;
        private DataGridViewLinkColumn operation;
        private DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn vipPrice1DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn cateNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn N;
        private TButton BtnOther;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn LineNo;
        private DataGridViewButtonColumn Print;
        private DataGridViewTextBoxColumn PrintCount2;
        private DataGridViewTextBoxColumn SpuCode;
        private DataGridViewTextBoxColumn itemCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn SelfNum;
        private DataGridViewTextBoxColumn shortNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn CateName;
        private DataGridViewTextBoxColumn specificationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vipPrice1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn purchasePriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn brandIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isDiscountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn itemTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn packFactorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isPointDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pointValueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Qty;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn component;
        private DataGridViewTextBoxColumn grade;
        private DataGridViewTextBoxColumn plusMaterial;
        private DataGridViewTextBoxColumn VendorName;
        private DataGridViewTextBoxColumn VendorCode;
        private DataGridViewTextBoxColumn CustProductionDate;
        private DataGridViewTextBoxColumn ValidityDays;
        private DataGridViewTextBoxColumn userDefined1;
        private DataGridViewTextBoxColumn userDefined2;
        private DataGridViewTextBoxColumn userDefined3;
        private DataGridViewTextBoxColumn userDefined4;
        private DataGridViewTextBoxColumn userDefined5;
        private DataGridViewButtonColumn UProductionDate;
        private DataGridViewTextBoxColumn 无;
        /// <summary>
        /// A further check-box column for a grid; like every column field here, it holds nothing
        /// until assigned.
        /// </summary>
        private DataGridViewCheckBoxColumn dgvCheckBox;
        private Label lblItemTotal;
        private Label lblDisplayStock;
        private WatermarkTextBox txtText;
        private LinkLabel lnkShuaXin;
        private TabPage tabPage3;
    }
}

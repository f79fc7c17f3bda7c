/*
 * Holds the main form's shared state: the lists currently bound, the paging size, index and page
 * count for areas, categories, tables and items, the selection colours, the active mode and the
 * designer controls. The other methods work through these fields. SetPosBill sets JsMode and puts
 * either itemPanel or tablePanel into tableRightMenu. LoadItemList fills RightItemList. The bind
 * methods page their lists by LineNo using the size and index fields. Two helpers hide the search
 * keyboard and switch between the web panel and the right table area.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DrasaRia.ItemManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : BaseForm
    {
        #region 公用变量，属性定义
        /// <summary>
        /// In billing mode SetPosBill puts this panel into column 0, row 1 of tableRightMenu, the
        /// same cell itemPanel takes in retail mode.
        /// </summary>
        TableLayoutPanel tablePanel;
        /// <summary>
        /// BindRightItem writes into the first nRightItemPageSize controls by index, so this panel
        /// needs at least that many UCItem slots.
        /// </summary>
        TableLayoutPanel itemPanel;
        CustManageUI.AccessType _accessType;
        FrmUCAnchor FrmUcAnchor;//左上角进度条
        public bool isKey;
        public int count;
        private bool isChangeTable;
        private List<StoreTable> SelectTableList { get; set; }
        private List<ItemMaster> SelectCateItemList { get; set; }
        private List<ItemMaster> FirstSelectCateItemList { get; set; }
        private List<StoreTable> SearchSelectTableList { get; set; }
        private List<ItemMaster> SearchSelectCateItemList { get; set; }
        private List<StoreTable> RightTableList { get; set; }
        private List<StoreTable> lstSearchTable { get; set; }
        private string type { get; set; }
        private List<StoreArea> RightAreaList { get; set; }
        private List<CategoryMaster> RightCateList { get; set; }
        /// <summary>
        /// LoadItemList assigns a new list here and then points SearchSelectCateItemList at the
        /// same object, so both change together.
        /// </summary>
        private List<ItemMaster> RightItemList
        {
            get
            {
                // The item list is stored in the SysConfig singleton, so every form that reads
                // XxMainItemList sees the same list and a change here is seen there.
                return DrasaRia.SysConfig.GetInstance().XxMainItemList;
            }
            set
            {
                DrasaRia.SysConfig.GetInstance().XxMainItemList = value;
            }
        }
        private List<SalesDetailMaster> ShopSalesDetailList { get; set; }
        private UCHorizontalItem FristSelectAreaItem { get; set; }
        private List<AreaTableBillingP> areaTableList { get; set; }
        private TableLayoutPanel tableFirstTopMenu { get; set; } // 第一按钮商品类别
        private int nAreaPageIndex = 1;
        private int nAreaTTLPage;
        /// <summary>
        /// Default category page size; LoadItemCateList replaces it with UICateColumnCount when
        /// that is above 1, and BindCateMenu shows the paging arrows only when there are more
        /// categories than this.
        /// </summary>
        private int nCatePageSize = 6;
        private int nCatePageIndex = 1;
        private int nCateTTLPage;
        private int nRightPageSize = 35;
        private int nRightPageIndex = 1;
        private int nRightTTLPage;
        /// <summary>
        /// Items per page for BindRightItem; page 1 covers LineNo 1 to 35 and page 2 covers 36 to
        /// 70.
        /// </summary>
        private int nRightItemPageSize = 35;
        private int nRightItemPageIndex = 1;
        private int nRightItemTTLPage;
        public FrmKeyboard frmKeyborad { get; set; }
        public CustMaster SelectedCustomer { get; set; }
        public TableSalesHMaster tableSalesH { get; set; }
        public List<TableSalesDetailMaster> lstTableSalesDetail { get; set; }
        public SalesDetailMaster selectSalesDetail { get; set; }
        public APIChangeTable changeTable { get; set; }
        public APIMergerTable mergerTable { get; set; }
        private bool VerifyPayAmt { get; set; } = true;
        private string preSearchKeyword = string.Empty;
        private string strShoppId = string.Empty;
        public DrasaRia.CustManageUI.AccessType _AccessType { get { return _accessType; } set { _accessType = value; } }
        CommonCust comCust = new CommonCust();
        public TableTransferParam TableParam { get; set; }
        private string freeRemark { get; set; } = "";
        public TableSalesDetailMaster apiTableSalesDetail { get; set; }
        private bool IsBillOrder { get; set; }
        /// <summary>
        /// Imported from winmm.dll; it sends an MCI command string and returns 0 on success.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int mciSendString(String m_strCmd, String m_strReceive, int m_v1, int m_v2);
        /// <summary>
        /// BindRightItem and ucItem_Selected leave a slot untouched while its BackColor is this
        /// colour, so it is not reset to the normal background.
        /// </summary>
        private Color unSelectedColor = ColorTranslator.FromHtml("#bbbbbb");
        private Color openOrderColor = ColorTranslator.FromHtml("#ed713b");
        /// <summary>
        /// Starts in table-billing mode; SetPosBill sets it to "BtnPos" or "BtnBill", and
        /// BtnBillClick also treats "BtnBillPos" as a billing mode when checking the cart.
        /// </summary>
        private string JsMode { get; set; } = "BtnBill";
        private Color fontColor = Color.White;
        private Color unSelectedColor_bj = ColorTranslator.FromHtml("#f8f1e6");
        /// <summary>
        /// Background of the clicked product when UIShowItemImage is on; the other filled slots go
        /// back to unSelectedColor_bj.
        /// </summary>
        private Color selectedColor_bj = ColorTranslator.FromHtml("#e2eadb");
        /// <summary>
        /// Alpha 0 makes this fully transparent; when UIShowItemImage is off, ucItem_Selected skips
        /// slots in this colour.
        /// </summary>
        private Color unSelectedColor1 = Color.FromArgb(0, 255, 255, 255);
        private int[] ts = new int[2];
        private bool voiceStatus;
        private bool IsPlayOrderSuccess { get; set; }
        private UCXxTable curUCXxTable { get; set; }
        /// <summary>
        /// Created up front so SetPanelBeginToEnd can set its visibility before anything else
        /// assigns a panel.
        /// </summary>
        public Panel panelWebBrowser { get; set; } = new Panel();

        /// <summary>
        /// 收起查询小键盘
        /// </summary>
        private void HiddenFrmKeyword()
        {
            // Null means the keyboard has not been created yet. Hide keeps the instance, so the
            // same keyboard can be shown again later.
            if (frmKeyborad != null && frmKeyborad.Visible)
            {
                frmKeyborad.Hide();
            }
        }

        /// <summary>
        /// 设置图片与主页切换逻辑
        /// </summary>
        private void SetPanelBeginToEnd(bool webVisible, bool tabVisible)
        {
            // The two flags are set independently; BtnBillClick passes false and true to show the
            // table area and hide the web panel.
            this.panelWebBrowser.Visible = webVisible;
            this.tableRight.Visible = tabVisible;
        }
        #endregion

        #region 窗体控件
        private System.ComponentModel.IContainer components;
        public TableLayoutPanel tableLeft;
        private TableLayoutPanel tableRight;
        public TextBoxWatermark.WatermarkTextBox txtKeyWord;
        private UCMsCustomer UcCustomer;
        private TButton BtnPos;
        private TButton BtnBack;
        private TButton BtnOther;
        private TButton BtnHandover;
        private TButton BtnItem;
        private TButton BtnYuyue;
        private UCButton BtnTableAdd;
        private UCButton BtnRefresh;
        private Label lblTableCode;
        private Label lblTableSalesman;
        private Label lblTableAmt;
        private Label lblTableQty;
        private Label lblTableTimespent;
        private Label lblTableCreatedTime;
        private Label lblTableName;
        private TDataGridView dgvTableDetailInfo;
        private TButton BtnBill;
        private TButton BtnProgrammeRule;
        private Label lblPersonNum;
        private Label lblZeroTable;
        private Label label11;
        private Label lblOneTable;
        private Label label10;
        private Label label13;
        private Label lblTwoTalbe;
        private Label label15;
        private Label label16;
        private TableLayoutPanel tableRightMenu;
        private TableLayoutPanel tableFirstArea;
        private UCImgButton BtnFirstAreaLeft;
        private UCImgButton BtnFirstAreaRight;
        private Label lblAreaTooltip;
        private UCButton BtnClear;
        private TableLayoutPanel tableLayoutPanel3;
        private UCButton btnResetClock;
        private UCButton btnEndClock;
        private UCButton btnStartClock;
        private UCButton BtnPay;
        private TButton BtnClearTable;
        private TButton BtnMerger;
        private TButton BtnBillingP;
        private TButton BtnOrder;
        private TButton BtnHzTable;
        private Label lblTime;
        private Label lblDay;
        private UCButton btnZengsong;
        private Label lblRemark;
        private UCButton BtnAreaAdd;
        private TButton BtnSmcodeOrder;
        private LinkLabel lklSalesNo;
        #endregion
    }
}

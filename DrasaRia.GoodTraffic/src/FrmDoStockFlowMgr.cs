/*
 * Runs a Windows Forms screen for building a stock-in flow document from item codes typed or
 * scanned into txtCode, with the chosen items shown in the dgvItem grid. The first constructor
 * reads the system flags from the SysConfig singleton, and FrmDoStockFlowMgr_Shown reads several
 * of them again. The second constructor also marks the document as FlowType "2" and passes a list
 * of sales detail lines to GetOrderExent. search() tries three lookups in turn: a direct one-item
 * match, an API lookup, and then a picker dialog. Each hit is filtered by status and may be merged
 * into ItemCommealList, checked against cloud stock, and bound to the grid. Closing through
 * pictureBox3 offers to save only when ItemCommealList holds items and FlowType is not "2".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using System.Text;
using System.Runtime.InteropServices;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Threading;
using DrasaRia.ResultModel;
using System.Timers;
using DrasaRia.TLog;
using Newtonsoft.Json;
using DrasaRia.Report;
using DrasaRia.API;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 进货流水单
    /// </summary>
    public partial class FrmDoStockFlowMgr : BaseForm
    {
        #region 实体声明
        /// <summary>
        /// Entered items for the document. pictureBox3_Click checks its count to decide whether to
        /// offer a save, and search passes it to Add when merging of identical barcodes is checked.
        /// </summary>
        public List<ItemCommealMaster> ItemCommealList { get; set; }
        /// <summary>
        /// Both constructors assign a fresh instance here after InitializeComponent and BoundDate.
        /// </summary>
        public DoStockFlowMgrMaster doStockFlowMgrMaster { get; set; }
        private String olgRetailPrice = string.Empty;
        //重填零售价
        private String olgVipPrice = string.Empty;
        //重填VIP价格
        public string stockflowItemCode = "1";

        private string vendor = "";
        private string vendorName = "";
        private string remark = "";

        /// <summary>
        /// Row position in dgvItem whose ItemQty cell receives focus after a lookup. search resets
        /// it to -1 before each lookup, and while it stays negative the focus jump at the end of
        /// search is skipped.
        /// </summary>
        private int index = -1;
        /// <summary>
        /// "1" by default. The second constructor sets it to "2", which makes pictureBox3_Click
        /// close at once without offering to save.
        /// </summary>
        public string FlowType = "1";
        private List<VendorMaster> listOnit = new List<VendorMaster>();
        private List<VendorMaster> listNew = new List<VendorMaster>();
        private List<VendorMaster> lstVendor = new List<VendorMaster>();
        public string StrendorId;
        /// <summary>
        /// 进货供应商是否与商品资料供应商必须一致
        /// </summary>
        public bool IsStockflowDefaultVendor = false;
        /// <summary>
        /// 进货流水单自动获取商品资料中供应商
        /// </summary>
        public string defaultVendor = string.Empty;
        /// <summary>
        /// 单据编号
        /// </summary>
        public string stockFlowId = string.Empty;
        /// <summary>
        /// When true and SysConfig.IsNetworkOnline is true, search sends the ids of the found items
        /// to SelectYunStock before binding them.
        /// </summary>
        public bool IsShowStkQty = false;
        /// <summary>
        /// 当前选中的供应商
        /// </summary>
        public string currVendorId = string.Empty;
        DateTimePicker dtp = new DateTimePicker();
        /// <summary>
        /// 零售价关联参数
        /// </summary>
        private bool isRetailPriceP = false;
        /// <summary>
        /// VIP价关联参数
        /// </summary>
        private bool isVipPriceP = false;
        /// <summary>
        /// 是否批量保存
        /// </summary>
        public bool isBach = false;
        /// <summary>
        /// 定批发价开关
        /// </summary>
        public bool isDoRPriceRate = false;
        /// <summary>
        /// 使用采购转换单位
        /// </summary>
        public bool isopenPurStsUnit = false;
        /// <summary>
        /// 进货供应商与商品资料供应商必须一致
        /// </summary>
        public bool isOpenStockPurVendor = false;
        //拖动控件
        private Rectangle _Rectangle;
        #endregion
        private StringBuilder sb = new StringBuilder();
        ///存放失效的商品
        private StringBuilder Invalid = new StringBuilder();
        #region 变量声明
        /// <summary>
        /// Only the second constructor subscribes hid_DataReceived to this device object's
        /// DataReceived event.
        /// </summary>
        Hid hid = new Hid();
        /// <summary>
        /// 标识是否启动线程
        /// </summary>
        private bool Threadloop = true;
        /// <summary>
        /// 判断是否启用打印
        /// </summary>
        bool isprint;
        FrmWaiting frmWaitings = new FrmWaiting();
        /// <summary>
        /// 档案中打印排序号
        /// </summary>
        private int SortOrder_ = 0;
        /// <summary>
        /// 读取源字符串长度
        /// </summary>
        private const int ReadLength = 1024;
        /// <summary>
        /// 退货次数
        /// </summary>
        private int ReturnCounst = 0;
        /// <summary>
        /// 商品资料
        /// </summary>
        private Dictionary<string, PLU> pluDic;
        /// <summary>
        /// 是否连接上电磁称
        /// </summary>
        bool isGet = false;
        List<byte> rxBuffer;
        IntPtr hidPtr = IntPtr.Zero;
        int Counts = 0;
        private int Countss = 0;
        DialogResult dialogsult = DialogResult.No;
        System.Threading.Thread childThread;
        System.Timers.Timer timer;
        int QCount = 0;
        bool IsLooping = false;
        int IsOpenConn = 0;
        int m_nStartFlag; //开始位置
        int m_nEndFlag;   //结束位置
        private const int USBDATALength = 52;
        #endregion

        #region 控件
        private Panel pnlTitle;
        private Panel pnlDown;
        private Label lblTitle;
        private Label lblText;
        private Label lblNumbr;
        private Label lblText2;
        private Label lblSalesPrice;
        private Label lblText1;
        private Label lblttlAmt;
        private TButton btnOK;
        private PictureBox pictureBox3;
        private CheckBox MergeSameBarCodeCheck;
        private CheckBox SkipFocusCheck;
        private TextBox txtRemark;
        private Label lblRemark;
        private ComboBox cmbVendor;
        private Label lblInStoreId;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private TButton btnOption;
        private Label label1;
        private TButton btnImport;
        private LinkLabel lklblAllocatingList;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Label lblLine2;
        private Label label2;
        private Panel panel6;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private Label label3;
        private BindingSource itemMasterBindingSource;
        private LinkLabel linkSetup;
        private Panel panel5;
        private Panel panel8;
        private ComboBox comPringType;
        private PictureBox btnClose;
        private Label label5;
        private PictureBox picPrint;
        private TButton btnPut;
        private TButton btnCloubOrder;
        private Panel panel7;
        private Label label4;
        private ComboBox comboBox1;
        private PictureBox pictureBox1;
        private TextBox textBox1;
        private PictureBox pictureBox2;
        private Label label6;
        private Label lblValidityDays;
        private Label lblProductionDate;
        private TextBox txtValidityDays;
        private DateTimePicker dtpProductionDate;
        private Label label7;
        private ComboBox comInventory;
        private Label label9;
        private Label label8;
        private TButton btnInventory;
        private GroupBox groupBox1;
        private Label label10;
        private PictureBox picWireless;
        private SerialPort serialPort1;
        private TButton btnConfigure;
        private Label lblColumn;
        private TButton tButton1;
        private DataGridViewTextBoxColumn sortNo;
        private DataGridViewTextBoxColumn ItemCode;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn ItemQty;
        private DataGridViewTextBoxColumn freeQty;
        private DataGridViewTextBoxColumn PurchasePrice;
        private DataGridViewTextBoxColumn RetailPrice;
        private DataGridViewTextBoxColumn vipPrice;
        private DataGridViewTextBoxColumn orgSalesPrice;
        private DataGridViewTextBoxColumn itemSource;
        private DataGridViewTextBoxColumn SelfNum;
        private DataGridViewTextBoxColumn Specification;
        private DataGridViewTextBoxColumn UnitName;
        private DataGridViewTextBoxColumn totalAmt;
        private DataGridViewTextBoxColumn batchNo;
        private DataGridViewTextBoxColumn productionDate;
        private DataGridViewTextBoxColumn validityDays;
        private DataGridViewTextBoxColumn Column2;
        #endregion

        /// <summary>
        /// Win32 call that writes the short (8.3) form of path into shortPath, up to
        /// shortPathLength characters, and returns the length of that form.
        /// </summary>
        [DllImport("Kernel32", CharSet = CharSet.Auto)]
        static extern int GetShortPathName(string path, StringBuilder shortPath, int shortPathLength);
        #region 方法
        public FrmDoStockFlowMgr(DoStockFlowMgrMaster doStockFlow)
        {
            InitializeComponent();
            // Removes any subscription wired by InitializeComponent, so
            // comboBox1_SelectedIndexChanged is attached only when isOpenStockPurVendor turns out
            // true just below.
            comboBox1.SelectedIndexChanged -= comboBox1_SelectedIndexChanged;
            //是否定批发价
            isDoRPriceRate = string.Compare(SysConfig.GetInstance().TradeType.ToString(), "Retail", true) == 0 && string.Compare(SysConfig.GetInstance().doRPriceRate, "1", true) == 0;
            //是否批量保存
            isBach = SysConfig.GetInstance().G_BaseParamConfig.IsBatchManage;
            //是否启用使用采购转换单位 1启用 0 不启用
            isopenPurStsUnit = string.Compare(SysConfig.GetInstance().openPurStsUnit, "0", true) == 0 ? false : true;
            //进货供应商与商品资料供应商必须一致 1启用 0 不启用
            isOpenStockPurVendor = string.Compare(SysConfig.GetInstance().openStockPurVendor, "0", true) == 0 ? false : true;
            if (isOpenStockPurVendor)
            {
                comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            }
            BoundDate();
            ItemCommealList = new List<ItemCommealMaster>();
            doStockFlowMgrMaster = new DoStockFlowMgrMaster();
            InitForm();
            dgvItem.BorderStyle = BorderStyle.Fixed3D;
            // The primary screen width is compared with ReadLength (1024). Only on a screen
            // exactly 1024 pixels wide are the buttons narrowed, given smaller fonts and moved,
            // and panels 2–4 and 6 resized or moved. Any other width keeps the designer layout.
            if (Screen.PrimaryScreen.Bounds.Width == ReadLength)
            {

                btnOK.Width = 140;
                btnOK.Location = new Point(260, 10);
                btnOption.Width = 90;
                btnOption.Font = new Font(btnOption.Font.FontFamily, 10, btnOption.Font.Style);
                btnOption.Location = new Point(165, 8);
                btnImport.Width = 90;
                // btnImport takes btnOption's font family and style, and that font was already
                // rebuilt at size 10 on the line above.
                btnImport.Font = new Font(btnOption.Font.FontFamily, 10, btnOption.Font.Style);
                btnImport.Location = new Point(165, 53);
                btnPut.Width = 100;
                btnPut.Font = new Font(btnPut.Font.FontFamily, 9, btnPut.Font.Style);
                btnPut.Location = new Point(61, 8);
                btnCloubOrder.Width = 100;
                btnCloubOrder.Font = new Font(btnCloubOrder.Font.FontFamily, 9, btnCloubOrder.Font.Style);
                btnCloubOrder.Location = new Point(61, 53);
                panel2.Width = 400;
                panel3.Width = 244;
                panel4.Location = new Point(260, 11);
                panel6.Location = new Point(540, 11);
            }
            txtCode.Focus();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objSales"></param>
        /// <param name="objtye"></param>
        public FrmDoStockFlowMgr(List<SalesDetailMaster> objSales, string objtye)
        {
            // This constructor does not read openStockPurVendor, so isOpenStockPurVendor keeps its
            // false default and search skips the vendor-required check for this form.
            InitializeComponent();
            //是否定批发价
            isDoRPriceRate = string.Compare(SysConfig.GetInstance().TradeType.ToString(), "Retail", true) == 0 && string.Compare(SysConfig.GetInstance().doRPriceRate, "1", true) == 0;
            BoundDate();
            //是否启用使用采购转换单位 1启用 0 不启用
            isopenPurStsUnit = string.Compare(SysConfig.GetInstance().openPurStsUnit, "0", true) == 0 ? false : true;
            //是否批量保存
            isBach = SysConfig.GetInstance().G_BaseParamConfig.IsBatchManage;

            // Device data events are hooked only in this constructor. The first constructor leaves
            // hid unsubscribed.
            hid.DataReceived += new EventHandler<report>(hid_DataReceived);
            // Also read again in FrmDoStockFlowMgr_Shown, which overwrites this value with the
            // same comparison when the form first appears.
            IsStockflowDefaultVendor = string.Compare(SysConfig.GetInstance().G_StockflowConfig.IsStockflowDefaultVendor, "1", true) == 0;

            // Marks the document as built from sales lines, so pictureBox3_Click closes without
            // the save prompt.
            FlowType = "2";
            ItemCommealList = new List<ItemCommealMaster>();
            doStockFlowMgrMaster = new DoStockFlowMgrMaster();
            InitForm();
            // Column visibility and column setup run before objSales is handed to GetOrderExent.
            SetDisplayCloumn();
            SetColumn();
            GetOrderExent(objSales);
            dgvItem.BorderStyle = BorderStyle.Fixed3D;
            // Same 1024-pixel-width layout adjustment as in the first constructor.
            if (Screen.PrimaryScreen.Bounds.Width == ReadLength)
            {
                btnOK.Width = 140;
                btnOK.Location = new Point(260, 10);
                btnOption.Width = 90;
                btnOption.Font = new Font(btnOption.Font.FontFamily, 10, btnOption.Font.Style);
                btnOption.Location = new Point(165, 8);
                btnImport.Width = 90;
                btnImport.Font = new Font(btnOption.Font.FontFamily, 10, btnOption.Font.Style);
                btnImport.Location = new Point(165, 53);
                btnPut.Width = 100;
                btnPut.Font = new Font(btnPut.Font.FontFamily, 9, btnPut.Font.Style);
                btnPut.Location = new Point(61, 8);
                btnCloubOrder.Width = 100;
                btnCloubOrder.Font = new Font(btnCloubOrder.Font.FontFamily, 9, btnCloubOrder.Font.Style);
                btnCloubOrder.Location = new Point(61, 53);
                panel2.Width = 400;
                panel3.Width = 244;
                panel4.Location = new Point(260, 11);
                panel6.Location = new Point(540, 11);
            }
            txtCode.Focus();
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void InitForm()
        {
            // Each icon is assigned only when Utils.GetFilePath returns a non-empty path, so a
            // missing file leaves the picture box without a background.
            string strPath = Utils.GetFilePath("icon/salespic/custAdd_picbox.png");
            if (!String.IsNullOrEmpty(strPath))
            {
                this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
                pictureBox4.BackgroundImage = Image.FromFile(strPath);
            }

            strPath = Utils.GetFilePath("icon/SalesPic/Gremark.png");
            if (!String.IsNullOrEmpty(strPath))
            {
                this.pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
                pictureBox5.BackgroundImage = Image.FromFile(strPath);
            }
            // Fixed colours are set for the separator labels and for the grid's normal and
            // alternating rows. EnableHeadersVisualStyles is turned off so that custom header
            // styling is not replaced by the system theme.
            lblLine2.BackColor = System.Drawing.ColorTranslator.FromHtml("#cecaca");
            label2.BackColor = System.Drawing.ColorTranslator.FromHtml("#cecaca");
            dgvItem.EnableHeadersVisualStyles = false;
            dgvItem.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
            dgvItem.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");
            SetIsPrintPic();
            SetIsWireless();
            // The RetailPrice and vipPrice columns become editable only when the
            // AllowUpdateSalePrice parameter exists with a value of exactly "1". A missing
            // parameter or any other value makes them read-only. A null list leaves the designer's
            // setting unchanged.
            List<ParamMaster> param = ParamBLL.GetInstance().GetBaseParamList();
            if (param != null)
            {
                ParamMaster pm = param.Find(p => p.ParamKey.Equals("AllowUpdateSalePrice"));
                this.dgvItem.Columns["RetailPrice"].ReadOnly = pm != null && pm.ParamValue == "1" ? false : true;
                this.dgvItem.Columns["vipPrice"].ReadOnly = pm != null && pm.ParamValue == "1" ? false : true;
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Focus returns to the code box before any branch, so it is set even when the confirm
            // dialog follows.
            txtCode.Focus();
            //进货流水单
            if (FlowType.CompareTo("2") == 0)
            {
                this.Close();
                return;
            }
            // The save prompt appears only when ItemCommealList holds at least one item. Answering
            // Yes runs Save before Close, and any other answer closes without saving.
            if (ItemCommealList != null && ItemCommealList.Count > 0)
            {
                // Repaints the grid so the rows show their current values while the confirm dialog
                // is open.
                dgvItem.Refresh();
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否保存未完成的单据", "是") == DialogResult.Yes)
                {
                    Save();
                    this.Close();
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }
        #endregion

        private void FrmDoStockFlowMgr_Shown(object sender, EventArgs e)
        {
            // These configuration values are read each time the form is first shown, overriding
            // whatever the constructors set.
            IsStockflowDefaultVendor = (string.Compare(SysConfig.GetInstance().G_StockflowConfig.IsStockflowDefaultVendor, "1", true) == 0 ? true : false);
            stockflowItemCode = string.Compare(SysConfig.GetInstance().G_StockflowConfig.IsStockflowSameItemCode, "0", true) == 0 ? "0" : "1";
            // The merge checkbox starts from the INI setting. search reads the checkbox, not the
            // setting, so the user can change it per session.
            MergeSameBarCodeCheck.Checked = SysConfig.GetInstance().SysINIData.IsSameBarCodeMerge;
            // A new document id is generated here.
            stockFlowId = Utils.GuidToStringID();
            //是否批量保存
            isBach = SysConfig.GetInstance().G_BaseParamConfig.IsBatchManage;
            // Shows placeholder text listing the accepted inputs: barcode, name, item number or
            // pinyin code.
            TextBoxTool.SetWatermark(txtCode, "条码/名称/货号/拼音码");
            this.pnlTitle.BackColor = base.GetColor();
            this.txtCode.Focus();
            //设置右侧图片
            string strPicPath = string.Empty;
            // The discount-button image is chosen by skin: wine and blue have their own files, and
            // every other skin uses the default file.
            if (SysConfig.GetInstance().Skin == (int)SkinType.wine)
            {
                strPicPath = Utils.GetFilePath("icon/salespic/btn_zhekou_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == (int)SkinType.blue)
            {
                strPicPath = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            }
            else
            {
                strPicPath = Utils.GetFilePath("icon/salespic/btn_zhekou.png");
            }

            if (!String.IsNullOrEmpty(strPicPath))
            {
                this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                pictureBox1.BackgroundImage = Image.FromFile(strPicPath);
            }
            strPicPath = Utils.GetFilePath("icon/SalesPic/Qg_remark.png");
            if (!String.IsNullOrEmpty(strPicPath))
            {
                this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
                pictureBox2.BackgroundImage = Image.FromFile(strPicPath);
            }
        }


        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts a lookup. Other keys pass through to normal text editing.
            if (e.KeyCode == Keys.Enter)
            {
                search();
            }
        }

        public void search()
        {
            // When IsOpenConn is 0 and the selected inventory value's text is "8800", the input is
            // handled as a barcode and number pair instead of going through the item lookups
            // below.
            if (IsOpenConn == 0 && comInventory.SelectedValue.ToString() == "8800")
            {
                try
                {
                    InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                    string codeText = txtCode.Text.Trim();
                    if (codeText == null || string.IsNullOrEmpty(codeText))
                    {
                        return;
                    }
                    // Exactly two comma-separated fields are required. For example,
                    // "6901234567890,3" calls SelectBindItem("6901234567890", "3") and clears the
                    // box, while "abc" or "a,b,c" just clears it and keeps focus there.
                    string[] scField = codeText.ToString().Split(',');
                    if (scField != null && scField.Count() == 2)
                    {
                        string strbarcode = scField[0].ToString();
                        string strnumber = scField[1].ToString();
                        SelectBindItem(strbarcode, strnumber);
                        txtCode.Text = string.Empty;
                    }
                    else
                    {
                        txtCode.Focus();
                        txtCode.Text = string.Empty;
                    }
                }
                catch
                {
                }
            }
            else
            {
                #region 进货供应商与商品资料供应商必须一致
                //进货供应商与商品资料供应商必须一致配置开启后 
                if (isOpenStockPurVendor)
                {
                    //进货供应商为空时不允许输入和选择商品
                    if (currVendorId == "" || string.IsNullOrEmpty(currVendorId))
                    {
                        txtCode.Text = string.Empty;
                        txtCode.Focus();
                        DrasaRiaMessageBox.ShowMsg("请先选择进货供应商(注意:该用户已开启进货供应商与商品资料供应商必须一致配置)");
                        return;
                    }
                }
                // This local hides the field of the same name, and GetAPIItem below receives this
                // constant 1.
                int isopenPurStsUnit = 1;
                // Cleared so that the focus jump at the end runs only if binding sets a row again.
                index = -1;
                string barCode = txtCode.Text.Trim();

                //手动输入商品时  如果输入的商品编码有对应的国际码则取其国际码进行查找
                ItemMaster tmpItemMaster = ItemBLL.getInstance().GetGoodsItemOtherCode(barCode);
                if (tmpItemMaster != null && !string.IsNullOrEmpty(tmpItemMaster.ItemCode))
                {
                    barCode = tmpItemMaster.ItemCode;
                }
                // The first lookup is filtered by currVendorId with a page size of 1000. Its
                // result is used here only when it holds exactly one item. Zero or several matches
                // fall through to the API lookup.
                var result = ItemBLL.getInstance().GetItemSelectList(barCode, "S", "No", null, 1000, 1, false, currVendorId);
                if (result != null && result.Data.Count == 1)
                {
                    List<ItemMaster> itemMaster1 = result.Data;
                    // Keeps only items whose Status is non-empty and is neither "3" nor "4". If
                    // nothing is left, the rejection message is shown and no row is added.
                    itemMaster1 = itemMaster1.FindAll(p => !String.IsNullOrEmpty(p.Status) && (!p.Status.Equals("3") && !p.Status.Equals("4")));
                    if (itemMaster1 == null || (itemMaster1 != null && itemMaster1.Count == 0))
                    {
                        txtCode.Focus();
                        DrasaRiaMessageBox.ShowMsg("已停购|淘汰商品,请确保商品资料已经同步更新");
                        return;
                    }
                    List<string> lstString = new List<string>();
                    //记录单品
                    if (MergeSameBarCodeCheck.Checked)
                    {
                        this.Add(itemMaster1, ItemCommealList);
                    }
                    // Only the first item's id is sent to SelectYunStock, and only while the form
                    // shows stock and the network is online.
                    if (IsShowStkQty && SysConfig.IsNetworkOnline)
                    {
                        if (itemMaster1 != null && itemMaster1.Count > 0)
                        {
                            lstString.Add(itemMaster1[0].Id);
                            SelectYunStock(lstString, itemMaster1);
                        }
                    }
                    // Binding the filtered list adds it to the grid. The text box is then cleared
                    // for the next scan.
                    ChioseBind(itemMaster1, false);
                    txtCode.Text = string.Empty;
                }
                else
                {
                    string tradeType = barCode;
                    // Second lookup through the API, returning page 1 with up to 100 items for the
                    // same code and vendor.
                    List<ItemMaster> itemMaster = ItemBLL.getInstance().GetAPIItem(tradeType, "S", "No", 100, 1, currVendorId, isopenPurStsUnit).Data;
                    if (itemMaster == null || itemMaster.Count <= 0)
                    {
                        // Nothing was found, so the user is offered to create the item. When the
                        // staff member's AddItem flag is set, GetStaffRule must allow ItemAdd, or
                        // search returns without selecting the text.
                        if (DrasaRiaMessageBox.ShowConfirmMsg("商品[" + barCode + "]未找到或该商品不是管理库存商品,是否新增该商品", "商品") == DialogResult.Yes)
                        {
                            if (SysConfig.GetInstance().G_LoginStaff.AddItem == true)
                            {
                                if (!GetStaffRule(Authorize.ItemAdd, StaffCode))
                                {
                                    return;
                                }
                            }
                            ShowItemAdd(SysConfig.GetInstance().TradeType);
                        }
                        // Selecting the text lets the next scan replace the unknown code. search
                        // then returns whether or not an item was added.
                        this.txtCode.SelectAll();
                        return;
                    }
                    // A single API hit follows the same steps as the first lookup: filter by
                    // status, optionally merge, optionally check cloud stock, then bind.
                    if (itemMaster != null && itemMaster.Count == 1)
                    {
                        itemMaster = itemMaster.FindAll(p => !String.IsNullOrEmpty(p.Status) && (!p.Status.Equals("3") && !p.Status.Equals("4")));
                        if (itemMaster == null || (itemMaster != null && itemMaster.Count == 0))
                        {
                            txtCode.Focus();
                            DrasaRiaMessageBox.ShowMsg("已停购|淘汰商品,请确保商品资料已经同步更新");
                            return;
                        }
                        List<string> lstString = new List<string>();
                        lstString.Add(itemMaster[0].Id);
                        //记录单品
                        if (MergeSameBarCodeCheck.Checked)
                        {
                            this.Add(itemMaster, ItemCommealList);
                        }
                        if (IsShowStkQty && SysConfig.IsNetworkOnline)
                        {
                            SelectYunStock(lstString, itemMaster);
                        }
                        ChioseBind(itemMaster, false);
                        txtCode.Text = string.Empty;
                    }
                    else
                    {
                        // Several API hits open the picker, filtered by the current vendor, so the
                        // user can choose. The dialog is disposed when the using block ends.
                        using (FrmSearchItem frmSearchItem = new FrmSearchItem(barCode, "S", "PU", currVendorId,this))
                        {
                            frmSearchItem.StartPosition = FormStartPosition.CenterParent;
                            frmSearchItem.ShowDialog();
                            // Only an OK result continues. Cancel returns before the focus step,
                            // and OK with an empty selection falls through to it without binding
                            // anything.
                            if (frmSearchItem.DialogResult == DialogResult.OK)
                            {
                                itemMaster = frmSearchItem.ReturnItemList;
                                List<string> lstString = new List<string>();
                                if (itemMaster != null && itemMaster.Count > 0)
                                {
                                    itemMaster = itemMaster.FindAll(p => !String.IsNullOrEmpty(p.Status) && (!p.Status.Equals("3") && !p.Status.Equals("4")));
                                    if (itemMaster == null || (itemMaster != null && itemMaster.Count == 0))
                                    {
                                        txtCode.Focus();
                                        DrasaRiaMessageBox.ShowMsg("已停购|淘汰商品,请确保商品资料已经同步更新");
                                        return;
                                    }
                                    //记录单品
                                    if (MergeSameBarCodeCheck.Checked)
                                    {
                                        this.Add(itemMaster, ItemCommealList);
                                    }
                                    if (IsShowStkQty && SysConfig.IsNetworkOnline)
                                    {
                                        // Every selected item's id is collected, so one cloud
                                        // stock query covers the whole selection.
                                        for (int row = 0; row < itemMaster.Count; row++)
                                        {
                                            lstString.Add(itemMaster[row].Id);
                                        }
                                        SelectYunStock(lstString, itemMaster);
                                    }
                                    ChioseBind(itemMaster, false);
                                    txtCode.Text = string.Empty;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
                // With skip-focus checked, focus stays in the code box for continuous scanning.
                // Otherwise the quantity cell of row index is made current and put into edit mode
                // with its text selected, so a typed number replaces it.
                if (SkipFocusCheck.Checked == true)
                {
                    txtCode.Focus();
                    return;
                }
                if (dgvItem.Rows.Count > 0 && index >= 0)
                {
                    this.dgvItem.CurrentCell = dgvItem.Rows[index].Cells["ItemQty"];
                    dgvItem.BeginEdit(true);
                }
                #endregion
            }

        }

    }
}

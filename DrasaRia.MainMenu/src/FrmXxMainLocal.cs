/*
 * Runs the front-counter sales screen and wires it to shared sales services, configuration
 * singletons and a weighing scale. The constructor subscribes to static events on CommonSales and
 * CommonFormSet, sets up the grid, the fade-in and clock timers, and restarts scale reading so
 * that readings arrive through TakeWeight. The chosen member is held in three places that the
 * member handlers keep in step: SelectedCustomer, SysConfig.CurCustMaster and
 * TableParam.SelectedCustomer. JsMode picks between a checkout flow ("BtnPos") and a table flow
 * ("BtnBill"). ShowItemList builds a fixed grid of table tiles whose cell count also sets the
 * right-hand page size.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.ReportUI;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DrasaRia.Pay;
using DrasaRia.SysManageUI;
using System.Drawing.Imaging;
using DrasaRia.Sockets;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using DrasaRia.AiManage;
using DrasaRia.ItemManageUI;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 生活行业前台销售界面
    /// </summary>
    public partial class FrmXxMainLocal : BaseForm
    {
        /// <summary>
        /// Built fresh by ShowItemList; holds one UCXxTable per cell, with columns times rows cells
        /// in total.
        /// </summary>
        TableLayoutPanel tablePanel;
        TableLayoutPanel itemPanel;
        /// <summary>
        /// Each 100 ms tick adds 0.2 to Opacity, so a form that starts at zero opacity becomes
        /// fully shown in about five ticks, roughly half a second.
        /// </summary>
        Timer formTimer;// 定义一个定时器，用来控制窗体的进度
        CustManageUI.AccessType _accessType;
        FrmUCAnchor FrmUcAnchor;//左上角进度条
        public bool isKey;
        public int count;
        private bool isChangeTable;
        private List<StoreTable> SelectTableList { get; set; }

        private List<ItemMaster> SelectCateItemList { get; set; }

        private List<ItemMaster> FirstSelectCateItemList { get; set; }

        // 查找之后的桌台商品
        private List<StoreTable> SearchSelectTableList { get; set; }

        // 查找之后的桌台商品
        private List<ItemMaster> SearchSelectCateItemList { get; set; }

        private List<StoreTable> RightTableList { get; set; }
        private List<TableSalesHMaster> lstTableSales { get; set; }
        private List<StoreTable> lstSearchTable { get; set; }
        private string type { get; set; }
        private List<StoreArea> RightAreaList { get; set; }
        private List<CategoryMaster> RightCateList { get; set; }
        /// <summary>
        /// Not stored on the form: both accessors go to the SysConfig singleton's XxMainItemList,
        /// so this list is shared with any other code that uses that singleton and outlives this
        /// form.
        /// </summary>
        private List<ItemMaster> RightItemList
        {
            get
            {
                return DrasaRia.SysConfig.GetInstance().XxMainItemList;
            }
            set
            {
                DrasaRia.SysConfig.GetInstance().XxMainItemList = value;
            }
        }
        /// <summary>
        /// Cart lines of the current sale; the member handlers reprice them through
        /// CommonSales.GetPriceByCondition only when the list is non-null and has at least one
        /// line.
        /// </summary>
        private List<SalesDetailMaster> ShopSalesDetailList { get; set; }
        private UCHorizontalItem FristSelectAreaItem { get; set; }

        private List<AreaTableBillingP> areaTableList { get; set; }
        private string selectAreaCode { get; set; }
        private TableLayoutPanel tableFirstTopMenu { get; set; } // 第一按钮商品类别


        //页面参数
        private int nAreaPageSize = 6;
        /// <summary>
        /// Page indexes are 1-based; RefreshCateItem puts the area index back to 1 before it
        /// rebuilds the area menu.
        /// </summary>
        private int nAreaPageIndex = 1;
        private int nAreaTTLPage;
        private int nCatePageSize = 6;
        private int nCatePageIndex = 1;
        private int nCateTTLPage;
        /// <summary>
        /// The starting value of 35 does not last once ShowItemList runs, because that method
        /// overwrites it with TabelShowCloumns * TabelShowRow, which is 7 * 3 = 21 with the
        /// defaults.
        /// </summary>
        private int nRightPageSize = 35;
        private int nRightPageIndex = 1;
        private int nRightTTLPage;
        private int nRightItemPageSize = 35;
        private int nRightItemPageIndex = 1;
        private int nRightItemTTLPage;
        /// <summary>
        /// Shape of the tile grid built in ShowItemList; changing either value changes both the
        /// layout and nRightPageSize.
        /// </summary>
        private int TabelShowCloumns = 7;
        private int TabelShowRow = 3;
        public FrmKeyboard frmKeyborad { get; set; }
        private bool IsShowSearchKeyboard { get; set; }
        public CustMaster SelectedCustomer { get; set; }
        public TableSalesHMaster tableSalesH { get; set; }
        public List<TableSalesDetailMaster> lstTableSalesDetail { get; set; }
        public SalesDetailMaster selectSalesDetail { get; set; }
        public APIChangeTable changeTable { get; set; }
        public APIMergerTable mergerTable { get; set; }
        private bool VerifyPayAmt { get; set; } = true;
        private string preSearchKeyword = string.Empty;
        private string strShoppId = string.Empty;
        /// <summary>
        /// Public wrapper over the _accessType field, with no extra logic in either accessor.
        /// </summary>
        public DrasaRia.CustManageUI.AccessType _AccessType { get { return _accessType; } set { _accessType = value; } }

        public CommonDataDown comDataDown { get; set; }
        CommonCust comCust = new CommonCust();
        public TableTransferParam TableParam { get; set; }

        public string tableCode { get; set; }
        public string tableName { get; set; }
        public string tableId { get; set; }
        public string areaName { get; set; }
        public string areaCode { get; set; }

        private string freeRemark { get; set; } = "";
        /// <summary>
        /// 临时销售对象
        /// </summary>
        public TableSalesDetailMaster apiTableSalesDetail { get; set; }

        #region 当前按钮状态
        /// <summary>
        /// 当前是否开单
        /// </summary>
        private bool IsBillOrder { get; set; }
        #endregion

        public List<TimeprogrameMaster> TimeProgrameList { get; set; }
        public List<TimeruleMaster> TimeruleList { get; set; }

        public Panel panelWebBrowser { get; set; } = new Panel();
        public WebBrowser BackBrowser { get; set; } = new WebBrowser();
        /// <summary>
        /// Its keyboardOther, keyboardClear and keyboardPutaway events are wired in the
        /// constructor.
        /// </summary>
        public UCOtherkeyboard KeyBoard { get; set; } = new UCOtherkeyboard();

        private System.Timers.Timer TimerNetWork = new System.Timers.Timer();
        /// <summary>
        /// Interval in milliseconds, so 30000 is 30 seconds.
        /// </summary>
        private int NetWrokInterval { get; set; } = 30000;

        #region 定时器求当前时间
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not on the UI thread that
        /// owns the labels.
        /// </summary>
        private System.Timers.Timer SysTimer = new System.Timers.Timer();
        /// <summary>
        /// 60000 ms is one minute, which matches the HH:mm resolution the constructor writes into
        /// lblTime.
        /// </summary>
        private int SysTimeInterval { get; set; } = 60000;

        #endregion
        #region 调用windows API

        /// <summary>
        /// mciSendString passes a text command to the Windows multimedia (MCI) layer, and
        /// GetShortPathName turns a path into its short 8.3 form; both are plain Win32 imports.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int mciSendString(String m_strCmd, String m_strReceive, int m_v1, int m_v2);
        [DllImport("Kernel32", CharSet = CharSet.Auto)]
        private static extern int GetShortPathName(string path, StringBuilder shortPath, int shortPathLength);

        #endregion
        private Color unSelectedColor = ColorTranslator.FromHtml("#bbbbbb");
        private Color openBillingColor = ColorTranslator.FromHtml("#009aca");
        private Color openOrderColor = ColorTranslator.FromHtml("#ed713b");
        private Color openUnClearTableColor = ColorTranslator.FromHtml("#0A0708");
        /// <summary>
        /// Compared against "BtnPos" and "BtnBill" in CustomerClick to pick the checkout flow or
        /// the table flow; it starts as "BtnBill", so the table flow is the default.
        /// </summary>
        private string JsMode { get; set; } = "BtnBill";

        private Color fontColor = Color.White;
        private Timer autoSalesRemindTimer = new Timer();
        private Color unSelectedColor_bj = ColorTranslator.FromHtml("#f8f1e6");
        private Color selectedColor_bj = ColorTranslator.FromHtml("#e2eadb");
        private Color unSelectedColor1 = Color.FromArgb(0, 255, 255, 255);
        private int[] ts = new int[2];
        #region 构造函数
        public FrmXxMainLocal()
        {
            InitializeComponent();
            // CommonSales, CommonFormSet and WeightUtil are reached through static members or
            // singletons, so the handlers attached here stay attached after the form closes unless
            // they are removed.
            CommonSales.RefreshSalesByPromEvent += RefreshSalesByProm;
            TableParam = new TableTransferParam();
            apiTableSalesDetail = new TableSalesDetailMaster();
            // The shared SysConfig.BtnBasicImg is replaced with this image whenever a new form is
            // constructed; Image.FromFile keeps the file open for as long as the image lives.
            System.Drawing.Image loadImage = System.Drawing.Image.FromFile(Common.Utils.GetFilePath("icon/SalesPic/main_button.jpg"));//动态加载右边背景
            SysConfig.GetInstance().BtnBasicImg = loadImage;
            frmKeyborad = new FrmKeyboard();
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            formTimer = new Timer();
            // 100 ms between ticks; FormTimerTick stops the timer once Opacity reaches 1.
            formTimer.Interval = 100;// 定时器100毫秒触发一次
            //第二列和第五列不允许排序
            dgvTableDetailInfo.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvTableDetailInfo.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;

            formTimer.Tick += FormTimerTick;
            btnKeyBoard.Click += KeyBoardClick;
            UcCustomer.CustClick += CustomerClick;
            KeyBoard.keyboardOther += Keyboardother_Click;
            KeyBoard.keyboardClear += Keyboardclear_Click;
            KeyBoard.keyboardPutaway += Keyboardputaway_Click;

            CommonSales.RefreshFront += RefreshFrontBySet;
            CommonSales.ChangeTheme += ChangeThemeByColor;
            CommonFormSet.RefreshParamSet += RefreshParamBySet;
            // Sets the date and time labels once here; after that, SysTimer is the only scheduled
            // update, so the time label can lag the real clock by up to a minute.
            lblDay.Text = DateTime.Now.ToString("yyyy-MM-dd");
            lblTime.Text = DateTime.Now.ToString("HH:mm");
           SysTimer.Elapsed += new System.Timers.ElapsedEventHandler(SysTimerShow);//系统时间
            SysTimer.Interval = SysTimeInterval;
            SysTimer.Enabled = true;
           // With header visual styles left on, WinForms ignores the header back color, so
           // ChangeThemeByColor's change to ColumnHeadersDefaultCellStyle would not show.
           dgvTableDetailInfo.EnableHeadersVisualStyles = false;
           dgvTableDetailInfo.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
          dgvTableDetailInfo.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");
            // Turned off so that data binding shows only the designer columns (LineNo through id)
            // and does not add a column for every entity property.
            dgvTableDetailInfo.AutoGenerateColumns = false;
            dgvTableDetailInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;//设置列头边框样式
            dgvTableDetailInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;//禁止调整列头高度
            #region 重量显示

            // Computed once at construction from the ShoppeId member of BaseForm.
            strShoppId = BaseForm.GetShoppeid(ShoppeId);
            WeightUtil.GetInstance().HardConfig = SysConfig.GetInstance().G_hardwareConfig;
            //第一次只加载属性配置
            WeightUtil.GetInstance().TakeWeight -= TakeWeight;
            WeightUtil.GetInstance().StopReadWeightDataThread();
            WeightUtil.GetInstance().TakeWeight += TakeWeight;
            WeightUtil.GetInstance().GetWeightData(SysConfig.GetInstance().G_hardwareConfig);
            #endregion
        }
        #endregion

        /// <summary>
        /// Scale callback that may arrive off the UI thread. It does nothing until the window
        /// handle exists, because Invoke needs one, and it ignores empty readings. Any exception,
        /// including one from the UI-thread work, is swallowed.
        /// </summary>
        private void TakeWeight(string param1,string dValue)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    if (!string.IsNullOrEmpty(param1))
                    {

                        // Invoke blocks the caller until the lambda has run on the UI thread, so
                        // the shared LstWeight list and the second screen are only touched there.
                        this.Invoke(new Action(() =>
                        {
                            var dwList = CommonFormSet.GetInstance().LstWeight; //外部静态数据，设置UI副屏秤重数据
                            // Keeps a rolling window of at most three readings: the oldest is
                            // dropped before the new one is added. For example, [a, b, c] plus d
                            // becomes [b, c, d], while [a] plus b becomes [a, b].
                            if (dwList.Count >= 3)
                            {
                                dwList.RemoveAt(0);
                            }
                            CommonFormSet.SecondScreenSetWeight(param1);
                            dwList.Add(param1);
                        }));
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Handler for CommonSales.RefreshSalesByPromEvent. It adopts the customer it is given,
        /// even null, reprices the cart for that customer, redraws the member control and the cart,
        /// then highlights the first grid row. The row selection is guarded by the cart count, not
        /// by the grid's own row count.
        /// </summary>
        private void RefreshSalesByProm(DrasaRia.CustManage.Entity.CustMaster custMaster, bool calcAgaina, BtnOperateType operateType, bool isRefreshGuestShow)
        {
            SelectedCustomer = custMaster;

            if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
            {
                CommonSales.GetPriceByCondition(SelectedCustomer, ShopSalesDetailList);
            }

            // 刷新顾客信息
            if (UcCustomer != null)
            {
                UcCustomer.SetCustData(SelectedCustomer);
            }

            RefreshShopCart();
            if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
            {
                dgvTableDetailInfo.Rows[0].Selected = true;
            }

        }
        #region 参数设置
        /// <summary>
        /// Runs one action for each key in the dictionary, in the dictionary's order, so a single
        /// call can trigger both actions. Keys other than ParamExchange and ParamSet are ignored,
        /// and a null dictionary does nothing.
        /// </summary>
        private void RefreshParamBySet(object sender, Dictionary<BaseForm.Authorize, TransferParam> keyValues)
        {
            if (keyValues != null)
            {
                foreach (var keyPair in keyValues)
                {
                    switch (keyPair.Key)
                    {
                        case Authorize.ParamExchange:
                            ShowDataSwap();
                            break;
                        case Authorize.ParamSet:
                            ParamSet();
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 门店参数设置
        /// </summary>
        private void ParamSet()
        {
            SetPicPrint(true);
        }

        /// <summary>
        /// Creates the data-download helper the first time it is needed; later calls keep the same
        /// instance.
        /// </summary>
        private void ShowDataSwap()
        {
            if (comDataDown == null)
            {
                comDataDown = new CommonDataDown();
            }
        }

        #endregion

        #region 切换主题颜色
        /// <summary>
        /// 根据色系修改界面
        /// </summary>
        private void ChangeThemeByColor(Color color)
        {
            panelHeader.BackColor = color;
            tableLeft.BackColor = color;
            panel2.BackColor = color;

            palBottomButton.BackColor = color;
            panelBottom.BackColor = color;

            btnSearchKey.RectColor = color;
            btnSearchKey.FillColor = color;

            BtnTableAdd.RectColor = color;
            BtnTableAdd.FillColor = color;

            BtnRefresh.RectColor = color;
            BtnRefresh.FillColor = color;

            BtnOrderBy.RectColor = color;
            BtnOrderBy.FillColor = color;

            btnStartClock.RectColor = color;
            btnStartClock.FillColor = color;
            btnStartClock.BtnForeColor = Color.White;

            btnEndClock.RectColor = color;
            btnEndClock.FillColor = color;
            btnEndClock.BtnForeColor = Color.White;

            btnResetClock.RectColor = color;
            btnResetClock.FillColor = color;
            btnResetClock.BtnForeColor = Color.White;

            btnZengsong.RectColor = color;
            btnZengsong.FillColor = color;
            btnZengsong.BtnForeColor = Color.White;

            BtnChange.RectColor = color;
            BtnChange.FillColor = color;
            BtnChange.BtnForeColor = Color.White;

            BtnChangePrice.RectColor = color;
            BtnChangePrice.FillColor = color;
            BtnChangePrice.BtnForeColor = Color.White;

            BtnDeleteShopItem.RectColor = color;
            BtnDeleteShopItem.FillColor = color;
            BtnDeleteShopItem.BtnForeColor = Color.White;

            BtnClear.RectColor = color;
            BtnClear.FillColor = color;
            BtnClear.BtnForeColor = Color.White;

            BtnAreaAdd.BackColor = color;
            BtnAreaAdd.FillColor = color;

            dgvTableDetailInfo.ColumnHeadersDefaultCellStyle.BackColor = color;
            dgvTableDetailInfo.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
        }

        #endregion

        #region 刷新选中项目
        /// <summary>
        /// 刷新选中项目
        /// </summary>
        private void RefreshCateItem()
        {
            // The page index must be reset before ShowAreaMenuList, or the rebuilt menu could open
            // on a page that no longer exists. FirstAreaClick then selects the first area so the
            // item list matches.
            nAreaPageIndex = 1;
            ShowAreaMenuList();
            FirstAreaClick();
        }
        #endregion
        #region 设置参数后重新进行加载
        private void RefreshFrontBySet(object sender, EventArgs e)
        {

            // Rebuilds the menus only when the item flag or the category flag is set, then clears
            // both flags so the next refresh skips the rebuild. The form is shown, brought forward
            // and focused on the search box in every case.
            if (SysConfig.GetInstance().ItemChange || SysConfig.GetInstance().CateChange)
            {
                RefreshCateItem();
                SysConfig.GetInstance().ItemChange = false;
                SysConfig.GetInstance().CateChange = false;
            }
            this.Visible = true;
            this.Activate();
            txtKeyWord.Focus();
        }

        #endregion
        #region 选择会员
        /// <summary>
        /// 会员选择事件 
        /// </summary>
        private void CustomerClick(object sender, UcCustEventArgs e)
        {
            if (JsMode == "BtnPos")
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnClearTable);
                SetPanelBeginToEnd(false, true);
                // In checkout mode the form may not yet hold the member, so it falls back to the
                // one kept in SysConfig before asking whether to cancel.
                if (SelectedCustomer == null)
                {
                    SelectedCustomer = SysConfig.GetInstance().CurCustMaster;
                }
                if (SelectedCustomer != null)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否取消当前会员[{0}]", SelectedCustomer.custCode), "取消会员") == DialogResult.No)
                    {
                        CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
                        return;
                    }
                    else
                    {
                        // The member is cleared from all three places it is kept, and the cart is
                        // repriced with a null customer before the dialog opens.
                        SelectedCustomer = null;
                        SelectedCustomer = null;
                        SysConfig.GetInstance().CurCustMaster = null;
                        UcCustomer.SetCustData(SelectedCustomer);
                        TableParam.SelectedCustomer = null;
                        if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
                        {
                            CommonSales.GetPriceByCondition(SelectedCustomer, ShopSalesDetailList);
                        }
                        RefreshShopCart();
                    }
                }
                using (FrmCustSelect fCustSelect = new FrmCustSelect(frmKeyborad, AccessType.Cloud))
                {
                    fCustSelect.StartPosition = FormStartPosition.CenterScreen;
                    fCustSelect.ShowDialog();
                    // On OK, all three copies are set to the chosen member and the cart is
                    // repriced. Any other result clears the member through ClearCustInfo.
                    if (fCustSelect.DialogResult == DialogResult.OK)
                    {
                        SelectedCustomer = fCustSelect.SelectCustomer;
                        TableParam.SelectedCustomer = SelectedCustomer;
                        SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                        UcCustomer.SetCustData(SelectedCustomer);
                        if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
                        {
                            CommonSales.GetPriceByCondition(SelectedCustomer, ShopSalesDetailList);
                        }
                        RefreshShopCart();
                        if (fCustSelect.SelectCustomer != null)
                        {
                            Log.SaveLogByBusiness(string.Format("选择顾客 操作人员:{0},顾客编号:{1}.", base.StaffCode, fCustSelect.SelectCustomer.custCode));
                        }
                    }
                    else
                    {
                        ClearCustInfo();
                    }
                }
            }
            else
            {
                // Table mode needs a selected table, which is detected by lblTableCode having
                // text. A table whose TableStatus is 5 is refused with the message that a bill
                // already settled cannot change member.
                if (string.IsNullOrEmpty(lblTableCode.Text))
                {
                    CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
                    DrasaRiaMessageBox.ShowMsg("请先选中一张桌台!");
                    return;
                }
                else if (TableParam != null && TableParam.TableStatus == 5)
                {
                    DrasaRiaMessageBox.ShowMsg("已经结账的单不允许切换会员!");
                    return;
                }

                CommonSales.SetMsBtnStyle(tableLeft, BtnClearTable);
                SetPanelBeginToEnd(false, true);
                if (SelectedCustomer != null)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否取消当前会员[{0}]", SelectedCustomer.custCode), "取消会员") == DialogResult.No)
                    {
                        CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
                        return;
                    }
                    else
                    {
                        // In table mode the clearing goes through ClearCustInfo instead of the
                        // inline resets used in checkout mode.
                        ClearCustInfo();
                    }
                }
                using (FrmCustSelect fCustSelect = new FrmCustSelect(frmKeyborad, AccessType.Cloud))
                {
                    fCustSelect.StartPosition = FormStartPosition.CenterScreen;
                    fCustSelect.ShowDialog();
                    if (fCustSelect.DialogResult == DialogResult.OK)
                    {
                        SelectedCustomer = fCustSelect.SelectCustomer;
                        SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                        TableParam.SelectedCustomer = SelectedCustomer;
                        UcCustomer.SetCustData(SelectedCustomer);
                        if (fCustSelect.SelectCustomer != null)
                        {
                            Log.SaveLogByBusiness(string.Format("生活行业:选择顾客 操作人员:{0},顾客编号:{1}.", base.StaffCode, fCustSelect.SelectCustomer.custCode));
                        }
                    }
                    //获取会员信息
                    if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null)
                    {
                        CommonSales.GetCustInfoByCustCodeAPI(TableParam, TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList);
                        TableParam = CommonSales.SaveSalesLocal(TableParam);
                        RefreshTableAmt();
                        ShowTTLSales();
                        RefreshSelectedTableInfo();
                    }
                }
            }
            // Puts back the mode's own button highlight, which was switched to BtnClearTable while
            // the dialog was open; the early returns above restore it themselves.
            if (JsMode == "BtnBill")
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
            }
            else
            {
                CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
            }
            SetPanelBeginToEnd(false, true);
            txtKeyWord.Focus();
        }
        #endregion
        #region 窗体定时器由透明到显示完全不透明
        /// <summary>
        /// With a 0.2 step, Opacity goes 0 → 0.2 → 0.4 → 0.6 → 0.8 → 1, and the tick after that
        /// stops the timer.
        /// </summary>
        private void FormTimerTick(object sender, EventArgs e)
        {
            if (Opacity >= 1)
            {
                // 不透明度等于1，即完全显示
                formTimer.Stop();// 停止定时器，让窗体定格在完全显示
                return;
            }
            Opacity += 0.2;// 否则继续增加不透明度，0.2等于增加20%的显示强度
        }
        #endregion
        // 显示商品列表
        private void ShowItemList()
        {
            int itemCloumns = TabelShowCloumns;
            int itemRows =
            TabelShowRow;
            nRightPageSize = itemCloumns * itemRows;

            tablePanel = new TableLayoutPanel();
            tablePanel.ColumnCount = itemCloumns;
            for (int i = 1; i <= itemCloumns; i++)
            {
                // Each column gets 100 / 7 ≈ 14.29 percent and each row 100 / 3 ≈ 33.33 percent,
                // so the cells share the panel equally.
                float columnWidth = 100f / itemCloumns;
                tablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, columnWidth));
            }
            tablePanel.Dock = DockStyle.Fill;
            tablePanel.Location = new System.Drawing.Point(4, 106);
            tablePanel.Name = "tableTablePanel";
            tablePanel.RowCount = itemRows;
            for (int i = 1; i <= itemRows; i++)
            {
                float rowHeith = 100f / itemRows;
                tablePanel.RowStyles.Add(new RowStyle(SizeType.Percent, rowHeith));//平分行宽度
            }
            tablePanel.Size = new System.Drawing.Size(600, 662);
            tablePanel.TabIndex = 1;

            int itemfontsize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
            nRightPageSize = itemCloumns * itemRows;
            // Tiles are added in index order, and the TableLayoutPanel places them left to right,
            // then top to bottom. Index 7 is therefore the first cell of the second row in a
            // 7-column grid.
            for (int i = 0; i < nRightPageSize; i++)
            {
                UCXxTable ucitem = new UCXxTable(itemfontsize, BaseForm.G_FontName,
                SysConfig.GetInstance().G_uiConfig.UIShowItemCode,
                SysConfig.GetInstance().G_uiConfig.UIShowItemImage,
               SysConfig.GetInstance().UCItemOpacityImg//设置购物车商品按钮背景透明度
                );
                ucitem.BackColor = Color.White;
                // Spacing between tiles comes from the UI config, so tile size shrinks as
                // UIItemSpace grows.
                ucitem.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                ucitem.Dock = DockStyle.Fill;
                tablePanel.Controls.Add(ucitem);
            }
        }

        /// <summary>
        /// Designer-created controls. InitializeComponent must fill them before the constructor's
        /// next lines use dgvTableDetailInfo, btnKeyBoard and UcCustomer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableBackground;
        public Panel panelHeader;
        public TableLayoutPanel tableLeft;
        private PictureBox picClose;
        private PictureBox picMin;
        private PictureBox PicNotificCenter;
        private PictureBox PicMsPifu;
        private Label lblStore;
        private TableLayoutPanel tableBody;
        private Panel panelRight;
        private TableLayoutPanel tableRight;
        private Label lblVersionTile;
        private PictureBox btnKeyBoard;
        private PictureBox picSKUbg;
        public TextBoxWatermark.WatermarkTextBox txtKeyWord;
        private UCButton btnSearchKey;
        private UCMsCustomer UcCustomer;
        private PictureBox PicPrint;
        private PictureBox PicNetWrok;
        private TButton BtnPos;
        private TButton BtnBack;
        private TButton BtnOther;
        private TButton BtnHandover;
        private TButton BtnItem;
        private UCButton BtnOrderBy;
        private TButton BtnYuyue;
        private UCButton BtnTableAdd;
        private UControlBase UCNav;
        private UCImgButton btnTableRight;
        private UCImgButton btnTableLeft;
        private UCButton BtnRefresh;
        private Panel palTableInfoOne;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label7;
        private Panel palTableInfoTwo;
        /// <summary>
        /// Its text being empty is the test CustomerClick uses to decide that no table is selected.
        /// </summary>
        private Label lblTableCode;
        private Label lblTableSalesman;
        private Label lblTableAmt;
        private Label lblTableQty;
        private Label lblTableTimespent;
        private Label lblTableCreatedTime;
        private Label lblTableName;
        /// <summary>
        /// Cart grid; because AutoGenerateColumns is off, only the designer columns declared
        /// further down are shown.
        /// </summary>
        private TDataGridView dgvTableDetailInfo;
        private TButton BtnBill;
        private TButton BtnProgrammeRule;
        private Label lblPersonNum;
        private Label label9;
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
        private Timer timeTable;
        private Label lblAreaTooltip;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private UCButton BtnChange;
        private UCButton BtnDeleteShopItem;
        private PictureBox picLockScreen;
        private UCButton BtnChangePrice;
        private UCButton BtnClear;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel3;
        private UCButton btnResetClock;
        private UCButton btnEndClock;
        private UCButton btnStartClock;
        private UCButton BtnPay;
        public Panel panelBottom;
        private Panel palBottomButton;
        private TButton BtnClearTable;
        private TButton BtnMerger;
        private TButton BtnBillingP;
        private TButton BtnOrder;
        private TButton BtnHzTable;
        private TableLayoutPanel tlpTime;
        private Panel panel3;
        private Label lblTime;
        private Panel panel4;
        private Label lblDay;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel2;
        private PictureBox picLogo;
        private UCButton btnZengsong;
        /// <summary>
        /// Designer columns of the cart grid; the constructor makes the columns at index 1 and 4
        /// non-sortable by position, so reordering these columns changes which ones are affected.
        /// </summary>
        private DataGridViewTextBoxColumn LineNo;
        private DataGridViewTextBoxColumn itemName;
        private DataGridViewTextBoxColumn itemQty;
        private DataGridViewTextBoxColumn itemPrice;
        private DataGridViewTextBoxColumn define4;
        private DataGridViewTextBoxColumn salespersonName;
        private DataGridViewTextBoxColumn id;
        private Timer rmindTableForm;
        private Label lblRemark;
        private Label label12;
        private UCButton BtnAreaAdd;
    }
}

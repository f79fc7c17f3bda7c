/*
 * Drives the main point-of-sale screen: it builds the cart, category menus and on-screen keyboard,
 * and turns live scale readings into quantities for weighed cart rows. The constructor wires the
 * shared sales and parameter events and starts a one-minute system timer. It then loads the item
 * cache, parses the preset weighing items from the cache, and restarts the scale reader, whose
 * readings come back through TakeWeight on the reader's thread and are marshalled onto the UI
 * thread. The Load handler applies store name, button fonts and layout sizes from the UI settings.
 * The Shown handler starts background work, builds menus and data, and finally adds the preset
 * weighing items to the cart and sets IsInit so the next reading is applied at once.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
/********************************************************
   * 功能描述：首页售卖界面
********************************************************/
namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : BaseForm
    {
        /// <summary>
        /// UI-thread timer created with a 100 ms interval in the constructor but only started in
        /// FrmMainShown.
        /// </summary>
        System.Windows.Forms.Timer formTimer;
        public bool DelFlag = false;//条形码、称重、键盘的手动检查功能选择是否显示“删除“键的Flag
        public CommonDataDown comDataDown { get; set; }
        public bool YdpShortcut = false;
        public int PayStatus = 0;

        int QtyNumber { get; set; }//数值保留小数位数

        #region Opacity属性
        /// <summary>
        /// Default skin index; replaced by the configured skin when the form loads.
        /// </summary>
        private int skinStr = 1;
        /// <summary>
        /// If this is true when the form is first shown, a message box lists where to check the
        /// category settings.
        /// </summary>
        private bool allCateDisPlay = false;
        /// <summary>
        /// Win32 MCI entry point from winmm.dll: sends a command string and can fill a reply
        /// buffer; the int result is the MCI error code.
        /// </summary>
        [DllImport("winmm.dll")] //声音动态库
        public static extern int mciSendString(
                string m_strCmd,
                string m_strReceive,
                int m_v1,
                int m_v2);
        /// <summary>
        /// 设置窗体透明度
        /// </summary>
        [DefaultValue(0), Browsable(false)]
        public new double Opacity
        {
            get
            {
                return base.Opacity;
            }
            set
            {
                // Whatever value is assigned is ignored and the base opacity is set to 0, so only
                // writes to base.Opacity change how visible the form is.
                base.Opacity = 0;
            }
        }
        #endregion

        /// <summary>
        /// Captured once in the constructor; when it is null, the Load handler skips every font,
        /// height and layout adjustment.
        /// </summary>
        private DrasaRia.SysManage.Entity.UISettingMaster UIConfig;
        private bool SuspendStockQtyNotEnough { get; set; }
        /// <summary>
        /// Read from the INI settings in the constructor.
        /// </summary>
        private bool isHideOrder;
        public bool isKbdInput = false;

        //自定义键盘
        private FrmKeyboard frmKeyborad;

        private DrasaRia.TControl.TablePanelEx tabPanelRightContent;
        private DrasaRia.TControl.TablePanelEx tabPanelRightContentKeyboard;
        private DrasaRia.TControl.TablePanelEx tabPanelTopMenu;
        private DrasaRia.TControl.TablePanelEx tabPanelTopMenuTwo;
        private DrasaRia.TControl.TablePanelEx tabPanelSecondMenu;

        public bool IsInit { get; set; }

        public bool IsModifyPrice { get; set; }
        /// <summary>
        /// While true, TakeWeight stops writing scale readings into the current weighed row, so the
        /// quantity cannot change during payment.
        /// </summary>
        private bool PayIsBegin { get; set; }//控制过线就称重

        private bool isGroup { get; set; }
        private List<DrasaRia.ItemManage.Entity.CategoryMaster> CatItemList { get; set; }
        private List<DrasaRia.ItemManage.Entity.CategoryMaster> CatSecondList { get; set; }

        private List<ItemMaster> RightItemList { get; set; }

        [Bindable(false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public UCSalesRow CurrentSalesRow { get; set; }
        public decimal ChangeAmt { get; set; }
        public string SalesNo { get; set; }
        public decimal ReturnSalesAmt { get; set; }
        public decimal SalesItemCount { get; set; }
        private string strAmtId = "";
        public CustMaster SelectedCustomer;
        System.Timers.Timer Timer_StartMessageCount = new System.Timers.Timer();//消息消费

        public void RefreshSalesUCData()
        {
            // Refreshing only when the list exists and holds row controls avoids work on an empty
            // cart.
            if (UcSalesRowList != null && UcSalesRowList.Controls.Count > 0)
            {
                UcSalesRowList.RefreashAllData();
            }
        }

        private ItemMaster CurrentItem { get; set; }
        private SalesDetailMaster CurrentSalesItem { get; set; }

        private string freeRemark = "";
        private string selectCateCode = "";
        private string tableNo = "";
        private string oldSupendTableNo = "";
        private string StrGrossWeight { get; set; }
        /// <summary>
        /// Reads through to the configuration singleton on every access instead of keeping its own
        /// reference.
        /// </summary>
        private HardwareSettingMaster ObjHWMaster
        {
            get
            {
                return SysConfig.GetInstance().G_hardwareConfig;
            }
        }

        /// <summary>
        /// Counter that TakeWeight uses to throttle promotion refreshes: 0 means no positive weight
        /// yet, and a refresh fires when it is 0 or 3.
        /// </summary>
        private int TakeQty = 0;
        public bool isKey = false;

        private System.Timers.Timer SysTimer = new System.Timers.Timer();
        /// <summary>
        /// 60,000 ms, i.e. one minute, assigned to SysTimer in the constructor.
        /// </summary>
        private int SysTimeInterval { get; set; } = 1000 * 60;
        private string strShoppId = string.Empty;//门店ID

        private DrasaRia.Common.UcItemStyle ItemStyle = CommonFormSet.GetUcItemStyle();

        public int count = 0;
        private System.TimeSpan ts1;
        private System.TimeSpan ts2;
        private bool IsDel = false;
        private bool IsControlOrBtn = false;

        private List<ItemMaster> LstSalesItem { get; set; } = new List<ItemMaster>();
        /// <summary>
        /// Tare subtracted from every scale reading; parsed from the third ';' segment of the
        /// weighing preset, 0 when absent or unparsable.
        /// </summary>
        private decimal GrossWeight = 0.00M;

        private string preSearchKeyword = string.Empty;
        private int[] ts = new int[2];//记录两次点击的时间
        private Color unSelectedColor = ColorTranslator.FromHtml("#e3ebdd");
        private Color unSelectedColor1 = Color.FromArgb(0, 255, 255, 255);//透明
        private Color selectedColor = ColorTranslator.FromHtml("#96c386");//绿
        private Color unSelectedColor_bj = ColorTranslator.FromHtml("#f8f1e6");
        private Color unSelectedColor1_bj = Color.FromArgb(0, 255, 255, 255);
        private Color selectedColor_bj = ColorTranslator.FromHtml("#e2eadb");

        private Color BlueCateBackColor = Color.FromArgb(5, 136, 180);//清晰的蓝
        private Color BlueCateBorderColor = Color.FromArgb(0, 117, 155);//灰蓝
        private Color BlueHeadBackColor = Color.FromArgb(0, 153, 203);//深一点的蓝
        private Color BlueBottomBackColor = Color.FromArgb(224, 239, 246);//浅蓝 
        private Color CiZuanCateBackColor = Color.FromArgb(163, 85, 28);//棕色
        private Color CiZuanCateBorderColor = Color.FromArgb(134, 64, 14);//深棕色
        private Color CiZuanHeadBackColor = Color.Transparent;
        private Color CiZuanBottomBackColor = Color.FromArgb(165, 110, 72);//浅棕色
        private Color GreenCateBackColor = Color.FromArgb(59, 137, 60);//清晰的绿
        private Color GreenCateBorderColor = Color.FromArgb(51, 90, 35);//灰绿色
        private Color GreenHeadBackColor = Color.FromArgb(103, 181, 70);//深一点的绿
        private Color GreenBottomBackColor = Color.FromArgb(156, 206, 138);//浅艳绿
        private Color ChoseCateBackColor = Color.FromArgb(238, 127, 48);

        private readonly int nSalesItemHight = 68;//商品行高度
        private int nRightPageSize = 39;//右侧每页数量
        private int nRightPageIndex = 1;//右侧每页的索引
        private int nCatPageSize = 7;//分类每页数量
        private int nCatPageIndex = 1;//分类每页的索引
        /// <summary>
        /// Total page counts start at 0 and stay there until the matching list has been paged.
        /// </summary>
        private int nRightTTLPage = 0;//右侧一共分几页
        private int nCatTTLPage = 0;//分类一共分几页
        private int nCatSecondPageSize = 7;//第二列分类每页数量
        private int nCatSecondPageIndex = 1;//第二列分类每页的索引
        private int nCatSecondTTLPage = 0;//第二列分类一共分几页

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pHeader;
        private System.Windows.Forms.PictureBox picExit;
        private System.Windows.Forms.PictureBox picMinSize;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.PictureBox picLockScreen;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.Label lblStoreName;
        private System.Windows.Forms.Label lblStoreUserName;
        private System.Windows.Forms.Label lblVersionTiltes;
        private System.Windows.Forms.PictureBox picPifu;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Panel palSales;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tRightMenu;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.PictureBox picItemOrder;
        private System.Windows.Forms.PictureBox btnKeyboard;
        private DrasaRia.TControl.TButton btnAddItem;
        private DrasaRia.TControl.TButton btnNoCode;
        private DrasaRia.TControl.TButton btnSearchKey;
        public TextBoxWatermark.WatermarkTextBox txtKeyword;
        private System.Windows.Forms.PictureBox picSKUbg;
        private System.Windows.Forms.TableLayoutPanel tRightTopMeun;
        private System.Windows.Forms.Button btnRightCat;
        private System.Windows.Forms.Button btnLeftCat;
        private System.Windows.Forms.TableLayoutPanel tRightSecondMeun;
        private System.Windows.Forms.Button btnRightSecondCat;
        private System.Windows.Forms.Button btnLeftSecondCat;
        public System.Windows.Forms.Panel pleftMenu;
        private System.Windows.Forms.TableLayoutPanel leftTable;
        public UCSalesRowList UcSalesRowList;
        private DrasaRia.TControl.TButton btnPageDown;
        private DrasaRia.TControl.TButton btnCancelSales;
        private DrasaRia.TControl.TButton btnPageUp;
        private System.Windows.Forms.Panel pCenterMenu;
        private System.Windows.Forms.FlowLayoutPanel flowLCenterPanel;
        private DrasaRia.TControl.TButton btnReduceQty;
        private DrasaRia.TControl.TButton btnAddQty;
        private DrasaRia.TControl.TButton btnChangeQty;
        public DrasaRia.TControl.TButton btnChangePrice;
        public DrasaRia.TControl.TButton btnDiscount;
        public DrasaRia.TControl.TButton btnReturn;
        private DrasaRia.TControl.TButton btnHandover;
        private DrasaRia.TControl.TButton btnCustomer;
        private DrasaRia.TControl.TButton btnZengsong;
        private DrasaRia.TControl.TButton btnOther;
        public System.Windows.Forms.Panel palSys;
        private System.Windows.Forms.PictureBox picNotificationCenter;
        private System.Windows.Forms.Label lblMessageCount;
        private System.Windows.Forms.Panel PanelDisc;
        private System.Windows.Forms.Label lblDisc;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.Button BtnYdPay;
        private DrasaRia.TControl.TButton btnOpenReprintSalesdoc;
        private System.Windows.Forms.PictureBox picDataSwap;
        private System.Windows.Forms.Timer timer2;
        public DrasaRia.TControl.TButton btnDelete;
        private System.Windows.Forms.Button btnNextCat;
        private System.Windows.Forms.Button btnPreviousCat;
        private System.Windows.Forms.Panel paneldl;
        private System.Windows.Forms.LinkLabel lblVersionTilte;
        private System.Windows.Forms.LinkLabel lblVersionTiltess;
        private UCOtherkeyboard ucOtherkeyboard1;
        private System.Windows.Forms.Label LblShowStock;
        private System.Windows.Forms.PictureBox picOpenMoney;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelMessage;
        private System.Windows.Forms.FlowLayoutPanel flpBottom;
        private DrasaRia.TControl.TButton BtnCustPay;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPay;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private UCTakeWeightCust TakeWeightCust;
        private DrasaRia.TControl.TButton BtnOrder;
        private DrasaRia.TControl.TButton BtnAllOrders;
        private DrasaRia.TControl.TButton btnSuspend;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmScMainExt()
        {
            // Must run first, because every following line touches controls that the designer code
            // creates.
            InitializeComponent();
            // Writes the base property directly, since the overridden Opacity setter discards its
            // value.
            base.Opacity = 0;
            DrasaRia.BaseForm.SalesMode = true;
            ShowCustomKeys();
            // Turns off WinForms cross-thread call checking for this form; TakeWeight still
            // marshals scale data through Invoke.
            CheckForIllegalCrossThreadCalls = false;
            TakeWeightCust.BtnRetailWholesale.Visible = false;
            SysConfig.GetInstance().BtnBasicImg = ResourceMain.main_button;
            // The timer is created here but not started, so its Tick handler cannot run before the
            // form is shown.
            formTimer = new System.Windows.Forms.Timer();
            formTimer.Interval = 100;
            formTimer.Tick += new EventHandler(formTimer_Tick);
            TextBoxTool.SetWatermark(txtKeyword, "条码/拼音码/名称[F1]");
            UcSalesRowList.VerticalScroll.Visible = false;
            btnKeyboard.Click += new System.EventHandler(this.picKeyboard_Click);
            UIConfig = DrasaRia.SysConfig.GetInstance().G_uiConfig;
            strShoppId = DrasaRia.BaseForm.GetShoppeid(ShoppeId);
            //是否隐藏订单
            isHideOrder = DrasaRia.SysConfig.GetInstance().SysINIData.IsHideOrder;
            //键盘事件
            ucOtherkeyboard1.keyboardOther += new UCOtherkeyboard.OtherKeyboardEventHandler(this.Keyboardother_Click);
            ucOtherkeyboard1.keyboardClear += new UCOtherkeyboard.OtherKeyboardEventHandler(this.Keyboardclear_Click);
            ucOtherkeyboard1.keyboardPutaway += new UCOtherkeyboard.OtherKeyboardEventHandler(this.Keyboardputaway_Click);
            //价格策略修改
            CommonSales.RefreshSalesByPromEvent += new RefreshSalesEventHandler(this.RefreshSalesByProm);
            //香港参数修改作用价格范围
            CommonSales.RefreshSalesBySpecial += new EventHandler<SalesDetailEventArgs>(this.RefreshSalesBySpecial);
            //参数暂时修改
            CommonFormSet.RefreshParamSet += new RefreshParamSetEventHandler(this.ComRefreshParamSet);
            //普通销售商品时修改商品
            CommonFormSet.RefreshItem += new Action<ItemMaster>(this.ComRefreshItem);
            //清空当前购物车的小票
            CommonSales.ClearPosSales += new EventHandler(this.ClearPosSales);
            //显示库存信息
            CommonSales.RefreshShowStock += new Action<string>(this.RefreshShowStock);
            //重绑会员事件
            TakeWeightCust.CustomerClick -= UCustomerClick;
            // Removing the handler before adding it keeps UCustomerClick subscribed only once on
            // this control.
            TakeWeightCust.CustomerClick += UCustomerClick;
            // The sales status starts as ended and is copied into CommonParam so both singletons
            // agree before the first sale.
            SysConfig.GetInstance().G_SalesStatusEnum = SalesStatusEnum.结束;
            CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;

            // Initial date and time text, set as the form is built.
            lblDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");

            lblTime.Text = System.DateTime.Now.ToString("HH:mm"); ;

            // A System.Timers.Timer without a synchronizing object raises Elapsed on a thread-pool
            // thread, once per minute here.
            SysTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.SysTimerShow);
            SysTimer.Interval = SysTimeInterval;
            SysTimer.Enabled = true;

            // The item cache must be filled before GetSalesItems, which looks its preset codes up
            // in this list; items in the hidden category ids are passed as a filter.
            DrasaRia.SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetAllList(new string[] { DrasaRia.SysConfig.GetInstance().HideCateIds });

            GetSalesItems();

            // Scale reading starts last, after the tare and preset items are known.
            LoadWeight();
        }

        /// <summary>
        /// Restarts scale reading: it clears the reading history, hands over the hardware settings,
        /// and detaches TakeWeight and stops the old reader thread. It then reattaches the handler
        /// and starts reading again, so the handler is never attached twice.
        /// </summary>
        private void LoadWeight()
        {
            CommonFormSet.GetInstance().LstWeight.Clear();
            WeightUtil.GetInstance().HardConfig = DrasaRia.SysConfig.GetInstance().G_hardwareConfig;
            WeightUtil.GetInstance().TakeWeight -= TakeWeight;
            WeightUtil.GetInstance().StopReadWeightDataThread();
            Thread.Sleep(1);
            WeightUtil.GetInstance().TakeWeight += TakeWeight;
            WeightUtil.GetInstance().GetWeightData(DrasaRia.SysConfig.GetInstance().G_hardwareConfig);
        }

        /// <summary>
        /// obj is the raw weight text and dValue an optional stability flag from the reader. Work
        /// is skipped until the window handle exists, because Control.Invoke throws without one.
        /// </summary>
        private void TakeWeight(string obj, string dValue)
        {
            if (this.IsHandleCreated)
            {
                //解决跨线程访问UI的问题
                try
                {
                    // Stays 0 unless the current row is a weighed item, so the customer panel
                    // shows no amount for plain readings.
                    decimal price = 0.00M;
                    if (!string.IsNullOrEmpty(obj))
                    {
                        // Invoke blocks the reader thread until this block has finished on the UI
                        // thread.
                        this.Invoke(new Action(() =>
                        {
                            List<string> wList = CommonFormSet.GetInstance().LstWeight;

                            // Keeps a rolling window of the last three readings; the oldest is
                            // dropped before the new one is added.
                            if (wList.Count >= 3)
                            {
                                wList.RemoveAt(0);
                            }
                            wList.Add(obj);
                            // Stable when every reading in the window is equal: 1.200, 1.200,
                            // 1.205 gives two distinct values and false. A single first reading
                            // counts as stable.
                            bool bChangeWeight = wList.Distinct().Count() > 1 ? false : true;
                            if (!string.IsNullOrEmpty(dValue))
                            {
                                // A status from the device overrides the window test: "S" means
                                // stable, and any other non-empty value means unstable.
                                bChangeWeight = dValue.Equals("S") ? true : false;
                            }
                            // Accumulation mode is on for any setting other than NotAccum.
                            bool isAccum = DrasaRia.SysConfig.GetInstance().G_hardwareConfig.Accum != Common.ElecAccum.NotAccum ? true : false;
                            // Only a selected row holding a weighed item that is not an
                            // electronic-barcode item, outside payment, takes its quantity from
                            // the scale.
                            if (UcSalesRowList.CurrentUCSales != null && UcSalesRowList.CurrentUCSales.salesItem != null
                                && UcSalesRowList.CurrentUCSales.salesItem.FlagType == Common.MeasureFlagType.称重
                                && !UcSalesRowList.CurrentUCSales.salesItem.ElecBar && !PayIsBegin)
                            {
                                SalesDetailMaster tempSales = UcSalesRowList.CurrentUCSales.salesItem;
                                decimal tempWeight = 0.000M;
                                decimal.TryParse(obj, out tempWeight);
                                // Scales by the configured factor, truncates to grams and rounds
                                // to three decimals; with factor 1 and reading 1.23456, 1234.56
                                // truncates to 1234, giving 1.234.
                                decimal tempQty = Math.Round((Math.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * tempWeight * 1000) * (1 / 1000M))
                                                            , 3);
                                // Tare is subtracted after truncation: 1.234 minus 0.05 gives
                                // 1.184. A reading below the tare gives a quantity of zero or
                                // less.
                                tempQty = tempQty - GrossWeight;
                                // The quantity is stored on every reading, even when the price
                                // refresh below is skipped.
                                tempSales.SalesQty = tempQty;
                                // Counting runs only on the first reading after start-up or on
                                // stable readings; an unstable reading resets the counter to 1.
                                if (IsInit || bChangeWeight)
                                {
                                    // Traced: 0 becomes 1 and refreshes; the next stable readings
                                    // give 2 and 3 with no refresh; at 3 it becomes 4, refreshes
                                    // and drops to 1. So prices refresh on the first positive
                                    // stable weight and then every third stable reading.
                                    if (tempSales.SalesQty > 0 && (TakeQty == 0 || TakeQty == 3))
                                    {
                                        TakeQty++;
                                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, Common.BtnOperateType.称重, true);
                                        if (TakeQty >= 3)
                                        {
                                            TakeQty = 1;
                                        }
                                    }
                                    else if (tempSales.SalesQty <= 0)
                                    {
                                        // Zero or negative weight, such as an empty pan, resets
                                        // the counter, so the next positive weight refreshes at
                                        // once.
                                        TakeQty = 0;
                                    }
                                    else
                                    {
                                        TakeQty++;
                                    }
                                }
                                else
                                {
                                    TakeQty = 1;
                                }
                                // Read after any refresh, so the customer panel shows the row
                                // amount as recalculated.
                                price = tempSales.ShopSalesAmt;
                                // Cleared after one use, so only the first reading after the form
                                // is shown bypasses the stability test.
                                IsInit = false;
                                UcSalesRowList.CurrentUCSales.SetDataSource(tempSales);
                                // Recomputes the cart totals after the row's quantity has changed.
                                BindTTLSales();
                            }
                            // The second screen and the customer weight panel get every reading,
                            // whether or not a weighed row is selected.
                            CommonFormSet.SecondScreenSetWeight(obj);
                            this.TakeWeightCust.SetDatasource(obj, price, SelectedCustomer, bChangeWeight, isAccum);

                            if (DrasaRia.SysConfig.GetInstance().SysINIData.IsRestartElecAccum)
                            {
                                if (bChangeWeight)
                                {
                                    decimal w = 0M;
                                    decimal.TryParse(wList[0], out w);
                                    // When the settings ask for it, a stable window whose oldest
                                    // reading lies between 0 and 0.002 inclusive flags every cart
                                    // item with CheckFlag.
                                    if (w >= 0.000M && w <= 0.002M)
                                    {
                                        UcSalesRowList.SalesItemList.ForEach(p =>
                                        {
                                            p.CheckFlag = true;
                                        });
                                    }
                                }
                            }

                        }));
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Parses the weighing preset "main;aux1,aux2;tare". For example "A001;B002,B003;0.05"
        /// makes A001 the current item, adds A001, B002 and B003 to LstSalesItem, and sets the tare
        /// to 0.05. Codes not found in the item cache are skipped.
        /// </summary>
        private void GetSalesItems()
        {
            // Cleared first, so calling this again replaces the list instead of adding duplicates.
            LstSalesItem.Clear();
            string[] tempStr = Utils.ReplaceStr(DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.BaseZJWeItem ?? "").Split(';');
            if (tempStr != null && tempStr.Count() > 0)
            {
                string itemcode = tempStr[0];
                ItemMaster tt = DrasaRia.SysConfig.GetInstance().G_LstItemCache.Find(p => p.ItemCode == itemcode);
                if (tt != null)
                {
                    CurrentItem = tt;
                    LstSalesItem.Add(tt);
                }
                //在QR添加辅称重项
                if (tempStr.Count() > 1)
                {
                    string[] tempCode = null;
                    // A comma-separated second segment yields several auxiliary codes, an empty
                    // one yields none, and any other text is one code.
                    if (tempStr[1].Contains(","))
                    {
                        tempCode = tempStr[1].Split(',');
                    }
                    else if ((tempStr[1] ?? "").Equals(""))
                    {
                        tempCode = null;
                    }
                    else
                    {
                        tempCode = new string[] { tempStr[1] };
                    }
                    if (tempCode != null)
                    {
                        foreach (string code in tempCode)
                        {
                            tt = DrasaRia.SysConfig.GetInstance().G_LstItemCache.Find(p => p.ItemCode == code);
                            if (tt != null)
                            {
                                LstSalesItem.Add(tt);
                            }
                        }
                    }
                }

                if (tempStr != null && tempStr.Count() > 2)
                {
                    StrGrossWeight = tempStr[2];
                    //皮重
                    try
                    {
                        GrossWeight = 0.00M;
                        // On a failed parse, such as "abc", the tare falls back to 0 and weights
                        // are used as read.
                        if (!decimal.TryParse(StrGrossWeight, out GrossWeight))
                        {
                            GrossWeight = 0.00M;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogByError("加载皮重预选项出错!" + ex);
                    }
                }
            }
        }

        /// <summary>
        /// 主界面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMainLoad(object sender, EventArgs e)
        {

            skinStr = SysConfig.GetInstance().Skin;
            //加载店铺信息
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                string tempStoreName = Common.Utils.GetStoreName(SysConfig.GetInstance().G_StoreInfo.StoreName);
                // The header shows the store name followed by the POS id, e.g. "StoreA-01".
                lblStoreName.Text = string.Format("{0}-{1}", tempStoreName, this.POSId);
            }
           
            btnAddItem.FlatAppearance.BorderSize = 0;
            btnAddItem.ForeColor = Color.White;

            QtyNumber = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;//保存数量保留小数位数
            this.btnHandover.Visible = DrasaRia.SysConfig.GetInstance().NeedHandover;

            btnKeyboard.BackColor = Color.Transparent;
            btnKeyboard.ForeColor = Color.White;
            pleftMenu.BackColor = Color.FromArgb(248, 241, 230);
            // The message centre icon and counter appear only when the store has a system code;
            // otherwise the message panel is hidden as well.
            if (SysConfig.GetInstance().G_StoreInfo != null
               && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                this.picNotificationCenter.Visible = true;
                this.lblMessageCount.Visible = true;
            }
            else
            {
                this.picNotificationCenter.Visible = false;
                this.lblMessageCount.Visible = false;
                this.panelMessage.Visible = false;
            }


            // With the second pay option shown, the pay button uses a two-line label; otherwise it
            // uses one line. Either way it starts at the currency symbol and 0.00.
            if (SysConfig.GetInstance().SysINIData.ShowYdPay == "1")
            {
                btnPay.Text = string.Format("  收款\r\n"+ SysConfig.GetInstance().paySymbol + "0.00");
            }
            else
            {
                btnPay.Text = string.Format("收款     "+ SysConfig.GetInstance().paySymbol + "0.00");
            }

            if (this.UIConfig != null)
            {
                this.btnDelete.Font = new Font("微軟正黑體", UIConfig.BtnFontSize, FontStyle.Bold);
                this.btnDelete.Height = UIConfig.BtnHeight;
                this.btnChangeQty.Font = new Font("微軟正黑體", UIConfig.BtnFontSize, FontStyle.Bold);
                this.btnChangeQty.Height = UIConfig.BtnHeight;
                this.btnChangePrice.Font = new Font("微軟正黑體", UIConfig.BtnFontSize, FontStyle.Bold);
                this.btnChangePrice.Height = UIConfig.BtnHeight;
                this.btnDiscount.Font = new Font("微軟正黑體", UIConfig.BtnFontSize, FontStyle.Bold);
                this.btnDiscount.Height = UIConfig.BtnHeight;
                this.btnReturn.Font = new Font("微軟正黑體", UIConfig.BtnFontSize, FontStyle.Bold);
                this.btnReturn.Height = UIConfig.BtnHeight;
                this.btnHandover.Font = new Font("微軟正黑體", UIConfig.BtnFontSize, FontStyle.Bold);
                this.btnHandover.Height = UIConfig.BtnHeight;
                this.btnCustomer.Font = new Font("微軟正黑體", UIConfig.BtnFontSize, FontStyle.Bold);
                this.btnCustomer.Height = UIConfig.BtnHeight;
                this.BtnAllOrders.Font = new Font("微軟正黑體", UIConfig.BtnFontSize, FontStyle.Bold);
                this.BtnAllOrders.Height = UIConfig.BtnHeight;
                this.btnZengsong.Font = new Font("微軟正黑體", UIConfig.BtnFontSize, FontStyle.Bold);
                this.btnZengsong.Height = UIConfig.BtnHeight;
                this.btnOther.Font = new Font("微軟正黑體", UIConfig.BtnFontSize, FontStyle.Bold);
                this.btnOther.Height = UIConfig.BtnHeight;

                float fSizeTypeHeight = UIConfig.SizeTypeHeight;
                // Two-row categories double the height of the category row and split the top menu
                // in half; otherwise that second row is collapsed to 0.
                if (UIConfig.UIShowCateInTwoRows)
                {
                    tRightMenu.RowStyles[1] = new RowStyle(SizeType.Absolute, fSizeTypeHeight * 2);
                    tRightTopMeun.RowStyles[1] = new RowStyle(SizeType.Percent, 50);
                }
                else
                {
                    tRightMenu.RowStyles[1] = new RowStyle(SizeType.Absolute, fSizeTypeHeight);
                    tRightTopMeun.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                }
                tRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, fSizeTypeHeight);

                // The cart column gets a fixed width, which the three buttons below are sized
                // from.
                tableLayoutPanel1.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, UIConfig.ShoppingCartWidth);

                // The three bottom buttons each get a quarter of the cart width. With width 480
                // and a designer width of 100, each grows by 20, PageDown moves right by 20 and
                // CancelSales by 40, to make room for the widened buttons on their left.
                int ButtonPageUpWidt = this.btnPageUp.Width;
                int ButtonWidth = UIConfig.ShoppingCartWidth / 4;
                int ButtonComplement = ButtonWidth - ButtonPageUpWidt;

                btnPageUp.Width = ButtonWidth;
                Point btnPageDownLocation = this.btnPageDown.Location;
                btnPageDownLocation.X += ButtonComplement;
                this.btnPageDown.Location = btnPageDownLocation;
                this.btnPageDown.Width = ButtonWidth;
                Point btnCancelSales = this.btnCancelSales.Location;
                btnCancelSales.X += ButtonComplement * 2;
                this.btnCancelSales.Location = btnCancelSales;
                this.btnCancelSales.Width = ButtonWidth;
            }

        }

        /// <summary>
        /// 主界面显示事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMainShown(object sender, EventArgs e)
        {
            // IsBackground keeps this download thread from holding the process open when the form
            // closes.
            new Thread(DownLoadPay) { IsBackground = true }.Start();
            formTimer.Start();
            DataSwaps(false);//新数据才交换
            ShowItemList();
            ShowItemListKeyboard();
            RemoveSearchMain();
            ucOtherkeyboard1.SwitchInput();
            this.Location = new Point(0, 0);
            // The first-level category menu must exist before ClickFirstTopMenu selects its first
            // entry.
            ShowTopMenuList();//显示一级分类
            InitForm();
            RemoveCustByMain();
            InitData();
            SysConfig.GetInstance().RefreshPromotion();
            SysConfig.GetInstance().RefreshStoreDicItem();
            // The cart rounds amounts with the configured rounding type.
            UcSalesRowList.AmountRoundType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            frmKeyborad = new DrasaRia.FrmKeyboard();
            this.MaximizeBox = true;
            ClickFirstTopMenu();//默认加载一级分类第一个
            txtKeyword.Focus();

            ShowYdPay();

            ShowReprintSalesdocBtn();

            //显示版本号
            string tempVer = string.Format("{0}-{1}", Common.Utils.GetPOSVersion(), DrasaRia.SysConfig.GetInstance().StoreVersionByName);
            tempVer = tempVer + System.Environment.NewLine + string.Format("收银员：{0}", StaffName);
            lblVersionTilte.Text = tempVer;
            // The cloud account line is shown only when the store system code is set, and both
            // labels are disabled when the settings hide it.
            if (!DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                tempVer = string.Format("云帐户：{0}", API.APICommonData.GetInstance().userId);
                this.lblVersionTiltess.Text = tempVer;
                this.lblVersionTiltess.Visible = true;
                this.lblVersionTilte.Enabled = SysConfig.GetInstance().G_uiConfig.IsHideYun ? false : true;
                this.lblVersionTiltess.Enabled = SysConfig.GetInstance().G_uiConfig.IsHideYun ? false : true;
            }


            lblStoreName.Font = new Font("楷体", 20, FontStyle.Bold, GraphicsUnit.Point, 134);

            //人脸识别
            if (!string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().SysINIData.ISOpenFace)
                && string.Compare(DrasaRia.SysConfig.GetInstance().SysINIData.ISOpenFace, "1", true) == 0)
            {
                new Thread(DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI.WXFacePayCommonBLL.InitWXPayFace) { IsBackground = true }.Start();
            }

            if (allCateDisPlay)
            {
                DrasaRiaMessageBox.ShowMsg("所有分类不显示:1.请检查云端商品类别设置;2.请检查参数设置,界面设置'仅显示有商品的类别';3.请检查参数设置-商品设置-商品分类设置!");
            }
            //无权限隐藏商品新建
            if (DrasaRia.SysConfig.GetInstance().G_StoreInfo != null
                && DrasaRia.SysConfig.GetInstance().G_StoreInfo.includeMainStore
                && !DrasaRia.Common.JsonFile<bool>.IsSubstorePermmgr("2510", DrasaRia.SysConfig.GetInstance().SubstorePermmgrList))
            {
                this.btnAddItem.Visible = false;
            }
            //发送心跳
            SendHertbeat();

            this.LblShowStock.Visible = DrasaRia.SysConfig.GetInstance().SysINIData.IsShowStock;

            // Preset weighing items are added to the cart only after menus and data exist, each
            // through AddShopSales with its first argument set to true.
            if (LstSalesItem != null && LstSalesItem.Count > 0)
            {
                LstSalesItem.ForEach(p =>
                {
                    AddShopSales(true, p);
                });
            }
            // Set after the items are added, so the next scale reading updates the weighed row
            // even before three equal readings arrive.
            IsInit = true;
            ChoiceCurrentRow();
        }



    }
}

/*
 * Drives a touch-screen form that prints price labels for prepackaged goods. The operator picks a
 * product from a paged grid filtered by category, by live keyword search or by a scale barcode.
 * The form turns that product into a SalesDetailMaster, takes its weight from a scale or a dialog,
 * and shows name, unit price, quantity, total and copy count on the left panel. ScanSKUByBase
 * fills objDetail and _masterObj; btnPrint_Click and the weight timer read both, and printing is
 * refused while the name label is empty. RightItemList holds the current result set numbered
 * through LineNo, and BindRightItem pages it into a fixed grid of UCItem tiles followed by one
 * UCNav cell. The Shown handler has to build that grid and the category bar before it clicks the
 * first category, because the search path indexes both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using System.Runtime.InteropServices;
using System.IO;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.ResultModel;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using System.Data.SQLite;
using System.Data;
using DrasaRia.Device.Printer;
using DrasaRia.Report;
using System.Drawing;
using System.Drawing.Printing;
using DrasaRia.SysManageUI;
using DrasaRia.TLog;
using DrasaRia.CommonTool;
using System.Timers;

namespace DrasaRia.MainMenu
{
    public partial class FrmPrepackaging : BaseForm
    {
        #region 变量
        /// <summary>
        /// Created in the Shown handler and passed to FrmSelectItem. HiddenFrmKeyword hides it
        /// before category paging and product search, and it tolerates the field still being null
        /// before Shown has run.
        /// </summary>
        FrmKeyboard frmKeyborad = null;
        /// <summary>
        /// 分类商品列表
        /// </summary>
        private List<CategoryMaster> CatItemList { get; set; }

        /// <summary>
        /// 分类次级列表
        /// </summary>
        private List<CategoryMaster> CatSecondList { get; set; }

        /// <summary>
        /// 右边商品列表
        /// </summary>
        private List<ItemMaster> RightItemList { get; set; }

        /// <summary>
        /// 缓存商品列表
        /// </summary>
        private List<ItemMaster> AllItemList { get; set; }

        /// <summary>
        /// 返回主商品类
        /// </summary>
        public ItemMaster _masterObj { get; set; }

        /// <summary>
        /// 右边商品区域
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tabPanelRightContent;
        /// <summary>
        /// 顶部类别区域
        /// </summary>
        private TablePanelEx tabPanelTopMenu;
        /// <summary>
        /// 次级类别区域
        /// </summary>
        private TablePanelEx tabPanelSecondMenu;
        /// <summary>
        /// 窗体渐显定时器
        /// </summary>
        private System.Windows.Forms.Timer formTimer;

        public bool uploga = false;//是否是角度上传 true redis false 线下
        public int PayStatus = 0;
        /// <summary>
        /// 按键的位置
        /// </summary>
        private string selectCateCode = "";
        /// <summary>
        /// UI布局，
        /// </summary>
        UISettingMaster g_UISettingMaster = null;
        /// <summary> 
        /// 称重单品打印
        /// </summary>
        private bool IsWeightPrint = false;
        /// <summary> 
        /// 定时器称重
        /// </summary>
        private System.Timers.Timer WeightTimer = new System.Timers.Timer();
        /// <summary> 
        /// 称重后清零状态
        /// </summary>
        private bool IsWeightClearing = true;
        /// <summary> 
        /// 称重单品打印
        /// </summary>
        private int WeightPrintNum = 0;
        /// <summary> 
        /// 称重搜索锁
        /// </summary>
        private static readonly object LockWeightSearch = new object();

        /// <summary> 
        /// 获取或设置一个值，该值指示控件的不透明度
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(false)]
        public new double Opacity
        {
            // The getter passes straight through to the form, so formTimer_Tick reads the real
            // fade level even though the setter below never stores the value it is given.
            get
            {
                return base.Opacity;
            }
            set
            {
                // Every assignment through this property, including the one in the constructor,
                // resets the window to fully transparent. formTimer_Tick raises the level by
                // writing base.Opacity directly, which bypasses this setter.
                base.Opacity = 0;
            }
        }

        /// <summary>
        /// 是否显示关键词
        /// </summary>
        private bool KeywordStatus = false;

        #region 分页属性
        /// <summary>
        /// 右边每页数量
        /// </summary>
        private int nRightPageSize = 39;
        /// <summary>
        /// 右边当前页
        /// </summary>
        private int nRightPageIndex = 1;
        /// <summary>
        /// 右边总页数
        /// </summary>
        private int nRightTTLPage;
        /// <summary>
        /// 分类每页数量
        /// </summary>
        private int nCatPageSize = 7;
        /// <summary>
        /// 分类当前页
        /// </summary>
        private int nCatPageIndex = 1;
        /// <summary>
        /// 分类总页数
        /// </summary>
        private int nCatTTLPage;
        /// <summary>
        /// 分类次级每页数量
        /// </summary>
        private int nCatSecondPageSize = 7;
        /// <summary>
        /// 分类次级当前页
        /// </summary>
        private int nCatSecondPageIndex = 1;
        /// <summary>
        /// 分类次级总页数
        /// </summary>
        private int nCatSecondTTLPage;
        #endregion

        #region 商品颜色
        /// <summary>
        /// Plain tile colour. BindRightItem and ucItem_Selected compare each tile's BackColor with
        /// it to decide whether the tile may be re-coloured, so tiles that carry it are left
        /// untouched.
        /// </summary>
        private Color unSelectedColor = ColorTranslator.FromHtml("#e3ebdd");
        /// <summary>
        /// Alpha is 0, so this is fully transparent white. In image-less mode ucItem_Selected
        /// treats tiles with this back colour like plain tiles and does not restyle them.
        /// </summary>
        private Color unSelectedColor1 = Color.FromArgb(0, 255, 255, 255);
        private Color selectedColor = ColorTranslator.FromHtml("#96c386");
        /// <summary>
        /// Back colour for filled tiles in image mode. It is applied both when a page is bound and
        /// when another tile becomes the selected one.
        /// </summary>
        private Color unSelectedColor_bj = ColorTranslator.FromHtml("#f8f1e6");
        private Color unSelectedColor1_bj = Color.FromArgb(0, 255, 255, 255);
        /// <summary>
        /// Highlight for the tapped tile when UIShowItemImage is on. Every other filled tile falls
        /// back to unSelectedColor_bj.
        /// </summary>
        private Color selectedColor_bj = ColorTranslator.FromHtml("#e2eadb");
        #endregion

        /// <summary>
        /// 上次搜索关键字
        /// </summary>
        private string preSearchKeyword = string.Empty;
        private int[] ts = new int[2];
        #endregion
        /// <summary>
        /// 商品明细数据
        /// </summary>
        private SalesDetailMaster objDetail { get; set; }

        private List<ItemimageMaster> ItemimageList { get; set; }

        /// <summary>
        /// Set once in FormLoad from G_BaseParamConfig.QtyNumber, or 2 when that configuration is
        /// missing. btnPrint_Click declares a local of the same name, which hides this property
        /// inside that method.
        /// </summary>
        private int QtyNumber { get; set; }

        private System.Drawing.Image onLineImage;
        private System.Drawing.Image offLineImage;

        /// <summary>
        /// Holds whether the last non-empty keyword parsed as a whole number. The key-up handlers
        /// use it to choose between an immediate text search and the typing-speed check for numeric
        /// codes.
        /// </summary>
        public bool isKey = false;
        /// <summary>
        /// Time of the latest keystroke that left exactly one character in the search box. It is
        /// compared with ts2 to tell hand typing from a fast barcode scanner.
        /// </summary>
        private System.TimeSpan ts1;
        /// <summary>
        /// Time of the latest keystroke that left exactly two characters in the search box. Only
        /// its distance from ts1 matters.
        /// </summary>
        private System.TimeSpan ts2;
        /// <summary>
        /// While this stays at 0 or below, the key-up handlers recompute isKey from the text on
        /// every non-empty key-up.
        /// </summary>
        public int count = 0;
        /// <summary>
        /// 重量小数位数
        /// </summary>
        public int weightNumber;
        /// <summary>
        /// 是否已检测打印机
        /// </summary>
        public bool IsOpenPrint;
        #region 事件
        public FrmPrepackaging()
        {
            InitializeComponent();

            // Continuous printing mode: the scale is polled every 105 ms on a pool thread, and
            // WeightTimerExecute prints one label per weighing. The FormClosed handler stops and
            // disposes the timer, and skips it when picExit_Click has already set it to null.
            if (SysConfig.GetInstance().SysINIData.OpenContinuityPrintPrepackaging == "1")
            {
                WeightTimer.Enabled = true;
                WeightTimer.Elapsed += new ElapsedEventHandler(WeightTimerExecute);
                WeightTimer.Interval = 105;
                this.FormClosed += (s, args) => { if (WeightTimer != null) { WeightTimer.Stop(); WeightTimer.Dispose(); } };
            }

            // Loads the shared button background from the icon folder and stores it on SysConfig
            // for other screens. Image.FromFile throws when the file is missing, and that would
            // stop the form from being built.
            System.Drawing.Image btnBasicImg = System.Drawing.Image.FromFile(Common.Utils.GetFilePath("icon/SalesPic/main_button.jpg"));
            SysConfig.GetInstance().BtnBasicImg = btnBasicImg;
            // With this switch off, WinForms does not raise its cross-thread exception for calls
            // made off the UI thread; the weight timer hands its control work to the UI thread.
            // The property is static, so it applies to every control in the process.
            Control.CheckForIllegalCrossThreadCalls = false;
            // UI-thread timer that fades the window in. It is started only in the Shown handler,
            // after the layout has been built.
            this.formTimer = new System.Windows.Forms.Timer();
            this.formTimer.Interval = 100;
            this.formTimer.Tick += new EventHandler(this.formTimer_Tick);
            // The Opacity override always writes 0, so the form starts invisible and stays so
            // until formTimer_Tick raises base.Opacity.
            this.Opacity = 0;

            TextBoxTool.SetWatermark(txtKeyword, "条码/拼音码/名称[F1]");
            // The designer gives btnKeyboard no Click handler, so the toggle for the on-screen
            // keyboard row is wired here.
            btnKeyboard.Click += picKeyboard_Click;
            ItemimageList = new List<ItemimageMaster>();

            // Subscribes to an event on CommonSales. When it fires with a non-empty detail list,
            // RefreshSalesBySpecial re-runs the promotion refresh for all sales lines.
            CommonSales.RefreshSalesBySpecial += new EventHandler<SalesDetailEventArgs>(RefreshSalesBySpecial);

            // UI layout settings are read once here. FormLoad uses them to size the two category
            // rows and the left label column, and skips that step when the result is null.
            g_UISettingMaster = UISettingBLL.GetInstance().GetUIParamSetting();
            // The four category paging buttons get their handlers here; the designer wires only
            // the other buttons on the form.
            this.btnLeftSecondCat.Click += new System.EventHandler(this.btnLeftSecondCat_Click);
            this.btnRightSecondCat.Click += new System.EventHandler(this.btnRightSecondCat_Click);
            this.btnLeftCat.Click += new System.EventHandler(this.btnLeftCat_Click);
            this.btnRightCat.Click += new System.EventHandler(this.btnRightCat_Click);
        }
        private void WeightTimerExecute(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a pool thread and, with AutoReset on, starts
            // the next tick even while the last one is still busy. The lock stops two ticks from
            // reading the scale and starting a print at the same time. The lock object is static, so every
            // instance of this form shares it.
            lock (LockWeightSearch)
            {
                try
                {
                    // The setting is re-read on every tick, so switching continuous printing off
                    // in the configuration stops the polling without closing the form.
                    if (SysConfig.GetInstance().SysINIData.OpenContinuityPrintPrepackaging != "1")
                    {
                        WeightTimer.Enabled = false;
                    }
                    else if (objDetail != null && !string.IsNullOrEmpty(objDetail.ItemName))
                    {
                        // After ReturnWeight runs, the code treats objDetail.SalesQty as the
                        // current scale reading. Nothing happens until a product with a name has
                        // been scanned into objDetail.
                        CommonFormSet.ReturnWeight(objDetail, null, false, 0, 3);

                        if (objDetail.SalesQty > 0)
                        {
                            // Print gate: a label is printed only when no print is pending for
                            // this weighing, the scale has returned to zero since the last label,
                            // and the per-weighing counter is still 0. Example: putting 0.45 kg on
                            // the scale prints once, and later ticks at 0.45 are blocked until the
                            // reading drops back to 0.
                            if (!IsWeightPrint && IsWeightClearing && WeightPrintNum < 1)
                            {
                                // The scale is read on this pool thread; showing the weight and
                                // printing (message boxes, Close) are handed to the UI thread.
                                string weightText = objDetail.SalesQty.ToString();
                                bool weightPrint = SysConfig.GetInstance().SysINIData.OpenSxPrintPrepackaging == "1" && objDetail.FlagType == MeasureFlagType.WEIGHT;
                                if (weightPrint)
                                {
                                    // The flags are set here, before the UI work is queued, so the
                                    // next tick 105 ms later already sees the pending print and
                                    // does not queue a second one.
                                    IsWeightPrint = true;
                                    IsWeightClearing = false;
                                    WeightPrintNum++;
                                }
                                // BeginInvoke queues the delegate and returns at once. The lock is
                                // therefore released while the quantity text and the print run
                                // later on the UI thread.
                                this.BeginInvoke(new Action(() =>
                                {
                                    linkQty.Text = weightText;
                                    if (weightPrint)
                                    {
                                        this.btnPrint_Click(null, null);
                                    }
                                }));
                            }
                        }
                        else
                        {
                            // A zero reading after a print re-arms the gate for the next weighing.
                            // A negative reading falls into this branch but fails the check, so it
                            // changes nothing.
                            if (objDetail.SalesQty == 0 && IsWeightPrint)
                            {
                                string zeroText = objDetail.SalesQty.ToString();
                                this.BeginInvoke(new Action(() => linkQty.Text = zeroText));
                                IsWeightClearing = true;
                                IsWeightPrint = false;
                                WeightPrintNum = 0;
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }

        private void RefreshSalesBySpecial(object sender, SalesDetailEventArgs e)
        {
            List<SalesDetailMaster> list = e.SalesDetails;
            // Promotions are refreshed only for a non-empty list. The customer info from the event
            // is passed on, together with the manual operation type.
            if (list != null && list.Count > 0)
            {
                CommonSales.RefreshAllSalesByProm(e.CustInfo, true, BtnOperateType.Manual, true);
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            FormLoad();
        }

        private void FormLoad()
        {
            // Centres the 190-pixel title on the primary screen. On a screen 1366 pixels wide the
            // title starts at (1366 − 190) / 2 = 588.
            int width = Screen.PrimaryScreen.Bounds.Width;
            this.lblTitle.Location = new System.Drawing.Point((width - 190) / 2, 10);
            // Decimal places for quantities, used elsewhere in the program. It falls back to 2
            // when base parameters have not been loaded.
            QtyNumber = SysConfig.GetInstance().G_BaseParamConfig != null ? SysConfig.GetInstance().G_BaseParamConfig.QtyNumber : 2;

            pHeader.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            panel4.BackColor = System.Drawing.Color.FromArgb(224, 239, 246);
            txtKeyword.BackColor = panel4.BackColor;
            picSKUbg.BackgroundImage = ResourceMain.blueTxtBg;
            tRightTopMeun.BackColor = Color.FromArgb(5, 136, 180);
            tRightSecondMeun.BackColor = Color.FromArgb(5, 136, 180);

            Point tRightMenuSetLocation = new Point(409, 52);
            Point tRightMenuSetLocation2 = new Point(525, 52);
            tRightMenu.Location = tRightMenuSetLocation2;

            btnKeyboard.BackColor = Color.Transparent;
            btnKeyboard.ForeColor = Color.White;
            Bitmap kbbP = ResourceMain.jp_blue;
            btnKeyboard.BackColor = Color.Transparent;
            btnKeyboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnKeyboard.BackgroundImage = kbbP;

            pleftMenu.BackColor = System.Drawing.ColorTranslator.FromHtml("#f8f1e6");
            // The return icon is optional. Without the file, picExit has no background image but
            // still closes the form when clicked.
            string POSreturnimgUrl = Common.Utils.GetFilePath("icon/Backend/POSreturn.png");
            if (File.Exists(POSreturnimgUrl))
            {
                picExit.BackgroundImage = System.Drawing.Image.FromFile(@POSreturnimgUrl);
            }

            if (g_UISettingMaster != null)
            {
                // Rows 1 and 2 of tRightMenu hold the top and second category bars, so both take
                // the configured height. Column 0 of TableBody is the left label panel and takes
                // the cart width setting.
                var sizepoints = g_UISettingMaster.SizeTypeHeight;
                tRightMenu.RowStyles[1] = new RowStyle(SizeType.Absolute, sizepoints);
                tRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, sizepoints);

                this.TableBody.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, g_UISettingMaster.ShoppingCartWidth);
            }

            // The four paging arrows share one flat blue style with a darker border. These values
            // replace the designer's transparent, borderless look.
            btnLeftCat.Margin = new Padding(0);
            btnLeftCat.BackColor = Color.FromArgb(5, 136, 180);
            btnLeftCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLeftCat.FlatAppearance.BorderSize = 1;
            btnLeftCat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 117, 155);
            btnLeftCat.ForeColor = System.Drawing.Color.White;

            btnRightCat.Margin = new Padding(0);
            btnRightCat.BackColor = Color.FromArgb(5, 136, 180);
            btnRightCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRightCat.FlatAppearance.BorderSize = 1;
            btnRightCat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 117, 155);
            btnRightCat.ForeColor = System.Drawing.Color.White;


            btnLeftSecondCat.Margin = new Padding(0);
            btnLeftSecondCat.BackColor = Color.FromArgb(5, 136, 180);
            btnLeftSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLeftSecondCat.FlatAppearance.BorderSize = 1;
            btnLeftSecondCat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 117, 155);
            btnLeftSecondCat.ForeColor = System.Drawing.Color.White;

            btnRightSecondCat.Margin = new Padding(0);
            btnRightSecondCat.BackColor = Color.FromArgb(5, 136, 180);
            btnRightSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRightSecondCat.FlatAppearance.BorderSize = 1;
            btnRightSecondCat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 117, 155);
            btnRightSecondCat.ForeColor = System.Drawing.Color.White;
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            //订阅键盘通知
            ucOtherkeyboard1.keyboardOther += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
            // Subscribed in Shown rather than in the constructor. The clear button empties the box
            // and may re-run the live search, and the put-away button toggles the keyboard row.
            ucOtherkeyboard1.keyboardClear += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
            ucOtherkeyboard1.keyboardPutaway += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardputaway_Click);
            //根据配置显示或隐藏搜索键盘
            RemoveSearchMain();
            //设置窗体的位置
            this.Location = new System.Drawing.Point(0, 0);
            //窗体渐显
            formTimer.Start();
            // Grid source: the database list minus hidden categories when the global cache is
            // empty. Otherwise only cached items with MeasureFlag "Z" or "S" are used. Every later
            // category or keyword filter works on AllItemList.
            if (SysConfig.GetInstance().G_LstItemCache == null || SysConfig.GetInstance().G_LstItemCache.Count <= 0)
            {
                AllItemList = ItemBLL.getInstance().GetAllList(SysConfig.GetInstance().HideCateIds);
            }
            else
            {
                AllItemList = SysConfig.GetInstance().G_LstItemCache.Where(p => (p.MeasureFlag == "Z" || p.MeasureFlag == "S")).ToList();
            }
            // Order matters here. ShowItemList creates tabPanelRightContent and sets
            // nRightPageSize, ShowTopMenuList creates tabPanelTopMenu, and ClickFirstTopMenu then
            // runs a search that indexes both panels.
            ShowItemList();
            ShowTopMenuList();
            // Collapses the second category row when child categories are switched off.
            // ShowTopMenuList does not create tabPanelSecondMenu in that case.
            RemoveRightSecondMeun();

            // Created before the first category click so that HiddenFrmKeyword and FrmSelectItem
            // have an instance to work with.
            frmKeyborad = new FrmKeyboard();
            this.MaximizeBox = true;
            // Clicking the first category fills the product grid at startup and gives focus back
            // to the search box.
            ClickFirstTopMenu();
            txtKeyword.Focus();
        }

        private void Keyboardother_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            txtKeyword.Focus();
        }

        private void Keyboardclear_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            // The box is emptied first, so everything below sees an empty keyword.
            this.txtKeyword.Text = string.Empty;
            //触摸键盘输入不允许随时进行：
            //按字母输入
            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard) { return; }
            // Live search on the clear key runs only when both IsShowSearchKeyboard and
            // OpenKeyboardSearch "1" are set.
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                string hideCateId = SysConfig.GetInstance().HideCateIds;
                var currentKeyword = this.txtKeyword.Text.Trim();
                if (count <= 0 && !string.IsNullOrEmpty(currentKeyword))
                {
                    isKey = isNumberic(currentKeyword);
                }
                // With an empty keyword this branch runs only if an earlier search left
                // preSearchKeyword set. searchItemByCateOrCache then matches every item, because
                // Contains("") is true, and the full list comes back.
                if ((!isKey && !string.IsNullOrEmpty(currentKeyword)) || (string.IsNullOrEmpty(currentKeyword) && !string.IsNullOrEmpty(preSearchKeyword)))
                {
                    searchItemByCateOrCache(string.Empty, currentKeyword.ToUpper());
                }
                else
                {
                    // Otherwise the empty keyword has even length 0, so ts2 is stamped. No search
                    // runs, because the length is not above 1.
                    if (currentKeyword.Length % 2 != 0)
                    {
                        if (currentKeyword.Length < 3)
                        {
                            System.DateTime NowTime = System.DateTime.Now;
                            ts1 = new System.TimeSpan(NowTime.Ticks);
                        }
                    }
                    else
                    {
                        if (currentKeyword.Length < 3)
                        {
                            System.DateTime NowTime = System.DateTime.Now;
                            ts2 = new System.TimeSpan(NowTime.Ticks);
                        }
                    }
                    TimeSpan Time = ts1.Subtract(ts2).Duration();
                    if (currentKeyword.Length > 1 && Time.TotalMilliseconds > 200)
                    {
                        searchItemByCateOrCache(currentKeyword.ToUpper(), hideCateId);
                    }
                }
                // The cleared keyword is remembered, so a second press of the clear key without
                // typing does not search again.
                preSearchKeyword = currentKeyword;
            }
            this.txtKeyword.Focus();
        }

        /// <summary> 
        /// 是否数字
        /// </summary> 
        protected bool isNumberic(object obj)
        {
            // A null argument counts as not numeric.
            if (obj == null)
            {
                return false;
            }
            long d = 0;
            // long.TryParse decides. "0012" and "-5" pass, "12A" fails, and a 20-digit code
            // overflows long and fails, so very long numeric codes are handled as text.
            bool isNum = long.TryParse(obj.ToString(), out d);
            if (isNum)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void Keyboardputaway_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            // Toggles the on-screen keyboard row. Only the INI value "true" counts as open, so a
            // missing or other value makes the first press open it. The new state is written back,
            // and RemoveSearchMain restores it the next time the form opens.
            var isKeywordStatus = INIFile.GetInstance().IniReadValue("POS", INIType.SearchKeyboardOpen.ToString());
            if (isKeywordStatus != "true")
            {
                string isKeywordStatusFalse = "true";
                INIFile.GetInstance().IniWriteValue("POS", INIType.SearchKeyboardOpen, isKeywordStatusFalse);
                tRightMenu.Controls.Add(this.ucOtherkeyboard1);
                // Row 4 of tRightMenu holds the keyboard; 264 pixels shows it and 0 collapses the
                // row.
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 264);
                KeywordStatus = true;
            }
            else
            {
                string isKeywordStatusFalse = "false";
                INIFile.GetInstance().IniWriteValue("POS", INIType.SearchKeyboardOpen, isKeywordStatusFalse);
                tRightMenu.Controls.Remove(this.ucOtherkeyboard1);
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                KeywordStatus = false;
            }
        }

        private void RemoveRightSecondMeun()
        {
            // When child categories are off, the second bar is taken out and its row set to 0
            // height, so the grid row gains that space.
            if (!SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                tRightMenu.Controls.Remove(this.tRightSecondMeun);
                tRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
            }
        }

        private void HiddenFrmKeyword()
        {
            // Hides the shared keyboard form only if it exists and is showing. Calling this before
            // Shown is harmless.
            if (frmKeyborad != null && frmKeyborad.Visible)
            {
                frmKeyborad.Hide();
            }
        }

        /// <summary>
        /// 向左翻页商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftItem_Click(object sender, EventArgs e)
        {
            // Moves back one page only from page 2 or later, then rebinds the grid at the new
            // index.
            if (nRightPageIndex > 1)
            {
                if (nRightPageIndex - 1 >= 1)
                {
                    nRightPageIndex--;
                    BindRightItem(nRightPageIndex);
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 向右翻页商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightItem_Click(object sender, EventArgs e)
        {
            // nRightTTLPage is 0 for an empty result, so the forward button never moves in that
            // case.
            if (nRightPageIndex < nRightTTLPage)
            {
                if (nRightPageIndex + 1 <= nRightTTLPage)
                {
                    nRightPageIndex++;
                    BindRightItem(nRightPageIndex);
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 绑定右边商品列表
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindRightItem(int nPageIndex)
        {
            // n counts the tiles filled from this page. The second loop blanks the tiles from n up
            // to nRightPageSize − 1.
            int n = 0;
            if (RightItemList != null)
            {
                // Page window by LineNo. Page 2 with 39 per page takes LineNo 40 to 78. LineNo
                // must have been renumbered 1..n by the search that built RightItemList.
                List<ItemMaster> bindList = RightItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);
                if (bindList != null)
                {
                    n = bindList.Count;
                }
                for (int i = 0; bindList != null && i < bindList.Count; i++)
                {
                    ItemMaster itemMaster = bindList[i];
                    // Cells 0 to nRightPageSize − 1 are UCItem tiles. The type check also guards
                    // against the UCNav that sits in cell nRightPageSize.
                    if (tabPanelRightContent.Controls[i] is UCItem)
                    {
                        UCItem ci = (UCItem)tabPanelRightContent.Controls[i];
                        if (ci != null)
                        {
                            ci.SetDataSource(itemMaster, true);
                            if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage == true)
                            {
                                // In image mode, a tile keeps the plain colour if it has it. Any
                                // other colour, such as a highlight carried over from an earlier
                                // page, becomes unSelectedColor_bj.
                                if (ci.BackColor != unSelectedColor)
                                {
                                    ci.BackColor = unSelectedColor_bj;
                                    // Removing the handler before adding it keeps exactly one
                                    // Selected handler per tile, however often the page is
                                    // rebound.
                                    ci.Selected -= ucItem_Selected;
                                    ci.Selected += ucItem_Selected;
                                }
                                if (ci.BackgroundImage != null)
                                {
                                    // Text colours for tiles with an image: LSBottomImg "0" gives
                                    // white name and price, any other value gives red and black.
                                    // Tiles without an image always use red and black.
                                    if (SysConfig.GetInstance().SysINIData.LSBottomImg == "0")
                                    {
                                        ci.lblItemName.ForeColor = Color.White;
                                        ci.lblPrice.ForeColor = Color.White;
                                    }
                                    else
                                    {
                                        ci.lblItemName.ForeColor = Color.Red;
                                        ci.lblPrice.ForeColor = Color.Black;
                                    }
                                }
                                else
                                {
                                    ci.lblItemName.ForeColor = Color.Red;
                                    ci.lblPrice.ForeColor = Color.Black;
                                }
                            }
                            else
                            {
                                // In image-less mode, only tiles that have no background or were
                                // blanked (transparent ForeColor) get the product background. A
                                // tile that is already styled keeps its look, including a
                                // highlight.
                                if (ci.BackgroundImage == null || ci.ForeColor == Color.Transparent)
                                {
                                    Image btnproduct = ResourceMain.main_product1;
                                    ci.BackgroundImageLayout = ImageLayout.Stretch;
                                    ci.BackgroundImage = btnproduct;
                                    ci.BackColor = Color.Transparent;
                                    ci.ForeColor = Color.Black;
                                    ci.Selected -= ucItem_Selected;
                                    ci.Selected += ucItem_Selected;
                                }
                            }
                        }
                    }
                }
            }
            // Blanks the remaining tiles. Example: 45 results on page 2 of 39 fills 6 tiles and
            // clears indices 6 to 38. Unhooking Selected stops an empty tile from scanning
            // anything.
            for (int i = n; i < nRightPageSize; i++)
            {
                if (tabPanelRightContent.Controls[i] is UCItem)
                {
                    UCItem ci = (UCItem)tabPanelRightContent.Controls[i];
                    if (ci != null)
                    {
                        // Clears the tile's data so it no longer shows a product.
                        ci.SetDataSource(null, false);
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage == true)
                        {
                            ci.BackColor = Color.Transparent;
                            ci.Selected -= ucItem_Selected;

                        }
                        else
                        {
                            ci.BackColor = Color.Transparent;
                            ci.ForeColor = Color.Transparent;
                            ci.Selected -= ucItem_Selected;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 从查询出的列表中选择该条数据加入购物车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucItem_Selected(object sender, SelectItemEventArgs e)
        {
            txtKeyword.Focus();
            if (tabPanelRightContent != null)
            {
                // Reset pass. Every tile that is neither plain nor blank loses its highlight
                // before the tapped tile is marked.
                foreach (Control item in tabPanelRightContent.Controls)
                {
                    if (item is UCItem)
                    {
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage == true)
                        {
                            if ((item as UCItem).BackColor != unSelectedColor && (item as UCItem).BackColor != Color.Transparent)
                            {
                                (item as UCItem).BackColor = unSelectedColor_bj;
                            }
                        }
                        else
                        {
                            // Blank tiles are recognised by their transparent ForeColor and
                            // skipped, so they do not get a product background.
                            if ((item as UCItem).BackColor != unSelectedColor && (item as UCItem).BackColor != unSelectedColor1
                                && (item as UCItem).ForeColor != Color.Transparent)
                            {
                                Image btnproductimage = ResourceMain.main_product1;
                                (item as UCItem).BackgroundImageLayout = ImageLayout.Stretch;
                                (item as UCItem).BackgroundImage = btnproductimage;
                                (item as UCItem).BackColor = Color.Transparent;
                                (item as UCItem).ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }

            // The sender is the UCItem that raised Selected; it receives the highlight.
            UCItem ci = (UCItem)sender;
            if (ci != null)
            {
                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage == true)
                {
                    ci.BackColor = selectedColor_bj;
                }
                else
                {
                    Image btnproductcheck = ResourceMain.main_product_check1;
                    ci.BackgroundImage = btnproductcheck;
                    ci.BackgroundImageLayout = ImageLayout.Stretch;
                    ci.BackgroundImage = btnproductcheck;
                    ci.BackColor = Color.Transparent;
                    ci.ForeColor = Color.Black;
                }
                ItemMaster itemInfo = e.Item;

                // Re-reads the item by Id so that changes made since the cache was loaded, such as
                // price or name, are used. If the lookup finds nothing, the cached e.Item is
                // scanned instead.
                string where = " and id = @id ";
                List<ItemMaster> lstItemInfo = ItemBLL.getInstance().GetModelList(where, new SQLiteParameter[] { new SQLiteParameter("@id", e.Item.Id) });
                if (lstItemInfo != null && lstItemInfo.Count > 0)
                {
                    itemInfo = lstItemInfo[0];
                    // The tile is refreshed with the re-read item, and its handler is re-attached
                    // exactly once.
                    ci.SetDataSource(itemInfo, true);
                    ci.Selected -= ucItem_Selected;
                    ci.Selected += ucItem_Selected;
                }
                // Scans without a weight argument. ScanSKU checks for a zero price first, and
                // ScanSKUByBase opens the weight dialog for weighed or piece items.
                ScanSKU(itemInfo);
                // The keyword is cleared so that the next key-up does not re-run the previous
                // search.
                txtKeyword.Text = string.Empty;
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 上翻一页类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Moves back one category page only from page 2 or later, rebuilding the top bar
            // buttons.
            if (nCatPageIndex > 1)
            {
                if (nCatPageIndex - 1 >= 1)
                {
                    nCatPageIndex--;
                    BindTopMenu(nCatPageIndex);
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 下翻一页类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Moves forward only while a later category page exists.
            if (nCatPageIndex < nCatTTLPage)
            {
                if (nCatPageIndex + 1 <= nCatTTLPage)
                {
                    nCatPageIndex++;
                    BindTopMenu(nCatPageIndex);
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 绑定顶部菜单
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindTopMenu(int nPageIndex)
        {
            // Returns early when there are no categories, leaving the bar as it is.
            if (CatItemList == null) { return; }
            // Page window by LineNo. Page 2 with 7 per page takes LineNo 8 to 14, using the
            // numbers that come with the root category list.
            List<CategoryMaster> bindList = CatItemList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatPageSize + 1 && p.LineNo <= nPageIndex * nCatPageSize);

            // Skins are reset before the buttons are cleared and rebuilt.
            CommonFormSet.SetRetailBtnSkin(this.tabPanelTopMenu, SysConfig.GetInstance().TradeType, true);
            if (tabPanelTopMenu != null)
            {
                tabPanelTopMenu.Controls.Clear();
            }

            // The second bar is cleared as well, so a new page of top categories does not leave
            // children of a category from the previous page. tabPanelSecondMenu is null when child
            // categories are off, hence the check.
            CommonFormSet.SetRetailBtnSkin(this.tabPanelSecondMenu, SysConfig.GetInstance().TradeType, true);
            if (tabPanelSecondMenu != null)
            {
                tabPanelSecondMenu.Controls.Clear();
            }
            for (int i = 0; bindList != null && i < bindList.Count; i++)
            {
                CategoryMaster itemInfo = bindList[i];

                Button btnTopMenu = new Button();
                // Name holds the category Id and Tag holds its code; the click handler reads only
                // Tag.
                btnTopMenu.Name = itemInfo.Id;
                btnTopMenu.Tag = itemInfo.CateCode;
                // Captions are capped at 5 characters: "ABCDEFG" becomes "ABCDE". AutoEllipsis
                // only takes effect when even those 5 do not fit.
                if (itemInfo.CateName.Length <= 5)
                {
                    btnTopMenu.Text = string.Format("{0}", itemInfo.CateName);
                }
                else
                {
                    btnTopMenu.Text = string.Format("{0}", itemInfo.CateName.Substring(0, 5));
                }
                btnTopMenu.AutoEllipsis = true;
                btnTopMenu.Margin = new Padding(1, 1, 0, 1);
                CommonFormSet.SetRetailCateBtnSkin(btnTopMenu, SysConfig.GetInstance().TradeType, true);
                btnTopMenu.FlatStyle = FlatStyle.Flat;
                btnTopMenu.FlatAppearance.BorderSize = 0;
                // Each real button gets its own Font, using the configured category font size and
                // charset 134.
                btnTopMenu.Font = new Font(BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                btnTopMenu.ForeColor = System.Drawing.Color.White;
                btnTopMenu.Dock = DockStyle.Fill;
                btnTopMenu.Click += btnTopMenu_Click;
                tabPanelTopMenu.Controls.Add(btnTopMenu);
            }

            // Placeholder buttons keep the column count at nCatPageSize so that real buttons keep
            // a fixed width. They have no Tag and no Click handler, so tapping them does nothing.
            if (bindList.Count < nCatPageSize)
            {
                var yuOffset = nCatPageSize - bindList.Count;
                for (int i = 0; i < yuOffset; i++)
                {
                    Button btnTopMenu = new Button();
                    btnTopMenu.Margin = new Padding(1, 1, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btnTopMenu, SysConfig.GetInstance().TradeType, true);
                    btnTopMenu.FlatStyle = FlatStyle.Flat;
                    btnTopMenu.FlatAppearance.BorderSize = 0;
                    btnTopMenu.Dock = DockStyle.Fill;
                    tabPanelTopMenu.Controls.Add(btnTopMenu);
                }
            }
        }

        /// <summary>
        /// 主动触发第一个类别点击事件
        /// </summary>
        private void ClickFirstTopMenu()
        {
            // When categories exist, the first control is a real category button, because real
            // buttons are added before placeholders. With no categories the bar is empty and
            // nothing is clicked.
            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0 && tabPanelTopMenu.Controls[0] is Button)
            {
                Button btn = (Button)tabPanelTopMenu.Controls[0];
                if (btn != null)
                {
                    btnTopMenu_Click(btn, null);
                }
            }
        }

        /// <summary>
        /// 顶部菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTopMenu_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // A newly chosen category always opens on page 1.
            nRightPageIndex = 1;
            Button btn = (Button)sender;
            if (btn != null)
            {
                string btnName = btn.Name;
                string btnCode = string.Empty;
                if (btn.Tag != null)
                {
                    btnCode = btn.Tag.ToString();
                    // Remembers the chosen category code.
                    selectCateCode = btnCode;
                }

                // The search resets every top-bar skin, so the orange highlight below has to be
                // set after it.
                searchItemByCateOrCache(btnCode, string.Empty);
                if (btn != null)
                {
                    btn.BackColor = Color.FromArgb(238, 127, 48);
                }
            }
            txtKeyword.Focus();
        }

        private void searchItemByCateOrCache(string strCateCode, string strKeyword)
        {
            if (!string.IsNullOrEmpty(strCateCode) && !string.IsNullOrEmpty(strKeyword))
            {
                // Category codes are matched by substring, so "01" also matches "0101" and "1012".
                // The keyword is compared with the upper-cased pinyin code, item code and name,
                // and callers pass it in upper case.
                RightItemList = AllItemList.FindAll(p => p.CateCode.Contains(strCateCode) && (p.PYCode.ToUpper().Contains(strKeyword) || p.ItemCode.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).ToList();
            }
            else if (!string.IsNullOrEmpty(strCateCode))
            {
                RightItemList = AllItemList.FindAll(p => p.CateCode.Contains(strCateCode)).ToList();
            }
            else if (!string.IsNullOrEmpty(strKeyword))
            {
                RightItemList = AllItemList.FindAll(p => (p.PYCode.ToUpper().Contains(strKeyword) || p.ItemCode.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).ToList();
            }
            else
            {
                // Both arguments are empty here, and Contains("") is true for every string, so the
                // whole cached list is returned.
                RightItemList = AllItemList.FindAll(p => (p.PYCode.ToUpper().Contains(strKeyword) || p.ItemCode.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).ToList();
            }

            // SortNo 0 becomes int.MaxValue so that unsorted items go last under SortDB "2".
            // FindAll returns the same objects, so the change persists in AllItemList.
            RightItemList.Where(p => p.SortNo == 0).ToList().ForEach(p => { p.SortNo = int.MaxValue; });
            //排序
            if (SysConfig.GetInstance().SysINIData.SortDB == "0")
            {
                // SortDB "0" to "3" sort by item code, pinyin code, SortNo or retail price; any
                // other value keeps the filter order.
                RightItemList = RightItemList.OrderBy(p => p.ItemCode).ToList();

            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
            {
                //空的拼音码会排在最前面
                RightItemList = RightItemList.OrderBy(p => p.PYCode).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
            {
                RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
            }
            else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
            {
                RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
            }

            // LineNo is renumbered from 1 in display order; BindRightItem pages by it. The objects
            // are shared with AllItemList, so their LineNo changes there too.
            for (int i = 0; i < RightItemList.Count; i++)
            {
                RightItemList[i].LineNo = i + 1;
            }

            // When child categories are on, the second bar is rebuilt for the chosen code; a
            // keyword search passes an empty code.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                ShowSecondMenu(strCateCode);
            }

            if (RightItemList != null && RightItemList.Count > 0)
            {
                // Page count rounds up: 80 results at 39 per page gives 80 / 39 ≈ 2.05, so 3
                // pages.
                nRightTTLPage = (int)Math.Ceiling((RightItemList.Count * 1.0) / nRightPageSize);
            }
            else
            {
                nRightTTLPage = 0;
            }

            // Resets the top-bar skin, which removes the previous orange highlight.
            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
            {
                CommonFormSet.SetRetailBtnSkin(tabPanelTopMenu, SysConfig.GetInstance().TradeType, true);
            }

            if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0)
            {
                // Cell nRightPageSize holds the UCNav. It is hidden when everything fits on one
                // page.
                if (tabPanelRightContent.Controls[nRightPageSize] is UCNav)
                {
                    UCNav ci = (UCNav)tabPanelRightContent.Controls[nRightPageSize];
                    if (ci != null)
                    {
                        if (nRightTTLPage <= 1)
                        {
                            ci.Visible = false;
                        }
                        else
                        {
                            ci.Visible = true;
                        }
                    }
                }
            }
            // The grid is always rebound at page 1 after a search.
            BindRightItem(1);
        }


        /// <summary>
        /// 左翻次级分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftSecondCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Moves back one page of child categories only from page 2 or later.
            if (nCatSecondPageIndex > 1)
            {
                if (nCatSecondPageIndex - 1 >= 1)
                {
                    nCatSecondPageIndex--;
                    BindSecondMenu(nCatSecondPageIndex);
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 右翻次级分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightSecondCat_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // Moves forward only while another page of child categories exists.
            if (nCatSecondPageIndex < nCatSecondTTLPage)
            {
                if (nCatSecondPageIndex + 1 <= nCatSecondTTLPage)
                {
                    nCatSecondPageIndex++;
                    BindSecondMenu(nCatSecondPageIndex);
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 显示次级分类
        /// </summary>
        /// <param name="strCatCode"></param>
        private void ShowSecondMenu(string strCatCode)
        {
            // Loads the children of the given code. UICateIncludeItem is passed to the lookup
            // unchanged.
            CatSecondList = CategoryBLL.getInstance().GetModelByChild(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strCatCode);

            // The paging arrows show only when the children need more than one page.
            if (CatSecondList != null && CatSecondList.Count > nCatSecondPageSize)
            {
                this.btnLeftSecondCat.Visible = true;
                this.btnRightSecondCat.Visible = true;
            }
            else
            {
                this.btnLeftSecondCat.Visible = false;
                this.btnRightSecondCat.Visible = false;
            }
            if (CatSecondList != null && CatSecondList.Count > 0)
            {
                // Uses nCatPageSize, which starts at the same 7 as nCatSecondPageSize and is only
                // changed together with it in ShowTopMenuList. For example, 10 children give 2
                // pages.
                nCatSecondTTLPage = (int)Math.Ceiling((CatSecondList.Count * 1.0) / nCatPageSize);
            }
            else
            {
                nCatSecondTTLPage = 0;
            }
            // Each new parent category starts at the first page of its children.
            nCatSecondPageIndex = 1;
            BindSecondMenu(1);
        }

        /// <summary>
        /// 绑定次级菜单
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindSecondMenu(int nPageIndex)
        {
            // Without a child list the bar is left as it is.
            if (CatSecondList == null) { return; }
            List<CategoryMaster> bindList = CatSecondList.FindAll(p => p.LineNo >= (nPageIndex - 1) * nCatSecondPageSize + 1 && p.LineNo <= nPageIndex * nCatSecondPageSize);
            if (tabPanelSecondMenu != null)
            {
                // The old buttons are copied to a list before Clear, because Controls.Clear
                // removes controls without disposing them.
                List<Control> oldBtns = tabPanelSecondMenu.Controls.Cast<Control>().ToList();
                tabPanelSecondMenu.Controls.Clear();
                foreach (Control oldBtn in oldBtns)
                {
                    // Only real category buttons, which carry a Tag, got their own Font in this
                    // method, so only theirs is disposed. Placeholders use the font they inherit.
                    if (oldBtn.Tag != null)
                    {
                        oldBtn.Font.Dispose();
                    }
                    oldBtn.Dispose();
                }
            }

            // With no children on this page, seven placeholder buttons (or the configured page
            // size) fill the bar so it keeps its shape.
            if (bindList != null && bindList.Count > 0)
            {
                for (int i = 0; bindList != null && i < bindList.Count; i++)
                {
                    var itemInfo = bindList[i];

                    var btnTopMenu = new Button();
                    btnTopMenu.Name = itemInfo.Id;
                    btnTopMenu.Tag = itemInfo.CateCode;
                    if (itemInfo.CateName.Length <= 5)
                    {
                        btnTopMenu.Text = string.Format("{0}", itemInfo.CateName);
                    }
                    else
                    {
                        btnTopMenu.Text = string.Format("{0}", itemInfo.CateName.Substring(0, 5));
                    }
                    btnTopMenu.AutoEllipsis = true;
                    btnTopMenu.Margin = new Padding(1, 0, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btnTopMenu, SysConfig.GetInstance().TradeType, true);
                    btnTopMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    btnTopMenu.FlatAppearance.BorderSize = 0;
                    btnTopMenu.Font = new Font(BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                    btnTopMenu.ForeColor = Color.White;
                    btnTopMenu.Dock = DockStyle.Fill;
                    btnTopMenu.Click += btnSecondMenu_Click;
                    if (tabPanelSecondMenu != null)
                    {
                        tabPanelSecondMenu.Controls.Add(btnTopMenu);
                    }
                }
                // Pads a short page with placeholders up to the page size, e.g. 3 children on a
                // page of 7 adds 4.
                var yuCount = this.nCatSecondPageSize - bindList.Count;
                if (yuCount > 0)
                {
                    for (int i = 0; i < yuCount; i++)
                    {
                        var btnTopMenu = new Button();
                        btnTopMenu.Margin = new Padding(1, 0, 0, 1);
                        CommonFormSet.SetRetailCateBtnSkin(btnTopMenu, SysConfig.GetInstance().TradeType, true);
                        btnTopMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        btnTopMenu.FlatAppearance.BorderSize = 0;
                        btnTopMenu.ForeColor = System.Drawing.Color.White;
                        btnTopMenu.Dock = DockStyle.Fill;
                        if (tabPanelSecondMenu != null)
                        {
                            tabPanelSecondMenu.Controls.Add(btnTopMenu);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < nCatSecondPageSize; i++)
                {
                    var btnTopMenu = new Button();
                    btnTopMenu.Margin = new Padding(1, 0, 0, 1);
                    CommonFormSet.SetRetailCateBtnSkin(btnTopMenu, SysConfig.GetInstance().TradeType, true);
                    btnTopMenu.FlatStyle = FlatStyle.Flat;
                    btnTopMenu.FlatAppearance.BorderSize = 0;
                    btnTopMenu.ForeColor = Color.White;
                    btnTopMenu.Dock = DockStyle.Fill;
                    if (tabPanelSecondMenu != null)
                    {
                        tabPanelSecondMenu.Controls.Add(btnTopMenu);
                    }
                }
            }
            // The skin is applied after the buttons are built, so every button starts
            // unhighlighted.
            CommonFormSet.SetRetailBtnSkin(tabPanelSecondMenu, SysConfig.GetInstance().TradeType, true);
        }

        /// <summary>
        /// 次级菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSecondMenu_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // A child category always opens on page 1 of the product grid.
            nRightPageIndex = 1;
            Button btn = (Button)sender;
            if (btn != null)
            {
                string btnName = btn.Name;
                string btnCode = string.Empty;
                if (btn.Tag != null)
                {
                    btnCode = btn.Tag.ToString();
                }
                // Loads straight from the database by category, unlike top-category clicks, which
                // filter AllItemList. SortNo 0 is not moved to the end on this path.
                RightItemList = ItemBLL.getInstance().GetModelListByCat(btnCode, string.Empty);
                //排序
                if (SysConfig.GetInstance().SysINIData.SortDB == "0")
                {
                    RightItemList = RightItemList.OrderBy(p => p.ItemCode).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
                {
                    RightItemList = RightItemList.OrderBy(p => p.PYCode).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
                {
                    RightItemList = RightItemList.OrderBy(p => p.SortNo).ToList();
                }
                else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
                {
                    RightItemList = RightItemList.OrderBy(p => p.RetailPrice).ToList();
                }

                // LineNo renumbered from 1 so that BindRightItem can page this list.
                for (int i = 0; i < RightItemList.Count; i++)
                {
                    RightItemList[i].LineNo = i + 1;
                }
                if (RightItemList != null && RightItemList.Count > 0)
                {
                    nRightTTLPage = (int)Math.Ceiling((RightItemList.Count * 1.0) / nRightPageSize);
                }
                else
                {
                    nRightTTLPage = 0;
                }
                // The second bar's skin is reset first, and then the tapped button is marked
                // orange.
                if (tabPanelSecondMenu.Controls != null && tabPanelSecondMenu.Controls.Count > 0)
                {
                    CommonFormSet.SetRetailBtnSkin(tabPanelSecondMenu, SysConfig.GetInstance().TradeType, true);
                }
                if (btn != null)
                {
                    btn.BackColor = Color.FromArgb(238, 127, 48);
                }
                // Shows or hides the UCNav in cell nRightPageSize from the new page count.
                if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0)
                {
                    if (tabPanelRightContent.Controls[nRightPageSize] is UCNav)
                    {
                        UCNav ci = (UCNav)tabPanelRightContent.Controls[nRightPageSize];
                        if (ci != null)
                        {
                            if (nRightTTLPage <= 1)
                            {
                                ci.Visible = false;
                            }
                            else
                            {
                                ci.Visible = true;
                            }
                        }
                    }
                }
                BindRightItem(1);
            }
            txtKeyword.Focus();
        }

        #endregion

        #region 方法
        #region 界面
        #region 列表区
        /// <summary>
        /// 绑定顶部类别列表
        /// </summary>
        private void ShowTopMenuList()
        {
            // Root categories for the prepackaging screen.
            CatItemList = CategoryBLL.getInstance().GetModelByRootPrepackaging();

            tabPanelTopMenu = new TablePanelEx();
            tabPanelTopMenu.BackColor = Color.FromArgb(0, 117, 155);
            tabPanelTopMenu.Name = "tabPanelTopMenu";
            tabPanelTopMenu.Dock = DockStyle.Fill;
            tabPanelTopMenu.Padding = new Padding(0);
            tabPanelTopMenu.Margin = new Padding(0);
            // Removes the panel left by an earlier call, so the bar holds exactly one category
            // panel.
            tRightTopMeun.Controls.RemoveByKey("tabPanelTopMenu");
            //当table的行或者列设置了dock的时候,调用Controls.add()的时候需要指定添加位置（列，行),不需要指定的话,就都不要设置
            tRightTopMeun.Controls.Add(tabPanelTopMenu, 0, 0);

            // A configured column count above 1 overrides both category page sizes; 1 or less
            // keeps 7.
            if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1) //优先级最高
            {
                nCatPageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
                nCatSecondPageSize = nCatPageSize;
            }

            //绑定顶部类别
            tabPanelTopMenu.Controls.Clear();
            tabPanelTopMenu.ColumnCount = nCatPageSize;
            for (int i = 0; i < nCatPageSize; i++)
            {
                // Integer division, then times 100. With 7 columns, 100 / 7 = 14 and 14 × 100 =
                // 1400 per column; all columns are equal, so each takes one seventh.
                var ww = 100 / nCatPageSize;
                ww = ww * 100;
                tabPanelTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, ww));
            }
            tabPanelTopMenu.RowCount = 1;
            tabPanelTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            // The second bar exists only when child categories are shown, and it gets the same
            // equal column styles.
            if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                tabPanelSecondMenu = new TablePanelEx();
                tabPanelSecondMenu.BackColor = Color.FromArgb(0, 117, 155);
                tabPanelSecondMenu.Name = "tabPanelSecondMenu";
                tabPanelSecondMenu.Dock = DockStyle.Fill;
                tabPanelSecondMenu.Padding = new Padding(0);
                tabPanelSecondMenu.Margin = new Padding(0);
                tRightSecondMeun.Controls.RemoveByKey("tabPanelSecondMenu");
                //当table的行或者列设置了dock的时候,调用Controls.add()的时候需要指定添加位置（列，行),不需要指定的话,就都不要设置
                tRightSecondMeun.Controls.Add(tabPanelSecondMenu, 0, 0);

                //绑定次级类别
                tabPanelSecondMenu.Controls.Clear();
                tabPanelSecondMenu.ColumnCount = nCatSecondPageSize;
                for (int i = 0; i < nCatPageSize; i++)
                {
                    var ww = 100 / nCatPageSize;
                    ww = ww * 100;
                    tabPanelSecondMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, ww));
                }
                tabPanelSecondMenu.RowCount = 1;
                tabPanelSecondMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }

            // With one page of categories or fewer, both arrows are hidden.
            if (CatItemList != null && CatItemList.Count > 0)
            {
                if (CatItemList.Count <= nCatPageSize)
                {
                    this.btnLeftCat.Visible = false;
                    this.btnRightCat.Visible = false;
                }
                else
                {
                    this.btnLeftCat.Visible = true;
                    this.btnRightCat.Visible = true;
                }
                // Page count rounds up: 15 categories at 7 per page give 3 pages.
                nCatTTLPage = (int)Math.Ceiling((CatItemList.Count * 1.0) / nCatPageSize);

                BindTopMenu(1);
            }
            else
            {
                // With no categories at all, the whole right side is hidden, including the product
                // grid and the search box in panel4.
                this.tRightMenu.Visible = false;
                this.btnLeftCat.Visible = false;
                this.btnRightCat.Visible = false;
            }
        }

        /// <summary>
        /// 构建动态商品显示区域
        /// </summary>
        private void ShowItemList()
        {
            int column = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;//参数控制，列
            int row = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;//参数控制，行
            // The grid goes into row 3 of tRightMenu, between the category rows and the keyboard
            // row, in place of the hidden panelNoCode (Mono's table layout places hidden controls too).
            tabPanelRightContent = new System.Windows.Forms.TableLayoutPanel();
            // The designer's placeholder panel is removed and the grid placed in row 3 of
            // tRightMenu.
            tRightMenu.Controls.Remove(this.panelNoCode);
            tRightMenu.Controls.Add(this.tabPanelRightContent, 0, 3);
            tabPanelRightContent.ColumnCount = column;
            for (int i = 1; i <= column; i++)
            {
                // Column and row percentages are floats, so 7 columns get 14.2857 % each and fill
                // the width exactly.
                float v = 100f / column;
                tabPanelRightContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, v));
            }
            this.tabPanelRightContent.Dock = DockStyle.Fill;
            this.tabPanelRightContent.Location = new Point(4, 106);
            this.tabPanelRightContent.Name = "tabPanelRightContent";
            tabPanelRightContent.RowCount = row;
            for (int i = 1; i <= row; i++)
            {
                float v = 100f / row;
                tabPanelRightContent.RowStyles.Add(new RowStyle(SizeType.Percent, v));
            }
            this.tabPanelRightContent.Size = new Size(769, 513);
            this.tabPanelRightContent.TabIndex = 1;

            //把主界面上的商品放到面板上
            int fontsize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
            // One cell is kept for navigation: 5 columns × 8 rows = 40 cells gives 39 product
            // tiles plus the UCNav.
            nRightPageSize = column * row - 1;
            for (int i = 0; i < nRightPageSize; i++)
            {
                // Tiles are built once with the configured font, code display, image mode and
                // opacity image, and only rebound later.
                UCItem ci = new UCItem(fontsize, BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage,
                    SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
                ci.BackColor = ColorTranslator.FromHtml("#339933");
                ci.Margin = new System.Windows.Forms.Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                ci.Dock = DockStyle.Fill;
                tabPanelRightContent.Controls.Add(ci);
            }
            // The UCNav is added last, so it lands at index nRightPageSize, where the search
            // methods look for it.
            UCNav ucnav = new UCNav(fontsize, BaseForm.G_FontName);
            ucnav.NavMenuLeft += this.btnLeftItem_Click;
            ucnav.NavMenuRight += this.btnRightItem_Click;
            ucnav.Dock = System.Windows.Forms.DockStyle.Fill;
            tabPanelRightContent.Controls.Add(ucnav);
        }

        /// <summary>
        /// 添加搜索框
        /// </summary>
        private void RemoveSearchMain()
        {
            // Only the INI value "true" shows the keyboard row at 264 pixels; anything else,
            // including a missing entry, removes the control and collapses the row.
            var isKeywordStatus = INIFile.GetInstance().IniReadValue("POS", INIType.SearchKeyboardOpen.ToString());
            if (isKeywordStatus != null && isKeywordStatus == "true")
            {
                tRightMenu.Controls.Add(this.ucOtherkeyboard1);
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 264);
                KeywordStatus = true;
            }
            else
            {
                tRightMenu.Controls.Remove(this.ucOtherkeyboard1);
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                KeywordStatus = false;
            }
        }

        private void txtKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            //禁止输入 '*'、'/'、'+'
            if ((e.KeyChar.ToString() == "*") || (e.KeyChar.ToString() == "+") || (e.KeyChar.ToString() == "/"))
            {
                // Setting Handled drops '*', '+' and '/' before they reach the box.
                e.Handled = true;
            }
            // A minus sign is rejected only as the first character, while the box is empty.
            if (e.KeyChar == '-' && ((TextBoxWatermark.WatermarkTextBox)sender).Text.Trim() == "")
            {
                e.Handled = true;
            }
            // Enter runs the exact search. Handled keeps the carriage return out of the text box.
            if (e.KeyChar == Convert.ToChar(13))// Enter key)
            {
                btnSearchKey_Click(null, null);
                txtKeyword.Focus();
                e.Handled = true;
            }
        }

        private void txtKeyword_KeyUp(object sender, KeyEventArgs e)
        {
            txtKeyword.Focus();
            // Escape ends the handler without searching.
            if (e.KeyCode == Keys.Escape)
            {
                return;
            }
            //触摸键盘输入不允许随时进行：
            //按字母输入
            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard) { return; }
            // Live search while typing runs only when the search keyboard is shown and
            // OpenKeyboardSearch is "1".
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                var currentKeyword = this.txtKeyword.Text.Trim();
                if (count <= 0 && !string.IsNullOrEmpty(currentKeyword))
                {
                    isKey = isNumberic(currentKeyword);
                }
                // Text keywords search at once. A box emptied after an earlier search lists all
                // items again.
                if ((!isKey && !string.IsNullOrEmpty(currentKeyword)) || (string.IsNullOrEmpty(currentKeyword) && !string.IsNullOrEmpty(preSearchKeyword)))
                {
                    searchItemByCateOrCache(string.Empty, currentKeyword.ToUpper());
                }
                else
                {
                    // Numeric keywords: the first character stamps ts1 and the second stamps ts2.
                    // Example: "1" at 0 ms and "12" at 40 ms give a 40 ms gap, so no live search
                    // runs and the scanner's Enter does the exact lookup. A 150 ms gap means hand
                    // typing, and every key-up with two or more characters searches.
                    if (currentKeyword.Length % 2 != 0)
                    {
                        if (currentKeyword.Length < 3)
                        {
                            System.DateTime NowTime = System.DateTime.Now;
                            ts1 = new System.TimeSpan(NowTime.Ticks);
                        }
                    }
                    else
                    {
                        if (currentKeyword.Length < 3)
                        {
                            System.DateTime NowTime = System.DateTime.Now;
                            ts2 = new System.TimeSpan(NowTime.Ticks);
                        }
                    }
                    TimeSpan Time = ts1.Subtract(ts2).Duration();
                    // The threshold here is 60 ms; the clear-key path uses 200 ms.
                    if (currentKeyword.Length > 1 && Time.TotalMilliseconds > 60)
                    {
                        searchItemByCateOrCache(string.Empty, currentKeyword.ToUpper());
                    }
                }
                // Remembered so that a later empty box can trigger the list-all search.
                preSearchKeyword = currentKeyword;
            }
            txtKeyword.Focus();
        }

        #endregion

        #region 右上角菜单
        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picExit_Click(object sender, EventArgs e)
        {
            // The weight timer is stopped and disposed before closing so that no tick runs against
            // a closing form. Setting it to null makes the FormClosed handler skip its own
            // dispose.
            this.WeightTimer.Stop();
            this.WeightTimer.Close();
            this.WeightTimer.Dispose();
            this.WeightTimer = null;
            // Forces a full collection and waits for finalizers before the form closes.
            DisposeMemory();
            this.Close();
        }

        /// <summary>
        /// 回收内存
        /// </summary>
        private static void DisposeMemory()
        {
            //强制回收所有垃圾
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, Int32 minSize, Int32 maxSize);

        /// <summary>
        /// 打开软键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picKeyboard_Click(object sender, EventArgs e)
        {
            // Same toggle as the keyboard's put-away button: it flips the INI flag and shows or
            // collapses row 4.
            var isKeywordStatus = INIFile.GetInstance().IniReadValue("POS", INIType.SearchKeyboardOpen.ToString());
            if (isKeywordStatus != "true")
            {
                string isKeywordStatusFalse = "true";
                INIFile.GetInstance().IniWriteValue("POS", INIType.SearchKeyboardOpen, isKeywordStatusFalse);
                tRightMenu.Controls.Add(this.ucOtherkeyboard1);
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 264);
                KeywordStatus = true;
            }
            else
            {
                string isKeywordStatusFalse = "false";
                INIFile.GetInstance().IniWriteValue("POS", INIType.SearchKeyboardOpen, isKeywordStatusFalse);
                tRightMenu.Controls.Remove(this.ucOtherkeyboard1);
                tRightMenu.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                KeywordStatus = false;
            }
        }

        /// <summary>
        /// 头部拖动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pHeader_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging by the header works only when UIShowWinTask is on; otherwise the borderless
            // form stays where Shown placed it.
            if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
            {
                ReleaseCapture();
                SendMessage(this.Handle, 0XA1, 2, 0);
            }
        }

        /// <summary>
        /// 打印按钮鼠标移入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPay_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover look for the print button: highlighted background image over an orange colour.
            Image btnpaycheck = ResourceMain.main_sy_check;
            btnPrint.BackgroundImageLayout = ImageLayout.Stretch;
            btnPrint.BackgroundImage = btnpaycheck;
            btnPrint.BackColor = System.Drawing.ColorTranslator.FromHtml("#EF8232");
        }

        /// <summary>
        /// 打印按钮鼠标移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPay_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving restores the normal image; the orange back colour stays the same.
            Image btnpay = ResourceMain.main_sy;
            btnPrint.BackgroundImageLayout = ImageLayout.Stretch;
            btnPrint.BackgroundImage = btnpay;
            btnPrint.BackColor = System.Drawing.ColorTranslator.FromHtml("#EF8232");
        }

        private void formTimer_Tick(object sender, EventArgs e)
        {
            // Each tick adds 0.2 at 100 ms intervals, so full opacity is reached after about five
            // ticks, half a second. Form.Opacity caps values above 1, and the timer then stops.
            if (this.Opacity >= 1)
            {
                this.formTimer.Stop();
            }
            else
            {
                base.Opacity = base.Opacity + 0.2;
            }
        }

        #endregion
        #region 搜索区
        private void btnSearchKey_Click(object sender, EventArgs e)
        {
            #region 先查询条码秤规则的条码，如果没有，再进行原始商品条码查询
            // An empty keyword does nothing.
            string strKeyword = txtKeyword.Text.Trim();
            if (string.IsNullOrEmpty(strKeyword))
            {
                return;
            }
            txtKeyword.Text = strKeyword.Trim();
            // The text is selected so that the next scan replaces it instead of appending to it.
            this.txtKeyword.SelectAll();
            ItemMaster private_itemMaster = null;
            List<ItemMaster> private_ItemList = null;
            TLog.Log.SaveLogByBusiness(string.Format("触摸版本:当前文本框文本值:{0}", strKeyword));
            // Amount barcode: 13 characters as 2 prefix, 5 item code, 5 amount, 1 check. With
            // prefix "20", "2000123012507" gives item "00123" and amount "01250". The rule, the
            // length and the prefix must all match.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0
                && strKeyword.Length == 13 && string.Compare(strKeyword.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                #region 13位条码规则处理
                var precode = strKeyword.Substring(0, 2);
                var itemCode = strKeyword.Substring(2, 5);
                var price = strKeyword.Substring(7, 5);
                var checkCode = strKeyword.Substring(12, 1);
                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为13位金额码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品金额:{3},效验码:{4}", strKeyword, precode, itemCode, price, checkCode));

                private_itemMaster = ItemBLL.getInstance().GetModelByKeywordOneYBZ(itemCode, "");
                int priceForInt = 0;
                // The amount is parsed before the product is checked, so a bad amount is reported
                // even for an unknown code.
                if (!int.TryParse(price, out priceForInt))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", price), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                if (private_itemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", itemCode), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                #region 条件判断
                // The code is rebuilt from the found item's ItemCode and compared
                // case-insensitively. An item whose code is not exactly those 5 characters fails,
                // and the scan is only logged. The check digit is copied, not computed.
                string realText = precode + private_itemMaster.ItemCode + price +
                    checkCode;
                if (string.Compare(strKeyword.Trim(), realText.Trim(), true) == 0)
                {
                    private_itemMaster.BarCode = realText;
                    // Amount = 1250 / LinkElecJEPlace; with 100 that is 12.50. No quantity is
                    // passed for this rule.
                    ScanSKUByBase(private_itemMaster, true, priceForInt / (Decimal)SysConfig.LinkElecJEPlace, null);
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strKeyword, realText));
                }
                #endregion
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
                #endregion
            }
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0
                && strKeyword.Length == 13 && string.Compare(strKeyword.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                #region 13位条码规则处理

                var precode = strKeyword.Substring(0, 2);
                var itemCode = strKeyword.Substring(2, 5);
                // Weight barcode: 5 weight digits follow the item code, and the variable named
                // priceForInt holds that weight.
                var itemWeight = strKeyword.Substring(7, 5);
                var checkCode = strKeyword.Substring(12, 1);
                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为13位重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3},效验码:{4}", strKeyword, precode, itemCode,
                    itemWeight, checkCode));

                private_itemMaster = ItemBLL.getInstance().GetModelByKeywordOneYBZ(itemCode, "");

                int priceForInt = 0;
                if (!int.TryParse(itemWeight, out priceForInt))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", itemWeight), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                if (private_itemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", itemCode), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }

                #region 条件判断
                string realText = precode + private_itemMaster.ItemCode + itemWeight +
                    checkCode;
                if (string.Compare(strKeyword.Trim(), realText.Trim(), true) == 0)
                {
                    private_itemMaster.BarCode = realText;
                    // Piece items ("S") with UsePcsDecimal off use the raw number, so "00003"
                    // means 3 pieces. Otherwise, and for every other flag, the value is divided by
                    // LinkElecZLPlace: "01250" / 1000 = 1.25.
                    if (string.Compare(private_itemMaster.MeasureFlag, "S", true) == 0)
                    {
                        //1==称重码：重量使用（小数按照设置）
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            ScanSKUByBase(private_itemMaster, true, null, priceForInt);
                        }
                        else
                        {
                            ScanSKUByBase(private_itemMaster, true, null, priceForInt / (Decimal)SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        ScanSKUByBase(private_itemMaster, true, null, priceForInt / (Decimal)SysConfig.LinkElecZLPlace);
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strKeyword, realText));
                }
                #endregion
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
                #endregion
            }
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0
                && strKeyword.Length == 18 && string.Compare(strKeyword.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                #region 18位条码规则处理

                // Weight + amount barcode, 18 characters: prefix 2, item 5, weight 5 at index 7,
                // amount 5 at index 12, check 1.
                var precode = strKeyword.Substring(0, 2);
                var itemCode = strKeyword.Substring(2, 5);
                var itemWeight = strKeyword.Substring(7, 5);
                var price = strKeyword.Substring(12, 5);
                var checkCode = strKeyword.Substring(17, 1);
                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为18位重量+金额码,将当前文本框文本值:{0} 截取前导码{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", strKeyword, precode
                    , itemCode, itemWeight, price, checkCode));

                private_itemMaster = ItemBLL.getInstance().GetModelByKeywordOneYBZ(itemCode, "");

                int priceForInt = 0;
                // priceForInt holds the weight and priceForInt2 the amount; both must parse before
                // the product is checked.
                if (!int.TryParse(itemWeight, out priceForInt))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", itemWeight), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                int priceForInt2 = 0;
                if (!int.TryParse(price, out priceForInt2))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", price), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                if (private_itemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", itemCode), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }

                #region 条件判断
                // Rebuilt in barcode order, weight before amount, and compared with the scanned
                // text.
                string realText = precode + private_itemMaster.ItemCode + itemWeight +
                price + checkCode;
                if (string.Compare(strKeyword.Trim(), realText.Trim(), true) == 0)
                {
                    private_itemMaster.BarCode = realText;

                    if (string.Compare(private_itemMaster.MeasureFlag, "S", true) == 0)
                    {
                        //1==称重码：重量使用（小数按照设置）
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            // Raw piece count as quantity; the amount is divided by
                            // LinkElecJEPlace as in the other rules.
                            ScanSKUByBase(private_itemMaster, true, priceForInt2 / (Decimal)SysConfig.LinkElecJEPlace, priceForInt);
                        }
                        else
                        {
                            ScanSKUByBase(private_itemMaster, true, priceForInt2 / (Decimal)SysConfig.LinkElecJEPlace, priceForInt / (Decimal)SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        ScanSKUByBase(private_itemMaster, true, priceForInt2 / (Decimal)SysConfig.LinkElecJEPlace, priceForInt / (Decimal)SysConfig.LinkElecZLPlace);
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strKeyword, realText));
                }
                #endregion
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
                #endregion
            }
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0
              && strKeyword.Length == 18 && string.Compare(strKeyword.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                #region 18位条码规则处理

                var precode = strKeyword.Substring(0, 2);
                var itemCode = strKeyword.Substring(2, 5);
                // Amount + weight barcode: same length, but the amount sits at index 7 and the
                // weight at index 12.
                var itemWeight = strKeyword.Substring(12, 5);
                var price = strKeyword.Substring(7, 5);
                var checkCode = strKeyword.Substring(17, 1);
                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为18位金额+重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", strKeyword, precode
                    , itemCode, itemWeight, price, checkCode));

                private_itemMaster = ItemBLL.getInstance().GetModelByKeywordOneYBZ(itemCode, "");

                int priceForInt = 0;
                if (!int.TryParse(itemWeight, out priceForInt))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", itemWeight), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                int priceForInt2 = 0;
                if (!int.TryParse(price, out priceForInt2))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", price), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }
                if (private_itemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", itemCode), "商品");
                    this.txtKeyword.SelectAll();
                    return;
                }

                #region 条件判断
                // Rebuilt with the amount before the weight, matching this layout.
                string realText = precode + private_itemMaster.ItemCode + price + itemWeight +
                checkCode;
                if (string.Compare(strKeyword.Trim(), realText.Trim(), true) == 0)
                {
                    private_itemMaster.BarCode = realText;

                    if (string.Compare(private_itemMaster.MeasureFlag, "S", true) == 0)
                    {
                        //1==称重码：重量使用（小数按照设置）
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            ScanSKUByBase(private_itemMaster, true, priceForInt2 / (Decimal)SysConfig.LinkElecJEPlace, priceForInt);
                        }
                        else
                        {
                            ScanSKUByBase(private_itemMaster, true, priceForInt2 / (Decimal)SysConfig.LinkElecJEPlace, priceForInt / (Decimal)SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        ScanSKUByBase(private_itemMaster, true, priceForInt2 / (Decimal)SysConfig.LinkElecJEPlace, priceForInt / (Decimal)SysConfig.LinkElecZLPlace);
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strKeyword, realText));
                }
                #endregion
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
                #endregion
            }
            else
            {
                var iskeycode = "0";
                if (SysConfig.GetInstance().SysINIData.SkuItemAccurate != "0")
                {
                    // Any SkuItemAccurate value other than "0" is passed on to GetItemStr.
                    iskeycode = SysConfig.GetInstance().SysINIData.SkuItemAccurate;
                }
                // Exact lookup: only a single match is taken. Zero or several matches fall through
                // to the count check and the selection dialog.
                var ItemInfoByCodee = ItemBLL.getInstance().GetModelByListYBZ(strKeyword, "", "");
                if (ItemInfoByCodee != null && ItemInfoByCodee.Count == 1)
                {
                    private_itemMaster = ItemInfoByCodee[0];
                }
                // A found item is rejected with a message when its Status is "1" or its IsSys is
                // 1, and the box is cleared.
                if (private_itemMaster != null && private_itemMaster.Status == "1")
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", private_itemMaster.ItemCode, private_itemMaster.ItemName), "商品");
                    txtKeyword.Text = string.Empty;
                    return;
                }
                if (private_itemMaster != null && private_itemMaster.IsSys == 1)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]不允许增加.", private_itemMaster.ItemCode, private_itemMaster.ItemName), "商品");
                    txtKeyword.Text = string.Empty;
                    return;
                }
                if (private_itemMaster != null)
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},查找到商品:{2},将按普通商品加入购物车!", strKeyword, SysConfig.ElecBarRule, private_itemMaster.ItemCode));
                    // An ordinary product found here is scanned without a weight argument.
                    ScanSKU(private_itemMaster);
                    txtKeyword.Text = string.Empty;
                    txtKeyword.Focus();
                }
                else
                {
                    // Partial matches open FrmSelectItem; the shared keyboard form is hidden
                    // first.
                    if (ItemBLL.getInstance().GetTTLCountByKeyword(strKeyword, "", "0", string.Empty) > 0)
                    {
                        HiddenFrmKeyword();
                        using (FrmSelectItem frm = new FrmSelectItem(frmKeyborad, strKeyword))
                        {

                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();
                            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                            {
                                private_ItemList = frm.ReturnItemList;
                                if (private_ItemList != null && private_ItemList.Count > 0)
                                {
                                    // Each selected item is scanned in turn, and each scan
                                    // replaces objDetail, _masterObj and the labels, so the last
                                    // selected item is the one that gets printed.
                                    foreach (var item in private_ItemList)
                                    {
                                        private_itemMaster = item;
                                        if (private_itemMaster != null)
                                        {
                                            TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},也不适配精准查询,从商品弹出窗选择商品{2}," +
                                                "将按普通商品加入购物车!", strKeyword, SysConfig.ElecBarRule, private_itemMaster.ItemCode));
                                            ScanSKU(private_itemMaster);
                                            txtKeyword.Text = string.Empty;
                                            txtKeyword.Focus();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        ItemBLL.getInstance().GetItemStr(strKeyword, iskeycode, string.Empty);
                        // Chain stores on a client that is not the main POS only report the code
                        // as not found.
                        if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Chain && !SysConfig.GetInstance().MainPOSClient)
                        {
                            DrasaRiaMessageBox.ShowConfirmMsg("商品[" + strKeyword + "]未找到", "商品");
                            return;
                        }
                        //主从模式下，从POS不开启增加商品时，提示无查询该条码商品资料
                        if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                        {
                            // In main/sub store mode, offering to add the product needs permission
                            // "2510"; without it a message is shown and the method stops.
                            if (!JsonFile<bool>.IsSubstorePermmgr("2510", SysConfig.GetInstance().SubstorePermmgrList))
                            {
                                DrasaRiaMessageBox.ShowMsg("查询无该条码商品资料.");
                                return;
                            }
                        }
                        if (DrasaRiaMessageBox.ShowConfirmMsg("商品[" + strKeyword + "]未找到，是否新增该商品", "商品") == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Stops when the logged-in staff lacks EditItems and GetStaffRule does
                            // not grant it.
                            if (!SysConfig.GetInstance().G_LoginStaff.EditItems && !GetStaffRule(BaseForm.Authorize.EditItems, base.StaffCode))
                            {
                                this.txtKeyword.SelectAll();
                                return;
                            }
                            else
                            {
                                // Trade types other than Clothing get FrmAddItem with the keyword
                                // filled in; Clothing gets its own add form.
                                if (string.Compare(SysConfig.GetInstance().TradeType.ToString(), "Clothing", true) != 0)
                                {
                                    FrmAddItem _addItem = new FrmAddItem();
                                    _addItem.keyWord = strKeyword;
                                    _addItem.StartPosition = FormStartPosition.CenterParent;
                                    _addItem.ShowDialog();
                                }
                                else
                                {
                                    Form add = new FrmAddClorthesNew();
                                    add.StartPosition = FormStartPosition.CenterParent;
                                    add.ShowDialog();
                                }
                            }
                        }
                        this.txtKeyword.SelectAll();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 扫描商品进入商品列表
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="weight">取重商品的重量（重量）</param>
        public void ScanSKU(ItemMaster obj, params decimal[] weight)
        {
            // A weight argument skips the zero-price check and scans at amount 0 with that
            // quantity.
            if (weight.Length > 0)
            {
                ScanSKUByBase(obj, false, 0, weight[0]);
                return;
            }
            bool isZeroRetailPrice = false;
            decimal pricemoney = 0;
            // PriceIsZero gates the scan. When it returns false nothing is scanned, and the labels
            // keep the previous product.
            if (CommonFormSet.PriceIsZero(obj, null, out isZeroRetailPrice))
            {
                if (isZeroRetailPrice)
                {
                    TLog.Log.SaveLogByBusiness("商品零售价格为零或者会员价为零，弹窗自定义价格作为零售价销售:" + obj.RetailPrice);
                }
                // pricemoney is 0 here.
                ScanSKUByBase(obj, false, pricemoney, 0);
            }
        }

        private void ScanSKUByBase(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty)
        {
            try
            {
                //--将选中商品信息放到主界面的从属商品界面上
                objDetail = this.SetSalesDetailMaster(obj, elecBar, ttlAmt, ttlQty);

                // Keeps the ItemMaster instance that was passed in; btnPrint_Click writes the
                // label values onto this object.
                _masterObj = obj;

                #region  称重、弹出录入框，规则调整需要在TakeWeight之前判断商品
                // Scale barcodes skip this block, so for them the left-panel labels keep their
                // earlier values. Manual picks update the labels only for weighed or piece items.
                if (!elecBar)
                {
                    if (obj.FlagType == MeasureFlagType.WEIGHT || obj.FlagType == MeasureFlagType.PCS)
                    {
                        //不符合规则不弹出称重弹出框直接返回
                        if (obj.FlagType == MeasureFlagType.WEIGHT)
                        {
                            // For weighed items a false result (no hardware config, or the dialog
                            // cancelled) ends the scan before the labels change.
                            if (!RunWeightTaking(obj, objDetail, false, 0))
                            {
                                txtKeyword.Focus();
                                return;
                            }
                        }

                        //加权处理
                        if (objDetail != null)
                        {
                            lblItemName.Text = objDetail.ItemName;
                            lblPrice.Text = objDetail.SalesPrice.ToString();
                            // Piece items show 1, and weighed items the weight taken.
                            linkQty.Text = obj.FlagType == MeasureFlagType.PCS ? "1" : objDetail.SalesQty.ToString();

                            var labelRoundtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                            SRoundType sRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                            // Total = price × quantity, then the label rounding rule, then 2
                            // decimals. For example 12.80 × 0.455 = 5.824 is rounded by
                            // LabelRoundtype before Math.Round.
                            lblTotal.Text = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(objDetail.SalesPrice * objDetail.SalesQty, labelRoundtype, sRoundType), 2).ToString();
                            lblPrintNum.Text = "1";
                            // Automatic print on scan needs OpenSxPrintPrepackaging "1",
                            // continuous printing off (the timer covers that case), a weighed
                            // item, a scale window other than None, and a weight above 0.
                            if (SysConfig.GetInstance().SysINIData.OpenSxPrintPrepackaging == "1"
                                && SysConfig.GetInstance().SysINIData.OpenContinuityPrintPrepackaging != "1"
                                && objDetail.FlagType == MeasureFlagType.WEIGHT
                                && SysConfig.GetInstance().G_hardwareConfig.OpenWin != ElecOpenWin.None)
                            {
                                if (objDetail.SalesQty > 0)
                                {
                                    this.btnPrint_Click(null, null);
                                }
                            }
                        }
                    }
                }
                #endregion

                txtKeyword.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将从库中读取的商品信息赋值到明细中
        /// （将ItemMaster中的数据加入到SalesDetailMaster中）
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private SalesDetailMaster SetSalesDetailMaster(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty)
        {
            // A local of the same name hides the field; the caller stores the returned detail.
            SalesDetailMaster objDetail = new SalesDetailMaster();
            objDetail.IsStock = obj.IsStock;

            objDetail.ItemCode = obj.ItemCode;
            objDetail.ItemName = obj.ItemName;
            objDetail.barCode = obj.BarCode;
            // Clothing uses ItemNameColorSize, and Chain and other trade types keep ItemName.
            if (SysConfig.GetInstance().TradeType == Common.TradeTypeEnum.Chain)
            {
                objDetail.ItemName = obj.ItemName;
            }
            else if (SysConfig.GetInstance().TradeType == Common.TradeTypeEnum.Clothing)
            {
                objDetail.ItemName = obj.ItemNameColorSize;
            }

            objDetail.ItemId = obj.Id;

            objDetail.OrgItemName = objDetail.ItemName;
            // Original, retail, sales and shop prices all start at RetailPrice, and cost comes
            // from PurchasePrice.
            objDetail.OrgRetailPrice = obj.RetailPrice;
            objDetail.RetailPrice = obj.RetailPrice;
            objDetail.SalesPrice = obj.RetailPrice;
            objDetail.ShopSalesPrice = obj.RetailPrice;
            objDetail.CostPrice = obj.PurchasePrice;

            //会员价处理
            objDetail.VIPPrice = obj.VipPrice1 == 0 ? obj.RetailPrice : obj.VipPrice1;
            // Each VIP level falls back to retail when it is 0: VipPrice2 0 with RetailPrice 9.90
            // gives VIPPrice2 9.90.
            objDetail.VIPPrice2 = obj.VipPrice2 == 0 ? obj.RetailPrice : obj.VipPrice2;
            objDetail.VIPPrice3 = obj.VipPrice3 == 0 ? obj.RetailPrice : obj.VipPrice3;
            objDetail.VIPPrice4 = obj.VipPrice4 == 0 ? obj.RetailPrice : obj.VipPrice4;
            objDetail.VIPPrice5 = obj.VipPrice5 == 0 ? obj.RetailPrice : obj.VipPrice5;

            //出入库不处理小数
            objDetail.grossWeight = decimal.Round(obj.grossWeight ?? 0, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            // Any LinkElecIsRGW value other than "0" sets the flag. btnPrint_Click subtracts the
            // gross weight only when the value is exactly "1".
            objDetail.IsLinkElecIsRGW = SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("0") ? false : true;

            // Bulk sales price from WholePrice1, falling back to retail when it is 0. Levels 2 to
            // 5 are nullable, and null counts as 0.
            if (base.SalesStatus == SalesStatusEnum.BulkSales)
            {
                objDetail.OrgRetailPrice = obj.RetailPrice;
                //批发价处理
                objDetail.RetailPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                objDetail.SalesPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                objDetail.WholePrice1 = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                objDetail.ShopSalesPrice = obj.WholePrice1 == 0 ? obj.RetailPrice : obj.WholePrice1;
                objDetail.WholePrice2 = (obj.WholePrice2 ?? 0) == 0 ? obj.RetailPrice : obj.WholePrice2;
                objDetail.WholePrice3 = (obj.WholePrice3 ?? 0) == 0 ? obj.RetailPrice : obj.WholePrice3;
                objDetail.WholePrice4 = (obj.WholePrice4 ?? 0) == 0 ? obj.RetailPrice : obj.WholePrice4;
                objDetail.WholePrice5 = (obj.WholePrice5 ?? 0) == 0 ? obj.RetailPrice : obj.WholePrice5;
            }

            // Every detail gets a fresh id, including a rescan of the same item.
            objDetail.id = Utils.GuidToStringID();
            objDetail.ItemType = obj.ItemType;
            objDetail.MeasureFlag = obj.MeasureFlag;
            objDetail.BrandId = obj.BrandId;
            objDetail.CategoryId = obj.CategoryId;
            objDetail.PicPath = obj.ImageName;
            objDetail.UnPrice = obj.UnPrice;
            objDetail.UnQuantity = obj.UnQuantity;
            objDetail.IsLabelPrint = obj.IsLabelPrint;
            objDetail.IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice;
            objDetail.PYCode = obj.PYCode;

            objDetail.DeductType = obj.DeductType;
            objDetail.DeductValue = obj.DeductValue;
            objDetail.IsPoint = obj.IsPoint;
            objDetail.PointValue = obj.PointValue; //计算积分需要
            objDetail.IsSys = obj.IsSys;

            objDetail.CategoryName = obj.CateName;
            objDetail.BrandName = obj.BrandName;
            objDetail.VendorId = obj.VendorId;
            objDetail.VendorName = obj.VendorName;
            objDetail.Specificateion = obj.Specification;
            objDetail.Define1 = obj.Color;
            objDetail.Define2 = obj.Size;
            objDetail.SelfNum = obj.SelfNum;
            objDetail.SourceGoodsId = obj.SourceGoodsId;
            objDetail.IsInventory = obj.IsInventory;

            //柜组信息
            if (!string.IsNullOrEmpty(obj.shoppeId))
            {
                objDetail.shoppeId = obj.shoppeId;
                objDetail.shoppeNo = obj.shoppeNo;
                objDetail.shoppeName = obj.shoppeName;
                objDetail.lyRate = obj.lyRate;
            }

            //自定义编辑打印条签的商品信息，生产日期/内码/产地/保质天数/SPU编码
            objDetail.PrintRemark1 = String.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode);
            //获取单行小数进位方式
            objDetail.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            //获取小计金额小数进位配置
            objDetail.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            objDetail.spuCode = obj.SpuCode;
            // For scale barcodes, amount and quantity come from CalcScanSKUByElecBar using the
            // parsed values.
            if (elecBar)
            {
                objDetail.ElecBar = true;
                CommonSales.CalcScanSKUByElecBar(obj, objDetail, ttlAmt, ttlQty, null);
            }
            else
            {
                //做未标价处理，先取预设的金额，在取零售价+会员价
                if (objDetail.PriceQtyType == UnPriceQtyType.UnPrice || objDetail.PriceQtyType == UnPriceQtyType.UnPriceAndUnQty)
                {
                    // Unpriced items with IsUseUnPrice set get every VIP and wholesale level equal
                    // to RetailPrice.
                    if (SysConfig.GetInstance().SysINIData.IsUseUnPrice)
                    {
                        objDetail.IsUseUnPrice = SysConfig.GetInstance().SysINIData.IsUseUnPrice;
                        objDetail.VIPPrice5 = objDetail.VIPPrice4 = objDetail.VIPPrice3 = objDetail.VIPPrice2 = objDetail.VIPPrice = objDetail.RetailPrice;
                        objDetail.WholePrice5 = objDetail.WholePrice4 = objDetail.WholePrice3 = objDetail.WholePrice2 = objDetail.WholePrice1 = objDetail.RetailPrice;
                    }
                }
            }
            //扫描后匹配促销
            if (elecBar && SysConfig.ElecIsDiscount || !elecBar)
            {
                // Reached for every manual pick, and for scale barcodes only when ElecIsDiscount
                // is set, because && binds before ||. Matching also needs active promotions, a
                // positive retail price, VIP pricing allowed and an item that is not free.
                if (SysConfig.GetInstance().PromHList != null && SysConfig.GetInstance().PromHList.Count > 0
                && objDetail.RetailPrice > 0 && objDetail.EnjoyVIPPrice && !objDetail.FreeGoods)
                {
                    var saleDetailMasterlist = new List<SalesDetailMaster>() { objDetail };
                    List<SalesDetailMaster> delSaleDetailMasterlist = null;
                    //此方法主要在明细行的商品扫描触发后重新匹配优惠活动
                    CommonSales.RefreshSingleSkuProm(null, saleDetailMasterlist, null, ref delSaleDetailMasterlist, null, true);
                }
            }
            objDetail.UnitName = obj.UnitName;
            // Copied after promotion matching, so these carry the promoted SalesPrice.
            objDetail.SellingPrice = objDetail.SalesPrice;
            // 原始价格 书店需求
            objDetail.OrgSalesPrice = objDetail.SalesPrice;

            objDetail.ShopSalesPrice = objDetail.SalesPrice;
            return objDetail;
        }

        /// <summary>
        /// 取重商品
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="objDetail"></param>
        /// <returns></returns>
        private bool RunWeightTaking(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal currentSumWeight)
        {
            // Without hardware config the operator gets a message and the scan stops.
            HardwareSettingMaster hardwareConfig = SysConfig.GetInstance().G_hardwareConfig;
            if (hardwareConfig != null)
            {
                // No scale window, or no linked scale: the weight comes from the dialog.
                if (hardwareConfig.OpenWin == ElecOpenWin.None || !hardwareConfig.LinkElecScale)
                {
                    if (SysConfig.GetInstance().SysINIData.OpenSxPrintPrepackaging == "1" && objDetail.FlagType == MeasureFlagType.WEIGHT)
                    {
                        // With automatic printing on, a reading is taken first; a weight above 0
                        // fills the labels and prints at once.
                        CommonFormSet.ReturnWeight(objDetail, null, changeQty, currentSumWeight, 1);
                        if (objDetail != null)
                        {
                            if (objDetail.SalesQty > 0)
                            {
                                lblItemName.Text = objDetail.ItemName;
                                lblPrice.Text = objDetail.SalesPrice.ToString();
                                linkQty.Text = objDetail.SalesQty.ToString();

                                var labelRoundtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                                SRoundType sRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                                lblTotal.Text = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(objDetail.SalesPrice * objDetail.SalesQty, labelRoundtype, sRoundType), 2).ToString();
                                lblPrintNum.Text = "1";
                                btnPrint_Click(null, null);
                            }
                        }
                    }
                    // The dialog is still shown after that automatic print, and cancelling it ends
                    // the scan.
                    if (!OpenWinWeight(obj, objDetail, changeQty, currentSumWeight))
                    {
                        return false;
                    }
                }                
                else
                {
                    // With a linked scale and a window, the weight is read directly and no dialog
                    // opens.
                    CommonFormSet.ReturnWeight(objDetail, null, changeQty, currentSumWeight);
                }
                return true;
            }
            DrasaRiaMessageBox.ShowMsg("取重商品，硬件没有初始化，请先设置！");
            return false;
        }

        private bool OpenWinWeight(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal currentSumWeight)
        {
            string keyWordStr = string.Format("商品:{0} 销售价格:{1}/{2} ", obj.ItemName, objDetail.SalesPrice.ToString("N2"), obj.UnitName);
            // Weighed and piece items both use FrmTakeWeight; the piece variant passes an extra 1.
            if (obj.FlagType == MeasureFlagType.WEIGHT)
            {
                FrmTakeWeight frmItemWeight = new FrmTakeWeight(objDetail.SalesPrice, objDetail, null, changeQty, currentSumWeight, obj);
                frmItemWeight.StartPosition = FormStartPosition.CenterScreen;
                frmItemWeight.ShowDialog();
                if (frmItemWeight.DialogResult == DialogResult.OK)
                {
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        // The second screen shows the weight to three decimals, e.g. 0.455 as
                        // "0.455".
                        SysConfig.GetInstance().G_frmSecondScreen.SetWeight(frmItemWeight.SalesQty.ToString("N3"));
                    }
                    objDetail.SalesQty = frmItemWeight.SalesQty;
                    TLog.Log.SaveLogByBusiness(string.Format("商品取重:{0}-{1},价格:{2},重量:{3}", obj.ItemCode, obj.ItemName, objDetail.SalesPrice.ToString("N2"), objDetail.SalesQty));
                    return true;
                }
                //不能赋初始值0，否则无法控制只按F1  or  enter 不重复增加商品
                return false;
            }
            else if (obj.FlagType == MeasureFlagType.PCS)
            {
                FrmTakeWeight frmItemWeight = new FrmTakeWeight(objDetail.SalesPrice, objDetail, null, changeQty, currentSumWeight, obj, 1);
                frmItemWeight.StartPosition = FormStartPosition.CenterScreen;
                frmItemWeight.ShowDialog();
                if (frmItemWeight.DialogResult == DialogResult.OK)
                {
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        SysConfig.GetInstance().G_frmSecondScreen.SetWeight(frmItemWeight.SalesQty.ToString("N3"));
                    }
                    objDetail.SalesQty = frmItemWeight.SalesQty;
                    TLog.Log.SaveLogByBusiness(string.Format("商品取重:{0}-{1},价格:{2},重量:{3}", obj.ItemCode, obj.ItemName, objDetail.SalesPrice.ToString("N2"), objDetail.SalesQty));
                    return true;
                }
                //不能赋初始值0，否则无法控制只按F1  or  enter 不重复增加商品
                return false;
            }
            else { return false; }
        }

        /// <summary>
        /// 预包装打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is printed until a product name is shown.
                if (String.IsNullOrEmpty(lblItemName.Text.Trim()))
                {
                    DrasaRiaMessageBox.ShowMsg("请选中需要打印的商品!");
                    return;
                }
                if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请在参数设置中开放打印标签功能!");
                    // With label printing disabled in the parameters, the form closes after the
                    // message.
                    this.Close();
                    return;
                }
                using (PrintDocument pd = new PrintDocument())
                {
                    // The printer is chosen and checked only when PrintZhiLing is "0".
                    if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")
                    {
                        //标签打印机名称
                        string labelName = (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) ||
                            SysConfig.GetInstance().SysINIData.PreLabel == "无") ? (SysConfig.GetInstance().SysINIData.TagPrinter)
                            : SysConfig.GetInstance().SysINIData.PreLabel;
                        // PreLabel is used unless it is empty or "无", in which case TagPrinter is
                        // used; if that is empty too, the system default printer.
                        pd.PrinterSettings.PrinterName = (string.IsNullOrEmpty(labelName) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : labelName);
                        // The status check runs once per form instance. After a failed check the
                        // flag is cleared, so the next press checks again.
                        if (!IsOpenPrint)
                        {
                            IsOpenPrint = true;
                            if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                            {
                                DrasaRiaMessageBox.ShowMsg("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                                IsOpenPrint = false;
                                return;
                            }
                        }
                    }


                    int QtyNumber = SysConfig.LinkElecZLPlace;
                    // Decimal places from the scale divisor: 10→1, 100→2, 1000→3, 10000→4,
                    // 100000→5. Any other value leaves 10.
                    weightNumber = 10;
                    if (QtyNumber == 10)
                    {
                        weightNumber = 1;
                    }
                    else if (QtyNumber == 100)
                    {
                        weightNumber = 2;
                    }
                    else if (QtyNumber == 1000)
                    {
                        weightNumber = 3;
                    }
                    else if (QtyNumber == 10000)
                    {
                        weightNumber = 4;
                    }
                    else if (QtyNumber == 100000)
                    {
                        weightNumber = 5;
                    }

                    // Start value only; Amt is recalculated below from price and quantity.
                    decimal Amt = objDetail.ShopSalesAmt;
                    // The quantity label is parsed to weightNumber decimals. A value of 0 or less
                    // stops the print.
                    decimal Qty = DataParse.GetDecimal(DataParse.ToDBC(linkQty.Text.Trim()), weightNumber);
                    if (Qty <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                        return;
                    }
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("1"))
                    {
                        // Gross-weight mode subtracts the item's gross weight: 0.520 − 0.020 =
                        // 0.500. A result of 0 or less stops the print.
                        if ((Qty - _masterObj.grossWeight) <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                            return;
                        }
                        Qty = DataParse.GetDecimal(DataParse.ToDBC((Qty - _masterObj.grossWeight).ToString()), weightNumber);
                    }
                    decimal PagerSum = Convert.ToDecimal(objDetail.SalesPrice) * Qty;
                    var labelRoundtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                    SRoundType sRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                    // Amount = price × net weight, then label rounding and 2 decimals: 12.80 ×
                    // 0.500 = 6.40.
                    Amt = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(PagerSum, labelRoundtype, sRoundType), 2);
                    _masterObj.RetailPrice = ConvertData.GetDecimal(objDetail.SalesPrice).GetValueOrDefault();
                    // These fields are read by the print routines: OrgPrice1 carries the weight,
                    // Price the amount, printNum the copies.
                    _masterObj.OrgPrice1 = Qty;
                    _masterObj.Price = Amt;
                    _masterObj.printNum = lblPrintNum.Text;

                    doPrintWeight();
                }
            }
            catch
            {



            }
        }

        private void doPrintWeight()
        {
            try
            {
                // A .grf template hands the item to FrmCommonPrint's constructor; the instance is
                // disposed at once, and the command paths below are skipped.
                if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
                {
                    List<ItemMaster> printItemList = new List<ItemMaster>();

                    printItemList.Add(_masterObj);
                    using (FrmCommonPrint frmCommonPrint = new FrmCommonPrint(printItemList, weightNumber))//多一个位数参数  
                    {
                        return;
                    }
                }
                // PrintZhiLing "1" sends printer commands, "2" uses doYKPrintItemLabel, and any
                // other value uses doWeightPrint.
                if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "1")
                {
                    //直接打印机打印指令，标签数据格式
                    CommonPrintItem.doWeightPrintCmd(new List<ItemMaster>() { _masterObj }, CommonPrintItem.OperationType.Print, weightNumber);
                }
                else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "2")
                {
                    CommonPrintItem.doYKPrintItemLabel(new List<ItemMaster>() { _masterObj }, CommonPrintItem.OperationType.Print, weightNumber);
                }
                else
                {
                    CommonPrintItem.doWeightPrint(new List<ItemMaster>() { _masterObj }, CommonPrintItem.OperationType.Print, weightNumber);
                }
            }
            catch
            {

            }
        }

        private void lblPrintNum_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies are entered in a number dialog.
                FrmNumber privateFrmNumber = new FrmNumber("打印数量", "0", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                privateFrmNumber.StartPosition = FormStartPosition.CenterScreen;
                privateFrmNumber.ShowDialog();
                if (privateFrmNumber.DialogResult == DialogResult.OK)
                {
                    var returnQty = privateFrmNumber.ReturnQty.ToString();
                    // Decimal input keeps the whole part: "2.5" becomes 2 and "3.00" becomes 3. A
                    // whole part of "0" is replaced by 1 with a message.
                    if (!string.IsNullOrEmpty(returnQty) && returnQty.Contains('.'))
                    {
                        var returnArray = returnQty.Split('.');
                        if (returnArray != null && returnArray[0] != null)
                        {
                            if (returnArray[0] == "0")
                            {
                                DrasaRiaMessageBox.ShowMsg("打印张数不能为0或者小数,自动填充为1张.");
                                lblPrintNum.Text = "1";
                            }
                            else
                            {
                                lblPrintNum.Text = returnArray[0];
                            }
                        }
                    }
                    else if (returnQty == "0")
                    {
                        // A plain "0" also becomes 1 copy.
                        DrasaRiaMessageBox.ShowMsg("打印张数不能为0或者小数,自动填充为1张.");
                        returnQty = "1";
                        lblPrintNum.Text = returnQty;
                    }
                    else
                    {
                        lblPrintNum.Text = returnQty;
                    }
                }
            }
            catch
            { }
        }

        private void FrmPrepackaging_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // F1 triggers the print button, matching its caption.
                btnPrint.PerformClick();
            }
        }

        private void LinkQtyClick(object sender, EventArgs e)
        {
            try
            {
                FrmNumber privateFrmNumber = new FrmNumber("更改数量", "0", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                privateFrmNumber.StartPosition = FormStartPosition.CenterScreen;
                privateFrmNumber.ShowDialog();
                if (privateFrmNumber.DialogResult == DialogResult.OK)
                {
                    decimal tempQty = 0;
                    // Parse failure leaves 0, which the next check turns into 1.
                    decimal.TryParse(privateFrmNumber.ReturnQty.ToString(), out tempQty);
                    if (tempQty <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("数量不能小于等于0");
                        tempQty = 1;
                    }
                    else
                    {
                        // Rounded to 3 decimals, e.g. 1.23456 becomes 1.235.
                        tempQty = decimal.Round(tempQty, 3);
                    }
                    linkQty.Text = tempQty.ToString();


                    var labelRoundtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                    SRoundType sRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                    // The total is recalculated from the price label and the new quantity, with
                    // the same label rounding as the scan path.
                    var price = DataParse.GetDecimal(lblPrice.Text, 2);
                    lblTotal.Text = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(price * tempQty, labelRoundtype, sRoundType), 2).ToString();

                    if (objDetail != null)
                    {
                        // SalesQty is updated only when a product has been scanned; the weight
                        // timer can later overwrite the quantity label.
                        objDetail.SalesQty = tempQty;
                    }
                }
            }
            catch
            { }
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            // Opens the main setup dialog modally; nothing on this form is reloaded afterwards.
            Form frm = new FrmSetup(FrmSetup.SetupType.Main);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }
        #endregion
        #endregion
        #endregion
    }
}

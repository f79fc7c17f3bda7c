/*
 * Shows a grid of picture tiles that opens the POS's secondary screens, such as stock query, cash
 * drawer, parameters, purchasing, stocktake and price changes. When the form is shown, or when
 * ShowFun runs, each PictureBox in tableLayoutPanel1 gets an icon from icon/Screen and the click
 * and hover handlers. ShowFun may first replace the tiles' Tags with the ShowIds of a configured
 * layout. A click turns the tile's Tag into an Authorize value, shrinks the menu, checks rights
 * and opens the matching screen, and then the menu closes. The host form handed to the constructor
 * is used by the parameter, summary and appointment paths, and cloud stocktake chains GetTakePlan,
 * AddTakePlan and a background GetTakeItemCache thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using ZXing;
using ZXing.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.GoodTraffic;
using DrasaRia.SysManageUI;
using DrasaRia.StockManageUI;
using DrasaRia.MainMenu.Properties;
using DrasaRia.CustManage.BLL;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Sockets;
using DrasaRia.CustManageUI;
using DrasaRia.Device.Printer;
using System.Drawing.Printing;
using DrasaRia.TLog;
using DrasaRia.API;
using DrasaRia.TBLog;
using DrasaRia.StockManage.BLL;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.MainMenu.MoreForm;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Tile menu for secondary POS functions. Each PictureBox's Tag is a number cast to Authorize
    /// in BoxClick, and every click ends with the menu closing.
    /// </summary>
    public class FrmOtherFun : BaseForm
    {
        /// <summary>
        /// True only when built with a FrmGridMain host.
        /// </summary>
        bool G_IsGrid = false;
        /// <summary>
        /// Dispose disposes this container only when it is non-null; InitializeComponent does not
        /// assign it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds every tile: six 134 px columns, one 160 px column and rows of 140 px. Shown and
        /// ShowFun both walk its Controls collection to find the PictureBoxes.
        /// </summary>
        private DrasaRia.TControl.TablePanelEx tableLayoutPanel1;
        /// <summary>
        /// Each pictureBox_N's Tag in the designer is N, except pictureBox_24 (Tag 1006) and
        /// pictureBox_48 (Tag 1030). The Tag decides which Authorize case a click runs; the field
        /// name does not.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox_8;
        private System.Windows.Forms.PictureBox pictureBox_28;
        private System.Windows.Forms.PictureBox pictureBox_26;
        private System.Windows.Forms.PictureBox pictureBox_15;
        private System.Windows.Forms.PictureBox pictureBox_36;
        private System.Windows.Forms.PictureBox pictureBox_20;
        private System.Windows.Forms.PictureBox pictureBox_19;
        private System.Windows.Forms.PictureBox pictureBox_18;
        private System.Windows.Forms.PictureBox pictureBox_17;
        private System.Windows.Forms.PictureBox pictureBox_16;
        private System.Windows.Forms.PictureBox pictureBox_9;
        private System.Windows.Forms.PictureBox pictureBox_24;
        private System.Windows.Forms.PictureBox pictureBox_27;
        private System.Windows.Forms.PictureBox pictureBox_40;
        private System.Windows.Forms.PictureBox pictureBox_30;
        private System.Windows.Forms.PictureBox pictureBox_29;
        private System.Windows.Forms.PictureBox pictureBox_13;
        private System.Windows.Forms.PictureBox pictureBox_38;
        /// <summary>
        /// Docked at the top and 48 px tall. It holds btnSet, btnClose and lblTitle, and
        /// tableLayoutPanel1 starts at y=48 just below it.
        /// </summary>
        private System.Windows.Forms.Panel panelTitle;
        /// <summary>
        /// Load gives it the GetColor() background and white text. Shown and ShowFun add the POS
        /// version to its text, and a MouseDown on it sends a window message to the form's handle.
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Its KeyCode is Escape. A click closes the menu without running any function.
        /// </summary>
        private DrasaRia.TControl.TEscButton btnClose;
        private System.Windows.Forms.PictureBox pictureBox_25;
        private System.Windows.Forms.PictureBox pictureBox_41;
        private System.Windows.Forms.PictureBox pictureBox_42;
        private System.Windows.Forms.PictureBox pictureBox_43;
        private System.Windows.Forms.PictureBox pictureBox_44;
        private System.Windows.Forms.PictureBox pictureBox_46;
        private System.Windows.Forms.PictureBox pictureBox_47;
        private System.Windows.Forms.PictureBox pictureBox_48;
        /// <summary>
        /// Starts hidden because Visible is false in the designer. A click opens FrmOtherSetFun;
        /// its KeyCode is Escape, the same as btnClose.
        /// </summary>
        private DrasaRia.TControl.TEscButton btnSet;
        private System.Windows.Forms.PictureBox pictureBox_45;
        private System.Windows.Forms.PictureBox pictureBox_49;
        #region 属性
        /// <summary>
        /// Handed to the FrmQueryStock, FrmIncomeOut and supermarket FrmAppointment constructors.
        /// </summary>
        public FrmKeyboard Keyboard { get; set; }
        /// <summary>
        /// Read by ParamSet when G_IsGrid is false, and for POSType M or A by the summary query and
        /// the supermarket appointment screen.
        /// </summary>
        public FrmMain frmMain { get; set; }
        /// <summary>
        /// Read for POSType T by AllBillsManage and AdvanceManage, and by ParamSet whenever
        /// G_IsGrid is true.
        /// </summary>
        public FrmGridMain frmGridMain { get; set; }
        //总店面客
        public FrmMsMain frmMsMain { get; set; }
        //总店本地
        public FrmXxMainLocal frmMsMainLocal { get; set; }
        //分店
        public FrmXxMain frmXxMain { get; set; }
        /// <summary>
        /// Passed to FrmIntellectSettingThree in the IntellectSetting case.
        /// </summary>
        public FrmFreshMain FrmFsMain { get; set; }
        /// <summary>
        /// Filled by ShowFun from the SetShowFunction setting; Load resets it to an empty list.
        /// </summary>
        public List<SetShowFunction> lstSetShowFuntn { get; set; }
        #endregion
        #region 构造函数
        /// <summary>
        /// Only builds the controls. Every other constructor chains here first, so the tiles exist
        /// before a host form is stored.
        /// </summary>
        public FrmOtherFun()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each constructor stores one host form and leaves the others null. The code below checks
        /// or assumes the one that matches POSType.
        /// </summary>
        public FrmOtherFun(FrmKeyboard frmKeyboard, FrmMain _frmMain)
            : this()
        {
            frmMain = _frmMain;
            this.Keyboard = frmKeyboard;
        }
        public FrmOtherFun(FrmKeyboard frmKeyboard, FrmGridMain _frmGridMain)
            : this()
        {
            // G_IsGrid is set only here; ParamSet relies on it to update frmGridMain instead of
            // frmMain.
            this.G_IsGrid = true;
            this.Keyboard = frmKeyboard;
            this.frmGridMain = _frmGridMain;
        }
        /// <summary>
        /// The argument must be a FrmMsMain, or the cast throws InvalidCastException.
        /// FrmXxMainLocal and FrmXxMain arguments bind to their own, more specific overloads
        /// instead.
        /// </summary>
        public FrmOtherFun(FrmKeyboard frmKeyboard, Form _frmMsMain)
            : this()
        {
            this.Keyboard = frmKeyboard;
            frmMsMain = (FrmMsMain)_frmMsMain;
        }
        /// <summary>
        /// The FrmXxMainLocal host goes into frmMsMainLocal. The BoxClick cases read frmMain and
        /// frmGridMain instead, chosen by POSType.
        /// </summary>
        public FrmOtherFun(FrmKeyboard frmKeyboard, FrmXxMainLocal _frmMsMain)
            : this()
        {
            this.Keyboard = frmKeyboard;
            frmMsMainLocal = _frmMsMain;
        }
        /// <summary>
        /// The branch host goes into frmXxMain, and the other host fields stay null.
        /// </summary>
        public FrmOtherFun(FrmKeyboard frmKeyboard, FrmXxMain _frmXxMain)
            : this()
        {
            this.Keyboard = frmKeyboard;
            frmXxMain = _frmXxMain;
        }
        /// <summary>
        /// The argument must be a FrmFreshMain. Keyboard stays null on this path.
        /// </summary>
        public FrmOtherFun(Form frmFresh)
            : this()
        {
            FrmFsMain = (FrmFreshMain)frmFresh;
        }
        #endregion
        #region 方法
        /// <summary>
        /// Sizes the form and places it at (width/2 - Width/2, height/2 - Height/2). Reading
        /// Width/Height back after resizing keeps the position consistent if the form ends up at a
        /// size other than the one requested.
        /// </summary>
        private void SetWinLocation(int width, int height)
        {
            // The form is resized before the halves are taken, so the Width and Height read back
            // are the ones it actually got.
            this.Size = new Size(width, height);
            int i_width = width / 2;
            int i_height = height / 2;
            int w_width = this.Width / 2;
            int w_height = this.Height / 2;
            // Example: SetWinLocation(800, 600) on a form that keeps that size gives (400-400,
            // 300-300) = (0,0). If the form stayed 945x614, the result would be (400-472, 300-307)
            // = (-72,-7).
            this.Location = new Point(i_width - w_width, i_height - w_height);
        }
        private void FrmOtherFun_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so the list is empty until ShowFun replaces it.
            lstSetShowFuntn = new List<SetShowFunction>();
            lblTitle.ForeColor = Color.White;
            // The close button, the settings button and the title label share one GetColor()
            // value, so the title band shows a single colour.
            this.btnClose.BackColor = GetColor();
            this.btnSet.BackColor = GetColor();
            this.lblTitle.BackColor = GetColor();
        }
        private void FrmOtherFun_Shown(object sender, EventArgs e)
        {
            // Tile 47 appears only for TradeType fs or 1, and tile 48 is hidden only for sv; both
            // compare case-insensitively. Tile 41 is hidden in the designer and always made
            // visible here.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "fs", true) == 0
                || string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "1", true) == 0)
            {
                this.pictureBox_47.Visible = true;
            }
            else
            {
                this.pictureBox_47.Visible = false;
            }
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {
                this.pictureBox_48.Visible = false;
            }
            else
            {
                this.pictureBox_48.Visible = true;
            }
            this.pictureBox_41.Visible = true;
            // The title is rebuilt on every show, so it always carries the current value of
            // Utils.GetPOSVersion().
            lblTitle.Text = "系统菜单-" + Utils.GetPOSVersion();
            // Handlers are attached with +=, so each run of this loop adds one more subscription
            // to every tile.
            foreach (Control ctr in this.tableLayoutPanel1.Controls)
            {
                // Only PictureBox children are tiles; any other control in the table is skipped.
                if ((ctr as PictureBox) == null) continue;
                PictureBox pic_box = (PictureBox)ctr;
                pic_box.Click += new EventHandler(BoxClick);
                pic_box.MouseMove += new MouseEventHandler(BoxMouseMove);
                pic_box.MouseLeave += new EventHandler(BoxMouseLeave);
                string picPath = "";
                // Tag 1030 (pictureBox_48) shows 48-1.png while POSPractice is on and 48.png
                // otherwise.
                if (pic_box.Tag.ToString() == "1030")
                {
                    if (POSPractice)
                    {
                        picPath = string.Format("icon/Screen/{0}.png", "48-1");
                    }
                    else
                    {
                        picPath = string.Format("icon/Screen/{0}.png", "48");
                    }
                }
                else
                {
                    // Any other tile uses its Tag as the file name; for example, Tag 1006 on
                    // pictureBox_24 looks for icon/Screen/1006.png.
                    picPath = string.Format("icon/Screen/{0}.png", pic_box.Tag.ToString());
                }
                // When GetFilePath yields null or empty, the tile gets no background image.
                picPath = Utils.GetFilePath(picPath);
                if (!string.IsNullOrEmpty(picPath))
                {
                    // Image.FromFile keeps the file locked for as long as the image is in use.
                    pic_box.BackgroundImage = Image.FromFile(picPath);
                    pic_box.BackgroundImageLayout = ImageLayout.Stretch;
                    pic_box.BackColor = Color.Transparent;
                }
            }
            // Brings the menu to the foreground once every tile has its handlers and icon.
            this.Activate();
        }
        private void BoxClick(object sender, EventArgs e)
        {
            // Tag must hold a whole number, or int.Parse throws. Values with no matching case fall
            // through the switch and only close the menu.
            Authorize authorizeEnum = (Authorize)int.Parse(((PictureBox)sender).Tag.ToString());
            // Worked example: with (1, 1) both halves are 0 under integer division, so the menu
            // shrinks to 1x1 at (0,0) while the chosen screen is open.
            SetWinLocation(1, 1);
            switch (authorizeEnum)
            {
                case Authorize.StockQuery:
                    // Pattern used by most cases: if the logged-in staff lacks the right,
                    // GetStaffRule must return true for the named Authorize value. Otherwise the
                    // menu closes without opening anything.
                    if (!SysConfig.GetInstance().G_LoginStaff.StockQuery)
                    {
                        if (!GetStaffRule(Authorize.StockQuery, this.StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    // Pattern used by most cases: CommonFormSet.OtherFunBySet is called with the
                    // case's Authorize value before the screen opens, and
                    // CommonSales.RefreshFrontBySet(this, null) runs after it closes, either here
                    // or inside ShowForm.
                    CommonFormSet.OtherFunBySet(Authorize.StockQuery);
                    // Shown maximized and borderless through WindowState instead of ShowForm, so
                    // it fills the screen without an explicit size.
                    Form fm_bar = new FrmQueryStock(this.Keyboard);
                    fm_bar.StartPosition = FormStartPosition.CenterScreen;
                    fm_bar.FormBorderStyle = FormBorderStyle.None;
                    fm_bar.WindowState = FormWindowState.Maximized;
                    fm_bar.ShowInTaskbar = false;
                    fm_bar.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                case Authorize.OpenBox:
                    string str_authorittty = string.Empty;
                    StaffMaster staffModel_1 = null;
                    // Checked up front so nobody is asked to authorize when no cash drawer is
                    // configured; OpenBox checks the same flag again.
                    if (!SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开启钱箱, 请到其它-->参数设置-->硬件设置 启用钱箱功能.", new int[] { 10 });
                        this.Close();
                        return;
                    }

                    // With the OpenBox right, the logged-in staff is the authorizer. Otherwise
                    // GetStaffRulePass returns the authorizing staff code, and an empty string
                    // cancels.
                    if (!SysConfig.GetInstance().G_LoginStaff.OpenBox)
                    {
                        str_authorittty = GetStaffRulePass(Authorize.OpenBox, this.StaffCode);
                        if (str_authorittty == "")
                        {
                            this.Close();
                            return;
                        }
                    }
                    else
                    {
                        str_authorittty = this.StaffCode;
                    }
                    // The lookup also runs when the logged-in staff holds the right, so the
                    // business log line and the qxPass prompt apply to them as well.
                    staffModel_1 = StaffBLL.GetInstance().GetModelByStaffCode(str_authorittty);
                    // When no staff record matches the code, the drawer opens without the extra
                    // password step and without the business log entry.
                    if (staffModel_1 != null)
                    {
                        Log.SaveLogByBusiness(string.Format("{0}_{1}", staffModel_1.StaffName, "手动开钱箱"));
                        // A staff member with a qxPass must also pass FrmStaffQXPass. Any result
                        // other than OK closes the menu without opening the drawer.
                        if (!string.IsNullOrEmpty(staffModel_1.qxPass))
                        {
                            Form fm = new FrmStaffQXPass("1", "", staffModel_1.StaffCode);
                            fm.StartPosition = FormStartPosition.CenterScreen;
                            fm.ShowDialog();
                            if (fm.DialogResult == DialogResult.OK)
                            {
                                OpenBox();
                            }
                            else
                            {
                                this.Close();
                                return;
                            }
                        }
                        else
                        {
                            OpenBox();
                        }
                    }
                    else
                    {
                        OpenBox();
                    }
                    break;
                #region 快捷键设置
                // No LoginStaff or GetStaffRule check is made before the shortcut editor opens.
                // TopMost keeps it above the shrunken menu.
                case Authorize.Shortcut:
                    CommonFormSet.OtherFunBySet(Authorize.Shortcut);
                    Form frmShortKey = new FrmShortKeyNew();
                    frmShortKey.StartPosition = FormStartPosition.CenterScreen;
                    frmShortKey.MaximizeBox = false;
                    frmShortKey.MinimizeBox = false;
                    frmShortKey.TopMost = true;
                    frmShortKey.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                #endregion 快捷键设置
                #region 参数设置
                // No permission check is made before FrmParamUI opens. It always opens maximized,
                // and is pinned to (0,0) with Manual placement when UIShowWinTask is on.
                case Authorize.ParamSet:
                    CommonFormSet.OtherFunBySet(Authorize.ParamSet);
                    FrmParamUI frmSalesParam = new FrmParamUI();
                    if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
                    {
                        frmSalesParam.StartPosition = FormStartPosition.Manual;
                        frmSalesParam.Location = new Point(0, 0);
                        frmSalesParam.WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        frmSalesParam.WindowState = FormWindowState.Maximized;
                    }
                    frmSalesParam.ShowDialog();

                    // For BeautySalon, Book and Hotel, only this form's parameters are refreshed;
                    // the print picture and host form updates below are skipped.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.BeautySalon
                        || SysConfig.GetInstance().TradeType == TradeTypeEnum.Book
                        || SysConfig.GetInstance().TradeType == TradeTypeEnum.Hotel)
                    {
                        CommonFormSet.RefreshParamBySet(this, CommonFormSet.GetParamBySet(Authorize.ParamSet, new TransferParam()));
                        break;
                    }
                    Image img = null;
                    // img starts as null and is passed by ref along with this form's AllowPrint
                    // value; what comes back decides whether the host forms are updated.
                    CommonFormSet.GetPrintPicByParam(this.AllowPrint, ref img);
                    // The host form is updated only when a print picture was produced; with img
                    // null, neither frmMain nor frmGridMain is touched.
                    if (img != null)
                    {
                        // frmMain is updated only outside grid mode and when it is set. The grid
                        // branch expects frmGridMain from the grid constructor.
                        if (!this.G_IsGrid && frmMain != null)
                        {
                            frmMain.SetPicPrint = img;
                            // The store label is rebuilt as StoreName-POSId; for example, a store
                            // named A on POS 02 reads A-02.
                            frmMain._lblStoreName.Text = string.Format("{0}-{1}", SysConfig.GetInstance().G_StoreInfo.StoreName, POSId);
                            frmMain.ucSalesRowList.AmountRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
                            CommonFormSet.RefreshParamBySet(frmMain, CommonFormSet.GetParamBySet(Authorize.ParamSet, new TransferParam()));   //参数设置
                        }
                        if (this.G_IsGrid)
                        {
                            frmGridMain.SetPicPrint = img;
                            // The grid host receives both RoundType and sRoundType, while the
                            // frmMain branch above copies only RoundType.
                            frmGridMain.G_SaleHGridInfo.AmountRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
                            frmGridMain.G_SaleHGridInfo.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                            CommonFormSet.RefreshParamBySet(frmGridMain, CommonFormSet.GetParamBySet(Authorize.ParamSet, new TransferParam()));  //参数设置
                        }
                    }
                      break;
                #endregion 参数设置
                #region 数据交换
                // No permission check is made. The data swap screen opens through DataSwapForm,
                // and no front refresh follows.
                case Authorize.DataSwap:
                    DataSwapForm();
                    break;
                #endregion  数据交换
                #region 在线订货
                case Authorize.OrderGoods:
                    // When openEbizPurOrder is 1, the chain-store and OrderGoods checks are
                    // skipped entirely.
                    if (API.APICommonData.openEbizPurOrder == "1")
                    {
                        CommonFormSet.OtherFunBySet(Authorize.OrderGoods);
                        // Both order screens go through ShowForm, so each fills the primary screen
                        // and refreshes the front when it returns.
                        FrmTradeTraffic olOrder = new FrmTradeTraffic { StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.None };
                        ShowForm(olOrder);
                    }
                    else
                    {
                        if (SysConfig.GetInstance().G_StoreInfo.includeMainStore == false)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("只有连锁版才有该功能.");
                            this.Close();
                            return;
                        }
                        if (!SysConfig.GetInstance().G_LoginStaff.OrderGoods)
                        {
                            if (!GetStaffRule(Authorize.OrderGoods, this.StaffCode))
                            {
                                this.Close();
                                return;
                            }
                        }
                        CommonFormSet.OtherFunBySet(Authorize.OrderGoods);
                        FrmGoodsTraffic olOrder = new FrmGoodsTraffic { StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.None };
                        ShowForm(olOrder);
                    }
                    break;
                #endregion
                #region 进货
                case Authorize.PurchaseGoods:
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.StandaloneVersion)
                    {
                        DrasaRiaMessageBox.ShowMsg("暂时不支持该功能.");
                        this.Close();
                        return;
                    }
                    if (!SysConfig.GetInstance().G_LoginStaff.PurchaseGoods)
                    {
                        if (!GetStaffRule(Authorize.PurchaseGoods, this.StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    // The shared stock item list is emptied before either receiving screen opens.
                    CommonSales.GetInstance().LstItemStock.Clear();
                    // With OpenGoodWeigh, receiving opens FrmGoodsMain in StockFlow mode, and the
                    // StockFlow draft file is not examined.
                    if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                    {
                        CommonFormSet.OtherFunBySet(Authorize.PurchaseGoods);
                        FrmGoodsMain olOrder = new FrmGoodsMain("StockFlow") { StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.None };
                        ShowForm(olOrder);
                        // The menu closes as soon as the screen returns; BoxClick's closing call
                        // then runs as well.
                        this.Close();
                    }
                    else
                    {
                        CommonFormSet.OtherFunBySet(Authorize.PurchaseGoods);

                        // Getorder is called with a fresh instance and the name StockFlow. Its
                        // result replaces doStockFlow and may be null, which the check below
                        // allows for.
                        JsonFile<DoStockFlowMgrMaster> json = new JsonFile<DoStockFlowMgrMaster>();
                        DoStockFlowMgrMaster doStockFlow = new DoStockFlowMgrMaster();

                        // A saved draft counts only when it has at least one stockFlowDetails row.
                        // StockFlow.bat is then deleted whatever the answer, so a draft is offered
                        // only once. Yes passes it to FrmDoStockFlowMgr in memory; No starts from
                        // null.
                        doStockFlow = json.Getorder(doStockFlow, "StockFlow");
                        if (doStockFlow != null && doStockFlow.stockFlowDetails != null && doStockFlow.stockFlowDetails.Count > 0)
                        {
                            if (Common.DrasaRiaMessageBox.ShowConfirmMsg("是否继续上次未完成的进货订单(否:将自动删除未完成的订单)", "确认", null) != System.Windows.Forms.DialogResult.Yes)
                            {
                                doStockFlow = null;
                            }
                            string goodsFilePath = Utils.GetGoodFilePath("StockFlow");
                            string stockFlowbatFile = "StockFlow.bat";
                            Utils.DeleteSuspendByFileName(goodsFilePath, stockFlowbatFile);
                        }


                        // If no draft with rows was found, the object Getorder returned, whether
                        // null or an empty master, is passed on unchanged.
                        FrmDoStockFlowMgr olOrder = new FrmDoStockFlowMgr(doStockFlow) { StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.None };
                        ShowForm(olOrder);
                    }
                    break;
                #endregion
                #region 调拨
                // Same gating as the non-Ebiz OrderGoods path: the store must include a main
                // store, then the TransferCargo right or GetStaffRule must pass.
                case Authorize.TransferCargo:
                    if (SysConfig.GetInstance().G_StoreInfo.includeMainStore == false)
                    {
                        Common.DrasaRiaMessageBox.ShowMsg("只有连锁版才有该功能.");
                        this.Close();
                        return;
                    }
                    if (!SysConfig.GetInstance().G_LoginStaff.TransferCargo)
                    {
                        if (!GetStaffRule(Authorize.TransferCargo, this.StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                    {
                        CommonFormSet.OtherFunBySet(Authorize.TransferCargo);
                        FrmGoodsMain olOrder = new FrmGoodsMain("Allocting") { StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.None };
                        ShowForm(olOrder);
                        this.Close();
                    }
                    else
                    {
                        CommonFormSet.OtherFunBySet(Authorize.TransferCargo);

                        // FrmAllocating gets null, and no draft file is checked for transfers,
                        // unlike receiving, breakage and price changes.
                        FrmAllocating olOrder = new FrmAllocating(null) { StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.None };
                        ShowForm(olOrder);
                    }
                    break;
                #endregion
                #region 商品管理
                case Authorize.EditItems:
                    // The fallback check uses Authorize.ItemManage, not the tile's EditItems.
                    if (!SysConfig.GetInstance().G_LoginStaff.ItemManage)
                    {
                        if (!GetStaffRule(Authorize.ItemManage, this.StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    // The TradeTypeEnum from SysConfig chooses the item screen, not the
                    // G_StoreInfo.TradeType string used elsewhere in this method.
                    ShowItemList(SysConfig.GetInstance().TradeType);
                    break;
                #endregion
                #region 模拟扫描
                // Opens the simulated scan list without any permission check.
                case Authorize.BarCode:
                    CommonFormSet.OtherFunBySet(Authorize.BarCode);
                    FrmBarCodeList frmBar = new FrmBarCodeList();
                    frmBar.StartPosition = FormStartPosition.CenterScreen;
                    ShowForm(frmBar);
                    break;
                #endregion
                #region 优惠券
                // The coupon form is disposed right after ShowDialog, because a form shown modally
                // is only hidden when it closes.
                case Authorize.consume:
                                        CommonFormSet.OtherFunBySet(Authorize.consume);
                    FrmCouponPay frmPay = new FrmCouponPay();
                    frmPay.StartPosition = FormStartPosition.CenterScreen;
                    frmPay.ShowInTaskbar = false;
                    frmPay.Activate();
                    frmPay.ShowDialog();
                    frmPay.Dispose();
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                #endregion 优惠券
                #region 数据清除
                case Authorize.DataClear:
                    if (!SysConfig.GetInstance().G_LoginStaff.DataClear)
                    {
                        if (!GetStaffRule(Authorize.DataClear, this.StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    // OtherFunBySet runs only after the DataClear right or GetStaffRule has
                    // passed.
                    CommonFormSet.OtherFunBySet(Authorize.DataClear);
                    Form dataClear = new FrmDataClear();
                    dataClear.StartPosition = FormStartPosition.CenterScreen;
                    dataClear.ShowInTaskbar = false;
                    dataClear.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                #endregion
                #region 盘点
                case Authorize.StockTake:
                    if (!SysConfig.GetInstance().G_LoginStaff.StockTake)
                    {
                        if (!GetStaffRule(Authorize.StockTake, this.StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    // Cloud data with OpenGoodWeigh goes to GetTakePlan, and cloud data without it
                    // opens FrmCloudPickTake. Other stores get FrmSTKTakeList modally, without
                    // OtherFunBySet or a front refresh.
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                        {
                            // GetTakePlan may open FrmGoodsMain and close the menu itself. When it
                            // fails it only shows or logs a message, and BoxClick's closing call
                            // follows.
                            GetTakePlan();
                        }
                        else
                        {
                            CommonFormSet.OtherFunBySet(Authorize.StockTake);
                            FrmCloudTakeNew takePick = new FrmCloudTakeNew() { StartPosition = FormStartPosition.CenterParent };
                            ShowForm(takePick);
                        }
                    }
                    else
                    {
                        Form takeList = new FrmSTKTakeList { StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false };
                        takeList.ShowDialog();
                    }
                    break;
                #endregion

                #region 商品打印
                case Authorize.LabelPrinting:
                    CommonFormSet.OtherFunBySet(Authorize.LabelPrinting);
                    // The using block disposes FrmPrintItem once ShowDialog returns. No permission
                    // check comes before it.
                    using (FrmPrintItem frmall = new FrmPrintItem())
                    {
                        frmall.MaximizeBox = false;
                        frmall.MinimizeBox = false;
                        frmall.StartPosition = FormStartPosition.CenterScreen;
                        frmall.FormBorderStyle = FormBorderStyle.None;
                        frmall.ShowInTaskbar = false;
                        frmall.ShowDialog();
                    }
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                #endregion

                #region 促销
                case Authorize.IsPromotion:
                    if (!SysConfig.GetInstance().G_LoginStaff.IsPromotion)
                    {
                        if (!GetStaffRule(Authorize.IsPromotion, this.StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    CommonFormSet.OtherFunBySet(Authorize.IsPromotion);
                    // FrmPromList is disposed by the using block before the front is refreshed.
                    using (FrmPromList frm = new FrmPromList())
                    {
                        frm.MinimizeBox = false;
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ShowInTaskbar = false;
                        frm.ShowDialog();
                    }
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                #endregion 促销

                #region  坏账处理
                case Authorize.BadDebt:
                    // Breakage is only for cloud data stores. The permission check sits inside
                    // this branch, so other stores get the message without being asked to
                    // authorize.
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        if (!SysConfig.GetInstance().G_LoginStaff.BadDebt)
                        {
                            if (!GetStaffRule(Authorize.BadDebt, this.StaffCode))
                            {
                                this.Close();
                                return;
                            }
                        }
                        if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                        {
                            CommonFormSet.OtherFunBySet(Authorize.BadDebt);
                            // Breakage mode of FrmGoodsMain. As in the other OpenGoodWeigh
                            // branches, the menu closes right after it returns.
                            FrmGoodsMain olOrder = new FrmGoodsMain("Breakage") { StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.None };
                            ShowForm(olOrder);
                            this.Close();
                        }
                        else
                        {
                            CommonFormSet.OtherFunBySet(Authorize.BadDebt);

                            JsonFile<Stockadjh> stockAddjs = new JsonFile<Stockadjh>();
                            Stockadjh doStockFlow = new Stockadjh();

                            // The draft is read under the name Breakage, which matches the
                            // Breakage.bat file deleted below.
                            doStockFlow = stockAddjs.Getorder(doStockFlow, "Breakage");
                            // Here a draft counts when docNo and reimburseDetails are both
                            // non-null, even if the list is empty. Breakage.bat is then deleted
                            // whichever answer is given.
                            if (doStockFlow.docNo != null && doStockFlow.reimburseDetails != null)
                            {
                                if (Common.DrasaRiaMessageBox.ShowConfirmMsg("是否继续上次未完成的报损订单(否:将自动删除未完成的订单)", "确认", null) != System.Windows.Forms.DialogResult.Yes)
                                {
                                    doStockFlow = null;
                                }
                                string goodsFilePath = Utils.GetGoodFilePath("Breakage");
                                string stockFlowbatFile = "Breakage.bat";
                                Utils.DeleteSuspendByFileName(goodsFilePath, stockFlowbatFile);
                            }
                            // FrmGoodsStockadjh gets null after a No answer, and otherwise the
                            // object Getorder returned, even when that object has no docNo.
                            FrmGoodsStockadjh frm = new FrmGoodsStockadjh(doStockFlow);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            ShowForm(frm);
                        }
                    }
                    else
                    {
                        Common.DrasaRiaMessageBox.ShowMsg("只有连锁版才有该功能.");
                        this.Close();
                        return;
                    }
                    break;
                #endregion
                #region 服务单
                // Standalone stores are turned away. All other store versions open FrmGoodsDispose
                // without a permission check.
                case Authorize.GoodsDispose:
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.StandaloneVersion)
                    {
                        DrasaRiaMessageBox.ShowMsg("暂时不支持该功能.");
                        this.Close();
                        return;
                    }
                    CommonFormSet.OtherFunBySet(Authorize.GoodsDispose);
                    FrmGoodsDispose goodsDispose = new FrmGoodsDispose();
                    goodsDispose.StartPosition = FormStartPosition.CenterScreen;
                    ShowForm(goodsDispose);
                    break;
                #endregion
                #region 收支登记
                case Authorize.InComeExpenditure:
                    if (!SysConfig.GetInstance().G_LoginStaff.IsPaymentTermAdd)
                    {
                        // The fallback check uses Authorize.IsPaymentTermAdd.
                        if (!GetStaffRule(Authorize.IsPaymentTermAdd, this.StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    CommonFormSet.OtherFunBySet(Authorize.InComeExpenditure);
                    // FrmIncomeOut takes the keyboard host stored by the constructor.
                    Form frmPaymentIdea = new FrmIncomeOut(this.Keyboard);
                    frmPaymentIdea.StartPosition = FormStartPosition.CenterScreen;
                    frmPaymentIdea.ShowInTaskbar = false;
                    frmPaymentIdea.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                #endregion 收支登记 
                #region 汇总查询
                case Authorize.AllBillsManage:
                    if (!SysConfig.GetInstance().G_LoginStaff.AllOrders)
                    {
                        // The fallback check uses Authorize.AllOrders.
                        if (!GetStaffRule(Authorize.AllOrders, this.StaffCode))
                        {
                            this.Close();
                            return;
                        }
                    }
                    CommonFormSet.OtherFunBySet(Authorize.AllBillsManage);
                    // The cloud summary screen is used only for TradeType sv with TradeSVIsLocal
                    // off. Every other store uses FrmAggregateOther.
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0 && !CommonParam.GetInstance().TradeSVIsLocal)
                    {
                        FrmAggregateOtherYun fm = null;
                        // Expects POSType M, A or T; those are the only values that build fm here.
                        if (SysConfig.POSType == "M" || SysConfig.POSType == "A")
                        {
                            fm = new FrmAggregateOtherYun(this.frmMain, "1");
                        }
                        if (SysConfig.POSType == "T")
                        {
                            fm = new FrmAggregateOtherYun(this.frmGridMain);
                        }
                        // Manual placement and Maximized are set here, but ShowForm then sets
                        // Location, StartPosition and Size to the primary screen again.
                        fm.StartPosition = FormStartPosition.Manual;
                        fm.ShowInTaskbar = false;
                        fm.WindowState = FormWindowState.Maximized;
                        ShowForm(fm);
                    }
                    else
                    {
                        FrmAggregateOther fm = null;

                        #region 理发行业
                        // BeautySalon builds FrmAggregateOther with "1" regardless of POSType.
                        if (SysConfig.GetInstance().TradeType == TradeTypeEnum.BeautySalon)
                        {
                            fm = new FrmAggregateOther("1");
                        }
                        #endregion
                        else
                        {
                            if (SysConfig.POSType == "M" || SysConfig.POSType == "A")
                            {
                                fm = new FrmAggregateOther(this.frmMain);
                            }
                            if (SysConfig.POSType == "T")
                            {
                                fm = new FrmAggregateOther(this.frmGridMain);
                            }
                        }
                        fm.StartPosition = FormStartPosition.Manual;
                        fm.ShowInTaskbar = false;
                        fm.WindowState = FormWindowState.Maximized;
                        ShowForm(fm);
                    }
                    break;
                #endregion 汇总查询
                #region 优惠券采购
                // An sv trade type gets the in-development notice. Other stores need a
                // StoreSysCode (StoreSysCodeIsNull false) to reach FrmCouponpurh.
                case Authorize.CouponSalesManage:
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("此功能正在研发中,请耐心等待.", "提示");
                        this.Close();
                        return;
                    }
                    if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        CommonFormSet.OtherFunBySet(Authorize.CouponSalesManage);


                        // FrmCouponpurh is disposed when the using block ends, before
                        // RefreshFrontBySet runs.
                        using (FrmCouponpurh frmCouponp = new FrmCouponpurh())
                        {
                            frmCouponp.StartPosition = FormStartPosition.CenterScreen;
                            frmCouponp.ShowInTaskbar = false;
                            frmCouponp.Activate();
                            frmCouponp.ShowDialog();
                        }
                        CommonSales.RefreshFrontBySet(this, null);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("只有云版本才有该功能.");
                        this.Close();
                        return;
                    }
                    break;
                #endregion

                #region 预约
                case Authorize.AdvanceManage:
                    // Stores without a StoreSysCode, and sv trade types, are turned away before
                    // any form is built.
                    if (SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        DrasaRiaMessageBox.ShowMsg("单机版不支持此功能!", "提示");
                        this.Close();
                        return;
                    }
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("此功能正在研发中,请耐心等待.", "提示");
                        this.Close();
                        return;
                    }
                    FrmAppointment frmApp = null;
                    // BeautySalon uses CashType.Beauty and Hotel uses CashType.Cinema. A
                    // supermarket uses frmMain with CashType.Normal on POSType M or A, and
                    // frmGridMain with CashType.Book on T. Any other combination, or a missing
                    // host form, leaves frmApp null and shows the unsupported message.
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.BeautySalon || SysConfig.GetInstance().TradeType == TradeTypeEnum.Hotel)
                    {
                        frmApp = new FrmAppointment();
                        frmApp.CashTypes = SysConfig.GetInstance().TradeType == TradeTypeEnum.BeautySalon
                            ? CashType.Beauty : CashType.Cinema;
                    }
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SuperMarkey)
                    {
                        if (SysConfig.POSType == "M" || SysConfig.POSType == "A")
                        {
                            if (this.frmMain != null)
                            {
                                frmApp = new FrmAppointment(this.frmMain, Keyboard);
                                frmApp.CashTypes = CashType.Normal;
                            }
                        }
                    }
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SuperMarkey && SysConfig.POSType == "T")
                    {
                        if (this.frmGridMain != null)
                        {
                            frmApp = new FrmAppointment(this.frmGridMain, Keyboard);
                            frmApp.CashTypes = CashType.Book;
                        }
                    }
                    if (frmApp != null)
                    {
                        CommonFormSet.OtherFunBySet(Authorize.AdvanceManage);
                        frmApp.StartPosition = FormStartPosition.Manual;
                        frmApp.ShowInTaskbar = false;
                        ShowForm(frmApp);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("当前行业不支持预约功能.", "提示");
                        this.Close();
                        return;
                    }
                    break;
                #endregion 预约

                case Authorize.ModifyPrice:
                    // Here authorizer holds the price type chosen in FrmModifyPriceSelect, not a
                    // staff code. Only the value KSPrice changes the path taken.
                    string authorizer = "";
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        // Access here is decided by IsModifyPrice rather than a LoginStaff flag;
                        // false closes the menu.
                        if (!new DrasaRia.ItemManageUI.CommonFile.ItemPermissionsManage().IsModifyPrice())
                        {
                            this.Close();
                            return;
                        }

                        // The price type is chosen only in OpenGoodWeigh mode, and a cancelled
                        // choice breaks out of the switch so the menu closes. Without
                        // OpenGoodWeigh, authorizer stays empty, so the cloud adjust path below is
                        // always taken.
                        if (SysConfig.GetInstance().SysINIData.OpenGoodWeigh)
                        {
                            using (FrmModifyPriceSelect frm = new FrmModifyPriceSelect())
                            {
                                frm.StartPosition =FormStartPosition.CenterParent;
                                frm.ShowInTaskbar = false;
                                // StartPosition is set twice; CenterScreen, the later value, is
                                // the one in effect when ShowDialog runs.
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    authorizer = frm.RetuanModifyPriceType;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        if (authorizer == "KSPrice")
                        {
                            CommonFormSet.OtherFunBySet(Authorize.ModifyPrice);

                            FrmGoodsMain frmKs = new FrmGoodsMain("KSPrice");
                            frmKs.StartPosition = FormStartPosition.CenterScreen;
                            frmKs.FormBorderStyle = FormBorderStyle.None;
                            ShowForm(frmKs);
                            // As in the other OpenGoodWeigh branches, the menu closes as soon as
                            // the KSPrice screen returns.
                            this.Close();
                        }
                        else
                        {
                            JsonFile<AdjustPriceCommealMaster> file = new JsonFile<AdjustPriceCommealMaster>();
                            AdjustPriceCommealMaster doAdj = new AdjustPriceCommealMaster();
                            // The draft is read under the name Adjust. A draft counts only when
                            // listAdjustPriceDetail has at least one row.
                            doAdj = file.Getorder(doAdj, "Adjust");
                            if (doAdj != null && doAdj.listAdjustPriceDetail != null && doAdj.listAdjustPriceDetail.Count > 0)
                            {
                                if (Common.DrasaRiaMessageBox.ShowConfirmMsg("是否继续上次未完成的调价单(否:将自动删除未完成的订单)", "确认", null) != DialogResult.Yes)
                                {
                                    // For stores with includeMainStore, discarding a draft needs
                                    // code 2704 in SubstorePermmgrList and continuing it needs
                                    // 2703. If either is missing, the menu closes before
                                    // Adjust.bat is deleted, so the draft is still there next
                                    // time.
                                    if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore && !JsonFile<bool>.IsSubstorePermmgr("2704", SysConfig.GetInstance().SubstorePermmgrList))
                                    {
                                        Common.DrasaRiaMessageBox.ShowMsg("总店没有授权分店此权限!");
                                        this.Close();
                                        return;
                                    }
                                    doAdj = null;
                                }
                                else if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore && !JsonFile<bool>.IsSubstorePermmgr("2703", SysConfig.GetInstance().SubstorePermmgrList))
                                {
                                    Common.DrasaRiaMessageBox.ShowMsg("总店没有授权分店此权限!");
                                    this.Close();
                                    return;
                                }

                                string goodsFilePath = Utils.GetGoodFilePath("Adjust");
                                string stockFlowbatFile = "Adjust.bat";
                                Utils.DeleteSuspendByFileName(goodsFilePath, stockFlowbatFile);
                            }
                            
                            // OtherFunBySet runs only after the draft decision and the
                            // SubstorePermmgr checks have passed.
                            CommonFormSet.OtherFunBySet(Authorize.ModifyPrice);


                            // doAdj is null after a discarded draft. Otherwise it is the loaded
                            // draft, or whatever Getorder returned when there were no rows.
                            FrmCloudAdjustEdit olOrder = new FrmCloudAdjustEdit(doAdj);
                            olOrder.StartPosition = FormStartPosition.CenterScreen;
                            olOrder.FormBorderStyle = FormBorderStyle.None;
                            ShowForm(olOrder);
                        }
                    }
                    else
                    {
                        // Non-cloud stores get FrmAdjustList modally, with no IsModifyPrice check,
                        // no OtherFunBySet call and no front refresh.
                        FrmAdjustList frmAdjustList = new FrmAdjustList();
                        frmAdjustList.StartPosition = FormStartPosition.CenterScreen;
                        frmAdjustList.ShowInTaskbar = false;
                        frmAdjustList.ShowDialog();
                    }
                    break;
                case Authorize.Production:
                    // Only stores with yunVersionData open FrmProduction, and no staff permission
                    // is checked first.
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        CommonFormSet.OtherFunBySet(Authorize.Production);
                        FrmProduction production = new FrmProduction();
                        production.StartPosition = FormStartPosition.CenterScreen;
                        production.FormBorderStyle = FormBorderStyle.None;
                        ShowForm(production);

                    }
                    else
                    {
                        Common.DrasaRiaMessageBox.ShowMsg("只有旗舰版才有该功能.");
                        this.Close();
                        return;
                    }
                    break;
                #region 会员预储值
                case Authorize.PreCard:
                    // Needs a StoreSysCode (StoreSysCodeIsNull false). The prepaid card form is
                    // modal, and the front is refreshed after it closes.
                    if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        CommonFormSet.OtherFunBySet(Authorize.PreCard);
                        Form frmPrepaid = new FrmPreCardBuy();
                        frmPrepaid.StartPosition = FormStartPosition.CenterScreen;
                        frmPrepaid.ShowInTaskbar = false;
                        frmPrepaid.Activate();
                        frmPrepaid.ShowDialog();
                        CommonSales.RefreshFrontBySet(this, null);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("单机版不支持此功能!", "提示");
                        this.Close();
                        return;
                    }
                    break;
                #endregion 预储值
                //加工
                case Authorize.Prepackaging:
                    // No permission check is made. The form is sized to the whole primary screen
                    // here rather than through ShowForm, and then refreshed the same way.
                    CommonFormSet.OtherFunBySet(Authorize.Prepackaging);
                    Form frmJg = new FrmPrepackaging();
                    frmJg.Location = new Point(0, 0);
                    int width = Screen.PrimaryScreen.Bounds.Width;
                    int height = Screen.PrimaryScreen.Bounds.Height;
                    frmJg.Size = new Size(width, height);
                    frmJg.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                case Authorize.IntellectSetting:
                    // IsOpenIntel must be exactly the string "1". Any other value, including an
                    // empty one, shows the AI service message instead.
                    if (SysConfig.GetInstance().SysINIData.IsOpenIntel== "1")
                    {
                        CommonFormSet.OtherFunBySet(Authorize.IntellectSetting);
                        // Opened modeless with Show, so this screen stays open after the menu
                        // closes at the end of BoxClick. It is created only when Utils.SHowOpen
                        // returns false.
                        bool state = Utils.SHowOpen("FrmIntellectSettingThree");
                        if (!state)
                        {
                            // FrmFsMain is set only by the Form frmFresh constructor and is null
                            // otherwise.
                            Form frmjt = new FrmIntellectSettingThree(FrmFsMain);
                            frmjt.StartPosition = FormStartPosition.Manual;
                            frmjt.ShowInTaskbar = false;
                            frmjt.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                            frmjt.Show();
                        }
                    }
                    else
                    {
                        Common.DrasaRiaMessageBox.ShowMsg("请先启动AI服务或者开启AI智能识别!");
                    }
                    break;
                case Authorize.POSPractice:
                    // Leaving practice mode needs only confirmation. Entering it needs
                    // IsUpdateSalesTest or GetStaffRule, then confirmation. The new POSPractice
                    // value decides which icon tile 1030 shows the next time the menu is shown.
                    if (POSPractice)
                    {
                        if (Common.DrasaRiaMessageBox.ShowConfirmMsg("当前为练习模式，确定退出吗？", "练习模式", null) == DialogResult.Yes)
                        {
                            POSPractice = false;
                            Log.SaveLogByBusiness(StaffName + "退出练习模式！");
                            DrasaRiaMessageBox.ShowMsg("退出成功！", "练习模式");
                        }
                    }
                    else
                    {
                        if (!SysConfig.GetInstance().G_LoginStaff.IsUpdateSalesTest)
                        {
                            if (!GetStaffRule(Authorize.POSPractice, this.StaffCode))
                            {
                                this.Close();
                                return;
                            }
                        }
                        if (Common.DrasaRiaMessageBox.ShowConfirmMsg("当前为收银模式，确定开启练习模式吗？", "练习模式", null) == DialogResult.Yes)
                        {
                            POSPractice = true;
                            Log.SaveLogByBusiness(StaffName + "开启练习模式！");
                            DrasaRiaMessageBox.ShowMsg("开启成功！", "练习模式");
                            // Parameters are refreshed only when entering practice mode, not when
                            // leaving it.
                            CommonFormSet.RefreshParamBySet(this, CommonFormSet.GetParamBySet(Authorize.ParamSet, new TransferParam()));
                        }
                    }
                    break;
                // Opens FrmCookPrint modally with no permission check, then refreshes the front.
                case Authorize.CookPrint:
                    CommonFormSet.OtherFunBySet(Authorize.CookPrint);
                    Form frmFryPrint = new FrmCookPrint();
                    frmFryPrint.StartPosition = FormStartPosition.CenterScreen;
                    frmFryPrint.ShowInTaskbar = false;
                    frmFryPrint.Activate();
                    frmFryPrint.ShowDialog();
                    CommonSales.RefreshFrontBySet(this, null);
                    break;
                // These authorizations have no screen here; clicking them only closes the menu.
                case Authorize.WithMember:
                case Authorize.AssociatedCommodity:
                case Authorize.GetGoodsFromHYK:
                case Authorize.UpDatePosType:
                case Authorize.AutoDispatch:
                case Authorize.DiscountCard:
                case Authorize.OtherPayment:
                case Authorize.FreeCharge:
                    break;
            }
            // Every path that reaches here closes the menu after the chosen screen has returned.
            // That includes the no-op cases and a cancelled price-type choice. Early returns close
            // it themselves first.
            this.Close();
        }
        /// <summary>
        /// 数据交换
        /// </summary>
        private void DataSwapForm()
        {
            // TopMost keeps the data swap dialog above other windows. Unlike ShowForm, nothing is
            // refreshed after it closes.
            Form frmMgrHDataAdv = new FrmDataSwap() { StartPosition = FormStartPosition.CenterScreen, TopMost = true };
            frmMgrHDataAdv.ShowDialog();
        }
        /// <summary>
        /// 开钱箱
        /// </summary>
        private static void OpenBox()
        {
            if (SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
            {


                // The PrintDocument is used only to pick and validate a printer name, and it is
                // disposed when the using block ends.
                using (PrintDocument prdoc = new PrintDocument())
                {
                    // An empty SalePrinter falls back to the default printer's name. The drawer
                    // command is sent only when that printer's settings are valid.
                    prdoc.PrinterSettings.PrinterName = (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.SalePrinter)) ? prdoc.DefaultPageSettings.PrinterSettings.PrinterName : SysConfig.GetInstance().SysINIData.SalePrinter;
                    if (prdoc.PrinterSettings.IsValid)
                    {
                        // SetOpenCashdraw is given the configured LinkCashBoxInst value first, and
                        // SendCmd is then called with the chosen printer's name.
                        PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                        PrinterCmd.SendCmd(prdoc.PrinterSettings.PrinterName);
                    }
                }
                // The log entries and the handover count below are written whenever LinkCashBox is
                // on, whether or not a printer received the command.
                CommonBasePrint printer = new CommonBasePrint();
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "9", null, null);
                Log.SaveLogByBusiness("手动开钱箱");
                // The operation log records the login staff code, and strauthorizer goes in as the
                // last argument.
                DailyOperateLog.SaveOpeLog("16", string.Format("手动开钱箱,操作员:{0}", SysConfig.GetInstance().G_LoginStaff.StaffCode), null, strauthorizer);
                // Cleared after logging so the next entry does not carry this authorizer.
                strauthorizer = string.Empty;
                // Runs after the logging. UpdateQxNum handles its own failures, so OpenBox returns
                // normally even if the count is not updated.
                UpdateQxNum();
            }
        }

        /// <summary>
        /// 更新收银员交班手动开钱箱次数
        /// </summary>
        private static void UpdateQxNum()
        {
            // Counts a manual drawer opening against the current handover record. This happens
            // only when NeedHandover is on, TradeType is not sv, and GetHandOverStatus(POSId) is
            // false. Any exception is swallowed, so a failed count cannot propagate out of
            // OpenBox.
            try
            {
                if (SysConfig.GetInstance().NeedHandover && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) != 0)
                {
                    if (!HandoverHBLL.GetInstance().GetHandOverStatus(SysConfig.POSId))
                    {
                        HandoverHMaster handObj = HandoverHBLL.GetInstance().GetModelByPOSId(SysConfig.POSId);
                        // A missing record or empty Id is only logged. The update result is logged
                        // either way and never retried.
                        if (handObj != null && !string.IsNullOrEmpty(handObj.Id))
                        {
                            var result = HandoverHBLL.GetInstance().UpdateQxNum(handObj.Id);
                            if (result.IsSuccess)
                            {
                                Log.SaveLogByBusiness(string.Format("手动开钱箱：更新手动开钱箱次数成功:操作账号:{0}-{1}",
                                    SysConfig.GetInstance().G_LoginStaff.StaffCode, SysConfig.GetInstance().G_LoginStaff.StaffName));
                            }
                            else
                            {
                                Log.SaveLogByBusiness(string.Format("手动开钱箱：更新手动开钱箱次数失败:操作账号:{0}-{1}",
                                    SysConfig.GetInstance().G_LoginStaff.StaffCode, SysConfig.GetInstance().G_LoginStaff.StaffName));
                            }
                        }
                        else
                        {
                            Log.SaveLogByBusiness("手动开钱箱:交班id为空!");
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="from"></param>
        private void ShowForm(Form from)
        {
            // Covers the whole primary screen from (0,0); StartPosition Manual is what makes
            // Location take effect. ShowDialog blocks until the screen closes, and the front is
            // refreshed afterwards.
            from.Location = new Point(0, 0);
            from.StartPosition = FormStartPosition.Manual;
            int width = Screen.PrimaryScreen.Bounds.Width;
            int height = Screen.PrimaryScreen.Bounds.Height;
            from.Size = new Size(width, height);
            from.Activate();
            from.ShowDialog();
            CommonSales.RefreshFrontBySet(this, null);
        }
        /// <summary>
        /// Light grey (224,224,224) while hovered. BoxMouseLeave then sets white, so after the
        /// first hover a tile no longer has the Transparent BackColor that Shown gave it.
        /// </summary>
        private void BoxMouseMove(object sender, MouseEventArgs e)
        {
            ((PictureBox)sender).BackColor = Color.FromArgb(224, 224, 224);
        }
        private void BoxMouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackColor = Color.FromArgb(255, 255, 255);
        }
        /// <summary>
        /// Closes the menu without resizing it or running any function.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Mouse capture is released before the message is sent to the form's own handle.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 161, 2, 0);
        }
        /// <summary>
        /// Ctrl+Shift+F12 验证密码后打开数据库设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmOtherFun_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the exact Ctrl+Shift+F12 combination reacts. FrmDateBase opens only on an OK
            // result, and the using block disposes the password dialog either way.
            if (e.KeyCode == Keys.F12 && e.Control && e.Shift)
            {
                using (FrmDateBasePass dliag = new FrmDateBasePass(""))
                {
                    dliag.StartPosition = FormStartPosition.CenterParent;
                    dliag.ShowInTaskbar = false;
                    dliag.ShowDialog();
                    if (dliag.DialogResult == DialogResult.OK)
                    {
                        Form fm = new FrmDateBase();
                        fm.StartPosition = FormStartPosition.CenterScreen;
                        fm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// 根据行业类型显示商品和条码界面
        /// </summary>
        /// <param name="tradeType">行业类型</param>
        public void ShowItemList(TradeTypeEnum tradeType)
        {
            // Only Garment, BeautySalon and the SuperMarkey/Restaurant/Book/Hotel group open a
            // screen; other trade types return without one. OtherFunBySet is called only for the
            // last group.
            switch (tradeType)
            {
                // Garment and BeautySalon open their lists with argument 1 and without
                // OtherFunBySet. ShowForm still refreshes the front afterwards.
                case TradeTypeEnum.Garment:
                    FrmItemclothesList frmClothesItemList = new FrmItemclothesList(1);
                    frmClothesItemList.MaximizeBox = false;
                    frmClothesItemList.MinimizeBox = false;
                    frmClothesItemList.StartPosition = FormStartPosition.CenterScreen;
                    ShowForm(frmClothesItemList);
                    break;
                case TradeTypeEnum.BeautySalon:
                    FrmSpecificationItemList frmItemList = new FrmSpecificationItemList(1);
                    frmItemList.MaximizeBox = false;
                    frmItemList.MinimizeBox = false;
                    frmItemList.StartPosition = FormStartPosition.CenterScreen;
                    ShowForm(frmItemList);
                    break;
                case TradeTypeEnum.SuperMarkey:
                case TradeTypeEnum.Restaurant:
                case TradeTypeEnum.Book:
                case TradeTypeEnum.Hotel:
                    CommonFormSet.OtherFunBySet(Authorize.ItemManage);
                    FrmDiscriptionList frmItemSList = new FrmDiscriptionList(1);
                    frmItemSList.MaximizeBox = false;
                    frmItemSList.MinimizeBox = false;
                    // TopMost keeps the supermarket item list above the shrunken menu while it is
                    // open.
                    frmItemSList.TopMost = true;
                    frmItemSList.StartPosition = FormStartPosition.CenterScreen;
                    ShowForm(frmItemSList);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 获取窗口显示配置
        /// </summary>
        /// <returns></returns>
        public List<SetShowFunction> getSetShowFunction()
        {
            // Read fresh from SysINIData on every call, so a changed setting takes effect the next
            // time ShowFun runs.
            string json = SysConfig.GetInstance().SysINIData.SetShowFunction;
            List<SetShowFunction> lstSetShowFunctions = new List<SetShowFunction>();
            // A null or empty SetShowFunction yields an empty list, which ShowFun treats as the
            // default layout. ShowFun treats a null parse result the same way.
            if (json != null && !String.IsNullOrEmpty(json))
            {
                JsonFile<List<SetShowFunction>> json2 = new JsonFile<List<SetShowFunction>>();
                lstSetShowFunctions = json2.GetInstanceByStr(json);
            }
            return lstSetShowFunctions;
        }
        /// <summary>
        /// 展现其它界面
        /// </summary>
        public void ShowFun()
        {
            // Replaces the empty list Load created, so ShowFun must run after Load or Load's reset
            // would discard the configured layout.
            lstSetShowFuntn = getSetShowFunction();
            lblTitle.Text = "系统菜单-" + Utils.GetPOSVersion();
            // i counts the PictureBoxes that have received a configured entry, and it is also the
            // index into lstSetShowFuntn.
            int i = 0;
            // Both branches below walk this collection in the order the designer added the tiles.
            TableLayoutControlCollection controlCollection = this.tableLayoutPanel1.Controls;
            if (lstSetShowFuntn != null && lstSetShowFuntn.Count > 0)
            {
                // Entries with ShowId 999999 are dropped before counting, so they take no tile and
                // do not shift the index.
                lstSetShowFuntn = lstSetShowFuntn.FindAll(p => p.ShowId != "999999");
                // With a custom layout, tiles 41, 47 and 48 are always shown whatever the
                // TradeType. The practice-mode icon for Tag 1030 is not applied on this path, so
                // such a tile uses 1030.png.
                this.pictureBox_41.Visible = true;
                this.pictureBox_47.Visible = true;
                this.pictureBox_48.Visible = true;
                foreach (Control ctr in controlCollection)
                {
                    if (ctr is PictureBox)
                    {
                        PictureBox pic_box = (PictureBox)ctr;
                        if (pic_box != null)
                        {
                            // Configured entries fill tiles in the order the designer added them
                            // to tableLayoutPanel1.Controls, not in grid order. That order is
                            // pictureBox_8, _40, _45 (bottom row), _38 and so on. With 5 entries
                            // only those first five PictureBoxes get a new Tag and handlers; this
                            // loop leaves the rest with their designer Tag and wires nothing to
                            // them.
                            if (i > lstSetShowFuntn.Count() - 1)
                            {
                                break;
                            }
                            pic_box.Click += new EventHandler(BoxClick);
                            pic_box.MouseMove += new MouseEventHandler(BoxMouseMove);
                            pic_box.MouseLeave += new EventHandler(BoxMouseLeave);
                            string picPath = "";
                            // The configured ShowId becomes the Tag, which BoxClick reads with
                            // int.Parse and casts to Authorize. Every ShowId must therefore be a
                            // whole-number string, or the click throws FormatException.
                            pic_box.Tag = lstSetShowFuntn[i].ShowId;
                            picPath = string.Format("icon/Screen/{0}.png", pic_box.Tag.ToString());
                            picPath = Utils.GetFilePath(picPath);
                            if (!string.IsNullOrEmpty(picPath))
                            {
                                pic_box.BackgroundImage = Image.FromFile(picPath);
                                pic_box.BackgroundImageLayout = ImageLayout.Stretch;
                                pic_box.BackColor = Color.Transparent;
                            }
                            i++;
                        }
                    }
                }
            }
            else
            {
                // The default layout keeps the designer Tags and applies the same visibility and
                // icon rules as FrmOtherFun_Shown.
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "fs", true) == 0
               || string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "1", true) == 0)
                {
                    this.pictureBox_47.Visible = true;
                }
                else
                {
                    this.pictureBox_47.Visible = false;
                }
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    this.pictureBox_48.Visible = false;
                }
                else
                {
                    this.pictureBox_48.Visible = true;
                }
                this.pictureBox_41.Visible = true;
                foreach (Control ctr in controlCollection)
                {
                    if (ctr is PictureBox)
                    {
                        PictureBox pic_box = (PictureBox)ctr;
                        if (pic_box != null)
                        {
                            pic_box.Click += new EventHandler(BoxClick);
                            pic_box.MouseMove += new MouseEventHandler(BoxMouseMove);
                            pic_box.MouseLeave += new EventHandler(BoxMouseLeave);
                            string picPath = "";
                            if (pic_box.Tag.ToString() == "1030")
                            {
                                if (POSPractice)
                                {
                                    picPath = string.Format("icon/Screen/{0}.png", "48-1");
                                }
                                else
                                {
                                    picPath = string.Format("icon/Screen/{0}.png", "48");
                                }
                            }
                            else
                            {
                                picPath = string.Format("icon/Screen/{0}.png", pic_box.Tag.ToString());
                            }
                            picPath = Utils.GetFilePath(picPath);
                            if (!string.IsNullOrEmpty(picPath))
                            {
                                pic_box.BackgroundImage = Image.FromFile(picPath);
                                pic_box.BackgroundImageLayout = ImageLayout.Stretch;
                                pic_box.BackColor = Color.Transparent;
                            }
                        }
                    }
                }
            }
            // Brings the menu to the front after the tiles have been set up, in both branches.
            this.Activate();
        }

        /// <summary>
        /// FrmOtherSetFun opens modally, centred on this menu. The tiles are not reloaded when it
        /// closes, so a changed layout shows only on the next ShowFun call.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            Form frmSet = new MoreForm.FrmOtherSetFun();
            frmSet.StartPosition = FormStartPosition.CenterParent;
            frmSet.ShowDialog();
        }

        #endregion

        #region 云端盘点
        #region 获取盘点计划
        /// <summary>
        /// 获取盘点计划
        /// </summary>
        public void GetTakePlan()
        {
            // Fetches the store's open plan from the cloud inside FrmWaiting. Code 0 with data
            // resumes that plan, and code 0 without data creates one through AddTakePlan. Anything
            // else shows ErrorMessage. Exceptions are only logged, so the user sees no message for
            // them.
            try
            {
                // Starts as an empty ResultModel rather than null, so the failure branch can read
                // ErrorMessage even when the worker never assigns a value.
                ResultModel<ReturnStkPan> returnGoodsTraffic = new ResultModel<ReturnStkPan>();
                // The lambda assigns returnGoodsTraffic through the closure, and the value is read
                // only after the modal FrmWaiting has returned.
                FrmWaiting frmWaiting = new FrmWaiting((objYun, args) =>
                {
                    returnGoodsTraffic = CloudTakeBLL.GetStktakeplan(this.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
                }, 60, "正在获取盘点计划信息，请稍后...");
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                // A non-empty FrmWaiting.Message is shown first but does not stop the result
                // checks below.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                }
                if (returnGoodsTraffic != null && returnGoodsTraffic.Data != null && string.Compare(returnGoodsTraffic.Data.code, "0", true) == 0)
                {
                    if (returnGoodsTraffic.Data.data != null)
                    {
                        // The plan returned by the cloud becomes the shared
                        // APICommonData.stktakePlan, which FrmGoodsMain in TakeStock mode and
                        // GetTakeItemCache use.
                        APICommonData.stktakePlan = returnGoodsTraffic.Data.data;
                        APICommonData.stktakePlan.stkItemId = APICommonData.stktakePlan.stkItemId;
                        // The item cache thread is started and never joined, so G_LstTakeItemCache
                        // may still be filling while FrmGoodsMain is open.
                        Thread goods = new Thread(GetTakeItemCache);
                        goods.Start();
                        // TakeStock mode of FrmGoodsMain. The menu closes itself as soon as this
                        // screen returns.
                        FrmGoodsMain olOrder = new FrmGoodsMain("TakeStock") { StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.None };
                        ShowForm(olOrder);
                        this.Close();
                    }
                    else
                    {
                        // Reached only when the cloud answered code 0 with no plan. AddTakePlan
                        // makes its own cloud call before creating one.
                        AddTakePlan();
                    }

                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("获取盘点信息失败,错误描述:" + returnGoodsTraffic.ErrorMessage);
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAPI("调用云端API获取盘点计划单信息接口失败,错误码:" + ex.ToString());

            }
        }
        #endregion 获取盘点计划
        #region 新增盘点计划单
        /// <summary>
        /// 新增盘点计划单
        /// </summary>
        public void AddTakePlan()
        {
            try
            {

                // The plan header is filled locally with a new id, the store's ids and names, and
                // the current staff as handler and creator. stkStatus, stkType and isDelete are
                // all "0".
                posStktakeplan posStktakeplan = new posStktakeplan();
                posStktakeplan.id = Utils.GuidToStringID();
                posStktakeplan.storeId = this.StoreId;
                // stkNo is PL plus 15 digits, 17 characters in all. The digits are two-digit year,
                // month, day, hour, then seconds before minutes, then milliseconds.
                posStktakeplan.stkNo = "PL" + DateTime.Now.ToString("yyMMddHHssmmfff");
                posStktakeplan.stkDate = Utils.CurrentDateToString;
                posStktakeplan.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                posStktakeplan.handlerBy = this.StaffName;
                posStktakeplan.stkRemark = string.Empty;
                posStktakeplan.stkStatus = "0";
                posStktakeplan.stkType = "0";
                posStktakeplan.isDelete = "0";
                posStktakeplan.createdBy = this.StaffId;
                posStktakeplan.createdByName = this.StaffName;
                posStktakeplan.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                posStktakeplan.createdTime = SysConfig.CurrentDateTimeString;
                posStktakeplan.isLockStock = string.Empty;

                // The open-plan query is repeated right before adding, this time directly on the
                // calling thread. An existing plan blocks creation.
                ResultModel<ReturnStkPan> qyreturnTraff = CloudTakeBLL.GetStktakeplan(this.StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);

                if (qyreturnTraff != null && qyreturnTraff.Data != null && string.Compare(qyreturnTraff.Data.code, "0", true) == 0 && qyreturnTraff.Data.data != null)
                {
                    DrasaRiaMessageBox.ShowMsg("存在未审核的盘点计划单,不允许新增");
                    return;
                }


                // Both are emptied just before submission, and GetTakeItemCache later passes this
                // empty stkItemId on to GetClouStkbItem.
                posStktakeplan.stkItemId = string.Empty;
                posStktakeplan.stkItemName = string.Empty;
                ReturnGoodsTraffic returnGoodsTraffic = new ReturnGoodsTraffic();
                // Submission runs inside FrmWaiting, and only the Data part of the
                // addStktakeplanExend result is kept.
                FrmWaiting frmWaiting = new FrmWaiting((objYun, args) =>
                {
                    returnGoodsTraffic = CloudTakeBLL.addStktakeplanExend(posStktakeplan).Data;
                }, 160, "正在提交盘点计划信息，请稍后...");
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                }
                // A null result or a non-zero code shows nothing beyond FrmWaiting.Message.
                // BoxClick then closes the menu.
                if (returnGoodsTraffic != null && string.Compare(returnGoodsTraffic.code, "0", true) == 0)
                {
                    // On success the locally built plan becomes the current plan, with empty
                    // stkItemId and stkType 0, which GetTakeItemCache passes on.
                    APICommonData.stktakePlan = posStktakeplan;
                    APICommonData.stktakePlan.stkItemId = APICommonData.stktakePlan.stkItemId;
                    Thread goods = new Thread(GetTakeItemCache);
                    goods.Start();
                    // Same TakeStock screen as the resume path in GetTakePlan, now working on the
                    // plan just created.
                    FrmGoodsMain olOrder = new FrmGoodsMain("TakeStock") { StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.None };
                    ShowForm(olOrder);
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                Log.SaveLogByAPI("调用云端API编辑盘点计划接口失败,错误码:" + ex.ToString());
            }
        }
        #endregion 新增盘点计划单
        /// <summary>
        /// 获取商品缓存
        /// </summary>
        public void GetTakeItemCache()
        {
            // Runs on its own thread and reads APICommonData.stktakePlan when it starts, so the
            // plan must be assigned before the thread is started.
            SysConfig.GetInstance().G_LstTakeItemCache = ItemBLL.getInstance().GetClouStkbItem(APICommonData.stktakePlan.stkType, string.Empty, APICommonData.stktakePlan.stkItemId, string.Empty);
        }
        #endregion 云端盘点

        /// <summary>
        /// Disposes components when disposing is true and components is non-null, then lets the
        /// base form release everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Changes here alter runtime behaviour: each tile's Tag picks its Authorize case and icon
        /// file, and the order of the Controls.Add calls decides which tile receives which ShowFun
        /// entry.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOtherFun));
            this.tableLayoutPanel1 = new DrasaRia.TControl.TablePanelEx();
            this.pictureBox_8 = new System.Windows.Forms.PictureBox();
            this.pictureBox_40 = new System.Windows.Forms.PictureBox();
            this.pictureBox_45 = new System.Windows.Forms.PictureBox();
            this.pictureBox_38 = new System.Windows.Forms.PictureBox();
            this.pictureBox_19 = new System.Windows.Forms.PictureBox();
            this.pictureBox_9 = new System.Windows.Forms.PictureBox();
            this.pictureBox_42 = new System.Windows.Forms.PictureBox();
            this.pictureBox_46 = new System.Windows.Forms.PictureBox();
            this.pictureBox_16 = new System.Windows.Forms.PictureBox();
            this.pictureBox_17 = new System.Windows.Forms.PictureBox();
            this.pictureBox_18 = new System.Windows.Forms.PictureBox();
            this.pictureBox_20 = new System.Windows.Forms.PictureBox();
            this.pictureBox_30 = new System.Windows.Forms.PictureBox();
            this.pictureBox_43 = new System.Windows.Forms.PictureBox();
            this.pictureBox_36 = new System.Windows.Forms.PictureBox();
            this.pictureBox_15 = new System.Windows.Forms.PictureBox();
            this.pictureBox_26 = new System.Windows.Forms.PictureBox();
            this.pictureBox_28 = new System.Windows.Forms.PictureBox();
            this.pictureBox_24 = new System.Windows.Forms.PictureBox();
            this.pictureBox_44 = new System.Windows.Forms.PictureBox();
            this.pictureBox_25 = new System.Windows.Forms.PictureBox();
            this.pictureBox_27 = new System.Windows.Forms.PictureBox();
            this.pictureBox_13 = new System.Windows.Forms.PictureBox();
            this.pictureBox_29 = new System.Windows.Forms.PictureBox();
            this.pictureBox_41 = new System.Windows.Forms.PictureBox();
            this.pictureBox_47 = new System.Windows.Forms.PictureBox();
            this.pictureBox_48 = new System.Windows.Forms.PictureBox();
            this.pictureBox_49 = new System.Windows.Forms.PictureBox();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.btnSet = new DrasaRia.TControl.TEscButton();
            this.btnClose = new DrasaRia.TControl.TEscButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_49)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.BorderColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_8, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_40, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_45, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_38, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_19, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_9, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_42, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_46, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_16, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_17, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_18, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_20, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_30, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_43, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_36, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_15, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_26, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_28, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_24, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_44, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_25, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_27, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_13, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_29, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_41, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_47, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_48, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_49, 6, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 48);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(944, 566);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pictureBox_8
            // 
            this.pictureBox_8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_8.Location = new System.Drawing.Point(1, 1);
            this.pictureBox_8.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_8.Name = "pictureBox_8";
            this.pictureBox_8.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_8.TabIndex = 3;
            this.pictureBox_8.TabStop = false;
            this.pictureBox_8.Tag = "8";
            // 
            // pictureBox_40
            // 
            this.pictureBox_40.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_40.Location = new System.Drawing.Point(136, 1);
            this.pictureBox_40.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_40.Name = "pictureBox_40";
            this.pictureBox_40.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_40.TabIndex = 1;
            this.pictureBox_40.TabStop = false;
            this.pictureBox_40.Tag = "40";
            // 
            // pictureBox_45
            // 
            this.pictureBox_45.Location = new System.Drawing.Point(676, 424);
            this.pictureBox_45.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_45.Name = "pictureBox_45";
            this.pictureBox_45.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_45.TabIndex = 14;
            this.pictureBox_45.TabStop = false;
            this.pictureBox_45.Tag = "45";
            // 
            // pictureBox_38
            // 
            this.pictureBox_38.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_38.Location = new System.Drawing.Point(271, 1);
            this.pictureBox_38.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_38.Name = "pictureBox_38";
            this.pictureBox_38.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_38.TabIndex = 4;
            this.pictureBox_38.TabStop = false;
            this.pictureBox_38.Tag = "38";
            // 
            // pictureBox_19
            // 
            this.pictureBox_19.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_19.Location = new System.Drawing.Point(406, 1);
            this.pictureBox_19.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_19.Name = "pictureBox_19";
            this.pictureBox_19.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_19.TabIndex = 3;
            this.pictureBox_19.TabStop = false;
            this.pictureBox_19.Tag = "19";
            // 
            // pictureBox_9
            // 
            this.pictureBox_9.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_9.Location = new System.Drawing.Point(541, 1);
            this.pictureBox_9.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_9.Name = "pictureBox_9";
            this.pictureBox_9.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_9.TabIndex = 3;
            this.pictureBox_9.TabStop = false;
            this.pictureBox_9.Tag = "9";
            // 
            // pictureBox_42
            // 
            this.pictureBox_42.Location = new System.Drawing.Point(676, 1);
            this.pictureBox_42.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_42.Name = "pictureBox_42";
            this.pictureBox_42.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_42.TabIndex = 8;
            this.pictureBox_42.TabStop = false;
            this.pictureBox_42.Tag = "42";
            // 
            // pictureBox_46
            // 
            this.pictureBox_46.Location = new System.Drawing.Point(811, 1);
            this.pictureBox_46.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_46.Name = "pictureBox_46";
            this.pictureBox_46.Size = new System.Drawing.Size(131, 140);
            this.pictureBox_46.TabIndex = 9;
            this.pictureBox_46.TabStop = false;
            this.pictureBox_46.Tag = "46";
            // 
            // pictureBox_16
            // 
            this.pictureBox_16.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_16.Location = new System.Drawing.Point(1, 142);
            this.pictureBox_16.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_16.Name = "pictureBox_16";
            this.pictureBox_16.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_16.TabIndex = 3;
            this.pictureBox_16.TabStop = false;
            this.pictureBox_16.Tag = "16";
            // 
            // pictureBox_17
            // 
            this.pictureBox_17.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_17.Location = new System.Drawing.Point(136, 142);
            this.pictureBox_17.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_17.Name = "pictureBox_17";
            this.pictureBox_17.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_17.TabIndex = 3;
            this.pictureBox_17.TabStop = false;
            this.pictureBox_17.Tag = "17";
            // 
            // pictureBox_18
            // 
            this.pictureBox_18.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_18.Location = new System.Drawing.Point(271, 142);
            this.pictureBox_18.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_18.Name = "pictureBox_18";
            this.pictureBox_18.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_18.TabIndex = 3;
            this.pictureBox_18.TabStop = false;
            this.pictureBox_18.Tag = "18";
            // 
            // pictureBox_20
            // 
            this.pictureBox_20.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_20.Location = new System.Drawing.Point(406, 142);
            this.pictureBox_20.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_20.Name = "pictureBox_20";
            this.pictureBox_20.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_20.TabIndex = 3;
            this.pictureBox_20.TabStop = false;
            this.pictureBox_20.Tag = "20";
            // 
            // pictureBox_30
            // 
            this.pictureBox_30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_30.Location = new System.Drawing.Point(541, 142);
            this.pictureBox_30.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_30.Name = "pictureBox_30";
            this.pictureBox_30.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_30.TabIndex = 1;
            this.pictureBox_30.TabStop = false;
            this.pictureBox_30.Tag = "30";
            // 
            // pictureBox_43
            // 
            this.pictureBox_43.Location = new System.Drawing.Point(676, 142);
            this.pictureBox_43.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_43.Name = "pictureBox_43";
            this.pictureBox_43.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_43.TabIndex = 9;
            this.pictureBox_43.TabStop = false;
            this.pictureBox_43.Tag = "43";
            // 
            // pictureBox_36
            // 
            this.pictureBox_36.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_36.Location = new System.Drawing.Point(1, 283);
            this.pictureBox_36.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_36.Name = "pictureBox_36";
            this.pictureBox_36.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_36.TabIndex = 3;
            this.pictureBox_36.TabStop = false;
            this.pictureBox_36.Tag = "36";
            // 
            // pictureBox_15
            // 
            this.pictureBox_15.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_15.Location = new System.Drawing.Point(136, 283);
            this.pictureBox_15.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_15.Name = "pictureBox_15";
            this.pictureBox_15.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_15.TabIndex = 3;
            this.pictureBox_15.TabStop = false;
            this.pictureBox_15.Tag = "15";
            // 
            // pictureBox_26
            // 
            this.pictureBox_26.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_26.Location = new System.Drawing.Point(271, 283);
            this.pictureBox_26.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_26.Name = "pictureBox_26";
            this.pictureBox_26.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_26.TabIndex = 3;
            this.pictureBox_26.TabStop = false;
            this.pictureBox_26.Tag = "26";
            // 
            // pictureBox_28
            // 
            this.pictureBox_28.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_28.Location = new System.Drawing.Point(406, 283);
            this.pictureBox_28.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_28.Name = "pictureBox_28";
            this.pictureBox_28.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_28.TabIndex = 3;
            this.pictureBox_28.TabStop = false;
            this.pictureBox_28.Tag = "28";
            // 
            // pictureBox_24
            // 
            this.pictureBox_24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_24.Location = new System.Drawing.Point(541, 283);
            this.pictureBox_24.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_24.Name = "pictureBox_24";
            this.pictureBox_24.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_24.TabIndex = 0;
            this.pictureBox_24.TabStop = false;
            this.pictureBox_24.Tag = "1006";
            // 
            // pictureBox_44
            // 
            this.pictureBox_44.Location = new System.Drawing.Point(676, 283);
            this.pictureBox_44.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_44.Name = "pictureBox_44";
            this.pictureBox_44.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_44.TabIndex = 10;
            this.pictureBox_44.TabStop = false;
            this.pictureBox_44.Tag = "44";
            // 
            // pictureBox_25
            // 
            this.pictureBox_25.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_25.Location = new System.Drawing.Point(136, 424);
            this.pictureBox_25.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_25.Name = "pictureBox_25";
            this.pictureBox_25.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_25.TabIndex = 6;
            this.pictureBox_25.TabStop = false;
            this.pictureBox_25.Tag = "25";
            // 
            // pictureBox_27
            // 
            this.pictureBox_27.Location = new System.Drawing.Point(1, 424);
            this.pictureBox_27.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_27.Name = "pictureBox_27";
            this.pictureBox_27.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_27.TabIndex = 0;
            this.pictureBox_27.TabStop = false;
            this.pictureBox_27.Tag = "27";
            // 
            // pictureBox_13
            // 
            this.pictureBox_13.Location = new System.Drawing.Point(271, 424);
            this.pictureBox_13.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_13.Name = "pictureBox_13";
            this.pictureBox_13.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_13.TabIndex = 0;
            this.pictureBox_13.TabStop = false;
            this.pictureBox_13.Tag = "13";
            // 
            // pictureBox_29
            // 
            this.pictureBox_29.Location = new System.Drawing.Point(406, 424);
            this.pictureBox_29.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_29.Name = "pictureBox_29";
            this.pictureBox_29.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_29.TabIndex = 1;
            this.pictureBox_29.TabStop = false;
            this.pictureBox_29.Tag = "29";
            // 
            // pictureBox_41
            // 
            this.pictureBox_41.Location = new System.Drawing.Point(541, 424);
            this.pictureBox_41.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_41.Name = "pictureBox_41";
            this.pictureBox_41.Size = new System.Drawing.Size(134, 140);
            this.pictureBox_41.TabIndex = 7;
            this.pictureBox_41.TabStop = false;
            this.pictureBox_41.Tag = "41";
            this.pictureBox_41.Visible = false;
            // 
            // pictureBox_47
            // 
            this.pictureBox_47.Location = new System.Drawing.Point(811, 424);
            this.pictureBox_47.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_47.Name = "pictureBox_47";
            this.pictureBox_47.Size = new System.Drawing.Size(131, 140);
            this.pictureBox_47.TabIndex = 12;
            this.pictureBox_47.TabStop = false;
            this.pictureBox_47.Tag = "47";
            // 
            // pictureBox_48
            // 
            this.pictureBox_48.Location = new System.Drawing.Point(811, 142);
            this.pictureBox_48.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_48.Name = "pictureBox_48";
            this.pictureBox_48.Size = new System.Drawing.Size(131, 140);
            this.pictureBox_48.TabIndex = 13;
            this.pictureBox_48.TabStop = false;
            this.pictureBox_48.Tag = "1030";
            // 
            // pictureBox_49
            // 
            this.pictureBox_49.Location = new System.Drawing.Point(811, 283);
            this.pictureBox_49.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_49.Name = "pictureBox_49";
            this.pictureBox_49.Size = new System.Drawing.Size(131, 140);
            this.pictureBox_49.TabIndex = 11;
            this.pictureBox_49.TabStop = false;
            this.pictureBox_49.Tag = "49";
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.White;
            this.panelTitle.Controls.Add(this.btnSet);
            this.panelTitle.Controls.Add(this.btnClose);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(945, 48);
            this.panelTitle.TabIndex = 1;
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.Color.Transparent;
            this.btnSet.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_setup;
            this.btnSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSet.FlatAppearance.BorderSize = 0;
            this.btnSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSet.FunctionName = null;
            this.btnSet.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnSet.Location = new System.Drawing.Point(843, 0);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(50, 50);
            this.btnSet.TabIndex = 23;
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Visible = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.FunctionName = null;
            this.btnClose.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnClose.Location = new System.Drawing.Point(895, -1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.TabIndex = 22;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(945, 50);
            this.lblTitle.TabIndex = 20;
            this.lblTitle.Text = "系统菜单";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // FrmOtherFun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(945, 614);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FrmOtherFun";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "其它功能";
            this.Load += new System.EventHandler(this.FrmOtherFun_Load);
            this.Shown += new System.EventHandler(this.FrmOtherFun_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOtherFun_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_49)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Declares the user32 SwitchToThisWindow function, which takes a window handle and an
        /// fAltTab flag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

    }
}

/*
 * Drives the goods-selection screen, whose mode is picked by the string given to the constructor:
 * breakage, stock-in, transfer, fast repricing, clearance or stocktaking. Each mode sets the title
 * and some visible buttons. A timer pulls the latest scale reading into SetWeightText, which
 * scales and rounds it, tracks whether recent readings agree and passes the weight on to AI
 * recognition. Clicking a category button loads its items (filtered by the current stocktaking
 * plan in TakeStock mode), pages them and binds the first page. Clearance rows go to the cloud
 * through submitClearTake and saveClearTake. Stocktaking rows can be written to a local JSON file
 * by Save and later restored by GetTakeStock through GetOrder.
 */
using DrasaRia.AiManage;
using static DrasaRia.AiManage.AiEntity;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.DAL;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.UCControl;
using DrasaRia.AiManage;
using DrasaRia.ManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.StockManage;
using OpenCvSharp;
using Aliyun.OSS;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TextBoxWatermark;
using AForge.Video;
using AForge.Video.DirectShow;
using WMPLib;
using FrmHelper;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using Google.Protobuf;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 商品界面
    /// </summary>
    public partial class FrmGoodsMain : BaseForm
    {
        /// <summary>
        /// Category code of the current selection; empty means none chosen.
        /// </summary>
        private string selectCateCode = "";
        /// <summary>
        /// Items per right-hand page; the slot at this index in the right panel holds the next-page
        /// navigator. RemoveCustByMain recomputes it from the configured grid.
        /// </summary>
        private int nRightPageSize = 39;
        /// <summary>
        /// 1-based page indexes and page sizes for the item grid, the top category strip and the
        /// second-level category strip.
        /// </summary>
        private int nRightPageIndex = 1;
        private int nCatPageSize = 7;
        private int nCatPageIndex = 1;
        private int nCatSecondPageSize = 7;
        private int nCatSecondPageIndex = 1;

        /// <summary>
        /// 取消按钮颜色
        /// </summary>
        private Color unSelectedColor = System.Drawing.ColorTranslator.FromHtml("#e3ebdd");
        /// <summary>
        /// Alpha 0 makes this a fully transparent white. It is compared against item colours to
        /// tell unselected items apart.
        /// </summary>
        private Color unSelectedColor1 = System.Drawing.Color.FromArgb(0, 255, 255, 255);

        /// <summary>
        /// 选中按钮颜色
        /// </summary>
        private Color selectedColor = System.Drawing.ColorTranslator.FromHtml("#96c386");

        /// <summary>
        /// 取消按钮颜色
        /// </summary>
        private Color unSelectedColor_bj = System.Drawing.ColorTranslator.FromHtml("#f8f1e6");
        /// <summary>
        /// Fully transparent white (alpha 0), used alongside the background-style colours.
        /// </summary>
        private Color unSelectedColor1_bj = System.Drawing.Color.FromArgb(0, 255, 255, 255);
        /// <summary>
        /// 选中按钮颜色
        /// </summary>
        private Color selectedColor_bj = System.Drawing.ColorTranslator.FromHtml("#e2eadb");

        /// <summary>
        /// 勾选商品颜色
        /// </summary>
        private Color Checkedselected = System.Drawing.ColorTranslator.FromHtml("#FF0000");
        /// <summary>
        /// Fixed row height used for sales rows.
        /// </summary>
        private readonly int nSalesItemHight = 64;
        //商品类型
        public string GoodType = String.Empty;
        //商品权限判断
        public bool IsPermission = true;
        /// <summary>
        /// 添加商品时，选中类别的背景颜色
        /// </summary>
        private Color ChoseCateBackColor = Color.FromArgb(238, 127, 48);

        /// <summary>
        /// Number of decimal places that SetWeightText rounds the scale weight to.
        /// </summary>
        private int QtyNumber { get; set; }

        /// <summary>
        /// AI类别
        /// </summary>
        private string AiType
        {
            // Read from the INI data on every access, so a change to the brand setting takes
            // effect without rebuilding the form.
            get
            {
                return SysConfig.GetInstance().SysINIData.AiBrandType;
            }
        }

        /// <summary>
        /// Hardware settings captured once when the form is created; LinkElecScaleXS from here
        /// scales each weight reading.
        /// </summary>
        private SysManage.Entity.HardwareSettingMaster HardConfig { set; get; } = SysConfig.GetInstance().G_hardwareConfig;
        /// <summary>
        /// A WinForms timer, so its Tick handler runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer TakeWeightTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// AI recognition state shared with the recognition code in the other parts of this partial
        /// class.
        /// </summary>
        private string aiFileName { set; get; } //当前AI识别文件名
        private int aiItemRegz = 1;
        private string recognizeStr = string.Empty;
        private string topStr = string.Empty;

        private string regzResultItemCode { set; get; }

        private string regzOneItemCode { set; get; }

        private List<string> lstRegzOneItem { set; get; }

        private List<BLSAiDetail> lstRegzOneItemDetail { set; get; }

        private List<string> lstRegzResultCheck { set; get; }
        /// <summary>
        /// Threshold and endpoints for AI recognition, filled in by the AI start-up code.
        /// </summary>
        private decimal aiSimilarity = 0.6m;
        private string aiImgUploadPath = string.Empty;
        private string aiRecognizeUrl = string.Empty;
        private string aiAddUrl = string.Empty;
        private string aiConfirmUrl = string.Empty;
        public int aiRequestTime = 3;
        /// <summary>
        /// Last search keyword.
        /// </summary>
        private string preSearchKeyword = string.Empty;

        /// <summary>
        /// Item control that currently reports selection events.
        /// </summary>
        private IUcItem<ItemMaster, SelectUcItemEventArgs> SelectUcItem { set; get; }
        /// <summary>
        /// Builds the form for one goods mode. InitForm runs before GoodType is assigned, so during
        /// InitForm GoodType is still empty.
        /// </summary>
        public FrmGoodsMain(string strGoodType)
        {
            InitializeComponent();
            InitForm();
            GoodType = strGoodType;
            // Access is granted to staff code "1001", or to anyone whose comma-separated
            // CommonCommission contains "9000". A null CommonCommission means no access.
            IsPermission = base.StaffCode == "1001" ||
                (SysConfig.GetInstance().G_LoginStaff.CommonCommission != null ?
                SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',').Contains("9000") : false); //9000 商品销售 权限   

            // Wires the row list, the keyword watermark and the on-screen keyboard buttons before
            // the mode-specific layout below is applied.
            ucGoodsRowList1.RefreshProm += new EventHandler(RefreshProm);
            DrasaRia.Common.TextBoxTool.SetWatermark(this.txtKeyword, "条码/拼音码/名称");
            //添加点击右键菜单事件
            ucOtherkeyboard1.keyboardOther += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
            ucOtherkeyboard1.keyboardClear += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
            ucOtherkeyboard1.keyboardPutaway += new UCOtherkeyboard.OtherKeyboardEventHandler(Keyboardputaway_Click);
            LoadAiPromEvent("1");
            RemoveSearchGoodMain();
            ucOtherkeyboard1.SwitchInput();
            //获取重量计时事件
            TakeWeightTimer.Tick += new EventHandler(TakeWeightTimerTick);
            // AI is set up only when intelligent recognition is switched on. Brand "7" receives
            // results through the shared AI helper's data event. Every other brand goes through
            // GetAiStartParam.
            if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                if (AiType.Equals("7"))
                {
                    if (SysConfig.GetInstance().m_AIHelper != null)
                    {
                        SysConfig.GetInstance().m_AIHelper.UpdateReceivedDataTextEvent += new DrasaRia.API.SFAi.SFAIHelper.UpdateReceivedDataDelegate(UpdateReceivedText);
                    }
                }
                else
                {
                    // For brands "0" and "1" the camera is opened once if it has no capture yet.
                    // The 500 ms pause gives it time to start before the AI parameters are
                    // requested.
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "0" || SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                    {//ai串口连接完成的时候，以及OpenCV打开成功略停顿一下
                        if (SysConfig.GetInstance().capVideo != null && SysConfig.GetInstance().capVideo.capture == null)
                        {
                            SysConfig.GetInstance().capVideo.OpenCv();
                            Thread.Sleep(500);
                        }
                    }
                    GetAiStartParam();
                }
            }
            // Mode strings are matched exactly and case-sensitively here, while other methods
            // compare GoodType without regard to case. An unknown mode keeps the designer layout.
            switch (strGoodType)
            {
                case "Breakage":
                    this.lblTitle.Text = "商品报损";
                    Breakage = true;
                    break;
                case "StockFlow":
                    this.lblTitle.Text = "商品进货";
                    Breakage = true;
                    break;
                case "Allocting":
                    this.lblTitle.Text = "商品调货";
                    Breakage = true;
                    break;
                case "KSPrice":
                    // Fast repricing collapses the first layout column to zero width, hiding it.
                    this.tableLayoutPanel1.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 0);
                    this.lblTitle.Text = "快速改价";
                    break;
                // Clearance hides the check box and barcode download button, shows the put button
                // and renames the next step to submit.
                case "ClearTake":
                    this.lblTitle.Text = "商品出清";
                    this.chk.Visible = false;
                    Breakage = true;
                    this.btnPut.Visible = true;
                    this.lblNext.Text = "提 交";
                    this.BtnDownBarCode.Visible = false;
                    break;
                // Stocktaking turns the put button into a delete-plan button, marked by Tag "99".
                // The count labels are set twice, and they end up with the piece total in lblText1
                // and the count total in lblPriceNumbr, both zero.
                case "TakeStock":
                    this.lblText1.Text = string.Format("总件数:{0} 总盘数:{1} 总金额:{2}", 0, 0, 0);
                    this.BtnDownBarCode.Visible = false;
                    this.btnPut.Text = "删除计划单";
                    this.btnPut.Tag = "99";
                    this.btnPut.Visible = true;
                    DrasaRia.API.APICommonData.stktakePlan.stkItemId = DrasaRia.API.APICommonData.stktakePlan.stkItemId;
                    this.lblTitle.Text = "商品盘点";
                    this.chk.Visible = true;
                    this.lblText1.Text = string.Format("总件数:{0}", 0);
                    this.lblPriceNumbr.Text = string.Format("总盘数:{0}", 0);
                    Breakage = true;

                    this.BtnDownBarCode.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// 开始获取重量，取锁定重量数据 来检测是否要打开AI
        /// </summary>
        private void TakeWeightTimerTick(object sender, EventArgs e)
        {
            // Falls back to the literal "0.000" only until GetLastWeight returns; its result is
            // what gets displayed.
            string nTorrifen = "0.000";
            nTorrifen = CommonFormSet.GetInstance().GetLastWeight();
            SetWeightText(nTorrifen);
        }


        /// <summary>
        /// Delegate with the same signature as SetWeightText, so the method can re-invoke itself on
        /// the UI thread.
        /// </summary>
        private delegate void UpdateWeightText(string weightData);

        /// <summary>
        /// 设置重量
        /// </summary>
        /// <param name="weightData"></param>
        private void SetWeightText(string weightData)
        {
            // When called from a non-UI thread, the call is marshalled back through Invoke. Any
            // exception from Invoke, such as one thrown after the form's handle is gone, is
            // swallowed and the reading is dropped.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new UpdateWeightText(SetWeightText), new object[] { weightData });
                }
                catch (Exception)
                {
                }
            }
            else
            {
                decimal AllGoodsWeight = 0;
                // Empty or non-numeric readings are ignored: nothing is displayed and AI is not
                // triggered.
                if (!string.IsNullOrEmpty(weightData))
                { //不为空时
                    decimal oldGoodsWeight = 0.000m;
                    if (decimal.TryParse(weightData, out AllGoodsWeight))
                    {
                        // The reading is scaled by the scale coefficient, cut down to whole grams,
                        // then rounded to QtyNumber places. For example, with a coefficient of 1,
                        // reading 1.23456 and QtyNumber 2: 1234.56 truncates to 1234, which gives
                        // 1.234, which rounds to 1.23.
                        AllGoodsWeight = Math.Round(Math.Truncate(HardConfig.LinkElecScaleXS * AllGoodsWeight * 1000) * 0.001m, QtyNumber);
                        AllGoodsWeight = AllGoodsWeight - oldGoodsWeight;

                        // Mirrors the processed weight to the second screen when one is open.
                        if (SysConfig.GetInstance().G_frmSecondScreen != null)
                        {//副屏显示重量 
                            SysConfig.GetInstance().G_frmSecondScreen.SetWeight(AllGoodsWeight.ToString());
                        }

                        // This is the shared reading list owned by CommonFormSet, so trimming it
                        // here changes it for every other user of the list.
                        List<string> lstWeight = CommonFormSet.GetInstance().LstWeight;
                        // Keeps the window short by dropping the oldest reading once three or more
                        // are held.
                        if (lstWeight.Count >= 3)
                        {
                            lstWeight.RemoveAt(0);
                        }
                        // Stable means every remaining reading is identical, which includes an
                        // empty list. For example, ["1.20","1.20","1.21"] becomes ["1.20","1.21"],
                        // which has two distinct values, so it is not stable.
                        var G_IsStable = lstWeight.Distinct().Count() > 1 ? false : true;
                        aiStableflag = G_IsStable;
                        // The stability flag is set before this call so the AI trigger sees the
                        // current state.
                        WeightOpenAiRecognize(AllGoodsWeight.ToString());
                    }
                }
            }
        }


        /// <summary>
        /// 点击按钮切换，目标按钮颜色不变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSecondMenu_Click(object sender, EventArgs e)
        {
            // Each category click starts the item grid back on its first page.
            nRightPageIndex = 1;//重置页数
            Button btn = (Button)sender;
            if (btn != null)
            {
                // A button with no Tag uses an empty category code.
                string categoryCode = string.Empty;
                if (btn.Tag != null)
                {
                    categoryCode = btn.Tag.ToString();
                }

                // In stocktaking mode, only items belonging to the current cloud stocktaking plan
                // (its type and item id) within the category are loaded. Other modes load every
                // item of the category.
                if (this.GoodType.ToLower() == "takestock")
                {
                    RightItemList = ItemBLL.getInstance().GetClouStkbItem(DrasaRia.API.APICommonData.stktakePlan.stkType, string.Empty, DrasaRia.API.APICommonData.stktakePlan.stkItemId, categoryCode);
                }
                else
                {
                    RightItemList = ItemBLL.getInstance().GetModelListByCat(categoryCode);
                }
                Image img;

                // Numbers the loaded items 1, 2, 3… so each keeps its position across pages.
                for (int i = 0; i < RightItemList.Count; i++)
                {
                    RightItemList[i].LineNo = i + 1;
                }
                //没有查询到东西，需要清除右边商品面板 专供盘点使用
                if (RightItemList != null && RightItemList.Count > 0)
                {
                    // Total pages is the item count divided by the page size, rounded up. For
                    // example, 80 items at 39 per page gives 3 pages; no items gives 0 pages,
                    // which clears the grid.
                    nRightTTLPage = (int)Math.Ceiling((RightItemList.Count * 1.0) / nRightPageSize);
                }
                else
                {
                    nRightTTLPage = 0;
                }
                //清除左侧目录所有按钮点击颜色
                if (tabPanelSecondMenu.Controls != null && tabPanelSecondMenu.Controls.Count > 0)
                {//
                    // Restores the skin background and text colour of every second-level button
                    // before the clicked one is highlighted. Buttons already painted with the
                    // peach RGB(255,224,192) colour are left untouched.
                    for (int i = 0; i < tabPanelSecondMenu.Controls.Count; i++)
                    {
                        if (tabPanelSecondMenu.Controls[i] is System.Windows.Forms.Button)
                        {
                            Button btnSecondMenu = (Button)tabPanelSecondMenu.Controls[i];
                            if (btnSecondMenu != null && btnSecondMenu.BackColor != Color.FromArgb(255, 224, 192))
                            {//钻石版
                                Image bgImg = null;
                                // Skin 2 and skin 3 have their own button art and text colour; any
                                // other skin value falls back to the default green style.
                                if (SysConfig.GetInstance().Skin == 2)
                                {
                                    bgImg = ResourceMain.main_tow_cizuan;
                                    btnSecondMenu.ForeColor = Color.White;
                                }
                                else if (SysConfig.GetInstance().Skin == 3)
                                {
                                    bgImg = ResourceMain.main_tow_blue;
                                    btnSecondMenu.ForeColor = Color.Black;
                                }
                                else
                                {//默认
                                    bgImg = ResourceMain.main_tow;
                                    btnSecondMenu.ForeColor = System.Drawing.ColorTranslator.FromHtml("#205c20");
                                }
                                btnSecondMenu.BackgroundImageLayout = ImageLayout.Stretch;
                                btnSecondMenu.FlatAppearance.BorderSize = 0;
                                btnSecondMenu.BackgroundImage = bgImg;
                            }

                        }
                    }
                }
                // Marks the clicked button with the checked-category image and light text.
                img = ResourceMain.main_cate_check;
                btn.BackgroundImage = img;
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.BackgroundImage = img;
                btn.ForeColor = System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
                // The control at index nRightPageSize is the next-page navigator. It is shown only
                // when there is more than one page.
                if (tabPanelRightContent.Controls != null && tabPanelRightContent.Controls.Count > 0 && tabPanelRightContent.Controls[this.nRightPageSize] is UCNav)
                {//商品右侧下一页 暂处理为第40元素
                    UCNav ucNav = (UCNav)tabPanelRightContent.Controls[this.nRightPageSize];
                    if (ucNav != null)
                    {
                        if (nRightTTLPage <= 1)
                        {//总页数小于1 隐藏下一页 否则显示下一页
                            ucNav.Visible = false;
                        }
                        else
                        {
                            ucNav.Visible = true;
                        }
                    }
                }
                // Draws page 1 from the newly loaded item list.
                BindRightItem(1);
            }
            // Returns focus to the keyword box so scanning can continue straight away.
            this.txtKeyword.Focus();
        }

        /// <summary>
        /// 类别右侧翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightCat_Click(object sender, EventArgs e)
        {
            // Advances the top category strip by one page and rebinds it, but only when the
            // current page is not the last one.
            if (nCatPageIndex < nCatTTLPage)
            {
                if (nCatPageIndex + 1 <= nCatTTLPage)
                {
                    nCatPageIndex++;
                    BindTopMenu(nCatPageIndex);
                }
            }
            this.txtKeyword.Focus();
        }

        /// <summary>
        /// 移除界面元素，处理商品销售
        /// </summary>
        private void RemoveCustByMain()
        {
            // When child categories are configured off, the second-level menu is removed and its
            // row is collapsed to zero height.
            if (!SysConfig.GetInstance().G_uiConfig.UICateShowChild)
            {
                this.tRightMenu.Controls.Remove(this.tRightSecondMeun);
                this.tRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
            }
            int iColCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
            int iRowCount = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;

            // One grid cell is reserved for the next-page navigator. For example, 8 columns by 5
            // rows gives 39 item slots.
            nRightPageSize = iColCount * iRowCount - 1;
        }

        /// <summary>
        /// 提交出清
        /// </summary>
        public void submitClearTake(List<SalesDetailMaster> objSales)
        {
            // Empty input shows a message and stops before any confirmation or network call.
            if (objSales == null || objSales.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无出清数据提交");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认提交单据?") == DialogResult.No) return;
            string outStkId = string.Empty;
            // On success the saved document opens full-screen through its id. The row list and
            // totals are then cleared. On failure the rows stay so the user can try again.
            bool result = saveClearTake(objSales, out outStkId);
            if (result)
            {
                FrmQueryClearTake clearTake = new FrmQueryClearTake(outStkId);
                clearTake.WindowState = FormWindowState.Maximized;
                clearTake.StartPosition = FormStartPosition.CenterScreen;
                clearTake.ShowDialog();
                ucGoodsRowList1.Controls.Clear();
                ucGoodsRowList1.SalesItemList.Clear();
                RefreshAmt();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("出清数据提交失败");
            }
        }

        /// <summary>
        /// 保存出清信息
        /// </summary>
        /// <param name="objSales">订单信息</param>
        /// <param name="outStkId"></param>
        /// <returns></returns>
        public bool saveClearTake(List<SalesDetailMaster> objSales, out string outStkId)
        {
            // Keeps the generated id reachable from the catch block. It stays empty if the failure
            // happens before the id is created.
            string id = string.Empty;
            try
            {
                string strRemark = string.Empty;
                // The remark dialog is optional. Closing it without OK submits an empty remark
                // instead of cancelling.
                FrmRemark frmRemark = new FrmRemark(string.Empty);
                frmRemark.StartPosition = FormStartPosition.CenterScreen;
                frmRemark.TopMost = true;
                frmRemark.ShowDialog();
                if (frmRemark.DialogResult == DialogResult.OK)
                {
                    strRemark = frmRemark.returnRemark;
                }

                CloudClearMaster STKTakeMaster = new CloudClearMaster();
                // Document number is "PD" followed by digits taken from the current time.
                STKTakeMaster.stkNo = "PD" + DateTime.Now.ToString("yyMMddHHssmmfff");
                STKTakeMaster.id = id = Common.Utils.GuidToStringID();
                STKTakeMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                // The submitted document is flagged with "1" in missResetZero.
                STKTakeMaster.missResetZero = "1";
                STKTakeMaster.storeId = StoreId;
                STKTakeMaster.remark = strRemark;//差异原因
                List<stkClearDetailList> strDetailList = new List<API.stkClearDetailList>();
                // Detail lines get a 1-based sortNo in the order the rows were given. Every line
                // has itemType "N".
                int sortNo = 1;
                foreach (SalesDetailMaster item in objSales)
                {
                    stkClearDetailList stkDetailList = new stkClearDetailList();
                    stkDetailList.itemCode = item.ItemCode;
                    stkDetailList.itemId = item.ItemId;
                    stkDetailList.stkQty = item.SalesQty.ToString();
                    stkDetailList.itemName = item.ItemName;
                    stkDetailList.itemType = "N"; //商品类别   = N 且不可修改；
                    stkDetailList.sortNo = sortNo.ToString();
                    sortNo++;
                    strDetailList.Add(stkDetailList);
                }
                STKTakeMaster.stkDetailList = strDetailList;
                ReturnGoodsTraffic result = new ReturnGoodsTraffic();
                // The cloud call runs inside the waiting dialog, which is given 60 and a waiting
                // message. result keeps its empty default if the call never assigns it.
                FrmWaiting frmWaiting = new FrmWaiting((objYun, args) =>
                {
                    result = CloudClearTakeBLL.addStkClear(STKTakeMaster).Data;
                }, 60, "正在提交数据，请稍后...");
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                // Any message left by the waiting dialog is shown before the result is checked.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                }
                // Only a response code of "0", in any letter case, counts as success. On both
                // success and failure the caller still receives the generated id.
                if (result != null && result.code != null && string.Compare(result.code, "0", true) == 0)
                {
                    outStkId = STKTakeMaster.id;
                    return true;
                }
                else
                {
                    string errorMessage = result != null && result.msg != null ? result.msg : string.Empty;
                    DrasaRiaMessageBox.ShowMsg("出清数据提交失败,错误描述:" + errorMessage);
                    outStkId = STKTakeMaster.id;
                    return false;
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("出清数据提交失败");
                // The exception is logged with the staff code. The caller gets false and whatever
                // id existed at the time.
                DrasaRia.TLog.Log.SaveLogByError(string.Format("出清数据提交失败,操作人员:{0};错误:{1}", base.StaffCode
                             , ex.ToString()));
                outStkId = id;
                return false;
            }
        }

        /// <summary>
        /// 审核并判断是否有漏盘的商品
        /// </summary>
        /// <param name="stkId"></param>
        /// <returns></returns>
        public bool CheckClearTake(string stkId, string missResetZero)
        {
            // Sends an audit request for the given stocktaking id. missResetZero is passed through
            // to the request.
            try
            {
                CloudClearAuditMaster cloudClearAuditMaster = new CloudClearAuditMaster();
                cloudClearAuditMaster.stkId = stkId;
                cloudClearAuditMaster.storeId = StoreId;
                cloudClearAuditMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                cloudClearAuditMaster.missResetZero = missResetZero;
                ReturnGoodsTraffic result = new ReturnGoodsTraffic();
                FrmWaiting frmWaiting = new FrmWaiting((objYun, args) =>
                {
                }, 60, "正在提交审核数据，请稍后...");
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                }
                // A code of "0", in any letter case, means the audit passed. Otherwise the server
                // message, or an empty string, is shown.
                if (result != null && string.Compare(result.code, "0", true) == 0)
                {
                    return true;
                }
                else
                {
                    string errorMessage = result != null && result.msg != null ? result.msg : string.Empty;
                    DrasaRiaMessageBox.ShowMsg("出清数据审核失败,错误描述:" + errorMessage);
                    return false;
                }
            }
            catch (Exception ex)
            {

                // Shows the full exception text to the user instead of logging it.
                DrasaRiaMessageBox.ShowMsg("出清数据审核失败,错误描述:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 读取漏盘的商品
        /// </summary>
        /// <param name="stkId"></param>
        /// <returns></returns>
        public List<DrainItemData> getMissTakeGoods(string stkId)
        {
            // Queries the cloud for items missed by the given stocktaking document.
            CloudStkTakeInDrain cloudStkTakeInDrain = CloudClearTakeBLL.getMissTakeGoods(StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, stkId).Data;
            if (cloudStkTakeInDrain != null && string.Compare(cloudStkTakeInDrain.code, "0", true) == 0 && cloudStkTakeInDrain.data != null && cloudStkTakeInDrain.data.Count > 0)
            {
                return cloudStkTakeInDrain.data;
            }
            // Returns null, never an empty list, when the response is missing, has a code other
            // than "0", or lists no items, so callers must check for null.
            return null;
        }

        /// <summary>
        /// 进入快速盘点方法
        /// </summary>
        public void ShownSeledColor()
        {
            // Acts only in stocktaking mode, with the mode compared without regard to case.
            if (string.Compare(GoodType, "TakeStock", true) == 0)
            {

                // Repaints whichever item panel is in use, the keyboard layout or the normal one.
                var ControlColl = this.isOpenKeyboard ? tabPanelRightContentKeyboard : tabPanelRightContent;
                foreach (var item in ControlColl.Controls)
                {
                    if (item is UCItem)
                    {
                        UCItem ucItem = (UCItem)item;
                        // An item control with no data gets an empty code, so it can never match a
                        // counted row.
                        string ItemCode = ucItem.ItemData != null ? ucItem.ItemData.ItemCode : string.Empty;
                        if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                        {
                            // With images shown, any item not already in an unselected or
                            // transparent background is reset to the unselected background colour.
                            if ((item as UCItem).BackColor != unSelectedColor && (item as UCItem).BackColor != System.Drawing.Color.Transparent)
                                (item as UCItem).BackColor = unSelectedColor_bj;
                        }
                        else
                        {
                            // Without images, a highlighted item turns red if its code appears
                            // among the counted rows, otherwise transparent. Its text is reset to
                            // black either way.
                            if ((item as UCItem).BackColor != unSelectedColor && (item as UCItem).BackColor != unSelectedColor1 && (item as UCItem).ForeColor != Color.Transparent)
                            {
                                //是否有被勾选
                                bool isChecked = false;
                                //勾选过的商品
                                List<SalesDetailMaster> checkedList = ucGoodsRowList1.SalesItemList;
                                if (checkedList != null && checkedList.Count > 0)
                                {
                                    List<SalesDetailMaster> itemExits = checkedList.FindAll(p => p.ItemCode == ItemCode);
                                    if (itemExits != null && itemExits.Count > 0)
                                    {
                                        isChecked = true;
                                    }
                                }

                                //有勾选商品 是红色   没有就还是原来的
                                (item as UCItem).BackColor = isChecked ? Checkedselected : System.Drawing.Color.Transparent;
                                (item as UCItem).ForeColor = Color.Black;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 判断当前账号是否能删除云计划
        /// </summary>
        /// <returns></returns>
        private bool IsCloudTakedelete()
        {
            // Staff code "1001" may always delete a cloud plan.
            bool isfalg = false;
            if (base.StaffCode == "1001")
            {
                isfalg = true;
            }
            else
            {
                // Other staff need permission "2772" in the list returned for this store and staff
                // member. A null or empty list means no permission.
                string[] Commission = DrasaRia.API.GoodsTrafficBLL.GetStaffPermission(this.StoreId, this.StaffId);
                if (Commission != null && Commission.Count() > 0)
                {
                    if (Commission.ToList().IndexOf("2772") >= 0)
                    {
                        isfalg = true;
                    }
                    else
                    {
                        isfalg = false;
                    }
                }
            }
            return isfalg;
        }

        /// <summary>
        /// 云计划盘点差异提交
        /// </summary>
        public void submitfastTake(List<SalesDetailMaster> objSales)
        {
            // Nothing happens for an empty input list, and no message is shown.
            if (objSales == null || objSales.Count <= 0)
            {
                return;
            }
            // The comparison form receives the row list's own SalesItemList rather than the
            // objSales argument.
            Form formMask = new FrmCloudTakeContrast(ucGoodsRowList1.SalesItemList);
            formMask.StartPosition = FormStartPosition.CenterScreen;
            formMask.FormBorderStyle = FormBorderStyle.None;
            formMask.WindowState = FormWindowState.Maximized;
            formMask.ShowInTaskbar = false;
            formMask.Location = new System.Drawing.Point(0, 0);
            // The dialog is borderless, sized to the primary screen's working area and shown
            // modally.
            int width2 = Screen.PrimaryScreen.WorkingArea.Width;
            int height2 = Screen.PrimaryScreen.WorkingArea.Height;
            formMask.Size = new System.Drawing.Size(width2, height2);
            formMask.Activate();
            formMask.ShowDialog();
            // Confirming the difference closes this whole screen.
            if (formMask.DialogResult == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Writes the current rows as the local stocktaking draft that GetTakeStock restores.
        /// </summary>
        public void Save(List<SalesDetailMaster> objSales)
        {
            DateTime nowTime = System.DateTime.Now;
            DoStockFlowMgrMaster stockMaster = new DoStockFlowMgrMaster();
            // The save time is stored in the expressCompany field.
            stockMaster.expressCompany = nowTime.ToString();
            List<stockFlowDetails> stockFlowDetails = new List<stockFlowDetails>();
            foreach (var item in objSales)
            {
                stockFlowDetails stock = new stockFlowDetails();
                // Some fields carry other values: purStsQty holds ItemId, orgVipPrice1 holds
                // ItemType and retailPriceRate holds MeasureFlag. GetOrder reads them back from
                // the same fields, so both methods must be changed together.
                stock.sortNo = item.LineNo;
                stock.itemCode = item.ItemCode;
                stock.itemName = item.ItemName;
                stock.transQty = item.SalesQty.ToString();
                stock.freeQty = "0";
                stock.salesPrice = item.RetailPrice.ToString();
                stock.transPrice = item.SalesPrice.ToString();
                stock.unitName = item.UnitName != null ? item.UnitName : string.Empty;
                stock.totalAmt = "0";
                stock.vendorName = item.VendorName;
                stock.vendorId = item.VendorId;
                stock.qty = "0";
                stock.purStsQty = item.ItemId;
                stock.remark = string.Empty;
                stock.selfNum = item.SelfNum;
                stock.vipPrice = item.VIPPrice.ToString();
                stock.vipPrice1 = item.VIPPrice.ToString();
                stock.orgSalesPrice = item.OrgSalesPrice.ToString();
                stock.orgVipPrice1 = item.ItemType;
                stock.retailPriceRate = item.MeasureFlag;
                stockFlowDetails.Add(stock);
            }
            stockMaster.stockFlowDetails = stockFlowDetails;
            // The draft is written to the TakeStock goods path.
            string outFile = Utils.GetGoodFilePath(string.Format("{0}", "TakeStock"));
            JsonFile<DoStockFlowMgrMaster> json1 = new JsonFile<DoStockFlowMgrMaster>();
            json1.Save2Exists(stockMaster, outFile);
        }
        /// <summary>
        /// 外部接收数据
        /// </summary>
        /// <param name="doStockFlow"></param>
        public void GetOrder(DoStockFlowMgrMaster doStockFlow)
        {
            // Rebuilds one sales row per saved detail, reading back the field mapping used by
            // Save.
            try
            {
                if (doStockFlow != null && doStockFlow.stockFlowDetails != null)
                {
                    foreach (var item in doStockFlow.stockFlowDetails)
                    {
                        //获取商品
                        SalesDetailMaster master = new SalesDetailMaster();
                        master.ItemCode = item.itemCode;
                        master.ItemName = item.itemName;
                        master.LineNo = DataParse.GetInt(item.sortNo);
                        master.RetailPrice = DataParse.GetDecimal(item.salesPrice, 4);
                        master.SalesQty = DataParse.GetDecimal(item.transQty, 3);
                        master.UnitName = item.unitName;
                        master.ItemId = item.purStsQty;
                        master.VIPPrice = DataParse.GetDecimal(item.vipPrice);
                        master.VIPPrice2 = DataParse.GetDecimal(item.vipPrice);
                        master.SalesPrice = DataParse.GetDecimal(item.salesPrice);
                        master.SelfNum = item.selfNum;
                        master.MeasureFlag = item.retailPriceRate;
                        master.ItemType = item.orgVipPrice1;
                        // Each row is added and the totals refreshed one row at a time.
                        AddUCSalesRow(master, true);
                        RefreshAmt();
                        this.txtKeyword.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 转换保存的数据
        /// </summary>
        public void GetTakeStock()
        {
            // Loads the saved TakeStock draft, if any.
            try
            {
                JsonFile<DoStockFlowMgrMaster> json = new JsonFile<DoStockFlowMgrMaster>();
                DoStockFlowMgrMaster doStockFlow = new DoStockFlowMgrMaster();
                doStockFlow = json.Getorder(doStockFlow, "TakeStock");
                // Only a draft with at least one detail row is restored.
                if (doStockFlow != null && doStockFlow.stockFlowDetails != null && doStockFlow.stockFlowDetails.Count > 0)
                {
                    // GetOrder swallows its own errors, so the draft file is deleted even when
                    // some rows failed to load.
                    GetOrder(doStockFlow);
                    // The draft file "TakeStock.bat" is removed from the same goods path that Save
                    // writes to, so it is restored only once.
                    string filePath = Utils.GetGoodFilePath("TakeStock");
                    string fileName = "TakeStock.bat";
                    Utils.DeleteSuspendByFileName(filePath, fileName);
                }
            }
            catch { }
        }
    }
}

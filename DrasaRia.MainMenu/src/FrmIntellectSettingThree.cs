/*
 * Lets an operator teach an item-recognition engine which product is on the scale, and remove or
 * correct what it has learned. When the form is shown it loads the item list, merges
 * learned-sample counts from the local feature store, and binds the list to the grid; the
 * on-screen keyboard then narrows that list. A grid click sets itemCode and itemName, which the
 * study, correct and delete buttons all read. Each button branches on SysConfig's AiBrandType:
 * some engines answer at once, while others answer later through static events. Those events are
 * subscribed by LoadAiPromEvent("1") in the constructors and removed by LoadAiPromEvent("2") on
 * close; their handlers clear IsStudyStatus and write a timestamped line to txtReturnInfo.
 */
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TLog;
using System.Drawing.Imaging;
using DrasaRia.Common;
using System.IO;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.AiManage;
using static DrasaRia.AiManage.AiEntity;
using Newtonsoft.Json;
using OpenCvSharp.Extensions;
using NAudio.Wave;
using DrasaRia.MainMenu.MainForm;
using NAudio.Wave.SampleProviders;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using DrasaRia.TBLog;
using DrasaRia.API;
using System.Collections.Concurrent;
using static DrasaRia.FrmSetup;
using System.Text;

namespace DrasaRia.MainMenu
{
    public partial class FrmIntellectSettingThree : BaseForm
    {
        /// <summary>
        /// Drives the fade-in. Load starts it, and each 100 ms tick raises Opacity by 0.2 until
        /// Opacity reaches 1, then the timer stops.
        /// </summary>
        private Timer formTimer;
        //商品集合
        private List<ItemMaster> lstItem { get; set; }
        private string recognizeStr = string.Empty;
        /// <summary>
        /// Holds the last value found by GetTopStr.
        /// </summary>
        private string topStr = string.Empty;
        /// <summary>
        /// The three folder paths are fixed by GetAiStartWeight, which creates the folders if they
        /// are missing. Only aiImgUploadPath is read later: it is the prefix for the study photos
        /// saved in btnStudy_Click.
        /// </summary>
        private string aiImgPath = string.Empty;
        private string aiImgBackPath = string.Empty;
        private string aiImgUploadPath = string.Empty;
        //这里是顶部称重時的相似度和请求時间
        List<List<string>> lstTopStr;
        //获取文件保存路径
        private string filePath { get; set; }
        //获取文件保存名称
        private string fileName { get; set; }
        //获取商品编码
        private string itemCode { get; set; }
        //获取商品名称
        private string itemName { get; set; }
        /// <summary>
        /// The two host references are each set by one constructor, so on any instance one of them
        /// stays null.
        /// </summary>
        public FrmBarcodeMain frmBarcodeData { get; set; }
        public FrmFreshMain frmFreshMainData { get; set; }
        //是否PLU查询
        private bool IsPluSearch = false;
        /// <summary>
        /// Default threshold. GetAiStartWeight replaces it with the configured percentage divided
        /// by 100, so "85" becomes 0.85.
        /// </summary>
        private decimal aiSimilarity = 0.6m;
        /// <summary>
        /// Default of 3. GetAiStartWeight replaces it with the configured value after
        /// CommonAI.AiRequestTime converts it.
        /// </summary>
        public int aiRequestTime = 3;
        /// <summary>
        /// These endpoints stay empty for brand types 1, 2 and 3. For every other brand type,
        /// GetAiStartWeight builds them from the configured IntelIP, and they are passed to the
        /// AiCommon study, delete-last and delete calls.
        /// </summary>
        private string aiRecognizeUrl = string.Empty;
        private string aiAddUrl = string.Empty;
        private string aiConfirmUrl = string.Empty;
        private string aiDelLastUrl = string.Empty;
        private string aiDelUrl = string.Empty;

        private string aiFilePath { get; set; }
        /// <summary>
        /// Set to a 14-digit timestamp plus ".jpg", but only in the generic camera branch of
        /// btnStudy_Click. It is also the tail of the saved upload file name.
        /// </summary>
        private string aiFileName { get; set; }
        /// <summary>
        /// Four corner points read from configuration by GetCoordinate. If any X value is above 0,
        /// btnStudy_Click crops the camera frame to these points before encoding it; if all X
        /// values are 0, the whole frame is used.
        /// </summary>
        private int aiOneX = 0;
        private int aiOneY = 0;
        private int aiTwoX = 0;
        private int aiTwoY = 0;
        private int aiThreeX = 0;
        private int aiThreeY = 0;
        private int aiFourX = 0;
        private int aiFourY = 0;
        /// <summary>
        /// Copied from the first constructor's argument. The second constructor leaves it at "0".
        /// </summary>
        private string acType = "0";
        /// <summary>
        /// Code of the last item whose study photo was written to the upload folder. Studying the
        /// same item again in a row does not write another copy.
        /// </summary>
        private string aiImgItemCode = string.Empty;
        /// <summary>
        /// imgBytes is the JPEG sent to the engine and written to disk. oldImg and newImg are the
        /// raw and the possibly cropped frames, and ClearBitMap disposes both before the next
        /// capture.
        /// </summary>
        private byte[] imgBytes;
        private Bitmap newImg;
        private Bitmap oldImg;
        /// <summary>
        /// Matching ID used by brand type 4. btnStudy_Click resets it to 0 before matching, and
        /// BtnMatching and BtnAiMatching overwrite it only when the SDK reports success.
        /// </summary>
        private long identifyID;
        //是否正在学习
        private bool IsStudyStatus { get; set; }
        /// <summary>
        /// Subscribes the engine result events and, for brand types 0 and 1, opens the camera. Then
        /// it styles the grid, prepares the fade timer, wires the three keyboard events, and reads
        /// paths, URLs, thresholds and crop points. The events are static, so every instance must
        /// leave through picExit or the keyboard close, which both unsubscribe.
        /// </summary>
        public FrmIntellectSettingThree(FrmBarcodeMain frmBarcode, string acctionType)
        {
            InitializeComponent();
            //绑定事件
            LoadAiPromEvent("1");
            // The action type is stored for this form, and the barcode main form becomes the host.
            acType = acctionType;
            frmBarcodeData=frmBarcode;
            //设置列头的颜色不随鼠标滑过改变.
            this.dgvItem.EnableHeadersVisualStyles = false;
            //设置输入行(奇数行)颜色;
            dgvItem.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f9f9f9");
            //设置输出行（偶数行）颜色;
            dgvItem.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
            // Columns come only from the designer's list, so properties of ItemMaster that are not
            // declared as columns never appear in the grid.
            dgvItem.AutoGenerateColumns = false;
            //进场动画
            formTimer = new Timer();
            formTimer.Interval = 100;
            formTimer.Tick += FormTimerTick;
            //绑定条码键盘事件
            ucBarcodekeyboard1.barkeyboard += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboard_Click);
            ucBarcodekeyboard1.bareyboardSwitch += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardSwitch_Click);
            ucBarcodekeyboard1.bareyboardClose += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardClose_Click);
            // Runs last, after the controls exist. Any failure inside it stops the remaining setup
            // steps, and those fields keep their defaults.
            GetAiStartWeight();
        }

        /// <summary>
        /// Same setup as the barcode-form constructor, but the host is the fresh main form and
        /// acType stays "0".
        /// </summary>
        public FrmIntellectSettingThree(FrmFreshMain frmFreshMain)
        {
            InitializeComponent();
            //绑定事件
            LoadAiPromEvent("1");
            frmFreshMainData = frmFreshMain;
            //设置列头的颜色不随鼠标滑过改变.
            this.dgvItem.EnableHeadersVisualStyles = false;
            //设置输入行(奇数行)颜色;
            dgvItem.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f9f9f9");
            //设置输出行（偶数行）颜色;
            dgvItem.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
            dgvItem.AutoGenerateColumns = false;
            //进场动画
            formTimer = new Timer();
            formTimer.Interval = 100;
            formTimer.Tick += FormTimerTick;
            //绑定条码键盘事件
            ucBarcodekeyboard1.barkeyboard += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboard_Click);
            ucBarcodekeyboard1.bareyboardSwitch += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardSwitch_Click);
            ucBarcodekeyboard1.bareyboardClose += new UCBarcodekeyboard.BarcodeKeyboardEventHandler(BarKeyboardClose_Click);
            GetAiStartWeight();
        }

        /// <summary>
        /// Filters the loaded items by the keyboard text and rebinds the grid. If lstItem is null
        /// or empty, nothing changes. Any exception, for example from an item with a null PYCode or
        /// ItemCode, is caught and leaves the grid as it was.
        /// </summary>
        private void BarKeyboard_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            try
            {
                string strKeyword = ucBarcodekeyboard1.txtSearch.Text;
                if (lstItem != null && lstItem.Count > 0)
                {
                    List<ItemMaster> tmpList = null;
                    // In PLU mode the keyword must equal ElecPLUName exactly. Keyword "12" keeps
                    // only items whose PLU name is "12", and an empty keyword shows every item.
                    if (IsPluSearch)
                    {
                        if (!string.IsNullOrEmpty(strKeyword))
                        {
                            tmpList = lstItem.Where(p => p.ElecPLUName == strKeyword).ToList();
                        }
                        else
                        {
                            tmpList = lstItem;
                        }
                    }
                    else
                    {
                        // Outside PLU mode, an item matches if its PYCode contains the upper-cased
                        // keyword or its ItemCode contains the raw keyword. Keyword "pg" therefore
                        // matches a PYCode with "PG" in it. An empty keyword matches everything,
                        // because Contains("") is true.
                        tmpList = lstItem.Where(p => p.PYCode.Contains(strKeyword.ToUpper()) || p.ItemCode.Contains(strKeyword)).ToList();
                    }

                    if (tmpList != null && tmpList.Count > 0)
                    {
                        int seq = 1;
                        // The filtered items are the same objects as in lstItem, so renumbering
                        // them to 1, 2, 3 also changes the LineNo that lstItem holds. Sorting by
                        // the new numbers keeps the filtered order.
                        tmpList.ForEach(p => { p.LineNo = seq++; });
                        tmpList = tmpList.OrderBy(p => p.LineNo).ToList();
                        this.itemMasterBindingSource.DataSource = tmpList;
                    }
                    else
                    {
                        // An empty result is still bound, so the grid clears rather than keeping
                        // stale rows.
                        this.itemMasterBindingSource.DataSource = tmpList;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The PLU flag follows the switch button's text, read with its line breaks removed. While
        /// the button still offers to turn PLU on, PLU search is off; any other text means it is
        /// on.
        /// </summary>
        private void BarKeyboardSwitch_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            //PLU查询
            if (ucBarcodekeyboard1.btnSwitch.Text.Replace("\r", "").Replace("\n", "") == "开启PLU")
            {
                IsPluSearch = false;
            }
            else
            {
                IsPluSearch = true;
            }
        }

        /// <summary>
        /// Unsubscribes the engine events before closing, so later results do not reach this closed
        /// form. Then it forces a collection. Unlike picExit, it does not refresh the front screen.
        /// </summary>
        private void BarKeyboardClose_Click(object sender, UCBarcodekeyboard.BarcodeKeyboardEventHandlears e)
        {
            LoadAiPromEvent("2");
            //关闭页面
            this.Close();
            DisposeMemory();
        }

        /// <summary>
        /// Starting from 0, five ticks bring Opacity to 1, so the fade takes about half a second.
        /// </summary>
        private void FormTimerTick(object sender, EventArgs e)
        {
            if (Opacity >= 1)
            {
                formTimer.Stop();
            }
            else
            {
                Opacity += 0.2;
            }
        }

        private void FrmIntellectSettingThree_Load(object sender, EventArgs e)
        {
            try
            {
                formTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unsubscribes the engine events, closes the form, asks CommonSales to refresh the front
        /// screen, and forces a collection, in that order.
        /// </summary>
        private void picExit_Click(object sender, EventArgs e)
        {
            LoadAiPromEvent("2");
            this.Close();
            CommonSales.RefreshFrontBySet(this, null);
            DisposeMemory();
        }

        
        /// <summary>
        /// 内存释放处理
        /// </summary>
        private static void DisposeMemory()
        {
            // Forces a full collection and waits for finalizers, so disposed frame bitmaps and
            // other released objects are reclaimed right after the form closes.
            try
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 内存回收器
        /// </summary>
        /// <param name="process"></param>
        /// <param name="minSize"></param>
        /// <param name="maxSize"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// Runs once, after the form first appears. It sets which controls each brand type sees,
        /// then loads the item master list, merges learned counts into it and binds the grid. Any
        /// exception is only logged, and the grid stays empty.
        /// </summary>
        private void FrmIntellectSettingThree_Shown(object sender, EventArgs e)
        {
            try
            {
                // Brand types 1, 2, 3, 5 and 9 share one layout: no delete-last button, no
                // learned-count column and no filter button. The nested checks then adjust that
                // layout for types 3 and 1.
                if (SysConfig.GetInstance().SysINIData.AiBrandType == "1" || SysConfig.GetInstance().SysINIData.AiBrandType == "2" || SysConfig.GetInstance().SysINIData.AiBrandType == "3" || SysConfig.GetInstance().SysINIData.AiBrandType == "5" || SysConfig.GetInstance().SysINIData.AiBrandType == "9")
                {
                    
                    this.label6.Visible = false;
                    dgvItem.Columns["xxNum"].Visible = false;
                    btnItemAiType.Visible = false;
                    btnDelLast.Visible = false;

                    // Brand type 3 also hides delete, so only the study button is left.
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                    { 
                        btnDel.Visible = false;
                    }
                    else
                    {
                        btnDel.Visible = true;
                    }

                    // Brand type 1 is the only one that shows the learned-count column, the
                    // learned/unlearned filter button and the notice that counts refresh only on
                    // re-entry. The step label moves up to y=4 to make room for the notice.
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                    {
                        this.btnItemAiType.Visible = true;
                        dgvItem.Columns["xxNum"].Visible = true;
                        btnItemAiType.Visible = true;
                        this.label4.Location = new Point(242, 4);
                        this.label6.Visible = true;
                    }
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "7")
                {
                    // Brand type 7 shows the message that this engine cannot study on its own, and
                    // keeps the other controls as the designer set them.
                    this.lblSFMsg.Visible = true;
                    dgvItem.Columns["xxNum"].Visible = false;
                    btnItemAiType.Visible = false;
                    this.label6.Visible = false;
                }
                else
                {

                    // Any other brand type shows both delete-last and delete, and hides the
                    // brand-1 extras.
                    btnDelLast.Visible = true;
                    btnDel.Visible = true;
                    dgvItem.Columns["xxNum"].Visible = false;
                    btnItemAiType.Visible = false;
                    this.label6.Visible = false;
                }
                //商品主数据
                lstItem = ItemBLL.getInstance().GetBarcodeMainList(string.Empty);

                if (lstItem != null && lstItem.Count > 0)
                {
                    Log.SaveLogByAi("查询数据库商品:" + lstItem.Count + "条");

                    int seq = 1;
                    lstItem.ForEach(p => { p.LineNo = seq++; });
                    lstItem = lstItem.OrderBy(p => p.LineNo).ToList();
                    // Rows shrink from the designer's 100 px to 53 px once real data is bound.
                    dgvItem.RowTemplate.Height = 53;

                    // Copies each feature's num onto the first item whose ItemCode equals the
                    // feature id. A feature with id "6901" and num "5" shows 5 in the
                    // learned-count column for item 6901. Items with no feature keep whatever
                    // strAiNum they already had. The work grows with features times items.
                    List<FeatureMaster> lstFeature = CommonAI.GetAiSqlite();
                    if (lstFeature != null && lstFeature.Count > 0)
                    {
                        foreach (var feature in lstFeature)
                        {
                            foreach (var item in lstItem)
                            {
                                if (item.ItemCode == feature.id)
                                {
                                    item.strAiNum = feature.num;
                                    break;
                                }
                            }
                        }
                    }
                    itemMasterBindingSource.DataSource = lstItem;
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByAi(ex.Message);
            }
        }

        /// <summary>
        /// Studies the selected item. Brand types 7, and 9 in top-camera mode, are refused first,
        /// and so is a click made while a study is still marked as running. Every other case goes
        /// to its own engine branch. The branches for types 4, 5, 9 and 3 clear IsStudyStatus
        /// before they return. In the camera branch the flag stays set until a result event handler
        /// clears it, unless the frame capture fails.
        /// </summary>
        private void btnStudy_Click(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.AiBrandType == "7")
            {
                this.txtReturnInfo.Text = "食方算法不支持单独学习模式,请前往边销售边学习!";
                DrasaRiaMessageBox.ShowMsg("食方算法不支持单独学习模式,请前往边销售边学习!");
                return;
            }

            if (SysConfig.GetInstance().SysINIData.AiBrandType == "9" && SysConfig.GetInstance().SysINIData.OpenASAiVedioTopMode == "1") 
            {
                this.txtReturnInfo.Text = "傲视算法开启顶部摄像头模式不支持单独学习,请前往边销售边学习!";
                DrasaRiaMessageBox.ShowMsg("傲视算法开启顶部摄像头模式不支持单独学习,请前往边销售边学习!");
                return;
            }

            // Guards against a second click while the previous result is still pending. The
            // message is shown and nothing else happens.
            if (IsStudyStatus)
            {
                txtReturnInfo.Text = "当前商品学习过程未完成,请稍后...";
                return;
            }

            // Brand type 4 takes two SDK steps. BtnMatching obtains an identify ID for what is on
            // the scale, then StudyModeMark ties that ID to the item code, which is sent as both
            // the PLU code and the barcode with zero prices.
            if (SysConfig.GetInstance().SysINIData.AiBrandType == "4")
            {
                IsStudyStatus = true;
                if (string.IsNullOrEmpty(itemCode))
                {
                    txtReturnInfo.Text = "请选择一个学习的商品!";
                    IsStudyStatus = false;
                    return;
                }
                // Resetting to 0 first is what makes a failed match detectable, because
                // BtnMatching leaves the ID untouched on a null reply, a failed status or an
                // exception.
                identifyID = 0;
                BtnMatching();
                if (identifyID == 0)
                {
                    IsStudyStatus = false;
                    txtReturnInfo.Text = DateTime.Now + "-" + "StudyModeMatching识别失败,请重试!";
                    return;
                }
                AiHttp ai = YoTooAi.GetInstance().YtSDK;

                try
                {
                    var learnRequest = new StudyModeMarkRequest
                    {

                        IdentifyIDList = new List<long>() { identifyID },//学习识别ID列表
                        Plu = new PluInfo { Code = itemCode },//Plu信息

                        PluSaleInfo = new PluSaleInfo() { Sales = PluSaleType.Sales, PriceUnit = PriceUnitType.Price, Price = 0, SalePrice = 0, Amount = 0, BarCode = itemCode }//销售信息
                    };
                    // A null reply, a non-success code and success each clear the busy flag and
                    // report to the text box. Only the failing cases also write to the SDK log.
                    var learnReply = ai.AiClient.StudyModeMark(learnRequest);
                    if (learnReply == null)
                    {
                        IsStudyStatus = false;
                        txtReturnInfo.Text = DateTime.Now + "-" + "StudyModeMark返回空结果";
                        YoTooAi.GetInstance().YtLog.Error("StudyModeMark返回空结果");
                        return;
                    }

                    if (learnReply.Code != ReplyCodeType.Success)
                    {
                        IsStudyStatus = false;
                        txtReturnInfo.Text = DateTime.Now + "-" + learnReply.Msg;
                        YoTooAi.GetInstance().YtLog.Error($"{learnReply.Msg}");
                        return;
                    }

                    if (learnReply.Code == ReplyCodeType.Success)
                    {
                        IsStudyStatus = false;
                        txtReturnInfo.Text = DateTime.Now + "-" + "学习成功";
                        Log.SaveLogByAi("商品'" + itemCode + "'学习成功.");
                        return;
                    }

                }
                catch (Exception e1)
                {
                    // An SDK exception goes to the SDK's fatal log only, so the text box keeps its
                    // previous message.
                    IsStudyStatus = false;
                    YoTooAi.GetInstance().YtLog.Fatal(e1.Message);
                }
                IsStudyStatus = false;
                return;

            }
            

            // Brand type 5 calls StudyProduce only when StudyRegzProduct returns true. The result
            // text arrives later through RefreshAiZLAddByProm, but the busy flag is cleared right
            // after the call.
            if (SysConfig.GetInstance().SysINIData.AiBrandType == "5")
            {
                IsStudyStatus = true;
                if (string.IsNullOrEmpty(itemCode))
                {
                    txtReturnInfo.Text = "请选择一个学习的商品!";
                    IsStudyStatus = false;
                    return;
                }
                else
                {
                    try
                    {
                        if (AiZLCommon.GetInstance().StudyRegzProduct())
                        {
                            AiZLCommon.GetInstance().StudyProduce(itemCode,itemName,true);
                        }
                    }
                    catch (Exception ex)
                    {
                        IsStudyStatus = false;
                        TLog.Log.SaveLogByAi("学习失败:" + ex.Message);
                    }
                }

                IsStudyStatus = false;
                return;
            }

            // Brand type 9 answers at once with a ResultAS. Its msg is shown whether or not the
            // study succeeded, and a null result shows an unknown-error text that names the item.
            if (SysConfig.GetInstance().SysINIData.AiBrandType == "9")
            {
                IsStudyStatus = true;
                if (string.IsNullOrEmpty(itemCode))
                {
                    txtReturnInfo.Text = "请选择一个学习的商品!";
                    IsStudyStatus = false;
                    return;
                }
                else
                {
                    try
                    {
                        DrasaRia.AiManage.CommonFile.ResultAS resAS = DrasaRia.AiManage.CommonFile.ASAiCommon.GetInstance().LearnStudy(itemCode,itemName);
                        if (resAS != null)
                        {
                            txtReturnInfo.Text = resAS.msg;
                        }
                        else
                        {
                            txtReturnInfo.Text = "商品'" + itemName + "'学习失败,未知错误!";
                        }
                    }
                    catch (Exception ex)
                    {
                        IsStudyStatus = false;
                        TLog.Log.SaveLogByAi("学习失败:" + ex.Message);
                    }
                }
                IsStudyStatus = false;
                return;
            }

            //开始学习
            try
            {
                // Path for brand type 3, which calls the native SDK directly, and for the
                // camera-based engines, which are brand type 1 and any type not handled above. An
                // empty itemCode stops it before any work is done.
                IsStudyStatus = true;
                if (string.IsNullOrEmpty(itemCode))
                {
                    txtReturnInfo.Text = "请选择一个学习的商品!";
                    IsStudyStatus = false;
                    return;
                }

                if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                {
                    // Preallocated buffers of 10000 and 512 characters for the native call to fill
                    // with its JSON result and its error text. The request is the item's id and
                    // name serialized as JSON.
                    StringBuilder jsonResult = new StringBuilder(10000);
                    StringBuilder errorMsg = new StringBuilder(512);
                    int result = BLSAiSdk.result_feedback(JsonConvert.SerializeObject(new BLSAiAdd { id=itemCode,name= itemName }), jsonResult, errorMsg);//学习
                    // 0 means success; any other value is logged and shown.
                    if (result == 0)
                    {
                        IsStudyStatus = false;
                        txtReturnInfo.Text = $"{System.DateTime.Now}-商品:'" + itemName + "'学习成功!";
                    }
                    else
                    {
                        IsStudyStatus = false;
                        txtReturnInfo.Text = $"{System.DateTime.Now}-商品:'" + itemName + "'学习失败,错误码:" + result;
                        TLog.Log.SaveLogByAi("学习状态:"+ result + ",错误码:"+ errorMsg.ToString());
                    }
                }
                else
                {
                    // Cleared first so that a missing camera frame leaves it null and the check
                    // below stops the study.
                    imgBytes = null;
                    // A frame is taken only when the shared camera object, its capture and its
                    // current frame all exist. Otherwise no photo is taken and the study ends with
                    // a log entry.
                    if (SysConfig.GetInstance().capVideo != null && SysConfig.GetInstance().capVideo.capture != null && SysConfig.GetInstance().capVideo.frame != null)
                    {
                        // Disposes the bitmaps left from the previous click before new ones are
                        // assigned to oldImg and newImg.
                        ClearBitMap();
                        // The converted frame is both the using variable and oldImg, so it is
                        // disposed when the block ends while oldImg still refers to it until the
                        // next ClearBitMap. Everything needed from it is encoded before then.
                        using (var bitmap = oldImg = BitmapConverter.ToBitmap(SysConfig.GetInstance().capVideo.frame))
                        {
                            // Cropping happens only when a calibrated X is above 0. With aiOneX at
                            // 100 the frame goes through GetOldCoordinateBitmap with all eight
                            // coordinates; with every X at 0, newImg is the uncropped frame
                            // itself.
                            if (aiOneX > 0 || aiTwoX > 0 || aiThreeX > 0 || aiFourX > 0)
                            {
                                newImg = CommonAI.GetOldCoordinateBitmap(oldImg, aiOneX, aiOneY, aiTwoX, aiTwoY, aiThreeX, aiThreeY, aiFourX, aiFourY);
                            }
                            else
                            {
                                newImg = oldImg;
                            }

                            using (MemoryStream ms = new MemoryStream())
                            {
                                // Encodes the frame as JPEG. These bytes are what the engine
                                // receives, what the preview shows and what the upload copy
                                // stores.
                                newImg.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                                imgBytes = ms.ToArray();
                            }
                        }
                    }

                    if (imgBytes == null || imgBytes.Length == 0)
                    {
                        Log.SaveLogByAi("获取照片失败!");
                        IsStudyStatus = false;
                        return;
                    }
                    else
                    {
                        Log.SaveLogByAi("获取照片成功");
                    }

                    // Brand type 1 first runs a recognition with the photo. Only if that returns
                    // true does it show the photo and call CAiAdd, whose result arrives through
                    // CRefreshAiAddByProm.
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                    {
                        var regzbool = CAiCommon.GetInstance().CAiRecognizeStudy(imgBytes, true);
                        if (regzbool)
                        {
                            if (imgBytes != null && imgBytes.Length > 0)
                            {
                                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(imgBytes))
                                {
                                    // Copying into a new Bitmap lets the stream and the decoded
                                    // image be disposed while the preview keeps an independent
                                    // picture.
                                    using (Image img = Image.FromStream(stream))
                                        this.picStudyImg.BackgroundImage = new Bitmap(img);
                                }
                            }
                            CAiCommon.GetInstance().CAiAdd(itemCode, itemName);
                        }

                    }
                    else
                    {
                        // Other camera engines get a timestamped file name and one
                        // AiStudyRecognize call carrying the photo, the three endpoint URLs, the
                        // similarity threshold and the request time. Its outcome comes back
                        // through the AiCommon study, add and confirm events.
                        string fileN = string.Empty;
                        fileN = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        aiFileName = fileN + ".jpg";

                        if (imgBytes != null && imgBytes.Length > 0)
                        {
                            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(imgBytes))
                            {
                                using (Image img = Image.FromStream(stream))
                                    this.picStudyImg.BackgroundImage = new Bitmap(img);
                            }
                        }
                        AiCommon.GetInstance().AiStudyRecognize(imgBytes, aiFileName, itemCode, aiRecognizeUrl, aiAddUrl, aiConfirmUrl, aiSimilarity, aiRequestTime, itemName);
                    }

                    // Writes a copy of the photo only when saving is enabled, the brand type is
                    // not 2, and the item differs from the last one saved. The name is display
                    // name-code-aiFileName. For brand type 1 aiFileName is not set on this path,
                    // so it holds an earlier value or adds nothing.
                    if (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1" && SysConfig.GetInstance().SysINIData.AiBrandType != "2" && itemCode != aiImgItemCode)
                    {
                        // Updated before the write, so if the write throws, the next study of the
                        // same item skips saving.
                        aiImgItemCode = itemCode;
                        //保存照片
                        var curItemName = lblCurItemName.Text.Trim();
                        using (FileStream fileStream = new FileStream(aiImgUploadPath + curItemName + "-" + itemCode + "-" + aiFileName, FileMode.Create))
                        {
                            using (BinaryWriter writer = new BinaryWriter(fileStream))
                            {
                                writer.Write(imgBytes);
                            }
                        }
                    }
                }
            }
            catch (Exception aiex)
            {
                // Brand types 2 and 3 show the raw exception message. The others compare exception
                // messages with the Chinese texts the .NET runtime produces for an illegal path
                // character and for out-of-memory. Those comparisons only match on a
                // Chinese-language runtime; any other message is just logged.
                IsStudyStatus = false;
                if (SysConfig.GetInstance().SysINIData.AiBrandType == "2" || SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                {
                    DrasaRiaMessageBox.ShowMsg(aiex.Message);
                }
                else
                {
                    // An item name with characters that are invalid in file names makes the
                    // upload-copy path fail after the study call has already been made, which is
                    // why the message says the study succeeded but the picture was not saved.
                    if (aiex.Message == "路径中具有非法字符。")
                    {
                        DrasaRiaMessageBox.ShowMsg("商品名称存在特殊符号,学习商品成功,图片保存失败!请检查商品名称.");
                    }
                    else if (aiex.Message == "内存不足。")
                    {
                        // The log text ties this out-of-memory message to calibrated points lying
                        // outside the video frame.
                        TLog.Log.SaveLogByAi("检查秤盘校准是否超出了视频画面:" + aiex.Message);
                    }
                    else
                    {
                        TLog.Log.SaveLogByAi("学习出错:" + aiex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Each lstTopStr entry is expected to be a pair of [value, "name_suffix"]. The method
        /// returns, and caches in topStr, the value of the first pair whose text before the first
        /// '_' equals itemName. For ["0.92", "Apple_3"] and "Apple" it returns "0.92". Other entry
        /// sizes, seconds without '_', a null list or any exception give "".
        /// </summary>
        private string GetTopStr(string itemName)
        {
            try
            {
                if (lstTopStr != null)
                {
                    for (int i = 0; i < lstTopStr.Count; i++)
                    {
                        if (lstTopStr[i].Count == 2)
                        {

                            string strAiFToe = lstTopStr[i][1];
                            if (!string.IsNullOrEmpty(strAiFToe) && strAiFToe.Contains('_'))
                            {
                                var strAiFToeArr = strAiFToe.Split('_');
                                if (strAiFToeArr != null && strAiFToeArr[0] == itemName)
                                {
                                    topStr = lstTopStr[i][0];
                                    return topStr;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Opens the setup dialog on its second page, modally and centered, so this form waits
        /// until it closes.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            Form frm = new FrmSetup(SetupType.SetupSecond);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        /// <summary>
        /// Selects the clicked item for study, correction and deletion, and speaks its name. The
        /// row index is used directly as an index into the bound list, which relies on the grid
        /// showing that list in its own order. The cast needs the DataSource to be a
        /// List&lt;ItemMaster&gt;, which every binding made here is. Header clicks come in with
        /// RowIndex -1 and are ignored.
        /// </summary>
        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var lstItemB = (List<ItemMaster>)itemMasterBindingSource.DataSource;
                if (e.RowIndex >= 0 && lstItemB != null && lstItemB.Count > 0)
                {
                    var itemInfo = lstItemB[e.RowIndex];
                    if (itemInfo != null)
                    {
                        // The selection is stored in two places: itemCode and itemName are what
                        // the buttons send, and the labels are what the operator sees. The delete
                        // confirmation and the upload file name read lblCurItemName.
                        lblCurItemCode.Text = itemInfo.ItemCode;
                        itemCode = itemInfo.ItemCode;
                        itemName = itemInfo.ItemName;
                        lblCurItemName.Text = itemInfo.ItemName;
                        CommonVoice.AiVoice(itemName);
                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
        }

        /// <summary>
        /// Prepares everything the study paths read from configuration: the three image folders,
        /// the endpoint URLs, the similarity threshold, the request time and the crop corners. One
        /// try block covers all of it, so the first failure leaves every later value at its
        /// default.
        /// </summary>
        private void GetAiStartWeight()
        {
            try
            {
                aiImgPath = @"D:\Intel\Img\";
                aiImgBackPath = @"D:\Intel\Img_Back\";
                if (!Directory.Exists(aiImgPath))
                {
                    Directory.CreateDirectory(aiImgPath);
                }
                if (!Directory.Exists(aiImgBackPath))
                {
                    Directory.CreateDirectory(aiImgBackPath);
                }

                aiImgUploadPath = @"D:\Intel\UploadImg\";
                if (!Directory.Exists(aiImgUploadPath))
                {
                    Directory.CreateDirectory(aiImgUploadPath);
                }

                if (SysConfig.GetInstance().SysINIData.AiBrandType != "1" && SysConfig.GetInstance().SysINIData.AiBrandType != "2" && SysConfig.GetInstance().SysINIData.AiBrandType != "3")
                {
                    // The engine version string picks the URL set. If it contains "3.0", the
                    // port-5000 routes are used; otherwise the port-11200 routes with shorter
                    // names.
                    if (Common.Utils.GetAiVar().Contains("3.0"))
                    {
                        this.aiRecognizeUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":5000/recognize";
                        this.aiAddUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":5000/add";
                        this.aiConfirmUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":5000/confirm";
                        this.aiDelLastUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":5000/delLast";
                        this.aiDelUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":5000/del";
                    }
                    else
                    {
                        this.aiRecognizeUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":11200/regz";
                        this.aiAddUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":11200/add";
                        this.aiConfirmUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":11200/cfm";
                        this.aiDelLastUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":11200/delLast";
                        this.aiDelUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":11200/del";
                    }
                }

                // The configured percentage is parsed, divided by 100 and rounded to 2 places.
                // "85" gives 0.85, and "60.5" gives 0.61 or 0.60 depending on how
                // DataParse.GetDecimal rounds.
                this.aiSimilarity = (DataParse.GetDecimal(DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.AiSimilarity) / 100, 2));
                this.aiRequestTime = DataParse.GetInt(CommonAI.AiRequestTime(SysConfig.GetInstance().SysINIData.AiRequestTime));

                GetCoordinate(SysConfig.GetInstance().SysINIData.AiOneCoordinate, SysConfig.GetInstance().SysINIData.AiTwoCoordinate, SysConfig.GetInstance().SysINIData.AiThreeCoordinate, SysConfig.GetInstance().SysINIData.AiFourCoordinate);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each value must be "x,y". A value without a comma throws IndexOutOfRangeException, and a
        /// null one throws NullReferenceException. The caller reads the thresholds first, and its
        /// catch then skips the later points, while points already parsed keep their new values.
        /// </summary>
        private void GetCoordinate(string oneCoordinate, string twoCoordinate, string threeCoordinate, string fourCoordinate)
        {
            // "120,45" gives aiOneX 120 and aiOneY 45. Any part after the second comma is ignored,
            // and the other three points follow the same rule.
            var oneCoordinateArr = oneCoordinate.Split(',');
            aiOneX = DataParse.GetInt(oneCoordinateArr[0]);
            aiOneY = DataParse.GetInt(oneCoordinateArr[1]);

            var twoCoordinateArr = twoCoordinate.Split(',');
            aiTwoX = DataParse.GetInt(twoCoordinateArr[0]);
            aiTwoY = DataParse.GetInt(twoCoordinateArr[1]);

            var threeCoordinateArr = threeCoordinate.Split(',');
            aiThreeX = DataParse.GetInt(threeCoordinateArr[0]);
            aiThreeY = DataParse.GetInt(threeCoordinateArr[1]);

            var fourCoordinateArr = fourCoordinate.Split(',');
            aiFourX = DataParse.GetInt(fourCoordinateArr[0]);
            aiFourY = DataParse.GetInt(fourCoordinateArr[1]);
        }

        /// <summary>
        /// Re-encodes any image as JPEG, whatever its source format, and returns the bytes. It
        /// returns null if anything throws, for example when the image is already disposed.
        /// </summary>
        public static byte[] ImageToBytes(System.Drawing.Image image)
        {
            try
            {
                ImageFormat format = image.RawFormat;
                using (MemoryStream ms = new MemoryStream())
                {
                    image.Save(ms, ImageFormat.Jpeg);
                    // The buffer is sized from the stream length after saving, so it holds the
                    // whole JPEG.
                    byte[] buffer = new byte[ms.Length];
                    //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
                    ms.Seek(0, SeekOrigin.Begin);
                    ms.Read(buffer, 0, buffer.Length);
                    return buffer;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Creates voice files for items that lack them, after the operator confirms with Yes in
        /// the download dialog. Work runs inside FrmWaiting, and a message it reports is logged.
        /// ItemType "1" selects the paged full item list; any other value selects the weighed and
        /// counted items. The local lstItem here is separate from the form's field.
        /// </summary>
        private void btnCreateVoice_Click(object sender, EventArgs e)
        {
            string pathWav = Common.Utils.GetAiItemVoicePath();
            string pathMp3 = Common.Utils.GetAiItemVoiceMp3Path();

            FrmItemVoiceDown frm = new MainForm.FrmItemVoiceDown();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.Yes)
            {
                if (!Directory.Exists(pathMp3))
                {
                    Directory.CreateDirectory(pathMp3);
                }
                if (!Directory.Exists(pathWav))
                {
                    Directory.CreateDirectory(pathWav);
                }
                var voiceType = SysConfig.GetInstance().SysINIData.VoiceType;
                var itemType = SysConfig.GetInstance().SysINIData.ItemType;//商品类型

                // The voice choice from the dialog is passed to every download in the loop.
                string strYSVoice = frm.ysVoice;

                FrmWaiting frmW = new FrmWaiting((obj, args) =>
                {
                    List<ItemMaster> lstItem = null;
                    if (itemType == "1")
                    {
                        lstItem = ItemBLL.getInstance().GetListByIdPages(null, null);
                    }
                    else
                    {
                        lstItem = ItemBLL.getInstance().GetWeightCountItemList(null, null);
                    }
                    if (lstItem != null && lstItem.Count > 0)
                    {
                        foreach (var item in lstItem)
                        {
                            var fileWav = string.Empty;
                            // The item name is cleaned by ToReplaceStr, and that cleaned name is
                            // used for both the mp3 and the wav file names, so the two lookups
                            // agree.
                            string strItemName = Common.Utils.ToReplaceStr(item.ItemName);
                            fileWav = pathWav + "\\" + strItemName + ".wav";
                            // Items that already have a wav are skipped, so running this again
                            // only fills in the missing files.
                            if (!File.Exists(fileWav))
                            {
                                CommonAI.IsAiVoiceDown(strItemName, voiceType, strYSVoice);

                                ConvertMp3ToWav(pathMp3 + "\\" + strItemName + ".mp3", fileWav,item.ItemName);
                            }
                        }
                    }
                }, 5000, "正在生成语音文件,请稍后...");
                frmW.StartPosition = FormStartPosition.CenterScreen;
                frmW.TopMost = true;
                frmW.ShowDialog();
                if (!string.IsNullOrEmpty(frmW.Message))
                {
                    Log.SaveLogByAi(frmW.Message);
                }
            }
        }

        /// <summary>
        /// Decodes the mp3, converts it to PCM and writes a wav. A failure, such as a missing mp3
        /// or a bad file name, is logged with the item name and not rethrown, so the caller's loop
        /// goes on to the next item.
        /// </summary>
        private static void ConvertMp3ToWav(string _inPath_, string _outPath_,string _itemName)
        {
            try
            {
                using (Mp3FileReader mp3 = new Mp3FileReader(_inPath_))
                {
                    using (WaveStream pcm = WaveFormatConversionStream.CreatePcmStream(mp3))
                    {
                        WaveFileWriter.CreateWaveFile(_outPath_, pcm);
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("商品:" + _itemName+",mp3音频文件转wav音频文件有特殊字符转换失败:"+ex.Message);
            }
        }

        /// <summary>
        /// Handles the AiCommon study result. Like the handlers below, it may be raised off the UI
        /// thread, so it posts itself with BeginInvoke when needed, then clears IsStudyStatus and
        /// shows the text with a timestamp.
        /// </summary>
        private void RefreshAiStudyByProm(string str)
        {
            //1.识别返回   2.新增返回  3.确认返回
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    IsStudyStatus = false;
                    txtReturnInfo.Text = DateTime.Now + "-" + str;
                }));
            }
            else
            {

                IsStudyStatus = false;
                txtReturnInfo.Text = DateTime.Now + "-" + str;
            }
        }

        /// <summary>
        /// Handles the AiCommon add result: it clears the busy flag and shows the text. The item
        /// parameters do not change the output.
        /// </summary>
        private void RefreshAiAddByProm(string str, string itemCode, string itemName)
        {
            //1.识别返回   2.新增返回  3.确认返回
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    IsStudyStatus = false;
                    txtReturnInfo.Text = DateTime.Now + "-" + str;
                }));
            }
            else
            {

                IsStudyStatus = false;
                txtReturnInfo.Text = DateTime.Now + "-" + str;
            }
        }

        /// <summary>
        /// Handles the AiCommon confirm result, the same way as the add handler.
        /// </summary>
        private void RefreshAiConfirmByProm(string str, string itemCode, string itemName)
        {
            //1.识别返回   2.新增返回  3.确认返回
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    IsStudyStatus = false;
                    txtReturnInfo.Text = DateTime.Now + "-" + str;
                }));
            }
            else
            {

                IsStudyStatus = false;
                txtReturnInfo.Text = DateTime.Now + "-" + str;
            }
        }

        /// <summary>
        /// Shows the delete-last result but leaves IsStudyStatus alone. btnDelLast_Click follows
        /// the delete-last call with a study click, and that click manages the flag itself.
        /// </summary>
        private void RefreshAiDelLastByProm(string str)
        {
            //1.识别返回   2.新增返回  3.确认返回
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                { 
                    txtReturnInfo.Text = DateTime.Now + "-" + str;
                }));
            }
            else
            { 
                txtReturnInfo.Text = DateTime.Now + "-" + str;
            }
        }

        /// <summary>
        /// Handles brand type 1 study results. The status string is mapped: "1" is success, "101",
        /// "102" and "103" are database, model and license failures, "999" means the barcode must
        /// be digits only, and anything else, or an empty string, is a failure. For "999" and item
        /// code "AB12", the message names AB12. When AI logging is on, the native input, output and
        /// status are logged too.
        /// </summary>
        private void CRefreshAiAddByProm(string str, string strEnter, string strOut, string itemCode, string itemName)
        {
            //1.识别返回   2.新增返回  3.确认返回
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    IsStudyStatus = false;
                    string strJx = string.Empty;
                    if (!string.IsNullOrEmpty(str))
                    {
                        switch (str)
                        {
                            case "103":
                                strJx = "许可读取或验证失败";
                                break;
                            case "102":
                                strJx = "模型加载失败";
                                break;
                            case "101":
                                strJx = "数据库加载失败";
                                break;
                            case "1":
                                strJx = "学习成功!";
                                break;
                            case "999":
                                strJx = "学习失败,商品条码只支持数字,条码为:" + itemCode;
                                break;
                            default:
                                strJx = "学习失败!";
                                break;
                        }
                    }
                    else
                    {
                        strJx = "学习失败!";
                    }
                    txtReturnInfo.Text = DateTime.Now + "-" + strJx;
                    if (SysConfig.GetInstance().IsAiLog)
                    {
                        if (!string.IsNullOrEmpty(strEnter))
                        {
                            Log.SaveLogByAi("C++学习入参:" + strEnter);
                        }
                        if (!string.IsNullOrEmpty(strOut))
                        {
                            Log.SaveLogByAi("C++学习返参:" + strOut);
                        }
                        if (!string.IsNullOrEmpty(str))
                        {
                            Log.SaveLogByAi("C++学习结果:" + str);
                        }

                    }
                }));
            }
            else
            {
                IsStudyStatus = false;
                string strJx = string.Empty;
                if (!string.IsNullOrEmpty(str))
                {
                    switch (str)
                    {
                        case "103":
                            strJx = "许可读取或验证失败";
                            break;
                        case "102":
                            strJx = "模型加载失败";
                            break;
                        case "101":
                            strJx = "数据库加载失败";
                            break;
                        case "1":
                            strJx = "学习成功!";
                            break;
                        case "999":
                            strJx = "学习失败,商品条码只支持数字,条码为:" + itemCode;
                            break;
                        default:
                            strJx = "学习失败!";
                            break;
                    }
                }
                else
                {
                    strJx = "学习失败!";
                }
                txtReturnInfo.Text = DateTime.Now + "-" + strJx;
                if (SysConfig.GetInstance().IsAiLog)
                {
                    if (!string.IsNullOrEmpty(strEnter))
                    {
                        Log.SaveLogByAi("C++学习入参:" + strEnter);
                    }
                    if (!string.IsNullOrEmpty(strOut))
                    {
                        Log.SaveLogByAi("C++学习返参:" + strOut);
                    }
                    if (!string.IsNullOrEmpty(str))
                    {
                        Log.SaveLogByAi("C++学习结果:" + str);
                    }

                }
            }
        }

        /// <summary>
        /// Handles brand type 1 deletion results with the same code mapping as the study handler,
        /// except that "1" means deleted and there is no "999" case. Nothing is logged.
        /// </summary>
        private void CRefreshAiDeleteByProm(string str)
        {
            //1.识别返回   2.新增返回  3.确认返回
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    IsStudyStatus = false;
                    string strJx = string.Empty;
                    if (!string.IsNullOrEmpty(str))
                    {
                        switch (str)
                        {
                            case "103":
                                strJx = "许可读取或验证失败";
                                break;
                            case "102":
                                strJx = "模型加载失败";
                                break;
                            case "101":
                                strJx = "数据库加载失败";
                                break;
                            case "1":
                                strJx = "删除成功!";
                                break;
                            default:
                                strJx = "删除失败!";
                                break;
                        }
                    }
                    else
                    {
                        strJx = "删除失败!";
                    }
                    txtReturnInfo.Text = DateTime.Now + "-" + strJx;
                }));
            }
            else
            {
                IsStudyStatus = false;
                string strJx = string.Empty;
                if (!string.IsNullOrEmpty(str))
                {
                    switch (str)
                    {
                        case "103":
                            strJx = "许可读取或验证失败";
                            break;
                        case "102":
                            strJx = "模型加载失败";
                            break;
                        case "101":
                            strJx = "数据库加载失败";
                            break;
                        case "1":
                            strJx = "删除成功!";
                            break;
                        default:
                            strJx = "删除失败!";
                            break;
                    }
                }
                else
                {
                    strJx = "删除失败!";
                }
                txtReturnInfo.Text = DateTime.Now + "-" + strJx;
            }
        }

        /// <summary>
        /// Treats a status whose first character is "0" as success: "0:ok" succeeds and "1" fails.
        /// A null or empty status throws in Substring before any text is shown.
        /// </summary>
        private void CJRefreshAiAddByProm(string str)
        {
            //1.识别返回   2.新增返回  3.确认返回
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    IsStudyStatus = false;
                    string strJx = string.Empty;
                    if (str.Substring(0, 1) == "0")
                    {
                        strJx = "学习成功!";
                    }
                    else
                    {
                        strJx = "学习失败!";
                    }
                    txtReturnInfo.Text = DateTime.Now + "-" + strJx;
                }));
            }
            else
            {
                IsStudyStatus = false;
                string strJx = string.Empty;
                if (str.Substring(0, 1) == "0")
                {
                    strJx = "学习成功!";
                }
                else
                {
                    strJx = "学习失败!";
                }
                txtReturnInfo.Text = DateTime.Now + "-" + strJx;
            }
        }

        /// <summary>
        /// Shows the delete result text with a timestamp, posting to the UI thread when needed. The
        /// busy flag is not touched.
        /// </summary>
        private void RefreshAiDelByProm(string str)
        {
            //1.识别返回   2.新增返回  3.确认返回
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    txtReturnInfo.Text = DateTime.Now + "-" + str;
                }));
            }
            else
            {
                txtReturnInfo.Text = DateTime.Now + "-" + str;
            }
        }

        /// <summary>
        /// Corrects the last learned sample for the selected item. Brand types 7, 1, 2 and 3 are
        /// refused with a message, and an empty selection is refused before any engine call.
        /// </summary>
        private void btnDelLast_Click(object sender, EventArgs e)
        {

            if (SysConfig.GetInstance().SysINIData.AiBrandType == "7")
            {
                DrasaRiaMessageBox.ShowMsg("食方算法不支持矫正!");
                this.txtReturnInfo.Text = "食方算法不支持矫正!";
                return;
            }
            else if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
            {
                DrasaRiaMessageBox.ShowMsg("'星云_C++'版本不支持矫正功能,算法会自动矫正!");
                return;
            }
            else if (SysConfig.GetInstance().SysINIData.AiBrandType == "2")
            {
                DrasaRiaMessageBox.ShowMsg("'星云_JC'版本不支持矫正功能!");
                return;
            }
            else if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
            {
                DrasaRiaMessageBox.ShowMsg("'佰伦斯'版本不支持矫正功能!");
                return;
            }

            if (string.IsNullOrEmpty(itemCode))
            {
                txtReturnInfo.Text = "请选择一个需要重新矫正的商品!";
                return;
            }

            // Brand type 4 matches what is on the scale, then sends CorrectStudyData pairing the
            // identify ID with the item code.
            if (SysConfig.GetInstance().SysINIData.AiBrandType == "4")
            {
                BtnAiMatching();
                PluInfo pluinfo = new PluInfo { Code = itemCode, Name = "" };

                var requst = new CorrectStudyDataRequest
                {
                    IdentifyID = identifyID,
                    PluList = new List<PluInfo>() { pluinfo }
                };

                var reply = YoTooAi.GetInstance().YtSDK.AiClient.CorrectStudyData(requst);
                if (reply == null)
                {
                    YoTooAi.GetInstance().YtLog.Error("CorrectStudyData返回空结果");
                    txtReturnInfo.Text = DateTime.Now + "-" + "CorrectStudyData返回空结果";
                    return;
                }

                if (reply.Code != ReplyCodeType.Success)
                {
                    YoTooAi.GetInstance().YtLog.Error($"{reply.Msg}");
                    // The SDK's parameter-error message is shown as "items never studied cannot be
                    // corrected"; any other failure message is shown as it is.
                    if (reply.Msg == "参数错误")
                    {
                        txtReturnInfo.Text = DateTime.Now + "-" + "没学过的商品不能矫正!";
                    }
                    else
                    {
                        txtReturnInfo.Text = DateTime.Now + "-" + reply.Msg;
                    }

                    return;
                }

                if (reply.Code == ReplyCodeType.Success)
                {
                    txtReturnInfo.Text = DateTime.Now + "-" + "矫正成功";
                    return;
                }
            }
            else
            {
                // Other brand types remove the last sample through the delete-last URL and then
                // study again at once with a fresh frame, by clicking the study button in code.
                AiCommon.GetInstance().AiDelLast(aiDelLastUrl);
                btnStudy.PerformClick();
            }
        }

        /// <summary>
        /// Deletes every learned sample for the selected item, after a confirmation that cannot be
        /// skipped. Brand type 3 is refused. Types 1, 5 and the generic engine report later through
        /// their events; types 4, 7 and 9 report here.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
            {
                DrasaRiaMessageBox.ShowMsg("'佰伦斯'版本不支持删除商品功能!");
                return;
            }
            if (string.IsNullOrEmpty(itemCode))
            {
                txtReturnInfo.Text = "请选择一个需要删除学习的商品!";
                return;
            }

            if (DrasaRiaMessageBox.ShowConfirmMsg("确认删除商品为'" + lblCurItemName.Text + "'的所有学习记录吗?删除后不可修复!", "删除学习") == DialogResult.Yes)
            {
                if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                {
                    CAiCommon.GetInstance().CAiDelete(itemCode);
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "4")
                {
                    PluInfo pluinfo = new PluInfo { Code = itemCode, Name = "" };

                    var requst = new DeletePluDataRequest
                    {
                        PluList = new List<PluInfo>() { pluinfo }
                    };

                    // A null or failed reply goes only to the SDK log, so the text box keeps its
                    // previous message.
                    var reply = YoTooAi.GetInstance().YtSDK.AiClient.DeletePluData(requst);
                    if (reply == null)
                    {
                        YoTooAi.GetInstance().YtLog.Error("AiMark返回空结果");
                        return;
                    }

                    if (reply.Code != ReplyCodeType.Success)
                    {
                        YoTooAi.GetInstance().YtLog.Error($"{reply.Msg}");
                        return;
                    }

                    if (reply.Code == ReplyCodeType.Success)
                    {
                        txtReturnInfo.Text = DateTime.Now + "-" + "删除成功";
                        return;
                    }
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "5")
                {
                    AiZLCommon.GetInstance().DeleteOneMapping(itemCode,itemName);
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "7")
                {
                    // Runs only when the shared helper exists; without it nothing is deleted and
                    // nothing is shown.
                    if (SysConfig.GetInstance().m_AIHelper != null)
                    {
                        var msg = SysConfig.GetInstance().m_AIHelper.cleanLearnData(itemCode);

                        if (msg == true)
                        {

                            txtReturnInfo.Text = DateTime.Now + "-" + "删除成功";
                        }
                        else
                        {
                            txtReturnInfo.Text = DateTime.Now + "-" + "删除失败";
                        }
                    }
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "9")
                {
                    // A null result and a failed result both show the failure text; with a null
                    // result the reason is empty, because of the ?. operator.
                    DrasaRia.AiManage.CommonFile.ResultAS res = DrasaRia.AiManage.CommonFile.ASAiCommon.GetInstance().DeleteSku(itemCode);

                    if(res != null && res.isSuccess)
                    {
                        txtReturnInfo.Text = "商品'" + itemName + "'删除成功.";
                    }
                    else
                    {
                        txtReturnInfo.Text = "商品'" + itemName + "'删除失败,"+res?.msg;
                    }
                }
                else
                {
                    // Every brand type not listed above uses the generic delete URL, and its
                    // result comes back through RefreshAiDelByProm.
                    AiCommon.GetInstance().AiDel(itemCode, aiDelUrl);
                }
            }
        }

        /// <summary>
        /// 烟台特殊逻辑，只能取到条码进行对接
        /// </summary>
        /// <returns></returns>
        private void BtnMatching()
        {
            // Asks the SDK to match what is on the scale. identifyID is set only when the reply
            // and its status are present and the code is success; every other outcome, including
            // an exception, is logged and leaves the ID as it was.
            try
            {
                var reply = YoTooAi.GetInstance().YtSDK.AiClient.StudyModeMatching();
                if (reply == null || reply.Status == null)
                {
                    YoTooAi.GetInstance().YtLog.Error("StudyModeMatching返回空结果");
                    return;
                }
                if (reply.Status.Code != ReplyCodeType.Success)
                {
                    YoTooAi.GetInstance().YtLog.Error($"识别异常：{reply.Status.Msg}");
                    return;
                }
                identifyID = reply.IdentifyID;
            }
            catch (Exception e)
            {
                YoTooAi.GetInstance().YtLog.Fatal(e.Message);

            }
        }
        /// <summary>
        /// A matching request with fixed values: up to 5 candidates, matched by weight, weight 2
        /// and a stable reading. It follows the same success-only rule as BtnMatching, but has no
        /// try block, so an SDK exception reaches the caller.
        /// </summary>
        private void BtnAiMatching()
        {
            var request = new AiMatchingRequest
            {
                MaxNum = 5,
                MatchType = MatchingType.ByWeight,
                Weight = 2,
                Stable = WeightStatusType.Stable
            };

            var reply = YoTooAi.GetInstance().YtSDK.AiClient.AiMatching(request);
            if (reply == null || reply.Status == null)
            {
                YoTooAi.GetInstance().YtLog.Error("AiMatching返回空结果");
                return;
            }
            if (reply.Status.Code != ReplyCodeType.Success)
            {
                YoTooAi.GetInstance().YtLog.Error($"识别异常：{reply.Status.Msg}");
                return;
            }
            identifyID = reply.IdentifyID;
        }
        /// <summary>
        /// Handles brand type 5 study results: it shows the engine's text, or a generic failure
        /// when the text is empty, and clears the busy flag.
        /// </summary>
        private void RefreshAiZLAddByProm(string str)
        {
            //1.识别返回   2.新增返回  3.确认返回
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    IsStudyStatus = false;
                    string strJx = "";
                    if (!string.IsNullOrEmpty(str))
                    {
                        strJx =str;
                    }
                    else
                    {
                        strJx = "学习失败!";
                    }
                    txtReturnInfo.Text = DateTime.Now + "-" + strJx;
                }));
            }
            else
            {
                IsStudyStatus = false;
                string strJx = "";
                if (!string.IsNullOrEmpty(str))
                {
                    strJx = str;
                }
                else
                {
                    strJx = "学习失败!";
                }
                txtReturnInfo.Text = DateTime.Now + "-" + strJx;
            }
        }

        /// <summary>
        /// Handles brand type 5 deletion results with the same fallback rule as the study handler.
        /// </summary>
        private void RefreshAiZLDeleteByProm(string str)
        {
            //1.识别返回   2.新增返回  3.确认返回
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    IsStudyStatus = false;
                    string strJx = "";
                    if (!string.IsNullOrEmpty(str))
                    {
                        strJx = str;
                    }
                    else
                    {
                        strJx = "删除商品学习记录失败!";
                    }
                    txtReturnInfo.Text = DateTime.Now + "-" + strJx;
                }));
            }
            else
            {
                IsStudyStatus = false;
                string strJx = "";
                if (!string.IsNullOrEmpty(str))
                {
                    strJx = str;
                }
                else
                {
                    strJx = "删除商品学习记录失败!";
                }
                txtReturnInfo.Text = DateTime.Now + "-" + strJx;
            }
        }

        /// <summary>
        /// Cycles the grid through three views, and the button text names the view now shown: all
        /// items, then learned only, then unlearned only, then all again. Each view reloads the
        /// item master list and merges learned counts before filtering, so every click sees current
        /// data. Exceptions are dropped.
        /// </summary>
        private void btnItemAiType_Click(object sender, EventArgs e)
        {
            try
            {
                string strAiType = this.btnItemAiType.Text;
                if (strAiType == "全部商品")
                {
                    this.btnItemAiType.Text = "学习过的商品";
                    //商品主数据
                    lstItem = ItemBLL.getInstance().GetBarcodeMainList(string.Empty);

                    if (lstItem != null && lstItem.Count > 0)
                    {
                        Log.SaveLogByAi("查询数据库商品:" + lstItem.Count + "条");

                        int seq = 1;
                        lstItem.ForEach(p => { p.LineNo = seq++; });
                        lstItem = lstItem.OrderBy(p => p.LineNo).ToList();
                        dgvItem.RowTemplate.Height = 53;

                        List<FeatureMaster> lstFeature = CommonAI.GetAiSqlite();
                        // The learned view is built in feature-store order, not item order, and
                        // then renumbered from 1. A feature id that repeats in the store adds the
                        // item twice. lstItem itself stays the full list, so keyboard searches
                        // cover every item.
                        List<ItemMaster> lstItemNew = new List<ItemMaster>();
                        if (lstFeature != null && lstFeature.Count > 0)
                        {
                            foreach (var feature in lstFeature)
                            {
                                foreach (var item in lstItem)
                                {
                                    if (item.ItemCode == feature.id)
                                    {
                                        item.strAiNum = feature.num;
                                        lstItemNew.Add(item);
                                        break;
                                    }
                                }
                            }
                        }

                        if (lstItemNew != null && lstItemNew.Count > 0)
                        {
                            seq = 1;
                            lstItemNew.ForEach(p => { p.LineNo = seq++; });
                            lstItemNew = lstItemNew.OrderBy(p => p.LineNo).ToList();
                        }
                        itemMasterBindingSource.DataSource = lstItemNew;
                    }
                }
                else if (strAiType == "学习过的商品")
                {
                    this.btnItemAiType.Text = "没有学过的商品";
                    //商品主数据
                    lstItem = ItemBLL.getInstance().GetBarcodeMainList(string.Empty);
                    if (lstItem != null && lstItem.Count > 0)
                    {
                        Log.SaveLogByAi("查询数据库商品:" + lstItem.Count + "条");

                        int seq = 1;
                        lstItem.ForEach(p => { p.LineNo = seq++; });
                        lstItem = lstItem.OrderBy(p => p.LineNo).ToList();
                        dgvItem.RowTemplate.Height = 53;

                        List<FeatureMaster> lstFeature = CommonAI.GetAiSqlite();
                        if (lstFeature != null && lstFeature.Count > 0)
                        {
                            foreach (var feature in lstFeature)
                            {
                                foreach (var item in lstItem)
                                {
                                    if (item.ItemCode == feature.id)
                                    {
                                        item.strAiNum = feature.num;
                                        break;
                                    }
                                }
                            }
                        }

                       
                        if (lstItem != null && lstItem.Count > 0)
                        {
                            // The unlearned view keeps only items with no count after the merge.
                            // It replaces lstItem, so keyboard searches in this view only see
                            // unlearned items.
                            lstItem = lstItem.Where(p => string.IsNullOrEmpty(p.strAiNum)).ToList();
                            seq = 1;
                            lstItem.ForEach(p => { p.LineNo = seq++; });
                            lstItem = lstItem.OrderBy(p => p.LineNo).ToList();
                        }
                        itemMasterBindingSource.DataSource = lstItem;
                    }
                }
                else if (strAiType == "没有学过的商品")
                {
                    this.btnItemAiType.Text = "全部商品";
                    //商品主数据
                    lstItem = ItemBLL.getInstance().GetBarcodeMainList(string.Empty);

                    if (lstItem != null && lstItem.Count > 0)
                    {
                        Log.SaveLogByAi("查询数据库商品:" + lstItem.Count + "条");

                        int seq = 1;
                        lstItem.ForEach(p => { p.LineNo = seq++; });
                        lstItem = lstItem.OrderBy(p => p.LineNo).ToList();
                        dgvItem.RowTemplate.Height = 53;

                        List<FeatureMaster> lstFeature = CommonAI.GetAiSqlite();
                        if (lstFeature != null && lstFeature.Count > 0)
                        {
                            foreach (var feature in lstFeature)
                            {
                                foreach (var item in lstItem)
                                {
                                    if (item.ItemCode == feature.id)
                                    {
                                        item.strAiNum = feature.num;
                                        break;
                                    }
                                }
                            }
                        }
                        
                        // The all-items view keeps the numbering given right after loading and
                        // binds the full merged list.
                        itemMasterBindingSource.DataSource = lstItem;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        /// <param name="actype"></param>
        private void LoadAiPromEvent(string actype)
        {
            // "1" subscribes this form's handlers; any other value unsubscribes them. Brand type 1
            // uses the native study and delete events, type 5 its own pair, and every other type
            // the five AiCommon events. Since the events are static, unsubscribing must use the
            // same brand type as subscribing. For types 0 and 1 the shared camera is opened if it
            // exists but has no capture yet.
            try
            {
                if (actype == "1")
                {
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "0" || SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                    {
                        //视频请求
                        if (SysConfig.GetInstance().capVideo != null && SysConfig.GetInstance().capVideo.capture == null)
                        {
                            SysConfig.GetInstance().capVideo.OpenCv();
                        }
                    }
                    //学习
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                    {
                        CAiCommon.CRefreshAiAddByPromEvent += CRefreshAiAddByProm;
                        CAiCommon.CRefreshAiDeleteByPromEvent += CRefreshAiDeleteByProm;
                    }
                    else if (SysConfig.GetInstance().SysINIData.AiBrandType == "5")
                    {
                        AiZLCommon.RefreshAiZLAddByPromEvent += RefreshAiZLAddByProm;
                        AiZLCommon.RefreshAiZLDeleteByPromEvent += RefreshAiZLDeleteByProm;
                    }
                    else
                    {
                        AiCommon.RefreshAiAddByPromEvent += RefreshAiAddByProm;
                        AiCommon.RefreshAiConfirmByPromEvent += RefreshAiConfirmByProm;
                        AiCommon.RefreshAiStudyByPromEvent += RefreshAiStudyByProm;
                        AiCommon.RefreshAiDelLastByPromEvent += RefreshAiDelLastByProm;
                        AiCommon.RefreshAiDelByPromEvent += RefreshAiDelByProm;
                        
                    }
                }
                else
                {
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                    {
                        CAiCommon.CRefreshAiAddByPromEvent -= CRefreshAiAddByProm;
                        CAiCommon.CRefreshAiDeleteByPromEvent -= CRefreshAiDeleteByProm;
                    }
                    else if (SysConfig.GetInstance().SysINIData.AiBrandType == "5")
                    {
                        AiZLCommon.RefreshAiZLAddByPromEvent -= RefreshAiZLAddByProm;
                        AiZLCommon.RefreshAiZLDeleteByPromEvent -= RefreshAiZLDeleteByProm;
                    }
                    else
                    {
                        AiCommon.RefreshAiAddByPromEvent -= RefreshAiAddByProm;
                        AiCommon.RefreshAiConfirmByPromEvent -= RefreshAiConfirmByProm;
                        AiCommon.RefreshAiStudyByPromEvent -= RefreshAiStudyByProm;
                        AiCommon.RefreshAiDelLastByPromEvent -= RefreshAiDelLastByProm;
                        AiCommon.RefreshAiDelByPromEvent -= RefreshAiDelByProm;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 清除相关图片内存，防止内存溢出
        /// </summary>
        private void ClearBitMap()
        {
            // Disposes both frame bitmaps and drops the JPEG bytes, so each capture starts with no
            // leftover images. Calling Dispose on a bitmap that is already disposed has no effect.
            try
            {
                if (oldImg != null)
                {
                    oldImg.Dispose();
                    oldImg = null;
                }
                if (newImg != null)
                {
                    newImg.Dispose();
                    newImg = null;
                }
                if (imgBytes != null)
                {
                    imgBytes = null;
                }
            }
            catch
            {
            }
        }
    }
}

/*
 * Runs a self-checkout screen. Scanned or picked codes become sale lines in a paged list control,
 * and promotions and totals are recalculated after each change. At checkout, a snapshot of the
 * lines goes to a payment form. Scans arrive from a keyboard hook (BarCode_BarCodeEvent) or as
 * Enter in a tiny text box (showItem); both call ScanSKU, which decodes scale labels or looks up
 * the item, then ScanSKUByBase builds the line, AddNewUCSalesRow merges or appends it and
 * RefreshProm reprices and redraws. Shared fields such as statatus, PayCount, IsFocus and
 * GuideStatus decide which paths run, while timers drive the advert carousel, an idle guide screen
 * and a payment-device heartbeat.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.Properties;
using DrasaRia.MainMenu.UCControl;
using DrasaRia.Report;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using FrmHelper;
using Newtonsoft.Json;
using DrasaRia.Device;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 功能说明：自助收银主页面
    /// </summary>
    public partial class FrmAutoMainOne : DrasaRia.BaseForm
    {
        /// <summary>
        /// 选中的会员
        /// </summary>
        public DrasaRia.CustManage.Entity.CustMaster SelectedCustomer { get; set; }

        /// <summary>
        /// Delegate shaped like the hook's barcode payload; the hook event itself is handled below
        /// by queueing an Action with BeginInvoke.
        /// </summary>
        private delegate void ShowInfoDelegate(DrasaRia.Common.BardCodeHooK.BarCodes barCode);

        /// <summary>
        /// Keyboard-level barcode hook: its BarCodeEvent is wired in the constructor and the hook
        /// is stopped in FrmAutoMainOne_FormClosing, so scans stop reaching the form once it
        /// closes.
        /// </summary>
        private DrasaRia.Common.BardCodeHooK BarCode = new DrasaRia.Common.BardCodeHooK();
        /// <summary>
        /// Last scanned or typed code, already trimmed; showItem empties it after processing, while
        /// the hook handler leaves the last value in place.
        /// </summary>
        private string ItemCode = "";  //条码
        private string salesPayStr = ""; //支付商品
        /// <summary>
        /// Set only when a scanned string is accepted as a payment code; GoCheck_Click hands it to
        /// the payment form as objPayCode, and it is cleared before each payment check, after a
        /// cancelled payment and in CallOrder.
        /// </summary>
        public string PayCode="";  //支付二维码
        /// <summary>
        /// 支付方式
        /// </summary>
        private PaymentMaster CurrentPayment { get; set; }

        /// <summary>
        /// 当前销售支付
        /// </summary>
        private List<SalesPayMaster> lstSalesPay { get; set; }

        /// <summary>
        /// 当前销售表头
        /// </summary>
        private SalesCommonMaster CurrentSalesCommmon { get; set; }

        /// <summary>
        /// 当前销售表身
        /// </summary>
        private List<SalesDetailMaster> lstSalesDetail { get; set; }

        /// <summary>
        /// Reads the shared item list from SysConfig on every access instead of keeping a copy;
        /// ShopDBItem searches it for packing items and for each item's packingFree setting.
        /// </summary>
        public List<ItemMaster> SpulstItems
        {
            get { return SysConfig.GetInstance().G_SpulstItems; }
        }

        /// <summary>
        /// 
        /// </summary>
        public ItemMaster curItem { get; set; }

        /// <summary>
        /// 退货单号
        /// </summary>
        public string ReturnSalesNo { get { return _returnSalesNo; } }

        /// <summary>
        /// 退货单Id
        /// </summary>
        public string ReturnSalesId { get; set; }

        ////退款单叫号器实体
        public CustManage.Entity.ReturnMachinelogo Machinelogo { get; set; }

        /// <summary>
        /// 当前显示背景图片以及Video
        /// </summary>
        public DrasaRia.SysManage.Entity.MainScreenMaster mainobj;

        [System.Runtime.InteropServices.DllImport("winmm.dll")]
        public static extern int mciSendString(string m_strCmd, string m_strReceive, int m_v1, int m_v2);

        /// <summary>
        /// While this equals 1, scanned codes are not added as items on either scan path, though
        /// the payment-code check still runs; pnlCall_Click puts it back to 0.
        /// </summary>
        public int statatus = 0;  //订单交易中状态（开门或者购物袋问题）
        /// <summary>
        /// Set to true around the code-entry and shopping-bag dialogs; while true,
        /// BarCode_BarCodeEvent drops hook scans. The rejection paths in ScanSKU set it back to
        /// false.
        /// </summary>
        public bool IsFocus = false;
        [System.Runtime.InteropServices.DllImport("Kernel32", EntryPoint = "GetShortPathName", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int GetShortPathName(String path, System.Text.StringBuilder shortPath, int shortPathLength);
        private string _returnSalesNo;

        /// <summary>
        /// 当前音量
        /// </summary>
        private int volume; 
        /// <summary>
        /// Number of decimals GetWeightDataEvent rounds a scale reading to; ScanSKUByBase instead
        /// uses the QtyNumber held in the base parameter config.
        /// </summary>
        private int QtyNumber { get; set; }
        public static uint SND_ASYNC = 0x0001; /* play asynchronously */
        public static uint SND_FILENAME = 0x00020000; /* name is file name */
        private FrmInputItemCode frmInputItemCode = null;
        private FrmAutoMainSelectItemKeys FrmInputItemCodes = null;
        private FrmShoppingBagList FrmBuyShoppingBag = null;
        private bool IsOpenDoor = false;                            //是否开门

        /// <summary>
        /// 购物袋是否取消
        /// </summary>
        public int GuideStatus = 0;
        
        /// <summary>
        /// 防止扫码在支付过程中支付二次
        /// </summary>
        public int PayCount= 0;

        /// <summary>
        /// Position in imgList for the advert carousel; timerImgLoop_Tick wraps it to 0 once it
        /// reaches the list count.
        /// </summary>
        int imgIndex = 0;
        /// <summary>
        /// Position in ImgListOne for the idle guide screen; timer3_Tick advances it by one on each
        /// tick while GuideStatus is 1.
        /// </summary>
        int imgIndex1 = 0;
        /// <summary>
        /// Advert images painted into ptnImage; listImgsInDirectory disposes and replaces the whole
        /// list on each reload.
        /// </summary>
        private List<Image> imgList = new List<Image>();
        private List<Image> ImgListOne = new List<Image>();   //补货

        public string strTransId;

        public string promStatus;

        public string storeId;

        public string storeName;
        #region   自动找零胶新界面是修改	20190324
        
        /// <summary>
        /// Default screen colour, the same RGB values the designer gives pnlBackground; the
        /// constructor overwrites all three when the screen settings supply a Color string.
        /// </summary>
        int red = 18, green = 97, blue = 224;
        public string pyfsType;//打包方式
        #endregion
        /// <summary>
        /// Sale id returned by the last successful payment; btnPrint_BtnClick reprints that sale
        /// and does nothing while this is empty.
        /// </summary>
        private string strAmtId = "";   //流水号Id
        #region 称
        /// <summary>
        /// When true, GetWeightDataEvent subtracts _currentSumWeight, the weight stored for the
        /// line being edited, instead of the weight of all weighed lines in the cart.
        /// </summary>
        private bool _changeQty = false;
        private decimal _currentSumWeight = 0.000M;
        #endregion

        /// <summary>
        /// 打包金额
        /// </summary>
        private static decimal dbAmt = 0M;

        /// <summary>
        /// Sets up an empty sale, applies the screen colour and title, wires events the designer
        /// leaves unwired, starts the timers and subscribes to the scale. It reads store info,
        /// screen settings and hardware config from SysConfig, so these must be loaded before the
        /// form is created.
        /// </summary>
        public FrmAutoMainOne()
        {
            InitializeComponent();
            lblCustCode.Visible = false;
            lblCustPhone.Visible = false;
            // A sale header exists from the start; CallOrder later sets objSalesH back to null
            // after each sale or cancellation.
            CurrentSalesCommmon = new SalesCommonMaster();
            CurrentSalesCommmon.objSalesH = new SalesHMaster();
         
            // 插件支付线程下载线程
            Thread thTheard = new Thread(DownLoadPay);
            // Loading the payment plug-in settings in DownLoadPay runs on its own thread so the
            // form can appear meanwhile; IsBackground lets the process exit while that thread
            // still runs.
            thTheard.IsBackground = true;
            thTheard.Start();
            #region  自动找零胶代替方便面自助收银  更改背景颜色 20190324

            mainobj = new DrasaRia.SysManage.Entity.MainScreenMaster();
            mainobj = DrasaRia.SysManage.BLL.MainScreenBLL.GetInstance().GetMainScreenModel();
            // Color is a comma-separated "r,g,b" string read with DataParse.GetInt; for "10,20,30"
            // the background becomes RGB(10,20,30).
            if (mainobj.Color != null)
            {
                string[] strcolor = mainobj.Color.ToString().Split(',');
                red = DataParse.GetInt(strcolor[0]);
                green = DataParse.GetInt(strcolor[1]);
                blue = DataParse.GetInt(strcolor[2]);
                pnlBackground.BackColor = System.Drawing.Color.FromArgb(red, green, blue);
            }
            #endregion
            // Remembered so IsVideo can restore this level after the player was muted; a
            // remembered 0 is replaced by 50 there.
            volume = this.axWindowsMediaPlayer1.settings.volume;
            BarCode.BarCodeEvent += new DrasaRia.Common.BardCodeHooK.BardCodeDeletegate(BarCode_BarCodeEvent);
            // The clear-cart picture, the top code-entry panel and its label, the pay panel and
            // the member picture get their click handlers here rather than in the designer.
            this.pnlCall.Click += new EventHandler(pnlCall_Click);
            this.pnlSelect.Click += new EventHandler(pnlInput_Click);
            this.lblSelect.Click += new EventHandler(pnlInput_Click);
            this.palPayAmt.Click += new EventHandler(GoCheck_Click);
            this.picCustLogin.Click += new EventHandler(CustLogin_Click);
            // The list control raises RefreshProm when its own lines change, so promotions, totals
            // and member info are recomputed from that side as well.
            this.ucAutoNewItemList1.RefreshProm += new UCAutoNewItemList.RefreshByProm(RefreshProm);
            #region 自动找零胶代替方便面自助收银更换控件事件 修改40寸手机光标自动消失问题 20190324
            ucAutoNewItemList1.FocusItemCode += FocusItemCode;
            #endregion
            timer2.Interval = 1000;
            timer2.Start();
            string storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            storeId = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            this.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            // The title keeps at most 10 characters of the store name: a 12-character name is cut
            // to its first 10, then shown as "<name>-<POS id>".
            if (storeName.Length >= 10)
            {
                storeName = storeName.Substring(0, 10);
            }
            lblVersion.Text = string.Format("{0}-{1}", storeName, SysConfig.POSId);
            // Guide timer: every 30 seconds timer3_Tick checks whether the cart is empty and, if
            // so, switches to or cycles the idle guide images.
            timer3.Interval = 30 * 1000;
            timer3.Start();
            // Hands the configured rounding type to the list control before any line is added; the
            // designer leaves it null.
            ucAutoNewItemList1.AmountRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            //初始化微信刷脸
            DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI.WXFacePayCommonBLL.InitWXPayFace();
            WeightUtil.GetInstance().HardConfig = SysConfig.GetInstance().G_hardwareConfig;
            // WeightUtil is shared, so this form's handler is removed before it is added again and
            // is not subscribed twice; the reading thread is stopped and then restarted with the
            // current hardware config.
            WeightUtil.GetInstance().TakeWeight -= TakeWeight;
            WeightUtil.GetInstance().StopReadWeightDataThread();
            WeightUtil.GetInstance().TakeWeight += TakeWeight;
            WeightUtil.GetInstance().GetWeightData(SysConfig.GetInstance().G_hardwareConfig);
        }

        /// <summary>
        /// 电子秤重量数据回调
        /// </summary>
        private void TakeWeight(string weight, string dValue)
        {
            // Empty readings are ignored; dValue is not read here.
            if (!string.IsNullOrEmpty(weight))
            {
                try
                {
                    // The scale callback can arrive off the UI thread, so the list update is
                    // marshalled with Invoke; any failure there, such as a form handle that no
                    // longer exists, is swallowed.
                    this.Invoke(new Action(() =>
                    {
                        List<string> lstWeight = CommonFormSet.GetInstance().LstWeight;
                        // Keeps a sliding window of recent readings: with 4 stored, the oldest is
                        // removed and the new one appended, so additions made here keep the list
                        // at 4.
                        if (lstWeight.Count > 3)
                        {
                            lstWeight.RemoveAt(0);
                        }
                        lstWeight.Add(weight);
                    }));
                }
                catch
                { }
            }
        }

        #region 自动找零胶代替方便面自助收银更换控件事件 修改40寸手机光标自动消失问题 20190324
        /// <summary>
        /// Raised by the list control; returns focus to the hidden code box so scanner keystrokes
        /// typed into the form land in txtItemCode and reach showItem on Enter.
        /// </summary>
        private void FocusItemCode(object sender, EventArgs e)
        {
            txtItemCode.Focus();
        }
        #endregion
        /// <summary>
        /// 重新刷新计算促销
        /// </summary>
        /// <param name="calcAgin"></param>
        private void RefreshProm(bool calcAgin)
        {
            // Order matters: promotions first change line prices and may append lines, then
            // ReturnBindTTLSales redraws the page, totals and member info from the updated list.
            RefreshByProm(calcAgin);
            ReturnBindTTLSales();
            txtItemCode.Focus();
        }

        /// <summary>
        /// 促销计算
        /// </summary>
        /// <param name="calcAgain">重新计算</param>
        private void RefreshByProm(bool calcAgain)
        {
            // Promotions valid for the current member, or for no member when none is logged in,
            // excluding the NoSale type; each step below filters this list by promotion type.
            List<PromHMaster> lstProms = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.NoSale);
            // With calcAgain, line prices are first reset for the current member, so logging in or
            // out reprices lines before promotions run.
            if (calcAgain)
            {
                CommonSales.RefreshCustPrice(this.ucAutoNewItemList1.SalesItemList, SelectedCustomer);
            }
            List<SalesDetailMaster> ResultSales = null;
            // Promotions apply only in sales mode with SalesStatus Sales; returns and wholesale
            // skip all three steps.
            if (BaseForm.SalesMode && this.SalesStatus == Common.SalesStatusEnum.Sales)
            {
                List<PromHMaster> lstSpuPromProm = CommonSales.GetLstPromByCondition(lstProms, PromTypeEnum.Spu);     //Spu促销
                if (lstSpuPromProm != null && lstSpuPromProm.Count > 0)
                { 
                    // The SPU step may hand back extra lines in ResultSales; the code below merges
                    // them into the list or appends them.
                    CommonSales.RefreshSingleSkuProm(SelectedCustomer, this.ucAutoNewItemList1.SalesItemList, lstSpuPromProm, ref ResultSales);
                    if (ResultSales != null && ResultSales.Count > 0)
                    {
                        if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.MergeAll)
                        {
                            // Groups the extra lines by item code and price; Distinct compares the
                            // anonymous objects by value. Example: two result lines of code A at
                            // 5.00 with quantities 1 and 2 form one group of 3, which is added to
                            // an existing A at 5.00 or appended as a single cloned line.
                            var lstResult = ResultSales.Select(p => new { p.ItemCode, p.SalesPrice }).ToList().Distinct().ToList();

                            lstResult.ForEach(item =>
                            {
                                var lstSalesResult = ResultSales.FindAll(bSale => bSale.ItemCode.Equals(item.ItemCode) && bSale.SalesPrice.Equals(item.SalesPrice));
                                var sumSalesQty = lstSalesResult.Sum(sale => sale.SalesQty);
                                var existSale = this.ucAutoNewItemList1.SalesItemList.Find(bSale => bSale.ItemCode.Equals(item.ItemCode) && bSale.SalesPrice.Equals(item.SalesPrice));
                                if (existSale != null)
                                {
                                    existSale.SalesQty = existSale.SalesQty + sumSalesQty;
                                    if (existSale.SalesPromList != null && existSale.SalesPromList.Count > 0)
                                    {
                                        // The first promotion record on the row keeps salesQty and
                                        // itemQty equal to the merged row quantity.
                                        existSale.SalesPromList[0].salesQty = existSale.SalesPromList[0].itemQty = existSale.SalesQty;
                                    }
                                }
                                else
                                {
                                    // A deep clone so the new row shares no objects with the
                                    // promotion result; its LineNo follows the current last line.
                                    SalesDetailMaster objSale = Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(lstSalesResult[0]);
                                    objSale.LineNo = this.ucAutoNewItemList1.SalesItemList.Count + 1;
                                    objSale.SalesQty = sumSalesQty;
                                    if (objSale.SalesPromList != null && objSale.SalesPromList.Count > 0)
                                    {
                                        objSale.SalesPromList[0].salesQty = objSale.SalesPromList[0].itemQty = objSale.SalesQty;
                                    }
                                    AddNewUCSalesRow(objSale, true);                                    
                                }
                            });                           
                        }
                        else
                        {
                            // Without MergeAll each extra line is appended in turn, each taking
                            // the next LineNo.
                            ResultSales.ForEach(p =>
                            {
                                p.LineNo = this.ucAutoNewItemList1.SalesItemList.Count + 1;
                                AddNewUCSalesRow(p, true);
                            });
                        }
                    }
                }
                // 2、变价出商品事件
                CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, this.ucAutoNewItemList1.SalesItemList, CommonSales.GetLstPromByCondition(lstProms, PromTypeEnum.AmtDiscount), null);
                // ResultSales is the out list of the next step as well, so it is reset first.
                ResultSales = null;
                // 3、第3TIJI买免单
                List<PromHMaster> lstTDPProms = CommonSales.GetLstPromByCondition(lstProms, PromTypeEnum.TD);
                if (lstTDPProms != null && lstTDPProms.Count > 0)
                {
                    CommonSales.RefreshShopByTdProm(SelectedCustomer, this.ucAutoNewItemList1.SalesItemList, lstTDPProms, ref ResultSales);
                    if (ResultSales != null && ResultSales.Count > 0)
                    {
                        ResultSales.ForEach(p =>
                        {
                            p.LineNo = this.ucAutoNewItemList1.SalesItemList.Count + 1;
                            AddNewUCSalesRow(p, true);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// 返回计算
        /// </summary>
        public void ReturnBindTTLSales()
        {
            // Three cases on entry: lines exist but none are shown, so BtnUpClick draws the last
            // page; there are no lines and none shown, so CallOrder resets the sale; otherwise the
            // shown rows, totals and member info are refreshed.
            if (this.ucAutoNewItemList1.SalesItemList.Count != 0 && this.ucAutoNewItemList1.Controls.Count == 0)
            {
                this.BtnUpClick(null, null);
            }
            else if (this.ucAutoNewItemList1.SalesItemList.Count == 0 && this.ucAutoNewItemList1.Controls.Count == 0)
            {
                CallOrder();
            }
            else
            {
                this.RefreshSalesUCData();
                this.BindTTLSales();

                this.ShowCustInfo();
            }

            if (this.ucAutoNewItemList1.Controls.Count == 0)
            {
                this.BtnUpClick(null, null);
                // Keeps CurrentUCAndroidSalesRow in step with the list control's current row;
                // BtnDownClick and the merge rules in AddNewUCSalesRow read it.
                CurrentUCAndroidSalesRow = this.ucAutoNewItemList1.CurrentUCSales;
            }
            else if (this.ucAutoNewItemList1.SalesItemList.Count != 0 && this.ucAutoNewItemList1.Controls.Count > 0)
            {
                UCAutoNewItem ucItem = (UCAutoNewItem)this.ucAutoNewItemList1.Controls[this.ucAutoNewItemList1.Controls.Count - 1];
                if (ucItem != null && ucItem.salesItem != null)
                {
                    int nMax = ucItem.salesItem.LineNo;
                    int pageSize = this.GetPageSize();
                    if (nMax == pageSize)
                        this.BtnUpClick(null, null);
                    else
                    {
                        List<SalesDetailMaster> lstSales = this.ucAutoNewItemList1.SalesItemList;
                        if (lstSales != null && lstSales.Count > 0)
                        {
                            // A full page gets no extra row.
                            if (pageSize == this.ucAutoNewItemList1.Controls.Count)
                            {
                                return;
                            }
                            SalesDetailMaster objSale = lstSales.Find(p => p.LineNo == (nMax + 1));
                            if (objSale != null)
                                this.AddUCSalesRow(objSale, false);
                        }
                    }
                }
            }
            // Labels and member info are refreshed once more after the paging changes above.
            this.RefreshSalesUCData();
            this.BindTTLSales();

            this.ShowCustInfo();
        }

        /// <summary>
        /// 显示会员
        /// </summary>
        private void ShowCustInfo()
        {
            // With a member, both labels show code, name and mobile and the logged-in picture is
            // loaded; without one, the labels are hidden and the not-logged-in picture is loaded.
            // If Utils.GetFilePath returns an empty path the picture is left unchanged. Each call
            // reads the image file again.
            if (this.SelectedCustomer != null)
            {
                lblCustCode.Visible = true;
                lblCustPhone.Visible = true;
                lblCustCode.Text = "会员: " + this.SelectedCustomer.custCode + "(" + this.SelectedCustomer.custName + ")";
                lblCustPhone.Text = "电话：" + this.SelectedCustomer.custMobile;
                //加载登录图片
                string strFilepath = Utils.GetFilePath("icon/salespic/cust_login.png");
                if (!string.IsNullOrEmpty(strFilepath))
                {
                    picCustLogin.BackgroundImageLayout = ImageLayout.Stretch;
                    picCustLogin.BackgroundImage = Image.FromFile(strFilepath);
                }
            }
            else
            {
                lblCustCode.Visible = false;
                lblCustPhone.Visible = false;
                //加载登录图片
                string strFilepath = Utils.GetFilePath("icon/salespic/cust_nologin.png");
                if (!string.IsNullOrEmpty(strFilepath))
                {
                    picCustLogin.BackgroundImageLayout = ImageLayout.Stretch;
                    picCustLogin.BackgroundImage = Image.FromFile(strFilepath);
                }
            }
        }

        private void BarCode_BarCodeEvent(DrasaRia.Common.BardCodeHooK.BarCodes barCode)
        {
            // Every hook scan is logged with the hook's validity flag before any filtering.
            Log.SaveLogByBusiness(string.Format("自助收银扫码商品条码{0},{1}",barCode.BarCode,barCode.IsValid));
            if (!string.IsNullOrEmpty(barCode.BarCode))
            {
                try
                {
                    // BeginInvoke queues the work on the UI thread without blocking the hook;
                    // exceptions while queueing are swallowed.
                    this.BeginInvoke(new Action(() =>
                    {
                        // IsFocus is true while the code entry dialog is open and while an input
                        // dialog's result is being handled, so keyboard-hook scans are ignored then.
                        // Scans the hook marks invalid are ignored too.
                        if (barCode.IsValid&&!IsFocus)
                        {
                            ItemCode=barCode.BarCode.Trim();

                            // With IsRAYKT set, hook scans are logged but otherwise ignored.
                            if (!SysConfig.GetInstance().IsRAYKT)
                            {
                                // The code is first tried as an item, then as a payment code.
                                // ScanSKU shows no error for unknown codes of 16 or more
                                // characters, so a long payment code can go on to the check below
                                // without a "not found" message.
                                if (statatus != 1)
                                {
                                    ScanSKU(ItemCode);
                                }
                                PayCode = string.Empty;

                                // 扫码判断支付码开始
                                if (ItemCode.Length >= 18 && PayCount == 0)
                                {
                                    //判断是不是重量码  如果是重量码不支付
                                    if (string.Compare(ItemCode.Substring(0, 2), SysConfig.ElecPrefixItem, true) != 0)
                                    {
                                        // Here a payment code is at least 18 characters, does not
                                        // start with the scale prefix and parses as a decimal
                                        // above 0. PayCount stays 1 during GoCheck_Click, so a
                                        // second scan while the payment form is open is not taken
                                        // as another payment. Unlike showItem, no IsPaymentcode
                                        // prefix check is made.
                                        if (DataParse.GetDecimal(ItemCode)>0)
                                        {
                                            /**扫码直接调用支付*/
                                            PayCode = ItemCode;  //支付码
                                            PayCount = 1;   //防止扫码在支付过程中支付二次
                                            GoCheck_Click(null, null);
                                            PayCount = 0;
                                        }                                                                          
                                    }
                                }
                            }
                        }
                    }));     
                }
                catch
                {}
            }
        }
        #region 扫码
        /// <summary>
        /// 扫码出商品
        /// </summary>
        /// <param name="strItem"></param>
        private void ScanSKU(string strItem)
        {
            // Flag for the 18-character limited codes starting with "88" handled further down.
            var limitItemCode = SysConfig.GetInstance().G_BaseParamConfig.LimitItemCodeFlag; //限制商品条码输入标识
            if (!string.IsNullOrEmpty(strItem))
            {
                ItemMaster item = null;
                // Scale-label rules: characters 0-1 are the prefix, 2-6 the item code, followed by
                // 5-digit amount and/or weight fields; the final character is not read. Example
                // for this amount-only rule with a LinkElecJEPlace divisor of 100: amount digits
                // "01250" give 12.50.
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 && strItem.Length == 13 &&
                    string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
                {
                    var strPrefix = strItem.Substring(0, 2); //前缀
                    var strItemCode = strItem.Substring(2, 5); //商品编码
                    var strAmt = strItem.Substring(7, 5); //商品金额
                    item = ItemBLL.getInstance().GetModelByItem(strItemCode);
                    int itemAmt = 0;
                    // A non-numeric field plays the failure voice, shows a message and clears
                    // IsFocus before returning, the same pattern every rejection in this method
                    // follows.
                    if (!int.TryParse(strAmt, out itemAmt))
                    {
                        PlayVoice(false);
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", strAmt), "商品");
                        IsFocus = false;
                        return;
                    }

                    if (item == null)
                    {
                        PlayVoice(false);
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                        IsFocus = false;
                        return;
                    }

                    PlayVoice(true);
                    // Amount-only label: weight is passed as null and CalcScanSKUByElecBar works
                    // out the rest of the line.
                    ScanSKUByBase(item, true, itemAmt / (decimal)SysConfig.LinkElecJEPlace, null);
                    return;
                }
                // Weight-only rule: characters 7-11 hold the weight. Items whose MeasureFlag is
                // "S" get the raw integer as quantity; others get it divided by LinkElecZLPlace,
                // so "00750" with a divisor of 1000 gives 0.75.
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0 && strItem.Length == 13 &&
                    string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
                {
                    var strPrefix = strItem.Substring(0, 2); //前缀
                    var strItemCode = strItem.Substring(2, 5); //商品编码
                    var strWeight = strItem.Substring(7, 5); //商品重量
                    item = ItemBLL.getInstance().GetModelByItem(strItemCode);
                    int itemWeight = 0;
                    if (!int.TryParse(strWeight, out itemWeight))
                    {
                        PlayVoice(false);
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", strWeight), "商品");
                        IsFocus = false;
                        return;
                    }

                    if (item == null)
                    {
                        PlayVoice(false);
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                        IsFocus = false;
                        return;
                    }
                    if (string.Compare(item.MeasureFlag, "S", true) == 0)
                    {
                        PlayVoice(true);
                        ScanSKUByBase(item, true, null, itemWeight);
                    }
                    else
                    {
                        PlayVoice(true);
                        ScanSKUByBase(item, true, null, itemWeight / (decimal)SysConfig.LinkElecZLPlace);
                    }
                    return;
                }
                // 18-character rule carrying both weight (characters 7-11) and amount (12-16),
                // each scaled as in the two rules above.
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0 && strItem.Length == 18 &&
                    string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
                {
                    var strPrefix = strItem.Substring(0, 2); //前缀
                    var strItemCode = strItem.Substring(2, 5); //商品编码
                    var strWeight = strItem.Substring(7, 5); //商品重量
                    var strAmt = strItem.Substring(12, 5); //商品金额
                    item = ItemBLL.getInstance().GetModelByItem(strItemCode);
                    int itemWeight = 0;
                    if (!int.TryParse(strWeight, out itemWeight))
                    {
                        PlayVoice(false);
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", strWeight), "商品");
                        IsFocus = false;
                        return;
                    }
                    int itemAmt = 0;
                    if (!int.TryParse(strAmt, out itemAmt))
                    {
                        PlayVoice(false);
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", strAmt), "商品");
                        IsFocus = false;
                        return;
                    }

                    if (item == null)
                    {
                        PlayVoice(false);
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                        IsFocus = false;
                        return;
                    }
                    if (string.Compare(item.MeasureFlag, "S", true) == 0)
                    {
                        PlayVoice(true);
                        ScanSKUByBase(item, true, itemAmt/(decimal)SysConfig.LinkElecJEPlace, itemWeight);
                    }
                    else
                    {
                        PlayVoice(true);
                        ScanSKUByBase(item, true, itemAmt/(decimal)SysConfig.LinkElecJEPlace, itemWeight/(decimal)SysConfig.LinkElecZLPlace);
                    }
            
                    return;
                }
                //校验是否启用了商品条码单个限制输入且长度=18
                if (limitItemCode && strItem.StartsWith("88") && strItem.Length == 18)
                {
                    //查询限制销售结果
                    var resultSalesResult = CommonSales.GetLimitItemBySales(strItem, txtItemCode);
                    // Limited codes are resolved by CommonSales; a null result means nothing is
                    // added. Otherwise the line is appended with the next LineNo and promotions
                    // are recalculated.
                    if (resultSalesResult == null) return;
                    if (this.ucAutoNewItemList1.SalesItemList != null)
                        resultSalesResult.LineNo = this.ucAutoNewItemList1.SalesItemList.Count + 1;
                    else
                        resultSalesResult.LineNo = 1;
                    this.AddUCSalesRow(resultSalesResult, true);
                    RefreshProm(true);
                    return;
                }
                // Ordinary lookup: statuses "1", "4" and "2" and items with IsSys 1 are refused
                // with a message; any other item found goes on to ScanSKU(item).
                item = ItemBLL.getInstance().GetModelByItem(strItem);
                if (item != null && item.Status == "1")   //无效暂停销售商品
                {
                    PlayVoice(false);
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", item.ItemCode, item.ItemName), "商品");
                    IsFocus = false;
                    return;
                }
                else if (item != null && item.Status == "4")  //已经淘汰
                {
                    PlayVoice(false);
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已淘汰.", item.ItemCode, item.ItemName), "商品");
                    IsFocus = false;
                    return;
                }else if (item != null && item.Status == "2")//已经估清             20180830
                {
                    PlayVoice(false);
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已估清.", item.ItemCode, item.ItemName), "商品");
                    IsFocus = false;
                    return;
                }
                if (item != null && item.IsSys == 1)
                {
                    PlayVoice(false);
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]不允许增加.", item.ItemCode, item.ItemName), "商品");
                    IsFocus = false;
                    return;
                }
                ///2018-10-28 自动贩卖机银联智惠支付二维码误判为商品的问题处理
                if (item != null)
                {
                    PlayVoice(true);
                    ScanSKU(item);
                }
                else
                {
                    // Unknown codes of 16 or more characters get no message, since both callers
                    // may then treat them as payment codes.
                    if (strItem.Length < 16)
                    {
                        ///2018-10-28 调整当银商无法获取数据时，提示样式
                        IsFocus = false;
                        PlayVoice(false);
                        DrasaRiaMessageBox.ShowMsg(string.Format("未搜索到该商品[{0}].", strItem), "商品");

                    }
                }
            }
        }
        /// <summary>
        /// 扫码出商品
        /// </summary>
        /// <param name="obj"></param>
        private void ScanSKU(ItemMaster obj)
           {
            //点击的方式扫入商品为普通模式
            ScanSKUByBase(obj, false, 0, 0);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="elecBar"></param>
        /// <param name="ttlAmt"></param>
        /// <param name="ttlQty"></param>
        private void ScanSKUByBase(ItemMaster obj, bool elecBar, decimal? ttlAmt, decimal? ttlQty)
        {
            ///防磁开门                      20181016
            CommonSales.OpenDemagnetizing();

            // When negative stock is not allowed, the cart quantity for this code plus 1 is
            // checked first, so with 2 already in the cart 3 is checked. Weighed items check 0
            // here and are checked again after weighing with the real weight.
            if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
            {
                //商品销售数量存储过程扣减
                string strError = "";
                var countQty = 0M;
                if (obj.FlagType != MeasureFlagType.Weigh)
                {
                    var salesItemLists = this.ucAutoNewItemList1.SalesItemList;
                    if (salesItemLists != null && salesItemLists.Count > 0)
                    {
                        var countSalesItems = salesItemLists.FindAll(p => string.Compare(p.ItemCode, obj.ItemCode, true) == 0);
                        if (countSalesItems != null && countSalesItems.Count > 0)
                        {
                            countQty = salesItemLists.FindAll(p => string.Compare(p.ItemCode, obj.ItemCode, true) == 0).Sum(p => p.SalesQty) + 1;
                        }
                        else
                        {
                            countQty = 1;
                        }
                    }
                    else
                    {
                        countQty = 1;
                    }
                }

                // A false result stops the scan; the error text is shown when one is returned.
                if (!CommonSales.CompareQty(countQty, obj.Id, obj.ItemType, obj.ItemCode, obj.IsDiscount, ref strError))
                {
                    if (!string.IsNullOrEmpty(strError)) DrasaRiaMessageBox.ShowMsg(strError);
                    return;
                }
            }
            SalesDetailMaster objDetail = new SalesDetailMaster();
            objDetail.IsStock = obj.IsStock;
            objDetail.ItemCode = obj.ItemCode;
            objDetail.ItemName = obj.ItemName;
            if (SysConfig.GetInstance().TradeType == Common.TradeTypeEnum.Clothes)
            {
                objDetail.ItemName = obj.ItemNameColorSize; //服饰行业
            }
            objDetail.ItemId = obj.Id;
            objDetail.OrgItemName = objDetail.ItemName;
            objDetail.PrimalRetailPrice = obj.RetailPrice;
            objDetail.minPgItemId = obj.Id;
            objDetail.minPgItemCode = obj.ItemCode;
            objDetail.minPgItemName = obj.ItemName;
            // Base price from CommonSales.GetPriceCustom, copied to the retail, sales and shop
            // prices before any override below.
            var priceCustom = CommonSales.GetPriceCustom(obj);
            objDetail.RetailPrice = priceCustom;
            objDetail.OrgRetailPrice = objDetail.RetailPrice;
            objDetail.SalesPrice = objDetail.RetailPrice;
            objDetail.ShopSalesPrice = objDetail.RetailPrice;
            objDetail.CostPrice = obj.PurchasePrice;
            objDetail.PurchasePrice = obj.PurchasePrice;
            // Each VIP price level falls back to the retail price when the item has 0 for that
            // level.
            objDetail.VIPPrice = obj.VipPrice1 == 0 ? objDetail.RetailPrice : obj.VipPrice1;
            objDetail.VIPPrice2 = obj.VipPrice2 == 0 ? objDetail.RetailPrice : obj.VipPrice2;
            objDetail.VIPPrice3 = obj.VipPrice3 == 0 ? objDetail.RetailPrice : obj.VipPrice3;
            objDetail.VIPPrice4 = obj.VipPrice4 == 0 ? objDetail.RetailPrice : obj.VipPrice4;
            objDetail.VIPPrice5 = obj.VipPrice5 == 0 ? objDetail.RetailPrice : obj.VipPrice5;
            objDetail.grossWeight = obj.grossWeight ?? 0m;
            // Wholesale mode sells at the first wholesale price and keeps the item's retail price
            // as OrgRetailPrice.
            if (this.SalesStatus == Common.SalesStatusEnum.Wholesale)
            {
                objDetail.OrgRetailPrice = obj.RetailPrice;
                objDetail.RetailPrice = obj.WholePrice1;
                objDetail.SalesPrice = obj.WholePrice1;
                objDetail.WholePrice1 = obj.WholePrice1;
                objDetail.ShopSalesPrice = obj.WholePrice1;
                objDetail.WholePrice2 = obj.WholePrice2 ?? 0;
                objDetail.WholePrice3 = obj.WholePrice3 ?? 0;
                objDetail.WholePrice4 = obj.WholePrice4 ?? 0;
                objDetail.WholePrice5 = obj.WholePrice5 ?? 0;
            }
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
            objDetail.PointValue = obj.PointValue;
            objDetail.IsSys = obj.IsSys;
            objDetail.CategoryName = obj.CateName;
            objDetail.cateCode = obj.CateCode;
            objDetail.CategoryCode = obj.CateCode;
            objDetail.BrandName = obj.BrandName;
            objDetail.VendorId = obj.VendorId;
            objDetail.VendorName = obj.VendorName;
            objDetail.Specificateion = obj.Specification;
            objDetail.Define1 = obj.Define1;
            objDetail.Define2 = obj.Define2;
            objDetail.SelfNum = obj.SelfNum; //商品自编码
            objDetail.SourceGoodsId = obj.SourceGoodsId;
            objDetail.IsInventory = obj.IsInventory;
            
            if (SysConfig.GetInstance().G_BaseParamConfig != null)
            {
                objDetail.QtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
            }

            if (!string.IsNullOrEmpty(obj.shoppeId))  //网店信息
            {
                objDetail.shoppeId = obj.shoppeId;
                objDetail.shoppeNo = obj.shoppeNo;
                objDetail.shoppeName = obj.shoppeName;
                objDetail.lyRate = obj.lyRate;
                objDetail.OrglyRate = obj.lyRate;
            }

            // Five item fields are packed into one comma-separated text in a fixed order.
            objDetail.PrintRemark1 = String.Format("{0},{1},{2},{3},{4}", obj.ProductionDate, obj.InternalCode, obj.PlaceOrigin, obj.ValidityDays, obj.SpuCode);

            objDetail.SingleRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;       //单品取整
            objDetail.RoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;              //四舍五入
            objDetail.LabelRoundType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;    //标签取整
            //电子条码扫入
            if (elecBar)
            {
                // Scale-label lines take quantity and amount from CalcScanSKUByElecBar and skip
                // the quantity defaults and dialogs below.
                objDetail.ElecBar = true;
                CommonSales.CalcScanSKUByElecBar(obj, objDetail, ttlAmt, ttlQty, this.SelectedCustomer);
            }

            if (!elecBar)
            {
                // An item SalesQty of 0 means a quantity of 1.
                var salesQty = obj.SalesQty == 0 ? 1 : obj.SalesQty;
                objDetail.SalesQty = salesQty;
            }
            objDetail.UnitName = obj.UnitName;  //商品计量单位
            objDetail.SellingPrice = objDetail.SalesPrice;  //原销售价
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;
            // For other lines, weighed items open the weighing dialog, the price-or-quantity entry
            // types open FrmUnPriceQuantity unless PriceIsZero, and the rest take the item's
            // default quantity. Cancelling either dialog drops the scan.
            if (!elecBar && !objDetail.FreeGoods)
            {
                // When returnCancel is set, the quantity is the absolute ttlQty, or 1 when that is
                // zero; ScanSKU(item) passes 0, so that path gives 1.
                if (string.IsNullOrEmpty(obj.returnCancel))     //非退货订单取消后称重码
                {
                    if (obj.FlagType == MeasureFlagType.Weigh)
                    {
                        var weightTaking = RunWeightTaking(obj, objDetail, false, 0);
                        if (!weightTaking)
                        {
                            return;
                        }

                        if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                        {
                            //商品销售数量存储过程扣减
                            string strError = "";
                            // Re-check with the real weight: cart quantity for this code plus the
                            // weight just taken.
                            var countQty = this.ucAutoNewItemList1.SalesItemList.FindAll(p => string.Compare(p.ItemCode, obj.ItemCode, true) == 0).Sum(p => p.SalesQty) + objDetail.SalesQty;
                            if (!CommonSales.CompareQty(countQty, obj.Id, obj.ItemType, obj.ItemCode, obj.IsDiscount, ref strError))
                            {
                                if (!string.IsNullOrEmpty(strError)) DrasaRiaMessageBox.ShowMsg(strError);
                                return;
                            }
                        }
                    }

                    else
                    {
                        //码重商品条码弹窗输入重量
                        if (obj.PriceQtyType == UnPriceQtyType.UnFeeNotQty || obj.PriceQtyType == UnPriceQtyType.FeeNotQty
                            || obj.PriceQtyType == UnPriceQtyType.UnFeeQty)
                        {
                            if (!obj.PriceIsZero)
                            {
                                // 销售价格
                                decimal showXsAmt = objDetail.SalesPrice;

                                string strItemName = string.Format("商品:{0} 销售价格:{1}/{2} ", obj.ItemName, showXsAmt.ToString("N2"), obj.UnitName);
                                FrmUnPriceQuantity frmquantity = new FrmUnPriceQuantity(objDetail.SalesPrice, strItemName, objDetail, obj);
                                frmquantity.StartPosition = FormStartPosition.CenterScreen;
                                frmquantity.ShowDialog();
                                if (frmquantity.DialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    objDetail.SalesQty = frmquantity.SalesQty;
                                    Log.SaveLogByBusiness(string.Format("不定价|不定量商品:{0}-{1},金额:{3},重量:{2}", obj.ItemCode, obj.ItemName, objDetail.SalesQty, objDetail.SalesPrice.ToString("N2")));
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                var salesQty = obj.SalesQty == 0 ? 1 : obj.SalesQty;
                                objDetail.SalesQty = salesQty;
                            }
                        }
                        else
                        {
                            var salesQty = obj.SalesQty == 0 ? 1 : obj.SalesQty;
                            objDetail.SalesQty = salesQty;
                        }
                    }
                }
                else   //非退货订单取消后取消码
                {
                    var ttlQtyAbs = Math.Abs(ttlQty ?? 0);
                    if (ttlQtyAbs > 0)
                        objDetail.SalesQty = ttlQtyAbs;
                    else
                        objDetail.SalesQty = 1;
                }
            }
            // A zero quantity is dropped silently; one that rounds to zero at the configured
            // decimals is refused with a message. Example with 2 decimals: 0.004 rounds to 0.00
            // and is refused.
            if (objDetail.SalesQty == 0) return;
            if (Math.Round(objDetail.SalesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) == 0)
            {
                var strMsg = $"当前商品名:{objDetail.ItemName}条码:{objDetail.ItemCode}数量不允许为零\r\n请检查参数设置中数量小数位数";
                Log.SaveLogByBusiness(strMsg);
                DrasaRiaMessageBox.ShowMsg(strMsg);
                return;
            }
            // LineNo is the list count plus one; paging compares LineNo values with list counts,
            // so lines are numbered 1 to Count.
            if (this.ucAutoNewItemList1.SalesItemList != null && this.ucAutoNewItemList1.SalesItemList.Count > 0)
                objDetail.LineNo = this.ucAutoNewItemList1.SalesItemList.Count + 1;
            else
                objDetail.LineNo = 1;
            Log.SaveLogByBusiness(string.Format("新增商品:{0}-{1},金额:{2}", obj.ItemCode, obj.ItemName, objDetail.SalesPrice.ToString("N2")));
            //显示一行商品展示自己图片
            this.ShowImage(objDetail.LineNo);
            this.AddUCSalesRow(objDetail, true);
            this.RefreshProm(true);
        }

        #endregion

        /// <summary>
        /// 载入促销信息
        /// </summary>
        private void LoadPromotion()
        {
            SysConfig.GetInstance().RefreshPromotion();
        }

        /// <summary>
        /// 刷新收银界面
        /// </summary>
        public void RefreshSalesUCData()
        {
            // RefreashAllData runs only when at least one row is shown.
            if (this.ucAutoNewItemList1 != null && this.ucAutoNewItemList1.Controls.Count > 0)
            {
                this.ucAutoNewItemList1.RefreashAllData();
            }
        }

        /// <summary>
        /// 添加UC销售加载商品
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="AddValue"></param>
        private void AddUCSalesRow(SalesDetailMaster objDetail, bool AddValue)
        {
            // Every add through this method also rebinds the quantity and amount labels.
            AddNewUCSalesRow(objDetail, AddValue);
            this.BindTTLSales();
        }

        /// <summary>
        /// 找零胶需求20190324
        /// </summary>
        public UCAutoNewItem CurrentUCAndroidSalesRow { get; set; }

        /// <summary>
        /// 20160919 UC销售加载新商品
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="AddValue"></param>
        private void AddNewUCSalesRow(SalesDetailMaster objDetail, bool AddValue)
        {
            // AddValue false, used when a page is redrawn, and limited items skip merging and are
            // appended directly.
            if (AddValue && !objDetail.IsLimitItem) //扫码模式下，判断是否合并行且合并值
            {
                // No merging when merging is off, when MeasureFlag is Z or J (ignoring case), or
                // for discount-type lines.
                if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.NoMerge ||
                    string.Compare(objDetail.MeasureFlag, "Z", true) == 0 || string.Compare(objDetail.MeasureFlag, "J", true) == 0 || 
                    objDetail.FlagType==MeasureFlagType.Discount)
                {
                    var salesItems = this.ucAutoNewItemList1.SalesItemList;
                    if (this.ucAutoNewItemList1.Controls.Count > 0)
                    {
                        UCAutoNewItem ucItem = (UCAutoNewItem)this.ucAutoNewItemList1.Controls[this.ucAutoNewItemList1.Controls.Count - 1];
                        int nCurrRow = 1;
                        if (ucItem != null && ucItem.salesItem != null)
                        {
                            nCurrRow = ucItem.salesItem.LineNo;
                        }
                        int nTTL = salesItems.Count;
                        if (nCurrRow != nTTL)
                        {
                            int nPageSize = this.GetPageSize();
                            if (nTTL - nCurrRow > (nPageSize - nCurrRow - 1))       //大于
                            {
                                this.ucAutoNewItemList1.Controls.Clear();
                                List<SalesDetailMaster> lstSales = salesItems.FindAll(p => p.LineNo > nTTL - nPageSize);
                                if (lstSales != null)
                                {
                                    foreach (SalesDetailMaster objSale in lstSales.OrderBy(p => p.LineNo))
                                    {
                                        this.AddUCSalesRow(objSale, false);
                                    }
                                }
                            }
                            this.ucAutoNewItemList1.AddSalesItem(objDetail, AddValue);
                            CurrentUCAndroidSalesRow = this.ucAutoNewItemList1.CurrentUCSales;
                            return;
                        }
                        else
                        {
                            this.ucAutoNewItemList1.AddSalesItem(objDetail, AddValue);
                            CurrentUCAndroidSalesRow = this.ucAutoNewItemList1.CurrentUCSales;
                            return;
                        }
                    }
                    else
                    {
                        this.ucAutoNewItemList1.AddSalesItem(objDetail, AddValue);
                        CurrentUCAndroidSalesRow = this.ucAutoNewItemList1.CurrentUCSales;
                        return;
                    }
                }
                else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.MergeAll)   //扫码模式下，判断是否合并行且合并值
                {
                    // Scale-label lines are never merged.
                    if (objDetail.ElecBar)  //称重码不合并商品
                    {
                        this.ucAutoNewItemList1.AddSalesItem(objDetail, AddValue);
                        CurrentUCAndroidSalesRow = this.ucAutoNewItemList1.CurrentUCSales;
                        return;
                    }
                    // MergeAll: the first line with the same code (ignoring case) and equal
                    // SalesPrice takes the new quantity, added in sales mode and subtracted
                    // otherwise, with 0 counting as 1. Example: A at 3.00 with quantity 2 plus a
                    // scanned A at 3.00 gives 3.
                    if (CurrentUCAndroidSalesRow != null && this.ucAutoNewItemList1.SalesItemList.Count > 0)
                    {
                        var isHave = false;
                        foreach (var saleitem in this.ucAutoNewItemList1.SalesItemList)
                        {
                            if (string.Compare(saleitem.ItemCode, objDetail.ItemCode, true) == 0 && saleitem.SalesPrice == objDetail.SalesPrice)
                            {
                                var salesQty = objDetail.SalesQty == 0 ? 1 : objDetail.SalesQty;
                                if (BaseForm.SalesMode)
                                    saleitem.SalesQty += salesQty;
                                else
                                    saleitem.SalesQty -= salesQty;
                                isHave = true;
                                this.ucAutoNewItemList1.RefreashAllData();
                                return;
                            }
                        }
                        if (!isHave)
                        {
                            this.ucAutoNewItemList1.AddSalesItem(objDetail, AddValue);
                            CurrentUCAndroidSalesRow = this.ucAutoNewItemList1.CurrentUCSales;
                            return;
                        }
                    }
                    else
                    {
                        this.ucAutoNewItemList1.AddSalesItem(objDetail, AddValue);
                        CurrentUCAndroidSalesRow = this.ucAutoNewItemList1.CurrentUCSales;
                        return;
                    }
                }
                else if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.连续商品合并1)
                {
                    if (objDetail.ElecBar)  //称重码不合并商品
                    {
                        this.ucAutoNewItemList1.AddSalesItem(objDetail, AddValue);
                        CurrentUCAndroidSalesRow = this.ucAutoNewItemList1.CurrentUCSales;
                        return;
                    }
                    // This mode merges only into the last shown row; a match further up the list
                    // gets a new row.
                    if (CurrentUCAndroidSalesRow != null && this.ucAutoNewItemList1.Controls.Count > 0)
                    {
                        UCAutoNewItem ucItem = (UCAutoNewItem)this.ucAutoNewItemList1.Controls[this.ucAutoNewItemList1.Controls.Count - 1];
                        if (ucItem != null)
                        {
                            SalesDetailMaster currSale = ucItem.salesItem;
                            if (string.Compare(currSale.ItemCode, objDetail.ItemCode, true) == 0 && currSale.SalesPrice == objDetail.SalesPrice)
                            {
                                var salesQty = objDetail.SalesQty == 0 ? 1 : objDetail.SalesQty;
                                if (BaseForm.SalesMode)
                                    currSale.SalesQty += salesQty;
                                else
                                    currSale.SalesQty -= salesQty;

                                this.ucAutoNewItemList1.RefreashAllData();
                                return;
                            }
                        }
                    }
                    this.ucAutoNewItemList1.AddSalesItem(objDetail, AddValue);
                    CurrentUCAndroidSalesRow = this.ucAutoNewItemList1.CurrentUCSales;
                }
            }
            else
            {
                this.ucAutoNewItemList1.AddSalesItem(objDetail, AddValue);
                CurrentUCAndroidSalesRow = this.ucAutoNewItemList1.CurrentUCSales;
            }
        }

        /// <summary>
        /// 获取分页大小
        /// </summary>
        /// <returns></returns>
        private int GetPageSize()
        {
            int nPageSize = 1;
            if (this.ucAutoNewItemList1 != null)
            {
                // Page size is how many 170-pixel rows fit in the list control: a height of 192
                // gives 1, 510 gives 3, and anything under 170 gives 0.
                nPageSize = this.ucAutoNewItemList1.Height / 170;
            }
            return nPageSize;
        }

        /// <summary>
        /// 绑定Loab
        /// </summary>
        public void BindTTLSales()
        {
            // Totals come from the list control; "N2" gives two decimals with group separators, so
            // 1234.5 shows as "¥ 1,234.50" under a culture that groups with commas.
            lblShopQty.Text = ucAutoNewItemList1.TTLSalesQty.ToString();
            lblAmt.Text = string.Format("¥ {0}", ucAutoNewItemList1.ShopTTLSalesAmt.ToString("N2"));
        }

        public void EmptyOriginalValue()
        {
            // Resets only the amount label; the quantity label keeps its text until BindTTLSales
            // runs.
            lblAmt.Text = string.Format("¥ {0}", "0.00");
        }

        private void FrmAutoMainOne_Load(object sender, EventArgs e)
        {
            // Load order: focus the code box, blank the amount, start the bottom adverts, show the
            // start screen, load promotions and start the heartbeat if one is configured.
            this.txtItemCode.Focus();
            this.EmptyOriginalValue();
            ShowNotice();
            ShowDynamic(-1);
            LoadPromotion();
            SendHertbeat();//发送心跳
            // The exit button is shown only when the store has machine logos configured.
            if (CommonEtStore.GetMachinelogos(this.StoreId))
            {
                this.pnlColose.Visible = true;
            }
            else
            {
                this.pnlColose.Visible = false;
            }
            btnPrint.Visible = SysConfig.GetInstance().SysINIData.AndroidOpenRepeatPrint == "1" ? true : false;  //IsOpenRepeatPrint
        }

        /// <summary>
        /// 扫码开单先初始化界面
        /// </summary>
        private void CallOrder()
        {
            // Clears the cart and the rows, rebinds totals so labels show 0, drops the pay code,
            // the sale header and the member (both local and shared) and resets the guide flag, so
            // the next scan starts a fresh sale.
            this.ucAutoNewItemList1.SalesItemList.Clear();
            this.BindTTLSales();
            this.EmptyOriginalValue();
            this.ucAutoNewItemList1.Controls.Clear();
            PayCode = "";
            CurrentSalesCommmon.objSalesH = null;
            this.SelectedCustomer = null;
            SysConfig.GetInstance().CurCustMaster = null;
            ShowCustInfo();
            txtItemCode.Focus();
            GuideStatus = 0;
        }
       
        /// <summary>
        /// 退出
        /// </summary>
        private void pnlColose_Click(object sender, EventArgs e)
        {
            // After the timed confirmation, the store door is opened through CommonEtStore.
            if (DrasaRiaMessageBox.ShowConfirmMsgtime("确定要离开吗？", "提示") == DialogResult.Yes)
            {
                CommonEtStore.btnOpenDoor_Click(this.StoreId);
            }
        }

        /// <summary>
        /// 取消交易
        /// </summary>
        private void pnlCall_Click(object sender, EventArgs e)
        {
            // Only a non-empty cart asks for confirmation; whatever the answer, the video is
            // unmuted, and statatus and GuideStatus are reset in every case.
            if (this.ucAutoNewItemList1.SalesItemList != null && this.ucAutoNewItemList1.SalesItemList.Count > 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否取消交易.", "取消交易") == DialogResult.Yes)
                {
                    if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() == "1")
                    {
                        Voice.CancelSuccesssVoice();
                    }
                    statatus = 0;
                  
                    CallOrder();
                    Log.SaveLogByBusiness(string.Format("取消交易 操作人员:{0}", this.StaffCode));
                }
                this.axWindowsMediaPlayer1.settings.mute = false;
            }
            statatus = 0;
            GuideStatus = 0;
            txtItemCode.Focus();
        }
        
        /// <summary>
        /// 搜索商品
        /// </summary>
        private void pnlInput_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 轮播商品
        /// </summary>
        public void ShowNotice()
        {
            // Chooses the bottom content from which sources exist: dynamic image folder, video
            // file, static image. No source or only the folder gives the carousel, only the video
            // gives the player, only the static file gives ShowStaticImg (which paints pnlFill),
            // and all three give the carousel; for the other mixes no branch runs.
            string dynamicImg = mainobj.DynamicImageFilesPath ?? "";
            string ADImg = mainobj.RadioFilesPath ?? "";
            string Img = mainobj.StaticImageFilesPath ?? "";
            if (!Directory.Exists(dynamicImg) && !File.Exists(mainobj.RadioFilesPath) && !File.Exists(mainobj.StaticImageFilesPath))
            {
                this.axWindowsMediaPlayer1.Visible = false;
                this.ptnImage.Visible = true;
                ShowDynamicImg();
                return;
            }
            else if (Directory.Exists(dynamicImg) && !File.Exists(mainobj.RadioFilesPath) && !File.Exists(mainobj.StaticImageFilesPath))
            {
                this.axWindowsMediaPlayer1.Visible = false;
                this.ptnImage.Visible = true;
                ShowDynamicImg();
                return;
            }
            else if (!Directory.Exists(dynamicImg) && File.Exists(mainobj.RadioFilesPath) && !File.Exists(mainobj.StaticImageFilesPath))
            {
                IsVideo();
                this.axWindowsMediaPlayer1.Visible = true;
                this.ptnImage.Visible = false;
                Video();
                return;
            }
            else if (!Directory.Exists(dynamicImg) && !File.Exists(mainobj.RadioFilesPath) && File.Exists(mainobj.StaticImageFilesPath))
            {
                this.axWindowsMediaPlayer1.Visible = false;
                this.ptnImage.Visible = true;
                ShowStaticImg();
                return;
            }
            else if (Directory.Exists(dynamicImg) && File.Exists(mainobj.RadioFilesPath) && File.Exists(mainobj.StaticImageFilesPath))
            {
                this.axWindowsMediaPlayer1.Visible = false;
                this.ptnImage.Visible = true;
                ShowDynamicImg();
            }
        }

        /// <summary>
        /// 动态图片（轮播商品）
        /// </summary>
        public void ShowDynamicImg()
        {
            string DnPath = mainobj.DynamicImageFilesPath ?? "";
            // A missing configured folder falls back to icon\Advertise\AD under the application
            // folder; images change every 3 seconds and the first is shown at once instead of
            // waiting for the first tick.
            if (Directory.Exists(DnPath))
            {
                StartImgLoop(DnPath, "*.jpg", 3000);
            }
            else
            {
                string strP = Path.Combine(Application.StartupPath, @"icon\Advertise\AD");
                StartImgLoop(strP, "*.jpg", 3000);
            }

            if (imgList != null && imgList.Count > 0)
            {
                Image img = imgList[0];
                this.ptnImage.BackgroundImage = img;
                this.ptnImage.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        #region 补货
        /// <summary>
        /// 显示补货和开始界面
        /// </summary>
        public void ShowDynamic(int agmig)
        {
            // -1 or lower is the start screen: default background and a preload of the guide
            // images. Any other value reloads the guide images, disposing the previous ones, and
            // shows image agmig, wrapping to 0 when out of range (3 images, index 5 shows image
            // 0); without a guide folder the built-in guide background is used.
            if (agmig <= -1)//开始界面
            {
                this.pnlFill.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.autoNewBack;//bg-gray
                this.pnlFill.BackgroundImageLayout = ImageLayout.Stretch;
                string strLogo = mainobj.DynamicImageFilesPath1 ?? "";
                if (Directory.Exists(strLogo))
                {
                    listImgsInDirectory(strLogo, "*.jpg", ImgListOne);
                }
            }
            else  //补货界面
            {
                string Strs = mainobj.DynamicImageFilesPath1 ?? "";
                if (Directory.Exists(Strs))
                {
                    listImgsInDirectory(Strs, "*.jpg", ImgListOne);
                }
                else
                {
                    this.pnlFill.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.AutoNewguide;
                    this.pnlFill.BackgroundImageLayout = ImageLayout.Stretch;
                }
                if (ImgListOne != null && ImgListOne.Count > 0)
                {
                    if (agmig >= ImgListOne.Count)
                    {
                        agmig = 0;
                    }
                    Image img = ImgListOne[agmig];
                    this.pnlFill.BackgroundImage = img;
                    this.pnlFill.BackgroundImageLayout = ImageLayout.Stretch;
                }
            }
        }
        #endregion

        public void StartImgLoop(string pathName, string filter, int interval)
        {
            // The timer starts before the list is filled; the tick handler returns while the list
            // is empty.
            this.timerImgLoop.Interval = interval;
            this.timerImgLoop.Start();
            listImgsInDirectory(pathName, filter, imgList);
        }

        private void listImgsInDirectory(string path, string filter, List<Image> imgLists)
        {
            // A missing folder returns before anything is cleared, so the current images stay in
            // use.
            if (!Directory.Exists(path))
            {
                return;
            }
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            Image curImg = null;

            //先清空

            foreach (Image oldImg in imgLists)
            {
                // Each old image is detached from pnlFill and ptnImage before it is disposed, so
                // neither control keeps drawing a disposed image.
                if (oldImg == this.pnlFill.BackgroundImage)
                {
                    this.pnlFill.BackgroundImage = null;
                }
                if (oldImg == this.ptnImage.BackgroundImage)
                {
                    this.ptnImage.BackgroundImage = null;
                }
                oldImg.Dispose();
            }
            imgLists.Clear();
            if (dirInfo != null && dirInfo.GetFiles() != null)
            {
                foreach (FileInfo item in dirInfo.GetFiles())
                {
                    // Files are picked by extension, .jpg, .jpeg, .png or .bmp in any letter case,
                    // in the order GetFiles returns them.
                    if (string.Compare(item.Extension, ".jpg", true) == 0 || string.Compare(item.Extension, ".jpeg", true) == 0 || string.Compare(item.Extension, ".png", true) == 0
                        || string.Compare(item.Extension, ".bmp", true) == 0)
                    {
                        // Image.FromFile keeps the file open until the image is disposed, which
                        // happens at the next reload of this list.
                        curImg = Image.FromFile(item.FullName);
                        imgLists.Add(curImg);
                    }
                }
            }
        }

        private void timerImgLoop_Tick(object sender, EventArgs e)
        {
            if (imgList.Count == 0)
            {
                return;
            }
            // With a single image it is shown once and the timer stops; otherwise the index wraps
            // to 0 after the last image.
            if (imgList.Count == 1)
            {
                timerImgLoop.Stop();
            }
            if (imgIndex >= imgList.Count)
            {
                imgIndex = 0;
            }
            Image img = imgList[imgIndex++];
            this.ptnImage.BackgroundImage = img;
            this.ptnImage.BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// 视频播放
        /// </summary>
        public void Video()
        {
            if (File.Exists(mainobj.RadioFilesPath))
            {
                // Without the configured file, a default video under icon/Advertise plays;
                // playback loops and is stretched to the control.
                this.axWindowsMediaPlayer1.URL = mainobj.RadioFilesPath ?? "";
            }
            else
            {
                this.axWindowsMediaPlayer1.URL = Utils.GetFilePath("icon/Advertise/DrasaRia.mp4");
            }
            this.axWindowsMediaPlayer1.Width = 1032;
            this.axWindowsMediaPlayer1.settings.setMode("loop", true);
            this.axWindowsMediaPlayer1.Ctlcontrols.play();
            this.axWindowsMediaPlayer1.stretchToFit = true;
        }

        /// <summary>
        /// 是否播放声音
        /// </summary>
        private void IsVideo()
        {
            // With Video set, sound is on at the remembered volume, 0 becoming 50; otherwise the
            // player is muted at volume 0.
            if (mainobj.Video)
            {
                this.axWindowsMediaPlayer1.settings.mute = false;
                volume = volume == 0 ? 50 : volume;
                this.axWindowsMediaPlayer1.settings.volume = volume;
            }
            else
            {
                this.axWindowsMediaPlayer1.settings.mute = true;
                this.axWindowsMediaPlayer1.settings.volume = 0;
            }
        }

        /// <summary>
        /// 换原因图片
        /// </summary>
        public void ShowStaticImg()
        {
            string StaticPath = mainobj.StaticImageFilesPath ?? "";
            // A missing static file falls back to RightAD.png; either way the image fills pnlFill,
            // not the bottom picture.
            if (!File.Exists(StaticPath))//静态图
            {
                StaticPath = Utils.GetFilePath("icon/Advertise/RightAD.png");
                this.pnlFill.BackgroundImage = Image.FromFile(StaticPath);
                this.pnlFill.BackgroundImageLayout = ImageLayout.Stretch;
                return;
            }
            else
            {
                this.pnlFill.BackgroundImage = Image.FromFile(StaticPath);
                this.pnlFill.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {

        }
        private void FrmAutoMainOne_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the hook here ends scans reaching this form after it closes.
            BarCode.Stop();
        }

        #region 方便面新加  20190324
        //商品扫入显示图片
        public void ShowImage(int SqlesQty)
        {
            // Only the first line restores the sale view (list, buttons, member and total panels)
            // and the default background; later lines leave visibility as it is.
            if (SqlesQty == 1)
            {
                this.tbpFill.Visible = true;
                this.ucAutoNewItemList1.Visible = true;//展示商品信息
                this.pnlFill.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.autoNewBack;
                this.pnlFill.BackgroundImageLayout = ImageLayout.Stretch;
                panel6.Visible = true;
                panel10.Visible = true;
                panel2.Visible = true;
            }
        }
        /// <summary>
        /// 定时播放滚动图片
        /// </summary>
        /// <param name="inmge"></param>
        public void ShowGuide(int inmge)
        {
            // Guide view is entered only with an empty cart: GuideStatus becomes 1, the sale
            // panels are hidden, and the guide image at imgIndex1 is shown.
            if (this.ucAutoNewItemList1.SalesItemList == null || this.ucAutoNewItemList1.SalesItemList.Count <= 0)
            {
                this.tbpFill.Visible = false;
                GuideStatus = 1;
                if (inmge >= ImgListOne.Count)
                {
                    inmge = 0;
                }
                ShowDynamic(imgIndex1);
                panel6.Visible = false;
                panel10.Visible = false;
                panel2.Visible = false;
                ucAutoNewItemList1.Visible = false;
            }
        }
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Both checks run on the same tick, so the tick that enters guide mode also shows the
            // image at imgIndex1 and advances it; each 30-second tick after that shows the next
            // guide image, wrapping at the end.
            if (GuideStatus == 0)
            {
                ShowGuide(0);
            }
            if (GuideStatus == 1)
            {
                if (ImgListOne.Count == 0)
                {
                    return;
                }
                if (imgIndex1 >= ImgListOne.Count)
                {
                    imgIndex1 = 0;
                }
                ShowGuide(imgIndex1);
                imgIndex1++;
            }
        }
        private void pnlFill_Click(object sender, EventArgs e)
        {
            // Touching the middle area in guide mode restores the sale view and sets GuideStatus
            // to 0; timer3 can re-enter guide mode within 30 seconds if the cart is still empty.
            if (GuideStatus == 1)
            {
                this.tbpFill.Visible = true;
                this.ucAutoNewItemList1.Visible = true;
                this.pnlFill.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.autoNewBack;
                this.pnlFill.BackgroundImageLayout = ImageLayout.Stretch;
                panel6.Visible = true;
                panel10.Visible = true;
                panel2.Visible = true;
                GuideStatus = 0;
                txtItemCode.Focus();
            }
        }
        #endregion

        /// <summary>
        /// 结账事件
        /// </summary>
        private void GoCheck_Click(object sender, EventArgs e)
        {
            //=====磁条控制=====2018-12-23
            CommonSales.OpenDemagnetizing();
            // A zero total quantity is refused before any dialog opens.
            if (ucAutoNewItemList1.TTLSalesQty <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择商品!");
                return;
            }
            #region 方便面新加  20190325
            // Optional packing-type dialog; cancelling ends checkout, and the chosen type goes to
            // pyfsType, which ShopDBItem reads.
            if (SysConfig.GetInstance().SysINIData.IsPYType == true)
            {
                FrmAndroidPSType psFrm = new FrmAndroidPSType();
                psFrm.StartPosition = FormStartPosition.CenterParent;
                psFrm.ShowDialog();
                if (psFrm.DialogResult == DialogResult.OK)
                {
                    pyfsType=psFrm.ReturnType;
                }
                else
                {
                    return;
                }
            }
            #endregion
            
            var iniData = SysConfig.GetInstance().SysINIData;
            var tradeType = SysConfig.GetInstance().TradeType;
            var dbOnOff = SysConfig.GetInstance().BaseDBOnOff;
            //烘焙行业，判断打包商品
            if (tradeType == TradeTypeEnum.BakeStore && !ShopDBItem()) return;

            // Marks the coming receipt as a normal print; btnPrint_BtnClick sets this flag to true
            // for reprints.
            SysConfig.GetInstance().homeReprint = false;
            #region 20181107
            List<SalesDetailMaster> lstSale = ucAutoNewItemList1.SalesItemList;
            if (lstSale != null && lstSale.Count > 0)
            {
                foreach (var saleitem in lstSale)
                {
                    // Any line failing VerifyAmt stops checkout before the payment form opens.
                    if (!CommonSales.VerifyAmt(false, null, saleitem))
                    {
                        return;
                    }
                }
            }
            #endregion

            // PayCount stays 1 while the payment form is open and is set back to 0 after it
            // closes, so scans meanwhile are not taken as new payments.
            this.PayCount = 1;
            //销售清单，当次是付款对应的商品件数及金额
            List<SalesDetailMaster> lstP = Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(this.ucAutoNewItemList1.SalesItemList);
            // The payment form gets a deep-cloned snapshot, so its changes do not touch the cart.
            // The amount due is then recomputed from that snapshot by GetShopSalesAmt, replacing
            // the list control's total, with the rounding amount coming back through the out
            // parameter.
            decimal ttlAmt = ucAutoNewItemList1.ShopTTLSalesAmt;//实收金额=收款总金额
            decimal rdAmt = ucAutoNewItemList1.RoundAmt;
            //如果获取系统支付返回的已支付金额将获得本次最终支付金额
            ttlAmt = CommonSales.GetShopSalesAmt(lstP, out rdAmt);
            // In bakery mode "2" the packing fee worked out by ShopDBItem is added to the amount
            // due; it is not a line of its own.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.BakeStore && dbAmt > 0 && dbOnOff == "2")
            {
                ttlAmt = ttlAmt + dbAmt;
            }
            using (FrmAndroidPay frm = new FrmAndroidPay(lstP, ttlAmt, this.SelectedCustomer, rdAmt, this, string.Empty, pyfsType))
            {
                // A code scanned as payment is passed on so the payment can start with it.
                if (PayCode != null && !string.IsNullOrEmpty(PayCode))
                {
                    frm.objPayCode = PayCode;
                }

                // On the main screen the form is a maximized modal; otherwise it is shown through
                // UpMonitorsResolution.
                if (iniData.IsOpenUpScreenMain != "1")
                {
                    frm.StartPosition = FormStartPosition.WindowsDefaultBounds;
                    frm.WindowState = FormWindowState.Maximized;
                    frm.ShowDialog();
                }
                else
                {
                    frm.StartPosition = FormStartPosition.WindowsDefaultBounds;
                    frm.WindowState = FormWindowState.Maximized;
                    UpMonitorsResolution.ScreenShowFrm(frm, true);
                }

                // On success the sale id is kept for reprint, the heartbeat is restarted, the
                // order is posted and the cart is cleared, all before printing starts, so the
                // screen is ready for the next customer while the receipt prints.
                if (frm.DialogResult == DialogResult.OK)
                {
                    strAmtId = frm.ReturnSalesId;   //流水号
                    //=====磁条控制=====2018-12-23
                    CommonSales.OpenDemagnetizing();
                    SysConfig.GetInstance().IsRAYKTTime = false;
                    SendHertbeat();
                    //2018-12-05
                    CommonEtStore.PostAcceptorder(frm.SalesH);

                    CallOrder();

                    //是否打印小票
                    if (iniData.IsNeedPrint == 1)
                    {
                        if (frm.SalesH != null)
                        {
                            // The printing threads read ReturnSalesId and CurrentSalesCommmon, so
                            // both are taken from the payment form before a thread starts;
                            // printing runs on a background thread off the UI thread.
                            ReturnSalesId = frm.SalesH.Id;
                        }
                        if (frm.CurrentSalesCommmon != null)
                        {
                            this.CurrentSalesCommmon = frm.CurrentSalesCommmon;
                        }
                        //支付成功提示窗体
                        if (SysConfig.GetInstance().SysINIData.IsOpenPayPrintXP)
                        {
                            // With IsOpenPayPrintXP, the receipt is printed only when the success
                            // form returns OK.
                            using (FrmAndroidPaySuccess objFrm = new FrmAndroidPaySuccess(this.CurrentSalesCommmon))
                            {
                                objFrm.StartPosition = FormStartPosition.WindowsDefaultBounds;
                                objFrm.WindowState = FormWindowState.Maximized;
                                objFrm.ShowDialog();

                                if (objFrm.DialogResult == DialogResult.OK)
                                {
                                    Thread thPrint = new Thread((() =>
                                    {
                                        PrintSalesTicket();
                                        doYunPrintItems();
                                    })) { IsBackground = true };
                                    thPrint.Start();
                                }
                            }
                        }
                        else
                        {
                            Thread thPrint = new Thread((() =>
                            {
                                PrintSalesTicket();
                                doYunPrintItems();
                            })) { IsBackground = true };
                            thPrint.Start();
                        }
                    }
                }
                else
                {
                    // On a cancelled or failed payment the cart is kept, the pay code dropped,
                    // bakery packing changes undone and the heartbeat restarted.
                    PayCode = string.Empty;
                    //清除烘焙点选自助收银金额
                    ClearDBAmt();
                    SysConfig.GetInstance().IsRAYKTTime = false;
                    SendHertbeat();
                }
                PayCount = 0;
            }
        }

        /// <summary>
        /// 打印销售小票
        /// </summary>
        private void PrintSalesTicket()
        {
            // Needs both a sale id and a configured sales printer; the work is done by
            // constructing FrmCommonPrint with the id and disposing it.
            if (!string.IsNullOrEmpty(ReturnSalesId) && !string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.SalePrinter))
            {
                using (FrmCommonPrint frm = new FrmCommonPrint(ReturnSalesId))
                {
                }
            }
        }
        #region 云打印需求 增加商品信息上传

        /// <summary>
        /// 不支持云打印订单信息，进行增补                2020-09-23
        /// </summary>
        public void doYunPrintItems()
        {
            //云打印方式
            if (SysConfig.GetInstance().SysINIData.IsYunPrintNew)
            {
                // Runs only when the newer cloud print setting is on.
                YunPrintItems(this.CurrentSalesCommmon);
            }
        }

        /// <summary>
        /// 云打印推送商品信息
        /// </summary>
        /// <param name="commonMaster"></param>
        public void YunPrintItems(SalesCommonMaster commonMaster)
        {
            try
            {
                if (commonMaster != null)
                {
                    YunPrintItemMaster yunPrint = new YunPrintItemMaster();
                    YunPrintSalesh yunPrintSalesh = new YunPrintSalesh();
                    List<YunPrintSalesdetail> lstSalesDetails = new List<YunPrintSalesdetail>();
                    List<YunPrintNew> lstypnew = new List<YunPrintNew>();
                    // A JSON round trip copies same-named properties from the sale header and each
                    // line into the print objects; box fee is set to 0, channel to "pos", and
                    // cashier, member and POS fields are copied from the header onto each line.
                    yunPrintSalesh = JsonConvert.DeserializeObject<YunPrintSalesh>(JsonConvert.SerializeObject(commonMaster.objSalesH));
                    yunPrintSalesh.boxFee = 0;
                    yunPrintSalesh.orderChannel = "pos";
                    foreach (var detail in commonMaster.lstSalesDetail)
                    {
                        var yunPrintSalesdetail = new YunPrintSalesdetail();
                        yunPrintSalesdetail = JsonConvert.DeserializeObject<YunPrintSalesdetail>(JsonConvert.SerializeObject(detail));
                        yunPrintSalesdetail.boxFee = 0;
                        yunPrintSalesdetail.cashierCode = yunPrintSalesh.cashierCode;
                        yunPrintSalesdetail.cashierName = yunPrintSalesh.cashierName;
                        yunPrintSalesdetail.custGradeId = yunPrintSalesh.custGradeId;
                        yunPrintSalesdetail.custGradeName = yunPrintSalesh.custGradeName;
                        yunPrintSalesdetail.custName = yunPrintSalesh.custName;
                        yunPrintSalesdetail.orderChannel = yunPrintSalesh.orderChannel;
                        yunPrintSalesdetail.posId = yunPrintSalesh.posid;
                        lstSalesDetails.Add(yunPrintSalesdetail);
                    }
                    yunPrint.posSalesdetailList = lstSalesDetails;
                    yunPrint.posSalesh = yunPrintSalesh;
                    var ypn = YunPrintAPI.doYunPrint(JsonConvert.SerializeObject(yunPrint)).Data;
                    // Only a response code of "0" marks the sale as printed; other responses leave
                    // it unmarked, and exceptions are logged with the sale number.
                    if (ypn != null && ypn.code != null && string.Compare(ypn.code, "0", true) == 0)
                    {
                        SalesCommonBLL.GetInstance().UpdatePrintStatu(yunPrintSalesh.salesNo);
                    }
                }
            }
            catch (Exception ex)
            {
               TLog.Log.SaveLogByAPI($"云打印推送商品信息失败：{ex.ToString()},订单号：{commonMaster?.objSalesH?.SalesNo}");
            }
        }
        #endregion
        /// <summary>
        /// 烘焙点选自助收银加入打包商品
        /// </summary>
        private bool ShopDBItem()
        {
            try
            {
                // The fee is reset on every checkout; being static it is shared by all instances
                // of this form.
                dbAmt = 0M;
                var dbOnOff = SysConfig.GetInstance().BaseDBOnOff;
                // Mode "1" adds packing items as lines. With the count method (pyfsType "1")
                // several configured codes open a picker, while a single code replaces any
                // existing packing row with one new row; cancelling the picker clears packing
                // changes and returns false, which stops checkout.
                if (dbOnOff == "1")
                {
                    //数量法
                    if (pyfsType=="1")
                    { 
                        if (ucAutoNewItemList1.SalesItemList != null && ucAutoNewItemList1.SalesItemList.Count > 0 && !string.IsNullOrEmpty(SysConfig.GetInstance().DBItem))
                        {
                            //一次选择多种打包商品
                            if (SysConfig.GetInstance().DBItem.Contains(","))
                            {
                                var dbItems = new List<ItemMaster>();
                                var strDbitems = SysConfig.GetInstance().DBItem.Split(',');
                                for (int i = 0; i < strDbitems.Length; i++)
                                {
                                    var dbitem = strDbitems[i];
                                    if (SpulstItems != null && SpulstItems.Count > 0)
                                    {
                                        // Configured codes not found in the shared item list are
                                        // skipped, and a code listed twice appears once in the
                                        // picker.
                                        var findItems = SpulstItems.Where(p => p.ItemCode == dbitem).ToList();
                                        if (findItems != null && findItems.Count > 0)
                                        {
                                            var objItems = findItems[0];
                                            if (dbItems != null && dbItems.Count > 0)
                                            {
                                                var findDbItemXS = dbItems.Where(p => p.ItemCode == objItems.ItemCode).ToList();
                                                if (findDbItemXS == null || findDbItemXS.Count <= 0)
                                                {
                                                    dbItems.Add(objItems);
                                                }
                                            }
                                            else
                                            {
                                                dbItems.Add(objItems);
                                            }
                                        }
                                    }
                                }

                                // The chosen packing item replaces any rows with its code before
                                // one row is added.
                                FrmDaBaoItem dbItem = new FrmDaBaoItem(dbItems);
                                dbItem.StartPosition = FormStartPosition.CenterScreen;
                                dbItem.TopMost = true;
                                dbItem.ShowDialog();
                                if (dbItem.DialogResult == DialogResult.OK)
                                {
                                    this.curItem = dbItem.curItem;
                                    if (this.curItem != null)
                                    {
                                        //清除已添加的打包商品
                                        ClearShopDBItem(this.curItem.ItemCode);
                                        //选中的打包商品添加
                                        ShopAddDBItem(curItem);
                                    }
                                }
                                else  //未选中打包商品，清除金额
                                {
                                    ClearDBAmt();
                                    return false;
                                }
                            }
                            else
                            {
                                ClearShopDBItem(SysConfig.GetInstance().DBItem);
                                if (SpulstItems != null && SpulstItems.Count > 0)
                                {
                                    var dbItem = SpulstItems.Where(p => p.ItemCode == SysConfig.GetInstance().DBItem).ToList();
                                    if (dbItem != null && dbItem.Count > 0)
                                    {
                                        var objItem = dbItem[0];
                                        curItem = objItem;
                                        //选中的打包商品添加
                                        ShopAddDBItem(curItem);
                                    }
                                }
                            }
                        }
                    }
                    //重量法，清除已加入的打包商品
                    else
                    {
                        // The other packing method removes every row whose code is in the packing
                        // list, so only the count method charges packing items.
                        if (ucAutoNewItemList1.SalesItemList != null && ucAutoNewItemList1.SalesItemList.Count > 0 &&
                            !string.IsNullOrEmpty(SysConfig.GetInstance().DBItem))
                        {
                            //一次选择多种打包商品
                            if (SysConfig.GetInstance().DBItem.Contains(","))
                            {
                                var strDbitems = SysConfig.GetInstance().DBItem.Split(',');
                                for (int i = 0; i < strDbitems.Length; i++)
                                {
                                    var dbitem = strDbitems[i];
                                    var ucDbItem = ucAutoNewItemList1.SalesItemList.Where(p => p.ItemCode == dbitem).ToList();
                                    if (ucDbItem != null && ucDbItem.Count == 1)
                                    {
                                        ucAutoNewItemList1.SalesItemList.Remove(ucDbItem[0]);
                                    }
                                    else if (ucDbItem != null && ucDbItem.Count > 1)
                                    {
                                        for (int n = 0; n < ucDbItem.Count; n++)
                                        {
                                            ucAutoNewItemList1.SalesItemList.Remove(ucDbItem[n]);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var ucDbItem = ucAutoNewItemList1.SalesItemList.Where(p => p.ItemCode == SysConfig.GetInstance().DBItem).ToList();
                                if (ucDbItem != null && ucDbItem.Count == 1)
                                {
                                    ucAutoNewItemList1.SalesItemList.Remove(ucDbItem[0]);
                                }
                                else if (ucDbItem != null && ucDbItem.Count > 1)
                                {
                                    for (int i = 0; i < ucDbItem.Count; i++)
                                    {
                                        ucAutoNewItemList1.SalesItemList.Remove(ucDbItem[i]);
                                    }
                                }
                            }
                        }
                    }
                }
                //不使用打包商品
                else if (dbOnOff == "2")
                {
                    //数量法
                    if (pyfsType == "1" && ucAutoNewItemList1 != null && ucAutoNewItemList1.SalesItemList != null && ucAutoNewItemList1.SalesItemList.Count > 0 && SpulstItems != null && SpulstItems.Count > 0)
                    {
                        // Mode "2" charges a fee per item code rather than per line: packing rows
                        // (IsFree "2") are skipped, and each code is counted once using its total
                        // quantity across all lines.
                        List<string> items = new List<string>();
                        foreach (var detail in ucAutoNewItemList1.SalesItemList)
                        {
                            if (detail.IsFree == "2")
                            {
                                continue;
                            }
                            //循环相同购物车中商品编码只执行一次
                            var reuslt = items.Where(p => p == detail.ItemCode).ToList();
                            if (reuslt != null && reuslt.Count > 0)
                                continue;

                            var countQty = ucAutoNewItemList1.SalesItemList.Where(p => p.ItemCode == detail.ItemCode).Sum(p => p.SalesQty);

                            var spuItem = SpulstItems.Where(p => p.ItemCode == detail.ItemCode).ToList();
                            if (spuItem != null && spuItem.Count > 0)
                            {
                                string packingFree = spuItem[0].packingFree;
                                if (!string.IsNullOrEmpty(packingFree) && packingFree.Contains(","))
                                {
                                    // packingFree is split on commas into three parts, each read
                                    // after its ':': batch size, price mode and price, with '}'
                                    // stripped from the last. A fee is charged only for the fixed
                                    // price mode with a positive batch size and price.
                                    var strPackingFree = packingFree.Split(',');
                                    if (strPackingFree.Length > 0)
                                    {
                                        string goodsCountNum = string.Empty;
                                        string goodsCountPriceMode = string.Empty;
                                        string goodsCountCountPrice = string.Empty;

                                        decimal countNumber = 0;    //件数
                                        string priceMode = "";      //fix  ratio
                                        decimal premiumPrice = 0;   //计价额

                                        if (!string.IsNullOrEmpty(strPackingFree[0]))
                                        {
                                            goodsCountNum = strPackingFree[0];
                                        }
                                        if (!string.IsNullOrEmpty(strPackingFree[1]))
                                        {
                                            goodsCountPriceMode = strPackingFree[1];
                                        }
                                        if (!string.IsNullOrEmpty(strPackingFree[2]))
                                        {
                                            goodsCountCountPrice = strPackingFree[2];
                                        }
                                        if (!string.IsNullOrEmpty(goodsCountNum) && goodsCountNum.Contains(":"))
                                        {
                                            countNumber = DataParse.GetDecimal(goodsCountNum.Split(':')[1]);
                                        }
                                        if (!string.IsNullOrEmpty(goodsCountPriceMode) && goodsCountPriceMode.Contains(":"))
                                        {
                                            priceMode = goodsCountPriceMode.Split(':')[1];
                                        }
                                        if (!string.IsNullOrEmpty(goodsCountCountPrice) && goodsCountCountPrice.Contains(":"))
                                        {
                                            goodsCountCountPrice = goodsCountCountPrice.Replace("}", "");
                                            premiumPrice = DataParse.GetDecimal(goodsCountCountPrice.Split(':')[1]);
                                        }
                                        if (priceMode == "fix" && countNumber > 0 && premiumPrice > 0)
                                        {
                                            decimal ttlBackAmt = 0;
                                            // One price per started batch: batch size 4 at 1.00
                                            // gives 1.00 for 3 units, 2.00 for 8 and ceil(2.5) ×
                                            // 1.00 = 3.00 for 10. The fee text goes into Define3
                                            // of the first line with that code.
                                            if (countQty <= countNumber)
                                            {
                                                ttlBackAmt = premiumPrice;
                                                dbAmt += ttlBackAmt;
                                                if (ttlBackAmt > 0)
                                                {
                                                    detail.Define3 = "打包金额:" + ttlBackAmt + "元";
                                                    items.Add(detail.ItemCode);
                                                }
                                            }
                                            else if (countQty % countNumber == 0)
                                            {
                                                ttlBackAmt = ((countQty / countNumber) * premiumPrice);
                                                dbAmt += ttlBackAmt;
                                                if (ttlBackAmt > 0)
                                                {
                                                    detail.Define3 = "打包金额:" + ttlBackAmt + "元";
                                                    items.Add(detail.ItemCode);
                                                }
                                            }
                                            else
                                            {
                                                ttlBackAmt = Math.Ceiling(countQty / countNumber) * premiumPrice;
                                                dbAmt += ttlBackAmt;
                                                if (ttlBackAmt > 0)
                                                {
                                                    detail.Define3 = "打包金额:" + ttlBackAmt + "元";
                                                    items.Add(detail.ItemCode);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                else { return true; }
                // Returns true on every path except a cancelled picker; an exception is logged and
                // also returns true, so checkout goes on.
                return true;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("烘焙点选自助收银加入打包商品:" + ex.Message);
                return true;
            }
        }
        /// <summary>
        /// 清除已经加入的打包商品
        /// </summary>
        private void ClearShopDBItem(string itemcode)
        {
            // i-- after a removal checks the element that shifted into position i, so both rows in
            // [X, X, Y] are removed when X is the packing code.
            for (int i = 0; i < ucAutoNewItemList1.SalesItemList.Count; i++)
            {
                if (ucAutoNewItemList1.SalesItemList[i].ItemCode == itemcode)
                {
                    ucAutoNewItemList1.SalesItemList.Remove(ucAutoNewItemList1.SalesItemList[i]); //移除列表中的该打包商品
                    i--;
                }
            }
        }

        /// <summary>
        /// 打包商品添加行
        /// </summary>
        /// <param name="objItem"></param>
        private void ShopAddDBItem(ItemMaster objItem)
        {
            // Row data comes from curItem while objItem supplies only the price, and callers set
            // curItem to that item first. The row has quantity 1, is marked IsFree "2" with its
            // Define3 text, and is added straight to the list without the merge rules.
            TransferParam param = new TransferParam();
            param.SalesPrice = objItem.RetailPrice;
            param.SalesQty = 1M;
            param.Define3 = "";
            var objDetail = CommonSales.GetDataBaseByDetail(curItem, param);
            objDetail.SalesQty = 1M;
            objDetail.SellingPrice = objDetail.SalesPrice;  //原销售价
            objDetail.OrgSalesPrice = objDetail.SalesPrice;
            objDetail.ShopSalesPrice = objDetail.SalesPrice;
            if (this.ucAutoNewItemList1 != null && this.ucAutoNewItemList1.SalesItemList != null && this.ucAutoNewItemList1.SalesItemList.Count > 0)
                objDetail.LineNo = this.ucAutoNewItemList1.SalesItemList.Count + 1;
            else
                objDetail.LineNo = 1;
            objDetail.ItemCreatedTime = curItem.CreatedTime;
            objDetail.ItemInitStock = curItem.InitStock;
            objDetail.IsFree = "2";
            objDetail.Define3 = "打包商品";
            ucAutoNewItemList1.SalesItemList.Add(objDetail);
        }

        /// <summary>
        /// 登录
        /// </summary>
        private void CustLogin_Click(object sender, EventArgs e)
        {
            // With no member held locally, the one in shared config is taken up so it can be
            // offered for cancellation.
            if (this.SelectedCustomer == null)
            {
                if (lblCustCode.Text != null || lblCustCode.Text != "")
                {
                    this.SelectedCustomer = SysConfig.GetInstance().CurCustMaster;
                }
            }
            if (this.SelectedCustomer != null)
            {
                // Declining ends here and keeps the member; accepting clears it and reprices, and
                // the login dialog then opens anyway.
                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否取消当前会员[{0}]", this.SelectedCustomer.custCode), "取消会员") == DialogResult.No)
                {
                    return;
                }
                this.SelectedCustomer = null;
                SysConfig.GetInstance().CurCustMaster = null;
                RefreshProm(true);
                lblCustCode.Visible = false;
                lblCustPhone.Visible = false;
            }
            using (ReturnCust frmCust = new ReturnCust("会员登录"))
            {
                ShowDialog(frmCust);
                if (frmCust.DialogResult == DialogResult.OK)
                {
                    // On OK the new member is stored locally and in shared config, and lines are
                    // repriced for that member.
                    this.SelectedCustomer = frmCust.SelectedCustomer;
                    SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
                    RefreshProm(true);
                    if (frmCust.SelectedCustomer != null)
                    {
                        Log.SaveLogByBusiness(string.Format("选择顾客 操作人员:{0},顾客编号:{1}.", this.StaffCode, frmCust.SelectedCustomer.custCode));
                    }
                }
                else
                {
                    //加载登录图片
                    string strFilepath = Utils.GetFilePath("icon/salespic/cust_nologin.png");
                    if (!string.IsNullOrEmpty(strFilepath))
                    {
                        picCustLogin.BackgroundImageLayout = ImageLayout.Stretch;
                        picCustLogin.BackgroundImage = Image.FromFile(strFilepath);
                    }
                }
            }
        }

        /// <summary>
        /// 上页
        /// </summary>
        private void BtnUpClick(object sender, EventArgs e)
        {
            // Both paging buttons stay disabled while rows are rebuilt.
            BtnUp.Enabled = false;
            BtnDown.Enabled = false;
            if (this.ucAutoNewItemList1 != null && this.ucAutoNewItemList1.SalesItemList != null && this.ucAutoNewItemList1.SalesItemList.Count > 0)
            {
                List<SalesDetailMaster> lstSales = this.ucAutoNewItemList1.SalesItemList;
                var nPageSize = this.GetPageSize();
                int nLineNo = 0;
                if (this.ucAutoNewItemList1.CurrentSalesItem != null)
                {
                    #region 一页加载，多出行必须添加上一页行数，根据计算的最后行计算

                    UCAutoNewItem firstUCItem = (UCAutoNewItem)this.ucAutoNewItemList1.Controls[0];
                    int nFirstLast = firstUCItem.salesItem.LineNo;
                    UCAutoNewItem ucItem = (UCAutoNewItem)this.ucAutoNewItemList1.Controls[this.ucAutoNewItemList1.Controls.Count - 1];
                    if (ucItem != null)
                    {
                        nLineNo = ucItem.salesItem.LineNo;
                    }
                    if (nLineNo > nPageSize && (nLineNo - nPageSize * 2) >= 0)
                    {
                        this.ucAutoNewItemList1.Controls.Clear();
                        List<SalesDetailMaster> lstSale = lstSales.FindAll(p => p.LineNo >= (nFirstLast - nPageSize) && p.LineNo < nFirstLast);
                        if (lstSale != null)
                        {
                            foreach (SalesDetailMaster objSale in lstSale.OrderBy(p => p.LineNo))
                            {
                                this.AddUCSalesRow(objSale, false);
                            }
                        }
                    }
                    else if (nLineNo >= nPageSize && (nLineNo - nPageSize * 2) < 0)
                    {
                        this.ucAutoNewItemList1.Controls.Clear();
                        List<SalesDetailMaster> lstSale = lstSales.FindAll(p => p.LineNo <= nPageSize);
                        if (lstSale != null)
                        {
                            foreach (SalesDetailMaster objSale in lstSale.OrderBy(p => p.LineNo))
                            {
                                this.AddUCSalesRow(objSale, false);
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    nLineNo = this.ucAutoNewItemList1.SalesItemList.Count;
                    this.ucAutoNewItemList1.Controls.Clear();
                    List<SalesDetailMaster> lstSale = lstSales.FindAll(p => p.LineNo > nLineNo - nPageSize);
                    if (lstSale != null)
                    {
                        foreach (SalesDetailMaster objSale in lstSale.OrderBy(p => p.LineNo))
                        {
                            this.AddUCSalesRow(objSale, false);
                        }
                    }
                }
            }
            BtnUp.Enabled = true;
            BtnDown.Enabled = true;
        }

        /// <summary>
        /// 下页
        /// </summary>
        private void BtnDownClick(object sender, EventArgs e)
        {
            try
            {
                BtnUp.Enabled = false;
                BtnDown.Enabled = false;
                if (this.ucAutoNewItemList1 != null && this.ucAutoNewItemList1.SalesItemList != null &&
                  this.ucAutoNewItemList1.SalesItemList.Count > 0)
                {
                    #region 下一页动态计算行
                    List<SalesDetailMaster> lstSales = this.ucAutoNewItemList1.SalesItemList;
                    var nPageSize = this.GetPageSize();
                    if (this.CurrentUCAndroidSalesRow != null && lstSales != null && lstSales.Count > 0)
                    {
                        // Starts from the current row but uses the last shown row when there is
                        // one.
                        int nLineNo = this.CurrentUCAndroidSalesRow.salesItem.LineNo;
                        UCAutoNewItem ucItem = (UCAutoNewItem)this.ucAutoNewItemList1.Controls[this.ucAutoNewItemList1.Controls.Count - 1];  //获取最后显示的一行记录
                        if (ucItem != null)
                        {
                            nLineNo = ucItem.salesItem.LineNo;
                        }
                        int nTTL = lstSales.Count;
                        if (nTTL > nPageSize && nLineNo != nTTL)
                        {
                            if (nLineNo < nTTL && (nLineNo + nPageSize) < nTTL)
                            {
                                this.ucAutoNewItemList1.Controls.Clear();
                                List<SalesDetailMaster> lstSale = lstSales.FindAll(p => p.LineNo > nLineNo && p.LineNo <= nLineNo + nPageSize);
                                if (lstSale != null)
                                {
                                    foreach (SalesDetailMaster objSale in lstSale.OrderBy(p => p.LineNo))
                                    {
                                        this.AddUCSalesRow(objSale, false);
                                    }
                                }
                            }
                            else if (nLineNo < nTTL && (nLineNo + nPageSize) >= nTTL)
                            {
                                this.ucAutoNewItemList1.Controls.Clear();
                                List<SalesDetailMaster> lstSale = lstSales.FindAll(p => p.LineNo > nLineNo);
                                if (lstSale != null)
                                {
                                    foreach (SalesDetailMaster objSale in lstSale.OrderBy(p => p.LineNo))
                                    {
                                        this.AddUCSalesRow(objSale, false);
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                BtnUp.Enabled = true;
                BtnDown.Enabled = true;
            }
            catch (Exception ex)
            {
                // Paging errors are logged rather than shown.
                TLog.Log.SaveLogByError("下一页出错,错误描述:" + ex.ToString());
            }
        }

        //设置计时器
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The heartbeat stops itself once IsRAYKTTime is set; SendHertbeat starts it again
            // after each payment.
            if (SysConfig.GetInstance().IsRAYKTTime)
            {
                timer1.Stop();
                return;
            }
            DrasaRia.Pay.SocketYKTPay.SKYKTSerialPortBLL.SendHeartbeat();
        }
        /// <summary>
        /// 发送心跳
        /// </summary>
        public void SendHertbeat()
        {
            // The heartbeat runs only when an appid is configured, every 5 seconds.
            if (APICommonData.SYKTConfig != null && APICommonData.SYKTConfig.appid != null && !string.IsNullOrEmpty(APICommonData.SYKTConfig.appid))
            {
                //开启心跳
                timer1.Interval = 5000;
                timer1.Start();
            }
        }
       
        //条码扫描器【扫码事件】=====================start==============================>>>
        private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
        {

        }

        public void showItem()
        {
            // Same flow as the hook handler, started by Enter in the code box, but a payment code
            // must also pass IsPaymentcode; afterwards the box is cleared and refocused. With
            // IsRAYKT set nothing is done and the text stays.
            ItemCode = txtItemCode.Text.Trim();

            if (!SysConfig.GetInstance().IsRAYKT)
            {
                if (statatus != 1)
                {
                    ScanSKU(ItemCode);
                }
                PayCode = string.Empty;

                // 扫码判断支付码开始
                if (ItemCode.Length >= 18 && PayCount == 0)
                {
                    //判断是不是重量码  如果是重量码不支付
                    if (string.Compare(ItemCode.Substring(0, 2), SysConfig.ElecPrefixItem, true) != 0)
                    {
                        // Both checks are needed: the prefix list and a positive decimal value.
                        if (IsPaymentcode(ItemCode) && DataParse.GetDecimal(ItemCode) > 0)
                        {
                            /**扫码直接调用支付*/
                            PayCode = ItemCode;  //支付码
                            PayCount = 1;   //防止扫码在支付过程中支付二次
                            GoCheck_Click(null, null);
                            PayCount = 0;
                        }
                    }
                }
                txtItemCode.Text = string.Empty;
                txtItemCode.Focus();
                ItemCode = string.Empty;
            }
        }

        /// <summary>
        /// 判断是否为支付码    2018-11-24
        /// </summary>
        public bool IsPaymentcode(string strPayCode)
        {
            // True only for 16-24 characters whose first two characters are one of the prefixes
            // listed in the switch; everything else is false.
            bool isPayCode = false;
            if (strPayCode != ""&&!string.IsNullOrEmpty(strPayCode))
            {
                string stype = strPayCode.Substring(0, 2);
                if (strPayCode.Length >= 16&&strPayCode.Length<=24)
                {
                    switch (stype)
                    {
                        case "10":
                            isPayCode = true;
                            break;
                        case "11":
                            isPayCode = true;
                            break;
                        case "12":
                            isPayCode = true;
                            break;
                        case "13":
                            isPayCode = true;
                            break;
                        case "14":
                            isPayCode = true;
                            break;
                        case "15":
                            isPayCode = true;
                            break;
                        case "25":
                            isPayCode = true;
                            break;
                        case "26":
                            isPayCode = true;
                            break;
                        case "27":
                            isPayCode = true;
                            break;
                        case "28":
                            isPayCode = true;
                            break;
                        case "29":
                            isPayCode = true;
                            break;
                        case "30":
                            isPayCode = true;
                            break;
                        case "62":
                            isPayCode = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            return isPayCode;
        }

        private void txtItemCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) submits the box; Handled keeps the key from being processed
            // further by the text box.
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.showItem();
                txtItemCode.Focus();
                e.Handled = true;
            }
        }
        //条码扫描器【扫码事件】=====================end================================<<<

        /// <summary>
        /// 扫码进货语音播报
        /// </summary>
        /// <param name="isPlay"></param>
        public void PlayVoice(bool isPlay)
        {
            // Voices play only when PayOpenVoice is "1": the success prompt for true, the failure
            // prompt for false.
            if (SysConfig.GetInstance().SysINIData.PayOpenVoice.ToString() != "1")
            {
                return;
            }
            if (isPlay)
            {
                DrasaRia.Common.Voice.AutoSMCGVoice();
            }
            else
            {
                DrasaRia.Common.Voice.AutoSMSBVoice();
            }
        }

        private void pnlLogon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click on the logo exits: member cleared, video silenced and hidden, face
            // payment released and the form closed, which also stops the barcode hook.
            this.SelectedCustomer = null;
            SysConfig.GetInstance().CurCustMaster = null;
            this.axWindowsMediaPlayer1.settings.mute = true;
            this.axWindowsMediaPlayer1.settings.volume = 0;
            this.axWindowsMediaPlayer1.Visible = false;
            DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI.WXFacePayCommonBLL.ReleaseWxpayface();
            this.Close();
        }
        #region 称重
        #region 获取重量
        /// <summary>
        /// 重量数据获取 
        /// </summary>
        /// <param name="args"></param>
        private bool GetWeightDataEvent(ItemElecWeight.GetWeightDataArgs args)
        {
            // Turns a scale reading into a quantity. With factor 1, "1.23456" is truncated to
            // 1.234 and then rounded to QtyNumber decimals. With accumulation "Y", weight already
            // in the cart is subtracted: reading 1.5 with 0.8 of weighed lines gives 0.7. A result
            // of 0 or less is refused, and a non-numeric reading returns false with no message.
            var itemWeight = args.ItemWeight;
            var weightData = args.WeightData;
            if (!string.IsNullOrEmpty(weightData))
            {
                decimal mWeight = 0.000M;
                decimal mSumWeight = 0.000M;
                if (decimal.TryParse(weightData, out mWeight))
                {
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkElecAccum.Equals("Y"))
                    {
                        if (_changeQty)
                        {
                            //编辑商品重达情况下，读取原数据
                            mSumWeight = _currentSumWeight;
                        }
                        else
                        {
                            //由于可以多次取重，需要计算已经取重的重量情况
                            mSumWeight = GetSalesItemsWeight();
                        }
                    }

                    //按系数换算重量，截取到3位小数后按数量小数位数取整
                    mWeight = SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * mWeight;
                    mWeight = Math.Truncate(mWeight * 1000);
                    mWeight = Math.Round(mWeight * 0.001M, QtyNumber);

                    mWeight = mWeight - mSumWeight;
                    if (mWeight <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("商品重量不允许等于或者小于零.", "商品取重");
                        return false;
                    }

                    //当客显启用并且创建了相应到客显窗体时，将重量发送到客显窗体
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        // The second screen form also shows the weight when it exists.
                        SysConfig.GetInstance().G_frmSecondScreen.SetWeight(mWeight.ToString());
                    }
                    itemWeight.salesDetailMaster.SalesQty = mWeight;
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion

        #region 运行称重计算方式
        private bool RunWeightTaking(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal totalWeight)
        {
            // Without hardware config the weighing dialog is not opened and the scan is refused
            // with a message.
            if (SysConfig.GetInstance().G_hardwareConfig != null)
            {
                if (!OpenWinWeight(obj, objDetail, changeQty, totalWeight))
                {
                    return false;
                }
                return true;
            }
            DrasaRiaMessageBox.ShowMsg("取重商品，硬件没有初始化，请先设置！");
            return false;
        }
        #endregion
        #region 生鲜快捷键操作方式
        private bool OpenWinWeight(ItemMaster obj, SalesDetailMaster objDetail, bool changeQty, decimal currentSumWeight)
        {
            var strObj = string.Format("商品:{0} 销售价格:{1}/{2} ", obj.ItemName, objDetail.SalesPrice.ToString("N2"), obj.UnitName);
            // The dialog gets the cart lines and the edit flag so it can allow for weight already
            // taken; on OK its quantity becomes the line quantity.
            using (FrmTakeWeight frmweight = new FrmTakeWeight(objDetail.SalesPrice, objDetail, ucAutoNewItemList1.SalesItemList, changeQty, currentSumWeight, obj))
            {
                frmweight.StartPosition = FormStartPosition.CenterScreen;
                frmweight.ShowDialog();
                if (frmweight.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    objDetail.SalesQty = frmweight.SalesQty;
                    Log.SaveLogByBusiness(string.Format("商品取重:{0}-{1},金额:{3},重量:{2}", obj.ItemCode, obj.ItemName, objDetail.SalesQty, objDetail.SalesPrice.ToString("N2")));
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region 根据条码计算商品重量
        private decimal GetSalesItemsWeight()
        {
            decimal tempa = 0.000M;
            if (ucAutoNewItemList1.SalesItemList != null && ucAutoNewItemList1.SalesItemList.Count > 0)
            {
                ucAutoNewItemList1.SalesItemList.ForEach(p =>
                {
                    // Only MeasureFlag exactly "Z" counts, since Equals is case-sensitive; the
                    // total is made positive so negative return quantities count by size.
                    if (p.MeasureFlag.Equals("Z"))
                    {
                        tempa += p.SalesQty;
                    }
                });
            }
            if (tempa < 0)
            {
                tempa = -tempa;
            }
            return tempa;
        }
        #endregion
        #endregion

        private void FrmAutoMainOne_Shown(object sender, EventArgs e)
        {
            //===增加副屏展示 20181207
            if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain == "1")
            {
                // Compact layout for the second screen: shorter rows, smaller fonts, moved
                // controls and a 290-pixel bottom row.
                Log.SaveLogByBusiness(@"进入样式更改");
                tbpFill.RowStyles[1] = new RowStyle(SizeType.Absolute, 70F);
                tbpFill.RowStyles[3] = new RowStyle(SizeType.Absolute, 100F);
                panel2.Dock = DockStyle.Fill;
                picShop.Size = new Size(380, 97);
                picShop.Location = new Point(106, -1);
                lblAmt.Size = new Size(281, 81);
                lblAmt.Location = new Point(85, 8);
                lblAmt.Font = new Font(@"黑体", 35F, FontStyle.Bold);
                lblShopQty.Location = new Point(38, 1);

                palPayAmt.Location = new Point(486, -3);
                palPayAmt.Size = new Size(232, 97);
                pnlCall.Size = new Size(93, 87);
                pnlCall.Location = new Point(8, 4);
                picCustLogin.Size = new Size(75, 73);
                picCustLogin.Location = new Point(16, 4);
                lblCustCode.Font = new Font(@"宋体", 14F, FontStyle.Regular);
                lblCustCode.Location = new Point(111, 24);
                lblCustPhone.Font = new Font(@"宋体", 14F, FontStyle.Regular);
                lblCustPhone.Location = new Point(381, 24);

                btnInputCode.BtnFont = new Font(@"宋体", 20F);
                btnShoppingbags.BtnFont = new Font(@"宋体", 20F);
                btnPrint.BtnFont = new Font(@"宋体", 20F);
                BtnUp.BtnFont = new Font(@"宋体", 25F);
                BtnDown.BtnFont = new Font(@"宋体", 25F);
                btnInputCode.Width = 134;
                btnShoppingbags.Width = 113;
                btnPrint.Width = 134;
                BtnUp.Width = 105;
                BtnDown.Width = 105;
                btnShoppingbags.Location = new Point(144, 3);
                btnPrint.Location = new Point(262, 3);
                BtnUp.Location = new Point(499, 4);
                BtnDown.Location = new Point(610, 4);
                tblBackgroud.RowStyles[2] = new RowStyle(SizeType.Absolute, 290F);
            }
            // The logo file under Img\LogoImage is loaded first, then UpdateLogoImg replaces it
            // with the store logo when a path is returned.
            string logoPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Img\\LogoImage\\fshpxx_mainlogo.png");
            pnlLogon.BackgroundImage = System.Drawing.Image.FromFile(logoPath);
            UpdateLogoImg();

        }
        /// <summary>
        /// 选择输入条码窗口
        /// </summary>
        private void palInput_Click(object sender, EventArgs e)
        {
            FrmInputItemCodes = new FrmAutoMainSelectItemKeys();
            // IsFocus stays true while the dialog is open and the chosen item is added, so
            // keyboard-hook scans are ignored meanwhile. It is cleared on every path.
            IsFocus = true;
            ShowDialog(FrmInputItemCodes);
            if (FrmInputItemCodes.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                IsFocus = true;
                var strItemCode = FrmInputItemCodes.CurrentItemCode;
                // A selected item object takes priority over a typed code.
                var currentItem = FrmInputItemCodes.CurrentItem;
                if (currentItem != null)
                {
                    ScanSKU(currentItem);
                }
                else if (!string.IsNullOrEmpty(strItemCode))
                {
                    ScanSKU(strItemCode);
                }
            }
            else
            {
                IsFocus = false;
            }
            IsFocus = false;
            txtItemCode.Focus();
        }

        /// <summary>
        /// 购物袋选项选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void palShoppingbags_Click(object sender, EventArgs e)
        {
            var strItemCode = SysConfig.GetInstance().G_BaseParamConfig.BaseShoppingBag;
            if (!string.IsNullOrEmpty(strItemCode))
            {
                // Full-width commas become ASCII commas, so "A，B" yields "and ItemCode in
                // (@ItemCode0,@ItemCode1)" with both codes bound as parameters rather than placed
                // in the SQL.
                string itemCodes = strItemCode.Replace("，", ",");
                var strItemCodes = itemCodes.Split(',');
                string strItemCodeSql = "";
                List<SQLiteParameter> lstParams = new List<SQLiteParameter>();
                for (int i = 0; i < strItemCodes.Length; i++)
                {
                    string paramName = "@ItemCode" + i;
                    if (string.IsNullOrEmpty(strItemCodeSql))
                    {
                        strItemCodeSql += paramName;
                    }
                    else
                    {
                        strItemCodeSql += "," + paramName;
                    }
                    lstParams.Add(new SQLiteParameter(paramName, strItemCodes[i]));
                }
                if (string.IsNullOrEmpty(strItemCodeSql)) return;
                string strSql = "and ItemCode in (" + strItemCodeSql.Trim() + ")";
                var lstObj = ItemBLL.getInstance().GetModelItem(strSql, lstParams.ToArray());
                if (lstObj != null && lstObj.Count > 0)
                {
                    List<ItemMaster> lstItemMasters = new List<ItemMaster>();
                    foreach (var bagItem in lstObj)
                    {
                        // Status "1" items are skipped, as are price-or-quantity entry types and
                        // weighed items, since bags are added with their default quantity.
                        if (bagItem != null
                            && bagItem.Status == "1")   //无效暂停销售商品
                        {
                            continue;
                        }
                        //检验是否为码重商品或者称重商品
                        if (bagItem.PriceQtyType == UnPriceQtyType.UnFeeNotQty || bagItem.PriceQtyType == UnPriceQtyType.FeeNotQty
                            || bagItem.PriceQtyType == UnPriceQtyType.UnFeeQty ||
                            bagItem.FlagType == MeasureFlagType.Weigh)
                        {
                            continue;
                        }
                        lstItemMasters.Add(bagItem);
                    }
                    if (lstItemMasters.Count > 0)
                    {
                        FrmBuyShoppingBag = new FrmShoppingBagList(lstItemMasters);
                        ShowDialog(FrmBuyShoppingBag);
                        IsFocus = true;
                        if (FrmBuyShoppingBag.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            if (FrmBuyShoppingBag.ItemBuyShoppingBagList != null && FrmBuyShoppingBag.ItemBuyShoppingBagList.Count > 0)
                            {
                                // Each chosen bag goes through ScanSKU(item), so stock checks,
                                // merge rules and repricing apply as for a scan.
                                foreach (var bagItem in FrmBuyShoppingBag.ItemBuyShoppingBagList)
                                {
                                    ScanSKU(bagItem);
                                }
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("不存在可用的购物袋选项！请联系管理员");
                        return;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("不存在可用的购物袋选项！请联系管理员");
                    return;
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("未设置购物袋选项！请联系管理员");
                return;
            }
        }
        /// <summary>
        /// 选择输入窗口
        /// </summary>
        public static void ShowDialog(Form forms)
        {
            // Shows the dialog over a 75% opaque black overlay, maximized on the main screen or
            // placed through UpMonitorsResolution; the overlay owns the dialog and is disposed
            // after it closes, and any exception is swallowed.
            Form frmBak = new Form();
            try
            {
                frmBak.StartPosition = FormStartPosition.CenterParent;
                frmBak.FormBorderStyle = FormBorderStyle.None;
                frmBak.Opacity = 0.75d;
                frmBak.BackColor = Color.Black;
                if (SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain != "1")
                {
                    Log.SaveLogBySecondScreen("主屏显示分层");
                    frmBak.WindowState = FormWindowState.Maximized;
                    frmBak.Show();
                }
                else
                {
                    Log.SaveLogBySecondScreen("副屏显示分层");
                    UpMonitorsResolution.ScreenShowFrm(frmBak, false);
                }
                forms.Owner = frmBak;
                forms.StartPosition = FormStartPosition.CenterScreen;
                forms.ShowDialog();
                frmBak.Dispose();
            }
            catch (Exception)
            { }
        }
        #region 补打印功能  20190324

        private void btnPrint_BtnClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(strAmtId))
            {
                // The reprint flag is set before the question and stays set even if the customer
                // answers No; printing uses the sale id kept from the last payment.
                SysConfig.GetInstance().homeReprint = true;
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否重印当前销售单据?", "重印提示") == DialogResult.No)
                {
                    return;
                }
                CommonBasePrint.PrintSalesById(strAmtId, SalesStatus, null);
            }
            txtItemCode.Focus();
        }
        #endregion

        public void UpdateLogoImg()
        {
            // A non-empty store logo path replaces whatever logo is shown.
            string strUrl = GetStoreLogoImg();
            if (!string.IsNullOrEmpty(strUrl))
            {
                this.pnlLogon.BackgroundImageLayout = ImageLayout.Stretch;
                this.pnlLogon.BackgroundImage = Image.FromFile(strUrl);
            }
        }
        private void ptnImage_Click(object sender, EventArgs e)
        {
            // Clicks on the advert area or the list return focus to the hidden code box.
            txtItemCode.Focus();
        }

        /// <summary>
        /// 清除已经存储的打包金额
        /// </summary>
        private void ClearDBAmt()
        {
            // For a bakery cart with lines, pyfsType "0" makes mode "1" ShopDBItem take its
            // removal branch, which strips packing rows; mode "2" zeroes each line's DBAmt and
            // clears its fee text.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.BakeStore
                && this.ucAutoNewItemList1.SalesItemList != null && this.ucAutoNewItemList1.SalesItemList.Count > 0)
            {
                pyfsType = "0";//清除打包方式设置
                if (SysConfig.GetInstance().BaseDBOnOff == "1")
                {
                    ShopDBItem();
                }
                else if (SysConfig.GetInstance().BaseDBOnOff == "2") //来自新自助烘焙，场景为非使用打包商品销售的场景，取消交易需清除已经赋值的打包金额
                {
                    if (ucAutoNewItemList1.SalesItemList.Sum(p => DataParse.GetDecimal(p.DBAmt)) > 0)
                    {
                        foreach (SalesDetailMaster bSale in ucAutoNewItemList1.SalesItemList)
                        {
                            if ((bSale.DBAmt ?? 0) > 0)
                            {
                                bSale.DBAmt = 0;
                                bSale.Define3 = "";
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the background thread started in the constructor, reading this form's StoreId
        /// and POSId.
        /// </summary>
        public void DownLoadPay()
        {
            //读取插件支付设置
            #region  插件支付线程启动  20181221
            PayConfiguration.PayParmerConfigurationExtend(this.StoreId, this.POSId, false);
            #endregion
        }
    }
}

/*
 * Runs a self-service checkout screen: it turns scanned codes into sale rows, keeps the visible
 * item list and totals current, and plays advertising video and images in the side panels. The
 * constructor reads the main-screen settings and config flags, starts DownLoadPay on a background
 * thread, subscribes to the barcode hook and wires each function tile's clicks to its handler. A
 * scanned string goes through ScanSKU(string), which decodes weighing-scale barcodes by the
 * configured layout, builds limit-item rows, or looks up a plain item and hands it to
 * ScanSKU(ItemMaster) and ScanSKUByBase. New rows reach ucAutoItemList1 through AddUCSalesRow and
 * AddNewUCSalesRow, and BindTTLSales then recomputes the total labels. The image loop shares
 * imgList and imgIndex between listImgsInDirectory, which fills the list, and timerImgLoop_Tick,
 * which cycles through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using System.IO;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TLog;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.CustManage;
using DrasaRia.SysManageUI;
using System.Threading;
using Newtonsoft.Json;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using System.Runtime.InteropServices;
using System.Media;
using DrasaRia.Pay;
namespace DrasaRia.MainMenu
{
    public partial class FrmAutoMain : BaseForm
    {
        #region 变量
        public CustMaster SelectedCustomer { get; set; }

        private PaymentMaster CurrentPayment { get; set; }

        private List<SalesPayMaster> lstSalesPay { get; set; }

        private DrasaRia.ItemManage.Entity.SalesCommonMaster CurrentSalesCommmon { get; set; }

        private string ItemCode;

        public string PayCode;

        private List<SalesDetailMaster> lstSalesDetail { get; set; }
        private string _returnSalesNo;
        public string ReturnSalesNo
        {
            get
            {
                return _returnSalesNo;
            }
        }

        public string ReturnSalesId { get; set; }

        //满金额减金额(固定价格负责)
        public decimal FullMarkdownAmt { get; set; }
        //满金额减金额(卡折扣价格)
        private decimal FullOrderDiscountAmt { get; set; }

        /// <summary>
        /// Keyboard-wedge barcode hook; the constructor subscribes BarCode_BarCodeEvent to its
        /// BarCodeEvent, so scans can arrive without the text box having focus.
        /// </summary>
        BardCodeHooK BarCode = new BardCodeHooK();

        /// <summary>
        /// Shown together with strPromotion as the two lines of lblTextName after each plain item
        /// is scanned through ScanSKU(ItemMaster).
        /// </summary>
        public string VipDiscount;

        public string VipNew;

        FrmInputItemCode frmInputItemCode = null;

        FrmMainScreen frm = null;

        public string strPromotion;

        public int statatus = 0;

        /// <summary>
        /// Filled by listImgsInDirectory, which clears it on each successful listing, and read in
        /// turn by timerImgLoop_Tick through imgIndex.
        /// </summary>
        List<Image> imgList = new List<Image>();

        public string strTransId = "";

        /// <summary>
        /// Set to false on every path where ScanSKU(string) rejects a scan with a message box.
        /// </summary>
        public bool IsFocus;

        public DrasaRia.SysManage.Entity.MainScreenMaster mainobj;

        public ReturnMachinelogo Machinelogo { get; set; }

        public bool isBeingPay = false;
        public string PayType { get; set; }
        public CommonDataDown comDataDown { get; set; }
        /// <summary>
        /// Declares the Windows multimedia command-string API from winmm.dll so the form can send
        /// text commands to the media control interface; the return value is the API's integer
        /// status.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        public static extern int mciSendString     //调用API
        (
            string m_strCmd,                       //指令字符串
            string m_strReceive,                   //设备相关信息？？
            int m_v1,              //无用
            int m_v2              //无用
        );

        /// <summary>
        /// Read from the embedded media player's settings in the constructor, so it holds the
        /// player volume at the time the form was built.
        /// </summary>
        int volume;

        public int PayCount;

        /// <summary>
        /// 开门标识
        /// </summary>
        public bool IsOpenDoor = true;

        /// <summary>
        /// Position of the next image that timerImgLoop_Tick shows; it wraps to zero once it
        /// reaches imgList.Count.
        /// </summary>
        private int imgIndex;

        private bool G_TxtFoucs;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pHeader;
        private System.Windows.Forms.Panel pLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutLeft;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTTLQty;
        private System.Windows.Forms.Label lblTTLAmt;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Panel pnlLogon;
        private System.Windows.Forms.Panel pnlColose;
        private System.Windows.Forms.Panel pnlCall;
        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Panel pnlVip;
        private System.Windows.Forms.Panel pnlPay;
        private System.Windows.Forms.Panel pnlPay1;
        private System.Windows.Forms.Label lblPay;
        private System.Windows.Forms.Label lblCall;
        private System.Windows.Forms.Panel pnlCall1;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.Panel pnlInput1;
        private System.Windows.Forms.Label lblVip;
        private System.Windows.Forms.Panel pnlVip1;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlLeftAD;
        private System.Windows.Forms.Label lblLeftText;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTextName;
        private System.Windows.Forms.PictureBox pictureBox2;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.Timer timerImgLoop;
        private System.Windows.Forms.PictureBox ptnIamge;
        private UCAutoNewItem ucAutoItem1;
        private UCAutoNewItemList ucAutoItemList1;
        private System.Windows.Forms.Panel pnlLowright;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.Panel pnlPage1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel pAdLeft;
        private System.Windows.Forms.PictureBox picDown;
        private System.Windows.Forms.PictureBox picUP;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.Timer timerVoice;
        private System.Windows.Forms.TextBox txtTemp;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel pnlOpenDoor;
        private System.Windows.Forms.Label lblOpenDoor;
        private System.Windows.Forms.Panel pnlOpenDoor1;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.Panel pnlVipPay;
        private System.Windows.Forms.Label lblVipPay;
        private System.Windows.Forms.Panel pnlVipPay1;

        #endregion
        #region 自助收银视图
        /// <summary>
        /// Default background colour components; the constructor replaces all three and repaints
        /// the form when the main-screen model carries a Color value.
        /// </summary>
        private int red = 43;
        private int green = 67;
        private int blue = 137;
        public FrmAutoMain()
        {
            InitializeComponent();
            // The label and the panel of the VIP-pay tile are both shown or hidden by the single
            // IsOpenADPay setting through chained assignment.
            lblVipPay.Visible = pnlVipPay.Visible = SysConfig.GetInstance().G_BaseParamConfig.IsOpenADPay;
            // DownLoadPay runs off the UI thread so building the form does not wait on it;
            // IsBackground lets the process exit even if that thread is still working.
            System.Threading.Thread th = new System.Threading.Thread(DownLoadPay) { IsBackground = true };
            th.Start();
            volume = axWindowsMediaPlayer1.settings.volume;//获得声音系统值
            frm = new FrmMainScreen();
            mainobj = new MainScreenMaster();

            //获取主界面数据
            mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();
            BarCode.BarCodeEvent += new BardCodeHooK.BardCodeDeletegate(BarCode_BarCodeEvent);
            // A case-insensitive match of the configured payment code against the
            // consumption-machine code renames the pay tile and changes the hint text; any other
            // code keeps the default pay label and shows the scan-to-pay hint.
            if (string.Compare(SysConfig.GetInstance().SysINIData.MPayCode, SysConfig.XKXFJPayCode, true) == 0)
            {
                lblPay.Text = "消费机";
                lblLeftText.Text = "温馨提示:";
                lblText.Text = "扫完所有商品后，请点击右侧“消费机”图标，完成付款";
            }
            else
            {
                lblLeftText.Text = "温馨提示:";
                lblText.Text = "扫完所有商品后,请直接扫描支付码付款,限支付宝和微信";
            }
            // Each tile's inner panel and label (and for the open-door and VIP-pay tiles also the
            // outer panel) route Click to one shared handler, so a tap anywhere on the tile does
            // the same thing.
            this.pnlCall1.Click += new EventHandler(this.pnlCall_Click);
            this.lblCall.Click += new EventHandler(this.pnlCall_Click);
            this.pnlInput1.Click += new EventHandler(this.pnlInput_Click);
            this.lblInput.Click += new EventHandler(this.pnlInput_Click);
            this.pnlVip1.Click += new EventHandler(this.pnlVip_Click);
            this.lblVip.Click += new EventHandler(this.pnlVip_Click);
            this.pnlPay1.Click += new EventHandler(this.pnlPay_Click);
            this.lblPay.Click += new EventHandler(this.pnlPay_Click);
            this.pnlOpenDoor.Click += new EventHandler(this.pnlOpenDoor_Click);
            this.pnlOpenDoor1.Click += new EventHandler(this.pnlOpenDoor_Click);
            this.lblOpenDoor.Click += new EventHandler(this.pnlOpenDoor_Click);
            this.pnlVipPay.Click += new EventHandler(this.vipPay_Click);
            this.pnlVipPay1.Click += new EventHandler(this.vipPay_Click);
            this.lblVipPay.Click += new EventHandler(this.vipPay_Click);
            // Color is split on commas and its first three parts taken as red, green and blue; for
            // example "43,67,137" gives FromArgb(43, 67, 137), which are also the defaults.
            if (mainobj.Color != null)
            {
                string[] rgb = mainobj.Color.ToString().Split(',');
                red = TData.DataParse.GetInt(rgb[0]);
                green = TData.DataParse.GetInt(rgb[1]);
                blue = TData.DataParse.GetInt(rgb[2]);
                this.BackColor = Color.FromArgb(red, green, blue);
            }
            IsVideo();
            // Changes raised by the item list are forwarded to CallUpdataOne.
            this.ucAutoItemList1.OnUpdateChanged += new EventHandler(this.CallUpdataOne);
            // When adverts are hidden, pLeft grows by the hidden panel's height plus 5 to fill the
            // gap; for example 400 + 200 + 5 gives a new height of 605.
            if (mainobj.HideAdve)
            {
                pnlLeft.Visible = false;
                pLeft.Height = pLeft.Height + pnlLeft.Height + 5;
            }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 自助收银主界面初始化
        /// </summary>
        private void InitAutoMain()
        {
            string imgPath = string.Empty;
            this.picUP.BackgroundImageLayout = ImageLayout.Stretch;
            imgPath = Utils.GetFilePath("icon/Advertise/Up.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.picUP.BackgroundImage = Image.FromFile(imgPath);
            }
            imgPath = Utils.GetFilePath("icon/Advertise/right_function.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.pnlPay.BackgroundImage = Image.FromFile(imgPath);
                this.pnlVip.BackgroundImage = Image.FromFile(imgPath);
                this.pnlInput.BackgroundImage = Image.FromFile(imgPath);
                this.pnlCall.BackgroundImage = Image.FromFile(imgPath);
                this.pnlOpenDoor.BackgroundImage = Image.FromFile(imgPath);
                this.pnlVipPay.BackgroundImage = Image.FromFile(imgPath);
            }
            imgPath = Utils.GetFilePath("icon/Advertise/Pay.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.pnlPay1.BackgroundImage = Image.FromFile(imgPath);
            }
            imgPath = Utils.GetFilePath("icon/Advertise/Vip.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.pnlVip1.BackgroundImage = Image.FromFile(imgPath);
            }
            imgPath = Utils.GetFilePath("icon/Advertise/Input.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.pnlInput1.BackgroundImage = Image.FromFile(imgPath);
            }
            imgPath = Utils.GetFilePath("icon/Advertise/Call.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.pnlCall1.BackgroundImage = Image.FromFile(imgPath);
            }
            imgPath = Utils.GetFilePath("icon/Advertise/vipPay.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.pnlVipPay1.BackgroundImage = Image.FromFile(imgPath);
            }
            this.pnlLeft.BackgroundImageLayout = ImageLayout.Stretch;
            imgPath = Utils.GetFilePath("icon/Advertise/Left.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.pnlLeft.BackgroundImage = Image.FromFile(imgPath);
            }
            this.picDown.BackgroundImageLayout = ImageLayout.Stretch;
            imgPath = Utils.GetFilePath("icon/Advertise/down.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.picDown.BackgroundImage = Image.FromFile(imgPath);
            }
            this.pLeft.BackgroundImageLayout = ImageLayout.Stretch;
            imgPath = Utils.GetFilePath("icon/Advertise/Item_boder.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.pLeft.BackgroundImage = Image.FromFile(imgPath);
            }
            imgPath = Utils.GetFilePath("icon/Advertise/OpenDoor.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.pnlOpenDoor1.BackgroundImage = Image.FromFile(imgPath);
            }
        }


        /// <summary>
        /// Plays the configured video file when it exists, otherwise the bundled advert video,
        /// looping and stretched to the player area.
        /// </summary>
        public void Video()
        {
            if (File.Exists(mainobj.RadioFilesPath))
            {
                axWindowsMediaPlayer1.URL = mainobj.RadioFilesPath ?? "";
            }
            else
            {
                axWindowsMediaPlayer1.URL = Utils.GetFilePath("icon/Advertise/DrasaRia.mp4");
            }
            axWindowsMediaPlayer1.settings.setMode("loop", true);
            axWindowsMediaPlayer1.Ctlcontrols.play();
            axWindowsMediaPlayer1.stretchToFit = true;
        }

        /// <summary>
        /// 展示静态图片
        /// </summary>
        public void ShowStaticImg()
        {
            try
            {
                pnlLowright.BackgroundImageLayout = ImageLayout.Stretch;
                string pathName = mainobj.StaticImageFilesPath ?? "";
                if (!string.IsNullOrEmpty(pathName) && File.Exists(pathName))
                {
                    pnlLowright.BackgroundImage = Image.FromFile(pathName);
                }
                else
                {
                    pathName = Utils.GetFilePath("icon/Advertise/RightAD.jpg");
                    pnlLowright.BackgroundImage = Image.FromFile(pathName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the configured image directory when it exists, otherwise the AD folder under the
        /// application's startup path, and changes the image every 3000 ms.
        /// </summary>
        public void ShowDynamicImg()
        {
            string pathName = mainobj.DynamicImageFilesPath ?? "";
            if (Directory.Exists(pathName))
            {
                this.StartImgLoop(pathName, "*.jpg", 3000);
            }
            else
            {
                string path = Path.Combine(Application.StartupPath, @"icon\Advertise\AD");
                this.StartImgLoop(path, "*.jpg", 3000);
            }
            // Shows the first image at once so the picture box is not empty until the first timer
            // tick.
            if (imgList != null && imgList.Count > 0)
            {
                Image img;
                img = imgList[0];
                this.ptnIamge.Image = img;
            }
        }

        /// <summary>
        /// 启动图片循环显示模式
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="filter"></param>
        /// <param name="interval"></param>
        public void StartImgLoop(string pathName, string filter,int interval)
       {
           this.timerImgLoop.Interval = interval;
           this.timerImgLoop.Start();
           this.listImgsInDirectory(pathName, filter);
           this.ptnIamge.Dock = DockStyle.Fill;
       }

        /// <summary>
        /// 枚举目录下的图片
        /// </summary>
        /// <param name="path"></param>
        /// <param name="filter"></param>
        private void listImgsInDirectory(string path, string filter)
        {
            if (!Directory.Exists(path))
                return;

            DirectoryInfo theDirectory = new DirectoryInfo(path);
            Image img = null;
            imgList.Clear();

            if (theDirectory != null && theDirectory.GetFiles() != null)
            {
                foreach (FileInfo file in theDirectory.GetFiles())
                {
                    if (string.Compare(file.Extension, ".jpg", true) == 0
                        || string.Compare(file.Extension, ".jpeg", true) == 0
                        || string.Compare(file.Extension, ".png", true) == 0
                        || string.Compare(file.Extension, ".bmp", true) == 0)
                    {
                        img = Image.FromFile(file.FullName);
                        imgList.Add(img);
                    }
                }
            }


        }

        /// <summary>
        /// Shows imgList[imgIndex] and then advances the index; with three images the index runs 0,
        /// 1, 2, then 3 is reset to 0, and the reset also covers a list that shrank after a reload.
        /// </summary>
        private void timerImgLoop_Tick(object sender, EventArgs e)
        {
            if (imgList.Count == 0)
                return;
            if (imgIndex >= imgList.Count)
                imgIndex = 0;
            Image image = imgList[imgIndex++];
            this.ptnIamge.Image = image;
        }

        /// <summary>
        /// 取行数
        /// </summary>
        /// <returns></returns>
        private int GetPageSize()
        {
            int pageSize = 1;
            if (ucAutoItemList1 != null)
            {
                pageSize = (ucAutoItemList1.Height / 38)-1;
            }
            return pageSize;
        }

        /// <summary>
        /// Enter scans the ItemCode field, not the text box contents, so that field must already
        /// hold the code when the key arrives.
        /// </summary>
        private void txtScanCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //判断是否有条形码
                this.ScanSKU(ItemCode);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="obj"></param>
        private void ScanSKU(ItemMaster obj)
        {
            ItemMaster item = obj;
            bool isScale = false;
            decimal a;
            a = default(decimal);
            decimal? QtyOrder = a;
            a = default(decimal);
            ScanSKUByBase(item, isScale, QtyOrder, a);
            lblTextName.Visible = true;
            lblTextName.Text = VipDiscount + "\n" + strPromotion;
        }



        /// <summary>
        /// 添加明细行
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="AddValue"></param>
        private void AddUCSalesRow(SalesDetailMaster objDetail, bool AddValue)
        {
            AddNewUCSalesRow(objDetail, AddValue);
            BindTTLSales();
        }


        /// <summary>
        /// 添加明细行2
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="AddValue"></param>
        private void AddNewUCSalesRow(SalesDetailMaster objDetail, bool AddValue)
        {
            if (AddValue && !objDetail.IsLimitItem)
            {
                List<SalesDetailMaster> lstItem = ucAutoItemList1.SalesItemList;

                //已存在的列表中
                if (this.ucAutoItemList1.Controls.Count > 0)
                {
                    // The last child control is cast directly to UCAutoNewItem, so the list must
                    // hold only row controls of that type.
                    UCAutoNewItem ucOld = (UCAutoNewItem)(this.ucAutoItemList1.Controls[this.ucAutoItemList1.Controls.Count - 1]);
                    int maxNo = 1;
                    if (ucOld != null && ucOld.salesItem != null)
                    {
                        maxNo = ucOld.salesItem.LineNo;
                    }
                    int lstCount = lstItem.Count;
                    if (maxNo != lstCount)
                    {
                        int nPageSize = GetPageSize();
                        if ((lstCount - maxNo) > ((nPageSize - maxNo) - 1))
                        {
                            this.ucAutoItemList1.Controls.Clear();
                            List<SalesDetailMaster> lstNewItem = lstItem.FindAll(p => p.LineNo > (lstCount - nPageSize));
                            if (lstNewItem != null)
                            {
                                foreach (SalesDetailMaster item in lstNewItem.OrderBy(p => p.LineNo))
                                {
                                    AddUCSalesRow(item,
                                                  false);
                                }
                            }
                        }
                    }
                }
            }
            ucAutoItemList1.AddSalesItem(objDetail, AddValue);
        }

        /// <summary>
        /// Fonts and the logo are set at Shown time; if any step throws, such as a missing logo
        /// file, the remaining steps are skipped and the error is only logged.
        /// </summary>
        private void FrmAutoMain_Shown(object sender, EventArgs e)
        {
            try
            {
                this.ucAutoItem1.SetLabelName();
                this.GetPageSize();
                this.lblStore.Font = new Font("楷体", 15, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblVersion.Font = new Font("楷体", 13, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblLeftText.Font = new Font("楷体", 15, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblText.Font = new Font("楷体", 15, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblTime.Font = new Font("楷体", 11, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblNum.Font = new Font("楷体", 16, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblTTLQty.Font = new Font("楷体", 16, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.label2.Font = new Font("楷体", 16, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblDiscount.Font = new Font("楷体", 16, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.label3.Font = new Font("楷体", 16, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblTTLAmt.Font = new Font("楷体", 16, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblTextName.Font = new Font("楷体", 14, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblPay.Font = new Font("楷体", 14, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblVip.Font = new Font("楷体", 14, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblInput.Font = new Font("楷体", 14, FontStyle.Bold, GraphicsUnit.Point, 134);
                this.lblCall.Font = new Font("楷体", 14, FontStyle.Bold, GraphicsUnit.Point, 134);
                string pathName = Path.Combine(Application.StartupPath, @"Img/LogoImage/window_autologo.png");
                this.pnlLogon.BackgroundImage = Image.FromFile(pathName);
                UpdateLogoImg();
            }
            catch (System.Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError("电脑自助收银界面shown错误:" + ex.Message);
            }
        }

        private void FrmAutoMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;
        }



        /// <summary>
        /// Empty input does nothing. The branches are tried in order: the four scale layouts, each
        /// gated by ElecBarRule, the exact length and the two-character ElecPrefixItem, then the
        /// limit-item code, then a plain item lookup. The length test comes before Substring in
        /// each condition, so short codes never reach Substring.
        /// </summary>
        private void ScanSKU(string strItem)
        {
            // Read once per scan; it only gates the limit-item branch, which is tried after the
            // scale layouts, so an 18-character scale code with a matching rule and prefix never
            // reaches it.
            bool isLimitItem = SysConfig.GetInstance().G_BaseParamConfig.LimitItemCodeFlag;
            if (!string.IsNullOrEmpty(strItem))
            {
                ItemMaster itemWf = null;
                #region 电子称
                //13位固定格式
                //FFWWWWWEEEEEC
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0
                    && strItem.Length == 13
                    && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
                {
                    // In this layout, characters 0-1 are the prefix, 2-6 the five-character item
                    // code and 7-11 the amount. For example, with LinkElecJEPlace set to 100, an
                    // amount field of "01234" gives 1234 / 100 = 12.34 passed as the amount.
                    string txtBarCodePre = strItem.Substring(0, 2);
                    string txtBarCode = strItem.Substring(2, 5);
                    string txtJe = strItem.Substring(7, 5);
                    itemWf = ItemBLL.getInstance().GetModelByItem(txtBarCode);


                    int _totalPriceInt = 0;
                    // The amount is parsed before the item is checked, so a bad amount is reported
                    // even when the item code is also unknown.
                    if (!Int32.TryParse(txtJe, out _totalPriceInt))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", txtJe), "商品");
                        IsFocus = false;
                        return;
                    }
                    if (itemWf == null)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", txtBarCode), "商品");
                        IsFocus = false;
                        return;
                    }
                    ScanSKUByBase(itemWf, true, _totalPriceInt / (decimal)SysConfig.LinkElecJEPlace, null);
                    return;
                }
                //13位不固定
                //FFWWWWWNNNNNC
                else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0
                    && strItem.Length == 13
                    && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
                {
                    // Characters 7-11 hold a weight here, and no amount is passed, only the
                    // weight.
                    string txtBarCodePre = strItem.Substring(0, 2);
                    string txtBarCode = strItem.Substring(2, 5);
                    string txtZl = strItem.Substring(7, 5);
                    itemWf = ItemBLL.getInstance().GetModelByItem(txtBarCode);
                    int _intZl = 0;


                    if (!Int32.TryParse(txtZl, out _intZl))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", txtZl), "商品");
                        IsFocus = false;
                        return;
                    }
                    if (itemWf == null)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", txtBarCode), "商品");
                        IsFocus = false;
                        return;
                    }
                    // Items whose MeasureFlag is "S" (case-insensitive) get the raw integer;
                    // others are scaled. For example, "01500" with LinkElecZLPlace set to 1000
                    // gives 1.5.
                    if (string.Compare(itemWf.MeasureFlag, "S", true) == 0)
                    {
                        ScanSKUByBase(itemWf, true, null, _intZl);
                    }
                    else
                    {
                        ScanSKUByBase(itemWf, true, null, (_intZl / (decimal)SysConfig.LinkElecZLPlace));
                    }
                    return;

                }
                //18位不固定
                //FFWWWWWNNNNNEEEEEC
                else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0
                    && strItem.Length == 18
                    && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
                {
                    // In this 18-character layout, characters 7-11 are the weight and 12-16 the
                    // amount; both are parsed, and the amount is scaled by LinkElecJEPlace.
                    string txtBarCodePre = strItem.Substring(0, 2);
                    string txtBarCode = strItem.Substring(2, 5);
                    string txtZl = strItem.Substring(7, 5);
                    string txtJe = strItem.Substring(12, 5);
                    itemWf = ItemBLL.getInstance().GetModelByItem(txtBarCode);


                    int _intZl = 0;

                    if (!Int32.TryParse(txtZl, out _intZl))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", txtZl), "商品");
                        IsFocus = false;
                        return;
                    }
                    int _totalPriceInt = 0;
                    if (!Int32.TryParse(txtJe, out _totalPriceInt))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", txtJe), "商品");
                        IsFocus = false;
                        return;
                    }
                    if (itemWf == null)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", txtBarCode), "商品");
                        IsFocus = false;
                        return;
                    }
                    if (string.Compare(itemWf.MeasureFlag, "S", true) == 0)
                    {
                        ScanSKUByBase(itemWf, true, _totalPriceInt / (decimal)SysConfig.LinkElecJEPlace, _intZl);
                    }
                    else
                    {
                        ScanSKUByBase(itemWf, true, _totalPriceInt / (decimal)SysConfig.LinkElecJEPlace, (_intZl / (decimal)SysConfig.LinkElecZLPlace));
                    }
                    return;
                }
                //18位不固定
                //FFWWWWWEEEEENNNNNC
                else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0
                   && strItem.Length == 18
                  && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
                {
                    // This layout puts the amount at 7-11 and the weight at 12-16, with a check
                    // character at 17, and logs the parsed parts before the lookup.
                    string txtBarCodePre = strItem.Substring(0, 2);
                    string txtBarCode = strItem.Substring(2, 5);
                    string txtZl = strItem.Substring(12, 5);
                    string txtJe = strItem.Substring(7, 5);
                    string txtCheckCode = strItem.Substring(17, 1);

                    TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为18位金额+重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", strItem, txtBarCodePre, txtBarCode, txtZl, txtJe, txtCheckCode));

                    itemWf = ItemBLL.getInstance().GetModelByItem(txtBarCode);


                    int _intZl = 0;

                    if (!Int32.TryParse(txtZl, out _intZl))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", txtZl), "商品");
                        IsFocus = false;
                        return;
                    }
                    int _totalPriceInt = 0;
                    if (!Int32.TryParse(txtJe, out _totalPriceInt))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", txtJe), "商品");
                        IsFocus = false;
                        return;
                    }
                    if (itemWf == null)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", txtBarCode), "商品");
                        IsFocus = false;
                        return;
                    }
                    // The code is rebuilt from the prefix, the found item's ItemCode, the amount,
                    // the weight and the check character, and the scan is accepted only if it
                    // matches the trimmed input without regard to case. An item whose code is not
                    // exactly the scanned five characters therefore fails, and that mismatch is
                    // only logged, with no message and no change to IsFocus.
                    string ChkBarCode = txtBarCodePre + itemWf.ItemCode + txtJe + txtZl + txtCheckCode;
                    if (string.Compare(strItem.Trim(), ChkBarCode.Trim(), true) == 0)
                    {
                        itemWf.BarCode = ChkBarCode;
                        if (string.Compare(itemWf.MeasureFlag, "S", true) == 0)
                        {
                            ScanSKUByBase(itemWf, true, _totalPriceInt / (decimal)SysConfig.LinkElecJEPlace, _intZl);
                        }
                        else
                        {
                            ScanSKUByBase(itemWf, true, _totalPriceInt / (decimal)SysConfig.LinkElecJEPlace, (_intZl / (decimal)SysConfig.LinkElecZLPlace));
                        }
                    }
                    else
                    {
                        TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, ChkBarCode));
                    }
                    return;
                }
                else if (
                    (isLimitItem)
                    && (strItem.StartsWith("88") && strItem.Length == 18)
                    )
                {
                    // A null result ends the scan silently. Otherwise the row is numbered after
                    // the current list (count + 1, or 1 when there is no list), added, and the
                    // list and totals are refreshed.
                    SalesDetailMaster objLimitSales = CommonSales.GetLimitItemBySales(strItem, txtItemCode);
                    if (objLimitSales == null)
                    {
                        return;
                    }
                    if (this.ucAutoItemList1.SalesItemList != null)
                    {
                        objLimitSales.LineNo = this.ucAutoItemList1.SalesItemList.Count + 1;
                    }
                    else
                    {
                        objLimitSales.LineNo = 1;
                    }

                    AddUCSalesRow(objLimitSales, true);
                    RefreshSalesUCData();
                    BindTTLSales();
                    return;
                }
                #endregion
                else
                {
                    // Items with Status "1" are refused as no longer on sale, and items with IsSys
                    // equal to 1 are refused as not addable; both checks run before a found item
                    // is added.
                    itemWf = ItemBLL.getInstance().GetModelByItem(strItem);
                    if (itemWf != null
                        && itemWf.Status == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", itemWf.ItemCode, itemWf.ItemName), "商品");
                        IsFocus = false;
                        return;
                    }
                    if (itemWf != null
                   && itemWf.IsSys == 1)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]不允许增加.", itemWf.ItemCode, itemWf.ItemName), "商品");
                        IsFocus = false;
                        return;
                    }
                    if (itemWf != null)
                    {
                        ScanSKU(itemWf);
                        return;
                    }
                    else if (strItem.Length < 16)
                    {
                        IsFocus = false;
                        DrasaRiaMessageBox.ShowMsg(string.Format("未搜索到该商品[{0}].", strItem), "商品");
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// The shown total is the absolute list amount minus FullMarkdownAmt for rows with
        /// FixedFullOrgPrice set and TimesDKGoods not set. For example, a list amount of -50 and
        /// two qualifying rows with markdowns of 3 and 2 give 50 - 5 = 45. Quantity and discount
        /// are copied from the list as they are.
        /// </summary>
        public void BindTTLSales()
        {
            lblTTLAmt.Text = (Math.Abs(ucAutoItemList1.ShopTTLSalesAmt)
                  - ucAutoItemList1.SalesItemList.FindAll(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(p => p.FullMarkdownAmt)).ToString();
            lblTTLQty.Text = ucAutoItemList1.TTLSalesQty.ToString();
            lblDiscount.Text = ucAutoItemList1.TTLSalesDiscount.ToString();
        }
        #endregion
    }
}

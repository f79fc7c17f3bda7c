/*
 * Drives a borderless customer-facing window on a second monitor. It shows the current sale line,
 * a page of line rows, totals, discount, change, member details and an optional scale weight,
 * beside an advertising area. Sale data arrives through SysConfig.SecondAddItem and flows
 * AddControl → AddItem → CreateSalesControl → BindDataSource → CalcTTLAmount, which fills the row
 * controls and labels. The ad area is one of four: a looping image slideshow, a Windows Media
 * Player ActiveX video, an ad SDK slot, or a full-screen image panel that replaces the whole
 * layout. The single G_pictureBox is passed between panelDisplay, palImgFullScreen and
 * panelDisplayThird, so the code that moves it decides which ad is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace DrasaRia
{
    public partial class FrmSecondScreen : Form
    {
        /// <summary>
        /// Window message for a left button press in the non-client area; panelTop_MouseDown sends
        /// it with HT_CAPTION so the OS drags this borderless form as if its title bar was grabbed.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;                      //æ¯éþ
        /// <summary>
        /// Hit-test value that makes the OS treat the press as being on the caption.
        /// </summary>
        public const int HT_CAPTION = 0x2;                             //æ¯éä½ç½®

        /// <summary>
        /// Ad slot created by playSDK and hosted in either the full-screen panel or panelDisplay.
        /// </summary>
        Esell.SDK.Controls.AdSlotControl slot;
        /// <summary>
        /// When true, the Shown handler does not call playSDK again in ad SDK mode.
        /// </summary>
        public bool isInitEsell = false;

        /// <summary>
        /// Shared picture box for slideshow images, item pictures and pay codes; StartImgLoop and
        /// ShowPayCode replace it with new instances, so any earlier reference stops being the
        /// visible one.
        /// </summary>
        private PictureBox G_pictureBox { get; set; }   //è¾å¥å¾ç
        private PictureBox payCodeBox { get; set; }
        /// <summary>
        /// Slideshow images, filled by ListImgsInDirectory and cycled by timerImgLoop_Tick;
        /// StartImgLoop disposes them before it reloads.
        /// </summary>
        public List<Image> G_imgList { get; set; }
        /// <summary>
        /// è®¾ç½®ç§¤éé
        /// </summary>
        /// <param name="weight"></param>
        public void SetWeight(string weight)
        {
        }
        /// <summary>
        /// è®¾ç½®ç§¤éé
        /// </summary>
        /// <param name="weight"></param>
        public void SetUpWeight(string weight)
        {
            // Reset first so that when the weight display is hidden the label holds "0.000" and
            // not a stale reading.
            lblWeight.Text = "0.000";
            // PicWeight.Visible is set from configuration by SetPicWeightVisible, so the incoming
            // weight is shown only when weighing display is enabled.
            if (PicWeight.Visible)
            {
                lblWeight.Text = weight;
            }
        }
        /// <summary>
        /// Index of the next slideshow image; the tick handler wraps it to 0 once it reaches the
        /// list count.
        /// </summary>
        private int ImgIndex;
        /// <summary>
        /// éè¿å¾åºæ®µçº¿ç¨æ§å¶å¹¿åæ­æ¾æ¶é´
        /// </summary>
        System.Timers.Timer Timer_ItemImgClose = new System.Timers.Timer();
        /// <summary>
        /// æ¯å¦å¼å¯å¨å±å¹¿å
        /// </summary>
         private string ImgFullScreen
        {
            // Read from configuration on every access, so a changed setting takes effect at the
            // next check; "1" selects full-screen ad mode.
            get { return SysConfig.GetInstance().SysINIData.ImgFullScreen; }
        }

        /// <summary>
        /// è´§å¸ç¬¦å· 0æ¯¢1{äººæ°å¸}è±æä¸çº¿åæ¯"}£"
        /// </summary>
        private string paySymbol
        {
            get
            {
                // Prefixed to every money label in this form; with a symbol of "$" a zero amount
                // reads "$0.00".
                var paySymbol = SysConfig.GetInstance().paySymbol;  //è´§å¸ç´¢å¼æ è®°
                // English mode drops the symbol entirely, so amounts show as bare numbers such as
                // "0.00".
                if (Language == "EN") { paySymbol = ""; } //è±æ
                return paySymbol;
            }
        }
        /// <summary>
        /// è¯­è¨®ç¯å¢ï¼åºåå¯è½®ä¸­æã 1æ¯ä¸­æ2æ¯è±ææ°ä»¥åæ¯æå¯è½®äºè¯­çï¼æä»¥æ¾äºä¸ä¸ªstringç±»åçæ å¼
        /// </summary>
        private string Language { get; set; } = "CHS";
        /// <summary>
        /// Builds the designer layout, then adjusts it from configuration; the form subscribes to
        /// sale updates here, so it must be constructed before items are sent.
        /// </summary>
        public FrmSecondScreen()
        {
            InitializeComponent();
            // The "Language" key must exist in app settings: a missing key yields null and
            // ToString then throws.
            Language = System.Configuration.ConfigurationManager.AppSettings["Language"].ToString();
            // The designer gives this table a fixed 580-pixel column; it is replaced by one column
            // exactly as wide as the panel so that the row controls fill it.
            tableLeftItem.ColumnStyles.Clear();
            tableLeftItem.ColumnStyles.Add(new ColumnStyle() { Width = tableLeftItem.Width, SizeType = SizeType.Absolute });

            // Fill is set here rather than in the designer so the full-screen panel covers the
            // whole client area at run time.
            palImgFullScreen.Dock = DockStyle.Fill;
            // Initial box; StartImgLoop copies its SizeMode onto each replacement.
            G_pictureBox = new System.Windows.Forms.PictureBox();
            G_imgList = new List<Image>();
            payCodeBox = new System.Windows.Forms.PictureBox();
            // The cross-thread check is turned off so that handlers not on the UI thread can set
            // controls directly.
            Control.CheckForIllegalCrossThreadCalls = false;
            // With the form as SynchronizingObject, the System.Timers.Timer raises Elapsed through
            // the form's Invoke, so its handler can change layout rows directly.
            Timer_ItemImgClose.SynchronizingObject = this;
           // Every sale update raised through SysConfig reaches AddControl, which marshals itself
           // onto the UI thread.
           SysConfig.SecondAddItem += new SecondAddItemHandler(this.AddControl);

            // The full-screen image panel is shown at start only when image/video playing is on
            // and full-screen mode is "1"; otherwise the sale layout is shown.
            if (SysConfig.G_SecondScreenConfig.PlayImageVideo && ImgFullScreen == "1")
            {
                palImgFullScreen.Visible = true;
                palMain.Visible = false;
            }
            else
            {
                palImgFullScreen.Visible = false;
                palMain.Visible = true;
            }

            //é»è®¤ä¸å±ç¤ºå¹¿å æ­æ¾å¾ç
            this.rightTablePanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
        }
       
        /// <summary>
        /// å å¥æ°çæå®ä¾
        /// </summary>
        /// <param name="param"></param>
        private void AddControl(ControlParam param)
        {
            // Event raisers on other threads are redirected: Invoke blocks until AddControl runs
            // again on the UI thread, then this call returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<ControlParam>(AddControl), param);
                return;
            }
            // Unpacks the event parameter into AddItem's arguments: line list, newest line, page
            // size, first index, total and cash type.
            this.AddItem(param.LstSales, param.SalesDetail, param.PageSize, param.nIndex, param.ShopTTLSalesAmt, param.cashType);

        }

        /// <summary>
        /// Runs once the form is first displayed; loads separator images, starts the chosen ad mode
        /// and resets the current-item labels.
        /// </summary>
        private void FrmSecondScreen_Shown(object sender, EventArgs e)
        {
            // Images are loaded only when a non-empty path comes back, so a missing file leaves
            // the separators blank.
            string path = Utils.GetFilePath("icon/Screen/screen_dottedline.jpg");
            if (!string.IsNullOrEmpty(path))
            {
                // The same file is loaded twice so each separator owns its own Image object.
                this.picLineTop.BackgroundImage = Image.FromFile(path);
                this.picLineFooter.BackgroundImage = Image.FromFile(path);
            }

            path = Utils.GetFilePath("icon/Screen/screen_shadow.png");
            if (!string.IsNullOrEmpty(path))
            {
                this.picShadow.BackgroundImage = Image.FromFile(path);
            }
            // Ad mode "2" uses the ad SDK; any other value uses the media player, unless
            // image/video playing is configured, in which case nothing starts here.
            if(SysConfig.GetInstance().G_ScreenAdsTunOffConfig.IsScreenAdsTunOff == "2") //å¹¿åå¼å³
            {
                if (!isInitEsell)
                {
                    playSDK();
                }
            }
            else
            {
                if (!SysConfig.G_SecondScreenConfig.PlayImageVideo)
                {
                    // The player is created and hosted in panelDisplay before any settings can be
                    // changed on it.
                    CreateMediaPlayer();//ç¬¼å®å¹¿åæ­æ¾æ§ä»¶
                    if (this.G_autoMediaPlayer.settings != null)//å¾ªç¯æ­æ¾è®¾ç½®ä¸ºtrue
                    {
                        // Loop mode makes the single video repeat without further calls.
                        this.G_autoMediaPlayer.settings.setMode("loop", true);
                    }

                    //1è¡¨ç¤ºæ´å±ç¯å¢æ­æ¾ï¼0æ­£å¸¸æ­æ¾
                    if (SysConfig.GetInstance().G_ScreenAdsTunOffConfig.IsScreenAdsTunOff == "1")
                    {
                        // ForeachFile fills fileArg by reference and returns a path from the
                        // ScreenPosterImage folder under the startup directory.
                        string fileArg = "";
                        string strPath = JsonFile<string>.ForeachFile(Application.StartupPath + "\\" + "Img" + "\\" + "ScreenPosterImage" + "\\", ref fileArg);
                        // Stored back in shared configuration so later PlayVideo and OpenAdver
                        // calls use the same path.
                        SysConfig.G_SecondScreenConfig.FilesPath = strPath;
                    }
                    // PlayVideo does nothing when the path is not an existing file, leaving the
                    // panel as created.
                    PlayVideo(SysConfig.G_SecondScreenConfig.FilesPath);
                }
            }
            if (Language == "EN")
            {
                // Only English has translated captions; any other value keeps the designer's
                // Chinese text.
                ChangeLanguage();
            }
            // The designer placeholders are replaced with an empty item and zero amounts carrying
            // the current currency symbol.
            lblItemAmt.Text = string.Format($"{paySymbol}0.00");
            lblItemName.Text = string.Empty;
            lblItemQty.Text = string.Empty;
            lbltotal.Text = string.Format($"{paySymbol}0.00");
        }
        /// <summary>
        /// Swaps fixed captions for English; only the header row ucsCreenRow1 is changed here,
        /// while data rows get the language through their constructor in CreateSalesControl.
        /// </summary>
        private void ChangeLanguage()
        {
            lblName.Text = "PN";
            lblQty.Text = "Qty";
            lblRetail.Text = "Price";
            lblSubTtl.Text = "SubTotal";
            lblChangeName.Text = "CHANGE AMT:";
            lblTotalPay.Text = "PAY AMT:";
            lblTotalQty.Text = "QTY:";
            lblDisc.Text = "DISC:";
            lblSubTotal.Text = "TOTAL:";
            lblWeightzt.Text = "WEIGHT";
            lblItemTitle.Text = "PRODUCT INFORMATION";
            ucsCreenRow1.SetEnglishTitel();
        }
        /// <summary>
        /// åå»ºæ­æ¾æä»¶
        /// </summary>
        private void CreateMediaPlayer()
        {
            // Resources are needed for the saved ActiveX state that the player requires before
            // use.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSecondScreen));
            this.G_autoMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            // 
            // panelDisplay
            // 
            this.panelDisplay.Controls.Add(this.G_autoMediaPlayer);
            // These panelDisplay values repeat the designer's layout; with Dock set to Fill, the
            // size given is replaced by the docked size.
            this.panelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisplay.Location = new System.Drawing.Point(0, 135);
            this.panelDisplay.Margin = new System.Windows.Forms.Padding(0);
            this.panelDisplay.Name = "panelDisplay";
            this.panelDisplay.Size = new System.Drawing.Size(851, 533);
            this.panelDisplay.TabIndex = 1;
            // 
            // G_autoMediaPlayer
            // 
            this.G_autoMediaPlayer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.G_autoMediaPlayer.Enabled = true;
            this.G_autoMediaPlayer.Location = new System.Drawing.Point(0, 0);
            this.G_autoMediaPlayer.Margin = new System.Windows.Forms.Padding(0);
            this.G_autoMediaPlayer.Name = "G_autoMediaPlayer";
            // The ActiveX control must receive its saved OcxState before it is first shown, or its
            // properties cannot be set.
            this.G_autoMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("G_autoMediaPlayer.OcxState")));
            this.G_autoMediaPlayer.Size = new System.Drawing.Size(846, 531);
            this.G_autoMediaPlayer.TabIndex = 1;
            // Kept hidden until PlayVideo sets a URL and makes it visible.
            this.G_autoMediaPlayer.Visible = false;
            // "none" hides the player's own buttons and seek bar so only the video shows.
            this.G_autoMediaPlayer.uiMode = "none";
        }

        /// <summary>
        /// The configured welcome text replaces the designer default only when non-empty; the clock
        /// timer starts and the weight widgets follow configuration.
        /// </summary>
        private void FrmSecondScreen_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(SysConfig.G_SecondScreenConfig.WeiComeTitle))
            {
                this.lblScreenTitle.Text = SysConfig.G_SecondScreenConfig.WeiComeTitle;
            }
            lblCustInfo.Text = string.Empty;
            // With its 1000 ms interval, timerScreen refreshes the date label once a second.
            timerScreen.Enabled = true;
            SetPicWeightVisible();
        }

        public void ShowDoubleScreen()
        {
            if (this == null)
            {
                MessageBox.Show("副屏未做初始化！");
                return;
            }
            // Only with two or more monitors is the form positioned and shown; with one monitor
            // this method does nothing visible.
            Screen[] sc = System.Windows.Forms.Screen.AllScreens;
            if (sc.Length > 1)
            {
                //å¤å®æ¯å¦æ¾ç¤ºåºåºå¾å
                string IsShowItems = SysConfig.GetInstance().SysINIData.IsShowItems;
                // Any non-blank value other than "0" collapses the 135-pixel current-item header
                // row to zero height.
                if (!string.IsNullOrWhiteSpace(IsShowItems) && IsShowItems != "0")
                {
                    //åå¿ä¸å±ç¤ºåºåºå¾å
                    this.rightTablePanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);
                    if (SysConfig.GetInstance().G_ScreenAdsTunOffConfig.IsScreenAdsTunOff == "2")
                    {
                        // palImgFullScreen is docked to fill the form, so its height is the client
                        // height; 77 pixels are left for the ad row, e.g. 768 − 77 = 691.
                        float height = palImgFullScreen.Height;
                        height = height - 77; //ç¬¬ä¸æ¹å¹¿å
                        this.rightTablePanel.RowStyles[1] = new RowStyle(SizeType.Absolute, height);
                    }
                }
                else
                {
                    //åå¿ä¸å±ç¤ºåºåºå¾å
                    this.rightTablePanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 135);
                    if (SysConfig.GetInstance().G_ScreenAdsTunOffConfig.IsScreenAdsTunOff == "2")
                    {
                        float height = palImgFullScreen.Height;
                        // Here the header keeps its 135 pixels as well, e.g. 768 − 135 − 77 = 556.
                        height = height - 135 - 77; //ç¬¬ä¸æ¹å¹¿å
                        this.rightTablePanel.RowStyles[1] = new RowStyle(SizeType.Absolute, height);
                    }
                }




                this.FormBorderStyle = FormBorderStyle.None;
                // "1" places the form on the first entry of AllScreens, any other value on the
                // second.
                if (SysConfig.IsReveScreen == "1")
                {
                    // Left and Top are overwritten by the Location set two steps later, so the
                    // values logged after Show are the form's position, not the screen size.
                    this.Left = sc[0].Bounds.Width;
                    this.Top = sc[0].Bounds.Height;
                    // Manual start position makes Windows honour the Location given instead of
                    // choosing its own.
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = sc[0].Bounds.Location;
                    var p = new Point(sc[0].Bounds.Location.X, sc[0].Bounds.Location.Y);
                    // Maximizing after moving fills the monitor that contains the new location.
                    this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    this.Show();
                    Log.SaveLogBySecondScreen($"副屏成功显示,分辨率宽:{this.Left.ToString()},高:{this.Top.ToString()}");
                }
                else
                {
                    this.Left = sc[1].Bounds.Width;
                    this.Top = sc[1].Bounds.Height;
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = sc[1].Bounds.Location;
                    var p = new Point(sc[1].Bounds.Location.X, sc[1].Bounds.Location.Y);
                    this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    this.Show();
                    Log.SaveLogBySecondScreen($"副屏成功显示,分辨率宽:{this.Left.ToString()},高:{this.Top.ToString()}");
                }
            }
        }


        /// <summary>
        /// è½®ææ­æ¾å¾ç
        /// </summary>
        /// <param name="pathName">å¾çæä»¶å¤¹å¨é¨è·¯å¾</param>
        /// <param name="interval">å¾çå°ç¿»é¡µè½®æå»é¼çæ¶é´</param>
        public void StartImgLoop(string pathName, int interval)
        {
            // Rebuilds the slideshow from a folder and starts it; interval is in milliseconds and
            // must be at least 1, because the WinForms timer rejects smaller values.
            try
            {
                if (this.G_autoMediaPlayer != null)
                {
                    // Any playing video is stopped before the panel is cleared for images.
                    this.G_autoMediaPlayer.Ctlcontrols.stop();
                }
                if (!string.IsNullOrEmpty(SysConfig.G_SecondScreenConfig.WeiComeTitle))
                {
                    this.lblScreenTitle.Text = SysConfig.G_SecondScreenConfig.WeiComeTitle;
                }
                // The loop is stopped before the images are disposed so no tick shows a disposed
                // image.
                this.timerImgLoop.Stop();
                Thread.Sleep(100);
                if (G_imgList != null && G_imgList.Count > 0)
                {
                    // Every old image is released before the list is emptied and refilled.
                    G_imgList.ForEach(p => p.Dispose());
                }

                G_imgList.Clear();

                if (ImgFullScreen == "1")
                {
                    // Controls.Clear only detaches the children from the panel; it does not
                    // dispose them.
                    this.palImgFullScreen.Controls.Clear();
                }
                else
                {
                    if (this.panelDisplay.Controls != null)
                    {
                        this.panelDisplay.Controls.Clear();   //æ´æ°åæ¶é´åéè¦æ¸é¤controlï¼åå»ºå¾åBoxåä»åå°æä¸æ¥
                    }
                }
                // Refills G_imgList; a missing folder leaves it empty, and the tick handler then
                // does nothing.
                ListImgsInDirectory(pathName);
                // A fresh box is made, keeping the previous SizeMode, so the old one, possibly
                // parented elsewhere, is no longer used.
                PictureBoxSizeMode modeSize = this.G_pictureBox.SizeMode;
                G_pictureBox = new PictureBox();
                G_pictureBox.SizeMode = modeSize;
                if (ImgFullScreen == "1")
                {
                    this.palImgFullScreen.Controls.Add(G_pictureBox);
                    Log.SaveLogByError("副屏22");
                }
                else
                {
                    this.panelDisplay.Controls.Add(G_pictureBox);
                }
                // Fill is set after adding to the panel so the box takes that panel's full area.
                G_pictureBox.Dock = DockStyle.Fill;
                // OpenAdver passes seconds × 1000, e.g. a setting of 5 gives 5000 ms per image.
                timerImgLoop.Interval = interval;
                timerImgLoop.Start();
            }
            catch (Exception ex)
            {
                // Any failure is only logged, so the loop can be left stopped and the panel empty.
                Log.SaveLogByError("开启广告：" + ex.ToString());
            }
        }





        /// <summary>
        /// åæ­¢è½®ææ­æ¾å¾ç
        /// </summary>
        public void StopImgLoop()
        {
            // Images and the picture box stay where they are; only the cycling stops.
            this.timerImgLoop.Stop();
        }

        /// <summary>
        /// æ­æ¾è§é¢å¾ç
        /// </summary>
        /// <param name="path">æä»¶è·¯å¾</param>
        public void PlayVideo(string path)
        {
            // A missing file is ignored silently and the current display is left unchanged.
            if (File.Exists(path))
            {

                // The player is created lazily when image mode ran first and no player exists yet.
                if (this.G_autoMediaPlayer == null)
                {
                    CreateMediaPlayer();
                    if (this.G_autoMediaPlayer.settings != null)//å¾ªç¯æ­æ¾è®¾ç½®ä¸ºtrue
                    {
                        this.G_autoMediaPlayer.settings.setMode("loop", true);
                    }
                }
                if (!string.IsNullOrEmpty(SysConfig.G_SecondScreenConfig.WeiComeTitle))
                {
                    this.lblScreenTitle.Text = SysConfig.G_SecondScreenConfig.WeiComeTitle;
                }
                // Images stop cycling, and panelDisplay is emptied so the player is its only child
                // before playback starts.
                this.timerImgLoop.Stop();
                this.panelDisplay.Controls.Clear();
                this.panelDisplay.Controls.Add(this.G_autoMediaPlayer);
                // Setting URL loads the file; play then starts it at once.
                this.G_autoMediaPlayer.URL = path;   //è§é¢æä»¶æå¨ä½ç½®ï¼ç¨çAxWindowsMediaPlayeræ¥æ­æ¾
                this.G_autoMediaPlayer.Visible = true;
                this.G_autoMediaPlayer.Ctlcontrols.play();
            }
        }

        /// <summary>
        /// åæ­¢è§é¢æ­æ¾
        /// </summary>
        public void StopVideo()
        {
            if (this.G_autoMediaPlayer != null)
            {
                // Stopping before removal keeps audio from continuing after the player leaves the
                // panel.
                this.G_autoMediaPlayer.Ctlcontrols.stop(); //ä¼ææææç°è±¡
            }
            this.panelDisplay.Controls.Remove(this.G_autoMediaPlayer);
        }
        /// <summary>
        /// ççªå¹¿å
        /// </summary>
        private void timerImgLoop_Tick(object sender, EventArgs e)
        {
            // With no images loaded each tick returns at once.
            if (this.G_imgList.Count <= 0)
            {
                return;
            }
            // Wraps the index, e.g. with 3 images it shows 0, 1, 2 and then 0 again.
            if (ImgIndex >= this.G_imgList.Count)
            {
                ImgIndex = 0;
            }
            Image img = this.G_imgList[ImgIndex++];
            // Each tick forces StretchImage, so a pay code or item picture's centre mode is undone
            // at the next tick.
            this.G_pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.G_pictureBox.Image = img;
            if (ImgFullScreen == "1")
            {
                // In full-screen mode the layout returns to the full-screen ad only when the item
                // total label reads zero, meaning no item is being shown.
                string allTotal = lbltotal.Text;
                if (!string.IsNullOrEmpty(paySymbol) && allTotal.Contains(paySymbol))
                {
                    // Convert.ToChar needs a one-character symbol; a "$0.00" label splits into ""
                    // and "0.00". With a blank symbol, as in English, this test is skipped and the
                    // form never switches back here.
                    string[] allResult = allTotal.Split(Convert.ToChar(paySymbol));

                    if (allResult.Length == 2 && DataParse.GetDecimal(allResult[1]) == 0)
                    {
                        this.palImgFullScreen.Visible = true;
                        this.palMain.Visible = false;
                        if (this.panelDisplay.Controls != null)
                        {
                            this.panelDisplay.Controls.Clear();
                        }
                        // Adding the box to the full-screen panel also removes it from whichever
                        // panel held it.
                        this.palImgFullScreen.Controls.Add(G_pictureBox);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the shared picture box to the panel matching the current full-screen setting and
        /// shows that layout.
        /// </summary>
        public void ChangeScreen()
        {
            if (ImgFullScreen == "1")
            {
                this.palImgFullScreen.Visible = true;
                this.palMain.Visible = false;
                if (this.panelDisplay.Controls != null)
                {
                    this.panelDisplay.Controls.Clear();
                }
                // A control has one parent, so this Add takes the box out of panelDisplay or
                // panelDisplayThird.
                this.palImgFullScreen.Controls.Add(G_pictureBox);
            }
            else
            {
                this.palImgFullScreen.Visible = false;
                this.palMain.Visible = true;
                if (this.palImgFullScreen.Controls != null)
                {
                    this.palImgFullScreen.Controls.Clear();
                }
                this.panelDisplay.Controls.Add(G_pictureBox);
            }
        }
        /// <summary>
        /// è®¾ç½®ç¹é¢ä»·picBoxæ¯å¦æ¾ç¤º
        /// </summary>
        public void SetPicWeightVisible()
        {
            // One setting drives all three weight widgets, so the frame, value and caption always
            // show or hide together.
            var IspicWeightVisible = SysConfig.GetInstance().SysINIData.OpenDisplayWeight;
            this.PicWeight.Visible = IspicWeightVisible;
            this.lblWeight.Visible = this.PicWeight.Visible;
            this.lblWeightzt.Visible = this.PicWeight.Visible;
        }
        /// <summary>
        /// æ·»å åæ¶
        /// </summary>
        /// <param name="lst">ç»ç®æåå¥ï¼ç¹æè¿æ²¡ç¨å°</param>
        /// <param name="newSalesDetail">æåçåæ¶</param>
        /// <param name="nRow">åå«æ¾ç¤ºçè¡è</param>
        /// <param name="nIndex">ç¬¬ä¸è½ä¸åå¼å§æ¾ç¤ºççºå¾</param>
        /// <param name="nTTLAmt">ä¼éåæé¢</param>
        /// <param name="cashType"></param>
        public void AddItem(List<SalesDetailMaster> lst, SalesDetailMaster newSalesDetail, int nRow, int nIndex, decimal nTTLAmt, CashType cashType)
        {

            // A null newest line skips the current-item section; the rows and totals below are
            // still refreshed.
            if (newSalesDetail != null)
            {
                string itemName = newSalesDetail.ItemName;
                // Names longer than 12 characters are cut, e.g. a 14-character name becomes its
                // first 12 characters plus "...".
                if (!string.IsNullOrEmpty(itemName) && itemName.Length > 12)
                {
                    itemName = itemName.Substring(0, 12) + "...";
                }
                lblItemName.Text = itemName;
                // QtyNumber sets the decimals shown, e.g. QtyNumber 2, quantity 1.5 and unit "kg"
                // give "1.50/kg".
                lblItemQty.Text = newSalesDetail.SalesQty.ToString($"N{SysConfig.GetInstance().G_BaseParamConfig.QtyNumber}") + $"/{newSalesDetail.UnitName}";
                lblItemAmt.Text = paySymbol + newSalesDetail.ShopSalesPrice.ToString("N2");
             
                // Price and quantity are first rounded through their display strings, then
                // multiplied, e.g. 3.456 → 3.46 and 1.5 → 1.500 give 5.19000, printed with its
                // full decimal scale.
                lbltotal.Text = paySymbol + (ConvertData.GetDecimalValue(newSalesDetail.SalesPrice.ToString("N2")) * ConvertData.GetDecimalValue(newSalesDetail.SalesQty.ToString($"N{SysConfig.GetInstance().G_BaseParamConfig.QtyNumber}"))).ToString();
                // The file on disk must exist, but the picture itself comes from the cached byte
                // list, matched where ItemId equals the line's PicPath.
                if (File.Exists(Utils.GetItemImagePath() + "\\" + newSalesDetail.PicPath))
                {
                    //imgå¾ç   ç»ç®æ¶æ¯æå®å³å°çæ¶å£°xxx.patç­ççå¨è¿éåæ¶å¾çæä»¶å¤ç
                    Image img = null;
                    ItemImage itemImg = SysConfig.GetInstance().ItemImageList.FirstOrDefault(p => p.ItemId == newSalesDetail.PicPath);
                    if (itemImg != null)
                    {
                        try
                        {
                            // The decoded image is copied into a new Bitmap so the stream can be
                            // closed; an image from FromStream needs its stream kept open.
                            using (MemoryStream ms = new MemoryStream(itemImg.Imgbyte))
                            using (Image streamImg = Image.FromStream(ms))
                            {
                                img = new Bitmap(streamImg);
                            }
                        }
                        //æ¥éä¸ºç©ºçä¿¡æ¯å¤çï¼æ¯å¦å¾çæé®é¢ç­çï¼æ¾ç¤ºå¹¿å
                        catch
                        {
                        }
                    }
                    if (img != null)
                    {
                        // The slideshow is paused so the item picture is not replaced at once; it
                        // restarts below, so the next tick after one interval replaces it.
                        this.timerImgLoop.Stop();
                        string value = SysConfig.GetInstance().SysINIData.CloseFuPintItemImg;
                        // An empty or "0" setting means item pictures are shown; any other value
                        // leaves the slideshow image in place.
                        if (string.IsNullOrEmpty(value) || value == "0")
                        {
                            this.G_pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                            this.G_pictureBox.Image = img;
                            // In full-screen mode the sale layout is brought back so the customer
                            // sees the item and totals.
                            if (ImgFullScreen == "1")
                            {
                                this.palImgFullScreen.Visible = false;
                                this.palMain.Visible = true;
                                if (this.palImgFullScreen.Controls != null)
                                {
                                    this.palImgFullScreen.Controls.Clear();
                                }
                                this.panelDisplay.Controls.Add(G_pictureBox);
                            }
                        }
                    
                        // In ad SDK mode the item picture goes into the third row for 3 seconds
                        // while the SDK row is collapsed; Timer_ItemImgClose then restores the
                        // rows.
                        if (SysConfig.GetInstance().G_ScreenAdsTunOffConfig.IsScreenAdsTunOff == "2")
                        {
                            //å¾åç¯ä¸æ¹å¹¿åï¼
                            this.panelDisplayThird.Controls.Add(G_pictureBox);
                            G_pictureBox.Dock = DockStyle.Fill;

                            //å¿çï¼ä¸æ¹å¹¿åï¼
                            this.rightTablePanel.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);     //æ¾ç¤ºå¾ç
                            float height = palImgFullScreen.Height;
                            string IsShowItems = SysConfig.GetInstance().SysINIData.IsShowItems;
                            //å¤å®æ¯å¦æ¾ç¤ºåºåºå¾å
                            if (!string.IsNullOrWhiteSpace(IsShowItems) && IsShowItems != "0")
                            {
                                //åå¿ä¸å±ç¤ºåºåºå¾å
                                height = height-77;
                            }
                            else
                            {
                                //åå¿ä¸å±ç¤ºåºåºå¾å
                                height = height - 135 - 77;
                            }
                            // Gives the picture row the height the SDK row had, e.g. 768 − 77 =
                            // 691 with the header hidden.
                            this.rightTablePanel.RowStyles[2] = new RowStyle(SizeType.Absolute, height);    //æ¾ç¤ºå¾ç
                            // Setting the interval on a running System.Timers.Timer resets its
                            // count, so each new item restarts the 3-second window.
                            Timer_ItemImgClose.Interval = 3000;//3ç§åå¤éç½®ä¸ºé»è®¤å¹¿åï¼æåå¾çç´ ææ­£å¸¸å¤§å°ï¼
                            // Removing before adding keeps exactly one handler attached however
                            // often items arrive.
                            Timer_ItemImgClose.Elapsed -= Timer_ItemImgClose_Elapsed;
                            Timer_ItemImgClose.Elapsed += Timer_ItemImgClose_Elapsed;
                            Timer_ItemImgClose.Enabled = true;
                        }

                        this.timerImgLoop.Start();
                    }
                    else if(ImgFullScreen == "1")
                    {
                        this.palImgFullScreen.Visible = false;
                        this.palMain.Visible = true;
                        if (this.palImgFullScreen.Controls != null)
                        {
                            this.palImgFullScreen.Controls.Clear();
                        }
                        this.panelDisplay.Controls.Add(G_pictureBox);
                    }
                }
                else
                {
                    // No image file for the item: in full-screen mode the sale layout is shown
                    // with whatever the shared box holds.
                    if (ImgFullScreen == "1")
                    {
                        this.palImgFullScreen.Visible = false;
                        this.palMain.Visible = true;
                        if (this.palImgFullScreen.Controls != null)
                        {
                            this.palImgFullScreen.Controls.Clear();
                        }
                        this.panelDisplay.Controls.Add(G_pictureBox);
                    }
                  
                }
            }
            // Row controls are made before binding, since BindDataSource takes its page size from
            // the row count.
            CreateSalesControl(nRow);
            // Totals are taken from the line list, so the pay and discount labels match the line
            // sums.
            var transferData = new ScreenTransferData();
            decimal lineDiscAmt = lst != null ? GetALLDiscountValue(lst) : 0.00M;
            transferData.SalesAmt = (lst != null ? lst.Sum(p => p.RetailPrice * p.SalesQty) : 0.00M) - lineDiscAmt;
            transferData.DiscountAmt = lineDiscAmt;
            // Values are handed over through transferData, which CalcTTLAmount uses in place of
            // its own pay and discount figures.
            transferData.nShopOrPay = 0;
            BindDataSource(lst, nIndex, nTTLAmt, cashType, transferData);
        }
        /// <summary>
        /// With SynchronizingObject set to the form in the constructor, System.Timers.Timer raises
        /// this on the UI thread.
        /// </summary>
        private void Timer_ItemImgClose_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Recomputes the SDK row height the same way AddItem did, so the row is restored to
            // its pre-picture size.
            float height = palImgFullScreen.Height;

            string IsShowItems = SysConfig.GetInstance().SysINIData.IsShowItems;
            //å¤å®æ¯å¦æ¾ç¤ºåºåºå¾å
            if (!string.IsNullOrWhiteSpace(IsShowItems) && IsShowItems != "0")
            {
                //åå¿ä¸å±ç¤ºåºåºå¾å
                height = height - 77;
            }
            else
            {
                //åå¿ä¸å±ç¤ºåºåºå¾å
                height = height - 135 - 77;
            }
            //å¿çï¼ä¸æ¹åºåºå¾åï¼
            this.rightTablePanel.RowStyles[1] = new RowStyle(SizeType.Absolute, height);
            //å¿çï¼ä¸æ¹å¹¿åï¼
            this.rightTablePanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);     //æ¾ç¤ºå¾ç

            // Disabling here makes the timer fire once per item picture.
            Timer_ItemImgClose.Enabled = false;
        }

        /// <summary>
        /// æ ¹æ®é¡µé¢å¤§å°åå»ºç¸åºçå ä½æ§ä»¶
        /// </summary>
        /// <param name="nRow">è¡è¡</param>
        private void CreateSalesControl(int nRow)
        {
            // Rows are only ever added up to nRow, never removed, e.g. 3 existing rows and nRow 8
            // add 5 more.
            int nCreatedItemCount = 0;
            if (this.tableLeftItem.Controls.Count > 0)
            {
                nCreatedItemCount = this.tableLeftItem.Controls.Count;
            }
            int nTemp = nCreatedItemCount;
            for (; nCreatedItemCount < nRow; nCreatedItemCount++)
            {
                UCSCreenRow ucScreenRow = new UCSCreenRow(Language);
                ucScreenRow.Name = nTemp.ToString();
                ucScreenRow.SetDataSource(null);
                // Height is shared as if nRow + 4 rows fit, less 1 pixel, e.g. 491 / 12 = 40,
                // minus 1 gives 39.
                ucScreenRow.Height = this.tableLeftItem.Size.Height / (nRow + 4) - 1;
                ucScreenRow.Width = this.tableLeftItem.Width;
                this.tableLeftItem.Controls.Add(ucScreenRow);
            }
            // Any new sale activity hides the change display left from the previous payment.
            this.panelChangeAmt.Visible = false;
            this.lblChangeAmt.Text = "0.00";
        }

        /// <summary>
        /// å©ç¨å§æçæ¹å¼æ°å¢èªå®ä¹æ§ä»¶
        /// </summary>
        /// <param name="ucItem"></param>
        private void AddUcControl(UCSCreenRow ucItem)
        {
            // Called from a non-UI thread, the row is added through Invoke; any exception from
            // that call is discarded.
            if (this.InvokeRequired)
            {
                try
                {
                    //ä½¿ç¨å§æï¼ç¬¬ä¸ä¸ªåæ°ä»£è¡¨çæ¯éè¦åè°çæ¹æ³ï¼åé¢ä¸ä¸ªæ¯è¿ä¸ªæ¹æ³éè¦çåæ°
                    this.Invoke(new AddUc(this.AddUcControl), ucItem);
                }
                catch
                {
                }
            }
            else
            {
                this.tableLeftItem.Controls.Add(ucItem);
            }
        }

        /// <summary>
        /// ç»å®ç¹°è¿å¨ï¼éè¦æ¾ç¤ºçæåæ°æ®
        /// </summary>
        /// <param name="lst">ä¸ç­é¡¹æ¨DataSource</param>
        /// <param name="nFirstIndex">èµ·å§è¡</param>
        /// <param name="nTTLAmt">ç»å¯¹å¼</param>
        /// <param name="cashType"></param>
        /// <param name="transferData">ç»ç®ç¹ä¼ é</param>
        public void BindDataSource(List<SalesDetailMaster> lst, int nFirstIndex, decimal nTTLAmt, CashType cashType, ScreenTransferData transferData)
        {            //éè¿ååé¡ºåºæ¾ç¤ºä¸å±ç¤ºåºåºå¾å
            // Decides, for non-checkout cash types, whether the first or the last page of lines is
            // shown.
            bool bool_GridItemSort = SysConfig.GetInstance().G_uiConfig.IsGridItemSort;

            // Page size equals the number of row controls that CreateSalesControl has made.
            int nRow = this.tableLeftItem.Controls.Count;

            // All rows are blanked first so rows beyond a shorter page do not keep old items.
            ClearControlData();
            if (lst != null)
            {
                List<SalesDetailMaster> lstTemp = null;
                switch (cashType)
                {
                    // Checkout, charge, return and repeat screens page by LineNo, e.g. nFirstIndex
                    // 5 and 8 rows pick LineNo 5 to 12.
                    case CashType.FrmCash:
                    case CashType.FrmCharge:
                    case CashType.FrmSaleReturn:
                    case CashType.FrmCashRep:
                        {
                            lstTemp = lst.FindAll(p => p.LineNo >= nFirstIndex && p.LineNo < nFirstIndex + nRow);
                            break;
                        }
                    default:
                        {
                            if (!bool_GridItemSort)
                            {
                                // Other screens show the first nRow lines, or the last nRow when
                                // grid sorting is on.
                                lstTemp = lst.Take(nRow).ToList();
                            }
                            else
                            {
                                lstTemp = lst.TakeLast(nRow).ToList();
                            }
                            break;
                        }
                }
                if (lstTemp != null)
                {
                    int nItemIndex = 0;

                    // Lines are shown in LineNo order, one per row; lines beyond the row count are
                    // skipped.
                    foreach (SalesDetailMaster item in lstTemp.OrderBy(p => p.LineNo).ToList())
                    {
                        if (this.tableLeftItem.Controls.Count >= nItemIndex + 1)
                        {
                            UCSCreenRow ucScreenRow = (UCSCreenRow)this.tableLeftItem.Controls[nItemIndex];
                            if (ucScreenRow != null)
                            {
                                ucScreenRow.SetDataSource(item);
                            }
                        }
                        nItemIndex++;
                    }
                    if (lstTemp != null && lstTemp.Count > 0)
                    {
                        if (this.tableLeftItem.Controls.Count >= 1)
                        {
                            UCSCreenRow ucScreenRow = (UCSCreenRow)this.tableLeftItem.Controls[0];
                            // The first row is set again with the item it already holds.
                            if (ucScreenRow != null && ucScreenRow.salesItem != null)
                            {
                                ucScreenRow.SetDataSource(ucScreenRow.salesItem);
                            }
                        }
                    }

                    // An empty page clears the current-item labels and zeroes their amounts.
                    if (lstTemp.Count <= 0)
                    {
                        this.lblItemName.Text = "";
                        this.lblItemQty.Text = "";
                        this.lblItemAmt.Text = paySymbol + "0.00";
                        this.lbltotal.Text = paySymbol + "0.00";
                    }

                }

            }

            // Totals use the whole list, not only the page shown.
            CalcTTLAmount(lst, nTTLAmt, cashType, transferData);
        }

        /// <summary>
        /// è®¡ç®ç­éé¡¹ç®
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="nTTLAmt"></param>
        /// <param name="cashType"></param>
        /// <param name="transferData">ç»ç®ç¹ä¼ éæ°æ®</param>
        private void CalcTTLAmount(List<SalesDetailMaster> lst, decimal nTTLAmt, CashType cashType, ScreenTransferData transferData)
        {
            if (lst != null && lst.Count > 0)
            {
                // Total pieces is the rounded sum of quantities, e.g. 1.5 + 2 gives " 3.5", since
                // Round does not pad decimals.
                this.lblItemCount.Text = string.Format($" {decimal.Round(lst.Sum(p => p.SalesQty), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber)}");
                decimal totalAmt = lst.Sum(p => p.RetailPrice * p.SalesQty);
                decimal discountValue = GetALLDiscountValue(lst);
                // Pay is gross minus all discounts, formatted with two decimals.
                string pay = (totalAmt - discountValue).ToString("N2"); //å¿é¡»ä¸åæ°é¢ç­é¢å±ç¤ºä¿æä¸è´
                this.lblAmt.Text = string.Format(paySymbol + "{0}", totalAmt.ToString("N2"));
                this.lblTTLAmt.Text = string.Format(paySymbol + "{0}", pay);
                this.lblDiscount.Text = string.Format(paySymbol + "{0}", discountValue.ToString("N2"));
                // When transfer data is given its pay and discount replace the values just
                // computed.
                if (transferData != null)
                {
                    this.lblTTLAmt.Text = string.Format(paySymbol + "{0}", transferData.SalesAmt.ToString("N2"));
                    this.lblDiscount.Text = string.Format(paySymbol + "{0}", transferData.DiscountAmt.ToString("N2"));
                    // Gross is replaced only when there is no discount yet pay differs from gross,
                    // e.g. gross 25 with SalesAmt 23 and no discount shows 23.
                    if (transferData.DiscountAmt == 0.00M && transferData.SalesAmt != totalAmt)
                    {
                        this.lblAmt.Text = string.Format(paySymbol + "{0}", transferData.SalesAmt.ToString("N2"));
                    }
                    ShowCustInfo(transferData.CustInfo);

                }
                else
                {
                    ShowCustInfo(null);
                }
                // Returns show the last line as the current item; all other types show the first,
                // e.g. 3 return lines give index 2.
                int itemIndex = cashType == CashType.FrmSaleReturn ? lst.Count - 1 : 0;
                string itemName = lst[itemIndex].ItemName;
                if (!string.IsNullOrEmpty(itemName) && itemName.Length > 12)
                {
                    itemName = itemName.Substring(0,12)+ "...";
                }
                this.lblItemName.Text = itemName;
                this.lblItemQty.Text = lst[itemIndex].SalesQty.ToString($"N{SysConfig.GetInstance().G_BaseParamConfig.QtyNumber}") + $"/{lst[itemIndex].UnitName}";
                this.lblItemAmt.Text = paySymbol + lst[itemIndex].ShopSalesPrice.ToString("N2");
                // Here the line total is the stored ShopSalesAmt, unlike AddItem, which multiplies
                // price by quantity.
                this.lbltotal.Text = paySymbol + lst[itemIndex].ShopSalesAmt.ToString("N2");
            }
            else
            {
                // An empty or null list zeroes the totals and removes member details.
                ShowCustInfo(null);
                this.lblAmt.Text = string.Format(paySymbol+"0.00");
                this.lblTTLAmt.Text = string.Format(paySymbol+"0.00");
                this.lblItemCount.Text = string.Format(" 0.00");

                this.lblDiscount.Text = string.Format(paySymbol + "0.00");
            }
        }

        /// <summary>
        /// è·åå¨é¨åç¥¨æä¼ææ»é¢
        /// </summary>
        /// <param name="lstSalesDetail"></param>
        /// <returns></returns>
        private decimal GetALLDiscountValue(List<SalesDetailMaster> lstSalesDetail)
        {
            // Adds up all discount sources across the lines; the full value of free goods counts
            // as discount.
            decimal FreeGoodsAmt = 0.00M;
            List<SalesDetailMaster> lstFreeGoods = lstSalesDetail.FindAll(p => p.FreeGoods);
            if (lstFreeGoods != null && lstFreeGoods.Count > 0)
            {
                FreeGoodsAmt = lstFreeGoods.Sum(p => p.RetailPrice * p.SalesQty);
            }
            // Four per-line discount sums are each rounded to 3 decimals, then their total to 2,
            // e.g. 0.5 single plus 0.1 VIP × 3 gives 0.80.
            decimal singleDiscAmt = decimal.Round(decimal.Round(lstSalesDetail.Sum(p => p.SingleDiscAmt), 3) + decimal.Round(lstSalesDetail.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) + decimal.Round(lstSalesDetail.Sum(p => p.SalesQty * p.DiscountByOne), 3) + decimal.Round(lstSalesDetail.Sum(p => p.DiscountAmount), 3), 2);
            // Promotion amounts count only on lines flagged for that promotion, so an amount on an
            // unflagged line is ignored.
            decimal ttlPromotionAmt = lstSalesDetail.Where(p => p.IsPromDzDis).Sum(p => p.DzDiscountAmt);
            decimal totalPromotionAmt = lstSalesDetail.Where(p => p.IsPromGroup).Sum(p => p.GroupDiscountAmt); //ç»åä¿å­ä¼æç¼å­
            decimal fullSalePromotionAmt = lstSalesDetail.Where(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt); //æ»¡åéä¿å­ä¼æç¼å­
            // Final rounding to 2 decimals, e.g. 0.80 + 2 free goods + 1 group gives 3.80.
            decimal discountValue = decimal.Round(singleDiscAmt + FreeGoodsAmt + ttlPromotionAmt + totalPromotionAmt + fullSalePromotionAmt, 2);
            return discountValue;
        }

        /// <summary>
        /// æ¸ç©ºæ°æ®
        /// </summary>
        private void ClearControlData()
        {
            // Only row controls are cleared; the rows themselves stay in the table for reuse.
            foreach (Control c in this.tableLeftItem.Controls)
            {
                if (c is UCSCreenRow)
                {
                    UCSCreenRow ucScreenRow = (UCSCreenRow)c;
                    if (ucScreenRow != null)
                    {
                        ucScreenRow.SetClearData();
                    }
                }
            }
        }

        /// <summary>
        /// æ¸ç©ºåæ¶ï¼æ°æ®åºè¿è¦æ¥å£æ»¡ç§¯åç­è²
        /// </summary>
        public void ClearItem(params decimal[] changeAmt)
        {
            // Resets the sale display after a payment; with no argument the params array is empty
            // and the change panel keeps its current state.
            this.lblItemAmt.Text = paySymbol +"0.00";
            this.lblItemQty.Text = "0.00";
            this.lbltotal.Text = paySymbol + "0.00";
            this.lblItemName.Text = "";
            this.lblTTLAmt.Text = string.Format(paySymbol + "0.00");
            this.lblItemCount.Text = $" 0.00";
            this.lblDiscount.Text = paySymbol + "0.00";
            this.lblCustInfo.Text = string.Empty;
            this.ClearControlData();
            if (changeAmt != null && changeAmt.Count() > 0)
            {
                this.panelChangeAmt.Visible = true;
                // The first change value is shown, e.g. ClearItem(12.5m) with "$" gives "$12.50".
                this.lblChangeAmt.Text = string.Format(paySymbol + "{0}", changeAmt[0].ToString("N2"));
            }

            SetWeight("0.000");

        }

      

        /// <summary>
        /// ç»å¹¿åæä»¶å¤¹ä¸çå¾ççè·¯å¾æ¾å¥æ°ç»ä¸­
        /// </summary>
        /// <param name="path"></param>
        private void ListImgsInDirectory(string path)
        {
            // A missing folder returns at once, leaving the image list as it was.
            if (!Directory.Exists(path))
            {
                return;
            }
            bool invkHorizontalFlipIV;
            // The helper returns the folder actually listed, which can differ from the path passed
            // in.
            var temp = SecondaryScreenHelpMaster.LoadSecondaryShowImg(path,out invkHorizontalFlipIV);
            DirectoryInfo dir = new DirectoryInfo(temp);

            this.G_imgList.Clear();
            foreach (var d in dir.GetFiles())
            {
                // Extensions are compared case-insensitively, so ".JPG" and ".png" both qualify.
                if (string.Compare(d.Extension, ".jpg", true) == 0 || string.Compare(d.Extension, ".jpeg", true) == 0 || string.Compare(d.Extension, ".png", true) == 0 || string.Compare(d.Extension, ".bmp", true) == 0)
                {
                    // Takes the name without folder or extension, e.g. "C:\ads\Horizontal_01.jpg"
                    // gives "Horizontal_01"; only names containing "Horizontal", case-sensitive,
                    // are kept.
                    string fileName = d.FullName.Substring(d.FullName.LastIndexOf('\\') + 1, d.FullName.LastIndexOf('.') - d.FullName.LastIndexOf('\\') - 1);
                    if (fileName != null && fileName.Contains("Horizontal"))
                    {
                        // The image is copied and the file-backed bitmap disposed, because a
                        // bitmap loaded from a file keeps that file locked.
                        Bitmap bitmapTemp = new Bitmap(d.FullName);
                        Bitmap newBitmap = new Bitmap(bitmapTemp);
                        G_imgList.Add(newBitmap);
                        bitmapTemp.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// æéæé®çäºä»¶
        /// </summary>

        private void FrmSecondScreen_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the second-screen window.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Native calls used only by panelTop_MouseDown to start the OS window drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// æåæ¨å½¢ï¼æç¹å»æ¶ï¼ä½¿ç¨windowsåç¨åºæ§å¶åç¯å¢æ§å¶çº¿ç¨ï¼çå¤æ­æé¼ æç¹å»
        /// è¿ä¸ªæ¶åpanelTop_MouseDownç¨æå³çæ¯åä½å¨ç¨åºä¸æ¾çè¦æå³é­çç¨åº æç¹å»çæº ç¨sendæ¶æ¯æä½å ReleaseCaptureéæ¾é¼ æ å®¢æ·æä¸å·¦é®ç¨åºå¨ä½¿ç¨SendMessageæ¥æå»çè¿ä¸å·¦é®ç¨åºç§°ä¸ºæ¨å½¢è¯å«.æ ¹æ®wpf ç¨windows åããç¸å½äºé¼ æåå¯å¨åæç§ï¼ç§»å¨å¼¹åºçªå£
        /// </summary>

        private void panelTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture must be released first, or the OS would not start its move loop; any
            // mouse button on the top panel starts a drag.
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
        }
        /// <summary>
        /// å·æ°æ¶é´
        /// </summary>

        private void timerScreen_Tick(object sender, EventArgs e)
        {
            // "F" is the full date and long time pattern of the current culture.
            this.lblScreenDateTime.Text = DateTime.Now.ToString("F");
        }


        /// <summary>
        /// æ¾ç¤ºä¼åä¿¡æ¯
        /// </summary>
        public void ShowCustInfo(CustMaster objCust)
        {

            // Member text is hidden whenever ScreenCustHidden is set; balance and points appear
            // only when the store code is present and SecondShowCustAmt is "1".
            if (objCust != null)
            {
                string itemAmt = "";
                //å½åé¨ä¸ºç©ºæ¶ï¼æè¿ååé¨è¿æ»¤ä¸éè¾æ°æ®ï¼å¦åå¾å°éè¯¯çæ°æ®
                if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    if (SysConfig.GetInstance().SysINIData.SecondShowCustAmt == "1")
                    {
                        if (SysConfig.GetInstance().SysINIData.ScreenCustHidden)
                        {
                            lblCustInfo.Text = string.Empty;
                            return;
                        }
                        if (itemAmt.Contains("."))
                        {
                            itemAmt = itemAmt.Replace(".", "");
                        }
                        // Shows name, code, balance and points in one line, e.g. "会员信息:Ann(1001),
                        // 余额:50, 积分:20".
                        lblCustInfo.Text = string.Format("会员信息:{0}({1}), 余额:{2}, 积分:{3}", objCust.custName, objCust.custCode, objCust.ttlUseRecharge, objCust.ttlPoints);
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.ScreenCustHidden)
                        {
                            lblCustInfo.Text = string.Empty;
                            return;
                        }
                        lblCustInfo.Text = string.Format("会员信息:{0}({1})", objCust.custName, objCust.custCode);
                    }
                }

                else
                {
                    if (SysConfig.GetInstance().SysINIData.ScreenCustHidden)
                    {
                        lblCustInfo.Text = string.Empty;
                        return;
                    }
                    lblCustInfo.Text = string.Format("会员信息:{0}({1})", objCust.custName, objCust.custCode);

                }
            }
            else
            {
                lblCustInfo.Text = string.Empty;
            }
        }

        //ç¬¬ä¸æ¹å¹¿åæ­æ¾
        public void playSDK()
        {
            // Any failure while starting the ad SDK is logged and the form carries on without ads.
            try
            {
                Esell.SDK.Config.ConfigManager.Init();
                // The unique code joins the store code and client ID with an underscore, e.g.
                // "S01_3"; the device name does the same with the POS ID.
                Esell.SDK.Config.ConfigManager.UniqueCode= SysConfig.GetInstance().G_StoreInfo.StoreSysCode + "_"+ SysConfig.POSClientId ;  //POSå®¢æ·ç«¯ç¼ç 
                Esell.SDK.Config.ConfigManager.DeviceName = SysConfig.GetInstance().G_StoreInfo.StoreSysCode + "_"+ SysConfig.POSId  ;  //è®¾å¤ç¼ç 
                Esell.SDK.Controls.AdSlotModel adslots = new Esell.SDK.Controls.AdSlotModel();
                adslots.Id = 22631;//è¿è¥æ¾åèä¸
                slot = new Esell.SDK.Controls.AdSlotControl();
                slot.Init(adslots);
                // The slot is added to the form and then to a panel; the second Add moves it,
                // because a control has one parent.
                this.Controls.Add(slot);
                if (ImgFullScreen=="1")
                {
                    Log.SaveLogByBusiness("接入广告全屏");
                    // The slot is sized to its host panel once, at creation; it is not resized
                    // afterwards.
                    slot.Width = this.palImgFullScreen.Width;
                    slot.Height = this.palImgFullScreen.Height;
                    this.palImgFullScreen.Controls.Add(slot);
                }
                else
                {
                    Log.SaveLogByBusiness("接入广告缺屏");
                    slot.Width = this.panelDisplay.Width;
                    slot.Height = this.panelDisplay.Height;
                    this.panelDisplay.Controls.Add(slot);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, not the stack trace.
                Log.SaveLogByError(ex.Message);

            }
           
        }

        /// <summary>
        /// Shows a payment QR code in the display panel and stops the slideshow so the next tick
        /// cannot cover it.
        /// </summary>
        public void ShowPayCode(string strCodeUrl,string content,string payType)
        {
            timerImgLoop.Stop();
            string qrContent = strCodeUrl;
            string payTip = "";
            Color color;

            
            // Pay type is matched case-insensitively: "WXPAY" and "ALIPAY" get their own caption
            // and colour; any other value gets a combined caption.
            if (string.Compare(payType, "WXPAY", true) == 0)
            {
                payTip = "请使用微信扫码付款";
                // First argument is alpha, so this colour is fully opaque while the other two are
                // slightly translucent.
                color = Color.FromArgb(0xff, 65, 176, 53);
            }
            else if (string.Compare(payType, "ALIPAY", true) == 0)
            {
                payTip = "请使用支付宝扫码付款";
                color = Color.FromArgb(0xE6, 8, 161, 248);

            }
            else
            {
                payTip = "请使用微信或支付宝扫码付款"; //æ¯æä¸¤æä»æ¹å¼ï¼å¾æä»æ²¡è¿ä¹ä±ç¤ºè¿ä¹é®é¢
                color = Color.FromArgb(0xE6, 8, 161, 248);
            }

            // The QR image is generated at 460 × 460 with the caption and content text drawn over
            // it.
            Image bmp =DrasaRiaBarcode.OverlayText(DrasaRiaBarcode.GetQR_CODEExend(qrContent, payType, 460, 460), payTip, 414, 20, content, color);
            // A new box replaces the shared reference and is added without clearing panelDisplay,
            // so earlier controls stay in the panel.
            G_pictureBox = new PictureBox();
            G_pictureBox.Width = 460;
            G_pictureBox.Height = 460;
            G_pictureBox.Image = bmp;
            // CenterImage shows the code at its true size, which keeps the QR image sharp.
            G_pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.panelDisplay.Controls.Add( G_pictureBox);
        }


        /// <summary>
        /// ä¾å¤é¨è°ç¨ï¼å³é­å¹¿å
        /// </summary>
        public void OpenAdver() {

            // Clears the display panel, then restarts the slideshow from the configured folder;
            // seconds are turned into milliseconds, e.g. 5 → 5000.
            if (this.panelDisplay.Controls!=null)
            {
                this.panelDisplay.Controls.Clear();
            }
            this.StartImgLoop(SysConfig.G_SecondScreenConfig.FilesPath, SysConfig.G_SecondScreenConfig.PlayChangeTime * 1000);
        }

        /// <summary>
        /// Delegate type that AddUcControl uses to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void AddUc(UCSCreenRow ucItem);
    }
}

/*
 * Runs a borderless customer-facing second screen with a strip of sales-item rows on top and a
 * display panel below that shows either an image slideshow or a media player. Item updates arrive
 * through the SysConfig.SecondAddItem event and are moved onto the UI thread by AddControl. They
 * then pass to AddItem, which grows the row controls with CreateSalesControl and fills them with
 * BindDataSource. timerImgLoop cycles through G_imgList, which ListImgsInDirectory loads for
 * ShowDynamicImg; PlayVideo stops that timer and puts the player into the panel instead. The Shown
 * handler creates the player and starts playback only when image/video mode is off in the
 * second-screen config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using AxWMPLib;
using CommonHelper;
using WMPLib;

namespace DrasaRia
{
    /// <summary>
    /// 副屏单品信息
    /// </summary>
    public partial class FrmHorizontalScreen : Form
    {
        /// <summary>
        /// Images the slideshow timer cycles through; ListImgsInDirectory clears and refills it
        /// whenever the folder exists.
        /// </summary>
        public List<Image> G_imgList { get; set; }
        public FrmHorizontalScreen()
        {

            // Builds the designer layout, including the single starting row in tableLeftItem,
            // before the event subscription below can deliver item data into it.
            InitializeComponent();

            // A single picture box is reused for every slide; ShowDynamicImg re-adds it to the
            // display panel and each timer tick only swaps its Image.
            G_pictureBox = new PictureBox();

            G_imgList = new List<Image>();

            // Turns off the cross-thread check. AddControl still moves its work onto the UI thread
            // before it changes controls.
            CheckForIllegalCrossThreadCalls = false;

            //绑定委托方法
            SysConfig.SecondAddItem += new SecondAddItemHandler(AddControl);

            // Loads the store record into the shared SysConfig instance when the form is
            // constructed.
            stord();
        }

        private PictureBox G_pictureBox { get; set; }


        /// <summary>
        /// 添加单品列表信息
        /// </summary>
        /// <param name="param"></param>
        private void AddControl(ControlParam param)
        {
            // The event may be raised off the UI thread; the method then re-enters itself through
            // Invoke, which blocks the caller until the UI thread has run it.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<ControlParam>(AddControl), param);
                return;
            }
            // PageSize becomes the number of rows to show, and nIndex is the first line number
            // used when cashType is SwitchBill.
            AddItem(param.LstSales, param.SalesDetail, param.PageSize, param.nIndex, param.ShopTTLSalesAmt, param.cashType);
        }

        /// <summary>
        /// 修改店铺信息
        /// </summary>
        public void stord()
        {
            // Overwrites the cached store record with whatever StoreBLL returns, including null.
            SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                string storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            }
        }
        /// <summary>
        /// 展示动态图片
        /// </summary>
        /// <param name="pathName">图片路径</param>
        /// <param name="interval">间隔(jpg图片)</param>
        public void ShowDynamicImg(string pathName, int interval)
        {
            try
            {
                // The player exists only after the Shown handler has created it, so it may still
                // be null here.
                if (G_autoMediaPlayer != null)
                {
                    //停止播放视频
                    G_autoMediaPlayer.Ctlcontrols.stop();
                }

                // Removes the player or an earlier picture box from the panel so that only the
                // slideshow remains; the removed controls are not disposed.
                panelDisplay.Controls.Clear();

                // Interval is in milliseconds, so 5000 shows each image for five seconds; a value
                // below 1 makes the setter throw, and the empty catch then leaves the panel
                // cleared with no picture box.
                timerImgLoop.Interval = interval;
                timerImgLoop.Start();

                //加载文件夹中图片
                ListImgsInDirectory(pathName);

                panelDisplay.Controls.Add(G_pictureBox);
                G_pictureBox.Dock = DockStyle.Fill;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 扫描文件夹中的图片
        /// </summary>
        private void ListImgsInDirectory(string path)
        {
            // When the folder is missing, G_imgList keeps its previous images and the slideshow
            // goes on showing them.
            if (!Directory.Exists(path))
            {
                return;
            }
            DirectoryInfo folder = new DirectoryInfo(path);

            Image img = null;

            if (G_imgList != null)
                G_imgList.Clear();

            foreach (FileInfo file in folder.GetFiles())
            {
                // The extension match ignores case, so ".JPG" and ".Png" are accepted as well.
                if ((String.Compare(file.Extension, @".jpg", true) == 0)
                    || (String.Compare(file.Extension, @".jpeg", true) == 0)
                    || (String.Compare(file.Extension, @".png", true) == 0)
                    || (String.Compare(file.Extension, @".bmp", true) == 0))
                {
                    // Takes the text between the last backslash and the last dot, so
                    // C:\ads\secondad1.png yields "secondad1".
                    string fileBaseName = file.FullName.Substring(file.FullName.LastIndexOf("\\") + 1, file.FullName.LastIndexOf(".") - file.FullName.LastIndexOf("\\") - 1);
                    // Any file whose base name is secondad1, in any letter case, is left out of
                    // the slideshow.
                    if (fileBaseName != null && String.Compare(fileBaseName, "secondad1", true) != 0)
                    {
                        // Image.FromFile keeps the source file open for as long as the image
                        // object is alive.
                        img = Image.FromFile(file.FullName);
                        G_imgList.Add(img);
                    }
                }
            }
        }

        /// <summary>
        /// 显示图片
        /// </summary>
        private void timerImgLoop_Tick(object sender, EventArgs e)
        {
            // With a null or empty list the tick does nothing, so the picture box keeps the last
            // image it showed.
            if (G_imgList == null) return;
            if (G_imgList.Count == 0) return;

            // Wraps around the list: with three images the ticks show indices 0, 1, 2, and the
            // fourth tick resets to 0. It also resets the index when a newly loaded list is
            // shorter than the old position.
            if (ImgIndex >= G_imgList.Count)
                ImgIndex = 0;
            Image img = G_imgList[ImgIndex++];
            G_pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            G_pictureBox.Image = img;
        }

        /// <summary>
        /// Position of the next slide, kept across reloads of G_imgList.
        /// </summary>
        int ImgIndex;
        /// <summary>
        /// 调整窗体位置到第二屏（副屏）
        /// 窗口宽、窗口高、多屏之间的位置（左右分布）为简化处理，将副屏略宽于主屏
        /// </summary>
        public void ShowDoubleScreen()
        {
            if (this == null)
            {
                MessageBox.Show("副屏未做初始化！");
                return;
            }
            // With only one monitor neither branch below runs and the form is never shown.
            Screen[] sc = System.Windows.Forms.Screen.AllScreens;  //获取显示器列表     

            // IsReveScreen "0" puts the form on sc[1] and "1" puts it on sc[0]; any other value
            // leaves it hidden.
            if (sc.Length > 1 && SysConfig.IsReveScreen == "0")//第二显示器宽高  如果不正常 请把此客户端程序设置兼容模式为win7
            {
                //副屏
                this.FormBorderStyle = FormBorderStyle.None;
                Left = sc[1].Bounds.Width;
                Top = sc[1].Bounds.Height;
                this.StartPosition = FormStartPosition.Manual;
                // With StartPosition set to Manual, this places the top-left corner at that
                // monitor's origin, so the maximize below fills that monitor.
                this.Location = sc[1].Bounds.Location;
                //窗口初始显示位置的坐标
                System.Drawing.Point p = new System.Drawing.Point();
                p.X = sc[1].Bounds.Location.X;
                p.Y = sc[1].Bounds.Location.Y;
                WindowState = FormWindowState.Maximized;
                Show();
                Log.SaveLogBySecondScreen("副屏成功显示.");
            }
            else if (sc.Length > 1 && SysConfig.IsReveScreen == "1")
            {
                //副屏
                this.FormBorderStyle = FormBorderStyle.None;
                Left = sc[0].Bounds.Width;
                Top = sc[0].Bounds.Height;
                this.StartPosition = FormStartPosition.Manual;
                this.Location = sc[0].Bounds.Location;
                //窗口初始显示位置的坐标
                System.Drawing.Point p = new System.Drawing.Point();
                p.X = sc[0].Bounds.Location.X;
                p.Y = sc[0].Bounds.Location.Y;
                WindowState = FormWindowState.Maximized;
                Show();
                Log.SaveLogBySecondScreen("副屏成功显示.");
            }
        }

        /// <summary>
        /// 添加单品列表
        /// </summary>
        /// <param name="lst">列表数据</param>
        /// <param name="newSalesDetail">最新单品</param>
        /// <param name="nRow">总行数</param>
        /// <param name="nIndex">起始行数</param>
        /// <param name="nTTLAmt">总金额</param>
        /// <param name="cashType">收银类型</param>
        public void AddItem(List<SalesDetailMaster> lst, SalesDetailMaster newSalesDetail, int nRow, int nIndex, decimal nTTLAmt, CashType cashType)
        {
            // Rows are only ever added, never removed, so their count becomes the largest nRow
            // seen so far.
            CreateSalesControl(nRow);
            // CustInfo is not set here, so the customer-only branch in BindDataSource is skipped
            // for calls coming from this method.
            ScreenTransferData transferData = new ScreenTransferData
            {
                SalesAmt = 0.00M,
                DiscountAmt = 0.00M,
                nShopOrPay = ShopOrPay.弹出收银界面
            };
            BindDataSource(lst, nIndex, nTTLAmt, cashType, transferData);
        }
        /// <summary>
        /// 把数据绑定到UI显示
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="nFirstIndex"></param>
        /// <param name="nTTLAmt"></param>
        /// <param name="cashType"></param>
        /// <param name="transferData"></param>
        public void BindDataSource(List<SalesDetailMaster> lst, int nFirstIndex, decimal nTTLAmt, CashType cashType, ScreenTransferData transferData)
        {
            // Becomes true once any row gets a sales line; if none does and customer info is
            // present, every row gets the customer info alone.
            bool bCustFlag = false;
            // The row count comes from the existing controls, including the designer's starting
            // row.
            int nRow = tableLeftItem.Controls.Count;
            // Blanks every row first so that rows beyond the available data show empty.
            ClearControlData();
            if (lst != null)
            {
                List<SalesDetailMaster> tempModel = null;
                if (cashType == CashType.SwitchBill)
                {
                    tempModel = lst.FindAll(p => p.LineNo >= nFirstIndex && p.LineNo < (nFirstIndex + nRow));
                }
                else
                {
                    tempModel = lst.Take(nRow).ToList();
                }
                if (tempModel != null)
                {
                    int i = 0;
                    foreach (var p in tempModel.OrderByDescending(p => p.LineNo).ToList())
                    {
                        if (tableLeftItem.Controls.Count >= i + 1)
                        {
                            // The cast relies on every child of tableLeftItem being a
                            // UcHorizontalScreenRow, indexed in the order the rows were added.
                            UcHorizontalScreenRow ucSalesControl = (UcHorizontalScreenRow)tableLeftItem.Controls[i];
                            if (ucSalesControl != null)
                            {
                                ucSalesControl.SetDataSource(p, transferData.CustInfo);
                                bCustFlag = true;
                            }
                        }
                        i++;
                    }
                }
            }

            if (transferData.CustInfo != null && bCustFlag == false)
            {
                for (int i = 0; i < nRow; i++)
                {
                    var ucSalesControl = (UcHorizontalScreenRow)tableLeftItem.Controls[i];
                    if (ucSalesControl != null)
                    {
                        ucSalesControl.SetDataSource(null, transferData.CustInfo);
                    }
                }
            }

        }

        /// <summary>
        /// 动态创建总行数列表
        /// </summary>
        /// <param name="nRow"></param>
        void CreateSalesControl(int nRow)
        {
            // Starts at the current row count so that only the missing rows are created; when the
            // count already reaches nRow the loop does not run.
            int i = 0;
            if (tableLeftItem.Controls.Count > 0)
            {
                i = tableLeftItem.Controls.Count;
            }
            // key is fixed at the starting count, so every row created in one call gets the same
            // Name.
            int key = i;
            for (; i < nRow; i++)
            {
                UcHorizontalScreenRow newUcItem = new UcHorizontalScreenRow
                {
                    Name = key.ToString()
                };
                newUcItem.SetDataSource(null, null);
                // Integer division: a 156-pixel table with nRow 4 gives 156 / 8 - 1 = 18 pixels
                // per row.
                newUcItem.Height = (tableLeftItem.Size.Height / (nRow + 4)) - 1;
                newUcItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                tableLeftItem.Controls.Add(newUcItem);
            }
        }

        /// <summary>
        /// Delegate used by AddUcControl to make the call again on the UI thread.
        /// </summary>
        private delegate void AddUc(UcHorizontalScreenRow ucItem);

        /// <summary>
        /// 添加UI行
        /// </summary>
        /// <param name="ucItem"></param>
        void AddUcControl(UcHorizontalScreenRow ucItem)
        {
            // Off the UI thread the add is made again through Invoke, and any exception from
            // Invoke is swallowed.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new AddUc(AddUcControl), new object[] { ucItem });
                }
                catch { }
            }
            else
            {
                this.tableLeftItem.Controls.Add(ucItem);
            }
        }

        /// <summary>
        /// 设置空数据
        /// </summary>
        public void ClearControlData()
        {
            // Children that are not row controls are skipped.
            foreach (Control uc in tableLeftItem.Controls)
            {
                if (uc is UcHorizontalScreenRow)
                {
                    UcHorizontalScreenRow ucSalesControl = (UcHorizontalScreenRow)uc;
                    if (ucSalesControl != null)
                    {
                        ucSalesControl.SetClearData();
                    }
                }
            }
        }

        /// <summary>
        /// 收银合计
        /// </summary>
        /// <param name="SalesItemList"></param>
        public void TabHeghitSwit(List<SalesDetailMaster> SalesItemList, decimal Amt, bool IsPay = true)
        {
            // Sums RetailPrice × SalesQty, so 2 × 3.50 plus 1 × 10 gives 17.00; a null or empty
            // list gives 0. The total is then passed with Amt and IsPay to every row.
            decimal TotalAmt =new decimal();
            if (SalesItemList != null && SalesItemList.Count > 0)
            {
                foreach (SalesDetailMaster item in SalesItemList)
                {
                    TotalAmt += item.RetailPrice * item.SalesQty;
                }
            }
            foreach (Control uc in tableLeftItem.Controls)
            {
                if (uc is UcHorizontalScreenRow)
                {
                    UcHorizontalScreenRow ucSalesControl = (UcHorizontalScreenRow)uc;
                    if (ucSalesControl != null)
                    {
                        ucSalesControl.TabHeightSwit(TotalAmt, Amt, IsPay);
                    }
                }

            }
        }

        /// <summary>
        /// 启动播放器
        /// </summary>
        private void CreateMediaPlayer()
        {
            // The player's ActiveX state below is read from the FrmSecondScreen resource set.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSecondScreen));
            G_autoMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();


            // The player is added hidden (Visible is set to false below) and becomes visible only
            // when PlayVideo runs.
            panelDisplay.Controls.Add(this.G_autoMediaPlayer);

            // Because of DockStyle.Fill, the Location and Size set here are overridden by the
            // parent's layout.
            this.panelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisplay.Location = new System.Drawing.Point(0, 135);
            this.panelDisplay.Margin = new System.Windows.Forms.Padding(0);
            this.panelDisplay.Name = "panelDisplay";
            this.panelDisplay.Size = new System.Drawing.Size(1366, 612);
            this.panelDisplay.TabIndex = 1;

            // 
            // G_autoMediaPlayer
            // 
            this.G_autoMediaPlayer.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.G_autoMediaPlayer.Enabled = true;
            this.G_autoMediaPlayer.Location = new System.Drawing.Point(0, 0);
            this.G_autoMediaPlayer.Margin = new System.Windows.Forms.Padding(0);
            this.G_autoMediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.G_autoMediaPlayer.Name = "G_autoMediaPlayer";
            this.G_autoMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("G_autoMediaPlayer.OcxState")));
            this.G_autoMediaPlayer.Size = new System.Drawing.Size(1366, 612);
            this.G_autoMediaPlayer.TabIndex = 1;
            this.G_autoMediaPlayer.Visible = false;
            // "none" hides all of the player's built-in controls.
            this.G_autoMediaPlayer.uiMode = "none";
        }

        /// <summary>
        /// 使用播放器播放资源（支持视频/图片）
        /// </summary>
        /// <param name="path">路径</param>
        public void PlayVideo(string path)
        {
            //播放视频前判断文件是否存在
            if (!File.Exists(path))
            {
                // A missing file returns before the slideshow timer is stopped, so any running
                // slideshow keeps going.
                return;
            }

            //卖场视频
            if (G_autoMediaPlayer == null)
                return;

            // Stops the timer so that it no longer swaps images into the picture box that is about
            // to be removed.
            timerImgLoop.Stop();            //卖场图片

            panelDisplay.Controls.Clear();
            panelDisplay.Controls.Add(G_autoMediaPlayer);
            // Setting URL loads the file, and play() starts it.
            G_autoMediaPlayer.URL = path;   //卖场视频
            G_autoMediaPlayer.Visible = true;
            G_autoMediaPlayer.Ctlcontrols.play();
        }


        private void FrmHorizontalScreen_Shown(object sender, EventArgs e)
        {
            // The player path runs only when image/video mode is off; otherwise nothing is played
            // and the designer's background image stays.
            if (!SysConfig.G_SecondScreenConfig.PlayImageVideo)
            {
                CreateMediaPlayer();
                if (G_autoMediaPlayer.settings != null)
                {
                    // Loop mode makes the player repeat the file when it ends.
                    G_autoMediaPlayer.settings.setMode("loop", true);
                }
                // When the flag is "1", the file comes from the ScreenPosterImage folder and is
                // stored back into the config; otherwise the configured FilesPath is used as it
                // is.
                if (SysConfig.GetInstance().G_ScreenAdsTunOffConfig.IsScreenAdsTunOff == "1")
                {
                    string filesname = "";
                    string filesPath = JsonFile<string>.ForeachFile(Application.StartupPath + "\\Img\\ScreenPosterImage\\", ref filesname);
                    SysConfig.G_SecondScreenConfig.FilesPath = filesPath;
                }
                // If the chosen path does not exist, PlayVideo returns and the hidden player shows
                // nothing.
                PlayVideo(SysConfig.G_SecondScreenConfig.FilesPath);
            }
        }
    }
}

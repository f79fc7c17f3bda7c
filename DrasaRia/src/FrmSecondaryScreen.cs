/*
 * Runs the customer-facing sales display. At construction it subscribes AddControl to
 * SysConfig.SecondAddItem, loads the background images and titles the screen with the store name.
 * Each event is moved onto the UI thread and passed to AddItem. AddItem tops up the row controls
 * in tableLeftItem; BindDataSource then clears every row, picks which sale lines to show and fills
 * the rows newest line first. CalcTTLAmount writes the item count, discount, total and member
 * labels. ShowDoubleScreen places the form on the second monitor, but only when more than one
 * screen exists.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 销售副屏
    /// </summary>
    public partial class FrmSecondaryScreen : Form
    {
        int imgIndex = 0;

        /// <summary>
        /// Images from the configured folder. The first one becomes pnlOne's background.
        /// </summary>
        private List<Image> imgList = new List<Image>();

        public FrmSecondaryScreen()
        {
            InitializeComponent();

            //允许跨线程访问
            Control.CheckForIllegalCrossThreadCalls = false;

            // The event may be raised from another thread, which is why AddControl checks
            // InvokeRequired.
            SysConfig.SecondAddItem += new SecondAddItemHandler(AddControl);

            ShowDynamicImg();
            // Reloads store info into the shared SysConfig instance before using its name as the
            // title.
            stord();

        }
        /// <summary>
        /// primary screen to second screen
        /// </summary>
        /// <param name="param"></param>
        void AddControl(ControlParam param)
        {
            // Off the UI thread, AddControl re-enters itself through Invoke with the same param
            // and returns, so AddItem always runs on the thread that owns the controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<ControlParam>(AddControl), param);
                return;
            }
            // PageSize becomes the wanted row count, and nIndex becomes the first line number for
            // scan-style entry.
            AddItem(param.LstSales, param.SalesDetail, param.PageSize, param.nIndex, param.ShopTTLSalesAmt, param.cashType);
        }

        /// <summary>
        /// 销售屏 标题值
        /// </summary>
        public void stord()
        {
            //获取门店信息

            SysConfig.GetInstance().G_StoreInfo = DrasaRia.SysManage.BLL.StoreBLL.GetInstance().GetSysStore();

            // If GetSysStore returns null, the title keeps its designer text.
            if (SysConfig.GetInstance().G_StoreInfo != null)
            {
                string title = SysConfig.GetInstance().G_StoreInfo.StoreName;
                lblTile.Text = title;
            }
        }
        /// <summary>
        /// 动态显示图片 
        /// </summary>
        public void ShowDynamicImg()
        {
            // A null FilesPath becomes an empty string, which Directory.Exists reports as missing,
            // so the fallback image below is used.
            string imgFilePath = SysConfig.G_SecondScreenConfig.FilesPath ?? "";

            if (Directory.Exists(imgFilePath))
            {
                StartImgLoop(imgFilePath, "*.jpg", 3000);
                // If the folder exists but holds no matching images, the designer background is
                // left in place.
                if (imgList != null && imgList.Count > 0)
                    pnlOne.BackgroundImage = imgList[0];
            }
            else
            {
                string imgPath = System.IO.Path.Combine(Application.StartupPath, "Img\\ScreenAD\\secondad1.jpg");
                pnlOne.BackgroundImage = System.Drawing.Image.FromFile(imgPath);
            }
        }

        /// <summary>
        /// Fills imgList from pathName, then stretches pnlOne's background so a large image fits
        /// the panel.
        /// </summary>
        public void StartImgLoop(string pathName, string filter, int interval)
        {
            //从文件夹中搜索指定类型的文件 【获取图片】 存储到lstimage
            listImgsInDirectory(pathName, filter);

            //如果图片很大的话，可以指定布局方式
            pnlOne.BackgroundImageLayout = ImageLayout.Stretch;
        }
        /// <summary>
        /// 获取图片路径
        /// </summary>
        /// <param name="path"></param>
        /// <param name="filter"></param>
        private void listImgsInDirectory(string path, string filter)
        {
            // A missing folder leaves imgList untouched.
            if (!Directory.Exists(path))
                return;

            //获取文件夹内的图片
            var dirInfo = new DirectoryInfo(path);
            Image image = null;

            //防止翻倍
            imgList.Clear();

            if (dirInfo != null && dirInfo.GetFiles() != null)
            {
                foreach (var file in dirInfo.GetFiles())
                {
                    // The extension match ignores case, so ".JPG" and ".Png" both pass; all other
                    // files are skipped.
                    if (string.Compare(file.Extension, ".jpg", true) == 0
                        || string.Compare(file.Extension, ".jpeg", true) == 0
                        || string.Compare(file.Extension, ".png", true) == 0
                        || string.Compare(file.Extension, ".bmp", true) == 0)
                    {
                        // Image.FromFile keeps the file open for as long as the Image lives.
                        image = Image.FromFile(file.FullName);
                        imgList.Add(image);
                    }
                }
            }

        }

        /// <summary>
        /// 展示销售副屏
        /// </summary>
        public void ShowDoubleScreen()
        {
            if (this == null)
            {
                MessageBox.Show("副屏未做初始化！");
                return;
            }

            // sc[1] is the second entry in Screen.AllScreens. With a single monitor nothing below
            // runs and the form stays hidden.
            Screen[] sc = Screen.AllScreens;

            if (sc.Length > 1)
            {
                FormBorderStyle = FormBorderStyle.None;
                this.Left = sc[1].Bounds.Width;
                this.Top = sc[1].Bounds.Height;
                StartPosition = FormStartPosition.Manual;
                // StartPosition is Manual so that Location is honoured. Maximising after setting
                // Location makes the window fill that monitor.
                Location = sc[1].Bounds.Location;

                Point client = new Point(sc[1].Bounds.Location.X, sc[1].Bounds.Location.Y);

                WindowState = FormWindowState.Maximized;

                Show();

                Log.SaveLogBySecondScreen("副屏成功显示.");
            }
        }
        /// <summary>
        /// Shown fires on first display only. It blanks member fields and shows zero amounts with
        /// the configured currency symbol.
        /// </summary>
        private void FrmSecondaryScreen_Shown(object sender, EventArgs e)
        {
            lblVipText.Text = string.Empty;
            lblintegralText.Text = string.Empty;
            lblNumber.Text = "0件商品";
            lblSale.Text = SysConfig.GetInstance().paySymbol + "0.00";
            lblTotal.Text = SysConfig.GetInstance().paySymbol + "0.00";
        }

        /// <summary>
        /// nRow is the number of row controls wanted. CreateSalesControl adds only the shortfall,
        /// so the table never shrinks here.
        /// </summary>
        public void AddItem(List<SalesDetailMaster> lst, SalesDetailMaster newSalesDetail, int nRow, int nIndex, decimal nTTLAmt, CashType cashType)
        {
            CreateSalesControl(nRow);            

            ScreenTransferData transferData = new ScreenTransferData();
            transferData.SalesAmt = 0.00M;
            transferData.DiscountAmt = 0.00M;
            transferData.nShopOrPay = ShopOrPay.Shop;

            // Passing null makes CalcTTLAmount compute the discount from the lines and clear the
            // member info.
            BindDataSource(lst, nIndex, nTTLAmt, cashType, null);
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="nFirstIndex"></param>
        public void BindDataSource(List<SalesDetailMaster> lst, int nFirstIndex, decimal nTTLAmt, CashType cashType, ScreenTransferData transferData)
        {
            bool isGridItemSort = SysConfig.GetInstance().G_uiConfig.IsGridItemSort;

            // The row count comes from the live controls, including the designer's ucSecondRows2,
            // so it can exceed the latest PageSize.
            int nRow = tableLeftItem.Controls.Count;

            //清空控件的值
            ClearControlData();

            if (lst != null)
            {

                //扫码枪 或者 会员
                List<SalesDetailMaster> lstSecond = null;

                if (cashType == CashType.ItemNoKeyClick || cashType == CashType.CustNoKeyClick
                                                     || cashType == CashType.TouSaleItem      //手动输码
                                                     || cashType == CashType.RetailScan)
                {
                    lstSecond = lst.FindAll(p => p.LineNo >= nFirstIndex && p.LineNo < nFirstIndex + nRow);
                }
                else
                {
                    // For other entry types, IsGridItemSort chooses whether the first or the last
                    // nRow lines are shown.
                    if (!isGridItemSort)
                    {
                        lstSecond = lst.Take(nRow).ToList();
                    }
                    else
                    {
                        lstSecond = lst.TakeLast(nRow).ToList();
                    }
                }

                if (lstSecond != null)
                {
                    int nIndex = 0;

                    // Rows are filled in descending LineNo, so row 0 holds the highest line. Lines
                    // beyond the control count are skipped by the check below.
                    foreach (SalesDetailMaster info in lstSecond.OrderByDescending(p => p.LineNo).ToList())
                    {
                        if (tableLeftItem.Controls.Count >= nIndex + 1)
                        {
                            UCSecondRows ucItem = (UCSecondRows)tableLeftItem.Controls[nIndex];

                            if (ucItem != null)
                            {
                                ucItem.SetDataSource(info);
                            }
                        }

                        nIndex++;
                    }

                }

            }

            // Totals cover the whole list, not just the visible rows.
            CalcTTLAmount(lst, nTTLAmt, transferData);
        }

        /// <summary>
        /// 计算总额
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="nTTLAmt"></param>
        /// <param name="transferData"></param>
        private void CalcTTLAmount(List<SalesDetailMaster> lst, decimal nTTLAmt, ScreenTransferData transferData)
        {

            //确定优惠按钮包含商品会员优惠 及新会员价格
            if (lst != null && lst.Count > 0)
            {
                lblNumber.Text = string.Format(" {0}", Decimal.Round(lst.Sum(p => p.SalesQty), 2)) + "件商品";

                // Discount is the sum of four parts, each rounded to 3 places, with the result
                // rounded to 2: line TTLDiscAmt, VIP discount times quantity, DiscountByOne times
                // quantity, and the full retail value of free lines. For example, 1 + 0.5×2 + 0 +
                // one free item at 3 gives 5.00.
                decimal nTotalDisc = Decimal.Round(Decimal.Round(lst.Sum(p => p.TTLDiscAmt), 3) +
                    Decimal.Round(lst.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) +
                    Decimal.Round(lst.Sum(p => p.SalesQty * p.DiscountByOne), 3) +
                    Decimal.Round(lst.FindAll(p => p.IsFree.Equals("1")).Sum(p => p.RetailPrice * p.SalesQty), 3), 2);

                // N2 formatting inserts the current culture's group separator, so 2000 shows as
                // 2,000.00 in cultures that use commas.
                lblSale.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", nTotalDisc.ToString("N2"));
                lblTotal.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", nTTLAmt.ToString("N2"));

                // When transferData is given, its amounts replace the computed ones and its
                // CustInfo is shown. The early return skips the member clear below.
                if (transferData != null)
                {
                    lblSale.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", transferData.DiscountAmt.ToString("N2"));
                    lblTotal.Text = string.Format(SysConfig.GetInstance().paySymbol + "{0}", transferData.SalesAmt.ToString("N2"));
                    ShowCustInfo(transferData.CustInfo);
                    return;
                }

                ShowCustInfo(null);

            }
            else
            {
                // With an empty or null list, the discount label is blanked rather than zeroed,
                // and the member labels are left as they were.
                lblNumber.Text = "0件商品";
                lblSale.Text = string.Empty;
                lblTotal.Text = SysConfig.GetInstance().paySymbol + "0.00";
            }


        }

        /// <summary>
        /// 展示会员信息
        /// </summary>
        /// <param name="objCust"></param>
        public void ShowCustInfo(CustMaster objCust)
        {
            // Member code and points are shown only when a customer is given and ScreenCustHidden
            // is off; otherwise both labels are cleared.
            if (objCust != null && !SysConfig.GetInstance().SysINIData.ScreenCustHidden)
            {
                lblVipText.Text = objCust.custCode;
                lblintegralText.Text = objCust.ttlPoints.ToString();
            }
            else
            {
                lblVipText.Text = string.Empty;
                lblintegralText.Text = string.Empty;
            }
        }

        /// <summary>
        /// 创建销售副屏控件
        /// </summary>
        /// <param name="nRow"></param>
        private void CreateSalesControl(int nRow)
        {
            int index = 0;

            // Starting from the current count means repeated calls add only missing rows. For
            // example, with 1 existing row and nRow 5, i runs 1 to 4 and adds 4 rows; if nRow is
            // not above the count, nothing is added.
            if (tableLeftItem.Controls.Count > 0)
            {
                index = tableLeftItem.Controls.Count;
            }

            int nRowName = index;

            for (int i = index; i < nRow; i++)
            {
                UCSecondRows ucItem = new UCSecondRows();
                ucItem.Name = nRowName.ToString();
                ucItem.SetDataSource(null);
                // Integer division spreads the table height over nRow+4 slots. With the designer
                // height of 145 and nRow 5, that is 145/9 = 16, minus 1, giving 15.
                ucItem.Height = tableLeftItem.Size.Height / (nRow + 4) - 1;
                ucItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                // The table has a single column, so each added control takes a new row as the
                // table grows.
                tableLeftItem.Controls.Add(ucItem);
            }
        }
        /// <summary>
        /// 创建控件
        /// </summary>
        private delegate void AddUc(UCSecondRows ucItem);
        /// <summary>
        /// Adds a row control on the UI thread, re-entering through Invoke when called from
        /// elsewhere. Any exception from that Invoke is discarded.
        /// </summary>
        private void AddUcControl(UCSecondRows ucItem)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new AddUc(AddUcControl), new object[] { ucItem });
                }
                catch (Exception)
                {                    
                }
            }
            else
            {
                tableLeftItem.Controls.Add(ucItem);
            }
        }

        /// <summary>
        /// 清空控件数据
        /// </summary>
        private void ClearControlData()
        {
            // Every row is reset before binding, so rows that are not refilled don't keep the
            // previous lines' data.
            foreach (var temp in tableLeftItem.Controls)
            {
                if (temp is UCSecondRows)
                {
                    UCSecondRows item = (UCSecondRows)temp;

                    if (item != null)
                        item.SetClearData();
                }
            }
        }
    }
}
